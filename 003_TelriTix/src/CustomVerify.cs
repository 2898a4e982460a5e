/*
 * Validates user input against a fixed set of formats and reports failures through INotifyService.
 * StringCommonVerify and TextBoxCommonVerify choose a regex or character check by VerifyType. On
 * failure they pass errorMsg to AlertError, and the TextBox variant also selects the text and
 * focuses the box so the user can retype. RequiredTextBox and VerifyPhoneCode are shortcuts that
 * build their own message from a field title. Every check returns false on failure and true
 * otherwise.
 */
using System;
using System.Windows.Controls;
using System.Text.RegularExpressions;
using DotNet.Common.Enums;
using DotNet.Common.IServices;
using Caliburn.Micro;
using TelriTix.Helpers;

namespace TelriTix
{
    public class CustomVerify
    {
        /// <summary>
        /// 普通验证框
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="vtype"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static bool StringCommonVerify(string txt, VerifyType vtype, string errorMsg)
        {

            // Starts true, so a VerifyType with no case below passes without any check.
            bool flag = true;


            switch (vtype)
            {
                case VerifyType.不为空:
                    // Only 不为空 accepts null. The regex checks throw ArgumentNullException on a
                    // null string, and Islegal2Path throws NullReferenceException.
                    flag = !(string.IsNullOrEmpty(txt));
                    break;
                case VerifyType.是手机号:
                    flag = IsHandset(txt);
                    break;
                case VerifyType.是数字:
                    flag = IsNumber(txt);
                    break;
                // The mobile pattern is tried first; a landline with an optional area code, a
                // hyphen and 6–8 digits is accepted only if the mobile pattern fails.
                case VerifyType.是电话或手机号:
                    flag = IsHandset(txt);
                    if (!flag)
                        flag = IsTelephone(txt);
                    break;
                case VerifyType.是身份证号:
                    flag = IsIDcard(txt);
                    break;
                case VerifyType.是邮箱:
                    flag = IsEmail(txt);
                    break;
                case VerifyType.包含特殊字符:
                    // Islegal2Path returns true when none of the path-illegal characters appear,
                    // so a true flag here means the text is free of them.
                    flag = Islegal2Path(txt);
                    break;
            }
            if (!flag)
            {
                AlertError(errorMsg);
                return false;
            }
            else
                return flag;



        }

        /// <summary>
        /// 验证TextBox控件输入是否通过
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="vtype"></param>
        /// <param name="errorMsg"></param>
        /// <returns></returns>
        public static bool TextBoxCommonVerify(TextBox txt, VerifyType vtype, string errorMsg)
        {
            bool flag = true;


            switch (vtype)
            {
                case VerifyType.不为空:
                    flag = !(string.IsNullOrEmpty(txt.Text));
                    break;
                case VerifyType.是手机号:
                    flag = IsHandset(txt.Text);
                    break;
                case VerifyType.是数字:
                    flag = IsNumber(txt.Text);
                    break;
                case VerifyType.是电话或手机号:
                    flag = IsHandset(txt.Text);
                    if (!flag)
                        flag = IsTelephone(txt.Text);
                    break;
                case VerifyType.是身份证号:
                    flag = IsIDcard(txt.Text);
                    break;
                case VerifyType.是邮箱:
                    flag = IsEmail(txt.Text);
                    break;
                case VerifyType.包含特殊字符:
                    flag = Islegal2Path(txt.Text);
                    break;
            }
            if (!flag)
            {
                AlertError(errorMsg);
                // Selecting and focusing the failed box lets the user overwrite the bad value at
                // once.
                txt.SelectAll();
                txt.Focus();
                return false;
            }
            else
                return flag;
        }

        /// <summary>
        /// 验证是否为空并弹出提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="txtTitle"></param>
        /// <returns></returns>
        public static bool RequiredTextBox(TextBox txt, string txtTitle)
        {
            bool flag = true;
            // Text made only of whitespace is not empty by this test, so it passes.
            if (string.IsNullOrEmpty(txt.Text))
            {
                AlertError(string.Format("{0} 不能为空！", txtTitle));
                txt.Focus();
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 验证是否为空并弹出提示
        /// </summary>
        /// <param name="txt"></param>
        /// <param name="txtTitle"></param>
        /// <returns></returns>
        public static bool RequiredTextBox(string txt, string txtTitle)
        {
            bool flag = true;
            if (string.IsNullOrEmpty(txt))
            {
                AlertError(string.Format("{0} 不能为空！", txtTitle));
                flag = false;
            }
            return flag;
        }
        /// <summary>
        /// 验证手机号格式并且弹出提示
        /// </summary>
        /// <param name="txt"></param>
        public static bool VerifyPhoneCode(TextBox txt, string txtTitle = "电话号码")
        {
            if (!IsHandset(txt.Text))
            {
                AlertError(string.Format("{0} 格式不正确！", txtTitle));
                txt.Focus();
                return false;
            }
            return true;
        }





        /// <summary>
        /// UI线程中弹出提示信息
        /// </summary>
        /// <param name="msg"></param>
        private static void Alert(string msg)
        {
            ThreadingHelper.DispatcherInvoke(() =>
            {
                IoC.Get<INotifyService>().Alert(msg, "提示", NotifyType.OK, NotifyIcon.Alert);

            });

        }
        /// <summary>
        /// UI线程中弹出提示信息
        /// </summary>
        /// <param name="msg"></param>
        private static void AlertError(string msg)
        {
            // The notice goes through ThreadingHelper.DispatcherInvoke, and INotifyService is
            // looked up on each call, so the IoC container must already be configured.
            ThreadingHelper.DispatcherInvoke(() =>
            {
                IoC.Get<INotifyService>().Error(msg);

            });

        }
        /// <summary>
        /// 验证电话号码
        /// </summary>
        /// <param name="str_telephone"></param>
        /// <returns></returns>
        static bool IsTelephone(string str_telephone)
        {

            // Accepts an optional 3–4 digit area code with a hyphen, then 6–8 digits:
            // "0755-1234567" passes, while "07551234567" has 11 unbroken digits and fails.
            return Regex.IsMatch(str_telephone, @"^(\d{3,4}-)?\d{6,8}$");

        }
        /// <summary>
        /// 验证手机号
        /// </summary>
        /// <param name="str_handset"></param>
        /// <returns></returns>
        static bool IsHandset(string str_handset)
        {
            // Eleven digits in total: a leading 1, a second digit from 3 to 9, then nine more.
            // Spaces or a +86 prefix make it fail.
            return Regex.IsMatch(str_handset, @"^1[3456789]\d{9}$");

        }
        /// <summary>
        /// 验证身份证
        /// </summary>
        /// <param name="str_idcard"></param>
        /// <returns></returns>
        static bool IsIDcard(string str_idcard)
        {

            // Either 18 characters (17 digits, then a digit, X or x) or 15 digits; the check digit
            // itself is not verified.
            return Regex.IsMatch(str_idcard, @"(^\d{17}[\dXx]$)|(^\d{15}$)");

        }
        /// <summary>
        /// 验证是否是数字
        /// </summary>
        /// <param name="str_number"></param>
        /// <returns></returns>
        static bool IsNumber(string str_number)
        {
            // The * quantifier lets an empty string count as a number, so 是数字 passes empty input.
            return Regex.IsMatch(str_number, "^[0-9]*$");
        }
        /// <summary>
        /// 验证邮政编码
        /// </summary>
        /// <param name="str_postalcode"></param>
        /// <returns></returns>
        static bool IsPostalcode(string str_postalcode)
        {
            return Regex.IsMatch(str_postalcode, @"^\d{6}$"); ;
        }
        /// <summary>
        /// 验证邮箱
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool IsEmail(string inputData)
        {
            return Regex.IsMatch(inputData, @"^\w+([-+.]\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*$");
        }
        /// <summary>
        /// 验证是否有特殊字符
        /// </summary>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public static bool Islegal2Path(string inputData)
        {

            char[] illegalArray ={  '\\', '/', ':', '?', '\"', '“', '”', '<', '>', '|', '*' };
            // Trim only strips whitespace, which is not in the list, so it does not change the
            // result. Each match is counted, and any count above zero fails.
            char[] temArray = inputData.Trim().ToCharArray();
            int flag = 0;
            for (int i = 0; i < illegalArray.Length; i++)
            {
                for (int j = 0; j < temArray.Length; j++)
                    if (illegalArray[i] == temArray[j])
                        flag++;
            }
            if (flag > 0)
            {
                return false;
            }

            return true;
        }





    }
}
