/*
 * Handles the rounding adjustment dialog for breakdown and detail rows of the estimate panel, and
 * the passing of rounding settings down to lower levels. CheckToShowHasuChoseiWindow opens the
 * dialog only when the selection is one rate or quantity column, the system type is estimate, the
 * user can edit and the active cell is unlocked. The target detail numbers come from the dialog
 * cell's view model. The public ChangeUnderLevelTnRtHasuChoseiAsync overloads end in calls that
 * hand the panel's breakdown and detail data to the view model. The restore methods write the
 * values saved in orijinalHasu back onto the current rows.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 端数調整設定画面に送る、内訳行/明細行の明細番号を所得する。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<long?> getHasuWindowTargetMeisaiNo()
        {
            // Returns null when the dialog cell, its view model or its number list is missing, so
            // callers must allow for null.
            if (HasuWindow_Cell != null && HasuWindow_Cell.vm != null)
            {
                if (HasuWindow_Cell.vm.MeisaiNoList != null)
                {
                    return HasuWindow_Cell.vm.MeisaiNoList;
                }
            }
            return null;
        }

        /// <summary>
        /// 端数調整設定画面の対象行について、子階層の端数調整設定を変更
        /// </summary>
        /// <param name="kSpread"></param>
        /// <returns></returns>
        public async System.Threading.Tasks.Task ChangeUnderLevelTnRtHasuChoseiAsync(KSpreadGrid kSpread)
        {
            // The filter is lazy and only runs when ToList below enumerates it, and the lambda
            // fetches the target number list again for each detail row.
            var _targetMeisaiCollection = MeisaiData.MeisaiList.Where(x => this.getHasuWindowTargetMeisaiNo().Contains(x.MEISAI_NO));
            // 中断リストを取得 明細行内訳行合同
            var _interruptionUchiwakeList = _targetMeisaiCollection.Select(x => x.UCHIWAKE_NO).ToList();

            // Passes the breakdown numbers of the matched rows, which the comment above calls the
            // interruption list, together with the target detail numbers.
            await this.changeUnderLevelTnRtHasuChoseiAsync(kSpread, _interruptionUchiwakeList, this.getHasuWindowTargetMeisaiNo());
        }
        /// <summary>
        /// 子階層の端数調整設定を変更
        /// Vm初期化時
        /// </summary>
        /// <returns></returns>
        public async System.Threading.Tasks.Task ChangeUnderLevelTnRtHasuChoseiAsync(IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            // Passes every breakdown and detail view rather than only the targets; prmCutSource
            // supplies the keys that go with them.
            await this.changeUnderLevelTnRtHasuChosei(this.UchiwakeData.VmUchiwakeViewAll, this.MeisaiData.VmMeisaiViewAll, prmCutSource);
        }

        /// <summary>
        /// 明細行、内訳行の単価区分を、汎用→改定のみ、に変更したとき
        /// 下層の端数調整設定を更新し、子階層の端数調整設定を変更する
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task changeUnderLevelTnRtHasuChoseiAsync(WsUpdateTankaRtHasuChosei parameter)
        {
            // The server update is awaited before the local change runs, so the two steps happen
            // in that order, and its boolean result is dropped here.
            await setUnderLevelTankaRtHasuChoseiAsync(parameter);
            await ChangeUnderLevelTnRtHasuChoseiAsync(new[] { new UdtKeyBukenUchiwakeMeisaiPrm()
            {
                // Only the property number and revision are set, so the key names the whole
                // revision and leaves the other key fields at their defaults.
                BUKEN_NO = parameter.BukenNo,
                BUKEN_REV_NO = parameter.BukenRevNo,
            } });
        }
    /// <summary>
    /// 数量端数設定を元の値に戻す
    /// </summary>
    private void restoreSuryoHasu()
        {
            // If any saved entry has a breakdown number, every entry is treated as a breakdown
            // row; otherwise every entry is matched to a detail row by MeisaiNo.
            if (orijinalHasu.Where(x => x.UchiwakeNo != null).Any())
            {
                foreach (var item in orijinalHasu)
                {
                    //現在のVMの内訳情報を検索
                    var _uchiwakeInf = this.UchiwakeData.UchiwakeList.Where(x => x.UCHIWAKE_NO == item.UchiwakeNo).FirstOrDefault();
                    // A saved entry with no matching row in the current list is skipped without
                    // notice.
                    if (_uchiwakeInf != null)
                    {
                        _uchiwakeInf.UCHIWAKE_SU_MARUME_KBN = item.SuMarume;
                        _uchiwakeInf.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = item.SuShosuKeta;
                        // "U" marks the row as updated after its rounding kind and decimal digits
                        // are put back.
                        _uchiwakeInf.UPDATE_CD = "U";
                    }
                }
            }
            else
            {
                foreach (var item in orijinalHasu)
                {
                    //現在のVMの明細情報を検索
                    var _meisaiInf = this.MeisaiData.MeisaiList.Where(x => x.MEISAI_NO == item.MeisaiNo).FirstOrDefault();
                    if (_meisaiInf != null)
                    {
                        _meisaiInf.MEISAI_SU_MARUME_KBN = item.SuMarume;
                        _meisaiInf.MEISAI_SU_MARUME_SHOSU_KETA_KBN = item.SuShosuKeta;
                        _meisaiInf.UPDATE_CD = "U";
                    }
                }
            }
        }
        /// <summary>
        /// TN_率端数調整コードを元の値に戻す
        /// </summary>
        private void restoreTankaHasu()
        {
            // Uses the same breakdown-or-detail rule as restoreSuryoHasu, but only entries whose
            // kaiAriFlg is set are restored.
            if (orijinalHasu.Where(x => x.UchiwakeNo != null).Any())
            {
                foreach (var item in orijinalHasu)
                {
                    //現在のVMの内訳情報を検索
                    if (item.kaiAriFlg)
                    {
                        var _uchiwakeInf = this.UchiwakeData.UchiwakeList.Where(x => x.UCHIWAKE_NO == item.UchiwakeNo).FirstOrDefault();
                        if (_uchiwakeInf != null)
                        {
                            _uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD = item.TnHasuChoseiCD;
                            _uchiwakeInf.UPDATE_CD = "U";
                        }
                    }
                }
            }
            else
            {
                foreach (var item in orijinalHasu)
                {
                    if (item.kaiAriFlg)
                    {
                        //現在のVMの明細情報を検索
                        var _meisaiInf = this.MeisaiData.MeisaiList.Where(x => x.MEISAI_NO == item.MeisaiNo).FirstOrDefault();
                        if (_meisaiInf != null)
                        {
                            // For detail rows the saved code is written to HASU_CHOSEI_CD.
                            _meisaiInf.HASU_CHOSEI_CD = item.TnHasuChoseiCD;
                            _meisaiInf.UPDATE_CD = "U";
                        }
                    }
                }
            }
        }


        /// <summary>
        /// HasuChoseiWindows開ける機能
        /// </summary>
        /// <param name="kSpread"></param>
        public void CheckToShowHasuChoseiWindow(KSpreadGrid kSpread)
        {
            // Appending 1 gives a column name fragment, the key followed by "1"; Contains below
            // then matches any column whose name includes it.
            string _uchiwakeTnRitu = E010_MitsumoriCommon.KEY_UCHIWAKE_TN_RT + 1.ToString();
            string _uchiwakeSuryou = E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RT + 1.ToString();
            string _meisaiTnRitu = E010_MitsumoriCommon.KEY_MEISAI_TN_RT + 1.ToString();
            string _meisaiSuryou = E010_MitsumoriCommon.KEY_MEISAI_SU_RT + 1.ToString();

            // Every selected range must be one column wide, but only the first range's column is
            // compared with the four name fragments.
            if (kSpread.SelectedRanges.All(x => x.ColumnCount == 1))
            {
                if (kSpread.Columns[kSpread.SelectedRanges[0].Column].Name.Contains(_uchiwakeTnRitu)
                    || kSpread.Columns[kSpread.SelectedRanges[0].Column].Name.Contains(_uchiwakeSuryou)
                    || kSpread.Columns[kSpread.SelectedRanges[0].Column].Name.Contains(_meisaiTnRitu)
                    || kSpread.Columns[kSpread.SelectedRanges[0].Column].Name.Contains(_meisaiSuryou))
                {
                    // The dialog is offered only when the application runs as the estimate system
                    // type.
                    if (((App)System.Windows.Application.Current).SystemType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.SystemType.MITSUMORI)
                    {//見積
                        if (CanEdit)
                        {//編集権がある時
                            // The lock test looks at the active cell, not at every cell in the
                            // selected range.
                            if (kSpread.ActiveCell.InheritedLocked == false)
                            {//含んで ロックされてない
                                // BeginInvoke queues the dialog on the dispatcher, so this method
                                // returns before the window is shown.
                                this.Dispatcher.BeginInvoke(new Action(() =>
                                {
                                    this.HasuWindow_Cell_Show(kSpread);
                                }));
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 子階層の端数調整設定を変更
        /// 下層条件変更時
        /// </summary>
        /// <param name="vmUchiwakeCollection"></param>
        /// <param name="vmMeisaiCollection"></param>
        /// <returns></returns>
        private async System.Threading.Tasks.Task changeUnderLevelTnRtHasuChosei(IEnumerable<VmUchiwakeView> vmUchiwakeCollection, IEnumerable<VmMeisaiView> vmMeisaiCollection,IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmCutSource)
        {
            // Hands the view collections and the panel's breakdown and detail data holders to the
            // view model, which applies the code change to the lower levels.
            await this.ViewModel.changeHasuChoseiCodeLowerLevel(vmUchiwakeCollection, vmMeisaiCollection, this.UchiwakeData, this.MeisaiData, prmCutSource);

        }


        
    /// <summary>
    /// 明細行、内訳行の単価区分を、汎用→改定のみ、に変更したとき
    /// 下層の端数調整設定を更新
    /// </summary>
    /// <returns></returns>
    private async System.Threading.Tasks.Task<bool> setUnderLevelTankaRtHasuChoseiAsync(WsUpdateTankaRtHasuChosei parameter)
        {
            // Sends the parameter to the E010 rounding update service through the shared HTTP
            // client, passing this.Win.
            var response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this.Win, K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.E010_UPDATE_TANKA_RT_HASU_CHOSEI, parameter);
            // Reads a boolean result object from the service response.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
        }

    }
}
