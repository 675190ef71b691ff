/*
 * Ribbon handlers for the overview analysis comparison window, plus small static helpers that pair
 * values with indexes and test for an unset parent flag. Load fetches the initial data and closes
 * the window if that fails. Search reloads the property list by project number. The Output and
 * Output All buttons share one path and differ only in the first argument passed on, true for
 * Output and false for Output All. When printGraphFlg is set they show the graph item dialog and
 * then produce a graph; otherwise they produce the comparison output.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 概要分析比較
    /// </summary>
    public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
    {
        #region 列情報構造体
        /// <summary>
        /// Per-column settings: the bound property path, the header text, the width, and whether
        /// the column holds numbers.
        /// </summary>
        private struct typeSpreadInfo
        {
            public string PropertyPath
            {
                set;
                get;
            }

            public string HeaderName
            {
                set;
                get;
            }

            public double Width
            {
                set;
                get;
            }

            public bool IsNumber
            {
                set;
                get;
            }
        }
        #endregion

        /// <summary>
        /// Pairs a value with its position so that a name list and a width list can later be
        /// matched by index, e.g. indexed("A", 0) and indexed(120.0, 0).
        /// </summary>
        private static Tuple<string, int> indexed(string value, int index)
        {
            return new Tuple<string, int>(value, index);
        }
        private static Tuple<double, int> indexed(double value, int index)
        {
            return new Tuple<double, int>(value, index);
        }
        /// <summary>
        /// Returns the stored position, which serves as the join key between the name and width
        /// tuples.
        /// </summary>
        private static int indexOf(Tuple<string, int> name)
        {
            return name.Item2;
        }
        private static int indexOf(Tuple<double, int> width)
        {
            return width.Item2;
        }
        /// <summary>
        /// Merges a name and a width that share an index into one header-to-width pair, e.g. ("A",
        /// 0) and (120.0, 0) give "A" =&gt; 120.0; the indexes themselves are dropped.
        /// </summary>
        private static KeyValuePair<string, double> toKeyValuePair(Tuple<string, int> name, Tuple<double, int> width)
        {
            return new KeyValuePair<string, double>(name.Item1, width.Item1);
        }
        /// <summary>
        /// True only when OYA_BUKEN_FLG is null; a flag that holds false still counts as having a
        /// value.
        /// </summary>
        private static bool hasNoParentFlg(UdtIOProjectBukenInf item)
        {
            return !item.OYA_BUKEN_FLG.HasValue;
        }
        private static bool hasNoParentFlg(VmOutputGraph item)
        {
            return !item.OYA_BUKEN_FLG.HasValue;
        }

        #region 同期処理

        #region 画面ロード
        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void window_Loaded(object sender, RoutedEventArgs e)
        {
            // データ取得
            if (!await getInitData())
            {
                // On a failed load the error is shown first, then the window closes; the return
                // ends the handler there.
                System.Windows.MessageBox.Show(
                    Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }
        }
        #endregion

        #region ボタンイベント
        #region 検索ボタン
        /// <summary>
        /// 検索
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void xrbSearch_Click(object sender, RoutedEventArgs e)
        {
            //検索判定
            await GetBukenByProjectNo();
        }
        #endregion

        #region 出力ボタン
        /// <summary>
        /// 出力
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">イベント</param>
        private async void xrbOutputSelect_Click(object sender, RoutedEventArgs e)
        {
            // printGraphFlg chooses between graph output and comparison output.
            if (printGraphFlg)
            {
                ObservableCollection<VmOutputGraph> items = viewModel.OutputGraphData;
                // The dialog opens only when at least one row has BUKEN_CHACK set; with no checked
                // rows the button does nothing.
                if (items.Where(x => x.BUKEN_CHACK).Any())
                {
                    //画面の表示
                    C170_010_SelectGraphKomoku SelectGraphKomoku = new C170_010_SelectGraphKomoku();
                    // Owner keeps the dialog tied to this window, and ShowDialog blocks until it
                    // closes, so its selections are final when read.
                    SelectGraphKomoku.Owner = this;
                    SelectGraphKomoku.ShowDialog();

                    //画面のOKボタン押下チェック
                    if (SelectGraphKomoku.DialogResult.GetValueOrDefault() && SelectGraphKomoku.DialogResult != null)
                    {
                        //出力処理
                        await outPutGraph(true, SelectGraphKomoku.shumokuDenki, SelectGraphKomoku.shumokuKikai,
                            SelectGraphKomoku.shumokuEisei, SelectGraphKomoku.shumokuKucho, SelectGraphKomoku.outputPattern);
                    }
                }
            }
            else
            {
                // Passing true here, against false in the Output All handler, is the only
                // difference between the two handlers.
                await outPutBunsekiHikaku(true);
            }
        }
        #endregion

        #region 全出力ボタン
        /// <summary>
        /// 全出力
        /// </summary>
        /// <param name="sender">オブジェクト元</param>
        /// <param name="e">イベント</param>
        private async void xrbOutputAll_Click(object sender, RoutedEventArgs e)
        {
            // Same flow as the Output handler, but false is passed to the output call.
            if (printGraphFlg)
            {
                ObservableCollection<VmOutputGraph> items = viewModel.OutputGraphData;
                if (items.Where(x => x.BUKEN_CHACK).Any())
                {
                    //画面の表示
                    C170_010_SelectGraphKomoku SelectGraphKomoku = new C170_010_SelectGraphKomoku();
                    SelectGraphKomoku.Owner = this;
                    SelectGraphKomoku.ShowDialog();

                    //画面のOKボタン押下チェック
                    if (SelectGraphKomoku.DialogResult.GetValueOrDefault() && SelectGraphKomoku.DialogResult != null)
                    {
                        //出力処理
                        await outPutGraph(false, SelectGraphKomoku.shumokuDenki, SelectGraphKomoku.shumokuKikai,
                            SelectGraphKomoku.shumokuEisei, SelectGraphKomoku.shumokuKucho, SelectGraphKomoku.outputPattern);
                    }
                }
            }
            else
            {
                await outPutBunsekiHikaku(false);
            }
        }
        #endregion
        #endregion

        #endregion
    }
}
