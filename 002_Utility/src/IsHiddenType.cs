/*
 * Client visibility flag: 0 is visible, the default, and 1 hidden.
 */
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 客户端是否可见
    /// </summary>
    public enum IsHiddenType
    {
        可见 = 0,
        隐藏 = 1
    }
}
