/*
 * Imports equipment quantities from an IFC file. SelectImportTarget lets the user pick a .ifc file
 * and stores its path in the import settings, and ImportFile then runs the remaining steps in a
 * fixed order. readSetsubiIfcFile scans the file's DATA section byte by byte, builds entity
 * objects through getIfcData, and has getSetsubiInf join each element to its property sets and
 * compute a quantity and unit. The resulting items are merged into setsubiIfcWork, which the later
 * steps share: setDataUchiwake builds a three-level breakdown (DataClass, then Seko, then Yoto)
 * and tags each item with its breakdown number, and setUchiwakeMeisaiHyojijunNo then numbers the
 * items inside each breakdown. Finally the items are serialized to Meisai.bin, and the breakdown
 * rows and errors are handed back through the WsImportData object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System.Collections;
using System.Runtime.Serialization.Formatters.Binary;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// The instance keeps state between calls, so the same object must be used for
    /// SelectImportTarget and then ImportFile, in that order.
    /// </summary>
    public class D120_SetsubiIfcFileImport : ID000_FileImporter
    {
        #region private定数
        /// <summary>
        /// Property set names are compared with IfcPropertySet.ShapeType in getSetsubiInf to decide
        /// which properties to read; a set with any other name is ignored.
        /// </summary>
        private const string PSET_BE_BRIDGE_COMMON = "Pset_BE-Bridge_Common";
        private const string PSET_BE_BRIDGE_FLEXIBLESEGMENT = "Pset_BE-Bridge_FlexibleSegment";
        private const string PSET_BE_BRIDGE_RECTANGULARDUCTSTRAIGHT = "Pset_BE-Bridge_RectangularDuctStraight";
        private const string PSET_REBRO_PARTSDATA = "Pset_Rebro_PartsData";
        private const string PSET_REBRO_ZONE = "Pset_Rebro_Zone";

        /// <summary>
        /// Property names looked up inside those sets; a C# string switch compares them exactly and
        /// case-sensitively.
        /// </summary>
        private const string DATA_CLASS = "data_class";
        private const string CONNECTING_POINT_1 = "connecting_point_1";
        private const string CONNECTING_POINT_2 = "connecting_point_2";
        private const string CP = "cp";
        private const string WA = "wa";
        private const string HA = "ha";
        /// <summary>
        /// Property names read from the PSET_REBRO_PARTSDATA set; the value of KIKAKU is stored in
        /// Tekiyo rather than in a field of its own name.
        /// </summary>
        private const string YOTO = "用途";
        private const string YOSO = "要素";
        private const string YOSO_TYPE = "要素タイプ";
        private const string YOSO_CATEGORY = "要素カテゴリ";
        private const string KIKAKU = "規格";
        private const string KATABAN = "型番";
        private const string SEKO = "施工";
        /// <summary>
        /// Values of YosoType that decide how getSetsubiInf computes Suryo and which unit it sets;
        /// any unmatched value falls through to a count of one with TANI_KO.
        /// </summary>
        private const string PIPE = "Facility.Pipe.Pipe";
        private const string REFRIGERANT_PIPE = "Facility.Pipe.RefrigerantPipe";
        private const string SPIRAL_DUCT = "Facility.Pipe.SpiralDuct";
        private const string RACK = "Facility.ElRack.Rack";
        private const string EL_PIPE = "Facility.Pipe.ElPipe";
        private const string EL_RACK_DUCT = "Facility.ElRack.Duct";
        private const string DUCT_DUCT = "Facility.Duct.Duct";
        private const string FAN = "Facility.Machine.Fan";
        private const string MOUNT = "Facility.Machine.Mount";
        private const string PAC = "Facility.Machine.PAC";
        private const string TRANSFORMER = "Facility.Machine.Transformer";
        private const string SWITCHBOARD = "Facility.Machine.Switchboard";
        private const string ELECTRIC_GENERATOR = "Facility.Machine.ElectricGenerator";
        private const string PUMP = "Facility.Machine.Pump";
        private const string FLEXIBLE_DUCT = "Facility.Pipe.FlexibleDuct";
        /// <summary>
        /// Unit labels: TANI_SHIKI goes on every breakdown row, and the others go on items
        /// according to their YosoType.
        /// </summary>
        private const string TANI_SHIKI = "式";
        private const string TANI_METRE = "ｍ";
        private const string TANI_HEHO_METRE = "㎡";
        private const string TANI_DAI = "台";
        private const string TANI_HON = "本";
        private const string TANI_KO = "個";
        /// <summary>
        /// DataClass codes; setDataUchiwake orders the top-level breakdowns by these codes and maps
        /// each one to a breakdown name.
        /// </summary>
        private const string DATA_CLASS_D = "D";
        private const string DATA_CLASS_P = "P";
        private const string DATA_CLASS_E = "E";
        private const string DATA_CLASS_K = "K";
        private const string DATA_CLASS_H = "H";
        /// <summary>
        /// Breakdown names for the DataClass codes. FUMEI is used for any other code and for a null
        /// or empty Seko or Yoto.
        /// </summary>
        private const string DAKUTO = "ダクト";
        private const string HAIKAN = "配管";
        private const string DENKI = "電気";
        private const string KIKI = "機器";
        private const string KUCHO_KIKI = "空調機器";
        private const string FUMEI = "（不明）";
        #endregion

        #region private変数
        /// <summary>
        /// Import settings received in SelectImportTarget. DIRECTORY_PATH receives the chosen file,
        /// and BUKEN_NO is copied onto every breakdown row.
        /// </summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }
        /// <summary>
        /// Breakdown rows built by setDataUchiwake, with one row per level entry and destination,
        /// so several rows share one UCHIWAKE_NO.
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }
        /// <summary>
        /// Created empty by setDataUchiwake and passed back to the caller as
        /// TorikomiUchiwakeTekiyo.
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }
        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }
        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }

        /// <summary>
        /// Errors for the current ImportFile call; the list is reset at the start of each call and
        /// copied to importData.TorikomiErrorList on return.
        /// </summary>
        private IList<VmImportErrorList> importErrorList { get; set; }
        /// <summary>
        /// Destination list taken from importData.TorikomiCheckList. Every entry's HanyoMeishoKbn
        /// must hold a value, because .Value is read for each breakdown row.
        /// </summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }

        /// <summary>
        /// Merged items shared by the read, breakdown and numbering steps and later serialized to
        /// Meisai.bin. setDataUchiwake writes KariUchiwakeNo and setUchiwakeMeisaiHyojijunNo writes
        /// DispNo into these same objects.
        /// </summary>
        private IList<DObjSetsubiIfcFileWork> setsubiIfcWork { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// データ取込処理のインスタンスを生成する
        /// </summary>
        public D120_SetsubiIfcFileImport()
        {
        }
        #endregion

        #region 変数の初期化
        /// <summary>
        /// 端数計算オブジェクト
        /// </summary>
        public HasuKeisan hasuKeisan { get; set; }
        #endregion

        #region ダイアログ 表示
        /// <summary>
        /// 取込対象のファイルを選択する
        /// </summary>
        /// <param name="torikomiSetei">データ取込パラメータ</param>
        /// <returns>
        /// 取込対象のファイルの選択結果
        /// IMPORT_RESULT.SUCCESS    IFCファイルが正しく選択された場合
        /// IMPORT_RESULT.CANCEL     キャンセルされた場合
        /// IMPORT_RESULT.ERR_FILE_FORMAT  選択したファイルの拡張子が不正な場合
        /// </returns>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            // The settings object is kept so that readSetsubiIfcFile and setDataUchiwake can later
            // read DIRECTORY_PATH and BUKEN_NO.
            this.torikomiSetei = torikomiSetei;
            // ファイル選択ダイアログ表示
            OpenFileDialog ofd = new OpenFileDialog();
            // The filter only narrows what the dialog lists; a typed name can still have another
            // extension, so the extension is checked again below.
            ofd.Filter = "IFC files (*.ifc)|*.ifc";
            // Microsoft.Win32.OpenFileDialog.ShowDialog returns a nullable bool, so both false and
            // null count as a cancel and leave DIRECTORY_PATH unchanged.
            if (ofd.ShowDialog() == true)
            {
                // DIRECTORY_PATH receives the full path of the chosen file, which
                // readSetsubiIfcFile later reads whole.
                this.torikomiSetei.DIRECTORY_PATH  = ofd.FileName;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }

            // Lower-casing makes the check case-insensitive, so "plan.IFC" passes as well as
            // "plan.ifc". A name with no extension gives an empty string and returns
            // ERR_FILE_FORMAT.
            string extension = Path.GetExtension(this.torikomiSetei.DIRECTORY_PATH).ToLower();
            if (extension == ".ifc" || extension == ".IFC")
            {
                return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
            }
            //拡張子が不正
            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
        }
        #endregion
        
        #region データ取込
        /// <summary>
        /// データ取込の実行。
        /// 設備IFCファイルから抽出・パースして各テーブルに登録するデータを最終的にセット。
        /// </summary>
        /// <param name="importData">セットデータ</param>
        /// <returns>
        /// 取込対象のファイルの選択結果
        /// IMPORT_RESULT.SUCCESS    IFCファイルが正しく取込められた場合
        /// IMPORT_RESULT.WARNING_DATA_FORMAT   取込エラーが存在した場合
        /// IMPORT_RESULT.ERR_DATA_FORMAT  ファイルからのデータ取得失敗した場合
        /// </returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(WsImportData importData)
        {
            // Destinations are stored first because setDataUchiwake repeats every breakdown row
            // once for each of them.
            torikomisakiList = importData.TorikomiCheckList;
            // A fresh list for each call keeps errors from an earlier import from carrying over.
            importErrorList = new List<VmImportErrorList>();

            //設備データ抽出
            D000_FileImportCommon.IMPORT_RESULT result = readSetsubiIfcFile();
            // On failure the breakdown, numbering and Meisai.bin steps are skipped, and only the
            // error list is passed back.
            if (result != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
            {
                // The caller receives the error rows even on failure, so it can show which
                // elements lacked a Meisho.
                importData.TorikomiErrorList = importErrorList;
                return result;
            }

            //データ取込内訳生成
            setDataUchiwake(importData.BukenSetei.TEKIYO_KAISHI_KBN);

            //内訳明細表示順番号セット
            setUchiwakeMeisaiHyojijunNo();

            // バイナリファイル出力
            BinaryFormatter binaryFormatter = new BinaryFormatter();
            // Meisai.bin is written inside importData.DataDirectory and holds setsubiIfcWork after
            // both numbering steps, so it includes KariUchiwakeNo and DispNo.
            string birnaryInkaPath = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");
            using (System.IO.Stream stream = System.IO.File.OpenWrite(birnaryInkaPath))
            {
                // The whole list is serialized in one call; BinaryFormatter requires every type in
                // the graph to be marked serializable, or Serialize throws.
                binaryFormatter.Serialize(stream, setsubiIfcWork);
            }

            //内訳明細項目
            importData.TorikomiUchiwakeDetail = torikomiUchiwakeDetail;
            //取込発注区分詳細
            importData.TorikomiUchiwakeTekiyo = torikomiUchiwakeTekiyo;

            //取込エラーリスト
            importData.TorikomiErrorList = importErrorList;

            //処理分岐 単位取込失敗した場合は警告を返す
            if (importErrorList.Count > 0)
            {
                // Any error recorded by this point makes the result a warning, while the breakdown
                // rows are still handed back with it.
                return D000_FileImportCommon.IMPORT_RESULT.WARNING_DATA_FORMAT;
            }

            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;

        }
        #endregion

        #region 設備IFCファイル読込み

        /// <summary>
        /// 設備IFCファイル読込みを行う。
        /// </summary>
        /// <returns>処理成功：成功、処理失敗：エラー情報</returns>
        private D000_FileImportCommon.IMPORT_RESULT readSetsubiIfcFile()
        {
            // ローカル変数宣言
            System.Collections.ArrayList ifcDataAry = new System.Collections.ArrayList();

            // 指定したパスのファイルを読み込む。
            byte[] data = File.ReadAllBytes(torikomiSetei.DIRECTORY_PATH);

            // ID取得結果のIDリスト配列。
            List<int> idAry = new List<int>();

            // IFCのタイプ・データ配列作成
            IfcBaseData ifcData = new IfcBaseData();
            // Index 0 of the array is a placeholder with GlobalId 0 and type None; getSetsubiInf
            // skips it through the default case of its type switch.
            ifcData.GlobalId = 0;
            ifcData.Type = Convert.ToInt32(IfcType.None);
            ifcDataAry.Add(ifcData);

            // Byte buffers for the current record hold the ID digits, the entity type name and the
            // parenthesised argument list. All three are cleared after the ';' that ends each
            // record.
            List<byte> idStrList = new List<byte>();
            List<byte> typeStrList = new List<byte>();
            List<byte> dataStrList = new List<byte>();

            // 先頭が[DATA;]以外を読み飛ばすフラグ
            bool isStart = false;

            // Holds the position of the apostrophe that opened the current quoted string, or -1
            // outside a string. While it is set, ';' and every other byte are copied into the
            // arguments without being interpreted.
            int tmdp = -1;
            // Parser state: 0 reads the ID up to '=', 1 reads the type name up to '(', and any
            // other value reads the arguments up to the closing ';'.
            int kaiseki_flag = 0;

            // ファイルを１行ごとイテレイター
            for (int i = 0; i < data.Length; i++)
            {
                // 改行以外
                if (data[i] != 0x0D && data[i] != 0x0A)
                {
                    // Before the DATA section, bytes are only collected to detect the "DATA;"
                    // statement. CR and LF are dropped everywhere, so a record split across lines
                    // is read as one.
                    if (isStart)
                    {
                        switch (kaiseki_flag)
                        {
                            // Example: for #12= IFCPROPERTYSET('x',$,'Pset_Rebro_Zone',$,(#10));
                            // state 0 collects "12", skipping '#' and spaces, and switches to
                            // state 1 at '='.
                            case 0:
                                // [=]の場合
                                if (data[i] == 0x3D)
                                {
                                    kaiseki_flag = 1;
                                }
                                else if (data[i] != 0x20 && data[i] != 0x23)   // [ ]([(半角空伯)と[#] の場合は読み飛ばし
                                {
                                    // IDリスト配列へ格納
                                    idStrList.Add(data[i]);
                                }
                                break;

                            // In the same example state 1 collects "IFCPROPERTYSET" and switches
                            // at '(', which is stored as the first argument byte.
                            case 1:
                                // [(]の場合
                                if (data[i] == 0x28)
                                {
                                    kaiseki_flag = 2;

                                    // データタイプ部分を区切り文字も含めて、配列へ格納。
                                    dataStrList.Add(data[i]);
                                }
                                else if (data[i] != 0x20) // [ ](半角空伯) の場合は読み飛ばし
                                {
                                    // タイプリスト配列へ格納
                                    typeStrList.Add(data[i]);
                                }
                                break;
                            // State 2 has two modes. Inside a quoted string (tmdp > -1) bytes are
                            // copied until the string closes; outside one, ';' completes the
                            // record and an apostrophe opens a string.
                            default:
                                //文字から数値に戻ったタイミングで解析
                                if (tmdp > -1)
                                {
                                    // Bytes inside a string, including ';', are kept as they are,
                                    // so a name such as 'a;b' does not end the record early.
                                    dataStrList.Add(data[i]);
                                    switch (data[i])
                                    {
                                        case 0x27:
                                            // Function.IsIfcTextEnd receives the buffer, the
                                            // opening position and the current position and
                                            // decides whether this apostrophe closes the string.
                                            // If it does not, the byte is kept and the string
                                            // continues.
                                            if (Function.IsIfcTextEnd(data, (int)tmdp, i))
                                            {
                                                tmdp = -1;
                                            }
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                else
                                {
                                    // ”;”の場合
                                    if (data[i] == 0x3B)
                                    {
                                        // 解析したデータのIDを設定。
                                        string typeStr = System.Text.Encoding.GetEncoding(932).GetString(idStrList.ToArray());
                                        // The ID text is decoded as code page 932 (Shift_JIS). A
                                        // record whose ID is not numeric is dropped without an
                                        // error, but the buffers are still reset.
                                        if (Microsoft.VisualBasic.Information.IsNumeric(typeStr))
                                        {
                                            // The array gets every record with a numeric ID,
                                            // including null for unrecognised types, while idAry
                                            // collects the same IDs in file order.
                                            int id = int.Parse(typeStr);

                                            // IFC情報を作成
                                            ifcDataAry.Add(getIfcData(id, typeStrList, dataStrList));
                                            // IDを設定。
                                            idAry.Add(id);
                                        }

                                        // データ情報初期化
                                        kaiseki_flag = 0;
                                        // Returning to state 0 with empty buffers prepares for the
                                        // next record, whether or not this one was kept.
                                        idStrList.Clear();
                                        typeStrList.Clear();
                                        dataStrList.Clear();
                                    }
                                    else
                                    {
                                        // タイプを作成
                                        dataStrList.Add(data[i]);
                                        switch (data[i])
                                        {
                                            // An apostrophe outside a string marks where a string
                                            // starts, so IsIfcTextEnd can later find its end.
                                            case 0x27:
                                                tmdp = i;
                                                break;
                                            default:
                                                break;
                                        }

                                    }
                                }
                                break;
                        }
                    }
                    else
                    {
                        // 一時改行以外のデータ格納
                        idStrList.Add(data[i]);

                        // ”;”の場合
                        if (data[i] == 0x3B)
                        {
                            // 開始文字列部分が"DATA;"の場合
                            string typeStr = System.Text.Encoding.GetEncoding(932).GetString(idStrList.ToArray());
                            // Each ';' ends one header statement. Only a statement that reads
                            // exactly "DATA;" after CR and LF are dropped turns parsing on, so
                            // leading spaces or other text in the same statement keep it off.
                            if (typeStr == "DATA;")
                            {
                                // 解析フラグ設定
                                isStart = true;
                            }
                            // Clearing after every statement means only the text since the
                            // previous ';' is compared.
                            idStrList.Clear();
                        }
                    }
                }
            }

            // getSetsubiInf returns one item per recognised element, with quantity and unit
            // already set.
            List<DObjSetsubiIfcFileWork> setsubiInf = getSetsubiInf(ifcDataAry);
            // Items with the same Meisho, Tekiyo, DataClass, Yoto, Seko, Yoso, YosoCategory and
            // Kataban are merged. Suryo is summed (Sum skips nulls), the smallest IfcGrobalId is
            // kept, and Tani comes from the first item of the group. Example: two pipes of 3.2 and
            // 1.8 with identical keys become one item of 5.0. YosoType, Wa, Ha and the coordinates
            // are not carried into the merged item.
            setsubiIfcWork = setsubiInf.GroupBy(x => new { x.Meisho, x.Tekiyo, x.DataClass, x.Yoto, x.Seko, x.Yoso, x.YosoCategory, x.Kataban }).
                Select(y => new DObjSetsubiIfcFileWork
                {
                    IfcGrobalId = y.Min(z => z.IfcGrobalId),
                    Meisho = y.Key.Meisho,
                    Tekiyo = y.Key.Tekiyo,
                    Suryo = y.Sum(z => z.Suryo),
                    Tani = y.FirstOrDefault().Tani,
                    Yoto = y.Key.Yoto,
                    Seko = y.Key.Seko,
                    YosoCategory = y.Key.YosoCategory,
                    Yoso = y.Key.Yoso,
                    Kataban = y.Key.Kataban,
                    DataClass = y.Key.DataClass,

                }).ToList();

            //nullcheck
            var meishoNullItems = setsubiInf.Where(x => string.IsNullOrEmpty(x.Meisho));

            // The name check runs on the unmerged items, so each element with a null or empty
            // Meisho gets its own error row, with its IfcGrobalId as the row number.
            if (meishoNullItems != null && meishoNullItems.Any())
            {
                foreach (var meishoNullItem in meishoNullItems)
                {
                    VmImportErrorList err = new VmImportErrorList();
                    err.RowNumber = meishoNullItem.IfcGrobalId;
                    err.ItemName = CommonUtility.GetPropertyName(() => meishoNullItem.Meisho);
                    err.ErrorMessage = Message.ED000_015;
                    importErrorList.Add(err);
                }
                // A single missing name fails the whole import, and ImportFile then returns
                // without building breakdowns; setsubiIfcWork has already been assigned at this
                // point.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_DATA_FORMAT;
            }
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// IFCタイプ判別処理。
        /// </summary>
        /// <param name="id">ID</param>
        /// <param name="typeAry">識別名</param>
        /// <param name="dataAry">データ</param>
        /// <returns>生成したIFCタイプの値</returns>
        private object getIfcData(int id, List<byte> typeAry, List<byte> dataAry)
        {
            // retValue stays null for a type name not listed below or when a constructor throws.
            // readSetsubiIfcFile adds the null to the array anyway, and getSetsubiInf skips nulls.
            object retValue = null;

            try
            {
                // The type name was collected without spaces, so it is compared exactly and in
                // upper case, as in "IFCFLOWSEGMENT"; a lower-case name would not match.
                string typeStr = System.Text.Encoding.GetEncoding(932).GetString(typeAry.ToArray());

                // Fourteen entity types are built here. Four carry relations and property values,
                // and the other ten are element types that become items in getSetsubiInf.
                switch (typeStr)
                {
                    case "IFCRELDEFINESBYPROPERTIES":
                        // Each constructor receives the record ID and the argument bytes starting
                        // at '(' and parses them itself.
                        retValue = new IfcRelDefinesByProperties(id, dataAry);
                        break;
                    case "IFCPROPERTYSET":
                        retValue = new IfcPropertySet(id, dataAry);
                        break;
                    case "IFCPROPERTYSINGLEVALUE":
                        retValue = new IfcPropertySingleValue(id, dataAry);
                        break;
                    case "IFCPROPERTYLISTVALUE":
                        retValue = new IfcPropertyListValue(id, dataAry);
                        break;
                    case "IFCDISCRETEACCESSORY":
                        retValue = new IfcDiscreteAccessory(id, dataAry);
                        break;
                    case "IFCDISTRIBUTIONELEMENT":
                        retValue = new IfcDistributionElement(id, dataAry);
                        break;
                    case "IFCELECTRICDISTRIBUTIONPOINT":
                        retValue = new IfcElectricDistributionPoint(id, dataAry);
                        break;
                    case "IFCENERGYCONVERSIONDEVICE":
                        retValue = new IfcEnergyConversionDevice(id, dataAry);
                        break;
                    case "IFCFLOWCONTROLLER":
                        retValue = new IfcFlowController(id, dataAry);
                        break;
                    case "IFCFLOWFITTING":
                        retValue = new IfcFlowFitting(id, dataAry);
                        break;
                    case "IFCFLOWMOVINGDEVICE":
                        retValue = new IfcFlowMovingDevice(id, dataAry);
                        break;
                    case "IFCFLOWSEGMENT":
                        retValue = new IfcFlowSegment(id, dataAry);
                        break;
                    case "IFCFLOWTERMINAL":
                        retValue = new IfcFlowTerminal(id, dataAry);
                        break;
                    case "IFCFLOWTREATMENTDEVICE":
                        retValue = new IfcFlowTreatmentDevice(id, dataAry);
                        break;
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // A parse failure only writes the message to the console, so the record is lost
                // and no entry reaches importErrorList.
                System.Console.WriteLine(ex.Message);
            }
            
            return retValue;
        }



        /// <summary>
        /// 設備情報を取得する
        /// </summary>
        /// <param name="ifcDataAry">IFCデータ配列</param>
        /// <returns>設備情報リスト</returns>
        private List<DObjSetsubiIfcFileWork> getSetsubiInf(System.Collections.ArrayList ifcDataAry)
        {
            // Holds one entry for each element record of the ten handled types, in file order.
            List<DObjSetsubiIfcFileWork> ret = new List<DObjSetsubiIfcFileWork>();

            //リレーション、プロパティセット、シングルプロパティ、リストプロパティ
            IEnumerable<IfcRelDefinesByProperties> kanrenduke = ifcDataAry.OfType<IfcRelDefinesByProperties>();
            IEnumerable<IfcPropertySet> propertySet = ifcDataAry.OfType<IfcPropertySet>();
            IEnumerable<IfcPropertySingleValue> singleProperty = ifcDataAry.OfType<IfcPropertySingleValue>();
            IEnumerable<IfcPropertyListValue> listProperty = ifcDataAry.OfType<IfcPropertyListValue>();

            // The array holds the placeholder, nulls and all built entities; only the element
            // types produce items.
            foreach (var ifcData in ifcDataAry)
            {
                //取込先オブジェクトのnullcheckはしない
                if (ifcData != null)
                {
                    IfcBaseData ifcBaseData = (IfcBaseData)ifcData;
                    DObjSetsubiIfcFileWork setsubiIfcTorikomi = new DObjSetsubiIfcFileWork();
                    IfcType ifcType = (IfcType)ifcBaseData.Type;
                    // Every handled branch copies the same three values: the record's GlobalId,
                    // its type name, and Name as Meisho.
                    switch (ifcType)
                    {
                        case IfcType.IfcDiscreteAccessory:
                            IfcDiscreteAccessory entityIfcDiscreteAccessory = (IfcDiscreteAccessory)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcDiscreteAccessory.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcDiscreteAccessory.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcDiscreteAccessory.Name;
                            break;

                        case IfcType.IfcDistributionElement:
                            IfcDistributionElement entityIfcDistributionElement = (IfcDistributionElement)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcDistributionElement.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcDistributionElement.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcDistributionElement.Name;
                            break;

                        case IfcType.IfcElectricDistributionPoint:
                            IfcElectricDistributionPoint entityIfcElectricDistributionPoint = (IfcElectricDistributionPoint)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcElectricDistributionPoint.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcElectricDistributionPoint.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcElectricDistributionPoint.Name;
                            break;

                        case IfcType.IfcEnergyConversionDevice:
                            IfcEnergyConversionDevice entityIfcEnergyConversionDevice = (IfcEnergyConversionDevice)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcEnergyConversionDevice.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcEnergyConversionDevice.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcEnergyConversionDevice.Name;
                            break;

                        case IfcType.IfcFlowController:
                            IfcFlowController entityIfcFlowController = (IfcFlowController)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowController.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowController.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowController.Name;
                            break;

                        case IfcType.IfcFlowFitting:
                            IfcFlowFitting entityIfcFlowFitting = (IfcFlowFitting)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowFitting.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowFitting.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowFitting.Name;
                            break;

                        case IfcType.IfcFlowMovingDevice:
                            IfcFlowMovingDevice entityIfcFlowMovingDevice = (IfcFlowMovingDevice)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowMovingDevice.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowMovingDevice.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowMovingDevice.Name;
                            break;

                        case IfcType.IfcFlowSegment:
                            IfcFlowSegment entityIfcFlowSegment = (IfcFlowSegment)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowSegment.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowSegment.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowSegment.Name;
                            break;

                        case IfcType.IfcFlowTerminal:
                            IfcFlowTerminal entityIfcFlowTerminal = (IfcFlowTerminal)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowTerminal.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowTerminal.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowTerminal.Name;
                            break;

                        case IfcType.IfcFlowTreatmentDevice:
                            IfcFlowTreatmentDevice entityIfcFlowTreatmentDevice = (IfcFlowTreatmentDevice)ifcData;
                            setsubiIfcTorikomi.IfcGrobalId = entityIfcFlowTreatmentDevice.GlobalId;
                            setsubiIfcTorikomi.IfcType = entityIfcFlowTreatmentDevice.Type.ToString();
                            setsubiIfcTorikomi.Meisho = entityIfcFlowTreatmentDevice.Name;
                            break;
                        default:
                            // continue skips relations, property sets, property values and the
                            // placeholder, so none of them becomes an item.
                            continue;
                    }

                    // Finds every relation whose related-object list contains this element's ID.
                    // An element can be tied to several property sets, which are applied in file
                    // order, so a later set overwrites a value read earlier.
                    var kanrenduke2 = kanrenduke.Where(x => Array.Exists(x.RelatedObjectIDAry, y => y == setsubiIfcTorikomi.IfcGrobalId));
                    foreach (var kanrenduke1 in kanrenduke2)
                    {
                        // Each relation names one property definition; if no property set has that
                        // ID, the result is null and the relation is skipped.
                        IfcPropertySet entityIfcPropertySet = propertySet.Where(x => x.GlobalId == kanrenduke1.RelatingPropertyDefinitionID).FirstOrDefault();
                        //nullはスキップ
                        if (entityIfcPropertySet != null)
                        {
                            // The set's ShapeType is compared with the property set name constants
                            // to choose which properties to read.
                            switch (entityIfcPropertySet.ShapeType)
                            {
                                //Pset_BE-Bridge_Common
                                case PSET_BE_BRIDGE_COMMON:

                                    //data_class
                                    //connecting_point_1
                                    //connecting_point_2
                                    foreach (var id in entityIfcPropertySet.HasPropertiesIDAry)
                                    {
                                        // Properties are found by ID among the single-value
                                        // properties; an ID that points anywhere else gives null
                                        // and is skipped.
                                        var visit = singleProperty.Where(x => x.GlobalId == id).FirstOrDefault();
                                        if (visit != null)
                                        {
                                            switch (visit.Name)
                                            {
                                                case DATA_CLASS:
                                                    setsubiIfcTorikomi.DataClass = visit.Value;
                                                    break;
                                                case CONNECTING_POINT_1:
                                                    // A UdtXyzZahyo point is built from the property's
                                                    // text value. These two points later give the
                                                    // element's length in getSuryoByZahyo.
                                                    setsubiIfcTorikomi.ConnectingPoint1 = new UdtXyzZahyo(visit.Value);
                                                    break;
                                                case CONNECTING_POINT_2:
                                                    setsubiIfcTorikomi.ConnectingPoint2 = new UdtXyzZahyo(visit.Value);
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;

                                // Width and height read here are used only for the DUCT_DUCT area
                                // calculation below.
                                case PSET_BE_BRIDGE_RECTANGULARDUCTSTRAIGHT:
                                    //wa
                                    //ha
                                    foreach (var id in entityIfcPropertySet.HasPropertiesIDAry)
                                    {
                                        var property = singleProperty.Where(x => x.GlobalId == id).FirstOrDefault();
                                        if (property != null)
                                        {
                                            decimal waDecimal;
                                            decimal haDecimal;
                                            switch (property.Name)
                                            {
                                                case WA:
                                                    // TryParse uses the current culture and leaves Wa or
                                                    // Ha unset instead of throwing when the text is not
                                                    // a number.
                                                    if(decimal.TryParse(property.Value,out waDecimal))
                                                    {
                                                        setsubiIfcTorikomi.Wa = waDecimal;
                                                    }                                                    
                                                    break;
                                                case HA:
                                                    if (decimal.TryParse(property.Value, out haDecimal))
                                                    {
                                                        setsubiIfcTorikomi.Ha = haDecimal;
                                                    }
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // These values feed the merge key and the breakdown levels: Yoto
                                // becomes the third breakdown level, and YosoType chooses the
                                // quantity rule.
                                case PSET_REBRO_PARTSDATA:
                                    //用途
                                    //要素
                                    //要素タイプ
                                    //要素カテゴリ
                                    //規格
                                    //型番

                                    foreach (var id in entityIfcPropertySet.HasPropertiesIDAry)
                                    {
                                        var property = singleProperty.Where(x => x.GlobalId == id).FirstOrDefault();
                                        if (property != null)
                                        {
                                            switch (property.Name)
                                            {
                                                case YOTO:
                                                    setsubiIfcTorikomi.Yoto = property.Value;
                                                    break;
                                                case YOSO:
                                                    setsubiIfcTorikomi.Yoso = property.Value;
                                                    break;
                                                case YOSO_TYPE:
                                                    setsubiIfcTorikomi.YosoType = property.Value;
                                                    break;
                                                case YOSO_CATEGORY:
                                                    setsubiIfcTorikomi.YosoCategory = property.Value;
                                                    break;
                                                case KIKAKU:
                                                    // KIKAKU's value is stored as Tekiyo, which is part
                                                    // of the merge key.
                                                    setsubiIfcTorikomi.Tekiyo = property.Value;
                                                    break;
                                                case KATABAN:
                                                    setsubiIfcTorikomi.Kataban = property.Value;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;
                                // Seko read here becomes the second breakdown level in
                                // setDataUchiwake.
                                case PSET_REBRO_ZONE:
                                    //施工
                                    foreach (var id in entityIfcPropertySet.HasPropertiesIDAry)
                                    {
                                        var visit = singleProperty.Where(x => x.GlobalId == id).FirstOrDefault();
                                        if (visit != null)
                                        {
                                            switch (visit.Name)
                                            {
                                                case SEKO:
                                                    setsubiIfcTorikomi.Seko = visit.Value;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;

                                case PSET_BE_BRIDGE_FLEXIBLESEGMENT:
                                    //cp
                                    foreach (var id in entityIfcPropertySet.HasPropertiesIDAry)
                                    {
                                        // The cp property of this set is a list value, so it is
                                        // looked up among list properties rather than single ones.
                                        var visit = listProperty.Where(x => x.GlobalId == id).FirstOrDefault();
                                        if (visit != null)
                                        {
                                            switch (visit.Name)
                                            {
                                                case CP:
                                                    List<UdtXyzZahyo> cpList = new List<UdtXyzZahyo>();
                                                    // Each list entry becomes one intermediate point,
                                                    // and the list order is the order in which the path
                                                    // is summed below.
                                                    foreach (var cp in visit.Value)
                                                    {
                                                        cpList.Add(new UdtXyzZahyo(cp));
                                                    }
                                                    setsubiIfcTorikomi.Cp = cpList;
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }
                                    }
                                    break;

                                default:
                                    break;
                            }
                        }
                    }

                    // The item is added even when no property set matched, in which case
                    // DataClass, Seko and Yoto stay null.
                    ret.Add(setsubiIfcTorikomi);
                }
            }

            // Quantities are set only after every item is built, because they need the
            // coordinates, Cp points and Wa/Ha gathered above.
            foreach (var item in ret)
            {
                switch (item.YosoType)
                {
                    case PIPE:
                    case REFRIGERANT_PIPE:
                    case SPIRAL_DUCT:
                    case RACK:
                    case EL_PIPE:
                    case EL_RACK_DUCT:
                        // Without intermediate points the length is the straight distance from
                        // ConnectingPoint1 to ConnectingPoint2, divided by 1000.
                        if (item.Cp == null || !item.Cp.Any())
                        {
                            item.Suryo = getSuryoByZahyo(item.ConnectingPoint1, item.ConnectingPoint2) / 1000;
                        }
                        else
                        {
                            // With intermediate points the path runs from ConnectingPoint1 through
                            // each Cp in order to ConnectingPoint2. Example: CP1 (0,0,0), Cp
                            // [(3000,0,0)] and CP2 (3000,4000,0) give 3000/1000 + 4000/1000 = 7.
                            item.Suryo = getSuryoByZahyo(item.ConnectingPoint1, item.Cp.First()) / 1000;
                            for (int i = 1; i < item.Cp.Count(); i++)
                            {
                                item.Suryo = item.Suryo + getSuryoByZahyo(item.Cp[i - 1], item.Cp[i]) / 1000;
                            }
                            item.Suryo = item.Suryo + getSuryoByZahyo(item.Cp.Last(), item.ConnectingPoint2) / 1000;
                        }

                        // Every length-based type gets TANI_METRE, whichever path was taken.
                        item.Tani = TANI_METRE;
                        break;

                    case DUCT_DUCT:
                        // The area is twice (Wa + Ha) over 1000, multiplied by the CP1 to CP2
                        // length over 1000. Example: Wa 500, Ha 300 and a length of 2000 give 0.8
                        // × 2 × 2 = 3.2.
                        var temp = (decimal?)(item.Wa + item.Ha) / 1000 * 2 * (getSuryoByZahyo(item.ConnectingPoint1, item.ConnectingPoint2) / 1000);

                        item.Suryo = temp;
                        item.Tani = TANI_HEHO_METRE;
                        break;

                    case FAN:
                    case MOUNT:
                    case PAC:
                    case TRANSFORMER:
                    case SWITCHBOARD:
                    case ELECTRIC_GENERATOR:
                    case PUMP:
                        // Each machine counts as one with TANI_DAI, and the merge in
                        // readSetsubiIfcFile then sums identical machines into a count.
                        item.Suryo = 1;
                        item.Tani = TANI_DAI;
                        break;

                    // A FLEXIBLE_DUCT counts as one piece even though its Cp points were read; no
                    // length is computed for it.
                    case FLEXIBLE_DUCT:
                        item.Suryo = 1;
                        item.Tani = TANI_HON;
                        break;

                    default:
                        // Any other YosoType, including null, counts as one with TANI_KO.
                        item.Suryo = 1;
                        item.Tani = TANI_KO;
                        break;
                }

            }
            return ret;
        }

        /// <summary>
        /// 座標から数量計算
        /// </summary>
        /// <param name="cp1">座標1</param>
        /// <param name="cp2">座標2</param>
        /// <returns>2点間の距離</returns>
        private decimal? getSuryoByZahyo(UdtXyzZahyo cp1, UdtXyzZahyo cp2)
        {
            // Returning 0 rather than null when a point is missing keeps the caller's sums
            // defined, so an element without connecting points gets a length of 0.
            decimal? ret = 0;
            if(cp1 == null || cp2 == null)
            {
                return ret;
            }

            // The squared differences on the three axes are summed as nullable doubles; if any
            // difference is null, lifted arithmetic makes the whole sum null.
            double? distance = ((double?)(cp1.XAxis - cp2.XAxis)* (double?)(cp1.XAxis - cp2.XAxis)) +
                               ((double?)(cp1.YAxis - cp2.YAxis) * (double?)(cp1.YAxis - cp2.YAxis)) +
                               ((double?)(cp1.ZAxis - cp2.ZAxis) * (double?)(cp1.ZAxis - cp2.ZAxis));



            if (!distance.HasValue)
            {
                return ret;
            }

            // Example: (0,0,0) and (3,4,0) give 9 + 16 = 25 and a distance of 5, and the double
            // result is converted back to decimal.
            ret = (decimal)Math.Sqrt(distance.Value);

            return ret;
        }

        #endregion

        #region 内訳明細表示順番号セット
        /// <summary>
        /// 内訳明細表示順番号セット
        /// </summary>
        private void setUchiwakeMeisaiHyojijunNo()
        {
            //親配列で回す
            var uchiwakeOyaGrouping = torikomiUchiwakeDetail.GroupBy(x => x.UCHIWAKE_NO);

            // Grouping by UCHIWAKE_NO collapses the per-destination copies of each row, so each
            // number is handled once. Only Yoto-level numbers match an item's KariUchiwakeNo, so
            // this must run after setDataUchiwake.
            foreach (var uchiwake in uchiwakeOyaGrouping)
            {
                //明細の表示順番号採番
                var disp = 1;
                // Items of one breakdown are numbered 1, 2, 3 in setsubiIfcWork order; for
                // example, three items tagged 3 get DispNo 1, 2 and 3. With an empty destination
                // list there are no rows, so DispNo stays unset.
                foreach (DObjSetsubiIfcFileWork meisai in setsubiIfcWork.Where(x => x.KariUchiwakeNo == uchiwake.Key))
                {
                    meisai.DispNo = disp;
                    disp ++;
                }
            }
        }
        #endregion

        #region データ取込内訳生成
        /// <summary>
        /// データ取込内訳生成
        /// </summary>
        private void setDataUchiwake(int? tekiyoKaishiKbn)
        {
            //内訳明細項目
            torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            //取込適用開始区分
            torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();

            // seqUchiwakeNo is the next free breakdown number across all three levels, starting at
            // 1, while dispUchiwakeNo numbers only the top-level rows.
            Int64? seqUchiwakeNo = 1;
            int? dispUchiwakeNo = 1;
            // These hold the number of the current data-class row and the current Seko row, used
            // as OYA_UCHIWAKE_NO by the level below.
            Int64? seqOyaUchiwakeNo;
            Int64? seqOyaUchiwakeNoYoto;
            // dispKoyUchiwakeNo numbers Seko rows within a class and seqDetailNo numbers Yoto rows
            // within a Seko; both restart at 1 under each parent.
            int? dispKoyUchiwakeNo;
            // The grouping below orders data classes by descending position in {H, K, D, P, E},
            // which puts E, P, D, K, H first in that order and any other code, including null,
            // last because IndexOf returns -1.
            int? seqDetailNo;

            //データ区分ごとでGroup byかつ、並び替え
            var dtIfcGroupingList = setsubiIfcWork.GroupBy(x => x.DataClass).OrderByDescending(x => Array.IndexOf(new string[] { DATA_CLASS_H, DATA_CLASS_K, DATA_CLASS_D, DATA_CLASS_P, DATA_CLASS_E }, x.Key));

            //親内訳
            foreach (var dataClass in dtIfcGroupingList)
            {
                //取込先に存在している数だけマスターの取込を行う
                foreach (VmCheckList torikomi in torikomisakiList)
                {
                    // Each breakdown row is repeated once per destination; the copies share one
                    // UCHIWAKE_NO and differ only in MOTO_TEI_KBN. With an empty destination list
                    // no rows are made, but the numbers still advance.
                    Int32 torikomisakiMotoTei = torikomi.HanyoMeishoKbn.Value;

                    //-------------------------------
                    // 親内訳
                    //-------------------------------
                    UdtDataTorikomiUchiwakeDetail dataUchiwakeDetail = new UdtDataTorikomiUchiwakeDetail();
                    //内訳NO
                    dataUchiwakeDetail.UCHIWAKE_NO = seqUchiwakeNo;

                    //物件NO
                    dataUchiwakeDetail.BUKEN_NO = torikomiSetei.BUKEN_NO;

                    //表示順番号
                    dataUchiwakeDetail.DISP_NO = dispUchiwakeNo;

                    //取込先マスター元帳区分
                    dataUchiwakeDetail.MOTO_TEI_KBN = torikomisakiMotoTei;

                    //内訳属性種別
                    dataUchiwakeDetail.UCHIWAKE_ZOKUSEI_KBN = 0;
                    // Top-level and Seko rows get UCHIWAKE_SHUBETSU_KBN 3 and
                    // UCHIWAKE_KIN_UCHI_KBN 3, while Yoto rows get 0 and 7; these codes are
                    // written as they stand.
                    dataUchiwakeDetail.UCHIWAKE_SHUBETSU_KBN = 3;

                    //内訳コメント
                    dataUchiwakeDetail.UCHIWAKE_COMMENT = dataClass.Key;

                    //内訳名
                    switch (dataClass.Key)
                    {
                        // A known DataClass code gets a fixed name and any other code gets FUMEI,
                        // while UCHIWAKE_COMMENT keeps the raw code, which is null for an
                        // unclassified group.
                        case DATA_CLASS_D:
                            dataUchiwakeDetail.UCHIWAKE_NM = DAKUTO;
                            break;
                        case DATA_CLASS_P:
                            dataUchiwakeDetail.UCHIWAKE_NM = HAIKAN;
                            break;
                        case DATA_CLASS_E:
                            dataUchiwakeDetail.UCHIWAKE_NM = DENKI;
                            break;
                        case DATA_CLASS_K:
                            dataUchiwakeDetail.UCHIWAKE_NM = KIKI;
                            break;
                        case DATA_CLASS_H:
                            dataUchiwakeDetail.UCHIWAKE_NM = KUCHO_KIKI;
                            break;
                        default:
                            dataUchiwakeDetail.UCHIWAKE_NM = FUMEI;
                            break;
                    }
                    //単位名
                    dataUchiwakeDetail.TANI_NM = TANI_SHIKI;
                    //内訳数
                    dataUchiwakeDetail.UCHIWAKE_SU = 1;
                    //内訳数率
                    dataUchiwakeDetail.UCHIWAKE_SU_RT = 1;
                    //内訳単価率
                    dataUchiwakeDetail.UCHIWAKE_TN_RT = 1;
                    //関係切離区分
                    dataUchiwakeDetail.KANKEIGIRI_FLG = false;
                    //内訳属性内訳数内訳区分
                    dataUchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = 0;
                    //内訳属性内訳金額内訳区分
                    dataUchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN = 3;
                    //適用開始区分
                    dataUchiwakeDetail.TEKIYO_KAISHI_KBN = tekiyoKaishiKbn;
                    //消費税端数処理フラグ
                    dataUchiwakeDetail.SHOHIZEI_FLG = false;

                    torikomiUchiwakeDetail.Add(dataUchiwakeDetail);
                }

                //-------------------------------
                // 子内訳1
                //-------------------------------
                //次の内訳採番
                seqOyaUchiwakeNo = seqUchiwakeNo;
                // The class row's number becomes the parent of its Seko rows before the counter
                // moves on. Example: with class D holding Seko A with Yoto X and Y, D is 1, A is 2
                // with parent 1, X is 3 and Y is 4 with parent 2, and the next class starts at 5.
                seqUchiwakeNo = seqUchiwakeNo + 1;
                dispUchiwakeNo = dispUchiwakeNo + 1;

                //親が同じの番号
                dispKoyUchiwakeNo = 1;

                //DataClass+施工でGroup by
                var dtIfcGroupingListKojunn = setsubiIfcWork.Where(x => x.DataClass == dataClass.Key).GroupBy(y => y.Seko);

                // Seko groups come only from items of this class, so the same Seko value under two
                // classes gives two separate rows.
                foreach (var seko in dtIfcGroupingListKojunn)
                {
                    //取込先に存在している数だけマスターの取込を行う
                    foreach (VmCheckList torikomi in torikomisakiList)
                    {
                        Int32 torikomisakiMotoTeiKoy = torikomi.HanyoMeishoKbn.Value;
                        //-------------------------------
                        // 子内訳
                        //-------------------------------
                        UdtDataTorikomiUchiwakeDetail dataUchiwakeDetailKoy = new UdtDataTorikomiUchiwakeDetail();
                        //内訳NO
                        dataUchiwakeDetailKoy.UCHIWAKE_NO = seqUchiwakeNo;
                        //親内訳NO
                        dataUchiwakeDetailKoy.OYA_UCHIWAKE_NO = seqOyaUchiwakeNo;

                        //物件NO
                        dataUchiwakeDetailKoy.BUKEN_NO = torikomiSetei.BUKEN_NO;

                        //表示順番号
                        dataUchiwakeDetailKoy.DISP_NO = dispKoyUchiwakeNo;

                        //取込先マスター元帳区分
                        dataUchiwakeDetailKoy.MOTO_TEI_KBN = torikomisakiMotoTeiKoy;

                        //内訳属性種別
                        dataUchiwakeDetailKoy.UCHIWAKE_ZOKUSEI_KBN = 0;
                        dataUchiwakeDetailKoy.UCHIWAKE_SHUBETSU_KBN = 3;

                        //内訳コメント
                        dataUchiwakeDetailKoy.UCHIWAKE_COMMENT = dataClass.Key;
                        
                        //内訳名
                        if(string.IsNullOrEmpty(seko.Key))
                        {
                            // A null or empty Seko is named FUMEI, but the raw key is kept for the
                            // Yoto filter below, so null and empty Seko still form separate
                            // groups.
                            dataUchiwakeDetailKoy.UCHIWAKE_NM = FUMEI;
                        }
                        else
                        {
                            dataUchiwakeDetailKoy.UCHIWAKE_NM = seko.Key;
                        }

                        //単位名
                        dataUchiwakeDetailKoy.TANI_NM = TANI_SHIKI;
                        //内訳数
                        dataUchiwakeDetailKoy.UCHIWAKE_SU = 1;
                        //内訳数率
                        dataUchiwakeDetailKoy.UCHIWAKE_SU_RT = 1;
                        //内訳単価率
                        dataUchiwakeDetailKoy.UCHIWAKE_TN_RT = 1;
                        //関係切離区分
                        dataUchiwakeDetailKoy.KANKEIGIRI_FLG = false;
                        //内訳属性内訳数内訳区分
                        dataUchiwakeDetailKoy.UCHIWAKE_SU_UCHI_KBN = 0;
                        //内訳属性内訳金額内訳区分
                        dataUchiwakeDetailKoy.UCHIWAKE_KIN_UCHI_KBN = 3;
                        //適用開始区分
                        dataUchiwakeDetailKoy.TEKIYO_KAISHI_KBN = tekiyoKaishiKbn;
                        //消費税端数処理フラグ
                        dataUchiwakeDetailKoy.SHOHIZEI_FLG = false;

                        torikomiUchiwakeDetail.Add(dataUchiwakeDetailKoy);
                    }


                    //-------------------------------
                    // 子内訳2
                    //-------------------------------
                    //次の内訳採番
                    seqOyaUchiwakeNoYoto = seqUchiwakeNo;
                    // The Seko row's number becomes the parent of its Yoto rows, and then the
                    // counter and the Seko display number advance.
                    seqUchiwakeNo = seqUchiwakeNo + 1;
                    dispKoyUchiwakeNo = dispKoyUchiwakeNo + 1;

                    //親が同じの番号
                    seqDetailNo = 1;

                    //DataClass+施工+用途でGroup by
                    var dtIfcGroupingListYoto = setsubiIfcWork.Where(x => x.DataClass == dataClass.Key && x.Seko == seko.Key).GroupBy(y => y.Yoto);

                    // Items of this class and Seko are grouped by Yoto; the string equality used
                    // in the filter also matches when both values are null.
                    foreach (var yoto in dtIfcGroupingListYoto)
                    {
                        //取込先に存在している数だけマスターの取込を行う
                        foreach (VmCheckList torikomi in torikomisakiList)
                        {
                            Int32 torikomisakiMotoTeiDetail = torikomi.HanyoMeishoKbn.Value;
                            //-------------------------------
                            // 子内訳
                            //-------------------------------
                            UdtDataTorikomiUchiwakeDetail dataUchiwakeDetailYoto = new UdtDataTorikomiUchiwakeDetail();
                            //内訳NO
                            dataUchiwakeDetailYoto.UCHIWAKE_NO = seqUchiwakeNo;
                            //親内訳NO
                            dataUchiwakeDetailYoto.OYA_UCHIWAKE_NO = seqOyaUchiwakeNoYoto;

                            //物件NO
                            dataUchiwakeDetailYoto.BUKEN_NO = torikomiSetei.BUKEN_NO;

                            //表示順番号
                            dataUchiwakeDetailYoto.DISP_NO = seqDetailNo;

                            //取込先マスター元帳区分
                            dataUchiwakeDetailYoto.MOTO_TEI_KBN = torikomisakiMotoTeiDetail;

                            //内訳属性種別
                            dataUchiwakeDetailYoto.UCHIWAKE_ZOKUSEI_KBN = 0;

                            //内訳属性
                            dataUchiwakeDetailYoto.UCHIWAKE_SHUBETSU_KBN = 0;

                            //内訳コメント
                            dataUchiwakeDetailYoto.UCHIWAKE_COMMENT = dataClass.Key;

                            //内訳名
                            if (string.IsNullOrEmpty(yoto.Key))
                            {
                                // As with Seko, a null or empty Yoto gets FUMEI, and null and
                                // empty values remain separate rows.
                                dataUchiwakeDetailYoto.UCHIWAKE_NM = FUMEI;
                            }
                            else
                            {
                                dataUchiwakeDetailYoto.UCHIWAKE_NM = yoto.Key;
                            }
                            //単位名
                            dataUchiwakeDetailYoto.TANI_NM = TANI_SHIKI;
                            //内訳数
                            dataUchiwakeDetailYoto.UCHIWAKE_SU = 1;
                            //内訳数率
                            dataUchiwakeDetailYoto.UCHIWAKE_SU_RT = 1;
                            //内訳単価率
                            dataUchiwakeDetailYoto.UCHIWAKE_TN_RT = 1;
                            //関係切離区分
                            dataUchiwakeDetailYoto.KANKEIGIRI_FLG = false;
                            //内訳属性内訳数内訳区分
                            dataUchiwakeDetailYoto.UCHIWAKE_SU_UCHI_KBN = 0;
                            //内訳属性内訳金額内訳区分
                            dataUchiwakeDetailYoto.UCHIWAKE_KIN_UCHI_KBN = 7;
                            //適用開始区分
                            dataUchiwakeDetailYoto.TEKIYO_KAISHI_KBN = tekiyoKaishiKbn;
                            //消費税端数処理フラグ
                            dataUchiwakeDetailYoto.SHOHIZEI_FLG = false;

                            torikomiUchiwakeDetail.Add(dataUchiwakeDetailYoto);
                        }

                        // Each item is tagged with its Yoto row's number.
                        // setUchiwakeMeisaiHyojijunNo relies on this tag, and it is written into
                        // the same objects that are later serialized to Meisai.bin.
                        foreach (DObjSetsubiIfcFileWork meisai in yoto)
                        {
                            meisai.KariUchiwakeNo = seqUchiwakeNo;
                        }

                        //次の内訳採番
                        seqUchiwakeNo = seqUchiwakeNo + 1;
                        // The counter advances after every Yoto row, so the next Yoto, Seko or
                        // class row always gets an unused number.
                        seqDetailNo = seqDetailNo + 1;
                    }
                }
            }
        }
        #endregion
    }
}
