/*
 * Coupon scope: 1 is store-wide and 3 is a single item; no member has value 2.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 优惠券范围
    /// </summary>
    public enum TemplateRange
    {
        [Description("全场")]
        全场 = 1,
        [Description("单品")]
        单品 = 3
    }
}
