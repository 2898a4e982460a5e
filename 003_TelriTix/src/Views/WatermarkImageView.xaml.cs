/*
 * Forwards the user's choices to the WatermarkImageViewModel held in DataContext. The location
 * toggle buttons pick the watermark position and behave like a radio group, the color picker sets
 * the font color, and the tab control sets the watermark type. Each of these handlers does nothing
 * when DataContext is not that view model. A mouse handler opens an external chat address.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using TelriTix.Enums;
using TelriTix.ViewModels;

namespace TelriTix.Views
{
    /// <summary>
    /// WatermarkImageView.xaml 的交互逻辑
    /// </summary>
    public partial class WatermarkImageView : UserControl
    {
        public WatermarkImageView()
        {
            InitializeComponent();
        }


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void Files_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void ToggleButton_Click(object sender, RoutedEventArgs e)
        {
            var viewModel = DataContext as WatermarkImageViewModel;
            if (viewModel == null)
                return;
            var toggleButton = sender as ToggleButton;
            // Click has already flipped IsChecked, so true means this button was just selected and
            // its siblings get cleared.
            if (toggleButton.IsChecked.Value)
            {
                // Every child of DoPosition must be a ToggleButton with a Tag, and Tags are compared
                // as text.
                foreach (UIElement element in this.DoPosition.Children)
                {
                    var currentToggleButton = element as ToggleButton;
                    if (currentToggleButton.Tag.ToString() != toggleButton.Tag.ToString())
                    {
                        currentToggleButton.IsChecked = false;
                    }
                }
            }
            else
            {
                // Clicking the selected button again would leave no location chosen, so it is
                // checked again.
                toggleButton.IsChecked = true;
            }
            WaterMarkLocationEnum locationEnum;
            // Tag text must name a WaterMarkLocationEnum member or be a number; otherwise the view
            // model keeps its previous location.
            if (Enum.TryParse(toggleButton.Tag.ToString(), out locationEnum))
            {
                viewModel.WaterMarkLocation = locationEnum;
            }

        }

        private void BgColorPicker_SelectedColorChanged(object sender, RoutedPropertyChangedEventArgs<Color?> e)
        {
            var viewModel = DataContext as WatermarkImageViewModel;
            if (viewModel == null)
                return;
            viewModel.FontColor = BgColorPicker.SelectedColor.Value;
        }

        private void CTab_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var viewModel = DataContext as WatermarkImageViewModel;
            if (viewModel == null)
                return;
            // The tab's position becomes the type, so reordering tabs changes which type each one
            // selects.
            viewModel.WaterType = CTab.SelectedIndex;
        }

        private void QQ_OnMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            System.Diagnostics.Process.Start(string.Format("http://wpa.qq.com/msgrd?V=1&uin={0}&Site=examplesite&Menu=yes", "10000"));
        }
    }
}
