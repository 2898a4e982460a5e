/*
 * Starts the WPF application through a Caliburn.Micro bootstrapper backed by a MEF container, and
 * sends unhandled UI-thread exceptions to the notification service. AppBootstrapper's constructor
 * calls Initialize, which runs Configure to build the container and register the shared services.
 * Caliburn then resolves services through GetInstance, and OnStartup opens the main dialog.
 * App.HandleException resolves INotifyService from that same container, so it only works after
 * Configure has composed it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Windows.Threading;
using Caliburn.Micro;
using DotNet.Common;
using DotNet.Common.IServices;
using DotNet.Common.Services;
using TelriTix.ViewModels;
using DotNet.Common.Services.Notify;

namespace TelriTix
{
    public partial class App : Application
    {
        public App()
        {
            // Handling exceptions raised on the dispatcher thread lets the app report them and
            // keep running instead of terminating.
            DispatcherUnhandledException += App_DispatcherUnhandledException;
            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
        }

        public static void HandleException(Exception ex)
        {
            IoC.Get<INotifyService>().Error(ex.Message, ex);
        }

        private void App_DispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            HandleException(e.Exception);
            // Marking the exception handled stops WPF from shutting the application down after the
            // error is shown.
            e.Handled = true;
        }
    }

    public class AppBootstrapper : BootstrapperBase
    {
        CompositionContainer _container;
        public AppBootstrapper()
        : base(useApplication: true)
        {
            // Initialize calls Configure and, because useApplication is true, wires the
            // Application's Startup event to OnStartup.
            Initialize();  //开始初始化
        }

        protected override void OnStartup(object sender, StartupEventArgs e)
        {
            if (!Execute.InDesignMode)
                ShowRootViewModel(); //可以在这里加  ShowRootViewModel  程序和启动的时候显示窗口
        }
        private void ShowRootViewModel()
        {

            // Each key names a property that Caliburn sets on the generated window, and ShowDialog
            // blocks until that window closes.
            Dictionary<string, object> setting = new Dictionary<string, object>();
            setting.Add("Title", "图图水印助手 V1.0.4");
            setting.Add("Topmost", false);
            setting.Add("ResizeMode", ResizeMode.CanResize);
            setting.Add("SizeToContent", SizeToContent.Manual);
            setting.Add("Height", 565);
            setting.Add("Width", 960);
            if (!Execute.InDesignMode)
                IoC.Get<IWindowManager>().ShowDialog(new WatermarkImageViewModel(), null, setting);
        }


        protected override void Configure()
        {

            //没有在Web.Config里设置<connectionManagement> <add address = "*" maxconnection = "100" /> </connectionManagement>

            System.Net.ServicePointManager.DefaultConnectionLimit = 100;

            // The catalog covers every assembly in AssemblySource, so any type with an Export
            // attribute in those assemblies, such as an IWindowManager export, can be resolved.
            var catalog = new AggregateCatalog(AssemblySource.Instance.Select(x => new AssemblyCatalog(x)).OfType<ComposablePartCatalog>());
            //这一步是重头戏,加载Caliburn的ioc系统
            _container = new CompositionContainer(catalog);
            // The batch registers one shared instance of each service, plus the container itself,
            // before anything is resolved.
            var batch = new CompositionBatch();
            batch.AddExportedValue<IEventAggregator>(new EventAggregator());
            batch.AddExportedValue<INotifyService>(new NotifyService());
            batch.AddExportedValue<IViewAliveService>(new ViewAliveService());
            batch.AddExportedValue<IPopupWindowService>(new PopupWindowService());
            batch.AddExportedValue(_container);
            _container.Compose(batch);

            //初始化全局的配置项
            InitGlobalConfig();
        }

        /// <summary>
        /// 初始化全局的配置项
        /// </summary>
        private void InitGlobalConfig()
        {
            
        }


        protected override object GetInstance(Type serviceType, string key)
        {
            // An empty key means a lookup by type: IoC.Get<INotifyService>() arrives with a null
            // key and uses the contract name derived from INotifyService.
            string contract = string.IsNullOrEmpty(key) ? AttributedModelServices.GetContractName(serviceType) : key;
            var exports = _container.GetExportedValues<object>(contract);
            // When several exports share the contract, the first one returned wins; finding none
            // throws.
            if (exports.Count() > 0)
                return exports.First();
            throw new Exception(string.Format("Could not locate any instances of contract {0}.", contract));
        }

        protected override void OnUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            base.OnUnhandledException(sender, e);
        }
    }
}
