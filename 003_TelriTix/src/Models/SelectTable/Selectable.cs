/*
 * Base for list items: IsSelected notifies bindings when it changes, while Text is a plain
 * auto-property that raises no notification.
 */
using Caliburn.Micro;

namespace TelriTix.Models.SelectTable
{
    public class Selectable : PropertyChangedBase
    {
        private bool _isSelected;

        public string Text { get; set; }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                if (_isSelected != value)
                {
                    _isSelected = value;
                    NotifyOfPropertyChange(() => IsSelected);
                }
            }
        }
    }
}
