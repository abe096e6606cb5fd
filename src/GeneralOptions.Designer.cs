namespace VelroVel
{
    partial class GeneralOptions
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.CB_Backup = new System.Windows.Forms.CheckBox();
            this.L_Default_Player = new System.Windows.Forms.Label();
            this.CB_Auto_Monitor = new System.Windows.Forms.CheckBox();
            this.B_Select_Auto_Monitor = new System.Windows.Forms.Button();
            this.L_AutoMonitor_File = new System.Windows.Forms.Label();
            this.L_AutoMonitor_Filename = new System.Windows.Forms.Label();
            this.TB_Default_Player = new System.Windows.Forms.TextBox();
            this.B_General_Options_Save = new System.Windows.Forms.Button();
            this.L_Hours = new System.Windows.Forms.Label();
            this.CB_Check_Every = new System.Windows.Forms.CheckBox();
            this.B_Select_Save_Directory = new System.Windows.Forms.Button();
            this.L_MB = new System.Windows.Forms.Label();
            this.L_Backup_Location = new System.Windows.Forms.Label();
            this.L_Backup_Path = new System.Windows.Forms.Label();
            this.GB_Default_Options = new System.Windows.Forms.GroupBox();
            this.L_Default_Server = new System.Windows.Forms.Label();
            this.TB_Default_Server = new System.Windows.Forms.TextBox();
            this.GB_Monitor_Backup = new System.Windows.Forms.GroupBox();
            this.DD_Backup_Every_MB = new System.Windows.Forms.ComboBox();
            this.DD_Check_Every = new System.Windows.Forms.ComboBox();
            this.GB_Misc = new System.Windows.Forms.GroupBox();
            this.DD_Random_Timeout = new System.Windows.Forms.ComboBox();
            this.DD_Random_Amount_To_Send = new System.Windows.Forms.ComboBox();
            this.CB_Show_Faction_Tab = new System.Windows.Forms.CheckBox();
            this.CB_Show_DamageMod_Tab = new System.Windows.Forms.CheckBox();
            this.L_Item_Search = new System.Windows.Forms.Label();
            this.DD_Item_Search = new System.Windows.Forms.ComboBox();
            this.CB_Dont_Show_No_Damage_Players = new System.Windows.Forms.CheckBox();
            this.L_Random_Amount_Send = new System.Windows.Forms.Label();
            this.CB_Auto_Combine_Pets = new System.Windows.Forms.CheckBox();
            this.L_Random_Timeout = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.GB_Default_Options.SuspendLayout();
            this.GB_Monitor_Backup.SuspendLayout();
            this.GB_Misc.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Backup
            // 
            this.CB_Backup.Enabled = false;
            this.CB_Backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup.Location = new System.Drawing.Point(9, 45);
            this.CB_Backup.Name = "CB_Backup";
            this.CB_Backup.Size = new System.Drawing.Size(75, 20);
            this.CB_Backup.TabIndex = 8;
            this.CB_Backup.Text = "Backup At";
            this.CB_Backup.UseVisualStyleBackColor = true;
            this.CB_Backup.CheckedChanged += new System.EventHandler(this.CB_Backup_CheckedChanged);
            // 
            // L_Default_Player
            // 
            this.L_Default_Player.AutoSize = true;
            this.L_Default_Player.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Default_Player.Location = new System.Drawing.Point(6, 25);
            this.L_Default_Player.Name = "L_Default_Player";
            this.L_Default_Player.Size = new System.Drawing.Size(73, 13);
            this.L_Default_Player.TabIndex = 1;
            this.L_Default_Player.Text = "Default Player";
            // 
            // CB_Auto_Monitor
            // 
            this.CB_Auto_Monitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Monitor.Location = new System.Drawing.Point(9, 19);
            this.CB_Auto_Monitor.Name = "CB_Auto_Monitor";
            this.CB_Auto_Monitor.Size = new System.Drawing.Size(135, 20);
            this.CB_Auto_Monitor.TabIndex = 6;
            this.CB_Auto_Monitor.Text = "Auto-Monitor on Startup";
            this.CB_Auto_Monitor.UseVisualStyleBackColor = true;
            this.CB_Auto_Monitor.CheckedChanged += new System.EventHandler(this.CB_Auto_Monitor_CheckedChanged);
            // 
            // B_Select_Auto_Monitor
            // 
            this.B_Select_Auto_Monitor.Enabled = false;
            this.B_Select_Auto_Monitor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Select_Auto_Monitor.Location = new System.Drawing.Point(214, 18);
            this.B_Select_Auto_Monitor.Name = "B_Select_Auto_Monitor";
            this.B_Select_Auto_Monitor.Size = new System.Drawing.Size(95, 20);
            this.B_Select_Auto_Monitor.TabIndex = 7;
            this.B_Select_Auto_Monitor.Text = "Select File";
            this.B_Select_Auto_Monitor.UseVisualStyleBackColor = true;
            this.B_Select_Auto_Monitor.Click += new System.EventHandler(this.B_Select_Auto_Monitor_Click);
            // 
            // L_AutoMonitor_File
            // 
            this.L_AutoMonitor_File.AutoSize = true;
            this.L_AutoMonitor_File.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_AutoMonitor_File.Location = new System.Drawing.Point(6, 97);
            this.L_AutoMonitor_File.Margin = new System.Windows.Forms.Padding(3);
            this.L_AutoMonitor_File.Name = "L_AutoMonitor_File";
            this.L_AutoMonitor_File.Size = new System.Drawing.Size(85, 13);
            this.L_AutoMonitor_File.TabIndex = 15;
            this.L_AutoMonitor_File.Text = "Autoload File:";
            // 
            // L_AutoMonitor_Filename
            // 
            this.L_AutoMonitor_Filename.AutoSize = true;
            this.L_AutoMonitor_Filename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_AutoMonitor_Filename.Location = new System.Drawing.Point(99, 97);
            this.L_AutoMonitor_Filename.Margin = new System.Windows.Forms.Padding(3);
            this.L_AutoMonitor_Filename.Name = "L_AutoMonitor_Filename";
            this.L_AutoMonitor_Filename.Size = new System.Drawing.Size(78, 13);
            this.L_AutoMonitor_Filename.TabIndex = 16;
            this.L_AutoMonitor_Filename.Text = "None Selected";
            // 
            // TB_Default_Player
            // 
            this.TB_Default_Player.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Player.Location = new System.Drawing.Point(122, 22);
            this.TB_Default_Player.Name = "TB_Default_Player";
            this.TB_Default_Player.Size = new System.Drawing.Size(121, 20);
            this.TB_Default_Player.TabIndex = 2;
            // 
            // B_General_Options_Save
            // 
            this.B_General_Options_Save.Location = new System.Drawing.Point(12, 442);
            this.B_General_Options_Save.Name = "B_General_Options_Save";
            this.B_General_Options_Save.Size = new System.Drawing.Size(75, 23);
            this.B_General_Options_Save.TabIndex = 30;
            this.B_General_Options_Save.Text = "Save";
            this.B_General_Options_Save.UseVisualStyleBackColor = true;
            this.B_General_Options_Save.Click += new System.EventHandler(this.B_General_Options_Save_Click);
            // 
            // L_Hours
            // 
            this.L_Hours.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Hours.Location = new System.Drawing.Point(183, 71);
            this.L_Hours.Name = "L_Hours";
            this.L_Hours.Size = new System.Drawing.Size(35, 20);
            this.L_Hours.TabIndex = 14;
            this.L_Hours.Text = "Hours";
            this.L_Hours.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CB_Check_Every
            // 
            this.CB_Check_Every.Enabled = false;
            this.CB_Check_Every.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Check_Every.Location = new System.Drawing.Point(9, 71);
            this.CB_Check_Every.Name = "CB_Check_Every";
            this.CB_Check_Every.Size = new System.Drawing.Size(87, 20);
            this.CB_Check_Every.TabIndex = 12;
            this.CB_Check_Every.Text = "Check Every";
            this.CB_Check_Every.UseVisualStyleBackColor = true;
            this.CB_Check_Every.CheckedChanged += new System.EventHandler(this.CB_Check_Every_CheckedChanged);
            // 
            // B_Select_Save_Directory
            // 
            this.B_Select_Save_Directory.Enabled = false;
            this.B_Select_Save_Directory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.B_Select_Save_Directory.Location = new System.Drawing.Point(214, 43);
            this.B_Select_Save_Directory.Name = "B_Select_Save_Directory";
            this.B_Select_Save_Directory.Size = new System.Drawing.Size(95, 20);
            this.B_Select_Save_Directory.TabIndex = 11;
            this.B_Select_Save_Directory.Text = "Select Directory";
            this.B_Select_Save_Directory.UseVisualStyleBackColor = true;
            this.B_Select_Save_Directory.Click += new System.EventHandler(this.B_Select_Save_Directory_Click);
            // 
            // L_MB
            // 
            this.L_MB.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_MB.Location = new System.Drawing.Point(183, 43);
            this.L_MB.Name = "L_MB";
            this.L_MB.Size = new System.Drawing.Size(25, 20);
            this.L_MB.TabIndex = 10;
            this.L_MB.Text = "MB";
            this.L_MB.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // L_Backup_Location
            // 
            this.L_Backup_Location.AutoSize = true;
            this.L_Backup_Location.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Backup_Location.Location = new System.Drawing.Point(6, 116);
            this.L_Backup_Location.Margin = new System.Windows.Forms.Padding(3);
            this.L_Backup_Location.Name = "L_Backup_Location";
            this.L_Backup_Location.Size = new System.Drawing.Size(73, 13);
            this.L_Backup_Location.TabIndex = 17;
            this.L_Backup_Location.Text = "Backup To:";
            // 
            // L_Backup_Path
            // 
            this.L_Backup_Path.AutoSize = true;
            this.L_Backup_Path.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Backup_Path.Location = new System.Drawing.Point(99, 116);
            this.L_Backup_Path.Margin = new System.Windows.Forms.Padding(3);
            this.L_Backup_Path.Name = "L_Backup_Path";
            this.L_Backup_Path.Size = new System.Drawing.Size(78, 13);
            this.L_Backup_Path.TabIndex = 18;
            this.L_Backup_Path.Text = "None Selected";
            // 
            // GB_Default_Options
            // 
            this.GB_Default_Options.Controls.Add(this.L_Default_Server);
            this.GB_Default_Options.Controls.Add(this.TB_Default_Server);
            this.GB_Default_Options.Controls.Add(this.L_Default_Player);
            this.GB_Default_Options.Controls.Add(this.TB_Default_Player);
            this.GB_Default_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Default_Options.Location = new System.Drawing.Point(12, 12);
            this.GB_Default_Options.Name = "GB_Default_Options";
            this.GB_Default_Options.Size = new System.Drawing.Size(315, 80);
            this.GB_Default_Options.TabIndex = 0;
            this.GB_Default_Options.TabStop = false;
            this.GB_Default_Options.Text = "Default Options";
            // 
            // L_Default_Server
            // 
            this.L_Default_Server.AutoSize = true;
            this.L_Default_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Default_Server.Location = new System.Drawing.Point(6, 51);
            this.L_Default_Server.Name = "L_Default_Server";
            this.L_Default_Server.Size = new System.Drawing.Size(75, 13);
            this.L_Default_Server.TabIndex = 3;
            this.L_Default_Server.Text = "Default Server";
            // 
            // TB_Default_Server
            // 
            this.TB_Default_Server.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Server.Location = new System.Drawing.Point(122, 48);
            this.TB_Default_Server.Name = "TB_Default_Server";
            this.TB_Default_Server.Size = new System.Drawing.Size(121, 20);
            this.TB_Default_Server.TabIndex = 4;
            // 
            // GB_Monitor_Backup
            // 
            this.GB_Monitor_Backup.Controls.Add(this.DD_Backup_Every_MB);
            this.GB_Monitor_Backup.Controls.Add(this.DD_Check_Every);
            this.GB_Monitor_Backup.Controls.Add(this.L_AutoMonitor_Filename);
            this.GB_Monitor_Backup.Controls.Add(this.L_AutoMonitor_File);
            this.GB_Monitor_Backup.Controls.Add(this.L_Backup_Location);
            this.GB_Monitor_Backup.Controls.Add(this.B_Select_Auto_Monitor);
            this.GB_Monitor_Backup.Controls.Add(this.L_Backup_Path);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Auto_Monitor);
            this.GB_Monitor_Backup.Controls.Add(this.L_MB);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Backup);
            this.GB_Monitor_Backup.Controls.Add(this.B_Select_Save_Directory);
            this.GB_Monitor_Backup.Controls.Add(this.L_Hours);
            this.GB_Monitor_Backup.Controls.Add(this.CB_Check_Every);
            this.GB_Monitor_Backup.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Monitor_Backup.Location = new System.Drawing.Point(12, 98);
            this.GB_Monitor_Backup.Name = "GB_Monitor_Backup";
            this.GB_Monitor_Backup.Size = new System.Drawing.Size(315, 137);
            this.GB_Monitor_Backup.TabIndex = 5;
            this.GB_Monitor_Backup.TabStop = false;
            this.GB_Monitor_Backup.Text = "Auto Monitor Options";
            // 
            // DD_Backup_Every_MB
            // 
            this.DD_Backup_Every_MB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Backup_Every_MB.Enabled = false;
            this.DD_Backup_Every_MB.FormattingEnabled = true;
            this.DD_Backup_Every_MB.Items.AddRange(new object[] {
            "50",
            "100",
            "250",
            "500",
            "750",
            "1000",
            "2000",
            "3000",
            "4000",
            "5000"});
            this.DD_Backup_Every_MB.Location = new System.Drawing.Point(102, 44);
            this.DD_Backup_Every_MB.Name = "DD_Backup_Every_MB";
            this.DD_Backup_Every_MB.Size = new System.Drawing.Size(75, 21);
            this.DD_Backup_Every_MB.TabIndex = 9;
            // 
            // DD_Check_Every
            // 
            this.DD_Check_Every.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Check_Every.Enabled = false;
            this.DD_Check_Every.FormattingEnabled = true;
            this.DD_Check_Every.Items.AddRange(new object[] {
            ".25",
            ".5",
            "1",
            "6",
            "12",
            "24"});
            this.DD_Check_Every.Location = new System.Drawing.Point(102, 70);
            this.DD_Check_Every.Name = "DD_Check_Every";
            this.DD_Check_Every.Size = new System.Drawing.Size(75, 21);
            this.DD_Check_Every.TabIndex = 13;
            // 
            // GB_Misc
            // 
            this.GB_Misc.Controls.Add(this.DD_Random_Timeout);
            this.GB_Misc.Controls.Add(this.DD_Random_Amount_To_Send);
            this.GB_Misc.Controls.Add(this.CB_Show_Faction_Tab);
            this.GB_Misc.Controls.Add(this.CB_Show_DamageMod_Tab);
            this.GB_Misc.Controls.Add(this.L_Item_Search);
            this.GB_Misc.Controls.Add(this.DD_Item_Search);
            this.GB_Misc.Controls.Add(this.CB_Dont_Show_No_Damage_Players);
            this.GB_Misc.Controls.Add(this.L_Random_Amount_Send);
            this.GB_Misc.Controls.Add(this.CB_Auto_Combine_Pets);
            this.GB_Misc.Controls.Add(this.L_Random_Timeout);
            this.GB_Misc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Misc.Location = new System.Drawing.Point(12, 241);
            this.GB_Misc.Name = "GB_Misc";
            this.GB_Misc.Size = new System.Drawing.Size(315, 195);
            this.GB_Misc.TabIndex = 19;
            this.GB_Misc.TabStop = false;
            this.GB_Misc.Text = "Miscellaneous";
            // 
            // DD_Random_Timeout
            // 
            this.DD_Random_Timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Random_Timeout.FormattingEnabled = true;
            this.DD_Random_Timeout.Items.AddRange(new object[] {
            "0.25",
            "0.5",
            "1",
            "2",
            "5",
            "10",
            "15",
            "30",
            "60"});
            this.DD_Random_Timeout.Location = new System.Drawing.Point(149, 113);
            this.DD_Random_Timeout.Name = "DD_Random_Timeout";
            this.DD_Random_Timeout.Size = new System.Drawing.Size(121, 21);
            this.DD_Random_Timeout.TabIndex = 25;
            // 
            // DD_Random_Amount_To_Send
            // 
            this.DD_Random_Amount_To_Send.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Random_Amount_To_Send.FormattingEnabled = true;
            this.DD_Random_Amount_To_Send.Items.AddRange(new object[] {
            "1",
            "2",
            "5",
            "10",
            "15",
            "20"});
            this.DD_Random_Amount_To_Send.Location = new System.Drawing.Point(149, 140);
            this.DD_Random_Amount_To_Send.Name = "DD_Random_Amount_To_Send";
            this.DD_Random_Amount_To_Send.Size = new System.Drawing.Size(121, 21);
            this.DD_Random_Amount_To_Send.TabIndex = 27;
            // 
            // CB_Show_Faction_Tab
            // 
            this.CB_Show_Faction_Tab.AutoSize = true;
            this.CB_Show_Faction_Tab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Faction_Tab.Location = new System.Drawing.Point(9, 88);
            this.CB_Show_Faction_Tab.Name = "CB_Show_Faction_Tab";
            this.CB_Show_Faction_Tab.Size = new System.Drawing.Size(113, 17);
            this.CB_Show_Faction_Tab.TabIndex = 23;
            this.CB_Show_Faction_Tab.Text = "Show Faction Tab";
            this.toolTip1.SetToolTip(this.CB_Show_Faction_Tab, "When checked VelroVel will show the Faction Tab.");
            this.CB_Show_Faction_Tab.UseVisualStyleBackColor = true;
            // 
            // CB_Show_DamageMod_Tab
            // 
            this.CB_Show_DamageMod_Tab.AutoSize = true;
            this.CB_Show_DamageMod_Tab.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_DamageMod_Tab.Location = new System.Drawing.Point(9, 65);
            this.CB_Show_DamageMod_Tab.Name = "CB_Show_DamageMod_Tab";
            this.CB_Show_DamageMod_Tab.Size = new System.Drawing.Size(139, 17);
            this.CB_Show_DamageMod_Tab.TabIndex = 22;
            this.CB_Show_DamageMod_Tab.Text = "Show DamageMod Tab";
            this.toolTip1.SetToolTip(this.CB_Show_DamageMod_Tab, "When checked VelroVel will show the DamageMod Tab.");
            this.CB_Show_DamageMod_Tab.UseVisualStyleBackColor = true;
            // 
            // L_Item_Search
            // 
            this.L_Item_Search.AutoSize = true;
            this.L_Item_Search.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Item_Search.Location = new System.Drawing.Point(6, 170);
            this.L_Item_Search.Margin = new System.Windows.Forms.Padding(3);
            this.L_Item_Search.Name = "L_Item_Search";
            this.L_Item_Search.Size = new System.Drawing.Size(111, 13);
            this.L_Item_Search.TabIndex = 28;
            this.L_Item_Search.Text = "Item Lookup Website:";
            // 
            // DD_Item_Search
            // 
            this.DD_Item_Search.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Item_Search.FormattingEnabled = true;
            this.DD_Item_Search.Items.AddRange(new object[] {
            "EQItems",
            "Lucy",
            "Allakhazam",
            "EQResource"});
            this.DD_Item_Search.Location = new System.Drawing.Point(149, 167);
            this.DD_Item_Search.Name = "DD_Item_Search";
            this.DD_Item_Search.Size = new System.Drawing.Size(121, 21);
            this.DD_Item_Search.TabIndex = 29;
            this.DD_Item_Search.SelectedIndexChanged += new System.EventHandler(this.DD_Item_Search_SelectedIndexChanged);
            // 
            // CB_Dont_Show_No_Damage_Players
            // 
            this.CB_Dont_Show_No_Damage_Players.AutoSize = true;
            this.CB_Dont_Show_No_Damage_Players.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Dont_Show_No_Damage_Players.Location = new System.Drawing.Point(9, 19);
            this.CB_Dont_Show_No_Damage_Players.Name = "CB_Dont_Show_No_Damage_Players";
            this.CB_Dont_Show_No_Damage_Players.Size = new System.Drawing.Size(241, 17);
            this.CB_Dont_Show_No_Damage_Players.TabIndex = 20;
            this.CB_Dont_Show_No_Damage_Players.Text = "Don't Show No Damage Players on Overview";
            this.toolTip1.SetToolTip(this.CB_Dont_Show_No_Damage_Players, "When checked VelroVel will hide players that did no damage on the Overview Tab.");
            this.CB_Dont_Show_No_Damage_Players.UseVisualStyleBackColor = true;
            // 
            // L_Random_Amount_Send
            // 
            this.L_Random_Amount_Send.AutoSize = true;
            this.L_Random_Amount_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Random_Amount_Send.Location = new System.Drawing.Point(6, 144);
            this.L_Random_Amount_Send.Margin = new System.Windows.Forms.Padding(3);
            this.L_Random_Amount_Send.Name = "L_Random_Amount_Send";
            this.L_Random_Amount_Send.Size = new System.Drawing.Size(129, 13);
            this.L_Random_Amount_Send.TabIndex = 26;
            this.L_Random_Amount_Send.Text = "Random Amount to Send:";
            // 
            // CB_Auto_Combine_Pets
            // 
            this.CB_Auto_Combine_Pets.AutoSize = true;
            this.CB_Auto_Combine_Pets.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Combine_Pets.Location = new System.Drawing.Point(9, 42);
            this.CB_Auto_Combine_Pets.Name = "CB_Auto_Combine_Pets";
            this.CB_Auto_Combine_Pets.Size = new System.Drawing.Size(180, 17);
            this.CB_Auto_Combine_Pets.TabIndex = 21;
            this.CB_Auto_Combine_Pets.Text = "Auto-Combine Pets With Owners";
            this.toolTip1.SetToolTip(this.CB_Auto_Combine_Pets, "When checked VelroVel will attempt to link pets to their owners automatically.");
            this.CB_Auto_Combine_Pets.UseVisualStyleBackColor = true;
            // 
            // L_Random_Timeout
            // 
            this.L_Random_Timeout.AutoSize = true;
            this.L_Random_Timeout.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Random_Timeout.Location = new System.Drawing.Point(6, 118);
            this.L_Random_Timeout.Margin = new System.Windows.Forms.Padding(3);
            this.L_Random_Timeout.Name = "L_Random_Timeout";
            this.L_Random_Timeout.Size = new System.Drawing.Size(136, 13);
            this.L_Random_Timeout.TabIndex = 24;
            this.L_Random_Timeout.Text = "Random Timeout (minutes):";
            // 
            // GeneralOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 476);
            this.Controls.Add(this.GB_Misc);
            this.Controls.Add(this.GB_Monitor_Backup);
            this.Controls.Add(this.GB_Default_Options);
            this.Controls.Add(this.B_General_Options_Save);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(356, 515);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(356, 515);
            this.Name = "GeneralOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "General Options";
            this.Load += new System.EventHandler(this.GeneralOptions_Load);
            this.GB_Default_Options.ResumeLayout(false);
            this.GB_Default_Options.PerformLayout();
            this.GB_Monitor_Backup.ResumeLayout(false);
            this.GB_Monitor_Backup.PerformLayout();
            this.GB_Misc.ResumeLayout(false);
            this.GB_Misc.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label L_Default_Player;
        private System.Windows.Forms.CheckBox CB_Auto_Monitor;
        private System.Windows.Forms.Button B_Select_Auto_Monitor;
        private System.Windows.Forms.Label L_AutoMonitor_File;
        private System.Windows.Forms.Label L_AutoMonitor_Filename;
        private System.Windows.Forms.Button B_General_Options_Save;
        public System.Windows.Forms.TextBox TB_Default_Player;
        public System.Windows.Forms.CheckBox CB_Backup;
        private System.Windows.Forms.Label L_Hours;
        public System.Windows.Forms.CheckBox CB_Check_Every;
        private System.Windows.Forms.Label L_MB;
        private System.Windows.Forms.Label L_Backup_Location;
        private System.Windows.Forms.Label L_Backup_Path;
        private System.Windows.Forms.GroupBox GB_Default_Options;
        private System.Windows.Forms.GroupBox GB_Monitor_Backup;
        private System.Windows.Forms.GroupBox GB_Misc;
        private System.Windows.Forms.Label L_Random_Timeout;
        private System.Windows.Forms.CheckBox CB_Auto_Combine_Pets;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label L_Random_Amount_Send;
        private System.Windows.Forms.CheckBox CB_Dont_Show_No_Damage_Players;
        private System.Windows.Forms.Button B_Select_Save_Directory;
        private System.Windows.Forms.Label L_Default_Server;
        public System.Windows.Forms.TextBox TB_Default_Server;
        private System.Windows.Forms.ComboBox DD_Item_Search;
        private System.Windows.Forms.Label L_Item_Search;
        private System.Windows.Forms.CheckBox CB_Show_Faction_Tab;
        private System.Windows.Forms.CheckBox CB_Show_DamageMod_Tab;
        private System.Windows.Forms.ComboBox DD_Random_Amount_To_Send;
        private System.Windows.Forms.ComboBox DD_Random_Timeout;
        private System.Windows.Forms.ComboBox DD_Check_Every;
        private System.Windows.Forms.ComboBox DD_Backup_Every_MB;
    }
}
