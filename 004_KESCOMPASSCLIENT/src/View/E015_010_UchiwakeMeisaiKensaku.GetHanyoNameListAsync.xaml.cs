/*
 * Loads the selection lists for the breakdown-detail search window and binds them to its controls,
 * and looks up a BUI_CD by part name. The parameterless getHanyoNameListAsync puts eleven category
 * codes into one request and passes it to the overload, which calls the Z010_HanyoName service and
 * returns null on an NG_ERR status. The result is split by category and bound to one base control
 * per category. Many C and S suffixed controls then reuse those same ItemsSource instances.
 * getMasterKbn stands apart and only reads mPanel data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Net.Http;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Constant;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        /// <summary>
        /// Finds the BUI_CD for a part name, limited to the generation rows whose SEDAI_KANRI_NO
        /// matches the project's and whose MASTER_KBN is 0.
        /// </summary>
        private async Task<string> getMasterKbn(string buiNm)
        {
            var sedaiList = await GetMstSedaiKanriDetailList();
            int? skn = mPanel.ProjectBukenInf.SEDAI_KANRI_NO;
            var buiList = mPanel.BukenInitData.BuiList;


            // The join keeps only BuiList rows whose SEDAI_NO appears among the filtered
            // generation rows. Among those with a matching BUI_NM, the lowest BUI_CD in default
            // string order wins: for codes "10" and "02", "02" is returned.
            var sedaiBukenListM = sedaiList
                                .Where(x => x.SEDAI_KANRI_NO == skn && x.MASTER_KBN == 0)
                                .Join(buiList, s => s.SEDAI_NO, b => b.SEDAI_NO, (s, b) => b)
                                .Where(b => b.BUI_NM == buiNm)
                                .OrderBy(b => b.BUI_CD)
                                .Select(b => b.BUI_CD)
                                .FirstOrDefault();

            // Null when no row matches the generation and the name.
            return sedaiBukenListM;
        }
        /// <summary>
        /// Returns true only when the service answers and every one of the eleven categories has at
        /// least one entry.
        /// </summary>
        private async Task<bool> getHanyoNameListAsync()
        {
            // Each parameter carries one category code, so all lists come back in a single service
            // call.
            IList<UdtHanyoNamePrm> kbnMeiList = new List<UdtHanyoNamePrm>();
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.HIKAKU ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.UCHIWAKE_SHUBETSU ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.MEISAI_SHUBETSU ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.KINGAKU_UCHIWAKE ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.KINGAKU_MEISAI ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.SHUDAN ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.SURYO_UCHIWAKE ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.SURYO_MEISAI ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.ISHIKIMONO ) );
            kbnMeiList.Add( new UdtHanyoNamePrm( (int?)CommonConstant.HANYO_KBN_MEI_CD.KOTEI_PATTERN ) );
            kbnMeiList.Add( new UdtHanyoNamePrm((int?)CommonConstant.HANYO_KBN_MEI_CD.CHIKAN_HOHO));
            // Null here means the service reported NG_ERR.
            var hanyoNameRetList = await getHanyoNameListAsync(kbnMeiList);

            if (hanyoNameRetList != null)
            {
                // A list of pairs, not a dictionary, so the loop runs in this order. HIKAKU comes
                // first, so its snapshot is taken before any other category is bound.
                var hanyoNameDictList = new List<KeyValuePair<int, ItemsControl>>();
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.HIKAKU, hikaku1));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.UCHIWAKE_SHUBETSU, uchiwakeShubetsuSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.MEISAI_SHUBETSU, meisaiShubetsuSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.KINGAKU_UCHIWAKE, kingakuUchiwakeSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.KINGAKU_MEISAI, kingakuMeisaiSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.SHUDAN, sozaikikiKbnSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.SURYO_UCHIWAKE, suryoUchiwakeSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.SURYO_MEISAI, suryoMeisaiSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.ISHIKIMONO, ishikimonoSelect));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.KOTEI_PATTERN, mojiretsuJyokenK1));
                hanyoNameDictList.Add(new KeyValuePair<int, ItemsControl>((int)CommonConstant.HANYO_KBN_MEI_CD.CHIKAN_HOHO, chikanHohoList));

                // Stays empty unless the HIKAKU category returns rows.
                IEnumerable<UdtHanyoNameRet> mHanyoNameRetList = new List<UdtHanyoNameRet>();
                foreach (var dto in hanyoNameDictList)
                {
                    IEnumerable<UdtHanyoNameRet> retList;
                    // HIKAKU is the only category fetched without the extra true argument.
                    if (dto.Key == (int)CommonConstant.HANYO_KBN_MEI_CD.HIKAKU)
                    {
                        retList = HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, dto.Key);
                    }
                    else
                    {
                        retList = HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, dto.Key, true);
                    }
                    // An empty category ends the method with false at once. Controls bound earlier
                    // in the loop keep their lists, and none of the shared bindings below are
                    // made.
                    if (retList.Count() > 0)
                    {
                        if (dto.Key == (int)CommonConstant.HANYO_KBN_MEI_CD.HIKAKU)
                        {
                            // Names are run through ReplaceHanyoNameList against BukenSeteiDetail
                            // before binding. The deep copy is taken afterwards, so the snapshot
                            // holds the replaced names in objects separate from the bound list.
                            HanyoHyojiyoRetsuMeishoUtility.ReplaceHanyoNameList(retList, this.mPanel.BukenSeteiDetail);
                            mHanyoNameRetList = CommonUtility.DeepCopy(retList);
                        }
                        // Every control except hikaku1 gets the category list exactly as the
                        // utility returned it.
                        dto.Value.ItemsSource = retList;
                    }
                    else
                    {
                        return false;
                    }
                }
                // Both comparison selectors share one list instance.
                hikaku2.ItemsSource = hikaku1.ItemsSource;

                // The check list is built from a new HIKAKU extraction, and this happens before
                // multipleChkList is bound to taishoRetsuList.
                createCheckList(HanyoNameUtility.GetHanyoNameList(hanyoNameRetList, (int)CommonConstant.HANYO_KBN_MEI_CD.HIKAKU));
                taishoRetsuList.ItemsSource = multipleChkList;
                taishoRetsuList.SelectionChanged += taishoRetsuList_SelectionChanged;

                // The option code comes from the running App instance.
                var KekkaSakuseiKyotakuCode = ((App)Application.Current).OptionCode;
                // Only for this client option, and only when the estimate code passes
                // IsTeiBuken_DALRIVO, do the base lists use the snapshot and the C checklist use
                // its own list. Rows with HANYO_MEISHO_KBN 0 are dropped there; rows with null are
                // kept.
                if (KekkaSakuseiKyotakuCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.MELBETIA)
                {
                    var dalriVo_common = new K_ESCOMPASS_CLIENT_LIB.Utility.DALRIVO_common();
                    bool chk1 = dalriVo_common.IsTeiBuken_DALRIVO(mPanel.BukenInfo.MITSUMORICODE_TXT);

                    if (chk1)
                    {
                        taishoRetsuListC.ItemsSource = multipleChkListDALRIVO;
                        tabukenMotoTei.ItemsSource = mHanyoNameRetList.Where(x => x.HANYO_MEISHO_KBN != 0 || x.HANYO_MEISHO_KBN == null);
                        // motoTei shows the same filtered snapshot as tabukenMotoTei.
                        motoTei.ItemsSource = tabukenMotoTei.ItemsSource;
                    }
                    else
                    {
                        // Same bindings as the non-option branch: the base lists share hikaku1's
                        // list and the C checklist shares the main one.
                        motoTei.ItemsSource = hikaku1.ItemsSource;
                        tabukenMotoTei.ItemsSource = hikaku1.ItemsSource;
                        taishoRetsuListC.ItemsSource = taishoRetsuList.ItemsSource;
                    }
                }
                else
                {
                    motoTei.ItemsSource = hikaku1.ItemsSource;
                    tabukenMotoTei.ItemsSource = hikaku1.ItemsSource;
                    taishoRetsuListC.ItemsSource = taishoRetsuList.ItemsSource;
                }

                // All four checklists route selection changes to the same handler.
                taishoRetsuListC.SelectionChanged += taishoRetsuList_SelectionChanged;
                taishoRetsuListS.ItemsSource = taishoRetsuList.ItemsSource;
                taishoRetsuListS.SelectionChanged += taishoRetsuList_SelectionChanged;

                //choki単データ検索用
                dataCheckList.ItemsSource = singleChkList;
                dataCheckList.SelectionChanged += taishoRetsuList_SelectionChanged;
                
                // Each C and S selector below reuses its base control's list instance instead of
                // receiving a copy.
                uchiwakeShubetsuSelectC.ItemsSource = uchiwakeShubetsuSelect.ItemsSource;
                uchiwakeShubetsuSelectS.ItemsSource = uchiwakeShubetsuSelect.ItemsSource;

                meisaiShubetsuSelectC.ItemsSource = meisaiShubetsuSelect.ItemsSource;
                meisaiShubetsuSelectS.ItemsSource = meisaiShubetsuSelect.ItemsSource;

                kingakuUchiwakeSelectC.ItemsSource = kingakuUchiwakeSelect.ItemsSource;
                kingakuUchiwakeSelectS.ItemsSource = kingakuUchiwakeSelect.ItemsSource;

                kingakuMeisaiSelectC.ItemsSource = kingakuMeisaiSelect.ItemsSource;
                kingakuMeisaiSelectS.ItemsSource = kingakuMeisaiSelect.ItemsSource;

                sozaikikiKbnSelectC.ItemsSource = sozaikikiKbnSelect.ItemsSource;
                sozaikikiKbnSelectS.ItemsSource = sozaikikiKbnSelect.ItemsSource;

                suryoUchiwakeSelectC.ItemsSource = suryoUchiwakeSelect.ItemsSource;
                suryoUchiwakeSelectS.ItemsSource = suryoUchiwakeSelect.ItemsSource;

                suryoMeisaiSelectC.ItemsSource = suryoMeisaiSelect.ItemsSource;
                suryoMeisaiSelectS.ItemsSource = suryoMeisaiSelect.ItemsSource;

                ishikimonoSelectC.ItemsSource = ishikimonoSelect.ItemsSource;
                ishikimonoSelectS.ItemsSource = ishikimonoSelect.ItemsSource;

                // All four string-condition controls share the KOTEI_PATTERN list bound to
                // mojiretsuJyokenK1.
                mojiretsuJyokenK2.ItemsSource = mojiretsuJyokenK1.ItemsSource;
                mojiretsuJyokenC1.ItemsSource = mojiretsuJyokenK1.ItemsSource;
                mojijyokenS1.ItemsSource = mojiretsuJyokenK1.ItemsSource;
                mojijyokenS2.ItemsSource = mojiretsuJyokenK1.ItemsSource;

                // Reached only after every category was bound and every shared binding was made.
                return true;
            }
            else
            {
                return false;
            }

        }

        /// <summary>
        /// Sends the category parameters and returns the decoded list, or null when the service
        /// reports NG_ERR.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            var syoriKekka = new WsHanyoMeisho();
            syoriKekka.HanyoMeishoList = kbnMeiList;
            // The option code goes with the request alongside the category list.
            syoriKekka.OptionCd = KengenUtility.GetOptionCode();
            // 通信
            HttpResponseMessage response = await K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", syoriKekka);
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the Z010_GET_HANYO_NAME_LIST enum. Enum.Parse
            // throws if the string names no member of that enum.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG_ERR)
            {
                return null;
            }
            // Any status other than NG_ERR leads to the response body being deserialized as the
            // result list.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }
    }

}
