/*
 * Holds a set of behaviour switches as a view model derived from KViewModelBase: mostly bool
 * flags, plus nine MODE2 heading strings, a collection of VmKojiGaiyoSokatsuHyoSetei rows and a
 * TANKA_SAIYO_COMMENT_SETTEI value. Every public property is a DataMember backed by a private
 * field declared at the top. Every setter stores the value and then calls OnPropertyChanged with
 * the property's own name. No member reads another, so the properties can be set in any order.
 */
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// BehaviorSettings (ビューモデル)
    /// </summary>
    [DataContract]
    public partial class VmBehaviorSettings : KViewModelBase
    {
        /// <summary>
        /// None of the backing fields has an initializer. A new instance therefore starts with
        /// every bool false and every reference null, and so does one built by
        /// DataContractSerializer, which skips constructors. Each value stays that way until a
        /// setter or the serializer assigns it.
        /// </summary>
        private bool _align_suryo;
        private bool _backspace_move_prev;
        private bool _can_change_shosu_keta;
        private bool _can_inp_when_tanka_is_null;
        private bool _can_move_when_singleclicked;
        private bool _can_null_kibo_kg;
        private bool _clear_tanka_comment_to_meisai;
        private bool _clear_tanka_with_tani_clear;
        private bool _client_server_ver_message;
        private bool _contract_1st_depth;
        private bool _copy_tani_and_tanka;
        private bool _exclude_invalid_tani;
        private bool _exp_kaiso_code_at_bcs;
        private bool _imp_kaiso_code_at_bcs;
        private bool _input_suryo_tani_kei_gyo;
        private bool _load_set_select_no;
        private bool _mitsummori_column_color_header_match;
        /// <summary>
        /// Holds a reference only. Replacing the collection goes through the property setter, but
        /// adding rows to or removing rows from the existing collection never passes through this
        /// class's setter.
        /// </summary>
        private ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> _mode2_kojigaiyo_sokatsuhyo_setei_list;
        /// <summary>
        /// These are nine independent heading strings rather than an array, each null until set, so
        /// code that handles all of them has to name all nine.
        /// </summary>
        private string _mode2_yobi_midashi_1;
        private string _mode2_yobi_midashi_2;
        private string _mode2_yobi_midashi_3;
        private string _mode2_yobi_midashi_4;
        private string _mode2_yobi_midashi_5;
        private string _mode2_yobi_midashi_6;
        private string _mode2_yobi_midashi_7;
        private string _mode2_yobi_midashi_8;
        private string _mode2_yobi_midashi_9;
        private bool _move_all_tanka_cell;
        private bool _move_trush_buken_data;
        private bool _not_edit_two_rec;
        private bool _output_warning_meisai_to_kei;
        private bool _reset_default_hasu_chosei;
        private bool _same_source_and_target;
        private bool _shitamitsumori_default_sagyo;
        private bool _show_message_tani_biko_rendo;
        private bool _sum_all_range;
        /// <summary>
        /// Serialization uses the property name TANKA_SAIYO_COMMENT_SETTEI_Value, not this field's
        /// spelling, because only the properties carry DataMember.
        /// </summary>
        private TANKA_SAIYO_COMMENT_SETTEI _tANKA_SAIYO_COMMENT_SETTEI_Value;
        private bool _target_lower_level;
        private bool _tei_kakeritsu_uwagaki_flg;
        private bool _uchiwake_tree_beshi_oya;

        /// <summary>
        /// ALIGN数量
        /// </summary>
        [DataMember]
        public bool ALIGN_SURYO
        {
            get { return this._align_suryo; }
            // Assigns and then calls OnPropertyChanged unconditionally, so writing the same value
            // twice makes two calls; UdtUchiwakeMeisaiSearchMoji compares before calling, but this
            // class does not. nameof keeps the passed name in step if the property is renamed.
            set { this._align_suryo = value; this.OnPropertyChanged(nameof(ALIGN_SURYO)); }
        }

        /// <summary>
        /// BACKSPACEMOVEPREV
        /// </summary>
        [DataMember]
        public bool BACKSPACE_MOVE_PREV
        {
            // No DataMember here sets Order, so DataContractSerializer writes these members in
            // ordinal name order, which the file's alphabetical layout matches. A new member lands
            // in the serialized order by its name, not by where it is placed in this file.
            get { return this._backspace_move_prev; }
            set { this._backspace_move_prev = value; this.OnPropertyChanged(nameof(BACKSPACE_MOVE_PREV)); }
        }

        /// <summary>
        /// CANCHANGESHOSUKETA
        /// </summary>
        [DataMember]
        public bool CAN_CHANGE_SHOSU_KETA
        {
            get { return this._can_change_shosu_keta; }
            set { this._can_change_shosu_keta = value; this.OnPropertyChanged(nameof(CAN_CHANGE_SHOSU_KETA)); }
        }

        /// <summary>
        /// CANINPWHEN単価ISNULL
        /// </summary>
        [DataMember]
        public bool CAN_INP_WHEN_TANKA_IS_NULL
        {
            get { return this._can_inp_when_tanka_is_null; }
            // This is a plain bool, so it cannot itself be null; false is both its starting value
            // and its value after a payload that omits it.
            set { this._can_inp_when_tanka_is_null = value; this.OnPropertyChanged(nameof(CAN_INP_WHEN_TANKA_IS_NULL)); }
        }

        /// <summary>
        /// CANMOVEWHENSINGLECLICKED
        /// </summary>
        [DataMember]
        public bool CAN_MOVE_WHEN_SINGLECLICKED
        {
            get { return this._can_move_when_singleclicked; }
            set { this._can_move_when_singleclicked = value; this.OnPropertyChanged(nameof(CAN_MOVE_WHEN_SINGLECLICKED)); }
        }

        /// <summary>
        /// CANNULLKIBOKG
        /// </summary>
        [DataMember]
        public bool CAN_NULL_KIBO_KG
        {
            get { return this._can_null_kibo_kg; }
            set { this._can_null_kibo_kg = value; this.OnPropertyChanged(nameof(CAN_NULL_KIBO_KG)); }
        }

        /// <summary>
        /// CLEAR単価COMMENTTO明細
        /// </summary>
        [DataMember]
        public bool CLEAR_TANKA_COMMENT_TO_MEISAI
        {
            get { return this._clear_tanka_comment_to_meisai; }
            set { this._clear_tanka_comment_to_meisai = value; this.OnPropertyChanged(nameof(CLEAR_TANKA_COMMENT_TO_MEISAI)); }
        }

        /// <summary>
        /// CLEAR単価WITH単位CLEAR
        /// </summary>
        [DataMember]
        public bool CLEAR_TANKA_WITH_TANI_CLEAR
        {
            get { return this._clear_tanka_with_tani_clear; }
            set { this._clear_tanka_with_tani_clear = value; this.OnPropertyChanged(nameof(CLEAR_TANKA_WITH_TANI_CLEAR)); }
        }

        /// <summary>
        /// CLIENTSERVERVERMESSAGE
        /// </summary>
        [DataMember]
        public bool CLIENT_SERVER_VER_MESSAGE
        {
            get { return this._client_server_ver_message; }
            set { this._client_server_ver_message = value; this.OnPropertyChanged(nameof(CLIENT_SERVER_VER_MESSAGE)); }
        }

        /// <summary>
        /// CONTRACT1STDEPTH
        /// </summary>
        [DataMember]
        public bool CONTRACT_1ST_DEPTH
        {
            get { return this._contract_1st_depth; }
            set { this._contract_1st_depth = value; this.OnPropertyChanged(nameof(CONTRACT_1ST_DEPTH)); }
        }

        /// <summary>
        /// COPY単位AND単価
        /// </summary>
        [DataMember]
        public bool COPY_TANI_AND_TANKA
        {
            get { return this._copy_tani_and_tanka; }
            set { this._copy_tani_and_tanka = value; this.OnPropertyChanged(nameof(COPY_TANI_AND_TANKA)); }
        }

        /// <summary>
        /// EXCLUDEINVALID単位
        /// </summary>
        [DataMember]
        public bool EXCLUDE_INVALID_TANI
        {
            get { return this._exclude_invalid_tani; }
            set { this._exclude_invalid_tani = value; this.OnPropertyChanged(nameof(EXCLUDE_INVALID_TANI)); }
        }

        /// <summary>
        /// EXPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool EXP_KAISO_CODE_AT_BCS
        {
            get { return this._exp_kaiso_code_at_bcs; }
            set { this._exp_kaiso_code_at_bcs = value; this.OnPropertyChanged(nameof(EXP_KAISO_CODE_AT_BCS)); }
        }

        /// <summary>
        /// IMPKAISOコードATBCS
        /// </summary>
        [DataMember]
        public bool IMP_KAISO_CODE_AT_BCS
        {
            // IMP_KAISO_CODE_AT_BCS and EXP_KAISO_CODE_AT_BCS are separate flags, and setting one
            // leaves the other unchanged.
            get { return this._imp_kaiso_code_at_bcs; }
            set { this._imp_kaiso_code_at_bcs = value; this.OnPropertyChanged(nameof(IMP_KAISO_CODE_AT_BCS)); }
        }

        /// <summary>
        /// INPUT数量単位計GYO
        /// </summary>
        [DataMember]
        public bool INPUT_SURYO_TANI_KEI_GYO
        {
            get { return this._input_suryo_tani_kei_gyo; }
            set { this._input_suryo_tani_kei_gyo = value; this.OnPropertyChanged(nameof(INPUT_SURYO_TANI_KEI_GYO)); }
        }

        /// <summary>
        /// LOADSETSELECTNo
        /// </summary>
        [DataMember]
        public bool LOAD_SET_SELECT_NO
        {
            get { return this._load_set_select_no; }
            set { this._load_set_select_no = value; this.OnPropertyChanged(nameof(LOAD_SET_SELECT_NO)); }
        }

        /// <summary>
        /// MITSUMMORICOLUMNCOLORHEADERMATCH
        /// </summary>
        [DataMember]
        public bool MITSUMMORI_COLUMN_COLOR_HEADER_MATCH
        {
            // DataMember gives no Name, so the serialized name is the property name exactly as
            // spelled here; renaming the property changes the contract.
            get { return this._mitsummori_column_color_header_match; }
            set { this._mitsummori_column_color_header_match = value; this.OnPropertyChanged(nameof(MITSUMMORI_COLUMN_COLOR_HEADER_MATCH)); }
        }

        /// <summary>
        /// MODE2KOJIGAIYOSOKATSUHYO設定一覧
        /// </summary>
        [DataMember]
        public ObservableCollection<VmKojiGaiyoSokatsuHyoSetei> MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST
        {
            // The getter returns the stored instance itself, so callers that add rows through it
            // change this object's list directly.
            get { return this._mode2_kojigaiyo_sokatsuhyo_setei_list; }
            // Null is accepted and triggers the same OnPropertyChanged call as any other value;
            // since null is also the starting value, readers have to allow for it.
            set { this._mode2_kojigaiyo_sokatsuhyo_setei_list = value; this.OnPropertyChanged(nameof(MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI1
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_1
        {
            get { return this._mode2_yobi_midashi_1; }
            // Each MODE2_YOBI_MIDASHI_n setter stores the string as given, with no trimming,
            // length check or replacement of null.
            set { this._mode2_yobi_midashi_1 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_1)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI2
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_2
        {
            get { return this._mode2_yobi_midashi_2; }
            set { this._mode2_yobi_midashi_2 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_2)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI3
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_3
        {
            get { return this._mode2_yobi_midashi_3; }
            set { this._mode2_yobi_midashi_3 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_3)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI4
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_4
        {
            get { return this._mode2_yobi_midashi_4; }
            set { this._mode2_yobi_midashi_4 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_4)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI5
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_5
        {
            get { return this._mode2_yobi_midashi_5; }
            set { this._mode2_yobi_midashi_5 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_5)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI6
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_6
        {
            get { return this._mode2_yobi_midashi_6; }
            set { this._mode2_yobi_midashi_6 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_6)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI7
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_7
        {
            get { return this._mode2_yobi_midashi_7; }
            set { this._mode2_yobi_midashi_7 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_7)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI8
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_8
        {
            get { return this._mode2_yobi_midashi_8; }
            set { this._mode2_yobi_midashi_8 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_8)); }
        }

        /// <summary>
        /// MODE2YOBIMIDASHI9
        /// </summary>
        [DataMember]
        public string MODE2_YOBI_MIDASHI_9
        {
            get { return this._mode2_yobi_midashi_9; }
            // MODE2_YOBI_MIDASHI_1 through _9 and the list above share their names and types with
            // UdtZennomexBehaviorSettings. A copy that pairs members by name, such as the one
            // UdtSummaryProcType's constructor uses, only matches them while both spellings stay
            // identical.
            set { this._mode2_yobi_midashi_9 = value; this.OnPropertyChanged(nameof(MODE2_YOBI_MIDASHI_9)); }
        }

        /// <summary>
        /// MOVEALL単価CELL
        /// </summary>
        [DataMember]
        public bool MOVE_ALL_TANKA_CELL
        {
            get { return this._move_all_tanka_cell; }
            set { this._move_all_tanka_cell = value; this.OnPropertyChanged(nameof(MOVE_ALL_TANKA_CELL)); }
        }

        /// <summary>
        /// MOVETRUSH物件DATA
        /// </summary>
        [DataMember]
        public bool MOVE_TRUSH_BUKEN_DATA
        {
            get { return this._move_trush_buken_data; }
            set { this._move_trush_buken_data = value; this.OnPropertyChanged(nameof(MOVE_TRUSH_BUKEN_DATA)); }
        }

        /// <summary>
        /// NOTEDITTWOREC
        /// </summary>
        [DataMember]
        public bool NOT_EDIT_TWO_REC
        {
            get { return this._not_edit_two_rec; }
            // UdtZennomexBehaviorSettings also has NOT_EDIT_TWO_REC, as a plain auto-property that
            // makes no OnPropertyChanged call; only this view-model side makes that call.
            set { this._not_edit_two_rec = value; this.OnPropertyChanged(nameof(NOT_EDIT_TWO_REC)); }
        }

        /// <summary>
        /// OUTPUTWARNING明細TO計
        /// </summary>
        [DataMember]
        public bool OUTPUT_WARNING_MEISAI_TO_KEI
        {
            get { return this._output_warning_meisai_to_kei; }
            set { this._output_warning_meisai_to_kei = value; this.OnPropertyChanged(nameof(OUTPUT_WARNING_MEISAI_TO_KEI)); }
        }

        /// <summary>
        /// RESETDEFAULT端数調整
        /// </summary>
        [DataMember]
        public bool RESET_DEFAULT_HASU_CHOSEI
        {
            get { return this._reset_default_hasu_chosei; }
            set { this._reset_default_hasu_chosei = value; this.OnPropertyChanged(nameof(RESET_DEFAULT_HASU_CHOSEI)); }
        }

        /// <summary>
        /// SAMESOURCEANDTARGET
        /// </summary>
        [DataMember]
        public bool SAME_SOURCE_AND_TARGET
        {
            get { return this._same_source_and_target; }
            set { this._same_source_and_target = value; this.OnPropertyChanged(nameof(SAME_SOURCE_AND_TARGET)); }
        }

        /// <summary>
        /// SHITAMITSUMORIDEFAULTSAGYO
        /// </summary>
        [DataMember]
        public bool SHITAMITSUMORI_DEFAULT_SAGYO
        {
            get { return this._shitamitsumori_default_sagyo; }
            // SHITAMITSUMORI_DEFAULT_SAGYO, like RESET_DEFAULT_HASU_CHOSEI above, is mirrored by a
            // bool auto-property of the same name on UdtZennomexBehaviorSettings.
            set { this._shitamitsumori_default_sagyo = value; this.OnPropertyChanged(nameof(SHITAMITSUMORI_DEFAULT_SAGYO)); }
        }

        /// <summary>
        /// SHOWMESSAGE単位備考RENDO
        /// </summary>
        [DataMember]
        public bool SHOW_MESSAGE_TANI_BIKO_RENDO
        {
            get { return this._show_message_tani_biko_rendo; }
            set { this._show_message_tani_biko_rendo = value; this.OnPropertyChanged(nameof(SHOW_MESSAGE_TANI_BIKO_RENDO)); }
        }

        /// <summary>
        /// SUMALLRANGE
        /// </summary>
        [DataMember]
        public bool SUM_ALL_RANGE
        {
            get { return this._sum_all_range; }
            set { this._sum_all_range = value; this.OnPropertyChanged(nameof(SUM_ALL_RANGE)); }
        }

        /// <summary>
        /// 単価SAIYOCOMMENTSETTEIValue
        /// </summary>
        [DataMember]
        public TANKA_SAIYO_COMMENT_SETTEI TANKA_SAIYO_COMMENT_SETTEI_Value
        {
            // Returns whatever was last stored, with no fallback when nothing has been assigned,
            // in which case it is the field's default for TANKA_SAIYO_COMMENT_SETTEI.
            get { return this._tANKA_SAIYO_COMMENT_SETTEI_Value; }
            // The setter accepts any TANKA_SAIYO_COMMENT_SETTEI value and performs no check on it.
            set { this._tANKA_SAIYO_COMMENT_SETTEI_Value = value; this.OnPropertyChanged(nameof(TANKA_SAIYO_COMMENT_SETTEI_Value)); }
        }

        /// <summary>
        /// TARGETLOWERレベル
        /// </summary>
        [DataMember]
        public bool TARGET_LOWER_LEVEL
        {
            // In ordinal order TANKA_SAIYO_COMMENT_SETTEI_Value sorts before TARGET_LOWER_LEVEL
            // because 'N' precedes 'R', matching the order in this file.
            get { return this._target_lower_level; }
            set { this._target_lower_level = value; this.OnPropertyChanged(nameof(TARGET_LOWER_LEVEL)); }
        }

        /// <summary>
        /// TEI掛率UWAGAKIフラグ
        /// </summary>
        [DataMember]
        public bool TEI_KAKERITSU_UWAGAKI_FLG
        {
            get { return this._tei_kakeritsu_uwagaki_flg; }
            set { this._tei_kakeritsu_uwagaki_flg = value; this.OnPropertyChanged(nameof(TEI_KAKERITSU_UWAGAKI_FLG)); }
        }

        /// <summary>
        /// 内訳TREEBESHI親
        /// </summary>
        [DataMember]
        public bool UCHIWAKE_TREE_BESHI_OYA
        {
            // This is the last member both in this file and in ordinal name order, so it is
            // written last in the serialized form.
            get { return this._uchiwake_tree_beshi_oya; }
            // As in every setter here, OnPropertyChanged runs after the field is written, so a
            // handler that reads UCHIWAKE_TREE_BESHI_OYA during that call already sees the new
            // value.
            set { this._uchiwake_tree_beshi_oya = value; this.OnPropertyChanged(nameof(UCHIWAKE_TREE_BESHI_OYA)); }
        }
    }
}
