/*
 * Reloads full detail data for every row in the filter list's current search results and rebuilds
 * the simulation result list from it. Each fetched record has line breaks removed from its name
 * path, its detail and tekiyo rows sorted by MOTO_TEI_KBN, and its tekiyo rows merged per
 * MOTO_TEI_KBN or, when it has none, filled with one placeholder per detail row. For one search
 * condition the list is then filtered and sorted, after which setKesanClass and the awaited
 * judgement run on WinKensaku. Returns false for an empty fetch, a record without MeisaiInf, or a
 * failed judgement.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows.Controls;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

    /// <summary>
    /// 見積明細比較パネルクラス
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// 一括絞込・条件設定_内訳仮計レイロード処理
        /// </summary>
        /// <returns>Task.</returns>
        private async Task<bool> LoadIkatsuUchiKariKei()
        {
            // Keys are a deferred query over vmMeiSearchRet, one BUKEN_NO/MEISAI_NO pair per
            // existing result row.
            var listKey = this.WinShiborikomiList.vmMeiSearchRet.Select(item => new UdtKeyMeisaiInfPrm()
            {
                BUKEN_NO = item.MeisaiInf.BUKEN_NO,
                MEISAI_NO = item.MeisaiInf.MEISAI_NO,
            });

            var keys = await this.WinKensaku.getMeisaiDataAsync(listKey);

            // A null or empty fetch returns before vmSimMeiSearchRet is replaced, so the previous
            // list stays as it was.
            if (keys == null || keys.Count() < 1)
            {
                return false;
            }

            // The new list is filled inside the loop, so the early return below leaves it holding
            // only the records processed before the failing one.
            this.WinShiborikomiList.vmSimMeiSearchRet = new List<VmMeisaiSearchRet>();

            foreach (var vmData in keys)
            {
                var meisaiNmPath = vmData.MeisaiNmPath;
                if (!string.IsNullOrEmpty(meisaiNmPath))
                {
                    // CRLF is first turned into LF and then every LF is removed, so "A\r\nB"
                    // becomes "AB"; a lone CR is kept.
                    meisaiNmPath = meisaiNmPath.Replace("\r\n", "\n");
                    vmData.MeisaiNmPath = meisaiNmPath.Replace("\n", string.Empty);
                }

                if (vmData.MeisaiInf == null)
                {
                    return false;
                }

                if (vmData.MeisaiDetail.Count() > 0)
                {
                    vmData.MeisaiDetail = vmData.MeisaiDetail.OrderBy(d => d.MOTO_TEI_KBN).ToArray();
                }

                if (vmData.MeisaiTekiyo.Count() > 0)
                {
                    vmData.MeisaiTekiyo = vmData.MeisaiTekiyo.OrderBy(t => t.MOTO_TEI_KBN).ToArray();

                    IList<UdtIOMeisaiTekiyo> meisaiTekiyo = new List<UdtIOMeisaiTekiyo>();

                    // Rows sharing a MOTO_TEI_KBN collapse into the group's first row, e.g. names
                    // "X" and "Y" become "X" + Environment.NewLine + "Y".
                    var meisaiTekiyoList = vmData.MeisaiTekiyo.ToLookup(x => x.MOTO_TEI_KBN);
                    foreach (var meisaiTekiyoItem in meisaiTekiyoList)
                    {
                        var tekiyo = string.Empty;

                        foreach (var item in meisaiTekiyoItem)
                        {
                            tekiyo += item.TEKIYO_NM;

                            // Reference comparison against the group's last row skips the
                            // separator only after that exact object.
                            if ((object)item != (object)meisaiTekiyoItem.Last())
                            {
                                tekiyo += Environment.NewLine;
                            }
                        }

                        // The first row of each group is changed in place and reused as the merged
                        // entry.
                        meisaiTekiyoItem.First().TEKIYO_NM = tekiyo;
                        meisaiTekiyo.Add(meisaiTekiyoItem.First());
                    }

                    vmData.MeisaiTekiyo = meisaiTekiyo;
                }
                else
                {
                    // With no tekiyo rows, each detail row gets a placeholder with DISP_NO 1 and
                    // copied keys, leaving TEKIYO_NM unset.
                    IList<UdtIOMeisaiTekiyo> tekiyoList = new List<UdtIOMeisaiTekiyo>();
                    foreach (var dataMd in vmData.MeisaiDetail)
                    {
                        UdtIOMeisaiTekiyo tkyData = new UdtIOMeisaiTekiyo()
                        {
                            BUKEN_NO = dataMd.BUKEN_NO,
                            DISP_NO = 1,
                            KARI_MEISAI_NO = dataMd.KARI_MEISAI_NO,
                            MEISAI_NO = dataMd.MEISAI_NO,
                            MOTO_TEI_KBN = dataMd.MOTO_TEI_KBN,
                            UPDATE_CD = null,
                        };
                        tekiyoList.Add(tkyData);
                    }

                    vmData.MeisaiTekiyo = tekiyoList;
                }

                this.WinShiborikomiList.vmSimMeiSearchRet.Add(vmData);
            }

            // For SEARCHKBN.UCHI with DATACHECK_KBN 5 (null counts as 0), records lacking detail
            // or tekiyo rows are dropped and the rest are ordered by first detail name, then first
            // tekiyo name.
            if (this.WinKensaku.ikatsuSearchJyoken.SearchKbn == WsMeisaiIkatsuSearchKey.SEARCHKBN.UCHI &&
                this.WinKensaku.ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN.GetValueOrDefault() == 5)
            {
                this.WinShiborikomiList.vmSimMeiSearchRet =
                    this.WinShiborikomiList.vmSimMeiSearchRet.Where(vmData => vmData.MeisaiDetail.Count() > 0 && vmData.MeisaiTekiyo.Count() > 0)
                        .OrderBy(vmData => vmData.MeisaiDetail.First().MEISAI_NM)
                        .ThenBy(vmData => vmData.MeisaiTekiyo.First().TEKIYO_NM).ToArray();
            }

            // setKesanClass runs before the awaited judgement; a false judgement makes this method
            // return false.
            this.WinKensaku.setKesanClass();
            var retJudge = await this.WinKensaku.setUchiwakemeisaiKaiJugde();
            if (!retJudge)
            {
                return false;
            }

            return true;
        }
    }
}
