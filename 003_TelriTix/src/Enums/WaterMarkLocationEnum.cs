/*
 * Nine watermark positions valued 0 to 8; Place takes value % 3 as the column and value / 3 as the
 * row.
 */
namespace TelriTix.Enums
{
    /// <summary>
    /// 水印位置，按九宫格从左到右、从上到下排列
    /// </summary>
    public enum WaterMarkLocationEnum
    {
        LeftTop,
        CenterTop,
        RightTop,
        LeftCenter,
        Center,
        RightCenter,
        LeftBottom,
        CenterBottom,
        RightBottom
    }
}
