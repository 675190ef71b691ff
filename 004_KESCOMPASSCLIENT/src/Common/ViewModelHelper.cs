/*
 * Immutable editable flag that is passed to a screen when it opens.
 */
namespace K_ESCOMPASS_CLIENT.Common
{
    /// <summary>
    /// 開く画面に渡す表示状態 (編集できるか)
    /// </summary>
    public class ViewModelHelper
    {
        /// <summary>編集できるか</summary>
        public bool IsEditable { get; }

        public ViewModelHelper(bool isEditable)
        {
            IsEditable = isEditable;
        }
    }
}
