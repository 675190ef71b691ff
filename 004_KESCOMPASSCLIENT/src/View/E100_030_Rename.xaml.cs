/*
 * A modal window for renaming a hyoshi entry. The constructor deep-copies the caller's
 * UdtIOHyoshiList, and the Loaded handler binds the HyoshiName text box to that copy. OK rejects
 * empty text, then awaits change_HyoshiName, which posts the copy to the Rename_HyoshiData service
 * and turns the reply status into true or false. DialogResult is set to true only after the
 * service succeeds, and Cancel sets it to false.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View 
{
    /// <summary>
    /// ファイル名の入力ウィンドウ
    /// </summary>
    public partial class E100_030_Rename : KXamRibbonWindow
    {
        #region フィールドの定義

        /// <summary>
        /// 調査物件情報
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }

        /// <summary>
        /// 表紙番号
        /// </summary>
        private long? hyoshiNo { get; set; }

        /// <summary>
        /// 表紙ファイル名
        /// </summary>
        private string hyoshiName { get; set; }

        /// <summary>
        /// 表紙情報
        /// </summary>
        private UdtIOHyoshiList ioHyoshiList { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ioHyoshiList_param">表紙情報</param>
        public E100_030_Rename(UdtIOHyoshiList ioHyoshiList_param)
        {
            InitializeComponent();

            // Because of the deep copy, the text box works on its own object, so cancelling leaves
            // the caller's ioHyoshiList_param as it was; only this copy is sent on OK.
            this.ioHyoshiList = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(ioHyoshiList_param);
            // These two values come from the caller's object, not the copy, so they keep the
            // number and name from before any edit.
            this.hyoshiNo = ioHyoshiList_param.HYOSHI_NO;
            this.hyoshiName = ioHyoshiList_param.HYOSHI_NM;
        }

        #endregion コンストラクタ

        #region オーバーライド

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E100_030_Rename()
        {
            // With this constructor ioHyoshiList stays null, so the Loaded handler binds the text
            // box to no data.
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウのテキスト
        /// </summary>
        public override void setWindowText()
        {
            //ウィンドウテキスト
            this.Title = Resource.Display.WIN_E100_030;

            //ラベルテキスト
            LABEL.Content = Resource.Display.TXT_HYOSHI_GUIDANCE1;

            //ボタンテキスト
            btnOK.Content = Resource.Display.BTN_OK;
            btnCancel.Content = Resource.Display.BTN_CANCEL;
        }

        #endregion オーバーライド

        #region イベントハンドラー

        /// <summary>
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void E100_030_Rename_Loaded(object sender, RoutedEventArgs e)
        {
            // The text box shows this copy, and change_HyoshiName sends this same object, so
            // whatever the binding writes into it is what the service receives.
            this.HyoshiName.DataContext = ioHyoshiList;
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // Only empty text is rejected here; a name made only of spaces still goes to the
            // service.
            if (this.HyoshiName.Text.Length == 0)
            {
                MessageBox.Show(Resource.Message.WE050_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 画面情報の変更
            bool result = await this.change_HyoshiName();

            // When the change fails, DialogResult is left unset, so the window stays open and the
            // user can retry or cancel.
            if (!result)
            {
                // 変更失敗
                MessageBox.Show(Resource.Message.EE050_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                //サービス処理成功
                DialogResult = true;
            }
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window, and the caller's ShowDialog returns
            // false.
            this.DialogResult = false;
        }

        #endregion イベントハンドラー

        #region 関数

        /// <summary>
        /// 表紙ファイル名を変更する。
        /// </summary>
        /// <returns>変更成功/失敗</returns>
        private async Task<bool> change_HyoshiName()
        {
            var client = EsHttpClient.Instance;

            // 表紙情報
            UdtIOHyoshiList value = this.ioHyoshiList;

            // 画面情報の変更
            HttpResponseMessage response = await client.SendRequestAsync(this, "E100_Hyoshi.svc/Rename_HyoshiData", value);
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status is not a member name of E100_HYOSHI_INSATSU; only NG
            // counts as failure, so any other member means success.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), status) == ServiceStatusConstant.E100_HYOSHI_INSATSU.NG)
            {
                return false;
            }

            return true;
        }

        #endregion 関数
    }
}
