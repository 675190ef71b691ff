/*
 * Handles selection changes on the estimate panel's two assessment-category combo boxes and two
 * contractor-category combo boxes, and provides two web-service calls. The handler first undoes a
 * change that makes both patterns equal in the all-display or contractor mode. In the simulation
 * group mode it then saves the pending group simulation and reloads the estimate. It then picks
 * the header object and pattern for the sender, checks the discount and target inputs, stores the
 * new value and regroups. Each rejection puts the box back to the item it held before, or clears
 * it when there was none. The other two methods post to E010_Mitsumori.svc endpoints through the
 * shared EsHttpClient and parse the returned status string into an enum to decide success.
 */
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_USER;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// Runs for every selection change of selectKbn_1/2 and selGyoushaKbn_1/2; it is async
        /// void, so the awaits below hand control back to the UI thread partway through.
        /// </summary>
        private async void selectKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Until the second box of the current mode has a value there is nothing to compare or
            // group against, so the change is ignored without any rollback.
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SHOW_ALL
                    && selectKbn_2.SelectedItem == null) return;
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU
                    && selGyoushaKbn_2.SelectedItem == null) return;

            // The sender is used both to roll back its own selection and, further down, to decide
            // which pattern changed.
            KComboBox sel = (KComboBox)sender;

            // 他のパターンと「査定区分」が同じだった場合はコンボボックスの値を戻す。
            if (selectKbn_1.SelectedItem == selectKbn_2.SelectedItem
                    && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.SIMULATION
                    && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO
                    && ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SHOW_ALL)
            {
                // RemovedItems holds the previous selection; when it is empty, as on a first
                // selection, the box is cleared instead. No return follows, so the handler goes on
                // to the steps below.
                if (e.RemovedItems.Count == 0)
                    sel.SelectedCancelItem(null);
                else
                    sel.SelectedCancelItem(e.RemovedItems[0]);
            }

            // 業者別モードで業者区分が同じだったケース
            if (selGyoushaKbn_1.SelectedItem == selGyoushaKbn_2.SelectedItem
                    && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.SIMULATION
                    && ShoriMode != E010_MitsumoriCommon.SHORI_MODE.UPDATE_TN_JIDO
                    && ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                if (e.RemovedItems.Count == 0)
                {
                    sel.SelectedCancelItem(null);
                }
                else
                {
                    sel.SelectedCancelItem(e.RemovedItems[0]);
                }
            }

            // シミュレーション中にグループ分けを変更したら、
            // まずはシミュレーション後、査定計算データを更新しグループ分けする
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.SIMULATION
                    && SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.GROUP)
            {
                // An open cell edit is committed first so that its value is included in the
                // simulation data written next.
                if (spread.ActiveCell != null && spread.ActiveCell.IsEditing)
                {
                    spread.CommitCellEdit(true);
                    spread.CommitRowEdit(true);
                }
                // Only when IsUpdate is set is the simulation written and the estimate reloaded
                // before regrouping.
                if (SimulationControl.IsUpdate)
                {
                    // If writing the group simulation fails, the selection is rolled back and the
                    // regrouping is abandoned.
                    bool ret = await SimulationControl.writeGroupSimulation(false);
                    if (ret == false)
                    {
                        if (e.RemovedItems.Count == 0)
                            sel.SelectedCancelItem(null);
                        else
                            sel.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                    }
                    // A false result from reloading the estimate also rolls the selection back and
                    // stops here.
                    bool ret2 = await RefreshMitsumori(true);
                    if (ret2 == false)
                    {
                        if (e.RemovedItems.Count == 0)
                            sel.SelectedCancelItem(null);
                        else
                            sel.SelectedCancelItem(e.RemovedItems[0]);
                        return;
                    }
                }
            }

            E010_MitsumoriHeader hd = null;
            KNumTextBox txtNebiki = null;
            KNumTextBox txtMokuhyo = null;
            PATTERN pattern = PATTERN.GRP_1;
            if (sender.Equals(selectKbn_1))
            {
                hd = headerBindObject1;
                txtNebiki = valNebiki_1;
                txtMokuhyo = valMokuhyo_1;
                pattern = PATTERN.GRP_1;
            }
            else if (sender.Equals(selectKbn_2))
            {
                hd = headerBindObject2;
                txtNebiki = valNebiki_2;
                txtMokuhyo = valMokuhyo_2;
                pattern = PATTERN.GRP_2;

                // 査定区分(保有パターン)が入力されている場合
                if (selectKbn_2.SelectedValue != null)
                {
                    // For the second pattern, the discount and target fields are read-only exactly
                    // when CanEdit is false; with CanEdit true, both become editable.
                    hd.NEBIKI_KG_READONLY = CanEdit == false;
                    hd.MOKUHYO_KG_READONLY = CanEdit == false;
                }
            }
            else if (sender.Equals(selGyoushaKbn_1))
            {
                hd = headerBindObject1;
                pattern = PATTERN.GYO_1;
            }
            else if (sender.Equals(selGyoushaKbn_2))
            {
                hd = headerBindObject2;
                pattern = PATTERN.GYO_2;
            }

            // The contractor branches set no text boxes, so the input check runs only outside the
            // contractor mode.
            if (ShoriMode != E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                if (txtNebiki.CheckValue() == false
                 || txtMokuhyo.CheckValue() == false)
                { // 入力エラーの場合、古い値に戻す。
                    // An invalid discount or target value shows an input-error dialog and undoes
                    // the selection change.
                    MessageBox.Show(Win, Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    if (e.RemovedItems.Count == 0)
                        sel.SelectedCancelItem(null);
                    else
                        sel.SelectedCancelItem(e.RemovedItems[0]);
                    return;
                }
            // The selected value, as a nullable int, is stored on the header of the changed
            // pattern before setPatternGroup runs.
            hd.MOTO_TEI_KBN = (int?)sel.SelectedValue;    // 値を入れとく

            setPatternGroup(pattern);

            // Only the simulation or automatic unit-price update grid that is currently visible is
            // refreshed after regrouping.
            if (simulationSpread.Visibility == Visibility.Visible)
                setSimulationSpread();
            if (updateTnJidoSpread.Visibility == Visibility.Visible)
                UpdateTankaJidoModel.SetUpdateTnJidoSpread();
        }

        /// <summary>
        /// 採用業者単価の更新処理
        /// </summary>
        /// <param name="udt"></param>
        /// <returns></returns>
        public async Task<bool> SaveSaiyoGyoshaTankaSimulation(IEnumerable<UdtIOMeisaiInf> udt)
        {
            // Posts the rows to the DeleteSaiyoGyoshaTanka endpoint through the shared client
            // instance.
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<IEnumerable<UdtIOMeisaiInf>>(
                null, "E010_Mitsumori.svc/DeleteSaiyoGyoshaTanka", udt);
            var status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the write-status enum; any value other than OK
            // shows an update-error dialog and returns false.
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)System.Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status) != ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.OK)
            {
                MessageBoxResult ret = MessageBox.Show(Win, Resource.Message.EZ999_011, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 計算情報取得処理
        /// </summary>
        /// <param name="info">WebService明細横断取得カラム情報</param>
        private async Task<ObservableCollection<UdtReadMeisaiAll>> readMeisaiAll(WsMeisaiSelect info)
        {
            var client = EsHttpClient.Instance;
            HttpResponseMessage response = await client.SendRequestAsync<WsMeisaiSelect>(
                null, "E010_Mitsumori.svc/readMeisaiAll", info);

            var status = ServiceUtility.GetStatus(response);
            // Unlike the save method, a non-OK status returns null without showing a dialog, so
            // callers must check for null.
            if ((ServiceStatusConstant.E010_GET_MEISAI_DATA_INF_ALL)System.Enum.Parse(typeof(ServiceStatusConstant.E010_GET_MEISAI_DATA_INF_ALL), status) != ServiceStatusConstant.E010_GET_MEISAI_DATA_INF_ALL.OK)
            {
                return null;
            }

            // 初期化
            var resObj = ServiceUtility.GetResponseObject<ObservableCollection<UdtReadMeisaiAll>>(response);
            // On OK, the response body is read as the collection of calculation rows and returned.
            return resObj;
        }

    }
}
