/*
 * Reads a CSV or .xlsx estimate file into a flat list of DObjRibcFileWork rows. It classifies each
 * row as a breakdown or a detail, links the rows into a level-1 to level-4 hierarchy with
 * temporary numbers, checks the amounts and hands the result to the caller's WsImportData.
 * SelectImportTarget must run first, because it stores the settings and the chosen path that
 * ImportFile reads. ImportFile resets the shared ribcFileWork and importErrorList, calls
 * readCsvFile or readExcelFile, then setUchiwakeMeisaiNumber, marumeTankaKingaku, the amount
 * checks and setDataUchiwake, in that order. Detail rows leave through the Meisai.bin file;
 * breakdown rows leave through importData.
 */
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;
using System.Windows;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using IMPORT_RESULT = K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.IMPORT_RESULT;
using typeRecordItemInfo = K_ESCOMPASS_CLIENT.Model.D000_FileImportCommon.typeRecordItemInfo;
using Point = System.Drawing.Point;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// RIBC取込ロジック
    /// </summary>
    public class D020_RibcFileImport : ID000_FileImporter
    {
        // *****************************************************
        //  コンストラクタ
        // *****************************************************
        public D020_RibcFileImport()
        {
            #region[xls読込用の定義]
            //列判定用
            COLUMN_B = new Point(1, -1);
            // Only the X of these points is read, as a zero-based column index where B is 1; the Y
            // of -1 is never used, because the row comes from the computed slot row index.
            COLUMN_C = new Point(2, -1);
            COLUMN_D = new Point(3, -1);
            COLUMN_E = new Point(4, -1);
            COLUMN_F = new Point(5, -1);
            COLUMN_G = new Point(6, -1);
            COLUMN_H = new Point(7, -1);

            //シート情報
            CELL_B1 = new Point(1, 0);
            // Header cells of a set: X is the zero-based column and Y the row offset added to the
            // set's first row. With ALL_NUM 40, CELL_B2 of the second set is therefore read at
            // column 1, row index 41.
            CELL_B2 = new Point(1, 1);
            CELL_C2 = new Point(2, 1);
            CELL_D2 = new Point(3, 1);
            CELL_G2 = new Point(6, 1);

            //内訳種別名称定義
            SHUBETSU_MEISHO_UCHIWAKE = new string[]{
                Display.TXT_KOJI_UCHIWAKESHO,
                Display.TXT_SHUMOKU_UCHIWAKESHO,
                Display.TXT_KAMOKU_UCHIWAKESHO,
                Display.TXT_CHUKAMOKU_UCHIWAKESHO,
                Files.SHEET_SHUMOKU,
                Files.SHEET_KAMOKU,
            };
            //明細種別名称定義
            SHUBETSU_MEISHO_MEISAI = new string[]{
                Display.TXT_UCHIWAKE_MEISAISHO,
                Display.TXT_BESHI_MEISAISHO,
                Files.SHEET_UCHIWAKE_MEISAI,
                Files.SHEET_BESHI_MEISAI,
            };
            #endregion

            SHUBETSU_MEISHO_UCHIWAKE_TSUGIUCHI = new string[]{
                Display.TXT_KOJI_UCHIWAKESHO,
                Display.TXT_SHUMOKU_UCHIWAKESHO,
                Display.TXT_KAMOKU_UCHIWAKESHO,
                Files.SHEET_SHUMOKU,
                Files.SHEET_KAMOKU,
            };

            // The dummy instance exists only so the lambdas below can name its properties;
            // GetPropertyName turns each expression into the property name that is later used for
            // reflection.
            var ribcDummy = new DObjRibcFileWork();
            // The first 15 entries are in CSV column order, so readCsvFile indexes this list by
            // field position, and Length is the limit checked for that field. The last two entries
            // reuse Index 7 and are reached only by name, through setProperty and the length
            // checks, which take the first entry whose Name matches.
            _ribcRecordItemInfo = new List<typeRecordItemInfo>(){
                new typeRecordItemInfo(){LogicalName = Display.RIBC_SHUBETSU_NM, Name = CommonUtility.GetPropertyName(() => ribcDummy.SHUBETSU_NM),
                    Index = 0, Length = 64},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_SHUKEIKAISO_NM_1, Name = CommonUtility.GetPropertyName(() => ribcDummy.SHUKEIKAISO_NM_1),
                    Index = 1, Length = 24},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_SHUKEIKAISO_NM_2, Name = CommonUtility.GetPropertyName(() => ribcDummy.SHUKEIKAISO_NM_2),
                    Index = 2, Length = 24},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_SHUKEIKAISO_NM_3, Name = CommonUtility.GetPropertyName(() => ribcDummy.SHUKEIKAISO_NM_3),
                    Index = 3, Length = 24},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_SHUKEIKAISO_NM_4, Name = CommonUtility.GetPropertyName(() => ribcDummy.SHUKEIKAISO_NM_4),
                    Index = 4, Length = 24},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_BESHIKAISO_KEY, Name = CommonUtility.GetPropertyName(() => ribcDummy.BESHIKAISO_KEY),
                    Index = 5, Length = 24},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_ZAIRYO_NM, Name = CommonUtility.GetPropertyName(() => ribcDummy.ZAIRYO_NM),
                    Index = 6, Length = 64},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_KIKAKU_NM, Name = CommonUtility.GetPropertyName(() => ribcDummy.KIKAKU_NM),
                    Index = 7, Length = 64},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_SURYO_SU, Name = CommonUtility.GetPropertyName(() => ribcDummy.SURYO_SU),
                    Index = 8, Length = 12},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_TANI_NM, Name = CommonUtility.GetPropertyName(() => ribcDummy.TANI_NM),
                    Index = 9, Length = 4},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_TANKA , Name = CommonUtility.GetPropertyName(() => ribcDummy.TANKA),
                    Index = 10, Length = 10},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_KINGAKU, Name = CommonUtility.GetPropertyName(() => ribcDummy.KINGAKU),
                    Index = 11, Length = 12},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_BIKO_NM, Name = CommonUtility.GetPropertyName(() => ribcDummy.BIKO_NM),
                    Index = 12, Length = 40},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_BIKO_NM_2, Name = CommonUtility.GetPropertyName(() => ribcDummy.BIKO_NM_2),
                    Index = 13, Length = 40},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_BIKO_NM_2, Name = CommonUtility.GetPropertyName(() => ribcDummy.BIKO_NM_3),
                    Index = 14, Length = 40},

                //規格列の2行目・3行目
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_KIKAKU_NM_2, Name = CommonUtility.GetPropertyName(() => ribcDummy.KIKAKU_NM_2),
                    Index = 7, Length = 32},
                new typeRecordItemInfo(){ LogicalName = Display.RIBC_KIKAKU_NM_3, Name = CommonUtility.GetPropertyName(() => ribcDummy.KIKAKU_NM_3),
                    Index = 7, Length = 32},
            };
        }

        // *****************************************************
        //  プロパティ
        // *****************************************************
        #region[プロパティ]
        private const string TRIPLE_FILTER = "All Files|*.*|EXCEL files (*.xlsx)|*.xlsx|CSV files (*.csv)|*.csv";
        /// <summary>
        /// Only the first 15 comma-separated fields of a CSV record are read; extra fields are
        /// ignored, and a shorter record leaves the remaining properties unset.
        /// </summary>
        private const int CSV_FIELDS_COUNT = 15;
        /// <summary>
        /// checkStringLength and checkDecimalLength return this when a value fits; otherwise they
        /// return the limit itself, which then appears in the warning text.
        /// </summary>
        private const int CHECK_ITEM_LEN_OK = 0;
        private const int CHECK_STR_LEN_NG = -1;
        private const int DANSU_THREE = 3;
        /// <summary>
        /// A ▲ in numeric text is turned into a minus sign before parsing, so ▲1200 is read as
        /// -1200.
        /// </summary>
        private const string SIGN_MINUS_DELTA = "▲";
        private const string SIGN_MINUS = "-";
        /// <summary>
        /// The value judgeUchiwakeMeisai returns for a kind name it cannot place as breakdown or
        /// detail.
        /// </summary>
        private const int UCHI_MEI_KBN_9 = 9;
        private const int INDEX_NOT_FOUND = -1;

        /// <summary>
        /// 取込ワークの区分値 (the values the other importers write: D030 sets breakdowns 3 and
        /// details 0 as kind, 0 a normal and 1 a text-only row as attribute, 3 as amount kind on a
        /// detail with child details and 0 on a breakdown with neither child breakdowns nor details)
        /// </summary>
        private static class Settei
        {
            /// <summary>内訳明細区分 (0：内訳、1：明細, 9：判定不可能区分)</summary>
            public enum uchiwakeMeisai { uchiwake = 0, meisai = 1, errNumber = UCHI_MEI_KBN_9 }
            /// <summary>属性区分</summary>
            public enum zokuseiKbn { uchiNormal = 0, uchiComment = 1, meiNormal = 0, meiComment = 1 }
            /// <summary>種別区分</summary>
            public enum shubetsuKbn { gyou = 3, meiKou = 0 }
            /// <summary>金額内訳区分</summary>
            public enum kinUchiKbn { synoMex_Meisai = 0, uchi_Meisai = 3 }
        }
        
        /// <summary>
        /// Field layout table, built once in the constructor; every lookup by property name calls
        /// First, so a name missing from it throws InvalidOperationException.
        /// </summary>
        private readonly IReadOnlyList<typeRecordItemInfo> _ribcRecordItemInfo;

        //数量および単価の小数点以下計算
        public HasuKeisan hasuKeisan { get; set; }

        //UdtDataTorikomiSeteiPrm型
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        //UdtDataTorikomiShosaiSeteiInf型
        private UdtDataTorikomiShosaiSeteiInf torikomiShosaiSetei { get; set; }

        //UdtDataTorikomiUchiwakeDetail型
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        //UdtDataTorikomiUchiwakeTekiyo型
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }

        //UdtDataTorikomiMeisaiDetail型
        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }

        //UdtDataTorikomiMeisaiTekiyo型
        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }

        //VmImportErrorList型
        private IList<VmImportErrorList> importErrorList { get; set; }

        //VmCheckList型
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }

        private readonly Point COLUMN_B;
        private readonly Point COLUMN_C;
        private readonly Point COLUMN_D;
        private readonly Point COLUMN_E;
        private readonly Point COLUMN_F;
        private readonly Point COLUMN_G;
        private readonly Point COLUMN_H;
        private readonly Point CELL_B1;
        private readonly Point CELL_B2;
        private readonly Point CELL_C2;
        private readonly Point CELL_D2;
        private readonly Point CELL_G2;
      
        /// <summary>
        /// judgeUchiwakeMeisai treats a SHUBETSU_NM found here, or one starting with
        /// Files.SHEET_CHUKAMOKU, as a breakdown row; the list mixes the display names that
        /// readCsvFile normalises to and the sheet names that readExcelFile writes.
        /// </summary>
        private readonly IReadOnlyCollection<string> SHUBETSU_MEISHO_UCHIWAKE;
        /// <summary>
        /// SHUBETSU_NM values classified as detail rows: readExcelFile writes the two sheet names,
        /// and readCsvFile writes the two display names after normalising.
        /// </summary>
        private readonly IReadOnlyCollection<string> SHUBETSU_MEISHO_MEISAI;
        private readonly string[] SHUBETSU_MEISHO_UCHIWAKE_TSUGIUCHI;

        //Ribc型
        private IList<DObjRibcFileWork> ribcFileWork { get; set; }

        //エクセル取込時の明細1件あたりの段数
        private int danSu { get; set; }
        #endregion

        #region[取込処理]

        /// <summary>
        /// Shows an open-file dialog and, for a .csv or .xlsx choice, stores the path in the
        /// settings object, which this class keeps and later reads in ImportFile and in both
        /// readers.
        /// </summary>
        public IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // Stored before the dialog, so the settings are kept even when the user cancels.
            this.torikomiSetei = torikomiSetei;

            var openFileDialog = new Microsoft.Win32.OpenFileDialog()
            {                
                Filter = TRIPLE_FILTER,
            };

            // ShowDialog returns a nullable bool; a null result is handled like Cancel.
            if (openFileDialog.ShowDialog() ?? false)
            {
                // The file name is lowered first, so .CSV and .XLSX choices match the lowercase
                // cases.
                switch (System.IO.Path.GetExtension(openFileDialog.FileName.ToLower()))
                {
                    case ".csv":
                    case ".xlsx":
                        this.torikomiSetei.DIRECTORY_PATH = openFileDialog.FileName;
                        return IMPORT_RESULT.SUCCESS;
                    // Binary .xls files get their own result, so the caller can report them apart
                    // from other unknown extensions; the path is not stored for either failure.
                    case ".xls":
                        return IMPORT_RESULT.ERR_EXTENSION_XLS;
                    default:
                        return IMPORT_RESULT.ERR_FILE_FORMAT;
                }
            }
            else
            {
                return IMPORT_RESULT.CANCEL;
            }
        }

        /// <summary>
        /// ファイル取込処理
        /// </summary>
        /// <param name="importData"></param>
        /// <returns></returns>
        public IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // Runs the whole import on the path stored by SelectImportTarget. It returns early,
            // with the messages attached, on any read or data error; it returns
            // WARNING_DATA_FORMAT when only non-fatal messages were collected, and SUCCESS
            // otherwise.
            torikomiShosaiSetei = importData.TorikomiShosaiSeteiInf;
            torikomisakiList = importData.TorikomiCheckList;
            // The extension is lowered here, so only the lowercase cases below can match.
            string ext = System.IO.Path.GetExtension(torikomiSetei.DIRECTORY_PATH).ToLower();

            // エクセルファイルの場合、入力チェックを行う
            if (ext == ".xlsx" || ext == ".XLSX")
            {
                // The set and row settings are checked before any sheet is read, because
                // readExcelFile divides and indexes by them.
                if (!checkReqiredImportDataItems())
                {
                    return IMPORT_RESULT.ERR_FILE_FORMAT;
                }                
            }

            // 取込データを取込ファイルワーク領域Objectにマッピングする
            ribcFileWork = new List<DObjRibcFileWork>();

            // Messages collected here are of two kinds: those that also raise a row's Error_Su
            // stop the import, while the rest only turn the final result into WARNING_DATA_FORMAT.
            importErrorList = new List<VmImportErrorList>();

            IMPORT_RESULT result = IMPORT_RESULT.SUCCESS;
            switch (ext)
            {
                case ".csv":
                case ".CSV":
                    result = readCsvFile();
                    break;
                case ".xlsx":
                case ".XLSX":
                    result = readExcelFile();
                    break;
            }

            // On a read failure the messages gathered so far are still returned, so the user can
            // see which rows failed.
            if (result != IMPORT_RESULT.SUCCESS)
            {
                importData.TorikomiErrorList = importErrorList;
                return result;
            }

            // 内訳/明細通番付番する
            setUchiwakeMeisaiNumber();

            //取込ファイルのエラー件数取得
            bool isExistsCauseOfShutdown = ribcFileWork.Where(item => item.Error_Su > 0).Any();
            // setUchiwakeMeisaiNumber gives a parentless breakdown or detail Error_Su 1, so a
            // hierarchy problem stops the import here, before any rounding or amount check.
            if (isExistsCauseOfShutdown)
            {
                importData.TorikomiErrorList = importErrorList;
                return IMPORT_RESULT.ERR_DATA_FORMAT;
            }

            //単価・金額の端数処理
            marumeTankaKingaku();

            //最上位の内訳（削除・摘要行を除く）
            var uchiwakeCollection = ribcFileWork.Where(item => item.Del_flg == false
                && item.Tekiyo_Gyo_Flg == false
                && item.Uchiwake_Meisai == 0
                && item.Zokusei_Kbn == 0
                && item.Kari_Oya_Uchiwake_No == null).ToArray();

            //内訳金額と明細の合計金額が一致するかを判定する。
            bool isKingakuEqualIchi = this.checkKingakuIchiUchiwake(uchiwakeCollection); 
            // When any amount disagrees with its quantity × price or with its children, the user
            // is asked whether amounts should be recalculated; answering No leaves FlgReCalc as it
            // was, and the import continues either way.
            if (!isKingakuEqualIchi)
            {
                //一致しない場合
                //確認メッセージ表示
                var result1 = MessageBox.Show(Message.QD000_008, Display.DLG_QUESTION
                                            , MessageBoxButton.YesNo, MessageBoxImage.Question);
                switch (result1)
                {
                    case MessageBoxResult.Yes:
                        //金額再計算フラグを設定_YES
                        importData.FlgReCalc = true;
                        break;
                }
            }

            //明細データを一時保存する
            //Meisai.bin
            var meisaiCollection = ribcFileWork.Where(item => item.Uchiwake_Meisai == 1).ToArray();
            // Detail rows, including deleted and comment rows, are written into Meisai.bin in the
            // caller's data directory; breakdowns are not part of this file.
            var directoryName = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");
            using (var stream = File.OpenWrite(directoryName))
            {
                var binaryFormatter = new BinaryFormatter();
                // BinaryFormatter requires DObjRibcFileWork to be marked serializable; the array
                // is written in ribcFileWork order.
                binaryFormatter.Serialize(stream, meisaiCollection);
            }

            //内訳明細データを各ViewModelへセット
            //内訳：torikomiUchiwakeDetail、内訳摘要：torikomiUchiwakeTekiyo
            setDataUchiwake();

            // Only breakdown records and their summary records are passed back in importData;
            // details reach the caller through Meisai.bin.
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;

            importData.TorikomiErrorList = importErrorList;
            // The messages left at this point are the length warnings, which raise no Error_Su, so
            // the import completes with WARNING_DATA_FORMAT.
            if (importErrorList.Count > 0)
            {
                return IMPORT_RESULT.WARNING_DATA_FORMAT;
            }
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// Reads the CSV record by record into ribcFileWork, making one work row per record plus
        /// extra rows for long remarks, and then classifies the rows. Any field that fails parsing
        /// or the 1024 check makes the whole read return ERR_DATA_FORMAT.
        /// </summary>
        private IMPORT_RESULT readCsvFile()
        {
            // ファイルの種類を判別
            string ext = System.IO.Path.GetExtension(torikomiSetei.DIRECTORY_PATH).ToLower();
            switch (ext)
            {
                case ".csv":
                case ".CSV":
                    break;
                default:
                    return IMPORT_RESULT.ERR_FILE_FORMAT;
            }

            //ファイル読込
            try
            {
                // The file is decoded as Shift_JIS; a failure while opening or decoding it falls
                // to the outer catch and returns ERR_FILE_OPEN.
                using (var reader = new TextFieldParser(torikomiSetei.DIRECTORY_PATH, Encoding.GetEncoding("Shift_JIS")))
                {
                    int index = 0;
                    reader.SetDelimiters(new string[] { "," });
                    // The parser does not trim fields; only trailing blanks are removed per field
                    // below, so leading blanks survive into names.
                    reader.TrimWhiteSpace = false;
                    // The current beshi key: the last non-null BESHIKAISO_KEY seen, copied into
                    // every later record that has none.
                    string shubetu = null;

                    while (!reader.EndOfData)
                    {                
                        string[] temp;
                        try
                        {
                            temp = reader.ReadFields();
                        }
                        catch (Exception)
                        {
                            // A malformed record, such as one with an unclosed quote, makes
                            // ReadFields throw and stops the read with ERR_FILE_READ; rows already
                            // added stay in ribcFileWork.
                            return IMPORT_RESULT.ERR_FILE_READ;
                        }

                        var record = new DObjRibcFileWork();
                        index++;
                        // Gyo_No is the 1-based record count and is the row number that error
                        // messages report.
                        record.Gyo_No = index;
                        //リソースファイルを参照し、取り込む項目名を取得する。
                        //取込ファイルの0番目から順に変換する
                        for (int i = 0; i < CSV_FIELDS_COUNT && i < temp.Length; i++)
                        {
                            // Only trailing blanks are cut; a field made only of blanks becomes
                            // empty and is skipped after the length check.
                            var readString = temp[i].TrimEnd();

                            // An over-long field only adds a warning carrying the limit from the
                            // layout table; it does not raise Error_Su, so the value is still
                            // stored below.
                            if (CommonUtility.CheckStrLenB(readString, _ribcRecordItemInfo[i].Length) == CHECK_STR_LEN_NG)
                            {
                                importErrorList.Add(new VmImportErrorList()
                                {
                                    RowNumber = record.Gyo_No,
                                    ItemName = _ribcRecordItemInfo[i].LogicalName,
                                    ErrorMessage = string.Format(Message.ED000_014, _ribcRecordItemInfo[i].Length)
                                });
                            }

                            // Empty fields leave the property unset, which the later steps read as
                            // absent.
                            if (readString == string.Empty) { continue; }

                            // The target property is looked up by the Name of the layout entry at
                            // the same position as the field.
                            PropertyInfo property = record.GetType().GetProperty(_ribcRecordItemInfo[i].Name);
                            // Quantity, price and amount are decimal?; text that decimal.TryParse
                            // rejects, such as 12a, adds an error and raises Error_Su, so the read
                            // ends with ERR_DATA_FORMAT.
                            if (property.PropertyType.Equals(typeof(decimal?)))//数量、単価、金額
                            {
                                decimal value;
                                if (!decimal.TryParse(readString, out value))
                                {
                                    record.Error_Su += 1;
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = record.Gyo_No,
                                        ItemName = _ribcRecordItemInfo[i].LogicalName,
                                        ErrorMessage = Message.ED000_012
                                    });
                                }
                                else
                                {
                                    property.SetValue(record, value);
                                }
                            }
                            else if (property.PropertyType.Equals(typeof(string)))//文字列
                            {
                                // A string rejected by the 1024 check of CheckStrLenB is an error,
                                // unlike the per-field limit above, which only warns.
                                var lenStr = CommonUtility.CheckStrLenB(readString, 1024);
                                if (lenStr == CHECK_STR_LEN_NG)
                                {
                                    record.Error_Su += 1;
                                    importErrorList.Add(new VmImportErrorList()
                                    {
                                        RowNumber = index,
                                        ItemName = _ribcRecordItemInfo[i].LogicalName,
                                        ErrorMessage = Message.ED000_021
                                    });
                                }
                                else
                                {
                                    property.SetValue(record, readString);
                                }
                            }
                        }
                        // A record that carries a beshi key is a header: it is marked deleted and
                        // its key becomes current, so the following records without a key inherit
                        // it. Example: records with keys K, none, none end up with K, K, K, and
                        // only the first is deleted.
                        if (record.BESHIKAISO_KEY != null)
                        {
                            shubetu = record.BESHIKAISO_KEY;
                            record.Del_flg = true;
                        }
                        else
                        {
                            record.BESHIKAISO_KEY = shubetu;
                        }

                        // CSV kind names are mapped to the display names that judgeUchiwakeMeisai,
                        // setUchiwakeMeisaiNumber and setDataUchiwake compare against; names not
                        // listed pass through unchanged.
                        if (record.SHUBETSU_NM == Display.TXT_KOJI_UCHIWAKE)
                        {
                            record.SHUBETSU_NM = Display.TXT_KOJI_UCHIWAKESHO;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_SHUMOKUBETSU_UCHIWAKE)
                        {
                            record.SHUBETSU_NM = Display.TXT_SHUMOKU_UCHIWAKESHO;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_KAMOKUBETSU_UCHIWAKE)
                        {
                            record.SHUBETSU_NM = Display.TXT_KAMOKU_UCHIWAKESHO;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_CHUKAMOKUBETSU_UCHIWAKE)
                        {
                            record.SHUBETSU_NM = Display.TXT_CHUKAMOKU_UCHIWAKESHO;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_SAIMOKUBETSU_UCHIWAKE)
                        {
                            // This level-name kind is mapped to a detail kind name, so these
                            // records become detail rows.
                            record.SHUBETSU_NM = Display.TXT_UCHIWAKE_MEISAISHO;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_BESHI_MEISAI)
                        {
                            record.SHUBETSU_NM = Display.TXT_BESHI_MEISAISHO;
                        }

                        // ShumokuNm, KamokuNm and ChuKamokuNm hold the name that a row's children
                        // must repeat in their own hierarchy level; setUchiwakeMeisaiNumber
                        // matches on them.
                        if (record.SHUBETSU_NM == Display.TXT_SHUMOKU_UCHIWAKESHO)
                        {
                            record.ShumokuNm = record.SHUKEIKAISO_NM_2;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_KAMOKU_UCHIWAKESHO)
                        {
                            record.KamokuNm = record.SHUKEIKAISO_NM_3;
                        }
                        else if (record.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO)
                        {
                            record.ChuKamokuNm = record.SHUKEIKAISO_NM_4;
                        }
                        string biko = record.BIKO_NM ?? string.Empty;
                        // A remark starting with TXT_BESHI makes this row the parent of the beshi
                        // rows whose key equals it. The raw remark is used, before
                        // checkBikoImportSettings runs.
                        if (biko.StartsWith(Display.TXT_BESHI))
                        {
                            record.BeshiOyaLinkKey = record.BIKO_NM;
                        }

                        // With remark import off, the remark is dropped, but BeshiOyaLinkKey has
                        // already been set above, so beshi linking still works.
                        if (torikomiShosaiSetei.DETAIL_COMMENT_IMPORT_FLG == false)
                        {
                            record.BIKO_NM = null;
                            ribcFileWork.Add(record);
                        }
                        else
                        {
                            // With SEP_SHEET_NOT_IMPORT_FLG, the beshi link text is kept only as
                            // the link key and is not shown as a remark.
                            if (torikomiShosaiSetei.SEP_SHEET_NOT_IMPORT_FLG == true && biko.StartsWith(Display.TXT_BESHI))
                            {
                                biko = string.Empty;
                            }
                            biko = checkBikoImportSettings(biko);
                            // The three remark columns are joined with CRLF, and empty ones are
                            // skipped, so empty columns leave no blank lines.
                            if (!string.IsNullOrEmpty(record.BIKO_NM_2))
                            {
                                if (!string.IsNullOrEmpty(biko))
                                {
                                    biko += "\r\n";
                                }
                                biko += record.BIKO_NM_2;
                            }
                            if (!string.IsNullOrEmpty(record.BIKO_NM_3))
                            {
                                if (!string.IsNullOrEmpty(biko))
                                {
                                    biko += "\r\n";
                                }
                                biko += record.BIKO_NM_3;
                            }
                            // The joined text is split into a list of pieces: the first two pieces
                            // become BIKO_NM, and the rest become extra rows added right after
                            // this one.
                            var bikoList = getBikoList(biko);
                            record.BIKO_NM = getBiko(bikoList);
                            ribcFileWork.Add(record);
                            addBikoGyo(bikoList, record);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any other exception, including one thrown while opening or decoding the file,
                // ends the read with ERR_FILE_OPEN.
                return IMPORT_RESULT.ERR_FILE_OPEN;
            }

            //エラーのある行が存在する場合はエラー
            var deleteRibcDataCount = ribcFileWork.Where(item => item.Error_Su > 0).Count();
            // Rows with errors stop the read before classification; otherwise
            // convertEachItemOfTorikomiData sets each row's breakdown/detail kind and attribute.
            if (deleteRibcDataCount > 0)
            {
                return IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            // 取込データの入力チェック      
            convertEachItemOfTorikomiData();
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// エクセルファイルの読込処理。
        /// 取り込んだデータをRibcFileWorkレコードに格納する。
        /// </summary>
        private IMPORT_RESULT readExcelFile()
        {
            string ext = System.IO.Path.GetExtension(torikomiSetei.DIRECTORY_PATH).ToLower();
            switch (ext)
            {
                case ".xlsx":
                case ".XLSX":
                    break;
                default:
                    return IMPORT_RESULT.ERR_FILE_FORMAT;
            }
            // Reads each sheet whose name starts with one of the six sheet prefixes as repeating
            // sets of ALL_NUM rows. The set header gives hierarchy levels 1 to 4, and each of the
            // following ITEM_DETAIL_ROWS_NUM slots of danSu rows gives one work row. Sheets with
            // other names are skipped.
            using (XlsxCreator excelCreator = new XlsxCreator())
            {
                // OpenBook's failure is read from ErrorNo; the using block disposes the creator on
                // the early return.
                excelCreator.OpenBook(torikomiSetei.DIRECTORY_PATH, null);
                if (excelCreator.ErrorNo != ErrorNo.NoError)
                {
                    return IMPORT_RESULT.ERR_FILE_OPEN;
                }

                for (var sheetIndex = 0; sheetIndex < excelCreator.SheetCount; sheetIndex++)
                {
                    // outputIndex restarts at 0 for each sheet and counts the detail slots read so
                    // far; it is used only as the Gyo_No of a new construction breakdown row.
                    int outputIndex = 0;
                    excelCreator.SheetNo = sheetIndex;
                    var sheetMeisho = excelCreator.SheetName;

                    // The prefix checks run in the same order throughout this method, so each
                    // accepted sheet is handled by the first branch whose prefix it starts with.
                    if (sheetMeisho.StartsWith(Files.SHEET_SHUMOKU)
                        || sheetMeisho.StartsWith(Files.SHEET_KAMOKU)
                        || sheetMeisho.StartsWith(Files.SHEET_CHUKAMOKU)
                        || sheetMeisho.StartsWith(Files.SHEET_SAIMOKU)
                        || sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI)
                        || sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                    {
                        // GetMaxData gives the last used cell; its Y is zero-based, so rowCount is
                        // the number of used rows.
                        Point MaxEndCell = excelCreator.GetMaxData(MaxEndPoint.Default);
                        int rowCount = MaxEndCell.Y + 1;

                        // The number of sets on the sheet, rounded down plus one. Example: 120
                        // used rows with ALL_NUM 40 give 3 + 1 = 4 sets, the last one empty, and
                        // 100 rows give 2 + 1 = 3. An empty set adds nothing, because an empty B1
                        // and blank slots are skipped.
                        int Number = (int)Math.Floor(rowCount / (decimal)torikomiShosaiSetei.ALL_NUM) + 1;
                        // The beshi key in force on this sheet; it carries across sets and
                        // restarts for each sheet.
                        string shubetu = null;// 直前のベシキー
                        // Link keys of the child rows read under the current beshi key; a remark
                        // equal to one of them opens a new key, even when it starts with the
                        // current one.
                        IList<string> biko2s = new List<string>();

                        for (var i = 0; i < Number; i++)
                        {
                            #region 集計階層1をセットの先頭行から読む
                            //セッティング情報の開始行を設定する
                            int setRowNumber = i * (int)torikomiShosaiSetei.ALL_NUM.Value;
                            //シート.1列目."A1"
                            string cellValue = excelCreator.Pos(CELL_B1.X, setRowNumber + CELL_B1.Y).Str;
                            // シート名に対応する文字列があれば、その位置から後ろを切る
                            var subIndex = 0;
                            // subIndex finds where the sheet-kind text sits inside B1, so only the
                            // name before it is kept. If the text is absent (-1) or at the very
                            // start (0), the whole trimmed cell is used instead.
                            if (sheetMeisho.StartsWith(Files.SHEET_SHUMOKU))
                            {
                                subIndex = cellValue.IndexOf(Files.SHEET_SHUMOKU);
                            }
                            else if (sheetMeisho.StartsWith(Files.SHEET_KAMOKU))
                            {
                                subIndex = cellValue.IndexOf(Files.SHEET_KAMOKU);
                            }
                            else if (sheetMeisho.StartsWith(Files.SHEET_CHUKAMOKU))
                            {
                                subIndex = cellValue.IndexOf(Files.SHEET_CHUKAMOKU);
                            }
                            else if (sheetMeisho.StartsWith(Files.SHEET_SAIMOKU) || sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI))
                            {
                                // Both detail sheet prefixes search for three texts in turn and
                                // keep the first one found.
                                subIndex = cellValue.IndexOf(Files.SHEET_SAIMOKU);
                                if (subIndex == -1)
                                {
                                    subIndex = cellValue.IndexOf(Files.SHEET_UCHIWAKE_MEISAI);
                                }
                                if (subIndex == -1)
                                {
                                    subIndex = cellValue.IndexOf(Files.TXT_SAIMOKU_MEISAI);
                                }
                            }
                            else if (sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                            {
                                subIndex = cellValue.IndexOf(Files.SHEET_BESHI_MEISAI);
                            }

                            string shukeiKaiso1Name;
                            if (subIndex > 0)
                            {
                                shukeiKaiso1Name = D000_FileImportCommon.ConvertEmpty2Null((cellValue.Substring(0, subIndex)).TrimEnd());
                            }
                            else
                            {
                                shukeiKaiso1Name = D000_FileImportCommon.ConvertEmpty2Null(cellValue.TrimEnd());
                            }

                            // One construction breakdown row is made per distinct level-1 name
                            // across all sheets. It gets quantity 1 and unit TXT_SHIKI, so once
                            // setUchiwakeMeisaiNumber fills its amount, marumeTankaKingaku sets
                            // its price equal to that amount.
                            if (!string.IsNullOrEmpty(shukeiKaiso1Name))
                            {
                                //(a)	集計階層1 = シート.A1
                                //(b)	種別名称 = 工事内訳書
                                //同じ集計階層1がまだ無い場合のみ追加する
                                var isExitsted = !ribcFileWork.Any(x => x.SHUKEIKAISO_NM_1 == shukeiKaiso1Name);

                                if (isExitsted)
                                {
                                    var item = new DObjRibcFileWork();
                                    item.Gyo_No = outputIndex;
                                    item.SHUBETSU_NM = Display.TXT_KOJI_UCHIWAKESHO;
                                    item.SHUKEIKAISO_NM_1 = shukeiKaiso1Name;
                                    item.SURYO_SU = 1;
                                    item.TANI_NM = Display.TXT_SHIKI;
                                    item.sheetMeisho = sheetMeisho;
                                    ribcFileWork.Add(item);
                                }
                            }
                            #endregion

                            #region 集計階層2をシートによって読む
                            //集計階層2 = シート.B2
                            string shukeiKaiso2Name = null;
                            // Level 2 comes from B2 on every sheet below the shumoku level;
                            // shumoku rows take level 2 from their own column B instead.
                            if (sheetMeisho.StartsWith(Files.SHEET_KAMOKU)
                                || sheetMeisho.StartsWith(Files.SHEET_CHUKAMOKU)
                                || sheetMeisho.StartsWith(Files.SHEET_SAIMOKU)
                                || sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI)
                                || sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                            {
                                shukeiKaiso2Name = D000_FileImportCommon.ConvertEmpty2Null(excelCreator.Pos(CELL_B2.X, setRowNumber + CELL_B2.Y).Str);
                            }
                            #endregion

                            #region 明細シートであれば集計階層3、4を読む

                            string shukeiKaiso3Name = null;
                            string shukeiKaiso4Name = null;
                            if (sheetMeisho.StartsWith(Files.SHEET_SAIMOKU) ||
                                sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI) ||
                                sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                            {
                                // DETAIL_SHEET_CHOICE selects the header layout of detail sheets:
                                // true reads levels 3 and 4 from D2 and G2, while false or null
                                // reads them from C2 and D2.
                                var readShukeiKaiso3 = (torikomiShosaiSetei.DETAIL_SHEET_CHOICE ?? false) ? excelCreator.Pos(CELL_D2.X, setRowNumber + CELL_D2.Y).Str : excelCreator.Pos(CELL_C2.X, setRowNumber + CELL_C2.Y).Str;
                                var readShukeiKaiso4 = (torikomiShosaiSetei.DETAIL_SHEET_CHOICE ?? false) ? excelCreator.Pos(CELL_G2.X, setRowNumber + CELL_G2.Y).Str : excelCreator.Pos(CELL_D2.X, setRowNumber + CELL_D2.Y).Str;

                                shukeiKaiso3Name = D000_FileImportCommon.ConvertEmpty2Null(readShukeiKaiso3);
                                shukeiKaiso4Name = D000_FileImportCommon.ConvertEmpty2Null(readShukeiKaiso4);
                            }
                            #endregion

                            // Holds the last level-3 name read in this set, for the kei branch of
                            // chukamoku sheets; it restarts with each set.
                            string readShukeiKaiso3Buf = null;
                            //シートデータの読込を明細行数分ループ
                            for (var rowIndex = 0; rowIndex < torikomiShosaiSetei.ITEM_DETAIL_ROWS_NUM; rowIndex++)
                            {
                                DObjRibcFileWork record = new DObjRibcFileWork();

                                // Counted before the blank-slot check, so skipped slots still
                                // advance it.
                                outputIndex++;

                                int cnt = (int)torikomiShosaiSetei.DETAIL_ALL_NUM.Value;
                                // danSu is the number of sheet rows per slot, by integer division.
                                // Example: DETAIL_ALL_NUM 30 with ITEM_DETAIL_ROWS_NUM 10 gives 3,
                                // and 20 with 10 gives 2. readCellString, readUnitedCellString and
                                // readBiko use this field, so it must be set before they are
                                // called.
                                danSu = cnt / torikomiShosaiSetei.ITEM_DETAIL_ROWS_NUM.Value;
                                int col = setRowNumber;
                                // The zero-based sheet row of this slot's first row is set start +
                                // (DETAIL_ROW_ST_NUM - 1) + slot × danSu. Example: set 1 with
                                // ALL_NUM 40, DETAIL_ROW_ST_NUM 5, slot 4 and danSu 3 gives 40 + 4
                                // + 12 = 56, which is reported as row 57.
                                int tempinx = col + (torikomiShosaiSetei.DETAIL_ROW_ST_NUM.Value - 1) + (rowIndex * danSu);

                                record.Gyo_No = tempinx + 1;

                                IList<string> biko2 = new List<string>();
                                record.sheetMeisho = sheetMeisho;
                                // シートが種目・科目
                                if (sheetMeisho.StartsWith(Files.SHEET_SHUMOKU)
                                    || sheetMeisho.StartsWith(Files.SHEET_KAMOKU))
                                {
                                    // Shumoku and kamoku sheets read column B as the name, C as
                                    // quantity, D as unit, E as amount and F as remarks. The name
                                    // is the slot's lines joined by readUnitedCellString with its
                                    // \n characters removed. There is no price column, so
                                    // marumeTankaKingaku derives the price.
                                    var kikakuName = this.readUnitedCellString(excelCreator, COLUMN_B.X, tempinx)?.Replace("\n", "");
                                    var suryoSu = this.readCellString(excelCreator, COLUMN_C.X, tempinx);
                                    var tani = this.readCellString(excelCreator, COLUMN_D.X, tempinx);//単位
                                    // For SystemType 1 with option code N310, the unit is
                                    // converted to narrow (half-width) characters with StrConv.
                                    if (App.Current.SystemType == 1 && App.Current.OptionCode == ClientConstant.OPT_CODE.N310)
                                    {
                                        tani = Strings.StrConv(tani, VbStrConv.Narrow);
                                    }
                                    var kingaku = this.readCellString(excelCreator, COLUMN_E.X, tempinx);
                                    var bikoTupple = readBiko(excelCreator, COLUMN_F.X, tempinx);
                                    var biko = bikoTupple.Item1;

                                    // A slot whose fields are all empty is skipped and adds no
                                    // row.
                                    if (string.IsNullOrEmpty(kikakuName) &&
                                        string.IsNullOrEmpty(suryoSu) &&
                                        string.IsNullOrEmpty(tani) &&
                                        string.IsNullOrEmpty(kingaku) &&
                                        string.IsNullOrEmpty(biko)) { continue; }

                                    string propertyName;
                                    // A shumoku row's name is its level 2, while a kamoku row's
                                    // name is level 3 under the B2 level 2. ShumokuNm and KamokuNm
                                    // take only the first row of column B, and children must
                                    // repeat that text exactly to be linked.
                                    if (sheetMeisho.StartsWith(Files.SHEET_SHUMOKU))
                                    {
                                        propertyName = CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_2);
                                        record.ShumokuNm = excelCreator.Pos(COLUMN_B.X, tempinx).Str.TrimEnd();
                                    }
                                    else
                                    {
                                        record.SHUKEIKAISO_NM_2 = shukeiKaiso2Name;
                                        propertyName = CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_3);
                                        record.KamokuNm = excelCreator.Pos(COLUMN_B.X, tempinx).Str.TrimEnd();
                                    }
                                    //名称
                                    setProperty(kikakuName, record, propertyName);
                                    //数量
                                    setProperty(suryoSu, record, CommonUtility.GetPropertyName(() => record.SURYO_SU));
                                    //単位
                                    setProperty(tani, record, CommonUtility.GetPropertyName(() => record.TANI_NM));
                                    //金額
                                    setProperty(kingaku, record, CommonUtility.GetPropertyName(() => record.KINGAKU));

                                    // 備考
                                    biko2 = setBikoProperty(record, biko);
                                }
                                // シートが中科目
                                else if (sheetMeisho.StartsWith(Files.SHEET_CHUKAMOKU))
                                {
                                    // Chukamoku sheets read column B as level 3 and C as level 4,
                                    // each joined over the slot, then D as quantity, E as unit, F
                                    // as amount and G as remarks.
                                    var kikakuName = this.readUnitedCellString(excelCreator, COLUMN_B.X, tempinx)?.Replace("\n", "");
                                    var zairyoName = this.readUnitedCellString(excelCreator, COLUMN_C.X, tempinx);
                                    var suryoSu = this.readCellString(excelCreator, COLUMN_D.X, tempinx);
                                    var tani = this.readCellString(excelCreator, COLUMN_E.X, tempinx);//単位
                                    if (App.Current.SystemType == 1 && App.Current.OptionCode == ClientConstant.OPT_CODE.N310)
                                    {
                                        tani = Strings.StrConv(tani, VbStrConv.Narrow);
                                    }

                                    var kingaku = this.readCellString(excelCreator, COLUMN_F.X, tempinx);
                                    var bikoTupple = readBiko(excelCreator, COLUMN_G.X, tempinx);
                                    var biko = bikoTupple.Item1;

                                    if (string.IsNullOrEmpty(kikakuName) &&
                                        string.IsNullOrEmpty(zairyoName) &&
                                        string.IsNullOrEmpty(suryoSu) &&
                                        string.IsNullOrEmpty(tani) &&
                                        string.IsNullOrEmpty(kingaku) &&
                                        string.IsNullOrEmpty(biko)) { continue; }

                                    record.SHUKEIKAISO_NM_2 = shukeiKaiso2Name;
                                    // A kei row takes the previous level-3 name and puts the kei
                                    // text in level 4; setUchiwakeZokuseiShubetsuKbn later deletes
                                    // it, because its level 4 is kei.
                                    if (kikakuName != null && kikakuName.Trim() == Display.TXT_KEI)
                                    {
                                        //計の行は直前の集計階層3に紐付ける
                                        setProperty(readShukeiKaiso3Buf, record, CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_3));
                                        setProperty(kikakuName, record, CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_4));
                                        readShukeiKaiso3Buf = null;
                                    }
                                    else
                                    {
                                        setProperty(kikakuName, record, CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_3));
                                        setProperty(zairyoName, record, CommonUtility.GetPropertyName(() => record.SHUKEIKAISO_NM_4));

                                        readShukeiKaiso3Buf = kikakuName;
                                        // ChuKamokuNm is the first row of column C only; detail
                                        // rows must carry exactly this text as level 4 to be
                                        // linked under this chukamoku.
                                        record.ChuKamokuNm = excelCreator.Pos(COLUMN_C.X, tempinx).Str.TrimEnd();
                                    }
                                    //数量
                                    setProperty(suryoSu, record, CommonUtility.GetPropertyName(() => record.SURYO_SU));
                                    //単位
                                    setProperty(tani, record, CommonUtility.GetPropertyName(() => record.TANI_NM));
                                    //金額
                                    setProperty(kingaku, record, CommonUtility.GetPropertyName(() => record.KINGAKU));

                                    // 備考
                                    biko2 = setBikoProperty(record, biko);
                                }
                                // シートが細目/内訳明細　or ベシ明細
                                else if (sheetMeisho.StartsWith(Files.SHEET_SAIMOKU)
                                       || sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI)
                                       || sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                                {
                                    // Detail and beshi sheets read B as material (joined), C as
                                    // spec, D as quantity, E as unit, F as price, G as amount and
                                    // H as remarks. readBiko also returns the raw first remark
                                    // line when it starts with TXT_BESHI, to serve as the link
                                    // key.
                                    var zairyoName = this.readUnitedCellString(excelCreator, COLUMN_B.X, tempinx)?.Replace("\n", "");
                                    // Only the slot's first row of column C is the spec; the
                                    // second and third rows are read separately below when danSu
                                    // is 3.
                                    var kikakuName = excelCreator.Pos(COLUMN_C.X, tempinx).Str.TrimEnd();
                                    var suryoSu = this.readCellString(excelCreator, COLUMN_D.X, tempinx);
                                    var tani = this.readCellString(excelCreator, COLUMN_E.X, tempinx);//単位
                                    if (App.Current.SystemType == 1 && App.Current.OptionCode == ClientConstant.OPT_CODE.N310)
                                    {
                                        tani = Strings.StrConv(tani, VbStrConv.Narrow);
                                    }

                                    var tanka = this.readCellString(excelCreator, COLUMN_F.X, tempinx);//単価
                                    var kingaku = this.readCellString(excelCreator, COLUMN_G.X, tempinx);
                                    var bikoTupple = readBiko(excelCreator, COLUMN_H.X, tempinx);
                                    var biko = bikoTupple.Item1;
                                    var readBeshiKey = bikoTupple.Item2;

                                    //規格2行目・3行目
                                    var kikakuName2 = (string)null;
                                    var kikakuName3 = (string)null;

                                    // With three rows per slot, spec lines two and three go to
                                    // KIKAKU_NM_2 and KIKAKU_NM_3, and setDataUchiwake joins all
                                    // three.
                                    if (this.danSu == DANSU_THREE)
                                    {
                                        kikakuName2 = excelCreator.Pos(COLUMN_C.X, tempinx + 1).Str.TrimEnd();
                                        kikakuName3 = excelCreator.Pos(COLUMN_C.X, tempinx + 2).Str.TrimEnd();
                                    }

                                    // Unlike on the other sheets, the extra spec lines also count
                                    // here, so a slot holding only a second spec line still makes
                                    // a row.
                                    if (string.IsNullOrEmpty(zairyoName) &&
                                        string.IsNullOrEmpty(kikakuName) &&
                                        string.IsNullOrEmpty(kikakuName2) &&
                                        string.IsNullOrEmpty(kikakuName3) &&
                                        string.IsNullOrEmpty(suryoSu) &&
                                        string.IsNullOrEmpty(tani) &&
                                        string.IsNullOrEmpty(tanka) &&
                                        string.IsNullOrEmpty(kingaku) &&
                                        string.IsNullOrEmpty(biko))
                                    {
                                        continue;
                                    }

                                    // Detail rows take levels 2 to 4 from the set header, so every
                                    // row of a set hangs under the same parent.
                                    record.SHUKEIKAISO_NM_2 = shukeiKaiso2Name;
                                    record.SHUKEIKAISO_NM_3 = shukeiKaiso3Name;
                                    record.SHUKEIKAISO_NM_4 = shukeiKaiso4Name;
                                    setProperty(zairyoName, record, CommonUtility.GetPropertyName(() => record.ZAIRYO_NM));
                                    setProperty(kikakuName, record, CommonUtility.GetPropertyName(() => record.KIKAKU_NM));
                                    setProperty(kikakuName2, record, CommonUtility.GetPropertyName(() => record.KIKAKU_NM_2));
                                    setProperty(kikakuName3, record, CommonUtility.GetPropertyName(() => record.KIKAKU_NM_3));
                                    setProperty(suryoSu, record, CommonUtility.GetPropertyName(() => record.SURYO_SU));
                                    setProperty(tani, record, CommonUtility.GetPropertyName(() => record.TANI_NM));
                                    setProperty(tanka, record, CommonUtility.GetPropertyName(() => record.TANKA));
                                    setProperty(kingaku, record, CommonUtility.GetPropertyName(() => record.KINGAKU));

                                    //ベシ明細の場合、ベシキーの行は削除対象とし、以降の行にベシキーを設定する
                                    if (sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                                    {
                                        // On a beshi sheet, a first remark line equal to the
                                        // current key is a repeated header, for example at the top
                                        // of the next set, and is dropped.
                                        if (readBeshiKey != null && readBeshiKey == shubetu)
                                        {
                                            record.Del_flg = true;
                                        }
                                        else if (biko.StartsWith(Display.TXT_BESHI)
                                            && (string.IsNullOrEmpty(shubetu) || !biko.StartsWith(shubetu) || biko2s.Contains(biko)))
                                        {
                                            record.Del_flg = true;
                                            shubetu = biko;
                                            biko2s.Clear();
                                        }
                                        else
                                        {
                                            // A child stores its own raw link key, so nested beshi
                                            // rows can later be attached to it.
                                            setProperty(shubetu, record, CommonUtility.GetPropertyName(() => record.BESHIKAISO_KEY));
                                            biko2 = setBikoProperty(record, biko);
                                            record.BeshiOyaLinkKey = readBeshiKey;
                                            biko2s.Add(readBeshiKey);
                                        }
                                    }
                                    else
                                    {
                                        // Non-beshi details may point to beshi rows through their
                                        // link key; setUchiwakeMeisaiNumber links them.
                                        biko2 = setBikoProperty(record, biko);
                                        record.BeshiOyaLinkKey = readBeshiKey;
                                    }
                                }

                                // SHUBETSU_NM receives the sheet prefix that judgeUchiwakeMeisai
                                // and the numbering compare with. A saimoku sheet is stored under
                                // the uchiwake-meisai sheet name, so both are handled as the same
                                // detail kind.
                                if (sheetMeisho.StartsWith(Files.SHEET_SHUMOKU))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_SHUMOKU;
                                }
                                else if (sheetMeisho.StartsWith(Files.SHEET_KAMOKU))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_KAMOKU;
                                }
                                else if (sheetMeisho.StartsWith(Files.SHEET_CHUKAMOKU))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_CHUKAMOKU;
                                }
                                else if (sheetMeisho.StartsWith(Files.SHEET_SAIMOKU))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_UCHIWAKE_MEISAI;
                                }
                                else if (sheetMeisho.StartsWith(Files.SHEET_UCHIWAKE_MEISAI))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_UCHIWAKE_MEISAI;
                                }
                                else if (sheetMeisho.StartsWith(Files.SHEET_BESHI_MEISAI))
                                {
                                    record.SHUBETSU_NM = Files.SHEET_BESHI_MEISAI;
                                }
                                // Level 1 is set for every sheet kind, including the rows whose
                                // own name sits in a lower level.
                                record.SHUKEIKAISO_NM_1 = shukeiKaiso1Name;//A1
                                record.sheetMeisho = sheetMeisho;
                                ribcFileWork.Add(record);

                                //3行目以降の備考を別行として追加
                                addBikoGyo(biko2, record);
                            }
                        }
                    }
                }

                excelCreator.CloseBook(false);
            }

            // As in readCsvFile, rows with Error_Su stop the read before classification.
            var deleteRibcDataCount = ribcFileWork.Where(item => item.Error_Su > 0).Count();
            if (deleteRibcDataCount > 0)
            {
                return IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            // 取込データの入力チェック      
            convertEachItemOfTorikomiData();
            return IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// 備考を取込設定に従ってレコードにセットする
        /// </summary>
        /// <returns>20文字毎に分割した備考のリスト</returns>
        private IList<string> setBikoProperty(DObjRibcFileWork record, string biko)
        {
            // Applies the remark import settings and stores the first two pieces as BIKO_NM, then
            // returns the whole piece list so the caller can add the rest as extra rows. With
            // remark import off, it returns an empty list and leaves BIKO_NM unset.
            IList<string> biko2 = new List<string>();
            if (torikomiShosaiSetei.DETAIL_COMMENT_IMPORT_FLG == true)
            {
                //ベシで始まる備考は1行目を除いて連結する
                if (torikomiShosaiSetei.SEP_SHEET_NOT_IMPORT_FLG == true && !string.IsNullOrEmpty(biko)
                    && biko.StartsWith(Display.TXT_BESHI))
                {
                    // With SEP_SHEET_NOT_IMPORT_FLG, a remark starting with TXT_BESHI loses its
                    // first line (the link text), and the remaining lines are concatenated without
                    // line breaks. Example: the lines K, a, b become ab.
                    var bikos = biko.Split("\r\n".ToArray(), StringSplitOptions.RemoveEmptyEntries);
                    biko = string.Concat(bikos.Skip(1).ToArray());
                }

                // getBikoList splits the text on line breaks first, and getBiko keeps at most the
                // first two pieces.
                biko2 = getBikoList(biko);
                setProperty(getBiko(biko2), record, CommonUtility.GetPropertyName(() => record.BIKO_NM));
            }
            return biko2;
        }

        /// <summary>
        /// 3行目以降の備考を別行として追加する
        /// </summary>
        /// <returns></returns>
        private void addBikoGyo(IList<string> bikoList, DObjRibcFileWork record)
        {
            // Pieces from the third onwards become extra rows, two pieces per row. Example: five
            // pieces p0 to p4 give one row p2 CRLF p3 and one row p4 CRLF; two or fewer pieces add
            // nothing.
            if (bikoList.Count > 2)
            {
                bikoList = bikoList.Skip(2).ToList();
                // After the first two are skipped, grouping by index / 2 yields consecutive pairs.
                var bikoTemp = bikoList.Select((biko, index) => new {
                    biko,
                    index
                })
                .ToLookup(y => y.index / 2);

                foreach (var item in bikoTemp)
                {
                    var itemBiko = new DObjRibcFileWork();
                    // Extra rows repeat the source row's Gyo_No, kind and hierarchy names, so they
                    // are classified and linked under the same parent; they carry no quantity,
                    // unit or amount.
                    itemBiko.Gyo_No = record.Gyo_No;
                    itemBiko.SHUBETSU_NM = record.SHUBETSU_NM;
                    itemBiko.SHUKEIKAISO_NM_1 = record.SHUKEIKAISO_NM_1;
                    // Level 2 is copied for kamoku and lower kinds, levels 3 and 4 only for
                    // chukamoku and detail kinds, and the beshi key only for beshi kinds.
                    if (record.SHUBETSU_NM == Files.SHEET_KAMOKU || record.SHUBETSU_NM == Display.TXT_KAMOKU_UCHIWAKESHO ||
                        record.SHUBETSU_NM == Files.SHEET_CHUKAMOKU || record.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO ||
                        record.SHUBETSU_NM == Files.SHEET_UCHIWAKE_MEISAI || record.SHUBETSU_NM == Display.TXT_UCHIWAKE_MEISAISHO ||
                        record.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI || record.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO)
                    {
                        itemBiko.SHUKEIKAISO_NM_2 = record.SHUKEIKAISO_NM_2;
                    }
                    if (record.SHUBETSU_NM == Files.SHEET_CHUKAMOKU || record.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO ||
                        record.SHUBETSU_NM == Files.SHEET_UCHIWAKE_MEISAI || record.SHUBETSU_NM == Display.TXT_UCHIWAKE_MEISAISHO ||
                        record.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI || record.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO)
                    {
                        itemBiko.SHUKEIKAISO_NM_3 = record.SHUKEIKAISO_NM_3;
                    }
                    if (record.SHUBETSU_NM == Files.SHEET_CHUKAMOKU || record.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO ||
                        record.SHUBETSU_NM == Files.SHEET_UCHIWAKE_MEISAI ||
                        record.SHUBETSU_NM == Display.TXT_UCHIWAKE_MEISAISHO || record.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI ||
                        record.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO)
                    {
                        itemBiko.SHUKEIKAISO_NM_4 = record.SHUKEIKAISO_NM_4;
                    }
                    if (record.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI || record.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO)
                    {
                        itemBiko.BESHIKAISO_KEY = record.BESHIKAISO_KEY;
                    }
                    var temp = item.ToList();
                    if (temp.Count == 2)
                    {
                        itemBiko.BIKO_NM = temp[0].biko + "\r\n" + temp[1].biko;
                    }
                    else
                    {
                        itemBiko.BIKO_NM = temp[0].biko + "\r\n";
                    }
                    itemBiko.sheetMeisho = record.sheetMeisho;
                    ribcFileWork.Add(itemBiko);
                }
            }
        }

        /// <summary>
        /// 1段読み取り。
        /// </summary>
        private string readCellString(XlsxCreator excelCreator, int colIndex, int meisaiIndex)
        {
            // Returns the first non-empty trimmed cell of the danSu rows starting at meisaiIndex,
            // or an empty string when all are empty; with danSu 0, nothing is read and the result
            // is empty.
            var buf = String.Empty;
            for (int item = 0; item < danSu; item++)
            {
                buf = excelCreator.Pos(colIndex, meisaiIndex + item).Str.TrimEnd();
                if (buf != String.Empty) { break; }
            }
            return buf;
        }
        /// <summary>
        /// 集計階層にセルを結合した場合用。
        /// </summary>
        private string readUnitedCellString(XlsxCreator excelCreator, int colIndex, int meisaiIndex)
        {
            // 2行の場合は\nを用いてつなげる
            // セルから値取得
            var bufList = Enumerable.Range(0, this.danSu)
                .Select(item => excelCreator.Pos(colIndex, meisaiIndex + item).Str.TrimEnd())
                .Where(x => !String.IsNullOrEmpty(x))
                .ToArray();

            // The slot's non-empty trimmed cells decide the result: none gives null, one is
            // returned as is, two are joined by CRLF, and three or more join the first two
            // directly with CRLF before the third. Example: a, b, c gives ab CRLF c, and anything
            // past the third is dropped.
            switch (bufList.Length)
            {
                case 0:
                    return null;
                case 1:
                    return bufList[0];
                case 2:
                    return bufList[0] + "\r\n" + bufList[1];
                default:
                    return bufList[0] + bufList[1] + "\r\n" + bufList[2];
            }

        }

        /// <summary>
        /// 各エリアの備考を取り込む
        /// </summary>
        /// <returns>備考、ベシキー</returns>
        private Tuple<string, string> readBiko(XlsxCreator excelCreator, int colIndex, int meisaiIndex)
        {
            // Item1 is the first remark line after checkBikoImportSettings, with lines two and
            // three appended by CRLF when danSu is 3. Item2 is the first line as read, if it
            // starts with TXT_BESHI, or null otherwise; it serves as the beshi link key.
            var biko1 = excelCreator.Pos(colIndex, meisaiIndex).Str.TrimEnd();
            var biko = checkBikoImportSettings(biko1);

            // Only three-row slots read extra remark lines; a two-row slot ignores the remark in
            // its second row.
            if (this.danSu == DANSU_THREE)
            {
                var biko2 = excelCreator.Pos(colIndex, meisaiIndex + 1).Str.TrimEnd();
                if (!String.IsNullOrEmpty(biko2))
                {
                    if (!String.IsNullOrEmpty(biko))
                    {
                        biko += "\r\n";
                    }
                    biko += biko2;
                }

                var biko3 = excelCreator.Pos(colIndex, meisaiIndex + 2).Str.TrimEnd();
                if (!String.IsNullOrEmpty(biko3))
                {
                    if (!String.IsNullOrEmpty(biko))
                    {
                        biko += "\r\n";
                    }
                    biko += biko3;
                }
            }

            string tempBike;
            if (biko1.StartsWith(Display.TXT_BESHI))
            {
                tempBike = biko1;
            }
            else
            {
                tempBike = null;
            }

            return new Tuple<string, string>(biko, tempBike);
        }

        /// <summary>
        /// With WP_NOT_IMPORT_FLG, a remark starting with TXT_WP loses that text and the leading
        /// blanks, and then also a following TXT_WP_KATAKANA. Otherwise CM_NOT_IMPORT_FLG does the
        /// same for TXT_CM and TXT_CM_KATAKANA. At most one of the two is applied, and null passes
        /// through unchanged.
        /// </summary>
        private string checkBikoImportSettings(string biko)
        {
            //備考の先頭の「Wp」「Cm」を取込対象外とする
            if (torikomiShosaiSetei.WP_NOT_IMPORT_FLG == true
                && biko != null && biko.StartsWith(Display.TXT_WP))
            {
                biko = biko.Replace(Display.TXT_WP, string.Empty).TrimStart();
                if (biko.StartsWith(Display.TXT_WP_KATAKANA))
                {
                    biko = biko.Replace(Display.TXT_WP_KATAKANA, string.Empty).TrimStart();
                }
            }
            else if (torikomiShosaiSetei.CM_NOT_IMPORT_FLG == true
                && biko != null && biko.StartsWith(Display.TXT_CM))
            {
                biko = biko.Replace(Display.TXT_CM, string.Empty).TrimStart();
                if (biko.StartsWith(Display.TXT_CM_KATAKANA))
                {
                    biko = biko.Replace(Display.TXT_CM_KATAKANA, string.Empty).TrimStart();
                }
            }
            return biko;
        }

        /// <summary>
        /// 備考を20文字毎に分割したリストを返す。
        /// </summary>
        private IList<string> getBikoList(string biko)
        {
            //改行で区切ってから分割する
            var bikos = new List<string>();
            // Lines are split on CRLF or LF, and each line goes through CommonUtility.SplitString
            // with width 20. An empty input still yields one empty line to split, and the caller
            // must pass a non-null string.
            var bikoSplits = biko.Replace("\r\n", "\n").Split("\n".ToCharArray());
            IList<string> lstBikos;
            foreach (var bikoSplit in bikoSplits)
            {
                lstBikos = CommonUtility.SplitString(bikoSplit, 20);
                bikos.AddRange(lstBikos);
            }
            return bikos;
        }

        /// <summary>
        /// 備考１を返す
        /// </summary>
        private string getBiko(IList<string> bikoList)
        {
            // Returns the first two pieces joined by CRLF, or a single non-empty piece as is, or
            // null for an empty list or a single empty piece.
            if (bikoList.Count == 1)
            {
                if (!string.IsNullOrEmpty(bikoList[0]))
                {
                    return bikoList[0];
                }
            }
            else if (bikoList.Count > 1)
            {
                return bikoList[0] + "\r\n" + bikoList[1];
            }
            return null;
        }

        /// <summary>
        /// 列情報からDObjRibcFileWorkレコードの規定列名に値を付与する
        /// </summary>
        /// <param name="readString"></param>
        /// <param name="record"></param>
        /// <param name="propertyName"></param>
        private void setProperty(string readString, DObjRibcFileWork record, string propertyName)
        {
            // Stores cell text into the named property by the property's type and records messages
            // tagged with the sheet name. Null or empty text leaves the property unset. Length
            // overflows only warn, while text that does not parse as a number raises Error_Su and
            // is not stored.
            if (string.IsNullOrEmpty(readString))
            {
                return;
            }

            // The logical name for messages comes from the first layout entry with this property
            // name.
            var logicalName = _ribcRecordItemInfo.Where(item => item.Name == propertyName).First().LogicalName;
            var property = record.GetType().GetProperty(propertyName);
            if (property.PropertyType == typeof(string))
            {
                var lenStrItem = checkStringLength(readString, propertyName);
                if (lenStrItem != CHECK_ITEM_LEN_OK)
                {
                    importErrorList.Add(new VmImportErrorList()
                    {
                        RowNumber = record.Gyo_No,
                        ItemName = logicalName,
                        ErrorMessage = record.sheetMeisho + "シート  " + string.Format(Message.ED000_014, lenStrItem.ToString())
                    });
                }
                var lenStr = CommonUtility.CheckStrLenB(readString, 1024);
                if (lenStr == 0)
                {
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList()
                    {
                        RowNumber = record.Gyo_No,
                        ItemName = logicalName,
                        ErrorMessage = record.sheetMeisho + "シート  " + Message.ED000_021
                    });
                }
                // The string is stored even when a length message was added above.
                property.SetValue(record, readString);
            }
            else if (property.PropertyType == typeof(decimal?))
            {
                // ▲ is converted to a minus sign and blanks are trimmed, so ▲1,200 parses as
                // -1200: decimal.TryParse's default number style accepts a leading sign and
                // thousands separators in the current culture.
                readString = readString.Replace(SIGN_MINUS_DELTA, SIGN_MINUS).Trim();

                //取込最小・最大桁数のチェック
                var lenDecItem = checkDecimalLength(readString, propertyName);
                // The digit limit is checked on the converted text, so the sign and separators
                // count toward it: -1,200 is six characters.
                if (lenDecItem != CHECK_ITEM_LEN_OK)
                {
                    importErrorList.Add(new VmImportErrorList()
                    {
                        RowNumber = record.Gyo_No,
                        ItemName = logicalName,
                        ErrorMessage = record.sheetMeisho + "シート  " + string.Format(Message.ED000_014, lenDecItem.ToString())
                    });
                }

                decimal value;
                // Unparseable text adds an error, raises Error_Su and leaves the property unset.
                if (!decimal.TryParse(readString, out value))
                {
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList()
                    {
                        RowNumber = record.Gyo_No,
                        ItemName = logicalName,
                        ErrorMessage = record.sheetMeisho + "シート  " + Message.ED000_012
                    });
                    return;
                }

                property.SetValue(record, value);                
                return;
            }
        }

        #region[桁数チェック]

        /// <summary>
        /// 文字列の文字数をチェックを行う。
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private int checkStringLength(string target, string propertyName)
        {
            // Returns 0 when CheckStrLenB accepts the text within the layout length, and otherwise
            // the length itself, for use in the message.
            var length = _ribcRecordItemInfo.Where(item => item.Name == propertyName).First().Length;
            if (CommonUtility.CheckStrLenB(target, length)
                == CHECK_STR_LEN_NG)
            {
                return length;
            }
            return CHECK_ITEM_LEN_OK;
        }
        /// <summary>
        /// Same as checkStringLength, but for numeric text, through CommonUtility.CheckStrLen.
        /// </summary>
        private int checkDecimalLength(string target, string propertyName)
        {
            var length = _ribcRecordItemInfo.Where(item => item.Name == propertyName).First().Length;
            if (CommonUtility.CheckStrLen(target, length)
                == CHECK_STR_LEN_NG)
            {
                return length;
            }
            return CHECK_ITEM_LEN_OK;

        }

        #endregion

        #endregion

        #region[内訳明細取込ロジック]

        /// <summary>
        /// 取込データの入力チェック処理
        /// </summary>
        private void convertEachItemOfTorikomiData()
        {
            // Sets Uchiwake_Meisai on every row and then its attribute and kind values. Rows
            // judged 9 get neither, and later steps pass them over, because those steps select
            // rows by kind value or by known kind name.
            foreach (var ribcRecord in ribcFileWork)
            {
                ribcRecord.Uchiwake_Meisai = judgeUchiwakeMeisai(ribcRecord);

                switch (ribcRecord.Uchiwake_Meisai)
                {
                    case (int)Settei.uchiwakeMeisai.uchiwake:
                        setUchiwakeZokuseiShubetsuKbn(ribcRecord);
                        break;
                    case (int)Settei.uchiwakeMeisai.meisai:
                        setMeisaiZokuseShubetsuKbn(ribcRecord);
                        break;
                }
            }
        }

        //取込データの整数化処理
        private void marumeTankaKingaku()
        {
            // Passes every amount through CommonUtility.EffectiveDigit with 0 digits, in the mode
            // given by SHOSU_SHORI_KBN, and fills a missing or zero price from the amount.
            // Example: amount 1000 with quantity 4 and no price gives the quotient 250 as price;
            // with no quantity, the quantity becomes 1 and the price 1000.
            foreach (var ribcRecord in ribcFileWork)
            {
                ribcRecord.KINGAKU = CommonUtility.EffectiveDigit(ribcRecord.KINGAKU, 0, (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN.Value);
                if (ribcRecord.KINGAKU != null)
                {
                    // A given non-zero price is never recalculated from the amount; it is only
                    // passed through EffectiveDigit at the end of the loop.
                    if (ribcRecord.KINGAKU != 0 && (ribcRecord.TANKA == null || ribcRecord.TANKA == 0))
                    {
                        if (ribcRecord.SURYO_SU == null || ribcRecord.SURYO_SU == 0)
                        {
                            ribcRecord.SURYO_SU = 1;
                            ribcRecord.TANKA = ribcRecord.KINGAKU;
                        }
                        else
                        {
                            //単価 = 金額 ÷ 数量
                            ribcRecord.TANKA = CommonUtility.EffectiveDigit(ribcRecord.KINGAKU / ribcRecord.SURYO_SU, 0, (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN.Value);
                        }
                        // The derived price has already been through EffectiveDigit, so the final
                        // step is skipped.
                        continue;
                    }
                }
                // Also reached for rows with no amount or an amount of 0.
                ribcRecord.TANKA = CommonUtility.EffectiveDigit(ribcRecord.TANKA, 0, (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN.Value);
            }
        }

        /// <summary>
        /// 内訳書、部位別内訳データの整理
        /// </summary>
        private void setDataUchiwake()
        {
            // dispNo_Jigyo is the running display number of created breakdown records,
            // jigyoRibcUchiwakeNo is the breakdown that summary records attach to, and meisakiNo
            // is the next summary display number under it; all three carry over from row to row.
            Int32? dispNo_Jigyo = 1;
            Int64? jigyoRibcUchiwakeNo = null;
            Int32 meisakiNo = 1;

            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();
            torikomiMeisaiDetail = new List<UdtDataTorikomiMeisaiDetail>();
            torikomiMeisaiTekiyo = new List<UdtDataTorikomiMeisaiTekiyo>();

            // The first destination's kind decides which pass advances the display numbers; First
            // throws when torikomisakiList is empty.
            var hanyoMeishoKbn = torikomisakiList.First().HanyoMeishoKbn;

            foreach (var item in ribcFileWork)
            {
                if (item.Del_flg == false)
                {
                    //tory情報の初期化
                    decimal? jigyou_Dansu = null;
                    // This row's values for the destination of kind 0, used as the reference when
                    // judging link kinds for the destinations after it; destinations handled
                    // before it see null.
                    decimal? jigyou_Kingaku = null;
                    string jigyou_Meisho = null;
                    string jigyou_Tani = null;
                    decimal? jigyou_Tanka = null;
                    string jigyou_Kikaku = null;

                    //取込先の数分の処理
                    foreach (var hanyo in torikomisakiList)
                    {
                        // Only breakdown rows produce records here; detail rows leave through
                        // Meisai.bin.
                        if (item.Uchiwake_Meisai == (int)Settei.uchiwakeMeisai.uchiwake)
                        {
                            // A summary row (Tekiyo_Gyo_Flg) gets no record of its own unless it
                            // is first under its parent (Disp_No 1); its spec still becomes
                            // summary records under the last created breakdown, further below.
                            if (((item.Tekiyo_Gyo_Flg) && (item.Disp_No != 1)) == false)
                            {
                                // Disp_No 1 restarts numbering for a new parent; otherwise the
                                // number advances only on the first destination's pass, so all
                                // destination records of one row share the same DISP_NO.
                                if (item.Disp_No == 1)
                                {
                                    dispNo_Jigyo = 1;
                                }
                                else if ((hanyo.HanyoMeishoKbn) == hanyoMeishoKbn)
                                {
                                    dispNo_Jigyo += 1;
                                }

                                // Quantity and price ratios are fixed at 1, and the breakdown
                                // numbers are the temporary ones from setUchiwakeMeisaiNumber.
                                UdtDataTorikomiUchiwakeDetail tempDetailUchi = new UdtDataTorikomiUchiwakeDetail
                                {
                                    UCHIWAKE_NO = item.Kari_Uchiwake_No,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    OYA_UCHIWAKE_NO = item.Kari_Oya_Uchiwake_No,
                                    MOTO_TEI_KBN = hanyo.HanyoMeishoKbn,
                                    UCHIWAKE_ZOKUSEI_KBN = item.Zokusei_Kbn,
                                    UCHIWAKE_SHUBETSU_KBN = item.Shubetsu_Kbn,
                                    KEI_KBN = item.Kei_Kbn,
                                    DISP_NO = dispNo_Jigyo,
                                    UCHIWAKE_SU = item.SURYO_SU,
                                    UCHIWAKE_SU_RT = 1,
                                    TANI_NM = item.TANI_NM,
                                    UCHIWAKE_TN = item.TANKA,
                                    UCHIWAKE_TN_RT = 1,
                                    UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(item.TANKA, true),
                                    UCHIWAKE_KG = item.KINGAKU,
                                    KANKEIGIRI_FLG = false,
                                    SHOHIZEI_FLG = false,
                                };

                                #region[tory_uchiデータの作成]

                                // The name comes from the row's own hierarchy level and is passed
                                // to GetMeishoOrBiko with a limit of 32: level 1 for a
                                // construction breakdown, level 2 for shumoku, level 3 for kamoku
                                // and level 4 for everything else.
                                if (item.SHUBETSU_NM == Display.TXT_KOJI_UCHIWAKESHO)
                                {
                                    tempDetailUchi.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, item.SHUKEIKAISO_NM_1, 32);
                                }
                                else if (item.SHUBETSU_NM == Display.TXT_SHUMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_SHUMOKU)
                                {
                                    tempDetailUchi.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, item.SHUKEIKAISO_NM_2, 32);
                                }
                                else if (item.SHUBETSU_NM == Display.TXT_KAMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_KAMOKU)
                                {
                                    tempDetailUchi.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, item.SHUKEIKAISO_NM_3, 32);
                                }
                                else
                                {
                                    tempDetailUchi.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, item.SHUKEIKAISO_NM_4, 32);
                                }

                                tempDetailUchi.UCHIWAKE_BIKO = item.BIKO_NM;
                                tempDetailUchi.UCHIWAKE_SU_UCHI_KBN = D000_FileImportCommon.JudgeSuUchiKbn(tempDetailUchi.UCHIWAKE_SU, jigyou_Dansu, 0);
                                tempDetailUchi.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(tempDetailUchi.UCHIWAKE_SU, false);
                                // A Kin_Uchi_Kbn set by setUchiwakeMeisaiNumber (0 for a breakdown
                                // with neither children nor details) takes precedence over the
                                // value JudgeKgUchiwakeKbn computes.
                                tempDetailUchi.UCHIWAKE_KIN_UCHI_KBN = item.Kin_Uchi_Kbn != null ? item.Kin_Uchi_Kbn : D000_FileImportCommon.JudgeKgUchiwakeKbn(hanyo.HanyoMeishoKbn, tempDetailUchi.UCHIWAKE_KG, jigyou_Kingaku, item.Uchiwake_Meisai, item.Shubetsu_Kbn);
                                tempDetailUchi.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(tempDetailUchi.UCHIWAKE_NM, jigyou_Meisho);

                                //規格を連結する
                                string temp_buff = item.KIKAKU_NM + item.KIKAKU_NM_2 + item.KIKAKU_NM_3;
                                // The three spec lines are joined without separators; if all are
                                // empty the result is null, so it compares as absent.
                                if (temp_buff == string.Empty) { temp_buff = null; }

                                tempDetailUchi.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(temp_buff, jigyou_Kikaku);
                                tempDetailUchi.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(tempDetailUchi.UCHIWAKE_SU_UCHI_KBN);
                                tempDetailUchi.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(tempDetailUchi.TANI_NM, jigyou_Tani);
                                //単価連動元区分は金額内訳区分によって決める
                                tempDetailUchi.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(tempDetailUchi.UCHIWAKE_KIN_UCHI_KBN);

                                tempDetailUchi.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(null, item.KIKAKU_NM, false);

                                #endregion

                                // The reference values are taken from the destination of kind 0.
                                if (hanyo.HanyoMeishoKbn == 0)
                                {
                                    jigyou_Dansu = tempDetailUchi.UCHIWAKE_SU;
                                    jigyou_Kingaku = tempDetailUchi.UCHIWAKE_KG;
                                    jigyou_Meisho = tempDetailUchi.UCHIWAKE_NM;
                                    jigyou_Tani = tempDetailUchi.TANI_NM;
                                    jigyou_Tanka = tempDetailUchi.UCHIWAKE_TN;
                                    jigyou_Kikaku = temp_buff;
                                }

                                torikomiUchiwakeDetail.Add(tempDetailUchi);

                                #region[先頭の取込先の場合、摘要の内訳番号を保持する]
                                // On the first destination's pass the summary counter restarts,
                                // and from now on summary records attach to this breakdown.
                                if (hanyo.HanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn)
                                {
                                    meisakiNo = 1;
                                    jigyoRibcUchiwakeNo = item.Kari_Uchiwake_No;
                                }

                                #endregion
                            }
                            // Counts the summary records made for this destination, so that
                            // DISP_NO continues from meisakiNo.
                            int tekiyo = 0;

                            //規格欄はあるか
                            if (item.KIKAKU_NM != null)
                            {
                                #region[規格がある場合、摘要レコードを作成する]

                                // SetJigyoJodan runs on the first destination's pass, while the
                                // current breakdown has no summary records yet.
                                if (hanyo.HanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn && meisakiNo == 1)
                                {
                                    D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, jigyoRibcUchiwakeNo);
                                }

                                // The spec is cut by SplitString with width 32, and each piece
                                // becomes one summary record. Example: meisakiNo 1 and three
                                // pieces give DISP_NO 1, 2 and 3.
                                IList<string> cnt_Tekiyo = CommonUtility.SplitString(item.KIKAKU_NM, 32);
                                foreach (var v in cnt_Tekiyo.Select((kikaku, index) => new { kikaku, index }))
                                {
                                    UdtDataTorikomiUchiwakeTekiyo tempTekiyoTable = new UdtDataTorikomiUchiwakeTekiyo
                                    {
                                        UCHIWAKE_NO = jigyoRibcUchiwakeNo,
                                        MOTO_TEI_KBN = hanyo.HanyoMeishoKbn,
                                        DISP_NO = meisakiNo + tekiyo + v.index,
                                        BUKEN_NO = torikomiSetei.BUKEN_NO,
                                        TEKIYO_NM = v.kikaku,
                                    };
                                    torikomiUchiwakeTekiyo.Add(tempTekiyoTable);
                                }
                                tekiyo += cnt_Tekiyo.Count;
                                #endregion
                            }

                            // meisakiNo advances only after the last destination, so every
                            // destination numbers the same summary records alike. Example: two
                            // pieces give DISP_NO 1 and 2 for each destination, and the next
                            // summary row of the same breakdown starts at 3.
                            if (hanyo.HanyoMeishoKbn == torikomisakiList.Last().HanyoMeishoKbn)
                            {
                                meisakiNo += tekiyo;
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region[ロジック]

        /// <summary>
        /// EXCEL取込必須チェック
        /// </summary>
        /// <returns></returns>
        private bool checkReqiredImportDataItems()
        {
            // Every count must be at least 1, the detail start row may not come before the set
            // start row, and the detail row count may not exceed the rows of a set. Example:
            // ALL_NUM 40 with DETAIL_ALL_NUM 30 passes, while 30 with 40 fails.
            if (torikomiShosaiSetei.START_ROW_NUM < 1
                || torikomiShosaiSetei.ALL_NUM < 1
                || torikomiShosaiSetei.DETAIL_ROW_ST_NUM < 1
                || torikomiShosaiSetei.DETAIL_ALL_NUM < 1
                || torikomiShosaiSetei.ITEM_DETAIL_ROWS_NUM < 1)
            {
                return false;
            }

            if (torikomiShosaiSetei.DETAIL_ROW_ST_NUM < torikomiShosaiSetei.START_ROW_NUM)
            {
                //setting error
                return false;
            }
            if (torikomiShosaiSetei.DETAIL_ALL_NUM > torikomiShosaiSetei.ALL_NUM)
            {
                //setting error
                return false;
            }
            return true;
        }

        /// <summary>
        /// 内訳か、明細かの判定処理(リソースより取得)
        /// </summary>
        /// <param name="ribcRecord"></param>
        /// <returns>0：内訳、1：明細, 9：判定不可能区分</returns>
        private int judgeUchiwakeMeisai(DObjRibcFileWork ribcRecord)
        {
            //内訳種別名称定義
            if (SHUBETSU_MEISHO_UCHIWAKE.Contains(ribcRecord.SHUBETSU_NM)
                || ribcRecord.SHUBETSU_NM.StartsWith(Files.SHEET_CHUKAMOKU))
            {
                // Kinds starting with Files.SHEET_CHUKAMOKU count as breakdowns even when they are
                // not in the list.
                return (int)Settei.uchiwakeMeisai.uchiwake;
            }

            //明細種別名称定義
            if (SHUBETSU_MEISHO_MEISAI.Contains(ribcRecord.SHUBETSU_NM))
            {
                return (int)Settei.uchiwakeMeisai.meisai;
            }
            // Unknown kinds get 9, and convertEachItemOfTorikomiData then sets no attribute or
            // kind for them.
            return (int)Settei.uchiwakeMeisai.errNumber;
        }

        /// <summary>
        /// 内訳項目の属性区分、種別区分の設定
        /// </summary>
        /// <param name="ribcRecord"></param>
        private void setUchiwakeZokuseiShubetsuKbn(DObjRibcFileWork ribcRecord)
        {
            //計の行は取込対象から除く
            if ((ribcRecord.SHUKEIKAISO_NM_2 != null && ribcRecord.SHUKEIKAISO_NM_2.Trim() == Display.TXT_KEI)
                || (ribcRecord.SHUKEIKAISO_NM_3 != null && ribcRecord.SHUKEIKAISO_NM_3.Trim() == Display.TXT_KEI)
                || (ribcRecord.SHUKEIKAISO_NM_4 != null && ribcRecord.SHUKEIKAISO_NM_4.Trim() == Display.TXT_KEI))
            {
                // A kei row at any of levels 2 to 4 is deleted and gets no attribute or kind, so
                // the amount checks, which skip deleted rows, never see it.
                ribcRecord.Del_flg = true;
                return;
            }

            // With NUM_UNIT_SUMMARY_FLG, a row with a spec but no quantity and no unit is flagged
            // as a summary row. It is then left out of the top-level list and the amount checks,
            // and setDataUchiwake turns its spec into summary records.
            if ((torikomiShosaiSetei.NUM_UNIT_SUMMARY_FLG ?? false)
                && ribcRecord.SURYO_SU == null && ribcRecord.TANI_NM == null && ribcRecord.KIKAKU_NM != null)
            {
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.uchiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.gyou;
                ribcRecord.Tekiyo_Gyo_Flg = true;
            }
            else if (((torikomiShosaiSetei.REMARKS_CM_COMMENT_FLG ?? false) && ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_CM))
                    || ((torikomiShosaiSetei.NUM_UNIT_COMMENT_FLG ?? false) && (ribcRecord.SURYO_SU == null && ribcRecord.TANI_NM == null)))
            {
                // The comment attribute is set when REMARKS_CM_COMMENT_FLG is on and the remark
                // starts with TXT_CM, or when NUM_UNIT_COMMENT_FLG is on and both quantity and
                // unit are missing. checkBikoImportSettings has already cut a leading TXT_CM when
                // CM_NOT_IMPORT_FLG is on, so such a remark no longer matches here.
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.uchiComment;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.gyou;
            }
            else if (ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_BESHI)
                || ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_DAIKA))
            {
                // The remaining branches give the same values as the normal case;
                // setUchiwakeMeisaiNumber later sets the kind to 0 for any breakdown that receives
                // detail rows.
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.uchiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.gyou;
            }
            else
            {
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.uchiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.gyou;
            }
        }

        /// <summary>
        /// 明細項目の属性区分、種別区分の設定
        /// </summary>
        /// <param name="ribcRecord"></param>
        private void setMeisaiZokuseShubetsuKbn(DObjRibcFileWork ribcRecord)
        {
            //計の行は取込対象から除く
            if (ribcRecord.ZAIRYO_NM != null && ribcRecord.ZAIRYO_NM.Trim() == Display.TXT_KEI)
            {
                // A detail whose material is kei is deleted and gets no attribute or kind.
                ribcRecord.Del_flg = true;
                return;
            }

            if ((torikomiShosaiSetei.NUM_UNIT_SUMMARY_FLG ?? false)
                && ribcRecord.SURYO_SU == null && ribcRecord.TANI_NM == null && ribcRecord.KIKAKU_NM != null)
            {
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.meiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.meiKou;
                ribcRecord.Tekiyo_Gyo_Flg = true;
            }
            else if ((torikomiShosaiSetei.REMARKS_CM_COMMENT_FLG ?? false) && ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_CM)
                    || ((torikomiShosaiSetei.NUM_UNIT_COMMENT_FLG ?? false) && (ribcRecord.SURYO_SU == null && ribcRecord.TANI_NM == null)))
            {
                // Detail comment rows use the same flags as breakdown comment rows.
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.meiComment;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.meiKou;
            }
            else if (ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_BESHI)
                || ribcRecord.BIKO_NM != null && ribcRecord.BIKO_NM.StartsWith(Display.TXT_DAIKA))
            {
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.meiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.meiKou;
            }
            //明細種別名称定義
            else if (SHUBETSU_MEISHO_MEISAI.Contains(ribcRecord.SHUBETSU_NM))
            {
                // This method is called only for detail kinds, so rows not matched by the earlier
                // branches reach this one.
                ribcRecord.Zokusei_Kbn = (int)Settei.zokuseiKbn.meiNormal;
                ribcRecord.Shubetsu_Kbn = (int)Settei.shubetsuKbn.meiKou;
            }
        }

        /// <summary>
        /// 内訳明細に連番を振る
        /// </summary>
        private void setUchiwakeMeisaiNumber()
        {
            // Gives every kept breakdown a unique temporary number from uwkNO and every detail one
            // from meisaiKariNo, links each row to its parent by matching hierarchy names, and
            // flags the first parentless breakdown and detail. The steps run top-down, because
            // each level reads the numbers the level above has just set.
            int dispNo = 0;
            long uwkNO = 0;

            // Construction breakdowns are the roots; a root whose level-1 name no lower row uses
            // is deleted, and the rest are numbered 1, 2, and so on, in list order.
            var ribcOyaUchiwake = ribcFileWork.Where(
                x => x.Del_flg == false && x.SHUBETSU_NM == Display.TXT_KOJI_UCHIWAKESHO).ToArray();

            //下位の内訳・明細で使われている集計階層1の一覧
            var odelcUchiList = ribcFileWork.Where(
                item => item.SHUBETSU_NM == Display.TXT_SHUMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_SHUMOKU ||
                        item.SHUBETSU_NM == Display.TXT_KAMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_KAMOKU ||
                        item.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_CHUKAMOKU ||
                        item.SHUBETSU_NM == Display.TXT_UCHIWAKE_MEISAISHO || item.SHUBETSU_NM == Files.SHEET_UCHIWAKE_MEISAI ||
                        item.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO || item.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI).Select(item => item.SHUKEIKAISO_NM_1).ToArray();

            foreach (var i in ribcOyaUchiwake)
            {
                if (odelcUchiList.Contains(i.SHUKEIKAISO_NM_1))
                {
                    uwkNO += 1;
                    i.Kari_Uchiwake_No = uwkNO;
                    dispNo += 1;
                    i.Disp_No = dispNo;
                }
                else
                {
                    i.Del_flg = true;
                }
            }

            // Shumoku rows are linked under the root with the same level-1 name and numbered from
            // the shared counter, which keeps numbers unique across levels. A root without an
            // amount takes the sum of its normal children's amounts: 300, null and 200 give 500,
            // and no children give 0.
            var ribcOyaUchi = ribcFileWork.Where(
                x => x.Del_flg == false &&
                    (x.SHUBETSU_NM == Display.TXT_SHUMOKU_UCHIWAKESHO || x.SHUBETSU_NM == Files.SHEET_SHUMOKU)).ToArray();

            //工事内訳の子（種目）
            foreach (var oyaUchi in ribcOyaUchiwake)
            {
                var ribcUchi = ribcOyaUchi.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1).ToArray();

                //金額が無い場合は子の合計金額をセットする
                if (oyaUchi.KINGAKU == null) { oyaUchi.KINGAKU = ribcUchi.Where(x => x.Zokusei_Kbn == (int)Settei.zokuseiKbn.uchiNormal).Sum(x => x.KINGAKU); }

                // Display numbers restart at 1 under each parent, while the temporary numbers keep
                // rising.
                dispNo = 0;
                foreach (var t in ribcUchi)
                {
                    t.Kari_Oya_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    uwkNO += 1;
                    t.Kari_Uchiwake_No = uwkNO;
                    dispNo += 1;
                    t.Disp_No = dispNo;
                }
            }

            var ribcOyaUchi2 = ribcFileWork.Where(
                item => item.Del_flg == false && (item.SHUBETSU_NM == Display.TXT_KAMOKU_UCHIWAKESHO || item.SHUBETSU_NM == Files.SHEET_KAMOKU)).ToArray();

            //種目の子（科目）
            foreach (var oyaUchi in ribcOyaUchi)
            {
                // Kamoku rows go under the shumoku whose ShumokuNm equals their level 2 within the
                // same level 1; a kamoku with no such shumoku gets no number and is reported as
                // parentless below.
                var ribcUchi = ribcOyaUchi2.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                    && item.SHUKEIKAISO_NM_2 == oyaUchi.ShumokuNm);

                dispNo = 0;
                foreach (var t in ribcUchi)
                {
                    t.Kari_Oya_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    uwkNO += 1;
                    t.Kari_Uchiwake_No = uwkNO;
                    dispNo += 1;
                    t.Disp_No = dispNo;
                }
            }

            var ribcOyaUchi3 = ribcFileWork.Where(
                item => item.Del_flg == false && (item.SHUBETSU_NM == Display.TXT_CHUKAMOKU_UCHIWAKESHO || item.SHUBETSU_NM.StartsWith(Files.SHEET_CHUKAMOKU))).ToArray();

            //科目の子（中科目）
            foreach (var oyaUchi in ribcOyaUchi2)
            {
                // Chukamoku rows go under the kamoku whose KamokuNm equals their level 3; a
                // matched row without a level-4 name is deleted instead of numbered.
                var ribcUchi = ribcOyaUchi3.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                        && item.SHUKEIKAISO_NM_2 == oyaUchi.SHUKEIKAISO_NM_2 && item.SHUKEIKAISO_NM_3 == oyaUchi.KamokuNm);

                dispNo = 0;
                foreach (var t in ribcUchi)
                {
                    if (t.SHUKEIKAISO_NM_4 != null)
                    {
                        t.Kari_Oya_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                        uwkNO += 1;
                        t.Kari_Uchiwake_No = uwkNO;
                        dispNo += 1;
                        t.Disp_No = dispNo;
                    }
                    else
                    {
                        t.Del_flg = true;
                    }
                }
            }

            //明細に連番を振る
            long meisaiKariNo = 0; 

            // Uchiwake-meisai detail rows are attached in three passes: to a root when levels 2 to
            // 4 are empty, to a kamoku when level 4 is empty, and to a chukamoku when level 4
            // equals its ChuKamokuNm. Beshi rows are handled afterwards.
            var ribcOyaMeisai = ribcFileWork.Where(
                item => item.Del_flg == false && (item.SHUBETSU_NM == Display.TXT_UCHIWAKE_MEISAISHO || item.SHUBETSU_NM == Files.SHEET_UCHIWAKE_MEISAI)).ToArray();
            
            //工事内訳直下の明細
            foreach (var oyaUchi in ribcOyaUchiwake)
            {
                var ribcMeisai = ribcOyaMeisai.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                        && item.SHUKEIKAISO_NM_2 == null
                        && item.SHUKEIKAISO_NM_3 == null
                        && item.SHUKEIKAISO_NM_4 == null);

                dispNo = 0;
                foreach (var item in ribcMeisai)
                {
                    // A breakdown that receives details gets kind 0 instead of 3.
                    if (oyaUchi.Shubetsu_Kbn != 0)
                    {
                        oyaUchi.Shubetsu_Kbn = 0;
                    }
                    item.Kari_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    meisaiKariNo += 1;
                    item.Kari_Meisai_No = meisaiKariNo;
                    dispNo += 1;
                    item.Disp_No = dispNo;
                }
            }
            //科目直下の明細
            foreach (var oyaUchi in ribcOyaUchi2)
            {
                var ribcMeisai = ribcOyaMeisai.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                        && item.SHUKEIKAISO_NM_2 == oyaUchi.SHUKEIKAISO_NM_2 && item.SHUKEIKAISO_NM_3 == oyaUchi.KamokuNm
                        && item.SHUKEIKAISO_NM_4 == null);

                dispNo = 0;
                foreach (var item in ribcMeisai)
                {
                    if (oyaUchi.Shubetsu_Kbn != 0)
                    {
                        oyaUchi.Shubetsu_Kbn = 0;
                    }
                    item.Kari_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    meisaiKariNo += 1;
                    item.Kari_Meisai_No = meisaiKariNo;
                    dispNo += 1;
                    item.Disp_No = dispNo;
                }
            }
            //中科目直下の明細
            foreach (var oyaUchi in ribcOyaUchi3)
            {
                // Level 4 must be non-null and equal to the chukamoku's ChuKamokuNm.
                var ribcMeisai = ribcOyaMeisai.Where(
                    item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                        && item.SHUKEIKAISO_NM_2 == oyaUchi.SHUKEIKAISO_NM_2 && item.SHUKEIKAISO_NM_3 == oyaUchi.SHUKEIKAISO_NM_3
                        && item.SHUKEIKAISO_NM_4 != null && item.SHUKEIKAISO_NM_4 == oyaUchi.ChuKamokuNm);

                dispNo = 0;
                foreach (var item in ribcMeisai)
                {
                    if (oyaUchi.Shubetsu_Kbn != 0)
                    {
                        oyaUchi.Shubetsu_Kbn = 0;
                    }
                    item.Kari_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    meisaiKariNo += 1;
                    item.Kari_Meisai_No = meisaiKariNo;
                    dispNo += 1;
                    item.Disp_No = dispNo;
                }
            }

            //ベシ明細を親明細に連結する
            var ribcOyaMeisai2 = ribcFileWork.Where(
                    item => item.Del_flg == false && (item.SHUBETSU_NM == Display.TXT_BESHI_MEISAISHO || item.SHUBETSU_NM == Files.SHEET_BESHI_MEISAI)).ToArray();

            // Details with a link key become parents of the beshi rows whose levels 1 to 4 match
            // and whose key equals the link key once Display.TXT_SPACE and Display.TXT_SPACE_MULTI
            // are removed from both; such a parent gets Kin_Uchi_Kbn 3.
            var ribcOyaMeisai3 = ribcOyaMeisai.Where(item => item.Del_flg == false && item.BeshiOyaLinkKey != null);

            foreach (var oyaUchi in ribcOyaMeisai3)
            {
                var beshiOyaLinkKey = oyaUchi.BeshiOyaLinkKey.Replace(Display.TXT_SPACE, string.Empty)
                                            .Replace(Display.TXT_SPACE_MULTI, string.Empty);
                var childMeisais = ribcOyaMeisai2.Where(
                      item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                          && item.SHUKEIKAISO_NM_2 == oyaUchi.SHUKEIKAISO_NM_2 && item.SHUKEIKAISO_NM_3 == oyaUchi.SHUKEIKAISO_NM_3
                          && item.SHUKEIKAISO_NM_4 == oyaUchi.SHUKEIKAISO_NM_4
                          && item.BESHIKAISO_KEY != null
                          && item.BESHIKAISO_KEY.Replace(Display.TXT_SPACE, string.Empty)
                                .Replace(Display.TXT_SPACE_MULTI, string.Empty) == beshiOyaLinkKey);

                dispNo = 0;
                if (childMeisais.Any()) { oyaUchi.Kin_Uchi_Kbn = (int)Settei.kinUchiKbn.uchi_Meisai; }

                foreach (var item in childMeisais)
                {
                    // Children take the parent's breakdown number and point to the parent detail
                    // through Kari_Oya_Meisai_No.
                    item.Kari_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    item.Kari_Oya_Meisai_No = oyaUchi.Kari_Meisai_No;
                    meisaiKariNo += 1;
                    item.Kari_Meisai_No = meisaiKariNo;
                    dispNo += 1;
                    item.Disp_No = dispNo;
                }
            }

            //ベシ明細同士を連結する
            var ribcOyaMeisai4 = ribcOyaMeisai2.Where(
                    uchiwakeMeisai => uchiwakeMeisai.Del_flg == false && uchiwakeMeisai.Kari_Meisai_No == null).ToArray();

            // A second pass links beshi rows still without a number to numbered beshi rows that
            // carry a link key. The parent query is evaluated lazily during the loop, so a beshi
            // row numbered earlier in this pass can itself act as a parent when it is reached
            // later in list order.
            var ribcOyaMeisai5 = ribcOyaMeisai2.Where(
                    uchiwakeMeisai => uchiwakeMeisai.Del_flg == false && uchiwakeMeisai.Kari_Meisai_No != null && uchiwakeMeisai.BeshiOyaLinkKey != null);

            foreach (var oyaUchi in ribcOyaMeisai5)
            {
                var beshiOyaLinkKey = oyaUchi.BeshiOyaLinkKey.Replace(Display.TXT_SPACE, string.Empty)
                                            .Replace(Display.TXT_SPACE_MULTI, string.Empty);
                var childMeisais = ribcOyaMeisai4.Where(
                      item => item.Del_flg == false && item.SHUKEIKAISO_NM_1 == oyaUchi.SHUKEIKAISO_NM_1
                          && item.SHUKEIKAISO_NM_2 == oyaUchi.SHUKEIKAISO_NM_2 && item.SHUKEIKAISO_NM_3 == oyaUchi.SHUKEIKAISO_NM_3
                          && item.SHUKEIKAISO_NM_4 == oyaUchi.SHUKEIKAISO_NM_4
                          && item.BESHIKAISO_KEY != null
                          && item.BESHIKAISO_KEY.Replace(Display.TXT_SPACE, string.Empty)
                                        .Replace(Display.TXT_SPACE_MULTI, string.Empty) == beshiOyaLinkKey);

                dispNo = 0;
                if (childMeisais.Any()) { oyaUchi.Kin_Uchi_Kbn = (int)Settei.kinUchiKbn.uchi_Meisai; }

                foreach (var item in childMeisais)
                {
                    item.Kari_Uchiwake_No = oyaUchi.Kari_Uchiwake_No;
                    item.Kari_Oya_Meisai_No = oyaUchi.Kari_Meisai_No;
                    meisaiKariNo += 1;
                    item.Kari_Meisai_No = meisaiKariNo;
                    dispNo += 1;
                    item.Disp_No = dispNo;
                }
            }

            //親の無い内訳
            var Meisai3 = ribcFileWork.Where(
                Meisai2 => Meisai2.Del_flg == false && Meisai2.Uchiwake_Meisai == 0
                && Meisai2.Kari_Uchiwake_No == null);

            // Only the first parentless breakdown is reported, and its Error_Su of 1 makes
            // ImportFile stop with ERR_DATA_FORMAT; blanks in its level names are shown as visible
            // markers.
            if (Meisai3.Any())
            {
                var meisai3 = Meisai3.First();
                meisai3.Error_Su = 1;
                var errorM = new VmImportErrorList()
                {
                    RowNumber = meisai3.Gyo_No,
                };
                errorM.ErrorMessage = meisai3.sheetMeisho + "シート  " + Message.ED020_001 + "(" + strinSpaceForErrMsg(meisai3.SHUKEIKAISO_NM_1)
                + "/" + strinSpaceForErrMsg(meisai3.SHUKEIKAISO_NM_2)
                + "/" + strinSpaceForErrMsg(meisai3.SHUKEIKAISO_NM_3)
                + "/" + strinSpaceForErrMsg(meisai3.SHUKEIKAISO_NM_4)
                + ")【" + stringForErrMsg(meisai3.KamokuNm)
                + "】";
                importErrorList.Add(errorM);
            }
            //親の無い明細
            var Meisai4 = ribcFileWork.Where(
                uchiwakeMeisai => uchiwakeMeisai.Del_flg == false
                    && uchiwakeMeisai.Uchiwake_Meisai == 1 && uchiwakeMeisai.Kari_Meisai_No == null);

            // Only the first parentless detail is reported, and the method then returns without
            // running the Kin_Uchi_Kbn step below.
            if (Meisai4.Any())
            {
                var meisai4 = Meisai4.First();
                meisai4.Error_Su = 1;

                var errorM = new VmImportErrorList()
                {
                    RowNumber = meisai4.Gyo_No,
                };
                errorM.ErrorMessage = meisai4.sheetMeisho + "シート  " + Message.ED020_001 + "(" + strinSpaceForErrMsg(meisai4.SHUKEIKAISO_NM_1)
                + "/" + strinSpaceForErrMsg(meisai4.SHUKEIKAISO_NM_2)
                + "/" + strinSpaceForErrMsg(meisai4.SHUKEIKAISO_NM_3)
                + "/" + strinSpaceForErrMsg(meisai4.SHUKEIKAISO_NM_4)
                + ")【" + stringForErrMsg(meisai4.ZAIRYO_NM)
                + "】【" + stringForErrMsg(meisai4.KIKAKU_NM,meisai4.KIKAKU_NM_2,meisai4.KIKAKU_NM_3)
                + "】";
                importErrorList.Add(errorM);
                return;
            }

            //内訳正当性チェック
            var uchiwakeCollection = ribcFileWork.Where(
                                            item => item.Del_flg == false &&
                                                    item.Uchiwake_Meisai == 0);
            // Breakdowns that are parents of other breakdowns, and breakdowns that own detail
            // rows, are collected so the step below can find the breakdowns with neither.
            var oyaUchiwakeNoCollection = uchiwakeCollection.Where(
                                            item => item.Kari_Oya_Uchiwake_No != null).Select(item => item.Kari_Oya_Uchiwake_No).Distinct().ToArray();
            var uchiwakeMeisaiNoCollection = ribcFileWork.Where(
                                            item => item.Del_flg == false &&
                                                    item.Uchiwake_Meisai == 1 &&
                                                    item.Kari_Uchiwake_No != null).Select(item => item.Kari_Uchiwake_No).Distinct().ToArray();

            // A normal line breakdown with neither child breakdowns nor its own detail rows is
            // marked as having no detail (synoMex_Meisai).
            var errUchiwake = uchiwakeCollection.Where(
                                x => x.Zokusei_Kbn == (int)Settei.zokuseiKbn.uchiNormal &&
                                x.Shubetsu_Kbn == (int)Settei.shubetsuKbn.gyou
                                && oyaUchiwakeNoCollection.Contains(x.Kari_Uchiwake_No) == false
                                && uchiwakeMeisaiNoCollection.Contains(x.Kari_Uchiwake_No) == false);
            foreach (var itemTemp in errUchiwake)
            {
                itemTemp.Kin_Uchi_Kbn = (int)Settei.kinUchiKbn.synoMex_Meisai;
            }
        }

        /// <summary>
        /// 文字列を返す。strがnullの場合は空文字を返す
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string stringForErrMsg(string target)
        {
            // Null becomes empty, and CRLF pairs are removed so the message stays on one line.
            return target == null ? string.Empty : target.Replace("\r\n", "");
        }

        private string stringForErrMsg(string target1, string target2, string target3)
        {
            return stringForErrMsg(target1) + stringForErrMsg(target2) + stringForErrMsg(target3);
        }
        /// <summary>
        /// エラーメッセージ用の文字列を返す。strがnullの場合は空文字を返す
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string strinSpaceForErrMsg(string target)
        {
            // Half-width spaces and full-width (U+3000) spaces are replaced by visible markers in
            // the message.
            return  stringForErrMsg(target).Replace(" ", "[半ｽﾍﾟ]").Replace("\u3000", "[全ｽﾍﾟ]");
        }
        /// <summary>
        ///内訳金額と明細の合計金額が一致するかを判定する
        /// </summary>
        /// <param name="uchiwakeCollection"></param>
        /// <returns></returns>
        private bool checkKingakuIchiUchiwake(IEnumerable<DObjRibcFileWork> uchiwakeCollection)
        {
            // Walks the breakdown tree from the given rows downwards and returns false at the
            // first amount that disagrees. Each quantity × price product goes through
            // EffectiveDigit with 0 digits before it is compared, and missing values count as 0.
            // Example: quantity 1, price 500 and amount 500 pass the first test.
            decimal? uchiwakeKg;
            IEnumerable<DObjRibcFileWork> processingUchiwakes;
            decimal? uchiwakeKgSum;
            IEnumerable<DObjRibcFileWork> meisaiCollection;
            foreach (var uchiwake in uchiwakeCollection)
            {
                //内訳の金額 = 数量 × 単価
                uchiwakeKg = CommonUtility.EffectiveDigit(uchiwake.SURYO_SU.GetValueOrDefault() * uchiwake.TANKA.GetValueOrDefault(), 0,
                    (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN);

                if (uchiwakeKg != uchiwake.KINGAKU.GetValueOrDefault())
                {
                    return false;
                }

                // A line-kind breakdown (3) is compared with its normal child breakdowns and
                // checked recursively into them, and one without such children needs no further
                // check. Kind 0, which setUchiwakeMeisaiNumber gives to breakdowns that own
                // details, goes on to the detail check below.
                if (uchiwake.Shubetsu_Kbn == (int)Settei.shubetsuKbn.gyou)
                {
                    // 子内訳の金額合計と比較する
                    processingUchiwakes = ribcFileWork.Where(item =>
                                           item.Del_flg == false
                                           && item.Tekiyo_Gyo_Flg == false
                                           && item.Uchiwake_Meisai == (int)Settei.uchiwakeMeisai.uchiwake
                                           && item.Zokusei_Kbn == (int)Settei.zokuseiKbn.uchiNormal
                                           && item.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No).ToArray();

                    if (!processingUchiwakes.Any())
                    {
                        continue;
                    }

                    uchiwakeKgSum = processingUchiwakes.Select(x => 
                        CommonUtility.EffectiveDigit(x.SURYO_SU.GetValueOrDefault() * x.TANKA.GetValueOrDefault(), 0, 
                        (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN)).Sum();

                    if (uchiwakeKgSum != uchiwake.TANKA.GetValueOrDefault())
                    {
                        return false;
                    }

                    if (checkKingakuIchiUchiwake(processingUchiwakes) == false)
                    {
                        return false;
                    }

                    continue;
                }

                // 明細の金額合計と比較する
                processingUchiwakes = ribcFileWork.Where(item =>
                                        item.Del_flg == false
                                        && item.Tekiyo_Gyo_Flg == false
                                        && item.Uchiwake_Meisai == (int)Settei.uchiwakeMeisai.meisai
                                        && item.Zokusei_Kbn == (int)Settei.zokuseiKbn.meiNormal
                                        && item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                                        && item.Kari_Oya_Meisai_No == null).ToArray();

                uchiwakeKgSum = processingUchiwakes.Select(x => 
                                CommonUtility.EffectiveDigit(x.SURYO_SU.GetValueOrDefault() * x.TANKA.GetValueOrDefault(), 0, 
                                (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN)).Sum();

                if (uchiwakeKgSum != uchiwake.TANKA.GetValueOrDefault())
                {
                    return false;
                }

                // Each direct detail's own quantity × price must match its amount.
                foreach (var meisai in processingUchiwakes)
                {
                    //明細の金額 = 数量 × 単価
                    if (CommonUtility.EffectiveDigit(meisai.SURYO_SU.GetValueOrDefault() * meisai.TANKA.GetValueOrDefault(), 0, (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN) != meisai.KINGAKU.GetValueOrDefault())
                    {
                        return false;
                    }
                }

                //子明細を持つ明細を取得
                var oyaMeisaiNoCollection = ribcFileWork.Where(
                                                item => item.Kari_Oya_Meisai_No != null).Select(item => item.Kari_Oya_Meisai_No).ToArray();
                                                
                // Details that are parents of other details are checked further by
                // checkKingakuIchiMeisai.
                meisaiCollection = processingUchiwakes.Where(item => oyaMeisaiNoCollection.Contains(item.Kari_Meisai_No)).ToArray();

                if (!checkKingakuIchiMeisai(meisaiCollection))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///明細金額が正しいを判定する
        /// </summary>
        /// <param name="meisaiCollection"></param>
        /// <returns></returns>
        private bool checkKingakuIchiMeisai(IEnumerable<DObjRibcFileWork> meisaiCollection)
        {
            // Checks each detail's quantity × price against its amount and, for details with
            // normal child details, compares the sum of the children's products and then checks
            // the children recursively; returns false at the first mismatch.
            decimal? meisaiKg;
            IEnumerable<DObjRibcFileWork> processingMeisais;
            decimal? meisaiKgSum;
            foreach (var meisai in meisaiCollection)
            {
                //明細の金額 = 数量 × 単価
                meisaiKg = CommonUtility.EffectiveDigit(meisai.SURYO_SU.GetValueOrDefault() * meisai.TANKA.GetValueOrDefault(), 0,
                    (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN);

                if (meisaiKg != meisai.KINGAKU.GetValueOrDefault())
                {
                    return false;
                }

                processingMeisais = ribcFileWork.Where(item =>
                                        item.Del_flg == false
                                        && item.Tekiyo_Gyo_Flg == false
                                        && item.Uchiwake_Meisai == (int)Settei.uchiwakeMeisai.meisai
                                        && item.Zokusei_Kbn == (int)Settei.zokuseiKbn.meiNormal
                                        && item.Kari_Oya_Meisai_No == meisai.Kari_Meisai_No).ToArray();
         
                if (processingMeisais.Any())
                {
                    meisaiKgSum = processingMeisais.Select(x => CommonUtility.EffectiveDigit(x.SURYO_SU.GetValueOrDefault() * x.TANKA.GetValueOrDefault(), 0, (CommonUtility.EFFECTIVE_TYPE)torikomiShosaiSetei.SHOSU_SHORI_KBN)).Sum();
                    if (meisaiKgSum != meisai.TANKA.GetValueOrDefault())
                    {
                        return false;
                    }

                    if (checkKingakuIchiMeisai(processingMeisais) == false)
                    {
                        return false;
                    }
                }
            }

            // Also true for an empty collection.
            return true;
        }
        #endregion
    }
}
