namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 単価の取込先区分(コンパス側 単価抽出先 Tanka1～Tanka4 の値)
    /// </summary>
    public enum CODE_KBN_18
    {
        /// <summary>推奨単価</summary>
        RECOMMENDED = 1,
        /// <summary>見積単価</summary>
        ESTIMATE = 2,
        /// <summary>発注単価</summary>
        ORDER = 3,
        /// <summary>最終単価</summary>
        FINAL = 4,
    }

    /// <summary>
    /// CI-NET 取込条件区分
    /// </summary>
    public enum CODE_KBN_20
    {
        /// <summary>当社単価優先</summary>
        OUR_PRIORITY = 1,
    }

    /// <summary>
    /// 取込内訳チェックリストの汎用名称区分(HanyoMeishoKbn 0～9: 各形式の _NET, _TS, _YOBI1～_YOBI8 設定に対応)
    /// </summary>
    public enum EnumHanyoMeisho
    {
        /// <summary>入札説明(ふりがな)</summary>
        NYUBEL_SETSUMEI_FURIGANA = 0,
        /// <summary>入札説明</summary>
        NYUBEL_SETSUMEI = 1,
        /// <summary>予備1</summary>
        EXCEL_YOBI1 = 2,
        /// <summary>予備2</summary>
        EXCEL_YOBI2 = 3,
        /// <summary>予備3</summary>
        EXCEL_YOBI3 = 4,
        /// <summary>予備4</summary>
        EXCEL_YOBI4 = 5,
        /// <summary>予備5</summary>
        EXCEL_YOBI5 = 6,
        /// <summary>予備6</summary>
        EXCEL_YOBI6 = 7,
        /// <summary>予備7</summary>
        EXCEL_YOBI7 = 8,
        /// <summary>予備8</summary>
        EXCEL_YOBI8 = 9,
    }

    /// <summary>
    /// 汎用コードのキー
    /// </summary>
    public static class SKeyGenericCode
    {
        /// <summary>
        /// 取込内訳チェックリストの汎用コード(HanyoMeishoKbn 0～9)
        /// </summary>
        public enum sGenericCd
        {
            /// <summary>NET</summary>
            CompassVer3NetCheck = 0,
            /// <summary>TS</summary>
            CompassVer3TSCheck = 1,
            /// <summary>予備1</summary>
            CompassVer3YobiCheck1 = 2,
            /// <summary>予備2</summary>
            CompassVer3YobiCheck2 = 3,
            /// <summary>予備3</summary>
            CompassVer3YobiCheck3 = 4,
            /// <summary>予備4</summary>
            CompassVer3YobiCheck4 = 5,
            /// <summary>予備5</summary>
            CompassVer3YobiCheck5 = 6,
            /// <summary>予備6</summary>
            CompassVer3YobiCheck6 = 7,
            /// <summary>予備7</summary>
            CompassVer3YobiCheck7 = 8,
            /// <summary>予備8</summary>
            CompassVer3YobiCheck8 = 9,
        }
    }
}
