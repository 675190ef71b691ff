/*
 * Fetches master data for this maintenance window from web service endpoints and writes edited
 * rows back. Each fetch method builds a request and sends it through the shared EsHttpClient
 * instance. It then parses the returned status string into an enum specific to that endpoint and
 * treats status EK000_001 or a null payload as failure, showing an error box and closing the
 * window. UpdateMasterData runs the save in order: the required-field check, the duplicate-key
 * check against the grid rows, building the list of changed rows, then writing it. The tree fetch
 * and the record fetch read the window fields sedaiNO and bukenNO, and the tree fetch stores its
 * result in shumokuKamokuTreeData.
 */
#region
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using BRATEFEN.Common;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using BRATEFEN.Common;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using Newtonsoft.Json;
using BRATEFEN.Utility;
#endregion
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_016_RomuTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        public async Task<IEnumerable<UdtMstShumoku>> getMstShumoku(Nullable<int> sedaiNo)
        {
            var httpClient = EsHttpClient.Instance;
            // sedaiNo must hold a value, because reading Value on an empty Nullable<int> throws
            // InvalidOperationException before any request is sent.
            WsMstShumokuKamokuSaimokuKey wsShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey() { SEDAI_NO = sedaiNo.Value };
            // A single parameter row is sent with all three codes set to null, so no shumoku,
            // kamoku or saimoku code is given in the request.
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wsShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };
            var result = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsShumokuKamokuSaimokuKey);
            var resultStatus = ServiceUtility.GetStatus(result);
            // Enum.Parse must match the string from GetStatus to a member name of this enum, or it
            // throws. EK000_001 and a null deserialized list are both treated as failure.
            if ((ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST), resultStatus)
                == ServiceStatusConstant.K0E0_GET_MST_SHUMOKU_LIST.EK000_001
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(result) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Closing here ends the screen, and the null return is what tells the caller that
                // the load failed.
                this.Close();
                return null;
            }
            // The response is deserialized a second time here instead of reusing the object from
            // the null check.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(result);
        }
        public async Task<IEnumerable<UdtMstKamoku>> getMstKamoku(Nullable<int> sedaiNo)
        {
            var httpClient = EsHttpClient.Instance;
            // This uses the same request shape as getMstShumoku but sends it to the kamoku list
            // endpoint, and sedaiNo again must not be null.
            WsMstShumokuKamokuSaimokuKey wsShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey() { SEDAI_NO = sedaiNo.Value };
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wsShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };
            var result = await httpClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wsShumokuKamokuSaimokuKey);
            var resultStatus = ServiceUtility.GetStatus(result);
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), resultStatus)
                == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.EK000_001
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(result) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(result);
        }
        /// <summary>
        /// Unlike the two list fetches, this returns a bool and keeps the tree in the
        /// shumokuKamokuTreeData field, so callers should read that field only after a true result.
        /// </summary>
        public async Task<bool> getShumokuKamokuSaimokuTree()
        {
            var httpClient = EsHttpClient.Instance;
            WsMstShumokuKamokuSaimokuKey wsShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey() { SEDAI_NO = (int)sedaiNO };
            var shumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            wsShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { shumokuKamokuSaimokuPrm };
            var result = await httpClient.SendRequestAsync(this, "K0E0_MstRomuTankaB.svc/GetMstShuKaSaimokuTree", wsShumokuKamokuSaimokuKey);
            var resultStatus = ServiceUtility.GetStatus(result);
            if ((ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE), resultStatus)
                == ServiceStatusConstant.K0E0_GET_SHUMOKU_KAMOKU_SAIMOKU_TREE.EK000_001
                || ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(result) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                // A false result here also means the window has already been closed.
                return false;
            }
            shumokuKamokuTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtShumokuKamokuSaimokuTree>>(result);
            return true;
        }
        public async Task<IEnumerable<UdtMstRomuTankaB>> getMstData()
        {
            var httpClient = EsHttpClient.Instance;
            // The bukenNO value itself is the request body, with no wrapper key object, and
            // bukenNO must not be null or Value throws.
            var result = await httpClient.SendRequestAsync(this, "K0E0_MstRomuTankaB.svc/GetMstRomuTankaBList", bukenNO.Value);
            var resultStatus = ServiceUtility.GetStatus(result);
            if ((ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B), resultStatus)
                == ServiceStatusConstant.K0E0_MST_ROMU_TANKA_B.EK000_001
                || ServiceUtility.GetResponseObject<IEnumerable<UdtMstRomuTankaB>>(result) == null)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstRomuTankaB>>(result);
        }
        /// <summary>
        /// Returns true only when the changed rows were written. False covers the validation stops,
        /// the no-change case and a write failure, and a message is shown in every case except
        /// no-change.
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            Func<UdtMstRomuTankaB, bool> predicate;

            //キー項目チェック
            if(this.checkKeyKomoku() > 0)
            {
                // A positive result from checkKeyKomoku stops the save before the duplicate check
                // or any request.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);       //＊＊＊＊＊必須項目が入力されていません＊＊＊＊＊
                return false;
            }
            
            // primaryCheck returns the conflicting key record, or null when the edited rows have
            // no duplicate.
            var cnt = primaryCheck(mstRomuTankaBEdit);
            if (cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008,
                    MstDisplay.TXT_SHUMOKU_KAMOKU_KOSU_SHUBETSU_CD),
                    Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);        //******** 《ｺｰﾄﾞ：～・～・～》は既に登録されています ********

                // Only the grid rows' codes are trimmed before comparing, so a match needs cnt's
                // codes to have no padding already. If no row matches, FirstOrDefault sets
                // SelectedItem to null.
                masterSpread.SelectedItem = mstRomuTankaBEdit.Where(predicate = ii => cnt.SHUMOKU_CD == ii.SHUMOKU_CD.Trim() &&
                                                                                                           cnt.KAMOKU_CD == ii.KAMOKU_CD.Trim() &&
                                                                                                           cnt.KOSU_SHUBETSU_CD == ii.KOSU_SHUBETSU_CD.Trim()).FirstOrDefault();

                // Adds a range starting at the active row to the current selection instead of
                // replacing it, so the duplicate row is marked for the user.
                masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Add);
                return false;
            }

            // makingUpdateData builds the rows to send. They are counted below, so an empty list
            // skips the request.
            var updateDataList = makingUpdateData();
            //更新データ無しの場合は終了
            if (updateDataList.Count() == 0)
            {
                // With nothing to save, the master flags are refreshed and false is returned
                // without a message.
                refreshMasterFlg();
                return false;
            }

            // The write goes through writeMstData, and a false result is reported as an update
            // error.
            if (await writeMstData(updateDataList) == false)
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);    //********** データの更新に失敗しました **********
                return false;
            }

            return true;
        }

        //登録ボタンを押下されたときの追記・修正処理を実行する共通メソッド
        private async Task<bool> updateMstData(IEnumerable<UdtMstRomuTankaB> updateDataList)
        {
            //データ送信処理
            var httpClient = EsHttpClient.Instance;
            // The whole list is sent in one request to the update endpoint.
            var result = await httpClient.SendRequestAsync(this, "K0E0_MstRomuTankaB.svc/UpdateMstRomuTankaB", updateDataList);

            // A null response or a non-success HTTP status returns false before the body status is
            // read, so GetStatus is only reached for successful responses.
            if (result == null) return false;

            if (result.IsSuccessStatusCode == false) return false;

            //送信結果ステータスチェック
            var resultStatus = ServiceUtility.GetStatus(result);
            // Only EK000_001 counts as failure and any other member of the enum returns true. A
            // status string outside the enum makes Enum.Parse throw instead.
            if ((ServiceStatusConstant.K0E0_UPDATE_MST_ROMU_TANKA_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_UPDATE_MST_ROMU_TANKA_B), resultStatus)
                == ServiceStatusConstant.K0E0_UPDATE_MST_ROMU_TANKA_B.EK000_001)
            {
                return false;
            }

            return true;
        }
    }
}
