namespace BrameZa
{
    partial class GalvenixRDManagementTool
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtProcessName = new System.Windows.Forms.TextBox();
            this.btnFindPort = new System.Windows.Forms.Button();
            this.lblPort = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // txtProcessName
            // 
            this.txtProcessName.Location = new System.Drawing.Point(12, 12);
            this.txtProcessName.Name = "txtProcessName";
            this.txtProcessName.Size = new System.Drawing.Size(260, 20);
            this.txtProcessName.TabIndex = 0;
            // 
            // btnFindPort
            // 
            this.btnFindPort.Location = new System.Drawing.Point(282, 10);
            this.btnFindPort.Name = "btnFindPort";
            this.btnFindPort.Size = new System.Drawing.Size(90, 23);
            this.btnFindPort.TabIndex = 1;
            this.btnFindPort.Text = "Find port";
            this.btnFindPort.UseVisualStyleBackColor = true;
            this.btnFindPort.Click += new System.EventHandler(this.btnFindPort_Click);
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(12, 45);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(0, 13);
            this.lblPort.TabIndex = 2;
            // 
            // GalvenixRDManagementTool
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(384, 71);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.btnFindPort);
            this.Controls.Add(this.txtProcessName);
            this.Name = "GalvenixRDManagementTool";
            this.Text = "Galvenix RD Management Tool";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtProcessName;
        private System.Windows.Forms.Button btnFindPort;
        private System.Windows.Forms.Label lblPort;
    }
}
