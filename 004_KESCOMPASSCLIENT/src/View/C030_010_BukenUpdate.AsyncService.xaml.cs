// Out of the build: another version of LoadItemAsync, written against another framework
// (AsyncServiceManager's C030_010_BukenUpdateService, MessageManager, HANMT_HANYOCD_SYU, KoumokuRet, XBRL items);
// nothing calls it. The program's own init (.Init, the general-name lists through the Z010 service) fills the
// screen's lists; setData (.Fields.cs) reaches it through initDispAsync (.InitDispAsync).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.BizLogic;
using K_ESCOMPASS_CLIENT.Common.CacheManagement;
using K_ESCOMPASS_CLIENT.Common.Delegate;
using K_ESCOMPASS_CLIENT.Common.Delegate.ValidationRule;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility.KASystem;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Logger;
using BRATEFEN.Utility;
using KYOEI_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Enum;
using K_ESCOMPASS_COMMON_LIB.DataObject.XBRLDataType;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        /// <summary>
        /// 項目情報を初期化します。
        /// </summary>
        private async Task<bool> LoadItemAsync()
        {
            #region 工程

            // Each list is loaded the same way: a request list of UdtHanyoNamePrm is built, sent
            // through LoadHanyoName, awaited, and its status string is parsed into
            // C030_LOAD_HANYO_NAME. The calls run one after another, so a failed status at any
            // step ends the method before any later list is requested. Every request here passes
            // an empty HanyoCode and FieldNo 0.
            var koteiOutput = new List<UdtHanyoNamePrm>();
            koteiOutput.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.KOTEI,
                HanyoCode = "",
                TableKeyNo = 2,
                FieldNo = 0
            });

            // The pending task is logged before the await and logged again with its result
            // afterwards. The awaited value is cast to the typed output wrapper, so a response of
            // any other type throws InvalidCastException here.
            var koteiResponse = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(koteiOutput));
            LogUtility.DebugMethodStart(koteiResponse);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> koteiResult = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await koteiResponse;
            LogUtility.DebugMethodEnd(koteiResponse, koteiResult);

            // Enum.Parse accepts a member name or a numeric string of C030_LOAD_HANYO_NAME. Any
            // other text throws ArgumentException, and a null status throws ArgumentNullException;
            // this method catches neither.
            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), koteiResult.status))
            {
                // Only SUCCESS counts as success for this list. Any other status, NODATA included,
                // goes to default.
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    // When SUCCESS comes with null results, koteiData and cmbKtei.ItemsSource keep
                    // their earlier values, and loading goes on to the next list.
                    if (koteiResult.results != null)
                    {
                        this.koteiData = koteiResult.results;
                        this.cmbKtei.ItemsSource = this.koteiData;
                    }

                    break;
                // On failure, message "E1_1" is shown, the whole tabControl is disabled so none of
                // its tabs can be used, and false is returned. Fields and bindings set by earlier
                // steps are left as they are.
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            #endregion

            // Priority list: this follows the same pattern as the list above, and only SUCCESS is
            // accepted.
            var output = new List<UdtHanyoNamePrm>();
            output.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.PRIORITY,
                HanyoCode = "",
                TableKeyNo = 4,
                FieldNo = 0
            });

            var response = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(output));
            LogUtility.DebugMethodStart(response);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response;
            LogUtility.DebugMethodEnd(response, result);

            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    // As above, a null result set leaves priorityData and the combo box unchanged.
                    if (result.results != null)
                    {
                        this.priorityData = result.results;
                        this.cmbPriority.ItemsSource = this.priorityData;
                    }

                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // BUKENPJKBN codes feed cmbShinkokuKaisoKubun through shinkokuKaisoKubunData.
            var output2 = new List<UdtHanyoNamePrm>();
            output2.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.BUKENPJKBN,
                HanyoCode = "",
                TableKeyNo = 5,
                FieldNo = 0
            });

            var response2 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(output2));
            LogUtility.DebugMethodStart(response2);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result2 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response2;
            LogUtility.DebugMethodEnd(response2, result2);

            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result2.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    if (result2.results != null)
                    {
                        this.shinkokuKaisoKubunData = result2.results;
                        this.cmbShinkokuKaisoKubun.ItemsSource = this.shinkokuKaisoKubunData;
                    }

                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // SHOZOKU codes feed cmbShozoku through shozokuKubunData.
            var output3 = new List<UdtHanyoNamePrm>();
            output3.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.SHOZOKU,
                HanyoCode = "",
                TableKeyNo = 8,
                FieldNo = 0
            });

            var response3 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(output3));
            LogUtility.DebugMethodStart(response3);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result3 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response3;
            LogUtility.DebugMethodEnd(response3, result3);

            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result3.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    if (result3.results != null)
                    {
                        this.shozokuKubunData = result3.results;
                        this.cmbShozoku.ItemsSource = this.shozokuKubunData;
                    }

                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // This request holds two entries, so a single call returns rows of both code kinds
            // mixed together in one result. They are split below by HanyoCodeSyu.
            var output4 = new List<UdtHanyoNamePrm>();
            output4.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.KENTIKU_GAITO_JYUTAKU_GAITO_POSIBLE_SHOHIN_FLAG,
                HanyoCode = "",
                TableKeyNo = 9,
                FieldNo = 0
            });

            output4.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.TOCHI_GAITO_TOCHI_GAITO_POSIBLE_SHOHIN_FLAG,
                HanyoCode = "",
                TableKeyNo = 39,
                FieldNo = 0
            });


            var response4 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(output4));
            LogUtility.DebugMethodStart(response4);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result4 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response4;
            LogUtility.DebugMethodEnd(response4, result4);

            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result4.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    if (result4.results != null)
                    {
                        // GokakuHantei keeps the full mixed result, and the two lists built below
                        // each hold copies of one kind only. Example: if the rows come back as A
                        // (KENTIKU kind), B (TOCHI kind), C (KENTIKU kind), then GokakuHanteiList
                        // gets A and C and DoroGokakuHanteiList gets B, each in the order
                        // returned.
                        this.GokakuHantei = result4.results;
                        //建築物概要の成果品リストの初期化
                        GokakuHanteiList = new List<KoumokuRet>();

                        // Only HanyoCode, HanyoName and HanyoCodeSyu are copied into each new
                        // KoumokuRet; no other field of the returned row is carried over. The list
                        // is replaced before the loop rather than appended to, so running this
                        // again rebuilds it from scratch.
                        foreach (var item in this.GokakuHantei)
                        {
                            if (item.HanyoCodeSyu == HANMT_HANYOCD_SYU.KENTIKU_GAITO_JYUTAKU_GAITO_POSIBLE_SHOHIN_FLAG)
                            {
                                KoumokuRet waiting = new KoumokuRet();
                                waiting.HanyoCode = item.HanyoCode;
                                waiting.HanyoName = item.HanyoName;
                                waiting.HanyoCodeSyu = item.HanyoCodeSyu;
                                this.GokakuHanteiList.Add(waiting);
                            }
                        }

                        //道路概要の成果品リストの初期化
                        DoroGokakuHanteiList = new List<KoumokuRet>();
                        // A second pass walks the same result for the TOCHI kind. A row whose
                        // HanyoCodeSyu matches neither flag ends up in neither list.
                        foreach (var item in this.GokakuHantei)
                        {
                            if (item.HanyoCodeSyu == HANMT_HANYOCD_SYU.TOCHI_GAITO_TOCHI_GAITO_POSIBLE_SHOHIN_FLAG)
                            {
                                KoumokuRet waiting = new KoumokuRet();
                                waiting.HanyoCode = item.HanyoCode;
                                waiting.HanyoName = item.HanyoName;
                                waiting.HanyoCodeSyu = item.HanyoCodeSyu;
                                this.DoroGokakuHanteiList.Add(waiting);
                            }
                        }
                    }

                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            var output5 = new List<UdtHanyoNamePrm>();
            output5.Add(new UdtHanyoNamePrm
            {
                HanyoCodeSyu = HANMT_HANYOCD_SYU.XBRL_CODE,
                HanyoCode = "",
                TableKeyNo = 27,
                FieldNo = 0
            });

            var response5 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(output5));
            LogUtility.DebugMethodStart(response5);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result5 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response5;
            LogUtility.DebugMethodEnd(response5, result5);

            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result5.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    if (result5.results != null)
                    {
                        // PJ_XBRL_KOUMOKU_LIST is reset to an empty list only when results are
                        // non-null. xsdKoumokuData keeps the raw rows, and no control is bound at
                        // this step.
                        this.PJ_XBRL_KOUMOKU_LIST = new List<PJ_XBRL_KOUMOKU>();
                        this.xsdKoumokuData = result5.results;
                    }

                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // From here on, each request is a one-element array filled property by property and
            // passed to InputObjectUtility.Create in place of a List. HanyoCode is not assigned in
            // these requests.
            UdtHanyoNamePrm[] namePrms = new UdtHanyoNamePrm[1];

            namePrms[0] = new UdtHanyoNamePrm();
            namePrms[0].HanyoCodeSyu = HANMT_HANYOCD_SYU.USER;
            namePrms[0].TableKeyNo = 14188;
            namePrms[0].FieldNo = 0;

            var response6 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(namePrms));
            LogUtility.DebugMethodStart(response6);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result6 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response6;
            LogUtility.DebugMethodEnd(response6, result6);

            // For this call NODATA is accepted as well as SUCCESS, and results is never read or
            // stored. The call only has to return one of the two accepted statuses for loading to
            // continue.
            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result6.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.NODATA:
                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            UdtHanyoNamePrm[] namePrms7 = new UdtHanyoNamePrm[1];

            namePrms7[0] = new UdtHanyoNamePrm();
            namePrms7[0].HanyoCodeSyu = HANMT_HANYOCD_SYU.NAMAE_ARI;
            namePrms7[0].TableKeyNo = 1;
            namePrms7[0].FieldNo = 0;

            var response7 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(namePrms7));
            LogUtility.DebugMethodStart(response7);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result7 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response7;
            LogUtility.DebugMethodEnd(response7, result7);

            // Same as the USER request above: SUCCESS or NODATA lets loading continue, and the
            // result is discarded.
            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result7.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.NODATA:
                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            UdtHanyoNamePrm[] namePrms8 = new UdtHanyoNamePrm[1];

            namePrms8[0] = new UdtHanyoNamePrm();
            namePrms8[0].HanyoCodeSyu = HANMT_HANYOCD_SYU.TAISYO;
            namePrms8[0].TableKeyNo = 180;
            namePrms8[0].FieldNo = 0;

            var response8 = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.LoadHanyoName(InputObjectUtility.Create(namePrms8));
            LogUtility.DebugMethodStart(response8);
            OutputObjectUtility<IEnumerable<UdtHanyoNameRet>> result8 = (OutputObjectUtility<IEnumerable<UdtHanyoNameRet>>)await response8;
            LogUtility.DebugMethodEnd(response8, result8);

            // Unlike the two calls above, NODATA is a failure here, because only SUCCESS is
            // listed.
            switch ((ServiceStatusConstant.C030_LOAD_HANYO_NAME)Enum.Parse(typeof(ServiceStatusConstant.C030_LOAD_HANYO_NAME), result8.status))
            {
                case ServiceStatusConstant.C030_LOAD_HANYO_NAME.SUCCESS:
                    // TAISYO rows go to doboKbnList, which is bound to cmbDoboKbn. A null result
                    // set leaves both unchanged.
                    if (result8.results != null)
                    {
                        this.doboKbnList = result8.results;
                        this.cmbDoboKbn.ItemsSource = this.doboKbnList;
                    }
                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // The branch list is requested with null input and is parsed with its own status type,
            // C030_READ_SHITEN_LIST, where both SUCCESS and NODATA are accepted.
            var shitenresponse = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.ReadShitenList(null);
            LogUtility.DebugMethodStart(shitenresponse);
            OutputObjectUtility<IEnumerable<UdtReadShitenListRet>> shitenresult = (OutputObjectUtility<IEnumerable<UdtReadShitenListRet>>)await shitenresponse;
            LogUtility.DebugMethodEnd(shitenresponse, shitenresult);

            switch ((ServiceStatusConstant.C030_READ_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_SHITEN_LIST), shitenresult.status))
            {
                case ServiceStatusConstant.C030_READ_SHITEN_LIST.SUCCESS:
                case ServiceStatusConstant.C030_READ_SHITEN_LIST.NODATA:
                    IEnumerable<UdtReadShitenListRet> shitenResult = shitenresult.results;
                    if (shitenResult != null)
                    {
                        // The same shitenAll instance becomes the ItemsSource of the combo box and
                        // of all three dataGridRow controls, so they all read one shared sequence.
                        // A null result leaves all four controls and the field as they were.
                        this.shitenAll = shitenResult;
                        this.comboboxShubetsuShitenMei.ItemsSource = this.shitenAll;
                        this.dataGridRow2ShitenMei.ItemsSource = this.shitenAll;
                        this.dataGridRow3ShitenMei.ItemsSource = this.shitenAll;
                        this.dataGridRow4ShitenMei.ItemsSource = this.shitenAll;
                    }
                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }

            // The user list is also requested with null input, and SUCCESS or NODATA is accepted.
            // It is bound only to cmbTanto and is not kept in a field.
            var userresponse = AsyncServiceManager.GetInstance().C030_010_BukenUpdateService.ReadUserList(null);
            LogUtility.DebugMethodStart(userresponse);
            OutputObjectUtility<IEnumerable<UdtReadUserListRet>> userresult = (OutputObjectUtility<IEnumerable<UdtReadUserListRet>>)await userresponse;
            LogUtility.DebugMethodEnd(userresponse, userresult);

            switch ((ServiceStatusConstant.C030_READ_USER_LIST)Enum.Parse(typeof(ServiceStatusConstant.C030_READ_USER_LIST), userresult.status))
            {
                case ServiceStatusConstant.C030_READ_USER_LIST.SUCCESS:
                case ServiceStatusConstant.C030_READ_USER_LIST.NODATA:
                    IEnumerable<UdtReadUserListRet> userResult = userresult.results;
                    if (userResult != null)
                    {
                        this.cmbTanto.ItemsSource = userResult;
                    }
                    break;
                default:
                    MessageManager.GetInstance().DisplayMessage("E1_1", null);
                    this.tabControl.IsEnabled = false;
                    return false;
            }
            // True is returned only after all eleven service calls have passed their status
            // checks.
            return true;
        }
    }
}
