/*
 * Runs TransferHandler over a real loopback TCP pair. Each file goes as a 100-byte UTF-8 header of
 * length and save path, then its bytes, and the receiver raises ReceivedBitmap with the decoded
 * bitmap and path. The tests cover two photos in a row, a header too long to send, a header
 * arriving in two pieces, and a photo cut off by the end of the stream.
 */
using System;
using System.Collections.Concurrent;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace TelriTix.Tests
{
    public class TransferHandlerTests
    {
        [Fact]
        public void SentPhotosArriveOneAfterAnotherWithTheirSavePaths()
        {
            // Each test gets its own connected pair, and both sockets are disposed when it ends.
            var (sender, receiver) = ConnectedPair();
            using (sender)
            using (receiver)
            {
                // One line per received photo: its size, save path and the ARGB value of pixel
                // (7,5).
                var received = new BlockingCollection<string>();
                // 收完一张后接着等下一张，直到连接关闭
                var receiving = Receive(receiver, received);

                var upload = new TransferHandler(sender);
                upload.SendFile(NoisyPng(300, 200), "相册/1.png");
                // The 10-second timeout lets a broken transfer fail the test instead of hanging
                // it.
                Assert.True(received.TryTake(out var first, 10000));
                upload.SendFile(NoisyPng(40, 30), "相册/2.png");
                Assert.True(received.TryTake(out var second, 10000));
                // 文件信息超过100字节时不发送，免得对方收到截断的路径
                Assert.Throws<ArgumentException>(() => upload.SendFile(NoisyPng(40, 30), "相册/" + new string('水', 40)));
                // Ending the send direction between photos is a clean end of stream, so the
                // receive loop finishes and the Wait below returns true.
                sender.Shutdown(SocketShutdown.Send);

                // NoisyPng's pixel (7,5) is (7, 5, 7 × 5 + 12 = 47), so a matching value shows the
                // image bytes came through intact.
                Assert.Equal("300x200 相册/1.png " + Color.FromArgb(7, 5, 47).ToArgb(), first);
                Assert.Equal("40x30 相册/2.png " + Color.FromArgb(7, 5, 47).ToArgb(), second);
                Assert.True(receiving.Wait(10000));
            }
        }

        [Fact]
        public void AFileInfoInPiecesIsGatheredAndAPhotoCutOffEndsTheReceive()
        {
            var (sender, receiver) = ConnectedPair();
            using (sender)
            using (receiver)
            {
                var received = new BlockingCollection<string>();
                var receiving = Receive(receiver, received);
                var png = File.ReadAllBytes(NoisyPng(40, 30));

                var fileInfo = FileInfo(png.Length, "相册/3.png");
                // The header is sent as 50 bytes, a 200 ms pause, then the other 50, so the
                // receiver likely gets it in two reads and must join them before parsing.
                sender.Send(fileInfo, 0, 50, SocketFlags.None);
                Thread.Sleep(200);
                sender.Send(fileInfo, 50, 50, SocketFlags.None);
                sender.Send(png);
                Assert.True(received.TryTake(out var photo, 10000));
                Assert.Equal("40x30 相册/3.png " + Color.FromArgb(7, 5, 47).ToArgb(), photo);

                sender.Send(FileInfo(png.Length, "相册/4.png"));
                // Only 10 of the announced bytes are sent before the stream ends.
                sender.Send(png, 0, 10, SocketFlags.None);
                sender.Shutdown(SocketShutdown.Send);
                // BeginReceive's IOException for the cut-off photo reaches the test wrapped in
                // AggregateException by Task.Wait.
                var error = Assert.Throws<AggregateException>(() => receiving.Wait(10000));
                Assert.IsType<IOException>(error.InnerException);
            }
        }

        private static (Socket sender, Socket receiver) ConnectedPair()
        {
            // Port 0 lets the system pick a free port, read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            sender.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
            var receiver = listener.AcceptSocket();
            // Stopping the listener closes only the listening socket; the accepted connection
            // stays open.
            listener.Stop();
            return (sender, receiver);
        }

        private static Task Receive(Socket receiver, BlockingCollection<string> received)
        {
            var handler = new TransferHandler(receiver);
            handler.ReceivedBitmap += photo =>
                received.Add(string.Format("{0}x{1} {2} {3}", photo.MyBmap.Width, photo.MyBmap.Height, photo.SavePath, photo.MyBmap.GetPixel(7, 5).ToArgb()));
            // Task.Run keeps the receive loop off the test thread, and its exceptions surface
            // through Wait.
            return Task.Run(() => handler.BeginReceive());
        }

        /// <summary>
        /// SendFile 发在文件前的100字节文件信息
        /// </summary>
        private static byte[] FileInfo(int length, string savePath)
        {
            // Unused bytes stay zero, so the header is, for example, "1234|相册/3.png|" followed by
            // zeros up to 100 bytes.
            var fileInfo = new byte[100];
            Encoding.UTF8.GetBytes(length + "|" + savePath + "|").CopyTo(fileInfo, 0);
            return fileInfo;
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
