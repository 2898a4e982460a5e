/*
 * Hidden flag with values 0 and 1 and no Description attributes.
 */
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 是否隐藏
    /// </summary>
    public enum IsHiddenEnum
    {
        未隐藏 = 0,
        已隐藏 = 1,
    }
}
