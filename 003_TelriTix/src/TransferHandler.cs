/*
 * Sends and receives image files over a connected socket using fixed framing: a 100-byte UTF-8
 * header "length|savePath|" padded with zero bytes, followed by exactly that many raw file bytes.
 * SendFile writes one frame. BeginReceive loops reading headers and hands each body to
 * ReceiveFile, which decodes it as a Bitmap and raises ReceivedBitmap. BeginReceive blocks the
 * calling thread until the peer closes, so it belongs on a worker thread.
 */
using System;
using System.Linq;
using System.Text;
using System.Net.Sockets;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace TelriTix
{
    /// <summary>
    /// 收到图片事件
    /// </summary>
    public delegate void ReceivedBitmapHandler(LanPhoto photo);

    public class TransferHandler
    {
        private readonly Socket _client;
        public event ReceivedBitmapHandler ReceivedBitmap;

        public TransferHandler(Socket client)
        {
            _client = client;
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        public void BeginReceive()
        {
            //循环接收，直到连接关闭
            while (true)
            {
                var fileInfoBuffer = new byte[100];
                IAsyncResult ar = _client.BeginReceive(fileInfoBuffer, 0, fileInfoBuffer.Length, SocketFlags.None, null, null);
                int bytesTransferred = _client.EndReceive(ar);
                //文件信息可能分几次到达，收满100字节；收到0字节表示连接已关闭
                int len = bytesTransferred;
                // A short first read is topped up until all 100 header bytes arrive; a 0-byte read
                // means the peer closed, and the method then returns.
                while (len > 0 && bytesTransferred < fileInfoBuffer.Length)
                {
                    len = _client.Receive(fileInfoBuffer, bytesTransferred, fileInfoBuffer.Length - bytesTransferred, SocketFlags.None);
                    bytesTransferred += len;
                }
                if (bytesTransferred < fileInfoBuffer.Length)
                    return;

                string fileInfo = Encoding.UTF8.GetString(fileInfoBuffer);
                // For a 2048-byte file saved as a.jpg, the header is "2048|a.jpg|" plus 89 zero
                // bytes, which splits into "2048", "a.jpg" and the padding. A '|' inside savePath
                // would cut the path short.
                string[] fileInfoSplits = fileInfo.Split('|');
                // Convert.ToInt32 throws on lengths beyond the int range.
                long filelen = Convert.ToInt32(fileInfoSplits[0]);
                string savePath = fileInfoSplits[1];

                ReceiveFile(filelen, savePath);
            }
        }

        /// <summary>
        /// 接收文件
        /// </summary>
        /// <param name="filelen"></param>
        /// <param name="savePath"></param>
        public void ReceiveFile(long filelen, string savePath)
        {

            using (MemoryStream bmpStream = new MemoryStream())
            {
                int len = 0;//len为成功读取的字节数
                long total = 0;//文件是否接收完毕
                byte[] buffer = new byte[8192];//接收缓冲区大小为8*1024

                while (total < filelen)//只要文件长度大于总读入长度的话
                {
                    // Each read asks for at most the bytes still owed, so the next frame's header
                    // is never consumed; a 20000-byte file arrives as reads of up to 8192, 8192
                    // and 3616.
                    len = _client.Receive(buffer, (int)Math.Min(buffer.Length, filelen - total), SocketFlags.None);
                    if (len == 0)
                        throw new IOException("连接已关闭，文件未接收完毕");
                    bmpStream.Write(buffer, 0, len);
                    total += len;
                }

                bmpStream.Position = 0;
                // The Bitmap is built while bmpStream is still open, and both are disposed once
                // ReceivedBitmap returns, so handlers must copy the image if they want to keep it.
                using (Bitmap bmp = new Bitmap(bmpStream))
                {
                    LanPhoto photo = new LanPhoto();
                    photo.MyBmap = bmp;
                    photo.SavePath = savePath;
                    ReceivedBitmap(photo);
                }
            }

        }

        /// <summary>
        /// 发送文件
        /// </summary>
        /// <param name="pPath"></param>
        /// <param name="savePath"></param>
        public void SendFile(string pPath, string savePath)
        {
            var fileSendFile = new FileInfo(pPath);
            var fileInfo = string.Format("{0}|{1}|", fileSendFile.Length, savePath);
            byte[] fileInfoBuffer = Encoding.UTF8.GetBytes(fileInfo);
            // The header must fit in the fixed 100 bytes, so a long UTF-8 path fails here rather
            // than corrupting the stream.
            if (fileInfoBuffer.Length > 100)
                throw new ArgumentException("保存路径过长，文件信息超过100字节", nameof(savePath));
            byte[] finalBuffer = new byte[100];
            for (int i = 0; i < finalBuffer.Length; i++)
            {
                if (i < fileInfoBuffer.Length)
                    finalBuffer[i] = fileInfoBuffer[i];
                else
                    finalBuffer[i] = 0;
            }
            // The padded header is sent as the pre-buffer so it comes before the file contents on
            // the wire; SendFileCallback calls EndSendFile to complete the send.
            _client.BeginSendFile(pPath, finalBuffer, null, TransmitFileOptions.UseDefaultWorkerThread, SendFileCallback, null);
        }

        /// <summary>  
        /// combine two byte arrays into one   
        /// </summary>  
        /// <param name="srcArray1">src array 1</param>  
        /// <param name="srcArray2">src array 2</param>  
        /// <returns>combined array</returns>  
        private byte[] CombineBinaryArray(byte[] srcArray1, byte[] srcArray2)
        {
            byte[] retArray = new byte[srcArray1.Length + srcArray2.Length];
            Array.Copy(srcArray1, 0, retArray, 0, srcArray1.Length);
            Array.Copy(srcArray2, 0, retArray, srcArray1.Length, srcArray2.Length);
            return retArray;
        }

        /// <summary>
        /// 发送文件的响应函数
        /// </summary>
        /// <param name="iar"></param>
        private void SendFileCallback(IAsyncResult iar)
        {
            _client.EndSendFile(iar);
        }

    }
}
