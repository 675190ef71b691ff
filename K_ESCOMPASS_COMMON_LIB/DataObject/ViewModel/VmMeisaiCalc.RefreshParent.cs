/*
 * Drops a parent detail row from MeisaiList once no live child row points at it, either by its
 * saved number or by its temporary one.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMeisaiCalc
    {
        /// <summary>
        /// 子の明細が無くなった親明細を外します（追加前の行は一覧から除き、保存済みの行は削除にします）。
        /// </summary>
        /// <param name="oyaMeisai">親明細</param>
        public void RefreshParent(UdtIOMeisaiInf oyaMeisai)
        {
            if (oyaMeisai == null || this.MeisaiList == null)
            {
                return;
            }
            // The null checks stop two unset numbers from matching each other. Rows already marked
            // "D" don't count, so a parent whose only children are deleted is dropped.
            bool hasChild = this.MeisaiList.Any(A => A.UPDATE_CD != "D"
                && ((oyaMeisai.MEISAI_NO != null && A.OYA_MEISAI_NO == oyaMeisai.MEISAI_NO)
                    || (oyaMeisai.KARI_MEISAI_NO != null && A.OYA_KARI_MEISAI_NO == oyaMeisai.KARI_MEISAI_NO)));
            if (hasChild)
            {
                return;
            }
            // An unsaved "I" row is simply removed. Any other row stays in the list, marked "D"
            // for deletion.
            if (oyaMeisai.UPDATE_CD == "I")
            {
                this.MeisaiList.Remove(oyaMeisai);
            }
            else
            {
                oyaMeisai.UPDATE_CD = "D";
            }
        }
    }
}
