/*
 * Studio client log event types, numbered 1 to 25 inside the region plus 404 for runtime errors,
 * each with a display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 客户端日志类型
    /// </summary>
    public enum StudioLogTypeEnum
    {
        #region 影楼端
        [Description("安装成功")]
        安装成功 = 1,

        [Description("卸载成功")]
        卸载成功 = 2,

        [Description("打开界面")]
        打开界面 = 3,

        [Description("登录成功")]
        登录成功 = 4,

        [Description("登录失败")]
        登录失败 = 5,

        [Description("注册成功")]
        注册成功 = 6,

        [Description("注册失败")]
        注册失败 = 7,

        [Description("新增")]
        新增 = 8,

        [Description("修改")]
        修改 = 9,

        [Description("删除")]
        删除 = 10,

        /// <summary>
        /// Codes 11 to 14 carry the _云 suffix and 15 to 18 the _本地 suffix, so cloud photo actions
        /// and local file actions get separate codes.
        /// </summary>
        [Description("添加照片_云")]
        添加照片_云 = 11,

        [Description("上传照片_云")]
        上传照片_云 = 12,

        [Description("下载照片_云")]
        下载照片_云 = 13,

        [Description("删除照片_云")]
        删除照片_云 = 14,

        [Description("添加文件_本地")]
        添加文件_本地 = 15,

        [Description("上传文件_本地")]
        上传文件_本地 = 16,

        [Description("获取文件_本地")]
        获取文件_本地 = 17,

        [Description("删除文件_本地")]
        删除文件_本地 = 18,

        /// <summary>
        /// Codes 19 to 25 cover photo selection from starting through printing and export.
        /// </summary>
        [Description("发起选片")]
        发起选片 = 19,

        [Description("暂存选片")]
        暂存选片 = 20,

        [Description("完成选片")]
        完成选片 = 21,

        [Description("打印预览选片")]
        打印预览选片 = 22,

        [Description("直接打印选片")]
        直接打印选片 = 23,

        [Description("导出Excel清单")]
        导出Excel清单 = 24,

        [Description("导出选片成功")]
        导出选片成功 = 25,

        #endregion

        /// <summary>
        /// This member sits outside the region at 404, which leaves 26 to 403 unnamed; casting one
        /// of those integers gives a value with no member.
        /// </summary>
        [Description("运行出错了")]
        运行出错了 = 404
    }
}
