/*
 * Handles three actions of the estimate panel: opening the allocation condition dialog, loading
 * group simulation data, and saving a simulation. Opening the dialog collects the selected rows
 * according to SHORI_CODE. In UCHIWAKE mode they come from the breakdown grid; in KAMOKUBETSU mode
 * the subject summary or detail selection is mapped to UdtChangeWarikakePrm. The rows go to
 * E010_WarikakeJokenSetei, and on a true dialog result the data is redisplayed. Loading stores the
 * fetched group list under DataKbn. Saving validates, disables the panel, takes the lock, runs the
 * group simulation and redisplays, then restores the screen in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using System.Windows;
using System.Windows.Input;
using Infragistics.Controls.Charts;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using K_ESCOMPASS_CLIENT.Model;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Constant;
using System.Windows.Threading;
using System.Windows.Xps.Packaging;
using System.Windows.Xps;
using System.Windows.Interop;
using System.Runtime;
using SYMETEC_KBL_LIB;
using K_ESCOMPASS_CLIENT.Properties;
using System.Windows.Media.Animation;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// 割掛条件設定起動ボタンクリック時処理
        /// </summary>
        /// <param name="funcKbn">機能区分</param>
        /// <param name="exeFunc">実行機能</param>
        private async Task showWarikakeJokenSetting(E010_MitsumoriCommon.JOKEN_SETEI_FUNC funcKbn, E010_MitsumoriCommon.EXECUTE_FUNC exeFunc)
        {
            // Commits any cell still being edited, so the selected rows read below carry the
            // latest values.
            this.simulationSpread.CommitCellEdit(true);
            // Stays null unless the mode is UCHIWAKE and exeFunc is EXECUTE, so in UCHIWAKE mode
            // without EXECUTE the dialog receives null.
            IReadOnlyCollection<UdtChangeWarikakePrm> selectUchiwakeWarikakePrmData = null;

            // Starts as an empty list. Outside EXECUTE, or for a SimulationFunc other than the two
            // mapped below, the dialog gets an empty collection rather than null.
            IList<UdtChangeWarikakePrm> selectWarikakePrmData = new List<UdtChangeWarikakePrm>();
            // Rows are gathered only when the dialog opens to execute; otherwise it opens with no
            // selection.
            if (exeFunc == E010_MitsumoriCommon.EXECUTE_FUNC.EXECUTE)
            {
                if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.UCHIWAKE)
                {
                    selectUchiwakeWarikakePrmData = getSelectSimulationSpreadRows();
                    // A null result means there are no usable rows, and the dialog is not opened.
                    if (selectUchiwakeWarikakePrmData == null)
                    {
                        return;
                    }
                }
                else if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
                {
                    // Both lists start empty so the Count check below works whichever of the two
                    // branches fills one.
                    IList<UdtKamokubetsuSimShukeiListRet> selectShukeiListData = new List<UdtKamokubetsuSimShukeiListRet>();
                    IList<UdtKamokubetsuSimMeisaiListRet> selectMeisaiListData = new List<UdtKamokubetsuSimMeisaiListRet>();

                    //ツリーの何かしらが選択されている場合
                    if (this.KamokuControl.CurrentNode.Children != null)
                    {
                        //科目別集計リスト取得
                        selectShukeiListData = getSelectKamokuSimulationShukeiSpreadRows();
                    }
                    else
                    {
                        //科目別明細リスト取得
                        selectMeisaiListData = getSelectKamokuSimulationMeisaiSpreadRows();
                    }

                    // Returns without opening the dialog when neither the summary nor the detail
                    // selection has any rows.
                    if (selectShukeiListData.Count() <= 0 && selectMeisaiListData.Count() <= 0)
                    {
                        return;
                    }

                    //選択対象明細リストを取得（非同期）
                    IEnumerable<UdtReadKamokubetsuMeisaiSimDetailListRet> dataList = await this.getKamokubetsuSimSelectedMeisaiListAsync(selectShukeiListData, selectMeisaiListData);
                    // Maps each detail row to an allocation parameter, using the unit price fields
                    // for KAMOKU_TANKA or the total amount fields for KAMOKU_SOUGAKU. For example,
                    // a row with TANKA 1200 becomes KINGAKU 1200 with the TANKA output category
                    // and range.
                    if (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA)
                    {
                        // A null detail list ends the method before the dialog is shown.
                        if (dataList == null) return;
                        selectWarikakePrmData = dataList.Select(x => new UdtChangeWarikakePrm
                        {
                            KINGAKU = x.TANKA,
                            KINGAKU_SYUTUSYOKU_KBN = x.TANKA_SYUTUSYOKU_KBN,
                            KINGAKU_SYUTUSYOKU_FROM = x.TANKA_SYUTUSYOKU_FROM,
                            KINGAKU_SYUTUSYOKU_TO = x.TANKA_SYUTUSYOKU_TO,
                        }).ToArray();
                    }
                    else if (SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU)
                    {
                        if (dataList == null) return;
                        selectWarikakePrmData = dataList.Select(x => new UdtChangeWarikakePrm
                        {
                            KINGAKU = x.SOUGAKU,
                            KINGAKU_SYUTUSYOKU_KBN = x.SOUGAKU_SYUTUSYOKU_KBN,
                            KINGAKU_SYUTUSYOKU_FROM = x.SOUGAKU_SYUTUSYOKU_FROM,
                            KINGAKU_SYUTUSYOKU_TO = x.SOUGAKU_SYUTUSYOKU_TO,
                        }).ToArray();
                    }
                }
            }

            var warikakeSetting = new E010_WarikakeJokenSetei(funcKbn, exeFunc, this.SimulationFunc, this)
            {
                BukenInfo = this.BukenInfo
            };

            if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.UCHIWAKE)
            {
                // In UCHIWAKE mode the dialog receives the breakdown number of the current tree
                // node; in KAMOKUBETSU mode it receives null.
                warikakeSetting.CurrentUchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO;
            }
            else if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                warikakeSetting.CurrentUchiwakeNo = null;
            }

            // The two category combo selections are passed on; `as` gives null when nothing or an
            // item of another type is selected.
            warikakeSetting.MotoTeiKbn1 = selectKbn_1.SelectedItem as UdtHanyoNameRet;
            warikakeSetting.MotoTeiKbn2 = selectKbn_2.SelectedItem as UdtHanyoNameRet;
            if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.UCHIWAKE)
            {
                warikakeSetting.ChangeWarikakePrmList = selectUchiwakeWarikakePrmData;
            }
            else
            {
                // The cast holds because the value is either the empty List or an array built by
                // ToArray, and both implement IReadOnlyCollection.
                warikakeSetting.ChangeWarikakePrmList = (IReadOnlyCollection<UdtChangeWarikakePrm>)selectWarikakePrmData;
            }
            // Setting Owner attaches the modal dialog to the main window.
            warikakeSetting.Owner = this.Win;

            // ShowDialog blocks until the dialog closes, and only a true DialogResult triggers the
            // redisplay.
            warikakeSetting.ShowDialog();
            if (warikakeSetting.DialogResult == true)
            {
                //科目別明細の再表示
                if (this.SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
                {
                    //ツリーの何かしらが選択されている場合
                    if (this.KamokuControl.CurrentNode.Children != null)
                    {
                        //科目別明細シミュレーション集計再表示
                        this.SimulationControl.ShukeiData = null;
                        // With child nodes, ShukeiData is cleared and the summary reloaded;
                        // otherwise the detail view of the current tree node is reloaded.
                        await this.KamokuControl.showSimShukeiDataAsync();
                    }
                    else
                    {
                        await this.KamokuControl.showSimKamokubetsuData(this.KamokuControl.CurrentNode.Tree);
                    }
                }
                else
                {
                    // Outside KAMOKUBETSU mode the whole estimate is reloaded.
                    await this.RefreshMitsumori();
                }

                //保存ボタンの使用可能状態を更新
                this.Win.ComSimExecuste.IsEnabled = this.isComSimExecuteEnabled();
            }
        }

        /// <summary>
        /// グループシミュレーションデータ取得
        /// </summary>
        /// <param name="prm">物件内訳キー</param>
        /// <returns>取得できた場合true</returns>
        private async Task<bool> getGroupSimulationDataAsync(UdtKeyBukenUchiwakePrm prm)
        {
            // A null result counts as a failed fetch: an error message is shown and false is
            // returned, leaving the stored data as it was.
            WsGroupSimulationData groupSimulationData = await this.SimulationControl.GetGroupSimulationDataAsync(prm);
            if (groupSimulationData == null)
            {
                System.Windows.MessageBox.Show(this.Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // The supplier list is stored on SimulationControl whatever the DataKbn.
            this.SimulationControl.BukkenGyoshaInf = groupSimulationData.ShitamitsumoriGyoshaList;
            // The group list goes to the breakdown or detail data according to DataKbn. Any other
            // value stores it nowhere, yet true is still returned.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    this.DataControl.UchiwakeData.GroupSimulationList = groupSimulationData.GroupSimulationList;
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    this.DataControl.MeisaiData.GroupSimulationList = groupSimulationData.GroupSimulationList;
                    break;
            }
            return true;
        }

        #region 保存ボタン押下時処理

        /// <summary>
        /// 保存ボタン
        /// </summary>
        /// <returns></returns>
        /// <remarks>割掛シミュレーション実行、登録または科目別明細シミュレーション実行、登録を行う</remarks>
        public async Task comSimExecute()
        {
            // Committing before CheckInput makes the value being typed part of the validation.
            this.simulationSpread.CommitCellEdit(true);
            //入力データエラーチェック
            if (!this.SimulationControl.CheckInput(true))
            {
                // A validation failure returns before the screen is disabled, so nothing needs
                // restoring.
                return;
            }

            try
            {

                // Puts the window into its high-load state and disables the panel and tree while
                // saving; the finally block reverses each step.
                this.Win.ChangeScreenStateOnHighLoadProc(false);
                this.notUsing = true;

                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                //排他の設定
                if (!await this.SetHaitaAsync(this.BukenInfo.BUKEN_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false))
                {
                    // If the lock cannot be set, the save stops here, and the finally block still
                    // re-enables the screen.
                    return;
                }

                //割掛け実行
                if (!await this.SimulationControl.execGroupSimulation(true))
                {
                    // A false result from execGroupSimulation shows the save error and skips the
                    // redisplay.
                    System.Windows.MessageBox.Show(this.Win, Message.EZ999_006, Display.DLG_SAVE_RESULT, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                System.Windows.MessageBox.Show(Message.IZ999_003, Display.WIN_F010_010, MessageBoxButton.OK, MessageBoxImage.Information);
                // notUsing is cleared here as well as in finally, so RefreshMitsumori runs with it
                // false.
                this.notUsing = false;

                //見積内容を再表示
                if (!await this.RefreshMitsumori(false))
                {
                    // A false refresh result ends the method; the finally block runs in both
                    // cases.
                    return;
                }

            }
            finally
            {
                this.notUsing = false;
                this.IsEnabled = true;

                this.uchiwakeTree.IsEnabled = true;
                this.Win.ChangeScreenStateOnHighLoadProc(true);
                CommandManager.InvalidateRequerySuggested();//コマンドの利用可能状態を更新する
            }
        }

        #endregion

        #region スプレッド 行ヘッダーダブルクリック際処理（Preview）
        #endregion
    }
}
