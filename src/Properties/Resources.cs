// The first commit's Resources.resx and its images are not in the repository: each image here is a
// blank placeholder bitmap of a plain size, under the name the forms use.
using System.Drawing;

namespace DrabeVia.Properties
{
    /// <summary>
    /// Image properties resolved by name. Every getter calls Blank, so each read builds and returns
    /// a new bitmap rather than a cached one, and the caller owns that bitmap and its GDI+ memory.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// Creates a bitmap of width by height in the default 32-bit ARGB format and fills it with
        /// one colour; only the Graphics object is disposed here, and the bitmap goes back to the
        /// caller.
        /// </summary>
        private static Bitmap Blank(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }

        /// <summary>
        /// The 16 by 16 icons are fully transparent because the ARGB format keeps the alpha of
        /// Color.Transparent.
        /// </summary>
        internal static Bitmap up { get { return Blank(16, 16, Color.Transparent); } }
        internal static Bitmap down { get { return Blank(16, 16, Color.Transparent); } }
        internal static Bitmap search { get { return Blank(16, 16, Color.Transparent); } }
        internal static Bitmap address { get { return Blank(16, 16, Color.Transparent); } }
        /// <summary>
        /// Background images are 64 by 64 solid fills.
        /// </summary>
        internal static Bitmap bg { get { return Blank(64, 64, Color.WhiteSmoke); } }
        internal static Bitmap tools_bg { get { return Blank(64, 64, Color.LightSteelBlue); } }
        internal static Bitmap ykzhc { get { return Blank(160, 120, Color.SteelBlue); } }
        internal static Bitmap gmsq1 { get { return Blank(160, 120, Color.SeaGreen); } }
        internal static Bitmap yssq { get { return Blank(160, 120, Color.DarkOrange); } }
        internal static Bitmap xkzcxydy { get { return Blank(160, 120, Color.IndianRed); } }
        internal static Bitmap login { get { return Blank(600, 360, Color.FromArgb(30, 80, 140)); } }
        internal static Bitmap loadingLine { get { return Blank(300, 8, Color.SteelBlue); } }
        internal static Bitmap bt_login1 { get { return Blank(90, 32, Color.SteelBlue); } }
        internal static Bitmap bt_login2 { get { return Blank(90, 32, Color.RoyalBlue); } }
        internal static Bitmap bt_exit1 { get { return Blank(90, 32, Color.Gray); } }
        internal static Bitmap bt_exit2 { get { return Blank(90, 32, Color.DimGray); } }
        /// <summary>
        /// C__login and its button images repeat the sizes and colours of login, bt_login1,
        /// bt_login2, bt_exit1 and bt_exit2.
        /// </summary>
        internal static Bitmap C__login { get { return Blank(600, 360, Color.FromArgb(30, 80, 140)); } }
        internal static Bitmap C__login_lgn { get { return Blank(90, 32, Color.SteelBlue); } }
        internal static Bitmap C__login_lgn2 { get { return Blank(90, 32, Color.RoyalBlue); } }
        internal static Bitmap C__login_exit { get { return Blank(90, 32, Color.Gray); } }
        internal static Bitmap C__login_exit2 { get { return Blank(90, 32, Color.DimGray); } }
    }
}
