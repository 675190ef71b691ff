/*
 * Saves the simulation and then reloads the screen, and separately loads data for the haifu
 * selection depending on the haita state. The save handler checks the shared flags
 * isSimulationDataBgWork and updateChkFlg, then asks Yes/No/Cancel. Yes recalculates, persists
 * through updateSimulationDataAsync, clears change flags and undo/redo history and, with
 * hasShokeiData, refetches and recomputes the shokeihi data. No discards edits through
 * reset_Click. Both then reload the display with InitData. selMyHaifu_Click updates IsHaitaOn and
 * the save buttons from GetHaitaInfo, rebuilds calc data and, without haita, locks the spread and
 * shows the haita user dialog.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// 保存を押したときの処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            // The display stays disabled across every await, and the outer finally re-enables it
            // on all exits, including the early returns after a failed update or Cancel.
            this.display.IsEnabled = false;

            try
            {
                // While isSimulationDataBgWork is true, the click saves and reloads nothing.
                if (isSimulationDataBgWork == false)
                {
                    // With updateChkFlg false, the prompt and save are skipped and execution falls
                    // through to the reload below.
                    if (updateChkFlg == true)
                    {
                        // 正常に更新されているか、メッセージボックスはNoを押したらsaveしないようにする処理
                        MessageBoxResult MBoxReslt = MessageBox.Show(Message.IF010_001, Display.DLG_ERROR, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                        if (MBoxReslt == MessageBoxResult.Yes)
                        {
                            // realtimeCalcFlg is set around refAllValue so that a recalculation
                            // already running is not entered again.
                            if (realtimeCalcFlg == false)
                            {
                                Mouse.OverrideCursor = Cursors.Wait;
                                try
                                {
                                    realtimeCalcFlg = true;
                                    refAllValue();
                                    realtimeCalcFlg = false;
                                }
                                finally
                                {
                                    Mouse.OverrideCursor = null;
                                }
                            }

                            //DBのシミュレーション測定比較の測定値の更新
                            bool UpdateCheck = await updateSimulationDataAsync();
                            // Returning here skips clearing the change flags and history, so
                            // updateChkFlg stays true and a later click prompts again.
                            if (UpdateCheck == false)
                            {
                                MessageBox.Show(Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }

                            // 算出データの値に変更がないことに
                            foreach (var data in calcData)
                            {
                                // Clearing changeFlag on each calcData entry makes the saved
                                // values the new baseline.
                                data.changeFlag = false;
                            }

                            // 一つ前戻す、一つ後を戻すデータのリストをクリア
                            undoList.Clear();
                            redoList.Clear();

                            // undo, oerdoボタンを非アクティブに
                            canUndo = false;
                            canRedo = false;
                            // A later save click won't prompt until updateChkFlg is set again.
                            updateChkFlg = false;

                            if (hasShokeiData)
                            {
                                Mouse.OverrideCursor = Cursors.Wait;
                                // The whole window is disabled so no input interleaves with the
                                // awaits, and the finally re-enables it even if fetching throws.
                                this.IsEnabled = false;

                                try
                                {
                                    // 初回処理費の算出
                                    simulationData = await GetMiseteiSimulationData();
                                    if (simulationData != null)
                                    {
                                        // When GetMiseteiSimulationData returns null, the
                                        // recalculation is skipped without a message.
                                        createcalcDataBg();                 // 算出データの作成
                                        await getShokeihiData(false);       //初回処理費の算出・作成
                                    }
                                }
                                finally
                                {
                                    this.IsEnabled = true;
                                    Mouse.OverrideCursor = null;
                                }

                                // This flag is checked after getShokeihiData. When it is set, a
                                // second update writes the recomputed values and the flag is
                                // reset.
                                if (saveafter_shokeihisaveFlg)
                                {
                                    await updateSimulationDataAsync();
                                    saveafter_shokeihisaveFlg = false;
                                }
                            }
                        }
                        else if (MBoxReslt == MessageBoxResult.No)
                        {
                            // After the reset, execution still reaches the reload below.
                            reset_Click(null, new RoutedEventArgs());
                        }
                        else if (MBoxReslt == MessageBoxResult.Cancel)
                        {
                            return; // 何もしない
                        }
                    }

                    IsDispOnly = true;
                    // int.Parse needs both selections to hold numeric values, and it throws
                    // otherwise.
                    inMotoKbn = int.Parse(source.SelectedValue.ToString());
                    outMotoKbn = int.Parse(dest.SelectedValue.ToString());

                    // 更新後にも同じ表示を出すので、表示処理を呼ぶ
                    await InitData();
                }
            }
            finally { this.display.IsEnabled = true; }
        }

        /// <summary>
        /// 配賦選択ボタンを押したときの処理
        /// </summary>
        private async Task selMyHaifu_Click()
        {
            // haitaFlg starts from IsHaitaOn, so an on state skips GetHaitaInfo. Otherwise its
            // result for BUKEN_NO sets IsHaitaOn and both save buttons.
            bool haitaFlg = IsHaitaOn;
            if (IsHaitaOn == false)
            {
                haitaFlg = await GetHaitaInfo(bukenInfo.BUKEN_NO);
                if (haitaFlg)
                {
                    IsHaitaOn = true;
                    quickSave.IsEnabled = true;
                    save.IsEnabled = true;
                }
                else
                {
                    IsHaitaOn = false;
                    quickSave.IsEnabled = false;
                    save.IsEnabled = false;
                }
            }

            // 現在のシミュレーションでの配賦数を取得・
            simulationData = await GetSimulationData();
            // On null the method returns before createcalcData and the dialog, keeping the button
            // states already set.
            if (simulationData == null)
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            createcalcData();

            if (haitaFlg == false)
            {
                // Without haita the spread is locked, and ShowDialog blocks until the dialog
                // listing haitaUserList closes.
                simulationSpread.Locked = true;
                // 表示値取得
                Z010_010_HaitaInfo childFrm = new Z010_010_HaitaInfo(this.haitaUserList);

                // 子画面を親画面に紐付く
                childFrm.Owner = this;
                childFrm.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // OPEN
                childFrm.ShowDialog();
            }
        }
    }
}
