/*
 * Builds message boxes, confirmations and a self-closing notice on top of MessageBoxContent. Each
 * box is hosted in a new window from PopupWindowService, owned by the window passed to
 * SetRootOwner. A button press first runs the caller's callback with the NotifyResult and then
 * closes the window. The service can also save a file chosen through a save dialog by downloading
 * it with WebClient.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Threading;
using DotNet.Common.Enums;
using DotNet.Common.IServices;
using DotNet.Common.Services.Notify;
using Microsoft.Win32;

namespace DotNet.Common.Services.Notify
{
    public class NotifyService : INotifyService
    {
        #region private accessors

        /// <summary>
        /// While this is null, the popups and the save dialog have no owner window.
        /// </summary>
        private Window _rootOwner = null;
        /// <summary>
        /// Every dialog gets its own new window from this service; windows are not reused.
        /// </summary>
        private IPopupWindowService _popupWindowService = new PopupWindowService();
        #endregion
        public NotifyService()
        {
        }
        #region INotifyService implementation
        /// <summary>
        /// These four are plain auto-properties with no change notification, so bindings do not see
        /// updates to them.
        /// </summary>
        public bool IsBusy
        {
            get;
            set;
        }
        public string BusyTitle
        {
            get;
            set;
        }
        public bool IsIndeterminate
        {
            get;
            set;
        }
        public double ProgressValue
        {
            get;
            set;
        }
        public void SetRootOwner(Window window)
        {
            _rootOwner = window;
        }
        /// <summary>
        /// Shows a modal OK box with the error icon and a fixed title.
        /// </summary>
        public void Error(string message, Exception exception = null)
        {
            Alert(message, "错误", NotifyType.OK, NotifyIcon.Error);
        }

        public void Alert(string message, string title = "提示", NotifyType notifyType = NotifyType.OK, NotifyIcon notifyIcon = NotifyIcon.Alert)
        {
            ShowDialogPopupWindow(message, null, title, notifyType, notifyIcon);
        }
        public void Confirm(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = NotifyType.OKCancel, NotifyIcon notifyIcon = NotifyIcon.Confirm)
        {
            ShowDialogPopupWindow(message, confirmClosed, title, notifyType, notifyIcon);
        }
        public void ConfirmDelete(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = NotifyType.OKCancel, NotifyIcon notifyIcon = NotifyIcon.Delete)
        {
            ShowDialogPopupWindow(message, confirmClosed, title, notifyType, notifyIcon);

        }
        /// <summary>
        /// Same as Confirm, but with a Yes, No and Cancel default and its own title.
        /// </summary>
        public void Warning(string message, Action<NotifyResult> warningClosed, string title = "警告", NotifyType notifyType = NotifyType.YesNoCancel, NotifyIcon notifyIcon = NotifyIcon.Confirm)
        {
            Confirm(message, warningClosed, title, notifyType, notifyIcon);
        }
        /// <summary>
        /// Shows the countdown box modelessly and returns at once. The callback drops the
        /// NotifyResult and runs only on a button press; closing by timeout never calls
        /// notifyAction.
        /// </summary>
        public void Notify(string message, int interval = 10, Action notifyAction = null)
        {
            CreateCountdownDialogWindow(message, r => notifyAction?.Invoke(), "通知", NotifyType.OK, NotifyIcon.Alert, interval).Show();
        }
        /// <summary>
        /// Returns false when the dialog is cancelled. Otherwise it downloads synchronously from
        /// fileSourcePath to the chosen path and returns true; a failed download throws instead of
        /// returning.
        /// </summary>
        public bool SaveFileForUser(string title, string fileName, string fileExt, string fileSourcePath, string filter = "")
        {
            var dialog = new SaveFileDialog { Title = title, FileName = fileName, DefaultExt = fileExt, Filter = filter };
            var result = _rootOwner != null ? dialog.ShowDialog(_rootOwner) : dialog.ShowDialog();
            if (result != true)
                return false;
            using (var client = new WebClient())
                client.DownloadFile(fileSourcePath, dialog.FileName);
            return true;
        }
        #endregion
        #region private function
        /// <summary>
        /// Blocks until the window closes. A button press runs closedAction before Close. Closing
        /// the window by other means skips the callback.
        /// </summary>
        private void ShowDialogPopupWindow(string message, Action<NotifyResult> closedAction, string title, NotifyType notifyType, NotifyIcon notifyIcon)
        {
            var window = _popupWindowService.CreateWindow();
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;
            var messageBoxContent = new MessageBoxContent()
            {
                DataContext = message,
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };
            messageBoxContent.MessageBoxClick += (s, r) =>
            {
                if (closedAction != null)
                {
                    closedAction(r);
                }
                window.Close();
            };
            window.Content = messageBoxContent;
            window.ShowDialog();        
        }
        /// <summary>
        /// Builds the box without showing it, so the caller decides between Show and ShowDialog.
        /// IsClosed is set to true here, overwriting the false value set by PopupWindow's
        /// constructor.
        /// </summary>
        public IWindow CreateDialogPopupWindow(string message, Action<NotifyResult> closedAction, string title, NotifyType notifyType, NotifyIcon notifyIcon)
        {
            var window = _popupWindowService.CreateWindow();
            window.IsClosed = true;
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;
            var messageBoxContent = new MessageBoxContent()
            {
                DataContext = message,
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };
            messageBoxContent.MessageBoxClick += (s, r) =>
            {
                if (closedAction != null)
                {
                    closedAction(r);
                }
                window.Close();
                window.IsClosed = true;
            };
            window.Content = messageBoxContent;
            return window;
        }
        /// <summary>
        /// Like CreateDialogPopupWindow, but the text carries a minutes-and-seconds countdown and a
        /// one-second DispatcherTimer closes the window on its own. With 10, the tenth tick brings
        /// the count to zero and closes the window about ten seconds after Start.
        /// </summary>
        public IWindow CreateCountdownDialogWindow(string message, Action<NotifyResult> closedAction, string title, NotifyType notifyType, NotifyIcon notifyIcon,int countdownSecond)
        {
            var window = _popupWindowService.CreateWindow();
            window.IsClosed = true;
            window.ResizeMode = ResizeMode.NoResize;
            window.Title = title;
            window.Owner = _rootOwner;
            var mbc = new MessageBoxContent()
            {
                DataContext = string.Format("{0} {1}",message, CountdownStrBySecond(countdownSecond)),
                ShowButtonType = notifyType,
                ShowIconType = notifyIcon
            };
            // The click handler stops this timer so that a later tick cannot close the window
            // again.
            var timer = new DispatcherTimer();
            mbc.MessageBoxClick += (s, r) =>
            {
                timer.Stop();
                if (closedAction != null)
                {
                    closedAction(r);
                }
                window.Close();
                window.IsClosed = true;
            };
            window.Content = mbc;
            timer.Interval = new TimeSpan(TimeSpan.TicksPerSecond);
            timer.Start();
            // Each tick redraws the text with the current count before decrementing it, then
            // checks for zero.
            timer.Tick += (s, r) =>
            {
                mbc.DataContext = string.Format("{0} {1}", message, CountdownStrBySecond(countdownSecond));
                countdownSecond--;
                if (countdownSecond == 0)
                {
                    timer.Stop();
                    window.Close();
                }
            };
            return window;
        }
        /// <summary>
        /// Splits seconds into whole minutes and the remainder, so 125 gives 2 minutes and 5
        /// seconds in the displayed format.
        /// </summary>
        private string CountdownStrBySecond(int second)
        {
            int min = second / 60;
            var realSecond = second % 60;
            return String.Format("{0}分{1}秒", min, realSecond);
        }
        #endregion
    }
}
