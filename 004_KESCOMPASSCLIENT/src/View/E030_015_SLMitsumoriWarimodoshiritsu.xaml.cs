/*
 * A dialog for editing one numeric setting. On load it asynchronously fetches general-purpose
 * numeric data for key 300 and binds the matching entry to the input text box. If the fetch
 * returns null, it shows a load error and closes. OK accepts only when the text parses as a
 * decimal and the bound object's first value is non-null. Cancel rejects, and the public property
 * exposes the fetched object.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E030_015_SLMitsumoriWarimodoshiritsu.xaml の相互作用ロジック
    /// </summary>
    public partial class E030_015_SLMitsumoriWarimodoshiritsu : KXamRibbonWindow
    {
        /// <summary>
        /// Stays null until loading succeeds, and ok_Click dereferences it without a null check.
        /// </summary>
        public UdtHanyoSuchiRet slWarimodoshiritsu { get; set; }

        public E030_015_SLMitsumoriWarimodoshiritsu()
        {
            InitializeComponent();
        }
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_E030_015_OP12;
            slMitsumoriWarimodoshiitsu.Content = Resource.Display.TXT_SL_MITSUMORI_WARIMODOSHIRITSU;
            slMitsumoriWarimodoshiitsuPer.Content = Resource.Display.TXT_PERCENT;
            ok.Content = Resource.Display.BTN_OK;
            cancel.Content = Resource.Display.BTN_CANCEL;
        }
        private async void E030_015_Loaded(object sender, RoutedEventArgs e)
        {
            List<UdtHanyoSuchiPrm> hanyoSuchiPrmList = new List<UdtHanyoSuchiPrm>();
            hanyoSuchiPrmList.Add(new UdtHanyoSuchiPrm(300));
            // 汎用数値情報
            IEnumerable<UdtHanyoSuchiRet> hanyoSuchiLlist = await HanyoSuchiUtility.GetHanyoSuchiListAsync(this, hanyoSuchiPrmList);
            if (hanyoSuchiLlist != null)
            {
                // Uses the same key as the request above. Making the result the DataContext lets
                // the text box bind to its fields.
                this.slWarimodoshiritsu = HanyoSuchiUtility.GetHanyoSuchi(hanyoSuchiLlist, 300, 1);
                this.writeSlMitsumoriWarimodoshiitsu.DataContext = this.slWarimodoshiritsu;
            }
            else
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            decimal temp;
            // Checked first, so non-numeric text is rejected before the bound object is read.
            if (!decimal.TryParse(this.writeSlMitsumoriWarimodoshiitsu.Text, out temp))
            {
                MessageBox.Show("数値を入力してください", Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }

            // Reads the bound object rather than the text, so both checks must pass before
            // accepting.
            if (this.slWarimodoshiritsu.HANYO_SHUCHI_1_VAL == null)
            {
                MessageBox.Show("数値を入力してください", Resource.Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                return;
            }
            // Setting DialogResult closes a window opened with ShowDialog and returns true to the
            // caller.
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Returns false to the caller, leaving the edited value unvalidated.
            this.DialogResult = false;
        }
    }
}
