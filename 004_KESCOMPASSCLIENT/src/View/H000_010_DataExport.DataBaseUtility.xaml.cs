// Other version: H000_010_DataExport's getSogokei and getShitamitsumoriDataAsync,
// written against another product's database layer (DataBaseUtility:
// GetKagamiKingakuAsync with its DataRow columns 22/25, GetR_IOB30JIOUBR000U004ShitamitsumoriCountAsync).
// The program's own members do the job: getSogokei (.InitDataExportFileAsync.xaml.cs, E010_Mitsumori.svc/GetMitsumoriTree) and
// getShitamitsumoriData (.InitDataExportFileAsync.xaml.cs, H000_DataExport.svc/GetShitamitsumoriData), which the export calls. Out of the build.
using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H000_010_DataExport
    {
        /// <summary>
        /// 総合計金額リスト取得
        /// </summary>
        private async Task<List<decimal?>> getSogokei(VmExportInfo exportInfo)
        {
            // The list holds two entries in a fixed order: the subject total first, then the
            // subject-detail total. Each of the two lookup failures returns null instead of a
            // list, so callers must check for null.
            List<decimal?> returnList = new List<decimal?>();

            // The first lookup asks for amounts broken down by subject (Kamoku) for the current
            // project code. Its row feeds both subject totals set below and the first returned
            // value.
            var ret = await DataBaseUtility.GetKagamiKingakuAsync(
                new UdtGetKagamiKingakuQuery
                {
                    ECompassForestPfCd = DataExportInf.ProjectBukenInf.PJ_CD
                    ,
                    KAMOKU_BETU_FLAG = (int?)ClientConstant.CLASSIFIED_KBN.Kamoku
                }
                );

            // An error, or a missing amount row, ends the method here, before any DataExportInf
            // total is set.
            if (ret.ErrorInfo != null || ret.KagamiKingaku == null)
            {
                return null;
            }
            else
            {
                // 名称刷新：科目総合計
                var hanyoTotal = this.hanyoMeishouList1.First(p => p.H_KCODE == ClientConstant.HANYO_MEISHO_KCODE_TOTAL);

                // The output flag is compared with true, so a null IS_OUTPUT counts as false. The
                // label is the name of the shared entry whose code equals
                // HANYO_MEISHO_KCODE_TOTAL. First throws if hanyoMeishoList1 has no such entry.
                this.DataExportInf.SimpleMitsumoriTotalKamokuSogoukei = this.simpleMitsumoriSogokei(ret.KagamiKingaku,
                                        exportInfo.SimpleMitsumoriClmn.Kamoku.IS_OUTPUT == true, hanyoTotal.H_NM);

                // 科目内訳
                if (exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.OutputExist)
                {
                    // Custom labels are used when either of the two price captions is set. If only
                    // one is set, the other is passed on as null.
                    if (exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.TotalPriceHanyo != null ||
                        exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.TotalPriceKakyuhin != null)
                    {
                        this.DataExportInf.SimpleMitsumoriTotalKamokuMeisai = this.simpleMitsumoriSogokei(ret.KagamiKingaku,
                            exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.IS_OUTPUT == true,
                            exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.TotalPriceHanyo,
                            exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.TotalPriceKakyuhin, true);
                    }
                    else
                    {
                        // With neither caption set, the shared total name fills both label slots.
                        this.DataExportInf.SimpleMitsumoriTotalKamokuMeisai = this.simpleMitsumoriSogokei(ret.KagamiKingaku,
                            exportInfo.SimpleMitsumoriClmn.KamokuUchiwake.IS_OUTPUT == true,
                            hanyoTotal.H_NM, hanyoTotal.H_NM, true);
                    }
                }
                else
                {
                    // When the breakdown is not output, the breakdown total takes the grand
                    // total's value.
                    this.DataExportInf.SimpleMitsumoriTotalKamokuMeisai = this.DataExportInf.SimpleMitsumoriTotalKamokuSogoukei;
                }

                // 科目細目総合計
                var ret2 = await DataBaseUtility.GetKagamiKingakuAsync(
                new UdtGetKagamiKingakuQuery
                {
                    ECompassForestPfCd = DataExportInf.ProjectBukenInf.PJ_CD
                    ,
                    KAMOKU_BETU_FLAG = (int?)ClientConstant.CLASSIFIED_KBN.Saimoku
                }
                );

                // If the second lookup fails, the method also returns null, but the subject totals
                // set above stay in DataExportInf.
                if (ret2.ErrorInfo != null || ret2.KagamiKingaku == null)
                {
                    return null;
                }
                else
                {
                    // The detail grand total passes no label, unlike the subject grand total,
                    // which passes the shared total name.
                    this.DataExportInf.SimpleMitsumoriTotalSaimokuSogoukei = this.simpleMitsumoriSogokei(ret2.KagamiKingaku,
                        exportInfo.SimpleMitsumoriClmn.Saimoku.IS_OUTPUT == true);
                }

                // 科目細目内訳
                if (exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.OutputExist)
                {
                    // The label choice here follows the subject breakdown rule: captions if either
                    // is set, otherwise the shared total name twice.
                    if (exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.TotalPriceHanyo != null ||
                       exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.TotalPriceKakyuhin != null)
                    {
                        this.DataExportInf.SimpleMitsumoriTotalSaimokuMeisai = this.simpleMitsumoriSogokei(ret2.KagamiKingaku,
                                    exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.IS_OUTPUT == true,
                                    exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.TotalPriceHanyo,
                                    exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.TotalPriceKakyuhin, true);
                    }
                    else
                    {
                        this.DataExportInf.SimpleMitsumoriTotalSaimokuMeisai = this.simpleMitsumoriSogokei(ret2.KagamiKingaku,
                            exportInfo.SimpleMitsumoriClmn.SaimokuUchiwake.IS_OUTPUT == true,
                            hanyoTotal.H_NM, hanyoTotal.H_NM, true);
                    }
                }
                else
                {
                    // When the detail breakdown is not output, the detail breakdown total takes
                    // the detail grand total's value.
                    this.DataExportInf.SimpleMitsumoriTotalSaimokuMeisai = this.DataExportInf.SimpleMitsumoriTotalSaimokuSogoukei;
                }

                // 科目総合計
                returnList.Add(ret.KagamiKingaku.ItemArray[25] as decimal?);
                // 科目細目総合計
                returnList.Add(ret2.KagamiKingaku.ItemArray[22] as decimal?);
            }

            // This line is reached only after both lookups succeed, so the list then has exactly
            // two entries. Each entry is null when its column does not hold a decimal, because "as
            // decimal?" yields null instead of throwing.
            return returnList;
        }

        /// <summary>
        /// 下見積りデータを作成する。
        /// </summary>
        /// <returns></returns> 
        private async Task<WsShitamitsumoriData> getShitamitsumoriDataAsync()
        {
            // 科目調整，内訳調整行数
            int temp = await DataBaseUtility.GetR_IOB30JIOUBR000U004ShitamitsumoriCountAsync(this.DataExportInf.ProjectBukenInf.PJ_CD);

            // 0：通常，1：科目調整調整行有，2：内訳調整行有
            this.DataExportInf.ShitamitsumoriData.MESSAGE_KBN = (temp == 0) ? "0"
                                                                           : ((temp == 1) ? "1" : "2");
            // MESSAGE_KBN is set on the shared ShitamitsumoriData object, which is then returned.
            // A count of 0 gives "0" and 1 gives "1". Any other count, for example 3 or a negative
            // value, gives "2".
            return this.DataExportInf.ShitamitsumoriData;
        }
    }
}
