using System;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using BlockMania.Global;

namespace BlockMania.Util
{
    internal static class FontManager
    {
        private static readonly PrivateFontCollection pfc = new PrivateFontCollection();

        internal static Font font_150;
        internal static Font font_65;
        internal static Font font_50;
        internal static Font font_40;

        internal static void Init()
        {
            LoadFont("galactic_storm.ttf");
            // Sizes are in pixels, so the text does not scale with DPI. Families[0] is the only
            // font added.
            font_150 = new Font(pfc.Families[0], 150, GraphicsUnit.Pixel);
            font_65 = new Font(pfc.Families[0], 65, GraphicsUnit.Pixel);
            font_50 = new Font(pfc.Families[0], 50, GraphicsUnit.Pixel);
            font_40 = new Font(pfc.Families[0], 40, GraphicsUnit.Pixel);
        }

        private static void LoadFont(string fontName)
        {
            Stream stream = ResourceLocator.GetResourceStream(fontName);

            // The font data is copied into unmanaged memory because AddMemoryFont takes a pointer
            // to the data, not a managed array.
            IntPtr ptr = Marshal.AllocCoTaskMem((int)stream.Length);

            byte[] fontData = new byte[stream.Length];
            // This assumes a single Read call returns the whole stream.
            stream.Read(fontData, 0, (int)stream.Length);
            Marshal.Copy(fontData, 0, ptr, (int)stream.Length);

            pfc.AddMemoryFont(ptr, (int)stream.Length);

            stream.Close();

            // The unmanaged memory is not freed: the collection reads the font data from it for
            // as long as the fonts created from it are in use, which is until the program ends.
        }
    }
}
