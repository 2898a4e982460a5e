/*
 * Deletion marker: 0 not deleted, the default value, and 1 deleted.
 */
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 数据删除标识
    /// </summary>
    public enum MarkDeleteType
    {
        未删除 = 0,
        已删除 = 1,
    }
}
