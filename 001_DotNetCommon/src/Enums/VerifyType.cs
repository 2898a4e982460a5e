/*
 * Kinds of string check that CustomVerify.StringCommonVerify applies to a text.
 */
namespace DotNet.Common.Enums
{
    /// <summary>
    /// 验证类型
    /// </summary>
    public enum VerifyType
    {
        不为空,
        是手机号,
        是数字,
        是电话或手机号,
        是身份证号,
        是邮箱,
        包含特殊字符
    }
}
