/*
 * Adds an integer Value and a free-text Subjoin to the inherited Text and IsSelected of a
 * selectable item; each of the two new properties raises a change notification only when set to a
 * different value.
 */
using Caliburn.Micro;

namespace TelriTix.Models.SelectTable
{
    public class IntSelectTable : Selectable
    {
        private string _subjoin;
        private int _value;

        public int Value
        {
            get => _value;
            set
            {
                if (_value != value)
                {
                    _value = value;
                    NotifyOfPropertyChange(() => Value);
                }
            }
        }

        /// <summary>
        /// 附加属性
        /// </summary>
        public string Subjoin
        {
            get => _subjoin;
            set
            {
                if (_subjoin != value)
                {
                    _subjoin = value;
                    NotifyOfPropertyChange(() => Subjoin);
                }
            }
        }
    }
}
