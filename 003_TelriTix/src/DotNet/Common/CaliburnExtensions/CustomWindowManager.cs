/*
 * Makes Caliburn.Micro show every window this manager creates as a PopupShellView, and records
 * each one with WindowManagerExtension so CloseAll can reach it. The Export attribute lets the MEF
 * container hand this class out for IWindowManager.
 */
using System.Windows;
using Caliburn.Micro;
using DotNet.Common.CaliburnExtensions;
using DotNet.Common.Services;
using System.ComponentModel.Composition;

namespace DotNet.Common.CaliburnExtensions
{
    /// <summary>
    /// 指定新的呈现方式，自定义呈现Window时wpd:WindowChrome.WindowChrome
    /// </summary>
    [Export(typeof(IWindowManager))]
    public class CustomWindowManager : WindowManager
    {
       

        protected override Window EnsureWindow(object model, object view, bool isDialog)
        {
            PopupShellView window = null;
            // A view that is already a PopupShellView is used as the window itself; in this branch
            // an owner is set only for dialogs.
            if(view is PopupShellView)
            {
                window = CreateCustomWindow(view,true);
                var owner = InferOwnerOf(window);
                if (owner != null && isDialog)
                    window.Owner = owner;
            }
            // Any other view becomes the Content of a new PopupShellView.
            if(window==null)
                window = CreateCustomWindow(view, false);
            
            window.SetValue(View.IsGeneratedProperty, true);
            var owner2 = InferOwnerOf(window);

            // This second pass sets the owner whenever one is inferred, dialog or not, and centres
            // the window on it; with no owner the window centres on the screen.
            if (owner2 != null)
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                window.Owner = owner2;
            }
            else
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }

            if (isDialog)
                window.ResizeMode = ResizeMode.NoResize;
            WindowManagerExtension.AddToViewAliveList(window);

            return window;
        }

        public virtual PopupShellView CreateCustomWindow(object view,bool windowIsView)
        {
            PopupShellView window;
            if (windowIsView)
                window = view as PopupShellView;
            else
                window = new PopupShellView
                             {
                                 Content = view
                             };

            return window;

        }

    }
}
