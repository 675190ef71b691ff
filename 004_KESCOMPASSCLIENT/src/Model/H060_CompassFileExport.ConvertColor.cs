/*
 * Converts an optional ARGB colour integer into a value with blue in the high byte and red in the
 * low byte, dropping alpha.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Drawing;
using System.Text;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        private int? convertColor(int? argb)
        {
            if (argb == null)
            {
                //透明
                return null;
            }

            Color color = default(Color);
            color = System.Drawing.Color.FromArgb(Convert.ToInt32(argb)); 
            // PadLeft keeps each channel at two hex digits, so a small channel value does not
            // shift the other channels.
            string r = Convert.ToString(color.R, 16).PadLeft(2, '0');
            string g = Convert.ToString(color.G, 16).PadLeft(2, '0');
            string b = Convert.ToString(color.B, 16).PadLeft(2, '0');
            // The channels are joined in reverse order, so ARGB 0xFF112233 gives "332211", which
            // is 0x332211.
            return Convert.ToInt32(b + g + r, 16);
        }


        private enum KAISO_KBN
        {
            UCHIWAKE,
            MEISAI
        }

        private static readonly Encoding shiftJisEnc = Encoding.GetEncoding("Shift_JIS");
    }
}
