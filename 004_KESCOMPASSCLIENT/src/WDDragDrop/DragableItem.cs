namespace K_ESCOMPASS_CLIENT.WDDragDrop
{
    /// <summary>
    /// ドラッグできる見積の項目
    /// </summary>
    public class DragableItem
    {
        /// <summary>
        /// 項目の種類
        /// </summary>
        public class ItemType
        {
            /// <summary>コメントの種類</summary>
            public enum COM_TYPE
            {
                /// <summary>コメントなし（通常のセル）</summary>
                NOT_SET = 0,
            }
        }
    }
}
