namespace VelroVel
{
    partial class LocationAdjust
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label L_X;
        private System.Windows.Forms.NumericUpDown NUD_X;
        private System.Windows.Forms.Label L_Y;
        private System.Windows.Forms.NumericUpDown NUD_Y;
        private System.Windows.Forms.Label L_W;
        private System.Windows.Forms.NumericUpDown NUD_W;
        private System.Windows.Forms.Label L_H;
        private System.Windows.Forms.NumericUpDown NUD_H;
        private System.Windows.Forms.Button B_Location_Save;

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
            this.L_X = new System.Windows.Forms.Label();
            this.NUD_X = new System.Windows.Forms.NumericUpDown();
            this.L_Y = new System.Windows.Forms.Label();
            this.NUD_Y = new System.Windows.Forms.NumericUpDown();
            this.L_W = new System.Windows.Forms.Label();
            this.NUD_W = new System.Windows.Forms.NumericUpDown();
            this.L_H = new System.Windows.Forms.Label();
            this.NUD_H = new System.Windows.Forms.NumericUpDown();
            this.B_Location_Save = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // L_X
            // 
            this.L_X.AutoSize = true;
            this.L_X.Location = new System.Drawing.Point(12, 13);
            this.L_X.Name = "L_X";
            this.L_X.Text = "Left";
            // 
            // NUD_X
            // 
            this.NUD_X.Location = new System.Drawing.Point(80, 10);
            this.NUD_X.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.NUD_X.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NUD_X.Name = "NUD_X";
            this.NUD_X.Size = new System.Drawing.Size(80, 20);
            this.NUD_X.TabIndex = 0;
            this.NUD_X.ValueChanged += new System.EventHandler(this.NUD_ValueChanged);
            // 
            // L_Y
            // 
            this.L_Y.AutoSize = true;
            this.L_Y.Location = new System.Drawing.Point(12, 43);
            this.L_Y.Name = "L_Y";
            this.L_Y.Text = "Top";
            // 
            // NUD_Y
            // 
            this.NUD_Y.Location = new System.Drawing.Point(80, 40);
            this.NUD_Y.Maximum = new decimal(new int[] { 5000, 0, 0, 0 });
            this.NUD_Y.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.NUD_Y.Name = "NUD_Y";
            this.NUD_Y.Size = new System.Drawing.Size(80, 20);
            this.NUD_Y.TabIndex = 1;
            this.NUD_Y.ValueChanged += new System.EventHandler(this.NUD_ValueChanged);
            // 
            // L_W
            // 
            this.L_W.AutoSize = true;
            this.L_W.Location = new System.Drawing.Point(12, 73);
            this.L_W.Name = "L_W";
            this.L_W.Text = "Width";
            // 
            // NUD_W
            // 
            this.NUD_W.Location = new System.Drawing.Point(80, 70);
            this.NUD_W.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.NUD_W.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.NUD_W.Name = "NUD_W";
            this.NUD_W.Size = new System.Drawing.Size(80, 20);
            this.NUD_W.TabIndex = 2;
            this.NUD_W.ValueChanged += new System.EventHandler(this.NUD_ValueChanged);
            // 
            // L_H
            // 
            this.L_H.AutoSize = true;
            this.L_H.Location = new System.Drawing.Point(12, 103);
            this.L_H.Name = "L_H";
            this.L_H.Text = "Height";
            // 
            // NUD_H
            // 
            this.NUD_H.Location = new System.Drawing.Point(80, 100);
            this.NUD_H.Maximum = new decimal(new int[] { 3000, 0, 0, 0 });
            this.NUD_H.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.NUD_H.Name = "NUD_H";
            this.NUD_H.Size = new System.Drawing.Size(80, 20);
            this.NUD_H.TabIndex = 3;
            this.NUD_H.ValueChanged += new System.EventHandler(this.NUD_ValueChanged);
            // 
            // B_Location_Save
            // 
            this.B_Location_Save.Location = new System.Drawing.Point(80, 135);
            this.B_Location_Save.Name = "B_Location_Save";
            this.B_Location_Save.Size = new System.Drawing.Size(80, 23);
            this.B_Location_Save.TabIndex = 4;
            this.B_Location_Save.Text = "Save";
            this.B_Location_Save.UseVisualStyleBackColor = true;
            this.B_Location_Save.Click += new System.EventHandler(this.B_Location_Save_Click);
            // 
            // LocationAdjust
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(180, 170);
            this.Controls.Add(this.L_X);
            this.Controls.Add(this.NUD_X);
            this.Controls.Add(this.L_Y);
            this.Controls.Add(this.NUD_Y);
            this.Controls.Add(this.L_W);
            this.Controls.Add(this.NUD_W);
            this.Controls.Add(this.L_H);
            this.Controls.Add(this.NUD_H);
            this.Controls.Add(this.B_Location_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "LocationAdjust";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.TopMost = true;
            this.Text = "Move Overlay";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.LocationAdjust_FormClosed);
            this.Load += new System.EventHandler(this.LocationAdjust_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
