// Simulation display: simulation sets up the grid for each simulation function.
using System;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.DockManager.Events;
using IgDP = Infragistics.Windows.DockManager;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using Newtonsoft.Json.Serialization;
using static K_ESCOMPASS_CLIENT.Model.E070_SimulationControl;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using Canvas = System.Windows.Controls.Canvas;
using Color = System.Windows.Media.Color;
using Control = System.Windows.Controls.Control;
using MessageBox = System.Windows.MessageBox;
using Size = System.Windows.Size;
using FontFamily = System.Windows.Media.FontFamily;
using System.Reflection.Emit;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// シミュレーション機能ごとの画面表示処理
        /// </summary>
        private async void simulation()
        {
            // 明細単価列の背景色に合わせて交互行の色を設定する
            SimulationControl.SetAlternatingRow(SimulationFunc);
            // SimulationFunc picks the branch: GROUP, KAMOKU_TANKA, KAMOKU_SOUGAKU, the two
            // SHIBORIKOMI functions, and then every other value, which falls through to the
            // DataKbn switch. Each branch follows the same order: set the column layout, have
            // SimulationControl build a view from the two selected classification items, bind that
            // view to the spread, pick a starting row, and focus the spread.
            if (SimulationFunc == SIMILATION_FUNC.GROUP)
            {
                // The group column layout is set before the view is built and bound.
                setGroupSimulationColumn();
                // The two classification selections are passed with `as`, so a selected item that
                // is not a UdtHanyoNameRet arrives as null.
                SimulationControl.MakeGroupSimulationView(selectKbn_1.SelectedItem as UdtHanyoNameRet,
                                                          selectKbn_2.SelectedItem as UdtHanyoNameRet);

                // SetGroupSimulationSpread and SelectInitialCell run only after ItemsSource points
                // at GroupSimulationView, so they act on the rows just bound. In this branch
                // SimulationControl chooses the starting cell, while the other branches set
                // SelectedItem themselves.
                SimulationSpread.ItemsSource = SimulationControl.GroupSimulationView;
                SimulationControl.SetGroupSimulationSpread();
                SimulationControl.SelectInitialCell();

                //スプレッド初期フォーカス
                SetSimulationSpreadFocus();
            }
            else if (SimulationFunc == SIMILATION_FUNC.KAMOKU_TANKA)
            {
                //科目選択
                if (this.KamokuControl.CurrentNode.Children != null)
                {
                    //科目NoにChildrenがあるならシミュレーション集計画面を開く                     
                    setKamokubetsuSimulationColumn(true);
                    // The argument true selects the summary column layout. The summary view is
                    // used when the current account node in KamokuControl has a Children
                    // collection.
                    SimulationControl.MakeShukeiView(this.SimulationFunc, 
                                                    this.SelKamokuKbn_1.SelectedItem as UdtHanyoNameRet, 
                                                    this.SelKamokuKbn_2.SelectedItem as UdtHanyoNameRet);
                    // Only the summary view is bound here. The stored detail views are left as
                    // they are in this case.
                    this.simulationSpread.ItemsSource = SimulationControl.ShukeiSimView;
                    // スプレッド初期フォーカス
                    SetSimulationSpreadFocus();
                }
                // 科目NoにChildrenがないなら明細シミュレーション画面を開く
                else
                {
                    // The argument false selects the detail column layout, used when the current
                    // account node has no Children collection.
                    setKamokubetsuSimulationColumn(false);
                    // The summary data and all three simulation views are cleared before the
                    // detail view is rebuilt, so no summary or detail view from an earlier run is
                    // still held. The KAMOKU_SOUGAKU detail path below does not clear them.
                    SimulationControl.ShukeiData = null;
                    SimulationControl.ShukeiSimView = null;
                    SimulationControl.MeisaiSimView = null;
                    SimulationControl.OrgMeisaiSimView = null;

                    // Builds MeisaiSimView, which the next line binds and the row search below
                    // reads.
                    SimulationControl.MakeKamokuMeisaiView(this.SimulationFunc, this.SelKamokuKbn_1.SelectedItem as UdtHanyoNameRet, this.SelKamokuKbn_2.SelectedItem as UdtHanyoNameRet);
                    this.simulationSpread.ItemsSource = SimulationControl.MeisaiSimView;

                    // Colours are applied after binding because they are set on the spread's rows.
                    setSimulationColorMeisai();

                    // The starting row is the first row whose KBN equals the COMPONENT code. When
                    // no row matches, SelectedItem is not set here.
                    var targetRow = SimulationControl.MeisaiSimView.Where(row => row.KBN == (Int32)SIMULATION_KAMOKU_KBNCD.COMPONENT);
                    if (targetRow.Any())
                    {
                        var focusRow = targetRow.First();
                        simulationSpread.SelectedItem = focusRow;
                    }
                    // スプレッド初期フォーカス
                    SetSimulationSpreadFocus();
                }
                // Whether the execute button is enabled is worked out again after either view has
                // been shown.
                this.Win.ComSimExecuste.IsEnabled = isComSimExecuteEnabled();
            }
            else if (SimulationFunc == SIMILATION_FUNC.KAMOKU_SOUGAKU)
            {
                //科目選択
                if (this.KamokuControl.CurrentNode.Children != null)
                {
                    //科目NoにChildrenがあるならシミュレーション集計画面を開く                     
                    setKamokubetsuSimulationColumn(true);
                    // This uses the same summary path as the unit-price function, but with
                    // KAMOKU_SOUGAKU passed so SimulationControl builds the total-amount figures.
                    SimulationControl.MakeShukeiView(this.SimulationFunc, 
                                                    this.SelKamokuKbn_1.SelectedItem as UdtHanyoNameRet,
                                                    this.SelKamokuKbn_2.SelectedItem as UdtHanyoNameRet);
                    this.simulationSpread.ItemsSource = SimulationControl.ShukeiSimView;

                    // スプレッド初期フォーカス
                    SetSimulationSpreadFocus();

                }
                // 科目NoにChildrenがないなら明細シミュレーション画面を開く
                else
                {
                    setKamokubetsuSimulationColumn(false);
                    // Unlike the unit-price branch, the earlier summary and detail views are not
                    // cleared before the detail view is built.
                    SimulationControl.MakeKamokuMeisaiView(this.SimulationFunc, 
                                                            this.SelKamokuKbn_1.SelectedItem as UdtHanyoNameRet,
                                                            this.SelKamokuKbn_2.SelectedItem as UdtHanyoNameRet);
                    this.simulationSpread.ItemsSource = SimulationControl.MeisaiSimView;

                    setSimulationColorMeisai();

                    //工事価格更新速度改善対応 見込 例外フォーマット改善化対応後、再設定
                    for (int row = 0; row < this.SimulationSpread.Rows.Count(); row++)
                    {
                        // Sets the quantity font for each row of the spread, from index 0 to the
                        // last row. A spread with no rows skips the loop.
                        setMeisaiSuFont(SimulationSpread, row);
                    }

                    // The first COMPONENT row is selected, in the same way as the unit-price
                    // branch.
                    var targetRow = SimulationControl.MeisaiSimView.Where(row => row.KBN == (Int32)SIMULATION_KAMOKU_KBNCD.COMPONENT);
                    if (targetRow.Any())
                    {
                        var focusRow = targetRow.First();
                        simulationSpread.SelectedItem = focusRow;
                    }

                    // スプレッド初期フォーカス
                    SetSimulationSpreadFocus();
                }
                // The execute button state is refreshed for both the summary and the detail case.
                this.Win.ComSimExecuste.IsEnabled = isComSimExecuteEnabled();
            }
            //内訳のほうが担当者が多いので内訳をデフォルトにして画面制作している
            else if (SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_TANKA || SimulationFunc == SIMILATION_FUNC.SHIBORIKOMI_SURYO)
            {
                // WinShiborikomiList.uchiMeiKbn chooses between the breakdown (UCHIWAKE) view and
                // the detail (MEISAI) view. Any other value binds nothing, but the button state
                // below is still refreshed.
                switch (WinShiborikomiList.uchiMeiKbn)
                {
                    //内訳表示する場合
                    //明細が存在すれば内訳を表示する場合はないが一応追加
                    case E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE:

                        //内訳選択時の処理
                        setSimuluationColumn(true);

                        //明細が存在しないときは担当者の変換が出来ないのでスプレッドの表示は行わない
                        if (!await getShiborikomiUchiwakeList()) return;

                        //ViewModelの作成
                        SimulationControl.MakeShiborikomiUchiwakeView(SimulationFunc, selectKbn_1.SelectedItem as UdtHanyoNameRet,
                                                                      selectKbn_2.SelectedItem as UdtHanyoNameRet);

                        //スプレッドの設定
                        simulationSpread.ItemsSource = SimulationControl.UchiwakeView;

                        //色設定とスプレッドの設定
                        setSimulationColorUchiwake();

                        //担当者を表示した場合のフォーカスパターン
                        var target_1 = SimulationControl.UchiwakeView.Where(row => row.KAMOKU_NM == TANTOSHA_NM);
                        // The starting row is the first row whose KAMOKU_NM equals TANTOSHA_NM.
                        // When no row matches, the spread is focused without a selected row being
                        // set here.
                        if (target_1.Any())
                        {
                            var focusRow = target_1.First();
                            simulationSpread.SelectedItem = focusRow;
                        }

                        // Focus is given after the selected row is set.
                        SetSimulationSpreadFocus();

                        break;
                    //明細を含める場合
                    case E015_020_ShiborikomiList.UCHIMEI_KBN.MEISAI:

                        //明細選択時の処理
                        setSimuluationColumn(false);

                        //明細が存在しないときは担当者の変換が出来ないのでスプレッドの表示は行わない
                        if (!await getShiborikomiMeisaiList()) return;

                        //ViewModelの作成
                        SimulationControl.MakeShiborikomiMeisaiView(SimulationFunc, selectKbn_1.SelectedItem as UdtHanyoNameRet,
                                                                    selectKbn_2.SelectedItem as UdtHanyoNameRet);

                        //スプレッドの設定
                        simulationSpread.ItemsSource = SimulationControl.MeisaiView;

                        //色設定とスプレッドの設定
                        setSimulationColorUchiwake();

                        //担当者を表示した場合のフォーカスパターン 
                        var target_2 = SimulationControl.MeisaiView.Where(row => row.KAMOKU_NM == TANTOSHA_NM);
                        // This is the same person-row match as the breakdown case, run over the
                        // detail view.
                        if (target_2.Any())
                        {
                            var focusRow = target_2.First();
                            simulationSpread.SelectedItem = focusRow;
                        }

                        SetSimulationSpreadFocus();
                        // Both cases use setSimulationColorUchiwake for colouring, even in the
                        // detail case.
                        break;
                    default:
                        break;
                }
                // This line is reached only when the list fetch in the chosen case returned true.
                // An early return after a failed fetch leaves the button state as it was.
                this.Win.ComSimExecuste.IsEnabled = isComSimExecuteEnabled();
            }
            else
            {
                // For all other simulation functions, DataKbn decides whether the breakdown view
                // or the detail view is built. Any other DataKbn value binds nothing, but the
                // button state is still refreshed at the end.
                switch (this.DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        setSimuluationColumn(true);
                        SimulationControl.MakeUchiwakeView(this.SimulationFunc, 
                                                            this.selectKbn_1.SelectedItem as UdtHanyoNameRet,
                                                            this.selectKbn_2.SelectedItem as UdtHanyoNameRet);

                        //スプレッド反映
                        simulationSpread.ItemsSource = SimulationControl.UchiwakeView;
                        /* シミュレーション内訳に不具合がある場合は色変更する */
                        setSimulationColorUchiwake();
                        // The starting row is the apportionment row, matched when all five of its
                        // codes (section, product, equipment, account, work type) equal the ANBUN
                        // constants. When it is absent, no row is selected here.
                        var target = SimulationControl.UchiwakeView.Where(row => row.BUKA_CD == ColumnConst.Constraints.ANBUN_BUKA_CD &&
                                        row.SHOHIN_CD == ColumnConst.Constraints.ANBUN_SHOHIN_CD && row.SETSUBI_CD == ColumnConst.Constraints.ANBUN_SETSUBI_CD &&
                                        row.KAMOKU_CD == ColumnConst.Constraints.ANBUN_KAMOKU_CD && row.KOJI_KEITAI_KBN == ColumnConst.Constraints.ANBUN_KOJI_KEITAI_KBN);

                        //selectされた行にフォーカスを当てる
                        if (target.Any())
                        {
                            var targetRow = target.First();
                            simulationSpread.SelectedItem = targetRow;
                        }

                        //スプレッド初期フォーカス
                        SetSimulationSpreadFocus();
                        break;
                    case DATA_KBN.MEISAI:
                        // The argument false selects the detail column layout before the detail
                        // view is built.
                        setSimuluationColumn(false);
                        SimulationControl.MakeMeisaiView(this.SimulationFunc, this.selectKbn_1.SelectedItem as UdtHanyoNameRet, this.selectKbn_2.SelectedItem as UdtHanyoNameRet);
                        //スプレッド反映
                        simulationSpread.ItemsSource = SimulationControl.MeisaiView;
                        /* シミュレーション内訳に不具合がある場合は色変更する */
                        setSimulationColorMeisai();
                        // システムフラグ条件追加（撤去対象工事価格更新機能より対応）
                        string[] ystSymetecKamokuCdList = { SymetecSystemKanriUtility.GetKanriZokusei(ColumnConst.SystemFlg.YOSANSHIKKOKEIHI, "YST_KAMOKU_CD"),
                                                          SymetecSystemKanriUtility.GetKanriZokusei(ColumnConst.SystemFlg.GENKASABIKI, "YST_KAMOKU_CD") };
                        // A row matches when its YST_SYMETEC_KAMOKU_CD starts with either of the
                        // two system management codes. This is a prefix match, so a longer code
                        // that begins with "123" matches a configured "123". The first match in
                        // view order becomes the starting row.
                        var targetKamokuRow = (from row in SimulationControl.MeisaiView
                                               where
                                               (from ystSymetecKamokuCd in ystSymetecKamokuCdList
                                                where row.YST_SYMETEC_KAMOKU_CD.StartsWith(ystSymetecKamokuCd)
                                                select ystSymetecKamokuCd).Any()
                                               select row).ToList();

                        //selectされた行にフォーカスを当てる
                        if (targetKamokuRow.Any())
                        {
                            // The first match in view order becomes the selected row.
                            var targetRow = targetKamokuRow.First();
                            simulationSpread.SelectedItem = targetRow;
                        }

                        //スプレッド初期フォーカス
                        SetSimulationSpreadFocus();
                        break;
                }
                // The execute button is refreshed after either DataKbn case, and also after an
                // unmatched DataKbn value.
                this.Win.ComSimExecuste.IsEnabled = isComSimExecuteEnabled();
            }
        }
    }
}
