/*
 * Coupon status where 0 is invalid, so an unset status field holds 无效.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 优惠券状态
    /// </summary>
    public enum TemplateStatus
    {
        [Description("无效")]
        无效 = 0,
        [Description("有效")]
        有效 = 1
    }
}
