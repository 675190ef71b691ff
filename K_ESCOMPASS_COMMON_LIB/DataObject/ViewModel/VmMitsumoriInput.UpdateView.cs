using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 描き直しのデータ（最後に受け取ったもの）
        /// </summary>
        public WsMitsumoriUpdateView UpdateView { get; private set; }

        /// <summary>
        /// 描き直しのデータを受け取り、見積の表示の更新を知らせます。
        /// </summary>
        public void setMitsuViewAllForUpdate(WsMitsumoriUpdateView updateView)
        {
            this.UpdateView = updateView;
            this.OnPropertyChanged(nameof(UpdateView));
        }
    }
}
