/*
 * Order lifecycle states numbered 1 to 13; the Description texts for 1 to 11 begin with a circled
 * step number that matches the value.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 订单状态
    /// </summary>
    public enum OrderStateType
    {
        [Description("① 预约")]
        预约 = 1,

        [Description("② 拍摄完成")]
        拍摄完成 = 2,

        [Description("③ 待选片")]
        待选片 = 3,

        [Description("④ 已选片")]
        已选片 = 4,

        [Description("⑤ 精修待确认")]
        精修待确认 = 5,

        [Description("⑥ 精修已确认")]
        精修已确认 = 6,

        [Description("⑦ 设计待确认")]
        设计待确认 = 7,

        [Description("⑧ 设计已确认")]
        设计已确认 = 8,

        [Description("⑨ 成品开始制作")]
        成品开始制作 = 9,

        [Description("⑩ 已发货")]
        已发货 = 10,

        [Description("⑪ 收件确认")]
        收件确认 = 11,

        /// <summary>
        /// The last two states, 已完成 and 已作废, carry no step prefix in their display text, unlike the
        /// steps before them.
        /// </summary>
        [Description("已完成")]
        已完成 = 12,

        [Description("已作废")]
        已作废 = 13,
    }
}
