/*
 * Edits AllMeisaiData, the full row list, and the MeisaiLCACollection view over it: picking the
 * selected row for the detail screen, keeping one trailing input row, inserting one group row per
 * KAMOKU_CD, copying and pasting LCA settings, and deleting rows. Row indexes from the screen are
 * read against MeisaiLCACollection when it exists and against AllMeisaiData otherwise, and
 * UPDATE_CD tells every method how to treat a row.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ワンクリックLCA設定: 明細一覧の行 (科目階層の行、入力用の空行) と詳細画面へ渡す選択行
    /// </summary>
    public partial class VmOneClickLCASetting
    {
        /// <summary>
        /// 選択行 (SelectedRowIndex、表示中の一覧での位置) を詳細画面の明細 (SelectedRows) に写します
        /// </summary>
        public void SetSelectedDataToDetail()
        {
            // The index follows the view's order when there is a view; without one it points into
            // AllMeisaiData, which also holds rows the view does not show.
            List<object> rows = this.MeisaiLCACollection != null
                ? this.MeisaiLCACollection.Cast<object>().ToList()
                : (this.AllMeisaiData ?? new List<VmOneClickLCADisp>()).Cast<object>().ToList();
            // An out-of-range index, including -1, sets SelectedRows to null rather than to an
            // empty list.
            if (this.SelectedRowIndex < 0 || this.SelectedRowIndex >= rows.Count)
            {
                this.SelectedRows = null;
                return;
            }
            this.SelectedRows = new List<UdtKamokubetsuMeisaiListRet>
            {
                DataObjectProperty.CopyProperties(rows[this.SelectedRowIndex], new UdtKamokubetsuMeisaiListRet())
            };
        }

        /// <summary>
        /// 明細の末尾に入力用の空行 (IS_DUMMY_ROW) が無ければ 1 行足します。保存で入力された空行はダミーでなくなります
        /// </summary>
        public void AddDummyDataToAllMeisai()
        {
            if (this.AllMeisaiData == null)
            {
                this.AllMeisaiData = new List<VmOneClickLCADisp>();
            }
            // Only the last row is checked: [a, dummy] is left alone, while [dummy, a] gets a
            // second dummy at the end.
            if (this.AllMeisaiData.Any() && this.AllMeisaiData.Last().IS_DUMMY_ROW)
            {
                return;
            }
            this.AllMeisaiData.Add(new VmOneClickLCADisp { IS_DUMMY_ROW = true });
        }

        /// <summary>
        /// 集計表示で、科目ごとに科目階層の行 (UPDATE_CD_SHUKEI_KAISO、名称は科目名) をその科目の明細の前に足します
        /// </summary>
        public void AddKamokuKaisoRow(IEnumerable<VmTree<UdtKamokubetsuMeisaiTreeRet>> children)
        {
            if (children == null)
            {
                return;
            }
            if (this.AllMeisaiData == null)
            {
                this.AllMeisaiData = new List<VmOneClickLCADisp>();
            }
            foreach (VmTree<UdtKamokubetsuMeisaiTreeRet> child in children)
            {
                // Skips null children and any KAMOKU_CD that already has a group row, so calling
                // this again adds no duplicates.
                if (child?.Tree == null || this.AllMeisaiData.Any(row => row.UPDATE_CD == UPDATE_CD_SHUKEI_KAISO && row.KAMOKU_CD == child.Tree.KAMOKU_CD))
                {
                    continue;
                }
                // 科目の最初の明細の前に置く (明細が無い科目は末尾)
                int index = this.AllMeisaiData.FindIndex(row => row.KAMOKU_CD == child.Tree.KAMOKU_CD);
                // FindIndex finds the first row with the code; for [A1, B1, B2] and children A
                // then B, group row GA goes in at 0 and GB at 2, giving [GA, A1, GB, B1, B2].
                this.AllMeisaiData.Insert(index < 0 ? this.AllMeisaiData.Count : index, new VmOneClickLCADisp
                {
                    KAMOKU_CD = child.Tree.KAMOKU_CD,
                    DispKamokuCD = child.Tree.KAMOKU_CD,
                    Meisho = child.Tree.KAMOKU_NM,
                    UPDATE_CD = UPDATE_CD_SHUKEI_KAISO,
                });
            }
        }

        /// <summary>
        /// 選択行の LCA 部材の設定 (部位・部材・単位・厚さ・換算係数・対象) を貼り付け用に写し取ります
        /// </summary>
        public void CopySelectedItems(VmOneClickLCADisp[] items)
        {
            // A null array yields an empty list, not null, so a later paste does nothing; the
            // copies are new objects, so editing the source rows afterwards does not change what
            // is pasted.
            this.SpreadCopiedItems = (items ?? new VmOneClickLCADisp[0]).Select(item => new VmOneClickLCADisp
            {
                LCA_BUI = item.LCA_BUI,
                LCA_BUZAI_CD = item.LCA_BUZAI_CD,
                LCA_BUZAI_NM = item.LCA_BUZAI_NM,
                LCA_TANI = item.LCA_TANI,
                LCA_TANI_HENKO = item.LCA_TANI_HENKO,
                DISP_LCA_TANI = item.DISP_LCA_TANI,
                LCA_ATSU = item.LCA_ATSU,
                LCA_ATSU_HENKO = item.LCA_ATSU_HENKO,
                LCA_TANI_KANSAN_KEISU = item.LCA_TANI_KANSAN_KEISU,
                LCA_TAISHO = item.LCA_TAISHO,
            }).ToList();
        }

        /// <summary>
        /// 写し取った LCA 部材の設定を、表示中の一覧の rowIndex 行目から 1 行ずつ貼り付け、更新区分を付けます
        /// (入力用の空行は追加 "I"、それ以外は更新 "U")
        /// </summary>
        public void PasteItems(int rowIndex)
        {
            if (this.SpreadCopiedItems == null || rowIndex < 0)
            {
                return;
            }
            // The view's rows are filtered by type, so the index counts only VmOneClickLCADisp
            // items; without the view the method edits AllMeisaiData directly.
            List<VmOneClickLCADisp> rows = this.MeisaiLCACollection != null
                ? this.MeisaiLCACollection.OfType<VmOneClickLCADisp>().ToList()
                : (this.AllMeisaiData ?? new List<VmOneClickLCADisp>());
            // Stops at whichever runs out first: three copied items pasted at index 5 of a 6-row
            // list fill only row 5.
            for (int i = 0; i < this.SpreadCopiedItems.Count && rowIndex + i < rows.Count; i++)
            {
                VmOneClickLCADisp copied = this.SpreadCopiedItems[i];
                VmOneClickLCADisp row = rows[rowIndex + i];
                // A group row is left untouched, and the copied item at the same offset is not
                // applied to any other row.
                if (row.UPDATE_CD == UPDATE_CD_SHUKEI_KAISO)
                {
                    continue;
                }
                row.LCA_BUI = copied.LCA_BUI;
                row.LCA_BUZAI_CD = copied.LCA_BUZAI_CD;
                row.LCA_BUZAI_NM = copied.LCA_BUZAI_NM;
                row.LCA_TANI = copied.LCA_TANI;
                row.LCA_TANI_HENKO = copied.LCA_TANI_HENKO;
                row.DISP_LCA_TANI = copied.DISP_LCA_TANI;
                row.LCA_ATSU = copied.LCA_ATSU;
                row.LCA_ATSU_HENKO = copied.LCA_ATSU_HENKO;
                row.LCA_TANI_KANSAN_KEISU = copied.LCA_TANI_KANSAN_KEISU;
                row.LCA_TAISHO = copied.LCA_TAISHO;
                // A dummy row or a row still marked "I" stays an insert; any other row becomes
                // "U". IS_DUMMY_ROW itself is not changed here.
                row.UPDATE_CD = row.IS_DUMMY_ROW || row.UPDATE_CD == "I" ? "I" : "U";
            }
            this.MeisaiLCACollection?.Refresh();
        }

        /// <summary>
        /// 明細の 1 行を削除します。保存前に足した行 ("I") は一覧から外し、保存済みの行は削除 ("D") として保存まで残します
        /// (一覧には出しません)。集計階層の行は消しません。refresh が true のときは一覧の表示を作り直します
        /// </summary>
        public void DeleteLcaDetail(VmOneClickLCADisp row, bool refresh)
        {
            // Null rows and group rows are left as they are.
            if (row == null || row.UPDATE_CD == UPDATE_CD_SHUKEI_KAISO)
            {
                return;
            }
            if (row.UPDATE_CD == "I" || row.IS_DUMMY_ROW)
            {
                this.AllMeisaiData?.Remove(row);
            }
            else
            {
                // The row stays in AllMeisaiData marked "D", so ClearUpdateCode can remove it
                // after the save; a "U" set earlier is replaced.
                row.UPDATE_CD = "D";
            }
            if (refresh)
            {
                this.MeisaiLCACollection?.Refresh();
                this.LcaDetailCollection?.Refresh();
            }
        }
    }
}
