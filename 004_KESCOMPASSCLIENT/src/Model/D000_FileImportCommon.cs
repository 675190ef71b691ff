/*
 * Holds constants, result codes and static helpers for importing data files, mainly rules that
 * derive KBN codes for meisai and uchiwake rows. The Judge methods map one row's values to a code
 * and return it, while the Set methods change UdtDataTorikomiUchiwakeDetail and
 * UdtDataTorikomiMeisaiDetail objects in place. SetUchiwakeKinUchiKbn reads UCHIWAKE_SHUBETSU_KBN,
 * which SetUchiwakeShubetsuKbn overwrites with 0, so results for the same rows depend on which of
 * the two runs first. No state is kept between calls, and all shared data lives in the passed
 * collections.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model {

    public class D000_FileImportCommon {

        #region 定数

        public const int DELETE_ITEM_CODE = -99;
        public const string XLS_EXT = ".xls";
        public const int BYTE_COUNT_NVARCHAR_MAX = 1024;

        public const decimal FILE_VERSION_1 = 1;

        public const decimal FILE_VERSION_2 = 2;

        #endregion 定数

        #region Enum / 構造体

        /// <summary>
        /// Outcome codes for an import, separating success and cancellation from several error
        /// kinds and one warning kind.
        /// </summary>
        public enum IMPORT_RESULT {
            SUCCESS,
            CANCEL,
            ERR_EXTENSION_XLS,
            ERR_FILE_FORMAT,
            ERR_FILE_OPEN,
            ERR_FILE_READ,
            ERR_DATA_FORMAT,
            WARNING_DATA_FORMAT,
            ERR_EXCEPTION
        }

        public enum SURYO_EFFECTIVE_TYPE {
            NOMAL,
            ZERO,
            ROUND
        }

        /// <summary>
        /// レコード項目定義
        /// </summary>
        public struct typeRecordItemInfo {
            /// <summary>
            /// 項目の論理名
            /// </summary>
            public string LogicalName;

            /// <summary>
            /// 項目の物理名
            /// </summary>
            public string Name;

            /// <summary>
            /// 項目の場所(Index)
            /// </summary>
            public int Index;

            public int Length;
        }

        #endregion Enum / 構造体

        #region 数数内訳延べものKBN取得ロジック

        /// <summary>
        /// 数量内訳KBNを設定する(対象明細毎に1回呼出)
        /// </summary>
        /// <param name="su">数量</param>
        /// <param name="motoSu">元数量</param>
        /// <param name="uchiMeiKbn">内訳明細区分</param>
        /// <returns></returns>
        public static int JudgeSuUchiKbn(decimal? su, decimal? motoSu, int uchiMeiKbn) {
           
            // Both branches return 0, so the result is 0 for any su, motoSu and uchiMeiKbn, and
            // the arguments never change the value.
            switch (uchiMeiKbn) {
                case 0:
                    return 0;

                default:
                    return 0;
            }
        }

        /// <summary>
        /// 延べもとKBNを判定する(対象明細毎に1回呼出)
        /// </summary>
        /// <param name="suUchiKbn">数量内訳KBN</param>
        /// <returns></returns>
        public static int? JudgeSuRendoMotoTeiKbn(int? suUchiKbn) {
            // Only a value of exactly 1 yields 0; null and every other value, for example 2, yield
            // null.
            if(suUchiKbn == 1) {
                return 0;
            }
            return null;
        }

        /// <summary>
        /// 金額内訳KBNを設定する(対象明細毎に1回呼出)
        /// 手動内訳 7
        /// 自動内訳 3
        /// 0:明細
        /// </summary>
        /// <param name="mototeiKbn"></param>
        /// <param name="kg"></param>
        /// <param name="motoKg"></param>
        /// <param name="uchiMeiKbn"></param>
        /// <param name="uchiwakeShubetsuKbn"></param>
        /// <returns></returns>
        public static int? JudgeKgUchiwakeKbn(int? mototeiKbn, decimal? kg, decimal? motoKg, int? uchiMeiKbn, int? uchiwakeShubetsuKbn) {
            // A null or non-zero uchiMeiKbn takes the else branch and returns 0, because a lifted
            // comparison of null with 0 is false. For 0, the uchiwake type decides: 0 gives 7, 3
            // gives 3, and null or any other value such as 5 gives null.
            if (uchiMeiKbn == 0) {
                switch (uchiwakeShubetsuKbn) {
                    case 0:    // 手動
                        return 7;

                    case 3:    // 自動
                        return 3;

                    default:
                        return null;
                }
            } else {
                return 0;
            }
        }

        /// <summary>
        /// 延べもとKBNを判定する(対象明細毎に1回呼出)
        /// </summary>
        /// <param name="kgUchiKbn">金額内訳KBN</param>
        /// <returns></returns>
        public static int? JudgeTnRendoMotoTeiKbn(int? kgUchiKbn) {
            // Only 2 maps to 0; null and every other value give null.
            if (kgUchiKbn == 2) {
                return 0;
            }
            return null;
        }

        /// <summary>
        /// 名称延べもとKBNを判定する(対象明細毎に1回呼出)
        /// </summary>
        /// <param name="nm">名称</param>
        /// <param name="motoNm">元名称</param>
        /// <returns></returns>
        public static int? JudgeMeishoRendoMotoTeiKbn(string nm, string motoNm) {
            // Both paths return null, so the result is null whatever nm and motoNm hold.
            if (motoNm != null && nm == motoNm) {
                return null;
            }
            return null;
        }

        /// <summary>
        /// 空文字を判定する(対象明細毎に1回呼出)
        /// </summary>
        /// <param name="target">空文字</param>
        /// <returns>文字列</returns>
        public static string ConvertEmpty2Null(string target) {
            // Only the exact empty string becomes null; null and whitespace such as " " are
            // returned unchanged.
            if (target == string.Empty) {
                return null;
            }
            return target;
        }

        /// <summary>
        /// 内訳種別KBNを設定する(内訳テーブル用)
        /// </summary>
        /// <param name="torikomiUchiwakeDetail"></param>
        /// <param name="torikomiMeisaiDetail"></param>
        public static void SetUchiwakeShubetsuKbn(IEnumerable<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail, IEnumerable<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail) {
            //明細テーブル上に登録されている内訳番号リストを取得
            IEnumerable<long?> meikeiUchiwakeNoCollection = torikomiMeisaiDetail
                                                                .Where(item => item.UCHIWAKE_NO.HasValue)
                                                                .Select(item => item.UCHIWAKE_NO).Distinct().ToArray();

            //明細テーブル上に登録されている内訳番号リストのうち内訳行のみ抽出したコレクション
            IEnumerable<UdtDataTorikomiUchiwakeDetail> targetList = torikomiUchiwakeDetail.Where(item => meikeiUchiwakeNoCollection.Contains(item.UCHIWAKE_NO)).ToArray();

            // Every uchiwake row whose UCHIWAKE_NO appears on at least one meisai row gets 0, and
            // the rest keep their value. The number list excludes nulls, so a row with a null
            // UCHIWAKE_NO never matches. ToArray fixes the row set before any row is changed.
            foreach (var uc in targetList) {
                //内訳種別KBN
                uc.UCHIWAKE_SHUBETSU_KBN= 0;
            }
        }

        /// <summary>
        /// 内訳金額内側KBNを設定する(内訳テーブル用)
        /// </summary>
        /// <param name="torikomiUchiwakeDetail"></param>
        /// <param name="torikomiMeisaiDetail"></param>
        public static void SetUchiwakeKinUchiKbn(IEnumerable<UdtDataTorikomiUchiwakeDetail> torikomiUchiwakeDetail, IEnumerable<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail) {
            //明細テーブル上に登録されている内訳番号リストを取得
            IEnumerable<long?> meikeiUchiwakeNoCollection = torikomiMeisaiDetail
                                                                .Where(item => item.UCHIWAKE_NO.HasValue)
                                                                .Select(item => item.UCHIWAKE_NO).Distinct().ToArray();

            //明細テーブル上に登録されている内訳番号リストのうち内訳行のみ抽出したコレクション
            IEnumerable<UdtDataTorikomiUchiwakeDetail> targetList = torikomiUchiwakeDetail.Where(item => meikeiUchiwakeNoCollection.Contains(item.UCHIWAKE_NO) 
                                                                                                        && item.UCHIWAKE_KIN_UCHI_KBN == 3);

            // targetList is a lazy filter, so each row is tested as the loop reaches it, and
            // writing 7 here does not disturb the walk over the source. Example: a row numbered 5
            // that a meisai references and that holds 3 becomes 7, while an unreferenced row
            // holding 3 stays 3.
            foreach (var uc in targetList) {
                //内訳金額内側KBN
                uc.UCHIWAKE_KIN_UCHI_KBN = 7;
            }

            //親内訳になっている内訳番号リストを取得
            IEnumerable<long?> oyaUchiwakeNoCollection = torikomiUchiwakeDetail
                                                                .Where(item => item.OYA_UCHIWAKE_NO.HasValue)
                                                                .Select(item => item.OYA_UCHIWAKE_NO).Distinct().ToArray();


            //親子の内訳番号リストのうち子の属性を抜き出したコレクション
            IEnumerable<UdtDataTorikomiUchiwakeDetail> targetOyaList = torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_SHUBETSU_KBN == 3
                                                                                                        && !oyaUchiwakeNoCollection.Contains(item.UCHIWAKE_NO));
            // Rows with type 3 that no row names as OYA_UCHIWAKE_NO, meaning rows without
            // children, get 0, which overwrites a 7 set by the first loop. Example: row 5 has type
            // 3 and no row has parent 5, so it ends at 0 even if the first loop had made it 7.
            foreach (var uc in targetOyaList) {
                //内訳金額内側KBN
                uc.UCHIWAKE_KIN_UCHI_KBN = 0;
            }
        }


        /// <summary>
        /// 内訳金額内側KBNを設定する(明細テーブル用)
        /// </summary>
        /// <param name="torikomiMeisaiDetail"></param>
        public static void SetMeisaiKinUchiKbn(IEnumerable<UdtDataTorikomiMeisaiDetail> torikomiMeisaiDetail) {
            //親明細になっている明細番号リストを取得
            ICollection<long?> oyaMeisaiNoCollection = torikomiMeisaiDetail
                                                            .Where(item => item.OYA_MEISAI_NO.HasValue)
                                                             .Select(item => item.OYA_MEISAI_NO).Distinct().ToArray();


            //親子の明細番号リストのうち親明細を含んでいるコレクション
            IEnumerable<UdtDataTorikomiMeisaiDetail> targetList = torikomiMeisaiDetail.Where(item => oyaMeisaiNoCollection.Contains(item.MEISAI_NO)
                                                                                                && item.MEISAI_KIN_UCHI_KBN == 0);
            // A row that some other row names as its parent and that still holds 0 becomes 3; rows
            // holding other values are left alone. Example: row 10 holds 0 and another row has
            // OYA_MEISAI_NO 10, so row 10 becomes 3. A row with a null MEISAI_NO never matches,
            // because the parent list holds no nulls.
            foreach (var uc in targetList) {
                //明細金額内側KBN
                uc.MEISAI_KIN_UCHI_KBN = 3;
            }
        }

        /// <summary>
        /// Sets TEKIYO_KAISHI_KBN to 2 on every uchiwake row whose UCHIWAKE_NO equals uchiwakeNo. A
        /// null uchiwakeNo matches rows whose UCHIWAKE_NO is also null through lifted equality, and
        /// if no row matches, nothing changes.
        /// </summary>
        public static void SetJigyoJodan(IEnumerable<UdtDataTorikomiUchiwakeDetail> uchiwakeDetail,long? uchiwakeNo){

            IEnumerable<UdtDataTorikomiUchiwakeDetail> targetList = uchiwakeDetail
                    .Where(uchiwake => uchiwake.UCHIWAKE_NO == uchiwakeNo).ToArray();

            //適用開始KBN【0：なし】【1：施工単価から】【2：参照単価から】
            //【３：前明細から】【4：下段から】
            foreach (UdtDataTorikomiUchiwakeDetail ucdtl in targetList) {
                ucdtl.TEKIYO_KAISHI_KBN = 2;
            }
        }
        #endregion 数数内訳延べものKBN取得ロジック
    }
}
