using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Threading;

namespace TelriTix.Helpers
{
    /// <summary>
    /// 操作系统处理类
    /// </summary>
    public class ShutdownHelper
    {
        /// <summary>
        /// 设置特权标志SE_PRIVILEGE_ENABLED
        /// </summary>
        private const int SE_PRIVILEGE_ENABLED = 0x00000002;
        // Token query constant
        // 查询令牌
        private const int TOKEN_QUERY = 0x00000008;
        // Token adjust privileges constant
        // 使能特权或者除能特权
        private const int TOKEN_ADJUST_PRIVILEGES = 0x00000020;
        // Shutdown privileges constant
        // 关机特权
        private const string SE_SHUTDOWN_NAME = "SeShutdownPrivilege";
        // Get the current process
        // 检索与调用进程相关的伪句柄
        [DllImport("kernel32.dll", ExactSpelling = true)]
        private static extern IntPtr GetCurrentProcess();
        // Specifies the options array passed to ExitWindows
        // ExitWindows函数的标志
        [Flags]
        public enum ExitWindows : uint
        {
            //Log off
            LogOff = 0x00,
            //Shut down    
            ShutDown = 0x01,
            //Reboot    
            Reboot = 0x02,
            //Force    
            Force = 0x04,
            //Power off    
            PowerOff = 0x08,
            //Force if hung    
            ForceIfHung = 0x10,
        }
        // Specifies the reasons passed to ExitWindows
        // 传给ExitWindows函数的错误原因.
        [Flags]
        private enum ShutdownReason : uint
        {
            //Application issue    
            MajorApplication = 0x00040000,
            //Hardware issue    
            MajorHardware = 0x00010000,
            //Legacy API shutdown    
            MajorLegacyApi = 0x00070000,
            //Operating System issue    
            MajorOperatingSystem = 0x00020000,
            //Other issue    
            MajorOther = 0x00000000,
            //Power failure    
            MajorPower = 0x00060000,
            //Software issue    
            MajorSoftware = 0x00030000,
            //System failure    
            MajorSystem = 0x00050000,
            //Blue screen crash event    
            MinorBlueScreen = 0x0000000F,
            //Unplugged from network    
            MinorCordUnplugged = 0x0000000b,
            //Disk issue    
            MinorDisk = 0x00000007,
            //Environment issue    
            MinorEnvironment = 0x0000000C,
            //Driver issue    
            MinorHardwareDriver = 0x0000000D,
            //Hot fix issue    
            MinorHotfix = 0x00000011,
            //System cannot respond    
            MinorHung = 0x00000005,
            //Software install issue    
            MinorInstallation = 0x00000002,
            //Maintenance issue    
            MinorMaintenance = 0x00000001,
            //MMC Issue    
            MinorMMC = 0x00000019,
            //Network Connectivity issue    
            MinorNetworkConnectivity = 0x00000014,
            //Network Card issue    
            MinorNetworkCard = 0x00000009,
            //Other issue    
            MinorOther = 0x00000000,
            //Driver issue    
            MinorOtherDriver = 0x0000000E,
            //Power supply issue    
            MinorPowerSupply = 0x0000000A,
            //Processor issue    
            MinorProcessor = 0x00000008,
            //Reconfiguration issue    
            MinorReconfig = 0x00000004,
            //Security issue    
            MinorSecurity = 0x00000013,
            //Security issue    
            MinorSecurityFix = 0x00000012,
            //Security issue    
            MinorSecurityFixUninstall = 0x00000018,
            //Service pack issue    
            MinorServicePack = 0x00000010,
            //Service pack issue    
            MinorServicePackUninstall = 0x00000016,
            //Terminal Services issue    
            MinorTermSrv = 0x00000020,
            //Unstable issue    
            MinorUnstable = 0x00000006,
            //Upgrade issue    
            MinorUpgrade = 0x00000003,
            //WMI issue    
            MinorWMI = 0x00000015,
            // Planned restart    
            FlagPlanned = 0x80000000,
            // Custom defined restart    
            FlagUserDefined = 0x40000000
        }

        /// <summary>
        /// 打开一个进程访问令牌
        /// </summary>
        /// <param name="h">一个进程句柄来代表我们想修改的进程</param>
        /// <param name="acc">我们进程的访问权限</param>
        /// <param name="phtok">返回一个标志我们进程令牌的句柄</param>
        /// <returns></returns>
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr h, int acc, ref IntPtr phtok);
        /// <summary>
        /// 获得本地设备的LUID。
        /// </summary>
        /// <param name="host">本地设备系统名</param>
        /// <param name="name">特权名称</param>
        /// <param name="pluid">LUID用来查看该特权</param>
        /// <returns></returns>
        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool LookupPrivilegeValue(string host, string name, ref long pluid);
        /// <summary>
        /// 关系到控制进程权限
        /// </summary>
        /// <param name="htok">进程的访问令牌</param>
        /// <param name="disall">是否允许修改</param>
        /// <param name="newst">所要设置的新的访问权限</param>
        /// <param name="len">访问权限结构的长度</param>
        /// <param name="prev">存放返回的原来的访问权限结构</param>
        /// <param name="relen">前一个访问权限结构的长度</param>
        /// <returns></returns>
        [DllImport("advapi32.dll", ExactSpelling = true, SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr htok, bool disall, ref TokPriv1Luid newst, int len, IntPtr prev, IntPtr relen);
        /// <summary>
        /// 先Shutdown，再关机
        /// </summary>
        /// <param name="uFlags">选项</param>
        /// <param name="dwReason">错误原因</param>
        /// <returns></returns>
        [DllImport("user32.dll")]
        private static extern bool ExitWindowsEx(ExitWindows uFlags, ShutdownReason dwReason);

        /// <summary>
        /// Pack 1 leaves no padding, so Luid sits at offset 4 after Count, giving the single-entry
        /// TOKEN_PRIVILEGES layout.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private struct TokPriv1Luid
        {
            /// <summary>
            /// Number of privilege entries; must be 1 because the struct holds exactly one.
            /// </summary>
            public int Count;
            public long Luid;
            public int Attr;
        }

        /// <summary>
        /// DispatcherTimer binds to the dispatcher of the thread that first touches this class.
        /// Ticks run there, so that should be the UI thread.
        /// </summary>
        private static readonly DispatcherTimer timer = new DispatcherTimer();

        /// <summary>
        /// 关机 重设倒计时
        /// </summary>
        /// <param name="seconds">多少秒后关机</param>
        public static void Reset(double seconds)
        {
            // Stopping first makes a new Interval count from now rather than from the previous
            // start.
            if (timer.IsEnabled)
                timer.Stop();
            timer.Interval = TimeSpan.FromSeconds(seconds);
            // Removing before adding keeps exactly one subscription, so repeated Reset calls never
            // trigger multiple shutdowns per tick.
            timer.Tick -= new EventHandler(timer_Tick);
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();

        }
        /// <summary>
        /// 关机 取消倒计时
        /// </summary>
        public static void Stop()
        {
            timer.Stop();
        }

        /// <summary>
        /// The timer is not stopped here; it keeps ticking, calling Shutdown each interval until
        /// Stop is called.
        /// </summary>
        private static void timer_Tick(object sender, EventArgs e)
        {
            Shutdown();
        }
        /// <summary>
        /// 关机（立即执行关机命令）
        /// </summary>
        public static void Shutdown()
        {
            // Plain ShutDown without Force, so applications may still block the shutdown.
            DoExitWindows(ExitWindows.ShutDown);
        }
        /// <summary>
        /// 关机
        /// </summary>
        /// <param name="flag">选项</param>
        public static void DoExitWindows(ExitWindows flag)
        {
            TokPriv1Luid tp;
            // Get the current process
            IntPtr hproc = GetCurrentProcess();
            IntPtr htok = IntPtr.Zero;
            // The token needs TOKEN_ADJUST_PRIVILEGES to enable the privilege and TOKEN_QUERY for
            // the adjustment call.
            OpenProcessToken(hproc, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, ref htok);
            tp.Count = 1;
            tp.Luid = 0;
            tp.Attr = SE_PRIVILEGE_ENABLED;
            // Fills the LUID for SeShutdownPrivilege on the local system (null host) directly into
            // the struct.
            LookupPrivilegeValue(null, SE_SHUTDOWN_NAME, ref tp.Luid);
            // The shutdown privilege must be enabled before ExitWindowsEx, which fails without it.
            // Length 0 with null pointers means the previous state is not returned.
            AdjustTokenPrivileges(htok, false, ref tp, 0, IntPtr.Zero, IntPtr.Zero);
            // MajorOther is 0, so no reason flags are recorded.
            ExitWindowsEx(flag, ShutdownReason.MajorOther);
        }




    }
}
