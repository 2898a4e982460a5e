/*
 * Minimizes the hosting window on every click, whatever its state, before the usual Click handling
 * runs.
 */
using System.Windows;
namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 最小化按钮
    /// </summary>
    public class MinimizeButton : FunctionButton
    {
        public MinimizeButton()
        {
            this.DefaultStyleKey = typeof(MinimizeButton);
        }

        protected override void OnClick()
        {
            Window win = Window.GetWindow(this);
            win.WindowState = WindowState.Minimized;
            // Calling base last means Click handlers see the window already minimized.
            base.OnClick();
        }
    }
}
