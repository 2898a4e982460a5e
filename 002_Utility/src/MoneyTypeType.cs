/*
 * Payment categories numbered 1 to 5, each with a display text; 0, the default of an unset field,
 * names none of them.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 收款类型
    /// </summary>
    public enum MoneyTypeType
    {
        [Description("订金")]
        订金 = 1,

        [Description("分期付款")]
        分期付款 = 2,

        [Description("尾款")]
        尾款 = 3,

        [Description("加项")]
        加项 = 4,

        [Description("其他")]
        其他 = 5,
    }
}
