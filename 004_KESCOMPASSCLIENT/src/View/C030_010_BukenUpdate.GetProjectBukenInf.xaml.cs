/*
 * Part of a WPF ribbon window that loads project and property (buken) data from the server and
 * fills two generation-management combo boxes. Each fetch method sends a request through the
 * shared EsHttpClient instance, parses the returned status string into a service status enum, and
 * returns null on ERROR or otherwise the deserialized response object. setBukenDALRIVOInf stores
 * the fetched quality record in bukenDALRIVOInf and binds controls to it. setSedaiKanriComboAsync
 * reads bukenInf, newFlg and dispFlg to decide which combo item to select.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

using Infragistics.Windows.DockManager.Events;

using BRATEFEN.Utility;


using IG_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_物件建築依頼書（物件登録）.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region 非同期処理

        #region コンボボックスセット
        /// <summary>
        /// コンボボックスセット 
        /// </summary>
        private async void setMasterCombo()
        {
            // The combos are filled only when dispFlg is set and the screen is in property (BUKEN)
            // mode; in any other case this method does nothing.
            if (this.dispFlg && this.pjBkKbn == PJ_BK_KBN.BUKEN)
            {
                // A false result means the generation master list came back null, so the combos
                // have no items and the user is warned.
                if (!await this.setSedaiKanriComboAsync())
                {
                    MessageBox.Show(Resource.Message.EC030_004, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
            }
        }
        #endregion

        #region プロジェクト情報取得
        /// <summary>
        /// プロジェクト情報取得 
        /// </summary>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <returns>
        /// 戻り値：プロジェクト情報（取得失敗時はnull）
        /// </returns>
        private async System.Threading.Tasks.Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            WsSearchProjectBuken searchProjectBuken = new WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = KengenUtility.GetOptionCode()
            };

            // 通信制御ユーティリティからサーバへ通信
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "C000_Common.svc/GetProjectInf", searchProjectBuken);
            // Enum.Parse throws if the status string is not a member name of the enum, so an
            // unrecognized status raises an exception instead of returning null.
            string status =ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_PROJECT_INF), status) == ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtProjectInf>(response);

        }
        #endregion

        #region プロジェクト品確情報取得
        /// <summary>
        /// プロジェクト品確情報取得 
        /// </summary>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <returns>
        /// 戻り値：プロジェクト品確情報（取得失敗時はnull）
        /// </returns>
        private async System.Threading.Tasks.Task<UdtProjectDALRIVOInf> getProjectDALRIVOInfAsync(int? projectNo)
        {
            // Builds the same request shape as getProjectInfAsync: the project number plus the
            // caller's option code.
            WsSearchProjectBuken searchProjectBuken = new WsSearchProjectBuken()
            {
                ProjectNo = projectNo,
                OptionCode = KengenUtility.GetOptionCode()
            };

            // 通信制御ユーティリティからサーバへ通信
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "C000_Common.svc/GetProjectDALRIVOInf", searchProjectBuken);
            string status = ServiceUtility.GetStatus(response);
            // This quality-info call parses its status with the same C000_GET_PROJECT_INF enum as
            // the plain project call.
            if ((ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(typeof(ServiceStatusConstant.C000_GET_PROJECT_INF), status) == ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtProjectDALRIVOInf>(response);

        }
        #endregion

        #region 物件情報取得
        /// <summary>
        /// 物件情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>
        /// 戻り値：物件情報（取得失敗時はnull）
        /// </returns>
        private async System.Threading.Tasks.Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            // Unlike the project calls, the nullable property number itself is sent as the request
            // body instead of a wrapper object.
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) == ServiceStatusConstant.C030_GET_BUKEN_INF.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);

        }
        #endregion

        #region 物件品確情報取得
        /// <summary>
        /// 物件品確情報取得
        /// </summary>
        /// <param name="bukenNo">物件番号</param>
        /// <returns>
        /// 戻り値：物件品確情報（取得失敗時はnull）
        /// </returns>
        private async System.Threading.Tasks.Task<UdtBukenDALRIVOInf> getBukenInfAsync_Brinetro(int? bukenNo)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenDALRIVOInf", bukenNo);
            string status = ServiceUtility.GetStatus(response);
            // Reuses the C030_GET_BUKEN_INF status enum from the plain property call.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) == ServiceStatusConstant.C030_GET_BUKEN_INF.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtBukenDALRIVOInf>(response);

        }
        #endregion

        #region 物件品確情報セット
        /// <summary>
        /// 物件品確情報セット
        /// </summary>
        /// <param name="projectBukenInf">プロジェクト物件情報</param>
        private async void setBukenDALRIVOInf(UdtIOProjectBukenInf projectBukenInf)
        {
            // The number is read from bukenInf before the await and later written onto the fetched
            // record, so the stored BUKEN_NO comes from bukenInf, not from the projectBukenInf key
            // used for the fetch.
            int? bukenNo = this.bukenInf.BUKEN_NO;

            this.bukenDALRIVOInf = await this.getBukenInfAsync_Brinetro(projectBukenInf.BUKEN_NO);

            //物件品確情報がNullの場合はインスタンス化
            if (this.bukenDALRIVOInf == null)
            {
                // A failed fetch yields an empty record, so the binding below always has an object
                // to work on.
                this.bukenDALRIVOInf = new UdtBukenDALRIVOInf();
            }
            this.bukenDALRIVOInf.BUKEN_NO = bukenNo;

            // Binding runs only after bukenDALRIVOInf has been replaced and its number set.
            this.brinetroControlBind();
        }
        #endregion

        #region 世代管理情報取得
        /// <summary>
        /// 世代管理情報取得
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> setSedaiKanriComboAsync()
        {
            IEnumerable<UdtSedaiKanriRet> rslt = await this.GetBkSedaiKanriMstData(this.bukenInf);

            int? sedaiKanriNo = this.bukenInf.SEDAI_KANRI_NO;

            // Both combos get their ItemsSource before the null check, so a null result leaves
            // both with no items before false is returned.
            this.selectMasterSedai.ItemsSource = rslt;
            this.selectMasterSedai_Brinetro.ItemsSource = rslt;

            if (rslt == null)
            {
                return false;
            }

            // Any newFlg value other than INSERT or UPDATE leaves the selection as it is and still
            // returns true.
            switch (this.newFlg)
            {
                case NEW_FLG.INSERT:
                    // For a new entry both combos start with no item selected.
                    this.selectMasterSedai.SelectedIndex = -1;
                    this.selectMasterSedai_Brinetro.SelectedIndex = -1;
                    break;

                case NEW_FLG.UPDATE:
                    // Equals(object, object) compares the boxed nullable values, so a null stored
                    // number matches an item whose SEDAI_KANRI_NO is also null. For example, a
                    // stored 3 is selected if an item with 3 exists.
                    if (rslt.Where(a => Equals(a.SEDAI_KANRI_NO, sedaiKanriNo)).Any())
                    {
                        this.selectMasterSedai.SelectedValue = sedaiKanriNo;
                        this.selectMasterSedai_Brinetro.SelectedValue = sedaiKanriNo;
                    }
                    else
                    {
                        // When the stored number is missing from the list, a warning is shown only
                        // when dispFlg is false, and the current selection is left unchanged.
                        if (!this.dispFlg)
                        {
                            MessageBox.Show(Resource.Message.WC030_003, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        else
                        {
                            // Otherwise the first item is selected, and only if the list has one;
                            // an empty list leaves nothing selected.
                            if (rslt.Any())
                            {
                                this.selectMasterSedai.SelectedIndex = 0;
                                this.selectMasterSedai_Brinetro.SelectedIndex = 0;
                            }
                        }
                    }
                    break;

            }

            // True means the list was loaded, even if no item ended up selected.
            return true;

        }
        #endregion

        #endregion

    }
}
