/*
 * Part of the project and property selection window: it loads CP property data into a newly
 * created property and calls the related CP web-service endpoints. getCpDataWithBeforeCheck first
 * runs an edit check. It then creates the property, either through the property update window or
 * directly. Next it refreshes and reselects the property grid and runs a minimized data import. If
 * the import fails, it deletes the new property; otherwise it fetches the CP record and reloads
 * the grid. The three service methods post a WsCompassBuken to different endpoints, return null
 * when the status is ERROR, and otherwise return the deserialized response.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using IG_CLIENT_CUSTOM;
    using K_BH_COMMON_LIB.DataObject;
    using K_BH_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using BRATEFEN.DataObject;
    using BRATEFEN.Utility;

    /// <summary>
    /// C010_010 プロジェクト物件選択画面
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region CompassBuken

        /// <summary>
        /// CpTxtTorikomi　実行前チェック後の物件読み込み
        /// </summary>
        /// <param name="shinkiSakuseiFlg">新規作成フラグ</param>
        /// <returns>取込対象CPの物件情報</returns>
        public async Task<WsCompassBuken> getCpDataWithBeforeCheck(bool shinkiSakuseiFlg)
        {
            // If the check fails, null comes back before any window is created, so callers see the
            // same result as a cancelled or failed import.
            if (!(await this.chkMovePjBkInf(true, true)))
            {
                // 物件編集登録可能チェック
                return null;
            }

            // プロジェクト情報
            UdtProjectInf prjInf = new UdtProjectInf(((UdtIOProjectBukenInf)this.SelectedPjList).GetCopy());

            // 物件更新画面起動動作
            C030_010_BukenUpdate formBu = await C030_010_BukenUpdate.setViewAsync(
                C030_010_BukenUpdate.NEW_FLG.INSERT,
                prjInf.PROJECT_NO,
                null,
                C030_010_BukenUpdate.PJ_BK_KBN.BUKEN);

            // A false loadFlg means the update window could not prepare itself, so it is never
            // shown or used.
            if (formBu.loadFlg == false)
            {
                return null;
            }

            // The owner is set so that ShowDialog below opens modally over this window.
            formBu.Owner = this;

            UdtBukenInf bukenInf;

            // When the flag is true, the user enters the property in the dialog. When it is false,
            // no dialog is shown and the window's preloaded bukenInf is registered directly.
            if (shinkiSakuseiFlg == true)
            {
                // shinkiSakuseiFlg が true :Gaiyou情報は登録されていない状態
                if (formBu.ShowDialog() != true)
                {
                    // Any dialog result other than true, including a closed window returning null,
                    // leaves bukenInf null and skips the whole import.
                    bukenInf = null;
                }
                else
                {
                    // This reads back the property that the dialog registered, which supplies the
                    // PROJECT_NO and BUKEN_NO used below.
                    bukenInf = formBu.GetRegistedBukenInfAfterReg();
                }
            }
            else
            {
                // shinkiSakuseiFlg が false :Gaiyou情報が登録されている状態
                bukenInf = await this.updateProjectBukenAsync(formBu.bukenInf);
            }

            // A null bukenInf falls through to the final return null.
            if (bukenInf != null)
            {
                //物件情報一覧セット
                WsSearchProjectBuken searchJoken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN_LOAD, prjInf.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.JUCHU);
                // The grid is reloaded before selection so that the newly registered property is
                // present as a row.
                WsIOProjectBuken resultInfo = await this.searchProjectBukenAsync(searchJoken, "getCpTxtTorikomiKyotsu");
                await this.setProjectBukenListAsync(resultInfo.ProjectBukenInfo_List, this.bukenSpread, "getCpTxtTorikomiKyotsu");
                try
                {
                    // SelectedItemの設定
                    var Ckbukens = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.bukenSpread).ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;
                    // A row matches only when both PROJECT_NO and BUKEN_NO are equal; with no
                    // match the current selection is left as it is.
                    var selectedItems = Ckbukens.Where(x => x.PROJECT_NO == bukenInf.PROJECT_NO
                        && x.BUKEN_NO == bukenInf.BUKEN_NO).ToArray();
                    // Any exception during selection, such as ItemsSource not being that list
                    // type, is swallowed so that the import still runs.
                    if (selectedItems.Count() > 0)
                    {
                        ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.bukenSpread).SelectedItem = selectedItems.FirstOrDefault();
                    }
                }
                catch
                {
                    // なにもしない
                }
                // 物件ETXデータ取込

                UdtIOProjectBukenInf_List ioPBInfo = new UdtIOProjectBukenInf_List(bukenInf);
                // The import runs only when the registered property has a BUKEN_NO; otherwise the
                // method returns null.
                if (ioPBInfo != null && ioPBInfo.BUKEN_NO != null)
                {
                    D000_010_DataImport formDi = new D000_010_DataImport(ioPBInfo, 4);
                    // Minimizing keeps the import window out of view while
                    // execImportCompassTxtNoDispHikaku runs.
                    formDi.WindowState = WindowState.Minimized;
                    // A false import result removes the property that was just registered, so a
                    // failed import leaves no half-filled property behind.
                    if (!(await formDi.execImportCompassTxtNoDispHikaku()))
                    {
                        //エラーのときは物件削除
                        WsIOProjectBuken wsIOProjectBuken = new WsIOProjectBuken();
                        wsIOProjectBuken.ProjectBukenInfo = new UdtIOProjectBukenInf[]
                        {
                        new UdtIOProjectBukenInf
                        {
                            PROJECT_NO = ioPBInfo.PROJECT_NO,
                            BUKEN_NO = ioPBInfo.BUKEN_NO
                        }
                        };
                        wsIOProjectBuken.OptionCode = 0;
                        await this.deleteProjectBukenTreeAsync(wsIOProjectBuken);
                        // The grid is not reloaded on this path, so it may still show the deleted
                        // row until the next search.
                        return null;
                    }
                    else
                    {
                        // CP物件取得
                        WsCompassBuken buken = new WsCompassBuken();
                        buken.TORIKOMI_BUKEN_NO = ioPBInfo.BUKEN_NO;
                        buken.TORIKOMI_PROJECT_NO = ioPBInfo.PROJECT_NO;
                        // ret can be null if the service reports ERROR; the grid is reloaded
                        // either way and ret is returned unchanged.
                        WsCompassBuken ret = await this.getDeleteCompassProjectBuken(buken);
                        //物件情報一覧セット
                        searchJoken = this.setSearchJoken(EsCommonConstant.YOKYU_KBN.BUKEN_LOAD, prjInf.PROJECT_NO, false, EsCommonConstant.BUKENLOAD_MODE.JUCHU);
                        resultInfo = await this.searchProjectBukenAsync(searchJoken, "getCpTxtTorikomiKyotsu");
                        // The reload runs after the service call so the list reflects any change
                        // that the DeleteGetCompassProjectBuken endpoint made.
                        await this.setProjectBukenListAsync(resultInfo.ProjectBukenInfo_List, this.bukenSpread, "getCpTxtTorikomiKyotsu");
                        return ret;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// CP物件データ取得
        /// </summary>
        /// <param name="buken">物件情報</param>
        /// <returns>取得データ</returns>
        public async Task<WsCompassBuken> getConpassBukenAsync(WsCompassBuken buken)
        {
            System.Net.Http.HttpResponseMessage response;
            EsHttpClient esHttpClient = EsHttpClient.Instance;
            // The request body is the caller's WsCompassBuken; the endpoint name alone selects
            // which server operation runs.
            response = await esHttpClient.SendRequestAsync(this, "C010_ProjectBuken.svc/GetCompassProjectBuken", buken);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string is not a C010_GET_CP_GAIYO member, so an
            // unexpected status surfaces as an exception rather than null.
            if ((ServiceStatusConstant.C010_GET_CP_GAIYO)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_CP_GAIYO), status) == ServiceStatusConstant.C010_GET_CP_GAIYO.ERROR)
            {
                // Only ERROR yields null; every other status falls through to deserializing the
                // response body.
                return null;
            }

            return ServiceUtility.GetResponseObject<WsCompassBuken>(response);
        }

        /// <summary>
        /// CP物件データ取得
        /// </summary>
        /// <param name="buken">物件情報</param>
        /// <returns>取得データ</returns>
        public async Task<WsCompassBuken> getConpassMinkomiProjectNoAsync(WsCompassBuken buken)
        {
            System.Net.Http.HttpResponseMessage response;
            EsHttpClient esHttpClient = EsHttpClient.Instance;
            // This mirrors getConpassBukenAsync, with the same status handling, but posts to the
            // GetCompassProjectBuken_Brinetro endpoint.
            response = await esHttpClient.SendRequestAsync(this, "C010_ProjectBuken.svc/GetCompassProjectBuken_Brinetro", buken);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C010_GET_CP_GAIYO)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_CP_GAIYO), status) == ServiceStatusConstant.C010_GET_CP_GAIYO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsCompassBuken>(response);
        }

        /// <summary>
        /// CP物件データ取得
        /// </summary>
        /// <param name="buken">物件情報</param>
        /// <returns>取得データ</returns>
        public async Task<WsCompassBuken> getDeleteCompassProjectBuken(WsCompassBuken buken)
        {
            System.Net.Http.HttpResponseMessage response;
            EsHttpClient esHttpClient = EsHttpClient.Instance;
            // getCpDataWithBeforeCheck calls this endpoint after a successful import, passing
            // TORIKOMI_PROJECT_NO and TORIKOMI_BUKEN_NO.
            response = await esHttpClient.SendRequestAsync(this, "C010_ProjectBuken.svc/DeleteGetCompassProjectBuken", buken);
            string status = ServiceUtility.GetStatus(response);
            // The status check matches the other two methods: ERROR returns null, and Enum.Parse
            // throws on unknown values.
            if ((ServiceStatusConstant.C010_GET_CP_GAIYO)Enum.Parse(typeof(ServiceStatusConstant.C010_GET_CP_GAIYO), status) == ServiceStatusConstant.C010_GET_CP_GAIYO.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<WsCompassBuken>(response);
        }
        #endregion
    }
}
