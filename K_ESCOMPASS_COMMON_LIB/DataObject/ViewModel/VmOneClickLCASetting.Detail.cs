/*
 * Removes one UdtOneClickLCASetting item outright, with no "D" marking, from whichever list holds
 * it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ワンクリックLCA設定: LCA明細の削除
    /// </summary>
    public partial class VmOneClickLCASetting
    {
        /// <summary>
        /// LCA明細の1行を一覧から外します。refresh が true のときは一覧の表示を作り直します
        /// </summary>
        public void DeleteLcaDetail(UdtOneClickLCASetting item, bool refresh)
        {
            // LcaDetailCollection is tried first; otherwise the item is removed from
            // MeisaiLCACollection's SourceCollection, and nothing happens if that source is not an
            // IList.
            if (this.LcaDetailCollection != null && this.LcaDetailCollection.Contains(item))
            {
                this.LcaDetailCollection.Remove(item);
            }
            else
            {
                (this.MeisaiLCACollection?.SourceCollection as System.Collections.IList)?.Remove(item);
            }
            if (refresh)
            {
                this.LcaDetailCollection?.Refresh();
            }
        }
    }
}
