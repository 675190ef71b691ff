namespace K_ESCOMPASS_CLIENT.View
{
    using K_ESCOMPASS_CLIENT.Model;
    using System.Windows;

    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region 定数

        // 対象項目の定数
        /// <summary>
        /// 対象項目コレクションの列名
        /// </summary>
        private const string KENSAKU_TAISHO = "KENSAKU_TAISHO";

        /// <summary>
        /// 元データの削除区分
        /// </summary>
        private const string MOTO_TEI_KBN = "MOTO_TEI_KBN";

        // 開始日
        private const string FROM = "FROM";

        // 終了日
        private const string TO = "TO";

        // 検索文字定数
        /// <summary>
        /// 同じ
        /// </summary>
        private const int SEARCH_MOJI_0 = 0;

        /// <summary>
        /// 含む
        /// </summary>
        private const int SEARCH_MOJI_1 = 1;

        /// <summary>
        /// 始まる
        /// </summary>
        private const int SEARCH_MOJI_8 = 8;

        /// <summary>
        /// 含まない
        /// </summary>
        private const int SEARCH_MOJI_9 = 9;

        /// <summary>
        /// 終わる
        /// </summary>
        private const int SEARCH_MOJI_10 = 10;

        /// <summary>
        /// 正規表現
        /// </summary>
        private const int SEARCH_MOJI_11 = 11;

        // 共通
        /// <summary>
        /// 部位グリッド
        /// </summary>
        private const string BUI_NM = "BUI_NM";

        /// <summary>
        /// 名称グリッド
        /// </summary>
        private const string MEISHO_NM = "MEISHO_NM";

        /// <summary>
        /// 摘要グリッド
        /// </summary>
        private const string TEKIYO_NM = "TEKIYO_NM";

        /// <summary>
        /// 数量グリッド
        /// </summary>
        private const string SURYO_NM = "SURYO_NM";

        /// <summary>
        /// 単位グリッド
        /// </summary>
        private const string TANI_NM = "TANI_NM";

        /// <summary>
        /// 単価グリッド
        /// </summary>
        private const string TANKA_NM = "TANKA_NM";

        /// <summary>
        /// 金額グリッド
        /// </summary>
        private const string KINGAKU_NM = "KINGAKU_NM";

        /// <summary>
        /// 備考グリッド
        /// </summary>
        private const string BIKO = "BIKO";

        /// <summary>
        /// 規格グリッド
        /// </summary>
        private const string KIGO_NM = "KIGO_NM";

        /// <summary>
        /// メーカーグリッド
        /// </summary>
        private const string MAKER_NM = "MAKER_NM";

        /// <summary>
        /// コメント
        /// </summary>
        private const string UCHIWAKE_COMMENT = "UCHIWAKE_COMMENT";

        /// <summary>
        /// コメント
        /// </summary>
        private const string MEISAI_COMMENT = "MEISAI_COMMENT";

        /// <summary>
        /// 仕訳
        /// </summary>
        private const string UCHIWAKE_SHIWAKE = "UCHIWAKE_SHIWAKE";

        /// <summary>
        /// 仕訳
        /// </summary>
        private const string MEISAI_SHIWAKE = "MEISAI_SHIWAKE";

        /// <summary>
        /// 科目名称グリッド
        /// </summary>
        private const string KAMOKU_NM = "KAMOKU_NM";

        /// <summary>
        /// 細目名称グリッド
        /// </summary>
        private const string SAIMOKU_NM = "SAIMOKU_NM";

        // その他名称
        /// <summary>
        /// ユーザーコード1
        /// </summary>
        private const string USER_CODE1_TXT = "USER_CODE1_TXT";

        /// <summary>
        /// ユーザーコード2
        /// </summary>
        private const string USER_CODE2_TXT = "USER_CODE2_TXT";

        /// <summary>
        /// ユーザーコード3
        /// </summary>
        private const string USER_CODE3_TXT = "USER_CODE3_TXT";

        /// <summary>
        /// ユーザーコード4
        /// </summary>
        private const string USER_CODE4_TXT = "USER_CODE4_TXT";

        /// <summary>
        /// ユーザーコード5
        /// </summary>
        private const string USER_CODE5_TXT = "USER_CODE5_TXT";

        /// <summary>
        /// 部位コード
        /// </summary>
        private const string BUI_CD = "BUI_CD";

        /// <summary>
        /// 名称コード
        /// </summary>
        private const string MEISHO_CD = "MEISHO_CD";

        /// <summary>
        /// 摘要コード
        /// </summary>
        private const string TEKIYO_CD = "TEKIYO_CD";

        /// <summary>
        /// 素材機器情報M
        /// </summary>
        private const string SOZAI_KIKI_KBN = "SOZAI_KIKI_KBN";

        /// <summary>
        /// 用途
        /// </summary>
        private const string YOTO_KBN = "YOTO_CD";

        /// <summary>
        /// 名称種別
        /// </summary>
        private const string MEISHO_SHUBETSU = "MEISHO_SHUBETSU";

        /// <summary>
        /// 内訳種別
        /// </summary>
        private const string UCHIWAKE_SHUBETSU_KBN = "UCHIWAKE_SHUBETSU_KBN";

        /// <summary>
        /// 明細種別
        /// </summary>
        private const string MEISAI_SHUBETSU_KBN = "MEISAI_SHUBETSU_KBN";

        /// <summary>
        /// 数量内訳
        /// </summary>
        private const string SURYO_UCHIWAKE = "SURYO_UCHIWAKE";

        /// <summary>
        /// 数量内訳内外
        /// </summary>
        private const string UCHIWAKE_SU_UCHI_KBN = "UCHIWAKE_SU_UCHI_KBN";

        /// <summary>
        /// 数量明細内外
        /// </summary>
        private const string MEISAI_SU_UCHI_KBN = "MEISAI_SU_UCHI_KBN";

        /// <summary>
        /// 金額内訳
        /// </summary>
        private const string KINGAKU_UCHIWAKE = "KINGAKU_UCHIWAKE";

        /// <summary>
        /// 金額内訳内外
        /// </summary>
        private const string UCHIWAKE_KIN_UCHI_KBN = "UCHIWAKE_KIN_UCHI_KBN";

        /// <summary>
        /// 金額明細内外
        /// </summary>
        private const string MEISAI_KIN_UCHI_KBN = "MEISAI_KIN_UCHI_KBN";

        /// <summary>
        /// 施工
        /// </summary>
        private const string SEKO_KBN = "SEKO_CD";

        /// <summary>
        /// 施工
        /// </summary>
        private const string ISHIKIMONO_KBN = "ISHIKIMONO_KBN";

        /// <summary>
        /// 選択時排除
        /// </summary>
        private const string HAIJO = "HAIJO";

        /// <summary>
        /// 解選択時排除
        /// </summary>
        private const string KAI_HAIJO = "KAI_HAIJO";

        // ステータス
        /// <summary>
        /// AND
        /// </summary>
        private const string AND = "AND";

        /// <summary>
        /// OR
        /// </summary>
        private const string OR = "OR";

        /// <summary>
        /// SELECT
        /// </summary>
        private const string SELECT = "SELECT";

        /// <summary>
        /// UPDATE
        /// </summary>
        private const string UPDATE = "UPDATE";

        /// <summary>
        /// 内訳_明細_二重明細選択用定数
        /// </summary>
        private const int UCHIWAKE = 0;

        /// <summary>
        /// 内訳_明細_二重明細選択用定数
        /// </summary>
        private const int MEISAI = 1;

        /// <summary>
        /// 内訳_明細_二重明細選択用定数
        /// </summary>
        private const int NIJIMEI = 2;

        #region 共通結果行列選択

        /// <summary>
        /// 内訳項目
        /// </summary>
        private const string UCHIWAKE_NM = "UCHIWAKE_NM";

        /// <summary>
        /// 明細項目
        /// </summary>
        private const string MEISAI_NM = "MEISAI_NM";

        /// <summary>
        /// 内訳数量
        /// </summary>
        private const string UCHIWAKE_SU = "UCHIWAKE_SU";

        /// <summary>
        /// 明細数量
        /// </summary>
        private const string MEISAI_SU = "MEISAI_SU";

        /// <summary>
        /// 内訳単価
        /// </summary>
        private const string UCHIWAKE_TN = "UCHIWAKE_TN";

        /// <summary>
        /// 明細単価
        /// </summary>
        private const string MEISAI_TN = "MEISAI_TN";

        /// <summary>
        /// 内訳金額
        /// </summary>
        private const string UCHIWAKE_KG = "UCHIWAKE_KG";

        /// <summary>
        /// 明細金額
        /// </summary>
        private const string MEISAI_KG = "MEISAI_KG";

        /// <summary>
        /// 内訳備考
        /// </summary>
        private const string UCHIWAKE_BIKO = "UCHIWAKE_BIKO";

        /// <summary>
        /// 明細備考
        /// </summary>
        private const string MEISAI_BIKO = "MEISAI_BIKO";

        // 処理範囲
        /// <summary>
        /// 処理範囲
        /// </summary>
        private const string SHORIHANI = "SHORIHANI";

        // 全て
        /// <summary>
        /// 全て
        /// </summary>
        private const string ALL_KAISO = "0";

        // 指定階層以下
        /// <summary>
        /// 指定階層以下
        /// </summary>
        private const string HYOJI_KAISO_IKA = "1";

        // 指定階層のみ
        /// <summary>
        /// 指定階層のみ
        /// </summary>
        private const string HYOJI_KAISO = "2";

        // 選択時排除フラグ
        /// <summary>
        /// 選択時排除
        /// </summary>
        private const string HAIJYO_FLG = "HAIJYO_FLG";

        // 選択時排除フラグON
        /// <summary>
        /// 選択時排除：チェックボックスなし
        /// </summary>
        private const string HAIJYO_ON = "0";

        // 選択時排除フラグOFF
        /// <summary>
        /// 選択時排除：チェックボックスあり
        /// </summary>
        private const string HAIJYO_OFF = "1";

        // 解選択時排除フラグ
        /// <summary>
        /// 解選択時排除
        /// </summary>
        private const string KAI_HAIJYO_FLG = "KAI_HAIJYO_FLG";

        // 解選択時排除フラグON
        /// <summary>
        /// 解選択時排除：チェックボックスなし
        /// </summary>
        private const string KAI_HAIJYO_ON = "0";

        // 解選択フラグOFF
        /// <summary>
        /// 解選択時排除：チェックボックスあり
        /// </summary>
        private const string KAI_HAIJYO_OFF = "1";

        // 参照
        /// <summary>
        /// 参照
        /// </summary>
        private const string MOTO = "0";

        // レコード属性
        /// <summary>
        /// レコード属性_内訳明細コメントをする
        /// </summary>
        private const string MEISAI_COMMENT_ZOKUSEI = "MEISAI_COMMENT_ZOKUSEI";

        /// <summary>
        /// 内訳明細コメント
        /// </summary>
        private const string MEI_COM_ZOKUSEI = "0";

        /// <summary>
        /// 明細のみ
        /// </summary>
        private const string MEISAI_NOMI = "1";

        /// <summary>
        /// 色付フラグ1
        /// </summary>
        private const string COMMENT_COLOR_FLG_1 = "COMMENT_COLOR_FLG_1";

        /// <summary>
        /// 色付フラグ1_OFF:チェック無し
        /// </summary>
        private const string COMMENT_FLG_1_OFF = "0";

        /// <summary>
        /// 色付フラグ1_ON:ﾁｪｯｸあり
        /// </summary>
        private const string COMMENT_FLG_1_ON = "1";

        /// <summary>
        /// 色付フラグ2
        /// </summary>
        private const string COMMENT_COLOR_FLG_2 = "COMMENT_COLOR_FLG_2";

        /// <summary>
        /// 色付フラグ2_OFF:チェック無し
        /// </summary>
        private const string COMMENT_FLG_2_OFF = "0";

        /// <summary>
        /// 色付フラグ2_ON:ﾁｪｯｸあり
        /// </summary>
        private const string COMMENT_FLG_2_ON = "1";

        // データチェック区分
        /// <summary>
        /// 5:比較
        /// </summary>
        private const int DATACHECK_KBN_5 = 5;

        #endregion

        /// <summary>
        /// 検索タブの検索条件の高さ：通常
        /// </summary>
        private const double SEARCH_JOKEN_HEIGHT_T = 575d;

        /// <summary>
        /// 検索タブの検索条件の高さ：縮小
        /// </summary>
        private const double SEARCH_JOKEN_HEIGHT_S = 150d;

        /// <summary>
        /// 検索タブの高さ：通常
        /// </summary>
        private const double SEARCH_TAB_HEIGHT_T = 639d;

        /// <summary>
        /// 検索タブの高さ：縮小
        /// </summary>
        private const double SEARCH_TAB_HEIGHT_S = 214d;

        /// <summary>
        /// 置換タブの検索条件の高さ：通常
        /// </summary>
        private const double CHIKAN_JOKEN_HEIGHT_T = 615d;

        /// <summary>
        /// 置換タブの検索条件の高さ：縮小
        /// </summary>
        private const double CHIKAN_JOKEN_HEIGHT_S = 150d;

        /// <summary>
        /// 置換タブの高さ：通常
        /// </summary>
        private const double CHIKAN_TAB_HEIGHT_T = 679d;

        /// <summary>
        /// 置換タブの高さ：縮小
        /// </summary>
        private const double CHIKAN_TAB_HEIGHT_S = 214d;

        /// <summary>
        /// 絞込込みタブの検索条件の高さ：通常
        /// </summary>
        private const double SHIBORIKOMI_JOKEN_HEIGHT_T = 575d;

        /// <summary>
        /// 絞込込みタブの検索条件の高さ：縮小
        /// </summary>
        private const double SHIBORIKOMI_JOKEN_HEIGHT_S = 150d;

        /// <summary>
        /// 絞込込みタブの高さ：通常
        /// </summary>
        private const double SHIBORIKOMI_TAB_HEIGHT_T = 639d;

        /// <summary>
        /// 絞込込みタブの高さ：縮小
        /// </summary>
        private const double SHIBORIKOMI_TAB_HEIGHT_S = 214d;

        /// <summary>
        /// 一括置換タブの検索条件の高さ
        /// </summary>
        private const double IKATSU_JOKEN_HEIGHT = 370d;

        /// <summary>
        /// 一括置換タブの高さ
        /// </summary>
        private const double IKATSU_TAB_HEIGHT = 434d;

        /// <summary>
        /// データチェックタブの検索条件の高さ
        /// </summary>
        private const double DS_CHECK_JOKEN_HEIGHT = 656d;

        /// <summary>
        /// データチェックタブの高さ
        /// </summary>
        private const double DS_CHECK_TAB_HEIGHT = 720d;

        /// <summary>
        /// 時間フォーマット
        /// </summary>
        private const string TIME_FORMAT = @"HH\:mm";

        /// <summary>
        /// グリッドの行の高さ（MS Gothicの場合）
        /// </summary>
        private const double ROW_HEIGHT_DEFAULT_MS_GOTHIC = 18d;

        /// <summary>
        /// グリッド1行を加算
        /// </summary>
        private const double ROW_HEIGHT_ADD_MS_GOTHIC = 12d;

        /// <summary>
        /// 検索タブの高さ
        /// 置換タブの高さ
        /// 絞込込みタブの高さ
        /// 一括置換タブの高さ
        /// </summary>
        private const double KENSAKU_KISO_HEIGHT = 266d;

        /// <summary>
        /// 置換タブの高さ
        /// </summary>
        private const double CHIKAN_KISO_HEIGHT = 306d;

        /// <summary>
        /// 条件のグリッド高さ
        /// </summary>
        private const double SPREAD_KISO_HEIGHT = 42d;

        /// <summary>
        /// 閉じるボタンの表示に必要な高さ
        /// ・詳細検査展開が閉じている状態
        /// </summary>
        private const double EXPAND_OPEN_HEIGHT = 425d;

        /// <summary>
        /// 画面の高さ最大値
        /// </summary>
        private const double WINDOW_MAX_HEIGHT = 768d;
        #endregion

    }
}
