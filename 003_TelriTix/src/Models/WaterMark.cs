/*
 * Watermark settings with defaults: image path, type, location, opacity and text options. Font
 * style comes from System.Drawing, but the color is a WPF Media color, so drawing code has to work
 * with both types.
 */
using System.Drawing;
using TelriTix.Enums;

namespace TelriTix.Models
{
    public class WaterMark
    {
        /// <summary>
        /// 图片完整路径
        /// </summary>
        public string ImgPath
        {
            get;set;
        }
        /// <summary>
        /// 水印类型
        /// </summary>
        public int WaterMarkType
        {
            // Defaults to 0, which is neither of the codes 1 and 2 listed beside it, until a
            // caller sets it.
            get;set;
        }=0;//1文字2图片
        /// <summary>
        /// 水印位置
        /// </summary>
        public WaterMarkLocationEnum WaterMarkLocation
        {
            get; set;
        } = WaterMarkLocationEnum.RightBottom;
        /// <summary>
        /// 水印透明度
        /// </summary>
        public float Transparency
        {
            get;set;
        }=0.7f;
        #region 文字类型水印设置
        /// <summary>
        /// 默认水印文字
        /// </summary>
        public string Text
        {
            get;set;
        }="请设置文字";
        /// <summary>
        /// 文字类型水印-字体设置
        /// </summary>
        public string FontFamily
        {
            get;set;
        }= "微软雅黑";
        /// <summary>
        /// 文字类型水印-颜色设置
        /// </summary>
        public System.Windows.Media.Color FontColor
        {
            // Defaults to a light grey with 225 in each channel.
            get;set;
        }= System.Windows.Media.Color.FromRgb(225, 225, 225);
        /// <summary>
        /// 文字类型水印-字体样式
        /// </summary>
        public FontStyle FontStyle
        {
            get;set;
        } = FontStyle.Regular;
        /// <summary>
        /// 文字类型水印-字体大小
        /// </summary>
        public float FontSize
        {
            get;set;
        }= 14;
        /// <summary>
        /// 文字类型水印-倾斜角度
        /// </summary>
        public int Angle
        {
            get;set;
        }= 0;
        #endregion
    }
}
