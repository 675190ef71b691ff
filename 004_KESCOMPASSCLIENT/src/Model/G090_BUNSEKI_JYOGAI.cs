/*
 * Supplies the selectable reason codes and turns JSON property information into a UdtBunsekiParam.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析の対象(除外)判定
    /// </summary>
    public static class G090_BUNSEKI_JYOGAI
    {
        /// <summary>
        /// 選択できる件別理由コード(<see cref="G090_KENBETSU"/>の値)
        /// </summary>
        public static IEnumerable<string> getCanSelectRiyuCds(UdtBunsekiHikakuKG param)
        {
            // Both overloads return the same full list of codes, whatever param holds.
            return riyuCds();
        }

        /// <summary>
        /// 選択できる件別理由コード(<see cref="G090_KENBETSU"/>の値)
        /// </summary>
        public static IEnumerable<string> getCanSelectRiyuCds(UdtBunsekiParam param)
        {
            return riyuCds();
        }

        /// <summary>
        /// 物件情報(JSON)を分析パラメータの検索条件にする
        /// </summary>
        public static UdtBunsekiParam bunsekiParamToBoolParam(string bukenInfomation)
        {
            // Null or empty input yields a default UdtBunsekiParam; any other text is parsed by
            // Json.NET, which throws on malformed JSON.
            return string.IsNullOrEmpty(bukenInfomation) ? new UdtBunsekiParam() : JsonConvert.DeserializeObject<UdtBunsekiParam>(bukenInfomation);
        }

        private static IEnumerable<string> riyuCds()
        {
            // Each enum value becomes its integer as text, so a member with value 3 gives "3".
            return Enum.GetValues(typeof(G090_KENBETSU)).Cast<int>().Select(v => v.ToString());
        }
    }
}
