using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// Mst明細Gakushu一覧 (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmMstMeisaiGakushuList : KViewModelBase
    {
        private int? _uWAGAKI_KBN;
        private int? _tOROKU_KAISHA_NO;
        private string _tEKIYO_NM;
        private string _tEKIYO_CD;
        private string _tEI_KAKERITSU_NAME;
        private string _tEI_KAKERITSU_CD;
        private string _tANI_NM;
        private string _mEISHO_CD;
        private string _mEISAI_NM;
        private int _mEISAI_GAKUSHU_NO;
        private string _mASTER_TANI_NAME;
        private string _mASTER_NAME;
        private string _mASTER_KIKAKU;

        /// <summary>
        /// MASTER規格
        /// </summary>
        [DataMember]
        public string MASTER_KIKAKU
        {
            get { return this._mASTER_KIKAKU; }
            set { this._mASTER_KIKAKU = value; this.OnPropertyChanged(nameof(MASTER_KIKAKU)); }
        }

        /// <summary>
        /// MASTER名称
        /// </summary>
        [DataMember]
        public string MASTER_NAME
        {
            get { return this._mASTER_NAME; }
            set { this._mASTER_NAME = value; this.OnPropertyChanged(nameof(MASTER_NAME)); }
        }

        /// <summary>
        /// MASTER単位名称
        /// </summary>
        [DataMember]
        public string MASTER_TANI_NAME
        {
            get { return this._mASTER_TANI_NAME; }
            set { this._mASTER_TANI_NAME = value; this.OnPropertyChanged(nameof(MASTER_TANI_NAME)); }
        }

        /// <summary>
        /// 明細GAKUSHUNo
        /// </summary>
        [DataMember]
        public int MEISAI_GAKUSHU_NO
        {
            get { return this._mEISAI_GAKUSHU_NO; }
            set { this._mEISAI_GAKUSHU_NO = value; this.OnPropertyChanged(nameof(MEISAI_GAKUSHU_NO)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public string MEISAI_NM
        {
            get { return this._mEISAI_NM; }
            set { this._mEISAI_NM = value; this.OnPropertyChanged(nameof(MEISAI_NM)); }
        }

        /// <summary>
        /// 名称コード
        /// </summary>
        [DataMember]
        public string MEISHO_CD
        {
            get { return this._mEISHO_CD; }
            set { this._mEISHO_CD = value; this.OnPropertyChanged(nameof(MEISHO_CD)); }
        }

        /// <summary>
        /// 単位名称
        /// </summary>
        [DataMember]
        public string TANI_NM
        {
            get { return this._tANI_NM; }
            set { this._tANI_NM = value; this.OnPropertyChanged(nameof(TANI_NM)); }
        }

        /// <summary>
        /// TEI掛率コード
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_CD
        {
            get { return this._tEI_KAKERITSU_CD; }
            set { this._tEI_KAKERITSU_CD = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_CD)); }
        }

        /// <summary>
        /// TEI掛率名称
        /// </summary>
        [DataMember]
        public string TEI_KAKERITSU_NAME
        {
            get { return this._tEI_KAKERITSU_NAME; }
            set { this._tEI_KAKERITSU_NAME = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_NAME)); }
        }

        /// <summary>
        /// 摘要コード
        /// </summary>
        [DataMember]
        public string TEKIYO_CD
        {
            get { return this._tEKIYO_CD; }
            set { this._tEKIYO_CD = value; this.OnPropertyChanged(nameof(TEKIYO_CD)); }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        [DataMember]
        public string TEKIYO_NM
        {
            get { return this._tEKIYO_NM; }
            set { this._tEKIYO_NM = value; this.OnPropertyChanged(nameof(TEKIYO_NM)); }
        }

        /// <summary>
        /// 登録KAISHANo
        /// </summary>
        [DataMember]
        public int? TOROKU_KAISHA_NO
        {
            get { return this._tOROKU_KAISHA_NO; }
            set { this._tOROKU_KAISHA_NO = value; this.OnPropertyChanged(nameof(TOROKU_KAISHA_NO)); }
        }

        /// <summary>
        /// UWAGAKI区分
        /// </summary>
        [DataMember]
        public int? UWAGAKI_KBN
        {
            get { return this._uWAGAKI_KBN; }
            set { this._uWAGAKI_KBN = value; this.OnPropertyChanged(nameof(UWAGAKI_KBN)); }
        }
    }
}
