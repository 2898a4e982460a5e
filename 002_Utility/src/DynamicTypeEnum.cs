/*
 * Activity record categories with fixed integers from 1 to 13, each carrying a Description
 * attribute whose text matches the member name and can be read through reflection.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 动态分类
    /// </summary>
    public enum DynamicTypeEnum
    {
        /// <summary>
        /// Numbering starts at 1, so a field of this type left at its default of 0 matches no
        /// member.
        /// </summary>
        [Description("注册成功")]
        注册成功 = 1,

        [Description("登录成功")]
        登录成功 = 2,

        [Description("分享App")]
        分享App = 3,

        [Description("分享相册")]
        分享相册 = 4,

        [Description("分享照片")]
        分享照片 = 5,

        [Description("创建相册")]
        创建相册 = 6,

        [Description("上传照片")]
        上传照片 = 7,

        [Description("下载照片")]
        下载照片 = 8,

        [Description("发表评论")]
        发表评论 = 9,

        [Description("发起选片")]
        发起选片 = 10,

        [Description("暂存选片")]
        暂存选片 = 11,

        [Description("完成选片")]
        完成选片 = 12,

        [Description("修改相册")]
        修改相册 = 13,
    }
}
