/*
 * Partial window class that fetches detail lines for a breakdown key from a web service and saves
 * changed breakdown tree rows before the window closes. getMeisaiInfList sends the key, then
 * returns null after showing a message when the status is the exclusive-lock value or the result
 * is empty, and returns the list otherwise. OnClosing cancels the first close, sends every tree
 * row marked "U" to the update service, and then calls Close again. The shared canClosing flag is
 * set before that second Close, so the second pass through OnClosing returns at once and the
 * window closes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.ComponentModel;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Helpers;
using Newtonsoft.Json;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Threading.Tasks;
using System.Net.Http;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
    /// </summary>
    public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow
    {
        /// <summary>
        /// 明細属性区分
        /// </summary>
        public enum MEISAI_ZOKUSEI_KBN : int
        {
            MEISAI = 0,
            COMMENT_C = 1,
            COMMENT_P = 2,
            KEI = 3,
            SANKOU_KEI = 4,
        }

        #region 内訳明細取得
        /// <summary>
        /// 内訳明細取得
        /// </summary>
        /// <param name="bukenUchiwakePrm"></param>
        /// <returns>List</returns>
        private async Task<IEnumerable<UdtIOMeisaiInf>> getMeisaiInfList(UdtKeyBukenUchiwakePrm bukenUchiwakePrm)
        {
            // result stays null, so the lock path and the empty path both hand the caller null
            // rather than an empty list.
            IEnumerable<UdtIOMeisaiInf> result = null;
            IEnumerable<UdtIOMeisaiInf> udtGetMeisaiInfList = null;
            EsHttpClient esHttpClient = EsHttpClient.Instance;
            var httpRes = await esHttpClient.SendRequestAsync(this, "H080_MitsumoriGyoshaHikakuhyo.svc/readMeisaiInfList", bukenUchiwakePrm);
            string socketStatus = ServiceUtility.GetStatus(httpRes);

            // Enum.Parse throws if the status string does not name a member of the enum.
            if ((H080_MITSUMORI_GYOSHA_HIKAKUHYO)Enum.Parse(typeof(H080_MITSUMORI_GYOSHA_HIKAKUHYO), socketStatus)
                == H080_MITSUMORI_GYOSHA_HIKAKUHYO.NG_EXCLUSIVE)
            {
                //リフレッシュ情報メッセージ出力
                MessageBox.Show(Message.EH070_010, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                return result;
            }

            udtGetMeisaiInfList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOMeisaiInf>>(httpRes);
            // A null response becomes an empty list, so the Count check below works and a null
            // response gets the same empty-result warning.
            if (udtGetMeisaiInfList == null)
            {
                //レコードオブジェクトの初期化
                udtGetMeisaiInfList = new List<UdtIOMeisaiInf>();
            }

            if (udtGetMeisaiInfList.Count() == 0)
            {
                //件数が0の場合は処理を抜ける
                MessageBox.Show(Message.WZ999_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                return result;
            }
            return udtGetMeisaiInfList;
        }
        #endregion

        /// <summary>
        /// ウィンドウの 「閉じる」 イベントの発生時
        /// </summary>
        /// <param name="e"></param>
        protected override async void OnClosing(CancelEventArgs e)
        {
            // This check is reached again by the Close call at the end of the update path;
            // canClosing is true by then, so the window closes. When kamokubetsuFlg is true, the
            // update is skipped.
            if (canClosing || this.kamokubetsuFlg == true)
            {
                return;
            }
            // Only rows whose UCHIWAKE_NO_PATH equals "U" are sent. With none, the close goes
            // ahead without interruption.
            IEnumerable<UdtReadUchiwakeTreeRet> updateUchiwakeList = this.uchiwakeTreeRet.Where(a => a.UCHIWAKE_NO_PATH == "U");
            if (updateUchiwakeList.Any())
            {
                //画面を閉じるのをキャンセルする
                e.Cancel = true;
                //ウィンドウを閉じる
                canClosing = true;

                WsMitsumoriTree wsMitsumoriTree = new WsMitsumoriTree();
                wsMitsumoriTree.UchiwakeTreeList = updateUchiwakeList;

                EsHttpClient esHttpClient = EsHttpClient.Instance;
                // e.Cancel is set before this await because the window reads it as soon as this
                // async void handler yields.
                var httpRes = await esHttpClient.SendRequestAsync(this, "H070_ShitaMitsumoriFileTeikyo.svc/UpdateUchiwake", wsMitsumoriTree);
                string socketStatus = ServiceUtility.GetStatus(httpRes);

                if ((H070_GET_UPDATE_UCHIWAKE)Enum.Parse(typeof(H070_GET_UPDATE_UCHIWAKE), socketStatus)
                    != H070_GET_UPDATE_UCHIWAKE.OK)
                {
                    //エラーメッセージ出力
                    canClosing = false;
                    // canClosing is reset and the window stays open, so a later close attempt
                    // sends the update again.
                    MessageBox.Show(this, Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }
                // This Close runs OnClosing again, which returns at the first check because
                // canClosing is now true.
                this.Close();
            }
        }
    }
}
