/*
 * Keeps a static list of open popup windows in one ViewAliveService so they can be closed
 * together. AddToViewAliveList wraps each window in a PopupWindow keyed by a hash. CloseAll closes
 * every listed entry and then empties the list.
 */
using System.Windows;
using Caliburn.Micro;
using DotNet.Common.IServices;
using DotNet.Common.Services;

namespace DotNet.Common.CaliburnExtensions
{
    public static class WindowManagerExtension
    {
        private static readonly IViewAliveService viewAliveService=new ViewAliveService();
        /// <summary>
        /// 关闭所有的对话框
        /// </summary>
        /// <param name="windowManager"></param>
        public static void CloseAll(this IWindowManager windowManager)
        {
            if (viewAliveService != null)
            {
                if (viewAliveService.AliveWindowList != null)
                {
                    foreach (IWindow window in viewAliveService.AliveWindowList)
                    {
                        if (window != null)
                            window.Close();
                    }
                    // Clearing after the loop rather than inside it keeps the foreach from failing
                    // on a modified collection.
                    viewAliveService.AliveWindowList.Clear();
                }
            }
        }

        /// <summary>
        /// 添加到活动的视图列表
        /// </summary>
        /// <param name="window"></param>
        public static void AddToViewAliveList(PopupShellView window)
        {
            PopupWindow win = new PopupWindow(window);
            if (win.Content != null)
                win.Key = GetKey(win.Content);
            else
                win.Key = GetKey(win);

            viewAliveService.AliveWindowList.Add(win);
        }

        private static int GetKey(object view)
        {
            if(view==null)
                return 0;
            var fe=view as FrameworkElement;
            // Uses the DataContext hash when there is one, so the key follows the view model;
            // otherwise it uses the view's own hash, and 0 for null.
            if(fe!=null&&fe.DataContext!=null)
                return fe.DataContext.GetHashCode();
            return view.GetHashCode();
        }

    }
}
