/*
 * Creates a fresh PopupWindow, wrapping a new PopupShellView, on each call and keeps no state.
 */
using DotNet.Common.IServices;

namespace DotNet.Common.Services
{
    public class PopupWindowService : IPopupWindowService
    {
        #region Implementation of IPopupWindowService

        public IWindow CreateWindow()
        {
            return new PopupWindow();
        }

        #endregion
    }
}
