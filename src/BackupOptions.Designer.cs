namespace VelroVel {
    partial class BackupOptions {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.GB_Backup_Options = new System.Windows.Forms.GroupBox();
            this.CB_Backup_Parcels = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Advanced_Loot = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Coin = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Faction = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Random = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Loot = new System.Windows.Forms.CheckBox();
            this.CB_Backup_Chat = new System.Windows.Forms.CheckBox();
            this.B_Backup = new System.Windows.Forms.Button();
            this.GB_Backup_Options.SuspendLayout();
            this.SuspendLayout();
            // 
            // GB_Backup_Options
            // 
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Parcels);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Advanced_Loot);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Coin);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Faction);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Random);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Loot);
            this.GB_Backup_Options.Controls.Add(this.CB_Backup_Chat);
            this.GB_Backup_Options.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GB_Backup_Options.Location = new System.Drawing.Point(12, 12);
            this.GB_Backup_Options.Name = "GB_Backup_Options";
            this.GB_Backup_Options.Size = new System.Drawing.Size(200, 183);
            this.GB_Backup_Options.TabIndex = 0;
            this.GB_Backup_Options.TabStop = false;
            this.GB_Backup_Options.Text = "Backup Options";
            // 
            // CB_Backup_Parcels
            // 
            this.CB_Backup_Parcels.AutoSize = true;
            this.CB_Backup_Parcels.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Parcels.Location = new System.Drawing.Point(7, 160);
            this.CB_Backup_Parcels.Name = "CB_Backup_Parcels";
            this.CB_Backup_Parcels.Size = new System.Drawing.Size(101, 17);
            this.CB_Backup_Parcels.TabIndex = 7;
            this.CB_Backup_Parcels.Text = "Backup Parcels";
            this.CB_Backup_Parcels.UseVisualStyleBackColor = true;
            this.CB_Backup_Parcels.CheckedChanged += new System.EventHandler(this.CB_Backup_Parcels_CheckedChanged);
            // 
            // CB_Backup_Advanced_Loot
            // 
            this.CB_Backup_Advanced_Loot.AutoSize = true;
            this.CB_Backup_Advanced_Loot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Advanced_Loot.Location = new System.Drawing.Point(7, 90);
            this.CB_Backup_Advanced_Loot.Name = "CB_Backup_Advanced_Loot";
            this.CB_Backup_Advanced_Loot.Size = new System.Drawing.Size(139, 17);
            this.CB_Backup_Advanced_Loot.TabIndex = 6;
            this.CB_Backup_Advanced_Loot.Text = "Backup Advanced Loot";
            this.CB_Backup_Advanced_Loot.UseVisualStyleBackColor = true;
            this.CB_Backup_Advanced_Loot.CheckedChanged += new System.EventHandler(this.CB_Backup_Advanced_Loot_CheckedChanged);
            // 
            // CB_Backup_Coin
            // 
            this.CB_Backup_Coin.AutoSize = true;
            this.CB_Backup_Coin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Coin.Location = new System.Drawing.Point(7, 67);
            this.CB_Backup_Coin.Name = "CB_Backup_Coin";
            this.CB_Backup_Coin.Size = new System.Drawing.Size(87, 17);
            this.CB_Backup_Coin.TabIndex = 5;
            this.CB_Backup_Coin.Text = "Backup Coin";
            this.CB_Backup_Coin.UseVisualStyleBackColor = true;
            this.CB_Backup_Coin.CheckedChanged += new System.EventHandler(this.CB_Backup_Coin_CheckedChanged);
            // 
            // CB_Backup_Faction
            // 
            this.CB_Backup_Faction.AutoSize = true;
            this.CB_Backup_Faction.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Faction.Location = new System.Drawing.Point(7, 137);
            this.CB_Backup_Faction.Name = "CB_Backup_Faction";
            this.CB_Backup_Faction.Size = new System.Drawing.Size(101, 17);
            this.CB_Backup_Faction.TabIndex = 4;
            this.CB_Backup_Faction.Text = "Backup Faction";
            this.CB_Backup_Faction.UseVisualStyleBackColor = true;
            this.CB_Backup_Faction.CheckedChanged += new System.EventHandler(this.CB_Backup_Faction_CheckedChanged);
            // 
            // CB_Backup_Random
            // 
            this.CB_Backup_Random.AutoSize = true;
            this.CB_Backup_Random.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Random.Location = new System.Drawing.Point(7, 113);
            this.CB_Backup_Random.Name = "CB_Backup_Random";
            this.CB_Backup_Random.Size = new System.Drawing.Size(111, 17);
            this.CB_Backup_Random.TabIndex = 3;
            this.CB_Backup_Random.Text = "Backup /Random";
            this.CB_Backup_Random.UseVisualStyleBackColor = true;
            this.CB_Backup_Random.CheckedChanged += new System.EventHandler(this.CB_Backup_Random_CheckedChanged);
            // 
            // CB_Backup_Loot
            // 
            this.CB_Backup_Loot.AutoSize = true;
            this.CB_Backup_Loot.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Loot.Location = new System.Drawing.Point(7, 44);
            this.CB_Backup_Loot.Name = "CB_Backup_Loot";
            this.CB_Backup_Loot.Size = new System.Drawing.Size(87, 17);
            this.CB_Backup_Loot.TabIndex = 2;
            this.CB_Backup_Loot.Text = "Backup Loot";
            this.CB_Backup_Loot.UseVisualStyleBackColor = true;
            this.CB_Backup_Loot.CheckedChanged += new System.EventHandler(this.CB_Backup_Loot_CheckedChanged);
            // 
            // CB_Backup_Chat
            // 
            this.CB_Backup_Chat.AutoSize = true;
            this.CB_Backup_Chat.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CB_Backup_Chat.Location = new System.Drawing.Point(7, 20);
            this.CB_Backup_Chat.Name = "CB_Backup_Chat";
            this.CB_Backup_Chat.Size = new System.Drawing.Size(88, 17);
            this.CB_Backup_Chat.TabIndex = 1;
            this.CB_Backup_Chat.Text = "Backup Chat";
            this.CB_Backup_Chat.UseVisualStyleBackColor = true;
            this.CB_Backup_Chat.CheckedChanged += new System.EventHandler(this.CB_Backup_Chat_CheckedChanged);
            // 
            // B_Backup
            // 
            this.B_Backup.Location = new System.Drawing.Point(66, 201);
            this.B_Backup.Name = "B_Backup";
            this.B_Backup.Size = new System.Drawing.Size(75, 23);
            this.B_Backup.TabIndex = 5;
            this.B_Backup.Text = "Backup";
            this.B_Backup.UseVisualStyleBackColor = true;
            this.B_Backup.Click += new System.EventHandler(this.B_Backup_Click);
            // 
            // BackupOptions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(221, 236);
            this.Controls.Add(this.B_Backup);
            this.Controls.Add(this.GB_Backup_Options);
            this.MaximumSize = new System.Drawing.Size(237, 275);
            this.MinimumSize = new System.Drawing.Size(237, 275);
            this.Name = "BackupOptions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Selective Backup";
            this.Load += new System.EventHandler(this.BackupOptions_Load);
            this.GB_Backup_Options.ResumeLayout(false);
            this.GB_Backup_Options.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox GB_Backup_Options;
        private System.Windows.Forms.CheckBox CB_Backup_Faction;
        private System.Windows.Forms.CheckBox CB_Backup_Random;
        private System.Windows.Forms.CheckBox CB_Backup_Loot;
        private System.Windows.Forms.CheckBox CB_Backup_Chat;
        private System.Windows.Forms.Button B_Backup;
        private System.Windows.Forms.CheckBox CB_Backup_Advanced_Loot;
        private System.Windows.Forms.CheckBox CB_Backup_Coin;
        private System.Windows.Forms.CheckBox CB_Backup_Parcels;
    }
}
