/*
 * Validates and saves the edited master rows for this screen. UpdateMasterData checks the key
 * fields and primary keys, showing a warning and returning false on the first failure. It then
 * passes the rows through deleteMstDataShiborikomi and updateMstDataShiborikomi and hands the
 * result to writeMstData. writeMstData posts them to the WriteMstKeisanPattern service and turns
 * the response status into a success flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0A0_011_KeisanPatternMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_011_KeisanPatternMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// Returns true only when both checks pass and the write succeeds; each failure shows its
        /// own message box first.
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            //検索キー項目のエラーチェック
            if (0 < this.checkKeyKomoku())
            {
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //主キーチェック
            int? cnt = this.primaryCheck(this.mstKeisanPatternListEdit);
            // A non-null result means primaryCheck found a problem; the count itself is not used
            // here.
            if (cnt != null)
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_KEISAN_PATTERN_NO), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                //Spreadにフォーカス
                this.masterSpread.SelectedItem = this.mstKeisanPatternListEdit.Where(x => object.Equals(MstDisplay.TXT_KEISAN_PATTERN_NO, x.KEY)).FirstOrDefault();
                // Highlights a cell range at the active row, so the user sees which entry needs
                // fixing.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1));
                return false;
            }

            // The delete filter runs first, and its output feeds the update filter.
            var updateMstDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());
            /* 更新データ登録*/
            if (!await this.writeMstData(updateMstDataList as IEnumerable<UdtMstKeisanPattern>))
            {
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        async Task<bool> writeMstData(IEnumerable<UdtMstKeisanPattern> updateMstDataList)
        {
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage response = null;
            string status = null;

            response = await client.SendRequestAsync<IEnumerable<UdtMstKeisanPattern>>(
                this,
                "K0A0_MstKeisanPattern.svc/WriteMstKeisanPattern",
                updateMstDataList);
            status = ServiceUtility.GetStatus(response);
            // A missing or empty status counts as a failed write.
            if (string.IsNullOrEmpty(status))
            {
                return false;
            }

            // Every status except DB_ERROR counts as success; Enum.Parse throws if the text is not
            // a defined name or value of the enum.
            if (ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN.DB_ERROR == (ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_KEISAN_PATTERN), status))
            {
                return false;
            }
            return true;
        }


    }
}
