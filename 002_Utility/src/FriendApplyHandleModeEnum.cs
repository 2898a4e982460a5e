using System.ComponentModel;

namespace Utility
{
    /// <summary>
    /// 好友申请处理方式
    /// </summary>
    public enum FriendApplyHandleModeEnum
    {
        /// <summary>
        /// 待处理
        /// </summary>
        [Description("待处理")]
        待处理 = 0,
        /// <summary>
        /// 接受
        /// </summary>
        [Description("接受")]
        接受 = 1,
        /// <summary>
        /// 忽略
        /// </summary>
        [Description("忽略")]
        忽略 = 2,
        /// <summary>
        /// 拒绝
        /// </summary>
        [Description("拒绝")]
        拒绝 = 3
    }
}
