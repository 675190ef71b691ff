/*
 * A window lists haita detail records fetched from the server and shows the number of login
 * records in its title. The Loaded handler and the refresh button both call getData. getData posts
 * the option code to the GetHaitaDetail service, checks the returned status and fills a display
 * name for each record from its EDIT_KBN. A null result means failure: on load the window shows an
 * error and closes, while on refresh it shows an error and keeps the current grid contents.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Linq;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Threading.Tasks;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Z010_011_HaitaInfoDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class Z010_011_HaitaInfoDetail : KXamRibbonWindow
    {
        // コンストラクタ
        public Z010_011_HaitaInfoDetail()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウインドウのテキストを設定する
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            this.Title = string.Format(Resource.Display.WIN_Z010_011, string.Empty);

            // ボタン
            this.refresh.Content = Resource.Display.BTN_REFRESH;

            // カラム
            userNm.Header = Resource.Display.TXT_USER_NM;
            projectNm.Header = string.Format(Resource.Display.TXT_PROJECT_NM, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Project);
            bukenNm.Header = string.Format(Resource.Display.TXT_BUKEN_NM, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            edit.Header = Resource.Display.TXT_EDIT_FUNC;
            kaiso.Header = Resource.Display.TXT_EDIT_KAISO;
        }

        /// <summary>
        /// メイン画面のLoadedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // getData returns null only when the service status is FAILURE; any other status gives
            // the record list.
            var haitaInfoDetail = await this.getData();
            if (haitaInfoDetail == null)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The window closes on a failed first load because it has nothing to display.
                this.Close();
                return;
            }

            // ログイン件数を画面キャプションに反映し、詳細情報欄に表示
            this.Title = string.Format(Resource.Display.WIN_Z010_011, haitaInfoDetail.Where(x => x.EDIT_KBN == 0).Count());
            this.haitaInfoDetail.ItemsSource = haitaInfoDetail;
        }

        /// <summary>
        /// 排他情報取得
        /// </summary>
        /// <returns>排他情報</returns>
        private async Task<IEnumerable<UdtHaitaInfoDetail>> getData()
        {
            // サーバより、排他情報を取得する
            var httpClient = Common.Utility.EsHttpClient.Instance;

            // オプションコード指定でサービスにアクセス
            var httpResponseMessage = await httpClient.SendRequestAsync<int?>(this, "A001_Login.svc/GetHaitaDetail", Utility.KengenUtility.GetOptionCode());
            string status = ServiceUtility.GetStatus(httpResponseMessage);
            // 処理結果チェック失敗の場合
            if ((ServiceStatusConstant.A001_GET_HAITA_DETAIL)Enum.Parse(typeof(ServiceStatusConstant.A001_GET_HAITA_DETAIL), status) == ServiceStatusConstant.A001_GET_HAITA_DETAIL.FAILURE)
            {
                return null;
            }

            // 結果取出し
            IEnumerable<UdtHaitaInfoDetail> haitaInfoList = ServiceUtility.GetResponseObject<IEnumerable<UdtHaitaInfoDetail>>(httpResponseMessage);

            // 編集区分ごとに編集機能名を設定する
            foreach (var dataList in haitaInfoList)
            {
                // Each record gets its display name in place before the list is returned. EDIT_KBN
                // values outside 0–3 keep whatever EDIT_NM the server sent.
                switch (dataList.EDIT_KBN)
                {
                    case 0: // ログイン
                        dataList.EDIT_NM = Resource.Display.TXT_LOGIN;
                        break;
                    case 1: // 物件管理
                        // The property-management label is built with the configurable caption, so
                        // its wording follows CaptionChangeUtility.
                        dataList.EDIT_NM = string.Format(Resource.Display.TXT_EDIT_BUKEN, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
                        break;
                    case 2: // 見積
                        dataList.EDIT_NM = Resource.Display.TXT_EDIT_MITSUMORI;
                        break;
                    case 3: // 科目別
                        dataList.EDIT_NM = Resource.Display.TXT_EDIT_KAMOKUBETSU;
                        // Only per-subject records have their null KAISO_NM replaced with the
                        // no-name text, so that the level column is not empty.
                        if (dataList.KAISO_NM == null)
                        {
                            dataList.KAISO_NM = Resource.Display.TXT_NO_NAME;
                        }
                        break;
                }
            }

            return haitaInfoList;
        }

        /// <summary>
        /// 最新情報取得ボタンClickイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void refresh_Click(object sender, RoutedEventArgs e)
        {
            var haitaInfoDetail = await this.getData();
            if (haitaInfoDetail == null)
            {
                // Unlike a failed load, a failed refresh leaves the window open and the earlier
                // ItemsSource in place.
                MessageBox.Show(Resource.Message.EZ999_011, Resource.Display.DLG_REDISPLAY_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // ログイン件数を画面キャプションに反映し、詳細情報欄に表示
            this.Title = string.Format(Resource.Display.WIN_Z010_011, haitaInfoDetail.Where(x => x.EDIT_KBN == 0).Count());
            this.haitaInfoDetail.ItemsSource = haitaInfoDetail;
        }
    }
}
