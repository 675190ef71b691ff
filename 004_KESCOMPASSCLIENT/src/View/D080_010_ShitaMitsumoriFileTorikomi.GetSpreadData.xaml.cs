/*
 * Imports a sub-estimate workbook into the current record and loads a name list from a web
 * service. getSpreadData checks the input and opens the workbook at readFolderPath with
 * excelCreator. It reads the detail sheet of each row in mitsumoriTorikomiUchiwakeList whose
 * torikomiChk is true, stopping at the first sheet that fails. It then stamps each vendor entry in
 * shitaMitumoriFileInputInf with the selected vendor, an insert update code and flags chosen by
 * option code and check boxes, sets mode and colour settings, and posts the whole object to the
 * SetShitamitsumori service. On success the returned object gets a file count and the window
 * closes with a true result, and the workbook close is attempted on every path.
 */
using System.Collections.Generic;
using System;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D080_010_ShitaMitsumoriFileTorikomi.xaml の相互作用ロジック
    /// </summary>
    public partial class D080_010_ShitaMitsumoriFileTorikomi : KXamRibbonWindow
    {
        /// <summary>
        /// 種類名取得
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> GetHanyoName()
        {
            // パラメータ
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // The same value 3 is passed again to HanyoNameUtility below, so the two must be kept
            // in step.
            UdtHanyoNamePrm hanyoNamePrm = new UdtHanyoNamePrm(3);
            hanyoNamePrmList.Add(hanyoNamePrm);

            WsHanyoMeisho prm = new WsHanyoMeisho();
            prm.HanyoMeishoList = hanyoNamePrmList;
            prm.OptionCd = KengenUtility.GetOptionCode();

            // サービス呼出
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);
            // The status text is parsed into the service's enum, and Enum.Parse throws if it is
            // null or not a member. This method has no handler, so such an exception reaches the
            // caller.
            var status = ServiceUtility.GetStatus(response);

            // 取得エラー
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERR)
            {
                // On ERR the method returns false and leaves HanyoNameList as it was.
                return false;
            }

            // レスポンスデータをセット
            var retResult = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            // The converted list is kept on the window in HanyoNameList, and the 3 matches the
            // request parameter above.
            this.HanyoNameList = HanyoNameUtility.GetHanyoNameList(retResult, 3, false);
            return true;
        }
        /// <summary>
        /// スプレッドからデータ取得
        /// </summary>
        private async void getSpreadData()
        {
            bool retFlag = true;
            try
            {
                // Nothing is read or sent unless checkInput returns true, but the finally block
                // below still runs and tries to close the book.
                if (checkInput())
                {
                    excelCreator.ReadBook(readFolderPath);
                    // Only a SUCCESS error number from ReadBook lets processing go on. Any other
                    // value ends the method with no message, apart from the close attempt in
                    // finally.
                    if (excelCreator.ErrorNo == JalvoRia.ExcelCreator.ErrorNo.SUCCESS)
                    {
                        // Only ticked rows are read, and because Where is lazy the filter is
                        // applied as the loop below enumerates it.
                        IEnumerable<VmMitsumoriTorikomiUchiwakeInf> mitsumoriTorikomiUchiwakeInf
                            = mitsumoriTorikomiUchiwakeList.Where(
                                a => a.torikomiChk == true
                            );
                        foreach (var item in mitsumoriTorikomiUchiwakeInf)
                        {
                            RESULT_UCHIWAKE_MEISAI retUchiwakeMeisai;
                            retUchiwakeMeisai = this.readUchiwakeMeisaiSheetInf(item.sheetUchiwakeNm);
                            // A RET_FALSE for any ticked sheet shows the import error and returns
                            // before anything is sent. Any other result lets the loop continue to
                            // the next sheet.
                            if (retUchiwakeMeisai == RESULT_UCHIWAKE_MEISAI.RET_FALSE)
                            {
                                MessageBox.Show(Message.ED080_002, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                                return;
                            }
                        }
                        if (!retFlag)
                        {
                            MessageBox.Show(Message.WD080_032, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                        }

                        // ここで値を格納する
                        foreach (UdtShitamitsumoriGyoshaInf gyoshaInf in shitaMitumoriFileInputInf.shitaMitsumoriGyoshaInf)
                        {
                            // Every vendor entry gets the vendor selection and the insert code
                            // UPDATE_CD_INS before the request is sent.
                            gyoshaInf.MOTO_TEI_KBN = mitsumoriKaitoBuken.gyoshaSelect;
                            gyoshaInf.UPDATE_CD = UPDATE_CD_INS;

                            // 2:オプションオーダーの時、見積(補提作業代)が0円の場合は[チェック:なし]
                            K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE opt
                        = ((App)Application.Current).OptionCode;

                            // Under OPT_ORDER the extra flag follows the estimate amount: null or
                            // 0 gives false, and a value such as 12000 gives true. Other option
                            // codes take the flag from the hoteiFukuriSuru check box instead.
                            if (opt == ClientConstant.OPT_CODE.OPT_ORDER)
                            {
                                if (gyoshaInf.MITSUMORI_HOTEI_FUKURI_KG == null || gyoshaInf.MITSUMORI_HOTEI_FUKURI_KG == 0)
                                {
                                    gyoshaInf.TSUIKA_HOTEI_FUKURI_FLG = false;
                                }
                                else
                                {
                                    gyoshaInf.TSUIKA_HOTEI_FUKURI_FLG = true;
                                }
                                // The expense flag comes from keihiKanrenSuru in both branches.
                                gyoshaInf.TSUIKA_KEIHI_KANREN_FLG = keihiKanrenSuru.IsChecked;
                            }
                            else
                            {
                                gyoshaInf.TSUIKA_HOTEI_FUKURI_FLG = hoteiFukuriSuru.IsChecked;
                                gyoshaInf.TSUIKA_KEIHI_KANREN_FLG = keihiKanrenSuru.IsChecked;
                            }
                        }
                        shitaMitumoriFileInputInf.gyoshaKbn = mitsumoriKaitoBuken.gyoshaSelect;

                        K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optCode
                            = ((App)Application.Current).OptionCode;

                        if (optCode == ClientConstant.OPT_CODE.OPT_ORDER)
                        {
                            // modeKbn is 1 for OPT_ORDER and 0 otherwise. The add-row colour is
                            // set only in the OPT_ORDER case.
                            shitaMitumoriFileInputInf.modeKbn = 1;

                            // 新規行保存用
                            shitaMitumoriFileInputInf.gyoshaAddRowColor
                                = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_GYOSHA_ADD_COLOR;

                            // 保存時見積補提
                            shitaMitumoriFileInputInf.houteiFukurihiRowColor
                                = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_HOTEI_COLOR;

                            // 保存時見積経費
                            shitaMitumoriFileInputInf.keihiKanrenRowColor
                                = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_KEIHI_COLOR;
                        }
                        else
                        {
                            shitaMitumoriFileInputInf.modeKbn = 0;
                        }

                        //保存時見積補提
                        shitaMitumoriFileInputInf.houteiFukurihiRowColor
                            = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_HOTEI_COLOR;

                        //保存時見積経費
                        shitaMitumoriFileInputInf.keihiKanrenRowColor
                            = K_ESCOMPASS_CLIENT.Properties.Settings.Default.MODE2_KEIHI_COLOR;

                        // These three values are copied from fields of this window and sent as
                        // they stand.
                        shitaMitumoriFileInputInf.torikomiFileBetsubukenFlg = torikomiFileBetsubukenFlg;
                        shitaMitumoriFileInputInf.hikakuMototeiKbn = hikakuMototeiKbn;
                        shitaMitumoriFileInputInf.kamokubetsuFlg = kamokubetsuFileFlg;

                        var client = EsHttpClient.Instance;
                        // The whole input object, including the sheet data read above, is posted
                        // in a single request.
                        System.Net.Http.HttpResponseMessage response
                            = await client.SendRequestAsync(this
                            , "D080_ShitamitsumoriFileTorikomi.svc/SetShitamitsumori"
                            , shitaMitumoriFileInputInf);

                        var status = ServiceUtility.GetStatus(response);

                        // An ERR status shows the import error and keeps the window open. Status
                        // text that is not a member of the enum throws, and the catch below
                        // handles it.
                        if ((ServiceStatusConstant.D080_WRITE_SHITA_MITSUMORI_TORIKOMI)Enum.Parse(typeof(ServiceStatusConstant.D080_WRITE_SHITA_MITSUMORI_TORIKOMI), status) == ServiceStatusConstant.D080_WRITE_SHITA_MITSUMORI_TORIKOMI.ERR)
                        {
                            MessageBox.Show(Message.ED080_001, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }
                        //返却値設定
                        ShitaMitsumoriFileTorikomiRet
                            = ServiceUtility.GetResponseObject<UdtShitamitsumoriFileTorikomiRet>(response);

                        // A null response object is treated the same as an ERR status.
                        if (ShitaMitsumoriFileTorikomiRet == null)
                        {
                            MessageBox.Show(Message.ED080_001, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                            return;
                        }

                        // The count is taken on the client. For example, if there are five
                        // ioShitaMitsumori rows and three of them have a MEISAI_NO, the field gets
                        // 3. This overwrites whatever the service returned for the field.
                        ShitaMitsumoriFileTorikomiRet.MITSUMORI_KAITO_FILE_SU = shitaMitumoriFileInputInf.ioShitaMitsumori.Where(x => x.MEISAI_NO != null).Count();

                        // The caller sees a true dialog result only after the service call
                        // succeeds and returns an object.
                        DialogResult = true;
                        Close();
                    }
                }
            }
            catch
            {
                // Any exception from reading, building or sending the data ends here with the
                // general import error. As an async void method, it has no caller that could
                // observe the exception.
                MessageBox.Show(Message.ED080_001, Display.DLG_IMPORT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            finally
            {
                try
                {
                    // CloseBook(false) runs on every exit, including early returns and after
                    // Close(). Any error it raises is swallowed, so it cannot replace the outcome
                    // shown above.
                    excelCreator.CloseBook(false);
                }
                catch
                {
                }
            }
        }
    }    
}
