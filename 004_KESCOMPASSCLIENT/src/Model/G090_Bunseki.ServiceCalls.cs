/*
 * Sends analysis-parameter, comparison-note, generation and general-name requests to web service
 * endpoints and turns the replies into typed results for the analysis model. Each method takes the
 * shared EsHttpClient.Instance and awaits SendRequestAsync with an endpoint path, a payload and a
 * request name. It then reads the reply's status text with ServiceUtility.GetStatus and parses it
 * into a status enum. On ERROR_SUBJECT, GetBukkenHikakuBiko throws and every other method returns
 * null; any other status leads to ServiceUtility.GetResponseObject deserializing the body. Apart
 * from the client instance and the value read from HikakuComparationDB.Flash, the methods share no
 * state and can be called in any order.
 */
using System;
using System.Collections.Generic;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Net.Http;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 分析情報検索 Model
    /// </summary>
    public partial class G090_Bunseki
    {
        /// <summary>
        /// 分析パラメータデーター読込
        /// </summary>
        /// <param name="param">検索パラメータ</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> ReadBunsekiParam(UdtBunsekiParam param)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadBunsekiParam", param, "readBunsekiParam");

            // The status text goes through Enum.Parse. Text naming no member of
            // G090_WRITE_BUNSEKI_SUBJECT raises ArgumentException, and null text raises
            // ArgumentNullException. Neither is caught here, so both reach the awaiting caller.
            string status = ServiceUtility.GetStatus(response);
            // Only ERROR_SUBJECT leads to null; every other parsed member falls through to
            // deserializing the body.
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                return null;

            // A null result can come from the ERROR_SUBJECT branch above, so callers must check
            // for null before enumerating rather than treating it as an empty search.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);
        }

        /// <summary>
        /// 分析パラメータデーター書込
        /// </summary>
        /// <param name="data">分析パラメータ</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> WriteBunsekiParam(IEnumerable<UdtBunsekiParam> data)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiParam", data, "writeBunsekiParam");

            // Read and write calls share the G090_WRITE_BUNSEKI_SUBJECT status enum, so the same
            // ERROR_SUBJECT test decides whether null is returned here.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                return null;

            // The returned collection is deserialized from the reply, not the data passed in, so
            // the caller receives the service's copy of the written rows.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);
        }

        /// <summary>
        /// 分析パラメータ表計算SU読込
        /// </summary>
        /// <param name="param">分析パラメータ</param>
        /// <returns>読込結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> ReadForParamHyoSU(UdtBunsekiParam param)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadForParamHyoSU", param, "readForParamHyoSU");

            // Same status handling as ReadBunsekiParam; only the endpoint path and request name
            // differ.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                return null;

            // The result is deserialized as a collection even though a single parameter object was
            // sent.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);
        }

        /// <summary>
        /// 分析パラメータデーター書込
        /// </summary>
        /// <param name="parlist">分析分析パラメータデーター</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> WriteBunsekiParamCalc(IEnumerable<UdtBunsekiParam> parlist)
        {
            // The catch only rethrows, so failures from sending, status parsing or deserializing
            // still end the call. The endpoint path and request name come from G090urlConst and
            // G090bnameConst rather than inline strings.
            try
            {
                //ESHttpClient
                EsHttpClient cli = EsHttpClient.Instance;
                //サービスに接続
                HttpResponseMessage response =
                    await cli.SendRequestAsync(null, G090urlConst.WRITE_BUNSEKI_PARAM_CALC, parlist, G090bnameConst.WRITE_BUNSEKI_PARAM_CALC);

                // The status is read before the body. An unparsable status throws here and never
                // reaches the null branch.
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                    Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                    == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                    return null;
                //レスポンス成功
                return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);

            }
            catch (Exception ex)
            {
                // A caught exception is thrown again rather than turned into null, so null from
                // this method means only an ERROR_SUBJECT status.
                throw ex;
            }
        }

        /// <summary>
        /// 分析パラメータデーター書込
        /// </summary>
        /// <param name="parlist">分析分析パラメータデーター</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> WriteBunsekiParamKinri(IEnumerable<UdtBunsekiParam> parlist)
        {
            // Same shape as WriteBunsekiParamCalc: the whole list goes in one request, and the
            // catch only rethrows.
            try
            {
                //ESHttpClient
                EsHttpClient cli = EsHttpClient.Instance;
                //サービスに接続
                HttpResponseMessage response =
                    await cli.SendRequestAsync(null, G090urlConst.WRITE_BUNSEKI_PARAM_KINRI, parlist, G090bnameConst.WRITE_BUNSEKI_PARAM_KINRI);

                // The ERROR_SUBJECT test uses the G090 enum, like the other parameter writes.
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                    Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                    == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                    return null;

                //レスポンス成功
                return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);

            }
            catch (Exception ex)
            {
                // Rethrowing keeps transport and parse failures distinct from the null returned
                // for an error status.
                throw ex;
            }
        }

        /// <summary>
        /// 総償却額・総再調達額取得
        /// </summary>
        /// <param name="param">分析パラメータデーター</param>
        /// <returns>結果</returns>
        public async Task<UdtTotalShokeihiAndRT> GetTotalShokeihiAndRT(UdtBunsekiParam param)
        {
            // Unlike the parameter calls, this one expects a single totals object back rather than
            // a collection.
            try
            {
                //ESHttpClient
                EsHttpClient cli = EsHttpClient.Instance;
                //サービスに接続
                HttpResponseMessage response =
                    await cli.SendRequestAsync(null, G090urlConst.GET_TOTAL_SHOKEIHI_AND_RT, param, G090bnameConst.GET_TOTAL_SHOKEIHI_AND_RT);

                // If the status is not ERROR_SUBJECT, the body must deserialize as one
                // UdtTotalShokeihiAndRT.
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                    Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                    == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                    return null;

                //レスポンス成功
                return ServiceUtility.GetResponseObject<UdtTotalShokeihiAndRT>(response);

            }
            catch (Exception ex)
            {
                // Exceptions propagate unchanged to the awaiting caller.
                throw ex;
            }
        }

        /// <summary>
        /// 世代管理情報取得(G090分析)
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <returns>世代管理情報リスト</returns>
        public async Task<IEnumerable<UdtSedaiKanriRet>> GetSedaiKanriListAsync(UdtBukenInf bukenInf)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "Z010_ShitenMitsumoriSedai.svc/GetShitenMitsumorikiSedaiKanri", bukenInf, "getSedaiKanriListAsync");

            // Generation lists are checked against Z010_GET_MASTER_SEDAI_LIST, so the status text
            // must name one of that enum's members; a G090-only name makes Enum.Parse throw.
            string status = ServiceUtility.GetStatus(response);
            // ERROR_SUBJECT of the Z010 enum returns null, as the G090 calls do.
            if ((ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST)
                Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST), status)
                == ServiceStatusConstant.Z010_GET_MASTER_SEDAI_LIST.ERROR_SUBJECT)
                return null;

            //世代リスト取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(response);
        }

        /// <summary>
        /// 汎用名称マスタ参照
        /// </summary>
        /// <param name="kbnMeiList">区分リスト</param>
        /// <returns>読込結果</returns>
        public async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(IList<UdtHanyoNamePrm> kbnMeiList)
        {
            //返却値
            WsHanyoMeisho wsHanyoMeisho = new WsHanyoMeisho() { HanyoMeishoList = kbnMeiList, OptionCd = KengenUtility.GetOptionCode() };
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho, "getHanyoNameList");

            // The request is a WsHanyoMeisho wrapping the caller's category list together with
            // KengenUtility.GetOptionCode(), which is read on every call. The reply status is
            // checked against Z010_GET_HANYO_NAME_LIST.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)
                Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR_SUBJECT)
                return null;

            // Each returned name entry corresponds to the categories sent. An empty request list
            // still makes one service call.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 利回り計算(初期投資額)
        /// </summary>
        /// <param name="param">分析パラメータデーター</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiParam>> ReadBunsekiParamShotokin(UdtBunsekiParam param)
        {
            // Uses the constant endpoint for initial-investment yield reading and the same G090
            // status check as the other parameter calls.
            try
            {
                //ESHttpClient
                EsHttpClient cli = EsHttpClient.Instance;
                //サービスに接続
                HttpResponseMessage response =
                    await cli.SendRequestAsync(null, G090urlConst.READ_BUNSEKI_PARAM_YMIAE_SHOTOKIN, param, G090bnameConst.READ_BUNSEKI_PARAM_YMIAE_SHOTOKIN);

                // A status outside the enum makes Enum.Parse throw inside the try, and the catch
                // passes it on.
                string status = ServiceUtility.GetStatus(response);
                if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                    Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                    == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                    return null;

                // The result type matches ReadBunsekiParam, so callers can handle both replies the
                // same way.
                return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiParam>>(response);
            }
            catch (Exception ex)
            {
                // Rethrown exceptions reach the awaiting caller unchanged.
                throw ex;
            }
        }

        /// <summary>
        /// 物件比較備考読込
        /// </summary>
        /// <returns>結果</returns>
        public async Task<Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>> GetBukkenHikakuBiko()
        {
            // Takes no arguments; the request content is built entirely from
            // HikakuComparationDB.Flash.
            try
            {
                // The only payload is a one-entry dictionary whose FlushStatus value is the string
                // form of HikakuComparationDB.Flash at the moment of the call.
                Dictionary<string, string> keyValuePairs = new Dictionary<string, string>
                {
                    ["FlushStatus"] = Model.G090_Bunseki.HikakuComparationDB.Flash.ToString()
                };
                //ESHttpClient
                EsHttpClient cli = EsHttpClient.Instance;

                // The request runs inside a lambda passed to ExecuteExceptionApi, and that call's
                // result is awaited and returned as this method's result.
                return await ExecuteExceptionApi(async () =>
                {
                    //サービスに接続
                    HttpResponseMessage response =
                        await cli.SendRequestAsync(default(Window), G090urlConst.READ_BUKKEN_BIKO, keyValuePairs, G090bnameConst.READ_BUKKEN_BIKO);
                    //成功値を取得
                    string status = ServiceUtility.GetStatus(response);

                    // Here an ERROR_SUBJECT status throws an Exception carrying the status text
                    // instead of returning null, so this branch never hands null back to the
                    // caller.
                    if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                        Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                        == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                        throw new Exception(status);


                    // The reply is a dictionary keyed by four strings. Each value maps an int to a
                    // tuple of a decimal and three strings, and the body must deserialize into
                    // exactly that shape.
                    return ServiceUtility.GetResponseObject<Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>>(response);


                });

            }
            catch (Exception ex)
            {
                // Exceptions from the lambda, including the status exception above, are rethrown
                // to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 物件比較備考書込
        /// </summary>
        /// <param name="data">物件比較備考</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiHikakuBiko>> WriteBunsekiHikakuBiko(IEnumerable<UdtBunsekiHikakuBiko> data)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/WriteBunsekiHikakuBiko", data, "saveBunsekHikaBikoList");

            // The note write is checked with the same G090 status enum as the parameter writes.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                return null;

            // Returns the service's copy of the written notes, deserialized from the reply.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiHikakuBiko>>(response);
        }

        /// <summary>
        /// 物件比較備考読込
        /// </summary>
        /// <param name="param">検索パラメータ</param>
        /// <returns>結果</returns>
        public async Task<IEnumerable<UdtBunsekiHikakuBiko>> GetBunsekiHikakuBiko(UdtBunsekiHikakuKG param)
        {
            //ESHttpClient
            EsHttpClient cli = EsHttpClient.Instance;
            //サービスに接続
            HttpResponseMessage response =
                await cli.SendRequestAsync(null, "G090_BunsekiBukenHikakuhyoOut.svc/ReadBunsekiHikakuBiko", param, "getBunsekHikaBikoList");

            // The search takes a UdtBunsekiHikakuKG key and is checked with the G090 enum;
            // ERROR_SUBJECT gives null.
            string status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT)
                Enum.Parse(typeof(ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT), status)
                == ServiceStatusConstant.G090_WRITE_BUNSEKI_SUBJECT.ERROR_SUBJECT)
                return null;

            // The notes come back in the same UdtBunsekiHikakuBiko type that
            // WriteBunsekiHikakuBiko sends, so a read result can be edited and written back.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtBunsekiHikakuBiko>>(response);
        }
    }
}
