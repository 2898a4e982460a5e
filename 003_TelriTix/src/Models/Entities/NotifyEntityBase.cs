using Microsoft.Practices.Prism.ViewModel;

namespace TelriTix.Models.Entities
{
    /// <summary>
    /// 带属性变更通知的实体基类
    /// </summary>
    public class NotifyEntityBase : NotificationObject
    {
    }
}
