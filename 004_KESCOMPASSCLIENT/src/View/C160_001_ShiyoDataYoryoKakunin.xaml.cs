/*
 * Dialog that shows how much data storage is in use. When it loads, it asks the server for the
 * disk volume through the shared EsHttpClient. It then checks the returned status and reads a
 * UdtDataCapacity from the response. From that it builds used megabytes, total megabytes and a
 * usage percentage for one label. If the status is not OK or the body is null, it shows an error
 * box and closes itself; the OK button simply closes it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using Newtonsoft.Json;
using System;
using System.Windows;
using IG_CLIENT_CUSTOM;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_001_ShiyoDataYoryoKakunin.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_001_ShiyoDataYoryoKakunin : KXamRibbonWindow
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public C160_001_ShiyoDataYoryoKakunin()
        {
            InitializeComponent();
        }
        #endregion

        #region メソッド
        #region Windows初期化時処理
        /// <summary>
        /// Windows初期化時処理
        /// </summary>
        public override void setWindowText()
        {
            //WindowタイトルのScreenIDを取得
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_C160_001_DATA_USE_CAPACITY;
            // The button and static label captions come from the Display resources, so their text
            // follows the resource culture.
            this.ok.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            this.shiyoDataRyo.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHIYO_DATA_YORYO;
        }
        #endregion
        #endregion
        #region イベント処理

        #region 無名イベント用ハンドラメソッド
        /// <summary>
        /// Windowロード時に実行されるイベントハンドラ
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //使用データ容量取得
            UdtDataCapacity resultDataCapacity;
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "C010_ProjectBuken.svc/ReadHDDVolume");

            //ステータスチェック
            var status = ServiceUtility.GetStatus(response);
            // The status string is parsed as a name of the C010_READ_HDD_VOLUME enum. Anything
            // other than OK ends the handler after closing, so the response body is never read on
            // failure.
            if ((ServiceStatusConstant.C010_READ_HDD_VOLUME)Enum.Parse(typeof(ServiceStatusConstant.C010_READ_HDD_VOLUME), status) != ServiceStatusConstant.C010_READ_HDD_VOLUME.OK)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            // The body is deserialized only after the status check passes; a null result is
            // handled separately below.
            resultDataCapacity = ServiceUtility.GetResponseObject<UdtDataCapacity>(response);

            //nullチェック
            if (resultDataCapacity == null)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }

            // This holds the used amount, total minus free, divided by 1024 twice. For example, a
            // total of 2147483648 and free space of 1073741824 give 1073741824 / 1048576 = 1024,
            // shown as "1,024". If either input is null, the value stays null and string.Format
            // leaves its placeholder empty.
            String availableFreeSpace = null;
            if (resultDataCapacity.TOTAL_SIZE != null && resultDataCapacity.AVAILABLE_FREE_SPACE != null)
            {
                //(TOTAL_SIZE - AVAILABLE_FREE_SPACE)を1024*1024で除算
                availableFreeSpace = string.Format("{0:#,0.##}", ((Decimal)(resultDataCapacity.TOTAL_SIZE - resultDataCapacity.AVAILABLE_FREE_SPACE) / 1024 / 1024));
            }
            // The same byte total divided by 1024 twice: 2147483648 gives "2,048". The "#,0.##"
            // format adds group separators and drops trailing decimals.
            String totalSize = null;
            if (resultDataCapacity.TOTAL_SIZE != null)
            {
                //TOTAL_SIZEを1024*1024で除算
                totalSize = string.Format("{0:#,0.##}", ((Decimal)resultDataCapacity.TOTAL_SIZE / 1024 / 1024));
            }
            //使用率
            String useRate = null;
            if (resultDataCapacity.TOTAL_SIZE != null)
            {
                // A zero total leaves useRate null, so the percentage below never divides by zero.
                if (resultDataCapacity.TOTAL_SIZE != 0 || resultDataCapacity.TOTAL_SIZE == null)
                {
                    if (resultDataCapacity.AVAILABLE_FREE_SPACE != null)
                    {
                        // Percentage with at most one decimal: (2147483648 - 1073741824) * 100 /
                        // 2147483648 = 50, shown as "50". The math is done in Decimal, so the
                        // fraction is kept before formatting.
                        useRate = string.Format("{0:#,0.#}", (((Decimal)resultDataCapacity.TOTAL_SIZE - (Decimal)resultDataCapacity.AVAILABLE_FREE_SPACE) * 100 / (Decimal)resultDataCapacity.TOTAL_SIZE));
                    }
                }
            }
            //使用中データ容量
            this.shiyochuDataRyo.Content = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHIYOCHU_DATA, availableFreeSpace, totalSize, useRate);
        }

        /// <summary>
        /// OKボタンクリック時に実行されるイベントハンドラ
        /// </summary>
        /// <param name="sender">senderオブジェクト</param>
        /// <param name="e">イベント</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Closing is the dialog's only action; it returns nothing to its caller.
            Close();
        }
        #endregion
        #endregion
    }
}
