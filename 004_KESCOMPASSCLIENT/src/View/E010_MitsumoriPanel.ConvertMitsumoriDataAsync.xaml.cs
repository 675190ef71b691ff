/*
 * Two asynchronous routines for the estimate screen view, each of which disables the control and
 * the uchiwakeTree while it works and restores them in a finally block. ConvertMitsumoriDataAsync
 * calls SetHaitaAsync, saves the estimate, runs one conversion chosen by the runtime type of its
 * argument, calls DelBukenHaitaAsync and reloads the estimate in a way chosen by the application's
 * option code. ReloadBukenSeteiAsync fetches and checks the settings data, rebinds the
 * property-change handler, renames the HanyoNameList entries and rebuilds the columns.
 */
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    using System.ComponentModel;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;
    using SYMETEC_COMMON_LIB.DataObject.Base;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Model;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;

    /// <summary>
    /// 用途：Ｅ０１０＿見積書作成画面View
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> ConvertMitsumoriDataAsync(object vmCnv)
        {
            try
            {
                // The false passed here is paired with the true passed in the finally block.
                this.Win.ChangeScreenStateOnHighLoadProc(false);

                this.notUsing = true;
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                // If this first call fails, SetHaitaAsync is called again with the current node's
                // UCHIWAKE_NO as both arguments before returning false.
                if (!await this.SetHaitaAsync(null, null, false))
                {
                    await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false);
                    return false;
                }

                // A failed save takes the same path as a failed SetHaitaAsync, but calls
                // DelBukenHaitaAsync first.
                if (!await this.SaveMitsumoriDataAsync())
                {
                    await this.DelBukenHaitaAsync();
                    await this.SetHaitaAsync(this.CurrentNode.Tree.UCHIWAKE_NO, this.CurrentNode.Tree.UCHIWAKE_NO, false);
                    return false;
                }

                bool converted = true;
                // If vmCnv is none of the three types, converted stays true, so the data is saved
                // and reloaded without any conversion.
                if (vmCnv is K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo20Inf)
                {
                    converted = await this.covertDataTo20((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo20Inf)vmCnv);
                }
                else if (vmCnv is K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo32Inf)
                {
                    converted = await this.covertDataTo32((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmConvertTo32Inf)vmCnv);
                }
                else if (vmCnv is K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCutSpaceInf)
                {
                    converted = await this.cutSpace((K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmCutSpaceInf)vmCnv);
                }

                // A failed conversion only shows a message; the method still goes on to
                // DelBukenHaitaAsync and the reload, and can return true.
                if (!converted)
                {
                    System.Windows.MessageBox.Show(this.Win, Message.IE010_024, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                }

                await this.DelBukenHaitaAsync();
                this.notUsing = false;

                // With the WIT_KANRYO option, RefreshMitsumori_OP5 does the reload; every other
                // option code uses RefreshMitsumori.
                bool refreshed;
                ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                if (optCode == ClientConstant.OPT_CODE.WIT_KANRYO)
                {
                    refreshed = await this.RefreshMitsumori_OP5(false, true);
                }
                else
                {
                    // 見積データーを前画面でもう一度取得し（EZゼネ対応）
                    refreshed = await this.RefreshMitsumori(false);
                }

                if (!refreshed)
                {
                    return false;
                }
            }
            finally
            {
                // The finally block runs on early returns and on exceptions, so the control, the
                // tree and the window state are restored on every exit.
                this.notUsing = false;
                this.IsEnabled = true;
                this.uchiwakeTree.IsEnabled = true;
                this.Win.ChangeScreenStateOnHighLoadProc(true);
                // The enabled state has changed, so WPF is asked to re-evaluate the CanExecute
                // state of its commands.
                CommandManager.InvalidateRequerySuggested();
            }

            return true;
        }

        private async Task<bool> ReloadBukenSeteiAsync()
        {
            try
            {
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;
                WsBukenSeteiData bukenSeteiData = await this.getBukenSeteiDataAsync();
                if (!this.checkGetBukenSeteiData(bukenSeteiData))
                {
                    System.Windows.MessageBox.Show(this.Win, Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return false;
                }

                ((KViewModelBase)this.BukenSetei).PropertyChanged -= this.BukenSetei_PropertyChanged;
                // The handler is removed before the assignment and removed again before being
                // added, so the object read through BukenSetei ends with a single subscription.
                this.BukenInitData.BukenSetei = bukenSeteiData.BukenSetei;
                ((KViewModelBase)this.BukenSetei).PropertyChanged -= this.BukenSetei_PropertyChanged;
                ((KViewModelBase)this.BukenSetei).PropertyChanged += this.BukenSetei_PropertyChanged;

                this.initBukenSeteiDetail(bukenSeteiData.BukenSeteiDetail);
                foreach (UdtHanyoNameRet item in this.BukenInitData.HanyoNameList)
                {
                    // Each item's HANYO_NM is overwritten with the HYOJIYO_RETSU_MEISHO stored
                    // under its HANYO_MEISHO_KBN in BukenSeteiDetailDic.
                    item.HANYO_NM = this.BukenSeteiDetailDic[item.HANYO_MEISHO_KBN].HYOJIYO_RETSU_MEISHO;
                }

                this.ViewModel.BukenSetei = this.BukenSetei;
                return await this.RefreshMitsumoriRemakeColumn();
            }
            finally
            {
                this.uchiwakeTree.IsEnabled = true;
                this.IsEnabled = true;
                // Focus goes back to the spread only in NORMAL mode, and only when it does not
                // already hold keyboard focus.
                if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.NORMAL &&
                    !this.spread.IsKeyboardFocusWithin)
                {
                    this.spread.Focus();
                }
                CommandManager.InvalidateRequerySuggested();
            }
        }
    }
}
