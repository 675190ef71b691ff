/*
 * A modal selection dialog for a 棟 (UdtMstTou) record. The constructor binds the supplied list to
 * a selector that shows each item's TOU_NM, uses its TOU_CD as the selected value and pre-selects
 * the first entry. OK stores the selected item in returnValue and closes with DialogResult true,
 * and Cancel closes with false. Show is hidden, so callers open the window with ShowDialog and
 * read returnValue only when the result is true.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_210_SelectToKbn.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_210_SelectToKbn : KXamRibbonWindow
    {

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="hanyoList">汎用選択データ</param>
        public C010_210_SelectToKbn(IEnumerable<UdtMstTou> hanyoList)
        {
            this.InitializeComponent();

            // This instance exists only so the lambdas below can name its properties; its values
            // are never read.
            var udtHanyo = new UdtMstTou();

            selVelue.ItemsSource = hanyoList;
            selVelue.DisplayMemberPath = CommonUtility.GetPropertyName(() => udtHanyo.TOU_NM);
            selVelue.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyo.TOU_CD);
            // Selects the first item, so pressing OK straight away returns the head of hanyoList.
            selVelue.SelectedIndex = 0;
        }

        #endregion
        #region 画面表示時
        #endregion
        #region コントロールのボタンクリック
        #endregion
        #region 共通処理

        public override void setWindowText() {
            this.Title = "棟選択";
            this.selTitle.Content = "棟名称";

            // OK
            ok.Content = Resource.Display.BTN_OK;

            // キャンセル
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// Marked obsolete as an error, so a call to Show through this type does not compile, and
        /// the body does nothing.
        /// </summary>
        [Obsolete("", true)]
        public new void Show() {
            // 何もしない
        }
        #endregion

        public UdtMstTou returnValue { get; set; }

        #region イベント
        /// <summary>
        /// OKボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e) {
            // If nothing is selected, SelectedItem is null and the cast leaves returnValue null.
            returnValue = (UdtMstTou)selVelue.SelectedItem;
            // Assigning DialogResult closes a window opened with ShowDialog and becomes that
            // call's return value.
            this.DialogResult = true;
        }

        /// <summary>
        /// キャンセルボタン押下時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e) {
            // returnValue keeps whatever it held before, so callers must check the dialog result
            // first.
            this.DialogResult = false;
        }
        #endregion

    }

}
