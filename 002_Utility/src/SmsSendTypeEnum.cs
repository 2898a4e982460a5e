/*
 * SMS kinds: 1 for verification codes and 2 for member notices.
 */
using System.ComponentModel;
using Utility.Extensions;

namespace Utility
{
    /// <summary>
    /// 短信发送类型
    /// </summary>
    public enum SmsSendTypeEnum
    {
        [Description("验证码")]
        验证码 = 1,

        [Description("会员通知")]
        会员通知 = 2

    }
}
