/*
 * Coupon time rule: 1 for a fixed validity period, 2 for a number of valid days.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 时间规则
    /// </summary>
    public enum TemplateTimeTimeType
    {
        [Description("有效期")]
        有效期 = 1,

        [Description("有效天数")]
        有效天数 = 2
    }
}
