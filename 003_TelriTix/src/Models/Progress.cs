/*
 * Bindable progress state. Rate and Message raise change notifications only when the assigned
 * value differs, and Reset copies both values from another instance so that views bound to this
 * one update in place.
 */
using Caliburn.Micro;

namespace TelriTix.Models {
    public class Progress : PropertyChangedBase {
        #region Field

        private string message;
        private double rate;

        #endregion

        #region Properties

        public double Rate
        {
            get => rate;
            set
            {
                if (rate != value)
                {
                    rate = value;
                    NotifyOfPropertyChange(() => Rate);
                }
            }
        }
        public string Message
        {
            get => message;
            set
            {
                if (message != value)
                {
                    message = value;
                    NotifyOfPropertyChange(() => Message);
                }
            }
        }

        #endregion
        /// <summary>
        /// Copies values instead of replacing the instance, so existing bindings keep working; a
        /// null argument throws NullReferenceException.
        /// </summary>
        public void Reset(Progress progress)
        {           
            Rate = progress.Rate;
            Message = progress.Message;
        }
    }
}
