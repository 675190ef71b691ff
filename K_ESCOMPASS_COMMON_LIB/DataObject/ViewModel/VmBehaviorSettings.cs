using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// BehaviorSettings (ビューモデル)
    /// </summary>
    [DataContract]
    public class VmBehaviorSettings : KViewModelBase
    {
        private bool _uCHIWAKE_TREE_BESHI_OYA;
        private decimal? _tEI_KAKERITSU_UWAGAKI_FLG;
        private bool _tARGET_LOWER_LEVEL;
        private decimal? _tANKA_SAIYO_COMMENT_SETTEI_Value;
        private string _sUM_ALL_RANGE;
        private string _sHOW_MESSAGE_TANI_BIKO_RENDO;
        private string _sHITAMITSUMORI_DEFAULT_SAGYO;
        private bool _sAME_SOURCE_AND_TARGET;
        private string _rESET_DEFAULT_HASU_CHOSEI;
        private string _oUTPUT_WARNING_MEISAI_TO_KEI;
        private string _nOT_EDIT_TWO_REC;
        private bool _mOVE_TRUSH_BUKEN_DATA;
        private bool _mOVE_ALL_TANKA_CELL;
        private string _mODE2_YOBI_MIDASHI_9;
        private string _mODE2_YOBI_MIDASHI_8;
        private string _mODE2_YOBI_MIDASHI_7;
        private string _mODE2_YOBI_MIDASHI_6;
        private string _mODE2_YOBI_MIDASHI_5;
        private string _mODE2_YOBI_MIDASHI_4;
        private string _mODE2_YOBI_MIDASHI_3;
        private string _mODE2_YOBI_MIDASHI_2;
        private string _mODE2_YOBI_MIDASHI_1;
        private string _mODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST;
        private string _mITSUMMORI_COLUMN_COLOR_HEADER_MATCH;
        private bool _lOAD_SET_SELECT_NO;
        private decimal? _iNPUT_SURYO_TANI_KEI_GYO;
        private bool _iMP_KAISO_CODE_AT_BCS;
        private bool _eXP_KAISO_CODE_AT_BCS;
        private bool _eXCLUDE_INVALID_TANI;
        private bool _cOPY_TANI_AND_TANKA;
        private bool _cONTRACT_1ST_DEPTH;
        private bool _cLIENT_SERVER_VER_MESSAGE;
        private decimal? _cLEAR_TANKA_WITH_TANI_CLEAR;
        private decimal? _cLEAR_TANKA_COMMENT_TO_MEISAI;
        private string _cAN_NULL_KIBO_KG;
        private bool _cAN_MOVE_WHEN_SINGLECLICKED;
        private bool _cAN_INP_WHEN_TANKA_IS_NULL;
        private bool _cAN_CHANGE_SHOSU_KETA;
        private string _bACKSPACE_MOVE_PREV;
        private decimal? _aLIGN_SURYO;

        /// <summary>
        /// ALIGN数量
        /// </summary>
        [DataMember]
        public decimal? ALIGN_SURYO
        {
            get { return this._aLIGN_SURYO; }
            set { this._aLIGN_SURYO = value; this.OnPropertyChanged(nameof(ALIGN_SURYO)); }
        }

        /// <summary>
        /// BACKSPACEMOVEPREV
        /// </summary>
        [DataMember]
        public string BACKSPACE_MOVE_PREV
        {
            get { return this._bACKSPACE_MOVE_PREV; }
            set { this._bACKSPACE_MOVE_PREV = value; this.OnPropertyChanged(nameof(BACKSPACE_MOVE_PREV)); }
        }

        /// <summary>
        /// CANCHANGESHOSUKETA
        /// </summary>
        [DataMember]
        public bool CAN_CHANGE_SHOSU_KETA
        {
            get { return this._cAN_CHANGE_SHOSU_KETA; }
            set { this._cAN_CHANGE_SHOSU_KETA = value; this.OnPropertyChanged(nameof(CAN_CHANGE_SHOSU_KETA)); }
        }

        /// <summary>
        /// CANINPWHEN単価ISNULL
        /// </summary>
        [DataMember]
        public bool CAN_INP_WHEN_TANKA_IS_NULL
        {
            get { return this._cAN_INP_WHEN_TANKA_IS_NULL; }
            set { this._cAN_INP_WHEN_TANKA_IS_NULL = value; this.OnPropertyChanged(nameof(CAN_INP_WHEN_TANKA_IS_NULL)); }
        }

        /// <summary>
        /// CANMOVEWHENSINGLECLICKED
        /// </summary>
        [DataMember]
        public bool CAN_MOVE_WHEN_SINGLECLICKED
        {
            get { return this._cAN_MOVE_WHEN_SINGLECLICKED; }
            set { this._cAN_MOVE_WHEN_SINGLECLICKED = value; this.OnPropertyChanged(nameof(CAN_MOVE_WHEN_SINGLECLICKED)); }
        }

        /// <summary>
        /// CANNULLKIBOKG
        /// </summary>
        [DataMember]
        public string CAN_NULL_KIBO_KG
        {
            get { return this._cAN_NULL_KIBO_KG; }
            set { this._cAN_NULL_KIBO_KG = value; this.OnPropertyChanged(nameof(CAN_NULL_KIBO_KG)); }
        }

        /// <summary>
        /// CLEAR単価COMMENTTO明細
        /// </summary>
        [DataMember]
        public decimal? CLEAR_TANKA_COMMENT_TO_MEISAI
        {
            get { return this._cLEAR_TANKA_COMMENT_TO_MEISAI; }
            set { this._cLEAR_TANKA_COMMENT_TO_MEISAI = value; this.OnPropertyChanged(nameof(CLEAR_TANKA_COMMENT_TO_MEISAI)); }
        }

        /// <summary>
        /// CLEAR単価WITH単位CLEAR
        /// </summary>
        [DataMember]
        public decimal? CLEAR_TANKA_WITH_TANI_CLEAR
        {
            get { return this._cLEAR_TANKA_WITH_TANI_CLEAR; }
            set { this._cLEAR_TANKA_WITH_TANI_CLEAR = value; this.OnPropertyChanged(nameof(CLEAR_TANKA_WITH_TANI_CLEAR)); }
        }

        /// <summary>
        /// CLIENTSERVERVERMESSAGE
        /// </summary>
        [DataMember]
        public bool CLIENT_SERVER_VER_MESSAGE
        {
            get { return this._cLIENT_SERVER_VER_MESSAGE; }
            set { this._cLIENT_SERVER_VER_MESSAGE = value; this.OnPropertyChanged(nameof(CLIENT_SERVER_VER_MESSAGE)); }
        }

        /// <summary>
        /// CONTRACT1STDEPTH
        /// </summary>
        [DataMember]
        public bool CONTRACT_1ST_DEPTH
        {
            get { return this._cONTRACT_1ST_DEPTH; }
            set { this._cONTRACT_1ST_DEPTH = value; this.OnPropertyChanged(nameof(CONTRACT_1ST_DEPTH)); }
        }

        /// <summary>
        /// COPY単位AND単価
        /// </summary>
        [DataMember]
        public bool COPY_TANI_AND_TANKA
        {
            get { return this._cOPY_TANI_AND_TANKA; }
            set { this._cOPY_TANI_AND_TANKA = value; this.OnPropertyChanged(nameof(COPY_TANI_AND_TANKA)); }
        }

        /// <summary>
        /// EXCLUDEINVALID単位
        /// </summary>
        [DataMember]
        public bool EXCLUDE_INVALID_TANI
        {
            get { return this._eXCLUDE_INVALID_TANI; }
            set { this._eXCLUDE_INVALID_TANI = value; this.OnPropertyChanged(nameof(EXCLUDE_INVALID_TANI)); }
        }

        /// <summary>
        /// EXPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool EXP_KAISO_CODE_AT_BCS
        {
            get { return this._eXP_KAISO_CODE_AT_BCS; }
            set { this._eXP_KAISO_CODE_AT_BCS = value; this.OnPropertyChanged(nameof(EXP_KAISO_CODE_AT_BCS)); }
        }

        /// <summary>
        /// IMPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool IMP_KAISO_CODE_AT_BCS
        {
            get { return this._iMP_KAISO_CODE_AT_BCS; }
            set { this._iMP_KAISO_CODE_AT_BCS = value; this.OnPropertyChanged(nameof(IMP_KAISO_CODE_AT_BCS)); }
        }

        /// <summary>
        /// INPUT数量単位計GYO
        /// </summary>
        [DataMember]
        public decimal? INPUT_SURYO_TANI_KEI_GYO
        {
            get { return this._iNPUT_SURYO_TANI_KEI_GYO; }
            set { this._iNPUT_SURYO_TANI_KEI_GYO = value; this.OnPropertyChanged(nameof(INPUT_SURYO_TANI_KEI_GYO)); }
        }

        /// <summary>
        /// LOADSETSELECTNo
        /// </summary>
        [DataMember]
        public bool LOAD_SET_SELECT_NO
        {
            get { return this._lOAD_SET_SELECT_NO; }
            set { this._lOAD_SET_SELECT_NO = value; this.OnPropertyChanged(nameof(LOAD_SET_SELECT_NO)); }
        }

        /// <summary>
        /// MITSUMMORICOLUMNCOLORHEADERMATCH
        /// </summary>
        [DataMember]
        public string MITSUMMORI_COLUMN_COLOR_HEADER_MATCH
        {
            get { return this._mITSUMMORI_COLUMN_COLOR_HEADER_MATCH; }
            set { this._mITSUMMORI_COLUMN_COLOR_HEADER_MATCH = value; this.OnPropertyChanged(nameof(MITSUMMORI_COLUMN_COLOR_HEADER_MATCH)); }
        }

        /// <summary>
        /// MODE2KOJIGAIYOSOKATSUHYO設定一覧
        /// </summary>
        [DataMember]
        public string MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST
        {
            get { return this._mODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST; }
            set { this._mODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST = value; this.OnPropertyChanged(nameof(MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_1
        {
            get { return this._mODE2_YOBI_MIDASHI_1; }
            set { this._mODE2_YOBI_MIDASHI_1 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_1)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_2
        {
            get { return this._mODE2_YOBI_MIDASHI_2; }
            set { this._mODE2_YOBI_MIDASHI_2 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_2)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_3
        {
            get { return this._mODE2_YOBI_MIDASHI_3; }
            set { this._mODE2_YOBI_MIDASHI_3 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_3)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_4
        {
            get { return this._mODE2_YOBI_MIDASHI_4; }
            set { this._mODE2_YOBI_MIDASHI_4 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_4)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_5
        {
            get { return this._mODE2_YOBI_MIDASHI_5; }
            set { this._mODE2_YOBI_MIDASHI_5 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_5)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_6
        {
            get { return this._mODE2_YOBI_MIDASHI_6; }
            set { this._mODE2_YOBI_MIDASHI_6 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_6)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_7
        {
            get { return this._mODE2_YOBI_MIDASHI_7; }
            set { this._mODE2_YOBI_MIDASHI_7 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_7)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_8
        {
            get { return this._mODE2_YOBI_MIDASHI_8; }
            set { this._mODE2_YOBI_MIDASHI_8 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_8)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_9
        {
            get { return this._mODE2_YOBI_MIDASHI_9; }
            set { this._mODE2_YOBI_MIDASHI_9 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_9)); }
        }

        /// <summary>
        /// MOVEALL単価CELL
        /// </summary>
        [DataMember]
        public bool MOVE_ALL_TANKA_CELL
        {
            get { return this._mOVE_ALL_TANKA_CELL; }
            set { this._mOVE_ALL_TANKA_CELL = value; this.OnPropertyChanged(nameof(MOVE_ALL_TANKA_CELL)); }
        }

        /// <summary>
        /// MOVETRUSH物件DATA
        /// </summary>
        [DataMember]
        public bool MOVE_TRUSH_BUKEN_DATA
        {
            get { return this._mOVE_TRUSH_BUKEN_DATA; }
            set { this._mOVE_TRUSH_BUKEN_DATA = value; this.OnPropertyChanged(nameof(MOVE_TRUSH_BUKEN_DATA)); }
        }

        /// <summary>
        /// NOTEDITTWOREC
        /// </summary>
        [DataMember]
        public string NOT_EDIT_TWO_REC
        {
            get { return this._nOT_EDIT_TWO_REC; }
            set { this._nOT_EDIT_TWO_REC = value; this.OnPropertyChanged(nameof(NOT_EDIT_TWO_REC)); }
        }

        /// <summary>
        /// OUTPUTWARNING明細TO計
        /// </summary>
        [DataMember]
        public string OUTPUT_WARNING_MEISAI_TO_KEI
        {
            get { return this._oUTPUT_WARNING_MEISAI_TO_KEI; }
            set { this._oUTPUT_WARNING_MEISAI_TO_KEI = value; this.OnPropertyChanged(nameof(OUTPUT_WARNING_MEISAI_TO_KEI)); }
        }

        /// <summary>
        /// RESETDEFAULT端数調整
        /// </summary>
        [DataMember]
        public string RESET_DEFAULT_HASU_CHOSEI
        {
            get { return this._rESET_DEFAULT_HASU_CHOSEI; }
            set { this._rESET_DEFAULT_HASU_CHOSEI = value; this.OnPropertyChanged(nameof(RESET_DEFAULT_HASU_CHOSEI)); }
        }

        /// <summary>
        /// SAMESOURCEANDTARGET
        /// </summary>
        [DataMember]
        public bool SAME_SOURCE_AND_TARGET
        {
            get { return this._sAME_SOURCE_AND_TARGET; }
            set { this._sAME_SOURCE_AND_TARGET = value; this.OnPropertyChanged(nameof(SAME_SOURCE_AND_TARGET)); }
        }

        /// <summary>
        /// SHITAMITSUMORIDEFAULTSAGYO
        /// </summary>
        [DataMember]
        public string SHITAMITSUMORI_DEFAULT_SAGYO
        {
            get { return this._sHITAMITSUMORI_DEFAULT_SAGYO; }
            set { this._sHITAMITSUMORI_DEFAULT_SAGYO = value; this.OnPropertyChanged(nameof(SHITAMITSUMORI_DEFAULT_SAGYO)); }
        }

        /// <summary>
        /// SHOWMESSAGE単位備考RENDO
        /// </summary>
        [DataMember]
        public string SHOW_MESSAGE_TANI_BIKO_RENDO
        {
            get { return this._sHOW_MESSAGE_TANI_BIKO_RENDO; }
            set { this._sHOW_MESSAGE_TANI_BIKO_RENDO = value; this.OnPropertyChanged(nameof(SHOW_MESSAGE_TANI_BIKO_RENDO)); }
        }

        /// <summary>
        /// SUMALLRANGE
        /// </summary>
        [DataMember]
        public string SUM_ALL_RANGE
        {
            get { return this._sUM_ALL_RANGE; }
            set { this._sUM_ALL_RANGE = value; this.OnPropertyChanged(nameof(SUM_ALL_RANGE)); }
        }

        /// <summary>
        /// 単価SAIYOCOMMENTSETTEIValue
        /// </summary>
        [DataMember]
        public decimal? TANKA_SAIYO_COMMENT_SETTEI_Value
        {
            get { return this._tANKA_SAIYO_COMMENT_SETTEI_Value; }
            set { this._tANKA_SAIYO_COMMENT_SETTEI_Value = value; this.OnPropertyChanged(nameof(TANKA_SAIYO_COMMENT_SETTEI_Value)); }
        }

        /// <summary>
        /// TARGETLOWERレベル
        /// </summary>
        [DataMember]
        public bool TARGET_LOWER_LEVEL
        {
            get { return this._tARGET_LOWER_LEVEL; }
            set { this._tARGET_LOWER_LEVEL = value; this.OnPropertyChanged(nameof(TARGET_LOWER_LEVEL)); }
        }

        /// <summary>
        /// TEI掛率UWAGAKIフラグ
        /// </summary>
        [DataMember]
        public decimal? TEI_KAKERITSU_UWAGAKI_FLG
        {
            get { return this._tEI_KAKERITSU_UWAGAKI_FLG; }
            set { this._tEI_KAKERITSU_UWAGAKI_FLG = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_UWAGAKI_FLG)); }
        }

        /// <summary>
        /// 内訳TREEBESHI親
        /// </summary>
        [DataMember]
        public bool UCHIWAKE_TREE_BESHI_OYA
        {
            get { return this._uCHIWAKE_TREE_BESHI_OYA; }
            set { this._uCHIWAKE_TREE_BESHI_OYA = value; this.OnPropertyChanged(nameof(UCHIWAKE_TREE_BESHI_OYA)); }
        }
    }
}
