/*
 * Ties together the tree of estimate nodes, the spread grid and the display-column combo on the
 * estimate panel, and reloads or saves the estimate. Tree selection changes go through
 * uchiwakeTree_SelectedItemChanged, which asks the RenewCurrentNodeAsync overloads to load the
 * newly selected node and, when that fails, rolls the tree back with
 * treeSelectedCancelWithPanelEnable. The isCancelInTreeSelected flag carries that rollback into
 * the next selection event so the restored node is not loaded again. The Renew methods run on the
 * thread pool and record the active row and column from IndexInfo. They send grid and tree updates
 * back through the grid's Dispatcher, redraw with RefreshSpread and then put the active cell back.
 * Saving reads the edited rows back with DataControl.UpdateMeisaiItemData, while
 * checkBeforeSaveCommon commits any open cell edit and, when MitsumoriCalc reports changes, runs
 * row and digit-overflow checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// メインウィンドウ、またはリンクの明細一覧ウィンドウ
        /// </summary>
        public bool IsMeisaiIchiran = false;

        /// <summary>
        /// 前回選択されていた表示列
        /// </summary>
        private object hyojiretsu_selected;

        #region 摘要copy領域データ格納
        /// <summary>
        /// Walks vmViewList from last to first, skipping trailing views whose TEKIYO_NM at index
        /// mototei is null, and queues each remaining row for insert with a 1-based DISP_NO equal
        /// to its position in the list. Example: with three views where only the last is null, i=0
        /// is skipped, then the second and first get DISP_NO 2 and 1. Once a non-null row has been
        /// met, later nulls are kept, so gaps inside the block survive. mototei must be non-null,
        /// because the (int) casts throw on null.
        /// </summary>
        private void tekiyoCellAddToData(VmMeisaiView vmMain, IEnumerable<VmMeisaiView> vmViewList, int? mototei)
        {
            UdtIOMeisaiDetail udtDetail = vmMain.MeisaiDetail[(int)mototei];
            int count = vmViewList.Count();
            bool hasLine = false;
            for (int i = 0; i < vmViewList.Count(); i++)
            {
                VmMeisaiView vmView = vmViewList.ElementAt(vmViewList.Count() - (i + 1));
                UdtIOMeisaiTekiyo udtTekiyo = vmView.MeisaiTekiyo[(int)mototei];
                if (udtTekiyo.TEKIYO_NM == null && !hasLine)
                {
                    continue;
                 
                }
                hasLine = true;
                udtTekiyo.UPDATE_CD = "I";
                // count is taken once before the loop, so count - i is the view's original index
                // plus one, no matter how many rows were skipped.
                udtTekiyo.DISP_NO = count - i;
                udtTekiyo.USER_LAST_TS = DateTime.Now;
                // The Contains check keeps an entry the list already contains from being added a
                // second time when the same views are processed again.
                if (!MeisaiData.MeisaiTekiyoList.Contains(udtTekiyo))
                {
                    MeisaiData.MeisaiTekiyoList.Add(udtTekiyo);
                }
            }
            // Counts every queued row in MeisaiTekiyoList with this detail's MEISAI_NO,
            // KARI_MEISAI_NO and MOTO_TEI_KBN, including rows queued by earlier calls, not only
            // the ones added by this loop.
            udtDetail.JUZOKU_GYOSU = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO && 
            A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).Count();
            // With two or more attached rows TEKIYO_KAISHI_KBN becomes 1; with fewer it keeps
            // whatever value it already had.
            if (udtDetail.JUZOKU_GYOSU >= 2)
            {
                udtDetail.TEKIYO_KAISHI_KBN = 1;
            }
        }
        #endregion

        #region コレクションからのデータ削除
        /// <summary>
        /// Removes every UchiwakeView entry whose KanriNo equals the record's UCHIWAKE_NO, or
        /// KARI_UCHIWAKE_NO when UCHIWAKE_NO is null; if both are null, entries whose KanriNo is
        /// null match.
        /// </summary>
        private void delView(UdtIOUchiwakeInf udtInf)
        {
            long? kanriNo = udtInf.UCHIWAKE_NO != null ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;
            // ToArray materialises the matches first, because removing items while the lazy Where
            // query is still enumerating UchiwakeView would modify the collection mid-enumeration.
            var targets = UchiwakeView.Where(A => A.KanriNo == kanriNo).ToArray();
            foreach (var v in targets)
            {
                UchiwakeView.Remove(v);
            }

        }

        /// <summary>
        /// Same removal for MeisaiView, keyed by MEISAI_NO or, when that is null, by
        /// KARI_MEISAI_NO.
        /// </summary>
        private void delView(UdtIOMeisaiInf udtInf)
        {
            long? kanriNo = udtInf.MEISAI_NO != null ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;
            var targets = MeisaiView.Where(A => A.KanriNo == kanriNo).ToArray();
            foreach (var v in targets)
            {
                MeisaiView.Remove(v);
            }
        }

        #endregion

        /// <summary>
        /// 表示列の選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void hyojiRetsu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //オプション5、作業ごとか接続ごとかの選択が押されたとき
            try
            {
                //ツリー連動はとりあえずなし
                isTransmitWinUchiwake = false;
                isTransmitWinMeisai = false;

                //オプション5、作業ごとか接続ごとかの選択が押されたとき
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KC0005_KOJIKETSUGOKBN)
                {
                    // res stays false for any DataKbn other than UCHIWAKE or MEISAI, so under
                    // option 5 the combo selection is always reverted for other data kinds.
                    bool res = false;

                    //明細情報・内訳情報で、仕事と関連する「無」以外に変更された場合
                    switch (DataKbn)
                    {
                        case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                            res = checkOverRowItemUchiwake(true);
                            break;
                        case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                            res = checkOverRowItemMeisai(true);
                            break;
                        default:
                            res = false;
                            break;
                    }


                    if (!res)
                    {
                        // The handler is detached while the previous item is put back so the
                        // revert does not re-enter this method and rerun the check. The return
                        // still passes through finally, so both transmit flags are restored and
                        // both windows are informed even on a revert.
                        hyojiRetsu.SelectionChanged -= hyojiRetsu_SelectionChanged;
                        hyojiRetsu.SelectedItem = hyojiretsu_selected; //前回の値に戻す
                        hyojiRetsu.SelectionChanged += hyojiRetsu_SelectionChanged;
                        return;
                    }
                }

                // This test reads Win.ActivePanel, not this panel's own IsMeisaiIchiran, so the
                // branch depends on whichever panel is active in the window.
                if (Win.ActivePanel.IsMeisaiIchiran == false)
                {
                    //以下の処理は、明細一覧でComboBoxの更新があると走るので通常のパネルのときのみ処理する

                    if (hyojiRetsu.SelectedValue != null)
                    {
                        // SelectedValue is unboxed directly to long, so it must hold a boxed long.
                        // A null selection keeps the previous PatternNo, but the grid is still
                        // redrawn.
                        PatternNo = (long)(hyojiRetsu.SelectedValue);
                    }
                    RefreshSpread();
                    Win.setTaniBikoHeaderFontWeight();
                }
                else
                {
                    //明細一覧で選択されたコンボボックスの内容はここで処理を行う

                    // 0:通表示 or 1:通表示
                    if (hyojiRetsu.SelectedIndex == 0)
                    {   // 0:通表示
                        // Only SelectedIndex 0 and 1 are handled; -1 (nothing selected) or any
                        // higher index leaves the display unchanged.
                        is_NOT_NetTeiShutsu_Display();
                    }
                    else if (hyojiRetsu.SelectedIndex == 1)
                    {   // 1:通表示
                        isNetTeiShutsu_Display();
                    }
                }
            }
            finally
            {
                //メインウィンドウのツリー位置をupdateして同期を取る

                isTransmitWinUchiwake = true;
                isTransmitWinMeisai = true;
                informWinUchiwake();
                informWinMeisai();
            }
        }

        /// <summary>
        /// 表示列パターンの辞書初期化
        /// 通表示と行分割で同じデータは集約するので、複数のコンポーネントで使われる見積画面の表示に変更を加えて使う
        /// </summary>
        private void createColumnPatternDetailDic()
        {
            // modeKbn is 1 only when DataKbn is MEISAI and 0 for every other DataKbn; it is
            // compared with GAMEN_MODE_KBN.
            int? modeKbn = 0;
            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                modeKbn = 1;
            }

            // Keyed by the combined column name built from COL_1_ID, COL_2_ID and COL_3_ID.
            // ToDictionary throws ArgumentException if two rows of the same mode and pattern
            // produce the same name, and a PatternNo with no rows yields an empty dictionary.
            DicColPatternDetail = ColumnPatternDetail
                .Where(A => A.GAMEN_MODE_KBN == modeKbn && A.COLUMN_PATTERN_NO == PatternNo)
            .ToDictionary(A => E010_MitsumoriCommon.MakeColumnName(A.COL_1_ID, A.COL_2_ID, A.COL_3_ID), A => A);
        }

        /// <summary>
        /// 表示域の初期情報
        /// </summary>
        public void RefreshColumnPattern()
        {
            // The dictionary is rebuilt from the current DataKbn and PatternNo before DataControl
            // refreshes, so the refresh runs after DicColPatternDetail matches the selected
            // pattern.
            createColumnPatternDetailDic();
            DataControl.RefreshColumnPattern();
        }
        #region オプション専用
        /// <summary>
        /// ペインのオプションメニューを表示しない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void content_OptionsMenuOpening(object sender, PaneOptionsMenuOpeningEventArgs e)
        {
            // Clearing the items leaves the pane's options menu with nothing to show.
            e.Items.Clear();
        }
        #endregion
        #region ツリー

        /// <summary>
        /// ツリーの選択解除
        /// ノードのIsSelectedがfalseの時の制御は組んでいない
        /// </summary>
        /// <param name="newVal">呼出し元が持っているnewValue</param>
        private void treeSelectedCancelWithPanelEnable(ITreeNode newVal)
        {
            if (!uchiwakeTree.IsKeyboardFocusWithin)//※!=NotにすることでTree側からGrid側に座標移動する場合のみ下記処理を実行する。
                uchiwakeTree.Focus();

            // IsEnabled is restored in finally so the control becomes usable again even if
            // resetting or cancelling throws.
            try
            {
                //ユーザが見積コントロールを操作できないようにする
                this.IsEnabled = false;
                // All IsSelected flags are cleared, with the SelectedItemChanged handler detached,
                // before one node is selected again.
                resetSelectedStatus();

                //ルートノードの親のプロパティには、Selectedを代入しない
                if (newVal == null)
                {
                    // A null newVal, as passed when the old value was missing or not a tree node,
                    // falls back to the first root node of treeData, which therefore must not be
                    // empty.
                    uchiwakeTreeSelectedCancel(treeData.First());
                }
                else
                {
                    //状態を1個だけ戻す
                    uchiwakeTreeSelectedCancel(newVal);
                }

                // Setting the flag makes the next uchiwakeTree_SelectedItemChanged skip its reload
                // and clear the flag, so the node restored here is not fetched again.
                isCancelInTreeSelected = true;
            }
            finally
            {
                this.IsEnabled = true;
            }
        }

        /// <summary>
        /// ツリーの選択状態を解除する
        /// コントロールの閉じるコンテンツをこちらに持ってくるのは、見積ウィンドウコントロールの裏移動を防ぐため
        /// </summary>
        /// <param name="newVal">呼出し元が持っているnewValue、ユーザが製作したツリー</param>
        private void uchiwakeTreeSelectedCancel(ITreeNode newVal)
        {
            // Only an unpinned pane has its tree grid moved into unVisibleTreeArea; a pinned pane
            // keeps the grid in treeContent, and the restore block below is then skipped.
            if (!treeContent.IsPinned)
            {
                treeContent.Content = null;
                unVisibleTreeArea.Content = uchiwakeTreeGrid;
            }                

            uchiwakeTree.SelectedCancel(newVal);

            // treeContent.Content is null only if it was emptied above, so the grid is moved back
            // exactly when it was parked.
            if (treeContent.Content == null)
            {
                unVisibleTreeArea.Content = null;
                treeContent.Content = uchiwakeTreeGrid;
            }
        }

        #endregion

        /// <summary>
        /// 保存前の共通チェック
        /// </summary>
        /// <returns></returns>
        private bool checkBeforeSaveCommon()
        {
            FixHeaderControl();

            //直ぐに保存するタイミングだと、反映させる前の値が残っているので、イベント待ちをさせる
            if (((GcSpreadGrid)spread).ActiveCell != null && ((GcSpreadGrid)spread).ActiveCell.IsEditing)
            {
                ((GcSpreadGrid)spread).CommitCellEdit(true);
                ((GcSpreadGrid)spread).CommitRowEdit(true);
            }

            // With no pending update in MitsumoriCalc, the row and digit checks are skipped and
            // saving is allowed.
            if (MitsumoriCalc.UpdateFlg)
            {
                bool outRes = true;
                // outRes is always true here; a false result from CheckOverRowItem stops the save
                // before the digit check runs.
                if (!CheckOverRowItem(outRes))
                    return false;

                //端数チェック
                if (!checkBeforeSaveKetasu())
                    return false;
            }
            return true;
        }
        /// <summary>
        /// 少数桁チェック
        /// 桁溢れが見積にアップ出来ない状況でロジックチェックをしているので、事後に確認する
        /// </summary>
        /// <returns></returns>
        private bool checkBeforeSaveKetasu()
        {
            //直ぐに保存するタイミングだと、反映させる前の値が残っているので、イベント待ちをさせる
            if (((GcSpreadGrid)spread).ActiveCell != null && ((GcSpreadGrid)spread).ActiveCell.IsEditing)
            {
                ((GcSpreadGrid)spread).CommitCellEdit(true);
                ((GcSpreadGrid)spread).CommitRowEdit(true);
            }

            // Without pending updates, InvalidProperties is not consulted and the check passes.
            if (!MitsumoriCalc.UpdateFlg)
            {
                return true;
            }

            //端数チェック 桁溢れがある場合は該当列を通知する
            if (MitsumoriCalc.InvalidProperties.Count() > 0)
            {
                // Only the first invalid property is reported, so the user sees one column name
                // per attempt even when several columns overflow.
                var itm = MitsumoriCalc.InvalidProperties.First();
                string colName = null;
                // The column is identified by the runtime type name of whichever object is set,
                // with UchiwakeObject taking precedence, together with the property name;
                // DataControl maps that pair to the header text shown in the message.
                if (itm.UchiwakeObject != null)
                {
                    colName = itm.UchiwakeObject.GetType().Name;
                }
                else
                {
                    colName = itm.MeisaiObject.GetType().Name;
                }
                var pName = itm.PropertyName;
                string columName = DataControl.GetColumHeaderName(colName, pName);
                MessageBox.Show(
                    Win,
                    String.Format(Message.EE010_006, columName),
                    Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand
                );
                return false;
            }

            return true;
        }

        /// <summary>
        /// 強制更新
        /// OPTION5対応　三者連動対応[全9箇所] -992/-942/-877/-54/-41/-47/-68/-79/-35
        /// </summary>
        public async Task<bool> RenewWithRestoreRanges()
        {
            // The work runs on a thread-pool thread, so grid and tree access below goes through
            // spread.Dispatcher whenever CheckAccess reports another thread. Unlike the
            // parameterless RenewCurrentNodeAsync, this method calls no reload of its own before
            // redrawing.
            return await Task.Run<bool>(() =>
            {
                //--------------------
                //以前の表示
                //--------------------

                //アクティブ行を戻す
                int? rowIndex = IndexInfo.Calc_ActiveRowIndex;

                //アクティブ列を戻す
                IndexInfo.Calc_ActiveColIndex = (IndexInfo.Calc_ActiveCellIndex != null) ?
                    ViewModel.ColIdName.IndexOf(IndexInfo.Calc_ActiveCellIndex.Value) : (int?)null;

                //表示の更新
                Action up = () =>
                {
                    SetUchiwakeTree();
                    if (IsMeisaiIchiran == false)
                    {
                        // The column pattern dictionary is rebuilt only for a main panel; a list
                        // window keeps the one it already has.
                        createColumnPatternDetailDic();
                    }
                    RefreshSpread();
                };
                if (!spread.CheckAccess())
                {
                    spread.Dispatcher.Invoke(up);
                }
                else
                {
                    up();
                }

                //復元
                if (rowIndex != null)
                {
                    up = () =>
                    {
                        // IsCurrent is cleared on the old row and column before the saved ones
                        // become current, so the previously current row and column do not keep the
                        // flag.
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, false);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, false);

                        // When rowIndex is set, Calc_ActiveColIndex and both Calc_LeftTop indices
                        // must also have values, and rowIndex must still fall within the redrawn
                        // sheet; .Value and the indexers throw otherwise.
                        spread.ActiveRow = spread.Sheets[0].Rows[rowIndex.Value];
                        spread.ActiveColumn = spread.Sheets[0].Columns[IndexInfo.Calc_ActiveColIndex.Value];
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, true);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, true);

                        spread.Focus();
                        // ShowCell scrolls the saved top-left cell back into view, restoring the
                        // scroll position as well as the cursor.
                        spread.ShowCell(IndexInfo.Calc_LeftTopRowIndex.Value,
                            IndexInfo.Calc_LeftTopColIndex.Value);
                    };
                    if (!spread.CheckAccess())
                    {
                        spread.Dispatcher.Invoke(up);
                    }
                    else
                    {
                        up();
                    }
                }

                return true;
            });
        }


        /// <summary>
        /// ネットワークからシート全体の情報を再取得する。
        /// </summary>
        public async Task<bool> RenewCurrentNodeAsync()
        {
            // Follows the same save, redraw and restore sequence as RenewWithRestoreRanges, but
            // runs RefreshMitsumori first and does not call SetUchiwakeTree itself.
            return await Task.Run<bool>(async () =>
            {
                //--------------------
                //以前の表示
                //--------------------

                //アクティブ行を戻す
                int? rowIndex = IndexInfo.Calc_ActiveRowIndex;

                //アクティブ列を戻す
                IndexInfo.Calc_ActiveColIndex = (IndexInfo.Calc_ActiveCellIndex != null) ?
                    ViewModel.ColIdName.IndexOf(IndexInfo.Calc_ActiveCellIndex.Value) : (int?)null;

                //ツリーと現在ノードの行をサーバーから読み直す
                Func<Task<bool>> reload = RefreshMitsumori;
                bool reloaded;
                if (!((GcSpreadGrid)spread).CheckAccess())
                {
                    // Dispatcher.Invoke returns the Task that RefreshMitsumori started on the UI
                    // thread; awaiting it keeps this background lambda waiting until the reload
                    // finishes.
                    reloaded = await ((GcSpreadGrid)spread).Dispatcher.Invoke(reload);
                }
                else
                {
                    reloaded = await reload();
                }
                if (!reloaded)
                {
                    // After a failed reload nothing is redrawn, the active cell is not restored,
                    // and the caller gets false.
                    return false;
                }

                //表示の更新
                Action up = () =>
                {
                    if (IsMeisaiIchiran == false)
                    {
                        createColumnPatternDetailDic();
                    }
                    RefreshSpread();
                };
                if (!((GcSpreadGrid)spread).CheckAccess())
                {
                    ((GcSpreadGrid)spread).Dispatcher.Invoke(up);
                }
                else
                {
                    up();
                }

                if (ViewModel.BookCompareSrc is VmMitsumoriInput)
                {
                    // printNotOut runs only when the comparison source is a VmMitsumoriInput.
                    printNotOut();
                }

                //復元
                if (rowIndex != null)
                {
                    up = () =>
                    {
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, false);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, false);

                        spread.ActiveRow = spread.Sheets[0].Rows[rowIndex.Value];
                        spread.ActiveColumn = spread.Sheets[0].Columns[IndexInfo.Calc_ActiveColIndex.Value];
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, true);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, true);

                        spread.Focus();
                        spread.ShowCell(IndexInfo.Calc_LeftTopRowIndex.Value,
                            IndexInfo.Calc_LeftTopColIndex.Value);
                    };
                    if (!((GcSpreadGrid)spread).CheckAccess())
                    {
                        ((GcSpreadGrid)spread).Dispatcher.Invoke(up);
                    }
                    else
                    {
                        up();
                    }
                }

                return true;
            });
        }

        /// <summary>
        /// ネットワークから現在の行の詳細情報を再取得する。
        /// </summary>
        public async Task<bool> RenewCurrentNodeAsync_OP5()
        {
            // The selected item is read on the calling thread before the switch to the pool. A
            // selected item of another type makes the cast throw, and having nothing selected
            // passes null on.
            var selectTree = (VmTree<UdtReadBeshiOyaTreeRet>)uchiwakeTree.SelectedItem;
            return await Task.Run<bool>(() => renewSelectNodeAsync_OP5(selectTree));
        }
        
        /// <summary>
        /// ツリーで選択されている行をDBから再取得してツリーを再描画する。
        /// </summary>
        /// <param name="selectTree">現在選択されているツリーノードの情報</param>
        /// <returns>ネットワーク取得成功の結果</returns>
        private async Task<bool> renewSelectNodeAsync_OP5(VmTree<UdtReadBeshiOyaTreeRet> selectTree)
        {
            return await Task.Run<bool>(() =>
            {
                //--------------------
                //以前の表示
                //--------------------
                
                //アクティブ行を戻す
                int? rowIndex = IndexInfo.Calc_ActiveRowIndex;

                //アクティブ列を戻す
                IndexInfo.Calc_ActiveColIndex = (IndexInfo.Calc_ActiveCellIndex != null) ?
                    ViewModel.ColIdName.IndexOf(IndexInfo.Calc_ActiveCellIndex.Value) : (int?)null;

                //表示の更新

                Action up = () =>
                {
                    // The tree is rebuilt before the grid, and the saved node is selected again
                    // only at the end, after the grid and cursor have been restored.
                    SetUchiwakeTree();
                    if (IsMeisaiIchiran == false)
                    {
                        createColumnPatternDetailDic();
                    }
                    RefreshSpread();
                };
                if (!((GcSpreadGrid)spread).CheckAccess())
                {
                    ((GcSpreadGrid)spread).Dispatcher.Invoke(up);
                }
                else
                {
                    up();
                }

                if (ViewModel.BookCompareSrc is VmMitsumoriInput)
                {
                    printNotOut();
                }

                //復元
                if (rowIndex != null)
                {
                    up = () =>
                    {
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, false);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, false);

                        spread.ActiveRow = spread.Sheets[0].Rows[rowIndex.Value];
                        spread.ActiveColumn = spread.Sheets[0].Columns[IndexInfo.Calc_ActiveColIndex.Value];
                        spread.ActiveRow?.SetValue(GcSpreadGrid.IsCurrentProperty, true);
                        spread.ActiveColumn?.SetValue(GcSpreadGrid.IsCurrentProperty, true);

                        // Unlike the other renew methods, no ShowCell call follows, so the scroll
                        // position stays wherever the redraw left it.
                        spread.Focus();
                    };
                    if (!((GcSpreadGrid)spread).CheckAccess())
                    {
                        ((GcSpreadGrid)spread).Dispatcher.Invoke(up);
                    }
                    else
                    {
                        up();
                    }
                }

                //行選択
                up = () =>
                {
                    // IsExpandSelectChange is set before selectTree is reselected through the same
                    // pane-parking path that cancelling uses.
                    uchiwakeTree.IsExpandSelectChange = true;
                    uchiwakeTreeSelectedCancel(selectTree);
                };
                if (!((GcSpreadGrid)spread).CheckAccess())
                {
                    ((GcSpreadGrid)spread).Dispatcher.Invoke(up);
                }
                else
                {
                    up();
                }

                // Returns true on every path that does not throw; no step here reports failure.
                return true;
            });
        }
        
        /// <summary>
        /// ネットワークから現在のセルの情報を再取得する。
        /// </summary>
        public async Task<bool> RenewCurrentNodeAsync(ITreeNode oldValue)
        {
            // Reloads CurrentNode as if it had just been selected after oldValue, with isAsyncView
            // true and both remaining flags false.
            return await uchiwakeTreeSelectedChanged(this.CurrentNode, oldValue, true, false, false);
        }
        
        /// <summary>
        /// ネットワークから現在のセルの情報を再取得する。
        /// </summary>
        public async Task<bool> RenewCurrentNodeAsync_OP5(ITreeNode oldValue)
        {
            // Passes exactly the same arguments as the non-OP5 overload that takes oldValue.
            return await uchiwakeTreeSelectedChanged(this.CurrentNode, oldValue, true, false, false);
        }

        /// <summary>
        /// オプション5を含むセル選択を可能にした関数
        /// </summary>
        /// <param name="oldValue"></param>
        /// <param name="isAsyncView"></param>
        /// <param name="newNode"></param>
        /// <param name="treeMove"></param>
        /// <param name="requestAutoKaragyo"></param>
        /// <returns></returns>
        public async Task<bool> RenewCurrentNodeAsync(ITreeNode oldValue, bool isAsyncView, VmTree<UdtReadBeshiOyaTreeRet> newNode, bool treeMove, bool requestAutoKaragyo)
        {
            // The call passes requestAutoKaragyo fourth and treeMove fifth, the reverse of this
            // method's own parameter order.
            return await uchiwakeTreeSelectedChanged(newNode, oldValue, isAsyncView, requestAutoKaragyo, treeMove);
        }

        /// <summary>
        /// ツリーのセレクテッドを解除する
        /// </summary>
        private void resetSelectedStatus()
        {
            ((SYMETEC_CLIENT_CUSTOM.KTreeView)uchiwakeTree).SelectedItemChanged -=
                (new RoutedPropertyChangedEventHandler<object>(uchiwakeTree_SelectedItemChanged));
            // The handler is removed during the recursive clear so turning IsSelected off cannot
            // trigger a reload through uchiwakeTree_SelectedItemChanged. Removing a freshly
            // created delegate works because delegates compare equal by target and method.
            resetSelectedStatus(treeData[0]);
            ((SYMETEC_CLIENT_CUSTOM.KTreeView)uchiwakeTree).SelectedItemChanged +=
                (new RoutedPropertyChangedEventHandler<object>(uchiwakeTree_SelectedItemChanged));
        }

        /// <summary>
        /// ツリーの全ノードの選択状態を一度解除する
        /// </summary>
        /// <param name="topNode">ツリーのトップノード</param>
        private void resetSelectedStatus(VmTree<UdtReadBeshiOyaTreeRet> topNode)
        {
            // Children are cleared depth first, before their parent. For a child reached through
            // the loop, a null Children list still has its flag cleared by the loop after this
            // early return.
            if (topNode.Children == null) { return; }

            foreach (VmTree<UdtReadBeshiOyaTreeRet> node in topNode.Children)
            {
                resetSelectedStatus(node);
                node.IsSelected = false;
            }
            topNode.IsSelected = false;
        }

        /// <summary>
        /// 見積情報を保存先優先で保存する、ダイアログ上の保存ボタンからコール
        /// PGで画面描画される見積の情報を保存に反映する
        /// </summary>
        public async Task<bool> SaveByOverWrite()
        {
            // Only reading the edited rows runs on the pool; a false result from
            // UpdateMeisaiItemData ends the save before anything is written.
            bool reflected = await Task.Run<bool>(() =>
            {
                //明細情報行取得
                if (DataControl.UpdateMeisaiItemData() == false) return false;

                return true;
            });
            // 反映した見積を保存先へ書く: 通常モードは見積更新（UpdateMitsumori: 書いた結果の番号を反映して読み直す）、ほかのモードは SaveDataAsync
            if (!reflected) return false;
            return ShoriMode == E010_MitsumoriCommon.SHORI_MODE.NORMAL ? await this.UpdateMitsumoriAsync(false) : await this.SaveDataAsync(false);
        }

        /// <summary>
        /// 見積情報を保存する。
        /// </summary>
        public async Task<bool> SaveMitsumoriDataAsync()
        {
            // Always passes isRecalc true, so this call never runs setToSrcData or setSrcToBase.
            return await Task.Run<bool>(() => SaveMitsumoriDataMainAsync(true));
        }

        /// <summary>
        /// 見積情報を保存する。
        /// </summary>
        /// <param name="isRecalc">再計算フラグ</param>
        /// <returns>保存成功結果</returns>
        private async Task<bool> SaveMitsumoriDataMainAsync(bool isRecalc)
        {
            // A non-editable view model counts as saved: true is returned without reading any
            // rows.
            if (!ViewModel.IsEditable) { return true; }

            return await Task.Run<bool>(() =>
            {
                //明細情報行取得
                if (DataControl.UpdateMeisaiItemData() == false) return false;

                if (!isRecalc)
                {
                    // The two view-model copies run in this order, and only when isRecalc is false
                    // and the row read succeeded.
                    ViewModel.setToSrcData();
                    ViewModel.setSrcToBase();
                }

                return true;

            });
        }

        /// <summary>
        /// ツリーの選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void uchiwakeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            //ウィンドウのメニューをクリックした時はこちらを先に更新する　三者連動のため
            //割り込み無しでメインウィンドウの明細タブ再取得明細行増減を行わせるため
            
            uchiwakeTree.GlyphMode = E010_MitsumoriCommon.TREE_GLYPH_COLLAPSED;//6.18.0_22041
            // The window is informed before NewValue is inspected, so this happens even when
            // NewValue is not a tree node and the method returns early.
            this.informWinUchiwake();

            // Because the reload below is attempted only while isCancelInTreeSelected is false,
            // the treeMove argument passed from that flag is always false.
            if (!(e.NewValue is VmTree<UdtReadBeshiOyaTreeRet> newVal)) {
                return;
            }
          
            //親和PGでは行変更時点でチェックを行っているので、同等のネットを取得後パネルを閉じる
            //ネットを引く＝強制的に画面に再描画をかける
            if (!isCancelInTreeSelected && !await RenewCurrentNodeAsync(e.OldValue as VmTree<UdtReadBeshiOyaTreeRet>, true, newVal, isCancelInTreeSelected, false))//6.17.0_22022
            {
                // Reached only when the reload failed. The tree is rolled back to the old node,
                // and the flag set there makes the next selection event skip its reload.
                treeSelectedCancelWithPanelEnable(e.OldValue as VmTree<UdtReadBeshiOyaTreeRet>);
                return;
            }

            // Clears the flag after a skipped or successful reload, so each rollback suppresses
            // only one selection event.
            isCancelInTreeSelected = false;
        }

    }
}
