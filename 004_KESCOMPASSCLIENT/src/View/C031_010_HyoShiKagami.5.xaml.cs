using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 工事価格鏡画面
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 金額算出・テーブルアダプタから取得した金額算出結果情報
        /// 『表紙のみ：工事行数無し』と『表紙のみ：工事行数有り』の鏡
        /// に設定する値はほぼ同一であるため、二度も呼び出しを行わない
        /// ように変更を行った。
        /// </summary>
        /// <param name="isLoading"></param>
        private void setKingaku(bool isLoading)
        {
            //工事価格(本体のみ)取得


            var kagamiKingaku = this.kagamiKingakuRet.Where(K => K.MOTO_TEI_KBN == (int?)this.selectMotoTeiKbn.SelectedValue);


            //持込見積で本体のみの場合は諸経費が簡易設定のみ。このため、从属機器設定を反映した本体値段が反映されない。このため、下記の処理にて、从属機器設定を反映した本体値段をセットする
            if (((App)App.Current).OptionCode == ClientConstant.OPT_CODE.E_OPT_MOTI_K)
            {
                // For the carry-in option, the value selected in selectMotoTeiKbn_honma replaces
                // the earlier filter. The comment above gives the reason: only the simple overhead
                // setting is kept, so the body price that reflects the subordinate equipment
                // settings has to come from this selection instead.
                kagamiKingaku = this.kagamiKingakuRet.Where(K => K.MOTO_TEI_KBN == (int?)this.selectMotoTeiKbn_honma.SelectedValue);
            }

            // KOJI_KG is copied only when exactly one row matches. With zero rows or with
            // duplicate rows, mstKagami keeps its previous value.
            if (kagamiKingaku.Count() == 1)
            {
                this.mstKagami.KOJI_KG = kagamiKingaku.First().KOJI_KG;
            }

            //表紙のみ登録画面コンストラクタから見積書発行呼び出しの場合、同額を算出しているので処理を飛ばす
            if (!isLoading)
            {
                // 消費税をセットする
                this.calcTax();
            }


            //見積金額をセットする
            calcMitsumori();

            // 機器別(前払/引渡)の消費税設定が登録だけされていないので、呼び水野中の消費税金額と比較して、同じ金額だったら機器別の消費税もないとみなす。
            switch (((App)App.Current).OptionCode)
            {
                case ClientConstant.OPT_CODE.E_OPT_MITSUMORI:

                    if (!isLoading)
                    {
                        // The tax option is set from the amounts only on the estimate option, and
                        // only when the screen is not loading.
                        setShohizei_ASG(((int?)this.selectMotoTeiKbn.SelectedValue), kagamiKingaku);
                    }
                    break;
                case ClientConstant.OPT_CODE.E_OPT_EkMITSUMORI:
                    this.biko_jigyoMakeText();
                    break;
            }
        }

        /// <summary>
        /// 消費税アリナシの指定
        /// </summary>
        /// <param name="MotoTeiKbn"></param>
        /// <param name="kagamiKingaku"></param>
        private void setShohizei_ASG(int? MotoTeiKbn, IEnumerable<UdtKagamiKingakuRet> kagamiKingaku)
        {
            if (!(MotoTeiKbn.HasValue)) { return; }

            // If no amount row exists, the option falls back to "no tax".
            if (kagamiKingaku == null || kagamiKingaku.Count() < 1)
            {
                this.shohizeinashi.IsChecked = true;
                return;
            }

            // The first row decides the option. When the construction amount equals the grand
            // total, no tax was added, so "no tax" is checked; otherwise "tax" is checked.
            if (((kagamiKingaku.FirstOrDefault().KOJI_KG) - (kagamiKingaku.FirstOrDefault().SOGOKEI_KG)) == 0)
            {
                this.shohizeinashi.IsChecked = true;
            }
            else
            {
                this.shohizeiari.IsChecked = true;
            }
        }

        /// <summary>
        /// 受注者選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void selectUkeoiSha_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UdtMstUkeoisha mstUkeoisha = (UdtMstUkeoisha)this.selectUkeoiSha.SelectedItem;

            // mstUkeoisha is used without a null check, so the code assumes the combo box always
            // has an item selected when this event fires. Entries whose UKEOISHA_NM is null leave
            // the current contractor lines untouched.
            if (mstUkeoisha.UKEOISHA_NM != null)
            {
                this.mstKagami.UKEOISHA_1 = mstUkeoisha.UKEOISHA_1;
                this.mstKagami.UKEOISHA_2 = mstUkeoisha.UKEOISHA_2;
                this.mstKagami.UKEOISHA_3 = mstUkeoisha.UKEOISHA_3;
                this.mstKagami.UKEOISHA_4 = mstUkeoisha.UKEOISHA_4;
                this.mstKagami.UKEOISHA_5 = mstUkeoisha.UKEOISHA_5;
            }
        }

        /// <summary>
        /// mstKagamiセッター
        /// </summary>
        /// <param name="imstKagami"></param>
        internal void setmstKagami(UdtMstKagami imstKagami)
        {
            mstKagami = imstKagami;
        }

        /// <summary>
        /// mstJokenshoセッター
        /// </summary>
        /// <param name="imstJoken"></param>
        /// <param name="imstDatJokenDetail"></param>
        internal void setmstJokensho(UdtDatJoken imstJoken, IEnumerable<UdtDatJokenDetail> imstDatJokenDetail)
        {
            mstUdtDatJoken = imstJoken;
            mstUdtDatJokenDetail = imstDatJokenDetail;
        }

        /// <summary>
        /// エクセルを出力する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal async void excelPrint_Click(object sender, RoutedEventArgs e)
        {
            await this.outputExcelAsync();
        }

        /// <summary>
        /// 印刷サーバと通信できて、印刷設定が確立されている前提で、エクセルを印刷する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal async void print_Click(object sender, RoutedEventArgs e)
        {
            //帳票の保存場所と名前を設定
            setTmpExcelPath();

            // Execution goes on to the PDF step even when the spreadsheet output fails. In that
            // case the conversion works on whatever file is already at the path, or it throws and
            // the catch below shows the same error message a second time.
            if (!await outputExcelAsync())
            {
                //{処理名}処理中にエラーが発生しました。システム管理者にお問い合わせ下さい。
                Messe.ShowErrorMessage("C031_010_HyoShiKagami_064", Common.Content.MSGC031.print + ClientConstant.LanguageSystem.errorMessageEnd);
            }

            // The spinner is turned on only after the spreadsheet output, so it is not shown while
            // that output runs. The finally block turns it off again on every path through the
            // try.
            Spinner.IsBusy = true;
            try
            {
                //excelパス
                string excelFile = this.targetExcelPath();

                //PDF化
                string[] sourceFiles = { excelFile };
                var pdfFilePath = (new GenPdf()).ConvertExcelToPDF(tmpDir.ToString(), sourceFiles);

                //ファイル名（プロパティを更新する）
                FileInfo pdfFileInfo = new FileInfo(pdfFilePath);
                string printFileName = pdfFileInfo.Name;    // 1500009535_1_Export.pdf
                int exportIdx = printFileName.ToLower().IndexOf("_export");
                int extIdx = printFileName.ToLower().IndexOf(".pdf");

                if (exportIdx != -1)
                {
                    // Cuts the "_export" part up to the extension, so "1500009535_1_Export.pdf"
                    // becomes "1500009535_1.pdf". The search is done on a lower-cased copy, so any
                    // casing of "_Export" and ".pdf" is matched, but the indexes are applied to
                    // the original name. The name is left as it is when "_export" is absent.
                    printFileName = printFileName.Remove(exportIdx, extIdx - exportIdx);
                }

                string jobid = "";

                try
                {
                    // If the print server cannot hand out a number, "00000000" is used, so the
                    // print request still goes ahead instead of failing.
                    jobid = Print_Center.Print_Srv_GetNum_V9();
                }
                catch
                {
                    jobid = "00000000";
                }
                
                // Every "_1" in the name is replaced, not only the branch number, so a
                // construction number that itself contains "_1" is also rewritten. With a job id
                // of "00000123", "1500009535_1.pdf" becomes "1500009535_00000123.pdf".
                printFileName = printFileName.Replace("_1", "_" + jobid);            // 1500009535_1.pdf

                // PDFファイル名規則設定
                string Filename = "";

                // The last segment after splitting on "_" is dropped and ".pdf" is appended. With
                // "1500009535_00000123.pdf" the parts are "1500009535" and "00000123.pdf", so the
                // result is "1500009535.pdf". A name with no "_" gives an empty name followed by
                // ".pdf".
                string[] array1 = printFileName.Split('_');
                
                // 工事番号_枝番_印刷ＩＤ.pdf
                for (int i = 0; i < array1.Length-1; ++i)
                {
                    if(i != 0)
                    {
                        Filename += "_";
                    }
                    Filename += array1[i];
                }
                Filename += ".pdf" ;

                var entity = new KRequest { Ukouji = "H1100002", PdfFileName = Filename, ImgData = Util.Common.printKubun.見積書 };
                var jsonText = Util.Common.StringToJsonText(entity);

                var res = Util.Common.httpRequestTempPost(jsonText);

                Print_Center.Print_Srv_HistorySave(":PDF:" + CmnPrintCfg.printLogin + ":" + CmnPrintCfg.teikeisyo_ukouji + ":");

                //印刷受付完了ダイアログ
                string message = Common.MessageUtil.Get("I010");
                Messe.ShowInfoMessage(message, "見積書印刷");
                // The screen closes only after the request has been sent and the history saved.
                // Any exception on the way skips the close and shows the error instead.
                this.Close();
            }
            catch
            {
                Messe.ShowErrorMessage("C031_010_HyoShiKagami_064", Common.Content.MSGC031.print + ClientConstant.LanguageSystem.errorMessageEnd);
            }
            finally
            {
                Spinner.IsBusy = false;
            }
        }

        /// <summary>
        /// プレビュー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal async void preview_Click(object sender, RoutedEventArgs e)
        {
            //印刷設定が確立済みか
            if (!CmnPrintCfg.cfgState)
                //印刷サーバ　と　通信できませんでした。サーバ障害の可能性があります。システム管理者にお問い合わせ下さい。
                Messe.ShowErrorMessage("cmnPrintCfg_07", "");
            else
            {
                try
                {
                    //帳票の保存場所と名前を設定
                    setTmpExcelPath();

                    //エクセルが出力できてなければ出力する
                    if (!File.Exists(this.targetExcelPath()))
                    {
                        await outputExcelAsync();
                    }

                    //excelパス
                    string excelFile = this.targetExcelPath();
                    //印刷アプリ起動
                    Process process = Process.Start(excelFile);
                    //印刷アプリ終了イベント取得
                    process.Exited += new EventHandler(process_Exited);
                }
                catch
                {
                    //印刷アプリ　の　起動に失敗しました。システム管理者にお問合せください。
                    Messe.ShowErrorMessage("cmnPrintCfg_06", "");
                }
            }
        }

        /// <summary>
        /// 印刷アプリ終了時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void process_Exited(object sender, EventArgs e)
        {
            //テンポラリ削除
            deleteTempDirectory();

            //印刷アプリ終了イベント解除
            Process process = sender as Process;
            process.Exited -= new EventHandler(process_Exited);
        }

        private void deleteTempDirectory()
        {
            try
            {
                this.tmpDir.Delete(true);
            }
            catch
            {
                return;
            }
        }



        /// <summary>
        /// 印刷サーバと通信できて、印刷設定が確立されている前提で、PDFを印刷する処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal async void pdfPrint_Click(object sender, RoutedEventArgs e)
        {
            var ret = await Util.Common.httpRequestDataGet();

            Spinner.IsBusy = true;

            // Nothing happens on a nonzero result, so the user gets no message. The spinner was
            // already turned on above this check and is reset only by the finally block inside
            // this branch, so on that path it stays on.
            if (ret == 0)
            {
                //帳票の保存場所と名前を設定
                setTmpExcelPath();

                if (!await outputExcelAsync())
                {
                    //{処理名}処理中にエラーが発生しました。システム管理者にお問い合わせ下さい。
                    Messe.ShowErrorMessage("C031_010_HyoShiKagami_064", Common.Content.MSGC031.print + ClientConstant.LanguageSystem.errorMessageEnd);
                }


                try
                {
                    //excelパス
                    string excelFile = this.targetExcelPath();

                    //PDF化
                    string[] sourceFiles = { excelFile };
                    var pdfFilePath = (new GenPdf()).ConvertExcelToPDF(tmpDir.ToString(), sourceFiles);

                    //ファイル名（プロパティを更新する）
                    FileInfo pdfFileInfo = new FileInfo(pdfFilePath);
                    string printFileName = pdfFileInfo.Name;    // 1500009535_1_Export.pdf
                    int exportIdx = printFileName.ToLower().IndexOf("_export");
                    int extIdx = printFileName.ToLower().IndexOf(".pdf");

                    if (exportIdx != -1)
                    {
                        printFileName = printFileName.Remove(exportIdx, extIdx - exportIdx);
                    }

                    string jobid = "";

                    try
                    {
                        jobid = Print_Center.Print_Srv_GetNum_V9();
                    }
                    catch
                    {
                        jobid = "00000000";
                    }

                    printFileName = printFileName.Replace("_1", "_" + jobid);            // 1500009535_1.pdf

                    // PDFファイル名規則設定
                    string Filename = "";

                    string[] array1 = printFileName.Split('_');

                    // 工事番号_枝番_印刷ＩＤ.pdf
                    for (int i = 0; i < array1.Length - 1; ++i)
                    {
                        if (i != 0)
                        {
                            Filename += "_";
                        }
                        Filename += array1[i];
                    }
                    Filename += ".pdf";

                    var entity = new KRequest { Ukouji = "H1100002", PdfFileName = Filename, ImgData = Util.Common.printKubun.見積書 };
                    var jsonText = Util.Common.StringToJsonText(entity);

                    var res = Util.Common.httpRequestTempPost(jsonText);

                    // Unlike print_Click, this path writes a log entry and also adds the property
                    // name to the history line.
                    Print_Center.Print_Srv_LogSave(CmnPrintCfg.PrintLogUserLogin(), CmnPrintCfg.PrintLogUkouji, "保存ファイル名：" + CmnPrintCfg.PrintLogBukkenmei + "　福委：" + CmnPrintCfg.fukusoukyokumei);

                    Print_Center.Print_Srv_HistorySave(CmnPrintCfg.PrintLogBukken() + "(PDF):" + CmnPrintCfg.PrintLogUserLogin() + ":" + CmnPrintCfg.PrintLogUkouji + ":");
                    //印刷受付完了ダイアログ
                    string message = Common.MessageUtil.Get("I010");
                    Messe.ShowInfoMessage(message, "見積書印刷");
                    this.Close();
                }
                catch
                {
                    Messe.ShowErrorMessage("C031_010_HyoShiKagami_064", Common.Content.MSGC031.print + ClientConstant.LanguageSystem.errorMessageEnd);
                }
                finally
                {
                    Spinner.IsBusy = false;
                }
            }
        }

        /// <summary>
        /// エクセル出力処理
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> outputExcelAsync()
        {
            try
            {
                bool bIsLoading = false;
                IEnumerable<UdtKagamiKingakuRet> kagamiKingakuRet = this.kagamiKingakuRet;

                // 読み込み中か
                if (kagamiKingakuRet == null)
                {
                    bIsLoading = true;

                    // 金額算出・テーブルから情報を取得する処理を移動
                    kagamiKingakuRet = C030Hyouji.getKingakuRet(true, this.mstUdtDatJoken, this.mstUdtDatJokenDetail, this.mstKagami, 0);
                }
                else
                {
                    bIsLoading = false;
                }


                // 表紙のみの場合
                if (C030Hyouji.isHyoushiNomi(true, this.mstKagami))
                {
                    if (((App)App.Current).OptionCode == ClientConstant.OPT_CODE.E_OPT_MITSUMORI || ((App)App.Current).OptionCode == ClientConstant.OPT_CODE.E_OPT_EkMITSUMORI)
                    {
                        //工事行数無時
                        var excelData_t = new C05a_EstimateExcelCTL(this.tmpExcelPath);
                        var data_t = new C05aEstimateExcelOptKintai(bIsLoading,
                                                                    this.mstUdtDatJoken,
                                                                    this.mstKagami,
                                                                    this.mstUdtDatJokenDetail,
                                                                    kagamiKingakuRet,
                                                                    true,
                                                                    this.estimatePrintOption,
                                                                    this.IsDaiFukuSoZumen,
                                                                    this.hikidashimotoIndex,
                                                                    this.IsDaiFukuJimu,
                                                                    this.IsShitadori
                                                                    );

                        //工事行数有時
                        var excelData = new C040EstimateExcelCTL(this.tmpExcelPath);
                        var data = new C040EstimateExcelKintai(bIsLoading,
                                                               this.mstUdtDatJoken,
                                                               this.mstKagami,
                                                               this.mstUdtDatJokenDetail,
                                                               kagamiKingakuRet,
                                                               true,
                                                               this.estimatePrintOption,
                                                               this.IsDaiFukuSoZumen,
                                                               this.hikidashimotoIndex,
                                                               this.IsDaiFukuJimu,
                                                               this.IsShitadori
                                                               );
                    }
                    //範囲内施工以外の場合
                    else if (((App)App.Current).OptionCode != ClientConstant.OPT_CODE.E_OPT_HANSYUNAI)
                    {
                        //工事行数無時
                        var excelData = new C010_EstimateExcelCTL(this.tmpExcelPath);
                        var data = new C010_EstimateExcelKintai(bIsLoading,  //ダミー処理
                                                                  this.mstUdtDatJoken,
                                                                  this.mstKagami,
                                                                  this.mstUdtDatJokenDetail,
                                                                  kagamiKingakuRet,
                                                                  true,  //ダミー処理
                                                                  this.estimatePrintOption,
                                                                  this.IsShitadori
                                                                 );

                        var excelData_t = new C03_kouzigyouE_EstimateExcelCTL(this.tmpExcelPath);
                        var data_t = new C03ksEstimateExcelKintai(bIsLoading,  //ダミー処理
                                                                    this.mstUdtDatJoken,
                                                                    this.mstKagami,
                                                                    this.mstUdtDatJokenDetail,
                                                                    kagamiKingakuRet,
                                                                    true,  //ダミー処理
                                                                    this.estimatePrintOption,
                                                                    this.IsShitadori
                                                                    );
                    }
                    //範囲内施工の場合
                    else if (((App)App.Current).OptionCode == ClientConstant.OPT_CODE.E_OPT_HANSYUNAI)
                    {
                        //「範囲内施工は工事行数＝単価行数＝金額行数＝２行」のためExcelファイルは４種類
                        //工事行数有時
                        //工事行数無時
                        //単価行数有時
                        //単価行数無時（デフォルト）
                        IGrpSetServ itf = (IGrpSetServ)ICsbanLabelCrx.getInterface("IGrpSetServ", this);

                        //工事行数と単価行数の確認
                        if (itf.chkHasTankaAndKoujiData(mstKagami.BANGOU))
                        {
                            ///////////////////////////////////////単価行数有工事行数無の場合///////////////////////////////////////////
                            var excelDataHansyunaitanka = new C01_EstimateExcelCTLHansyunaiTanka(this.tmpExcelPath);
                            var dataHansyunaitanka = new C01_EstimateExcelKintaiHansyunaiTanka(bIsLoading,  //ダミー処理
                                                                  this.mstUdtDatJoken,
                                                                  this.mstKagami,
                                                                  this.mstUdtDatJokenDetail,
                                                                  kagamiKingakuRet,
                                                                  true,  //ダミー処理
                                                                  this.estimatePrintOption,
                                                                  this.IsShitadori
                                                                 );
                        }
                        else
                        {
                            //工事行数無時
                            var excelData = new C01_EstimateExcelCTL(this.tmpExcelPath);
                            var data = new C01_EstimateExcelKintai(bIsLoading,  //ダミー処理
                                                                  this.mstUdtDatJoken,
                                                                  this.mstKagami,
                                                                  this.mstUdtDatJokenDetail,
                                                                  kagamiKingakuRet,
                                                                  true,  //ダミー処理
                                                                  this.estimatePrintOption,
                                                                  this.IsShitadori
                                                                 );
                        }
                    }

                    // The builders above fill the file at tmpExcelPath, and this call converts it.
                    // A nonzero result counts as a failure.
                    int result = ExcelCreator.XLSX.Creator.CreatorUtil.Convert(tmpExcelPath);
                    if (result != 0)
                    {
                        //処理{Excel出力}中にエラーが発生しました。システム管理者へお問い合わせ下さい。
                        Messe.ShowErrorMessage("C031_010_HyoShiKagami_065", Common.Content.MSGC031.excelOutput + ClientConstant.LanguageSystem.withinProcessingErrorMessageEnd);
                        return false;
                    }
                }
                else
                {
                    //{処理名}している工事が見つかりませんでした。存在するか確認して下さい。
                    string message = Common.MessageUtil.Get("C15_024");
                    // When the estimate is not a cover-only estimate, no spreadsheet is written
                    // and the method reports failure.
                    this.MessageThrow("C031_010_HyoShiKagami_034", message);
                    return false;
                }
            }
            catch
            {
                //処理{Excel出力}中にエラーが発生しました。システム管理者へお問合せ下さい。
                Messe.ShowErrorMessage("C031_010_HyoShiKagami_066", Common.Content.MSGC031.excelOutput + ClientConstant.LanguageSystem.withinProcessingErrorMessageEnd);
                return false;
            }
            return true;
        }
    }
}
