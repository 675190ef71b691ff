/*
 * Partial class that ties the simulation control to its estimate panel. It exposes state and picks
 * the active grid view. Most data properties are read-only pass-throughs that read the panel's
 * data control, subject control or initial property data on every get. Panel must therefore be
 * assigned before any of them is read. The simulation views and their pre-change counterparts are
 * held here, with private or public setters. ViewList chooses the active view from the panel's
 * simulation mode, the narrowing list's kind, SHORI_CODE and DataKbn, and IsUchiwakeSimulation is
 * derived from that choice. The GroupSimulationView setter moves change subscriptions from the old
 * collection to the new one. GetSpreadColumnList sends column building to the breakdown or detail
 * builder.
 */
#region of using

using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using E010 = K_ESCOMPASS_CLIENT.View.E010_MitsumoriPanel;

#endregion

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積書操作「コントロール」クラスです
    /// </summary>
    /// <remarks>
    /// 見積書操作「コントロール」クラス
    /// </remarks>
    partial class E070_SimulationControl
    {
        #region of Field
        private string NUM_FORMAT = "###,###,###,##0.####,,,-,"; // 書式設定用
        #endregion

        #region Constructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public E070_SimulationControl()
        {

        }

        #endregion

        #region of Property

        /// <summary>
        /// 親ウィンドウ
        /// </summary>
        public E010_010_InputMitsumori Win
        {
            get;
            set;
        }

        /// <summary>
        /// The panel that every pass-through property reads through; while it is null, each of
        /// those getters throws NullReferenceException.
        /// </summary>
        public E010_MitsumoriPanel Panel
        {
            get;
            set;
        }

        #region 見積

        #region 内訳

        /// <summary>
        /// 内訳情報
        /// </summary>
        public IEnumerable<UdtIOUchiwakeInf> UchiwakeInfList
        {
            get
            {
                // Read live on each access, not cached: the result is whatever list the panel's
                // data control holds at that moment, so a replaced list on the panel is seen
                // immediately.
                return Panel.DataControl.UchiwakeData.UchiwakeList;
            }
        }

        /// <summary>
        /// 内訳明細情報
        /// </summary>
        public IEnumerable<UdtIOUchiwakeDetail> UchiwakeDetailList
        {
            get
            {
                return Panel.DataControl.UchiwakeData.UchiwakeDetailList;
            }
        }

        /// <summary>
        /// 内訳摘要情報
        /// </summary>
        public IEnumerable<UdtIOUchiwakeTekiyo> UchiwakeTekiyoList
        {
            get
            {
                return Panel.DataControl.UchiwakeData.UchiwakeTekiyoList;
            }
        }

        #endregion
        #region 明細

        /// <summary>
        /// 明細情報
        /// </summary>
        public IEnumerable<UdtIOMeisaiInf> MeisaiInfList
        {
            get
            {
                return Panel.DataControl.MeisaiData.MeisaiList;
            }
        }

        /// <summary>
        /// 明細明細情報
        /// </summary>
        public IEnumerable<UdtIOMeisaiDetail> MeisaiDetailList
        {
            get
            {
                return Panel.DataControl.MeisaiData.MeisaiDetailList;
            }
        }

        /// <summary>
        /// 明細摘要情報
        /// </summary>
        public IEnumerable<UdtIOMeisaiTekiyo> MeisaiTekiyoList
        {
            get
            {
                return Panel.DataControl.MeisaiData.MeisaiTekiyoList;
            }
        }

        #endregion

        /// <summary>
        /// シミュレーション(内訳)テーブルビュー
        /// </summary>
        public ObservableCollection<VmSimulationUchiwakeView> UchiwakeView
        {
            // The private setter means only this class can swap the collection, but outside code
            // can still add or remove items because it is an ObservableCollection.
            get;
            private set;
        }

        /// <summary>
        /// シミュレーション(内訳)テーブルビュー(変更元)
        /// </summary>
        public IEnumerable<VmSimulationUchiwakeView> OrgUchiwakeView
        {
            // Paired with UchiwakeView as its pre-change counterpart and typed as IEnumerable, so
            // callers get read access only.
            get;
            private set;
        }

        /// <summary>
        /// シミュレーション(明細)テーブルビュー
        /// </summary>
        public ObservableCollection<VmSimulationMeisaiView> MeisaiView
        {
            get;
            private set;
        }

        /// <summary>
        /// シミュレーション(明細)テーブルビュー(変更元)
        /// </summary>
        public IEnumerable<VmSimulationMeisaiView> OrgMeisaiView
        {
            get;
            private set;
        }

        /// <summary>
        /// シミュレーション科目別明細テーブル
        /// </summary>
        public IEnumerable<UdtKamokubetsuSimMeisaiListRet> KamokuMeisaiData
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション科目別集計テーブル
        /// </summary>
        public IEnumerable<UdtKamokubetsuSimShukeiListRet> ShukeiData
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション(科目別明細)テーブルビュー
        /// </summary>
        public ObservableCollection<VmSimulationKamokuMeisaiView> MeisaiSimView
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション(科目別明細)テーブルビュー(変更元)
        /// </summary>
        public IEnumerable<VmSimulationKamokuMeisaiView> OrgMeisaiSimView
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション(科目別集計)テーブルビュー
        /// </summary>
        public ObservableCollection<VmSimulationKamokuShukeiView> ShukeiSimView
        {
            get;
            set;
        }

        /// <summary>
        /// シミュレーション(科目別集計)テーブルビュー(変更元)
        /// </summary>
        public IEnumerable<VmSimulationKamokuShukeiView> OrgShukeiSimView
        {
            get;
            set;
        }

        /// <summary>
        /// 別紙親ツリー情報
        /// </summary>
        public ObservableCollection<VmTree<UdtReadBeshiOyaTreeRet>> TreeData
        {
            get
            {
                return Panel.DataControl.BeshiOyaTreeData;
            }
        }

        /// <summary>
        /// 科目別明細ツリー情報
        /// </summary>
        public ObservableCollection<VmTree<UdtKamokubetsuMeisaiTreeRet>> KamokuTreeData
        {
            get
            {
                // Unlike the other pass-throughs, this reads from the panel's subject control
                // rather than its data control.
                return Panel.KamokuControl.TreeData;
            }
        }

        /// <summary>
        /// シミュレーションスプレッドの参照先を返す
        /// 工事概要、しぼり込み画面の行追加用
        /// </summary>
        public IEnumerable<KViewModelBase> ViewList
        {
            get
            {
                // The two narrowing modes, by unit price or by quantity, take precedence over
                // SHORI_CODE and DataKbn; in them the choice rests on the narrowing list window's
                // uchiMeiKbn, so that window must be set.
                if (Panel.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA ||
                   Panel.SimulationFunc == E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO)
                {
                    // 工事概要 - しぼりこみの工種データを設定
                    switch (Panel.WinShiborikomiList.uchiMeiKbn)
                    {
                        case K_ESCOMPASS_CLIENT.View.E015_020_ShiborikomiList.UCHIMEI_KBN.UCHIWAKE:
                            // If the view has not been built, a new empty collection of the
                            // matching element type is returned instead of null. Callers can
                            // always enumerate it, and the type test in IsUchiwakeSimulation still
                            // works, but items added to it are lost because each call makes a
                            // fresh one.
                            return UchiwakeView ?? new ObservableCollection<VmSimulationUchiwakeView>();
                        default:
                            return MeisaiView ?? new ObservableCollection<VmSimulationMeisaiView>();
                    }
                }
                else // 見積入力
                {
                    // 見積入力の工種データを設定
                    if (Panel.SHORI_CODE == E010_MitsumoriCommon.SHORI.NONE)
                    {
                        // 内訳・明細
                        switch (Panel.DataKbn)
                        {
                            // Only UCHIWAKE selects the breakdown view; every other DataKbn value,
                            // including an unexpected one, falls through to the detail view.
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                return UchiwakeView ?? new ObservableCollection<VmSimulationUchiwakeView>();
                            default:
                                return MeisaiView ?? new ObservableCollection<VmSimulationMeisaiView>();
                        }
                    }
                    else
                    {
                        // 科目別
                        switch (Panel.DataKbn)
                        {
                            // Reached for any SHORI_CODE other than NONE: UCHIWAKE maps to the
                            // subject summary view, and every other DataKbn maps to the subject
                            // detail view.
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                return ShukeiSimView ?? new ObservableCollection<VmSimulationKamokuShukeiView>();
                            default:
                                return MeisaiSimView ?? new ObservableCollection<VmSimulationKamokuMeisaiView>();
                        }
                    }
                }

            }
        }

        /// <summary>
        /// シミュレーションが内訳（集計）の一覧を表示しているか
        /// </summary>
        public bool IsUchiwakeSimulation
        {
            get
            {
                // Decided by the runtime type of whatever ViewList returns: true for the breakdown
                // and subject summary views, false for both detail views. Example: SimulationFunc
                // not a narrowing mode, SHORI_CODE NONE, DataKbn UCHIWAKE, UchiwakeView null gives
                // an empty ObservableCollection<VmSimulationUchiwakeView>, so the result is true.
                // ViewList is evaluated up to twice, each time re-running its branching.
                return this.ViewList is IEnumerable<VmSimulationUchiwakeView> || this.ViewList is IEnumerable<VmSimulationKamokuShukeiView>;
            }
        }

        #region 積算

        /// <summary>
        /// 積算の見せ仕込みリスト
        /// </summary>
        public ObservableCollection<VmGroupSimulationView> GroupSimulationView
        {
            get
            {
                return _GroupSimulationView;
            }
            set
            {
                // Assigning the same instance again does nothing, so handlers are not attached a
                // second time.
                if (_GroupSimulationView != value)
                {
                    if (_GroupSimulationView != null)
                    {
                        foreach (VmGroupSimulationView item in _GroupSimulationView)
                        {
                            // Detaching from the outgoing collection and its items stops them from
                            // calling back into this control after they are replaced.
                            item.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                        }
                        _GroupSimulationView.CollectionChanged -= GroupSimulationView_CollectionChanged;
                    }
                    _GroupSimulationView = value;
                    if (_GroupSimulationView != null)
                    {
                        foreach (VmGroupSimulationView item in _GroupSimulationView)
                        {
                            // Removing before adding means an item that already carries this
                            // handler once, for example one shared with the previous collection,
                            // does not get a second copy.
                            item.PropertyChanged -= VmGroupSimulationView_PropertyChanged;
                            item.PropertyChanged += VmGroupSimulationView_PropertyChanged;
                        }
                        // Only items present now are hooked by the loop above; later additions
                        // reach this control only through CollectionChanged.
                        _GroupSimulationView.CollectionChanged += GroupSimulationView_CollectionChanged;
                    }
                }
            }
        }

        /// <summary>
        /// 工事データの積算リストを取得する
        /// </summary>
        public IEnumerable<UdtGroupSimulation> OrgGroupSimulation
        {
            get
            {
                // The source is chosen by DataKbn alone, unlike ViewList, which also weighs
                // SimulationFunc and SHORI_CODE; any value other than UCHIWAKE reads the detail
                // data's list.
                switch (Panel.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                        return Panel.DataControl.UchiwakeData.GroupSimulationList;
                    default:
                        return Panel.DataControl.MeisaiData.GroupSimulationList;
                }
            }
        }

        /// <summary>
        /// 工事データの積算外訳パラメータ情報
        /// </summary>
        private List<UdtGroupSimulationPrm> GroupSimulationPrm
        {
            get;
            set;
        }

        #endregion

        /// <summary>
        /// 物件備考業者
        /// </summary>
        public IEnumerable<UdtShitamitsumoriGyoshaInf> BukkenGyoshaInf
        {
            get;
            set;
        }

        /// <summary>
        /// 端数区分リスト
        /// </summary>
        IEnumerable<UdtMstHasuKbn> HasuKbn
        {
            get
            {
                // Re-read from the panel's initial property data on each access, so the panel's
                // current rounding list is always used.
                return Panel.BukenInitData.HasuKbnList;
            }
        }

        /// <summary>
        /// スプレッドのソートに使用しているカラム名
        /// ユーザーが指定するソートと分けるための値
        /// </summary>
        string sortColumnName
        {
            get;
            set;
        }

        /// <summary>
        /// 明細項目追加後にシミュレーションを追加するため
        /// データの反映時に追加処理が走らないように制御する
        /// </summary>
        public bool IsUpdate { get; set; }

        #endregion
        #endregion
        #region of Method

        /// <summary>
        /// シミュレーションスプレッドの参照先を返す
        /// コントロール類
        /// </summary>
        public List<Column> GetSpreadColumnList(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet motoTeiKbn1, SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet motoTeiKbn2, bool isUchiwake)
        {

            // 見積り入力、工事概要、しぼり込みで一部処理が変わるため修正
            if (isUchiwake)
            {
                // The same three arguments go to either builder; the flag is the only thing this
                // method decides on, and the builder's list is returned unchanged.
                return GetUchiwakeColumnList(simulationFunc, motoTeiKbn1, motoTeiKbn2);
            }
            else
            {
                return GetMeisaiColumnList(simulationFunc, motoTeiKbn1, motoTeiKbn2);
            }
        }

        #endregion


    }
}
