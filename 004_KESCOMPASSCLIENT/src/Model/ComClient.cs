/*
 * ComClient sends a typed input to a service path through the shared EsHttpClient instance and
 * returns the body read as the requested type. Method collects the paths used for the analysis and
 * property-comparison calls, most built from one service prefix. Callers pick a path from Method
 * and the matching input and output types; nothing here ties a path to its types, so a mismatch
 * only shows when the body is read.
 */
using System.Threading.Tasks;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析(物件比較)のサーバ要求
    /// 要求先と入力を送り、応答の中身を返す
    /// </summary>
    public class ComClient
    {
        /// <summary>
        /// 要求を送り、応答の中身を返す
        /// </summary>
        /// <typeparam name="TIn">入力の型</typeparam>
        /// <typeparam name="TOut">応答の型</typeparam>
        /// <param name="method">要求先(<see cref="Method"/>)</param>
        /// <param name="param">入力</param>
        /// <returns>応答の中身</returns>
        public async Task<TOut> requestAsync<TIn, TOut>(string method, TIn param)
        {
            // The response status is not examined before the body is read.
            var response = await EsHttpClient.Instance.SendRequestAsync<TIn>(null, method, param);
            return ServiceUtility.GetResponseObject<TOut>(response);
        }
    }

    /// <summary>
    /// 分析(物件比較)の要求先
    /// </summary>
    public static class Method
    {
        /// <summary>分析物件比較表サービス</summary>
        private const string G090_BUNSEKI = "G090_BunsekiBukenHikakuhyoOut.svc/";

        /// <summary>参考賃料比較の物件情報</summary>
        public const string BUKENHIKAKU_CHINRYO_BUKEN = G090_BUNSEKI + "ReadChinryoBuken";
        /// <summary>参考賃料比較の年度ごとの物件情報</summary>
        public const string BUKENHIKAKU_CHINRYO_GETSUGAKU = G090_BUNSEKI + "ReadChinryoGetsugaku";
        /// <summary>分析比較(集計)</summary>
        public const string BUNSEKI_HIKAKU_KG = G090_BUNSEKI + "ReadBunsekHikakuKG";
        /// <summary>分析パラメータ読込</summary>
        public const string SHORI_BUNSEKI_PARAMETER = G090_BUNSEKI + "ReadBunsekiParam";
        /// <summary>分析パラメータ書込</summary>
        public const string BUNSEKI_PARAMETER = G090_BUNSEKI + "WriteBunsekiParam";
        /// <summary>物件比較備考読込</summary>
        public const string BUNSEKI_HIKAKU_BIKO_SELECT = G090_BUNSEKI + "ReadBunsekiHikakuBiko";
        /// <summary>物件比較備考書込</summary>
        public const string BUNSEKI_HIKAKU_BIKO_INSERT = G090_BUNSEKI + "WriteBunsekiHikakuBiko";
        /// <summary>想定賃料(リース方式)評価額</summary>
        public const string ESCST9051 = G090_BUNSEKI + "ReadForParamHyoSU";
        /// <summary>世代管理名の読込</summary>
        public const string BUNSEKI_SEIDAI_READ = G090_BUNSEKI + "ReadBunsekiSedai";
        /// <summary>物件比較表サブジェクトの更新</summary>
        public const string BUKENHIKAKU_SUBJECT_UPDATE = G090_BUNSEKI + "WriteBunsekiSubject";
        /// <summary>諸経費・期待利回りの更新</summary>
        public const string ESCST0950 = G090_BUNSEKI + "WriteShokeihiRimawari";
        /// <summary>追加条件パラメーター(分析概要マスタ)</summary>
        public const string BUNSEKI_GAIYO_MST = G090_BUNSEKI + "ReadMstBunsekiParam";
        /// <summary>物件の世代リスト</summary>
        public const string BUKEN_SELECT_SEDAI = ServiceConstant.Z010_SHITEN_MITSUMORI_SEDAI_GET_SHITEN_MITSUMORI_SEDAI;
        /// <summary>汎用名称リスト</summary>
        public const string HANYOU_KEISYO_NM = ServiceConstant.Z010_HANYO_NAME_GET_HANYO_NAME_LIST;
    }
}
