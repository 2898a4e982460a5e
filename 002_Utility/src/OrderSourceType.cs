/*
 * Order sources numbered 1 to 9, each with a display text naming a channel, and 9 as the catch-all
 * 其他.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 订单来源
    /// </summary>
    public enum OrderSourceType
    {
        /// <summary>
        /// Every value is set explicitly, so inserting a member does not shift the integers of the
        /// others.
        /// </summary>
        [Description("图图相册")]
        图图相册 = 1,

        [Description("微信下单")]
        微信下单 = 2,

        [Description("老会员")]
        老会员 = 3,

        [Description("会员介绍")]
        会员介绍 = 4,

        [Description("美团")]
        美团 = 5,

        [Description("大众点评")]
        大众点评 = 6,

        [Description("百度糯米")]
        百度糯米 = 7,

        [Description("到店客户")]
        到店客户 = 8,

        [Description("其他")]
        其他 = 9,
    }
}
