/*
 * Handles the data export button for this window. It checks the input and loads the property
 * settings and print settings, stopping with an error dialog if either is missing. It then stores
 * an exporter in this.CreateFile that matches the selected data format, and collects extra master
 * or estimate data for some formats. Next it shows the exporter's dialogs, passes it the selected
 * codes, fetches the export data and checks it. Finally it writes the file and, for RNCP, an error
 * workbook. The handler changes DataExportInf and CreateFile as it goes, and it closes the window
 * only after a successful export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using BRATEFEN.Common;
using BRATEFEN.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_CLIENT.Model.H060_CompassFileExport;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.View;
using Infragistics.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject;


/// <summary>
/// K_ESCOMPASS_CLIENT.View
/// <para>データ出力画面イベント定義クラス</para>
/// </summary>
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        #region 非同期イベント

        #region ExportStart_Click
        /// <summary>
        /// データ出力処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="routedEventArgs"></param>
        private async void ExportStart_Click(object sender, RoutedEventArgs routedEventArgs)
        {
            // Input validation runs before any awaited call, so an invalid form never reaches the
            // server queries.
            if (this.checkInputItem() == false)
            {
                return;
            }

            //下見積データ
            WsShitamitsumoriData shitamitsumoriData = null;
            //端数区分詳細マスタ
            IEnumerable<UdtMstHasuKbnDetail> hasuKbnDetailList = null;

            #region マスタ取得
            //建て伏せ情報を取得
            VmBukenSetei vmBukenSetei = await this.getBukenSetei();
            // A null result means the property settings could not be loaded; the export cannot go
            // on, because the BCS, RNCP and Compass exporters below need these settings.
            if (vmBukenSetei == null)
            {
                MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            //印刷設定取得
            var printSetei = await this.getPrintSetei();
            // The print settings are needed only by the H030 exporter, but the handler loads them
            // for every format. A null result stops the handler with the same load-error message.
            if (printSetei == null)
            {
                MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken),
                    Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            #endregion マスタ取得

            //選択データ形式を基にファイル作成処理
            switch (DataExportInf.SelectDataFormat)
            {
                //C-INETファイル作成
                case (int)PJ.DataFormat_Kind.C_INET:
                    this.CreateFile = new H010_CinetFileExport(DataExportInf.ProjectBukenInf);
                    break;
                case (int)PJ.DataFormat_Kind.RIBC:
                    this.CreateFile = new H020_RibcFileExport(DataExportInf.ProjectBukenInf);
                    break;
                //積算配賦ファイル作成処理
                case (int)PJ.DataFormat_Kind.BCS_SEISAN:
                case (int)PJ.DataFormat_Kind.BCS_RNCP:
                    // BCS_SEISAN and BCS_RNCP share one exporter, and the mode decides between
                    // them: BCS_SEISAN gives BCS mode and BCS_RNCP gives RNCP mode.
                    this.CreateFile = new H030_BcsFileExport(
                        DataExportInf.ProjectBukenInf,
                        (DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.BCS_SEISAN ?
                            H030_BcsFileExport.RNCP_BCS_SEL_MODE.BCS :
                            H030_BcsFileExport.RNCP_BCS_SEL_MODE.RNCP), vmBukenSetei, printSetei);
                    // The detail level is fixed at 2 for this format, whatever the user selected
                    // on screen.
                    DataExportInf.SelectDetailsLevel = 2;

                    //端数区分詳細マスタ取得
                    hasuKbnDetailList = await getHasuKbnDetail();
                    // A null rounding-detail list ends the export before any file dialog is shown.
                    // The same check follows each of the other getHasuKbnDetail calls.
                    if (hasuKbnDetailList == null) return;

                    break;
                //Excel出力
                case (int)PJ.DataFormat_Kind.HORIZONTAL_TEIKYO:
                    this.CreateFile = new H040_010_ExcelExportDetail(DataExportInf.ProjectBukenInf);

                    //端数区分詳細マスタ取得
                    hasuKbnDetailList = await getHasuKbnDetail();
                    if (hasuKbnDetailList == null) return;
                    break;

                //CompassファイルF(取引先-拠点-案件)
                case (int)PJ.DataFormat_Kind.COMPASS_KYOTEN_PJ:

                    // The Compass exporter takes the default amount-rounding code from the
                    // property settings loaded above, so those settings must not be null here.
                    this.CreateFile = new H060_CompassFileExport(
                        DataExportInf.ProjectBukenInf,
                        COMPASS_TYPE.SAME_KYOTEN_WITH_KYOTEN_PJ,
                        vmBukenSetei.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD);

                    DataExportInf.SelectDetailsLevel = 2;

                    #region 下見積取得
                    {
                        //下見積フラグチェック
                        if ((DataExportInf.ShitamitsumoriOutputFlg ?? false) == true)
                        {
                            //下見積取得
                            shitamitsumoriData = await this.getShitamitsumoriData();
                            // Estimate data and rounding details are fetched only when the flag is
                            // set; a null flag counts as off. A failed estimate fetch ends the
                            // handler at this point.
                            if (shitamitsumoriData == null)
                            {
                                return;
                            }

                            //端数区分詳細マスタを取得
                            hasuKbnDetailList = await getHasuKbnDetail();
                            if (hasuKbnDetailList == null) return;
                        }
                    }
                    #endregion
                    break;

                //RNCPファイル作成処理
                case (int)PJ.DataFormat_Kind.RNCP:
                    // Plain RNCP builds the same exporter class in RNCP mode. The error-file step
                    // near the end casts CreateFile to H030_BcsFileExport and relies on this type.
                    this.CreateFile = new H030_BcsFileExport(
                        DataExportInf.ProjectBukenInf,
                        H030_BcsFileExport.RNCP_BCS_SEL_MODE.RNCP, vmBukenSetei, printSetei);
                    DataExportInf.SelectDetailsLevel = 2;

                    //端数区分詳細マスタ取得
                    hasuKbnDetailList = await getHasuKbnDetail();
                    if (hasuKbnDetailList == null) return;
                    break;

                //CompassファイルG(取引先-拠点)
                case (int)PJ.DataFormat_Kind.COMPASS_KYOTEN:

                    this.CreateFile = new H060_CompassFileExport(
                        DataExportInf.ProjectBukenInf,
                        COMPASS_TYPE.SAME_KYOTEN,
                        vmBukenSetei.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD);

                    //詳細情報を設定
                    DataExportInf.SelectDetailsLevel = 2;
                    break;
            }

            //Excelデータ形式にて出力した場合、形式情報選択画面を表示する
            if (DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.HORIZONTAL_TEIKYO)
            {
                // For the Excel format, CreateFile is shown as a modal dialog owned by this
                // window, where the user picks the output form.
                this.CreateFile.Owner = this;
                this.CreateFile.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                //編成情報選択画面を表示
                var dialogResult = this.CreateFile.ShowDialog();
                // ShowDialog returns a nullable bool, so both false and null count as a cancel and
                // end the export.
                if (dialogResult == true)
                {
                    //内訳単価が非活性（見積書品単価レベルを内訳にするので、品情報・内訳情報を出力すると表示なしと同様になる）
                    //強制的に 見積書品単価レベル=3 に設定する
                    this.CreateFile.ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_LEVEL_KBN = 3;
                    //詳細情報を設定
                    DataExportInf.SelectDetailsLevel = this.CreateFile.ExcelExportInfo.viewUdtExcelTeikyo.MEISAI_LEVEL_KBN;

                    //端数区分
                    this.provAgencyList.SelectedIndex = (int)this.CreateFile.ExcelExportInfo.viewUdtExcelTeikyo.SUTANKAGAKU_KBN;

                    //単価金額
                    DataExportInf.OfferUnitPrice = this.CreateFile.ExcelExportInfo.viewUdtExcelTeikyo.TANKAGAKU_FLG ?? false;
                }
                else
                {
                    return;
                }
            }
            else
            {
                // Every other format asks for confirmation first and then for a save location. If
                // either returns false, the handler ends before any export data is fetched.
                if (!this.CreateFile.ShowConfirmMsg()) return;
                if (!this.CreateFile.ShowSaveFile(DataExportInf)) return;
            }

            // The exporter gets the name lookup and then the selected codes. The code source
            // depends on the format and on whether offerUnitPrice1 is checked.
            this.CreateFile.motoTeiKbnHanyoNameRet = this.motoTeiKbnHanyoNameRet;
            if (DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.COMPASS_KYOTEN_PJ
                && this.offerUnitPrice1.IsChecked == true)
            {
                // The four codes are added in the order of combos 1 to 4. Each combo must hold a
                // UdtHanyoNameRet selection for the cast and the property read to succeed.
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei1CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei2CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei3CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei4CP.SelectedItem).HANYO_MEISHO_KBN);
            }
            else if (DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.COMPASS_KYOTEN
                && this.offerUnitPrice1.IsChecked == true)
            {
                // The Compass G format reads the same four combos as the F format, in the same
                // order.
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei1CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei2CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei3CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei4CP.SelectedItem).HANYO_MEISHO_KBN);
            }

            else if (DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.RNCP)
            {
                // RNCP uses only the first two combos, and it does so whether or not
                // offerUnitPrice1 is checked.
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei1CP.SelectedItem).HANYO_MEISHO_KBN);
                this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)this.motoTei2CP.SelectedItem).HANYO_MEISHO_KBN);
            }
            else
            {
                // In every other case the codes come from the items selected in the multi-select
                // list, added in the order SelectedItems gives them.
                foreach (var item in this.provAgencyList.SelectedItems)
                {
                    this.CreateFile.motoTeiKbnList.Add(((UdtHanyoNameRet)item).HANYO_MEISHO_KBN);
                }
            }
            // 取得したデータを基にファイルを作成する
            WsDatateikyoRet exportData = await this.getExportData();
            if (exportData == null)
            {
                MessageBox.Show(Message.EH000_008, Display.DLG_GET_ERROR
                   , MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }
            else
            {

                // Estimate data exists only in the Compass F case when its flag was set, so this
                // copy happens only then.
                if (shitamitsumoriData != null)
                {
                    exportData.ShitamitsumoriGyoshaList = shitamitsumoriData.ShitamitsumoriGyoshaList;
                    exportData.ShitamitsumoriMeisaiDetailList = shitamitsumoriData.ShitamitsumoriMeisaiDetailList;
                }

                // The rounding details stay null for C-INET, RIBC, Compass G, and Compass F
                // without the estimate flag.
                exportData.HasuKbnDetailList = hasuKbnDetailList;
            }
            //印刷指示書割当データ作成
            createMitsumoriInjiIshikiUchiwakeData();

            //印刷設定取得用のマスタ情報をここで引き渡し
            this.CreateFile.printIshikiSetei = this.mstPrintIshikiSetei;

            // For BCS formats, an item code above four digits stops the export. A null code counts
            // as 0 and passes, so 10000 fails and 9999 passes.
            if (this.isBCSDataFormat())
            {
                IEnumerable<UdtDatateikyoUchiwakeInfRet> retList = exportData.UchiwakeInfRetList;
                if (retList.Any(x => (x.K_HINMEI_CD ?? 0) > 9999))
                {
                    //エラー内訳情報抜けメッセージ
                    MessageBox.Show(Message.WH000_001, Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            if (this.DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.RNCP)
            {
                IEnumerable<UdtDatateikyoUchiwakeInfRet> retList = exportData.UchiwakeInfRetList;
                // RNCP uses a stricter limit than BCS: a breakdown number of 9999 or more stops
                // the export. A null number counts as 0 and passes.
                if (retList.Any(x => (x.UCHIWAKE_NO ?? 0) >= 9999))
                {
                    //エラー内訳番号抜けメッセージ
                    MessageBox.Show(Message.WH000_001, Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // ToArray evaluates the filter once, so the Any check and the loop both work on
                // the same snapshot. Breakdowns with a null or empty name are collected here.
                IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeRetList = retList.Where(x => x.UCHIWAKE_NM == null || x.UCHIWAKE_NM == "").ToArray();
                if (uchiwakeRetList.Any())
                {
                    string builder = null;
                    foreach (UdtDatateikyoUchiwakeInfRet uchiwakeInfRet in uchiwakeRetList)
                    {
                        // Each bad entry adds a line break and a bullet to the text that fills the
                        // message's format placeholder.
                        builder += (Environment.NewLine + " ・" + uchiwakeInfRet.UCHIWAKE_NM?.ToString());
                    }
                    //エラー内訳名称抜けメッセージ
                    MessageBox.Show(string.Format(Message.WH000_002, builder), Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }
            // The grand total must be set on the exporter before CreateOutPutFile runs, because it
            // is stored on the exporter rather than passed in.
            this.CreateFile.sogokei = await this.getSogokei(this.DataExportInf);
            // A false return means the output file was not written; the handler shows the
            // file-error dialog and leaves the window open.
            if (!this.CreateFile.CreateOutPutFile(exportData, this.DataExportInf))
            {
                MessageBox.Show(Message.EH000_001, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                return;
            }

            bool madeError = false;
            if (this.DataExportInf.SelectDataFormat == (int)PJ.DataFormat_Kind.RNCP)
            {
                // Only rows whose work class is 15, 25 or 35 are passed on, from both the
                // breakdown-detail and line-detail lists.
                UdtDatateikyoUchiwakeDetailRet[] uchiwakeDetailRetR = exportData.UchiwakeDetailRetList.Where(x => x.SAGYO_KUBUN == 15 || x.SAGYO_KUBUN == 25 || x.SAGYO_KUBUN == 35).ToArray();
                UdtDatateikyoMeisaiDetailRet[] meisaiDetailRetR = exportData.MeisaiDetailRetList.Where(x => x.SAGYO_KUBUN == 15 || x.SAGYO_KUBUN == 25 || x.SAGYO_KUBUN == 35).ToArray();

                // OutputErrFile returns false on failure. When it succeeds, its out flag tells
                // whether error rows were written, and that flag decides which completion message
                // follows.
                if (!((H030_BcsFileExport)this.CreateFile).OutputErrFile(uchiwakeDetailRetR, meisaiDetailRetR, out madeError))
                {
                    MessageBox.Show(Message.EH000_001, Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // madeError stays false for every format except RNCP. Those formats always get the
            // plain information message.
            if (!madeError)
            {
                //処理終了メッセージ
                MessageBox.Show(Message.IH000_001, Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            else
            {
                //処理終了メッセージ
                MessageBox.Show(Message.IH000_001 + "\n\n出力データにエラーが存在します。エラー.xlsxを確認してください。", Display.DLG_FILE_OUT_INFO, MessageBoxButton.OK, MessageBoxImage.Warning);
            }
            // The window closes only on this path, after a completion message. Every earlier
            // return leaves it open.
            this.Close();
        }
        #endregion

        #endregion
    }
}
