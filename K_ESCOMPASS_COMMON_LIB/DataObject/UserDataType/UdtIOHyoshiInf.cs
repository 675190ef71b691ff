/*
 * Holds one row with the same serializable, change-notifying pattern: a setter calls
 * OnPropertyChanged with the member's name only when != finds the new value different. BUKEN_NO,
 * HYOSHI_NO and UCHIWAKE_SHUBETSU_KBN are plain int and PRINT_AUTOKIGO_SKIP_FLG is plain bool, so
 * they always hold a value, 0 or false by default, while the other numbers are nullable and can be
 * absent. OYA_UCHIWAKE_NO and UCHIWAKE_NO are both long?, so the two compare directly.
 * SURYO_KETA_KBN is decimal?, so 2 and 2.0 compare equal and replacing one with the other raises
 * no notification.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO表紙Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOHyoshiInf : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int _buken_no;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// 表紙No
        /// </summary>
        [DataMember]
        public int HYOSHI_NO { get { return this._hyoshi_no; } set { if (value != this._hyoshi_no) { this._hyoshi_no = value; this.OnPropertyChanged(nameof(HYOSHI_NO)); } } } private int _hyoshi_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// 計区分
        /// </summary>
        [DataMember]
        public int? KEI_KBN { get { return this._kei_kbn; } set { if (value != this._kei_kbn) { this._kei_kbn = value; this.OnPropertyChanged(nameof(KEI_KBN)); } } } private int? _kei_kbn;

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get { return this._oya_uchiwake_no; } set { if (value != this._oya_uchiwake_no) { this._oya_uchiwake_no = value; this.OnPropertyChanged(nameof(OYA_UCHIWAKE_NO)); } } } private long? _oya_uchiwake_no;

        /// <summary>
        /// PRINTAUTOKIGOSKIPフラグ
        /// </summary>
        [DataMember]
        public bool PRINT_AUTOKIGO_SKIP_FLG { get { return this._print_autokigo_skip_flg; } set { if (value != this._print_autokigo_skip_flg) { this._print_autokigo_skip_flg = value; this.OnPropertyChanged(nameof(PRINT_AUTOKIGO_SKIP_FLG)); } } } private bool _print_autokigo_skip_flg;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int UCHIWAKE_SHUBETSU_KBN { get { return this._uchiwake_shubetsu_kbn; } set { if (value != this._uchiwake_shubetsu_kbn) { this._uchiwake_shubetsu_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN)); } } } private int _uchiwake_shubetsu_kbn;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// ZOKUSEIコード
        /// </summary>
        [DataMember]
        public string ZOKUSEI_CD { get { return this._zokusei_cd; } set { if (value != this._zokusei_cd) { this._zokusei_cd = value; this.OnPropertyChanged(nameof(ZOKUSEI_CD)); } } } private string _zokusei_cd;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 細目コード
        /// </summary>
        [DataMember]
        public string SAIMOKU_CD { get { return this._saimoku_cd; } set { if (value != this._saimoku_cd) { this._saimoku_cd = value; this.OnPropertyChanged(nameof(SAIMOKU_CD)); } } } private string _saimoku_cd;

        /// <summary>
        /// 数量端数処理方法区分
        /// </summary>
        [DataMember]
        public int? PRT_KINTOWARI_KBN { get { return this._prt_kintowari_kbn; } set { if (value != this._prt_kintowari_kbn) { this._prt_kintowari_kbn = value; this.OnPropertyChanged(nameof(PRT_KINTOWARI_KBN)); } } } private int? _prt_kintowari_kbn;

        /// <summary>
        /// 数量端数桁数
        /// </summary>
        [DataMember]
        public decimal? SURYO_KETA_KBN { get { return this._suryo_keta_kbn; } set { if (value != this._suryo_keta_kbn) { this._suryo_keta_kbn = value; this.OnPropertyChanged(nameof(SURYO_KETA_KBN)); } } } private decimal? _suryo_keta_kbn;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOHyoshiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOHyoshiInf(object source)
        {
            // With a null source the row keeps its defaults: BUKEN_NO, HYOSHI_NO and
            // UCHIWAKE_SHUBETSU_KBN at 0 and PRINT_AUTOKIGO_SKIP_FLG at false. These look like
            // real values, so code receiving such a row cannot tell it was built from nothing.
            if (source != null)
            {
                // Copying in from a UdtIOHyoshiDetail lines up HYOSHI_NO, KARI_UCHIWAKE_NO,
                // UCHIWAKE_NO and UPDATE_CD with identical types, but BUKEN_NO is int here against
                // int? there. KEI_KBN, OYA_UCHIWAKE_NO, DISP_NO, ZOKUSEI_CD, SHUMOKU_CD,
                // KAMOKU_CD, SAIMOKU_CD and the print and quantity members have no counterpart in
                // that class.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
