/*
 * Handles the estimate panel's breakdown tree and the spread grid around it: saving and restoring
 * grid selections, the tree's context menu, dragging one tree node onto another, refreshing the
 * view after changes, and IME and level settings for the active cell. A drag passes through three
 * handlers in order: PreviewMouseDown records the pressed item in lastTreeViewItem, MouseMove
 * starts DoDragDrop once the pointer leaves a small box around lastLeftMouseButtonDownPoint, and
 * Drop sends a header-move request and then refreshes. Every refresh overload ends in
 * refreshForRenewMainAsync. That method calls spreadRedraw, which swaps the column layout only
 * when DataKbn changes with the node's breakdown kind. The handlers share the panel's ShoriMode,
 * CanEdit, CurrentNode and ViewModel state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.IO;

using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;


using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common;

using K_ESCOMPASS_COMMON_LIB;


using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Path = System.IO.Path;
using Application = System.Windows.Application;
using MessageBox = System.Windows.MessageBox;
using Clipboard = System.Windows.Clipboard;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// 明示的に、一度に指定した範囲のセルを選択します。
        /// （スプレーシート1.1の自動挙動が邪魔で、その回避策）
        /// </summary>
        /// <param name="positions"></param>
        /// <remarks></remarks>
        private void setCellRangePosition(GC_CLIENT_CUSTOM.KSpreadGrid kSpread, IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition> positions) {
            // Forces a layout pass first, so the row and column counts and the view checks below
            // see the grid's current state.
            kSpread.UpdateLayout();
            // positions must hold at least one entry, because positions.First() is called below
            // without a check. Each entry must have RowNo, RowCount, ColumnNo and ColumnCount set,
            // because .Value is read on all four.
            for (int i = 0; i <= positions.Count() - 1; i++) {
                DObjPosition position = positions.ElementAt(i);

                int rowIdx = position.RowNo.Value;
                int rowCnt = position.RowCount.Value;
                int columnIdx = position.ColumnNo.Value;
                int columnCnt = position.ColumnCount.Value;

                // An index past the end is pulled back to the last row, e.g. RowCount 10 and
                // rowIdx 12 gives 9. A -1 index is left as it is.
                if (rowIdx >= 0 && rowIdx >= kSpread.RowCount) {
                    rowIdx = kSpread.RowCount - 1;
                }
                // Trims the count so the range ends at the last row, e.g. rowIdx 8, rowCnt 5,
                // RowCount 10 gives rowCnt 2. Counts below 1 are not changed.
                if (rowCnt >= 1 && rowIdx + rowCnt > kSpread.RowCount) {
                    rowCnt = kSpread.RowCount - rowIdx;
                }

                // Same clamping as for rows, using ColumnCount.
                if (columnIdx >= 0 && columnIdx >= kSpread.ColumnCount) {
                    columnIdx = kSpread.ColumnCount - 1;
                }
                if (columnCnt >= 1 && columnIdx + columnCnt > kSpread.ColumnCount) {
                    columnCnt = kSpread.ColumnCount - columnIdx;
                }

                // The CellRange arguments are row, column, row count, column count.
                CellRange range = new CellRange(rowIdx, columnIdx, rowCnt, columnCnt);
                // The first range replaces the current selection and later ranges are added to it,
                // so several areas end up selected together.
                if (i == 0) {
                    //最初のみ設定上書き。
                    kSpread.Select(range, SelectionType.New);
                } else {
                    kSpread.Select(range, SelectionType.Add);
                }
            }

            // The scroll position comes only from the first entry. If the grid has no rows, the
            // clamp turns the index into -1 and the scroll is skipped.
            int? topRowNo = positions.First().TopRowNo;
            if (topRowNo != null) {
                if (topRowNo >= kSpread.Rows.Count) {
                    topRowNo = kSpread.Rows.Count - 1;
                }

                if (topRowNo != -1) {
                    kSpread.ShowRow(topRowNo.Value, VerticalPosition.Top);
                }
            }

            // Same clamp and skip for the left-most column.
            int? topColumnNo = positions.First().TopColumnNo;
            if (topColumnNo != null) {
                if (topColumnNo >= kSpread.Columns.Count) {
                    topColumnNo = kSpread.Columns.Count - 1;
                }

                if (topColumnNo != -1) {
                    kSpread.ShowColumn(topColumnNo.Value, HorizontalPosition.Left);
                }
            }

            // The scrolling above can push the active cell out of sight, so the nearest scroll
            // brings it back.
            if (kSpread.ActiveCell != null) {
                if (kSpread.IsCellInView(kSpread.ActiveRowIndex, kSpread.ActiveColumnIndex) == false) {
                    kSpread.ShowCell(kSpread.ActiveRowIndex, kSpread.ActiveColumnIndex, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                }
            }
        }

        /// <summary>
        /// アクティブセルの位置を取得します。
        /// </summary>
        /// <param name="kSpread"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition getActiveCellPosition(GC_CLIENT_CUSTOM.KSpreadGrid kSpread) {
            // Returns null when there is no active cell. Only RowNo and ColumnNo are filled in.
            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition position = null;
            if (kSpread.ActiveCell != null) {
                position = new K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition();
                position.RowNo = kSpread.ActiveRowIndex;
                position.ColumnNo = kSpread.ActiveColumnIndex;
            }
            return position;
        }
        /// <summary>
        /// アクティブを含む、一番小さい選択範囲を取得します。
        /// （CellClonerの挙動に合わせるため、アクティブを含まない範囲選択があった場合は、アクティブを優先して処理します）
        /// </summary>
        /// <param name="kSpread"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition getFirstSelRange(GC_CLIENT_CUSTOM.KSpreadGrid kSpread) {
            // Only the first entry of SelectedRanges is read. The result is null when nothing is
            // selected.
            K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition position = null;
            if (kSpread.SelectedRanges.Count > 0) {
                CellRange range = kSpread.SelectedRanges.First();

                position = new K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjPosition();
                position.RowNo = range.Row;
                position.RowCount = range.RowCount;
                position.ColumnNo = range.Column;
                position.ColumnCount = range.ColumnCount;

                // A -1 row or column, meaning a whole column or row is selected, is replaced by 0
                // only for the visibility checks below. The stored RowNo and ColumnNo keep -1.
                int rowIdx = range.Row == -1 ? 0 : range.Row;
                int colIdx = range.Column == -1 ? 0 : range.Column;

                // Finds the lowest-index row that is visible in column colIdx, which is the
                // current top row. DefaultIfEmpty yields null when no row is visible, and TopRowNo
                // then stays null, so setCellRangePosition skips the vertical scroll.
                Row topRow = kSpread.Rows.Where(A => kSpread.IsCellInView(A.Index, colIdx)).OrderBy(A => A.Index).DefaultIfEmpty().First();
                if (topRow != null) {
                    position.TopRowNo = topRow.Index;
                }

                // Finds the left-most visible column in row rowIdx in the same way, for
                // TopColumnNo.
                Column topColumn = kSpread.Columns.Where(A => kSpread.IsCellInView(rowIdx, A.Index)).OrderBy(A => A.Index).DefaultIfEmpty().First();
                if (topColumn != null) {
                    position.TopColumnNo = topColumn.Index;
                }
            }
            return position;
        }

        /// <summary>
        /// 内訳Treeコンテキストメニューを開く前の挙動。
        /// ブランチとツリーの違いと、編集権限による、表示/非表示をコントロールします。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void uchiwakeTree_ContextMenuOpening(object sender, ContextMenuEventArgs e) {
            //リニューアル時にコンテキストメニューを開かせないようにする。（ウィンドウではコントロール不能→とにかく開くと困るので、ここで閉じられる設計に）

            if (ShoriMode != Model.E010_MitsumoriCommon.SHORI_MODE.NORMAL) {
                // Setting Handled stops the menu from opening while the panel is in any mode other
                // than NORMAL.
                e.Handled = true;
                return;
            }
            
            // All four items are re-enabled every time before the rules below disable some, so
            // state from an earlier opening does not carry over.
            this.cMenuTCopy.IsEnabled = true;
            this.cMenuTCut.IsEnabled = true;
            this.cMenuTPaste.IsEnabled = true;
            this.cMenuTDelete.IsEnabled = true;

            if (this.CurrentNode == null) {
                // With no current node, the menu is not opened.
                e.Handled = true;
            } else {
                // On the root node (level 0), only Paste stays enabled.
                if (CurrentNode.Tree.TREE_LEVEL == 0) {
                    //親
                    this.cMenuTCopy.IsEnabled = false;
                    this.cMenuTCut.IsEnabled = false;
                    this.cMenuTDelete.IsEnabled = false;
                } else {
                    // Without edit rights, only Copy stays enabled on other nodes.
                    if (this.CanEdit == false) {
                        this.cMenuTCut.IsEnabled = false;
                        this.cMenuTPaste.IsEnabled = false;
                        this.cMenuTDelete.IsEnabled = false;
                    }
                }
            }


            // The import item's visibility is changed only under the IG option code. Otherwise it
            // keeps whatever state it already has.
            if (this.CurrentNode != null && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.IG) {
                if (CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN.HasValue == false) {
                    //単なるブランチの場合は、表示しない。
                    this.cMenuTExcelImport_DALRIVO.Visibility = Visibility.Collapsed;
                } else {
                    //分類IDの有無、編集可能かどうかで表示がかわる。
                    if (this.EditMode) {
                        //内訳の編集可能でしか表示しない。
                        this.cMenuTExcelImport_DALRIVO.Visibility = Visibility.Visible;
                    } else {
                        // The item shows only on nodes that have a breakdown kind, and only while
                        // EditMode is true.
                        this.cMenuTExcelImport_DALRIVO.Visibility = Visibility.Collapsed;
                    }
                }
            }
        }


        /// <summary>
        /// 内訳Treeをドラッグしようとした場合の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void uchiwakeTree_PreviewMouseDown(object sender, MouseButtonEventArgs e) {
            //何故かクリックしていない方のであるスクロールボタンでも起動するので、これを防止。
            if (e.ChangedButton != MouseButton.Left) {
                // Presses of other buttons do not change the recorded item.
                return;
            }
            
            // Remembers the pressed item so MouseMove can refuse drags that did not start on it.
            lastTreeViewItem = (TreeViewItem)sender;
        }

        /// <summary>
        /// 内訳Treeをドラッグしている時の挙動。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private void uchiwakeTree_MouseMove(object sender, MouseEventArgs e) {
            // Runs only while the left button is held down.
            if (e.LeftButton != MouseButtonState.Pressed) {
                return;
            }

            if (ShoriMode != Model.E010_MitsumoriCommon.SHORI_MODE.NORMAL) {
                e.Handled = true;
                return;
            }

            TreeViewItem treeViewItem = (TreeViewItem)sender;

            // MouseMove also reaches items other than the pressed one, and those stop here.
            if (lastTreeViewItem != treeViewItem) {
                e.Handled = true;
                return;
            }

            // Without edit rights, nothing can be dragged, and the root node (checked next) cannot
            // be dragged either.
            if (CanEdit == false) {
                e.Handled = true;
                return;
            }

            VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet> vm = ((VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet>)treeViewItem.DataContext);

            if (vm.Tree.TREE_LEVEL == 0) {
                e.Handled = true;
                return;
            }

            System.Windows.Point pos = e.GetPosition(this.uchiwakeTree);
            // A drag starts only after the pointer moves more than 3 pixels on either axis. A move
            // of (2, 3) is ignored, while (4, 0) starts the drag.
            if (Math.Abs(pos.X - lastLeftMouseButtonDownPoint.X) <= 3) {
                if (Math.Abs(pos.Y - lastLeftMouseButtonDownPoint.Y) <= 3) {
                    e.Handled = true;
                    return;
                }
            }

            // The TreeViewItem itself is the drag data. uchiwakeTree_Drop reads it back with
            // GetData(typeof(TreeViewItem)).
            DragDrop.DoDragDrop(this.uchiwakeTree, treeViewItem, DragDropEffects.Move);
        }
        private async void uchiwakeTree_Drop(object sender, DragEventArgs e) {
			// sender is the item dropped on, and its node becomes the destination of the move
			// request.
			TreeViewItem targetItem = (TreeViewItem)sender;
			TreeViewItem dropItem = (TreeViewItem)e.Data.GetData(typeof(TreeViewItem));

			// GetData gives null when the dragged data is not a TreeViewItem, and the drop is then
			// ignored.
			if (dropItem == null)
				return;

			VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet> vm = ((VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet>)targetItem.DataContext);
			VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet> dragTag = ((VmTree<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtReadBeshiOyaTreeRet>)dropItem.DataContext);

			// タグ同士のドロップならヘッダー項目を移動。
			MitsumoriLogManager.OperationLogStart(MethodInfo.GetCurrentMethod(), treeMoveLogOpName);
			// D&Dはドラッグ開始と終了の間に挟まれているので新たにロック。
			if (isTreeMoveLoading == false) {
				// The flag makes a second drop, arriving while a move request is still awaited, do
				// nothing. The finally block clears it on every path, including the early returns.
				isTreeMoveLoading = true;
				try {
					// TreeDataを丸ごと書き換え
					var ress = await ReceiveManager.RequestResponseAsync(CommunicationKind.MtHeaderOperate,
						View.Communication.BuildHeaderMoveData(
							MitsumoriSessionGuid, vm.Tree.MITSUMORI_NO, vm.Tree.BUNRUI_SECTION_ID, vm.Tree.BUNRUI_ID, vm.Tree.BUNRUI_ID_SAISHO,
							dragTag.Tree.MITSUMORI_NO, dragTag.Tree.BUNRUI_SECTION_ID, dragTag.Tree.BUNRUI_ID));
					// A reply without a UdtHeaderMoveRet ends the handler with no message shown.
					UdtHeaderMoveRet ret = ress.OutputValues as UdtHeaderMoveRet;
					if (ret == null)
						return;
					// On an error result, the server's ERR_MSG text is shown after the error
					// sound.
					if(ress.Result == ResultStatus.Error) {
						SoundEffect.PlayError();
						MessageBox.Show(ret.ERR_MSG);
					} else {
						// リニューアル呼出
						bool errFlg = await refreshForRenewAsync(true);
						// Backimage操作をトランスファー
						if ((string)uc_Mitsumorisho.InfragisticsBackstageButton.Text.ToString() == "見積書") {
							((UcMitsumorisho)uc_Mitsumorisho).transfServer(true);
						}
						// Each backstage panel whose button text matches is told to transfer
						// separately, so both, one or neither may run.
						if ((string)uc_Chintaisho.InfragisticsBackstageButton.Text.ToString() == "賃貸書") {
							((UcChintaisho)uc_Chintaisho).transfServer(true);
						}
						// refreshForRenewMainAsync returns false when the UI is protected or the
						// view update fails, and that case shows a message here.
						if (!errFlg) {
							MessageBox.Show(ErrorCommon.GetMessage(E000_ConstMessageCode.E030_T139_000), E000_ConstMsgTitle.DEF);
							MitsumoriLogManager.OperationLogEnd(MethodInfo.GetCurrentMethod(), treeMoveLogOpName);
							return;
						}
						MitsumoriLogManager.OperationLogEnd(MethodInfo.GetCurrentMethod(), treeMoveLogOpName);
					}
				} catch (Exception ex) {
					// Exceptions are written only to debug output, and the user sees no message.
					Debug.WriteLine(ex.ToString());
					Debug.Print(ex.Message);
				} finally {
					isTreeMoveLoading = false;
				}
			}
		}

		/// <summary>
		/// Treeで項目削除
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void treeDelete_Click(object sender, RoutedEventArgs e) {
			delTreeNode();
		}

		/// <summary>
		/// 全部開く
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void allOpen_Click(object sender, RoutedEventArgs e) {
			// Passes the root node (treeData[0]) with isExpanded true.
			this.treeData[0].ChangeTreeExpanded(this.treeData[0], isExpanded: true);
		}

		/// <summary>
		/// 全部閉じる
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void allClose_Click(object sender, RoutedEventArgs e) {
			// Passes the root node together with the current node to closeTree.
			closeTree(this.treeData[0], this.CurrentNode);
		}

        /// <summary>
        /// 明細 FJTへEXCEL取込
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private async void btnExcelImport_DALRIVO_Click(object sender, RoutedEventArgs e) {
            // The refresh with column rebuild runs only after the import call has finished.
            await ExcelImportMeisaiData.ImportUchiwabeVelvivex(CurrentNode);

            //リニューアルにて表示を整備してあげる
            bool err = await refreshForRenewAsync(isRemakeColumn: true);
        }


        /// <summary>
        /// リニューアル処理を行います。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private async Task<bool> refreshForRenewAsync() {
            // All three overloads pass isAsyncView false, so each goes through spreadRedraw. Only
            // the _OP5 overload forwards requestAutoKaragyo.
            bool isRemakeColumn = false;
            bool isAsyncView = false;

            return await this.refreshForRenewMainAsync(isRemakeColumn, isAsyncView, false);
        }

        /// <summary>
        /// 指定した情報により、リニューアル処理を行います。
        /// </summary>
        /// <param name="isRemakeColumn">trueの場合、全体入力者を作り直します。</param>
        /// <returns></returns>
        private async Task<bool> refreshForRenewAsync(bool isRemakeColumn) {
            bool isAsyncView = false;

            return await this.refreshForRenewMainAsync(isRemakeColumn, isAsyncView, false);
        }

        private async Task<bool> refreshForRenewAsync_OP5(bool isRemakeColumn, bool requestAutoKaragyo) {
            bool isAsyncView = false;

            return await this.refreshForRenewMainAsync(isRemakeColumn, isAsyncView, requestAutoKaragyo);
        }

        /// <summary>
        /// リニューアル処理、実処理のメイン
        /// </summary>
        /// <param name="isRemakeColumn">trueの場合、全体入力者を作り直します。</param>
        /// <param name="isAsyncView">falseの場合、確実にビューが同じであるという前提で、非同期処理は行われません。（超高速化）</param>
        /// <returns></returns>
        /// <remarks></remarks>
        private async Task<bool> refreshForRenewMainAsync(bool isRemakeColumn, bool isAsyncView, bool requestAutoKaragyo) {
            // A tree move (isAsyncView) reads the new node in GetViewUpdateStatus below; it moves to
            // another view only when a node of that view is set (AlreadyNode).
            if (isAsyncView) {
                // When a node of a different view is pending, the tree is reloaded at that node,
                // then fully closed and reopened. The reload's result is returned, and the rest of
                // this method is skipped.
                if (ViewModel.AlreadyNode != null && ViewModel.ViewType != CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN) {
                    //他ビューへの移行
                    bool isError = await reLoadTree(ViewModel.AlreadyNode.BUNRUI_ID, ViewModel.AlreadyNode.BUNRUI_ID_SAISHO);

                    allClose_Click(this.allClose, null);
                    allOpen_Click(this.allOpen, null);
                    return isError;
                }
            } else {
                //ローカルデータ間の可能性があるので、forceViewRefreshAfterを見てセットしてあげる。
                spreadRedraw();
            }

            // While ProtectUi is set, false is returned after the redraw and before any status
            // update.
            if (ProtectUi) {
                return false;
            }

            bool status = false;
            
            // The column pattern table is rebuilt before GetViewUpdateStatus runs.
            if (isRemakeColumn) {
                this.createColumnPatternDetailDic();
            }
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
                Win.KyouryokuGyoushaOnOff();
            }
            status = await (GetViewUpdateStatus(isRemakeColumn, requestAutoKaragyo));
            // A failed status update returns false, and SetStatusKaiPage is not called.
            if (status == false) {
                return false;
            }

            SetStatusKaiPage(this.spread);

            return true;
        }

        /// <summary>
        /// 内訳種別に合わせて、スプレッドの列構成とデータを再描画します。
        /// </summary>
        private void spreadRedraw() {
            // Kind 3 uses the breakdown layout and kind 0 uses the detail layout. Any other value,
            // including null, returns without redrawing.
            switch (CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN) {
                case 3:
                    // Columns are rebuilt only when the data kind actually changes. With the same
                    // kind, only the shared refresh steps at the end run.
                    if (DataKbn != Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) {
                        DataKbn = Model.E010_MitsumoriCommon.DATA_KBN.UCHIWAKE;
                        closeChildWin(DataKbn);
                        // View type 3 uses the fixed column set. In GYOUSHABETSU mode on other
                        // views, the gyoushabetsu columns are applied after the normal ones.
                        if (ViewModel.ViewType == 3) {
                            setUchiwakeColumnFix();
                        } else {
                            setUchiwakeColumnNormal();
                        }
                        if (ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU && ViewModel.ViewType != 3) {
                            setUchiwakeColumnGyoushabetsu();
                        }
                    }
                    break;
                case 0:
                    if (DataKbn != Model.E010_MitsumoriCommon.DATA_KBN.MEISAI) {
                        DataKbn = Model.E010_MitsumoriCommon.DATA_KBN.MEISAI;
                        closeChildWin(DataKbn);
                        if (ViewModel.ViewType == 3) {
                            setMeisaiColumnFix();
                        } else {
                            setMeisaiColumnNormal();
                        }
                    }
                    break;
                default:
                    return;
            }

            // These steps run for both kinds 0 and 3, whether or not the layout changed.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
                Win.KyouryokuGyoushaOnOff();
            }
            colLockRefresh();
            rebuildSpreadData();
            setPanelHeaderValue();
        }

        /// <summary>
        /// 各列のIME設定を行います。
        /// </summary>
        /// <remarks></remarks>
        private void settingColumnIme() {
            // Without edit rights, the columns' IME settings are left unchanged.
            if (this.CanEdit == false) {
                return;
            }

            DObjMitsumoriColumnHeader header = null;
            DObjMitsumoriColumnInf settingColInf = null;
            GrapeCity.Windows.SpreadGrid.TextCellType textCellType = null;

            foreach (GrapeCity.Windows.SpreadGrid.Column col in this.spread.Columns) {
                if (col.CellType is GrapeCity.Windows.SpreadGrid.TextCellType) {
                    textCellType = col.CellType as GrapeCity.Windows.SpreadGrid.TextCellType;

                    header = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                    // Columns with no entry in ColumnInf keep their current IME settings.
                    if (ColumnInf.ContainsKey(header.ItemName)) {
                        settingColInf = ColumnInf[header.ItemName];
                        // For MototeiKbn 90 to 93, when IsColumnLock_GAIBU(false) is true, IME is
                        // turned off and the general lock and setting rules are skipped.
                        if (header.MototeiKbn == 90 || header.MototeiKbn == 91 || header.MototeiKbn == 92 || header.MototeiKbn == 93) {
                            if (IsColumnLock_GAIBU(false)) {
                                textCellType.ImeState = InputMethodState.Off;
                                continue;
                            }
                        }

                        if (IsColumnLock(settingColInf.ColumnName)) {
                            textCellType.ImeState = InputMethodState.Off;
                        } else {
                            // IsInputMethodEnabled takes precedence over ImeMode and sets only
                            // that flag. ImeMode alone enables IME, turns it on and sets the
                            // conversion mode. When neither is set, IME is turned off.
                            if (settingColInf.IsInputMethodEnabled != null || settingColInf.ImeMode != null) {
                                if (settingColInf.IsInputMethodEnabled != null) {
                                    textCellType.IsInputMethodEnabled = (bool)settingColInf.IsInputMethodEnabled;
                                } else {
                                    ImeConversionModeValues mode = (ImeConversionModeValues)settingColInf.ImeMode;
                                    textCellType.IsInputMethodEnabled = true;
                                    textCellType.ImeConversionMode = mode;
                                    textCellType.ImeState = InputMethodState.On;
                                }
                            } else {
                                textCellType.ImeState = InputMethodState.Off;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// アクティブセルのIME設定を行います。
        /// ロックされていないセルの場合はセルタイプを解除します。
        /// </summary>
        /// <remarks></remarks>
        private void settingActiveCellIme() {
            if (this.CanEdit == false) {
                return;
            }

            Cell activeCell = this.spread.ActiveCell;

            if (activeCell == null) {
                return;
            }
            // Only cells whose resolved type is a text type are handled.
            if ((activeCell.InheritedCellType as GrapeCity.Windows.SpreadGrid.TextCellType) == null) {
                return;
            }

            Row row = spread.Rows[activeCell.Position.Row];
            Column col = spread.Columns[activeCell.Position.Column];

            // Locking resolves in order: cell, then row, then column, and the first non-null value
            // decides. For example, cell null and row false counts as unlocked, while cell null
            // and row true counts as locked. An unlocked cell drops its own type and uses the
            // inherited one.
            if (activeCell.Locked == false || activeCell.Locked == null && row.Locked == false || activeCell.Locked == null && row.Locked == null && col.Locked == false) {
                activeCell.CellType = null;
                return;
            }

            // A locked cell gets its own text type with IME disabled. Length, return, multiline
            // and format are copied from the inherited type, so input limits and display stay the
            // same.
            GrapeCity.Windows.SpreadGrid.TextCellType cType = new GrapeCity.Windows.SpreadGrid.TextCellType();

            cType.IsInputMethodEnabled = false;
            GrapeCity.Windows.SpreadGrid.TextCellType curInheritedCellType = activeCell.InheritedCellType as GrapeCity.Windows.SpreadGrid.TextCellType;
            cType.MaxLength = curInheritedCellType.MaxLength;
            cType.MaxLengthUnit = curInheritedCellType.MaxLengthUnit;
            cType.AcceptsReturn = curInheritedCellType.AcceptsReturn;
            cType.Multiline = curInheritedCellType.Multiline;
            cType.Format = curInheritedCellType.Format;

            activeCell.CellType = cType;
        }

        /// <summary>
        /// 内訳種別と親明細により、明細の階層区分を設定いたします。
        /// </summary>
        /// <remarks></remarks>
        private void setMeisaiKaisoKbn() {
            // Kind 3 clears the level, kind 0 computes it, and any other kind leaves
            // MeisaiKaisoKbn unchanged.
            switch (CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN) {
                case 3: {
                    //なんでもない。
                    MeisaiKaisoKbn = null;
                    break;
                }
                case 0: {
                    MeisaiKaisoKbn = 0;
                    if (OyaMeisaiNo != null || OyaKariMeisaiNo != null) {
                        // Finds the parent row by both numbers, skipping rows whose UPDATE_CD is
                        // "D". If none is found, the level stays 0.
                        UdtIOMeisaiInf oya = MeisaiData.MeisaiList.Where(A => A.MEISAI_NO == OyaMeisaiNo && A.KARI_MEISAI_NO == OyaKariMeisaiNo && A.UPDATE_CD != "D").DefaultIfEmpty().First();
                        if (oya != null) {
                            // A parent that has no parent of its own gives level 1. A parent that
                            // has its own parent gives level 2.
                            if (oya.OYA_MEISAI_NO == null && oya.OYA_KARI_MEISAI_NO == null) {
                                MeisaiKaisoKbn = 1;
                            } else {
                                MeisaiKaisoKbn = 2;
                            }
                        }
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Spreadgridの選択Cellが変更された時の挙動
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <remarks></remarks>
        private async void spread_SelectionChanged(object sender, EventArgs e) {
			// Nothing happens before an estimate session exists.
			if (this.MitsumoriSessionGuid == null)
				return;

			//Tag処理
			//受取ったデータを表示して
			if (UdtTag.QueueTagResult.Any()) {
				// Each queued tag result is passed to SetTagResultEvent, and the queue is read
				// here without being emptied. A handler that throws is skipped so the remaining
				// results still go through.
				foreach (UdtTagResult tagResult in UdtTag.QueueTagResult) {
					try {
						SetTagResultEvent?.Invoke(tagResult);
					}
					catch (Exception ex) {
						//処理しない
					}
				}
			}

			// The status bar, detail level and active-cell IME are updated in that order before
			// the cell tracking below.
			await updateSelStatusBarAsync();

			setMeisaiKaisoKbn();
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
				Win.KyouryokuGyoushaOnOff();
			}
			settingActiveCellIme();

			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
				await reloadPanelWinAsync();
			}

			Debug.WriteLine("◆◆◆◆<<PanelSpread_SelectionChanged>>ColumnIndex:{0}RowIndex:{1}", this.spread.ActiveColumnIndex, this.spread.ActiveRowIndex);
			Debug.WriteLine("◆◆◆◆<<PanelSpread_SelectionChanged>>Row:{0}Column:{1}", this.spread.ActiveCell.Row.Index, this.spread.ActiveCell.Column.Index);
			// A header position (-1 index) stops here, before the current and previous cells are
			// updated.
			if (this.spread.ActiveCell.Row.Index == -1 || this.spread.ActiveCell.Column.Index == -1) {
				return;
			}

			// The old position is captured before CurrentCell is replaced, so PreviousCell points
			// at the cell that was active before this change.
			GrapeCity.Windows.SpreadGrid.CellPosition currentPos = ViewModel.CurrentCell.Position;
			ViewModel.CurrentCell = spread.ActiveCell;
			ViewModel.PreviousCell = spread.Rows[currentPos.Row].Cells[currentPos.Column];
			disableCopy = false;
		}

        /// <summary>
        /// 内訳Winから取得したキリ番号を取得致します。
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private IEnumerable<long?> getHasuWindowTargetUchiwakeNo() {
            // Returns null unless the window, its vm and the list are all present, so callers must
            // handle null.
            if (HasuWindow_Cell?.vm?.UchiwakeNoList != null) {
                return HasuWindow_Cell.vm.UchiwakeNoList;
            }
            return null;
        }
    }
}
