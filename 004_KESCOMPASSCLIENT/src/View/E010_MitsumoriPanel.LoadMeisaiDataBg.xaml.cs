// Background load of the line items (LoadMeisaiDataBg) and its UI update (showOpenedBrowsingBgAsync).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Windows.Controls;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using R = K_ESCOMPASS_CLIENT.Resource;
using CL = BRATEFEN.Common;
using KCD = SYMETEC_COMMON_LIB.DataObject;
using KCU = SYMETEC_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using WS_N = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_COMMON = K_ESCOMPASS_COMMON_LIB.Common;
using K_COMMON_D = K_ESCOMPASS_COMMON_LIB.DataObject.Define;
using K_COMMON_UD = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_COMMON_VM = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using KC = K_ESCOMPASS_CLIENT.Common;
using KCIM = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Loads one set of line items from the server and fills the five calculation lists. It
        /// then numbers rows within each parent, builds the view rows and appends them to
        /// MeisaiView. Every exit path goes through the finally block. Cancellation is checked
        /// between steps, so a superseded load stops at the next check and leaves the work done so
        /// far in place.
        /// </summary>
        private async void LoadMeisaiDataBg(WS_N.WsMeisaiSelect wsSel)
        {
            // Both the spread and the cancellation source are copied into locals, so every later
            // check and the finally block use the source this call started with, even if the field
            // is replaced meanwhile.
            var bgSpread = this.spread;
            var ctsView = this.bgSettingViewCTS;
            DispatcherOperation dispTask = null;
            try
            {
                // A null result shows the error dialog and returns; the finally block still
                // releases the cancellation source.
                var wsData = await this.getMeisaiDataAsync(wsSel);
                if (wsData == null)
                {
                    MessageBox.Show(this.Win, R.Message.EZ999_011, R.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // With no rows from the server, filling is skipped, but renumbering, amounts and
                // the DataContext reset still run before the empty-result branch further down.
                if (wsData.MeisaiList.Count() > 0)
                {
                    //余剰データの削除
                    this.removeSpareMeisaiData(wsData);

                    try
                    {
                        // キャンセルreturn
                        if (ctsView.Token.IsCancellationRequested)
                        {
                            return;
                        }

                        // The flag stays true only while the lists are filled; the finally below
                        // resets it on normal exit, on the cancel return and on a failing fill.
                        this.MitsumoriCalc.MeisaiAddingFlg = true;

                        try
                        {
                            // Each delegate adds to a different list, so no two run against the
                            // same collection; Parallel.Invoke reports any failure as an
                            // AggregateException after all delegates end.
                            Parallel.Invoke(
                                () => wsData.MeisaiList.ForEach(x_wsMeisai => this.MitsumoriCalc.MeisaiCalc.MeisaiList.Add(x_wsMeisai)),
                                () => wsData.MeisaiKotei.ForEach(x_wsKotei => this.MitsumoriCalc.KoteiCalc.KoteiList.Add(x_wsKotei)),
                                () => wsData.MeisaiDetailList.ForEach(x_wsMeisaiDetail => this.MitsumoriCalc.MeisaiDetailCalc.MeisaiDetailList.Add(x_wsMeisaiDetail)),
                                () => wsData.MeisaiRevision.ForEach(x_wsMeisaiRevision => this.MitsumoriCalc.MeisaiRevisionCalc.MeisaiRevisionList.Add(x_wsMeisaiRevision)),
                                () => wsData.MeisaiCnvKotei.ForEach(x_wsMeisaiCnvKotei => this.MitsumoriCalc.MeisaiCnvKoteiCalc.MeisaiCnvKoteiList.Add(x_wsMeisaiCnvKotei)));
                        }
                        catch
                        {
                            // A failure in any fill delegate goes on to the outer catch; the flag is
                            // still reset by the enclosing finally.
                            throw;
                        }
                    }
                    finally
                    {
                        // The null check keeps the finally block itself from throwing when
                        // MitsumoriCalc is null by this point.
                        if (this.MitsumoriCalc != null) 
                        {
                            this.MitsumoriCalc.MeisaiAddingFlg = false;
                        }
                    }
                }

                // キャンセルreturn
                if (ctsView.Token.IsCancellationRequested)
                {
                    return;
                }

                // The parent numbers are taken from the whole calc list, not just the new rows.
                // DefaultIfEmpty gives one default entry for an empty list, so the loop runs once
                // and matches nothing.
                var oyaNoList = this.MitsumoriCalc.MeisaiCalc.MeisaiList.Select(x_Mei => x_Mei.OYA_NO).DefaultIfEmpty().Distinct().ToArray();
                foreach (var oyaNo in oyaNoList)
                {
                    // キャンセルreturn
                    if (ctsView.Token.IsCancellationRequested)
                    {
                        return;
                    }
                    var orderedMeis = (from mei in this.MitsumoriCalc.MeisaiCalc.MeisaiList
                                       where (mei.OYA_NO == oyaNo)
                                       orderby mei.EDA_NO
                                       select mei).ToArray();
                    // DISP_NO is the 1-based position within the parent, ordered by EDA_NO; for a
                    // parent with EDA_NO 3 and 1, the EDA_NO 1 row gets DISP_NO 1 and the EDA_NO 3
                    // row gets 2.
                    for (int i = 0; i < orderedMeis.Count(); i++)
                    {
                        orderedMeis.ElementAt(i).DISP_NO = i + 1;
                    }
                }

                // The update flag is cleared after this method's own writes to the lists above.
                this.MitsumoriCalc.DataUpdateFlg = false;

                if (wsData.MeisaiList.Count() > 0)
                {
                    // キャンセルreturn
                    if (ctsView.Token.IsCancellationRequested)
                    {
                        return;
                    }

                    // The three delegates are independent. The third creates one M_CONFIG and
                    // gives the same instance to four calculators, so they share it rather than
                    // holding separate copies.
                    Parallel.Invoke(
                        // 補正
                        () => this.handlingKaisoData(wsData),
                        // 画面表示用のデータを作成
                        () => this.LoadMeisaiDataHandlingMonitor(wsData),
                        () =>
                        {
                            M_CONFIG m_config = new M_CONFIG();
                            this.MitsumoriCalc.MeisaiCalc.Config = m_config;
                            this.MitsumoriCalc.MeisaiRevisionCalc.ConfigModoshi = m_config;
                            this.MitsumoriCalc.MeisaiCnvKoteiCalc.MasterConfig = m_config;
                            this.MitsumoriCalc.KoteiCalc.MasterConfig = m_config;
                        });
                }


                // キャンセルreturn
                if (ctsView.Token.IsCancellationRequested)
                {
                    return;
                }
                // The table is rebuilt on each load, keyed by HANYO_MEISHO_KBN; Dictionary.Add
                // throws on a repeated key, and the outer catch rethrows that unless the window is
                // closing.
                this.OldKingaku = new System.Collections.Generic.Dictionary<int?, Model.E010_MitsumoriCommon.TotalKingaku>();
                foreach (var oldKin in ViewModel.MototeiList)
                {
                    var val = new Model.E010_MitsumoriCommon.TotalKingaku();
                    val.MototeiKbn = oldKin.HANYO_MEISHO_KBN;

                    // 今まで保持していた改装以外の差額＋親明細で登録されている改装の金額
                    var sirDetail = this.MitsumoriCalc.OyaUchiwakeDetail.Where(row => row.NENDO.EqualsValue(K_COMMON.Util.KOTO_INT(this.ViewModel.CurrentNendo))
                                                                    && row.MSP_ID.EqualsValue(this.MitsumoriCalc.MitsumoriId)
                                                                    && row.HINMEI_BLOCK_KBN.EqualsValue(K_COMMON_D.Sirable.HinmeiBlockKbn.NOWORK));

                    // 改装金額
                    val.Kingaku = this.MitsumoriCalc.GetMeisaiKaisoKingaku(this.originalMeisaiKihon, this.originalMeisaiDetail, null, null, val.MototeiKbn);

                    // Example: a kaiso amount of 1000 and a first matching KINGAKU of 200 give
                    // 1200, while a kaiso amount of 0 stays 0 and no detail amount is added.
                    if (val.Kingaku != 0)
                    {
                        val.Kingaku += this.MitsumoriCalc.CnvDec(sirDetail.Select(row => row.KINGAKU).DefaultIfEmpty().First());
                    }
                        this.OldKingaku.Add(val.MototeiKbn, val);
                   
                }

                // The calc object receives the same dictionary instance, not a copy.
                this.MitsumoriCalc.OldKingaku = this.OldKingaku;

                // Setting DataContext to null and back makes the bindings read ViewModel again;
                // this runs on the spread's dispatcher.
                dispTask = bgSpread.Dispatcher.BeginInvoke(new Action(() =>
                {
                    this.DataContext = null;
                    this.DataContext = this.ViewModel;
                }));
                try
                {
                    // キャンセルreturn
                    if (ctsView.Token.IsCancellationRequested)
                    {
                        return;
                    }
                    // An aborted dispatcher operation surfaces as OperationCanceledException and
                    // is treated like a cancel.
                    await dispTask;
                }
                catch (OperationCanceledException)
                {
                    return;
                }

                // For an empty result, only the two flags are set and the mode-specific refresh is
                // queued; no view rows are built.
                if (wsData.MeisaiList.Count() == 0)
                {
                    dispTask = bgSpread.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        this.KoutujiAto.SetValue(true);
                        this.IntuujiAto.SetValue(true);
                    }));
                    try
                    {
                        await dispTask;
                    }
                    catch (OperationCanceledException)
                    {
                        return;
                    }

                    if (this.ShoriMode == KCIM.SHORI_MODE.GYOUSHABETSU)
                    {
                        // Task.Run is not awaited, so the return below can happen before the
                        // dispatcher call runs.
                        Task.Run(() => this.spread.Dispatcher.Invoke(() =>
                        {
                            this.commonForElementDisable();
                        }));
                    }
                    else
                    {
                        Task.Run(() => this.spread.Dispatcher.Invoke(() =>
                        {
                            this.TaiouOkurisakiSyousaiChanged();
                        }));
                    }
                    return;
                }
                // These are the rows whose KBN is one of the four listed values. If the first
                // server row is not among them, the method stops before building view rows.
                var wsMeisaiArgs = wsData.MeisaiList.Where(x => x.KBN.EqualsAny(K_COMMON_D.Record.EdbnKbn.VALUE_1, K_COMMON_D.Record.EdbnKbn.KOUSEI_KANRI, K_COMMON_D.Record.EdbnKbn.TEKIYO, K_COMMON_D.Record.EdbnKbn.TEKIYO_AMOUNT)).ToArray();
                if (!wsMeisaiArgs.Contains(wsData.MeisaiList.FirstOrDefault()))
                {
                    return;
                }

                // キャンセルreturn
                if (ctsView.Token.IsCancellationRequested)
                {
                    return;
                }

                // The returned rows are not yet in MeisaiView; they are appended one by one near
                // the end.
                var newData = await this.createMeisaiViewForBg(wsData, wsMeisaiArgs);

                this.isWaitingHeaderLoad = false;

                if (this.ShoriMode == KCIM.SHORI_MODE.GYOUSHABETSU)
                {
                    Task.Run(() => this.spread.Dispatcher.Invoke(() =>
                    {
                        this.commonForElementDisable();
                    }));
                }
                else
                {
                    Task.Run(() => this.spread.Dispatcher.Invoke(() =>
                    {
                        this.TaiouOkurisakiSyousaiChanged();
                    }));
                }

                // キャンセルreturn
                if (ctsView.Token.IsCancellationRequested)
                {
                    return;
                }
                if (this.MeisaiView == null)
                {
                    return;
                }

                var syocnt = this.MeisaiView.Count;
                bool hasWaitSyncData = newData.Any();

                try
                {
                    await bgSpread.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // The bounds check stops the indexer from going past MeisaiRowIndexs.
                        // Example: flags [true,false,true] with non-divider rows at ROW_INDEX_ALL
                        // 0, 2 and 5 give 2, because 5 is out of range. Rows with ISDIV true or
                        // GYO_KBN 1 are not counted.
                        this.ClosedBoundCount = (from x in this.MeisaiView
                                                 where x.ROW_INDEX_ALL < this.textblockExStirngclientHeaderEx.MM.MeisaiRowIndexs.Count
                                                    && this.textblockExStirngclientHeaderEx.MM.MeisaiRowIndexs[x.ROW_INDEX_ALL] == true
                                                 where x.ISDIV == false && x.GYO_KBN != 1
                                                 select x).Count();
                        // The header gets the collection reference before newData is appended, so
                        // the appended rows reach it through the same object.
                        this.textblockExStirngclientHeaderEx.CashedMeisaiViews = this.MeisaiView;
                    }));
                }
                catch (OperationCanceledException)
                {
                    return;
                }

                if (hasWaitSyncData)
                {
                    // Cancellation is checked before each add, so a cancel partway through leaves
                    // only part of newData in MeisaiView.
                    foreach (var item in newData)
                    {
                        if (ctsView.Token.IsCancellationRequested)
                        {
                            return;
                        }
                        this.MeisaiView.Add(item);
                    }
                }
            }
            catch (Exception ex)
            {
                // While the window is closing, any failure is dropped; otherwise it is rethrown.
                if (this.Win.IsClosing)
                {
                    return;
                }
                throw ex;
            }
            finally
            {
                // Only the load whose source is still the panel's current one restores drag mode
                // and clears the running state. The header and panels are re-enabled only when
                // there was no cancel, no tree change and no other async read.
                if ((MitsumoriCalc != null) && (this.bgSettingViewCTS != null) && (this.bgSettingViewCTS.Equals(ctsView)))
                {
                    this.rowDragModoOn();
                    this.bgSettingViewCTS = null;
                    this.RunningAsyncView = false;

                    if (!ctsView.Token.IsCancellationRequested && !this.IsTreeChanging && !this.IsAsyncReadProcessing())
                    {
                        this.Win.ResetAllPanelAsyncViewAfterAsync();
                        this.changeHeaderEnable(true);
                    }
                }
                // Each call disposes its own source whether or not it still owned the field; the
                // field was already cleared above when it did.
                ctsView.Dispose();
                ctsView = null;
            }
        }

        /// <summary>
        /// Queues setBrowsingData on the spread's dispatcher, and MeisaiView.Count is read when
        /// that call runs. Returns true when the call completed and false when the operation was
        /// aborted.
        /// </summary>
        private async Task<bool> showOpenedBrowsingBgAsync()
        {
            var waitShowBrowing = this.spread.Dispatcher.BeginInvoke(new Action(() =>
            {
                this.setBrowsingData(this.MeisaiView.Count, true);
            }));
            try
            {
                await waitShowBrowing;
                return true;
            }
            catch (OperationCanceledException)
            {
                return false;
            }
        }
    }
}
