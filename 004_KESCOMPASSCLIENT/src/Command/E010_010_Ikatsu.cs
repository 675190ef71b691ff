/*
 * Runs a bulk operation, chosen by an IKATSU_KBN command parameter, on the main window's active
 * panel: clear or one of several copy modes through a copy/clear dialog, a sort dialog, or a
 * rate-return routine. CanExecute allows this only for an enabled, editable panel whose name
 * spread is hidden, and never allows sort on the UCHIWAKE sheet. Execute first saves pending data
 * and clears undo, then builds one key per row of the current sheet and shows the matching dialog.
 * Only a confirmed dialog leads to a reload of the panel and a return of the cell selection
 * captured at the start. The screen lock taken before saving is released in finally on every path,
 * and command states are requeried.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 一括操作
    /// </summary>
    public class E010_010_Ikatsu : System.Windows.Input.ICommand
    {
        /// <summary>
        /// 本体ウィンドウ
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win"></param>
        public E010_010_Ikatsu(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // Routing the handler to CommandManager.RequerySuggested lets WPF re-evaluate
            // CanExecute on its own input and focus changes, and the InvalidateRequerySuggested
            // call in Execute's finally forces one more pass.
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行できるかどうかを返却します
        /// </summary>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // A null parameter must be rejected here because Execute casts it straight to
            // IKATSU_KBN, and unboxing null into an enum throws.
            if (parameter == null) { return false; }
            if (this.Win.ActivePanel == null) { return false; }

            // Bulk operations are blocked while the name spread is shown.
            if (this.Win.ActivePanel.spreadMeisho.IsVisible) { return false; }

            if (!this.Win.ActivePanel.IsEnabled || !this.Win.ActivePanel.CanEdit || this.Win.ActivePanel.IsTreeChanging) { return false; }
            var parmKbn = (E010_MitsumoriCommon.IKATSU_KBN)parameter;
            // Sort is the only kind that depends on the sheet: it is refused on the UCHIWAKE sheet
            // and allowed on any other DATA_KBN.
            if (parmKbn == E010_MitsumoriCommon.IKATSU_KBN.SORT)
            {
                var dataKbn = this.Win.ActivePanel.DataKbn;
                if (dataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE) { return false; }
            }
            return true;
        }

        /// <summary>
        /// 実行します
        /// </summary>
        public async void Execute(object parameter)
        {
            // The cast relies on CanExecute having already refused a null parameter.
            var parmKbn = (E010_MitsumoriCommon.IKATSU_KBN)parameter;
            //アクティブなページ
            var panel = this.Win.ActivePanel;
            var spread = panel.Spread;
            //アクティブセルの内訳情報を取得する
            panel.DataControl.GetUMainViewByActiveCellRange(spread, true);
            //一旦選択用のインデックス一覧を保持(後でスプレッド位置を戻すために使う)
            var spreadIndices = panel.DataControl.RangeToSpreadIndexList(panel.Spread);

            try
            {
                // Passing false locks the screen; the finally block passes true, so early returns
                // below still unlock it.
                this.Win.ChangeScreenStateOnHighLoadProc(false);

                //-------------------
                // 共通処理：保存処理
                //-------------------
                bool checkMsg = await panel.SaveMitsumoriDataAsync();
                // A failed or cancelled save stops the whole operation before any dialog is shown.
                if (!checkMsg) { return; }

                //-------------------
                // セルの状態を初期化する前に、アンドゥデータをクリアしておく　=> 画面がリフレッシュされたときにスプレッドのアンドゥバッファがクリアされるため
                //-------------------
                this.Win.ActivePanel.InitUndo();

                //-------------------
                // 共通処理：マウスカーソル（砂時計）を一時停止して、子ウィンドウを表示できるようとする。
                //--------------------
                this.Win.PauseBusyStateView(true);

                // Starting at false means a branch that shows no dialog, such as RETURN_KAKERITSU,
                // ends at the result check below without a refresh.
                bool? dialogResults = false;

                switch (parmKbn)
                {
                    case E010_MitsumoriCommon.IKATSU_KBN.CLEAR:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY_FROM_KAKUTEI:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY_FROM_SAGYO1:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY_TO_SAGYO2:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY_SPC_TO_SPC:
                    case E010_MitsumoriCommon.IKATSU_KBN.COPY_TANI_BIKOU:

                        // One key is built for each row of the current sheet and the whole list is
                        // handed to the copy/clear dialog.
                        var prmListUchMei = new List<UdtKeyBukenUchiwakeMeisaiPrm>();

                        UdtKeyBukenUchiwakeMeisaiPrm prm = null;

                        //現在表示されているシートが内訳の場合、内訳Viewを作成し、シートがされているシートが明細の場合、明細Viewを作成する
                        //  => 明細Viewの場合は、内訳Viewの配下にある明細Viewはすべて同様の処理を行うため、内訳Viewを対象に処理を行う。
                        switch (panel.DataKbn)
                        {
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                // On the UCHIWAKE sheet the key carries only BUKEN_NO and
                                // UCHIWAKE_NO, so the dialog works on the whole breakdown; on the
                                // MEISAI sheet MEISAI_NO is added as well.
                                var mainU = panel.DataControl.GetUMainViewByAllRange(spread, false);
                                // An empty sheet gives nothing to process, so an error message is
                                // shown and the method returns, with the screen unlocked in
                                // finally.
                                if (mainU.Count() == 0)
                                {
                                    System.Windows.MessageBox.Show(this.Win, Message.EE010_010, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }

                                foreach (var mU in mainU)
                                {
                                    prm = new UdtKeyBukenUchiwakeMeisaiPrm();
                                    prm.BUKEN_NO = mU.UchiwakeKihon.BUKEN_NO;
                                    prm.UCHIWAKE_NO = mU.UchiwakeKihon.UCHIWAKE_NO;

                                    prmListUchMei.Add(prm);
                                }
                                break;
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                var mainM = panel.DataControl.GetMMainViewByAllRange(spread, false);
                                if (mainM.Count() == 0)
                                {
                                    System.Windows.MessageBox.Show(this.Win, Message.EE010_010, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                                    return;
                                }

                                foreach (var mM in mainM)
                                {
                                    prm = new UdtKeyBukenUchiwakeMeisaiPrm();
                                    prm.BUKEN_NO = mM.MeisaiKihon.BUKEN_NO;
                                    prm.UCHIWAKE_NO = mM.MeisaiKihon.UCHIWAKE_NO;
                                    prm.MEISAI_NO = mM.MeisaiKihon.MEISAI_NO;

                                    prmListUchMei.Add(prm);
                                }
                                break;
                        }

                        //処理を対象を表示する画面を指定する
                        var dispMode = E010_230_MotoTeiCopyClear.MODE.COPY;
                        // The mode is set once more in the switch below; CLEAR and plain COPY keep
                        // an empty title, while for example COPY_TO_SAGYO2 gives
                        // MODE.COPY_TO_SAGYO2 with the caption of BtnCopyMototei_ToSagyo2.
                        if (parmKbn == E010_MitsumoriCommon.IKATSU_KBN.CLEAR) { dispMode = E010_230_MotoTeiCopyClear.MODE.CLEAR; }

                        //モード別ウィンドウタイトル→親画面(E-10)に表示されている名称を参照して、表記を置換する
                        string modeTitleName = string.Empty;
                        switch (parmKbn)
                        {
                            case E010_MitsumoriCommon.IKATSU_KBN.CLEAR:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.CLEAR;
                                break;
                            case E010_MitsumoriCommon.IKATSU_KBN.COPY_FROM_KAKUTEI:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY_FROM_KAKUTEI;
                                modeTitleName = this.Win.MitViewModel.BtnCopyMototei_FromKakutei;
                                break;
                            case E010_MitsumoriCommon.IKATSU_KBN.COPY_FROM_SAGYO1:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY_FROM_SAGYO1;
                                modeTitleName = this.Win.MitViewModel.BtnCopyMototei_FromSagyo1;
                                break;
                            case E010_MitsumoriCommon.IKATSU_KBN.COPY_TO_SAGYO2:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY_TO_SAGYO2;
                                modeTitleName = this.Win.MitViewModel.BtnCopyMototei_ToSagyo2;
                                break;
                            case E010_MitsumoriCommon.IKATSU_KBN.COPY_SPC_TO_SPC:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY_SPC_TO_SPC;
                                modeTitleName = this.Win.MitViewModel.BtnCopyMototei_SpcToSpc;
                                break;
                            case E010_MitsumoriCommon.IKATSU_KBN.COPY_TANI_BIKOU:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY_TANI_BIKOU;
                                modeTitleName = this.Win.MitViewModel.BtnCopyTaniBikou;
                                break;
                            default:
                                dispMode = E010_230_MotoTeiCopyClear.MODE.COPY;
                                break;
                        }

                        //画面表示(一括クリア、一括コピーで使用する))
                        var win = new E010_230_MotoTeiCopyClear(dispMode, prmListUchMei, panel.BukenInitData.HanyoNameList, panel.BukenInitData);
                        win.windowTitleName = modeTitleName;
                        win.Owner = this.Win;
                        win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        // ShowDialog blocks until the dialog closes; true means the user
                        // confirmed, false or null means nothing is refreshed.
                        dialogResults = win.ShowDialog();

                        //O2の場合は対象セルの再計算を行う
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.tellador &&
                            parmKbn == E010_MitsumoriCommon.IKATSU_KBN.CLEAR && dialogResults.HasValue && dialogResults.Value)
                        {
                            //再計算処理(画面更新は指示が無いため不要)
                            await panel.ReCalcMitsumori();
                        }
                        break;
                    case E010_MitsumoriCommon.IKATSU_KBN.SORT:
                        // The sort dialog gets the name list of category 1090, taken from the
                        // window's initial data, and the panel it sorts.
                        var hanyoList = HanyoNameUtility.GetHanyoNameList(this.Win.MitsumoriInitData.HanyoNameList, 1090, true);
                        var winSort = new E010_090_SortUchiwakeMeisai(hanyoList, panel);
                        winSort.Owner = this.Win;
                        winSort.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        dialogResults = winSort.ShowDialog();
                        break;
                    case E010_MitsumoriCommon.IKATSU_KBN.RETURN_KAKERITSU:
                        // No dialog runs here, so dialogResults stays false and the method returns
                        // at the check below without reloading the panel.
                        await this.Win.ActivePanel.ReturnKakeritsuFuncAsync();
                        break;
                }

                // From here only a confirmed dialog continues: the busy pause is lifted, the panel
                // is reloaded (the five-digit variant under the garretia option), and the
                // selection captured at the start is restored.
                if (!(dialogResults.HasValue && dialogResults.Value)) { return; }
                //-----------
                //画面更新
                //------------
                //共通処理⓵：Pause状態を解除してマウスカーソル（砂時計を通常に戻して）
                //             対象の子ウィンドウを表示する。
                this.Win.PauseBusyStateView(false);

                //個別処理
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.garretia)
                {
                    //--5桁対応--見積もり再取得処理
                    await panel.RefreshMitsumori_OP5(true, true);
                }
                else
                {
                    //処理後画面更新
                    await panel.RefreshMitsumori(true);
                }

                //セルの位置を元に戻す
                panel.DataControl.SetSpreadIndex(spread, spreadIndices);
            }
            finally
            {
                //共通処理②：画面のスクリーンロック解除
                this.Win.ChangeScreenStateOnHighLoadProc(true);
                // Forces WPF to ask CanExecute again now that the panel's state has changed and
                // the lock is released.
                CommandManager.InvalidateRequerySuggested();
            }
        }
    }
}
