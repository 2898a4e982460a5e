using System.Windows;

namespace DotNet.Common.Controls
{
    /// <summary>
    /// 功能窗口，弹出窗口的外壳
    /// </summary>
    public class FunctionWindow : Window
    {
    }
}
