/*
 * Builds the column definitions of the simulation detail grid for one simulation function, binding
 * each GrapeCity SpreadGrid column to a property path on the simulation row view model. It always
 * adds the comment, comment-colour, name and summary columns. The selection checkbox and
 * change-rate columns are added only for the TANKA, SURYO, SHIBORIKOMI_TANKA and SHIBORIKOMI_SURYO
 * modes. It then adds first-process columns and, except in SOGAKU mode, second-process columns,
 * with headers formatted from the HANYO_NM of the two process-division arguments. As a side effect
 * it stores the unit-price-fixed flag column's name on Panel, and the columns come back in the
 * order they were added.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using K_ESCOMPASS_CLIENT.Common.Converter;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using GrapeCity.Windows.SpreadGrid;
    using System.Collections.Generic;
    using System.Windows.Data;

    /// <summary>
    /// シミュレーション処理
    /// </summary>
    internal partial class E070_SimulationControl
    {
        #region GetMeisaiColumnList

        /// <summary>
        /// シミュレーション一覧の列情報リスト取得
        /// </summary>
        /// <param name="simulationFunc">シミュレーション機能</param>
        /// <param name="motoTeiKbn1">工程区分情報</param>
        private List<Column> GetMeisaiColumnList(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc,
            UdtHanyoNameRet motoTeiKbn1, UdtHanyoNameRet motoTeiKbn2)
        {
            // 戻り値用
            var columns = new List<Column>();

            // 再利用のためのダミーインスタンス生成
            var udtInf = new UdtIOMeisaiInf();
            // These instances are used only inside the lambdas passed to
            // CommonUtility.GetPropertyName, so their values are never read; they exist only so
            // property names can be taken from expressions rather than string literals.
            var udtDetail = new UdtIOMeisaiDetail();
            var udtTekiyo = new UdtIOMeisaiTekiyo();
            var vmView = new VmSimulationMeisaiView();
            var vmSplitValue = new VmSplitValue();
            // The name of VmSplitValue.SplitValue is taken once and reused as the last segment of
            // the summary column's binding path, because the Tekiyo view-model member is bound
            // through that property rather than through a field of UdtIOMeisaiTekiyo.
            var splitValueProp = CommonUtility.GetPropertyName(() => vmSplitValue.SplitValue);

            // Each converter is created once and shared by every binding in the returned columns
            // that names it, so all checkbox columns use one NullToBoolConverter instance and both
            // change-rate arms use one PercentConverter.
            var percentConv = new PercentConverter();
            var nullToBool = new NullToBoolConverter();

            // 選択拡張
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc)
                || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                // The selection checkbox is unlocked (Locked = false), which makes it one of the
                // few cells the user can edit; IsThreeState = false limits it to checked and
                // unchecked.
                Column column = new Column
                {
                    Name = COLUMN_NM_HENKO_SENTAKU_FLG,
                    CellType = new CheckBoxCellType() { IsThreeState = false },
                    Header = Resource.Display.TXT_SELECT,
                    Width = 50,
                    Locked = false,
                    HorizontalAlignment = CellHorizontalAlignment.Center,
                };

                // Only the four modes admitted by the enclosing condition reach this switch, and
                // each is matched by a case, so DataField is always assigned before the column is
                // added; the two arms currently build identical bindings.
                switch (simulationFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        // The binding path is the bare column-name constant, not a Detail1 or Inf
                        // sub-path, so it is resolved against the row view model itself;
                        // NullToBoolConverter receives false as its parameter.
                        column.DataField = new BindingDataField
                        {
                            Binding = new Binding()
                            {
                                Path = new System.Windows.PropertyPath(COLUMN_NM_HENKO_SENTAKU_FLG),
                                Converter = nullToBool,
                                ConverterParameter = false,
                            }
                        };
                        break;

                    case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                        column.DataField = new BindingDataField
                        {
                            Binding = new Binding()
                            {
                                Path = new System.Windows.PropertyPath(COLUMN_NM_HENKO_SENTAKU_FLG),
                                Converter = nullToBool,
                                ConverterParameter = false,
                            }
                        };
                        break;
                }
                // Added first, so in the four selectable modes the selection checkbox is the
                // leftmost column.
                columns.Add(column);
            }

            // 見積コメント色1
            columns.Add(new Column
            {
                Name = E010_MitsumoriCommon.KEY_MEISAI_COMMENT,
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT))),
                    }
                },
                Header = "色１",
                Width = 30,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // Carries the colour value of comment 1 in the grid without showing it: width 0,
            // IsVisible false and CanUserResize false together keep the user from seeing or
            // dragging the column open.
            columns.Add(new Column
            {
                Name = CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT_COLOR),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",
                        CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT_COLOR))),
                    }
                },
                Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEI_COMMENT_COLOR_1,
                Width = 0,
                IsVisible = false,
                CanUserResize = false,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // 見積コメント色2
            columns.Add(new Column
            {
                Name = E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2,
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", 
                        CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(()=> udtInf.MEISAI_COMMENT_2))),
                    }
                },
                Header = "色２",
                Width = 30,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // Hidden counterpart of comment 2, built the same way as the colour-1 column so both
            // colours are present in each row's data.
            columns.Add(new Column
            {
                Name = CommonUtility.GetPropertyName(() => udtInf.MEISAI_COMMENT_COLOR_2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", 
                        CommonUtility.GetPropertyName(() => vmView.Inf), CommonUtility.GetPropertyName(()=> udtInf.MEISAI_COMMENT_COLOR_2))),
                    }
                },
                Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEI_COMMENT_COLOR_2,
                Width = 0,
                IsVisible = false,
                CanUserResize = false,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Left,
            });

            // 名称・摘要
            {
                // Name column, bound to MEISAI_NM under Detail1, the first-process detail; it is
                // locked and therefore read-only.
                columns.Add(new Column
                {
                    Name = CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM),
                    DataField = new BindingDataField
                    {
                        Binding = new Binding()
                        {
                            Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_NM))),
                        }
                    },
                    Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NAME,
                    Width = 150,
                    Locked = true,
                    HorizontalAlignment = CellHorizontalAlignment.Left,
                });
                // The column name comes from UdtIOMeisaiTekiyo.TEKIYO_NM while the binding path is
                // Tekiyo followed by the SplitValue property name, so code looking the column up
                // by name uses the TEKIYO_NM name, not the bound path.
                columns.Add(new Column
                {
                    Name = CommonUtility.GetPropertyName(() => udtTekiyo.TEKIYO_NM),
                    DataField = new BindingDataField
                    {
                        Binding = new Binding()
                        {
                            Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Tekiyo), splitValueProp)),
                        }
                    },
                    Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_TEKIYO,
                    Width = 150,
                    Locked = true,
                    HorizontalAlignment = CellHorizontalAlignment.Left,
                });
            }

            // 増減率
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc)
                || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                // Editable change-rate column: CreateNumberCell limits entry to the range -999.99
                // to 999.99 and displays it with PERCENT_FORMAT.
                Column column = new GrapeCity.Windows.SpreadGrid.Column
                {
                    Name = COLUMN_NM_HENKO_RT,
                    CellType = CreateNumberCell(999.99m, -999.99m, PERCENT_FORMAT),
                    Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_RATE_WITH_PER,
                    Width = 100,
                    Locked = false,
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                };

                // As with the selection column, both arms are identical and every mode that
                // reaches here is matched, so DataField is always set.
                switch (simulationFunc)
                {
                    case E010_MitsumoriCommon.SIMILATION_FUNC.TANKA:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA:
                        // PercentConverter is given true as its parameter, which the inline note
                        // marks as conversion to percentage display.
                        column.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new System.Windows.PropertyPath(COLUMN_NM_HENKO_RT),
                                Converter = percentConv,
                                ConverterParameter = true,// パーセント表示に変換
                            }
                        };
                        break;

                    case E010_MitsumoriCommon.SIMILATION_FUNC.SURYO:
                    case E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO:
                        column.DataField = new BindingDataField()
                        {
                            Binding = new Binding()
                            {
                                Path = new System.Windows.PropertyPath(COLUMN_NM_HENKO_RT),
                                Converter = percentConv,
                                ConverterParameter = true,// パーセント表示に変換
                            }
                        };
                        break;
                }
                columns.Add(column);
            }

            // colIndex is the suffix of the unit-price-fixed flag column's name: 2 by default,
            // where the flag belongs with the second-process columns, and 1 in SOGAKU mode, where
            // only the first process is shown.
            int colIndex = 2;
            // The flag header is formatted with the second process-division name by default; for
            // example, in TANKA mode the header is TXT_FORMAT_TANKA_KOTEIFLG with
            // motoTeiKbn2.HANYO_NM substituted.
            string tankaKoteiProp = string.Format(Resource.Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn2.HANYO_NM);
            // SOGAKU switches the flag column to the first process, so both its name suffix and
            // its header must follow motoTeiKbn1.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU.Equals(simulationFunc))
            {
                colIndex = 1;
                tankaKoteiProp = string.Format(Resource.Display.TXT_FORMAT_TANKA_KOTEIFLG, motoTeiKbn1.HANYO_NM);
            }

            // This data field is attached only to the first-process quantity column below, which
            // binds MEISAI_SU under Detail1.
            var numberSuryoField = new BindingDataField
            {
                Binding = new Binding()
                {
                    Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() => vmView.Detail1),CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU))),
                }
            };

            // 工程数量
            Column columnSu = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU), 1),
                DataField = numberSuryoField,
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_SURYO, motoTeiKbn1.HANYO_NM),
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };
            // 工程単位
            Column columnTani = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.TANI_NM), 1),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_TANI, motoTeiKbn1.HANYO_NM),
                Width = 80,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Center,
            };
            // 工程単価固定フラグ
            Column columnTankaKoteiFlgItr = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEI_TN_KOTEI_FLG), colIndex),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format(CommonUtility.GetPropertyName(() => vmView.MEI_TN_KOTEI_FLG), CommonUtility.GetPropertyName(() => udtDetail.MEI_TN_KOTEI_FLG)))
                        , Converter = nullToBool,
                        ConverterParameter = false,
                    }
                },
                Header = tankaKoteiProp,
                Width = 80,
                Locked = false,
                CellType = new CheckBoxCellType() { IsThreeState = false },
                HorizontalAlignment = CellHorizontalAlignment.Center,
            };
            // The flag column's name, MEI_TN_KOTEI_FLG with suffix 1 or 2, is recorded on Panel
            // before the mode decides whether the column is added, so Panel receives a name even
            // in modes that do not add it, such as SURYO.
            Panel.TankaKoteiColNm = columnTankaKoteiFlgItr.Name;

            // 工程単価
            Column columnTankaItr = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN), 1),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_TANKA, motoTeiKbn1.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };
            // 工程金額
            Column columnKingakuItr = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG), 1),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}", CommonUtility.GetPropertyName(() => vmView.Detail1), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_KINGAKU, motoTeiKbn1.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };
            // 工程補正率(加工高)
            Column columnKoseihi1 = new Column
            {
                Name = string.Format("{0}_{1}",CommonUtility.GetPropertyName(() =>vmView.Koseihi1), 1),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi1)),
                    }
                },
                Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSEIHI,
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // 設定金額
            if (E010_MitsumoriCommon.SIMILATION_FUNC.SOGAKU.Equals(simulationFunc))
            {
                // Total-amount layout: the first-process quantity, unit, unit price, amount and
                // correction rate are added, followed by the flag column named with suffix 1.
                columns.Add(columnSu);
                columns.Add(columnTani);
                columns.Add(columnTankaItr);
                columns.Add(columnKingakuItr);
                columns.Add(columnKoseihi1);
                columns.Add(columnTankaKoteiFlgItr);

                // Editable setting-amount column, the only input column of SOGAKU mode besides the
                // flag; it uses KINGAKU_INPUT_FORMAT and passes an extra false to
                // CreateNumberCell, unlike the other number cells here.
                columns.Add(new Column
                {
                    Name = CommonUtility.GetPropertyName(() => vmView.SeteiKingaku),
                    DataField = new BindingDataField
                    {
                        Binding = new Binding()
                        {
                            Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vmView.SeteiKingaku)),
                        }
                    },
                    Header = Resource.Display.TXT_SETEI_KINGAKU,
                    Width = 100,
                    Locked = false,
                    CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, KINGAKU_INPUT_FORMAT, false),
                    HorizontalAlignment = CellHorizontalAlignment.Right,
                });

                // Returning here keeps SOGAKU from reaching the second-process columns below,
                // which are built only for the quantity and unit-price modes.
                return columns;
            }

            // 以下は数量、単価の場合
            // 工程数量
            Column columnSuryo = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU), 2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() =>vmView.Detail2),CommonUtility.GetPropertyName(() => udtDetail.MEISAI_SU))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_SURYO, motoTeiKbn2.HANYO_NM),
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };
            // 工程単位
            Column columnTaniK = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.TANI_NM), 2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path =new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() =>vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.TANI_NM))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_TANI, motoTeiKbn2.HANYO_NM),
                Width = 80,
                Locked = true,
                HorizontalAlignment = CellHorizontalAlignment.Center,
            };

            // 工程単価
            Column columnTankaKot = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN), 2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() =>vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_TN))),
                    }
                },
                Header = string.Format(Resource.Display.TXT_FORMAT_TANKA, motoTeiKbn2.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // 工程金額
            Column columnKingakuK = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG), 2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(string.Format("{0}.{1}",CommonUtility.GetPropertyName(() =>vmView.Detail2), CommonUtility.GetPropertyName(() => udtDetail.MEISAI_KG))),
                    }
                },
                Header = string.Format(K_ESCOMPASS_CLIENT.Resource.Display.TXT_FORMAT_KINGAKU, motoTeiKbn2.HANYO_NM),
                Width = 100,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, SHOSU_KETA_INPUT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // 加工高補正率
            Column columnKoseihi2 = new Column
            {
                Name = string.Format("{0}_{1}", CommonUtility.GetPropertyName(() => vmView.Koseihi2), 2),
                DataField = new BindingDataField
                {
                    Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => vmView.Koseihi2)),
                    }
                },
                Header = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KOSEIHI,
                Width = 80,
                Locked = true,
                CellType = CreateNumberCell(999999999999.9999m, -999999999999.9999m, PERCENT_FORMAT),
                HorizontalAlignment = CellHorizontalAlignment.Right,
            };

            // Unit-price layout: the first-process quantity column is left out. Unit, price,
            // amount and correction rate are shown for the first process, then unit, the flag
            // (suffix 2), price, amount and correction rate for the second, so the flag sits
            // between the second process's unit and price.
            if (E010_MitsumoriCommon.SIMILATION_FUNC.TANKA.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_TANKA.Equals(simulationFunc))
            {
                // 各列を追加
                columns.Add(columnTani);
                // The first-process unit price, amount and correction rate columns are read-only
                // here; the editable cells in this mode are the selection, change-rate and flag
                // columns.
                columns.Add(columnTankaItr);
                columns.Add(columnKingakuItr);
                columns.Add(columnKoseihi1);
                // From this column on, the columns belong to the second process, which the flag
                // column names with suffix 2 and heads with motoTeiKbn2's name.
                columns.Add(columnTaniK);
                columns.Add(columnTankaKoteiFlgItr);
                columns.Add(columnTankaKot);
                columns.Add(columnKingakuK);
                columns.Add(columnKoseihi2);
            }
            else if (E010_MitsumoriCommon.SIMILATION_FUNC.SURYO.Equals(simulationFunc) || E010_MitsumoriCommon.SIMILATION_FUNC.SHIBORIKOMI_SURYO.Equals(simulationFunc))
            {
                // 各列を追加
                columns.Add(columnSu);
                // Quantity layout: only quantity and unit are shown for each process,
                // first-process pair before second-process pair, and no flag, price or amount
                // columns are added.
                columns.Add(columnTani);
                columns.Add(columnSuryo);
                columns.Add(columnTaniK);
            }

            // Any mode other than SOGAKU or the four unit-price and quantity modes falls through
            // both branches and gets only the two comment columns, the two hidden colour columns
            // and the name and summary columns.
            return columns;
        }

        #endregion
    }
}
