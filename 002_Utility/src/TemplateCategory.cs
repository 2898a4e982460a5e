/*
 * Coupon category: 1 for a package set, 2 for a single product.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 优惠券类别
    /// </summary>
    public enum TemplateCategory
    {
        [Description("套系")]
        套系 = 1,
        [Description("产品")]
        产品 = 2
    }
}
