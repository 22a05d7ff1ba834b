/*
 * Window whose top-down, non-wrapping flow panel lists the countdown labels that boss rows add and
 * remove. Double-clicks on the flow panel, which fills the window, are passed on so the window's
 * own DoubleClick handlers run.
 */
using System;
using System.Windows.Forms;

namespace AssistLy
{
    /// <summary>
    /// Boss到期显示面板
    /// </summary>
    public partial class frmBossTimeBoard : ControlExs.FormEx
    {
        public frmBossTimeBoard()
        {
            // flp_TimeInfo is created here, so the DoubleClick hook must come after this call.
            InitializeComponent();
            //面板铺满窗体，双击面板即双击窗体
            this.flp_TimeInfo.DoubleClick += (object sender, EventArgs e) => this.OnDoubleClick(e);
        }

        #region 显示信息管理
        /// <summary>
        /// 信息是否已在显示面板上
        /// </summary>
        public bool IsContains(Control control)
        {
            return this.flp_TimeInfo.Controls.Contains(control);
        }

        /// <summary>
        /// 推入显示面板
        /// </summary>
        public void AddControls(Control control)
        {
            this.flp_TimeInfo.Controls.Add(control);
        }

        /// <summary>
        /// 从显示面板移除，不在面板上时什么也不做
        /// </summary>
        public void RemoveControls(Control control)
        {
            // The check makes repeat removals harmless; a label already gone is left alone.
            if (this.IsContains(control))
            {
                this.flp_TimeInfo.Controls.Remove(control);
            }
        }
        #endregion
    }
}
