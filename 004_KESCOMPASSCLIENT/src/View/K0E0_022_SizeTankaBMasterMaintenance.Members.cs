/*
 * Loads and saves one property's 寸法単価 rows, and shows the rows that belong to the 名称・摘要 node
 * selected in the tree. shiborikomiMstData deep-copies the matching rows into mstSizeTankaBEdit
 * and subscribes to their PropertyChanged. Any edit then marks a row "U", clears the redo history
 * and sets updateMasterFlg. When saving, deleteMstDataShiborikomi marks "D" on the loaded rows
 * that no longer have a matching edit row. updateMstDataShiborikomi adds the "I"/"U" edit rows,
 * and writeMstData stamps BUKEN_NO on each row and sends them all in one request. An import
 * instead marks every loaded row "D" and sends those rows together with the imported "I" rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_022] 物件の寸法単価マスタ：読込・保存・取込、選択した名称・摘要の行の表示（物件の寸法単価サービス、B マスタ K0E0_017 と同じ形）
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance
    {
        /// <summary>
        /// マスターデータを取得する（コンボ・マスタ・ツリーの読込）
        /// </summary>
        public override void GetMasterData()
        {
            this.masterDataImport();
        }

        /// <summary>
        /// 名称・摘要ツリーのデータ取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            return await this.getMasterMainteTree();
        }

        /// <summary>
        /// 部材名称一覧（異常時は画面を閉じて null）
        /// </summary>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // The request carries one empty UdtMeishoTekiyoPrm as its key.
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() } };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_MEISHO_TEKIYO_GET_MST_MEISHO_LIST, key);
            string status = ServiceUtility.GetStatus(response);
            IEnumerable<UdtMstBuzaiMeisho> list = ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
            // Fails when the status is empty, when it parses to ERROR, or when no list came back.
            // Enum.Parse throws on a status text that is not a member name. On failure the window
            // closes and null is returned, so callers must check for null.
            if (string.IsNullOrEmpty(status) || (ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.ERROR || list == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            return list;
        }

        /// <summary>
        /// 更新（必須・重複チェックの後に書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            return await this.updateMstSizeTankaB();
        }

        /// <summary>
        /// 物件の寸法単価マスタ書込みサービスの呼出し（行に物件NOを入れて送る）
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeTankaB> updateDataList)
        {
            // The rows are materialized once, so the BUKEN_NO stamps and the request use the same
            // row objects even when the argument is a lazy Union.
            List<UdtMstSizeTankaB> list = updateDataList.ToList();
            foreach (UdtMstSizeTankaB mstData in list)
            {
                mstData.BUKEN_NO = this.bukenNO;
            }
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_TANKA_B_WRITE_MST_SIZE_TANKA_B, list);
            string status = ServiceUtility.GetStatus(response);
            // Success only when the status is non-empty and parses to SUCCESS. Any other member
            // counts as failure.
            bool success = !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0E0_MST_SIZE_TANKA_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_TANKA_B), status) == ServiceStatusConstant.K0E0_MST_SIZE_TANKA_B.SUCCESS;
            if (success)
            {
                // dataChangeFlag is raised only after a successful write.
                this.dataChangeFlag = true;
            }
            return success;
        }

        /// <summary>
        /// 取込：エクスポートと同じ列のブック（2行目以降）を読み、既存の行を削除して置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SIZE_TANKA);
            // The chosen file is opened through a copy at excelForPrint. File.Copy without
            // overwrite throws if that path already exists.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            this.importMstSizeTankaBList.Clear();
            // Row 0 (the header) and column 0 are skipped. Rows 1 through maxArea.Y inclusive are
            // read, so maxArea.Y = 3 reads rows 1, 2 and 3 from columns 1 to 11.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstSizeTankaB mstData = new UdtMstSizeTankaB()
                {
                    UPDATE_CD = "I",
                    BUKEN_NO = this.bukenNO,
                    MEISHO_CD = excelCreator.Pos(1, i).Str,
                    TEKIYO_CD = excelCreator.Pos(2, i).Str,
                    SUNPO_1 = toDecimal(excelCreator.Pos(3, i).Str),
                    SUNPO_2 = toDecimal(excelCreator.Pos(4, i).Str),
                    SUNPO_3 = toDecimal(excelCreator.Pos(5, i).Str),
                    JURYO = toDecimal(excelCreator.Pos(6, i).Str),
                    KOKEI = toDecimal(excelCreator.Pos(7, i).Str),
                    SHUCHO = toDecimal(excelCreator.Pos(8, i).Str),
                    TEIKA_KG = toDecimal(excelCreator.Pos(9, i).Str),
                    MOTO_TN = toDecimal(excelCreator.Pos(10, i).Str),
                    TEI_TN = toDecimal(excelCreator.Pos(11, i).Str),
                };
                // The first row that lacks either code stops the whole import before anything is
                // written. The message shows i, the zero-based sheet row.
                if (string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SIZE_TANKA_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                this.importMstSizeTankaBList.Add(mstData);
            }
            // Any non-null result from primaryCheck on the imported rows stops the import without
            // writing.
            if (this.primaryCheck(this.importMstSizeTankaBList) != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_SIZE_TANKA_KEY, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Marking every loaded row "D" lets one request delete the old rows and insert the
            // imported ones, so the sheet replaces the property's whole table.
            foreach (UdtMstSizeTankaB mstData in this.mstSizeTankaBList)
            {
                mstData.UPDATE_CD = "D";
            }
            return await this.writeMstData(this.mstSizeTankaBList.Union(this.importMstSizeTankaBList));
        }

        /// <summary>
        /// セルの文字を数値に（読めないときは空）
        /// </summary>
        private static decimal? toDecimal(string text)
        {
            // Blank or non-numeric text gives null instead of zero, for example "12.5" → 12.5 and
            // "" → null. Parsing follows the current culture.
            return decimal.TryParse(text, out decimal value) ? value : (decimal?)null;
        }

        /// <summary>
        /// 二つの行のキー（名称・摘要・寸法・重量・口径・周長）が同じか
        /// </summary>
        private static bool sameKey(UdtMstSizeTankaB a, UdtMstSizeTankaB b)
        {
            // Nullable comparisons treat null == null as equal and null versus 0 as different.
            // TEIKA_KG, MOTO_TN and TEI_TN are not part of the key.
            return a.MEISHO_CD == b.MEISHO_CD && a.TEKIYO_CD == b.TEKIYO_CD && a.SUNPO_1 == b.SUNPO_1 && a.SUNPO_2 == b.SUNPO_2 && a.SUNPO_3 == b.SUNPO_3
                && a.JURYO == b.JURYO && a.KOKEI == b.KOKEI && a.SHUCHO == b.SHUCHO;
        }

        /// <summary>
        /// 削除用のマスタデータ（選択中の摘要の読込時の行で、編集後に無いもの）
        /// </summary>
        private IEnumerable<UdtMstSizeTankaB> deleteMstDataShiborikomi()
        {
            // With no node selected, the first Where matches nothing, so nothing is deleted.
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            List<UdtMstSizeTankaB> deleteData = this.mstSizeTankaBList
                .Where(m => node != null && m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)
                .Where(m => !this.mstSizeTankaBEdit.Any(e => e.UPDATE_CD != "I" && sameKey(e, m))).ToList();
            foreach (UdtMstSizeTankaB delData in deleteData)
            {
                delData.UPDATE_CD = "D";
            }
            return deleteData;
        }

        /// <summary>
        /// 更新用のマスタデータ（更新区分のある編集行と削除行）
        /// </summary>
        private IEnumerable<UdtMstSizeTankaB> updateMstDataShiborikomi(IEnumerable<UdtMstSizeTankaB> deleteData)
        {
            // Edit rows with a null or empty UPDATE_CD are unchanged and are not sent.
            return this.mstSizeTankaBEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD)).Union(deleteData).ToList();
        }

        /// <summary>
        /// 行のプロパティ変更時（UPDATE_CD 以外の変更で更新行にする）
        /// </summary>
        private void mstSizeTanka_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtMstSizeTankaB row = (UdtMstSizeTankaB)sender;
            // Changes to UPDATE_CD itself are ignored, so setting "U" here does not trigger the
            // handler again. Rows still marked "I" stay inserts.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => row.UPDATE_CD))
            {
                if (row.UPDATE_CD != "I")
                {
                    row.UPDATE_CD = "U";
                }
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// コンボで選んだ名称・摘要を行に入れる
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UdtMstSizeTankaB row = this.masterSpread.SelectedItem as UdtMstSizeTankaB;
            // With no selected row, or an event that added nothing, the event is ignored.
            if (row == null || e.AddedItems.Count == 0)
            {
                return;
            }
            if (e.AddedItems[0] is UdtMstBuzaiMeisho meisho)
            {
                row.MEISHO_CD = meisho.MEISHO_CD;
                // Choosing a new 名称 clears TEKIYO_CD, so the row does not keep the 摘要 it had under
                // the previous 名称.
                row.TEKIYO_CD = null;
            }
            else if (e.AddedItems[0] is UdtMstBuzaiTekiyoInf tekiyo)
            {
                row.TEKIYO_CD = tekiyo.TEKIYO_CD;
            }
        }

        /// <summary>
        /// 行編集終了イベント
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            this.CommitMstData();
        }

        /// <summary>
        /// マスタ表示データ抽出（選択中の名称・摘要の行、摘要以外を選択中は空でロック）
        /// </summary>
        public override void shiborikomiMstData()
        {
            this.selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            // Only a node that has both codes counts as a 摘要 node. The 'all' node and 名称 nodes
            // show an empty, locked grid.
            bool tekiyoSelected = node != null && node.MEISHO_CD != null && node.TEKIYO_CD != null;
            // The deep copy keeps edits away from mstSizeTankaBList until saving, and
            // deleteMstDataShiborikomi compares the two lists.
            this.mstSizeTankaBEdit = tekiyoSelected
                ? CommonUtility.DeepCopy<ObservableCollection<UdtMstSizeTankaB>>(new ObservableCollection<UdtMstSizeTankaB>(
                    (this.mstSizeTankaBList ?? new List<UdtMstSizeTankaB>()).Where(m => m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)))
                : new ObservableCollection<UdtMstSizeTankaB>();
            foreach (UdtMstSizeTankaB row in this.mstSizeTankaBEdit)
            {
                // Handlers go on the copies only, so only edits made in the grid mark rows for
                // update.
                row.PropertyChanged += this.mstSizeTanka_PropertyChanged;
            }
            CellPosition position = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSizeTankaBEdit;
            // The old active cell is kept only if its row still exists. For example, row 5 with a
            // 3-row list resets the active cell to (0,0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
            // Editing is allowed only when a 摘要 node is selected and the window is in WRITE mode.
            this.masterSpread.Locked = !tekiyoSelected || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            this.MyUndoPush(this.mstSizeTankaBEdit);
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Nothing happens unless a copied range exists. Afterwards the active cell goes back
            // to where it was before the blank rows were added.
            if (this.range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.AddRowMasterSpread();
                this.masterSpread.ActiveCellPosition = position;
                this.updateMasterFlg = true;
            }
        }
    }
}
