namespace VelroVel {
    partial class AdvancedOptions {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            // components holds toolTip1, so disposing it releases the tooltip with the form.
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( ) {
            this.components = new System.ComponentModel.Container( );
            this.L_Fight_Minimum_Damage = new System.Windows.Forms.Label( );
            this.L_Fight_Timeout = new System.Windows.Forms.Label( );
            this.B_Advanced_Options_Save = new System.Windows.Forms.Button( );
            this.GB_Fight_Options = new System.Windows.Forms.GroupBox( );
            this.L_Fight_Start_Mode = new System.Windows.Forms.Label( );
            this.L_Spell_Reverse_Timeout = new System.Windows.Forms.Label( );
            this.DD_Fight_Start_Mode = new System.Windows.Forms.ComboBox( );
            this.L_Seconds2 = new System.Windows.Forms.Label( );
            this.DD_Spell_Reverse_Timeout = new System.Windows.Forms.ComboBox( );
            this.DD_Fight_Minimum_Damage = new System.Windows.Forms.ComboBox( );
            this.DD_Fight_Timeout = new System.Windows.Forms.ComboBox( );
            this.L_Seconds = new System.Windows.Forms.Label( );
            this.L_Damage = new System.Windows.Forms.Label( );
            this.GB_Damage_Options = new System.Windows.Forms.GroupBox( );
            this.L_Damage2 = new System.Windows.Forms.Label( );
            this.L_Pull_Maximum_Damage = new System.Windows.Forms.Label( );
            this.DD_Pull_Damage_Cutoff = new System.Windows.Forms.ComboBox( );
            this.L_Pull_Timeout = new System.Windows.Forms.Label( );
            this.L_Seconds3 = new System.Windows.Forms.Label( );
            this.DD_Pull_Timeout = new System.Windows.Forms.ComboBox( );
            this.CB_Dont_Count_Killshot_Damage = new System.Windows.Forms.CheckBox( );
            this.CB_Ignore_Pulls = new System.Windows.Forms.CheckBox( );
            this.GB_Error_Options = new System.Windows.Forms.GroupBox( );
            this.CB_Dont_Report_Errors = new System.Windows.Forms.CheckBox( );
            this.CB_Dont_Show_Errors = new System.Windows.Forms.CheckBox( );
            this.toolTip1 = new System.Windows.Forms.ToolTip( this.components );
            this.TB_Warning = new System.Windows.Forms.TextBox( );
            this.GB_Server_Options = new System.Windows.Forms.GroupBox( );
            this.DD_Logfile_Type = new System.Windows.Forms.ComboBox( );
            this.L_Logfile_Type = new System.Windows.Forms.Label( );
            this.GB_Fight_Options.SuspendLayout( );
            this.GB_Damage_Options.SuspendLayout( );
            this.GB_Error_Options.SuspendLayout( );
            this.GB_Server_Options.SuspendLayout( );
            this.SuspendLayout( );
            // 
            // L_Fight_Minimum_Damage
            // 
            this.L_Fight_Minimum_Damage.AutoSize = true;
            this.L_Fight_Minimum_Damage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Fight_Minimum_Damage.Location = new System.Drawing.Point( 6, 48 );
            this.L_Fight_Minimum_Damage.Name = "L_Fight_Minimum_Damage";
            this.L_Fight_Minimum_Damage.Size = new System.Drawing.Size( 171, 13 );
            this.L_Fight_Minimum_Damage.TabIndex = 5;
            this.L_Fight_Minimum_Damage.Text = "Don\'t Show Fights With Less Than";
            // 
            // L_Fight_Timeout
            // 
            this.L_Fight_Timeout.AutoSize = true;
            this.L_Fight_Timeout.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Fight_Timeout.Location = new System.Drawing.Point( 6, 21 );
            this.L_Fight_Timeout.Name = "L_Fight_Timeout";
            this.L_Fight_Timeout.Size = new System.Drawing.Size( 167, 13 );
            this.L_Fight_Timeout.TabIndex = 2;
            this.L_Fight_Timeout.Text = "End Fights With No Damage After";
            // 
            // B_Advanced_Options_Save
            // 
            this.B_Advanced_Options_Save.Location = new System.Drawing.Point( 12, 431 );
            this.B_Advanced_Options_Save.Margin = new System.Windows.Forms.Padding( 3, 3, 3, 0 );
            this.B_Advanced_Options_Save.Name = "B_Advanced_Options_Save";
            this.B_Advanced_Options_Save.Size = new System.Drawing.Size( 75, 23 );
            this.B_Advanced_Options_Save.TabIndex = 28;
            this.B_Advanced_Options_Save.Text = "Save";
            this.B_Advanced_Options_Save.UseVisualStyleBackColor = true;
            this.B_Advanced_Options_Save.Click += new System.EventHandler( this.B_Advanced_Options_Save_Click );
            // 
            // GB_Fight_Options
            // 
            this.GB_Fight_Options.Controls.Add( this.L_Fight_Start_Mode );
            this.GB_Fight_Options.Controls.Add( this.L_Spell_Reverse_Timeout );
            this.GB_Fight_Options.Controls.Add( this.DD_Fight_Start_Mode );
            this.GB_Fight_Options.Controls.Add( this.L_Seconds2 );
            this.GB_Fight_Options.Controls.Add( this.DD_Spell_Reverse_Timeout );
            this.GB_Fight_Options.Controls.Add( this.DD_Fight_Minimum_Damage );
            this.GB_Fight_Options.Controls.Add( this.DD_Fight_Timeout );
            this.GB_Fight_Options.Controls.Add( this.L_Seconds );
            this.GB_Fight_Options.Controls.Add( this.L_Damage );
            this.GB_Fight_Options.Controls.Add( this.L_Fight_Timeout );
            this.GB_Fight_Options.Controls.Add( this.L_Fight_Minimum_Damage );
            this.GB_Fight_Options.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.GB_Fight_Options.Location = new System.Drawing.Point( 12, 62 );
            this.GB_Fight_Options.Name = "GB_Fight_Options";
            this.GB_Fight_Options.Size = new System.Drawing.Size( 315, 126 );
            this.GB_Fight_Options.TabIndex = 1;
            this.GB_Fight_Options.TabStop = false;
            this.GB_Fight_Options.Text = "Fight Options";
            // 
            // L_Fight_Start_Mode
            // 
            this.L_Fight_Start_Mode.AutoSize = true;
            this.L_Fight_Start_Mode.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Fight_Start_Mode.Location = new System.Drawing.Point( 6, 102 );
            this.L_Fight_Start_Mode.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Fight_Start_Mode.Name = "L_Fight_Start_Mode";
            this.L_Fight_Start_Mode.Size = new System.Drawing.Size( 85, 13 );
            this.L_Fight_Start_Mode.TabIndex = 11;
            this.L_Fight_Start_Mode.Text = "Fights Start After";
            // 
            // L_Spell_Reverse_Timeout
            // 
            this.L_Spell_Reverse_Timeout.AutoSize = true;
            this.L_Spell_Reverse_Timeout.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Spell_Reverse_Timeout.Location = new System.Drawing.Point( 7, 75 );
            this.L_Spell_Reverse_Timeout.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Spell_Reverse_Timeout.Name = "L_Spell_Reverse_Timeout";
            this.L_Spell_Reverse_Timeout.Size = new System.Drawing.Size( 161, 13 );
            this.L_Spell_Reverse_Timeout.TabIndex = 8;
            this.L_Spell_Reverse_Timeout.Text = "Include Spells Before Fight Start ";
            // 
            // DD_Fight_Start_Mode
            // 
            this.DD_Fight_Start_Mode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Fight_Start_Mode.Enabled = false;
            this.DD_Fight_Start_Mode.FormattingEnabled = true;
            this.DD_Fight_Start_Mode.Items.AddRange( new object[] {
            "First Damage",
            "First PC Damage",
            "First Player Damage"} );
            this.DD_Fight_Start_Mode.Location = new System.Drawing.Point( 179, 99 );
            this.DD_Fight_Start_Mode.Name = "DD_Fight_Start_Mode";
            this.DD_Fight_Start_Mode.Size = new System.Drawing.Size( 121, 21 );
            this.DD_Fight_Start_Mode.TabIndex = 12;
            // 
            // L_Seconds2
            // 
            this.L_Seconds2.AutoSize = true;
            this.L_Seconds2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Seconds2.Location = new System.Drawing.Point( 261, 75 );
            this.L_Seconds2.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Seconds2.Name = "L_Seconds2";
            this.L_Seconds2.Size = new System.Drawing.Size( 47, 13 );
            this.L_Seconds2.TabIndex = 10;
            this.L_Seconds2.Text = "seconds";
            // 
            // DD_Spell_Reverse_Timeout
            // 
            this.DD_Spell_Reverse_Timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Spell_Reverse_Timeout.FormattingEnabled = true;
            this.DD_Spell_Reverse_Timeout.Items.AddRange( new object[] {
            "0",
            "3",
            "6",
            "9",
            "12",
            "15",
            "18"} );
            this.DD_Spell_Reverse_Timeout.Location = new System.Drawing.Point( 179, 72 );
            this.DD_Spell_Reverse_Timeout.Name = "DD_Spell_Reverse_Timeout";
            this.DD_Spell_Reverse_Timeout.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Spell_Reverse_Timeout.TabIndex = 9;
            this.toolTip1.SetToolTip( this.DD_Spell_Reverse_Timeout, "Spells cast this amount of time before the start of a fight, will be included in " +
        "that fight." );
            // 
            // DD_Fight_Minimum_Damage
            // 
            this.DD_Fight_Minimum_Damage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Fight_Minimum_Damage.FormattingEnabled = true;
            this.DD_Fight_Minimum_Damage.Items.AddRange( new object[] {
            "1",
            "10",
            "100",
            "1000",
            "5000",
            "10000",
            "25000",
            "50000",
            "100000",
            "250000",
            "500000",
            "1000000",
            "2500000",
            "5000000",
            "10000000"} );
            this.DD_Fight_Minimum_Damage.Location = new System.Drawing.Point( 179, 45 );
            this.DD_Fight_Minimum_Damage.Name = "DD_Fight_Minimum_Damage";
            this.DD_Fight_Minimum_Damage.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Fight_Minimum_Damage.TabIndex = 6;
            this.toolTip1.SetToolTip( this.DD_Fight_Minimum_Damage, "If a Fight does not have this much damage it will not be added to the Fight Navig" +
        "ator." );
            // 
            // DD_Fight_Timeout
            // 
            this.DD_Fight_Timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Fight_Timeout.FormattingEnabled = true;
            this.DD_Fight_Timeout.Items.AddRange( new object[] {
            "6",
            "12",
            "18",
            "24",
            "30",
            "36",
            "42",
            "48",
            "54",
            "60"} );
            this.DD_Fight_Timeout.Location = new System.Drawing.Point( 179, 18 );
            this.DD_Fight_Timeout.Name = "DD_Fight_Timeout";
            this.DD_Fight_Timeout.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Fight_Timeout.TabIndex = 3;
            this.toolTip1.SetToolTip( this.DD_Fight_Timeout, "If a fight in progress has not had additional damage in this amount of time, it w" +
        "ill be ended." );
            // 
            // L_Seconds
            // 
            this.L_Seconds.AutoSize = true;
            this.L_Seconds.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Seconds.Location = new System.Drawing.Point( 261, 21 );
            this.L_Seconds.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Seconds.Name = "L_Seconds";
            this.L_Seconds.Size = new System.Drawing.Size( 47, 13 );
            this.L_Seconds.TabIndex = 4;
            this.L_Seconds.Text = "seconds";
            // 
            // L_Damage
            // 
            this.L_Damage.AutoSize = true;
            this.L_Damage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Damage.Location = new System.Drawing.Point( 261, 48 );
            this.L_Damage.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Damage.Name = "L_Damage";
            this.L_Damage.Size = new System.Drawing.Size( 45, 13 );
            this.L_Damage.TabIndex = 7;
            this.L_Damage.Text = "damage";
            // 
            // GB_Damage_Options
            // 
            this.GB_Damage_Options.Controls.Add( this.L_Damage2 );
            this.GB_Damage_Options.Controls.Add( this.L_Pull_Maximum_Damage );
            this.GB_Damage_Options.Controls.Add( this.DD_Pull_Damage_Cutoff );
            this.GB_Damage_Options.Controls.Add( this.L_Pull_Timeout );
            this.GB_Damage_Options.Controls.Add( this.L_Seconds3 );
            this.GB_Damage_Options.Controls.Add( this.DD_Pull_Timeout );
            this.GB_Damage_Options.Controls.Add( this.CB_Dont_Count_Killshot_Damage );
            this.GB_Damage_Options.Controls.Add( this.CB_Ignore_Pulls );
            this.GB_Damage_Options.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.GB_Damage_Options.Location = new System.Drawing.Point( 12, 194 );
            this.GB_Damage_Options.Name = "GB_Damage_Options";
            this.GB_Damage_Options.Size = new System.Drawing.Size( 315, 111 );
            this.GB_Damage_Options.TabIndex = 13;
            this.GB_Damage_Options.TabStop = false;
            this.GB_Damage_Options.Text = "Damage Options";
            // 
            // L_Damage2
            // 
            this.L_Damage2.AutoSize = true;
            this.L_Damage2.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Damage2.Location = new System.Drawing.Point( 261, 88 );
            this.L_Damage2.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Damage2.Name = "L_Damage2";
            this.L_Damage2.Size = new System.Drawing.Size( 45, 13 );
            this.L_Damage2.TabIndex = 21;
            this.L_Damage2.Text = "damage";
            // 
            // L_Pull_Maximum_Damage
            // 
            this.L_Pull_Maximum_Damage.AutoSize = true;
            this.L_Pull_Maximum_Damage.BackColor = System.Drawing.SystemColors.Control;
            this.L_Pull_Maximum_Damage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Pull_Maximum_Damage.Location = new System.Drawing.Point( 6, 88 );
            this.L_Pull_Maximum_Damage.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Pull_Maximum_Damage.Name = "L_Pull_Maximum_Damage";
            this.L_Pull_Maximum_Damage.Size = new System.Drawing.Size( 98, 13 );
            this.L_Pull_Maximum_Damage.TabIndex = 19;
            this.L_Pull_Maximum_Damage.Text = "Pull Damage Cutoff";
            // 
            // DD_Pull_Damage_Cutoff
            // 
            this.DD_Pull_Damage_Cutoff.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Pull_Damage_Cutoff.Enabled = false;
            this.DD_Pull_Damage_Cutoff.FormattingEnabled = true;
            this.DD_Pull_Damage_Cutoff.Items.AddRange( new object[] {
            "2",
            "10",
            "50",
            "100",
            "500",
            "1000",
            "2500",
            "5000",
            "10000"} );
            this.DD_Pull_Damage_Cutoff.Location = new System.Drawing.Point( 179, 85 );
            this.DD_Pull_Damage_Cutoff.Name = "DD_Pull_Damage_Cutoff";
            this.DD_Pull_Damage_Cutoff.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Pull_Damage_Cutoff.TabIndex = 20;
            // 
            // L_Pull_Timeout
            // 
            this.L_Pull_Timeout.AutoSize = true;
            this.L_Pull_Timeout.BackColor = System.Drawing.SystemColors.Control;
            this.L_Pull_Timeout.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Pull_Timeout.Location = new System.Drawing.Point( 6, 66 );
            this.L_Pull_Timeout.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Pull_Timeout.Name = "L_Pull_Timeout";
            this.L_Pull_Timeout.Size = new System.Drawing.Size( 65, 13 );
            this.L_Pull_Timeout.TabIndex = 16;
            this.L_Pull_Timeout.Text = "Pull Timeout";
            // 
            // L_Seconds3
            // 
            this.L_Seconds3.AutoSize = true;
            this.L_Seconds3.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Seconds3.Location = new System.Drawing.Point( 261, 66 );
            this.L_Seconds3.Margin = new System.Windows.Forms.Padding( 3 );
            this.L_Seconds3.Name = "L_Seconds3";
            this.L_Seconds3.Size = new System.Drawing.Size( 47, 13 );
            this.L_Seconds3.TabIndex = 18;
            this.L_Seconds3.Text = "seconds";
            // 
            // DD_Pull_Timeout
            // 
            this.DD_Pull_Timeout.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Pull_Timeout.Enabled = false;
            this.DD_Pull_Timeout.FormattingEnabled = true;
            this.DD_Pull_Timeout.Items.AddRange( new object[] {
            "3",
            "6",
            "9",
            "12"} );
            this.DD_Pull_Timeout.Location = new System.Drawing.Point( 179, 58 );
            this.DD_Pull_Timeout.Name = "DD_Pull_Timeout";
            this.DD_Pull_Timeout.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Pull_Timeout.TabIndex = 17;
            // 
            // CB_Dont_Count_Killshot_Damage
            // 
            this.CB_Dont_Count_Killshot_Damage.AutoSize = true;
            this.CB_Dont_Count_Killshot_Damage.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.CB_Dont_Count_Killshot_Damage.Location = new System.Drawing.Point( 12, 20 );
            this.CB_Dont_Count_Killshot_Damage.Name = "CB_Dont_Count_Killshot_Damage";
            this.CB_Dont_Count_Killshot_Damage.Size = new System.Drawing.Size( 161, 17 );
            this.CB_Dont_Count_Killshot_Damage.TabIndex = 14;
            this.CB_Dont_Count_Killshot_Damage.Text = "Don\'t Count Killshot Damage";
            this.toolTip1.SetToolTip( this.CB_Dont_Count_Killshot_Damage, "When checked VelroVel will ignore the last damage if it resulted in a Killshot." );
            this.CB_Dont_Count_Killshot_Damage.UseVisualStyleBackColor = true;
            // 
            // CB_Ignore_Pulls
            // 
            this.CB_Ignore_Pulls.AutoSize = true;
            this.CB_Ignore_Pulls.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.CB_Ignore_Pulls.Location = new System.Drawing.Point( 12, 43 );
            this.CB_Ignore_Pulls.Name = "CB_Ignore_Pulls";
            this.CB_Ignore_Pulls.Size = new System.Drawing.Size( 132, 17 );
            this.CB_Ignore_Pulls.TabIndex = 15;
            this.CB_Ignore_Pulls.Text = "Attempt to Ignore Pulls";
            this.toolTip1.SetToolTip( this.CB_Ignore_Pulls, "When checked VelroVel will ignore up to the specified damage in the first specifi" +
        "ed amount of seconds." );
            this.CB_Ignore_Pulls.UseVisualStyleBackColor = true;
            this.CB_Ignore_Pulls.CheckedChanged += new System.EventHandler( this.CB_Ignore_Pulls_CheckedChanged );
            // 
            // GB_Error_Options
            // 
            this.GB_Error_Options.Controls.Add( this.CB_Dont_Report_Errors );
            this.GB_Error_Options.Controls.Add( this.CB_Dont_Show_Errors );
            this.GB_Error_Options.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.GB_Error_Options.Location = new System.Drawing.Point( 12, 311 );
            this.GB_Error_Options.Name = "GB_Error_Options";
            this.GB_Error_Options.Size = new System.Drawing.Size( 315, 67 );
            this.GB_Error_Options.TabIndex = 22;
            this.GB_Error_Options.TabStop = false;
            this.GB_Error_Options.Text = "Error Reporting";
            // 
            // CB_Dont_Report_Errors
            // 
            this.CB_Dont_Report_Errors.AutoSize = true;
            this.CB_Dont_Report_Errors.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.CB_Dont_Report_Errors.Location = new System.Drawing.Point( 6, 42 );
            this.CB_Dont_Report_Errors.Name = "CB_Dont_Report_Errors";
            this.CB_Dont_Report_Errors.Size = new System.Drawing.Size( 161, 17 );
            this.CB_Dont_Report_Errors.TabIndex = 24;
            this.CB_Dont_Report_Errors.Text = "Don\'t Report Errors via Email";
            this.toolTip1.SetToolTip( this.CB_Dont_Report_Errors, "When checked VelroVel will not submit error information when it detects an error." +
        "" );
            this.CB_Dont_Report_Errors.UseVisualStyleBackColor = true;
            // 
            // CB_Dont_Show_Errors
            // 
            this.CB_Dont_Show_Errors.AutoSize = true;
            this.CB_Dont_Show_Errors.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.CB_Dont_Show_Errors.Location = new System.Drawing.Point( 6, 19 );
            this.CB_Dont_Show_Errors.Name = "CB_Dont_Show_Errors";
            this.CB_Dont_Show_Errors.Size = new System.Drawing.Size( 200, 17 );
            this.CB_Dont_Show_Errors.TabIndex = 23;
            this.CB_Dont_Show_Errors.Text = "Don\'t Show Error Popups (if possible)";
            this.toolTip1.SetToolTip( this.CB_Dont_Show_Errors, "When checked VelroVel will not purposely display a messagebox when it detects an " +
        "error." );
            this.CB_Dont_Show_Errors.UseVisualStyleBackColor = true;
            // 
            // TB_Warning
            // 
            this.TB_Warning.BackColor = System.Drawing.SystemColors.Control;
            this.TB_Warning.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TB_Warning.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.TB_Warning.ForeColor = System.Drawing.Color.Red;
            this.TB_Warning.Location = new System.Drawing.Point( 18, 12 );
            this.TB_Warning.Multiline = true;
            this.TB_Warning.Name = "TB_Warning";
            this.TB_Warning.ReadOnly = true;
            this.TB_Warning.Size = new System.Drawing.Size( 309, 45 );
            this.TB_Warning.TabIndex = 0;
            this.TB_Warning.TabStop = false;
            this.TB_Warning.Text = "WARNING: Changing advanced options alters how VelroVel functions and should only" +
    " be done by experienced users. Changes will require a restart.";
            // 
            // GB_Server_Options
            // 
            this.GB_Server_Options.Controls.Add( this.L_Logfile_Type );
            this.GB_Server_Options.Controls.Add( this.DD_Logfile_Type );
            this.GB_Server_Options.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.GB_Server_Options.Location = new System.Drawing.Point( 12, 384 );
            this.GB_Server_Options.Name = "GB_Server_Options";
            this.GB_Server_Options.Size = new System.Drawing.Size( 315, 41 );
            this.GB_Server_Options.TabIndex = 25;
            this.GB_Server_Options.TabStop = false;
            this.GB_Server_Options.Text = "Server Options";
            // 
            // DD_Logfile_Type
            // 
            this.DD_Logfile_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Logfile_Type.FormattingEnabled = true;
            this.DD_Logfile_Type.Items.AddRange( new object[] {
            "Official",
            "Custom"} );
            this.DD_Logfile_Type.Location = new System.Drawing.Point( 178, 14 );
            this.DD_Logfile_Type.Name = "DD_Logfile_Type";
            this.DD_Logfile_Type.Size = new System.Drawing.Size( 76, 21 );
            this.DD_Logfile_Type.TabIndex = 27;
            // 
            // L_Logfile_Type
            // 
            this.L_Logfile_Type.AutoSize = true;
            this.L_Logfile_Type.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte ) ( 0 ) ) );
            this.L_Logfile_Type.Location = new System.Drawing.Point( 5, 17 );
            this.L_Logfile_Type.Name = "L_Logfile_Type";
            this.L_Logfile_Type.Size = new System.Drawing.Size( 99, 13 );
            this.L_Logfile_Type.TabIndex = 26;
            this.L_Logfile_Type.Text = "Server Logfile Type";
            // 
            // AdvancedOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 340, 463 );
            this.Controls.Add( this.GB_Server_Options );
            this.Controls.Add( this.TB_Warning );
            this.Controls.Add( this.GB_Error_Options );
            this.Controls.Add( this.GB_Damage_Options );
            this.Controls.Add( this.GB_Fight_Options );
            this.Controls.Add( this.B_Advanced_Options_Save );
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size( 356, 502 );
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 356, 502 );
            this.Name = "AdvancedOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Advanced Options";
            this.Load += new System.EventHandler( this.AdvancedOptions_Load );
            this.GB_Fight_Options.ResumeLayout( false );
            this.GB_Fight_Options.PerformLayout( );
            this.GB_Damage_Options.ResumeLayout( false );
            this.GB_Damage_Options.PerformLayout( );
            this.GB_Error_Options.ResumeLayout( false );
            this.GB_Error_Options.PerformLayout( );
            this.GB_Server_Options.ResumeLayout( false );
            this.GB_Server_Options.PerformLayout( );
            this.ResumeLayout( false );
            this.PerformLayout( );

        }

        #endregion

        private System.Windows.Forms.Label L_Fight_Minimum_Damage;
        private System.Windows.Forms.Label L_Fight_Timeout;
        private System.Windows.Forms.Button B_Advanced_Options_Save;
        private System.Windows.Forms.GroupBox GB_Fight_Options;
        private System.Windows.Forms.GroupBox GB_Damage_Options;
        private System.Windows.Forms.Label L_Seconds;
        private System.Windows.Forms.Label L_Damage;
        private System.Windows.Forms.GroupBox GB_Error_Options;
        private System.Windows.Forms.Label L_Spell_Reverse_Timeout;
        private System.Windows.Forms.CheckBox CB_Ignore_Pulls;
        private System.Windows.Forms.CheckBox CB_Dont_Count_Killshot_Damage;
        /// <summary>
        /// Created with components so it is disposed together with the form.
        /// </summary>
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox CB_Dont_Show_Errors;
        /// <summary>
        /// Starts disabled. Only the loaded EnableFightStartMode turns it on.
        /// </summary>
        private System.Windows.Forms.ComboBox DD_Fight_Start_Mode;
        private System.Windows.Forms.CheckBox CB_Dont_Report_Errors;
        private System.Windows.Forms.Label L_Fight_Start_Mode;
        /// <summary>
        /// Seconds, in steps of 3 from 0 to 18. A stored value not in this list leaves the box
        /// unselected.
        /// </summary>
        private System.Windows.Forms.ComboBox DD_Spell_Reverse_Timeout;
        private System.Windows.Forms.ComboBox DD_Fight_Timeout;
        /// <summary>
        /// Damage thresholds from 1 to 10000000. The stored value must match an item exactly to
        /// show as selected.
        /// </summary>
        private System.Windows.Forms.ComboBox DD_Fight_Minimum_Damage;
        private System.Windows.Forms.Label L_Seconds2;
        private System.Windows.Forms.TextBox TB_Warning;
        private System.Windows.Forms.ComboBox DD_Pull_Damage_Cutoff;
        private System.Windows.Forms.Label L_Pull_Timeout;
        private System.Windows.Forms.Label L_Seconds3;
        /// <summary>
        /// Seconds from 3 to 12. Disabled until CB_Ignore_Pulls is checked.
        /// </summary>
        private System.Windows.Forms.ComboBox DD_Pull_Timeout;
        private System.Windows.Forms.Label L_Damage2;
        private System.Windows.Forms.Label L_Pull_Maximum_Damage;
        private System.Windows.Forms.GroupBox GB_Server_Options;
        private System.Windows.Forms.Label L_Logfile_Type;
        /// <summary>
        /// Items are "Official" and "Custom", matched by text on load and save.
        /// </summary>
        private System.Windows.Forms.ComboBox DD_Logfile_Type;
    }
}
