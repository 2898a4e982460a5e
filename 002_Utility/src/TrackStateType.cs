/*
 * Follow-up states numbered 1 to 3: unhandled, awaiting follow-up and handled, each with display
 * text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 跟踪状态
    /// </summary>
    public enum TrackStateType
    {
        [Description("未处理")]
        未处理 = 1,

        [Description("待跟进")]
        待跟进 = 2,

        [Description("已处理")]
        已处理 = 3,
    }
}
