// The other version's members of E010_010_InputMitsumori. They are
// written against another framework (another program's data layer, message boxes, dialogs and panel members:
// ScopedDataOperation/KCK_Process, MsgBox, ModernDialog, MainWindow.Client, detail.SelectedPanel/WindowCommonMenu,
// E037_010_BuzaiSelect, the shipment and EBOM code checks) and repeat jobs that the program's own members do; their
// callers call the program's member, nothing in the build calls them, so this file stays out of the build.
// The program member doing each job:
//   BunruiRowAtributeInfoExecute  -> rowAttributeInfoExecute (.RowAttributeInfo), the row-attribute display (nothing calls the copy here)
//   initMitsumoriPanelAsync       -> initPanebAsync (E010_010_InputMitsumori.cs), called by initPanelTaskAsync (.SpreadMeishoEditElementShowing) and .MitsumoriPanelInitAsync
//   getDispColPattern             -> GetDispColPatternInfAsync (.OpenPanelsAndColumnPattern, E010_Mitsumori.svc/GetDispColPattern), called by .CheckOnEditStartingAsync
//   showBuzaiSelect               -> No2_Click (.EditWindowClosed), called by ShowChild(BUZAI_SELECT) (.CallChildWindow) and buzaiUpdate1-5_Click (.RibbonEvents)
//   showCodeShukei                -> RibbonCodeShukeiClick (.RibbonButtonClicks), called by ShowChild(CODE_SHUKEI_BUKEN_SAKUSEI) (.CallChildWindow)
//   CompassConvert                -> CompassConvertAsync (.RibbonButtonClicks), called by Command/E010_010_CompassConvert
// Beside them, a shorter copy of a member the program holds in full:
//   ContentPane_Closing           -> ContentPane_Closing (.ContentPaneClosing): this copy only refuses a close while the panel closes;
//                                    .ContentPaneClosing asks to save, removes the panel from PanelList and the tabs, activates the next panel
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_010_InputMitsumori
    {
        // The other version's row-attribute display (the program's: rowAttributeInfoExecute)
        /// <summary>
        /// 分類行属性情報表示
        /// </summary>
        /// <param name="child_Kbn"></param>
        /// <param name="shcutKeyFlg">ショートカットキー使用の場合 true: そうでない場合 false</param>
        /// <param name="clickHeader">右クリックした先のスプレッドヘッダ</param>
        private async Task BunruiRowAtributeInfoExecute(
                    E010_MitsumoriCommon.CHILD_KBN child_Kbn,
                    bool shcutKeyFlg,
                    DObjMitsumoriColumnHeader clickHeader = null)
        {
            var info = detail.SelectedPanel.GetBunruiHeaderBaseRow();
            if (!shcutKeyFlg)
            {
                // ショートカットキー以外の場合

                // dView.RightClickContextMenuIndexは行分類ヘッダの番号。
                var bunrui = detail.SelectedPanel.MitsumoriBunruiInfo.Rows
                    .Where(n => n.RowIndex == clickHeader.RowIndex)
                    .Select((m, n) => new
                    {
                        Bunrui = m,
                        MeisaiBaseRow = (MitsumoriCommon.GRID_ROW_KBN_MEISAI == m.GRID_ROW_KBN)
                            ? detail.SelectedPanel.Spread.ActiveRowIndex //リボンと右クリック両対応の為
                            : (MitsumoriCommon.GRID_ROW_KBN_BUNRUI_HEADER == m.GRID_ROW_KBN)
                            ? m.RowIndex
                            : (MitsumoriCommon.GRID_ROW_KBN_BUNRUI_FOOTER == m.GRID_ROW_KBN)
                            ? m.SumMeisaiRowIndexTo
                            : detail.SelectedPanel.Spread.ActiveRowIndex
                    }).FirstOrDefault();

                // bunrui is taken with FirstOrDefault, so it is null when no classification row
                // matches the clicked header's RowIndex; clickHeader must also be non-null on this
                // path, since it defaults to null.
                bool flg = detail.SelectedPanel.AddMitsumoriMeisaiRow(child_Kbn, bunrui.MeisaiBaseRow,
                    bunrui.MeisaiBaseRow + 1, false);
                if (!flg) { return; }

                // The ribbon has to be refreshed before the attribute dialog runs, because it
                // reads the newly added row.
                renewRibbonRow(); //再描画しないと、リボンの「行情報を表示」でエラーとなる。

                // Not awaited; this method can complete while the attribute dialog is still open.
                rowAttributeInfoExecute();

            } else
            {
                //　右クリックメニューの処理を共通化しています。
                var commonMenu = new WindowCommonMenu(detail);
                // The shortcut-key path uses the same handler as the context menu's classification
                // item.
                await commonMenu.menuClickEvent(E010_TreeWindowContextMenu.Bunrui);
            }
        }

        // The other version's panel initialisation (the program's: initPanebAsync)
        private async Task<Boolean> initMitsumoriPanelAsync(E010_MitsumoriPanel panel)
        {
            this.numEditElem = new NumberEditElement();
            var c = MainWindow.Client;
            Boolean success = true;

            Boolean apiResult;
            // The panel is initialised with the estimate ID found at its own PanelIndex in
            // MitsumoriList.
            panel.init(panel.MitsumoriList[panel.PanelIndex].ESTIMA_ID);

            // The grid is bound to the undo/redo collection. Row moves and renumbering below act
            // on this same collection.
            panel.spreadMeisho.ItemsSource = panel.meisaiUndoRedo.spreadMeisaiDb;

            //ズームコントローラ作成
            panel.ZoomController.spreadNmSibori.ItemsSource = panel.zoomController.nmKubunList1;
            panel.ZoomController.ucInputZoomNM02.DisplayMemberPath = "UCHIWAKE_NM";
            panel.ZoomController.ucInputZoomBiko.DisplayMemberPath = "UCHIWAKE_NM";

            //見積取得１
            success = await panel.getMitsumoriMeisaiPanelAsync();
            if (!success)
            {
                ModernDialog.ShowMessage(Message.ErrorMessages[Message.ERROR.E070], Display.ERRORED, this);
                return false;
            }

            //検索Webに参照すべきコードがあるとき、0件取得でなければ項目をロックする。　MeisaiCode
            apiResult = await this.setEditLock(panel);
            // A failed edit lock aborts loading without showing a message here.
            if (apiResult == false)
            {
                return false;
            }

            //API.M100_拾い集計条件_単語取得
            success = await panel.GetM100TargetDb(c);
            if (!success)
            {
                ModernDialog.ShowMessage(Message.ErrorMessages[Message.ERROR.E040], Display.ERRORED, this);
                return false;
            }

            panel.isQuotation = await panel.GetQuotation();

            return true;
        }

        // The other version's display-column pattern read (the program's: GetDispColPatternInfAsync)
        /// <summary>
        /// 表示列情報取得
        /// </summary>
        /// <returns>表示列情報</returns>
        private async Task<WsDispColPatternInf> getDispColPattern()
        {
            // 表示列情報取得
            return await Task<WsDispColPatternInf>.Run(() =>
            {
                WsDispColPatternInf wsPat = null;
                // This runs on a worker thread. A failed result throws MitsumoriException, and
                // awaiting this task passes that exception on to the caller.
                using (ScopedDataOperation obj = new ScopedDataOperation(CommonConstants.OPERATION_COMS, CommonConstants.OBJECT_COMBASE_SKM))
                {
                    ResultInf result = new ResultInf();
                    // 引数セット
                    List<object> args = new List<object>();
                    args.Add(Bm.KEY_MITSUMORI_DISP_COLUMN_PATTERN_GET);
                    args.Add(this.UserInfo);
                    args.Add(this.MitViewModel.mitsuCommand.ShisyaCD);
                    args.Add(this.MitViewModel.mitsuCommand.EigyoCD);
                    // 見積条件設定画面の検索処理
                    wsPat = KCK_Process.getDispColPattern(GlobalMethod.ChgObjToString(args));
                    result = RetUtility.ParserReturn(obj.Result);
                    if (result.Result == CommonConstants.RESULT_NG)
                    {
                        throw new MitsumoriException(result.ErrMessage);
                    }
                }
                return wsPat;
            });
        }

        // The other version's material selection (the program's: No2_Click)
        /// <summary>
        /// 部材選択
        /// </summary>
        private async void showBuzaiSelect(Boolean shcutKeyFlg) {
            // For a shortcut key on the name grid, hidden flags are reapplied and the search is
            // rerun first, except on page 5. Page 5 and the standard unit-price book cannot both
            // change pages at the same time.
            if (shcutKeyFlg == true) {
                if (ActivePanel.spreadMeisho.IsVisible) {
                    // 単価標準書と部課資材間では同時にページ遷移不可能
                    if (ActivePanel.indexPageMeisho != 5) {
                        ActivePanel.setHideFlag();
                        await ActivePanel.serchMeisho();
                    }
                }
            }

            CommonUtil.WaitFormOpen();

            ActivePanel.WinBuzaiSelect = new E037_010_BuzaiSelect(this, MitViewModel);
            ActivePanel.WinBuzaiSelect.Owner = this;
            // Show does not block, so the check below runs right after the window opens, using
            // whatever value the static KiKanKetuten has at that moment, not the result of this
            // selection.
            ActivePanel.WinBuzaiSelect.Show();

            CommonUtil.WaitFormClose();

            // The null test is redundant after the false test only if KiKanKetuten is a nullable
            // bool. Recalculation runs unless the flag is true.
            if (E037_BuzaiSelect.KiKanKetuten == false || E037_BuzaiSelect.KiKanKetuten == null) {
                //試算書再計算履歴ファイル出力
                await ActivePanel.LogOutCsv(TmpSisanCsv.SISAN_EVENT_CD.ST연산결과출력, TmpSisanCsvSub.SISAN_FN_CD.部材費_工事費);
                //部材費,工事費試算処理
                if (await ActivePanel.BLBuzaiKoujiSisan()) {
                    //見積再描画
                    ActivePanel.MitsumoriReLoad();
                    //個別原価合計算出
                    ActivePanel.CalcKoukaTotal();
                } else {
                    //試算書再計算履歴ファイル出力
                    await ActivePanel.LogOutCsv(TmpSisanCsv.SISAN_EVENT_CD.ST연산결과첫출력);
                }
            }
        }

        // The other version's code totals (the program's: RibbonCodeShukeiClick)
        /// <summary>
        /// 工事コード集計画面表示
        /// </summary>
        private async Task showCodeShukei()
        {
            var cancel = await MsgBox.GetCancel(Message.W_KJI027);
            // Stops before the work-code lamp is turned on, so a cancel leaves the lamp as it was.
            if (cancel == true) { return; }
            ActivePanel.CodeControlFunc.LampOn();
            // The "1" argument is passed to ChangeEbomBuzaiCode unchanged.
            var (success,msg) = await ActivePanel.ChangeEbomBuzaiCode("1");
            if (!success) 
            {
                // An empty message means the failure was already handled, so no error box is
                // shown. The lamp is still turned off in that case.
                if (msg != "") { MsgBox.Err(msg); }
                ActivePanel.CodeControlFunc.LampOff();
                return;
            }
            // Only reached on success. The lamp stays on here and is not turned off by this
            // method.
            ActivePanel.EntBzCdRegist();
        }

        // The other version's COMPASS conversion (the program's: CompassConvertAsync)
        /// <summary>
        /// compass変換処理
        /// </summary>
        /// <returns></returns>
		public async Task<bool> CompassConvert(COMPASS_CONVERT kbn)
        {
            switch (kbn)
            {
                // Only MITSU_SURYO is checked. Every other kind returns true and the conversion
                // goes ahead.
                case COMPASS_CONVERT.MITSU_SURYO:

                    //見積数１より大きい数であり、出荷対象が１つ以上あるの判定を行う
                    if (IsMitsumoriSuryou())
                    {
                        // When shipment validation fails, CheckOk runs and the result is false, so
                        // the caller does not convert.
                        bool ret = await ActivePanel.ValidateSyukkaTaisyou();
                        //戻り値trueなら続行する
                        if (!ret)
                        {
                            //OKにチェックを入れる
                            await ActivePanel.CheckOk();
                            return false;
                        }
                    }
                    else
                    {
                        // The estimate quantity or shipment precondition is not met, so the
                        // conversion stops with an error.
                        MsgBox.Err(Message.E_KJI009);
                        return false;
                    }
                    break;

                default:
                    break;
              
            }

            return true;
        }

        // The shorter copy of the pane-closing handler (the program's: ContentPane_Closing)
        /// <summary>
        /// コンテンツペインが閉じるときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ContentPane_Closing(object sender, PaneClosingEventArgs e)
        {
            // クローズ状態チェック
            var panel = ((E010_MitsumoriPanel)((Infragistics.Windows.DockManager.ContentPane)sender).Content);
            // While a panel is already closing, another close request for its pane is refused.
            if (panel.IsClosing == true)
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
