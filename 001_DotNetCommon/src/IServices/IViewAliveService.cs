using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 显示视图事件
    /// </summary>
    /// <remarks>
    ///     2012-3-10 创建
    /// </remarks>
    public delegate void ShowViewEventHandler(AliveView view);
    /// <summary>
    /// 关闭视图事件
    /// </summary>
    /// <remarks>
    ///     2012-3-10 创建
    /// </remarks>
    public delegate void CloseViewEventHandler(AliveView view);

    /// <summary>
    /// 视图活动记录
    /// </summary>
    /// <remarks>
    ///     2012-3-10 创建
    /// </remarks>
    public interface IViewAliveService
    {
        /// <summary>
        /// 显示视图事件
        /// </summary>
        /// <remarks>
        ///     2012-9-26创建
        /// </remarks>
        event ShowViewEventHandler ShowViewEvent;

        /// <summary>
        /// 关闭视图事件
        /// </summary>
        /// <remarks>
        ///     2012-9-26创建
        /// </remarks>
        event CloseViewEventHandler CloseViewEvent;

        /// <summary>
        /// 视图列表
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        ObservableCollection<AliveView> ViewInstances { get; set; }

        /// <summary>
        /// 弹出窗口列表
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        List<IWindow> AliveWindowList { get; set; }

        /// <summary>
        /// 查找活动窗口
        /// </summary>
        /// <param name="key">弹窗唯一key</param>
        IWindow FindAliveWindow(int key);

        /// <summary>
        /// 是否存在
        /// </summary>
        /// <param name="name">视图名称</param>
        bool HasView(string name);

        /// <summary>
        /// 添加到活动视图记录
        /// </summary>
        /// <param name="name">视图名称</param>
        /// <param name="view">视图（可以是弹出窗口IWindow，也可以是一般ContentControl）</param>
        /// <param name="parentName">父视图名称</param>
        void AddToAliveList(string name, object view, string parentName = "");

        /// <summary>
        /// 显示视图
        /// </summary>
        void ShowView(string viewName);

        /// <summary>
        /// 关闭视图
        /// </summary>
        void CloseView(AliveView view);

        /// <summary>
        /// 根据视图名称查找当前视图
        /// </summary>
        AliveView FindView(string viewName);
    }
}
