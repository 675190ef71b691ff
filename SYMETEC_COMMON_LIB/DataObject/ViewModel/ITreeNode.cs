namespace SYMETEC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// ツリーのノード。ツリーの選択変更で渡される旧ノード・新ノードをこの型で受け取る。
    /// </summary>
    public interface ITreeNode
    {
    }
}
