/*
 * Holds one record of code, name, display order, generation-number and create/update-audit values
 * as strings and nullable integers, and raises a change notification from each setter only when
 * the new value differs from the stored one. An instance can be made empty, filled from another
 * object through DataObjectProperty.CopyProperties, or duplicated with Clone. Because the
 * constructors and Clone never pass through the setters, building or copying an object by these
 * routes raises no change notifications for the values it receives. Only later assignments do, and
 * only for real changes: setting SEDAI_NO from 3 to 3 is silent, while 3 to 4 notifies.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// MstKen摘要
    /// </summary>
    [DataContract]
    public partial class UdtMstKenTekiyo : KUserDataTypeBase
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
        /// 表示順
        /// </summary>
        [DataMember]
        public string HYOJI_JUN { get { return this._hyoji_jun; } set { if (value != this._hyoji_jun) { this._hyoji_jun = value; this.OnPropertyChanged(nameof(HYOJI_JUN)); } } } private string _hyoji_jun;

        /// <summary>
        /// 科目コード
        /// </summary>
        [DataMember]
        public string KAMOKU_CD { get { return this._kamoku_cd; } set { if (value != this._kamoku_cd) { this._kamoku_cd = value; this.OnPropertyChanged(nameof(KAMOKU_CD)); } } } private string _kamoku_cd;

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
        /// 種目科目世代No
        /// </summary>
        [DataMember]
        public int? SHUMOKU_KAMOKU_SEDAI_NO { get { return this._shumoku_kamoku_sedai_no; } set { if (value != this._shumoku_kamoku_sedai_no) { this._shumoku_kamoku_sedai_no = value; this.OnPropertyChanged(nameof(SHUMOKU_KAMOKU_SEDAI_NO)); } } } private int? _shumoku_kamoku_sedai_no;

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD { get { return this._tekiyo_cd; } set { if (value != this._tekiyo_cd) { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); } } } private string _tekiyo_cd;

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
        /// コンストラクタ
        /// </summary>
        public UdtMstKenTekiyo()
        {
        }

        /// <summary>
        /// 同名の項目をコピー元から写すコンストラクタ
        /// </summary>
        /// <param name="source">コピー元</param>
        public UdtMstKenTekiyo(object source)
        {
            // A null source is not an error here: the copy is skipped and every property keeps its
            // default, so the strings stay null and DISP_NO, SEDAI_NO and SHUMOKU_KAMOKU_SEDAI_NO
            // stay null rather than 0. Callers can therefore pass a lookup result that may be
            // missing and still get a usable, empty object.
            if (source != null)
            {
                // The source goes first and this instance second, so this new object is the one
                // receiving the values. Swapping the arguments would write into the caller's
                // object instead.
                DataObjectProperty.CopyProperties(source, this);
            }
        }

        /// <summary>
        /// 同じ値を持つ複製を返します。
        /// </summary>
        public UdtMstKenTekiyo Clone()
        {
            // MemberwiseClone makes a shallow copy of every field, including any declared in
            // KUserDataTypeBase, without calling constructors or setters, so no change
            // notification is raised for the copy. All of this class's own fields are strings or
            // nullable integers. Assigning a property on the clone therefore replaces only the
            // clone's field and leaves the original unchanged; for example, setting TEKIYO_NM on
            // the copy does not alter the source's TEKIYO_NM.
            return (UdtMstKenTekiyo)this.MemberwiseClone();
        }
    }
}
