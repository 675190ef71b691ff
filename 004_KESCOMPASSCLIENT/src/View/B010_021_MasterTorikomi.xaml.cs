/*
 * Reads a master workbook chosen in an OpenFileDialog and turns each known master sheet into
 * tab-separated text. display_do runs readBook on a worker thread, then back on the calling thread
 * sets one has_ flag per sheet and lists the found sheet names. ok_Click copies the texts into a
 * new WsMstTorikomi in ExcelUDT and closes. The sheets dictionary and groupMei array carry the
 * state between these steps, so display_do must finish before ok_Click reads them. The group-name
 * sheet is read differently: four two-column blocks go into groupMei, and its dictionary entry
 * only marks that the sheet exists.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// マスタ取込：マスタExcel出力（B010_022）が書いたブックを読み、シートごとの内容を取込データにする。
    /// シートの内容は1行1行、セルをタブで区切った文字列で持つ。
    /// </summary>
    public partial class B010_021_MasterTorikomi : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// These names must match the workbook tab names exactly, because they are the keys looked
        /// up with Contains and ContainsKey.
        /// </summary>
        private const string SHEET_BUZAI_MASTER = "部材マスタ";
        private const string SHEET_TEI_KAKE_MASTER = "提出掛率マスタ";
        private const string SHEET_GRP_MEI = "グループ名他";
        private const string SHEET_BUKEN_GAIYO_BUNSEKI = "物件概要分析マスタ";
        private const string SHEET_GENTANI = "原単位マスタ";
        private const string SHEET_YOTO = "用途マスタ";
        private const string SHEET_SEKO = "施工マスタ";
        private const string SHEET_YOTO_SEKO_BUGAKARI = "用途施工別歩掛マスタ";
        private const string SHEET_KOSU_SHUBETSU_MASTER = "工数種別マスタ";
        private const string SHEET_SHUMOKU_MASTER = "種目マスタ";
        private const string SHEET_KAMOKU_MASTER = "科目マスタ";
        private const string SHEET_SAIMOKU_MASTER = "細目マスタ";
        private const string SHEET_TANI_MASTER = "単位マスタ";
        private const string SHEET_TANI_HENKAN_MASTER = "単位変換マスタ";
        private const string SHEET_ROMU_TN_MASTER = "労務単価マスタ";
        private const string SHEET_YAKAN_KBN = "夜間区分";
        private const string SHEET_KINGAKU_TAISHOGAI = "金額対象外区分";
        private const string SHEET_ISSHIKI_SHUYAKU = "一式物集約";
        private const string SHEET_KAISO_HASU = "階層端数調整マスタ";

        /// <summary>グループ名他シートのデータ開始行（0始まり）と4ブロック（8600/8610/8620/8630）の開始列</summary>
        private const int GRP_MEI_FIRST_ROW = 7;
        /// <summary>
        /// Each block spans its start column and the next one, so these give the column pairs 1–2,
        /// 4–5, 7–8 and 10–11.
        /// </summary>
        private static readonly int[] GRP_MEI_COLUMNS = { 1, 4, 7, 10 };

        private readonly string filePath;
        /// <summary>
        /// Maps each found sheet name to its text; a name is absent when the workbook had no such
        /// sheet.
        /// </summary>
        private readonly Dictionary<string, string> sheets = new Dictionary<string, string>();
        /// <summary>
        /// Holds one text per group block, in GRP_MEI_COLUMNS order; entries stay null when the
        /// group sheet is absent.
        /// </summary>
        private readonly string[] groupMei = new string[4];

        /// <summary>読み込んだ取込データ（取込を押すまでnull）</summary>
        public WsMstTorikomi ExcelUDT { get; private set; }

        /// <summary>選択したExcelファイル名</summary>
        public string currentExcelFile { get; private set; }

        public bool has_Buzai_Mst { get; private set; }
        public bool has_TeiShutsuKakeritsu_Mst { get; private set; }
        public bool has_GrpMeiTa { get; private set; }
        public bool has_BukenGaiyoBunseki_Mst { get; private set; }
        public bool has_Gentani_Mst { get; private set; }
        public bool has_Yoto_Mst { get; private set; }
        public bool has_Seko_Mst { get; private set; }
        public bool has_YotoSekoBugakari_Mst { get; private set; }
        public bool has_KosuShubetsu_Mst { get; private set; }
        public bool has_Shumoku_Mst { get; private set; }
        public bool has_Tani_Mst { get; private set; }
        public bool has_TainHenkan_Mst { get; private set; }
        public bool has_RomuTn_Mst { get; private set; }
        public bool has_YakanKbn_Mst { get; private set; }
        public bool has_KgTaishogai_Mst { get; private set; }
        public bool has_IshikiShuyaku_Mst { get; private set; }
        public bool has_KaisoHasu_Mst { get; private set; }

        public B010_021_MasterTorikomi(OpenFileDialog ofd)
        {
            InitializeComponent();
            // FileName is the full path used for reading, while SafeFileName is only the file name
            // and is what the window shows.
            filePath = ofd.FileName;
            currentExcelFile = ofd.SafeFileName;
            OkButton.Content = Display.BTN_TORIKOMI;
            CancelButton.Content = Display.BTN_CANCEL;
        }

        /// <summary>
        /// ブックを読み、マスタのシートが1つでもあれば一覧に表示してtrueを返す
        /// </summary>
        public async Task<bool> display_do()
        {
            // readBook runs on the thread pool so the window stays responsive while the workbook
            // is read; the flags and list below are set after the await.
            var found = await Task.Run(() => readBook());
            if (!found)
            {
                return false;
            }
            // Each flag is true exactly when readBook stored an entry for that sheet name,
            // including the group sheet whose entry is an empty string.
            has_Buzai_Mst = sheets.ContainsKey(SHEET_BUZAI_MASTER);
            has_TeiShutsuKakeritsu_Mst = sheets.ContainsKey(SHEET_TEI_KAKE_MASTER);
            has_GrpMeiTa = sheets.ContainsKey(SHEET_GRP_MEI);
            has_BukenGaiyoBunseki_Mst = sheets.ContainsKey(SHEET_BUKEN_GAIYO_BUNSEKI);
            has_Gentani_Mst = sheets.ContainsKey(SHEET_GENTANI);
            has_Yoto_Mst = sheets.ContainsKey(SHEET_YOTO);
            has_Seko_Mst = sheets.ContainsKey(SHEET_SEKO);
            has_YotoSekoBugakari_Mst = sheets.ContainsKey(SHEET_YOTO_SEKO_BUGAKARI);
            has_KosuShubetsu_Mst = sheets.ContainsKey(SHEET_KOSU_SHUBETSU_MASTER);
            has_Shumoku_Mst = sheets.ContainsKey(SHEET_SHUMOKU_MASTER);
            has_Tani_Mst = sheets.ContainsKey(SHEET_TANI_MASTER);
            has_TainHenkan_Mst = sheets.ContainsKey(SHEET_TANI_HENKAN_MASTER);
            has_RomuTn_Mst = sheets.ContainsKey(SHEET_ROMU_TN_MASTER);
            has_YakanKbn_Mst = sheets.ContainsKey(SHEET_YAKAN_KBN);
            has_KgTaishogai_Mst = sheets.ContainsKey(SHEET_KINGAKU_TAISHOGAI);
            has_IshikiShuyaku_Mst = sheets.ContainsKey(SHEET_ISSHIKI_SHUYAKU);
            has_KaisoHasu_Mst = sheets.ContainsKey(SHEET_KAISO_HASU);
            FileNameLabel.Content = currentExcelFile;
            // The list shows dictionary keys, so it names only sheets that were both in the
            // workbook and in readBook's name list.
            SheetList.ItemsSource = sheets.Keys.ToList();
            return true;
        }

        private bool readBook()
        {
            // Fills sheets and groupMei from the workbook and returns true if at least one known
            // sheet was recorded. An ErrorNo other than NoError after ReadBook, or any exception,
            // returns false; entries added before an exception remain in sheets.
            var names = new[] { SHEET_BUZAI_MASTER, SHEET_TEI_KAKE_MASTER, SHEET_GRP_MEI, SHEET_BUKEN_GAIYO_BUNSEKI, SHEET_GENTANI, SHEET_YOTO, SHEET_SEKO,
                                SHEET_YOTO_SEKO_BUGAKARI, SHEET_YAKAN_KBN, SHEET_KINGAKU_TAISHOGAI, SHEET_ISSHIKI_SHUYAKU, SHEET_KAISO_HASU, SHEET_KOSU_SHUBETSU_MASTER,
                                SHEET_SHUMOKU_MASTER, SHEET_KAMOKU_MASTER, SHEET_SAIMOKU_MASTER, SHEET_TANI_MASTER, SHEET_TANI_HENKAN_MASTER, SHEET_ROMU_TN_MASTER };
            var excel = new XlsxCreator();
            try
            {
                excel.ReadBook(filePath);
                if (excel.ErrorNo != ErrorNo.NoError)
                {
                    return false;
                }
                var inBook = excel.SheetNames().ToList();
                // Only names that are both in this list and in the workbook are read, in the order
                // of this list; other sheets in the workbook are ignored.
                foreach (var name in names.Where(inBook.Contains))
                {
                    // Selects the named sheet by its index before its extent and cells are read.
                    excel.SheetNo = excel.SheetNo2(name);
                    var max = excel.GetMaxData();
                    if (name == SHEET_GRP_MEI)
                    {
                        for (int i = 0; i < GRP_MEI_COLUMNS.Length; i++)
                        {
                            // Reads from 0-based row 7 down to max.Y and stops at the first row
                            // whose block start cell is empty; for example, block index 1 reads
                            // columns 4 and 5.
                            groupMei[i] = readRange(excel, GRP_MEI_FIRST_ROW, max.Y, GRP_MEI_COLUMNS[i], GRP_MEI_COLUMNS[i] + 1, true);
                        }
                        // Only marks the group sheet as present; its content is held in groupMei.
                        sheets[name] = string.Empty;
                    }
                    else
                    {
                        // Other sheets are read whole, from cell (0,0) to the extent GetMaxData
                        // reports, with blank rows kept.
                        sheets[name] = readRange(excel, 0, max.Y, 0, max.X, false);
                    }
                }
                // CloseBook(false) closes without saving, so the source workbook is not written.
                excel.CloseBook(false);
            }
            catch (Exception)
            {
                return false;
            }
            return sheets.Any();
        }

        /// <summary>
        /// 範囲の各行をタブ区切りの1行にする（stopAtBlank：先頭セルが空の行で終わる）
        /// </summary>
        private static string readRange(XlsxCreator excel, int firstRow, int lastRow, int firstCol, int lastCol, bool stopAtBlank)
        {
            var sb = new StringBuilder();
            for (int y = firstRow; y <= lastRow; y++)
            {
                // Both bounds are inclusive, so firstCol 4 and lastCol 5 give two cells per row.
                // Math.Max keeps the count at zero when lastCol is below firstCol, since
                // Enumerable.Range rejects a negative count. Convert.ToString turns a null cell
                // value into an empty string.
                var cells = Enumerable.Range(firstCol, Math.Max(lastCol - firstCol + 1, 0)).Select(x => Convert.ToString(excel.Pos(x, y).Value)).ToList();
                // With stopAtBlank, an empty or missing first cell ends the whole range, not just
                // that row.
                if (stopAtBlank && string.IsNullOrEmpty(cells.FirstOrDefault()))
                {
                    break;
                }
                // Every row, including the last, ends with CRLF, and a row of empty cells still
                // yields its tab separators.
                sb.Append(string.Join("\t", cells)).Append("\r\n");
            }
            return sb.ToString();
        }

        private string sheet(string name)
        {
            // Returns null for a sheet that was not found, so the matching WsMstTorikomi property
            // stays null.
            return sheets.TryGetValue(name, out var text) ? text : null;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // ExcelUDT is set only here, so after Cancel it remains null.
            ExcelUDT = new WsMstTorikomi
            {
                BuzaiMaster = sheet(SHEET_BUZAI_MASTER),
                TeiKakeMaster = sheet(SHEET_TEI_KAKE_MASTER),
                GroupMei_8600 = groupMei[0],
                GroupMei_8610 = groupMei[1],
                GroupMei_8620 = groupMei[2],
                GroupMei_8630 = groupMei[3],
                BukenGaiyoBunseki = sheet(SHEET_BUKEN_GAIYO_BUNSEKI),
                Gentani = sheet(SHEET_GENTANI),
                Yoto = sheet(SHEET_YOTO),
                Seko = sheet(SHEET_SEKO),
                YotoSekoBugaKari = sheet(SHEET_YOTO_SEKO_BUGAKARI),
                KosuShubetsuMaster = sheet(SHEET_KOSU_SHUBETSU_MASTER),
                ShumokuMaster = sheet(SHEET_SHUMOKU_MASTER),
                KamokuMaster = sheet(SHEET_KAMOKU_MASTER),
                SaimokuMaster = sheet(SHEET_SAIMOKU_MASTER),
                TaniMaster = sheet(SHEET_TANI_MASTER),
                TaniHenkanMaster = sheet(SHEET_TANI_HENKAN_MASTER),
                RomuTankaMaster = sheet(SHEET_ROMU_TN_MASTER),
                YakanKbnMaster = sheet(SHEET_YAKAN_KBN),
                KgTaishogaiMaster = sheet(SHEET_KINGAKU_TAISHOGAI),
                IsshikiShuyakuMaster = sheet(SHEET_ISSHIKI_SHUYAKU),
                KaisoHasuMaster = sheet(SHEET_KAISO_HASU),
            };
            Close();
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
