/*
 * Empties the subcontractor detail list and the two meisai display collections of the shared
 * control, skipping any collection that is null.
 */
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 下見積の業者の明細詳細と、明細の詳細の一覧を空にする
        /// </summary>
        public void ClearMeisaiList()
        {
            // A fresh list is assigned rather than clearing the old one, so a caller still holding
            // the previous list keeps its items.
            this.GyoshaMeisaiDetailList = new List<UdtIOMeisaiDetail>();
            if (this.MeisaiViewDetailOnly != null)
            {
                this.MeisaiViewDetailOnly.Clear();
            }
        }

        /// <summary>
        /// 下見積の明細の表示を空にする
        /// </summary>
        public void ClearMeisaiViewList()
        {
            if (this.MeisaiView != null)
            {
                this.MeisaiView.Clear();
            }
        }
    }
}
