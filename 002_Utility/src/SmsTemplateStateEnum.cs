/*
 * Review states of an SMS template, numbered 1 to 3: pending, approved and rejected.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    public enum SmsTemplateStateEnum
    {
        [Description("待审核")]
        待审核 = 1,

        [Description("已通过")]
        已通过 = 2,

        [Description("已驳回")]
        已驳回 = 3
    }
}
