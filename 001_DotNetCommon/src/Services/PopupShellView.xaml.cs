/*
 * Code-behind for the window that PopupWindow wraps, derived from FunctionWindow; it only loads
 * its XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Effects;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using DotNet.Common.Controls;

namespace DotNet.Common.Services
{
    /// <summary>
    /// PopupShellView.xaml 的交互逻辑
    /// </summary>
    public partial class PopupShellView : FunctionWindow
    {   
        public PopupShellView()
        {
            InitializeComponent();
        }
    }
}
