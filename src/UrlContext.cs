using System;

namespace AssistLy
{
    /// <summary>
    /// 上下文语义
    /// </summary>
    [Flags]
    public enum UrlContext : int
    {
        /// <summary>
        /// 无上下文
        /// </summary>
        None = 0,
        /// <summary>
        /// 卸载
        /// </summary>
        Unloading = 0x00000001,
        /// <summary>
        /// 用户初始化
        /// </summary>
        UserInited = 0x00000002,
        /// <summary>
        /// 上下文
        /// </summary>
        UserFirstInited = 0x00000004,
        /// <summary>
        /// 使用键
        /// </summary>
        OverrideKey = 0x00000008,
        /// <summary>
        /// 显示帮助
        /// </summary>
        ShowHelp = 0x00000010,
        /// <summary>
        /// HTML对话框
        /// </summary>
        HtmlDialog = 0x00000020,
        /// <summary>
        /// 从代理
        /// </summary>
        FromProxy = 0x00000040,
    }
}
