/*
 * Lets the user choose which of a property's partner companies to include, then optionally starts
 * the per-vendor output on the estimate window. Loaded fetches the property's partner list by
 * BUKEN_NO and binds it. It dereferences bukkenInfo directly, so ShowOutputGyoushabetsuExcel is
 * the check for a usable property. OK always records the selection in SelectedList and closes.
 * Only when the constructor received isOutput true does it call GyoshabetsuClick with the stored
 * child category.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 業者別Excel出力(物件の協力会社から出力する業者を選ぶ)
    /// </summary>
    public partial class E032_010_OutputGyoushabetsuExcel : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>選ばれた協力会社</summary>
        public List<UdtMstKyouryokuGyousha> SelectedList { get; private set; } = new List<UdtMstKyouryokuGyousha>();

        /// <summary>物件情報</summary>
        private UdtBukenInf bukkenInfo;

        /// <summary>見積入力画面と出力の区分(提出用・社内用)</summary>
        private E010_010_InputMitsumori win;
        private E010_MitsumoriCommon.CHILD_KBN childKbn;
        /// <summary>
        /// Gates the callback in ok_Click. When it is false, OK still fills SelectedList and
        /// closes, but nothing further is started.
        /// </summary>
        private bool isOutput;
        /// <param name="_isOutput">出力するか</param>
        public E032_010_OutputGyoushabetsuExcel(E010_010_InputMitsumori _win, UdtBukenInf _bukkenInfo, E010_MitsumoriCommon.CHILD_KBN _childKbn, bool _isOutput)
        {
            InitializeComponent();
            this.bukkenInfo = _bukkenInfo;
            this.win = _win;
            this.childKbn = _childKbn;
            this.isOutput = _isOutput;
        }

        public override void setWindowText()
        {
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// 表示できる物件か(表示する時true)
        /// </summary>
        public bool ShowOutputGyoushabetsuExcel()
        {
            // This is true only when both the property info and its number are present.
            return bukkenInfo?.BUKEN_NO != null;
        }

        /// <summary>
        /// 物件の協力会社を取得して並べる
        /// </summary>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var response = await EsHttpClient.Instance.SendRequestAsync<int?>(this, "K0A0_MstTani.svc/GetBukenKyouryokuGyoushaList", bukkenInfo.BUKEN_NO);
            gyoushaList.ItemsSource = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response);
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Items of other types are dropped, and with nothing selected the list is empty rather
            // than null.
            SelectedList = gyoushaList.SelectedItems.OfType<UdtMstKyouryokuGyousha>().ToList();
            Close();
            // 業者別集計表を出力する(E010_010_DataExportGyoushabetsu)
            if (isOutput)
            {
                // This runs after Close, so the output step sees this dialog already closed and
                // its SelectedList already set.
                win.GyoushabetsuClick(childKbn);
            }
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
