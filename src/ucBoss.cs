/*
 * Runs a countdown for one boss. The user enters a name and an interval in minutes, and Begin
 * starts tmRun, which subtracts one second from tsRun on each tick. Once 180 seconds or less
 * remain, a per-run label is added to the shared frmBossTimeBoard and coloured by the time left.
 * At zero the label shows a refreshed message, tmRun stops, and tmHidden blinks the label for 30
 * seconds before removing it and calling the stop handler to unlock the inputs. Only the
 * constructor that takes a board attaches the Tick handlers and sets bossBoard.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace AssistLy
{
    /// <summary>
    /// Boss小时钟
    /// </summary>
    public partial class ucBoss : UserControl
    {
        /// <summary>
        /// 控制运行的时钟
        /// </summary>
        System.Windows.Forms.Timer tmRun = new Timer();
        /// <summary>
        /// 弹出面板消失时间
        /// </summary>
        System.Windows.Forms.Timer tmHidden = new Timer();
        /// <summary>
        /// 数据库中BossKey
        /// </summary>
        private int bossId = 0;
        /// <summary>
        /// Boss到期显示面板
        /// </summary>
        frmBossTimeBoard bossBoard;

        #region 构造
        /// <summary>
        /// 无参数的构造
        /// </summary>
        public ucBoss()
        {
            // Builds only the designer controls; no Tick handlers are attached here and bossBoard
            // stays null.
            InitializeComponent();
        }

        /// <summary>
        /// 只管理所有Boss计时器
        /// </summary>
        public ucBoss(frmBossTimeBoard bossBoard)
        {
            InitializeComponent();
            this.bossBoard = bossBoard;

            //注册计时器，确保正常运行
            if (this.tmRun != null)
            {
                // Handlers are attached once here, and Begin/Stop only start and stop the timer,
                // so repeated runs do not add duplicate handlers.
                this.tmRun.Tick += new EventHandler(this.tmRun_Tick);
            }
            // Ticks once a second; with tsHidden at 30 seconds, this gives about 30 ticks of
            // blinking.
            this.tmHidden.Interval = 1000;
            this.tmHidden.Tick += new EventHandler(this.tmHidden_Tick);
        } 
        #endregion


        /// <summary>
        /// BossID
        /// </summary>
        public int BossId
        {
            get { return bossId; }
            set { bossId = value; }
        }
        /// <summary>
        /// Boss名称
        /// </summary>
        public string BossName
        {
            // Trimmed on read, so surrounding spaces never reach the caller.
            get { return this.txt_BossName.Text.Trim(); }
            set { this.txt_BossName.Text = value; }
        }
        /// <summary>
        /// Boss刷新间隔时间
        /// </summary>
        public string BossTime
        {
            // Returned as the control's text; the designer limits the value to the range 1–999.
            get { return this.txt_BossSplit.Text; }
            set { this.txt_BossSplit.Text = value; }
        }

        private void txt_BossName_KeyPress(object sender, KeyPressEventArgs e)
        {
            //防止录入 "," 影响数据库操作
            if (e.KeyChar == ',')
            {
                e.Handled = true;
            }
        }

        #region 开始计时
        private void btn_BeginTime_Click(object sender, EventArgs e)
        {
            // One-second ticks, so each tmRun_Tick subtracts exactly one second from tsRun.
            tmRun.Interval = 1000;

            //判断是否有boss名称
            if (this.txt_BossName.Text.Trim().Length <= 0)
            {
                // A name that is empty or only whitespace is rejected, and no timer starts.
                MessageBox.Show("Boss名称不能为空！", "系统提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.txt_BossName.Focus();
            }
            else
            {

                //初始化信息Label
                lblTimeInfo = new Label();
                // A fresh label is created on every start; the previous one was taken off the
                // board by the stop handler.
                lblTimeInfo.Font = new Font(new FontFamily("宋体"), 10f, FontStyle.Bold);

                //计算时间
                tsRun = new TimeSpan(0, Convert.ToInt32(this.txt_BossSplit.Text.Trim()), 0);
                // Reset on each start so that every run blinks for the full 30 seconds again.
                tsHidden = new TimeSpan(0, 0, 30);


                tmHidden.Stop();//隐藏时钟停止
                tmRun.Start();//内部计时器启动
                // The inputs stay locked during the countdown so the name and interval cannot
                // change mid-run; the stop handler unlocks them.
                this.btn_BeginTime.Enabled = this.txt_BossName.Enabled = this.txt_BossSplit.Enabled = false;
                this.btn_StopTime.Enabled = true;
            }
        }
        #endregion

        #region 刷新后显示
        private void tmRun_Tick(object sender, EventArgs e)
        {
            //递减1秒
            tsRun = tsRun.Subtract(new TimeSpan(0, 0, 1));
            // Shows whole minutes rounded down. Example: an interval of 5 gives 300 s; after the
            // first tick 299 s is 4.98 minutes, so "4" is displayed.
            this.lbl_RemainTime.Text = Math.Floor(tsRun.TotalMinutes).ToString();

            //更新提示信息
            this.lblTimeInfo.Text = String.Format("距Boss[{0}]到期还有[{1}]秒", this.txt_BossName.Text, tsRun.TotalSeconds.ToString());

            //如果没有，并且还剩余3分钟，那么推入显示面板
            if (!this.bossBoard.IsContains(this.lblTimeInfo)
                && tsRun.TotalSeconds <= 180)
            {
                //刷新前3分钟添加到显示面板
                this.bossBoard.AddControls(lblTimeInfo);
                //并且做下微调
                this.lblTimeInfo.Width = this.lblTimeInfo.Parent.Width;
            }

            // Black applies only before the label reaches the board; from 180 s down to 61 s it is
            // blue, and at 60 s or less it is red.
            if (tsRun.TotalSeconds > 180)
            {
                this.lblTimeInfo.ForeColor = System.Drawing.Color.Black;
            }
            else if (tsRun.TotalSeconds > 60 && tsRun.TotalSeconds <=180)
            {
                this.lblTimeInfo.ForeColor = System.Drawing.Color.Blue;
            }
            else
            {
                this.lblTimeInfo.ForeColor = System.Drawing.Color.Red;
            }

            // Example: an interval of 1 starts at 60 s, so the label joins the board on the first
            // tick already red, and this branch runs on the 60th tick.
            if (tsRun.TotalSeconds <= 0)
            {
                this.lblTimeInfo.Text = String.Format("[注意]Boss[{0}]已经刷新完毕", this.txt_BossName.Text);

                // Starts the 30-second blink phase that later removes the label.
                this.tmHidden.Start();

                //刷新完毕，Boss提示面板，显示在最前面
                this.lblTimeInfo.BringToFront();

                //内部计时器停止
                this.tmRun.Enabled = false;
            }
        } 
        #endregion

        #region 面板显示倒计时结束，删除面板
        private void tmHidden_Tick(object sender, EventArgs e)
        {
            // The first tick gives 29 s (odd), so Fuchsia; the next gives 28 s (even), so Cyan,
            // alternating each second.
            this.tsHidden = this.tsHidden.Subtract(new TimeSpan(0, 0, 1));

            if (this.tsHidden.TotalSeconds % 2 == 0)
            {
                this.lblTimeInfo.ForeColor = System.Drawing.Color.Cyan;
            }
            else
            {
                this.lblTimeInfo.ForeColor = System.Drawing.Color.Fuchsia;
            }

            //显示时间结束，从显示面板移除
            if (this.tsHidden.TotalSeconds <= 0)
            {
                //隐藏内部时钟停止
                this.tmHidden.Enabled = false;

                //恢复到计时器使用者样式。
                this.bossBoard.RemoveControls(this.lblTimeInfo);

                //重置用户控件
                this.btn_StopTime_Click(this.btn_StopTime, EventArgs.Empty);
            }
        } 
        #endregion

        #region 停止计时
        //停止计时
        private void btn_StopTime_Click(object sender, EventArgs e)
        {
            // Both timers stop before the label is removed, so no tick touches it afterwards.
            // tmHidden_Tick also ends here by calling this handler, even while the panel is hidden.
            this.tmRun.Enabled = this.tmHidden.Enabled = false;

            //确保该Boss已经从显示面板移除
            this.bossBoard.RemoveControls(this.lblTimeInfo);
            // Restores the inputs so that a new countdown can be started.
            this.btn_BeginTime.Enabled = this.txt_BossName.Enabled = this.txt_BossSplit.Enabled = true;
            this.btn_StopTime.Enabled = false;
        } 
        #endregion
    }
}
