/*
 * A modal dialog for choosing a 元付区分 for the comparison-source and comparison-target properties.
 * The constructor takes two nullable numbers. If either is null, it shows an error and rewires
 * Loaded so the window closes with false as soon as it appears. Otherwise, on Loaded it asks the
 * Z010_HanyoName web service for a name list, fills both combo boxes with the same entries and
 * picks a default that depends on the client's option code. OK copies the two selected values into
 * the public hikakuMoto_MOTO_TEI_KBN and hikakuSaki_MOTO_TEI_KBN properties, which the caller
 * reads after ShowDialog returns true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB;
using System.Net.Http;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// 物件比較区分選択画面
    /// </summary>
    public partial class C180_001_BukenHikakuKbnSentak : KXamRibbonWindow {

        /// <summary>
        /// 比較元元付IINO
        /// </summary>
        private int hikakuMotoNo { get; set; }

        /// <summary>
        /// 比較先元付IINO
        /// </summary>
        private int hikakuSakiNo { get; set; }

        /// <summary>
        /// 比較元元付区分
        /// </summary>
        public int hikakuMoto_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// 比較先元付区分
        /// </summary>
        public int hikakuSaki_MOTO_TEI_KBN { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C180_001_BukenHikakuKbnSentak() {

            // コンポーネントの初期化
            this.InitializeComponent();

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="HikakuMotoNoPrm"></param>
        /// <param name="HikakuSakiNoPrm"></param>
        public C180_001_BukenHikakuKbnSentak(int? HikakuMotoNoPrm, int? HikakuSakiNoPrm) {
            
            // メソッド引数がnullの場合
            if (HikakuMotoNoPrm==null || HikakuSakiNoPrm==null) {
                // The message box appears before the window itself is built, while the constructor
                // is still running.
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                this.InitializeComponent();
                // This runs after InitializeComponent, so the load handler attached during
                // initialisation is removed and no service request is sent for invalid input.
                this.Loaded -= C180_001_Loaded;
                // Assigning DialogResult inside Loaded closes the dialog immediately with false.
                this.Loaded += (s, e) => { this.DialogResult = false; };
                return;
            }
            // The casts are safe here because both values were checked for null above.
            this.hikakuMotoNo = (int)HikakuMotoNoPrm;
            this.hikakuSakiNo = (int)HikakuSakiNoPrm;

            // コンポーネントの初期化
            this.InitializeComponent();
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C180_001_Loaded(object sender, RoutedEventArgs e) {

            // 元付区分のセット
            bool flag = await setMotoTeiKBN();


            // 例外が発生した場合
            if (!flag) {

                // エラーメッセージ
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                // 画面反映
                this.DialogResult = false;
            }
        }

        /// <summary>
        /// 画面項目名の表示設定
        /// </summary>
        public override void setWindowText() {

            // 画面名
            this.Title = Resource.Display.WIN_C180_010;

            MotoTeiKbnSentak_Label.Content = Resource.Display.WIN_C018_010_SELECT_MOTO_TEI_KBN;

            // 比較元物件
            HikakuMoto_Label.Content = Resource.Display.TXT_HIKAKUMOTO_BUKEN;

            // 比較先物件
            HikakuSaki_Label.Content = Resource.Display.TXT_HIKAKUSAKI_BUKEN;

            // OK
            ok.Content = Resource.Display.BTN_OK;

            // CANCEL
            cancel.Content = Resource.Display.BTN_CLOSE;
        }

        
        /// <summary>
        /// 元付区分セット
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setMotoTeiKBN() {

            // Both parameter objects go out in one request, and the reply is later filtered by the
            // value 1 below.
            UdtHanyoNamePrm[] hanyoNamePrm = { new UdtHanyoNamePrm(7000)
                                            , new UdtHanyoNamePrm(1)};

            // 汎用名称情報の取得リクエストを送信
            var param = new WsHanyoMeisho() {
                HanyoMeishoList = hanyoNamePrm,
                OptionCd = KengenUtility.GetOptionCode()
            };
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", param);
            // Enum.Parse throws if the status string names no member of the enum. Only Length_Zero
            // is treated as failure; any other status goes on to read the body.
            string serviceStatus = ServiceUtility.GetStatus(response);

            // 汎用名称情報がなかった場合は処理を終了
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)
                         , serviceStatus) ==
                K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Length_Zero) {
                return false;
            }

            // The response body is deserialised as the name list sent back by the service.
            var returnValue = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            var mainteSyousai = HanyoNameUtility.GetHanyoNameList(returnValue, 1, false);
            // The list needs more than one entry. With zero or one entry the method returns false,
            // and the Loaded handler shows an error and closes the dialog.
            if (mainteSyousai.Count() > 1) {
                // Both combo boxes share the same source list, so each side offers the same
                // choices.
                HikakuMotoKbn.ItemsSource = mainteSyousai;
                HikakuSakiKbn.ItemsSource = mainteSyousai;
                // The default value depends on the option code: 1 for ISSUE, 0 otherwise. If no
                // entry carries that value, nothing is selected and SelectedIndex stays -1.
                if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ISSUE) {
                    HikakuMotoKbn.SelectedValue = 1;
                    HikakuSakiKbn.SelectedValue = 1;
                } else {
                    HikakuMotoKbn.SelectedValue = 0;
                    HikakuSakiKbn.SelectedValue = 0;
                }
            } else {
                return false;
            }
            return true;
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e) {

            // 比較物件コードの整合性チェック
            if (HikakuMotoKbn.SelectedIndex == -1) {
                MessageBox.Show(Resource.Message.EB010_013,
                                Resource.Display.DLG_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Hand);

                // 処理しない
                return;

            }
            // The casts assume each SelectedValue is a boxed int taken from the bound items' value
            // path.
            hikakuMoto_MOTO_TEI_KBN = (int)HikakuMotoKbn.SelectedValue;
            hikakuSaki_MOTO_TEI_KBN = (int)HikakuSakiKbn.SelectedValue;
            // The caller reads the two public properties only after ShowDialog returns true.
            this.DialogResult = true;
            this.Close();

        }

        /// <summary>
        /// Closes with false and leaves both public properties unchanged, so they keep their
        /// earlier values (0 by default).
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e) {
    
            this.DialogResult = false;
            this.Close();
        }

    }
}
