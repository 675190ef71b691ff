using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstMojiNinshiki
    /// </summary>
    [DataContract]
    public partial class UdtMstMojiNinshiki : KUserDataTypeBase
    {
        /// <summary>
        /// 部材グループコード
        /// </summary>
        [DataMember]
        public string BUZAI_GROUP_CD { get { return this._buzai_group_cd; } set { if (value != this._buzai_group_cd) { this._buzai_group_cd = value; this.OnPropertyChanged(nameof(BUZAI_GROUP_CD)); } } } private string _buzai_group_cd;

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
        /// HINMOKUグループコード
        /// </summary>
        [DataMember]
        public string HINMOKU_GROUP_CD { get { return this._hinmoku_group_cd; } set { if (value != this._hinmoku_group_cd) { this._hinmoku_group_cd = value; this.OnPropertyChanged(nameof(HINMOKU_GROUP_CD)); } } } private string _hinmoku_group_cd;

        /// <summary>
        /// 区分KAISHANo
        /// </summary>
        [DataMember]
        public int? KBN_KAISHA_NO { get { return this._kbn_kaisha_no; } set { if (value != this._kbn_kaisha_no) { this._kbn_kaisha_no = value; this.OnPropertyChanged(nameof(KBN_KAISHA_NO)); } } } private int? _kbn_kaisha_no;

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD { get { return this._meisho_cd; } set { if (value != this._meisho_cd) { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); } } } private string _meisho_cd;

        /// <summary>
        /// MOJI登録KAISHANo
        /// </summary>
        [DataMember]
        public int? MOJI_TOROKU_KAISHA_NO { get { return this._moji_toroku_kaisha_no; } set { if (value != this._moji_toroku_kaisha_no) { this._moji_toroku_kaisha_no = value; this.OnPropertyChanged(nameof(MOJI_TOROKU_KAISHA_NO)); } } } private int? _moji_toroku_kaisha_no;

        /// <summary>
        /// NG1明細名称
        /// </summary>
        [DataMember]
        public string NG_1_MEISAI_NM { get { return this._ng_1_meisai_nm; } set { if (value != this._ng_1_meisai_nm) { this._ng_1_meisai_nm = value; this.OnPropertyChanged(nameof(NG_1_MEISAI_NM)); } } } private string _ng_1_meisai_nm;

        /// <summary>
        /// NG1摘要名称
        /// </summary>
        [DataMember]
        public string NG_1_TEKIYO_NM { get { return this._ng_1_tekiyo_nm; } set { if (value != this._ng_1_tekiyo_nm) { this._ng_1_tekiyo_nm = value; this.OnPropertyChanged(nameof(NG_1_TEKIYO_NM)); } } } private string _ng_1_tekiyo_nm;

        /// <summary>
        /// NG2明細名称
        /// </summary>
        [DataMember]
        public string NG_2_MEISAI_NM { get { return this._ng_2_meisai_nm; } set { if (value != this._ng_2_meisai_nm) { this._ng_2_meisai_nm = value; this.OnPropertyChanged(nameof(NG_2_MEISAI_NM)); } } } private string _ng_2_meisai_nm;

        /// <summary>
        /// NG2摘要名称
        /// </summary>
        [DataMember]
        public string NG_2_TEKIYO_NM { get { return this._ng_2_tekiyo_nm; } set { if (value != this._ng_2_tekiyo_nm) { this._ng_2_tekiyo_nm = value; this.OnPropertyChanged(nameof(NG_2_TEKIYO_NM)); } } } private string _ng_2_tekiyo_nm;

        /// <summary>
        /// NG3明細名称
        /// </summary>
        [DataMember]
        public string NG_3_MEISAI_NM { get { return this._ng_3_meisai_nm; } set { if (value != this._ng_3_meisai_nm) { this._ng_3_meisai_nm = value; this.OnPropertyChanged(nameof(NG_3_MEISAI_NM)); } } } private string _ng_3_meisai_nm;

        /// <summary>
        /// NG3摘要名称
        /// </summary>
        [DataMember]
        public string NG_3_TEKIYO_NM { get { return this._ng_3_tekiyo_nm; } set { if (value != this._ng_3_tekiyo_nm) { this._ng_3_tekiyo_nm = value; this.OnPropertyChanged(nameof(NG_3_TEKIYO_NM)); } } } private string _ng_3_tekiyo_nm;

        /// <summary>
        /// NG4明細名称
        /// </summary>
        [DataMember]
        public string NG_4_MEISAI_NM { get { return this._ng_4_meisai_nm; } set { if (value != this._ng_4_meisai_nm) { this._ng_4_meisai_nm = value; this.OnPropertyChanged(nameof(NG_4_MEISAI_NM)); } } } private string _ng_4_meisai_nm;

        /// <summary>
        /// NG4摘要名称
        /// </summary>
        [DataMember]
        public string NG_4_TEKIYO_NM { get { return this._ng_4_tekiyo_nm; } set { if (value != this._ng_4_tekiyo_nm) { this._ng_4_tekiyo_nm = value; this.OnPropertyChanged(nameof(NG_4_TEKIYO_NM)); } } } private string _ng_4_tekiyo_nm;

        /// <summary>
        /// NG5明細名称
        /// </summary>
        [DataMember]
        public string NG_5_MEISAI_NM { get { return this._ng_5_meisai_nm; } set { if (value != this._ng_5_meisai_nm) { this._ng_5_meisai_nm = value; this.OnPropertyChanged(nameof(NG_5_MEISAI_NM)); } } } private string _ng_5_meisai_nm;

        /// <summary>
        /// NG5摘要名称
        /// </summary>
        [DataMember]
        public string NG_5_TEKIYO_NM { get { return this._ng_5_tekiyo_nm; } set { if (value != this._ng_5_tekiyo_nm) { this._ng_5_tekiyo_nm = value; this.OnPropertyChanged(nameof(NG_5_TEKIYO_NM)); } } } private string _ng_5_tekiyo_nm;

        /// <summary>
        /// NINSHIKINo
        /// </summary>
        [DataMember]
        public int? NINSHIKI_NO { get { return this._ninshiki_no; } set { if (value != this._ninshiki_no) { this._ninshiki_no = value; this.OnPropertyChanged(nameof(NINSHIKI_NO)); } } } private int? _ninshiki_no;

        /// <summary>
        /// OK1明細名称
        /// </summary>
        [DataMember]
        public string OK_1_MEISAI_NM { get { return this._ok_1_meisai_nm; } set { if (value != this._ok_1_meisai_nm) { this._ok_1_meisai_nm = value; this.OnPropertyChanged(nameof(OK_1_MEISAI_NM)); } } } private string _ok_1_meisai_nm;

        /// <summary>
        /// OK1単位名称
        /// </summary>
        [DataMember]
        public string OK_1_TANI_NM { get { return this._ok_1_tani_nm; } set { if (value != this._ok_1_tani_nm) { this._ok_1_tani_nm = value; this.OnPropertyChanged(nameof(OK_1_TANI_NM)); } } } private string _ok_1_tani_nm;

        /// <summary>
        /// OK1摘要名称
        /// </summary>
        [DataMember]
        public string OK_1_TEKIYO_NM { get { return this._ok_1_tekiyo_nm; } set { if (value != this._ok_1_tekiyo_nm) { this._ok_1_tekiyo_nm = value; this.OnPropertyChanged(nameof(OK_1_TEKIYO_NM)); } } } private string _ok_1_tekiyo_nm;

        /// <summary>
        /// OK2摘要名称
        /// </summary>
        [DataMember]
        public string OK_2_TEKIYO_NM { get { return this._ok_2_tekiyo_nm; } set { if (value != this._ok_2_tekiyo_nm) { this._ok_2_tekiyo_nm = value; this.OnPropertyChanged(nameof(OK_2_TEKIYO_NM)); } } } private string _ok_2_tekiyo_nm;

        /// <summary>
        /// OK3摘要名称
        /// </summary>
        [DataMember]
        public string OK_3_TEKIYO_NM { get { return this._ok_3_tekiyo_nm; } set { if (value != this._ok_3_tekiyo_nm) { this._ok_3_tekiyo_nm = value; this.OnPropertyChanged(nameof(OK_3_TEKIYO_NM)); } } } private string _ok_3_tekiyo_nm;

        /// <summary>
        /// OK4摘要名称
        /// </summary>
        [DataMember]
        public string OK_4_TEKIYO_NM { get { return this._ok_4_tekiyo_nm; } set { if (value != this._ok_4_tekiyo_nm) { this._ok_4_tekiyo_nm = value; this.OnPropertyChanged(nameof(OK_4_TEKIYO_NM)); } } } private string _ok_4_tekiyo_nm;

        /// <summary>
        /// OK5摘要名称
        /// </summary>
        [DataMember]
        public string OK_5_TEKIYO_NM { get { return this._ok_5_tekiyo_nm; } set { if (value != this._ok_5_tekiyo_nm) { this._ok_5_tekiyo_nm = value; this.OnPropertyChanged(nameof(OK_5_TEKIYO_NM)); } } } private string _ok_5_tekiyo_nm;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM { get { return this._tani_nm; } set { if (value != this._tani_nm) { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); } } } private string _tani_nm;

        /// <summary>
        /// TEIKEI名称
        /// </summary>
        [DataMember]
        public string TEIKEI_NM { get { return this._teikei_nm; } set { if (value != this._teikei_nm) { this._teikei_nm = value; this.OnPropertyChanged(nameof(TEIKEI_NM)); } } } private string _teikei_nm;

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD { get { return this._tei_kakeritsu_cd; } set { if (value != this._tei_kakeritsu_cd) { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); } } } private string _tei_kakeritsu_cd;

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NM { get { return this._tei_kakeritsu_nm; } set { if (value != this._tei_kakeritsu_nm) { this._tei_kakeritsu_nm = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NM)); } } } private string _tei_kakeritsu_nm;

        /// <summary>
        /// TEI名称
        /// </summary>
        [DataMember]
        public string TEI_NM { get { return this._tei_nm; } set { if (value != this._tei_nm) { this._tei_nm = value; this.OnPropertyChanged(nameof(TEI_NM)); } } } private string _tei_nm;

        /// <summary>
        /// TEI摘要名称
        /// </summary>
        [DataMember]
        public string TEI_TEKIYO_NM { get { return this._tei_tekiyo_nm; } set { if (value != this._tei_tekiyo_nm) { this._tei_tekiyo_nm = value; this.OnPropertyChanged(nameof(TEI_TEKIYO_NM)); } } } private string _tei_tekiyo_nm;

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
        /// UPDATEコードENUM
        /// </summary>
        [DataMember]
        public int? UPDATE_CD_ENUM { get { return this._update_cd_enum; } set { if (value != this._update_cd_enum) { this._update_cd_enum = value; this.OnPropertyChanged(nameof(UPDATE_CD_ENUM)); } } } private int? _update_cd_enum;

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
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN { get { return this._uwagaki_kbn; } set { if (value != this._uwagaki_kbn) { this._uwagaki_kbn = value; this.OnPropertyChanged(nameof(UWAGAKI_KBN)); } } } private int? _uwagaki_kbn;

        /// <summary>
        /// YUSENNo
        /// </summary>
        [DataMember]
        public int? YUSEN_NO { get { return this._yusen_no; } set { if (value != this._yusen_no) { this._yusen_no = value; this.OnPropertyChanged(nameof(YUSEN_NO)); } } } private int? _yusen_no;
    }
}
