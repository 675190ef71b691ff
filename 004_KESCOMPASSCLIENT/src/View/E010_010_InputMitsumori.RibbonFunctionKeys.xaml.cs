/*
 * Builds dicFunction, the ordered list of pairs that ties each ribbon function key to its display
 * text in the estimate entry window. createDicFunc picks a fixed sequence by SystemType, then
 * adds, drops or moves entries by testing the App's OptionCode (and once OptionSubCode) as each
 * Add is reached, so list position comes purely from the order of the Add calls. Texts are read
 * from MitViewModel properties or fixed Resource.Display strings at build time. MitViewModel must
 * therefore be set before the call, and later text changes reach the list only when it is rebuilt.
 */
using System.Collections.Generic;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Threading;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;
using OPT_SUB_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_SUB_CODE;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region リボン機能キー

        // The keys of the ribbon functions: the favourites tree stores them and the window
        // resources hold the tools under them (InitializeResourceTools). No file shows the
        // values of the keys without a resource tool: each is its tool's name.
        private const string RBN_ADD_ROW = "toolAddRow";
        private const string RBN_ADD_TEKIYO = "toolAddTekiyo";
        private const string RBN_ALIGNMENT_JOGE = "toolJogeAlignment";
        private const string RBN_ALIGNMENT_SAYU = "toolSayuAlignment";
        private const string RBN_ARARI_SHISAN = "toolArariShisan";
        private const string RBN_ATTRIBUTE = "toolAttribute";
        private const string RBN_AUTO_SET_TANKA = "toolAutoSetTankaMaster";
        private const string RBN_BIKO_RENDO = "toolBikoRendo";
        private const string RBN_BUKEN_COMPARE = "toolBukenCompare";
        /// <summary>
        /// Added only in the SystemType 0 branch and only for DORNEREN, inside the small switch
        /// that also serves GARDADEX. Its string value does not echo the constant's name, so a
        /// search for the stored key must use that string.
        /// </summary>
        private const string RBN_BUKEN_HIKAKU = "toolShowBh";
        private const string RBN_BUKEN_SETEI = "toolBukenSetei";
        private const string RBN_BUZAI_INSERT_ONOFF = "toolBuzaiInsertOnOff";
        private const string RBN_BUZAI_SENTAKU = "toolBuzaiSentaku";
        private const string RBN_BUZAI_UPDATE1 = "toolBuzaiUpdate1";
        private const string RBN_BUZAI_UPDATE2 = "toolBuzaiUpdate2";
        private const string RBN_BUZAI_UPDATE3 = "toolBuzaiUpdate3";
        private const string RBN_BUZAI_UPDATE4 = "toolBuzaiUpdate4";
        private const string RBN_BUZAI_UPDATE5 = "toolBuzaiUpdate5";
        private const string RBN_CHANGE_SHOSU_IKATSU = "toolChangeShosuIkatsu";
        private const string RBN_CHAR_REAPPLY = "toolCharacterRecognitionReapplication";
        private const string RBN_CHECK_SURYO = "toolCheckSuryo";
        private const string RBN_CHECK_TANKA = "toolCheckTanka";
        private const string RBN_CLEAR = "toolClear";
        private const string RBN_CLEAR_FORMULA = "toolClearFormula";
        private const string RBN_CLEAR_MOTOTEI = "toolClearMototei";
        private const string RBN_CLOSE = "toolClose";
        private const string RBN_CODE_SHUKEI = "toolCodeShukeiBukenSakusei";
        private const string RBN_CONV_MEISHO_KIKAKU = "toolConvMeishoKikaku";
        private const string RBN_CONV_MINUS = "toolConvMinus";
        private const string RBN_COPY = "toolCopy";
        private const string RBN_COPY_MOTOTEI = "toolCopyMototei";
        /// <summary>
        /// Used only in the SystemType 0 branch for ZENNOMEX, together with RBN_COPY_TANI_BIKOU, in
        /// the slot other option codes fill with RBN_RETURN_KAKERITSU and RBN_COPY_MOTOTEI. It is
        /// the only constant here with a mixed-case name.
        /// </summary>
        private const string RBN_COPY_MOTOTEI_Zennomex_CS = "toolCopyMototei_Zennomex_CS";
        private const string RBN_COPY_TANI_BIKOU = "toolCopyTaniBikou";
        private const string RBN_CREATE_HYOSHI = "toolCreateHyoshi";
        private const string RBN_CREATE_ISHIKIMONO = "toolCreateIshikimono";
        private const string RBN_CREATE_ISHIKIMONOEXE = "toolCreateIshikimonoexe";
        private const string RBN_CUT = "toolCut";
        private const string RBN_DATACHECK = "toolDataCheck";
        private const string RBN_DEL_COMMENT_P = "toolDelCommentPAll";
        private const string RBN_DEL_ROW = "toolDelRow";
        private const string RBN_DEL_SHOSU_ZERO = "toolDelShosuZero";
        private const string RBN_DEL_SURYO_ZERO = "toolDelSuryoZero";
        private const string RBN_DEL_TEKIYO = "toolDelTekiyo";
        private const string RBN_DETAIL_SETTING = "toolDetailSetting";
        private const string RBN_ENTRY_GAKUSHU = "toolEntryGakushuMaster";
        private const string RBN_ESC_MASTER_REFERNCE = "toolEscMasterReference";
        private const string RBN_EXCEL_REUPTAKE_INPUT = "toolExcelReuptakeInPut";
        private const string RBN_EXCEL_REUPTAKE_OUTPUT = "toolExcelReuptakeOutPut";
        private const string RBN_FAQ = "toolFaq";
        private const string RBN_FILE_TABLE = "toolFileTable";
        private const string RBN_FIX_WINDOW_FRAME = "toolFixWindowFrmOnOff";
        private const string RBN_FUSEN_1 = "toolFusen1";
        private const string RBN_FUSEN_2 = "toolFusen2";
        /// <summary>
        /// RBN_FUSEN_3 is added only in the SystemType 1 branch. RBN_FUSEN_1 and RBN_FUSEN_2 are
        /// added in both branches, each time directly before RBN_KAIPAGE_LINE.
        /// </summary>
        private const string RBN_FUSEN_3 = "toolFusenMeisho";
        private const string RBN_GAIBU_TORIKOMI = "toolGaibuTorikomiEdit";
        private const string RBN_GENKAISO_CAL = "toolGenkaisoNebikiIkatsuKeisan";
        private const string RBN_GYOSHA_MITSU_HIKAKU = "toolGyoshaMitsuHikaku";
        private const string RBN_GYOUSHABETSU_BUNRUI = "toolGyoushabetsu";
        private const string RBN_HANYO_KENSAKU = "toolHanyokensaku";
        private const string RBN_HASU_CHOSEI_DISPLAY = "toolHasuChoseiDisplay";
        private const string RBN_HENSHU_MODE = "toolHenshuOnOff";
        private const string RBN_HOTEI_FUKURI = "toolHoteiFukuri";
        private const string RBN_HYOSHI_KAGAMI = "toolHyoshiKagami";
        private const string RBN_IKATSU_CLEAR = "toolIkatsuClear";
        private const string RBN_IKATSU_NEBIKI = "toolIkatsuNebiki";
        private const string RBN_IKATSU_SORT = "toolIkatsuSort";
        private const string RBN_KAIPAGE_LINE = "toolKaipageLine";
        private const string RBN_KAKERITSU_HENSHU = "toolKakeritsuHenshu";
        private const string RBN_KAMOKUBETSU = "toolKamokubetsu";
        private const string RBN_KAMOKU_SENTAKU = "toolKamokuSentaku";
        private const string RBN_KEY_SOSA = "toolKeySosa";
        private const string RBN_KOMOKU_SETEI = "toolKoumokuSeteiMenu";
        private const string RBN_KYOCHOU = "toolKyocho";
        private const string RBN_KYORYOKUGAISHAHIKAKU_BTN = "toolKyoryokugaishaHikakuScreen";
        private const string RBN_KYOURYOKU_GYOUSHA_ONOFF = "toolKyouryokuGyoushaOnOff";
        private const string RBN_LOGIN_INF = "toolLoginInf";
        private const string RBN_MASTER_REFERNCE = "toolMasterReference";
        private const string RBN_MEISAI_TOTAL = "toolMeisaiTotal";
        private const string RBN_MEISHO_LENGTH = "toolMeishoLength";
        private const string RBN_MEISHO_LENGTH_PLUS = "toolMeishoLengthPlus";
        private const string RBN_MITSUMORI_HIDE_SETTING = "toolMitsumoriHide";
        private const string RBN_MITSU_IRAI_OUTPUT = "toolMitsuIraiOutput";
        private const string RBN_MOVE_CURSOR = "toolMoveCursor";
        private const string RBN_MOVE_VERTICAL = "toolMoveVertical";
        private const string RBN_MSICHIRAN_HYOJI = "toolMeisaiIchiranHyoji";
        private const string RBN_MST_BANGO = "toolMstBango";
        private const string RBN_MST_HASU = "toolMstHasu";
        private const string RBN_MST_TANI = "toolMstTani";
        private const string RBN_MS_UNDOREDO = "toolMeisaiUndoRedoEnable";
        private const string RBN_NAME_SAVE = "toolNameSave";
        private const string RBN_NARABEKAE = "toolNarabeKae";
        private const string RBN_NARABEKAE_SETTEI = "toolNarabeKaeSettei";
        private const string RBN_NEW_WINDOW = "toolWindowNewOpen";
        private const string RBN_NOT_INPUT_SETTING = "toolNotInputSetting";
        private const string RBN_NO_NUMBER = "toolNoNumber";
        private const string RBN_OUTPUT_BCS = "toolDataExportBcs";
        private const string RBN_OUTPUT_COMPASS = "toolDataExportCompass";
        private const string RBN_OUTPUT_COMPASS_CSV = "toolDataExportCompassCsv";
        private const string RBN_OUTPUT_EXCEL = "toolDataExportExcel";
        private const string RBN_OUTPUT_RNCP = "toolDataExportRncp";
        private const string RBN_PANEL_OPEN = "toolPanelOpen";
        private const string RBN_PASTE = "toolPaste";
        private const string RBN_PRINT_EXCEL = "toolPrintExcel";
        private const string RBN_PRINT_MITSUMORI = "toolPrintMitsumori";
        private const string RBN_REDO = "toolRedo";
        private const string RBN_REF_SHUKEI_GROUP = "toolShukeiGroupRef";
        private const string RBN_REGIST_COLUMN_PATTERN = "toolRegistViewColumnPattern";
        private const string RBN_REGIST_TANKA = "toolRegistTankaMaster";
        private const string RBN_REMOVE_COMMA = "toolRemoveComma";
        private const string RBN_RETURN_KAKERITSU = "toolReturnKakeritsu";
        private const string RBN_ROW_CHU_KEI = "toolRowChuKei";
        private const string RBN_ROW_COMMENT_C = "toolRowCommentC";
        private const string RBN_ROW_COMMENT_P = "toolRowCommentP";
        /// <summary>
        /// RBN_ROW_DAIDAI_KEI_5 through _9 are added only for GARDADEX in the SystemType 0 branch,
        /// always in ascending order at the tail of its total-row run.
        /// </summary>
        private const string RBN_ROW_DAIDAI_KEI_5 = "toolRowDaiDaiKei5";
        private const string RBN_ROW_DAIDAI_KEI_6 = "toolRowDaiDaiKei6";
        private const string RBN_ROW_DAIDAI_KEI_7 = "toolRowDaiDaiKei7";
        private const string RBN_ROW_DAIDAI_KEI_8 = "toolRowDaiDaiKei8";
        private const string RBN_ROW_DAIDAI_KEI_9 = "toolRowDaiDaiKei9";
        private const string RBN_ROW_DAI_KEI = "toolRowDaiKei";
        private const string RBN_ROW_GO_KEI = "toolRowGoKei";
        private const string RBN_ROW_KAI_KEI = "toolRowKaiKei";
        private const string RBN_ROW_KAI_PAGE = "toolRowKaiPage";
        private const string RBN_ROW_KEI = "toolRowKei";
        private const string RBN_ROW_MEISAI = "toolRowMeisai";
        private const string RBN_ROW_RELATION_OFF = "toolRowRelationOff";
        private const string RBN_ROW_SANKO_KEI = "toolRowSankoKei";
        /// <summary>
        /// Unlike most keys here, this value does not echo the constant's name. The list stores the
        /// value, so that is what any comparison of keys sees.
        /// </summary>
        private const string RBN_ROW_SHOHIZEI = "toolConsumptionTax";
        private const string RBN_ROW_SHOSHO_KEI = "toolRowShoshoKei";
        private const string RBN_ROW_SHO_KEI = "toolRowShoKei";
        private const string RBN_ROW_SO_KEI = "toolRowSoKei";
        private const string RBN_SAI_SHUKEI = "toolSaiShukei";
        private const string RBN_SAVE = "toolSave";
        private const string RBN_SEARCH_REPLACE = "toolSearchReplace";
        private const string RBN_SIMULATION = "toolSimulation";
        /// <summary>
        /// RBN_SIMULATION_BTN is added only in the SystemType 1 branch and RBN_SIMULATION only in
        /// the SystemType 0 branch, each with its own MitViewModel text, so the two system types
        /// never share a simulation key.
        /// </summary>
        private const string RBN_SIMULATION_BTN = "toolSimulationScreen";
        private const string RBN_SL_MITSUMORI_WARIMODOSHI = "toolSLMitsumoriWarimodoshi";
        private const string RBN_SOKATSU_KG_UCHIWAKE = "toolSokatsuKgUchiwake";
        private const string RBN_SPREAD_DEFAULT_WIDTH = "toolSpreadDefaultWidth";
        private const string RBN_TAIHI_SCROLL = "toolTaihiScrollOnOff";
        private const string RBN_TANI_RENDO = "toolTaniRendo";
        private const string RBN_TANKASET_DISP = "toolTankaSetDisp";
        private const string RBN_TEKIYO_LENGTH = "toolTekiyoLength";
        private const string RBN_TEKIYO_LENGTH_PLUS = "toolTekiyoLengthPlus";
        private const string RBN_TREE_FLOAT = "toolTreeFloat";
        private const string RBN_TREE_TOMEI = "toolTreeTomei";
        private const string RBN_UCHIWAKE_KIGO = "toolUchiwakeKigoMenu";
        private const string RBN_UCHI_KIGO = "toolUchiwakeKigo";
        private const string RBN_UNDO = "toolUndo";
        private const string RBN_UPLOAD = "toolUpload";
        private const string RBN_VIEW_BY_TWO_REC = "toolViewByTwoRecord";
        private const string RBN_VIEW_BY_TWO_REC_WORK = "toolViewByTwoRecordWork";
        private const string RBN_VIEW_TYPE = "toolViewType";
        private const string RBN_WARIKAKE = "toolWarikake";
        private const string RBN_ZERO_CHECK = "toolZeroCheck";
        /// <summary>
        /// The one key without the RBN_ prefix. It is added only in the SystemType 0 branch, after
        /// the export entries and directly before RBN_CLOSE.
        /// </summary>
        private const string VE_ANKEN = "toolVESearch";

        #endregion

        /// <summary>
        /// 各オプションモード別に機能割り当てを生成して格納する
        /// </summary>
        private void createDicFunc()
        {
            // The list is rebuilt from scratch on every call, so any earlier contents are
            // discarded. A List of pairs is used instead of a Dictionary because the same key can
            // appear more than once (see RBN_OUTPUT_BCS and RBN_OUTPUT_COMPASS_CSV below), and a
            // Dictionary would throw on the second Add.
            dicFunction = new List<KeyValuePair<string, string>>();

            // Only system types 1 and 0 populate the list. Any other value falls to the default
            // branch and leaves dicFunction empty, so callers must handle a list with no entries.
            switch (SystemType)    //基本設定オプション追加対応
            {
                //　道有
                case 1:
                    // For an option code that passes none of its tests, the SystemType 1 sequence
                    // adds 70 pairs. HANYO_KENSAKU raises that to 75, and ESC_MASTER_REFERNCE or
                    // KYORYOKUGAISHA_HIKAKU to 71. No test in this branch reads OptionSubCode.
                    // MitViewModel is dereferenced on this first Add, so a null view model throws
                    // here and leaves dicFunction as the empty list just created.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SAVE, MitViewModel.BtnSave));
                    // RBN_NAME_SAVE exists only in this branch. The SystemType 0 sequence goes
                    // straight from RBN_SAVE to RBN_PANEL_OPEN.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NAME_SAVE, MitViewModel.BtnNameSave));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PANEL_OPEN, MitViewModel.BtnPanelOpen));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PRINT_MITSUMORI, MitViewModel.BtnPrintMitsumori));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CODE_SHUKEI, MitViewModel.BtnCodeShukeiBukenSakusei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PRINT_EXCEL, MitViewModel.BtnPrintExcel));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_EXCEL_REUPTAKE_OUTPUT, MitViewModel.BtnExcelReuptakeOutPut));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_EXCEL_REUPTAKE_INPUT, MitViewModel.BtnExcelReuptakeInPut));
                    // RBN_CLOSE is ninth here, right after the Excel reimport pair, while the
                    // SystemType 0 branch puts it after the export entries. The same key can
                    // therefore have a different index in the two lists.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CLOSE, MitViewModel.BtnClose));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_UPLOAD, MitViewModel.BtnUpload));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FILE_TABLE, MitViewModel.BtnFileTable));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_UNDO, MitViewModel.BtnUndo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REDO, MitViewModel.BtnRedo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CUT, MitViewModel.BtnCut));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_COPY, MitViewModel.BtnCopy));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PASTE, MitViewModel.BtnPaste));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ADD_ROW, MitViewModel.BtnAddRow));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_ROW, MitViewModel.BtnDelRow));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ADD_TEKIYO, MitViewModel.BtnAddTekiyo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_TEKIYO, MitViewModel.BtnDelTekiyo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SEARCH_REPLACE, MitViewModel.BtnSearchReplace));
                    // RBN_DETAIL_SETTING is added only in this branch, unconditionally, and it is
                    // the last entry before the first HANYO_KENSAKU test.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DETAIL_SETTING, MitViewModel.BtnDetailSetting));
                    // The option code is compared for equality, so a customer holds exactly one
                    // option code at a time. A code that matches none of the tests below gets only
                    // the unconditional entries.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.HANYO_KENSAKU)
                    {
                        // These two entries appear only when the option code equals HANYO_KENSAKU.
                        // They sit between the edit entries and the column-pattern entries, so
                        // list order changes with the option code.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_HANYO_KENSAKU, MitViewModel.Btnhanyokensaku));
                        // Like every option test in this method, the condition above casts
                        // Application.Current to App afresh and reads OptionCode again. The cast
                        // throws InvalidCastException if the running Application is not App, and a
                        // null Current throws NullReferenceException.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_KYOCHOU, MitViewModel.BtnKyocho));
                    }
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REGIST_COLUMN_PATTERN, MitViewModel.BtnRegistViewColumnPattern));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SPREAD_DEFAULT_WIDTH, MitViewModel.BtnSpreadDefaultWidth));
                    // This key takes its text from MitViewModel.BtnGaibuLock and is added only in
                    // this branch, between the width entry and the tree entries.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_GAIBU_TORIKOMI, MitViewModel.BtnGaibuLock));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_TREE_FLOAT, MitViewModel.BtnTreeFloat));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_TREE_TOMEI, MitViewModel.BtnTreeTomei));
                    // RBN_VIEW_TYPE takes MitViewModel.TxtViewType in both branches. It is the
                    // only MitViewModel source here named Txt rather than Btn.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_VIEW_TYPE, MitViewModel.TxtViewType));
                    // RBN_MOVE_VERTICAL and RBN_FIX_WINDOW_FRAME take fixed Resource.Display
                    // strings rather than view-model properties. RBN_MOVE_VERTICAL is added only
                    // in this branch, while RBN_FIX_WINDOW_FRAME uses the same string in both
                    // branches.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MOVE_VERTICAL, Resource.Display.BTN_MOVE_VERTICAL));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FIX_WINDOW_FRAME, Resource.Display.BTN_FIX_WINDOW_FRM));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NEW_WINDOW, MitViewModel.BtnWindowNewOpen));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ALIGNMENT_SAYU, MitViewModel.BtnSayuAlignment));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ALIGNMENT_JOGE, MitViewModel.BtnJogeAlignment));
                    // RBN_IKATSU_CLEAR and RBN_IKATSU_SORT occur only in this branch, with
                    // RBN_DEL_SURYO_ZERO between them. That middle key is also added in the
                    // SystemType 0 branch, much later in its list.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_IKATSU_CLEAR, MitViewModel.BtnIkatsuClear));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_SURYO_ZERO, MitViewModel.BtnDelSuryoZero));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_IKATSU_SORT, MitViewModel.BtnIkatsuSort));
                    // RBN_UCHIWAKE_KIGO is unconditional here. The SystemType 0 branch uses the
                    // separate key RBN_UCHI_KIGO, so the two branches never store the same key for
                    // this entry.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_UCHIWAKE_KIGO, MitViewModel.BtnUchiwakeKigoMenu));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SAI_SHUKEI, MitViewModel.BtnSaiShukei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CHANGE_SHOSU_IKATSU, MitViewModel.BtnChangeShosuIkatsu));
                    // RBN_RETURN_KAKERITSU is unconditional in this branch. In the SystemType 0
                    // branch it depends on the option code.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_RETURN_KAKERITSU, MitViewModel.BtnReturnKakeritsu));
                    // This is the same HANYO_KENSAKU test as above, repeated at a later position
                    // so these three entries land after RBN_RETURN_KAKERITSU in the list order.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.HANYO_KENSAKU)
                    {               
                        // These three keys are added nowhere else in the method, so without
                        // HANYO_KENSAKU they are absent from every list.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_SL_MITSUMORI_WARIMODOSHI, MitViewModel.BtnSLMitsumoriWarimodoshi));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_IKATSU_NEBIKI, MitViewModel.BtnIkatsuNebiki));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_ARARI_SHISAN, MitViewModel.BtnArariShisan));
                    }
                    // RBN_CREATE_ISHIKIMONOEXE comes before RBN_CREATE_ISHIKIMONO. This pair,
                    // RBN_ENTRY_GAKUSHU and RBN_CHAR_REAPPLY are all added only in this branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CREATE_ISHIKIMONOEXE, MitViewModel.BtnCreateIshikimonoexe));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CREATE_ISHIKIMONO, MitViewModel.BtnCreateIshikimono));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ENTRY_GAKUSHU, MitViewModel.BtnEntryGakushuMaster));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CHAR_REAPPLY, MitViewModel.BtnCharacterRecognitionReapplication));
                    // Here RBN_BUKEN_SETEI is always followed directly by RBN_HYOSHI_KAGAMI. No
                    // option test in this branch moves or drops RBN_HYOSHI_KAGAMI.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUKEN_SETEI, MitViewModel.BtnBukenSetei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_HYOSHI_KAGAMI, MitViewModel.BtnHyoshiKagami));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_BANGO, MitViewModel.BtnMstBango));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_TANI, MitViewModel.BtnMstTani));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_HASU, MitViewModel.BtnMstHasu));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FUSEN_1, MitViewModel.BtnFusen1));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FUSEN_2, MitViewModel.BtnFusen2));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FUSEN_3, MitViewModel.BtnFusenMeisho));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KAIPAGE_LINE, Resource.Display.BTN_KAIPAGE_LINE));
                    // RBN_KAMOKU_SENTAKU follows the page-line entry here. In the SystemType 0
                    // branch it comes near the end, right after RBN_LOGIN_INF.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KAMOKU_SENTAKU, MitViewModel.BtnKamokuSentaku));
                    // RBN_ESC_MASTER_REFERNCE is added only for ESC_MASTER_REFERNCE customers in
                    // this branch. The other branch adds RBN_MASTER_REFERNCE unconditionally with
                    // the same caption.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ESC_MASTER_REFERNCE)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_ESC_MASTER_REFERNCE, MitViewModel.BtnMasterReference));
                    }
                    // RBN_BUZAI_SENTAKU and RBN_SIMULATION_BTN are added for every option code.
                    // The optional KYORYOKUGAISHA_HIKAKU pair then lands between
                    // RBN_SIMULATION_BTN and RBN_BUZAI_INSERT_ONOFF.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_SENTAKU, MitViewModel.BtnBuzaiSentaku));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SIMULATION_BTN, MitViewModel.BtnSimulationScreen));
                    // This entry is added only for KYORYOKUGAISHA_HIKAKU. The other branch also
                    // requires a sub code for its KYORYOKUGAISHA_HIKAKU entry.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.KYORYOKUGAISHA_HIKAKU)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_KYORYOKUGAISHAHIKAKU_BTN, MitViewModel.BtnKyoryokugaishaHikakuScreen));
                    }
                    // The six BUZAI keys, the on/off entry followed by update slots 1 to 5 in
                    // ascending order, are found only in this branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_INSERT_ONOFF, MitViewModel.BtnBuzaiInsertOnOff));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_UPDATE1, MitViewModel.BtnBuzaiUpdate1));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_UPDATE2, MitViewModel.BtnBuzaiUpdate2));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_UPDATE3, MitViewModel.BtnBuzaiUpdate3));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_UPDATE4, MitViewModel.BtnBuzaiUpdate4));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUZAI_UPDATE5, MitViewModel.BtnBuzaiUpdate5));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KOMOKU_SETEI, MitViewModel.BtnKoumokuSeteiMenu));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MSICHIRAN_HYOJI, MitViewModel.BtnMeisaiIchiranHyoji));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NARABEKAE, MitViewModel.BtnNarabeKae));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NARABEKAE_SETTEI, MitViewModel.BtnNarabeKaeSettei));
                    // The text is MitViewModel.BtnMeisaiUndoRedoEnable as it stands now. zcb later
                    // assigns Resource.Display.BTN_MS_UNDOREDO_ENABLE to that property, but this
                    // pair keeps the earlier string until createDicFunc runs again.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MS_UNDOREDO, MitViewModel.BtnMeisaiUndoRedoEnable));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DATACHECK, MitViewModel.BtnDataCheck));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MITSUMORI_HIDE_SETTING, MitViewModel.BtnMitsumoriHide));
                    // RBN_KEY_SOSA is the last pair in this branch for every option code, and
                    // nothing in this branch adds RBN_FAQ.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KEY_SOSA, MitViewModel.BtnKeySosa));
                    // Without this break, execution would fall into the next case label, which C#
                    // rejects at compile time, so each branch must end in break.
                    break;
                //　施設
                case 0:
                    // For an option code that passes none of its tests, the SystemType 0 sequence
                    // adds 97 pairs. Traced one code at a time with no other named test passing,
                    // ZENNOMEX gives 100, GARDADEX 105, DORNEREN 101, SHUKEI_GOKAISO 94,
                    // WELDENIX_CITY 84, TORVIREX_SHOHI 98, MIVOTIX_KENTA 97, and
                    // KYORYOKUGAISHA_HIKAKU with sub code VE 98.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SAVE, MitViewModel.BtnSave));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PANEL_OPEN, MitViewModel.BtnPanelOpen));
                    // ZENNOMEX customers get RBN_HYOSHI_KAGAMI here, near the top. Everyone else
                    // gets it further down, after RBN_BUKEN_SETEI. The test at 304 keeps the key
                    // from being added twice.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_HYOSHI_KAGAMI, MitViewModel.BtnHyoshiKagami));
                    }
                    // RBN_SOKATSU_KG_UCHIWAKE is added only in this branch, between the print
                    // entry and the code-summary entry that both branches share.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PRINT_MITSUMORI, MitViewModel.BtnPrintMitsumori));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SOKATSU_KG_UCHIWAKE, MitViewModel.BtnSokatsuKgUchiwake));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CODE_SHUKEI, MitViewModel.BtnCodeShukeiBukenSakusei));
                    // WELDENIX_CITY customers lose the whole export group. This block and the one
                    // at 145 test the same condition, split around the ZENNOMEX-only RNCP export so
                    // that entry keeps its position between them.
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        // For a code other than WELDENIX_CITY, this group and the Excel group
                        // below add six pairs but only four distinct keys: RBN_OUTPUT_COMPASS,
                        // RBN_OUTPUT_BCS, RBN_OUTPUT_EXCEL and RBN_OUTPUT_COMPASS_CSV.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_COMPASS, MitViewModel.BtnDataExportCompass));
                        // The next line reuses the RBN_OUTPUT_BCS key with a different caption. As
                        // a result, two pairs share one key, and any lookup by key sees whichever
                        // pair it finds first.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_BCS, MitViewModel.BtnDataExportBcs));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_BCS, MitViewModel.BtnDataExportGACCI));
                    }
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ZENNOMEX)
                    {
                        // RBN_OUTPUT_RNCP is added only here. When the export groups are present,
                        // it follows the BCS pairs and precedes RBN_OUTPUT_EXCEL.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_RNCP, MitViewModel.BtnDataExportRncp));
                    }
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_EXCEL, MitViewModel.BtnDataExportExcel));
                        // Here too, RBN_OUTPUT_COMPASS_CSV is added twice, the second time with
                        // the same caption used at 139. The same key can therefore appear with
                        // different captions.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_COMPASS_CSV, MitViewModel.BtnDataExportCompassCsv));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_OUTPUT_COMPASS_CSV, MitViewModel.BtnDataExportGACCI));
                    }
                    // Both the option code and the sub code must match for VE_ANKEN to be added.
                    // KYORYOKUGAISHA_HIKAKU with any other sub code gets nothing here.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.KYORYOKUGAISHA_HIKAKU && ((App)System.Windows.Application.Current).OptionSubCode == OPT_SUB_CODE.VE)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(VE_ANKEN, MitViewModel.BtnVESearch));
                    }
                    // From RBN_CLOSE through RBN_SEARCH_REPLACE, fourteen unconditional pairs are
                    // added. They include RBN_CLEAR, which only this branch adds.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CLOSE, MitViewModel.BtnClose));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_UPLOAD, MitViewModel.BtnUpload));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FILE_TABLE, MitViewModel.BtnFileTable));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_UNDO, MitViewModel.BtnUndo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REDO, MitViewModel.BtnRedo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CUT, MitViewModel.BtnCut));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_COPY, MitViewModel.BtnCopy));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_PASTE, MitViewModel.BtnPaste));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CLEAR, MitViewModel.BtnClear));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ADD_ROW, MitViewModel.BtnAddRow));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_ROW, MitViewModel.BtnDelRow));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ADD_TEKIYO, MitViewModel.BtnAddTekiyo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_TEKIYO, MitViewModel.BtnDelTekiyo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SEARCH_REPLACE, MitViewModel.BtnSearchReplace));
                    // Both exclusions must hold at once. With either ZENNOMEX or WELDENIX_CITY,
                    // RBN_CREATE_HYOSHI is left out.
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.ZENNOMEX
                        && ((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_CREATE_HYOSHI, MitViewModel.BtnCreateHyoshi));
                    }
                    // RBN_BUKEN_COMPARE is unconditional and appears only in this branch. The
                    // DORNEREN-only RBN_BUKEN_HIKAKU is added further down, inside the
                    // GARDADEX/DORNEREN switch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUKEN_COMPARE, MitViewModel.BtnBukenCompare));
                    // DORNEREN is the only option code that gets RBN_UCHI_KIGO in this branch.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.DORNEREN)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_UCHI_KIGO, MitViewModel.BtnUchiwakeKigo));
                    }
                    // The column-pattern, width, tree and view-type entries keep the SystemType 1
                    // order, except that RBN_GAIBU_TORIKOMI is not added among them here.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REGIST_COLUMN_PATTERN, MitViewModel.BtnRegistViewColumnPattern));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SPREAD_DEFAULT_WIDTH, MitViewModel.BtnSpreadDefaultWidth));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_TREE_FLOAT, MitViewModel.BtnTreeFloat));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_TREE_TOMEI, MitViewModel.BtnTreeTomei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_VIEW_TYPE, MitViewModel.TxtViewType));
                    // RBN_VIEW_BY_TWO_REC is present for every option code, and only ZENNOMEX gets
                    // the _WORK variant directly after it.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_VIEW_BY_TWO_REC, MitViewModel.BtnViewByTwoRecord));
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_VIEW_BY_TWO_REC_WORK, MitViewModel.BtnViewByTwoRecordWork));
                    }
                    // RBN_NOT_INPUT_SETTING and RBN_MOVE_CURSOR are added only in this branch.
                    // RBN_MOVE_CURSOR takes the slot before RBN_FIX_WINDOW_FRAME that
                    // RBN_MOVE_VERTICAL holds in the SystemType 1 branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NOT_INPUT_SETTING, MitViewModel.BtnNotInputSetting));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MOVE_CURSOR, MitViewModel.BtnMoveCursor));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FIX_WINDOW_FRAME, Resource.Display.BTN_FIX_WINDOW_FRM));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_NEW_WINDOW, MitViewModel.BtnWindowNewOpen));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ALIGNMENT_SAYU, MitViewModel.BtnSayuAlignment));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ALIGNMENT_JOGE, MitViewModel.BtnJogeAlignment));
                    // RBN_HENSHU_MODE is added only here, after the two alignment entries that
                    // both branches add in the same SAYU-then-JOGE order.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_HENSHU_MODE, MitViewModel.BtnHenshuOnOff));
                    // This switch has no default case, so option codes other than GARDADEX and
                    // DORNEREN add nothing at this point.
                    switch (((App)System.Windows.Application.Current).OptionCode)
                    {
                        // GARDADEX gets three pairs here, and its thirteen-entry total-row set in
                        // the next switch adds five more than the default, so it ends eight pairs
                        // above the default count.
                        case OPT_CODE.GARDADEX: 
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_TAIHI_SCROLL, MitViewModel.BtnTaihiScrollOnOff));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_KYOURYOKU_GYOUSHA_ONOFF, MitViewModel.BtnKyouryokuGyoushaOnOff));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_GYOUSHABETSU_BUNRUI, MitViewModel.BtnGyoushabetsu));
                            break;
                        // DORNEREN gets only RBN_BUKEN_HIKAKU here. This is one of four pairs the
                        // code adds over the default, the others being RBN_UCHI_KIGO,
                        // RBN_ZERO_CHECK and RBN_KAKERITSU_HENSHU.
                        case OPT_CODE.DORNEREN:
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_BUKEN_HIKAKU, MitViewModel.BtnShowBh));
                            break;
                    }
                    // RBN_ATTRIBUTE and the three row entries after it are unconditional, so the
                    // total-row run chosen next always starts right after RBN_ROW_COMMENT_P.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ATTRIBUTE, MitViewModel.BtnAttribute));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_MEISAI, MitViewModel.BtnRowMeisai));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_COMMENT_C, MitViewModel.BtnRowCommentC));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_COMMENT_P, MitViewModel.BtnRowCommentP));
                    // Every option code gets one set of total-row entries. The sets differ in
                    // size: SHUKEI_GOKAISO gets five levels (no SHOSHO_KEI, KEI or SO_KEI), the
                    // default and ZENNOMEX get eight, and GARDADEX gets those eight plus
                    // DAIDAI_KEI_5 through 9, for thirteen.
                    switch (((App)System.Windows.Application.Current).OptionCode)
                    {
                        // The ZENNOMEX case adds exactly the same entries as the default case.
                        // Deleting it would leave the result unchanged.
                        case OPT_CODE.ZENNOMEX:
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHOSHO_KEI, MitViewModel.BtnRowShoshoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHO_KEI, MitViewModel.BtnRowShoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KEI, MitViewModel.BtnRowKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_CHU_KEI, MitViewModel.BtnRowChuKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAI_KEI, MitViewModel.BtnRowDaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_GO_KEI, MitViewModel.BtnRowGoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KAI_KEI, MitViewModel.BtnRowKaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SO_KEI, MitViewModel.BtnRowSoKei));
                            break;
                        // SHUKEI_GOKAISO's five levels keep the relative order of the eight-entry
                        // set (SHO, CHU, DAI, GO, KAI); the set simply omits the other three.
                        case OPT_CODE.SHUKEI_GOKAISO:
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHO_KEI, MitViewModel.BtnRowShoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_CHU_KEI, MitViewModel.BtnRowChuKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAI_KEI, MitViewModel.BtnRowDaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_GO_KEI, MitViewModel.BtnRowGoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KAI_KEI, MitViewModel.BtnRowKaiKei));
                            break;
                        case OPT_CODE.GARDADEX:
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHOSHO_KEI, MitViewModel.BtnRowShoshoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHO_KEI, MitViewModel.BtnRowShoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KEI, MitViewModel.BtnRowKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_CHU_KEI, MitViewModel.BtnRowChuKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAI_KEI, MitViewModel.BtnRowDaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_GO_KEI, MitViewModel.BtnRowGoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KAI_KEI, MitViewModel.BtnRowKaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SO_KEI, MitViewModel.BtnRowSoKei));
                            // The DAIDAI entries come after RBN_ROW_SO_KEI, so the first eight
                            // positions of the GARDADEX run match the default set exactly.
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAIDAI_KEI_5, MitViewModel.BtnRowDaiDaiKei5));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAIDAI_KEI_6, MitViewModel.BtnRowDaiDaiKei6));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAIDAI_KEI_7, MitViewModel.BtnRowDaiDaiKei7));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAIDAI_KEI_8, MitViewModel.BtnRowDaiDaiKei8));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAIDAI_KEI_9, MitViewModel.BtnRowDaiDaiKei9));
                            break;
                        // Every option code not named in this switch takes this set, which is
                        // identical to the ZENNOMEX case.
                        default:
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHOSHO_KEI, MitViewModel.BtnRowShoshoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHO_KEI, MitViewModel.BtnRowShoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KEI, MitViewModel.BtnRowKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_CHU_KEI, MitViewModel.BtnRowChuKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_DAI_KEI, MitViewModel.BtnRowDaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_GO_KEI, MitViewModel.BtnRowGoKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KAI_KEI, MitViewModel.BtnRowKaiKei));
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SO_KEI, MitViewModel.BtnRowSoKei));
                            break;
                    }
                    // The entries from here on are shared by every option code and always follow
                    // the total-row set chosen above.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SANKO_KEI, MitViewModel.BtnRowSankoKei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_SHOHIZEI, MitViewModel.BtnConsumptionTax));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_RELATION_OFF, MitViewModel.BtnRowRelationOff));
                    // RBN_ROW_KAI_PAGE is a different key from RBN_KAIPAGE_LINE, which is added
                    // later with a Resource.Display string. Both are added for every option code
                    // in this branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_ROW_KAI_PAGE, MitViewModel.BtnRowKaiPage));
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        // Outside the two export groups, WELDENIX_CITY loses seven pairs:
                        // RBN_CREATE_HYOSHI, this one, RBN_MEISAI_TOTAL, RBN_MST_BANGO and three
                        // in the comparison group. With the six export pairs that makes thirteen,
                        // so 97 becomes 84.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_NO_NUMBER, MitViewModel.BtnNoNumber));
                    }
                    // RBN_CLEAR_FORMULA through RBN_SAI_SHUKEI are seven unconditional pairs. Of
                    // these, only RBN_SAI_SHUKEI is also added by the SystemType 1 branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CLEAR_FORMULA, MitViewModel.BtnClearFormula));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CHECK_TANKA, MitViewModel.BtnCheckTanka));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CHECK_SURYO, MitViewModel.BtnCheckSuryo));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_WARIKAKE, MitViewModel.BtnWarikake));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SIMULATION, MitViewModel.BtnSimulation));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REF_SHUKEI_GROUP, MitViewModel.BtnShukeiGroupRef));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_SAI_SHUKEI, MitViewModel.BtnSaiShukei));
                    // ZENNOMEX swaps the return-rate and copy-original pair for its own copy
                    // entries. Every other option code keeps RBN_RETURN_KAKERITSU and
                    // RBN_COPY_MOTOTEI.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_COPY_MOTOTEI_Zennomex_CS, MitViewModel.BtnCopyMototei_Zennomex_CS));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_COPY_TANI_BIKOU, MitViewModel.BtnCopyTaniBikou));
                    }
                    else
                    {
                        // For any code but ZENNOMEX, this key matches the one the SystemType 1
                        // branch adds unconditionally. Here it is followed by RBN_COPY_MOTOTEI,
                        // which only this branch adds.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_RETURN_KAKERITSU, MitViewModel.BtnReturnKakeritsu));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_COPY_MOTOTEI, MitViewModel.BtnCopyMototei));
                    }
                    // RBN_CLEAR_MOTOTEI is added for every option code, ZENNOMEX included,
                    // directly after whichever copy pair was chosen above.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CLEAR_MOTOTEI, MitViewModel.BtnClearMototei));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_AUTO_SET_TANKA, MitViewModel.BtnAutoSetTankaMaster));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CONV_MINUS, MitViewModel.BtnConvMinus));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REMOVE_COMMA, MitViewModel.BtnRemoveComma));
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_MEISAI_TOTAL, MitViewModel.BtnMeisaiTotal));
                    }
                    // The two keys shared with the SystemType 1 branch appear here in the opposite
                    // order there: RBN_CHANGE_SHOSU_IKATSU first, then RBN_DEL_SURYO_ZERO.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CHANGE_SHOSU_IKATSU, MitViewModel.BtnChangeShosuIkatsu));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_SURYO_ZERO, MitViewModel.BtnDelSuryoZero));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_COMMENT_P, MitViewModel.BtnDelCommentPAll));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_DEL_SHOSU_ZERO, MitViewModel.BtnDelShosuZero));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_CONV_MEISHO_KIKAKU, MitViewModel.BtnConvMeishoKikaku));
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.TORVIREX_SHOHI)
                    {
                        // RBN_TANKASET_DISP exists only for TORVIREX_SHOHI and is this code's only
                        // difference from the default sequence, giving 98 pairs.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_TANKASET_DISP, MitViewModel.BtnTankaSetDisp));
                    }
                    // RBN_GENKAISO_CAL is unconditional, is added only in this branch, and sits
                    // between the TORVIREX_SHOHI and DORNEREN tests.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_GENKAISO_CAL, MitViewModel.BtnGenkaisoNebikiIkatsuKeisan));
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.DORNEREN)
                    {
                        // The DORNEREN-only RBN_ZERO_CHECK always comes directly before
                        // RBN_BUKEN_SETEI.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_ZERO_CHECK, MitViewModel.BtnZeroCheck));
                    }
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_BUKEN_SETEI, MitViewModel.BtnBukenSetei));
                    // This is the counterpart of the test at 128. Every option code gets
                    // RBN_HYOSHI_KAGAMI exactly once, either there or here.
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_HYOSHI_KAGAMI, MitViewModel.BtnHyoshiKagami));
                    }
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_BANGO, MitViewModel.BtnMstBango));
                    }
                    // RBN_MST_TANI and RBN_MST_HASU are unconditional, so WELDENIX_CITY keeps
                    // these two while losing RBN_MST_BANGO. The SystemType 1 branch adds all three
                    // in the same BANGO, TANI, HASU order.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_TANI, MitViewModel.BtnMstTani));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MST_HASU, MitViewModel.BtnMstHasu));
                    // MIVOTIX_KENTA gets the _PLUS keys with the same captions as the other
                    // customers. Only the function name changes, not the button text.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.MIVOTIX_KENTA)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_MEISHO_LENGTH_PLUS, MitViewModel.BtnMeishoLength));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_TEKIYO_LENGTH_PLUS, MitViewModel.BtnTekiyoLength));
                    }
                    else
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_MEISHO_LENGTH, MitViewModel.BtnMeishoLength));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_TEKIYO_LENGTH, MitViewModel.BtnTekiyoLength));
                    }
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FUSEN_1, MitViewModel.BtnFusen1));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_FUSEN_2, MitViewModel.BtnFusen2));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KAIPAGE_LINE, Resource.Display.BTN_KAIPAGE_LINE));
                    // These three ZENNOMEX-only entries take their captions from the
                    // Resource.Display resources rather than from MitViewModel.
                    if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_HASU_CHOSEI_DISPLAY, Resource.Display.BTN_HASU_CHOSEI_DISPLAY));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_TANI_RENDO, Resource.Display.TXT_TANI_RENDO));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_BIKO_RENDO, Resource.Display.TXT_BIKO_RENDO));
                    }
                    // RBN_HOTEI_FUKURI and RBN_LOGIN_INF take fixed Resource.Display strings and
                    // are added only in this branch, for every option code.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_HOTEI_FUKURI, Resource.Display.BTN_HOTEI_FUKURI));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_LOGIN_INF, Resource.Display.BTN_LOGIN_INF));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KAMOKU_SENTAKU, MitViewModel.BtnKamokuSentaku));
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_MASTER_REFERNCE, MitViewModel.BtnMasterReference));
                    // RBN_REGIST_TANKA, like RBN_AUTO_SET_TANKA earlier, is unconditional and
                    // added only in this branch.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_REGIST_TANKA, MitViewModel.BtnRegistTankaMaster));
                    // For WELDENIX_CITY the whole comparison and output group is skipped, and the
                    // nested DORNEREN test is skipped with it. Because the outer test passes for
                    // DORNEREN, RBN_KAKERITSU_HENSHU is added only for DORNEREN.
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.WELDENIX_CITY)
                    {
                        // For codes other than WELDENIX_CITY this group adds three pairs. DORNEREN
                        // gets four, with RBN_KAKERITSU_HENSHU landing between
                        // RBN_MITSU_IRAI_OUTPUT and RBN_KAMOKUBETSU.
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_GYOSHA_MITSU_HIKAKU, MitViewModel.BtnGyoshaMitsuHikaku));
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_MITSU_IRAI_OUTPUT, MitViewModel.BtnMitsuIraiOutput));
                        if (((App)System.Windows.Application.Current).OptionCode == OPT_CODE.DORNEREN)
                        {
                            dicFunction.Add(new KeyValuePair<string, string>(RBN_KAKERITSU_HENSHU, MitViewModel.BtnKakeritsuHenshu));
                        }
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_KAMOKUBETSU, MitViewModel.BtnKamokubetsu));
                    }
                    // RBN_KEY_SOSA is the last unconditional pair, and in this branch only RBN_FAQ
                    // can follow it.
                    dicFunction.Add(new KeyValuePair<string, string>(RBN_KEY_SOSA, MitViewModel.BtnKeySosa));
                    // RBN_FAQ is the last entry for every option code except ZENNOMEX, whose list
                    // ends at RBN_KEY_SOSA.
                    if (((App)System.Windows.Application.Current).OptionCode != OPT_CODE.ZENNOMEX)
                    {
                        dicFunction.Add(new KeyValuePair<string, string>(RBN_FAQ, MitViewModel.BtnFaq));
                    }
                    // Among the option codes named in this branch, the finished list holds between
                    // 84 pairs (WELDENIX_CITY) and 105 (GARDADEX).
                    break;
                // Any system type other than 0 or 1 leaves the list empty, although the list was
                // still newly allocated at the top.
                default:
                    break;
            }
        }
    }
}
