/*
 * Builds the group simulation columns of the simulation grid and sets that grid's row striping for
 * each simulation function. MakeGroupSimulationColumn resets the update flag and the group
 * parameter list. It then gathers the breakdown numbers under the panel's current node and the
 * vendor names tied to them. Next it appends eleven columns to SimulationSpread, each bound by
 * property name to a VmGroupSimulationView row. SetAlternatingRow removes striping for the group
 * function and installs a two-entry stripe for every other value.
 */
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.Common.Converter;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using GC_CLIENT_CUSTOM;

/// <summary>
/// シミュレーションタブのコントローラ
/// </summary>
namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        #region - メソッド -

        /// <summary>
        /// グループシミュレーション生成
        /// </summary>
        public void MakeGroupSimulationColumn(UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            // Clearing the flag and replacing GroupSimulationPrm with a new empty list drops any
            // group parameters left from an earlier build before the columns are made.
            this.IsUpdate = false;
            this.GroupSimulationPrm = new List<UdtGroupSimulationPrm>();

            // Only rounding entries whose HASU_CHOSEI_CD is not null reach the rounding drop-down
            // below, because that code is what the combo stores through SelectedValuePath.
            var hasu = HasuKbn.Where(h => h.HASU_CHOSEI_CD != null).ToArray();

            // 内訳No.取得
            var bi = enumerateTree(new[] { this.Panel.CurrentNode });
            // The breakdown numbers of every item enumerateTree returns for the current node limit
            // the vendor list below to vendors recorded under those numbers. The vendor list is
            // grouped by MITSUMORIGYOSHA_NM, keeping the first record of each group, so each name
            // appears once, sorted by name.
            var uchiwakeNoList = bi.Select(t => t.Tree.UCHIWAKE_NO).ToArray();

            // 下見用業者一覧
            var gyoshaInfList = this.BukkenGyoshaInf
                .Where(g => uchiwakeNoList.Contains(g.UCHIWAKE_NO))
                .GroupBy(g => g.MITSUMORIGYOSHA_NM)
                .Select(g => g.First())
                .OrderBy(g => g.MITSUMORIGYOSHA_NM).ToArray();

            var percentConverter = new PercentConverter();
            // vmGroupSim, gyoshaInf and hasukbn are used only inside GetPropertyName lambdas, so
            // renaming a property carries over to the column Name and binding path that use it.
            var vmGroupSim = new VmGroupSimulationView();

            #region コード列

            // Each block below repeats one pattern: Columns.Add() appends a column and returns the
            // index used to fetch it, then header, width, cell type and a binding on the property
            // name are set. Columns are appended after any already present and none are removed
            // here, so the new columns keep the order of the blocks.
            var nm = CommonUtility.GetPropertyName(() => vmGroupSim.GroupCd);
            var col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "コード";
            col.Name = nm;
            col.Width = 45;
            col.CellType = createTextCell(20, false);
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 名称（上）列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.GroupNameUe);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "名称";
            col.Name = nm;
            col.Width = 150;
            col.CellType = createTextCell(20, true);
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 業者名（上）列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.GyoshaNameUe);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            var gyoshaInf = new UdtShitamitsumoriGyoshaInf();
            col.Header = "会社名";
            col.Name = nm;
            col.Width = 150;
            // Both ContentPath and SelectedValuePath are the vendor name, so GyoshaNameUe receives
            // the name text itself. Because IsEditable is true, a name not in the list can also be
            // typed with the IME on in full-width native mode. With an empty vendor list, the
            // drop-down button shows only on the current cell instead of on every row.
            col.CellType = new ComboBoxCellType()
            {
                IsEditable = true,
                IsInputMethodEnabled = true,
                ImeState = InputMethodState.On,
                DropDownButtonVisibility = (gyoshaInfList.Length == 0 ? CellButtonVisibility.ShowForCurrentCell : CellButtonVisibility.Always),
                ImeConversionMode = ImeConversionModeValues.Native | ImeConversionModeValues.FullShape,
                ValueType = ComboBoxValueType.SelectedValue,
                ItemsSource = gyoshaInfList,
                ContentPath = CommonUtility.GetPropertyName(() => gyoshaInf.MITSUMORIGYOSHA_NM),

                SelectedValuePath = CommonUtility.GetPropertyName(() => gyoshaInf.MITSUMORIGYOSHA_NM)
            };
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 掛率（上）列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.KakeRateUe);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "掛率";
            col.Name = nm;
            col.Width = 150;
            col.CellType = createTextCell(20, true);
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 集計対象（A）列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.KeisanMotoShukeiKg);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            // The header joins the first classification's HANYO_NM, 金額 and a line break, so it
            // shows on two lines with (A) below. The B, B/A and B/C headers use the same break.
            col.Header = motoTeiKbn1.HANYO_NM + "金額" + Environment.NewLine + "(A)";
            col.Name = nm;
            col.Width = 125;
            // The range ±999999999999.9999 allows 12 integer digits and 4 decimals. The column is
            // locked, so amount A is shown but not typed.
            col.CellType = this.CreateNumberCell(999999999999.9999M, -999999999999.9999M, SHOSU_KETA_INPUT_FORMAT, true);
            col.Locked = true;
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 集計先（B）列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.StrKeisanSakiShukeiKg);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = motoTeiKbn2.HANYO_NM + "金額" + Environment.NewLine + "(B)";
            col.Name = nm;
            col.Width = 125;
            // Unlike A, amount B is bound to a string property and shown through a text cell, so
            // its text comes from the view model as is. It is still right-aligned and locked.
            col.CellType = createTextCell(20, false);
            col.Locked = true;
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 端数調整列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.HasuChoseiCd);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            var hasukbn = new UdtHasuKbn();
            col.Header = "端数調整";
            col.Name = nm;
            col.Width = 65;
            // The drop-down shows HASU_CHOSEI_NM and stores HASU_CHOSEI_CD in HasuChoseiCd,
            // drawing only on the filtered hasu array.
            col.CellType = new ComboBoxCellType()
            {
                ItemsSource = hasu,
                DropDownButtonVisibility = CellButtonVisibility.Always,
                ContentPath = CommonUtility.GetPropertyName(() => hasukbn.HASU_CHOSEI_NM),
                SelectedValuePath = CommonUtility.GetPropertyName(() => hasukbn.HASU_CHOSEI_CD)
            };
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 総額列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.SogakuKg);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "総額入力";
            col.Name = nm;
            col.Width = 125;
            // The total input column is left unlocked, unlike A and B. It uses the same
            // ±999999999999.9999 range but with KINGAKU_INPUT_FORMAT.
            col.CellType = CreateNumberCell(999999999999.9999M, -999999999999.9999M, KINGAKU_INPUT_FORMAT, true);
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new BindingDataField() { Binding = new Binding(nm) };

            #endregion

            #region 変更率列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.TnHenkoRt);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "掛率入力％";
            col.Name = nm;
            col.Width = 75;
            // The range ±999.99 limits the value typed into the cell.
            col.CellType = CreateNumberCell(999.99M, -999.99M, PERCENT_FORMAT, true);
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            // This is the only column whose binding has a converter. Values pass through
            // PercentConverter on the way between TnHenkoRt and the cell.
            col.DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(nm), Converter = percentConverter } };

            #endregion

            #region 掛率列

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.KakeRate);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "掛率％" + Environment.NewLine + "(B/A)";
            col.Name = nm;
            col.Width = 75;
            col.CellType = this.CreateNumberCell(999999999999.9999M, -999999999999.9999M, CALC_RATE_FORMAT, true);
            col.Locked = true;
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            // Both ratio columns bind with PropertyDataField on the property name instead of a WPF
            // Binding. Both are locked, so B/A and B/C are shown but never typed.
            col.DataField = new PropertyDataField() { Property = nm };

            #endregion

            #region 構成比率

            nm = CommonUtility.GetPropertyName(() => vmGroupSim.KoseiRate);
            col = this.Panel.SimulationSpread.Columns[this.Panel.SimulationSpread.Columns.Add()];
            col.Header = "構成比率％" + Environment.NewLine + "(B/C)";
            col.Name = nm;
            col.Width = 75;
            col.CellType = this.CreateNumberCell(999999999999.9999M, -999999999999.9999M, PERCENT_FORMAT, true);
            col.Locked = true;
            col.HorizontalAlignment = CellHorizontalAlignment.Right;
            col.VerticalAlignment = CellVerticalAlignment.Bottom;
            col.DataField = new PropertyDataField() { Property = nm };

            #endregion
        }

        /// <summary>
        /// Sets the alternating row backgrounds of SimulationSpread for the given simulation
        /// function.
        /// </summary>
        public void SetAlternatingRow(E010_MitsumoriCommon.SIMILATION_FUNC simFunc)
        {
            switch (simFunc)
            {
                case E010_MitsumoriCommon.SIMILATION_FUNC.GROUP:
                    {
                        // Group simulation rows get no alternating background at all.
                        this.Panel.SimulationSpread.AlternatingRows.Clear();
                    }
                    break;
                case E010_MitsumoriCommon.SIMILATION_FUNC.NONE:
                case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                case E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU:
                case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_TANKA:
                case E010_MitsumoriCommon.SIMILATION_FUNC.KAMOKU_SOUGAKU:
                // The default label also catches any value not listed, so every function except
                // GROUP gets the striped rows.
                default:
                    {
                        //シミュレーションの行背景色
                        var color1 = System.Windows.Media.Color.FromArgb(255, 255, 255, 255);
                        // Both colors are white, but the second has alpha 128 of 255, about half
                        // transparent, so the two stripe entries differ only in opacity.
                        var color2 = System.Windows.Media.Color.FromArgb(128, 255, 255, 255);

                        // Clearing before adding keeps the collection at exactly two entries
                        // across repeated calls; without it, each call would append two more.
                        this.Panel.SimulationSpread.AlternatingRows.Clear();
                        //行背景色をセットする
                        this.Panel.SimulationSpread.AlternatingRows.Add(new AlternatingRow()
                        {
                            Background = new SolidColorBrush(color1)
                        });
                        this.Panel.SimulationSpread.AlternatingRows.Add(new AlternatingRow()
                        {
                            Background = new SolidColorBrush(color2)
                        });

                    }
                    break;
            }
        }

        #endregion
    }
}
