/*
 * Part of the C030_010_BukenUpdateN window that loads data from web services and reacts to the
 * haita state and to tab and save events. Every service call goes through the shared
 * EsHttpClient.Instance. Each call reads a status string from the response and parses it into an
 * operation-specific enum; it then either returns null or deserializes the response body. The
 * haita helpers store their results in fields (IsHaitaOn, haitaUserList) that setHaitaState later
 * passes to the Z010_010_HaitaInfo dialog. newFlg and pjBkKbn decide which controls are disabled.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using Newtonsoft.Json;
using ServiceUtility = BRATEFEN.Utility.ServiceUtility;
using Msg = K_ESCOMPASS_CLIENT.Resource.Message;
using Disp = K_ESCOMPASS_CLIENT.Resource.Display;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Net.Http;
using Infragistics.Windows.Ribbon.Events;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdateN.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdateN : KXamRibbonWindow
    {

        /// <summary>
        /// プロジェクト情報を取得
        /// </summary>
        private async Task<UdtProjectInf> GetProjectInfAsync(int? projectNo)
        {
            EsHttpClient esHttpClient;
            HttpResponseMessage response;

            string status;

            // The request carries the project number together with the option code from
            // KengenUtility, so the service gets both in one object.
            var wsSearchProjectBuken = new WsSearchProjectBuken
            {
                ProjectNo = projectNo,
                OptionCode = KengenUtility.GetOptionCode()
            };

            esHttpClient = EsHttpClient.Instance;
            response = await esHttpClient.SendRequestAsync<WsSearchProjectBuken>(this,
                "C000_Common.svc/GetProjectInf", wsSearchProjectBuken);

            // Enum.Parse throws if the status string is null or is not a member name, so an
            // unexpected status raises an exception instead of returning null.
            status = ServiceUtility.GetStatus(response);

            // ステータスにより処理を判定
            if ((ServiceStatusConstant.C000_GET_PROJECT_INF)
                Enum.Parse(typeof(ServiceStatusConstant.C000_GET_PROJECT_INF), status) == ServiceStatusConstant.C000_GET_PROJECT_INF.ERROR)
            {
                // Callers get null to tell an ERROR status apart from a deserialized object.
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
        }

        /// <summary>
        /// 物件情報を取得
        /// </summary>
        private async Task<UdtBukenInf> GetBukenInfAsync(int? bukenNo)
        {
            EsHttpClient esHttpClient;
            HttpResponseMessage response;

            string status;

            esHttpClient = EsHttpClient.Instance;
            // The nullable number itself is the request body, with no wrapper object.
            response = await esHttpClient.SendRequestAsync<int?>(this,
                "C030_BukenUpdate.svc/GetBukenInf", bukenNo);

            status = ServiceUtility.GetStatus(response);

            // ステータスにより処理を判定
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)
                Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), status) == ServiceStatusConstant.C030_GET_BUKEN_INF.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }

        /// <summary>
        /// 世代管理一覧を設定
        /// </summary>
        private async Task<bool> setSedaiKanriListAsync()
        {
            //世代管理一覧をバインド
            var sedaiKanriList = await this.getSedaiKanriListAsync(this.bukenInf);
            // ItemsSource is set before the null check, so a failed fetch also empties the combo
            // box.
            this.selectMasterSedai.ItemsSource = sedaiKanriList;

            if (sedaiKanriList == null)
            {
                return false;
            }

            switch (this.newFlg)
            {
                // For a new record, the first entry is preselected.
                case NEW_FLG.INSERT:
                    this.selectMasterSedai.SelectedIndex = 0;
                    break;
                case NEW_FLG.UPDATE:
                    // The stored number is selected only if it is still in the returned list.
                    // Setting SelectedValue to a missing number would leave the selection
                    // undefined.
                    if (sedaiKanriList.Where(this.isBukenSedaiKanri).Any())
                    {
                        this.selectMasterSedai.SelectedValue = this.bukenInf.SEDAI_KANRI_NO;
                    }
                    else
                    {
                        // dispFlg suppresses the warning but not the clearing of the selection.
                        if (!this.dispFlg)
                        {
                            MessageBox.Show(Msg.WC030_003, Disp.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                        }
                        // -1 leaves the combo with nothing selected, so the user must choose one.
                        // Any other newFlg value leaves the selection as it is and still returns
                        // true.
                        this.selectMasterSedai.SelectedIndex = -1;
                    }
                    break;
            }

            return true;
        }

        /// <summary>
        /// 建物に保存された世代管理か
        /// </summary>
        private bool isBukenSedaiKanri(UdtSedaiKanriRet sedaiKanri)
        {
            // Predicate used with Where in setSedaiKanriListAsync. It reads this.bukenInf, so that
            // field must be loaded before the list is set.
            return sedaiKanri.SEDAI_KANRI_NO == this.bukenInf.SEDAI_KANRI_NO;
        }

        /// <summary>
        /// 世代管理一覧を取得
        /// </summary>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtBukenInf bukenInf)
        {
            EsHttpClient esHttpClient;
            HttpResponseMessage response;

            string status;

            esHttpClient = EsHttpClient.Instance;
            // The whole bukenInf object is posted, and the service picks its own keys from it.
            response = await esHttpClient.SendRequestAsync<UdtBukenInf>(this,
                "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf);

            status = ServiceUtility.GetStatus(response);

            // ステータスにより処理を判定
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)
                Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status) == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
        }

        /// <summary>
        /// 排他状態を画面に反映
        /// </summary>
        private async void setHaitaState()
        {
            // When loading did not succeed, the dialog result is set to false. Execution still
            // continues into the checks below.
            if (!this.loadFlg)
            {
                this.DialogResult = false;
            }

            // The haita check runs only for an update of a record whose pjBkKbn is BUKEN. An
            // update of any other kind leaves every control enabled.
            if (this.newFlg == C030_010_BukenUpdateN.NEW_FLG.UPDATE)
            {
                //物件区分が物件の場合
                if (this.pjBkKbn == PJ_BK_KBN.BUKEN)
                {
                    // SetHaitaAsync returning false means the record could not be taken. All seven
                    // panels and the previous, next and save buttons are then disabled, and the
                    // user list is shown.
                    if (!await this.SetHaitaAsync(this.childNo))
                    {
                        bukenInf1.IsEnabled = false;
                        bukenInf2.IsEnabled = false;
                        bukenInf3.IsEnabled = false;
                        bukenInf4.IsEnabled = false;
                        bukenInf5.IsEnabled = false;
                        bukenInf6.IsEnabled = false;
                        bukenInf7.IsEnabled = false;
                        this.previous.IsEnabled = false;
                        this.next.IsEnabled = false;
                        this.save.IsEnabled = false;

                        // haitaUserList must already be filled by the haita query before this
                        // point. The dialog is modal and centered on this window.
                        Z010_010_HaitaInfo haita = new Z010_010_HaitaInfo(this.haitaUserList);
                        haita.Owner = this;
                        haita.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        haita.ShowDialog();
                    }
                }
            }
            else
            {
                // Outside update mode, the update date controls are disabled.
                this.updateDT.IsEnabled = false;
                this.writeUpdateDT.IsEnabled = false;
            }
        }

        private async Task<bool> IsHaitaOnAsync(int? bukenNo)
        {
            EsHttpClient esHttpClient;
            HttpResponseMessage response;

            string status;

            // UCHIWAKE_NO is null, so the query covers the whole record and not a single uchiwake.
            var udtKeyBukenUchiwakePrm = new UdtKeyBukenUchiwakePrm
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null
            };

            esHttpClient = EsHttpClient.Instance;
            response = await esHttpClient.SendRequestAsync<UdtKeyBukenUchiwakePrm>(this,
                "E010_Mitsumori.svc/GetHaitaInfo", udtKeyBukenUchiwakePrm);

            status = ServiceUtility.GetStatus(response);

            // ステータスにより処理を判定
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)
                Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.SUCCESS)
            {
                // A SUCCESS status sets IsHaitaOn to false and stores the user list. Every other
                // status sets it to true and leaves haitaUserList as it was.
                this.IsHaitaOn = false;
                this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response); //排他入いてたユーザ一覧
            }
            else
            {
                this.IsHaitaOn = true;
            }

            return this.IsHaitaOn;
        }

        /// <summary>
        /// タブ切替時にフォーカスを設定
        /// </summary>
        private async void tabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //非同期(さらに非同期)処理を入れるとフォーカスが当たらないため、遅延させる
            await Task.Delay(100);

            // SelectionChanged is a routed event, so changes bubbling up from selectors inside the
            // tabs also reach this handler. Focus moves only when the first added item is a
            // TabItem.
            if (e.AddedItems != null & e.AddedItems.Count > 0 && e.AddedItems[0] != null && e.AddedItems[0] is TabItem)
            {
                this.setFocus();
            }
        }

        /// <summary>
        /// データ更新時の保存処理
        /// </summary>
        private async void saveIfUpdated()
        {
            // Nothing is done unless data was changed.
            if (!this.updateFlg)
            {
                return;
            }

            if (this.newFlg == NEW_FLG.INSERT)
            {
                // A new record is closed without calling saveProc.
                this.Close();
                return;
            }

            // Because this method is async void, callers cannot await it. saveFlg holds the result
            // only after saveProc completes.
            this.saveFlg = await this.saveProc();
        }
    }
}
