namespace AssistLy
{
    partial class ucBoss
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txt_BossName = new ControlExs.QQTextBox();
            this.btn_BeginTime = new ControlExs.QQButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lbl_RemainTime = new System.Windows.Forms.Label();
            this.btn_StopTime = new ControlExs.QQButton();
            this.txt_BossSplit = new ControlExs.QQNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.txt_BossSplit)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Boss名称";
            // 
            // txt_BossName
            // 
            this.txt_BossName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_BossName.EmptyTextTip = null;
            this.txt_BossName.EmptyTextTipColor = System.Drawing.Color.DarkGray;
            this.txt_BossName.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txt_BossName.Location = new System.Drawing.Point(78, 4);
            this.txt_BossName.MaxLength = 5;
            this.txt_BossName.Name = "txt_BossName";
            this.txt_BossName.Size = new System.Drawing.Size(78, 23);
            this.txt_BossName.TabIndex = 1;
            this.txt_BossName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_BossName_KeyPress);
            // 
            // btn_BeginTime
            // 
            this.btn_BeginTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_BeginTime.Location = new System.Drawing.Point(509, 3);
            this.btn_BeginTime.Name = "btn_BeginTime";
            this.btn_BeginTime.Size = new System.Drawing.Size(68, 23);
            this.btn_BeginTime.TabIndex = 2;
            this.btn_BeginTime.Text = "开始计时";
            this.btn_BeginTime.UseVisualStyleBackColor = true;
            this.btn_BeginTime.Click += new System.EventHandler(this.btn_BeginTime_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(167, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "刷新间隔";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(293, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "分钟";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(333, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(113, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "距离下次刷新还剩下";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(474, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(29, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "分钟";
            // 
            // lbl_RemainTime
            // 
            this.lbl_RemainTime.AutoSize = true;
            this.lbl_RemainTime.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbl_RemainTime.ForeColor = System.Drawing.Color.Red;
            this.lbl_RemainTime.Location = new System.Drawing.Point(449, 8);
            this.lbl_RemainTime.Name = "lbl_RemainTime";
            this.lbl_RemainTime.Size = new System.Drawing.Size(12, 12);
            this.lbl_RemainTime.TabIndex = 8;
            this.lbl_RemainTime.Text = "0";
            // 
            // btn_StopTime
            // 
            this.btn_StopTime.Enabled = false;
            this.btn_StopTime.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.btn_StopTime.Location = new System.Drawing.Point(583, 3);
            this.btn_StopTime.Name = "btn_StopTime";
            this.btn_StopTime.Size = new System.Drawing.Size(68, 23);
            this.btn_StopTime.TabIndex = 9;
            this.btn_StopTime.Text = "停止计时";
            this.btn_StopTime.UseVisualStyleBackColor = true;
            this.btn_StopTime.Click += new System.EventHandler(this.btn_StopTime_Click);
            // 
            // txt_BossSplit
            // 
            this.txt_BossSplit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txt_BossSplit.EmptyTextTip = null;
            this.txt_BossSplit.EmptyTextTipColor = System.Drawing.Color.DarkGray;
            this.txt_BossSplit.Font = new System.Drawing.Font("微软雅黑", 9F);
            this.txt_BossSplit.Location = new System.Drawing.Point(227, 4);
            this.txt_BossSplit.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.txt_BossSplit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txt_BossSplit.Name = "txt_BossSplit";
            this.txt_BossSplit.Size = new System.Drawing.Size(60, 23);
            this.txt_BossSplit.TabIndex = 10;
            this.txt_BossSplit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // ucBoss
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txt_BossSplit);
            this.Controls.Add(this.btn_StopTime);
            this.Controls.Add(this.lbl_RemainTime);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.btn_BeginTime);
            this.Controls.Add(this.txt_BossName);
            this.Controls.Add(this.label1);
            this.Name = "ucBoss";
            this.Size = new System.Drawing.Size(670, 32);
            ((System.ComponentModel.ISupportInitialize)(this.txt_BossSplit)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// 内部计时用 Timespan
        /// </summary>
        private System.TimeSpan tsRun = new System.TimeSpan(0);
        /// <summary>
        /// 隐蔽用 Timespan
        /// </summary>
        private System.TimeSpan tsHidden = new System.TimeSpan(0, 0, 30);

        private System.Windows.Forms.Label label1;
        private ControlExs.QQTextBox txt_BossName;
        private ControlExs.QQButton btn_BeginTime;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbl_RemainTime;
        private ControlExs.QQButton btn_StopTime;
        private ControlExs.QQNumericUpDown txt_BossSplit;
        private System.Windows.Forms.Label lblTimeInfo;
    }
}
