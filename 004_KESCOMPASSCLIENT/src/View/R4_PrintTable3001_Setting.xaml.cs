/*
 * Defines a date picker that exposes its date as SelectedDateTime, and the output-period dialog
 * whose captions come from the display resources. OK records the chosen radio button as 1, 2 or 3,
 * sets status and closes the window. Closing in any other way leaves status false.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 日付を選ぶ欄 (選んだ日付を SelectedDateTime で返す)
    /// </summary>
    public class PrintDatePicker : DatePicker
    {
        /// <summary>選んだ日付 (選んでいないときは null)</summary>
        public DateTime? SelectedDateTime
        {
            // Reads and writes the same SelectedDate, so the two properties always agree.
            get { return this.SelectedDate; }
            set { this.SelectedDate = value; }
        }
    }

    /// <summary>
    /// 工期一覧表・用地費等集計表の出力期間の設定
    /// </summary>
    public partial class R4_PrintTable3001_Setting : Window
    {
        /// <summary>OK で閉じたとき true</summary>
        public bool status { get; private set; }

        /// <summary>出力期間 (1: 当月、2: 選んだ月、3: 期間指定)</summary>
        public int searchCondition { get; private set; }

        public R4_PrintTable3001_Setting()
        {
            // Must run first so that the named controls exist before their captions are set.
            InitializeComponent();
            this.Title = Display.ResourceManager.GetString("R4_PrintTable3001_Setting_Title");
            this.rdoTogetsu.Content = Display.ResourceManager.GetString("R4_PrintTable3001_Setting_Togetsu");
            this.rdoSTsuki.Content = Display.ResourceManager.GetString("R4_PrintTable3001_Setting_STsuki");
            this.rdoKikan.Content = Display.ResourceManager.GetString("R4_PrintTable3001_Setting_Kikan");
            this.btnOk.Content = Display.ResourceManager.GetString("OK");
            this.btnCancel.Content = Display.ResourceManager.GetString("CANCEL");
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // The radio buttons are tested in order, and anything else counts as 3, including when
            // none is checked. Example: with only rdoSTsuki checked, the result is 2.
            this.searchCondition = this.rdoTogetsu.IsChecked == true ? 1 : this.rdoSTsuki.IsChecked == true ? 2 : 3;
            this.status = true;
            this.Close();
        }
    }
}
