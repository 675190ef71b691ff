/*
 * Builds the ordered list of SpreadGrid columns for a simulation aggregation grid, choosing the
 * columns and their order from the simulation function. Most columns bind to an indexed path
 * formed as the Inf property name + "[{0}]." + a field name, with the placeholder filled by the
 * HANYO_MEISHO_KBN of one of the two classification entries; one row object therefore serves
 * values for each classification. Four hidden comment and color columns, then the name and tekiyo
 * columns, come first for every function. KAMOKU_TANKA adds editable select and rate columns plus
 * paired columns for both classifications, giving 17 columns; KAMOKU_SOUGAKU adds
 * first-classification columns and an editable set-amount column, giving 13. Any other function
 * value returns only the six shared columns, though Panel.TankaKoteiColNm is still assigned.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        #region プライベートメソッド
        /// <summary>
        /// 集計グリッド列リストを取得する。
        /// </summary>
        /// <param name="simulationFunc">Simulation機能</param>
        /// <param name="motoTeiKbn1">元定区分名称1</param>
        /// <param name="motoTeiKbn2">元定区分名称2</param>
        /// <returns>集計グリッド列リスト</returns>
        private List<Column> GetShukeiColumnList(SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            // 集計グリッド列リスト
            List<Column> shukeiCellList = new List<Column>();
            //集計データ構造体
            UdtKamokubetsuSimShukeiListRet udtShukei = new UdtKamokubetsuSimShukeiListRet();

            //査定対象区分
            VmSimulationKamokuShukeiView vmView = new VmSimulationKamokuShukeiView();

            //分割項目
            VmSplitValue vmSplitValue = new VmSplitValue();

            //一次元カラムのバインド名
            String splitValueName = CommonUtility.GetPropertyName(() => vmSplitValue.SplitValue);

            //構築型のバインド名
            string commBindName = CommonUtility.GetPropertyName(() => vmView.Inf) + "[{0}].";

            //パーセントコンバータ
            PercentConverter percentConverter = new PercentConverter();

            // NULL値変換
            NullToBoolConverter nullToBoolConverter = new NullToBoolConverter();

            //単価変更選択列
            if (SIMILATION_FUNC.KAMOKU_TANKA.Equals(simulationFunc))
            {
                // The select column is editable (Locked = false) and uses a two-state checkbox, so
                // a cell can only show checked or unchecked.
                Column selectColumn = new Column() { Name = COLUMN_NM_HENKO_SENTAKU_FLG, CellType = new CheckBoxCellType() { IsThreeState = false }, Header = Resource.Display.TXT_SELECT, Width = 50, Locked = false, HorizontalAlignment = CellHorizontalAlignment.Center };

                // Only the KAMOKU_TANKA case attaches a DataField; any other value would leave the
                // column unbound.
                switch (simulationFunc)
                {
                    // Reached whenever this block runs, because the enclosing check already
                    // requires KAMOKU_TANKA.
                    case SIMILATION_FUNC.KAMOKU_TANKA:

                        // The path is the bare column-name constant rather than the indexed Inf
                        // path, so the value is read directly from the row object and not per
                        // classification.
                        selectColumn.DataField = new BindingDataField() { Binding = new Binding(COLUMN_NM_HENKO_SENTAKU_FLG) { Converter = nullToBoolConverter, ConverterParameter = false } };
                        // The built column is added after the switch, in either case.
                        break;
                    // No binding is set here; the column would still be added, without data.
                    default:
                        break;
                }

                // Placed first, so in KAMOKU_TANKA the checkbox comes before the hidden comment
                // columns.
                shukeiCellList.Add(selectColumn);
            }

            //内訳コメント
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = "色１", Width = 0, IsVisible = false, CanUserResize = false, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //内訳コメント色
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_COLOR), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_COLOR)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = Resource.Display.TXT_UCHI_COMMENT_COLOR_1, Width = 0, IsVisible = false, CanUserResize = false, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //内訳コメント
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_2), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_2)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = "色２", Width = 0, IsVisible = false, CanUserResize = false, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //内訳コメント色
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_COLOR_2), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_COMMENT_COLOR_2)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = Resource.Display.TXT_UCHI_COMMENT_COLOR_2, Width = 0, IsVisible = false, CanUserResize = false, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //科目名
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.KAMOKU_NM), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.KAMOKU_NM)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = Resource.Display.TXT_NAME, Width = 150, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //適用名
            shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.TEKIYO_NM), DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.TEKIYO_NM)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = Resource.Display.TXT_TEKIYO, Width = 150, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Left });

            //変更率
            if (SIMILATION_FUNC.KAMOKU_TANKA.Equals(simulationFunc))
            {
                // The rate cell accepts values from -999.99 to 999.99 in PERCENT_FORMAT and is
                // editable, unlike the locked amount columns that follow.
                Column rateColumn = new Column() { Name = COLUMN_NM_HENKO_RT, CellType = CreateNumberCell(999.99m, -999.99m, PERCENT_FORMAT, true), Header = Resource.Display.TXT_RATE_WITH_PER, Width = 100, Locked = false, HorizontalAlignment = CellHorizontalAlignment.Right };

                // As with the select column, only the KAMOKU_TANKA case attaches the binding.
                switch (simulationFunc)
                {
                    // Always taken here, because the surrounding if already requires KAMOKU_TANKA.
                    case SIMILATION_FUNC.KAMOKU_TANKA:

                        // The rate also binds directly to a row property by constant name.
                        // PercentConverter gets true as its parameter, which sets it apart from
                        // the Koseihi columns, which format with PERCENT_FORMAT but use no
                        // converter.
                        rateColumn.DataField = new BindingDataField() { Binding = new Binding(COLUMN_NM_HENKO_RT) { Converter = percentConverter, ConverterParameter = true } };
                        // The column is added after the switch.
                        break;
                    // No binding is set on this path.
                    default:
                        break;
                }

                // In KAMOKU_TANKA the rate column sits between the tekiyo column and the quantity
                // and unit-price group.
                shukeiCellList.Add(rateColumn);
            }

            //数量
            Column siyouColumn1 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SURYO) + "_" + 1, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SURYO)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_SURYO, motoTeiKbn1.HANYO_NM), Width = 80, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

            //単位
            Column tanNumColumn1 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.TANI_NM) + "_" + 1, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.TANI_NM)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_TANI, motoTeiKbn1.HANYO_NM), Width = 80, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Center };

            // Defaults describe the tanka-kotei flag column for the second classification.
            // KAMOKU_TANKA and any other function keep them; only KAMOKU_SOUGAKU replaces them
            // below.
            int tnKoteiNumber = 2;
            // The header is filled with the classification's display name (HANYO_NM), while the
            // binding below uses its code (HANYO_MEISHO_KBN).
            string tankaKoteiHeaderName = string.Format(Resource.Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn2.HANYO_NM);
            // Declared int? so it can hold either classification's code when it is filled into the
            // binding path.
            int? tankaKoteiHanyoMeishoCode = motoTeiKbn2.HANYO_MEISHO_KBN;

            // In the total-amount simulation the grid shows only first-classification columns, so
            // the flag must follow the first classification too.
            if (SIMILATION_FUNC.KAMOKU_SOUGAKU.Equals(simulationFunc))
            {
                // Column name suffix becomes "_1", matching the other first-classification columns
                // such as TANKA_1.
                tnKoteiNumber = 1;
                // The header now names the first classification, so it agrees with the unit-price
                // and amount columns beside it.
                tankaKoteiHeaderName = string.Format(Resource.Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn1.HANYO_NM);
                // The flag now binds to the first classification's Inf slot. For example, a code
                // of 3 yields a path ending in [3].UCHI_TN_KOTEI_FLG.
                tankaKoteiHanyoMeishoCode = motoTeiKbn1.HANYO_MEISHO_KBN;
            }

            //単価固定フラグ
            Column tankaKoteiFlgColumn = new Column() { Name = CommonUtility.GetPropertyName(() => vmView.UCHI_TN_KOTEI_FLG) + "_" + tnKoteiNumber, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.UCHI_TN_KOTEI_FLG)), tankaKoteiHanyoMeishoCode)) { Converter = nullToBoolConverter, ConverterParameter = false } }, Header = tankaKoteiHeaderName, Width = 80, Locked = false, CellType = new CheckBoxCellType() { IsThreeState = false }, HorizontalAlignment = CellHorizontalAlignment.Center };
            // Stores the chosen column name on the panel because the suffix differs by function:
            // "_2" for KAMOKU_TANKA and "_1" for KAMOKU_SOUGAKU. Code that finds this column later
            // by name can then use the name set here.
            Panel.TankaKoteiColNm = tankaKoteiFlgColumn.Name;

            //単価
            Column tankaColumn1 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.TANKA) + "_" + 1, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.TANKA)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_TANKA, motoTeiKbn1.HANYO_NM), Width = 100, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

            //内訳金額
            Column shukeiKingakuColumn1 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG) + "_" + 1, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG)), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_KINGAKU, motoTeiKbn1.HANYO_NM), Width = 100, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

            //構成費
            Column koseihi1 = new Column() { Name = CommonUtility.GetPropertyName(() => vmView.Koseihi1) + "_" + 1, DataField = new BindingDataField() { Binding = new Binding(string.Format(CommonUtility.GetPropertyName(() => vmView.Koseihi1), motoTeiKbn1.HANYO_MEISHO_KBN)) }, Header = Resource.Display.TXT_KOSEIHI, Width = 80, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

            //数量の単位ごとの表示
            if (SIMILATION_FUNC.KAMOKU_SOUGAKU.Equals(simulationFunc))
            {
                // The quantity column built above is added only in this branch; KAMOKU_TANKA never
                // shows it.
                shukeiCellList.Add(siyouColumn1);
                // Unit name for the first classification.
                shukeiCellList.Add(tanNumColumn1);
                // Unit price for the first classification.
                shukeiCellList.Add(tankaColumn1);
                // Amount for the first classification.
                shukeiCellList.Add(shukeiKingakuColumn1);
                // The Koseihi1 binding has no {0} placeholder, so the format call leaves the path
                // as the plain property name and the classification code has no effect.
                shukeiCellList.Add(koseihi1);
                // The flag follows all first-classification values here, and the editable
                // set-amount column comes after it.
                shukeiCellList.Add(tankaKoteiFlgColumn);

                //設定金額
                shukeiCellList.Add(new Column() { Name = CommonUtility.GetPropertyName(() => vmView.SeteiKingaku), DataField = new BindingDataField() { Binding = new Binding(CommonUtility.GetPropertyName(() => vmView.SeteiKingaku)) }, Header = Resource.Display.TXT_SETEI_KINGAKU, Width = 100, Locked = false, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, KINGAKU_INPUT_FORMAT, false), HorizontalAlignment = CellHorizontalAlignment.Right });
            }
            else
            {
                //単位 元定区分2列のみ表示
                Column tanNumColumn2 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.TANI_NM) + "_" + 2, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.TANI_NM)), motoTeiKbn2.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_TANI, motoTeiKbn2.HANYO_NM), Width = 80, Locked = true, HorizontalAlignment = CellHorizontalAlignment.Center };

                //単価　元定区分2列のみ表示
                Column tankaColumn2 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.TANKA) + "_" + 2, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.TANKA)), motoTeiKbn2.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_TANKA, motoTeiKbn2.HANYO_NM), Width = 100, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

                //内訳金額
                Column shukeiKingakuColumn2 = new Column() { Name = CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG) + "_" + 2, DataField = new BindingDataField() { Binding = new Binding(string.Format((commBindName + CommonUtility.GetPropertyName(() => udtShukei.SHUKEI_KG)), motoTeiKbn2.HANYO_MEISHO_KBN)) }, Header = string.Format(Resource.Display.TXT_FORMAT_KINGAKU, motoTeiKbn2.HANYO_NM), Width = 100, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

                //構成費
                Column koseihi2 = new Column() { Name = CommonUtility.GetPropertyName(() => vmView.Koseihi2) + "_" + 2, DataField = new BindingDataField() { Binding = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi2), motoTeiKbn2.HANYO_MEISHO_KBN) } }, Header = Resource.Display.TXT_KOSEIHI, Width = 80, Locked = true, CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT, true), HorizontalAlignment = CellHorizontalAlignment.Right };

                // The second-classification columns above are built for every function that is not
                // KAMOKU_SOUGAKU, but they are added only for KAMOKU_TANKA.
                if (SIMILATION_FUNC.KAMOKU_TANKA.Equals(simulationFunc))
                {
                    // First-classification group, without the quantity column: unit, unit price,
                    // amount and Koseihi.
                    shukeiCellList.Add(tanNumColumn1);
                    // Bound to the first classification's Inf slot.
                    shukeiCellList.Add(tankaColumn1);
                    // Bound to the first classification's Inf slot.
                    shukeiCellList.Add(shukeiKingakuColumn1);
                    // Binds to the plain Koseihi1 property, as in the other branch.
                    shukeiCellList.Add(koseihi1);
                    // Starts the second-classification group.
                    shukeiCellList.Add(tanNumColumn2);
                    // The editable flag is placed inside the second-classification group, between
                    // its unit and its unit price, because in this function it carries the "_2"
                    // suffix and binds to the second classification's code.
                    shukeiCellList.Add(tankaKoteiFlgColumn);
                    // Unit price for the second classification.
                    shukeiCellList.Add(tankaColumn2);
                    // Amount for the second classification.
                    shukeiCellList.Add(shukeiKingakuColumn2);
                    // Koseihi2 builds its path through PropertyPath with the classification code
                    // passed as a path parameter, not through string.Format.
                    shukeiCellList.Add(koseihi2);
                }

            }
            // The caller receives a new list on each call. Its order is the grid's display order,
            // as decided by the branches above.
            return shukeiCellList;
        }
        #endregion
    }
}
