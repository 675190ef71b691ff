/*
 * Maps columns of the first selected sheet in a downloaded workbook to fixed fields, then writes
 * them into a new sheet of that workbook in a fixed nineteen-column layout with borders, formulas
 * and totals. The column combo boxes share the letter list strl; autoColSet_Click fills them from
 * the best-matching header row, and bBiko3Set_Click preselects the remaining non-empty grid
 * columns. OK_Click snapshots every control into retsuState on the UI thread before makeExcelSheet
 * runs wux on a worker thread, which reads the controls only through that snapshot. wux sets
 * lineStart, which every copy helper then uses to map source rows to output rows from 3 down.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;

using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;

using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using Point = System.Drawing.Point;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// X060_013_ExcelRetsuShitei.xaml の相互作用ロジック
    /// </summary>
    public partial class X060_013_ExcelRetsuShitei : KXamRibbonWindow
    {
        #region === EXCEL CLASS CONST ===
        /// <summary>
        /// Font applied in wux to every cell from A1 to the final extent of the new sheet, as the
        /// last step before the book is closed.
        /// </summary>
        private static readonly string FONT_NAME_MEIRYO_UI = "Meiryo UI";
        /// <summary>
        /// Number format for quantity, unit price, amount, list price and the formula and total
        /// columns: thousands separators, with negatives shown with a minus sign in red.
        /// </summary>
        private const string EXCEL_NUM_FORMAT1 = "#,##0_ ;[赤]-#,##0";
        private const string EXCEL_NUM_FORMAT2 = "";
        /// <summary>
        /// Format for the byte-count columns 17 and 18 written by setFormula.
        /// </summary>
        private const string EXCEL_NUM_FORMAT3 = "#";
        #endregion === EXCEL CLASS CONST ===

        #region === PRIVATE STATE ===
        /// <summary>
        /// Workbook information from the caller: DOWNLOAD_FILE_PATH is the book opened by
        /// autoColSet_Click and wux, and only the first entry of SELECT_SHEET_LIST is used as the
        /// source sheet name; First() throws if that list is empty.
        /// </summary>
        private UdtExcelKakoInfo fileINF
        {
            get;
            set;
        }
        /// <summary>
        /// Set by wux, just before the book is closed, to the name of the sheet it created; it is
        /// public, so it can be read after the dialog has closed.
        /// </summary>
        public string newSheetNm
        {
            get;
            set;
        }
        public int addSheetNo
        {
            get;
            set;
        }
        /// <summary>
        /// False from construction; OK_Click sets it true only after makeExcelSheet has finished
        /// without throwing, so Cancel, an empty selection or a failure all leave it false.
        /// </summary>
        public bool isOkClick
        {
            get;
            set;
        }

        /// <summary>
        /// Grid from the caller; isColEmpty reads its rows, and bBiko3Set_Click uses its
        /// ColumnCount as the number of columns it tests.
        /// </summary>
        private KSpreadGrid spread 
        {
            get;
            set;
        }
        /// <summary>
        /// Zero-based source row where copying starts, derived from the start-line text by
        /// isColEmpty and again by wux; setRenban, setBlankCell and all copy helpers read it as the
        /// first source row, while output always starts at row 3. Example: text "5" gives 4, so
        /// source row 4 (sheet row 5) lands in output row 3 (sheet row 4).
        /// </summary>
        private int lineStart
        {
            get;
            set;
        }
        /// <summary>
        /// Snapshot of the control values taken by setRetsuShiteiState on the UI thread; wux reads
        /// settings only from here, since WPF controls can't be read from the thread-pool thread
        /// that Task.Run uses.
        /// </summary>
        private retsuShiteiState retsuState
        {
            get;
            set;
        }
        /// <summary>
        /// Parent window supplying the fill colors for header and formula cells, and the byte-check
        /// helpers chk_overbyte_flg and bytefomulaset called near the end of wux.
        /// </summary>
        private X060_011_ExcelKakoShoriNew Win
        {
            get;
            set;
        }
        /// <summary>
        /// Row base for the output layout and for letter-to-address conversion: HEADER_ROW - 4 (row
        /// 1) holds the byte limits and the SUM totals, HEADER_ROW - 3 (row 2) the captions, and
        /// HEADER_ROW - 2 (row 3) is the first data row. When a letter becomes an address such as
        /// "C5", only its column part is used.
        /// </summary>
        private const Int32 HEADER_ROW = 5;
        /// <summary>
        /// Items for every column combo box; index 0 is a blank entry, so a letter's index equals
        /// its one-based column number (A is 1) and autoColSet_Click can select zero-based column j
        /// with index j + 1. Only columns A to Z can be chosen.
        /// </summary>
        private List<string> strl = new List<string> { "", "A", "B", "C", "D", "E", "F", "G", "H", "I", "J", "K", "L", "M", "N", "O", "P", "Q", "R", "S", "T", "U", "V", "W", "X", "Y", "Z" };
        #endregion === PRIVATE STATE ===

        #region === PRIVATE CONST ===
        /// <summary>
        /// Top-left corner of the range that receives the font in wux.
        /// </summary>
        private readonly Point CELL_A1 = new Point(0, 0);

        /// <summary>
        /// Keywords for the hierarchy code column, matched as substrings by autoColSet_Click after
        /// the cell text is made full-width and upper case, so entries must be full-width to match.
        /// Empty entries are skipped there because IndexOf with an empty string returns 0 and would
        /// match every cell.
        /// </summary>
        private string[] kaisoucd = new string[]
        {
            "階層コード",
            "階層番号",
            "階層ＮＯ",
            "",
            ""
        };
        /// <summary>
        /// Keywords for the element code column; a match goes into slot 2 of the match array and
        /// selects bTeikake.
        /// </summary>
        private string[] yousocd = new string[]
        {
            "要素コード",
            "要素番号",
            "要素ＮＯ",
            "",
            ""
        };
        /// <summary>
        /// Keywords for the cost category column; a match goes into slot 3 and selects
        /// bKosuShubetsu.
        /// </summary>
        private string[] kouhishubetsu = new string[]
        {
            "工費種別",
            "工費分類",
            "工数種別",
            "",
            ""
        };
        private string[] bugakari = new string[]
        {
            "歩掛",
            "",
            "",
            "",
            ""
        };
        private string[] meisyou = new string[]
        {
            "名称",
            "品名",
            "材料",
            "",
            ""
        };
        private string[] kikaku = new string[]
        {
            "規格",
            "仕様",
            "摘要",
            "品寸",
            ""
        };
        private string[] suryo = new string[]
        {
            "数量",
            "",
            "",
            "",
            ""
        };
        private string[] tani = new string[]
        {
            "単位",
            "呼称",
            "",
            "",
            ""

        };
        private string[] tanka = new string[]
        {
            "単価",
            "" ,
            "" ,
            "" ,
            "" ,

        };
        private string[] kin = new string[]
        {
            "金額",
            "" ,
            "" ,
            "" ,
            "" 
        };
        private string[] teika = new string[]
        {
            "定価",
            "" ,
            "" ,
            "" ,
            ""
        };
        private string[] biko = new string[]
        {
            "備考",
            "" ,
            "" ,
            "" ,
            ""
        };
        #endregion === PRIVATE CONST ===

        #region === CONSTRUCTOR ===
        /// <summary>
        /// Only stores its arguments and binds the combo boxes; the workbook isn't opened until
        /// autoColSet_Click or OK, and isOkClick starts false so no result is reported unless OK
        /// completes.
        /// </summary>
        public X060_013_ExcelRetsuShitei(UdtExcelKakoInfo savepath, KSpreadGrid spd,X060_011_ExcelKakoShoriNew win)
        {
            InitializeComponent();
            // All fourteen column combo boxes share one list instance, which none of the code here
            // modifies.
            this.bKaisoNo.ItemsSource = strl;
            this.bMeisho.ItemsSource = strl;
            this.bKikaku.ItemsSource = strl;
            this.bSuryo.ItemsSource = strl;
            this.bTani.ItemsSource = strl;
            this.bTanka.ItemsSource = strl;
            this.bKingaku.ItemsSource = strl;
            this.bBiko1.ItemsSource = strl;
            this.bTeika.ItemsSource = strl;
            this.bBugakari.ItemsSource = strl;
            this.bTeikake.ItemsSource = strl;
            this.bBiko2.ItemsSource = strl;
            this.bBiko3.ItemsSource = strl;
            this.bKosuShubetsu.ItemsSource = strl;

            this.fileINF = savepath;
            this.isOkClick = false;
            this.spread = spd;
            this.Win =win;
        }
        #endregion === CONSTRUCTOR ===

        #region === WINDOWS FUNCTION ===
        /// <summary>
        /// 拡張項目設定
        /// </summary>
        public override void setWindowText()
        {
            // Captions come from the Display resources; the labels for notes 2 and 3 reuse the
            // note text with a digit appended, and lTeiKake shows the element-code text.
            this.lKaisoNo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO_CD;
            this.lMeisho.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            this.lKikaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            this.lSuryo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO;
            this.lTani.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI;
            this.lTanka.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANKA;
            this.lKingaku.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU;
            this.lBiko1.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO;
            this.lTeika.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            this.lBugakari.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUGAKARI;
            this.lTeiKake.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_YOSO_CD_HALF;
            this.lBiko2.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO  + "2";
            this.lBiko3.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO + "3";
            this.lKosuShubetsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSU_SHUBETSU_1;
            this.cMojiCheck.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_CHAR_LIMIT_OUTPUT;
            // lMeisho2
            this.lMeisho2.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            this.lKikaku2.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            this.lMeisaiKaishi.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI_START_LINE;
            this.lMeishoByte.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BYTE_EN;
            this.lKikakuByte.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BYTE_EN;
            this.autoColSet.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_AUTOCOL_SET;
            this.bBiko3Set.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO3_SET;
            this.OK.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.Cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CANCEL;

            // The first six field labels, hierarchy code to unit price, are drawn red and the
            // other eight blue.
            this.lKaisoNo.Foreground = Brushes.Red;
            this.lMeisho.Foreground = Brushes.Red;
            this.lKikaku.Foreground =  Brushes.Red;
            this.lSuryo.Foreground = Brushes.Red;
            this.lTani.Foreground = Brushes.Red;
            this.lTanka.Foreground = Brushes.Red;
            this.lKingaku.Foreground = Brushes.Blue;
            this.lBiko1.Foreground = Brushes.Blue;
            this.lTeika.Foreground = Brushes.Blue;
            this.lBugakari.Foreground =Brushes.Blue ;
            this.lTeiKake.Foreground = Brushes.Blue;
            this.lBiko2.Foreground = Brushes.Blue;
            this.lBiko3.Foreground = Brushes.Blue;
            this.lKosuShubetsu.Foreground = Brushes.Blue; 
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_X060_013;
        }

        /// <summary>
        /// 画面X閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 「OK」を押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void OK_Click(object sender, RoutedEventArgs e)
        {
            // Collects the letters from every combo, including the multi-select note box; an empty
            // list means nothing was assigned, and OK then just closes the dialog with isOkClick
            // still false. This read happens before the window is disabled.
            IList slist = getSelectedItems(true);
            // The wait cursor and the disabled window block further clicks while the worker thread
            // runs; both are undone in finally.
            Mouse.OverrideCursor = Cursors.Wait;
            this.IsEnabled = false;

            try
            {
                if (slist.Count > 0)
                {
                    // Must run before makeExcelSheet: it reads the controls on the UI thread into
                    // retsuState, the only source of settings wux uses.
                    setRetsuShiteiState();

                    await this.makeExcelSheet();

                    isOkClick = true;
                }
            }
            finally 
            {
                // Runs on success, empty selection or exception alike, so the dialog always
                // closes; an exception from makeExcelSheet still propagates after the close.
                Mouse.OverrideCursor = null;
                this.IsEnabled = true;
                this.Close();
            }
        }
        #endregion === WINDOWS FUNCTION ===

        #region === FOR CONSISTENCE FUNCTION ===

        /// <summary>
        /// 列指定情報の状態を抽出
        /// </summary>
        private void setRetsuShiteiState()
        {
            // Each single-column value is null when nothing is selected and the blank string when
            // the blank first entry is chosen; wux treats both alike by blanking the output
            // column. The three text fields are stored as entered and parsed later in wux.
            this.retsuState = new retsuShiteiState
            {
                tMeisaiKaishi_str = tMeisaiKaishi.Text,
                tMeishoByteSize_str = tMeishoByteSize.Text,
                tKikakuByteSize_str = tKikakuByteSize.Text,
                cMojiCheck_chk = cMojiCheck.IsChecked,
                bKaisoNo_str = this.bKaisoNo.SelectedItem == null ? null : this.bKaisoNo.SelectedValue.ToString(),
                bTeikake_str = this.bTeikake.SelectedItem == null ? null : this.bTeikake.SelectedValue.ToString(),
                bKosuShubetsu_str = this.bKosuShubetsu.SelectedItem == null ? null : this.bKosuShubetsu.SelectedValue.ToString(),
                bBugakari_str = this.bBugakari.SelectedItem == null ? null : this.bBugakari.SelectedValue.ToString(),
                bMeisho_str = this.bMeisho.SelectedItem == null ? null : this.bMeisho.SelectedValue.ToString(),
                bKikaku_str = this.bKikaku.SelectedItem == null ? null : this.bKikaku.SelectedValue.ToString(),
                bSuryo_str = this.bSuryo.SelectedItem == null ? null : this.bSuryo.SelectedValue.ToString(),
                bTani_str = this.bTani.SelectedItem == null ? null : this.bTani.SelectedValue.ToString(),
                bTanka_str = this.bTanka.SelectedItem == null ? null : this.bTanka.SelectedValue.ToString(),
                bKingaku_str = this.bKingaku.SelectedItem == null ? null : this.bKingaku.SelectedValue.ToString(),
                bTeika_str = this.bTeika.SelectedItem == null ? null : this.bTeika.SelectedValue.ToString(),
                bBiko1_str = this.bBiko1.SelectedItem == null ? null : this.bBiko1.SelectedValue.ToString(),
                bBiko2_str = this.bBiko2.SelectedItem == null ? null : this.bBiko2.SelectedValue.ToString(),
                bBiko3_lst = this.bBiko3.SelectedItems
            };
        }

        /// <summary>
        /// 備考3初期選択処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bBiko3Set_Click(object sender, RoutedEventArgs e)
        {
            // Preselects in the multi-select note box every column that isn't assigned to another
            // field and has text in the grid from the start line down. Example with ColumnCount 5
            // and A and C assigned: A and C are skipped, B, D and E are selected only if
            // non-empty, and F ends the loop.
            List<string> list = getSelectedItems(false);
            int num = this.spread.ColumnCount;
            int num2 = 0;
            // Clearing first means a second click replaces the earlier selection instead of adding
            // to it.
            this.bBiko3.SelectedItems.Clear();
            // num2 tracks the zero-based column of each letter: it advances for every non-blank
            // item, assigned or not, so A is column 0 and B is column 1.
            foreach (string text in this.bBiko3.Items)
            {
                if (!string.IsNullOrEmpty(text))
                {
                    if (!list.Contains(text))
                    {
                        // The limit is tested only for unassigned letters, so the loop ends at the
                        // first unassigned letter beyond the grid's last column.
                        if (num2 >= num)
                        {
                            break;
                        }
                        // isColEmpty also recomputes lineStart from the start-line box each time
                        // it is called.
                        if (!this.isColEmpty(num2))
                        {
                            this.bBiko3.SelectedItems.Add(text);
                        }
                    }
                    num2++;
                }
            }
        }

        /// <summary>
        /// 列指定項目自動選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void autoColSet_Click(object sender, RoutedEventArgs e)
        {
            // Opens the downloaded book and scans the first selected sheet row by row for header
            // keywords, then selects in each combo the column where that field's keyword was found
            // on the best row. The book is closed without saving and disposed before the combos
            // are updated.
            XlsxCreator xlsxCreator = new XlsxCreator();
            xlsxCreator.Keyword = "EXCELCREATOR_LICENSE_KEYWORD";
            // 加工情報
            string fileNm = this.fileINF.SELECT_SHEET_LIST.First();
            xlsxCreator.OpenBook(this.fileINF.DOWNLOAD_FILE_PATH, "");

            // SheetNo2 finds the sheet by name; getMaxData then makes it the current sheet, which
            // the Pos reads below depend on, and returns its last column and row, which bound both
            // scan loops.
            int listSheetno = xlsxCreator.SheetNo2(fileNm);
            Point maxDataPoint = this.getMaxData(xlsxCreator, listSheetno);

            // Slot 0 counts how many fields matched on a row; slots 1 to 12 hold, per field, the
            // combo index of the matching column or -1. The slots follow the COL_FRM order, and -1
            // later clears a combo's selection.
            int[] autoret = new int[] { 0,   //合計カウント
                                      -1,  //Column_0.階層.Row
                                      -1,  //Column_1.定型.Row
                                      -1,  //Column_2.工数種別.Row
                                      -1,  //Column_3.該当
                                      -1,  //Column_4.名称
                                      -1,  //Column_5.規格
                                      -1,  //Column_6.数量
                                      -1,  //Column_7.単位
                                      -1,  //Column_8.単価
                                      -1,  //Column_9.金額
                                      -1,  //Column_10.定価
                                      -1   //Column_11.備考
            };

            for (int i = 0; i <= maxDataPoint.Y; i++)
            {
                // A fresh array per row, so each row is scored on its own and replaces autoret
                // only when it scores higher.
                int[] autoret2 = new int[] { 0,   //合計カウント
                                      -1,  //Column_0.階層.Row
                                      -1,  //Column_1.定型.Row
                                      -1,  //Column_2.工数種別.Row
                                      -1,  //Column_3.該当
                                      -1,  //Column_4.名称
                                      -1,  //Column_5.規格
                                      -1,  //Column_6.数量
                                      -1,  //Column_7.単位
                                      -1,  //Column_8.単価
                                      -1,  //Column_9.金額
                                      -1,  //Column_10.定価
                                      -1   //Column_11.備考
                                    };

                // 階層 行
                for (int j = 0; j <= maxDataPoint.X; j++)
                {
                    // Str gives the cell's text; empty cells are skipped.
                    string targetStr = xlsxCreator.Pos(j, i).Str;

                    if (!string.IsNullOrEmpty(targetStr))
                    {
                        // 半角、全角スペース・改行マークは削除する
                        targetStr = targetStr.Replace(" ", "").Replace("　", "").Replace("\r", "").Replace("\n", "");
                        // Spaces and line breaks are removed first, so a header padded or split
                        // over two lines is matched as one word; the wide conversion and upper
                        // case then let half-width or lower-case header text match the full-width
                        // keywords.
                        targetStr = Microsoft.VisualBasic.Strings.StrConv(targetStr, Microsoft.VisualBasic.VbStrConv.Wide, 0).ToUpper();
                        if (autoret2[1] == -1)
                        {
                            // Each field takes only the first matching column on the row, because
                            // its slot is tested for -1 first; one cell can still fill several
                            // fields if its text holds keywords of more than one. The stored value
                            // is j + 1 because strl has a blank at index 0. Example: a match in
                            // column C (j = 2) stores 3, which selects "C".
                            if (Array.FindAll(kaisoucd, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[1] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[2] == -1)
                        {
                            if (Array.FindAll(yousocd, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[2] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[3] == -1)
                        {
                            if (Array.FindAll(kouhishubetsu, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[3] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[4] == -1)
                        {
                            if (Array.FindAll(bugakari, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[4] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[5] == -1)
                        {
                            if (Array.FindAll(meisyou, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[5] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[6] == -1)
                        {
                            if (Array.FindAll(kikaku, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[6] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[7] == -1)
                        {
                            if (Array.FindAll(suryo, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[7] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[8] == -1)
                        {
                            if (Array.FindAll(tani, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[8] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[9] == -1)
                        {
                            if (Array.FindAll(tanka, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[9] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[10] == -1)
                        {
                            if (Array.FindAll(kin, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[10] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[11] == -1)
                        {
                            if (Array.FindAll(teika, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[11] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                        if (autoret2[12] == -1)
                        {
                            if (Array.FindAll(biko, s => s != "" && !(targetStr.IndexOf(s) == -1)).Count() >= 1)
                            {
                                autoret2[12] = j + 1;
                                autoret2[0] += 1;
                            }
                        }
                    }
                }
                // Strictly greater, so among rows with the same count the earliest wins. Example:
                // rows 2 and 7 both matching six fields keeps row 2. If no row matches anything,
                // autoret stays at its initial values and every combo is cleared.
                if (autoret2[0] > autoret[0])
                {
                    autoret = autoret2;
                }
            }

            xlsxCreator.CloseBook(false);
            xlsxCreator.Dispose();
            xlsxCreator = null;

            // Slots map to combos in COL_FRM order: 1 hierarchy, 2 element code, 3 cost category,
            // on to 12 for note 1. Note 2 and the multi-select note box have no keywords and are
            // always cleared.
            this.bKaisoNo.SelectedIndex = autoret[1];
            this.bTeikake.SelectedIndex = autoret[2];
            this.bKosuShubetsu.SelectedIndex = autoret[3];
            this.bBugakari.SelectedIndex = autoret[4];
            this.bMeisho.SelectedIndex = autoret[5];
            this.bKikaku.SelectedIndex = autoret[6];
            this.bSuryo.SelectedIndex = autoret[7];
            this.bTani.SelectedIndex = autoret[8];
            this.bTanka.SelectedIndex = autoret[9];
            this.bKingaku.SelectedIndex = autoret[10];
            this.bTeika.SelectedIndex = autoret[11];
            this.bBiko1.SelectedIndex = autoret[12];
            this.bBiko2.SelectedIndex = -1;
            this.bBiko3.SelectedItems.Clear();
        }

        /// <summary>
        /// 単価表の指定の列が空か判定
        /// </summary>
        /// <param name="colIdx"></param>
        /// <returns></returns>
        private bool isColEmpty(int colIdx)
        {
            // Returns true when column colIdx of the grid has no text in any row from the start
            // line down. It first parses the start-line box into lineStart (one-based text to
            // zero-based index; values below 1 or non-numeric text give 0), so every call changes
            // lineStart. Example: text "3" ignores grid rows 0 and 1.
            bool flag = true;
            int num = 0;
            int num2 = 0;
            if (int.TryParse(this.tMeisaiKaishi.Text, out num2))
            {
                if (num2 < 1)
                {
                    num2 = 0;
                }
                else
                {
                    num2--;
                }

                this.lineStart = num2;
            }
            else
            {
                this.lineStart = 0;
            }

            foreach (Row row in this.spread.Rows)
            {
                // num counts grid rows from 0, so rows above lineStart are ignored; the first
                // non-empty cell ends the scan with false.
                if (num >= this.lineStart && !string.IsNullOrEmpty(row.Cells[colIdx].Text))
                {
                    flag = false;
                    break;
                }
                num++;
            }
            return flag;
        }

        /// <summary>
        /// 選択アイテム取得
        /// </summary>
        /// <returns></returns>
        private List<string> getSelectedItems(bool isBiko3)
        {
            
            // Returns the letters chosen in the thirteen single-select combos in a fixed order,
            // plus the note box's selected items when isBiko3 is true. Unselected combos add
            // nothing, and a letter chosen in two combos appears twice. OK_Click uses only the
            // count; bBiko3Set_Click passes false so the note box's own selection doesn't count as
            // assigned.
            List<String> list = new List<String>();
            if (this.bKaisoNo.SelectedItem != null)
            {
                list.Add(this.bKaisoNo.SelectedValue.ToString());
            }
            if (this.bTeikake.SelectedItem != null)
            {
                list.Add(this.bTeikake.SelectedValue.ToString());
            }
            if (this.bKosuShubetsu.SelectedItem != null)
            {
                list.Add(this.bKosuShubetsu.SelectedValue.ToString());
            }
            if (this.bBugakari.SelectedItem != null)
            {
                list.Add(this.bBugakari.SelectedValue.ToString());
            }
            if (this.bMeisho.SelectedItem != null)
            {
                list.Add(this.bMeisho.SelectedValue.ToString());
            }
            if (this.bKikaku.SelectedItem != null)
            {
                list.Add(this.bKikaku.SelectedValue.ToString());
            }
            if (this.bSuryo.SelectedItem != null)
            {
                list.Add(this.bSuryo.SelectedValue.ToString());
            }
            if (this.bTani.SelectedItem != null)
            {
                list.Add(this.bTani.SelectedValue.ToString());
            }
            if (this.bTanka.SelectedItem != null)
            {
                list.Add(this.bTanka.SelectedValue.ToString());
            }
            if (this.bKingaku.SelectedItem != null)
            {
                list.Add(this.bKingaku.SelectedValue.ToString());
            }
            if (this.bTeika.SelectedItem != null)
            {
                list.Add(this.bTeika.SelectedValue.ToString());
            }
            if (this.bBiko1.SelectedItem != null)
            {
                list.Add(this.bBiko1.SelectedValue.ToString());
            }
            if (this.bBiko2.SelectedItem != null)
            {
                list.Add(this.bBiko2.SelectedValue.ToString());
            }
            if (isBiko3)
            {
                foreach (string item in this.bBiko3.SelectedItems)
                {
                    list.Add(item);
                }
            }
            return list;
        }
        #endregion === FOR CONSISTENCE FUNCTION ===

        #region === EXCEL FUNCTION ===

        /// <summary>
        /// Excelファイルの作成
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> makeExcelSheet()
        {
            // Runs wux on a thread-pool thread and awaits it, so the UI thread stays free while
            // the workbook is built; the await resumes OK_Click on the UI thread, and an exception
            // from wux is rethrown there.
            var wk = Task.Run(() => wux());
            return await wk;
 
        }
        /// <summary>
        /// X060_011の作業を別メソッドに
        /// 本メソッドは無名メソッドによるマルチスレッド処理のためにここに配置
        /// </summary>
        /// <returns></returns>
        private bool wux() {


            // Builds the output sheet in a fixed order: pick a free sheet name, add the sheet,
            // write captions and byte limits, parse the settings and lineStart, number the rows,
            // copy or blank each field column, optionally insert rows for long text, then add
            // formulas, totals, byte checks and the font before closing. maxDataPoint is re-read
            // after the copies and after the insertion because both change the sheet's extent. It
            // returns true whenever it runs to the end.
            bool isok = true;

            XlsxCreator xlsxCreator = new XlsxCreator();
            xlsxCreator.Keyword = "EXCELCREATOR_LICENSE_KEYWORD";
            // 加工情報
            string fileNm = this.fileINF.SELECT_SHEET_LIST.First();

            Point maxDataPoint = new Point();
            string hanni1 = string.Empty;
            string hanni2 = string.Empty;

            // 指定ファイルを開く
            xlsxCreator.OpenBook(this.fileINF.DOWNLOAD_FILE_PATH, "");

            int listSheetno = xlsxCreator.SheetNo2(fileNm);
            int newsheet = 0;
            int addsheet = 1;
            string newSheetNm = string.Empty;

            int nonewsheetno = 0;
            listSheetno = xlsxCreator.SheetNo2(fileNm);
            // Keeps the base name at most 29 characters, so the base plus "_" and a one-digit
            // suffix fits Excel's 31-character sheet-name limit.
            fileNm = fileNm.Length > 29 ? fileNm.Substring(0, 29) : fileNm;
            // 入力明細シートから
            while (addsheet > 0)
            {
                // Tries suffixes _1, _2 and so on until SheetNo2 returns a value not above zero
                // for the candidate. Example: for "Data" with "Data_1" at index 2, the loop moves
                // on and stops at Data_2 if no such sheet exists.
                nonewsheetno++;
                addsheet = xlsxCreator.SheetNo2(fileNm + "_" + nonewsheetno.ToString());
            }

            // 入力シート(１シート目)の最大行と列取得（エクセルでの位置）
            maxDataPoint = this.getMaxData(xlsxCreator, listSheetno);


            // 入力シートをもとに、数式を含めた加工シートの作成
            newSheetNm = fileNm + "_" + nonewsheetno.ToString(); ;
            // The sheet is added at the end, so its index is SheetCount - 1; making it current
            // before setting SheetName names the new sheet and not the source.
            xlsxCreator.AddSheet(1);
            newsheet = xlsxCreator.SheetCount - 1;
            xlsxCreator.SheetNo = newsheet;
            xlsxCreator.SheetName = newSheetNm;


            // 書込先シートのヘーダー部分を生成
            // 連番NO
            xlsxCreator.Pos(0, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            // Captions go in row HEADER_ROW - 3 (sheet row 3), each with the parent's no-edit
            // fill, a width and a border. Columns follow the COL enum: 0 serial, 1 element code, 2
            // cost category, 3 bugakari, 4 hierarchy code, 5 name, 6 spec, 7 quantity, 8 unit, 9
            // unit price, 10 amount, 11 list price, 12 to 14 notes, 15 calculated amount, 16
            // difference, 17 and 18 byte counts.
            xlsxCreator.Pos(0, HEADER_ROW-3).Value = "連番";
            xlsxCreator.Pos(0, HEADER_ROW-3).ColWidth = 5;

            this.setBorder(xlsxCreator.Pos(0, HEADER_ROW-3).Attr);

            // 階層CD
            xlsxCreator.Pos(4, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(4, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAISO + "CD";
            xlsxCreator.Pos(4, HEADER_ROW-3).ColWidth = 6.1;
            this.setBorder(xlsxCreator.Pos(4, HEADER_ROW-3).Attr);

            // 定型CD
            xlsxCreator.Pos(1, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(1, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.CMP_YOSO_CD;
            xlsxCreator.Pos(1, HEADER_ROW-3).ColWidth = 7.8;
            this.setBorder(xlsxCreator.Pos(1, HEADER_ROW-3).Attr);

            // 工数種別
            xlsxCreator.Pos(2, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(2, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSU_SHUBETSU_1;
            xlsxCreator.Pos(2, HEADER_ROW-3).ColWidth = 8.3;
            this.setBorder(xlsxCreator.Pos(2, HEADER_ROW-3).Attr);

            // 歩掛（該当）
            xlsxCreator.Pos(3, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(3, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BUGAKARI;
            xlsxCreator.Pos(3, HEADER_ROW-3).ColWidth = 6.5;
            this.setBorder(xlsxCreator.Pos(3, HEADER_ROW-3).Attr);

            // 名称
            xlsxCreator.Pos(5, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(5, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            xlsxCreator.Pos(5, HEADER_ROW-3).ColWidth =32.9;
            this.setBorder(xlsxCreator.Pos(5, HEADER_ROW-3).Attr);

            // 規格
            xlsxCreator.Pos(6, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(6, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            xlsxCreator.Pos(6, HEADER_ROW-3).ColWidth = 32.9;
            this.setBorder(xlsxCreator.Pos(6, HEADER_ROW-3).Attr);

            // 数量
            xlsxCreator.Pos(7, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(7, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SURYO;
            xlsxCreator.Pos(7, HEADER_ROW-3).ColWidth = 8.3;
            this.setBorder(xlsxCreator.Pos(7, HEADER_ROW-3).Attr);

            // 単位
            xlsxCreator.Pos(8, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(8, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANI;
            xlsxCreator.Pos(8, HEADER_ROW-3).ColWidth = 4.5;
            this.setBorder(xlsxCreator.Pos(8, HEADER_ROW-3).Attr);

            // 単価
            xlsxCreator.Pos(9, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(9, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TANKA;
            xlsxCreator.Pos(9, HEADER_ROW-3).ColWidth = 12;
            this.setBorder(xlsxCreator.Pos(9, HEADER_ROW-3).Attr);

            // 金額
            xlsxCreator.Pos(10, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(10, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU;
            xlsxCreator.Pos(10, HEADER_ROW-3).ColWidth = 12.5;
            this.setBorder(xlsxCreator.Pos(10, HEADER_ROW-3).Attr);

            //定価
            xlsxCreator.Pos(11, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(11, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEIKA_KG;
            xlsxCreator.Pos(11, HEADER_ROW-3).ColWidth = 12;
            this.setBorder(xlsxCreator.Pos(11, HEADER_ROW-3).Attr);

            //備考1
            xlsxCreator.Pos(12, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(12, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO;
            xlsxCreator.Pos(12, HEADER_ROW-3).ColWidth = 8.3;
            this.setBorder(xlsxCreator.Pos(12, HEADER_ROW-3).Attr);

            //備考2
            xlsxCreator.Pos(13, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(13, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO + "2";
            xlsxCreator.Pos(13, HEADER_ROW-3).ColWidth = 8.3;
            this.setBorder(xlsxCreator.Pos(13, HEADER_ROW-3).Attr);

            //備考3
            xlsxCreator.Pos(14, HEADER_ROW-3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(14, HEADER_ROW-3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_BIKO + "3";
            xlsxCreator.Pos(14, HEADER_ROW-3).ColWidth = 8.3;
            this.setBorder(xlsxCreator.Pos(14, HEADER_ROW-3).Attr);

            // 計算金額　15　作成のみ
            xlsxCreator.Pos(15, HEADER_ROW - 3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(15, HEADER_ROW - 3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEISAN_KG;
            xlsxCreator.Pos(15, HEADER_ROW - 3).ColWidth = 12.5;
            this.setBorder(xlsxCreator.Pos(15, HEADER_ROW - 3).Attr);

            // 差額　16　作成のみ
            xlsxCreator.Pos(16, HEADER_ROW - 3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(16, HEADER_ROW - 3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAGAKU;
            xlsxCreator.Pos(16, HEADER_ROW - 3).ColWidth = 13;
            this.setBorder(xlsxCreator.Pos(16, HEADER_ROW - 3).Attr);

            // 名称の文字数　17　作成のみ
            xlsxCreator.Pos(17, HEADER_ROW - 3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(17, HEADER_ROW - 3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISHO;
            xlsxCreator.Pos(17, HEADER_ROW - 3).ColWidth = 4.5;
            this.setBorder(xlsxCreator.Pos(17, HEADER_ROW - 3).Attr);

            // 規格の文字数　18　作成のみ
            xlsxCreator.Pos(18, HEADER_ROW - 3).Attr.BackColor2 = Win.xlkako_noedit_color;
            xlsxCreator.Pos(18, HEADER_ROW - 3).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KIKAKU;
            xlsxCreator.Pos(18, HEADER_ROW - 3).ColWidth = 4.5;
            this.setBorder(xlsxCreator.Pos(18, HEADER_ROW - 3).Attr);

            // 名称・規格の各Byteセット
            xlsxCreator.Pos(17, HEADER_ROW - 4).Value = this.retsuState.tMeishoByteSize_str;
            // Row HEADER_ROW - 4 (row 1) receives the byte-limit texts exactly as entered, above
            // the byte-count columns.
            xlsxCreator.Pos(18, HEADER_ROW - 4).Value = this.retsuState.tKikakuByteSize_str;

            // int.TryParse overwrites these with its result, which is 0 for text that isn't an
            // integer; a 0 limit makes Mojiseigen return without inserting rows.
            int meiByteSize = 32;
            int kiByteSize = 32;
            int kaishi_num = 0;

            int.TryParse(this.retsuState.tMeishoByteSize_str, out meiByteSize);
            int.TryParse(this.retsuState.tKikakuByteSize_str, out kiByteSize);
            // Same conversion as isColEmpty but from the snapshot: one-based text to zero-based
            // lineStart, with 0 for values below 1 or non-numeric text. It must run before the
            // serial numbers and the copy helpers, which all start from lineStart.
            if (int.TryParse(this.retsuState.tMeisaiKaishi_str, out kaishi_num))
            {
                if (kaishi_num < 1)
                {
                    kaishi_num = 0;
                }
                else
                {
                    kaishi_num -= 1;
                }

                this.lineStart = kaishi_num;
            }
            else
            {
                this.lineStart = 0;
            }
            // 連番のセット
            this.setRenban(0, xlsxCreator, newsheet, maxDataPoint);

            // 対象シートのコピー
            var pitem = this.retsuState.bKaisoNo_str;
            // Each field follows one pattern: the chosen letter plus HEADER_ROW forms an address
            // such as "C5" whose X is the source column, and that column is copied into the
            // field's fixed output column; a null or blank choice writes empty bordered cells
            // instead, so every output row is bordered from column 0 to 14. Hierarchy code,
            // bugakari and the numeric fields use copyDataForNum, name and spec use
            // copyDataForMeiKikaku, the rest copyData.
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 4, xlsxCreator, listSheetno, newsheet, maxDataPoint, "");
                }
                else
                {
                    this.setBlankCell(4, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(4, xlsxCreator, newsheet, maxDataPoint);
            }


            pitem = this.retsuState.bTeikake_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyData(excelpoint.X, 1, xlsxCreator, listSheetno, newsheet, maxDataPoint);
                }
                else
                {
                    this.setBlankCell(1, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(1, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bKosuShubetsu_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyData(excelpoint.X, 2, xlsxCreator, listSheetno, newsheet, maxDataPoint);
                }
                else
                {
                    this.setBlankCell(2, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(2, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bBugakari_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 3, xlsxCreator, listSheetno, newsheet, maxDataPoint, "");
                }
                else
                {
                    this.setBlankCell(3, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(3, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bMeisho_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForMeiKikaku(excelpoint.X, 5, xlsxCreator, listSheetno, newsheet, maxDataPoint, meiByteSize);
                }
                else
                {
                    this.setBlankCell(5, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(5, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bKikaku_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForMeiKikaku(excelpoint.X, 6, xlsxCreator, listSheetno, newsheet, maxDataPoint, kiByteSize);
                }
                else
                {
                    this.setBlankCell(6, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(6, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bSuryo_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 7, xlsxCreator, listSheetno, newsheet, maxDataPoint, EXCEL_NUM_FORMAT1);
                }
                else
                {
                    this.setBlankCell(7, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(7, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bTani_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyData(excelpoint.X, 8, xlsxCreator, listSheetno, newsheet, maxDataPoint);
                }
                else
                {
                    this.setBlankCell(8, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(8, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bTanka_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 9, xlsxCreator, listSheetno, newsheet, maxDataPoint, EXCEL_NUM_FORMAT1);
                }
                else
                {
                    this.setBlankCell(9, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(9, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bKingaku_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 10, xlsxCreator, listSheetno, newsheet, maxDataPoint, EXCEL_NUM_FORMAT1);
                }
                else
                {
                    this.setBlankCell(10, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(10, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bTeika_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyDataForNum(excelpoint.X, 11, xlsxCreator, listSheetno, newsheet, maxDataPoint, EXCEL_NUM_FORMAT1);
                }
                else
                {
                    this.setBlankCell(11, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(11, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bBiko1_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyData(excelpoint.X, 12, xlsxCreator, listSheetno, newsheet, maxDataPoint);
                }
                else
                {
                    this.setBlankCell(12, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(12, xlsxCreator, newsheet, maxDataPoint);
            }

            pitem = this.retsuState.bBiko2_str;
            if (pitem != null)
            {
                if (!string.IsNullOrEmpty(pitem))
                {
                    hanni1 = pitem + HEADER_ROW.ToString();
                    Point excelpoint = ExcelUtility.Alphabet2Point(hanni1);
                    this.copyData(excelpoint.X, 13, xlsxCreator, listSheetno, newsheet, maxDataPoint);
                }
                else
                {
                    this.setBlankCell(13, xlsxCreator, newsheet, maxDataPoint);
                }
            }
            else
            {
                this.setBlankCell(13, xlsxCreator, newsheet, maxDataPoint);
            }

            // The note 3 column joins several source columns, so it depends on the list of
            // selected letters rather than one value.
            if (this.retsuState.bBiko3_lst.Count > 0)
            {
                this.copyDataBiko3(14, xlsxCreator, listSheetno, newsheet, maxDataPoint);
            }
            else
            {
                this.setBlankCell(14, xlsxCreator, newsheet, maxDataPoint);
            }
            // Re-read after copying because the new sheet's extent now comes from the written
            // rows; Mojiseigen walks up from this last row.
            maxDataPoint = this.getMaxData(xlsxCreator, newsheet);

            // cMojiCheck_chk is a bool?, so a null check box state skips row insertion just as
            // false does.
            if (this.retsuState.cMojiCheck_chk == true)
            {
                this.Mojiseigen(xlsxCreator, newsheet, maxDataPoint, meiByteSize, kiByteSize);
            }

            // Read again because Mojiseigen may have inserted rows, which the formulas and totals
            // must cover.
            maxDataPoint = this.getMaxData(xlsxCreator, newsheet);
            // 数式のセット
            this.setFormula(xlsxCreator, newsheet, maxDataPoint, meiByteSize, kiByteSize);

            // 合計行
            // 金額
            xlsxCreator.Pos(10, 0).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KINGAKU + "計";
            // Each total puts its label in row 0 and a SUM in row 1 over its column from
            // HEADER_ROW - 2, the first data row, to the last row. Example: with a last row index
            // of 12, the amount total spans zero-based rows 3 to 12 of column 10.
            Point cellA7 = new Point(10, HEADER_ROW - 2);
            hanni1 = ExcelUtility.Point2Alphabet(cellA7);
            Point cellA8 = new Point(10, maxDataPoint.Y);
            hanni2 = ExcelUtility.Point2Alphabet(cellA8);
            
            xlsxCreator.Pos(10, 1).Value = "=SUM(" + hanni1 + ":" + hanni2 + ")"; ;
            xlsxCreator.Pos(10, 1).Attr.Format = EXCEL_NUM_FORMAT1;
            xlsxCreator.Pos(10, 1).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;

            // 計算金額
            xlsxCreator.Pos(15, 0).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEISAN_KG + "計";
            cellA7 = new Point(15, HEADER_ROW - 2);
            hanni1 = ExcelUtility.Point2Alphabet(cellA7);
            cellA8 = new Point(15, maxDataPoint.Y);
            hanni2 = ExcelUtility.Point2Alphabet(cellA8);
            xlsxCreator.Pos(15, 1).Value = "=SUM(" + hanni1 + ":" + hanni2 + ")";
            xlsxCreator.Pos(15, 1).Attr.Format = EXCEL_NUM_FORMAT1;
            xlsxCreator.Pos(15, 1).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;

            //差額
            xlsxCreator.Pos(16, 0).Value = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAGAKU + "計";
            cellA7 = new Point(16, HEADER_ROW - 2);
            cellA7 = new Point(16, HEADER_ROW - 2);
            hanni1 = ExcelUtility.Point2Alphabet(cellA7);
            cellA8 = new Point(16, maxDataPoint.Y);
            hanni2 = ExcelUtility.Point2Alphabet(cellA8);
            xlsxCreator.Pos(16, 1).Value = "=SUM(" + hanni1 + ":" + hanni2 + ")";
            xlsxCreator.Pos(16, 1).Attr.Format = EXCEL_NUM_FORMAT1;
            xlsxCreator.Pos(16, 1).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;

            // 99999 is only a starting value; chk_overbyte_flg receives it by reference, and its
            // return decides whether the loop below passes columns 5 and 6 to bytefomulaset.
            int meiByte = 99999;
            int kiByte = 99999;
            bool mei_overbyte = false;
            bool ki_overbyte = false;
            mei_overbyte = Win.chk_overbyte_flg(xlsxCreator, 17, newsheet, ref meiByte);
            ki_overbyte = Win.chk_overbyte_flg(xlsxCreator, 18, newsheet, ref kiByte);
            // 名称・規格欄のバイト数が超えているか
            maxDataPoint = this.getMaxData(xlsxCreator, newsheet);
            // Only rows from HEADER_ROW - 2 down are data rows; rows above hold totals and
            // captions. Byte counts use Shift_JIS, as in Mojiseigen and set_overbytecolor, and a
            // null cell counts as 0.
            for (int i = 0; i <= maxDataPoint.Y; i++)
            {
                if (mei_overbyte == true && i >= HEADER_ROW - 2)
                {
                    object meicel = xlsxCreator.Pos(5, i).Value;
                    double mei_count = meicel == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(meicel.ToString());

                    Win.bytefomulaset(xlsxCreator, i, 5, 17, meicel, mei_count, (double)meiByte, (XlsxCreator)null);
                }
                if (ki_overbyte == true && i >= HEADER_ROW - 2)
                {
                    object kicel = xlsxCreator.Pos(6, i).Value;
                    double ki_count = kicel == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(kicel.ToString());
                    Win.bytefomulaset(xlsxCreator, i, 6, 18, kicel, ki_count, (double)kiByte, (XlsxCreator)null);
                }

            }

            // The font is set over the whole used range at the end, so rows inserted by Mojiseigen
            // are included.
            xlsxCreator.Pos(CELL_A1.X, CELL_A1.Y, maxDataPoint.X, maxDataPoint.Y).Attr.FontName = FONT_NAME_MEIRYO_UI;
            // Read back from the book after the sheet was named, and kept in the public property.
            this.newSheetNm = xlsxCreator.SheetName;
            // Closed with true, unlike the scan in autoColSet_Click, which passes false.
            xlsxCreator.CloseBook(true);
            return isok;
        }

        /// <summary>
        /// 指定列を入力シートから加工シートに転記
        /// </summary>
        /// <param name="fromColIdx"></param>
        /// <param name="toColIdx"></param>
        /// <param name="xl"></param>
        /// <param name="fromNo"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void copyData(int fromColIdx, int toColIdx, XlsxCreator xl, int fromNo, int toNum, Point maxDataPoint)
        {
            // 転記先が１行目からなので連番を１列目から
            int insrow = 3;
            // Copies column fromColIdx of sheet fromNo, rows lineStart to maxDataPoint.Y, into
            // column toColIdx of sheet toNum from row 3 down. The current sheet is switched on
            // each row because Pos addresses the current sheet. Null values and whitespace-only
            // strings become empty cells.
            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                // 入力シートから編集シートにセットする
                xl.SheetNo = fromNo;
                var cell = xl.Pos(fromColIdx, i);
                var attrindex = cell.AttrNo;
                var item = cell.Value;

                xl.SheetNo = toNum;
                if (item is null)
                {
                    xl.Pos(toColIdx, insrow).Str = (string)null;
                }
                else if (item is string && string.IsNullOrWhiteSpace(item as string))
                {
                    xl.Pos(toColIdx, insrow).Str = (string)null;
                }
                else
                {
                    xl.Pos(toColIdx, insrow).Value = item;
                }
                // Format "@" makes each copied cell a text cell in Excel, and every cell also gets
                // a border.
                xl.Pos(toColIdx, insrow).Attr.Format = "@";

                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// 指定列(単価表：単価、金額、定価)を入力シートから加工シートに転記(書式は数値で、それ以外はnull)
        /// </summary>
        /// <param name="fromColIdx"></param>
        /// <param name="toColIdx"></param>
        /// <param name="xl"></param>
        /// <param name="fromNo"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void copyDataForNum(int fromColIdx, int toColIdx, XlsxCreator xl, int fromNo, int toNum, Point maxDataPoint, string strFormat)
        {
            // Same row mapping as copyData, but values that parse as double are written as
            // numbers, so under a culture using commas as thousands separators "1,234" becomes
            // 1234; other non-null values are written unchanged and null becomes an empty cell.
            // Each cell then gets strFormat, right alignment and a border.
            int insrow = 3;

            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                // 連番のすぐ下の行からセットする
                xl.SheetNo = fromNo;
                var cell = xl.Pos(fromColIdx, i);
                var attrindex = cell.AttrNo;
                var item = cell.Value;
                xl.SheetNo = toNum;

                if (item != null)
                {
                    double value;

                    if (double.TryParse(item.ToString(), out value))
                    {
                        xl.Pos(toColIdx, insrow).Value = value;
                    }
                    else
                    {
                        xl.Pos(toColIdx, insrow).Value = (item == (object)String.Empty) ? null : item;
                    }
                }
                else
                {
                    xl.Pos(toColIdx, insrow).Str = (string)null;
                }

                xl.Pos(toColIdx, insrow).Attr.Format = strFormat;
                xl.Pos(toColIdx, insrow).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;

                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// 指定列(単価表：名称、規格)を入力シートから加工シートに転記
        /// （文字列以外は数値のみ文字列として転記）
        /// </summary>
        /// <param name="fromColIdx"></param>
        /// <param name="toColIdx"></param>
        /// <param name="xl"></param>
        /// <param name="fromNo"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void copyDataForMeiKikaku(int fromColIdx, int toColIdx, XlsxCreator xl, int fromNo, int toNum, Point maxDataPoint, int byteSize)
        {
            // 転記先が１行目からなので連番を１列目から
            int insrow = 3;

            // Same row mapping; non-empty strings are copied as text, and anything else goes
            // through getNumericString, so int, double and decimal values become their ToString
            // text and any other type becomes an empty cell. No format is set, unlike copyData.
            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                // 入力シートから編集シートにセットする
                xl.SheetNo = fromNo;
                var cell = xl.Pos(fromColIdx, i);
                var attrindex = cell.AttrNo;
                var item = cell.Value;

                xl.SheetNo = toNum;
                if (item as string != null && !string.IsNullOrEmpty(item as string))
                {
                    xl.Pos(toColIdx, insrow).Value = item.ToString();
                }
                else
                {
                    xl.Pos(toColIdx, insrow).Str = getNumericString(item);
                }

                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// 数値型かどうかを判定(string型は数値型でないと判定し、設定しない仕様)
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private string getNumericString(object value)
        {
            try
            {
                // Returns ToString text only for boxed int, double or decimal; null and every
                // other type give null, which the caller writes as an empty cell.
                if (value == null)
                {
                    return null;
                }

                if (value is int || value is double || value is decimal)
                {
                    return value.ToString();
                }
            }
            catch (Exception)
            {
                return null;
            }

            return null;
        }

        /// <summary>
        /// 「備考３」を該当セルに転記
        /// </summary>
        /// <param name="toColIdx"></param>
        /// <param name="xl"></param>
        /// <param name="fromNo"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void copyDataBiko3(int toColIdx, XlsxCreator xl, int fromNo, int toNum, Point maxDataPoint)
        {
            // For each source row, joins the values of every letter selected in the note 3 box, in
            // selection order, with no separator. Example: B = "abc" and D = 12 on a row give
            // "abc12"; if all are null or empty the output cell is left empty. Blank entries are
            // dropped first so they never become addresses.
            List<string> copyTo = new List<string>();

            foreach (object item2 in this.retsuState.bBiko3_lst)
            {
                if (!string.IsNullOrEmpty(item2 as string))
                {
                    copyTo.Add(item2 as string);
                }
            }

            // 転記先が１行目からなので連番を１列目から
            int insrow = 3;

            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                // 入力シートから編集シートにセットする
                xl.SheetNo = fromNo;

                var sobjstr = string.Empty;
                foreach(string item2 in copyTo)
                {
                    // The letter plus HEADER_ROW forms an address whose X is the source column;
                    // its row part is ignored.
                    Point point = ExcelUtility.Alphabet2Point(item2 + HEADER_ROW.ToString());

                    var cell = xl.Pos(point.X, i);
                    var item = cell.Value;

                    if (item != null)
                    {
                        sobjstr += item.ToString();
                    }
                }

                xl.SheetNo = toNum;

                if (!string.IsNullOrEmpty(sobjstr))
                {
                    xl.Pos(toColIdx, insrow).Value = sobjstr;
                }
                else
                {
                    xl.Pos(toColIdx, insrow).Str = (string)null;
                }

                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// 金額系のセルにて、セルを空値にする
        /// </summary>
        /// <param name="toColIdx"></param>
        /// <param name="xl"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void setBlankCell(int toColIdx, XlsxCreator xl, int toNum, Point maxDataPoint)
        {
            // 転記先が１行目からなので連番を１列目から
            xl.SheetNo = toNum;
            // Writes empty bordered cells in toColIdx for as many output rows as the copy helpers
            // fill, so skipped fields still line up with the serial column.
            int insrow = 3;

            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                xl.Pos(toColIdx, insrow).Str = (string)null;
                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// 加工シートに連番をセット
        /// </summary>
        /// <param name="xl"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void setRenban(int toColIdx, XlsxCreator xl, int toNum, Point maxDataPoint)
        {
            // 転記先が１行目からなので連番を１列目から
            xl.SheetNo = toNum;
            int insrow = 3;

            // 明細開始行指定時の連番に1をセット
            for (int i = lineStart; i <= maxDataPoint.Y; i++)
            {
                // Numbers start at 1 on the first copied row whatever lineStart is. Example:
                // lineStart 4 puts 1 in output row 3, 2 in row 4, and so on up to maxDataPoint.Y -
                // 3.
                xl.Pos(toColIdx, insrow).Value = i + 1 - lineStart;
                this.setBorder(xl.Pos(toColIdx, insrow).Attr);
                insrow++;
            }
        }

        /// <summary>
        /// セルの枠線をセット
        /// </summary>
        /// <param name="cell"></param>
        private void setBorder(CellAttr cell)
        {
            // Thin black lines on all four sides, applied to every caption and data cell this
            // class writes.
            cell.LineBottom(BorderStyle.Thin, xlColor.Black);
            cell.LineLeft(BorderStyle.Thin, xlColor.Black);
            cell.LineRight(BorderStyle.Thin, xlColor.Black);
            cell.LineTop(BorderStyle.Thin, xlColor.Black);
        }

        /// <summary>
        /// 数式のセット
        /// </summary>
        /// <param name="xl"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        private void setFormula(XlsxCreator xl, int toNum, Point maxDataPoint, int meibyteSize, int kibyteSize)
        {
            string excelcel = string.Empty;
            string hanni1 = string.Empty;
            string hanni2 = string.Empty;
            Point pf = new Point();
            xl.SheetNo = toNum;
            // Adds per-row formulas from the first data row to maxDataPoint.Y; xlsline stays equal
            // to i and is the row actually written. Column 15 multiplies columns 7 and 9 of the
            // row, column 16 subtracts column 10 from column 15, and columns 17 and 18 take LENB,
            // the byte length, of columns 5 and 6.
            int xlsline = HEADER_ROW - 2;
            // 数式及び数値設定する(for文で行数まわす）
            for (int i = xlsline; i <= maxDataPoint.Y; i++)
            {
                // ① 定価計算(定価×数量)
                excelcel = string.Empty;
                pf = new Point( 7, xlsline);// 数量
                hanni1 = ExcelUtility.Point2Alphabet(pf);
                pf = new Point( 9, xlsline);// 定価
                hanni2 = ExcelUtility.Point2Alphabet(pf);

                // Example: quantity 3 and 1,500 in column 9 give 4,500 in column 15; if either
                // cell holds text, IFERROR shows an empty string instead of an error.
                excelcel = "=IFERROR(" + hanni1 + "*" + hanni2 + ",\"\")";

                xl.Pos(15, xlsline).Func(excelcel, (object)null);
                xl.Pos(15, xlsline).Attr.BackColor2 = Win.xlkako_noedit_color;
                xl.Pos(15, xlsline).Attr.Format = EXCEL_NUM_FORMAT1;
                xl.Pos(15, xlsline).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                this.setBorder(xl.Pos(15, xlsline).Attr);

                // ② 差額計算(計算金額－金額)
                pf = new Point( 10, xlsline);// 金額
                hanni1 = ExcelUtility.Point2Alphabet(pf);

                pf = new Point( 15, xlsline);//計算金額
                hanni2 = ExcelUtility.Point2Alphabet(pf);

                // A blank calculated amount counts as 0. Example: calculated 4,500 and amount
                // 4,000 give 500; a blank calculated amount with amount 4,000 gives -4,000, shown
                // in red by EXCEL_NUM_FORMAT1.
                excelcel = "=IFERROR(IF(" + hanni2 + "=\"\",0," + hanni2 + ")-" + hanni1 + ",\"\")";
                xl.Pos(16, xlsline).Func(excelcel, (object)null);
                xl.Pos(16, xlsline).Attr.BackColor2 = Win.xlkako_noedit_color;
                xl.Pos(16, xlsline).Attr.Format = EXCEL_NUM_FORMAT1;
                xl.Pos(16, xlsline).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                this.setBorder(xl.Pos(16, xlsline).Attr); ;

                // ③ 名称欄の文字数計算
                pf = new Point( 5, xlsline);
                hanni1 = ExcelUtility.Point2Alphabet(pf);
                excelcel = "=LENB(" + hanni1 + ")";
                xl.Pos(17, xlsline).Func(excelcel, (object)null);
                // Colors the byte-count cell from the name's Shift_JIS byte count computed in C#
                // here, not from the LENB result, so the color reflects the value as written.
                this.set_overbytecolor(xl, xlsline, 5, 17, meibyteSize);

                xl.Pos(17, xlsline).Attr.Format = EXCEL_NUM_FORMAT3;
                xl.Pos(17, xlsline).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
               this.setBorder(xl.Pos(17, xlsline).Attr);
                
                // ④ 規格欄の文字数計算
                pf = new Point( 6, xlsline);
                hanni1 = ExcelUtility.Point2Alphabet(pf);
                excelcel = "=LENB(" + hanni1 + ")";
                xl.Pos(18, xlsline).Func(excelcel, (object)null);
                this.set_overbytecolor(xl, xlsline, 6, 18, kibyteSize);
                xl.Pos(18, xlsline).Attr.Format = EXCEL_NUM_FORMAT3;
                xl.Pos(18, xlsline).Attr.HorizontalAlignment = JalvoRia.ExcelCreator.HorizontalAlignment.Right;
                this.setBorder(xl.Pos(18, xlsline).Attr);
                xlsline++;
            }
        }

        /// <summary>
        /// エクセルの最大データと最大領域を求める
        /// </summary>
        /// <param name="excelCreator"></param>
        /// <param name="sheetno"></param>
        private Point getMaxData(XlsxCreator excelCreator, int sheetno)
        {
            excelCreator.SheetNo = sheetno;

            // Makes sheetno the current sheet, which autoColSet_Click relies on for its Pos reads,
            // and returns the larger of the data extent and the area extent on each axis
            // separately. Example: data to (5, 40) and area to (8, 30) give (8, 40).
            Point dataPoint = excelCreator.GetMaxData(MaxEndPoint.LEFT_TOP);
            Point maxPrintPoint = excelCreator.GetMaxArea(MaxEndPoint.LEFT_TOP);

            return new Point()
            {
                X = dataPoint.X > maxPrintPoint.X ? dataPoint.X : maxPrintPoint.X,
                Y = dataPoint.Y > maxPrintPoint.Y ? dataPoint.Y : maxPrintPoint.Y
            };
        }

        /// <summary>
        /// 指定文字数を超える場合は切り捨てる
        /// </summary>
        /// <param name="input"></param>
        /// <param name="maxLength"></param>
        /// <returns></returns>
        public static string LimitByteLength(string input, int maxLength)
        {
            // Keeps the longest prefix whose UTF-8 byte count is within maxLength, re-encoding the
            // prefix from the start at each step. Example: three kana of 3 bytes each with
            // maxLength 7 give the first two (6 bytes). Unlike the rest of the class it counts
            // UTF-8, not Shift_JIS.
            return new string(input.TakeWhile((c, i) => Encoding.UTF8.GetByteCount(input.Substring(0, i + 1)) <= maxLength).ToArray());
        }

        /// <summary>
        /// 文字数制限
        /// </summary>
        /// <param name="xl"></param>
        /// <param name="toNum"></param>
        /// <param name="maxDataPoint"></param>
        /// <param name="meibyteSize"></param>
        /// <param name="kibyteSize"></param>
        private void Mojiseigen(XlsxCreator xl, int toNum, Point maxDataPoint,
            int meibyteSize, int kibyteSize)
        {
            // Inserts extra rows under each row whose name or spec exceeds its Shift_JIS byte
            // limit, and fills them yellow. Both limits must be positive, which also keeps the
            // divisions below away from zero.
            int headrow = HEADER_ROW - 2;
            if (meibyteSize <= 0 ||
              kibyteSize <= 0)
            {
                return;
            }

            xl.SheetNo = toNum;

            // Walks from the last row up to the first data row, so rows inserted below a row never
            // shift rows not yet visited.
            for (Int32 row = maxDataPoint.Y; row >= headrow; row--)
            {

                var meidatum = xl.Pos(5, row).Value;
                var kidatum = xl.Pos(6, row).Value;

                // Null cells count as 0 bytes, so empty rows never trigger an insertion.
                Int32 meibyte = meidatum == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(meidatum.ToString());
                Int32 kibyte = kidatum == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(kidatum.ToString());

                if (meibyte > meibyteSize || kibyte > kibyteSize)
                {
                    // The number of rows inserted is the larger of the two quotients, rounded
                    // down. Example: a 70-byte name with a 32 limit gives 2 and a 20-byte spec
                    // gives 0, so two rows are inserted.
                    int mCnt = Convert.ToInt32(Math.Floor((double)meibyte / (double)meibyteSize));
                    int kCnt = Convert.ToInt32(Math.Floor((double)kibyte / (double)kibyteSize));
                    int maxNum = mCnt > kCnt ? mCnt : kCnt;

                    xl.RowInsert(row + 1, maxNum);

                    // The fill covers columns 0 to 14 of the new rows while borders cover 0 to 18,
                    // so the formula and count columns are bordered but not yellow.
                    xl.Pos(0, row + 1, 14, row + maxNum).Attr.BackColor2 = xlColor.Yellow;
                    this.setBorder(xl.Pos(0, row + 1, 18, row + maxNum).Attr);
                }
            }
        }

        /// <summary>
        /// 文字数制限条件付き
        /// </summary>
        /// <param name="xl"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="bytecol"></param>
        private void set_overbytecolor(XlsxCreator xl, int row, int col, int bytecol, int d)
        {
            // Only data rows, from HEADER_ROW - 2 down, are colored. The cell in column col is
            // measured in Shift_JIS bytes; more than d gives bytecol the parent's over-byte color,
            // otherwise its no-edit color. Example: 20 full-width characters are 40 bytes, over a
            // limit of 32.
            int headrow = HEADER_ROW - 2;
            if (row >= headrow)
            {
                var cell = xl.Pos(col, row).Value;
                double count = cell == null ? 0 : Encoding.GetEncoding("Shift_JIS").GetByteCount(cell.ToString());
                if (count > d)
                {// ASCII7bit かどうかはみない。 全角文字がはいったら、問答無用でバイト数＞文字数になるのだから。
                    xl.Pos(bytecol, row).Attr.BackColor2 = Win.xlkako_overbyte_color;
                }
                else
                {
                    xl.Pos(bytecol, row).Attr.BackColor2 = Win.xlkako_noedit_color;
                }
            }
        }
        #endregion === EXCEL FUNCTION ===


        #region === private sub-struct ===
        /// <summary>
        /// 処理のステータス情報保持用
        /// </summary>
        private struct retsuShiteiState
        {
            /// <summary>
            /// Plain values read by wux; the three text fields are stored as entered and parsed
            /// there.
            /// </summary>
            public string tMeisaiKaishi_str { get; set; }
            public string tMeishoByteSize_str { get; set; }
            public string tKikakuByteSize_str { get; set; }
            /// <summary>
            /// Nullable because IsChecked can be null; wux compares it with true.
            /// </summary>
            public bool? cMojiCheck_chk { get; set; }
            public string bKaisoNo_str { get; set; }
            public string bTeikake_str { get; set; }
            public string bKosuShubetsu_str { get; set; }
            public string bBugakari_str { get; set; }
            public string bMeisho_str { get; set; }
            public string bKikaku_str { get; set; }
            public string bSuryo_str { get; set; }
            public string bTani_str { get; set; }
            public string bTanka_str { get; set; }
            public string bKingaku_str { get; set; }
            public string bTeika_str { get; set; }
            public string bBiko1_str { get; set; }
            public string bBiko2_str { get; set; }
            /// <summary>
            /// Holds the note box's SelectedItems; copyDataBiko3 enumerates it as strings and skips
            /// blank entries.
            /// </summary>
            public IList bBiko3_lst { get; set; }
        }
        #endregion === private sub-struct ===

        #region === private const enum ===
        /// <summary>
        /// 列挙
        /// </summary>
        private enum COL
        {
            /// <summary>
            /// Output column positions as written by wux, from 0 for the serial number to 18 for
            /// the spec byte count.
            /// </summary>
            RENBAN = 0,
            TEI_KAKE,
            KOSU_SHUBETSU,
            BUGAKARI,
            KAISO,
            MEISHO,
            KIKAKU,
            SURYO,
            TANI,
            TANKA,
            KINGAKU,
            TEIKA,
            BIKO,
            BIKO2,
            BIKO3,
            KEISAN_KINGAKU,
            SAGAKU,
            MEISHO_SU,
            KIKAKU_SU
        }

        private enum COL_FRM
        {
            /// <summary>
            /// Same order as slots 0 to 12 of the match arrays in autoColSet_Click, with the
            /// hierarchy code at 1; notes 2 and 3 follow.
            /// </summary>
            RENBAN = 0,
            KAISO,
            TEI_KAKE,
            KOSU_SHUBETSU,
            BUGAKARI,
            MEISHO,
            KIKAKU,
            SURYO,
            TANI,
            TANKA,
            KINGAKU,
            TEIKA,
            BIKO,
            BIKO2,
            BIKO3
        }
        #endregion === private const enum ===
    }
}
