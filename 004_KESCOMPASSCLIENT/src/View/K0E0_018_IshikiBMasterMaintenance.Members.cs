/*
 * Holds the state and helpers for the B master screen. There are three sets of rows: the rows read
 * at load, the per-node editable copy shown in the grid, and the delete and update rows derived by
 * comparing the two. Selecting a tree node rebuilds the editable copy from the loaded rows and
 * hooks each row's change event, so edits flag the row for saving. It also locks the grid unless a
 * node with a TEKIYO_CD is chosen in write mode. On save, loaded rows of the node that no longer
 * appear become delete rows and are appended to the flagged edit rows. Import reads a workbook
 * into new insert rows and leaves the grid untouched.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0E0_018] 論点Bマスタ：画面の各ピースが使うフィールドと処理（K0E0_009 論点マスタと同じ形）
    /// </summary>
    public partial class K0E0_018_IshikiBMasterMaintenance
    {
        /// <summary>読込時のマスタ（排他・更新時に送る変更前データ）</summary>
        private IEnumerable<UdtMstIshikiB> beforeMstData => mstIshikiBList ?? new List<UdtMstIshikiB>();

        /// <summary>画面を開いた日時（排他日時）</summary>
        private DateTime exclusiveTime { get; } = DateTime.Now;

        /// <summary>初期表示後に未保存の状態か</summary>
        private bool InitializeFlg { get; set; } = true;

        /// <summary>取込チェックに渡す削除行（取込はマスタ全体を書くので、ここには入らない）</summary>
        private List<UdtMstIshikiB> deleteMstIshikiB { get; } = new List<UdtMstIshikiB>();

        /// <summary>
        /// マスタ表示データ抽出（選択中の名称・摘要の行を表示する）
        /// </summary>
        public override void shiborikomiMstData()
        {
            // selectedTree is stored in a field because inSelectedNode reads it while filtering
            // below, so it must be set before the filter runs.
            selectedTree = (VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem;
            // Until the edit list exists, only the selection is recorded and the grid is left as
            // it is.
            if (mstIshikiBEdit == null)
            {
                return;
            }
            // When the all node is selected, node is null, which both selects every row below and
            // locks the grid.
            UdtMeishoTekiyoTree node = selectedTree?.Tree;
            // 編集用一覧は読込時のマスタからノードの行を写して作り、そのまま表に見せる(追加・削除した行は編集用一覧に入り、保存で送られる)
            mstIshikiBEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstIshikiB>(beforeMstData.Where(inSelectedNode)));
            deleteMstIshikiB.Clear();
            // Every shown row gets the handler so that an edit sets its UPDATE_CD. Without it,
            // changed rows would carry no update code and updateMstDataShiborikomi would leave
            // them out of the save.
            foreach (UdtMstIshikiB row in mstIshikiBEdit)
            {
                row.PropertyChanged += mstIshikiB_PropertyChanged;
            }
            this.masterSpread.ItemsSource = mstIshikiBEdit;
            // Editing is allowed only in write mode with a node that has a TEKIYO_CD. For example,
            // a name-only node (MEISHO_CD "A", TEKIYO_CD null) shows every A row but read-only.
            this.masterSpread.Locked = node == null || node.TEKIYO_CD == null || this.myMode != WindowMode.WRITE;
        }

        /// <summary>
        /// 選択中のノード(すべて、名称、名称と摘要)の行か
        /// </summary>
        private bool inSelectedNode(UdtMstIshikiB row)
        {
            UdtMeishoTekiyoTree node = selectedTree?.Tree;
            // A null node, or one without MEISHO_CD, matches every row. A name node matches all
            // rows with that name, and a name-and-tekiyo node needs both codes equal. For example,
            // node (A, null) keeps rows (A, 1) and (A, 2) but not (B, 1).
            return node == null || node.MEISHO_CD == null || (row.MEISHO_CD == node.MEISHO_CD && (node.TEKIYO_CD == null || row.TEKIYO_CD == node.TEKIYO_CD));
        }

        /// <summary>
        /// 6つのキーが同じ行か
        /// </summary>
        private static bool sameKey(UdtMstIshikiB a, UdtMstIshikiB b)
        {
            // Only the six codes are compared. Rates and other columns are ignored, so a row whose
            // key is unchanged counts as the same row even if its values changed.
            return a.MEISHO_CD == b.MEISHO_CD && a.TEKIYO_CD == b.TEKIYO_CD && a.YOTO_CD == b.YOTO_CD && a.SEKO_CD == b.SEKO_CD
                && a.ISHIKI_MEISHO_CD == b.ISHIKI_MEISHO_CD && a.ISHIKI_TEKIYO_CD == b.ISHIKI_TEKIYO_CD;
        }

        /// <summary>
        /// 元に戻し関連メソッド呼び出し
        /// </summary>
        protected override void MakingUndoList()
        {
            // The current edit collection is handed to MyUndoPush as the state an undo goes back
            // to.
            MyUndoPush(mstIshikiBEdit);
        }

        /// <summary>
        /// 貼り付け（挿入）時処理：コピー行数分の空行を挿入し、アクティブセルを挿入前の位置（挿入した空行の先頭）に戻す
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Without a range the paste does nothing, and the change flag stays as it was.
            if (range != null)
            {
                // AddRowMasterSpread moves the selection to place the new rows, so the active cell
                // is saved here and set back afterwards.
                CellPosition position = masterSpread.ActiveCellPosition;
                AddRowMasterSpread();
                masterSpread.ActiveCellPosition = position;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 行のプロパティ変更時（UPDATE_CD 以外の変更で更新行にする）
        /// </summary>
        private void mstIshikiB_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtMstIshikiB row = (UdtMstIshikiB)sender;
            // Changes to UPDATE_CD itself are skipped. This handler writes UPDATE_CD, and without
            // the check it would react to its own write.
            if (e.PropertyName != CommonUtility.GetPropertyName(() => row.UPDATE_CD))
            {
                // An inserted row keeps "I" when edited so it is still sent as an insert. Any
                // other row becomes "U"; for example, a loaded row with an empty code gets "U" on
                // its first edit.
                if (row.UPDATE_CD != "I")
                {
                    row.UPDATE_CD = "U";
                }
                // A new edit makes the redo history stale, so it is cleared and both redo controls
                // are disabled.
                RedoList.Clear();
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// コンボで選んだ名称・摘要を行に入れる
        /// </summary>
        private void masterSpread_ComboBoxCellSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UdtMstIshikiB row = masterSpread.SelectedItem as UdtMstIshikiB;
            // Nothing changes when no row is selected or the change added no item.
            if (row == null || e.AddedItems.Count == 0)
            {
                return;
            }
            // Choosing a name clears TEKIYO_CD, so the row never keeps a tekiyo picked under the
            // previous name. Choosing a tekiyo sets only TEKIYO_CD.
            if (e.AddedItems[0] is UdtMstBuzaiMeisho meisho)
            {
                row.MEISHO_CD = meisho.MEISHO_CD;
                row.TEKIYO_CD = null;
            }
            else if (e.AddedItems[0] is UdtMstBuzaiTekiyoInf tekiyo)
            {
                row.TEKIYO_CD = tekiyo.TEKIYO_CD;
            }
        }

        /// <summary>
        /// 表　編集終了イベント
        /// </summary>
        private void masterSpread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            CommitMstData();
        }

        /// <summary>
        /// 名称摘要ツリーの並び（名称・摘要の順）に続けてキー順で並べる
        /// </summary>
        private IEnumerable<UdtMstIshikiB> sortMasterList(List<UdtMstIshikiB> list, List<UdtMeishoTekiyoTree> tree)
        {
            // Rows first follow the position of their (MEISHO_CD, TEKIYO_CD) pair in the tree,
            // then the six key codes. A pair missing from the tree gets index -1 and sorts before
            // all tree rows. For example, tree [(B,2),(A,1)] puts (B,2) rows before (A,1) rows.
            return list.OrderBy(m => tree.FindIndex(t => t.MEISHO_CD == m.MEISHO_CD && t.TEKIYO_CD == m.TEKIYO_CD))
                .ThenBy(m => m.MEISHO_CD).ThenBy(m => m.TEKIYO_CD).ThenBy(m => m.YOTO_CD).ThenBy(m => m.SEKO_CD)
                .ThenBy(m => m.ISHIKI_MEISHO_CD).ThenBy(m => m.ISHIKI_TEKIYO_CD);
        }

        /// <summary>
        /// 削除用のマスタデータを抽出する（選択中のノードの読込時の行で編集後に無いもの。読込時の行は変えずに写しを削除にする）
        /// </summary>
        private IEnumerable<UdtMstIshikiB> deleteMstDataShiborikomi()
        {
            // A loaded row of the selected node becomes a delete when no non-insert edit row has
            // the same key. Insert rows are excluded from the match, so re-entering a removed key
            // as a new row yields both a delete of the old row and an insert. Removing loaded row
            // (A,1,…) from the grid yields one row with UPDATE_CD "D".
            List<UdtMstIshikiB> deleteData = CommonUtility.DeepCopy(beforeMstData.Where(inSelectedNode).Where(b => !mstIshikiBEdit.Any(m => m.UPDATE_CD != "I" && sameKey(m, b))).ToList());
            foreach (UdtMstIshikiB delData in deleteData)
            {
                delData.UPDATE_CD = "D";
            }
            return deleteData;
        }

        /// <summary>
        /// 更新用のマスタデータを抽出する（更新区分のある編集行と削除行）
        /// </summary>
        private IEnumerable<UdtMstIshikiB> updateMstDataShiborikomi(IEnumerable<UdtMstIshikiB> deleteData)
        {
            // Only edit rows that carry an update code are sent, sorted by the six keys, and Union
            // places the delete rows after them. ToList fixes the result, so later changes to the
            // edit list do not alter it.
            return mstIshikiBEdit.Where(m => !string.IsNullOrEmpty(m.UPDATE_CD))
                .OrderBy(m => m.MEISHO_CD).ThenBy(m => m.TEKIYO_CD).ThenBy(m => m.YOTO_CD).ThenBy(m => m.SEKO_CD)
                .ThenBy(m => m.ISHIKI_MEISHO_CD).ThenBy(m => m.ISHIKI_TEKIYO_CD)
                .Union(deleteData).ToList();
        }

        /// <summary>
        /// 取込データチェック：選んだブック（エクスポートと同じ列）を読む。表示中の行は変えない
        /// </summary>
        /// <param name="mstArea">[0] 編集中の行、[1] 削除となる行</param>
        /// <returns>取込んだ行</returns>
        private IEnumerable<UdtMstIshikiB> importMasterDataCheck(List<object> mstArea)
        {
            // The chosen book is copied to excelForPrint's path, and that copy is the one opened
            // and read.
            makingDirectory(Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_ISHIKI);
            File.Copy(opendiag.FileName, excelForPrint.FullName);
            excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
            excelCreator.SheetNo = 0;
            // The Y of the used area is taken as the last row to read.
            System.Drawing.Point maxArea = excelCreator.GetMaxArea();
            List<UdtMstIshikiB> importList = new List<UdtMstIshikiB>();
            // Row 0 is the header, so reading runs from row 1 through maxArea.Y inclusive. Columns
            // 1–11 follow the export layout: six key codes, batch number, two rates, then the
            // source name and tekiyo codes. Every imported row is an insert for the current
            // property.
            for (int i = 1; i <= maxArea.Y; i++)
            {
                // Number cells that are empty or not numeric give null, not zero. For example,
                // "0.85" becomes 0.85 and "abc" becomes null.
                importList.Add(new UdtMstIshikiB
                {
                    UPDATE_CD = "I",
                    BUKEN_NO = bukenNO.Value,
                    MEISHO_CD = excelCreator.Pos(1, i).Str,
                    TEKIYO_CD = excelCreator.Pos(2, i).Str,
                    YOTO_CD = excelCreator.Pos(3, i).Str,
                    SEKO_CD = excelCreator.Pos(4, i).Str,
                    ISHIKI_MEISHO_CD = excelCreator.Pos(5, i).Str,
                    ISHIKI_TEKIYO_CD = excelCreator.Pos(6, i).Str,
                    IKATSU_SHORI_NO = int.TryParse(excelCreator.Pos(7, i).Str, out int ikatsu) ? ikatsu : (int?)null,
                    MOTO_ISHIKI_KAKE_RT = decimal.TryParse(excelCreator.Pos(8, i).Str, out decimal moto) ? moto : (decimal?)null,
                    TEI_ISHIKI_KAKE_RT = decimal.TryParse(excelCreator.Pos(9, i).Str, out decimal tei) ? tei : (decimal?)null,
                    MOTO_MEISHO_CD = excelCreator.Pos(10, i).Str,
                    MOTO_TEKIYO_CD = excelCreator.Pos(11, i).Str,
                });
            }
            return importList;
        }
    }
}
