/*
 * Rebuilds the simulation breakdown list from the rows currently in
 * WinShiborikomiList.vmUchiSearchRet. It takes their property and breakdown numbers as keys,
 * fetches full data through WinKensaku, and normalizes each result: line breaks are stripped,
 * details are sorted, and summary rows are merged or synthesized. Some simulation searches then
 * filter and reorder the list before WinKensaku edits categories and builds temporary data. The
 * method returns false on an empty fetch, a missing UchiwakeInf, or a failed temporary-data step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 内訳抽出
        /// </summary>
        /// <returns></returns>
        public async Task<bool> tempKokyakuSearch()
        {
            //構成明細検索用にキー項目を取得
            IEnumerable<UdtKeyBukenUchiwakePrm> keyIkatu;
            IList<VmUchiwakeSearchRet> vmUchi = WinShiborikomiList.vmUchiSearchRet;
            // Select is lazy, so the keys are read from vmUchi only when getUchiwakeDataAsync
            // enumerates them.
            keyIkatu = vmUchi.Select(item => new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = item.UchiwakeInf.BUKEN_NO, //物件番号
                UCHIWAKE_NO = item.UchiwakeInf.UCHIWAKE_NO //内訳番号
            });


            IEnumerable<VmUchiwakeSearchRet> vm;


            vm = await this.WinKensaku.getUchiwakeDataAsync(keyIkatu);
            // An empty result returns false before vmSimUchiSearchRet is replaced, so the previous
            // list stays in place.
            if (vm == null || vm.Count() < 1)
            {
                return false;
            }

            // The list is replaced before the loop, so an early false return below leaves it
            // holding only the items processed up to that point.
            WinShiborikomiList.vmSimUchiSearchRet = new List<VmUchiwakeSearchRet>();

            //改行（CR LF）を削除して内訳一覧に表示
            foreach (VmUchiwakeSearchRet item in vm)
            {
                string strTekiyo = item.UchiwakeNmPath;

                if (!String.IsNullOrEmpty(strTekiyo))
                {
                    //CR LFをLFにそろえてからLFを削除
                    strTekiyo = strTekiyo.Replace("\r\n", "\n");
                    // For example, "A\r\nB\nC" becomes "ABC".
                    item.UchiwakeNmPath = strTekiyo.Replace("\n", string.Empty);
                }

                if (item.UchiwakeInf == null)
                {
                    return false;
                }

                if (item.UchiwakeDetail.Count() > 0)
                {
                    // Details are ordered by MOTO_TEI_KBN; callers that use First() later rely on
                    // this order.
                    item.UchiwakeDetail = item.UchiwakeDetail.OrderBy(d => d.MOTO_TEI_KBN).ToArray();
                }
                if (item.UchiwakeTekiyo.Count() > 0)
                {
                    // Sorting by DISP_NO within each MOTO_TEI_KBN fixes the order in which names
                    // are joined below.
                    item.UchiwakeTekiyo = item.UchiwakeTekiyo.OrderBy(t => t.MOTO_TEI_KBN).ThenBy(t => t.DISP_NO).ToArray();
                    IList<UdtIOUchiwakeTekiyo> list = new List<UdtIOUchiwakeTekiyo>();

                    // ToLookup keeps the order of first appearance, so groups come out in
                    // ascending MOTO_TEI_KBN.
                    var groups = item.UchiwakeTekiyo.ToLookup(x => x.MOTO_TEI_KBN);
                    foreach (var group in groups)
                    {
                        string strKotei = string.Empty;
                        foreach (var x in group)
                        {
                            strKotei += x.TEKIYO_NM;
                            // Reference comparison leaves the separator off only the last row; for
                            // example, names X, Y and Z become X, newline, Y, newline, Z.
                            if ((object)x != (object)group.Last())
                            {
                                strKotei += Environment.NewLine;
                            }
                        }
                        // The first row of each group is changed in place and kept as the group's
                        // single row, and the other rows are dropped.
                        group.First().TEKIYO_NM = strKotei;
                        list.Add(group.First());
                    }

                    item.UchiwakeTekiyo = list;
                }
                else
                {
                    // With no summary rows, one placeholder is made per detail row, with DISP_NO 1
                    // and no TEKIYO_NM set.
                    IList<UdtIOUchiwakeTekiyo> list = new List<UdtIOUchiwakeTekiyo>();

                    foreach (var x in item.UchiwakeDetail)
                    {
                        UdtIOUchiwakeTekiyo addItem = new UdtIOUchiwakeTekiyo
                        {
                            BUKEN_NO = x.BUKEN_NO,
                            DISP_NO = 1,
                            KARI_UCHIWAKE_NO = x.KARI_UCHIWAKE_NO,
                            UCHIWAKE_NO = x.UCHIWAKE_NO,
                            MOTO_TEI_KBN = x.MOTO_TEI_KBN,
                            UPDATE_CD = null
                        };
                        list.Add(addItem);
                    }

                    item.UchiwakeTekiyo = list;
                }
                WinShiborikomiList.vmSimUchiSearchRet.Add(item);
            }

            if (WinKensaku.ikatsuSearchJyoken.SearchKbn == WsMeisaiIkatsuSearchKey.SEARCHKBN.SIMULATION)
            {
                // This filter and ordering apply only in simulation mode with this check code.
                if (WinKensaku.ikatsuSearchJyoken.UchiMeiDataCheck.DATACHECK_KBN == 5)
                {
                    // 明細または摘要が無い内訳は表示対象外とする
                    WinShiborikomiList.vmSimUchiSearchRet = WinShiborikomiList.vmSimUchiSearchRet.Where(vmData => vmData.UchiwakeDetail.Count() > 0 && vmData.UchiwakeTekiyo.Count() > 0).OrderBy(vmData => vmData.UchiwakeDetail.First().UCHIWAKE_NM).ThenBy(vmData => vmData.UchiwakeTekiyo.First().TEKIYO_NM).ToArray();
                }
            }

            // 与件毎の区分を編集
            this.WinKensaku.setKesanClass();

            //一時データ作成
            if (await this.WinKensaku.setUchiwakemeisaiKaiJugde() == false)
            {
                // A failed temporary-data step makes the whole search report false, even though
                // vmSimUchiSearchRet has already been filled.
                return false;
            }

            return true;
        }
    }


}
