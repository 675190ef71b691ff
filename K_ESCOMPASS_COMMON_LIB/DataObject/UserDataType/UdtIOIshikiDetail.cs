/*
 * Holds one detail row as a serializable data contract whose setters call the inherited
 * OnPropertyChanged with the member's name only when != finds the new value different, and adds a
 * shallow Clone. Nearly every member is nullable, so an empty instance reports null rather than 0;
 * FUKUGO_TAISHOGAI_FLG is the exception, a plain bool that starts false. CREATE_DT and UPDATE_DT
 * are strings, so they compare and notify by text: two spellings of the same moment count as
 * different. ISHIKI_KAKE_RT, ISHIKI_KG and MOTODATA_KG are decimal?, where 0.5 and 0.50 compare
 * equal and swapping one for the other raises nothing.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO一式Detail
    /// </summary>
    [DataContract]
    public partial class UdtIOIshikiDetail : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// FUKUGOTAISHOGAIフラグ
        /// </summary>
        [DataMember]
        public bool FUKUGO_TAISHOGAI_FLG { get { return this._fukugo_taishogai_flg; } set { if (value != this._fukugo_taishogai_flg) { this._fukugo_taishogai_flg = value; this.OnPropertyChanged(nameof(FUKUGO_TAISHOGAI_FLG)); } } } private bool _fukugo_taishogai_flg;

        /// <summary>
        /// HASEIMOTO明細No
        /// </summary>
        [DataMember]
        public int? HASEI_MOTO_MEISAI_NO { get { return this._hasei_moto_meisai_no; } set { if (value != this._hasei_moto_meisai_no) { this._hasei_moto_meisai_no = value; this.OnPropertyChanged(nameof(HASEI_MOTO_MEISAI_NO)); } } } private int? _hasei_moto_meisai_no;

        /// <summary>
        /// HASEISAKI明細No
        /// </summary>
        [DataMember]
        public int? HASEI_SAKI_MEISAI_NO { get { return this._hasei_saki_meisai_no; } set { if (value != this._hasei_saki_meisai_no) { this._hasei_saki_meisai_no = value; this.OnPropertyChanged(nameof(HASEI_SAKI_MEISAI_NO)); } } } private int? _hasei_saki_meisai_no;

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
        public decimal? ISHIKI_KAKE_RT { get { return this._ishiki_kake_rt; } set { if (value != this._ishiki_kake_rt) { this._ishiki_kake_rt = value; this.OnPropertyChanged(nameof(ISHIKI_KAKE_RT)); } } } private decimal? _ishiki_kake_rt;

        /// <summary>
        /// 一式KG
        /// </summary>
        [DataMember]
        public decimal? ISHIKI_KG { get { return this._ishiki_kg; } set { if (value != this._ishiki_kg) { this._ishiki_kg = value; this.OnPropertyChanged(nameof(ISHIKI_KG)); } } } private decimal? _ishiki_kg;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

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
        /// MOTODATAKG
        /// </summary>
        [DataMember]
        public decimal? MOTODATA_KG { get { return this._motodata_kg; } set { if (value != this._motodata_kg) { this._motodata_kg = value; this.OnPropertyChanged(nameof(MOTODATA_KG)); } } } private decimal? _motodata_kg;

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
        public UdtIOIshikiDetail()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOIshikiDetail(object source)
        {
            // A null source leaves every nullable member null and FUKUGO_TAISHOGAI_FLG false, and
            // CopyProperties is called only with a real object.
            if (source != null)
            {
                // Several names shared with UdtIOKohiDetail differ in type. FUKUGO_TAISHOGAI_FLG
                // is bool here and string there, and HASEI_SAKI_MEISAI_NO and BUKEN_NO are int?
                // here and long? there. DISP_NO is int? here and plain int there. MEISAI_NO,
                // KARI_MEISAI_NO, MEISHO_CD, TEKIYO_CD, MOTO_TEI_KBN, IKATSU_SHORI_NO,
                // IKATSU_SHORI_NM and the create and update members match exactly.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtIOIshikiDetail Clone()
        {
            // MemberwiseClone builds the new object without running any constructor or setter, so
            // the copy triggers no OnPropertyChanged call. Value fields, including the nullable
            // numbers and the bool, are copied by value and change independently afterwards.
            // String fields point to the same instances, but a later assignment on one object
            // replaces only its own reference. Fields declared in KUserDataTypeBase are copied the
            // same shallow way. The cast cannot fail, because MemberwiseClone returns an object of
            // this instance's runtime type, which is this class or one derived from it.
            return (UdtIOIshikiDetail)this.MemberwiseClone();
        }
    }
}
