/*
 * Saves the print-setting screen. It first stores the position of the internal-management note
 * radio buttons as a user setting, keeps the estimate selection, and runs the input check. It then
 * gathers the logged-in user's template rows (MITSUMORI_NO 0) and stamps each matching detail,
 * page-break, note and heading row with its parent's UPDATE_CD. Finally it sends everything in one
 * WritePrintSeteiData request. A breakdown tree write and, under the NP option, an Excel provision
 * write can happen before that request. It returns false on a failed check or an ERROR status;
 * otherwise it clears hasChanged and returns true.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Runtime.CompilerServices;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G010_000_MitsuMorishoInsatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class G010_000_MitsuMorishoInsatsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 印刷設定内容登録処理
        /// </summary>
        private async Task<bool> regist_PrtSetData()
        {
            // Top maps to 0, bottom to 1 and neither to 2. This is saved before InputCheck, so it
            // persists even when the rest of the save is rejected.
            if (this.shanaiKanriTateBikoPrtJodan.IsChecked == true)
            {
                Properties.Settings.Default.LAST_SHANAIKANRI_TATE_KBN = 0;
            }
            else if (this.shanaiKanriTateBikoPrtGedan.IsChecked == true)
            {
                Properties.Settings.Default.LAST_SHANAIKANRI_TATE_KBN = 1;
            }
            else
            {
                Properties.Settings.Default.LAST_SHANAIKANRI_TATE_KBN = 2;
            }
            Properties.Settings.Default.Save();

            // 見積書選択状態を維持
            Keep_SentakuMitsumoriNo();

            // A failed check stops here, before any service call; the radio setting above is
            // already saved.
            if (!InputCheck())
            {
                return false;
            }

            WsMitsumoriPrintSeteiData mitsumoriPrintSeteiData_prn = new WsMitsumoriPrintSeteiData();

            // Where is deferred, so this filter runs again each time printsetei is enumerated: by
            // Count, by the foreach and when the request is serialized.
            var printsetei = this.mitsumoriPrintSeteiData.printsetei
                .Where(x => x.MITSUMORI_NO.Equals(0)); ;
            printsetei = printsetei.Where(x => x.PERSONAL_ID.Equals(App.Current.loginInfo.userId));

            mitsumoriPrintSeteiData_prn.printsetei = printsetei;
            // The breakdown tree is written before the settings. An ERROR status stops the method,
            // so the settings are then not sent at all. A status string that is no member name of
            // the enum makes Enum.Parse throw.
            if (this.ShiteiuchiwakeSelectflg == true)
            {
                var client = EsHttpClient.Instance;
                HttpResponseMessage serviceResRegis = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WriteShiteiUchiwakeTree", this.uchiwakeTreeShitei);
                string responseCodeRegis = ServiceUtility.GetStatus(serviceResRegis);

                if ((ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA), responseCodeRegis) == ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.ERROR)
                {
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            // Under the NP option, the Excel provision row is the one whose EXCEL_TEIKYO_NO equals
            // the TEMPLATE_KBN of the first template row. If nothing matches, null is passed on,
            // and the result of the write is not checked.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.NP)
            {
                var wk_excelTeikyo = this.mitsumoriPrintSeteiData.excelTeikyo
                    .Where(x => x.EXCEL_TEIKYO_NO == mitsumoriPrintSeteiData_prn.printsetei.FirstOrDefault()?.TEMPLATE_KBN)
                    .FirstOrDefault();
                await this.WriteExcelTeikyoAsync(wk_excelTeikyo);
            }

            // 印刷がなかった場合
            if (printsetei.Count() == 0)
            {
                // With no template rows the settings request is skipped but the save still counts
                // as done. Any tree or Excel write above has already happened.
                this.hasChanged = false;
                this.setPropertyChanged();
                return true;
            }

            // Child rows belong to a parent when all five keys agree: MITSUMORI_NO 0, INSATSU_KBN,
            // PERSONAL_ID, FORMAT_KBN and TEMPLATE_KBN. Each iteration gets a fresh items
            // variable, so the lazy filters built here keep their own parent.
            foreach (var items in printsetei)
            {
                //印刷設定データ（印刷設定データ明細）のUpdateCdをセット
                var printSeteiDatail = this.mitsumoriPrintSeteiData.printSeteiDatail.Where(x => x.MITSUMORI_NO.Equals(0)
                                                                        && (x.INSATSU_KBN.Equals(items.INSATSU_KBN))
                                                                        && (x.PERSONAL_ID.Equals(items.PERSONAL_ID))
                                                                        && (x.FORMAT_KBN.Equals(items.FORMAT_KBN))
                                                                        && (x.TEMPLATE_KBN.Equals(items.TEMPLATE_KBN)));
                // Assigning to dtl.UPDATE_CD inside foreach compiles only for reference types. The
                // rows held in this.mitsumoriPrintSeteiData are therefore updated in place.
                foreach (var dtl in printSeteiDatail)
                {
                    dtl.UPDATE_CD = items.UPDATE_CD;
                }

                // The first parent's detail rows start the collection.
                if (mitsumoriPrintSeteiData_prn.printSeteiDatail == null)
                {
                    mitsumoriPrintSeteiData_prn.printSeteiDatail = printSeteiDatail;
                }
                else
                {
                    // Detail rows are joined with Concat, so duplicates are kept. For example,
                    // parents with 3 and 2 matching rows send 5 rows.
                    mitsumoriPrintSeteiData_prn.printSeteiDatail = mitsumoriPrintSeteiData_prn.printSeteiDatail.Concat(printSeteiDatail);
                }

                //印刷設定データ（改頁設定データ）のUpdateCdをセット
                var printKaisoSetei = this.mitsumoriPrintSeteiData.printKaisoSetei.Where(x => x.MITSUMORI_NO.Equals(0)
                                                                        && (x.INSATSU_KBN.Equals(items.INSATSU_KBN))
                                                                        && (x.PERSONAL_ID.Equals(items.PERSONAL_ID))
                                                                        && (x.FORMAT_KBN.Equals(items.FORMAT_KBN))
                                                                        && (x.TEMPLATE_KBN.Equals(items.TEMPLATE_KBN)));
                foreach (var dtl in printKaisoSetei)
                {
                    dtl.UPDATE_CD = items.UPDATE_CD;
                }
                // Page-break rows build up across parents through Union, so a row is sent once.
                mitsumoriPrintSeteiData_prn.printKaisoSetei = mitsumoriPrintSeteiData_prn.printKaisoSetei == null ? printKaisoSetei : mitsumoriPrintSeteiData_prn.printKaisoSetei.Union(printKaisoSetei);

                //印刷設定データ（備考設定データ）のUpdateCdをセット
                var printBikoSetei = this.mitsumoriPrintSeteiData.printBikoSetei.Where(x => x.MITSUMORI_NO.Equals(0)
                                                                        && (x.INSATSU_KBN.Equals(items.INSATSU_KBN))
                                                                        && (x.PERSONAL_ID.Equals(items.PERSONAL_ID))
                                                                        && (x.FORMAT_KBN.Equals(items.FORMAT_KBN))
                                                                        && (x.TEMPLATE_KBN.Equals(items.TEMPLATE_KBN)));
                foreach (var dtl in printBikoSetei)
                {
                    dtl.UPDATE_CD = items.UPDATE_CD;
                }
                // Note rows build up across parents through Union.
                mitsumoriPrintSeteiData_prn.printBikoSetei = mitsumoriPrintSeteiData_prn.printBikoSetei == null ? printBikoSetei : mitsumoriPrintSeteiData_prn.printBikoSetei.Union(printBikoSetei);

                //印刷設定データ（見出し追加データ）のUpdateCdをセット
                var printIshikiSetei = this.mitsumoriPrintSeteiData.printIshikiSetei.Where(x => x.MITSUMORI_NO.Equals(0)
                                                                        && (x.INSATSU_KBN.Equals(items.INSATSU_KBN))
                                                                        && (x.PERSONAL_ID.Equals(items.PERSONAL_ID))
                                                                        && (x.FORMAT_KBN.Equals(items.FORMAT_KBN))
                                                                        && (x.TEMPLATE_KBN.Equals(items.TEMPLATE_KBN)));
                foreach (var dtl in printIshikiSetei)
                {
                    dtl.UPDATE_CD = items.UPDATE_CD;
                }
                // Heading rows build up across parents through Union.
                mitsumoriPrintSeteiData_prn.printIshikiSetei = mitsumoriPrintSeteiData_prn.printIshikiSetei == null ? printIshikiSetei : mitsumoriPrintSeteiData_prn.printIshikiSetei.Union(printIshikiSetei);
            }
            // A single request carries the template rows and all four accumulated child
            // collections.
            var client1 = EsHttpClient.Instance;

            HttpResponseMessage serviceRes = await client1.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WritePrintSeteiData", mitsumoriPrintSeteiData_prn);
            string responseCode = ServiceUtility.GetStatus(serviceRes);

            // On ERROR, hasChanged is left as it was, so the screen still counts as unsaved.
            if ((ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA), responseCode) == ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA.ERROR)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Only a successful write clears the change flag and raises the property notification.
            this.hasChanged = false;
            this.setPropertyChanged();
            return true;
        }
    }
}
