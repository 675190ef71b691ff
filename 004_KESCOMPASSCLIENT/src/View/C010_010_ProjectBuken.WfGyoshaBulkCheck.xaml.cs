/*
 * Rows of the property grid whose status column holds the C010 workflow value are matched against
 * two document searches, and each matched row's record is re-read, given a new status and text,
 * and saved back. The user must confirm before any service call is made, and the grid is reloaded
 * once after all rows are processed. Two further helpers post a request object to the
 * E010_Mitsumori service, turn the returned status string into an enum, and return the
 * deserialized payload, or null when the status is not OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for C010_010_ProjectBuken.xaml
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
		/// <summary>
		/// 業者一括確認のサーチ
		/// </summary>
		private async void WF_GYOSHA_BULK_CHECK()
        {
            // 工事部位リストを作成
            List<UdtIOProjectBukenInf_List> wList = new List<UdtIOProjectBukenInf_List>();
            // Only rows currently bound to the grid are considered. The filter compares
            // SOKATSU_SONOTA_YOBI_MIDASHI_1 with the value stored under key C010 in the status
            // dictionary, so rows holding any other status value are left out.
            foreach (var item in bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>)
            {
                if (item.SOKATSU_SONOTA_YOBI_MIDASHI_1 == Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString())
                {
                    wList.Add(item);
                }
            }
            // An empty candidate list ends the method with a warning before the confirmation
            // prompt, so no service call is made.
            if (wList.Count() < 1)
            {
                MessageBox.Show(Model.Z006_LanranorCustomCommon.WF_GETST_NNTOKW_MSG_OPCD6, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            else
            {
                // Nothing below runs unless the user presses OK; Cancel falls through to the end
                // of the method with no message.
                var result = MessageBox.Show(Model.Z006_LanranorCustomCommon.WF_GETST_KAKUNIN_MSG_OPCD6, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question);
                if (result == MessageBoxResult.OK)
                {
                    // ステータスマスタ取得
                    WsKagamiYokosho wWsKagamiYokosho = await this.GetKagamiYokoshoAsync(null);
                    K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKagamiYokosho prm = wWsKagamiYokosho;
                    var wClass = new Z006_LanranorCustomCommon();
                    //当社決裁済ステータスを取得
                    var wrkDObjsrchDocCls_OPCD6 = await wClass.WF_searchDocument_OPCD6(prm, Z006_LanranorCustomCommon.WF_URI_SEARCHDOCUMENT_SHONINZUMI);
                    var hcwShonizumiDocCls = wrkDObjsrchDocCls_OPCD6;
                    //被保連決裁済ステータスを取得
                    var wrkDObjsrchDocCls_OPCD6_2 = await wClass.WF_searchDocument_OPCD6(prm, Z006_LanranorCustomCommon.WF_URI_SEARCHDOCUMENT_HININ);
                    var hcwShonizumiDocCls2 = wrkDObjsrchDocCls_OPCD6_2;
                    //当社決裁済ステータスも被保連決裁済ステータスもない場合、終了
                    if (hcwShonizumiDocCls == null && hcwShonizumiDocCls2 == null)
                    {
                        return;
                    }

                    DObjsrchDocCls_OPCD6 wDocCls1 = new DObjsrchDocCls_OPCD6();
                    DObjsrchDocCls_OPCD6 wDocCls2 = new DObjsrchDocCls_OPCD6();

                    // Each row is matched by comparing its ENDPOINT_ID with the document_Id of the
                    // search results. The first search has priority: a row found there gets the
                    // C030 value, and the continue skips the second search. Example: if row A
                    // appears only in the second list and row B appears in both, A ends with C020
                    // and B with C030.
                    foreach (var item in wList)
                    {
                        if (hcwShonizumiDocCls != null && hcwShonizumiDocCls.Count() > 0)
                        {
                            wDocCls1 = hcwShonizumiDocCls.Where(t => t.document_Id == item.ENDPOINT_ID).FirstOrDefault();

                            if (wDocCls1 != null)
                            {
                                // 工事部位を取得
                                var wUdtBukenInf = await getBukenInfAsync(item.BUKEN_NO);
                                var wUpdUdtBukenInf = wUdtBukenInf;
                                // 当社決裁済ステータスを格納
                                wUpdUdtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 = Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString();
                                // ドキュメントIDを格納
                                wUpdUdtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_2 = wDocCls1.value_Text;
                                var wrktUpdUdtBukenInf = await UpdateBukenno(wUpdUdtBukenInf);
                                wUpdUdtBukenInf = wrktUpdUdtBukenInf;
                                continue;
                            }
                        }
                        if (hcwShonizumiDocCls2 != null && hcwShonizumiDocCls2.Count() > 0)
                        {
                            wDocCls2 = hcwShonizumiDocCls2.Where(t => t.document_Id == item.ENDPOINT_ID).FirstOrDefault();
                            if (wDocCls2 != null)
                            {
                                // Same steps as the first branch, except that the status written
                                // is the value stored under key C020.
                                var wUdtBukenInf = await getBukenInfAsync(item.BUKEN_NO);
                                var wUpdUdtBukenInf = wUdtBukenInf;
                                wUpdUdtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 = Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C020.ToString()).FirstOrDefault().Value.ToString();
                                wUpdUdtBukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_2 = wDocCls2.value_Text;
                                var wrktUpdUdtBukenInf = await UpdateBukenno(wUpdUdtBukenInf);
                                wUpdUdtBukenInf = wrktUpdUdtBukenInf;
                                continue;
                            }
                        }
                    }

                    // 一覧更新
                    await refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);

                    // This message appears whenever the loop completes, even if no row matched
                    // either search.
                    MessageBox.Show(Model.Z006_LanranorCustomCommon.WF_GETST_SUCCESS_MSG_OPCD6, Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
        }

        /// <summary>
        /// 棟マスタ情報を取得するメソッド
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>棟マスタ情報</returns>
	    private async Task<IEnumerable<UdtMstTou>> getMstTouAsync(int? bukenNo)
        {
            WsMstTou wWsMstTou = new WsMstTou
            {
                BUKEN_NO = bukenNo
            };

            // The request holds only BUKEN_NO. A null bukenNo is sent as is.
            EsHttpClient eSHttpClient = EsHttpClient.Instance;
            var response = await eSHttpClient.SendRequestAsync<WsMstTou>(null, "E010_Mitsumori.svc/GetTouMstInfList", wWsMstTou);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string matches no member name or number of
            // E010_GET_TOU_MST_LIST. Only a recognised non-OK status leads to the null return.
            if ((E010_GET_TOU_MST_LIST)Enum.Parse(typeof(E010_GET_TOU_MST_LIST), status) != E010_GET_TOU_MST_LIST.OK)
            {
                // Callers must check for null here. A failed call is not reported as an empty
                // list.
                return null;
            }

            // The payload is deserialized only after the OK check has passed.
            var lstUdtMstTou = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtMstTou>>(response);
            return lstUdtMstTou;
        }

		/// <summary>
		/// 工事情報を一括取得するメソッド
		/// </summary>
		/// <param name="projectNo">案件番号</param>
		/// <param name="bukenNo">物件番号</param>
		/// <returns>工事情報</returns>
        private async Task<WsBukenInitializeInf> GetBukenInitializeAsync(int? projectNo, int? bukenNo)
        {
            // The parameters carry both keys, the fixed values MasterKbn 18 and KenchikuMasterKbn
            // 0, and the code from KengenUtility.GetOptionCode().
            WsBukenInitializePrm wWsBukenInitializePrm = new WsBukenInitializePrm
            {
                ProjectNo = projectNo,
                BukenNo = bukenNo,
                MasterKbn = 18,
                KenchikuMasterKbn = 0,
                OptionCd = KengenUtility.GetOptionCode()
            };
            EsHttpClient eSHttpClient = EsHttpClient.Instance;
            var response = await eSHttpClient.SendRequestAsync<WsBukenInitializePrm>
                                                                (null, "E010_Mitsumori.svc/GetBukenInitializeData", wWsBukenInitializePrm);
            var status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Status handling matches getMstTouAsync but uses E010_GET_BUKEN_INITIALIZE_DATA. An
            // unknown status string throws, and a known non-OK one returns null.
            if ((E010_GET_BUKEN_INITIALIZE_DATA)Enum.Parse(typeof(E010_GET_BUKEN_INITIALIZE_DATA), status) != E010_GET_BUKEN_INITIALIZE_DATA.OK)
            {
                return null;
            }

            // A single WsBukenInitializeInf object is deserialized from the response, not a list.
            var lstBukenInitializeInf = BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsBukenInitializeInf>(response);

            return lstBukenInitializeInf;
        }
    }
}
