/*
 * Code-behind for the project/estimate list window. It builds the column layout for the estimate
 * list grid from a display-column pattern, binds ribbon buttons and context-menu items to command
 * objects, and handles clicks that open settings, master-maintenance and import functions. Column
 * data flows from refleshDispColPtn through createSpreadInfoList and
 * createSpreadInfoListPreprocessing to getColPtn, and the mapped result is stored in
 * _activeSheetInfo.spreadInfoList. setCommand gives each control an EXEC_TYPE parameter, Execute
 * forwards an EXEC_TYPE to menu_Click, and the import buttons pass an IMPORT_DATA_KEISHIKI value,
 * cast to int, to ImportKojoInf.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using System.Windows.Input.StylusPlugIns;
using System.Runtime.Serialization.Json;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using Infragistics.Windows.DockManager.Events;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;

using K_ESCOMPASS_CLIENT.Model;


using K_ESCOMPASS_CLIENT.Command;
using System.Windows.Media.TextFormatting;
using System.Windows.Controls.Primitives;
using System.Threading.Tasks;
using System.Windows.Interop;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken
    {

        #region <設定可否制御>

        /// <summary>
        /// 見積表示物件リスト情報の作成（書式設定前準備）
        /// </summary>
        /// <param name="prm">取得条件パラメータ</param>
        /// <returns>設定列情報列</returns>
        private async System.Threading.Tasks.Task<IEnumerable<UdtIOColumnPattern>> createSpreadInfoListPreprocessing(WsDispColPatternPrm prm)
        {
            // Passes the caller's parameter to getColPtn unchanged and returns its rows as they
            // come. No filtering happens at this stage; createSpreadInfoList drops unusable rows.
            var result = await getColPtn(prm);

            return result;
        }

        /// <summary>
        /// 見積表示物件リスト情報の作成
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<IList<typeSpreadInfo>> createSpreadInfoList(WsDispColPatternPrm prm)
        {
            // The raw column rows are awaited first, so the query below runs over an already
            // fetched sequence rather than starting the fetch itself.
            var selectData = await createSpreadInfoListPreprocessing(prm);

            // For each column row, only the first field attribute and the first yosun entry are
            // used; any further entries are ignored. A row with an empty msFieldAttrList or an
            // empty msYosunDataList is dropped by the where clause, so the result can have fewer
            // entries than selectData, but it keeps the input order. isRowNo is true only when
            // columnID is null or empty and fieldName is exactly "RowNumber".
            var result = from data in selectData
                         let key = data.columnID
                         let fieldAttr = data.msFieldAttrList.FirstOrDefault()
                         let yosunList = data.msYosunDataList.FirstOrDefault()
                         let isRowNo = string.IsNullOrEmpty(key) && data.fieldName == "RowNumber"
                         where fieldAttr != null && yosunList != null
                         select new typeSpreadInfo
                         {
                             // Visible is false only for visibleChk 0; any other value, such as 1
                             // or 2, shows the column. SortType maps sortChk 0, 1 and 2 to the
                             // three sort labels and any other value to an empty string; for
                             // example, sortChk 2 gives "キー０の降順" and 5 gives "". A null sortCnt
                             // becomes SortCount 0. isReadOnly is set for the row-number column,
                             // and also for any column whose columnTitle is null.
                             columnID = key,
                             colInfo = new typeDispColumnInfo
                             {
                                 FieldName = data.fieldName,
                                 HeaderText = data.headerText,
                                 Visible = data.visibleChk == 0 ? false : true,
                                 SortType = data.sortChk == 0 ? "指定しない" : data.sortChk == 1 ? "キー０の昇順" : data.sortChk == 2 ? "キー０の降順" : string.Empty,
                                 SortCount = data.sortCnt ?? 0,
                             },
                             fieldAttr = fieldAttr,
                             yosunList = yosunList,
                             isReadOnly = isRowNo || (data.columnTitle == null)
                         };
            // ToList runs the deferred query once, so callers get a fixed list that does not
            // re-run the query or enumerate selectData again on every read.
            return (IList<typeSpreadInfo>)result.ToList();
        }

        #endregion

        #region <コマンド設定>
        /// <summary>
        /// コマンドの設定
        /// </summary>
        private void setCommand()
        {
            #region <ボタン・メニュー>

            // 保存
            projectSave.Command = new C010_010_ProjectBukenExec(this);
            // Each control gets its own C010_010_ProjectBukenExec bound to this window, and its
            // CommandParameter picks the operation. The same EXEC_TYPE is often given to a ribbon
            // button, a project-menu (pjMenu) item, a list-menu (bkMenu) item and sometimes a
            // tree-menu item, so these entry points run the same operation. Changing a parameter
            // here changes what that control does.
            projectSave.CommandParameter = EXEC_TYPE.TYPE_FOLDERSAVE;

            // フォルダ保存
            treeMenuFolderCreate.Command = new C010_010_ProjectBukenExec(this);
            treeMenuFolderCreate.CommandParameter = EXEC_TYPE.TYPE_FOLDERSAVE;

            // 親物件保存
            oyaBukenSave.Command = new C010_010_ProjectBukenExec(this);
            // The ribbon button and the project context-menu item both pass TYPE_OYABUKENSAVE.
            oyaBukenSave.CommandParameter = EXEC_TYPE.TYPE_OYABUKENSAVE;

            // 親物件保存
            pjMenuOyaBukenSave.Command = new C010_010_ProjectBukenExec(this);
            pjMenuOyaBukenSave.CommandParameter = EXEC_TYPE.TYPE_OYABUKENSAVE;

            // 物件保存
            bukenSave.Command = new C010_010_ProjectBukenExec(this);
            // The ribbon button and the list context-menu item both pass TYPE_BUKENSAVE.
            bukenSave.CommandParameter = EXEC_TYPE.TYPE_BUKENSAVE;

            // 物件保存
            bkMenuBukenSave.Command = new C010_010_ProjectBukenExec(this);
            bkMenuBukenSave.CommandParameter = EXEC_TYPE.TYPE_BUKENSAVE;

            // 物件を開く
            bkMenuOpen.Command = new C010_010_ProjectBukenExec(this);
            bkMenuOpen.CommandParameter = EXEC_TYPE.TYPE_OPEN;

            // 改訂版作成
            bukenEdit.Command = new C010_010_ProjectBukenExec(this);
            // One ribbon button and two context-menu items share TYPE_EDIT for revision creation.
            bukenEdit.CommandParameter = EXEC_TYPE.TYPE_EDIT;

            // 改訂版作成
            pjMenuRevision.Command = new C010_010_ProjectBukenExec(this);
            pjMenuRevision.CommandParameter = EXEC_TYPE.TYPE_EDIT;

            // 改訂版作成
            bkMenuRevision.Command = new C010_010_ProjectBukenExec(this);
            bkMenuRevision.CommandParameter = EXEC_TYPE.TYPE_EDIT;

            // フォルダ編集
            treeMenuFolderEdit.Command = new C010_010_ProjectBukenExec(this);
            treeMenuFolderEdit.CommandParameter = EXEC_TYPE.TYPE_EDIT;

            // 提出先表貼付
            bkMenuTeishutsupaste.Command = new C010_010_ProjectBukenExec(this);
            bkMenuTeishutsupaste.CommandParameter = EXEC_TYPE.TYPE_TEISHUTSU_PASTE;

            // 総括管材内訳
            sokatsuKgUchi.Command = new C010_010_ProjectBukenExec(this);
            sokatsuKgUchi.CommandParameter = EXEC_TYPE.TYPE_SOKATSUKG;

            // 「切り取り」ボタン
            bukenCut.Command = new C010_010_ProjectBukenExec(this);
            // Cut, copy, paste and delete below each follow the same three-way pattern: a ribbon
            // button, a pjMenu item and a bkMenu item with one EXEC_TYPE.
            bukenCut.CommandParameter = EXEC_TYPE.TYPE_CUT;

            // 「切り取り」メニュー
            pjMenuCut.Command = new C010_010_ProjectBukenExec(this);
            pjMenuCut.CommandParameter = EXEC_TYPE.TYPE_CUT;

            // 「切り取り」メニュー
            bkMenuCut.Command = new C010_010_ProjectBukenExec(this);
            bkMenuCut.CommandParameter = EXEC_TYPE.TYPE_CUT;

            // 「コピー」ボタン
            bukenCopy.Command = new C010_010_ProjectBukenExec(this);
            bukenCopy.CommandParameter = EXEC_TYPE.TYPE_COPY;

            // 「コピー」ボタン
            pjMenuCopy.Command = new C010_010_ProjectBukenExec(this);
            pjMenuCopy.CommandParameter = EXEC_TYPE.TYPE_COPY;

            // 「コピー」メニュー
            bkMenuCopy.Command = new C010_010_ProjectBukenExec(this);
            bkMenuCopy.CommandParameter = EXEC_TYPE.TYPE_COPY;

            // 「貼り付け」ボタン
            bukenPaste.Command = new C010_010_ProjectBukenExec(this);
            bukenPaste.CommandParameter = EXEC_TYPE.TYPE_PASTE;

            // 「貼り付け」メニュー
            pjMenuPaste.Command = new C010_010_ProjectBukenExec(this);
            pjMenuPaste.CommandParameter = EXEC_TYPE.TYPE_PASTE;

            // 「貼り付け」メニュー
            bkMenuPaste.Command = new C010_010_ProjectBukenExec(this);
            bkMenuPaste.CommandParameter = EXEC_TYPE.TYPE_PASTE;

            // 「削除」ボタン
            bukenDelete.Command = new C010_010_ProjectBukenExec(this);
            bukenDelete.CommandParameter = EXEC_TYPE.TYPE_DELETE;

            // 「削除」メニュー
            pjMenuDelete.Command = new C010_010_ProjectBukenExec(this);
            pjMenuDelete.CommandParameter = EXEC_TYPE.TYPE_DELETE;

            // 「削除」メニュー
            bkMenuDelete.Command = new C010_010_ProjectBukenExec(this);
            bkMenuDelete.CommandParameter = EXEC_TYPE.TYPE_DELETE;

            // フォルダ削除メニュー
            treeMenuFolderDelete.Command = new C010_010_ProjectBukenExec(this);
            // The folder tree's delete item reuses TYPE_DELETE rather than having its own type.
            treeMenuFolderDelete.CommandParameter = EXEC_TYPE.TYPE_DELETE;

            // 物件情報登録
            upLoad.Command = new C010_010_ProjectBukenExec(this);
            // Upload is exposed from the ribbon and from both context menus with TYPE_UPLOAD.
            upLoad.CommandParameter = EXEC_TYPE.TYPE_UPLOAD;

            // 物件情報登録
            pjMenuUpLoad.Command = new C010_010_ProjectBukenExec(this);
            pjMenuUpLoad.CommandParameter = EXEC_TYPE.TYPE_UPLOAD;

            // 物件情報登録
            bkMenuUpLoad.Command = new C010_010_ProjectBukenExec(this);
            bkMenuUpLoad.CommandParameter = EXEC_TYPE.TYPE_UPLOAD;

            // ファイル情報
            fileTable.Command = new C010_010_ProjectBukenExec(this);
            // File information is bound the same way, from three entry points with TYPE_FILELIST.
            fileTable.CommandParameter = EXEC_TYPE.TYPE_FILELIST;

            // ファイル情報
            pjMenuFileTable.Command = new C010_010_ProjectBukenExec(this);
            pjMenuFileTable.CommandParameter = EXEC_TYPE.TYPE_FILELIST;

            // ファイル情報
            bkMenuFileTable.Command = new C010_010_ProjectBukenExec(this);
            bkMenuFileTable.CommandParameter = EXEC_TYPE.TYPE_FILELIST;

            // テンプレート検索
            searchTempFile.Command = new C010_010_ProjectBukenExec(this);
            searchTempFile.CommandParameter = EXEC_TYPE.TYPE_SEARCH_TEMP_FILE;

            // 見積検索
            search.Command = new C010_010_ProjectBukenExec(this);
            search.CommandParameter = EXEC_TYPE.TYPE_SEARCH;

            // ごみ箱を開く
            gomibakoOpen.Command = new C010_010_ProjectBukenExec(this);
            gomibakoOpen.CommandParameter = EXEC_TYPE.TYPE_GOMIBAKOOPEN;

            // ごみ箱を空にする
            gomibakoClear.Command = new C010_010_ProjectBukenExec(this);
            gomibakoClear.CommandParameter = EXEC_TYPE.TYPE_GOMIBAKOCLEAR;

            // データ容量の確認
            checkDataSize.Command = new C010_010_ProjectBukenExec(this);
            checkDataSize.CommandParameter = EXEC_TYPE.TYPE_CHECKDATASIZE;

            // トータルファイルを開く（読込）
            appMenuImport.Command = new C010_010_ProjectBukenExec(this);
            // The application menu, both list context menus and the folder tree each expose
            // import, all with TYPE_IMPORT.
            appMenuImport.CommandParameter = EXEC_TYPE.TYPE_IMPORT;

            // トータルファイルを開く（読込）
            pjMenuImport.Command = new C010_010_ProjectBukenExec(this);
            pjMenuImport.CommandParameter = EXEC_TYPE.TYPE_IMPORT;

            // トータルファイルを開く（読込）
            bkMenuImport.Command = new C010_010_ProjectBukenExec(this);
            bkMenuImport.CommandParameter = EXEC_TYPE.TYPE_IMPORT;

            // フォルダ選択時取込
            treeMenuImport.Command = new C010_010_ProjectBukenExec(this);
            treeMenuImport.CommandParameter = EXEC_TYPE.TYPE_IMPORT;

            // トータルファイルを保存（書出）
            appMenuExport.Command = new C010_010_ProjectBukenExec(this);
            // Export mirrors the import bindings above across the same four menus, with
            // TYPE_EXPORT.
            appMenuExport.CommandParameter = EXEC_TYPE.TYPE_EXPORT;

            // トータルファイルを保存（書出）
            pjMenuExport.Command = new C010_010_ProjectBukenExec(this);
            pjMenuExport.CommandParameter = EXEC_TYPE.TYPE_EXPORT;

            // トータルファイルを保存（書出）
            bkMenuExport.Command = new C010_010_ProjectBukenExec(this);
            bkMenuExport.CommandParameter = EXEC_TYPE.TYPE_EXPORT;

            // フォルダ選択時書出
            treeMenuExport.Command = new C010_010_ProjectBukenExec(this);
            treeMenuExport.CommandParameter = EXEC_TYPE.TYPE_EXPORT;

            // データ圧縮
            appMenuReduceData.Command = new C010_010_ProjectBukenExec(this);
            // Data reduction is bound from the same four menus, with TYPE_REDUCE_DATA.
            appMenuReduceData.CommandParameter = EXEC_TYPE.TYPE_REDUCE_DATA;

            // データ圧縮
            pjMenuReduceData.Command = new C010_010_ProjectBukenExec(this);
            pjMenuReduceData.CommandParameter = EXEC_TYPE.TYPE_REDUCE_DATA;

            // データ圧縮
            bkMenuReduceData.Command = new C010_010_ProjectBukenExec(this);
            bkMenuReduceData.CommandParameter = EXEC_TYPE.TYPE_REDUCE_DATA;

            // フォルダ選択時データ圧縮
            treeMenuReduceData.Command = new C010_010_ProjectBukenExec(this);
            treeMenuReduceData.CommandParameter = EXEC_TYPE.TYPE_REDUCE_DATA;

            // CSV出力
            bkMenuSolvirixCsvOut.Command = new C010_010_ProjectBukenExec(this);
            bkMenuSolvirixCsvOut.CommandParameter = EXEC_TYPE.TYPE_SOLVIRIXCSV;

            // フォルダの上に移動
            treeMenuFolderUp.Command = new C010_010_ProjectBukenExec(this);
            // Folder up and down moves are only on the tree menu, each with its own EXEC_TYPE.
            treeMenuFolderUp.CommandParameter = EXEC_TYPE.TYPE_FOLDER_MOVE_UP;

            // フォルダの下に移動
            treeMenuFolderDown.Command = new C010_010_ProjectBukenExec(this);
            treeMenuFolderDown.CommandParameter = EXEC_TYPE.TYPE_FOLDER_MOVE_DOWN;

            // カラーを設定
            pjMenuSetColor.Command = new C010_010_ProjectBukenExec(this);
            pjMenuSetColor.CommandParameter = EXEC_TYPE.TYPE_COLOR;

            // カラーを設定
            bkMenuSetColor.Command = new C010_010_ProjectBukenExec(this);
            bkMenuSetColor.CommandParameter = EXEC_TYPE.TYPE_COLOR;

            // エディタ
            bkMenuEditor.Command = new C010_010_ProjectBukenExec(this);
            // After this binding, the two VE case-list items get a C140_010_VEAnkenSearchExec
            // instead and are given no CommandParameter.
            bkMenuEditor.CommandParameter = EXEC_TYPE.TYPE_EDITOR;

            // VE案件リスト
            veanken.Command = new C140_010_VEAnkenSearchExec(this);

            // VE案件リスト（物件リスト右クリック）
            bkMenuVESearch.Command = new C140_010_VEAnkenSearchExec(this);
            
            #endregion
        }
        #endregion

        /// <summary>
        /// コントロールの設定,表示
        /// </summary>
        private async void setControlsEnabled()
        {
        }

        /// <summary>
        /// イベント処理
        /// </summary>
        /// <param name="execType">処理区分</param>
        public async System.Threading.Tasks.Task Execute(EXEC_TYPE execType)
        {
            string straMethodName = MethodBase.GetCurrentMethod().Name;
            // menu_Click is awaited, so a caller awaiting Execute resumes only after it finishes
            // and sees any exception it throws.
            await menu_Click(execType);
        }

        #region << メソッド >>

        /// <summary>
        /// 表示欄列パターンの再取得
        /// </summary>
        /// <param name="spread"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> refleshDispColPtn(KSpreadGrid spread)
        {
            // The rebuild uses the _spreadDispColPtn field as the pattern; the spread argument is
            // not read. The new list then replaces _activeSheetInfo.spreadInfoList as a whole.
            string straMethodName = MethodBase.GetCurrentMethod().Name;

            // 指定の見積表示物件リスト情報の作成
            IList<typeSpreadInfo> result = new List<typeSpreadInfo>();

            // 見積表示物件リスト情報の作成
            result = await createSpreadInfoList(new WsDispColPatternPrm()
            {
                dispColPtn = _spreadDispColPtn
            });

            // アクティブシート情報の更新
            _activeSheetInfo.spreadInfoList = result;

            // true is returned whenever the await completes; a failure in fetching or mapping
            // comes back as an exception, not as false.
            return true;
        }
        #endregion

        #region << イベント処理 >>

        private async void dispColPtn_Click(object sender, RoutedEventArgs e)
        {
            string straMethodName = MethodBase.GetCurrentMethod().Name;
        }

        /// <summary>
        /// 「物件設定」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bukenSettings_Click(object sender, RoutedEventArgs e)
        {
            // The settings dialog is created with a null argument and owned by this window, so WPF
            // keeps it above this window and minimizes it with this window.
            C120_010_BukenSetei window = new C120_010_BukenSetei(null);
            window.Owner = this;

            // ShowDialog is modal: the handler returns only after the dialog closes, and its
            // result is not read.
            window.ShowDialog();
        }

        /// <summary>
        /// 「表紙設定」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyoshiSettings_Click(object sender, RoutedEventArgs e)
        {
            // The cover settings dialog also gets a null argument and is shown modally; no Owner
            // is assigned.
            C031_010_HyoShiKagami window = new C031_010_HyoShiKagami(null);
            window.ShowDialog();
        }

        /// <summary>
        /// 「印刷設定」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void printSettings_Click(object sender, RoutedEventArgs e)
        {
            // The print format dialog is created with three null arguments and shown modally.
            G010_010_MitsumoriShoshiki window = new G010_010_MitsumoriShoshiki(null, null, null);
            window.ShowDialog();
        }



        /// <summary>
        /// 部位マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buiMaster_Click(object sender, RoutedEventArgs e)
        {
            // The master-maintenance handlers from here on each open a new modal dialog. Most pass
            // WindowMode.WRITE, which selects the editable mode of the base class.
            E044_010_BuiMasterMaintenance Window = new E044_010_BuiMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 材料マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zairyoMaster_Click(object sender, RoutedEventArgs e)
        {
            // Uses the same E000_BaseMasterMaintenance WRITE mode as the other E-series master
            // dialogs.
            E045_010_ZairyoMasterMaintenance Window = new E045_010_ZairyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 摘要マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tekiyoMaster_Click(object sender, RoutedEventArgs e)
        {
            E046_010_TekiyoMasterMaintenance Window = new E046_010_TekiyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 部分マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bubunMaster_Click(object sender, RoutedEventArgs e)
        {
            E047_010_BubunMasterMaintenance Window = new E047_010_BubunMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 型マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void typeMaster_Click(object sender, RoutedEventArgs e)
        {
            E048_010_TypeMasterMaintenance Window = new E048_010_TypeMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 部屋マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void heyaMaster_Click(object sender, RoutedEventArgs e)
        {
            E049_010_HeyaMasterMaintenance Window = new E049_010_HeyaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 単価マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tankaMaster_Click(object sender, RoutedEventArgs e)
        {
            // The unit-price master constructor takes an extra second argument, passed as null
            // here.
            E050_010_TankaMasterMaintenance Window = new E050_010_TankaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.WRITE, null);
            Window.ShowDialog();
        }

        /// <summary>
        /// 単位マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void taniMaster_Click(object sender, RoutedEventArgs e)
        {
            // K-series dialogs take their mode from K000_BaseMasterMaintenance, not from the E000
            // base used above.
            K0A0_005_TaniMasterMaintenance Window = new K0A0_005_TaniMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 見積単価（支店別）マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shitenMaster_Click(object sender, RoutedEventArgs e)
        {
            K0A0_007_ShitenMasterMaintenance Window = new K0A0_007_ShitenMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 協力会社マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kyouryokuGyoushaMaster_Click(object sender, RoutedEventArgs e)
        {
            // The partner-company dialog uses the WindowMode of
            // K000_BaseMasterMaintenanceKyouryokuGyousha, a separate base from
            // K000_BaseMasterMaintenance.
            K0A0_018_KyouryokuGyoushaMasterMaintenance Window = new K0A0_018_KyouryokuGyoushaMasterMaintenance(K000_BaseMasterMaintenanceKyouryokuGyousha.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 表示欄パターンマスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyojiretuPatternMaster_Click(object sender, RoutedEventArgs e)
        {
            // The display-column pattern dialog takes the integer 0 instead of a WindowMode value.
            X030_011_DispColPattern Window = new X030_011_DispColPattern(0);
            Window.ShowDialog();
        }

        /// <summary>
        /// 種目科目細目マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void shumokuKamokuSaimoku_Click(object sender, RoutedEventArgs e)
        {
            K0E0_001_ShumokuKamokuSaimokuMasterMaintenance Window = new K0E0_001_ShumokuKamokuSaimokuMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 端数調整区分マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hasuChoseiKbnMaster_Click(object sender, RoutedEventArgs e)
        {
            // Opens in WRITE mode by default; the check below can replace the instance before it
            // is shown.
            K0B0_001_HasuChoseiKbnMasterMaintenance Window = new K0B0_001_HasuChoseiKbnMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);

            // オプションコードが会社単価取込追加２の場合は参照のみ
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KaishaTankaTorikomiTsuika2)
            {
                // When the application's OptionCode equals KaishaTankaTorikomiTsuika2, the WRITE
                // instance is discarded unshown and a READ instance takes its place, so the user
                // can only view this master.
                Window = new K0B0_001_HasuChoseiKbnMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.READ);
            }

            // Whichever instance the option check left in Window is the one displayed.
            Window.ShowDialog();
        }

        /// <summary>
        /// 汎用マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hanyoMaster_Click(object sender, RoutedEventArgs e)
        {
            K0B0_003_HanyoMeishoMasterMaintenance Window = new K0B0_003_HanyoMeishoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 概要部分マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gaiyoMaster_Click(object sender, RoutedEventArgs e)
        {
            // The summary master reuses the general-name master dialog class rather than a
            // dedicated one.
            K0B0_003_HanyoMeishoMasterMaintenance Window = new K0B0_003_HanyoMeishoMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            // GaiyoFlg is set before SetDisply is called, so the display setup runs with the flag
            // already true; reversing these two calls would set up the display without it.
            Window.GaiyoFlg = true;
            Window.SetDisply();
            Window.ShowDialog();
        }

        /// <summary>
        /// 条件マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void jokenMaster_Click(object sender, RoutedEventArgs e)
        {
            // The condition master uses its own nested WindowMode enum and takes a second
            // argument, passed as null.
            K0N0_010_JokenMasterMaintenance Window = new K0N0_010_JokenMasterMaintenance(K0N0_010_JokenMasterMaintenance.WindowMode.WRITE, null);
            Window.ShowDialog();
        }

        /// <summary>
        /// 施工管理マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sedaiKanri_Click(object sender, RoutedEventArgs e)
        {
            // Opens K0B0_002_SedaiKanriMasterMaintenance in WRITE mode.
            K0B0_002_SedaiKanriMasterMaintenance Window = new K0B0_002_SedaiKanriMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 世代マスタメンテナンス
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sedai_Click(object sender, RoutedEventArgs e)
        {
            // Opens K0A0_013_SedaiMasterMaintenance, a different class from the one above, also in
            // WRITE mode.
            K0A0_013_SedaiMasterMaintenance Window = new K0A0_013_SedaiMasterMaintenance(K000_BaseMasterMaintenance.WindowMode.WRITE);
            Window.ShowDialog();
        }

        /// <summary>
        /// 「外部データ取込」ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void importFile_Click(object sender, RoutedEventArgs e)
        {
            // 外部データ取込
            ImportKojoInf((int)Model.IMPORT_DATA_KEISHIKI.COMPASSV2);
        }

        /// <summary>
        /// 「BestCS見積取込」ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bcsIn_Click(object sender, RoutedEventArgs e)
        {
            // BestCS見積取込
            ImportKojoInf((int)Model.IMPORT_DATA_KEISHIKI.BCS);
        }

        /// <summary>
        /// 「Excel見積取込」ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelIn_Click(object sender, RoutedEventArgs e)
        {
            // Excel見積取込
            ImportKojoInf((int)Model.IMPORT_DATA_KEISHIKI.EXCEL);
        }

        /// <summary>
        /// 「リブコン見積CI-CORE取込」ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ribcIn_Click(object sender, RoutedEventArgs e)
        {
            // リブコン見積CI-CORE取込
            ImportKojoInf((int)Model.IMPORT_DATA_KEISHIKI.RIBC);
        }

        /// <summary>
        /// 「CI-NeT見積取込」ボタンをクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bkMenuCiNetIn_Click(object sender, RoutedEventArgs e)
        {
            // CI-NeT見積取込
            ImportKojoInf((int)Model.IMPORT_DATA_KEISHIKI.CINET_V1);
        }

        #endregion
    }

}
