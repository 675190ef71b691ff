/*
 * Sets the estimate-input ribbon window's title and fills in the text of its ribbon and context
 * menus, as an override of the base window's setWindowText. Most lines copy a Display resource
 * string into a MitViewModel property. Tooltips are built as the label plus getToolTipDescription
 * for one or more keys, and context hints as either raw key text or getMenuItemDescription.
 * Variants are chosen by re-reading SystemType and OptionCode from the running App on each check.
 * A few steps write straight to XAML elements: the KAKO_HACHU controls' visibility, the app menu
 * caption and the tab headers. The method ends by calling setHaitaViewType and then
 * SetStatusUwagaki.
 */
using IG_CLIENT_CUSTOM;
using System;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {

        #region MethodOverride

        /// <summary>
        /// Windowの表示名を設定する
        /// </summary>
        public override void setWindowText()
        {
            //Windowタイトル
            this.Title = Display.WIN_E010_010;

            //上下階層変更ボタン
            MitViewModel.BtnJoiKaiso = Display.BTN_JOI_KAISO;
            //上下階層変更ボタン(ツールチップ)
            MitViewModel.TipBtnJoiKaiso = Display.BTN_JOI_KAISO + getToolTipDescription(Display.TXT_KEY_F9);
            //上下階層変更ボタン(コンテキスト)
            MitViewModel.IgtBtnJoiKaiso = Display.TXT_KEY_F9;

            //開階層変更ボタン
            MitViewModel.BtnKaiKaiso = Display.BTN_KAI_KAISO;
            //開階層変更ボタン(ツールチップ)
            MitViewModel.TipBtnKaiKaiso = Display.BTN_KAI_KAISO + getToolTipDescription(Display.TXT_KEY_F10);
            //開階層変更ボタン(コンテキスト)
            MitViewModel.IgtBtnKaiKaiso = Display.TXT_KEY_F10;

            //↑ボタン
            MitViewModel.BtnPrevKaiso = Display.BTN_PREV_KAISO;
            //↑ボタン(ツールチップ)
            MitViewModel.TipBtnPrevKaiso = Display.BTN_PREV_KAISO + getToolTipDescription(Display.TXT_KEY_F11);
            //↑ボタン(コンテキスト)
            MitViewModel.IgtBtnPrevKaiso = Display.TXT_KEY_F11;

            //↓ボタン
            MitViewModel.BtnNextKaiso = Display.BTN_NEXT_KAISO;
            //↓ボタン(ツールチップ)
            MitViewModel.TipBtnNextKaiso = Display.BTN_NEXT_KAISO + getToolTipDescription(Display.TXT_KEY_F12);
            //↓ボタン(コンテキスト)
            MitViewModel.IgtBtnNextKaiso = Display.TXT_KEY_F12;

            //↑ボタン
            MitViewModel.BtnTopKaiso = Display.BTN_TOP_KAISO;

            //積算保存ボタン
            MitViewModel.BtnSave = Display.BTN_OVERWRITE;
            //積算保存ボタン(ツールチップ)
            MitViewModel.TipBtnSave = Display.BTN_OVERWRITE + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_S);

            //ﾌｧｲﾙ名をつけて保存ボタン
            if (((App)Application.Current).SystemType == 1)
            {
                // When SystemType is exactly 1, the save-as button's label and tooltip both take
                // BTN_NAME_OVERWRITE. Unlike the plain save button above, no keyboard shortcut is
                // appended here, so the tooltip shows the same text as the caption.
                MitViewModel.BtnNameSave = Display.BTN_NAME_OVERWRITE;
                MitViewModel.TipBtnBtnNameSave = Display.BTN_NAME_OVERWRITE;
            }
            else
            {
                // This else covers every SystemType other than 1, including 0. Most later branches
                // test for 0 instead, so this check and those are not mirror images. Both the
                // caption and the tooltip switch together to the _EXPORT text, again with no
                // shortcut hint appended.
                MitViewModel.BtnNameSave = Display.BTN_NAME_OVERWRITE_EXPORT;
                MitViewModel.TipBtnBtnNameSave = Display.BTN_NAME_OVERWRITE_EXPORT;
            }

            //他案件参照パネル
            MitViewModel.BtnPanelOpen = Display.TXT_OPEN;
            //他案件参照パネル(ツールチップ)
            MitViewModel.TipPanelOpen = Display.TXT_OPEN;
            //同一案件参照パネル
            MitViewModel.BtnSamePanelOpen = string.Format(Display.BTN_SAMEBUKEN_OPEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //同一案件参照パネル
            MitViewModel.TipSamePanelOpen = string.Format(Display.BTN_SAMEBUKEN_OPEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //本案件保存・出力ボタン
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.MJ)
            {
                //MJの場合
                //本案件保存・出力ボタン
                MitViewModel.BtnPrintMitsumori = Display.TXT_JIKOYOSAN_PRINT;
                //本案件保存・出力ボタン(ツールチップ)
                MitViewModel.TipBtnPrintMitsumori = Display.TXT_JIKOYOSAN_PRINT + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_P);
                //Excel保存ボタン
                MitViewModel.BtnPrintExcel = Display.BTN_EXCEL;
                //Excel保存ボタン(ツールチップ)
                MitViewModel.TipBtnPrintExcel = Display.TXT_JIKOYOSAN_PRINT + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_P);
            }
            else
            {
                //MJ以外の場合
                //本案件保存・出力ボタン
                MitViewModel.BtnPrintMitsumori = Display.BTN_MITSUMORI_PRINT;
                //本案件保存・出力ボタン(ツールチップ)
                MitViewModel.TipBtnPrintMitsumori = Display.BTN_MITSUMORI_PRINT + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_P);
                //Excel保存ボタン
                MitViewModel.BtnPrintExcel = Display.BTN_EXCEL;
                //Excel保存ボタン(ツールチップ)
                MitViewModel.TipBtnPrintExcel = Display.BTN_MITSUMORI_PRINT + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_P);
            }

            //コード集計 ボタン
            MitViewModel.BtnCodeShukeiBukenSakusei = Display.BTN_CODE_SHUKEI_BUKEN_SAKUSEI;

            //ｴｸｾﾙ再取込(IN)ボタン
            MitViewModel.BtnExcelReuptakeInPut = Display.WIN_E130_002;

            //ｴｸｾﾙ再取込(OUT)ボタン
            MitViewModel.BtnExcelReuptakeOutPut = Display.WIN_E130_001;
            //予算抽出Excel出力
            MitViewModel.BtnOutputGyoushabetsuExcelTeishutsu = Display.BTN_EXCEL_OUTPUT_TEISHUTSU;
            //社内Excel出力
            MitViewModel.BtnOutputGyoushabetsuExcelShanai = Display.BTN_EXCEL_OUTPUT_SHANAI;
            //本社システムのみ以下ボタンを表示
            if (((App)Application.Current).SystemType == 0)
            {
                // Inside the SystemType 0 block, the data-output ribbon menu is made visible only
                // when the option code is not MJ. There is no else, so for MJ this method leaves
                // DataExporVisibility at whatever value the view model already held. The export
                // button captions below are still assigned for MJ, even though this method does
                // not show their menu in that case. For any SystemType other than 0, none of these
                // export captions is assigned at all.
                if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.MJ)
                {
                    //データ出力リボンメニューを表示
                    MitViewModel.DataExporVisibility = Visibility.Visible;
                }
                //Compassﾃﾞｰﾀ出力(OUT)ボタン
                MitViewModel.BtnDataExportCompass = Display.BTN_COMPASS_OUTPUT;

                //BSデータ出力(OUT)ボタン
                MitViewModel.BtnDataExportBcs = Display.BTN_BCS_OUTPUT;

                //RNCPデータ出力(OUT)ボタン
                MitViewModel.BtnDataExportRncp = Display.BTN_RNCP_OUTPUT;

                //Excel出力(OUT)ボタン
                MitViewModel.BtnDataExportExcel = Display.BTN_EXCEL_OUTPUT;

                //Compass配置csv出力(OUT)ボタン
                MitViewModel.BtnDataExportCompassCsv = Display.BTN_COMPASS_CSV_OUTPUT;

                //VE検討シート出力(OUT)ボタン
                MitViewModel.BtnVESearch = Display.BTN_VE_SEARCH;

                //GACCI出力(OUT)ボタン
                MitViewModel.BtnDataExportGACCI = Display.BTN_GACCI_CSV_OUTPUT;
            }

            //閉じるボタン
            MitViewModel.BtnClose = Display.BTN_CLOSE;

            //おきにいり
            //おきにいりボタン
            MitViewModel.BtnOkiniiri = Display.BTN_OKINIIRI;
            //おきにいり名
            MitViewModel.TxtOkiniiriSetting = Display.TXT_OKIKIIRI_SETTING;
            //おきにいり条件設定ボタン
            MitViewModel.BtnOkiniiriSetting = Display.BTN_SETTING;

            //ファイル
            //ファイルボタン
            MitViewModel.BtnFile = Display.BTN_FILE;
            //添付
            MitViewModel.TxtAttachFile = Display.TXT_ATTACH_FILE;
            //アップロードボタン
            MitViewModel.BtnUpload = Display.BTN_UPLOAD;
            //ファイルテーブルボタン
            MitViewModel.BtnFileTable = Display.BTN_FILE_TABLE;

            // The summary-table group caption and its breakdown button are labelled only for
            // SystemType 0. For other system types this method leaves both properties unassigned,
            // so they keep their earlier values.
            if (((App)Application.Current).SystemType == 0)
            {
                //総括表
                MitViewModel.TxtSokatsuHyo = Display.TXT_SOKATSUHYO;

                //総括表内訳表示
                MitViewModel.BtnSokatsuKgUchiwake = Display.BTN_SOKATSU_KG_UCHIWAKE;
            }

            //編集グループ
            //編集ボタン
            MitViewModel.BtnEdit = Display.BTN_EDIT;
            //編集
            MitViewModel.TxtEdit = Display.TXT_EDIT;
            //元に戻すボタン
            MitViewModel.BtnUndo = Display.BTN_UNDO;
            //元に戻すボタン(ツールチップ)
            MitViewModel.TipBtnUndo = Display.BTN_UNDO + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_Z);
            //やり直しボタン
            MitViewModel.BtnRedo = Display.BTN_REDO;
            //やり直しボタン(ツールチップ)
            MitViewModel.TipBtnRedo = Display.BTN_REDO + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_Y);
            //切り取りボタン
            MitViewModel.BtnCut = Display.BTN_CUT;
            //切り取りボタン(ツールチップ)
            MitViewModel.TipBtnCut = Display.BTN_CUT + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_X);
            //切り取りボタン(コンテキスト)
            MitViewModel.IgtBtnCut = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_X);
            //コピーボタン
            MitViewModel.BtnCopy = Display.BTN_COPY;
            //コピーボタン(ツールチップ)
            MitViewModel.TipBtnCopy = Display.BTN_COPY + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_C);
            //コピーボタン(コンテキスト)
            MitViewModel.IgtBtnCopy = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_C);
            //貼り付けボタン
            MitViewModel.BtnPaste = Display.BTN_PASTE;
            //貼り付けボタン(ツールチップ)
            MitViewModel.TipBtnPaste = Display.BTN_PASTE + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_V);
            //貼り付けボタン(コンテキスト)
            MitViewModel.IgtBtnPaste = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_V);
            //貼り付けボタン
            MitViewModel.BtnPasteOrInsRow = Display.BTN_PASTE;
            //回数式で貼り付けボタン
            MitViewModel.BtnPasteKaisu = Display.BTN_PASTE_KAISU;
            //減で貼り付けボタン
            MitViewModel.BtnPasteMinus = Display.BTN_PASTE_MINUS;
            //前行からコピーボタン
            MitViewModel.BtnPastePrv = Display.BTN_PASTE_PRV;
            //前行からコピーボタン(ツールチップ)
            MitViewModel.TipBtnPastePrv = Display.BTN_PASTE_PRV + getToolTipDescription(Display.TXT_KEY_F4);
            //前行からコピーボタン(コンテキスト)
            MitViewModel.IgtBtnPastePrv = Display.TXT_KEY_F4;
            //クリアボタン
            MitViewModel.BtnClear = Display.BTN_CLEAR;
            //クリアボタン(ツールチップ)
            MitViewModel.TipBtnClear = Display.BTN_CLEAR + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_K);
            //クリアボタン(コンテキスト)
            MitViewModel.IgtBtnClear = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_K);
            //行
            MitViewModel.TxtRow = Display.TXT_ROW;
            //行挿入
            MitViewModel.BtnAddRow = Display.BTN_ADD_ROW;
            //行挿入(ツールチップ)
            if (((App)Application.Current).SystemType == 0)
            {
                // The F5 shortcut is added to the row-insert tooltip only for SystemType 0. The
                // context hint IgtBtnAddRow set after this if/else is F5 for every system type. So
                // for other system types the context menu names F5 while the tooltip does not.
                MitViewModel.TipBtnAddRow = Display.BTN_ADD_ROW + getToolTipDescription(Display.TXT_KEY_F5);
            }
            else
            {
                // Other system types get the bare label as the tooltip, the same text as the
                // button caption.
                MitViewModel.TipBtnAddRow = Display.BTN_ADD_ROW;
            }

            //行挿入(コンテキスト)
            MitViewModel.IgtBtnAddRow = Display.TXT_KEY_F5;

            //行挿入(計)
            MitViewModel.BtnAddRowKei = Display.BTN_ADD_ROW_KEI;

            //行挿入(備考)
            MitViewModel.BtnAddRowComment = Display.BTN_ADD_ROW_COMMENT;

            //行削除ボタン
            MitViewModel.BtnDelRow = Display.BTN_DEL_ROW;
            //行削除ボタン(ツールチップ)
            //【本社システムのみ】
            if (((App)Application.Current).SystemType == 0)
            {
                // For SystemType 0 the tooltip names two shortcuts by joining two
                // getToolTipDescription results after the label: first F6 alone, then Ctrl with D.
                // The result is BTN_DEL_ROW + description(F6) + description(Ctrl, D). The context
                // hint assigned after this if/else lists both shortcuts for every system type: raw
                // F6 text, then TXT_OR, then the menu description of Ctrl with D.
                MitViewModel.TipBtnDelRow = Display.BTN_DEL_ROW + getToolTipDescription(Display.TXT_KEY_F6) + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_D);
            }
            else
            {
                //上記以外
                MitViewModel.TipBtnDelRow = Display.BTN_DEL_ROW;
            }
            //行削除ボタン(コンテキスト)
            MitViewModel.IgtBtnDelRow = Display.TXT_KEY_F6 + Display.TXT_OR + getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_D);

            //行削除(子行)ボタン
            MitViewModel.BtnDelRowChild = Display.BTN_DEL_ROW_CHILD;
            //行削除(子行)ボタン(ツールチップ)
            //【本社システムのみ】
            if (((App)Application.Current).SystemType == 0)
            {
                // The child-row delete tooltip names the same F6 and Ctrl+D pair as the plain row
                // delete, and also only for SystemType 0. No context hint property is assigned for
                // the child-row button in this method. The current-row delete button below gets a
                // caption only.
                MitViewModel.TipBtnDelRowChild = Display.BTN_DEL_ROW_CHILD + getToolTipDescription(Display.TXT_KEY_F6) + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_D);
            }
            else
            {
                //上記以外
                MitViewModel.TipBtnDelRowChild = Display.BTN_DEL_ROW_CHILD;
            }

            //行削除(現在行)ボタン
            MitViewModel.BtnDelRowCurrent = Display.BTN_DEL_ROW_CURRENT;

            //摘要
            MitViewModel.TxtTekiyo = Display.TXT_TEKIYO;
            //摘要登録ボタン
            MitViewModel.BtnAddTekiyo = Display.BTN_ADD_TEKIYO;
            //摘要削除ボタン
            MitViewModel.BtnDelTekiyo = Display.BTN_DEL_TEKIYO;

            //検索・置換
            MitViewModel.TxtSearchReplace = Display.TXT_SEARCH_REPLACE;
            //検索・置換ボタン
            MitViewModel.BtnSearchReplace = Display.BTN_SEARCH_REPLACE;
            //検索・置換ボタン(ツールチップ)
            MitViewModel.TipBtnSearchReplace = Display.BTN_SEARCH_REPLACE + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_F)
                                                                          + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_H);

            //設定
            //設定
            MitViewModel.TxtSetting = Display.TXT_SETTING;
            //詳細設定ボタン
            MitViewModel.BtnDetailSetting = Display.BTN_DETAIL_SETTING;

            //過去発注登録
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KAKO_HACHU)
            {
                // This block runs only for the KAKO_HACHU option. It sets Visibility on named XAML
                // elements directly rather than through MitViewModel, and it only ever sets
                // Visible. There is no else, so for any other option this method leaves these five
                // elements exactly as they were.
                this.escHanyoKensaku.Visibility = Visibility.Visible;
                //汎用検索
                MitViewModel.Btnhanyokensaku = "汎用検索";

                //乖離強調表示
                this.escKyocho.Visibility = Visibility.Visible;
                // These group and button captions are hard-coded Japanese literals rather than
                // Display constants. Changing their wording means editing this file, not the
                // Display resource.
                MitViewModel.TxtKakoHachuKyocho = "過去発注強調表示";
                // The highlight button's caption is set to its ON text at this point. This method
                // assigns no other state text for BtnKyocho.
                MitViewModel.BtnKyocho = "乖離強調表示ON";

                //ＳＬ見積自動割戻
                this.escSLMitsumoriWarihuri.Visibility = Visibility.Visible;
                // The element made visible and the caption property are spelled differently
                // (escSLMitsumoriWarihuri and BtnSLMitsumoriWarimodoshi). Search for each name
                // separately when tracing this button between XAML and view model.
                MitViewModel.BtnSLMitsumoriWarimodoshi = "SL見積自動割戻";

                //一括値引割振
                this.escIkatsuNebiki.Visibility = Visibility.Visible;
                // The bulk-discount element is made visible alongside its literal caption,
                // following the same pattern as the other KAKO_HACHU controls.
                MitViewModel.BtnIkatsuNebiki = "一括値引割振";

                //粗利試算表示
                this.escArariShisan.Visibility = Visibility.Visible;
                // This is the last KAKO_HACHU control. Its caption is a literal like the others,
                // and every later group is set up regardless of this option.
                MitViewModel.BtnArariShisan = "粗利試算表示";
            }
            //表紙
            MitViewModel.TxtHyoshi = Display.TXT_HYOSHI;
            //表紙作成
            MitViewModel.BtnCreateHyoshi = Display.WIN_E100_040;

            //比較
            MitViewModel.TxtHikaku = Display.TXT_HIKAKU;
            //物件比較
            MitViewModel.BtnBukenCompare = Display.WIN_E017_010;

            //内訳記号
            MitViewModel.TxtUchiKigo = "内訳記号";
            //内訳記号選択
            MitViewModel.BtnUchiwakeKigo = "内訳記号選択";

            //表示
            MitViewModel.BtnView = Display.BTN_VIEW;
            //絞り込み・並び替え
            MitViewModel.TxtSortFilter = Display.TXT_SORT_FILTER;
            //絞り込み
            MitViewModel.BtnFilterOnOff = Display.BTN_FILTER_OFF;
            //並び替え
            MitViewModel.BtnSortOnOff = Display.BTN_SORT_OFF;
            //列情報
            MitViewModel.TxtColumnInfo = Display.TXT_COLUMN_INFO;
            //列パターン登録ボタン
            MitViewModel.BtnRegistViewColumnPattern = Display.BTN_SAVE_VIEW_COL_PAT;
            //明細一覧表示
            MitViewModel.TxtMeisaiIchiranHyoji = Display.TXT_MS_ICHIRAN_HYOJI;
            //明細一覧
            MitViewModel.BtnMeisaiIchiranHyoji = Display.BTN_MS_ICHIRAN_HYOJI;
            //明細一覧Undo/Redo有効無効ボタン
            MitViewModel.BtnMeisaiUndoRedoEnable = Display.BTN_MS_UNDOREDO_DISABLE;
            //オプション
            MitViewModel.TxtMeisaiOptionGroup = Display.BTN_OPTION;
            //Excelファイルを並べて比較ボタン
            MitViewModel.BtnNarabeKae = Display.BTN_NARABEKAE;
            //Excelファイルを並べて比較設定ボタン
            MitViewModel.BtnNarabeKaeSettei = Display.BTN_NARABEKAE_SETTEI;
            //全列を初期幅にする
            MitViewModel.BtnSpreadDefaultWidth = Display.BTN_SPREAD_DEFAULT_WIDTH;


            //表示
            //内部ｼｰﾄﾛｯｸ
            MitViewModel.TxtGaibuLock = CaptionChangeUtility.CaptionChange(
                2, 
                90, 
                Display.TXT_GAIBU_LOCK);
            // The lock group caption just above and this button's text both pass through
            // CaptionChangeUtility.CaptionChange with the same two numeric arguments, 2 and 90,
            // plus a Display text. The returned string is whatever that utility produces for those
            // inputs. Because both calls use the same pair, the caption and the button are changed
            // in the same way.
            MitViewModel.BtnGaibuLock = CaptionChangeUtility.CaptionChange(
                2,
                90,
                Display.BTN_GAIBU_LOCK_OFF);
            //ツリー
            MitViewModel.TxtTree = Display.TXT_TREE;
            //ツリーフロート表示ボタン
            MitViewModel.BtnTreeFloat = Display.BTN_FLOAT;
            //ツリー透明
            MitViewModel.BtnTreeTomei = Display.BTN_TOMEI;
            //行・列表示種類文字
            MitViewModel.TxtViewType = Display.TXT_VIEW_TYPE;
            //行・列表示種類ボタン
            MitViewModel.BtnViewType = Display.BTN_VIEW_TYPE;
            //行・列表示種類シングル
            MitViewModel.BtnViewBySingle = Display.BTN_VIEW_TYPE_SINGLE;
            //行・列表示種類摘要
            MitViewModel.BtnViewByTekiyo = Display.BTN_VIEW_TYPE_TEKIYO;
            //行・列表示種類マルチ
            MitViewModel.BtnViewByMulti = Display.BTN_VIEW_TYPE_MULTI;
            //行・列表示種類2例
            MitViewModel.BtnViewByTwoRecord = Display.BTN_VIEW_TYPE_TWO_RECORD;
            //行・列表示種類2例(作業)
            MitViewModel.BtnViewByTwoRecordWork = Display.BTN_VIEW_TYPE_TWO_RECORD_WORK;
            // 業者別分類
            MitViewModel.BtnGyoushabetsu = Display.BTN_GYOUSHABETSU_BUNRUI;
            // 非入力箇所表示設定
            MitViewModel.BtnNotInputSetting = Display.BTN_NOT_INPUT_SETTING;
            //  審査自動調整
            MitViewModel.BtnAutoAdjust = Display.BTN_AUTO_ADJUST;

            //建比較
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SJ)
            {
                // Only the SJ option gets these two assignments. The group caption and the button
                // share the text BTN_SJ_BUKEN_HIKAKU. For other options neither property is
                // assigned by this method.
                MitViewModel.TxtBh = Display.BTN_SJ_BUKEN_HIKAKU;
                MitViewModel.BtnShowBh = Display.BTN_SJ_BUKEN_HIKAKU;
            }

            //カーソル
            MitViewModel.TxtCursor = Display.TXT_CURSOR;
            //カーソル移動ボタン
            MitViewModel.BtnMoveCursor = Display.BTN_MOVE_CURSOR;
            //カーソル横移動
            MitViewModel.BtnMoveHorizontal = Display.BTN_MOVE_HORIZONTAL;
            //カーソル縦移動
            MitViewModel.BtnMoveVertical = Display.BTN_MOVE_VERTICAL;
            //数量単価へ
            MitViewModel.BtnMoveSuryoTanka = Display.BTN_MOVE_SURYO_TANKA;
            //単価へ
            MitViewModel.BtnMoveTanka = Display.BTN_MOVE_TANKA;
            //未入力単価へ
            MitViewModel.BtnMoveUninputtedTanka = Display.BTN_MOVE_UNINPUTTED_TANKA;
            //↑数量単価へ
            MitViewModel.BtnMoveUpperSuryoTanka = Display.BTN_MOVE_UPPER_SURYO_TANKA;
            //↓数量単価へ
            MitViewModel.BtnMoveUnderSuryoTanka = Display.BTN_MOVE_UNDER_SURYO_TANKA;
            //ツリー最上位へ
            MitViewModel.BtnMoveUpperAll = Display.BTN_MOVE_UPPER_ALL;
            //属性
            MitViewModel.BtnAttribute = Display.BTN_ATTRIBUTE;
            //属性
            MitViewModel.TxtAttribute = Display.TXT_ZOKUSEI;

            //行属性
            MitViewModel.TxtRowAttribute = Display.TXT_ROW_ATTRIBUTE;
            //明細ボタン
            MitViewModel.BtnRowMeisai = Display.BTN_ROW_MEISAI;
            //明細行ボタン(ツールチップ)
            MitViewModel.TipBtnRowMeisai = Display.BTN_ROW_MEISAI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_Q);

            //予定行ボタン
            MitViewModel.BtnRowCommentC = Display.BTN_ROW_COMMENT_C;
            //予定行ボタン(ツールチップ)
            MitViewModel.TipBtnRowCommentC = Display.BTN_ROW_COMMENT_C + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_W);

            //ﾒﾓ行ボタン
            MitViewModel.BtnRowCommentP = Display.BTN_ROW_COMMENT_P;

            // The total-row buttons vary by option code in three ways. NCS uses literal captions
            // and blanks some levels. KYOKATSU uses a shifted set of Display constants and adds
            // levels 5 to 9. Every other option takes the default mapping. Each case assigns the
            // same eight shared properties (ShoshoKei through SoKei), so whichever branch runs
            // overwrites all of them.
            switch (((App)Application.Current).OptionCode)
            {
                // For NCS, three of the eight total buttons get empty text for both caption and
                // tooltip: ShoshoKei, Kei and SoKei. The other five get literal captions, with
                // shortcuts Ctrl+R, Ctrl+T, Ctrl+U, Ctrl+3 and Ctrl+4 in the order ShoKei, ChuKei,
                // DaiKei, GoKei, KaiKei.
                case ClientConstant.OPT_CODE.NCS:
                    //情報通信
                    //小計ボタン
                    MitViewModel.BtnRowShoshoKei = "";
                    //小計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowShoshoKei = "";

                    //中小計ボタン
                    MitViewModel.BtnRowShoKei = "小計";
                    //中小計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowShoKei = "小計" + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_R);

                    //大計ボタン
                    MitViewModel.BtnRowKei = "";
                    //大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowKei = "";

                    //中大計ボタン
                    MitViewModel.BtnRowChuKei = "計";
                    //中大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowChuKei = "計" + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_T);

                    //大大計ボタン
                    MitViewModel.BtnRowDaiKei = "合計";
                    //大大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowDaiKei = "合計" + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_U);

                    //総計ボタン
                    MitViewModel.BtnRowGoKei = "総計";
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowGoKei = "総計" + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_3);

                    //総計ボタン
                    MitViewModel.BtnRowKaiKei = "総合計";
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowKaiKei = "総合計" + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_4);

                    //総計ボタン
                    MitViewModel.BtnRowSoKei = "";
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowSoKei = "";

                    // C# requires each non-empty switch section to end in a jump, so this break
                    // cannot be removed. NCS never assigns the DaiDaiKei5 to DaiDaiKei9
                    // properties.
                    break;

                // KYOKATSU shifts the constants relative to the default branch. ShoshoKei takes
                // BTN_ROW_SHO_KEI, ShoKei takes BTN_ROW_CHU_KEI and Kei takes BTN_ROW_DAI_KEI. The
                // five properties from ChuKei to SoKei take BTN_ROW_DAI_DAI_KEI_0 to _4. Each
                // tooltip repeats its own label followed by the key description.
                case ClientConstant.OPT_CODE.KYOKATSU:
                    MitViewModel.BtnRowShoshoKei = Display.BTN_ROW_SHO_KEI;
                    MitViewModel.TipBtnRowShoshoKei = Display.BTN_ROW_SHO_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_T);
                    MitViewModel.BtnRowShoKei = Display.BTN_ROW_CHU_KEI;
                    MitViewModel.TipBtnRowShoKei = Display.BTN_ROW_CHU_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_T);
                    // The Kei level carries Ctrl with U here. In the default branch, Ctrl+U
                    // belongs to the DaiKei property instead, so the same shortcut text sits on a
                    // different property depending on the option.
                    MitViewModel.BtnRowKei = Display.BTN_ROW_DAI_KEI;
                    MitViewModel.TipBtnRowKei = Display.BTN_ROW_DAI_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_U);
                    // From this line down, the digit in each tooltip matches the constant's
                    // suffix. For example, BTN_ROW_DAI_DAI_KEI_0 gets Ctrl+0 and
                    // BTN_ROW_DAI_DAI_KEI_4 on SoKei gets Ctrl+4.
                    MitViewModel.BtnRowChuKei = Display.BTN_ROW_DAI_DAI_KEI_0;
                    MitViewModel.TipBtnRowChuKei = Display.BTN_ROW_DAI_DAI_KEI_0 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_0);
                    // DaiKei here holds level 1 with Ctrl+1, whereas the default branch puts
                    // Ctrl+1 on ShoshoKei. The same shortcut text therefore lands on different
                    // buttons for different options.
                    MitViewModel.BtnRowDaiKei = Display.BTN_ROW_DAI_DAI_KEI_1;
                    MitViewModel.TipBtnRowDaiKei = Display.BTN_ROW_DAI_DAI_KEI_1 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_1);
                    // GoKei takes level 2 with Ctrl+2. In the default branch GoKei shows Ctrl+3.
                    MitViewModel.BtnRowGoKei = Display.BTN_ROW_DAI_DAI_KEI_2;
                    MitViewModel.TipBtnRowGoKei = Display.BTN_ROW_DAI_DAI_KEI_2 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_2);
                    // KaiKei takes level 3 with Ctrl+3. The default branch gives KaiKei Ctrl+4.
                    MitViewModel.BtnRowKaiKei = Display.BTN_ROW_DAI_DAI_KEI_3;
                    MitViewModel.TipBtnRowKaiKei = Display.BTN_ROW_DAI_DAI_KEI_3 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_3);
                    // SoKei takes level 4 with Ctrl+4. The default branch gives it Ctrl+5.
                    MitViewModel.BtnRowSoKei = Display.BTN_ROW_DAI_DAI_KEI_4;
                    MitViewModel.TipBtnRowSoKei = Display.BTN_ROW_DAI_DAI_KEI_4 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_4);

                    // Levels 5 to 9 exist only for KYOKATSU. Their properties are assigned only in
                    // this case, continuing the Ctrl-plus-digit pattern up to Ctrl+9. The NCS and
                    // default branches leave these five properties untouched.
                    MitViewModel.BtnRowDaiDaiKei5 = Display.BTN_ROW_DAI_DAI_KEI_5;
                    MitViewModel.TipBtnRowDaiDaiKei5 = Display.BTN_ROW_DAI_DAI_KEI_5 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_5);
                    MitViewModel.BtnRowDaiDaiKei6 = Display.BTN_ROW_DAI_DAI_KEI_6;
                    MitViewModel.TipBtnRowDaiDaiKei6 = Display.BTN_ROW_DAI_DAI_KEI_6 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_6);
                    MitViewModel.BtnRowDaiDaiKei7 = Display.BTN_ROW_DAI_DAI_KEI_7;
                    MitViewModel.TipBtnRowDaiDaiKei7 = Display.BTN_ROW_DAI_DAI_KEI_7 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_7);
                    MitViewModel.BtnRowDaiDaiKei8 = Display.BTN_ROW_DAI_DAI_KEI_8;
                    MitViewModel.TipBtnRowDaiDaiKei8 = Display.BTN_ROW_DAI_DAI_KEI_8 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_8);
                    MitViewModel.BtnRowDaiDaiKei9 = Display.BTN_ROW_DAI_DAI_KEI_9;
                    MitViewModel.TipBtnRowDaiDaiKei9 = Display.BTN_ROW_DAI_DAI_KEI_9 + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_9);
                    // Ends the KYOKATSU section. The shared assignments after the switch, starting
                    // with the reference-total button, run for every option.
                    break;

                // Any option other than NCS and KYOKATSU gets the constant whose name matches each
                // property. The shortcuts run, in order from ShoshoKei to SoKei: Ctrl+1, Ctrl+R,
                // Ctrl+2, Ctrl+T, Ctrl+U, Ctrl+3, Ctrl+4, Ctrl+5. For example, the GoKei tooltip
                // is BTN_ROW_GO_KEI + getToolTipDescription(Ctrl, 3).
                default:
                    //小計ボタン
                    MitViewModel.BtnRowShoshoKei = Display.BTN_ROW_SHOSHO_KEI;
                    //小計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowShoshoKei = Display.BTN_ROW_SHOSHO_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_1);

                    //中小計ボタン
                    MitViewModel.BtnRowShoKei = Display.BTN_ROW_SHO_KEI;
                    //中小計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowShoKei = Display.BTN_ROW_SHO_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_R);

                    //大計ボタン
                    MitViewModel.BtnRowKei = Display.BTN_ROW_KEI;
                    //大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowKei = Display.BTN_ROW_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_2);

                    //中大計ボタン
                    MitViewModel.BtnRowChuKei = Display.BTN_ROW_CHU_KEI;
                    //中大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowChuKei = Display.BTN_ROW_CHU_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_T);

                    //大大計ボタン
                    MitViewModel.BtnRowDaiKei = Display.BTN_ROW_DAI_KEI;
                    //大大計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowDaiKei = Display.BTN_ROW_DAI_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_U);

                    //総計ボタン
                    MitViewModel.BtnRowGoKei = Display.BTN_ROW_GO_KEI;
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowGoKei = Display.BTN_ROW_GO_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_3);

                    //総計ボタン
                    MitViewModel.BtnRowKaiKei = Display.BTN_ROW_KAI_KEI;
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowKaiKei = Display.BTN_ROW_KAI_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_4);

                    //総計ボタン
                    MitViewModel.BtnRowSoKei = Display.BTN_ROW_SO_KEI;
                    //総計ボタン(ツールチップ)
                    MitViewModel.TipBtnRowSoKei = Display.BTN_ROW_SO_KEI + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_5);
                    // The default branch does not assign the DaiDaiKei5 to DaiDaiKei9 properties
                    // either.
                    break;
            }
            //参考計ボタン
            MitViewModel.BtnRowSankoKei = Display.BTN_ROW_SANKO_KEI;

            //消費税行ボタン
            MitViewModel.BtnConsumptionTax = Display.BTN_CONSUMPTION_TAX;

            //状態
            MitViewModel.TxtState = Display.TXT_STATE;
            //ｸﾞﾙｰﾌﾟ・連動解除ボタン
            MitViewModel.BtnRowRelationOff = Display.BTN_RELATION_OFF;
            //ｸﾞﾙｰﾌﾟ改ページボタン
            MitViewModel.BtnRowKaiPage = Display.BTN_ROW_KAI_PAGE;
            //Noなしボタン
            MitViewModel.BtnNoNumber = Display.BTN_NO_NUMBER;
            //明細ボタン
            MitViewModel.BtnMeisai = Display.BTN_MEISAI;

            //数式
            MitViewModel.TxtFormula = Display.TXT_FORMULA;
            //数式クリアボタン
            MitViewModel.BtnClearFormula = Display.BTN_CLEAR_FORMULA;

            //チェック
            MitViewModel.TxtCheck = Display.TXT_CHECK;
            //単価チェックボタン
            MitViewModel.BtnCheckTanka = Display.BTN_CHECK_TANKA;
            //数量チェックボタン
            MitViewModel.BtnCheckSuryo = Display.BTN_CHECK_SURYO;

            //端数処理
            MitViewModel.TxtUpdate = Display.TXT_UPDATE;
            //端数調整
            MitViewModel.BtnHasuchosei = Display.BTN_HASUCHOSEI;
            //オプションによって表示切替
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KANSAI)
            {
                // Only KANSAI shows the rounding-adjustment button. Unlike most option checks in
                // this method, both branches assign a value, so each call resets the visibility to
                // match the current option code.
                MitViewModel.BtnHasuchoseiVisibility = Visibility.Visible;
            }
            else
            {
                // Every other option uses Collapsed rather than Hidden. In WPF, Collapsed also
                // removes the button from the ribbon layout instead of leaving an empty slot.
                MitViewModel.BtnHasuchoseiVisibility = Visibility.Collapsed;
            }

            //割掛ボタン
            MitViewModel.BtnWarikake = Display.BTN_WARIKAKE;
            //割掛ボタン(ツールチップ)
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KYOKATSU)
            {
                // For KYOKATSU, the markup tooltip names Shift+F3 instead of Ctrl+G. The context
                // hint assigned after this if/else is Ctrl+G for every option, so under KYOKATSU
                // the tooltip and the context menu name different keys.
                MitViewModel.TipBtnWarikake = Display.BTN_WARIKAKE + getToolTipDescription(Display.TXT_KEY_SHIFT, Display.TXT_KEY_F3);
                // TipBtnGyoushabetsu is assigned only in this branch. For every other option, the
                // vendor-classification button gets its caption earlier in this method but no
                // tooltip here.
                MitViewModel.TipBtnGyoushabetsu = Display.BTN_GYOUSHABETSU_BUNRUI + getToolTipDescription(Display.TXT_KEY_SHIFT, Display.TXT_KEY_F1);
            }
            else
            {
                // Every option other than KYOKATSU names Ctrl+G, the same key as the context hint
                // set next.
                MitViewModel.TipBtnWarikake = Display.BTN_WARIKAKE + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_G);
            }
            //割掛ボタン(コンテキスト)
            MitViewModel.IgtBtnWarikake = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_G);

            //ｼﾐｭﾚｰｼｮﾝ
            MitViewModel.BtnSimulation = Display.BTN_SIMULATION;
            //単価
            MitViewModel.BtnSimulationTanka = Display.BTN_SIMULATION_TANKA;
            //数量
            MitViewModel.BtnSimulationSuryo = Display.BTN_SIMULATION_SURYO;
            //金額
            MitViewModel.BtnSimulationSogaku = Display.BTN_SIMULATION_SOGAKU;
            //グループ別
            MitViewModel.BtnSimulationGroup = "グループ別シミュレーション";

            //グループ別集計表
            MitViewModel.BtnShukeiGroupRef = Display.BTN_REF_SHUKEI_GROUP;
            //再集計
            MitViewModel.BtnSaiShukei = Display.BTN_SAI_SHUKEI;
            //本店複写
            MitViewModel.BtnCopyMototei = Display.BTN_COPY_MOTOTEI;
            //本店複写(本店列のみ複写)
            MitViewModel.BtnCopyMototei_Zennomex_CS = Display.BTN_COPY_MOTOTEI_RETSU_COPY;
            //本店複写 コメント行は本店単位備考複写
            MitViewModel.BtnCopyTaniBikou = Display.BTN_COPY_MOTOTEI_TANI_BIKOU;

            //代価率変更結果画面表示ボタン
            MitViewModel.BtnReturnKakeritsu = Display.WIN_E010_270;

            //本店列クリア
            MitViewModel.BtnClearMototei = Display.BTN_CLEAR_MOTOTEI;
            //オプションによって表示切替
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KANSAI)
            {
                // This runs after the default BtnClearMototei assignment just above and overwrites
                // it for KANSAI with the _N text. Moving this check above that line would let the
                // default text win.
                MitViewModel.BtnClearMototei = Display.BTN_CLEAR_MOTOTEI_N;
            }

            //単価マスタ自動登録
            MitViewModel.BtnAutoSetTankaMaster = Display.BTN_AUTO_SET_TANKA_MASTER;

            //－変換
            MitViewModel.BtnConvMinus = Display.BTN_CONV_MINUS;
            //－変換(ツールチップ)
            MitViewModel.TipBtnConvMinus = Display.BTN_CONV_MINUS + getToolTipDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_L);
            //－変換(コンテキスト)
            MitViewModel.IgtBtnConvMinus = getMenuItemDescription(Display.TXT_KEY_CTRL, Display.TXT_KEY_L);

            //区切り除く
            MitViewModel.BtnRemoveComma = Display.BTN_REMOVE_COMMA;

            //明細内訳
            MitViewModel.BtnMeisaiTotal = Display.BTN_MEISAI_TOTAL;
            //少数一括変換
            MitViewModel.BtnChangeShosuIkatsu = Display.WIN_E010_330;

            //削除
            MitViewModel.TxtDelete = Display.TXT_DELETE;
            //数量ゼロ削除
            MitViewModel.BtnDelSuryoZero = Display.BTN_DEL_SURYO_ZERO;
            //コメントP全行削除
            MitViewModel.BtnDelCommentPAll = Display.BTN_DEL_COMMENTP_ALL;
            //少数のゼロを削除
            MitViewModel.BtnDelShosuZero = Display.BTN_DEL_SHOSU_ZERO;

            //変換
            MitViewModel.TxtConvert = Display.TXT_CONVERT;
            //名称規格⇔摘要
            MitViewModel.BtnConvMeishoKikaku = Display.BTN_CONV_MEISHOTEKIYO;
            //文字数32→20
            MitViewModel.BtnConvStringTo32 = Display.BTN_CONV_STRING_32;
            //文字数20→32
            MitViewModel.BtnConvStringTo20 = Display.BTN_CONV_STRING_20;

            //半角空白除削除
            MitViewModel.BtnCutSpace = Display.BTN_CUT_SPACE;

            //単価セット
            MitViewModel.TxtTankaSetDisp = Display.TXT_TANKASET_GROUP;
            //単価セット表示
            MitViewModel.BtnTankaSetDisp = Display.BTN_TANKASET_DISP;

            //原価率逆引＋一括計算
            MitViewModel.BtnGenkaisoNebikiIkatsuKeisan = Display.BTN_GENKAISO_NEBIKI_IKATSU_KEISAN;
            //0チェック
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SJ)
            {
                // Only the SJ option gets this zero-check caption, a hard-coded literal. Other
                // options leave BtnZeroCheck unassigned in this method.
                MitViewModel.BtnZeroCheck = "0チェック";
            }

            //ウィンドウ
            MitViewModel.TxtWindow = Display.TXT_WINDOW;
            //カーソル横移動ボタン
            MitViewModel.BtnMoveVerticalOnOff = Display.BTN_MOVE_VERTICAL_ON;
            //ウィンドウ枠固定ボタン
            MitViewModel.BtnFixWindowFrmOnOff = Display.BTN_FIX_WINDOW_FRM_OFF;
            //新規ウィンドウで開く
            MitViewModel.BtnWindowNewOpen = Display.BTN_WINDOW_NEW_OPEN;

            //細目位置↔上段揃え
            MitViewModel.BtnSayuAlignment = Display.BTN_SAYU_ALIGNMENT;

            //上下段位置↔上段揃え
            MitViewModel.BtnJogeAlignment = Display.BTN_JOGE_ALIGNMENT;

            //タイハイスクロール
            MitViewModel.BtnTaihiScrollOnOff = Display.BTN_TAIHI_SCROLL_ON;

            //編集モード
            //チェックボックスに表示
            MitViewModel.TxtHenshuOnOff = "編集モード";
            //編集モードボタン
            MitViewModel.BtnHenshuOnOff = Display.BTN_HENSHU_ONOFF;

            //協力会社参照ボタン
            MitViewModel.BtnKyouryokuGyoushaOnOff = Display.BTN_KYOURYOKUGYOUSHA_OFF;

            //一括
            MitViewModel.BtnIkatsu = Display.BTN_IKATSU;
            //一括
            MitViewModel.TxtIkatsu = Display.TXT_IKATSU;
            //クリアボタン
            MitViewModel.BtnIkatsuClear = Display.BTN_IKATSU_CLEAR;
            //ソートボタン
            MitViewModel.BtnIkatsuSort = Display.BTN_SORT_SAVE;

            //内訳記号設定
            MitViewModel.BtnUchiwakeKigoMenu = Display.BTN_UCHIWAKEKIGO_SET;
            //上段
            MitViewModel.BtnKigoUpper = Display.BTN_KIGO_UPPER;
            //下段
            MitViewModel.BtnKigoLower = Display.BTN_KIGO_LOWER;
            //ローマ数字
            MitViewModel.BtnKigoRomeNum = Display.BTN_KIGO_ROME_NUMBER;
            //全角数字
            MitViewModel.BtnKigoFullNum = Display.BTN_KIGO_FULL_NUMBER;
            //半角数字
            MitViewModel.BtnKigoHalfNum = Display.BTN_KIGO_HALF_NUMBER;
            //アルファベット大文字
            MitViewModel.BtnKigoAiu = Display.BTN_KIGO_AIU;
            //いろは
            MitViewModel.BtnKigoIroha = Display.BTN_KIGO_IROHA;

            //数量取込
            //数量取込
            MitViewModel.TxtTakeData = Display.TXT_TAKE_DATA;
            //取込データ整形ボタン
            MitViewModel.BtnTakeDataChange = Display.BTN_TAKE_DATA_CHANGE;
            //不要コメント削除ボタン
            MitViewModel.BtnDelTakeComment = Display.BTN_TAKE_COMMENT_DEL;
            //取込済みデータ削除ボタン
            MitViewModel.BtnClearTakeNormal = Display.BTN_TAKE_NORMAL_CLEAR;
            //取込済みエラー削除ボタン
            MitViewModel.BtnClearTakeErr = Display.BTN_TAKE_ERR_CLEAR;

            //設備意匠物
            //設備意匠物
            MitViewModel.BtnIshikimono = Display.BTN_SETSUBI_ISHIKIMONO;
            //設備意匠物
            MitViewModel.TxtIshikimono = Display.TXT_SETSUBI_ISHIKIMONO;
            //設備意匠物作成ファイル実行ボタン
            MitViewModel.BtnCreateIshikimonoexe = Display.BTN_ISHIKIMONO_EXE;
            //設備意匠物作成ボタン
            MitViewModel.BtnCreateIshikimono = Display.BTN_ISHIKIMONO_CREATE;

            //自動計算
            MitViewModel.TxtAutoCalc = Display.TXT_AUTO_CALC;
            //自動計算
            MitViewModel.BtnAutoCalcOnOff = Display.BTN_AUTO_CALC_OFF;

            //マスタ登録
            //オプション
            MitViewModel.BtnOption = Display.BTN_OPTION;
            //マスタ登録
            MitViewModel.TxtMasterEntry = Display.TXT_MASTER_ENTRY;
            //積算明細学習登録ボタン
            MitViewModel.BtnEntryGakushuMaster = Display.BTN_MEISAIGAKUSHU_ENTRY;
            //文字認識再反映
            MitViewModel.BtnCharacterRecognitionReapplication = Display.BTN_CHAR_REAPPLY;
            //単位変換登録ボタン
            MitViewModel.BtnEntryTaniHenkanMaster = Display.BTN_TANIHENKAN_ENTRY;

            //物件設定
            MitViewModel.BtnBukenSetei = string.Format(Display.TXT_BUKEN_SETTINGS, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //Excel版 鏡作成
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KANSAI)
            {
                // KANSAI labels the cover-creation button with the WIN_C031_020 window title
                // constant, so renaming that window's title also renames this button for KANSAI.
                MitViewModel.BtnHyoshiKagami = Display.WIN_C031_020;
            }
            else
            {
                // Every other option uses TXT_KAGAMI_YOKOSHO. Both branches assign, so the caption
                // always matches the current option code.
                MitViewModel.BtnHyoshiKagami = Display.TXT_KAGAMI_YOKOSHO;
            }
            //番号マスタ
            MitViewModel.BtnMstBango = Display.TXT_BANGO_MASTER;
            //単位マスタ
            MitViewModel.BtnMstTani = Display.TXT_TANI_MASTER;
            //端数処理区分マスタ
            MitViewModel.BtnMstHasu = Display.TXT_HASU_CHOSEI_KBN_MASTER;
            //協力会社リストマスタ
            MitViewModel.BtnMstKyouryokuGyousha = Display.TXT_KYOURYOKU_GYOUSHA_MASTER;

            //セル背景色
            MitViewModel.TxtColor = Display.TXT_BACK_COLOR;
            //色クリアボタン
            MitViewModel.BtnClearColor = Display.BTN_UNDO;
            //画面へ反映ボタン
            MitViewModel.BtnSetColor = Display.BTN_HANEI;
            //上段
            MitViewModel.TxtColorUpper = Display.TXT_JODAN;
            //下段
            MitViewModel.TxtColorLower = Display.TXT_GEDAN;

            //文字数指定
            MitViewModel.TxtLengthSetting = Display.TXT_STRING_LENGTH;
            //名称欄文字数ボタン
            MitViewModel.BtnMeishoLength = Display.BTN_NAME_LENGTH;
            //摘要欄文字数ボタン
            MitViewModel.BtnTekiyoLength = Display.BTN_TEKIYO_LENGTH;
            //指定なし
            MitViewModel.TxtLengthNone = Display.TXT_LENGTH_NONE;
            //20回
            MitViewModel.TxtLength20 = Display.TXT_LENGTH_20;
            //32回
            MitViewModel.TxtLength32 = Display.TXT_LENGTH_32;
            //28回
            MitViewModel.TxtLength28 = Display.TXT_LENGTH_28;
            //64回
            MitViewModel.TxtLength64 = Display.TXT_LENGTH_64;

            //付箋色
            if (((App)Application.Current).SystemType == 0)
            {
                // SystemType 0 gets the sticky-note colour group caption. Other system types get
                // TXT_CELL_CLR instead. The sticky-note buttons below are labelled the same for
                // every system type.
                MitViewModel.TxtFusenColor = Display.TXT_FUSEN_COLOR;
            }
            else
            {
                // This else covers every SystemType other than 0, the same split used by the
                // export, row-insert and row-delete branches above.
                MitViewModel.TxtFusenColor = Display.TXT_CELL_CLR;
            }
            //付箋1
            MitViewModel.BtnFusen1 = Display.BTN_FUSEN_1;
            //付箋2
            MitViewModel.BtnFusen2 = Display.BTN_FUSEN_2;
            //名称
            MitViewModel.BtnFusenMeisho = Display.BTN_FUSEN_MEISHO;

            //修正
            MitViewModel.TxtSeteiOnOff = Display.TXT_SETEI_ON_OFF;

            //歩掛複利
            //歩掛複利
            MitViewModel.TxtHoteiFukuri = Display.TXT_HOTEI_FUKURI;
            // The multiplier group caption on the line above and this button come from separate
            // Display constants, so each can be reworded on its own.
            MitViewModel.BtnHoteiFukuri = Display.BTN_HOTEI_FUKURI;

            //確認
            MitViewModel.TxtKakunin = Display.TXT_KAKUNIN;
            // The login-information button sits in the confirmation group whose caption is set
            // just above.
            MitViewModel.BtnLoginInf = Display.BTN_LOGIN_INF;

            //参照
            MitViewModel.BtnReference = Display.BTN_REFERENCE;

            //選択
            MitViewModel.TxtSentaku = Display.TXT_SENTAKU;
            //科目選択
            MitViewModel.TxtTankaKotei = Display.TXT_TANKAKOTEI_FLG;
            // The subject-selection button is labelled with window E011_010's title constant, so
            // the button caption and that window's title change together.
            MitViewModel.BtnKamokuSentaku = Display.WIN_E011_010;
            // F1 is also given as the context hint of the master-reference button below, so both
            // menu entries name the same key.
            MitViewModel.IgtBtnKamokuSentaku = Display.TXT_KEY_F1;    //コンテキスト表示用

            //部材選択
            MitViewModel.BtnBuzaiSentaku = Display.WIN_E012_010;

            //シミュレーション
            MitViewModel.TxtSimulation = Display.WIN_F010_010;
            //シミュレーション表示
            MitViewModel.BtnSimulationScreen = Display.WIN_F010_010;

            //協力会社比較
            MitViewModel.TxtKyoryokugaishaHikaku = Display.WIN_G080_010;
            //協力会社比較表示
            MitViewModel.BtnKyoryokugaishaHikakuScreen = Display.WIN_G080_010;
            //電気表示
            MitViewModel.BtnKyoryokugaishaHikakuScreen_denki = Display.TXT_DENKI;
            //衛生表示
            MitViewModel.BtnKyoryokugaishaHikakuScreen_eisei = Display.TXT_EISEI;
            //空調表示
            MitViewModel.BtnKyoryokugaishaHikakuScreen_kucho = Display.TXT_KUCHO;

            //マスタ参照
            //マスタ参照
            MitViewModel.BtnMasterReference = Display.BTN_REFERNCE_MASTER;
            //科目細目選択
            MitViewModel.IgtBtnMasterReference = Display.TXT_KEY_F1;
            //科目
            MitViewModel.BtnMasterKamokuSaimoku = Display.BTN_KAMOKU_SAIMOKU;
            //部位
            MitViewModel.BtnMasterBui = Display.BTN_BUI;
            //材料
            MitViewModel.BtnMasterZairyo = Display.BTN_ZAIRYO;
            //規格
            MitViewModel.BtnMasterKikaku = Display.BTN_KIKAKU;


            // For JAC, TXT_KENCHIKU_KAKKO is appended to three master captions. Each of the three
            // was assigned fresh earlier in this same call, so the += adds the suffix once per
            // call and does not build up if setWindowText runs again. This block has to stay after
            // those assignments. Placed before them, the suffix would be overwritten.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JAC)
            {
                // The master-reference menu button itself gets the suffix, as well as two of its
                // items.
                MitViewModel.BtnMasterReference += Display.TXT_KENCHIKU_KAKKO;
                // Only the material and standard entries are suffixed. The subject, part and the
                // entries assigned after this block (Bubun, Type, Heya, Tanka, GaibuTanka) keep
                // their plain captions.
                MitViewModel.BtnMasterZairyo += Display.TXT_KENCHIKU_KAKKO;
                // The standard-entry caption likewise receives the appended suffix, completing the
                // three suffixed captions.
                MitViewModel.BtnMasterKikaku += Display.TXT_KENCHIKU_KAKKO;
            }

            //部分
            MitViewModel.BtnMasterBubun = Display.BTN_BUBUN;
            //Type
            MitViewModel.BtnMasterType = Display.BTN_TYPE;
            //部屋
            MitViewModel.BtnMasterHeya = Display.BTN_HEYA;
            //単価
            MitViewModel.BtnMasterTanka = Display.BTN_TANKA;
            //外部単価
            MitViewModel.BtnMasterGaibuTanka = Display.BTN_GAIBU_TANKA;

            //単価マスタ登録
            MitViewModel.BtnRegistTankaMaster = Display.BTN_REGIST_TANKA_MASTER;

            //他物件参照
            MitViewModel.TxtBuken = string.Format(Display.TXT_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //同一物件参照表示切替ボタン
            MitViewModel.BtnSameBukenReference = string.Format(Display.BTN_ZIBUKEN_SANSYO, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //他物件参照表示切替ボタン
            MitViewModel.BtnOtherBukenReference = string.Format(Display.BTN_TABUKEN_SANSYO, CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //部材更新
            //部材更新
            MitViewModel.TxtBuzaiUpdate = Display.TXT_BUZAIUPDATE;
            //単価更新
            MitViewModel.BtnBuzaiUpdate1 = Display.WIN_E012_011;
            //数量更新
            MitViewModel.BtnBuzaiUpdate2 = Display.WIN_E012_012;
            //金額更新
            MitViewModel.BtnBuzaiUpdate3 = Display.WIN_E012_013;
            //単複行更新
            MitViewModel.BtnBuzaiUpdate4 = Display.WIN_E012_014;
            //部材更新入力モードボタン
            MitViewModel.BtnBuzaiInsertOnOff = Display.WIN_E012_015;
            //部材更新自動切替
            MitViewModel.BtnUpdateAuto = Display.BTN_AUTO;
            //部材更新手動切替
            MitViewModel.BtnUpdateManual = Display.BNT_MANUAL;
            //部材更新切り替え時隠し
            MitViewModel.BtnUpdateHide = Display.BTN_MITSUMORI_HIDE;
            //解除
            MitViewModel.BtnUpdateOff = Display.BTN_MODE_OFF;

            //排除
            MitViewModel.TxtHaijoSetei = Display.TXT_HAIJO_SETEI;

            //排除
            MitViewModel.BtnHaijo = Display.BTN_MITSUMORI_HIDE;

            //項目設定
            MitViewModel.TxtKoumokuSetei = Display.TXT_KOUMOKUSETEI;
            //項目表示設定
            MitViewModel.BtnKoumokuSeteiMenu = Display.WIN_E012_017;

            //データチェック
            MitViewModel.TxtDataCheck = Display.WIN_E012_030;
            // The data-check group caption on the line above and this button share the window
            // title WIN_E012_030, so both read the same.
            MitViewModel.BtnDataCheck = Display.WIN_E012_030;

            //抽出
            MitViewModel.TxtMitsumoriHide = Display.WIN_E012_040;
            //見積もり排除
            MitViewModel.BtnMitsumoriHide = Display.WIN_E012_040;

            //下見積もりボタン
            MitViewModel.BtnShitamitsumori = Display.BTN_SHITAMITSUMORI;
            //下見積もり(テキスト)
            MitViewModel.TxtShitamitusmori = Display.TXT_SHITAMITSUMORI;
            //業者見積比較
            MitViewModel.BtnGyoshaMitsuHikaku = Display.BTN_GYOSHA_MITSU_HIKAKU;
            //見積返却
            MitViewModel.BtnMitsumoriReturn = Display.BTN_MITSU_RETURN;
            //見積依頼書出力
            MitViewModel.BtnMitsuIraiOutput = Display.BTN_OUTPUT_MITSU_IRAI;
            //他物件で選択した掛率を登録する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SJ)
            {
                // Only the SJ option gets the rate-edit caption, a hard-coded literal.
                // BtnKakeritsuHenshu is left unassigned for other options.
                MitViewModel.BtnKakeritsuHenshu = "掛率編集";
            }

            //業者リストタブ
            //業者リスト
            MitViewModel.TxtGyosha = Display.TXT_GYOSHA;
            //見積取込ボタン
            MitViewModel.BtnTakeInMitsuFile = Display.BTN_TAKE_IN_MITSU_FILE;
            //業者保存ボタン
            MitViewModel.BtnGyoshaSave = Display.BTN_GYOSHA_SAVE;
            //掛率更新ボタン
            MitViewModel.BtnRateChange = Display.BTN_RATE_CHANGE;
            //単価採用ボタン
            MitViewModel.BtnTankaSaiyo = Display.BTN_TANKA_SAIYO;
            //採用解除ボタン
            MitViewModel.BtnSaiyoDel = Display.BTN_SAIYO_DEL;
            //業者クリアボタン
            MitViewModel.BtnGyoshaClear = Display.BTN_GYOSHA_CLEAR;
            //見積比較表Excel出力ボタン
            MitViewModel.BtnMitsuHikakuExcel = Display.BTN_MITSUHIKAKU_EXCEL;
            //対象業者表示ボタン
            MitViewModel.BtnGyoshaTaisho = Display.BTN_GYOSHA_TAISHO;
            //他物件業者取込タブ
            //業者検索
            MitViewModel.BtnGyoshaSearch = Display.BTN_GYOSHA_SEARCH;

            //査定比較
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SJ)
            {
                //査定比較
                MitViewModel.BtnSateiHikaku = "査定比較";
            }

            //下見積もり画面タブ
            //表示切替
            MitViewModel.TxtShitamitusmoriDisp = Display.TXT_DISP_FLG;
            //全列を初期幅表示ボタン
            MitViewModel.BtnSpreadDefaultWidthShitamitsumori = Display.BTN_SPREAD_DEFAULT_WIDTH;

            //科目別集計タブ
            //科目別集計
            MitViewModel.TxtKamokubetsu = Display.TXT_KAMOKUBETSU_SHUKEI;
            //科目別集計
            MitViewModel.BtnKamokubetsu = Display.BTN_KAMOKUBETSU_SHUKEI;

            //すべて選択ボタン
            MitViewModel.BtnSelectAll = Display.BTN_SELECT_ALL;
            //すべて解除ボタン
            MitViewModel.BtnClearAll = Display.BTN_CLEAR_ALL;

            //科目別集計下見積タブ
            //実行
            MitViewModel.TxtExecute = Display.TXT_EXECUTION;
            //実行ボタン
            MitViewModel.BtnExecute = Display.BTN_EXECUTION;
            //条件選択ボタン
            MitViewModel.BtnJoken = Display.BTN_JOKEN;
            //チェック
            MitViewModel.BtnCheck = Display.BTN_CHECKED;
            //チェック解除
            MitViewModel.BtnUnCheck = Display.BTN_UNCHECKED;


            //OneClickLCA連携
            MitViewModel.TxtOneClickLCA = "OneClickLCA連携";
            //OneClickLCA
            MitViewModel.BtnOneClickLCA = "OneClickLCA";

            //ヘルプ
            //ヘルプ
            MitViewModel.TxtHelp = Display.BTN_FAQ;
            //取扱説明書
            MitViewModel.BtnKeySosa = Display.BTN_KEY_SOSA;
            //FAQ
            MitViewModel.BtnFaq = Display.TXT_FAQ;

            //全ツリー表示
            //削除
            MitViewModel.BtnDelete = Display.BTN_DELETE;
            //詳細
            MitViewModel.BtnDetail = Display.BTN_DETAIL;
            //排除
            MitViewModel.BtnEliminate = Display.BTN_ELIMINATE;
            //排除セット
            MitViewModel.BtnSetEliminate = Display.BTN_SET_ELIMINATE;
            //排除解除
            MitViewModel.BtnUnsetEliminate = Display.BTN_UNSET_ELIMINATE;
            //選択行排除
            MitViewModel.BtnSelectEliminate = Display.BTN_SELECT_ELIMINATE;

            //順表示
            MitViewModel.BtnForwardView = Display.BTN_FORWARD_VIEW;
            //逆表示
            MitViewModel.BtnBackwardView = Display.BTN_BACKWARD_VIEW;

            //部材選択
            MitViewModel.BtnSelComponent = Display.WIN_E012_010;

            //部材更新
            MitViewModel.BtnWriteComponent = Display.BTN_BUZAIUPDATE;

            //ツリー全て開く
            MitViewModel.BtnTreeOpen = Display.BTN_ALL_OPEN;
            //ツリー全て閉じる
            MitViewModel.BtnTreeClose = Display.BTN_ALL_CLOSE;
            // The tree's Excel-import caption is assigned only for the SJ option. For other
            // options this method leaves BtnTreeExcelImport_DALRIVO as it was, while the
            // level-move buttons that follow are labelled for every option.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SJ)
            {
                //Excel取込
                MitViewModel.BtnTreeExcelImport_DALRIVO = Display.BTN_EXCEL_IMPORT;
            }
            //階層移動ボタン
            MitViewModel.BtnKaisoIdoUp = Display.BTN_KAISO_IDO_UP;
            //階層移動ボタン
            MitViewModel.BtnKaisoIdoDown = Display.BTN_KAISO_IDO_DOWN;

            //メインメニュー
            (appMenu as Infragistics.Windows.Ribbon.MenuToolBase).Caption = Display.MENU_HOME;

            //リボンのヘッダ文字
            //おきにいり
            escOkiniiriTab.Header = Display.BTN_OKINIIRI;
            //ファイル
            escFileTab.Header = Display.BTN_FILE;
            //編集
            escEditTab.Header = Display.BTN_EDIT;
            //表示
            escViewTab.Header = Display.BTN_VIEW;
            //一括
            escIkatsuTab.Header = Display.BTN_IKATSU;
            //設備意匠物
            escIshikimonoTab.Header = Display.BTN_SETSUBI_ISHIKIMONO;
            //オプション
            escOptionTab.Header = Display.BTN_OPTION;
            //参照
            escReferenceTab.Header = Display.BTN_REFERENCE;
            //部材更新
            escBuzaiUpdateTab.Header = Display.BTN_BUZAIUPDATE;
            //ヘルプ
            escHelpTab.Header = Display.BTN_HELP;
            //コンテキストメニューの表示文字
            //おきにいり
            comOkiniiriTab.Header = Display.BTN_OKINIIRI;
            //ファイル
            comFileTab.Header = Display.BTN_FILE;
            //編集
            comEditTab.Header = Display.BTN_EDIT;
            //表示
            comViewTab.Header = Display.BTN_VIEW;
            //属性
            comAttributeTab.Header = Display.BTN_ATTRIBUTE;
            //明細
            comMeisaiTab.Header = Display.BTN_MEISAI;
            //オプション
            comOptionTab.Header = Display.BTN_OPTION;
            //参照
            comReferenceTab.Header = Display.BTN_REFERENCE;
            //下見積
            comShitamitsumoriTab.Header = Display.BTN_SHITAMITSUMORI;
            //下見積表示
            comShitamitsumoriDispTab.Header = Display.BTN_DISPLAY;
            //科目別集計
            comKamokubetsuTab.Header = Display.BTN_KAMOKUBETSU_SHUKEI;
            //科目別集計下見積案件
            comKamokubetsuShitaMitsumoriTab.Header = Display.BTN_SHITAMITSUMORI;
            //シミュレーション
            comSimulationTab.Header = Display.BTN_SIMULATION;
            //単価マスタ自動登録
            comUpdateTankaJidoTab.Header = Display.BTN_AUTO_SET_TANKA_MASTER;
            //ヘルプ
            comHelpTab.Header = Display.BTN_FAQ;

            //倍太線表示状態設定
            this.setHaitaViewType();

            //画面下部分の注記を設定する
            SetStatusUwagaki();

        }
        #endregion

    }
}
