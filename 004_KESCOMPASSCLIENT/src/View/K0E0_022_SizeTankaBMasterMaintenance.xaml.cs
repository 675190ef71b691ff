/*
 * Validates the rows edited in the master grid and, when they pass, writes the changed rows
 * through writeMstData. Each stopping point shows a message box or refreshes state and returns
 * false, so true means only that the write reported success.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;
using GC_CLIENT_CUSTOM;
using Path = System.IO.Path;
using BRATEFEN.Utility;
using System.Net.Http;
#endregion

#pragma warning disable 1591

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///     K0E0_022_SizeTankaBMasterMaintenance 寸法単価B登録・更新画面
    /// </summary>
    public partial class K0E0_022_SizeTankaBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        ///     寸法単価B更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateMstSizeTankaB()
        {
            //検索状態チェック
            if (checkKeyKomoku() > 0)
            {
                // A positive count from checkKeyKomoku blocks the update before any edited row is
                // checked.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                    MessageBoxImage.Warning);
                return false;
            }

            ////必須チェック,重複チェック
            UdtMstSizeTankaB cnt = primaryCheck(mstSizeTankaBEdit);
            // A non-null result is the edited row that failed primaryCheck; null lets the update
            // continue.
            if (cnt != null)
            {
                // After the warning, the grid moves to the first edited row matching the failing
                // one; only MEISHO_CD and TEKIYO_CD of the edited rows are trimmed before
                // comparing, so the other fields must match exactly.
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_SIZE_TANKA_KEY),
                    Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);

                //エラー行に移動する
                masterSpread.SelectedItem = mstSizeTankaBEdit
                    .Where(ii => (cnt.MEISHO_CD == ii.MEISHO_CD.Trim() && cnt.TEKIYO_CD == ii.TEKIYO_CD.Trim() &&
                                  cnt.SUNPO_1 == ii.SUNPO_1 && cnt.SUNPO_2 == ii.SUNPO_2 && cnt.SUNPO_3 == ii.SUNPO_3 &&
                                  cnt.JURYO == ii.JURYO && cnt.KOKEI == ii.KOKEI && cnt.SHUCHO == ii.SHUCHO))
                    .FirstOrDefault();
                masterSpread.Select(
                    new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Single);
                return false;
            }

            IEnumerable<UdtMstSizeTankaB> updateDataList = makingUpdateData();

            // With nothing to write, the flags are refreshed and false is returned without calling
            // writeMstData or showing a message.
            if (updateDataList.Count() == 0)
            {
                refreshMasterFlg();
                return false;
            }

            // The write is awaited, so its result reflects the finished call; false shows the
            // update-error dialog.
            var isUpdateSuccess = await writeMstData(updateDataList);
            if (!isUpdateSuccess)
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }
            return true;
        }
    }
}
