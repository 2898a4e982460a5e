/*
 * Backup flag: 0 not backed up, which is the default, and 1 backed up.
 */
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 是否备份
    /// </summary>
    public enum IsStorageType
    {
        未备份 = 0,
        已备份 = 1,
    }
}
