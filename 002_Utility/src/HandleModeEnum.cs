/*
 * Handling states of a request with fixed integers; 未处理 is 0, so an unset field of this type holds
 * it.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 处理方式
    /// </summary>
    public enum HandleModeEnum
    {
        [Description("未处理")]
        未处理 = 0,

        [Description("已通过")]
        已通过 = 1,

        [Description("已拒绝")]
        已拒绝 = 2,

        [Description("忽略")]
        忽略 = 3,
    }
}
