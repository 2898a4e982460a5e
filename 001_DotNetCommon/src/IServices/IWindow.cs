using System;
using System.Windows;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 窗口类定义
    /// </summary>
    /// <remarks>
    ///     2012-3-10 创建
    /// </remarks>
    public interface IWindow
    {
        /// <summary>
        /// 窗口关闭事件
        /// </summary>
        event EventHandler Closed;

        /// <summary>
        /// 窗口内容
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        object Content { get; set; }

        /// <summary>
        /// 窗口标题
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        string Title { get; set; }

        /// <summary>
        /// 窗口是否单例
        /// 
        /// 如果为true，则窗口只能创建一次，第二次调用显示时，如果已经存在，则什么都不做
        /// 否则的话，则继续创建
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        bool IsSingleton { get; set; }

        /// <summary>
        /// 是否已被关闭
        /// </summary>
        bool IsClosed { get; set; }

        /// <summary>
        /// 窗口Key
        /// </summary>
        int Key { get; set; }

        /// <summary>
        /// 窗口大小模式
        /// </summary>
        ResizeMode ResizeMode { get; set; }

        /// <summary>
        /// 窗口父级元素
        /// </summary>
        Window Owner { get; set; }

        /// <summary>
        /// 显示窗口
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        void Show();

        /// <summary>
        /// 模态窗口
        /// </summary>
        bool? ShowDialog();

        /// <summary>
        /// 关闭
        /// </summary>
        /// <remarks>
        ///     2012-3-10 创建
        /// </remarks>
        void Close();

        /// <summary>
        /// 弹出窗口是否激活
        /// </summary>
        bool GetIsActive();
    }
}
