using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using Xunit;

namespace TelriTix.Tests
{
    public class TransferHandlerTests
    {
        [Fact]
        public void SentPhotosArriveOneAfterAnotherWithTheirSavePaths()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            using var sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sender.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            using var receiver = listener.AcceptSocket();
            listener.Stop();

            var received = new BlockingCollection<string>();
            var handler = new TransferHandler(receiver);
            handler.ReceivedBitmap += photo =>
                received.Add(string.Format("{0}x{1} {2} {3}", photo.MyBmap.Width, photo.MyBmap.Height, photo.SavePath, photo.MyBmap.GetPixel(7, 5).ToArgb()));
            // 收完一张后递归等下一张，直到连接关闭
            Task.Run(() => handler.BeginReceive());

            var upload = new TransferHandler(sender);
            upload.SendFile(NoisyPng(300, 200), "相册/1.png");
            Assert.True(received.TryTake(out var first, 10000));
            upload.SendFile(NoisyPng(40, 30), "相册/2.png");
            Assert.True(received.TryTake(out var second, 10000));

            Assert.Equal("300x200 相册/1.png " + Color.FromArgb(7, 5, 47).ToArgb(), first);
            Assert.Equal("40x30 相册/2.png " + Color.FromArgb(7, 5, 47).ToArgb(), second);
        }

        /// <summary>
        /// 每个像素颜色都不同的 PNG，大到要分几次接收
        /// </summary>
        private static string NoisyPng(int width, int height)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            using var bitmap = new Bitmap(width, height);
            for (var x = 0; x < width; x++)
                for (var y = 0; y < height; y++)
                    bitmap.SetPixel(x, y, Color.FromArgb(x % 256, y % 256, (x * y + 12) % 256));
            bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }
    }
}
