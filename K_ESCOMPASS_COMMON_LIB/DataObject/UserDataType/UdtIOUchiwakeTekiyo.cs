/*
 * Holds one 摘要 row for a 内訳, with location fields (AREA_*), keys (BUKEN_*, UCHIWAKE_*, WEB_NO),
 * ordering fields (DISP_NO, GYO_NO, LINE_NO, TEKIYO_INDEX), the 摘要 text and amount, and
 * create/update audit columns, serialized through its DataContract/DataMember attributes. Every
 * setter follows one rule: it compares the new value with the backing field, and only when they
 * differ does it store the value and then call OnPropertyChanged with the property name. Assigning
 * an equal value therefore changes nothing and raises nothing. Strings compare by content, and
 * nullable numbers use lifted equality, so null to null is silent while null to 5 raises.
 * DETAIL_KBN is the only non-nullable property. It starts at 0, so assigning 0 to a fresh instance
 * raises no notification. DataContractSerializer sets DataMember properties through these setters,
 * so deserialized values that differ from the defaults also raise OnPropertyChanged.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳摘要
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeTekiyo : KUserDataTypeBase
    {
        /// <summary>
        /// AREA列
        /// </summary>
        [DataMember]
        public string AREA_COL { get { return this._area_col; } set { if (value != this._area_col) { this._area_col = value; this.OnPropertyChanged(nameof(AREA_COL)); } } } private string _area_col;

        /// <summary>
        /// AREA区分
        /// </summary>
        [DataMember]
        public string AREA_KBN { get { return this._area_kbn; } set { if (value != this._area_kbn) { this._area_kbn = value; this.OnPropertyChanged(nameof(AREA_KBN)); } } } private string _area_kbn;

        /// <summary>
        /// AREA行
        /// </summary>
        [DataMember]
        public string AREA_ROW { get { return this._area_row; } set { if (value != this._area_row) { this._area_row = value; this.OnPropertyChanged(nameof(AREA_ROW)); } } } private string _area_row;

        /// <summary>
        /// 物件ID
        /// </summary>
        [DataMember]
        public string BUKEN_ID { get { return this._buken_id; } set { if (value != this._buken_id) { this._buken_id = value; this.OnPropertyChanged(nameof(BUKEN_ID)); } } } private string _buken_id;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public int? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private int? _buken_no;

        /// <summary>
        /// CREATEDT
        /// </summary>
        [DataMember]
        public string CREATE_DT { get { return this._create_dt; } set { if (value != this._create_dt) { this._create_dt = value; this.OnPropertyChanged(nameof(CREATE_DT)); } } } private string _create_dt;

        /// <summary>
        /// CREATELOGINID
        /// </summary>
        [DataMember]
        public string CREATE_LOGIN_ID { get { return this._create_login_id; } set { if (value != this._create_login_id) { this._create_login_id = value; this.OnPropertyChanged(nameof(CREATE_LOGIN_ID)); } } } private string _create_login_id;

        /// <summary>
        /// CREATEPG
        /// </summary>
        [DataMember]
        public string CREATE_PG { get { return this._create_pg; } set { if (value != this._create_pg) { this._create_pg = value; this.OnPropertyChanged(nameof(CREATE_PG)); } } } private string _create_pg;

        /// <summary>
        /// DETAIL区分
        /// </summary>
        [DataMember]
        public int DETAIL_KBN { get { return this._detail_kbn; } set { if (value != this._detail_kbn) { this._detail_kbn = value; this.OnPropertyChanged(nameof(DETAIL_KBN)); } } } private int _detail_kbn;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get { return this._gyo_no; } set { if (value != this._gyo_no) { this._gyo_no = value; this.OnPropertyChanged(nameof(GYO_NO)); } } } private int? _gyo_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// キーNARABIJUN
        /// </summary>
        [DataMember]
        public string KEY_NARABIJUN { get { return this._key_narabijun; } set { if (value != this._key_narabijun) { this._key_narabijun = value; this.OnPropertyChanged(nameof(KEY_NARABIJUN)); } } } private string _key_narabijun;

        /// <summary>
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get { return this._line_no; } set { if (value != this._line_no) { this._line_no = value; this.OnPropertyChanged(nameof(LINE_NO)); } } } private int? _line_no;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// 親MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? OYA_MOTO_TEI_KBN { get { return this._oya_moto_tei_kbn; } set { if (value != this._oya_moto_tei_kbn) { this._oya_moto_tei_kbn = value; this.OnPropertyChanged(nameof(OYA_MOTO_TEI_KBN)); } } } private int? _oya_moto_tei_kbn;

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public string TEKIYO { get { return this._tekiyo; } set { if (value != this._tekiyo) { this._tekiyo = value; this.OnPropertyChanged(nameof(TEKIYO)); } } } private string _tekiyo;

        /// <summary>
        /// 摘要INDEX
        /// </summary>
        [DataMember]
        public int? TEKIYO_INDEX { get { return this._tekiyo_index; } set { if (value != this._tekiyo_index) { this._tekiyo_index = value; this.OnPropertyChanged(nameof(TEKIYO_INDEX)); } } } private int? _tekiyo_index;

        /// <summary>
        /// 摘要金額
        /// </summary>
        [DataMember]
        public decimal? TEKIYO_KINGAKU { get { return this._tekiyo_kingaku; } set { if (value != this._tekiyo_kingaku) { this._tekiyo_kingaku = value; this.OnPropertyChanged(nameof(TEKIYO_KINGAKU)); } } } private decimal? _tekiyo_kingaku;

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get { return this._tekiyo_nm; } set { if (value != this._tekiyo_nm) { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); } } } private string _tekiyo_nm;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 内訳WEBNo
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_WEB_NO { get { return this._uchiwake_web_no; } set { if (value != this._uchiwake_web_no) { this._uchiwake_web_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_WEB_NO)); } } } private int? _uchiwake_web_no;

        /// <summary>
        /// UPDATEコード
        /// </summary>
        [DataMember]
        public string UPDATE_CD { get { return this._update_cd; } set { if (value != this._update_cd) { this._update_cd = value; this.OnPropertyChanged(nameof(UPDATE_CD)); } } } private string _update_cd;

        /// <summary>
        /// UPDATEDT
        /// </summary>
        [DataMember]
        public string UPDATE_DT { get { return this._update_dt; } set { if (value != this._update_dt) { this._update_dt = value; this.OnPropertyChanged(nameof(UPDATE_DT)); } } } private string _update_dt;

        /// <summary>
        /// UPDATELOGINID
        /// </summary>
        [DataMember]
        public string UPDATE_LOGIN_ID { get { return this._update_login_id; } set { if (value != this._update_login_id) { this._update_login_id = value; this.OnPropertyChanged(nameof(UPDATE_LOGIN_ID)); } } } private string _update_login_id;

        /// <summary>
        /// UPDATEPG
        /// </summary>
        [DataMember]
        public string UPDATE_PG { get { return this._update_pg; } set { if (value != this._update_pg) { this._update_pg = value; this.OnPropertyChanged(nameof(UPDATE_PG)); } } } private string _update_pg;

        /// <summary>
        /// UPDATE社員No
        /// </summary>
        [DataMember]
        public int? UPDATE_SHAIN_NO { get { return this._update_shain_no; } set { if (value != this._update_shain_no) { this._update_shain_no = value; this.OnPropertyChanged(nameof(UPDATE_SHAIN_NO)); } } } private int? _update_shain_no;

        /// <summary>
        /// WEBNo
        /// </summary>
        [DataMember]
        public int? WEB_NO { get { return this._web_no; } set { if (value != this._web_no) { this._web_no = value; this.OnPropertyChanged(nameof(WEB_NO)); } } } private int? _web_no;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOUchiwakeTekiyo()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeTekiyo(object source)
        {
            // When source is null, the copy step is skipped entirely. The instance is then
            // identical to one from the parameterless constructor: every string and nullable
            // member is null and DETAIL_KBN is 0. Callers that pass a possibly null row get an
            // empty object back rather than an exception from this constructor.
            if (source != null)
            {
                // Because source is typed as object, any class can be passed in. Matching works
                // only by member name, so a new property added here picks up data only from
                // sources that use exactly that name. For example, UdtIOUchiwakeSettei shares
                // BUKEN_NO (int?) and UCHIWAKE_NO (long?) with this type under the same names and
                // types, but its MEISAI_NO has no counterpart here. The fields of this instance
                // are still at their defaults when this call runs, so each property's change check
                // compares against null, or 0 for DETAIL_KBN.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
