/*
 * Tests ImageHelper on temporary bitmaps. A thumbnail is scaled so its longer side fits the limit
 * and is saved at the given quality, and a smaller image keeps its size. The format is read from
 * either a file header or a loaded image, and ResizeImage fits the longer side. Results are read
 * back with Magick.NET, independently of System.Drawing.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using ImageMagick;
using TelriTix.Helpers;
using Xunit;

namespace TelriTix.Tests
{
    public class ImageHelperTests
    {
        [Fact]
        public void ThumbnailIsWrittenToTheTempFolderAndDeletedAgain()
        {
            // SaveBitmap gives the file no extension, so nothing below can depend on a file-name
            // extension.
            var source = SaveBitmap(400, 200, ImageFormat.Png);

            // 400×200 with a limit of 100: the longer side becomes 100 and the other 200 × 100 /
            // 400 = 50, checked as 100x50; 80 is the quality.
            var thumbnail = ImageHelper.ImageMakeThumbnail(source, 100, 80, "thumbnail.png");

            // The returned path is the one GetThumbnailImg builds from the name alone, and
            // DeleteThumbnail removes the file by that name.
            Assert.Equal(ImageHelper.GetThumbnailImg("thumbnail.png"), thumbnail);
            using (var image = new MagickImage(thumbnail))
                Assert.Equal("100x50", image.Width + "x" + image.Height);
            ImageHelper.DeleteThumbnail("thumbnail.png");
            Assert.False(File.Exists(thumbnail));
        }

        [Theory]
        [InlineData(200, 400, 50, "50x100 q50")]
        [InlineData(60, 40, 80, "60x40")]
        public void ThumbnailFitsTheLongerSideOrKeepsASmallImage(int width, int height, int quality, string expected)
        {
            var source = SaveBitmap(width, height, ImageFormat.Jpeg);

            var thumbnail = ImageHelper.ImageMakeThumbnail(source, 100, quality, Path.GetRandomFileName() + ".jpg");

            using var image = new MagickImage(thumbnail);
            // For 200×400 the height is the longer side: 100 high, 50 wide, with the JPEG
            // reporting quality 50. A 60×40 source is under the limit and stays 60x40, and for it
            // the quality is left out of the comparison.
            Assert.Equal(expected, image.Width + "x" + image.Height + (quality == 80 ? "" : " q" + image.Quality));
        }

        [Fact]
        public void ThumbnailOfAnUnreadableFileIsEmpty()
        {
            var source = Path.GetTempFileName();
            File.WriteAllText(source, "不是图片");

            // A file that fails to decode yields an empty string instead of an exception.
            Assert.Equal(string.Empty, ImageHelper.ImageMakeThumbnail(source, 100, 80, "broken.png"));
        }

        [Theory]
        [InlineData(255, 216, ".jpg")]
        [InlineData(71, 73, ".gif")]
        [InlineData(66, 77, ".bmp")]
        [InlineData(137, 80, ".png")]
        [InlineData(0, 0, ".png")]
        public void FormatIsReadFromTheFileHeader(byte first, byte second, string expected)
        {
            var path = Path.GetTempFileName();
            // Only the first two bytes vary, and two more follow them. The pair 0,0 matches none
            // of the listed signatures and still gives .png as the fallback.
            File.WriteAllBytes(path, new byte[] { first, second, 1, 2 });

            using var file = File.OpenRead(path);
            ImageHelper.GetImageFormat(file, out var format);

            Assert.Equal(expected, format);
        }

        [Fact]
        public void FormatIsReadFromTheImage()
        {
            foreach (var (imageFormat, expected) in new[] { (ImageFormat.Jpeg, ".jpg"), (ImageFormat.Gif, ".gif"), (ImageFormat.Png, ".png"), (ImageFormat.Bmp, ".bmp") })
            {
                using var image = Image.FromFile(SaveBitmap(20, 10, imageFormat));
                // Each saved format is recognised from the loaded image, both as the ImageFormat
                // returned and as the extension put in the out parameter.
                Assert.Equal(imageFormat, ImageHelper.GetImageFormat(image, out var format));
                Assert.Equal(expected, format);
            }
            using var inMemory = new Bitmap(20, 10);
            // A Bitmap made in memory has no source format and is reported as PNG.
            Assert.Equal(ImageFormat.Png, ImageHelper.GetImageFormat(inMemory, out var memoryFormat));
            Assert.Equal(".png", memoryFormat);
        }

        [Theory]
        [InlineData(800, 600, "200x150")]
        [InlineData(600, 800, "150x200")]
        public void ResizeImageBringsTheLongerSideToMaxWidth(int width, int height, string expected)
        {
            using var source = new Bitmap(width, height);

            // 800×600 to 200: the wider side becomes 200 and the height 600 × 200 / 800 = 150; the
            // portrait case gives 150x200.
            using var resized = ImageHelper.ResizeImage(source, 200);

            Assert.Equal(expected, resized.Width + "x" + resized.Height);
        }

        private static string SaveBitmap(int width, int height, ImageFormat format)
        {
            var path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            using var bitmap = new Bitmap(width, height);
            using (var graphics = Graphics.FromImage(bitmap))
                graphics.Clear(Color.SteelBlue);
            bitmap.Save(path, format);
            return path;
        }
    }
}
