/*
 * Holds the window-like state of one hosted view: window state, whether it is active, whether it
 * can move, its size, its location and its resize mode. Each setter raises Prism change
 * notification under the property's own name, so bound UI tracks these changes. AliveView exposes
 * one instance through Detail.
 */
using System.Windows;
using Microsoft.Practices.Prism.ViewModel;

namespace DotNet.Common.IServices
{
    public class ViewDetail : NotificationObject
    {
        /// <summary>
        /// Setters do not compare the new value with the old one, so assigning an unchanged value
        /// still raises PropertyChanged.
        /// </summary>
        public WindowState ViewState
        {
            get
            {
                return _viewState;
            }
            set
            {
                _viewState = value;
                RaisePropertyChanged("ViewState");
            }
        }
        public bool IsActive
        {
            get
            {
                return _isActive;
            }
            set
            {
                _isActive = value;
                RaisePropertyChanged("IsActive");
            }
        }
        public bool CanMove
        {
            get
            {
                return _canMove;
            }
            set
            {
                _canMove = value;
                RaisePropertyChanged("CanMove");
            }
        }
        public Size Size
        {
            get
            {
                return _size;
            }
            set
            {
                _size = value;
                RaisePropertyChanged("Size");
            }
        }
        public Point Location
        {
            get
            {
                return _location;
            }
            set
            {
                _location = value;
                RaisePropertyChanged("Location");
            }
        }
        public ResizeMode ResizeMode
        {
            get
            {
                return _resizeMode;
            }
            set
            {
                _resizeMode = value;
                RaisePropertyChanged("ResizeMode");
            }
        }
        #region 私有字段
        /// <summary>
        /// A new detail describes a normal-state, active, movable and resizable view.
        /// </summary>
        private WindowState _viewState = WindowState.Normal;
        private bool _isActive = true;
        private bool _canMove = true;
        /// <summary>
        /// Size and Location start at their struct defaults, which are zero width and height and
        /// the point (0,0).
        /// </summary>
        private Size _size;
        private Point _location;
        private ResizeMode _resizeMode = ResizeMode.CanResize;
        #endregion
    }
}
