/*
 * Decides whether deleting the rows in the spread's full range needs the user's confirmation.
 * Depending on DataKbn, it collects meisai or uchiwake rows whose attribute kbn is 0 and passes
 * them to CheckMeisaiKaiAsync or CheckUchiwakeKaiAsync. The nullable result then decides the
 * outcome: null gives false, false gives true without asking, and true shows the QE010_009 Yes/No
 * question.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB;
using System.Data;
using GC_CLIENT_CUSTOM;
using System.Windows.Interop;
using System.ComponentModel;
using SYMETEC_CLIENT_CUSTOM;
using System.Reflection.Emit;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel:

        UserControl
        , INotifyPropertyChanged
    {

        /// <summary>
        /// 内訳削除チェック
        /// </summary>
        /// <param name="kbn"></param>
        /// <returns></returns>
        public async Task<bool?> CheckKaiOrMeisaiDeleteAsync(E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn)
        {
            var spread = this.spread;
            // Starts as false, so a DataKbn outside the two cases, or an empty row list, returns
            // true with no dialog.
            bool? hasKaiteCheckData = false;
            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var delMeisaiList = new List<UdtIOMeisaiInf>();

                    var meisaiMainViewList = DataControl.GetMMainViewByAllRange(spread, false);
                    foreach (VmMeisaiView vmMei in meisaiMainViewList)
                    {
                        if (vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN == null || vmMei.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 0) continue;
                        // This test does not depend on the row, so when kbn is
                        // ROW_ZOKUSEI_KBN.MEISAI every row is skipped, no check runs and the
                        // method returns true.
                        if (kbn == E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI) continue;

                        // Counts entries in MeisaiData.MeisaiList whose parent number pair matches
                        // this row's MEISAI_NO and KARI_MEISAI_NO, ignoring entries with UPDATE_CD
                        // "D".
                        var delData = DataControl.MeisaiData.MeisaiList.Where(A =>
                                   A.OYA_MEISAI_NO == vmMei.MeisaiKihon.MEISAI_NO
                                && A.OYA_KARI_MEISAI_NO == vmMei.MeisaiKihon.KARI_MEISAI_NO
                                && A.UPDATE_CD != "D"
                        ).Count();

                        // One matching child is enough to require confirmation, so the loop stops
                        // and CheckMeisaiKaiAsync is not called.
                        if (delData > 0) { hasKaiteCheckData = true; break; }
                        delMeisaiList.Add(vmMei.MeisaiKihon);
                    }
                    // Runs only when no child was found and at least one row was collected.
                    if (hasKaiteCheckData == false && delMeisaiList.Count > 0) hasKaiteCheckData = await CheckMeisaiKaiAsync(delMeisaiList);
                    break;

                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    var delUchiwakeList = new List<UdtIOUchiwakeInf>();

                    var uchiwakeMainViewList = DataControl.GetUMainViewByAllRange(spread, false);
                    foreach (VmUchiwakeView vm in uchiwakeMainViewList)
                    {
                        // Unlike the meisai branch, rows with UPDATE_CD "I" are excluded and no
                        // child lookup is made.
                        if (vm.UchiwakeKihon.UPDATE_CD == "I") continue;
                        if (vm.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == null || vm.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 0) continue;
                        if (kbn == E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI) continue;
                        delUchiwakeList.Add(vm.UchiwakeKihon);
                    }

                    if (delUchiwakeList.Count() > 0) hasKaiteCheckData = await CheckUchiwakeKaiAsync(delUchiwakeList);

                    break;

                default: break;
            }

            // A null result from either check returns false without showing the dialog.
            if (!hasKaiteCheckData.HasValue) return false;
            if (!hasKaiteCheckData.Value) return true;

            // No is the default button, and only a Yes answer returns true.
            if (System.Windows.MessageBox.Show(this.Win
               , Resource.Message.QE010_009
               , Resource.Display.DLG_QUESTION
               , MessageBoxButton.YesNo, MessageBoxImage.Question
               , MessageBoxResult.No) == MessageBoxResult.Yes)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

	}
}
