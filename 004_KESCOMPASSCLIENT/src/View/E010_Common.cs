/*
 * Helpers shared by the estimate input screen: edit-mode values, committing the active panel's
 * pending grid edits, saving and restoring a grid's active cell, and an edit-right check.
 * OriginalMethods keeps one KSpGridPanelView per grid. A caller can save the position with
 * KSaveScrollPos, rebuild or refill the grid, and later call KRegayPos on that same object.
 * EditModeDisplay turns the EditMode constants into the grid's read-only flag.
 */
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力で共通の値
    /// </summary>
    public static class E010_Common
    {
        /// <summary>
        /// 見積の編集モード（見積入力のビューモデルの EditMode の値）
        /// </summary>
        public static class EditMode
        {
            /// <summary>表示（下見積の確定後）</summary>
            public const int Display = 0;
            /// <summary>編集</summary>
            public const int Editable = 1;
            /// <summary>表示</summary>
            public const int Display2 = 2;
        }
    }

    /// <summary>
    /// 見積入力のパネルの操作
    /// </summary>
    public static class E010_Methods
    {
        /// <summary>
        /// アクティブなパネルの編集中の値を確定する（パネルが無い時は false）
        /// </summary>
        public static bool CommitPanel(E010_010_InputMitsumori win)
        {
            // A null window and a window without an active panel both give false, so the result
            // tells whether anything was committed.
            var panel = win == null ? null : win.ActivePanel;
            if (panel == null)
            {
                return false;
            }
            // The pending cell value is committed before the row, so it is part of the row edit
            // that is committed next.
            panel.Spread.CommitCellEdit(true);
            panel.Spread.CommitRowEdit(true);
            return true;
        }
    }

    /// <summary>
    /// 見積スプレッドの表示位置の控えと戻し
    /// </summary>
    public class KSpGridPanelView
    {
        private readonly KSpreadGrid spread;
        /// <summary>
        /// -1 in both fields means nothing has been saved yet; KRegayPos then returns at once
        /// because the row test fails.
        /// </summary>
        private int row = -1;
        private int column = -1;

        public KSpGridPanelView(KSpreadGrid spread)
        {
            this.spread = spread;
        }

        /// <summary>アクティブなセルの位置を控える</summary>
        public void KSaveScrollPos()
        {
            this.row = this.spread.ActiveRowIndex;
            this.column = this.spread.ActiveColumnIndex;
        }

        /// <summary>控えた位置へアクティブなセルを戻して表示する</summary>
        public void KRegayPos()
        {
            // The row is checked against the current row count because rows may have been removed
            // since saving: with row 12 saved and 10 rows now, nothing moves.
            if (this.row < 0 || this.row >= this.spread.Rows.Count)
            {
                return;
            }
            // A saved column of -1 becomes column 0, so the row is still activated.
            int col = this.column < 0 ? 0 : this.column;
            this.spread.SetActiveCell(this.row, col);
            this.spread.ScrollIntoView(this.row, col);
        }

        /// <summary>スプレッドの背景色を既定に戻す</summary>
        public void ResetBackColor()
        {
            // Removing the local value lets the background from the style or from inheritance show
            // again.
            this.spread.ClearValue(Control.BackgroundProperty);
        }
    }

    /// <summary>
    /// 見積スプレッドの表示の操作
    /// </summary>
    public static class OriginalMethods
    {
        /// <summary>
        /// ConditionalWeakTable holds each grid weakly, so an entry goes away together with its
        /// grid.
        /// </summary>
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<KSpreadGrid, KSpGridPanelView> views
            = new System.Runtime.CompilerServices.ConditionalWeakTable<KSpreadGrid, KSpGridPanelView>();

        /// <summary>スプレッドの表示位置の控え（スプレッドごとに一つ）</summary>
        public static object KGetPanelView(KSpreadGrid spread)
        {
            // The view is created on the first request, and the same instance is returned after
            // that. The result is typed object, so callers must cast it to KSpGridPanelView.
            return views.GetValue(spread, A => new KSpGridPanelView(A));
        }

        /// <summary>編集モードをスプレッドに反映する（編集の時だけ書き込める）</summary>
        public static void EditModeDisplay(KSpreadGrid spread, int editMode)
        {
            // Only Editable (1) allows input; Display (0), Display2 (2) and any other number make
            // the grid read-only.
            spread.IsReadOnly = editMode != E010_Common.EditMode.Editable;
        }
    }

    /// <summary>
    /// 見積を編集できるかの確認
    /// </summary>
    public class VerCheck
    {
        private readonly E010_MitsumoriPanel panel;

        public VerCheck(E010_MitsumoriPanel panel)
        {
            this.panel = panel;
        }

        /// <summary>編集権がある時 true</summary>
        public bool Check()
        {
            // CanEdit is read at each call, so later changes on the panel are seen.
            return this.panel.CanEdit;
        }
    }
}
