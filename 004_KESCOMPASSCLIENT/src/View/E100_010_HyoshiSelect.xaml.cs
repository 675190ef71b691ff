/*
 * A window that lists the hyoshi entries for one BUKEN_NO and lets the user create, delete or
 * rename an entry, or open the chosen one in E100_040_HyoshiSakusei. On load it reads the list
 * from E100_Hyoshi.svc, binds it to the grid and then asks E010_Mitsumori.svc/GetHaitaInfo for the
 * lock state. If the service reports other holders, the editing buttons are hidden and
 * Z010_010_HaitaInfo is shown. isHaitaOn records that this window holds the lock so Closing can
 * release it, and isClosed lets the awaiting Loaded handler detect a close that happened
 * mid-request. Each edit action opens a child dialog, re-reads the list and then calls
 * buttonControl.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E100_010_HyoshiSelect.xaml の相互作用ロジック
    /// </summary>
    public partial class E100_010_HyoshiSelect : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Holds only the BUKEN_NO copied in the constructor and is what the handlers pass to
        /// getHyoshiList.
        /// </summary>
        private UdtBukenInf bukenInfo { get; set; }

        private UdtIOBukenSetei ioBukenSetei { get; set; }

        /// <summary>
        /// The last list read from the server and the grid's ItemsSource; null after a failed read.
        /// An item's position here is matched against the grid row index.
        /// </summary>
        private IEnumerable<UdtIOHyoshiList> ioHyoshiList { get; set; }

        private UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>
        /// True only when SetHaitaAsync reported the lock as taken by this window; Closing sends
        /// DelHaitaInfo only in that case.
        /// </summary>
        private bool isHaitaOn { get; set; }

        /// <summary>
        /// Set first in Closing so that awaits still pending in Loaded can see the window has gone.
        /// </summary>
        private bool isClosed { get; set; }

        /// <summary>
        /// ioProjectBukenInf_Param.BUKEN_NO must have a value, because getHyoshiList reads
        /// BUKEN_NO.Value and throws on null.
        /// </summary>
        public E100_010_HyoshiSelect(UdtIOProjectBukenInf ioProjectBukenInf_Param, UdtIOBukenSetei bukenSetei)
        {
            this.InitializeComponent();
            this.ioProjectBukenInf = ioProjectBukenInf_Param;
            this.bukenInfo = new UdtBukenInf();
            this.bukenInfo.BUKEN_NO = ioProjectBukenInf_Param.BUKEN_NO;
            ioBukenSetei = bukenSetei;
        }

        public E100_010_HyoshiSelect()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 画面のタイトル及び、各コントロールのテキストを設定する。
        /// </summary>
        public override void setWindowText()
        {
            Title = Display.WIN_E100_010;

            Create.Content = Display.BTN_CREATE;
            Delete.Content = Display.BTN_DELETE;
            Rename.Content = Display.BTN_RENAME;
            OK.Content = Display.BTN_OK;
            Cancel.Content = Display.BTN_CLOSE;

            HyoshiList.Columns[0].Header = Display.TXT_KAISO;
            HyoshiList.Columns[1].Header = Display.TXT_HYOSHI_NAME;
        }

        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The list is read before the lock check. If the window closed during the request,
            // returning here also skips the lock request entirely.
            this.ioHyoshiList = await this.getHyoshiList(this.bukenInfo);
            if (isClosed)
            {
                return;
            }
            this.HyoshiList.ItemsSource = this.ioHyoshiList;

            // buttonControl reads HyoshiList.RowCount, so it runs only after ItemsSource is
            // replaced.
            buttonControl();

            if (this.ioHyoshiList == null)
            {
                MessageBox.Show(Message.EE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            var haitaResult = await SetHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);
            // Closing ran before isHaitaOn was set, so it could not have released this lock
            // itself.
            if (isClosed)
            {
                // The window closed while the request was pending, so release a lock taken here.
                if (haitaResult.Item1)
                {
                    await DelBukenHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);
                }
                return;
            }
            
            // Cancel stays visible so a user blocked by another holder can still close the window.
            if (!haitaResult.Item1)
            {
                Create.Visibility = Visibility.Hidden;
                Delete.Visibility = Visibility.Hidden;
                Rename.Visibility = Visibility.Hidden;
                OK.Visibility = Visibility.Hidden;

                var haitaInfo = new Z010_010_HaitaInfo(haitaResult.Item2);
                haitaInfo.Owner = this;
                haitaInfo.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                haitaInfo.ShowDialog();
            }

            // Set after the blocking dialog returns. A close during that dialog therefore sees
            // false and sends no release, which is correct because no lock was taken.
            isHaitaOn = haitaResult.Item1;
        }

        /// <summary>
        /// 排他のチェックをサーバに行います
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        private async Task<Tuple<bool, IEnumerable<UdtUchiwakeHaitaRet>>> SetHaitaAsync(int? bukenNo)
        {
            // UCHIWAKE_NO is left null so the request is keyed by BUKEN_NO alone.
            var udtPrm = new UdtKeyBukenUchiwakePrm();
            udtPrm.BUKEN_NO = bukenNo;
            udtPrm.UCHIWAKE_NO = null;

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", udtPrm);
            var status = ServiceUtility.GetStatus(response);

            // GET_HAITA_SUCCESS means the server returned existing holders, giving (false,
            // holders). Any other status gives (true, null), which Loaded treats as the lock now
            // held here.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.GET_HAITA_SUCCESS)
            {
                return new Tuple<bool, IEnumerable<UdtUchiwakeHaitaRet>>(false, ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response));
            }
            else
            {
                return new Tuple<bool, IEnumerable<UdtUchiwakeHaitaRet>>(true, null); ;
            }
        }

        /// <summary>
        /// After the dialog closes, the list is re-read only when the dialog returned true.
        /// </summary>
        private async void Create_Click(object sender, RoutedEventArgs e)
        {
            E100_020_Create create = new E100_020_Create(this.ioProjectBukenInf, this.ioBukenSetei);
            create.Owner = this;
            create.ShowDialog();
            this.Show();
            if (create.DialogResult == true)
            {
                // 再表示
                this.ioHyoshiList = await this.getHyoshiList(this.bukenInfo);
                this.HyoshiList.ItemsSource = this.ioHyoshiList;

                if (this.ioHyoshiList == null)
                {
                    MessageBox.Show(Message.EE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    // Closing here runs E100_010_Closing, which releases the lock if it is held.
                    this.Close();
                }
            }

            this.buttonControl();
        }

        private async void Delete_Click(object sender, RoutedEventArgs e)
        {
            if (this.HyoshiList.RowCount == 0)
            {
                return;
            }

            bool result;

            // Only the first selected range is used. For example, Row 2 with RowCount 3 covers
            // grid rows 2, 3 and 4.
            var selectedRange = HyoshiList.SelectedRanges[0];
            var iRow = selectedRange.Row;
            var numRow = selectedRange.RowCount;

            if (selectedRange.RowCount == 0)
            {
                MessageBox.Show(Message.EE050_004, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
            }
            else
            {
                if (MessageBox.Show(Message.QE050_001, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
                {
                    // 削除するレポートの情報を作成
                    List<UdtIOHyoshiList> ioHyoshListItem_del = new List<UdtIOHyoshiList>();
                    UdtIOHyoshiList hyoshiItem;

                    for (int i = 0; i < this.HyoshiList.RowCount; i++)
                    {
                        if (iRow <= i && iRow + numRow > i)
                        {
                            // An item is taken only when its index equals grid row i and its
                            // HYOSHI_NM equals the text in column 1. A row whose name no longer
                            // matches the list at that index is silently left out.
                            hyoshiItem = this.ioHyoshiList
                                          .Select((n, index) => new { index, n })
                                          .ToDictionary(n => n.index, n => n.n)
                                          .Where((X) => X.Key == i && X.Value.HYOSHI_NM == HyoshiList.Cells[i, 1].Value.ToString())
                                          .Select((X) => X.Value)
                                          .FirstOrDefault();

                            if (hyoshiItem != null)
                            {
                                ioHyoshListItem_del.Add(hyoshiItem);
                            }
                        }
                    }

                    // All matched items go in one request. If nothing matched, an empty list is
                    // sent.
                    result = await this.delHyoshiData(ioHyoshListItem_del);
                    if (!result)
                    {
                        MessageBox.Show(Message.EZ999_018, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    // 再表示
                    this.ioHyoshiList = await this.getHyoshiList(this.bukenInfo);
                    this.HyoshiList.ItemsSource = this.ioHyoshiList;

                    if (this.ioHyoshiList == null)
                    {
                        MessageBox.Show(Message.EE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                        this.Close();
                    }

                    this.buttonControl();
                }
            }
        }

        private async void Rename_Click(object sender, RoutedEventArgs e)
        {
            if (this.HyoshiList.RowCount == 0)
            {
                return;
            }

            // Rename acts on the active row, not on the selected ranges that Delete uses.
            var iRow = this.HyoshiList.ActiveRowIndex;          //現在アクティブなセル
            string hyoshiName = this.HyoshiList.Cells[iRow, 1].Value.ToString();

            // Uses the same index-and-name match as Delete; when they disagree, nothing is renamed
            // and no message is shown.
            var ioHyoshiList_rename = this.ioHyoshiList
                             .Select((n, index) => new { index, n })
                             .ToDictionary(n => n.index, n => n.n)
                             .Where((X) => X.Key == iRow && X.Value.HYOSHI_NM == hyoshiName)
                             .Select((X) => X.Value)
                             .FirstOrDefault();
            if (ioHyoshiList_rename == null)
            {
                return;
            }

            E100_030_Rename rename = new E100_030_Rename(ioHyoshiList_rename);
            rename.Owner = this;
            rename.ShowDialog();
            this.Show();
            if (rename.DialogResult == true)
            {
                this.ioHyoshiList = await this.getHyoshiList(this.bukenInfo);
                this.HyoshiList.ItemsSource = this.ioHyoshiList;

                if (this.ioHyoshiList == null)
                {
                    MessageBox.Show(Message.EE050_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Hand);
                    this.Close();
                }
            }

            this.buttonControl();
        }

        private void Close_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 画面を閉じる際に排他を解除します
        /// </summary>
        private async void E100_010_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            isClosed = true;
            if (isHaitaOn)
            {
                //他のひとが編集中の場合は解除処理を行わない。
                await DelBukenHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);
            }
        }

        /// <summary>
        /// 排他の解除をサーバに行います
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        public async Task<bool> DelBukenHaitaAsync(int? bukenNo)
        {
            var udtPrm = new UdtKeyBukenUchiwakePrm();
            udtPrm.BUKEN_NO = bukenNo;
            udtPrm.UCHIWAKE_NO = null;

            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", udtPrm);
            var status = ServiceUtility.GetStatus(response);

            // Returns true only for DEL_HAITA_SUCCESS; callers in this window ignore the result.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) == ServiceStatusConstant.E010_DEL_HAITA_INFO.DEL_HAITA_SUCCESS)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void OK_Click(object sender, RoutedEventArgs e)
        {
            if (this.HyoshiList.RowCount == 0)
            {
                return;
            }

            var iRow = this.HyoshiList.ActiveRowIndex;          //現在アクティブなセル
            string hyoshiName = this.HyoshiList.Cells[iRow, 1].Value.ToString();
            var hyoshiNo = this.ioHyoshiList
                                 .Select((n, index) => new { index, n })
                                 .ToDictionary(n => n.index, n => n.n)
                                 .Where((X) => X.Key == iRow && X.Value.HYOSHI_NM == hyoshiName)
                                 .Select((X) => X.Value.HYOSHI_NO)
                                 .FirstOrDefault();
            // HYOSHI_NO is nullable, and FirstOrDefault yields null when no row matches, so both
            // cases end here.
            if (hyoshiNo == null)
            {
                return;
            }

            // Control continues only after the HyoshiSakusei dialog is closed. This window then
            // closes and, through Closing, releases its lock.
            E100_040_HyoshiSakusei hyoshiSakusei = new E100_040_HyoshiSakusei(this.ioProjectBukenInf, (int)hyoshiNo, this.ioBukenSetei);
            hyoshiSakusei.Owner = this;
            hyoshiSakusei.ShowDialog();
            this.Show();

            this.Close();
        }

        /// <summary>
        /// 表紙選択一覧を読み込みます。
        /// </summary>
        /// <param name="bukenInfo_param">物件情報クラス</param>
        /// <returns>タスク</returns>
        private async Task<IEnumerable<UdtIOHyoshiList>> getHyoshiList(UdtBukenInf bukenInfo_param)
        {
            var httpClient = EsHttpClient.Instance;
            // The request sends ioProjectBukenInf.BUKEN_NO and ignores bukenInfo_param.
            var response = await httpClient.SendRequestAsync(this, "E100_Hyoshi.svc/Read_HyoshiList", this.ioProjectBukenInf.BUKEN_NO.Value);
            var status = ServiceUtility.GetStatus(response);

            // Only BUKEN_KOSHIN_NG is treated as failure and mapped to null, which callers report
            // with EE050_002. Any other status returns the response body.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), status) == ServiceStatusConstant.E100_HYOSHI_INSATSU.BUKEN_KOSHIN_NG)
            {
                return null;
            }
            else
            {
                return CommonUtility.DeepCopy(ServiceUtility.GetResponseObject<IEnumerable<UdtIOHyoshiList>>(response));
            }
        }

        /// <summary>
        /// 表紙選択一覧のデータを削除します。
        /// </summary>
        /// <param name="ioHyoshListItem_del">表紙選択一覧クラス</param>
        /// <returns></returns>
        private async Task<bool> delHyoshiData(IEnumerable<UdtIOHyoshiList> ioHyoshListItem_del)
        {
            var httpClient = EsHttpClient.Instance;
            var response = await httpClient.SendRequestAsync(this, "E100_Hyoshi.svc/Delete_HyoshiData", ioHyoshListItem_del);
            var status = ServiceUtility.GetStatus(response);

            // Only BUKEN_KOSHIN_NG counts as failure; every other status is reported as success.
            if ((ServiceStatusConstant.E100_HYOSHI_INSATSU)Enum.Parse(typeof(ServiceStatusConstant.E100_HYOSHI_INSATSU), status) == ServiceStatusConstant.E100_HYOSHI_INSATSU.BUKEN_KOSHIN_NG)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Create stays enabled even with an empty grid, since it is the only way to add the first
        /// entry; the other three need a row to act on.
        /// </summary>
        private void buttonControl()
        {
            if (this.HyoshiList.RowCount == 0)
            {
                this.Delete.IsEnabled = false;
                this.Rename.IsEnabled = false;
                this.OK.IsEnabled = false;
            }
            else
            {
                this.Delete.IsEnabled = true;
                this.Rename.IsEnabled = true;
                this.OK.IsEnabled = true;
            }
        }
    }
}
