/*
 * Handles the button press that opens the allocation-condition dialog for the rows selected in the
 * spread grid. Pending edits are saved first. Then every selected row becomes a summary entry or a
 * detail entry, depending on whether the current tree node has children, and in the summary case
 * those entries are locked. After that the grid is reloaded and the selection restored, and the
 * dialog is shown with the selected details. If the dialog is confirmed, the data is written and
 * reloaded again. The finally block restores the tree, panel and screen state on every exit from
 * the try block.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Shell;
using Infragistics.Windows.Helpers;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using WindowsLib        = SymetecSystem.Framework.Windows;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別工事原価管理クラス
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region メソッド(private)

        #region 科目割掛ボタン押下時処理

        /// <summary>
        /// 科目割掛ボタン押下時処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> kamokuWarikakeFunc()
        {
            // Holds the result of the first save only; later steps test their results inline.
            bool ret;

            // スプレッドのインスタンス生成
            KSpreadGrid spread = this.Spread;

            // Unsaved edits are written before anything is collected, so the reload later in this
            // method cannot discard them; a failed save stops here, before the screen state is
            // changed.
            if (this.IsUpdateFlg == true)
            {
                ret = await WriteKamokubetsuDataAsync();

                if (ret == false)
                {
                    return false;
                }
            }

            // 親か子を選択しているか
            bool isParent = false;
            // A node with a non-null Children collection is treated as a parent. A parent works on
            // summary rows, while any other node works on detail rows.
            if (this.CurrentNode.Children != null)
            {
                isParent = true;
            }

            // 変更される科目集計リスト
            IList<UdtKamokubetsuShukeiListRet> uchiwakeShukeiList = new List<UdtKamokubetsuShukeiListRet>();

            // 変更される科目明細リスト
            IList<UdtKamokubetsuMeisaiListRet> uchiwakeMeisai = new List<UdtKamokubetsuMeisaiListRet>();
            
            // Every return inside this block still runs the finally block, so the tree, the panel
            // and the screen state are restored whichever path exits.
            try
            {
                //データ反映中はスクリーン状態を非表示
                this.changeScreenStateOnHighLoadProc(false);

                // スプレッド選択範囲コレクション
                ReadOnlyCollection<CellRange> selectionRanges = ((GcSpreadGrid)this.Spread).SelectedRanges;

                // 親を選択しているか子を選択しているか？
                if (isParent == true)
                {
                    // 選択範囲の数だけ回す
                    foreach (CellRange range in selectionRanges)
                    {
                        // 行の数を取得
                        int rowCount = 0;

                        // 行の数と行の開始位置設定
                        int startRow = 0;
                        // A range whose RowCount is -1 is read as covering the whole grid, from
                        // row 0 to the grid's RowCount. For example, a range with Row 3 and
                        // RowCount 2 visits rows 3 and 4.
                        if (range.RowCount == -1)
                        {
                            rowCount = ((GcSpreadGrid)this.Spread).RowCount;
                        }
                        else
                        {
                            rowCount = range.RowCount;
                            startRow = range.Row;
                        }

                        for (int row = 0; row < rowCount; row++)
                        {
                            // 行から集計ビューを取得
                            VmKamokubetsuShukeiView view = this.getShukeiViewByRowIdx(row + startRow);

                            // Only the first entry of each summary row's list is collected.
                            uchiwakeShukeiList.Add(view.KamokubetsuShukeiList[0]);
                        }
                    }

                    // ロック制御
                    if (await this.kamokuHaitaMultiLockAsync(uchiwakeShukeiList, true) == false)
                    {
                        return false;
                    }
                }
                else
                {
                    foreach (CellRange range in selectionRanges)
                    {
                        // 行の数を取得
                        int rowCount = 0;

                        // 行の数と行の開始位置設定
                        int startRow = 0;
                        if (range.RowCount == -1)
                        {
                            rowCount = ((GcSpreadGrid)this.Spread).RowCount;
                        }
                        else
                        {
                            rowCount = range.RowCount;
                            startRow = range.Row;
                        }

                        for (int row = 0; row < rowCount; row++)
                        {
                            // 行からビューを取得(同時に変更内訳明細情報も格納)
                            VmKamokubetsuMeisaiView view = this.getViewByRowIdx(row + startRow);
                            // Every entry held by the detail row view is added in order.
                            foreach (UdtKamokubetsuMeisaiListRet meisai in view.KamokubetsuMeisai.Values)
                            {
                                // Detail entries from several ranges are appended without removing
                                // duplicates, so a row selected twice contributes its entries
                                // twice.
                                uchiwakeMeisai.Add(meisai);
                            }
                        }
                    }
                }

                // 集計リスト、明細リストがどちらも0の場合は終了
                if ((uchiwakeShukeiList.Count() == 0) && (uchiwakeMeisai.Count() == 0))
                {
                    // With nothing selected the method returns true without opening the dialog.
                    return true;
                }

                // ツリー非活性(今回の変更で科目が消える可能性を排除するため)
                this.Panel.IsEnabled = false;
                // The panel and the tree stay disabled until the finally block, so the user cannot
                // change the current node while the data is reloaded.
                this.Tree.IsEnabled = false;

                // 集計明細データ読み込み(ロック用)
                if (await this.getShukeiDataAsync() == false)
                {
                    return false;
                }

                // 選択範囲のインデックスリストを保存
                IEnumerable<E010_MitsumoriDataControl.SpreadIndex> indexs = this.RangeToSpreadIndexList(spread);

                // The reload matches the kind of row that was collected, and the saved selection
                // indexes are then reapplied to the refreshed grid.
                if (isParent == true)
                {
                    // 集計情報を再読み込み
                    if (await this.showShukeiDataAsync() == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // 内訳情報を再読み込み
                    if (await this.showKamokubetsuData(this.CurrentNode.Tree) == false)
                    {
                        return false;
                    }
                }

                //現在の情報を再選択
                this.SetSpreadIndex(spread, indexs);

                // UNDO・REDOリストクリア
                this.kamokuUndoRedo.Reset();
                // The undo history is cleared and a fresh starting point is pushed, so undo cannot
                // step back past the reloaded state.
                this.PushUndo(true);

                // Paused here and released in the finally block, including on the early return
                // that follows.
                this.Win.PauseBusyStateView(true);

                // 明細で選択しているものを割掛条件設定画面へ連携(工種・科目は連携させない)
                IList<UdtChangeWarikakePrm> changeWarikakePrmList = new List<UdtChangeWarikakePrm>();
                IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> detailList = await this.getKamokubetsuSelectedMeisaiListAsync(uchiwakeShukeiList, uchiwakeMeisai);
                if (detailList == null)
                {
                    // A null detail list ends the method successfully, with the undo history
                    // already reset and without showing the dialog.
                    return true;
                }

                // Only the key columns are passed to the dialog. The array from ToArray also
                // satisfies the IReadOnlyCollection cast below.
                changeWarikakePrmList =  detailList
                                        .Select(x => new UdtChangeWarikakePrm
                                        {
                                            BUKEN_NO        = x.BUKEN_NO
                                           ,UCHIWAKE_NO     = x.UCHIWAKE_NO
                                           ,MEISAI_NO       = x.MEISAI_NO
                                        })
                                        .ToArray();

                // 変更対象のデータを抽出
                this.MeisaiData = detailList
                                       .Select(x => new UdtKamokubetsuMeisaiListRet
                                       {
                                            BUKEN_NO = x.BUKEN_NO
                                           ,SEQ_NO = x.MEISAI_NO
                                           ,UPDATE_CD = "U"
                                        }).ToArray();

                // 割掛条件設定起動
                E010_WarikakeJokenSetei warikakeJoken = new E010_WarikakeJokenSetei(E010_MitsumoriCommon.JOKEN_SETEI_FUNC.KAMOKU_WARIKAKE);

                warikakeJoken.BukenInfo             = this.Panel.BukenInfo;
                // A null current number is passed, so the dialog is not tied to a single
                // breakdown; the whole selection is handled through ChangeWarikakePrmList.
                warikakeJoken.CurrentUchiwakeNo     = null;
                warikakeJoken.MotoTeiList           = this.Panel.ViewModel.MototeiList;
                warikakeJoken.ChangeWarikakePrmList = (IReadOnlyCollection<UdtChangeWarikakePrm>)changeWarikakePrmList;
                // SelectedValue is cast straight to int, so the selector must hold an int value
                // when this runs.
                warikakeJoken.CurrentMotoTeiKbn     = (int)this.Panel.selectKbn_1.SelectedValue;

                warikakeJoken.Owner = this.Win;
                // ShowDialog blocks until the dialog closes. A DialogResult of null is treated
                // like false, as a cancel.
                warikakeJoken.ShowDialog();

                // キャンセル時
                if ((warikakeJoken.DialogResult ?? false) == false)
                {
                    // 出力対象データ設定解除
                    this.MeisaiData = null;

                    // After a cancel, the parent case releases the locks and then re-takes the
                    // lock on the top node of the current tree. The result of that lock is stored
                    // in the panel's flag.
                    if (isParent == true)
                    {
                        // ロック解除
                        this.KamokuHaitaUnLockAsync();

                        var prmTop = new UdtKamokubetsuMeisaiListRet();

                        prmTop.BUKEN_NO = this.Panel.BukenInfo.BUKEN_NO;
                        prmTop.SHUMOKU_CD = this.CurrentNode.Tree.SHUMOKU_CD;
                        // TOP_NODE_STRING stands in as the subject code, so the lock covers the
                        // top node instead of a single subject.
                        prmTop.KAMOKU_CD = TOP_NODE_STRING;

                        this.Panel.IsKamokuHaitaOn = await this.KamokuHaitaLockAsync(prmTop, true);
                    }

                    return false;
                }

                // The same lock swap is done when the dialog is confirmed, before the data is
                // written.
                if (isParent == true)
                {
                    // ロック解除
                    this.KamokuHaitaUnLockAsync();

                    var prmTop = new UdtKamokubetsuMeisaiListRet();

                    prmTop.BUKEN_NO = this.Panel.BukenInfo.BUKEN_NO;
                    prmTop.SHUMOKU_CD = this.CurrentNode.Tree.SHUMOKU_CD;
                    prmTop.KAMOKU_CD = TOP_NODE_STRING;

                    this.Panel.IsKamokuHaitaOn = await this.KamokuHaitaLockAsync(prmTop, true);
                }

                // The flag is set so the write below treats the changes from the dialog as pending
                // updates. MeisaiData is still set to the rows marked "U".
                this.IsUpdateFlg = true;

                // A failure in the write or the reload returns false, leaving the grid in whatever
                // state the failing call left it.
                if (await this.WriteKamokubetsuDataAsync() == false)
                {
                    return false;
                }

                // 集計明細データ読み込み(ロック用)
                if (await this.getShukeiDataAsync() == false)
                {
                    return false;
                }

                // The reload repeats the earlier one, so the grid shows the values written after
                // the dialog; the selection is then restored once more.
                if (isParent == true)
                {
                    // 集計情報を再読み込み
                    if (await this.showShukeiDataAsync() == false)
                    {
                        return false;
                    }
                }
                else
                {
                    // 内訳情報を再読み込み
                    if (await this.showKamokubetsuData(this.CurrentNode.Tree) == false)
                    {
                        return false;
                    }
                }

                //現在の情報を再選択
                this.SetSpreadIndex(spread, indexs);
            }
            finally
            {
                // The busy view is released even on paths that returned before it was paused.
                this.Win.PauseBusyStateView(false);
                this.Tree.IsEnabled = true;
                this.Panel.IsEnabled = true;
                //データ反映完了後はスクリーン状態を表示
                this.changeScreenStateOnHighLoadProc(true);
            }

            // Reached only when the try block completes without an early return.
            return true;
        }

        #endregion 科目割掛ボタン押下時処理
        #endregion メソッド(private)
    }
}
