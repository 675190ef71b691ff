/*
 * Handles a button action on the project/property window that checks the selected property row,
 * confirms with the user and asks the server to copy that property. It first shows a warning and
 * stops unless a row is selected whose workflow-status field matches the status text mapped to
 * C030. It sends a copy request with option code 6, child copying and automatic branch numbering
 * enabled. On an OK status it reloads the property grid and shows a completion message. A separate
 * helper asks the server for the next branch-numbered estimate number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Data;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Design;
using GcEditors = GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System.Runtime.Serialization.Json;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Windows.Threading;
using Microsoft.VisualBasic;
using System.Windows.Media.Animation;
using System.Resources;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Utility;
using Infragistics.Windows.Ribbon;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {

        /// <summary>
        /// 見積NOオートフィル
        /// </summary>
        /// <param name="mitNo">画面の見積NO</param>
        /// <returns>見積NO</returns>
        private async Task<string> MitsumoriNoAutoInput(string mitNo)
        {
            var client = EsHttpClient.Instance;
            // The screen's estimate number is posted as the request body, and the reply is read as
            // a list of UdtMstKagami rows.
            var result = await client.SendRequestAsync<string>(null, "C010_ProjectBuken.svc/ReadEdabanIncrementAFS_OPCD6", mitNo);
            var obj = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKagami>>(result);
            if (obj != null && obj.Count() > 0)
            {
                // When the server returns several rows, only the first row's MITSUMORI_NO is used.
                mitNo = obj.FirstOrDefault().MITSUMORI_NO;

                return mitNo;
            }

            // Null means the reply could not be read as rows or held none, so callers must treat
            // null as "no number".
            return null;
        }

        private async void ButtonSet_按分再検算_Click()
        {
            //選択されたレコードがない
            if (bukenSpread.SelectedItem == null)
            {
                MessageBox.Show(string.Format(Message.WC010_003, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            var item = (UdtIOProjectBukenInf_List)bukenSpread.SelectedItem;
            // The row proceeds only if its field equals the text that WF_STATUS_DIC_OPCD_6 maps to
            // C030. The same lookup fills the warning text, so the message names the required
            // status.
            if (item.SOKATSU_SONOTA_YOBI_MIDASHI_1 != Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString())
            {
                //警告メッセージを出力
                MessageBox.Show(string.Format(Model.Z006_LanranorCustomCommon.WF_STATUS_CHECK_MSG_OPCD6, Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString()),
                    Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            var answer = MessageBox.Show(Model.Z006_LanranorCustomCommon.KESSAI_KAKUNIN_MSG_OPCD6, Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            // Cancel or closing the dialog ends here, before any request is built or sent.
            if (answer != MessageBoxResult.OK)
                return;

            var viewModel = new VmPjBkCopy();

            // SelectProject is window-level state and is set before the request, even if the copy
            // later fails.
            SelectProject = new UdtProjectInf(item);
            // The selected property is both the copy source (FromPjBkNo) and, through ToProjectNo,
            // stays within its own project.
            viewModel.FromPjBkNo = (int)item.BUKEN_NO;
            viewModel.BukenCode = item.MITSUMORICODE_TXT;
            viewModel.BukenName1 = item.BUKEN_NM_1;
            viewModel.BukenName2 = item.BUKEN_NM_2;
            viewModel.ToProjectNo = item.PROJECT_NO;
            // Option code 6, child copy and auto branch numbering together select this copy mode
            // on the server. RirekiMode is fixed at 0.
            viewModel.OptionCd = 6;
            viewModel.ChildCopyFlg = true;
            viewModel.RirekiMode = 0;
            viewModel.AutoNumberingEdabanFlg = true;
            var client = EsHttpClient.Instance;
            // SelectInf belongs to a freshly created view model, so it is replaced with per-item
            // copies only if the constructor already filled it.
            if (viewModel.SelectInf != null)
                viewModel.SelectInf = viewModel.SelectInf.Select(inf => inf.GetCopy()).ToList();
            var result = await client.SendRequestAsync(this, "J030_PjBkCopy.svc/CopyBuken", viewModel);

            // The service status string is converted to J030_PJBK_COPY, and only J030_PJBK_COPY_OK
            // counts as success.
            var status = ServiceUtility.GetStatus(result);

            //サーバ側処理結果判定
            if ((J030_PJBK_COPY)Enum.Parse(typeof(J030_PJBK_COPY), status) == J030_PJBK_COPY.J030_PJBK_COPY_OK)
            {
                //物件Spreadに反映
                await this.refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);

                //処理完了
                MessageBox.Show(Model.Z006_LanranorCustomCommon.KESSAI_SUCCESS_MSG_OPCD6, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                //処理失敗
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
    }
}
