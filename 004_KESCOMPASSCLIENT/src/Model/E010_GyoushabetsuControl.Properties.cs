/*
 * Holds the state and event wiring for a panel with a tree, a spread grid, two category combo
 * boxes and their total text boxes. Assigning Panel connects the combo and grid events to this
 * class's handlers. Tree, Spread, MeisaiData and the undo/redo members all read through Panel,
 * MitsumoriCalc or the undo/redo store, so Panel and MitsumoriCalc must be assigned before those
 * members are used. When a category combo changes, the handler first stops both combos from
 * holding the same item. It then fills that combo's total and kaisou boxes from sogokei and
 * ShukeiData.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using GrapeCity.Windows.SpreadGrid;

using BRATEFEN;
using BRATEFEN.Common;

using SYMETEC_CLIENT_CUSTOM;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT_LIB;

using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;


using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Media;

using K_ESCOMPASS_CLIENT.Properties;


using K_ESCOMPASS_CLIENT.Utility;

using System.Net.Http;
using System.Windows.Media.Animation;

using Newtonsoft.Json;


namespace K_ESCOMPASS_CLIENT.Model {
    /// <summary>
    /// 行者別情報取扱クラス
    /// </summary>
    public partial class E010_GyoushabetsuControl {

        public List<Tuple<int, int>> userColorChangedPos { get; set; }

        private bool isUpdateKinKbn { get; set; }

        /// <summary>
        /// 本体画面
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// 集計画面
        /// </summary>
        public E010_MitsumoriPanel Panel {
            get { return _Panel; }
            set {
                // Only a different panel is rewired. Handlers are first detached from the previous
                // panel, so the old panel stops calling into this object and no handler stays
                // registered twice.
                if (this._Panel != value) {
                    // 以前の値がある場合は、イベント登録解除
                    if (this._Panel != null) {
                        this._Panel.SelGyoushaKbn_1.SelectionChanged -= SelGyoushaKbn_SelectionChanged;
                        this._Panel.SelGyoushaKbn_2.SelectionChanged -= SelGyoushaKbn_SelectionChanged;

                        this._Panel.GyoushabetsuSpread.RowCollectionChanged -= Spread_RowCollectionChanged;
                        this._Panel.PreviewMouseDoubleClick -= Spread_PreviewMouseDoubleClick;
                        this._Panel.GyoushabetsuSpread.EditElementShowing -= Spread_EditElementShowing;
                        this._Panel.GyoushabetsuSpread.CellBeginEdit -= Spread_CellBeginEdit;
                        this._Panel.GyoushabetsuSpread.CellEditEnding -= Spread_CellEditEnding;
                        this._Panel.GyoushabetsuSpread.CellEditEnded -= Spread_CellEditEnded;
                        this._Panel.GyoushabetsuSpread.SelectionChanged -= Spread_SelectionChanged;
                        this._Panel.gyoushabetsuSpread.KeyDown -= Spread_KeyDown;
                        this._Panel.gyoushabetsuSpread.PreviewKeyDown -= Spread_PreviewKeyDown;
                        this._Panel.gyoushabetsuSpread.ClipboardPasting -= Spread_Pasting;
                        this._Panel.gyoushabetsuSpread.ClipboardPasted -= Spread_Pasted;
                    }

                    // The new panel is stored before subscribing, so the Tree and Spread getters
                    // already return the new panel's controls when its first event arrives.
                    this._Panel = value;

                    // 新しい値にイベントを登録
                    this._Panel.SelGyoushaKbn_1.SelectionChanged += SelGyoushaKbn_SelectionChanged;
                    this._Panel.SelGyoushaKbn_2.SelectionChanged += SelGyoushaKbn_SelectionChanged;

                    this._Panel.GyoushabetsuSpread.RowCollectionChanged += Spread_RowCollectionChanged;
                    this._Panel.GyoushabetsuSpread.PreviewMouseDoubleClick += Spread_PreviewMouseDoubleClick;
                    this._Panel.GyoushabetsuSpread.EditElementShowing += Spread_EditElementShowing;
                    this._Panel.GyoushabetsuSpread.CellBeginEdit += Spread_CellBeginEdit;
                    this._Panel.GyoushabetsuSpread.CellEditEnding += Spread_CellEditEnding;
                    this._Panel.GyoushabetsuSpread.CellEditEnded += Spread_CellEditEnded;
                    this._Panel.GyoushabetsuSpread.SelectionChanged += Spread_SelectionChanged;
                    this._Panel.gyoushabetsuSpread.KeyDown += Spread_KeyDown;
                    this._Panel.gyoushabetsuSpread.PreviewKeyDown += Spread_PreviewKeyDown;
                    this._Panel.gyoushabetsuSpread.ClipboardPasting += Spread_Pasting;
                    this._Panel.gyoushabetsuSpread.ClipboardPasted += Spread_Pasted;
                }
            }
        }

        /// <summary>
        /// 見積書初期化データ
        /// </summary>
        public WsMitsumoriInitializeInf MitsumoriInitData {
            get { return _MitsumoriInitData; }
            set {
                // The setter also writes the value into Panel.DataControl, so Panel must already
                // be assigned when this is set.
                if (_MitsumoriInitData != value) {
                    _MitsumoriInitData = value;
                    Panel.DataControl.MitsumoriInitData = value;
                }
            }
        }

        public E010_MitsumoriCalculate MitsumoriCalc { get; set; }

        /// <summary>
        /// TreeView
        /// </summary>
        public KTreeView Tree {
            get { return this.Panel.GyoushabetsuTree; }
        }

        /// <summary>
        /// Spread
        /// </summary>
        public KSpreadGrid Spread {
            get { return this.Panel.GyoushabetsuSpread; }
        }

        /// <summary>
        /// Treeのデータ
        /// </summary>
        public ObservableCollection<VmTree<UdtGyoushabetsuMeisaiTreeRet>> TreeData { get; set; }

        /// <summary>
        /// Treeの選択項目
        /// </summary>
        public VmTree<UdtGyoushabetsuMeisaiTreeRet> CurrentNode { get; set; }

        /// <summary>
        /// 総合計
        /// </summary>
        Dictionary<int?, decimal?> sogokei { get; set; }

        /// <summary>
        /// 集計データ
        /// </summary>
        private IEnumerable<UdtGyoushabetsuShukeiListRet> ShukeiData { get; set; }

        /// <summary>
        /// 集計表示用
        /// </summary>
        private ObservableCollection<VmGyoushabetsuShukeiView> ShukeiView { get; set; }

        /// <summary>
        /// 明細計算情報
        /// </summary>
        public VmMeisaiCalc MeisaiData {
            get {
                // Reads straight from MitsumoriCalc with no cached copy, so the value follows
                // whatever MitsumoriCalc currently holds.
                return this.MitsumoriCalc.MeisaiCalc;
            }
        }

        /// <summary>
        /// 明細表示用
        /// </summary>
        private ObservableCollection<VmMeisaiView> MeisaiView { get; set; }

        /// <summary>
        /// Tree変更(or変更中)
        /// </summary>
        private bool isTreeChanging { get; set; }

        /// <summary>
        /// 見積行追加・削除フラグ
        /// </summary>
        public bool IsUpdateFlg { get; set; }

        /// <summary>
        /// ダブルクリックイベント中フラグ
        /// </summary>
        private bool isDoubleClickFlg { get; set; }

        /// <summary>
        /// Window - 単価チェック
        /// </summary>
        private E010_170_TankaSuryoCheck winTankaCheck { get; set; }

        /// <summary>
        /// Window - 数量チェック
        /// </summary>
        private E010_170_TankaSuryoCheck winSuryoCheck { get; set; }

        /// <summary>
        /// セル変更前の値
        /// </summary>
        private object preCellValue { get; set; }

        /// <summary>
        /// 行者別明細 Undo Redo 保管領域
        /// </summary>
        private E010_MitsumoriUndoRedo gyoushabetsuUndoRedo { get; set; }
        public int MaxCapacity {
            // MaxCapacity, CanUndo and CanRedo forward to the undo/redo store created in the
            // constructor.
            get { return this.gyoushabetsuUndoRedo.MaxCapaCity; }
            set { this.gyoushabetsuUndoRedo.MaxCapaCity = value; }
        }
        public bool CanUndo {
            get { return this.gyoushabetsuUndoRedo.CanUndo; }
        }
        public bool CanRedo {
            get { return this.gyoushabetsuUndoRedo.CanRedo; }
        }

        /// <summary>
        /// Holds the platform newline, which is "\r\n" on Windows.
        /// </summary>
        private string CRLF = System.Environment.NewLine;

        /// <summary>
        /// Spreadのヘッダ列の単価列、数量列はチェックマークを表示する。
        /// 【補足】区切り行の時は、非表示にしておかないと見づらい
        /// </summary>
        private bool isTaniCheck { get; set; }

        public bool IsInModeSwitching { get; set; }
        private String NUM_FORMAT = "###,###,###,##0.####,,,-,";

        /// <summary>
        /// The brush is built once per instance from the HAIJO_COLOR setting, so a later change to
        /// that setting does not affect it.
        /// </summary>
        private SolidColorBrush grayColor = new SolidColorBrush(SYMETEC_COMMON_LIB.Utility.CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));

        public KColorDialog colorDialog { get; set; }

        /// <summary>
        /// 品名建枠展開した
        /// </summary>
        public bool isSpreadMeisho { get; set; }

        public VmMitsumoriInput MitViewModel { get; set; }

        /// <summary>
        /// 行者別情報選択変更可否(選択変更処理実行中にTreeViewの選択を行わせない)
        /// </summary>
        private bool isSpredSelectionChanging { get; set; }

        public SURYO_TANKA_KBN SuryoTanKaKbn { get; set; }

        /// <summary>
        /// Panel, MitsumoriCalc and CurrentNode are not set here, and the event handlers rely on
        /// them being assigned afterwards.
        /// </summary>
        public E010_GyoushabetsuControl() {
            this.isTreeChanging = false;
            this.IsUpdateFlg = false;
            this.isDoubleClickFlg = false;
            this.gyoushabetsuUndoRedo = new E010_MitsumoriUndoRedo();
        }

        private void SelGyoushaKbn_SelectionChanged(object sender, SelectionChangedEventArgs e) {


            KComboBox combo = (KComboBox)sender;

            // 両方で同じ区分が選択された場合は、選択を元に戻す
            if (Panel.SelGyoushaKbn_1.SelectedItem == Panel.SelGyoushaKbn_2.SelectedItem) {
                if (e.RemovedItems.Count == 0) {
                    combo.SelectedCancelItem(null);
                } else {
                    combo.SelectedCancelItem(e.RemovedItems[0]);
                }
            }

            // Headers are recomputed even after a reverted selection, so the boxes always match
            // the item the combo finally shows.
            setHeaderValue(combo);

        }

        private void setHeaderValue(KComboBox kCombo) {

            if (kCombo.SelectedItem == null)
                return;

            // HANYO_MEISHO_KBN of the selected item is the key into both sogokei and the
            // MOTO_TEI_KBN values of ShukeiData.
            Int32? mototeiKbn = ((UdtHanyoNameRet)kCombo.SelectedItem).HANYO_MEISHO_KBN;

            KNumTextBox gyoushaSogokei = null;
            KNumTextBox gyoushaKaisoKei = null;

            // Picks the pair of text boxes that belongs to the combo that raised the event. Any
            // other combo leaves the boxes unchanged.
            if (Panel.SelGyoushaKbn_1.Equals(kCombo)) {
                gyoushaSogokei = Panel.ValGyoushaSogokei_1;
                gyoushaKaisoKei = Panel.ValGyoushaKaisoKei_1;
            } else if (Panel.SelGyoushaKbn_2.Equals(kCombo)) {
                gyoushaSogokei = Panel.ValGyoushaSogokei_2;
                gyoushaKaisoKei = Panel.ValGyoushaKaisoKei_2;
            } else { return; }

            // 総合計が取得できていない場合は戻る
            if (this.sogokei == null)
                return;

            decimal chkKg = 0;
            decimal kaisoKg = 0;

            // When the current tree node has children, the amounts are summed from ShukeiData rows
            // whose MOTO_TEI_KBN equals the key, with each SHUKEI_KG converted through CnvDec. For
            // example, rows of 10.5 and 4 for the key give 14.5. With no children, both amounts
            // stay 0. CurrentNode must be non-null here.
            if (CurrentNode.Children != null) {
                // 集計キーが取得できていない場合は戻る
                if (this.ShukeiData == null)
                    return;

                // 内訳総合計
                chkKg = this.ShukeiData
                    .Where(A => A.MOTO_TEI_KBN == mototeiKbn)
                    .Select(A => Panel.MitsumoriCalc.CnvDec(A.SHUKEI_KG))
                    .Sum();

                kaisoKg = chkKg;
            }

            // If sogokei has no entry for the selected category, the boxes keep their previous
            // text.
            if (!sogokei.ContainsKey(mototeiKbn))
                return;

            decimal _sogoukei = Panel.MitsumoriCalc.CnvDec(sogokei[mototeiKbn]);

            _sogoukei -= chkKg - kaisoKg;

            // 総合計
            gyoushaSogokei.Text = _sogoukei.ToString("###,###,###,##0.####");
            // 回送計
            gyoushaKaisoKei.Text = kaisoKg.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// Blanks the total and kaisou boxes for both combos. Unlike setHeaderValue, it does not
        /// depend on sogokei or ShukeiData.
        /// </summary>
        private void clearHeaderValue() {
            Panel.ValGyoushaSogokei_1.Text = null;
            Panel.ValGyoushaKaisoKei_1.Text = null;
            Panel.ValGyoushaSogokei_2.Text = null;
            Panel.ValGyoushaKaisoKei_2.Text = null;
        }

    }
}
