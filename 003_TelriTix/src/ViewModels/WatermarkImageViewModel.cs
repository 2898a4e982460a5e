/*
 * Lets the user pick photos, step through them, preview a text or image watermark on the current
 * one, and write watermarked copies of all of them. Every setting property reads and writes one
 * shared WaterMark object, so the preview and the batch save draw with whatever the boxes and
 * sliders hold at that moment. Each show or draw reloads the photo from disk, and DrawWaterMark
 * paints onto that fresh Bitmap at the corner Place computes from the nine-cell location. Show
 * turns a Bitmap into a frozen WPF image kept in _shown, and Zoom derives the displayed Img from
 * it, so moving SliderSize only rescales and never rereads the file.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DotNet.Common.Enums;
using Microsoft.Win32;
using TelriTix.Enums;
using TelriTix.Helpers;
using TelriTix.Models;
using Color = System.Windows.Media.Color;

namespace TelriTix.ViewModels
{
    /// <summary>
    /// 图片水印
    /// </summary>
    public class WatermarkImageViewModel : CustomScreen
    {
        #region 字段

        /// <summary>
        /// 可选的图片格式
        /// </summary>
        private const string ImageFilter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif";

        /// <summary>
        /// 水印离图片边缘的距离（像素）
        /// </summary>
        private const float Margin = 10;

        /// <summary>
        /// WaterMarkType 1 means a text watermark, and CanDraw and DrawWaterMark treat any other
        /// value as an image watermark, so the view starts in text mode.
        /// </summary>
        private readonly WaterMark _waterMark = new WaterMark { WaterMarkType = 1 };
        /// <summary>
        /// Replaced as a whole on each selection and indexed by _index, which stays inside it
        /// because every move goes through ShowPhoto with a checked index.
        /// </summary>
        private List<string> _photos = new List<string>();
        private int _index;
        /// <summary>
        /// Unscaled frozen image of the last shown bitmap, kept so Zoom can rescale without
        /// decoding the file again; null until the first photo is shown.
        /// </summary>
        private BitmapSource _shown;
        private ImageSource _img;
        /// <summary>
        /// 1 shows the image at full size.
        /// </summary>
        private double _sliderSize = 1;

        #endregion

        #region 属性

        /// <summary>
        /// 水印类型：0文字水印 1图片水印
        /// </summary>
        public int WaterType
        {
            // The view's 0-based choice is shifted by one: 0 gives WaterMarkType 1 (text) and 1
            // gives 2 (image).
            get => _waterMark.WaterMarkType - 1;
            set
            {
                _waterMark.WaterMarkType = value + 1;
                NotifyOfPropertyChange(() => WaterType);
            }
        }

        /// <summary>
        /// 水印位置
        /// </summary>
        public WaterMarkLocationEnum WaterMarkLocation
        {
            get => _waterMark.WaterMarkLocation;
            set
            {
                _waterMark.WaterMarkLocation = value;
                NotifyOfPropertyChange(() => WaterMarkLocation);
            }
        }

        /// <summary>
        /// 文字颜色
        /// </summary>
        public Color FontColor
        {
            get => _waterMark.FontColor;
            set
            {
                _waterMark.FontColor = value;
                NotifyOfPropertyChange(() => FontColor);
            }
        }

        /// <summary>
        /// 水印文字
        /// </summary>
        public string ContentText
        {
            get => _waterMark.Text;
            set
            {
                _waterMark.Text = value;
                NotifyOfPropertyChange(() => ContentText);
            }
        }

        /// <summary>
        /// 水印大小：水印高度占图片高度的百分比
        /// </summary>
        public double SliderWaterSize
        {
            get => _waterMark.FontSize;
            set
            {
                // Stored as a percentage of the photo height rather than a point size;
                // DrawWaterMark turns it into pixels.
                _waterMark.FontSize = (float)value;
                NotifyOfPropertyChange(() => SliderWaterSize);
            }
        }

        /// <summary>
        /// 透明度（0-100）
        /// </summary>
        public double SliderTransparency
        {
            get => _waterMark.Transparency * 100;
            set
            {
                // The slider works in 0–100 and the model in 0–1: a slider value of 60 stores 0.6,
                // which DrawWaterMark later turns into an alpha of 153.
                _waterMark.Transparency = (float)(value / 100);
                NotifyOfPropertyChange(() => SliderTransparency);
            }
        }

        /// <summary>
        /// 显示的缩放比例
        /// </summary>
        public double SliderSize
        {
            get => _sliderSize;
            set
            {
                _sliderSize = value;
                NotifyOfPropertyChange(() => SliderSize);
                // Redraws the current image at the new scale straight away.
                Zoom();
            }
        }

        /// <summary>
        /// 显示的图片
        /// </summary>
        public ImageSource Img
        {
            get => _img;
            set
            {
                _img = value;
                NotifyOfPropertyChange(() => Img);
            }
        }

        #endregion

        #region 操作

        /// <summary>
        /// 选择要加水印的图片
        /// </summary>
        public void SelectPhotos()
        {
            var dialog = new OpenFileDialog { Filter = ImageFilter, Multiselect = true };
            if (dialog.ShowDialog() != true)
                return;
            // A new selection drops the previous list and always starts again at the first photo.
            _photos = dialog.FileNames.ToList();
            ShowPhoto(0);
        }

        /// <summary>
        /// 选择水印图片
        /// </summary>
        public void SelectWaterImage()
        {
            var dialog = new OpenFileDialog { Filter = ImageFilter };
            // Cancelling the dialog keeps any watermark image chosen earlier.
            if (dialog.ShowDialog() == true)
                _waterMark.ImgPath = dialog.FileName;
        }

        /// <summary>
        /// 上一张
        /// </summary>
        public void DoGoBackLeft()
        {
            if (!HasPhotos())
                return;
            if (_index == 0)
                AlertC("已经是第一张了");
            else
                ShowPhoto(_index - 1);
        }

        /// <summary>
        /// 下一张
        /// </summary>
        public void DoGoForwardRight()
        {
            if (!HasPhotos())
                return;
            // The bounds checks allow only in-range indices to reach ShowPhoto.
            if (_index == _photos.Count - 1)
                AlertC("已经是最后一张了");
            else
                ShowPhoto(_index + 1);
        }

        /// <summary>
        /// 预览当前图片加水印的效果
        /// </summary>
        public void PreviewWaterMarkPhoto()
        {
            if (!HasPhotos() || !CanDraw())
                return;
            // Show copies the pixels into its own stream, so the bitmap can be disposed as soon as
            // it returns.
            using var bitmap = DrawWaterMark(_photos[_index]);
            Show(bitmap);
        }

        /// <summary>
        /// 给所有图片加水印，保存到图片所在文件夹下的“水印”文件夹
        /// </summary>
        public void CreateWaterMarkPhoto()
        {
            if (!HasPhotos() || !CanDraw())
                return;
            // A copy, so the loop and the count in the final message use the same photos even if
            // _photos is reassigned by a new selection meanwhile.
            var photos = _photos.ToList();
            // Ends up holding the folder of the last photo only, so with photos from several
            // folders the message names just that one.
            string folder = null;
            DoBusy(() =>
            {
                foreach (var photo in photos)
                {
                    // Each photo's "水印" subfolder sits beside it; CreateDirectory does nothing
                    // when it already exists, and a same-named file there is overwritten.
                    folder = Path.Combine(Path.GetDirectoryName(photo), "水印");
                    Directory.CreateDirectory(folder);
                    ImageFormat format;
                    // The format comes from the file's content, so each copy is saved in its
                    // source format; the stream is closed before the photo is reopened for
                    // drawing.
                    using (var file = File.OpenRead(photo))
                        format = ImageHelper.GetImageFormat(file, out _);
                    using var bitmap = DrawWaterMark(photo);
                    bitmap.Save(Path.Combine(folder, Path.GetFileName(photo)), format);
                }
            }, () => AlertC(string.Format("已生成{0}张水印图片，保存在 {1}", photos.Count, folder)));
        }

        #endregion

        #region 私有函数

        /// <summary>
        /// 没有选择图片时提示
        /// </summary>
        private bool HasPhotos()
        {
            if (_photos.Count > 0)
                return true;
            // The alert is a side effect, so callers only need to return on false.
            AlertC("请先选择图片");
            return false;
        }

        /// <summary>
        /// 验证水印设置：文字水印要有文字，图片水印要有水印图片
        /// </summary>
        private bool CanDraw()
        {
            // Text mode needs non-empty text, and CustomVerify reports the message itself; image
            // mode only checks that a path was chosen, not that the file still exists.
            if (_waterMark.WaterMarkType == 1)
                return CustomVerify.StringCommonVerify(ContentText, VerifyType.不为空, "请输入水印文字");
            if (!string.IsNullOrEmpty(_waterMark.ImgPath))
                return true;
            AlertError("请先选择水印图片");
            return false;
        }

        /// <summary>
        /// 显示第几张图片（不加水印）
        /// </summary>
        private void ShowPhoto(int index)
        {
            // The index is set before loading, so a failed load still leaves _index on the
            // requested photo.
            _index = index;
            using var bitmap = LoadBitmap(_photos[index]);
            Show(bitmap);
        }

        /// <summary>
        /// 读取图片，不锁定文件
        /// </summary>
        private static Bitmap LoadBitmap(string path)
        {
            // Image.FromStream needs its stream for the image's whole lifetime, so the pixels are
            // copied into a new Bitmap and the file is released when this method returns.
            using var file = File.OpenRead(path);
            using var image = System.Drawing.Image.FromStream(file);
            var bitmap = new Bitmap(image);
            // The copy made by new Bitmap(image) does not carry the source DPI, so it is set back;
            // otherwise the saved files would lose their resolution.
            bitmap.SetResolution(image.HorizontalResolution, image.VerticalResolution);
            return bitmap;
        }

        /// <summary>
        /// 给图片画上水印
        /// </summary>
        private Bitmap DrawWaterMark(string photo)
        {
            var bitmap = LoadBitmap(photo);
            using var graphics = Graphics.FromImage(bitmap);
            // Watermark height in pixels: an 800-pixel-high photo at size 5 gives 800 × 5 / 100 =
            // 40.
            var height = bitmap.Height * _waterMark.FontSize / 100;
            if (_waterMark.WaterMarkType == 1)
            {
                // GraphicsUnit.Pixel makes the text 40 px high on that photo whatever its DPI.
                using var font = new Font(_waterMark.FontFamily, height, _waterMark.FontStyle, GraphicsUnit.Pixel);
                var color = _waterMark.FontColor;
                // Alpha is 255 × Transparency truncated to int, so 0.5 gives 127; a higher slider
                // value draws a more opaque mark.
                using var brush = new SolidBrush(System.Drawing.Color.FromArgb((int)(255 * _waterMark.Transparency), color.R, color.G, color.B));
                graphics.DrawString(_waterMark.Text, font, brush, Place(bitmap.Size, graphics.MeasureString(_waterMark.Text, font)));
            }
            else
            {
                using var mark = LoadBitmap(_waterMark.ImgPath);
                // Width keeps the mark's aspect ratio: a 200×100 mark at height 40 becomes 80×40.
                var size = new SizeF(mark.Width * height / mark.Height, height);
                var at = Place(bitmap.Size, size);
                using var attributes = new ImageAttributes();
                // A default ColorMatrix is the identity, and Matrix33 scales only the alpha
                // channel, fading the mark without changing its colours.
                attributes.SetColorMatrix(new ColorMatrix { Matrix33 = _waterMark.Transparency });
                graphics.DrawImage(mark, new Rectangle((int)at.X, (int)at.Y, (int)size.Width, (int)size.Height),
                    0, 0, mark.Width, mark.Height, GraphicsUnit.Pixel, attributes);
            }
            // The caller owns the returned bitmap and must dispose it.
            return bitmap;
        }

        /// <summary>
        /// 按水印位置算出水印左上角：九宫格的列定左中右，行定上中下
        /// </summary>
        private PointF Place(System.Drawing.Size photo, SizeF mark)
        {
            var column = (int)WaterMarkLocation % 3;
            var row = (int)WaterMarkLocation / 3;
            // Each axis splits the free space into three stops. With a photo 1000 wide and a mark
            // 200 wide, column 0 gives x = 10, column 1 gives 10 + (1000 − 200 − 20) / 2 = 400,
            // and column 2 gives 790, leaving 10 px on the right. A mark wider than the photo
            // minus the margins makes the offset negative.
            return new PointF(Margin + column * (photo.Width - mark.Width - 2 * Margin) / 2,
                Margin + row * (photo.Height - mark.Height - 2 * Margin) / 2);
        }

        /// <summary>
        /// 显示图片
        /// </summary>
        private void Show(Bitmap bitmap)
        {
            using var stream = new MemoryStream();
            // Saved as BMP to avoid lossy re-encoding before WPF decodes it.
            bitmap.Save(stream, ImageFormat.Bmp);
            stream.Position = 0;
            // OnLoad decodes the whole frame now, which is required because the stream is disposed
            // when this method returns.
            _shown = BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
            // Freezing makes the image read-only, so it can be shared and transformed again
            // without copying.
            _shown.Freeze();
            Zoom();
        }

        /// <summary>
        /// 按缩放比例显示图片
        /// </summary>
        private void Zoom()
        {
            // Before any photo is shown, moving the slider has nothing to scale.
            if (_shown == null)
                return;
            // Scaling always starts from the unscaled _shown, so repeated slider moves don't
            // compound: 0.5 and then 2 gives double size, not full size.
            var zoomed = new TransformedBitmap(_shown, new ScaleTransform(SliderSize, SliderSize));
            zoomed.Freeze();
            Img = zoomed;
        }

        #endregion
    }
}
