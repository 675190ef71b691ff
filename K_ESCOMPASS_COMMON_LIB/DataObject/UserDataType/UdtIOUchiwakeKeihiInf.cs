/*
 * Holds one record as a DataContract object in which every public property is a DataMember, so
 * serialization carries all twenty fields. Each setter compares the incoming value with its
 * backing field and, only when they differ, stores it and then calls OnPropertyChanged with the
 * property name taken from nameof. Assigning an equal value therefore changes nothing and raises
 * nothing. For the int? and long? properties the comparison is lifted, so null against null counts
 * as equal while null against 0 counts as a change. For strings, != compares contents, so an equal
 * string held by a different instance raises no notification either.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳経費Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeKeihiInf : KUserDataTypeBase
    {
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
        /// IKATSU表示No
        /// </summary>
        [DataMember]
        public int? IKATSU_DISP_NO { get { return this._ikatsu_disp_no; } set { if (value != this._ikatsu_disp_no) { this._ikatsu_disp_no = value; this.OnPropertyChanged(nameof(IKATSU_DISP_NO)); } } } private int? _ikatsu_disp_no;

        /// <summary>
        /// IKATSU表示フラグ
        /// </summary>
        [DataMember]
        public bool IKATSU_HYOJI_FLG { get { return this._ikatsu_hyoji_flg; } set { if (value != this._ikatsu_hyoji_flg) { this._ikatsu_hyoji_flg = value; this.OnPropertyChanged(nameof(IKATSU_HYOJI_FLG)); } } } private bool _ikatsu_hyoji_flg;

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
        /// 一式KAKERT
        /// </summary>
        [DataMember]
        public int? ISHIKI_KAKE_RT { get { return this._ishiki_kake_rt; } set { if (value != this._ishiki_kake_rt) { this._ishiki_kake_rt = value; this.OnPropertyChanged(nameof(ISHIKI_KAKE_RT)); } } } private int? _ishiki_kake_rt;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 科目EDANo
        /// </summary>
        [DataMember]
        public int? KAMOKU_EDA_NO { get { return this._kamoku_eda_no; } set { if (value != this._kamoku_eda_no) { this._kamoku_eda_no = value; this.OnPropertyChanged(nameof(KAMOKU_EDA_NO)); } } } private int? _kamoku_eda_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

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
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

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
        public UdtIOUchiwakeKeihiInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeKeihiInf(object source)
        {
            // This check keeps a null source from ever being handed to CopyProperties. A null
            // source leaves the instance exactly as the parameterless constructor does: every
            // string, int? and long? property is null, and IKATSU_HYOJI_FLG, the only non-nullable
            // field in this class, is false. Because a default false cannot be told apart from a
            // copied false, code that must spot an instance built from null should test a nullable
            // key such as UCHIWAKE_NO or BUKEN_NO.
            if (source != null)
            {
                // The source is typed object, so any instance may be passed, and CopyProperties
                // decides by name which of its members carry over. The copy runs inside the
                // constructor, so any change notification raised while copying happens before an
                // outside caller can attach a handler to the new instance. ISHIKI_KAKE_RT,
                // IKATSU_DISP_NO and the other int? fields accept null from the source, but
                // IKATSU_HYOJI_FLG is a plain bool. How a null or differently typed source value
                // for it is handled is left to CopyProperties.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
