namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// スプレッドを描き直す前の表示形式を控えます。
        /// </summary>
        public void Initialize()
        {
            this.OldViewType = this.ViewType;
        }
    }
}
