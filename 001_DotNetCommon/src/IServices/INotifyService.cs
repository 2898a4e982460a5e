using DotNet.Common.Enums;
using System;
using System.Windows;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 消息提示服务接口
    /// 提供统一的消息通知接口
    /// </summary>
    /// <remarks>
    ///     2012-3-10 创建
    /// </remarks>
    public interface INotifyService
    {
        /// <summary>
        /// 是否繁忙中
        /// </summary>
        /// <value>
        ///     true	处于繁忙状态中
        /// </value>
        bool IsBusy { get; set; }

        /// <summary>
        /// 进度条提示内容
        /// </summary>
        /// <value>
        /// “加载中...”
        /// </value>
        string BusyTitle { get; set; }

        /// <summary>
        /// 进度条确定
        /// </summary>
        bool IsIndeterminate { get; set; }

        /// <summary>
        /// 进度条进度
        /// </summary>
        double ProgressValue { get; set; }

        /// <summary>
        /// 设置根元素
        /// </summary>
        void SetRootOwner(Window window);

        /// <summary>
        /// 错误消息
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="exception">错误异常</param>
        void Error(string message, Exception exception = null);

        /// <summary>
        /// 显示提示
        /// </summary>
        /// <param name="message">消息内容</param>
        /// <param name="title">标题</param>
        /// <param name="notifyType">消息类型</param>
        /// <param name="notifyIcon">消息图标</param>
        void Alert(string message, string title = "提示", NotifyType notifyType = NotifyType.OK, DotNet.Common.Enums.NotifyIcon notifyIcon = DotNet.Common.Enums.NotifyIcon.Alert);

        /// <summary>
        /// 显示确认提示
        /// </summary>
        void Confirm(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = NotifyType.OKCancel, DotNet.Common.Enums.NotifyIcon notifyIcon = DotNet.Common.Enums.NotifyIcon.Confirm);

        /// <summary>
        /// 显示确认删除提示
        /// </summary>
        void ConfirmDelete(string message, Action<NotifyResult> confirmClosed, string title = "确认", NotifyType notifyType = NotifyType.OKCancel, DotNet.Common.Enums.NotifyIcon notifyIcon = DotNet.Common.Enums.NotifyIcon.Delete);

        /// <summary>
        /// 显示提示
        /// </summary>
        void Warning(string message, Action<NotifyResult> warningClosed, string title = "警告", NotifyType notifyType = NotifyType.YesNoCancel, DotNet.Common.Enums.NotifyIcon notifyIcon = DotNet.Common.Enums.NotifyIcon.Confirm);

        /// <summary>
        /// 通知
        /// </summary>
        /// <param name="interval">间隔默认10秒</param>
        void Notify(string message, int interval = 10, Action notifyAction = null);

        /// <summary>
        /// 导出文件给用户保存
        /// </summary>
        /// <param name="title">保存文本框标题</param>
        /// <param name="fileName">文件名称</param>
        /// <param name="fileExt">文件扩展名称</param>
        /// <param name="fileSourcePath">文件源站地址</param>
        /// <param name="filter">文件过滤器</param>
        bool SaveFileForUser(string title, string fileName, string fileExt, string fileSourcePath, string filter = "");

        /// <summary>
        /// 创建弹出窗口
        /// </summary>
        IWindow CreateDialogPopupWindow(string message, Action<NotifyResult> closedAction,
            string title, NotifyType notifyType, DotNet.Common.Enums.NotifyIcon notifyIcon);

        /// <summary>
        /// 创建倒数弹出窗口
        /// </summary>
        IWindow CreateCountdownDialogWindow(string message, Action<NotifyResult> closedAction,
            string title, NotifyType notifyType, DotNet.Common.Enums.NotifyIcon notifyIcon, int countdownSecond);
    }
}
