namespace DotNet.Common.Enums
{
    /// <summary>
    /// 对话框操作类型
    /// </summary>
    /// <remarks>
    ///     2012-3-11 创建
    /// </remarks>
    public enum NotifyResult
    {
        /// <summary>
        /// These members take implicit values in declaration order, so reordering changes their
        /// underlying numbers.
        /// </summary>
        Yes, No, OK, Cancel, Modify
    }
}
