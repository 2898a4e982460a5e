namespace Utility
{
    /// <summary>
    /// 判断成功后继续执行
    /// </summary>
    public enum EffentNextType
    {
        /// <summary>
        /// 不包含
        /// </summary>
        None,
        /// <summary>
        /// 存在时继续执行
        /// </summary>
        WhenHaveContine,
        /// <summary>
        /// 不存在时继续执行
        /// </summary>
        WhenNoHaveContine,
        /// <summary>
        /// 执行后为影响行数
        /// </summary>
        ExcuteEffectRows,
        /// <summary>
        /// 有影响的时间监听不等于空
        /// </summary>
        SolicitationEvent
    }
}
