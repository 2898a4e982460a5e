/*
 * Adapts a PopupShellView to the IWindow interface. It forwards title, content, resize mode and
 * owner to that view, and tracks IsSingleton, IsClosed and Key for the popup services. When the
 * real window closes, it raises Closed and disposes the hosted content. A singleton window is
 * never really closed; its Closing handler hides it instead.
 */
using System;
using DotNet.Common.IServices;
using System.Windows;

namespace DotNet.Common.Services
{
    public class PopupWindow : IWindow
    {
        public PopupWindow()
        {
            _window = new PopupShellView();
            Init();
        }
        public PopupWindow(PopupShellView view)
        {
            _window = view;
            Init();
        }

        /// <summary>
        /// This is the only real window; every forwarding property reads and writes it.
        /// </summary>
        private PopupShellView _window = null;
        public bool IsSingleton
        {
            get;
            set;
        }
        /// <summary>
        /// Init sets this to false; Close and Window_Closed set it to true.
        /// </summary>
        public bool IsClosed
        {
            get;
            set;
        }
        /// <summary>
        /// ViewAliveService.FindAliveWindow matches windows on this value.
        /// </summary>
        public int Key
        {
            get;
            set;
        }
        public event EventHandler Closed;

        public string Title
        {
            get
            {
                return _window.Title;
            }
            set
            {
                _window.Title = value;
            }
        }
        public object Content
        {
            get
            {
                return _window.Content;
            }
            set
            {
                _window.Content = value;
            }
        }
        public ResizeMode ResizeMode
        {
            get
            {
                return _window.ResizeMode;
            }
            set
            {
                _window.ResizeMode = value;
            }
        }
        public Window Owner
        {
            get
            {
                return _window.Owner;
            }
            set
            {
                _window.Owner = value;
            }
        }
        public void Show()
        {
            if (IsSingleton)
            {
                SingleShow();
            }
            else
            {
                _window.Show();   
            }
        }
        /// <summary>
        /// Returns false without showing anything when the window is already active.
        /// </summary>
        public bool? ShowDialog()
        {
            if (!_window.IsActive)
            {
                return _window.ShowDialog();
            }
            return false;
        }
        public bool GetIsActive()
        {
            return _window.IsActive;
        }
        /// <summary>
        /// IsClosed becomes true even when a Closing handler cancels the close, as the singleton
        /// handler does.
        /// </summary>
        public void Close()
        {
            _window.Close();
            IsClosed = true;
        }

        private void Dispose()
        {
            if (_window.Content is IDisposable)
            {
                (_window.Content as IDisposable).Dispose();
            }
            _window.Content = null;
        }
        /// <summary>
        /// The flag is set and subscribers are notified before Dispose, so handlers can still read
        /// Content.
        /// </summary>
        private void Window_Closed(object sender, EventArgs e)
        {
            IsClosed = true;
            if (Closed != null)
            {
                Closed(sender, e);
            }
            Dispose();
        }
        /// <summary>
        /// A singleton moves through five cases: first show, hidden and minimized, hidden,
        /// minimized, or visible and normal, where it is only activated.
        /// </summary>
        private void SingleShow()
        {
            if (_window == null)
            {
                return;
            }
            if (!_window.IsLoaded)//窗口第一次，创建展示
            {
                //不关闭窗口
                _window.Closing += (s, e) =>
                {
                    var win = s as Window;
                    if (win != null)
                    {
                        win.Hide();
                    }
                    e.Cancel = true;
                };
                _window.Show();
            }
            else if (!_window.IsVisible && _window.WindowState.Equals(WindowState.Minimized))//如果窗口隐藏，并且最小化
            {
                _window.Show();
                _window.WindowState = WindowState.Normal;    
            }
            else if (!_window.IsVisible)//如果窗口不是最小化
            {
                _window.Visibility = Visibility.Visible;
            }
            else if (_window.WindowState.Equals(WindowState.Minimized))//如果窗口是最小化
            {
                _window.WindowState = WindowState.Normal;
            }
            else //如果窗口是正常，激活窗口正常显示
            {
                _window.Activate();
            }
        }
        /// <summary>
        /// Both constructors run this, so Closed handling is attached exactly once per wrapper.
        /// </summary>
        private void Init()
        {
            _window.Closed += Window_Closed;
            IsClosed = false;
        }
    }
}
