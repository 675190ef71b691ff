/*
 * Moves the estimate panel into or out of the SHITA_MITSUMORI mode and returns whether the switch
 * happened. Entering from NORMAL or KAMOKUBETSU remembers the starting mode in SHORI_CODE, asks
 * for confirmation unless an option setting skips it, closes child windows, loads column patterns
 * if needed, refreshes the data and then shows and focuses the shitaSpread. Leaving goes back to
 * SHORI_CODE, through KamokuControl when its tree is visible and otherwise by refreshing the
 * current node. Each path locks the screen with ChangeScreenStateOnHighLoadProc(false) and unlocks
 * it in a finally block, and each failed step puts the mode back and returns false.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

//自動生成処理用追加using
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SHORI_MODE = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE;

namespace K_ESCOMPASS_CLIENT.View
{
    //--説明---------------------------------------------------------------------
    // '---クラス説明-----------------------------------------------------------
    // [　E010_MitsumoriPanel.xaml.cs　 E010_MitsumoriPanelのコード]
    // '-------------------------------------------------------------------------
    // '---使用例---------------------------------------------------------------
    // [使用例]
    // '-------------------------------------------------------------------------
    // '---備考-----------------------------------------------------------------
    // [備考]
    // '-------------------------------------------------------------------------
    //---------------------------------------------------------------------------
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 処理モードの切り替え
        /// <para>通常モード・科目別モードの場合は下見積モードへ</para>
        /// <para>下見積モードの場合は科目別モードまたは元のモードへ</para>
        /// </summary>
        /// <returns>状態遷移の成否</returns>
        public async Task<bool> ChangeShitaMitsumori()
        {
            // SHORI_CODE is only written when the panel is not yet in the shita mode, so calling
            // again from inside that mode keeps the origin that the SHITA_MITSUMORI case later
            // restores.
            if (ShoriMode != SHORI_MODE.SHITA_MITSUMORI)
            {
                SHORI_CODE = ShoriMode;
            }

            // There is no default case, so any other mode skips the switch and the method returns
            // true without changing anything.
            switch (ShoriMode)
            {
                case SHORI_MODE.NORMAL:
                    //OP2で下見積作業が既定の場合はそのまま下見積入力画面
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador && Properties.Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO)
                    {
                        // With the tellador option and ENV_SHITAMITSUMORI_DEFAULT_SAGYO both on,
                        // the comparison setting is filled in directly and confirmShitaMitsumori
                        // is never shown.
                        this.ShitaMitControl.HikakuMototeiKbn = 1; //労務費　を入れて飛ばす
                    }
                    //下見画面状態で下見積モードへ行くなら比較モードのために確認
                    else if (!confirmShitaMitsumori())
                    {
                        // Nothing has changed yet at this point, because SHORI_CODE was just set
                        // to the current mode, so returning here leaves the panel as it was.
                        return false;
                    }
                    CloseChildWindows();
                    // The mode is switched before the try block, so every failure branch inside it
                    // must set the mode back itself.
                    ShoriMode = SHORI_MODE.SHITA_MITSUMORI;

                    try
                    {
                        // The finally block below undoes this lock on every exit, including the
                        // early returns and any exception.
                        Win.ChangeScreenStateOnHighLoadProc(false);

                        // Column patterns are loaded only while their details are not all loaded,
                        // so later switches skip this await.
                        if (MitsumoriInitData.IsColumnPatternDetailAllLoaded == false)
                        {
                            if (await Win.RenewDispColPatternAsync() == false)
                            {
                                // The mode and the buttons are put back before returning; the
                                // finally block re-enables the screen.
                                ShoriMode = SHORI_MODE.NORMAL;
                                ChangeModeVisibility();
                                return false;
                            }
                        }

                        //OP５の場合は内訳ツリー部課親
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia && Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                        {
                            // For garretia with ENV_UCHIWAKE_TREE_BESHI_OYA set, the tree node is
                            // changed only when the current node carries a MEISAI_NO or
                            // KARI_MEISAI_NO, and a null lookup leaves the selection as it is.
                            if (CurrentNode.Tree.MEISAI_NO != null || CurrentNode.Tree.KARI_MEISAI_NO != null)
                            {
                                var wNodeMitsSekkei = DataControl.GetBeshiOyaTreeNode(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.KARI_UCHIWAKE_NO);
                                if (wNodeMitsSekkei != null)
                                {
                                    // The node is selected before the refresh below, so
                                    // RenewCurrentNodeAsync runs with this selection.
                                    wNodeMitsSekkei.IsSelected = true;
                                }
                            }
                        }
                        //内訳ツリー最新化
                        if (!await RenewCurrentNodeAsync())
                        {
                            //失敗したらモードを戻し、ボタン表示を戻して終了
                            ShoriMode = SHORI_MODE.NORMAL;
                            // NORMAL is restored literally, which equals SHORI_CODE on this path.
                            ChangeModeVisibility();
                            return false;
                        }
                        // Buttons are switched to the new mode only after the refresh succeeds,
                        // and the failure branches reset them to the restored mode.
                        ChangeModeVisibility();

                        //下見積仕訳書画面を最初に表示する
                        this.setShitaMitsumoriSpread();
                        // The shita spread is set up before it takes the focus.
                        shitaSpread.Focus();

                        //コマンドの初期化
                        Win.ActivePanel.InitUndo();
                    }
                    finally
                    {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        // Asks WPF to re-query the CanExecute state of commands, so buttons
                        // reflect the unlocked screen and the new mode.
                        CommandManager.InvalidateRequerySuggested();
                    }
                    break;

                // Follows the same steps as NORMAL, but also saves the kamokubetsu data and
                // fetches shita data for the current kamoku before the spread is shown.
                case SHORI_MODE.KAMOKUBETSU:
                    //OP2で下見積作業が既定の場合はそのまま下見積入力画面
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador && Properties.Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO)
                    {
                        this.ShitaMitControl.HikakuMototeiKbn = 1; //労務費　を入れて飛ばす
                    }
                    else if (!confirmShitaMitsumori())
                    {
                        return false;
                    }
                    CloseChildWindows();
                    ShoriMode = SHORI_MODE.SHITA_MITSUMORI;

                    try
                    {
                        Win.ChangeScreenStateOnHighLoadProc(false);

                        if (MitsumoriInitData.IsColumnPatternDetailAllLoaded == false)
                        {
                            if (await Win.RenewDispColPatternAsync() == false)
                            {
                                // SHORI_CODE is KAMOKUBETSU here, so failure returns to the
                                // kamokubetsu view.
                                ShoriMode = SHORI_CODE;
                                ChangeModeVisibility();
                                return false;
                            }
                        }

                        //OP５・OP26の場合は内訳ツリー部課親
                        if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia || ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                        {
                            // Unlike the NORMAL case, both garretia and norrovik select the
                            // beshi-oya node here, and only when the setting is on.
                            if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                            {
                                if (CurrentNode.Tree.MEISAI_NO != null || CurrentNode.Tree.KARI_MEISAI_NO != null)
                                {
                                    var wNodeMitsSekkei = DataControl.GetBeshiOyaTreeNode(CurrentNode.Tree.UCHIWAKE_NO, CurrentNode.Tree.KARI_UCHIWAKE_NO);
                                    if (wNodeMitsSekkei != null)
                                    {
                                        wNodeMitsSekkei.IsSelected = true;
                                    }
                                }
                            }
                        }

                        //科目別データ保存
                        if (!await KamokuControl.SaveKamokubetsuData())
                        {
                            // If the save fails, the shita data is never fetched and the mode goes
                            // back.
                            ShoriMode = SHORI_CODE;
                            ChangeModeVisibility();
                            return false;
                        }

                        // The codes are read after the save, so both fetches below use the kamoku
                        // node that is current at that moment.
                        var udtKamokuTree = KamokuControl.CurrentNode.Tree;
                        string wKamoku = udtKamokuTree.KAMOKU_CD;
                        // Because || short-circuits, getKamokubetsuShitaDataAsync runs only after
                        // getShukeiShitaDataAsync succeeds, and either failure leads to the same
                        // rollback.
                        string wShumoku = udtKamokuTree.SHUMOKU_CD;

                        //下見積再取得
                        //再取得  品種金額内訳
                        if (!await KamokuControl.getShukeiShitaDataAsync() || !await KamokuControl.getKamokubetsuShitaDataAsync(wKamoku, wShumoku))
                        {
                            // A failed fetch has shown its message; the mode is put back as above.
                            ShoriMode = SHORI_CODE;
                            ChangeModeVisibility();
                            return false;
                        }
                        //明細詳細画面用情報作成
                        await KamokuControl.kamokuShitaMeisaiDetail();
                        //科目別明細摘要情報取得
                        ShitaMitControl.KamokubetsuTekiyoData = await KamokuControl.getKamokubetsuMeisaiTekiyoList(wKamoku);
                        // Visibility is switched only after the detail and tekiyo data have been
                        // loaded.
                        ChangeModeVisibility();

                        this.setShitaMitsumoriSpread();
                        shitaSpread.Focus();

                        //コマンドの初期化
                        Win.ActivePanel.InitUndo();
                    }
                    finally
                    {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        CommandManager.InvalidateRequerySuggested();
                    }
                    break;

                case SHORI_MODE.SHITA_MITSUMORI:
                    // The visibility of the KamokuControl tree decides the return target: when it
                    // is visible the panel goes back through KamokuControl, otherwise it refreshes
                    // the main estimate view.
                    if (KamokuControl.Tree.Visibility == Visibility.Visible)
                    {
                        //科目別モードへ戻る
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);

                            // The shita data is saved while the panel is still in the shita mode,
                            // and the mode is restored before ChangeToKamokubetsuAfterAsync runs.
                            await KamokuControl.SaveKamokubetsuShitamiData();
                            ShoriMode = SHORI_CODE;
                            await KamokuControl.ChangeToKamokubetsuAfterAsync();
                        }
                        finally
                        {
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                    else
                    {
                        //見積画面へ戻る
                        try
                        {
                            Win.ChangeScreenStateOnHighLoadProc(false);

                            // garretia refreshes through RenewCurrentNodeAsync_OP5 and every other
                            // option uses RenewCurrentNodeAsync, both while the mode is still
                            // SHITA_MITSUMORI.
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.garretia)
                            {
                                await RenewCurrentNodeAsync_OP5();
                            }
                            else
                            {
                                await RenewCurrentNodeAsync();
                            }
                            // The mode is restored only after the refresh, so the refresh still
                            // sees the shita mode.
                            ShoriMode = SHORI_CODE;

                            //OP2の場合は見積再計算
                            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                            {
                                // For tellador the estimate is recalculated after the mode is
                                // back, before the buttons are switched.
                                await ReCalcMitsumori();
                            }
                            ChangeModeVisibility();
                            // Focus returns to the main spread rather than the shitaSpread.
                            spread.Focus();
                        }
                        finally
                        {
                            Win.ChangeScreenStateOnHighLoadProc(true);
                            CommandManager.InvalidateRequerySuggested();
                        }
                    }
                    break;
            }

            // The exit branches always reach here, so leaving the shita mode returns true whatever
            // the awaited calls returned.
            return true;
        }
    }
}
