/*
 * Rolls back the quantities that the given breakdown rows added to the totals. Rows that the
 * server check flags with KAIHANTEI_FLG go through a save, a server-side rollback via suryoMinus
 * and a reload. All other rows are handled by setUchiwakeSuMinus. Returns false at the first
 * failed step, and true otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using System.ComponentModel;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private async Task<bool> createMitusumoriSasimodosiNengetuDataAsync(IEnumerable<UdtIOUchiwakeInf> kihonList, IEnumerable<int?> mototeiList)
        {
            // Only rows whose UPDATE_CD is not "I" are sent to the check, as key pairs of BUKEN_NO
            // and UCHIWAKE_NO.
            var insettedList = kihonList.Where(A => A.UPDATE_CD != "I").Select(A => new UdtUchiwakemeisaiKaiJugde { BUKEN_NO = A.BUKEN_NO, UCHIWAKE_NO = A.UCHIWAKE_NO }).ToList();

            // When every row is "I" there is nothing to check, so all rows go to
            // setUchiwakeSuMinus through the else branch.
            if (insettedList.Count() != 0)
            {
                var result = await this.checkMitsumoriKai(insettedList);
                // A null result means the check call failed, so an error dialog is shown and no
                // rollback of either kind runs.
                if (result == null)
                {
                    System.Windows.MessageBox.Show(Win, global::K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, global::K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // Rows not sent to the check (the "I" rows) can never match a result entry, so
                // they always land in this list.
                var nonkaiInfo = (from A in kihonList
                                  where !result.Any(B => B != null && B.KAIHANTEI_FLG == true && Equals(B.BUKEN_NO, A.BUKEN_NO) && Equals(B.UCHIWAKE_NO, A.UCHIWAKE_NO))
                                  select A).ToList();

                setUchiwakeSuMinus(nonkaiInfo, mototeiList);

                // This list holds only rows whose key matches a result entry with KAIHANTEI_FLG
                // true. It is the complement of nonkaiInfo.
                var kaiInfo = (from A in kihonList
                               where result.Any(B => B != null && B.KAIHANTEI_FLG == true && Equals(B.BUKEN_NO, A.BUKEN_NO) && Equals(B.UCHIWAKE_NO, A.UCHIWAKE_NO))
                               select A).ToList();

                // Each non-null value in mototeiList picks matching name entries from
                // ViewModel.MototeiList. A duplicated value adds that entry twice.
                if (kaiInfo.Count() > 0)
                {
                    //見積合計数量戻しのパラメータ
                    var minusPrm = new WsSuryoMinusPrm();
                    //合計数量戻しの対象
                    minusPrm.BukenUchiwakeMeisaiPrm = kaiInfo.Select(A => new UdtKeyBukenUchiwakeMeisaiPrm { BUKEN_NO = A.BUKEN_NO, UCHIWAKE_NO = A.UCHIWAKE_NO }).ToList();
                    //見積合計数量戻しの名称取得パラメータ
                    minusPrm.HanyoNameList = (from A in ViewModel.MototeiList
                                              from B in mototeiList
                                              where B != null && A.HANYO_MEISHO_KBN == B
                                              select A).ToList();


                    // The current data is saved before the rollback request is sent. If the save
                    // fails, the method returns false without sending it.
                    if (!(await this.SaveMitsumoriDataAsync()))
                    {
                        return false;
                    }

                    //見積合計数量を合計数量から戻す
                    if (!await this.suryoMinus(minusPrm))
                    {
                        System.Windows.MessageBox.Show(Win, global::K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, global::K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }

                    bool isLoaded;
                    // The reload method depends on the application's option code. The garretia
                    // option uses RefreshMitsumori_OP5(true).
                    if (ClientConstant.OPT_CODE.garretia == ((App)Application.Current).OptionCode)
                    {
                        bool result2 = await this.RefreshMitsumori_OP5(true);
                        isLoaded = result2;
                    }
                    else
                    {
                        bool result2 = await this.RefreshMitsumori();
                        isLoaded = result2;
                    }
                    // A failed reload returns false even though the server rollback has already
                    // been applied.
                    if (!isLoaded)
                    {
                        return false;
                    }
                }
            }
            else
            {
                setUchiwakeSuMinus(kihonList, mototeiList);
            }

            return true;
        }
    }
}
