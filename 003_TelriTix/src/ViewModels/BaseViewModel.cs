/*
 * Abstract base that gives view models a bindable IsBusy flag, which raises a change notification
 * only when its value changes.
 */
using Caliburn.Micro;

namespace TelriTix.ViewModels
{
    public abstract class BaseViewModel : PropertyChangedBase
    {
        private bool _isBusy;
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
    }
}
