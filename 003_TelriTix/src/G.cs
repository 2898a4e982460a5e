/*
 * Holds a single static Appliction object, reached as G.App, for application-wide actions. Its
 * Shutdown asks for confirmation through INotifyService and exits only on Yes.
 */
using System;
using TelriTix.BusinessWService;
using System.ComponentModel;
using Caliburn.Micro;
using System.Windows;
using DotNet.Common.IServices;
using DotNet.Common.Enums;

namespace TelriTix
{
    public class G
    {
        /// <summary>
        /// Created once when G is first used and shared by all callers.
        /// </summary>
        public static Appliction App = new Appliction();

        public class Appliction : INotifyPropertyChanged
        {


            public event PropertyChangedEventHandler PropertyChanged;
            public Appliction()
            {

            }

            #region 系统基础项数据加载
            /// <summary>
            /// 加载系统基础数据
            /// </summary>
            public void LoadBasicData()
            {

            }
            #endregion

            /// <summary>
            /// 退出系统
            /// </summary>
            public void Shutdown()
            {
                    IoC.Get<INotifyService>().Confirm("您确定要退出吗?", r =>
                    {
                        if (r.Equals(NotifyResult.Yes))
                        {
                            // Hiding the window first and pumping pending messages with DoEvents
                            // lets it disappear before Shutdown runs.
                            Application.Current.MainWindow.Hide();
                            System.Windows.Forms.Application.DoEvents();
                            Application.Current.Shutdown();
                        }
                    }, "退出软件",
                                        NotifyType.YesNo, NotifyIcon.Confirm);
            }

            protected void OnPropertyChanged(string name)
            {
                // Copying the delegate to a local keeps a concurrent unsubscribe from nulling it
                // between the check and the call.
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                    handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}
