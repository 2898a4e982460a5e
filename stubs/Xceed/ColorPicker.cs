// 替身：Xceed WPF Toolkit（Xceed.Wpf.Toolkit）的 ColorPicker，本机的 NuGet 不提供该包；一个列出 Colors 里具名颜色的下拉框。
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// 颜色选择器
    /// </summary>
    public class ColorPicker : ComboBox
    {
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register("SelectedColor", typeof(Color?), typeof(ColorPicker), new PropertyMetadata(null, OnSelectedColorChanged));

        public static readonly RoutedEvent SelectedColorChangedEvent =
            EventManager.RegisterRoutedEvent("SelectedColorChanged", RoutingStrategy.Bubble, typeof(RoutedPropertyChangedEventHandler<Color?>), typeof(ColorPicker));

        public ColorPicker()
        {
            // The real Xceed ColorPicker offers colour palettes and an advanced editor; this stub
            // is only a drop-down of the static Colors properties, and setting SelectedColor from
            // code does not select an item.
            ItemsSource = typeof(Colors).GetProperties(BindingFlags.Public | BindingFlags.Static).ToList();
            DisplayMemberPath = "Name";
            SelectionChanged += (s, e) =>
            {
                SelectedColor = (Color?)(SelectedItem as PropertyInfo)?.GetValue(null, null);
                // 不让选择变化冒泡到外层的 TabControl
                e.Handled = true;
            };
        }

        public Color? SelectedColor
        {
            get { return (Color?)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        public event RoutedPropertyChangedEventHandler<Color?> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((ColorPicker)d).RaiseEvent(new RoutedPropertyChangedEventArgs<Color?>((Color?)e.OldValue, (Color?)e.NewValue, SelectedColorChangedEvent));
        }
    }
}
