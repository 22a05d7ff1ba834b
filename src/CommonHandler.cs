using System.Windows.Forms;

namespace AssistLy
{
    /// <summary>
    /// 委托声明
    /// </summary>
    public class CommonHandler
    {
        /// <summary>
        /// This class holds only delegate types and no state. true asks for the window to stay on
        /// top.
        /// </summary>
        public delegate void SetFormTopMose(bool isTopMose);//置顶窗体
        /// <summary>
        /// SetingTab names which settings tab's values changed.
        /// </summary>
        public delegate void ChangeGameValue(SetingTab st);//改变游戏数组值
        /// <summary>
        /// FormStyle selects the default, vertical or horizontal layout.
        /// </summary>
        public delegate void SetStyle(FormStyle fs);//设置皮肤样式
     
    }
    #region SetingTab enum 用户设置TabPage 常量
    /// <summary>
    /// 用户设置TabPage 常量
    /// </summary>
    public enum SetingTab
    {
        /// <summary>
        /// 标签 加血保护与技能
        /// </summary>
        加血保护与技能 = 0,

        /// <summary>
        /// 标签 自动任务,挂机
        /// </summary>
        自动任务与挂机 = 1,

        /// <summary>
        /// 标签 装备修复与喊话
        /// </summary>
        装备修复与喊话 = 2,
    }
    #endregion SetingTab enum 用户设置TabPage 常量

    #region FormStyle enum 样式
    /// <summary>
    /// 样式
    /// </summary>
    public enum FormStyle
    {
        /// <summary>
        /// 默认
        /// </summary>
        m = 0,

        /// <summary>
        /// 竖版
        /// </summary>
        v = 1,

        /// <summary>
        /// 横版
        /// </summary>
        h = 2
    }
    #endregion FormStyle enum 样式
}
