/*
 * Models one node in a tree of open views. Each node holds a name, the view object, a key, window
 * details, a link to its parent and an observable list of children. Every property setter raises
 * Prism change notification under the property's own name. ViewAliveService builds these nodes,
 * links parents to children and searches the tree by Name.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace DotNet.Common.IServices
{
    /// <summary>
    /// 存活的视图
    /// </summary>
    public class AliveView : NotificationObject 
    {
        #region 构造函数
        /// <summary>
        /// Children removed or replaced in ChildView are disposed if they implement IDisposable.
        /// Clear (a Reset) disposes nothing. The handler belongs to the
        /// collection created here; assigning a new ChildView through the setter drops it.
        /// </summary>
        public AliveView()
        {
            // Name starts out non-null, so the Name.Equals call in ViewAliveService's search does
            // not throw for nodes that keep this default.
            Name = "";
            View = null;
            ChildView = new ObservableCollection<AliveView>();
            //移除子视图时释放
            ChildView.CollectionChanged += (s, e) =>
            {
                if (e.Action.Equals(System.Collections.Specialized.NotifyCollectionChangedAction.Remove)
                    || e.Action.Equals(System.Collections.Specialized.NotifyCollectionChangedAction.Replace))
                {
                    // OldItems holds the replaced or removed entries; only entries that implement
                    // IDisposable are touched.
                    foreach (var item in e.OldItems)
                    {
                        if (item is IDisposable)
                        {
                            (item as IDisposable).Dispose();
                        }
                    }
                }
            };
        }
        /// <summary>
        /// Only the back-reference is set here; the new node is not added to parent.ChildView, so
        /// the caller must add it.
        /// </summary>
        public AliveView(AliveView parent)
            : this()
        {
            Parent = parent;
        }
        #endregion
        #region 属性
        /// <summary>
        /// ViewAliveService.CloseView follows this link to remove a nested node from its parent's
        /// children.
        /// </summary>
        AliveView _parent = null;
        public AliveView Parent
        {
            get
            {
                return _parent;
            }
            set
            {
                _parent = value;
                RaisePropertyChanged("Parent");
            }
        }
        string _name = null;
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                RaisePropertyChanged("Name");
            }
        }
        object _view = null;
        public object View
        {
            get
            {
                return _view;
            }
            set
            {
                _view = value;
                RaisePropertyChanged("View");
            }
        }
        ObservableCollection<AliveView> _childView = null;
        public ObservableCollection<AliveView> ChildView
        {
            get
            {
                return _childView;
            }
            set
            {
                _childView = value;
                RaisePropertyChanged("ChildView");
            }
        }
        /// <summary>
        /// The constructor leaves Key null; ViewAliveService.AddToAliveList fills it with a new
        /// Guid string.
        /// </summary>
        string _key = null;
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
                RaisePropertyChanged("Key");
            }
        }
        /// <summary>
        /// Detail stays null until it is assigned; AddToAliveList gives every node it creates a
        /// fresh ViewDetail.
        /// </summary>
        ViewDetail _detail;
        public ViewDetail Detail
        {
            get
            {
                return _detail;
            }
            set
            {
                _detail = value;
                RaisePropertyChanged("Detail");
            }
        }
        #endregion
    }
}
