/*
 * Coupon kinds numbered 1 to 3: spend-threshold reduction, no threshold, and discount, each with a
 * display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 优惠券类型
    /// </summary>
    public enum TemplateType
    {
        [Description("满减劵")]
        满减劵 = 1,
        [Description("无门槛劵")]
        无门槛劵 = 2,
        [Description("折扣卷")]
        折扣卷 = 3
    }
}
