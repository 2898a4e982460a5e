/*
 * Code-behind for a message box view that moves keyboard focus to its TryClose element once
 * loaded, so keyboard input reaches it first.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Threading;

namespace TelriTix.Views
{
    /// <summary>
    /// Interaction logic for MessgeBoxView.xaml
    /// </summary>
    public partial class MessgeBoxView : System.Windows.Controls.UserControl
    {
        public MessgeBoxView()
        {
            InitializeComponent();
        }

        private void CustomUserControl_Loaded(object sender, RoutedEventArgs e)
        {
            this.TryClose.Focus();
          
        }
    }
}
