/*
 * Loads the lookup lists that the simulation window's controls bind to. It fetches general-name
 * master rows for categories 2 and 1100 together with the property's setting details. From these
 * it builds the source column list, derives the dest list from it, and fills the summary and
 * hierarchy key lists. It then loads rate info through getRtInfAsync and rebuilds keyDic. The
 * steps must run in this order, because dest is built by reading source.ItemsSource. initListAsync
 * returns true only when both first fetches succeed and the source list is not empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    using System.Net.Http;
    using System.Threading.Tasks;

    /// <summary>
    /// F010_010_SimulationNew.xaml の相互作用ロジック
    /// </summary>
    public partial class F010_010_SimulationNew : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region メンバ変数
        /// <summary>
        /// 保存されてある値を取得する。
        /// </summary>
        private async Task<bool> initListAsync()
        {
            // Both categories are requested in one call; category 1100 is read back later from the
            // same result to build the summary and hierarchy key lists.
            List<UdtHanyoNamePrm> prm = new List<UdtHanyoNamePrm>();

            prm.Add(new UdtHanyoNamePrm(2)); //カテゴリNO = 2
            prm.Add(new UdtHanyoNamePrm(1100));//カテゴリNO = 1100

            var retHanyoList = await GetHanyoNameList(prm);
            this.retBukenSeteiList = await this.GetBukenSeteiData();

            // If either fetch returned null, nothing is bound and false is returned, so every
            // control keeps its previous ItemsSource.
            if (retHanyoList != null && this.retBukenSeteiList != null)
            {
                //元
                foreach(var dic in new List<KeyValuePair<int, ItemsControl>>()
                {
                    new KeyValuePair<int, ItemsControl>(1, this.source)
                })
                {
                    IEnumerable<UdtHanyoNameRet> dispList;
                    if (dic.Key == 1)
                    {

                        dispList = HanyoNameUtility.GetHanyoNameList(retHanyoList,
                            new int[] { 1, 2 }, false);

                        //汎用連携区分
                        int[] kbnList = new int[3] { 91, 92, 93 };
                        // Under the KASHO option the wider list replaces the default, so
                        // categories 2 to 9 pass the filter and are treated as allowed in the
                        // property-row check below.
                        int[] kbnList2 = new int[11] { 91, 92, 93, 2, 3, 4, 5, 6, 7, 8, 9 };	//出来高対応
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KASHO)
                        {
                            kbnList = kbnList2;
                        }
                        // For example, with the default list a master row with CATEGORY_NO 92 is
                        // kept and one with 2 is dropped. Rows in category 93 come first, then 92,
                        // then 91, each sorted by DISP_NO.
                        dispList = dispList.Where(row =>
                           {
                               foreach (int kbn in kbnList)
                               {
                                   if (kbn == row.CATEGORY_NO)
                                   {
                                       return true;
                                   }
                               }
                               return false;
                           }).OrderByDescending(row => row.CATEGORY_NO).ThenBy(row => row.DISP_NO).ToArray();

                        //工事仕様から、元適を作成する。
                        List<UdtHanyoNameRet> tmpList = dispList.ToList();
                        // Every property detail row whose MOTO_TEI_KBN is not already one of the
                        // allowed categories becomes an extra source entry with CATEGORY_NO 1, so
                        // one list holds both the filtered master names and the property's own
                        // columns. If retBukenSeteiList is null (the service call failed), loading
                        // has already returned false before this loop.
                        foreach (UdtIOBukenSeteiDetail row in this.retBukenSeteiList)
                        {
                            UdtHanyoNameRet newrow;

                            // For example, a detail row with MOTO_TEI_KBN 5 is appended by
                            // default, but under the KASHO option 5 is in kbnList and the row is
                            // skipped.
                            if (kbnList.Contains((int)row.MOTO_TEI_KBN) == false)
                            {
                                //dispListに含まれない場合はdispListに追加。

                                newrow = new UdtHanyoNameRet();
                                newrow.CATEGORY_NO = 1;
                                newrow.HANYO_MEISHO_KBN = row.MOTO_TEI_KBN;
                                newrow.HANYO_NM = row.HYOJIYO_RETSU_MEISHO;
                                newrow.DISP_NO = row.MOTO_TEI_KBN;

                                // Appended rows follow the sorted master rows in the order the
                                // details were returned; they are not sorted by DISP_NO.
                                tmpList.Add(newrow);
                            }
                        }

                        // dispList must hold this List instance, not the array from ToArray,
                        // because source.ItemsSource is cast to List<UdtHanyoNameRet> further
                        // down.
                        dispList = tmpList;

                    }
                    else
                    {
                        //その他の項目にはそのまま表示する。
                        dispList = HanyoNameUtility.GetHanyoNameList(retHanyoList, dic.Key, false);

                    }

                    // An empty list makes the method return false before dest, the summary and
                    // hierarchy lists, the rate info and keyDic are set.
                    if (dispList.Count() > 0)
                    {
                        dic.Value.ItemsSource = dispList;
                    }
                    else
                    {
                        return false;
                    }
                }

                //集計
                List<UdtHanyoNameRet> ssrcList = new List<UdtHanyoNameRet>();
                List<UdtHanyoNameRet> sdistList = new List<UdtHanyoNameRet>();
                var srcList = (List<UdtHanyoNameRet>)this.source.ItemsSource;
                // The copy is a new list of the same row objects, so changing a row's fields
                // changes what both source and dest display.
                ssrcList = srcList.Select(a => a).ToList();
                foreach(var src in ssrcList)
                {
                    // Only rows whose HANYO_MEISHO_KBN is 90 are left out of dest; rows added from
                    // property details carry their MOTO_TEI_KBN here, and null values are kept.
                    if (src.HANYO_MEISHO_KBN == null || src.HANYO_MEISHO_KBN != 90)
                    {
                        sdistList.Add(src);
                    }
                }
                this.dest.ItemsSource = sdistList;
                var hierlist = HanyoNameUtility.GetHanyoNameList(retHanyoList, 1100, true);
                // Both summary key controls share one list instance of the category 1100 rows.
                this.summaryKey1.ItemsSource = hierlist;
                this.summaryKey2.ItemsSource = hierlist;

                int[] hanyo_meisho_List = new int[] { };
                int[] graphList = { 18, 19, 20 };

                hanyo_meisho_List = graphList;


                // This list holds the five kinds named in the trailing comments, ordered by
                // DISP_NO. ToArray evaluates the filter once, when the list is assigned.
                this.kaisouKey1.ItemsSource = hierlist.Where(row => row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.SHUYO_YOTO || //用途
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.SHUMOKU_DAIBUNRUI || //種目
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.SHIYO_KOKYAKU || //施行区分
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.TOKUSHITSU_BIKO || //特質備考
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.TEIAN_KYAKU).OrderBy(row => row.DISP_NO).ToArray();//提案客先
                //行政値
                this.kaisouKey2.ItemsSource = hierlist.Where(row => row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.SHUGYO_TSUKI || //就業月  
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.SHIKIN_KIKI || //資器材
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.MAIDO ||//毎度
                                                                row.HANYO_MEISHO_KBN == (int)HANYO_MEISHO_KBN.KONGO_YOTEI).OrderBy(row => row.DISP_NO).ToArray();//今後予定

                // A null result from a service error is stored as-is and does not change the true
                // returned below.
                this.retRtList = await this.getRtInfAsync();

                // keyDic is rebuilt on every load, so a second call does not hit a duplicate-key
                // exception from Add. Keys 1–10 carry only a code column, keys 11 and 22 carry
                // code and name, and keys 12–21 also carry a display-order column.
                this.keyDic = new Dictionary<int, keyInfo>();
                this.keyDic.Add(1, new keyInfo { Code = DT_SHUKEI_1_CODE_TXT });
                this.keyDic.Add(2, new keyInfo { Code = DT_SHUKEI_2_CODE_TXT });
                this.keyDic.Add(3, new keyInfo { Code = DT_SHUKEI_3_CODE_TXT });
                this.keyDic.Add(4, new keyInfo { Code = DT_SHUKEI_4_CODE_TXT });
                this.keyDic.Add(5, new keyInfo { Code = DT_SHUKEI_5_CODE_TXT });
                this.keyDic.Add(6, new keyInfo { Code = DT_SHUKEI_6_CODE_TXT });
                this.keyDic.Add(7, new keyInfo { Code = DT_SHUKEI_7_CODE_TXT });
                this.keyDic.Add(8, new keyInfo { Code = DT_SHUKEI_8_CODE_TXT });
                this.keyDic.Add(9, new keyInfo { Code = DT_SHUKEI_9_CODE_TXT });
                this.keyDic.Add(10, new keyInfo { Code = DT_SHUKEI_10_CODE_TXT });
                this.keyDic.Add(11, new keyInfo { Code = DT_CHOTATSU_BUNRUI_CD, Name = DT_CHOTATSU_BUNRUI_NM });
                this.keyDic.Add(12, new keyInfo { Code = DT_TEI_KAKERITSU_CD, Name = DT_TEI_KAKERITSU_NM, DispNo = DT_TEI_KAKERITSU_DISP_NO });
                this.keyDic.Add(13, new keyInfo { Code = DT_BUNYA_CD, Name = DT_BUNYA_NM, DispNo = DT_BUNYA_DISP_NO });
                this.keyDic.Add(14, new keyInfo { Code = DT_DAIBUNRUI_CD, Name = DT_DAIBUNRUI_NM, DispNo = DT_DAIBUNRUI_DISP_NO });
                this.keyDic.Add(15, new keyInfo { Code = DT_CHUBUNRUI_CD, Name = DT_CHUBUNRUI_NM, DispNo = DT_CHUBUNRUI_DISP_NO });
                this.keyDic.Add(16, new keyInfo { Code = DT_SHOBUNRUI_CD, Name = DT_SHOBUNRUI_NM, DispNo = DT_SHOBUNRUI_DISP_NO });
                this.keyDic.Add(17, new keyInfo { Code = DT_SAIBUNRUI_CD, Name = DT_SAIBUNRUI_NM, DispNo = DT_SAIBUNRUI_DISP_NO });
                this.keyDic.Add(18, new keyInfo { Code = DT_SHUMOKU_CD, Name = DT_SHUMOKU_NM, DispNo = DT_SHUMOKU_DISP_NO });
                this.keyDic.Add(19, new keyInfo { Code = DT_KAMOKU_CD, Name = DT_KAMOKU_NM, DispNo = DT_KAMOKU_DISP_NO });
                this.keyDic.Add(20, new keyInfo { Code = DT_SAIMOKU_CD, Name = DT_SAIMOKU_NM, DispNo = DT_SAIMOKU_DISP_NO });
                this.keyDic.Add(21, new keyInfo { Code = DT_SOZAI_KIKI_KBN, Name = DT_SOZAI_KIKI_KBN_NM, DispNo = DT_SOZAI_KIKI_DISP_NO });
                this.keyDic.Add(22, new keyInfo { Code = DT_MAKER_CD, Name = DT_MAKER_NM });

                return true;
            }

            return false;
        }

        //F010_002._getRteData参照。ここから。
        private async Task<IEnumerable<UdtIOTeikakeritsuRtInf>> getRtInfAsync()
        {
            //パラメータ
            WsSimulationTreeKey sendKey = new WsSimulationTreeKey();
            // bukenInfo must already be set. Its BUKEN_NO is cast to int, and this number is the
            // only value sent to the service.
            sendKey.bukenNo = (int)this.bukenInfo.BUKEN_NO;

            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "F010_Simulation.svc/GetRtInfData", sendKey);

            IEnumerable<UdtIOTeikakeritsuRtInf> retList = null;

            var status = ServiceUtility.GetStatus(response);

            // The status string is parsed into F010_GET_SIMULATION_LIST. If the string is not a
            // name of that enum, Enum.Parse throws, and the exception passes up through
            // initListAsync.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST)Enum.Parse(
                typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST), status) ==
                K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.F010_GET_SIMULATION_LIST.SERVICE_ERROR)
            {
                // On SERVICE_ERROR the caller gets null instead of an exception, and the response
                // body is not read.
                return null;
            }

            // For any other status, the response body is deserialized as the rate list and
            // returned unchanged.
            retList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOTeikakeritsuRtInf>>(response);
            
            return retList;
        }


        #endregion
    }
}
