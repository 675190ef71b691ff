/*
 * Handles the estimate panel's commands: mapping selected rows to allocation parameters,
 * unit-price registration, bulk quantity and count setting, edit-mode switching, and the
 * sub-estimate (contractor) workflow. Most commands end in refreshForRenewAsync or in PmMitCtrl
 * persistence calls, and the sub-estimate commands share state through ShitaMitControl
 * (GyoshaList, GyoshaMeisaiDetailList, HikakuMototeiKbn, UchiwakeStockChangeList) and
 * BukenInitData. ChangeShitaMitsumoriAsync and GyoshaRegistAsync reload BukenInitData before
 * anything reads it. Contractor writes go through renewGyoshaInfAsync, which builds its request
 * with createShitaMitsumoriWritePrm. A configuration value and a DALRIVO check choose between the
 * web-service write and the stock-based save.
 */
using GrapeCity.Windows.SpreadGrid;
using K_BH_CLIENT;
using K_COLLECTION_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Common;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using KClass = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    ///----------------------------------------------------------------------
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    ///----------------------------------------------------------------------
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region メソッド
        /// <summary>
        /// 選択されている行への振分選択単価を設定するものを返す
        /// </summary>
        /// <returns></returns>
        private IReadOnlyCollection<UdtChangeWarikakePrm> getChangeWarikakePrmForSelectSpread()
        {
            // An empty selection returns null rather than an empty list, so callers must check for
            // null before using the result.
            var selectItem = getSpreadSelectRangeViews(true);
            if (selectItem == null || selectItem.Count == 0)
            {
                return null;
            }

            // 対象の列を取得
            var columnName = ((GcSpreadGrid)this.spread).ActiveCell.Position.ColumnName;
            // The active cell's column decides the category for every selected row: its MototeiKbn
            // becomes OUT_MOTO_TEI_KBN on each parameter.
            var headerInfo = KClass.GetColumnHeaderInfo(columnName);

            // This stays null when the column has no MototeiKbn or has -1. Example: a column with
            // MototeiKbn 3 gives IN = BukenSeteiDetailDic[3].DEFAULT_TN_MOTO_TEI_KBN and OUT = 3,
            // while a -1 column gives IN = null and OUT = -1.
            int? tnKiteiMototeiKbn = null;
            if (headerInfo.MototeiKbn.HasValue)
            {
                if (headerInfo.MototeiKbn != -1)
                {
                    // 不能以外の場合は予定単価から変動区分を決める
                    tnKiteiMototeiKbn = this.BukenSeteiDetailDic[headerInfo.MototeiKbn].DEFAULT_TN_MOTO_TEI_KBN;
                }
            }

            // Any DataKbn other than UCHIWAKE or MEISAI returns this empty list, not null.
            var result = new List<UdtChangeWarikakePrm>();
            if (this.DataKbn == KClass.DATA_KBN.UCHIWAKE)
            {
                // The explicit cast requires the selection's view type to match DataKbn; a
                // mismatched list would throw InvalidCastException here.
                var uchiwakeViews = (List<VmUchiwakeView>)selectItem;
                result = uchiwakeViews.ConvertAll<UdtChangeWarikakePrm>(row => new UdtChangeWarikakePrm
                {
                    BUKEN_NO = row.UchiwakeKihon.BUKEN_NO,
                    UCHIWAKE_NO = row.UchiwakeKihon.UCHIWAKE_NO,
                    IN_MOTO_TEI_KBN = tnKiteiMototeiKbn,
                    OUT_MOTO_TEI_KBN = headerInfo.MototeiKbn,
                });
            }
            else if (this.DataKbn == KClass.DATA_KBN.MEISAI)
            {
                // Detail rows also carry MEISAI_NO, so each parameter targets a single line
                // instead of the whole breakdown.
                var meisaiViews = (List<VmMeisaiView>)selectItem;
                result = meisaiViews.ConvertAll<UdtChangeWarikakePrm>(row => new UdtChangeWarikakePrm
                {
                    BUKEN_NO = row.MeisaiKihon.BUKEN_NO,
                    UCHIWAKE_NO = row.MeisaiKihon.UCHIWAKE_NO,
                    MEISAI_NO = row.MeisaiKihon.MEISAI_NO,
                    IN_MOTO_TEI_KBN = tnKiteiMototeiKbn,
                    OUT_MOTO_TEI_KBN = headerInfo.MototeiKbn,
                });
            }

            return result;
        }
        /// <summary>
        /// 掛率再計算ボタン時の見積制御を行います。
        /// </summary>
        /// <returns>見積情報</returns>
        public async Task<bool> ReturnKakeritsuFuncAsync()
        {

            //見積データの再計算が必要なため変更日時セット
            if (!E010_Methods.CommitPanel(Win))
            {
                // A failed commit stops the command before the scroll position is saved or any
                // refresh happens.
                return false;
            }

            //-------------------------------------------------------------
            // 再表示前に見積書の位置を記憶（プライベートフィールdに保存）
            //-------------------------------------------------------------
            KSpGridPanelView spView = OriginalMethods.KGetPanelView(this.spread) as KSpGridPanelView;
            // The position is recorded before refreshForRenewAsync so that it reflects what the
            // user saw before the refresh.
            if (spView != null) { spView.KSaveScrollPos(); }

            //再表示ボタン実行
            bool redisplayResult = await refreshForRenewAsync();

            // The refresh outcome is passed through unchanged as the command result.
            return redisplayResult;
        }

        /// <summary>
        /// 作表処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> CreateHyoshi()
        {
            // Any path that reaches the final return has set this to true; a failed refresh exits
            // earlier with false.
            bool result = false;

            //再表示ボタンによる表示処理
            if (!await this.refreshForRenewAsync()) { return false; }

            //-------------------------------------------------------------
            // 再表示前の位置を記憶から復元
            // プライベートフィールドはKButtonクラスのイベントで作表時
            // 設定され現在のファイルのフィールドで保存される
            //-------------------------------------------------------------
            KSpGridPanelView spView = OriginalMethods.KGetPanelView(this.spread) as KSpGridPanelView;
            // The saved position is reapplied only after a successful refresh, because a failed
            // refresh returns before this line.
            if (spView != null) { spView.KRegayPos(); }

            result = true;

            return result;
        }

        /// <summary>
        /// 単価登録
        /// </summary>
        /// <returns></returns>
        public async Task<bool?> RegistTankaAsync()
        {
            // The three registration kinds are tried in this order. The first that returns true
            // triggers a refresh whose result is returned, and the later kinds are not attempted.
            if (this.PmMitCtrl.AssemblyTankaRegist(DataKbn, ViewModel))
            {
                return await this.refreshForRenewAsync();
            }
            if (this.PmMitCtrl.PartsTankaRegist(DataKbn, ViewModel))
            {
                return await this.refreshForRenewAsync();
            }
            if (this.PmMitCtrl.CommonTankaRegist(DataKbn, ViewModel))
            {
                return await this.refreshForRenewAsync();
            }
            // Null means no registration kind applied, which callers can tell apart from a false
            // refresh failure.
            return null;
        }

        /// <summary>
        /// 数量， 所数を一括で変更する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeSuryoShosuIkatsu()
        {
            // The work runs on a thread-pool thread; the cell refreshes are posted back through
            // the sheet's Dispatcher.
            return await Task.Run(() =>
            {
                var activeCellName = ((GcSpreadGrid)spread).ActiveCell.Position.ColumnName;

                // Only the two quantity/count columns are handled; any other active column returns
                // false with nothing changed.
                if (activeCellName != ETMeisaiIf.DB_SOZAI_SURYO_KISAN
                 && activeCellName != ETMeisaiIf.DB_SOZAI_SHOSU_KISAN)
                { return false; }

                // Starts at the last row index and is overwritten on every pass before the refresh
                // loop reads it.
                int max = spread.ActiveSheet.RowCount - 1;
                // There is one pass per selected range, and pass i is paired by position with
                // GyoshaList.ElementAt(i).
                int cnt = spread.ActiveSheet.SelectedRanges.Count;
                for (var i = 0; i < cnt; i++)
                {
                    // Deferred query over detail rows sharing the pass's contractor MOTO_TEI_KBN;
                    // it is evaluated when the foreach below enumerates it.
                    var mit = ShitaMitControl.GyoshaMeisaiDetailList.Where(record => record.MOTO_TEI_KBN == ShitaMitControl.GyoshaList.ElementAt(i).MOTO_TEI_KBN);
                    // The key prefix is built from the pass index. For example, pass 1 and
                    // MEISAI_NO 25 produce the lookup key "B1Q25" on the GetSuryo call.
                    var str = "B" + i;
                    var prmx = new SetEnvironmentPrm();
                    prmx.MITSUMORI_KIHON_LIST = ViewModel.MitsumoriKihonList;
                    // A fresh service is built for each pass from the current MitsumoriKihonList,
                    // and its Environment is then set per item.
                    var sgi = new KSpreadGrid_SouledoutSagyoIkatsuService(prmx);
                    switch (activeCellName)
                    {
                        case nameof(ETMeisaiIf.DB_SOZAI_SURYO_KISAN):
                            foreach (var item in mit)
                            {
                                //DALRIVO_Eが存在する時は計算不可
                                string thisHinbanCode = item.HINBAN_CD;
                                // Items whose part code satisfies ExistsDALRIVO_EnodeBH get no
                                // computed value. Their quantity (or count, in the branch below)
                                // is cleared to null and the item is skipped.
                                if (KHinbanCommon.ExistsDALRIVO_EnodeBH(thisHinbanCode)) 
                                { item.SOZAI_SURYO_KISAN = null; continue; }

                                // The null-to-"L" replacement is written onto the item itself, so
                                // it persists, and it happens before the filter; null rows are
                                // therefore processed like "L" rows.
                                if (item.NEXT_KOUTEI_TEXT == null)
                                { item.NEXT_KOUTEI_TEXT = "L"; }//DBの登録が字列なので、ここで入れる
                                // Rows with any other next-process text keep their existing
                                // quantity untouched.
                                if (item.NEXT_KOUTEI_TEXT != "L")
                                { continue; }
                                        // The comparison category is set from the pass's
                                        // contractor before GetSuryo reads the grid, so each
                                        // contractor's block is computed against its own category.
                                        sgi.Environment.HIKAKU_MOTOTEI_KBN = this.ShitaMitControl.GyoshaList.ElementAt(i).MOTO_TEI_KBN.ToString();
                                item.SOZAI_SURYO_KISAN = sgi.GetSuryo(str + "Q" + item.MEISAI_NO, spread);
                            }
                            break;
                        case nameof(ETMeisaiIf.DB_SOZAI_SHOSU_KISAN):
                            foreach (var item in mit)
                            {
                                //DALRIVO_Eが存在する時は計算不可
                                string thisHinbanCode = item.HINBAN_CD;
                                if (KHinbanCommon.ExistsDALRIVO_EnodeBH(thisHinbanCode)) 
                                { item.SHOSU_KISAN = null; continue; }

                                if (item.NEXT_KOUTEI_TEXT == null)
                                { item.NEXT_KOUTEI_TEXT = "L"; }//DBの登録が字列なので、ここで入れる
                                if (item.NEXT_KOUTEI_TEXT != "L")
                                { continue; }
                                // The count column is set to a fixed 1 instead of being read from
                                // the grid.
                                item.SHOSU_KISAN = 1;
                            }
                            break;
                    }
                    // The first pass uses the contractor's end row; later passes use the
                    // difference from the previous end row. Example: end rows 40 and 95 give 40 on
                    // pass 0 and 55 on pass 1. DISP_END_ROW.Value throws if the end row is null.
                    if (str == "B0") { max = ShitaMitControl.GyoshaList.ElementAt(i).DISP_END_ROW.Value; }
                    else { max = ShitaMitControl.GyoshaList.ElementAt(i).DISP_END_ROW.Value - max; }
                    // BeginInvoke queues the refresh without waiting, so the method can return
                    // true before these cells are redrawn.
                    spread.ActiveSheet.Dispatcher.BeginInvoke(new Action(() => {
                        for (var j = 0; j < spread.ActiveSheet.Columns.Count; j++)
                        {
                            for (var k = 0; k < max; k++)
                            {
                                // Each refresh covers rows 0 to max-1 of every column.
                                spread.ActiveSheet.RefreshCellValue(new CellRange(k, j));
                            }
                        }
                    }));
                    // Stores this contractor's end row so the next pass can subtract it.
                    max = ShitaMitControl.GyoshaList.ElementAt(i).DISP_END_ROW.Value;
                }
                return true;
            });
        }

        /// <summary>
        /// 内訳機号
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> setUchiwakeKigo()
        {
            // The callback clears the detail spread and both detail lists. When it runs is decided
            // inside EditUchiwakeNo.
            bool result = await this.PmMitCtrl.EditUchiwakeNo(() =>
            {
                this.ClearMeisaiSpread();
                this.ShitaMitControl.ClearMeisaiList();
                this.ShitaMitControl.ClearMeisaiViewList();
            });

            //編集モードの変更
            if (ViewModel.EditMode != E010_Common.EditMode.Editable)
            {
                // The mode is forced to Editable whatever EditUchiwakeNo returned, and the spread
                // display is switched to match.
                ViewModel.EditMode = E010_Common.EditMode.Editable;
                OriginalMethods.EditModeDisplay(this.spread, E010_Common.EditMode.Editable);
            }

            return result;
            
        }

        /// <summary>
        /// 画面の編集モードを変更します
        /// </summary>
        public async Task<bool> HenshumodeChange()
        {
            
            // A failed version check returns false before any mode change.
            if (!new VerCheck(this).Check()) return false;

            // Switching goes to Editable whenever the panel is in display mode or is not showing
            // breakdown data. Only the breakdown view in an editing state drops back to Display2.
            if (ViewModel.EditMode == E010_Common.EditMode.Display2 || DataKbn != KClass.DATA_KBN.UCHIWAKE)
            {
                ViewModel.EditMode = E010_Common.EditMode.Editable;
            }
            else
            {
                // Leaving the editable breakdown view discards the temporary data and rebuilds the
                // spread before the mode becomes Display2.
                await this.PmMitCtrl.DeleteTmpData();

                // TKD_KBの初回の編集モード切替でスプレッドから消えないように再構築する
                this.KRetryBuildSpread();

                ViewModel.EditMode = E010_Common.EditMode.Display2;
            }


            //見積書スプレッドでL3変化率対応
            OriginalMethods.EditModeDisplay(this.spread, ViewModel.EditMode);

            // Reached on both branches, after the spread display has been synced with the new
            // EditMode.
            return true;
        }

        /// <summary>
        /// 下見積を処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeShitaMitsumoriAsync()
        {
            //特定を再取得
            var niInitData = await BhRetMethods.GetNiInitData(CurrentNode.Tree.BUKKEN_NO, this.BukenInfo.SEKKEIBI, ((App)Application.Current).Project.Login.UserID);
            // The data is reloaded before confirmShitaMitsumori, which reads HanyoNameList from
            // it, and before the RegistShitaMitsumori check below.
            BukenInitData = niInitData;

            // 防サの下見積の初回のみ、特定元低区分の選択を行う
            if (!confirmShitaMitsumori())
            {
                // Cancelling the category choice leaves the temporary data, colors and edit mode
                // untouched.
                return false;
            }

            //見積データを一時データから復元
            await PmMitCtrl.RestoreSpreadFromTmp();

            // 再表示ではなく差分をクリアするように変更
            KSpGridPanelView spView = OriginalMethods.KGetPanelView(this.spread) as KSpGridPanelView;
            // Resetting the background colors replaces a full refresh, so only the difference
            // highlighting is cleared.
            if (spView != null) { spView.ResetBackColor(); }


            //事前データはここまで

            //見積モードの変更
            ViewModel.EditMode = E010_Common.EditMode.Display;

            // 防サ資材単価特別処理
            if (this.DataKbn == KClass.DATA_KBN.SHITA_MIT_BSK)
            {
                // Only the first sub-estimate for SHITA_MIT_BSK initializes material prices.
                // Afterwards SetTmpData overwrites the temporary copy so that a later restore
                // keeps the initialized values.
                if (BukenInitData.RegistShitaMitsumori == false)
                {// 初回のみ資材単価取得
                    // ストアド実行(仕上データから資材単価を初期化)
                    var rsltTankaSetItems = await this.allSetShizaiTanka();
                    // When initialization fails, false is returned with EditMode already set to
                    // Display and nothing saved.
                    if (rsltTankaSetItems == false)
                    {
                        // errorなら中断
                        return rsltTankaSetItems;
                    }

                    // 事前データを初期化しているので一時データを上書き
                    PmMitCtrl.SetTmpData();

                    // The spread's display mode is refreshed only on this first-time branch.
                    OriginalMethods.EditModeDisplay(this.spread, ViewModel.EditMode);
                }
            }

            //再表示ボタンによる表示ではないので、ちょっと処理を再現して再表示ボタンの場所まで

            //見積内容の保存
            this.PmMitCtrl.DataRefleshUchiwakeFromSpread((GcSpreadGrid)this.spread);
            // Spread values are first pulled into the model and then saved for the current
            // DataKbn.
            await this.PmMitCtrl.UpdateUchiwakeDetailAsync(this.DataKbn);

            return true;
        }

        /// <summary>
        /// 下見積を選択した時に特定元低区分を選択させる
        /// </summary>
        /// <returns></returns>
        private bool confirmShitaMitsumori()
        {
            E010_210_SelectMototeiKbn win = null;

            //折紙はLサイズ、標準はリバーサル、REDはP
            int?[] kakuteiSagyoBase = { 0, 1, 2 };
            // Under RALRETIA, entries whose HANYO_MEISHO_KBN is 0, 1 or 2 are not offered. For
            // example, a list with kinds 0, 1, 2 and 5 shows only 5.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.RALRETIA)
            {
                var hanyoNameList = BukenInitData.HanyoNameList.Where(kbn => !kakuteiSagyoBase.Contains(kbn.HANYO_MEISHO_KBN)).ToArray();
                win = new E010_210_SelectMototeiKbn(hanyoNameList);
            }
            else
            {
                win = new E010_210_SelectMototeiKbn(BukenInitData.HanyoNameList);
            }


            // Under the DALRIVO option no dialog is shown. The comparison category is fixed at 0,
            // or at 1 when IsTeiBuken_DALRIVO matches the estimate code. Because this check comes
            // after the window is built, that window is discarded.
            if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
            {
                // 定常/保守/補修画面からの遷移だった場合は「元低区分->企画」に変更
                win = null;

                var dalrivoCommon = new DALRIVO_common();
                int hikakuMototeiKbn = 0;                           // 企画
                if (dalrivoCommon.IsTeiBuken_DALRIVO(this.BukenInfo.MITSUMORICODE_TXT))
                {
                    hikakuMototeiKbn = 1;                           // 定常
                }
                // No dialog is shown on this path, so it always returns true.
                this.ShitaMitControl.HikakuMototeiKbn = hikakuMototeiKbn;

                return true;
            }

            // The dialog is owned by the host window and centered on it.
            win.Owner = Win;
            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // Anything except an explicit true result, such as cancel or closing the window,
            // returns false and leaves HikakuMototeiKbn unchanged.
            if (win.ShowDialog() != true)
            {
                return false;
            }

            // The chosen entry's HANYO_MEISHO_KBN becomes the comparison category used by later
            // sub-estimate processing.
            this.ShitaMitControl.HikakuMototeiKbn = win.ReturnValue.HANYO_MEISHO_KBN;

            return true;
        }

        /// <summary>
        /// 下見積作成
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> GyoshaRegistAsync()
        {
            //特定を再取得
            var niInitData = await BhRetMethods.GetNiInitData(this.CurrentNode.Tree.BUKKEN_NO, this.BukenInfo.SEKKEIBI, ((App)Application.Current).Project.Login.UserID);
            // The data is refreshed before the contractor write, just as in
            // ChangeShitaMitsumoriAsync.
            BukenInitData = niInitData;

            //業者の下見積情報を更新
            bool result = await renewGyoshaInfAsync();

            //資材単価を特定から取得する
            //防サは複数行に対応するため実施しない
            if (result && this.DataKbn != KClass.DATA_KBN.SHITA_MIT_BSK)
            {
                // Material prices are recalculated only after a successful write. If the
                // recalculation fails, false is returned even though the write has already been
                // stored.
                if (!await this.ChangeShizaiTanka())
                {
                    // 単価再計算失敗
                    return false;
                }
            }

            return result;
        }

        /// <summary>
        /// 業者名簡単削除処理
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> GyoshaClear()
        {
            bool result = false;

            // A count of -1 stops the command before anything is read from the spread.
            if (this.ShitaMitControl.GyoshaCount == -1) return false;

            //-------------------------------------------------------------
            // 現在のスプレッド内で必要な情報を再保存
            // 業者表記が残らないようにする
            //-------------------------------------------------------------
            if (!PmMitCtrl.DataRefleshUchiwakeFromSpread((GcSpreadGrid)this.spread, false))
            {
                // If the spread data cannot be pulled into the model, the command stops before any
                // contractor data is written.
                return result;
            }

            //下見積情報を更新(削除)
            result = await renewGyoshaInfAsync();

            // Returns the outcome of the update that writes the cleared contractor data.
            return result;
        }

        /// <summary>
        /// 業者情報更新
        /// </summary>
        /// <returns>処理結果</returns>
        private async Task<bool> renewGyoshaInfAsync()
        {
            bool result = false;
            // A null request (missing list or node, or nothing to write) returns false before the
            // configuration is read.
            var wsPrm = createShitaMitsumoriWritePrm();
            if (wsPrm == null) return false;

            // The flag starts as false and is set to true by the branches below, in which case
            // writeShitaMitsumoriAsync is the path taken.
            bool KamokubetsuFlag = false;
            //NKB処理
            var comConfig = new COMPASS_CLIENT_CUSTOM.COMPASS_ConfigST();
            // The configuration is reloaded on every call, so a changed setting takes effect on
            // the next update.
            comConfig.GetConfig();
            if (comConfig.Kamokubetsu == 0)//科目別でレイアウト表示
            {
                KamokubetsuFlag = true;
            }

            //元道企画ファイルの場合、キャンセル押下時は元道企画を変更しないようにする
            var dalrivo = new DALRIVO_common();
            if (dalrivo.IsCommon_DALRIVO(this.CurrentNode, BukenInfo.KOUJI_NO))
            {
                KamokubetsuFlag = true;
            }
            if (KamokubetsuFlag)
            {
                // Only this branch uses wsPrm. The other path saves from
                // ShitaMitControl.UchiwakeStockChangeList, although wsPrm still had to be non-null
                // to get here.
                result = await this.writeShitaMitsumoriAsync(wsPrm);
            }
            else
            {
                result = await this.renewGyoshaInfAsyncKamokubetsu();
            }   



            return result;
        }

        /// <summary>
        /// 業者情報更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> renewGyoshaInfAsyncKamokubetsu()
        {
            bool result = false;

            // Every save in this path is issued with the Shinki status.
            var updCode = K_Update_Status.Shinki;
            // A null result means nothing is saved and false is returned.
            var resultDbctrl = await BhRetMethods.S_U_D_VActU013(UdtHelperSaveU012.CreateCriteriaSet(this.CurrentNode.Tree.BUKKEN_NO));

            if (resultDbctrl != null)
            {
                // One controller is built before the loop and reused, so after the loop it holds
                // the last item's settings.
                var uDaoStockController = new D_StockController(this.CurrentNode.Tree.BUKKEN_NO, updCode, resultDbctrl.DateKousinTime, CurrentNode);

                List<E010_ShitaMitsumoriControl.UchiwakeStockChange> stockChangeList = new List<E010_ShitaMitsumoriControl.UchiwakeStockChange>();

                // Each pending breakdown stock change is saved separately and rebuilt from the
                // service's response.
                foreach (var item in ShitaMitControl.UchiwakeStockChangeList)
                {
                    E010_ShitaMitsumoriControl.UchiwakeStockChange stockChange = new E010_ShitaMitsumoriControl.UchiwakeStockChange();

                    var addWCriteria = new D_StockAddWCriteria();

                    addWCriteria.UCHIWAKE_KEY_Arry = item.Keylist;
               
                    var result2 = await BhRetMethods.S_U_D_VAdlU017(UdtHelperSaveU012.CreateStockSet(this.CurrentNode.Tree.BUKKEN_NO, item.StockList, addWCriteria));

                    D_StockResult StockResult = result2 as D_StockResult;

                    // The item's stock list is replaced by the rows the service returned.
                    item.StockList = StockResult.CriteriaList_Stock;

                    // The top number is taken from the first returned stock row and stored on the
                    // new entry.
                    var row2 = StockResult.CriteriaList_Stock.FirstOrDefault().MITSUMORI_TOP_NO;
                    // The latest returned update time is kept on resultDbctrl after each save.
                    resultDbctrl.DateKousinTime = StockResult.MITSUMORI_DATE_KOUSHIN_TIME;

                    uDaoStockController.SetBukenKousinProcess = ModifiKosinProcess.MitsumoriSaved;
                    uDaoStockController.KousinCD = null;
                    // These properties are overwritten on each iteration, so IUD_Stock works with
                    // the last item's result.
                    uDaoStockController.MitsumoriData = StockResult;
                    stockChange.Stock = item.StockList;
                    stockChange.HINBAN_FULL = null;
                    stockChange.Top_No = row2;
                    stockChangeList.Add(stockChange);
                    // Becomes true once any item is processed. An empty change list leaves it
                    // false, and IUD_Stock is not called.
                    result = true;
                }
                // The pending list is replaced by the rebuilt entries, whose HINBAN_FULL is
                // cleared to null.
                ShitaMitControl.UchiwakeStockChangeList = stockChangeList;
                if (result == true)
                {
                    await uDaoStockController.IUD_Stock();
                }
            }
        

            return result;
        }

        /// <summary>
        /// 業者情報収集
        /// </summary>
        /// <returns></returns>
        private WsWriteShitaMitsumoriPrm createShitaMitsumoriWritePrm()
        {
            // Missing contractor data or no current node returns null, which renewGyoshaInfAsync
            // turns into false.
            if (this.ShitaMitControl.GyoshaList == null || CurrentNode == null)
            {
                //DataError
                return null;
            }

            var result = new WsWriteShitaMitsumoriPrm();
            result.UchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO;

            // Only contractors with an UPDATE_CD are sent, including those marked "D" for
            // deletion.
            var shitaMitsumoriGyoshaList = ShitaMitControl.GyoshaList
                .Where(A => A.UPDATE_CD != null)
                .ToList();
            result.ShitaMitsumoriGyoshaList = shitaMitsumoriGyoshaList;

            // Changed detail rows are joined to contractors on MOTO_TEI_KBN and kept unless their
            // contractor is marked "D". A row matching two contractors appears twice.
            var detailList = new List<UdtIOMeisaiDetail>();

            //更新分
            detailList = ShitaMitControl.GyoshaMeisaiDetailList
                .SelectMany(A => ShitaMitControl.GyoshaList.Where(C => A.MOTO_TEI_KBN == C.MOTO_TEI_KBN),
                    (A, B) => new { A, B })
                .Where(A => A.A.UPDATE_CD != null
                         && A.B.UPDATE_CD != "D")
                .Select(A => A.A).ToList();
                

            // Already-stored rows (CREATE_DT set) that belong to a contractor marked "D" become
            // deletion rows.
            var listMeisaiDelete = ShitaMitControl.MeisaiViewDetailOnly
                .SelectMany(A => ShitaMitControl.GyoshaList.Where(C => A.MOTO_TEI_KBN == C.MOTO_TEI_KBN),
                    (A, B) => new { A, B })
                .Where(A => A.A.CREATE_DT != null && A.B.UPDATE_CD == "D")
                .Select(A => A.A).ToList();

            //削除情報を付与
            foreach (var item in listMeisaiDelete)
            {
                // The flag is set on the shared row objects, so it remains in MeisaiViewDetailOnly
                // after this call.
                item.UPDATE_CD = "D";
            }

            // Updates come first, followed by deletions. Example: one "D" contractor with two
            // stored rows yields both rows flagged "D".
            var detailDelList = detailList.Concat(listMeisaiDelete);
            result.MeisaiDetailList = detailDelList.ToArray();

            // When there is nothing to write, null is returned so that no web-service call is
            // made.
            if (result.MeisaiDetailList.Count() == 0 && result.ShitaMitsumoriGyoshaList.Count() == 0)
            {
                return null;
            }

            return result;
        }


        /// <summary>
        /// 画面上の業者が指定した特定元低抵分と一致するかを確認する
        /// </summary>
        /// <param name="motoTei">特定元低区分</param>
        /// <returns></returns>
        private bool checkShitamiGyoshaMototei(int? motoTei)
        {
            // Returns true when at least one contractor on screen has the given MOTO_TEI_KBN.
            var result = false;

            var shitaGyoshaInf = this.ShitaMitControl.GyoshaList
                .Where(x => x.MOTO_TEI_KBN == motoTei);

            if (shitaGyoshaInf.Any())
            {// 1行でもあればOK
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns true when MeisaiViewDetailOnly holds at least one row with this MEISAI_NO; how
        /// many match does not matter.
        /// </summary>
        private bool checkSameMeisai(long? meisaiNo)
        {
            var result = false;
            var meisaiInf = this.ShitaMitControl.MeisaiViewDetailOnly
                .Where(x => x.MEISAI_NO == meisaiNo);

            if (meisaiInf.Any())
            {// 1行でもあればOK
                result = true;
            }

            return result;
        }
        #endregion
    }
}
