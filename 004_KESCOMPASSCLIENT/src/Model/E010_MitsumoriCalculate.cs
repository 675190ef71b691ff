/*
 * Declares the data side of the partial class E010_MitsumoriCalculate and contains no calculation
 * logic. It holds an enum of calculation-source column kinds, mostly taken from CategoryConstant,
 * and private constants for batch-process numbers and full-width digit strings. It also holds one
 * instance flag, public dictionaries and sequences that callers assign before a calculation, and
 * two custom events alongside PropertyChanged. Members declared in other parts of the same partial
 * class share this state.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Windows;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.ComponentModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 計算元カラム区分 (計算式パターンの KEISANMOTO_COLUMN_KBN_1..3)。値は DataControl の
        /// DicNameUchiwake / DicNameMeisai のキーで、カテゴリ 2950 (内訳) と 2955 (明細) と同じく
        /// 行の詳細の項目が 0 から、行の基本の項目が 100 からの二つの帯に分かれる。getKeisanVal が
        /// 詳細から読む区分は下の帯、基本から読む区分は上の帯に、同じ順で並ぶ。
        /// 明細の基本の区分のうちカテゴリ 2955 の帯 (100..125) に入りきらないものは、対応する列がない。
        /// </summary>
        public enum KEISANMOTO_COLUMN_KBN : int
        {
            /// <summary>
            /// The lower band starts here, and its first seven entries use constants without the
            /// MEISAI prefix. Each entry takes its value from a named constant instead of a
            /// literal, so the numbers stay in step with the category keys defined in
            /// CategoryConstant.
            /// </summary>
            KINGAKU_KIHON = CategoryConstant.KEISANMOTO_COLUMN_KBN_0,
            SUURYOU_HYOUJI = CategoryConstant.KEISANMOTO_COLUMN_KBN_1,
            SUURYOU_BUSSITU = CategoryConstant.KEISANMOTO_COLUMN_KBN_2,
            JUNKAN_SUURYOU_SUGI = CategoryConstant.KEISANMOTO_COLUMN_KBN_3,
            SUURYOU_KEIKAKU = CategoryConstant.KEISANMOTO_COLUMN_KBN_4,
            SUURYOU_JISSEKI = CategoryConstant.KEISANMOTO_COLUMN_KBN_5,
            SUURYOU_SAGAKU = CategoryConstant.KEISANMOTO_COLUMN_KBN_6,
            /// <summary>
            /// From KOUJIKAISOU through KIHON_TANKA_JITSU the lower band switches to
            /// MEISAI-prefixed constants. The enum name therefore still tells which band an entry
            /// belongs to, while the constant name shows which constant group supplies its value.
            /// </summary>
            KOUJIKAISOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_7,
            COMMENTOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_8,
            DOUKONKEI = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_9,
            DOMAIN = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_10,
            KINGAKU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_11,
            KATA = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_12,
            SAGAKU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_13,
            TANKI_SHIYOURYOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_14,
            KIHON_TANKA_JITSU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_15,
            /// <summary>
            /// The upper band begins here, and as in the lower band its first entries use constants
            /// without the MEISAI prefix. KEISANMOTO_COLUMN_KBN_100 must stay the first value of
            /// that band, because the class summary says lookups rely on the two bands keeping the
            /// same order.
            /// </summary>
            EDIT_NO = CategoryConstant.KEISANMOTO_COLUMN_KBN_100,
            CHECK_FLG = CategoryConstant.KEISANMOTO_COLUMN_KBN_101,
            UCHIWAKE_NO = CategoryConstant.KEISANMOTO_COLUMN_KBN_102,
            YOSAN_NO = CategoryConstant.KEISANMOTO_COLUMN_KBN_103,
            YOSAN_MEIMOKU = CategoryConstant.KEISANMOTO_COLUMN_KBN_104,
            KEIKAKU_MEISHOU = CategoryConstant.KEISANMOTO_COLUMN_KBN_105,
            KEIKAKU_TANKA = CategoryConstant.KEISANMOTO_COLUMN_KBN_106,
            KEIKAKU_BUKKA_TANKA = CategoryConstant.KEISANMOTO_COLUMN_KBN_107,
            /// <summary>
            /// From MEISAI_NO through BIKOU_5 the upper band again uses MEISAI-prefixed constants.
            /// Any new entry placed here needs a matching constant, or the enum will no longer line
            /// up with the category keys.
            /// </summary>
            MEISAI_NO = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_108,
            KOUJI_KUBUN_CD = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_109,
            GENBA_KAIGAI = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_110,
            ATENA_KAKUNIN_SHIYOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_111,
            TEKIYOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_112,
            ATENA = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_113,
            TANI_CD = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_114,
            SHIYOUKAISHI_HIDUKE = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_115,
            SHIYOUSHURYOU_HIDUKE = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_116,
            KIKAKU_KATA_NO = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_117,
            EXCELHAITOU = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_118,
            TANKA_TANI_CD = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_119,
            KEISANSHIKI_USED_FLG = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_120,
            BIKOU_1 = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_121,
            BIKOU_2 = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_122,
            BIKOU_3 = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_123,
            BIKOU_4 = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_124,
            BIKOU_5 = CategoryConstant.MEISAI_KEISANMOTO_COLUMN_KBN_125,
            /// <summary>
            /// From BIKOU_6 on, the values are literal integers that continue after BIKOU_5, which
            /// the summary places at the top of the 100..125 range (BIKOU_5 would be 125, BIKOU_6
            /// is 126). These literals must not equal any CategoryConstant value used above. C#
            /// accepts duplicate enum values, but the two names would then alias each other, and a
            /// switch listing both as case labels would not compile.
            /// </summary>
            BIKOU_6 = 126,
            BIKOU_7 = 127,
            BIKOU_8 = 128,
            BIKOU_9 = 129,
            BIKOU_10 = 130,
            BIKOU_11 = 131,
            BIKOU_12 = 132,
            BIKOU_13 = 133,
            BIKOU_14 = 134,
            BIKOU_15 = 135,
            BIKOU_16 = 136,
            BIKOU_17 = 137,
            BIKOU_18 = 138,
            BIKOU_19 = 139,
            BIKOU_20 = 140,
            /// <summary>
            /// KAIGAI_FLG and UTIWAKE_MEISAI_BIKOU_FLAG go on past BIKOU_20 as 141 and 142. Every
            /// member here has an explicit value, so inserting or reordering lines leaves the other
            /// numbers unchanged. A new member needs its own explicit, unused number.
            /// </summary>
            KAIGAI_FLG = 141,
            UTIWAKE_MEISAI_BIKOU_FLAG = 142,
        }

        #region const
        /// <summary>
        /// 一括処理実行番号:1101　データ取得（見積）
        /// </summary>
        private const int IKATSU_SHORI_NO_1101 = 1101;
        /// <summary>
        /// 一括処理実行番号:1103　数量変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1103 = 1103;
        /// <summary>
        /// 一括処理実行番号:1104　単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1104 = 1104;
        /// <summary>
        /// 一括処理実行番号:1105　粗利変更・粗利率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1105 = 1105;
        /// <summary>
        /// 一括処理実行番号:1107　工程変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1107 = 1107;
        /// <summary>
        /// 一括処理実行番号:1110　経費率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1110 = 1110;
        /// <summary>
        /// 一括処理実行番号:1111　歩掛率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1111 = 1111;
        /// <summary>
        /// 一括処理実行番号:1112　掛率変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1112 = 1112;
        /// <summary>
        /// 一括処理実行番号:1113　手間単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1113 = 1113;
        /// <summary>
        /// 一括処理実行番号:1114　掛率項目を使用して単価を作成
        /// </summary>
        private const int IKATSU_SHORI_NO_1114 = 1114;
        /// <summary>
        /// 一括処理実行番号:1121　採用単価変更
        /// </summary>
        private const int IKATSU_SHORI_NO_1121 = 1121;

        /// <summary>
        /// ゼロ（全角）
        /// </summary>
        private const string ZENKAKU_0 = "０";
        /// <summary>
        /// １（全角）
        /// </summary>
        private const string ZENKAKU_1 = "１";
        /// <summary>
        /// ２（全角）
        /// </summary>
        private const string ZENKAKU_2 = "２";
        /// <summary>
        /// ３（全角）
        /// </summary>
        private const string ZENKAKU_3 = "３";
        /// <summary>
        /// ４（全角）
        /// </summary>
        private const string ZENKAKU_4 = "４";
        /// <summary>
        /// ５（全角）
        /// </summary>
        private const string ZENKAKU_5 = "５";
        /// <summary>
        /// ６（全角）
        /// </summary>
        private const string ZENKAKU_6 = "６";
        /// <summary>
        /// ７（全角）
        /// </summary>
        private const string ZENKAKU_7 = "７";
        /// <summary>
        /// ８（全角）
        /// </summary>
        private const string ZENKAKU_8 = "８";
        /// <summary>
        /// ９（全角）
        /// </summary>
        private const string ZENKAKU_9 = "９";

        #endregion const

        #region　フィールド

        /// <summary>
        /// This flag is per-instance state that starts false on every new object. Nothing in this
        /// part of the class sets it, so its value depends only on code in the other parts of
        /// E010_MitsumoriCalculate.
        /// </summary>
        private bool DALRIVOBikoCalcFlg = false;

        /// <summary>
        /// 物件の元定区分ごとの総合計金額 (パネルがツリー取得時に設定する)
        /// </summary>
        public Dictionary<int?, decimal?> BukenKingaku { get; set; }

        /// <summary>
        /// 親内訳の元定区分ごとの倍数 (パネルが設定する)
        /// </summary>
        public Dictionary<int?, UdtUchiwakeMeisaiBaisu> OyaUchiwakeBaisu { get; set; }

        /// <summary>
        /// 変更前の元定区分ごとの金額 (パネルが設定する)
        /// </summary>
        public Dictionary<int?, E010_MitsumoriCommon.TotalKingaku> OldKingaku { get; set; }

        /// <summary>
        /// 読込時の明細基本 (パネルが設定する)
        /// </summary>
        public IEnumerable<UdtIOMeisaiInf> OriginalMeisaiKihon { get; set; }

        /// <summary>
        /// 読込時の明細詳細 (パネルが設定する)
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> OriginalMeisaiDetail { get; set; }

        #endregion

        #region　イベントハンドラ

        /// <summary>
        /// チェンジハンドラ（外注費）
        /// </summary>
        public event ChangeKaragyoHandler ChangeKaragyo;

        /// <summary>
        /// チェンジハンドラ（値）
        /// </summary>
        public event ChangeValueHandler ChangeValue;

        #endregion

        #region プロパティ

        /// <summary>
        /// プロパティ変更イベント
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }
}
