/*
 * Lets the user renumber the display order of the companies on an analysis table for one property.
 * When the window loads, the company list for buken_No is fetched from the G060_BunsekiHyo
 * service, cut to one row per company name and display number, and bound to the spread grid.
 * kaishaList, the grid's item source, is what OK later validates and sends. OK checks that each
 * display number is present, unique and at least 1, posts the whole list through setKaishaDispNo,
 * and sets DialogResult to true only when that save returns true or the list is empty.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT
{
    /// <summary>
    /// G060_013_BunsekiHyoNarabekae.xaml の相互作用ロジック
    /// </summary>
    public partial class G060_013_BunsekiHyoNarabekae : KXamRibbonWindow
    {

        #region 列定義：spreadCol
        /// <summary>
        /// SPREAD列定義
        /// </summary>
        private enum spreadCol
        {
            /// <summary>
            /// Zero-based column positions of the spread grid, from TEI_KAKE_CD at 0 to KINGAKU at
            /// 7.
            /// </summary>
            TEI_KAKE_CD = 0,
            HINMEI = 1,
            KIKAKU = 2,
            SURYO = 3,
            TANI = 4,
            TEIKA = 5,
            TANKA = 6,
            KINGAKU = 7
        }
        #endregion

        // 物件No
        private int buken_No;
        // 分析表No
        private int bunsekihyo_No;
        // 設備概要
        private string setsubi_Gaiyo;
        // 機器名
        private string kiki_Nm;
        /// <summary>
        /// 社リスト
        /// </summary>
        private ObservableCollection<UdtBunsekihyoKaishaInf> kaishaList = new ObservableCollection<UdtBunsekihyoKaishaInf>();

        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public G060_013_BunsekiHyoNarabekae()
        {
            // With this constructor buken_No keeps its default of 0, so the load request asks for
            // property 0.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public G060_013_BunsekiHyoNarabekae(DObjBunsekiHyoKey bnsTxt)
        {
            // Of the key object, only bukenNo is kept; it is the sole input to the load request.
            InitializeComponent();

            // 物件No取得
            buken_No = bnsTxt.bukenNo;

        }
        
        public override void setWindowText()
        {
            // Window title and ribbon captions come from the display resources.
            this.Title = Resource.Display.WIN_G060_012;
            this.appMenu.Caption = Resource.Display.MENU_HOME;
            this.appClose.Caption = Resource.Display.BTN_CLOSE;
            this.escClose.Caption = Resource.Display.BTN_CLOSE;
        }

        #region ボタン　クリック

        /// <summary>
        /// ×ボタン押下
        /// </summary>
        private void escClose_Click(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult and without sending anything to the server.
            this.Close();
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private async void escOK_Click(object sender, RoutedEventArgs e)
        {
            // 社リスト件数0判定
            if(this.kaishaList.Count > 0)
            {
                // 同じ表示番号チェック
                var errList = this.kaishaList.GroupBy(x => x.DISP_NO)
                                             .Where(g => g.Count() > 1)
                                             .Select(y => new { y.Key, Count = y.Count() })
                                             .ToList();
                // GroupBy treats null as a key too, so two blank numbers are reported here as
                // duplicates before the blank check below is reached.
                if (errList.Count > 0)
                {
                    MessageBox.Show("同じ表示番号があります。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // 未入力No、負数をチェックする
                foreach (UdtBunsekihyoKaishaInf kaishaInf in this.kaishaList)
                {
                    // 未入力
                    if (kaishaInf.DISP_NO == null)
                    {
                        // The first blank number stops the loop, so nothing is saved while any row
                        // is blank.
                        MessageBox.Show("未入力表示番号があります。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                    // 0以下判定
                    if (kaishaInf.DISP_NO < 1 && kaishaInf.DISP_NO != null)
                    {
                        // Any value below 1 lands here, so a 0 also gets the negative-number
                        // message; null has already been ruled out by the check above.
                        MessageBox.Show("負数表示番号があります。", Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }

                // 保存
                bool bRet = await setKaishaDispNo();
                // A false result may follow an NG status, where setKaishaDispNo has already shown
                // its own message, so that case shows two dialogs.
                if (!bRet)
                {
                    MessageBox.Show("データ保存エラー発生しました。", Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            // Reached only when the list is empty or the save returned true.
            DialogResult = true;
        }

        /// <summary>
        /// 社表示番号反映
        /// </summary>
        private async Task<bool> setKaishaDispNo()
        {
            // Stays false when the service answers NG.
            bool bRet = false;

            // サーバー処理呼び出し
            EsHttpClient client = EsHttpClient.Instance;

            // The list is sent as a sequence of company rows, carrying every row's DISP_NO in one
            // request.
            System.Collections.Generic.IEnumerable<UdtBunsekihyoKaishaInf> param = kaishaList;

            // Enum.Parse in the next check throws if the returned status is not a member name of
            // the enum.
            HttpResponseMessage response = await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/setKaishaDisp", param);

            // 処理状態（戻り値）
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // サーバー処理結果判定
            if ((ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI)Enum.Parse(typeof(ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI), status) != ServiceStatusConstant.G060_GET_BUNSEKIHYO_MEISAI.NG)
            {
                // サーバー側からのレスポンスオブジェクトの取得
                bRet = BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
            }
            else
            {
                // On NG the response body is not read and false is returned.
                MessageBox.Show(Resource.MstMessage.EK0A0_005, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return bRet;
            }

            // Reads the same bool from the response again, so the result equals bRet from the
            // branch above.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<bool>(response);
        }

        /// <summary>
        /// 分析表会社情報を取得する。
        /// </summary>
        private async Task<ObservableCollection<UdtBunsekihyoKaishaInf>> getBunsekiHyoKaisyaInfAsync()
        {
            // Stays null when the service answers NG; the Loaded handler turns null into an empty
            // list.
            ObservableCollection<UdtBunsekihyoKaishaInf> retList = null;

            // サーバー処理呼び出し
            EsHttpClient client = EsHttpClient.Instance;

            // The property number is sent boxed as int? as the request body.
            int? bnkNo = this.buken_No;

            HttpResponseMessage response = await client.SendRequestAsync(this, "G060_BunsekiHyo.svc/ReadBunsekiHyoKaisyaInf", bnkNo);

            // 処理状態（戻り値）
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // サーバー処理結果判定
            if ((ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO)Enum.Parse(typeof(ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO), status) != ServiceStatusConstant.G070_BUNSEKIHIKAKUHYO.NG)
            {
                // サーバー側からのレスポンスオブジェクトの取得
                retList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<ObservableCollection<UdtBunsekihyoKaishaInf>>(response);
            }

            // Either the deserialized company list or null.
            return retList;
        }

        #endregion ボタン　クリック

        /// <summary>
        /// ロード完了時に発生するイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // 分析表会社情報を取得する
            this.kaishaList = await this.getBunsekiHyoKaisyaInfAsync() ?? new ObservableCollection<UdtBunsekihyoKaishaInf>();
            // 分析表会社情報のウィンドウに表示順で同じ値が存在する時、最初のデータとする
            this.kaishaList = new ObservableCollection<UdtBunsekihyoKaishaInf>(from o in kaishaList
                                                                                group o by new
                                                                                {
                                                                                    // Rows sharing both company name and display number
                                                                                    // collapse to the first one. For example, rows
                                                                                    // (A,1), (A,1), (B,1) become (A,1), (B,1). B still
                                                                                    // shares number 1, so OK would report a duplicate
                                                                                    // until the user changes one of them.
                                                                                    o.KAISHA_NM,
                                                                                    o.DISP_NO
                                                                                } into o
                                                                                select o.FirstOrDefault());
            // 分析表会社情報設定
            this.spread.ItemsSource = this.kaishaList;
            // Clears the grid's alternating-row settings once the list is bound.
            this.spread.AlternatingRows.Clear();
        }
    }
}
