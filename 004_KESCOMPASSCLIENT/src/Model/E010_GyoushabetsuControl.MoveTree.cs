/*
 * Moves the selection around a two-level tree, toggles the window's enabled state around heavy
 * work, and picks background brushes for comment columns in the spread grid. The tree navigation
 * treats the first entry of TreeData as the root and its Children as the units below it, and a
 * node whose Children is null counts as a unit node. Selection changes are made only by setting
 * IsSelected on the target node. The small static predicates and the getDispNo accessor at the end
 * each test or read one field of a record, in a form that can be passed as a LINQ filter or key.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using GC_CLIENT_CUSTOM;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Data;
    using GrapeCity.Windows.SpreadGrid.Data.Foundation;
    using K_ESCOMPASS_CLIENT.Command;
    using K_ESCOMPASS_CLIENT.Properties;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using System.Windows.Media;
    using static E010_MitsumoriCommon;

    public partial class E010_GyoushabetsuControl
    {
        #region PublicMethods

        #region MoveTree

        /// <summary>
        /// Always returns true, including when no node is selected. Each case first checks
        /// CurrentNode.Children, so UP, DOWN and UPPER_NODE act only from a unit node, while
        /// UNDER_NODE acts only from a node that has children.
        /// </summary>
        public bool MoveTree(MOVE_TREE moveKbn)
        {
            var firstNode = TreeData.First();

            switch (moveKbn)
            {
                case MOVE_TREE.UPPER_NODE:
                    {
                        // 上ノードへ移動(見積単位へ)
                        if (this.CurrentNode.Children == null)
                        {
                            // From a unit node, selecting the root moves back up to the estimate
                            // level.
                            firstNode.IsSelected = true;
                        }
                        break;
                    }
                case MOVE_TREE.UNDER_NODE:
                    {
                        // 下ノードへ移動(予算単位へ)
                        if (this.CurrentNode.Children != null && firstNode.Children.Count() > 0)
                        {
                            (firstNode.Children.First()).IsSelected = true;
                        }
                        break;
                    }
                case MOVE_TREE.UP:
                    {
                        // 上の単位へ移動
                        if (this.CurrentNode.Children == null)
                        {
                            // Keys each child by its position so that neighbours can be found by
                            // comparing indexes.
                            Dictionary<int, VmTree<UdtGyoushabetsuMeisaiTreeRet>> children = firstNode.Children.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                            // 現在の単位のVmTreeを取得する
                            var selNode = children.Where(A => A.Value.Equals(this.CurrentNode)).First();

                            // Takes the highest index below the current one. For example, from
                            // index 2 this selects index 1. From index 0 the filter is empty, so
                            // DefaultIfEmpty yields a default pair whose Value is null and nothing
                            // is selected.
                            VmTree<UdtGyoushabetsuMeisaiTreeRet> selctNode = children.Where(A => A.Key < selNode.Key).OrderByDescending(A => A.Key).DefaultIfEmpty().Select(A => A.Value).First();

                            if (selctNode != null)
                            {
                                selctNode.IsSelected = true;
                            }
                        }
                        break;
                    }
                case MOVE_TREE.DOWN:
                    {
                        // 下の単位へ移動
                        if (this.CurrentNode.Children == null)
                        {
                            Dictionary<int, VmTree<UdtGyoushabetsuMeisaiTreeRet>> children = firstNode.Children.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n);

                            // 現在の単位のVmTreeを取得する
                            var selNode = children.Where(A => A.Value.Equals(this.CurrentNode)).First();

                            // Mirror of the UP case: takes the lowest index above the current one.
                            // From the last child the result is null, so the selection stays put.
                            VmTree<UdtGyoushabetsuMeisaiTreeRet> selctNode = children.Where(A => A.Key > selNode.Key).OrderBy(A => A.Key).DefaultIfEmpty().Select(A => A.Value).First();

                            if (selctNode != null)
                            {
                                selctNode.IsSelected = true;
                            }
                        }
                        break;
                    }
            }
            return true;
        }

        #endregion MoveTree

        #endregion PublicMethods

        #region PrivateMethods

        /// <summary>
        /// Does nothing while IsInModeSwitching is set; otherwise it passes the enabled or disabled
        /// state on to the window.
        /// </summary>
        private void changeScreenStateOnHighLoadProc(bool toEnabledState)
        {
            if (this.IsInModeSwitching)
            {
                return;
            }

            this.Panel.Win.ChangeScreenStateOnHighLoadProc(toEnabledState);

            if (toEnabledState)
            {
                // Asks WPF to re-run every command's CanExecute, so that buttons and key bindings
                // pick up the re-enabled state without waiting for the next input event.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public void KamokubetsuColorChanged(object parameter)
        {
            // Builds a new function object on each call, bound to the current window, and runs it
            // with the given parameter.
            E010_010_KamokubetsuFunc func = new E010_010_KamokubetsuFunc(this.Win);
            func.Execute(parameter);
        }

        /// <summary>
        /// コメントの背景設定（科目別の設定がなければ、メインスプレッドの背景設定）
        /// </summary>
        /// <param name="intColor">科目別の背景設定（AFTER_MEISAI_COMMENT_COLOR）</param>
        /// <param name="mainBrush">控え画面の背景設定（ES_SETTEINTBL_COMMENT_COLOR）</param>
        private Brush getCommentBrush(int? intColor, Brush mainBrush)
        {
            // Precedence is the per-subject colour first, then the given brush, then white when
            // both are null.
            if (intColor != null)
            {
                // 科目別の背景設定
                return new SolidColorBrush(CommonUtility.Int2Color((int)intColor));
            }
            else if (mainBrush == null)
            {
                // メインスプレッドの背景設定
                return new SolidColorBrush(System.Windows.Media.Colors.White);
            }
            else
            {
                return mainBrush;
            }
        }

        private void setRowColor(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList)
        {
            KSpreadGrid kSpread = this.Spread;
            Row row = null;
            IEnumerable<Column> commentColList = this.selMeisaiCommentColList(kSpread);
            IEnumerable<Column> comment2ColList = this.selMeisaiComment2ColList(kSpread);
            VmKamokubetsuMeisaiView kamokubetsuMeisaiView = null;

            foreach (KeyValuePair<int, VmMeisaiView> kvp in rowList)
            {
                // Each key is a row index into the spread's Rows collection, and the paired value
                // is not read here.
                row = kSpread.Rows[kvp.Key];

                foreach (Column col in commentColList)
                {
                    var AFTER_MEISAI_COMMENT_COLOR = kamokubetsuMeisaiView.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR;
                    if (AFTER_MEISAI_COMMENT_COLOR != null)
                    {
                        row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)kamokubetsuMeisaiView.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR));
                    }
                }

                foreach (Column col in comment2ColList)
                {
                    var AFTER_MEISAI_COMMENT_COLOR = kamokubetsuMeisaiView.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR_2;
                    if (AFTER_MEISAI_COMMENT_COLOR != null)
                    {
                        row.Cells[col.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)kamokubetsuMeisaiView.KamokubetsuMeisai[0].AFTER_MEISAI_COMMENT_COLOR_2));
                    }
                }
            }
        }

        private IEnumerable<Column> selMeisaiCommentColList(KSpreadGrid kSpread)
        {
            // String concatenation makes "__" + 0 into "__0", so this matches the first instance
            // of the comment column and of its colour column. ToArray fixes the result so that the
            // loop for every row reuses it instead of filtering the columns again.
            return kSpread.Columns.Where(A => A.Name.EndsWith(KEY_MEISAI_COMMENT + "__" + 0) || A.Name.EndsWith(KEY_MEISAI_COMMENT_COLOR + "__" + 0)).ToArray();
        }

        private IEnumerable<Column> selMeisaiComment2ColList(KSpreadGrid kSpread)
        {
            // Same matching as the first comment column list, for the second comment column and
            // its colour column.
            return kSpread.Columns.Where(A => A.Name.EndsWith(KEY_MEISAI_COMMENT_2 + "__" + 0) || A.Name.EndsWith(KEY_MEISAI_COMMENT_COLOR_2 + "__" + 0)).ToArray();
        }

        private static bool isShokeihiOpcd6Saimoku(UdtReadSaimokuListRet x)
        {
            // True only when the subject code equals the OPCD6 constant named in
            // Z006_LanranorCustomCommon.
            return x.SAIMOKU_CD == Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6;
        }

        private static bool isHanyoMeishoKbn102(UdtHanyoNameRet x)
        {
            int? a = x.HANYO_MEISHO_KBN;
            // A null value reads as 0 through GetValueOrDefault and fails HasValue, so null always
            // gives false.
            return a.GetValueOrDefault() == 102 && a.HasValue;
        }

        private static bool isHanyoMeishoKbn101Or102(UdtHanyoNameRet x)
        {
            int? a = x.HANYO_MEISHO_KBN;
            // The inner expression is true only when the value is present and equals 101, in which
            // case the method returns true at the end. Otherwise it falls through to the 102 test,
            // so 101 and 102 give true, while any other number or null gives false.
            if (!(a.GetValueOrDefault() != 101 ? false : a.HasValue))
            {
                int? b = x.HANYO_MEISHO_KBN;
                return b.GetValueOrDefault() == 102 && b.HasValue;
            }

            return true;
        }

        private static bool isSesuHasuChosei(UdtMstHasuKbn x)
        {
            // True for exactly three rounding-adjustment codes: the constants named for
            // truncation, rounding up and rounding half up.
            return (x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRISUTE || x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_KIRIAGE) || (x.HASU_CHOSEI_CD == HASU_CHOSEI_CD_SESU_SHISHAGONYU);
        }

        private static int? getDispNo(UdtMstHasuKbn x)
        {
            // Returns DISP_NO unchanged, which may be null.
            return x.DISP_NO;
        }

        #endregion PrivateMethods
    }
}
