/*
 * Builds the ordered list of grid column definitions for Uchiwake rows, choosing which columns
 * appear and in what order from the simulation function passed in. Every column binds through a
 * property path made from view model and data object member names, so each row is read through its
 * Inf, Detail1, Detail2 and Tekiyo members and a few top-level view model properties. The two
 * HANYO_NM values only feed header text: the first labels the side 1 (Detail1) columns, the second
 * the side 2 (Detail2) columns. As a side effect the method stores the name of the
 * UCHI_TN_KOTEI_FLG check column in Panel.TankaKoteiColNm, so code outside this method can find
 * that column by name.
 */
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using CommonUtility = SYMETEC_COMMON_LIB.Utility.CommonUtility;

namespace K_ESCOMPASS_CLIENT.Model
{
    internal partial class E070_SimulationControl
    {
        #region Method

        /// <summary>
        /// Returns a new list on each call. Neither division argument is null-checked, and
        /// motoTeiKbn2.HANYO_NM is read unconditionally when the check column header is prepared,
        /// so both must be non-null even for SOGAKU, which otherwise uses only the first.
        /// </summary>
        private List<Column> GetUchiwakeColumnList(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc, UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            List<Column> columnList = new List<Column>();

            // These instances are never read for their values; they only give GetPropertyName an
            // expression to take member names from, so binding paths follow renames of those
            // members.
            UdtIOUchiwakeInf udtInf = new UdtIOUchiwakeInf();
            UdtIOUchiwakeDetail udtDetail = new UdtIOUchiwakeDetail();
            UdtIOUchiwakeTekiyo udtTekiyo = new UdtIOUchiwakeTekiyo();

            VmSimulationUchiwakeView vmView = new VmSimulationUchiwakeView();
            VmSplitValue vmSplitValue = new VmSplitValue();
            // The Tekiyo column binds to this SplitValue member of whatever object the view
            // model's Tekiyo holds, not to a UdtIOUchiwakeTekiyo member.
            string SPLIT_VALUE_NAME = CommonUtility.GetPropertyName(() => vmSplitValue.SplitValue);

            // One converter instance of each kind is shared by every column that uses it. The
            // PercentConverter is used only by the rate column.
            PercentConverter currencyConverter = new PercentConverter();
            NullToBoolConverter nullToBoolConverter = new NullToBoolConverter();

            Column col;
            // The selection check column is added, as the first column, only for these four
            // functions. SOGAKU and any other value start directly with the comment columns.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                col = new Column()
                {
                    Name = COLUMN_NM_HENKO_SENTAKU_FLG,
                    CellType = new CheckBoxCellType()
                    {
                        IsThreeState = false,
                    },
                    Header = Display.TXT_SELECT,
                    Width = 50,
                    Locked = false,
                    HorizontalAlignment = CellHorizontalAlignment.Center,
                };

                // Both case groups set the same binding. The enclosing condition admits only these
                // four values, so DataField is always assigned before the column is added.
                switch (simulationFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        // The path is the column name constant itself, so each row object must
                        // expose a property with exactly that name for the binding to resolve.
                        col.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new PropertyPath(COLUMN_NM_HENKO_SENTAKU_FLG),
                                Converter = nullToBoolConverter,
                                ConverterParameter = false,
                            }
                        };

                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                        col.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new PropertyPath(COLUMN_NM_HENKO_SENTAKU_FLG),
                                Converter = nullToBoolConverter,
                                ConverterParameter = false,
                            }
                        };

                        break;
                }

                // The column is added only after its DataField has been set in the switch above.
                columnList.Add(col);
            }

            // Named with the shared E010_MitsumoriCommon key rather than a property name, so code
            // that refers to the comment column uses that key.
            columnList.Add(new Column()
            {
                Name = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT))),
                    },
                },
                Header = "色１",
                Width = 30,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // Kept in the grid but hidden, zero-width and not resizable, so the colour value of
            // each row is bound and reachable by column name without being displayed.
            columnList.Add(new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_COLOR),
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_COLOR))),
                    },
                },
                Header = Display.TXT_UCHI_COMMENT_COLOR_1,
                Width = 0,
                IsVisible = false,
                CanUserResize = false,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // The second comment column follows the same pattern as the first: a visible 30-wide
            // column under a shared key, followed by its hidden colour column.
            columnList.Add(new Column()
            {
                Name = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_2))),
                    },
                },
                Header = "色２",
                Width = 30,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            columnList.Add(new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_COLOR_2),
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.UCHIWAKE_COMMENT_COLOR_2))),
                    },
                },
                Header = Display.TXT_UCHI_COMMENT_COLOR_2,
                Width = 0,
                IsVisible = false,
                CanUserResize = false,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // The name is always taken from Detail1, even in layouts that also show Detail2
            // columns.
            columnList.Add(new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM),
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_NM))),
                    },
                },
                Header = Display.TXT_NAME,
                Width = 150,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // The column name comes from UdtIOUchiwakeTekiyo.TEKIYO_NM, but the value is bound to
            // Tekiyo's SplitValue member, so the name and the bound member differ.
            columnList.Add(new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM),
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Tekiyo), SPLIT_VALUE_NAME)),
                    },
                },
                Header = Display.TXT_TEKIYO,
                Width = 150,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc) ||
                E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                // Editable rate column for the same four functions as the selection column,
                // accepting values from -999.99 to 999.99 in PERCENT_FORMAT.
                col = new Column()
                {
                    Name = COLUMN_NM_HENKO_RT,
                    CellType = CreateNumberCell(999.99m, -999.99m, PERCENT_FORMAT, true),
                    Header = Display.TXT_RATE_WITH_PER,
                    Width = 100,
                    Locked = false,
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                // As with the selection column, both case groups assign identical bindings, and
                // only the four admitted values reach this switch.
                switch (simulationFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        // Binds straight to the row property named by COLUMN_NM_HENKO_RT through
                        // the PercentConverter, with true as the converter parameter.
                        col.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new PropertyPath(COLUMN_NM_HENKO_RT),
                                Converter = currencyConverter,
                                ConverterParameter = true,
                            }
                        };

                        break;
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                        col.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new PropertyPath(COLUMN_NM_HENKO_RT),
                                Converter = currencyConverter,
                                ConverterParameter = true,
                            }
                        };

                        break;
                }

                columnList.Add(col);
            }

            // Columns 1 to 6 describe side 1 and are only built here; which of them are added, and
            // in what order, is decided per function further down, so the order in which they are
            // built is not the order in the grid.
            var column1 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU) + "_" + 1,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU))),
                    },
                },
                Header = string.Format(Display.TXT_FORMAT_SURYO, motoTeiKbn1.HANYO_NM),
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            var column2 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM) + "_" + 1,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM))),
                    },
                },
                Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn1.HANYO_NM),
                Width = 80,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Center,
            };

            // The check column belongs to side 2 by default: its name ends in "_2" and its header
            // uses the second division name. SOGAKU has no side 2, so it switches both to side 1.
            var tankaFlgPosition = 2;
            var tankaFlgHeaderText = string.Format(Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn2.HANYO_NM);

            if (E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU.Equals(simulationFunc))
            {
                tankaFlgPosition = 1;
                tankaFlgHeaderText = string.Format(Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn1.HANYO_NM);
            }

            // Unlike the Detail columns, the path here is formatted from the view model's
            // UCHI_TN_KOTEI_FLG name alone, which contains no format placeholder, so the binding
            // resolves against that top-level row property.
            var column3 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.UCHI_TN_KOTEI_FLG) + "_" + tankaFlgPosition,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.UCHI_TN_KOTEI_FLG), CommonUtility.GetPropertyName(() => udtDetail.UCHI_TN_KOTEI_FLG))),
                        Converter = nullToBoolConverter,
                        ConverterParameter = false,
                    },
                },
                Header = tankaFlgHeaderText,
                Width = 80,
                Locked = false,
                CellType = new CheckBoxCellType()
                {
                    IsThreeState = false,
                },
                HorizontalAlignment = CellHorizontalAlignment.Center,
            };

            // The name depends on the function ("_1" for SOGAKU, "_2" otherwise), so it is
            // published here for other code to find the column. In the SURYO and SHIBORIKOMI_SURYO
            // layouts column3 is never added, so the stored name then matches no column in the
            // returned list.
            Panel.TankaKoteiColNm = column3.Name;

            var column4 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN) + "_" + 1,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN))),
                    },
                },
                Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn1.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            var column5 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG) + "_" + 1,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG))),
                    },
                },
                Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn1.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // Koseihi1 is bound as a top-level view model property rather than through Detail1,
            // and uses PERCENT_FORMAT with the same wide range as the amount columns.
            var column6 = new Column()
            {
                Name = CommonUtility.GetPropertyName(() => vmView.Koseihi1) + "_" + 1,
                DataField = new BindingDataField()
                {
                    Binding = new Binding()
                    {
                        Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi1)),
                    },
                },
                Header = Display.TXT_KOSEIHI,
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT, true),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // SOGAKU shows only side 1: quantity, unit, unit price, amount and Koseihi1, then the
            // check column, then the editable SeteiKingaku column last.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU.Equals(simulationFunc))
            {
                columnList.Add(column1);
                columnList.Add(column2);
                columnList.Add(column4);
                columnList.Add(column5);
                columnList.Add(column6);
                columnList.Add(column3);

                // The only editable amount column, bound to the top-level SeteiKingaku property
                // and formatted with KINGAKU_INPUT_FORMAT. It passes false as the last
                // CreateNumberCell argument where every other number column passes true.
                columnList.Add(new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => vmView.SeteiKingaku),
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.SeteiKingaku)),
                        },
                    },
                    Header = Display.TXT_SETEI_KINGAKU,
                    Width = 100,
                    Locked = false,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, KINGAKU_INPUT_FORMAT, false),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                });
            }
            else
            {
                // Columns 7 to 11 mirror columns 1, 2, 4, 5 and 6 for side 2: they bind through
                // Detail2, use "_2" name suffixes and take header text from the second division
                // name.
                var column7 = new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU) + "_" + 2,
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_SU))),
                        },
                    },
                    Header = string.Format(Display.TXT_FORMAT_SURYO, motoTeiKbn2.HANYO_NM),
                    Width = 80,
                    Locked = true,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                var column8 = new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => udtDetail.TANI_NM) + "_" + 2,
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM))),
                        },
                    },
                    Header = string.Format(Display.TXT_FORMAT_TANI, motoTeiKbn2.HANYO_NM),
                    Width = 80,
                    Locked = true,
                    HorizontalAlignment = CellHorizontalAlignment.Center,
                };

                var column9 = new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN) + "_" + 2,
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_TN))),
                        },
                    },
                    Header = string.Format(Display.TXT_FORMAT_TANKA, motoTeiKbn2.HANYO_NM),
                    Width = 100,
                    Locked = true,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                var column10 = new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG) + "_" + 2,
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.UCHIWAKE_KG))),
                        },
                    },
                    Header = string.Format(Display.TXT_FORMAT_KINGAKU, motoTeiKbn2.HANYO_NM),
                    Width = 100,
                    Locked = true,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT, true),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                // Koseihi2 is, like Koseihi1, a top-level view model property.
                var column11 = new Column()
                {
                    Name = CommonUtility.GetPropertyName(() => vmView.Koseihi2) + "_" + 2,
                    DataField = new BindingDataField()
                    {
                        Binding = new Binding()
                        {
                            Path = new PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi2)),
                        },
                    },
                    Header = Display.TXT_KOSEIHI,
                    Width = 80,
                    Locked = true,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT, true),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                // In the unit price layouts side 1 drops its quantity column (column1) but keeps
                // its unit, and side 2 likewise has no quantity column (column7). The check column
                // sits between side 2's unit and unit price columns.
                if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) ||
                    E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc))
                {
                    columnList.Add(column2);
                    columnList.Add(column4);
                    columnList.Add(column5);
                    columnList.Add(column6);
                    columnList.Add(column8);
                    columnList.Add(column3);
                    columnList.Add(column9);
                    columnList.Add(column10);
                    columnList.Add(column11);
                }
                else if (E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc) ||
                    E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
                {
                    // The quantity layouts show only quantity and unit for each side. None of the
                    // price, amount, Koseihi or check columns are added.
                    columnList.Add(column1);
                    columnList.Add(column2);
                    columnList.Add(column7);
                    columnList.Add(column8);
                }
            }

            // Resulting column counts: TANKA and SHIBORIKOMI_TANKA 17 (selection, six comment,
            // name and Tekiyo columns, rate, nine side columns). SURYO and SHIBORIKOMI_SURYO 12.
            // SOGAKU 13 (six base, seven side 1 and amount columns). Any other value gets only the
            // six base columns.
            return columnList;
        }
        #endregion
    }
}
