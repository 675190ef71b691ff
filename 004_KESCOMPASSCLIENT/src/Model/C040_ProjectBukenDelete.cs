/*
 * Sends a list of project property records to a delete-flag service and reports whether the
 * deletion went through. When the returned status parses to EXIST_DATA, the response carries
 * lock-holder rows. Those rows are reduced to distinct login ID and user name pairs and shown in a
 * dialog before the method returns false. Any other parsed status returns true.
 */
namespace K_ESCOMPASS_CLIENT.Model {
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.View;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using BRATEFEN.Utility;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;

    /// <summary>
    /// プロジェクト物件情報削除処理
    /// </summary>
    public class C040_ProjectBukenDelete {

        /// <summary>
        /// プロジェクト案件情報削除処理
        /// </summary>
        /// <param name="deleteTargetProjectBukenInf">[in]削除対象物件情報List(プロジェクトID)</param>
        /// <returns>処理可否(true:処理成功、false:処理失敗)</returns>
        public async Task<bool> DeleteProjectBukenAsync(IEnumerable<UdtIOProjectBukenInf_List> deleteTargetProjectBukenInf) {

            EsHttpClient client = EsHttpClient.Instance;

            HttpResponseMessage response = await client.SendRequestAsync<IEnumerable<UdtIOProjectBukenInf_List>>((Window)null, "C040_DelProjectBuken.svc/WriteProjectBukenDelflg", deleteTargetProjectBukenInf);

            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws when the status text matches no member of the enum, so an
            // unexpected status surfaces as an exception rather than as false.
            if ((ServiceStatusConstant.C040_WRITE_PROJECT_BUKEN_DEL_FLG)Enum.Parse(typeof(ServiceStatusConstant.C040_WRITE_PROJECT_BUKEN_DEL_FLG), status) == ServiceStatusConstant.C040_WRITE_PROJECT_BUKEN_DEL_FLG.EXIST_DATA) {

                var colleDeleteInfo = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);

                // Grouping collapses duplicates, so three rows for the same login and name yield
                // one entry and each user is listed once.
                var haitaUser = from item in colleDeleteInfo
                                group item by new {
                                    item.LOGIN_ID,
                                    item.USER_NM
                                } into itemGroup
                                select new UdtUchiwakeHaitaRet() {
                                    LOGIN_ID = itemGroup.Key.LOGIN_ID,
                                    USER_NM = itemGroup.Key.USER_NM
                                };

                var haitaInfoView = new Z010_010_HaitaInfo(haitaUser);

                haitaInfoView.ShowDialog();

                return false;
            }

            return true;
        }
    }
}
