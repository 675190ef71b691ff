namespace SYMETEC_COMMON_LIB.DataObject.ViewModel
{
    /// <summary>
    /// 一覧の行の DataContext。行が表示しているデータ (明細一覧と詳細一覧で同じもの) を返す。
    /// </summary>
    public interface ITreeNodeDataContext
    {
        /// <summary>
        /// 行が表示しているデータ
        /// </summary>
        object UdtTreeData { get; }
    }
}
