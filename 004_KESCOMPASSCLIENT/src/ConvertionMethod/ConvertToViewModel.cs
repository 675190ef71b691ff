/*
 * Builds the list of detail records to save from the entered details.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.ConvertionMethod
{
    /// <summary>
    /// 画面の入力を保存用データへ変換します。
    /// </summary>
    public static class ConvertToViewModel
    {
        /// <summary>
        /// 入力された明細詳細と協力業者の明細詳細を、保存する明細詳細の一覧にします。
        /// 協力業者の明細詳細は明細詳細に写す項目を持たないので、明細詳細をそのまま返します。
        /// </summary>
        /// <param name="details">入力された明細詳細</param>
        /// <param name="kyouryokuDetails">入力された協力業者の明細詳細</param>
        public static Task<IEnumerable<UdtIOMeisaiDetail>> ConvertUIDListToUDTList(IEnumerable<UdtIOMeisaiDetail> details, UdtIOMeisaiDetailKyouryoku[] kyouryokuDetails)
        {
            // Null input becomes an empty list; otherwise ToList takes a snapshot, so later
            // changes to the source sequence do not reach the result.
            IEnumerable<UdtIOMeisaiDetail> result = details == null ? new List<UdtIOMeisaiDetail>() : details.ToList();
            return Task.FromResult(result);
        }
    }
}
