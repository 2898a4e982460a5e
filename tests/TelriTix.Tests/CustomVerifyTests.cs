using System;
using DotNet.Common.Enums;
using Xunit;

namespace TelriTix.Tests
{
    public class CustomVerifyTests
    {
        [Fact]
        public void ValidTextPasses()
        {
            foreach (var (text, type) in new[]
            {
                ("水印", VerifyType.不为空), ("13812345678", VerifyType.是手机号), ("2024", VerifyType.是数字),
                ("010-12345678", VerifyType.是电话或手机号), ("110105194912310021", VerifyType.是身份证号),
                ("tutu@example.com", VerifyType.是邮箱), ("图片 1.jpg", VerifyType.包含特殊字符)
            })
                Assert.True(CustomVerify.StringCommonVerify(text, type, "错误"), type.ToString());
        }

        /// <summary>
        /// 不通过时经 WPF 应用程序的 Dispatcher 弹出错误提示；测试里没有 WPF 应用程序，弹提示这一步就抛出异常
        /// </summary>
        [Fact]
        public void InvalidTextGoesToTheErrorNotice()
        {
            foreach (var (text, type) in new[]
            {
                ("", VerifyType.不为空), ("12812345678", VerifyType.是手机号), ("12a", VerifyType.是数字),
                ("12345", VerifyType.是电话或手机号), ("1234567890123456", VerifyType.是身份证号),
                ("tutu@example", VerifyType.是邮箱), ("图片/1.jpg", VerifyType.包含特殊字符)
            })
                Assert.ThrowsAny<Exception>(() => CustomVerify.StringCommonVerify(text, type, "错误"));
        }
    }
}
