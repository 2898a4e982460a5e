/*
 * Shows a text message in a Caliburn.Micro screen that closes itself after a countdown: the
 * constructor sets the message and starts a one-second timer, each tick lowers JS, and the screen
 * closes once JS reaches zero.
 */
using Caliburn.Micro;
using System.ComponentModel.Composition;

namespace TelriTix.ViewModels
{
    [Export(typeof(MessgeBoxViewModel))]
    public class MessgeBoxViewModel : Screen
    {
        public string _message = "";
        public string Message
        {
            get { return _message; }
            set
            {
                if (_message != value)
                {
                    _message = value;
                    NotifyOfPropertyChange(() => Message);
                }
            }
        }

        /// <summary>
        /// Seconds left before closing; it starts at 3 and the UI is notified on each change.
        /// </summary>
        public int _jS = 3;
        public int JS
        {
            get { return _jS; }
            set
            {
                if (_jS != value)
                {
                    _jS = value;
                    NotifyOfPropertyChange(() => JS);
                }
            }
        }

        private readonly System.Timers.Timer Timers_Timer = new System.Timers.Timer();

        [ImportingConstructor]
        public MessgeBoxViewModel(string msg)
        {
            this.Message = msg;

            // One tick per second, so JS counts whole seconds.
            Timers_Timer.Interval = 1000;
            Timers_Timer.Enabled = true;
            Timers_Timer.Elapsed += Timers_Timer_Elapsed;
        }

        public void Timers_Timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            JS--;
            // From 3, ticks give 2, 1, 0; the third tick stops the timer and closes the screen.
            if (JS <= 0)
            {
                Timers_Timer.Enabled = false;
                this.TryCloseAsync();
            }
        }
        /// <summary>
        /// Restarts the timer and replaces the text without resetting JS, so counting resumes from
        /// its current value.
        /// </summary>
        public void LoadMsg(string msg)
        {
            Timers_Timer.Enabled = true;
            this.Message = msg;
        }
    }
}
