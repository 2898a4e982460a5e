namespace DotNet.Common.Enums
{
    /// <summary>
    /// 通知类型
    /// </summary>
    /// <remarks>
    ///     2012-3-11 创建
    /// </remarks>
    public enum NotifyIcon
    {
        /// <summary>
        /// The numeric values are explicit, so keep them unchanged if any are stored or compared as
        /// integers.
        /// </summary>
        None = 0,
        Delete = 1,
        Confirm = 2,
        Alert = 3,
        Error = 4
    }
}
