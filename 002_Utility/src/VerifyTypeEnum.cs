/*
 * Join request mode: 1 requires verification text, and 2 lets applicants in directly.
 */
using System.ComponentModel;

namespace Utility
{
    /// <summary>
    /// 申请验证模式
    /// </summary>
    public enum VerifyTypeEnum
    {
        [Description("申请加入需验证信息")]
        申请加入需验证信息 = 1,
        [Description("申请加入直接通过")]
        申请加入直接通过 = 2
    }
}
