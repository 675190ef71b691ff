using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// OneClickLCA表示: 明細一覧と LCA 詳細一覧は同じ行を表示する
    /// </summary>
    public partial class VmOneClickLCADisp : ITreeNodeDataContext
    {
        /// <summary>
        /// 行が表示しているデータ (この行そのもの)
        /// </summary>
        public object UdtTreeData
        {
            get { return this; }
        }
    }
}
