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
                // Handlers are detached from the previous panel before the swap so that one grid
                // never raises events into two bindings, and so that handlers are not added twice
                // when the same control is reused.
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

                    // The new panel must not be null: the lines below subscribe to its members
                    // without a check.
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
                    this._Panel.gyoushabetsuSpread.ClipboardPasted -= Spread_Pasted;
                }
            }
        }

        /// <summary>
        /// 見積書初期化データ
        /// </summary>
        public WsMitsumoriInitializeInf MitsumoriInitData {
            get { return _MitsumoriInitData; }
            set {
                if (_MitsumoriInitData != value) {
                    _MitsumoriInitData = value;
                    // This requires Panel to be set first, because the value is pushed straight
                    // into Panel.DataControl.
                    Panel.DataControl.MitsumoriInitData = value;
                }
            }
        }

        public E010_MitsumoriCalculate MitsumoriCalc { get; set; }

        /// <summary>
        /// TreeView
        /// </summary>
        public KTreeView Tree {
            // Tree and Spread are views onto the current Panel, so reading either one before Panel
            // is assigned throws.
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
            // The detail calculation state is owned by MitsumoriCalc; this property only forwards
            // to it, so MitsumoriCalc must be set before any display method runs.
            get {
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
        /// <summary>
        /// The undo/redo limits and flags are forwarded to the store created in the constructor, so
        /// they are never read from a null store.
        /// </summary>
        public int MaxCapacity {
            get { return this.gyoushabetsuUndoRedo.MaxCapaCity; }
            set { this.gyoushabetsuUndoRedo.MaxCapaCity = value; }
        }
        public bool CanUndo {
            get { return this.gyoushabetsuUndoRedo.CanUndo; }
        }
        public bool CanRedo {
            get { return this.gyoushabetsuUndoRedo.CanRedo; }
        }

        private string CRLF = System.Environment.NewLine;

        /// <summary>
        /// Spreadのヘッダ列の単価列、数量列はチェックマークを表示する。
        /// 【補足】区切り行の時は、非表示にしておかないと見づらい
        /// </summary>
        private bool isTaniCheck { get; set; }

        public bool IsInModeSwitching { get; set; }
        /// <summary>
        /// This is a custom numeric format string with empty sections for zero and negative values.
        /// Keep it in step with the grid columns that use it.
        /// </summary>
        private String NUM_FORMAT = "###,###,###,##0.####,,,-,";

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
        /// The flags start false and the undo/redo store is created here, because the MaxCapacity,
        /// CanUndo and CanRedo accessors rely on it existing.
        /// </summary>
        public E010_GyoushabetsuControl() {
            this.isTreeChanging = false;
            this.IsUpdateFlg = false;
            this.isDoubleClickFlg = false;
            this.gyoushabetsuUndoRedo = new E010_MitsumoriUndoRedo();
        }

        /// <summary>
        /// 行者別情報データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtGyoushabetsuMeisaiTreeRet>> getGyoushabetsuMeisaiTreeAsync() {


            // The tree query is keyed by the session's office code and the estimate number and
            // revision of the screen's view model, not by the selected node.
            WsMitsumoriInitializePrm prm = new WsMitsumoriInitializePrm();
            prm.SYOKUCHI_CD = K_ESCOMPASS_CLIENT.Properties.Settings.Default.SessionSyokuchiCode;
            prm.ESTIMATE_NO = this.MitViewModel.ESTIMATE_NO;
            prm.REVISION_NO = this.MitViewModel.REVISION_NO;

            var modelGyoushabetsuMeisaiTree = new ModelGyoushabetsuMeisaiTree();
            return await modelGyoushabetsuMeisaiTree.LoadDataAsync(prm);
        }

        /// <summary>
        /// 集計データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<Boolean> getShukeiDataAsync() {
            WsGyoushabetsuShukeiListPrm prm = new WsGyoushabetsuShukeiListPrm();

            // The summary is keyed by the selected node, so CurrentNode must be set before this
            // call.
            prm.ESTIMATE_NO = CurrentNode.Tree.ESTIMATE_NO;
            prm.REVISION_NO = CurrentNode.Tree.REVISION_NO;
            prm.GYOUSYA_NO = CurrentNode.Tree.GYOUSYA_NO;

            // Both the tax-included and the tax-excluded cumulative amounts are requested.
            prm.RUIKEI_ZEIKOMI_KG_FLG = true;
            prm.RUIKEI_ZEINUKI_KG_FLG = true;

            var modelGyoushabetsuShukeiList = new ModelGyoushabetsuShukeiList();
            this.ShukeiData = await modelGyoushabetsuShukeiList.LoadDataAsync(prm);

            // A null result means the load failed. The caller then stops, and ShukeiView and the
            // grand total keep their earlier values.
            if (this.ShukeiData == null) return false;

            // The summary view is recreated only after a successful load, and the grand total is
            // refreshed right after it.
            this.ShukeiView = new ObservableCollection<VmGyoushabetsuShukeiView>();

            // 総合計取得
            await setSogokei();

            return true;
        }

        /// <summary>
        /// 明細データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<WsMeisaiData> getGyoushabetsuMeisaiListAsync(WsGyoushabetsuMeisaiListPrm prm) {
            var modelGyoushabetsuMeisaiList = new ModelGyoushabetsuMeisaiList();

            var data = await modelGyoushabetsuMeisaiList.LoadDataAsync(prm);


            return data;
        }

        /// <summary>
        /// 選択された障害物情報を取得する
        /// </summary>
        /// <param name="kyouryokuGyoushaNo">行者番号</param>
        private async Task<bool> getGyoushabetsuDataAsync(int? kyouryokuGyoushaNo) {
            //障害物を表示する
            var shogaibutsuControl = new E010_ShogaibutsuControl();

            // The shared list of user-coloured cell positions is handed over, so colour changes
            // made in the obstacle control land in the same list.
            shogaibutsuControl.userColorChangedPos = this.userColorChangedPos;
            //障害物を登録する為に必要
            WsMitsumoriInitializeInf setData = new WsMitsumoriInitializeInf();
            setData._SyokuchiItem = MitsumoriInitData._SyokuchiItem;
            setData._EstimateNo = CurrentNode.Tree.ESTIMATE_NO;
            setData._EstimateRev = CurrentNode.Tree.REVISION_NO;
            setData._GyoushaWk = null;
            // A node whose GYOUSYA_NO is -1 is a category child with no contractor of its own. It
            // takes the contractor number from its parent and keeps its own MOTO_TEI_KBN.
            if (CurrentNode.Tree.GYOUSYA_NO == -1) {
                setData._GyoushaNo = CurrentNode.Parent[0].Tree.GYOUSYA_NO;
                setData._MotoTeiKbn = CurrentNode.Tree.MOTO_TEI_KBN;
            } else if (CurrentNode.Tree.MOTO_TEI_KBN != null) {
                setData._MotoTeiKbn = CurrentNode.Tree.MOTO_TEI_KBN;
                setData._GyoushaNo = CurrentNode.Tree.GYOUSYA_NO;
            } else {
                setData._GyoushaNo = CurrentNode.Tree.GYOUSYA_NO;
            }
            setData._KyouryokuGyoushaNo = kyouryokuGyoushaNo;

            //事前に取得したGyoushaNo, KyoryokuGyoushaNoで取得する
            shogaibutsuControl.MitsumoriInitData = setData;

            //ShogaibutsuControl.MitsumoriInitDataを初期化
            if (shogaibutsuControl.MitsumoriInitData != null) {
                // On failure the obstacle list window is re-initialised and the method returns
                // false without replacing Win.ShogaibutsuList.
                if (!await shogaibutsuControl.SelectSendGetDataAsync()) {
                    ((E010_170_GyoushabetsuShogaibutsuList)Win._170Window).ReInitializeData();
                    return false;
                }
                //障害物一覧データを取得する
                Win.ShogaibutsuList = shogaibutsuControl.MitsumoriInitData.ShogaibutsuLists;
                //障害物一覧画面表示
                ((E010_170_GyoushabetsuShogaibutsuList)Win._170Window).ShowInfo();
            }
            return true;
        }

        private void SelGyoushaKbn_SelectionChanged(object sender, SelectionChangedEventArgs e) {


            // This handler is shared by both category selectors, so sender decides which header
            // pair gets updated.
            KComboBox combo = (KComboBox)sender;

            // 両方で同じ区分が選択された場合は、選択を元に戻す
            if (Panel.SelGyoushaKbn_1.SelectedItem == Panel.SelGyoushaKbn_2.SelectedItem) {
                if (e.RemovedItems.Count == 0) {
                    combo.SelectedCancelItem(null);
                } else {
                    combo.SelectedCancelItem(e.RemovedItems[0]);
                }
            }

            setHeaderValue(combo);

        }

        private void setHeaderValue(KComboBox kCombo) {

            // The header totals are recalculated even after a rollback, using whatever item is
            // selected then.
            if (kCombo.SelectedItem == null)
                return;

            // The selected category code is the key into both the grand total dictionary and the
            // summary rows.
            Int32? mototeiKbn = ((UdtHanyoNameRet)kCombo.SelectedItem).HANYO_MEISHO_KBN;

            KNumTextBox gyoushaSogokei = null;
            KNumTextBox gyoushaKaisoKei = null;

            // A combo box other than the two selectors is ignored, so the text boxes assigned
            // below are never null past this point.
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

            // Summary amounts are added only when the node has children. A leaf node leaves chkKg
            // and kaisoKg at 0, so the grand total is shown unchanged and the forwarding total
            // shows 0.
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

            // A category that has no grand total entry leaves the header text as cleared by
            // clearHeaderValue.
            if (!sogokei.ContainsKey(mototeiKbn))
                return;

            decimal _sogoukei = Panel.MitsumoriCalc.CnvDec(sogokei[mototeiKbn]);

            _sogoukei -= chkKg - kaisoKg;

            // 総合計
            gyoushaSogokei.Text = _sogoukei.ToString("###,###,###,##0.####");
            // 回送計
            gyoushaKaisoKei.Text = kaisoKg.ToString("###,###,###,##0.####");
        }

        private void clearHeaderValue() {
            Panel.ValGyoushaSogokei_1.Text = null;
            Panel.ValGyoushaKaisoKei_1.Text = null;
            Panel.ValGyoushaSogokei_2.Text = null;
            Panel.ValGyoushaKaisoKei_2.Text = null;
        }

        /// <summary>
        /// 集計データを表示する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> showShukeiDataAsync() {
            // 現在表示中の集計データを退避
            Win.CurrentShukeiInfo = await CreateShukeiCurrentInfAsync();

            // エラー表示をクリア
            Spread.RemoveCustomCellStyle();

            // 集計可能なものだけ集計データを表示
            if (this.ShukeiView != null)
                this.ShukeiView.Clear();

            // Header totals are cleared on every call, so a node with no summary never keeps the
            // totals of the previous node.
            clearHeaderValue();

            // A category child node (GYOUSYA_NO -1) has no summary of its own. Its headers stay
            // empty and the call counts as a success.
            if (CurrentNode.Tree.GYOUSYA_NO == -1)
                return true;

            // 行者別集計データ取得
            var resultFlg = await getShukeiDataAsync();
            if (!resultFlg)
                return false;

            // 集計データ表示
            var showViewFlg = await showViewShukeiAsync();
            if (!showViewFlg)
                return false;

            return true;
        }

        /// <summary>
        /// 行者別情報を表示する
        /// </summary>
        /// <param name="udtTree">行者ツリー情報</param>
        public async Task<bool> showGyoushabetsuData(UdtGyoushabetsuMeisaiTreeRet udtTree) {
            // ヘッダ部分の情報を表示
            CategoryViewCollection items = new CategoryViewCollection();
            // The header display fills these panel controls directly, including the four total
            // text boxes.
            items.MitsumoriCategory = this.Panel.MitsumorCategory;
            items.EndUserCategory = this.Panel.EndUserCategory;
            items.BukkenCategory = this.Panel.BukkenCategory;
            items.ConstructionCategory = this.Panel.ConstructionCategory;
            items.NohinsakiInfCategory = this.Panel.NohinsakiInfCategory;
            items.NebikiCategory = this.Panel.NebikiCategory;
            items.ValGyoushaSogokei_1 = this.Panel.ValGyoushaSogokei_1;
            items.ValGyoushaKaisoKei_1 = this.Panel.ValGyoushaKaisoKei_1;
            items.ValGyoushaSogokei_2 = this.Panel.ValGyoushaSogokei_2;
            items.ValGyoushaKaisoKei_2 = this.Panel.ValGyoushaKaisoKei_2;

            items.ConsCategory = this.Panel.ConsInfCategory;

            Boolean result;

            result = await MeisaiData.dspHEADER_CATEGORY(
                this.MitViewModel,
                null,
                null,
                items
            );

            // When the header display fails, a window is built around the content of pane 605 and
            // stored in Win._605Window for the caller to show. The grid is left untouched.
            if (!result) {
                var dock = this.Win._605Pane;
                System.Windows.Window win = new System.Windows.Window();
                win.SizeToContent = SizeToContent.WidthAndHeight;
                win.Owner = this.Win;
                win.ShowInTaskbar = false;
                win.ResizeMode = ResizeMode.NoResize;
                win.Title = dock.Header.ToString();
                win.Content = ((KWindowsFormsHost)dock.Content).Tag;
                Win._605Window = win;
                return result;

            }
            // スプレッドデータ取得
            WsGyoushabetsuMeisaiListPrm prm = new WsGyoushabetsuMeisaiListPrm();
            prm.ESTIMATE_NO = udtTree.ESTIMATE_NO;
            prm.REVISION_NO = udtTree.REVISION_NO;
            // A category child node is loaded under its parent's contractor number, filtered by
            // its own MOTO_TEI_KBN.
            if (udtTree.GYOUSYA_NO == -1) {
                prm.GYOUSYA_NO = CurrentNode.Parent[0].Tree.GYOUSYA_NO;
            } else {
                prm.GYOUSYA_NO = udtTree.GYOUSYA_NO;
            }
            prm.MOTO_TEI_KBN = udtTree.MOTO_TEI_KBN;
            var wsDataAll = await getGyoushabetsuMeisaiListAsync(prm);
            //初回表示の場合
            if (Win.CurrentMeisaiInfo == null || wsDataAll.ErrorCode == 2) {
                if (Win.CurrentMeisaiInfo == null || Win.CurrentMeisaiInfo._ModeKbn == 1) {
                    //エラーメッセージの表示のみ
                    if (wsDataAll.ErrorCode == -1) {
                        E010_MitsumoriController.WriteLog("スプレッドの装飾記録失敗");
                        E010_MitsumoriController.AlertMessage(this.Win, "装飾記録情報取得失敗");
                    } else if (wsDataAll.ErrorCode == -2) {
                        E010_MitsumoriController.WriteLog("明細情報記録失敗");
                        E010_MitsumoriController.AlertMessage(this.Win, "明細情報取得失敗");
                    }
                    return false;
                } else {
                    E010_MitsumoriController.WriteLog("見積画面に遷移(個別表示)スプレッドの装飾記録失敗");
                    string rslt = ConnectAPI.SendToAPI<VmCommonMessage>(UdtCommonDefine.URL_MITSUMORI_EW, Win._ewConnectPara, Win._ewReceptionPara, false);
                    if (null != rslt) {
                        this.Win.Close();
                    }
                    return false;
                }
            }
            //行者情報に赤色が存在するか判断
            if (wsDataAll.ErrorCode == -2) {
                String name1 = "【赤色】";
                String name2 = "";

                //赤フラグから色の判別
                if ((CurrentNode.Tree.SIR_KAKUNIN_FLG == "0" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "2" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "4" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "6") && CurrentNode.Tree.KIJUN_BI != MitViewModel.KIJUN_BI) {
                    //基準日が異なる
                    name2 = "[基準日が最新でない]";
                }
                if ((CurrentNode.Tree.SIR_KAKUNIN_FLG == "1" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "2" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "5" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "6") && CurrentNode.Tree.IS_THAN_GYOUSHU == true) {
                    //他行者実週が存在する
                    name2 = "[他行者実週が存在]";
                }
                if ((CurrentNode.Tree.SIR_KAKUNIN_FLG == "3" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "4" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "5" || CurrentNode.Tree.SIR_KAKUNIN_FLG == "6") && CurrentNode.Tree.IS_THAN_TOKUZYOUREN == true) {
                    //他行者特上連が存在する
                    name2 = "[他行者特上連が存在]";
                }

                E010_MitsumoriController.WriteLog("行者別情報取得失敗【" + name2 + "】");
                E010_MitsumoriController.AlertMessage(this.Win, name1 + name2);
            }
            // Error code -1 is also only reported, and display continues with whatever data came
            // back.
            if (wsDataAll.ErrorCode == -1) {
                E010_MitsumoriController.WriteLog("明細情報取得失敗");
                E010_MitsumoriController.AlertMessage(this.Win, "明細情報取得失敗");
            }

            result = await MeisaiData.dspMEISAI(this.MitViewModel, wsDataAll);
            if (!result)
                return false;

            //取得したデータを退避
            if (Win.ShogaibutsuCnd == 0) {
                wsDataAll.Dec();
                this.Win.old判定 = wsDataAll.old_Hantei == null ? 0 : wsDataAll.old_Hantei.Value;
                this.Win.oldインデックス = wsDataAll.old_Index == null ? string.Empty : wsDataAll.old_Index;
                Win.ShogaibutsuCnd++;
            }

            if (this.MeisaiView != null)
                this.MeisaiView.Clear();

            result = await MeisaiData.dspMEISAI_LIST(
                this.MitViewModel,
                this.MeisaiView,
                wsDataAll.gyoushabetsuMeisaiList
            );
            if (!result)
                return false;

            // Column and row properties must be applied before the header heights and row states
            // below, which override part of them.
            await SYMETEC_CLIENT_CUSTOM.SpreadHelper.SetColumnProperty(this.Spread, MeisaiView);
            await SYMETEC_CLIENT_CUSTOM.SpreadHelper.SetRowProperty(this.Spread, MeisaiView);

            Spread.HeaderRowHeights.Clear();
            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW1_HEADER_HEIGHT);
            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW2_HEADER_HEIGHT);

            Spread.HeaderRowHeights.Add(UdtSpreadDefine.SPREAD_ROW3_HEADER_HEIGHT);

            // Row 0 is skipped and keeps its own height. Every other row is reset to the standard
            // height and the normal state.
            for (int i = 1; i < this.Spread.Rows.Count; i++) {
                this.Spread.Rows[i].Height = UdtSpreadDefine.SPREAD_ROW2_ALL_DEPT_STANDARD_HEIGHT;
                this.Spread.Rows[i].State = RowDisplayState.Normal;
            }

            // The row refresh runs only when there are detail rows.
            if (wsDataAll.gyoushabetsuMeisaiList.Count > 0) {
                //表を更新する
                updateRow();
            }

            // 表示のスケジュール
            string msg = this.CurrentNode.Tree.YOTEI_HYOUJI_TEXT;
            if (msg != null) {
                this.Panel.NohinsakiInfCategory.NohinYoteiMsg.Text
                    = this.CurrentNode.Tree.YOTEI_HYOUJI_TEXT;
            }

            //行者NG_OKを退避
            this.MeisaiData.GyoushaNg = this.CurrentNode.Tree.NG_OK;

            // 表示する項目の状態の取得
            await getColumnCheckAsync();

            // 横取りデータ取得 表示
            result = await MeisaiData.dspMEISAI_OTHER(
                this.MitViewModel,
                this.CurrentNode,
                wsDataAll);
            if (!result)
                return false;

            //行者CD等入力用ダイアログ以外を表示
            for (int i = (int)UdtMitsumoriList.gyoushabetsu.CHECK_FLG; i < (int)UdtMitsumoriList.gyoushabetsu.TYPE_SOFT; i++) {
                Spread.Columns[i].Visible = true;
            }

            //出力ページ設定用ダイアログ表示追加
            for (int i = (int)UdtMitsumoriList.gyoushabetsu.ORDER_KG; i < (int)UdtMitsumoriList.gyoushabetsu.PROJECT_ID; i++) {
                Spread.Columns[i].Visible = true;
            }
            //非表示にしていた業者展開比率列を表示する
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.YesOrNo == K_ESCOMPASS_CLIENT.Properties.Settings.Default.Hyouji_Hituyou) {
                this.Spread.Columns[(int)UdtMitsumoriList.gyoushabetsu.GYOUSHA_TENKAI_HI].Visible = true;
            }
            //新搬量金額必要の場合表示
            if (K_ESCOMPASS_CLIENT.Properties.Settings.Default.YesOrNo == K_ESCOMPASS_CLIENT.Properties.Settings.Default.Hyouji_Hituyou) {
                this.Spread.Columns[(int)UdtMitsumoriList.gyoushabetsu.KYOSEI_KINGAKU_VALUE].Visible = true;
            }

            // FUKA_KEISU is made read-only again after the visibility changes.
            SpreadHelper.SetColumnsReadOnly(this.Spread, new int[] { (int)UdtMitsumoriList.gyoushabetsu.FUKA_KEISU });

            // スプレッドの並び替え処理を行う
            updateSpreadSort();

            // 集計データ表示
            var showViewFlg = await this.showViewShukeiAsync();
            if (!showViewFlg)
                return false;

            // Undo Redo 最初の状態でセット
            gyoushabetsuUndoRedo.Initialize();

            return true;
        }
    }
}
