/*
 * Runs the window for editing the column patterns of one of three screens, chosen by DispType,
 * against the X030 and E016 services. The constructor fixes dType and hides controls, reload (run
 * on Loaded) fetches the keisan pattern master and dropdown lists, and setColPatternAsync fills
 * the pattern combo. ptnSelectionChanged then loads the chosen pattern's detail rows into dispList
 * and its header rows into nameList. selectedColPtn, selectedDetail and selectedColHeader hold the
 * current pattern; updateData sends exactly these three, and export serializes copies of them into
 * a zip that import reads back. Every loaded item gets the propertyChanged handler so any edit
 * sets the update flag, and mode, pattern, delete and save actions first save pending edits
 * through updateData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System.IO;
using System.IO.Compression;
using System.Xml.Serialization;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 列パターン定義画面
    /// </summary>
    public partial class X030_010_DispColPattern : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 画面種別
        /// </summary>
        public enum DispType
        {
            /// <summary>受注物件概要
            /// </summary>
            PROJECT_PATTERN = 0,
            /// <summary>　入力画面
            /// </summary>
            INPUT_PATTERN = 1,
            /// <summary>　物件概要・分析比較表
            /// </summary>
            GAIYO_BUNSEKI_HIKAKU = 2
        }

        #region インスタンス変数

        /// <summary>
        /// 親画面にリロードの有無を通知
        /// </summary>
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public bool RefleshFlg { get; private set; }
        /// <summary>
        /// Set once in the constructor; every switch in this window branches on it, choosing the
        /// screen id, the GamenModeKbn rule, which controls are usable and the import/export type
        /// marker.
        /// </summary>
        private DispType dType { get; set; }
        private string userId { get; set; }
        private string windowId { get; set; }
        /// <summary>
        /// The pattern that selectedDetail and selectedColHeader belong to. ptnSelectionChanged
        /// sets it in its finally block and getNewColPattern replaces it with a new INSERT pattern.
        /// updateData sends it as the only ColPatternList entry, and nameUpdate_Click and
        /// export_Click read its name.
        /// </summary>
        private UdtIOColumnPattern selectedColPtn { get; set; }
        /// <summary>
        /// Header rows of the current pattern, bound to nameList. With the TOKKA option code it is
        /// a lazy filtered query over the service list, so each enumeration runs the filter again
        /// over the same hooked objects.
        /// </summary>
        private IEnumerable<UdtIOColumnPatternHeader> selectedColHeader { get; set; }
        /// <summary>
        /// Detail rows bound to dispList. Grid row moves are mirrored into it by
        /// dispList_RowCollectionChanged, and updateData takes the display order from its current
        /// order.
        /// </summary>
        private ObservableCollection<UdtIOColumnPatternDetail> selectedDetail { get; set; }
        /// <summary>
        /// Keisan pattern master loaded by reload. It is filtered by the mode value against
        /// UCHI_MEI_KBN for the keisanPtn combo cells, used by propertyChanged to look up header
        /// names, exported whole, and sent with DELETE rows during import.
        /// </summary>
        private IEnumerable<UdtMstKeisanPattern> keisanPtnList { get; set; }
        /// <summary>
        /// Holds the constructor's mode until reload has selected it in the mode combo, then -1.
        /// setColPatternAsync treats -1 as "use mode.SelectedValue" instead of this field.
        /// </summary>
        private int gamenModeKbn { get; set; }

        /// <summary>受注情報の時指定されていると切り替わる
        /// </summary>
        public long? patternNo { get; set; }

        #endregion

        #region Private定数
        private const string DEFAULT_USER = "(DEFAULT_SETTING)";
        /// <summary>
        /// Column index in dispList that ptnSelectionChanged unlocks for rows whose COL_2_ID is in
        /// keisanColNm.
        /// </summary>
        private const int keisanColNo = 2; //計算の初期順番No
        /// <summary>
        /// COL_2_ID values that mark a detail row whose keisan column (keisanColNo) may be edited;
        /// the other rows keep that cell as the grid defines it.
        /// </summary>
        private readonly string[] keisanColNm = { "KEISAN_01",
                                                      "KEISAN_02",
                                                      "KEISAN_03",
                                                      "KEISAN_04",
                                                      "KEISAN_05",
                                                      "KEISAN_06",
                                                      "KEISAN_07",
                                                      "KEISAN_08",
                                                      "KEISAN_09",
                                                      "KEISAN_10"
                                                     };

        /// <summary>
        /// Base names of the four XML files. Export passes them to SaveXmlFile and import appends
        /// ".xml" to them, so both sides depend on the same names.
        /// </summary>
        private const string EXP_COL_PTN_NAME = "expColPtn";
        private const string EXP_COL_HEADER_NAME = "expColHeader";
        private const string EXP_COL_PTN_DETAIL_NAME = "expColPtnDetail";
        private const string EXP_KEISAN_PTN_NAME = "expKeisanPtn";
        private const string FILTER_STRING = "zip files (*.zip)|*.zip";
        /// <summary>
        /// Names of the empty marker file written on export and required on import: P for project,
        /// U or M for input mode 0 or 1, H for the overview comparison screen. An archive whose
        /// marker does not match the current screen and mode is rejected with EX030_001.
        /// </summary>
        private const string EXP_TYPE_PJ = "P";
        private const string EXP_TYPE_UCHI = "U";
        private const string EXP_TYPE_MEI = "M";
        private const string EXP_TYPE_BH = "H";
        /// <summary>
        /// Written over the selected pattern's name on the GAIYO_BUNSEKI_HIKAKU screen, and used
        /// there as the export file name.
        /// </summary>
        private const string GAIYO_STRING = "物件概要分析比較表";
        #endregion
        /// <summary>
        /// 列パターン定義画面
        /// </summary>
        private X030_010_DispColPattern()
        {
            // Only loads the XAML; dType stays at its default PROJECT_PATTERN, and no user, window
            // id or controls are set up.
            InitializeComponent();
        }

        /// <summary>
        /// 列パターン定義画面
        /// </summary>
        public X030_010_DispColPattern(DispType type, int gamenModeKbn, long? patternNo)
        {
            InitializeComponent();

            this.dType = type;
            this.userId = ((App)System.Windows.Application.Current).loginInfo.userId;
            // PROJECT_PATTERN and GAIYO_BUNSEKI_HIKAKU make the window view-only for pattern
            // management: mode, register, rename and delete are disabled, three grid columns are
            // hidden, and dispName is widened by 270 to take their space. INPUT_PATTERN keeps
            // every control.
            switch (this.dType)
            {
                case DispType.PROJECT_PATTERN:
                    this.mode.IsEnabled = false; 
                    this.regist.IsEnabled = false;
                    this.nameUpdate.IsEnabled = false;
                    this.delete.IsEnabled = false;
                    this.dispMotoTei.IsVisible = false;
                    this.keisanPtn.IsVisible = false;
                    this.tabFlg.IsVisible = false;
                    this.dispName.Width += 270;
                    this.windowId = WindowIdConstant.WINDOW_ID_C010_010;
                    break;
                case DispType.INPUT_PATTERN:
                    this.windowId = WindowIdConstant.WINDOW_ID_E010_010;
                    break;
                case DispType.GAIYO_BUNSEKI_HIKAKU:
                    this.mode.IsEnabled = false;
                    this.regist.IsEnabled = false;
                    this.nameUpdate.IsEnabled = false;
                    this.delete.IsEnabled = false;
                    this.dispMotoTei.IsVisible = false;
                    this.keisanPtn.IsVisible = false;
                    this.tabFlg.IsVisible = false;
                    this.dispName.Width += 270;
                    this.windowId = WindowIdConstant.WINDOW_ID_C150_010;
                    break;            
            }
            this.gamenModeKbn = gamenModeKbn;
            // When non-null, setColPatternAsync selects this pattern number once and then clears
            // it, so later reloads fall back to the first pattern.
            this.patternNo = patternNo;
            // The window starts with no pending edits, so the first selection change does not call
            // updateData.
            this.SetUpdateFlg(false);
        }

        /// <summary>
        /// 画面ロード
        /// </summary>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Any failed service call in reload shows its own message and returns false, and the
            // window then closes.
            if (!await reload())
            {
                this.Close();
            }
        }

        /// <summary>
        /// リロードを行う
        /// </summary>
        private async Task<bool> reload()
        {
            var esClient = EsHttpClient.Instance;

            // The option code alone is the request body for the master query.
            int KengenCode = KengenUtility.GetOptionCode();
            var response = await esClient.SendRequestAsync(this, @"E016_MstKeisanPattern.svc/GetMstKeisanPattern", KengenCode);
            // The service status string is parsed into the call's status enum; Enum.Parse throws
            // if the string is not a member name, and only NG counts as failure.
            if ((ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST)Enum.Parse(typeof(ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.E016_GET_KEISAN_PATTERN_LIST.NG)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            keisanPtnList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKeisanPattern>>(response);
            
            //列パターンリスト作成
            switch (this.dType)
            {
                // Both view-only screen types fill the pattern combo right away with no mode
                // filter.
                case DispType.PROJECT_PATTERN:
                case DispType.GAIYO_BUNSEKI_HIKAKU:
                    //コンボボックス用の列パターンリスト作成
                    await this.setColPatternAsync();
                    break;
                case DispType.INPUT_PATTERN:
                    //ドロップダウン用リスト作成
                    //SourceNoで切り分け
                    Dictionary<int, string> sourceNo = new Dictionary<int, string>();
                    sourceNo.Add(0, Display.TXT_UCHIWAKE);
                    sourceNo.Add(1, Display.TXT_MEISAI);
                    this.mode.ItemsSource = sourceNo;
                    this.mode.SelectedValue = gamenModeKbn;
                    //計算パターン用ドロップダウンリスト作成
                    ((ComboBoxCellType)this.keisanPtn.CellType).ItemsSource = this.keisanPtnList.Where(keisan => keisan.UCHI_MEI_KBN == (int?)this.mode.SelectedValue);
                    // From here on setColPatternAsync reads the mode combo rather than the
                    // constructor value.
                    this.gamenModeKbn = -1;
                    break;
            }

            //表示項目用ドロップダウンリスト作成
            List<UdtHanyoNamePrm> hanyoNamePrmList = new List<UdtHanyoNamePrm>();
            // A single name-list request with parameter 1; its result feeds the dispMotoTei column
            // dropdown.
            hanyoNamePrmList.Add(new UdtHanyoNamePrm(1));
            WsHanyoMeisho wsPrm = new WsHanyoMeisho();
            wsPrm.HanyoMeishoList = hanyoNamePrmList;
            wsPrm.OptionCd = KengenUtility.GetOptionCode();

            response = await esClient.SendRequestAsync(this, @"Z010_HanyoName.svc/GetHanyoNameList", wsPrm);
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.NG)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            ((ComboBoxCellType)this.dispMotoTei.CellType).ItemsSource = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
            return true;
        }

        /// <summary>
        /// 多言語化
        /// </summary>
        public override void setWindowText()
        {
            // Every caption and column header comes from the Display resources, so language
            // changes are applied here and not in the XAML text.
            this.Title = Display.WIN_X030_010;
            this.regist.Content = Display.BTN_REGIST;
            this.nameUpdate.Content = Display.BTN_CHANGE;
            this.delete.Content = Display.BTN_DELETE;
            this.search.Content = Display.BTN_SEARCH;
            this.disp.Header = Display.TXT_DISP_LIST;
            this.dispMotoTei.Header = Display.TXT_COSTESTIMATE_SUBMIT_KUBUN;
            this.dispName.Header = Display.TXT_DISP_NAME;
            this.keisanPtn.Header = Display.TXT_KEISAN_PATTERN_NM;
            this.tabFlg.Header = Display.TXT_TAB;
            this.dispFlg.Header = Display.TXT_DISP_FLG;
            this.name.Header = Display.TXT_DISP_NAME;
            this.nameBase.Header = Display.TXT_KOMOKU_NM;
            this.nameDisp.Header = Display.TXT_DISP_NAME;
            this.save.Content = Display.BTN_UPDATE;
            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;

            // Import and export carry their labels only as tooltips.
            this.import.ToolTip = new ToolTip() { Content = Display.BTN_IMPORT };
            this.export.ToolTip = new ToolTip() { Content = Display.BTN_EXPORT };
        }

        /// <summary>
        /// 入力モード選択時
        /// </summary>
        private async void mode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Pending edits belong to the pattern of the previous mode and are saved before the
            // list changes. The pattern list is reloaded even when the save fails, after the error
            // message.
            if (this.updateFlg)
            {
                if (await this.updateData() != CommonConstant.RESULT.OK)
                {
                    MessageBox.Show(Message.EZ999_006
                        , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }
            }

            await this.setColPatternAsync();
        }

        /// <summary>
        /// 列パターン選択変更時
        /// </summary>
        private async void pattern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The bool result is discarded; ptnSelectionChanged reports its own failures.
            await ptnSelectionChanged();
        }

        /// <summary>
        /// 列パターン選択変更時
        /// </summary>
        private async Task<bool> ptnSelectionChanged()
        {
            // The finally block runs on success, on the NG return and on exceptions, so
            // selectedColPtn always follows the combo and the grid cursor returns to the first
            // cell.
            try
            {
                // selectedColPtn, selectedDetail and selectedColHeader still hold the previously
                // shown pattern here, because selectedColPtn is only updated in finally. The save
                // therefore writes the old pattern's edits before the new one is loaded.
                if (this.updateFlg)
                {
                    if (await this.updateData() != CommonConstant.RESULT.OK)
                    {
                        MessageBox.Show(Message.EZ999_006
                            , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    }
                }

                var esClient = EsHttpClient.Instance;

                var wsPrm = new WsDispColPatternPrm();
                wsPrm.LoginId = ((App)System.Windows.Application.Current).loginInfo.userId;

                UdtIOColumnPattern selectedPattern = null;
                // The view-only screens take GamenModeKbn from the selected pattern itself; the
                // input screen takes it from the mode combo.
                switch (this.dType)
                {
                    case DispType.PROJECT_PATTERN:
                        wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C010_010;
                        selectedPattern = this.pattern.SelectedItem as UdtIOColumnPattern;
                        if (selectedPattern != null)
                        {
                            wsPrm.GamenModeKbn = selectedPattern.GAMEN_MODE_KBN;
                        }
                        break;
                    case DispType.INPUT_PATTERN:
                        wsPrm.GamenId = WindowIdConstant.WINDOW_ID_E010_010;
                        wsPrm.GamenModeKbn = (int?)this.mode.SelectedValue;
                        break;
                    case DispType.GAIYO_BUNSEKI_HIKAKU:
                        wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C150_010;
                        selectedPattern = this.pattern.SelectedItem as UdtIOColumnPattern;
                        if (selectedPattern != null)
                        {
                            wsPrm.GamenModeKbn = selectedPattern.GAMEN_MODE_KBN;
                            // The overview comparison screen always shows its pattern under the
                            // fixed GAIYO_STRING name, whatever name the service returned.
                            selectedPattern.COLUMN_PATTERN_NM = GAIYO_STRING;
                        }
                        break;
                }

                // patternNo is non-null only until setColPatternAsync clears it right after
                // selecting that number, so a request made during that selection asks for the
                // given pattern.
                if (this.patternNo != null)
                {
                    wsPrm.ColPtnNo = this.patternNo;
                }
                else
                {
                    // In every other case the pattern number comes from the combo's selected
                    // value, which is null when nothing is selected.
                    wsPrm.ColPtnNo = (long?)this.pattern.SelectedValue;

                }

                wsPrm.Option_Cd = KengenUtility.GetOptionCode();
                var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/GetColPatternInf", wsPrm);
                if ((ServiceStatusConstant.X030_GET_COL_PATTERN_INF)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN_INF), ServiceUtility.GetStatus(response))
                    == ServiceStatusConstant.X030_GET_COL_PATTERN_INF.NG)
                {
                    MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                var dispColPatternInf = ServiceUtility.GetResponseObject<WsDispColPatternInf>(response);
                // Only rows whose COLUMN_PATTERN_NO equals the combo's selected value are kept.
                // With nothing selected, the comparison is against null.
                this.selectedDetail = new ObservableCollection<UdtIOColumnPatternDetail>(dispColPatternInf.ColPatternDetailList.Where(
                    x => x.COLUMN_PATTERN_NO == this.pattern.SelectedValue as long?));
                // Loaded rows are marked UPDATE so updateData sends them as changes to existing
                // rows, and each row is hooked so any edit sets the update flag.
                foreach (var tmp in this.selectedDetail)
                {
                    tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                    tmp.PropertyChanged += propertyChanged;
                }
                //特化専用
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TOKKA)
                {                
                    // The instance is only used inside the expressions that turn property
                    // references into name strings.
                    UdtIOProjectBukenInf pjbk = new UdtIOProjectBukenInf();
                    List<UdtIOColumnPatternDetail> exclusion = null;
                    //税込金額項目を除外
                
                    exclusion = this.selectedDetail.Where(x => x.COL_2_ID == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => pjbk.MOTO_KG_ZEI_KOMI)
                                             || x.COL_2_ID == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => pjbk.TEI_KG_ZEI_KOMI)).ToList();
                    foreach (var tmp in exclusion)
                    {
                        this.selectedDetail.Remove(tmp);
                    }
                }
                // Binding the ObservableCollection itself lets dispList_RowCollectionChanged keep
                // its order in step with the grid.
                this.dispList.ItemsSource = this.selectedDetail;

                //一部項目編集不可
                for (int cnt = 0; cnt < this.selectedDetail.Count(); cnt++)
                {
                    if (keisanColNm.Contains(this.selectedDetail[cnt].COL_2_ID))
                    {
                        this.dispList.Cells[cnt, keisanColNo].Locked = false;
                    }
                }

                //行名称
                this.selectedColHeader = dispColPatternInf.ColPatternHeaderList;
                // Header rows get the same UPDATE marking and change hook as detail rows.
                foreach (var tmp in this.selectedColHeader)
                {
                    tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                    tmp.PropertyChanged += propertyChanged;
                }
                //特化専用
                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.TOKKA)
                {
                    UdtIOProjectBukenInf pjbk = new UdtIOProjectBukenInf();
                    this.selectedColHeader = this.selectedColHeader.Where(A => A.COL_2_ID != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => pjbk.MOTO_KG_ZEI_KOMI)
                                                                            && A.COL_2_ID != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => pjbk.TEI_KG_ZEI_KOMI));
                }
                this.nameList.ItemsSource = this.selectedColHeader;
                return true;
            }
            finally
            {
                // A failed load still records the combo's current item as selectedColPtn, while
                // the grids keep the previous data.
                this.selectedColPtn = (UdtIOColumnPattern)this.pattern.SelectedItem;
                // Moving to the first row and then to the first cell resets the active cell that
                // searchWord starts from.
                this.dispList.NavigationCommands.MoveToFirstRow.Execute(null);
                this.dispList.NavigationCommands.MoveToFirstInCurrentRow.Execute(null);
            }
        }

        /// <summary>
        /// 列パターン登録ボタンクリック時
        /// </summary>
        private async void regist_Click(object sender, RoutedEventArgs e)
        {
            // 列パターン登録
            var registWindow = new X030_020_RegistColPattern();
            // Owner makes the name dialog modal to this window. A pattern is only created when the
            // dialog returns true, using its PtrName.
            registWindow.Owner = this;
            if (registWindow.ShowDialog() == true)
            {
                if (!await this.getNewColPattern(registWindow.PtrName))
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 列パターン名称更新ボタンクリック時
        /// </summary>
        private void nameUpdate_Click(object sender, RoutedEventArgs e)
        {
            // 列パターン名称更新
            var registWindow = new X030_020_RegistColPattern();
            // The rename only changes the in-memory pattern. It reaches the service on the next
            // updateData (save, OK, pattern or mode change), and only if the change sets the
            // update flag or another save is triggered.
            registWindow.Owner = this;
            registWindow.PtrName = this.selectedColPtn.COLUMN_PATTERN_NM;
            if (registWindow.ShowDialog() == true)
            {
                this.selectedColPtn.COLUMN_PATTERN_NM = registWindow.PtrName;
            }
        }

        /// <summary>
        /// 列パターン削除ボタンクリック時
        /// </summary>
        private async void delete_Click(object sender, RoutedEventArgs e)
        {
            // Tells the opening window that patterns changed and it should reload.
            this.RefleshFlg = true;
            //削除用パラメータ作成
            WsDispColPatternInf wsPrm = new WsDispColPatternInf();
            // A copy of the combo list without the selected item; SelectedIndex is expected to
            // point at selectedColPtn.
            var tmpList = ((IEnumerable<UdtIOColumnPattern>)this.pattern.ItemsSource).ToList();
            tmpList.RemoveAt(this.pattern.SelectedIndex);

            // The remaining patterns are renumbered without gaps. For example, with DISP_NO 0, 1,
            // 2 and index 1 deleted, the two left get 0 and 1.
            int dispNo = 0;
            foreach (var tmp in tmpList)
            {
                tmp.DISP_NO = dispNo;
                dispNo++;
            }
            // The deleted pattern goes back into the request marked DELETE, so one
            // UpdateColPattern call both renumbers the others and removes it.
            this.selectedColPtn.UPDATE_CD = SystemConstant.UpdateProcessPattern.DELETE;
            tmpList.Add(this.selectedColPtn);
            wsPrm.ColPatternList = tmpList;
            // Empty detail and header lists are sent, so this request changes only pattern rows.
            wsPrm.ColPatternDetailList = new ObservableCollection<UdtIOColumnPatternDetail>();
            wsPrm.ColPatternHeaderList = new List<UdtIOColumnPatternHeader>();

            //列パターン更新
            if (await this.updateData() != CommonConstant.RESULT.OK)
            {
                MessageBox.Show(Message.EZ999_006
                    , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            var esClient = EsHttpClient.Instance;
            var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/UpdateColPattern", wsPrm);
            if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.NG)
            {
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            //列パターンリスト作成
            await this.setColPatternAsync();
        }

        /// <summary>
        /// 検索文字入力キー押下時
        /// </summary>
        private void word_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in the search box searches just like the search button.
            if (e.Key == Key.Return)
            {
                this.searchWord();
            }
        }

        /// <summary>
        /// 検索ボタンクリック時
        /// </summary>
        private void search_Click(object sender, RoutedEventArgs e)
        {
            this.searchWord();
        }

        /// <summary>
        /// 一括保存ボタンクリック時
        /// </summary>
        private async void save_Click(object sender, RoutedEventArgs e)
        {
            // The details are reloaded from the service after the save, even when the save failed.
            if (await this.updateData() != CommonConstant.RESULT.OK)
            {
                MessageBox.Show(Message.EZ999_006
                    , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }

            await this.ptnSelectionChanged();
        }

        /// <summary>
        /// OKボタンクリック時
        /// </summary>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // The window only closes when the save succeeded; on failure it stays open with the
            // edits still in place.
            if (await this.updateData() == CommonConstant.RESULT.OK)
            {
                this.Close();
            }
            else
            {
                MessageBox.Show(Message.EZ999_006
                    , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// キャンセルボタンクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling updateData, so unsaved edits are dropped.
            this.Close();
        }

        /// <summary>
        /// Rebuilds the keisan dropdown for the current mode, loads the pattern list for this
        /// screen, hooks each pattern, selects one and sets whether delete is allowed. Returns
        /// false after a message if the service reports NG.
        /// </summary>
        private async Task<bool> setColPatternAsync()
        {
            //計算パターン用ドロップダウンリスト作成
            var keisanPatternRet = new UdtMstKeisanPattern();
            // A new CellType is created each time so the dropdown matches the current mode. Its
            // display and value paths are derived from the KEISAN_PATTERN_NM and KEISAN_PATTERN_NO
            // property names.
            this.keisanPtn.CellType = new ComboBoxCellType()
            {
                ItemsSource = this.keisanPtnList.Where(keisan => keisan.UCHI_MEI_KBN == (int?)this.mode.SelectedValue).ToList(),
                ContentPath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => keisanPatternRet.KEISAN_PATTERN_NM),
                SelectedValuePath = SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => keisanPatternRet.KEISAN_PATTERN_NO)
            };

            var esClient = EsHttpClient.Instance;
            var wsPrm = new WsDispColPatternPrm();

            wsPrm.LoginId = ((App)System.Windows.Application.Current).loginInfo.userId;
            switch (this.dType)
            {
                case DispType.PROJECT_PATTERN:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C010_010;
                    // A null GamenModeKbn asks for the patterns of every mode on the view-only
                    // screens.
                    wsPrm.GamenModeKbn = null;
                    break;
                case DispType.INPUT_PATTERN:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_E010_010;
                    // -1 marks that reload has already used the constructor's mode, so the combo
                    // value applies from then on.
                    if (this.gamenModeKbn != -1)
                    {
                        wsPrm.GamenModeKbn = this.gamenModeKbn;
                    }
                    else
                    {
                        wsPrm.GamenModeKbn = (int?)this.mode.SelectedValue;
                    }                    
                    break;
                case DispType.GAIYO_BUNSEKI_HIKAKU:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C150_010;
                    wsPrm.GamenModeKbn = null;
                    break;
            }

            var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/GetColPattern", wsPrm);
            if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.X030_GET_COL_PATTERN.NG)
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //コンボボックスに列パターン設定
            var retortList = ServiceUtility.GetResponseObject<IEnumerable<UdtIOColumnPattern>>(response);
            // The combo binds the service result directly, and delete_Click and getNewColPattern
            // later cast this ItemsSource back to a pattern sequence.
            this.pattern.ItemsSource = retortList;

            foreach (var tmp in retortList)
            {
                // Patterns are marked UPDATE and hooked so that renames or other edits set the
                // update flag.
                tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                tmp.PropertyChanged += propertyChanged;
            }

            // The requested pattern is selected once and cleared, so later reloads select the
            // first pattern instead.
            if (this.patternNo != null)
            {
                this.pattern.SelectedValue = this.patternNo;
                this.patternNo = null;
            }
            else
            {
                this.pattern.SelectedIndex = 0;
            }
   
            //物件概要・分析比較表　追加
            if (retortList.Count() == 1 || this.dType == DispType.PROJECT_PATTERN || this.dType == DispType.GAIYO_BUNSEKI_HIKAKU)
            {
                this.delete.IsEnabled = false;
            }
            else
            {
                this.delete.IsEnabled = true;
            }

            return true;
        }

        /// <summary>
        /// Builds a new pattern named ptrName that copies the current columns, saves it through
        /// updateData, reloads the combo and selects the last item. Returns false only if the save
        /// fails.
        /// </summary>
        private async Task<bool> getNewColPattern(string ptrName)
        {
            var wsPrm = new WsDispColPatternPrm();
            switch (this.dType)
            {
                case DispType.PROJECT_PATTERN:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C010_010;
                    wsPrm.GamenModeKbn = null;
                    break;
                case DispType.INPUT_PATTERN:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_E010_010;
                    wsPrm.GamenModeKbn = (int?)this.mode.SelectedValue;
                    break;
                case DispType.GAIYO_BUNSEKI_HIKAKU:
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_C150_010;
                    wsPrm.GamenModeKbn = null;
                    break;
            }

            // No pattern number is sent for a new pattern.
            wsPrm.ColPtnNo = null;

            //新規列パターン作成
            this.selectedColPtn = new UdtIOColumnPattern();
            // The pattern and its copied rows all carry COLUMN_PATTERN_NO -1 and UPDATE_CD INSERT,
            // so the service inserts them together.
            this.selectedColPtn.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
            this.selectedColPtn.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
            this.selectedColPtn.GAMEN_ID = wsPrm.GamenId;
            this.selectedColPtn.GAMEN_MODE_KBN = wsPrm.GamenModeKbn;
            this.selectedColPtn.COLUMN_PATTERN_NO = -1;
            this.selectedColPtn.COLUMN_PATTERN_NM = ptrName;
            // The new pattern goes after the existing ones, for example DISP_NO 0,1,2 gives 3. An
            // empty combo gives 1.
            this.selectedColPtn.DISP_NO = ((IEnumerable<UdtIOColumnPattern>)this.pattern.ItemsSource).Select(x => x.DISP_NO).DefaultIfEmpty().Max() + 1;

            //列パターン明細作成
            // With no pattern yet, none was selected, and the new pattern starts with no columns.
            this.selectedDetail = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.selectedDetail) ?? new ObservableCollection<UdtIOColumnPatternDetail>();
            // Each copied row is re-tagged for the new pattern and current user; because they are
            // copies, the rows of the previous pattern are left unchanged.
            foreach (var tmp in this.selectedDetail)
            {
                tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
                tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                tmp.GAMEN_ID = wsPrm.GamenId;
                tmp.GAMEN_MODE_KBN = wsPrm.GamenModeKbn;
                tmp.COLUMN_PATTERN_NO = -1;
            }

            //列パターン名称作成
            this.selectedColHeader = new List<UdtIOColumnPatternHeader>();

            //列パターン更新
            if (await this.updateData() != CommonConstant.RESULT.OK)
            {
                MessageBox.Show(Message.EZ999_006
                    , Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            //列パターンリスト作成
            await this.setColPatternAsync();

            //選択index調整
            this.pattern.SelectedIndex = ((IEnumerable<UdtIOColumnPattern>)this.pattern.ItemsSource).Count() - 1;
            return true;
        }

        /// <summary>
        /// Saves the current pattern, its detail rows in display order and its header rows in one
        /// UpdateColPattern request. Returns NG and sets the update flag again if the service
        /// reports NG.
        /// </summary>
        protected override async Task<CommonConstant.RESULT> updateData()
        {
            // Set before the request, so the opening window is told to reload even when the save
            // fails.
            this.RefleshFlg = true;
            var result = CommonConstant.RESULT.OK;
            var esClient = EsHttpClient.Instance;
            WsDispColPatternInf wsPrm = new WsDispColPatternInf();
            //列パターン作成
            var tmpList = new List<UdtIOColumnPattern>();
            // One pattern per request: selectedColPtn, whatever its UPDATE_CD is.
            tmpList.Add(this.selectedColPtn);
            wsPrm.ColPatternList = tmpList;

            // The first numbering records the collection order, which includes rows moved in the
            // grid.
            int dispNo = 0;
            foreach (var tmp in this.selectedDetail)
            {
                tmp.DISP_NO = dispNo;
                dispNo++;
            }
            //非表示フラグ、表示順で並び替え
            wsPrm.ColPatternDetailList = this.selectedDetail.OrderBy(item => item.COL_HIDDEN_FLG).ThenBy(item => item.DISP_NO);

            //表示順、カーソル順の再設定
            dispNo = 0;
            // The sorted query is lazy. Enumerating it here and again when the request is sent
            // re-sorts the rows, and gives the same order because the new numbers follow that
            // order.
            foreach (var tmp in wsPrm.ColPatternDetailList)
            {
                tmp.DISP_NO = dispNo;
                // Rows with a cursor position get the same number as their display position; rows
                // without one keep null.
                if (tmp.CURSOR_JUN_NO != null)
                {
                    tmp.CURSOR_JUN_NO = dispNo;
                }
                dispNo++;
            }

            // Header rows go unchanged; in TOKKA mode this is the filtered query.
            wsPrm.ColPatternHeaderList = this.selectedColHeader;

            // The flag is cleared before the request; a failed save sets it again.
            this.SetUpdateFlg(false);
            var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/UpdateColPattern", wsPrm);
            if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), ServiceUtility.GetStatus(response))
                == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.NG)
            {
                // Setting the flag again makes the next mode, pattern or delete action retry this
                // save.
                this.SetUpdateFlg(true);
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                result = CommonConstant.RESULT.NG;
            }
            return result;
        }

        /// <summary>
        /// 文字検索
        /// </summary>
        private void searchWord()
        {
            // Searches whichever grid's tab is showing; the display-list tab picks dispList and
            // anything else picks nameList.
            GcSpreadGrid grid = null;
            if (this.disp.IsSelected)
            {
                grid = this.dispList;
            }
            else
            {
                grid = this.nameList;
            }

            if (grid.RowCount == 0)
            {
                return;
            }

            // The search runs forward from the cell after the active one, row by row to the end,
            // then wraps to the top and stops at the active cell. For example, from (2,1) in a
            // 3-column grid it checks (2,2), then rows 3 onward, then rows 0 and 1, then (2,0).
            int startRow = grid.ActiveRowIndex;
            int startColumn = grid.ActiveColumnIndex;
            for (int r = startRow; r < grid.RowCount; r++)
            {
                int c = 0;
                if (r == startRow)
                {
                    c = startColumn + 1;
                }
                else
                {
                    c = 0;
                }

                for (; c < grid.ColumnCount; c++)
                {
                    // Empty cells are skipped. Contains is an ordinal, case-sensitive match, and
                    // an empty search word matches the first non-null cell.
                    if (grid.Rows[r].Cells[c].Value != null)
                    {
                        string text = grid.Rows[r].Cells[c].Value.ToString();

                        if (text.Contains(this.word.Text))
                        {
                            // The cell is set again after moving to the row end, so the found cell
                            // ends up as the active cell.
                            grid.ActiveCellPosition = new CellPosition(r, c);
                            grid.NavigationCommands.MoveToLastInCurrentRow.Execute(null); // 行の末尾へ移動
                            grid.ActiveCellPosition = new CellPosition(r, c);
                            return;
                        }
                    }
                }

            }

            // The second pass covers the part of the grid before the start cell; the start cell
            // itself is checked only when its column is below startColumn, so the active cell is
            // never matched.
            for (int r = 0; r <= startRow; r++)
            {
                int c = 0;
                if (r == startRow)
                {
                    c = startColumn;
                }
                else
                {
                    // Rows before the start row are searched across every column.
                    c = grid.ColumnCount;
                }

                for (int i = 0; i < c; i++)
                {
                    if (grid.Rows[r].Cells[i].Value != null)
                    {
                        string text = grid.Rows[r].Cells[i].Value.ToString();

                        if (text.Contains(this.word.Text))
                        {
                            grid.ActiveCellPosition = new CellPosition(r, i);
                            // The same set, move, set order as the forward pass, here moving to
                            // the row's first cell instead of its last.
                            grid.NavigationCommands.MoveToFirstInCurrentRow.Execute(null); // 行の先頭へ移動
                            grid.ActiveCellPosition = new CellPosition(r, i);
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 表示列リスト列追加イベント
        /// ※移動用
        /// </summary>
        private void dispList_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Only single-row moves are mirrored. Move keeps selectedDetail in the grid's order,
            // which updateData uses for DISP_NO.
            if (e.Action == CollectionChangedAction.Move && e.Count == 1)
            {
                //行の移動をソースに反映
                this.selectedDetail.Move(e.OldStartingIndex, e.NewStartingIndex);
                this.SetUpdateFlg(true);
            }
        }

        /// <summary>
        /// 更新フラグセット
        /// </summary>
        private void setUpdateFlg()
        {
            // Any edit of a hooked item ends up here and marks the window as changed.
            this.SetUpdateFlg(true);
        }

        /// <summary>
        /// プロパティ変更時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void propertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Header and pattern items only set the flag; detail rows get extra handling for
            // keisan changes.
            if (sender is UdtIOColumnPatternDetail)
            {
                UdtIOColumnPatternDetail obj = (UdtIOColumnPatternDetail)sender;
                //計算パターン変更時は列名称を更新
                if (SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => obj.KEISAN_PATTERN_NO) == e.PropertyName)
                {
                    // Looks up the master entry for the current mode and the chosen
                    // KEISAN_PATTERN_NO, and copies its name into the column header name.
                    var keisan = this.keisanPtnList.Where(tmp => tmp.UCHI_MEI_KBN == (int?)this.mode.SelectedValue
                                                         && tmp.KEISAN_PATTERN_NO == obj.KEISAN_PATTERN_NO).FirstOrDefault();
                    obj.COL_HEADER_NM = keisan.KEISAN_PATTERN_NM;
                }
            }
            this.setUpdateFlg();
        }

        /// <summary>
        ///列パターンインポートボタンクリック時
        /// </summary>
        private async void import_Click(object sender, RoutedEventArgs e)
        {
            // Import only starts after a file is chosen; cancelling the dialog does nothing.
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Title = Display.DLG_IMPORT;
            ofd.Filter = FILTER_STRING;
            if (ofd.ShowDialog() != true)
            {
                return;
            }

            DirectoryInfo unzipPath = null;

            try
            {
                // The window is disabled and shows a wait cursor while files and service calls
                // run.
                this.IsEnabled = false;
                Mouse.OverrideCursor = Cursors.Wait;

                // Files are unpacked into a fresh temp directory that the finally block deletes.
                unzipPath = FileUtility.CreateTempDirectory();
                if (unzipPath == null)
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //zip解凍
                if (!FileUtility.UnzipFile(new FileInfo(ofd.FileName), unzipPath))
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //列パターン取得
                var colPatternFile = new FileInfo(Path.Combine(unzipPath.FullName, EXP_COL_PTN_NAME +".xml"));
                IEnumerable<UdtIOColumnPattern> colPattern;
                if (colPatternFile.Exists)
                {
                    colPattern = readFile<UdtIOColumnPattern>(colPatternFile);
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //行名称取得
                var colHeaderFile = new FileInfo(Path.Combine(unzipPath.FullName, EXP_COL_HEADER_NAME +".xml"));
                IEnumerable<UdtIOColumnPatternHeader> colHeader;
                if (colHeaderFile.Exists)
                {
                    colHeader = readFile<UdtIOColumnPatternHeader>(colHeaderFile);
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                //表示明細リスト取得
                var colPtnDetailFile = new FileInfo(Path.Combine(unzipPath.FullName, EXP_COL_PTN_DETAIL_NAME +".xml"));
                IEnumerable<UdtIOColumnPatternDetail> colPtnDetail;
                if (colPtnDetailFile.Exists)
                {
                    colPtnDetail = readFile<UdtIOColumnPatternDetail>(colPtnDetailFile);
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //計算パターンリスト取得
                var keisanPtnFile = new FileInfo(Path.Combine(unzipPath.FullName, EXP_KEISAN_PTN_NAME +".xml"));
                IList<UdtMstKeisanPattern> keisanPtn;
                if (keisanPtnFile.Exists)
                {
                    // Copied into a list so the current master rows can be appended.
                    keisanPtn = new List<UdtMstKeisanPattern>(readFile<UdtMstKeisanPattern>(keisanPtnFile));
                }
                else
                {
                    MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                // Every current master row is appended marked DELETE next to the file's rows,
                // which export_Click wrote with INSERT. The master write therefore asks for both
                // the inserts and the deletes.
                var deletePtn = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.keisanPtnList);
                foreach (var tmp in deletePtn)
                {
                    tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.DELETE;
                    keisanPtn.Add(tmp);
                }

                //登録データの取得
                string colPtnType = string.Empty;
                // Picks the marker the archive must contain for this screen. For example, the
                // input screen in mode 1 needs M, so an archive exported from mode 0 with U is
                // rejected.
                switch (this.dType)
                {
                    case DispType.PROJECT_PATTERN:
                        colPtnType = EXP_TYPE_PJ;
                        break;
                    case DispType.INPUT_PATTERN:
                        if ((int)this.mode.SelectedValue == 0)
                        {
                            colPtnType = EXP_TYPE_UCHI;
                        }
                        else
                        {
                            colPtnType = EXP_TYPE_MEI;
                        }
                        break;
                    case DispType.GAIYO_BUNSEKI_HIKAKU:
                        colPtnType = EXP_TYPE_BH;
                        break;
                }

                var typeFile = new FileInfo(Path.Combine(unzipPath.FullName, colPtnType));
                if (!typeFile.Exists)
                {
                    MessageBox.Show(Message.EX030_001, Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                var esClient = EsHttpClient.Instance;

                //入力画面の場合は表示順を既存の列パターン数に設定する
                if (this.dType == DispType.INPUT_PATTERN)
                {
                    WsDispColPatternPrm wsPrm = new WsDispColPatternPrm();
                    wsPrm.LoginId = ((App)System.Windows.Application.Current).loginInfo.userId;
                    wsPrm.GamenId = WindowIdConstant.WINDOW_ID_E010_010;
                    wsPrm.GamenModeKbn = (int?)this.mode.SelectedValue;
                    var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/GetColPattern", wsPrm);

                    if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), ServiceUtility.GetStatus(response))
                        == ServiceStatusConstant.X030_GET_COL_PATTERN.NG)
                    {
                        MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    var resultPattern = ServiceUtility.GetResponseObject<IEnumerable<UdtIOColumnPattern>>(response);

                    foreach (var tmp in colPattern)
                    {
                        tmp.DISP_NO = resultPattern.Count();
                    }
                }

                // The view-only screens overwrite their existing pattern instead of adding one:
                // the imported pattern and detail rows take the first existing pattern's number.
                if (this.dType == DispType.PROJECT_PATTERN || this.dType == DispType.GAIYO_BUNSEKI_HIKAKU)
                {
                    //既存の列パターン番号に置き換えて更新する
                    WsDispColPatternPrm wsPrm = new WsDispColPatternPrm();
                    wsPrm.LoginId = ((App)System.Windows.Application.Current).loginInfo.userId;
                    wsPrm.GamenId = this.dType == DispType.PROJECT_PATTERN ? WindowIdConstant.WINDOW_ID_C010_010 : WindowIdConstant.WINDOW_ID_C150_010;
                    // The project screen asks with the imported pattern's own mode; the overview
                    // screen always asks with 0.
                    wsPrm.GamenModeKbn = this.dType == DispType.PROJECT_PATTERN ? colPattern.First().GAMEN_MODE_KBN : 0;
                    var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/GetColPattern", wsPrm);

                    if ((ServiceStatusConstant.X030_GET_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_GET_COL_PATTERN), ServiceUtility.GetStatus(response))
                        == ServiceStatusConstant.X030_GET_COL_PATTERN.NG)
                    {
                        MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    var resultPattern = ServiceUtility.GetResponseObject<IEnumerable<UdtIOColumnPattern>>(response);

                    WsDispColPatternInf updateparam = new WsDispColPatternInf();
                    foreach (var tmp in colPattern)
                    {
                        // All imported rows are written under the current user rather than the
                        // exporting one.
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                        tmp.COLUMN_PATTERN_NO = resultPattern.First().COLUMN_PATTERN_NO;
                    }
                    foreach (var tmp in colHeader)
                    {
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                    }

                    foreach (var tmp in colPtnDetail)
                    {
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                        tmp.COLUMN_PATTERN_NO = resultPattern.First().COLUMN_PATTERN_NO;
                    }
                    updateparam.ColPatternList = colPattern;
                    updateparam.ColPatternHeaderList = colHeader;
                    updateparam.ColPatternDetailList = colPtnDetail;

                    //計算パターンマスタ登録
                    response = await esClient.SendRequestAsync(this, @"E016_MstKeisanPattern.svc/WriteMstKeisanPattern", keisanPtn);
                    if ((ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN), ServiceUtility.GetStatus(response))
                        == ServiceStatusConstant.E016_WRITE_KEISAN_PATTERN.NG)
                    {
                        MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    //列パターン更新
                    response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/UpdateColPattern", updateparam);
                    if ((ServiceStatusConstant.X030_UPDATE_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_UPDATE_COL_PATTERN), ServiceUtility.GetStatus(response))
                        == ServiceStatusConstant.X030_UPDATE_COL_PATTERN.NG)
                    {
                        MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }
                }
                else
                {
                    //入力画面用
                    WsDispColPatternInf wsPrm = new WsDispColPatternInf();
                    foreach (var tmp in colPattern)
                    {
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                    }
                    foreach (var tmp in colHeader)
                    {
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                    }
                    foreach (var tmp in colPtnDetail)
                    {
                        tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
                    }
                    wsPrm.ColPatternList = colPattern;
                    wsPrm.ColPatternHeaderList = colHeader;
                    wsPrm.ColPatternDetailList = colPtnDetail;
                    wsPrm.KeisanPatternList = keisanPtn;

                    var response = await esClient.SendRequestAsync(this, @"X030_DispColPattern.svc/ImportColPattern", wsPrm);

                    if ((ServiceStatusConstant.X030_IMPORT_COL_PATTERN)Enum.Parse(typeof(ServiceStatusConstant.X030_IMPORT_COL_PATTERN), ServiceUtility.GetStatus(response))
                        == ServiceStatusConstant.X030_IMPORT_COL_PATTERN.NG)
                    {
                        MessageBox.Show(Message.EC062_001, Display.DLG_ERROR,
                            MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                }

                MessageBox.Show(Message.IC062_001, Display.DLG_IMPORT, MessageBoxButton.OK, MessageBoxImage.Information);

                //再読み込み
                this.RefleshFlg = true;
                if (!await this.reload())
                {
                    this.Close();
                }

                // For the input screen the mode combo is set back to the imported mode, and its
                // patterns and details are reloaded.
                switch (colPtnType)
                {
                    case EXP_TYPE_UCHI:
                        this.mode.SelectedValue = 0;
                        await this.setColPatternAsync();
                        await this.ptnSelectionChanged();
                        break;
                    case EXP_TYPE_MEI:
                        this.mode.SelectedValue = 1;
                        await this.setColPatternAsync();
                        await this.ptnSelectionChanged();
                        break;
                }
            }
            finally
            {
                // The temp directory is deleted and delete errors are ignored. The window is
                // re-enabled and the cursor reset only inside this check, so they happen only when
                // a temp directory was created.
                if (unzipPath != null)
                {
                    try
                    {
                        unzipPath.Delete(true);
                    }
                    catch
                    { }
                    this.IsEnabled = true;
                    Mouse.OverrideCursor = null;
                }
            }
        }


        /// <summary>
        /// 列パターンエクスポートボタンクリック時
        /// </summary>
        private void export_Click(object sender, RoutedEventArgs e)
        {
            //ファイル保存
            string prefix = string.Empty;

            // On the input screen the suggested file name starts with the mode label. For example,
            // mode 0 and pattern "A" give TXT_UCHIWAKE + "_A".
            if (this.dType == DispType.INPUT_PATTERN)
            {
                if ((int)this.mode.SelectedValue == 0)
                {
                    prefix = Display.TXT_UCHIWAKE + "_";
                }
                else
                {
                    prefix = Display.TXT_MEISAI + "_";
                }
            }

            var sfd = new SaveFileDialog();
            sfd.FileName = prefix + this.selectedColPtn.COLUMN_PATTERN_NM;
            
            // The overview screen always suggests GAIYO_STRING as the file name.
            if (this.dType == DispType.GAIYO_BUNSEKI_HIKAKU)
            {
                sfd.FileName = GAIYO_STRING;
            }
            sfd.Title = Display.DLG_SAVE_EXPORT_FILE;
            sfd.Filter = FILTER_STRING;
            if (sfd.ShowDialog() != true)
            {
                return;
            }

            //ディープコピー
            var colPattern = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.selectedColPtn);
            var colHeader = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.selectedColHeader);
            var colPtnDetail = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.selectedDetail);
            var keisanPtn = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(this.keisanPtnList);

            //更新区分の設定
            string exportType = string.Empty;
            // Input-screen patterns and rows are exported with INSERT. The view-only screens write
            // the value of EXP_TYPE_UCHI into UPDATE_CD.
            switch (dType)
            {
                case DispType.PROJECT_PATTERN:
                case DispType.GAIYO_BUNSEKI_HIKAKU:
                    exportType = EXP_TYPE_UCHI;
                    break;
                case DispType.INPUT_PATTERN:
                    exportType = SystemConstant.UpdateProcessPattern.INSERT;
                    break;
            }

            //列パターン
            colPattern.UPDATE_CD = exportType;
            colPattern.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
            //明細名称
            foreach (var tmp in colHeader)
            {
                // Header rows are always exported with UPDATE.
                tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.UPDATE;
                tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
            }

            //表示列リスト
            foreach (var tmp in colPtnDetail)
            {
                tmp.UPDATE_CD = exportType;
                tmp.LOGIN_ID = ((App)System.Windows.Application.Current).loginInfo.userId;
            }

            //計算パターン全行
            foreach (var tmp in keisanPtn)
            {
                // Master rows are exported with INSERT; import pairs them with DELETE copies of
                // the importing side's master.
                tmp.UPDATE_CD = SystemConstant.UpdateProcessPattern.INSERT;
            }


            DirectoryInfo unzipPath = null;

            try
            {
                unzipPath = FileUtility.CreateTempDirectory();
                if (unzipPath == null)
                {
                    MessageBox.Show(Message.EC061_001,
                                        Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
                //ZIPファイルの下のフォルダが列パターンフォルダ
                DirectoryInfo colPatternPath = new DirectoryInfo(Path.Combine(unzipPath.FullName, this.selectedColPtn.COLUMN_PATTERN_NM));
                try
                {
                    colPatternPath.Create();
                }
                catch
                {
                    MessageBox.Show(Message.EC061_001,
                                        Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);

                    return;
                }

                //列パターン
                DataObjectUtility.SaveXmlFile<UdtIOColumnPattern>(colPatternPath.FullName, EXP_COL_PTN_NAME, new[] { colPattern });
                //行名称
                DataObjectUtility.SaveXmlFile<UdtIOColumnPatternHeader>(colPatternPath.FullName, EXP_COL_HEADER_NAME, colHeader);
                //表示列リスト
                DataObjectUtility.SaveXmlFile<UdtIOColumnPatternDetail>(colPatternPath.FullName, EXP_COL_PTN_DETAIL_NAME, colPtnDetail);
                //計算パターン全行
                DataObjectUtility.SaveXmlFile<UdtMstKeisanPattern>(colPatternPath.FullName, EXP_KEISAN_PTN_NAME, keisanPtn);

                // The marker is chosen the same way import chooses the one it expects, so an
                // archive only imports into the same screen and mode.
                string text = string.Empty;
                switch (dType)
                {
                    case DispType.PROJECT_PATTERN:
                        text = EXP_TYPE_PJ;
                        break;
                    case DispType.INPUT_PATTERN:
                        if ((int)this.mode.SelectedValue == 0)
                        {
                            text = EXP_TYPE_UCHI;
                        }
                        else
                        {
                            text = EXP_TYPE_MEI;
                        }
                        break;
                    //物件概要
                    case DispType.GAIYO_BUNSEKI_HIKAKU:
                        text = EXP_TYPE_BH;
                        break;
                }
                //種別ファイルを作成
                var tmpFile = new FileInfo(Path.Combine(colPatternPath.FullName, text));
                // An empty marker file; Create returns an open stream, which is closed at once.
                tmpFile.Create().Close();

                //列パターンフォルダを圧縮
                var exportFile = new FileInfo(Path.Combine(unzipPath.FullName, sfd.SafeFileName));
                if (FileUtility.ZipDirectory(colPatternPath, exportFile))
                {

                    try
                    {
                        exportFile.CopyTo(sfd.FileName, true);
                    }
                    catch
                    {
                        MessageBox.Show(Message.EC061_001,
                                            Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return;
                    }

                    MessageBox.Show(Message.IC061_001,
                                        Display.DLG_EXPORT, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    MessageBox.Show(Message.EC061_001,
                                        Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }

            }
            finally
            {
                // The temp directory and the zip built inside it are removed, and delete errors
                // are ignored.
                if (unzipPath != null)
                {
                    try
                    {
                        unzipPath.Delete(true);
                    }
                    catch
                    { }
                }
            }
        }

        /// <summary>
        /// The generic parameter is named Type, so typeof(List&lt;Type&gt;) means a list of the
        /// requested element type. The file is read as UTF-8, and XmlReader throws if the file
        /// contains a DTD. Deserialization finishes before the using blocks close the readers; the
        /// as cast gives null if the result is not that sequence type.
        /// </summary>
        private IEnumerable<Type> readFile<Type>(FileInfo xmlFile)
        {
            //XML読み込み
            var serializer = new XmlSerializer(typeof(List<Type>));
            var settings = new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null };
            using (StreamReader sr = new StreamReader(xmlFile.FullName, System.Text.Encoding.UTF8))
            using (var reader = System.Xml.XmlReader.Create(sr, settings))
            {
                return serializer.Deserialize(reader) as IEnumerable<Type>;
            }        
        }
    }
}
