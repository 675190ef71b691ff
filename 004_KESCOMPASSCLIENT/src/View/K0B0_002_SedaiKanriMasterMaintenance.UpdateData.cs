/*
 * Loads the household-management master list and its detail list from a web service and writes
 * edited rows back. Both fetch methods send a request, read its status and payload, and treat
 * either an error status or a null payload as failure: they show an error dialog, close the window
 * and return null. updateData assigns display numbers and then validates key fields, header
 * duplicates and detail duplicates, stopping at the first failure with a warning. Only after every
 * check passes does it filter the rows and write them.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 世帯管理マスタを表す機能が定義されています。
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        /// <summary>
        /// Callers must handle a null result, because by then the window has already been closed.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtMstSedaiKanri>> getMstSedaiKanri()
        {
            var http = EsHttpClient.Instance;
            var method = "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriList";
            var response = await http.SendRequestAsync(this, method);

            var status = ServiceUtility.GetStatus(response);

            // The payload is read before the status check, so a null payload counts as failure
            // even when the status is not E.
            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanri>>(response);
            // サーバーからの応答がエラーの場合は情報表示ウィンドウを閉じて処理を終了
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.E || result == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                return null;
            }
            else
            {
                // 表示順(DISP_NO)の昇順で格納
                result = result.OrderBy<UdtMstSedaiKanri, int?>(item => item.DISP_NO).ToArray();

                return result;
            }

        }

        /// <summary>
        /// Unlike the header list, the detail list is returned in the order the server sent it.
        /// </summary>
        private async System.Threading.Tasks.Task<IEnumerable<UdtMstSedaiKanriDetail>> getMstSedaiKanriDetail()
        {
            var http = EsHttpClient.Instance;
            var method = "K0B0_MstSedaiKanri.svc/GetMstSedaiKanriDetailList";
            var response = await http.SendRequestAsync(this, method);

            var status = ServiceUtility.GetStatus(response);
            var result = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSedaiKanriDetail>>(response);

            // サーバーからの応答がエラーの場合は情報表示ウィンドウを閉じて処理を終了
            if ((ServiceStatusConstant.K0B0_MST_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.K0B0_MST_SEDAI_KANRI), status) == ServiceStatusConstant.K0B0_MST_SEDAI_KANRI.E || result == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();

                return null;
            }
            else
            {
                return result;
            }

        }
        private async System.Threading.Tasks.Task<bool> updateData()
        {

            // Display numbers are assigned before any check, so they are already set even when
            // validation later returns false.
            this.setDispNo();
            if (!this.checkKeyKomoku())
            {
                MessageBox.Show(Resource.MstMessage.EK000_001, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // A null result means no duplicates. Otherwise the result is the repeated
            // SEDAI_KANRI_NO, which is matched against the rows below to find the first offending
            // one.
            var chofukuSedaiKanriNo = this.primaryCheck(this.mstSedaiKanriEdit.MstSedaiKanriList);

            if (chofukuSedaiKanriNo != null)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SEDAI_KANRI_NO), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // 重複エラー発生時、エラー行へ遷移
                this.masterSpread.SelectedItem = this.mstSedaiKanriEdit.MstSedaiKanriList.Where(item => item.SEDAI_KANRI_NO == chofukuSedaiKanriNo).FirstOrDefault();
                // Adds a selection at the grid's active row after SelectedItem has pointed the
                // grid at the first row that holds the duplicated number.
                this.masterSpread.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.SelectionAdd);
                return false;
            }

            // Here the result is a row. Rows count as duplicates when both SEDAI_KANRI_NO and
            // MASTER_KBN match, which is the same pair the lookup below uses.
            var chofukuDetail = this.primaryCheck(this.mstSedaiKanriEdit.MstSedaiKanriDetailList);

            if (chofukuDetail != null)
            {
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_SEDAI_KANRI_NO_MASTER_KBN), Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // 重複エラー発生時、エラー行へ遷移
                this.masterSpreadDetail.SelectedItem = this.mstSedaiKanriEdit.MstSedaiKanriDetailList.Where(item => item.SEDAI_KANRI_NO == chofukuDetail.SEDAI_KANRI_NO && item.MASTER_KBN == chofukuDetail.MASTER_KBN).FirstOrDefault();
                this.masterSpreadDetail.Select(new GrapeCity.Windows.SpreadGrid.CellRange(this.masterSpreadDetail.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.SelectionAdd);
                return false;
            }

            // The output of the deletion filter is passed into the update filter, and this point
            // is reached only after both duplicate checks have passed.
            var updateData = this.shiborikomiUpdateData(this.deleteMstDataShiborikomi());

            // If the write fails, mstDetailUpdateFlg is left unchanged.
            if(!await writeMstData(updateData))
            {
                MessageBox.Show(Resource.MstMessage.EK000_002, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 更新ボタン押下時、次世帯明細の登録済みデータフラグを未登録状態にする。
            // 画面終了時に未登録状態の次世帯明細が存在する場合は登録削除の処理を行うため
            this.mstDetailUpdateFlg = false;
            // Returns true only after a successful write.
            return true;
        }
    }
}
