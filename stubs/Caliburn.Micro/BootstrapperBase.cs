// 替身：Caliburn.Micro 的 WPF 部分（BootstrapperBase、AssemblySource），本机的 NuGet 不提供 Caliburn.Micro 包；建在 Caliburn.Micro.Core 之上，只有本程序调用的成员。
using System;
using System.Reflection;
using System.Windows;
using System.Windows.Threading;

namespace Caliburn.Micro
{
    /// <summary>
    /// 供 IoC 容器查找导出的程序集
    /// </summary>
    public static class AssemblySource
    {
        public static readonly BindableCollection<Assembly> Instance = new BindableCollection<Assembly>();
    }

    /// <summary>
    /// 程序启动器：配置 IoC，并把应用程序的启动和异常交给子类
    /// </summary>
    public class BootstrapperBase
    {
        private readonly bool _useApplication;

        protected BootstrapperBase(bool useApplication = true)
        {
            _useApplication = useApplication;
        }

        /// <summary>
        /// 初始化：登记程序集、接上 IoC 和 WPF 平台，再调用 Configure
        /// </summary>
        public void Initialize()
        {
            // Caliburn.Micro's Initialize returns early once it has run; this stub has no such
            // guard and adds the assembly and both handlers again on each call.
            AssemblySource.Instance.Add(GetType().Assembly);
            IoC.GetInstance = GetInstance;
            PlatformProvider.Current = new XamlPlatformProvider();
            Configure();
            if (_useApplication)
            {
                Application.Current.Startup += OnStartup;
                Application.Current.DispatcherUnhandledException += OnUnhandledException;
            }
        }

        protected virtual void Configure()
        {
        }

        protected virtual void OnStartup(object sender, StartupEventArgs e)
        {
        }

        protected virtual object GetInstance(Type service, string key)
        {
            return Activator.CreateInstance(service);
        }

        protected virtual void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
        }
    }
}
