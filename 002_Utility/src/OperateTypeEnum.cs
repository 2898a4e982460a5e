/*
 * Storage capacity operations numbered 1 to 4: setup at registration, reset on return, and manual
 * increase or reclaim.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateTypeEnum
    {
        [Description("注册初始化")]
        注册初始化 = 1,
        [Description("用户回归容量复位")]
        用户回归容量复位 = 2,
        [Description("手动增加容量")]
        手动增加容量 = 3,
        [Description("手动回收容量")]
        手动回收容量 = 4,
    }
}
