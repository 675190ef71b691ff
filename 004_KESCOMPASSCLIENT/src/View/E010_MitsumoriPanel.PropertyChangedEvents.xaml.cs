/*
 * Reacts to property changes on the view model and on bound data rows. A ViewType change resets
 * filter and sort, redraws the spread grid and sets whether hyojiRetsu columns can be changed and
 * shown. It then selects and scrolls to a starting cell. Filter, sort and AutoAdjust changes go to
 * their own methods. Row handlers mark edited records through UPDATE_CD, and the two BukenSetei
 * handlers also raise MitsumoriCalc.DataUpdateFlg. NEBIKI_KG and MOKUHYO_KG edits recompute totals
 * for the row's MOTO_TEI_KBN.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private void E010_MitsumoriPanel_Loaded(object sender, RoutedEventArgs e)
        {
            // Each load starts userColorChangedPos as a new empty list, so entries from an earlier
            // load are dropped.
            userColorChangedPos = new List<Tuple<int, int>>();
        }

        private void control_IsKeyboardFocusWithinChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // NewValue is a boxed bool, and only gaining focus (true) is recorded. Losing focus
            // leaves targetControl at the last control that had focus, and a sender that is not a
            // Control stores null.
            if (e.NewValue != null && (bool)e.NewValue)
            {
                targetControl = sender as Control;
            }
        }

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == CommonUtility.GetPropertyName(() => ViewModel.ViewType))
            {
                if (!ViewModel.ViewType.HasValue)
                {
                    // A null ViewType leaves the grid and column settings untouched.
                    return;
                }

                // The reset comes before RefreshSpread, so the refresh runs on the reset filter
                // and sort state.
                resetFilterAndSort();
                RefreshSpread();

                if (hyojiRetsu != null)
                {
                    // Changing display columns is allowed for every view type except 3; the value
                    // is left as is when hyojiRetsu is null.
                    CanChangeHyojiretsu = ViewModel.ViewType != 3;
                }

                setHyojiretsuVisibility(ViewModel);

                if (spread.Rows.Count > 0)
                {
                    int row = 0;
                    int column = 0;

                    // Views 2 and 3 start the selection at row 1, and all others start at row 0.
                    if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
                    {
                        row = 1;
                    }

                    // View type 3 gets no initial selection or scroll.
                    if (ViewModel.ViewType != 3)
                    {
                        // Takes the column with the smallest positive TabIndex. For TabIndex
                        // values 0, 3 and 1 it picks the one with 1; if no TabIndex is positive,
                        // column stays 0.
                        Column firstColumn = spread.Columns
                            .Where(c => c.TabIndex > 0)
                            .OrderBy(c => c.TabIndex)
                            .FirstOrDefault();
                        if (firstColumn != null)
                        {
                            column = firstColumn.Index;
                        }

                        CellRange range = new CellRange(row, column, 1, 1);
                        spread.Select(range, SelectionType.New);
                        // UpdateLayout runs before ShowCell so that scrolling works on the layout
                        // produced by the refresh.
                        spread.UpdateLayout();
                        spread.ShowCell(row, column, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                    }
                }
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => ViewModel.IsFilter))
            {
                filter();
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => ViewModel.IsSort))
            {
                sort();
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => ViewModel.AutoAdjust))
            {
                setCanUserResizeRows(spread);
            }
        }

        /// <summary>
        /// Runs the same steps as the ViewType branch of ViewModel_PropertyChanged, for callers
        /// that apply the current view type directly instead of through a property change.
        /// </summary>
        public void ChangeViewType()
        {
            if (!ViewModel.ViewType.HasValue)
            {
                return;
            }

            resetFilterAndSort();
            RefreshSpread();

            if (hyojiRetsu != null)
            {
                CanChangeHyojiretsu = ViewModel.ViewType != 3;
            }

            setHyojiretsuVisibility(ViewModel);

            if (spread.Rows.Count > 0)
            {
                int row = 0;
                int column = 0;

                if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
                {
                    row = 1;
                }

                if (ViewModel.ViewType != 3)
                {
                    Column firstColumn = spread.Columns
                        .Where(c => c.TabIndex > 0)
                        .OrderBy(c => c.TabIndex)
                        .FirstOrDefault();
                    if (firstColumn != null)
                    {
                        column = firstColumn.Index;
                    }

                    CellRange range = new CellRange(row, column, 1, 1);
                    spread.Select(range, SelectionType.New);
                    spread.UpdateLayout();
                    spread.ShowCell(row, column, VerticalPosition.Nearest, HorizontalPosition.Nearest);
                }
            }
        }

        private void BukenSetei_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOBukenSetei bknSetei = (UdtIOBukenSetei)sender;
            // If setting UPDATE_CD raises this event, this return keeps the handler's own write
            // below from being treated as an edit.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bknSetei.UPDATE_CD))
            {
                return;
            }

            // Any other property change marks the settings row "U" and flags the calculation data
            // as changed.
            bknSetei.UPDATE_CD = "U";
            MitsumoriCalc.DataUpdateFlg = true;

            if (e.PropertyName == CommonUtility.GetPropertyName(() => bknSetei.MEISHO_MOJISU_KBN)
                || e.PropertyName == CommonUtility.GetPropertyName(() => bknSetei.TEKIYO_MOJISU_KBN))
            {
                // A MEISHO_MOJISU_KBN or TEKIYO_MOJISU_KBN change redraws the grid, except in view
                // type 0.
                if (ViewModel.ViewType != 0)
                {
                    RefreshSpread();
                }
            }
        }

        private void BukenSeteiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOBukenSeteiDetail bknDetail = (UdtIOBukenSeteiDetail)sender;
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bknDetail.UPDATE_CD))
            {
                return;
            }

            // HYOJI_TANKA_KAKUNIN_MEISHO edits use their own codes. Null becomes "T", while "U"
            // becomes "TU" and sets DataUpdateFlg. An existing "T" or "TU" is left unchanged, so a
            // row edited only here never sets DataUpdateFlg.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bknDetail.HYOJI_TANKA_KAKUNIN_MEISHO))
            {
                if (bknDetail.UPDATE_CD == null)
                {
                    bknDetail.UPDATE_CD = "T";
                }
                else if (bknDetail.UPDATE_CD == "U")
                {
                    bknDetail.UPDATE_CD = "TU";
                    MitsumoriCalc.DataUpdateFlg = true;
                }
            }
            else
            {
                bknDetail.UPDATE_CD = "U";
                MitsumoriCalc.DataUpdateFlg = true;
            }

            // A NEBIKI_KG change reruns all four total setters for the row's MOTO_TEI_KBN in this
            // order, while a MOKUHYO_KG change reruns only setMokuhyoSagaku.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => bknDetail.NEBIKI_KG))
            {
                setKaisoKeiAndGokei(bknDetail.MOTO_TEI_KBN);
                setKaisoKaikei(bknDetail.MOTO_TEI_KBN);
                setMokuhyoSagaku(bknDetail.MOTO_TEI_KBN);
                setSogokei(bknDetail.MOTO_TEI_KBN);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => bknDetail.MOKUHYO_KG))
            {
                setMokuhyoSagaku(bknDetail.MOTO_TEI_KBN);
            }
        }

        private void uchiwakeInf_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOUchiwakeInf udtKihon = (UdtIOUchiwakeInf)sender;
            // Only DISP_NO changes mark this row "U", so the handler's own UPDATE_CD write never
            // matches and needs no guard. DataUpdateFlg is not set here.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtKihon.DISP_NO))
            {
                udtKihon.UPDATE_CD = "U";
            }
        }

        private void uchiwakeDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            UdtIOUchiwakeDetail udtDetail = (UdtIOUchiwakeDetail)sender;
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.UPDATE_CD))
            {
                return;
            }

            // Any change other than to UPDATE_CD marks the detail row "U", but unlike the
            // BukenSetei handlers, DataUpdateFlg is not set.
            udtDetail.UPDATE_CD = "U";

            // NEBIKI_KG and MOKUHYO_KG trigger the same total recomputation as in
            // BukenSeteiDetail_PropertyChanged.
            if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.NEBIKI_KG))
            {
                setKaisoKeiAndGokei(udtDetail.MOTO_TEI_KBN);
                setKaisoKaikei(udtDetail.MOTO_TEI_KBN);
                setMokuhyoSagaku(udtDetail.MOTO_TEI_KBN);
                setSogokei(udtDetail.MOTO_TEI_KBN);
            }
            else if (e.PropertyName == CommonUtility.GetPropertyName(() => udtDetail.MOKUHYO_KG))
            {
                setMokuhyoSagaku(udtDetail.MOTO_TEI_KBN);
            }
        }
    }
}
