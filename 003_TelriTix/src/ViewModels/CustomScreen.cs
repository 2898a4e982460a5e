/*
 * Base screen that gives derived view models busy-state handling, background task helpers, message
 * and error pop-ups, clipboard copy and window opening. Both constructors get the notification
 * service and window manager from the IoC container, so the container must be set up before any
 * instance is created. The work runs in started tasks, while pop-ups are marshalled to the UI
 * dispatcher. Errors thrown by that work become error notifications and clear IsBusy.
 */
using DotNet.Common.IServices;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using TelriTix.Helpers;
using Caliburn.Micro;

namespace TelriTix.ViewModels
{
    public class CustomScreen : Screen
    {
        public INotifyService _iNotifyService;
        private bool _isBusy;

        private bool _isDefault;
        /// <summary>
        /// Starts as true, unlike IsDefault.
        /// </summary>
        private bool _isCancel = true;
        public IWindowManager _windowManager;

        /// <summary>
        /// One message box instance is shared by every AlertC call on this screen, so each call
        /// overwrites its message and timing.
        /// </summary>
        private readonly MessgeBoxViewModel box = new MessgeBoxViewModel("");

        public CustomScreen()
        {
            _iNotifyService = IoC.Get<INotifyService>();
            _windowManager = IoC.Get<IWindowManager>();
        }

        /// <summary>
        /// The string argument is ignored; setup is the same as in the parameterless constructor.
        /// </summary>
        public CustomScreen(string nul)
        {
            _iNotifyService = IoC.Get<INotifyService>();
            _windowManager = IoC.Get<IWindowManager>();
        }

        public bool IsDefault
        {
            get => _isDefault;
            set
            {
                if (_isDefault != value)
                {
                    _isDefault = value;
                    NotifyOfPropertyChange(() => IsDefault);
                }
            }
        }
        public bool IsCancel
        {
            get => _isCancel;
            set
            {
                if (_isCancel != value)
                {
                    _isCancel = value;
                    NotifyOfPropertyChange(() => IsCancel);
                }
            }
        }
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy != value)
                {
                    _isBusy = value;
                    NotifyOfPropertyChange(() => IsBusy);
                }
            }
        }
        /// <summary>
        /// 执行任务，任务开始后此窗体禁止操作，直到任务结束
        /// </summary>
        /// <param name="busyAction">主任务</param>
        /// <param name="busyDoneAction">主任务完成后自动执行</param>
        public void DoBusy(Action busyAction, Action busyDoneAction = null)
        {
            // Set on the calling thread before the task starts, so bindings see the busy state at
            // once.
            IsBusy = true;
            // Start queues the task on TaskScheduler.Current, which is the thread pool when not
            // called from inside a task, so both actions usually run off the UI thread and must
            // marshal any UI access themselves.
            new Task(() =>
            {
                try
                {
                    try
                    {
                        // If busyAction throws, busyDoneAction is skipped and the error is shown,
                        // and IsBusy still returns to false.
                        busyAction();
                        busyDoneAction?.Invoke();
                    }
                    catch (Exception ex)
                    {
                        AlertError(ex.Message);
                    }
                }
                finally
                {
                    IsBusy = false;
                }
            }).Start();
        }
        /// <summary>
        /// 执行任务，不阻塞
        /// </summary>
        /// <param name="backstageAction">主任务</param>
        /// <param name="backstageDoneAction">主任务完成后自动执行</param>
        public void DoInBackstage(Action backstageAction, Action backstageDoneAction = null)
        {
            // Unlike DoBusy, this leaves IsBusy alone, so the screen stays usable while the work
            // runs.
            new Task(() =>
            {
                try
                {
                    try
                    {
                        backstageAction();
                    }
                    catch (Exception ex)
                    {
                        AlertError(ex.Message);
                    }
                }
                finally
                {
                    // Runs from finally, so it fires even when backstageAction threw, after its error is shown.
                    backstageDoneAction?.Invoke();
                }
            }).Start();
        }
        public void CopyStringAction(object key)
        {
            // A null key, or one whose text is blank, copies nothing and leaves the clipboard as
            // it was.
            string k = key != null ? key.ToString() : string.Empty;
            if (!string.IsNullOrWhiteSpace(k))
                Clipboard.SetText(k);
        }
        public void AlertC(string msg, int delay = 3)
        {
            // JS takes the delay, but a delay of 3 or less with a message of 16 or more characters
            // is raised to 6. For example, "Saved" keeps 3, a 20-character message with the
            // default delay gets 6, and a delay of 10 stays 10. A null msg throws at the length
            // check.
            box.JS = delay;
            if (delay <= 3)
                if (msg.Length >= 16)
                    box.JS = 6;
            box.LoadMsg(msg);
            // Clears the busy flag before the dialog is shown.
            IsBusy = false;
            Dictionary<string, object> dic = new() { { "Title", "提示" } };
            // Invoke blocks the calling thread until the modal dialog closes, because ShowDialog
            // returns only then.
            ThreadingHelper.DispatcherInvoke((() =>
            {
                _windowManager.ShowDialog(box, null, dic);
            }));
        }

        public void AlertError(string msg)
        {
            // Clearing IsBusy here also ends the busy state when DoBusy or DoInBackstage report a
            // failure, before the notification appears on the UI thread.
            IsBusy = false;
            ThreadingHelper.DispatcherInvoke((() =>
            {
                _iNotifyService.Error(msg);
            }));
        }

        #region 窗口类

        public void ShowWindow(object window, string title, Dictionary<string, object> dicSetting = null)
        {
            Dictionary<string, object> dic;
            // With no settings, a new dictionary always gets a Title, even when title is null or
            // empty.
            if (dicSetting == null)
            {
                dic = new Dictionary<string, object>
                {
                    { "Title", title }
                };
            }
            else
            {
                // A supplied dictionary is used and changed in place. Title is added only when
                // title is non-empty and no Title key exists, so a Title the caller already set is
                // kept.
                dic = dicSetting;
                if (!string.IsNullOrEmpty(title))
                    if (!dic.ContainsKey("Title"))
                        dic.Add("Title", title);
            }
            _windowManager.ShowWindow(window, null, dic);
        }
        /// <summary>
        /// Uses the same settings handling as ShowWindow but opens the window modally, so the call
        /// returns only after it closes.
        /// </summary>
        public void ShowDialog(object window, string title, Dictionary<string, object> dicSetting = null)
        {
            Dictionary<string, object> dic;
            if (dicSetting == null)
            {
                dic = new Dictionary<string, object>
                {
                    { "Title", title }
                };
            }
            else
            {
                dic = dicSetting;
                if (!string.IsNullOrEmpty(title))
                    if (!dic.ContainsKey("Title"))
                        dic.Add("Title", title);
            }
            _windowManager.ShowDialog(window, null, dic);
        }

        #endregion 窗口类
    }
}
