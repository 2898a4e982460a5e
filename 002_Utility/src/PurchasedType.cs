/*
 * Purchase states numbered 1 to 3: not bought, bought and ordering, each with a display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 购买状态
    /// </summary>
    public enum PurchasedType
    {
        [Description("未购买")]
        未购买 = 1,

        [Description("已购买")]
        已购买 = 2,

        [Description("订购中")]
        订购中 = 3,
    }
}
