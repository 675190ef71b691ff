/*
 * Lets the user view and edit a person-in-charge ID and name. The edited values are returned
 * through the public properties when OK is pressed. The constructor copies the passed values into
 * the properties and the two text boxes. OK copies the text boxes back and sets DialogResult true;
 * Cancel sets it false.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class Z030_010_UserSearch : KXamRibbonWindow
    {

        #region プロパティ

        public string tantoLoginId { get; set; }
        public string tantoName { get; set; }

        #endregion




        /// <summary>
        /// クラスの新しいインスタンスを初期化します。
        /// </summary>
        public Z030_010_UserSearch(IEnumerable<UdtReadUserListRet> userInfo, string tantoID, string tantoNm)
        {
            InitializeComponent();

            tantoLoginId = tantoID;
            tantoName = tantoNm;

            // The text boxes start with the passed values, so pressing OK unedited returns them
            // unchanged.
            tantoId2.Text = tantoLoginId;
            tantoNm2.Text = tantoName;


        }



        /// <summary>
        /// 表示文字列設定処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = "ユーザ検索選択";
            tantoId1.Content = "担当者ID";
            tantoNm1.Content = "担当者名";
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        #region イベント

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The properties are overwritten only on OK, so after Cancel the caller still reads
            // the constructor values.
            tantoLoginId = tantoId2.Text;
            tantoName = tantoNm2.Text;
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        #endregion


    }
}
