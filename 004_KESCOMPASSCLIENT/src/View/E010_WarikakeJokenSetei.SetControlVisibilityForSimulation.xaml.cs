/*
 * Sets up the window for the current simulation mode and defines its spread grid.
 * setControlVisibilityForSimulation shows or hides control groups according to _simulationFunc,
 * mostly through view-model properties and partly on named controls. Four small guard methods
 * report whether web-service data or master lists are present and non-empty. createSpreadColumn
 * resets hasuChoseiSpread and copies, index by index, the four Column definitions built by
 * getSpreadColumnList, so that list's order is the on-screen column order.
 */
#region Namespace

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using System.Windows;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using System.Linq.Expressions;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_WarikakeJokenSetei.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_WarikakeJokenSetei : KXamRibbonWindow
    {
        #region Method

        /// <summary>
        /// 画面デザイン処理
        /// </summary>
        private void setControlVisibilityForSimulation()
        {
            // Any _simulationFunc value without a case reaches default, and every visibility then
            // keeps its earlier state.
            switch (_simulationFunc)
            {
                //単価一括類似
                case SIMILATION_FUNC.TANKA:
                // TANKA, SHIBORIKOMI_TANKA and KAMOKU_TANKA share one layout: target text, hasu
                // chosei and the suryo/tani copy checkboxes are shown, while the marume settings,
                // tanka copy and tani mitouroku are hidden.
                case SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                case SIMILATION_FUNC.KAMOKU_TANKA:
                    // Most settings go through vmWarikakeJokenSetei, but the ketasuSeiri label,
                    // input and row are set directly on named elements.
                    vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Collapsed;
                    ketasuSeiriLabel.Visibility = Visibility.Collapsed;
                    ketasuSeiri.Visibility = Visibility.Collapsed;
                    // Collapsing the two ketasuSeiri controls is not enough on its own, so the row
                    // height is also set to 0 star to give it no share of the grid's space.
                    ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
                    break;
                //数量増減
                case SIMILATION_FUNC.SURYO:
                // For the quantity modes the layout swaps: hasu chosei is hidden and the marume
                // group is shown. The suryo copy checkbox is hidden while tanka copy and tani
                // mitouroku are shown.
                case SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                    vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Visible;
                    // Only in this branch does the ketasuSeiri row depend on the application's
                    // option code, read by casting Application.Current to App. That cast throws if
                    // the running application is not an App.
                    if (((App)(Application.Current)).OptionCode == ClientConstant.OPT_CODE.K_ESCOMPASS_SOKO_MAN)
                    {
                        ketasuSeiriLabel.Visibility = Visibility.Visible;
                        ketasuSeiri.Visibility = Visibility.Visible;
                        // A 1-star height lets the row take a proportional share of the remaining
                        // space, which is the opposite of the 0-star height used elsewhere.
                        ketasuSeiriArea.Height = new GridLength(1, GridUnitType.Star);
                    }
                    else
                    {
                        ketasuSeiriLabel.Visibility = Visibility.Collapsed;
                        ketasuSeiri.Visibility = Visibility.Collapsed;
                        ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
                    }
                    break;
                //総額
                case SIMILATION_FUNC.SOGAKU:
                // SOGAKU and KAMOKU_SOUGAKU hide every group except the hasu chosei group and its
                // control.
                case SIMILATION_FUNC.KAMOKU_SOUGAKU:
                    vmWarikakeJokenSetei.WarikakeGridVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuFromVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.KakeritsuToVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.TargetTextGrpVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.HasuChoseiGrpVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuChoseiVisibility = Visibility.Visible;
                    vmWarikakeJokenSetei.HasuMarumeGrpVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.MarumeKbnVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.MarumeShosuKetaKbnVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.SuryoTaniCopyGrpVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.CheckSuryoCopyVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.CheckTaniCopyVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.CheckTankaCopyVisibility = Visibility.Collapsed;
                    vmWarikakeJokenSetei.TaniMitourokuGrpVisibility = Visibility.Collapsed;
                    ketasuSeiriLabel.Visibility = Visibility.Collapsed;
                    ketasuSeiri.Visibility = Visibility.Collapsed;
                    ketasuSeiriArea.Height = new GridLength(0, GridUnitType.Star);
                    break;
                // No case in the switch handles the ketasuSeiri row for unlisted modes, so it
                // keeps its previous visibility and height.
                default: break;
            }
        }
        #endregion

        /// <summary>
        /// Returns false when ws is null or when either BukenSetei or BukenSeteiDetail has no
        /// elements. Only ws itself is null-checked, so Count() on a null collection property would
        /// throw instead of returning false.
        /// </summary>
        private bool checkGetBukenSeteiData(WsBukenSeteiData ws)
        {
            if (ws == null || ws.BukenSetei.Count() == 0 || ws.BukenSeteiDetail.Count() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Null and empty lists are treated the same way and both give false. Count() enumerates
        /// the whole sequence, so a lazily evaluated query runs here and runs again when the caller
        /// iterates it.
        /// </summary>
        private bool checkHasuChoseiKbnList(IEnumerable<UdtMstHasuKbn> hasuChoseiKbnList)
        {
            if (hasuChoseiKbnList == null || hasuChoseiKbnList.Count() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same null-or-empty rule as checkHasuChoseiKbnList, applied to the detail rows.
        /// </summary>
        private bool checkHasuChoseiKbnDetailList(IEnumerable<UdtMstHasuKbnDetail> hasuChoseiKbnDetailList)
        {
            if (hasuChoseiKbnDetailList == null || hasuChoseiKbnDetailList.Count() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Uses the same null-or-empty rule, applied to the UdtHanyoNameRet list.
        /// </summary>
        private bool checkHanyoNameRetList(IEnumerable<UdtHanyoNameRet> hanyoNameRetList)
        {
            if (hanyoNameRetList == null || hanyoNameRetList.Count() == 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 割掛条件設定DataGrideヘッダを作成
        /// </summary>
        private void createSpreadColumn()
        {
            //スプレッド
            var spread = hasuChoseiSpread;

            //初期化処理
            spread.ItemsSource = null;
            // Clearing the items, rows, columns and frozen count first means each call rebuilds
            // the grid from scratch instead of appending columns to an earlier layout.
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.FixedRows;
            spread.Columns.Clear();
            spread.FrozenColumnCount = 0;

            //スプレッド
            List<Column> list = getSpreadColumnList();
            // Columns.Add(list.Count) creates that many empty columns in one call. Because the
            // columns were just cleared, index i in the spread matches entry i in the list.
            spread.Columns.Add(list.Count);
            for (int i = 0; i < list.Count; i++)
            {
                spread.Columns[i].Name = list[i].Name;
                // The DataField carries the binding that decides which row-item property the cell
                // shows, and Name is set to that same property name.
                spread.Columns[i].DataField = list[i].DataField;
                ////// 見出し
                spread.Columns[i].Header = list[i].Header;
                ////// 幅
                spread.Columns[i].Width = list[i].Width;
                ////// 横位置
                if (list[i].HorizontalAlignment != null)
                {
                    // Together with the else branch, this amounts to copying the list's
                    // HorizontalAlignment as it is, whether or not it is null.
                    spread.Columns[i].HorizontalAlignment = list[i].HorizontalAlignment;
                }
                else
                {
                    spread.Columns[i].HorizontalAlignment = null;
                }
            }
        }
        /// <summary>
        /// 割掛条件設定DataGridのヘッダーリストを返す
        /// </summary>
        /// <returns>リスト</returns>
        private List<Column> getSpreadColumnList()
        {
            // vm is used only inside the lambdas passed to CommonUtility.GetPropertyName, and none
            // of its values are read.
            VmHasuKbnDetail vm = new VmHasuKbnDetail();
            List<Column> columnList = new List<Column>();
            Column column = new Column();
            //範囲下限
            column.Name = CommonUtility.GetPropertyName(() => vm.HaniMin);
            // The binding Path uses the same property name as the column Name, so each cell shows
            // HaniMin from its row's item.
            column.DataField = new BindingDataField()
            {
                Binding = new System.Windows.Data.Binding()
                {
                    Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMin))
                }
            };
            column.Header = Display.TXT_HANI_MIN;
            // The widths are 160, 160, 80 and 84, so the four columns total 484.
            column.Width = 160;
            column.HorizontalAlignment = CellHorizontalAlignment.Center;
            columnList.Add(column);
            Column column2 = new Column();
            //範囲上限
            column2.Name = CommonUtility.GetPropertyName(() => vm.HaniMax);
            // The binding is built the same way as the HaniMin column, here for HaniMax.
            column2.DataField = new BindingDataField()
            {
                Binding = new System.Windows.Data.Binding()
                {
                    Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.HaniMax))
                }
            };
            column2.Header = Display.TXT_HANI_MAX;
            column2.Width = 160;
            column2.HorizontalAlignment = CellHorizontalAlignment.Center;
            columnList.Add(column2);
            Column column3 = new Column();
            //丸端数単位
            column3.Name = CommonUtility.GetPropertyName(() => vm.MarumeTani);
            // The binding is built the same way again, for MarumeTani.
            column3.DataField = new BindingDataField()
            {
                Binding = new System.Windows.Data.Binding()
                {
                    Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.MarumeTani))
                }
            };
            // Width is set before Header here, and since both are plain assignments the order has
            // no effect.
            column3.Width = 80;
            column3.Header = Display.TXT_MARUME_TANI;
            column3.HorizontalAlignment = CellHorizontalAlignment.Center;
            columnList.Add(column3);
            Column column4 = new Column();
            //丸端数方法
            column4.Name = CommonUtility.GetPropertyName(() => vm.MarumeName);
            // The binding is built the same way, for MarumeName.
            column4.DataField = new BindingDataField()
            {
                Binding = new System.Windows.Data.Binding()
                {
                    Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vm.MarumeName))
                }
            };
            column4.Header = Display.TXT_MARUME_HOUHOU;
            column4.Width = 84;
            // MarumeName is the only left-aligned column; the three numeric-looking columns above
            // it are centered.
            column4.HorizontalAlignment = CellHorizontalAlignment.Left;
            columnList.Add(column4);
            // The list is returned in the order HaniMin, HaniMax, MarumeTani, MarumeName, and
            // createSpreadColumn places these at indices 0 to 3.
            return columnList;
        }
    }
}
