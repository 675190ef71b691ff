/*
 * Imports an external unit-price master from a Shift_JIS text file chosen in this window and sends
 * it to the server. judgeFileAutomatic looks only at the first line. It recognises a fixed-length
 * file by its byte count (100 or 288), or otherwise a comma-separated file by its field count (13
 * or 20), and stores the source, year, month, city code or name and csvFlg in the window's
 * properties and the bound setting. On OK, checkBeforeImport repeats that detection and
 * importFileData turns every row into UdtMstGaibuTanka objects; for the Keizai source it also
 * reads CLASS.TXT from the same folder into UdtMstGaibuTankaBunrui objects. It stamps the rows
 * with their category and city code, and writeMaster posts the lists to the service. Detection
 * must run before import, and import before the writes, because each step reads the state the
 * previous one left.
 */
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IG_CLIENT_CUSTOM;
using DM = K_ESCOMPASS_CLIENT.Resource.Display;
using SC = K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Text;
using System.Net.Http;
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using Microsoft.VisualBasic.FileIO;
using System.IO;
using MSG = K_ESCOMPASS_CLIENT.Resource.Message;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D090_010_GaibuTankaMasterImport.xaml の相互作用ロジック
    /// </summary>
    public partial class D090_010_GaibuTankaMasterImport : KXamRibbonWindow
    {
        /// <summary>
        /// The dialog filter offers .txt and .csv together; reference_Click appends an All Files
        /// entry after it.
        /// </summary>
        private const string TEXT_FILTER = "TEXT files (*.txt, *.csv)|*.txt;*.csv";
        /// <summary>
        /// Padding character and widths the class codes are brought to before they are stored:
        /// middle class to 4 characters, small and fine classes to 5, so "22" becomes "0022" and
        /// "33" becomes "00033".
        /// </summary>
        private const char ZERO = '0';
        private const int LENGTH_CHUBUNRUI_CD_MST = 4;
        private const int LENGTH_SHOBUNRUI_CD_MST = 5;
        private const int LENGTH_SAIBUNRUI_CD_MST = 5;

        /// <summary>
        /// Layout of the first (header) line of a Kensetsu fixed-length file, counted in Shift_JIS
        /// bytes. The line is 100 bytes long, bytes 70-73 hold a two-digit year followed by a
        /// two-digit month, and bytes 74-78 hold the provider city code. Data lines use byte 70 for
        /// a different item (see KENSETSU_ITEM_INFO_COLLECTION).
        /// </summary>
        private const int BYTE_COUNT_KENSETSU = 100;
        private const int INDEX_NENGETSU_KENSETSU = 70;
        private const int LENGTH_NENGETSU_KENSETSU = 4;
        private const int INDEX_YEAR_KENSETSU = 0;
        private const int LENGTH_YEAR_KENSETSU = 2;
        private const int INDEX_MONTH_KENSETSU = 2;
        private const int INDEX_TOSHI_CD_KENSETSU = 74;
        private const int LENGTH_TOSHI_CD_KENSETSU = 5;

        /// <summary>
        /// Layout of the first record of a Kensetsu CSV file, which has 13 fields and spreads
        /// digits across columns. The year is fields 3 and 4 joined, the month is field 5 plus the
        /// first character of field 6, and the city code is the rest of field 6 plus field 7.
        /// </summary>
        private const int FIELD_COUNT_KENSETSU = 13;
        private const int INDEX_YEAR_TEN_KENSETSU = 3;
        private const int INDEX_YEAR_ONE_KENSETSU = 4;
        private const int INDEX_MONTH_TEN_KENSETSU = 5;
        private const int INDEX_MONTH_ONE_COLUMN_KENSETSU = 6;
        private const int INDEX_MONTH_ONE_CHAR_KENSETSU = 0;
        private const int LENGTH_MONTH_ONE_CHAR_KENSETSU = 1;
        private const int INDEX_TOSHI_CD_TOP_COLUMN_KENSETSU = 6;
        private const int INDEX_TOSHI_CD_TOP_KENSETSU = 1;
        private const int INDEX_TOSHI_CD_REMAIN_COLUMN_KENSETSU = 7;

        /// <summary>
        /// Layout of a Keizai fixed-length line: 288 bytes, city name in bytes 0-19, four-digit
        /// year in 20-23, month in 24-25, and at byte 229 the one-byte code that chooses between
        /// KEY_SEKISAN_SHIRYO and KEYS_KENCHIKU_SEKO_TANKA.
        /// </summary>
        private const int BYTE_COUNT_KEIZAI = 288;
        private const int INDEX_TEST_STRING_KEIZAI = 229;
        private const int LENGTH_TEST_STRING_KEIZAI = 1;
        private const int INDEX_TARGET_TOSHI_NM_KEIZAI = 0;
        private const int LENGTH_TARGET_TOSHI_NM_KEIZAI = 20;
        private const int INDEX_YEAR_KEIZAI = 20;
        private const int LENGTH_YEAR_KEIZAI = 4;
        private const int INDEX_MONTH_KEIZAI = 24;
        private const int LENGTH_MONTH_KEIZAI = 2;

        /// <summary>
        /// Keizai CSV counterpart: 20 fields, city name in field 0, year-month in field 1 (the
        /// first four characters are the year, the rest the month), and the deciding code in field
        /// 15, the same position SHIBETSU_CD has in the fixed layout.
        /// </summary>
        private const int FIELD_COUNT_KEIZAI = 20;
        private const int INDEX_TEST_FIELD_KEIZAI = 15;
        private const int INDEX_TARGET_TOSHI_NM_CSV_KEIZAI = 0;
        private const int INDEX_NENGETSU_KEIZAI = 1;
        private const int INDEX_YEAR_CSV_KEIZAI = 0;
        private const int LENGTH_YEAR_CSV_KEIZAI = 4;
        private const int INDEX_MONTH_CSV_KEIZAI = 4;

        /// <summary>
        /// Fixed-length price fields carry no decimal point, so their integer value is divided by
        /// this; CSV prices are used as read.
        /// </summary>
        private const decimal HUNDRED = 100M;

        /// <summary>
        /// Codes found at the deciding position of a Keizai line: "S" selects
        /// SHUBETSU_SEKISAN_SHIRYO, any of the four in KEYS_KENCHIKU_SEKO_TANKA selects
        /// SHUBETSU_KENCHIKU_SEKO, and anything else leaves the line unrecognised.
        /// </summary>
        private const string KEY_SEKISAN_SHIRYO = "S";
        private readonly IReadOnlyCollection<string> KEYS_KENCHIKU_SEKO_TANKA = new[] { "D", "K", "J", "F" };

        private const bool FILE_SOURCE_KENSETSU = false;
        private const bool FILE_SOURCE_KEIZAI = true;
        private const bool FILE_KIND_KEIZAI_SEKISAN = false;
        private const bool FILE_KIND_KEIZAI_KENCHIKU = true;

        /// <summary>
        /// Name of the class file that must sit in the same folder as a Keizai input file.
        /// </summary>
        private const string CLASS_FILE_NM = "CLASS.TXT";
        /// <summary>
        /// Values written to GAIBU_TANKA_KBN: 1 or 2 for the Kensetsu source depending on the
        /// chosen radio button, 3 or 4 for the Keizai source depending on the detected code.
        /// </summary>
        private const int SHUBETSU_KENSETSU_BUKA = 1;
        private const int SHUBETSU_KENCHIKU_COST = 2;
        private const int SHUBETSU_SEKISAN_SHIRYO = 3;
        private const int SHUBETSU_KENCHIKU_SEKO = 4;
        /// <summary>
        /// Slices of a Kensetsu HINMOKU_CD used to derive the class codes: characters 0-1, 2-3,
        /// 4-5, and everything from 6 on.
        /// </summary>
        private const int INDEX_DAIBUNRUI_CD = 0;
        private const int LENGTH_DAIBUNRUI_CD = 2;
        private const int INDEX_CHUBUNRUI_CD = 2;
        private const int LENGTH_CHUBUNRUI_CD = 2;
        private const int INDEX_SHOBUNRUI_CD = 4;
        private const int LENGTH_SHOBUNRUI_CD = 2;
        private const int INDEX_SAIBUNRUI_CD = 6;
        /// <summary>
        /// PeekChars looks one character ahead so that the Keizai CSV loops stop at a 0x1A
        /// character before ReadFields tries to parse it as a record.
        /// </summary>
        private const int LENGTH_PEEK_CHARS = 1;
        private readonly string EOF_CHAR = Convert.ToChar(0x1a).ToString();
        /// <summary>
        /// Limits passed to CommonUtility.SplitString when a Keizai name (32) or remark (20) is
        /// divided into an upper and a lower part; only the first two parts are kept.
        /// </summary>
        private const int LINE_BYTE_LENGTH_MEISHO = 32;
        private const int LINE_BYTE_LENGTH_BIKO = 20;
        private const int INDEX_SPLIT_MEISHO_1 = 0;
        private const int INDEX_SPLIT_MEISHO_2 = 1;

        /// <summary>
        /// Byte offsets and lengths of the 12 items on a Kensetsu fixed-length data line, in the
        /// order setKensetsuBukaFields reads them. A line shorter than 96 bytes makes GetString
        /// throw on the last item.
        /// </summary>
        private readonly IReadOnlyList<Model.D000_FileImportCommon.typeRecordItemInfo> KENSETSU_ITEM_INFO_COLLECTION = new[]
        {
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "HINMOKU_CD", Index = 0, Length = 10 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "HINMEI", Index = 10 , Length = 30 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KIKAKU", Index = 40 , Length = 30 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "RYUTSU_CD", Index = INDEX_NENGETSU_KENSETSU , Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TORIHIKI_CD", Index = 71 , Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "NIWATASHI_CD", Index = 72 , Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANI_CD", Index = 73 , Length = 2 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TOSHI_CD", Index = 75 , Length = 5 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANKA_KIND", Index = 80 , Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANKA", Index = 81 , Length = 11 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KEISAI_PAGE", Index = 92 , Length = 3 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "CHUKI", Index = 95 , Length = 1 }
        };

        /// <summary>
        /// Byte layout of a Keizai fixed-length price line: 19 items in the order
        /// setKeizaiTankaFields consumes them, with the last item ending at byte 242.
        /// </summary>
        private readonly IReadOnlyList<Model.D000_FileImportCommon.typeRecordItemInfo> KEIZAI_TANKA_ITEM_INFO_COLLECTION = new[]
        {
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TAISHO_TOSHI", Index = 0, Length = 20 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "GOSU", Index = 20, Length = 6 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "SHIZAI_CD", Index = 26, Length = 12 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "HINMOKU_NM", Index = 38, Length = 48 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KIKAKU_NM", Index = 86, Length = 48 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANI_NM", Index = 134, Length = 8 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANKA", Index = 142, Length = 11 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "BIKO", Index = 153, Length = 40 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KEISAI_PAGE", Index = 193, Length = 4 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KEISAI_TOSHI_NM", Index = 197, Length = 20 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TANI_CD", Index = 217, Length = 2 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TOSHI_CD", Index = 219, Length = 5 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "CHOSA_DANKAI_CD", Index = 224, Length = 2 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "TORIHIKI_SURYO_CD", Index = 226, Length = 2 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "NIWATASHI_CD", Index = 228, Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "SHIBETSU_CD", Index = INDEX_TEST_STRING_KEIZAI, Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "BUNRUI1_CD", Index = 230, Length = 3 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "BUNRUI2_CD", Index = 233, Length = 4 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "HYO_CD", Index = 237, Length = 5 }
        };

        /// <summary>
        /// Byte layout of a CLASS.TXT line for the fixed-length Keizai import, in the order
        /// setKeizaiBunruiFields consumes them.
        /// </summary>
        private readonly IReadOnlyList<Model.D000_FileImportCommon.typeRecordItemInfo> KEIZAI_BUNRUI_ITEM_INFO_COLLECTION = new[]
        {
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "KAISO_FLG", Index = 0, Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "SHIBETSU_CD", Index = 1, Length = 1 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "BUNRUI1_CD", Index = 2, Length = 3 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "BUNRUI2_CD", Index = 5, Length = 4 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "HYO_CD", Index = 9, Length = 5 },
            new Model.D000_FileImportCommon.typeRecordItemInfo() { Name = "MEISHO", Index = 14, Length = 48 },
        };
        
        #region プロパティ
        /// <summary>
        /// View model bound to windowGrid. Its file name and radio flags are read and written both
        /// by the UI and by the detection code.
        /// </summary>
        private VmGaibuTankaMasterImportSetting setting { get; set; }
        /// <summary>
        /// Full path of CLASS.TXT beside the input file, set by checkBeforeImport.
        /// </summary>
        private string bunruiFilePath { get; set; }
        /// <summary>
        /// State left by judgeFileAutomatic: the city code from a Kensetsu header (replaced by a
        /// server lookup for Keizai), the city name from a Keizai line, year and month as text, and
        /// whether the file was read as CSV.
        /// </summary>
        private string teikyoToshiCd { get; set; }
        private string teikyoToshiNm { get; set; }
        private string year { get; set; }
        private string month { get; set; }
        private bool csvFlg { get; set; }
        /// <summary>
        /// Rows built during import. ok_Click recreates gaibuTankaListToImport and importFileData
        /// recreates bunruiListToImport before the row setters add to them.
        /// </summary>
        private IList<UdtMstGaibuTanka> gaibuTankaListToImport { get; set; }
        private IList<UdtMstGaibuTankaBunrui> bunruiListToImport { get; set; }

        #endregion

        public D090_010_GaibuTankaMasterImport()
        {
            InitializeComponent();

            // The same instance becomes the grid's DataContext, so the bindings and this code see
            // one shared set of values.
            setting = new VmGaibuTankaMasterImportSetting();
            windowGrid.DataContext = setting;
        }

        /// <summary>
        /// Window要素のテキストパターンを設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = DM.WIN_D090_010;
            inputFile.Content = DM.TXT_INPUT_FILE;
            reference.Content = DM.BTN_REFERENCE;
            fileKind.Header = DM.TXT_FILE_KIND;
            kensetsuBukaChosakai.Content = DM.TXT_KENSETSU_BUKA_CHOSAKAI;
            keizai.Content = DM.TXT_KEIZAI_CHOSAKAI;
            kensetsuBuka.Content = DM.TXT_KENSETSU_BUKA;
            kenchikuCostInf.Content = DM.TXT_KENCHIKU_COST_INF;
            sekisanShiryo.Content = DM.TXT_SEKISAN_SHIRYO;
            kenchikuSekoTanka.Content = DM.TXT_KENCHIKU_SEKO_TANKA;

            ok.Content = DM.BTN_OK;
            cancel.Content = DM.BTN_CANCEL;
        }

        /// <summary>
        /// 参照ボタンをクリックした時の動作を記述
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">呼び出し状態</param>
        private void reference_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new Microsoft.Win32.OpenFileDialog();
            // The final All Files entry lets files with other extensions still be picked.
            dialog.Filter = TEXT_FILTER + "|All Files|*.*";
            var ret = dialog.ShowDialog();
            if (ret == true)
            {
                // Detection runs as soon as a file is picked, so the source and kind radio buttons
                // reflect the file. Its result is ignored here because judgeFileAutomatic shows
                // its own errors.
                setting.FileName = dialog.FileName;
                judgeFileAutomatic();
            }
        }

        /// <summary>
        /// Decides the file's source and format from its first line and stores year, month, city
        /// and csvFlg for the import. The fixed-length test comes first; if the byte count matches
        /// neither layout, or the content check fails, the same first line is read again as CSV.
        /// Returns false after showing an error when the file can't be read, is empty, or fits no
        /// layout.
        /// </summary>
        private bool judgeFileAutomatic()
        {
            var SJIS_encode = Encoding.GetEncoding("Shift_JIS");
            // csvFlg is reset so that a file detected as fixed-length never keeps the flag from an
            // earlier file.
            csvFlg = false;

            string line;
            try
            {
                using (StreamReader sr = new StreamReader(setting.FileName, SJIS_encode))
                {
                    line = sr.ReadLine();
                }
            }
            catch(Exception ex)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // ReadLine returns null for an empty file.
            if(line == null)
            {
                MessageBox.Show(MSG.ED090_001, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // Lengths and offsets are counted in Shift_JIS bytes, not characters, because
            // double-byte characters take two bytes in the fixed layouts. The line is therefore
            // converted back to bytes before it is sliced.
            byte[] lineBytes = SJIS_encode.GetBytes(line);

            switch (lineBytes.Length)
            {
                case BYTE_COUNT_KENSETSU:
                    string nengetsuStrKensetsu = SJIS_encode.GetString(
                        bytes: lineBytes,
                        index: INDEX_NENGETSU_KENSETSU,
                        count: LENGTH_NENGETSU_KENSETSU
                        );
                    // The four header bytes at offset 70 must parse as a number; otherwise the
                    // line is not treated as a Kensetsu header and the CSV test follows.
                    int nengetsuKensetsu;
                    if (int.TryParse(nengetsuStrKensetsu, out nengetsuKensetsu))
                    {
                        // 工事部課刊
                        setting.KeizaiChosakai = false;
                        setting.KensetsuBukaChosakai = true;
                        // Characters 0-1 become the year and the remaining two the month, so for
                        // this source the stored year has two digits.
                        year = nengetsuStrKensetsu.Substring(INDEX_YEAR_KENSETSU, LENGTH_YEAR_KENSETSU);
                        month = nengetsuStrKensetsu.Substring(INDEX_MONTH_KENSETSU);
                        teikyoToshiCd = SJIS_encode.GetString(
                            bytes: lineBytes,
                            index: INDEX_TOSHI_CD_KENSETSU,
                            count: LENGTH_TOSHI_CD_KENSETSU
                            );
                        return true;
                    }
                    break;

                case BYTE_COUNT_KEIZAI:
                    // For the Keizai layout the flags are set before the code at byte 229 is
                    // examined. The city code is cleared because it will come from the server
                    // lookup.
                    setting.KensetsuBukaChosakai = false;
                    setting.KeizaiChosakai = true;
                    teikyoToshiNm = SJIS_encode.GetString(
                            bytes: lineBytes,
                            index: INDEX_TARGET_TOSHI_NM_KEIZAI,
                            count: LENGTH_TARGET_TOSHI_NM_KEIZAI
                        )
                        .TrimEnd();
                    teikyoToshiCd = null;
                    year = SJIS_encode.GetString(
                            bytes: lineBytes,
                            index: INDEX_YEAR_KEIZAI,
                            count: LENGTH_YEAR_KEIZAI
                        )
                        .TrimEnd();
                    month = SJIS_encode.GetString(
                            bytes: lineBytes,
                            index: INDEX_MONTH_KEIZAI,
                            count: LENGTH_MONTH_KEIZAI
                        )
                        .TrimEnd();
                    var testForChosaHyoKeizai = SJIS_encode.GetString(
                            bytes: lineBytes,
                            index: INDEX_TEST_STRING_KEIZAI,
                            count: LENGTH_TEST_STRING_KEIZAI
                        );
                    if (testForChosaHyoKeizai == KEY_SEKISAN_SHIRYO)
                    {
                        setting.SekisanShiryo = true;
                        return true;
                    }
                    else if (KEYS_KENCHIKU_SEKO_TANKA.Contains(testForChosaHyoKeizai))
                    {
                        setting.KenchikuSekoTanka = true;
                        return true;
                    }
                    // An unrecognised code ends the fixed-length test and falls through to the CSV
                    // test.
                    break;

                default:
                    break;
            }

            string[] fields;
            try
            {
                // Only the first record is parsed. Whitespace in fields is kept, so field contents
                // are compared exactly as written.
                using (TextFieldParser parser = new TextFieldParser(setting.FileName, SJIS_encode))
                {
                    parser.SetDelimiters(new[] { "," });
                    parser.TrimWhiteSpace = false;
                    fields = parser.ReadFields();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // ReadFields returns null when there is no record left to read.
            if (fields == null)
            {
                MessageBox.Show(MSG.ED090_001, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            switch (fields.Length)
            {
                // A 13-field first record marks a Kensetsu CSV file; unlike the fixed-length test,
                // no content check is made before accepting it.
                case FIELD_COUNT_KENSETSU:
                    // 工事部課刊
                    setting.KeizaiChosakai = false;
                    setting.KensetsuBukaChosakai = true;
                    csvFlg = true;
                    // Example: if fields 3-7 are "1", "2", "0", "945", "678", then year is "12",
                    // month is "09", and the city code is "45678".
                    year = fields[INDEX_YEAR_TEN_KENSETSU] + fields[INDEX_YEAR_ONE_KENSETSU];
                    month = fields[INDEX_MONTH_TEN_KENSETSU] + fields[INDEX_MONTH_ONE_COLUMN_KENSETSU].Substring(INDEX_MONTH_ONE_CHAR_KENSETSU,LENGTH_MONTH_ONE_CHAR_KENSETSU);
                    teikyoToshiCd = fields[INDEX_TOSHI_CD_TOP_COLUMN_KENSETSU].Substring(INDEX_TOSHI_CD_TOP_KENSETSU) + fields[INDEX_TOSHI_CD_REMAIN_COLUMN_KENSETSU];
                    return true;

                // A 20-field first record is taken as Keizai CSV, still subject to the code check
                // on field 15.
                case FIELD_COUNT_KEIZAI:
                    setting.KensetsuBukaChosakai = false;
                    setting.KeizaiChosakai = true;
                    csvFlg = true;
                    teikyoToshiNm = fields[INDEX_TARGET_TOSHI_NM_CSV_KEIZAI].TrimEnd();
                    teikyoToshiCd = null;
                    // Field 1 holds the year then the month: a six-character value gives a
                    // four-character year and a two-character month.
                    year = fields[INDEX_NENGETSU_KEIZAI].Substring(INDEX_YEAR_CSV_KEIZAI, LENGTH_YEAR_CSV_KEIZAI);
                    month = fields[INDEX_NENGETSU_KEIZAI].Substring(INDEX_MONTH_CSV_KEIZAI);

                    var testForChosaHyoKeizai = fields[INDEX_TEST_FIELD_KEIZAI];
                    if (testForChosaHyoKeizai == KEY_SEKISAN_SHIRYO)
                    {
                        setting.SekisanShiryo = true;
                        return true;
                    }
                    else if (KEYS_KENCHIKU_SEKO_TANKA.Contains(testForChosaHyoKeizai))
                    {
                        setting.KenchikuSekoTanka = true;
                        return true;
                    }
                    break;

                default:
                    break;
            }

            // Reached when neither the fixed-length nor the CSV layout matched.
            MessageBox.Show(MSG.ED090_001,DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            return false;
        }

        /// <summary>
        /// OKボタンをクリックした時の動作を記述
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">呼び出し状態</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // The steps run strictly in order and stop at the first failure, each failing step
            // having already shown its message: validation with fresh detection, user
            // confirmation, reading the file into lists, then the server writes.
            if (!checkBeforeImport()) return;

            // The confirmation shows teikyoToshiNm, year and month as left by the detection just
            // run in checkBeforeImport.
            var dialogResult = MessageBox.Show(string.Format(MSG.QD090_001, teikyoToshiNm, year, month), DM.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (dialogResult == MessageBoxResult.No) return;

            // A new list per attempt keeps rows from an earlier failed or cancelled import from
            // being sent again.
            gaibuTankaListToImport = new List<UdtMstGaibuTanka>();
            if (!await importFileData()) return;

            if (!await writeMaster()) return;

            MessageBox.Show(MSG.ID090_001, DM.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);

            this.Close();
        }

        private bool checkBeforeImport()
        {
            // Validates the chosen file and options before any data is read. Detection runs again
            // here instead of relying on the radio buttons, so a path typed by hand or a file
            // changed since browsing is judged afresh and year, month and city are current.
            if (string.IsNullOrEmpty(setting.FileName))
            {
                MessageBox.Show(MSG.EZ999_001, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                inputFileFullPath.Focus();
                return false;
            }

            FileInfo fileinfo = new FileInfo(setting.FileName);

            if (!fileinfo.Exists)
            {
                MessageBox.Show(MSG.ED090_003, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            if (!judgeFileAutomatic())
            {
                return false;
            }

            // The Kensetsu source needs one of its two categories chosen, because that choice
            // decides whether GAIBU_TANKA_KBN is 1 or 2.
            if (setting.KensetsuBukaChosakai && !setting.KensetsuBuka && !setting.KenchikuCost)
            {
                MessageBox.Show(MSG.ED090_007, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                kensetsuBuka.Focus();
                return false;
            }

            // CLASS.TXT is looked for beside the input file; only the Keizai source requires it to
            // exist.
            bunruiFilePath = Path.Combine(fileinfo.DirectoryName, CLASS_FILE_NM);
            if (setting.KeizaiChosakai)
            {
                var bunruiFileInfo = new FileInfo(bunruiFilePath);
                if (!bunruiFileInfo.Exists)
                {
                    MessageBox.Show(MSG.ED090_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }

            return true;
        }

        private async Task<bool> importFileData()
        {
            // Dispatches on the detected source. Only the Keizai path uses the class list, so it
            // is recreated only there.
            if (setting.KensetsuBukaChosakai)
            {
                return importKensetsuBukaFileData();
            }

            bunruiListToImport = new List<UdtMstGaibuTankaBunrui>();
            return await importKeizaiFileData();
        }

        private bool importKensetsuBukaFileData()
        {
            // Reads the rows in the detected format, then stamps every row with the category from
            // the radio buttons, the city code from the header, and UNYO_YM from year+month (two
            // digits each, four characters in all).
            if (csvFlg)
            {
                if (!importKensetsuBukaCsvFileData()) return false;
            }
            else
            {
                if (!importKensetsuBukaFixedLengthFileData()) return false;
            }

            int gaibuTankaKbn;
            // checkBeforeImport guaranteed that KensetsuBuka or KenchikuCost is set, so anything
            // other than KensetsuBuka is treated as KenchikuCost.
            if (setting.KensetsuBuka)
            {
                gaibuTankaKbn = SHUBETSU_KENSETSU_BUKA;
            }
            else
            {
                gaibuTankaKbn = SHUBETSU_KENCHIKU_COST;
            }
            foreach(var gaibuTankaItem in gaibuTankaListToImport)
            {
                gaibuTankaItem.GAIBU_TANKA_KBN = gaibuTankaKbn;
                gaibuTankaItem.TEIKYO_TOSHI_CODE_TXT = teikyoToshiCd;
                gaibuTankaItem.UNYO_YM = year + month;
            }
            return true;
        }

        private bool importKensetsuBukaCsvFileData()
        {
            // The header record is skipped with ReadLine. Each later record's fields are trimmed
            // at the end and passed through ConvertEmpty2Null before setKensetsuBukaFields. Any
            // exception, including one raised while building a row, is reported as a read error
            // and stops the import.
            var SJIS_encode = Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (TextFieldParser parser = new TextFieldParser(setting.FileName, SJIS_encode))
                {
                    parser.SetDelimiters(new[] { "," });
                    parser.TrimWhiteSpace = false;

                    parser.ReadLine(); // ヘッダ部分読み飛ばし

                    // Each record after the header becomes one row. setKensetsuBukaFields reads
                    // fields 0-11, so a shorter record throws and is reported as a read error.
                    while (!parser.EndOfData)
                    {
                        string[] records = parser.ReadFields();
                        var fields = new List<string>();
                        foreach (string field in records)
                        {
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field.TrimEnd()));
                        }
                        setKensetsuBukaFields(fields);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        private bool importKensetsuBukaFixedLengthFileData()
        {
            // Same flow as the CSV reader, except that each data line is cut into items by the
            // byte offsets in KENSETSU_ITEM_INFO_COLLECTION. The first line is the header used
            // during detection, so it is skipped.
            var SJIS_encode = Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (StreamReader sr = new StreamReader(setting.FileName, SJIS_encode))
                {
                    sr.ReadLine(); //ヘッダ部分読み飛ばし
                    // Lines are read until the stream ends. A line shorter than the layout makes
                    // GetString throw, which ends the import with a read error.
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        byte[] lineBytes = SJIS_encode.GetBytes(line);
                        var fields = new List<string>();
                        foreach (var itemInfo in KENSETSU_ITEM_INFO_COLLECTION)
                        {
                            string field = SJIS_encode.GetString(
                                bytes: lineBytes,
                                index: itemInfo.Index,
                                count: itemInfo.Length
                                ).TrimEnd();
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field));
                        }
                        setKensetsuBukaFields(fields);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        private void setKensetsuBukaFields(IList<string> fields)
        {
            // Maps the 12 items of one Kensetsu row, in fixed order, to a UdtMstGaibuTanka and
            // appends it to gaibuTankaListToImport. The item code must have at least six
            // characters, because the class codes are cut from it.
            var udt = new UdtMstGaibuTanka();
            var iField = 0;
            udt.GAIBU_HINMOKU_CODE_TXT = fields[iField]; iField++;
            // Example: HINMOKU_CD "1122334444" gives DAIBUNRUI "11", CHUBUNRUI "0022", SHOBUNRUI
            // "00033" and SAIBUNRUI "04444".
            udt.GAIBU_DAIBUNRUI_CODE_TXT = udt.GAIBU_HINMOKU_CODE_TXT.Substring(INDEX_DAIBUNRUI_CD, LENGTH_DAIBUNRUI_CD);
            udt.GAIBU_CHUBUNRUI_CODE_TXT = udt.GAIBU_HINMOKU_CODE_TXT.Substring(INDEX_CHUBUNRUI_CD, LENGTH_CHUBUNRUI_CD)
                .PadLeft(LENGTH_CHUBUNRUI_CD_MST, ZERO);
            udt.GAIBU_SHOBUNRUI_CODE_TXT = udt.GAIBU_HINMOKU_CODE_TXT.Substring(INDEX_SHOBUNRUI_CD, LENGTH_SHOBUNRUI_CD)
                .PadLeft(LENGTH_SHOBUNRUI_CD_MST, ZERO);
            udt.GAIBU_SAIBUNRUI_CODE_TXT = udt.GAIBU_HINMOKU_CODE_TXT.Substring(INDEX_SAIBUNRUI_CD)
                .PadLeft(LENGTH_SAIBUNRUI_CD_MST, ZERO);
            udt.HINMEI_SHITA = fields[iField]; iField++;
            udt.KIKAKU_SHITA = fields[iField]; iField++;
            udt.RYUTSU_DANKAI_CODE_TXT = fields[iField]; iField++;
            udt.TORIHIKI_CODE_TXT = fields[iField]; iField++;
            udt.NIWATASHI_CODE_TXT = fields[iField]; iField++;
            udt.GAIBU_TANI_CODE_TXT = fields[iField]; iField++;
            udt.TOSHI_CODE_TXT = fields[iField]; iField++;
            udt.TANKA_SHURUI_CODE_TXT = fields[iField]; iField++;
            // Fixed-length prices have two implied decimals: "00000012345" parses to 12345 and is
            // stored as 123.45. A value that doesn't parse leaves TANKA unassigned.
            decimal tanka;
            if (decimal.TryParse(fields[iField], out tanka))
            {
                if (csvFlg)
                {
                    udt.TANKA = tanka;
                }
                else
                {
                    udt.TANKA = tanka / HUNDRED;
                }
            }
            iField++;
            // A non-numeric page leaves KEISAI_PAGE_NO unassigned.
            int chosaHyoPage;
            if (int.TryParse(fields[iField], out chosaHyoPage))
            {
                udt.KEISAI_PAGE_NO = chosaHyoPage;
            }
            iField++;
            udt.CHUKI_CODE_TXT = fields[iField]; iField++;

            gaibuTankaListToImport.Add(udt);
        }

        private async Task<bool> importKeizaiFileData()
        {
            // Detection set SekisanShiryo only when the code was "S", so every other case here is
            // category 4.
            var gaibuTankaKbn = setting.SekisanShiryo ?
                SHUBETSU_SEKISAN_SHIRYO :
                SHUBETSU_KENCHIKU_SEKO;
            // The provider city code is resolved from the server before any row is read, because
            // every row needs it; if none is found the import stops with ED090_006. UNYO_YM is not
            // stamped here, since each Keizai row carries its own.
            teikyoToshiCd = await getTeikyoToshiCd(gaibuTankaKbn);
            if(teikyoToshiCd == null)
            {
                MessageBox.Show(MSG.ED090_006, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if (csvFlg)
            {
                if (!importKeizaiCsvFileData()) return false;
            }
            else
            {
                if (!importKeizaiFixedLengthFileData()) return false;
            }

            foreach (var gaibuTanka in gaibuTankaListToImport)
            {
                gaibuTanka.GAIBU_TANKA_KBN = gaibuTankaKbn;
                gaibuTanka.TEIKYO_TOSHI_CODE_TXT = teikyoToshiCd;
            }

            foreach (var bunrui in bunruiListToImport)
            {
                // Every class row is sent with UPDATE_CD "I" and the same category as the prices.
                bunrui.UPDATE_CD = "I";
                bunrui.GAIBU_TANKA_KBN = gaibuTankaKbn;
            }

            return true;
        }

        /// <summary>
        /// 外部単価情報区分に対応する提供都市コードを返す。
        /// </summary>
        /// <param name="gaibuTankaShubetuKbn">外部単価情報区分</param>
        /// <returns>提供都市コード</returns>
        private async Task<string> getTeikyoToshiCd(int gaibuTankaShubetuKbn)
        {
            // Sends the detected city name and the category to GetToshiCd. The first match's code
            // is returned only when the status is NORMAL and at least one city came back;
            // otherwise null is returned, which the caller treats as not found.
            var parameter = new UdtMstGaibuTankaToshi();
            parameter.TOSHI_NM = teikyoToshiNm;
            parameter.GAIBU_TANKA_KBN = gaibuTankaShubetuKbn;
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "D090_GaibuTankaMasterImport.svc/GetToshiCd", parameter);
            var status = ServiceUtility.GetStatus(response);
            if ((SC.D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD)Enum.Parse(typeof(SC.D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD), status) == SC.D090_GAIBU_TANKA_MST_IMP_GET_TOSHI_CD.NORMAL)
            {
                var foundToshi = ServiceUtility.GetResponseObject<IEnumerable<UdtMstGaibuTankaToshi>>(response);
                if (foundToshi.Count() > 0)
                {
                    return foundToshi.First().TOSHI_CODE_TXT;
                }
            }
            return null;
        }

        private bool importKeizaiCsvFileData()
        {
            // Reads the Keizai price file and then CLASS.TXT, both as CSV, without skipping a
            // header, since detection took its values from a data row. Each loop stops at end of
            // data or when the next character is 0x1A. A failure in either file shows a read error
            // and returns false, and the caller then writes nothing.
            var SJIS_encode = Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (var parser = new TextFieldParser(setting.FileName, SJIS_encode))
                {
                    parser.SetDelimiters(new[] { "," });
                    parser.TrimWhiteSpace = false;
                    while (parser.PeekChars(LENGTH_PEEK_CHARS) != EOF_CHAR && !parser.EndOfData)
                    {
                        string[] records = parser.ReadFields();
                        var fields = new List<string>();
                        foreach (string field in records)
                        {
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field.TrimEnd()));
                        }
                        setKeizaiTankaFields(fields);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            try
            {
                // CLASS.TXT is parsed with the same settings as the price file.
                using (var parser = new TextFieldParser(bunruiFilePath, SJIS_encode))
                {
                    parser.SetDelimiters(new[] { "," });
                    parser.TrimWhiteSpace = false;
                    while (parser.PeekChars(LENGTH_PEEK_CHARS) != EOF_CHAR && !parser.EndOfData)
                    {
                        string[] records = parser.ReadFields();
                        var fields = new List<string>();
                        foreach (string field in records)
                        {
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field.TrimEnd()));
                        }
                        setKeizaiBunruiFields(fields);
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            return true;
        }

        private bool importKeizaiFixedLengthFileData()
        {
            // Fixed-length counterpart: every line of the price file is sliced by
            // KEIZAI_TANKA_ITEM_INFO_COLLECTION and every line of CLASS.TXT by
            // KEIZAI_BUNRUI_ITEM_INFO_COLLECTION, again with no header skipped.
            var SJIS_encode = Encoding.GetEncoding("Shift_JIS");
            try
            {
                using (StreamReader sr = new StreamReader(setting.FileName, SJIS_encode))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        byte[] lineBytes = SJIS_encode.GetBytes(line);
                        var fields = new List<string>();
                        foreach (var itemInfo in KEIZAI_TANKA_ITEM_INFO_COLLECTION)
                        {
                            string field = SJIS_encode.GetString(
                                bytes: lineBytes,
                                index: itemInfo.Index,
                                count: itemInfo.Length
                                ).TrimEnd();
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field));
                        }
                        setKeizaiTankaFields(fields);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            try
            {
                using (var sr = new StreamReader(bunruiFilePath, SJIS_encode))
                {
                    while (!sr.EndOfStream)
                    {
                        string line = sr.ReadLine();
                        byte[] lineBytes = SJIS_encode.GetBytes(line);
                        var fields = new List<string>();
                        foreach (var itemInfo in KEIZAI_BUNRUI_ITEM_INFO_COLLECTION)
                        {
                            string field = SJIS_encode.GetString(
                                bytes: lineBytes,
                                index: itemInfo.Index,
                                count: itemInfo.Length
                                ).TrimEnd();
                            fields.Add(Model.D000_FileImportCommon.ConvertEmpty2Null(field));
                        }
                        setKeizaiBunruiFields(fields);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(MSG.ED000_002, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        private void setKeizaiTankaFields(IList<string> fields)
        {
            // Maps the first 19 items of a Keizai row in fixed order; the 20th field of a CSV row
            // is not read. The class codes come from the SHIBETSU, BUNRUI1, BUNRUI2 and HYO items,
            // so they line up with the same codes in CLASS.TXT.
            var udt = new UdtMstGaibuTanka();
            var iField = 0;
            udt.TEIKYO_TOSHI_NM = fields[iField]; iField++;
            udt.UNYO_YM = fields[iField]; iField++;
            udt.GAIBU_HINMOKU_CODE_TXT = fields[iField]; iField++;
            // If splitting gives more than one part, the first two become the upper and lower
            // name; otherwise the whole field goes to the lower name and the upper stays unset.
            IList<string> hinmeiTate = CommonUtility.SplitString(fields[iField], LINE_BYTE_LENGTH_MEISHO);
            if(hinmeiTate.Count > 1)
            {
                udt.HINMEI_UE = hinmeiTate[INDEX_SPLIT_MEISHO_1];
                udt.HINMEI_SHITA = hinmeiTate[INDEX_SPLIT_MEISHO_2];
            }
            else
            {
                udt.HINMEI_SHITA = fields[iField];
            }
            iField++;
            IList<string> kikakuTate = CommonUtility.SplitString(fields[iField], LINE_BYTE_LENGTH_MEISHO);
            if (kikakuTate.Count > 1)
            {
                udt.KIKAKU_UE = kikakuTate[INDEX_SPLIT_MEISHO_1];
                udt.KIKAKU_SHITA = kikakuTate[INDEX_SPLIT_MEISHO_2];
            }
            else
            {
                udt.KIKAKU_SHITA = fields[iField];
            }
            iField++;
            udt.GAIBU_TANI_NM = fields[iField]; iField++;
            decimal tanka;
            // Same implied-decimal rule as the Kensetsu rows: fixed-length values are divided by
            // 100, CSV values are kept as read.
            if (decimal.TryParse(fields[iField], out tanka))
            {
                if (csvFlg)
                {
                    udt.TANKA = tanka;
                }
                else
                {
                    udt.TANKA = tanka / HUNDRED;
                }
            }
            iField++;
            IList<string> bikoTate = CommonUtility.SplitString(fields[iField], LINE_BYTE_LENGTH_BIKO);
            if (bikoTate.Count > 1)
            {
                udt.BIKO_UE = bikoTate[INDEX_SPLIT_MEISHO_1];
                udt.BIKO_SHITA = bikoTate[INDEX_SPLIT_MEISHO_2];
            }
            else
            {
                udt.BIKO_SHITA = fields[iField];
            }
            iField++;
            int chosaHyoPage;
            if (int.TryParse(fields[iField], out chosaHyoPage))
            {
                udt.KEISAI_PAGE_NO = chosaHyoPage;
            }
            iField++;
            udt.TOSHI_NM = fields[iField]; iField++;
            udt.GAIBU_TANI_CODE_TXT = fields[iField]; iField++;
            udt.TOSHI_CODE_TXT = fields[iField]; iField++;
            udt.RYUTSU_DANKAI_CODE_TXT = fields[iField]; iField++;
            udt.TORIHIKI_CODE_TXT = fields[iField]; iField++;
            udt.NIWATASHI_CODE_TXT = fields[iField]; iField++;
            udt.GAIBU_DAIBUNRUI_CODE_TXT = fields[iField]; iField++;
            // Example: BUNRUI1 "123" becomes CHUBUNRUI "0123" and BUNRUI2 "4567" becomes SHOBUNRUI
            // "04567". A null item would throw here, which the caller reports as a read error.
            udt.GAIBU_CHUBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_CHUBUNRUI_CD_MST, ZERO); iField++;
            udt.GAIBU_SHOBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_SHOBUNRUI_CD_MST, ZERO); iField++;
            udt.GAIBU_SAIBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_SAIBUNRUI_CD_MST, ZERO); iField++;

            gaibuTankaListToImport.Add(udt);
        }

        private void setKeizaiBunruiFields(IList<string> fields)
        {
            // Maps one CLASS.TXT row: KAISO_FLG becomes KAISO_NO when numeric, then the four codes
            // are padded as in the price rows, then the name is copied.
            var udt = new UdtMstGaibuTankaBunrui();
            var iField = 0;
            int kaisoNo;
            if (int.TryParse(fields[iField], out kaisoNo))
            {
                udt.KAISO_NO = kaisoNo;
            }
            iField++;
            udt.GAIBU_DAIBUNRUI_CODE_TXT = fields[iField]; iField++;
            udt.GAIBU_CHUBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_CHUBUNRUI_CD_MST, ZERO); iField++;
            udt.GAIBU_SHOBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_SHOBUNRUI_CD_MST, ZERO); iField++;
            udt.GAIBU_SAIBUNRUI_CODE_TXT = fields[iField].PadLeft(LENGTH_SAIBUNRUI_CD_MST, ZERO); iField++;
            udt.BUNRUI_NM = fields[iField]; iField++;

            bunruiListToImport.Add(udt);
        }

        private async Task<bool> writeMaster()
        {
            // Prices are written first, and the class list only for the Keizai source. The class
            // write starts only after the price write has returned NORMAL, so if it fails
            // (ED090_005) the price request has already completed.
            if (!await writeGaibuTankaMst())
            {
                MessageBox.Show(MSG.ED090_004, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            if(setting.KeizaiChosakai)
            {
                if (!await writeGaibuTankaBunruiMst())
                {
                    MessageBox.Show(MSG.ED090_005, DM.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            return true;
        }

        private async Task<bool> writeGaibuTankaMst()
        {
            // Posts the whole price list in one request; any status other than NORMAL counts as
            // failure.
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "D090_GaibuTankaMasterImport.svc/WriteMstGaibuTanka", gaibuTankaListToImport);
            var status = ServiceUtility.GetStatus(response);
            if ((SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA)Enum.Parse(typeof(SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA), status)
                != SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA.NORMAL)
            {
                return false;
            }
            return true;
        }

        private async Task<bool> writeGaibuTankaBunruiMst()
        {
            // Posts the whole class list in one request; any status other than NORMAL counts as
            // failure.
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "D090_GaibuTankaMasterImport.svc/WriteMstGaibuTankaBunrui", bunruiListToImport);
            var status = ServiceUtility.GetStatus(response);
            if ((SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI)Enum.Parse(typeof(SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI), status)
                != SC.D090_GAIBU_TANKA_MST_IMP_WRITE_MST_GAIBU_TANKA_BUNRUI.NORMAL)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// キャンセルボタンをクリックした時の動作を記述
        /// </summary>
        /// <param name="sender">イベントの発生源</param>
        /// <param name="e">呼び出し状態</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
