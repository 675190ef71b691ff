/*
 * Picks rows of UdtHanyoNameRet by one or several category numbers and sorts them by DISP_NO
 * ascending. An empty row can optionally be put first. The enum holds category numbers that
 * callers can cast to int and pass in.
 */
using System.Collections.Generic;
using System.Linq;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace BRATEFEN.Utility
{
    /// <summary>
    /// 汎用名称Utilityクラス
    /// </summary>
    public class HanyoNameUtility
    {
        /// <summary>
        /// 汎用名 カテゴリNo（65000 カテゴリ表示区分: K_ESCOMPASS_CLIENT_LIB.Constant.CategoryConstant と同じ値）
        /// </summary>
        public enum HanyoShubetuNo
        {
            /// <summary>
            /// 内訳属性区分（CategoryConstant.UCHIWAKE_ZOKUSEI_KBN）
            /// </summary>
            MS_MITSU_ZOKUSEI_KBN = 55,
            /// <summary>
            /// 明細属性区分（CategoryConstant.MEISAI_ZOKUSEI_KBN）
            /// </summary>
            MS_E009_ZOKUSEI_KBN_SAKI = 65,
            /// <summary>
            /// 内訳金額内訳区分（CategoryConstant.UCHIWAKE_KIN_UCHI_KBN）
            /// </summary>
            MS_E009_SHITA_KBN_SAKI = 780,
            /// <summary>
            /// 明細金額内訳区分（CategoryConstant.MEISAI_KIN_UCHI_KBN）
            /// </summary>
            MS_MITSU_KIN_UCHI_KBN = 790,
        }

        /// <summary>
        /// 汎用名 指定のデータを抽出する（1カテゴリ）
        /// </summary>
        /// <param name="allList">指定元リスト</param>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <param name="blankFlg">空白挿入フラグ</param>
        /// <returns>指定したカテゴリNoのListのみを抽出し、表示順昇順に並び替えたリスト</returns>
        public static IEnumerable<UdtHanyoNameRet> GetHanyoNameList(IEnumerable<UdtHanyoNameRet> allList, int categoryNo, bool blankFlg = false)
        {
            List<UdtHanyoNameRet> retList = new List<UdtHanyoNameRet>();

            if (blankFlg)
            {
                // The blank row is added before the filtered rows, so it stays at index 0 and is
                // not sorted with them. It is a default-constructed UdtHanyoNameRet.
                retList.Add(new UdtHanyoNameRet());
            }

            // ToArray runs the query once, so the returned list is a snapshot of the matching
            // rows. OrderBy is stable, so rows with equal DISP_NO keep their input order.
            retList.AddRange(allList.Where(row => row.CATEGORY_NO == categoryNo)
                                  .OrderBy(row => row.DISP_NO)
                                  .ToArray());

            return retList;
        }

        /// <summary>
        /// 汎用名 指定のデータを抽出する（複数カテゴリ）
        /// </summary>
        /// <param name="allList">指定元リスト</param>
        /// <param name="categoryNoList">カテゴリNoの配列</param>
        /// <param name="blankFlg">空白挿入フラグ</param>
        /// <returns>指定したカテゴリNoのListのみを抽出し、表示順昇順に並び替えたリスト</returns>
        public static IEnumerable<UdtHanyoNameRet> GetHanyoNameList(IEnumerable<UdtHanyoNameRet> allList, int[] categoryNoList, bool blankFlg = false)
        {
            List<UdtHanyoNameRet> retList = new List<UdtHanyoNameRet>();

            if (blankFlg)
            {
                retList.Add(new UdtHanyoNameRet());
            }

            // CATEGORY_NO.Value is read for every row, so a row whose CATEGORY_NO is null makes
            // .Value throw. With {55, 65}, rows of both categories are mixed and sorted together
            // by DISP_NO.
            retList.AddRange(allList.Where(row => categoryNoList.Contains(row.CATEGORY_NO.Value))
                                  .OrderBy(row => row.DISP_NO)
                                  .ToArray());

            return retList;
        }
    }
}
