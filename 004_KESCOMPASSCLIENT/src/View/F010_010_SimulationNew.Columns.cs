namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew: the column positions and code values its pieces name
    /// </summary>
    public partial class F010_010_SimulationNew
    {
        /// <summary>
        /// シミュレーションスプレッドの列位置（色・コメント処理用）
        /// </summary>
        private enum SPREADINDEX
        {
            /// <summary>提出掛率コード（doSetCellColor の第1引数の列）</summary>
            TEI_KAKERITSU_CD = COL_SIMU.COL_MOTO_RT,
            /// <summary>外部NET掛率（gaibuNetteikaRtColor で塗る列）</summary>
            GAIBU_NETTEIKA_RT = COL_SIMU.COL_SAKI_KG_RT,
            /// <summary>コメント</summary>
            COMMENT = COL_SIMU.COL_COMMENT,
            /// <summary>色情報の calcData インデックス（非表示）</summary>
            COLOR_INDEX = 38,
            /// <summary>表示フラグ（非表示）</summary>
            DISP_FLG = 39,
        }

        /// <summary>
        /// シミュレーションスプレッドの列位置（Excel行色用）
        /// </summary>
        private enum GridColumns
        {
            /// <summary>優先区分名（"*" の行は行色をExcelへ写す）</summary>
            INS_YUUSEN_KUBUN_NAME = COL_SIMU.COL_SHUKEI1_CD,
        }

        /// <summary>
        /// シミュレーションスプレッドの列位置（合計行判定用）
        /// </summary>
        private enum SIMULATIONCOLUMNS
        {
            /// <summary>名称（合計行は TOTAL）</summary>
            PLACE_NM = COL_SIMU.COL_SHUKEI1_NM,
        }

        /// <summary>
        /// シミュレーションスプレッドの列位置（編集・色・Undo 用）
        /// </summary>
        private enum SimulationSpreadCols
        {
            /// <summary>提出コード（提出掛率コード）</summary>
            SIM_TEISHUTSU_CD = COL_SIMU.COL_SHUKEI1_CD,
            /// <summary>提出名称</summary>
            SIM_TEISHUTSU_NM = COL_SIMU.COL_SHUKEI1_NM,
            /// <summary>提出区分コード（文字列の列）</summary>
            SIM_TEISHUTSU_KUBUN_CD = COL_SIMU.COL_MAKER_NM,
            /// <summary>付物区分コード（文字列の列）</summary>
            SIM_TUKEMONO_KUBUN_CD = COL_SIMU.COL_COMMENT,
            /// <summary>掛率</summary>
            SIM_KAKE_RT = COL_SIMU.COL_SAKI_KG_RT,
            /// <summary>行No（calcData の位置）</summary>
            SIM_ROW_NO = COL_SIMU.COL_ROW_NO,
            /// <summary>セット区分コード（0 以外の行に掛率を当てる）</summary>
            SIM_SET_KUBUN_CD = COL_SIMU.COL_GROUP_NO,
        }

        /// <summary>
        /// シミュレーションExcel出力の追加列（COL_EXCEL_SIMU の後）
        /// </summary>
        private enum SIMULATION_EXCEL_COLUMNS
        {
            SIM_MEISAI_NO = 27,
            GROUP = 28,
            SYOHIN = 29,
            INS_GOKI_DAISU = 30,
            FURIWAKE_KAGO = 31,
            FURI_B_K_KAGO = 32,
            FURI_D_KAGO = 33,
            FURI_B_B_KAGO = 34,
        }

        /// <summary>
        /// 集計キーの汎用名称区分（カテゴリ1100）
        /// </summary>
        private enum HANYO_MEISHO_KBN
        {
            /// <summary>用途</summary>
            SHUYO_YOTO = 1,
            /// <summary>種目</summary>
            SHUMOKU_DAIBUNRUI = 2,
            /// <summary>施行区分</summary>
            SHIYO_KOKYAKU = 3,
            /// <summary>特質備考</summary>
            TOKUSHITSU_BIKO = 4,
            /// <summary>提案客先</summary>
            TEIAN_KYAKU = 5,
            /// <summary>就業月</summary>
            SHUGYO_TSUKI = 6,
            /// <summary>資器材</summary>
            SHIKIN_KIKI = 7,
            /// <summary>毎度</summary>
            MAIDO = 8,
            /// <summary>今後予定</summary>
            KONGO_YOTEI = 9,
        }

        /// <summary>
        /// 諸経費行のスプレッド列位置
        /// </summary>
        private enum COL_HOKEN
        {
            /// <summary>提出掛率名称</summary>
            COL_TEIKAKE_NM = COL_SIMU.COL_SHUKEI1_NM,
            /// <summary>メーカー名</summary>
            COL_MAKER_NM = COL_SIMU.COL_MAKER_NM,
            /// <summary>コメント</summary>
            COL_COMMENT = COL_SIMU.COL_COMMENT,
        }

        /// <summary>
        /// 諸経費種別区分（DT_SHOKEIHI_SHUBETSU_KBN）
        /// </summary>
        public enum ShokeihiType
        {
            /// <summary>リース・レンタル（これ以上の区分は諸経費行）</summary>
            LEASE_RENTAL = 1,
        }

        /// <summary>
        /// 明細金額内訳区分
        /// </summary>
        private enum MEISAI_KIN_UCHI_KBN
        {
            /// <summary>外</summary>
            SOTO = 0,
            /// <summary>内</summary>
            UCHI = 1,
            /// <summary>安</summary>
            YASU = 2,
        }

        /// <summary>
        /// 原価集計No（DT_GENKASHUKEI_NO）の特別行
        /// </summary>
        private enum GENKA_SHUUKEI_ID
        {
            /// <summary>宛名1</summary>
            GENKA_SHUUKEI_ID_ATENA1 = 1,
            /// <summary>宛名2</summary>
            GENKA_SHUUKEI_ID_ATENA2 = 2,
            /// <summary>スタンプチェック</summary>
            GENKA_SHUUKEI_ID_STN_CHK = 3,
        }

        /// <summary>
        /// シミュレーション共通情報
        /// </summary>
        private static class SimulationCommonInfo
        {
            /// <summary>
            /// selectedKeyValue の位置（0-1 階層キー、2-3 集計キー）
            /// </summary>
            public enum selectedKeyIndex
            {
                階層キー1 = 0,
                階層キー2 = 1,
                設備太枠 = 2,
                集計キー2 = 3,
            }
        }
    }
}
