namespace AssistLy
{
    partial class frmBossTimeBoard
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.flp_TimeInfo = new System.Windows.Forms.FlowLayoutPanel();
            this.SuspendLayout();
            // 
            // flp_TimeInfo
            // 
            this.flp_TimeInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.flp_TimeInfo.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flp_TimeInfo.Location = new System.Drawing.Point(0, 0);
            this.flp_TimeInfo.Name = "flp_TimeInfo";
            this.flp_TimeInfo.Size = new System.Drawing.Size(320, 300);
            this.flp_TimeInfo.TabIndex = 0;
            this.flp_TimeInfo.WrapContents = false;
            // 
            // frmBossTimeBoard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(320, 300);
            this.Controls.Add(this.flp_TimeInfo);
            this.MaximizeBox = false;
            this.Name = "frmBossTimeBoard";
            this.ShowIcon = false;
            this.Text = "Boss到期显示面板";
            this.TextForeColor = System.Drawing.Color.Maroon;
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_TimeInfo;
    }
}
