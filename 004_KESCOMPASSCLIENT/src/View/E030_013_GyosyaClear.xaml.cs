/*
 * Modal window that shows a supplied list of VmGyoshaClear rows and reports OK or Cancel to the
 * caller. Callers must open it through ShowDialog(clearList), which stores the list in
 * ReturnValue, binds a copy to the grid and blocks until a button sets DialogResult. The
 * parameterless Show and ShowDialog are hidden with compile-error Obsolete attributes, so they
 * cannot be called on this type.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 業者クリアウィンドウ
    /// </summary>
    public partial class E030_013_GyosyaClear : KXamRibbonWindow
    {
        /// <summary>
        /// 戻り値
        /// </summary>
        public IEnumerable<VmGyoshaClear> ReturnValue { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E030_013_GyosyaClear()
        {
            InitializeComponent();
        }

        /// <summary>
        /// ウィンドウ表示文言検索処理
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E030_013;

            this.gyoshaSitei.Header     = Display.TXT_GYOSHA_SHITEI;
            this.description.Content    = Display.TXT_E030_013_DESCRIPTION;
            this.ok.Content             = Display.BTN_OK;
            this.cancel.Content         = Display.BTN_CANCEL;
        }
        
        /// <summary>
        /// 戻り値返却用ShowDialogとの兼ね合いで非表示へ
        /// </summary>
        [Obsolete("", true)]
        public new void Show(){}
        
        /// <summary>
        /// 戻り値返却用ShowDialogとの兼ね合いで非表示へ
        /// </summary>
        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            return false;
        }

        /// <summary>
        /// 明細情報設定・ShowDialog
        /// </summary>
        /// <param name="clearList">明細</param>
        public new bool? ShowDialog(IEnumerable<VmGyoshaClear> clearList)
        {
            this.ReturnValue = clearList;
            // The grid gets its own collection built from the sequence, so adding or removing rows
            // there does not change the sequence held in ReturnValue.
            this.selGyoshaList.ItemsSource = new ObservableCollection<VmGyoshaClear>(this.ReturnValue);

            // Returns the DialogResult set by the OK or Cancel handler.
            return base.ShowDialog();
        }

        /// <summary>
        /// OKボタン押下
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes the modal window and makes ShowDialog(clearList) return
            // true.
            this.DialogResult = true;
        }

        /// <summary>
        /// cancelボタン押下
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window and makes ShowDialog(clearList) return false; ReturnValue still
            // holds the list passed in.
            this.DialogResult = false;
        }
    }
}
