/*
 * Switches the grid between a summary view and a per-contractor detail view, and handles
 * right-clicks on the grid, including a selection-dialog flow that writes a chosen value into a
 * cell. Both tab methods first commit any pending grid edit and save it if the update flag is set.
 * They then load the data, change the lock state and columns, discard the other view and rebind
 * the grid's ItemsSource. Summary data is cached in ShukeiData, and switching to the detail tab
 * clears it, so each return to the summary reloads it. The right-click handler locks the clicked
 * cell and checks whether its column can take input. It then either opens a reference selection or
 * checks direct unit-price entry, and restores the lock afterwards.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010 行者別積算コントロールモデル
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {

        #region Event
        #region Spread
        /// <summary>
        /// 積算TAB
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ShukeiTabEvent()
        {
            // Returns false and leaves the grid's lock, columns and source as they were if saving
            // or loading fails; true means the summary view is bound.
            KSpreadGrid spread = this.Spread;

            //強制編集確定
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                // Cell edit is committed before row edit so the typed value reaches the bound row
                // before IsUpdateFlg is checked and the data is saved.
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            if (this.IsUpdateFlg)
            {
                if (!await WriteGyoushabetsuDataAsync())
                {
                    return false;
                }
            }

            // Summary data is fetched only when nothing is cached; MeisaiTabEvent sets ShukeiData
            // to null, so the next switch back to this tab reloads it.
            if (this.ShukeiData == null)
            {
                if (!await getShukeiDataAsync())
                {
                    return false;
                }
            }

            //スプレッド背景・ロック
            spread.Locked = true;
            //遷移時格子背景色をProtectionに戻す
            freeFixedBorder();

            //表示カラム切替
            setShukeiColumn();

            // Detail calculation state and the detail view are dropped so that no stale detail
            // rows remain once the summary is bound.
            this.MitsumoriCalc.MeisaiCalc = null;
            //明細VIewは破棄する
            this.MeisaiView = null;

            //3.2 積上げ方：２次製品単位　
            this.ShukeiView = this.MakeShukeiView();
            this.Spread.ItemsSource = this.ShukeiView;

            //積上げsheetにactiveCellを移動
            if (this.Spread.ActiveCell != null) this.Spread.ShowCell(this.Spread.ActiveRowIndex, this.Spread.ActiveColumnIndex);

            //コード／名称設定
            setHeaderValue(this.Panel.SelKamokuKbn_1);
            setHeaderValue(this.Panel.SelKamokuKbn_2);
            return true;
        }
        #endregion
        #region 明細
        /// <summary>
        /// 明細タブイベント
        /// </summary>
        /// <param name="udtTree"></param>
        /// <returns></returns>
        public async Task<bool> MeisaiTabEvent(UdtGyoushabetsuMeisaiTreeRet udtTree)
        {
            // Mirrors ShukeiTabEvent. The differences are that detail data is loaded for the
            // contractor number on the selected tree node and the grid is left editable.
            KSpreadGrid spread = this.Spread;

            //強制編集確定
            if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
            {
                spread.EditCommands.CommitCellEdit.Execute(null);
                spread.EditCommands.CommitRowEdit.Execute(null);
            }

            if (this.IsUpdateFlg)
            {
                if (!await WriteGyoushabetsuDataAsync())
                {
                    return false;
                }
            }

            //行者情報取得
            int? kyouryokuGyoushaNo = udtTree.KYOURYOKU_GYOUSHA_NO;

            // On a failed load the method returns before any grid state changes, so the previous
            // view stays bound.
            if (!await getGyoushabetsuDataAsync(kyouryokuGyoushaNo))
            {
                return false;
            }

            //スプレッド背景・ロック
            spread.Locked = false;
            //遷移時格子背景色をProtectionに戻す
            freeFixedBorder();

            //表示カラム切替
            setMeisaiColumn();

            //積算VIewは破棄する
            this.ShukeiData = null;
            // Clearing ShukeiData here forces ShukeiTabEvent to fetch fresh summary data after
            // detail edits.
            this.ShukeiView = null;

            //明細View
            this.MeisaiView = this.MakeMeisaiView();
            this.Spread.ItemsSource = MeisaiView;

            //積上げsheetにactiveCellを移動
            if (this.Spread.ActiveCell != null) this.Spread.ShowCell(this.Spread.ActiveRowIndex, this.Spread.ActiveColumnIndex);

            //コード／名称設定
            setHeaderValue(this.Panel.SelKamokuKbn_1);
            setHeaderValue(this.Panel.SelKamokuKbn_2);

            // Pairs each detail row with its position, for example rows A and B become 0:A and
            // 1:B. The keys come from Select's index and so never repeat, and sorting them keeps
            // the original order before setRowColor receives the array.
            var kk = this.MeisaiView.Select((n, index) => new { index = index, n = n });
            var kkk = kk.ToDictionary(k => k.index, k => k.n);
            var kkkk = kkk.OrderBy((A) => A.Key).ToArray();
            this.setRowColor(kkkk);
            return true;
        }
        #endregion


        /// <summary>
        /// As an async void handler, its caller does not wait for the dialog awaits. e.Handled only
        /// takes effect when it is set before the first await.
        /// </summary>
        private async void Spread_PreviewMouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (this.Panel == null)
            {
                // Without a panel nothing can be checked, so the event is marked handled and stops
                // here.
                e.Handled = true;
                return;
            }

            KSpreadGrid spread = (KSpreadGrid)sender;

            this.isSpreadMeisho = false;

            int activeColumnIndex = spread.ActiveColumnIndex;

            #region CurrentColumn変更されているか？
            // Undo state is reset on every right-click before the hit test.
            this.Panel.InitUndo();
            #endregion

            // スプレッドに対するマウス座標から、セル位置を特定する
            HitTestInfo hitTestInfo = spread.HitTest(e.GetPosition(spread));

            // スプレッドの中でもセル領域を右クリックした時だけ何かする
            if (hitTestInfo is CellHitTestInfo)
            {
                KSpreadGrid sheet = (KSpreadGrid)sender;
                CellHitTestInfo cellHitTestInfo = (CellHitTestInfo)hitTestInfo;

                switch (cellHitTestInfo.Area)
                {
                    case SpreadArea.Cell:

                        // Returns before the cell is locked, so no lock state needs restoring on
                        // this path.
                        if (!this.Panel.CanEdit) return;

                        #region 計算セルの場合

                        // クリックした行・列から対象となるセルを取得
                        Cell cell = spread.Rows[cellHitTestInfo.RowIndex].Cells[cellHitTestInfo.ColumnIndex];

                        // セルを一時的にロック
                        bool? backLocked = cell.Locked;
                        // The cell's previous nullable lock value is kept so the finally block can
                        // restore it on every exit from the try, including the early returns.
                        cell.Locked = true;

                        try
                        {
                            #region 入力余地がないとき
                            // 行ヘッダーの行名称取得
                            var columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(cellHitTestInfo.ColumnName);
                            // 可変列設定CD 取得
                            string name_getControl = this.Panel.GetCanInputColumnName(columnHeaderInf.ItemName);

                            // A column that cannot take input shows an error naming the column and
                            // the change button, and returns; the finally block still restores the
                            // lock.
                            if (!this.Panel.CanInputColumn(columnHeaderInf.ItemName))
                            {
                                MessageBox.Show(this.Win, string.Format(Message.EE010_012, name_getControl, Display.BTN_CHANGE)
                                    , Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
                                return;
                            }
                            #endregion

                            //参照可能な場合のみ
                            if (isCellCanInput(cell))
                            {
                                string columnName = E010_MitsumoriCommon.GetItemName(cellHitTestInfo.ColumnName);
                                //項目定義
                                DObjMitsumoriColumnInf colInf = this.Win.ColumnInf[columnName];

                                //コードのみ入力　または　ハンガーセルの場合
                                switch (colInf.InputType)
                                {
                                    // Input types 2 and 3 are filled through the selection dialog.
                                    // Post-processing runs only when inputSelectCell reports
                                    // success.
                                    case 2:
                                    case 3:

                                        //参照ボタンで入力
                                        if (!await inputSelectCell(cell, colInf)) return;

                                        await inputSelectCellAfterAsync(cell, colInf);

                                        break;

                                    default:

                                        #region 単価（直接入力の場合）
                                        switch (colInf.ColumnName)
                                        {
                                            // The four unit-price columns are checked with the
                                            // flag set to true. When the check fails, e.Handled
                                            // stops the event; no await has run before this point,
                                            // so the flag takes effect.
                                            case "UCHIWAKE_TN":
                                            case "UCHIWAKE_TN_KEISANSHIKI":                                            
                                            case "MEISAI_TN":
                                            case "MEISAI_TN_KEISANSHIKI":
                                                //Spread画面の場合単価がまとめ計算のものに対して単価編集時のみメッセージを表示しない
                                                if (!this.Panel.ChkCanInputTanka(cell, true))
                                                {
                                                    //ダブルクリックイベントを抜ける
                                                    e.Handled = true;
                                                }
                                                break;
                                        }
                                        #endregion

                                        break;
                                }
                            }

                        }
                        finally
                        {
                            // ロック状態の復元
                            if (cell.Position != CellPosition.Empty)
                            {
                                // The lock is restored only while the cell still has a real
                                // position in the grid.
                                cell.Locked = backLocked;
                            }
                        }

                        #endregion

                        break;
                    // A right-click on a row header is passed to the row-header action with the
                    // clicked header cell.
                    case SpreadArea.RowHeader:

                        Cell rowHeaderCell = ((KSpreadGrid)sender).Rows[cellHitTestInfo.RowIndex].Cells[cellHitTestInfo.ColumnIndex];
                        rowHeaderDoubleClickAction(rowHeaderCell);

                        break;

                }
            }

        }

        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="colInf"></param>
        /// <param name="isHanger"></param>
        /// <returns></returns>
        private async Task<bool> select010020(GrapeCity.Windows.SpreadGrid.Cell cell, DObjMitsumoriColumnInf colInf, bool isHanger)
        {
            // The cell's row index is used directly as an index into MeisaiView, so the detail
            // view must be the bound ItemsSource when this runs.
            int sheetRow = cell.RowIndex;
            int sheetCol = cell.ColumnIndex;
            UdtGyoushabetsuMeisaiTreeRet udtTree = this.Win.TreeView_Gyousha.SelectedItem<UdtGyoushabetsuMeisaiTreeRet>();
            string tableTag = (this.MeisaiView[sheetRow] as VmMeisaiView).TABLE_TAG;
            VmUchiwakeView vmUchiwake;
            VmMeisaiView vmMeisai;
            // For a breakdown row, the matching row is found in UchiwakeView by tag and ROW_NO.
            // When isHanger is set, the first finished-product row with the same KIKAKU_NO is also
            // looked up in MeisaiView; otherwise vmMeisai stays null.
            if (tableTag == VmMeisaiView.TagUchiwake)
            {
                vmUchiwake = CollUtil.FindFirst<VmUchiwakeView>(this.UchiwakeView,
                (checkRow) => { return checkRow.TABLE_TAG == tableTag; },
                (result) => { return result.ROW_NO == this.MeisaiView[sheetRow].ROW_NO; },
                null);

                //内訳の場合完成品からも探す
                if (isHanger)
                {
                    vmMeisai = CollUtil.FindFirst<VmMeisaiView>(this.MeisaiView,
                    (checkRow) =>
                    {
                        return
                            checkRow.TABLE_TAG == VmMeisaiView.TagMeisai &&
                            checkRow.KIKAKU_NO == vmUchiwake.KIKAKU_NO;
                    },
                    null,
                    null);
                } else {
                    vmMeisai = null;
                }

            }
            else
            {
                // For other rows, the detail row is found by tag and ROW_NO and no breakdown row
                // is passed on.
                vmMeisai = CollUtil.FindFirst<VmMeisaiView>(this.MeisaiView,
                (checkRow) => { return checkRow.TABLE_TAG == tableTag; },
                (result) => { return result.ROW_NO == this.MeisaiView[sheetRow].ROW_NO; },
                null);

                //内訳の場合完成品からも探す
                if (isHanger == true && vmMeisai.TABLE_TAG == VmMeisaiView.TagUchiwake)
                {
                    vmMeisai = CollUtil.FindFirst<VmMeisaiView>(this.MeisaiView,
                    (checkRow) =>
                    {
                        return
                            checkRow.TABLE_TAG == VmMeisaiView.TagMeisai &&
                            checkRow.KIKAKU_NO == vmMeisai.KIKAKU_NO;
                    },
                    null,
                    null);
                }

                vmUchiwake = null;
            }

            //価格根拠選択画面生成
            var selHanyoForm = new E010_020_SelectHanyo(this.Win, colInf, this.Panel.CHOUSA_YM, cell, this.Panel, udtTree, vmMeisai, vmUchiwake);
            // The search text is reset before the dialog opens, so each search starts without an
            // earlier query.
            this.Panel.TxtHanyoSearch.Text = "";

            // 「^」を「$」へ置換
            this.Panel.TxtHanyoSearch.Text = Regex.Replace(this.Panel.TxtHanyoSearch.Text, "[" + Const.CONCATENATE_MARK + "]", Const.CONCATENATE_MARK_SAVE);

            //選択した価格根拠を任意セルに入力
            if ((bool)(await selHanyoForm.ShowSelectHanyoAsync(this.Panel.TxtHanyoSearch.Text)))
            {
                // VmUchiwakeView （IVmUchiwake）から、VmHanyo作成
                UdtHanyoNameRet udtHanyoNameRetAfter = null;
                UdtHanyoNameRet udtHanyoNameRetEqCell = null;
                bool canInputTanka = false;
                bool isMeisaiBukkenHanyo = false;

                VmUchiwakeView vmUchiwakeCal = null;
                // A second breakdown row for calculation is looked up only when a breakdown view
                // exists and the clicked row is a breakdown row.
                if (this.UchiwakeView != null && vmUchiwake != null)
                {
                    vmUchiwakeCal = CollUtil.FindFirst<VmUchiwakeView>(this.UchiwakeView,
                    (checkRow) =>
                    {
                        // This lookup runs only for breakdown rows, matched by the detail-view
                        // row's ROW_NO.
                        return checkRow.TABLE_TAG == vmUchiwake.TABLE_TAG;
                    },
                    (result) =>
                    {
                        return result.ROW_NO == this.MeisaiView[sheetRow].ROW_NO;
                    },
                    null);
                }

                VmMeisaiView vmMeisaiCal = CollUtil.FindFirst<VmMeisaiView>(this.MeisaiView,
                (checkRow) =>
                {
                    // vmMeisai is null for breakdown rows when isHanger is false, and then no row
                    // matches.
                    return vmMeisai != null && checkRow.TABLE_TAG == vmMeisai.TABLE_TAG;
                },
                (result) =>
                {
                    return result.ROW_NO == this.MeisaiView[sheetRow].ROW_NO;
                },
                null);

                // 見積の場合、計算根拠保持用
                UdtMstTeiKakeritsuB udtMstTeiKakeritsuBCal = null;
                // These variables are filled by reference in GetVmHanyo and then passed to the
                // cell update.
                UdtHanyoNameRet udtHanyoNameRet = null;
                
                //積上票・集計表集計単価
                VmUchiwakeView vmUchiwakeSekiShukei = null;

                // GetVmHanyo builds the value to store from the selected item and fills the ref
                // outputs, including canInputTanka, which UpdateMitsumoriCell uses.
                VmHanyo vmHanyo = E010_MitsumoriCommon.GetVmHanyo(
                    ref udtHanyoNameRet, ref udtHanyoNameRetEqCell, ref udtHanyoNameRetAfter,
                    ref udtMstTeiKakeritsuBCal, ref vmUchiwakeSekiShukei, ref canInputTanka,
                    selHanyoForm.SelectHanyo, colInf,
                    udtTree, vmUchiwake, vmUchiwakeCal, vmMeisai, vmMeisaiCal,
                    ref isMeisaiBukkenHanyo);
                string cellValue = selHanyoForm.SelectHanyo.COLUMN_VALUE;

                // A null result ends the method with false, and the cell is not updated; this is
                // the only path that returns false.
                if (vmHanyo == null)
                {
                    return false;
                }

                // The edit is committed and the display ratio updated only when the cell update
                // succeeds.
                if (this.UpdateMitsumoriCell(cell, cellValue, vmHanyo, colInf, udtTree, vmUchiwake, vmUchiwakeCal, vmMeisai, vmMeisaiCal, canInputTanka))
                {
                    //Spread編集確定
                    this.Spread.CommitCellEdit();

                    #region 表示倍率　（別ウインドウ表示）
                    if (selHanyoForm.HanyoViewRatio != null)
                    {
                        // The ratio is rounded to three decimals, for example 1.23456 becomes
                        // 1.235.
                        this.Panel.ucTxtHanyoViewRatio.Value = Math.Round((decimal)selHanyoForm.HanyoViewRatio, 3);
                    }
                    #endregion
                }
            }

            // Also returns true when the dialog is cancelled or the cell update returns false.
            return true;
        }


        #endregion
    }
}
