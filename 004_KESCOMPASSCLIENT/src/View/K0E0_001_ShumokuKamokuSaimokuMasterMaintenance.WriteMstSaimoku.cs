/*
 * Saves a batch of subject detail records for the master maintenance screen by posting them to the
 * WriteMstSaimokuList service through the shared HTTP client and reading back a status code. The
 * status string is mapped onto the K0E0_WRITE_MST_SAIMOKU enum, and the method reports failure
 * rather than success.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using K_COLLECTION_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_001_ShumokuKamokuSaimokuMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    internal partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 科目細目登録処理
        /// </summary>
        /// <param name="saimokuList">保存対象科目細目リスト</param>
        /// <returns>失敗した場合 true</returns>
        private async Task<bool> WriteMstSaimoku(IEnumerable<UdtMstSaimoku> saimokuList)
        {
            // HttpClient
            EsHttpClient client = EsHttpClient.Instance;

            // 保存処理
            HttpResponseMessage response = await client.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/WriteMstSaimokuList", saimokuList);

            // The status arrives as text; Enum.Parse throws if the text matches no member of
            // K0E0_WRITE_MST_SAIMOKU, so an unknown code surfaces as an exception rather than as a
            // failure result.
            string stsCd = ServiceUtility.GetStatus(response);

            // 成功したら終了
            if ((K0E0_WRITE_MST_SAIMOKU)Enum.Parse(typeof(K0E0_WRITE_MST_SAIMOKU), stsCd) == K0E0_WRITE_MST_SAIMOKU.SUCCESS)
            {
                // The return value is inverted: false means the save succeeded, and any status
                // other than SUCCESS falls through to true.
                return false;
            }

            // 失敗した場合
            return true;
        }
    }
}
