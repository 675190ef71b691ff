/*
 * Hides right-click menu entries by tag, so a screen can switch off an entry such as the write
 * item on any element that has a context menu. An element with no menu is skipped, and nothing is
 * ever shown again here.
 */
using System.Linq;
using System.Windows;

namespace GC_CLIENT_CUSTOM.Common
{
    /// <summary>
    /// スプレッド共通処理
    /// </summary>
    public static class CommonUtility
    {
        /// <summary>
        /// 右クリックメニュー項目のTag
        /// </summary>
        public enum MENU_TAG
        {
            WRITE,
        }

        /// <summary>
        /// 右クリックメニューのうち，Tagが指定のもの(値またはその名前)を非表示にする．
        /// </summary>
        public static void RightButtonContextUnvisible(FrameworkElement control, MENU_TAG tag)
        {
            if (control == null || control.ContextMenu == null) { return; }
            foreach (FrameworkElement item in control.ContextMenu.Items.OfType<FrameworkElement>())
            {
                // An item matches when its Tag holds the enum value itself or its name as text, so
                // a Tag set to "WRITE" in markup also hides the entry.
                if (Equals(item.Tag, tag) || tag.ToString().Equals(item.Tag as string))
                {
                    item.Visibility = Visibility.Collapsed;
                }
            }
        }
    }
}
