/*
 * Fetches server records for the distinct numbers held in uchiSearchRet and reshapes them into
 * vmUchiSearchRet or vmMeiSearchRet, and separately fetches UsingList entries for the current
 * BukenInfo. Both search methods follow one path: a calculation reset, a keyed fetch, per-record
 * cleanup of names and tekiyo rows, then setKesanClass followed by setUchiwakemeisaiKaiJugde. Each
 * returns false as soon as a step fails, so after a false result the target list may be unchanged
 * or only partly rebuilt. The third method sends one request and stores its payload only when the
 * status is OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Infragistics.Calculations;
using Infragistics.Windows;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.Ribbon.Events;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.Net.Http;
using System.Collections;
using System.Data;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Controls.Events;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// Returns true only when the reset, the fetch, the UchiwakeInf check on every record and
        /// the final judge call all succeed. Keys come from uchiSearchRet by UCHIWAKE_NO, and each
        /// key is paired with the current BUKEN_NO.
        /// </summary>
        private async Task<bool> searchDataAsync()
        {
            if (!this.resetKeisanClass())
            {
                return false;
            }
            // Distinct after OrderBy keeps the sorted order, so keys 3, 1, 3 become one request
            // entry per number, in the order 1, 3.
            var uchiSearchRet = this.uchiSearchRet.OrderBy(c => c.UCHIWAKE_NO).Select(d => d.UCHIWAKE_NO).Distinct();
            var param = uchiSearchRet.Select(e => new UdtKeyBukenUchiwakePrm { BUKEN_NO = this.MitPanel.BukenInfo.BUKEN_NO, UCHIWAKE_NO = e });
            var retUchiwakeData = await this.getUchiwakeDataAsync(param);
            // A null or empty reply stops here before vmUchiSearchRet is replaced, so the previous
            // list stays in place.
            if ((retUchiwakeData == null) || (retUchiwakeData.Count() < 1))
            {
                return false;
            }
            else
            {
                // The list is replaced before any record is checked, so a record without
                // UchiwakeInf below ends the method with only the earlier records added.
                this.vmUchiSearchRet = new List<VmUchiwakeSearchRet>();
                foreach (VmUchiwakeSearchRet vmUchi in retUchiwakeData)
                {
                    string tekiyoNm = vmUchi.UchiwakeNmPath;
                    if (!String.IsNullOrEmpty(tekiyoNm))
                    {
                        // Line breaks are removed in two steps so that CRLF and bare LF both
                        // vanish: "A\r\nB\nC" becomes "ABC". A lone CR is kept.
                        tekiyoNm = tekiyoNm.Replace("\r\n", "\n");
                        vmUchi.UchiwakeNmPath = tekiyoNm.Replace("\n", string.Empty);
                    }
                    if (vmUchi.UchiwakeInf == null)
                    {
                        // 内訳情報がない場合はエラー
                        return false;
                    }

                    // Sorting by KEY_NARABIJUN puts the detail rows in the same key order as the
                    // tekiyo rows built below.
                    if(vmUchi.UchiwakeDetail.Count() > 0)
                    {
                        vmUchi.UchiwakeDetail = vmUchi.UchiwakeDetail.OrderBy(x => x.KEY_NARABIJUN).ToArray();
                    }
                   
                    // Tekiyo rows that share a KEY_NARABIJUN are collapsed into one. The rows are
                    // sorted by DISP_NO within each key, and ToLookup keeps that order. The names
                    // are joined with Environment.NewLine and written into the group's first row,
                    // which is the only row kept. For example, (key 1, DISP 1, "A"), (key 1, DISP
                    // 2, "B") and (key 2, DISP 1, "C") become two rows: key 1 with "A", a newline
                    // and "B", and key 2 with "C".
                    if (vmUchi.UchiwakeTekiyo.Count() > 0)
                    {
                        vmUchi.UchiwakeTekiyo = vmUchi.UchiwakeTekiyo.OrderBy(c => c.KEY_NARABIJUN).ThenBy(x => x.DISP_NO).ToArray();

                        IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
                        var uchiwakeMeisaiTeki = vmUchi.UchiwakeTekiyo.ToLookup(c => c.KEY_NARABIJUN);

                        foreach (var uchimeiTeki in uchiwakeMeisaiTeki)
                        {
                            string tekiyoNmRet = string.Empty;

                            foreach (var uchiTeki in uchimeiTeki)
                            {
                                tekiyoNmRet += uchiTeki.TEKIYO_NM;
                                // The separator goes between names but not after the last name of
                                // each group.
                                if (uchiTeki != uchimeiTeki.Last())
                                {
                                    tekiyoNmRet += Environment.NewLine;
                                }
                            }

                            // The first row object is changed in place, so the row taken from the
                            // reply now carries the joined text.
                            uchimeiTeki.First().TEKIYO_NM = tekiyoNmRet;

                            uchiwakeTekiyo.Add(uchimeiTeki.First());
                        }

                        vmUchi.UchiwakeTekiyo = uchiwakeTekiyo;
                    }
                    else
                    {
                        // When there are no tekiyo rows, one placeholder is made per detail row
                        // with DISP_NO 1 and no TEKIYO_NM set. This keeps one tekiyo entry for
                        // each detail.
                        IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();

                        foreach (UdtIOUchiwakeDetail uch in vmUchi.UchiwakeDetail){
                            // KEY_NARABIJUN is copied from the detail row, so every made line
                            // follows its detail row, as in the web variant below.
                            UdtIOUchiwakeTekiyo teki = new UdtIOUchiwakeTekiyo()
                            {
                                BUKEN_NO = uch.BUKEN_NO,
                                DISP_NO = 1,
                                KEY_NARABIJUN = uch.KEY_NARABIJUN,
                                KARI_UCHIWAKE_NO = uch.KARI_UCHIWAKE_NO,
                                UCHIWAKE_NO = uch.UCHIWAKE_NO,
                                MOTO_TEI_KBN = uch.MOTO_TEI_KBN,
                                UPDATE_CD = null
                            };

                            uchiwakeTekiyo.Add(teki);
                        }

                        vmUchi.UchiwakeTekiyo = uchiwakeTekiyo;
                    }

                    this.vmUchiSearchRet.Add(vmUchi);
                }

                // Through ?., a null ikatsuSearchJyoken compares as null, not 0, so the filter is
                // skipped. When SearchKbn is 0 and DATACHECK_KBN is 5, records without a BUKEN_NO
                // are dropped and the rest are ordered by BUKEN_NO, then UCHIWAKE_NO.
                if (this.ikatsuSearchJyoken?.SearchKbn == 0)
                {
                    if (this.ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN == 5)
                    {
                        this.vmUchiSearchRet = this.vmUchiSearchRet.Where(c => c.BUKEN_NO != null).OrderBy(x => x.BUKEN_NO).ThenBy(x => x.UCHIWAKE_NO).ToArray();
                    }
                }

                // 内訳明細区分の設定
                this.uchiMeiKbn = UCHIMEI_KBN.UCHIWAKE;

                // setKesanClass runs only after the list and uchiMeiKbn are set. If the judge call
                // that follows returns false, the whole search returns false.
                this.setKesanClass();

                if (!await this.setUchiwakemeisaiKaiJugde())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Follows the same path as searchDataAsync, but it is keyed by UCHIWAKE_WEB_NO and fills
        /// vmMeiSearchRet. No condition filter or uchiMeiKbn assignment happens here, so those keep
        /// whatever values they already had.
        /// </summary>
        private async Task<bool> searchMeisaiDataAsync()
        {
            this.resetKeisanClass();

            // The keys are distinct, ascending UCHIWAKE_WEB_NO values sent as WEB_NO, and no
            // BUKEN_NO is included in the request.
            var uchiSearchRet = this.uchiSearchRet.OrderBy(c => c.UCHIWAKE_WEB_NO).Select(d => d.UCHIWAKE_WEB_NO).Distinct();
            var param = uchiSearchRet.Select(e => new UdtKeyMeisaiInfPrm { WEB_NO = e });
            var retMeisaiData = await this.getMeisaiDataAsync(param);
            if ((retMeisaiData == null) || (retMeisaiData.Count() < 1))
            {
                return false;
            }
            else
            {
                // As in searchDataAsync, the list is replaced before the per-record checks, so an
                // early false leaves it holding only the records processed so far.
                this.vmMeiSearchRet = new List<VmMeisaiSearchRet>();
                foreach (VmMeisaiSearchRet vmUchi in retMeisaiData)
                {
                    string tekiyoNm = vmUchi.UchiwakeNmPath;
                    if (!String.IsNullOrEmpty(tekiyoNm))
                    {
                        tekiyoNm = tekiyoNm.Replace("\r\n", "\n");
                        vmUchi.UchiwakeNmPath = tekiyoNm.Replace("\n", string.Empty);
                    }
                    if (vmUchi.UchiwakeInf == null)
                    {
                        // 内訳情報がない場合はエラー
                        return false;
                    }

                    if (vmUchi.UchiwakeDetail.Count() > 0)
                    {
                        vmUchi.UchiwakeDetail = vmUchi.UchiwakeDetail.OrderBy(x => x.KEY_NARABIJUN).ToArray();
                    }

                    if (vmUchi.UchiwakeTekiyo.Count() > 0)
                    {
                        // Uses the same collapse by KEY_NARABIJUN as above: one row per key, with
                        // the names joined by newlines into the group's first row.
                        vmUchi.UchiwakeTekiyo = vmUchi.UchiwakeTekiyo.OrderBy(c => c.KEY_NARABIJUN).ThenBy(x => x.DISP_NO).ToArray();

                        IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
                        var uchiwakeMeisaiTeki = vmUchi.UchiwakeTekiyo.ToLookup(c => c.KEY_NARABIJUN);

                        foreach (var uchimeiTeki in uchiwakeMeisaiTeki)
                        {
                            string tekiyoNmRet = string.Empty;

                            foreach (var uchiTeki in uchimeiTeki)
                            {
                                tekiyoNmRet += uchiTeki.TEKIYO_NM;
                                if (uchiTeki != uchimeiTeki.Last())
                                {
                                    tekiyoNmRet += Environment.NewLine;
                                }
                            }

                            uchimeiTeki.First().TEKIYO_NM = tekiyoNmRet;

                            uchiwakeTekiyo.Add(uchimeiTeki.First());
                        }

                        vmUchi.UchiwakeTekiyo = uchiwakeTekiyo;
                    }
                    else
                    {
                        // These placeholder rows carry the web-number keys instead of BUKEN_NO and
                        // UCHIWAKE_NO, and they also clear UPDATE_SHAIN_NO.
                        IList<UdtIOUchiwakeTekiyo> uchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();

                        foreach (UdtIOUchiwakeDetail uch in vmUchi.UchiwakeDetail)
                        {
                            UdtIOUchiwakeTekiyo teki = new UdtIOUchiwakeTekiyo()
                            {
                                WEB_NO = uch.WEB_NO,
                                DISP_NO = 1,
                                KEY_NARABIJUN = uch.KEY_NARABIJUN,
                                UCHIWAKE_WEB_NO = uch.UCHIWAKE_WEB_NO,
                                MOTO_TEI_KBN = uch.MOTO_TEI_KBN,
                                UPDATE_CD = null,
                                UPDATE_SHAIN_NO = null
                            };

                            uchiwakeTekiyo.Add(teki);
                        }

                        vmUchi.UchiwakeTekiyo = uchiwakeTekiyo;
                    }

                    this.vmMeiSearchRet.Add(vmUchi);
                }

                this.setKesanClass();

                if (!await this.setUchiwakemeisaiKaiJugde())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Sends a one-element request for the current BUKEN_NO. If the reply status is OK, it
        /// stores the payload in UsingList and returns true. Any other status returns false and
        /// leaves UsingList as it was.
        /// </summary>
        private async Task<bool> GetshiteiKaisoBukenHaitaInfoAsync(bool kaisoChk = false)
        {
            IList<UdtKeyBukenUchiwakePrm> reqParam = new List<UdtKeyBukenUchiwakePrm>();
            UdtKeyBukenUchiwakePrm param = new UdtKeyBukenUchiwakePrm();
            param.BUKEN_NO = this.MitPanel.BukenInfo.BUKEN_NO;
            // When kaisoChk is set and neither shiteiKaisoIkaS nor shiteiKaisoOnlyS is checked,
            // the request is narrowed to MitPanel.OyaUchiwakeNo. Otherwise UCHIWAKE_NO keeps its
            // default value.
            if (kaisoChk)
            {
                if (((bool)!this.shiteiKaisoIkaS.IsChecked) && ((bool)!this.shiteiKaisoOnlyS.IsChecked))
                {
                    param.UCHIWAKE_NO = this.MitPanel.OyaUchiwakeNo;
                }
            }
            reqParam.Add(param);

            var client = EsHttpClient.Instance;
            var res = await client.SendRequestAsync(
                this,
                K_ESCOMPASS_CLIENT_LIB.Constant.ServiceConstant.E015_KENSAKU_CHIKAN_GET_HAITA_INFO,
                reqParam);

            var status = ServiceUtility.GetStatus(res);

            // Enum.Parse turns the status string into an enum value by name and throws
            // ArgumentException when the string names no member. An unknown status therefore
            // raises an exception instead of returning false.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO), status) ==
                K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO.OK)
            {
                this.UsingList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(res);
                return true;
            }

            return false;
        }
    }
}
