/*
 * Holds one IO明細摘要 row as a data-contract object with twenty fields of type string, int?, long? or
 * DateTime?. Each property has a backing field, and its setter stores the value and calls
 * OnPropertyChanged with the property's own name only when the new value differs from the stored
 * one. The comparison uses != on nullable value types and on strings, so both compare by value.
 * Assigning null over null, or an equal string over an equal string, raises nothing. Changing null
 * to a value, or a value to null, does notify. The parameterless constructor leaves every field
 * null, and the object-taking constructor fills fields from a source through
 * DataObjectProperty.CopyProperties.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO明細摘要
    /// </summary>
    [DataContract]
    public partial class UdtIOMeisaiTekiyo : KUserDataTypeBase
    {
        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private long? _buken_no;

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
        /// EDABAN
        /// </summary>
        [DataMember]
        public int? EDA_BAN { get { return this._eda_ban; } set { if (value != this._eda_ban) { this._eda_ban = value; this.OnPropertyChanged(nameof(EDA_BAN)); } } } private int? _eda_ban;

        /// <summary>
        /// GYONo
        /// </summary>
        [DataMember]
        public int? GYO_NO { get { return this._gyo_no; } set { if (value != this._gyo_no) { this._gyo_no = value; this.OnPropertyChanged(nameof(GYO_NO)); } } } private int? _gyo_no;

        /// <summary>
        /// 仮明細No
        /// </summary>
        [DataMember]
        public long? KARI_MEISAI_NO { get { return this._kari_meisai_no; } set { if (value != this._kari_meisai_no) { this._kari_meisai_no = value; this.OnPropertyChanged(nameof(KARI_MEISAI_NO)); } } } private long? _kari_meisai_no;

        /// <summary>
        /// 明細ID
        /// </summary>
        [DataMember]
        public string MEISAI_ID { get { return this._meisai_id; } set { if (value != this._meisai_id) { this._meisai_id = value; this.OnPropertyChanged(nameof(MEISAI_ID)); } } } private string _meisai_id;

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public long? MEISAI_NO { get { return this._meisai_no; } set { if (value != this._meisai_no) { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); } } } private long? _meisai_no;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int? MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int? _moto_tei_kbn;

        /// <summary>
        /// SEQ
        /// </summary>
        [DataMember]
        public string SEQ { get { return this._seq; } set { if (value != this._seq) { this._seq = value; this.OnPropertyChanged(nameof(SEQ)); } } } private string _seq;

        /// <summary>
        /// STKNo
        /// </summary>
        [DataMember]
        public int? STK_NO { get { return this._stk_no; } set { if (value != this._stk_no) { this._stk_no = value; this.OnPropertyChanged(nameof(STK_NO)); } } } private int? _stk_no;

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM { get { return this._tekiyo_nm; } set { if (value != this._tekiyo_nm) { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); } } } private string _tekiyo_nm;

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
        /// UPSTKNo
        /// </summary>
        [DataMember]
        public int? UP_STK_NO { get { return this._up_stk_no; } set { if (value != this._up_stk_no) { this._up_stk_no = value; this.OnPropertyChanged(nameof(UP_STK_NO)); } } } private int? _up_stk_no;

        /// <summary>
        /// ユーザーLASTTS
        /// </summary>
        [DataMember]
        public DateTime? USER_LAST_TS { get { return this._user_last_ts; } set { if (value != this._user_last_ts) { this._user_last_ts = value; this.OnPropertyChanged(nameof(USER_LAST_TS)); } } } private DateTime? _user_last_ts;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UdtIOMeisaiTekiyo()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOMeisaiTekiyo(object source)
        {
            // A null source is not an error. The copy is skipped and every property stays null,
            // which is the same state the parameterless constructor produces. No setter runs on
            // this path, so no property-change notification is raised.
            if (source != null)
            {
                // The source goes first and this instance is the target. The source is typed as
                // object, so any type can be passed, and CopyProperties decides which members are
                // transferred. The base-class constructor has already finished by this point, so
                // the target is fully constructed when the copy starts.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
