/*
 * Calls the window's web services and turns each reply into a result: a true or false
 * exclusive-info check, project information in two forms, or a list of branch estimate generation
 * records. Each method builds or forwards a request object, awaits
 * EsHttpClient.Instance.SendRequestAsync with a service path, and reads the status string from the
 * response. It then parses that string into the service's own status enum. Only the ERROR status
 * is treated as failure; any other status name is handled as success. getHaitaInfo is the only
 * method here that writes shared window state: on failure it stores the returned rows in userList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using JalvoRia.ExcelCreator;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Data;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common.Constant;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows.Resources;
using System.ComponentModel;
using System.Runtime.Serialization.Json;
using Microsoft.Win32;
using System.IO.Compression;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using System.Net.Http;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Diagnostics.Contracts;
using System.Data.OleDb;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// データインポート
    /// </summary>
    public partial class D000_010_DataImport : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region そのほか
        /// <summary>
        /// 排他情報取得
        /// </summary>
        private async Task<bool> getHaitaInfo(Nullable<int> bukenNo)
        {
            // Only BUKEN_NO carries a value; UCHIWAKE_NO is sent as null, so the request names the
            // property number alone.
            var prm = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null,
                
            };

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(null,
                "E010_Mitsumori.svc/GetHaitaInfo", prm);
            string Status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws ArgumentException when the status string is not a member name of
            // E010_GET_HAITA_INFO, so the exception reaches the caller instead of a false result.
            if ((E010_GET_HAITA_INFO)Enum.Parse(typeof(E010_GET_HAITA_INFO), Status) == E010_GET_HAITA_INFO.ERROR)
            {
                // On ERROR the body is read as UdtUchiwakeHaitaRet rows and kept in userList, so a
                // caller can read it after a false result. On success userList is left as it was.
                this.userList =
                 ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtUchiwakeHaitaRet>>(response);
                return false;
            }
            // Every status other than ERROR yields true, and the response body is not read.
            return true;
        }

        /// <summary>
        /// 対象物件取得
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf> GetProjectInf(int? projectNo)
        {
            // The request has the same shape as the one in GetProjectDALRIVOInf: the project
            // number plus the option code from KengenUtility. Only the service path and the result
            // type differ.
            var prm = new WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = Utility.KengenUtility.GetOptionCode()
            };

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this,
                "C000_Common.svc/GetProjectInf", prm);
            string Status = ServiceUtility.GetStatus(response);
            if ((C000_GET_PROJECT_INF)Enum.Parse(typeof(C000_GET_PROJECT_INF), Status) == C000_GET_PROJECT_INF.ERROR)
            {
                // Callers get null on ERROR and must check for it before using the project data.
                return null;
            }
            // For any other status the body is deserialized as UdtProjectInf.
            return
             ServiceUtility.GetResponseObject<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf>(response);

        }

        /// <summary>
        /// 対象物件取得(FJT専用で取得）
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectDALRIVOInf> GetProjectDALRIVOInf(int? projectNo)
        {
            var prm = new WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = Utility.KengenUtility.GetOptionCode()
            };

            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this,
                "C000_Common.svc/GetProjectDALRIVOInf", prm);
            string Status = ServiceUtility.GetStatus(response);
            // The DALRIVO request still reads its status with C000_GET_PROJECT_INF, the same enum as
            // GetProjectInf. The two services must keep the same status names.
            if ((C000_GET_PROJECT_INF)Enum.Parse(typeof(C000_GET_PROJECT_INF), Status) == C000_GET_PROJECT_INF.ERROR)
            {
                // As in GetProjectInf, null is returned on ERROR.
                return null;
            }
            return
             ServiceUtility.GetResponseObject<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectDALRIVOInf>(response);

        }
        /// <summary>
        /// 支店見積基準一覧データ取得
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiKanriRet>> GetShitenMitsumorikiSedaiKanri(K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf bukenInf)
        {

            // bukenInf is sent as the request body as it is; this method builds no parameter
            // object.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this,
                "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf);
            string Status = ServiceUtility.GetStatus(response);
            if ((Z010_GET_MASTER_SEDAI_LIST)Enum.Parse(typeof(Z010_GET_MASTER_SEDAI_LIST), Status) == Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                // Null marks an ERROR status, so callers can tell a failure apart from an empty
                // deserialized list.
                return null;
            }
            return
                ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtSedaiKanriRet>>(response);
        }

#endregion
    }
}
