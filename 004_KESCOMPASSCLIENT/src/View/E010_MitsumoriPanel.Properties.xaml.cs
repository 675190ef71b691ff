/*
 * Holds the panel's bindable state and keeps DataControl in step with it. Most setters store a
 * value only when it differs from the current one, then either raise PropertyChanged for XAML
 * bindings or copy the value into DataControl, so both objects hold the same property, key,
 * pattern and selection data. DataKbn swaps the spread's context menu and picks a default column
 * pattern. CurrentNode derives the parent breakdown numbers from the selected tree node. CanEdit
 * and CanNotNewRow reset row dragging whenever they change. The many read-only properties expose
 * controls named in the XAML to other classes.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Like the other notifying properties here, the setter skips equal values, so assigning
        /// the same string again raises no PropertyChanged and bindings are not refreshed
        /// needlessly.
        /// </summary>
        public string OyaMeisho
        {
            get { return _OyaMeisho; }
            set
            {
                if (value != _OyaMeisho)
                {
                    _OyaMeisho = value;
                    OnPropertyChanged("OyaMeisho");
                }
            }
        }
        
        public string OyaKikakuMeishoLabel
        {
            get { return _OyaKikakuMeishoLabel; }
            set
            {
                if (value != _OyaKikakuMeishoLabel)
                {
                    _OyaKikakuMeishoLabel = value;
                    OnPropertyChanged("OyaKikakuMeishoLabel");
                }
            }
        }

        public string OyaKikakuMeisho
        {
            get { return _OyaKikakuMeisho; }
            set
            {
                if (value != _OyaKikakuMeisho)
                {
                    _OyaKikakuMeisho = value;
                    OnPropertyChanged("OyaKikakuMeisho");
                }
            }
        }

        public Visibility IsVisibleOyaKikaku
        {
            get { return _IsVisibleOyaKikaku; }
            set
            {
                if (value != _IsVisibleOyaKikaku)
                {
                    _IsVisibleOyaKikaku = value;
                    OnPropertyChanged("IsVisibleOyaKikaku");
                }
            }
        }

        /// <summary>
        /// Each Init task is paired with a Showing flag for the same master list. Both are plain
        /// auto-properties with no logic here, so whatever sets and reads them is responsible for
        /// their meaning.
        /// </summary>
        public Task<bool> InitMstKyouryokuGyousha { get; set; }
        public bool ShowingMstKyouryokuGyousha { get; set; }
        public Task<bool> InitMstZairyo { get; set; }
        public bool ShowingMstZairyo { get; set; }
        public Task<bool> InitMstTekiyo { get; set; }
        public bool ShowingMstTekiyo { get; set; }
        public Task<bool> InitMstTanka { get; set; }
        public bool ShowingMstTanka { get; set; }

        /// <summary>
        /// 根拠コードウィンドウを表示しているか
        /// </summary>
        public bool ShowingGrpCd { get; set; }

        /// <summary>
        /// 端数調整ウィンドウで上書きされたか。
        /// </summary>
        public bool HasuChoseiChangingByHanyoWindow { get; set; }

        /// <summary>
        /// 切り取り&貼付対象データ（切り取り後、貼付完了までをこの変数の有無で判定する）
        /// </summary>
        public IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> prmWhenCutAndPaste { get; set; }

        /// <summary>
        /// The header background is only touched when the active state really changes.
        /// </summary>
        public bool IsActive
        {
            get { return _IsActive; }
            set
            {
                if (value != _IsActive)
                {
                    _IsActive = value;

                    // 帳票表示時はGrayが見づらかったので条件分岐して背景色の設定を行う。
                    if (value)
                    {
                        // Active panels drop the header brush, so the header draws no background
                        // of its own.
                        normalHeader.Background = null;
                    }
                    else if (normalHeader.Background != new SolidColorBrush(Color.FromArgb(0xff, 0xe6, 0xe6, 0xe6)))
                    {
                        // Inactive panels get a light gray (#E6E6E6) header brush.
                        normalHeader.Background = new SolidColorBrush(Color.FromArgb(0xff, 0xe6, 0xe6, 0xe6));
                    }

                    // The notification is raised only after the background has been updated, so
                    // handlers already see the new header colour.
                    OnPropertyChanged("IsActive");
                }
            }
        }

        /// <summary>
        /// （ｵﾌｨｽ）現場管理費用の表示拒否リスト②
        /// </summary>
        /// <remarks>経費なしの入力パターン名の場合は行なしとする。</remarks>
        private IEnumerable<UdtKagamiKingakuRet> genbaKanrihiList_opcd6 { get; set; }

        /// <summary>
        /// 割当情報を引数にした新規ノードのインスタンスを保持する
        /// </summary>
        public UdtIOUchiwakeInf NewNodeUchiwakeInf { get; set; }

        /// <summary>
        /// （ｵﾌｨｽ）現場管理費用の表示拒否リスト②
        /// </summary>
        /// <remarks>一人親方と作業床は表示しない。</remarks>
        private IEnumerable<UdtKagamiKingakuRet> genbaKanrihiList_opcd12 { get; set; }

        //************************************************************
        // 工事費小計(税込)    :Zeigakukei
        // 消費税相当額        :KaisoZeigakukei
        //************************************************************

        #region MitsumoriGridを作成している箇所で使用する変数

        /// <summary>
        /// 工事費小計(税込)
        /// </summary>
        public decimal? Zeigakukei { get; set; }

        /// <summary>
        /// 消費税相当額
        /// </summary>
        public decimal? KaisoZeigakukei { get; set; }

        /// <summary>
        /// 内訳NO
        /// </summary>
        public long? uchiwakeNo { get; set; }

        #endregion

        /// <summary>
        /// View側の内訳合計値の表示/非表示の状態を 表す値を取得または設定します。
        /// </summary>
        public Visibility TotalVisibility
        {
            get { return _TotalVisibility; }
            set
            {
                if (value != _TotalVisibility)
                {
                    _TotalVisibility = value;
                    OnPropertyChanged("TotalVisibility");
                }
            }
        }
        
        /// <summary>
        /// 差引きの合計値（正味）が含まれる文字列を取得または設定します。
        /// </summary>
        public string NetTotalKg
        {
            get { return _NetTotalKg; }
            set
            {
                if (value != _NetTotalKg)
                {
                    _NetTotalKg = value;
                    OnPropertyChanged("NetTotalKg");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（外部）が含まれる文字列を取得または設定します。
        /// </summary>
        public string GaibuTotalKg
        {
            get { return _GaibuTotalKg; }
            set
            {
                if (value != _GaibuTotalKg)
                {
                    _GaibuTotalKg = value;
                    OnPropertyChanged("GaibuTotalKg");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（提出）が含まれる文字列を取得または設定します。
        /// </summary>
        public string TeishutsuTotalKg
        {
            get { return _TeishutsuTotalKg; }
            set
            {
                if (value != _TeishutsuTotalKg)
                {
                    _TeishutsuTotalKg = value;
                    OnPropertyChanged("TeishutsuTotalKg");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（基準)が含まれる文字列を取得または設定します。
        /// </summary>
        public string KijunTotalKg
        {
            get { return _KijunTotalKg; }
            set
            {
                if (value != _KijunTotalKg)
                {
                    _KijunTotalKg = value;
                    OnPropertyChanged("KijunTotalKg");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（適正価格)が含まれる文字列を取得または設定します。
        /// </summary>
        public string TeikaTotalKg
        {
            get { return _TeikaTotalKg; }
            set
            {
                if (value != _TeikaTotalKg)
                {
                    _TeikaTotalKg = value;
                    OnPropertyChanged("TeikaTotalKg");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（正味）が含まれる文字列を取得または設定します。
        /// </summary>
        public string NetTotal
        {
            get { return _NetTotal; }
            set
            {
                if (value != _NetTotal)
                {
                    _NetTotal = value;
                    OnPropertyChanged("NetTotal");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（外部）が含まれる文字列を取得または設定します。
        /// </summary>
        public string GaibuTotal
        {
            get { return _GaibuTotal; }
            set
            {
                if (value != _GaibuTotal)
                {
                    _GaibuTotal = value;
                    OnPropertyChanged("GaibuTotal");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（提出）が含まれる文字列を取得または設定します。
        /// </summary>
        public string TeishutsuTotal
        {
            get { return _TeishutsuTotal; }
            set
            {
                if (value != _TeishutsuTotal)
                {
                    _TeishutsuTotal = value;
                    OnPropertyChanged("TeishutsuTotal");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（基準)が含まれる文字列を取得または設定します。
        /// </summary>
        public string KijunTotal
        {
            get { return _KijunTotal; }
            set
            {
                if (value != _KijunTotal)
                {
                    _KijunTotal = value;
                    OnPropertyChanged("KijunTotal");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（適正価格)が含まれる文字列を取得または設定します。
        /// </summary>
        public string TeikaTotal
        {
            get { return _TeikaTotal; }
            set
            {
                if (value != _TeikaTotal)
                {
                    _TeikaTotal = value;
                    OnPropertyChanged("TeikaTotal");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（正味）の前景色を取得または設定します。
        /// </summary>
        public Brush NetTotalColor
        {
            // Brush has no value equality, so this comparison is by reference. Assigning a new
            // brush of the same colour still counts as a change and raises PropertyChanged.
            get { return _NetTotalColor; }
            set
            {
                if (value != _NetTotalColor)
                {
                    _NetTotalColor = value;
                    OnPropertyChanged("NetTotalColor");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（外部）の前景色を取得または設定します。
        /// </summary>
        public Brush GaibuTotalColor
        {
            get { return _GaibuTotalColor; }
            set
            {
                if (value != _GaibuTotalColor)
                {
                    _GaibuTotalColor = value;
                    OnPropertyChanged("GaibuTotalColor");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（提出）の前景色を取得または設定します。
        /// </summary>
        public Brush TeishutsuTotalColor
        {
            get { return _TeishutsuTotalColor; }
            set
            {
                if (value != _TeishutsuTotalColor)
                {
                    _TeishutsuTotalColor = value;
                    OnPropertyChanged("TeishutsuTotalColor");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（基準)の前景色を取得または設定します。
        /// </summary>
        public Brush KijunTotalColor
        {
            get { return _KijunTotalColor; }
            set
            {
                if (value != _KijunTotalColor)
                {
                    _KijunTotalColor = value;
                    OnPropertyChanged("KijunTotalColor");
                }
            }
        }

        /// <summary>
        /// 差引きの合計値（適正価格)の前景色を取得または設定します。
        /// </summary>
        public Brush TeikaTotalColor
        {
            get { return _TeikaTotalColor; }
            set
            {
                if (value != _TeikaTotalColor)
                {
                    _TeikaTotalColor = value;
                    OnPropertyChanged("TeikaTotalColor");
                }
            }
        }

        /// <summary>
        /// These read-only accessors hand out the XAML-named controls, so other classes can reach
        /// them without the fields being public.
        /// </summary>
        public KSpreadGrid ShitaSpread { get { return shitaSpread; } }

        public KTreeView KamokubetsuTree { get { return kamokubetsuTree; } }

        public KSpreadGrid KamokubetsuSpread { get { return kamokubetsuSpread; } }

        public KTreeView GyoushabetsuTree { get { return gyoushabetsuTree; } }

        public KSpreadGrid GyoushabetsuSpread { get { return gyoushabetsuSpread; } }

        /// <summary>
        /// Unlike the XAML-backed accessors, hyojiRetsuPanel, hyojiRetsuLabel and hyojiRetsu are
        /// settable auto-properties. HyojiretsuPanel and HyojiRetsuCombo therefore return whichever
        /// instance was last assigned, which may be null.
        /// </summary>
        private KGrid hyojiRetsuPanel { get; set; }

        public KLabel hyojiRetsuLabel
        {
            get;
            set;
        }

        public KComboBox hyojiRetsu
        {
            get;
            set;
        }

        private KStackPanel oyaInfoPanel { get; set; }

        public KGrid HyojiretsuPanel { get { return hyojiRetsuPanel; } }

        public KComboBox HyojiRetsuCombo { get { return hyojiRetsu; } }

        public KNumTextBox KaisoNebikiNumBox_1 { get { return valNebiki_1; } }

        public KNumTextBox KaisoMokuhyoNumBox_1 { get { return valMokuhyo_1; } }

        public KNumTextBox KaisoNebikiNumBox_2 { get { return valNebiki_2; } }

        public KNumTextBox KaisoMokuhyoNumBox_2 { get { return valMokuhyo_2; } }

        public KViewbox GrpDefault { get { return grpDefault; } }

        public KExpander NormalHeader { get { return normalHeader; } }

        public KBorder GrpPattern_1 { get { return grpPattern_1; } }

        public KBorder GrpPattern_2 { get { return grpPattern_2; } }


        public KBorder GrpKamoku_1 { get { return grpKamoku_1; } }

        public KComboBox SelKamokuKbn_1 { get { return selKamokuKbn_1; } }

        public KNumTextBox ValKamokuSogokei_1 { get { return valKamokuSogokei_1; } }

        public KNumTextBox ValKamokuKaisoKei_1 { get { return valKamokuKaisoKei_1; } }


        public KBorder GrpKamoku_2 { get { return grpKamoku_2; } }

        public KComboBox SelKamokuKbn_2 { get { return selKamokuKbn_2; } }

        public KNumTextBox ValKamokuSogokei_2 { get { return valKamokuSogokei_2; } }

        public KNumTextBox ValKamokuKaisoKei_2 { get { return valKamokuKaisoKei_2; } }


        public KBorder GrpGyousha_1 { get { return grpGyousha_1; } }

        public KComboBox SelGyoushaKbn_1 { get { return selGyoushaKbn_1; } }

        public KNumTextBox ValGyoushaSogokei_1 { get { return valGyoushaSogokei_1; } }

        public KNumTextBox ValGyoushaKaisoKei_1 { get { return valGyoushaKaisoKei_1; } }


        public KBorder GrpGyousha_2 { get { return grpGyousha_2; } }

        public KComboBox SelGyoushaKbn_2 { get { return selGyoushaKbn_2; } }

        public KNumTextBox ValGyoushaSogokei_2 { get { return valGyoushaSogokei_2; } }

        public KNumTextBox ValGyoushaKaisoKei_2 { get { return valGyoushaKaisoKei_2; } }


        public KSpreadGrid UpdateTnJidoSpread { get { return updateTnJidoSpread; } }



        /// <summary>
        /// The as cast yields null when nothing is selected or when the selected item is not a
        /// UdtHanyoNameRet, so callers must handle null.
        /// </summary>
        public UdtHanyoNameRet SelectTargetMotoTeiKbn_1ForItem { get { return selectKbn_1.SelectedItem as UdtHanyoNameRet; } }

        public UdtHanyoNameRet SelectTargetMotoTeiKbn_2ForItem { get { return selectKbn_2.SelectedItem as UdtHanyoNameRet; } }

        public UdtHanyoNameRet SelectTargetGyoushabetsuMotoTeiKbn_1ForItem { get { return selGyoushaKbn_1.SelectedItem as UdtHanyoNameRet; } }

        public UdtHanyoNameRet SelectTargetGyoushabetsuMotoTeiKbn_2ForItem { get { return selGyoushaKbn_2.SelectedItem as UdtHanyoNameRet; } }

        public KTextBox TxtDummy { get { return txtDummy; } }

        /// <summary>
        /// _UserId is public, but only a write through UserId also updates DataControl. A direct
        /// write to _UserId leaves DataControl with the old value.
        /// </summary>
        public string _UserId { get; set; }

        /// <summary>
        /// The setter pattern repeated below stores the value and mirrors it into DataControl,
        /// which keeps the panel and DataControl working on the same data. Reads come from the
        /// panel's own field, not from DataControl.
        /// </summary>
        public string UserId
        {
            get { return this._UserId; }
            set
            {
                if (this._UserId != value)
                {
                    this._UserId = value;
                    DataControl.UserId = value;
                }
            }
        }

        public UdtBukenInf BukenInfo
        {
            get { return this._BukenInfo; }
            set
            {
                if (this._BukenInfo != value)
                {
                    _BukenInfo = value;
                    DataControl.BukenInfo = value;
                }
            }
        }

        public WsMitsumoriInitializeInf MitsumoriInitData
        {
            get { return this._MitsumoriInitData; }
            set
            {
                if (this._MitsumoriInitData != value)
                {
                    _MitsumoriInitData = value;
                    DataControl.MitsumoriInitData = value;
                }
            }
        }

        /// <summary>
        /// Swapping the view model moves the PropertyChanged subscription from the old instance to
        /// the new one. Without the unsubscribe, a replaced view model would keep calling
        /// ViewModel_PropertyChanged and stay referenced by this panel.
        /// </summary>
        public VmMitsumoriInput ViewModel
        {
            get { return this._ViewModel; }
            set
            {
                if (this._ViewModel != value)
                {
                    if (this._ViewModel != null)
                    {
                        this._ViewModel.PropertyChanged -= ViewModel_PropertyChanged;
                    }

                    this._ViewModel = value;
                    DataControl.ViewModel = value;
                    
                    if (this._ViewModel != null)
                    {
                        this._ViewModel.PropertyChanged += ViewModel_PropertyChanged;
                    }

                    // This runs on every real change, including a change to null, so the
                    // column-selection visibility always follows the current view model.
                    setHyojiretsuVisibility(value);
                }
            }
        }

        public E010_MitsumoriCalculate MitsumoriCalc
        {
            get { return _MitsumoriCalc; }
            set
            {
                if (this._MitsumoriCalc != value)
                {
                    _MitsumoriCalc = value;
                    DataControl.MitsumoriCalc = value;
                }
            }
        }

        private E010_MitsumoriCommon.DATA_KBN _DataKbn { get; set; }

        /// <summary>
        /// The type of data shown (breakdown or detail) decides which context menu the spread uses
        /// and which column pattern applies. Setting the current value again does nothing at all.
        /// </summary>
        public E010_MitsumoriCommon.DATA_KBN DataKbn
        {
            get { return _DataKbn; }
            set
            {
                // コンテキストメニュー変更のため
                if (_DataKbn != value)
                {
                    _DataKbn = value;
                    OnPropertyChanged("DataKbn");

                    DataControl.DataKbn = value;

                    String key = String.Empty;
                    // ESCORT systems use their own breakdown and detail menus, and every other
                    // system type falls back to the COMPASS menus. The explicit cast means a
                    // resource under the key that is not a ContextMenu throws an exception.
                    switch (this.SystemType)
                    {
                        case (int)K_ESCOMPASS_COMMON_LIB.Constant.EsCommonConstant.SYSTEM_TYPE.ESCORT:
                            if (_DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                            {
                                key = CONTEXT_ESCORT_UCHIWAKE;
                            }
                            else
                            {
                                key = CONTEXT_ESCORT_MEISAI;
                            }
                            break;
                        default:
                            if (_DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                            {
                                key = CONTEXT_COMPASS_UCHIWAKE;
                            }
                            else
                            {
                                key = CONTEXT_COMPASS_MEISAI;
                            }
                            break;
                    }

                    // コンテキストメニューの入替
                    spread.ContextMenu = (ContextMenu)Resources[key];

                    // A default pattern is picked only when none is chosen yet for the new mode
                    // and ColumnPattern is loaded. A pattern chosen earlier therefore survives
                    // switching back and forth.
                    long? targetPatternNo = null;

                    if (_DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        if (this.UchiwakePatternNo == null && this.ColumnPattern != null)
                        {
                            // Breakdown uses the patterns with GAMEN_MODE_KBN 0, and detail uses
                            // those with 1. The one with the lowest DISP_NO wins. For example,
                            // given mode-0 patterns (DISP_NO 2, no 5) and (DISP_NO 1, no 7), the
                            // breakdown pattern becomes 7. With no match, DefaultIfEmpty makes
                            // First return the default value of COLUMN_PATTERN_NO's type instead
                            // of throwing.
                            targetPatternNo = (from A in ColumnPattern where A.GAMEN_MODE_KBN == 0 orderby A.DISP_NO select A.COLUMN_PATTERN_NO).DefaultIfEmpty().First();
                            UchiwakePatternNo = targetPatternNo;
                        }
                    }
                    else
                    {
                        if (this.MeisaiPatternNo == null && this.ColumnPattern != null)
                        {
                            targetPatternNo = (from A in ColumnPattern where A.GAMEN_MODE_KBN == 1 orderby A.DISP_NO select A.COLUMN_PATTERN_NO).DefaultIfEmpty().First();
                            MeisaiPatternNo = targetPatternNo;
                        }
                    }

                    // The combo box is refreshed on every real mode change, even when no default
                    // pattern was assigned, so it always reflects the pattern number for the new
                    // mode.
                    SetPatternComboBox();
                }
            }
        }

        private ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> _treeData { get; set; }

        public ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> treeData
        {
            get { return _treeData; }
            set
            {
                if (this._treeData != value)
                {
                    _treeData = value;
                    DataControl.BeshiOyaTreeData = value;
                }
            }
        }

        public ObservableCollection<VmUchiwakeView> UchiwakeView
        {
            get { return this._UchiwakeView; }
            set
            {
                if (this._UchiwakeView != value)
                {
                    _UchiwakeView = value;
                    DataControl.UchiwakeView = value;
                }
            }
        }

        public ObservableCollection<VmMeisaiView> MeisaiView
        {
            get { return this._MeisaiView; }
            set
            {
                if (this._MeisaiView != value)
                {
                    // The outgoing collection is emptied before it is replaced. Any other holder
                    // of that instance, such as a binding not yet switched, therefore sees no rows
                    // rather than stale ones.
                    if (_MeisaiView != null)
                    {
                        var temp = _MeisaiView;
                        temp.Clear();
                        new WeakReference<ObservableCollection<VmMeisaiView>>(temp);
                    }

                    if (value != null)
                    {
                        // Registering the lock object lets WPF bindings follow changes made to the
                        // collection from other threads, as long as those writers lock on
                        // _MeisaiViewLockKey.
                        System.Windows.Data.BindingOperations.EnableCollectionSynchronization(value, _MeisaiViewLockKey);
                    }

                    // The panel field is assigned before DataControl, so both end up referring to
                    // the same new collection.
                    _MeisaiView = value;
                    DataControl.MeisaiView = value;
                }
            }
        }

        private int? _UpperMototeiKbn { get; set; }

        /// <summary>
        /// Only a real change moves the previous value into OldUpperMototeiKbn. For example, going
        /// null to 1 to 2 leaves the old value at 1, while setting 2 again leaves it unchanged.
        /// </summary>
        public int? UpperMototeiKbn
        {
            get { return _UpperMototeiKbn; }
            set
            {
                if (_UpperMototeiKbn != value)
                {
                    // The old value must be captured before the overwrite. After that line the
                    // previous value is gone.
                    OldUpperMototeiKbn = _UpperMototeiKbn;

                    _UpperMototeiKbn = value;
                    DataControl.UpperMototeiKbn = value;
                }
            }
        }

        private int? _UnderMototeiKbn { get; set; }

        /// <summary>
        /// Follows the same rule as UpperMototeiKbn: OldUnderMototeiKbn keeps the value from before
        /// the last real change.
        /// </summary>
        public int? UnderMototeiKbn
        {
            get { return _UnderMototeiKbn; }
            set
            {
                if (_UnderMototeiKbn != value)
                {
                    OldUnderMototeiKbn = _UnderMototeiKbn;

                    _UnderMototeiKbn = value;
                    DataControl.UnderMototeiKbn = value;
                }
            }
        }

        private long? _UchiwakePatternNo { get; set; }

        public long? UchiwakePatternNo
        {
            get { return _UchiwakePatternNo; }
            set
            {
                if (_UchiwakePatternNo != value)
                {
                    _UchiwakePatternNo = value;
                    DataControl.UchiwakePatternNo = value;
                }
            }
        }

        private long? _MeisaiPatternNo { get; set; }

        public long? MeisaiPatternNo
        {
            get { return _MeisaiPatternNo; }
            set
            {
                if (_MeisaiPatternNo != value)
                {
                    _MeisaiPatternNo = value;
                    DataControl.MeisaiPatternNo = value;
                }
            }
        }

        /// <summary>
        /// PatternNo is an alias of UchiwakePatternNo. It reads the breakdown pattern even in
        /// detail mode, and its setter goes through UchiwakePatternNo, so DataControl is updated
        /// too.
        /// </summary>
        public long? PatternNo
        {
            get
            {
                return this.UchiwakePatternNo;
            }
            set
            {
                if (this._UchiwakePatternNo != value)
                {
                    this.UchiwakePatternNo = value;
                }
            }
        }

        /// <summary>
        /// Reads straight through MitsumoriInitData, so MitsumoriInitData must be set before this
        /// is read, or a NullReferenceException follows.
        /// </summary>
        public IEnumerable<UdtIOColumnPatternDetail> ColumnPatternDetail
        {
            get
            {
                return this.MitsumoriInitData.ColumnPatternDetail;
            }
        }

        /// <summary>
        /// Selecting a tree node derives the parent breakdown keys from it. Only top-level nodes
        /// (TREE_LEVEL 0) count as parents.
        /// </summary>
        public VmTree<UdtReadBeshiOyaTreeRet> CurrentNode
        {
            get { return _CurrentNode; }
            set
            {
                if (_CurrentNode != value)
                {
                    _CurrentNode = value;
                    DataControl.CurrentNode = value;

                    // Clearing the selection or picking a deeper node clears both parent breakdown
                    // numbers and MeisaiKaisoKbn, so no stale parent remains.
                    if (CurrentNode == null || CurrentNode.Tree.TREE_LEVEL != 0)
                    {
                        OyaUchiwakeNo = null;
                        OyaKariUchiwakeNo = null;
                        MeisaiKaisoKbn = null;

                        return;
                    }

                    OyaUchiwakeNo = CurrentNode.Tree.UCHIWAKE_NO;
                    OyaKariUchiwakeNo = CurrentNode.Tree.KARI_UCHIWAKE_NO;

                    // MeisaiKaisoKbn becomes 0 only for a breakdown type 0 node with no parent
                    // detail selected. Otherwise it keeps its previous value, which may be one set
                    // earlier.
                    if (CurrentNode.Tree.UCHIWAKE_SHUBETSU_KBN == 0 && (OyaMeisaiNo == null && OyaKariMeisaiNo == null))
                    {
                        MeisaiKaisoKbn = 0;
                    }
                }
            }
        }

        /// <summary>
        /// selectedNo is a private auto-property with no logic here.
        /// </summary>
        private long? selectedNo { get; set; }

        /// <summary>
        /// Both parent detail numbers are mirrored into DataControl. They also decide, in
        /// CurrentNode, whether MeisaiKaisoKbn is reset to 0.
        /// </summary>
        public long? OyaMeisaiNo
        {
            get { return _OyaMeisaiNo; }
            set
            {
                if (_OyaMeisaiNo != value)
                {
                    _OyaMeisaiNo = value;
                    DataControl.OyaMeisaiNo = value;
                }
            }
        }

        public long? OyaKariMeisaiNo
        {
            get { return _OyaKariMeisaiNo; }
            set
            {
                if (_OyaKariMeisaiNo != value)
                {
                    _OyaKariMeisaiNo = value;
                    DataControl.OyaKariMeisaiNo = value;
                }
            }
        }

        public bool _CanEdit { get; set; }

        /// <summary>
        /// CanEdit can only be changed inside this class. changeCanEdit recomputes it, and a
        /// repeated value returns early, so row dragging is not reset and no notification is
        /// raised.
        /// </summary>
        public bool CanEdit
        {
            get
            {
                return _CanEdit;
            }
            private set
            {
                if (_CanEdit == value) return;

                _CanEdit = value;
                DataControl.CanEdit = value;

                // Row dragging is reset before listeners are notified, so they never see the new
                // edit state while the old drag setup is still in place.
                this.resetRowDrag();

                OnPropertyChanged("CanEdit");
            }
        }

        /// <summary>
        /// Editing needs all three conditions: edit mode on, not read-only, and IsHaitaOn. For
        /// example, EditMode true, IsReadOnly false and IsHaitaOn false gives false.
        /// </summary>
        private void changeCanEdit()
        {
            CanEdit = EditMode && !IsReadOnly && IsHaitaOn;
        }

        private bool _CanNotNewRow { get; set; }

        /// <summary>
        /// Unlike CanEdit, this setter is public and raises no PropertyChanged, so bindings to it
        /// are not refreshed. It still updates DataControl and resets row dragging on a real
        /// change.
        /// </summary>
        public bool CanNotNewRow
        {
            get { return _CanNotNewRow; }
            set
            {
                if (_CanNotNewRow == value) return;

                _CanNotNewRow = value;
                DataControl.CanNotNewRow = value;

                this.resetRowDrag();
            }
        }
    }
}
