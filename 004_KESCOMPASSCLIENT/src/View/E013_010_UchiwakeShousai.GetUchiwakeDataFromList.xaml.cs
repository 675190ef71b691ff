/*
 * Loads the breakdown picked directly under the breakdown list into the window's editable working
 * copies. getUchiwakeDataFromList selects detail and tekiyo rows from uchiwakeCalcMotoData by the
 * selected row's numbers, or by numbers 0 when UCHIWAKE_NO is null. It then calls
 * getUchiwakeKeihiListCopyMoto and getUchiwakeRomuListCopyMoto, which fill the shared fields
 * uchiwakeKeihiCopyMoto and uchiwakeRomuCopyMoto. Only after both succeed are deep copies stored
 * in the *Edit fields and the romu rows handed to setVmRomuList. If either load fails, an error
 * dialog is shown, ishikimonoGroup is disabled and false is returned.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E013_010_UchiwakeShousai.xaml の相互作用ロジック
    /// </summary>
    public partial class E013_010_UchiwakeShousai : E000_MitWindow
    {
        /// <summary>
        /// 内訳読み込み(内訳一覧直下の行選択時)
        /// </summary>
        /// <returns>結果:true/false</returns>
        private async Task<bool> getUchiwakeDataFromList()
        {
            // Both hold deferred LINQ queries; they are only enumerated when wrapped in an
            // ObservableCollection just before the deep copy.
            IEnumerable<UdtIOUchiwakeDetail> uchiwakeDetailCopyMoto = null;
            IEnumerable<UdtIOUchiwakeTekiyo> uchiwakeTekiyoCopyMoto = null;

            // 内訳番号なしの考慮→経費、組合せ内訳のない内訳の場合
            if (targetUchiwakeListData.UCHIWAKE_NO != null)
            {
                // A row must match both UCHIWAKE_NO and KARI_UCHIWAKE_NO, and ordering by LINE_NO
                // keeps the edit list in line order.
                uchiwakeDetailCopyMoto = uchiwakeCalcMotoData.UchiwakeDetailList.
                    Where(x => x.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO &&
                       x.KARI_UCHIWAKE_NO == targetUchiwakeListData.KARI_UCHIWAKE_NO).
                    OrderBy(x => x.LINE_NO);

                uchiwakeTekiyoCopyMoto = uchiwakeCalcMotoData.UchiwakeTekiyoList.
                    Where(x => x.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO &&
                       x.KARI_UCHIWAKE_NO == targetUchiwakeListData.KARI_UCHIWAKE_NO).
                    OrderBy(x => x.LINE_NO);
                // Must run before uchiwakeKeihiCopyMoto is deep-copied below, because this call is
                // what sets that field.
                if (!await getUchiwakeKeihiListCopyMoto())
                {
                    MessageBox.Show(string.Format(Message.EE013_001, Display.TXT_KEHI_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    ishikimonoGroup.IsEnabled = false;
                    // Returning here leaves every *Edit field as it was, since they are only
                    // assigned after both loads succeed.
                    return false;
                }
                if (!await getUchiwakeRomuListCopyMoto())
                {
                    MessageBox.Show(string.Format(Message.EE013_001, Display.TXT_ROMUTANKA_1), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    ishikimonoGroup.IsEnabled = false;
                    return false;
                }
                // Deep copies let the screen edit freely without changing uchiwakeCalcMotoData or
                // targetUchiwakeListData.
                uchiwakeListEdit = CommonUtility.DeepCopy(targetUchiwakeListData);
                uchiwakeKeihiListEdit = CommonUtility.DeepCopy(uchiwakeKeihiCopyMoto);

                uchiwakeDetailListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeDetail>(uchiwakeDetailCopyMoto));
                uchiwakeTekiyoListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeTekiyo>(uchiwakeTekiyoCopyMoto));

                // Finds the first romu row whose ROMU_KUMI_KBN equals the selected row's
                // ROMU_TEHAI_KBN and passes on only the rows after it; e.g. if that row has
                // LINE_NO 3, only rows with LINE_NO 4 and above reach setVmRomuList.
                setVmRomuList(uchiwakeRomuCopyMoto.Where(x => x.LINE_NO > uchiwakeRomuCopyMoto.Where(y => y.ROMU_KUMI_KBN == targetUchiwakeListData.ROMU_TEHAI_KBN).FirstOrDefault().LINE_NO));

            }
            else
            {
                // With no breakdown number, the rows that belong to it are those stored with both
                // UCHIWAKE_NO and KARI_UCHIWAKE_NO equal to 0.
                uchiwakeDetailCopyMoto = uchiwakeCalcMotoData.UchiwakeDetailList.
                  Where(x => x.UCHIWAKE_NO == 0 &&
                     x.KARI_UCHIWAKE_NO == 0).
                  OrderBy(x => x.LINE_NO);

                uchiwakeTekiyoCopyMoto = uchiwakeCalcMotoData.UchiwakeTekiyoList.
                    Where(x => x.UCHIWAKE_NO == 0 &&
                       x.KARI_UCHIWAKE_NO == 0).
                    OrderBy(x => x.LINE_NO);

                // Same load order and failure handling as the numbered case above.
                if (!await getUchiwakeKeihiListCopyMoto())
                {
                    MessageBox.Show(string.Format(Message.EE013_001, Display.TXT_KEHI_INF), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    ishikimonoGroup.IsEnabled = false;
                    return false;
                }
                if (!await getUchiwakeRomuListCopyMoto())
                {
                    MessageBox.Show(string.Format(Message.EE013_001, Display.TXT_ROMUTANKA_1), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    ishikimonoGroup.IsEnabled = false;
                    return false;
                }
                uchiwakeListEdit = CommonUtility.DeepCopy(targetUchiwakeListData);
                uchiwakeKeihiListEdit = CommonUtility.DeepCopy(uchiwakeKeihiCopyMoto);
                uchiwakeDetailListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeDetail>(uchiwakeDetailCopyMoto));
                uchiwakeTekiyoListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeTekiyo>(uchiwakeTekiyoCopyMoto));
                setVmRomuList(uchiwakeRomuCopyMoto.Where(x => x.LINE_NO > uchiwakeRomuCopyMoto.Where(y => y.ROMU_KUMI_KBN == targetUchiwakeListData.ROMU_TEHAI_KBN).FirstOrDefault().LINE_NO));
            }
            return true;
        }

        /// <summary>
        /// 内訳経費読込み
        /// </summary>
        /// <returns>true:読込成功 false:読込失敗</returns>
        private async Task<bool> getUchiwakeKeihiListCopyMoto()
        {
            // 【IN】内訳番号
            if (targetUchiwakeListData.KARI_UCHIWAKE_NO != null)
            {
                // When a provisional number exists, the expense rows come only from the data
                // already loaded, sorted by MOTO_TEI_KBN and then MEISHO_CD.
                uchiwakeKeihiCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeKeihiInf>(
                    uchiwakeCalcMotoData.UchiwakeKeihiList.
                    Where(x => x.UCHIWAKE_NO == targetUchiwakeListData.UCHIWAKE_NO &&
                    x.KARI_UCHIWAKE_NO == targetUchiwakeListData.KARI_UCHIWAKE_NO).
                    OrderBy(x => x.MOTO_TEI_KBN).
                    ThenBy(x => x.MEISHO_CD)
                    ));
            }
            else
            {
                // DBから経費部分を取得する
                ObservableCollection<UdtIOUchiwakeKeihiInf> uchiwakeKeihiData = await GetUchiwakeKeihiListAsync();

                // A null result from the database load counts as failure; uchiwakeKeihiCopyMoto is
                // then left unchanged.
                if (uchiwakeKeihiData != null)
                {
                    for (int i = 0; i < uchiwakeKeihiData.Count; i++)
                    {
                        UdtIOUchiwakeKeihiInf item = uchiwakeKeihiData[i];
                        // Looks for the same expense row already held in memory, matched on five
                        // keys; KARI_UCHIWAKE_NO is not one of them.
                        UdtIOUchiwakeKeihiInf item2 = uchiwakeCalcMotoData.UchiwakeKeihiList.Where(
                            x => x.UCHIWAKE_NO == item.UCHIWAKE_NO &&
                            x.MOTO_TEI_KBN == item.MOTO_TEI_KBN &&
                            x.MEISHO_CD == item.MEISHO_CD &&
                            x.TEKIYO_CD == item.TEKIYO_CD &&
                            x.BUKEN_NO == item.BUKEN_NO

                            ).FirstOrDefault();

                        if (item2 != null)
                        {
                            // The in-memory row replaces the database row at the same index, so
                            // values already held take priority, while rows without a match keep
                            // the database values.
                            uchiwakeKeihiData[i] = item2;
                        }
                    }
                    // The deep copy keeps uchiwakeKeihiCopyMoto from sharing objects with
                    // uchiwakeCalcMotoData, since some of its items were just taken from there.
                    uchiwakeKeihiCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOUchiwakeKeihiInf>(
                    uchiwakeKeihiData
                    .OrderBy(x => x.MOTO_TEI_KBN)
                    .ThenBy(x => x.MEISHO_CD)
                    ));

                }
                else
                {
                    return false;
                }
            }
            // Reached by the in-memory branch, which cannot fail, and by a successful database
            // load.
            return true;
        }

    }
}
