using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKeisanPattern
    /// </summary>
    [DataContract]
    public partial class UdtMstKeisanPattern : KUserDataTypeBase
    {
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
        /// KEISANMOTOCOLUMN区分1
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_1 { get { return this._keisanmoto_column_kbn_1; } set { if (value != this._keisanmoto_column_kbn_1) { this._keisanmoto_column_kbn_1 = value; this.OnPropertyChanged(nameof(KEISANMOTO_COLUMN_KBN_1)); } } } private int? _keisanmoto_column_kbn_1;

        /// <summary>
        /// KEISANMOTOCOLUMN区分2
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_2 { get { return this._keisanmoto_column_kbn_2; } set { if (value != this._keisanmoto_column_kbn_2) { this._keisanmoto_column_kbn_2 = value; this.OnPropertyChanged(nameof(KEISANMOTO_COLUMN_KBN_2)); } } } private int? _keisanmoto_column_kbn_2;

        /// <summary>
        /// KEISANMOTOCOLUMN区分3
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_COLUMN_KBN_3 { get { return this._keisanmoto_column_kbn_3; } set { if (value != this._keisanmoto_column_kbn_3) { this._keisanmoto_column_kbn_3 = value; this.OnPropertyChanged(nameof(KEISANMOTO_COLUMN_KBN_3)); } } } private int? _keisanmoto_column_kbn_3;

        /// <summary>
        /// KEISANMOTOMOTOTEI区分1
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_1 { get { return this._keisanmoto_moto_tei_kbn_1; } set { if (value != this._keisanmoto_moto_tei_kbn_1) { this._keisanmoto_moto_tei_kbn_1 = value; this.OnPropertyChanged(nameof(KEISANMOTO_MOTO_TEI_KBN_1)); } } } private int? _keisanmoto_moto_tei_kbn_1;

        /// <summary>
        /// KEISANMOTOMOTOTEI区分2
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_2 { get { return this._keisanmoto_moto_tei_kbn_2; } set { if (value != this._keisanmoto_moto_tei_kbn_2) { this._keisanmoto_moto_tei_kbn_2 = value; this.OnPropertyChanged(nameof(KEISANMOTO_MOTO_TEI_KBN_2)); } } } private int? _keisanmoto_moto_tei_kbn_2;

        /// <summary>
        /// KEISANMOTOMOTOTEI区分3
        /// </summary>
        [DataMember]
        public int? KEISANMOTO_MOTO_TEI_KBN_3 { get { return this._keisanmoto_moto_tei_kbn_3; } set { if (value != this._keisanmoto_moto_tei_kbn_3) { this._keisanmoto_moto_tei_kbn_3 = value; this.OnPropertyChanged(nameof(KEISANMOTO_MOTO_TEI_KBN_3)); } } } private int? _keisanmoto_moto_tei_kbn_3;

        /// <summary>
        /// KEISANKIGO11
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_1 { get { return this._keisan_kigo_1_1; } set { if (value != this._keisan_kigo_1_1) { this._keisan_kigo_1_1 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_1_1)); } } } private string _keisan_kigo_1_1;

        /// <summary>
        /// KEISANKIGO12
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_2 { get { return this._keisan_kigo_1_2; } set { if (value != this._keisan_kigo_1_2) { this._keisan_kigo_1_2 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_1_2)); } } } private string _keisan_kigo_1_2;

        /// <summary>
        /// KEISANKIGO13
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_3 { get { return this._keisan_kigo_1_3; } set { if (value != this._keisan_kigo_1_3) { this._keisan_kigo_1_3 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_1_3)); } } } private string _keisan_kigo_1_3;

        /// <summary>
        /// KEISANKIGO14
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_4 { get { return this._keisan_kigo_1_4; } set { if (value != this._keisan_kigo_1_4) { this._keisan_kigo_1_4 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_1_4)); } } } private string _keisan_kigo_1_4;

        /// <summary>
        /// KEISANKIGO15
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_1_5 { get { return this._keisan_kigo_1_5; } set { if (value != this._keisan_kigo_1_5) { this._keisan_kigo_1_5 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_1_5)); } } } private string _keisan_kigo_1_5;

        /// <summary>
        /// KEISANKIGO21
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_1 { get { return this._keisan_kigo_2_1; } set { if (value != this._keisan_kigo_2_1) { this._keisan_kigo_2_1 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_2_1)); } } } private string _keisan_kigo_2_1;

        /// <summary>
        /// KEISANKIGO22
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_2 { get { return this._keisan_kigo_2_2; } set { if (value != this._keisan_kigo_2_2) { this._keisan_kigo_2_2 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_2_2)); } } } private string _keisan_kigo_2_2;

        /// <summary>
        /// KEISANKIGO23
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_3 { get { return this._keisan_kigo_2_3; } set { if (value != this._keisan_kigo_2_3) { this._keisan_kigo_2_3 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_2_3)); } } } private string _keisan_kigo_2_3;

        /// <summary>
        /// KEISANKIGO24
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_4 { get { return this._keisan_kigo_2_4; } set { if (value != this._keisan_kigo_2_4) { this._keisan_kigo_2_4 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_2_4)); } } } private string _keisan_kigo_2_4;

        /// <summary>
        /// KEISANKIGO25
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_2_5 { get { return this._keisan_kigo_2_5; } set { if (value != this._keisan_kigo_2_5) { this._keisan_kigo_2_5 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_2_5)); } } } private string _keisan_kigo_2_5;

        /// <summary>
        /// KEISANKIGO31
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_1 { get { return this._keisan_kigo_3_1; } set { if (value != this._keisan_kigo_3_1) { this._keisan_kigo_3_1 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_3_1)); } } } private string _keisan_kigo_3_1;

        /// <summary>
        /// KEISANKIGO32
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_2 { get { return this._keisan_kigo_3_2; } set { if (value != this._keisan_kigo_3_2) { this._keisan_kigo_3_2 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_3_2)); } } } private string _keisan_kigo_3_2;

        /// <summary>
        /// KEISANKIGO33
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_3 { get { return this._keisan_kigo_3_3; } set { if (value != this._keisan_kigo_3_3) { this._keisan_kigo_3_3 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_3_3)); } } } private string _keisan_kigo_3_3;

        /// <summary>
        /// KEISANKIGO34
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_4 { get { return this._keisan_kigo_3_4; } set { if (value != this._keisan_kigo_3_4) { this._keisan_kigo_3_4 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_3_4)); } } } private string _keisan_kigo_3_4;

        /// <summary>
        /// KEISANKIGO35
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_3_5 { get { return this._keisan_kigo_3_5; } set { if (value != this._keisan_kigo_3_5) { this._keisan_kigo_3_5 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_3_5)); } } } private string _keisan_kigo_3_5;

        /// <summary>
        /// KEISANKIGO41
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_1 { get { return this._keisan_kigo_4_1; } set { if (value != this._keisan_kigo_4_1) { this._keisan_kigo_4_1 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_4_1)); } } } private string _keisan_kigo_4_1;

        /// <summary>
        /// KEISANKIGO42
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_2 { get { return this._keisan_kigo_4_2; } set { if (value != this._keisan_kigo_4_2) { this._keisan_kigo_4_2 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_4_2)); } } } private string _keisan_kigo_4_2;

        /// <summary>
        /// KEISANKIGO43
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_3 { get { return this._keisan_kigo_4_3; } set { if (value != this._keisan_kigo_4_3) { this._keisan_kigo_4_3 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_4_3)); } } } private string _keisan_kigo_4_3;

        /// <summary>
        /// KEISANKIGO44
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_4 { get { return this._keisan_kigo_4_4; } set { if (value != this._keisan_kigo_4_4) { this._keisan_kigo_4_4 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_4_4)); } } } private string _keisan_kigo_4_4;

        /// <summary>
        /// KEISANKIGO45
        /// </summary>
        [DataMember]
        public string KEISAN_KIGO_4_5 { get { return this._keisan_kigo_4_5; } set { if (value != this._keisan_kigo_4_5) { this._keisan_kigo_4_5 = value; this.OnPropertyChanged(nameof(KEISAN_KIGO_4_5)); } } } private string _keisan_kigo_4_5;

        /// <summary>
        /// KEISANPATTERN名称
        /// </summary>
        [DataMember]
        public string KEISAN_PATTERN_NM { get { return this._keisan_pattern_nm; } set { if (value != this._keisan_pattern_nm) { this._keisan_pattern_nm = value; this.OnPropertyChanged(nameof(KEISAN_PATTERN_NM)); } } } private string _keisan_pattern_nm;

        /// <summary>
        /// KEISANPATTERNNo
        /// </summary>
        [DataMember]
        public int? KEISAN_PATTERN_NO { get { return this._keisan_pattern_no; } set { if (value != this._keisan_pattern_no) { this._keisan_pattern_no = value; this.OnPropertyChanged(nameof(KEISAN_PATTERN_NO)); } } } private int? _keisan_pattern_no;

        /// <summary>
        /// KEKKA表示区分
        /// </summary>
        [DataMember]
        public int? KEKKA_HYOJI_KBN { get { return this._kekka_hyoji_kbn; } set { if (value != this._kekka_hyoji_kbn) { this._kekka_hyoji_kbn = value; this.OnPropertyChanged(nameof(KEKKA_HYOJI_KBN)); } } } private int? _kekka_hyoji_kbn;

        /// <summary>
        /// キー
        /// </summary>
        [DataMember]
        public object KEY { get { return this._key; } set { if (value != this._key) { this._key = value; this.OnPropertyChanged(nameof(KEY)); } } } private object _key;

        /// <summary>
        /// UCHIMEI区分
        /// </summary>
        [DataMember]
        public int? UCHI_MEI_KBN { get { return this._uchi_mei_kbn; } set { if (value != this._uchi_mei_kbn) { this._uchi_mei_kbn = value; this.OnPropertyChanged(nameof(UCHI_MEI_KBN)); } } } private int? _uchi_mei_kbn;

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
    }
}
