/*
 * Adds static WHITE and RED members to BaseColor through a C# extension block; they return White
 * and Red.
 */
namespace iTextSharp.text
{
    /// <summary>iTextSharp 5 的颜色名（BaseColor.WHITE / RED），iTextSharp.LGPLv2.Core 写作 White / Red</summary>
    public static class BaseColorNames
    {
        extension(BaseColor)
        {
            public static BaseColor WHITE => BaseColor.White;
            public static BaseColor RED => BaseColor.Red;
        }
    }
}
