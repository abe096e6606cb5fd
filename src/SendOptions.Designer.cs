namespace VelroVel
{
    partial class SendOptions
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox CB_Show_SDPS;
        private System.Windows.Forms.CheckBox CB_Show_Percentage;
        private System.Windows.Forms.CheckBox CB_Play_Auto_Send;
        private System.Windows.Forms.CheckBox CB_Auto_Send;
        private System.Windows.Forms.Label L_Ouput_Channel;
        private System.Windows.Forms.Label L_Separator;
        private System.Windows.Forms.TextBox TB_Default_Output_Channel;
        private System.Windows.Forms.TextBox TB_Default_Separator;
        private System.Windows.Forms.CheckBox CB_Show_DMG;
        private System.Windows.Forms.CheckBox CB_Show_DPS;
        private System.Windows.Forms.Label L_Show_Top;
        private System.Windows.Forms.CheckBox CB_Show_Opponent;
        private System.Windows.Forms.CheckBox CB_Show_SDPS_DPS_Desc;
        private System.Windows.Forms.GroupBox GB_General;
        private System.Windows.Forms.Button B_Send_Options_Save;
        private System.Windows.Forms.Label L_Players;
        private System.Windows.Forms.Label L_Auto_Send_Min_Damage;
        private System.Windows.Forms.Label L_Auto_Send_Seconds;
        private System.Windows.Forms.CheckBox CB_Auto_Send_Split;
        private System.Windows.Forms.CheckBox CB_Show_Specials;
        private System.Windows.Forms.ComboBox DD_Show_Top_Players;
        private System.Windows.Forms.ComboBox DD_Auto_Send_Size;
        private System.Windows.Forms.ComboBox DD_Auto_Send_Every_Seconds;
        private System.Windows.Forms.GroupBox GB_Overview;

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
            this.CB_Show_SDPS = new System.Windows.Forms.CheckBox();
            this.CB_Show_Percentage = new System.Windows.Forms.CheckBox();
            this.CB_Play_Auto_Send = new System.Windows.Forms.CheckBox();
            this.CB_Auto_Send = new System.Windows.Forms.CheckBox();
            this.L_Ouput_Channel = new System.Windows.Forms.Label();
            this.L_Separator = new System.Windows.Forms.Label();
            this.TB_Default_Output_Channel = new System.Windows.Forms.TextBox();
            this.TB_Default_Separator = new System.Windows.Forms.TextBox();
            this.CB_Show_DMG = new System.Windows.Forms.CheckBox();
            this.CB_Show_DPS = new System.Windows.Forms.CheckBox();
            this.L_Show_Top = new System.Windows.Forms.Label();
            this.CB_Show_Opponent = new System.Windows.Forms.CheckBox();
            this.CB_Show_SDPS_DPS_Desc = new System.Windows.Forms.CheckBox();
            this.GB_General = new System.Windows.Forms.GroupBox();
            this.DD_Auto_Send_Every_Seconds = new System.Windows.Forms.ComboBox();
            this.DD_Auto_Send_Size = new System.Windows.Forms.ComboBox();
            this.CB_Auto_Send_Split = new System.Windows.Forms.CheckBox();
            this.L_Auto_Send_Seconds = new System.Windows.Forms.Label();
            this.L_Auto_Send_Min_Damage = new System.Windows.Forms.Label();
            this.CB_Show_Specials = new System.Windows.Forms.CheckBox();
            this.L_Players = new System.Windows.Forms.Label();
            this.B_Send_Options_Save = new System.Windows.Forms.Button();
            this.DD_Show_Top_Players = new System.Windows.Forms.ComboBox();
            this.GB_Overview = new System.Windows.Forms.GroupBox();
            this.GB_General.SuspendLayout();
            this.GB_Overview.SuspendLayout();
            this.SuspendLayout();
            // 
            // CB_Show_SDPS
            // 
            this.CB_Show_SDPS.AutoSize = true;
            this.CB_Show_SDPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_SDPS.Location = new System.Drawing.Point(6, 65);
            this.CB_Show_SDPS.Name = "CB_Show_SDPS";
            this.CB_Show_SDPS.Size = new System.Drawing.Size(85, 17);
            this.CB_Show_SDPS.TabIndex = 15;
            this.CB_Show_SDPS.Text = "Show SDPS";
            this.CB_Show_SDPS.UseVisualStyleBackColor = true;
            this.CB_Show_SDPS.CheckedChanged += new System.EventHandler(this.CB_Show_SDPS_CheckedChanged);
            // 
            // CB_Show_Percentage
            // 
            this.CB_Show_Percentage.AutoSize = true;
            this.CB_Show_Percentage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Percentage.Location = new System.Drawing.Point(6, 108);
            this.CB_Show_Percentage.Name = "CB_Show_Percentage";
            this.CB_Show_Percentage.Size = new System.Drawing.Size(146, 17);
            this.CB_Show_Percentage.TabIndex = 18;
            this.CB_Show_Percentage.Text = "Show % of Total Damage";
            this.CB_Show_Percentage.UseVisualStyleBackColor = true;
            // 
            // CB_Play_Auto_Send
            // 
            this.CB_Play_Auto_Send.AutoSize = true;
            this.CB_Play_Auto_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Play_Auto_Send.Location = new System.Drawing.Point(6, 64);
            this.CB_Play_Auto_Send.Name = "CB_Play_Auto_Send";
            this.CB_Play_Auto_Send.Size = new System.Drawing.Size(142, 17);
            this.CB_Play_Auto_Send.TabIndex = 5;
            this.CB_Play_Auto_Send.Text = "Play sound when copied";
            this.CB_Play_Auto_Send.UseVisualStyleBackColor = true;
            // 
            // CB_Auto_Send
            // 
            this.CB_Auto_Send.AutoSize = true;
            this.CB_Auto_Send.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Send.Location = new System.Drawing.Point(6, 87);
            this.CB_Auto_Send.Name = "CB_Auto_Send";
            this.CB_Auto_Send.Size = new System.Drawing.Size(112, 17);
            this.CB_Auto_Send.TabIndex = 6;
            this.CB_Auto_Send.Text = "Auto send to EQ if";
            this.CB_Auto_Send.UseVisualStyleBackColor = true;
            this.CB_Auto_Send.CheckedChanged += new System.EventHandler(this.CB_Auto_Send_CheckedChanged);
            // 
            // L_Ouput_Channel
            // 
            this.L_Ouput_Channel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Ouput_Channel.Location = new System.Drawing.Point(6, 19);
            this.L_Ouput_Channel.Margin = new System.Windows.Forms.Padding(3);
            this.L_Ouput_Channel.Name = "L_Ouput_Channel";
            this.L_Ouput_Channel.Size = new System.Drawing.Size(80, 13);
            this.L_Ouput_Channel.TabIndex = 1;
            this.L_Ouput_Channel.Text = "Output channel";
            // 
            // L_Separator
            // 
            this.L_Separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Separator.Location = new System.Drawing.Point(6, 45);
            this.L_Separator.Margin = new System.Windows.Forms.Padding(3);
            this.L_Separator.Name = "L_Separator";
            this.L_Separator.Size = new System.Drawing.Size(53, 13);
            this.L_Separator.TabIndex = 3;
            this.L_Separator.Text = "Separator";
            // 
            // TB_Default_Output_Channel
            // 
            this.TB_Default_Output_Channel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Output_Channel.Location = new System.Drawing.Point(92, 15);
            this.TB_Default_Output_Channel.Name = "TB_Default_Output_Channel";
            this.TB_Default_Output_Channel.Size = new System.Drawing.Size(60, 20);
            this.TB_Default_Output_Channel.TabIndex = 2;
            // 
            // TB_Default_Separator
            // 
            this.TB_Default_Separator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TB_Default_Separator.Location = new System.Drawing.Point(92, 41);
            this.TB_Default_Separator.Name = "TB_Default_Separator";
            this.TB_Default_Separator.Size = new System.Drawing.Size(60, 20);
            this.TB_Default_Separator.TabIndex = 4;
            // 
            // CB_Show_DMG
            // 
            this.CB_Show_DMG.AutoSize = true;
            this.CB_Show_DMG.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_DMG.Location = new System.Drawing.Point(6, 42);
            this.CB_Show_DMG.Name = "CB_Show_DMG";
            this.CB_Show_DMG.Size = new System.Drawing.Size(162, 17);
            this.CB_Show_DMG.TabIndex = 14;
            this.CB_Show_DMG.Text = "Show Players\' Total Damage";
            this.CB_Show_DMG.UseVisualStyleBackColor = true;
            // 
            // CB_Show_DPS
            // 
            this.CB_Show_DPS.AutoSize = true;
            this.CB_Show_DPS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_DPS.Location = new System.Drawing.Point(91, 65);
            this.CB_Show_DPS.Name = "CB_Show_DPS";
            this.CB_Show_DPS.Size = new System.Drawing.Size(78, 17);
            this.CB_Show_DPS.TabIndex = 16;
            this.CB_Show_DPS.Text = "Show DPS";
            this.CB_Show_DPS.UseVisualStyleBackColor = true;
            this.CB_Show_DPS.CheckedChanged += new System.EventHandler(this.CB_Show_DPS_CheckedChanged);
            // 
            // L_Show_Top
            // 
            this.L_Show_Top.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Show_Top.Location = new System.Drawing.Point(6, 154);
            this.L_Show_Top.Margin = new System.Windows.Forms.Padding(3);
            this.L_Show_Top.Name = "L_Show_Top";
            this.L_Show_Top.Size = new System.Drawing.Size(55, 13);
            this.L_Show_Top.TabIndex = 20;
            this.L_Show_Top.Text = "Send Top";
            // 
            // CB_Show_Opponent
            // 
            this.CB_Show_Opponent.AutoSize = true;
            this.CB_Show_Opponent.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Opponent.Location = new System.Drawing.Point(6, 19);
            this.CB_Show_Opponent.Name = "CB_Show_Opponent";
            this.CB_Show_Opponent.Size = new System.Drawing.Size(177, 17);
            this.CB_Show_Opponent.TabIndex = 13;
            this.CB_Show_Opponent.Text = "Show Opponent and Fight Total";
            this.CB_Show_Opponent.UseVisualStyleBackColor = true;
            // 
            // CB_Show_SDPS_DPS_Desc
            // 
            this.CB_Show_SDPS_DPS_Desc.AutoSize = true;
            this.CB_Show_SDPS_DPS_Desc.Enabled = false;
            this.CB_Show_SDPS_DPS_Desc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_SDPS_DPS_Desc.Location = new System.Drawing.Point(6, 85);
            this.CB_Show_SDPS_DPS_Desc.Name = "CB_Show_SDPS_DPS_Desc";
            this.CB_Show_SDPS_DPS_Desc.Size = new System.Drawing.Size(183, 17);
            this.CB_Show_SDPS_DPS_Desc.TabIndex = 17;
            this.CB_Show_SDPS_DPS_Desc.Text = "Add \'sdps\' and \'dps\' Descriptions ";
            this.CB_Show_SDPS_DPS_Desc.UseVisualStyleBackColor = true;
            // 
            // GB_General
            // 
            this.GB_General.Controls.Add(this.DD_Auto_Send_Every_Seconds);
            this.GB_General.Controls.Add(this.L_Ouput_Channel);
            this.GB_General.Controls.Add(this.TB_Default_Separator);
            this.GB_General.Controls.Add(this.TB_Default_Output_Channel);
            this.GB_General.Controls.Add(this.DD_Auto_Send_Size);
            this.GB_General.Controls.Add(this.L_Separator);
            this.GB_General.Controls.Add(this.CB_Play_Auto_Send);
            this.GB_General.Controls.Add(this.CB_Auto_Send_Split);
            this.GB_General.Controls.Add(this.CB_Auto_Send);
            this.GB_General.Controls.Add(this.L_Auto_Send_Seconds);
            this.GB_General.Controls.Add(this.L_Auto_Send_Min_Damage);
            this.GB_General.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_General.Location = new System.Drawing.Point(12, 12);
            this.GB_General.Name = "GB_General";
            this.GB_General.Size = new System.Drawing.Size(270, 135);
            this.GB_General.TabIndex = 0;
            this.GB_General.TabStop = false;
            this.GB_General.Text = "General Options";
            // 
            // DD_Auto_Send_Every_Seconds
            // 
            this.DD_Auto_Send_Every_Seconds.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Auto_Send_Every_Seconds.FormattingEnabled = true;
            this.DD_Auto_Send_Every_Seconds.Items.AddRange(new object[] {
            "3",
            "6",
            "9",
            "12"});
            this.DD_Auto_Send_Every_Seconds.Location = new System.Drawing.Point(124, 109);
            this.DD_Auto_Send_Every_Seconds.Name = "DD_Auto_Send_Every_Seconds";
            this.DD_Auto_Send_Every_Seconds.Size = new System.Drawing.Size(86, 21);
            this.DD_Auto_Send_Every_Seconds.TabIndex = 10;
            // 
            // DD_Auto_Send_Size
            // 
            this.DD_Auto_Send_Size.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Auto_Send_Size.FormattingEnabled = true;
            this.DD_Auto_Send_Size.Items.AddRange(new object[] {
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
            "10000000"});
            this.DD_Auto_Send_Size.Location = new System.Drawing.Point(124, 84);
            this.DD_Auto_Send_Size.Name = "DD_Auto_Send_Size";
            this.DD_Auto_Send_Size.Size = new System.Drawing.Size(86, 21);
            this.DD_Auto_Send_Size.TabIndex = 7;
            // 
            // CB_Auto_Send_Split
            // 
            this.CB_Auto_Send_Split.AutoSize = true;
            this.CB_Auto_Send_Split.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Auto_Send_Split.Location = new System.Drawing.Point(6, 110);
            this.CB_Auto_Send_Split.Name = "CB_Auto_Send_Split";
            this.CB_Auto_Send_Split.Size = new System.Drawing.Size(111, 17);
            this.CB_Auto_Send_Split.TabIndex = 9;
            this.CB_Auto_Send_Split.Text = "Split Output Every";
            this.CB_Auto_Send_Split.UseVisualStyleBackColor = true;
            this.CB_Auto_Send_Split.CheckedChanged += new System.EventHandler(this.CB_Auto_Send_Split_CheckedChanged);
            // 
            // L_Auto_Send_Seconds
            // 
            this.L_Auto_Send_Seconds.AutoSize = true;
            this.L_Auto_Send_Seconds.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Auto_Send_Seconds.Location = new System.Drawing.Point(216, 114);
            this.L_Auto_Send_Seconds.Margin = new System.Windows.Forms.Padding(3);
            this.L_Auto_Send_Seconds.Name = "L_Auto_Send_Seconds";
            this.L_Auto_Send_Seconds.Size = new System.Drawing.Size(47, 13);
            this.L_Auto_Send_Seconds.TabIndex = 11;
            this.L_Auto_Send_Seconds.Text = "seconds";
            // 
            // L_Auto_Send_Min_Damage
            // 
            this.L_Auto_Send_Min_Damage.AutoSize = true;
            this.L_Auto_Send_Min_Damage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Auto_Send_Min_Damage.Location = new System.Drawing.Point(216, 88);
            this.L_Auto_Send_Min_Damage.Margin = new System.Windows.Forms.Padding(3);
            this.L_Auto_Send_Min_Damage.Name = "L_Auto_Send_Min_Damage";
            this.L_Auto_Send_Min_Damage.Size = new System.Drawing.Size(45, 13);
            this.L_Auto_Send_Min_Damage.TabIndex = 8;
            this.L_Auto_Send_Min_Damage.Text = "damage";
            // 
            // CB_Show_Specials
            // 
            this.CB_Show_Specials.AutoSize = true;
            this.CB_Show_Specials.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Show_Specials.Location = new System.Drawing.Point(6, 131);
            this.CB_Show_Specials.Name = "CB_Show_Specials";
            this.CB_Show_Specials.Size = new System.Drawing.Size(96, 17);
            this.CB_Show_Specials.TabIndex = 19;
            this.CB_Show_Specials.Text = "Show Specials";
            this.CB_Show_Specials.UseVisualStyleBackColor = true;
            // 
            // L_Players
            // 
            this.L_Players.AutoSize = true;
            this.L_Players.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.L_Players.Location = new System.Drawing.Point(216, 149);
            this.L_Players.Margin = new System.Windows.Forms.Padding(3);
            this.L_Players.Name = "L_Players";
            this.L_Players.Size = new System.Drawing.Size(40, 13);
            this.L_Players.TabIndex = 22;
            this.L_Players.Text = "players";
            // 
            // B_Send_Options_Save
            // 
            this.B_Send_Options_Save.Location = new System.Drawing.Point(104, 338);
            this.B_Send_Options_Save.Name = "B_Send_Options_Save";
            this.B_Send_Options_Save.Size = new System.Drawing.Size(75, 23);
            this.B_Send_Options_Save.TabIndex = 23;
            this.B_Send_Options_Save.Text = "Save";
            this.B_Send_Options_Save.UseVisualStyleBackColor = true;
            this.B_Send_Options_Save.Click += new System.EventHandler(this.B_Send_Options_Save_Click);
            // 
            // DD_Show_Top_Players
            // 
            this.DD_Show_Top_Players.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DD_Show_Top_Players.FormattingEnabled = true;
            this.DD_Show_Top_Players.Items.AddRange(new object[] {
            "1",
            "5",
            "10",
            "15",
            "20",
            "25",
            "30",
            "35",
            "40",
            "45",
            "50",
            "55",
            "60",
            "65",
            "70",
            "75"});
            this.DD_Show_Top_Players.Location = new System.Drawing.Point(150, 146);
            this.DD_Show_Top_Players.Name = "DD_Show_Top_Players";
            this.DD_Show_Top_Players.Size = new System.Drawing.Size(60, 21);
            this.DD_Show_Top_Players.TabIndex = 21;
            // 
            // GB_Overview
            // 
            this.GB_Overview.Controls.Add(this.DD_Show_Top_Players);
            this.GB_Overview.Controls.Add(this.L_Show_Top);
            this.GB_Overview.Controls.Add(this.CB_Show_Specials);
            this.GB_Overview.Controls.Add(this.CB_Show_DPS);
            this.GB_Overview.Controls.Add(this.CB_Show_Opponent);
            this.GB_Overview.Controls.Add(this.CB_Show_SDPS);
            this.GB_Overview.Controls.Add(this.CB_Show_SDPS_DPS_Desc);
            this.GB_Overview.Controls.Add(this.L_Players);
            this.GB_Overview.Controls.Add(this.CB_Show_DMG);
            this.GB_Overview.Controls.Add(this.CB_Show_Percentage);
            this.GB_Overview.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Overview.Location = new System.Drawing.Point(12, 153);
            this.GB_Overview.Name = "GB_Overview";
            this.GB_Overview.Size = new System.Drawing.Size(270, 179);
            this.GB_Overview.TabIndex = 12;
            this.GB_Overview.TabStop = false;
            this.GB_Overview.Text = "Send Overview Options";
            // 
            // SendOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(296, 366);
            this.Controls.Add(this.GB_Overview);
            this.Controls.Add(this.B_Send_Options_Save);
            this.Controls.Add(this.GB_General);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(312, 405);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(312, 405);
            this.Name = "SendOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send To EQ Options";
            this.Load += new System.EventHandler(this.SendOptions_Load);
            this.GB_General.ResumeLayout(false);
            this.GB_General.PerformLayout();
            this.GB_Overview.ResumeLayout(false);
            this.GB_Overview.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
