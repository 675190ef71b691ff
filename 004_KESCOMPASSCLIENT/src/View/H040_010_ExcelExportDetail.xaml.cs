/*
 * A WPF dialog for choosing and editing an Excel export setting before export. The user picks a
 * setting object in selectSetPoint. setDispItem then binds the layout controls to
 * ExcelExportInfo.viewUdtExcelTeikyo, works out the output path, and refreshes the row counts,
 * enabled fields and sheet list, in that order. The selected object and
 * ExcelExportInfo.outPutFilePass are the state every handler reads and writes. Server lookups go
 * through ClientUtility.WcfAccessAsync, some inside ExecProgressBarAsync. ok_Click validates, asks
 * for the save file and a confirmation, splits the chosen path back into the setting, and saves
 * the choices to Settings.Default.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        #region 印刷範囲-全体イベント

        /// <summary>
        /// 印刷範囲-全体イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakePrt_CheckChanged(object sender, System.Windows.RoutedEventArgs e)
        {
            // IsChecked is a nullable bool, so comparing with true sends both unchecked and
            // indeterminate states to the else branch, which enables the item-select button; only
            // the "all" range disables it.
            if (uPrint_All.IsChecked == true)
            {
                btn_ItemSelect.IsEnabled = false;
            }
            else
            {
                btn_ItemSelect.IsEnabled = true;
            }
        }

        #endregion

        #region ShiteiUchiwakeDataUpdateProc()

        /// <summary>
        /// Both queries run, inside the progress bar, before either result is checked. Header data
        /// is read by TokuisakiCd and detail data by GyoId. An empty header result is reported
        /// first, so an empty detail result is only logged when headers exist. Each failure logs an
        /// error, calls ViewClosed and returns false. True comes back only when both sequences have
        /// at least one element.
        /// </summary>
        private async Task<bool> ShiteiUchiwakeDataUpdateProc()
        {
            //お知らせメッセージ作成
            string loadingMsg = BRATEFEN.Constants.CommonConst.Msg.SetInformationMessage(SYMETEC_COMMON_LIB.Constants.Message.M29X.UchiwakeDataUpdate);
            string completeMsg = BRATEFEN.Constants.CommonConst.Msg.SetInformationMessage(SYMETEC_COMMON_LIB.Constants.Message.M60X.UchiwakeDataUpdate);

            bool retVal = await ExecProgressBarAsync(
                        loadingMsg,
                        completeMsg,
                        BRATEFEN.Constants.Message.ProgressMessage.WaitTime,
                        false, () =>
                        {
                            // 内訳書ヘッダ情報取得
                            IEnumerable<UdtUchiwakeHeaderData> uchiwakeHeaderDatas = ClientUtility.UchiwakeHeaderDataGet(ExcelExportInfo.TokuisakiCd);

                            // 内訳書ボディー情報取得
                            IEnumerable<UdtUchiwakeMeisai> uchiwakeMeisaiDatas = ClientUtility.UchiwakeMeisaiDataGet(ExcelExportInfo.GyoId);

                            // 内訳書ヘッダ情報取得
                            if (!uchiwakeHeaderDatas.Any())
                            {
                                // The last argument fills the ErrM21X016 text with the name of the
                                // data that came back empty; the detail check below differs only
                                // in that name.
                                BRATEFEN.Logger.ErrorLogger.Logger.WriteErrorLog(BRATEFEN.Constants.CommonConst.Culture.Info, BRATEFEN.Constants.WordText.OyakunSyubetsuKbn.Setteisyo, OyakunSyubetsuKbn.Setteisyo.ToString(), BRATEFEN.Constants.ErrorLogFunctionNames.XlsxOutput, BRATEFEN.Constants.Message.M21XMessage.ErrM21X016, string.Format(BRATEFEN.Constants.Message.M21XMessage.ErrM21X016, BRATEFEN.Constants.Message.ErrorMessageParameter.UchiwakeDataUpdate));

                                BRATEFEN.Models.H000_FormBase.ViewClosed();

                                return false;
                            }

                            // 内訳書ボディー情報取得
                            if (!uchiwakeMeisaiDatas.Any())
                            {
                                BRATEFEN.Logger.ErrorLogger.Logger.WriteErrorLog(BRATEFEN.Constants.CommonConst.Culture.Info, BRATEFEN.Constants.WordText.OyakunSyubetsuKbn.Setteisyo, OyakunSyubetsuKbn.Setteisyo.ToString(), BRATEFEN.Constants.ErrorLogFunctionNames.XlsxOutput, BRATEFEN.Constants.Message.M21XMessage.ErrM21X016, string.Format(BRATEFEN.Constants.Message.M21XMessage.ErrM21X016, BRATEFEN.Constants.Message.ErrorMessageParameter.UchiwakeMeisaiData));

                                BRATEFEN.Models.H000_FormBase.ViewClosed();

                                return false;
                            }

                            return true;
                        });

            // The value returned by ExecProgressBarAsync is passed straight to the caller.
            return retVal;
        }

        #endregion ShiteiUchiwakeDataUpdateProc()

        #region OkClickイベント

        /// <summary>
        /// OkClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // コンボボックスに反映する
            CommitSelectSetPointText(BRATEFEN.Utility.ClientUtility.FindVisualChild<TextBox>(selectSetPoint));

            // エラーチェック
            if (!checkInputItem())
            {
                // Each of the three checks returns without touching DialogResult, so a failed
                // check, a cancelled save dialog or a declined confirmation leaves this window
                // open.
                return;
            }

            // ファイル保存先指定
            if (!ShowSaveFile(DataExportInf))
            {
                return;
            }

            // 確認メッセージ表示
            if (!ShowConfirmMsg())
            {
                return;
            }

            // In WPF, assigning DialogResult on a window shown with ShowDialog closes it, but this
            // handler still runs to the end, so the path split and settings save below still
            // happen.
            this.DialogResult = true;

            if (ExcelExportInfo.outPutFilePass != null)
            {
                string templatename = string.Empty;
                string templatepath = string.Empty;
                string templatefullname = ExcelExportInfo.outPutFilePass;
                // Splits the chosen file path into folder and file name. For "C:\out\book.xlsx"
                // (16 chars), the last piece is "book.xlsx" (9 chars), so Substring(0, 16 - 9 - 1
                // = 6) gives "C:\out". The path must contain a backslash, or the length passed to
                // Substring is -1 and it throws.
                string[] aqbc = templatefullname.Split('\\');

                templatename = aqbc[aqbc.Length - 1];
                templatepath = templatefullname.Substring(0, templatefullname.Length - templatename.Length - 1);

                ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH = templatepath;
                ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME = templatename;
                // With no sheet selected, the setting keeps whatever sheet name it already held.
                if (selectOutputFileSheet.SelectedItem != null)
                {
                    ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME = selectOutputFileSheet.SelectedItem.ToString();
                }
                // 5.直前処理で設定していたファイル出力先を再設定
                ExcelExportInfo.outPutFilePass = ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + '\\' + ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME;
                // 6.直前処理で設定していたファイル出力先Sheetを再設定
                ExcelExportInfo.selectOutPutFileSheet = ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + '\\' + ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME;

            }

            // 選択項目を記憶
            Settings.Default.LAST_EXCELTEIKYO = ExcelExportInfo.viewUdtExcelTeikyo;
            Settings.Default.LAST_EXCELTEIKYO_SELECTED_INDEX = selectSetPoint.SelectedIndex;

            // The stored print range is 1 only when the select option is checked; unchecked or
            // indeterminate stores 0.
            if (uPrint_Select.IsChecked == true)
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 1;//選択
            }
            else
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 0;//全体
            }

            if (uPrint_Select.IsChecked == true)
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 1;//選択
            }
            else
            {
                Settings.Default.UCHIWAKE_PRINT_AREA = 0;//全体
            }

            // Persists every Settings.Default value assigned above; without it they would last
            // only until the process ends.
            Settings.Default.Save();
        }

        #endregion

        #region Cancelクリックイベント

        /// <summary>
        /// Cancelクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the dialog with a false result and saves nothing.
            this.DialogResult = false;
        }

        #endregion

        #region 提供Excel設定選択変更時イベント

        /// <summary>
        /// 仕様帳Excel設定選択変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectSetPoint_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 選択インデックスチェック
            if (selectSetPoint.SelectedIndex < 0)
            {
                // SelectedIndex is -1 when the combo has no selection, for example while its items
                // are being replaced, so there is no setting to switch to.
                return;
            }

            // テンプレートパスチェック (a cleared output-file box gives "", which has nothing to split)
            if (!string.IsNullOrEmpty(ExcelExportInfo.outPutFilePass))
            {
                // Before the switch, the current output path and sheet are written into the
                // outgoing setting object, so its edits stay with it. The split is the same as in
                // ok_Click: "C:\out\book.xlsx" becomes path "C:\out" and name "book.xlsx". An
                // empty or null path skips this step.
                string templatename = string.Empty;
                string templatepath = string.Empty;
                string templatefullname = ExcelExportInfo.outPutFilePass;
                string[] aqbc = templatefullname.Split('\\');

                templatename = aqbc[aqbc.Length - 1];
                templatepath = templatefullname.Substring(0, templatefullname.Length - templatename.Length - 1);

                ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH = templatepath;
                ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME = templatename;
                if (selectOutputFileSheet.SelectedItem != null)
                {
                    ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME = selectOutputFileSheet.SelectedItem.ToString();
                }
            }

            // The combo's own selected entry is taken, so a filtered or replaced excelTeikyo does not
            // have to match the combo position.
            ExcelExportInfo.viewUdtExcelTeikyo = (UdtExcelTeikyo)selectSetPoint.SelectedItem;

            // 明細項目設定取得
            setDispItem();
        }

        #endregion

        #region データ書式コンボ選択変更

        /// <summary>
        /// データ書式-選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dataFormat1_CheckChanged(object sender, RoutedEventArgs e)
        {
            // 内訳明細行数取得
            getUchiwakeMeisaiGyosu();
        }

        #endregion

        #region 出力順コンボ

        /// <summary>
        /// 出力順コンボ-選択変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void outputOrder1_CheckChanged(object sender, RoutedEventArgs e)
        {
            //出力順コンボによって画面設定
            selectOutputOrder();
        }

        #endregion

        #region 明細総行数コンボ

        /// <summary>
        /// 明細総行数コンボ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void detailsTotalRowNum_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        #endregion

        #region setComboAsync()

        /// <summary>
        /// Fills selectQpmSetup with every NasInAmtResultFlg value and preselects
        /// HoteifukuriheTenkbn. When ClientUtility.Hierarchy is set, selectDetailsLevel gets names
        /// fetched from the server plus one extra entry and is positioned at the hierarchy's level.
        /// The whole body runs inside ExecProgressBarAsync and its lambda always returns true.
        /// </summary>
        private async Task<bool> setComboAsync()
        {

            bool retVal = await ExecProgressBarAsync(
                    MSG.GetCURMsg(),
                    MSG.GetCMNMsg(),
                    MSG.GetMessage(MSG_ID.PROGRESSBAR_WAITTIME_001),
                    () =>
                    {
                        // コンボ初期化
                        Utility.Initialize_Combobox(selectQpmSetup, Enum.GetValues(typeof(SYMETEC_COMMON_LIB.Enums.NasInAmtResultFlg)).Cast<SYMETEC_COMMON_LIB.Enums.NasInAmtResultFlg>());
                        // This enum list is what selectDetailsLevel keeps when Hierarchy is null;
                        // otherwise it is replaced by the name list below.
                        Utility.Initialize_Combobox(selectDetailsLevel, Enum.GetValues(typeof(SYMETEC_COMMON_LIB.Enums.RootGyoFmtFlg)).Cast<SYMETEC_COMMON_LIB.Enums.RootGyoFmtFlg>());


                        // 法定福利費ハードコード４割設定
                        SYMETEC_COMMON_LIB.Enums.NasInAmtResultFlg nasInAmtResultFlg = SYMETEC_COMMON_LIB.Enums.NasInAmtResultFlg.HoteifukuriheTenkbn;
                        // Preselects the HoteifukuriheTenkbn entry in selectQpmSetup.
                        Utility.SelectHanyomeisyoCMB(nasInAmtResultFlg, selectQpmSetup);

                        // 階層(大項目)名称取得
                        var rootGyoFmtNameSetting = ClientUtility.Hierarchy;
                        var rootGyoFmtNameSettingOutPut = ClientUtility.HierarchyOutPut;

                        // 階層(大項目)レベル
                        int rootGyoFmtNameSettingLevel = rootGyoFmtNameSetting != null ? rootGyoFmtNameSetting.RootGyoFmtNameSettingLevel : SYMETEC_COMMON_LIB.Constants.CommonConst.RootGyoFmtNameSettingLevelDelfault;

                        // 階層(大項目)名称コンボボックス作成
                        if (rootGyoFmtNameSetting != null)
                        {
                            List<UdtHanyoNameRet> hanyoNameRet = new List<UdtHanyoNameRet>();
                            // Result blocks the progress-bar delegate until the server lookup has
                            // finished, so the list is complete before it is bound.
                            hanyoNameRet = getHanyoNameAsync(rootGyoFmtNameSetting.hanyoNameList).Result.ToList();
                            UdtHanyoNameRet dataAdd = new UdtHanyoNameRet();
                            // The extra entry has only HANYO_NM set, to BusyoAllDelfaultMeisyo,
                            // and sits after all the server names.
                            dataAdd.HANYO_NM = BRATEFEN.Constants.CommonConst.BusyoAllDelfaultMeisyo;
                            hanyoNameRet.Add(dataAdd);
                            // HanyoMeisyo is passed as both display and value member, so items are
                            // shown and matched by their name.
                            Utility.Initialize_Combobox(selectDetailsLevel, hanyoNameRet, HanyoMeisyoCdNm.HanyoMeisyo, HanyoMeisyoCdNm.HanyoMeisyo);
                            // Selects the entry that matches the hierarchy's
                            // RootGyoFmtNameSettingLevel.
                            Utility.Selected_Combobox(rootGyoFmtNameSettingLevel, selectDetailsLevel);
                        }

                        return true;
                    });

            return retVal;
        }

        #endregion setComboAsync()

        #region getHanyoNameAsync

        /// <summary>
        /// Wraps one server call that fetches names for every parameter in hanyoNameList in a
        /// single request. retVal starts as the default for an interface type, which is null. If
        /// the call throws before assigning it, the handler shows the error and the method returns
        /// null, so callers get either the server's sequence or null.
        /// </summary>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            IEnumerable<UdtHanyoNameRet> retVal = default(IEnumerable<UdtHanyoNameRet>);

            await ClientUtility.WcfAccessAsync<IG_CON_CUST>(
                () =>
                {
                    // ユーザーアカウント名称情報検索
                    retVal = ClientUtility.WcfProxy.GetHanyoMeisyoListMulti(OyakunSyubetsuKbn.Setteisyo, hanyoNameList);
                    // Returning here ends only the delegate; the result reaches the caller through
                    // the captured retVal.
                    return;
                },
                SYMETEC_COMMON_LIB.Enums.PrgHistoryKbn.TANKA_SETTEISYO_SAKUSEI_TEST,
                exeptionAfterDoSomething: (ex) =>
                {
                    ClientUtility.MessageBoxDispError(ex);
                    // Hands back the captured retVal, which is still null when the proxy call
                    // threw before assignment.
                    return retVal;
                });

            return retVal;
        }

        #endregion

        #region setComboBox()

        #endregion setComboBox()

        #region getExcelHeaderItemList()
        /// <summary>
        /// 提供Excel設定の取得
        /// </summary>
        private async Task<IEnumerable<UdtExcelTeikyo>> getExcelTeikyoList()
        {
            // Fetches the export settings for the Setteisyo kind and format and sorts them by
            // EXCEL_TEIKYO_NO in ascending order. OrderBy is deferred, so the sort runs when the
            // sequence is enumerated, for example by the combo. If the delegate never assigns it,
            // null is returned.
            IEnumerable<UdtExcelTeikyo> excelTeikyo = default(IEnumerable<UdtExcelTeikyo>);
            await
                ClientUtility.WcfAccessAsync<IG_CON_CUST>(() =>
                {
                    excelTeikyo = ClientUtility.WcfProxy.GetExcelTeikyo(OyakunSyubetsuKbn.Setteisyo, ExcelOutputFormatKbn.Setteisyo).OrderBy(n => n.EXCEL_TEIKYO_NO);

                });
            return excelTeikyo;
        }

        #endregion getExcelHeaderItemList()

        /// <summary>
        /// 画面項目の設定
        /// </summary>
        private void setDispItem()
        {
            // Rebinds the setting combo to the excelTeikyo collection on every call, including
            // calls from the selection handler.
            selectSetPoint.ItemsSource = excelTeikyo;

            // Derives the output path from the selected setting. The path is set only when folder
            // and name are both non-null and the joined file exists on disk, so "C:\out" plus
            // "book.xlsx" is kept only if "C:\out\book.xlsx" exists. Every other case sets null,
            // which makes ok_Click skip its split and the selection handler skip its write-back.
            if (ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH != null)
            {
                if (ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME != null)
                {
                    if (new System.IO.FileInfo(ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + '\\' + ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME).Exists)
                    {
                        ExcelExportInfo.outPutFilePass = ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + '\\' + ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME;
                    }
                    else
                    {
                        ExcelExportInfo.outPutFilePass = null;
                    }
                }
                else
                {
                    ExcelExportInfo.outPutFilePass = null;
                }
            }
            else
            {
                ExcelExportInfo.outPutFilePass = null;
            }

            // The path box and sheet combo bind to ExcelExportInfo itself, while every later
            // control binds to the selected setting. Reassigning each DataContext after a switch
            // makes the controls show the new object's values.
            outputFilePass.DataContext = ExcelExportInfo;
            selectOutputFileSheet.DataContext = ExcelExportInfo;
            division1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            division2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            formula1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            formula2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            dataFormat1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            dataFormat2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            outputOrder1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            outputOrder2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            selectQpmSetup.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            selectDetailsLevel.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            pmSetup1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            pmSetup2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            remarksSetup1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            remarksSetup2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            pagesNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            startRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            totalRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            detailsRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            detailsStartLineNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            detailsTotalRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            cmpPointColNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            cmpPointRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            cmpOutputName.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            pagesPointColNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            pagesPointRowNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colSignNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colNameNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colSummaryNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colUnitNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colNumNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colPriceNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colMoneyNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colRemarksNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colGyoZokuseiNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            colSaiyoGyoshaNum.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            OyaNmKuhakuSetup1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            OyaNmKuhakuSetup2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            TankaSetMode.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            KingakuSetMode.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            shoshikiSetup1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            shoshikiSetup2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            besshioutOrder1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            besshioutOrder2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            PageNoOrder1.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;
            PageNoOrder2.DataContext = ExcelExportInfo.viewUdtExcelTeikyo;

            // 内訳書明細行数取得
            getUchiwakeMeisaiGyosu();

            // 出力順コンボによって画面設定
            selectOutputOrder();

            // テンプレートシートの取得
            setTemplateSheetItems();

            // Runs after setTemplateSheetItems, so the stored sheet name can match an item in the
            // freshly filled sheet list.
            selectOutputFileSheet.SelectedItem = ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME;

            // The unit-price fix-up applies only when the setting has a name.
            if (ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NM != null)
            {
                //単価金額表示モードのcheckだけは初期値に該当がない場合がまれにあるので、nullならfalseで初期化する
                if (string.IsNullOrEmpty(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA) || string.IsNullOrWhiteSpace(ExcelExportInfo.viewUdtExcelTeikyo.RETSU_TANKA))
                {
                    KingakuSetMode.IsChecked = false;
                    TankaSetMode.IsChecked = true;
                    ishikiTankaHyoji.IsEnabled = false;
                }
                else
                {
                    //選択Excel設定がnullでなければ単価金額表示有効
                    ishikiTankaHyoji.IsEnabled = true;
                }

            }

        }

        #region 内訳書明細行数取得

        /// <summary>
        /// 内訳書明細行数取得
        /// </summary>
        private void getUchiwakeMeisaiGyosu()
        {
            // 内訳書明細行数（※データ書式によっては行数も異なる）
            int ruigiKeistanka = 0;

            // Reads a row count from whichever box selectOutputOrder leaves enabled for the
            // current DISP_FLG. When the text does not parse as an int, for example when it is
            // empty, nothing is written and the stored count stays as it was. Otherwise
            // TEIKYO_KEISHIKI_FLG decides whether the count is copied, doubled or halved.
            if (ExcelExportInfo.viewUdtExcelTeikyo.DISP_FLG == false)
            {
                // 明細総行数が設定されていれば、その値、他は設定なし
                if (int.TryParse(detailsRowNum.Text, out ruigiKeistanka))
                {
                    // 未判定の場合は1行指定
                    if (ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_KEISHIKI_FLG == false)
                    {
                        // The entered count is stored unchanged: 20 stays 20.
                        ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_SOGYO_SU = ruigiKeistanka;
                    }
                    else
                    {
                        // The entered count is doubled: 20 becomes 40. A very large entry can
                        // overflow int, since no range is checked here.
                        ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_SOGYO_SU = ruigiKeistanka * 2;
                    }
                }
            }
            else
            {
                // 明細総行数が設定されていれば、その値、他は設定なし
                if (int.TryParse(detailsTotalRowNum.Text, out ruigiKeistanka))
                {
                    // 未判定の場合は1行指定
                    if (ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_KEISHIKI_FLG == false)
                    {
                        // The entered total is stored unchanged as the detail row count.
                        ExcelExportInfo.viewUdtExcelTeikyo.UCHIWAKEMEISAI_GYOSU = ruigiKeistanka;
                    }
                    else
                    {
                        // Integer division halves the total and drops any remainder: 41 becomes
                        // 20.
                        ExcelExportInfo.viewUdtExcelTeikyo.UCHIWAKEMEISAI_GYOSU = ruigiKeistanka / 2;
                    }
                }
            }
        }

        #endregion 内訳書明細行数取得

        /// <summary>
        /// 選択された出力順によって画面設定
        /// </summary>
        private void selectOutputOrder()
        {
            // Which fields are enabled follows DISP_FLG and matches getUchiwakeMeisaiGyosu. When
            // the flag is false, detailsRowNum is the editable count, the start row, total row,
            // company and page-number positions are cleared and disabled, and the PageNoOrder
            // controls are enabled. When it is true, those fields are filled from the setting and
            // enabled, detailsRowNum is disabled, and PageNoOrder is turned off.
            if (ExcelExportInfo.viewUdtExcelTeikyo.DISP_FLG == false)
            {
                // The page count is shown and editable in both branches.
                pagesNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.DAIICHI_KAISOU_PAGESU.ToString();
                pagesNum.IsEnabled = true;
                startRowNum.Text = string.Empty;
                startRowNum.IsEnabled = false;
                totalRowNum.Text = string.Empty;
                totalRowNum.IsEnabled = false;
                detailsTotalRowNum.IsEnabled = false;
                detailsRowNum.IsEnabled = true;
                cmpPointColNum.Text = string.Empty;
                cmpPointColNum.IsEnabled = false;
                cmpPointRowNum.Text = string.Empty;
                cmpPointRowNum.IsEnabled = false;
                pagesPointColNum.Text = string.Empty;
                pagesPointColNum.IsEnabled = false;
                pagesPointRowNum.Text = string.Empty;
                pagesPointRowNum.IsEnabled = false;

                PageNoOrder1.IsEnabled = true;
                PageNoOrder2.IsEnabled = true;
                PageNoOrderTitle.IsEnabled = true;
            }
            else
            {
                // Numeric setting values are shown with ToString, while the company-name and
                // page-number columns at 563 and 567 are copied as strings.
                pagesNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.DAIICHI_KAISOU_PAGESU.ToString();
                pagesNum.IsEnabled = true;
                startRowNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.PAGE_KAISHI_GYO.ToString();
                startRowNum.IsEnabled = true;
                totalRowNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.PAGE_SOGYO_SU.ToString();
                totalRowNum.IsEnabled = true;
                detailsTotalRowNum.IsEnabled = true;
                detailsRowNum.IsEnabled = false;
                cmpPointColNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_RETSU;
                cmpPointColNum.IsEnabled = true;
                cmpPointRowNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.KAISHA_NM_GYO.ToString();
                cmpPointRowNum.IsEnabled = true;
                pagesPointColNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_RETSU;
                pagesPointColNum.IsEnabled = true;
                pagesPointRowNum.Text = ExcelExportInfo.viewUdtExcelTeikyo.PAGENO_GYO.ToString();
                pagesPointRowNum.IsEnabled = true;

                // The PageNoOrder options and their title are usable only when DISP_FLG is false.
                PageNoOrder1.IsEnabled = false;
                PageNoOrder2.IsEnabled = false;
                PageNoOrderTitle.IsEnabled = false;
            }
        }
    }
}
