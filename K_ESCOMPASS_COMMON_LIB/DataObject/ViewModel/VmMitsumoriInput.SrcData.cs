using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 編集後の明細（元データ）
        /// </summary>
        public IList<UdtReadMeisaiAll> SrcMeisaiData { get; private set; }

        /// <summary>
        /// 比較の基準にする明細
        /// </summary>
        public IList<UdtReadMeisaiAll> BaseMeisaiData { get; private set; }

        /// <summary>
        /// 編集後の明細を元データとして控えます。
        /// </summary>
        public void setToSrcData()
        {
            this.SrcMeisaiData = this.MeisaiDataGrid == null ? new List<UdtReadMeisaiAll>() : this.MeisaiDataGrid.ToList();
        }

        /// <summary>
        /// 元データを比較の基準にします。
        /// </summary>
        public void setSrcToBase()
        {
            this.BaseMeisaiData = this.SrcMeisaiData;
        }
    }
}
