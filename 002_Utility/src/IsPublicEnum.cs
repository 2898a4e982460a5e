/*
 * Album access level from 0 to 2, with 私密相册 as the default 0.
 */
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 相册密码
    /// </summary>
    public enum IsPublicEnum
    {
        私密相册 = 0,
        受保护的 = 1,
        公开相册 = 2
    }
}
