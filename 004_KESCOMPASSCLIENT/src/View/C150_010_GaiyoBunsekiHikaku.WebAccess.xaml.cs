// Out of the build: C150_010_GaiyoBunsekiHikaku members written for another framework (CmnRecordset, SystemProperty,
// CmnLogging, ServiceProxy/EndpointConfig, WebAccessC010). They repeat the program's own members, which their callers now use:
// getSearchResult -> GetBukenByProjectNo (.GetBukenByProjectNo); getDispData -> getInitData() (.GetBukenByProjectNo);
// getInitData(prm) -> GetSearchConditions, searchProjectBukenAsync -> GetProjectBuken, getGyoshaBunseki ->
// GetGaiyoBunsekiJoho, getParameterHeader -> GetMstKakeGaiyoBunsekiList, getParameterAll -> GetParameterJohoAll,
// getChukomokuHeader -> GetChukomokuHeader, getChukomokuAll -> GetChukomokuDetailAll (.ServiceQueries), getGentaniHeader ->
// GetMstGentaniList (.ServiceQueries), getGentaniAll -> getGentaniJohoAll (.GetKagamiKingaku).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C150_010_GaiyoBunsekiHikaku
    {
        /// <summary>
        /// 抽出パラメータのセット｡
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getSearchResult()
        {
            // Builds the search conditions for the current ProjectNo with the GAIYO_BUNSEKI_HIKAKU
            // request kind and runs the search inside Task.Run, so the UI thread is not blocked.
            // The task yields true only when the first returned result holds at least one data
            // row. A null list, an empty list or an empty first recordset all yield false.
            return await Task.Run(() =>
            {

                //検索プロパティ取得
                WsSearchProjectBuken webInputInfo = setSearchJoken(EsCommonConstant.YOKYU_KBN.GAIYO_BUNSEKI_HIKAKU, this.viewModel.ProjectNo, true);
                List<WsSearchProjectBuken> webResultArray1 = new List<WsSearchProjectBuken>() { };
                //検索実施
                int result = getResultBuken(out webResultArray1, webInputInfo);

                //検索結果を取得
                var list = webResultArray1;

                //取得件数が0件の時
                if (list == null || list.Count == 0)
                {
                    // With no list or zero entries the method returns false before any recordset
                    // is built.
                    return false;
                }

                if (list.Count != 0)
                {
                    // Only list[0] is read, and any further entries are ignored. Its
                    // SearchResultData is loaded into a CmnRecordset so the row count of its table
                    // can be checked.
                    CmnRecordset rdg = new CmnRecordset();
                    rdg.setData(list[0].SearchResult.SearchResultData);
                    if (rdg == null || rdg.getData().Rows.Count == 0)
                    {
                        // A first result whose table has zero rows counts as not found, the same
                        // as an empty list.
                        return false;
                    }

                    var tempstr = new StringBuilder();

                    tempstr.Length = 0;
                    // The log text is built only while SystemProperty.WebLogOn is set. It holds
                    // the search conditions and then the first result's data, each under a heading
                    // and a rule line, and is written at Info level in onWeb mode under the tag
                    // M_FUKUGO_TANKA_JISSEKI. Logging has no effect on the return value.
                    if (SystemProperty.WebLogOn)
                    {
                        tempstr.AppendLine("検索実行時の「検索条件」");
                        tempstr.AppendLine("========================================");
                        tempstr.Append(webInputInfo.ToStringExtend());
                        tempstr.AppendLine("検索完了時の「検索結果」");
                        tempstr.AppendLine("========================================");
                        //Web明細取得
                        tempstr.Append(CmnRecordset.ToStringData(list[0].SearchResult.SearchResultData));
                        logger.WriteLog(LogMeasures.Info, CmnLogging.LoggingMode.onWeb, this.GetType().FullName, "M_FUKUGO_TANKA_JISSEKI", tempstr.ToString());
                    }
                }
                // The rows are not stored anywhere by this method. true only tells the caller that
                // the first result is not empty.
                return true;
            });
        }

        /// <summary>
        /// Sends the current SearchConditions, together with entries collected from
        /// KoujiNum.GetData, to the GaiyoBunsekiHikaku endpoint. On the accepted path the
        /// response's Result is stored in retData.
        /// </summary>
        private async Task<bool> getDispData()
        {
            // The entries are concatenated in a fixed order: KOUJI_NO1 with indexes 0, 1 and 2,
            // then KOUJI_NO2 with indexes 0, 1 and 2. That makes six GetData calls per send.
            var postData = new WsGaiyoBunsekiHikakuSendPostData()
            {
                SearchConditions = viewModel.SearchConditions,
                KenchikuGaiyohyoShiyoToUpdInfo = KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO1, 0)
                                                            .Concat(KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO1, 1))
                                                            .Concat(KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO1, 2))
                                                            .Concat(KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO2, 0))
                                                            .Concat(KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO2, 1))
                                                            .Concat(KoujiNum.GetData(viewModel.SearchConditions.KOUJI_NO2, 2))
                                                            .ToList()
            };

            //参照ボタンを押下
            var response = await ServiceProxy.GetAsync<WsGaiyoBunsekiHikaku, WsGaiyoBunsekiHikakuSendPostData>(EndpointConfig.GaiyoBunsekiHikaku, postData);

            // エラーチェック
            if (response.Result == null || response.Result.Count > 0)
            {
                //エラー処理
                viewModel.OnMessageDialogOpen("Ms.Com_20111", response.Message, Common.GetMethodName(MethodBase.GetCurrentMethod()), MessageBoxButton.OK, MessageBoxImage.Error);
                // On this branch the message dialog Ms.Com_20111 shows the response's Message, and
                // retData keeps whatever value it held before.
                return false;
            }
            // retData is written only here, so after a false return it still holds the previous
            // result.
            retData = response.Result;
            return true;

        }

        #region 面積分けSpread

        //初期化引数
        //戻り値あり
        private async Task<WsGaiyoBunsekiHikaku> getInitData(WsRequestGaiyoBunsekiHikaku prm)
        {

            //データ取得・戻り値用変数
            WsGaiyoBunsekiHikaku returnVal = null;

            //プログレスバー&擬似プログレスのコルーチン等を準備
            //他クラスLIBに記載してあるダイアログを使用する
            //クラス名：KExtensionProgressDialog
            using (KExtensionProgressDialog dlg = KExtensionProgressDialog.show(this, "概要比較画面を初期化しています"))
            {
                //プログレスバー（通常)
                await dlg.startLoading();

                //擬似プログレス.Start()
                dlg.startPseudo(20);

                //通常プログレスバー
                await Task.Run(() =>
                {

                    // The HTTP call runs on a worker thread while the progress dialog animates,
                    // and each call creates and disposes its own HttpClient. returnVal is assigned
                    // on that worker thread and read only after the await.
                    using (HttpClient client = new HttpClient())
                    {
                        //Web API操作用クラスをインスタンス化
                        WebAccessC010 apiAccess = new WebAccessC010(client);

                        //Web APIでWCFにアクセスします。
                        returnVal = apiAccess.GetGaiyoBunsekiHikaku(prm);
                    }
                });

                //擬似プログレス.Stop
                dlg.stopPseudo();

                //プログレスバーストップ
                await dlg.stopLoading();
            }

            // Returns null if the API returned null. An exception from the call propagates through
            // the await, and the using block still disposes the dialog, but stopPseudo and
            // stopLoading are then skipped.
            return returnVal;
        }

        //物件取得
        //戻り値あり
        private async Task<WsIOProjectBuken> searchProjectBukenAsync(WsSearchProjectBuken searchJoken)
        {

            //データ取得・戻り値用変数
            WsIOProjectBuken returnVal = null;

            //プログレスバー&擬似プログレスのコルーチン等を準備
            //他クラスLIBに記載してあるダイアログを使用する
            //クラス名：KExtensionProgressDialog
            using (KExtensionProgressDialog dlg = KExtensionProgressDialog.show(this, "物件を読み込んでいます"))
            {
                //プログレスバー（通常)
                await dlg.startLoading();

                //擬似プログレス.Start()
                dlg.startPseudo(20);

                //通常プログレスバー
                await Task.Run(() =>
                {

                    // Follows the same pattern as getInitData: loading starts, pseudo progress
                    // runs, the search call is made on a worker thread, and then both progress
                    // displays are stopped in reverse order.
                    using (HttpClient client = new HttpClient())
                    {
                        //Web API操作用クラスをインスタンス化
                        WebAccessC010 apiAccess = new WebAccessC010(client);

                        //Web APIでWCFにアクセスします。
                        returnVal = apiAccess.searchProjectBuken(searchJoken);
                    }
                });

                //擬似プログレス.Stop
                dlg.stopPseudo();

                //プログレスバーストップ
                await dlg.stopLoading();
            }

            // The searchProjectBuken result, including null, is passed through unchanged.
            return returnVal;
        }


        #endregion

        #region 概要比較統計

        //概要比較分析
        //戻り値あり
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getGyoshaBunseki()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Each wrapper creates its own WebAccessC010 and awaits inside the using block.
                // This keeps the instance alive until the result arrives, whereas returning the
                // task unawaited would let the block dispose it first.
                return await WebAccess.GetGyoshaBunseki(
                );
            }

        }

        #endregion

        #region 共通（計算書）

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtMstGaiyoBunsekiJoho>> getParameterHeader(
            int? bukenNo,
            int? teikakeSedaiNo)
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // bukenNo and teikakeSedaiNo are nullable and are forwarded without any check, so
                // a null value reaches GetGaiyoBunsekiHeader as it is.
                return await WebAccess.GetGaiyoBunsekiHeader(
                    bukenNo,
                    teikakeSedaiNo
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getParameterAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Takes no arguments and returns the whole set of UdtGaiyoBunsekiJoho entries from
                // the service.
                return await WebAccess.GetGaiyoBunsekiAll(
                );
            }
        }
        #endregion

        #region 概要算出（最適化について：内訳単位の情報参照テーブル）

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtReadSaimokuListRet>> getChukomokuHeader()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Uses the same create, await and dispose pattern for the middle-item header list.
                return await WebAccess.GetChukomokuHeader(
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtUchiwakeDetail>> getChukomokuAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Returns every UdtUchiwakeDetail entry. There is no filtering on this side.
                return await WebAccess.GetChukomokuAll(
                );
            }
        }
        #endregion

        #region 減歩率(換地)

        //ヘッダー
        //戻り値あり
        private async Task<IEnumerable<UdtMstGentani>> getGentaniHeader(
            int? bukenNo,
            int? teikakeSedaiNo)
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Like getParameterHeader, the nullable keys are forwarded as they are to
                // GetGentaniHeader.
                return await WebAccess.GetGentaniHeader(
                    bukenNo,
                    teikakeSedaiNo
                );
            }

        }

        //全体
        //戻り値あり
        private async Task<IEnumerable<UdtGentaniJoho>> getGentaniAll()
        {

            //API用のインスタンスを生成
            using (var WebAccess = new WebAccessC010())
            {
                // Returns all UdtGentaniJoho entries. A new WebAccessC010 is created and disposed
                // for this call alone.
                return await WebAccess.GetGentaniAll(
                );
            }
        }

        #endregion
    }
}
