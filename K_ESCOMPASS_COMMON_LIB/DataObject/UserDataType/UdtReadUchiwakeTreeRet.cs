using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType
{
    /// <summary>
    /// 内訳ツリー取得レスポンス
    /// </summary>
    [DataContract]
    public partial class UdtReadUchiwakeTreeRet : K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmKoujitaikeiNoInfoTree
    {
        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public long? UCHIWAKE_NO { get { return this._uchiwake_no; } set { if (value != this._uchiwake_no) { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); } } } private long? _uchiwake_no;

        /// <summary>
        /// 仮内訳No
        /// </summary>
        [DataMember]
        public long? KARI_UCHIWAKE_NO { get { return this._kari_uchiwake_no; } set { if (value != this._kari_uchiwake_no) { this._kari_uchiwake_no = value; this.OnPropertyChanged(nameof(KARI_UCHIWAKE_NO)); } } } private long? _kari_uchiwake_no;

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OYA_UCHIWAKE_NO { get { return this._oya_uchiwake_no; } set { if (value != this._oya_uchiwake_no) { this._oya_uchiwake_no = value; this.OnPropertyChanged(nameof(OYA_UCHIWAKE_NO)); } } } private long? _oya_uchiwake_no;

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM { get { return this._uchiwake_nm; } set { if (value != this._uchiwake_nm) { this._uchiwake_nm = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM)); } } } private string _uchiwake_nm;

        /// <summary>
        /// 内訳名称パス（"/"区切り）
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NM_PATH { get { return this._uchiwake_nm_path; } set { if (value != this._uchiwake_nm_path) { this._uchiwake_nm_path = value; this.OnPropertyChanged(nameof(UCHIWAKE_NM_PATH)); } } } private string _uchiwake_nm_path;


        /// <summary>
        /// 物件No
        /// </summary>
        [DataMember]
        public long? BUKEN_NO { get { return this._buken_no; } set { if (value != this._buken_no) { this._buken_no = value; this.OnPropertyChanged(nameof(BUKEN_NO)); } } } private long? _buken_no;

        /// <summary>
        /// ツリー階層（0：最上位）
        /// </summary>
        [DataMember]
        public int? TREE_LEVEL { get { return this._tree_level; } set { if (value != this._tree_level) { this._tree_level = value; this.OnPropertyChanged(nameof(TREE_LEVEL)); } } } private int? _tree_level;

        /// <summary>
        /// 内訳種別区分
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_SHUBETSU_KBN { get { return this._uchiwake_shubetsu_kbn; } set { if (value != this._uchiwake_shubetsu_kbn) { this._uchiwake_shubetsu_kbn = value; this.OnPropertyChanged(nameof(UCHIWAKE_SHUBETSU_KBN)); } } } private int? _uchiwake_shubetsu_kbn;

        /// <summary>
        /// 状態区分
        /// </summary>
        [DataMember]
        public int? STATUS_KBN { get { return this._status_kbn; } set { if (value != this._status_kbn) { this._status_kbn = value; this.OnPropertyChanged(nameof(STATUS_KBN)); } } } private int? _status_kbn;

        /// <summary>
        /// 内訳Noパス（"/"区切り）
        /// </summary>
        [DataMember]
        public string UCHIWAKE_NO_PATH { get { return this._uchiwake_no_path; } set { if (value != this._uchiwake_no_path) { this._uchiwake_no_path = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO_PATH)); } } } private string _uchiwake_no_path;

        /// <summary>
        /// 空行フラグ
        /// </summary>
        [DataMember]
        public bool? KARAGYO_FLG { get { return this._karagyo_flg; } set { if (value != this._karagyo_flg) { this._karagyo_flg = value; this.OnPropertyChanged(nameof(KARAGYO_FLG)); } } } private bool? _karagyo_flg;
    }
}
