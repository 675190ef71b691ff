/*
 * Shows one estimate detail row and its per-category hierarchy rows in two GrapeCity spread grids
 * inside a modal WPF window, and writes edited hierarchy rows back to the E010_Mitsumori service.
 * Callers await ShowDialog(udtMeisai, meisaiList), which builds the header dictionary, lays out
 * and fills the upper grid, fetches the hierarchy rows with GetKamokubetsuMeisaiDetailList, and
 * only then opens the window. Assigning DetailList subscribes to PropertyChanged on every row, so
 * an edit marks that row with UPDATE_CD "U" and recomputes the upper grid's quantity for the row's
 * category. On OK, only rows whose UPDATE_CD is set are sent to WriteKamokubetsuMeisaiDetail, and
 * IsUpdateSuccess tells the caller whether a write succeeded. Both grids add a quantity column and
 * a unit column for each MototeiList entry whose CATEGORY_NO is not 2.
 */
#region 名前空間のインポート
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Threading.Tasks;
using System.ComponentModel;
using System.Collections.ObjectModel;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using System.Collections;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_240_InputKamokubetsuDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_240_InputKamokubetsuDetail : KXamRibbonWindow
    {
        /// <summary>
        /// スプレッドのカラム名になるプロパティ親の名前
        /// </summary>
        private const string COL_NAME_KEY_1 = "VmKamokubetsuKeyView";

        /// <summary>
        /// スプレッドのカラム名になるプロパティ子の名前
        /// </summary>
        private const string COL_NAME_KEY_2 = "KAISO_NM";

        #region プロパティ

        /// <summary>
        /// 見積書入力画面
        /// </summary>
        public E010_MitsumoriPanel Panel { get; set; }

        /// <summary>
        /// 明細情報
        /// </summary>
        public UdtKamokubetsuMeisaiListRet UdtMeisai { get; set; }

        /// <summary>
        /// 明細情報
        /// </summary>
        public IEnumerable<UdtKamokubetsuMeisaiListRet> MeisaiList { get; set; }

        /// <summary>
        /// 明細情報View
        /// </summary>
        public ObservableCollection<VmKamokubetsuKeyView> MeisaiView { get; set; }

        /// <summary>
        /// 明細階層情報
        /// </summary>
        private IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> _DetailList;
        /// <summary>
        /// Owns the event subscriptions of the hierarchy rows: the setter moves the PropertyChanged
        /// handler from the old rows to the new ones, so the upper grid's totals follow only the
        /// rows currently shown.
        /// </summary>
        public IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> DetailList
        {
            get
            {
                return _DetailList;
            }
            set
            {
                // Comparison is by reference, so assigning the same collection again does nothing
                // and handlers are never attached twice to the same rows.
                if (_DetailList != value)
                {
                    // Detaches the handler from the previous rows first; otherwise edits to
                    // discarded rows would still mark rows and rewrite the totals.
                    if (_DetailList != null)
                    {
                        foreach (UdtReadKamokubetsuMeisaiDetailListRet v in _DetailList)
                        {
                            ((SYMETEC_COMMON_LIB.DataObject.Base.KViewModelBase)v).PropertyChanged -= new PropertyChangedEventHandler(ReadKamokubetsuMeisaiDetailListRet_PropertyChanged);
                        }
                    }

                    _DetailList = value;

                    // Each element is cast to KViewModelBase to reach PropertyChanged, so every
                    // row must derive from it or the cast throws InvalidCastException.
                    foreach (UdtReadKamokubetsuMeisaiDetailListRet v in _DetailList)
                    {
                        ((SYMETEC_COMMON_LIB.DataObject.Base.KViewModelBase)v).PropertyChanged += new PropertyChangedEventHandler(ReadKamokubetsuMeisaiDetailListRet_PropertyChanged);
                    }
                }
            }
        }

        /// <summary>
        /// Runs for every property change of any hierarchy row, keeps the row's update mark set and
        /// refreshes the upper grid's quantity for that row's category.
        /// </summary>
        private void ReadKamokubetsuMeisaiDetailListRet_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtReadKamokubetsuMeisaiDetailListRet udtDetail = (UdtReadKamokubetsuMeisaiDetailListRet)sender;
            // Changes to UPDATE_CD itself are ignored, so the assignment below, if it raises
            // PropertyChanged, does not trigger another summing pass.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD))
            {
                return;
            }

            //親明細入力済カウント
            udtDetail.UPDATE_CD = "U";

            // Sums quantity times multiple over all hierarchy rows of the same category, across
            // every MEISAI_NO; e.g. rows with MEISAI_SU 3, BAISU 2 and MEISAI_SU 5, BAISU 1 give
            // 3*2 + 5*1 = 11.
            decimal meisaiSu = DetailList.Where(A => A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN).Select(A => Panel.MitsumoriCalc.CnvDec(A.MEISAI_SU) * Panel.MitsumoriCalc.CnvDec(A.BAISU)).Sum();
            // The upper grid always holds a single row, whose KamokubetuMeisai dictionary is keyed
            // by MOTO_TEI_KBN; a category missing from MeisaiList throws KeyNotFoundException
            // here.
            MeisaiView.ElementAt(0).KamokubetuMeisai[udtDetail.MOTO_TEI_KBN.Value].MEISAI_SU = meisaiSu;
        }

        /// <summary>
        /// 明細階層情報View
        /// </summary>
        public ObservableCollection<VmKamokubetsuDetailView> DetailView { get; set; }

        /// <summary>
        /// 項目別見積情報一覧列ヘッダ表示名マスタ
        /// </summary>
        private Dictionary<string, UdtIOColumnPatternHeader> colHeaderDic { get;set; }

        /// <summary>
        /// 明細階層更新成功フラグ
        /// </summary> 
        public bool IsUpdateSuccess { get; set; }

        #endregion

        /// <summary>
        /// 数値表示形式
        /// </summary>
        private String NUM_FORMAT = "###,###,###,##0.####,,,-,";

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="panel">見積書入力画面</param>
        public E010_240_InputKamokubetsuDetail(E010_MitsumoriPanel panel)
        {
            // コンポーネントの初期化
            InitializeComponent();

            // Stays false until closingActionAsync completes a successful write, so closing or an
            // OK without changes leaves it false.
            IsUpdateSuccess = false;

            //見積書入力画面セット
            Panel = panel;

            //見積明細行の内容が変更されたらイベント発火
            this.meisaiSpread.RowCollectionChanged += new EventHandler<GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs>(meisaiSpread_RowCollectionChanged);
            // Reformats the number editor's text when editing starts in the hierarchy grid.
            this.detailSpread.EditElementShowing += new EventHandler<GrapeCity.Windows.SpreadGrid.EditElementShowingEventArgs>(detailSpread_EditElementShowing);

            //参照専用の場合
            if (Panel.IsReadOnly || !Panel.IsKamokuHaitaOn)
            {
                // When the panel is read-only or IsKamokuHaitaOn is off, both grids are locked and
                // the OK button is hidden, so no write can be sent from this window.
                meisaiSpread.Locked = true;
                detailSpread.Locked = true;
                btnUpdate.Visibility = Visibility.Hidden;
            }
            else
            {
                // The upper grid is locked in both branches; its quantities change only through
                // the sum recomputed in the row handler.
                meisaiSpread.Locked = true;

                detailSpread.Locked = false;
                btnUpdate.Visibility = Visibility.Visible;
            }

            // The same embedded font family is applied to both grids.
            System.Windows.Media.FontFamily ff = Utility.GaijiFont.EmbedFontFamily(Resource.Values.MITSUMORI_SPREAD_FONT_FAMILY);
            meisaiSpread.FontFamily = ff;
            detailSpread.FontFamily = ff;
        }
        #endregion

        void detailSpread_EditElementShowing(object sender, GrapeCity.Windows.SpreadGrid.EditElementShowingEventArgs e)
        {
            // Only number editors are reformatted; other editors keep their default text.
            var editor = e.EditElement as GrapeCity.Windows.SpreadGrid.Editors.NumberEditElement;
            if (editor != null)
            {
                // A null value leaves the editor text unchanged; otherwise the format groups
                // thousands and keeps up to four decimals, e.g. 1234.5 becomes "1,234.5".
                if ((editor).Value != null)
                {
                    // 表示のための数値のフォーマット
                    (editor).Text = (editor).Value.Value.ToString("###,###,###,##0.####");
                }
            }
        }

        #region ビジネスロジック
        /// <summary>
        /// ウィンドウの文言を設定
        /// </summary>
        public override void setWindowText()
        {
            // ウィンドウタイトル
            this.Title = Resource.Display.WIN_E010_240;

            // ボタン
            this.btnUpdate.Content = Resource.Display.BTN_OK;
            // Button captions come from display resources; the OK button triggers update_Click.
            this.btnClose.Content = Resource.Display.BTN_CLOSE;
        }
        #endregion

        #region イベント

        /// <summary>
        /// ウインドウ表示時の処理
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数（未使用）</param>
        private void E010_240_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// 見積明細行が追加されたらイベント発火
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void meisaiSpread_RowCollectionChanged(object sender, GrapeCity.Windows.SpreadGrid.SpreadCollectionChangedEventArgs e)
        {
            // The cast assumes the event always comes from a KSpreadGrid.
            GC_CLIENT_CUSTOM.KSpreadGrid sender2 = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;

            switch (e.Action)
            {
                // Only Reset is handled; adds, removes and other actions are ignored.
                case GrapeCity.Windows.SpreadGrid.CollectionChangedAction.Reset:
                    //データフィルタで行数が0になったら抜ける
                    if (sender2.Rows.Count == 0)
                    {
                        // Leaves early when a filter leaves no visible rows, so no row heights are
                        // adjusted.
                        return;
                    }

                    //行数分処理を行う
                    for (int rowIndex = 0; rowIndex < MeisaiView.Count(); rowIndex++)
                    {
                        //科目区分列部分の行高さ調整処理
                        Panel.KamokuControl.RowHeightAdjust(sender2, rowIndex);
                    }
                    // The loop bound is MeisaiView's count, not the grid's row count, and the
                    // height adjustment is delegated to the panel's KamokuControl.
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// 表示
        /// </summary>
        [Obsolete("", true)]
        public new void Show()
        {
        }


        /// <summary>
        /// ダイアログを開いたまま制御を移します。
        /// </summary>
        /// <returns>ダイアログボックスが(たとえば、を使用してClickでボタンをクリックすることによってOKボタンがクリックされるように)受け入れ方法で閉鎖された場合はtrue? falseます。</returns>
        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            // The Obsolete attribute with error set makes calls to this parameterless overload
            // through this type fail to compile, forcing callers to use the overload that loads
            // data first.
            return false;
        }

        /// <summary>
        /// ダイアログを開いたまま制御を移します。
        /// </summary>
        /// <returns>ダイアログボックスが(たとえば、を使用してClickでボタンをクリックすることによってOKボタンがクリックされるように)受け入れ方法で閉鎖された場合はtrue? falseます。</returns>
        public async Task<bool?> ShowDialog(UdtKamokubetsuMeisaiListRet udtMeisai, IEnumerable<UdtKamokubetsuMeisaiListRet> meisaiList)
        {
            // UdtMeisai's MOTO_TEI_KBN later selects which category supplies each hierarchy row's
            // name.
            this.UdtMeisai = udtMeisai;
            this.MeisaiList = CommonUtility.DeepCopy(meisaiList); 

            // Keeps only screen mode 1 header names for the detail and summary name, quantity and
            // unit columns; ToDictionary throws ArgumentException if two entries share a COL_2_ID,
            // and a missing key later throws KeyNotFoundException during grid setup.
            this.colHeaderDic = Panel.ColPatternHeaderList.Where(A => A.GAMEN_MODE_KBN == 1)
                                                          .Where(A => A.COL_1_ID == "UdtIOMeisaiDetail" || A.COL_1_ID == "UdtIOMeisaiTekiyo")
                                                          .Where(A => A.COL_2_ID == "MEISAI_NM" || A.COL_2_ID == "TEKIYO_NM" || A.COL_2_ID == "MEISAI_SU" || A.COL_2_ID == "TANI_NM")
                                                          .ToList()
                                                          .ToDictionary(p=>p.COL_2_ID ,p=>p);
            
            // スプレッドの初期化
            this.setMeisaiSpread();
            // MeisaiView must be built before it is bound as the upper grid's source on the next
            // line.
            this.makeMeisaiSpreadData();

            this.meisaiSpread.ItemsSource = this.MeisaiView;

            // Columns are laid out before the fetch, so the hierarchy grid exists even though its
            // rows arrive later.
            this.setDetailSpread();

            // On a failed fetch the window is never shown and the caller gets false.
            bool ret = await getKamokubetsuDetailAsync(this.MeisaiList);
            if (!ret)
            {
                return false;
            }
            // Depends on DetailList, which the fetch has just assigned.
            this.makeMeisaiSpreadDetail();
            this.detailSpread.ItemsSource = this.DetailView;

            // Calls the base Window.ShowDialog through the cast, bypassing the hidden overloads of
            // this class.
            return ((Window)this).ShowDialog();
        }

        /// <summary>
        /// 科目別明細階層情報を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getKamokubetsuDetailAsync(IEnumerable<UdtKamokubetsuMeisaiListRet> prm)
        {
            // Sends the copied MeisaiList as the request body and expects the hierarchy rows in
            // the response.
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync<IEnumerable<UdtKamokubetsuMeisaiListRet>>(this, "E010_Mitsumori.svc/GetKamokubetsuMeisaiDetailList", prm);

            // ステータス解析
            var status = ServiceUtility.GetStatus(response);

            // HTTP応答エラー
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST.SUCCESS != (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_DETAIL_LIST), status))
            {
                // Enum.Parse throws if the status text is not a member name; a non-success member
                // shows the fetch error and returns false.
                MessageBox.Show(this, Resource.Message.EZ999_011, Resource.Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            // 戻り値の解析
            DetailList = ServiceUtility.GetResponseObject<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(response);

            // 正常終了
            return true;
        }

        /// <summary>
        /// 明細スプレッドをセットする
        /// </summary>
        private void setMeisaiSpread()
        {
            // Resets the upper grid completely, so repeated calls do not accumulate columns.
            GC_CLIENT_CUSTOM.KSpreadGrid sprd = this.meisaiSpread;
            sprd.ItemsSource = null;
            sprd.RowCount = 0;
            sprd.Columns.Clear();
            sprd.RowHeader.IsVisible = false;
            // 22 columns hold the two name columns plus room for ten category pairs.
            sprd.Columns.Add(22);
            // Two header rows: name columns span both rows, category names span their quantity and
            // unit columns in the first row, and the quantity and unit captions fill the second.
            sprd.ColumnHeader.RowCount = 2;

            // These empty instances exist only so GetPropertyName can read property names for the
            // binding paths.
            VmKamokubetsuKeyView vmView = new VmKamokubetsuKeyView();
            UdtKamokubetsuMeisaiListRet udtKamoku = new UdtKamokubetsuMeisaiListRet();

            GrapeCity.Windows.SpreadGrid.Column sgCol = null;
            string path = null;
            System.Windows.Data.Binding binding = null;

            //----基本行

            //明細名
            sgCol = sprd.Columns[0];
            // The column name is the key prefix joined to the field name with a double underscore.
            sgCol.Name = COL_NAME_KEY_1 + "__MEISAI_NM";
            path = CommonUtility.GetPropertyName(() => vmView.MeisaiName);
            binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

            sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
            sgCol.Width = 177;

            sprd.ColumnHeader[0, 0].RowSpan = 2;
            sprd.ColumnHeader[0, 0].VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Center;
            sprd.ColumnHeader[0, 0].Text = colHeaderDic["MEISAI_NM"].COL_HEADER_NM;

            //摘要名
            sgCol = sprd.Columns[1];
            sgCol.Name = COL_NAME_KEY_1 + "__TEKIYO_NM";
            path = CommonUtility.GetPropertyName(() => vmView.TekiyoName);
            binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

            sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
            sgCol.Width = 160;

            sprd.ColumnHeader[0, 1].RowSpan = 2;
            sprd.ColumnHeader[0, 1].VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Center;
            sprd.ColumnHeader[0, 1].Text = colHeaderDic["TEKIYO_NM"].COL_HEADER_NM;


            //----基本行ここまで

            //----拡張行

            int iCol = 2;
            // Categories with CATEGORY_NO 2 get no columns; the order of MototeiList decides
            // column order.
            foreach(var v in Panel.ViewModel.MototeiList.Where(x => !(x.CATEGORY_NO == 2)))
            {
                sprd.ColumnHeader[0, iCol].ColumnSpan = 2;
                sprd.ColumnHeader[0, iCol].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Center;
                // The category header text comes from BukenSeteiDetailDic, keyed by the same
                // HANYO_MEISHO_KBN.
                sprd.ColumnHeader[0, iCol].Text = Panel.BukenSeteiDetailDic[v.HANYO_MEISHO_KBN].HYOJIYO_RETSU_MEISHO;

                sgCol = sprd.Columns[iCol];
                sgCol.Name = "MEISAI_SU__" + v.HANYO_MEISHO_KBN;
                sgCol.Header = colHeaderDic["MEISAI_SU"].COL_HEADER_NM;

                

                // Builds an indexed path such as KamokubetuMeisai[3].MEISAI_SU for
                // HANYO_MEISHO_KBN 3, so the category code must match a MOTO_TEI_KBN key of the
                // dictionary.
                path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => vmView.KamokubetuMeisai), v.HANYO_MEISHO_KBN, CommonUtility.GetPropertyName(() => udtKamoku.MEISAI_SU));
                binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

                sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                sgCol.Width = 80;

                GrapeCity.Windows.SpreadGrid.NumberCellType numberCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                // NUM_FORMAT is used for both editing and display of the quantity.
                numberCell.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(this.NUM_FORMAT);
                numberCell.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(this.NUM_FORMAT);
                numberCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowAlways;
                sgCol.CellType = numberCell;
                
                // iCol advances twice per category, once for the quantity column and once for the
                // unit column.
                iCol++;


                sgCol = sprd.Columns[iCol];
                sgCol.Name = "TANI_NM__" + v.HANYO_MEISHO_KBN;
                sgCol.Header = colHeaderDic["TANI_NM"].COL_HEADER_NM;

                // The unit column binds BEFORE_TANI_NM of the same category entry.
                path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => vmView.KamokubetuMeisai), v.HANYO_MEISHO_KBN, CommonUtility.GetPropertyName(() => udtKamoku.BEFORE_TANI_NM));
                binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

                sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                sgCol.Width = 55;
                sgCol.HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Center;


                iCol++;
            }


            //----拡張行ここまで

            sprd.FrozenColumnCount = 2;
        }

        /// <summary>
        /// 明細階層スプレッドをセットする
        /// </summary>
        private void setDetailSpread()
        {
            // Resets the hierarchy grid; 21 columns hold one name column plus room for ten
            // category pairs.
            GC_CLIENT_CUSTOM.KSpreadGrid sprd = this.detailSpread;
            sprd.ItemsSource = null;
            sprd.RowCount = 0;
            sprd.Columns.Clear();
            sprd.Columns.Add(21);
            sprd.ColumnHeader.RowCount = 2;

            VmKamokubetsuDetailView vmView = new VmKamokubetsuDetailView();
            UdtReadKamokubetsuMeisaiDetailListRet udtDetail = new UdtReadKamokubetsuMeisaiDetailListRet();

            GrapeCity.Windows.SpreadGrid.Column sgCol = null;
            string path = null;
            System.Windows.Data.Binding binding = null;

            //----基本行

            //摘要名
            sgCol = sprd.Columns[0];
            // The single fixed column is named with the KAISO_NM key and shows each row's
            // hierarchy name.
            sgCol.Name = COL_NAME_KEY_2;
            path = CommonUtility.GetPropertyName(() => vmView.KaisoName);
            binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

            sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
            sgCol.Width = 300;
            // The name column is always read-only; only quantity columns can be edited.
            sgCol.Locked = true;
            sprd.ColumnHeader[0, 0].RowSpan = 2;
            sprd.ColumnHeader[0, 0].VerticalAlignment = GrapeCity.Windows.SpreadGrid.CellVerticalAlignment.Center;
            sprd.ColumnHeader[0, 0].Text = Resource.Display.TXT_MOTO_KAISO;

            //----基本行ここまで

            //----拡張行
            int iCol = 1;
            foreach (var v in Panel.ViewModel.MototeiList.Where(x => !(x.CATEGORY_NO == 2)))
            {
                sprd.ColumnHeader[0, iCol].ColumnSpan = 2;
                sprd.ColumnHeader[0, iCol].HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Center;
                sprd.ColumnHeader[0, iCol].Text = Panel.BukenSeteiDetailDic[v.HANYO_MEISHO_KBN].HYOJIYO_RETSU_MEISHO;

                sgCol = sprd.Columns[iCol];
                sgCol.Name = "MEISAI_SU__" + v.HANYO_MEISHO_KBN;
                sgCol.Header = colHeaderDic["MEISAI_SU"].COL_HEADER_NM;

                path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => vmView.KamokubetsuDetail), v.HANYO_MEISHO_KBN, CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU));
                binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

                sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                sgCol.Width = 80;

                // Limits and nullability of the quantity editor come from the panel's MEISAI_SU
                // column settings; each .Value throws if that setting is null.
                K_ESCOMPASS_COMMON_LIB.DataObject.DObject.DObjMitsumoriColumnInf columninf = Panel.ColumnInf["MEISAI_SU"];
                GrapeCity.Windows.SpreadGrid.NumberCellType numberCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();
                numberCell.MaxValue = columninf.MaxValue.Value;
                numberCell.MinValue = columninf.MinValue.Value;
                numberCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.ShowAlways;
                numberCell.AllowDeleteToNull = columninf.Nullable.Value;
                numberCell.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(this.NUM_FORMAT);
                numberCell.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(this.NUM_FORMAT);
                sgCol.CellType = numberCell;
                iCol++;

                // iCol has already advanced, but sgCol still refers to the quantity column, so
                // this lock applies to the quantity column.
                sgCol.Locked = !Panel.CanInputColumn("MEISAI_SU");

                // Under the GLP option code the quantity column of category 0 is always locked,
                // whatever CanInputColumn returns.
                if (v.HANYO_MEISHO_KBN == 0 &&App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.GLP)
                {
                     sgCol.Locked = true;
                }

                sgCol = sprd.Columns[iCol];
                sgCol.Name = "TANI_NM__" + v.HANYO_MEISHO_KBN;
                sgCol.Header = colHeaderDic["TANI_NM"].COL_HEADER_NM;

                path = string.Format("{0}[{1}].{2}", CommonUtility.GetPropertyName(() => vmView.KamokubetsuDetail), v.HANYO_MEISHO_KBN, CommonUtility.GetPropertyName(() => udtDetail.TANI_NM));
                binding = new System.Windows.Data.Binding() { Path = new PropertyPath(path) };

                sgCol.DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                sgCol.Width = 55;
                sgCol.HorizontalAlignment = GrapeCity.Windows.SpreadGrid.CellHorizontalAlignment.Center;
                // The unit column is always locked.
                sgCol.Locked = true;
                iCol++;
            }


            //----拡張行ここまで

            sprd.FrozenColumnCount = 1;
        }

        /// <summary>
        /// 見積明細階層スプレッドのデータの整形
        /// </summary>
        private void makeMeisaiSpreadData()
        {
            //明細情報View
            this.MeisaiView = new ObservableCollection<VmKamokubetsuKeyView>();
            // The upper grid is built from exactly one row, taking its names from UdtMeisai.
            VmKamokubetsuKeyView vmView = new VmKamokubetsuKeyView();
            vmView.MeisaiName = this.UdtMeisai.BEFORE_MEISAI_NM;
            vmView.TekiyoName = this.UdtMeisai.BEFORE_TEKIYO_NM;

            // Keys the copied list by MOTO_TEI_KBN; duplicate categories throw ArgumentException
            // and a null category throws InvalidOperationException.
            vmView.KamokubetuMeisai = MeisaiList.ToDictionary<UdtKamokubetsuMeisaiListRet, int, UdtKamokubetsuMeisaiListRet>(n => n.MOTO_TEI_KBN.Value, n => n);
            MeisaiView.Add(vmView);
        }

        /// <summary>
        /// 見積明細階層スプレッドのデータの整形
        /// </summary>
        private void makeMeisaiSpreadDetail()
        {
            //明細階層情報View
            this.DetailView = new ObservableCollection<VmKamokubetsuDetailView>();

            VmKamokubetsuDetailView vmView = null;

            //科目別明細情報ごとの親に紐づく、科目別明細階層情報をデータのセットに使用できる形に整形
            IEnumerable<long?> meisaiNoList = DetailList.Select(A => A.MEISAI_NO).Distinct().ToList();
            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> wDetailList = null;
            foreach (long? meisaiNo in meisaiNoList)
            {
                vmView = new VmKamokubetsuDetailView();
                
                // Entries of one MEISAI_NO are ordered by category and keyed by MOTO_TEI_KBN for
                // the indexed bindings.
                wDetailList = DetailList.Where(A => A.MEISAI_NO == meisaiNo).OrderBy(A => A.MOTO_TEI_KBN).ToList();
                vmView.KamokubetsuDetail = wDetailList.ToDictionary<UdtReadKamokubetsuMeisaiDetailListRet, int, UdtReadKamokubetsuMeisaiDetailListRet>(n => n.MOTO_TEI_KBN.Value, n => n);
                // The row name is the UCHIWAKE_NM of the entry whose category equals UdtMeisai's;
                // a row without that category throws KeyNotFoundException.
                vmView.KaisoName = vmView.KamokubetsuDetail[this.UdtMeisai.MOTO_TEI_KBN.Value].UCHIWAKE_NM; //基本行の明細名・摘要名

                DetailView.Add(vmView);
            }

        }

        /// <summary>
        /// データ更新ボタンのクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数（未使用）</param>
        private async void update_Click(object sender, RoutedEventArgs e)
        {
            // DialogResult is set only on success, so the dialog stays open after the update
            // error message.
            if (await closingActionAsync())
            {
                // Setting DialogResult to true closes the window and makes the awaited ShowDialog
                // return true.
                DialogResult = true;
            }
        }


        /// <summary>
        /// 科目別明細階層情報を作成する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> closingActionAsync()
        {

            IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> prm;

            // Only rows marked by the PropertyChanged handler are sent.
            prm = this.DetailList.Where(A => A.UPDATE_CD != null).ToList();
            if (prm.Count() == 0)
            {
                // With no marked rows the dialog closes as accepted without calling the service,
                // and IsUpdateSuccess stays false.
                return true;
            }
            // Disabling the window during the write blocks a second click from sending the rows
            // again.
            this.IsEnabled = false;

            bool ret = await writeDetailDataAsync(prm);

            // エラー発生
            if (!ret)
            {
                // On failure the error is shown and the window is enabled again, so the user can
                // retry or close.
                MessageBox.Show(this, Resource.Message.EZ999_006, Resource.Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.IsEnabled = true;
                return false;
            }

            // On success the window stays disabled, since update_Click closes it right after.
            this.IsUpdateSuccess = true;
            return true;
        }

        /// <summary>
        /// 科目別明細階層情報を更新する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeDetailDataAsync(IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet> prm)
        {
            var client = EsHttpClient.Instance;
            // Sends the marked rows and checks only the returned status.
            var response = await client.SendRequestAsync<IEnumerable<UdtReadKamokubetsuMeisaiDetailListRet>>(this, "E010_Mitsumori.svc/WriteKamokubetsuMeisaiDetail", prm);

            // ステータス解析
            var status = ServiceUtility.GetStatus(response);

            // HTTP応答エラー
            if (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL.SUCCESS != (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_DETAIL), status))
            {
                // No message is shown here; closingActionAsync reports the failure.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 閉じるボタンのクリック
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数（未使用）</param>
        private void close_Click(Object sender, RoutedEventArgs e)
        {
            // Setting DialogResult to false closes the window, and the awaited ShowDialog returns
            // false.
            this.DialogResult = false;
        }
        #endregion
    }
}
