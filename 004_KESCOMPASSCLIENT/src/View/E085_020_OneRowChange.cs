/*
 * Gives the comment type of a column for the one-row-change check; every column index, negative
 * ones included, yields NOT_SET.
 */
using K_ESCOMPASS_CLIENT.WDDragDrop;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 一行の変更（数量ゼロ削除・端数調整）の対象の判定
    /// </summary>
    public static class E085_020_OneRowChange
    {
        /// <summary>
        /// 列のコメントの種類。見積スプレッドの列はコメントの種類を持たないので、通常のセルとする。
        /// </summary>
        public static DragableItem.ItemType.COM_TYPE setComTypeForThis(int columnIndex)
        {
            return DragableItem.ItemType.COM_TYPE.NOT_SET;
        }
    }
}
