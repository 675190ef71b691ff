/*
 * Small WPF helpers: a pair of recursive methods that open or close a tree together with every
 * item below it, a lookup of the display's DPI scale for a visual, and a pair of wrappers that
 * bracket a batch of changes to a control. The tree methods call themselves to walk the tree depth
 * first. BeginUpdate and EndUpdate must be called in pairs on the same control.
 */
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace K_ESCOMPASS_CLIENT_LIB.Utility
{
    /// <summary>
    /// コントロール操作に関するユーティリティクラス
    /// </summary>
    public class ControlsUtility
    {
        /// <summary>
        /// ツリービュー展開状態の変更
        /// </summary>
        /// <param name="item">設定対象ツリービュー</param>
        /// <param name="flg">展開状態</param>
        public static void ChangeTreeExpanded(TreeViewItem item, bool flg)
        {
            // The node is set before its children, and the same flag is passed down, so the whole
            // subtree ends up in one state.
            item.IsExpanded = flg;

            // Each entry in Items is cast to TreeViewItem, so this needs a tree built from
            // TreeViewItem objects rather than one filled from bound data items.
            foreach (TreeViewItem _item in item.Items)
            {
                ChangeTreeExpanded(_item, flg);
            }
        }

        /// <summary>
        /// ツリービュー展開状態の変更
        /// </summary>
        /// <param name="item">設定対象ツリービュー</param>
        /// <param name="flg">展開状態</param>
        public static void ChangeTreeExpanded<T>(VmTree<T> item, bool flg) where T : new()
        {
            // Same walk as the TreeViewItem overload, but over view-model nodes through Children,
            // so it works even before any tree items exist.
            item.IsExpanded = flg;

            foreach (VmTree<T> _item in item.Children)
            {
                ChangeTreeExpanded(_item, flg);
            }
        }

        /// <summary>
        /// DPI補正値取得
        /// </summary>
        /// <param name="visual"></param>
        public static Point GetDpiScaleFactor(Visual visual)
        {
            var source = PresentationSource.FromVisual(visual);
            if (source != null && source.CompositionTarget != null)
            {
                // TransformToDevice holds the device scale; at 144 DPI, for example, M11 and M22
                // are both 1.5.
                Matrix matrix = source.CompositionTarget.TransformToDevice;
                return new Point(matrix.M11, source.CompositionTarget.TransformToDevice.M22);
            }
            else
            {
                // A visual that is not yet attached to a presentation source gets an unscaled
                // factor of 1.0 on both axes.
                return new Point(1.0, 1.0);
            }
        }

        /// <summary>
        /// コントロールの一括更新を開始する (EndUpdate まで初期化中として扱う)
        /// </summary>
        /// <param name="control">更新するコントロール</param>
        public static void BeginUpdate(FrameworkElement control)
        {
            // Calls to BeginInit nest, so every call needs a matching EndUpdate before the control
            // leaves its initializing state.
            control.BeginInit();
        }

        /// <summary>
        /// コントロールの一括更新を終了する
        /// </summary>
        /// <param name="control">更新したコントロール</param>
        public static void EndUpdate(FrameworkElement control)
        {
            control.EndInit();
        }
    }
}
