/*
 * Holds one record as a DataContract object whose twenty-two public properties are all
 * DataMembers, so serialization carries every field. Each setter stores the value and calls
 * OnPropertyChanged with the property name only when the value differs from the backing field, so
 * re-assigning an equal value is silent. For nullable numbers the lifted comparison treats null
 * and null as equal but null and 0 as different, and string comparison is by contents. The key and
 * audit fields (BUKEN_NO, UCHIWAKE_NO, KARI_UCHIWAKE_NO, the CREATE_ and UPDATE_ fields) match
 * those in UdtIOUchiwakeKeihiInf by name and type. MOTO_TEI_KBN is a non-nullable int here but an
 * int? in UdtIOUchiwakeKeihiInf, and KOSU_NO holds a string although the other No fields are
 * numeric.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// IO内訳労務Inf
    /// </summary>
    [DataContract]
    public partial class UdtIOUchiwakeRomuInf : KUserDataTypeBase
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
        /// IKATSUSHORINo
        /// </summary>
        [DataMember]
        public int? IKATSU_SHORI_NO { get { return this._ikatsu_shori_no; } set { if (value != this._ikatsu_shori_no) { this._ikatsu_shori_no = value; this.OnPropertyChanged(nameof(IKATSU_SHORI_NO)); } } } private int? _ikatsu_shori_no;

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
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// KOSUNo
        /// </summary>
        [DataMember]
        public string KOSU_NO { get { return this._kosu_no; } set { if (value != this._kosu_no) { this._kosu_no = value; this.OnPropertyChanged(nameof(KOSU_NO)); } } } private string _kosu_no;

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
        /// LINENo
        /// </summary>
        [DataMember]
        public int? LINE_NO { get { return this._line_no; } set { if (value != this._line_no) { this._line_no = value; this.OnPropertyChanged(nameof(LINE_NO)); } } } private int? _line_no;

        /// <summary>
        /// MOTO労務TN
        /// </summary>
        [DataMember]
        public int? MOTO_ROMU_TN { get { return this._moto_romu_tn; } set { if (value != this._moto_romu_tn) { this._moto_romu_tn = value; this.OnPropertyChanged(nameof(MOTO_ROMU_TN)); } } } private int? _moto_romu_tn;

        /// <summary>
        /// MOTOTEI区分
        /// </summary>
        [DataMember]
        public int MOTO_TEI_KBN { get { return this._moto_tei_kbn; } set { if (value != this._moto_tei_kbn) { this._moto_tei_kbn = value; this.OnPropertyChanged(nameof(MOTO_TEI_KBN)); } } } private int _moto_tei_kbn;

        /// <summary>
        /// 労務KUMI区分
        /// </summary>
        [DataMember]
        public string ROMU_KUMI_KBN { get { return this._romu_kumi_kbn; } set { if (value != this._romu_kumi_kbn) { this._romu_kumi_kbn = value; this.OnPropertyChanged(nameof(ROMU_KUMI_KBN)); } } } private string _romu_kumi_kbn;

        /// <summary>
        /// 種目コード
        /// </summary>
        [DataMember]
        public string SHUMOKU_CD { get { return this._shumoku_cd; } set { if (value != this._shumoku_cd) { this._shumoku_cd = value; this.OnPropertyChanged(nameof(SHUMOKU_CD)); } } } private string _shumoku_cd;

        /// <summary>
        /// 種目名称
        /// </summary>
        [DataMember]
        public string SHUMOKU_NM { get { return this._shumoku_nm; } set { if (value != this._shumoku_nm) { this._shumoku_nm = value; this.OnPropertyChanged(nameof(SHUMOKU_NM)); } } } private string _shumoku_nm;

        /// <summary>
        /// TEI労務TN
        /// </summary>
        [DataMember]
        public int? TEI_ROMU_TN { get { return this._tei_romu_tn; } set { if (value != this._tei_romu_tn) { this._tei_romu_tn = value; this.OnPropertyChanged(nameof(TEI_ROMU_TN)); } } } private int? _tei_romu_tn;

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
        public UdtIOUchiwakeRomuInf()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtIOUchiwakeRomuInf(object source)
        {
            // With a null source the copy is skipped and the object keeps its defaults: every
            // string, int? and long? property is null, and MOTO_TEI_KBN, the only non-nullable
            // property here, is 0. Because of that, MOTO_TEI_KBN cannot show whether it was ever
            // set. An instance built from null and one copied from a source whose MOTO_TEI_KBN is
            // 0 read the same on that field. A nullable key such as UCHIWAKE_NO is the field to
            // test.
            if (source != null)
            {
                // Any object may be the source, and CopyProperties matches its members to these
                // properties by name. When the source is a UdtIOUchiwakeKeihiInf, fields such as
                // BUKEN_NO, KAMOKU_CD, UCHIWAKE_NO and the audit strings have same-named,
                // same-typed counterparts. KAMOKU_NM, KOSU_NO, LINE_NO, SHUMOKU_CD and the TN
                // fields have no counterpart there. Its MOTO_TEI_KBN is an int? that may be null
                // while this one is an int, so how that pair is handled is decided by
                // CopyProperties. The copy runs before the caller can attach a handler to the new
                // instance, so an outside listener sees none of the notifications raised during
                // it.
                DataObjectProperty.CopyProperties(source, this);
            }
        }
    }
}
