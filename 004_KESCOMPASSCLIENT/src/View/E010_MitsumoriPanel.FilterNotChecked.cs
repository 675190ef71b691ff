/*
 * Gathers the name-spread rows that a column filter has excluded into the shared list
 * meisaiSpreadNotChecked. The text filter matches rows against items that are not checked. The
 * color filter compares each row's displayed background with the colors left unselected. Both
 * methods only append and skip rows already in the list, so calling them for several columns
 * builds the union of excluded rows.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 名称スプレッドのフィルターでチェックされていない行
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 文字の全項目のうちチェックされていない項目に当たる行を、チェックなし行一覧（meisaiSpreadNotChecked）に加える
        /// </summary>
        /// <param name="allList">文字の全項目</param>
        /// <param name="columnName">フィルターの列名</param>
        /// <param name="meisaidataSource">名称スプレッドの行</param>
        private void getNotCheckList(List<VmCheckObject> allList, string columnName, IEnumerable<UdtReadMeisaiAll> meisaidataSource)
        {
            // IsChecked != true treats both false and null as unchecked.
            List<VmCheckObject> notCheckedList = allList.Where(item => item.IsChecked != true).ToList();
            foreach (var item in meisaidataSource)
            {
                // A row is excluded when getColumnData returns any match against the unchecked
                // items. The Contains check keeps a row from being added twice across filters.
                if (getColumnData(item, notCheckedList, columnName).Count() != 0 && !meisaiSpreadNotChecked.Contains(item))
                {
                    meisaiSpreadNotChecked.Add(item);
                }
            }
        }

        /// <summary>
        /// 色の全項目のうち選択されていない色（セル、なければ行の背景色。色なしは "nashi"）の行を、チェックなし行一覧（meisaiSpreadNotChecked）に加える
        /// </summary>
        /// <param name="allListClr">色の全項目</param>
        /// <param name="col">フィルターの列番号</param>
        /// <param name="meisaidataSource">名称スプレッドの行</param>
        /// <param name="filterColumnName">フィルターの列名</param>
        private void getNotCheckListClr(List<VmColorObject> allListClr, int col, IEnumerable<UdtReadMeisaiAll> meisaidataSource, string filterColumnName)
        {
            List<VmColorObject> notCheckedList = allListClr.Where(item => !item.IsSelected && item.Name != "selectall").ToList();
            int row = 0;
            foreach (var item in meisaidataSource)
            {
                // The row counter assumes meisaidataSource is in the same order as spreadMeisho's
                // rows. The cell background is used first, then the row background.
                var background = spreadMeisho.Cells[row, col].Background ?? spreadMeisho.Rows[row].Background;
                // A row with no background counts as excluded only when "nashi" is unselected.
                // Colored rows are matched by comparing brush ToString text and never against
                // "nashi".
                bool notChecked = background == null
                    ? notCheckedList.Any(i => i.Name == "nashi")
                    : notCheckedList.Any(i => i.Name != "nashi" && i.Background != null && i.Background.ToString() == background.ToString());
                if (notChecked && !meisaiSpreadNotChecked.Contains(item))
                {
                    meisaiSpreadNotChecked.Add(item);
                }
                row++;
            }
        }
    }
}
