/*
 * Shows quote line items as a scatter chart of amount against unit price, switchable between net
 * and list-price figures. On load the window asks the server for the reference-source names of
 * category 1, filters them by the hidden-branch flag passed to the constructor, and fills the
 * selectMotoTeiKbn combo. Each selection then redraws the chart through setGraph from the static
 * dataSource, which must hold the rows before a selection is made. setGraph filters the rows, adds
 * a hidden series of shifted extreme points, puts a linear trend line on the visible series, and
 * widens the chart's right padding from the digit count of the largest amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_CLIENT.Model;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E030_017_Sanpuzu.xaml の相互作用ロジック
    /// </summary>
    public partial class E030_017_Sanpuzu : E000_MitWindow
    {
        /// <summary>
        /// 見積書データ
        /// </summary>
        public static List<UdtReadMeisaiHanyoKensakuListRet> dataSource { get; set; }

        /// <summary>
        /// 見積書データ（グラフ用）
        /// </summary>
        private List<UdtReadMeisaiHanyoKensakuListRet> graphDataSource { get; set; }

        /// <summary>
        /// 非表示支店
        /// </summary>
        private bool netHiddenShiten { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mWindow">親ウィンドウ</param>
        /// <param name="netHiddenShiten">非表示支店</param>
        public E030_017_Sanpuzu(E010_MitsumoriPanel mWindow, bool netHiddenShiten)
            : base(mWindow)
        {
            InitializeComponent();

            // Kept for the Loaded handler, which passes it to setComboAsync to choose which combo
            // entries appear.
            this.netHiddenShiten = netHiddenShiten;
        }

        /// <summary>
        /// Windowテキストを設定します
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E030_017;
        }


        /// <summary>
        /// ダイアログ表示（オーバーライド用の空メソッド）
        /// </summary>
        /// <returns></returns>
        [Obsolete("ShowDialogメソッドの使用不可", true)]
        public new bool? ShowDialog()
        {
            // Marked obsolete with the error flag set, so any call through this type fails to
            // compile; because it hides rather than overrides, a call through a base-type
            // reference still reaches the base ShowDialog.
            return false;
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベントオブジェクト</param>
        private async void E030_017_Loaded(object sender, RoutedEventArgs e)
        {
            //参照元切替コンボ
            if (!await setComboAsync(netHiddenShiten))
            {
                // Shown when setComboAsync returns false, meaning the server reported an error or
                // no names came back for category 1; the combo and chart are then left empty.
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <summary>
        /// 参照元切替コンボを設定
        /// </summary>
        /// <param name="netHiddenShiten"></param>
        /// <returns></returns>
        private async Task<bool> setComboAsync(bool netHiddenShiten)
        {
            //コンボ区分
            var kbnMeiList = new List<UdtHanyoNamePrm>();
            // Only category 1 is requested, so the later HanyoNameUtility lookup uses the same
            // number.
            kbnMeiList.Add(new UdtHanyoNamePrm(1)); //見積グラフ参照元区分

            //汎用名を取得する
            var rtHanyoNameList = await getHanyoNameListAsync(kbnMeiList);
            // getHanyoNameListAsync returns null when the server status is ERROR.
            if (rtHanyoNameList == null)
            {
                return false;
            }

            // Narrows the server result to category 1; an empty result makes the method return
            // false.
            var lstHanyoName = HanyoNameUtility.GetHanyoNameList(rtHanyoNameList, 1, false);

            if (lstHanyoName.Count() > 0)
            {
                //参照元切替コンボ
                var motoTeiKbn = new List<UdtHanyoNameRet>();
                // With netHiddenShiten true only entries whose HANYO_MEISHO_KBN is exactly 1 are
                // kept; otherwise every entry of 1 or lower is kept. Example: entries of kinds 0,
                // 1 and 2 give one entry in the first case and two in the second.
                if (netHiddenShiten)
                {
                    //非表示有りの場合
                    motoTeiKbn = lstHanyoName.Where(x => x.HANYO_MEISHO_KBN == 1).ToList();
                }
                else
                {
                    //非表示なしの場合
                    motoTeiKbn = lstHanyoName.Where(x => x.HANYO_MEISHO_KBN <= 1).ToList();
                }
                // If the filter leaves nothing the method still returns true, but the combo gets
                // no items and no graph is drawn.
                if (motoTeiKbn.Count() > 0)
                {
                    this.selectMotoTeiKbn.ItemsSource = motoTeiKbn;
                    // Selecting the first entry changes the selection, which leads to the first
                    // setGraph call through motoTeiKbn_SelectionChanged.
                    this.selectMotoTeiKbn.SelectedIndex = 0;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 汎用名をサーバから取得する
        /// </summary>
        /// <param name="kbnMeiList">汎用名パラメータ</param>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            //------------------------
            //サーバへリクエスト送信
            //------------------------
            var req = new WsHanyoMeisho();
            req.HanyoMeishoList = kbnMeiList;
            req.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient client = EsHttpClient.Instance;
            var res = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", req);

            //状態を取得して
            String contentVal = ServiceUtility.GetStatus(res);

            //エラーの場合
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), contentVal) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                // Enum.Parse above throws if the status text is not a member name of
                // Z010_GET_HANYO_NAME_LIST; only the ERROR member leads to null here, and every
                // other member falls through to reading the response body.
                return null;
            }

            //------------------------
            //サーバからの返却値を取得
            //------------------------
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(res);
        }

        /// <summary>
        /// 参照元用区分コンボ選択チェンジイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void motoTeiKbn_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each selection redraws the whole chart, since setGraph rebuilds axes and series from
            // scratch.
            setGraph();
        }



        /// <summary>
        /// The visible series plots every filtered row with amount (KG) on X and unit price (TN) on
        /// Y, plus a linear-fit trend line. The hidden series ds shares both axis objects and
        /// carries only shifted copies of the extreme rows, so the axes reach past the real data.
        /// It reads selectMotoTeiKbn.SelectedValue as an int, so a selection must exist.
        /// </summary>
        public void setGraph()
        {
            //グラフ本体
            var dataChartData = new ScatterSeries();
            //軸データ
            dataChartData.XAxis = new NumericXAxis { Title = "金額", Label = "{0:###,###,###,##0.####}" };
            //グラフ値
            dataChartData.YAxis = new NumericYAxis { Title = "単価", Label = "{0:###,###,###,##0.####}" };

            //点データ
            var ds = new ScatterSeries();
            // Sharing the axis instances is what lets the hidden points widen the scale used by
            // the visible series.
            ds.XAxis = dataChartData.XAxis;
            ds.YAxis = dataChartData.YAxis;

            //Xの最大値、最小値を保持する
            var lstPointData = new List<UdtReadMeisaiHanyoKensakuListRet>();
            // tn and kg start as empty rows and are reassigned before use; their names do not
            // follow their role, since in the amount step kg holds the highest-amount row and tn
            // the lowest.
            var tn = new UdtReadMeisaiHanyoKensakuListRet();
            var kg = new UdtReadMeisaiHanyoKensakuListRet();

            decimal? gapTn;
            // gapLen counts the characters of the largest amount and sizes the right padding; 0
            // leaves the padding as it was.
            double gapLen = 0;

            // A value of 0 selects the NET_ columns and any other value the TEI_ columns; both
            // branches follow the same steps.
            if ((int)this.selectMotoTeiKbn.SelectedValue == 0)//ネットの場合、明細データを使って見せる
            {
                dataChartData.XMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().NET_MEISAI_KG);
                dataChartData.YMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().NET_MEISAI_TN);


                //金額が0,単価が0の行を削除
                graphDataSource = dataSource.Where(a => a.NET_MEISAI_TN >= 0)
                                            .Where(a => a.NET_MEISAI_KG >= 0)
                                            .Where(a => a.NET_MEISAI_KIN_UCHI_KBN != 9) //9…見積書NO
                                            .Where(a => a.NET_HAIJO_FLG == false)
                                            .ToList();

                //トレンド線用データ
                ds.XMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().NET_MEISAI_KG);
                ds.YMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().NET_MEISAI_TN);

                // graphDataSource keeps rows with unit price and amount of at least 0, kind not 9
                // and not excluded; rows with null values fail the >= tests and drop out. On an
                // empty list, Max and Min over the nullable values return null, so gapTn is null
                // and no price points are added.
                gapTn = graphDataSource.Max(x => x.NET_MEISAI_TN) - graphDataSource.Min(x => x.NET_MEISAI_TN);
                if (gapTn != null && gapTn != 0)
                {
                    //最大値を求める
                    tn = CommonUtility.DeepCopy(graphDataSource.OrderByDescending(x => x.NET_MEISAI_TN).FirstOrDefault());
                    //図形のデータがマージンに引っかからないよう、単価を少しいじる
                    tn.NET_MEISAI_TN += (0.1m * (decimal)gapTn);
                    //最小値を求める
                    kg = CommonUtility.DeepCopy(graphDataSource.OrderBy(x => x.NET_MEISAI_TN).FirstOrDefault());
                    //図形のデータがマージンに引っかからないよう、単価を少しいじる
                    kg.NET_MEISAI_TN -= (0.1m * (decimal)gapTn);
                    // Worked example: unit prices from 100 to 500 give gapTn 400, so the hidden
                    // points sit at 540 and 60, that is 40 beyond each real extreme.
                    lstPointData.Add(tn);
                    lstPointData.Add(kg);
                }

                // The same step for amounts. When all amounts are equal, gapKg is 0 and no shifted
                // amount points are added; only the padding is set.
                var gapKg = graphDataSource.Max(x => x.NET_MEISAI_KG) - graphDataSource.Min(x => x.NET_MEISAI_KG);
                if (gapKg != null)
                {
                    if (gapKg == 0)
                    {
                        gapLen = 0;
                        if (graphDataSource.Max(x => x.NET_MEISAI_KG) != 0)
                        {
                            var maxVal = graphDataSource.Max(x => x.NET_MEISAI_KG);
                            if (maxVal != null)
                            {
                                // Digit count of the largest amount plus one for each group of
                                // three digits, matching the thousands separators in the axis
                                // label format. Example: 1,234,567 gives floor(6.09)+1 = 7 digits,
                                // plus floor(7/3) = 2, so gapLen is 9.
                                gapLen = Math.Floor(Math.Log10((double)graphDataSource.Max(x => x.NET_MEISAI_KG).Value)) + 1;
                                gapLen += Math.Floor(gapLen / 3);
                            }
                        }

                        if (gapLen > 0)
                        {
                            // Thickness takes left, top, right, bottom, so this sets 5 on top and
                            // gapLen/2*7 on the right; a gapLen of 9 gives 31.5. When gapLen is 0
                            // the padding from an earlier call stays.
                            this.chart.Padding = new Thickness(0, 5, ((gapLen / 2) * 7), 0);
                        }
                    }
                    else if (gapKg != null)
                    {
                        // This condition holds whenever gapKg is non-null, which the enclosing
                        // branch already ensures.
                        if (gapKg != 0 || gapKg != null)
                        {
                            //最大値を求める
                            kg = CommonUtility.DeepCopy(graphDataSource.OrderByDescending(x => x.NET_MEISAI_KG).FirstOrDefault());

                            //図形のデータがマージンに引っかからないよう、金額を少しいじる
                            //左マージンに図がはみ出しても気になるので、データの最小値を一定比率（マージン）小さくする。
                            //最大値・最小値を求める

                            kg.NET_MEISAI_KG += (0.1m * (decimal)gapKg);

                            //最小値を求める
                            tn = CommonUtility.DeepCopy(graphDataSource.OrderBy(x => x.NET_MEISAI_KG).FirstOrDefault());
                            //図形のデータがマージンに引っかからないよう、金額を少しいじる
                            //左マージンに図がはみ出しても気になるので、データの最小値を一定比率（マージン）小さくする。
                            //最大値・最小値を求める
                            tn.NET_MEISAI_KG -= (0.1m * (decimal)gapKg);

                            //左ｙ軸に値がかぶらないよう、左マージンを広げる処理。
                            //左余白は設定しませんので、数字で設定してください。

                            lstPointData.Add(kg);
                            lstPointData.Add(tn);
                            gapLen = 0;
                            if (kg.NET_MEISAI_KG != 0)
                            {
                                // Uses the shifted maximum, so the 10% increase can add a digit.
                                // Example: amounts from 100 to 950 give gapKg 850, the shifted
                                // maximum is 1,035, gapLen is 4+1 = 5 and the right padding is
                                // 17.5.
                                gapLen = Math.Floor(Math.Log10((double)kg.NET_MEISAI_KG.Value)) + 1;
                                gapLen += Math.Floor(gapLen / 3);
                            }

                            if (gapLen > 0)
                            {
                                this.chart.Padding = new Thickness(0, 5, ((gapLen / 2) * 7), 0);
                            }
                        }
                    }
                }

            }
            else//定価
            {
                // The list-price branch repeats the net steps on the TEI_ columns.
                dataChartData.XMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().TEI_MEISAI_KG);
                dataChartData.YMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().TEI_MEISAI_TN);

                //金額が0,単価が0の行を削除
                graphDataSource = dataSource.Where(a => a.TEI_MEISAI_TN >= 0)
                                            .Where(a => a.TEI_MEISAI_KG >= 0)
                                            .Where(a => a.TEI_MEISAI_KIN_UCHI_KBN != 9) //9…見積書NO
                                            .Where(a => a.TEI_HAIJO_FLG == false)
                                            .ToList();

                //トレンド線用データ
                ds.XMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().TEI_MEISAI_KG);
                ds.YMemberPath = CommonUtility.GetPropertyName(() => new UdtReadMeisaiHanyoKensakuListRet().TEI_MEISAI_TN);

                // gapTn_2, tn_2 and kg_2 play the same roles as gapTn, tn and kg in the net
                // branch.
                var gapTn_2 = graphDataSource.Max(x => x.TEI_MEISAI_TN) - graphDataSource.Min(x => x.TEI_MEISAI_TN);
                if (gapTn_2 != null)
                {
                    if (gapTn_2 != 0)
                    {
                        //最大値を求める
                        var tn_2 = CommonUtility.DeepCopy(graphDataSource.OrderByDescending(x => x.TEI_MEISAI_TN).FirstOrDefault());
                        //図形のデータがマージンに引っかからないよう、単価を少しいじる
                        tn_2.TEI_MEISAI_TN += (0.1m * (decimal)gapTn_2);

                        //最小値を求める
                        var kg_2 = CommonUtility.DeepCopy(graphDataSource.OrderBy(x => x.TEI_MEISAI_TN).FirstOrDefault());
                        //図形のデータがマージンに引っかからないよう、単価を少しいじる
                        kg_2.TEI_MEISAI_TN -= (0.1m * (decimal)gapTn_2);

                        lstPointData.Add(tn_2);
                        lstPointData.Add(kg_2);
                    }
                }

                var gapMeisaiKg = graphDataSource.Max(x => x.TEI_MEISAI_KG) - graphDataSource.Min(x => x.TEI_MEISAI_KG);
                // No separate null check comes first here: a null gap fails both == 0 and != null,
                // so an empty list skips this step.
                if (gapMeisaiKg == 0)
                {
                    gapLen = 0;
                    if (graphDataSource.Max(x => x.TEI_MEISAI_KG) != 0)
                    {
                        if (graphDataSource.Max(x => x.TEI_MEISAI_KG) != null)
                        {
                            var gapLenData = graphDataSource.Max(x => x.TEI_MEISAI_KG);
                            gapLen = Math.Floor(Math.Log10((double)gapLenData.Value)) + 1;
                            gapLen += Math.Floor(gapLen / 3);
                        }
                    }

                    if (gapLen > 0)
                    {
                        // Same right-padding formula as in the net branch.
                        this.chart.Padding = new Thickness(0, 5, ((gapLen / 2) * 7), 0);
                    }
                }
                else if (gapMeisaiKg != null)
                {
                    if (gapMeisaiKg != 0 || gapMeisaiKg != null)
                    {
                        //最大値を求める
                        var kg_2 = CommonUtility.DeepCopy(graphDataSource.OrderByDescending(x => x.TEI_MEISAI_KG).FirstOrDefault());

                        //図形のデータがマージンに引っかからないよう、金額を少しいじる
                        //左マージンに図がはみ出しても気になるので、データの最小値を一定比率（マージン）小さくする。
                        //最大値・最小値を求める
                        kg_2.TEI_MEISAI_KG += (0.1m * (decimal)gapMeisaiKg);

                        //最小値を求める
                        var tn_2 = CommonUtility.DeepCopy(graphDataSource.OrderBy(x => x.TEI_MEISAI_KG).FirstOrDefault());
                        //図形のデータがマージンに引っかからないよう、金額を少しいじる
                        //左マージンに図がはみ出しても気になるので、データの最小値を一定比率（マージン）小さくする。
                        //最大値・最小値を求める
                        tn_2.TEI_MEISAI_KG -= (0.1m * (decimal)gapMeisaiKg);
                        //左ｙ軸に値がかぶらないよう、左マージンを広げる処理。
                        //左余白は設定しませんので、数字で設定してください。

                        lstPointData.Add(kg_2);
                        lstPointData.Add(tn_2);
                        gapLen = 0;
                        // kg_2 is the shifted highest amount here, as kg is in the net branch.
                        if (kg_2.TEI_MEISAI_KG != 0)
                        {
                            gapLen = Math.Floor(Math.Log10((double)kg_2.TEI_MEISAI_KG.Value)) + 1;
                            gapLen += Math.Floor(gapLen / 3);
                        }

                        if (gapLen > 0)
                        {
                            this.chart.Padding = new Thickness(0, 5, ((gapLen / 2) * 7), 0);
                        }
                    }
                }
            }

            // Both series receive their data only now, after the branch has built graphDataSource
            // and lstPointData.
            dataChartData.ItemsSource = graphDataSource;
            ds.ItemsSource = lstPointData;
            // Hidden keeps the extra points out of view while the series stays in the chart.
            ds.Visibility = Visibility.Hidden;

            //トレンド線
            dataChartData.TrendLineType = TrendLineType.LinearFit;

            #region 初期化

            //データをクリア
            this.chart.Axes.Clear();
            // Clearing first stops each redraw from stacking the axes and series of earlier
            // selections on the chart.
            this.chart.Series.Clear();

            #endregion

            //座標を付与、書式を設定
            this.chart.Axes.Add(dataChartData.XAxis);
            // The axes are added before the series that refer to them.
            this.chart.Axes.Add(dataChartData.YAxis);

            //セット
            this.chart.Series.Add(dataChartData);
            // When no range existed, lstPointData is empty and this series adds no points.
            this.chart.Series.Add(ds);
        }
    }
}
