/*
 * Message kinds numbered 0 to 7, with display texts covering album join requests, chats, new
 * uploads, membership changes and friend requests.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 操作类型
    /// </summary>
    public enum MqttMsgTypeEnum
    {
        /// <summary>
        /// Because this member is 0, it is also the default of any unset field of this type.
        /// </summary>
        [Description("发起加入相册申请")]
        发起加入相册申请 = 0,
        [Description("已处理加入相册申请")]
        已处理加入相册申请 = 1,
        [Description("好友1V1聊天消息")]
        好友1V1聊天消息 = 2,
        [Description("相册聊天消息")]
        相册聊天消息 = 3,
        [Description("相册有新照片上传消息")]
        相册有新照片上传消息 = 4,
        [Description("相册有新的用户加入或移除")]
        相册有新的用户加入或移除 = 5,
        [Description("您被加入或移出了相册")]
        您被加入或移出了相册 = 6,
        [Description("好友申请消息")]
        好友申请消息 = 7,
    }
}
