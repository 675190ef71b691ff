/*
 * Lets the user choose up to five sort keys, each ascending or descending, and a range (all rows
 * or the grid selection) for the rows of the estimate grid on the panel, then asks a web service
 * to sort those rows in bulk. The constructor points all five item lists at the same choices and
 * reads the detail rows from the panel's grid. It then sets five empty sort slots as the
 * DataContext. The OK click checks that a key was chosen and asks for confirmation. It builds the
 * request from the chosen range's row keys and the filled slots, and posts it to
 * E010_Mitsumori.svc/SortIkatsu. When the panel's DataKbn is UCHIWAKE, no rows are gathered and an
 * empty request object is sent.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Model;
using System;
using System.Net.Http;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Net.Http.Headers;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_090_SortUchiwakeMeisai.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_090_SortUchiwakeMeisai : KXamRibbonWindow
    {
        /// <summary>
        /// 見積情報表示パネル
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }
        /// <summary>
        /// 並び順キーリスト
        /// </summary>
        private IEnumerable<UdtChangeAllSortPrm> sortKeyList { get; set; }
        /// <summary>
        /// 内訳基本リスト
        /// </summary>
        private IEnumerable<UdtIOUchiwakeInf> uchiAllKihonList { get; set; }
        /// <summary>
        /// 明細基本リスト
        /// </summary>
        private IEnumerable<UdtIOMeisaiInf> meiAllKihonList { get; set; }
        /// <summary>
        /// 選択範囲の内訳リスト
        /// </summary>
        private IEnumerable<UdtIOUchiwakeInf> uchiSelectKihonList { get; set; }
        /// <summary>
        /// 見積内選択範囲の明細リスト
        /// </summary>
        private IEnumerable<UdtIOMeisaiInf> meiSelectKihonList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sortJokenList"></param>
        /// <param name="panel"></param>
        public E010_090_SortUchiwakeMeisai(IEnumerable<UdtHanyoNameRet> sortJokenList, E010_MitsumoriPanel panel)
        {
            InitializeComponent();

            this.item1.ItemsSource = sortJokenList;
            // All five item lists share item1's ItemsSource, so every priority slot offers the
            // same sort choices.
            this.item2.ItemsSource = this.item1.ItemsSource;
            this.item3.ItemsSource = this.item1.ItemsSource;
            this.item4.ItemsSource = this.item1.ItemsSource;
            this.item5.ItemsSource = this.item1.ItemsSource;

            this.mitPanel = panel;

            // This must come after mitPanel is assigned, because it reads the panel's Spread grid
            // and DataControl.
            this.getUchiMeiKihonList();

            UdtChangeAllSortPrm priority1 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm priority2 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm priority3 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm priority4 = new UdtChangeAllSortPrm();
            UdtChangeAllSortPrm priority5 = new UdtChangeAllSortPrm();
            // Each slot starts with ASC_DESC 0 and no SORT_COLUMN, so an untouched slot counts as
            // unused in ikatsuSort and createWsSortIkatsuInfo.
            priority1.ASC_DESC = 0;
            priority2.ASC_DESC = 0;
            priority3.ASC_DESC = 0;
            priority4.ASC_DESC = 0;
            priority5.ASC_DESC = 0;

            this.sortKeyList = new List<UdtChangeAllSortPrm>() { priority1, priority2, priority3, priority4, priority5 };

            // ikatsuSort and createWsSortIkatsuInfo later read SORT_COLUMN from these same five
            // objects in this list.
            this.DataContext = this.sortKeyList;
        }

        /// <summary>
        /// 画面名表示設定
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E010_090;
            this.description.Content = Display.TXT_E010_090_DESCRIPTION;
            this.rangeGroup.Header = Display.TXT_RANGE_SPECIFICATION;
            this.allRange.Content = Display.TXT_ALL;
            this.selectRange.Content = Display.TXT_SELECT_RANGE;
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

        async void ok_Click(object sender, RoutedEventArgs e)
        {
            await this.ikatsuSort();
        }

        /// <summary>
        /// 画面から入力された一括整列並び順でソート処理
        /// </summary>
        private async Task<bool> ikatsuSort()
        {
            bool isSort = false;
            // The first slot with SORT_COLUMN above zero is enough. If none qualifies, an
            // information message is shown and nothing is sent.
            foreach (UdtChangeAllSortPrm sortKey in sortKeyList)
            {
                if (sortKey.SORT_COLUMN > 0)
                {
                    // 一括整列並び順を入力済み
                    isSort = true;
                    break;
                }
            }

            if (!isSort)
            {
                MessageBox.Show(Message.IE010_025, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Information);
                return false;
            }

            MessageBoxResult result = MessageBox.Show(Message.QE010_007, Display.DLG_MESSAGE, MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.Yes);

            if (result != MessageBoxResult.Yes)
            {
                return false;
            }

            try
            {
                // The window takes no input while the request is in flight, and the finally block
                // turns input back on even if the send or the status parse throws.
                this.IsEnabled = false;

                WsSortIkatsu sortIkatsuInfo = this.createWsSortIkatsuInfo();
                if (!await this.sortIkatsuAsync(sortIkatsuInfo))
                {
                    MessageBox.Show(Message.EZ999_006, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Error);
                    // If the service reports ERROR, an error message is shown and the dialog ends
                    // with DialogResult false. Otherwise it ends with true.
                    this.DialogResult = false;
                    return false;
                }

                this.DialogResult = true;
            }
            finally
            {
                this.IsEnabled = true;
            }
            return false;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        /// <summary>
        /// 一括整列ソート処理を行う
        /// </summary>
        private async Task<bool> sortIkatsuAsync(WsSortIkatsu sortIkatsuInfo)
        {
            //ソート処理を行うWebServiceにリクエストを送る
            EsHttpClient client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse = await client.SendRequestAsync(this,
                "E010_Mitsumori.svc/SortIkatsu", sortIkatsuInfo);
            string json = ServiceUtility.GetStatus(httpResponse);
            // The status text is parsed into the E010_SORT_IKATSU enum, and only the ERROR member
            // counts as failure. Enum.Parse throws if the text names no member.
            if ((ServiceStatusConstant.E010_SORT_IKATSU)Enum.Parse(typeof(ServiceStatusConstant.E010_SORT_IKATSU), json) == ServiceStatusConstant.E010_SORT_IKATSU.ERROR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一括整列情報を作成する
        /// </summary>
        /// <returns></returns>
        private WsSortIkatsu createWsSortIkatsuInfo()
        {
            IList<UdtKeyBukenUchiwakeMeisaiPrm> bukenUchiwakeMeisaiKeyList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();
            UdtKeyBukenUchiwakeMeisaiPrm bukenUchiwakeMeisaiKey = null;

            IEnumerable<UdtIOMeisaiInf> meiKihonList = new List<UdtIOMeisaiInf>();

            // The rows to sort depend on the panel's data kind. Only MEISAI gathers row keys.
            switch (this.mitPanel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // For UCHIWAKE, a bare WsSortIkatsu is returned with neither a key list nor a
                    // sort list, and the caller still sends it.
                    return new WsSortIkatsu();
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    meiKihonList = new List<UdtIOMeisaiInf>();
                    // The "all" radio selects the list read from the whole grid, and any other
                    // state selects the list read from the grid selection.
                    if (allRange.IsChecked == true)
                    {
                        meiKihonList = this.meiAllKihonList;
                    }
                    else
                    {
                        meiKihonList = this.meiSelectKihonList;
                    }

                    // Each detail row becomes one key of BUKEN_NO, UCHIWAKE_NO and MEISAI_NO, in
                    // the order the rows came from the grid.
                    foreach (UdtIOMeisaiInf meisai in meiKihonList)
                    {
                        bukenUchiwakeMeisaiKey = new UdtKeyBukenUchiwakeMeisaiPrm();
                        bukenUchiwakeMeisaiKey.BUKEN_NO = meisai.BUKEN_NO;
                        bukenUchiwakeMeisaiKey.UCHIWAKE_NO = meisai.UCHIWAKE_NO;
                        bukenUchiwakeMeisaiKey.MEISAI_NO = meisai.MEISAI_NO;
                        bukenUchiwakeMeisaiKeyList.Add(bukenUchiwakeMeisaiKey);
                    }
                    break;
            }

            return new WsSortIkatsu
            {
                BukenUchiwakeMeisaiKeyList = bukenUchiwakeMeisaiKeyList,
                ChangeAllSortList = this.sortKeyList.Select((n, index) => new { index, n })
                                                    .Where(A => A.n.SORT_COLUMN != null)
                                                    .ToDictionary(A => A.index, A => A.n)
                                                    .OrderBy(A => A.Key)
                                                    .Select(A => A.Value)
                                                    .ToList(),
            };
        }
        /// <summary>
        /// 内訳・明細基本テーブル情報の取得
        /// </summary>
        private void getUchiMeiKihonList()
        {
            int startRow = 0;
            // Row indexes are passed to GetMeisaiKihonByViewRange as an inclusive start and end,
            // so the whole grid runs from 0 to Rows.Count - 1.
            int rowCount = this.mitPanel.Spread.Rows.Count;

            switch (this.mitPanel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // For UCHIWAKE, nothing is read and the selectRange radio keeps its state from
                    // the markup.
                    return;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    this.meiAllKihonList = this.mitPanel.DataControl.GetMeisaiKihonByViewRange(startRow, rowCount - 1, false);
                    break;
            }

            if (this.mitPanel.Spread.SelectedRanges.Count > 0)
            {
                // Only the first selected range is used. Any further ranges are ignored.
                var selectRange = this.mitPanel.Spread.SelectedRanges.First();
                // A whole-column selection keeps the full-grid range. A cell block or whole rows
                // narrow it.
                if (selectRange.RangeType != CellRangeType.Column)
                {
                    // For example, a selection that starts at row 3 and covers 4 rows reads rows 3
                    // through 6.
                    startRow = selectRange.Row;
                    rowCount = selectRange.RowCount;
                }

                switch (this.mitPanel.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        return;
                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                        // With a column selection, startRow stays 0 and rowCount stays the full
                        // grid count, so this reads the same rows as the whole-grid list.
                        this.meiSelectKihonList = this.mitPanel.DataControl.GetMeisaiKihonByViewRange(startRow, startRow + rowCount - 1, false);
                        int cnt = this.meiSelectKihonList.Count();
                        // The selection choice is offered only when the selection holds at least
                        // two detail rows. With zero or one row it is disabled.
                        if (cnt > 1)
                        {
                            this.selectRange.IsEnabled = true;
                        }
                        else
                        {
                            this.selectRange.IsEnabled = false;
                        }
                        break;
                }
            }
            else
            {
                // With no selection at all, only the whole-grid range can be chosen, and
                // meiSelectKihonList stays unset.
                this.selectRange.IsEnabled = false;
            }
        }
    }
}
