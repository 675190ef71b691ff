using System;
using System.IO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>
        /// ESCORT アップデーターの保管先フォルダ (プログラムのフォルダの Updater)
        /// </summary>
        public static readonly string LANRANOR_ESCORT_UPDATER_PLACE = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Updater");

        /// <summary>貼り付けで値を反映できなかった行があるか（貼り付け後に元に戻す）</summary>
        public static bool PASTE_FAIL_FLG_OPCD6;

        /// <summary>数量・単価・金額・単位のエラーメッセージを出すか（見積パネルが立てる）</summary>
        public static bool SURYO_MESSAGE_FLG;
        public static bool TANKA_MESSAGE_FLG;
        public static bool KG_MESSAGE_FLG;
        public static bool TANI_MESSAGE_FLG;

        /// <summary>一回の貼り付けでメッセージを一度だけ出すためのフラグ（貼り付け前に立てる）</summary>
        public static bool SURYO_ONECE_FLG;
        public static bool TANKA_ONECE_FLG;
        public static bool KG_ONECE_FLG;
        public static bool TANI_ONECE_FLG;

        /// <summary>種目が設定されていない行の貼り付けか</summary>
        public static bool SHUMOKU_NOTSET_FLG;

        /// <summary>科目細目ウィンドウで更新したか（見積入力の再読込に使う）</summary>
        public static bool UPDATE_KAMOKUSAIMOKU_WIN_FLG;

        /// <summary>現場経費率（見積書の段で基準額に掛ける率。0.1 なら 1.1 倍）</summary>
        public const decimal LANRANOR_GENBA_RT_OPCD_6 = 0.1m;

        /// <summary>現場経費率を足す施工オプションコード</summary>
        public const string LANRANOR_GENBA_OPCD_6 = "480";

        /// <summary>単位チェックに渡す汎用名称の分類番号（元訂区分の名称: 分類 3）</summary>
        public const int LANRANOR_TANI_MASTER_SYUBETSU_CD = 3;

        /// <summary>諸経費の細目コード</summary>
        public const string LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6 = "99";

        /// <summary>見積書の右フッター（Excel のページ番号コード。{0} にページのずれ "+2"・"-1" が入る）</summary>
        public const string LANRANOR_PAGEFOOTER_STR = "&P{0}";

        /// <summary>見積入力で最初に使う内訳の列表示パターン番号（どのファイルにも値がない）</summary>
        public const int LANRANOR_UCHIWAKE_COL_PATTERN_NO_OPCD6 = 1;

        /// <summary>見積入力で最初に使う内訳の列表示パターン名（どのファイルにも値がない）</summary>
        public const string LANRANOR_UCHIWAKE_COL_PATTERN_NM_OPCD6 = "内訳";

        /// <summary>
        /// 単位コードの省略値 (書式を兼ねる)
        /// The COMPASS import formats a numeric unit name with it (D060 GetTaniByName) to match
        /// TANI_CD, and unit codes are two digits padded with zeros (E010_MitsumoriCalculate pads
        /// "5" to "05"), so it is the two-digit zero code.
        /// </summary>
        public const string LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6 = "00";

        /// <summary>見積ヘッダーの見出し: 現場管理費前の合計（どのファイルにも値がない）</summary>
        public const string LANRANOR_GENBAKANRISUM_BEFOER_OPCD6 = "現場管理費前合計";

        /// <summary>見積ヘッダーの見出し: 現場管理費（どのファイルにも値がない）</summary>
        public const string LANRANOR_GENBAKANRI_OPCD6 = "現場管理費";

        /// <summary>見積ヘッダーの見出し: 現場管理費込みの総合計（どのファイルにも値がない）</summary>
        public const string LANRANOR_SOGOKEI_GENBAKANRISUM_OPCD6 = "現場管理費込総合計";

        /// <summary>見積ヘッダーの見出し: 損益額（どのファイルにも値がない）</summary>
        public const string LANRANOR_SONEKIGAKU_OPCD6 = "損益額";

        /// <summary>見積ヘッダーの見出し: 損益率（どのファイルにも値がない）</summary>
        public const string LANRANOR_SONEKIRITSU_OPCD6 = "損益率";
    }
}
