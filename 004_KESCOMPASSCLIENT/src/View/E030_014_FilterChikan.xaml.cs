/*
 * Runs a WPF dialog for one grid column that either builds a value and cell-color filter or takes
 * a search and replace pair, and hands the choice back as a tuple from outputType. ShowDialog
 * fills the value checklist from the detail rows through createCheckList and setList, binds one
 * color view-model per color checkbox in createColorList, hooks the search box and places the
 * window before showing it. While it is open, the list SelectionChanged handler and
 * jyoken_PropertyChanged keep each select-all row in step with the single ticks. The colorfilter
 * flag records whether colors or values changed last. Each OK-type button fills dataVal and the
 * ticked and unticked lists, then sets DialogResult, which closes the dialog.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using k_escompass_client_custom = K_ESCOMPASS_CLIENT_CUSTOM;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System.Windows.Interop;
using System.ComponentModel;
using SYMETEC_COMMON_LIB.DataObject.Base;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E30_014_FilterChikan.xaml の相互作用ロジック
    /// </summary>
    public partial class E030_014_FilterChikan : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        #region 定数
        private const string NET_SUFFIX = "_0";
        private const string GAIBU_SUFFIX = "_90";
        private const string TEISHUTSU_SUFFIX = "_1";
        private const string STR_SUFFIX = "_STR";
        /// <summary>
        /// Text of the first row of the value list; every handler recognises that row only by
        /// comparing Name with this string, so it is kept out of search results and out of the
        /// all-ticked test.
        /// </summary>
        private const string SELECT_ALL = "（すべて選択）";
        /// <summary>
        /// First entry of dataVal for both filter buttons, marking the result as a filter rather
        /// than a replace pair, whose first entry is the search text instead.
        /// </summary>
        private const string FILTER = "filter";
        /// <summary>
        /// Third entry of dataVal only after the clear-all button is confirmed; ok_filter_Click
        /// leaves that entry empty.
        /// </summary>
        private const string ZENRETSUKAIJO = "zenRetsuKaijo";
        /// <summary>
        /// Label shown for null or empty values; setList swaps an empty name for it, and
        /// okclick_process turns it back into an empty string in the result lists.
        /// </summary>
        private const string BLANK_CELL = "空白セル";

        /// <summary>
        /// Used for BUGAKARI_0_STR and KO_SU: group separators and exactly four decimals, e.g.
        /// 1234.5 gives "1,234.5000" and 0 gives "0.0000".
        /// </summary>
        private const string NMBR_FOURZEROS = "###,###,###,##0.0000";
        /// <summary>
        /// Up to four decimals with trailing zeros dropped, e.g. 1234.5 gives "1,234.5" and 2 gives
        /// "2"; several quantity, price and amount columns use it.
        /// </summary>
        private const string NMBR_DECIMAL = "###,###,###,##0.####";
        /// <summary>
        /// Whole numbers with separators, e.g. 1234567 gives "1,234,567"; any fraction is rounded
        /// away by the format.
        /// </summary>
        private const string NMBR_WHLE = "###,###,###,##0";
        /// <summary>
        /// Multiplies by 100 and adds a percent sign with up to two decimals, e.g. 0.125 gives
        /// "12.5%" and 1 gives "100%".
        /// </summary>
        private const string NMBR_PRCNT = "#0.##%";
        private const string NMBR_INT = "#0.0000";

        #endregion

        #region プロパティ
        /// <summary>
        /// フィルター対象データ
        /// </summary>
        private string colName { get; set; }

        /// <summary>
        /// フィルターデータ
        /// </summary>
        private string[] dataVal { get; set; }

        /// <summary>
        /// 列ロック
        /// </summary>
        private bool columnLock;

        /// <summary>
        /// 色フィルタ
        /// </summary>
        private bool colorfilter;

        /// <summary>
        /// 文字検索中
        /// </summary>
        private bool mojiSearch;

        /// <summary>
        /// Flter条件用ObservableList
        /// </summary>
        private ObservableCollection<VmCheckObject> multipleChkList = new ObservableCollection<VmCheckObject>();

        /// <summary>
        /// Filter moji search条件用ObservableList
        /// </summary>
        private ObservableCollection<VmCheckObject> multipleChkList_MojiSearch = new ObservableCollection<VmCheckObject>();

        /// <summary>
        /// Jyoken条件用ObservableList
        /// </summary>
        private ObservableCollection<VmColorObject> colorChkList = new ObservableCollection<VmColorObject>();

        /// <summary>
        /// 一時保存用ObservableList
        /// </summary>
        private ObservableCollection<VmCheckObject> allList = new ObservableCollection<VmCheckObject>();

        /// <summary>
        /// 一時保存用ObservableList
        /// </summary>
        private ObservableCollection<VmCheckObject> chkList = new ObservableCollection<VmCheckObject>();

        /// <summary>
        /// 一時保存用ObservableList
        /// </summary>
        private ObservableCollection<VmCheckObject> UchiwakeNmChkList = new ObservableCollection<VmCheckObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmCheckObject> isCheckedList = new List<VmCheckObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmCheckObject> isnotCheckedList = new List<VmCheckObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmColorObject> isCheckedListClr = new List<VmColorObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmColorObject> isnotCheckedListClr = new List<VmColorObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmColorObject> listColor = new List<VmColorObject>();

        /// <summary>
        /// 一時保存用List
        /// </summary>
        private List<VmCheckObject> myList = new List<VmCheckObject>();

        /// <summary>
        /// 列アイテム名
        /// </summary>
        private List<string> colItemsNameList = new List<string>();
        #region プロパティ
        /// <summary>
        /// 列ヘッダを指定
        /// </summary>
        private IEnumerable<VmCheckObject> columnData { get; set; }

        /// <summary>
        /// 明細データ
        /// </summary>
        private IEnumerable<UdtReadMeisaiAll> meisaiData { get; set; }

        /// <summary>
        /// 画面初期位置
        /// </summary>
        public Point? TargetPoint { get; set; }

        /// <summary>
        /// 画面初期位置
        /// </summary>
        public double? TargetWidth { get; set; }

        #endregion
        #endregion

        #region 共通制御
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E030_014_FilterChikan(IEnumerable<UdtReadMeisaiAll> udtReadMeisaiAll, string selCol, List<VmColorObject> colorList, Boolean colLock)
        {
            // InitializeComponent must run first, since the lines below set properties on tab2 and
            // on the window, which it creates.
            this.InitializeComponent();

            // Starts fixed-size; filtertabSelectionChanged later allows resizing only while the
            // filter tab is selected.
            this.ResizeMode = System.Windows.ResizeMode.NoResize;
            // colName picks the case in createCheckList's switch; a name with no matching case
            // leaves only the select-all row in the value list.
            this.colName = selCol;
            this.meisaiData = udtReadMeisaiAll;
            // The caller's color list is kept by reference and read only by createColorList, which
            // builds its own view-models from it.
            this.listColor = colorList;
            // columnLock is read only here, to decide whether the replace tab can be used.
            this.columnLock = colLock;

            // A locked column cannot use the replace tab, so only the filter tab stays usable.
            if (this.columnLock)
            {
                this.tab2.IsEnabled = false;
            }
            else
            {
                this.tab2.IsEnabled = true;
            }
        }

        /// <summary>
        /// 表示処理
        /// </summary>
        public bool? ShowDialog()
        {
            // Setup happens here rather than in the constructor, and it has to come before
            // base.ShowDialog because that call blocks until the dialog closes. This method hides
            // the base ShowDialog instead of overriding it, so a call made through a base-typed
            // reference skips all of this setup. The checklist is built first so the list can bind
            // to the new multipleChkList.
            this.createCheckList();
            // Clearing ItemsSource before assigning makes the list rebind even if it already
            // pointed at a collection.
            this.taishoRetsuListS.ItemsSource = null;
            this.taishoRetsuListS.ItemsSource = this.multipleChkList;

            // createColorList sets the DataContext of each color checkbox that gets a color;
            // disablecolorchk depends on that and must run after it.
            this.createColorList();
            this.disablecolorchk();

            // The search box gets its own view-model; the initial text is copied in before the
            // handler is attached, so setting it does not start a search.
            VmFilterSearch vm = new VmFilterSearch();
            // kensakumoji44 is the filter tab's search box; its text at this point seeds the
            // view-model.
            vm.MyTextValue = this.kensakumoji44.Text;
            this.kensakumoji44.DataContext = vm;
            // Each later change on the view-model runs textBox_PropertyChanged, which refilters
            // the value list.
            vm.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.textBox_PropertyChanged);

            // Position is set before the window is shown, so the first display uses the computed
            // Top and Left.
            this.setPoint();

            // The OK, clear-all and replace handlers set DialogResult to true; the close buttons
            // set it to false.
            return base.ShowDialog();
        }

        /// <summary>
        /// タイトルを制御
        /// </summary>
        public override void setWindowText()
        {
            // Sets captions for the window, both tabs, both sets of buttons and the clear-all
            // button from the display resources.
            this.Title = K_ESCOMPASS_CLIENT.Resource.Display.WIN_E030_015; ;
            this.tab1.Header = K_ESCOMPASS_CLIENT.Resource.Display.TAB_FILTER; ;
            this.kensakuiroS.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SELECTCOLOR;
            this.kensakumojiS.Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SEARCH;

            this.tab2.Header = K_ESCOMPASS_CLIENT.Resource.Display.TAB_CHIKAN;
            this.kensakumojiretsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SEARCH;
            this.chikanmojiretsu.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REPLACESTRING;

            this.ok_filter.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_OK;
            // Unlike its neighbours, the replace-all caption is a fixed literal rather than a
            // resource entry.
            this.ok.Content = "全て置換";
            this.cancel.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;
            this.cancel_filter.Content = K_ESCOMPASS_CLIENT.Resource.Display.BTN_CLOSE;

            this.tabZenretsuFilter.Content = K_ESCOMPASS_CLIENT.Resource.Display.TXT_REMOVEALLFILTER;
        }
        #endregion

        #region イベント処理
        /// <summary>
        /// タブ選択時イベント
        /// </summary>
        private void filtertabSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The two tabs share one window: the filter tab shows ok_filter, cancel_filter and the
            // clear-all button at 470 high and resizable, while any other tab shows ok and cancel
            // at 215 high with a fixed size.
            if (this.tab1.IsSelected)
            {
                // 470 leaves room for the value list and the color checkboxes; the filter tab is
                // the only one that can be resized.
                this.Height = 470;
                this.ResizeMode = System.Windows.ResizeMode.CanResize;
                this.ok.Visibility = Visibility.Collapsed;
                this.cancel.Visibility = Visibility.Collapsed;
                this.tabZenretsuFilter.Visibility = Visibility.Visible;

                this.ok_filter.Visibility = Visibility.Visible;
                this.cancel_filter.Visibility = Visibility.Visible;
                
            }
            else
            {
                // Replace tab: the clear-all button only applies to filters, so it is hidden here.
                this.tabZenretsuFilter.Visibility = Visibility.Collapsed;
                this.Height = 215;
                this.ResizeMode = System.Windows.ResizeMode.NoResize;
                this.cancel.Visibility = Visibility.Visible;
                this.ok.Visibility = Visibility.Visible;

                this.ok_filter.Visibility = Visibility.Collapsed;
                this.cancel_filter.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 画面表示時イベント
        /// </summary>
        private void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            this.ok.Focus();
            // Resets the search state each time the window loads: mojiSearch false means the next
            // createCheckList resets multipleChkList, and an empty colItemsNameList lets setList
            // add every name again.
            this.mojiSearch = false;
            this.colItemsNameList = new List<string>();
        }

        /// <summary>
        /// 閉じるイベント
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // False makes ShowDialog return false and closes the window; no result lists are
            // filled.
            this.DialogResult = false;
        }

        /// <summary>
        /// 閉じるイベント
        /// </summary>
        private void close_filter_Click(object sender, RoutedEventArgs e)
        {
            // Same as close_Click, for the filter tab's close button.
            this.DialogResult = false;
        }

        /// <summary>
        /// 列解除イベント
        /// </summary>
        private void tabZenretsuFilter_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing when the value list has no rows.
            if (this.multipleChkList.Count < 1) return;

            // Cancel is the default button of the prompt, so only an explicit OK goes on; any
            // other answer leaves everything as it is.
            if ((MessageBox.Show("全列のフィルタを解除します。よろしいですか？", "確認",
                    MessageBoxButton.OKCancel, MessageBoxImage.Question, MessageBoxResult.Cancel))
                        != MessageBoxResult.OK)
            {
                return;
            };

            // Marks the result as a clear-all filter by putting ZENRETSUKAIJO in the third slot.
            this.dataVal = new string[] { FILTER, "", ZENRETSUKAIJO };

            // Unticking the colors fires jyoken_PropertyChanged for each one, but the colorfilter
            // flag it sets is not read on this path, because okclick_process is called directly
            // below.
            this.UncheckAllItemsColor();
            // Every value row, select-all included, is ticked, so okclick_process puts every value
            // into isCheckedList and adds nothing to isnotCheckedList.
            this.checkAllItems();

            this.okclick_process();

            // outputType only builds a tuple from the fields; its result is not kept here, and the
            // fields stay readable after the dialog closes.
            outputType();

            // Setting DialogResult on a modal window closes it and makes ShowDialog return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// フィルタ条件確定イベント
        /// </summary>
        private void ok_filter_Click(object sender, RoutedEventArgs e)
        {
            // Second and third slots stay empty, which tells a normal filter apart from clear-all.
            this.dataVal = new string[] { FILTER, "", "" };

            // colorfilter holds whichever kind of list changed last: a color change sets it, a
            // value-list selection change clears it. Only that kind of list is recorded, and the
            // other ticked list is replaced by an empty one, so the result carries one kind of
            // filter.
            if (this.colorfilter)
            {
                this.okclick_color();
                this.isCheckedList = new List<VmCheckObject>();
            }
            else
            {
                this.okclick_process();
                this.isCheckedListClr = new List<VmColorObject>();
            }

            outputType();

            this.DialogResult = true;
        }

        /// <summary>
        /// 確定イベント
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // Replace tab: the result array holds the search text, the replacement text and an
            // empty third slot; none of the filter lists are filled.
            string kensakuMoji = this.kensakumoji.Text;
            string chikanMoji = this.chikanmoji.Text;

            // Either text may be empty; no check is made before the dialog closes with true.
            this.dataVal = new string[] { kensakuMoji, chikanMoji, "" };

            outputType();

            this.DialogResult = true;
        }

        /// <summary>
        /// Color filter条件リストを保存
        /// </summary>
        private void okclick_color()
        {
            // Sorts every color entry, select-all and no-color included, into isCheckedListClr or
            // isnotCheckedListClr by its tick. Each entry is a new object with only Name and
            // Background copied. The lists are appended to, not cleared.
            foreach (VmColorObject list in this.colorChkList)
            {
                VmColorObject cooloiro = new VmColorObject();

                SolidColorBrush bg = list.Background;
                string name = list.Name;
                // Anything other than true goes to the unticked list.
                if (list.IsSelected == true)
                {
                    cooloiro.Name = name;
                    cooloiro.Background = bg;
                    this.isCheckedListClr.Add(cooloiro);
                }
                else
                {
                    cooloiro.Name = name;
                    cooloiro.Background = bg;
                    this.isnotCheckedListClr.Add(cooloiro);
                }
            }
        }

        /// <summary>
        /// Flter条件リストを保存
        /// </summary>
        private void okclick_process()
        {
            // Splits the full value list, select-all row included, into isCheckedList and
            // isnotCheckedList; both lists are appended to. It reads multipleChkList, not the
            // search results, so a value hidden by a search is recorded with the tick it has in
            // the full list.
            foreach (VmCheckObject list in this.multipleChkList)
            {
                VmCheckObject cReason = new VmCheckObject();
                string name = string.Empty;

                // The blank-cell label maps back to an empty name so the result matches empty
                // cells, e.g. "空白セル" becomes "".
                if (list.Name == BLANK_CELL)
                {
                    name = "";
                }
                else
                {
                    name = list.Name;
                }
                if (list.IsSelected == true)
                {
                    // setList stored line breaks as tabs for display; ticked names get their line
                    // breaks back so they match the cell text, e.g. "a\tb" becomes "a", NewLine,
                    // "b". Unticked names keep their tabs.
                    cReason.Name = name.Replace("\t",System.Environment.NewLine);
                    cReason.IsSelected = list.IsSelected;
                    this.isCheckedList.Add(cReason);
                }
                else
                {
                    cReason.Name = name;
                    cReason.IsSelected = list.IsSelected;
                    this.isnotCheckedList.Add(cReason);
                }
            }
        }
        #endregion

        #region filter 制御
        
        /// <summary>
        /// Filter条件リスト選択変更
        /// </summary>
        private void taishoRetsuListS_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Any change in the value list makes the value filter the one that OK will record.
            this.colorfilter = false;
            string addAll = string.Empty;
            string removeAll = string.Empty;

            // List items and multipleChkList entries are matched by Name, not by reference,
            // because during a search the list shows copies held in multipleChkList_MojiSearch;
            // the tick is written back to the full list.
            foreach (VmCheckObject remove in e.RemovedItems)//removeAll
            {
                // removeAll and addAll keep only the name of the last removed and last added item;
                // only those two names drive the select-all logic below.
                removeAll = remove.Name;

                foreach (VmCheckObject item in this.multipleChkList)
                {
                    if (item.Name == removeAll)
                    {
                        item.IsSelected = false;
                    }
                }
            }

            // Added items are applied after removed ones, so a name in both sets ends ticked.
            foreach (VmCheckObject add in e.AddedItems)//addAll
            {
                addAll = add.Name;

                foreach (VmCheckObject item in this.multipleChkList)
                {
                    if (item.Name == addAll)
                    {
                        item.IsSelected = true;
                    }
                }
            }

             // Ticking select-all ticks every row; ticking any other row ticks select-all once
             // every other row is ticked. For example with rows A and B where B is already ticked,
             // ticking A ticks select-all as well.
             if (!string.IsNullOrEmpty(addAll))
             {
                 //checkAll
                 if (addAll == SELECT_ALL)
                 {
                     // checkAllItems ticks every row of the full list, including rows hidden by a
                     // search.
                     this.checkAllItems();
                 }
                 else
                 {
                     // The select-all row is left out so its own state does not count when testing
                     // whether every value is ticked.
                     List<VmCheckObject> chkNone = this.multipleChkList.Where(item => item.Name != SELECT_ALL).ToList();
                     List<VmCheckObject> isnoneChked = chkNone.Where(item => item.IsSelected == false).ToList();
                     if (isnoneChked.Count() == 0)
                     {
                         this.checkSelectall();
                     }
                 }
             }
             // Unticking select-all unticks every row; unticking any other row only unticks
             // select-all.
             if (!string.IsNullOrEmpty(removeAll))
             {
                 if (removeAll == SELECT_ALL)
                 {
                     this.UncheckAllItems();
                 }
                 else
                 {
                     // Any SelectionChanged raised while select-all is unticked is ignored because
                     // the handler is detached, so that change cannot reach the branch above that
                     // unticks every row.
                     this.taishoRetsuListS.SelectionChanged -= this.taishoRetsuListS_SelectionChanged;
                     this.uncheckSelectall();
                     this.taishoRetsuListS.SelectionChanged += this.taishoRetsuListS_SelectionChanged;
                 }
             }
        }

        /// <summary>
        /// Unticks only the select-all row of multipleChkList; its one caller detaches the list
        /// handler around it.
        /// </summary>
        private void uncheckSelectall()
        {
            foreach (VmCheckObject item in this.multipleChkList)
            {
                if (item.Name == SELECT_ALL)
                {
                    item.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Flter条件リストすべて選択
        /// </summary>
        private void checkSelectall()
        {
            // Ticks only the select-all row, once every other row is ticked; unlike
            // uncheckSelectall it is called with the list handler still attached.
            foreach (VmCheckObject item in this.multipleChkList)
            {
                if (item.Name == SELECT_ALL)
                {
                    item.IsSelected = true;
                }
            }
        }

        /// <summary>
        /// Flter条件リストすべてのチェックをする
        /// </summary>
        private void checkAllItems()
        {
            // Ticks every row including select-all; used for a ticked select-all row and for
            // clear-all.
            foreach (VmCheckObject item in this.multipleChkList)
            {
                item.IsSelected = true;
            }
        }

        /// <summary>
        /// Flter条件リストすべてのチェックを解除
        /// </summary>
        private void UncheckAllItems()
        {
            // Unticks every row including select-all.
            foreach (VmCheckObject item in this.multipleChkList)
            {
                item.IsSelected = false;
            }
        }
        #endregion

        #region color 制御

        /// <summary>
        /// Binds the caller's colors to up to ten fixed color checkboxes, a no-color checkbox and a
        /// select-all checkbox, and gathers their view-models in colorChkList. Each view-model is a
        /// new object subscribed to jyoken_PropertyChanged, so a tick on any of these checkboxes
        /// runs that handler.
        /// </summary>
        private void createColorList()
        {
            // colorCheck counts only entries other than "nashi", so the first real color goes to
            // color1 even when "nashi" comes first. From the eleventh color on it still counts up
            // but no case matches, so those colors get no checkbox.
            int colorCheck = 1;
            List<VmColorObject> listColor1 = new List<VmColorObject>();
            // The view-models below are separate objects, so ticks made in the dialog are not
            // written to the caller's entries.
            foreach (VmColorObject list in this.listColor)
            {
                if (list.Name != "nashi")
                {
                    switch (colorCheck)
                    {
                        case 1:

                            // Slot view-models copy Background and IsSelected only, not Name;
                            // jyoken_PropertyChanged tells them apart by Background.
                            VmColorObject colorshiro1 = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color1.DataContext = colorshiro1;
                            this.lbl1.DataContext = colorshiro1;
                            colorshiro1.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(colorshiro1);
                            break;
                        case 2:

                            VmColorObject coloromidori = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color2.DataContext = coloromidori;
                            this.lbl2.DataContext = coloromidori;
                            coloromidori.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(coloromidori);
                            break;
                        case 3:
                            VmColorObject cooloreiro = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color3.DataContext = cooloreiro;
                            this.lbl3.DataContext = cooloreiro;
                            cooloreiro.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(cooloreiro);
                            break;

                        case 4:
                            VmColorObject coloroao = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color4.DataContext = coloroao;
                            this.lbl4.DataContext = coloroao;
                            coloroao.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(coloroao);
                            break;

                        case 5:
                            VmColorObject colorothai = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color5.DataContext = colorothai;
                            this.lbl5.DataContext = colorothai;
                            colorothai.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(colorothai);
                            break;

                        case 6:
                            VmColorObject colorpind = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color6.DataContext = colorpind;
                            this.lbl6.DataContext = colorpind;
                            colorpind.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(colorpind);
                            break;

                        case 7:
                            VmColorObject colorgray = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color7.DataContext = colorgray;
                            this.lbl7.DataContext = colorgray;
                            colorgray.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(colorgray);
                            break;

                        case 8:
                            VmColorObject ironiro = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color8.DataContext = ironiro;
                            this.lbl8.DataContext = ironiro;
                            ironiro.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(ironiro);
                            break;

                        case 9:
                            VmColorObject negaiiro = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected };
                            this.color9.DataContext = negaiiro;
                            this.lbl9.DataContext = negaiiro;
                            negaiiro.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(negaiiro);
                            break;

                        case 10:
                            // Only the tenth slot also copies IsEnabled from the list entry.
                            VmColorObject omurasakipurachina = new VmColorObject() { Background = list.Background, IsSelected = list.IsSelected, IsEnabled= list.IsEnabled };
                            this.color10.DataContext = omurasakipurachina;
                            this.lbl10.DataContext = omurasakipurachina;
                            omurasakipurachina.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                            listColor1.Add(omurasakipurachina);
                            break;
                    }
                    // Incremented only for real colors, which keeps the slots contiguous.
                    colorCheck++;
                }
            }





            // Second pass: each "nashi" entry binds to the no-color checkbox; with several such
            // entries the last one stays bound, though all are added to the list.
            List<VmColorObject> listColor2 = new List<VmColorObject>();
            foreach (VmColorObject list2 in this.listColor)
            {
                if (list2.Name == "nashi")
                {
                    // No Background is set for no-color, so jyoken_PropertyChanged finds it by
                    // Name.
                    VmColorObject itigonashi = new VmColorObject() { IsSelected = list2.IsSelected, Name = "nashi" };
                    this.ironash.DataContext = itigonashi;
                    itigonashi.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
                    listColor2.Add(itigonashi);
                }
            }

            //checkAll

            List<VmColorObject> lisColorchk = this.listColor.Where(a => a.IsSelected == false).ToList();
            VmColorObject allchecked = new VmColorObject() { IsSelected = true, Name = "selectall" };
            // Select-all starts ticked only when no entry in the caller's list, no-color included,
            // is unticked; an empty color list also starts it ticked.
            if (lisColorchk.Count > 0)
            {
                allchecked = new VmColorObject() { IsSelected = false, Name = "selectall" };
            }

            // checkSelectallColor and uncheckSelectallColor reach this object later through
            // selectall.DataContext.
            this.selectall.DataContext = allchecked;
            allchecked.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
            listColor2.Add(allchecked);

            // Colors come first, then no-color and select-all; Union also drops any entry equal to
            // an earlier one under VmColorObject's equality.
            this.colorChkList = new System.Collections.ObjectModel.ObservableCollection<VmColorObject>(listColor1.Union(listColor2).ToList());
        }

        /// <summary>
        /// Disables each color checkbox, and the no-color one, whose DataContext is null after
        /// createColorList; a list with three colors leaves color4 to color10 disabled. It must run
        /// after createColorList.
        /// </summary>
        private void disablecolorchk()
        {
            // A slot that got no view-model reads as null here.
            VmColorObject colorshiro1 = (VmColorObject)this.color1.DataContext;

            if (colorshiro1 == null)
            {
                this.color1.IsEnabled = false;
            }

            VmColorObject coloromidori = (VmColorObject)this.color2.DataContext;

            if (coloromidori == null)
            {
                this.color2.IsEnabled = false;
            }

            VmColorObject cooloreiro = (VmColorObject)this.color3.DataContext;

            if (cooloreiro == null)
            {
                this.color3.IsEnabled = false;
            }

            VmColorObject coloroao = (VmColorObject)this.color4.DataContext;

            if (coloroao == null)
            {
                this.color4.IsEnabled = false;
            }

            VmColorObject colorothai = (VmColorObject)this.color5.DataContext;

            if (colorothai == null)
            {
                this.color5.IsEnabled = false;
            }

            VmColorObject colorpind = (VmColorObject)this.color6.DataContext;

            if (colorpind == null)
            {
                this.color6.IsEnabled = false;
            }

            VmColorObject colorgray = (VmColorObject)this.color7.DataContext;

            if (colorgray == null)
            {
                this.color7.IsEnabled = false;
            }

            VmColorObject ironiro = (VmColorObject)this.color8.DataContext;

            if (ironiro == null)
            {
                this.color8.IsEnabled = false;
            }

            VmColorObject negaiiro = (VmColorObject)this.color9.DataContext;

            if (negaiiro == null)
            {
                this.color9.IsEnabled = false;
            }

            VmColorObject omurasakipurachina = (VmColorObject)this.color10.DataContext;

            if (omurasakipurachina == null)
            {
                this.color10.IsEnabled = false;
            }

            VmColorObject itigonasi = (VmColorObject)this.ironash.DataContext;

            if (itigonasi == null)
            {
                this.ironash.IsEnabled = false;
            }

        }

        /// <summary>
        /// Jyoken条件リスト選択変更
        /// </summary>
        private void jyoken_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Any property change on any color view-model lands here, including changes this
            // handler makes to the other view-models, so one click can run it again for each
            // affected entry; every run marks colors as the filter OK will record.
            this.colorfilter = true;
            // The sender is the view-model whose property changed; the handler acts on its
            // IsSelected whichever property it was.
            VmColorObject colorSelect = (VmColorObject)sender;

            if (colorSelect.IsSelected == true)
            {
                // Select-all ticked: ticks select-all without re-entering, then every color slot
                // and no-color. Each of those ticks re-enters this handler through the
                // single-entry branch below.
                if (colorSelect.Name == "selectall")
                {
                    this.checkSelectallColor();
                    this.checkAllItemsColor();
                    this.checkIroNashi();

                    // Entries are matched by Name here, so only entries named "selectall" are
                    // touched.
                    foreach (VmColorObject item in this.colorChkList)
                    {
                        if (item.Name == colorSelect.Name)
                        {
                            item.IsSelected = true;
                            item.Name = colorSelect.Name;
                        }
                    }

                }
                else
                {
                    // Single entry ticked: if every entry except select-all is ticked, select-all
                    // is ticked without re-entering. For example with two colors and no-color,
                    // ticking the last unticked one ticks select-all.
                    List<VmColorObject> removeNoneColor = this.colorChkList.Where(a => a.Name != "selectall").ToList();
                    List<VmColorObject> lisColorchk2 = removeNoneColor.Where(a => a.IsSelected == false).ToList();
                    if (lisColorchk2.Count() == 0)
                    {
                        this.checkSelectallColor();
                    }

                    foreach (VmColorObject item in this.colorChkList)
                    {
                        // No-color is matched by Name and colors by Background. Brush == compares
                        // references, so only entries holding the same brush object as the sender
                        // count.
                        if (colorSelect.Name == "nashi")
                        {
                            if (item.Name == colorSelect.Name)
                            {
                                item.IsSelected = true;
                                item.Background = colorSelect.Background;
                                item.Name = colorSelect.Name;
                            }
                        }
                        else
                        {
                            if (item.Background == colorSelect.Background)
                            {
                                item.IsSelected = true;
                                item.Background = colorSelect.Background;
                            }
                        }
                    }
                }
            }
            else
            {
                // Select-all unticked: unticks every slot and no-color, then every entry in
                // colorChkList, select-all included.
                if (colorSelect.Name == "selectall")
                {
                    this.UncheckAllItemsColor();
                    foreach (VmColorObject item in this.colorChkList)
                    {
                        item.IsSelected = false;
                    }
                }
                else
                {
                    // Single entry unticked: select-all is unticked without re-entering this
                    // handler, since its own branch would untick every color; then each entry with
                    // the same brush is unticked.
                    this.uncheckSelectallColor();
                    foreach (VmColorObject item in this.colorChkList)
                    {
                        if (item.Background == colorSelect.Background)
                        {
                            item.IsSelected = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Ticks the no-color view-model when one is bound; that change re-enters
        /// jyoken_PropertyChanged.
        /// </summary>
        private void checkIroNashi()
        {
            VmColorObject iroNashi = (VmColorObject)this.ironash.DataContext;

            if (iroNashi != null)
            {
                iroNashi.IsSelected = true;
            }
        }

        /// <summary>
        /// Unticks the select-all view-model with jyoken_PropertyChanged detached, so the change
        /// does not run the branch that unticks every color. Removing a new delegate works because
        /// delegates for the same method on the same object compare equal. Needs
        /// selectall.DataContext set by createColorList.
        /// </summary>
        private void uncheckSelectallColor()
        {
            VmColorObject colorSelectall = (VmColorObject)this.selectall.DataContext;
            colorSelectall.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
            colorSelectall.IsSelected = false;

            colorSelectall.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
        }

        /// <summary>
        /// Ticks select-all the same way, so ticking it does not tick every color in turn.
        /// </summary>
        private void checkSelectallColor()
        {
            VmColorObject colorSelectall = (VmColorObject)this.selectall.DataContext;
            colorSelectall.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
            colorSelectall.IsSelected = true;

            colorSelectall.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(this.jyoken_PropertyChanged);
        }

        /// <summary>
        /// Ticks each color slot that has a view-model and skips empty slots; no-color is left to
        /// checkIroNashi.
        /// </summary>
        private void checkAllItemsColor()
        {
            VmColorObject colorshiro1 = (VmColorObject)this.color1.DataContext;

            if (colorshiro1 != null)
            {
                colorshiro1.IsSelected = true;
            }

            VmColorObject coloromidori = (VmColorObject)this.color2.DataContext;

            if (coloromidori != null)
            {
                coloromidori.IsSelected = true;
            }

            VmColorObject cooloreiro = (VmColorObject)this.color3.DataContext;

            if (cooloreiro != null)
            {
                cooloreiro.IsSelected = true;
            }

            VmColorObject coloroao = (VmColorObject)this.color4.DataContext;

            if (coloroao != null)
            {
                coloroao.IsSelected = true;
            }

            VmColorObject colorothai = (VmColorObject)this.color5.DataContext;

            if (colorothai != null)
            {
                colorothai.IsSelected = true;
            }

            VmColorObject colorpind = (VmColorObject)this.color6.DataContext;

            if (colorpind != null)
            {
                colorpind.IsSelected = true;
            }

            VmColorObject colorgray = (VmColorObject)this.color7.DataContext;

            if (colorgray != null)
            {
                colorgray.IsSelected = true;
            }

            VmColorObject ironiro = (VmColorObject)this.color8.DataContext;

            if (ironiro != null)
            {
                ironiro.IsSelected = true;
            }

            VmColorObject negaiiro = (VmColorObject)this.color9.DataContext;

            if (negaiiro != null)
            {
                negaiiro.IsSelected = true;
            }

            VmColorObject omurasakipurachina = (VmColorObject)this.color10.DataContext;

            if (omurasakipurachina != null)
            {
                omurasakipurachina.IsSelected = true;
            }

        }

        /// <summary>
        /// Unticks each color slot that has a view-model and, unlike checkAllItemsColor, the
        /// no-color entry too.
        /// </summary>
        private void UncheckAllItemsColor()
        {
            VmColorObject colorshiro1 = (VmColorObject)this.color1.DataContext;

            if (colorshiro1 != null)
            {
                colorshiro1.IsSelected = false;
            }

            VmColorObject coloromidori = (VmColorObject)this.color2.DataContext;

            if (coloromidori != null)
            {
                coloromidori.IsSelected = false;
            }

            VmColorObject cooloreiro = (VmColorObject)this.color3.DataContext;

            if (cooloreiro != null)
            {
                cooloreiro.IsSelected = false;
            }

            VmColorObject coloroao = (VmColorObject)this.color4.DataContext;

            if (coloroao != null)
            {
                coloroao.IsSelected = false;
            }

            VmColorObject colorothai = (VmColorObject)this.color5.DataContext;

            if (colorothai != null)
            {
                colorothai.IsSelected = false;
            }

            VmColorObject colorpind = (VmColorObject)this.color6.DataContext;

            if (colorpind != null)
            {
                colorpind.IsSelected = false;
            }

            VmColorObject colorgray = (VmColorObject)this.color7.DataContext;

            if (colorgray != null)
            {
                colorgray.IsSelected = false;
            }

            VmColorObject ironiro = (VmColorObject)this.color8.DataContext;

            if (ironiro != null)
            {
                ironiro.IsSelected = false;
            }

            VmColorObject negaiiro = (VmColorObject)this.color9.DataContext;

            if (negaiiro != null)
            {
                negaiiro.IsSelected = false;
            }

            VmColorObject omurasakipurachina = (VmColorObject)this.color10.DataContext;

            if (omurasakipurachina != null)
            {
                omurasakipurachina.IsSelected = false;
            }


            VmColorObject itigonasi = (VmColorObject)this.ironash.DataContext;

            if (itigonasi != null)
            {
                itigonasi.IsSelected = false;

            }

        }
        #endregion

        #region output
        /// <summary>
        /// 処理上保存データを呼び出す
        /// </summary>
        public Tuple<string[], List<VmCheckObject>, List<VmCheckObject>, List<VmColorObject>, List<VmColorObject>> outputType()
        {
            // Builds the tuple from the current fields at call time: dataVal, ticked values,
            // unticked values, ticked colors, unticked colors. Before any OK-type button runs,
            // dataVal is null and the lists hold whatever the fields already contain.
            return new Tuple<string[], List<VmCheckObject>, List<VmCheckObject>, List<VmColorObject>, List<VmColorObject>>(this.dataVal, this.isCheckedList, this.isnotCheckedList, this.isCheckedListClr, this.isnotCheckedListClr);
        }
        #endregion

        #region outputfilter
        /// <summary>
        /// 種類分けリスト
        /// </summary>
        private void createCheckList()
        {
            // Rebuilds the value list for colName from meisaiData: a select-all row, then one row
            // per distinct display text. myList gathers the distinct values through setList and
            // allList holds the select-all row; both are reset here.
            this.myList = new List<VmCheckObject>();
            this.allList = new ObservableCollection<VmCheckObject>();

            // Placeholder that each case replaces with its own sorted sequence.
            IEnumerable<UdtReadMeisaiAll> sortedMeisai = new List<UdtReadMeisaiAll>();

            //mojiSearch
            if (this.mojiSearch)
            {
                // Which collection is reset depends on mojiSearch, but multipleChkList is rebuilt
                // at the end in both cases.
                this.multipleChkList_MojiSearch = new ObservableCollection<VmCheckObject>();
            }
            else
            {
                this.multipleChkList = new ObservableCollection<VmCheckObject>();
            }
            //all checked
            VmCheckObject allchecked = new VmCheckObject();
            // The select-all row is a new object on each rebuild, so ticks from before are not
            // carried over.
            allchecked.Name = SELECT_ALL;
            // Select-all starts ticked only if no row has FILTER_HIDDEN_FLG equal to false; with
            // no rows at all it starts ticked.
            IEnumerable<UdtReadMeisaiAll> lisColorchk = this.meisaiData.Where(item => item.FILTER_HIDDEN_FLG == false);
            if (lisColorchk.Count() > 0)
            {
                allchecked.IsSelected = false;
            }
            else
            {
                allchecked.IsSelected = true;
            }
            // allList holds only this row, which keeps select-all first once it is joined with the
            // values.
            this.allList.Add(allchecked);

            // Each case sorts rows with a value first and then by the value, formats it as the
            // grid shows it, and passes it to setList. Only rows with FILTER_HIDDEN_FLG true, or
            // rows whose FILTER_REASON_COLUMN names this column, add an entry.
            switch (this.colName)
            {
                #region meisai
                case "UCHIWAKE_NM_PATH":
                    // OrderByDescending on a bool puts true first, so rows with text come before
                    // empty ones; ThenBy then orders by the string with the default comparer.
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.UCHIWAKE_NM_PATH)).ThenBy(x => x.UCHIWAKE_NM_PATH);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.UCHIWAKE_NM_PATH;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        // The flag doubles as the tick: a row with FILTER_HIDDEN_FLG true gives a
                        // ticked entry, and a row named by FILTER_REASON_COLUMN gives an entry
                        // carrying that row's flag.
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "YAKAN_NM":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.YAKAN_NM)).ThenBy(x => x.YAKAN_NM);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.YAKAN_NM;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "KINGAKU_TAISHOGAI_NM_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KINGAKU_TAISHOGAI_NM_0)).ThenBy(x => x.KINGAKU_TAISHOGAI_NM_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.KINGAKU_TAISHOGAI_NM_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_COMMENT":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_COMMENT)).ThenBy(x => x.MEISAI_COMMENT);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_COMMENT;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEI_KAKERITSU_CD":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEI_KAKERITSU_CD)).ThenBy(x => x.TEI_KAKERITSU_CD);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // Codes are trimmed, so " A1 " and "A1" fold into one entry; a null code
                        // becomes empty and shows as the blank label.
                        var newName = (item.TEI_KAKERITSU_CD ?? string.Empty).Trim();
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "KOSU_SHUBETSU_CD_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KOSU_SHUBETSU_CD_0)).ThenBy(x => x.KOSU_SHUBETSU_CD_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.KOSU_SHUBETSU_CD_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "BUGAKARI_0_STR":
                    // Sorted by the numeric BUGAKARI_0 with values first, but shown from the _STR
                    // string. Convert.ToDecimal parses that string with the current culture, so a
                    // non-empty string must be a number in that format; e.g. "2.5" shows as
                    // "2.5000".
                    sortedMeisai = this.meisaiData.OrderByDescending(x => x.BUGAKARI_0.HasValue).ThenBy(x => x.BUGAKARI_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = !string.IsNullOrEmpty(item.BUGAKARI_0_STR) ? Convert.ToDecimal(item.BUGAKARI_0_STR).ToString(NMBR_FOURZEROS) : string.Empty;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_NM_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_NM_0)).ThenBy(x => x.MEISAI_NM_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_NM_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEKIYO_NM_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEKIYO_NM_0)).ThenBy(x => x.TEKIYO_NM_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEKIYO_NM_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_SU_0_STR":
                    decimal spnkei;
                    // String columns with a numeric twin: non-empty strings first, then those that
                    // parse as decimal, then by MEISAI_SU_0; e.g. strings "10", "abc" and "" come
                    // out in that order whatever the numbers are.
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_SU_0_STR))
                        .ThenBy(x => !decimal.TryParse(x.MEISAI_SU_0_STR, out spnkei)).ThenBy(x => x.MEISAI_SU_0);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // The entry shows the numeric MEISAI_SU_0, not the string used for
                        // sorting; a null number becomes the blank label in setList.
                        var newName = item.MEISAI_SU_0 == null ? null : item.MEISAI_SU_0.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }

                    break;
                case "TANI_NM_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TANI_NM_0)).ThenBy(x => x.TANI_NM_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TANI_NM_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "KIJUN_TN_STR":
                    decimal kijunTnkei = 0;

                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KIJUN_TN_STR))
                        .ThenBy(x => !decimal.TryParse(x.KIJUN_TN_STR, out kijunTnkei)).ThenBy(x => x.KIJUN_TN);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.KIJUN_TN == null ? null : item.KIJUN_TN.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }

                    break;
                case "KIJUN_TEIKA_RT":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => x.KIJUN_TEIKA_RT.HasValue).ThenBy(x => x.KIJUN_TEIKA_RT);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // Rates show as percentages, e.g. 0.8 shows as "80%".
                        var newName = item.KIJUN_TEIKA_RT == null ? null : item.KIJUN_TEIKA_RT.Value.ToString(NMBR_PRCNT);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEIKA_KG_STR":
                    decimal kingakuTaiKei = 0;

                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEIKA_KG_STR))
                        .ThenBy(x => !decimal.TryParse(x.TEIKA_KG_STR, out kingakuTaiKei)).ThenBy(x => x.TEIKA_KG);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEIKA_KG == null ? null : item.TEIKA_KG.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "SEKO_NM":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.SEKO_NM)).ThenBy(x => x.SEKO_NM);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.SEKO_NM;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "YOTO_NM":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.YOTO_NM)).ThenBy(x => x.YOTO_NM);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.YOTO_NM;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "KIJUN_KG":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => x.KIJUN_KG.HasValue).ThenBy(x => x.KIJUN_KG);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // Amounts show as whole numbers, e.g. 1234567.4 shows as "1,234,567".
                        var newName = item.KIJUN_KG == null ? null : item.KIJUN_KG.Value.ToString(NMBR_WHLE);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEIKA_KG_KG":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => x.TEIKA_KG_KG.HasValue).ThenBy(x => x.TEIKA_KG_KG);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEIKA_KG_KG == null ? null : item.TEIKA_KG_KG.Value.ToString(NMBR_WHLE);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_COMMENT_2":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_COMMENT_2)).ThenBy(x => x.MEISAI_COMMENT_2);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_COMMENT_2;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEIKA_RT_0":
                    // ToString on a null nullable gives an empty string, so this puts rows with a
                    // rate first; the same pattern recurs in the numeric cases below.
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEIKA_RT_0.ToString()))
                        .ThenBy(x => x.TEIKA_RT_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEIKA_RT_0 == null ? null : item.TEIKA_RT_0.Value.ToString(NMBR_PRCNT);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_KG_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_KG_0.ToString()))
                        .ThenBy(x => x.MEISAI_KG_0);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_KG_0 == null ? null : item.MEISAI_KG_0.Value.ToString(NMBR_WHLE);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_BIKO_0":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_BIKO_0)).ThenBy(x => x.MEISAI_BIKO_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_BIKO_0;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_TEI_KAKERITSU_CD":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_TEI_KAKERITSU_CD)).ThenBy(x => x.TORIKOMIJI_TEI_KAKERITSU_CD);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_TEI_KAKERITSU_CD;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_KOSU_SHUBETSU_CD":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_KOSU_SHUBETSU_CD)).ThenBy(x => x.TORIKOMIJI_KOSU_SHUBETSU_CD);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_KOSU_SHUBETSU_CD;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMI_BUGAKARI":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMI_BUGAKARI)).ThenBy(x => x.TORIKOMI_BUGAKARI);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMI_BUGAKARI;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_NM_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_NM_90)).ThenBy(x => x.MEISAI_NM_90);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_NM_90;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEKIYO_NM_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEKIYO_NM_90)).ThenBy(x => x.TEKIYO_NM_90);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEKIYO_NM_90;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_SU_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_SU_90.ToString()))
                        .ThenBy(x => x.MEISAI_SU_90);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_SU_90 == null ? null : item.MEISAI_SU_90.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TANI_NM_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TANI_NM_90)).ThenBy(x => x.TANI_NM_90);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TANI_NM_90;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_TN_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_TN_90.ToString()))
                        .ThenBy(x => x.MEISAI_TN_90);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_TN_90 == null ? null : item.MEISAI_TN_90.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_KG_90":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_KG_90.ToString()))
                        .ThenBy(x => x.MEISAI_KG_90);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_KG_90 == null ? null : item.MEISAI_KG_90.Value.ToString(NMBR_WHLE);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_TEIKA":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_TEIKA.ToString()))
                        .ThenBy(x => x.TORIKOMIJI_TEIKA);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_TEIKA == null ? null : item.TORIKOMIJI_TEIKA.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }

                    break;

                case "KO_SU":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KO_SU.ToString()))
                        .ThenBy(x => x.KO_SU);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // KO_SU uses four fixed decimals, e.g. 3 shows as "3.0000".
                        var newName = item.KO_SU == null ? null : item.KO_SU.Value.ToString(NMBR_FOURZEROS);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_BIKO_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_BIKO_1)).ThenBy(x => x.TORIKOMIJI_BIKO_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_BIKO_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_BIKO_2":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_BIKO_2)).ThenBy(x => x.TORIKOMIJI_BIKO_2);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_BIKO_2;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "TORIKOMIJI_BIKO_3":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TORIKOMIJI_BIKO_3)).ThenBy(x => x.TORIKOMIJI_BIKO_3);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TORIKOMIJI_BIKO_3;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "MEISAI_MST_NM":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_MST_NM)).ThenBy(x => x.MEISAI_MST_NM);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_MST_NM;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "KIKAKU_MST_NM":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KIKAKU_MST_NM)).ThenBy(x => x.KIKAKU_MST_NM);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.KIKAKU_MST_NM;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;

                case "KINGAKU_TAISHOGAI_NM_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.KINGAKU_TAISHOGAI_NM_1)).ThenBy(x => x.KINGAKU_TAISHOGAI_NM_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.KINGAKU_TAISHOGAI_NM_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_NM_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_NM_1)).ThenBy(x => x.MEISAI_NM_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_NM_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "TEKIYO_NM_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TEKIYO_NM_1)).ThenBy(x => x.TEKIYO_NM_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TEKIYO_NM_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_SU_1_STR":
                    decimal meisaiSu1Kei;
                    // Non-empty first, parseable first, then by the parsed number, with the raw
                    // string as the last tie-break; a failed parse yields 0, but those rows
                    // already sit after every parseable one.
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_SU_1_STR))
                        .ThenBy(x => !decimal.TryParse(x.MEISAI_SU_1_STR, out meisaiSu1Kei)).ThenBy(x => { decimal.TryParse(x.MEISAI_SU_1_STR, out meisaiSu1Kei); return meisaiSu1Kei; }).ThenBy(x => x.MEISAI_SU_1_STR);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_SU_1 == null ? null : item.MEISAI_SU_1.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }

                    break;
                case "TANI_NM_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.TANI_NM_1)).ThenBy(x => x.TANI_NM_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.TANI_NM_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_KG_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_KG_1.ToString()))
                        .ThenBy(x => x.MEISAI_KG_1);

                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_KG_1 == null ? null : item.MEISAI_KG_1.Value.ToString(NMBR_DECIMAL);
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_BIKO_1":
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_BIKO_1)).ThenBy(x => x.MEISAI_BIKO_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        var newName = item.MEISAI_BIKO_1;
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                case "MEISAI_TN_0_STR":
                    decimal meisaiTnKei;
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_TN_0_STR))
                        .ThenBy(x => !decimal.TryParse(x.MEISAI_TN_0_STR, out meisaiTnKei)).ThenBy(x => { decimal.TryParse(x.MEISAI_TN_0_STR, out meisaiTnKei); return meisaiTnKei; }).ThenBy(x => x.MEISAI_TN_0);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        // "0.00" is rewritten to "0" on the row object itself before it is used.
                        if (item.MEISAI_TN_0_STR != null && item.MEISAI_TN_0_STR.ToString() == "0.00")
                        {
                            item.MEISAI_TN_0_STR = "0";
                        }

                        var newName = string.Empty;

                        // Text that does not parse is shown as is. A parseable value shows the
                        // formatted MEISAI_TN_0 when that is non-null and non-zero; otherwise
                        // newName stays empty. For example "0.00" becomes "0", MEISAI_TN_0 is 0,
                        // and the entry shows the blank label.
                        if (!decimal.TryParse(item.MEISAI_TN_0_STR, out meisaiTnKei))
                        {
                            newName = item.MEISAI_TN_0_STR;
                        }
                        else
                        {
                            if (item.MEISAI_TN_0 != null)
                            {
                                if (item.MEISAI_TN_0 != 0 || item.MEISAI_TN_0 == null)
                                {
                                    newName = item.MEISAI_TN_0.Value.ToString(NMBR_DECIMAL);
                                }
                            }
                        }
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;


                // Same handling as MEISAI_TN_0_STR, applied to the _1 columns.
                case "MEISAI_TN_1_STR":
                    decimal meisaiTnKeiSsho;
                    sortedMeisai = this.meisaiData.OrderByDescending(x => !string.IsNullOrEmpty(x.MEISAI_TN_1_STR))
                        .ThenBy(x => !decimal.TryParse(x.MEISAI_TN_1_STR, out meisaiTnKeiSsho)).ThenBy(x => { decimal.TryParse(x.MEISAI_TN_1_STR, out meisaiTnKeiSsho); return meisaiTnKeiSsho; }).ThenBy(x => x.MEISAI_TN_1);
                    foreach (UdtReadMeisaiAll item in sortedMeisai)
                    {
                        if (item.MEISAI_TN_1_STR != null && item.MEISAI_TN_1_STR.ToString() == "0.00")
                        {
                            item.MEISAI_TN_1_STR = "0";
                        }

                        var newName = string.Empty;

                        if (!decimal.TryParse(item.MEISAI_TN_1_STR, out meisaiTnKeiSsho))
                        {
                            newName = item.MEISAI_TN_1_STR;
                        }
                        else
                        {
                            if (item.MEISAI_TN_1 != null)
                            {
                                if (item.MEISAI_TN_1 != 0 || item.MEISAI_TN_1 == null)
                                {
                                    newName = item.MEISAI_TN_1.Value.ToString(NMBR_DECIMAL);
                                }
                            }
                        }
                        var isselected = item.FILTER_HIDDEN_FLG;
                        if (item.FILTER_HIDDEN_FLG == true || this.colName == item.FILTER_REASON_COLUMN) { this.setList(newName, isselected); }
                    }
                    break;
                    #endregion
            }

            // Select-all first, then the values in the order setList left them; a value that
            // setList re-added as ticked has moved to the end. Union also drops duplicates under
            // VmCheckObject's equality.
            this.multipleChkList = new ObservableCollection<VmCheckObject>(allList.Union(this.myList).ToList());
        }

        /// <summary>
        /// 名前の条件リスト
        /// </summary>
        private void setList(string newName, bool? isselected)
        {
            // Adds one display text to myList, merging repeats so each distinct text appears once;
            // a text ends ticked when a later contributing row passed true while the stored tick
            // had a value.
            VmCheckObject vm = new VmCheckObject();

            // Null and empty text share the blank label, so all empty cells become one entry.
            if (string.IsNullOrEmpty(newName))
            {
                newName = BLANK_CELL;
            }

            // Looks for an existing entry with the text as passed in, before line breaks become
            // tabs.
            List<VmCheckObject> vmRetsu = (from item in this.myList where item.Name == newName select item).ToList();

            if (vmRetsu.Count() == 0)
            {
                // Line breaks become tabs so the entry fits one list row; okclick_process reverses
                // this for ticked entries.
                vm.Name = newName.Replace( Environment.NewLine,"\t");
                vm.IsSelected = isselected;
                // colItemsNameList catches repeats the lookup above misses: a text with a line
                // break is stored with tabs, so its next occurrence is not found by name and would
                // otherwise be added twice. The name is recorded even when it is not added.
                if (!this.colItemsNameList.Contains(vm.Name))
                {
                    this.myList.Add(vm);
                }
                
                this.colItemsNameList.Add(vm.Name);
                return;
            }

            // Existing entry: it is replaced by a ticked one when the incoming tick is true and
            // the stored tick is not null. For example rows ("A", false) then ("A", true) leave
            // one ticked "A" at the end of myList, while ("A", true) then ("A", false) keep the
            // first, ticked.
            foreach (VmCheckObject item in this.myList)
            {
                if (item.Name == newName)
                {
                    if (item.IsSelected.HasValue && isselected == true)
                    {
                        // The new entry goes to the end, so a value ticked by a later row moves
                        // behind values added after it.
                        this.myList.RemoveAll(x => x.Name == newName);

                        vm = new VmCheckObject() { Name = newName, IsSelected = true };
                        this.myList.Add(vm);
                    }
                    break;
                }
            }
        }
        #endregion

        #region search text box
        #region テキストボックス検索用プロパティ
        /// <summary>
        /// テキスト
        /// </summary>
        private string searchTextBox = string.Empty;
        #endregion

        /// <summary>
        /// Filters the shown list by the search text. With text, it shows only matching values as
        /// new ticked copies and unticks the non-matches in the full list; with empty text, it
        /// rebuilds the full list from the rows and shows it again.
        /// </summary>
        private void searchFilterItems(string newText)
        {
            var searchKeyword = newText;
            if (!string.IsNullOrEmpty(searchKeyword))
            {
                this.allList = new ObservableCollection<VmCheckObject>();

                this.chkList = new ObservableCollection<VmCheckObject>();
                // Walks the full list, not the earlier search results, so each change searches all
                // values again.
                foreach (VmCheckObject item in this.multipleChkList)
                {
                    VmCheckObject vm = new VmCheckObject();
                    string str = item.Name;
                    // The select-all row is never a search result, so the search view has no
                    // select-all row.
                    if (str != SELECT_ALL)
                    {
                        // searchString returns the whole name on a match and an empty string
                        // otherwise; empty results are dropped.
                        vm.Name = this.searchString(str, searchKeyword);
                        // Every match starts ticked in the search view, whatever its tick in the
                        // full list.
                        vm.IsSelected = true;
                        if (!string.IsNullOrEmpty(vm.Name))
                        {
                            this.chkList.Add(vm);
                        }
                    }
                }

                // mojiSearch true makes the next createCheckList reset the search list instead of
                // the full one.
                this.mojiSearch = true;
                // The search list is a copy of the matches; chkList itself is then used below to
                // find the non-matches.
                this.multipleChkList_MojiSearch = new ObservableCollection<VmCheckObject>(this.chkList.ToList());

                // In the full list, an item is unticked when no match has its name.
                if (this.multipleChkList.Count > 0)
                {
                    foreach (VmCheckObject items in this.multipleChkList)
                    {
                        if (!this.chkList.Any(achkList => achkList.Name == items.Name))
                        {
                            items.IsSelected = false;
                        }
                    }
                }
                // The list now shows the copies; selection changes there are written back to
                // multipleChkList by name in taishoRetsuListS_SelectionChanged.
                this.taishoRetsuListS.ItemsSource = this.multipleChkList_MojiSearch;
            }
            else
            {
                // Empty text: the full list is rebuilt from the rows, so ticks changed during the
                // search are replaced by the flags from meisaiData.
                this.mojiSearch = false;
                this.createCheckList();
                this.taishoRetsuListS.ItemsSource = this.multipleChkList;
            }
        }

        /// <summary>
        /// 入力されたテキストで絞り込む
        /// </summary>
        /// <param name="taishoMoji">対象文字</param>
        /// <param name="kensakuMojiretsu">検索文字列</param>
        /// <returns>検索文字列</returns>
        private string searchString(string taishoMoji, string kensakuMojiretsu)
        {
            // Compares with the current culture's rules so the search can ignore case and full or
            // half width; the first search also ignores hiragana versus katakana.
            CompareInfo strCmp = CultureInfo.CurrentCulture.CompareInfo;
            string mojiretu = string.Empty;

            int startPos = strCmp.IndexOf(taishoMoji, kensakuMojiretsu, CompareOptions.IgnoreKanaType | CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase);

            // Once any match is found mojiretu holds the whole target, and later passes only look
            // for more matches without changing it. For example target "ABC" and keyword "b":
            // found at 1, result "ABC", the next search from 2 finds nothing and the loop ends.
            // With no match the loop never runs and the result is empty.
            while (0 <= startPos)
            {
                mojiretu = taishoMoji;

                // Stops when the match reaches the end of the target, since no start index inside
                // the string would remain.
                int nextPos = startPos + kensakuMojiretsu.Length;
                if (nextPos >= taishoMoji.Length)
                {
                    break;
                }
                // Later searches drop IgnoreKanaType, but whatever they find leaves mojiretu as
                // set above.
                startPos = strCmp.IndexOf(taishoMoji, kensakuMojiretsu, nextPos, CompareOptions.IgnoreWidth | CompareOptions.IgnoreCase);
            }

            return mojiretu;
        }
        #endregion
        #region ポイント設定

        /// <summary>
        /// 画面表示位置を設定する
        /// </summary>
        private void setPoint()
        {
            // Does nothing unless both TargetPoint and TargetWidth are set; TargetWidth is not
            // read anywhere else. The window is placed at TargetPoint and moved back inside the
            // primary screen's working area when it would stick out.
            if (this.TargetPoint != null && this.TargetWidth != null)
            {
                // The working area is given in device pixels, so it is divided by the owner's DPI
                // scale to compare with WPF units; e.g. 1080 pixels at 150% scale is 720 units.
                Point scaling = ControlsUtility.GetDpiScaleFactor(this.Owner);

                double monitorHeight = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Height / scaling.Y;
                double monitorWidth = System.Windows.Forms.Screen.PrimaryScreen.WorkingArea.Width / scaling.X;
                double positionY = (double)this.TargetPoint?.Y;
                double positionX = (double)this.TargetPoint?.X;
                // Uses the larger of Height and MinHeight, and of Width and MinWidth, as the size
                // that must fit.
                var myHeight = this.Height > this.MinHeight ? this.Height : this.MinHeight;
                var myWidth = this.Width > this.MinWidth ? this.Width : this.MinWidth;

                // 画面の下にウィンドウがはみ出る場合は、見えるようにズラす
                if (positionY + myHeight + 5 > monitorHeight)
                {
                    // e.g. working height 1040, Y 900, height 470: 900 + 470 + 5 exceeds 1040, so
                    // Top becomes 1040 - 470 - 5 = 565.
                    positionY = (double)(monitorHeight - myHeight - 5);
                }

                if (positionX + myWidth + 5 > monitorWidth)
                {
                    // Overflowing to the right flips the window to the left of the target X
                    // instead of clamping, e.g. screen width 1920, X 1800, window width 300 gives
                    // Left 1800 - 300 - 5 = 1495.
                    positionX = (double)(this.TargetPoint.Value.X - myWidth - 5);
                }

                // Top and Left are set in WPF units, the same units as the scaled screen size used
                // above.
                this.Top = positionY;
                this.Left = positionX;
            }
        }
        #endregion
        #region 検索文字列変更

        /// <summary>
        /// 検索文字列が変更されたイベント
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベント発生時引数</param>
        private void textBox_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Runs for any property change on the search view-model and refilters with its current
            // text.
            VmFilterSearch vmclass = (VmFilterSearch)sender;
            searchTextBox = vmclass.MyTextValue;
            // A new colItemsNameList lets createCheckList add every value again when the search is
            // cleared; otherwise setList would skip names recorded earlier.
            this.colItemsNameList = new List<string>();
            // Each change rebuilds or refilters the whole list, so a long value list is
            // reprocessed on every change of the text.
            this.searchFilterItems(searchTextBox);
        }
        #endregion

    }
}
