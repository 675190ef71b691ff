using System.Globalization;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// XyzZahyo (座標の文字列から)
    /// </summary>
    public partial class UdtXyzZahyo
    {
        /// <summary>
        /// 座標の文字列 "(x,y,z)" (an equipment IFC connecting-point value) から作るコンストラクタ。
        /// The numbers are read in order as X, Y and Z; an axis whose number is missing or not a
        /// number stays null.
        /// </summary>
        /// <param name="zahyo">座標の文字列</param>
        public UdtXyzZahyo(string zahyo)
        {
            var values = (zahyo ?? string.Empty)
                .Split(new[] { '(', ')', ',', ' ' }, System.StringSplitOptions.RemoveEmptyEntries)
                .Select(x => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out double d) ? (double?)d : null)
                .ToArray();
            this.XAxis = values.Length > 0 ? values[0] : null;
            this.YAxis = values.Length > 1 ? values[1] : null;
            this.ZAxis = values.Length > 2 ? values[2] : null;
        }
    }
}
