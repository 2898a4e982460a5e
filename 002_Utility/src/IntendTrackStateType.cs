/*
 * Tracking states for intended orders, numbered 1 to 4, each with display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 意向订单跟踪状态
    /// </summary>
    public enum IntendTrackStateType
    {
        [Description("未处理")]
        未处理 = 1,

        /// <summary>
        /// The member name is 待处理 but its Description text is 待跟进, so the two differ.
        /// </summary>
        [Description("待跟进")]
        待处理 = 2,

        [Description("已处理")]
        已处理 = 3,

        [Description("已作废")]
        已作废 = 4,
    }
}
