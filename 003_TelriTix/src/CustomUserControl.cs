/*
 * Gives UserControls derived from it Enter-to-next-field navigation, treating Return like Tab.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;


namespace TelriTix
{
    /// <summary>
    /// 为了解决UserControl按回车键回调不了的解决办法
    /// </summary>
    public class CustomUserControl : UserControl
    {
        #region Constructors (2) 

        /// <summary>
        /// 为了解决UserControl按回车键回调不了的解决办法
        /// </summary>
        public CustomUserControl()
            : base()
        {
        }

        #endregion Constructors 

        #region Methods (2) 

        // Protected Methods (1) 

        /// <summary>
        /// 为了解决UserControl按回车键回调不了的解决办法
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Return is marked handled even when focus cannot move, and base.OnKeyDown still runs
            // afterwards.
            if (e.Key == Key.Return)
            {
                TraversalRequest tRequest = new TraversalRequest(
  FocusNavigationDirection.Next);
                // Keyboard.FocusedElement can be a ContentElement or null, hence the as-cast and
                // the null check.
                UIElement focusedElement = Keyboard.FocusedElement as UIElement;
                if (focusedElement != null)
                {
                    focusedElement.MoveFocus(tRequest);
                }
                e.Handled = true;
            }
            // Subclasses that override OnKeyDown can call OnKeyDownSkip below to reach
            // UserControl's handling directly and bypass this Return rule.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 避免重写的关键将按键传递出去，而不是处理; 
        /// </summary>
        /// <param name="e"></param>
        protected void OnKeyDownSkip(KeyEventArgs e) { base.OnKeyDown(e); }


        #endregion Methods 
    }
}
