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
        private System.Windows.Forms.ToolStripMenuItem MI_Options;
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
            this.MI_Options = new System.Windows.Forms.ToolStripMenuItem();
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
            this.TP_Damage.Controls.Add(this.DGV_Breakdown_DD_Details);
            this.TP_Damage.Controls.Add(this.DGV_Breakdown_DD);
            this.DGV_Breakdown_DD.Dock = System.Windows.Forms.DockStyle.Top;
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
            this.TP_Healing.Controls.Add(this.DGV_Breakdown_Healee_Spells);
            this.TP_Healing.Controls.Add(this.DGV_Breakdown_Healee_Healers);
            this.TP_Healing.Controls.Add(this.DGV_Breakdown_Healer_Spells);
            this.TP_Healing.Controls.Add(this.DGV_Breakdown_Healer_Healees);
            this.DGV_Breakdown_Healer_Healees.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_Healer_Healees.Height = 150;
            this.DGV_Breakdown_Healer_Healees.Name = "DGV_Breakdown_Healer_Healees";
            this.DGV_Breakdown_Healer_Spells.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_Healer_Spells.Height = 150;
            this.DGV_Breakdown_Healer_Spells.Name = "DGV_Breakdown_Healer_Spells";
            this.DGV_Breakdown_Healee_Healers.Dock = System.Windows.Forms.DockStyle.Top;
            this.DGV_Breakdown_Healee_Healers.Height = 150;
            this.DGV_Breakdown_Healee_Healers.Name = "DGV_Breakdown_Healee_Healers";
            this.DGV_Breakdown_Healee_Spells.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_Healee_Spells.Name = "DGV_Breakdown_Healee_Spells";
            // 
            // TP_Tanking
            // 
            this.TP_Tanking.Name = "TP_Tanking";
            this.TP_Tanking.Text = "Tanking";
            this.TP_Tanking.UseVisualStyleBackColor = true;
            this.TP_Tanking.Controls.Add(this.DGV_Breakdown_Tanking);
            this.DGV_Breakdown_Tanking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.DGV_Breakdown_Tanking.Name = "DGV_Breakdown_Tanking";
            // 
            // TP_Spells
            // 
            this.TP_Spells.Name = "TP_Spells";
            this.TP_Spells.Text = "Spells";
            this.TP_Spells.UseVisualStyleBackColor = true;
            this.TP_Spells.Controls.Add(this.LV_Spells_Caster_Overview);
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
            this.LV_Spells_Caster_Overview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LV_Spells_Caster_Overview.FullRowSelect = true;
            this.LV_Spells_Caster_Overview.HideSelection = false;
            this.LV_Spells_Caster_Overview.Name = "LV_Spells_Caster_Overview";
            this.LV_Spells_Caster_Overview.View = System.Windows.Forms.View.Details;
            // 
            // TP_DamageMods
            // 
            this.TP_DamageMods.Name = "TP_DamageMods";
            this.TP_DamageMods.Text = "Damage Mods";
            this.TP_DamageMods.UseVisualStyleBackColor = true;
            // 
            // LV_DamageMods
            // 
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
            // TMR_Auto_Backup
            // 
            this.TMR_Auto_Backup.Interval = 3600000;
            // 
            // TMR_Delay_Send
            // 
            this.TMR_Delay_Send.Interval = 6000;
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
