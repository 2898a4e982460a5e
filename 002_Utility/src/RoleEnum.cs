/*
 * Two roles; 普通用户 is 0, so an unset role field holds the ordinary user.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 角色
    /// </summary>
    public enum RoleEnum
    {
        [Description("普通用户")]
        普通用户 = 0,
        [Description("管理员")]
        管理员 = 1
    }
}
