/*
 * Imports a Shift_JIS comma-separated file with 19 or 33 fields per row, checks each row, derives
 * parent links and numbering, and returns the results through the WsImportData passed to
 * ImportFile. SelectImportTarget must run first, because it stores the settings whose path,
 * VERSION and BUKEN_NO the later steps read. hasuKeisan must be assigned from outside before
 * amounts are rounded. ImportFile calls readBcsFile, checkAndEditData,
 * setUchiwakeMeisaiZokuseiShubetsu and setUchiwakeMeisaiHyojijunNo in that order, each editing the
 * shared bcsFileWork rows and adding to importErrorList. It then checks amounts, writes the
 * Uchiwake_Meisai == 1 rows to Meisai.bin and builds detail and tekiyo records in setDataUchiwake.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;

    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_COMMON_LIB.Utility;

    using SYMETEC_COMMON_LIB.Utility;

    /// <summary>
    /// Keeps all import state in instance fields. readBcsFile recreates bcsFileWork and
    /// importErrorList once the file is open, and setDataUchiwake recreates the two result lists,
    /// so those lists start empty for each run that reaches them.
    /// </summary>
    public class D030_BcsFileImport : ID000_FileImporter
    {
        /// <summary>
        /// Rounding helper for every amount. checkAndEditData and the amount checks call its
        /// AdjustNumeric with defaultKinHasuChoseiCd, so it has to be set before ImportFile reaches
        /// any of those calls.
        /// </summary>
        public HasuKeisan hasuKeisan { get; set; }

        /// <summary>
        /// Field count of a VERSION 1 row; readBcsFile reports any other count. The same value is
        /// the list position in _bcsRecordItemInfo where the columns read only by VERSION 2 begin.
        /// </summary>
        private const int ITEM_COUNT_V1 = 19;

        /// <summary>
        /// Field count for any VERSION other than 1. The full _bcsRecordItemInfo list has exactly
        /// this many entries, so every field position in readBcsFile has a matching entry.
        /// </summary>
        private const int ITEM_COUNT_V2 = 33;

        /// <summary>
        /// Return value of CommonUtility.CheckStrLenB that readBcsFile treats as a failed
        /// byte-length check.
        /// </summary>
        private const int CHECK_STR_LEN_NG = -1;

        /// <summary>
        /// Lowest SO_NO accepted on lines between the first and the last; the upper bound passed
        /// with it is int.MaxValue.
        /// </summary>
        private const int SO_NO_MIN_VALUE = 1;

        /// <summary>
        /// Gyo_No of the first line. readBcsFile numbers lines from 1, so this value and the
        /// highest Gyo_No pick out the first and last lines.
        /// </summary>
        private const int GYO_NO_FIRST = 1;

        /// <summary>
        /// Single-character row-type codes compared against GYOSHU_CD. The collections below group
        /// them by which checks and parent links apply.
        /// </summary>
        private const string GYOSHU_CD_D = "D";

        private const string GYOSHU_CD_A = "A";

        private const string GYOSHU_CD_P = "P";

        private const string GYOSHU_CD_Q = "Q";

        private const string GYOSHU_CD_B = "B";

        private const string GYOSHU_CD_E = "E";

        private const string GYOSHU_CD_N = "N";

        private const string GYOSHU_CD_S = "S";

        private const string GYOSHU_CD_T = "T";

        /// <summary>
        /// Named SO_NO values 1 to 13, matching the thirteen levels that makeKaisoList can group.
        /// setDataUchiwake switches on the first seven to pick a KAISO_NO column.
        /// </summary>
        private enum SO_NO
        {
            SO_NO_1 = 1,
            SO_NO_2 = 2,
            SO_NO_3 = 3,
            SO_NO_4 = 4,
            SO_NO_5 = 5,
            SO_NO_6 = 6,
            SO_NO_7 = 7,
            SO_NO_8 = 8,
            SO_NO_9 = 9,
            SO_NO_10 = 10,
            SO_NO_11 = 11,
            SO_NO_12 = 12,
            SO_NO_13 = 13,
        }

        /// <summary>
        /// Lowest TOSHI_NO accepted whenever that column is filled.
        /// </summary>
        private const int TOSHI_NO_MIN_VALUE = 1;

        /// <summary>
        /// Width of the code that setDataUchiwake builds from a KAISO_NO value. Shorter numbers are
        /// padded on the left with CHAR_PADDING_KAMOKU_CD, so 7 becomes 0007.
        /// </summary>
        private const int LENGTH_KAMOKU_CD = 4;

        private const char CHAR_PADDING_KAMOKU_CD = '0';

        /// <summary>
        /// Column layout in CSV order. readBcsFile uses the list position as the field index, Name
        /// to find the DObjBcsFileWork property to set, Length as the byte limit and LogicalName in
        /// messages. A VERSION 1 import reads only the first ITEM_COUNT_V1 entries.
        /// </summary>
        private readonly IList<D000_FileImportCommon.typeRecordItemInfo> _bcsRecordItemInfo;

        /// <summary>
        /// Settings handed to SelectImportTarget. readBcsFile and setDataUchiwake read its
        /// DIRECTORY_PATH, VERSION and BUKEN_NO, so ImportFile depends on SelectImportTarget having
        /// run on the same instance.
        /// </summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        /// <summary>
        /// Result rows built by setDataUchiwake: one per Uchiwake row for each check-list entry.
        /// ImportFile copies this list and torikomiUchiwakeTekiyo onto the WsImportData.
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }

        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }

        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }

        /// <summary>
        /// Every problem found during the import, with its line number. Some entries raise a row's
        /// Error_Su and some do not. Only Error_Su decides the ERR_DATA_FORMAT result of
        /// readBcsFile, while any entry left at the end makes ImportFile return
        /// WARNING_DATA_FORMAT.
        /// </summary>
        private IList<VmImportErrorList> importErrorList { get; set; }

        /// <summary>
        /// Check-list entries from WsImportData.TorikomiCheckList. setDataUchiwake emits one detail
        /// record per entry for each Uchiwake row and uses the entry's HanyoMeishoKbn as
        /// MOTO_TEI_KBN.
        /// </summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }

        /// <summary>
        /// Working rows, one per parsed line in file order, including lines with the wrong field
        /// count. ImportFile drops the first row after numbering, so the steps after that point no
        /// longer see it.
        /// </summary>
        private IList<DObjBcsFileWork> bcsFileWork { get; set; }

        /// <summary>
        /// The nine accepted GYOSHU_CD values. checkAndEditData reports ED030_002 for any value
        /// outside this set.
        /// </summary>
        private readonly IReadOnlyCollection<string> GYOSHU_COLLECTION =
            new[] { GYOSHU_CD_D, GYOSHU_CD_A, GYOSHU_CD_P, GYOSHU_CD_Q, GYOSHU_CD_B, GYOSHU_CD_E, GYOSHU_CD_N, GYOSHU_CD_S, GYOSHU_CD_T };

        /// <summary>
        /// 代価別指式要素
        /// </summary>
        private readonly IReadOnlyCollection<string> DAIKA_BESHI_ELEMENT = new[] { GYOSHU_CD_Q, GYOSHU_CD_B, GYOSHU_CD_E };

        /// <summary>
        /// 数量・単価＝0チェック要素
        /// </summary>
        private readonly IReadOnlyCollection<string> SURYO_TANKA_NULL_COLLECTION = new[] { GYOSHU_CD_A, GYOSHU_CD_N, GYOSHU_CD_S, GYOSHU_CD_T };

        /// <summary>
        /// 工種名必須チェック要素(D,P,Q,B,E)
        /// </summary>
        private readonly IReadOnlyCollection<string> KOSHO_COLLECTION = new[] { GYOSHU_CD_D, GYOSHU_CD_P, GYOSHU_CD_Q, GYOSHU_CD_B, GYOSHU_CD_E };

        /// <summary>
        /// Copied from WsImportData.FlgBcsKamokuSet. When it is set, P rows in setDataUchiwake
        /// derive a code from a KAISO_NO column, and VERSION 1 imports write that code to KAMOKU_CD
        /// and USER_CODE1_TXT.
        /// </summary>
        private bool flgKamokuSet { get; set; }

        /// <summary>
        /// Rounding code from the property settings. It is passed to every hasuKeisan.AdjustNumeric
        /// call, so line amounts and the consistency sums round the same way.
        /// </summary>
        private string defaultKinHasuChoseiCd { get; set; }

        /// <summary>
        /// Used both to read the file and to measure field lengths. The byte limits in
        /// _bcsRecordItemInfo therefore count Shift_JIS bytes, in which full-width characters take
        /// two.
        /// </summary>
        private readonly System.Text.Encoding ENCODING_SHIFT_JIS = System.Text.Encoding.GetEncoding("Shift_JIS");

        /// <summary>
        /// Property names KAISO_NO1 to KAISO_NO7 in level order, filled by the constructor.
        /// </summary>
        private readonly IReadOnlyList<string> KAISO_PROPERTY_NM_LIST;

        /// <summary>
        /// Builds the column layout and the level-name list. bcsDummy appears only inside the
        /// lambdas handed to CommonUtility.GetPropertyName.
        /// </summary>
        public D030_BcsFileImport()
        {
            // 該当プロパティ名のリスト
            var bcsDummy = new DObjBcsFileWork();
            // Entries must stay in CSV column order, because readBcsFile indexes this list by
            // field position, not by the Index values. The column at position 13 is stored in
            // KOSHO_NM while its messages use BCS_TANI_NM. GYOSHU_CD's Length of 1 is checked as
            // an exact byte count rather than as a maximum.
            this._bcsRecordItemInfo = new[]
            {
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO1,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO1),
                    Index = 0,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO2,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO2),
                    Index = 1,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO3,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO3),
                    Index = 2,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO4,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO4),
                    Index = 3,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO5,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO5),
                    Index = 4,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO6,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO6),
                    Index = 5,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KAISO_NO7,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO7),
                    Index = 6,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SO_NO,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SO_NO),
                    Index = 7,
                    Length = 1
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_TOSHI_NO,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.TOSHI_NO),
                    Index = 8,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_GYOSHU_CD,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.GYOSHU_CD),
                    Index = 9,
                    Length = 1
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISHO_SHITA_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISHO_SHITA_NM),
                    Index = 10,
                    Length = 32
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SHIYO_SHITA_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SHIYO_SHITA_NM),
                    Index = 11,
                    Length = 30
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SURYO_SU,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SURYO_SU),
                    Index = 12,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_TANI_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KOSHO_NM),
                    Index = 13,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_TANKA_TN,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.TANKA_TN),
                    Index = 14,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_BIKO_SHITA_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.BIKO_SHITA_NM),
                    Index = 15,
                    Length = 16
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISHO_UE_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISHO_UE_NM),
                    Index = 16,
                    Length = 32
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SHIYO_UE_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SHIYO_UE_NM),
                    Index = 17,
                    Length = 30
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_BIKO_UE_NM,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.BIKO_UE_NM),
                    Index = 18,
                    Length = 16
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD1,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD1),
                    Index = ITEM_COUNT_V1,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD2,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD2),
                    Index = 20,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD3,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD3),
                    Index = 21,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD4,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD4),
                    Index = 22,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD5,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD5),
                    Index = 23,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_MEISAI_CD6,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.MEISAI_CD6),
                    Index = 24,
                    Length = 2
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KENSETSU_SHIKIZAI_CD,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KENSETSU_SHIKIZAI_CD),
                    Index = 25,
                    Length = 40
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SEKEI_KIGO,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SEKEI_KIGO),
                    Index = 26,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_KOSHU_KAMOKU_CD,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.KOSHU_KAMOKU_CD),
                    Index = 27,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_BUI_KBN_CD,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.BUI_KUBN_CD),
                    Index = 28,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_TEIKA,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.TEIKA),
                    Index = 29,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_TANKA_KAKERITSU,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.TANKA_KAKERITSU),
                    Index = 30,
                    Length = 4
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SHIWAKE_KBN,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SHIWAKE_KBN),
                    Index = 31,
                    Length = 24
                },
                new D000_FileImportCommon.typeRecordItemInfo
                {
                    LogicalName = Resource.Display.BCS_SUBSET_VERSION,
                    Name = CommonUtility.GetPropertyName(() => bcsDummy.SUBSET_VERSION),
                    Index = 32,
                    Length = 10
                },
            };

            // 階層プロパティ名のリスト
            this.KAISO_PROPERTY_NM_LIST = new[]
            {
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO1),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO2),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO3),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO4),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO5),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO6),
                CommonUtility.GetPropertyName(() => bcsDummy.KAISO_NO7),
            };
        }

        /// <summary>
        /// File選択
        /// </summary>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // Stores the settings object that the later import steps read; the chosen path is
            // written into it below.
            this.torikomiSetei = torikomiSetei;

            // ダイアログを開く
            var importDialog = new Microsoft.Win32.OpenFileDialog();
            // The filter only narrows what the dialog lists. The extension test below decides the
            // result from the name the user confirms.
            importDialog.Filter = "CSV files (*.csv)|*.csv";
            if (importDialog.ShowDialog() == true)
            {
                // DIRECTORY_PATH receives the full path of the chosen file, which readBcsFile
                // later opens.
                this.torikomiSetei.DIRECTORY_PATH = importDialog.FileName;
            }
            else
            {
                // Cancelling returns before the path is touched, so DIRECTORY_PATH keeps its
                // previous value.
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }

            // Lower-casing makes the test case-insensitive: DATA.CSV yields .csv and SUCCESS. Any
            // other extension returns ERR_FILE_FORMAT with DIRECTORY_PATH already set to that
            // file.
            switch (System.IO.Path.GetExtension(this.torikomiSetei.DIRECTORY_PATH).ToLower())
            {
                case ".csv":
                    return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
                default:
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
            }
        }

        /// <summary>
        /// ファイル読み込み
        /// </summary>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // Copies into fields the three inputs that later steps read: the check-list drives
            // setDataUchiwake, the flag drives code derivation, and the rounding code feeds every
            // AdjustNumeric call.
            this.torikomisakiList = importData.TorikomiCheckList;
            this.flgKamokuSet = importData.FlgBcsKamokuSet;
            this.defaultKinHasuChoseiCd = importData.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;

            // ファイル読み込み
            var readFileRet = this.readBcsFile();
            // A read failure hands back only the error list. The detail and tekiyo results are not
            // set and nothing is written to Meisai.bin.
            if (readFileRet != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
            {
                importData.TorikomiErrorList = this.importErrorList;
                return readFileRet;
            }

            // 以下、処理のためデータ編集
            this.checkAndEditData();

            // 内訳/明細の属性/種別項目設定
            this.setUchiwakeMeisaiZokuseiShubetsu();

            // 表示順の設定
            this.setUchiwakeMeisaiHyojijunNo();

            // ヘッダ行削除
            this.bcsFileWork = this.bcsFileWork.Skip(1).ToArray();

            // 計算内訳の金額=1円チェック
            IEnumerable<DObjBcsFileWork> uchiwakeCollection = this.bcsFileWork
                .Where(item => item.Uchiwake_Meisai == 0 && !item.Kari_Oya_Uchiwake_No.HasValue).ToArray();
            // At this point checkAndEditData has validated and priced the rows, and the two set
            // methods have assigned kinds and numbers while the first row was still present; that
            // row has since been dropped. Only Uchiwake rows without a Kari_Oya_Uchiwake_No are
            // passed here, and checkKingakuIchiUchiwake walks down from them. Problems that
            // checkAndEditData added do not stop the import.
            if (!this.checkKingakuIchiUchiwake(uchiwakeCollection))
            {
                // A parent whose TANKA_TN differs from the rounded sum of its children only raises
                // a Yes/No question. Yes sets FlgReCalc, No leaves it untouched, and the import
                // continues either way.
                var messageResult = System.Windows.MessageBox.Show(Resource.Message.QD000_008
                    , Resource.Display.DLG_QUESTION
                    , System.Windows.MessageBoxButton.YesNo
                    , System.Windows.MessageBoxImage.Question);
                if (messageResult == System.Windows.MessageBoxResult.Yes)
                {
                    importData.FlgReCalc = true;
                }
            }

            // 明細ファイル保存
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();

            // 定番版とオプションで条件分岐
            if (App.Current.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.ES
                && App.Current.OptionCode == ClientConstant.OPT_CODE.PIECE)
            {
                // Runs before the serialization and setDataUchiwake below, so both Meisai.bin and
                // the detail TANI_NM values receive the converted KOSHO_NM.
                this.setTaniNarrowConvert();
            }

            // Orders Meisai rows by owning Kari_Uchiwake_No, then SO_NO, Kari_Meisai_No, TOSHI_NO,
            // Disp_No and finally file line, so the stored sequence follows the derived structure.
            // Rows whose Uchiwake_Meisai is null, such as N rows with a TOSHI_NO, are left out.
            IEnumerable<DObjBcsFileWork> meisaiCollection = this.bcsFileWork
                .Where(item => item.Uchiwake_Meisai == 1)
                .OrderBy(item => item.Kari_Uchiwake_No)
                .ThenBy(item => item.SO_NO)
                .ThenBy(item => item.Kari_Meisai_No)
                .ThenBy(item => item.TOSHI_NO)
                .ThenBy(item => item.Disp_No)
                .ThenBy(item => item.Gyo_No)
                .ToArray();

            // Written into the caller's data directory under a fixed name. Because of the ToArray
            // above, the serialized object is a DObjBcsFileWork array, and a reader must
            // deserialize that type.
            string filepath = System.IO.Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");
            using (System.IO.Stream fs = System.IO.File.OpenWrite(filepath))
            {
                // BinaryFormatter needs DObjBcsFileWork to be marked serializable. An exception
                // here is not caught, so it leaves ImportFile.
                bf.Serialize(fs, meisaiCollection);
            }

            // 内訳・摘要準備
            // 内訳・摘要作成
            this.setDataUchiwake();

            // Results go back to the caller through importData, not through the return value.
            importData.TorikomiUchiwakeDetail = this.torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = this.torikomiUchiwakeTekiyo;
            importData.TorikomiErrorList = this.importErrorList;

            // エラー履歴で警告メッセージを出力するため警告で返却
            if (this.importErrorList.Count > 0)
            {
                // Any entry in the error list at this point turns the result into
                // WARNING_DATA_FORMAT, including length messages from readBcsFile and every
                // problem found by checkAndEditData.
                return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
            }

            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// Reads the selected file line by line into bcsFileWork. It numbers rows from 1 in Gyo_No,
        /// checks field count, byte length, required KAISO_NO1 and number format, and links each
        /// row to the latest Q, B or E row through Oya_Gyo_No. It returns ERR_FILE_READ when a line
        /// cannot be split, ERR_FILE_OPEN for any other exception, ERR_DATA_FORMAT when any row's
        /// Error_Su is positive, and SUCCESS otherwise.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1502:AvoidExcessiveComplexity")]
        private D000_FileImportCommon.IMPORT_RESULT readBcsFile()
        {
            try
            {
                // ファイル読込
                using (Microsoft.VisualBasic.FileIO.TextFieldParser parser
                    = new Microsoft.VisualBasic.FileIO.TextFieldParser(this.torikomiSetei.DIRECTORY_PATH, this.ENCODING_SHIFT_JIS))
                {
                    // Fields are split on commas. TextFieldParser honours double quotes by
                    // default, so a quoted field may contain commas.
                    parser.SetDelimiters(",");
                    parser.TrimWhiteSpace = false; // スペース削除しない（摘要など前後スペース値が未入力と同義になってしまう対応対策）
                    this.bcsFileWork = new List<DObjBcsFileWork>();

                    // エラーチェック用
                    this.importErrorList = new List<VmImportErrorList>();

                    // lineNo counts every line the parser returns, so Gyo_No and each message's
                    // RowNumber follow that sequence. oyaGyoNo holds the line of the most recent
                    // Q, B or E row and carries across iterations.
                    var lineNo = 0;
                    int? oyaGyoNo = null;
                    while (!parser.EndOfData)
                    {
                        string[] strArray;

                        // 行読込
                        try
                        {
                            // A line the parser cannot split, such as one with an unclosed quote,
                            // abandons the whole import with ERR_FILE_READ instead of being
                            // reported for that row.
                            strArray = parser.ReadFields();
                        }
                        catch (Exception)
                        {
                            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                        }

                        // エラー格納変数
                        DObjBcsFileWork record = new DObjBcsFileWork();

                        lineNo = lineNo + 1; // 行加算
                        record.Gyo_No = lineNo;

                        // 項目数取得(バージョン１は19,バージョン２は33)
                        int itemsCnt;
                        // VERSION 1 expects 19 fields; every other VERSION value expects 33.
                        if (this.torikomiSetei.VERSION == 1)
                        {
                            itemsCnt = ITEM_COUNT_V1;
                        }
                        else
                        {
                            itemsCnt = ITEM_COUNT_V2;
                        }

                        // 項目数が足りない
                        if (strArray.Length != itemsCnt)
                        {
                            // A row with the wrong field count is kept with one blocking error and
                            // no field values, so later lines keep their numbers. For example, 18
                            // fields under VERSION 1 report ED000_013 with 19.
                            record.Error_Su += 1;
                            this.importErrorList.Add(
                                new VmImportErrorList
                                {
                                    RowNumber = lineNo,
                                    ItemName = string.Empty,
                                    ErrorMessage =
                                        string.Format(
                                            Resource.Message.ED000_013,
                                            itemsCnt.ToString()),
                                });
                            this.bcsFileWork.Add(record);
                            continue;
                        }

                        // Each field is matched to _bcsRecordItemInfo by position. The checks run
                        // in this order: byte length, emptiness, then parsing by property type.
                        for (var idx = 0; idx < itemsCnt; idx++)
                        {
                            var propName = this._bcsRecordItemInfo[idx].Name;
                            var displayName = this._bcsRecordItemInfo[idx].LogicalName;
                            var maxLength = this._bcsRecordItemInfo[idx].Length;

                            // 文字列の場合は、文字バイト数チェック
                            if (propName == CommonUtility.GetPropertyName(() => record.GYOSHU_CD))
                            {
                                // GYOSHU_CD must be exactly 1 Shift_JIS byte. An empty cell, a
                                // two-letter code or a full-width letter each add a blocking
                                // error.
                                if (this.ENCODING_SHIFT_JIS.GetByteCount(strArray[idx]) != maxLength)
                                {
                                    record.Error_Su += 1;
                                    this.importErrorList.Add(
                                        new VmImportErrorList
                                        {
                                            RowNumber = lineNo,
                                            ItemName = displayName,
                                            ErrorMessage =
                                                string.Format(
                                                    Resource.Message.ED000_018,
                                                    maxLength.ToString()),
                                        });
                                }
                            }
                            else if (CommonUtility.CheckStrLenB(strArray[idx], maxLength) == CHECK_STR_LEN_NG)
                            {
                                // An over-long value blocks the import only in KAISO_NO1. In other
                                // columns the message is recorded without raising Error_Su, and
                                // the value is still parsed and stored, so 12345 in a 4-byte int
                                // column is kept as 12345.
                                if (propName == CommonUtility.GetPropertyName(() => record.KAISO_NO1))
                                {
                                    record.Error_Su += 1;
                                }

                                this.importErrorList.Add(
                                    new VmImportErrorList
                                    {
                                        RowNumber = lineNo,
                                        ItemName = displayName,
                                        ErrorMessage = string.Format(Resource.Message.ED000_014, maxLength.ToString()),
                                    });
                            }

                            // 必須チェック
                            if (string.IsNullOrEmpty(strArray[idx]))
                            {
                                // 改装No1のみ必須チェックを行う
                                if (propName == CommonUtility.GetPropertyName(() => record.KAISO_NO1))
                                {
                                    // An empty KAISO_NO1 is a blocking error; other columns may be
                                    // empty.
                                    record.Error_Su += 1;
                                    this.importErrorList.Add(
                                        new VmImportErrorList
                                        {
                                            RowNumber = lineNo,
                                            ItemName = displayName,
                                            ErrorMessage = Resource.Message.ED000_015,
                                        });
                                }

                                // An empty cell skips parsing and leaves the property unassigned.
                                // Later checks compare such properties with null to mean missing.
                                continue;
                            }

                            // The declared type of the target property chooses the parser. A
                            // property of any other type receives no value.
                            var bcsProp = record.GetType().GetProperty(propName);
                            if (bcsProp.PropertyType.Equals(typeof(int?)))
                            {
                                int bcsPropValue = 0;
                                // int.TryParse with default settings rejects values such as 1.5 or
                                // 1,000. The error is blocking and leaves the property unassigned.
                                if (!int.TryParse(strArray[idx], out bcsPropValue))
                                {
                                    record.Error_Su += 1;
                                    this.importErrorList.Add(
                                        new VmImportErrorList
                                        {
                                            RowNumber = lineNo,
                                            ItemName = displayName,
                                            ErrorMessage = Resource.Message.ED000_012,
                                        });
                                }
                                else
                                {
                                    bcsProp.SetValue(record, bcsPropValue);
                                }
                            }
                            else if (bcsProp.PropertyType.Equals(typeof(decimal?)))
                            {
                                decimal bcsPropValue = 0;
                                // decimal.TryParse uses the current culture's number format. A
                                // failure is blocking and leaves the property unassigned.
                                if (!decimal.TryParse(strArray[idx], out bcsPropValue))
                                {
                                    record.Error_Su += 1;
                                    this.importErrorList.Add(
                                        new VmImportErrorList
                                        {
                                            RowNumber = record.Gyo_No,
                                            ItemName = displayName,
                                            ErrorMessage = Resource.Message.ED000_012,
                                        });
                                }
                                else
                                {
                                    bcsProp.SetValue(record, bcsPropValue);
                                }
                            }
                            else if (bcsProp.PropertyType.Equals(typeof(string)))
                            {
                                // 文字列の場合は、最大文字数が1024以下であることのチェックを行う
                                int strCountPasteTrim = CommonUtility.CheckStrLenB(strArray[idx], 1024);
                                // Text longer than 1024 Shift_JIS bytes is a blocking error, yet
                                // the assignment below still stores the full text.
                                if (strCountPasteTrim == CHECK_STR_LEN_NG)
                                {
                                    record.Error_Su += 1;
                                    this.importErrorList.Add(
                                        new VmImportErrorList
                                        {
                                            RowNumber = record.Gyo_No,
                                            ItemName = displayName,
                                            ErrorMessage = Resource.Message.ED000_021
                                        });
                                }

                                bcsProp.SetValue(record, strArray[idx]);
                            }
                        }

                        // エラー格納後の項目

                        // 親行のNo
                        record.Oya_Gyo_No = oyaGyoNo;

                        if (this.DAIKA_BESHI_ELEMENT.Contains(record.GYOSHU_CD))
                        {
                            oyaGyoNo = lineNo;
                        }
                        else if (record.GYOSHU_CD == GYOSHU_CD_N)
                        {
                            oyaGyoNo = null;
                        }

                        this.bcsFileWork.Add(record);
                    }
                }
            }
            catch (Exception)
            {
                // Any exception outside the per-line read, including failure to open the file, is
                // reported as ERR_FILE_OPEN.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            // Only Error_Su decides failure. A file whose only problems are over-long values
            // outside KAISO_NO1 returns SUCCESS while importErrorList already holds entries.
            if (this.bcsFileWork.Where(item => item.Error_Su > 0).Count() > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// Validates the whole row set after reading and computes Kingaku. It requires the first
        /// and last lines to be a matching pair of P or T rows with empty SO_NO and equal KAISO_NO1
        /// to KAISO_NO7. For each row it then checks SO_NO, TOSHI_NO, GYOSHU_CD and the fields each
        /// row type requires or forbids. Problems raise Error_Su and add entries, but ImportFile
        /// does not read Error_Su again, so they lead to WARNING_DATA_FORMAT rather than stopping
        /// the import.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void checkAndEditData()
        {
            int maxGyoNo = 0;
            if (this.bcsFileWork.Count > 0)
            {
                // Gyo_No runs from 1 to n without gaps, so the maximum is the last line. With no
                // rows the value stays 0 and no row counts as last.
                maxGyoNo = this.bcsFileWork.Select(item => item.Gyo_No).Max().Value;
            }

            // 1行目と最終行のうち、SO_NO = null かつ 行種類P/Tの行
            IEnumerable<DObjBcsFileWork> eachTorikomiHeaderChk =
                this.bcsFileWork.Where(item => (item.Gyo_No == GYO_NO_FIRST || item.Gyo_No == maxGyoNo)
                && item.SO_NO == null
                && ((item.GYOSHU_CD == GYOSHU_CD_P) || (item.GYOSHU_CD == GYOSHU_CD_T)));

            // The query is not materialised, so Count, First and Last each run it again; the
            // result stays the same because none of the filtered fields change here. Zero matches
            // puts the error on the first row. One match puts it on that row, which also covers a
            // one-line file where the same row is both first and last.
            if (eachTorikomiHeaderChk.Count() == 0)
            {
                // 要素数0なかったとき最終行が工種以外はエラー
                if (bcsFileWork.Count > 0)
                {
                    this.bcsFileWork.First().Error_Su += 1;
                    this.importErrorList.Add(
                        new VmImportErrorList
                        {
                            RowNumber = this.bcsFileWork.First().Gyo_No,
                            ItemName = string.Empty,
                            ErrorMessage = Resource.Message.ED030_003,
                        });
                }
            }
            else if (eachTorikomiHeaderChk.Count() == 1)
            {
                DObjBcsFileWork eachTorikomiHeader = eachTorikomiHeaderChk.First();
                eachTorikomiHeader.Error_Su += 1;
                this.importErrorList.Add(
                    new VmImportErrorList
                    {
                        RowNumber = eachTorikomiHeader.Gyo_No,
                        ItemName = string.Empty,
                        ErrorMessage = Resource.Message.ED030_003,
                    });
            }
            else
            {
                // When both lines match, KAISO_NO1 to KAISO_NO7 are compared in order and only the
                // first differing level is reported, on both lines. For example, equal KAISO_NO1
                // and different KAISO_NO2 give two ED030_004 entries naming BCS_KAISO_NO2.
                DObjBcsFileWork first = eachTorikomiHeaderChk.First();
                DObjBcsFileWork last = eachTorikomiHeaderChk.Last();
                string errorItemName = null;

                if (first.KAISO_NO1 != last.KAISO_NO1)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO1;
                }
                else if (first.KAISO_NO2 != last.KAISO_NO2)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO2;
                }
                else if (first.KAISO_NO3 != last.KAISO_NO3)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO3;
                }
                else if (first.KAISO_NO4 != last.KAISO_NO4)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO4;
                }
                else if (first.KAISO_NO5 != last.KAISO_NO5)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO5;
                }
                else if (first.KAISO_NO6 != last.KAISO_NO6)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO6;
                }
                else if (first.KAISO_NO7 != last.KAISO_NO7)
                {
                    errorItemName = Resource.Display.BCS_KAISO_NO7;
                }

                if (errorItemName != null)
                {
                    first.Error_Su += 1;
                    last.Error_Su += 1;
                    this.importErrorList.Add(new VmImportErrorList
                    {
                        RowNumber = first.Gyo_No,
                        ItemName = errorItemName,
                        ErrorMessage = Resource.Message.ED030_004,
                    });

                    this.importErrorList.Add(new VmImportErrorList
                    {
                        RowNumber = last.Gyo_No,
                        ItemName = errorItemName,
                        ErrorMessage = Resource.Message.ED030_004,
                    });
                }
            }

            foreach (var item in this.bcsFileWork)
            {
                var itemName = Resource.Display.BCS_SO_NO;

                // 1行目と最終行はSO_NO = nullであること
                if ((item.Gyo_No == GYO_NO_FIRST) | (item.Gyo_No == maxGyoNo))
                {
                    // The first and last lines must leave SO_NO empty. Every other line is
                    // range-checked against SO_NO_MIN_VALUE to int.MaxValue and reports ED000_016
                    // with the minimum when it falls outside.
                    if (item.SO_NO != null)
                    {
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = itemName,
                            ErrorMessage = Resource.Message.ED030_001,
                        });
                    }
                }
                else
                {
                    // 改装NOの範囲チェック（1～int.maxの値格納されているか）
                    CommonUtility.CHECK_NUM_RANGE_RET checkRet =
                        CommonUtility.CheckNumRange(item.SO_NO, SO_NO_MIN_VALUE, int.MaxValue);
                    if (checkRet == CommonUtility.CHECK_NUM_RANGE_RET.RANGE_OUT)
                    {
                        item.Error_Su++;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = itemName,
                            ErrorMessage = string.Format(Resource.Message.ED000_016, SO_NO_MIN_VALUE.ToString()),
                        });
                    }
                }

                itemName = Resource.Display.BCS_TOSHI_NO;
                // TOSHI_NO may be empty only on P and T rows, and when filled it must be at least
                // 1. Whether it is filled later decides whether setUchiwakeMeisaiZokuseiShubetsu
                // treats the row as Uchiwake or Meisai.
                if (item.TOSHI_NO == null)
                {
                    // 行種類P,T以外は必須
                    if (item.GYOSHU_CD != GYOSHU_CD_P && item.GYOSHU_CD != GYOSHU_CD_T)
                    {
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = itemName,
                            ErrorMessage = Resource.Message.ED000_015,
                        });
                    }
                }
                else
                {
                    CommonUtility.CHECK_NUM_RANGE_RET checkRetToshiNo =
                        CommonUtility.CheckNumRange(item.TOSHI_NO, TOSHI_NO_MIN_VALUE, int.MaxValue);
                    if (checkRetToshiNo == CommonUtility.CHECK_NUM_RANGE_RET.RANGE_OUT)
                    {
                        item.Error_Su++;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = itemName,
                            ErrorMessage = string.Format(Resource.Message.ED000_016, TOSHI_NO_MIN_VALUE.ToString()),
                        });
                    }
                }

                // A row type outside the nine known codes is reported here. Later steps handle
                // such rows through their default branches.
                if (!this.GYOSHU_COLLECTION.Contains(item.GYOSHU_CD))
                {
                    item.Error_Su += 1;
                    this.importErrorList.Add(new VmImportErrorList
                    {
                        RowNumber = item.Gyo_No,
                        ItemName = Resource.Display.BCS_GYOSHU_CD,
                        ErrorMessage = Resource.Message.ED030_002,
                    });
                }

                // 明細名称必須(行種類Aを除く)
                if (item.GYOSHU_CD != GYOSHU_CD_A)
                {
                    // 上下両方Nullチェック
                    if (item.MEISHO_UE_NM == null && item.MEISHO_SHITA_NM == null)
                    {
                        // Every row type except A needs a value in at least one of the upper and
                        // lower name columns. The error names both columns, joined by the slash
                        // text.
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = Resource.Display.BCS_MEISHO_UE_NM + Resource.Display.TXT_SIGN_SLASH + Resource.Display.BCS_MEISHO_SHITA_NM,
                            ErrorMessage = Resource.Message.ED000_015,
                        });
                    }
                }

                // A, N, S and T rows must leave both SURYO_SU and TANKA_TN empty, and each filled
                // column is reported separately.
                if (this.SURYO_TANKA_NULL_COLLECTION.Contains(item.GYOSHU_CD))
                {
                    if (item.SURYO_SU != null)
                    {
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = Resource.Display.BCS_SURYO_SU,
                            ErrorMessage = Resource.Message.ED030_001,
                        });
                    }

                    if (item.TANKA_TN != null)
                    {
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = Resource.Display.BCS_TANKA_TN,
                            ErrorMessage = Resource.Message.ED030_001,
                        });
                    }
                }

                // 工種名必須チェック
                if (this.KOSHO_COLLECTION.Contains(item.GYOSHU_CD))
                {
                    // D, P, Q, B and E rows require KOSHO_NM, the column at position 13 that is
                    // reported as BCS_TANI_NM.
                    if (item.KOSHO_NM == null)
                    {
                        item.Error_Su += 1;
                        this.importErrorList.Add(new VmImportErrorList
                        {
                            RowNumber = item.Gyo_No,
                            ItemName = Resource.Display.BCS_TANI_NM,
                            ErrorMessage = Resource.Message.ED000_015,
                        });
                    }
                }

                // 金額項目の計算
                {
                    // Lifted decimal multiplication gives null when either factor is missing, so
                    // Kingaku is set only when both are present. For example, 2.5 × 1200 gives
                    // 3000 before AdjustNumeric applies the default rounding code.
                    decimal? kingaku = item.SURYO_SU * item.TANKA_TN;
                    if (kingaku != null)
                    {
                        item.Kingaku = this.hasuKeisan.AdjustNumeric(kingaku, this.defaultKinHasuChoseiCd);
                    }
                }
            }
        }

        /// <summary>
        /// Turns each remaining Uchiwake_Meisai == 0 row into one UdtDataTorikomiUchiwakeDetail per
        /// check-list entry, plus UdtDataTorikomiUchiwakeTekiyo rows from its SHIYO text. It must
        /// run after numbering and after the first row is dropped, because it copies
        /// Kari_Uchiwake_No, Kari_Oya_Uchiwake_No, Disp_No and the kind values into the records.
        /// </summary>
        private void setDataUchiwake()
        {
            IEnumerable<DObjBcsFileWork> uchiwakeCollection = this.bcsFileWork
                .Where(item => item.Uchiwake_Meisai == 0).ToArray();
            this.torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            this.torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            // Declared outside the row loop, so a derived code carries forward. After a P row
            // yields 0012, following rows that are not P, and P rows without a usable KAISO_NO,
            // reuse 0012 until another P row replaces it.
            string kamokuCd = null;

            foreach (DObjBcsFileWork uchiwake in uchiwakeCollection)
            {
                // Values of the MOTO_TEI_KBN 0 entry for the current row. They start as null for
                // each row and are filled when that entry is processed, so entries listed before
                // it in the check-list are compared against null.
                decimal? suryoSuKei = null;
                decimal? kinkakuKei = null;
                string uchiwakeUeNm = null;
                string kigoNm = null;
                string taniNm = null;
                string uchiwakeTekiyoUeNmKei = null;

                if (this.flgKamokuSet && uchiwake.GYOSHU_CD == GYOSHU_CD_P)
                {
                    int? kaisoNo = null;

                    // SO_NO picks which KAISO_NO column supplies the code; SO_NO 2 reads
                    // KAISO_NO2. SO_NO 8 to 13, or an empty chosen column, leave kamokuCd
                    // unchanged.
                    switch ((SO_NO?)uchiwake.SO_NO)
                    {
                        case SO_NO.SO_NO_1:
                            kaisoNo = uchiwake.KAISO_NO1;
                            break;
                        case SO_NO.SO_NO_2:
                            kaisoNo = uchiwake.KAISO_NO2;
                            break;
                        case SO_NO.SO_NO_3:
                            kaisoNo = uchiwake.KAISO_NO3;
                            break;
                        case SO_NO.SO_NO_4:
                            kaisoNo = uchiwake.KAISO_NO4;
                            break;
                        case SO_NO.SO_NO_5:
                            kaisoNo = uchiwake.KAISO_NO5;
                            break;
                        case SO_NO.SO_NO_6:
                            kaisoNo = uchiwake.KAISO_NO6;
                            break;
                        case SO_NO.SO_NO_7:
                            kaisoNo = uchiwake.KAISO_NO7;
                            break;
                    }

                    if (kaisoNo != null)
                    {
                        // Pads on the left with '0' to 4 characters, so KAISO_NO2 = 12 gives 0012.
                        // PadLeft never shortens, so a number of 4 or more digits is used as it
                        // is.
                        kamokuCd = kaisoNo.ToString().PadLeft(LENGTH_KAMOKU_CD, CHAR_PADDING_KAMOKU_CD);
                    }
                }

                foreach (var torisaki in this.torikomisakiList)
                {
                    // Each check-list entry's HanyoMeishoKbn becomes MOTO_TEI_KBN. The entry with
                    // 0 supplies the values that the other entries are compared against below.
                    int motoTeiKbn = torisaki.HanyoMeishoKbn.Value;

                    // 内訳
                    var uchiwakeVM = new UdtDataTorikomiUchiwakeDetail();
                    uchiwakeVM.UCHIWAKE_NO = uchiwake.Kari_Uchiwake_No;
                    uchiwakeVM.BUKEN_NO = this.torikomiSetei.BUKEN_NO;
                    uchiwakeVM.OYA_UCHIWAKE_NO = uchiwake.Kari_Oya_Uchiwake_No;
                    uchiwakeVM.MOTO_TEI_KBN = motoTeiKbn;
                    uchiwakeVM.UCHIWAKE_ZOKUSEI_KBN = uchiwake.Zokusei_Kbn;
                    uchiwakeVM.UCHIWAKE_SHUBETSU_KBN = uchiwake.Shubetsu_Kbn;
                    uchiwakeVM.KEI_KBN = uchiwake.Kei_Kbn;
                    // FileImportUtility.GetMeishoOrBiko builds the name from the upper and lower
                    // MEISHO columns with a limit of 32, and the note from the BIKO columns with a
                    // limit of 20.
                    uchiwakeVM.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(uchiwake.MEISHO_UE_NM, uchiwake.MEISHO_SHITA_NM, 32);
                    uchiwakeVM.DISP_NO = uchiwake.Disp_No;
                    uchiwakeVM.UCHIWAKE_SU = uchiwake.SURYO_SU;
                    // Compared with suryoSuKei, the quantity saved from this row's MOTO_TEI_KBN 0
                    // entry, or null while that entry has not been processed.
                    uchiwakeVM.UCHIWAKE_SU_UCHI_KBN = D000_FileImportCommon.JudgeSuUchiKbn(uchiwakeVM.UCHIWAKE_SU, suryoSuKei, 0);
                    uchiwakeVM.UCHIWAKE_SU_RT = 1;
                    uchiwakeVM.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(uchiwakeVM.UCHIWAKE_SU, false);
                    uchiwakeVM.TANI_NM = uchiwake.KOSHO_NM;
                    uchiwakeVM.UCHIWAKE_TN = uchiwake.TANKA_TN;
                    // The same digit-count helper is called with true for the unit price and false
                    // for the quantity.
                    uchiwakeVM.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(uchiwakeVM.UCHIWAKE_TN, true);
                    uchiwakeVM.UCHIWAKE_KG = uchiwake.Kingaku;
                    uchiwakeVM.UCHIWAKE_BIKO = FileImportUtility.GetMeishoOrBiko(uchiwake.BIKO_UE_NM, uchiwake.BIKO_SHITA_NM, 20);
                    uchiwakeVM.KANKEIGIRI_FLG = false;
                    // A Kin_Uchi_Kbn already set by setUchiwakeMeisaiHyojijunNo takes precedence.
                    // Otherwise JudgeKgUchiwakeKbn derives it from the entry kind, this amount,
                    // the saved base amount, the row kind and Shubetsu_Kbn.
                    if (uchiwake.Kin_Uchi_Kbn != null)
                    {
                        uchiwakeVM.UCHIWAKE_KIN_UCHI_KBN = uchiwake.Kin_Uchi_Kbn;
                    }
                    else
                    {
                        uchiwakeVM.UCHIWAKE_KIN_UCHI_KBN = D000_FileImportCommon.JudgeKgUchiwakeKbn(motoTeiKbn, uchiwakeVM.UCHIWAKE_KG, kinkakuKei, uchiwake.Uchiwake_Meisai, uchiwake.Shubetsu_Kbn);
                    }

                    // 名称連動元
                    uchiwakeVM.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(uchiwakeVM.UCHIWAKE_NM, uchiwakeUeNm);

                    string uchiwakeTekiyoUeNm = null;
                    // The spec text is the upper and lower SHIYO columns joined without a
                    // separator, or null when both are empty.
                    if (!string.IsNullOrEmpty(uchiwake.SHIYO_UE_NM) || !string.IsNullOrEmpty(uchiwake.SHIYO_SHITA_NM))
                    {
                        uchiwakeTekiyoUeNm = uchiwake.SHIYO_UE_NM + uchiwake.SHIYO_SHITA_NM;
                    }

                    // 摘要連動元
                    uchiwakeVM.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(uchiwakeTekiyoUeNm, uchiwakeTekiyoUeNmKei);
                    uchiwakeVM.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(uchiwakeVM.UCHIWAKE_SU_UCHI_KBN);

                    // 単位連動元
                    uchiwakeVM.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(uchiwakeVM.TANI_NM, taniNm);
                    uchiwakeVM.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(uchiwakeVM.UCHIWAKE_KIN_UCHI_KBN);
                    uchiwakeVM.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(uchiwake.SHIYO_UE_NM, uchiwake.SHIYO_SHITA_NM, true);
                    uchiwakeVM.SHOHIZEI_FLG = false;

                    // V1の場合
                    if (this.torikomiSetei.VERSION == 1)
                    {
                        // VERSION 1 has no rate column, so the rate is fixed at 1, and the derived
                        // code, when enabled, fills KAMOKU_CD and USER_CODE1_TXT. Otherwise the
                        // rate comes from TANKA_KAKERITSU and the symbol from SEKEI_KIGO.
                        uchiwakeVM.UCHIWAKE_TN_RT = 1;
                        if (this.flgKamokuSet)
                        {
                            uchiwakeVM.KAMOKU_CD = kamokuCd;
                            uchiwakeVM.USER_CODE1_TXT = kamokuCd;
                        }
                    }
                    else
                    {
                        // V2の場合
                        uchiwakeVM.UCHIWAKE_TN_RT = uchiwake.TANKA_KAKERITSU;
                        uchiwakeVM.KIGO_NM = uchiwake.SEKEI_KIGO;
                        // Symbol linkage is judged against kigoNm, the symbol saved from the
                        // MOTO_TEI_KBN 0 entry.
                        uchiwakeVM.UCHIWAKE_KIGO_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(uchiwakeVM.KIGO_NM, kigoNm);
                    }

                    // 親行情報退避
                    if (motoTeiKbn == 0)
                    {
                        // Saved only from the MOTO_TEI_KBN 0 entry and kept for the remaining
                        // entries of the same row.
                        suryoSuKei = uchiwakeVM.UCHIWAKE_SU;
                        kinkakuKei = uchiwakeVM.UCHIWAKE_KG;
                        uchiwakeUeNm = uchiwakeVM.UCHIWAKE_NM;
                        kigoNm = uchiwakeVM.KIGO_NM;
                        taniNm = uchiwakeVM.TANI_NM;
                        uchiwakeTekiyoUeNmKei = uchiwakeTekiyoUeNm;
                    }

                    this.torikomiUchiwakeDetail.Add(uchiwakeVM);

                    // Tekiyo DISP_NO restarts at 1 for each detail record and continues from the
                    // upper SHIYO lines into the lower ones.
                    var dispNo = 1;

                    // 明細摘要上
                    if (!string.IsNullOrEmpty(uchiwake.SHIYO_UE_NM))
                    {
                        var addIndex = 0;
                        // CR-LF pairs are deleted, which joins the text around them, and only a
                        // lone CR or LF then splits lines. ab+CRLF+cd stays one line, abcd, while
                        // ab+LF+cd gives ab and cd.
                        var strShiyoUe = uchiwake.SHIYO_UE_NM.Replace("\r\n", string.Empty).Split("\r\n".ToCharArray());
                        foreach (var item in strShiyoUe)
                        {
                            // CommonUtility.SplitString cuts each line into pieces with a limit of
                            // 32, and each piece becomes its own tekiyo record.
                            var resultSplitString = CommonUtility.SplitString(item, 32);
                            foreach (var shiyoVM in resultSplitString.Select((shiyo, index) => new { shiyo, index }))
                            {
                                var tekiyoVM = new UdtDataTorikomiUchiwakeTekiyo();
                                tekiyoVM.UCHIWAKE_NO = uchiwakeVM.UCHIWAKE_NO;
                                tekiyoVM.MOTO_TEI_KBN = uchiwakeVM.MOTO_TEI_KBN;
                                // Numbers continue across pieces and lines. An upper text that
                                // gives 3 pieces uses 1 to 3, dispNo becomes 4, and 2 lower pieces
                                // then use 4 and 5.
                                tekiyoVM.DISP_NO = dispNo + addIndex + shiyoVM.index;
                                tekiyoVM.BUKEN_NO = uchiwakeVM.BUKEN_NO;
                                tekiyoVM.TEKIYO_NM = shiyoVM.shiyo;
                                this.torikomiUchiwakeTekiyo.Add(tekiyoVM);
                            }

                            addIndex += resultSplitString.Count;
                        }

                        dispNo += addIndex;
                    }

                    // 明細摘要下
                    if (!string.IsNullOrEmpty(uchiwake.SHIYO_SHITA_NM))
                    {
                        var addIndex = 0;
                        // Same splitting and numbering as the upper text, continuing from the
                        // dispNo it left.
                        var strShiyoUe = uchiwake.SHIYO_SHITA_NM.Replace("\r\n", string.Empty).Split("\r\n".ToCharArray());
                        foreach (var item in strShiyoUe)
                        {
                            var resultSplitString = CommonUtility.SplitString(item, 32);
                            foreach (var shiyoVM in resultSplitString.Select((shiyo, index) => new { shiyo, index }))
                            {
                                var tekiyoVM = new UdtDataTorikomiUchiwakeTekiyo();
                                tekiyoVM.UCHIWAKE_NO = uchiwakeVM.UCHIWAKE_NO;
                                tekiyoVM.MOTO_TEI_KBN = uchiwakeVM.MOTO_TEI_KBN;
                                tekiyoVM.DISP_NO = dispNo + addIndex + shiyoVM.index;
                                tekiyoVM.BUKEN_NO = uchiwakeVM.BUKEN_NO;
                                tekiyoVM.TEKIYO_NM = shiyoVM.shiyo;
                                this.torikomiUchiwakeTekiyo.Add(tekiyoVM);
                            }

                            addIndex += resultSplitString.Count;
                        }

                        dispNo += addIndex;
                    }
                }
            }
        }

        /// <summary>
        /// 内訳/明細の属性/種別項目設定
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void setUchiwakeMeisaiZokuseiShubetsu()
        {
            // Sets Uchiwake_Meisai, Zokusei_Kbn, Shubetsu_Kbn and, for S rows, Kei_Kbn from
            // GYOSHU_CD and from whether TOSHI_NO is filled. Rows without TOSHI_NO get
            // Uchiwake_Meisai 0 and rows with it get 1, except N rows with TOSHI_NO, which get
            // null in all three fields. Shubetsu_Kbn starts at 3 for the first group and 0 for the
            // second, and setUchiwakeMeisaiHyojijunNo may change it later.
            foreach (DObjBcsFileWork record in this.bcsFileWork)
            {
                if (record.TOSHI_NO == null)
                {
                    // 内訳
                    switch (record.GYOSHU_CD)
                    {
                        // T and N rows without TOSHI_NO are skipped, so this method sets none of
                        // their kind fields.
                        case GYOSHU_CD_T:
                            continue;
                        case GYOSHU_CD_N:
                            continue;
                        case GYOSHU_CD_P:
                            record.Uchiwake_Meisai = 0;
                            record.Zokusei_Kbn = 0;
                            record.Shubetsu_Kbn = 3;
                            continue;
                        // An A row gets Zokusei_Kbn 0 only when both SURYO_SU and TANKA_TN are
                        // filled; otherwise it gets 1.
                        case GYOSHU_CD_A:
                            if (record.SURYO_SU != null && record.TANKA_TN != null)
                            {
                                record.Uchiwake_Meisai = 0;
                                record.Zokusei_Kbn = 0;
                                record.Shubetsu_Kbn = 3;
                                continue;
                            }

                            // 数量と単価どちらかNull
                            record.Uchiwake_Meisai = 0;
                            record.Zokusei_Kbn = 1;
                            record.Shubetsu_Kbn = 3;
                            continue;
                        case GYOSHU_CD_S:
                            record.Uchiwake_Meisai = 0;
                            record.Zokusei_Kbn = 3;
                            record.Shubetsu_Kbn = 3;
                            // Kei_Kbn depends on the installed option: 2 for the STANDARD option
                            // code and 1 for any other.
                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.STANDARD)
                            {
                                record.Kei_Kbn = 2;
                            }
                            else
                            {
                                record.Kei_Kbn = 1;
                            }

                            continue;
                    }

                    // D, Q, B, E and unknown codes without TOSHI_NO reach this point and get the
                    // same values as P.
                    record.Uchiwake_Meisai = 0;
                    record.Zokusei_Kbn = 0;
                    record.Shubetsu_Kbn = 3;
                }
                else
                {
                    // 明細
                    record.Uchiwake_Meisai = 1;
                    record.Shubetsu_Kbn = 0;

                    switch (record.GYOSHU_CD)
                    {
                        case GYOSHU_CD_A:
                            if (record.SURYO_SU != null && record.TANKA_TN != null)
                            {
                                record.Zokusei_Kbn = 0;
                                continue;
                            }

                            // 数量と単価どちらかNull
                            record.Zokusei_Kbn = 1;

                            // 明細摘要行チェック
                            if (record.SHIYO_SHITA_NM != null || record.SHIYO_UE_NM != null)
                            {
                                // A row whose TOSHI_NO is not 1 is marked as a tekiyo line when a
                                // SHIYO column is filled while MEISHO_SHITA_NM and every column
                                // checked by checkOtherItemsNull are empty. Such a row later gets
                                // no Disp_No and is left out of the amount sums.
                                if (record.MEISHO_SHITA_NM == null && this.checkOtherItemsNull(record))
                                {
                                    if (record.TOSHI_NO != 1)
                                    {
                                        record.Tekiyo_Gyo_Flg = true;
                                    }
                                }
                            }

                            continue;
                        case GYOSHU_CD_S:
                            record.Zokusei_Kbn = 3;

                            record.Shubetsu_Kbn = 0;

                            if (App.Current.OptionCode == ClientConstant.OPT_CODE.STANDARD)
                            {
                                record.Kei_Kbn = 2;
                            }
                            else
                            {
                                record.Kei_Kbn = 1;
                            }

                            continue;
                        case GYOSHU_CD_N:
                            // N rows with TOSHI_NO get null in all three kind fields, so they
                            // match no later Uchiwake_Meisai filter and are not written to
                            // Meisai.bin.
                            record.Zokusei_Kbn = null;
                            record.Uchiwake_Meisai = null;
                            record.Shubetsu_Kbn = null;
                            continue;

                        default:
                            // D, P, Q, B, E, T and unknown codes with TOSHI_NO get Zokusei_Kbn 0.
                            record.Zokusei_Kbn = 0;
                            record.Shubetsu_Kbn = 0;
                            continue;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when every listed column is null: SURYO_SU, KOSHO_NM, TANKA_TN,
        /// MEISHO_UE_NM and the columns from KENSETSU_SHIKIZAI_CD to SHIWAKE_KBN. MEISHO_SHITA_NM,
        /// the SHIYO and BIKO columns, SUBSET_VERSION and the hierarchy columns are not examined.
        /// </summary>
        private bool checkOtherItemsNull(DObjBcsFileWork record)
        {
            // 明細名称(下段)・仕様以外の項目がすべて未設定かチェック
            if (record.SURYO_SU == null
                && record.KOSHO_NM == null
                && record.TANKA_TN == null
                && record.MEISHO_UE_NM == null
                && record.KENSETSU_SHIKIZAI_CD == null
                && record.SEKEI_KIGO == null
                && record.KOSHU_KAMOKU_CD == null
                && record.BUI_KUBN_CD == null
                && record.TEIKA == null
                && record.TANKA_KAKERITSU == null
                && record.SHIWAKE_KBN == null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 表示順、階層の評価後計算
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private void setUchiwakeMeisaiHyojijunNo()
        {
            // Numbers and links the rows in four passes over the same row objects. It assigns
            // Kari_Uchiwake_No and Disp_No to Uchiwake rows level by level, then
            // Kari_Oya_Uchiwake_No from each Uchiwake row to those directly below it, then numbers
            // for Meisai rows under an Uchiwake row, then for Meisai rows under a Meisai parent.
            // It finally sets Kin_Uchi_Kbn and resets Shubetsu_Kbn from those links. The counters
            // run across the whole file, while Disp_No restarts for each group.
            int currentKariUchiwakeNo = 1, currentDispNo = 1;

            IEnumerable<DObjBcsFileWork> uchiwakeCollection = this.bcsFileWork
                .Where(record => record.Uchiwake_Meisai == 0).ToArray();

            IEnumerable<IEnumerable<DObjBcsFileWork>> kaisoList =
                this.makeKaisoList(uchiwakeCollection);

            foreach (IEnumerable<DObjBcsFileWork> kailist in kaisoList)
            {
                currentDispNo = 1;
                foreach (DObjBcsFileWork uchiwake in kailist)
                {
                    uchiwake.Kari_Uchiwake_No = currentKariUchiwakeNo;
                    currentKariUchiwakeNo++;
                    uchiwake.Disp_No = currentDispNo;
                    currentDispNo++;
                }
            }

            // Candidate child rows: Uchiwake rows at level 2 or deeper.
            IEnumerable<DObjBcsFileWork> kaiSoUpperPCollection = uchiwakeCollection.Where(item => item.SO_NO >= 2).ToArray();
            foreach (var uchiwake in uchiwakeCollection)
            {
                IEnumerable<DObjBcsFileWork> uchiwakeKaisoKoP =
                    kaiSoUpperPCollection.Where(
                        record => record.SO_NO > uchiwake.SO_NO && this.equalsKaiso(record, uchiwake, uchiwakeCollection)).ToArray();
                foreach (DObjBcsFileWork item in uchiwakeKaisoKoP)
                {
                    item.Kari_Oya_Uchiwake_No = uchiwake.Kari_Uchiwake_No;
                }
            }

            // 仮内訳当初値(1)リセット
            currentKariUchiwakeNo = 1;

            // From here currentKariUchiwakeNo, restarted at 1, numbers Kari_Meisai_No, which is
            // separate from the Kari_Uchiwake_No numbering above.
            IEnumerable<DObjBcsFileWork> meisaiCollection = this.bcsFileWork.Where(record => record.Uchiwake_Meisai == 1).ToArray();

            foreach (DObjBcsFileWork uchiwake in uchiwakeCollection)
            {
                // Meisai rows without an Oya_Gyo_No that lie after this Uchiwake row and exactly
                // one level below it belong to it. As with Uchiwake rows, a later parent at the
                // same level takes over the rows after it and gives them new counter values.
                IEnumerable<DObjBcsFileWork> kaiSoCollection = meisaiCollection.Where(record =>
                    record.Oya_Gyo_No == null
                    && record.SO_NO > uchiwake.SO_NO
                    && equalsKaiso(record, uchiwake, uchiwakeCollection)).ToArray();

                currentDispNo = 1;

                // 明細振り分け
                foreach (var meisai in kaiSoCollection)
                {
                    // Owning at least one Meisai row switches the parent's Shubetsu_Kbn to 0. The
                    // pass further down sets it back to 3 for parents that end up owning none.
                    if (uchiwake.Shubetsu_Kbn != 0)
                    {
                        uchiwake.Shubetsu_Kbn = 0;
                    }

                    meisai.Kari_Uchiwake_No = uchiwake.Kari_Uchiwake_No;
                    meisai.Kari_Meisai_No = currentKariUchiwakeNo;
                    currentKariUchiwakeNo++;

                    // Tekiyo lines get a Kari_Meisai_No but no Disp_No, so display numbers stay
                    // consecutive among ordinary rows.
                    if (!meisai.Tekiyo_Gyo_Flg)
                    {
                        meisai.Disp_No = currentDispNo;
                        currentDispNo++;
                    }
                }
            }

            // Both sets are fixed before the loop, so a row numbered inside the loop does not act
            // as a parent here. Only rows placed directly under an Uchiwake row pass their number
            // to rows whose Oya_Gyo_No points at them.
            IEnumerable<DObjBcsFileWork> oyaMeisaiCollection = meisaiCollection.Where(record => record.Kari_Meisai_No != null).ToArray();
            IEnumerable<DObjBcsFileWork> kodomoMeisaiCollection = meisaiCollection.Where(record => record.Kari_Meisai_No == null).ToArray();
            foreach (DObjBcsFileWork oyaMeisai in oyaMeisaiCollection)
            {
                IEnumerable<DObjBcsFileWork> ichiSageMeisaiCollection =
                    kodomoMeisaiCollection.Where(record => record.Oya_Gyo_No == oyaMeisai.Gyo_No).ToArray();
                currentDispNo = 1;
                foreach (var item in ichiSageMeisaiCollection)
                {
                    // A child takes its parent's Kari_Uchiwake_No, records the parent's
                    // Kari_Meisai_No as Kari_Oya_Meisai_No and gets the next counter value;
                    // Disp_No restarts at 1 for each parent.
                    item.Kari_Uchiwake_No = oyaMeisai.Kari_Uchiwake_No;
                    item.Kari_Oya_Meisai_No = oyaMeisai.Kari_Meisai_No;
                    item.Kari_Meisai_No = currentKariUchiwakeNo;
                    currentKariUchiwakeNo++;

                    if (!item.Tekiyo_Gyo_Flg)
                    {
                        item.Disp_No = currentDispNo;
                        currentDispNo++;
                    }
                }
            }

            //そもそも単一内訳の判定
            IEnumerable<long?> oyaUchiwakeNoCollection = uchiwakeCollection.Where(item => item.Kari_Oya_Uchiwake_No != null)
                .Select(item => item.Kari_Oya_Uchiwake_No)
                .Distinct()
                .ToArray();
            IEnumerable<long?> meisaiOyaUchiwakeNoCollection = meisaiCollection.Where(item => item.Kari_Uchiwake_No != null)
                .Select(item => item.Kari_Uchiwake_No)
                .Distinct()
                .ToArray();

            // Uchiwake rows that neither parent another Uchiwake row nor own any Meisai row get
            // Kin_Uchi_Kbn 0, which setDataUchiwake then uses instead of deriving a value.
            IEnumerable<DObjBcsFileWork> mismatchJudgeUchiwakeCollection
                = uchiwakeCollection.Where(item => !oyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No)
                && !meisaiOyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No)).ToArray();

            foreach (var item in mismatchJudgeUchiwakeCollection)
            {
                item.Kin_Uchi_Kbn = 0;
            }

            // Uchiwake rows that no Meisai row points to through Kari_Uchiwake_No go back to
            // Shubetsu_Kbn 3 if it is 0.
            IEnumerable<DObjBcsFileWork> mismatchJudgeMeisaiCollection = uchiwakeCollection.Where(item => !meisaiOyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No)).ToArray();
            foreach (var item in mismatchJudgeMeisaiCollection)
            {
                if (item.Shubetsu_Kbn == 0)
                {
                    item.Shubetsu_Kbn = 3;
                }
            }

            //計算内訳の主要材算出対象判定(一括計算対象外)
            IEnumerable<long?> meisaiOyaMeisaiNoCollection =
                meisaiCollection.Where(item => item.GYOSHU_CD != GYOSHU_CD_N && item.Kari_Oya_Meisai_No != null).Select(item => item.Kari_Oya_Meisai_No).ToArray();

            // Meisai rows named as Kari_Oya_Meisai_No by at least one child that is not an N row
            // get Kin_Uchi_Kbn 3.
            IEnumerable<DObjBcsFileWork> mismatchJudgeOyaMeisaiCollection =
                meisaiCollection.Where(item => meisaiOyaMeisaiNoCollection.Contains(item.Kari_Meisai_No));
            foreach (var item in mismatchJudgeOyaMeisaiCollection)
            {
                item.Kin_Uchi_Kbn = 3;
            }
        }

        /// <summary>
        /// Splits Uchiwake rows into sibling groups. All SO_NO 1 rows form one group, and each
        /// deeper level is grouped by the values of the levels above it: KAISO_NO1 to KAISO_NO6,
        /// then MEISAI_CD columns from level 8. Levels are appended in increasing order up to the
        /// highest SO_NO present. Rows with SO_NO above 13 fall into no group, and input with no
        /// SO_NO values returns no groups.
        /// </summary>
        private IEnumerable<IEnumerable<DObjBcsFileWork>> makeKaisoList(IEnumerable<DObjBcsFileWork> sortedUchiwakeCollection)
        {
            var kaisoList = new List<IEnumerable<DObjBcsFileWork>>();
            var max = sortedUchiwakeCollection.Select(item => item.SO_NO).Max();
            if (!max.HasValue)
            {
                return kaisoList;
            }

            IEnumerable<DObjBcsFileWork> kaiso1Collection = sortedUchiwakeCollection.Where(item => item.SO_NO == 1);
            kaisoList.Add(kaiso1Collection);

            if (max == 1)
            {
                return kaisoList;
            }

            // Level 2 siblings share KAISO_NO1; rows with KAISO_NO1 10 and 20 form two groups, and
            // each group numbers its Disp_No from 1.
            var kaiso2List = sortedUchiwakeCollection.Where(item => item.SO_NO == 2).ToLookup(x => x.KAISO_NO1);
            kaisoList.AddRange(kaiso2List);

            if (max == 2)
            {
                return kaisoList;
            }

            var kaiso3List = sortedUchiwakeCollection.Where(item => item.SO_NO == 3).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2 });
            kaisoList.AddRange(kaiso3List);

            if (max == 3)
            {
                return kaisoList;
            }

            var kaiso4List = sortedUchiwakeCollection.Where(item => item.SO_NO == 4).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3 });
            kaisoList.AddRange(kaiso4List);

            if (max == 4)
            {
                return kaisoList;
            }

            var kaiso5List = sortedUchiwakeCollection.Where(item => item.SO_NO == 5).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4 });
            kaisoList.AddRange(kaiso5List);

            if (max == 5)
            {
                return kaisoList;
            }

            var kaiso6List = sortedUchiwakeCollection.Where(item => item.SO_NO == 6).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5 });
            kaisoList.AddRange(kaiso6List);

            if (max == 6)
            {
                return kaisoList;
            }

            var kaiso7List = sortedUchiwakeCollection.Where(item => item.SO_NO == 7).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6 });
            kaisoList.AddRange(kaiso7List);

            if (max == 7)
            {
                return kaisoList;
            }

            // From level 8 on, the key keeps KAISO_NO1 to KAISO_NO6 and adds one MEISAI_CD column
            // per level instead of KAISO_NO7.
            var kaiso8List = sortedUchiwakeCollection.Where(item => item.SO_NO == 8).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1 });
            kaisoList.AddRange(kaiso8List);

            if (max == 8)
            {
                return kaisoList;
            }

            var kaiso9List = sortedUchiwakeCollection.Where(item => item.SO_NO == 9).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1, x.MEISAI_CD2 });
            kaisoList.AddRange(kaiso9List);

            if (max == 9)
            {
                return kaisoList;
            }

            var kaiso10List = sortedUchiwakeCollection.Where(item => item.SO_NO == 10).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1, x.MEISAI_CD2, x.MEISAI_CD3 });
            kaisoList.AddRange(kaiso10List);

            if (max == 10)
            {
                return kaisoList;
            }

            var kaiso11List = sortedUchiwakeCollection.Where(item => item.SO_NO == 11).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1, x.MEISAI_CD2, x.MEISAI_CD3, x.MEISAI_CD4 });
            kaisoList.AddRange(kaiso11List);

            if (max == 11)
            {
                return kaisoList;
            }

            var kaiso12List = sortedUchiwakeCollection.Where(item => item.SO_NO == 12).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1, x.MEISAI_CD2, x.MEISAI_CD3, x.MEISAI_CD4, x.MEISAI_CD5 });
            kaisoList.AddRange(kaiso12List);

            if (max == 12)
            {
                return kaisoList;
            }

            var kaiso13List = sortedUchiwakeCollection.Where(item => item.SO_NO == 13).ToLookup(x => new { x.KAISO_NO1, x.KAISO_NO2, x.KAISO_NO3, x.KAISO_NO4, x.KAISO_NO5, x.KAISO_NO6, x.MEISAI_CD1, x.MEISAI_CD2, x.MEISAI_CD3, x.MEISAI_CD4, x.MEISAI_CD5, x.MEISAI_CD6 });
            kaisoList.AddRange(kaiso13List);

            return kaisoList;
        }

        /// <summary>
        /// Accepts target as a direct child of oya only when it comes later in the file and its
        /// SO_NO is exactly one greater. A null SO_NO on either side never matches, because the
        /// lifted comparison is false.
        /// </summary>
        private bool equalsKaiso(DObjBcsFileWork target, DObjBcsFileWork oya, IEnumerable<DObjBcsFileWork> kaiso2UpperPCollection)
        {
            if (target.Gyo_No > oya.Gyo_No && target.SO_NO == oya.SO_NO + 1)
            {
                foreach (DObjBcsFileWork item in kaiso2UpperPCollection)
                {
                    if (target.Gyo_No < item.Gyo_No && oya.Gyo_No > item.Gyo_No && item.SO_NO < oya.SO_NO)
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks, starting from the given Uchiwake rows, that each parent's TANKA_TN equals the
        /// sum of its children's rounded SURYO_SU × TANKA_TN, with a missing factor counted as 0. A
        /// row with Shubetsu_Kbn 3 is compared with its child Uchiwake rows and checked again
        /// recursively. Any other row is compared with its top-level Meisai rows, plus one level
        /// below its Q, B and E Meisai rows. Only children with Zokusei_Kbn 0 that are not tekiyo
        /// lines count, and the first mismatch returns false.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private bool checkKingakuIchiUchiwake(IEnumerable<DObjBcsFileWork> uchiwakeCollection)
        {
            foreach (DObjBcsFileWork uchiwake in uchiwakeCollection)
            {
                if (uchiwake.Shubetsu_Kbn == 3)
                {
                    var meisai = this.bcsFileWork.Where(item =>
                        item.Uchiwake_Meisai == 0
                        && item.Zokusei_Kbn == 0
                        && item.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                        && item.Tekiyo_Gyo_Flg == false).ToArray();

                    if (!meisai.Any())
                    {
                        continue;
                    }

                    // Example: a parent TANKA_TN of 1000 with children 2 × 300 and 4 × 100 gives
                    // 600 + 400 = 1000, which passes. A missing parent TANKA_TN is taken as 0.
                    var totalKingaku = meisai.Sum(x => this.hasuKeisan.AdjustNumeric(x.SURYO_SU.GetValueOrDefault() * x.TANKA_TN.GetValueOrDefault(), this.defaultKinHasuChoseiCd));
                    if (totalKingaku != uchiwake.TANKA_TN.GetValueOrDefault())
                    {
                        return false;
                    }

                    // Each call descends one Uchiwake level, so the whole tree under a top-level
                    // row is checked.
                    if (!this.checkKingakuIchiUchiwake(meisai))
                    {
                        return false;
                    }
                }
                else
                {
                    // Only Meisai rows directly under this Uchiwake row are summed, not rows that
                    // hang from another Meisai row.
                    var meisai = this.bcsFileWork.Where(item =>
                        item.Uchiwake_Meisai == 1
                        && item.Zokusei_Kbn == 0
                        && item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                        && item.Kari_Oya_Meisai_No == null
                        && item.Tekiyo_Gyo_Flg == false).ToArray();

                    if (!meisai.Any())
                    {
                        continue;
                    }

                    var totalKingaku = meisai.Sum(x => this.hasuKeisan.AdjustNumeric(x.SURYO_SU.GetValueOrDefault() * x.TANKA_TN.GetValueOrDefault(), this.defaultKinHasuChoseiCd));
                    if (totalKingaku != uchiwake.TANKA_TN.GetValueOrDefault())
                    {
                        return false;
                    }

                    // Meisai rows of type Q, B or E have their own children checked by
                    // checkKingakuIchiMeisai.
                    if (meisai.Any(x => this.DAIKA_BESHI_ELEMENT.Contains(x.GYOSHU_CD)))
                    {
                        var meisaiMeisai = meisai.Where(item => this.DAIKA_BESHI_ELEMENT.Contains(item.GYOSHU_CD));
                        if (!this.checkKingakuIchiMeisai(meisaiMeisai))
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// For each given Meisai row, sums the rounded amounts of the Meisai rows whose
        /// Kari_Oya_Meisai_No equals its Kari_Meisai_No, counting only those with Zokusei_Kbn 0
        /// that are not tekiyo lines. The sum must equal the row's TANKA_TN. Rows with no counted
        /// children pass, and only one level is examined.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
        private bool checkKingakuIchiMeisai(IEnumerable<DObjBcsFileWork> meisaiCollection)
        {
            // 計算内訳の金額=1円チェック
            foreach (DObjBcsFileWork meisai in meisaiCollection)
            {
                var taigaUchiwake = this.bcsFileWork.Where(item =>
                    item.Uchiwake_Meisai == 1
                    && item.Zokusei_Kbn == 0
                    && item.Kari_Oya_Meisai_No == meisai.Kari_Meisai_No
                    && item.Tekiyo_Gyo_Flg == false).ToArray();

                if (!taigaUchiwake.Any())
                {
                    continue;
                }

                var totalKingaku = taigaUchiwake.Sum(x => this.hasuKeisan.AdjustNumeric(x.SURYO_SU.GetValueOrDefault() * x.TANKA_TN.GetValueOrDefault(), this.defaultKinHasuChoseiCd));
                if (totalKingaku != meisai.TANKA_TN.GetValueOrDefault())
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Converts each row's KOSHO_NM with the Visual Basic StrConv Narrow option, so full-width
        /// letters and digits become half-width. ImportFile calls it only for the ES system type
        /// with the PIECE option.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
        private void setTaniNarrowConvert()
        {
            // Iterates a separate array that holds the same row objects, so the updates land on
            // the rows in bcsFileWork.
            IEnumerable<DObjBcsFileWork> bcsFileWorkCollection = this.bcsFileWork.Select(item => item).ToArray();

            // 明細・備考行処理
            foreach (DObjBcsFileWork bcsFileWork in bcsFileWorkCollection)
            {
                // 全角半角変換
                bcsFileWork.KOSHO_NM = Microsoft.VisualBasic.Strings.StrConv(bcsFileWork.KOSHO_NM, Microsoft.VisualBasic.VbStrConv.Narrow);
            }
        }
    }
}
