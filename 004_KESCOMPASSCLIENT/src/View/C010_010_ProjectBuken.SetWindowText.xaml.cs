/*
 * Fills in every caption, header and title on the case tree window's ribbon, application menu and
 * tree context menus from Resource.Display strings. It then adjusts visibility, enabled state and
 * command wiring from the App's OptionCode and SystemType, its server connection, and the
 * STAND_ALONE_FLG and CLOUD_SERVER_FLG settings. The generic captions come first and the option
 * blocks later, so option-specific text such as the valsatec or veldevia overrides replaces the
 * generic text, and where a control is set twice the last assignment wins. Each option block
 * compares the same single OptionCode value, so at most one of the valsatec, norrenix, veldevia
 * and galnedex blocks runs, while the system-type, connection and stand-alone checks apply on top
 * of whichever option matched. Commands bound here pair a new C010_010_ProjectBukenExec or
 * C010_010_ButtonClickMove for this window with an EXEC_TYPE parameter that selects the action.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.IO.Compression;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using IG_CLIENT_CUSTOM;
using System.Reflection.Emit;
using Infragistics.Windows.Ribbon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件ツリー画面
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {

        /// <summary>
        /// 画面の文言を表示する
        /// </summary>
        public override void setWindowText()
        {
            //メニュー-ホーム
            this.home.Caption = Resource.Display.MENU_HOME;

            // The title is built with String.Format, so the PJ_BUKEN_txt_Project and
            // PJ_BUKEN_txt_Buken terms from CaptionChangeUtility fill the placeholders of
            // WIN_C010_010 in that order. Changing those terms renames the window without touching
            // the resource, and the same two terms feed the other formatted captions below.
            this.Title = String.Format(K_ESCOMPASS_CLIENT.Resource.Display.WIN_C010_010, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //OKボタン
            this.ok.Content = Resource.Display.BTN_OK;
            //キャンセルボタン
            this.cancal.Content = Resource.Display.BTN_CANCEL;

            //メニュー-ファイル
            this.file.Header = Resource.Display.BTN_FILE;
            //▼新規       
            this.fileNew.Caption = Resource.Display.TXT_NEW;
            //フォルダー登録
            this.projectSave.Caption = Resource.Display.BTN_FOLDER_SAVE;
            //プロジェクト登録
            this.oyaBukenSave.Caption = String.Format(Resource.Display.BTN_PROJECT_SAVE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
            //案件登録
            this.bukenSave.Caption = String.Format(Resource.Display.BTN_BUKEN_SAVE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //▼編集       
            this.fileEdit.Caption = Resource.Display.TXT_EDIT;
            //プロジェクト編集
            this.bukenEdit.Caption = Resource.Display.BTN_PROJECT_EDIT;
            //総括KG内訳
            this.sokatsuKgUchi.Caption = Resource.Display.BTN_SOKATSU_KG_UCHIWAKE;
            
            //切取
            this.bukenCut.Caption = Resource.Display.BTN_CUT;
            //複写
            this.bukenCopy.Caption = Resource.Display.BTN_COPY;
            //貼付
            this.bukenPaste.Caption = Resource.Display.BTN_PASTE;
            //削除
            this.bukenDelete.Caption = Resource.Display.BTN_DELETE;
            //添付ファイル
            this.attachFile.Caption = Resource.Display.TXT_ATTACH_FILE;
            //アップロード
            this.upLoad.Caption = Resource.Display.BTN_UPLOAD;
            //案件表
            this.fileTable.Caption = Resource.Display.BTN_FILE_TABLE;
            //仮登録検索
            this.searchTempFile.Caption = Resource.Display.BTN_SEARCH_TEMP_FILE;
            //▼保守ツール
            this.fileTool.Caption = Resource.Display.TXT_TOOL;
            //▼ゴミ箱
            //開く
            this.gomibakoOpen.Caption = Resource.Display.BTN_TRASH_OPEN;
            //クリア
            this.gomibakoClear.Caption = Resource.Display.BTN_TRASH_CLAER;
            //▼データサイズチェック
            this.checkDataSize.Caption = Resource.Display.BTN_CHECK_DATA_SIZE;

            //メニュー-表示
            this.view.Header = Resource.Display.BTN_VIEW;
            //▼表示列パターン 
            //表示列パターン
            this.dispColGroup.Caption = Resource.Display.TXT_HYOJI_RETSU_PATTERN;
            //表示列パターンの保存
            this.dispColPtn.Caption = Resource.Display.BTN_SAVE_VIEW_COL_PAT;
            
            //▼ソート・フィルタ    
            this.viewSortFilter.Caption = Resource.Display.TXT_SORT_FILTER;
            //ソートON／OFF
            this.sortOnOff.Caption = Resource.Display.BTN_SORT_OFF;
            //フィルタON／OFF
            this.filterOnOff.Caption = Resource.Display.BTN_FILTER_OFF;
            //▼表示　レベル
            this.viewLevel.Caption = Resource.Display.TXT_VIEW_LEVEL;
            //全案件
            this.bukenViewKojinAll.Caption = String.Format(Resource.Display.BTN_ALL_BUKEN, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);

            //▼絞込検索
            this.searchShiborikomi.Caption = Resource.Display.TXT_SEARCH_SHIBORIKOMI;
            //検索
            this.search.Caption = Resource.Display.BTN_SEARCH;
            //再検索
            this.retrySearch.Caption = Resource.Display.TXT_RETRY_SEARCH;
            
            //▼絞込み
            this.shiborikomi.Caption = Resource.Display.TXT_SHIBORIKOMI;
            //絞込み解除
            this.shiborikomiClear.Caption = Resource.Display.TXT_SHIBORIKOMI_CLEAR;

            //CSV出力
            this.appMenuCsvOutput.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CSV_OUTPUT;

            //Excel出力
            this.appMenuExcelOutput.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXCEL_OUTPUT;

            // Only the caption and header are set under this option check. The matching Visible
            // assignment for appMenuGenkaSystemOutput happens at the end of the method under the
            // same condition, so both places must change together if the option test changes.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS委託_原価システム出力)
            {
                //原価システム出力
                this.appMenuGenkaSystemOutput.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_GENKA_SYSTEM_OUTPUT;
                // bkGenkaSystemOutput gets its header here, but nothing in this method sets its
                // visibility.
                this.bkGenkaSystemOutput.Header = K_ESCOMPASS_CLIENT.Resource.Display.BTN_GENKA_SYSTEM_OUTPUT;
            }


            //メニュー-ツール
            //取込
            this.appMenuImport.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_IMPORT;
            //書出
            this.appMenuExport.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_EXPORT;
            //クラウド WANのデータ容量を軽量化
            this.appMenuReduceData.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_REDUCE_CAPACITY;

            //メニュー-終了
            this.appMenuClose.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;

            //メニュー-印刷
            //● 案件内容プレビュー
            this.print.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_PRINT;

            //COMPASS案件情報書き出し
            this.printGaiyoBukken.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_BUNSEKI_INF_PRINT;
            //▼外用分析比較
            //外用分析比較出力
            this.printGaiyoBukkenCompare.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OUTPUT_GAIYO_BUNSEKI_COMPARE;
            //▼グラフ出力
            this.printGraph.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OUTPUT_GRAPH;

            //メニュー-外部連携
            //外部連携
            this.renkei.Caption = K_ESCOMPASS_CLIENT.Resource.Display.TXT_GAIBU_RENKEI;           
            //VE案件検索
            this.veanken.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_VE_SEARCH;
            //▼月報検索
            this.monthlyReportGroup.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_MONTHLY_REPORT;
            //月報検索
            this.monthlyReport.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_MONTHLY_REPORT;

            //▼コンテキストメニュー
            //▼フォルダの場合
            //フォルダー登録
            this.treeMenuFolderCreate.Header = Resource.Display.BTN_FOLDER_SAVE;
            //フォルダー編集
            this.treeMenuFolderEdit.Header = Resource.Display.BTN_FOLDER_EDIT;
            //フォルダー削除
            this.treeMenuFolderDelete.Header = Resource.Display.BTN_FOLDER_DELETE;
            //取込
            this.treeMenuImport.Header = Resource.Display.BTN_IMPORT;
            //書出
            this.treeMenuExport.Header = Resource.Display.BTN_EXPORT;
            //クラウド WANのデータ容量を軽量化
            this.treeMenuReduceData.Header = Resource.Display.BTN_REDUCE_CAPACITY_FOLDER;
            //上		
            this.treeMenuFolderUp.Header = Resource.Display.BTN_FOLDER_UP;
            //下		
            this.treeMenuFolderDown.Header = Resource.Display.BTN_FOLDER_DOWN;

            //▼プロジェクトの場合
            //▼プロジェクト表示領域
            //プロジェクト名表示欄
            this.pjIcon.Header = Resource.Display.TXT_SPACE;
            //プロジェクト登録
            this.pjMenuOyaBukenSave.Header = String.Format(Resource.Display.BTN_PROJECT_SAVE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
            //改訂
            this.pjMenuRevision.Header = Resource.Display.BTN_REVISION;
            //切取
            this.pjMenuCut.Header = Resource.Display.BTN_CUT;
            //複写
            this.pjMenuCopy.Header = Resource.Display.BTN_COPY;
            //貼付
            this.pjMenuPaste.Header = Resource.Display.BTN_PASTE;
            //削除
            this.pjMenuDelete.Header = Resource.Display.BTN_DELETE;
            //アップロード
            this.pjMenuUpLoad.Header = Resource.Display.BTN_UPLOAD;
            //案件表
            this.pjMenuFileTable.Header = Resource.Display.BTN_FILE_TABLE;
            //取込
            this.pjMenuImport.Header = Resource.Display.BTN_IMPORT;
            //書出
            this.pjMenuExport.Header = Resource.Display.BTN_EXPORT;
            //クラウド WANのデータ容量を軽量化
            this.pjMenuReduceData.Header = Resource.Display.BTN_REDUCE_CAPACITY;
            //色設定
            this.pjMenuSetColor.Header = Resource.Display.TXT_COLOR_SETTINGS;

            //▼案件の場合
            //▼案件表示領域
            //案件名称表示欄
            this.bkIcon.Header = Resource.Display.TXT_SPACE;
            //見積登録
            this.bkMenuBukenSave.Header = String.Format(Resource.Display.BTN_BUKEN_SAVE, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //開く
            this.bkMenuOpen.Header = Resource.Display.BTN_OPEN;
            //改訂
            this.bkMenuRevision.Header = Resource.Display.BTN_REVISION;
            //公開貼付
            this.bkMenuTeishutsupaste.Header = Resource.Display.BTN_TEISHUTSU_PASTE;
            //切取
            this.bkMenuCut.Header = Resource.Display.BTN_CUT;
            //複写
            this.bkMenuCopy.Header = Resource.Display.BTN_COPY;
            //貼付
            this.bkMenuPaste.Header = Resource.Display.BTN_PASTE;
            //削除
            this.bkMenuDelete.Header = Resource.Display.BTN_DELETE;
            //アップロード
            this.bkMenuUpLoad.Header = Resource.Display.BTN_UPLOAD;
            //案件表
            this.bkMenuFileTable.Header = Resource.Display.BTN_FILE_TABLE;
            //取込
            this.bkMenuImport.Header = Resource.Display.BTN_IMPORT;
            //書出
            this.bkMenuExport.Header = Resource.Display.BTN_EXPORT;
            //クラウド WANのデータ容量を軽量化
            this.bkMenuReduceData.Header = Resource.Display.BTN_REDUCE_CAPACITY;
            //CSV出力
            this.bkMenuSolvirixCsvOut.Header = Resource.Display.BTN_SOLVIRIX_CSV_OUT;
            //内野CSV
            this.bkMenuSynomexOut.Header = Resource.Display.BTN_SynomexExcel_Out;
            //Excel出力 (ucLayoutReport_Click)・概要分析出力 (buttonOutput_Click)
            this.bkMenuLayoutReport.Header = Resource.Display.BTN_EXCEL_OUTPUT;
            // This shares BTN_OUTPUT with the several export entries further down, so those menu
            // items all show the same text.
            this.bkMenuGaiyoOutput.Header = Resource.Display.BTN_OUTPUT;
            //▼CompassIn&Out
            this.bkMenuCompassInOut.Header = Resource.Display.BTN_COMPASS_IN_OUT;
            //▼Compass-取込
            this.bkMenuCompassIn.Header = Resource.Display.BTN_INPUT;
            //▼Compass-書出
            this.bkMenuCompassOut.Header = Resource.Display.BTN_OUTPUT;
            //▼BCS取込/書出
            this.bkMenuBcsInOut.Header = Resource.Display.BTN_BCS_IN_OUT;
            //取込
            this.bkMenuBcsIn.Header = Resource.Display.BTN_INPUT;
            //書出
            this.bkMenuBcsOut.Header = Resource.Display.BTN_OUTPUT;
            //▼Excel取込/書出
            this.bkMenuExcelInOut.Header = Resource.Display.BTN_EXCEL_IN_OUT;
            //取込
            this.bkMenuExcelIn.Header = Resource.Display.BTN_INPUT;
            //書出
            this.bkMenuExcelOut.Header = Resource.Display.BTN_OUTPUT;
            //▼RIBC取込/書出
            this.bkMenuRibcInOut.Header = Resource.Display.BTN_RIBC_IN_OUT;
            //取込
            this.bkMenuRibcIn.Header = Resource.Display.BTN_INPUT;
            //書出
            this.bkMenuRibcOut.Header = Resource.Display.BTN_OUTPUT;
            //CiNet focus取込
            this.bkMenuCiNetIn.Header = Resource.Display.BTN_CI_NET_IN;
            //seltavik見積取込
            this.bkMenuSeltavikIn.Header = Resource.Display.BTN_SELTAVIK_IN;
            //WFステータス確認
            this.bkMenuWfStatusChk.Header = Resource.Display.TXT_WF_STASUS_CHECK;
            //決裁後修正
            this.bkMenuKessaigoShusei.Header = Resource.Display.TXT_KESSAIGO_SHUSEI;
            //Lanranor
            //▼Lanranor取込書出
            this.bkMenuLanranorInOut.Header = Resource.Display.TXT_LANRANOR_GROUP;
            //取込
            this.bkMenuLanranorIn.Header = Resource.Display.TXT_IMPORT;
            //書出
            this.bkMenuLanranorOut.Header = Resource.Display.TXT_EXPORT_ANOTHER_1;
            //色設定
            this.bkMenuSetColor.Header = Resource.Display.TXT_COLOR_SETTINGS;

            //編集状況
            this.bkMenuEditor.Header = Resource.Display.TXT_HENSHU_JOKYO;

            //▼名称に関わらす共通の項目
            //RNCCP出力
            this.bkMenuRncpOut.Header = Resource.Display.BTN_RNCP_OUTPUT;
            //VE案件検索
            this.bkMenuVESearch.Header = Resource.Display.BTN_VE_SEARCH;
            //▼GACCIデータcsv出力
            this.bkMenuGACCIInOut.Header = Resource.Display.BTN_GACCI_CSV_INOUT;
            //取込
            this.bkMenuGACCIIn.Header = Resource.Display.BTN_INPUT;
            //書出
            this.bkMenuGACCIOut.Header = Resource.Display.BTN_OUTPUT;

            //タグ-案件
            this.buken.Header = string.Format(Resource.Display.TXT_BUKEN, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //案件情報
            this.bukenGroup.Caption = string.Format(Resource.Display.TXT_BUKEN_INF, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);            
            //案件設定
            this.bukenSettings.Caption = string.Format(Resource.Display.TXT_BUKEN_SETTINGS, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            //見積書表紙ひな形
            this.hyoshiSettings.Caption = Resource.Display.TXT_KAGAMI_YOKOSHO;
            // This check and the one before the gaiyoMaster lines are complements. With
            // OPT_CODE.なし, hyoshiSettings is hidden and the two cover masters stay. With any other
            // option, hyoshiSettings keeps its default state and the two masters are hidden.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.なし)
            {
                this.hyoshiSettings.Visibility = System.Windows.Visibility.Collapsed;
            }
            // The valsatec block runs after the generic captions above, which is why its literal
            // headers and captions overwrite them. Moving this block earlier would let the generic
            // resource text win again.
            if(((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.valsatec)
            {

                // The four items are switched on through IsVisible, not Visibility, and their
                // headers below are literal strings rather than Resource.Display entries, so they
                // do not change with the display resources.
                bkTogo.IsVisible = true;
                bkHikaku.IsVisible = true;
                bkIconup.IsVisible = true;
                bkIcondown.IsVisible = true;
                bkTogo.Header = "統合";
                bkHikaku.Header = "比較";
                bkIconup.Header = "上";
                bkIcondown.Header = "下";

                // This replaces the String.Format header set earlier for the project context menu.
                // The project cut, copy, paste, import, export and reduce-data entries are then
                // hidden for this option only.
                pjMenuOyaBukenSave.Header = "OBIC案件登録";
                pjMenuImport.Visibility = Visibility.Collapsed;
                pjMenuExport.Visibility = Visibility.Collapsed;
                pjMenuReduceData.Visibility = Visibility.Collapsed;
                pjMenuCut.Visibility = Visibility.Collapsed;
                pjMenuCopy.Visibility = Visibility.Collapsed;
                pjMenuPaste.Visibility = Visibility.Collapsed;
                // The case save entries in the context menu and in the ribbon are renamed here.
                // oyaBukenSave and bukenSave on the ribbon likewise lose their formatted resource
                // captions.
                bkMenuBukenSave.Header = "見積登録";
                oyaBukenSave.Caption = "OBIC案件登録";
                bukenSave.Caption = "見積登録";
                //統合見積登録
                this.togoMitsumoriSave.Visibility = Visibility.Visible;
                // The table the submitted estimate is registered under: the tables of im_extend.xml.
                this.tblNmCombo.ItemsSource = new K_ESCOMPASS_CLIENT.Common.KTblNmMstLogic().GetTblNmMstData();
                // Index 0 preselects the first table returned by GetTblNmMstData as soon as the
                // combo is shown.
                this.tblNmCombo.SelectedIndex = 0;
                this.tblNmCombo.Visibility = Visibility.Visible;
                this.togoMitsumoriSave.Caption = "統合見積登録";
                // Each of the four valsatec ribbon buttons gets its own command instance bound to
                // this window. Only the EXEC_TYPE in CommandParameter tells the command which
                // action to run, so a new button needs both lines.
                this.togoMitsumoriSave.Command = new C010_010_ProjectBukenExec(this);
                this.togoMitsumoriSave.CommandParameter = EXEC_TYPE.TYPE_TOGO_MITSUMORISAVE;
                this.genkaMitsumoriHikaku.Caption = "原価見積比較";
                this.genkaMitsumoriHikaku.Command = new C010_010_ProjectBukenExec(this);
                this.genkaMitsumoriHikaku.CommandParameter = EXEC_TYPE.TYPE_GENKA_MITSUMORI_HIKAKU;
                // The valsatec buttons are set to Visible explicitly, and no other block in this
                // method shows them.
                this.genkaMitsumoriHikaku.Visibility = Visibility.Visible;
                this.hyokaToko.Caption = "評価投稿";
                this.hyokaToko.Command = new C010_010_ProjectBukenExec(this);
                this.hyokaToko.CommandParameter = EXEC_TYPE.TYPE_HYOKA_TOKO;
                this.hyokaToko.Visibility = Visibility.Visible;
                this.hyokaKensaku.Caption = "評価検索";
                this.hyokaKensaku.Command = new C010_010_ProjectBukenExec(this);
                this.hyokaKensaku.CommandParameter = EXEC_TYPE.TYPE_HYOKA_KENSAKU;
                this.hyokaKensaku.Visibility = Visibility.Visible;

                // The up and down arrows are grid button cell types, each with its own
                // C010_010_ButtonClickMove for this window. TYPE_UE_IDO and TYPE_SHITA_IDO, passed
                // through CustomCommandParameter, let the command tell the two directions apart.
                GrapeCity.Windows.SpreadGrid.ButtonCellType uebtn = new GrapeCity.Windows.SpreadGrid.ButtonCellType();
                uebtn.Content = "↑";
                uebtn.Command = new C010_010_ButtonClickMove(this);
                uebtn.CustomCommandParameter = EXEC_TYPE.TYPE_UE_IDO;
                // The up button cell type is attached through the grid's column collection by
                // zero-based index, so index 3 is the fourth column.
                bukenSpread.Columns[3].CellType = uebtn;
                GrapeCity.Windows.SpreadGrid.ButtonCellType shitabtn = new GrapeCity.Windows.SpreadGrid.ButtonCellType();
                shitabtn.Content = "↓";
                shitabtn.Command= new C010_010_ButtonClickMove(this);
                shitabtn.CustomCommandParameter = EXEC_TYPE.TYPE_SHITA_IDO;
                // The down button cell type is assigned directly to bkIcondown.
                bkIcondown.CellType = shitabtn;
            }

            //見積書印刷設定
            this.printSettings.Caption = Resource.Display.TXT_PRINT;
            //マスタ設定
            //▼マスタ
            this.master.Header = Resource.Display.TXT_MASTER;
            //マスタ設定	
            this.masterGroup.Caption = Resource.Display.TXT_MASTER_SETTINGS;
            //▼各種マスタ
            this.masterSetting.Caption = Resource.Display.TXT_KAKUSHU_MASTER;
            //部位マスタ
            this.buiMaster.Caption = Resource.Display.TXT_BUI_MASTER;
            //材料マスタ
            this.zairyoMaster.Caption = Resource.Display.TXT_ZAIRYO_MASTER;
            //摘要マスタ
            this.tekiyoMaster.Caption = Resource.Display.TXT_TEKIYO_MASTER;
            //部分マスタ
            this.bubunMaster.Caption = Resource.Display.TXT_BUBUN_MASTER;
            //タイプマスタ
            this.typeMaster.Caption = Resource.Display.TXT_TYPE_MASTER;
            //部屋マスタ
            this.heyaMaster.Caption = Resource.Display.TXT_HEYA_MASTER;
            //単価マスタ
            this.tankaMaster.Caption = Resource.Display.TXT_TANKA_MASTER;
            //単位マスタ
            this.taniMaster.Caption = Resource.Display.TXT_TANI_MASTER;
            //支店マスタ
            this.shitenMaster.Caption = Resource.Display.TXT_SHITEN_MASTER;
            //種目科目細目マスタ
            this.shumokuKamokuSaimoku.Caption = Resource.Display.TXT_SHUMOKU_KAMOKU_SAIMOKU_MASTER;
            //端数調整区分マスタ
            this.hasuChoseiKbnMaster.Caption = Resource.Display.TXT_HASU_CHOSEI_KBN_MASTER;
            //汎用マスタ
            this.hanyoMaster.Caption = Resource.Display.TXT_HANYO_MASTER;
            //▼見積書表紙
            //見積書表紙マスタ
            this.gaiyoMaster.Caption = Resource.Display.TXT_GAIYO_MASTER;
            //見積書作成条件マスタ
            this.jokenMaster.Caption = Resource.Display.TXT_KAGAMI_JOKEN_MASTER;
            // Any option other than なし hides both cover masters. For example, under valsatec
            // gaiyoMaster and jokenMaster are collapsed, while hyoshiSettings stays as it was.
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.なし)
            {
                // Only visibility changes here. Both masters still received their captions above,
                // so showing them again needs only this condition changed.
                this.gaiyoMaster.Visibility = Visibility.Collapsed;
                this.jokenMaster.Visibility = Visibility.Collapsed;
            } 

            //▼世代管理（VersionUp）
            this.masterSedaiKanriSedai.Caption = Resource.Display.TXT_SEDAI_KANRI_SEDAI_MASTER;
            //世代管理マスタ
            this.sedaiKanri.Caption = Resource.Display.TXT_SEDAI_KANRI_MASTER;
            //世代マスタ
            this.sedai.Caption = Resource.Display.TXT_SEDAI_MASTER;

            //計算パターンマスタ
            this.keisanPattern.Caption = Resource.Display.TXT_KEISAN_PATTERN;

            //外部コードマスタ取込機能
            this.gaibuTanka.Caption = Resource.Display.TXT_GAIBU_TANKA_IMPORT;
            //CCD番号マスタ
            this.bango.Caption = Resource.Display.TXT_BANGO_MASTER;
            //ユーザマスタ
            this.userCd.Caption = K_ESCOMPASS_CLIENT.Resource.Display.TXT_USER_CODE_MASTER;
            //共力業者マスタ
            this.kyouryokuGyousha.Caption = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KYOURYOKU_GYOUSHA_MASTER;
            //大和ハウスオプションでない場合
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.minerex)
            {
                // The cooperating-contractor master is shown only for the minerex option and is
                // hidden for every other option.
                this.kyouryokuGyousha.Visibility = Visibility.Collapsed;
            }

            //表示列パターンマスタ
            this.hyojiretuPattern.Caption = "表示列パターンマスタ";

            //原価システム出力オプションでない場合
            if (((App)Application.Current).OptionCode != K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.COMPASS委託_原価システム出力)
            {
                //▼非表示
                this.hyojiretuPattern.Visibility = Visibility.Collapsed;
            }

            // The case term is substituted into the management import/export group caption in the
            // same way as the other formatted captions. The two buttons under it take fixed
            // resources.
            this.systemIOGropu.Caption = String.Format(Resource.Display.TXT_KANRI_INF_IO, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.systemImportFile.Caption = Resource.Display.TXT_KANRI_IMPORT;
            this.systemExportFile.Caption = Resource.Display.TXT_KANRI_EXPORT;

            //オプション
            this.option.Header = Resource.Display.TXT_OPTION;
            //取込書出
            this.ioGropu.Caption = Resource.Display.TXT_IO;
            // The general import and export buttons get their captions for every option. The
            // norrenix and veldevia blocks below may then hide their group.
            this.exportFile.Caption = Resource.Display.TXT_EXPORT;
            // exportFile and importFile are collapsed again inside the norrenix block, so under
            // that option these captions are set but never shown.
            this.importFile.Caption = Resource.Display.TXT_IMPORT;
            //▼Lanranor
            this.bizGroup.Caption = Resource.Display.TXT_LANRANOR_GROUP;
            // Both Lanranor buttons are wired for every option and get separate command instances.
            // Both use TYPE_BUKENSAVE as their parameter, so they run the same EXEC_TYPE.
            this.exportFileBiz.Caption = Resource.Display.TXT_EXPORT_ANOTHER_1;
            this.exportFileBiz.Command = new C010_010_ProjectBukenExec(this);
            this.exportFileBiz.CommandParameter = EXEC_TYPE.TYPE_BUKENSAVE;
            this.importFileBiz.Caption = Resource.Display.TXT_IMPORT;
            this.importFileBiz.Command = new C010_010_ProjectBukenExec(this);
            this.importFileBiz.CommandParameter = EXEC_TYPE.TYPE_BUKENSAVE;
            //▼WF
            this.wfGroup.Caption = Resource.Display.TXT_WF_RBN_GROUP_OPCD6;
            // The WF captions are set for every option. Whether the WF group is shown is decided
            // only in the norrenix block.
            this.wfstatusChk.Caption = Resource.Display.TXT_WF_STASUS_CHECK;
            this.kessaigoShusei.Caption = Resource.Display.TXT_KESSAIGO_SHUSEI;
            // The norrenix option replaces the standard case import/export menus with the Lanranor
            // and WF entries.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.norrenix)
            {
                // The Lanranor and WF groups are made visible only inside this block.
                this.bizGroup.Visibility=Visibility.Visible;
                this.wfGroup.Visibility = Visibility.Visible;

                // The standard import/export group and its buttons are hidden along with the case
                // save entries in the ribbon and in the context menu. Under norrenix, case data
                // moves through the Lanranor entries instead.
                this.ioGropu.Visibility = Visibility.Collapsed;
                this.exportFile.Visibility = Visibility.Collapsed;
                this.importFile.Visibility = Visibility.Collapsed;
                this.bukenSave.Visibility=Visibility.Collapsed;
                // Folder deletion from the tree context menu is removed for this option. Creating,
                // editing and moving folders stay available.
                this.treeMenuFolderDelete.Visibility = Visibility.Collapsed;
                this.bkMenuBukenSave.Visibility = Visibility.Collapsed;
                // Both the parent submenus and every child item are collapsed for Compass, BCS,
                // Excel and RIBC. CiNet focus import, which has no parent submenu, is hidden on
                // its own line.
                this.bkMenuCompassInOut.Visibility = Visibility.Collapsed;
                this.bkMenuCompassIn.Visibility = Visibility.Collapsed;
                this.bkMenuCompassOut.Visibility = Visibility.Collapsed;
                this.bkMenuBcsInOut.Visibility = Visibility.Collapsed;
                this.bkMenuBcsIn.Visibility = Visibility.Collapsed;
                this.bkMenuBcsOut.Visibility = Visibility.Collapsed;
                this.bkMenuExcelInOut.Visibility = Visibility.Collapsed;
                this.bkMenuExcelIn.Visibility = Visibility.Collapsed;
                this.bkMenuExcelOut.Visibility = Visibility.Collapsed;
                this.bkMenuRibcInOut.Visibility = Visibility.Collapsed;
                this.bkMenuRibcIn.Visibility = Visibility.Collapsed;
                this.bkMenuRibcOut.Visibility = Visibility.Collapsed;
                this.bkMenuCiNetIn.Visibility = Visibility.Collapsed;
                // These are set Visible before the lock-mode check below, which may collapse the
                // first two again. Swapping the order would let lock mode be overridden.
                this.bkMenuWfStatusChk.Visibility = Visibility.Visible;
                this.bkMenuKessaigoShusei.Visibility = Visibility.Visible;
                this.bkMenuLanranorInOut.Visibility = Visibility.Visible;
                // The Lanranor group item in the context menu is wired with TYPE_BUKENSAVE, the
                // same parameter used for the ribbon Lanranor buttons.
                this.bkMenuLanranorInOut.Command = new C010_010_ProjectBukenExec(this);
                // This passes the same TYPE_BUKENSAVE used for the ribbon Lanranor buttons, so all
                // three Lanranor entries reach the same command branch.
                this.bkMenuLanranorInOut.CommandParameter = EXEC_TYPE.TYPE_BUKENSAVE;
                // WF_LOCK_MODE_OPCD6 is an application setting read only inside the norrenix
                // block, so it has no effect under any other option.
                if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.WF_LOCK_MODE_OPCD6)
                {
                    // Only the WF entries are hidden. The Lanranor entries stay visible in lock
                    // mode.
                    this.wfGroup.Visibility = Visibility.Collapsed;
                    // This runs after the Visible assignments above, so in lock mode both WF
                    // context menu entries end up collapsed.
                    this.bkMenuWfStatusChk.Visibility = Visibility.Collapsed;
                    this.bkMenuKessaigoShusei.Visibility = Visibility.Collapsed;                   
                }

            }
            //ユーザ設定
            this.userGroup.Caption = Resource.Display.TXT_USER;
            // The user group and settings group captions are set for every option, and this method
            // never hides any of these buttons.
            this.userSettings.Caption = Resource.Display.TXT_USER_SETTINGS;
            this.haitaClear.Caption = Resource.Display.TXT_HAITA_CLEAR;

            //設定
            this.settingsGropu.Caption = Resource.Display.TXT_SETTINGS;
            // The color, operation and zennomex settings and the branch display mode toggle get
            // captions only. No later check changes their visibility.
            this.colorSettings.Caption = Resource.Display.TXT_ZOKUSEI_COLOR_SETTINGS;
            this.dousaSettings.Caption = Resource.Display.TXT_DOUSA_SETTINGS;
            this.zennomexSettings.Caption = Resource.Display.TXT_ZENNOMEX_SETTINGS;
            this.shitenkanBukenHyojiMode.Caption = Resource.Display.TXT_SHITENKAN_BUKEN_HYOJI_MODE_KIRIKAE;

            //バージョン情報
            this.versionInfo.Caption = Resource.Display.TXT_VERSION_INFO;
            //データ容量調査
            this.dataUsedCheck.Caption = Resource.Display.WIN_C160_001_DATA_USE_CAPACITY;

          
            //【USE_COMPASS_DATA_TM003】
            //自己予算オプションの場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.veldevia)
            {
                //印刷設定
                this.printSettings.Caption = Resource.Display.TXT_JIKOYOSAN_PRINT_SHOSHIKI;
               
                //「▼Compassデータ展開　案件取込」
                this.cpDataTenkai.Visibility = Visibility.Visible;
                // The Compass data expansion item is made visible only for the veldevia option.
                this.cpDataTenkai.Caption = Resource.Display.TXT_COMPASS_DATA_TENKAI;


                //「▼自己予算」
                this.JikoYosanMasterSetting.Visibility = Visibility.Visible;
                // Only the parent JikoYosanMasterSetting is made visible. Its two children get
                // captions but no visibility assignment here, so they follow the parent menu.
                this.JikoYosanMasterSetting.Caption = Resource.Display.TXT_JIKOYOSAN_MASTER;
                this.koshubetsuYosanTenkaiMst.Caption = Resource.Display.TXT_KOSHUBETSU_YOSAN_TENKAI_MST;
               
                this.yosanKomokuMst.Caption = Resource.Display.TXT_YOSAN_KOMOKU_MST;

                // For veldevia, the general import/export group is hidden as well. It is also
                // hidden under norrenix, but an option can match only one of the two blocks.
                this.ioGropu.Visibility = Visibility.Collapsed;
                
                // The CCD number master is hidden for veldevia even though it was given a caption
                // above for every option. outSp is collapsed with it.
                this.bango.Visibility = Visibility.Collapsed;
                this.outSp.Visibility = Visibility.Collapsed;

                // Only the parent submenus are collapsed here. The norrenix block also collapses
                // the child items.
                this.bkMenuCompassInOut.Visibility = Visibility.Collapsed;
                this.bkMenuBcsInOut.Visibility = Visibility.Collapsed;
                this.bkMenuExcelInOut.Visibility = Visibility.Collapsed;
                this.bkMenuRibcInOut.Visibility = Visibility.Collapsed;
                // CiNet focus import has no parent submenu, so it is collapsed directly next to
                // the four parent menus.
                this.bkMenuCiNetIn.Visibility = Visibility.Collapsed;
            }


            //横浜銀行オプションの場合
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.galnedex)
            {                
                // The Synomex output item is made visible only for galnedex. This method never
                // hides it for other options.
                this.bkMenuSynomexOut.Visibility = Visibility.Visible;                
            }

            //クラウドサーバ接続時のみデータ容量調査を表示
            if (Properties.Settings.Default.STAND_ALONE_FLG == false && Properties.Settings.Default.CLOUD_SERVER_FLG == true)
            {
                // Data usage check is shown only for a non-standalone client connected to the
                // cloud server. For example, STAND_ALONE_FLG true hides it whatever
                // CLOUD_SERVER_FLG holds.
                dataUsedCheck.Visibility = Visibility.Visible;
            }
            else
            {
                // Every other combination of the two flags lands here, so the item's visibility is
                // always decided by this method.
                dataUsedCheck.Visibility = Visibility.Collapsed;
            }

            // There is no else branch. When ServerConnecionInf is null, the comparison button
            // keeps whatever enabled state it already had, and this method never disables it.
            if (((App)Application.Current).ServerConnecionInf != null)
            {
                // Only the tool button is enabled. Whether the comparison tab is visible is
                // decided separately below from SystemType and OptionCode.
                this.callBukenHikakuData.IsEnabled = true;
            }
            //見積比較タブのヘッダ
            this.bukenHikakuTab.Header = Resource.Display.BTN_SJ_BUKEN_HIKAKU;
            //ツールボタン
            this.callBukenHikakuData.Content = Resource.Display.BTN_SJ_BUKEN_HIKAKU;
            //グループ表示
            this.bukenHikakuGroup.Caption = Resource.Display.BTN_SJ_BUKEN_HIKAKU;

            // SystemType is held as an int, so the enum constant is cast before comparing. The
            // result: USER hides the tab. For any other system type, COMPASS委託_原価システム出力 hides it
            // and every other option shows it.
            if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.COMMON_CONSTANT.SYSTEM_TYPE.USER)
            {
                //ユーザーの場合は見積比較タブを非表示
                this.bukenHikakuTab.Visibility = Visibility.Collapsed;
            }
            else
            {                               
                // The original cost system output option takes priority over the non-user system
                // type here, in the same way it hides the display column pattern master above.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS委託_原価システム出力)
                {
                    //原価システム出力オプションは非表示
                    this.bukenHikakuTab.Visibility = Visibility.Collapsed;                    
                }
                else
                {
                    // This is the only branch in the method that makes the comparison tab visible.
                    this.bukenHikakuTab.Visibility = Visibility.Visible;                    
                }
            }

            //ヘルプ/フォルダ下の▼部分        
            this.help.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_FAQ;
            //フォルダ下の▼部分
            this.faqGroup.Caption = K_ESCOMPASS_CLIENT.Resource.Display.TXT_FAQ;
            //よくある質問
            this.faq.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_FAQ;

            // The help tab and the summary KG breakdown button are hidden for the USER system
            // type. The option check that follows can also hide help, and nothing in this method
            // sets help back to Visible, so help is collapsed if either condition holds.
            if (((App)Application.Current).SystemType == (int)K_ESCOMPASS_COMMON_LIB.Constant.COMMON_CONSTANT.SYSTEM_TYPE.USER)
            {
                //ユーザーの場合は非表示
                this.help.Visibility = Visibility.Collapsed;
                // sokatsuKgUchi received its caption near the top for every system type, so only
                // its visibility depends on the system type.
                this.sokatsuKgUchi.Visibility = Visibility.Collapsed;

            }

            //オプションなしの場合はよくある質問表示しない
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.なし)
            {
                //「よくある質問」表示しない
                this.help.Visibility = Visibility.Collapsed;
            }

            //オンプレミスの場合、データ軽量化ボタン非表示
            if (Properties.Settings.Default.STAND_ALONE_FLG == false)
            {
                // A non-standalone client hides all four reduce-data entries: the case, project
                // and folder context menus and the application menu. This is the opposite
                // condition to the one that can show data usage check.
                this.bkMenuReduceData.Visibility = Visibility.Collapsed;
                this.pjMenuReduceData.Visibility = Visibility.Collapsed;
                this.treeMenuReduceData.Visibility = Visibility.Collapsed;
                this.appMenuReduceData.Visibility = Visibility.Collapsed;
            }

            // This pairs with the caption assignment near the top under the same option check.
            // Other options leave appMenuGenkaSystemOutput in its default state, because this
            // method never collapses it.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.COMPASS委託_原価システム出力)
            {
                this.appMenuGenkaSystemOutput.Visibility = Visibility.Visible;
            }
        }
    }
}
