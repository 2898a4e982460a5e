/*
 * Maximizes the window that hosts the button, which it finds from the button itself, then runs the
 * normal Button click handling.
 */
using System.Windows;

namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 最大化按钮
    /// </summary>
    public class MaximizeButton : FunctionButton
    {
        public MaximizeButton()
        {
            this.DefaultStyleKey = typeof(MaximizeButton);
        }
        protected override void OnClick()
        {
            Window win = Window.GetWindow(this);
            // An already maximized window is left as it is, so a repeated click changes nothing.
            if (!win.WindowState.Equals(WindowState.Maximized))
            {
                win.WindowState = WindowState.Maximized;
            }
            base.OnClick();
        }
    }
}
