/*
 * Filters the edited detail and tekiyo lists down to the rows of the target line. Each list is
 * rebuilt as a new ObservableCollection, and the Task only wraps a result computed synchronously.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai: 該当明細の行への絞込み
    /// </summary>
    public partial class E014_010_MeisaiShosai
    {
        /// <summary>
        /// 絞込まれた明細のみをリストへセットする
        /// </summary>
        /// <returns>絞り込めたらtrue</returns>
        private Task<bool> narrowMeisaiDetail()
        {
            // Both lists must exist. If either is null, nothing is filtered and the caller gets
            // false.
            if (this.meisaiDetailListEdit == null || this.meisaiTekiyoListEdit == null)
            {
                return Task.FromResult(false);
            }

            // A line with a number is matched on MEISAI_NO, a provisional line on KARI_MEISAI_NO.
            if (this.targetMeisaiListData.MEISAI_NO != null)
            {
                // Each list is replaced by a filtered copy, so anything still holding the old
                // collection keeps the unfiltered rows.
                this.meisaiDetailListEdit = new ObservableCollection<UdtIOMeisaiDetail>(this.meisaiDetailListEdit.Where(this.isMatchMeisai));
                this.meisaiTekiyoListEdit = new ObservableCollection<UdtIOMeisaiTekiyo>(this.meisaiTekiyoListEdit.Where(this.isMatchMeisaiTekiyo));
            }
            else
            {
                this.meisaiDetailListEdit = new ObservableCollection<UdtIOMeisaiDetail>(this.meisaiDetailListEdit.Where(this.isMatchEdaMeisai));
                this.meisaiTekiyoListEdit = new ObservableCollection<UdtIOMeisaiTekiyo>(this.meisaiTekiyoListEdit.Where(this.isMatchEdaMeisaiTekiyo));
            }

            // True only means both lists were present. It is still true when the filters leave no
            // rows.
            return Task.FromResult(true);
        }
    }
}
