using System.ComponentModel;

namespace TelriTix.Models.Entities
{
    /// <summary>
    /// 带属性变更通知的实体基类
    /// </summary>
    public class NotifyEntityBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
