using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstTei掛率
    /// </summary>
    [DataContract]
    public partial class UdtMstTeiKakeritsu : KUserDataTypeBase
    {
        /// <summary>
        /// BUGAKARIBACKCOLOR区分
        /// </summary>
        [DataMember]
        public int BUGAKARI_BACKCOLOR_KBN { get { return this._bugakari_backcolor_kbn; } set { if (value != this._bugakari_backcolor_kbn) { this._bugakari_backcolor_kbn = value; this.OnPropertyChanged(nameof(BUGAKARI_BACKCOLOR_KBN)); } } } private int _bugakari_backcolor_kbn;

        /// <summary>
        /// BUNSEKIHYONo
        /// </summary>
        [DataMember]
        public int? BUNSEKIHYO_NO { get { return this._bunsekihyo_no; } set { if (value != this._bunsekihyo_no) { this._bunsekihyo_no = value; this.OnPropertyChanged(nameof(BUNSEKIHYO_NO)); } } } private int? _bunsekihyo_no;

        /// <summary>
        /// BUNSEKISHUKEINo
        /// </summary>
        [DataMember]
        public int? BUNSEKISHUKEI_NO { get { return this._bunsekishukei_no; } set { if (value != this._bunsekishukei_no) { this._bunsekishukei_no = value; this.OnPropertyChanged(nameof(BUNSEKISHUKEI_NO)); } } } private int? _bunsekishukei_no;

        /// <summary>
        /// BUNSEKI名称
        /// </summary>
        [DataMember]
        public string BUNSEKI_NM { get { return this._bunseki_nm; } set { if (value != this._bunseki_nm) { this._bunseki_nm = value; this.OnPropertyChanged(nameof(BUNSEKI_NM)); } } } private string _bunseki_nm;

        /// <summary>
        /// BUNSHU名称
        /// </summary>
        [DataMember]
        public string BUNSHU_NM { get { return this._bunshu_nm; } set { if (value != this._bunshu_nm) { this._bunshu_nm = value; this.OnPropertyChanged(nameof(BUNSHU_NM)); } } } private string _bunshu_nm;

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
        public int DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int _disp_no;

        /// <summary>
        /// GENKASHUKEI名称
        /// </summary>
        [DataMember]
        public string GENKASHUKEI_NM { get { return this._genkashukei_nm; } set { if (value != this._genkashukei_nm) { this._genkashukei_nm = value; this.OnPropertyChanged(nameof(GENKASHUKEI_NM)); } } } private string _genkashukei_nm;

        /// <summary>
        /// GENKASHUKEINo
        /// </summary>
        [DataMember]
        public int? GENKASHUKEI_NO { get { return this._genkashukei_no; } set { if (value != this._genkashukei_no) { this._genkashukei_no = value; this.OnPropertyChanged(nameof(GENKASHUKEI_NO)); } } } private int? _genkashukei_no;

        /// <summary>
        /// グループ名称
        /// </summary>
        [DataMember]
        public string GROUP_NM { get { return this._group_nm; } set { if (value != this._group_nm) { this._group_nm = value; this.OnPropertyChanged(nameof(GROUP_NM)); } } } private string _group_nm;

        /// <summary>
        /// グループNo
        /// </summary>
        [DataMember]
        public int? GROUP_NO { get { return this._group_no; } set { if (value != this._group_no) { this._group_no = value; this.OnPropertyChanged(nameof(GROUP_NO)); } } } private int? _group_no;

        /// <summary>
        /// HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? HYOJUN_RT { get { return this._hyojun_rt; } set { if (value != this._hyojun_rt) { this._hyojun_rt = value; this.OnPropertyChanged(nameof(HYOJUN_RT)); } } } private decimal? _hyojun_rt;

        /// <summary>
        /// LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? LBUKKEN_RT { get { return this._lbukken_rt; } set { if (value != this._lbukken_rt) { this._lbukken_rt = value; this.OnPropertyChanged(nameof(LBUKKEN_RT)); } } } private decimal? _lbukken_rt;

        /// <summary>
        /// MAKER10HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_HYOJUN_RT { get { return this._maker_10_hyojun_rt; } set { if (value != this._maker_10_hyojun_rt) { this._maker_10_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_10_HYOJUN_RT)); } } } private decimal? _maker_10_hyojun_rt;

        /// <summary>
        /// MAKER10LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_LBUKKEN_RT { get { return this._maker_10_lbukken_rt; } set { if (value != this._maker_10_lbukken_rt) { this._maker_10_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_10_LBUKKEN_RT)); } } } private decimal? _maker_10_lbukken_rt;

        /// <summary>
        /// MAKER10MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_MBUKKEN_RT { get { return this._maker_10_mbukken_rt; } set { if (value != this._maker_10_mbukken_rt) { this._maker_10_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_10_MBUKKEN_RT)); } } } private decimal? _maker_10_mbukken_rt;

        /// <summary>
        /// MAKER10名称
        /// </summary>
        [DataMember]
        public string MAKER_10_NM { get { return this._maker_10_nm; } set { if (value != this._maker_10_nm) { this._maker_10_nm = value; this.OnPropertyChanged(nameof(MAKER_10_NM)); } } } private string _maker_10_nm;

        /// <summary>
        /// MAKER10SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_10_SBUKKEN_RT { get { return this._maker_10_sbukken_rt; } set { if (value != this._maker_10_sbukken_rt) { this._maker_10_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_10_SBUKKEN_RT)); } } } private decimal? _maker_10_sbukken_rt;

        /// <summary>
        /// MAKER1HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_HYOJUN_RT { get { return this._maker_1_hyojun_rt; } set { if (value != this._maker_1_hyojun_rt) { this._maker_1_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_1_HYOJUN_RT)); } } } private decimal? _maker_1_hyojun_rt;

        /// <summary>
        /// MAKER1LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_LBUKKEN_RT { get { return this._maker_1_lbukken_rt; } set { if (value != this._maker_1_lbukken_rt) { this._maker_1_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_1_LBUKKEN_RT)); } } } private decimal? _maker_1_lbukken_rt;

        /// <summary>
        /// MAKER1MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_MBUKKEN_RT { get { return this._maker_1_mbukken_rt; } set { if (value != this._maker_1_mbukken_rt) { this._maker_1_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_1_MBUKKEN_RT)); } } } private decimal? _maker_1_mbukken_rt;

        /// <summary>
        /// MAKER1名称
        /// </summary>
        [DataMember]
        public string MAKER_1_NM { get { return this._maker_1_nm; } set { if (value != this._maker_1_nm) { this._maker_1_nm = value; this.OnPropertyChanged(nameof(MAKER_1_NM)); } } } private string _maker_1_nm;

        /// <summary>
        /// MAKER1SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_1_SBUKKEN_RT { get { return this._maker_1_sbukken_rt; } set { if (value != this._maker_1_sbukken_rt) { this._maker_1_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_1_SBUKKEN_RT)); } } } private decimal? _maker_1_sbukken_rt;

        /// <summary>
        /// MAKER2HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_HYOJUN_RT { get { return this._maker_2_hyojun_rt; } set { if (value != this._maker_2_hyojun_rt) { this._maker_2_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_2_HYOJUN_RT)); } } } private decimal? _maker_2_hyojun_rt;

        /// <summary>
        /// MAKER2LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_LBUKKEN_RT { get { return this._maker_2_lbukken_rt; } set { if (value != this._maker_2_lbukken_rt) { this._maker_2_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_2_LBUKKEN_RT)); } } } private decimal? _maker_2_lbukken_rt;

        /// <summary>
        /// MAKER2MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_MBUKKEN_RT { get { return this._maker_2_mbukken_rt; } set { if (value != this._maker_2_mbukken_rt) { this._maker_2_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_2_MBUKKEN_RT)); } } } private decimal? _maker_2_mbukken_rt;

        /// <summary>
        /// MAKER2名称
        /// </summary>
        [DataMember]
        public string MAKER_2_NM { get { return this._maker_2_nm; } set { if (value != this._maker_2_nm) { this._maker_2_nm = value; this.OnPropertyChanged(nameof(MAKER_2_NM)); } } } private string _maker_2_nm;

        /// <summary>
        /// MAKER2SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_2_SBUKKEN_RT { get { return this._maker_2_sbukken_rt; } set { if (value != this._maker_2_sbukken_rt) { this._maker_2_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_2_SBUKKEN_RT)); } } } private decimal? _maker_2_sbukken_rt;

        /// <summary>
        /// MAKER3HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_HYOJUN_RT { get { return this._maker_3_hyojun_rt; } set { if (value != this._maker_3_hyojun_rt) { this._maker_3_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_3_HYOJUN_RT)); } } } private decimal? _maker_3_hyojun_rt;

        /// <summary>
        /// MAKER3LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_LBUKKEN_RT { get { return this._maker_3_lbukken_rt; } set { if (value != this._maker_3_lbukken_rt) { this._maker_3_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_3_LBUKKEN_RT)); } } } private decimal? _maker_3_lbukken_rt;

        /// <summary>
        /// MAKER3MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_MBUKKEN_RT { get { return this._maker_3_mbukken_rt; } set { if (value != this._maker_3_mbukken_rt) { this._maker_3_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_3_MBUKKEN_RT)); } } } private decimal? _maker_3_mbukken_rt;

        /// <summary>
        /// MAKER3名称
        /// </summary>
        [DataMember]
        public string MAKER_3_NM { get { return this._maker_3_nm; } set { if (value != this._maker_3_nm) { this._maker_3_nm = value; this.OnPropertyChanged(nameof(MAKER_3_NM)); } } } private string _maker_3_nm;

        /// <summary>
        /// MAKER3SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_3_SBUKKEN_RT { get { return this._maker_3_sbukken_rt; } set { if (value != this._maker_3_sbukken_rt) { this._maker_3_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_3_SBUKKEN_RT)); } } } private decimal? _maker_3_sbukken_rt;

        /// <summary>
        /// MAKER4HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_HYOJUN_RT { get { return this._maker_4_hyojun_rt; } set { if (value != this._maker_4_hyojun_rt) { this._maker_4_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_4_HYOJUN_RT)); } } } private decimal? _maker_4_hyojun_rt;

        /// <summary>
        /// MAKER4LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_LBUKKEN_RT { get { return this._maker_4_lbukken_rt; } set { if (value != this._maker_4_lbukken_rt) { this._maker_4_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_4_LBUKKEN_RT)); } } } private decimal? _maker_4_lbukken_rt;

        /// <summary>
        /// MAKER4MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_MBUKKEN_RT { get { return this._maker_4_mbukken_rt; } set { if (value != this._maker_4_mbukken_rt) { this._maker_4_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_4_MBUKKEN_RT)); } } } private decimal? _maker_4_mbukken_rt;

        /// <summary>
        /// MAKER4名称
        /// </summary>
        [DataMember]
        public string MAKER_4_NM { get { return this._maker_4_nm; } set { if (value != this._maker_4_nm) { this._maker_4_nm = value; this.OnPropertyChanged(nameof(MAKER_4_NM)); } } } private string _maker_4_nm;

        /// <summary>
        /// MAKER4SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_4_SBUKKEN_RT { get { return this._maker_4_sbukken_rt; } set { if (value != this._maker_4_sbukken_rt) { this._maker_4_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_4_SBUKKEN_RT)); } } } private decimal? _maker_4_sbukken_rt;

        /// <summary>
        /// MAKER5HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_HYOJUN_RT { get { return this._maker_5_hyojun_rt; } set { if (value != this._maker_5_hyojun_rt) { this._maker_5_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_5_HYOJUN_RT)); } } } private decimal? _maker_5_hyojun_rt;

        /// <summary>
        /// MAKER5LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_LBUKKEN_RT { get { return this._maker_5_lbukken_rt; } set { if (value != this._maker_5_lbukken_rt) { this._maker_5_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_5_LBUKKEN_RT)); } } } private decimal? _maker_5_lbukken_rt;

        /// <summary>
        /// MAKER5MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_MBUKKEN_RT { get { return this._maker_5_mbukken_rt; } set { if (value != this._maker_5_mbukken_rt) { this._maker_5_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_5_MBUKKEN_RT)); } } } private decimal? _maker_5_mbukken_rt;

        /// <summary>
        /// MAKER5名称
        /// </summary>
        [DataMember]
        public string MAKER_5_NM { get { return this._maker_5_nm; } set { if (value != this._maker_5_nm) { this._maker_5_nm = value; this.OnPropertyChanged(nameof(MAKER_5_NM)); } } } private string _maker_5_nm;

        /// <summary>
        /// MAKER5SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_5_SBUKKEN_RT { get { return this._maker_5_sbukken_rt; } set { if (value != this._maker_5_sbukken_rt) { this._maker_5_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_5_SBUKKEN_RT)); } } } private decimal? _maker_5_sbukken_rt;

        /// <summary>
        /// MAKER6HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_HYOJUN_RT { get { return this._maker_6_hyojun_rt; } set { if (value != this._maker_6_hyojun_rt) { this._maker_6_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_6_HYOJUN_RT)); } } } private decimal? _maker_6_hyojun_rt;

        /// <summary>
        /// MAKER6LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_LBUKKEN_RT { get { return this._maker_6_lbukken_rt; } set { if (value != this._maker_6_lbukken_rt) { this._maker_6_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_6_LBUKKEN_RT)); } } } private decimal? _maker_6_lbukken_rt;

        /// <summary>
        /// MAKER6MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_MBUKKEN_RT { get { return this._maker_6_mbukken_rt; } set { if (value != this._maker_6_mbukken_rt) { this._maker_6_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_6_MBUKKEN_RT)); } } } private decimal? _maker_6_mbukken_rt;

        /// <summary>
        /// MAKER6名称
        /// </summary>
        [DataMember]
        public string MAKER_6_NM { get { return this._maker_6_nm; } set { if (value != this._maker_6_nm) { this._maker_6_nm = value; this.OnPropertyChanged(nameof(MAKER_6_NM)); } } } private string _maker_6_nm;

        /// <summary>
        /// MAKER6SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_6_SBUKKEN_RT { get { return this._maker_6_sbukken_rt; } set { if (value != this._maker_6_sbukken_rt) { this._maker_6_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_6_SBUKKEN_RT)); } } } private decimal? _maker_6_sbukken_rt;

        /// <summary>
        /// MAKER7HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_HYOJUN_RT { get { return this._maker_7_hyojun_rt; } set { if (value != this._maker_7_hyojun_rt) { this._maker_7_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_7_HYOJUN_RT)); } } } private decimal? _maker_7_hyojun_rt;

        /// <summary>
        /// MAKER7LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_LBUKKEN_RT { get { return this._maker_7_lbukken_rt; } set { if (value != this._maker_7_lbukken_rt) { this._maker_7_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_7_LBUKKEN_RT)); } } } private decimal? _maker_7_lbukken_rt;

        /// <summary>
        /// MAKER7MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_MBUKKEN_RT { get { return this._maker_7_mbukken_rt; } set { if (value != this._maker_7_mbukken_rt) { this._maker_7_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_7_MBUKKEN_RT)); } } } private decimal? _maker_7_mbukken_rt;

        /// <summary>
        /// MAKER7名称
        /// </summary>
        [DataMember]
        public string MAKER_7_NM { get { return this._maker_7_nm; } set { if (value != this._maker_7_nm) { this._maker_7_nm = value; this.OnPropertyChanged(nameof(MAKER_7_NM)); } } } private string _maker_7_nm;

        /// <summary>
        /// MAKER7SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_7_SBUKKEN_RT { get { return this._maker_7_sbukken_rt; } set { if (value != this._maker_7_sbukken_rt) { this._maker_7_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_7_SBUKKEN_RT)); } } } private decimal? _maker_7_sbukken_rt;

        /// <summary>
        /// MAKER8HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_HYOJUN_RT { get { return this._maker_8_hyojun_rt; } set { if (value != this._maker_8_hyojun_rt) { this._maker_8_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_8_HYOJUN_RT)); } } } private decimal? _maker_8_hyojun_rt;

        /// <summary>
        /// MAKER8LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_LBUKKEN_RT { get { return this._maker_8_lbukken_rt; } set { if (value != this._maker_8_lbukken_rt) { this._maker_8_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_8_LBUKKEN_RT)); } } } private decimal? _maker_8_lbukken_rt;

        /// <summary>
        /// MAKER8MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_MBUKKEN_RT { get { return this._maker_8_mbukken_rt; } set { if (value != this._maker_8_mbukken_rt) { this._maker_8_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_8_MBUKKEN_RT)); } } } private decimal? _maker_8_mbukken_rt;

        /// <summary>
        /// MAKER8名称
        /// </summary>
        [DataMember]
        public string MAKER_8_NM { get { return this._maker_8_nm; } set { if (value != this._maker_8_nm) { this._maker_8_nm = value; this.OnPropertyChanged(nameof(MAKER_8_NM)); } } } private string _maker_8_nm;

        /// <summary>
        /// MAKER8SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_8_SBUKKEN_RT { get { return this._maker_8_sbukken_rt; } set { if (value != this._maker_8_sbukken_rt) { this._maker_8_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_8_SBUKKEN_RT)); } } } private decimal? _maker_8_sbukken_rt;

        /// <summary>
        /// MAKER9HYOJUNRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_HYOJUN_RT { get { return this._maker_9_hyojun_rt; } set { if (value != this._maker_9_hyojun_rt) { this._maker_9_hyojun_rt = value; this.OnPropertyChanged(nameof(MAKER_9_HYOJUN_RT)); } } } private decimal? _maker_9_hyojun_rt;

        /// <summary>
        /// MAKER9LBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_LBUKKEN_RT { get { return this._maker_9_lbukken_rt; } set { if (value != this._maker_9_lbukken_rt) { this._maker_9_lbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_9_LBUKKEN_RT)); } } } private decimal? _maker_9_lbukken_rt;

        /// <summary>
        /// MAKER9MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_MBUKKEN_RT { get { return this._maker_9_mbukken_rt; } set { if (value != this._maker_9_mbukken_rt) { this._maker_9_mbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_9_MBUKKEN_RT)); } } } private decimal? _maker_9_mbukken_rt;

        /// <summary>
        /// MAKER9名称
        /// </summary>
        [DataMember]
        public string MAKER_9_NM { get { return this._maker_9_nm; } set { if (value != this._maker_9_nm) { this._maker_9_nm = value; this.OnPropertyChanged(nameof(MAKER_9_NM)); } } } private string _maker_9_nm;

        /// <summary>
        /// MAKER9SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MAKER_9_SBUKKEN_RT { get { return this._maker_9_sbukken_rt; } set { if (value != this._maker_9_sbukken_rt) { this._maker_9_sbukken_rt = value; this.OnPropertyChanged(nameof(MAKER_9_SBUKKEN_RT)); } } } private decimal? _maker_9_sbukken_rt;

        /// <summary>
        /// MAKER名称
        /// </summary>
        [DataMember]
        public string MAKER_NM { get { return this._maker_nm; } set { if (value != this._maker_nm) { this._maker_nm = value; this.OnPropertyChanged(nameof(MAKER_NM)); } } } private string _maker_nm;

        /// <summary>
        /// MBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? MBUKKEN_RT { get { return this._mbukken_rt; } set { if (value != this._mbukken_rt) { this._mbukken_rt = value; this.OnPropertyChanged(nameof(MBUKKEN_RT)); } } } private decimal? _mbukken_rt;

        /// <summary>
        /// SBUKKENRT
        /// </summary>
        [DataMember]
        public decimal? SBUKKEN_RT { get { return this._sbukken_rt; } set { if (value != this._sbukken_rt) { this._sbukken_rt = value; this.OnPropertyChanged(nameof(SBUKKEN_RT)); } } } private decimal? _sbukken_rt;

        /// <summary>
        /// SHOKEIHI種別区分
        /// </summary>
        [DataMember]
        public int? SHOKEIHI_SHUBETSU_KBN { get { return this._shokeihi_shubetsu_kbn; } set { if (value != this._shokeihi_shubetsu_kbn) { this._shokeihi_shubetsu_kbn = value; this.OnPropertyChanged(nameof(SHOKEIHI_SHUBETSU_KBN)); } } } private int? _shokeihi_shubetsu_kbn;

        /// <summary>
        /// SONOTAフラグ
        /// </summary>
        [DataMember]
        public bool SONOTA_FLG { get { return this._sonota_flg; } set { if (value != this._sonota_flg) { this._sonota_flg = value; this.OnPropertyChanged(nameof(SONOTA_FLG)); } } } private bool _sonota_flg;

        /// <summary>
        /// TEIKABACKCOLOR区分
        /// </summary>
        [DataMember]
        public int TEIKA_BACKCOLOR_KBN { get { return this._teika_backcolor_kbn; } set { if (value != this._teika_backcolor_kbn) { this._teika_backcolor_kbn = value; this.OnPropertyChanged(nameof(TEIKA_BACKCOLOR_KBN)); } } } private int _teika_backcolor_kbn;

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
