/*
 * Holds the state and event wiring for a detail grid grouped by subject. Assigning Panel attaches
 * this controller's handlers to the panel's two category selectors and to its spread's edit,
 * selection, key, mouse-double-click and clipboard events, and detaches them from any previous
 * panel. Assigning MeisaiData likewise subscribes every detail record's PropertyChanged, so each
 * record edit reaches UdtKamokubetsuMeisaiListRet_PropertyChanged. That handler marks the record
 * and its sibling records as updated, copies text edits to the siblings, and recomputes the amount
 * when the unit price changes. Flags such as IsUpdateFlg and isTaniCheck carry state between
 * handlers, and undo/redo queries pass through to the object the constructor creates.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.Utility;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 科目別明細情報情報オブジェクト
    /// </summary>
    public partial class E010_KamokubetsuControl
    {
        #region 定数宣言
        /// <summary>
        /// 改行コード
        /// </summary>
        private string CRLF = Environment.NewLine;

        /// <summary>
        /// 数値書式
        /// </summary>
        private string NUM_FORMAT = "###,###,###,##0.####,,,-,";

        /// <summary>
        /// 明細行の背景色（灰）
        /// </summary>
        private SolidColorBrush grayColor = new SolidColorBrush(CommonUtility.Int2Color(K_ESCOMPASS_CLIENT.Properties.Settings.Default.HAIJO_COLOR));

        #endregion

        /// <summary>
        /// 背景の色が変えられた行を保持しておく変数です。
        /// </summary>
        public List<Tuple<int, int>> userColorChangedPos { get; set; }

        /// <summary>
        /// E010_010_InputMitsumoriウィンドウを保持しておく変数です
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// MitsumoriPanel：科目別明細情報
        /// </summary>
        public E010_MitsumoriPanel Panel {
            get
            {
                return this._Panel;
            }
            set
            {
                // The identity check stops a repeated assignment of the same panel from
                // subscribing every handler a second time, which would make each event run its
                // handler twice.
                if (this._Panel != value)
                {
                    // Handlers are removed from the old panel before switching, so its controls no
                    // longer call into this controller after the swap.
                    if (this._Panel != null)
                    {
                        this._Panel.SelKamokuKbn_1.SelectionChanged -= this.SelKamokuKbn_SelectionChanged;
                        this._Panel.SelKamokuKbn_2.SelectionChanged -= this.SelKamokuKbn_SelectionChanged;

                        this._Panel.KamokubetsuSpread.RowCollectionChanged -= this.Spread_RowCollectionChanged;    

                        // MouseDouble
                        this._Panel.KamokubetsuSpread.PreviewMouseDoubleClick -= this.Spread_PreviewMouseDoubleClick;
                        this._Panel.KamokubetsuSpread.EditElementShowing -= this.Spread_EditElementShowing;
                        this._Panel.KamokubetsuSpread.CellBeginEdit -= this.Spread_CellBeginEdit;
                        this._Panel.KamokubetsuSpread.CellEditEnding -= this.Spread_CellEditEnding;
                        this._Panel.KamokubetsuSpread.CellEditEnded -= this.Spread_CellEditEnded;
                        this._Panel.KamokubetsuSpread.SelectionChanged -= this.Spread_SelectionChanged;
                        this._Panel.kamokubetsuSpread.KeyDown -= this.Spread_KeyDown;
                        this._Panel.kamokubetsuSpread.PreviewKeyDown -= this.Spread_PreviewKeyDown;
                        this._Panel.kamokubetsuSpread.ClipboardPasting -= this.Spread_Pasting;
                        this._Panel.kamokubetsuSpread.ClipboardPasted -= this.Spread_Pasted;
                    }
                    // The subscriptions below must mirror the removals above one for one; an event
                    // added here but not there stays attached to a replaced panel.
                    this._Panel = value;
                    this._Panel.SelKamokuKbn_1.SelectionChanged += this.SelKamokuKbn_SelectionChanged;
                    this._Panel.SelKamokuKbn_2.SelectionChanged += this.SelKamokuKbn_SelectionChanged;

                    this._Panel.KamokubetsuSpread.RowCollectionChanged += this.Spread_RowCollectionChanged;    

                    // MouseDouble
                    this._Panel.KamokubetsuSpread.PreviewMouseDoubleClick += this.Spread_PreviewMouseDoubleClick;
                    this._Panel.KamokubetsuSpread.EditElementShowing += this.Spread_EditElementShowing;
                    this._Panel.KamokubetsuSpread.CellBeginEdit += this.Spread_CellBeginEdit;
                    this._Panel.KamokubetsuSpread.CellEditEnding += this.Spread_CellEditEnding;
                    this._Panel.KamokubetsuSpread.CellEditEnded += this.Spread_CellEditEnded;
                    this._Panel.KamokubetsuSpread.SelectionChanged += this.Spread_SelectionChanged;
                    this._Panel.kamokubetsuSpread.KeyDown += this.Spread_KeyDown;
                    this._Panel.kamokubetsuSpread.PreviewKeyDown += this.Spread_PreviewKeyDown;
                    this._Panel.kamokubetsuSpread.ClipboardPasting += this.Spread_Pasting;
                    this._Panel.kamokubetsuSpread.ClipboardPasted += this.Spread_Pasted;
                }
            }
        }
        
        /// <summary>
        /// 科目別名情報ツリービュー
        /// </summary>
        public KTreeView Tree {
            get
            {
                // Tree and Spread are read through Panel on each access, so they always follow the
                // panel currently assigned.
                return this.Panel.KamokubetsuTree;
            }
        }

        /// <summary>
        /// 科目別明細スプレッド
        /// </summary>
        public KSpreadGrid Spread {
            get
            {
                return this.Panel.KamokubetsuSpread;
            }
        }
        #region ---MVVM対応変数---
        /// <summary>
        /// ツリーに表示するデータ
        /// </summary>
        public ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> TreeData
        {
            get;
            set;
        }

        /// <summary>
        /// 現在選択しているカテゴリ
        /// </summary>
        public VmTree<UdtKamokubetsuMeisaiTreeRet> CurrentNode
        {
            get;
            set;
        }

        /// <summary>
        /// 各摘要の合計値
        /// </summary>
        private Dictionary<int?, decimal?> sogokei
        {
            // The totals are keyed by a nullable int, so a null key is a valid entry alongside the
            // numbered ones.
            get;
            set;
        }

        /// <summary>
        /// スプレッドに表示するデータ
        /// </summary>
        private IEnumerable<UdtKamokubetsuShukeiListRet> ShukeiData
        {
            get;
            set;
        }

        /// <summary>
        /// スプレッドに表示するデータ
        /// </summary>
        private ObservableCollection<VmKamokubetsuShukeiView> ShukeiView
        {
            get;
            set;
        }

        /// <summary>
        /// 科目別明細情報
        /// </summary>
        private IEnumerable<UdtKamokubetsuMeisaiListRet> MeisaiData
        {
            get
            {
                return this._MeisaiData;
            }
            set
            {
                // The same detach-then-attach pattern as Panel: records of the old sequence stop
                // reporting changes, and each record of the new one starts.
                if (this._MeisaiData != value)
                {
                    if (this._MeisaiData != null)
                    {
                        foreach(var k in this._MeisaiData)
                        {
                            k.PropertyChanged -= this.UdtKamokubetsuMeisaiListRet_PropertyChanged;
                        }
                    }

                    this._MeisaiData = value;

                    // A null assignment leaves no record subscribed, so no record change reaches
                    // the handler until a new sequence is set.
                    if (this._MeisaiData != null)
                    {
                        foreach (var k in this._MeisaiData)
                        {
                            k.PropertyChanged += this.UdtKamokubetsuMeisaiListRet_PropertyChanged;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// スプレッドに表示するデータ
        /// </summary>
        private ObservableCollection<VmKamokubetsuMeisaiView> MeisaiView
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// 科目別明細情報_PropertyChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UdtKamokubetsuMeisaiListRet_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {

            // The handler is only attached to detail records by the MeisaiData setter, which is
            // why the sender can be cast directly.
            UdtKamokubetsuMeisaiListRet udt = (UdtKamokubetsuMeisaiListRet)sender;

            // UPDATE_CD is written further down in this handler, so ignoring its own change
            // notifications keeps those writes from re-entering the update logic.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) { return; }


            // On records whose MOTO_TEI_KBN is not 0, changes to the seven text fields are ignored
            // entirely. Only the record with MOTO_TEI_KBN 0 drives text edits, and the copies
            // written to its siblings do not propagate again.
            if (udt.MOTO_TEI_KBN != 0)
            {
                if (e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_BUI_NM)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_NM)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_TEKIYO_NM)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_2)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_COLOR)
                    || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_COLOR_2))
                {
                    return;
                }
            }

            // Any other change marks the screen as modified.
            this.IsUpdateFlg = true;
            udt.UPDATE_CD = "U";

            // 按分値、無し&有りを更新されたケースは、自分と一緒に同じ項目の値を同じ行の他按分値項目も現在の値を更新して、修正項目にする
            IEnumerable<UdtKamokubetsuMeisaiListRet> same = this.MeisaiData.Where(A => (A.SEQ_NO == udt.SEQ_NO && A.MOTO_TEI_KBN != udt.MOTO_TEI_KBN)).ToList();
            
            // The siblings are the records sharing this record's SEQ_NO under a different
            // MOTO_TEI_KBN. They are collected with ToList before the loop and are marked updated
            // together with the edited record.
            foreach (UdtKamokubetsuMeisaiListRet s in same)
            {
                s.UPDATE_CD = "U";
            }

            #region 文字項目を同じ明細の他行に反映する処理
            // プロパティが文字のケース、対応しました
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_BUI_NM)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_NM)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_TEKIYO_NM)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_2)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_COLOR)
                || e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_COMMENT_COLOR_2))
            {

                // Reflection reads the property named in the event, so one branch copies whichever
                // of the seven text fields changed without a separate case per field.
                object val = udt.GetType().GetProperty(e.PropertyName).GetValue(udt);

                foreach (UdtKamokubetsuMeisaiListRet s in same)
                {
                    s.GetType().GetProperty(e.PropertyName).SetValue(s, val);
                }
                // Returning here keeps a text edit out of the unit-price and unit-name branches
                // below.
                return;
            }
            #endregion

            // プロパティが数値のケース、対応しました
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_MEISAI_TN))
            {

                // The view row's Kingaku list is indexed by MOTO_TEI_KBN, so each allocation kind
                // updates its own amount cell.
                VmKamokubetsuMeisaiView vm = this.getViewByKey(udt);
             
                #region 全部削除する処理はnullになる単価入力しません
                // When the setting forbids a unit price without a unit and both unit name and unit
                // code are empty, the amount and the price are cleared. isTaniCheck records that
                // this clearing took place.
                if (!K_ESCOMPASS_CLIENT.Properties.Settings.Default.ENV_CAN_INP_WHEN_TANKA_IS_NULL
                    && string.IsNullOrEmpty(udt.AFTER_TANI_NM) && string.IsNullOrEmpty(udt.AFTER_TANI_CD))
                {
                    this.isTaniCheck = true;
                    vm.Kingaku[(int)udt.MOTO_TEI_KBN].DecimalValue = null;
                    udt.AFTER_MEISAI_TN = null;

                }
                #endregion

                #region 単価有効桁数対応する処理
                // With the digit restriction active, a price that EffectiveDigit changes is
                // written back and the handler returns without recomputing. The amount is then
                // recomputed only on a later pass, for example if that assignment raises
                // PropertyChanged again; there the value is already reduced, so the code
                // continues.
                if (!this.Panel.CanInputTankaDegit)
                {
                    if (udt.AFTER_MEISAI_TN != null)
                    {
                        // A fresh nullable copy is compared with the reduced value to detect
                        // whether EffectiveDigit changed anything.
                        decimal? tmp = new decimal?(udt.AFTER_MEISAI_TN.Value);
                        decimal? newValue = CommonUtility.EffectiveDigit(tmp);
                        if (newValue != tmp)
                        {
                            udt.AFTER_MEISAI_TN = newValue;
                            return;
                        }
                    }
                }
                #endregion

                // The amount is quantity times unit price. With lifted decimal arithmetic it
                // becomes null when either operand is null, for example when the price was just
                // cleared above. With values, 3 × 1200.5 gives 3601.5 before the reduction on the
                // next line.
                vm.Kingaku[(int)udt.MOTO_TEI_KBN].DecimalValue = udt.MEISAI_SU * udt.AFTER_MEISAI_TN;
                //単価の変動を反映するように金額を切り捨てで計算し直す処理
                vm.Kingaku[(int)udt.MOTO_TEI_KBN].DecimalValue = CommonUtility.EffectiveDigit(vm.Kingaku[(int)udt.MOTO_TEI_KBN].DecimalValue);

                // Header totals are refreshed only for the selector currently showing this
                // record's allocation kind. If neither selector shows it, no header is
                // recalculated.
                if ((int?)this.Panel.SelKamokuKbn_1.SelectedValue == udt.MOTO_TEI_KBN)
                {
                    this.setHeaderValue(this.Panel.SelKamokuKbn_1);
                }
                else if ((int?)this.Panel.SelKamokuKbn_2.SelectedValue == udt.MOTO_TEI_KBN)
                {
                    this.setHeaderValue(this.Panel.SelKamokuKbn_2);
                }
            }

            // プロパティが単位の場合
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udt.AFTER_TANI_NM))
            {
                // Editing the unit name derives the matching unit code for the same record.
                this.setTaniCodeFromName(udt);
            }

        }

        #region フラグ変数
    
        /// <summary>
        /// ツリー変更中フラグ
        /// </summary>
        private bool isTreeChanging { get; set; }

        /// <summary>
        /// 更新フラグを判定する
        /// </summary>
        public bool IsUpdateFlg { get; set; }

        /// <summary>
        /// 明細をダブルクリックしたフラグ
        /// </summary>
        private bool isDoubleClickFlg { get; set; }

        /// <summary>
        /// 単価数量チェック報告画面
        /// </summary>
        private E010_170_TankaSuryoCheck winTankaCheck { get; set; }

        /// <summary>
        /// 単価数量チェック報告画面
        /// </summary>
        private E010_170_TankaSuryoCheck winSuryoCheck { get; set; }

        /// <summary>
        /// 編集する前のセルの値を保持する
        /// </summary>
        private object preCellValue { get; set; }

        /// <summary>
        /// UNDO・REDO処理章
        /// </summary>
        private E010_MitsumoriUndoRedo kamokuUndoRedo{get; set;}
        #endregion
        #region Undo・Redo
        /// <summary>
        /// Undo・Redoバックアップ数
        /// </summary>
        public int MaxCapacity
        {
            get
            {
                // MaxCapacity, CanUndo and CanRedo read through to kamokuUndoRedo, which exists
                // only because the constructor creates it.
                return this.kamokuUndoRedo.MaxCapaCity;
            }
            set
            {
                this.kamokuUndoRedo.MaxCapaCity = value;
            }
        }

        /// <summary>
        /// Undoできるか判定
        /// </summary>
        public bool CanUndo
        {
            get
            {
                return this.kamokuUndoRedo.CanUndo;
            }
        }

        /// <summary>
        /// Redoできるか判定
        /// </summary>
        public bool CanRedo
        {
            get
            {
                return this.kamokuUndoRedo.CanRedo;
            }
        }
        #endregion



        /// <summary>
        /// 単価名称の変更を判定する
        /// </summary>
        private bool isTaniCheck { get; set; }

        /// <summary>
        /// モード切替中
        /// </summary>
        public bool IsInModeSwitching { get; set; }

        /// <summary>
        /// 科目別明細情報情報のコンストラクタ
        /// </summary>
        public E010_KamokubetsuControl()
        {
            // The screen starts unmodified, not changing the tree and with no double click
            // pending; the undo/redo store is created empty here.
            this.isTreeChanging = false;
            this.IsUpdateFlg = false;
            this.isDoubleClickFlg = false;
            this.kamokuUndoRedo = new E010_MitsumoriUndoRedo();
        }

    }
}
