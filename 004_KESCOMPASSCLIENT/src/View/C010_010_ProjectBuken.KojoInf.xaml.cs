/*
 * Imports and exports construction information for the row selected in the property or project
 * grid, and handles the output button that writes property data to a file the user picks. Each
 * entry point first awaits chkMovePjBkInf and goes on only when it returns true. It then reads the
 * grid selection and opens a modal dialog or the output chain. The data access methods each send
 * one request through EsHttpClient.Instance and parse the returned status text into that service's
 * enum. They return null or false for the chosen status, and otherwise true or the deserialized
 * object. The output handler runs the save dialog, selection check, history recording, two reads
 * and the table update in that order, and returns early when a checked step fails.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region << メソッド >>
        /// <summary>
        /// 工事情報をインポートするメソッドです。
        /// </summary>
        /// <param name="gaibuSystemKbn">外部システム区分</param>
        private async void ImportKojoInf(int gaibuSystemKbn)
        {
            // Both flags are true here, as in export. Because the method is async void, an
            // exception thrown after an await goes to the dispatcher instead of to a caller.
            if (await this.chkMovePjBkInf(true, true))
            {
                UdtIOProjectBukenInf_List targetBukenData =
                    this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

                // If no property row is selected, or the row has no BUKEN_NO, the selection falls
                // back to the project grid. The dialog then receives the project row instead.
                if (targetBukenData == null ||
                    !targetBukenData.BUKEN_NO.HasValue)
                {
                    targetBukenData =
                        this.projectSpread.SelectedItem as UdtIOProjectBukenInf_List;

                    if (targetBukenData == null ||
                        !targetBukenData.PROJECT_NO.HasValue)
                    {
                        // The message names the project caption because neither grid has a usable
                        // selection at this point.
                        MessageBox.Show(
                            string.Format(
                                Resource.Message.EC010_002,
                                CaptionChangeUtility.PJ_BUKEN_txt_Project),
                            Resource.Display.DLG_ERROR,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);

                        return;
                    }
                }
                // 工事情報DLG表示
                D000_010_DataImport importDlg =
                    new D000_010_DataImport(targetBukenData, gaibuSystemKbn)
                    {
                        Owner = this,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                // ShowDialog blocks until the dialog closes, and the refresh below runs whatever
                // the dialog did. The refresh re-reads bukenSpread.SelectedItem instead of using
                // targetBukenData, so after the project fallback it passes whatever the property
                // grid holds, possibly null.
                importDlg.ShowDialog();

                // 画面デザインに要件が無いため、
                // 検索処理を呼びしてSpreadの再表示をして終了
                await this.refreshBukenSpread(
                    this.bukenSpread.SelectedItem
                        as UdtIOProjectBukenInf_List);
            }
        }

        /// <summary>
        /// 工事情報をエクスポートするメソッドです。
        /// </summary>
        /// <param name="gaibuSystemKbn">外部システム区分</param>
        private async void ExportKojoInf(int gaibuSystemKbn)
        {
            if (await this.chkMovePjBkInf(true, true))
            {
                UdtIOProjectBukenInf_List targetBukenData =
                    this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

                // Export has no project fallback: it needs a property row that carries BUKEN_NO.
                if (targetBukenData != null &&
                    targetBukenData.BUKEN_NO.HasValue)
                {
                    // HAITA_MODE_KBN is nullable and is passed to the dialog unchanged.
                    int? haitaModeKbn = targetBukenData.HAITA_MODE_KBN;

                    // 工事情報DLG表示
                    H000_010_DataExport exportDlg = new H000_010_DataExport(
                        targetBukenData, gaibuSystemKbn, haitaModeKbn)
                    {
                        Owner = this,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    exportDlg.ShowDialog();
                }
                else
                {
                    // The message uses the property caption, unlike import's project caption,
                    // because only the property grid is consulted.
                    MessageBox.Show(
                        string.Format(
                            Resource.Message.EC010_002,
                            CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                        Resource.Display.DLG_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                }
            }
        }

        #region データアクセス

        /// <summary>
        /// 案件テーブルのバージョンを取得するメソッドです。
        /// </summary>
        /// <param name="projectNo">案件No</param>
        /// <returns>案件情報</returns>
        private async Task<UdtProjectInf> ReadProjectVersionAsync(int? projectNo)
        {
            // The request pairs the project number, which may be null, with the option code from
            // KengenUtility.
            WsSearchProjectBuken search =
                new WsSearchProjectBuken
                {
                    ProjectNo = projectNo,
                    OptionCode = KengenUtility.GetOptionCode()
                };

            // The first argument is null here, while the other requests in this class pass the
            // window.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                null, "C000_Common.svc/GetProjectInf", search);

            string status;
            // Enum.Parse throws ArgumentException when the status text is not a member name of the
            // enum. An unexpected status therefore surfaces as an exception, not as null.
            if (((ServiceStatusConstant.C000_GET_PROJECT_INF)Enum.Parse(
                    typeof(
                        ServiceStatusConstant.C000_GET_PROJECT_INF),
                    status = ServiceUtility.GetStatus(response))
                 == ServiceStatusConstant.C000_GET_PROJECT_INF.NO_DATA))
            {
                // 無し
                return null;
            }

            // Every parsed status other than NO_DATA leads to deserializing the response body as
            // UdtProjectInf.
            return ServiceUtility.GetResponseObject<UdtProjectInf>(response);
        }

        /// <summary>
        ///  トーゴー済用チェック更新を行います。 
        /// </summary>
        /// <param name="bukeninf">物件情報</param>
        /// <returns>true:正常終了、false:それ以外</returns>
        private async Task<bool> UpdateTogoCheckAsync(UdtBukenInf bukeninf)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C030_BukenUpdate.svc/UpdateTogoCheck", bukeninf);


            string status;
            // Only NORMAL counts as success; every other member of the enum yields false.
            if (((ServiceStatusConstant.C030_UPDATE_TOGO_CHECK)Enum.Parse(
                    typeof(ServiceStatusConstant.C030_UPDATE_TOGO_CHECK),
                    status = ServiceUtility.GetStatus(response))
                 == ServiceStatusConstant.C030_UPDATE_TOGO_CHECK.NORMAL))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// トーゴー集計を取得します。
        /// 該当するレコードが存在していない場合には、
        /// nullを戻します。
        /// </summary>
        /// <param name="ProjectNo">案件No</param>
        /// <returns>トーゴー集計</returns>
        private async Task<UdtTotalShokeihi> ReadTotalShokeihi(int? ProjectNo)
        {
            // The nullable project number alone forms the request body.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C030_BukenUpdate.svc/ReadTotalShokeihi", ProjectNo);

            string status;
            if (((ServiceStatusConstant.C030_READ_TOTAL_SHOKEIHI)Enum.Parse(
                    typeof(
                        ServiceStatusConstant.C030_READ_TOTAL_SHOKEIHI),
                    status = ServiceUtility.GetStatus(response))
                 == ServiceStatusConstant.C030_READ_TOTAL_SHOKEIHI.NO_DATA))
            {
                // 無し
                return null;
            }

            // Any parsed status other than NO_DATA falls through to deserialization.
            return ServiceUtility.GetResponseObject<UdtTotalShokeihi>(response);
        }

        /// <summary>
        /// 物件の履歴を出力します。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <returns>true:エラーなし、false:処理失敗</returns>
        private async Task<bool> setBukenRireki(int? bukenNo)
        {
            // A null bukenNo is sent as is, and the service's status alone decides the result.
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(
                this, "C010_ProjectBuken.svc/SetBukenRireki", bukenNo);

            string status;
            // NORMAL maps to true, every other member to false, and a status text that is not a
            // member name throws from Enum.Parse.
            if (((ServiceStatusConstant.C010_SET_BUKEN_RIREKI)Enum.Parse(
                    typeof(ServiceStatusConstant.C010_SET_BUKEN_RIREKI),
                    status = ServiceUtility.GetStatus(response))
                 == ServiceStatusConstant.C010_SET_BUKEN_RIREKI.NORMAL))
            {
                return true;
            }

            return false;
        }
        #endregion

        #endregion

        #region >> マウスイベント
        /// <summary>
        /// [出力] 押下時イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント発行元</param>
        /// <param name="e">イベント</param>
        private async void buttonOutput_Click(object sender, RoutedEventArgs e)
        {
            // The default file name is the prefix followed by the current time in the minute
            // format, so outputs taken in different minutes get different names. The filter string
            // is filled from three extensions, and the macro-enabled Excel extension is the
            // default.
            Microsoft.Win32.SaveFileDialog saveFileDialog =
                new Microsoft.Win32.SaveFileDialog
                {
                    FileName =
                        Helper.OUTPUT_FILENAME_KEN +
                        DateTime.Now.ToString(ConstantUtility.DateFormatStrMinute),
                    DefaultExt = Extension.excel_2007_macro,
                    Filter =
                        string.Format(
                            Helper.OUTPUT_FILTER,
                            Extension.helpProject,
                            Extension.excel_2007_macro,
                            Extension.excel_2007)
                };

            bool? result = saveFileDialog.ShowDialog(this);
            // A cancelled dialog returns false, so the handler exits before any selection check or
            // service call.
            if (result == false)
            {
                return;
            }

            UdtIOProjectBukenInf_List selectBukenRow =
                this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            // The selection is checked only after the user has chosen a path. With nothing
            // selected, an information box is shown and nothing is written.
            if (selectBukenRow == null)
            {
                MessageBox.Show(Message.EC010_002, Display.DLG_INFO_TITLE,
                                MessageBoxButton.OK, MessageBoxImage.Information);
                return;
            }

            // The flags here are false and true, unlike the true and true used by import and
            // export.
            if (!await this.chkMovePjBkInf(false, true))
            {
                return;
            }

            // The property history is recorded on the server before any data is read. On failure,
            // an error naming the project-history caption is shown and the output stops.
            if (await this.setBukenRireki(selectBukenRow.BUKEN_NO) == false)
            {
                MessageBox.Show(
                    string.Format(Message.EC010_004,
                        CaptionChangeUtility.D100_txt_ProjectHistory),
                    Resource.Display.DLG_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // SelectedItem is read again here instead of reusing selectBukenRow, so it reflects
            // the grid at this moment.
            IEnumerable<UdtGaiyoBunsekiJoho>
                    gaiyoBunsekiJoho =
                        await this.ReadDataGaiBunJohoAsync(
                            this.bukenSpread.SelectedItem
                                as UdtIOProjectBukenInf_List);

            IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet
                > shiwakeName = await this.ReadHanyoNameInfAsync();

            // Both reads feed the update together with the chosen file name and the row checked
            // above.
            string[] outputResults =
                await this.TargetTablesUpdateAsync(
                    saveFileDialog.FileName,
                    selectBukenRow,
                    gaiyoBunsekiJoho,
                    shiwakeName);

            // A null result ends the handler without showing any message.
            if (outputResults == null)
            {
                return;
            }

            // Returned texts are shown only when the update produced an array.
            this.ShowMessages(outputResults);
        }

        #endregion
    }
}
