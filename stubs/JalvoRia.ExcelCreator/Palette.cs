// Stand-in for the JalvoRia ExcelCreator component: turns palette colours into RGB colours.
using System.Drawing;

namespace JalvoRia.ExcelCreator
{
    internal static class Palette
    {
        // The default 56-colour workbook palette, indices 8 to 63.
        private static readonly int[] Rgb =
        {
            0x000000, 0xFFFFFF, 0xFF0000, 0x00FF00, 0x0000FF, 0xFFFF00, 0xFF00FF, 0x00FFFF,
            0x800000, 0x008000, 0x000080, 0x808000, 0x800080, 0x008080, 0xC0C0C0, 0x808080,
            0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
            0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF,
            0x00CCFF, 0xCCFFFF, 0xCCFFCC, 0xFFFF99, 0x99CCFF, 0xFF99CC, 0xCC99FF, 0xFFCC99,
            0x3366FF, 0x33CCCC, 0x99CC00, 0xFFCC00, 0xFF9900, 0xFF6600, 0x666699, 0x969696,
            0x003366, 0x339966, 0x003300, 0x333300, 0x993300, 0x993366, 0x333399, 0x333333,
        };

        /// <summary>The RGB colour of a palette colour; automatic (and any index off the palette) is black.</summary>
        public static Color ToColor(xlColor color)
        {
            // Values with flag bits above the low word carry the palette index in the low word.
            int index = (int)color & 0xFFFF;
            if (index < 8 || index > 63)
                return Color.Black;
            return Color.FromArgb(unchecked((int)0xFF000000) | Rgb[index - 8]);
        }
    }
}
