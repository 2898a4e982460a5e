/*
 * Keeps two registries of open views. The first is a flat list of popup windows, found by integer
 * key. The second is a tree of AliveView nodes, found by name. Nodes are added at the top level or
 * under a named parent. ShowViewEvent fires when a node is added or shown on request, and
 * CloseViewEvent fires after a node is removed. Listeners do the actual display work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNet.Common.IServices;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;

namespace DotNet.Common.Services
{
    public class ViewAliveService : IViewAliveService
    {
        public ViewAliveService()
        {
            ViewInstances = new ObservableCollection<AliveView>();
            AliveWindowList = new List<IWindow>();
        }

        public event ShowViewEventHandler ShowViewEvent;
        public event CloseViewEventHandler CloseViewEvent;

        public List<IWindow> AliveWindowList { get; set; }

        public ObservableCollection<AliveView> ViewInstances { get; set; }
        /// <summary>
        /// Only positive keys are looked up, so a key of 0 or a negative hash code never finds a
        /// window. When several windows share a key, the first one in the list wins.
        /// </summary>
        public IWindow FindAliveWindow(int key)
        {
            if (key > 0)
            {
                return AliveWindowList.FirstOrDefault(window => window.Key.Equals(key));
            }
            return null;
        }
        public bool HasView(string name)
        {
            if (!string.IsNullOrWhiteSpace(name))
            {
                return FindView(name) != null;
            }
            return false;
        }
        /// <summary>
        /// Gets a new Guid key and an empty ViewDetail. When parentName is empty or matches no
        /// node, the node goes to the top level instead of being nested. Duplicate names are
        /// allowed, and later lookups return the first match.
        /// </summary>
        public void AddToAliveList(string name, object view, string parentName = "")
        {
            var aliveView = new AliveView()
            {
                ChildView = new ObservableCollection<AliveView>(),
                Key = Guid.NewGuid().ToString(),
                Name = name,
                View = view,
                Detail = new ViewDetail()
            };
            AliveView parent = null;
            if (!string.IsNullOrWhiteSpace(parentName))
            {
                parent = FindView(parentName);
            }
            if (parent != null)
            {
                aliveView.Parent = parent;
                parent.ChildView.Add(aliveView);
            }
            else
            {
                ViewInstances.Add(aliveView);
            }
            if (ShowViewEvent != null)
                ShowViewEvent(aliveView);
        }
        public void ShowView(string viewName)
        {
            var view = FindView(viewName);
            if (view != null && ShowViewEvent != null)
                ShowViewEvent(view);
        }
        /// <summary>
        /// A node that is neither top-level nor linked to a parent is not removed anywhere, but
        /// CloseViewEvent is still raised for it.
        /// </summary>
        public void CloseView(AliveView view)
        {
            if (view != null)
            {
                if (ViewInstances.Contains(view))
                {
                    ViewInstances.Remove(view);//关闭Tab时的触发事件
                }
                else if (view.Parent != null)
                {
                    view.Parent.ChildView.Remove(view);
                }
                if (CloseViewEvent != null)
                    CloseViewEvent(view);
            }
        }
        /// <summary>
        /// Walks the top-level nodes in order and returns the first match from a depth-first,
        /// parent-before-children search; it returns null when nothing matches.
        /// </summary>
        public AliveView FindView(string viewName)
        {
            AliveView aliveView = null;
            foreach (var view in ViewInstances)
            {
                aliveView = FindView(view, viewName);
                if (aliveView != null)
                {
                    break;
                }
            }
            return aliveView;
        }
        private AliveView FindView(AliveView view, string viewName)
        {
            // A node whose Name is null makes this Equals call throw.
            if (view.Name.Equals(viewName))
            {
                return view;
            }
            if (view.ChildView != null)
            {
                foreach (var child in view.ChildView)
                {
                    var found = FindView(child, viewName);
                    if (found != null)
                    {
                        return found;
                    }
                }
            }
            return null;
        }
    }
}
