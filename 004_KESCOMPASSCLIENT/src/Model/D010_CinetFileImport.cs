/*
 * Holds the fixed layout data and the shared state for importing C-MOS files, as part of a partial
 * class that implements ID000_FileImporter. The constructor builds its lookup tables once. These
 * are V1 item descriptors (tag, maximum length, multi-byte flag) for the header and detail
 * records, the 20-field V2 tab layout with index and length, and two name sets. The sets choose
 * which V2 properties get a character-length check and which must not be empty. The private
 * properties carry settings, parsed V1/V2 work records, imported rows and errors as instance
 * state, so calls on the same instance share them.
 */
using System.Collections.Generic;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    ///     C-MOS取込処理
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        #region  定数

        /// <summary>
        /// The four extension constants keep their leading period and come only as exact lower-case
        /// and upper-case pairs. A mixed spelling such as ".Cii" or ".Dat" is a different string
        /// and equals none of them.
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_CII_LOWER = ".cii";
        private const string EXTENSION_WITH_PERIOD_CII_UPPER = ".CII";
        /// <summary>
        /// The .dat pair mirrors the .cii pair above, one constant for each case.
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_DAT_LOWER = ".dat";
        private const string EXTENSION_WITH_PERIOD_DAT_UPPER = ".DAT";

        /// <summary>
        ///     エンコーディング設定
        /// </summary>
        private const string JIS = "iso-2022-jp";

        /// <summary>
        ///     ブロックサイズの設定
        /// </summary>
        private const int BLOCK_SIZE = 251;

        /// <summary>
        ///     区切り文字（CII　9 “0X39”）
        /// </summary>
        private const int KUGIRI_MOJI_9_0X39 = 57;

        /// <summary>
        ///     V1形式判定用マイプランID[1]
        /// </summary>
        private const int V1_MODE_HANTEI_INDEX1 = 258;

        /// <summary>
        ///     V1形式判定用マイプランID[2]
        /// </summary>
        private const int V1_MODE_HANTEI_INDEX2 = 259;

        /// <summary>
        ///     V1形式判定用マイプランID[1]と[2]の値
        /// </summary>
        private const int V1_MODE_HANTEI_VALUE_0X80 = 128;

        /// <summary>
        ///     単 縮（V1形式の単縮判定処理で使用）
        /// </summary>
        private const int V1_MODE_TANSHUKU_9 = 9;

        /// <summary>
        ///     単 拡（V1形式の単拡判定処理）
        /// </summary>
        private const int V1_MODE_KAKUCHO_17 = 17;

        /// <summary>
        ///     ひな型業者レコード終了コード (0xFA)
        /// </summary>
        private const int KAGAMI_END_0XFA = 250;

        /// <summary>
        ///     書式設定レコード開始コード (0xF0)
        /// </summary>
        private const int TFD_START_0XF0 = 240;

        /// <summary>
        ///     書式設定レコードでHex値出力時の書式
        /// </summary>
        private const string FORMAT_HEX = "X";

        /// <summary>
        ///     書式設定レコードでHex値出力時の書式指定(0で不足する桁数分を埋める)
        /// </summary>
        private const char CHAR_PAD_HEX = '0';

        /// <summary>
        ///     明細終了コード(マルチ0xFC)
        /// </summary>
        private const int MULTI_MEISAI_END_0XFC = 252;

        /// <summary>
        ///     明細終了コード(単0xFB)
        /// </summary>
        private const int MEISAI_END_0XFB = 251;

        /// <summary>
        ///     エラーチェック用（文字列長を計算オーバー時の返却値）
        /// </summary>
        private const int ERR_CHECK_STR_LEN = -1;

        //属性コード
        private const string ZOKUSEI_CODE_0 = "0";
        /// <summary>
        /// The attribute codes are one-character strings, not integers. This matches the
        /// one-character limit the constructor gives the detail attribute code (tag 1288 in V1,
        /// index 1 in V2). Because they are text, a value carrying padding such as " 1" or "01"
        /// equals none of ZOKUSEI_CODE_0 through ZOKUSEI_CODE_5.
        /// </summary>
        private const string ZOKUSEI_CODE_1 = "1";
        private const string ZOKUSEI_CODE_2 = "2";
        private const string ZOKUSEI_CODE_3 = "3";
        private const string ZOKUSEI_CODE_4 = "4";
        private const string ZOKUSEI_CODE_5 = "5";

        /// <summary>
        ///     内訳区分追加処理用
        /// </summary>
        private const int UCHI_MEI_KBN_9 = 9;

        /// <summary>
        ///     工種別
        /// </summary>
        private const int HOJOMEISAI_CD_0 = 0;

        /// <summary>
        ///     工種
        /// </summary>
        private const int HOJOMEISAI_CD_1 = 1;

        /// <summary>
        ///     摘要
        /// </summary>
        private const int HOJOMEISAI_CD_49 = 49;

        /// <summary>
        ///     共通仮設率
        /// </summary>
        private const int HOJOMEISAI_CD_80 = 80;

        /// <summary>
        ///     現場管理費
        /// </summary>
        private const int HOJOMEISAI_CD_89 = 89;

        /// <summary>
        ///     一般管理費等
        /// </summary>
        private const int HOJOMEISAI_CD_90 = 90;

        /// <summary>
        ///     建設機械
        /// </summary>
        private const int KENSETSU_SHIKIZAI_CD_981 = 981;

        /// <summary>
        ///     階層番号
        /// </summary>
        private const string KAISO_NO = "Kaiso_No";

        /// <summary>
        ///     明細コードの最大長
        /// </summary>
        private const int MEISAI_CD_MAX_LENGTH = 50;

        #endregion

        #region フィールド

        /// <summary>
        ///     V1形式情報 キャスト前
        /// </summary>
        private readonly IReadOnlyCollection<typeCinetV1ItemInfo> _cinetV1ItemInfoCollectionKagami;

        /// <summary>
        ///     V1形式情報 キャスト前
        /// </summary>
        private readonly IReadOnlyCollection<typeCinetV1ItemInfo> _cinetV1ItemInfoCollectionMeisai;

        /// <summary>
        ///     シフトインの漢字コードを設定
        /// </summary>
        private readonly byte[] SHIFT_IN_CD;

        /// <summary>
        ///     V2レコードを立てずにV1レコードに計数項目の再設定を行う為に使用 キャスト前
        /// </summary>
        private readonly IReadOnlyList<D000_FileImportCommon.typeRecordItemInfo> _cinetV2RecordItemInfo;

        /// <summary>
        ///     V2比較用データリスト(文字サイズ)
        /// </summary>
        private readonly IReadOnlyCollection<string> _cinetV2StringLengthCollection;

        /// <summary>
        ///     V2比較用データリスト(ブランクチェック)
        /// </summary>
        private readonly IReadOnlyCollection<string> _cinetV2NotEmptyCollection;

        /// <summary>
        ///     R-KICSV:明細摘要行から拡張項目対照表を参照するデータ（欄X）取得用
        /// </summary>
        private readonly string[] _exCollec;

        #endregion

        #region コンストラクタ

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        public D010_CinetFileImport()
        {
            // 該当プロパティ名のリスト
            var kagamiDummy = new DObjCinetFileKagamiV1();
            // v1Dummy and v2Dummy, like kagamiDummy, appear only inside the lambdas passed to
            // CommonUtility.GetPropertyName. Each table therefore names a property of
            // DObjCinetFileWorkV1, DObjCinetFileWorkV2 or DObjCinetFileKagamiV1 through a typed
            // member expression rather than a string literal, so the names stay tied to those
            // classes.
            var v1Dummy = new DObjCinetFileWorkV1();
            // v2Dummy feeds three tables: the V2 layout and both name sets. Every property named
            // in the length set (8 names) and the not-empty set (3 names) also has an entry in the
            // layout. A property added to a set without a layout entry would have no column index
            // to be read from.
            var v2Dummy = new DObjCinetFileWorkV2();

            // The 3 bytes (ESC $ B) that the export cuts from the front of each iso-2022-jp item.
            this.SHIFT_IN_CD = new byte[] { 0x1B, 0x24, 0x42 };

            // V1: the tag is the item number the export writes in front of the item (0x04B0 = 1200),
            // the length the width it writes or its character limit for the item (120/120/60).
            this._cinetV1ItemInfoCollectionKagami = new[]
            {
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_2_JOHO_KBN_CD, PropertyName = CommonUtility.GetPropertyName(() => kagamiDummy.CIN_2_JOHOKBN_CD), Tag = 2, MaxLength = 4 },
            };
            // The detail descriptors list eleven items, starting with 1288, 1200, 1289. V2 puts
            // 1200 at index 0 and 1288 at index 1, so the two tables do not share an order, and
            // each must follow its own record format. Name, specification and remark appear once
            // here (120/120/60) but twice each in V2, for example HINMEI_NM_1 and _2 at 54 each.
            // IsMultiByte marks just those three plus the unit. The detail code takes
            // MEISAI_CD_MAX_LENGTH (50) both here and at V2 index 0, so changing that constant
            // moves both limits.
            this._cinetV1ItemInfoCollectionMeisai = new[]
            {
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1288_MEISAI_ZOKUSEI_CD, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1288_MEISAI_ZOKUSEI_CD), Tag = 1288, MaxLength = 1 },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1200_MEISAI_CD, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1200_MEISAI_CD), Tag = 1200, MaxLength = MEISAI_CD_MAX_LENGTH },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1289_HOJO_MEISAI_CD, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1289_HOJO_MEISAI_CD), Tag = 1289, MaxLength = 2 },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1279_KENSETSU_SHIKIZAI_CD, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1279_KENSETSU_SHIKIZAI_CD), Tag = 1279, MaxLength = 40 },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1213_HINMEI_NM, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1213_HINMEI_NM), Tag = 1213, MaxLength = 120, IsMultiByte = true },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM), Tag = 1214, MaxLength = 120, IsMultiByte = true },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1218_MEISAI_SU, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1218_MEISAI_SU), Tag = 1218, MaxLength = 9 },
                // No writer limits the unit: it takes the readers' 1024-byte limit for text items.
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1219_MEISAI_SU_TANI, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1219_MEISAI_SU_TANI), Tag = 1219, MaxLength = 1024, IsMultiByte = true },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1222_TANKA, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1222_TANKA), Tag = 1222, MaxLength = 12 },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1223_MEISAI_KG, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1223_MEISAI_KG), Tag = 1223, MaxLength = 14 },
                new typeCinetV1ItemInfo { LogicalName = Resource.Display.CIN_1251_MEISAIBETSU_BIKO, PropertyName = CommonUtility.GetPropertyName(() => v1Dummy.CIN_1251_MEISAIBETSU_BIKO), Tag = 1251, MaxLength = 60, IsMultiByte = true },
            };

            // V2: the 20 tab-separated fields in the order the export writes them; a field it always
            // leaves empty has no property and no length. Name, specification and remark take its V2
            // character limits (54/66/16), the numbers the widths of the same items in V1.
            this._cinetV2RecordItemInfo = new[]
            {
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1200_MEISAI_CD, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1200_MEISAI_CD), Index = 0, Length = MEISAI_CD_MAX_LENGTH },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1288_MEISAI_ZOKUSEI_CD, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1288_MEISAI_ZOKUSEI_CD), Index = 1, Length = 1 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1289_HOJO_MEISAI_CD, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1289_HOJO_MEISAI_CD), Index = 2, Length = 2 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "摘要補足コード", Index = 3 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "海外積算コード", Index = 4 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "管理区分", Index = 5 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "バーコード", Index = 6 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "公団コード", Index = 7 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1213_HINMEI_NM_1, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1213_HINMEI_NM_1), Index = 8, Length = 54 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1), Index = 9, Length = 66 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1213_HINMEI_NM_2, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1213_HINMEI_NM_2), Index = 10, Length = 54 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2), Index = 11, Length = 66 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "図番", Index = 12 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1218_MEISAI_SU, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1218_MEISAI_SU), Index = 13, Length = 9 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1219_MEISAI_SU_TANI, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1219_MEISAI_SU_TANI), Index = 14, Length = 1024 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1222_TANKA, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1222_TANKA), Index = 15, Length = 12 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1223_MEISAI_KG, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1223_MEISAI_KG), Index = 16, Length = 14 },
                new D000_FileImportCommon.typeRecordItemInfo { Name = "金額(外貨)コード", Index = 17 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1251_MEISAIBETSU_BIKO_1, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1251_MEISAIBETSU_BIKO_1), Index = 18, Length = 16 },
                new D000_FileImportCommon.typeRecordItemInfo { LogicalName = Resource.Display.CIN_1251_MEISAIBETSU_BIKO_2, Name = CommonUtility.GetPropertyName(() => v2Dummy.CIN_1251_MEISAIBETSU_BIKO_2), Index = 19, Length = 16 },
            };

            // Text items count characters; the codes the reader parses as integers and the numbers count bytes.
            this._cinetV2StringLengthCollection = new[]
            {
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1200_MEISAI_CD),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1213_HINMEI_NM_1),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1213_HINMEI_NM_2),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1219_MEISAI_SU_TANI),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1251_MEISAIBETSU_BIKO_1),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1251_MEISAIBETSU_BIKO_2),
            };

            // The three codes V1 requires of every record.
            this._cinetV2NotEmptyCollection = new[]
            {
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1288_MEISAI_ZOKUSEI_CD),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1200_MEISAI_CD),
                CommonUtility.GetPropertyName(() => v2Dummy.CIN_1289_HOJO_MEISAI_CD),
            };
        }

        #endregion

        #region プロパティ

        /// <summary>
        ///     取込設定
        /// </summary>
        private UdtDataTorikomiSeteiPrm torikomiSetei { get; set; }

        /// <summary>
        ///     取込内訳データ（明細アイテム）
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail { get; set; }

        /// <summary>
        ///     取込内訳データ（摘要）
        /// </summary>
        private IList<UdtDataTorikomiUchiwakeTekiyo> torikomiUchiwakeTekiyo { get; set; }

        /// <summary>
        ///     取込見積データ（明細アイテム）
        /// </summary>
        private IList<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail { get; set; }

        /// <summary>
        ///     取込見積データ（摘要）
        /// </summary>
        private IList<UdtDataTorikomiMeisaiTekiyo> torikomiMeisaiTekiyo { get; set; }

        /// <summary>
        ///     エラーリスト
        /// </summary>
        private IList<VmImportErrorList> importErrorList { get; set; }

        /// <summary>
        ///     チェックリスト
        /// </summary>
        private IEnumerable<VmCheckList> torikomisakiList { get; set; }

        /// <summary>
        ///     鏡データ
        /// </summary>
        private DObjCinetFileKagamiV1 cinetKagami1 { get; set; }

        /// <summary>
        ///     各種データ
        /// </summary>
        private List<DObjCinetFileWorkV1> cinetWork1 { get; set; }

        /// <summary>
        ///     各種データ
        /// </summary>
        private IList<DObjCinetFileWorkV2> cinetWork2 { get; set; }

        /// <summary>
        ///     単価・4捨5入の初期値
        /// </summary>
        private string defaultHasuChoseiCd { get; set; }

        /// <summary>
        ///     金額・4捨5入の初期値
        /// </summary>
        private string defaultKinHasuChoseiCd { get; set; }

        /// <summary>
        /// 小計行を取込対象外とする設定
        /// </summary>
        public bool NotImportSubtotalRow { get; set; }
        #endregion

    }
}
