using System.Collections.Generic;
using DotNet.Common.IServices;
using System.Windows;
using Microsoft.Practices.Prism.Regions;
using System.Reflection;

namespace DotNet.Common.Services
{
    /// <summary>
    /// Static entry point: the owner window, the window factory and the list of open windows are
    /// static fields, so every caller in the process shares them.
    /// </summary>
    public static class PopupService
    {
        #region 全局变量
        private static Window rootOwner = null;
        private static IViewAliveService viewAliveService =new ViewAliveService();
        private static IPopupWindowService popupWindowService = new PopupWindowService();
        #endregion
        #region 公开函数
        /// <summary>
        /// Only windows opened after this call get the new owner; windows already open keep their
        /// owner.
        /// </summary>
        public static void SetRootOwner(Window window)
        {
            rootOwner = window;
        }
        /// <summary>
        /// 单窗口弹出
        /// </summary>
        public static void SinglePopup(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            // The lookup uses the key from GetKey, so two views with the same DataContext find the
            // same window.
            var popupWindow = viewAliveService.FindAliveWindow(GetKey(view));
            if (popupWindow != null)
            {
                // For a singleton PopupWindow, Show brings back the same window: it restores,
                // unhides or activates it instead of opening a second one.
                popupWindow.Show();
            }
            else
            {
                PopupView(view, true, false, resizeMode);
            }
        }
        /// <summary>
        /// 无模式窗口弹出
        /// </summary>
        public static void Popup(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            PopupView(view, false, false, resizeMode);
        }
        /// <summary>
        /// 有模式窗口弹出
        /// </summary>
        public static void PopupDialog(this IRegionManager regionManager, object view, ResizeMode resizeMode = ResizeMode.NoResize)
        {
            PopupView(view, false, true, resizeMode);
        }
        /// <summary>
        /// 关闭弹出的窗口
        /// </summary>
        public static void ClosePopup(this IRegionManager regionManager)
        {
            // Closes every window in the list, then drops them from it in one step; Close does not
            // remove entries, so changing the list inside the loop is not a risk. A singleton
            // window cancels its own Closing and only hides, so it stays in the list and the next
            // SinglePopup shows that same window again.
            if (viewAliveService != null)
            {
                if (viewAliveService.AliveWindowList != null)
                {
                    foreach (var popupWindow in viewAliveService.AliveWindowList)
                    {
                        if (popupWindow != null)
                        {
                            popupWindow.Close();
                        }
                    }
                    viewAliveService.AliveWindowList.RemoveAll(window => window == null || !window.IsSingleton);
                }
            }
        }
        /// <summary>
        /// 关闭弹出的窗口
        /// </summary>
        public static void ClosePopup(this IRegionManager regionManager, object view)
        {
            var popupWindow = viewAliveService.FindAliveWindow(GetKey(view));
            if (popupWindow != null)
            {
                popupWindow.Close();
                // PopupWindow.Close sets IsClosed even when a Closing handler cancels the close;
                // a singleton only hides, so it stays in the list for the next SinglePopup.
                if (popupWindow.IsClosed && !popupWindow.IsSingleton)
                {
                    viewAliveService.AliveWindowList.Remove(popupWindow);
                }
            }
        }
        #endregion
        #region 私有函数
        /// <summary>
        /// Reads a public Title property by reflection, so views need no shared interface. With no
        /// such property the title is empty; a Title that is not a string throws on the cast.
        /// </summary>
        private static string GetTitle(object view)
        {
            var title = string.Empty;
            var t = view.GetType();
            var tf = t.GetProperty("Title");
            if (tf != null)
            {
                title = (string)tf.GetValue(view, null);
            }
            return title;
        }
        /// <summary>
        /// A view with a DataContext is keyed by the DataContext, so opening a new view for the
        /// same view model finds the window already open. A null view gets 0, which FindAliveWindow
        /// never matches.
        /// </summary>
        private static int GetKey(object view)
        {
            if (view == null)
            {
                return 0;
            }
            var fe = view as FrameworkElement;
            if (fe != null && fe.DataContext != null)
            {
                return fe.DataContext.GetHashCode();
            }
            else
            {
                return view.GetHashCode();
            }
        }
        private static void PopupView(object view,bool isSingleton,bool isDialog, ResizeMode resizeMode)
        {
            if (popupWindowService != null)
            {
                var window = popupWindowService.CreateWindow();
                window.Content = view;
                window.IsSingleton = isSingleton;
                window.Title = GetTitle(view);
                window.Key = GetKey(view);
                window.ResizeMode = resizeMode;
                window.Owner = rootOwner;
                // The window is added before it is shown because ShowDialog blocks until the
                // window closes; adding it afterwards would leave a modal window out of the list
                // while it is open.
                viewAliveService.AliveWindowList.Add(window);
                if (isDialog)
                    window.ShowDialog();
                else
                    window.Show();
            }
        }
        #endregion
    }
}
