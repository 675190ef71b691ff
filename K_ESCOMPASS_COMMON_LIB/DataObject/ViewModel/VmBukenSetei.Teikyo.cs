namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 物件設定：データ提供
    /// </summary>
    public partial class VmBukenSetei
    {
        /// <summary>
        /// 提供に使う物件設定があるか
        /// </summary>
        public bool GetTekyo()
        {
            return this.BukenSetei != null;
        }
    }
}
