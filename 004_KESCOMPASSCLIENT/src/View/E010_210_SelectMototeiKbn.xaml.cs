/*
 * Shows a modal picker of generic-name records and hands the chosen one back to the caller. Both
 * constructors bind the given list to a combo box that displays HANYO_NM, uses HANYO_MEISHO_KBN as
 * its selected value and preselects the first entry; the second constructor can also hide the
 * description label. Pressing OK stores the selected record in ReturnValue and sets DialogResult
 * to true, while cancel sets it to false, so callers should read ReturnValue only after a true
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_210_SelectMototeiKbn.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_210_SelectMototeiKbn : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Stays null until OK is pressed, and is also null if OK is pressed with nothing selected,
        /// because the item is read with an as cast.
        /// </summary>
        public UdtHanyoNameRet ReturnValue { get; set; }

        public E010_210_SelectMototeiKbn(IEnumerable<UdtHanyoNameRet> hanyoList)
        {
            InitializeComponent();

            // 区分選択値
            UdtHanyoNameRet udtHanyo = new UdtHanyoNameRet();
            selVelue.ItemsSource = hanyoList;
            // The property names come from lambda expressions over a throwaway instance, so these
            // binding paths follow a rename of HANYO_NM or HANYO_MEISHO_KBN.
            selVelue.DisplayMemberPath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
            selVelue.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);
            selVelue.SelectedIndex = 0;
        }

        public E010_210_SelectMototeiKbn(IEnumerable<UdtHanyoNameRet> hanyoList, bool isVisibleDescription)
        {
            InitializeComponent();

            // 区分選択値
            UdtHanyoNameRet udtHanyo = new UdtHanyoNameRet();
            selVelue.ItemsSource = hanyoList;
            selVelue.DisplayMemberPath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
            selVelue.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);
            selVelue.SelectedIndex = 0;

            if (!isVisibleDescription)
            {
                this.description.Visibility = Visibility.Collapsed;
            }
        }

        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E010_210;
            description.Content = Resource.Display.TXT_E010_210_DESCRIPTION;
            selTitle.Content = Resource.Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }

		#region 使用しないメソッド

        /// <summary>
        /// Marking Show obsolete with error set to true makes any call to Show on this type a
        /// compile error, so the window has to be opened modally.
        /// </summary>
        [Obsolete("", true)]
        public void Show()
        {
        }
		#endregion

        /// <summary>
        /// はいボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            ReturnValue = selVelue.SelectedItem as UdtHanyoNameRet;
            DialogResult = true;
        }

        /// <summary>
        /// いいえボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }
    }
}
