/*
 * Payment methods numbered 1 to 5, each with a display text, with 5 as 其他 for anything else.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 支付方式
    /// </summary>
    public enum PayModeType
    {
        [Description("现金支付")]
        现金支付 = 1,

        [Description("微信支付")]
        微信支付 = 2,

        [Description("支付宝支付")]
        支付宝支付 = 3,

        [Description("刷卡")]
        刷卡 = 4,

        [Description("其他")]
        其他 = 5,
    }
}
