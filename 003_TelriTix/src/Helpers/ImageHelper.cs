/*
 * Makes image files and image objects. It writes a scaled copy of an image, with its metadata
 * stripped, into a folder under the application base directory, and it builds or deletes paths in
 * that folder by file name. It also picks a format from a stream's first two bytes or from an
 * Image's RawFormat, and redraws a System.Drawing image so its longer side matches a given size. A
 * private lock serializes thumbnail writing; the other methods share only the folder path.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;
using SysImage = System.Drawing.Image;

namespace TelriTix.Helpers
{
    public class ImageHelper
    {
        /// <summary>
        /// This field is public and mutable, so reassigning it changes where thumbnails are
        /// written, found and deleted; each method joins the file name to it with a backslash.
        /// </summary>
        public static string producttemppath = AppDomain.CurrentDomain.BaseDirectory + @"SeriesTemp\";
        /// <summary>
        /// Only ImageMakeThumbnail takes this lock, so at most one thumbnail is read, scaled and
        /// written at a time.
        /// </summary>
        private static readonly object lockerImageCompression = new object();
        /// <summary>
        /// 缩略图生成
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="maxWidth"></param>
        /// <param name="quality"></param>
        /// <param name="newName"></param>
        /// <returns></returns>
        public static string ImageMakeThumbnail(string fileName, int maxWidth, int quality, string newName)
        {
            try
            {
                lock (lockerImageCompression)
                {
                    string imageThumbnail = producttemppath + @"\" + newName;
                    using MagickImage magickImage = new(fileName);
                    int width_ = 0;
                    int height_ = 0;
                    int width = (int)magickImage.Width;
                    int height = (int)magickImage.Height;
                    if (height > maxWidth || width > maxWidth)
                    {
                        // Both sides are multiplied by the same maxWidth, so this branch is taken
                        // when the image is wider than it is tall, and the width becomes maxWidth;
                        // otherwise the height does.
                        if (width * maxWidth > height * maxWidth)
                        {
                            height_ = maxWidth / width * height;
                            width_ = maxWidth;
                        }
                        else
                        {
                            width_ = maxWidth / height * width;
                            height_ = maxWidth;
                        }
                    }
                    else
                    {
                        width_ = width;
                        height_ = height;
                    }
                    // A quality of exactly 80 uses a plain Resize and leaves the encoder quality
                    // alone; any other value sets Quality and uses Thumbnail.
                    if (quality == 80)
                    {
                        magickImage.Resize((uint)width_, (uint)height_);
                    }
                    else
                    {
                        magickImage.Quality = (uint)quality;
                        magickImage.Thumbnail((uint)width_, (uint)height_);
                    }
                    magickImage.Strip();
                    // The folder is created just before the write if it does not exist yet.
                    if(!Directory.Exists(producttemppath))
                        Directory.CreateDirectory(producttemppath);
                    magickImage.Write(imageThumbnail);
                    return imageThumbnail;
                }
            }
            catch (Exception e)
            {
                // Any failure, such as a missing or unreadable source, returns an empty string, so
                // callers check the result instead of catching.
                return string.Empty;
            }
        }
        /// <summary>
        /// 将生成的缩略图删除
        /// </summary>
        /// <param name="newName">文件名称</param>
        /// <returns></returns>
        public static bool DeleteThumbnail(string newName)
        {
            try
            {
                // Errors such as a locked file are swallowed and true is returned in every case;
                // File.Delete itself does nothing when the file is absent.
                File.Delete(producttemppath + @"\" + newName);
            }
            catch (Exception)
            {
            }
            return true;
        }
        /// <summary>
        /// 获取产品临时文件夹的大图
        /// </summary>
        /// <param name="newName">文件名称</param>
        /// <returns></returns>
        public static string GetThumbnailImg(string newName)
        {
            return producttemppath + @"\" + newName;
        }

        /// <summary>
        /// Reads two bytes and advances the stream, so callers reusing it must reset the position.
        /// Each byte becomes decimal text and the two are joined, e.g. 255 and 216 give "255216". A
        /// short read leaves zeros ("00"), and any pair that matches no case falls to the PNG
        /// default.
        /// </summary>
        public static ImageFormat GetImageFormat(FileStream file, out string format)
        {
            byte[] buffer = new byte[2];
            file.Read(buffer, 0, buffer.Length);
            switch (buffer[0].ToString() + buffer[1].ToString())
            {
                case "255216":// jpg文件头     
                    format = ".jpg";
                    return ImageFormat.Jpeg;
                case "7173":
                    format = ".gif";
                    return ImageFormat.Gif;
                case "6677":// bmp文件头      
                    format = ".bmp";
                    return ImageFormat.Bmp;
                case "13780":// png文件头      
                    format = ".png";
                    return ImageFormat.Png;
                default:
                    format = ".png";
                    return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Compares RawFormat with four known formats; any other format is reported as PNG.
        /// </summary>
        public static ImageFormat GetImageFormat(SysImage _img, out string format)
        {
            if (_img.RawFormat.Equals(ImageFormat.Jpeg))
            {
                format = ".jpg";
                return ImageFormat.Jpeg;
            }
            else if (_img.RawFormat.Equals(ImageFormat.Gif))
            {
                format = ".gif";
                return ImageFormat.Gif;
            }
            else if (_img.RawFormat.Equals(ImageFormat.Png))
            {
                format = ".png";
                return ImageFormat.Png;
            }
            else if (_img.RawFormat.Equals(ImageFormat.Bmp))
            {
                format = ".bmp";
                return ImageFormat.Bmp;
            }
            else
            {
                format = ".png";
                return ImageFormat.Png;
            }
        }

        /// <summary>
        /// Scales by maxWidth over the longer side, so small images are enlarged too. For example,
        /// 800 by 600 with maxWidth 200 gives a factor of 0.25 and a 200 by 150 bitmap. The caller
        /// owns and must dispose the returned Bitmap; the source is not modified.
        /// </summary>
        public static SysImage ResizeImage(SysImage imgToResize, int maxWidth)
        {
            int sourceWidth = imgToResize.Width;
            int sourceHeight = imgToResize.Height;
            float nPercent;
            int destWidth = sourceWidth;

            //找出可以比例缩小的宽度
            if (sourceHeight > sourceWidth)
            {
                destWidth = sourceHeight;
            }

            nPercent = (float)maxWidth / destWidth;
            int destX = (int)(sourceWidth * nPercent);
            int destY = (int)(sourceHeight * nPercent);

            Bitmap b = new Bitmap(destX, destY);
            Graphics g = Graphics.FromImage(b);
            g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, destX, destY);
            g.Dispose();
            return b;
        }

    }
}
