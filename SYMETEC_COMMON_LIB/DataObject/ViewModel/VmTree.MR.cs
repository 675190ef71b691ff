namespace SYMETEC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ツリー表示用ViewModel: ツリーのノードとして扱う。
    /// </summary>
    public partial class VmTree<T> : ITreeNode where T : new()
    {
    }
}
