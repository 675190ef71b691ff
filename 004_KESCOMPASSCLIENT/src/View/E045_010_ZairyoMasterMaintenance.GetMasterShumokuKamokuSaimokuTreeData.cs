/*
 * Loads the master data the material master maintenance window needs from web services through the
 * shared EsHttpClient instance, and either stores the result in a field or returns it. Each
 * request parses the returned status string into a service-specific enum and also checks the
 * deserialized payload. If the status is AT_999 or the payload is null, the method shows the same
 * master-fetch error dialog, closes the window, and returns null or false so the caller can stop.
 * The tree fetch chains these steps: it aligns the generation dropdown, fetches the
 * generation-management details, derives the generation number to send, and stores the tree.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using Newtonsoft.Json;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT.Common.Constant;
using SYMETEC_CLIENT_CUSTOM;
using System.Collections;
using System.Net.Http;
using System.Threading.Tasks;
using Infragistics.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 資材マスタ
    /// </summary>
    public partial class E045_010_ZairyoMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        #region private

        #region ボタン

        /// <summary>
        /// 世代管理詳細取得
        /// </summary>
        /// <returns></returns>
        async Task<IEnumerable<UdtMstSedaiKanriDetail>> getSedaiKanriDetailMaster()
        {
            EsHttpClient _httpClient = EsHttpClient.Instance;
            // The status string must name a member of the enum, or Enum.Parse throws before the
            // error dialog can be shown.
            using (var response = await _httpClient.SendRequestAsync(this, "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList"))
            {
                // 取得できなかった場合
                var status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.AT_999 ||
                    ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response) == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    // Returning null after closing is the signal callers test;
                    // GetMasterShumokuKamokuSaimokuTreeData checks for it and returns false
                    // without showing a second dialog.
                    this.Close();
                    return null;
                }

                //世代管理取得
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);
            }
        }

        /// <summary>
        /// 名称リスト取得
        /// </summary>
        /// <returns></returns>
        async Task<bool> GetMstKenMeisho()
        {
            EsHttpClient _httpClient = EsHttpClient.Instance;
            // The selected generation is unboxed to int, so the dropdown must have an int value
            // selected; a null SelectedValue throws here instead of reaching the failure branch.
            using (var response = await _httpClient.SendRequestAsync(this, "E045_MstKenMeisho.svc/GetMstKenMeishoList", (int)this.sedaiList.SelectedValue))
            {
                // 取得できなかった場合
                var status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST)Enum.Parse(typeof(ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST), status) == ServiceStatusConstant.E045_GET_MST_KEN_MEISHO_LIST.AT_999 ||
                    ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenMeisho>>(response) == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    this.Close();
                    // Clearing the field on failure means names loaded for an earlier generation
                    // are not left behind.
                    this.mstKenMeishoList = null;
                    return false;
                }

                // The sort is deferred and runs each time the field is enumerated. Rows are
                // ordered by SHUMOKU_CD, then KAMOKU_CD, then MEISHO_CD, so keys (1,2,1) and
                // (1,1,3) come out as (1,1,3) then (1,2,1).
                this.mstKenMeishoList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKenMeisho>>(response)
                                            .OrderBy(x => x.SHUMOKU_CD)
                                            .ThenBy(x => x.KAMOKU_CD)
                                            .ThenBy(x => x.MEISHO_CD);

                return true;
            }
        }

        /// <summary>
        /// 科目リスト取得
        /// </summary>
        /// <returns></returns>
        async Task<bool> GetMasterKamokuList()
        {
            EsHttpClient _httpClient = EsHttpClient.Instance;
            #region パラメータ設定
            WsMstShumokuKamokuSaimokuKey _wsParam = new WsMstShumokuKamokuSaimokuKey();

            //世代管理番号
            _wsParam.SEDAI_NO = this.shumokuKamokuSedaiNo;

            // The single parameter entry sets no species, subject or detail code.
            UdtShumokuKamokuSaimokuPrm _prm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            _wsParam.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { _prm };
            #endregion

            using (var response = await _httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", _wsParam))
            {
                // 取得できなかった場合
                var status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.AT_999 ||
                    ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    this.Close();
                    this.shiborikomiKamokuList = null;
                    return false;
                }

                // Unlike the name list, the subject list is stored in the order the service
                // returned it.
                this.shiborikomiKamokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);

                return true;
            }
        }

        /// <summary>
        /// 種科細目ツリー取得
        /// </summary>
        /// <returns></returns>
        async Task<bool> GetMasterShumokuKamokuSaimokuTreeData()
        {
            EsHttpClient _httpClient = EsHttpClient.Instance;
            #region パラメータ設定
            WsMstShumokuKamokuSaimokuKey _wsParam = new WsMstShumokuKamokuSaimokuKey();

            // Only in reference mode with a preset generation is the dropdown forced to that
            // generation; SEDAI_NO.Value throws if that generation number is null.
            if (this.myMode == E000_BaseMasterMaintenance.WindowMode.REFERENCE && this.MstSedai != null)
            {
                // The handler is detached so that setting SelectedValue from code does not run
                // sedaiList_SelectionChanged, and it is reattached so that later user changes
                // still do.
                this.sedaiList.SelectionChanged -= this.sedaiList_SelectionChanged;
                this.sedaiList.SelectedValue = this.MstSedai.SEDAI_NO.Value;
                this.sedaiList.SelectionChanged += this.sedaiList_SelectionChanged;
            }

            // A null selection means no generation can be resolved, so the window is closed before
            // any request is sent.
            if ((UdtSedaiRet)this.sedaiList.SelectedItem == null)
            {
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                this.Close();
                return false;
            }

            // Yields null when the detail fetch failed and already closed the window; this
            // method then just returns false.
            IEnumerable<UdtMstSedaiKanriDetail> sedaiKanriDetailList = await this.getSedaiKanriDetailMaster();
            if (sedaiKanriDetailList == null)
            {
                return false;
            }

            // Only the first detail row accepted by IsSelectedSedaiKanri is used; any further
            // matches are ignored.
            UdtMstSedaiKanriDetail sedaiKanriNoList = sedaiKanriDetailList
                                                        .Where(this.IsSelectedSedaiKanri)
                                                        .FirstOrDefault();

            // This stays null when no matching detail row or no category-18 row exists, and the
            // tree request is then sent with a null SEDAI_NO.
            int? selectSedaiNo = null;
            if (sedaiKanriNoList != null)
            {
                // From the rows that share the selected row's SEDAI_KANRI_NO, the one with
                // MASTER_KBN 18 supplies the generation. For example, if the selected row has
                // SEDAI_KANRI_NO 5 and the row (MASTER_KBN 18, SEDAI_KANRI_NO 5) has SEDAI_NO 3,
                // the request uses 3.
                UdtMstSedaiKanriDetail pjSedai = sedaiKanriDetailList.Where(list => list.MASTER_KBN == 18 && list.SEDAI_KANRI_NO == sedaiKanriNoList.SEDAI_KANRI_NO).FirstOrDefault();

                if (pjSedai != null)
                {
                    selectSedaiNo = pjSedai.SEDAI_NO;
                }
            }


            _wsParam.SEDAI_NO = selectSedaiNo;

            UdtShumokuKamokuSaimokuPrm _prm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            _wsParam.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { _prm };
            #endregion

            // The tree is requested from the E045 service, but its status is parsed with the K0E0
            // tree enum.
            using (var response = await _httpClient.SendRequestAsync(this, "E045_MstKenMeisho.svc/GetShuKaSaimokuTree", _wsParam))
            {
                // 取得できなかった場合
                var status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.AT_999 ||
                    ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
                {
                    System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
                    this.Close();

                    return false;
                }

                // The tree is stored as returned, with no sorting, and returning true tells the
                // caller it can go on to use shumokuKamokuTreeData.
                this.shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);

                return true;
            }
        }

        #endregion

        #endregion
    }
}
