/*
 * ListBox with a read-only Text that gives the selected item's ToString, or an empty string when
 * nothing is selected.
 */
using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KListBox ListBox継承
    /// </summary>
    public class KListBox : ListBox
    {
        /// <summary>
        /// 選択項目の文字列(未選択は空文字)
        /// </summary>
        public string Text
        {
            get { return this.SelectedItem == null ? string.Empty : this.SelectedItem.ToString(); }
        }
    }
}
