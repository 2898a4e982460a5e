/*
 * Retouching states numbered 1 to 4; 4 marks work sent back for rework and comes after 精修完成 in
 * number.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 精修状态
    /// </summary>
    public enum TruingStateType
    {
        [Description("未精修")]
        未精修 = 1,

        [Description("精修中")]
        精修中 = 2,

        [Description("精修完成")]
        精修完成 = 3,

        [Description("待返工")]
        待返工 = 4,
    }
}
