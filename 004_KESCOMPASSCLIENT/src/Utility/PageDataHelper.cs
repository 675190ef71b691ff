using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Utility
{
    /// <summary>
    /// 画面の一覧（ツリー、グリッド）の行を扱うユーティリティクラス
    /// </summary>
    public static class PageDataHelper
    {
        /// <summary>
        /// 選択中の行を一覧の中から取り直す
        /// </summary>
        /// <param name="rows">一覧の行</param>
        /// <param name="motoTeiKbn">選択中の元訂区分</param>
        /// <param name="condition">行を選ぶ条件</param>
        /// <param name="current">選択中の行</param>
        /// <returns>一覧にある選択中の行（一覧になければ選択中の行のまま）</returns>
        public static T GetGridRowData<T>(IEnumerable<object> rows, object motoTeiKbn, ClientConstant.TARGET_CONDITION condition, T current) where T : class
        {
            if (rows == null || current == null)
            {
                return current;
            }

            return rows.OfType<T>().FirstOrDefault(row => row.Equals(current)) ?? current;
        }
    }
}
