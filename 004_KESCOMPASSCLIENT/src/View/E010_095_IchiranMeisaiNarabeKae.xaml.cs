/*
 * A modal window for choosing up to five ranked sort keys, each a column plus an ascending or
 * descending order, starting from values held in Settings.Default. The constructor gives all five
 * selectors the same candidate list. It then builds five sort-key objects from the stored settings
 * and makes that list the window's DataContext. OK copies each key back into the settings and
 * closes with true. Cancel closes with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_095_IchiranMeisaiNarabeKae : KXamRibbonWindow
    {
        /// <summary>
        /// Holds exactly five entries in priority order; ok_Click reads them by index 0 to 4, so
        /// adding or reordering entries changes which setting each one writes.
        /// </summary>
        private IEnumerable<UdtChangeAllSortPrm> sortKeyList { get; set; }
        public E010_095_IchiranMeisaiNarabeKae(IEnumerable<UdtHanyoNameRet> sortJokenList)
        {
            this.InitializeComponent();
            // Must come after InitializeComponent, because it assigns ItemsSource on the named
            // controls that call creates.
            this.getIchiranMeisaiValues(sortJokenList);

            UdtChangeAllSortPrm list1 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm list2 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm list3 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm list4 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm list5 = new UdtChangeAllSortPrm();

            list1.SORT_COLUMN = Settings.Default.ICHIRAN_MEISAI_KOMOKU_1;
            list2.SORT_COLUMN = Settings.Default.ICHIRAN_MEISAI_KOMOKU_2;
            list3.SORT_COLUMN = Settings.Default.ICHIRAN_MEISAI_KOMOKU_3;
            list4.SORT_COLUMN = Settings.Default.ICHIRAN_MEISAI_KOMOKU_4;
            list5.SORT_COLUMN = Settings.Default.ICHIRAN_MEISAI_KOMOKU_5;

            list1.ASC_DESC = Settings.Default.ICHIRAN_MEISAI_ORDER_1;
            list2.ASC_DESC = Settings.Default.ICHIRAN_MEISAI_ORDER_2;
            list3.ASC_DESC = Settings.Default.ICHIRAN_MEISAI_ORDER_3;
            list4.ASC_DESC = Settings.Default.ICHIRAN_MEISAI_ORDER_4;
            list5.ASC_DESC = Settings.Default.ICHIRAN_MEISAI_ORDER_5;

            // List position is the priority: index 0 is the first key and index 4 is the fifth.
            sortKeyList = new List<UdtChangeAllSortPrm> { list1, list2, list3, list4, list5 };
            // ok_Click reads the choices back from this list, not from the controls, so it must be
            // the same instance that is used as the DataContext.
            DataContext = sortKeyList;
        }


        /// <summary>
        /// Fills every caption, label and button text from the Display resources.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E010_090;
            this.sortGroup.Header = Display.TXT_ORDER_PRIORITY;
            this.itemName.Content = Display.TXT_KOMOKU_NM;
            this.ascName.Content = Display.TXT_ASC;
            this.descName.Content = Display.TXT_DESC;
            this.order1.Content = Display.TXT_1ST;
            this.order2.Content = Display.TXT_2ND;
            this.order3.Content = Display.TXT_3RD;
            this.order4.Content = Display.TXT_4TH;
            this.order5.Content = Display.TXT_5TH;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

        }
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // A null column or order is stored as 0. For example, if the third key has no column,
            // ICHIRAN_MEISAI_KOMOKU_3 becomes 0. Values are only assigned to Settings.Default
            // here; nothing in this method saves them.
            Settings.Default.ICHIRAN_MEISAI_KOMOKU_1 = sortKeyList.ElementAt(0).SORT_COLUMN.HasValue ? sortKeyList.ElementAt(0).SORT_COLUMN.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_ORDER_1 = sortKeyList.ElementAt(0).ASC_DESC.HasValue ? sortKeyList.ElementAt(0).ASC_DESC.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_KOMOKU_2 = sortKeyList.ElementAt(1).SORT_COLUMN.HasValue ? sortKeyList.ElementAt(1).SORT_COLUMN.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_ORDER_2 = sortKeyList.ElementAt(1).ASC_DESC.HasValue ? sortKeyList.ElementAt(1).ASC_DESC.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_KOMOKU_3 = sortKeyList.ElementAt(2).SORT_COLUMN.HasValue ? sortKeyList.ElementAt(2).SORT_COLUMN.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_ORDER_3 = sortKeyList.ElementAt(2).ASC_DESC.HasValue ? sortKeyList.ElementAt(2).ASC_DESC.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_KOMOKU_4 = sortKeyList.ElementAt(3).SORT_COLUMN.HasValue ? sortKeyList.ElementAt(3).SORT_COLUMN.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_ORDER_4 = sortKeyList.ElementAt(3).ASC_DESC.HasValue ? sortKeyList.ElementAt(3).ASC_DESC.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_KOMOKU_5 = sortKeyList.ElementAt(4).SORT_COLUMN.HasValue ? sortKeyList.ElementAt(4).SORT_COLUMN.Value : 0;
            Settings.Default.ICHIRAN_MEISAI_ORDER_5 = sortKeyList.ElementAt(4).ASC_DESC.HasValue ? sortKeyList.ElementAt(4).ASC_DESC.Value : 0;
            // Setting DialogResult closes the dialog, and true reports that the settings were
            // updated.
            DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes with false. The settings keep their earlier values because only ok_Click
            // writes them.
            DialogResult = false;
        }

        /// <summary>
        /// All five selectors share the one sequence passed in, so each offers the same candidate
        /// columns in the same order.
        /// </summary>
        private void getIchiranMeisaiValues(IEnumerable<UdtHanyoNameRet> itemlist)
        {
            this.item1.ItemsSource = itemlist;
            this.item2.ItemsSource = this.item1.ItemsSource;
            this.item3.ItemsSource = this.item1.ItemsSource;
            this.item4.ItemsSource = this.item1.ItemsSource;
            this.item5.ItemsSource = this.item1.ItemsSource;
        }
    }
}
