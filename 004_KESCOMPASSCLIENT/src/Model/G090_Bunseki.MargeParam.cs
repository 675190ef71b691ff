/*
 * Merges edited analysis parameters into existing ones and saves values entered in the grid.
 * margeParam matches items by their three code fields and copies non-null property values across
 * by reflection. writeToDb moves grid values into the parameter list and saves the list, but only
 * when rows were inserted. saveHikakuBiko turns the grid cells bound to comparison records into
 * note records and saves them as one list. Both saving methods are async void, so callers cannot
 * await them, and control returns to the caller at the first await.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using KText = K_ESCOMPASS_CLIENT.Model.G090_Bunseki;
using KUserCustomProperties = K_ESCOMPASS_CLIENT.Properties.Settings;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析情報入力　処理を行うクラスです。
    /// </summary>
    public partial class G090_Bunseki
    {
        #region メソッド

        /// <summary>
        /// 更新データの値をパラメータ情報に反映します。
        /// </summary>
        /// <param name="data">反映先のパラメータ情報</param>
        /// <param name="updateData">反映元のパラメータ情報</param>
        /// <returns>処理結果</returns>
        public static async Task<bool> margeParam(IEnumerable<UdtBunsekiParam> data, IEnumerable<UdtBunsekiParam> updateData)
        {
            // The property list is read once, outside the loop, and every public property is
            // copied, including the three code fields used for matching.
            var attrs = typeof(UdtBunsekiParam).GetProperties();

            foreach (var sourceItem in updateData)
            {
                // Only the first matching target is updated. A source item with no match is
                // skipped without notice.
                var tmpData = data.FirstOrDefault(t =>
                t.SHUMOKU_CD == sourceItem.SHUMOKU_CD
                && t.KAMOKU_CD == sourceItem.KAMOKU_CD
                && t.SAIMOKU_CD == sourceItem.SAIMOKU_CD);

                if (tmpData != null)
                {
                    foreach (var attrProperty in attrs)
                    {
                        var toValue = attrProperty.GetValue(sourceItem);
                        var fromValue = attrProperty.GetValue(tmpData);

                        // A null source value never clears the target. Non-nullable value-type
                        // properties are boxed and never null, so values such as 0 or false always
                        // overwrite the target.
                        if (toValue != null)
                        {
                            attrProperty.SetValue(tmpData, toValue);
                        }
                    }
                }
            }

            // The method contains no await, so the task completes synchronously and the result is
            // always true.
            return true;
        }

        /// <summary>
        /// スプレッドの値をパラメータに格納し、パラメータ情報を保存します。
        /// </summary>
        /// <param name="title">画面タイトル</param>
        /// <param name="spread">KSpreadGrid</param>
        /// <param name="bunsekiParam">パラメータ情報</param>
        /// <param name="insertedRowCounts">挿入行数</param>
        public static async void writeToDb(string title, GC_CLIENT_CUSTOM.KSpreadGrid spread, IEnumerable<UdtBunsekiParam> bunsekiParam, int insertedRowCounts)
        {
            // A count of zero or less skips both reading the grid and saving.
            if (insertedRowCounts > 0)
            {
                StoreDataFromSpread(spread, insertedRowCounts, bunsekiParam);

                await writeBunsekiParam(bunsekiParam);
            }
        }

        /// <summary>
        /// スプレッドに入力された備考を比較備考として保存します。
        /// </summary>
        /// <param name="spread">KSpreadGrid</param>
        /// <param name="bindInfo">セル位置と比較備考の対応情報</param>
        private static async void saveHikakuBiko(GC_CLIENT_CUSTOM.KSpreadGrid spread, Dictionary<G090_CellExtensions.Pair, UdtBunsekiHikakuBiko> bindInfo)
        {
            // An empty binding dictionary saves nothing.
            if (bindInfo.Count() > 0)
            {
                var hikaBikoList = new List<UdtBunsekiHikakuBiko>();

                foreach (var pair in bindInfo)
                {
                    var hikaBiko = new UdtBunsekiHikakuBiko();
                    // The key supplies the grid position. An empty cell is stored as an empty
                    // string rather than null.
                    hikaBiko.BIKO = spread[pair.Key.Row, pair.Key.Col].Value != null
                        ? spread[pair.Key.Row, pair.Key.Col].Value.ToString()
                        : string.Empty;
                    hikaBiko.BUKEN_NO = pair.Value.BUKEN_NO;
                    hikaBiko.SHUMOKU_CD = pair.Value.SHUMOKU_CD;
                    hikaBiko.KAMOKU_CD = pair.Value.KAMOKU_CD;
                    hikaBiko.SAIMOKU_CD = pair.Value.SAIMOKU_CD;
                    hikaBikoList.Add(hikaBiko);
                }

                // All notes are sent in a single call after the loop.
                await saveBunsekHikaBikoList(hikaBikoList);
            }
        }
        #endregion
    }
}
