/*
 * Describes one row of GakushuList: a MEISAI_GAKUSHU_NO number, the row's own names and codes
 * (MEISAI_NM, TANI_NM, MEISHO_CD, TEKIYO_CD and TEKIYO_NM, TEI_KAKERITSU_CD and
 * TEI_KAKERITSU_NAME), three MASTER_ values, and two nullable numbers, TOROKU_KAISHA_NO and
 * UWAGAKI_KBN. Every property is a plain field behind a setter that stores the value and calls
 * OnPropertyChanged, with no validation, parsing or cross-field logic.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Mst明細Gakushu一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMstMeisaiGakushuList : KViewModelBase
    {
        /// <summary>
        /// The MASTER_ values are stored apart from the row's own TANI_NM and MEISAI_NM; setting
        /// one side never changes the other.
        /// </summary>
        private string _master_kikaku;
        private string _master_name;
        private string _master_tani_name;
        /// <summary>
        /// A plain int, so an instance that never had it set holds 0, while TOROKU_KAISHA_NO and
        /// UWAGAKI_KBN stay null.
        /// </summary>
        private int _meisai_gakushu_no;
        private string _meisai_nm;
        private string _meisho_cd;
        private string _tani_nm;
        /// <summary>
        /// Codes and their names are separate strings with no lookup between them; a caller that
        /// changes TEI_KAKERITSU_CD or TEKIYO_CD must set the matching name as well, or the row
        /// keeps the old name.
        /// </summary>
        private string _tei_kakeritsu_cd;
        private string _tei_kakeritsu_name;
        private string _tekiyo_cd;
        private string _tekiyo_nm;
        private int? _toroku_kaisha_no;
        private int? _uwagaki_kbn;

        /// <summary>
        /// MASTER規格
        /// </summary>
        [DataMember]
        public string MASTER_KIKAKU
        {
            // The field is assigned before OnPropertyChanged is called, so a handler that reads
            // the property back sees the new value; there is no equality check, so assigning the
            // same value again still notifies.
            get { return this._master_kikaku; }
            set { this._master_kikaku = value; this.OnPropertyChanged(nameof(MASTER_KIKAKU)); }
        }

        /// <summary>
        /// MASTER名称
        /// </summary>
        [DataMember]
        public string MASTER_NAME
        {
            get { return this._master_name; }
            set { this._master_name = value; this.OnPropertyChanged(nameof(MASTER_NAME)); }
        }

        /// <summary>
        /// MASTER単位名称
        /// </summary>
        [DataMember]
        public string MASTER_TANI_NAME
        {
            get { return this._master_tani_name; }
            set { this._master_tani_name = value; this.OnPropertyChanged(nameof(MASTER_TANI_NAME)); }
        }

        /// <summary>
        /// 明細GAKUSHUNo
        /// </summary>
        [DataMember]
        public int MEISAI_GAKUSHU_NO
        {
            // [DataMember] without a Name serializes under the property name, so renaming any of
            // these upper-case properties changes the data contract for both sender and receiver.
            get { return this._meisai_gakushu_no; }
            set { this._meisai_gakushu_no = value; this.OnPropertyChanged(nameof(MEISAI_GAKUSHU_NO)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM
        {
            get { return this._meisai_nm; }
            set { this._meisai_nm = value; this.OnPropertyChanged(nameof(MEISAI_NM)); }
        }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD
        {
            get { return this._meisho_cd; }
            set { this._meisho_cd = value; this.OnPropertyChanged(nameof(MEISHO_CD)); }
        }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM
        {
            get { return this._tani_nm; }
            set { this._tani_nm = value; this.OnPropertyChanged(nameof(TANI_NM)); }
        }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD
        {
            get { return this._tei_kakeritsu_cd; }
            set { this._tei_kakeritsu_cd = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); }
        }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NAME
        {
            get { return this._tei_kakeritsu_name; }
            set { this._tei_kakeritsu_name = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NAME)); }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD
        {
            get { return this._tekiyo_cd; }
            set { this._tekiyo_cd = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM
        {
            get { return this._tekiyo_nm; }
            set { this._tekiyo_nm = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); }
        }

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO
        {
            get { return this._toroku_kaisha_no; }
            // Nullable, so null and 0 are different values here, and the setter stores either one
            // unchanged.
            set { this._toroku_kaisha_no = value; this.OnPropertyChanged(nameof(TOROKU_KAISHA_NO)); }
        }

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN
        {
            get { return this._uwagaki_kbn; }
            set { this._uwagaki_kbn = value; this.OnPropertyChanged(nameof(UWAGAKI_KBN)); }
        }
    }
}
