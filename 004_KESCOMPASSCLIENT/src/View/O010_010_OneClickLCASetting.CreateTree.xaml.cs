/*
 * Handles double-clicks on the spread grid, opens the detail window, reloads grid rows for a
 * chosen tree node or for the whole tree, and fetches aggregate data for the current item from a
 * web service. isDoubleClickFlg stops a second double-click from running while an earlier one is
 * still awaiting. Grid rebuilds commit any open edit and fetch the data first. They then suspend
 * the grid's calc service while vmLCA is filled and its two collection views are refreshed, and
 * resume it in a finally block. detailWin is kept between calls, so a second open reuses a visible
 * window instead of creating another.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// O010_010_OneClickLCASetting.xaml の相互作用ロジック
    /// </summary>
    public partial class O010_010_OneClickLCASetting
    {
        #region コントロール内イベント

        /// <summary>
        /// スプレッドの行ヘッダをダブルクリック時のアクション
        /// </summary>
        protected async void RowHeaderDoubleClickAction(object sender, MouseButtonEventArgs e)
        {
            // The handler is async, so a double-click that arrives while an earlier one is still
            // awaiting the detail window ends here.
            if (this.isDoubleClickFlg)
            {
                return;
            }
            try
            {
                // The flag is set inside the try, so the finally clears it on every exit,
                // including the early return and exceptions.
                this.isDoubleClickFlg = true;
                var spread = (KSpreadGrid)sender;
                GrapeCity.Windows.SpreadGrid.Cell cellHeader = null;

                // Only cell-type hit results are handled; any other area falls through the switch
                // and does nothing.
                var hitInfo = spread.HitTest(e.GetPosition(spread));
                if (hitInfo is GrapeCity.Windows.SpreadGrid.CellHitTestInfo)
                {
                    var info = (GrapeCity.Windows.SpreadGrid.CellHitTestInfo)hitInfo;
                    switch (info.Area)
                    {
                        //セル
                        case GrapeCity.Windows.SpreadGrid.SpreadArea.Cells:
                            // For a data cell, the Cell at the hit row and column is passed to the
                            // synchronous handler.
                            cellHeader = spread.Rows[info.RowIndex].Cells[info.ColumnIndex];
                            rowHeaderDoubleClickAction(cellHeader);
                            break;
                        //行ヘッダ
                        case GrapeCity.Windows.SpreadGrid.SpreadArea.RowHeaders:
                            // Returning here or breaking ends the method the same way, because
                            // nothing follows the switch.
                            if (!await FormFunctionFncKihon())
                            {
                                return;
                            }
                            break;
                    }
                }
            }
            finally
            {
                this.isDoubleClickFlg = false;
            }
        }

        /// <summary>
        /// ファンクションボタン　基本設計を開く
        /// </summary>
        protected async Task<bool> FormFunctionFncKihon()
        {
            // A read-only panel returns false before the tree is disabled, so the finally block
            // has nothing to undo.
            if (this._panel.IsReadOnly)
            {
                return false;
            }
            try
            {
                // The tree stays disabled for as long as the detail window is awaited, and the
                // finally re-enables it even if showDetailWindow fails or throws.
                this.Tree.IsEnabled = false;
                // This runs before showDetailWindow, so whatever it sets on vmLCA is already in
                // place when the window opens.
                vmLCA.SetSelectedDataToDetail();

                //基本設計画面移行		
                if (!await showDetailWindow())
                {
                    return false;
                }

            }
            finally
            {
                this.Tree.IsEnabled = true;
            }
            return true;
        }

        /// <summary>
        /// ファンクションボタン　On/Offモードで基本設計を開く
        /// </summary>
        protected async Task<bool> FormFunctionFncKihon2()
        {
            try
            {
                // The wait cursor covers every branch, and the finally resets it on each of the
                // three returns.
                Mouse.OverrideCursor = Cursors.Wait;
                // 詳細windowが既に開いてきた場合
                if (detailWin != null && detailWin.IsVisible)
                {
                    // 最小化状態の場合
                    if (detailWin.WindowState == WindowState.Minimized)
                    {
                        //最小化を基に戻して、カスタム構造表を表示
                        detailWin.WindowState = WindowState.Normal;
                        // Activate brings the restored window to the front.
                        detailWin.Activate();

                        //カスタム構造表の扉列を表示
                        detailWin.SetAllAtsuColumns();

                        return true;
                    }
                    //カスタム構造表の扉列を表示
                    detailWin.SetAllAtsuColumns();

                    // A visible window that is not minimized is neither restored nor activated;
                    // only its door columns are refreshed.
                    return true;
                }
                //詳細windowが開いてない場合
                else
                {
                    // The new window receives this screen's panel, this window and the same vmLCA
                    // instance this screen uses.
                    detailWin = new O010_020_OneClickLCASettingDetail(this._panel, this, this.vmLCA);

                    detailWin.Owner = this;

                    // The awaited result is not examined, so this path returns true however the
                    // window is closed.
                    await detailWin.ShowDialog();
                    return true;
                }
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion

        #region 共通関数

        /// <summary>
        /// 選択されたツリーの種目・科目でデータを再取得する
        /// </summary>
        /// <param name="udtTree"></param>
        private async Task<bool> reloadKamokubetsuDataAsync(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuMeisaiTreeRet udtTree)
        {
            // 編集中のセルを確定する
            var spread = Spread;
            // Committing the open cell and row edit first writes the typed value back before the
            // rows are fetched again.
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            // Only the item and subject codes of the node are used to filter the fetch. createTree
            // passes null for both.
            var shumokuCd = udtTree.SHUMOKU_CD;
            var kamokuCd = udtTree.KAMOKU_CD;
            var iResult = await getKamokubetsuMeisaiListAsync(shumokuCd, kamokuCd);

            // On failure the grid is left untouched, and the calc service was never suspended.
            if (!iResult)
            {
                return false;
            }

            // Bulk changes to vmLCA happen while calculation is suspended, and the finally resumes
            // it even if a step throws.
            Spread.SuspendCalcService();
            try
            {
                // ダミーデータを追加する
                vmLCA.AddDummyDataToAllMeisai();
                hookLcaRows();
                vmLCA.MeisaiLCACollection.Refresh();
                vmLCA.LcaDetailCollection.Refresh();

                // This reload leaves the grid unlocked, whereas createTree locks it.
                Spread.Locked = false;

                // アクティブセルを表示する
                if (Spread.ActiveCell != null)
                {
                    Spread.ShowCell(Spread.ActiveRowIndex, Spread.ActiveColumnIndex, GrapeCity.Windows.SpreadGrid.VerticalPosition.Nearest, GrapeCity.Windows.SpreadGrid.HorizontalPosition.Nearest);
                }

                //行があり、選択範囲がなければ、左上を選択
                if (Spread.Rows != null && Spread.Rows.Any() && !Spread.SelectedRanges.Any())
                {
                    // The range starts at row 0, column 0 and spans one row and one column.
                    Spread.Select(new CellRange(0, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.New);
                }
            }
            finally
            {
                Spread.ResumeCalcService(true);
            }
            return true;
        }

        /// <summary>
        /// ツリー作る
        /// </summary>
        private async Task<bool> createTree()
        {
            // The grid stays disabled while the data loads. If the fetch fails, the early return
            // below re-enables it, as it skips the finally block.
            Spread.IsEnabled = false;

            // 編集中のセルを確定する
            var spread = Spread;
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            // Passing null for both codes requests the full list instead of one node's rows.
            var iResult = await getKamokubetsuMeisaiListAsync(null, null);

            if (!iResult)
            {
                Spread.IsEnabled = true;
                return false;
            }

            Spread.SuspendCalcService();
            try
            {
                // The hierarchy rows are built from the children of the first root node in
                // TreeData.
                var children = this.TreeData.FirstOrDefault().Children;

                // ビューモデルにデータをセットする
                vmLCA.AddKamokuKaisoRow(children);

                // ダミーデータを追加する　
                vmLCA.AddDummyDataToAllMeisai();
                hookLcaRows();

                // Both views were built over the plain list before these rows were added, so they
                // show them only once refreshed.
                vmLCA.MeisaiLCACollection.Refresh();
                vmLCA.LcaDetailCollection.Refresh();

                // This runs after both views are refreshed, so it works on the rebuilt rows.
                SetShukeiRowColor();

                // Locking is the opposite of the reload path, which unlocks the grid.
                Spread.Locked = true;

                // アクティブセルを表示する
                if (Spread.ActiveCell != null)
                {
                    Spread.ShowCell(Spread.ActiveRowIndex, Spread.ActiveColumnIndex, GrapeCity.Windows.SpreadGrid.VerticalPosition.Nearest, GrapeCity.Windows.SpreadGrid.HorizontalPosition.Nearest);
                }

                //選択範囲がなければ、左上を選択
                if (!Spread.SelectedRanges.Any())
                {
                    Spread.Select(new CellRange(0, 0, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.New);
                }
            }
            finally
            {
                // This resumes calculation and re-enables the grid after success or an exception.
                // The failed-fetch path before the try re-enables the grid itself.
                Spread.ResumeCalcService(true);
                Spread.IsEnabled = true;
            }
            return true;
        }

        /// <summary>
        /// 見積一括取込み
        /// </summary>
        protected async Task<bool> FormFunctionFncMitsumori()
        {
            // The item number is nullable and is sent as the request body as-is.
            int? BUKEN_NO = this._panel.BukenInfo.BUKEN_NO;

            EsHttpClient client = EsHttpClient.Instance;
            var res = await client.SendRequestAsync<int?>(null, "E010_Mitsumori.svc/GetKamokubetsuShukeiList", BUKEN_NO);

            // The status string is parsed into the service's status enum. Enum.Parse throws if the
            // string matches no name of that enum.
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(res);

            // 集計用データ取得
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), status)
                != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.NORMAL)
            {
                // Any status other than NORMAL shows an error dialog with this window as owner,
                // then clears ShukeiData and returns false.
                System.Windows.MessageBox.Show(this
                                                , K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011
                                                , K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR
                                                , MessageBoxButton.OK
                                                , MessageBoxImage.Error);
                // Clearing ShukeiData means a failed fetch leaves null instead of the previous
                // result.
                this.ShukeiData = null;
                return false;
            }
            // On success ShukeiData is replaced by the response, deserialized as a sequence of
            // aggregate rows.
            this.ShukeiData = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuShukeiListRet>>(res);
            return true;
        }
        #endregion
    }
}
