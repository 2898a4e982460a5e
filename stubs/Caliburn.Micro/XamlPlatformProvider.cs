// 替身：Caliburn.Micro 的 WPF 平台（本机的 NuGet 不提供 Caliburn.Micro 包），建在 Caliburn.Micro.Core 的 DefaultPlatformProvider 之上。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

namespace Caliburn.Micro
{
    /// <summary>
    /// WPF 平台：经应用程序的 Dispatcher 回到 UI 线程，并能关闭视图所在的窗口
    /// </summary>
    public class XamlPlatformProvider : DefaultPlatformProvider
    {
        public override bool InDesignMode => DesignerProperties.GetIsInDesignMode(new DependencyObject());

        public override void OnUIThread(Action action)
        {
            if (Application.Current.Dispatcher.CheckAccess())
                action();
            else
                Application.Current.Dispatcher.Invoke(action);
        }

        public override void BeginOnUIThread(Action action)
        {
            Application.Current.Dispatcher.BeginInvoke(action);
        }

        /// <summary>
        /// 在 UI 线程上关闭每个视图所在的窗口
        /// </summary>
        public override Func<CancellationToken, Task> GetViewCloseAction(object viewModel, ICollection<object> views, bool? dialogResult)
        {
            return token =>
            {
                OnUIThread(() =>
                {
                    foreach (var view in views.OfType<DependencyObject>().ToList())
                    {
                        var window = view as Window ?? Window.GetWindow(view);
                        if (window == null)
                            continue;
                        if (dialogResult != null)
                            window.DialogResult = dialogResult;
                        else
                            window.Close();
                    }
                });
                return Task.CompletedTask;
            };
        }
    }
}
