namespace AssistLy
{
    partial class frmBoss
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
            this.flp_BossContainer = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_AddBoss = new ControlExs.QQButton();
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // flp_BossContainer
            // 
            this.flp_BossContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flp_BossContainer.Location = new System.Drawing.Point(7, 38);
            this.flp_BossContainer.Name = "flp_BossContainer";
            this.flp_BossContainer.Size = new System.Drawing.Size(698, 402);
            this.flp_BossContainer.TabIndex = 0;
            // 
            // btn_AddBoss
            // 
            this.btn_AddBoss.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_AddBoss.Location = new System.Drawing.Point(581, 12);
            this.btn_AddBoss.Name = "btn_AddBoss";
            this.btn_AddBoss.Size = new System.Drawing.Size(88, 23);
            this.btn_AddBoss.TabIndex = 1;
            this.btn_AddBoss.Text = "新增Boss提醒";
            this.btn_AddBoss.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(13, 447);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(281, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "提示：Boss提醒面板最多可再添加10个Boss计时信息";
            // 
            // frmBoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(713, 466);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_AddBoss);
            this.Controls.Add(this.flp_BossContainer);
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmBoss";
            this.ShowIcon = false;
            this.Text = "Boss提醒设置面板";
            this.TextForeColor = System.Drawing.Color.Maroon;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.FlowLayoutPanel flp_BossContainer;
        private ControlExs.QQButton btn_AddBoss;
        private System.Windows.Forms.Label label1;
    }
}
