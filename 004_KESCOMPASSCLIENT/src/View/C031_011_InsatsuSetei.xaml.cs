/*
 * A print-settings dialog that lets the user choose a report type, a font and a start page.
 * Depending on the application's option code, it also shows either a spreadsheet template list or
 * a panel of cover-page flags. On load it branches on the option code, fetches two name lists by
 * category number from a web service, and fills the two combo boxes, filtering entries by tab
 * mode. If the fetch fails, it shows an error and closes with a false result. ok_Click copies the
 * selections into the public properties and, for one option code, hands the edited cover settings
 * back to the owner window.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.Security.Authentication;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.Windows.Input;
    using System.Windows.Shapes;
    using IG_CLIENT_CUSTOM;
    using Infragistics.Windows.Controls;
    using SYMETEC_CLIENT_CUSTOM;
    using BRATEFEN.Utility;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
    using K_ESCOMPASS_CLIENT.Common.Utility;
    using K_ESCOMPASS_CLIENT.Utility;
    using Resource = K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT.Properties;

    /// <summary>
    /// C031_011_InsatsuSetei.xaml の相互作用ロジック.
    /// </summary>
    public partial class C031_011_InsatsuSetei : KXamRibbonWindow
    {
        /// <summary>
        /// Gets or sets 表紙の種類
        /// </summary>
        public int? chohyoTypeKbn { get; set; }

        /// <summary>
        /// Gets or sets フォントの種類
        /// </summary>
        public int? fontTypeKbn { get; set; }

        /// <summary>
        /// Gets or sets 開始頁
        /// </summary>
        public int? startPage { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether tabモード
        /// </summary>
        private bool tabMode { get; set; }

        /// <summary>
        /// Gets or sets フォント区分
        /// </summary>
        private int fontKbn { get; set; }

        /// <summary>
        /// Gets or sets 鏡の設定
        /// </summary>
        public DObjKagamiSetei_Priroza KagamiSetei_Priroza = new DObjKagamiSetei_Priroza() { kagamiSentakuFLG_priroza = true, shachoMeiInjiFLG_priroza = true, shohizeiFLG_priroza = true };

        /// <summary>
        /// 鏡の設定のデータオブジェクトクラス
        /// </summary>
        private DObjKagamiSetei_Priroza kagamiSetei = new DObjKagamiSetei_Priroza();

        /// <summary>
        /// Initializes a new instance of the C031_011_InsatsuSetei class.
        /// </summary>
        /// <param name="tabMode">tabFlg</param>
        /// <param name="fontKbn">フォント</param>
        public C031_011_InsatsuSetei(bool tabMode, int fontKbn)
        {
            InitializeComponent();

            // tabMode is read later by the Loaded handler, setDispState_ASG and
            // setHanyoNameComboAsync, so it has to be stored here before the window loads.
            this.tabMode = tabMode;
            // Outside tab mode, fontKbn is used as the SelectedIndex of the font combo, so it is a
            // zero-based position in the returned list, not an item value.
            this.fontKbn = fontKbn;
        }

        /// <summary>
        /// ウィンドウテキストをセットする。
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Resource.Display.WIN_C031_011_PRINT_SETTEI;
            this.hyoshiSentaku.Header = Resource.Display.TXT_HYOSHI_SENTAKU;
            this.chohyoType.Content = Resource.Display.TXT_CHOHYO_TYPE;
            this.font.Content = Resource.Display.TXT_FONT;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
            this.startPageLb.Content = Resource.Display.TXT_START_PAGE;
            this.insatsuSetei_priroza.Header = Resource.Display.TXT_KAGAMI_SETTEI;
            this.mitsumoriOn_priroza.Content = Resource.Display.TXT_MITSUMORISHO;
            this.uchiwakOn_priroza.Content = Resource.Display.TXT_UCHIWAKESHO;
            this.shohizeiOn_priroza.Content = Resource.Display.TXT_ARI;
            this.shohizeiOff_homa.Content = Resource.Display.TXT_NASHI;
            this.kagamiSentaku_priroza.Content = Resource.Display.TXT_KAGAMI_SENTAKU;
            this.shohizei_priroza.Content = Resource.Display.TXT_SHOHIZEI;
            this.shachoMeiInji_priroza.Content = Resource.Display.TXT_SHACHOMEI_INJI;
        }

        /// <summary>
        /// C031_011_Loaded
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async void C031_011_Loaded(object sender, RoutedEventArgs e)
        {
            // This first switch runs before the data fetch. Option codes other than these two do
            // nothing here and only get the shared combo setup below.
            switch (App.Current.OptionCode)
            {
                case ClientConstant.OPT_CODE.AGSMITU:
                    {
                        this.setDispState_ASG();
                        if (!tabMode)
                        {
                            // The window is hidden because, in this mode, the second switch below
                            // confirms the dialog through ok_Click without any user input.
                            this.Hide();
                        }

                        break;
                    }

                case ClientConstant.OPT_CODE.PRIROZA:
                    {
                        // The dialog edits a deep copy, so the caller's KagamiSetei_Priroza stays
                        // unchanged on cancel. The copy is handed to the owner only in ok_Click.
                        kagamiSetei = CommonUtility.DeepCopy(KagamiSetei_Priroza);

                        break;
                    }
            }

            // A false result means the request failed or one of the two categories came back
            // empty. Either way the dialog cannot offer valid choices.
            if (!await this.setHanyoNameComboAsync())
            {
                MessageBox.Show(this, Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // Setting DialogResult closes a window shown with ShowDialog. The return stops the
                // layout code below from running.
                this.DialogResult = false;
                return;
            }

            // The start page can be typed only outside tab mode. In tab mode the text box keeps
            // whatever text it has, and ok_Click falls back to 1 if it is not a number.
            if (tabMode)
            {
                this.startPageTb.IsEnabled = false;
            }
            else
            {
                this.startPageTb.IsEnabled = true;
            }

            switch (App.Current.OptionCode)
            {
                case ClientConstant.OPT_CODE.AGSMITU:
                    if (!tabMode)
                    {
                        // ok_Click uses neither argument, so passing nulls is enough. The dialog
                        // confirms with the preselected template, the report type and the font at
                        // index fontKbn.
                        this.ok_Click(null, null);
                    }

                    break;
                case ClientConstant.OPT_CODE.PRIROZA:
                    // This rearranges the grid for the cover-flag panel: the window grows to 420,
                    // the selection view moves to row 2 spanning two rows, and row 4 is fixed at
                    // 50 pixels.
                    this.insatsuSeteiView_priroza.Visibility = Visibility.Visible;
                    this.Height = 420;
                    this.hyoshiSentakuView.SetValue(Grid.RowProperty, 2);
                    this.hyoshiSentakuView.SetValue(Grid.RowSpanProperty, 2);
                    this.grid.RowDefinitions[4].Height = new GridLength(50, GridUnitType.Pixel);
                    // The panel is bound to the deep copy made above, so check-box edits change
                    // only the copy until OK is pressed.
                    this.insatsuSetei_priroza.DataContext = kagamiSetei;
                    this.selectFont.IsEnabled = false;

                    break;
            }
        }

        /// <summary>
        /// 見積書テンプレート選択用の表示設定
        /// </summary>
        private void setDispState_ASG()
        {
            this.chohyoType.Visibility = Visibility.Collapsed;
            this.selectChohyoType.Visibility = Visibility.Collapsed;
            this.font.Visibility = Visibility.Collapsed;
            this.selectFont.Visibility = Visibility.Collapsed;

            this.templateLabel.Visibility = Visibility.Visible;
            this.templatePath.Visibility = Visibility.Visible;

            this.startPageLb.Visibility = Visibility.Collapsed;
            this.startPageTb.Visibility = Visibility.Collapsed;

            this.templateLabel.Content = Resource.Display.TXT_TEMPLATE;

            // The template folder is resolved against the entry assembly's directory, not the
            // working directory. Directory.GetFiles throws if that folder does not exist.
            string templatePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetEntryAssembly().Location), Properties.Settings.Default.TEMPLATE_PATH);
            // This matches files named as the print label followed by a name in parentheses with
            // an .xlsx extension. For a file "<label>(A).xlsx", the list item becomes "A".
            var regStr = Resource.Display.BTN_MITSUMORI_PRINT + "(*).xlsx";
            var filePathList = System.IO.Directory.GetFiles(templatePath, regStr);

            List<String> fileNameList = new List<string> { };

            foreach (var filePath in filePathList)
            {
                fileNameList.Add(System.IO.Path.GetFileNameWithoutExtension(filePath).Replace(Resource.Display.BTN_MITSUMORI_PRINT + "(", "").Replace(")", ""));
            }

            this.templatePath.ItemsSource = fileNameList;

            // The saved file name is stripped the same way so that it can match a list item. If no
            // item matches, the combo is left with no selection.
            if (Settings.Default.ASG_LAST_TEMPLATE_SHITEN != null && Settings.Default.ASG_LAST_TEMPLATE_SHITEN != "")
            {
                this.templatePath.SelectedValue = System.IO.Path.GetFileNameWithoutExtension(Settings.Default.ASG_LAST_TEMPLATE_SHITEN).Replace(Resource.Display.BTN_MITSUMORI_PRINT + "(", "").Replace(")", "");
            }
            else
            {
                this.templatePath.SelectedIndex = 0;
            }

            // Outside tab mode the dialog confirms itself, so the template choice is shown but
            // locked.
            if (tabMode)
            {
                this.templatePath.IsEnabled = true;
            }
            else
            {
                this.templatePath.IsEnabled = false;
            }
        }

        /// <summary>
        /// This rebuilds the full file name from the selected short name, the reverse of the
        /// stripping in setDispState_ASG, and persists it so the next dialog preselects it. If
        /// nothing is selected, the saved name has empty parentheses.
        /// </summary>
        private void saveConfigSettings_AGS()
        {
            Settings.Default.ASG_LAST_TEMPLATE_SHITEN = Resource.Display.BTN_MITSUMORI_PRINT + "(" + templatePath.SelectedValue + ").xlsx";
            Settings.Default.Save();
        }

        /// <summary>
        /// 汎用名称を取得し、コンボボックスに設定します。
        /// </summary>
        /// <returns>成功失敗の結果</returns>
        private async Task<bool> setHanyoNameComboAsync()
        {
            // Both categories are requested in one call. Each one must return at least one item,
            // or the method reports failure.
            List<UdtHanyoNamePrm> hanyoNameList = new List<UdtHanyoNamePrm>();
            hanyoNameList.Add(new UdtHanyoNamePrm(8240));
            hanyoNameList.Add(new UdtHanyoNamePrm(2580));

            var result = await this.getHanyoNameListAsync(hanyoNameList);
            if (result != null)
            {
                // Each category number is paired with the combo it fills. The category of the
                // first returned item decides which branch below applies.
                foreach (KeyValuePair<int, ItemsControl> hanyoName in new List<KeyValuePair<int, ItemsControl>> { new KeyValuePair<int, ItemsControl>(8240, this.selectChohyoType), new KeyValuePair<int, ItemsControl>(2580, this.selectFont) })
                {
                    var res = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(result, hanyoName.Key);
                    if (res.Count() > 0)
                    {
                        if (8240 == res.First().CATEGORY_NO)
                        {
                            if (tabMode)
                            {
                                switch (App.Current.OptionCode)
                                {
                                    case ClientConstant.OPT_CODE.AKB:
                                        // Report types are filtered on HANYO_MEISHO_KBN. In tab
                                        // mode the allowed values depend on the option code;
                                        // outside tab mode only 2 and 3 are kept. The filter is a
                                        // lazy Where, so it is evaluated when the combo reads it.
                                        hanyoName.Value.ItemsSource = res.Where(x => x.HANYO_MEISHO_KBN == 4 || x.HANYO_MEISHO_KBN == 5);
                                        break;
                                    case ClientConstant.OPT_CODE.PRIROZA:
                                        hanyoName.Value.ItemsSource = res.Where(x => x.HANYO_MEISHO_KBN == 0 || x.HANYO_MEISHO_KBN == 1);
                                        break;
                                    default:
                                        hanyoName.Value.ItemsSource = res.Where(x => x.HANYO_MEISHO_KBN == 0 || x.HANYO_MEISHO_KBN == 1 || x.HANYO_MEISHO_KBN == 4 || x.HANYO_MEISHO_KBN == 5);
                                        break;
                                }
                            }
                            else
                            {
                                hanyoName.Value.ItemsSource = res.Where(x => x.HANYO_MEISHO_KBN == 2 || x.HANYO_MEISHO_KBN == 3);
                            }
                        }
                        else if (2580 == res.First().CATEGORY_NO)
                        {
                            if (tabMode)
                            {
                                // In tab mode a blank entry with a null HANYO_MEISHO_KBN is put
                                // ahead of the fetched fonts and selected by default.
                                var apiResultList = new List<UdtHanyoNameRet>();
                                apiResultList.Add(new UdtHanyoNameRet { CATEGORY_NO = 2580, HANYO_MEISHO_KBN = null, HEADER_FLG = false, HANYO_NM = string.Empty, DISP_NO = 0 });
                                foreach (UdtHanyoNameRet api in res) { apiResultList.Add(api); }

                                hanyoName.Value.ItemsSource = apiResultList;
                                this.selectFont.SelectedIndex = 0;
                            }
                            else
                            {
                                hanyoName.Value.ItemsSource = res;
                                this.selectFont.SelectedIndex = fontKbn;
                            }
                        }
                    }
                    else
                    {
                        // One empty category fails the whole load, even if the other one was
                        // already bound.
                        return false;
                    }
                }

                // This runs after both combos are filled, so for FJMITSU the second report-type
                // entry is preselected in every mode.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.FJMITSU)
                {
                    this.selectChohyoType.SelectedIndex = 1;
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// データを取得するメソッドを呼ぶ。
        /// </summary>
        /// <param name="hanyoNameList">汎用名称リスト</param>
        /// <returns>汎用名称リスト</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            WsHanyoMeisho webServiceParam = new WsHanyoMeisho();
            webServiceParam.HanyoMeishoList = hanyoNameList;
            // The option code travels with the category list, so the service can tailor the names
            // it returns.
            webServiceParam.OptionCd = KengenUtility.GetOptionCode();

            EsHttpClient esHttpClient = EsHttpClient.Instance;
            HttpResponseMessage webServiceResult = await esHttpClient.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", webServiceParam);
            string webServiceStatus = ServiceUtility.GetStatus(webServiceResult);

            // The status string is parsed into the enum. Enum.Parse throws if the string names no
            // member. An ERROR status returns null, which setHanyoNameComboAsync treats as
            // failure.
            if (((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), webServiceStatus)) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                return null;
            }

            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(webServiceResult);
        }

        /// <summary>
        /// オークボタンイベント
        /// </summary>
        /// <param name="sender">An instance of the Object class.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // These casts need SelectedValue to be an int or null. With nothing selected, both
            // properties become null.
            this.chohyoTypeKbn = (int?)this.selectChohyoType.SelectedValue;
            this.fontTypeKbn = (int?)this.selectFont.SelectedValue;

            int startPageValue = 0;
            // Text that is empty or not a number gives 1, so "" becomes 1 and "3" becomes 3. Zero
            // or negative numbers parse and are kept as they are, so "-2" stays -2.
            if (int.TryParse(this.startPageTb.Text, out startPageValue))
            {
                this.startPage = startPageValue;
            }
            else
            {
                this.startPage = 1;
            }

            var currentOption = App.Current.OptionCode;
            if (currentOption == ClientConstant.OPT_CODE.AGSMITU)
            {
                // The template choice is saved before the dialog closes, so even an automatic
                // confirm records it.
                saveConfigSettings_AGS();
            }

            // Setting DialogResult closes the window, but the rest of this handler still runs.
            DialogResult = true;

            // This cast requires the owner to be a C031_010_HyoShiKagami and throws otherwise.
            // Only here does the edited copy replace the owner's settings.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.PRIROZA)
            {
                ((C031_010_HyoShiKagami)this.Owner).KagamiSetei_Priroza = this.kagamiSetei;
            }
        }

        /// <summary>
        /// キャンセルボタンイベント
        /// </summary>
        /// <param name="sender">An instance of the Object class.</param>
        /// <param name="e">A RoutedEventArgs that contains the event data.</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // On cancel the deep copy is discarded and the caller's KagamiSetei_Priroza stays
            // unchanged. The public selection properties also stay unset.
            this.DialogResult = false;
        }
    }
}
