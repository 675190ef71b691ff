/*
 * Implements the base screen's overrides for the 提出掛率 master: column setup, search, save, row
 * addition, undo, redo and Excel import. Saving rejects blank and duplicate codes, then marks
 * loaded rows that no longer appear in the edit list as "D". Those rows are merged with every edit
 * row that carries an update code, and the lot is posted to one write service. Row addition, undo
 * and redo replace or grow mstTeiKakeritsuListEdit, and every row in it must carry
 * teiKakeritsuMaster_PropertyChanged so later edits stamp its update code. MakingUndoList runs
 * before each change so that undo returns to the earlier snapshot.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0A0_004] 提出掛率マスタ：画面の各ピースが使う一覧の列・保存・行追加・元に戻す（K0A0 の各マスタと同じ形）
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance
    {
        /// <summary>
        /// マスター用スプレッド設定（提出掛率マスタの列、書込みモード以外は全列ロック）
        /// </summary>
        public override void settingSpreadField()
        {
            // The lock flag is true in every mode except WRITE, so a read-only screen still shows
            // all columns but rejects cell edits.
            TeiKakeritsuMasterColumns.Setting(masterSpread, myMode != WindowMode.WRITE, TEIKAKECD_COL_WIDTH, TEIKAKENM_COL_WIDTH, LOCK_COL_WIDTH, NO_COL_WIDTH, PERCENT_COL_WIDTH, CHECK_COL_WIDTH);
        }

        /// <summary>
        /// 画面検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            searchSpread(this.masterSpread);
        }

        /// <summary>
        /// 更新処理（必須・重複チェックの後、追加・更新・削除の行を提出掛率サービスへ書込む）
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // Only null or empty codes are counted here; a code of spaces passes this step, and
            // primaryCheck then trims it to an empty key.
            if (checkKeyKomoku() > 0)
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // Duplicates are found on trimmed codes, so "A1" and "A1 " count as the same key.
            string duplicate = primaryCheck(this.mstTeiKakeritsuListEdit);
            if (!string.IsNullOrEmpty(duplicate))
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD)),
                    Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The selection moves to the first row whose trimmed code equals the duplicate, so
                // the user lands on the clash. This runs after checkKeyKomoku because Trim on a
                // null code would throw here.
                this.masterSpread.SelectedItem = this.mstTeiKakeritsuListEdit.Where(m => duplicate == m.TEI_KAKERITSU_CD.Trim()).FirstOrDefault();
                return false;
            }
            // The order is needed: deleteMstDataShiborikomi stamps "D" on loaded rows first, then
            // updateMstDataShiborikomi joins them with edit rows that have any update code. Rows
            // with no update code are not sent.
            if (!await writeMstData(updateMstDataShiborikomi(deleteMstDataShiborikomi())))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 主キー（提出掛率コード）の重複チェック（重複したコード、無ければ空）
        /// </summary>
        private string primaryCheck(IEnumerable<UdtMstTeiKakeritsu> checkDataList)
        {
            // Example: codes "01", " 01" and "02" group into "01" with 2 rows and "02" with 1 row,
            // so "01" is returned. Only the first duplicate key in group order is reported, and
            // null codes group with empty ones.
            return checkDataList.GroupBy(m => (m.TEI_KAKERITSU_CD ?? string.Empty).Trim()).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault() ?? string.Empty;
        }

        /// <summary>
        /// 提出掛率コードが未入力の行数
        /// </summary>
        private int checkKeyKomoku()
        {
            return this.mstTeiKakeritsuListEdit.Count(m => string.IsNullOrEmpty(m.TEI_KAKERITSU_CD));
        }

        /// <summary>
        /// 読込時の行で編集後に無いものを削除とする
        /// </summary>
        private IEnumerable<UdtMstTeiKakeritsu> deleteMstDataShiborikomi()
        {
            // A loaded row counts as deleted when no edit row with the same untrimmed code exists
            // apart from "I" rows. A loaded code that now appears only on an "I" row is therefore
            // still sent as "D".
            List<UdtMstTeiKakeritsu> deleteList = this.mstTeiKakeritsuList
                .Where(m => !this.mstTeiKakeritsuListEdit.Any(e => e.UPDATE_CD != "I" && e.TEI_KAKERITSU_CD == m.TEI_KAKERITSU_CD)).ToList();
            foreach (UdtMstTeiKakeritsu mstData in deleteList)
            {
                // The "D" is written onto the row objects held in mstTeiKakeritsuList itself, so
                // it stays on them after this call.
                mstData.UPDATE_CD = "D";
            }
            return deleteList;
        }

        /// <summary>
        /// 更新区分のある編集行と削除行
        /// </summary>
        private IEnumerable<UdtMstTeiKakeritsu> updateMstDataShiborikomi(IEnumerable<UdtMstTeiKakeritsu> deleteList)
        {
            // Union uses the row type's default equality, so a row found in both sequences is sent
            // once.
            return this.mstTeiKakeritsuListEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD)).Union(deleteList).ToList();
        }

        /// <summary>
        /// 提出掛率マスタ書込みサービスの呼出し
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstTeiKakeritsu> updateMstDataList)
        {
            // The whole change set goes out in one request, and only the status read from the
            // reply decides the result.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.K0A0_MST_TEI_KAKERITSU_WRITE_TEI_KAKERITSU, updateMstDataList.ToList());
            string status = ServiceUtility.GetStatus(response);
            // An empty status counts as failure, and any parsed status other than ERROR counts as
            // success. Enum.Parse throws on a status name the enum does not define.
            return !string.IsNullOrEmpty(status)
                && (ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU), status) != ServiceStatusConstant.K0A0_MST_TEI_KAKERITSU.ERROR;
        }

        /// <summary>
        /// 行追加（選択行の位置、新規入力行なら末尾に選択行数分）
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The snapshot is taken before rows are added, so one undo removes all of them
            // together.
            MakingUndoList();
            // One blank row is added per selected row across all ranges; for example, ranges of 2
            // and 1 rows add 3 rows.
            int count = this.masterSpread.SelectedRanges.Sum(r => r.RowCount);
            // -1 means append, because the grid's new-row line has no bound item. IndexOf also
            // gives -1 when the selected item is not in the list, which appends too.
            int index = this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex ? -1 : this.mstTeiKakeritsuListEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstTeiKakeritsu);
            for (int i = 0; i < count; i++)
            {
                // Starting at "I" keeps the change handler from turning the row into "U" on later
                // edits. Both back-color values start at 1, as in the paste path.
                UdtMstTeiKakeritsu newData = new UdtMstTeiKakeritsu() { UPDATE_CD = "I", TEI_KAKERITSU_CD = string.Empty, TEI_KAKERITSU_NM = string.Empty, BUGAKARI_BACKCOLOR_KBN = 1, TEIKA_BACKCOLOR_KBN = 1 };
                // Without this subscription, edits to the new row would set no update code and
                // would not clear the redo stack.
                newData.PropertyChanged += teiKakeritsuMaster_PropertyChanged;
                if (index < 0)
                {
                    this.mstTeiKakeritsuListEdit.Add(newData);
                }
                else
                {
                    // Every pass inserts at the same index, so each new row lands above the one
                    // added before it. The rows are identical, so their order does not matter.
                    this.mstTeiKakeritsuListEdit.Insert(index, newData);
                }
            }
            updateMasterFlg = true;
        }

        /// <summary>
        /// 画面表示用リストをスプレッドに格納する（変更通知を付け直す）
        /// </summary>
        private void setEditList(ObservableCollection<UdtMstTeiKakeritsu> list)
        {
            this.mstTeiKakeritsuListEdit = list;
            foreach (UdtMstTeiKakeritsu mstData in list)
            {
                // Removing before adding leaves exactly one subscription per row, even for rows
                // from an undo or redo snapshot that were subscribed already.
                mstData.PropertyChanged -= teiKakeritsuMaster_PropertyChanged;
                mstData.PropertyChanged += teiKakeritsuMaster_PropertyChanged;
            }
            // The active cell is kept when the new list still reaches that row and is otherwise
            // reset; for example, row 7 after an undo that leaves 5 rows moves to (0,0).
            CellPosition position = this.masterSpread.ActiveCellPosition;
            this.masterSpread.ItemsSource = list;
            this.masterSpread.ActiveCellPosition = this.masterSpread.RowCount > position.Row ? position : new CellPosition(0, 0);
        }

        /// <summary>
        /// 元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            if (UndoList.Count > 0)
            {
                // The current list goes to the redo stack before the older snapshot replaces it,
                // so redo can bring it back.
                MyRedoPush(this.mstTeiKakeritsuListEdit);
                setEditList((ObservableCollection<UdtMstTeiKakeritsu>)MyUndoPop());
                // Once the undo stack is empty both undo buttons are disabled, and updateMasterFlg
                // is cleared only when undoFlg is false.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直し
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // The current list is pushed to the undo stack first, so a redo can itself be
                // undone.
                MakingUndoList();
                setEditList((ObservableCollection<UdtMstTeiKakeritsu>)MyRedoPop());
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // The flag is set after every redo, because the restored list differs from the one
                // being replaced.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタデータインポート処理（画面の Excel 取込）
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // The import result is passed straight back to the caller.
            return await importTeikeigaiButtonEx();
        }
    }
}
