/*
 * The partial class holds the server calls of the K0E0_009 screen, all sent through the shared
 * EsHttpClient instance. Three loaders fetch lists and the meisho-tekiyo tree with one all-null
 * code parameter, and getMstIshikiList fetches UdtMstIshiki rows for the value selected in
 * sedaiList. When a loader sees SYSTEM_ERROR or an empty payload, it shows an error dialog, closes
 * the window and returns null or false, so callers must check that result before going on.
 * RegisterMaster runs the input check, the key duplicate check and makingUpdateData in that order,
 * then passes the changed rows to writeMstData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Common.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 機能概要              ：  K0E0_009 意識Mクラス<br />
    /// </summary>
    public partial class K0E0_009_IshikiMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        private async System.Threading.Tasks.Task<IEnumerable<UdtMstBuzaiMeisho>> GetMstBuzaiMeishoList()
        {
            //サーバーにアクセスするためのオブジェクト
            EsHttpClient hc = EsHttpClient.Instance;

            //WEBサーバサイドにアクセスしデータを取得する
            var WsInput = new WsMstMeishoTekiyoKey();
                                // A single parameter with both MEISHO_CD and TEKIYO_CD set to null
                                // is the only entry of the request list; the other two loaders
                                // build the same request.
                                var prm = new UdtMeishoTekiyoPrm()
                        {
                            MEISHO_CD = null,
                            TEKIYO_CD = null
                        };
                        WsInput.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { prm };
            var task = await hc.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiMeishoList", WsInput);

            //システムエラーの場合、終了
            HttpResponseMessage response = task;
            string strStatus = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of the enum. The payload
            // is deserialized once here for the null test and again for the return value.
            if ((ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST), strStatus) == ServiceStatusConstant.K0E0_GET_MST_MEISHO_LIST.SYSTEM_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before null is returned, so a caller that gets null should
                // stop working with this screen.
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiMeisho>>(response);
            }
        }

        private async System.Threading.Tasks.Task<IEnumerable<UdtMstBuzaiTekiyoInf>> GetMstBuzaiTekiyoInfoList()
        {
            //サーバーにアクセスするためのオブジェクト
            EsHttpClient hc = EsHttpClient.Instance;

            //WEBサーバサイドにアクセスしデータを取得する
            var WsInput = new WsMstMeishoTekiyoKey();
                                var prm = new UdtMeishoTekiyoPrm()
                        {
                            MEISHO_CD = null,
                            TEKIYO_CD = null
                        };
                        WsInput.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { prm };
            var task = await hc.SendRequestAsync(this, "K0E0_MstMeishoTekiyo.svc/GetMstBuzaiTekiyoInfoList", WsInput);

            //システムエラーの場合、終了
            HttpResponseMessage response = task;
            string strStatus = ServiceUtility.GetStatus(response);
            // The null test reads the payload as UdtMstBuzaiTekiyo, while the value returned below
            // is read as UdtMstBuzaiTekiyoInf.
            if ((ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST), strStatus) == ServiceStatusConstant.K0E0_GET_MST_TEKIYO_INFO_LIST.SYSTEM_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyo>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstBuzaiTekiyoInf>>(response);
            }
        }

        /// <summary>
        /// Unlike the other loaders, this one returns only success or failure and hands its data
        /// over through the meishoTekiyoTreeData field.
        /// </summary>
        private async System.Threading.Tasks.Task<Boolean> GetMeishoTekiyoTree()
        {
            //サーバーにアクセスするためのオブジェクト
            EsHttpClient hc = EsHttpClient.Instance;

            //WEBサーバサイドにアクセスしデータを取得する
            var WsInput = new WsMstMeishoTekiyoKey();
                                var prm = new UdtMeishoTekiyoPrm()
                        {
                            MEISHO_CD = null,
                            TEKIYO_CD = null
                        };
                        WsInput.MeishoTekiyoPrm = new List<UdtMeishoTekiyoPrm> { prm };
            var task = await hc.SendRequestAsync(this, "K0E0_MstIshiki.svc/GetMstMeishoTekiyoTree", WsInput);

            //システムエラーの場合、終了
            HttpResponseMessage response = task;
            string strStatus = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE), strStatus) == ServiceStatusConstant.K0E0_GET_MEISHO_TEKIYO_TREE.SYSTEM_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return false;
            }
            else
            {
                // meishoTekiyoTreeData keeps its earlier value when this call fails, because the
                // field is only assigned on success.
                meishoTekiyoTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtMeishoTekiyoTree>>(response);
            }
            return true;
        }

        /// <summary>
        /// The request body is sedaiList.SelectedValue unboxed to int and then widened to int?, so
        /// a null selection or a non-int value throws before any request is sent.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtMstIshiki>> getMstIshikiList()
        {
            //サーバーにアクセスするためのオブジェクト
            EsHttpClient hc = EsHttpClient.Instance;

            //WEBサーバサイドにアクセスしデータを取得する
            var task = await hc.SendRequestAsync(this, "K0E0_MstIshiki.svc/GetMstIshikiList", (int?)(int)sedaiList.SelectedValue);

            //システムエラーの場合、終了
            HttpResponseMessage response = task;
            string strStatus = ServiceUtility.GetStatus(response);
            // Status is parsed with the K0E0_MST_ISHIKI enum, the same one writeMstData uses.
            if ((ServiceStatusConstant.K0E0_MST_ISHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ISHIKI), strStatus) == ServiceStatusConstant.K0E0_MST_ISHIKI.SYSTEM_ERROR || ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshiki>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            else
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshiki>>(response);
            }
        }

        /// <summary>
        /// Returns true only after a successful write; a failed input check, a duplicate key, an
        /// empty change set and a failed write all return false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> RegisterMaster()
        {
            //入力チェック
            if (checkKeyKomoku() > 0)
            {
                // Any positive count from checkKeyKomoku stops registration before the duplicate
                // check runs.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // A non-null result from primaryCheck stands for a duplicated key and carries the six
            // codes used below to find the clashing row.
            var cnt = primaryCheck(mstIshikiEdit);

            if (cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_ISHIKI_KEY), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The codes in cnt are compared untrimmed against the trimmed codes of each edited
                // row, and the first matching row becomes the selected item.
                masterSpread.SelectedItem = mstIshikiEdit.Where(ii => cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim() && cnt.YOTO_CD == ii.YOTO_CD.Trim() && cnt.SEKO_CD == ii.SEKO_CD.Trim() && cnt.ISHIKI_MEISHO_CD == ii.ISHIKI_MEISHO_CD.Trim() && cnt.ISHIKI_TEKIYO_CD == ii.ISHIKI_TEKIYO_CD.Trim()).FirstOrDefault();
                // After the SelectedItem assignment, the row at ActiveRowIndex is selected as a
                // whole row so the clashing entry is highlighted.
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            //更新対象のみ取得
            var updateDataList = makingUpdateData();
            // With nothing changed, no server call and no message happen; refreshMasterFlg runs
            // and false is returned.
            if (updateDataList.Count() == 0)
            {
                refreshMasterFlg();
                return false;
            }
            else
            {
                //DBアクセス
                bool isSuccess = await writeMstData(updateDataList);

                //マスターが更新されていなかったらエラーメッセージをだす
                if (!isSuccess)
                {
                    // This message is shown only when writeMstData reports a SYSTEM_ERROR status.
                    MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Sends the changed rows to WriteMstIshiki and does not read the response payload.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> writeMstData(IEnumerable<UdtMstIshiki> updateDataList)
        {
            //サーバーにアクセスするためのオブジェクト
            EsHttpClient hc = EsHttpClient.Instance;

            //WEBサーバサイドにアクセスしデータを取得する
            var task = await hc.SendRequestAsync(this, "K0E0_MstIshiki.svc/WriteMstIshiki", updateDataList);

            //システムエラーの場合、終了
            HttpResponseMessage response = task;
            string strStatus = ServiceUtility.GetStatus(response);
            // Only SYSTEM_ERROR counts as failure, so every other status value is treated as a
            // successful write; a status text that is not in the enum makes Enum.Parse throw
            // instead.
            if ((ServiceStatusConstant.K0E0_MST_ISHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ISHIKI), strStatus) == ServiceStatusConstant.K0E0_MST_ISHIKI.SYSTEM_ERROR)
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
