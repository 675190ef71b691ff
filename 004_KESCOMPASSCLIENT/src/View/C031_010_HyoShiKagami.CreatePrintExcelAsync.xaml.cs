/*
 * Builds the Excel workbook used to print the kagami and yoko reports, and handles the update
 * button that saves the yoko counts. createPrintExcelAsync can first refresh amounts and print
 * settings. It then picks a template by option code and copies it into a new temporary directory.
 * It opens the copy with XlsxCreator, drops unneeded sheets, applies fonts, fills the kagami and
 * yoko sheets and closes the book. The method leaves tmpDir, excelForPrint, excelCreator and
 * mstPrintSetei set on the instance. Most failures show a message box and return false rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Shapes;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Constant;
using System.Windows.Markup;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using JalvoRia.ExcelCreator.Xlsx;
using Assembly = System.Reflection.Assembly;
using Path = System.IO.Path;
using Constant = K_ESCOMPASS_CLIENT_LIB.Constant;
using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using RESULT = SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT;
using System.Reflection;
using K_ESCOMPASS_CLIENT.Resource;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;
using Infragistics.Controls.Charts;
using System.Windows.Media.Effects;
using Infragistics.Windows.Controls;
using Infragistics.Windows.Helpers;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common;
using SYMETEC_COMMON_LIB.DataObject;
using Infragistics.Windows.Ribbon;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_010_HyoShiKagami.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Returns true once the copied workbook at excelForPrint has been filled and closed, and
        /// false after showing an error. The data loading before the try block is not covered by
        /// its catch, so an exception thrown there reaches the caller.
        /// </summary>
        private async Task<bool> createPrintExcelAsync()
        {
            // For the IPPOU option with a loaded project, amounts are set again before output.
            // When selectMotoTeiKbn_priroza has no selection, print settings, the name combo and
            // construction prices are reloaded first.
            if (Constant.ClientConstant.OPT_CODE.IPPOU == App.Current.OptionCode && this.ioProjectBukenInf != null)
            {
                if (this.selectMotoTeiKbn_priroza.SelectedValue == null)
                {
                    await this.getMitsumoriPrintSeteiData();
                    await this.setHanyoNameComboAsync();
                    var kingaku_ret = await this.getKojiKakakuAsync();
                    // A null price result becomes an empty array, so setKingaku never sees a null
                    // kagamiKingakuRet from this path.
                    if (kingaku_ret == null) this.kagamiKingakuRet = new UdtKagamiKingakuRet[] { };
                    else this.kagamiKingakuRet = kingaku_ret;
                }
                // Runs even when the combo already had a selection, in which case it uses whatever
                // kagamiKingakuRet already holds.
                this.setKingaku(false);
            }

            //フォントが決定されており、鏡資料または横資料の帳票タイプが該当する場合に取得
            if (this.fontType != null && (this.yokoChohyoType == YOKO_CHOHYO_TYPE.YOKO || this.yokoChohyoType == YOKO_CHOHYO_TYPE.TATE || this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.UCHIWAKE_YOKO || this.kagamiChohyoType == KAGAMI_CHOHYO_TYPE.UCHIWAKE_TATE))
            {
                // Print settings are fetched only when a font is chosen and one of the four listed
                // layouts is set. Otherwise mstPrintSetei keeps its earlier value, which may be
                // null.
                var mstPrintSeteiData = await this.getMstPrintSeteiAsync();
                if (mstPrintSeteiData == null)
                {
                    // Returns before any temporary file or directory is created.
                    MessageBox.Show(Message.EC031_003, Display.DLG_KAGAMI_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                else
                {
                    this.mstPrintSetei = mstPrintSeteiData;
                }
            }

            try
            {
                //帳票作成用のテンプレートファイルが無い場合
                string templatePath;
                // MODE2 looks for the template under the root of the drive that holds the entry
                // assembly, not under the program folder. Other options start from the program
                // folder plus TEMPLATE_PATH.
                if (Constant.ClientConstant.OPT_CODE.MODE2 == App.Current.OptionCode)
                {
                    //テンプレートファイルの格納場所を変更
                    var template_dir = Directory.GetDirectoryRoot(Assembly.GetEntryAssembly().Location);   //駆動ドライブ
                    templatePath = Path.Combine(template_dir, Properties.Settings.Default.MODE2_TEMPLATE_EXCEL, Properties.Settings.Default.TEMPLATE_MITSUMORISHO);
                }
                else
                {
                    templatePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.TEMPLATE_PATH, Properties.Settings.Default.TEMPLATE_MITSUMORISHO);
                    // ESCOMPASS replaces the default template. When flgMitsumoriPrint is set, the
                    // file name is mstPrintSetei.SHOSHIKI_NM plus ".xlsx". A null mstPrintSetei
                    // here throws inside the try and ends in the EZ999_007 message.
                    if (ClientConstant.OPT_CODE.ESCOMPASS == App.Current.OptionCode)
                    {
                        if (this.flgMitsumoriPrint)
                        {
                            templatePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.TEMPLATE_PATH, this.mstPrintSetei.SHOSHIKI_NM + ".xlsx");
                        }
                        else
                        {
                            templatePath = Path.Combine(Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.TEMPLATE_PATH, Properties.Settings.Default.ASG_LAST_TEMPLATE_SHITEN);
                        }
                    }
                }

                // The template itself is never opened for writing. Only its copy in the temporary
                // directory is edited, and File.Copy overwrites any file already there with that
                // name.
                var templatefile = new FileInfo(templatePath);
                if (!templatefile.Exists)
                {
                    MessageBox.Show(Message.EZ999_009, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                var tempDir = FileUtility.CreateTempDirectory();
                if (tempDir == null)
                {
                    MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
                // tmpDir and excelForPrint stay set on the instance after this method returns,
                // whether it succeeds or fails later.
                this.tmpDir = tempDir;
                string tempTemplatefile = Path.Combine(this.tmpDir.FullName, templatefile.Name);
                this.excelForPrint = new FileInfo(tempTemplatefile);
                //鏡資料・横資料帳票作成用テンプレートファイルを作業フォルダにコピー
                File.Copy(templatefile.FullName, this.excelForPrint.FullName, true);
                //Excel情報設定
                this.excelCreator = new XlsxCreator();
                //テンプレート内の文字列置換用キーワード
                if (App.Current.OptionCode == Constant.ClientConstant.OPT_CODE.MODE2)
                {
                    // Only MODE2 sets a replacement keyword. Other options keep the XlsxCreator
                    // default.
                    this.excelCreator.Keyword = "**";
                }
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // ErrorNo is checked only after OpenBook. Later workbook calls are not checked
                // this way.
                if (this.excelCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.NoError)
                {
                    MessageBox.Show(Message.EZ999_010, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                //消費税の入力方法に応じて不要なシートを削除する
                if (App.Current.OptionCode == Constant.ClientConstant.OPT_CODE.ESCOMPASS)
                {
                    // For ESCOMPASS, exactly one of the tax-exclusive and tax-inclusive yoko
                    // sheets is kept, and it is renamed to SHEET_KAGAMI_YOKO so later steps find
                    // it under one name. A true SHOHIZEI_TENYURYOKU_FLG deletes the tax-exclusive
                    // sheet and keeps the tax-inclusive one. If the sheet to delete is not found
                    // (-1), nothing is deleted or renamed.
                    if (this.mstKagami.SHOHIZEI_TENYURYOKU_FLG == true)
                    {
                        //鏡資料（横）：税抜シートを削除する
                        int sheetNo2;
                        sheetNo2 = this.excelCreator.SheetNo2(Files.SHEET_KAGAMI_NUKI_YOKO);
                        if (sheetNo2 != -1)
                        {
                            this.excelCreator.DeleteSheet(sheetNo2, 1);
                            sheetNo2 = this.excelCreator.SheetNo2(Files.SHEET_KAGAMI_KOMI_YOKO);
                            if (sheetNo2 != -1)
                            {
                                // SheetNo is set first so that the SheetName assignment renames
                                // the kept sheet.
                                this.excelCreator.SheetNo = sheetNo2;
                                this.excelCreator.SheetName = Files.SHEET_KAGAMI_YOKO;
                            }
                        }
                    }
                    else
                    {
                        // Mirror case: the tax-inclusive sheet is deleted and the tax-exclusive
                        // sheet is kept and renamed.
                        int sheetNo2;
                        //鏡資料（横）：税込シートを削除する
                        sheetNo2 = this.excelCreator.SheetNo2(Files.SHEET_KAGAMI_KOMI_YOKO);
                        if (sheetNo2 != -1)
                        {
                            this.excelCreator.DeleteSheet(sheetNo2, 1);
                            sheetNo2 = this.excelCreator.SheetNo2(Files.SHEET_KAGAMI_NUKI_YOKO);
                            if (sheetNo2 != -1)
                            {
                                this.excelCreator.SheetNo = sheetNo2;
                                this.excelCreator.SheetName = Files.SHEET_KAGAMI_YOKO;
                            }
                        }
                    }
                }

                //テンプレートシートを削除
                this.deleteTemplateSheet();

                //鏡資料のフォントの設定
                if (App.Current.OptionCode != Constant.ClientConstant.OPT_CODE.ESCOMPASS
                    && App.Current.OptionCode != Constant.ClientConstant.OPT_CODE.IPPOU)
                {
                    // Fonts are set here only for options other than ESCOMPASS and IPPOU.
                    // FONT_TYPE.MS_GOTHIC selects the Gothic font, and any other value selects
                    // Mincho.
                    if (this.fontType != null)
                    {
                        string fontName;
                        if (this.fontType == FONT_TYPE.MS_GOTHIC)
                        {
                            fontName = Display.FNT_GOTHIC;
                        }
                        else
                        {
                            fontName = Display.FNT_MINCHO;
                        }
                        this.excelCreator.DefaultFontName = fontName;
                        // Every sheet named in LAST_CELL_DICTIONARY gets the font over its range
                        // from A1 to its recorded last cell. Sheets missing from the dictionary
                        // keep their template fonts, though DefaultFontName has already changed.
                        for (int i = 0; i < excelCreator.SheetCount; i++)
                        {
                            this.excelCreator.SheetNo = i;
                            var sheetName = this.excelCreator.SheetName2(i);
                            if (this.LAST_CELL_DICTIONARY.ContainsKey(sheetName))
                            {
                                System.Drawing.Point loc;
                                // For TEISHUTSU the yoko sheet uses a fixed end cell instead of
                                // its dictionary entry, and the start is CELL_A18 rather than
                                // CELL_A1.
                                if (App.Current.OptionCode == Constant.ClientConstant.OPT_CODE.TEISHUTSU && sheetName == Files.SHEET_KAGAMI_YOKO)
                                {
                                    loc = new System.Drawing.Point(TEISHUTSU_MAXCELL_X_OPCD_10, 36);   // 鏡資料(横)は、上の18行が使用されないため、出力シートの情報とは別で定義する
                                }
                                else
                                {
                                    loc = this.LAST_CELL_DICTIONARY[sheetName];
                                }

                                if (App.Current.OptionCode == Constant.ClientConstant.OPT_CODE.TEISHUTSU && sheetName == Files.SHEET_KAGAMI_YOKO)
                                {
                                    this.excelCreator.Pos(CELL_A18.X, CELL_A18.Y, loc.X, loc.Y).Attr.FontName = fontName;  // 鏡資料(横)は、上の18行が使用されないため、出力シートの情報とは別で定義する
                                }
                                else
                                {
                                    this.excelCreator.Pos(CELL_A1.X, CELL_A1.Y, loc.X, loc.Y).Attr.FontName = fontName;
                                }
                            }
                        }
                    }
                    else if (this.mstPrintSetei != null)
                    {
                        // Used only when no font type is chosen but print settings were loaded.
                        this.setKagamiYokoFont();   //鏡資料（横）のフォント設定
                    }
                }

                // The kagami sheet is filled unless its report type is NOT_OUTPUT, and the same
                // rule applies to the yoko sheet below.
                if (this.kagamiChohyoType != KAGAMI_CHOHYO_TYPE.NOT_OUTPUT)
                {
                    this.createKagamiDataSheet();   //鏡資料を帳票に出力する
                }

                if (this.yokoChohyoType != YOKO_CHOHYO_TYPE.NOT_OUTPUT)
                {
                    // MODE2 uses its own yoko builder and skips copyYokoshoTemplate. Other options
                    // build the sheet and then copy the yoko template.
                    if (ClientConstant.OPT_CODE.MODE2 == App.Current.OptionCode)
                    {
                        this.createYokoDataSheetMode2();    // モード２の時はこちらを通る
                    }
                    else
                    {
                        this.createYokoDataSheet();         // 通常はこちらを通る
                        this.copyYokoshoTemplate();         // 鏡横表作成テンプレートをコピー
                    }
                }

                // The first sheet is made active and InitFormulaAnswer is set before CloseBook, so
                // both take effect in the saved file.
                this.excelCreator.ActiveSheet = 0;
                this.excelCreator.InitFormulaAnswer = true;
                List<string> sheetNames = new List<string>();
                for (int i = 0; i < this.excelCreator.SheetCount; ++i)
                {
                    sheetNames.Add(this.excelCreator.SheetName2(i));
                }
                // Closes the book with true, writing the result to the temporary copy at
                // excelForPrint.
                this.excelCreator.CloseBook(true);
            }
            catch
            {
                // Any exception in the try block, such as a null mstKagami or mstPrintSetei, shows
                // the same message used when the temporary directory cannot be created.
                MessageBox.Show(Message.EZ999_007, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// yokoDetailDeleteInsert runs before the inputs are checked, so its work is done even when
        /// validation then stops the update. After updateData, SUCCESS shows a confirmation and
        /// closes the window. EXCEPTION shows an error and closes the window, except under MODE2,
        /// where nothing is shown and the window stays open. Any other result shows an error and
        /// closes the window.
        /// </summary>
        private async void btnUpdate_Click(object sender, RoutedEventArgs e)
        {
            await this.yokoDetailDeleteInsert();
            // Boolean.Equals with false is true only when checkNumTextBoxesValue returns false.
            if (Boolean.Equals(this.checkNumTextBoxesValue(), false))
            {
                MessageBox.Show(Resource.Message.EZ999_002, Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            //横展開数更新
            var ret = await this.updateData();
            switch (ret)
            {
                case RESULT.SUCCESS:
                    MessageBox.Show(Message.IC031_001, Display.DLG_KAGAMI_YOKOSHO, MessageBoxButton.OK, MessageBoxImage.Information);
                    // IsClosingFlg is set before each Close call in this handler.
                    this.IsClosingFlg = true;
                    this.Close();
                    break;
                case RESULT.EXCEPTION:
                    if (App.Current.OptionCode != Constant.ClientConstant.OPT_CODE.MODE2)
                    {
                        MessageBox.Show(Message.EC031_002, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.IsClosingFlg = true;
                        this.Close();
                    }
                    break;
                default:
                    MessageBox.Show(Message.EC031_002, Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.IsClosingFlg = true;
                    this.Close();
                    break;
            }
        }
    }
}
