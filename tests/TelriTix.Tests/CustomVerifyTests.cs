/*
 * Checks CustomVerify against sample inputs: one passing text for each VerifyType, both
 * identity-number forms including one ending in X, and emails and path names that must be refused.
 */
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
                ("11010519491231002X", VerifyType.是身份证号),
                ("tutu@example.com", VerifyType.是邮箱), ("图片 1.jpg", VerifyType.包含特殊字符)
            })
                Assert.True(CustomVerify.StringCommonVerify(text, type, "错误"), type.ToString());
        }

        [Fact]
        public void BadEmailsAndPathCharactersAreTurnedDown()
        {
            Assert.False(CustomVerify.IsEmail("tutu@example"));
            Assert.False(CustomVerify.IsEmail("tutu example.com"));
            // A slash or curly quotes make Islegal2Path false, while the 包含特殊字符 case above expects
            // a name with a space and a dot to pass.
            Assert.False(CustomVerify.Islegal2Path("图片/1.jpg"));
            Assert.False(CustomVerify.Islegal2Path("“图片”"));
        }
    }
}
