/*
 * Maintains the size lump-sum rate rows of one property number (bukenNO) through web service
 * calls. It loads the name/summary tree and every row of the property into
 * mstSizeIshikiKakeRtBList. It then deep-copies the rows of the selected summary node into
 * mstSizeIshikiKakeRtBEdit, which is bound to the spread grid. Row edits set the update codes I, U
 * and D, and only coded rows are sent back, each stamped with the property number. The edit copy
 * must be rebuilt by shiborikomiMstData whenever the selection changes, because deletions are
 * found by comparing that copy with the loaded list for the same node. An import replaces every
 * loaded row of the property, not just those of the selected node.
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
    /// [K0E0_023] 物件の寸法一式掛率マスタ：読込・保存・取込、選択した名称・摘要の行の表示（物件の寸法一式掛率サービス、B マスタ K0E0_017 と同じ形）
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance
    {
        /// <summary>
        /// マスターデータを取得する
        /// </summary>
        public override void GetMasterData()
        {
            this.loadMasterData();
        }

        /// <summary>
        /// 名称・摘要ツリーのデータ取得
        /// </summary>
        public override async Task<bool> getTreeData()
        {
            // The key carries a single default parameter object. On an empty status, a status
            // other than SUCCESS or a null tree, the method returns false and leaves
            // meishoTekiyoTreeData as it was.
            WsMstMeishoTekiyoKey key = new WsMstMeishoTekiyoKey() { MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm>() { new UdtMeishoTekiyoPrm() } };
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_GET_MEISHO_TEKIYO_TREE, key);
            string status = ServiceUtility.GetStatus(response);
            IEnumerable<UdtMeishoTekiyoTree> tree = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            // The empty-status test comes first, so Enum.Parse is never called on an empty string.
            if (string.IsNullOrEmpty(status) || (ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), status) != ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.SUCCESS || tree == null)
            {
                return false;
            }
            this.meishoTekiyoTreeData = tree;
            return true;
        }

        /// <summary>
        /// 物件の寸法一式掛率マスタ（異常時は空）
        /// </summary>
        private async Task<IEnumerable<UdtMstSizeIshikiKakeRtB>> getMstSizeIshikiKakeRtB()
        {
            // The property number alone is the request. Any failure returns an empty list, and so
            // does a null body below, so callers never receive null.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_GET_MST_SIZE_ISHIKI_KAKE_RT_B_LIST, this.bukenNO.Value);
            string status = ServiceUtility.GetStatus(response);
            if (string.IsNullOrEmpty(status) || (ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B), status) != ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.SUCCESS)
            {
                return new List<UdtMstSizeIshikiKakeRtB>();
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSizeIshikiKakeRtB>>(response) ?? new List<UdtMstSizeIshikiKakeRtB>();
        }

        /// <summary>
        /// 更新（必須・重複チェックの後、追加・更新・削除の行を書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // Each check runs before anything is sent. A failing check shows its warning and
            // returns false without writing.
            if (this.checkKeyKomoku() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // A non-null result from primaryCheck means two edit rows share a key.
            if (this.primaryCheck(this.mstSizeIshikiKakeRtBEdit) != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_SIZE_ISHIKI_KAKE_RT_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            if (!await this.writeMstData(this.makingUpdateData()))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // dataChangeFlag is set only after a successful write.
            this.dataChangeFlag = true;
            return true;
        }

        /// <summary>
        /// 物件の寸法一式掛率マスタ書込みサービスの呼出し（行に物件NOを入れて送る）
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRtB> updateDataList)
        {
            // The rows are materialized so that the BUKEN_NO stamp lands on the same objects that
            // are sent. This also changes the caller's row objects.
            List<UdtMstSizeIshikiKakeRtB> list = updateDataList.ToList();
            foreach (UdtMstSizeIshikiKakeRtB mstData in list)
            {
                mstData.BUKEN_NO = this.bukenNO.Value;
            }
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B_WRITE_MST_SIZE_ISHIKI_KAKE_RT_B, list);
            string status = ServiceUtility.GetStatus(response);
            // The result is true only when the status parses to SUCCESS.
            return !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B), status) == ServiceStatusConstant.K0E0_MST_SIZE_ISHIKI_KAKE_RT_B.SUCCESS;
        }

        /// <summary>
        /// 取込：エクスポートと同じ列のブック（2行目以降）を読み、既存の行を削除して置き換える
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT);
            // The chosen workbook is copied to excelForPrint's path and opened from there.
            // File.Copy without an overwrite flag throws if that file already exists.
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            this.importMstSizeIshikiKakeRtBList.Clear();
            // Row index 0 is skipped as the header. Columns 1 to 12 map to the fields in order. A
            // rate cell that is not a decimal becomes null; for example "1.25" gives 1.25, while
            // blank or "abc" gives null.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                UdtMstSizeIshikiKakeRtB mstData = new UdtMstSizeIshikiKakeRtB()
                {
                    UPDATE_CD = "I",
                    BUKEN_NO = this.bukenNO.Value,
                    MEISHO_CD = excelCreator.Pos(1, i).Str,
                    TEKIYO_CD = excelCreator.Pos(2, i).Str,
                    SUNPO_1 = excelCreator.Pos(3, i).Str,
                    SUNPO_2 = excelCreator.Pos(4, i).Str,
                    SUNPO_3 = excelCreator.Pos(5, i).Str,
                    JURYO = excelCreator.Pos(6, i).Str,
                    KOKEI = excelCreator.Pos(7, i).Str,
                    SHUCHO = excelCreator.Pos(8, i).Str,
                    ISHIKI_MEISHO_CD = excelCreator.Pos(9, i).Str,
                    ISHIKI_TEKIYO_CD = excelCreator.Pos(10, i).Str,
                    MOTO_ISHIKI_KAKE_RT = decimal.TryParse(excelCreator.Pos(11, i).Str, out decimal moto) ? moto : (decimal?)null,
                    TEI_ISHIKI_KAKE_RT = decimal.TryParse(excelCreator.Pos(12, i).Str, out decimal tei) ? tei : (decimal?)null,
                };
                // All four code columns are required. The first row missing one aborts the whole
                // import, reports its index i, and writes nothing.
                if (string.IsNullOrEmpty(mstData.MEISHO_CD) || string.IsNullOrEmpty(mstData.TEKIYO_CD) || string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD) || string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD))
                {
                    MessageBox.Show(string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SIZE_ISHIKI_KAKE_RT_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                this.importMstSizeIshikiKakeRtBList.Add(mstData);
            }
            // Duplicate keys are also checked across the imported rows, and a duplicate aborts
            // before any write.
            if (this.primaryCheck(this.importMstSizeIshikiKakeRtBList) != null)
            {
                MessageBox.Show(MstMessage.EK000_006 + MstDisplay.TXT_SIZE_ISHIKI_KAKE_RT_KEY, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Every loaded row of the property is marked D, whatever node is selected, so the
            // imported rows become the whole master.
            foreach (UdtMstSizeIshikiKakeRtB mstData in this.mstSizeIshikiKakeRtBList)
            {
                mstData.UPDATE_CD = "D";
            }
            // The flag is set before the write, so it stays set even when the write returns false.
            this.dataChangeFlag = true;
            return await this.writeMstData(this.mstSizeIshikiKakeRtBList.Union(this.importMstSizeIshikiKakeRtBList));
        }

        /// <summary>
        /// 二つの行のキーが同じか
        /// </summary>
        private static bool sameKey(UdtMstSizeIshikiKakeRtB a, UdtMstSizeIshikiKakeRtB b)
        {
            // The key is the ten code and dimension fields; the two rates are excluded. String
            // equality is used, so two nulls match.
            return a.MEISHO_CD == b.MEISHO_CD && a.TEKIYO_CD == b.TEKIYO_CD && a.SUNPO_1 == b.SUNPO_1 && a.SUNPO_2 == b.SUNPO_2 && a.SUNPO_3 == b.SUNPO_3
                && a.JURYO == b.JURYO && a.KOKEI == b.KOKEI && a.SHUCHO == b.SHUCHO && a.ISHIKI_MEISHO_CD == b.ISHIKI_MEISHO_CD && a.ISHIKI_TEKIYO_CD == b.ISHIKI_TEKIYO_CD;
        }

        /// <summary>
        /// 削除用のマスタデータ（選択中の摘要の読込時の行で、編集後に無いもの）
        /// </summary>
        private IEnumerable<UdtMstSizeIshikiKakeRtB> deleteMstDataShiborikomi()
        {
            // With no selected node, nothing is deleted. A loaded row of the selected node becomes
            // D when no non-insert edit row matches it by key. Example: loaded rows A and B, edits
            // A (U) and a new C (I): B has no match and is marked D. Changing a key field on a U
            // row also leaves its loaded original unmatched, so that original is deleted as well.
            UdtMeishoTekiyoTree node = this.selectedTree?.Tree;
            List<UdtMstSizeIshikiKakeRtB> deleteData = this.mstSizeIshikiKakeRtBList
                .Where(m => node != null && m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)
                .Where(m => !this.mstSizeIshikiKakeRtBEdit.Any(e => e.UPDATE_CD != "I" && sameKey(e, m))).ToList();
            foreach (UdtMstSizeIshikiKakeRtB delData in deleteData)
            {
                // The D code is written onto the objects of mstSizeIshikiKakeRtBList itself, not
                // onto copies.
                delData.UPDATE_CD = "D";
            }
            return deleteData;
        }

        /// <summary>
        /// 更新用のマスタデータ（更新区分のある編集行と削除行）
        /// </summary>
        private IEnumerable<UdtMstSizeIshikiKakeRtB> updateMstDataShiborikomi(IEnumerable<UdtMstSizeIshikiKakeRtB> deleteData)
        {
            // Edit rows with no update code are unchanged and are left out. Coded rows and the
            // delete rows are sent together.
            return this.mstSizeIshikiKakeRtBEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD)).Union(deleteData).ToList();
        }

        /// <summary>
        /// 行のプロパティ変更時（UPDATE_CD 以外の変更で更新行にする）
        /// </summary>
        private void mstSizeIshikiKakeRtB_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtMstSizeIshikiKakeRtB row = (UdtMstSizeIshikiKakeRtB)sender;
            // Changes to UPDATE_CD itself are ignored. Setting "U" below raises PropertyChanged
            // again, and this test stops that from re-entering.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => row.UPDATE_CD))
            {
                // Inserted rows keep "I", so a new row that is then edited is still sent as an
                // insert.
                if (row.UPDATE_CD != "I")
                {
                    row.UPDATE_CD = "U";
                }
                // Any edit clears the redo history, disables both redo buttons and marks the
                // master as modified.
                this.RedoList.Clear();
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// コンボで選んだ一式の名称・摘要を行に入れる
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The target row is the grid's selected item, not the sender.
            UdtMstSizeIshikiKakeRtB row = this.masterSpread.SelectedItem as UdtMstSizeIshikiKakeRtB;
            if (row == null || e.AddedItems.Count == 0)
            {
                return;
            }
            if (e.AddedItems[0] is UdtMstBuzaiMeisho meisho)
            {
                row.ISHIKI_MEISHO_CD = meisho.MEISHO_CD;
                // A new lump-sum name clears the summary, so a summary chosen under the previous
                // name is not kept.
                row.ISHIKI_TEKIYO_CD = null;
            }
            else if (e.AddedItems[0] is UdtMstBuzaiTekiyoInf tekiyo)
            {
                row.ISHIKI_TEKIYO_CD = tekiyo.TEKIYO_CD;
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
            // Only a node with both MEISHO_CD and TEKIYO_CD counts. A name-only node or no
            // selection gives an empty, locked grid.
            bool tekiyoSelected = node != null && node.MEISHO_CD != null && node.TEKIYO_CD != null;
            // The deep copy keeps grid edits out of mstSizeIshikiKakeRtBList until a write.
            // deleteMstDataShiborikomi relies on that separation.
            this.mstSizeIshikiKakeRtBEdit = tekiyoSelected
                ? CommonUtility.DeepCopy<ObservableCollection<UdtMstSizeIshikiKakeRtB>>(new ObservableCollection<UdtMstSizeIshikiKakeRtB>(
                    (this.mstSizeIshikiKakeRtBList ?? new List<UdtMstSizeIshikiKakeRtB>()).Where(m => m.MEISHO_CD == node.MEISHO_CD && m.TEKIYO_CD == node.TEKIYO_CD)))
                : new ObservableCollection<UdtMstSizeIshikiKakeRtB>();
            foreach (UdtMstSizeIshikiKakeRtB row in this.mstSizeIshikiKakeRtBEdit)
            {
                // The handler is attached only to the copied rows present now.
                row.PropertyChanged += this.mstSizeIshikiKakeRtB_PropertyChanged;
            }
            CellPosition position = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtBEdit;
            // The active cell is kept if its row still exists. For example, row 5 with a new copy
            // of 3 rows falls back to (0,0).
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
            // The grid is editable only when a summary node is selected and the window is in WRITE
            // mode.
            this.masterSpread.Locked = !tekiyoSelected || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 元に戻すリストにデータを格納する
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current edit collection is what an undo restores.
            this.MyUndoPush(this.mstSizeIshikiKakeRtBEdit);
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // A null range means nothing was copied, and then nothing happens.
            if (this.range != null)
            {
                CellPosition position = this.masterSpread.ActiveCellPosition;
                this.AddRowMasterSpread();
                // Restoring the saved position leaves the active cell on the first inserted blank
                // row.
                this.masterSpread.ActiveCellPosition = position;
                this.updateMasterFlg = true;
            }
        }
    }
}
