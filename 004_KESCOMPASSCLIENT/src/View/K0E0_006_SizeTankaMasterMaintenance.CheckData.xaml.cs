/*
 * Validates the edited size unit price rows and, only if they pass, sends the changed rows to the
 * server. checkData runs its steps in a fixed order: the key item check, then the duplicate key
 * check through primaryCheck, then makingUpdateData to collect changes, and finally writeMstData.
 * Each failed step ends the method with false, and all but the empty-changes case first show a
 * dialog. writeMstData posts the list to the size unit price service and turns the returned status
 * into a bool.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

using GrapeCity.Windows.SpreadGrid;

using BRATEFEN.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// サイズ単価マスタメンテ　ウィンドウビジネスロジッククラス
    /// </summary>
    public partial class K0E0_006_SizeTankaMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region マスタチェックメソッド

        /// <summary>
        /// 更新データの内容に不備が無いかチェックする
        /// </summary>
        /// <returns>チェック結果</returns>
        public async Task<bool> checkData()
        {
            // 入力チェック1
            if (checkKeyKomoku() > 0)
            {
                MessageBox.Show(
                    MstMessage.EK000_001
                    , Display.DLG_INPUT_CHECK
                    , MessageBoxButton.OK
                    , MessageBoxImage.Warning
                );
                return false;
            }

            // 入力チェック2
            var cnt = primaryCheck(mstSizeTankaEdit);
            // A non-null result is a row whose key collides with another; null means no
            // duplicates.
            if (cnt != null)
            {
                MessageBox.Show(
                    string.Format(MstMessage.EK000_008, MstDisplay.TXT_SIZE_TANKA_KEY)
                    , Display.DLG_INPUT_CHECK
                    , MessageBoxButton.OK
                    , MessageBoxImage.Warning
                );
                // Only the grid rows' codes are trimmed, so the codes in cnt must already be
                // trimmed to match. The first matching edited row becomes the selection.
                masterSpread.SelectedItem = mstSizeTankaEdit.Where(ii => cnt.MEISHO_CD == ii.MEISHO_CD.Trim()
                    && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim()
                    && cnt.SUNPO_1 == ii.SUNPO_1
                    && cnt.SUNPO_2 == ii.SUNPO_2
                    && cnt.SUNPO_3 == ii.SUNPO_3
                    && cnt.JURYO == ii.JURYO
                    && cnt.KOKEI == ii.KOKEI
                    && cnt.SHUCHO == ii.SHUCHO
                ).FirstOrDefault();
                // Uses IgnoreMoveCell so the active cell stays where the selection above placed
                // it.
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.IgnoreMoveCell);
                return false;
            }

            // 更新データの更新内容を確認
            IEnumerable<UdtMstSizeTanka> updateDataList = makingUpdateData();
            // With no changes, the flags are refreshed and false is returned, the same result as a
            // failure but without a dialog.
            if (updateDataList.Count() == 0)
            {
                refreshMasterFlg();
                return false;
            }

            // マスタを更新
            if (await writeMstData(updateDataList) == false)
            {
                MessageBox.Show(
                    MstMessage.EK000_002
                    , Display.DLG_UPDATE_ERROR
                    , MessageBoxButton.OK
                    , MessageBoxImage.Error
                );
                return false;
            }
            return true;
        }

        #endregion

        #region マスタ更新メソッド

        /// <summary>
        /// マスタに反映する
        /// </summary>
        /// <param name="updateDataList">更新するサイズ単価マスタリスト</param>
        /// <returns>更新結果</returns>
        public async Task<bool> writeMstData(IEnumerable<UdtMstSizeTanka> updateDataList)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage result = await client.SendRequestAsync(this, "K0E0_MstSizeTanka.svc/WriteMstSizeTanka", updateDataList);
            string status = ServiceUtility.GetStatus(result);
            // Enum.Parse throws if the status text is not a member name. Only Err means failure;
            // any other parsed value counts as success.
            if ((ServiceStatusConstant.K0E0_MST_SIZE_TANKA)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_SIZE_TANKA), status) == ServiceStatusConstant.K0E0_MST_SIZE_TANKA.Err)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
}
