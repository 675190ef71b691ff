/*
 * Extends the UdtSokatsuTouUchiwake row type with three display-side properties that raise the
 * inherited OnPropertyChanged when set, and can be built either empty or by copying from another
 * object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// SokatsuTou内訳 (ビューモデル)。出力一覧の行で、棟内訳の項目に画面用の項目を足したもの。
    /// </summary>
    [DataContract]
    public partial class VmSokatsuTouUchiwake : UdtSokatsuTouUchiwake
    {
        /// <summary>
        /// Nullable, so a row with no selected number keeps null rather than 0.
        /// </summary>
        private int? _selected_tou_no;
        private decimal? _sokatsu_tou_hyoji_kaiso_kbn_disp;
        private string _uchiwake_path_nm;

        /// <summary>
        /// SELECTEDTOUNo
        /// </summary>
        [DataMember]
        public int? SELECTED_TOU_NO
        {
            get { return this._selected_tou_no; }
            set { this._selected_tou_no = value; this.OnPropertyChanged(nameof(SELECTED_TOU_NO)); }
        }

        /// <summary>
        /// SOKATSUTOU表示KAISO区分表示
        /// </summary>
        [DataMember]
        public decimal? SOKATSU_TOU_HYOJI_KAISO_KBN_DISP
        {
            get { return this._sokatsu_tou_hyoji_kaiso_kbn_disp; }
            set { this._sokatsu_tou_hyoji_kaiso_kbn_disp = value; this.OnPropertyChanged(nameof(SOKATSU_TOU_HYOJI_KAISO_KBN_DISP)); }
        }

        /// <summary>
        /// 内訳PATH名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_PATH_NM
        {
            get { return this._uchiwake_path_nm; }
            set { this._uchiwake_path_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_PATH_NM)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmSokatsuTouUchiwake()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public VmSokatsuTouUchiwake(object source)
        {
            // A null source yields an object with every property at its default instead of handing
            // null to the copy helper.
            if (source != null)
            {
                // The source is typed object, so any type can be passed; which members are
                // transferred is decided by DataObjectProperty.CopyProperties, not by this class.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
