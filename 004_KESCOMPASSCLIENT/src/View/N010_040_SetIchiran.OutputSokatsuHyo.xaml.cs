/*
 * Saves the area-based unit price data and builds the summary sheet workbook for the set list
 * window. The save path validates areas, disables the window, builds header and body rows from the
 * spreads according to SOKATSU_MODE_KBN (1 for statistics table input, 0 for property estimate
 * input), stores them in the view model and runs the matching aggregate write. Only when that
 * write succeeds does it call updateSaveFlg and preview the summary sheet. outputSokatsuHyo copies
 * the selected template into a temporary folder, fills it through XlsxCreator and
 * N010_OutputSokatsu using master data fetched from a web service, then either copies the result
 * to a chosen path or previews it. initDisplay sets the radio buttons and input kind, loads kubun
 * lists, reads stored data for the current mode and builds the spreads before setting isLoaded.
 */
#region Namespace
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.IO;
using System.Management;

using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;

using Microsoft.VisualBasic.FileIO;

using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.DataObject;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_USER;
using System.Net.Http;
using Microsoft.Win32;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        #region プライベート処理

        /// <summary>
        /// 保存ボタン押下時　平米単価の計算方式に応じて画面表示切替、平米単価の集計処理を実行
        /// </summary>
        private async void saveMensekiDataCalculate()
        {
            // When checkMenseki fails, the method returns before the window is disabled, so there
            // is nothing to restore.
            if (!this.checkMenseki())
            {
                return;
            }
            try
            {
                // Disabling the window and showing the wait cursor block further input while the
                // awaits below run. The finally block restores both even if an exception escapes.
                this.IsEnabled = false;
                Mouse.OverrideCursor = Cursors.Wait;

                bool result = false;
                // A SOKATSU_MODE_KBN other than 0 or 1 matches neither case. result then stays
                // false, so nothing is written, flagged or previewed.
                switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
                {
                    case 1:
                        // 統計表入力モードの場合
                        // 内訳単価一覧スプレッドの内容を保存用のデータを生成
                        // 統計表sheetからデータを取得
                        IEnumerable<UdtSokatsuTou> headers = this.saveTouHeader();
                        IEnumerable<UdtSokatsuTouUchiKg> uchi = this.saveTouMainSpread();
                        this.viewModel.SokatsuTouList = new ObservableCollection<UdtSokatsuTou>(headers);
                        // The uchi list kept in the view model is rebuilt by
                        // convertTouUchiKgForOutput. writeTouKg receives the rows read directly
                        // from the spread.
                        this.viewModel.SokatsuTouUchiKgList = this.convertTouUchiKgForOutput();
                        // 集計計算
                        result = await this.writeTouKg(headers, uchi);
                        break;
                    case 0:
                        // 物件概算入力モードの場合
                        // スプレッドのヘッダ情報の保存
                        IEnumerable<UdtSokatsuHeiretsu> targetHeirerHeaders = this.saveHeaderSpread();
                        // スプレッドのメイン情報の保存
                        IEnumerable<UdtSokatsuHeiUchiKg> targetHeiUchi = this.saveMainSpread();
                        // viewModelにリストを格納
                        this.viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>(targetHeirerHeaders);
                        this.viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>(targetHeiUchi);
                        // 集計計算
                        result = await this.writeHeiKg(targetHeirerHeaders, targetHeiUchi);
                        break;
                }
                if (result)
                {
                    // Runs only after a successful aggregate write. The summary sheet is then
                    // shown as a preview (outputFlg false) rather than saved to a file.
                    this.updateSaveFlg(false);
                    await this.outputSokatsuHyo(false);
                }
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// 総括表をテンプレートから作成し、保存またはプレビューする
        /// </summary>
        /// <param name="outputFlg">true:ファイルに保存, false:プレビュー表示</param>
        /// <returns>作成に成功した場合true</returns>
        private async System.Threading.Tasks.Task<bool> outputSokatsuHyo(bool outputFlg)
        {
            // result stays false on every early return. Only OutputSokatsuMain can set it to true.
            bool result = false;
            if (!this.chkRequired())
            {
                return result;
            }
            DirectoryInfo tempDir = null;
            try
            {
                try
                {
                    string saveFileName = string.Empty;
                    // When saving, the user picks a path first. Cancelling returns false before
                    // any temporary folder exists, and the empty catch in the finally absorbs the
                    // delete attempt on the still-null tempDir.
                    if (outputFlg)
                    {
                        // 保存先の選択
                        SaveFileDialog dialog = new SaveFileDialog();
                        dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                        dialog.FileName = FileUtility.UpdateFileNameZenkaku(Files.SHEET_SOKATSUHYO + "_" + this.viewModel.BukenInf.BUKEN_NM_1 + this.viewModel.BukenInf.BUKEN_NM_2 + ".xlsx");
                        if (dialog.ShowDialog() == true)
                        {
                            saveFileName = dialog.FileName;
                            // createdFullFileName and createdFileName are recorded as soon as a
                            // path is chosen, before the workbook has been generated.
                            this.createdFullFileName = saveFileName;
                            this.createdFileName = new FileInfo(this.createdFullFileName).Name;
                        }
                        else
                        {
                            return result;
                        }
                    }

                    // テンプレートを作業フォルダへコピー
                    tempDir = FileUtility.CreateTempDirectory();
                    if (tempDir == null)
                    {
                        this.showTemplateErrorMessage();
                        return result;
                    }
                    FileInfo templateFile = new FileInfo(this.viewModel.SelectedTempate);
                    // The work copy keeps the template's file name inside the temporary folder, so
                    // all edits go to the copy and not to the selected template.
                    FileInfo workFile = new FileInfo(Path.Combine(tempDir.FullName, Path.GetFileName(templateFile.FullName)));
                    if (!ClientUtility.CopyFile(templateFile, workFile))
                    {
                        return result;
                    }

                    using (XlsxCreator creator = new XlsxCreator())
                    {
                        creator.Keyword = "!!";
                        creator.OpenBook(workFile.FullName, string.Empty);
                        if (creator.ErrorNo != ErrorNo.NoError)
                        {
                            this.showTemplateErrorMessage();
                            return result;
                        }
                        // SheetNo2 returns -1 when the named sheet is absent. A template without
                        // the summary sheet is reported as a template error.
                        int sheetNo = creator.SheetNo2(Files.SHEET_SOKATSUHYO);
                        if (-1 == sheetNo)
                        {
                            this.showTemplateErrorMessage();
                            return result;
                        }
                        creator.SheetNo = sheetNo;

                        // マスタ情報の取得
                        WsKagamiYokosho mstData = await this.getMstDataAsync();
                        IEnumerable<UdtDatJokenDetail> jokenDetails = null;
                        if (mstData != null)
                        {
                            jokenDetails = mstData.mstJokenDetail;
                        }

                        // 総括表の出力
                        N010_OutputSokatsu output = new N010_OutputSokatsu(creator, this.viewModel, workFile.FullName, jokenDetails);
                        result = output.OutputSokatsuMain();
                        if (!result)
                        {
                            this.showCreateErrorMessage();
                            return result;
                        }

                        // 説明シートの削除
                        sheetNo = creator.SheetNo2(Files.SHEET_SETSUMEI);
                        if (-1 != sheetNo)
                        {
                            creator.DeleteSheet(sheetNo, 1);
                        }
                        sheetNo = creator.SheetNo2(Files.SHEET_SOKATSUHYO);
                        creator.SheetNo = sheetNo;
                        creator.ActiveSheet = sheetNo;
                        creator.InitFormulaAnswer = true;
                        // The book is closed with saving before RecalcExcelFile, so the
                        // recalculation runs on the written file.
                        creator.CloseBook(true);
                        ExcelUtility.RecalcExcelFile(workFile);
                    }

                    if (outputFlg)
                    {
                        // Overwrite is true, so an existing file at the chosen path is replaced.
                        workFile.CopyTo(saveFileName, true);
                    }
                    else
                    {
                        // Preview opens the copy in the temporary folder, which the finally block
                        // then tries to delete. Any failure of that delete is ignored.
                        ExcelSave.PreviewExcel(workFile.FullName);
                    }
                }
                catch (Exception)
                {
                    // Any exception during generation shows the creation error and returns false.
                    // Early returns inside this try still pass through the finally cleanup.
                    this.showCreateErrorMessage();
                    return false;
                }
            }
            finally
            {
                try
                {
                    // The recursive delete removes the work copy together with its folder.
                    tempDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }
            return result;
        }

        /// <summary>
        /// 総括表出力用のマスタ情報を取得
        /// </summary>
        /// <returns>取得結果（エラーの場合null）</returns>
        private async System.Threading.Tasks.Task<WsKagamiYokosho> getMstDataAsync()
        {
            EsHttpClient client = EsHttpClient.Instance;
            // Sends the current property info wrapped in UdtIOProjectBukenInf and awaits the raw
            // response.
            HttpResponseMessage response = await client.SendRequestAsync<UdtIOProjectBukenInf>(this, "C031_KagamiYokosho.svc/GetKagamiYokosho", new UdtIOProjectBukenInf(this.viewModel.BukenInf));
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the C031_GET_KAGAMI_YOKOSHO enum. Only the ERROR
            // value yields null; any other parsed status goes on to deserialize the response body.
            if ((ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status) == ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.ERROR)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<WsKagamiYokosho>(response);
        }

        /// <summary>
        /// 画面の初期表示処理
        /// </summary>
        /// <returns>処理が完了した場合true</returns>
        private async System.Threading.Tasks.Task<bool> initDisplay()
        {
            // 差額印字区分に応じてラジオボタンを選択
            int? sagakuInjiKbn = this.viewModel.BukenInf.SOKATSU_SAGAKU_INJI_KBN;
            // A null or 1 selects the left radio button, 2 selects the middle one, and any other
            // value selects the right one.
            if (!sagakuInjiKbn.HasValue || sagakuInjiKbn == 1)
            {
                this.sagakuLeft.IsChecked = true;
            }
            else if (sagakuInjiKbn == 2)
            {
                this.sagakuMid.IsChecked = true;
            }
            else
            {
                this.sagakuRight.IsChecked = true;
            }

            this.viewModel.TobetsuSumColKeisanShikiFlg = true;
            // 工事価格入力区分が負の値または未設定の場合は0とする
            this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN = this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN < 0 ? null : this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN;
            this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN = this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN ?? 0;

            // 区分リストの取得
            this.allList = await this.getKbnList();
            // Both lists are filtered from the single allList fetched just before. The first is
            // additionally passed through getKojiGaiyoTouNm.
            this.mensekiKbnList = this.getKojiGaiyoTouNm(HanyoNameUtility.GetHanyoNameList(this.allList, 8380, false));
            this.keiLevelList = HanyoNameUtility.GetHanyoNameList(this.allList, 1070, false);

            switch (this.viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                case 0:
                    // 物件概算入力モードの場合
                    if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                    {
                        // This runs after normalization, so -1 is reached only in this mode-0 path
                        // or the matching mode-1 path below, when SOKATSU_ARARI_NYURYOKUZUMI_FLG
                        // is true.
                        this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN = -1;
                    }
                    this.sagakuGrid.Visibility = Visibility.Visible;
                    this.inputArari.Visibility = Visibility.Collapsed;
                    // Stored data is read before setSpread and calckei run. checkDifferenceUchiKg
                    // then runs last for mode 0.
                    await this.fncReadSokatsuHeiKg(this.viewModel.BukenInf);
                    this.setSpread();
                    this.calckei();
                    this.checkDifferenceUchiKg();
                    break;
                case 1:
                    // 統計表入力モードの場合
                    this.inputArari.Visibility = Visibility.Visible;
                    if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
                    {
                        // In mode 1 with the flag set, the input radio group is disabled and the
                        // arari input is hidden, in addition to the -1 override.
                        this.inputRadio.IsEnabled = false;
                        this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN = -1;
                        this.inputArari.Visibility = Visibility.Hidden;
                    }
                    // The difference grid is hidden in mode 1 but visible in mode 0. In mode 1,
                    // displayMessageDoNotFitTotal runs after totalling instead of
                    // checkDifferenceUchiKg.
                    this.sagakuGrid.Visibility = Visibility.Hidden;
                    await this.fncReadSokatsuTouKg(this.viewModel.BukenInf);
                    this.setSpread();
                    this.calckei();
                    this.displayMessageDoNotFitTotal();
                    break;
            }

            // The checked handler is called directly with null sender and arguments, so it must
            // not depend on them.
            this.kojiKakakuEdit_Checked(null, null);
            this.changeInputAvailabilltyState();
            // isLoaded is set only after every await above has finished. The method returns true
            // on this path.
            this.isLoaded = true;
            return true;
        }

        #endregion プライベート処理
    }
}
