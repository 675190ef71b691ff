/*
 * Refreshes the buken update window's spreadsheet rows with values from getGaiyoBunsekiProc and
 * getGentaniBunsekiProc, filters a project/buken list by the logged-in branch code, and fetches
 * project numbers over HTTP. Both refresh methods fetch analysis rows for the loaded bukenInf.
 * Each copies SANSHUTSU_SUTI into the matching row of one of two lists, chosen by KAMOKU_KBN. The
 * filter looks up parents in the full project list and walks each row's ancestor chain, dropping
 * rows whose chain passes through a branch other than the login's.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 概要情報を再取得し、画面内データを更新する
        /// </summary>
        private async Task RefreshGaiyoInf()
        {
            // 概要情報リフレッシュ
            if (bukenInf?.BUKEN_NO != null)
            {
                // Nothing is fetched or changed when no buken is loaded or its BUKEN_NO is null.
                var gaiyoList = await getGaiyoBunsekiProc(bukenInf.BUKEN_NO.Value, 1);
                gaiyoList.ToList().ForEach(data =>
                {
                    // KAMOKU_KBN 0 routes the value to denSpreadList and any other value to
                    // kiSpreadList. Only SANSHUTSU_SUTI of the first row with the same KOMOKU_NO
                    // is overwritten.
                    if (data.KAMOKU_KBN == 0)
                    {
                        denSpreadList.Where(x => x.KOMOKU_NO == data.KOMOKU_NO).FirstOrDefault().SANSHUTSU_SUTI = data.SANSHUTSU_SUTI;
                    }
                    else
                    {
                        kiSpreadList.Where(x => x.KOMOKU_NO == data.KOMOKU_NO).FirstOrDefault().SANSHUTSU_SUTI = data.SANSHUTSU_SUTI;
                    }
                });
            }
        }
        /// <summary>
        /// 部材情報を再取得し、画面内データを更新する
        /// </summary>
        private async Task RefreshGentaniInf()
        {
            // 部材情報リフレッシュ
            if (bukenInf?.BUKEN_NO != null)
            {
                // Same routing as the overview refresh, applied to genDenSpreadList and
                // genKiSpreadList.
                var gentaniList = await getGentaniBunsekiProc(bukenInf.BUKEN_NO.Value, 1);
                gentaniList.ToList().ForEach(data =>
                {
                    if (data.KAMOKU_KBN == 0)
                    {
                        genDenSpreadList.Where(x => x.KOMOKU_NO == data.KOMOKU_NO).FirstOrDefault().SANSHUTSU_SUTI = data.SANSHUTSU_SUTI;
                    }
                    else
                    {
                        genKiSpreadList.Where(x => x.KOMOKU_NO == data.KOMOKU_NO).FirstOrDefault().SANSHUTSU_SUTI = data.SANSHUTSU_SUTI;
                    }
                });
            }
        }
        /// <summary>
        /// 改正対象の物件情報一覧取得(制限付き)
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtIOProjectBukenInf>> getRestrictedKaiseiProjectBukenList(IEnumerable<UdtIOProjectBukenInf> bukenList)
        {
            // The full list is used only to look up parents while climbing, while bukenList
            // supplies the rows that may be dropped.
            var allBukenList = await GetProjectBukenList();
            string shitenCode = ((App)Application.Current).loginInfo.shitenCode;
            //ここに追加したやつは、すでに追加されているツリーを再構成して、Getしない.
            if (string.IsNullOrEmpty(shitenCode))
            {
                // Without a branch code on the login, no filtering happens and the caller's list
                // comes back unchanged.
                return bukenList;
            }
            else
            {
                // Removals go to this copy, so enumerating bukenList in the loop below is not
                // disturbed.
                var result = bukenList.ToList();
                foreach (var item in bukenList)
                {
                    bool isOtherShiten = false;
                    List<UdtIOProjectBukenInf> subTreeList = new List<UdtIOProjectBukenInf>();
                    UdtIOProjectBukenInf treeProject = null;
                    // For a row with a BUKEN_NO, the climb starts at the parent of its own
                    // project. The row and the bukenList row of that project are collected.
                    if (item.BUKEN_NO != null)
                    {
                        //部屋をスタート
                        //親を持つので親から登る.
                        var parentPj = allBukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                        treeProject = allBukenList.FirstOrDefault(x => x.PROJECT_NO == parentPj.OYA_PROJECT_NO);
                        subTreeList.Add(item);
                        subTreeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO));
                    }

                    if (item.OYA_BUKEN_FLG == true ||
                       false)
                    {
                        //自分が物件or物件でもない or 子持ち物件
                        subTreeList.Add(item);
                        treeProject = allBukenList.FirstOrDefault(x => x.PROJECT_NO == item.OYA_PROJECT_NO);
                    }

                    // This runs when OYA_BUKEN_FLG is true or null. Because it comes last, it
                    // overrides any start set above, so the climb begins at the row's own project.
                    // A row with no BUKEN_NO and a false flag has no start and is never removed.
                    if (item.OYA_BUKEN_FLG ?? true)
                    {
                        subTreeList.Add(item);
                        treeProject = allBukenList.FirstOrDefault(x => x.PROJECT_NO == item.PROJECT_NO);
                    }


                    // The climb ends when no parent is found or a project of the login branch is
                    // reached. Example with login branch A: a project row P2 (null flag, no code)
                    // sits under P1 (code B), which has no parent. P2 and P1 are collected,
                    // isOtherShiten is set, and the loop ends at null, so both rows are removed.
                    // If P1 had code A, the loop would break there and nothing would be removed.
                    while (treeProject != null)
                    {
                        //下のフォルダが自拠点を積んでいると上位のデータを全部そろえる
                        if (string.IsNullOrEmpty(treeProject.SHITEN_CD))
                        {
                            subTreeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                            treeProject = allBukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                        }
                        else if (shitenCode == treeProject.SHITEN_CD)
                        {
                            // Stopping here keeps isOtherShiten set if a foreign code was already
                            // met lower in the chain.
                            break;
                        }
                        else
                        {
                            //下のフォルダが他拠点を積んでいる→その行を消す ×親も×,採用する場合それも削除
                            isOtherShiten = true;
                            subTreeList.Add(bukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.PROJECT_NO));
                            treeProject = allBukenList.FirstOrDefault(x => x.PROJECT_NO == treeProject.OYA_PROJECT_NO);
                        }
                    }
                    // Every collected row, ancestors included, is removed from result. List.Remove
                    // leaves result unchanged for a row not present, such as a null from a failed
                    // lookup.
                    if (isOtherShiten)
                    {
                        foreach (var subTreeObj in subTreeList)
                        {
                            result.Remove(subTreeObj);
                        }
                    }
                }
                return result;
            }

        }
        /// <summary>
        /// PRJ番号取得(HTTP通信)
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtIOProjectBukenInf>> GetPJ_NOList()
        {
            var client = EsHttpClient.Instance;
            // Calls the GetPJ_NOList endpoint through the shared EsHttpClient instance, sending an
            // empty string as the "param" content.
            HttpResponseMessage response = await client.SendGetAsyncWithStringContent("GetPJ_NOList", new KeyValuePair<string, HttpContent>("param", new StringContent(string.Empty)));
            var lstString = await response.Content.ReadAsStringAsync();
            // The response body is read as a string and parsed as a JSON array of
            // UdtIOProjectBukenInf.
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<UdtIOProjectBukenInf>>(lstString);
        }
    }
}
