/*
 * Two notification kinds, numbered 1 and 2, each with a Description display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 消息通知类型
    /// </summary>
    public enum InformTypeEnum
    {
        [Description("申请加入相册")]
        申请加入相册 = 1,
        [Description("邀请加入相册")]
        邀请加入相册 = 2
    }
}
