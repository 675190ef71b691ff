using System.Collections.Generic;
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
        /// Only the all-lowercase and all-uppercase spellings are declared. With ordinary string
        /// equality, a mixed-case extension such as ".Cii" or ".Dat" matches neither constant.
        /// </summary>
        private const string EXTENSION_WITH_PERIOD_CII_LOWER = ".cii";
        private const string EXTENSION_WITH_PERIOD_CII_UPPER = ".CII";
        /// <summary>
        /// The .dat extension keeps the same lower/upper pairing as .cii, so any case handling
        /// added for one pair should be mirrored here.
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
        /// Attribute codes are held as strings, not integers, so matching is on exact text. A
        /// padded or zero-prefixed value such as " 1" or "01" will not equal these constants unless
        /// it is trimmed or normalised before the comparison.
        /// </summary>
        private const string ZOKUSEI_CODE_1 = "1";
        private const string ZOKUSEI_CODE_2 = "2";
        private const string ZOKUSEI_CODE_3 = "3";
        private const string ZOKUSEI_CODE_4 = "4";
        /// <summary>
        /// The declared codes run from "0" to "5" only. An attribute value outside that range has
        /// no constant here to match.
        /// </summary>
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
