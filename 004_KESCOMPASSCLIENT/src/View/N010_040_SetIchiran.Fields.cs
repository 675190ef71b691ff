using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran: the code values its pieces compare the buken's summary settings with
    /// </summary>
    public partial class N010_040_SetIchiran : KXamRibbonWindow
    {
        /// <summary>
        /// WHEN_DISP_SAGAKU 2 (no file shows it: the difference is shown beside 明細１ and 明細２, the two columns
        /// setMainSagaku works it out from, and saveMainSpread saves it at index 2) and MOTOTEI_KBN_SAGAKU 101 (the value
        /// N010_010_SelectSokatsu gives its MOTOTEI_KBN_SAGAKU; past the shown codes, which are under 10)
        /// </summary>
        static N010_040_SetIchiran()
        {
            WHEN_DISP_SAGAKU = 2;
            MOTOTEI_KBN_SAGAKU = 101;
        }

        /// <summary>
        /// 総括表モード区分: 並列（兵）で作成（0: the parallel header/main grids are saved）
        /// </summary>
        private const int SOKATSU_MODE_KBN_KYUKETSU = 0;

        /// <summary>
        /// 総括表モード区分: 棟別で作成（1: the per-building header/main grids are saved）
        /// </summary>
        private const int SOKATSU_MODE_KBN_TOBETSU = 1;

        /// <summary>
        /// 工事価格入力区分 0: 粗利額を入力し工事価格を算出（a missing value counts as this one）
        /// </summary>
        private const int SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO = 0;

        /// <summary>
        /// 工事価格入力区分 1: 工事価格を入力し粗利額を算出
        /// </summary>
        private const int SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU = 1;

        /// <summary>
        /// 内訳属性区分: 単位区分が不明（1）
        /// </summary>
        private const int UCHIWAKE_ZOKUSEI_KBN_FUMEI = 1;

        /// <summary>
        /// 差額印字区分 0: 印字しない（the difference column is 0）
        /// </summary>
        private const int SOKATSU_SAGAKU_INJI_KBN_GOKEI = 0;

        /// <summary>
        /// 差額印字区分 1: 右－左（the default, sagakuLeft）
        /// </summary>
        private const int SOKATSU_SAGAKU_INJI_KBN_KOJIKAKAKU = 1;

        /// <summary>
        /// 差額印字区分 2: 左－右（sagakuMid）
        /// </summary>
        private const int SOKATSU_SAGAKU_INJI_KBN_ARARIGAKU = 2;
    }
}
