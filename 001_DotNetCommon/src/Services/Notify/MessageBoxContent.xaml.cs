/*
 * Shows a message with a button set and an icon chosen by two enum properties. It reports which
 * button the user pressed through the MessageBoxClick event. The displayed text comes from
 * DataContext, which NotifyService sets to the message string. Setting either property immediately
 * rewrites the Visibility of the named XAML elements, so assign these properties after
 * InitializeComponent has run, as an object initializer does.
 */
using System.Windows;
using System.Windows.Controls;
using DotNet.Common.Enums;

namespace DotNet.Common.Services.Notify
{
    /// <summary>
    /// MessageBoxContent.xaml 的交互逻辑
    /// </summary>
    public partial class MessageBoxContent : UserControl
    {
        #region private accessors

        private NotifyType _showButtonType;
        private NotifyIcon _showIconType;
        #endregion
        /// <summary>
        /// Listeners receive this control and the NotifyResult of the pressed button; the control
        /// itself never closes anything.
        /// </summary>
        public event MessageBoxClickEvent MessageBoxClick = null;
        #region public accessors
        public MessageBoxContent()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The setter applies the button layout immediately, so changing it later on a shown box
        /// updates the buttons in place.
        /// </summary>
        public NotifyType ShowButtonType
        {
            get
            {
                return _showButtonType;
            }
            set
            {
                _showButtonType = value;
                RefreshBtnStatus(value);
            }
        }
        /// <summary>
        /// The setter applies the icon immediately; an icon value other than the four handled ones
        /// hides every image.
        /// </summary>
        public NotifyIcon ShowIconType
        {
            get
            {
                return _showIconType;
            }
            set
            {
                _showIconType = value;
                RefreshIconStatus(value);
                
            }
        }
        #endregion
        #region private function

        /// <summary>
        /// Button sets by type: YesNo shows Yes and No; YesNoCancel shows Yes, No and Cancel; OK
        /// shows only OK; OKCancel shows OK and Cancel; OkModify shows OK and Modify.
        /// </summary>
        private void RefreshBtnStatus(NotifyType notifyType)
        {
            BtnYes.Visibility = HasYesBtn(notifyType) ? Visibility.Visible : Visibility.Collapsed;
            BtnNo.Visibility = HasNoBtn(notifyType) ? Visibility.Visible : Visibility.Collapsed;
            BtnOK.Visibility =HasOKBtn(notifyType) ?Visibility.Visible:Visibility.Collapsed;
            BtnCancel.Visibility = HasCancelBtn(notifyType) ? Visibility.Visible : Visibility.Collapsed;
            BtnModify.Visibility = HasModifyBtn(notifyType) ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Exactly one image is visible when the icon is Alert, Confirm, Delete or Error.
        /// </summary>
        private void RefreshIconStatus(NotifyIcon notifyIcon)
        {
            ImageAlert.Visibility = notifyIcon.Equals(NotifyIcon.Alert) ? Visibility.Visible : Visibility.Collapsed;
            ImageConfirm.Visibility = notifyIcon.Equals(NotifyIcon.Confirm) ? Visibility.Visible : Visibility.Collapsed;
            ImageDelete.Visibility = notifyIcon.Equals(NotifyIcon.Delete) ? Visibility.Visible : Visibility.Collapsed;
            ImageError.Visibility = notifyIcon.Equals(NotifyIcon.Error) ? Visibility.Visible : Visibility.Collapsed;
        }
        /// <summary>
        /// Yes and No share one condition, so they always appear together.
        /// </summary>
        private bool HasYesBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.YesNo) || notifyType.Equals(NotifyType.YesNoCancel);
        }
        private bool HasNoBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.YesNo) || notifyType.Equals(NotifyType.YesNoCancel);
        }
        private bool HasOKBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OK) || notifyType.Equals(NotifyType.OKCancel) || notifyType.Equals(NotifyType.OkModify);
        }
        private bool HasCancelBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OKCancel) || notifyType.Equals(NotifyType.YesNoCancel);
        }
        private bool HasModifyBtn(NotifyType notifyType)
        {
            return notifyType.Equals(NotifyType.OkModify);
        }
        /// <summary>
        /// Nothing happens when no listener is attached; the press is simply lost.
        /// </summary>
        private void RaiseMsgBoxClick(NotifyResult notifyResult)
        {
            if (MessageBoxClick != null)
            {
                MessageBoxClick(this, notifyResult);
            }
        }
        #endregion
        #region event function
        /// <summary>
        /// Each click handler maps its button to a single NotifyResult and forwards it through
        /// RaiseMsgBoxClick.
        /// </summary>
        private void BtnYes_Click(object sender, RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Yes);
        }

        private void BtnNo_Click(object sender, RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.No);
        }

        private void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.OK);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Cancel);
        }

        private void BtnModify_OnClick(object sender, RoutedEventArgs e)
        {
            RaiseMsgBoxClick(NotifyResult.Modify);
        }
        #endregion
    }
}
