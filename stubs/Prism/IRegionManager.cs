// 替身：Prism（Microsoft.Practices.Prism）的 IRegionManager，本机的 NuGet 不提供该包；PopupService 的扩展方法只扩展它，不调用它的成员。
namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// 区域管理器
    /// </summary>
    public interface IRegionManager
    {
    }
}
