/*
 * Holds the state of one row in a detail spreadsheet view. Data for each process column is grouped
 * by an integer MOTO_TEI_KBN key across six dictionaries. The parameterless constructor creates
 * those dictionaries empty. The second constructor fills all six with one fresh entry per distinct
 * key, so they start with the same key set. The other members are single values that describe the
 * row, its parent links and its tags. Every property except ISDIV and GYO_KBN calls
 * OnPropertyChanged when assigned.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 明細View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmMeisaiView : VmSpreadViewBase
    {
        /// <summary>
        /// Starts as a fresh VmSpreadCurrentRow, so it is non-null after construction. When
        /// deserialized, it holds only what was serialized, because a DataContractSerializer runs
        /// neither field initializers nor constructors.
        /// </summary>
        private VmSpreadCurrentRow _currentRow = new VmSpreadCurrentRow();
        /// <summary>
        /// One of six per-key dictionaries, with MeisaiDetail, MeisaiTekiyo, MeisaiName, MeisaiBiko
        /// and Tekiyo. The duplicate check in the second constructor looks only at this one, so the
        /// others rely on receiving keys in step with it.
        /// </summary>
        private Dictionary<int, VmCustomInputMeisai> _customInput;
        /// <summary>
        /// A single instance kept apart from the entries in CustomInput.
        /// </summary>
        private VmCustomInputMeisai _customInputInf;
        /// <summary>
        /// A lone record of the same type as the values in MeisaiTekiyo, but it is not one of that
        /// dictionary's entries.
        /// </summary>
        private UdtIOMeisaiTekiyo _detail;
        private string _goukiName;
        private string _hotei_tsubo_tn;
        private string _hinbanName;
        /// <summary>
        /// A plain int, so it reads 0 until set.
        /// </summary>
        private int _insRowIdx;
        private bool _isKaiPutOut;
        private string _itemNo;
        private int? _kikaku_no;
        private int? _meisai_kin_uchi_kbn;
        private int? _meisai_no;
        private string _makerName;
        private Dictionary<int, VmSplitValue> _meisaiBiko;
        private string _meisaiComment;
        private string _meisaiComment2;
        private UdtIOMeisaiDALRIVOBiko _meisaiDALRIVOBiko;
        /// <summary>
        /// Holds a record object beside the view fields. Nothing in this class copies values
        /// between it and the other members.
        /// </summary>
        private DObjMeisaiRec _meisaiDObj;
        /// <summary>
        /// Unlike the array in VmMeisaiSearchRet, these details are keyed by MOTO_TEI_KBN rather
        /// than by position.
        /// </summary>
        private Dictionary<int, UdtIOMeisaiDetail> _meisaiDetail;
        private UdtIOMeisaiInf _meisaiInf;
        /// <summary>
        /// The same type as MeisaiInf but a separate field. Setting one leaves the other unchanged.
        /// </summary>
        private UdtIOMeisaiInf _meisaiKihon;
        private string _meisaiMaster;
        private Dictionary<int, VmSplitValue> _meisaiName;
        private string _meisaiSekisanBiko;
        private string _meisaiShizai;
        private Dictionary<int, UdtIOMeisaiTekiyo> _meisaiTekiyo;
        private int? _meisaiZokuseiKeiKbn;
        private string _meisaiZokuseiKeiKbnNm;
        private string _oyaMeisaiNo;
        /// <summary>
        /// A long?, while OyaMeisaiNo is text, so the two parent references are not compared or
        /// converted here.
        /// </summary>
        private long? _oyaUchiwakeNo;
        private string _oyabukenName;
        /// <summary>
        /// A plain int that defaults to 0, whereas ROW_NO is nullable.
        /// </summary>
        private int _row_index_all;
        private int? _row_no;
        private decimal? _sagaku;
        private string _table_tag;
        private string _tagMeisai;
        private string _tagUchiwake;
        private Dictionary<int, VmSplitValue> _tekiyo;
        /// <summary>
        /// A single detail kept outside the MeisaiDetail dictionary.
        /// </summary>
        private UdtIOMeisaiDetail _w1_detail;

        /// <summary>
        /// Current行
        /// </summary>
        [DataMember]
        public VmSpreadCurrentRow CurrentRow
        {
            get { return this._currentRow; }
            // The setter accepts null, which replaces the instance created at construction.
            set { this._currentRow = value; this.OnPropertyChanged(nameof(CurrentRow)); }
        }

        /// <summary>
        /// CustomInput
        /// </summary>
        [DataMember]
        public Dictionary<int, VmCustomInputMeisai> CustomInput
        {
            get { return this._customInput; }
            // Replacing a dictionary swaps the whole reference and notifies once. Add or Remove on
            // the dictionary itself raises nothing here.
            set { this._customInput = value; this.OnPropertyChanged(nameof(CustomInput)); }
        }

        /// <summary>
        /// CustomInputInf
        /// </summary>
        [DataMember]
        public VmCustomInputMeisai CustomInputInf
        {
            get { return this._customInputInf; }
            // Replacing this instance does not touch any entry in CustomInput.
            set { this._customInputInf = value; this.OnPropertyChanged(nameof(CustomInputInf)); }
        }

        /// <summary>
        /// Detail
        /// </summary>
        [DataMember]
        public UdtIOMeisaiTekiyo Detail
        {
            get { return this._detail; }
            set { this._detail = value; this.OnPropertyChanged(nameof(Detail)); }
        }

        /// <summary>
        /// Gouki名称
        /// </summary>
        [DataMember]
        public string GoukiName
        {
            get { return this._goukiName; }
            set { this._goukiName = value; this.OnPropertyChanged(nameof(GoukiName)); }
        }

        /// <summary>
        /// HOTEITSUBOTN
        /// </summary>
        [DataMember]
        public string HOTEI_TSUBO_TN
        {
            get { return this._hotei_tsubo_tn; }
            set { this._hotei_tsubo_tn = value; this.OnPropertyChanged(nameof(HOTEI_TSUBO_TN)); }
        }

        /// <summary>
        /// Hinban名称
        /// </summary>
        [DataMember]
        public string HinbanName
        {
            get { return this._hinbanName; }
            set { this._hinbanName = value; this.OnPropertyChanged(nameof(HinbanName)); }
        }

        /// <summary>
        /// Ins行Idx
        /// </summary>
        [DataMember]
        public int InsRowIdx
        {
            get { return this._insRowIdx; }
            set { this._insRowIdx = value; this.OnPropertyChanged(nameof(InsRowIdx)); }
        }

        /// <summary>
        /// IsKaiPutOut
        /// </summary>
        [DataMember]
        public bool IsKaiPutOut
        {
            get { return this._isKaiPutOut; }
            set { this._isKaiPutOut = value; this.OnPropertyChanged(nameof(IsKaiPutOut)); }
        }

        /// <summary>
        /// ItemNo
        /// </summary>
        [DataMember]
        public string ItemNo
        {
            get { return this._itemNo; }
            set { this._itemNo = value; this.OnPropertyChanged(nameof(ItemNo)); }
        }

        /// <summary>
        /// 規格No
        /// </summary>
        [DataMember]
        public int? KIKAKU_NO
        {
            get { return this._kikaku_no; }
            set { this._kikaku_no = value; this.OnPropertyChanged(nameof(KIKAKU_NO)); }
        }

        /// <summary>
        /// 明細KINUCHI区分
        /// </summary>
        [DataMember]
        public int? MEISAI_KIN_UCHI_KBN
        {
            get { return this._meisai_kin_uchi_kbn; }
            set { this._meisai_kin_uchi_kbn = value; this.OnPropertyChanged(nameof(MEISAI_KIN_UCHI_KBN)); }
        }

        /// <summary>
        /// 明細No
        /// </summary>
        [DataMember]
        public int? MEISAI_NO
        {
            get { return this._meisai_no; }
            set { this._meisai_no = value; this.OnPropertyChanged(nameof(MEISAI_NO)); }
        }

        /// <summary>
        /// Maker名称
        /// </summary>
        [DataMember]
        public string MakerName
        {
            get { return this._makerName; }
            set { this._makerName = value; this.OnPropertyChanged(nameof(MakerName)); }
        }

        /// <summary>
        /// 明細備考
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> MeisaiBiko
        {
            get { return this._meisaiBiko; }
            set { this._meisaiBiko = value; this.OnPropertyChanged(nameof(MeisaiBiko)); }
        }

        /// <summary>
        /// 明細Comment
        /// </summary>
        [DataMember]
        public string MeisaiComment
        {
            get { return this._meisaiComment; }
            set { this._meisaiComment = value; this.OnPropertyChanged(nameof(MeisaiComment)); }
        }

        /// <summary>
        /// 明細Comment2
        /// </summary>
        [DataMember]
        public string MeisaiComment2
        {
            get { return this._meisaiComment2; }
            set { this._meisaiComment2 = value; this.OnPropertyChanged(nameof(MeisaiComment2)); }
        }

        /// <summary>
        /// 明細DALRIVO備考
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDALRIVOBiko MeisaiDALRIVOBiko
        {
            get { return this._meisaiDALRIVOBiko; }
            set { this._meisaiDALRIVOBiko = value; this.OnPropertyChanged(nameof(MeisaiDALRIVOBiko)); }
        }

        /// <summary>
        /// 明細DObj
        /// </summary>
        [DataMember]
        public DObjMeisaiRec MeisaiDObj
        {
            get { return this._meisaiDObj; }
            // Stored by reference, so changes made to the record elsewhere show through without a
            // notification.
            set { this._meisaiDObj = value; this.OnPropertyChanged(nameof(MeisaiDObj)); }
        }

        /// <summary>
        /// 明細Detail
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtIOMeisaiDetail> MeisaiDetail
        {
            get { return this._meisaiDetail; }
            // Assigning a new dictionary here does not update the other five, so their key sets
            // can drift apart.
            set { this._meisaiDetail = value; this.OnPropertyChanged(nameof(MeisaiDetail)); }
        }

        /// <summary>
        /// 明細Inf
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiInf
        {
            get { return this._meisaiInf; }
            set { this._meisaiInf = value; this.OnPropertyChanged(nameof(MeisaiInf)); }
        }

        /// <summary>
        /// 明細Kihon
        /// </summary>
        [DataMember]
        public UdtIOMeisaiInf MeisaiKihon
        {
            get { return this._meisaiKihon; }
            set { this._meisaiKihon = value; this.OnPropertyChanged(nameof(MeisaiKihon)); }
        }

        /// <summary>
        /// 明細Master
        /// </summary>
        [DataMember]
        public string MeisaiMaster
        {
            get { return this._meisaiMaster; }
            set { this._meisaiMaster = value; this.OnPropertyChanged(nameof(MeisaiMaster)); }
        }

        /// <summary>
        /// 明細名称
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> MeisaiName
        {
            get { return this._meisaiName; }
            set { this._meisaiName = value; this.OnPropertyChanged(nameof(MeisaiName)); }
        }

        /// <summary>
        /// 明細Sekisan備考
        /// </summary>
        [DataMember]
        public string MeisaiSekisanBiko
        {
            get { return this._meisaiSekisanBiko; }
            set { this._meisaiSekisanBiko = value; this.OnPropertyChanged(nameof(MeisaiSekisanBiko)); }
        }

        /// <summary>
        /// 明細Shizai
        /// </summary>
        [DataMember]
        public string MeisaiShizai
        {
            get { return this._meisaiShizai; }
            set { this._meisaiShizai = value; this.OnPropertyChanged(nameof(MeisaiShizai)); }
        }

        /// <summary>
        /// 明細摘要
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtIOMeisaiTekiyo> MeisaiTekiyo
        {
            get { return this._meisaiTekiyo; }
            // Each value created by the second constructor starts with UPDATE_CD "N".
            set { this._meisaiTekiyo = value; this.OnPropertyChanged(nameof(MeisaiTekiyo)); }
        }

        /// <summary>
        /// 明細Zokusei計区分
        /// </summary>
        [DataMember]
        public int? MeisaiZokuseiKeiKbn
        {
            get { return this._meisaiZokuseiKeiKbn; }
            set { this._meisaiZokuseiKeiKbn = value; this.OnPropertyChanged(nameof(MeisaiZokuseiKeiKbn)); }
        }

        /// <summary>
        /// 明細Zokusei計区分名称
        /// </summary>
        [DataMember]
        public string MeisaiZokuseiKeiKbnNm
        {
            get { return this._meisaiZokuseiKeiKbnNm; }
            set { this._meisaiZokuseiKeiKbnNm = value; this.OnPropertyChanged(nameof(MeisaiZokuseiKeiKbnNm)); }
        }

        /// <summary>
        /// 親明細No
        /// </summary>
        [DataMember]
        public string OyaMeisaiNo
        {
            get { return this._oyaMeisaiNo; }
            set { this._oyaMeisaiNo = value; this.OnPropertyChanged(nameof(OyaMeisaiNo)); }
        }

        /// <summary>
        /// 親内訳No
        /// </summary>
        [DataMember]
        public long? OyaUchiwakeNo
        {
            get { return this._oyaUchiwakeNo; }
            // Null when no parent is set, since the type is nullable.
            set { this._oyaUchiwakeNo = value; this.OnPropertyChanged(nameof(OyaUchiwakeNo)); }
        }

        /// <summary>
        /// Oyabuken名称
        /// </summary>
        [DataMember]
        public string OyabukenName
        {
            get { return this._oyabukenName; }
            set { this._oyabukenName = value; this.OnPropertyChanged(nameof(OyabukenName)); }
        }

        /// <summary>
        /// 行INDEXALL
        /// </summary>
        [DataMember]
        public int ROW_INDEX_ALL
        {
            get { return this._row_index_all; }
            // Notifies on each set, whereas ISDIV and GYO_KBN just below are auto-properties that
            // raise nothing.
            set { this._row_index_all = value; this.OnPropertyChanged(nameof(ROW_INDEX_ALL)); }
        }

        /// <summary>
        /// 区切り行か
        /// </summary>
        [DataMember]
        public bool ISDIV { get; set; }

        /// <summary>
        /// 行区分
        /// </summary>
        [DataMember]
        public int? GYO_KBN { get; set; }

        /// <summary>
        /// 行No
        /// </summary>
        [DataMember]
        public int? ROW_NO
        {
            // Nullable, so a row without a number reads null rather than 0.
            get { return this._row_no; }
            set { this._row_no = value; this.OnPropertyChanged(nameof(ROW_NO)); }
        }

        /// <summary>
        /// SAGAKU
        /// </summary>
        [DataMember]
        public decimal? SAGAKU
        {
            get { return this._sagaku; }
            // A nullable decimal, so no difference and zero difference stay distinct.
            set { this._sagaku = value; this.OnPropertyChanged(nameof(SAGAKU)); }
        }

        /// <summary>
        /// TABLETAG
        /// </summary>
        [DataMember]
        public string TABLE_TAG
        {
            get { return this._table_tag; }
            set { this._table_tag = value; this.OnPropertyChanged(nameof(TABLE_TAG)); }
        }

        /// <summary>
        /// Tag明細
        /// </summary>
        [DataMember]
        public string TagMeisai
        {
            get { return this._tagMeisai; }
            set { this._tagMeisai = value; this.OnPropertyChanged(nameof(TagMeisai)); }
        }

        /// <summary>
        /// Tag内訳
        /// </summary>
        [DataMember]
        public string TagUchiwake
        {
            get { return this._tagUchiwake; }
            set { this._tagUchiwake = value; this.OnPropertyChanged(nameof(TagUchiwake)); }
        }

        /// <summary>
        /// 摘要
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> Tekiyo
        {
            get { return this._tekiyo; }
            set { this._tekiyo = value; this.OnPropertyChanged(nameof(Tekiyo)); }
        }

        /// <summary>
        /// W1DETAIL
        /// </summary>
        [DataMember]
        public UdtIOMeisaiDetail W1_DETAIL
        {
            get { return this._w1_detail; }
            // Replaced as a whole. Edits inside the record do not notify.
            set { this._w1_detail = value; this.OnPropertyChanged(nameof(W1_DETAIL)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmMeisaiView()
        {
            // Each per-key dictionary starts empty rather than null, so callers can add or look up
            // without a null check. The second constructor depends on this.
            this.MeisaiDetail = new Dictionary<int, UdtIOMeisaiDetail>();
            this.MeisaiTekiyo = new Dictionary<int, UdtIOMeisaiTekiyo>();
            this.CustomInput = new Dictionary<int, VmCustomInputMeisai>();
            // Gets its own instance, so CustomInputInf is non-null after construction even when
            // CustomInput stays empty.
            this.CustomInputInf = new VmCustomInputMeisai();
            this.MeisaiName = new Dictionary<int, VmSplitValue>();
            this.MeisaiBiko = new Dictionary<int, VmSplitValue>();
            this.Tekiyo = new Dictionary<int, VmSplitValue>();
        }

        /// <summary>
        /// 工程（元停区分）ごとの入力欄を用意するコンストラクタ
        /// </summary>
        /// <param name="mototeiList">元停区分の汎用名称</param>
        /// <param name="rowState">行の状態 (N:新規 D:既存)</param>
        public VmMeisaiView(IEnumerable<UdtHanyoNameRet> mototeiList, string rowState)
            : this()
        {
            // Runs after the parameterless constructor, so the dictionaries already exist. The row
            // state is set first, e.g. "N" for a new row, and is not touched again here.
            this.KanriRowState = rowState;
            // A null list is treated as empty, which leaves all six dictionaries empty but
            // non-null.
            foreach (UdtHanyoNameRet mototei in mototeiList ?? new UdtHanyoNameRet[0])
            {
                // Entries without a key are skipped, and a repeated key keeps only its first
                // occurrence. For example, keys 1, 2, 2 and null produce entries for 1 and 2 only.
                // Without this check, Dictionary.Add would throw on the duplicate key.
                if (!mototei.HANYO_MEISHO_KBN.HasValue || this.CustomInput.ContainsKey(mototei.HANYO_MEISHO_KBN.Value))
                {
                    continue;
                }
                int key = mototei.HANYO_MEISHO_KBN.Value;
                // Every dictionary receives a new object per key, so no two keys share an
                // instance.
                this.CustomInput.Add(key, new VmCustomInputMeisai());
                // The detail record carries its own key in MOTO_TEI_KBN, so it can still be
                // matched to its column after it is taken out of the dictionary.
                this.MeisaiDetail.Add(key, new UdtIOMeisaiDetail { MOTO_TEI_KBN = key });
                // Each fresh tekiyo record also carries its key and starts with UPDATE_CD "N".
                this.MeisaiTekiyo.Add(key, new UdtIOMeisaiTekiyo { MOTO_TEI_KBN = key, UPDATE_CD = "N" });
                // Each split value is built from the key with null as its second argument, one set
                // per key for names, remarks and tekiyo.
                this.MeisaiName.Add(key, new VmSplitValue(key, null));
                this.MeisaiBiko.Add(key, new VmSplitValue(key, null));
                this.Tekiyo.Add(key, new VmSplitValue(key, null));
            }
        }
    }
}
