/*
 * Applies estimate-tree edits to the uchiwake list of the shared E010_MitsumoriDataControl,
 * recording each change only in the row's UPDATE_CD ("I" for an unsaved insert, "U" for an update,
 * "D" for a delete). Every method finishes synchronously and returns an already completed task.
 */
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積ツリーのノードの編集（コピー・親の付け替え・削除）を見積データの内訳に反映する。
    /// サーバーにこの操作の窓口は無く、保存時に内訳の更新区分で送られる。
    /// </summary>
    public class E010_MitsumoriTreeNodeEdit
    {
        private readonly E010_MitsumoriDataControl dataControl;

        public E010_MitsumoriTreeNodeEdit(E010_MitsumoriDataControl dataControl)
        {
            this.dataControl = dataControl;
        }

        /// <summary>
        /// 内訳を、コピー先の内訳の下へ追加する内訳として写す
        /// </summary>
        public Task CopyTreeNodeAsync(int? srcBukenNo, long? srcUchiwakeNo, int? dstBukenNo, long? dstUchiwakeNo)
        {
            var list = this.dataControl.UchiwakeData.UchiwakeList;
            // Both BUKEN_NO and UCHIWAKE_NO must match; with no match nothing is added.
            var src = list.FirstOrDefault(A => A.BUKEN_NO == srcBukenNo && A.UCHIWAKE_NO == srcUchiwakeNo);
            if (src != null)
            {
                var copy = CommonUtility.DeepCopy(src);
                copy.BUKEN_NO = dstBukenNo;
                copy.OYA_UCHIWAKE_NO = dstUchiwakeNo;
                // The source number moves to KARI_UCHIWAKE_NO and UCHIWAKE_NO is cleared, so the
                // copy becomes an unsaved "I" row.
                copy.KARI_UCHIWAKE_NO = copy.UCHIWAKE_NO;
                copy.UCHIWAKE_NO = null;
                copy.UPDATE_CD = "I";
                list.Add(copy);
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// 内訳の親と表示順を付け替える
        /// </summary>
        public Task ChangeTreeOyaNodeAsync(UdtIOUchiwakeInf udtKihon, long? oyaUchiwakeNo, int dispNo)
        {
            udtKihon.OYA_UCHIWAKE_NO = oyaUchiwakeNo;
            udtKihon.DISP_NO = dispNo;
            // An "I" row stays "I", because it has never been saved.
            if (udtKihon.UPDATE_CD != "I")
            {
                udtKihon.UPDATE_CD = "U";
            }
            return Task.FromResult(true);
        }

        /// <summary>
        /// 内訳を削除にする（追加前の内訳は一覧から除く）
        /// </summary>
        public Task DeleteTreeNodeAsync(UdtIOUchiwakeInf udtKihon)
        {
            // Unsaved rows are removed outright; saved ones stay in the list, marked "D".
            if (udtKihon.UPDATE_CD == "I")
            {
                this.dataControl.UchiwakeData.UchiwakeList.Remove(udtKihon);
            }
            else
            {
                udtKihon.UPDATE_CD = "D";
            }
            return Task.FromResult(true);
        }
    }
}
