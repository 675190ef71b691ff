// setMeisaiData: reads the selected node's breakdown or detail data and shows it in the grid.
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using System;
using System.IO.Compression;
using System.ComponentModel;
using System.Drawing.Imaging;
using System.Resources;
using System.Threading.Tasks;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Interop;
using System.Media;
using Microsoft.Win32;
using System.Collections.Concurrent;
using System.Net.Http;
using System.Dynamic;
using Infragistics.Controls.Charts;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_BH_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Picks one path from the selected node's UCHIWAKE_SHUBETSU_KBN. Kind 3 (breakdown) sets
        /// breakdown columns and reads through setUchiwakeDataAsync. Kind 0, or no kind with a
        /// MEISAI_NO, sets detail columns and reads either top rows first or all at once. Any other
        /// non-null kind returns true with nothing changed. A null kind with no MEISAI_NO skips
        /// reading but still runs the common grid refresh below. Returns false as soon as a read
        /// returns false.
        /// </summary>
        public async Task<bool> setMeisaiData(bool isRemakeColumn = false, bool isAsyncView = false, bool requestAutoKaragyo = false)
        {
            // Stays null unless the KIHON async-view path copies the request into it. A non-null
            // value at the end selects the background pass instead of the coloring tasks.
            WsMeisaiSelect setWsSel = null;

            if (this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == 3)
            {
                // Columns are rebuilt only when switching from another data kind or when
                // isRemakeColumn is true. Otherwise only the IME settings are refreshed.
                if (this.DataKbn != DATA_KBN.UCHIWAKE || isRemakeColumn)
                {
                    this.DataKbn = DATA_KBN.UCHIWAKE;
                    // The saved selection range is dropped because the column layout changes.
                    this.svNormalSelRange = null;
                    // When the caller asked for remade columns, child windows are left open here.
                    if (isRemakeColumn == false)
                    {
                        this.closeChildWin(this.DataKbn);
                    }
                    switch (this.ViewModel.ViewType)
                    {
                        // ViewType 3 gets the fixed layout; every other value gets the normal one.
                        case 3:
                            this.setUchiwakeColumnFix();
                            break;
                        default:
                            this.setUchiwakeColumnNormal();
                            break;
                    }

                    // The GYOUSHABETSU columns are added on top of the normal layout only, never
                    // the fixed one.
                    if (this.ShoriMode == SHORI_MODE.GYOUSHABETSU && this.ViewModel.ViewType != 3)
                    {
                        this.setUchiwakeColumnGyoushabetsu();
                    }
                }
                else
                {
                    this.settingColumnIme();
                }

                // For the belnolia option this runs on every call, whether or not the columns were
                // rebuilt.
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
                {
                    Win.KyouryokuGyoushaOnOff();
                }

                // AutoCalc decides whether the expense and labour parts are requested with the
                // breakdown.
                WsUchiwakeSelect wsSel = new WsUchiwakeSelect
                {
                    BukenNo = this.BukenInfo.BUKEN_NO,
                    UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO,
                    IsGetUchiwakeKeihi = this.MitsumoriCalc.AutoCalc,
                    IsGetUchiwakeRomu = this.MitsumoriCalc.AutoCalc,
                    IsGetGroupSimulation = this.SimulationFunc == SIMILATION_FUNC.GROUP
                };

                // 内訳はスレッド化無し
                if (await setUchiwakeDataAsync(wsSel) == false) return false;

                // Runs after a successful breakdown read, as the detail path does at its end.
                setMeisaiKaisoKbn();

            }
            else if (this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == 0 || (this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == null && this.CurrentNode.Tree.MEISAI_NO != null))
            {
                // 内訳
                #region 画面項目設定
                if (this.DataKbn != DATA_KBN.MEISAI || isRemakeColumn)
                {
                    this.DataKbn = DATA_KBN.MEISAI;
                    this.svNormalSelRange = null;
                    if (isRemakeColumn == false)
                    {
                        this.closeChildWin(this.DataKbn); //子画面閉じる
                    }

                    switch (this.ViewModel.ViewType)
                    {
                        case 3:
                            this.setMeisaiColumnFix();
                            break;
                        default:
                            this.setMeisaiColumnNormal();
                            break;
                    }
                }
                else
                {
                    this.settingColumnIme();
                }

                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
                {
                    Win.KyouryokuGyoushaOnOff();
                }

                // In SHITA_MITSUMORI mode an open HasuWindow_Cell is closed before other detail
                // data is read.
                if (this.ShoriMode == SHORI_MODE.SHITA_MITSUMORI && this.HasuWindow_Cell != null && this.HasuWindow_Cell.IsLoaded)
                {
                    this.HasuWindow_Cell.Close();
                }

                #endregion

                #region 内訳明細データ取得
                WsMeisaiSelect wsMeisaiSelect = new WsMeisaiSelect
                {
                    BukenNo = this.BukenInfo.BUKEN_NO,
                    UchiwakeNo = this.CurrentNode.Tree.UCHIWAKE_NO,
                    TaishoMotoTeiKbn = 0,
                    IsGetMeisaiKohi = true,
                    IsGetMeisaiIshikimono = true,
                    IsGetGroupSimulation = (this.SimulationFunc == SIMILATION_FUNC.GROUP)
                };


                // With a parent detail open, the request asks for that detail group and keeps the
                // parent row. lockOyaMeisaiNo is cleared here.
                if (this.OyaMeisaiNo != null)
                {
                    wsMeisaiSelect.IsKaiMeisai = true;
                    wsMeisaiSelect.MeisaiNo = this.OyaMeisaiNo;
                    wsMeisaiSelect.IsOyaMeisaiRemove = false;
                    this.lockOyaMeisaiNo = false;
                }

                //下見時専門工事
                if (this.ShoriMode == SHORI_MODE.SHITA_MITSUMORI)
                {
                    wsMeisaiSelect.IsShtaMitsumoriGyosha = true;
                }

                // Assigned after the parent block, so topMeisaiNo wins over OyaMeisaiNo. For
                // example, OyaMeisaiNo 5 and topMeisaiNo 2 send MeisaiNo 2 with IsOyaMeisaiRemove
                // still false.
                if (this.topMeisaiNo != null)
                {
                    wsMeisaiSelect.IsKaiMeisai = true;
                    wsMeisaiSelect.MeisaiNo = this.topMeisaiNo;
                }
                else
                {
                    //下見自動見積時全ページ読込
                    if (this.ShoriMode == SHORI_MODE.SHITA_MITSUMORI)
                    {
                        // Only when no topMeisaiNo is set does SHITA_MITSUMORI request every page.
                        wsMeisaiSelect.IsKaiMeisaiAll = true;
                    }
                }

                // The split read is used only in KIHON mode. A deep copy of the request is kept
                // for the background pass, so that pass does not share the object given to
                // setMeisaiDataTopXAsync.
                if (isAsyncView == true && this.ShoriMode == SHORI_MODE.KIHON)
                {
                    setWsSel = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(wsMeisaiSelect);

                    // While the rest of the rows are pending, header amounts are cleared and the
                    // discount and target amounts become read-only. Row drag and column switching
                    // are turned off, and RunningAsyncView marks the state.
                    this.headerBindObject1.Clear();
                    this.headerBindObject1.NEBIKI_KG_READONLY = true;
                    this.headerBindObject1.MOKUHYO_KG_READONLY = true;
                    this.headerBindObject2.Clear();
                    this.headerBindObject2.NEBIKI_KG_READONLY = true;
                    this.headerBindObject2.MOKUHYO_KG_READONLY = true;
                    this.spread.RowDragMode = DragMode.None;
                    this.CanChangeHyojiretsu = false;
                    this.ViewModel.IsAllPanelAsyncViewAfter = false;
                    this.RunningAsyncView = true;
                    if (await this.setMeisaiDataTopXAsync(wsMeisaiSelect) == false) { return false; }
                }
                else
                {
                    // The full read path restores row drag and column switching, which the async
                    // path turned off.
                    this.resetRowDrag();
                    this.CanChangeHyojiretsu = true;
                    this.Win.ResetAllPanelAsyncViewAfter();
                    if (await this.setMeisaiDataAsync(wsMeisaiSelect) == false) { return false; }
                }
                #endregion

                setMeisaiKaisoKbn();

            }
            else if (this.CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN != null)
            {
                // Nodes of other kinds show nothing and skip the common refresh.
                return true;
            }

            #region 共通画面コントロール再設定
            // 処理モードにより設定するものを変える
            switch (this.ShoriMode)
            {
                // Only these three modes get extra grid setup; other modes get none.
                case SHORI_MODE.SHITA_MITSUMORI:
                    this.setShitaMitsumoriSpread();
                    break;

                case SHORI_MODE.SIMULATION:
                    this.setSimulationSpread();
                    break;

                case SHORI_MODE.UPDATE_TN_JIDO:
                    this.UpdateTankaJidoModel.SetUpdateTnJidoSpread();
                    break;
            }

            colLockRefresh();

            //出来高曲線集計
            switch (((App)System.Windows.Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.garretia:
                    // Only garretia passes requestAutoKaragyo through. The first argument is false
                    // only for the async view.
                    rebuildSpreadData(!isAsyncView, requestAutoKaragyo);
                    break;
                default:
                    rebuildSpreadData(!isAsyncView, false);
                    break;
            }

            //背景処理（再表示ボタン処理）解除
            bgSettingViewCancel();

            //現場管理費取得
            switch (((App)System.Windows.Application.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.teldalix:
                    // For teldalix, the site cost list is awaited after the grid rebuild, once for
                    // each call.
                    genbaKanrihiList_opcd6 = await getGenbaKanrihiAFS(this.BukenInfo.BUKEN_NO);
                    break;
            }
            #endregion

            // 内訳明細データ取得終了後の処理
            if (setWsSel != null)
            {
                // A fresh token source replaces the field. Its token only decides whether the
                // Task.Run delegate starts. Dispatcher.Invoke runs bgSettingViewAsync on the UI
                // thread, and the task it returns is not awaited, so this await ends once the call
                // is started.
                this.bgSettingViewCTS = new CancellationTokenSource();
                await System.Threading.Tasks.Task.Run(() =>
                {
                    this.Dispatcher.Invoke((Action)(() =>
                    {
                        this.bgSettingViewAsync(setWsSel);
                    }));
                }, bgSettingViewCTS.Token).ConfigureAwait(false);
            }
            else
            {
                // UI反映
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    // For belsavex the four steps run strictly in order. Each Wait blocks the
                    // calling thread until that step ends. The tax coloring needs
                    // setZeigakuKeiAwait to have finished first.
                    case ClientConstant.OPT_CODE.belsavex:
                        //必ず実行順を守る
                        // 金額増減チェックのキャッシュ作成
                        Task task1 = Task.Run(() => { TaskKingakuZougenGenerateCache(); });
                        task1.Wait();

                        // セルの着色処理 column
                        Task task2 = Task.Run(() => { TaskCellCoorgOption12Column(); });
                        task2.Wait();

                        // 税区分
                        await setZeigakuKeiAwait();

                        //セルの着色処理 tax
                        Task task3 = Task.Run(() => { TaskCellColorOption12Tax(); });
                        task3.Wait();
                        break;
                    default:
                        // The task is not awaited, so the method returns before the cache and
                        // coloring finish. Both steps run in order on the UI thread through the
                        // Dispatcher.
                        Task.Run(() =>
                        {
                            this.Dispatcher.Invoke((Action)(() =>
                            {
                                // 金額増減チェックのキャッシュ作成
                                TaskKingakuZougenGenerateCache();

                                // セルの着色処理
                                TaskCellColorOption();
                            }));
                        });
                        break;
                }
            }

            // Also reached for a node with no kind and no MEISAI_NO, where nothing was read.
            return true;
        }
    }
}
