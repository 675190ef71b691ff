/*
 * Loads the comparison screen's setup data from a web service, fetches the property rows for the
 * current project number, and reloads column patterns after the settings dialog closes.
 * getInitData stores the service reply in retData before building combo data and grid info from
 * it. GetBukenByProjectNo keeps only rows whose parent project is marked true in projectNoDic. It
 * sends those rows either to the graph list or to the comparison list, depending on printGraphFlg.
 * getColumnPattern saves the current grid column widths into userColumnWidthDicB before it
 * rebuilds the grid info from the new reply.
 */
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 外部比較印刷物ビューのロジック
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        /// <summary>
        /// 外部情報比較の初期データを取得
        /// </summary>
        /// <returns>〇 : 成功   × : 失敗</returns>
        async Task<bool> getInitData()
        {
            // 画面項目名称情報をリストで作成
            WsRequestGaiyoBunsekiHikaku _req = new WsRequestGaiyoBunsekiHikaku();
            // The column pattern is keyed by the logged-in user's id and the fixed screen id
            // "C150_010", with GamenModeKbn left null. Unlike getColumnPattern, no Option_Cd is
            // sent here.
            _req.ColumnPatternPrm = new WsDispColPatternPrm()
            {
                LoginId = ((App)System.Windows.Application.Current).loginInfo.userId,
                GamenId = "C150_010",
                GamenModeKbn = null,
            };
            // Asks for 22 generic-name categories. getColumnPattern asks for the same 22, so a
            // change to one list leaves the two requests different.
            _req.HanyoNameKbnList = new UdtHanyoNamePrm[]
            {
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.DAIHYOZU_KAOSHIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_HOHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_GAZO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.SHUTOKU_HOHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.JISSOKU_UM_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.JISSOKU_TIME_UM_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAKUTEI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAKUTEI_TIME_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_KENMEKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TOCHI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TATEMONO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_DAIYO_KOKUCHISHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_ISHOTO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_JIMMOKU_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_JIMMOKU2_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TIIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HOSHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.ZUMEN_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.TEST_KENSA_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HOSHU_KOJI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.SHIZEN_DONGA_KBN),
            };

            // API通信
            this.retData = await this.GetSearchConditions(_req);
            // A null reply counts as failure. The combo and grid lists are then not built, and
            // retData stays null.
            if (this.retData == null) return false;
            // コンボ用データを作成
            this.createCombData();
            // マスタ情報のListを作成
            this.createSpreadInfoList(this.retData);
            return true;
        }

        /// <summary>
        /// 物件検索のAPI
        /// </summary>
        async Task<bool> GetBukenByProjectNo()
        {
            // 物件情報を取得
            WsIOProjectBuken bukenList = null;

            // Set to false only for the NG status. Rows are still filtered and drawn in both
            // cases, so the caller gets the outcome but the screen is refreshed either way.
            bool _result = false;

            // リクエストパラメータセット
            WsSearchProjectBuken _param = 
                this.setSearchJoken(EsCommonConstant.YOKYU_KBN.INIT, this.viewModel.ProjectNo, false);

            // サービス呼び出し
            HttpResponseMessage message =
                await EsHttpClient.Instance.SendRequestAsync(this,
                "C150_GaiyoBunsekiHikaku.svc/GetSearchBukenInf", _param);
            HttpResponseMessage response = message;
            // The status string from the response selects the branch below.
            string _status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status string names no member of C150_GET_BUKEN_SEARCH.
            // Only NG is handled as failure, and every other member falls through to default.
            switch ((ServiceStatusConstant.C150_GET_BUKEN_SEARCH)
                Enum.Parse(typeof(ServiceStatusConstant.C150_GET_BUKEN_SEARCH), _status))
            {
                // 異常終了
                case ServiceStatusConstant.C150_GET_BUKEN_SEARCH.NG:
                    // 検索結果が取れない場合には、空のリストで初期化する
                    bukenList = new WsIOProjectBuken()
                    {
                        ProjectBukenInfo = new UdtIOProjectBukenInf[0],
                        ProjectInf = new UdtProjectInf[0],
                    };
                    // Both arrays are set to empty, so the filters below run over no rows and the
                    // view gets empty lists instead of a null.
                    _result = false;
                    break;
                //　正常終了
                default:
                    // The response body is read into a WsIOProjectBuken.
                    bukenList = ServiceUtility.GetResponseObject<WsIOProjectBuken>(response);
                    // The preview and output-select controls are enabled only in graph-print mode
                    // and only when a body came back.
                    if (printGraphFlg && bukenList != null)
                    {
                        preview.IsEnabled = true;
                        xrbOutputSelect.IsEnabled = true;
                    }
                    if (bukenList == null)
                    {
                        // A missing body is replaced by a new object, so the code below does not
                        // start from a null bukenList.
                        bukenList = new WsIOProjectBuken();
                    }
                    // True even when the body was missing, because only the NG status counts as
                    // failure.
                    _result = true;
                    break;
            }
            // グラフ印刷時は別で検索を行う
            if (printGraphFlg)
            {
                // グラフ出力情報を格納
                this.viewModel.UpdateSearchResultGraphList(
                    bukenList.ProjectBukenInfo.Where(x =>
                    {
                        // A row is kept only if all of these hold: BUKEN_NO is set, its project is
                        // found in ProjectInf by PROJECT_NO, that project has an OYA_PROJECT_NO,
                        // and projectNoDic maps that parent to true. For example, a row in project
                        // 10 whose parent is 5 is kept with projectNoDic {5: true}, and dropped
                        // with {5: false} or with no key 5.
                        if (x.BUKEN_NO == null) return false;
                        // Runs a linear search of ProjectInf for every row, so the cost grows with
                        // rows times projects. If several projects share a PROJECT_NO, the first
                        // one decides.
                        UdtProjectInf _prj = bukenList.ProjectInf.FirstOrDefault(y => y.PROJECT_NO == x.PROJECT_NO);
                        return _prj != null
                            && _prj.OYA_PROJECT_NO != null
                            && this.projectNoDic.ContainsKey((long?)_prj.OYA_PROJECT_NO)
                            && this.projectNoDic[(long?)_prj.OYA_PROJECT_NO];
                    }));
                // グラフの描画
                this.setTsuboTankaGraph(this.viewModel.OutputGraphData);
            }
            // グラフ印刷でない場合のデータをセット
            else
            {
                // 物件検索情報を作成
                this.viewModel.UpdateSearchResultBukenList(
                    bukenList.ProjectBukenInfo.Where(x =>
                    {
                        // Same rule as the graph filter, plus BUNSEKI_HYO_HIKAKU_FLG must be
                        // exactly true. A null or false flag drops the row.
                        if (x.BUKEN_NO == null || x.BUNSEKI_HYO_HIKAKU_FLG != true) return false;
                        // Looks up the row's project the same way as the graph filter does.
                        UdtProjectInf _prj = bukenList.ProjectInf.FirstOrDefault(y => y.PROJECT_NO == x.PROJECT_NO);
                        return _prj != null
                            && _prj.OYA_PROJECT_NO != null
                            && this.projectNoDic.ContainsKey((long?)_prj.OYA_PROJECT_NO)
                            && this.projectNoDic[(long?)_prj.OYA_PROJECT_NO];
                    }));
                // 外部情報の描画
                this.setTsuboTanka(this.viewModel.BukenSearcResult);
            }

            // Returns the status outcome, not whether any rows passed the filters.
            return _result;
        }

        /// <summary>
        /// 表示列パターン設定画面を表示する
        /// </summary>
        private async void dispColPattern_Click(object sender, RoutedEventArgs e)
        {
            // 表示列パターン設定画面を表示
            X030_010_DispColPattern _dlg =
                new X030_010_DispColPattern(X030_010_DispColPattern.DispType.GAIYO_BUNSEKI_HIKAKU, 0, null);
            // ShowDialog is modal, so the code after it runs only once the dialog has closed.
            _dlg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            // Patterns saved in the dialog are picked up by the re-fetch below only after the
            // dialog returns.
            _dlg.ShowDialog();

            // 表示列情報を再取得
            await this.getColumnPattern();
        }

        /// <summary>
        /// 表示列パターンの情報を取得
        /// </summary>
        async Task<bool> getColumnPattern()
        {
            // Builds the same request as getInitData with Option_Cd added. The reply is not stored
            // in retData, and the combo data is not rebuilt.
            WsRequestGaiyoBunsekiHikaku _req =
                new WsRequestGaiyoBunsekiHikaku();

            // 画面項目名称情報をリストで作成
            _req.ColumnPatternPrm = new WsDispColPatternPrm()
            {
                LoginId = ((App)System.Windows.Application.Current).loginInfo.userId,
                GamenId = "C150_010",
                GamenModeKbn = null,
                Option_Cd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode(),
            };

            // The same 22 categories as in getInitData.
            _req.HanyoNameKbnList = new UdtHanyoNamePrm[]
            {
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.DAIHYOZU_KAOSHIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_HOHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAOSHIKI_GAZO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.SHUTOKU_HOHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.JISSOKU_UM_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.JISSOKU_TIME_UM_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAKUTEI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.KAKUTEI_TIME_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_KENMEKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TOCHI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TATEMONO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_DAIYO_KOKUCHISHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_ISHOTO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_JIMMOKU_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_JIMMOKU2_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HANBAIJI_TIIKI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HOSHO_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.ZUMEN_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.TEST_KENSA_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.HOSHU_KOJI_KBN),
                new UdtHanyoNamePrm((int)EsCommonHanyoNameConstant.HANYO_NAME_KBN.SHIZEN_DONGA_KBN),
            };

            // API通信
            WsGaiyoBunsekiHikaku _res = await this.GetSearchConditions(_req);
            // On a null reply, neither the column widths nor the grid info are touched.
            if (_res == null) return false;
            // Excel出力用に、列幅情報を保持
            for (int i = 0; i < searchResult.Columns.Count; i++)
            {
                // Widths are matched by column Name.
                string _name = searchResult.Columns[i].Name;
                // Only columns already present as keys in userColumnWidthDicB are updated. Columns
                // that are not keys are skipped, and no new keys are added.
                if (this.userColumnWidthDicB.ContainsKey(_name))
                {
                    // Takes the width from the grid as it is now, before createSpreadInfoList
                    // rebuilds it from the new reply, so the user's resized widths are kept for
                    // Excel output.
                    this.userColumnWidthDicB[_name] = searchResult.Columns[i].Width;
                }
            }
            // マスタ情報のListを作成
            this.createSpreadInfoList(_res);
            // True means the reply arrived and the grid info was rebuilt from it.
            return true;
        }
    }
}
