using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{

    /// <summary>
    /// 概算見積り(新)
    /// </summary>
    public partial class F010_010_SimulationNew : KXamRibbonWindow
    {
        #region DataGrid用列挙型
        /// <summary>
        /// DataGridの列挙型
        /// </summary>
        public enum COL_SIMU
        {
            /// <summary>
            /// 集計1コード
            /// </summary>
            COL_SHUKEI1_CD = 0,

            /// <summary>
            /// 集計1名
            /// </summary>
            COL_SHUKEI1_NM = 1,

            /// <summary>
            /// 集計2名
            /// </summary>
            COL_SHUKEI2_NM = 2,

            /// <summary>
            /// メーカー名
            /// </summary>
            COL_MAKER_NM = 3,

            /// <summary>
            /// 定価表引数
            /// </summary>
            COL_MOTO_ISSHIKIKONKYO = 4,

            /// <summary>
            /// 元重量
            /// </summary>
            COL_MOTO_KG = 5,

            /// <summary>
            /// 元RT
            /// </summary>
            COL_MOTO_RT = 6,

            /// <summary>
            /// 定価
            /// </summary>
            COL_TEIKA = 7,

            /// <summary>
            /// 基準単価
            /// </summary>
            COL_KIJUN_TANKA = 8,

            /// <summary>
            /// 定価金額
            /// </summary>
            COL_TEIKA_SUM = 9,

            /// <summary>
            /// 入力重量
            /// </summary>
            COL_INPUT_KG = 10,

            /// <summary>
            /// 先重量RT
            /// </summary>
            COL_SAKI_SU_RT = 11,

            /// <summary>
            /// 先重量RT 重量合計
            /// </summary>
            COL_SAKI_KG_RT = 12,

            /// <summary>
            /// 先重量
            /// </summary>
            COL_SAKI_KG = 13,

            /// <summary>
            /// 先一式金額
            /// </summary>
            COL_SAKI_ISSHIKIKONKYO = 14,

            /// <summary>
            /// 主資材情報
            /// </summary>
            COL_ISHIKIMONO_JOUHOU = 15,

            /// <summary>
            /// 元ＲＴ係数
            /// </summary>
            COL_MOTO_KEISU = 16,

            /// <summary>
            /// ＨＪＲＴ
            /// </summary>
            COL_HJ_RT = 17,

            /// <summary>
            /// Ｌ列係数
            /// </summary>
            COL_L_RT = 18,

            /// <summary>
            /// Ｍ列係数
            /// </summary>
            COL_M_RT = 19,

            /// <summary>
            /// Ｓ列係数
            /// </summary>
            COL_S_RT = 20,

            /// <summary>
            /// 参照
            /// </summary>
            COL_REF = 21,

            /// <summary>
            /// 増減重量
            /// </summary>
            COL_ZOUGEN_KG = 22,

            /// <summary>
            /// 理論値差額
            /// </summary>
            COL_RIRONVAL_SAGAKU = 23,

            /// <summary>
            /// 理論値
            /// </summary>
            COL_RIRONVAL = 24,

            /// <summary>
            /// 先重量グループコード
            /// </summary>
            COL_SAKI_GROUP_CD = 25,

            /// <summary>
            /// グループ別重量
            /// </summary>
            COL_SAKI_GROUP_KG = 26,

            /// <summary>
            /// 設計部コメント
            /// </summary>
            COL_SAKI_GROUP_NM = 27,

            /// <summary>
            /// 明細数
            /// </summary>
            COL_MEISAI_SU = 28,

            /// <summary>
            /// 設計コメント
            /// </summary>
            COL_COMMENT = 29,

            /// <summary>
            /// 割掛け
            /// </summary>
            COL_WARIKAKE = 30,

            /// <summary>
            /// 元SEQ
            /// </summary>
            COL_ROW_NO = 31,

            /// <summary>
            /// グループNO
            /// </summary>
            COL_GROUP_NO = 32,

            /// <summary>
            /// 入力重量
            /// </summary>
            COL_SAKI_INPUT_KG = 33,

            /// <summary>
            /// 元制御用
            /// </summary>
            COL_DIFF_RT_ISHIKI_KONKYO_INI = 34,

            /// <summary>
            /// 諸掛費種別区分
            /// </summary>
            COL_SHOKEIHI_SHUBETSU_KBN = 35,

            /// <summary>
            /// 指示材一括処理区分
            /// </summary>
            COL_SHIJIZAI_IKATSU_SHORI_KBN = 36,

            /// <summary>
            /// 一式編集区分
            /// </summary>
            COL_ISHIKI_EDIT_KBN = 37,

            /// <summary>提出掛率コード（掛率の比較元）</summary>
            COL_TEKI_UGAI = COL_MOTO_RT,

            /// <summary>外部NET掛率（DT_OUT_TANKA_KAKE_RT の列）</summary>
            COL_GAIBU_NETTEIKA_RT = COL_SAKI_KG_RT,

            /// <summary>NET定価率（DT_OUT_TEIKA_RT の列）</summary>
            COL_NETTEIKA_RT = COL_SAKI_ISSHIKIKONKYO

        }
        #endregion

        #region excel用列挙型
        /// <summary>
        /// Dataからexcel用の列変換用
        /// </summary>
        private enum COL_EXCEL_SIMU
        {
            /// <summary>
            /// 集計1コード
            /// </summary>
            COL_SHUKEI1_CD = 0,

            /// <summary>
            /// 集計1名
            /// </summary>
            COL_SHUKEI1_NM = 1,


            /// <summary>
            /// メーカー名
            /// </summary>
            COL_MAKER_NM = 2,

            /// <summary>
            /// 元重量
            /// </summary>
            COL_MOTO_KG = 3,

            /// <summary>
            /// 元RT
            /// </summary>
            COL_MOTO_RT = 4,

            /// <summary>
            /// 定価
            /// </summary>
            COL_TEIKA = 5,

            /// <summary>
            /// 基準単価
            /// </summary>
            COL_KIJUN_TANKA = 6,

            /// <summary>
            /// 入力重量
            /// </summary>
            COL_INPUT_KG = 7,

            /// <summary>
            /// 先重量RT
            /// </summary>
            COL_SAKI_SU_RT = 8,

            /// <summary>
            /// 先重量RT 重量合計
            /// </summary>
            COL_SAKI_KG_RT = 9,
    
            /// <summary>
            /// 先重量
            /// </summary>
            COL_SAKI_KG = 10,

            /// <summary>
            /// 先一式金額
            /// </summary>
            COL_SAKI_ISSHIKIKONKYO = 11,

            /// <summary>
            /// 主資材情報
            /// </summary>
            COL_ISHIKIMONO_JOUHOU = 12,

            /// <summary>
            /// 元ＲＴ係数
            /// </summary>
            COL_MOTO_KEISU = 13,

            /// <summary>
            /// ＨＪＲＴ
            /// </summary>
            COL_HJ_RT = 14,

            /// <summary>
            /// Ｌ列係数
            /// </summary>
            COL_L_RT = 15,

            /// <summary>
            /// Ｍ列係数
            /// </summary>
            COL_M_RT = 16,

            /// <summary>
            /// Ｓ列係数
            /// </summary>
            COL_S_RT = 17,

            /// <summary>
            /// 参照
            /// </summary>
            COL_REF = 18,

            /// <summary>
            /// 増減重量
            /// </summary>
            COL_ZOUGEN_KG = 19,

            /// <summary>
            /// 理論値差額
            /// </summary>
            COL_RIRONVAL_SAGAKU = 20,

            /// <summary>
            /// 理論値
            /// </summary>
            COL_RIRONVAL = 21,

            /// <summary>
            /// グループ別重量
            /// </summary>
            COL_SAKI_GROUP_KG = 22,

            /// <summary>
            /// 設計部コメント
            /// </summary>
            COL_SAKI_GROUP_NM = 23,

            /// <summary>
            /// 明細数
            /// </summary>
            COL_MEISAI_SU = 24,

            /// <summary>
            /// 設計コメント
            /// </summary>
            COL_COMMENT = 25,

            /// <summary>
            /// 割掛け
            /// </summary>
            COL_WARIKAKE = 26,
        }
        #endregion

        /// <summary>
        /// Excel帳票のパーセント表示形式
        /// </summary>
        private enum EXCEL_PERCNT_FORMAT_TYPE
        {
            /// <summary>
            /// パーセント表示(小数点無し)
            /// </summary>
            EXCEL_FORMAT_PRCNT = 0,

            /// <summary>
            /// パーセント表示(小数点1位)
            /// </summary>
            EXCEL_FORMAT_PRCN2T = 1,

        }

        /// <summary>
        /// 表示モードのenum
        /// </summary>
        private enum DISP_MODE
        {
            /// <summary>
            /// デフォルト表示
            /// </summary>
            MODE_DEFAULT = 0,

            /// <summary>
            /// 全て表示
            /// </summary>
            MODE_ALL = 1,

            /// <summary>
            /// 理論値　一式　 表示
            /// </summary>
            MODE_RIRONTI_ISHIKIKONKYO = 2,

            /// <summary>
            /// 先RT表示
            /// </summary>
            MODE_RT = 3,

            /// <summary>
            /// 先重量グループ表示
            /// </summary>
            MODE_GROUP = 4,

            /// <summary>
            /// RT先重量入力
            /// </summary>
            MODE_SURT_KGINPUT = 5,

        }
        /// <summary>
        /// 定価係数表示enum
        /// </summary>
        public enum TEIKA_RT_DISP_TYPE
        {
            /// <summary>
            /// パーセント
            /// </summary>
            PERCENT = 0,

            /// <summary>
            /// 係数
            /// </summary>
            DECIMAL = 1,

        }
        /// <summary>
        /// Row-span record for the grid: a run of rows starting at startrow and covering rowcnt
        /// rows, carried together with the group weight that applies to that whole run. Being a
        /// struct, it is copied on assignment, so a changed field in a copy taken from a list or
        /// array does not reach the stored element.
        /// </summary>
        private struct spanInf
        {
            /// <summary>
            /// Index of the first row of the span; the rows covered run from startrow to startrow +
            /// rowcnt - 1, for example startrow 4 with rowcnt 3 covers rows 4, 5 and 6.
            /// </summary>
            public int startrow;
            /// <summary>
            /// Number of rows in the span, counting the start row itself; a span of a single row
            /// has rowcnt 1, and a default-constructed value has 0, which covers no rows at all.
            /// </summary>
            public int rowcnt;
            /// <summary>
            /// Weight shared by the rows in the span. It is nullable, so null means no weight is
            /// set, which is different from a weight of zero; a default-constructed value starts as
            /// null.
            /// </summary>
            public decimal? groupKg;
        }

    }
}
