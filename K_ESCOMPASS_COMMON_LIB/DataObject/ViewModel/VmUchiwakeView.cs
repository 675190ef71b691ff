/*
 * Holds one breakdown row of a spreadsheet-style view, with its per-column data keyed by 元停区分
 * (motoTeiKbn) in several dictionaries. The parameterless constructor creates every dictionary
 * empty, so keys can be added without null checks. The second constructor chains to it, sets the
 * row state, and then adds one entry per distinct motoTeiKbn from the name list to CustomInput,
 * UchiwakeDetail, UchiwakeTekiyo, UchiwakeName, UchiwakeBiko and Tekiyo, so those six share one
 * key set. HOTEI_TSUBO_TN and SEKO_TSUBO_TN start empty and get no keys here. Every setter
 * notifies bindings under its own name.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 内訳View (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmUchiwakeView : VmSpreadViewBase
    {
        /// <summary>
        /// Set at declaration, so CurrentRow is never null until someone assigns null.
        /// </summary>
        private VmSpreadCurrentRow _currentRow = new VmSpreadCurrentRow();
        /// <summary>
        /// Keyed by motoTeiKbn. The second constructor also uses this dictionary to spot duplicate
        /// keys, because the other five per-column dictionaries receive keys at the same time.
        /// </summary>
        private Dictionary<int, VmCustomInputUchiwake> _customInput;
        /// <summary>
        /// A single input record apart from the per-column CustomInput entries, created by the
        /// parameterless constructor.
        /// </summary>
        private VmCustomInputUchiwake _customInputInf;
        private string _detail;
        /// <summary>
        /// Keyed by int and created empty. No constructor adds keys here, so a lookup by motoTeiKbn
        /// fails until some other code fills the dictionary.
        /// </summary>
        private Dictionary<int, decimal?> _hotei_tsubo_tn;
        /// <summary>
        /// Plain int, so it starts at 0 rather than null.
        /// </summary>
        private int _idx;
        private bool _isKaiPutOut;
        private int? _kikaku_no;
        private decimal? _sagaku;
        /// <summary>
        /// Like HOTEI_TSUBO_TN, created empty with no keys from either constructor.
        /// </summary>
        private Dictionary<int, decimal?> _seko_tsubo_tn;
        private int _shohin_kbn;
        private string _table_tag;
        private Dictionary<int, VmSplitValue> _tekiyo;
        private int? _uchiwake_no;
        private Dictionary<int, VmSplitValue> _uchiwakeBiko;
        private string _uchiwakeComment;
        private string _uchiwakeComment2;
        private UdtIOUchiwakeDALRIVOBiko _uchiwakeDALRIVOBiko;
        /// <summary>
        /// Keyed by motoTeiKbn, whereas VmUchiwakeSearchRet holds its details in an array indexed
        /// by that number; moving data between the two has to map key to index.
        /// </summary>
        private Dictionary<int, UdtIOUchiwakeDetail> _uchiwakeDetail;
        private UdtIOUchiwakeInf _uchiwakeKihon;
        private string _uchiwakeKizai;
        private Dictionary<int, VmSplitValue> _uchiwakeName;
        private string _uchiwakeSekisanBiko;
        /// <summary>
        /// Each entry made by the second constructor starts with UPDATE_CD "N" and its MOTO_TEI_KBN
        /// equal to its key.
        /// </summary>
        private Dictionary<int, UdtIOUchiwakeTekiyo> _uchiwakeTekiyo;
        private int? _uchiwakeZokuseiKeiKbn;
        private string _uchiwakeZokuseiKeiKbnNm;
        /// <summary>
        /// Not created by either constructor, so it stays null until set.
        /// </summary>
        private UdtIOUchiwakeDetail _w1_detail;

        /// <summary>
        /// Current行
        /// </summary>
        [DataMember]
        public VmSpreadCurrentRow CurrentRow
        {
            // Replacing the whole row object raises a notification; changing its members in place
            // raises none here.
            get { return this._currentRow; }
            set { this._currentRow = value; this.OnPropertyChanged(nameof(CurrentRow)); }
        }

        /// <summary>
        /// CustomInput
        /// </summary>
        [DataMember]
        public Dictionary<int, VmCustomInputUchiwake> CustomInput
        {
            get { return this._customInput; }
            set { this._customInput = value; this.OnPropertyChanged(nameof(CustomInput)); }
        }

        /// <summary>
        /// CustomInputInf
        /// </summary>
        [DataMember]
        public VmCustomInputUchiwake CustomInputInf
        {
            get { return this._customInputInf; }
            set { this._customInputInf = value; this.OnPropertyChanged(nameof(CustomInputInf)); }
        }

        /// <summary>
        /// Detail
        /// </summary>
        [DataMember]
        public string Detail
        {
            get { return this._detail; }
            set { this._detail = value; this.OnPropertyChanged(nameof(Detail)); }
        }

        /// <summary>
        /// HOTEITSUBOTN
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal?> HOTEI_TSUBO_TN
        {
            get { return this._hotei_tsubo_tn; }
            set { this._hotei_tsubo_tn = value; this.OnPropertyChanged(nameof(HOTEI_TSUBO_TN)); }
        }

        /// <summary>
        /// Idx
        /// </summary>
        [DataMember]
        public int Idx
        {
            get { return this._idx; }
            set { this._idx = value; this.OnPropertyChanged(nameof(Idx)); }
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
        /// 規格No
        /// </summary>
        [DataMember]
        public int? KIKAKU_NO
        {
            get { return this._kikaku_no; }
            set { this._kikaku_no = value; this.OnPropertyChanged(nameof(KIKAKU_NO)); }
        }

        /// <summary>
        /// SAGAKU
        /// </summary>
        [DataMember]
        public decimal? SAGAKU
        {
            get { return this._sagaku; }
            set { this._sagaku = value; this.OnPropertyChanged(nameof(SAGAKU)); }
        }

        /// <summary>
        /// SEKOTSUBOTN
        /// </summary>
        [DataMember]
        public Dictionary<int, decimal?> SEKO_TSUBO_TN
        {
            get { return this._seko_tsubo_tn; }
            set { this._seko_tsubo_tn = value; this.OnPropertyChanged(nameof(SEKO_TSUBO_TN)); }
        }

        /// <summary>
        /// SHOHIN区分
        /// </summary>
        [DataMember]
        public int SHOHIN_KBN
        {
            get { return this._shohin_kbn; }
            set { this._shohin_kbn = value; this.OnPropertyChanged(nameof(SHOHIN_KBN)); }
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
        /// 摘要
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> Tekiyo
        {
            get { return this._tekiyo; }
            set { this._tekiyo = value; this.OnPropertyChanged(nameof(Tekiyo)); }
        }

        /// <summary>
        /// 内訳No
        /// </summary>
        [DataMember]
        public int? UCHIWAKE_NO
        {
            get { return this._uchiwake_no; }
            set { this._uchiwake_no = value; this.OnPropertyChanged(nameof(UCHIWAKE_NO)); }
        }

        /// <summary>
        /// 内訳備考
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> UchiwakeBiko
        {
            get { return this._uchiwakeBiko; }
            set { this._uchiwakeBiko = value; this.OnPropertyChanged(nameof(UchiwakeBiko)); }
        }

        /// <summary>
        /// 内訳Comment
        /// </summary>
        [DataMember]
        public string UchiwakeComment
        {
            get { return this._uchiwakeComment; }
            set { this._uchiwakeComment = value; this.OnPropertyChanged(nameof(UchiwakeComment)); }
        }

        /// <summary>
        /// 内訳Comment2
        /// </summary>
        [DataMember]
        public string UchiwakeComment2
        {
            get { return this._uchiwakeComment2; }
            set { this._uchiwakeComment2 = value; this.OnPropertyChanged(nameof(UchiwakeComment2)); }
        }

        /// <summary>
        /// 内訳DALRIVO備考
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDALRIVOBiko UchiwakeDALRIVOBiko
        {
            get { return this._uchiwakeDALRIVOBiko; }
            set { this._uchiwakeDALRIVOBiko = value; this.OnPropertyChanged(nameof(UchiwakeDALRIVOBiko)); }
        }

        /// <summary>
        /// 内訳Detail
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtIOUchiwakeDetail> UchiwakeDetail
        {
            get { return this._uchiwakeDetail; }
            set { this._uchiwakeDetail = value; this.OnPropertyChanged(nameof(UchiwakeDetail)); }
        }

        /// <summary>
        /// 内訳Kihon
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeInf UchiwakeKihon
        {
            get { return this._uchiwakeKihon; }
            set { this._uchiwakeKihon = value; this.OnPropertyChanged(nameof(UchiwakeKihon)); }
        }

        /// <summary>
        /// 内訳Kizai
        /// </summary>
        [DataMember]
        public string UchiwakeKizai
        {
            get { return this._uchiwakeKizai; }
            set { this._uchiwakeKizai = value; this.OnPropertyChanged(nameof(UchiwakeKizai)); }
        }

        /// <summary>
        /// 内訳名称
        /// </summary>
        [DataMember]
        public Dictionary<int, VmSplitValue> UchiwakeName
        {
            get { return this._uchiwakeName; }
            set { this._uchiwakeName = value; this.OnPropertyChanged(nameof(UchiwakeName)); }
        }

        /// <summary>
        /// 内訳Sekisan備考
        /// </summary>
        [DataMember]
        public string UchiwakeSekisanBiko
        {
            get { return this._uchiwakeSekisanBiko; }
            set { this._uchiwakeSekisanBiko = value; this.OnPropertyChanged(nameof(UchiwakeSekisanBiko)); }
        }

        /// <summary>
        /// 内訳摘要
        /// </summary>
        [DataMember]
        public Dictionary<int, UdtIOUchiwakeTekiyo> UchiwakeTekiyo
        {
            get { return this._uchiwakeTekiyo; }
            set { this._uchiwakeTekiyo = value; this.OnPropertyChanged(nameof(UchiwakeTekiyo)); }
        }

        /// <summary>
        /// 内訳Zokusei計区分
        /// </summary>
        [DataMember]
        public int? UchiwakeZokuseiKeiKbn
        {
            get { return this._uchiwakeZokuseiKeiKbn; }
            set { this._uchiwakeZokuseiKeiKbn = value; this.OnPropertyChanged(nameof(UchiwakeZokuseiKeiKbn)); }
        }

        /// <summary>
        /// 内訳Zokusei計区分名称
        /// </summary>
        [DataMember]
        public string UchiwakeZokuseiKeiKbnNm
        {
            get { return this._uchiwakeZokuseiKeiKbnNm; }
            set { this._uchiwakeZokuseiKeiKbnNm = value; this.OnPropertyChanged(nameof(UchiwakeZokuseiKeiKbnNm)); }
        }

        /// <summary>
        /// W1DETAIL
        /// </summary>
        [DataMember]
        public UdtIOUchiwakeDetail W1_DETAIL
        {
            get { return this._w1_detail; }
            set { this._w1_detail = value; this.OnPropertyChanged(nameof(W1_DETAIL)); }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public VmUchiwakeView()
        {
            // Every dictionary is created empty here, so the second constructor can add keys at
            // once, and callers of this constructor get empty collections, not null.
            this.UchiwakeDetail = new Dictionary<int, UdtIOUchiwakeDetail>();
            this.UchiwakeTekiyo = new Dictionary<int, UdtIOUchiwakeTekiyo>();
            this.CustomInput = new Dictionary<int, VmCustomInputUchiwake>();
            // CustomInputInf gets one empty instance, while the per-column CustomInput entries are
            // added only by the second constructor.
            this.CustomInputInf = new VmCustomInputUchiwake();
            this.UchiwakeName = new Dictionary<int, VmSplitValue>();
            this.UchiwakeBiko = new Dictionary<int, VmSplitValue>();
            this.Tekiyo = new Dictionary<int, VmSplitValue>();
            this.HOTEI_TSUBO_TN = new Dictionary<int, decimal?>();
            this.SEKO_TSUBO_TN = new Dictionary<int, decimal?>();
        }

        /// <summary>
        /// 工程（元停区分）ごとの入力欄を用意するコンストラクタ
        /// </summary>
        /// <param name="mototeiList">元停区分の汎用名称</param>
        /// <param name="rowState">行の状態 (N:新規 D:既存)</param>
        public VmUchiwakeView(IEnumerable<UdtHanyoNameRet> mototeiList, string rowState)
            : this()
        {
            // this() has already run at this point, so all the dictionaries exist before the loop
            // below adds keys to them.
            this.KanriRowState = rowState;
            // A null list is read as empty, which leaves a row with empty dictionaries and only
            // the row state set.
            foreach (UdtHanyoNameRet mototei in mototeiList ?? new UdtHanyoNameRet[0])
            {
                // Entries with no HANYO_MEISHO_KBN are skipped, and so is any key already added,
                // because Dictionary.Add would throw on a duplicate. For example, keys 1, 2, 2 and
                // null give two entries, for 1 and 2, in each dictionary.
                if (!mototei.HANYO_MEISHO_KBN.HasValue || this.CustomInput.ContainsKey(mototei.HANYO_MEISHO_KBN.Value))
                {
                    continue;
                }
                int key = mototei.HANYO_MEISHO_KBN.Value;
                // The same key goes into all six dictionaries in this block, so a key found in
                // CustomInput can also be looked up in the other five.
                this.CustomInput.Add(key, new VmCustomInputUchiwake());
                // The detail records its own motoTeiKbn, so it still carries its column number
                // when it is read apart from the dictionary.
                this.UchiwakeDetail.Add(key, new UdtIOUchiwakeDetail { MOTO_TEI_KBN = key });
                // Each new summary row is marked with UPDATE_CD "N" at creation.
                this.UchiwakeTekiyo.Add(key, new UdtIOUchiwakeTekiyo { MOTO_TEI_KBN = key, UPDATE_CD = "N" });
                // The name, remark and summary split values each start with the column key and a
                // null value.
                this.UchiwakeName.Add(key, new VmSplitValue(key, null));
                this.UchiwakeBiko.Add(key, new VmSplitValue(key, null));
                this.Tekiyo.Add(key, new VmSplitValue(key, null));
            }
        }
    }
}
