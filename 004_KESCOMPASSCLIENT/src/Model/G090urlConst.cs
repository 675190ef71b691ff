/*
 * Builds the request paths of the analysis comparison service by prefixing each operation name
 * with the service path, and pairs each path with a method name used in logs.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析物件比較表の要求先（最初のコミットのファイルが示すメソッド名：WriteBunsekiParam、ReadBunsekiParam、
    /// ReadBunsekiHikakuBiko、ReadTotalShokeihiAndRT（G090_Bunseki.ReadTotalShokeihiAndRT））
    /// </summary>
    public static class G090urlConst
    {
        /// <summary>
        /// Every path is this prefix plus an operation name, for example READ_BUKKEN_BIKO becomes
        /// "G090_BunsekiBukenHikakuhyoOut.svc/ReadBunsekiHikakuBiko"; the calc and kinri write
        /// paths are the same string, so only their names in G090bnameConst tell them apart.
        /// </summary>
        private const string G090_BUNSEKI = "G090_BunsekiBukenHikakuhyoOut.svc/";

        /// <summary>分析パラメータ(計算)書込</summary>
        public const string WRITE_BUNSEKI_PARAM_CALC = G090_BUNSEKI + "WriteBunsekiParam";
        /// <summary>分析パラメータ(金利)書込</summary>
        public const string WRITE_BUNSEKI_PARAM_KINRI = G090_BUNSEKI + "WriteBunsekiParam";
        /// <summary>全体諸経費と実効還元率</summary>
        public const string GET_TOTAL_SHOKEIHI_AND_RT = G090_BUNSEKI + "ReadTotalShokeihiAndRT";
        /// <summary>分析パラメータ(見舞金・所得金)読込</summary>
        public const string READ_BUNSEKI_PARAM_YMIAE_SHOTOKIN = G090_BUNSEKI + "ReadBunsekiParam";
        /// <summary>物件比較備考読込</summary>
        public const string READ_BUKKEN_BIKO = G090_BUNSEKI + "ReadBunsekiHikakuBiko";
    }

    /// <summary>
    /// 分析物件比較表の要求元(ログに残すメソッド名)
    /// </summary>
    public static class G090bnameConst
    {
        /// <summary>分析パラメータ(計算)書込</summary>
        public const string WRITE_BUNSEKI_PARAM_CALC = "writeBunsekiParamCalc";
        /// <summary>分析パラメータ(金利)書込</summary>
        public const string WRITE_BUNSEKI_PARAM_KINRI = "writeBunsekiParamKinri";
        /// <summary>全体諸経費と実効還元率</summary>
        public const string GET_TOTAL_SHOKEIHI_AND_RT = "readTotalShokeihiAndRT";
        /// <summary>分析パラメータ(見舞金・所得金)読込</summary>
        public const string READ_BUNSEKI_PARAM_YMIAE_SHOTOKIN = "readBunsekiParamShotokin";
        /// <summary>物件比較備考読込</summary>
        public const string READ_BUKKEN_BIKO = "getBukenSyukeiDict";
    }
}
