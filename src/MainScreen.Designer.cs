namespace VelroVel
{
    partial class MainScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MenuStrip MS_Main;
        private System.Windows.Forms.ToolStripMenuItem MI_File;
        private System.Windows.Forms.ToolStripMenuItem MI_Open_Log;
        private System.Windows.Forms.ToolStripMenuItem MI_Monitor_Log;
        private System.Windows.Forms.ToolStripMenuItem MI_Stop_Monitoring;
        private System.Windows.Forms.ToolStripMenuItem MI_Exit;
        private System.Windows.Forms.ToolStripMenuItem MI_Fight;
        private System.Windows.Forms.ToolStripMenuItem MI_Send;
        private System.Windows.Forms.ToolStripMenuItem MI_Combine_Fights;
        private System.Windows.Forms.ToolStripMenuItem MI_Export_XML;
        private System.Windows.Forms.ToolStripMenuItem MI_Export_Tank_Details;
        private System.Windows.Forms.ToolStripMenuItem MI_Export_Summary;
        private System.Windows.Forms.ToolStripMenuItem MI_Overlays;
        private System.Windows.Forms.ToolStripMenuItem MI_Move_LiveDPS1;
        private System.Windows.Forms.ToolStripMenuItem MI_Move_LiveDPS2;
        private System.Windows.Forms.ToolStripMenuItem MI_Move_CompletedDPS;
        private System.Windows.Forms.ToolStripMenuItem MI_Move_LiveTanking;
        private System.Windows.Forms.ToolStripMenuItem MI_Options;
        private System.Windows.Forms.Timer TMR_Overlay;
        private System.Windows.Forms.ToolStripMenuItem MI_General_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_Advanced_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_Backup_Options;
        private System.Windows.Forms.ToolStripMenuItem MI_Send_Options;
        private System.Windows.Forms.SplitContainer SC_Main;
        private System.Windows.Forms.ListView LV_Fights;
        private System.Windows.Forms.ColumnHeader CH_Fight_Number;
        private System.Windows.Forms.ColumnHeader CH_Fight_Opponent;
        private System.Windows.Forms.ColumnHeader CH_Fight_Zone;
        private System.Windows.Forms.ColumnHeader CH_Fight_Start;
        private System.Windows.Forms.ColumnHeader CH_Fight_Duration;
        private System.Windows.Forms.ColumnHeader CH_Fight_Damage;
        private System.Windows.Forms.ColumnHeader CH_Fight_SDPS;
        private VelroVel.Classes.CustomTabControl TC_Main;
        private System.Windows.Forms.TabPage TP_Overview;
        private System.Windows.Forms.TabPage TP_Damage;
        private System.Windows.Forms.TabPage TP_Healing;
        private System.Windows.Forms.TabPage TP_Tanking;
        private System.Windows.Forms.TabPage TP_Spells;
        private System.Windows.Forms.TabPage TP_DamageMods;
        private System.Windows.Forms.TabPage TP_Factions;
        private System.Windows.Forms.CheckBox CB_Combine_Pets;
        private System.Windows.Forms.SplitContainer SC_Overview;
        private System.Windows.Forms.DataGridView DGV_Overview_Damage;
        public System.Windows.Forms.DataGridView DGV_Overview_Healing;
        private System.Windows.Forms.DataGridView DGV_Breakdown_DD;
        private System.Windows.Forms.DataGridView DGV_Breakdown_DD_Details;
        private System.Windows.Forms.DataGridView DGV_Breakdown_Healer_Healees;
        private System.Windows.Forms.DataGridView DGV_Breakdown_Healer_Spells;
        private System.Windows.Forms.DataGridView DGV_Breakdown_Healee_Healers;
        private System.Windows.Forms.DataGridView DGV_Breakdown_Healee_Spells;
        private System.Windows.Forms.DataGridView DGV_Breakdown_Tanking;
        public System.Windows.Forms.ListView LV_Spells_Caster_Overview;
        public System.Windows.Forms.ListView LV_DamageMods;
        private System.Windows.Forms.ListView LV_Damage_Players;
        private System.Windows.Forms.TabControl TC_Damage;
        private System.Windows.Forms.TabPage TP_Damage_Types;
        private System.Windows.Forms.TabPage TP_Damage_DD;
        private System.Windows.Forms.TabPage TP_Damage_DoTs;
        private System.Windows.Forms.TabPage TP_Damage_Analysis;
        private System.Windows.Forms.TabPage TP_Damage_Graph;
        private System.Windows.Forms.TabPage TP_Damage_Hits;
        private System.Windows.Forms.ListView LV_Type_Details;
        private System.Windows.Forms.ListView LV_All_DoTs;
        private System.Windows.Forms.ListView LV_DoTs;
        private System.Windows.Forms.ListView LV_DoT_Hit_Counts;
        private System.Windows.Forms.ComboBox DD_Analysis_Interval;
        private System.Windows.Forms.ComboBox DD_Analysis_Format;
        private System.Windows.Forms.ListView LV_Damage_Analysis;
        private System.Windows.Forms.Panel P_Damage_Graph;
        private System.Windows.Forms.ComboBox DD_Hit_Attack_Type;
        private System.Windows.Forms.ComboBox DD_Hit_Crit_Type;
        private System.Windows.Forms.Panel P_Hit_Graph;
        private System.Windows.Forms.ListView LV_Healers;
        private System.Windows.Forms.ListView LV_Healees;
        private System.Windows.Forms.TabControl TC_Healing;
        private System.Windows.Forms.TabPage TP_Healer;
        private System.Windows.Forms.TabPage TP_Healee;
        private System.Windows.Forms.TabPage TP_Heal_Over_Time;
        private System.Windows.Forms.TabPage TP_Heal_Graph;
        private System.Windows.Forms.ListView LV_Heal_Over_Time;
        private System.Windows.Forms.Panel P_Heal_Graph;
        private System.Windows.Forms.ListView LV_Tanks;
        private System.Windows.Forms.TabControl TC_Tanking;
        private System.Windows.Forms.TabPage TP_Tanking_Breakdown;
        private System.Windows.Forms.TabPage TP_Tanking_Hits;
        private System.Windows.Forms.TabPage TP_Tanking_Graph;
        private System.Windows.Forms.TabPage TP_Tanking_Spread;
        private System.Windows.Forms.ListView LV_Tanking_Attack_Types;
        private System.Windows.Forms.ListView LV_Tanking_Hit_Counts;
        private System.Windows.Forms.Panel P_Tank_Graph;
        private System.Windows.Forms.ComboBox DD_Tank_Attack_Type;
        private System.Windows.Forms.Panel P_Tank_Hit_Graph;
        private System.Windows.Forms.TabControl TC_Spells;
        private System.Windows.Forms.TabPage TP_Caster_Spells;
        private System.Windows.Forms.TabPage TP_Caster_By_Time;
        private System.Windows.Forms.ListView LV_Caster_Spells;
        private System.Windows.Forms.ListView LV_Caster_By_Time;
        private System.Windows.Forms.TabPage TP_Loot;
        private System.Windows.Forms.TabPage TP_Randoms;
        private System.Windows.Forms.ListView LV_Factions;
        private System.Windows.Forms.ListView LV_Loot;
        private System.Windows.Forms.ListView LV_Random_Groups;
        private System.Windows.Forms.ListView LV_Randoms;
        private System.Windows.Forms.Button B_Send_Randoms;
        public System.Windows.Forms.Timer TMR_Auto_Backup;
        public System.Windows.Forms.Timer TMR_Delay_Send;
        private System.Windows.Forms.Timer TMR_Monitor;
        private System.Windows.Forms.Label L_Status;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.MS_Main = new System.Windows.Forms.MenuStrip();
            this.MI_File = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Open_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Monitor_Log = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Stop_Monitoring = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Exit = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Fight = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Send = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Combine_Fights = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export_XML = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export_Tank_Details = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Export_Summary = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Overlays = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Move_LiveDPS1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Move_LiveDPS2 = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Move_CompletedDPS = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Move_LiveTanking = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.TMR_Overlay = new System.Windows.Forms.Timer(this.components);
            this.MI_General_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Advanced_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Backup_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.MI_Send_Options = new System.Windows.Forms.ToolStripMenuItem();
            this.SC_Main = new System.Windows.Forms.SplitContainer();
            this.LV_Fights = new System.Windows.Forms.ListView();
            this.CH_Fight_Number = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_Opponent = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_Zone = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_Start = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_Duration = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_Damage = new System.Windows.Forms.ColumnHeader();
            this.CH_Fight_SDPS = new System.Windows.Forms.ColumnHeader();
            this.TC_Main = new VelroVel.Classes.CustomTabControl();
            this.TP_Overview = new System.Windows.Forms.TabPage();
            this.TP_Damage = new System.Windows.Forms.TabPage();
            this.TP_Healing = new System.Windows.Forms.TabPage();
            this.TP_Tanking = new System.Windows.Forms.TabPage();
            this.TP_Spells = new System.Windows.Forms.TabPage();
            this.TP_DamageMods = new System.Windows.Forms.TabPage();
            this.TP_Factions = new System.Windows.Forms.TabPage();
            this.CB_Combine_Pets = new System.Windows.Forms.CheckBox();
            this.SC_Overview = new System.Windows.Forms.SplitContainer();
            this.DGV_Overview_Damage = new System.Windows.Forms.DataGridView();
            this.DGV_Overview_Healing = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_DD = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_DD_Details = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_Healer_Healees = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_Healer_Spells = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_Healee_Healers = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_Healee_Spells = new System.Windows.Forms.DataGridView();
            this.DGV_Breakdown_Tanking = new System.Windows.Forms.DataGridView();
            this.LV_Spells_Caster_Overview = new System.Windows.Forms.ListView();
            this.LV_DamageMods = new System.Windows.Forms.ListView();
            this.LV_Damage_Players = new System.Windows.Forms.ListView();
            this.TC_Damage = new System.Windows.Forms.TabControl();
            this.TP_Damage_Types = new System.Windows.Forms.TabPage();
            this.TP_Damage_DD = new System.Windows.Forms.TabPage();
            this.TP_Damage_DoTs = new System.Windows.Forms.TabPage();
            this.TP_Damage_Analysis = new System.Windows.Forms.TabPage();
            this.TP_Damage_Graph = new System.Windows.Forms.TabPage();
            this.TP_Damage_Hits = new System.Windows.Forms.TabPage();
            this.LV_Type_Details = new System.Windows.Forms.ListView();
            this.LV_All_DoTs = new System.Windows.Forms.ListView();
            this.LV_DoTs = new System.Windows.Forms.ListView();
            this.LV_DoT_Hit_Counts = new System.Windows.Forms.ListView();
            this.DD_Analysis_Interval = new System.Windows.Forms.ComboBox();
            this.DD_Analysis_Format = new System.Windows.Forms.ComboBox();
            this.LV_Damage_Analysis = new System.Windows.Forms.ListView();
            this.P_Damage_Graph = new System.Windows.Forms.Panel();
            this.DD_Hit_Attack_Type = new System.Windows.Forms.ComboBox();
            this.DD_Hit_Crit_Type = new System.Windows.Forms.ComboBox();
            this.P_Hit_Graph = new System.Windows.Forms.Panel();
            this.LV_Healers = new System.Windows.Forms.ListView();
            this.LV_Healees = new System.Windows.Forms.ListView();
            this.TC_Healing = new System.Windows.Forms.TabControl();
            this.TP_Healer = new System.Windows.Forms.TabPage();
            this.TP_Healee = new System.Windows.Forms.TabPage();
            this.TP_Heal_Over_Time = new System.Windows.Forms.TabPage();
            this.TP_Heal_Graph = new System.Windows.Forms.TabPage();
            this.LV_Heal_Over_Time = new System.Windows.Forms.ListView();
            this.P_Heal_Graph = new System.Windows.Forms.Panel();
            this.LV_Tanks = new System.Windows.Forms.ListView();
            this.TC_Tanking = new System.Windows.Forms.TabControl();
            this.TP_Tanking_Breakdown = new System.Windows.Forms.TabPage();
            this.TP_Tanking_Hits = new System.Windows.Forms.TabPage();
            this.TP_Tanking_Graph = new System.Windows.Forms.TabPage();
            this.TP_Tanking_Spread = new System.Windows.Forms.TabPage();
            this.LV_Tanking_Attack_Types = new System.Windows.Forms.ListView();
            this.LV_Tanking_Hit_Counts = new System.Windows.Forms.ListView();
            this.P_Tank_Graph = new System.Windows.Forms.Panel();
            this.DD_Tank_Attack_Type = new System.Windows.Forms.ComboBox();
            this.P_Tank_Hit_Graph = new System.Windows.Forms.Panel();
            this.TC_Spells = new System.Windows.Forms.TabControl();
            this.TP_Caster_Spells = new System.Windows.Forms.TabPage();
            this.TP_Caster_By_Time = new System.Windows.Forms.TabPage();
            this.LV_Caster_Spells = new System.Windows.Forms.ListView();
            this.LV_Caster_By_Time = new System.Windows.Forms.ListView();
            this.TP_Loot = new System.Windows.Forms.TabPage();
            this.TP_Randoms = new System.Windows.Forms.TabPage();
            this.LV_Factions = new System.Windows.Forms.ListView();
            this.LV_Loot = new System.Windows.Forms.ListView();
            this.LV_Random_Groups = new System.Windows.Forms.ListView();
            this.LV_Randoms = new System.Windows.Forms.ListView();
            this.B_Send_Randoms = new System.Windows.Forms.Button();
            this.TMR_Auto_Backup = new System.Windows.Forms.Timer(this.components);
            this.TMR_Delay_Send = new System.Windows.Forms.Timer(this.components);
            this.TMR_Monitor = new System.Windows.Forms.Timer(this.components);
            this.L_Status = new System.Windows.Forms.Label();
            this.MS_Main.SuspendLayout();
            this.SC_Main.Panel1.SuspendLayout();
            this.SC_Main.Panel2.SuspendLayout();
            this.SC_Main.SuspendLayout();
            this.TC_Main.SuspendLayout();
            this.TP_Overview.SuspendLayout();
            this.SC_Overview.Panel1.SuspendLayout();
            this.SC_Overview.Panel2.SuspendLayout();
            this.SC_Overview.SuspendLayout();
            this.SuspendLayout();
            // 
            // MS_Main
            // 
            this.MS_Main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_File,
            this.MI_Fight,
            this.MI_Overlays,
            this.MI_Options});
            this.MS_Main.Location = new System.Drawing.Point(0, 0);
            this.MS_Main.Name = "MS_Main";
            this.MS_Main.Size = new System.Drawing.Size(1184, 24);
            this.MS_Main.TabIndex = 0;
            // 
            // MI_File
            // 
            this.MI_File.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Open_Log,
            this.MI_Monitor_Log,
            this.MI_Stop_Monitoring,
            this.MI_Exit});
            this.MI_File.Name = "MI_File";
            this.MI_File.Text = "File";
            // 
            // MI_Open_Log
            // 
            this.MI_Open_Log.Name = "MI_Open_Log";
            this.MI_Open_Log.Text = "Open Log...";
            this.MI_Open_Log.Click += new System.EventHandler(this.MI_Open_Log_Click);
            // 
            // MI_Monitor_Log
            // 
            this.MI_Monitor_Log.Name = "MI_Monitor_Log";
            this.MI_Monitor_Log.Text = "Monitor Log...";
            this.MI_Monitor_Log.Click += new System.EventHandler(this.MI_Monitor_Log_Click);
            // 
            // MI_Stop_Monitoring
            // 
            this.MI_Stop_Monitoring.Enabled = false;
            this.MI_Stop_Monitoring.Name = "MI_Stop_Monitoring";
            this.MI_Stop_Monitoring.Text = "Stop Monitoring";
            this.MI_Stop_Monitoring.Click += new System.EventHandler(this.MI_Stop_Monitoring_Click);
            // 
            // MI_Exit
            // 
            this.MI_Exit.Name = "MI_Exit";
            this.MI_Exit.Text = "Exit";
            this.MI_Exit.Click += new System.EventHandler(this.MI_Exit_Click);
            // 
            // MI_Fight
            // 
            this.MI_Fight.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Send,
            this.MI_Combine_Fights,
            this.MI_Export_XML,
            this.MI_Export_Tank_Details,
            this.MI_Export_Summary});
            this.MI_Fight.Name = "MI_Fight";
            this.MI_Fight.Text = "Fight";
            // 
            // MI_Send
            // 
            this.MI_Send.Name = "MI_Send";
            this.MI_Send.Text = "Send to Clipboard";
            this.MI_Send.Click += new System.EventHandler(this.MI_Send_Click);
            // 
            // MI_Combine_Fights
            // 
            this.MI_Combine_Fights.Name = "MI_Combine_Fights";
            this.MI_Combine_Fights.Text = "Combine Selected Fights";
            this.MI_Combine_Fights.Click += new System.EventHandler(this.MI_Combine_Fights_Click);
            // 
            // MI_Export_XML
            // 
            this.MI_Export_XML.Name = "MI_Export_XML";
            this.MI_Export_XML.Text = "Export Player XML...";
            this.MI_Export_XML.Click += new System.EventHandler(this.MI_Export_XML_Click);
            // 
            // MI_Export_Tank_Details
            // 
            this.MI_Export_Tank_Details.Name = "MI_Export_Tank_Details";
            this.MI_Export_Tank_Details.Text = "Export Tank Details CSV...";
            this.MI_Export_Tank_Details.Click += new System.EventHandler(this.MI_Export_Tank_Details_Click);
            // 
            // MI_Export_Summary
            // 
            this.MI_Export_Summary.Name = "MI_Export_Summary";
            this.MI_Export_Summary.Text = "Export Fight Summary JSON...";
            this.MI_Export_Summary.Click += new System.EventHandler(this.MI_Export_Summary_Click);
            // 
            // MI_Overlays
            // 
            this.MI_Overlays.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_Move_LiveDPS1,
            this.MI_Move_LiveDPS2,
            this.MI_Move_CompletedDPS,
            this.MI_Move_LiveTanking});
            this.MI_Overlays.Name = "MI_Overlays";
            this.MI_Overlays.Text = "Overlays";
            // 
            // MI_Move_LiveDPS1
            // 
            this.MI_Move_LiveDPS1.Name = "MI_Move_LiveDPS1";
            this.MI_Move_LiveDPS1.Tag = "LiveDPS1";
            this.MI_Move_LiveDPS1.Text = "Move Live DPS 1...";
            this.MI_Move_LiveDPS1.Click += new System.EventHandler(this.MI_Move_Overlay_Click);
            // 
            // MI_Move_LiveDPS2
            // 
            this.MI_Move_LiveDPS2.Name = "MI_Move_LiveDPS2";
            this.MI_Move_LiveDPS2.Tag = "LiveDPS2";
            this.MI_Move_LiveDPS2.Text = "Move Live DPS 2...";
            this.MI_Move_LiveDPS2.Click += new System.EventHandler(this.MI_Move_Overlay_Click);
            // 
            // MI_Move_CompletedDPS
            // 
            this.MI_Move_CompletedDPS.Name = "MI_Move_CompletedDPS";
            this.MI_Move_CompletedDPS.Tag = "CompletedDPS";
            this.MI_Move_CompletedDPS.Text = "Move Completed DPS...";
            this.MI_Move_CompletedDPS.Click += new System.EventHandler(this.MI_Move_Overlay_Click);
            // 
            // MI_Move_LiveTanking
            // 
            this.MI_Move_LiveTanking.Name = "MI_Move_LiveTanking";
            this.MI_Move_LiveTanking.Tag = "LiveTanking";
            this.MI_Move_LiveTanking.Text = "Move Live Tanking...";
            this.MI_Move_LiveTanking.Click += new System.EventHandler(this.MI_Move_Overlay_Click);
            // 
            // MI_Options
            // 
            this.MI_Options.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MI_General_Options,
            this.MI_Advanced_Options,
            this.MI_Backup_Options,
            this.MI_Send_Options});
            this.MI_Options.Name = "MI_Options";
            this.MI_Options.Text = "Options";
            // 
            // MI_General_Options
            // 
            this.MI_General_Options.Name = "MI_General_Options";
            this.MI_General_Options.Text = "General Options...";
            this.MI_General_Options.Click += new System.EventHandler(this.MI_General_Options_Click);
            // 
            // MI_Advanced_Options
            // 
            this.MI_Advanced_Options.Name = "MI_Advanced_Options";
            this.MI_Advanced_Options.Text = "Advanced Options...";
            this.MI_Advanced_Options.Click += new System.EventHandler(this.MI_Advanced_Options_Click);
            // 
            // MI_Backup_Options
            // 
            this.MI_Backup_Options.Name = "MI_Backup_Options";
            this.MI_Backup_Options.Text = "Backup Options...";
            this.MI_Backup_Options.Click += new System.EventHandler(this.MI_Backup_Options_Click);
            // 
            // MI_Send_Options
            // 
            this.MI_Send_Options.Name = "MI_Send_Options";
            this.MI_Send_Options.Text = "Send Options...";
            this.MI_Send_Options.Click += new System.EventHandler(this.MI_Send_Options_Click);
            // 
            // SC_Main
            // 
            this.SC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Main.Location = new System.Drawing.Point(0, 24);
            this.SC_Main.Name = "SC_Main";
            this.SC_Main.Panel1.Controls.Add(this.LV_Fights);
            this.SC_Main.Panel2.Controls.Add(this.TC_Main);
            this.SC_Main.Size = new System.Drawing.Size(1184, 693);
            this.SC_Main.SplitterDistance = 420;
            this.SC_Main.TabIndex = 1;
            // 
            // LV_Fights
            // 
            this.LV_Fights.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.CH_Fight_Number,
            this.CH_Fight_Opponent,
            this.CH_Fight_Zone,
            this.CH_Fight_Start,
            this.CH_Fight_Duration,
            this.CH_Fight_Damage,
            this.CH_Fight_SDPS});
            this.LV_Fights.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Fights.FullRowSelect = true;
            this.LV_Fights.HideSelection = false;
            this.LV_Fights.MultiSelect = true;
            this.LV_Fights.Name = "LV_Fights";
            this.LV_Fights.TabIndex = 0;
            this.LV_Fights.View = System.Windows.Forms.View.Details;
            this.LV_Fights.SelectedIndexChanged += new System.EventHandler(this.LV_Fights_SelectedIndexChanged);
            // 
            // CH_Fight_Number .. CH_Fight_SDPS
            // 
            this.CH_Fight_Number.Text = "#";
            this.CH_Fight_Number.Width = 30;
            this.CH_Fight_Opponent.Text = "Opponent";
            this.CH_Fight_Opponent.Width = 110;
            this.CH_Fight_Zone.Text = "Zone";
            this.CH_Fight_Zone.Width = 70;
            this.CH_Fight_Start.Text = "Start";
            this.CH_Fight_Start.Width = 60;
            this.CH_Fight_Duration.Text = "Sec";
            this.CH_Fight_Duration.Width = 40;
            this.CH_Fight_Damage.Text = "Damage";
            this.CH_Fight_Damage.Width = 60;
            this.CH_Fight_SDPS.Text = "SDPS";
            this.CH_Fight_SDPS.Width = 45;
            // 
            // TC_Main
            // 
            this.TC_Main.Controls.Add(this.TP_Overview);
            this.TC_Main.Controls.Add(this.TP_Damage);
            this.TC_Main.Controls.Add(this.TP_Healing);
            this.TC_Main.Controls.Add(this.TP_Tanking);
            this.TC_Main.Controls.Add(this.TP_Spells);
            this.TC_Main.Controls.Add(this.TP_DamageMods);
            this.TC_Main.Controls.Add(this.TP_Factions);
            this.TC_Main.Controls.Add(this.TP_Loot);
            this.TC_Main.Controls.Add(this.TP_Randoms);
            this.TC_Main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Main.Name = "TC_Main";
            this.TC_Main.SelectedIndex = 0;
            this.TC_Main.TabIndex = 0;
            // 
            // TP_Overview
            // 
            this.TP_Overview.Controls.Add(this.SC_Overview);
            this.TP_Overview.Controls.Add(this.CB_Combine_Pets);
            this.TP_Overview.Name = "TP_Overview";
            this.TP_Overview.Text = "Overview";
            this.TP_Overview.UseVisualStyleBackColor = true;
            // 
            // CB_Combine_Pets
            // 
            this.CB_Combine_Pets.AutoSize = true;
            this.CB_Combine_Pets.Dock = System.Windows.Forms.DockStyle.Top;
            this.CB_Combine_Pets.Name = "CB_Combine_Pets";
            this.CB_Combine_Pets.TabIndex = 0;
            this.CB_Combine_Pets.Text = "Combine pets with their owners";
            this.CB_Combine_Pets.UseVisualStyleBackColor = true;
            this.CB_Combine_Pets.CheckedChanged += new System.EventHandler(this.CB_Combine_Pets_CheckedChanged);
            // 
            // SC_Overview
            // 
            this.SC_Overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SC_Overview.Name = "SC_Overview";
            this.SC_Overview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SC_Overview.Panel1.Controls.Add(this.DGV_Overview_Damage);
            this.SC_Overview.Panel2.Controls.Add(this.DGV_Overview_Healing);
            this.SC_Overview.Size = new System.Drawing.Size(752, 640);
            this.SC_Overview.SplitterDistance = 360;
            this.SC_Overview.TabIndex = 1;
            // 
            // DGV_Overview_Damage
            // 
            this.DGV_Overview_Damage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Overview_Damage.Name = "DGV_Overview_Damage";
            // 
            // DGV_Overview_Healing
            // 
            this.DGV_Overview_Healing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Overview_Healing.Name = "DGV_Overview_Healing";
            // 
            // TP_Damage
            // 
            this.TP_Damage.Name = "TP_Damage";
            this.TP_Damage.Text = "Damage";
            this.TP_Damage.UseVisualStyleBackColor = true;
            this.DGV_Breakdown_DD.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_DD.SelectionChanged += new System.EventHandler(this.DGV_Breakdown_DD_SelectionChanged);
            this.DGV_Breakdown_DD.Height = 260;
            this.DGV_Breakdown_DD.Name = "DGV_Breakdown_DD";
            this.DGV_Breakdown_DD_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_DD_Details.Name = "DGV_Breakdown_DD_Details";
            // 
            // TP_Healing
            // 
            this.TP_Healing.Name = "TP_Healing";
            this.TP_Healing.Text = "Healing";
            this.TP_Healing.UseVisualStyleBackColor = true;
            this.DGV_Breakdown_Healer_Healees.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_Healer_Healees.SelectionChanged += new System.EventHandler(this.DGV_Breakdown_Healer_Healees_SelectionChanged);
            this.DGV_Breakdown_Healer_Healees.Height = 220;
            this.DGV_Breakdown_Healer_Healees.Name = "DGV_Breakdown_Healer_Healees";
            this.DGV_Breakdown_Healer_Spells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_Healer_Spells.Name = "DGV_Breakdown_Healer_Spells";
            this.DGV_Breakdown_Healee_Healers.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_Healee_Healers.SelectionChanged += new System.EventHandler(this.DGV_Breakdown_Healee_Healers_SelectionChanged);
            this.DGV_Breakdown_Healee_Healers.Height = 220;
            this.DGV_Breakdown_Healee_Healers.Name = "DGV_Breakdown_Healee_Healers";
            this.DGV_Breakdown_Healee_Spells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_Healee_Spells.Name = "DGV_Breakdown_Healee_Spells";
            // 
            // TP_Tanking
            // 
            this.TP_Tanking.Name = "TP_Tanking";
            this.TP_Tanking.Text = "Tanking";
            this.TP_Tanking.UseVisualStyleBackColor = true;
            this.DGV_Breakdown_Tanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_Tanking.Name = "DGV_Breakdown_Tanking";
            // 
            // TP_Spells
            // 
            this.TP_Spells.Name = "TP_Spells";
            this.TP_Spells.Text = "Spells";
            this.TP_Spells.UseVisualStyleBackColor = true;
            // 
            // LV_Spells_Caster_Overview
            // 
            this.LV_Spells_Caster_Overview.Columns.Add("Caster", 150);
            this.LV_Spells_Caster_Overview.Columns.Add("Class", 90);
            this.LV_Spells_Caster_Overview.Columns.Add("Casts", 50);
            this.LV_Spells_Caster_Overview.Columns.Add("Interrupts", 65);
            this.LV_Spells_Caster_Overview.Columns.Add("Fizzles", 55);
            this.LV_Spells_Caster_Overview.Columns.Add("Resists", 55);
            this.LV_Spells_Caster_Overview.Columns.Add("Reflects", 55);
            this.LV_Spells_Caster_Overview.Columns.Add("Blocked", 55);
            this.LV_Spells_Caster_Overview.Dock = System.Windows.Forms.DockStyle.Top;
            this.LV_Spells_Caster_Overview.Height = 220;
            this.LV_Spells_Caster_Overview.SelectedIndexChanged += new System.EventHandler(this.LV_Spells_Caster_Overview_SelectedIndexChanged);
            this.LV_Spells_Caster_Overview.FullRowSelect = true;
            this.LV_Spells_Caster_Overview.HideSelection = false;
            this.LV_Spells_Caster_Overview.Name = "LV_Spells_Caster_Overview";
            this.LV_Spells_Caster_Overview.View = System.Windows.Forms.View.Details;
            // 
            // TP_Damage
            // 
            this.TP_Damage.Controls.Add(this.TC_Damage);
            this.TP_Damage.Controls.Add(this.LV_Damage_Players);
            // 
            // LV_Damage_Players
            // 
            this.LV_Damage_Players.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Damage_Players.FullRowSelect = true;
            this.LV_Damage_Players.HideSelection = false;
            this.LV_Damage_Players.MultiSelect = true;
            this.LV_Damage_Players.Name = "LV_Damage_Players";
            this.LV_Damage_Players.View = System.Windows.Forms.View.Details;
            this.LV_Damage_Players.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Damage_Players.Width = 170;
            this.LV_Damage_Players.Columns.Add("Attacker", 150);
            this.LV_Damage_Players.SelectedIndexChanged += new System.EventHandler(this.LV_Damage_Players_SelectedIndexChanged);
            // 
            // TC_Damage
            // 
            this.TC_Damage.Controls.Add(this.TP_Damage_Types);
            this.TC_Damage.Controls.Add(this.TP_Damage_DD);
            this.TC_Damage.Controls.Add(this.TP_Damage_DoTs);
            this.TC_Damage.Controls.Add(this.TP_Damage_Analysis);
            this.TC_Damage.Controls.Add(this.TP_Damage_Graph);
            this.TC_Damage.Controls.Add(this.TP_Damage_Hits);
            this.TC_Damage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Damage.Name = "TC_Damage";
            this.TC_Damage.SelectedIndex = 0;
            // 
            // TP_Damage_Types
            // 
            this.TP_Damage_Types.Controls.Add(this.LV_Type_Details);
            this.TP_Damage_Types.Name = "TP_Damage_Types";
            this.TP_Damage_Types.Text = "Types";
            this.TP_Damage_Types.UseVisualStyleBackColor = true;
            // 
            // TP_Damage_DD
            // 
            this.TP_Damage_DD.Controls.Add(this.DGV_Breakdown_DD_Details);
            this.TP_Damage_DD.Controls.Add(this.DGV_Breakdown_DD);
            this.TP_Damage_DD.Name = "TP_Damage_DD";
            this.TP_Damage_DD.Text = "Direct Damage";
            this.TP_Damage_DD.UseVisualStyleBackColor = true;
            // 
            // TP_Damage_DoTs
            // 
            this.TP_Damage_DoTs.Controls.Add(this.LV_DoT_Hit_Counts);
            this.TP_Damage_DoTs.Controls.Add(this.LV_DoTs);
            this.TP_Damage_DoTs.Controls.Add(this.LV_All_DoTs);
            this.TP_Damage_DoTs.Name = "TP_Damage_DoTs";
            this.TP_Damage_DoTs.Text = "DoTs";
            this.TP_Damage_DoTs.UseVisualStyleBackColor = true;
            // 
            // TP_Damage_Analysis
            // 
            this.TP_Damage_Analysis.Controls.Add(this.LV_Damage_Analysis);
            this.TP_Damage_Analysis.Controls.Add(this.DD_Analysis_Interval);
            this.TP_Damage_Analysis.Controls.Add(this.DD_Analysis_Format);
            this.TP_Damage_Analysis.Name = "TP_Damage_Analysis";
            this.TP_Damage_Analysis.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.TP_Damage_Analysis.Text = "Analysis";
            this.TP_Damage_Analysis.UseVisualStyleBackColor = true;
            // 
            // TP_Damage_Graph
            // 
            this.TP_Damage_Graph.Controls.Add(this.P_Damage_Graph);
            this.TP_Damage_Graph.Name = "TP_Damage_Graph";
            this.TP_Damage_Graph.Text = "Graph";
            this.TP_Damage_Graph.UseVisualStyleBackColor = true;
            // 
            // TP_Damage_Hits
            // 
            this.TP_Damage_Hits.Controls.Add(this.P_Hit_Graph);
            this.TP_Damage_Hits.Controls.Add(this.DD_Hit_Attack_Type);
            this.TP_Damage_Hits.Controls.Add(this.DD_Hit_Crit_Type);
            this.TP_Damage_Hits.Name = "TP_Damage_Hits";
            this.TP_Damage_Hits.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.TP_Damage_Hits.Text = "Hit Spread";
            this.TP_Damage_Hits.UseVisualStyleBackColor = true;
            // 
            // LV_Type_Details
            // 
            this.LV_Type_Details.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Type_Details.FullRowSelect = true;
            this.LV_Type_Details.HideSelection = false;
            this.LV_Type_Details.MultiSelect = false;
            this.LV_Type_Details.Name = "LV_Type_Details";
            this.LV_Type_Details.View = System.Windows.Forms.View.Details;
            // 
            // LV_All_DoTs
            // 
            this.LV_All_DoTs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_All_DoTs.FullRowSelect = true;
            this.LV_All_DoTs.HideSelection = false;
            this.LV_All_DoTs.MultiSelect = false;
            this.LV_All_DoTs.Name = "LV_All_DoTs";
            this.LV_All_DoTs.View = System.Windows.Forms.View.Details;
            this.LV_All_DoTs.Dock = System.Windows.Forms.DockStyle.Top;
            this.LV_All_DoTs.Height = 130;
            // 
            // LV_DoTs
            // 
            this.LV_DoTs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_DoTs.FullRowSelect = true;
            this.LV_DoTs.HideSelection = false;
            this.LV_DoTs.MultiSelect = false;
            this.LV_DoTs.Name = "LV_DoTs";
            this.LV_DoTs.View = System.Windows.Forms.View.Details;
            this.LV_DoTs.Dock = System.Windows.Forms.DockStyle.Top;
            this.LV_DoTs.Height = 160;
            this.LV_DoTs.SelectedIndexChanged += new System.EventHandler(this.LV_DoTs_SelectedIndexChanged);
            // 
            // LV_DoT_Hit_Counts
            // 
            this.LV_DoT_Hit_Counts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_DoT_Hit_Counts.FullRowSelect = true;
            this.LV_DoT_Hit_Counts.HideSelection = false;
            this.LV_DoT_Hit_Counts.MultiSelect = false;
            this.LV_DoT_Hit_Counts.Name = "LV_DoT_Hit_Counts";
            this.LV_DoT_Hit_Counts.View = System.Windows.Forms.View.Details;
            this.LV_DoT_Hit_Counts.Columns.Add("Tick", 45);
            this.LV_DoT_Hit_Counts.Columns.Add("Damage", 70);
            this.LV_DoT_Hit_Counts.Columns.Add("Hits", 45);
            this.LV_DoT_Hit_Counts.Columns.Add("Crits", 45);
            this.LV_DoT_Hit_Counts.Columns.Add("Lucky", 45);
            this.LV_DoT_Hit_Counts.Columns.Add("Twincasts", 65);
            this.LV_DoT_Hit_Counts.Columns.Add("Time", 130);
            // 
            // DD_Analysis_Interval
            // 
            this.DD_Analysis_Interval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Analysis_Interval.Location = new System.Drawing.Point(3, 3);
            this.DD_Analysis_Interval.Name = "DD_Analysis_Interval";
            this.DD_Analysis_Interval.Size = new System.Drawing.Size(110, 21);
            this.DD_Analysis_Interval.Items.AddRange(new object[] { "1", "5", "6", "10", "12", "30", "60" });
            this.DD_Analysis_Interval.SelectedIndex = 2;
            this.DD_Analysis_Interval.SelectedIndexChanged += new System.EventHandler(this.DD_Analysis_SelectedIndexChanged);
            // 
            // DD_Analysis_Format
            // 
            this.DD_Analysis_Format.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Analysis_Format.Location = new System.Drawing.Point(120, 3);
            this.DD_Analysis_Format.Name = "DD_Analysis_Format";
            this.DD_Analysis_Format.Size = new System.Drawing.Size(110, 21);
            this.DD_Analysis_Format.Items.AddRange(new object[] { "Split", "Running" });
            this.DD_Analysis_Format.SelectedIndex = 0;
            this.DD_Analysis_Format.SelectedIndexChanged += new System.EventHandler(this.DD_Analysis_SelectedIndexChanged);
            // 
            // LV_Damage_Analysis
            // 
            this.LV_Damage_Analysis.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Damage_Analysis.FullRowSelect = true;
            this.LV_Damage_Analysis.HideSelection = false;
            this.LV_Damage_Analysis.MultiSelect = false;
            this.LV_Damage_Analysis.Name = "LV_Damage_Analysis";
            this.LV_Damage_Analysis.View = System.Windows.Forms.View.Details;
            // 
            // P_Damage_Graph
            // 
            this.P_Damage_Graph.BackColor = System.Drawing.Color.White;
            this.P_Damage_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Damage_Graph.Name = "P_Damage_Graph";
            this.P_Damage_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.P_Damage_Graph_Paint);
            // 
            // DD_Hit_Attack_Type
            // 
            this.DD_Hit_Attack_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Hit_Attack_Type.Location = new System.Drawing.Point(3, 3);
            this.DD_Hit_Attack_Type.Name = "DD_Hit_Attack_Type";
            this.DD_Hit_Attack_Type.Size = new System.Drawing.Size(110, 21);
            this.DD_Hit_Attack_Type.SelectedIndexChanged += new System.EventHandler(this.DD_Hit_Attack_Type_SelectedIndexChanged);
            // 
            // DD_Hit_Crit_Type
            // 
            this.DD_Hit_Crit_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Hit_Crit_Type.Location = new System.Drawing.Point(120, 3);
            this.DD_Hit_Crit_Type.Name = "DD_Hit_Crit_Type";
            this.DD_Hit_Crit_Type.Size = new System.Drawing.Size(110, 21);
            this.DD_Hit_Crit_Type.SelectedIndexChanged += new System.EventHandler(this.DD_Hit_Crit_Type_SelectedIndexChanged);
            // 
            // P_Hit_Graph
            // 
            this.P_Hit_Graph.BackColor = System.Drawing.Color.White;
            this.P_Hit_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Hit_Graph.Name = "P_Hit_Graph";
            this.P_Hit_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.P_Hit_Graph_Paint);
            // 
            // TP_Healing
            // 
            this.TP_Healing.Controls.Add(this.TC_Healing);
            this.TP_Healing.Controls.Add(this.LV_Healees);
            this.TP_Healing.Controls.Add(this.LV_Healers);
            // 
            // LV_Healers
            // 
            this.LV_Healers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Healers.FullRowSelect = true;
            this.LV_Healers.HideSelection = false;
            this.LV_Healers.MultiSelect = false;
            this.LV_Healers.Name = "LV_Healers";
            this.LV_Healers.View = System.Windows.Forms.View.Details;
            this.LV_Healers.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Healers.Width = 140;
            this.LV_Healers.Columns.Add("Healer", 120);
            this.LV_Healers.SelectedIndexChanged += new System.EventHandler(this.LV_Healers_SelectedIndexChanged);
            // 
            // LV_Healees
            // 
            this.LV_Healees.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Healees.FullRowSelect = true;
            this.LV_Healees.HideSelection = false;
            this.LV_Healees.MultiSelect = false;
            this.LV_Healees.Name = "LV_Healees";
            this.LV_Healees.View = System.Windows.Forms.View.Details;
            this.LV_Healees.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Healees.Width = 140;
            this.LV_Healees.Columns.Add("Healee", 120);
            this.LV_Healees.SelectedIndexChanged += new System.EventHandler(this.LV_Healees_SelectedIndexChanged);
            // 
            // TC_Healing
            // 
            this.TC_Healing.Controls.Add(this.TP_Healer);
            this.TC_Healing.Controls.Add(this.TP_Healee);
            this.TC_Healing.Controls.Add(this.TP_Heal_Over_Time);
            this.TC_Healing.Controls.Add(this.TP_Heal_Graph);
            this.TC_Healing.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Healing.Name = "TC_Healing";
            this.TC_Healing.SelectedIndex = 0;
            // 
            // TP_Healer
            // 
            this.TP_Healer.Controls.Add(this.DGV_Breakdown_Healer_Spells);
            this.TP_Healer.Controls.Add(this.DGV_Breakdown_Healer_Healees);
            this.TP_Healer.Name = "TP_Healer";
            this.TP_Healer.Text = "By Healer";
            this.TP_Healer.UseVisualStyleBackColor = true;
            // 
            // TP_Healee
            // 
            this.TP_Healee.Controls.Add(this.DGV_Breakdown_Healee_Spells);
            this.TP_Healee.Controls.Add(this.DGV_Breakdown_Healee_Healers);
            this.TP_Healee.Name = "TP_Healee";
            this.TP_Healee.Text = "By Healee";
            this.TP_Healee.UseVisualStyleBackColor = true;
            // 
            // TP_Heal_Over_Time
            // 
            this.TP_Heal_Over_Time.Controls.Add(this.LV_Heal_Over_Time);
            this.TP_Heal_Over_Time.Name = "TP_Heal_Over_Time";
            this.TP_Heal_Over_Time.Text = "Heals Over Time";
            this.TP_Heal_Over_Time.UseVisualStyleBackColor = true;
            // 
            // TP_Heal_Graph
            // 
            this.TP_Heal_Graph.Controls.Add(this.P_Heal_Graph);
            this.TP_Heal_Graph.Name = "TP_Heal_Graph";
            this.TP_Heal_Graph.Text = "Graph";
            this.TP_Heal_Graph.UseVisualStyleBackColor = true;
            // 
            // LV_Heal_Over_Time
            // 
            this.LV_Heal_Over_Time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Heal_Over_Time.FullRowSelect = true;
            this.LV_Heal_Over_Time.HideSelection = false;
            this.LV_Heal_Over_Time.MultiSelect = false;
            this.LV_Heal_Over_Time.Name = "LV_Heal_Over_Time";
            this.LV_Heal_Over_Time.View = System.Windows.Forms.View.Details;
            this.LV_Heal_Over_Time.Columns.Add("Second", 60);
            this.LV_Heal_Over_Time.Columns.Add("Healer", 120);
            this.LV_Heal_Over_Time.Columns.Add("Actual", 80);
            // 
            // P_Heal_Graph
            // 
            this.P_Heal_Graph.BackColor = System.Drawing.Color.White;
            this.P_Heal_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Heal_Graph.Name = "P_Heal_Graph";
            this.P_Heal_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.P_Heal_Graph_Paint);
            // 
            // TP_Tanking
            // 
            this.TP_Tanking.Controls.Add(this.TC_Tanking);
            this.TP_Tanking.Controls.Add(this.LV_Tanks);
            // 
            // LV_Tanks
            // 
            this.LV_Tanks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Tanks.FullRowSelect = true;
            this.LV_Tanks.HideSelection = false;
            this.LV_Tanks.MultiSelect = false;
            this.LV_Tanks.Name = "LV_Tanks";
            this.LV_Tanks.View = System.Windows.Forms.View.Details;
            this.LV_Tanks.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Tanks.Width = 150;
            this.LV_Tanks.Columns.Add("Tank", 130);
            this.LV_Tanks.SelectedIndexChanged += new System.EventHandler(this.LV_Tanks_SelectedIndexChanged);
            // 
            // TC_Tanking
            // 
            this.TC_Tanking.Controls.Add(this.TP_Tanking_Breakdown);
            this.TC_Tanking.Controls.Add(this.TP_Tanking_Hits);
            this.TC_Tanking.Controls.Add(this.TP_Tanking_Graph);
            this.TC_Tanking.Controls.Add(this.TP_Tanking_Spread);
            this.TC_Tanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Tanking.Name = "TC_Tanking";
            this.TC_Tanking.SelectedIndex = 0;
            // 
            // TP_Tanking_Breakdown
            // 
            this.TP_Tanking_Breakdown.Controls.Add(this.DGV_Breakdown_Tanking);
            this.TP_Tanking_Breakdown.Name = "TP_Tanking_Breakdown";
            this.TP_Tanking_Breakdown.Text = "Breakdown";
            this.TP_Tanking_Breakdown.UseVisualStyleBackColor = true;
            // 
            // TP_Tanking_Hits
            // 
            this.TP_Tanking_Hits.Controls.Add(this.LV_Tanking_Hit_Counts);
            this.TP_Tanking_Hits.Controls.Add(this.LV_Tanking_Attack_Types);
            this.TP_Tanking_Hits.Name = "TP_Tanking_Hits";
            this.TP_Tanking_Hits.Text = "Hit Counts";
            this.TP_Tanking_Hits.UseVisualStyleBackColor = true;
            // 
            // TP_Tanking_Graph
            // 
            this.TP_Tanking_Graph.Controls.Add(this.P_Tank_Graph);
            this.TP_Tanking_Graph.Name = "TP_Tanking_Graph";
            this.TP_Tanking_Graph.Text = "Graph";
            this.TP_Tanking_Graph.UseVisualStyleBackColor = true;
            // 
            // TP_Tanking_Spread
            // 
            this.TP_Tanking_Spread.Controls.Add(this.P_Tank_Hit_Graph);
            this.TP_Tanking_Spread.Controls.Add(this.DD_Tank_Attack_Type);
            this.TP_Tanking_Spread.Name = "TP_Tanking_Spread";
            this.TP_Tanking_Spread.Padding = new System.Windows.Forms.Padding(0, 28, 0, 0);
            this.TP_Tanking_Spread.Text = "Hit Spread";
            this.TP_Tanking_Spread.UseVisualStyleBackColor = true;
            // 
            // LV_Tanking_Attack_Types
            // 
            this.LV_Tanking_Attack_Types.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Tanking_Attack_Types.FullRowSelect = true;
            this.LV_Tanking_Attack_Types.HideSelection = false;
            this.LV_Tanking_Attack_Types.MultiSelect = false;
            this.LV_Tanking_Attack_Types.Name = "LV_Tanking_Attack_Types";
            this.LV_Tanking_Attack_Types.View = System.Windows.Forms.View.Details;
            this.LV_Tanking_Attack_Types.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Tanking_Attack_Types.Width = 120;
            this.LV_Tanking_Attack_Types.Columns.Add("Attack", 100);
            this.LV_Tanking_Attack_Types.SelectedIndexChanged += new System.EventHandler(this.LV_Tanking_Attack_Types_SelectedIndexChanged);
            // 
            // LV_Tanking_Hit_Counts
            // 
            this.LV_Tanking_Hit_Counts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Tanking_Hit_Counts.FullRowSelect = true;
            this.LV_Tanking_Hit_Counts.HideSelection = false;
            this.LV_Tanking_Hit_Counts.MultiSelect = false;
            this.LV_Tanking_Hit_Counts.Name = "LV_Tanking_Hit_Counts";
            this.LV_Tanking_Hit_Counts.View = System.Windows.Forms.View.Details;
            this.LV_Tanking_Hit_Counts.Columns.Add("Outcome / Hit", 100);
            this.LV_Tanking_Hit_Counts.Columns.Add("Count", 60);
            this.LV_Tanking_Hit_Counts.Columns.Add("Of", 60);
            this.LV_Tanking_Hit_Counts.Columns.Add("%", 60);
            // 
            // P_Tank_Graph
            // 
            this.P_Tank_Graph.BackColor = System.Drawing.Color.White;
            this.P_Tank_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Tank_Graph.Name = "P_Tank_Graph";
            this.P_Tank_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.P_Tank_Graph_Paint);
            // 
            // DD_Tank_Attack_Type
            // 
            this.DD_Tank_Attack_Type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Tank_Attack_Type.Location = new System.Drawing.Point(3, 3);
            this.DD_Tank_Attack_Type.Name = "DD_Tank_Attack_Type";
            this.DD_Tank_Attack_Type.Size = new System.Drawing.Size(110, 21);
            this.DD_Tank_Attack_Type.SelectedIndexChanged += new System.EventHandler(this.DD_Tank_Attack_Type_SelectedIndexChanged);
            // 
            // P_Tank_Hit_Graph
            // 
            this.P_Tank_Hit_Graph.BackColor = System.Drawing.Color.White;
            this.P_Tank_Hit_Graph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.P_Tank_Hit_Graph.Name = "P_Tank_Hit_Graph";
            this.P_Tank_Hit_Graph.Paint += new System.Windows.Forms.PaintEventHandler(this.P_Tank_Hit_Graph_Paint);
            // 
            // TP_Spells
            // 
            this.TP_Spells.Controls.Add(this.TC_Spells);
            this.TP_Spells.Controls.Add(this.LV_Spells_Caster_Overview);
            // 
            // TC_Spells
            // 
            this.TC_Spells.Controls.Add(this.TP_Caster_Spells);
            this.TC_Spells.Controls.Add(this.TP_Caster_By_Time);
            this.TC_Spells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC_Spells.Name = "TC_Spells";
            this.TC_Spells.SelectedIndex = 0;
            // 
            // TP_Caster_Spells
            // 
            this.TP_Caster_Spells.Controls.Add(this.LV_Caster_Spells);
            this.TP_Caster_Spells.Name = "TP_Caster_Spells";
            this.TP_Caster_Spells.Text = "Spells";
            this.TP_Caster_Spells.UseVisualStyleBackColor = true;
            // 
            // TP_Caster_By_Time
            // 
            this.TP_Caster_By_Time.Controls.Add(this.LV_Caster_By_Time);
            this.TP_Caster_By_Time.Name = "TP_Caster_By_Time";
            this.TP_Caster_By_Time.Text = "By Time";
            this.TP_Caster_By_Time.UseVisualStyleBackColor = true;
            // 
            // LV_Caster_Spells
            // 
            this.LV_Caster_Spells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Caster_Spells.FullRowSelect = true;
            this.LV_Caster_Spells.HideSelection = false;
            this.LV_Caster_Spells.MultiSelect = false;
            this.LV_Caster_Spells.Name = "LV_Caster_Spells";
            this.LV_Caster_Spells.View = System.Windows.Forms.View.Details;
            this.LV_Caster_Spells.Columns.Add("Spell", 200);
            this.LV_Caster_Spells.Columns.Add("Casts", 50);
            this.LV_Caster_Spells.Columns.Add("Interrupts", 65);
            this.LV_Caster_Spells.Columns.Add("Fizzles", 55);
            this.LV_Caster_Spells.Columns.Add("Resists", 55);
            this.LV_Caster_Spells.Columns.Add("Reflects", 55);
            this.LV_Caster_Spells.Columns.Add("Blocked", 55);
            // 
            // LV_Caster_By_Time
            // 
            this.LV_Caster_By_Time.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Caster_By_Time.FullRowSelect = true;
            this.LV_Caster_By_Time.HideSelection = false;
            this.LV_Caster_By_Time.MultiSelect = false;
            this.LV_Caster_By_Time.Name = "LV_Caster_By_Time";
            this.LV_Caster_By_Time.View = System.Windows.Forms.View.Details;
            // 
            // TP_DamageMods
            // 
            this.TP_DamageMods.Name = "TP_DamageMods";
            this.TP_DamageMods.Text = "Damage Mods";
            this.TP_DamageMods.UseVisualStyleBackColor = true;
            // 
            // LV_DamageMods
            // 
            this.LV_DamageMods.Columns.Add("Type", 90);
            this.LV_DamageMods.Columns.Add("Crit Size", 80);
            this.LV_DamageMods.Columns.Add("Damage", 80);
            this.LV_DamageMods.Columns.Add("Mod", 70);
            this.LV_DamageMods.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_DamageMods.FullRowSelect = true;
            this.LV_DamageMods.Name = "LV_DamageMods";
            this.LV_DamageMods.View = System.Windows.Forms.View.Details;
            this.TP_DamageMods.Controls.Add(this.LV_DamageMods);
            // 
            // TP_Factions
            // 
            this.TP_Factions.Name = "TP_Factions";
            this.TP_Factions.Text = "Factions";
            this.TP_Factions.UseVisualStyleBackColor = true;
            // 
            // LV_Factions
            // 
            this.LV_Factions.Columns.Add("Faction", 220);
            this.LV_Factions.Columns.Add("Amount", 60);
            this.LV_Factions.Columns.Add("Time", 130);
            this.LV_Factions.Columns.Add("Zone", 140);
            this.LV_Factions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Factions.FullRowSelect = true;
            this.LV_Factions.HideSelection = false;
            this.LV_Factions.MultiSelect = false;
            this.LV_Factions.Name = "LV_Factions";
            this.LV_Factions.View = System.Windows.Forms.View.Details;
            this.TP_Factions.Controls.Add(this.LV_Factions);
            // 
            // TP_Loot
            // 
            this.TP_Loot.Controls.Add(this.LV_Loot);
            this.TP_Loot.Name = "TP_Loot";
            this.TP_Loot.Text = "Loot";
            this.TP_Loot.UseVisualStyleBackColor = true;
            // 
            // LV_Loot
            // 
            this.LV_Loot.Columns.Add("Looter", 110);
            this.LV_Loot.Columns.Add("Item", 200);
            this.LV_Loot.Columns.Add("Qty", 40);
            this.LV_Loot.Columns.Add("Corpse", 150);
            this.LV_Loot.Columns.Add("Zone", 120);
            this.LV_Loot.Columns.Add("Time", 130);
            this.LV_Loot.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Loot.FullRowSelect = true;
            this.LV_Loot.HideSelection = false;
            this.LV_Loot.MultiSelect = false;
            this.LV_Loot.Name = "LV_Loot";
            this.LV_Loot.View = System.Windows.Forms.View.Details;
            this.LV_Loot.DoubleClick += new System.EventHandler(this.LV_Loot_DoubleClick);
            // 
            // TP_Randoms
            // 
            this.TP_Randoms.Controls.Add(this.LV_Randoms);
            this.TP_Randoms.Controls.Add(this.LV_Random_Groups);
            this.TP_Randoms.Controls.Add(this.B_Send_Randoms);
            this.TP_Randoms.Name = "TP_Randoms";
            this.TP_Randoms.Text = "Randoms";
            this.TP_Randoms.UseVisualStyleBackColor = true;
            // 
            // LV_Random_Groups
            // 
            this.LV_Random_Groups.Columns.Add("Range", 100);
            this.LV_Random_Groups.Columns.Add("First Roll", 130);
            this.LV_Random_Groups.Columns.Add("Rolls", 50);
            this.LV_Random_Groups.Dock = System.Windows.Forms.DockStyle.Left;
            this.LV_Random_Groups.FullRowSelect = true;
            this.LV_Random_Groups.HideSelection = false;
            this.LV_Random_Groups.MultiSelect = false;
            this.LV_Random_Groups.Name = "LV_Random_Groups";
            this.LV_Random_Groups.View = System.Windows.Forms.View.Details;
            this.LV_Random_Groups.Width = 290;
            this.LV_Random_Groups.SelectedIndexChanged += new System.EventHandler(this.LV_Random_Groups_SelectedIndexChanged);
            // 
            // LV_Randoms
            // 
            this.LV_Randoms.Columns.Add("Roller", 130);
            this.LV_Randoms.Columns.Add("Roll", 70);
            this.LV_Randoms.Columns.Add("Time", 130);
            this.LV_Randoms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Randoms.FullRowSelect = true;
            this.LV_Randoms.HideSelection = false;
            this.LV_Randoms.MultiSelect = false;
            this.LV_Randoms.Name = "LV_Randoms";
            this.LV_Randoms.View = System.Windows.Forms.View.Details;
            // 
            // B_Send_Randoms
            // 
            this.B_Send_Randoms.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.B_Send_Randoms.Name = "B_Send_Randoms";
            this.B_Send_Randoms.Size = new System.Drawing.Size(75, 26);
            this.B_Send_Randoms.Text = "Send Top Rolls";
            this.B_Send_Randoms.UseVisualStyleBackColor = true;
            this.B_Send_Randoms.Click += new System.EventHandler(this.B_Send_Randoms_Click);
            // 
            // TMR_Auto_Backup
            // 
            this.TMR_Auto_Backup.Interval = 3600000;
            this.TMR_Auto_Backup.Tick += new System.EventHandler(this.TMR_Auto_Backup_Tick);
            // 
            // TMR_Delay_Send
            // 
            this.TMR_Delay_Send.Interval = 6000;
            this.TMR_Delay_Send.Tick += new System.EventHandler(this.TMR_Delay_Send_Tick);
            // 
            // TMR_Overlay
            // 
            this.TMR_Overlay.Interval = 500;
            this.TMR_Overlay.Tick += new System.EventHandler(this.TMR_Overlay_Tick);
            // 
            // TMR_Monitor
            // 
            this.TMR_Monitor.Interval = 500;
            this.TMR_Monitor.Tick += new System.EventHandler(this.TMR_Monitor_Tick);
            // 
            // L_Status
            // 
            this.L_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.L_Status.Name = "L_Status";
            this.L_Status.Size = new System.Drawing.Size(1184, 20);
            this.L_Status.Text = "No log loaded";
            // 
            // MainScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 737);
            this.Controls.Add(this.SC_Main);
            this.Controls.Add(this.L_Status);
            this.Controls.Add(this.MS_Main);
            this.MainMenuStrip = this.MS_Main;
            this.Name = "MainScreen";
            this.Text = "VelroVel";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainScreen_FormClosing);
            this.MS_Main.ResumeLayout(false);
            this.MS_Main.PerformLayout();
            this.SC_Main.Panel1.ResumeLayout(false);
            this.SC_Main.Panel2.ResumeLayout(false);
            this.SC_Main.ResumeLayout(false);
            this.TC_Main.ResumeLayout(false);
            this.TP_Overview.ResumeLayout(false);
            this.TP_Overview.PerformLayout();
            this.SC_Overview.Panel1.ResumeLayout(false);
            this.SC_Overview.Panel2.ResumeLayout(false);
            this.SC_Overview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
