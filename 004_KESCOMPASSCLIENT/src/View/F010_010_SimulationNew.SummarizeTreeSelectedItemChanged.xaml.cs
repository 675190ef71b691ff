/*
 * Loads the simulation window's data and keeps it in step with the summary tree. InitData reads
 * the four key selections, checks the haita state through GetHaitaInfo when IsHaitaOn is false,
 * and loads either display-only data or full simulation data depending on IsDispOnly. It then
 * loads the tree and builds the matching sheet. On its first successful pass it hooks
 * summarizeTree_SelectedItemChanged to the tree. That handler settles pending edits and reloads
 * display-only data when the node's key codes change. The three refreshOutKakeRt methods leave
 * display-only mode by rerunning InitData before calling setOutKakeRt.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using Infragistics.Windows.Ribbon;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        /// <summary>
        /// Each failed load shows an error and returns early, which skips building the sheet,
        /// hooking the tree handler and saving user settings.
        /// </summary>
        private async Task InitData()
        {
            // The sheet and both index lists are emptied first, so a load that fails below leaves
            // an empty sheet rather than rows from an earlier load.
            simulationSpread.ItemsSource = null;
            hontaiGamenIndex = new List<int>();
            ishikiGamenIndex = new List<int>();

            // Slots 0 and 1 come from kaisouKey1 and kaisouKey2, and slots 2 and 3 come from
            // summaryKey1 and summaryKey2. A second slot stays 0 when its combo has no selection
            // or repeats the first; for example, kaisouKey1 = 3 with kaisouKey2 = 3 gives slots 0
            // and 1 as 3 and 0. Both first combos must hold a value that parses as an int.
            selectedKeyValue = new int[4];

            selectedKeyValue[0] = int.Parse(kaisouKey1.SelectedValue.ToString());
            if (kaisouKey2.SelectedValue != null && int.Parse(kaisouKey1.SelectedValue.ToString()) != int.Parse(kaisouKey2.SelectedValue.ToString()))
            {
                selectedKeyValue[1] = int.Parse(kaisouKey2.SelectedValue.ToString());
            }

            selectedKeyValue[2] = int.Parse(summaryKey1.SelectedValue.ToString());
            if (summaryKey2.SelectedValue != null && int.Parse(summaryKey1.SelectedValue.ToString()) != int.Parse(summaryKey2.SelectedValue.ToString()))
            {
                selectedKeyValue[3] = int.Parse(summaryKey2.SelectedValue.ToString());
            }

            // GetHaitaInfo is asked only while IsHaitaOn is false, and its answer sets IsHaitaOn
            // and enables or disables both save buttons together. Once IsHaitaOn is true, later
            // calls skip the check and leave the buttons as they are.
            bool isHaita = IsHaitaOn;
            if (!IsHaitaOn)
            {
                isHaita = await GetHaitaInfo(this.bukenInfo.BUKEN_NO);
                if (isHaita)
                {
                    this.IsHaitaOn = true;
                    this.quickSave.IsEnabled = true;
                    this.save.IsEnabled = true;
                }
                else
                {
                    this.IsHaitaOn = false;
                    this.quickSave.IsEnabled = false;
                    this.save.IsEnabled = false;
                }
            }

            // IsDispOnly picks the source: getSimulationDispOnly fills meisaiDetailDispOnly, and
            // GetSimulationData fills simulationData.
            if (IsDispOnly)
            {
                var dispOnly = await this.getSimulationDispOnly();

                // A null result is kept out of the held data, which still matches the last built
                // display data.
                if (dispOnly == null)
                {
                    MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                this.meisaiDetailDispOnly = dispOnly;
            }
            else
            {
                this.simulationData = await this.GetSimulationData();

                if (this.simulationData == null)
                {
                    MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // A tree load failure stops before any sheet is built or the handler is hooked.
            if (!await GetSimulationTree())
            {
                MessageBox.Show(Message.EZ999_011, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // getTabukenRtApiAsync runs only when bukenNoFromMitsumori has been set.
            if (this.bukenNoFromMitsumori != null)
            {
                await getTabukenRtApiAsync();
            }

            // The sheet is rebuilt only when IsTreeHyoji is false, using the builder that matches
            // the data loaded above.
            if (!IsTreeHyoji)
            {
                //明細表作成
                if (IsDispOnly)
                {
                    createDisplayDispOnly();
                }
                else
                {
                    createDisplayData();
                }
            }
            // isFirst is cleared so that later InitData calls, such as those from
            // refreshOutKakeRt, add no second subscription, which would run the handler twice per
            // change.
            if (isFirst)
            {
                setVisibility(Visibility.Visible);
                isFirst = false;
                this.simulationTree.SelectedItemChanged += new RoutedPropertyChangedEventHandler<Object>(summarizeTree_SelectedItemChanged);
            }

            //値を保存
            saveUserSettings();

            #region 排他
            // Without haita, the sheet is locked and the modal haita dialog blocks until it is
            // closed. With haita, the sheet is enabled and checkKonkyoAndJoho runs.
            if (!isHaita)
            {
                //背景を灰色に
                this.simulationSpread.Locked = true;

                // 排他
                Z010_010_HaitaInfo haitaWindow = new Z010_010_HaitaInfo(this.haitaUserList);
                haitaWindow.Owner = this;
                haitaWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                haitaWindow.ShowDialog();
            }
            else
            {
                this.simulationSpread.IsEnabled = true;
                checkKonkyoAndJoho();
            }
            #endregion
        }

        /// <summary>
        /// Runs on each tree selection change once InitData has hooked it. When edits are pending,
        /// it settles them before it moves to the new node.
        /// </summary>
        private async void summarizeTree_SelectedItemChanged(Object sender, RoutedPropertyChangedEventArgs<Object> e)
        {
            //select前ツリーがnullの場合
            if (e.OldValue == null)
            {
                return;
            }

            //メッセージ表示中に再度押されたら無視
            if (isSimulationDataBgWork)
            {
                this.simulationTree.SelectedCancel((ITreeNode)e.OldValue);
                return;
            }

            //更新flagがtrueの場合
            if (this.updateChkFlg)
            {
                // Yes saves, No runs reset_Click to discard the edits, and Cancel asks
                // SelectedCancel to restore the old node. If SelectedCancel returns false, the
                // code falls through to the node switch below with the edits still pending.
                MessageBoxResult result = MessageBox.Show(Message.IF010_001, Display.DLG_ERROR, MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (result)
                {
                    case MessageBoxResult.Cancel:
                        if (this.simulationTree.SelectedCancel((ITreeNode)e.OldValue))
                        {
                            return;
                        }
                        break;
                    case MessageBoxResult.No:
                        this.reset_Click(null,new RoutedEventArgs());
                        break;
                    case MessageBoxResult.Yes:
                        // refAllValue is skipped while a calculation is already flagged. The
                        // finally block restores the cursor even if refAllValue throws.
                        if (!realtimeCalcFlg)
                        {
                            //マウスカーソルをロード中に
                            Mouse.OverrideCursor = Cursors.Wait;
                            try
                            {
                                realtimeCalcFlg = true;
                                this.refAllValue();
                                realtimeCalcFlg = false;
                            }
                            finally
                            {
                                Mouse.OverrideCursor = null;
                            }
                        }
                        // A failed save returns before newSelectNode, the status path and the
                        // sheet are moved to the new node.
                        if (!await this.updateSimulationDataAsync())
                        {
                            MessageBox.Show(Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error); // ロードエラー
                            return;
                        }
                        // After a save, the change flags, the undo and redo history, and
                        // updateChkFlg are all cleared, so the next selection change does not
                        // prompt.
                        foreach (var data in this.calcData)
                        {
                            data.changeFlag = false;
                        }

                        this.undoList.Clear();
                        this.redoList.Clear();

                        this.canUndo = false;
                        this.canRedo = false;

                        this.updateChkFlg = false;

                        //再計算が成功した場合、償却費内容を解析する
                        if (this.hasShokeiData == true)
                        {
                            // The window stays disabled while GetMiseteiSimulationData reloads the
                            // data. createcalcDataBg and getShokeihiData(false) run only on a
                            // non-null result, and the finally block re-enables the window either
                            // way.
                            try
                            {
                                Mouse.OverrideCursor = Cursors.Wait;
                                this.IsEnabled = false;
                                //--更新前と更新後のデータチェックを行うために--前提依存関係----↓
                                this.simulationData = await this.GetMiseteiSimulationData();

                                if (this.simulationData != null)
                                {
                                    //--取得した償却データから必要データを切り取る----
                                    this.createcalcDataBg();

                                    await this.getShokeihiData(false);
                                }
                                //--------------------------------------------↑                                    
                            }
                            finally
                            {
                                this.IsEnabled = true;
                                Mouse.OverrideCursor = null;
                            }

                            ///償却費解析保存フラグがtrueの場合
                            if (saveafter_shokeihisaveFlg)
                            {
                                // This second save runs only when saveafter_shokeihisaveFlg is
                                // set. The flag is cleared only after that save succeeds.
                                if (!await this.updateSimulationDataAsync())
                                {
                                    MessageBox.Show(Message.EZ999_006, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error); // ロードエラー
                                    return;
                                }
                                saveafter_shokeihisaveFlg = false;
                            }
                        }

                        break;
                }
            }

            // The casts require tree items to be VmTree<DObjSimulationTree>. The new node is kept
            // in a field for use outside this handler.
            this.newSelectNode = (VmTree<DObjSimulationTree>)e.NewValue;
            VmTree<DObjSimulationTree> oldSelectNode = (VmTree<DObjSimulationTree>)e.OldValue;

            if (this.newSelectNode != null)
            {
                this.statusPath.Content = this.newSelectNode.Tree.Path;
            }

            // The handler reloads only when Key1Cd or Key2Cd differs. For example, a move from (1,
            // 5) to (1, 5) updates just the status path, while a move to (2, 5) reloads.
            // IsDispOnly stays true afterwards, but IsTreeHyoji is true only during the reload.
            if (this.newSelectNode != null && oldSelectNode != null && (this.newSelectNode.Tree.Key1Cd != oldSelectNode.Tree.Key1Cd || this.newSelectNode.Tree.Key2Cd != oldSelectNode.Tree.Key2Cd))
            {
                this.IsTreeHyoji = true;
                this.IsDispOnly = true;

                var dispOnly = await this.getSimulationDispOnly();
                // A null result is reported and kept out of the held data, so no sheet is built
                // from it.
                if (dispOnly == null) MessageBox.Show(Message.EZ999_011, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                else { this.meisaiDetailDispOnly = dispOnly; this.createDisplayDispOnly(); }
                this.IsTreeHyoji = false;
            }
        }

        /// <summary>
        /// Leaves display-only mode through a full InitData pass, then applies retRtList at index
        /// 0. setOutKakeRt still runs if InitData returned early after an error.
        /// </summary>
        private async void refreshOutKakeRt1()
        {
            if (IsDispOnly)
            {
                this.IsDispOnly = false;
                await this.InitData();
            }

            this.setOutKakeRt(0, this.retRtList);
        }

        /// <summary>
        /// Same as refreshOutKakeRt1, but with index 1.
        /// </summary>
        private async void refreshOutKakeRt2()
        {
            if (IsDispOnly)
            {
                this.IsDispOnly = false;
                await this.InitData();
            }

            this.setOutKakeRt(1, this.retRtList);
        }

        /// <summary>
        /// Same as refreshOutKakeRt1, but with index 2.
        /// </summary>
        private async void refreshOutKakeRt3()
        {
            if (IsDispOnly)
            {
                this.IsDispOnly = false;
                await this.InitData();
            }

            this.setOutKakeRt(2, this.retRtList);
        }
    }
}
