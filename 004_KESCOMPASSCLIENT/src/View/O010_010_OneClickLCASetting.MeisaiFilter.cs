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
            return string.IsNullOrEmpty(this.vmLCA.LCAItemFilter) || (row.Meisho ?? string.Empty).Contains(this.vmLCA.LCAItemFilter);
        }
    }
}
