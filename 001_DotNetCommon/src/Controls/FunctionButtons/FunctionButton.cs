/*
 * Extends the WPF Button with three dependency properties: a corner radius and two background
 * brushes. A control template can bind to them for a rounded border and for its hover and pressed
 * looks. The window buttons below derive from it and change only the style key and the click
 * action.
 */
using DotNet.Common.Controls.FunctionButtons;
using System.Windows;
using System.Windows.Media;

namespace DotNet.Common.Controls.FunctionButtons
{
    /// <summary>
    /// 功能按钮
    /// </summary>
    public class FunctionButton : System.Windows.Controls.Button
    {
        public FunctionButton()
        {
            // Setting DefaultStyleKey makes WPF look up a theme style keyed by this type instead
            // of by Button. Without it, the plain Button template would be used.
            this.DefaultStyleKey = typeof(FunctionButton);
        }

        public static readonly DependencyProperty CornerRadiusProperty =
         DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(FunctionButton), new UIPropertyMetadata(new CornerRadius()));

        public static readonly DependencyProperty MouseOverBackgroundProperty =
            DependencyProperty.Register("MouseOverBackground", typeof(Brush), typeof(FunctionButton), new UIPropertyMetadata(new SolidColorBrush(Colors.LightBlue)));

        public static readonly DependencyProperty PressedBackgroundProperty =
            DependencyProperty.Register("PressedBackground", typeof(Brush), typeof(FunctionButton), new UIPropertyMetadata(new SolidColorBrush(Colors.LightBlue)));

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public Brush MouseOverBackground
        {
            get { return (Brush)GetValue(MouseOverBackgroundProperty); }
            set { SetValue(MouseOverBackgroundProperty, value); }
        }

        public Brush PressedBackground
        {
            get { return (Brush)GetValue(PressedBackgroundProperty); }
            set { SetValue(PressedBackgroundProperty, value); }
        }
    }
}
