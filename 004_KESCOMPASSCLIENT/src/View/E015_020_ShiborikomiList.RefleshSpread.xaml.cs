/*
 * Builds the columns of the `spread` grid from the column definitions that `createSpreadInfoList`
 * returns. The cell editors and dropdown lists are created once, before the loop, and shared by
 * every column that uses them. For each definition, the loop binds the column to its property path
 * and copies over the header, name, width, visibility and lock state. It then picks an editor from
 * the last segment of that property path, using a different branch for `uchiMeiKbn` set to
 * `UCHIWAKE` than for `MEISAI`. State is read from the `mitPanel`, `spread` and `uchiMeiKbn`
 * members, and the method returns false only when no definition list is produced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Common.Utility;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using Infragistics.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Converter;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_020_ShiborikomiList.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_020_ShiborikomiList : KXamRibbonWindow
    {
        /// <summary>
        /// 列情報から列を作成する
        /// </summary>
        private Boolean refleshSpread()
        {
            //改行可能テキスト
            TextCellType areTextType = new TextCellType
            {
                AcceptsReturn = true,
                Multiline = true
            };

            //数量テキスト
            TextCellType textType = new TextCellType()
            {
                Format = null,
                IsInputMethodEnabled = false,
                ImeState = System.Windows.Input.InputMethodState.Off,
            };

            //数量のみ入力可能なテキスト
            NumberCellType suryoCellType = new NumberCellType
            {
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.####,,,-,"),                // 入力マスク設定
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.####,,,-,"),  // 表示マスク設定
                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                AllowSpin = false,
            };

            //部位テキスト
            TextCellType bikoType = new TextCellType()
            {
                MaxLength = mitPanel.ColumnInf["BUI_NM"].MaxLength.Value,
            };

            //率のみ入力可能なテキスト
            NumberCellType rtCellType = new NumberCellType
            {
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.##,,%,-,%"),                // 入力マスク設定
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.##,,%,-,%"),  // 表示マスク設定
                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                AllowSpin = false,
            };

            //標単テキスト
            NumberCellType hyoutan2CellType = new NumberCellType
            {
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0.0000,,,-,"),                // 入力マスク設定
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0.0000,,,-,"),  // 表示マスク設定
                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                AllowSpin = false,
            };

            //コンボボックス字に使用する名称と値
            String labelPath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_NM);
            // `labelPath` and `valuePath` are used as `ContentPath` and `SelectedValuePath` by all
            // five combo cell types below. Each dropdown therefore shows one property of
            // `UdtHanyoNameRet` and writes the other into the bound cell.
            String valuePath = CommonUtility.GetPropertyName(() => new UdtHanyoNameRet().HANYO_MEISHO_KBN);

            //内訳落し込み区分―――落し込み先区分
            ComboBoxCellType oChiiCellType = new ComboBoxCellType
            {
                IsReadOnly = true,
                ContentPath = labelPath,
                SelectedValuePath = valuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowAlways,
                ItemsSource = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 50)
            };
            //内訳落し込み区分―――落し込み先内訳フォルダ区分（追加分があれば結合する）
            IEnumerable<UdtHanyoNameRet> folderList = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 8350);
            // This second list, fetched with a different numeric argument, is appended after the
            // base folder list. The base entries therefore keep their order and come first in the
            // dropdown.
            IEnumerable<UdtHanyoNameRet> addFolderList = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 8700);
            // When the additional list is empty, `folderList` stays exactly as `GetHanyoNameList`
            // returned it and no copy is made.
            if (addFolderList.Count() > 0)
            {
                // The base entries are copied into a new `List` so that the additions are added to
                // this copy, not to the enumerable that was returned.
                List<UdtHanyoNameRet> mergedList = new List<UdtHanyoNameRet>(folderList);
                // For example, three base entries plus two additions give a five-item list, with
                // the two additions in positions four and five.
                foreach (UdtHanyoNameRet item in addFolderList)
                {
                    mergedList.Add(item);
                }
                // From here on, `folderList` refers to the merged list, which becomes the
                // `ItemsSource` of `oChiiFolderCellType`.
                folderList = mergedList;
            }
            // This is the only combo cell type that uses the merged list; the others each use a
            // single `GetHanyoNameList` result.
            ComboBoxCellType oChiiFolderCellType = new ComboBoxCellType
            {
                IsReadOnly = true,
                ContentPath = labelPath,
                SelectedValuePath = valuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowAlways,
                ItemsSource = folderList
            };
            //内訳金内訳区分
            ComboBoxCellType utiwakeKbnCellType = new ComboBoxCellType
            {
                IsReadOnly = true,
                ContentPath = labelPath,
                SelectedValuePath = valuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowAlways,
                ItemsSource = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 780)
            };
            //明細落し込み先フォルダ区分
            ComboBoxCellType meisaiFolderCellType = new ComboBoxCellType
            {
                IsReadOnly = true,
                ContentPath = labelPath,
                SelectedValuePath = valuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowAlways,
                ItemsSource = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 8360)
            };
            //明細金内訳区分
            ComboBoxCellType meisaiKbnCellType = new ComboBoxCellType
            {
                IsReadOnly = true,
                ContentPath = labelPath,
                SelectedValuePath = valuePath,
                DropDownButtonVisibility = CellButtonVisibility.ShowAlways,
                ItemsSource = HanyoNameUtility.GetHanyoNameList(mitPanel.MitsumoriInitData.HanyoNameList, 790)
            };

            //チェックボックス
            CheckBoxCellType checkBoxCellType = new CheckBoxCellType();

            //スプレッドのカラム情報
            var columnInfos = createSpreadInfoList();
            // A null definition list ends the method with false before any column is added. The
            // editor objects built above are simply discarded.
            if (columnInfos == null)
            {
                // This is the only false result; every other path reaches the final `return true`.
                return false;
            }

            // An empty list adds no columns but still returns true. `spread.Columns.Add` must run
            // before the loop, because the loop indexes `spread.Columns[i]` for every `i`.
            if (columnInfos.Count() > 0)
            {
                //スプレッドシートの列数に列情報の数を指定
                spread.Columns.Add(columnInfos.Count());

                //作成した列数分列の作成を行う
                for (int i = 0; i < columnInfos.Count; i++)
                {
                    //列設定の取得
                    typeSpreadInfo spInfo = columnInfos[i];
                    //設定情報からプロパティのパスを取得
                    String property = spInfo.PropertyPath;
                    //取得したプロパティパスからバインディングを取得
                    var binding = new System.Windows.Data.Binding
                    {
                        Path = new PropertyPath(property)
                    };

                    //列に列情報設定を行う
                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                    // The header, name, width and visibility come straight from the definition.
                    // Name and header are also what the lock rule below tests.
                    spread.Columns[i].Header = columnInfos[i].HeaderName;
                    spread.Columns[i].Name = columnInfos[i].Name;
                    spread.Columns[i].Width = columnInfos[i].Width;
                    // A hidden column still gets its binding, lock state and cell type in the code
                    // that follows.
                    spread.Columns[i].IsVisible = columnInfos[i].IsVisible;

                    // The leftmost eight columns stay fixed during horizontal scrolling. The same
                    // value is assigned on every pass of the loop.
                    spread.FrozenColumnCount = 8;

                    // Lock overrides apply only when SystemType is 0 and the option code is
                    // jalrozo (1). In every other case the definition's Locked value is used as is.
                    if (this.mitPanel.SystemType == 0)
                    {
                        //建設エクスプローラだけの処理
                        if (K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.jalrozo== ((App)Application.Current).OptionCode)
                        {
                            //数量の特定プロパティをロックする
                            var suryoHeaderName = mitPanel.BukenSeteiDetailDic[0].HYOJIYO_RETSU_MEISHO;
                            var tankaHeaderName = mitPanel.BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO;
                            var bvHeaderName = mitPanel.BukenSeteiDetailDic[2].HYOJIYO_RETSU_MEISHO;

                            // The match is a prefix test against the display name of entry 0 in
                            // `BukenSeteiDetailDic`. So if that name is "X", headers such as "X"
                            // and "X2" both match, while "AX" does not.
                            if (columnInfos[i].HeaderName.StartsWith(suryoHeaderName))
                            {
                                // Among matching columns, only those whose `Name` contains none of
                                // the three name fragments are forced to locked. Columns that
                                // contain one of them fall back to the definition's value.
                                if (!columnInfos[i].Name.Contains("UCHIWAKE_NM")
                                    && !columnInfos[i].Name.Contains("MEISAI_NM")
                                    && !columnInfos[i].Name.Contains("TEKIYO_NM"))
                                {
                                    //除外
                                    spread.Columns[i].Locked = true;
                                }
                                else
                                {
                                    // This is a name or tekiyo column under a matching header, so
                                    // it keeps its defined lock state.
                                    spread.Columns[i].Locked = columnInfos[i].Locked;
                                }
                            }
                            else
                            {
                                // The header does not start with the display name, so the defined
                                // lock state applies.
                                spread.Columns[i].Locked = columnInfos[i].Locked;
                            }
                        }
                        else
                        {
                            // The option code is not `jalrozo`, so the defined lock state applies.
                            spread.Columns[i].Locked = columnInfos[i].Locked;
                        }
                    }
                    else
                    {
                        // `SystemType` is not 0, so the defined lock state applies unchanged.
                        spread.Columns[i].Locked = columnInfos[i].Locked;
                    }

                    //(プロパティが"UDT__UCHIWAKE_ZAIRYO__UCHIWAKE_SURYO")
                    //(formatedPropAry = ["UDT": "UCHIWAKE_ZAIRYO": "UCHIWAKE_SURYO"])
                    //(lastPop = "UCHIWAKE_SURYO")
                    String[] formatedPropAry = GetPropertyName(property, ".");//たまに鍵範囲のアンダーバーがつかえた状態のがあるので
                    // The last element of the array split on "." is the name that every comparison
                    // in the switch is tested against. For a path "A.B.C", `lastPop` is "C".
                    String lastPop = formatedPropAry[formatedPropAry.Count() - 1];//来るプロパティの形式でコンバートする。
                    // `lastPop` is split again on `COL_DELIMITER`. Its first element is tested
                    // against `SURYO`, `TANKA` and the name paths, and the null checks below guard
                    // that access.
                    String[] extendedPropsAry = GetPropertyName(lastPop, COL_DELIMITER);



                    #region 拡張プロパティに増やされたもの（手動でこれから使用するプロパティを割り当て

                    // The grid's mode decides which set of property names is checked. For any
                    // other `uchiMeiKbn` value, the column keeps the binding and lock state set
                    // above and gets no cell type from this switch.
                    switch (uchiMeiKbn)
                    {
                        //内訳列設定
                        case UCHIMEI_KBN.UCHIWAKE:
                            {
                                // These instances serve only as targets inside the
                                // `GetPropertyName` lambdas, which turn a property reference into
                                // its name. Their values are never read.
                                var uKhn = new UdtIOUchiwakeInf();                  //内訳区分情報
                                var uDtl = new UdtIOUchiwakeDetail();               //内訳詳細情報
                                var uTky = new UdtIOUchiwakeTekiyo();               //内訳適用情報
                                var uVm = new VmUchiwakeSearchRet();                          //内訳コード情報

                                //各文字入力
                                if (lastPop == CommonUtility.GetPropertyName<String>(() => uDtl.UCHIWAKE_NM)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => uTky.TEKIYO_NM)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => uDtl.UCHIWAKE_BIKO)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => uKhn.UCHIWAKE_COMMENT)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => uKhn.UCHIWAKE_COMMENT_2))
                                {
                                    // Names, tekiyo, biko and both comment fields share one
                                    // multiline editor that accepts Enter as a line break. This
                                    // branch is tested first, so it wins over any later match.
                                    spread.Columns[i].CellType = areTextType;
                                }
                                // 数量・単価入力
                                else if (extendedPropsAry != null
                                    && (extendedPropsAry.First() == SURYO
                                    || extendedPropsAry.First() == TANKA))
                                {
                                    // The earlier binding is replaced by one with a display
                                    // format. The `DataField` must be assigned again, because the
                                    // one set at the top of the loop still holds the old binding.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                        StringFormat = "###,###,###,##0.####"   // 表示書式
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // `textType` has a null `Format` and IME off, so the number
                                    // grouping seen in the cell comes from the binding's
                                    // `StringFormat`. With that format, 1234567.5 shows as
                                    // 1,234,567.5.
                                    spread.Columns[i].CellType = textType;
                                    // The quantity and unit price text is right-aligned, like the
                                    // masked numeric columns.
                                    spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                                }
                                //内訳数量入力
                                else if (lastPop == CommonUtility.GetPropertyName<decimal?>(() => uDtl.UCHIWAKE_KG))
                                {
                                    // The quantity mask groups digits in threes, allows up to four
                                    // decimals and shows a minus sign for negatives. Spin buttons
                                    // are visible, but spinning is disabled.
                                    spread.Columns[i].CellType = suryoCellType;
                                    // `lockedColumns` is called with the current column index
                                    // after the cell type is set. Every combo and quantity branch
                                    // below does the same.
                                    lockedColumns(i);
                                }
                                //内訳落し込み区分入力
                                else if (lastPop == CommonUtility.GetPropertyName<int?>(() => uKhn.UCHIWAKE_SHUBETSU_KBN))
                                {
                                    // The dropdown lists the general-name entries fetched with
                                    // argument 50. Because `IsReadOnly` is set, only values from
                                    // the list can be chosen.
                                    spread.Columns[i].CellType = oChiiCellType;
                                    lockedColumns(i);
                                }
                                //内訳落し込み区分の名前入力
                                else if (lastPop == CommonUtility.GetPropertyName<int?>(() => uVm.UchiwakeZokuseiKeiKbn))
                                {
                                    // This column uses the folder list, including any appended
                                    // entries.
                                    spread.Columns[i].CellType = oChiiFolderCellType;
                                    lockedColumns(i);
                                }
                                //内訳金内訳区分
                                else if (lastPop == CommonUtility.GetPropertyName<int?>(() => uDtl.UCHIWAKE_KIN_UCHI_KBN))
                                {
                                    // The uchiwake money-breakdown dropdown uses the list fetched
                                    // with argument 780.
                                    spread.Columns[i].CellType = utiwakeKbnCellType;
                                    lockedColumns(i);
                                }
                                //内訳名称・表示順のロック
                                else if (extendedPropsAry != null
                                    && extendedPropsAry.First() == CommonUtility.GetPropertyName<String>(() => uVm.UchiwakeNmPath)
                                    || lastPop == CommonUtility.GetPropertyName<int?>(() => uKhn.DISP_NO))
                                {
                                    // `&&` binds tighter than `||`, so a `DISP_NO` column reaches
                                    // this branch even when `extendedPropsAry` is null. Name-path
                                    // and display-order columns get no new cell type, only the
                                    // `lockedColumns` call.
                                    lockedColumns(i);
                                }
                                //率変換設定
                                else if (lastPop == CommonUtility.GetPropertyName<decimal?>(() => uDtl.UCHIWAKE_TN_RT))
                                {
                                    // `PercentConverter` sits between the stored rate and the
                                    // `rtCellType` editor, whose masks display a trailing % sign
                                    // with up to two decimals.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                        Converter = new PercentConverter(),
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // `rtCellType` is shared with the meisai rate columns below.
                                    spread.Columns[i].CellType = rtCellType;
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<bool?>(() => uDtl.UCHI_TN_KOTEI_FLG))
                                {
                                    // A new binding with the same path and no format or converter
                                    // is assigned before the checkbox cell type is set.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // The checkbox editor binds to the nullable bool
                                    // unit-price-fixed flag.
                                    spread.Columns[i].CellType = checkBoxCellType;
                                    // Centering places the checkbox in the middle of the cell.
                                    spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                                }
                            }
                            // Uchiwake columns that match none of the branches keep the plain
                            // binding from the top of the loop and the grid's default cell type.
                            break;

                        //明細列設定
                        case UCHIMEI_KBN.MEISAI:
                            {
                                // As in the uchiwake case, these objects exist only to name
                                // properties inside the lambdas.
                                var mKhn = new UdtIOMeisaiInf();                    //明細区分情報
                                var mDtl = new UdtIOMeisaiDetail();                 //明細詳細情報
                                var mTky = new UdtIOMeisaiTekiyo();                 //明細提要情報
                                var mVm = new VmMeisaiSearchRet();                            //明細種類情報

                                // The meisai name, tekiyo, biko and both comment fields use the
                                // shared multiline editor.
                                if (lastPop == CommonUtility.GetPropertyName<String>(() => mDtl.MEISAI_NM)//明細の名種類
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => mTky.TEKIYO_NM)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => mDtl.MEISAI_BIKO)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => mKhn.MEISAI_COMMENT)
                                    || lastPop == CommonUtility.GetPropertyName<String>(() => mKhn.MEISAI_COMMENT_2))
                                {
                                    // This is the same `areTextType` instance used by the uchiwake
                                    // columns.
                                    spread.Columns[i].CellType = areTextType;
                                }
                                // 数量・単価入力
                                else if (extendedPropsAry != null
                                    && extendedPropsAry.First() == SURYO
                                    || extendedPropsAry.First() == TANKA)
                                {
                                    // Meisai quantity and price columns get the same formatted
                                    // binding as in the uchiwake case.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                        StringFormat = "###,###,###,##0.####"   // 表示書式
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // The text editor has IME off, and the binding's
                                    // `StringFormat` supplies the display grouping.
                                    spread.Columns[i].CellType = textType;
                                    spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<decimal?>(() => mDtl.MEISAI_KG))
                                {
                                    // The meisai weight column uses the same quantity mask as
                                    // `UCHIWAKE_KG`.
                                    spread.Columns[i].CellType = suryoCellType;
                                    lockedColumns(i);
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<int?>(() => mVm.MeisaiZokuseiKeiKbn))//明細の落し込み先フォルダ区分
                                {
                                    // The meisai folder dropdown uses the list fetched with
                                    // argument 8360 and gets no appended entries.
                                    spread.Columns[i].CellType = meisaiFolderCellType;
                                    lockedColumns(i);
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<int?>(() => mDtl.MEISAI_KIN_UCHI_KBN))//明細金内訳区分
                                {
                                    // The meisai money-breakdown dropdown uses the list fetched
                                    // with argument 790.
                                    spread.Columns[i].CellType = meisaiKbnCellType;
                                    lockedColumns(i);
                                }
                                else if (extendedPropsAry != null
                                    && extendedPropsAry.First() == CommonUtility.GetPropertyName<String>(() => mVm.MeisaiNmPath)//＿＿MeisaiNm
                                    || lastPop == CommonUtility.GetPropertyName<int?>(() => mKhn.DISP_NO))
                                {
                                    // As in the uchiwake branch, the `DISP_NO` test sits outside
                                    // the `&&`, so it matches regardless of `extendedPropsAry`.
                                    lockedColumns(i);
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<String>(() => mKhn.BUI_NM))//部位
                                {
                                    // Input length is capped by the `MaxLength` that `mitPanel`
                                    // holds for the `BUI_NM` column. `.Value` requires that limit
                                    // to be set.
                                    spread.Columns[i].CellType = bikoType;
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<decimal?>(() => mDtl.TNKA_KAKE_RT)//単価掛率
                                    || lastPop == CommonUtility.GetPropertyName<decimal?>(() => mDtl.TEIKA_RT))//定価率
                                {
                                    // The unit-price multiplier rate and the list-price rate share
                                    // the converter binding and the percent mask.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                        Converter = new PercentConverter(),
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // This is the same percent editor as the uchiwake rate column,
                                    // with up to two decimals.
                                    spread.Columns[i].CellType = rtCellType;
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<decimal?>(() => mDtl.BUGAKARI))
                                {
                                    // `BUGAKARI` always shows four decimals, for example 12.5 as
                                    // 12.5000, unlike the `####` quantity mask, which drops
                                    // trailing zeros.
                                    spread.Columns[i].CellType = hyoutan2CellType;
                                }
                                else if (lastPop == CommonUtility.GetPropertyName<bool?>(() => mDtl.MEI_TN_KOTEI_FLG))//単価固定チェック
                                {
                                    // The meisai unit-price-fixed flag gets a plain binding, in
                                    // the same way as its uchiwake counterpart.
                                    binding = new System.Windows.Data.Binding
                                    {
                                        Path = new PropertyPath(property),
                                    };

                                    //列に列情報設定を行う
                                    spread.Columns[i].DataField = new GrapeCity.Windows.SpreadGrid.BindingDataField() { Binding = binding };
                                    // The same `checkBoxCellType` instance serves both the
                                    // uchiwake and the meisai flag columns.
                                    spread.Columns[i].CellType = checkBoxCellType;
                                    spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Center;
                                }
                            }
                            // Meisai columns that match none of the branches keep the plain
                            // binding and the default cell type.
                            break;

                    }
                    #endregion 拡張プロパティに増やされたもの（手動でこれから使用するプロパティを割り当て
                }
            }
            // True means a definition list existed and every entry was turned into a column. An
            // empty list also returns true.
            return true;

        }
    }
}
