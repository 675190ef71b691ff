/*
 * Filters the LCA detail list and stamps an update code on edited rows. hookLcaRows has to run
 * after AllMeisaiData is filled, so that each row reports its changes to lcaRow_PropertyChanged.
 */
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class O010_010_OneClickLCASetting
    {
        /// <summary>
        /// 明細一覧の表示条件: 削除した行 (保存まで UPDATE_CD "D" で残る) は出さず、
        /// 絞り込み文字 (LCAItemFilter) があれば名称にそれを含む行だけを出す
        /// </summary>
        private bool filterMeisaiLCA(object item)
        {
            var row = item as VmOneClickLCADisp;
            if (row == null || row.UPDATE_CD == "D")
            {
                return false;
            }
            // Contains is an ordinal, case-sensitive match; a null name is treated as empty, so it
            // matches only when there is no filter.
            return string.IsNullOrEmpty(this.vmLCA.LCAItemFilter) || (row.Meisho ?? string.Empty).Contains(this.vmLCA.LCAItemFilter);
        }

        /// <summary>
        /// 明細の各行の変更を受ける（一覧のセル、詳細画面の部材選択・部位・対象が行の LCA 項目を変える）
        /// </summary>
        private void hookLcaRows()
        {
            foreach (var row in this.vmLCA.AllMeisaiData)
            {
                // Removing the handler before adding it keeps one subscription per row when
                // hooking runs more than once.
                row.PropertyChanged -= lcaRow_PropertyChanged;
                row.PropertyChanged += lcaRow_PropertyChanged;
            }
        }

        /// <summary>
        /// LCA 項目（表示順を除く）が変わった明細行に、保存 (saveData) で送る更新区分を付ける（入力用の空行は追加 "I"、
        /// それ以外は更新 "U"。科目階層の行と削除した行はそのまま）
        /// </summary>
        private void lcaRow_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var row = (VmOneClickLCADisp)sender;
            if (!e.PropertyName.StartsWith("LCA_") || e.PropertyName == nameof(VmOneClickLCADisp.LCA_DISP_NO)
                || row.UPDATE_CD == VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO || row.UPDATE_CD == "D")
            {
                // Display-order changes, changes to non-LCA properties, summary hierarchy rows and
                // deleted rows leave the code as it is.
                return;
            }
            // Example: an edited stored row becomes "U"; an edited dummy row, or one already "I",
            // is "I".
            row.UPDATE_CD = row.IS_DUMMY_ROW || row.UPDATE_CD == "I" ? "I" : "U";
        }
    }
}
