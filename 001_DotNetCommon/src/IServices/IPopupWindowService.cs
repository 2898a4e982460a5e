namespace DotNet.Common.IServices
{
    /// <summary>
    /// 弹出窗口服务类
    /// </summary>
    /// <remarks>
    ///     2012-3-11 创建
    /// </remarks>
    public interface IPopupWindowService
    {
        /// <summary>
        /// 创建窗口
        /// </summary>
        IWindow CreateWindow();
    }
}
