/*
 * Loads the branch master from the Z010_Shiten service and stores the branches that match in the
 * app-wide common data (gCmnData.CmnShitenResultData). Other code reads the list from there. The
 * two TabItem fields are separate tab objects held by this window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 他支店の案件・物件かどうかの判定に使う支店マスタと個別フォルダのタブ
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>案件の個別フォルダのタブ (この画面では選ばれない)</summary>
        private readonly TabItem projFolderTabItem = new TabItem();

        /// <summary>物件の個別フォルダのタブ (この画面では選ばれない)</summary>
        private readonly TabItem buknFolderTabItem = new TabItem();

        /// <summary>
        /// 支店マスタを読み、支店コードが一致するものを共通データに置く
        /// </summary>
        /// <param name="shitenCd">支店コード</param>
        /// <param name="allFlg">true のとき絞り込まずにすべて置く</param>
        /// <returns>読めたとき true</returns>
        private async Task<bool> callEcm14CmnGetShitenList(string shitenCd, bool allFlg)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_Shiten.svc/GetShitenList");
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the enum, so a status that is not a member name
            // makes Enum.Parse throw. Only 異常 counts as failure; any other member goes on.
            if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status)
                          == ServiceStatusConstant.Z010_GET_SHITEN_LIST.異常)
            {
                return false;
            }
            // A null payload becomes an empty array, so a successful call with no data stores an
            // empty list rather than null.
            IEnumerable<UdtReadShitenListRet> list = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response) ?? new UdtReadShitenListRet[0];
            // Codes are trimmed on both sides before the compare, so " 01 " matches "01". A null
            // shitenCd matches only rows whose code is null or blank. allFlg keeps every row.
            string cd = (shitenCd ?? string.Empty).Trim();
            ((App)Application.Current).gCmnData.CmnShitenResultData = list.Where(x => allFlg || (x.SHITEN_CD ?? string.Empty).Trim() == cd).ToList();
            return true;
        }
    }
}
