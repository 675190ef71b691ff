/*
 * Wraps the web-service calls behind the master-maintenance screen: fetching the Saimoku list for
 * a generation number, the Shumoku/Kamoku/Saimoku tree, and the IshikiSeigyoB master rows for
 * this.bukenNO, then saving edits. Each fetch sends its request through the shared
 * EsHttpClient.Instance and parses the status string into that service's own enum. A fetch fails
 * when the status is E9999 or the body deserializes to null; it then shows an error dialog and
 * closes the window. UpdateMasterData runs a key-field check and a duplicate-key check before it
 * builds the change list and writes it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using GrapeCity.Windows.SpreadGrid;
using System.Net.Http;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 意識制御Bマスタ保守画面クラス
    /// </summary>
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 細目一覧取得
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> GetMstSaimokuList(int? sedaiNo)
        {
            //通信クラス
            var httpClient = EsHttpClient.Instance;
            // sedaiNo.Value throws InvalidOperationException when sedaiNo is null, so callers must
            // pass a number.
            var param = new WsMstShumokuKamokuSaimokuKey()
            {
                SEDAI_NO = sedaiNo.Value,
            };
            // The request carries exactly one key entry, with SHUMOKU_CD, KAMOKU_CD and SAIMOKU_CD
            // all null, next to SEDAI_NO.
            UdtShumokuKamokuSaimokuPrm data1 = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            param.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { data1 };

            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", param);
            var status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status text is not a member name of the enum. Only E9999 is
            // treated as failure, so any other status passes as long as the body is non-null. The
            // body is deserialized once here for the null test and again on return.
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.E9999
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                // Close is called before null is returned, so the caller gets null only after the
                // window has begun closing and must check for it.
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
        }

        /// <summary>
        /// 科目ツリーマスタ取得
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {
            //通信クラス
            var httpClient = EsHttpClient.Instance;
            // this.sedaiNO must already hold a value, or .Value throws.
            WsMstShumokuKamokuSaimokuKey param = new WsMstShumokuKamokuSaimokuKey()
            {
                SEDAI_NO = this.sedaiNO.Value,
            };
            UdtShumokuKamokuSaimokuPrm data1 = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null,
            };

            param.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { data1 };

            // This uses the same single-entry, all-null key as GetMstSaimokuList but calls a
            // different service.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyo.svc/GetMstShuKaSaimokuTree", param);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), status) == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.E9999
                || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return false;
            }
            // The tree is stored in shumokuKamokuSaimokuTreeData instead of being returned, so
            // true tells the caller that the field is now filled.
            this.shumokuKamokuSaimokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(response);
            return true;
        }

        /// <summary>
        /// マスタ情報取得実処理
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiSeigyoB>> GetMstIshikiSeigyoBListWsCall()
        {
            //通信クラス
            var httpClient = EsHttpClient.Instance;

            // this.bukenNO is sent directly as the request body, with no wrapper key object.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyoB.svc/GetMstIshikiSeigyoBList", this.bukenNO);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B), status) == ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.E9999
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiSeigyoB>>(response) == null)
            {
                System.Windows.MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstIshikiSeigyoB>>(response);
        }

        /// <summary>
        /// マスタ更新処理
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // checkKeyKomoku returns a count, and any count above zero blocks the whole update.
            if (this.checkKeyKomoku() > 0)
            {
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            // primaryCheck returns the first offending key record, or null when there is none.
            var cnt = this.primaryCheck(mstIshikiSeigyoBEdit);
            if (cnt != null)
            {
                System.Windows.MessageBox.Show(String.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_ISHIKI_SEIGYO_KEY), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // The edit rows' codes are trimmed before they are compared, but HASEI_SEIGYO_KBN
                // is compared as it is. If no row matches, SelectedItem becomes null.
                masterSpread.SelectedItem = this.mstIshikiSeigyoBEdit.Where(ii => cnt.HASEI_SEIGYO_KBN == ii.HASEI_SEIGYO_KBN && cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim()
                         && cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim() && cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim() && cnt.SAIMOKU_CD == ii.SAIMOKU_CD.Trim()
                         && cnt.KINGAKU_TAISHOGAI_CD == ii.KINGAKU_TAISHOGAI_CD.Trim()).FirstOrDefault();
                // The range is anchored at ActiveRowIndex, so it depends on the SelectedItem
                // assignment above having moved the active row to the duplicate.
                this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.UserDefined);
                return false;

            }

            // An empty change list resets the flags and returns false with no message, so false
            // means either "nothing to save" or a failed check.
            var updateDataList = makingUpdateData();
            if (updateDataList.Count() == 0)
            {
                //データ更新なし
                refreshMasterFlg();
                return false;
            }
            //マスタ更新
            if (!await writeMstData(updateDataList))
            {
                // Unlike the fetch failures, a write failure leaves the window open so the edits
                // are not lost.
                System.Windows.MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
            return true;
        }


    }
}
