/*
 * Shooting progress numbered 1 to 3, running from not shot through partly shot to finished.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 拍摄状态
    /// </summary>
    public enum ShootStateType
    {
        [Description("未拍摄")]
        未拍摄 = 1,

        [Description("部分拍摄")]
        部分拍摄 = 2,

        [Description("拍摄完成")]
        拍摄完成 = 3,
    }
}
