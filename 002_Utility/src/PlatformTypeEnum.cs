/*
 * Application platforms numbered 1 to 3: store client, customer PC client and mobile app, each
 * with a display text.
 */
using System.ComponentModel;

namespace Utility
{
    /// <summary>
    /// 应用平台类型
    /// </summary>
    public enum PlatformTypeEnum
    {
        [Description("门店客户端")]
        门店客户端 = 1,
        [Description("客户PC端")]
        客户PC端 = 2,
        [Description("移动APP")]
        移动APP = 3
    }
}
