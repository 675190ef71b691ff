/*
 * Holds one row of the Mst科目 master as a data contract that is also marked Serializable, so it can
 * be carried both by DataContract serialization and by binary or remoting serialization. Every
 * property setter compares the new value with the backing field and calls OnPropertyChanged only
 * when they differ; assigning the same value twice raises one notification. Strings compare by
 * value, and nullable fields such as DISP_NO or KUBUN_FLG treat null-to-null as no change. SEDAI
 * is a plain int, so it cannot hold null and defaults to 0, unlike SEDAI_NO. The parameterized
 * constructor seeds a new instance from any object.
 */
using System;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// Mst科目
    /// </summary>
    [DataContract]
    [Serializable]
    public partial class UdtMstKamoku : KUserDataTypeBase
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
        /// 表示No
        /// </summary>
        [DataMember]
        public int? DISP_NO { get { return this._disp_no; } set { if (value != this._disp_no) { this._disp_no = value; this.OnPropertyChanged(nameof(DISP_NO)); } } } private int? _disp_no;

        /// <summary>
        /// KAMKコード
        /// </summary>
        [DataMember]
        public string KAMK_CD { get { return this._kamk_cd; } set { if (value != this._kamk_cd) { this._kamk_cd = value; this.OnPropertyChanged(nameof(KAMK_CD)); } } } private string _kamk_cd;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

        /// <summary>
        /// 科目名称
        /// </summary>
        [DataMember]
        public string KAMOKU_NM { get { return this._kamoku_nm; } set { if (value != this._kamoku_nm) { this._kamoku_nm = value; this.OnPropertyChanged(nameof(KAMOKU_NM)); } } } private string _kamoku_nm;

        /// <summary>
        /// KOMKコード
        /// </summary>
        [DataMember]
        public string KOMK_CD { get { return this._komk_cd; } set { if (value != this._komk_cd) { this._komk_cd = value; this.OnPropertyChanged(nameof(KOMK_CD)); } } } private string _komk_cd;

        /// <summary>
        /// KUBUNフラグ
        /// </summary>
        [DataMember]
        public bool? KUBUN_FLG { get { return this._kubun_flg; } set { if (value != this._kubun_flg) { this._kubun_flg = value; this.OnPropertyChanged(nameof(KUBUN_FLG)); } } } private bool? _kubun_flg;

        /// <summary>
        /// PRTPAGEKIGO
        /// </summary>
        [DataMember]
        public string PRT_PAGE_KIGO { get { return this._prt_page_kigo; } set { if (value != this._prt_page_kigo) { this._prt_page_kigo = value; this.OnPropertyChanged(nameof(PRT_PAGE_KIGO)); } } } private string _prt_page_kigo;

        /// <summary>
        /// PRTPAGEKIGO2
        /// </summary>
        [DataMember]
        public string PRT_PAGE_KIGO_2 { get { return this._prt_page_kigo_2; } set { if (value != this._prt_page_kigo_2) { this._prt_page_kigo_2 = value; this.OnPropertyChanged(nameof(PRT_PAGE_KIGO_2)); } } } private string _prt_page_kigo_2;

        /// <summary>
        /// 世代
        /// </summary>
        [DataMember]
        public int SEDAI { get { return this._sedai; } set { if (value != this._sedai) { this._sedai = value; this.OnPropertyChanged(nameof(SEDAI)); } } } private int _sedai;

        /// <summary>
        /// 世代No
        /// </summary>
        [DataMember]
        public int? SEDAI_NO { get { return this._sedai_no; } set { if (value != this._sedai_no) { this._sedai_no = value; this.OnPropertyChanged(nameof(SEDAI_NO)); } } } private int? _sedai_no;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 単位コード
        /// </summary>
        [DataMember]
        public string TANI_CD { get { return this._tani_cd; } set { if (value != this._tani_cd) { this._tani_cd = value; this.OnPropertyChanged(nameof(TANI_CD)); } } } private string _tani_cd;

        /// <summary>
        /// TableDefineInfo
        /// </summary>
        [DataMember]
        public string TableDefineInfo { get { return this._tableDefineInfo; } set { if (value != this._tableDefineInfo) { this._tableDefineInfo = value; this.OnPropertyChanged(nameof(TableDefineInfo)); } } } private string _tableDefineInfo;

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get { return this._uchiwake_shubetsu_kbn; } set { if (value != this._uchiwake_shubetsu_kbn) { this._uchiwake_shubetsu_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN)); } } } private int? _uchiwake_shubetsu_kbn;

        /// <summary>
        /// 内訳SUUCHI区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SU_UCHI_KBN { get { return this._uchiwake_su_uchi_kbn; } set { if (value != this._uchiwake_su_uchi_kbn) { this._uchiwake_su_uchi_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SU_UCHI_KBN)); } } } private int? _uchiwake_su_uchi_kbn;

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
        public UdtMstKamoku()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtMstKamoku(object source)
        {
            // A null source is accepted without error and yields the same state as the
            // parameterless constructor. Every string and nullable property stays null, and SEDAI
            // stays 0. Callers that need a populated row must check the result themselves, because
            // nothing here signals that the copy was skipped.
            if (source != null)
            {
                // Copies from source into this new instance, so the argument order matters:
                // swapping the two arguments would write into the caller's object instead. The
                // copy runs inside the constructor, before any caller can subscribe to
                // property-change events. Per the constructor's own summary it matches members by
                // name, so a source of another type such as UdtMstKamokuKensaku can fill
                // KAMOKU_CD, SHUMOKU_CD and the create and update fields. Properties with no
                // counterpart keep their defaults. Because source is typed as object, a mismatch
                // in names or types is not caught when compiling.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
