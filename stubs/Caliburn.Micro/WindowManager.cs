// 替身：Caliburn.Micro 的 WPF 窗口管理（IWindowManager、WindowManager、View），本机的 NuGet 不提供 Caliburn.Micro 包；只有本程序调用的成员和它的视图用到的约定。
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Caliburn.Micro
{
    /// <summary>
    /// 以窗口或对话框显示视图模型
    /// </summary>
    public interface IWindowManager
    {
        bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null);

        void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null);
    }

    /// <summary>
    /// 视图的附加属性
    /// </summary>
    public static class View
    {
        /// <summary>
        /// 是否由窗口管理器生成
        /// </summary>
        public static readonly DependencyProperty IsGeneratedProperty =
            DependencyProperty.RegisterAttached("IsGenerated", typeof(bool), typeof(View), new PropertyMetadata(false));
    }

    public class WindowManager : IWindowManager
    {
        public virtual bool? ShowDialog(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            return CreateWindow(rootModel, true, context, settings).ShowDialog();
        }

        public virtual void ShowWindow(object rootModel, object context = null, IDictionary<string, object> settings = null)
        {
            CreateWindow(rootModel, false, context, settings).Show();
        }

        /// <summary>
        /// 找到视图、绑定、放进窗口、应用设置并激活视图模型
        /// </summary>
        protected virtual Window CreateWindow(object rootModel, bool isDialog, object context, IDictionary<string, object> settings)
        {
            var view = LocateView(rootModel);
            view.DataContext = rootModel;
            BindByConvention(rootModel, view);
            var window = EnsureWindow(rootModel, view, isDialog);
            foreach (var setting in settings ?? new Dictionary<string, object>())
                window.GetType().GetProperty(setting.Key)?.SetValue(window, setting.Value, null);
            (rootModel as IViewAware)?.AttachView(view, context);
            ScreenExtensions.TryActivateAsync(rootModel);
            window.Closed += (s, e) => ScreenExtensions.TryDeactivateAsync(rootModel, true);
            return window;
        }

        /// <summary>
        /// 把视图放进一个普通窗口
        /// </summary>
        protected virtual Window EnsureWindow(object model, object view, bool isDialog)
        {
            // Caliburn.Micro's EnsureWindow also sizes the window to its content, marks the view
            // IsGenerated and sets an inferred owner to centre on; this stub only wraps the view
            // in a plain Window.
            return view as Window ?? new Window { Content = view };
        }

        /// <summary>
        /// 推断窗口的所有者：活动窗口，否则主窗口，但不是窗口自己
        /// </summary>
        protected Window InferOwnerOf(Window window)
        {
            var application = Application.Current;
            if (application == null)
                return null;
            var owner = application.Windows.OfType<Window>().FirstOrDefault(w => w.IsActive && w != window) ?? application.MainWindow;
            return owner == window ? null : owner;
        }

        /// <summary>
        /// TelriTix.ViewModels.XViewModel 的视图是同一程序集里的 TelriTix.Views.XView；本身是界面元素的模型就是自己的视图
        /// </summary>
        private static FrameworkElement LocateView(object model)
        {
            if (model is FrameworkElement element)
                return element;
            var type = model.GetType();
            // A missing view type throws here, whereas Caliburn.Micro's ViewLocator returns a
            // TextBlock saying the view cannot be found.
            var viewName = type.FullName.Replace(".ViewModels.", ".Views.");
            viewName = viewName.Substring(0, viewName.Length - "Model".Length);
            var viewType = type.Assembly.GetType(viewName, true);
            return (FrameworkElement)System.Activator.CreateInstance(viewType);
        }

        /// <summary>
        /// 按名称约定绑定：按钮调用同名（或同名加 Async）的方法，其余控件绑定同名属性
        /// </summary>
        private static void BindByConvention(object model, FrameworkElement view)
        {
            // Caliburn.Micro's ViewModelBinder also binds Can… guard members to IsEnabled and
            // handles far more control types; this stub binds only these five kinds of element.
            var type = model.GetType();
            var methods = type.GetMethods();
            var names = methods.Select(m => m.Name.EndsWith("Async") ? m.Name.Substring(0, m.Name.Length - 5) : m.Name)
                .Concat(type.GetProperties().Select(p => p.Name)).Distinct();
            foreach (var name in names)
            {
                var element = view.FindName(name);
                var method = methods.FirstOrDefault(m => (m.Name == name || m.Name == name + "Async") && m.GetParameters().All(p => p.IsOptional));
                if (element is ButtonBase button && method != null)
                {
                    button.Click += (s, e) => method.Invoke(model, method.GetParameters().Select(p => p.DefaultValue).ToArray());
                    continue;
                }
                if (element == null || type.GetProperty(name) == null)
                    continue;
                var binding = new Binding(name) { Mode = BindingMode.TwoWay, UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged };
                if (element is TextBox textBox)
                    textBox.SetBinding(TextBox.TextProperty, binding);
                else if (element is RangeBase range)
                    range.SetBinding(RangeBase.ValueProperty, binding);
                else if (element is Image image)
                    image.SetBinding(Image.SourceProperty, new Binding(name));
                else if (element is TextBlock textBlock)
                    textBlock.SetBinding(TextBlock.TextProperty, new Binding(name));
            }
        }
    }
}
