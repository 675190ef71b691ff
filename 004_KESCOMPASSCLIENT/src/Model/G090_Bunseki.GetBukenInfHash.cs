/*
 * Gathers buken information for the ten numbered buken slots and the main BUKEN_NO of an analysis
 * parameter into one dictionary. Each number is passed to getBukenInf in a new parameter that sets
 * only BUKEN_NO, and the calls run one after another.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析モデル
    /// </summary>
    public partial class G090_Bunseki
    {
        /// <summary>
        /// 物件情報取得
        /// </summary>
        /// <param name="param">分析検索パラメータ</param>
        /// <returns>物件情報取得結果</returns>
        public static async Task<Dictionary<int, UdtBukenInf>> getBukenInfHash(UdtBunsekiParam param)
        {
            // Keys 1 to 10 hold BUKEN_01_NO to BUKEN_10_NO and key 12 holds BUKEN_NO. Key 11 is
            // never written, so the result always has eleven entries.
            Dictionary<int, UdtBukenInf> htBukenInf = new Dictionary<int, UdtBukenInf>();
            // A null number still writes its key with a null value, so for example a null
            // BUKEN_03_NO gives htBukenInf[3] == null rather than a missing key.
            htBukenInf[1] = param.BUKEN_01_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_01_NO }) : null;
            htBukenInf[2] = param.BUKEN_02_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_02_NO }) : null;
            htBukenInf[3] = param.BUKEN_03_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_03_NO }) : null;
            htBukenInf[4] = param.BUKEN_04_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_04_NO }) : null;
            htBukenInf[5] = param.BUKEN_05_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_05_NO }) : null;
            htBukenInf[6] = param.BUKEN_06_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_06_NO }) : null;
            htBukenInf[7] = param.BUKEN_07_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_07_NO }) : null;
            htBukenInf[8] = param.BUKEN_08_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_08_NO }) : null;
            htBukenInf[9] = param.BUKEN_09_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_09_NO }) : null;
            htBukenInf[10] = param.BUKEN_10_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_10_NO }) : null;
            htBukenInf[12] = param.BUKEN_NO != null ? await getBukenInf(new UdtBunsekiParam() { BUKEN_NO = param.BUKEN_NO }) : null;
            return htBukenInf;
        }
    }
}
