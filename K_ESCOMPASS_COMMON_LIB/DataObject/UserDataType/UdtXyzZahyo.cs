using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Globalization;
using System.Linq;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// XyzZahyo
    /// </summary>
    [DataContract]
    [System.Serializable]
    public partial class UdtXyzZahyo : KUserDataTypeBase
    {
        /// <summary>
        /// XAxis
        /// </summary>
        [DataMember]
        public double? XAxis { get; set; }

        /// <summary>
        /// YAxis
        /// </summary>
        [DataMember]
        public double? YAxis { get; set; }

        /// <summary>
        /// ZAxis
        /// </summary>
        [DataMember]
        public double? ZAxis { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtXyzZahyo()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtXyzZahyo(object source)
        {
            if (source != null)
            {
                DataObjectProperty.CopyProperties(source, this);
            }
        }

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
