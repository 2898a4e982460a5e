namespace DotNet.Common.Enums
{
    /// <summary>
    /// 对话框类型
    /// </summary>
    /// <remarks>
    ///     2012-3-11 创建
    /// </remarks>
    public enum NotifyType
    {
        YesNo,
        OKCancel,
        OK,
        YesNoCancel,
        OkModify,
        /// <summary>
        /// None is last and therefore not the default value zero; a new NotifyType defaults to
        /// YesNo.
        /// </summary>
        None
    }
}
