/*
 * Runs the mune summary window's button and grid handlers. [登録] takes the checked,
 * still-unassigned items in munebetsuShukeihyoBindData.KojiKomokuInf and asks
 * G040_020_MunebetsuKbnSetting for their settings. It then stamps the mune number on the matching
 * rows of munebetsuShukeihyoKojiKomokuRet and appends a pair of columns to the munebetsuTotal
 * spread. Each pair is tagged with its mune number and its settings are stored in
 * dicMuneNoBetsuKojiKomokuInfKbn; the cell-leave colouring and [設定] both read mune columns back
 * through that Tag and dictionary. The Excel, PDF, preview and print handlers share one path:
 * checkInput, copy the template into a fresh tempDirectory, fill it with createExcelFile, then
 * save, convert or print. Preview leaves the folder in place and clears it from p_Exited.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;

using GSG = GrapeCity.Windows.SpreadGrid;
using K_COMMON = SYMETEC_COMMON_LIB.Utility.CommonUtility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Msg = K_ESCOMPASS_CLIENT.Resource.Message;
using Res = K_ESCOMPASS_CLIENT.Resource.Display;
using UDT = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using VIEWMODEL = K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using G000 = K_ESCOMPASS_CLIENT.Model.G000_InsatsuKyotsu;
using System.IO;
using System.Reflection;
using System.Management;
using K_ESCOMPASS_CLIENT.Properties;
using System.Net.Http;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 棟別集計表 画面
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// [登録]押下時
        /// </summary>
        private void Toroku_Click(object sender, RoutedEventArgs e)
        {
            // The query is deferred, so TOU_NO is read each time it is enumerated. Count() and
            // addKamokuSaimokuAt1Mune both consume it before the loop below sets TOU_NO, so they
            // see the same rows. Rows that already belong to a mune are excluded, so an item
            // cannot be registered twice.
            var selectUchiwakeNo = munebetsuShukeihyoBindData.KojiKomokuInf.Where(mList => mList.SELECT_CHK == true && mList.TOU_NO == null).Select(mList => mList.UCHIWAKE_NO);
            //Check選択された工事項目があるか
            if (selectUchiwakeNo.Count() == 0)
            {
                // Nothing has been changed yet, so returning here leaves the spread and the
                // selections as they were.
                MessageBox.Show(Msg.WG040_011, Res.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            // The new settings start with an empty KubunNm, no floor area and the colour
            // getCellColor picks for this number; the dialog fills in the rest.
            int muneNo = assignMuneNo();
            VIEWMODEL.VmMunebetuKbnSetting vmMunebetuKbnSetting = new VIEWMODEL.VmMunebetuKbnSetting();
            vmMunebetuKbnSetting.MuneNo = muneNo;
            vmMunebetuKbnSetting.KubunNm = string.Empty;
            vmMunebetuKbnSetting.NobeyukaMenseki = null;
            vmMunebetuKbnSetting.CellColor = getCellColor(muneNo);

            //棟別区分設定画面表示
            G040_020_MunebetsuKbnSetting g040_020_MunebetsuKbnSetting = new G040_020_MunebetsuKbnSetting(vmMunebetuKbnSetting);
            // Setting Owner keeps the dialog over this window while ShowDialog blocks.
            g040_020_MunebetsuKbnSetting.Owner = this;
            if (g040_020_MunebetsuKbnSetting.ShowDialog() == true)
            {
                // The dialog's result is deep-copied, so the object stored later in
                // dicMuneNoBetsuKojiKomokuInfKbn is not shared with the dialog instance.
                vmMunebetuKbnSetting = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(g040_020_MunebetsuKbnSetting.vmMunebetuKbnSetting);
            }
            //キャンセル時
            else
            {
                // On cancel the method returns before any TOU_NO, column or dictionary entry is
                // written.
                return;
            }

            //選択した棟別課目細目でスプレッドのバインド情報を更新
            addKamokuSaimokuAt1Mune(vmMunebetuKbnSetting, selectUchiwakeNo);

            //選択した工事項目の"棟"項目選択した棟のインスタンスを登録する
            //スプレッドに棟の情報を付加
            var kojiKomokuSelect = munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.TOU_NO == null &&
                                                                                                      mList.SELECT_CHK == true &&
                                                                                                      mList.MOTO_TEI_KBN == munebetsuShukeihyoBindData.MotoTeiKbn);
            // The full result list is filtered by the current MotoTeiKbn, the same filter
            // updateKojiKomokuInfAtMotoTeiKbnChange uses to build KojiKomokuInf. The rows updated
            // here are therefore the checked, unassigned rows the user was shown.
            foreach (var kojiKomoku in kojiKomokuSelect)
            {
                // Once TOU_NO is set, the filter at the top of this method excludes these rows
                // from any later registration.
                kojiKomoku.TOU_NO = muneNo;
            }
            //棟が追加された工事項目項目を棟チェックボックス選択不可にする
            lockKojiKomoku(muneNo);


            //スプレッドに棟ごとの項目を追加
            munebetsuTotal.Columns.Add(RETSUSU_SPREAD_MUNE1BUN);
            {//集計金額列名、棟NoをTagに、棟列名等直し
                // The code addresses the last two columns as the new pair: amount first, tsubo
                // price second. For example, with 5 columns before the Add, count is 7 and indexes
                // 5 and 6 are renamed.
                int count = munebetsuTotal.Columns.Count;// 追加したインデックス
                // Names are built as prefix plus mune number, which is how the columns are looked
                // up by name below and in setting_Click.
                munebetsuTotal.Columns[count - 2].Name = HEAD_SHUKEI_KINGAKU + muneNo.ToString();
                // The Tag on each column of the pair holds the mune number as a boxed int.
                // munebetsuTotal_CellLeave and setting_Click cast it back with (int).
                munebetsuTotal.Columns[count - 2].Tag = muneNo;
                munebetsuTotal.Columns[count - 1].Name = HEAD_TSUBOTANKA + muneNo.ToString();
                munebetsuTotal.Columns[count - 1].Tag = muneNo;
                //数値型にする
                GSG.NumberCellType numberCellType = new GSG.NumberCellType();
                //スピンボタン表示有効
                numberCellType.SpinButtonVisibility = GSG.CellButtonVisibility.ShowAlways;
                // A single NumberCellType instance, with its spin button always shown, is assigned
                // to both new columns.
                munebetsuTotal.Columns[HEAD_SHUKEI_KINGAKU + muneNo.ToString()].CellType = numberCellType;
                munebetsuTotal.Columns[HEAD_TSUBOTANKA + muneNo.ToString()].CellType = numberCellType;
                //ヘッダーにも各種情報を追加
                munebetsuTotal.ColumnHeader.RowCount = HEADER_SPREAD_TOTAL_ROWCOUNT;
                // Header row 0 is merged across the pair and shows KubunNm. Row 1 shows a fixed
                // label over the amount column and the formatted floor area over the tsubo price
                // column.
                munebetsuTotal.ColumnHeader[0, HEAD_SHUKEI_KINGAKU + muneNo.ToString()].ColumnSpan = RETSUSU_SPREAD_MUNE1BUN;
                munebetsuTotal.ColumnHeader[0, HEAD_SHUKEI_KINGAKU + muneNo.ToString()].Text = vmMunebetuKbnSetting.KubunNm;
                munebetsuTotal.ColumnHeader[1, HEAD_SHUKEI_KINGAKU + muneNo.ToString()].Text = Res.TXT_NOBEYUKA_MENSEKI;
                // With a null NobeyukaMenseki the format argument is null, and string.Format
                // renders it as empty.
                munebetsuTotal.ColumnHeader[1, HEAD_TSUBOTANKA + muneNo.ToString()].Text = string.Format(Res.FMT_NOBEYUKA_MENSEKI, vmMunebetuKbnSetting.NobeyukaMenseki);
                //選択されている棟、F領域背景色を変更
                setKojiKomokuColor(vmMunebetuKbnSetting.CellColor, muneNo);
                // The item rows and category rows are painted with this mune's own colour. The
                // bound totals are then set up, and the settings are stored last. Because
                // Dictionary.Add throws on an existing key, muneNo must not already be registered.
                setKbnbetsuColor(vmMunebetuKbnSetting.CellColor, muneNo);
                // 棟別集計集計部分設定開始
                setMunebetsuShukeiSpreadBind(vmMunebetuKbnSetting);
                //棟追加時区分設定保持
                dicMuneNoBetsuKojiKomokuInfKbn.Add(vmMunebetuKbnSetting.MuneNo, vmMunebetuKbnSetting);
            }
        }

        /// <summary>
        /// 棟Column移動時
        /// 選択された棟ヘッダの背景色を強調色
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void munebetsuTotal_CellLeave(object sender, GSG.SpreadCellLeaveEventArgs e)
        {
            //棟が登録されていない場合はなし。
            if (dicMuneNoBetsuKojiKomokuInfKbn.Count == 0)
            {
                // Without any registered mune there are no mune columns to recolour.
                return;
            }
            // e.Column is the column being left and e.NewColumn is the one being entered.
            int oldColumn = e.Column;
            int newColumn = e.NewColumn;
            //SPREADの列に変更がない場合はなし
            if (oldColumn == newColumn)
            {
                // Moving between rows in the same column keeps the current highlight unchanged.
                return;
            }
            //集計金額、坪単価どちらでも色の設定をできるようにする
            VIEWMODEL.VmMunebetuKbnSetting munebetsuKbnSetting;
            // Columns at or beyond RETSUSU_SPREAD_TOTAL_ALLSHUKEI belong to a mune. Both columns
            // of a pair carry the same Tag, so either one identifies the mune.
            int muneNo;
            //棟から棟移動した場合は、直前の色を元に戻す
            if (RETSUSU_SPREAD_TOTAL_ALLSHUKEI <= oldColumn)
            {
                // The mune being left gets its stored CellColor back. A Tag with no dictionary
                // entry leaves munebetsuKbnSetting null and is skipped.
                muneNo = (int)munebetsuTotal.Columns[oldColumn].Tag;
                dicMuneNoBetsuKojiKomokuInfKbn.TryGetValue(muneNo, out munebetsuKbnSetting);
                if (munebetsuKbnSetting != null)
                {
                    setKojiKomokuColor(munebetsuKbnSetting.CellColor, muneNo);
                    setKbnbetsuColor(munebetsuKbnSetting.CellColor, muneNo);
                }
            }
            //棟に移動したら、現時点の背景色を変更する
            if (RETSUSU_SPREAD_TOTAL_ALLSHUKEI <= newColumn)
            {
                // The restore runs before the highlight. Moving from mune 1 to mune 2 returns mune
                // 1 to its own colour and paints mune 2 with selectCellColor. Moving between the
                // two columns of one mune restores it and then highlights it again.
                muneNo = (int)munebetsuTotal.Columns[newColumn].Tag;
                dicMuneNoBetsuKojiKomokuInfKbn.TryGetValue(muneNo, out munebetsuKbnSetting);
                if (munebetsuKbnSetting != null)
                {
                    setKojiKomokuColor(this.selectCellColor, muneNo);
                    setKbnbetsuColor(this.selectCellColor, muneNo);
                }

            }

        }

        /// <summary>
        /// Excel出力押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelOutput_Click(object sender, RoutedEventArgs e)
        {
            // The output file is always built on a copy in a temporary folder; the template itself
            // is never edited.
            string outputExcelPath = "";
            // 入力チェック
            if (!checkInput())
            {
                // A failed checkInput stops the export before any dialog or file work.
                return;
            }

            try
            {
                // ファイルの保存
                string savePath;
                // The dialog title combines the window title with BukenNm, and the filter allows
                // only .xlsx.
                SaveFileDialog dialog = new SaveFileDialog();
                // ダイアログのタイトル
                dialog.Title = Res.WIN_G040_010 + "_" + munebetsuShukeihyoBindData.BukenNm;

                // ファイルの種類
                dialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";

                // OKが押された時
                if (dialog.ShowDialog() == true)
                {
                    savePath = dialog.FileName;
                }
                else
                {
                    // Returning inside the try still runs the finally block below.
                    return;
                }

                // テンプレートファイルの読込
                string templatePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                // The template path is the entry assembly's folder combined with the TEMPLATE_PATH
                // and TEMPLATE_TOBETSU settings. GetFullPath then resolves any relative segments
                // the settings contain.
                templatePath = System.IO.Path.Combine(templatePath
                                                 , Settings.Default.TEMPLATE_PATH
                                                 , Settings.Default.TEMPLATE_TOBETSU);
                templatePath = System.IO.Path.GetFullPath(templatePath);

                FileInfo templateFile = new FileInfo(templatePath);
                if (templateFile.Exists == false)
                {
                    // A missing template is reported with EZ999_009 and nothing is created.
                    MessageBox.Show(Msg.EZ999_009, Res.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリ一時フォルダ作成
                tempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                // CreateTempDirectory returning null is treated as a failure to create the folder.
                if (tempDirectory == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリにコピー
                outputExcelPath = System.IO.Path.Combine(tempDirectory.FullName, templateFile.Name);
                // The copy keeps the template's file name and overwrites any file of that name in
                // the temp folder.
                templateFile.CopyTo(outputExcelPath, true);

                // Excelファイル編集
                if (!createExcelFile(outputExcelPath))
                {
                    // When createExcelFile reports failure, this method returns without a message
                    // of its own.
                    return;
                }

                // ファイル保存
                File.Copy(outputExcelPath, savePath, true);

                // The success message follows File.Copy, which overwrites an existing file at the
                // chosen path.
                MessageBox.Show(Msg.IZ999_004, Res.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }
            catch (Exception ex)
            {
                // Any exception in the steps above ends in the same generic EZ999_007 message.
                MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_EXCEL_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // テンポラリ一時フォルダ削除
                try
                {
                    // Delete(true) removes the folder and its contents. Any exception here,
                    // including one from a null tempDirectory, is swallowed.
                    tempDirectory.Delete(true);
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// プレビュー押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preview_Click(object sender, RoutedEventArgs e)
        {
            // Unlike the other outputs, preview has no save dialog and no finally block. The temp
            // folder must outlive this method while the opened PDF is in use.
            FileInfo pdfFile = null;
            string outputExcelPath = "";

            // 入力チェック
            if (!checkInput())
            {
                return;
            }

            try
            {
                // 前回のテンポラリ一時フォルダを削除対象に追加
                if (tempDirectory != null)
                {
                    // The previous preview's folder is queued rather than deleted, since its PDF
                    // may still be open. p_Exited clears the queue later.
                    tempDirectoryList.Add(tempDirectory);
                }
                // テンプレートファイルの読込
                string templatePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                templatePath = System.IO.Path.Combine(templatePath
                                                 , Settings.Default.TEMPLATE_PATH
                                                 , Settings.Default.TEMPLATE_TOBETSU);
                templatePath = System.IO.Path.GetFullPath(templatePath);
                FileInfo templateFile = new FileInfo(templatePath);
                if (templateFile.Exists == false)
                {
                    MessageBox.Show(Msg.EZ999_009, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリ一時フォルダ作成
                tempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                if (tempDirectory == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリにコピー
                outputExcelPath = System.IO.Path.Combine(tempDirectory.FullName, templateFile.Name);
                templateFile.CopyTo(outputExcelPath, true);

                // Excelファイル編集
                if (!createExcelFile(outputExcelPath))
                {
                    return;
                }

                // PDF作成
                FileInfo excelFile = new FileInfo(outputExcelPath);
                // A null result and a file that does not exist are reported with different
                // messages.
                pdfFile = G000.CreatePdfFile(excelFile, true);
                if (pdfFile == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                if (!pdfFile.Exists)
                {
                    MessageBox.Show(Msg.EZ999_012, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // プレビュー
                Process p = new Process();
                // The started process is given the PDF's full path as its file name.
                p.StartInfo.FileName = pdfFile.FullName;
                p.Exited += p_Exited;
                // Exited is subscribed and EnableRaisingEvents is set before Start, so the exit of
                // this process triggers p_Exited.
                p.EnableRaisingEvents = true;
                p.Start();
            }

            catch (Exception ex)
            {
                // Failures here leave the current tempDirectory in place. It is queued by the next
                // preview and removed on a later exit.
                MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Runs when a previewed process ends. It deletes every queued folder that still exists,
        /// then the current tempDirectory.
        /// </summary>
        void p_Exited(object sender, EventArgs e)
        {
            try
            {
                // Folders are deleted in queue order. An exception skips the remaining deletions
                // and the list reset, so those entries stay queued for the next exit.
                if (tempDirectoryList.Count > 0)
                {
                    for (int i = 0; i < tempDirectoryList.Count; i++)
                    {
                        if (tempDirectoryList[i].Exists)
                        {
                            tempDirectoryList[i].Delete(true);
                        }
                    }
                    // A new empty list replaces the old one after every queued folder has been
                    // processed.
                    tempDirectoryList = new List<DirectoryInfo>();
                }

                // This deletes whatever tempDirectory refers to at the moment the process exits.
                tempDirectory.Delete(true);
            }
            catch (Exception ex)
            { }
        }

        /// <summary>
        /// PDF出力押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pdfOutput_Click(object sender, RoutedEventArgs e)
        {
            // Follows the Excel export path, then converts the filled workbook with
            // G000.CreatePdfFile and copies the PDF to the chosen path.
            FileInfo pdfFile = null;
            string outputExcelPath = "";

            // 入力チェック
            if (!checkInput())
            {
                return;
            }
            // All file work runs inside try, so the finally block removes the temp folder on
            // success, cancel and failure alike.
            try
            {
                // ファイルの保存
                string savePath;
                SaveFileDialog dialog = new SaveFileDialog();
                // ダイアログのタイトル
                dialog.Title = Res.WIN_G040_010 + "_" + munebetsuShukeihyoBindData.BukenNm;

                // ファイルの種類
                dialog.Filter = "PDF files (*.pdf)|*.pdf";

                // OKが押された時
                if (dialog.ShowDialog() == true)
                {
                    // Only a confirmed dialog produces a save path. Cancel returns before the temp
                    // folder is created.
                    savePath = dialog.FileName;
                }
                else
                {
                    return;
                }

                // テンプレートファイルの読込
                string templatePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                templatePath = System.IO.Path.Combine(templatePath
                                                 , Settings.Default.TEMPLATE_PATH
                                                 , Settings.Default.TEMPLATE_TOBETSU);
                templatePath = System.IO.Path.GetFullPath(templatePath);
                FileInfo templateFile = new FileInfo(templatePath);

                // Messages here use the PDF caption, while the Excel export uses
                // DLG_SAVE_EXCEL_FILE.
                if (templateFile.Exists == false)
                {
                    MessageBox.Show(Msg.EZ999_009, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリ一時フォルダ作成
                tempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                if (tempDirectory == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリにコピー
                outputExcelPath = System.IO.Path.Combine(tempDirectory.FullName, templateFile.Name);
                // The template copy in the temp folder is the workbook that createExcelFile edits
                // and CreatePdfFile converts.
                templateFile.CopyTo(outputExcelPath, true);

                // Excelファイル編集
                if (!createExcelFile(outputExcelPath))
                {
                    return;
                }

                // PDF作成
                FileInfo excelFile = new FileInfo(outputExcelPath);
                pdfFile = G000.CreatePdfFile(excelFile, true);
                // Only a null result is checked here. Whether the PDF file exists is not tested
                // before the copy.
                if (pdfFile == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // ファイル保存
                pdfFile.CopyTo(savePath, true);

                // pdfFile.CopyTo overwrites an existing file at savePath before this success
                // message.
                MessageBox.Show(Msg.IZ999_004, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.None);
                return;
            }
            catch (Exception ex)
            {
                // Exceptions from the save dialog, copying, editing or conversion all end in
                // EZ999_007.
                MessageBox.Show(Msg.EZ999_007, Res.DLG_SAVE_PDF_FILE, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // テンポラリ一時フォルダ削除
                try
                {
                    // The temp folder holds both the filled workbook and the converted PDF. Both
                    // go with it once the copy to savePath has finished.
                    tempDirectory.Delete(true);
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// 印刷押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_Click(object sender, RoutedEventArgs e)
        {
            // Builds the same PDF as pdfOutput_Click but sends it to G000.PrintPdf instead of
            // saving it. Message captions use the window title.
            FileInfo pdfFile = null;
            string outputExcelPath = "";

            // 入力チェック
            if (!checkInput())
            {
                return;
            }

            // No save dialog is shown; everything is written to the temp folder only.
            try
            {
                // テンプレートファイルの読込
                string templatePath = System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location);
                templatePath = System.IO.Path.Combine(templatePath
                                                 , Settings.Default.TEMPLATE_PATH
                                                 , Settings.Default.TEMPLATE_TOBETSU);
                templatePath = System.IO.Path.GetFullPath(templatePath);
                FileInfo templateFile = new FileInfo(templatePath);

                if (templateFile.Exists == false)
                {
                    MessageBox.Show(Msg.EZ999_009, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリ一時フォルダ作成
                tempDirectory = SYMETEC_COMMON_LIB.Utility.FileUtility.CreateTempDirectory();
                if (tempDirectory == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // テンポラリにコピー
                outputExcelPath = System.IO.Path.Combine(tempDirectory.FullName, templateFile.Name);
                templateFile.CopyTo(outputExcelPath, true);

                // Excelファイル編集
                if (!createExcelFile(outputExcelPath))
                {
                    return;
                }

                // PDF作成
                FileInfo excelFile = new FileInfo(outputExcelPath);
                // The same conversion call as the other outputs, with the same second argument.
                pdfFile = G000.CreatePdfFile(excelFile, true);
                if (pdfFile == null)
                {
                    MessageBox.Show(Msg.EZ999_007, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                // 印刷処理
                G000.PRINT_RESULT printRet = G000.PrintPdf(pdfFile);
                // 印刷エラー時
                if (printRet != G000.PRINT_RESULT.RET_NORMAL)
                {
                    // RET_PRINT_ERROR maps to EZ999_008 and RET_ADOBEREADER_ERR to EZ999_013. Any
                    // other non-normal result returns without a message.
                    if (printRet == G000.PRINT_RESULT.RET_PRINT_ERROR)
                    {
                        MessageBox.Show(Msg.EZ999_008, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                    else if (printRet == G000.PRINT_RESULT.RET_ADOBEREADER_ERR)
                    {
                        MessageBox.Show(Msg.EZ999_013, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                    }

                    return;
                }

                // A successful print returns without a message, unlike the save handlers.
                return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Msg.EZ999_007, Res.WIN_G040_010, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            finally
            {
                // テンポラリ一時フォルダ削除
                try
                {
                    // The finally block removes the temp folder once PrintPdf has returned, or
                    // after any failure.
                    tempDirectory.Delete(true);
                }
                catch (Exception ex)
                { }
            }
        }

        /// <summary>
        /// 閉じる押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window opened with ShowDialog, and the caller's
            // ShowDialog returns true.
            this.DialogResult = true;
        }

        /// <summary>
        /// 設定押下時
        /// </summary>
        private void setting_Click(object sender, RoutedEventArgs e)
        {
            //選択したspreadCellが棟の中でなければだめだよー
            if (munebetsuTotal.ActiveColumnIndex < RETSUSU_SPREAD_TOTAL_ALLSHUKEI)
            {
                // The active cell must be in a mune column, one at or beyond
                // RETSUSU_SPREAD_TOTAL_ALLSHUKEI, whose Tag holds a mune number.
                return;
            }
            int columnIndex = munebetsuTotal.ActiveColumnIndex;
            int muneNo = (int)munebetsuTotal.Columns[columnIndex].Tag;
            // The merged row-0 header lives on the amount column, and the floor-area text lives on
            // the tsubo price column in row 1.
            string columnNmed = HEAD_SHUKEI_KINGAKU + muneNo.ToString();
            string columnNm = HEAD_TSUBOTANKA + muneNo.ToString();

            VIEWMODEL.VmMunebetuKbnSetting vmMunebetuKbnSetting;
            // The indexer throws KeyNotFoundException for a number with no entry. Each pair added
            // by Toroku_Click gets one as its last step.
            vmMunebetuKbnSetting = dicMuneNoBetsuKojiKomokuInfKbn[muneNo];

            // Unlike Toroku_Click, the stored settings object itself is passed to the dialog
            // rather than a copy.
            G040_020_MunebetsuKbnSetting g040_020_MunebetsuKbnSetting = new G040_020_MunebetsuKbnSetting(vmMunebetuKbnSetting);
            g040_020_MunebetsuKbnSetting.Owner = this;
            if (g040_020_MunebetsuKbnSetting.ShowDialog() == true)
            {
                //区分設定を問わず入力された値が違ったら
                if (vmMunebetuKbnSetting.KubunNm != g040_020_MunebetsuKbnSetting.vmMunebetuKbnSetting.KubunNm)
                {
                    vmMunebetuKbnSetting.KubunNm = g040_020_MunebetsuKbnSetting.vmMunebetuKbnSetting.KubunNm;
                    munebetsuTotal.ColumnHeader[0, columnNmed].Text = vmMunebetuKbnSetting.KubunNm;
                }
                if (vmMunebetuKbnSetting.NobeyukaMenseki != g040_020_MunebetsuKbnSetting.vmMunebetuKbnSetting.NobeyukaMenseki)
                {
                    vmMunebetuKbnSetting.NobeyukaMenseki = g040_020_MunebetsuKbnSetting.vmMunebetuKbnSetting.NobeyukaMenseki;
                    // A null area formats as empty text, matching what Toroku_Click writes for a
                    // mune with no area.
                    munebetsuTotal.ColumnHeader[1, columnNm].Text = string.Format(Res.FMT_NOBEYUKA_MENSEKI, vmMunebetuKbnSetting.NobeyukaMenseki);

                    // The tsubo price is recomputed for every MotoTeiKbn group in
                    // dicMotoTeiKbnbetsuKamokuSaimoku, not only the one on screen. The values then
                    // stay consistent when the view is switched.
                    foreach (var motoTeiKbnbetsuKamokuSaimoku in dicMotoTeiKbnbetsuKamokuSaimoku)
                    {
                        tsuboTankaUpdate(vmMunebetuKbnSetting.NobeyukaMenseki, motoTeiKbnbetsuKamokuSaimoku.Value, muneNo);
                    }
                }
            }
            // Cancelling the dialog changes nothing.
            return;
        }

        private void updateKojiKomokuInfAtMotoTeiKbnChange()
        {
            // KojiKomokuInf becomes a deferred query over the full result list, filtered by the
            // current MotoTeiKbn and sorted by DISP_NO_PATH. It is re-evaluated on each
            // enumeration, so later TOU_NO changes show through.
            munebetsuShukeihyoBindData.KojiKomokuInf = munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.MOTO_TEI_KBN == munebetsuShukeihyoBindData.MotoTeiKbn).OrderBy(mList => mList.DISP_NO_PATH);
        }

        private void updateKbnbetsuAtMotoTeiKbnChange()
        {
            IEnumerable<VIEWMODEL.VmMunebetsuShukeiKbnbetsu> testKbnbetsu;
            // If MotoTeiKbn has no entry, testKbnbetsu stays null and the OrderBy below throws
            // ArgumentNullException. Every group shown must therefore have an entry.
            dicMotoTeiKbnbetsuKamokuSaimoku.TryGetValue(munebetsuShukeihyoBindData.MotoTeiKbn, out testKbnbetsu);
            munebetsuShukeihyoBindData.KbnbetsuTotal = testKbnbetsu;
            // Rows sort by KamokuDispNo, then KamokuCd, ShumokuDispNo and SaimokuCd. Two rows with
            // KamokuDispNo 1 and KamokuCd "B" and "A" are ordered "A" first, and only ties on both
            // fall through to the item keys.
            munebetsuShukeihyoBindData.KbnbetsuTotal = munebetsuShukeihyoBindData.KbnbetsuTotal.OrderBy(x => x.KamokuDispNo).ThenBy(x => x.KamokuCd).ThenBy(x => x.ShumokuDispNo).ThenBy(x => x.SaimokuCd);
        }
    }
}
