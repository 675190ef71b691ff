/*
 * Reads a pair of list files, ConstructionList and BillQuantity, from a folder the user picks and
 * turns them into breakdown rows for the caller. SelectImportTarget must run first, because it
 * stores the import setting whose DIRECTORY_PATH ImportFile then searches for both files, first as
 * .xlsx and then as .txt. Reading fills shared work lists and an error list through the two
 * property setters, and judgeError stops the import if any row has counted errors. After a good
 * read, the rows are classified and renumbered, and construction item prices and amounts are
 * rolled up from quantity details and child items. The amounts are then cross-checked with
 * rounding, the quantity details are serialized to a file, and one breakdown row is built per
 * construction item and check-list entry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.FileIO;
using System.Drawing;
using System.Runtime.Serialization.Formatters.Binary;
using System.Reflection;



namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Implements ID000_FileImporter for the ConstructionList and BillQuantity file pair. An
    /// instance keeps state between calls: the setting from SelectImportTarget, the file paths
    /// found by checkMitsumorikunFileExists, and the work and error lists filled during reading.
    /// Each read replaces these lists.
    /// </summary>
    public class D070_MitsumorikunFileImport : ID000_FileImporter
    {
        #region 定数

        /// <summary>
        /// Excel検索パターン
        /// </summary>
        private const string XLSX_SERACH_PATTERN_STRING = "*.xlsx";

        /// <summary>
        /// テキスト検索パターン
        /// </summary>
        private const string TEXT_SERACH_PATTERN_STRING = "*.txt";

        /// <summary>
        /// 旧Excel検索パターン
        /// </summary>
        private const string XLS_SERACH_PATTERN_STRING = "*.xls";

        /// <summary>
        /// 工事項目一覧項目数
        /// </summary>
        private const int ITEM_COUNT_KOJIKOMOKU = 14;

        /// <summary>
        /// 数量明細一覧項目数
        /// </summary>
        private const int ITEM_COUNT_SURYOMEISAI = 58;

        /// <summary>
        /// レベルの最少値
        /// </summary>
        private const int LEVEL_MIN_VALUE = 1;

        /// <summary>
        /// レベルの最大値
        /// </summary>
        private const int LEVEL_MAX_VALUE = 10;

        /// <summary>
        /// ID最少値
        /// </summary>
        private const int ID_MIN_VALUE = 0;
        #endregion

        #region 変数
        /// <summary>
        /// チェックするファイル名のリスト
        /// </summary>
        private readonly string[] CHECK_FILE_NAME_LIST;

        /// <summary>
        /// 工事項目一覧レコード項目情報
        /// </summary>
        private readonly IReadOnlyList<D000_FileImportCommon.typeRecordItemInfo> _kojikomokuRecordItemInfo;

        /// <summary>
        /// 工事項目一覧null非許容項目
        /// </summary>
        private readonly IReadOnlyCollection<string> _kojikomokuNotBlankItemCollection;

        /// <summary>
        /// 数量明細一覧レコード項目情報
        /// </summary>
        private readonly IReadOnlyList<D000_FileImportCommon.typeRecordItemInfo> _suryomeisaiRecordItemInfo;

        /// <summary>
        /// 数量明細一覧null非許容項目
        /// </summary>
        private readonly IReadOnlyCollection<string> _suryomeisaiNotBlankItemCollection;
        #endregion

        /// <summary>
        /// Import setting saved by SelectImportTarget. It must be set before ImportFile runs, which
        /// reads DIRECTORY_PATH from it, while setDataUchiwake reads BUKEN_NO.
        /// </summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }
        /// <summary>
        /// Breakdown rows built by setDataUchiwake, one per construction item and check-list entry.
        /// The list is recreated in each ImportFile call and handed to importData.
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }
        /// <summary>
        /// Created empty alongside the detail list in ImportFile and handed to importData together
        /// with it.
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }
        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }
        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }
        /// <summary>
        /// Messages collected while reading; the list is recreated at the start of readExcel and
        /// readText. Some entries come with an Error_Su increment on their row and lead judgeError
        /// to refuse the file. Others, such as column length overruns or unparsable optional
        /// numbers, carry no count and only turn the final result into WARNING_DATA_FORMAT.
        /// </summary>
        private IList<VmImportErrorList> importErrorList { get; set; }
        /// <summary>
        /// Check-list entries taken from importData. setDataUchiwake emits one breakdown row per
        /// entry for every construction item, in this order.
        /// </summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }
        /// <summary>
        /// Rows of the ConstructionList file in file order, each stamped with its 1-based source
        /// row in Gyo_No. Later steps rewrite OrderNo, Tanka, Kingaku and the classification fields
        /// of these same objects in place.
        /// </summary>
        private IList<DObjMitsumorikunKojikomokuWork> kojikomokuWork { get; set; }
        /// <summary>
        /// Rows of the BillQuantity file. After the roll-up they are serialized to Meisai.bin
        /// rather than put into importData.
        /// </summary>
        private IList<DObjMitsumorikunSuryomeisaiWork> suryomeisaiWork { get; set; }
        /// <summary>
        /// Full paths of the two required files, in the order of CHECK_FILE_NAME_LIST. It is
        /// assigned only when checkMitsumorikunFileExists finds both files.
        /// </summary>
        private IList<string> targetFileNameList { get; set; }
        /// <summary>
        /// Default rounding code from the property setting. It is passed to hasuKeisan when the
        /// amount check recomputes each line.
        /// </summary>
        private string defaultKinHasuChoseiCd { get; set; }
        /// <summary>
        /// Rounding helper supplied from outside. checkKingakuIchiUchiwake calls it whenever a
        /// compared item has children, so it must be assigned before ImportFile reaches that check.
        /// </summary>
        public HasuKeisan hasuKeisan { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public D070_MitsumorikunFileImport()
        {
            // Base names, without extension, that must both exist in the chosen folder. Index 0
            // selects construction item parsing and index 1 quantity detail parsing. File names
            // are compared with ==, so the match is exact and case-sensitive.
            CHECK_FILE_NAME_LIST = new string[]
            {
                "ConstructionList",
                "BillQuantity"
            };

            // This instance is used only inside the property-name lambdas below, so each Name
            // string is derived from the actual property rather than typed as text.
            DObjMitsumorikunKojikomokuWork kojikomokuDummy = new DObjMitsumorikunKojikomokuWork();

            // Column map for the construction item list. Index is the cell column in Excel or the
            // field position in text, Length is the byte limit checked on read, LogicalName is the
            // label used in error entries, and Name is the property filled by reflection. The map
            // has 13 entries, indices 0 to 12, while a text row must carry 14 fields, so the last
            // text field is counted but never mapped.
            _kojikomokuRecordItemInfo = new List<D000_FileImportCommon.typeRecordItemInfo>
            {
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_ID,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.ID),
                    Index = 0,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PARENT_ID,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.ParentID),
                    Index = 1,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_ORDER_NO,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.OrderNo),
                    Index = 2,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_DISP_NO,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.DispNo),
                    Index = 3,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_NAME,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.Name),
                    Index = 4,
                    Length = 60
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_QUANTITY,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.Quantity),
                    Index = 5,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_QUANTITY_UNIT,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.QuantityUnit),
                    Index = 6,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_LEVEL,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.Level),
                    Index = 7,
                    Length = 2
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CONSTRUCTION_KIND_1,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.ConstructionKind1),
                    Index = 8,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CONSTRUCTION_KIND_2,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.ConstructionKind2),
                    Index = 9,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CONSTRUCTION_KIND_3,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.ConstructionKind3),
                    Index = 10,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_SUPPLY_REMOVE_CODE,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.SupplyRemoveCode),
                    Index = 11,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_SUPPLY_REMOVE_NAME,
                    Name = CommonUtility.GetPropertyName(() => kojikomokuDummy.SupplyRemoveName),
                    Index = 12,
                    Length = 20
                }
            };

            // Construction item properties that may not be blank. An empty value for one of these
            // adds ED000_015 and a counted error, so judgeError rejects the file.
            _kojikomokuNotBlankItemCollection = new List<string>
            {
                CommonUtility.GetPropertyName(() => kojikomokuDummy.ID),
                CommonUtility.GetPropertyName(() => kojikomokuDummy.Quantity),
                CommonUtility.GetPropertyName(() => kojikomokuDummy.Level),
            };

            DObjMitsumorikunSuryomeisaiWork suryomeisaiDummy = new DObjMitsumorikunSuryomeisaiWork();

            // Column map for the quantity detail list: 58 entries with indices 0 to 57, matching
            // ITEM_COUNT_SURYOMEISAI, so text rows are mapped field for field. The same map drives
            // the Excel read, where Index is the column.
            _suryomeisaiRecordItemInfo = new List<D000_FileImportCommon.typeRecordItemInfo>
            {
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_ID,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.ID),
                    Index = 0,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_ORDER_NO,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.OrderNo),
                    Index = 1,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CONSTRUCTION_ID,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.ConstructionID),
                    Index = 2,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CATEGORY1,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Category1),
                    Index = 3,
                    Length = 54
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CATEGORY2,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Category2),
                    Index = 4,
                    Length = 54
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CATEGORY3,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Category3),
                    Index = 5,
                    Length = 54
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_FLUID_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.FluidCode),
                    Index = 6,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_FLUID_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.FluidName),
                    Index = 7,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORK_PLACE_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkPlaceCode),
                    Index = 8,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORK_PLACE_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkPlaceName),
                    Index = 9,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialCode),
                    Index = 10,
                    Length = 40
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_SIZE1,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialSize1),
                    Index = 11,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_SIZE2,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialSize2),
                    Index = 12,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_SIZE3,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialSize3),
                    Index = 13,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_NAME1,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialName1),
                    Index = 14,
                    Length = 54
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_NAME2,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialName2),
                    Index = 15,
                    Length = 54
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MATERIAL_NAME3,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialName3),
                    Index = 16,
                    Length = 66
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_INPUT_SIZE1,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.InputSize1),
                    Index = 17,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_INPUT_SIZE2,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.InputSize2),
                    Index = 18,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_INPUT_SIZE3,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.InputSize3),
                    Index = 19,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_CABLE_COUNT,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.CableCount),
                    Index = 20,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_QUANTITY_PICK,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Quantity),
                    Index = 21,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_QUANTITY_UNIT,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.QuantityUnit),
                    Index = 22,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_UNIT_AREA,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.UnitArea),
                    Index = 23,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_BAI_SUU,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.BaiSuu),
                    Index = 24,
                    Length = 10
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_QUANTITY_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.QuantityRate),
                    Index = 25,
                    Length = 7
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_SUPPLY_REMOVE_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.SupplyRemoveCode),
                    Index = 26,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_SUPPLY_REMOVE_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.SupplyRemoveName),
                    Index = 27,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_COMMENT,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Comment),
                    Index = 28,
                    Length = 66
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_FIXED_PRICE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.FixedPrice),
                    Index = 29,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_COST_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.CostRate),
                    Index = 30,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_COST_PRICE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.CostPrice),
                    Index = 31,
                    Length = 12
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PRICE_UNIT,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.PriceUnit),
                    Index = 32,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE1_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice1Code),
                    Index = 33,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE1_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice1Name),
                    Index = 34,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_RATE1,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerRate1),
                    Index = 35,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE2_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice2Code),
                    Index = 36,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE2_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice2Name),
                    Index = 37,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_RATE2,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerRate2),
                    Index = 38,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE3_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice3Code),
                    Index = 39,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE3_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice3Name),
                    Index = 40,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_RATE3,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerRate3),
                    Index = 41,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE4_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice4Code),
                    Index = 42,
                    Length = 6
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_PRICE4_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerPrice4Name),
                    Index = 43,
                    Length = 20
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WORKER_RATE4,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.WorkerRate4),
                    Index = 44,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PIPEJOINT_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.PipeJointRate),
                    Index = 45,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_ATTACHMENT_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.AttachmentRate),
                    Index = 46,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PIPECEMENT_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.PipeCementRate),
                    Index = 47,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PIPESTAY_RATE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.PipeStayRate),
                    Index = 48,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_FIXED_LENGTH,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.FixedLength),
                    Index = 49,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_WEIGHT,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Weight),
                    Index = 50,
                    Length = 5
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_EQUIPMENT_NO,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.EquipmentNo),
                    Index = 51,
                    Length = 40
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_MAKER_NAME,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.MakerName),
                    Index = 52,
                    Length = 40
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_EQUIPMENT_CAPABILITY,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.EquipmentCapability),
                    Index = 53,
                    Length = 400
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_PARENT_UNC_NUM,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.Parent_UncNum),
                    Index = 54,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_HANREI_CODE,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.HanreiCode),
                    Index = 55,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_HANREI_SET_NO,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.HanreiSetNo),
                    Index = 56,
                    Length = 8
                },
                new D000_FileImportCommon.typeRecordItemInfo {
                    LogicalName = K_ESCOMPASS_CLIENT.Resource.Display.MIT_GROUP_ID,
                    Name = CommonUtility.GetPropertyName(() => suryomeisaiDummy.GroupID),
                    Index = 57,
                    Length = 8
                }
            };

            // Quantity detail properties that may not be blank. Because ConstructionID is
            // required, every detail row that survives judgeError has a non-null ConstructionID,
            // which setKgDispNo groups on.
            _suryomeisaiNotBlankItemCollection = new List<string>
            {
                CommonUtility.GetPropertyName(() => suryomeisaiDummy.ID),
                CommonUtility.GetPropertyName(() => suryomeisaiDummy.ConstructionID),
                CommonUtility.GetPropertyName(() => suryomeisaiDummy.MaterialName2)
            };
        }

        /// <summary>
        /// 取込み先ファイル選択
        /// </summary>
        /// <param name="torikomiSetei">取込み設定情報</param>
        /// <returns></returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {

            #region 入力チェック

            // Kept on the instance because ImportFile later reads the folder and building number
            // from it. The same object gets the chosen folder below, so the caller's setting sees
            // that change too.
            this.torikomiSetei = torikomiSetei;

            #endregion 入力チェック

            #region 実行処理

            // A Windows Forms folder picker chooses only the folder; the file names inside it are
            // fixed by CHECK_FILE_NAME_LIST.
            System.Windows.Forms.FolderBrowserDialog ofd = new System.Windows.Forms.FolderBrowserDialog();

            ofd.Description = Display.DLG_FOLDER_SELECT;

            //最初に表示するフォルダを指定する
            ofd.SelectedPath = torikomiSetei.DIRECTORY_PATH;
            //ダイアログボックス内の「新しいフォルダ」ボタンを使用不可とする
            ofd.ShowNewFolderButton = false;
            // Any result other than OK, such as closing the dialog, is reported as CANCEL and
            // leaves DIRECTORY_PATH unchanged.
            if (ofd.ShowDialog() != System.Windows.Forms.DialogResult.OK)
            {
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }

            //弾き先を選択したフォルダに変更
            torikomiSetei.DIRECTORY_PATH = ofd.SelectedPath;

            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

            #endregion 実行処理
        }

        /// <summary>
        /// ファイル取込み
        /// </summary>
        /// <param name="importData">取込みデータ</param>
        /// <returns>取込み結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // The check list and rounding code are captured first, because setDataUchiwake and
            // checkKingakuIchiUchiwake read them from the instance rather than from importData.
            this.torikomisakiList = importData.TorikomiCheckList;
            this.defaultKinHasuChoseiCd = importData.BukenSetei.DEFAULT_KIN_HASU_CHOSEI_CD;
            #region 対象ファイル存在チェック

            // Formats are tried in a fixed order: both files as .xlsx, then both as .txt, then
            // both as .xls, which is rejected as an old format. A folder with none of these
            // complete pairs gives ERR_FILE_FORMAT. Each successful check overwrites
            // targetFileNameList, which the chosen reader then walks.
            if (checkMitsumorikunFileExists(torikomiSetei.DIRECTORY_PATH, XLSX_SERACH_PATTERN_STRING))
            {
                // readExcel returns ERR_FILE_OPEN, ERR_FILE_FORMAT or ERR_DATA_FORMAT on failure.
                // The error list is still handed back, so rows that failed are reported along with
                // the result.
                D000_FileImportCommon.IMPORT_RESULT result = readExcel();
                if (result != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
                {
                    importData.TorikomiErrorList = this.importErrorList;
                    return result;
                }
            }

            else if (checkMitsumorikunFileExists(torikomiSetei.DIRECTORY_PATH, TEXT_SERACH_PATTERN_STRING))
            {
                // Same handling as the Excel branch. readText can also return ERR_FILE_READ for a
                // line the parser cannot split.
                D000_FileImportCommon.IMPORT_RESULT result = readText();
                if (result != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
                {
                    importData.TorikomiErrorList = this.importErrorList;
                    return result;
                }
            }

            //guardPattern = ERR_EXTENSION_XLS
            else if (checkMitsumorikunFileExists(torikomiSetei.DIRECTORY_PATH, XLS_SERACH_PATTERN_STRING))
            {
                // Both files exist only in the old .xls format, which no reader here opens; the
                // result is returned without building an error list.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_EXTENSION_XLS;
            }

            //guardPattern = ERR_FILE_FORMAT
            else
            {
                // No complete pair was found, which includes the case where only one of the two
                // files is present.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
            }

            #endregion

            #region データ変換
            // From here on every row has passed judgeError, so ID, Quantity, Level and
            // ConstructionID are present and not below their minimums. convertData sets the
            // classification values that setKgDispNo and checkKingakuIchiUchiwake filter on.
            convertData();
            #endregion

            #region 親一位数UCHIWAKE_NO設定
            // This must come before the root selection below and the grouping in setKgDispNo.
            // After it, a ParentID of 0 in the file is stored as null, so top-level items are
            // exactly those with a null ParentID.
            setOyaUchiwakeNo();
            #endregion

            #region 工事項目の表示順再設定
            // Renumbers display order and computes Tanka and Kingaku for every construction item.
            // The amount check below compares against these computed values.
            setKgDispNo();
            #endregion

            #region 1件内訳金額チェック

            // Top-level construction items. The check starts from these and descends through
            // ParentID links.
            IEnumerable<DObjMitsumorikunKojikomokuWork> uchiwakeCollection = kojikomokuWork.Where(item => item.ParentID == null).ToArray();
            // A mismatch does not stop the import. The user is asked with QD000_008, a Yes only
            // sets FlgReCalc on importData, and processing continues either way.
            if (checkKingakuIchiUchiwake(uchiwakeCollection) == false)
            {
                if (MessageBox.Show(
                    Message.QD000_008,
                    Display.DLG_QUESTION,
                    MessageBoxButton.YesNo,
                    MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    importData.FlgReCalc = true;
                }

            }
            #endregion

            #region 数量明細をファイル保存
            BinaryFormatter formatter = new BinaryFormatter();

            // 単位を半角に変換
            if (((App)System.Windows.Application.Current).SystemType == 1 && ((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.BH)
            {
                // Converts units to narrow width only for SystemType 1 with option BH. It runs
                // before the quantity details are serialized and before setDataUchiwake copies
                // QuantityUnit into TANI_NM, so both see the converted text.
                setTaniNarrowConvert();
            }

            // Quantity details leave this class only through this file: the whole list is
            // serialized with BinaryFormatter as Meisai.bin in the import data directory.
            var filePath = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");
            using (Stream fs = System.IO.File.OpenWrite(filePath))
            {
                // Serialized after setKgDispNo renumbered OrderNo and after any unit narrowing, so
                // the file holds the processed rows together with their Gyo_No and Error_Su
                // values.
                formatter.Serialize(fs, this.suryomeisaiWork);
            }
            #endregion

            #region 内訳データ設定
            // Both output lists are recreated before setDataUchiwake appends to them, so a
            // repeated ImportFile on the same instance does not keep rows from an earlier run.
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();
            setDataUchiwake();
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;
            #endregion

            // Any entries still in the list belong to rows without counted errors, because a row
            // with Error_Su above zero would already have made judgeError stop the import.
            importData.TorikomiErrorList = importErrorList;

            //再計算画面表示用にエラーリストの返却はここで終わり、戻り値はワーニングにしておく

            if (importErrorList.Count > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
        }

        /// <summary>
        /// ファイル存在確認処理
        /// </summary>
        /// <param name="path">ディレクトリパス</param>
        /// <param name="extention">拡張子</param>
        /// <returns>存在状態(true:ファイル存在,false:ファイル存在しない)</returns>
        private bool checkMitsumorikunFileExists(string path, string extention)
        {
            // Lists only the top folder's files matching the pattern. The extensions are then
            // dropped so the names can be compared with CHECK_FILE_NAME_LIST.
            string[] getFiles = Directory.GetFiles(path, extention);

            string[] getFileNames = new string[getFiles.Count()];

            for (int i = 0; i < getFiles.Length; i++)
            {
                getFileNames[i] = Path.GetFileNameWithoutExtension(getFiles[i]);
            }

            IList<string> getExistTargetFiles = new List<string>();

            //必要拡張子の帳票データがディレクトリ内に存在するか
            for (int i = 0; i < this.CHECK_FILE_NAME_LIST.Length; i++)
            {
                bool checkResult = false;

                // Each required name is searched among the found files, and the first exact match
                // is kept. As soon as one required name has no match, the outer loop stops early.
                for (int j = 0; j < getFileNames.Length; j++)
                {
                    if (this.CHECK_FILE_NAME_LIST[i] == getFileNames[j])
                    {
                        getExistTargetFiles.Add(getFiles[j]);
                        checkResult = true;
                        break;
                    }
                }

                if (checkResult == false)
                {
                    break;
                }
            }

            //チェック結果が取得した拡張子の数と同じ いこ　「ファイル存在する」
            if (this.CHECK_FILE_NAME_LIST.Length == getExistTargetFiles.Count)
            {
                // Stored only when both names matched; on false the previous list stays. Example:
                // ConstructionList.xlsx and BillQuantity.xlsx give two entries in that order,
                // while ConstructionList.xlsx alone stops at BillQuantity and returns false.
                this.targetFileNameList = getExistTargetFiles;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Excelファイル読込み
        /// </summary>
        /// <returns></returns>
        private D000_FileImportCommon.IMPORT_RESULT readExcel()
        {
            // Fresh error list for this read. targetFileNameList always holds the construction
            // item file first, because paths are added in CHECK_FILE_NAME_LIST order.
            importErrorList = new List<VmImportErrorList>();

            // One XlsxCreator opens each workbook in turn. Each workbook must contain a sheet
            // named the same as the file's base name, ConstructionList or BillQuantity.
            XlsxCreator creator = new XlsxCreator();

            foreach (string targetFileName in targetFileNameList)
            {
                string sheetName = Path.GetFileNameWithoutExtension(targetFileName);
                if (sheetName == CHECK_FILE_NAME_LIST[0])
                {
                    // Each work list is created only when its own file is reached, so after a read
                    // each list holds the rows of exactly one file.
                    kojikomokuWork = new List<DObjMitsumorikunKojikomokuWork>();
                }
                else if (sheetName == CHECK_FILE_NAME_LIST[1])
                {
                    suryomeisaiWork = new List<DObjMitsumorikunSuryomeisaiWork>();
                }


                //ファイルを開く
                creator.OpenBook(targetFileName, string.Empty);
                // An open failure returns at once, without reading the remaining file or judging
                // errors.
                if (creator.ErrorNo != ErrorNo.NoError)
                {
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
                }

                //一行目の行位置
                int drawStartCellY = 0;

                //シートNoを取得
                int sheetNo = creator.SheetNo2(sheetName);

                //シートNoが取得できない場合はエラー
                if (sheetNo < 0)
                {
                    // A workbook without a sheet named after its file is treated as a format
                    // error.
                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                }
                creator.SheetNo = sheetNo;

                System.Drawing.Point getMaxData = creator.GetMaxData(default(MaxEndPoint));
                // GetMaxData gives the last used cell as a zero-based point, so Y + 1 is the row
                // count. Row 0 is the title row and data rows run from 1 to maxRow - 1.
                int maxRow = getMaxData.Y + 1;

                //一行目はタイトル行のためスキップ
                drawStartCellY++;

                // drawStartCellY runs one ahead of y and becomes the 1-based sheet row used in
                // messages. It is 1 after skipping the title, so y = 1, the first data row, is
                // reported as row 2.
                for (int y = 1; y < maxRow; y++)
                {
                    if (sheetName == CHECK_FILE_NAME_LIST[0])
                    {
                        DObjMitsumorikunKojikomokuWork record = new DObjMitsumorikunKojikomokuWork();

                        drawStartCellY++;
                        record.Gyo_No = drawStartCellY;

                        foreach (D000_FileImportCommon.typeRecordItemInfo recordItem in _kojikomokuRecordItemInfo)
                        {
                            // Pos takes column then row, so recordItem.Index selects the column.
                            // There is no column-count check for Excel input, and cells beyond the
                            // map are not read.
                            string value = creator.Pos(recordItem.Index, y).Str;
                            int recordLen = recordItem.Length;

                            // A value over its column limit is only logged, without adding to
                            // Error_Su. On its own it yields WARNING_DATA_FORMAT rather than
                            // stopping the import, and the conversion below still runs.
                            if (value.CheckStrLenB(recordLen) == -1)
                            {
                                importErrorList.Add(new VmImportErrorList { RowNumber = drawStartCellY, ItemName = recordItem.LogicalName, ErrorMessage = string.Format(Message.ED000_014, recordLen) });
                            }

                            // The property is looked up by its mapped name; a name with no
                            // matching property on the record is skipped without a message.
                            PropertyInfo property = record.GetType().GetProperty(recordItem.Name);
                            if (property != null)
                            {
                                // setKojikomokuProperty converts and validates the string. It
                                // writes both to record, including Error_Su, and to
                                // importErrorList.
                                setKojikomokuProperty(record, property, value);
                            }
                        }
                        kojikomokuWork.Add(record);
                    }
                    else if (sheetName == CHECK_FILE_NAME_LIST[1])
                    {
                        DObjMitsumorikunSuryomeisaiWork record = new DObjMitsumorikunSuryomeisaiWork();

                        drawStartCellY++;
                        record.Gyo_No = drawStartCellY;

                        foreach (D000_FileImportCommon.typeRecordItemInfo recordItem in _suryomeisaiRecordItemInfo)
                        {
                            string value = creator.Pos(recordItem.Index, y).Str;
                            int recordLen = recordItem.Length;

                            //文字列バイト長チェック
                            if (value.CheckStrLenB(recordLen) == -1)
                            {
                                importErrorList.Add(new VmImportErrorList { RowNumber = drawStartCellY, ItemName = recordItem.LogicalName, ErrorMessage = string.Format(Message.ED000_014, recordLen) });
                            }
                            PropertyInfo property = record.GetType().GetProperty(recordItem.Name);
                            if (property != null)
                            {
                                // Same conversion path for quantity details, using the quantity
                                // detail rules in setSuryomeisaiProperty.
                                setSuryomeisaiProperty(record, property, value);
                            }
                        }
                        suryomeisaiWork.Add(record);
                    }
                }

                //ファイルを閉じる
                creator.CloseBook(false);
            }
            // Errors are judged only after both files are loaded, so the error list covers every
            // row of both files before the import is refused.
            return judgeError();
        }

        /// <summary>
        /// テキストファイル取得
        /// </summary>
        /// <returns>取込み結果</returns>
        private D000_FileImportCommon.IMPORT_RESULT readText()
        {
            importErrorList = new List<VmImportErrorList>();

            foreach (string targetFileName in targetFileNameList)
            {
                // Text input is comma-separated and decoded as Shift_JIS.
                Encoding encoding = Encoding.GetEncoding("Shift_JIS");
                string sheetName = Path.GetFileNameWithoutExtension(targetFileName);
                if (sheetName == CHECK_FILE_NAME_LIST[0])
                {
                    kojikomokuWork = new List<DObjMitsumorikunKojikomokuWork>();
                    try
                    {
                        // TextFieldParser handles quoted fields. Whitespace is kept so the length
                        // checks and the blank test see each field exactly as written; a field of
                        // spaces is not blank and fails any numeric parse.
                        using (TextFieldParser reader = new TextFieldParser(targetFileName, encoding))
                        {
                            reader.SetDelimiters(new string[] { "," });
                            reader.TrimWhiteSpace = false;
                            int listIndex = 0;

                            reader.ReadLine();
                            listIndex++;

                            //最終行まで実施
                            while (!reader.EndOfData)
                            {
                                string[] records;
                                try
                                {
                                    // The inner catch turns a line the parser cannot split into
                                    // ERR_FILE_READ and ends the whole import. The outer catch
                                    // handles other failures, such as opening the file, as
                                    // ERR_FILE_OPEN.
                                    records = reader.ReadFields();
                                }
                                catch (Exception ex)
                                {
                                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                                }

                                DObjMitsumorikunKojikomokuWork record = new DObjMitsumorikunKojikomokuWork();

                                listIndex++;
                                record.Gyo_No = listIndex;

                                //項目数チェック
                                if (records.Length != ITEM_COUNT_KOJIKOMOKU)
                                {
                                    // A row with the wrong field count is kept with all values
                                    // empty and one counted error. judgeError will then reject the
                                    // file, but the row still appears in the list. Example: a
                                    // 13-field row gives ED000_013 formatted with 14.
                                    record.Error_Su += 1;
                                    importErrorList.Add(new VmImportErrorList { RowNumber = listIndex, ItemName = string.Empty, ErrorMessage = string.Format(Message.ED000_013, ITEM_COUNT_KOJIKOMOKU.ToString()) });
                                    kojikomokuWork.Add(record);
                                    continue;
                                }

                                int recordLen;
                                // Only the 13 mapped fields, indices 0 to 12, are checked and
                                // stored; the fourteenth field of the row is not read.
                                for (int i = 0; i < 13; i++)
                                {
                                    recordLen = _kojikomokuRecordItemInfo[i].Length;

                                    if (records[i].CheckStrLenB(recordLen) == -1)
                                    {
                                        importErrorList.Add(new VmImportErrorList { RowNumber = listIndex, ItemName = _kojikomokuRecordItemInfo[i].LogicalName, ErrorMessage = string.Format(Message.ED000_014, recordLen) });
                                    }
                                    PropertyInfo property = record.GetType().GetProperty(_kojikomokuRecordItemInfo[i].Name);
                                    if (property != null)
                                    {
                                        setKojikomokuProperty(record, property, records[i]);
                                    }

                                }

                                kojikomokuWork.Add(record);

                            }
                        }

                        // Skips the BillQuantity test below for this file, since its name already
                        // matched index 0.
                        continue;
                    }
                    catch (Exception)
                    {
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
                    }
                }

                if (sheetName == CHECK_FILE_NAME_LIST[1])
                {
                    suryomeisaiWork = new List<DObjMitsumorikunSuryomeisaiWork>();
                    try
                    {
                        using (TextFieldParser reader = new TextFieldParser(targetFileName, encoding))
                        {
                            reader.SetDelimiters(new string[] { "," });
                            reader.TrimWhiteSpace = false;
                            int listIndex = 0;

                            reader.ReadLine();
                            listIndex++;

                            //最終行まで実施
                            while (!reader.EndOfData)
                            {
                                string[] records;
                                try
                                {
                                    records = reader.ReadFields();
                                }
                                catch (Exception ex)
                                {
                                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_READ;
                                }

                                DObjMitsumorikunSuryomeisaiWork record = new DObjMitsumorikunSuryomeisaiWork();

                                listIndex++;
                                record.Gyo_No = listIndex;

                                //項目数チェック
                                if (records.Length != ITEM_COUNT_SURYOMEISAI)
                                {
                                    // Same field-count rule as the construction item list, here
                                    // with 58 fields. Example: a 57-field row is kept empty with
                                    // one counted error.
                                    record.Error_Su += 1;
                                    importErrorList.Add(new VmImportErrorList { RowNumber = listIndex, ItemName = string.Empty, ErrorMessage = string.Format(Message.ED000_013, ITEM_COUNT_SURYOMEISAI.ToString()) });
                                    suryomeisaiWork.Add(record);
                                    continue;
                                }

                                int recordLen;
                                // The quantity detail map has exactly ITEM_COUNT_SURYOMEISAI
                                // entries, so every field of a well-formed row is checked and
                                // stored.
                                for (int i = 0; i < ITEM_COUNT_SURYOMEISAI; i++)
                                {
                                    recordLen = _suryomeisaiRecordItemInfo[i].Length;

                                    if (records[i].CheckStrLenB(recordLen) == -1)
                                    {
                                        importErrorList.Add(new VmImportErrorList { RowNumber = listIndex, ItemName = _suryomeisaiRecordItemInfo[i].LogicalName, ErrorMessage = string.Format(Message.ED000_014, recordLen) });
                                    }
                                    PropertyInfo property = record.GetType().GetProperty(_suryomeisaiRecordItemInfo[i].Name);
                                    if (property != null)
                                    {
                                        setSuryomeisaiProperty(record, property, records[i]);
                                    }
                                }
                                suryomeisaiWork.Add(record);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
                    }
                }
            }

            // Same final judgement as the Excel path, over both lists.
            return judgeError();

        }

        /// <summary>
        /// Converts one cell or field into the property's type and records problems. Counted errors
        /// (Error_Su) make judgeError reject the file, while entries without a count only produce a
        /// warning. On any conversion failure the property is left unset and the method returns
        /// early.
        /// </summary>
        private void setKojikomokuProperty(DObjMitsumorikunKojikomokuWork record, PropertyInfo property, string value)
        {
            string propertyName = property.Name;
            // Label used in messages. The property always comes from _kojikomokuRecordItemInfo, so
            // First always finds a match.
            string recordNameInTarget = _kojikomokuRecordItemInfo.Where(item => item.Name == property.Name).First().LogicalName;
            // An empty value is stored as null whatever the property type; it counts as an error
            // only for ID, Quantity and Level.
            if (value == string.Empty)
            {
                if (_kojikomokuNotBlankItemCollection.Contains(propertyName))
                {
                    //数値型への変換時にnullでなければエラー
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_015 });
                }
                property.SetValue(record, null);
                return;
            }

            if (property.PropertyType.Equals(typeof(int?)))
            {
                // Level is the only int? field with a range check. It must parse and fall within
                // LEVEL_MIN_VALUE and LEVEL_MAX_VALUE, and every failure is counted. Example: "0"
                // gives ED000_016 with 1, "11" gives ED000_017 with 10, and "3" is stored.
                if (propertyName == CommonUtility.GetPropertyName(() => record.Level))
                {
                    int recordValue;
                    if (!int.TryParse(value, out recordValue))
                    {
                        record.Error_Su += 1;
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }

                    CommonUtility.CHECK_NUM_RANGE_RET chkLevel = recordValue.CheckNumRange(LEVEL_MIN_VALUE, LEVEL_MAX_VALUE);

                    switch (chkLevel)
                    {
                        case CommonUtility.CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE:
                            record.Error_Su += 1;
                            importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = string.Format(Message.ED000_016, LEVEL_MIN_VALUE) });
                            return;
                        case CommonUtility.CHECK_NUM_RANGE_RET.OVER_THAN_MAX_VALUE:
                            record.Error_Su += 1;
                            importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = string.Format(Message.ED000_017, LEVEL_MAX_VALUE) });
                            return;
                        default:
                            property.SetValue(record, recordValue);
                            return;
                    }
                }
                else
                {
                    // For other int? fields, a non-number is logged but not counted, so the field
                    // stays null and the import ends with at most a warning.
                    int recordValue;
                    if (!int.TryParse(value, out recordValue))
                    {
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }

                    property.SetValue(record, recordValue);

                    return;
                }
            }
            else if (property.PropertyType.Equals(typeof(long?)))
            {
                // ID must parse as a long and must not fall below ID_MIN_VALUE, and both failures
                // are counted. Example: "-5" gives ED000_016 with 0 and the ID stays unset.
                if (propertyName == CommonUtility.GetPropertyName(() => record.ID))

                {
                    long recordValue;
                    if (!long.TryParse(value, out recordValue))
                    {
                        record.Error_Su += 1;
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }
                    CommonUtility.CHECK_NUM_RANGE_RET chkLevel = recordValue.CheckNumRange(ID_MIN_VALUE, long.MaxValue);

                    switch (chkLevel)
                    {
                        case CommonUtility.CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE:
                            record.Error_Su += 1;
                            importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = string.Format(Message.ED000_016, ID_MIN_VALUE) });
                            return;
                        default:
                            property.SetValue(record, recordValue);
                            return;
                    }



                }
                else
                {
                    // Other long? fields follow the uncounted rule: a parse failure is logged and
                    // the field stays null.
                    long recordValue;
                    if (!long.TryParse(value, out recordValue))
                    {
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }

                    property.SetValue(record, recordValue);
                    return;
                }

            }
            else if (property.PropertyType.Equals(typeof(decimal?)))
            {

                decimal recordValue;
                // Parses with decimal.TryParse under the current culture. Only a Quantity failure
                // is counted; other decimal fields are logged and left null.
                if (!decimal.TryParse(value, out recordValue))
                {
                    if (propertyName == CommonUtility.GetPropertyName(() => record.Quantity))
                    {
                        record.Error_Su += 1;
                    }

                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                    return;
                }

                property.SetValue(record, recordValue);
                return;

            }
            else if (property.PropertyType.Equals(typeof(string)))
            {
                // Strings over 1024 bytes are counted as errors but are still stored. This limit
                // is above every column Length in the map, so such a value has already produced
                // the uncounted length message as well.
                int bytes = value.CheckStrLenB(1024);

                if (bytes == -1)
                {
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_021 });
                }

                property.SetValue(record, value);
                return;
            }
        }

        /// <summary>
        /// Same conversion rules as setKojikomokuProperty, with the quantity detail map and
        /// required set. Unlike it, there is no Level check, ConstructionID is range-checked like
        /// ID, and CostPrice joins Quantity among the counted decimal failures.
        /// </summary>
        private void setSuryomeisaiProperty(DObjMitsumorikunSuryomeisaiWork record, PropertyInfo property, string value)
        {
            string propertyName = property.Name;
            string recordNameInTarget = _suryomeisaiRecordItemInfo.Where(item => item.Name == property.Name).First().LogicalName;
            // Blank values become null; ID, ConstructionID and MaterialName2 also count an error
            // when blank.
            if (value == string.Empty)
            {
                if (_suryomeisaiNotBlankItemCollection.Contains(propertyName))
                {
                    //数値型への変換時にnullでなければエラー
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_015 });
                }
                property.SetValue(record, null);
                return;
            }

            // No int? field is counted here; a parse failure is only logged and the field stays
            // null.
            if (property.PropertyType.Equals(typeof(int?)))
            {
                int recordValue;
                if (!int.TryParse(value, out recordValue))
                {
                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                    return;
                }

                property.SetValue(record, recordValue);

                return;
            }
            else if (property.PropertyType.Equals(typeof(long?)))
            {
                // ID and ConstructionID must parse and be at least ID_MIN_VALUE. Only an OK result
                // stores the value; any other result returns without storing it.
                if (propertyName == CommonUtility.GetPropertyName(() => record.ID) || propertyName == CommonUtility.GetPropertyName(() => record.ConstructionID))

                {
                    long recordValue;
                    if (!long.TryParse(value, out recordValue))
                    {
                        record.Error_Su += 1;
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }
                    CommonUtility.CHECK_NUM_RANGE_RET chkLevel = recordValue.CheckNumRange(ID_MIN_VALUE, long.MaxValue);

                    switch (chkLevel)
                    {
                        case CommonUtility.CHECK_NUM_RANGE_RET.OK:
                            property.SetValue(record, recordValue);
                            return;
                        case CommonUtility.CHECK_NUM_RANGE_RET.LESS_THAN_MIN_VALUE:
                            record.Error_Su += 1;
                            importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = string.Format(Message.ED000_016, ID_MIN_VALUE) });
                            return;
                        default:
                            return;
                    }
                }
                else
                {

                    long recordValue;
                    if (!long.TryParse(value, out recordValue))
                    {
                        importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                        return;
                    }

                    property.SetValue(record, recordValue);

                    return;
                }
            }

            else if (property.PropertyType.Equals(typeof(decimal?)))
            {

                decimal recordValue;
                // Quantity and CostPrice, which setKgDispNo multiplies into unit prices, count a
                // parse failure. Other decimal fields are only logged.
                if (!decimal.TryParse(value, out recordValue))
                {
                    if (propertyName == CommonUtility.GetPropertyName(() => record.Quantity) || propertyName == CommonUtility.GetPropertyName(() => record.CostPrice))
                    {
                        record.Error_Su += 1;
                    }

                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_012 });
                    return;
                }

                property.SetValue(record, recordValue);
                return;

            }
            else if (property.PropertyType.Equals(typeof(string)))
            {

                // Same 1024-byte rule as for construction items: counted as an error, but the
                // value is still stored.
                int bytes = value.CheckStrLenB(1024);

                if (bytes == -1)
                {
                    record.Error_Su += 1;
                    importErrorList.Add(new VmImportErrorList { RowNumber = record.Gyo_No, ItemName = recordNameInTarget, ErrorMessage = Message.ED000_021 });
                }

                property.SetValue(record, value);
                return;
            }

        }

        /// <summary>
        /// Decides the read result from the per-row Error_Su counts alone; messages without a count
        /// do not affect it. Both work lists are non-null here, because checkMitsumorikunFileExists
        /// required both files and each reader created both lists.
        /// </summary>
        private D000_FileImportCommon.IMPORT_RESULT judgeError()
        {
            int kojikomokuErrorCount = kojikomokuWork.Where(item => item.Error_Su > 0).Count();
            int suryomeisaiErrorCount = suryomeisaiWork.Where(item => item.Error_Su > 0).Count();


            if (kojikomokuErrorCount > 0 || suryomeisaiErrorCount > 0)
            {
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }

        }

        /// <summary>
        /// Sets fixed classification values on every row. setKgDispNo later changes Shubetsu_Kbn
        /// from 3 to 0 on construction items that own quantity details. checkKingakuIchiUchiwake
        /// filters children on Uchiwake_Meisai and Zokusei_Kbn and branches on Shubetsu_Kbn 3.
        /// </summary>
        private void convertData()
        {
            //工事項目編集
            foreach (DObjMitsumorikunKojikomokuWork item in this.kojikomokuWork)
            {
                // 内訳明細コードを設定
                item.Uchiwake_Meisai = 0;

                // 区分値を設定
                item.Zokusei_Kbn = 0;
                item.Shubetsu_Kbn = 3;
            }

            //数量明細編集
            foreach (DObjMitsumorikunSuryomeisaiWork item in this.suryomeisaiWork)
            {
                // 内訳明細コードを設定
                item.Uchiwake_Meisai = 1;

                // 区分値を設定
                item.Zokusei_Kbn = 0;
                item.Shubetsu_Kbn = 0;
            }
        }


        /// <summary>
        /// 親の内訳番号設定
        /// </summary>
        private void setOyaUchiwakeNo()
        {
            // A ParentID of 0 in the file marks a top-level item. It becomes null so that later
            // null tests and grouping treat the item as a root. Example: ParentID 0 becomes null,
            // while ParentID 12 is kept.
            IEnumerable<DObjMitsumorikunKojikomokuWork> WorkCollection = kojikomokuWork.Where(item => item.ParentID == 0 && item.ParentID != null);

            foreach (DObjMitsumorikunKojikomokuWork item in WorkCollection)
            {
                item.ParentID = null;
            }

        }

        /// <summary>
        /// 工事項目の表示順を再設定
        /// </summary>
        private void setKgDispNo()
        {
            // Siblings are the items sharing a ParentID, null for roots. Each group is sorted by
            // its file OrderNo and renumbered from 1. Example: siblings with OrderNo 10, 30, 20
            // become 1, 3, 2.
            long?[] parentIds = kojikomokuWork.Select(item => item.ParentID).Distinct().ToArray();

            // 同じ内訳に属する工事項目ごとにグループ化
            IList<IEnumerable<DObjMitsumorikunKojikomokuWork>> workCollectionList = new List<IEnumerable<DObjMitsumorikunKojikomokuWork>>();
            foreach (long? parentId in parentIds)
            {
                // ToArray fixes each sorted group now, so the renumbering below does not re-sort
                // items while their OrderNo is being changed.
                var workCollection = kojikomokuWork.Where(item => item.ParentID == parentId).OrderBy(item => item.OrderNo).ToArray();
                workCollectionList.Add(workCollection);
            }

            // 工事項目の表示順をグループごとに再設定
            foreach (IEnumerable<DObjMitsumorikunKojikomokuWork> workCollection in workCollectionList)
            {
                foreach (var pair in workCollection.Select((record, index) => new { record, index }))
                {
                    pair.record.OrderNo = pair.index + 1;
                }
            }

            //数量明細
            // 金額 = 数量 * 単価
            var constructionIdKingaku = suryomeisaiWork.GroupBy(item => item.ConstructionID).Select(g => new { id = g.Key, kg = g.Sum(x => x.Quantity * x.CostPrice) }).ToArray();

            // 工事項目ごとに数量明細を表示順で並び替え、工事項目に数量明細の金額合計を設定
            IList<IEnumerable<DObjMitsumorikunSuryomeisaiWork>> workCollectionList2 = new List<IEnumerable<DObjMitsumorikunSuryomeisaiWork>>();
            // For each ConstructionID, the sum of Quantity × CostPrice over its quantity details
            // becomes the Tanka of the construction item with that ID, and Kingaku = Quantity ×
            // Tanka. Sum skips null products and no rounding is applied. Example: details 2 × 150
            // and 3 × 100 give Tanka 600, and an item Quantity of 2 gives Kingaku 1200.
            foreach (var idKg in constructionIdKingaku)
            {
                // Details under one construction item are sorted by their file OrderNo for the
                // renumbering below.
                var workCollection = suryomeisaiWork.Where(item => item.ConstructionID == idKg.id).OrderBy(item => item.OrderNo).ToArray();
                workCollectionList2.Add(workCollection);

                var kojikomokuCollection = kojikomokuWork.Where(item => item.ID == idKg.id);

                foreach (var row in kojikomokuCollection)
                {
                    // Kind 0 marks the item as owning quantity details. checkKingakuIchiUchiwake
                    // uses this to compare the item against its detail lines instead of its child
                    // items.
                    row.Shubetsu_Kbn = 0;
                    row.Tanka = idKg.kg;
                    row.Kingaku = row.Quantity * row.Tanka;
                }
            }

            // 数量明細の表示順を工事項目単位で再設定
            foreach (IEnumerable<DObjMitsumorikunSuryomeisaiWork> workCollection in workCollectionList2)
            {
                // Quantity detail OrderNo restarts at 1 under each construction item.
                foreach (var pair in workCollection.Select((record, index) => new { record, index }))
                {
                    pair.record.OrderNo = pair.index + 1;
                }
            }

            // 子工事項目の金額合計を親工事項目ごとに集計する
            var constructionIdKingaku2 = kojikomokuWork.GroupBy(item => item.ParentID).OrderByDescending(g => g.Max(x => x.Level)).Select(g => new { pId = g.Key, items = g }).ToArray();

            // Groups are handled from the deepest level upward, and each total is taken when its
            // group is reached, so a parent sums children whose amounts are already set.
            foreach (var pIdKg in constructionIdKingaku2)
            {
                // Children's Kingaku values are summed with nulls skipped, and an all-null group
                // gives 0. This runs after the detail roll-up, so for an item with both details
                // and child items, the child total replaces the detail total. Example: children
                // 1200 and 800 give Tanka 2000, and a parent Quantity of 1 gives Kingaku 2000.
                decimal? kg = pIdKg.items.Sum(x => x.Kingaku);

                // For the root group pId is null, and no item has a null ID after judgeError, so
                // that group's total is not written anywhere.
                var koukg = kojikomokuWork.Where(item => item.ID == pIdKg.pId);

                foreach (var row in koukg)
                {
                    //集計した金額を単価とし、金額を再計算する
                    row.Tanka = kg;
                    row.Kingaku = row.Quantity  * row.Tanka;
                }
            }

            //立体化親番号
            IEnumerable<long?> oyauchiwakeNoCollection = kojikomokuWork.Where(item => item.ParentID != null).Select(item => item.ParentID).ToArray();

            //明細親番号
            IEnumerable<long?> meisaiOyaUchiwakeNoCollection = suryomeisaiWork.Where(item => item.ConstructionID != null).Select(item => item.ConstructionID).ToArray();

            //直接入力の立体化内訳と判定された工事項目の内訳明細に立体化内訳を設定
            var workKojikomokuCollection = kojikomokuWork.Where(item =>
                    !oyauchiwakeNoCollection.Contains(item.ID) && !meisaiOyaUchiwakeNoCollection.Contains(item.ID));

            // Items that are no other item's parent and own no quantity details get Kin_Uchi_Kbn
            // 0. Every other item keeps its Kin_Uchi_Kbn, and setDataUchiwake derives the class
            // for items that have no value.
            foreach (var item in workKojikomokuCollection)
            {
                item.Kin_Uchi_Kbn = 0;
            }
        }


        /// <summary>
        /// 内訳データ設定
        /// </summary>
        private void setDataUchiwake()
        {
            // Builds one UdtDataTorikomiUchiwakeDetail per construction item and per check-list
            // entry, so n items and m entries give n × m rows. The kei_* values carry the row
            // built for the entry with HanyoMeishoKbn 0 over to later entries of the same item,
            // where the Judge helpers compare against them. Entries before it see null, and the
            // values are reset for each item.
            foreach (DObjMitsumorikunKojikomokuWork item in kojikomokuWork)
            {
                //数量合計
                decimal? kei_su = null;

                //金額合計
                decimal? kei_kg = null;

                //名称
                string kei_nm = null;

                //単位名
                string kei_tani = null;

                // Within one item, the values copied from item are the same for every entry; only
                // MOTO_TEI_KBN and the comparisons against kei_* differ. The unit price is Kingaku
                // / Quantity, except that a Quantity of exactly 0 uses Kingaku itself, since
                // decimal division by zero throws. A null Quantity or Kingaku gives null. Example:
                // Kingaku 1200 over Quantity 2 gives 600.
                foreach (VmCheckList torikomisaki in torikomisakiList)
                {
                    #region 基本DB項目の登録
                    // 内訳NO
                    long? UCHIWAKE_NO = item.ID;

                    // 施設情報定義.建物NO
                    int? BUKEN_NO = this.torikomiSetei.BUKEN_NO;

                    // 親内訳NO
                    long? OYA_UCHIWAKE_NO = item.ParentID;

                    // 元定区分(マスターデータ:1～, 変更データ:0)
                    int MOTO_TEI_KBN = (int)torikomisaki.HanyoMeishoKbn;
                    
                    // 内訳属性区分
                    int? UCHIWAKE_ZOKUSEI_KBN = item.Zokusei_Kbn;

                    // 内訳種別区分
                    int? UCHIWAKE_SHUBETSU_KBN = item.Shubetsu_Kbn;

                    // 経区分
                    int? KEI_KBN = item.Kei_Kbn;

                    // 内訳名称
                    string UCHIWAKE_NM = item.Name;

                    // 表示順
                    int? DISP_NO = item.OrderNo;

                    // 内訳数量
                    decimal? UCHIWAKE_SU = item.Quantity;

                    // 内訳数量_率
                    decimal? UCHIWAKE_SU_RT = 1m;

                    // 単位名
                    string TANI_NM = item.QuantityUnit;

                    // 内訳単価
                    decimal? UCHIWAKE_TN = item.Quantity == 0 && item.Quantity != null ? item.Kingaku : (item.Kingaku / item.Quantity);

                    // 内訳単価_率
                    decimal? UCHIWAKE_TN_RT = 1m;

                    // 内訳金額
                    decimal? UCHIWAKE_KG = item.Kingaku;

                    // 関係切離フラグ
                    bool KANKEIGIRI_FLG = false;
                    
                    // 内訳数量_内訳区分
                    int? UCHIWAKE_SU_UCHI_KBN = D000_FileImportCommon.JudgeSuUchiKbn(UCHIWAKE_SU, kei_su, 0);

                    //数量_小数点以下桁数
                    int? UCHIWAKE_SU_SHOSU_KETA = K_ESCOMPASS_COMMON_LIB.Utility.FileImportUtility.GetShosuKetaCount(UCHIWAKE_SU, false);

                    // 単価_小数点以下桁数
                    int? UCHIWAKE_TN_SHOSU_KETA = K_ESCOMPASS_COMMON_LIB.Utility.FileImportUtility.GetShosuKetaCount(UCHIWAKE_TN, true);

                    // 内訳金額_内訳区分
                    int? UCHIWAKE_KIN_UCHI_KBN;
                    // A Kin_Uchi_Kbn already set by setKgDispNo, which is 0 for leaf items, takes
                    // precedence. Otherwise the amount class comes from JudgeKgUchiwakeKbn, using
                    // the entry kind, the amount, the carried amount and the item kind.
                    if (item.Kin_Uchi_Kbn.HasValue)
                    {
                        UCHIWAKE_KIN_UCHI_KBN = item.Kin_Uchi_Kbn;
                    }
                    else
                    {
                        UCHIWAKE_KIN_UCHI_KBN = D000_FileImportCommon.JudgeKgUchiwakeKbn(MOTO_TEI_KBN, UCHIWAKE_KG, kei_kg, 0, UCHIWAKE_SHUBETSU_KBN);
                    }

                    // 内訳名称_連動元定区分
                    int? UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(UCHIWAKE_NM, kei_nm);
                    
                    // 内訳数量_連動元定区分
                    int? UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(UCHIWAKE_SU_UCHI_KBN);

                    // 単位_連動元定区分
                    int? UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(TANI_NM, kei_tani);

                    // 内訳単価_連動元定区分
                    int? UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(UCHIWAKE_KIN_UCHI_KBN);

                    // 摘要開始色区分
                    int? TEKIYO_KAISHI_KBN = 0;

                    // 消費税課税区分
                    bool SHOHIZEI_FLG = false;

                    // 各TLのマスタ設定
                    UdtDataTorikomiUchiwakeDetail workUdtDataTorikomiUchiwakeDetail = new UdtDataTorikomiUchiwakeDetail
                    {
                        // 内訳No
                        UCHIWAKE_NO = UCHIWAKE_NO,

                        // 定番号
                        BUKEN_NO = BUKEN_NO,

                        // 親内訳NO
                        OYA_UCHIWAKE_NO = OYA_UCHIWAKE_NO,

                        // 元定区分
                        MOTO_TEI_KBN = MOTO_TEI_KBN,

                        // 内訳属性区分
                        UCHIWAKE_ZOKUSEI_KBN = UCHIWAKE_ZOKUSEI_KBN,

                        // 内訳種別区分
                        UCHIWAKE_SHUBETSU_KBN = UCHIWAKE_SHUBETSU_KBN,
                        
                        // 経区分
                        KEI_KBN = KEI_KBN,

                        // 内訳名称
                        UCHIWAKE_NM = UCHIWAKE_NM,

                        // 表示順
                        DISP_NO = DISP_NO,

                        // 内訳数量
                        UCHIWAKE_SU = UCHIWAKE_SU,

                        // 内訳数量_率
                        UCHIWAKE_SU_RT = UCHIWAKE_SU_RT,

                        // 単位名
                        TANI_NM = TANI_NM,

                        // 内訳単価
                        UCHIWAKE_TN = UCHIWAKE_TN,

                        // 内訳単価_率
                        UCHIWAKE_TN_RT = UCHIWAKE_TN_RT,

                        // 内訳金額
                        UCHIWAKE_KG = UCHIWAKE_KG,

                        // 関係切離フラグ
                        KANKEIGIRI_FLG = KANKEIGIRI_FLG,

                        // 内訳数量_内訳区分
                        UCHIWAKE_SU_UCHI_KBN = UCHIWAKE_SU_UCHI_KBN,

                        //数量_小数点以下桁数
                        UCHIWAKE_SU_SHOSU_KETA = UCHIWAKE_SU_SHOSU_KETA,

                        // 単価_小数点以下桁数
                        UCHIWAKE_TN_SHOSU_KETA = UCHIWAKE_TN_SHOSU_KETA,

                        // 内訳金額_内訳区分
                        UCHIWAKE_KIN_UCHI_KBN = UCHIWAKE_KIN_UCHI_KBN,

                        // 内訳名称_連動元定区分
                        UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = UCHIWAKE_NM_RENDO_MOTO_TEI_KBN,

                        // 内訳数量_連動元定区分
                        UCHIWAKE_SU_RENDO_MOTO_TEI_KBN = UCHIWAKE_SU_RENDO_MOTO_TEI_KBN,

                        // 単位_連動元定区分
                        UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN,

                        // 内訳単価_連動元定区分
                        UCHIWAKE_TN_RENDO_MOTO_TEI_KBN = UCHIWAKE_TN_RENDO_MOTO_TEI_KBN,

                        // 摘要開始色区分
                        TEKIYO_KAISHI_KBN = TEKIYO_KAISHI_KBN,

                        // 消費税課税区分
                        SHOHIZEI_FLG = SHOHIZEI_FLG,
                    };

                    // Rows are appended in item order and then entry order, and the caller
                    // receives them in that order.
                    torikomiUchiwakeDetail.Add(workUdtDataTorikomiUchiwakeDetail);
                    #endregion

                    #region 計データの登録
                    // Only the row for the HanyoMeishoKbn 0 entry is remembered, for comparison by
                    // the later entries of this item.
                    if (MOTO_TEI_KBN == 0)
                    {
                        // 内訳数量
                        kei_su = workUdtDataTorikomiUchiwakeDetail.UCHIWAKE_SU;

                        // 内訳金額
                        kei_kg = workUdtDataTorikomiUchiwakeDetail.UCHIWAKE_KG;

                        // 内訳名称
                        kei_nm = workUdtDataTorikomiUchiwakeDetail.UCHIWAKE_NM;

                        // 単位名
                        kei_tani = workUdtDataTorikomiUchiwakeDetail.TANI_NM;
                    }
                    #endregion
                }
            }
        }

        /// <summary>
        /// 1件内訳金額チェック
        /// </summary>
        /// <param name="uchiwakeCollection"></param>
        /// <returns></returns>
        private bool checkKingakuIchiUchiwake(IEnumerable<DObjMitsumorikunKojikomokuWork> uchiwakeCollection)
        {
            // Recursively checks that each item's stored Tanka equals the rounded total of its
            // children, starting from the roots passed by ImportFile. It returns false at the
            // first mismatch, and an item with no matching children is skipped.
            IEnumerable<DObjMitsumorikunKojikomokuWork> childKojikomokuCollection;
            decimal? kojikomokuKingakuTotal;
            IEnumerable<DObjMitsumorikunSuryomeisaiWork> childSuryomeisaiCollection;
            decimal? suryomeisaiKingakuTotal;
            foreach (DObjMitsumorikunKojikomokuWork uchiwake in uchiwakeCollection)
            {
                // Items still of kind 3 after setKgDispNo own no quantity details, so they are
                // compared against their child construction items and the check descends into
                // those children. Items of kind 0 are compared only against their quantity
                // details, and the recursion stops there.
                if (uchiwake.Shubetsu_Kbn == 3)
                {
                    // 内訳属性区分が品名、親UCHIWAKE_NOが内訳の工事項目を取得
                    childKojikomokuCollection = kojikomokuWork.Where(item =>
                        item.Uchiwake_Meisai == 0 &&
                        item.Zokusei_Kbn == 0 && item.ParentID == uchiwake.ID
                    ).ToArray();

                    if (childKojikomokuCollection.Any() == false)
                    {
                        continue;
                    }

                    // 取得した工事項目の金額の合計
                    kojikomokuKingakuTotal = childKojikomokuCollection.Select(x =>
                        {
                            // デフォルト端数調整設定で金額を演算する
                            return hasuKeisan.AdjustNumeric((x.Quantity ?? 0) * (x.Tanka ?? 0), defaultKinHasuChoseiCd);
                        }
                    ).Sum();

                    // Each child line is Quantity × Tanka rounded by AdjustNumeric with the
                    // default code, with nulls taken as 0, while setKgDispNo stored the parent
                    // Tanka as an unrounded sum. Whenever rounding changes a line, the totals can
                    // differ and false is returned. Example: children 1 × 100.4 and 1 × 200.4 give
                    // Tanka 300.8, but if each line rounds to a whole number the check total is
                    // 300.
                    if (kojikomokuKingakuTotal != (uchiwake.Tanka ?? 0))
                    {
                        return false;
                    }

                    // A matching level still requires every deeper level of child construction
                    // items to match.
                    if (checkKingakuIchiUchiwake(childKojikomokuCollection) == false)
                    {
                        return false;
                    }
                    continue;
                }

                // 数量明細を取得
                childSuryomeisaiCollection = suryomeisaiWork.Where(item =>
                    item.Uchiwake_Meisai == 1 &&
                    item.Zokusei_Kbn == 0 && item.ConstructionID == uchiwake.ID
                ).ToArray();

                if (childSuryomeisaiCollection.Any() == false)
                {
                    continue;
                }

                // 取得した数量明細の金額の合計
                suryomeisaiKingakuTotal = childSuryomeisaiCollection.Select(x =>
                    {
                        // デフォルト端数調整設定で金額を演算する
                        return hasuKeisan.AdjustNumeric((x.Quantity ?? 0) * (x.CostPrice ?? 0), defaultKinHasuChoseiCd);
                    }
                ).Sum();

                // Same comparison for quantity details: each line is Quantity × CostPrice rounded
                // separately, and the total is compared with the Tanka set from the unrounded
                // detail sum.
                if (suryomeisaiKingakuTotal != (uchiwake.Tanka ?? 0))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 単位を半角に変換
        /// </summary>
        private void setTaniNarrowConvert()
        {
            // Replaces full-width characters in QuantityUnit of construction items, and in
            // QuantityUnit and PriceUnit of quantity details, with their narrow forms using
            // VbStrConv.Narrow, in place.
            foreach (var record in kojikomokuWork)
            {
                record.QuantityUnit = Strings.StrConv(record.QuantityUnit, VbStrConv.Narrow, 0);
            }

            foreach (var record in suryomeisaiWork)
            {
                record.QuantityUnit = Strings.StrConv(record.QuantityUnit, VbStrConv.Narrow, 0);
                record.PriceUnit = Strings.StrConv(record.PriceUnit, VbStrConv.Narrow, 0);
            }
        }

    }
}
