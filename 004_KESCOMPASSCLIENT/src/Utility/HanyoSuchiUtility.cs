/*
 * Fetches UdtHanyoSuchiRet rows for the requested categories from the server in one request, then
 * filters that list locally. GetHanyoSuchiListAsync returns null unless the service reports
 * SUCCESS. Its result feeds GetHanyoSuchi, which picks one row by category and HANYO_SUCHI_KBN, or
 * GetHanyoSuchiList, which returns one category sorted by DISP_NO, optionally led by an empty row.
 */
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 汎用数値ユーティリティクラス
    /// </summary>
    public static class HanyoSuchiUtility
    {
        /// <summary>
        /// 汎用数値 指定カテゴリのリストをサーバから取得する
        /// </summary>
        /// <param name="win">呼び出し元ウィンドウ</param>
        /// <param name="prmList">取得するカテゴリNoのリスト</param>
        /// <returns>汎用数値リスト。取得できなかった時は null</returns>
        public static async Task<IEnumerable<UdtHanyoSuchiRet>> GetHanyoSuchiListAsync(Window win, IEnumerable<UdtHanyoSuchiPrm> prmList)
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(win, ServiceConstant.Z010_HANYO_NAME_GET_HANYO_SUCHI_LIST, prmList);
            string status = ServiceUtility.GetStatus(response);
            // The status text is parsed into the service's status enum. Any member other than
            // SUCCESS returns null without reading the body, and text that names no member makes
            // Enum.Parse throw.
            if ((ServiceStatusConstant.Z010_GET_HANYO_SUCHI_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_SUCHI_LIST), status)
                != ServiceStatusConstant.Z010_GET_HANYO_SUCHI_LIST.SUCCESS)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoSuchiRet>>(response);
        }

        /// <summary>
        /// 汎用数値 指定のカテゴリNo・汎用数値区分のデータを取得する
        /// </summary>
        /// <param name="allList">指定元リスト</param>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <param name="suchiKbn">汎用数値区分</param>
        /// <returns>該当データ。無い時は null</returns>
        public static UdtHanyoSuchiRet GetHanyoSuchi(IEnumerable<UdtHanyoSuchiRet> allList, int categoryNo, int suchiKbn)
        {
            // Returns the first row matching both numbers, or null when none does.
            return allList.FirstOrDefault(row => row.CATEGORY_NO == categoryNo && row.HANYO_SUCHI_KBN == suchiKbn);
        }

        /// <summary>
        /// 汎用数値 指定のデータを抽出する（1カテゴリ）
        /// </summary>
        /// <param name="allList">指定元リスト</param>
        /// <param name="categoryNo">カテゴリNo</param>
        /// <param name="blankFlg">空白挿入フラグ</param>
        /// <returns>指定したカテゴリNoのListのみを抽出し、表示順昇順に並び替えたリスト</returns>
        public static IEnumerable<UdtHanyoSuchiRet> GetHanyoSuchiList(IEnumerable<UdtHanyoSuchiRet> allList, int categoryNo, bool blankFlg)
        {
            List<UdtHanyoSuchiRet> retList = new List<UdtHanyoSuchiRet>();

            if (blankFlg)
            {
                // The blank row is a default-constructed UdtHanyoSuchiRet placed at index 0,
                // before any sorted row.
                retList.Add(new UdtHanyoSuchiRet());
            }

            // OrderBy is stable, so rows with equal DISP_NO keep their input order. For example,
            // category 1 rows with DISP_NO 3 and 1 plus a category 2 row, with blankFlg true and
            // categoryNo 1, give blank, 1, 3.
            retList.AddRange(allList.Where(row => row.CATEGORY_NO == categoryNo)
                                  .OrderBy(row => row.DISP_NO)
                                  .ToArray());

            return retList;
        }
    }
}
