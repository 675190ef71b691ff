/*
 * Fetches estimate data from the E010_Mitsumori web service for this panel. Each method posts a
 * request object through EsHttpClient.Instance.SendRequestAsync and reads the reply's status with
 * ServiceUtility.GetStatus. It parses that status into an enum specific to the call and
 * deserializes the body with ServiceUtility.GetResponseObject only when the enum equals SUCCESS;
 * otherwise it returns null. The tree and uchiwake fetches choose their endpoint from ShoriMode,
 * so that mode must be set before they are called. Only GetMeisai(long?) tells the user about a
 * failure; the others leave that to their callers.
 */
#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Threading;
    using Infragistics.Windows.DockManager;
    using Infragistics.Windows.DockManager.Events;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using SYMETEC_COMMON_LIB;
    using BRATEFEN.Utility;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_CLIENT.Common;
    using K_ESCOMPASS_CLIENT.Model;
    using System.Net.Http;
    using Newtonsoft.Json;

    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// Builds a WsBeshiOyaTree request for the current BukenInfo.BUKEN_NO. uchiwakeBeshiFlg is
        /// read from the ENV_UCHIWAKE_TREE_BESHI_OYA setting only when OptionCode is E or PREES and
        /// SystemType is PROJECT; any other combination sends false. For example, option E with a
        /// non-PROJECT system type sends false whatever the setting holds.
        /// </summary>
        private async System.Threading.Tasks.Task<System.Collections.Generic.IEnumerable<UdtReadBeshiOyaTreeRet>> UpdateMitsumoriTreeItemList() {
            WsBeshiOyaTree t = new WsBeshiOyaTree();
            t.bukenNo = this.BukenInfo.BUKEN_NO;
            t.uchiwakeBeshiFlg = false;
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.E || App.Current.OptionCode == ClientConstant.OPT_CODE.PREES) {
                if (App.Current.SystemType == ClientConstant.SYSTEM_TYPE.PROJECT) {
                    t.uchiwakeBeshiFlg = Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA;
                }
            }
            HttpResponseMessage response = new HttpResponseMessage();

            // GYOUSHABETSU mode asks for the gyoushabetsu tree, and every other mode asks for the
            // uchiwake tree. Both endpoints receive the same request object.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU) {
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuBeshiOyaTree", t);
            }
            else {
                    response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetUchiwakeBeshiOyaTree", t);
            }
            var status = ServiceUtility.GetStatus(response);

            // A status that Enum.Parse cannot read as a member of E010_GET_BESHI_OYA_TREE throws
            // instead of returning null. Any parsed value other than SUCCESS yields null, and
            // callers must treat null as a failed fetch.
            if ((ServiceStatusConstant.E010_GET_BESHI_OYA_TREE)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_BESHI_OYA_TREE), status) != ServiceStatusConstant.E010_GET_BESHI_OYA_TREE.SUCCESS) {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtReadBeshiOyaTreeRet>>(response);
        }

        /// <summary>
        /// E010_Mitsumoriサービスから積算ツリーのデータを取得
        /// </summary>
        /// <returns>true:取得成功/false:取得失敗</returns>
        public async System.Threading.Tasks.Task<bool> UpdateMitsumoriTree() {
            // Passes the bool from getMitsumoriTree through unchanged: false when that fetch fails
            // and true when it succeeds.
            var isSuccess = await this.getMitsumoriTree();

            if (!isSuccess){
                return false;
            }

            return true;
        }

        /// <summary>
        /// E010_Mitsumoriサービスから内訳データ取得
        /// </summary>
        /// <param name="info">内訳情報（番号）</param>
        /// <returns>呼び出し成功（内訳データ） or 失敗(null)</returns>
        private async System.Threading.Tasks.Task<WsUchiwakeData> GetUchiwakeData(WsUchiwakeSelect info) {
            HttpResponseMessage response = new HttpResponseMessage();

            // In GYOUSHABETSU mode the method checks the status and returns here, so it never
            // reaches the general GetUchiwakeData call below. Both paths check the reply against
            // the same E010_GET_UCHIWAKE_DATA enum and return the same WsUchiwakeData type.
            if (this.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU) {
                response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetGyoushabetsuUchiwakeData", info);
                var gyoushaStatus = ServiceUtility.GetStatus(response);

                if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), gyoushaStatus) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.SUCCESS) {
                    return null;
                }

                var ud = ServiceUtility.GetResponseObject<WsUchiwakeData>(response);

                return ud;
            }

            response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetUchiwakeData", info);
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.SUCCESS) {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsUchiwakeData>(response);
        }

        /// <summary>
        /// E010_Mitsumoriサービスから左右明細取得
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <returns>呼び出し成功（内訳情報） or 失敗(null)</returns>
        private async System.Threading.Tasks.Task<UdtIOUchiwakeInf> GetMeisai(long? uchiwakeNo)
        {
            // The select is built from the panel's current BUKEN_NO and the uchiwakeNo argument,
            // which is passed on as given, even when it is null.
            WsUchiwakeSelect info = new WsUchiwakeSelect();
            info.BukenNo = this.BukenInfo.BUKEN_NO;
            info.UchiwakeNo = uchiwakeNo;

            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetUchiwakeInfData", info);
            var status = ServiceUtility.GetStatus(response);
        
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA.SUCCESS) {
                // Unlike the other fetches, this one shows an error dialog owned by Win before it
                // returns null, so callers should not show a second message for the same failure.
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtIOUchiwakeInf>(response);
        }

        /// <summary>
        /// E010_Mitsumoriサービスから明細取得
        /// </summary>
        /// <param name="info">左右明細情報（番号）</param>
        /// <returns>呼び出し成功（明細データ） or 失敗(null)</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> GetMeisai(WsMeisaiSelect info) {
            
            // This overload takes a ready-made WsMeisaiSelect and calls a single endpoint whatever
            // the ShoriMode. It returns null when the status is not E010_GET_MEISAI_DATA.SUCCESS.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiData", info);
            var status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA.SUCCESS) {
                return null;
            }
            
            var md = ServiceUtility.GetResponseObject<WsMeisaiData>(response);
            
            return md;
        }

        /// <summary>
        /// E010_Mitsumoriサービスから明細回りのデータ取得
        /// </summary>
        /// <param name="info">明細情報（回名称、明細名称の出力を含む）</param>
        /// <returns>呼び出し成功（明細データ） or 失敗(null)</returns>
        private async System.Threading.Tasks.Task<WsMeisaiData> GetMeisaiKai(WsMeisaiSelect info) {
            
            // Returns the same WsMeisaiData type as GetMeisai(WsMeisaiSelect), but from the
            // GetMeisaiKaiData endpoint. Its status is checked against the separate
            // E010_GET_MEISAI_KAI_DATA enum.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetMeisaiKaiData", info);
            var status = ServiceUtility.GetStatus(response);
            
            if ((ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA), status) != ServiceStatusConstant.E010_GET_MEISAI_KAI_DATA.SUCCESS) {
                return null;
            }
            
            var md = ServiceUtility.GetResponseObject<WsMeisaiData>(response);
            
            return md;
        }

        /// <summary>
        /// E010_Mitsumoriサービスから内容部保持の初期化データ取得
        /// </summary>
        /// <param name="wsPrm">内容部保持用の見積番号、内訳番号設定済みの内容部保持</param>
        /// <returns>呼び出し成功（内容部保持） or 失敗(null)</returns>
        public async System.Threading.Tasks.Task<WsUchiwakeInitRet> GetUchiwakeInitData(WsUchiwakeInitPrm wsPrm) {
            
            // The caller must already have set the estimate and uchiwake numbers on wsPrm, because
            // it is sent as given. This is public so that code outside the panel can request the
            // initial data. It returns null on any status other than SUCCESS.
            var response = await EsHttpClient.Instance.SendRequestAsync(null, "E010_Mitsumori.svc/GetUchiwakeInitData", wsPrm);
            var status = ServiceUtility.GetStatus(response);
            
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_INIT_DATA.SUCCESS) {
                return null;
            }
            
            var wsRet = ServiceUtility.GetResponseObject<WsUchiwakeInitRet>(response);
            
            return wsRet;
        }
    }
}

#pragma warning restore 1591
