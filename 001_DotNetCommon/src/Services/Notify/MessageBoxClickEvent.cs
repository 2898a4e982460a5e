using DotNet.Common.Enums;

namespace DotNet.Common.Services.Notify
{
    /// <summary>
    /// 消息框按钮点击事件
    /// </summary>
    /// <remarks>
    ///     2012-3-11 创建
    /// </remarks>
    public delegate void MessageBoxClickEvent(object sender, NotifyResult notifyResult);
}
