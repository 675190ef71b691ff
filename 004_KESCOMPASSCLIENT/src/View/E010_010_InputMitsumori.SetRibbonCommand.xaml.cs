/*
 * Wires the estimate-input window's ribbon actions into its view model. One method stores command
 * objects, each built around this window, in the Cmd properties of MitViewModel. Beside each
 * command it stores, in Prm properties, the enum or integer values that name that command's
 * variants. Entries shared by every mode come first, then one command that depends on the
 * application's option code, then a switch on SystemType that adds the set for mode 0 or mode 1
 * and nothing for any other value. SystemType and OptionCode are each read here, so both need
 * their final values before the call, and MitViewModel must already exist.
 */
using IG_CLIENT_CUSTOM;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows;
using System.Windows.Controls;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using static K_ESCOMPASS_CLIENT.Model.E080_UpdateTankaJido;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        #region ｺﾏﾝﾄﾞﾊﾞｲﾝﾃﾞｨﾝｸﾞ
        /// <summary>
        /// Takes no input and returns nothing; its whole effect is the assignments to MitViewModel.
        /// Properties that belong to a branch not taken are left untouched: after a mode 1 call,
        /// for example, CmdZokusei keeps whatever it held before, which is null if it was never
        /// set. Calling the method again builds fresh command instances and replaces the ones
        /// stored earlier.
        /// </summary>
        private void setRibbonCommand()
        {
            // 行操作Enum
            MitViewModel.PrmInsert = CONTROL_KBN.INSERT;            // ↓挿入|↑挿入
            // The row-operation values come from CONTROL_KBN. That is a different enum from
            // ROW_CONTROL_KBN, which is used below to construct the add-row and delete-row
            // commands, so the two sets are kept apart.
            MitViewModel.PrmDelete = CONTROL_KBN.DELETE;            // 削除
            MitViewModel.PrmUp = CONTROL_KBN.UP;                    // 挿入 上
            MitViewModel.PrmDown = CONTROL_KBN.DOWN;                // 挿入 下

            // Save is stored with no companion value. Like most commands here, it receives only
            // the window at construction.
            MitViewModel.CmdSave = new E010_010_Save(this);
            // A single tree-move instance is stored, with five MOVE_TREE values set after it for
            // the parent, child, previous, next and top directions.
            MitViewModel.CmdMoveTree = new E010_010_MoveTree(this);     // ﾂﾘｰ移動
            MitViewModel.PrmMoveTreeUpper = MOVE_TREE.UPPER_NODE;       // 親ﾉｰﾄﾞへ
            MitViewModel.PrmMoveTreeUnder = MOVE_TREE.UNDER_NODE;       // 子ﾉｰﾄﾞへ
            MitViewModel.PrmMoveTreePrev = MOVE_TREE.UP;                // 前のﾉｰﾄﾞへ
            MitViewModel.PrmMoveTreeNext = MOVE_TREE.DOWN;              // 次のﾉｰﾄﾞへ
            MitViewModel.PrmMoveTreeTop = MOVE_TREE.TOP;                // 先頭へ

            // Row move, undo and redo are stored without any companion values.
            MitViewModel.CmdMoveRow = new E010_010_MoveRow(this);       // 行移動
            MitViewModel.CmdUndo = new E010_010_Undo(this);         // Undo
            MitViewModel.CmdRedo = new E010_010_Redo(this);         // Redo
            // Add-row and delete-row share the class E010_010_RowControl but are two separate
            // instances. They are told apart by the ROW_CONTROL_KBN passed at construction: INSERT
            // here, and DELETE for CmdDelRow.
            MitViewModel.CmdAddRow = new E010_010_RowControl(this, ROW_CONTROL_KBN.INSERT);     // 行追加
            // The three ROW_INSERT_KBN values, for a detail, total or comment row, are set next to
            // the insert instance.
            MitViewModel.PrmAddRowMeisai = ROW_INSERT_KBN.MEISAI;        // 明細行
            MitViewModel.PrmAddRowKei = ROW_INSERT_KBN.KEI;             // 計行
            MitViewModel.PrmAddRowComment = ROW_INSERT_KBN.COMMENT;     // ｺﾒﾝﾄ行
            MitViewModel.CmdDelRow = new E010_010_RowControl(this, ROW_CONTROL_KBN.DELETE); // 行削除

            // The ROW_DELETE_MODE values are set next to the delete instance. CHILD covers the
            // lower rows, CURRENT the single row, and FLAG the rows marked as deleted.
            MitViewModel.PrmDelRowChild = ROW_DELETE_MODE.CHILD;        // 下位行
            MitViewModel.PrmDelRowCurrent = ROW_DELETE_MODE.CURRENT;    // 単行
            MitViewModel.PrmDelRowFlag = ROW_DELETE_MODE.FLAG;          // 削除行

            MitViewModel.CmdTekiyo = new E010_010_TekiyoControl(this);  // 摘要

            // Cut and copy share one instance and are distinguished by COPY_KBN. Paste is a
            // separate command with its own PASTE_KBN values.
            MitViewModel.CmdCutAndCopy = new E010_010_CutAndCopy(this); // 切取・ｺﾋﾟｰ
            MitViewModel.PrmCopy = COPY_KBN.COPY;                       // ｺﾋﾟｰ
            MitViewModel.PrmCut = COPY_KBN.CUT;                         // 切取

            MitViewModel.CmdPaste = new E010_010_Paste(this);           // 貼り付け
            // Five paste variants share CmdPaste: normal, repeat along rows, minus, insert before,
            // and upward.
            MitViewModel.PrmPasteNormal = PASTE_KBN.NORMAL;             // ﾉｰﾏﾙ貼り付け
            MitViewModel.PrmPasteRowRepeat = PASTE_KBN.ROW_REPEAT;      // 行方向繰り返し貼り付け
            MitViewModel.PrmPasteRowMinus = PASTE_KBN.ROW_MINUS;        // 行方向マイナス貼り付け
            MitViewModel.PrmPasteRowPreviousIns = PASTE_KBN.ROW_PREVIOUS_INS; // 行方向前挿入貼り付け
            MitViewModel.PrmPasteRowUpper = PASTE_KBN.ROW_UPPER;        // 行方向上貼り付け

            MitViewModel.CmdSpreadDefaultWidth = new E010_010_SpreadDefaultWidth(this); // ｻｲｽﾞ調整

            // Five ViewType values accompany one view-type command: single, tekiyo, multi,
            // two-record, and two-record work row.
            MitViewModel.CmdChangeViewType = new E010_010_ChangeViewType(this);         // 表示形態の変更
            MitViewModel.PrmChgViewSingle = ViewType.SINGLE;            // 单行表示
            MitViewModel.PrmChgViewTekiyo = ViewType.TEKIYO;            // 摘要表示
            MitViewModel.PrmChgViewMulti = ViewType.MULTI;              // 多行表示
            MitViewModel.PrmChgViewTwoRec = ViewType.TWO_RECORD;        // 2行表示
            MitViewModel.PrmChgViewTwoRecWork = ViewType.TWO_RECORD_WORK;               // 2行表示作業行

            // Scrolling uses MOVE_KBN.PREV or NEXT. This is a different enum from the MOVE_TREE
            // directions used for tree moves.
            MitViewModel.CmdScroll = new E010_010_ScrollSpread(this);       // ﾊﾟｽﾋﾟｰ移動
            MitViewModel.PrmPrev = MOVE_KBN.PREV;                           // 前ﾊﾟｽﾋﾟｰ
            MitViewModel.PrmNext = MOVE_KBN.NEXT;                           // 次ﾊﾟｽﾋﾟｰ

            MitViewModel.CmdClear = new E010_010_ClearCell(this);           // 単品クリア
            // E010_010_ColPattern is built here and built again for CmdColPattern in mode 1. The
            // two properties therefore hold independent instances of the same class.
            MitViewModel.CmdChangeColFromList = new E010_010_ColPattern(this);  // 表示列パターン一覧から列変更

            // The KENSAKU values are cast to int before being stored, unlike the enum-typed
            // parameters around them. The cast is re-evaluated on every call, so the stored
            // numbers follow the enum if its members change.
            MitViewModel.CmdKensaku = new E010_010_Kensaku(this);           // 検索(ﾎﾞﾀﾝ押下時分岐)
            MitViewModel.PrmKensakuSearch = (int)KENSAKU.SEARCH;            // 検索
            MitViewModel.PrmKensakuReplace = (int)KENSAKU.REPLACE;          // 置換
            MitViewModel.PrmKensakuSearchDisp = (int)KENSAKU.SEARCH_DISP;   // ﾌｨﾙﾀ付き検索

            // Only the clear variant of the formula command gets a value here.
            MitViewModel.CmdFormula = new E010_010_Formula(this);           // 数式貼り付け
            MitViewModel.PrmFormulaClear = FORMULA_INPUT.CLEAR;             // 数式クリア

            // The alignment and filter/sort commands each get two enum values: SAYU and JOGE for
            // alignment, and FILTER and SORT for the other.
            MitViewModel.CmdSayuJoge = new E010_010_AlignmentSayuJoge(this);    // 左寄・上寄
            MitViewModel.PrmSayu = DISP_SAYUJOGE_KBN.SAYU;                      // 左寄
            MitViewModel.PrmJoge = DISP_SAYUJOGE_KBN.JOGE;                      // 上寄

            MitViewModel.CmdFilterSort = new E010_010_FilterAndSort(this);      // ﾌｨﾙﾀ・ｿｰﾄ
            MitViewModel.PrmFilter = FILTER_SORT_KBN.FILTER;                    // フィルタ
            MitViewModel.PrmSort = FILTER_SORT_KBN.SORT;                        // ソート

            // Of the five commands that follow, three also get a CHILD_KBN value: hanyo kensaku,
            // ikatsu nebiki and rosaihoken insert. Tomeido and arari shisan get none. These values
            // come from the same enum used by CmdShowChild.
            MitViewModel.CmdTomeido = new E010_010_Tomeido(this);               // 刻む（アイコンデータ置き換え）
            MitViewModel.CmdHanyoKensaku = new E010_010_HanyoKensaku(this);     // 汎用検索
            MitViewModel.PrmHanyoKensaku = CHILD_KBN.HANYO_KENSAKU;             // 汎用検索
            MitViewModel.CmdIkatsunebiki = new E010_010_Ikatsunebiki(this);     // 値引（アイコンデータ置き換え）
            MitViewModel.PrmIkatsunebiki = CHILD_KBN.IKATSU_NEBIKI;             // 一括値引
            MitViewModel.CmdInsertRosaihoken = new E010_010_InsertRosaihoken(this);     // 労災保険挿入（アイコンデータ置き換え）
            MitViewModel.PrmInsertRosaihoken = CHILD_KBN.INSERT_ROSAIHOKEN;     // 労災保険挿入
            MitViewModel.CmdArariShisan = new E010_010_ArariShisan(this);       // 粗利試算（アイコンデータ置き換え）

            // CmdShowChild is one instance for every child screen. The long CHILD_KBN list that
            // follows covers detail, drawings, printing and Excel output, master lookups,
            // comparison screens, settings and checks.
            MitViewModel.CmdShowChild = new E010_010_ShowChild(this);                                      // 子画面を表示する
            MitViewModel.PrmDetail = CHILD_KBN.DETAIL;                                                      // 明細詳細画面      
            MitViewModel.PrmUpload = CHILD_KBN.UPLOAD;                                                      // 図面登録画面     
            MitViewModel.PrmFileList = CHILD_KBN.FILE_LIST;                                                 // 登録図面確認画面
            MitViewModel.PrmPrint = CHILD_KBN.PRINT;                                                        // Excel出力
            MitViewModel.PrmPrintExcel = CHILD_KBN.PRINT_EXCEL;                                             // Excel出力
            MitViewModel.PrmOneClickLCA = CHILD_KBN.ONE_CLICK_LCA;                                          // LCA出力
            MitViewModel.PrmDataExportGyoushabetsuTeishutsu = CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_TEISHUTSU; // 業者別集計表（提出用）
            MitViewModel.PrmDataExportGyoushabetsuShanai = CHILD_KBN.PRINT_EXCEL_GYOUSHABETSU_SHANAI;       // 業者別集計表（社内用）
            MitViewModel.PrmKamokuSaimoku = CHILD_KBN.KAMOKU_SAIMOKU;                                       // 科目別再明細ショートカット
            MitViewModel.PrmBuzaiSelect = CHILD_KBN.BUZAI_SELECT;                                           // 部材選択機能
            MitViewModel.PrmRefMaster = CHILD_KBN.REF_MST;                                                  // マスター検索
            // The MST_ members each correspond to a separate master screen and are stored in
            // separate properties.
            MitViewModel.PrmMstBui = CHILD_KBN.MST_BUI;                                                     // 部位
            MitViewModel.PrmMstZairyo = CHILD_KBN.MST_ZAIRYO;                                               // 材料
            MitViewModel.PrmMstTekiyo = CHILD_KBN.MST_TEKIYO;                                               // 摘要
            MitViewModel.PrmMstBubun = CHILD_KBN.MST_BUBUN;                                                 // 部分
            MitViewModel.PrmMstType = CHILD_KBN.MST_TYPE;                                                   // 形鋼断面(Type)
            MitViewModel.PrmMstHeya = CHILD_KBN.MST_HEYA;                                                   // 室
            MitViewModel.PrmMstTanka = CHILD_KBN.MST_TANKA;                                                 // 単価
            MitViewModel.PrmMstGaibuTanka = CHILD_KBN.MST_GAIBU_TANKA;                                      // 外部単価
            MitViewModel.PrmBukenSetei = CHILD_KBN.BUKEN_SETEI;                                             // 物件設定
            MitViewModel.PrmHyoshiKagami = CHILD_KBN.HYOSHI_KAGAMI;                                         // 表紙鏡画面
            MitViewModel.PrmMstBango = CHILD_KBN.MST_BANGO;                                                 // 番号
            MitViewModel.PrmMstTani = CHILD_KBN.MST_TANI;                                                   // 単位
            MitViewModel.PrmMstHasu = CHILD_KBN.MST_HASU;                                                   // 端数
            MitViewModel.PrmMstKyouryokuGyousha = CHILD_KBN.MST_KYOURYOKU_GYOUSHA;                          // 協力会社
            MitViewModel.PrmGakushuMaster = CHILD_KBN.MST_GAKUSHU;                                          // 学習マスター
            MitViewModel.PrmCharacterRecognitionReapplication = CHILD_KBN.CHARACTER_RECOGNITION_REAPPLICATION;      // 再学習機能
            MitViewModel.PrmSoukatsuHyo = CHILD_KBN.SOUKATSU_HYO;                                           // 総括表
            MitViewModel.PrmLoginInf = CHILD_KBN.LOGIN_INF;                                                 // ﾛｸﾞｲﾝ情報
            MitViewModel.PrmSimulationScreen = CHILD_KBN.SIMULATION;                                        // シュミレーション
            MitViewModel.PrmNameSava = CHILD_KBN.NAME_SAVE;                                                 // 名前を付けて保存        
            // The three comparison values are separate CHILD_KBN members, one per trade: electric,
            // sanitary and air conditioning.
            MitViewModel.PrmKyoryokugaishaHikakuScreen_denki = CHILD_KBN.KYORYOKUGAUSHAHIKAKU_DENKI;        // 協力外社比較(電気）
            MitViewModel.PrmKyoryokugaishaHikakuScreen_eisei = CHILD_KBN.KYORYOKUGAUSHAHIKAKU_EISEI;        // 協力外社比較(衛生）
            MitViewModel.PrmKyoryokugaishaHikakuScreen_kucho = CHILD_KBN.KYORYOKUGAUSHAHIKAKU_KUCHO;        // 協力外社比較(空調）
            // Output and import for re-importable estimate Excel files are two distinct values,
            // OUTPUT_EXCEL_REUPTAKE and INPUT_EXCEL_REUPTAKE.
            MitViewModel.PrmReuptakeExcelOutput = CHILD_KBN.OUTPUT_EXCEL_REUPTAKE;                          // 見積書Excel（取込再取込用）出力
            MitViewModel.PrmReuptakeExcelInput = CHILD_KBN.INPUT_EXCEL_REUPTAKE;                            // 見積書Excel（取込再取込用）取込
            MitViewModel.PrmMitsumoriHide = CHILD_KBN.MITSUMORI_HIDE_SETING;                                // 見積非表示設定
            MitViewModel.PrmDataCheck = CHILD_KBN.DATA_CHECK;                                               // データチェック
            MitViewModel.PrmShukeiGroupRef = CHILD_KBN.SHUKEI_GROUP_REF;                                    // 集計ユーザーグループ参照
            MitViewModel.PrmHanyoKensaku = CHILD_KBN.HANYO_KENSAKU;                                         // 汎用検索
            MitViewModel.PrmSLMitsumoriWarimodoshi = CHILD_KBN.SL_MITSUMORI_WARIMODOSHI;                                 // SL見積書割戻し
            MitViewModel.PrmCodeShukeiBukenSakusei = CHILD_KBN.CODE_SHUKEI_BUKEN_SAKUSEI;                     // ｺｰﾄﾞ集計物件作成
            MitViewModel.PrmOneClickLCA = CHILD_KBN.ONE_CLICK_LCA;                                          // ワンクリックLCA

            // Cell movement is stored with no companion value.
            MitViewModel.CmdMoveCell = new E010_010_MoveCell(this);                         // セル単位で移動する
            // The symbol-input command carries seven KIGO_KBN variants: upper- and lower-case
            // alphabet, roman numerals, full-width and half-width numbers, kana, and iroha.
            MitViewModel.CmdKigo = new E010_010_SetKigo(this);                              // 記号入力
            MitViewModel.PrmKigoAlphaDai = KIGO_KBN.ALPHABET_DAI;       // 記号：英字大文字
            MitViewModel.PrmKigoAlphaSho = KIGO_KBN.ALPHABET_SHO;   // 記号：英字小文字
            MitViewModel.PrmKigoNumRoman = KIGO_KBN.NUMBER_ROMAN;   // 記号：数字ローマ字
            MitViewModel.PrmKigoNumZen = KIGO_KBN.NUMBER_ZENKAKU;   // 記号：数字全角
            MitViewModel.PrmKigoNumHan = KIGO_KBN.NUMBER_HANKAKU;   // 記号：数字半角
            MitViewModel.PrmKigoKanaMoji = KIGO_KBN.KANA_MOJI;      // 記号：カナ文字
            MitViewModel.PrmKigoIrohaMoji = KIGO_KBN.IROHA_MOJI;    // 記号：イロハ文字

            // Unlike the other commands, the eliminate command receives MitViewModel at
            // construction as well as the window.
            MitViewModel.CmdEliminate = new E010_010_Eliminate(this, MitViewModel);         // 消去

            MitViewModel.CmdIkatsu = new E010_010_Ikatsu(this);                             // 一括処理を実行する

            // CmdComFunc is shared by the COMPASS_FUNCTION values set here for every mode and by
            // the larger set added only when SystemType is 0.
            MitViewModel.CmdComFunc = new E010_010_CompassFunction(this);                               //COMPASS機能
            MitViewModel.PrmDeleteSuryoZero = COMPASS_FUNCTION.DELETE_SURYO_ZERO;           //数量=0行を削除
            MitViewModel.PrmChangeShosuIkatsu = COMPASS_FUNCTION.CHANGE_SHOSU_IKATSU;       //少数以下の桁数一括変更
            // PrmReturnKakeritsu is an IKATSU_KBN member, not a COMPASS_FUNCTION one, even though
            // it sits among them.
            MitViewModel.PrmReturnKakeritsu = IKATSU_KBN.RETURN_KAKERITSU;                  //掛率を戻す

            MitViewModel.CmdMaster = new E010_010_Master(this);                             //ﾏｽﾀ登録

            MitViewModel.CmdReCalc = new E010_010_ReCalc(this);                             //強制再計算

            MitViewModel.CmdSetComment = new E010_010_SetComment(this);                     //コメント入力（ショートカットを無理やり作る事への考慮から別途新規ﾒｿｯﾄﾞ生成）

            MitViewModel.CmdChangeMeishoLength = new E010_010_ChangeMeishoLength(this);     //名称文字変更
            // The name-length values are MOJISU 20, 32 and 64.
            MitViewModel.PrmMeishoLength20 = MOJISU.LENGTH_20;
            MitViewModel.PrmMeishoLength32 = MOJISU.LENGTH_32;
            MitViewModel.PrmMeishoLength64 = MOJISU.LENGTH_64;

            MitViewModel.CmdChangeTekiyoLength = new E010_010_ChangeTekiyoLength(this);     //摘要文字変更
            // The tekiyo-length set adds LENGTH_28, which the name-length set lacks.
            MitViewModel.PrmTekiyoLength20 = MOJISU.LENGTH_20;
            MitViewModel.PrmTekiyoLength32 = MOJISU.LENGTH_32;
            MitViewModel.PrmTekiyoLength28 = MOJISU.LENGTH_28;
            MitViewModel.PrmTekiyoLength64 = MOJISU.LENGTH_64;

            // ｵﾌﾟｼｮﾝｺｰﾄﾞが２のとき
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KOUGAKU_M)
            {
                // This command is assigned only when the option code equals KOUGAKU_M. For any
                // other option code the property is not touched and keeps its earlier value.
                MitViewModel.CmdCheckHasuChoseiDisplay = new E010_ChangeHasuChoseiDisplay(this);     //端数調整_表示変更
            }

            // The page-break-line display command, by contrast, is set for every option code and
            // every mode.
            MitViewModel.CmdCheckKaiPageLine = new E010_010_ChangeKaiPageLine(this);     //改ページ線_表示変更

            // Any SystemType value other than 0 or 1 falls to the default branch and adds nothing.
            switch (SystemType)
            {
                case 0: // 積算の場合

                    // *** 属性
                    MitViewModel.CmdZokusei = new E010_010_RowZokusei(this);     //属性

                    // These twelve attribute values are set in mode 0 for every option code.
                    // Further total-row levels are added below, depending on the option code.
                    MitViewModel.PrmZokuseiDisp = ROW_ZOKUSEI_KBN.ZOKUSEI;          // 属性
                    MitViewModel.PrmZokuseiMeisai = ROW_ZOKUSEI_KBN.MEISAI;         // 明細行
                    MitViewModel.PrmZokuseiCommentC = ROW_ZOKUSEI_KBN.COMMENT_C;    // コメント行(C)
                    MitViewModel.PrmZokuseiCommentP = ROW_ZOKUSEI_KBN.COMMENT_P;    // コメント行(P)
                    MitViewModel.PrmZokuseiShoKei = ROW_ZOKUSEI_KBN.SHO_KEI;        // 小計行
                    MitViewModel.PrmZokuseiChuKei = ROW_ZOKUSEI_KBN.CHU_KEI;        // 中計行
                    MitViewModel.PrmZokuseiDaiKei = ROW_ZOKUSEI_KBN.DAI_KEI;        // 大計行
                    MitViewModel.PrmZokuseiSankoKei = ROW_ZOKUSEI_KBN.SANKO_KEI;    // 参考計行
                    MitViewModel.PrmZokuseiShohizei = ROW_ZOKUSEI_KBN.SHOHIZEI;     // 消費税行
                    MitViewModel.PrmZokuseiRelationOff = ROW_ZOKUSEI_KBN.RELATION_OFF;    // 内訳参照解除
                    MitViewModel.PrmZokuseiKaiPage = ROW_ZOKUSEI_KBN.KAI_PAGE;      // 改ページ行
                    MitViewModel.PrmZokuseiNoNumber = ROW_ZOKUSEI_KBN.NO_NUMBER;    // 項目NO無し

                    // *** ﾏｲﾅｽ変換
                    MitViewModel.CmdMinusCnv = new E010_010_MinusConvert(this);    //ﾏｲﾅｽ変換

                    // *** コンパス変換
                    MitViewModel.CmdComConv = new E010_010_CompassConvert(this);    //コンパス変換
                    // Compass conversion carries three values: removal at 20 characters, removal
                    // at 32 characters, and removal of spaces.
                    MitViewModel.PrmComConv20 = COMPASS_CONVERT.CONV_20;           //20文字削除
                    MitViewModel.PrmComConv32 = COMPASS_CONVERT.CONV_32;           //32文字削除
                    MitViewModel.PrmComConvSpace = COMPASS_CONVERT.SPACE;          //空白削除

                    // *** COMPASS機能
                    MitViewModel.PrmMeisaiAddUp = COMPASS_FUNCTION.MEISAI_ADD_UP;    //明細加算切替
                    // These COMPASS_FUNCTION values extend the set used with CmdComFunc only when
                    // SystemType is 0.
                    MitViewModel.PrmDeleteCommentP = COMPASS_FUNCTION.DELETE_COMMENT_P;     //コメント(P)行削除
                    MitViewModel.PrmDeleteComma = COMPASS_FUNCTION.DELETE_COMMA;            //カンマ削除
                    MitViewModel.PrmDeleteShosuZero = COMPASS_FUNCTION.DELETE_SHOSU_ZERO;   //少数以下の0を削除
                    MitViewModel.PrmHasuchosei = COMPASS_FUNCTION.HASU_CHOSEI;              //端数調整
                    MitViewModel.PrmWarikake = COMPASS_FUNCTION.WARIKAKE;                   //割掛
                    MitViewModel.PrmUpdateTankaJido = COMPASS_FUNCTION.UPDATE_TANKA_JIDO;   //単価自動改定

                    MitViewModel.PrmHyoshi = COMPASS_FUNCTION.HYOSHI;                       //表紙
                    MitViewModel.PrmRegistTanka = COMPASS_FUNCTION.REGIST_TANKA;            //単価登録
                    MitViewModel.PrmBukenCompare = COMPASS_FUNCTION.BUKEN_HIKAKU;           //物件比較
                    MitViewModel.PrmUchiwakeKigo = COMPASS_FUNCTION.UCHIWAKE_KIGO_HYOJI;    //内訳記号表示

                    MitViewModel.PrmHenshumodeChange = COMPASS_FUNCTION.HENSHU_MODE_CHANGE; //編集モード切替

                    // PrmIkatsuClear gets the same IKATSU_KBN.CLEAR in mode 1. It is the only
                    // property both modes set.
                    MitViewModel.PrmIkatsuClear = IKATSU_KBN.CLEAR;               //クリア

                    // Five IKATSU_KBN values cover the lower-estimate copy variants named in their
                    // comments.
                    MitViewModel.PrmCopyMototei = IKATSU_KBN.COPY;                          // 下場見積回りコピー
                    MitViewModel.PrmCopyMototei_FromKakutei = IKATSU_KBN.COPY_FROM_KAKUTEI;                         // 下場見積回りコピー「確定から作業」
                    MitViewModel.PrmCopyMototei_FromSagyo1 = IKATSU_KBN.COPY_FROM_SAGYO1;                          // 下場見積回りコピー「作業から作業」
                    MitViewModel.PrmCopyMototei_ToSagyo2 = IKATSU_KBN.COPY_TO_SAGYO2;                              // 下場見積回りコピー「下場見積回り」
                    MitViewModel.PrmCopyMototei_SpcToSpc = IKATSU_KBN.COPY_SPC_TO_SPC;                             // 下場見積回りコピー「指定から指定」

                    MitViewModel.PrmCopyTaniBikou = IKATSU_KBN.COPY_TANI_BIKOU;             // 単位・備考コピー

                    // *** 階層移動
                    MitViewModel.CmdCmdKaisoIdo = new E010_010_KaisoIdo(this);              // 階層移動
                    // Hierarchy movement carries KAISO_IDO_KBN UP and DOWN.
                    MitViewModel.PrmKaisoIdoUp = KAISO_IDO_KBN.UP;                          // 上へ
                    MitViewModel.PrmKaisoIdoDown = KAISO_IDO_KBN.DOWN;                      // 下へ

                    // *** 下見積機能
                    MitViewModel.CmdShitaMitFunc = new E010_010_ShitaMitsumoriFunc(this);   // 下見積機能
                    // Every shita mitsumori function value is set for every option code, except
                    // the two inside the RALNEVEX_COMPASS block.
                    MitViewModel.PrmGyoshaHikaku = SHITA_MITSUMORI_FUNC.GYOSHA_HIKAKU;      // 業者比較
                    MitViewModel.PrmGyoshaRegist = SHITA_MITSUMORI_FUNC.GYOSHA_REGIST;      // 業者登録
                    MitViewModel.PrmGyoshaClear = SHITA_MITSUMORI_FUNC.GYOSHA_CLEAR;        // 業者クリア
                    MitViewModel.PrmRateChange = SHITA_MITSUMORI_FUNC.RATE_CHANGE;          // 率変更
                    MitViewModel.PrmGyoshaSaiyo = SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO;        // 業者採用
                    MitViewModel.PrmGyoshaSaiyoCancel = SHITA_MITSUMORI_FUNC.GYOSHA_SAIYO_CANCEL;   // 業者採用取消
                    MitViewModel.PrmFileInput = SHITA_MITSUMORI_FUNC.FILE_INPUT;            // ファイル取込
                    MitViewModel.PrmIraiOutput = SHITA_MITSUMORI_FUNC.IRAI_OUTPUT;          // 依頼出力
                    MitViewModel.PrmHikakuOutput = SHITA_MITSUMORI_FUNC.HIKAKU_OUTPUT;      // 比較出力
                    // ｵﾌﾟｼｮﾝｺｰﾄﾞが26の時にｾｯﾄする
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.RALNEVEX_COMPASS)
                    {
                        // Under any other option code, these two properties stay unassigned.
                        MitViewModel.PrmKakeritsuHenshu = SHITA_MITSUMORI_FUNC.KAKERITSU_HENSHU;    // 掛率編集
                        MitViewModel.PrmSateiHikaku = SHITA_MITSUMORI_FUNC.SATEI_HIKAKU;            // 査定比較
                    }
                    MitViewModel.PrmGyoshaTaisho = SHITA_MITSUMORI_FUNC.GYOSHA_TAISHO;      // 業者対象
                    MitViewModel.PrmGyoshaSearch = SHITA_MITSUMORI_FUNC.GYOSHA_SEARCH;      // 業者検索
                    MitViewModel.PrmSpreadDefaultWidthShitamitsumori = SHITA_MITSUMORI_FUNC.SPREAD_DEFAULT_WIDTH_SHITAMITSUMORI;    // ｻｲｽﾞ調整

                    // *** 下見積編集
                    MitViewModel.CmdShitaMitEdit = new E010_010_ShitaMitsumoriEdit(this);   // 下見積編集
                    // The subcontract-estimate edit and the per-kamoku edit below use the same
                    // MITSUMORI_EDIT values. They are separate command instances, so each has its
                    // own copy, cut, paste and clear properties.
                    MitViewModel.PrmShitaMitCopy = MITSUMORI_EDIT.COPY;                     // ｺﾋﾟｰ
                    MitViewModel.PrmShitaMitCut = MITSUMORI_EDIT.CUT;                       // 切取
                    MitViewModel.PrmShitaMitPaste = MITSUMORI_EDIT.PASTE;                   // 貼り付け
                    MitViewModel.PrmShitaMitClear = MITSUMORI_EDIT.CLEAR;                   // クリア

                    // *** 科目別機能
                    MitViewModel.CmdKamokubetsuFunc = new E010_010_KamokubetsuFunc(this);   // 科目別機能
                    // The per-kamoku function command carries four KAMOKUBETSU_FUNC values: screen
                    // transition, mode change, unit-price check and quantity check.
                    MitViewModel.PrmKamokuTransition = KAMOKUBETSU_FUNC.TRANSITION;         // 画面遷移
                    MitViewModel.PrmKamokuChangeMode = KAMOKUBETSU_FUNC.CHANGE_MODE;        // モード切替
                    MitViewModel.PrmKamokuCheckTanka = KAMOKUBETSU_FUNC.CHECK_TANKA;        // 単価チェック
                    MitViewModel.PrmKamokuCheckSuryo = KAMOKUBETSU_FUNC.CHECK_SURYO;        // 数量チェック

                    MitViewModel.CmdKamokuEdit = new E010_010_KamokubetsuEdit(this);        // 科目別編集
                    MitViewModel.PrmKamokuCut = MITSUMORI_EDIT.CUT;                         // 切取
                    MitViewModel.PrmKamokuCopy = MITSUMORI_EDIT.COPY;                       // ｺﾋﾟｰ
                    MitViewModel.PrmKamokuPaste = MITSUMORI_EDIT.PASTE;                     // 貼り付け
                    MitViewModel.PrmKamokuClear = MITSUMORI_EDIT.CLEAR;                     // クリア

                    // The per-kamoku update and comment commands are separate instances. Only the
                    // update command gets a value, KAMOKUBETSU_UPDATE.WARIKAKE.
                    MitViewModel.CmdKamokuUpdate = new E010_010_KamokubetsuUpdate(this);    // 科目別更新
                    MitViewModel.PrmKamokuWarikake = KAMOKUBETSU_UPDATE.WARIKAKE;           // 割掛

                    MitViewModel.CmdKamokuSetComment = new E010_010_KamokubetsuSetComment(this);    // 科目別コメント入力

                    // *** シミュレーション
                    MitViewModel.CmdSimulationFunc = new E070_000_SimulationFunc(this);     // シミュレーション機能
                    MitViewModel.PrmSimulationTanka = SIMILATION_FUNC.TANKA;                // 単価
                    MitViewModel.PrmSimulationSuryo = SIMILATION_FUNC.SURYO;                // 数量
                    MitViewModel.PrmSimulationSogaku = SIMILATION_FUNC.SOGAKU;              // 総額
                    // The return entry maps to SIMILATION_FUNC.NONE rather than to a member of its
                    // own.
                    MitViewModel.PrmSimulationReturn = SIMILATION_FUNC.NONE;                // 戻る
                    MitViewModel.PrmSimulationGroup = SIMILATION_FUNC.GROUP;                // グループ
                    MitViewModel.PrmSimulationKamokuTanka = SIMILATION_FUNC.KAMOKU_TANKA;   // 科目単価
                    MitViewModel.PrmSimulationKamokuSougaku = SIMILATION_FUNC.KAMOKU_SOUGAKU;   // 科目総額

                    MitViewModel.CmdSimulationRowFunc = new E070_000_SimulationSpreadRow(this);     // シミュレーション行操作
                    // Row-check values come from the COMMAND_TYPE enum nested in
                    // E070_000_SimulationSpreadRow, the same class stored in CmdSimulationRowFunc.
                    // The spread-edit values below come from a different nested enum with the same
                    // name.
                    MitViewModel.PrmSimulationRowCheck = E070_000_SimulationSpreadRow.COMMAND_TYPE.CHECK;                       // チェック
                    MitViewModel.PrmSimulationRowUnCheck = E070_000_SimulationSpreadRow.COMMAND_TYPE.UNCHECK;                   // チェック解除
                    MitViewModel.PrmSimulationRowAllSelect = E070_000_SimulationSpreadRow.COMMAND_TYPE.ALL_CHECK;               // 全選択
                    MitViewModel.PrmSimulationRowAllClear = E070_000_SimulationSpreadRow.COMMAND_TYPE.ALL_UNCHECK;              // 全解除
                    MitViewModel.PrmSimulationRowCheckTnKotei = E070_000_SimulationSpreadRow.COMMAND_TYPE.CHECK_TANKA_KOTEI;    // 単価固定チェック
                    MitViewModel.PrmSimulationRowUnCheckTnKotei = E070_000_SimulationSpreadRow.COMMAND_TYPE.UNCHECK_TANKA_KOTEI;    // 単価固定チェック解除
                    MitViewModel.PrmSimulationRowAllSelectTnKotei = E070_000_SimulationSpreadRow.COMMAND_TYPE.ALL_CHECK_TANKA_KOTEI;    // 単価固定全選択
                    MitViewModel.PrmSimulationRowAllClearTnKotei = E070_000_SimulationSpreadRow.COMMAND_TYPE.ALL_UNCHECK_TANKA_KOTEI;   // 単価固定全解除

                    // Simulation execution carries EXECUTE_FUNC DISPLAY and EXECUTE.
                    MitViewModel.CmdSimulationExeFunc = new E070_000_SimulationExeFunc(this);       // シミュレーション実行
                    MitViewModel.PrmSimulationExeFuncDisplayMode = EXECUTE_FUNC.DISPLAY;            // 表示
                    MitViewModel.PrmSimulationExeFuncExecuteMode = EXECUTE_FUNC.EXECUTE;            // 実行

                    MitViewModel.CmdSimulationSpreadEdit = new E070_000_SimulationSpreadEdit(this);     // シミュレーション編集
                    MitViewModel.PrmSimulationSpreadCopy = E070_000_SimulationSpreadEdit.COMMAND_TYPE.COPY;     // ｺﾋﾟｰ
                    MitViewModel.PrmSimulationSpreadCut = E070_000_SimulationSpreadEdit.COMMAND_TYPE.CUT;       // 切取
                    MitViewModel.PrmSimulationSpreadPaste = E070_000_SimulationSpreadEdit.COMMAND_TYPE.PASTE;   // 貼り付け
                    MitViewModel.PrmSimulationSpreadClear = E070_000_SimulationSpreadEdit.COMMAND_TYPE.CLEAR;   // クリア
                    MitViewModel.PrmSimulationSpreadDelete = E070_000_SimulationSpreadEdit.COMMAND_TYPE.DELETE; // 削除

                    // *** 単価自動改定
                    MitViewModel.CmdUpdateTankaJidoFunc = new E080_010_UpdateTankaJidoFunc(this);   // 単価自動改定機能
                    // UpdateTankaJidoFunc is resolved through the static import of
                    // E080_UpdateTankaJido. Its eleven values cover return, clipboard edits,
                    // checks, and the display and execute dialog modes.
                    MitViewModel.PrmUpdateTankaJidoFuncReturn = UpdateTankaJidoFunc.RETURN;         // 戻る
                    MitViewModel.PrmUpdateTankaJidoFuncCopy = UpdateTankaJidoFunc.COPY;             // ｺﾋﾟｰ
                    MitViewModel.PrmUpdateTankaJidoFuncCut = UpdateTankaJidoFunc.CUT;               // 切取
                    MitViewModel.PrmUpdateTankaJidoFuncPaste = UpdateTankaJidoFunc.PASTE;           // 貼り付け
                    MitViewModel.PrmUpdateTankaJidoFuncClear = UpdateTankaJidoFunc.CLEAR;           // クリア
                    MitViewModel.PrmUpdateTankaJidoFuncCheck = UpdateTankaJidoFunc.CHECK;           // チェック
                    MitViewModel.PrmUpdateTankaJidoFuncUnCheck = UpdateTankaJidoFunc.UNCHECK;       // チェック解除
                    MitViewModel.PrmUpdateTankaJidoFuncAllCheck = UpdateTankaJidoFunc.ALL_CHECK;    // 全選択
                    MitViewModel.PrmUpdateTankaJidoFuncAllUnCheck = UpdateTankaJidoFunc.ALL_UNCHECK;    // 全解除
                    MitViewModel.PrmUpdateTankaJidoFuncShowDigDisplay = UpdateTankaJidoFunc.SHOW_DIG_DISPLAY;   // 表示
                    MitViewModel.PrmUpdateTankaJidoFuncShowDigExec = UpdateTankaJidoFunc.SHOW_DIG_EXECUTE;      // 実行

                    // *** 業者別機能
                    MitViewModel.CmdGyoushabetsuFunc = new E010_010_GyoushabetsuFunc(this);     // 業者別機能
                    // Per-vendor functions carry a single value, TRANSITION.
                    MitViewModel.PrmGyoushabetsuTransition = GYOUSHABETSU_FUNC.TRANSITION;      // 画面遷移

                    // *** データ出力
                    MitViewModel.CmdDataExport = new E010_010_DataExport(this);     // データ出力
                    // The export formats are plain integer literals, not enum members, and all six
                    // are distinct. Changing one changes the number stored for that format.
                    MitViewModel.PrmDataExportCompass = 4;                          // COMPASS
                    MitViewModel.PrmDataExportBcs = 1;                              // BCS
                    MitViewModel.PrmDataExportGACCI = 205;                          // GACCI
                    MitViewModel.PrmDataExportRncp = 202;                           // RNCP
                    MitViewModel.PrmDataExportExcel = 3;                            // Excel
                    MitViewModel.PrmDataExportCompassCsv = 10;                      // COMPASS(CSV)

                    // 属性画面遷移用のﾊﾟﾗﾒｰﾀ
                    switch (((App)Application.Current).OptionCode)
                    {   
                        // KOUGAKU_M and the default branch assign the same five total-row levels.
                        case ClientConstant.OPT_CODE.KOUGAKU_M: // 甲m
                            MitViewModel.PrmZokuseiShoshoKei = ROW_ZOKUSEI_KBN.SHOSHO_KEI;  // 初小計行
                            MitViewModel.PrmZokuseiKei = ROW_ZOKUSEI_KBN.KEI;               // 計行
                            MitViewModel.PrmZokuseiGoKei = ROW_ZOKUSEI_KBN.GO_KEI;          // 伍計行
                            MitViewModel.PrmZokuseiKaiKei = ROW_ZOKUSEI_KBN.KAI_KEI;        // 壱計行
                            MitViewModel.PrmZokuseiSoKei = ROW_ZOKUSEI_KBN.SO_KEI;          // 総合計行
                            break;

                        // EVNORA_OTSU assigns only GO_KEI and KAI_KEI. ShoshoKei, Kei and SoKei
                        // stay unassigned under this option code.
                        case ClientConstant.OPT_CODE.EVNORA_OTSU:  // 丁
                            MitViewModel.PrmZokuseiGoKei = ROW_ZOKUSEI_KBN.GO_KEI;          // 伍計行
                            MitViewModel.PrmZokuseiKaiKei = ROW_ZOKUSEI_KBN.KAI_KEI;        // 壱計行
                            break;

                        // QUALALIN_HEI assigns the same five levels as the default branch, plus
                        // DAIDAI_KEI_5 through DAIDAI_KEI_9.
                        case ClientConstant.OPT_CODE.QUALALIN_HEI: // 丙
                            MitViewModel.PrmZokuseiShoshoKei = ROW_ZOKUSEI_KBN.SHOSHO_KEI;  // 初小計行
                            MitViewModel.PrmZokuseiKei = ROW_ZOKUSEI_KBN.KEI;               // 計行
                            MitViewModel.PrmZokuseiGoKei = ROW_ZOKUSEI_KBN.GO_KEI;          // 伍計行
                            MitViewModel.PrmZokuseiKaiKei = ROW_ZOKUSEI_KBN.KAI_KEI;        // 壱計行
                            MitViewModel.PrmZokuseiSoKei = ROW_ZOKUSEI_KBN.SO_KEI;          // 総合計行
                            MitViewModel.PrmZokuseiDaiDaiKei5 = ROW_ZOKUSEI_KBN.DAIDAI_KEI_5;   // 大々計(5)
                            MitViewModel.PrmZokuseiDaiDaiKei6 = ROW_ZOKUSEI_KBN.DAIDAI_KEI_6;   // 大々計(6)
                            MitViewModel.PrmZokuseiDaiDaiKei7 = ROW_ZOKUSEI_KBN.DAIDAI_KEI_7;   // 大々計(7)
                            MitViewModel.PrmZokuseiDaiDaiKei8 = ROW_ZOKUSEI_KBN.DAIDAI_KEI_8;   // 大々計(8)
                            MitViewModel.PrmZokuseiDaiDaiKei9 = ROW_ZOKUSEI_KBN.DAIDAI_KEI_9;   // 大々計(9)
                            break;

                        default:
                            MitViewModel.PrmZokuseiShoshoKei = ROW_ZOKUSEI_KBN.SHOSHO_KEI;  // 初小計行
                            MitViewModel.PrmZokuseiKei = ROW_ZOKUSEI_KBN.KEI;               // 計行
                            MitViewModel.PrmZokuseiGoKei = ROW_ZOKUSEI_KBN.GO_KEI;          // 伍計行
                            MitViewModel.PrmZokuseiKaiKei = ROW_ZOKUSEI_KBN.KAI_KEI;        // 壱計行
                            MitViewModel.PrmZokuseiSoKei = ROW_ZOKUSEI_KBN.SO_KEI;          // 総合計行
                            break;

                    }

                    // Legal welfare cost entry is stored with no companion value.
                    MitViewModel.CmdHoteiFukuri = new E010_010_HoteiFukuri(this);   // 法定福利費計上

                    // The unit and remarks linkage share one command and are told apart by
                    // RENDO.TANI and RENDO.BIKO.
                    MitViewModel.CmdRendo = new E010_010_CompassRendo(this);    // 単位・備考連動

                    // 連動ポップアップ判別
                    MitViewModel.PrmTaniRendo = RENDO.TANI;
                    MitViewModel.PrmBikoRendo = RENDO.BIKO;

                    // The VE search command is a C140_010 class, but it is built with this window
                    // like the rest.
                    MitViewModel.CmdVESearch = new C140_010_VEAnkenSearchExec(this);
            
                    MitViewModel.PrmGenkaisoNebikiIkatsuKeisan = COMPASS_FUNCTION.GENKAISO_CAL;        //原価急速・値引一括計算

                    // ｵﾌﾟｼｮﾝｺｰﾄﾞが26の時にｾｯﾄする
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.RALNEVEX_COMPASS)
                    {
                        // The zero check is assigned only under RALNEVEX_COMPASS. Otherwise the
                        // property keeps its earlier value.
                        MitViewModel.PrmZeroCheck = COMPASS_FUNCTION.ZERO_CHECK;                    // ゼロ式選択チェック
                    }
                    break;  // 積算終了

                case 1: // ３次の場合

                    // Mode 1 sets none of the mode 0 properties except PrmIkatsuClear, which gets
                    // the same value.
                    MitViewModel.PrmIkatsuClear = IKATSU_KBN.CLEAR;               //クリア
                    MitViewModel.PrmIkatsuSort = IKATSU_KBN.SORT;                 //ソート
                    // E010_010_Ishikimono is built twice, with 1 for CmdexeIshikimono and 0 for
                    // CmdIshikimono. The two instances differ only in that argument.
                    MitViewModel.CmdexeIshikimono = new E010_010_Ishikimono(this, 1); //一式物コード変更
                    MitViewModel.CmdIshikimono = new E010_010_Ishikimono(this, 0); //一式物コード変更
                    MitViewModel.CmdAutoCalc = new E010_010_AutoCalc(this);           //自動計算呼出

                    // The column-setting command carries KOMOKU_SETEI values SETEI1 through
                    // SETEI5.
                    MitViewModel.CmdKoumokuSetei = new E010_010_KomokuSetei(this); //列設定
                    MitViewModel.PrmKoumokuSetei1 = KOMOKU_SETEI.SETEI1;
                    MitViewModel.PrmKoumokuSetei2 = KOMOKU_SETEI.SETEI2;
                    MitViewModel.PrmKoumokuSetei3 = KOMOKU_SETEI.SETEI3;
                    MitViewModel.PrmKoumokuSetei4 = KOMOKU_SETEI.SETEI4;
                    MitViewModel.PrmKoumokuSetei5 = KOMOKU_SETEI.SETEI5;

                    MitViewModel.CmdKoumokuSetei = new E010_010_KomokuSetei(this); //列設定
                    MitViewModel.PrmKoumokuSetei1 = KOMOKU_SETEI.SETEI1;
                    MitViewModel.PrmKoumokuSetei2 = KOMOKU_SETEI.SETEI2;
                    MitViewModel.PrmKoumokuSetei3 = KOMOKU_SETEI.SETEI3;
                    MitViewModel.PrmKoumokuSetei4 = KOMOKU_SETEI.SETEI4;
                    MitViewModel.PrmKoumokuSetei5 = KOMOKU_SETEI.SETEI5;

                    //積算No
                    MitViewModel.CmdMeisaiNarabe = new E010_010_MeisaiNarabeKae(this); //明細並び替え

                    // This ColPattern instance is stored only in mode 1 and is separate from the
                    // one in CmdChangeColFromList.
                    MitViewModel.CmdColPattern = new E010_010_ColPattern(this);    //列ﾊﾟﾀｰﾝ変更

                    // The four BUZAI_UWAGAKI_KBN values (AUTO, MANUAL, HIDE and OFF) are stored
                    // next to the overwrite-mode command, E010_010_BuzaiUwagakiMode.
                    MitViewModel.CmdBuzaiButtons = new E010_010_BuzaiButton(this);     //部材編集ボタン
                    MitViewModel.CmdBuzaiUpdateButtons = new E010_010_BuzaiUwagakiMode(this);     //部材更新ボタン
                    MitViewModel.PrmBuzaiButtons1 = BUZAI_UWAGAKI_KBN.AUTO;     //自動調整モード
                    MitViewModel.PrmBuzaiButtons2 = BUZAI_UWAGAKI_KBN.MANUAL;   //上場見積書編集モード
                    MitViewModel.PrmBuzaiButtons3 = BUZAI_UWAGAKI_KBN.HIDE;     //「上場」見積書非表示モード
                    MitViewModel.PrmBuzaiButtons4 = BUZAI_UWAGAKI_KBN.OFF;      //自動調整停止モード

                    // 外部編集ボタン
                    MitViewModel.CmdGaibuEdit = new E010_010_GaibuEdit(this);

                    // CmdWriteComponent holds E010_010_BuzaiUpdate, a different class from the
                    // E010_010_BuzaiUwagakiMode in CmdBuzaiUpdateButtons, despite the similar
                    // names.
                    MitViewModel.CmdWriteComponent = new E010_010_BuzaiUpdate(this);     // 部材更新

                    // PrmHideMitsumori holds the same HIDE value as PrmBuzaiButtons3, but in a
                    // separate property.
                    MitViewModel.PrmHideMitsumori = BUZAI_UWAGAKI_KBN.HIDE;     // 上場見積書非表示モード
                    break;  // ３次終了

                // Only the shared commands set above the switch are present for this SystemType.
                default:
                    break;

            }  // switch (SystemType)
        }
        #endregion ｺﾏﾝﾄﾞﾊﾞｲﾝﾃﾞｨﾝｸﾞ
    }
}
