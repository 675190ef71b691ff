/*
 * Runs three server calls for the detail search window: automatic unit-price setting, loading the
 * estimate's comment colors, and loading the generation-management master details. Each method
 * sends a request through the client from EsHttpClient.Instance, reads the status string with
 * ServiceUtility.GetStatus, parses it into a status enum, and only then reads the response body.
 * SetTankaJido posts the shared ikatsuSearchJyoken conditions to one of three endpoints. Which
 * endpoint depends on the target level, the app option code, the estimate code and the selected
 * tab. GetBukenCommentColorList fills the commentColorList field, and GetMstSedaiKanriDetailList
 * closes the window when the master cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Data.SqlClient;
using Infragistics.Windows.Controls;
using System.Collections;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 単価自動設定
        /// <summary>
        /// 一括検索条件に従って単価を自動設定します。
        /// </summary>
        /// <returns>True:正常/False</returns>
        private async Task<bool> SetTankaJido()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // Level 0 uses the breakdown endpoint and reads UdtUchiwakeSearchRet rows. Any other
            // value, negative included, goes to the detail endpoints in the else branch, which
            // read UdtMeisaiSearchRet rows.
            if (ikatsuSearchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                // Every endpoint in this method gets the same ikatsuSearchJyoken object as its
                // request body, so the conditions must be filled in before this method is awaited.
                var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/SetUchiwakeTankaJido", ikatsuSearchJyoken);

                var result = ServiceUtility.GetStatus(response);
                // Enum.Parse throws ArgumentException when the status string is not a member name
                // of this enum. An unknown status therefore ends in an exception, not in a false
                // result.
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), result) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL_END)
                {
                    var uchiTable = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeSearchRet>>(response);
                    // On NORMAL_END the method returns true even when no rows come back. The
                    // information message appears only when at least one row is returned. Count()
                    // walks the whole sequence just to test for emptiness.
                    if (uchiTable != null && uchiTable.Count() > 0)
                    {
                        MessageBox.Show(string.Format(Message.IE015_004, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.TXT_SET_PRICE, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    return true;
                }
                // Any parsed status other than NORMAL_END, such as an error or no-data status,
                // gives false with no message shown.
                return false;
            }
            else
            {
                // Under this option code, only two combinations of estimate type and tab go to the
                // Dalrivo endpoint. Every other combination, and every other option code, falls
                // through to the standard detail call below.
                if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.DALRIVO_TEKIYOU)
                {
                    // A new helper is created on each call, and it is used only to test the
                    // estimate code for the two branches below.
                    DALRIVO_common dalrivo = new DALRIVO_common();
                    // A non-Tei estimate goes to the Dalrivo endpoint only while tab index 0 is
                    // selected.
                    if (!(dalrivo.IsTeiBuken_DALRIVO(mPanel.BukenInfo.MITSUMORICODE_TXT)) && tabukenMotoTei.SelectedIndex == 0)
                    {
                        var dalrivoResponse = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/SetMeisaiTankaJido_Dalrivo", ikatsuSearchJyoken);

                        var dalrivoResult = ServiceUtility.GetStatus(dalrivoResponse);
                        // This branch parses the status against the Dalrivo status enum, not the
                        // standard one. The server's status string must be a member of that enum,
                        // or Enum.Parse throws.
                        if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO), dalrivoResult) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO.NORMAL_END)
                        {
                            var dalrivoTable = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(dalrivoResponse);
                            if (dalrivoTable != null && dalrivoTable.Count() > 0)
                            {
                                MessageBox.Show(string.Format(Message.IE015_004, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.TXT_SET_PRICE, MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            // As in the level-0 path, NORMAL_END with zero rows still returns
                            // true, silently.
                            return true;
                        }
                        return false;
                    }
                    else if (dalrivo.IsTeiBuken_DALRIVO(mPanel.BukenInfo.MITSUMORICODE_TXT) && tabukenMotoTei.SelectedIndex == 1)
                    {
                        // A Tei estimate goes to the Dalrivo endpoint only while tab index 1 is
                        // selected. IsTeiBuken_DALRIVO is called again here, so it runs twice
                        // when the first branch is not taken.
                        var dalrivoResponse = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/SetMeisaiTankaJido_Dalrivo", ikatsuSearchJyoken);

                        var dalrivoResult = ServiceUtility.GetStatus(dalrivoResponse);
                        // Same parse and result handling as the first Dalrivo branch. The two
                        // branches differ only in the condition that selects them.
                        if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO), dalrivoResult) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST_DALRIVO.NORMAL_END)
                        {
                            var dalrivoTable = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(dalrivoResponse);
                            if (dalrivoTable != null && dalrivoTable.Count() > 0)
                            {
                                MessageBox.Show(string.Format(Message.IE015_004, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.TXT_SET_PRICE, MessageBoxButton.OK, MessageBoxImage.Information);
                            }
                            return true;
                        }
                        return false;
                    }
                }

                // This call is reached for non-zero levels whenever neither Dalrivo branch above
                // returned.
                var meisaiResponse = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/SetMeisaiTankaJido", ikatsuSearchJyoken);

                var meisaiResult = ServiceUtility.GetStatus(meisaiResponse);
                // The standard status enum is used here, the same one as the level-0 call.
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), meisaiResult) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NORMAL_END)
                {
                    var meisaiTable = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiSearchRet>>(meisaiResponse);
                    if (meisaiTable != null && meisaiTable.Count() > 0)
                    {
                        MessageBox.Show(string.Format(Message.IE015_004, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.TXT_SET_PRICE, MessageBoxButton.OK, MessageBoxImage.Information);
                    }
                    return true;
                }
                return false;
            }
        }
        #endregion

        #region コメント色取得
        /// <summary>
        /// 物件のコメント色一覧を取得します。
        /// </summary>
        /// <returns>True:正常/False:データなし/null:エラー</returns>
        private async Task<bool?> GetBukenCommentColorList(WsCommentColor commentInfo)
        {
            // The flag starts as true, so any status other than ERROR_END or NO_DATA, NORMAL_END
            // included, makes the method return true.
            bool? flagShiborikomi = true;
            EsHttpClient client = EsHttpClient.Instance;
            // The caller-supplied commentInfo is sent as the request body, and the result is
            // written to the commentColorList field, not returned.
            var response = await client.SendRequestAsync(this, "E015_UchiwakeMeisaiKensakuChikan.svc/GetBukenCommentColorList", commentInfo);
            var result = ServiceUtility.GetStatus(response);
            // On ERROR_END the method returns null and leaves commentColorList as it was, so
            // callers must check for null before using the list.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), result) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.ERROR_END)
            {
                flagShiborikomi = null;
            }
            else if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST), result) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E015_GET_UCHIWAKE_MEISAI_SEARCH_LIST.NO_DATA)
            {
                // With no data, the list becomes 12 entries whose COMMENT_COLOR is null.
                // Enumerable.Repeat yields the same object reference each time, so changing one
                // entry changes all 12.
                commentColorList = Enumerable.Repeat(new UdtCommentColor() { COMMENT_COLOR = null }, 12);
                flagShiborikomi = false;
            }
            else
            {
                // Every remaining status stores whatever object the response carries.
                commentColorList = ServiceUtility.GetResponseObject<IEnumerable<UdtCommentColor>>(response);
            }
            return flagShiborikomi;
        }
        #endregion

        #region 世代管理詳細取得
        /// <summary>
        /// 世代管理マスタの詳細一覧を取得します。
        /// </summary>
        /// <returns>世代管理詳細一覧（取得失敗時はnull）</returns>
        private async Task<IEnumerable<UdtMstSedaiKanriDetail>> GetMstSedaiKanriDetailList()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // This request sends no body, so it does not depend on the search conditions or the
            // current estimate.
            var response = await client.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList");
            var result = ServiceUtility.GetStatus(response);
            // Either an ERROR_END status or a missing response object counts as failure. A status
            // that cannot be parsed throws before the object check runs.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), result) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.ERROR_END
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window is closed before returning, so a caller that gets null should stop
                // its own processing rather than go on with a closed window.
                this.Close();
                return null;
            }
            // On success the response object is read a second time here, after the null check
            // above.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
        }
        #endregion
    }
}
