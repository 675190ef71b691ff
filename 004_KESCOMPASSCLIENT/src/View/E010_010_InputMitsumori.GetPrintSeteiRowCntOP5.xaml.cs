/*
 * Helper methods of the estimate input window that open modal dialogs, call web services and
 * forward work to ActivePanel. checkShoshikiNo and veAnkenExecute each show a modal window owned
 * by this window. getBukenInfAsync and getPrintSeteiRowCnt_OP5 send a number to a service, return
 * null when its status is NODATA and otherwise read the response body. veAnkenExecute sets a saved
 * setting to true while its window is open and restores it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Net.Http;

using Infragistics.Windows.DockManager;
using Infragistics.Windows.DockManager.Events;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using MessageBox = System.Windows.MessageBox;
using Win32 = Microsoft.Win32;
using System.Windows.Media.TextFormatting;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using System.Windows.Controls;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    ///  物件CPプロジェクト見積入力画面.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : KXamRibbonWindow
    {
        private async Task<bool> checkShoshikiNo()
        {
            // If WinSLMitsumoriWarimodoshiritsu is already showing, this returns true at once, so
            // no second dialog opens and the panel is not changed.
            if (WinSLMitsumoriWarimodoshiritsu != null && WinSLMitsumoriWarimodoshiritsu.IsVisible) return true;
            E030_015_SLMitsumoriWarimodoshiritsu dialog = new E030_015_SLMitsumoriWarimodoshiritsu();
            dialog.Owner = this;
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            // When the dialog closes without a true result, ShowDialog gives false or null, and
            // GetValueOrDefault turns null into false, so cancelling returns false.
            if (!dialog.ShowDialog().GetValueOrDefault())
            {
                return false;
            }
            // HANYO_SHUCHI_1_VAL must hold a value here, because .Value on an empty nullable
            // throws.
            await this.ActivePanel.setTeishutsutanka(dialog.slWarimodoshiritsu.HANYO_SHUCHI_1_VAL.Value);
            return true;
        }

        private async Task<UdtBukenInf> getBukenInfAsync(int? bukenNo)
        {
            EsHttpClient client = EsHttpClient.Instance;
            var httpResponse = await client.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenNo);
            string responseStatus = ServiceUtility.GetStatus(httpResponse);

            // Enum.Parse throws if the status text is not a member of the enum. NODATA gives null,
            // and every other status reads the body as UdtBukenInf.
            switch ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), responseStatus))
            {
                case ServiceStatusConstant.C030_GET_BUKEN_INF.NODATA:
                    return null;
                default:
                    return ServiceUtility.GetResponseObject<UdtBukenInf>(httpResponse);
            }
        }

        /// <summary>
        /// Because this method is async void, its caller goes on before the panel call finishes and
        /// cannot catch that call's exceptions.
        /// </summary>
        internal async void setIkatsuNebiki()
        {
            await ActivePanel.setIkatsuNebiki();
        }

        /// <summary>
        /// This is async void like setIkatsuNebiki, so the insert may still be running when the
        /// caller continues.
        /// </summary>
        internal async void InsertRosaiHoken()
        {
            await ActivePanel.InsertRosaiHoken();
        }

        /// <summary>
        /// VE案件一覧連動出力処理
        /// </summary>
        /// <remarks>
        /// The project screen's VE search (C010_010_ProjectBuken.veAnkenExecute) run for the
        /// active panel's project: the code setting is switched on while the window is open and
        /// put back afterwards.
        /// </remarks>
        public Task veAnkenExecute()
        {
            //環境変数(海装機の場合はコードを仕様書上の値を出力)
            bool env_path = Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS;

            // The previous value is restored in finally, so it is put back and saved even if the
            // search window throws.
            try
            {
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = true;
                // Saving here writes the temporary true to storage while the window is open.
                Properties.Settings.Default.Save();

                // If there is no active panel or BUKEN_NO is empty, no window opens, but the
                // setting is still switched on and then restored.
                UdtIOProjectBukenInf projectBukenInf = this.ActivePanel?.ProjectBukenInf;
                //対象の案件が存在すれば処理
                if (projectBukenInf != null && projectBukenInf.BUKEN_NO.HasValue)
                {
                    C140_VE_Search window = new C140_VE_Search(projectBukenInf);
                    window.Owner = this;
                    window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    window.WindowState = WindowState.Maximized;
                    window.ShowDialog();
                }
            }
            finally
            {
                //環境変数を元に戻しておく
                Properties.Settings.Default.ENV_EXP_KAISO_CODE_AT_BCS = env_path;
                Properties.Settings.Default.Save();
            }

            // All work above runs synchronously, so a task that has already completed is returned.
            return Task.CompletedTask;
        }

        #region Excel出力用ロジック

        #region 帳票出力

        #region 帳票出力データ取得
        private async Task<int?> getPrintSeteiRowCnt_OP5(int? BUKEN_NO)
        {
            int? shoshikino = null;

            WsMitsumoriPrintSeteiData wsMitsumoriPrintSeteiData = new WsMitsumoriPrintSeteiData();
            EsHttpClient client = EsHttpClient.Instance;
            var httpResponse = await client.SendRequestAsync(null, "G010_MitsumoriShoshiki.svc/GetPrintSeteiData", BUKEN_NO);
            string responseStatus = ServiceUtility.GetStatus(httpResponse);

            // NODATA gives null, and every other status reads the body as
            // WsMitsumoriPrintSeteiData.
            switch ((ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA), responseStatus))
            {
                case ServiceStatusConstant.G010_GET_PRINT_SETEI_MST_DATA.NODATA:
                    return null;
                default:
                    wsMitsumoriPrintSeteiData = CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<WsMitsumoriPrintSeteiData>(httpResponse));
                    // The first print setting row with SENTAKU_FLG true is used and any later ones
                    // are ignored. If no row is selected, the method returns null.
                    var mstPrintseteiData = wsMitsumoriPrintSeteiData.printsetei.Where(x => x.SENTAKU_FLG == true).FirstOrDefault();

                    if (mstPrintseteiData == null)
                    {
                        return null;
                    }

                    shoshikino = mstPrintseteiData.SHOSHIKI_NO;

                    // The row count comes from the excelTeikyo entry whose EXCEL_TEIKYO_NO equals
                    // the selected SHOSHIKI_NO. If no entry matches, the result is null.
                    var kojiSleData = wsMitsumoriPrintSeteiData.excelTeikyo.Where(x => x.EXCEL_TEIKYO_NO == shoshikino).FirstOrDefault();

                    if (kojiSleData == null)
                    {
                        return null;
                    }

                    // The divisor is 1, or 2 when TEIKYO_KEISHIKI_FLG is true.
                    int magnification = 1;

                    if (kojiSleData.TEIKYO_KEISHIKI_FLG == true)
                    {
                        magnification = 2;
                    }

                    // Integer division drops the remainder: MEISAI_SOGYO_SU 45 gives 22 with the
                    // flag true and 45 with it false. MEISAI_SOGYO_SU must have a value, since
                    // .Value throws on an empty nullable.
                    var i = kojiSleData.MEISAI_SOGYO_SU.Value / magnification;
                    return i;
            }
        }

        #endregion 帳票出力データ取得

        #endregion 帳票出力

        #endregion Excel出力用ロジック
    }
}
