namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 取込で使う設定値と端数処理の取得
    /// </summary>
    internal static class ViewModelUtility
    {
        /// <summary>
        /// 工事なしのときの金額端数調整コード（no file shows its value: the code the Seltavik import gives its added rows）
        /// </summary>
        private const string KOJI_NASHI_KIN_HASU_CHOSEI_CD = "1";

        /// <summary>
        /// 設定値を取得します。本体工事名（HONTAI_KOJI_NM）は画面表示の本体工事。
        /// </summary>
        /// <param name="key">設定キー</param>
        /// <returns>設定値。ない場合は null</returns>
        public static AppConfigRecord GetAppConfig(string key)
        {
            switch (key)
            {
                case "HONTAI_KOJI_NM":
                    return new AppConfigRecord { MESSAGE_TEXT = Resource.Display.TXT_HONTAI_KOJI };
                default:
                    return null;
            }
        }

        /// <summary>
        /// 名称ごとの端数処理を取得します。名称別の端数処理マスタはこのプログラムにないため、常に null（既定の端数処理を使う）。
        /// </summary>
        public static HasuRoundingRRecord GetHasuRoundingR(int subSystem, int processingClassification, int type, string name, int subCode)
        {
            return null;
        }

        /// <summary>
        /// 工事なしのときの金額端数調整コードを取得します。
        /// </summary>
        public static string GetKojiNashReiKinHasuChoseiCd()
        {
            return KOJI_NASHI_KIN_HASU_CHOSEI_CD;
        }
    }

    /// <summary>
    /// 設定値
    /// </summary>
    internal class AppConfigRecord
    {
        /// <summary>設定値の文字列</summary>
        public string MESSAGE_TEXT { get; set; }
    }

    /// <summary>
    /// 名称ごとの端数処理
    /// </summary>
    internal class HasuRoundingRRecord
    {
        /// <summary>単位区分</summary>
        public string UNIT_KBN { get; set; }

        /// <summary>端数調整コード</summary>
        public string HASU_CHOSEI_CD { get; set; }
    }

    /// <summary>
    /// 端数処理マスタの検索キー（M100）
    /// (no file shows their values)
    /// </summary>
    internal static class DataMemberDefOfm100
    {
        /// <summary>サブシステム</summary>
        public const int SubSystem = 1;

        /// <summary>処理区分</summary>
        public const int ProcessingClassification = 1;

        /// <summary>種別</summary>
        public const int Type = 1;

        /// <summary>サブコード</summary>
        public const int SubCode = 1;
    }

    /// <summary>
    /// 取込パターン
    /// </summary>
    internal class TorikomiPatternRecord
    {
        /// <summary>種別区分（既定は本体 0）</summary>
        public int SHUBETSU_KBN { get; set; }
    }
}
