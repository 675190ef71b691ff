/*
 * Collects the code values, column names and enums that the other parts of the estimate panel
 * compare against. Most members carry explicit numbers, and most string constants equal the text
 * they are compared with. Changing a value therefore changes what is matched in data, not just a
 * label. CommonConstClient, ConstantsCode and UPDATE_CD hold the same update letters under
 * different names, so code using one set matches rows coded through another only while they agree.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 各部が使う区分値・項目名
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>明細の判況区分（並べ替え・表示の対象項目）</summary>
        public enum LibMeisaiHankyoKbn
        {
            /// <summary>
            /// Each member has an explicit number equal to its position, from 0 to 46. A new member
            /// takes 47, so stored numbers keep their meaning.
            /// </summary>
            KEIYAKU_UCHIWAKE_MEI = 0,
            YAKAN = 1,
            KINGAKU_TAISHOGAI_0 = 2,
            COMMENT = 3,
            TEIKAKAKERITSU = 4,
            KOSUSHUBETSU_0 = 5,
            BUGAKARI_0 = 6,
            /// <summary>
            /// The _0, _90 and _1 suffixes form parallel sets of the same items; for example,
            /// MEISAI_0 is 7, MEISAI_90 is 26 and MEISAI_1 is 40.
            /// </summary>
            MEISAI_0 = 7,
            TEKIYOU_0 = 8,
            MEISAI_SU_0 = 9,
            TANI_0 = 10,
            KIJUN_TANKA = 11,
            KIJUN_TEIKARITSU = 12,
            TEIKA_TANKA = 13,
            SEKOU = 14,
            YOTO = 15,
            KIJUN_KINGAKU = 16,
            TEIKA_KINGAKU = 17,
            COMMENT_COLOR = 18,
            TEIKARITSU_0 = 19,
            TANKA_0 = 20,
            KINGAKU_0 = 21,
            BIKO_0 = 22,
            /// <summary>
            /// The TORIKOMIJI_ members are not contiguous: 23 to 25, then 32, then 34 to 36.
            /// </summary>
            TORIKOMIJI_TEIKAKAKERITSU = 23,
            TORIKOMIJI_KOSUSHUBETSU = 24,
            TORIKOMIJI_BUGAKARI = 25,
            MEISAI_90 = 26,
            TEKIYOU_90 = 27,
            MEISAI_SU_90 = 28,
            TANI_90 = 29,
            TANKA_90 = 30,
            KINGAKU_90 = 31,
            TORIKOMIJI_TEIKA = 32,
            KOSU = 33,
            TORIKOMIJI_BIKO_1 = 34,
            TORIKOMIJI_BIKO_2 = 35,
            TORIKOMIJI_BIKO_3 = 36,
            BUZAI = 37,
            KIKAKU = 38,
            KINGAKU_TAISHOGAI_1 = 39,
            MEISAI_1 = 40,
            TEKIYOU_1 = 41,
            MEISAI_SU_1 = 42,
            TANI_1 = 43,
            TANKA_1 = 44,
            KINGAKU_1 = 45,
            BIKO_1 = 46,
        }

        /// <summary>明細の表定義</summary>
        public static class Def
        {
            /// <summary>明細表の列名</summary>
            public static class J_Meisai
            {
                /// <summary>
                /// Each value is the same text as its name, and the strings are the detail table's
                /// column names. A typo here changes the column looked up, with no compile-time
                /// error.
                /// </summary>
                public const string HAND_KBN = "HAND_KBN";
                public const string MEISAI_NO = "MEISAI_NO";
                public const string KARI_MEISAI_NO = "KARI_MEISAI_NO";
                /// <summary>
                /// Each quantity item has a MEMO_..._KBN partner placed right after it, from
                /// EIGYOU_KOUSU through BZ_KOUSU_2 and again for GENRYOU_1 to GENRYOU_4.
                /// </summary>
                public const string EIGYOU_KOUSU = "EIGYOU_KOUSU";
                public const string MEMO_EIGYOU_KOUSU_KBN = "MEMO_EIGYOU_KOUSU_KBN";
                public const string COPY_KOUSU = "COPY_KOUSU";
                public const string MEMO_COPY_KOUSU_KBN = "MEMO_COPY_KOUSU_KBN";
                public const string SOUTEI_KOUSU = "SOUTEI_KOUSU";
                public const string MEMO_SOUTEI_KOUSU_KBN = "MEMO_SOUTEI_KOUSU_KBN";
                public const string SEISAKU_KOUSU = "SEISAKU_KOUSU";
                public const string MEMO_SEISAKU_KOUSU_KBN = "MEMO_SEISAKU_KOUSU_KBN";
                public const string KENSA_KOUSU = "KENSA_KOUSU";
                public const string MEMO_KENSA_KOUSU_KBN = "MEMO_KENSA_KOUSU_KBN";
                public const string OTHER_KOUSU = "OTHER_KOUSU";
                public const string MEMO_OTHER_KOUSU_KBN = "MEMO_OTHER_KOUSU_KBN";
                public const string BZ_KOUSU_1 = "BZ_KOUSU_1";
                public const string MEMO_BZ_KOUSU_1_KBN = "MEMO_BZ_KOUSU_1_KBN";
                public const string BZ_KOUSU_2 = "BZ_KOUSU_2";
                public const string MEMO_BZ_KOUSU_2_KBN = "MEMO_BZ_KOUSU_2_KBN";
                /// <summary>
                /// SUURYOU, SOZAI_WARIMASI_KEISUU and KUMIAWASE_SURYOU have no MEMO partner, unlike
                /// the items around them.
                /// </summary>
                public const string SUURYOU = "SUURYOU";
                public const string SOZAI_WARIMASI_KEISUU = "SOZAI_WARIMASI_KEISUU";
                public const string KUMIAWASE_SURYOU = "KUMIAWASE_SURYOU";
                /// <summary>
                /// KBN, RITSU and KIN repeat as three parallel sets numbered 1 to 3.
                /// </summary>
                public const string NEBIKI_KBN_1 = "NEBIKI_KBN_1";
                public const string NEBIKI_RITSU_1 = "NEBIKI_RITSU_1";
                public const string NEBIKI_KIN_1 = "NEBIKI_KIN_1";
                public const string NEBIKI_KBN_2 = "NEBIKI_KBN_2";
                public const string NEBIKI_RITSU_2 = "NEBIKI_RITSU_2";
                public const string NEBIKI_KIN_2 = "NEBIKI_KIN_2";
                public const string NEBIKI_KBN_3 = "NEBIKI_KBN_3";
                public const string NEBIKI_RITSU_3 = "NEBIKI_RITSU_3";
                public const string NEBIKI_KIN_3 = "NEBIKI_KIN_3";
                public const string LOGIN_BUSYO_CD = "LOGIN_BUSYO_CD";
                public const string GENRYOU_1 = "GENRYOU_1";
                public const string MEMO_GENRYOU_1_KBN = "MEMO_GENRYOU_1_KBN";
                public const string GENRYOU_2 = "GENRYOU_2";
                public const string MEMO_GENRYOU_2_KBN = "MEMO_GENRYOU_2_KBN";
                public const string GENRYOU_3 = "GENRYOU_3";
                public const string MEMO_GENRYOU_3_KBN = "MEMO_GENRYOU_3_KBN";
                public const string GENRYOU_4 = "GENRYOU_4";
                public const string MEMO_GENRYOU_4_KBN = "MEMO_GENRYOU_4_KBN";
                public const string SERIES_HYOUJI = "SERIES_HYOUJI";
                public const string OYABUKEN_GROUP = "OYABUKEN_GROUP";
                public const string ATARAI_ERR = "ATARAI_ERR";
                public const string SAME_KBN = "SAME_KBN";
            }
        }

        /// <summary>更新区分（UPDATE_CD）の値</summary>
        public static class CommonConstClient
        {
            public const string FLG_UPDATECD_U = "U";
            public const string FLG_UPDATECD_D = "D";
            /// <summary>
            /// GD is its own two-letter code, so an equality test against D does not match it.
            /// </summary>
            public const string FLG_UPDATECD_GD = "GD";
            public const string FLG_UPDATECD_I = "I";
        }

        /// <summary>見積の列の項目名</summary>
        public static class MitsumoriConst
        {
            /// <summary>
            /// Unit price and quantity items each come in a plain form and a _KEISANSHIKI form, and
            /// so does the design quantity.
            /// </summary>
            public const string ITEM_NAME_MEISAI_TN = "MEISAI_TN";
            public const string ITEM_NAME_MEISAI_TN_KEISANSHIKI = "MEISAI_TN_KEISANSHIKI";
            public const string ITEM_NAME_UCHIWAKE_TN = "UCHIWAKE_TN";
            public const string ITEM_NAME_UCHIWAKE_TN_KEISANSHIKI = "UCHIWAKE_TN_KEISANSHIKI";
            public const string ITEM_NAME_TEI_KAKERITSU_CD = "TEI_KAKERITSU_CD";
            public const string ITEM_NAME_UCHIWAKE_BIKO = "UCHIWAKE_BIKO";
            public const string ITEM_NAME_MEISAI_BIKO = "MEISAI_BIKO";
            public const string ITEM_NAME_MEISAI_NM = "MEISAI_NM";
            public const string ITEM_NAME_MEISAI_SU = "MEISAI_SU";
            public const string ITEM_NAME_MEISAI_SU_KEISANSHIKI = "MEISAI_SU_KEISANSHIKI";
            public const string ITEM_NAME_SEKEI_SU = "SEKEI_SU";
            public const string ITEM_NAME_SEKEI_SU_KEISANSHIKI = "SEKEI_SU_KEISANSHIKI";
        }

        /// <summary>管理明細の列の項目名</summary>
        public static class KanriMeisaiItem
        {
            /// <summary>
            /// MEISAI_NM, MEISAI_BIKO, MEISAI_SU and UCHIWAKE_BIKO hold the same text as the
            /// matching ITEM_NAME_ constants in MitsumoriConst.
            /// </summary>
            public const string MEISAI_NM = "MEISAI_NM";
            public const string MEISAI_BIKO = "MEISAI_BIKO";
            public const string TEKIYO_NM = "TEKIYO_NM";
            public const string SEKISAN_BIKO = "SEKISAN_BIKO";
            public const string MEISAI_SU = "MEISAI_SU";
            public const string TANI_NM = "TANI_NM";
            public const string UCHIWAKE_BIKO = "UCHIWAKE_BIKO";
            public const string UCHIWAKE_COMMENT = "UCHIWAKE_COMMENT";
            public const string UCHIWAKE_COMMENT_2 = "UCHIWAKE_COMMENT_2";
        }

        /// <summary>コードマスタの区分値</summary>
        public static class Mk
        {
            /// <summary>
            /// The nested classes only group names; callers write the full path, such as
            /// Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.
            /// </summary>
            public static class CodeMasters
            {
                public static class Sekou
                {
                    public static class Mks
                    {
                        /// <summary>見積者の工費パネル区分</summary>
                        public enum MITSUMORISHA_KOHI_PANEL_KB_VALUE
                        {
                            /// <summary>
                            /// Values run 1 to 4 with no member for 0, so the enum's default value
                            /// matches none of them.
                            /// </summary>
                            K1 = 1,
                            K2 = 2,
                            K3 = 3,
                            K4 = 4,
                        }
                    }
                }

                public static class Mk03
                {
                    public static class Mks
                    {
                        /// <summary>計区分</summary>
                        public enum KEI_KB_VALUE
                        {
                            /// <summary>
                            /// KEI_KB_VALUE uses 1 to 3 and NLAYER_MEISAI_KB_VALUE continues at 4
                            /// to 8, so the two enums share no number.
                            /// </summary>
                            SHOKEI = 1,
                            CHUKEI = 2,
                            DAIKEI = 3,
                        }
                        /// <summary>階層明細区分</summary>
                        public enum NLAYER_MEISAI_KB_VALUE
                        {
                            COMMENT1 = 4,
                            COMMENT2 = 5,
                            KEI = 6,
                            SANKOU = 7,
                            DEF = 8,
                        }
                    }
                }
            }
        }

        /// <summary>下段の行の種類（KanriRowType の値）</summary>
        public static class UnderRowKbn
        {
            /// <summary>明細行</summary>
            public const string Mei = "M";
            /// <summary>摘要行</summary>
            public const string Txt = "T";
        }

        /// <summary>テキスト入力の内側の要素（フォーカス移動の元）の型名</summary>
        private const string CLASS_PURE_TEXT_INPUT_CONTAINER = "System.Windows.Controls.TextBoxView";

        /// <summary>列のセル型（DObjMitsumoriColumnInf.CellType、E010_MitsumoriColumn と同じ値）</summary>
        private enum MitsumoriCellType : int
        {
            /// <summary>パーセント</summary>
            PercentCell = 4,
            /// <summary>画像</summary>
            ImageCell = 7,
        }

        /// <summary>階層の出力区分（IsKaiPutOut の値）</summary>
        public static class KAI_KBN
        {
            /// <summary>階層を出力している</summary>
            public const bool KAI_PUT_OUT = true;
        }

        /// <summary>計算の前に記憶するセルの位置（再表示の後に戻す）</summary>
        private static class IndexInfo
        {
            /// <summary>アクティブ行</summary>
            public static int? Calc_ActiveRowIndex { get; set; }
            /// <summary>アクティブ列</summary>
            public static int? Calc_ActiveColIndex { get; set; }
            /// <summary>アクティブセルの列識別（ColIdName の中の文字）</summary>
            public static char? Calc_ActiveCellIndex { get; set; }
            /// <summary>左上の行</summary>
            public static int? Calc_LeftTopRowIndex { get; set; }
            /// <summary>左上の列</summary>
            public static int? Calc_LeftTopColIndex { get; set; }
        }

        /// <summary>コード値</summary>
        public static class ConstantsCode
        {
            /// <summary>更新区分: 削除</summary>
            public const string STR_UPD_CD_DEL = "D";
        }

        /// <summary>更新区分（UPDATE_CD）</summary>
        public static class UPDATE_CD
        {
            /// <summary>
            /// Same letters as CommonConstClient and ConstantsCode.STR_UPD_CD_DEL; this class has
            /// no member for U.
            /// </summary>
            public const string INSERT = "I";
            public const string DELETE = "D";
            public const string MEISAI_GYOU_DELETE = "GD";
        }

        /// <summary>明細の表示形式（ViewModel.ViewType の値）</summary>
        public enum MitsumoriViewType
        {
            /// <summary>
            /// Numbers do not follow declaration order: SplitMode is 4 and WappuMode is 5, and 1
            /// and 2 have no member. Casting those numbers gives an unnamed value.
            /// </summary>
            DetailView = 0,
            AtTwoRecView = 3,
            WappuMode = 5,
            SplitMode = 4,
        }

        /// <summary>コピーバッファのデータ区分</summary>
        public enum enmBufDataKbn
        {
            /// <summary>
            /// UNDEFINEDNUMBER 0 is the default. The rest pair an odd BuffData value with the next
            /// even BufKbn value for breakdown, detail, breakdown note and detail note.
            /// </summary>
            UNDEFINEDNUMBER = 0,
            BuffDataOfUchiwake = 1,
            BufKbnOfUchiwake = 2,
            BuffDataOfMeisai = 3,
            BufKbnOfMeisai = 4,
            BuffDataOfUchiwakeBiko = 5,
            BufKbnOfUchiwakeBiko = 6,
            BuffDataOfMeisaiBiko = 7,
            BufKbnOfMeisaiBiko = 8,
        }

        /// <summary>見積の区分値</summary>
        public static class MitsumoriConstant
        {
            /// <summary>計算書の属性区分</summary>
            public enum KEISANSHO_ZOKUSEI_KBN
            {
                /// <summary>
                /// FUTUU is the only member and is 0, so it is also the default value.
                /// </summary>
                FUTUU = 0,
            }
            /// <summary>番号金額の内訳区分</summary>
            public enum BAN_KIN_UCHI_KBN
            {
                /// <summary>
                /// Starts at 1, so 0 is not a named value.
                /// </summary>
                HANSOFURE = 1,
                SYOKAIHI = 2,
                KANSHAHI = 3,
                TEKIYOFURE1 = 4,
                TEKIYOFURE2 = 5,
                TEKIYOFURE3 = 6,
            }
        }

        /// <summary>ヘッダーの元・提の位置</summary>
        public enum HEADER_INDEX
        {
            /// <summary>
            /// The values are zero-based positions 0 to 2, in declaration order.
            /// </summary>
            KoIdx = 0,
            ShosaiIdx = 1,
            BetuHyo1 = 2,
        }

        /// <summary>利用者の区分値</summary>
        public static class UserConstants
        {
            /// <summary>HanyoSuchiCategory</summary>
            public enum HanyoSuchiCategory
            {
                /// <summary>
                /// Every enum in this class starts at 1, so a default of 0 never matches a named
                /// member.
                /// </summary>
                ROSAI_HOKEN_RATE_CAL = 1,
            }
            /// <summary>HanyoSuchiKbnCal</summary>
            public enum HanyoSuchiKbnCal
            {
                ROSAI_HOKEN_RATE = 1,
            }
            /// <summary>MeisaiZokuseiKbn</summary>
            public enum MeisaiZokuseiKbn
            {
                TOUZAN = 1,
            }
            /// <summary>MitsumoriDetailViewType</summary>
            public enum MitsumoriDetailViewType
            {
                /// <summary>
                /// Inputs are 1 and 3 and read-only views are 2 and 4, with single before multi.
                /// </summary>
                SINGLE_INPUT = 1,
                SINGLE_READ_ONLY = 2,
                MULTI_INPUT = 3,
                MULTI_READ_ONLY = 4,
            }
            /// <summary>MeisaiSyokaiKbn</summary>
            public enum MeisaiSyokaiKbn
            {
                ERROR = 1,
            }
            /// <summary>MitsumoriGyouTeikeiKbn</summary>
            public enum MitsumoriGyouTeikeiKbn
            {
                /// <summary>
                /// Runs 1 to 3 in declaration order.
                /// </summary>
                MAX = 1,
                NORMAL = 2,
                ZEI = 3,
            }
            /// <summary>MeisaiKingakuUchiKbn</summary>
            public enum MeisaiKingakuUchiKbn
            {
                A = 1,
            }
            /// <summary>MeisaiZeiKbn</summary>
            public enum MeisaiZeiKbn
            {
                NyugiHaigoOfMenzei = 1,
            }
        }

        /// <summary>汎用名称の管理コード（KANRI_CD の値）</summary>
        public static class HANYO_KANRI_CD
        {
            /// <summary>ランラノール経費率</summary>
            public const string KBN_LANRANORKEIHIRATE = "LANRANOR_KEIHI_RATE";
        }

        /// <summary>単価の金額内訳区分（UCHIWAKE_KIN_UCHI_KBN・MEISAI_KIN_UCHI_KBN の値）</summary>
        private enum CELL_NORMAL_TANKA_KBN : int
        {
            /// <summary>重量単価</summary>
            WEIGHT = 32,
        }

        /// <summary>明細金額内訳区分（MEISAI_KIN_UCHI_KBN の値）</summary>
        private static class MeisaiKinUchiKbnValues
        {
            /// <summary>金額内訳区分</summary>
            public enum KIN_UCHI_KBN : int
            {
                /// <summary>納品明細</summary>
                HMEISAI = 29,
            }
            /// <summary>割掛処理区分</summary>
            public enum WARIKAKE_SHORI_KBN : int
            {
                /// <summary>卸</summary>
                KEIRIN_OROSHI = 30,
                /// <summary>届け先</summary>
                TODOKE_SAKI = 31,
            }
        }
    }
}
