//------------------------------< Using句   >------------------------------
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Common;
using BRATEFEN.DataObject;
using K_ESCOMPASS_CLIENT.Resource;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    // ****************************************************************************
    /// <summary>
    /// 項目マスタメンテナンス(K0E0_009_IshikiMasterMaintenance)
    /// </summary>
    // ****************************************************************************
    public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {

        //------------------------------< Instanceメソッド   >------------------------------
        #region Instanceメソッド

        #region MasterMaintenanceBaseから継承したメソッド
        #region refreshMaster
        // ****************************************************************************
        protected async void refreshMaster()
        {
            // Focus goes back to the spread, and the imported-row list is emptied before the
            // master data is read again.
            masterSpread.Focus();
            importMstIshikiList.Clear();

            //マスタ取得
            if (this.sedaiList.ItemsSource == null) //世代が読み込まれていない場合
            {
                // The generation combo is filled only while it has no items source, so it loads on
                // the first refresh and later refreshes skip it.
                await settingSedaiCombo();
            }

            // While ComboChengeFlg is set, the name and applicable-info lists are fetched again;
            // the applicable-info list is kept in shiborikomiTekiyoInfoList and the same list is
            // bound to tekiyoInfoCombo.
            if (ComboChengeFlg == true)
            {
                meishoCombo.ItemsSource = await getBuzaiMeishoList();
                shiborikomiTekiyoInfoList = await getBuzaiTekiyoInfoList();
                this.tekiyoInfoCombo.ItemsSource = shiborikomiTekiyoInfoList;
            }
            // The master rows are fetched again on every refresh, whatever the flag says.
            mstIshikiList = await getMstIshiki();

            // The tree is rebuilt only while the flag is set, before shiborikomiMstData narrows
            // the rows for the tree.
            if(ComboChengeFlg) await getMasterMainteTree();
            
            //ツリービュー用マスタを絞込
            shiborikomiMstData();

            (this.meishoCombo as ComboBoxCellType).UpdateProperties();
            refreshMasterFlg();
            // Clearing the flag here means later refreshes reload only the master rows until the
            // flag is set again.
            ComboChengeFlg = false;
        }
        #endregion refreshMaster

        #region deleteMstData
        /// <summary>
        /// 削除用のマスタデータを抽出する処理(絞込みによる削除)
        /// </summary>
        private IEnumerable<UdtMstIshiki> deleteMstDataShiborikomi()
        {
            // The delete scope follows the selected tree node: with no MEISHO_CD it is every
            // master row, with MEISHO_CD but no TEKIYO_CD it is that name's rows, and with both it
            // is rows matching both codes.
            IEnumerable<UdtMstIshiki> selectList = null;
            if (selectedTree.Tree.MEISHO_CD == null)
            {
                selectList = mstIshikiList;
            }
            else if (selectedTree.Tree.MEISHO_CD != null && selectedTree.Tree.TEKIYO_CD == null)
            {
                selectList = mstIshikiList.Where(s => s.MEISHO_CD == selectedTree.Tree.MEISHO_CD);
            }
            else
            {
                selectList = mstIshikiList.Where(s => s.MEISHO_CD == selectedTree.Tree.MEISHO_CD && s.TEKIYO_CD == selectedTree.Tree.TEKIYO_CD);
            }
            // A row in scope is picked for deletion when no row in mstIshikiEdit with an UPDATE_CD
            // other than "I" matches it on all six keys. For example, if scope holds rows with
            // keys k1 and k2 and the edit list has k1 marked "U", only the k2 row is picked. The
            // result is sorted by the same six keys.
            IEnumerable<UdtMstIshiki> deleteData = selectList
                .Where(delData =>
                                    !( from mstData in selectList
                                       from mstDataEdit in this.mstIshikiEdit
                                       where mstData.MEISHO_CD == mstDataEdit.MEISHO_CD
                                       && mstData.TEKIYO_CD == mstDataEdit.TEKIYO_CD
                                       && mstData.YOTO_CD == mstDataEdit.YOTO_CD
                                       && mstData.SEKO_CD == mstDataEdit.SEKO_CD
                                       && mstData.ISHIKI_MEISHO_CD == mstDataEdit.ISHIKI_MEISHO_CD
                                       && mstData.ISHIKI_TEKIYO_CD == mstDataEdit.ISHIKI_TEKIYO_CD
                                       && mstDataEdit.UPDATE_CD != "I"
                                       select mstData
                                     ).Contains(delData))
            .OrderBy(delData => delData.MEISHO_CD).ThenBy(delData => delData.TEKIYO_CD).ThenBy(delData => delData.YOTO_CD).ThenBy(delData => delData.SEKO_CD).ThenBy(delData => delData.ISHIKI_MEISHO_CD).ThenBy(delData => delData.ISHIKI_TEKIYO_CD);
            // deleteData is a deferred query, so this loop runs the filter once to mark each
            // picked row "D", and every later enumeration of the returned value runs the filter
            // again.
            foreach (var delVar in deleteData)
            {
                delVar.UPDATE_CD = "D";
            }
            return deleteData;
        }
        #endregion deleteMstData

        #region updateMstData
        /// <summary>
        /// 更新用のマスタデータを抽出する処理(絞込みによる更新)
        /// </summary>
        private IEnumerable<UdtMstIshiki> updateMstDataShiborikomi(IEnumerable<UdtMstIshiki> enumerable)
        {
            // Only edited rows with a non-empty UPDATE_CD are sent, sorted by the six key columns.
            var selectList = mstIshikiEdit
                .Where(mstData => !String.IsNullOrEmpty(mstData.UPDATE_CD))
                .OrderBy(mstData => mstData.MEISHO_CD).ThenBy(mstData => mstData.TEKIYO_CD)
                .ThenBy(mstData => mstData.YOTO_CD).ThenBy(mstData => mstData.SEKO_CD).ThenBy(mstData => mstData.ISHIKI_MEISHO_CD).ThenBy(mstData => mstData.ISHIKI_TEKIYO_CD);
            // Count() enumerates the passed deletion query once more. When it yields rows, Union
            // places them after the edited rows and drops any row already present under default
            // equality. With an empty input, only the edited rows are returned.
            if (enumerable.Count() > 0)
            {
                return selectList.Union(enumerable);
            }
            else
            {
                return selectList;
            }

        }
        #endregion updateMstData
        #endregion MasterMaintenanceBaseから継承したメソッド

        /// <summary>
        /// 基本のメニューを読み込む処理
        /// </summary>
        private void menuItemChange()
        {
            // Builds a context menu with only the Excel import and export entries and sets it on
            // the spread, replacing whatever menu was there.
            ContextMenu cm = new ContextMenu();
            MenuItem item = new MenuItem();
            item = new MenuItem();
            item.Name = "menuImport";
            item.Header = Display.BTN_IMPORT_EXCEL;
            item.Click += new RoutedEventHandler(this.import_Click);
            cm.Items.Add(item);
            item = new MenuItem();
            item.Name = "menuExport";
            item.Header = Display.BTN_EXPORT_EXCEL;
            item.Click += new RoutedEventHandler(this.export_Click);
            cm.Items.Add(item);
            this.masterSpread.ContextMenu = cm;
        }
        /// <summary>
        /// 修正したメニューを読み込む処理
        /// </summary>
        private void menuItemChangeLast()
        {
            // Builds the full editing menu in this order: copy, cut, paste-insert,
            // paste-overwrite, add row and delete row, then a separator, then Excel import and
            // export.
            ContextMenu cm = new ContextMenu();
            MenuItem item = new MenuItem();
            item.Name = "menuCopy";
            item.Header = Display.BTN_COPY;
            item.Click += new RoutedEventHandler(this.copy_Click);
            cm.Items.Add(item);


            item = new MenuItem();
            item.Name = "menuCut";
            item.Header = Display.BTN_CUT;
            item.Click += new RoutedEventHandler(this.cut_Click);
            cm.Items.Add(item);

            item = new MenuItem();
            item.Name = "pasteInsert";
            item.Header = Display.BTN_PASTE_INSERT;
            item.Click += new RoutedEventHandler(this.pasteInsert_Click);
            cm.Items.Add(item);

            item = new MenuItem();
            item.Name = "pasteUpdate";
            item.Header = Display.BTN_PASTE_OVERWRITE;
            item.Click += new RoutedEventHandler(this.pasteUpdate_Click);
            cm.Items.Add(item);

            item = new MenuItem();
            item.Name = "menuInsert";
            item.Header = Display.BTN_ADD_ROW;
            item.Click += new RoutedEventHandler(this.insert_Click);
            cm.Items.Add(item);


            item = new MenuItem();
            item.Name = "menuDelete";
            item.Header = Display.BTN_DEL_ROW;
            item.Click += new RoutedEventHandler(this.delete_Click);
            cm.Items.Add(item);

            // The separator sets the Excel import and export entries apart from the row editing
            // commands.
            Separator separator = new Separator();
            cm.Items.Add(separator);

            item = new MenuItem();
            item.Name = "menuImport";
            item.Header = Display.BTN_IMPORT_EXCEL;
            item.Click += new RoutedEventHandler(this.import_Click);
            cm.Items.Add(item);
            item = new MenuItem();
            item.Name = "menuExport";
            item.Header = Display.BTN_EXPORT_EXCEL;
            item.Click += new RoutedEventHandler(this.export_Click);
            cm.Items.Add(item);
            // Assigning the menu replaces any menu set earlier, including the import/export-only
            // one from menuItemChange, so whichever of these two methods ran last sets the menu.
            this.masterSpread.ContextMenu = cm;
        }
        #endregion Instanceメソッド
    }
}
