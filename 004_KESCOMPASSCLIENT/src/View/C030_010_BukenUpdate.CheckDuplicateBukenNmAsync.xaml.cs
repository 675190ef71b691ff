/*
 * Sends the current buken record to the server's CheckDuplicateBukenNm service and returns the
 * result list it gives back. It also deletes the haita info for childNo when IsHaitaOn is set.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region Methods

        /// <summary>
        /// 物件重複名チェックを行います。
        /// </summary>
        private async Task<IEnumerable<UdtIOProjectBukenInf>> CheckDuplicateBukenNmAsync()
        {
            EsHttpClient httpClient = EsHttpClient.Instance;
            
            // Only the BUKEN kind is checked. Any other pjBkKbn skips the request and returns
            // null, so callers must handle null.
            if (this.pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                // The service takes an array, so the single bukenInf is wrapped in a one-element
                // array.
                UdtBukenInf[] bukenList = new UdtBukenInf[1];
                bukenList[0] = this.bukenInf;

                var response = await httpClient.SendRequestAsync<UdtBukenInf[]>(this, "C030_BukenUpdate.svc/CheckDuplicateBukenNm", bukenList);
                string status = ServiceUtility.GetStatus(response);
                IEnumerable<UdtIOProjectBukenInf> resResult = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response);

                // Enum.Parse throws ArgumentException if the status string names no
                // C030_CHECK_DUPLICATE_BUKEN_NM member. Both branches return resResult, so a valid
                // status does not change the result.
                switch ((ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM)Enum.Parse(typeof(ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM), status))
                {
                    case ServiceStatusConstant.C030_CHECK_DUPLICATE_BUKEN_NM.ERR_1_1:
                        return resResult;
                    default:
                        return resResult;
                }
            }

            return null;
        }

        #endregion
        #region PrivateMethods

        /// <summary>
        /// 排他情報を削除します。
        /// </summary>
        private async void DelBukenHaitaAsync()
        {
            // The method is async void, so callers cannot await the deletion or catch its
            // exceptions.
            if (this.IsHaitaOn)
            {
                await DelHaitaInf(this.childNo);
            }
        }

        #endregion
    }
}
