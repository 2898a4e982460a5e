/*
 * Returns the hosting window to normal size when clicked, then runs the base Click handling.
 */
using System.Windows;
namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 还原按钮
    /// </summary>
    public class RestoreButton : FunctionButton
    {
        public RestoreButton()
        {
            this.DefaultStyleKey = typeof(RestoreButton);
        }

        protected override void OnClick()
        {
            Window win = Window.GetWindow(this);
            // Only a maximized window is changed; a minimized or normal window keeps its state.
            if (win.WindowState.Equals(WindowState.Maximized))
            {
                win.WindowState = WindowState.Normal;
            }
            base.OnClick();
        }
    }
}
