/*
 * Employment status where 离职 is 0, so an unset field of this type holds it.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 员工状态
    /// </summary>
    public enum StaffStatusEnum
    {
        [Description("离职")]
        离职 = 0,
        [Description("在职")]
        在职 = 1,
    }
}
