using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G030_010_ShuKeiHyo.xaml の相互作用ロジック (集計表)
    /// The print menu opens it for the current buken; it shows the buken's totals that
    /// G030_ShukeiHyo.svc/GetShukeiList returns.
    /// </summary>
    public partial class G030_010_ShuKeiHyo : KXamRibbonWindow
    {
        #region フィールド
        /// <summary>
        /// 対象の案件物件
        /// </summary>
        private readonly UdtIOProjectBukenInf projectBukenInf;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="projectBukenInf">対象の案件物件</param>
        public G030_010_ShuKeiHyo(UdtIOProjectBukenInf projectBukenInf)
        {
            InitializeComponent();
            this.projectBukenInf = projectBukenInf;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// Windows初期化時処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.ResourceManager.GetString("WIN_G030_010");
            this.close.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// Windowロード時: 集計一覧を取得して表示する
        /// </summary>
        private async void G030_010_Loaded(object sender, RoutedEventArgs e)
        {
            this.bukenMei.Content = this.projectBukenInf.BUKEN_NM_1 + this.projectBukenInf.BUKEN_NM_2;
            var response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.G030_SHUKEI_LIST_GET_SHUKEI_LIST, this.projectBukenInf);
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.G030_GET_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.G030_GET_SHUKEI_LIST), status) != ServiceStatusConstant.G030_GET_SHUKEI_LIST.SUCCESS)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_011, K_ESCOMPASS_CLIENT.Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }
            this.shukeiList.ItemsSource = ServiceUtility.GetResponseObject<List<UdtKamokubetsuShukeiListRet>>(response);
        }

        /// <summary>
        /// 閉じるボタン
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
