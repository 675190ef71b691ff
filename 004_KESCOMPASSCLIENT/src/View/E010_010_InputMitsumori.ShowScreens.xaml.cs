/*
 * Answers the estimate window's ribbon commands: one routine prints the active panel's grid to
 * Excel, and the others open companion or master windows or pass the call to an existing click
 * handler or panel method. All of them work through ActivePanel, whose grids, window fields and
 * save routine are shared with the rest of the window. Several routines first clear
 * ActivePanel.IsEditing and, when MitViewModel.RecalcFlg is set, await BLEstimateSaveClick,
 * returning early if it yields false, so the next screen opens only after recalculated changes are
 * stored. For Excel output, column indexes are sorted into lists that E010_MitsumoriPrintExcel
 * receives along with the grid and its rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積長単位作業画面
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        /// <summary>
        /// エクセル印刷
        /// </summary>
        private void printExcel() {
            // Any exception thrown while the lists are built or the workbook is written is caught
            // and discarded, and the finally block then restores the window and cursor.
            try {
                // A wait cursor is shown and the window is disabled so that no other ribbon action
                // can run while the export is being built.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;
                // Each list collects column indexes and is passed as its own argument to the print
                // window, which decides how each list shapes the output; one column may sit in
                // several lists.
                List<int> _mergelist = new List<int>();
                List<int> _leftlist = new List<int>();
                List<int> _percentlist = new List<int>();
                List<int> _RightList = new List<int>();
                List<double> _wid = new List<double>();
                List<int> _kouSuu = new List<int>();
                List<int> _tankaFormatList = new List<int>();
                string shikkoyotei = string.Empty;
                E010_MitsumoriPrintExcel printwindow = null;
                IEnumerable<UdtReadMeisaiAll> meishofilteringdatasource = null;
                // There are two layouts: when spreadMeisho is visible, the indexes come from fixed
                // named columns of that grid, and otherwise they come from the header info of
                // every column in spread.
                if (ActivePanel.spreadMeisho.IsVisible) {
                    _mergelist.Add(ActivePanel.retsuTekiyoNm0.Index);
                    _mergelist.Add(ActivePanel.retsuTeikyoNm90.Index);
                    _mergelist.Add(ActivePanel.retsuTeikyoNm1.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiSu0Disp.Index);
                    _leftlist.Add(ActivePanel.retsuKijunTNDisp.Index);
                    _leftlist.Add(ActivePanel.retsuTeikaKgDisp.Index);
                    _leftlist.Add(ActivePanel.retsuKijunKG.Index);
                    _leftlist.Add(ActivePanel.retsuTeikaKingaku.Index);
                    _leftlist.Add(ActivePanel.retsuKijunTeika.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiTN0.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiKG0.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiSu90.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiTN90.Index);
                    _leftlist.Add(ActivePanel.retsuTNKG90.Index);
                    _leftlist.Add(ActivePanel.retsuToriTeika.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiSu1Disp.Index);
                    _leftlist.Add(ActivePanel.retsuMeisaiTN1.Index);
                    _leftlist.Add(ActivePanel.retsuTNMeisaiKG1.Index);
                    _leftlist.Add(ActivePanel.retsuTeikaRT0.Index);
                    _percentlist.Add(ActivePanel.retsuTeikaRT0.Index);
                    _percentlist.Add(ActivePanel.retsuKijunTeika.Index);
                    _kouSuu.Add(ActivePanel.retsuMeisaiTN0.Index);
                    _RightList.Add(ActivePanel.retsuBugakari0Disp.Index);
                    _RightList.Add(ActivePanel.retsuTorikomiBugakari.Index);
                    _RightList.Add(ActivePanel.retsuKouSuu.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiComment.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiComment2.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiNm0.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiNm1.Index);
                    _tankaFormatList.Add(ActivePanel.retsuTekiyoNm0.Index);
                    _tankaFormatList.Add(ActivePanel.retsuTeikyoNm1.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiSu0Disp.Index);
                    _tankaFormatList.Add(ActivePanel.retsuMeisaiSu1Disp.Index);
                    _tankaFormatList.Add(ActivePanel.retsuTeikaKgDisp.Index);
                    // The widths for this layout come from the panel in one call, replacing the
                    // empty list.
                    _wid = ActivePanel.setColumnMeishoSpreadExcel();
                    ICollectionView rows = CollectionViewSource.GetDefaultView(ActivePanel.spreadMeisho.ItemsSource);
                    meishofilteringdatasource = rows.Cast<UdtReadMeisaiAll>()
                    .Where(x => x.FILTER_HIDDEN_FLG == true).ToList();
                    // shikkoyotei is filled only in this branch; in the spread branch it reaches
                    // the print window as an empty string.
                    shikkoyotei = _ActivePanel.BukenInfo.BUKEN_NM_1;
                } else {
                    DObjMitsumoriColumnHeader drInfoRow = null;
                    //カラムのCaptionより見出しの書式を決める
                    foreach (Column column in ActivePanel.spread.Columns) {
                        // Header info is looked up from the column's Name, and its ItemName and
                        // MototeiKbn alone decide which lists the column's index joins.
                        drInfoRow = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);
                        if (drInfoRow.ItemName == "TEKIYO_NM") {
                            _mergelist.Add(column.Index);
                        }
                        // For example, a column whose ItemName is BUGAKARI is added only to
                        // _RightList.
                        if (drInfoRow.ItemName == "BUGAKARI" || drInfoRow.ItemName == "TORIKOMI_BUGAKARI" || drInfoRow.ItemName == "KEISAN_03") {
                            _RightList.Add(column.Index);
                        }
                        // A column matching any of these item names is added to _leftlist whatever
                        // its MototeiKbn; KEISAN_04, KIJUN_TEIKA_RT and TEIKA_RT are then added to
                        // _percentlist as well.
                        if (drInfoRow.ItemName == "KIJUN_TN" || drInfoRow.ItemName == "MEISAI_SU" || drInfoRow.ItemName == "MEISAI_TN" || drInfoRow.ItemName == "SATEI_TN" || drInfoRow.ItemName == "TEIKA_KG" || drInfoRow.ItemName == "KEISAN_04" || drInfoRow.ItemName == "KEISAN_01" || drInfoRow.ItemName == "KEISAN_02" || drInfoRow.ItemName == "TEIKA_RT" || drInfoRow.ItemName == "MEISAI_KG" || drInfoRow.ItemName == "KEISAN_04" || drInfoRow.ItemName == "KIJUN_TEIKA_RT" || drInfoRow.ItemName == "UCHIWAKE_SU" || drInfoRow.ItemName == "UCHIWAKE_TN" || drInfoRow.ItemName == "UCHIWAKE_KG") {
                            _leftlist.Add(column.Index);
                        }
                        if (drInfoRow.ItemName == "KEISAN_04" || drInfoRow.ItemName == "KIJUN_TEIKA_RT" || drInfoRow.ItemName == "TEIKA_RT") {
                            _percentlist.Add(column.Index);
                        }
                        // MEISAI_TN and UCHIWAKE_TN columns count here only when MototeiKbn is 0
                        // or 1, and any other value leaves them out.
                        if ((drInfoRow.ItemName == "MEISAI_TN" && drInfoRow.MototeiKbn == 0) || (drInfoRow.ItemName == "MEISAI_TN" && drInfoRow.MototeiKbn == 1) || (drInfoRow.ItemName == "UCHIWAKE_TN" && drInfoRow.MototeiKbn == 0) || (drInfoRow.ItemName == "UCHIWAKE_TN" && drInfoRow.MototeiKbn == 1)) {
                            _kouSuu.Add(column.Index);
                        }
                        // MEISAI_COMMENT, MEISAI_COMMENT_2 and TEIKA_KG join regardless of
                        // MototeiKbn, while MEISAI_NM, TEKIYO_NM and MEISAI_SU join only for 0 or
                        // 1. For example, a MEISAI_SU column with MototeiKbn 0 lands in both
                        // _leftlist and _tankaFormatList.
                        if ((drInfoRow.ItemName == "MEISAI_COMMENT") || (drInfoRow.ItemName == "MEISAI_COMMENT_2") || (drInfoRow.ItemName == "MEISAI_NM" && drInfoRow.MototeiKbn == 0) || (drInfoRow.ItemName == "MEISAI_NM" && drInfoRow.MototeiKbn == 1) ||
                            (drInfoRow.ItemName == "TEKIYO_NM" && drInfoRow.MototeiKbn == 0) || (drInfoRow.ItemName == "TEKIYO_NM" && drInfoRow.MototeiKbn == 1) || (drInfoRow.ItemName == "MEISAI_SU" && drInfoRow.MototeiKbn == 0) || (drInfoRow.ItemName == "MEISAI_SU" && drInfoRow.MototeiKbn == 1) || (drInfoRow.ItemName == "TEIKA_KG")) {
                            _tankaFormatList.Add(column.Index);
                        }
                    }
                    // The counter j walks the columns in order, so _wid[j] lines up with column
                    // index j. The visibility test is on the grid, not on each column, so with
                    // five columns on a visible grid, widths for indexes 0 to 4 are added; on a
                    // hidden grid _wid stays empty.
                    int j = 0;
                    foreach (Column nn in ActivePanel.spread.Columns) {
                        if (ActivePanel.spread.IsVisible) {
                            Double wwidth = ActivePanel.SetCoulumnWidthExcel(ActivePanel.spread.Columns[j]);
                            _wid.Add(wwidth);
                        }
                        j++;
                    }

                }
                // Both grids' sources are read whichever grid is shown. GetDefaultView returns
                // null for a null source, so mRdatasource stays null unless spreadMeisho has
                // items; otherwise it holds them all in view order.
                ICollectionView mRview = CollectionViewSource.GetDefaultView(ActivePanel.spreadMeisho.ItemsSource);
                UdtReadMeisaiAll[] mRdatasource = null;
                if (mRview != null) {
                    mRdatasource = mRview.Cast<UdtReadMeisaiAll>().ToArray();
                }
                // The view is used only to check that spread has a source; the rows actually
                // passed are the panel's MeisaiView collection.
                ICollectionView mView = CollectionViewSource.GetDefaultView(ActivePanel.spread.ItemsSource);
                ObservableCollection<VmMeisaiView> mdatasource = null;
                if (mView != null) {
                    mdatasource = ActivePanel.MeisaiView;
                }
                // The fourth argument is false for the spreadMeisho grid and for ViewType 0, and
                // true for any other ViewType; everything else passed is the same in all three
                // calls.
                if (ActivePanel.spreadMeisho.IsVisible) {
                    printwindow = new E010_MitsumoriPrintExcel(ActivePanel.spreadMeisho, ActivePanel.BukenInfo, _mergelist, false, _leftlist, _kouSuu, _tankaFormatList, _wid, _RightList, shikkoyotei, ActivePanel.userColorChangedPos, mRdatasource, mdatasource, _percentlist);
                } else {
                    if (MitViewModel.ViewType == 0) {
                        printwindow = new E010_MitsumoriPrintExcel(ActivePanel.spread, ActivePanel.BukenInfo, _mergelist, false, _leftlist, _kouSuu, _tankaFormatList, _wid, _RightList, shikkoyotei, ActivePanel.userColorChangedPos, mRdatasource, mdatasource, _percentlist);
                    } else {
                        printwindow = new E010_MitsumoriPrintExcel(ActivePanel.spread, ActivePanel.BukenInfo, _mergelist, true, _leftlist, _kouSuu, _tankaFormatList, _wid, _RightList, shikkoyotei, ActivePanel.userColorChangedPos, mRdatasource, mdatasource, _percentlist);
                    }
                }
                // The workbook is produced here, after every list and data source has been handed
                // over in the constructor.
                printwindow.printExcel();
            } catch {
            } finally {
                // This runs on success and after a swallowed exception alike, so the window never
                // stays disabled.
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }
        /// <summary>
        /// 印刷画面表示
        /// </summary>
        private void showPrintAsync() {
            // The handler is called with null sender and args, so it must not depend on either.
            this.btnMitumoriPrint_Click(null, null);
        }

        /// <summary>
        /// 科目細目ボタン押下
        /// </summary>
        private void showKamokuSaimoku() {
            // The window is created once per panel and then reused; later calls only refill it
            // with the active row's data.
            if (ActivePanel.WinKamokuSaimoku == null) {
                ActivePanel.WinKamokuSaimoku = new E011_010_KamokuSaimoku(ActivePanel, false);
                ActivePanel.WinKamokuSaimoku.Owner = this;
            }
            // アクティブな明細の科目細目を取得
            int rowIndex = ActivePanel.Spread.ActiveRowIndex;
            // The detail for the active row of the panel's Spread is fetched and handed to Show,
            // so the window always reflects the row selected at click time.
            DObjKamokuSaimoku kamokusaimokuDC = ActivePanel.GetKamokuSaimoku(rowIndex);

            ActivePanel.WinKamokuSaimoku.Show(kamokusaimokuDC);
        }

        /// <summary>
        /// 代価比較画面
        /// </summary>
        private async void showSimulationScreen() {
            // The screen is put into its high-load state before saving; each exit path below puts
            // it back by passing true.
            ChangeScreenStateOnHighLoadProc(false);
            // Editing is ended before the save so that the value being typed is not left out of
            // the saved estimate.
            ActivePanel.IsEditing = false;

            //計算金額、単価、数量などの変更があったら
            if (MitViewModel.RecalcFlg) {
                //変更保存ボタン押下と同じ時の処理
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    //見積りの保存が失敗したら何もせずに処理終了
                    ChangeScreenStateOnHighLoadProc(true);
                    // The state is restored just above this return, because a failed save
                    // otherwise skips the later call that re-enables the screen.
                    return;
                }
            }

            // シミュレーション条件設定画面を開く
            await ActivePanel.ShowSimulationJokenSeteiWindow(Model.E010_MitsumoriCommon.JOKEN_SETEI_FUNC.SIMULATION, Model.E010_MitsumoriCommon.EXECUTE_FUNC.DISPLAY);
            // This runs only after the condition window call has completed, because it is awaited.
            ChangeScreenStateOnHighLoadProc(true);
        }

        /// <summary>
        /// 協力会社比較ボタン押下
        /// </summary>
        /// <param name="child_Kbn"></param>
        private async void showKyoryokugaishaHikakuScreen(E010_MitsumoriCommon.CHILD_KBN child_Kbn) {
            // This follows the same save-then-open order as the simulation routine, including
            // restoring the screen state on a failed save.
            ChangeScreenStateOnHighLoadProc(false);

            //見積情報画面を開いていなかったら、必要になる物件情報とかをセットする
            ActivePanel.IsEditing = false;
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    ChangeScreenStateOnHighLoadProc(true);
                    return;
                };
            }

            // 協力会社選択画面を作成
            ActivePanel.WinKyoryokugaishaSelect = new E031_010_KyoryokugaishaSelect(this, this.bukenInfo, child_Kbn);
            ActivePanel.WinKyoryokugaishaSelect.Owner = this;

            // 協力会社見積情報を表示
            if (ActivePanel.WinKyoryokugaishaSelect.ShowKyoryokugaishaSelect()) {
                ActivePanel.WinKyoryokugaishaSelect.Show();
            }
            ChangeScreenStateOnHighLoadProc(true);
        }

        /// <summary>
        /// 業者別Excel出力
        /// </summary>
        /// <param name="child_Kbn"></param>
        private async void showOutputGyoushabetsuExcel(E010_MitsumoriCommon.CHILD_KBN child_Kbn) {
            //見積情報画面を開いていなかったら、必要になる物件情報とかをセットする

            ActivePanel.IsEditing = false;
            // Unlike the routines above, this one does not toggle the high-load screen state
            // around the save.
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    return;
                };
            }

            // 業者別Excel出力画面を作成
            ActivePanel.WinOutputGyoushabetsuExcel = new E032_010_OutputGyoushabetsuExcel(this, this.bukenInfo, child_Kbn, true);
            ActivePanel.WinOutputGyoushabetsuExcel.Owner = this;

            // As with the supplier selection, the output window is shown only when its preparation
            // call returns true.
            if (ActivePanel.WinOutputGyoushabetsuExcel.ShowOutputGyoushabetsuExcel()) {
                ActivePanel.WinOutputGyoushabetsuExcel.Show();
            }
        }

        /// <summary>
        /// IsLoaded becomes false once a window has been closed, so a closed window is rebuilt here
        /// while an open one is brought to the front.
        /// </summary>
        private void showMstBui() {
            if (ActivePanel.WinMstBui != null && ActivePanel.WinMstBui.IsLoaded) {
                ActivePanel.WinMstBui.Activate();
                return;
            }
            E000_BaseMasterMaintenance.WindowMode mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
            ActivePanel.WinMstBui = new E044_010_BuiMasterMaintenance(mode, ActivePanel);
            // Enter on the master grid is bound to a Z000_None command, and PreviewKeyDown is
            // routed to the window's own Enter handler.
            InputBinding enterKeyBinding = new InputBinding(new Z000_None(),
                                                            new KeyGesture(Key.Enter));
            ActivePanel.WinMstBui.masterSpread.InputBindings.Add(enterKeyBinding);
            ActivePanel.WinMstBui.masterSpread.PreviewKeyDown += ActivePanel.WinMstBui.masterSpread_PreviewKeyDown_Enter;
            // Owner is set before Show, so the master window stays above this window and is
            // minimized together with it.
            ActivePanel.WinMstBui.Owner = this;
            ActivePanel.WinMstBui.Show();
        }

        /// <summary>
        /// 協力業者マスタボタン押下
        /// </summary>
        private async void showKyouryokuGyoushaMaster() {

            ActivePanel.IsEditing = false;
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    return;
                };
            }

            // The window is kept in a local variable rather than on the panel, so each call opens
            // a separate instance.
            var win = new E043_010_KyouryokuGyoushaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, ActivePanel, this);
            InputBinding enterKeyBinding = new InputBinding(new Z000_None(),
                                                            new KeyGesture(Key.Enter));
            win.masterSpread.InputBindings.Add(enterKeyBinding);
            win.masterSpread.PreviewKeyDown += win.masterSpread_PreviewKeyDown_Enter;
            win.Owner = this;
            win.Show();
        }
        private async void showMstZairyo() {

            ActivePanel.IsEditing = false;
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    return;
                };
            }

            // The panel's master window is made and its list read once, then shown by the button routine.
            if (ActivePanel.InitMstZairyo == null) {
                ActivePanel.WinMstZairyo = new E045_010_ZairyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, ActivePanel);
                ActivePanel.WinMstZairyo.Owner = this;
                // The value stored here is what the null check above reads, so the window is built
                // and its list read only on the first call for this panel.
                ActivePanel.InitMstZairyo = ActivePanel.WinMstZairyo.InitMstZairyo();
            }
            // The click handler is called with null sender and args after the window is ready.
            ZairyoButtonClick(null, null);
        }
        private async void showMstTekiyo() {

            ActivePanel.IsEditing = false;
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    return;
                };
            }

            // The panel's master window is made and its list read once, then shown by the button routine.
            if (ActivePanel.InitMstTekiyo == null) {
                ActivePanel.WinMstTekiyo = new E046_010_TekiyoMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, ActivePanel);
                ActivePanel.WinMstTekiyo.Owner = this;
                // As with the Zairyo master, the stored value makes later calls skip creation and
                // go straight to the button routine.
                ActivePanel.InitMstTekiyo = ActivePanel.WinMstTekiyo.InitMstTekiyo();
            }
            TekiyoButtonClick(null, null);
        }
        private void showMstBubun() {
            if (ActivePanel.WinMstBubun != null && ActivePanel.WinMstBubun.IsLoaded) {
                ActivePanel.WinMstBubun.Activate();
                return;
            }
            E000_BaseMasterMaintenance.WindowMode mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
            // This follows the same reuse-or-rebuild pattern as the Bui master; setting Owner
            // before the Enter binding has no effect on the outcome.
            ActivePanel.WinMstBubun = new E047_010_BubunMasterMaintenance(mode, ActivePanel);
            ActivePanel.WinMstBubun.Owner = this;
            InputBinding enterKeyBinding = new InputBinding(new Z000_None(),
                                                            new KeyGesture(Key.Enter));
            ActivePanel.WinMstBubun.masterSpread.InputBindings.Add(enterKeyBinding);
            ActivePanel.WinMstBubun.masterSpread.PreviewKeyDown += ActivePanel.WinMstBubun.masterSpread_PreviewKeyDown_Enter;
            ActivePanel.WinMstBubun.Show();
        }
        private void showMstType() {
            if (ActivePanel.WinMstType != null && ActivePanel.WinMstType.IsLoaded) {
                ActivePanel.WinMstType.Activate();
                return;
            }
            E000_BaseMasterMaintenance.WindowMode mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
            // Same reuse-or-rebuild pattern as the other master windows, opened in REFERENCE mode.
            ActivePanel.WinMstType = new E048_010_TypeMasterMaintenance(mode, ActivePanel);
            ActivePanel.WinMstType.Owner = this;
            InputBinding enterKeyBinding = new InputBinding(new Z000_None(),
                                                            new KeyGesture(Key.Enter));
            ActivePanel.WinMstType.masterSpread.InputBindings.Add(enterKeyBinding);
            ActivePanel.WinMstType.masterSpread.PreviewKeyDown += ActivePanel.WinMstType.masterSpread_PreviewKeyDown_Enter;
            ActivePanel.WinMstType.Show();
        }
        private void showMstHeya() {
            if (ActivePanel.WinMstHeya != null && ActivePanel.WinMstHeya.IsLoaded) {
                ActivePanel.WinMstHeya.Activate();
                return;
            }
            E000_BaseMasterMaintenance.WindowMode mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
            // Same reuse-or-rebuild pattern, with the Enter key wired to the window's own handler.
            ActivePanel.WinMstHeya = new E049_010_HeyaMasterMaintenance(mode, ActivePanel);
            ActivePanel.WinMstHeya.Owner = this;
            InputBinding enterKeyBinding = new InputBinding(new Z000_None(),
                                                            new KeyGesture(Key.Enter));
            ActivePanel.WinMstHeya.masterSpread.InputBindings.Add(enterKeyBinding);
            ActivePanel.WinMstHeya.masterSpread.PreviewKeyDown += ActivePanel.WinMstHeya.masterSpread_PreviewKeyDown_Enter;
            ActivePanel.WinMstHeya.Show();
        }
        private async void showMstTanka() {

            ActivePanel.IsEditing = false;
            if (MitViewModel.RecalcFlg) {
                // 見積を保存
                if (await ActivePanel.BLEstimateSaveClick() == false) {
                    return;
                };
            }

            // A new window is created on every call and replaces any earlier one on the panel; the
            // second argument is passed as null.
            ActivePanel.WinMstTanka = new E050_010_TankaMasterMaintenance(E000_BaseMasterMaintenance.WindowMode.REFERENCE, null, ActivePanel);
            ActivePanel.WinMstTanka.Owner = this;

            ActivePanel.WinMstTanka.Show();
        }
        private void showMstGaibuTanka() {
            if (ActivePanel.WinMstGaibuTanka != null && ActivePanel.WinMstGaibuTanka.IsLoaded) {
                ActivePanel.WinMstGaibuTanka.Activate();
                return;
            }

            E000_BaseMasterMaintenance.WindowMode mode = E000_BaseMasterMaintenance.WindowMode.REFERENCE;
            // Unlike the other reusable master windows, no Enter binding or PreviewKeyDown handler
            // is added to this one.
            ActivePanel.WinMstGaibuTanka = new E055_010_GaibuTankaMasterMaintenance(mode, ActivePanel);
            ActivePanel.WinMstGaibuTanka.Owner = this;
            ActivePanel.WinMstGaibuTanka.Show();
        }

        /// <summary>
        /// 物件情報ボタン押下
        /// </summary>
        private void showBukenSetei() {
            // The call is passed to the existing click handler with null sender and args.
            this.BukenJohoButtonClick(null, null);
        }

        /// <summary>
        /// 表紙鏡ボタン押下
        /// </summary>
        private async  void showHyoshiKagami() {
            int rt = 0;
            rt = await ActivePanel.showHyoshiKagami();
            // Only a result of 1 goes on to the property settings screen, opened with true; any
            // other value ends the routine.
            if (rt == 1) {
                await ActivePanel.showBukenSetei(true);
            }
        }
        /// <summary>
        /// 番号マスタボタン押下
        /// </summary>
        private async Task showBangoMaster() {
            // This returns a Task, unlike the async void routines, so the caller can await the
            // list change finishing.
            await this.rbChangeHatComList_Click(null, null);
        }

        /// <summary>
        /// 単位マスタボタン押下
        /// </summary>
        private async Task showTaniMaster() {
            // The unit list change is awaited through the existing click handler with null
            // arguments.
            await this.rbChangeUnitList_Click(null, null);
        }

        /// <summary>
        /// 端数マスタボタン押下
        /// </summary>
        private async Task showHasuMaster() {
            // The rounding list change is awaited the same way.
            await this.rbChangeHasuChoseiKbnList_Click(null, null);
        }

        /// <summary>
        /// 学習マスタボタン押下
        /// </summary>
        private async Task showGakushuMaster() {
            // The work is done by the panel, and awaiting its Task passes its completion back to
            // the caller.
            await ActivePanel.showGakushuMaster();
        }

        /// <summary>
        /// 学習マスタ明細ボタン押下
        /// </summary>
        private async Task showGakushuMasterMeisai() {
            // The detail variant is likewise done by the panel and awaited.
            await ActivePanel.showGakushuMasterMeisai();
        }

        /// <summary>
        /// 総括表選択ボタン押下
        /// </summary>
        private async void showSelectSoukatsuHyo() {
            // Being async void, this returns to its caller at the first await, and the caller
            // cannot observe when it finishes.
            await ActivePanel.showSelectSoukatsuHyo();
        }

        /// <summary>
        /// 名称保存ボタン押下
        /// </summary>
        private async void showNameSave() {
            // Like the summary sheet routine, this is async void and passes the work to the panel.
            await ActivePanel.showNameSave();
        }

        /// <summary>
        /// ログイン情報ボタン押下
        /// </summary>
        private void showLoginInf() {
            // The login information dialog is shown modally and centered on this window, so
            // ShowDialog blocks here until it is closed.
            Z010_011_HaitaInfoDetail window = new Z010_011_HaitaInfoDetail();
            window.Owner = this;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            window.ShowDialog();
        }
        #region リボンメニュー処理
       /// <summary>
        /// 単価表示変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkTanka_Click(object sender, RoutedEventArgs e) {
            // Both display toggles go through dispTankaSuryoChk and differ only in the kind
            // passed; this one passes TANKA.
            dispTankaSuryoChk(E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA);
        }

        /// <summary>
        /// 数量表示変更処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkSuryo_Click(object sender, RoutedEventArgs e) {
            // This one passes SURYO to the same routine.
            dispTankaSuryoChk(E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO);
        }
        #endregion
    }
}
