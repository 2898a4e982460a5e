using System.Drawing;

namespace TelriTix
{
    /// <summary>
    /// When raised by TransferHandler, MyBmap is disposed once the handler returns.
    /// </summary>
    public class LanPhoto
    {
        /// <summary>
        /// 位图
        /// </summary>
        public Bitmap MyBmap { get; set; }

        /// <summary>
        /// 文件绝对路径
        /// </summary>
        public string PPath { get; set; }

        /// <summary>
        /// 保存到客户端设备的路径
        /// </summary>
        public string SavePath { get; set; }
    }
}
