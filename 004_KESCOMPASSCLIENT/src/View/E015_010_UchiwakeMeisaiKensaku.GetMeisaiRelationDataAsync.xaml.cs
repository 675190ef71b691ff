/*
 * Posts detail key parameters to the GetMeisaiRelationData service, converts the status string it
 * returns into the E010_GET_MEISAI_DATA enum, and on the normal status reads back a list of
 * VmMeisaiSearchRet. Before returning that list, it sets each item's MeisaiZokuseiKeiKbn from the
 * item's MeisaiInf attribute category and KEI_KBN through
 * MitPanel.DataControl.ZokuseiToZokuseiKei. The MODE and UCHIMEI_KBN enums declared alongside
 * belong to the same partial window class.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 内訳明細検索画面
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region [モード]列挙型

        /// <summary>
        /// モード
        /// </summary>
        private enum MODE
        {
            /// <summary>検索</summary>
            SEARCH = 0,

            /// <summary>置換</summary>
            CHIKAN = 1,

            /// <summary>絞込み</summary>
            SHIBORIKOMI = 2,

            /// <summary>一括</summary>
            IKATSU = 3,
            /// <summary>
            /// 単価表示
            /// </summary>
            TANKADISP = 4,
        }


        #endregion

        #region [内訳名区分]列挙型

        /// <summary>
        /// 内訳名区分
        /// </summary>
        private enum UCHIMEI_KBN
        {
            /// <summary>内訳</summary>
            UCHIWAKE = 0,

            /// <summary>明細</summary>
            MEISAI = 1
        }


        #endregion

        /// <summary>
        /// Awaits the request through the shared EsHttpClient instance, passing this window and
        /// keyInfo as the payload. The response is disposed when the using block ends, after the
        /// result has been read. A null return means a non-normal service status, so callers must
        /// check for null before enumerating.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<VmMeisaiSearchRet>> GetMeisaiRelationDataAsync(IEnumerable<UdtKeyMeisaiInfPrm> keyInfo)
        {
            #region HTTP送信処理
            // 実行結果
            IEnumerable<VmMeisaiSearchRet> rtn;
            //http関連の処理
            //送信
            EsHttpClient client = EsHttpClient.Instance;

            //応答
            using (HttpResponseMessage response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetMeisaiRelationData", keyInfo))
            {
                //受け取ったステータスによって処理を行う
                string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
                // Enum.Parse accepts a member name or a numeric string. A status that matches
                // neither throws ArgumentException, and a null status throws
                // ArgumentNullException, rather than taking the null-return path.
                if ((ServiceStatusConstant.E010_GET_MEISAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA.正常)
                {
                    // エラーの場合は、呼出し元でエラー表示してもらうためにnull返却
                    return null;
                }
                else
                {
                    //返却されたデータを取得
                    rtn = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<VmMeisaiSearchRet>>(response);

                    //属性区分の変換
                    foreach (VmMeisaiSearchRet item in rtn)
                    {
                        //明細の属性区分を計属性区分に変換
                        item.MeisaiZokuseiKeiKbn = MitPanel.DataControl.ZokuseiToZokuseiKei
                            (Model.E010_MitsumoriCommon.DATA_KBN.MEISAI,
                            item.MeisaiInf.MEISAI_ZOKUSEI_KBN,
                            item.MeisaiInf.KEI_KBN);
                    }

                    //返却されたデータを返す
                    return rtn;
                }
            }
            #endregion
        }
    }
}
