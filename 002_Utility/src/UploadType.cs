/*
 * Upload states numbered 1 to 3: in progress, complete and cancelled, each with a display text.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 上传状态
    /// </summary>
    public enum UploadType
    {
        [Description("上传中")]
        上传中 = 1,
        [Description("上传完成")]
        上传完成 = 2,
        [Description("取消上传")]
        取消上传 = 3
    }
}
