/*
 * Holds one detail row as a serializable data contract. Its setters call the inherited
 * OnPropertyChanged with the member's name only when != finds the new value different, and the
 * class adds a copying constructor and a shallow Clone. MST_ROMU_TN is typed object, so != there
 * compares references: assigning a freshly boxed 5 over a stored boxed 5 counts as a change and
 * notifies. The serializer must also handle whatever runtime type that member holds. DISP_NO is a
 * plain int starting at 0, unlike most other numbers here, which are nullable and start null.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO工費Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOKohiDetail : KUserDataTypeBase
    {
        /// <summary>
        /// BUGAKARI
        /// </summary>
        [DataMember]
        public decimal? BUGAKARI { get { return this._bugakari; } set { if (value != this._bugakari) { this._bugakari = value; this.OnPropertyChanged(nameof(BUGAKARI)); } } } private decimal? _bugakari;

        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private long? _buken_no;

        /// <summary>
        /// SERIALNo（明細詳細の SERIAL_NO）
        /// </summary>
        [DataMember]
        public int? SERIAL_NO { get { return this._serial_no; } set { if (value != this._serial_no) { this._serial_no = value; this.OnPropertyChanged(nameof(SERIAL_NO)); } } } private int? _serial_no;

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
        /// DENPYO種別
        /// </summary>
        [DataMember]
        public string DENPYO_SHUBETSU { get { return this._denpyo_shubetsu; } set { if (value != this._denpyo_shubetsu) { this._denpyo_shubetsu = value; this.OnPropertyChanged(nameof(DENPYO_SHUBETSU)); } } } private string _denpyo_shubetsu;

        /// <summary>
        /// 表示No
        /// </summary>
        [DataMember]
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// EQUALキー
        /// </summary>
        [DataMember]
        public string EQUAL_KEY { get { return this._equal_key; } set { if (value != this._equal_key) { this._equal_key = value; this.OnPropertyChanged(nameof(EQUAL_KEY)); } } } private string _equal_key;

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public string FUKUGO_TAISHOGAI_FLG { get { return this._fukugo_taishogai_flg; } set { if (value != this._fukugo_taishogai_flg) { this._fukugo_taishogai_flg = value; this.OnPropertyChanged(nameof(FUKUGO_TAISHOGAI_FLG)); } } } private string _fukugo_taishogai_flg;

        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public long? HASEI_SAKI_MEISAI_NO { get { return this._hasei_saki_meisai_no; } set { if (value != this._hasei_saki_meisai_no) { this._hasei_saki_meisai_no = value; this.OnPropertyChanged(nameof(HASEI_SAKI_MEISAI_NO)); } } } private long? _hasei_saki_meisai_no;

        /// <summary>
        /// IKATSU表示No
        /// </summary>
        [DataMember]
        public int? IKATSU_DISP_NO { get { return this._ikatsu_disp_no; } set { if (value != this._ikatsu_disp_no) { this._ikatsu_disp_no = value; this.OnPropertyChanged(nameof(IKATSU_DISP_NO)); } } } private int? _ikatsu_disp_no;

        /// <summary>
        /// IKATSUSHORI名称
        /// </summary>
        [DataMember]
        public string IKATSU_SHORI_NM { get { return this._ikatsu_shori_nm; } set { if (value != this._ikatsu_shori_nm) { this._ikatsu_shori_nm = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NM)); } } } private string _ikatsu_shori_nm;

        /// <summary>
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get { return this._ikatsu_shori_no; } set { if (value != this._ikatsu_shori_no) { this._ikatsu_shori_no = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); } } } private int? _ikatsu_shori_no;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

        /// <summary>
        /// 工費KG
        /// </summary>
        [DataMember]
        public decimal? KOHI_KG { get { return this._kohi_kg; } set { if (value != this._kohi_kg) { this._kohi_kg = value; this.OnPropertyChanged(nameof(KOHI_KG)); } } } private decimal? _kohi_kg;

        /// <summary>
        /// 工費名称
        /// </summary>
        [DataMember]
        public string KOHI_NM { get { return this._kohi_nm; } set { if (value != this._kohi_nm) { this._kohi_nm = value; this.OnPropertyChanged(nameof(KOHI_NM)); } } } private string _kohi_nm;

        /// <summary>
        /// KOSU種別コード
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_CD { get { return this._kosu_shubetsu_cd; } set { if (value != this._kosu_shubetsu_cd) { this._kosu_shubetsu_cd = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_CD)); } } } private string _kosu_shubetsu_cd;

        /// <summary>
        /// KOSU種別名称
        /// </summary>
        [DataMember]
        public string KOSU_SHUBETSU_NM { get { return this._kosu_shubetsu_nm; } set { if (value != this._kosu_shubetsu_nm) { this._kosu_shubetsu_nm = value; this.OnPropertyChanged(nameof(KOSU_SHUBETSU_NM)); } } } private string _kosu_shubetsu_nm;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// MST労務TN
        /// </summary>
        [DataMember]
        public object MST_ROMU_TN { get { return this._mst_romu_tn; } set { if (value != this._mst_romu_tn) { this._mst_romu_tn = value; this.OnPropertyChanged(nameof(MST_ROMU_TN)); } } } private object _mst_romu_tn;

        /// <summary>
        /// 労務TN
        /// </summary>
        [DataMember]
        public decimal? ROMU_TN { get { return this._romu_tn; } set { if (value != this._romu_tn) { this._romu_tn = value; this.OnPropertyChanged(nameof(ROMU_TN)); } } } private decimal? _romu_tn;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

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
        /// コンストラクタ
        /// </summary>
        public UdtIOKohiDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOKohiDetail(object source)
        {
            // A null source leaves the row at its defaults, with DISP_NO 0 and every other member
            // null. CopyProperties is reached only with a non-null source.
            if (source != null)
            {
                // Members shared with UdtIOIshikiDetail do not all share types.
                // FUKUGO_TAISHOGAI_FLG is string here against bool there, and HASEI_SAKI_MEISAI_NO
                // and BUKEN_NO are long? here against int? there. DISP_NO is int here against int?
                // there. ROMU_TN is decimal? while MST_ROMU_TN is object, so the two cannot be
                // treated as the same kind of value.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtIOKohiDetail Clone()
        {
            // The copy is shallow. Value members are duplicated, and strings are shared but can
            // only be replaced. MST_ROMU_TN refers to the very same object in both instances, so
            // if that object is a mutable reference type, changing its contents through one row is
            // visible through the other. Assigning a new value to the property on one row leaves
            // the other alone. No constructor or setter runs during MemberwiseClone, so the clone
            // raises no OnPropertyChanged, and base-class fields are copied the same way.
            return (UdtIOKohiDetail)this.MemberwiseClone();
        }
    }
}
