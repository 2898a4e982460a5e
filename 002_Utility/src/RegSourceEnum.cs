/*
 * Registration sources numbered 1 to 3, each with display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 注册来源
    /// </summary>
    public enum RegSourceEnum
    {
        [Description("店内注册")]
        店内注册 = 1,

        [Description("分享注册")]
        分享注册 = 2,

        /// <summary>
        /// This display text differs from the member name 平台引流.
        /// </summary>
        [Description("平台推送")]
        平台引流 = 3
    }
}
