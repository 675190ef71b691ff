namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C160_020_RegistGetuji
    {
        /// <summary>
        /// 明細スプレッドの計算に使う列番号(COL_GEPDAT の列の後に続く番号)
        /// </summary>
        private enum COL_INDEX
        {
            INURI_TTL = 52,
            GAICHU_NYUKA_TTL,
            GENKASHO,
            SONOHOKA_RIEKI,
            GROSS,
            C_OPEN,
            H_OPEN,
            H_ENSOU,
            DOUMEISHA,
            VE,
            C_REPAIR,
            TEIKI_SYUZEN_HIYO,
            HOUEN_REPAIR,
            TEIKI_SYUZEN_HIYO_SAN,
            HOUEN_Z_HIYO,
            TOTAL_ATO_KAMOKU,
        }

        /// <summary>
        /// 月報詳細スプレッドの列番号
        /// </summary>
        private enum IOGeppoDetailClmInx
        {
            KANKOKI_KBN = COL_GEPDAT.完工期区分,
        }

        /// <summary>
        /// 行ヘッダーの列番号
        /// </summary>
        private enum CmnGrdClmInx
        {
            ID = 0,
        }

        /// <summary>
        /// 受注の属性(削除できない行。GEPPO_ZOKUSEI_KBN の値の後に続く番号)
        /// </summary>
        private enum JYUTYU_ZOKUSEI
        {
            管理見出し = 3,
            一般 = 4,
            工事費下り = 5,
        }

        /// <summary>
        /// 行の属性(挿入行とその前後の行の判定)
        /// </summary>
        private enum ZokuseiKbn
        {
            Kokyaku = 6,
            Seikyusho = 7,
            MukeCompni = 8,
        }
    }
}
