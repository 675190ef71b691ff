/*
 * Builds the detail sheet's columns in the spread grid. The column definitions from
 * makeMeisaiColumnList are paired with the panel's header names and then repeated once per
 * structure entry from the panel's name list. Each copy binds to that entry's index in the row's
 * collections. setMeisaiColumn clears the grid first, so an items source has to be assigned after
 * it runs. For each column it sets name, header, binding, cell type, lock state and width from the
 * panel's column info, read-only and IsKamokuHaitaOn flags, and the application's OptionCode,
 * which adds extra locking and hiding in Menu mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using Editors = GrapeCity.Windows.SpreadGrid.Editors;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_KamokubetsuControl
    {

        #region Common

        /// <summary>
        /// 表示されている明細のカラムを作成
        /// </summary>
        private void setMeisaiColumn()
        {
            // The grid is emptied of data, rows, columns and frozen columns so that the layout
            // below starts from nothing; rows come back only when an items source is set again.
            Spread.ItemsSource = null;
            Spread.RowCount = 0;
            Spread.Columns.Clear();
            Spread.FrozenColumnCount = 0;

            // 固定値定義列の添字
            var meisaiColList = makeMeisaiColumnList();

            // 固定値列の定義リストと列ヘッダの定義リストを対応づける
            var fixedColWithHeaderNmTuples = meisaiColList.SelectMany(A => this.Panel.ColPatternHeaderList.Where(C => (A.Name == C.COL_2_ID) && (C.GAMEN_MODE_KBN == 1))
                 , (A, B) => new { Detail = A, ColName = B.COL_HEADER_NM }).ToList();

            // 表示する駆体
            var hanyoList =
            this.Panel.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 1)
            .OrderBy(A => A.DISP_NO).
            ToList();

            // 列追加
            Spread.Columns.Add(55);
            // colIndex walks the 55 columns added above in order across all structure entries, and
            // the working variables below are reused for each column.
            var colIndex = 0;
            Column col = null;
            DObjMitsumoriColumnInf colInf = null;
            string tmpPath = null;
            Binding colBinding = null;
            TextCellType txtType = null;
            NumberCellType numType = null;


            // hanyoList holds the CATEGORY_NO 1 entries sorted by DISP_NO, so structure sets
            // appear left to right in display order. Within a set, columns follow the order of
            // makeMeisaiColumnList, keeping only definitions matched to a header row with
            // GAMEN_MODE_KBN 1; a definition matching two header rows yields two columns.
            foreach (var hanyo in hanyoList)
            {
                // First throws InvalidOperationException when no setting detail has MOTO_TEI_KBN
                // equal to the entry's HANYO_MEISHO_KBN, so each displayed entry needs a matching
                // setting row. That row's HYOJIYO_RETSU_MEISHO becomes the header prefix.
                var key = this.Panel.BukenInitData.BukenSeteiDetail.Where(A => A.MOTO_TEI_KBN == hanyo.HANYO_MEISHO_KBN).First();

                foreach (var dataItem in fixedColWithHeaderNmTuples)
                {
                    //明細名称、摘要、明細コメントの場合は、構造名を表示しない
                    if (hanyo.HANYO_MEISHO_KBN != 0)
                    {
                        // The five name and comment columns are shared across structures, so they
                        // are created only in the HANYO_MEISHO_KBN 0 set and skipped, without
                        // advancing colIndex, for the other entries. Example: entries 0, 1 and 2
                        // with all ten definitions matched give 10 + 5 + 5 = 20 columns.
                        if (dataItem.Detail.Name == "BUI_NM"
                    || dataItem.Detail.Name == "MEISAI_NM"
                    || dataItem.Detail.Name == "TEKIYO_NM"
                    || dataItem.Detail.Name == "MEISAI_COMMENT"
                    || dataItem.Detail.Name == "MEISAI_COMMENT_2")
                        {
                            continue;
                        }
                    }

                    // Columns are taken by position from those added before the loop rather than
                    // created here, so the number of generated columns must stay within the 55
                    // added.
                    col = Spread.Columns[colIndex];

                    // The name combines the definition name and the entry's HANYO_MEISHO_KBN, for
                    // example "KAMOKUBETSU__MEISAI_SU__2"; this name is what GetColumnHeaderInfo
                    // receives below when the lock and width rules need MototeiKbn.
                    col.Name = "KAMOKUBETSU__" + dataItem.Detail.Name + "__" + hanyo.HANYO_MEISHO_KBN.ToString();
                    //register columnHeaderName
                    if (hanyo.HANYO_MEISHO_KBN == 0)
                    {
                        // Only the shared name columns of entry 0 show the bare header name. Every
                        // other column, including the non-name columns of entry 0, gets the
                        // HYOJIYO_RETSU_MEISHO prefix, so the else branch and the outer else give
                        // identical text.
                        if (dataItem.Detail.Name == "BUI_NM"
                        || dataItem.Detail.Name == "MEISAI_NM"
                        || dataItem.Detail.Name == "TEKIYO_NM"
                        || dataItem.Detail.Name == "MEISAI_COMMENT"
                        || dataItem.Detail.Name == "MEISAI_COMMENT_2")
                        {
                            col.Header = dataItem.ColName;
                        }
                        else
                        {
                            col.Header = string.Format("{0}{1}", key.HYOJIYO_RETSU_MEISHO, dataItem.ColName);
                        }
                    }
                    else //registar arianceName
                    {
                        col.Header = string.Format("{0}{1}", key.HYOJIYO_RETSU_MEISHO, dataItem.ColName);
                    }
                    // The lookup by definition name supplies the IME mode, length, range,
                    // nullability and width used below; the .Value reads require those fields to
                    // be set for each column that uses them.
                    colInf = this.Panel.ColumnInf[dataItem.Detail.Name];

                    // The definition's path is a format string with one index placeholder. The
                    // value filled in is the entry's HANYO_MEISHO_KBN, not its position in
                    // hanyoList, so with kind 2 the path reads "...[2]..." and this set of columns
                    // binds to element 2 of the row's collection.
                    tmpPath = string.Format(dataItem.Detail.Path, hanyo.HANYO_MEISHO_KBN);
                    colBinding = new Binding { Path = new PropertyPath(tmpPath) };
                    col.DataField = new BindingDataField { Binding = colBinding };

                    // Comment, unit and remarks columns get single-line text cells with IME on and
                    // a limit of colInf.MaxLength characters.
                    switch (dataItem.Detail.Name)
                    {
                        case "MEISAI_COMMENT":
                            txtType = new TextCellType();
                            txtType = new TextCellType
                            {
                                ImeConversionMode = (ImeConversionModeValues)colInf.ImeMode,
                                ImeState = System.Windows.Input.InputMethodState.On,
                                IsInputMethodEnabled = true,
                                MaxLength = colInf.MaxLength.Value,
                                MaxLengthUnit = Editors.LengthUnit.Character,
                            };
                            col.CellType = txtType;
                            break;
                        case "MEISAI_COMMENT_2":
                            txtType = new TextCellType();
                            txtType = new TextCellType
                            {
                                ImeConversionMode = (ImeConversionModeValues)colInf.ImeMode,
                                ImeState = System.Windows.Input.InputMethodState.On,
                                IsInputMethodEnabled = true,
                                MaxLength = colInf.MaxLength.Value,
                                MaxLengthUnit = Editors.LengthUnit.Character,
                            };
                            col.CellType = txtType;
                            break;
                        case "BUI_NM":
                        case "MEISAI_NM":
                        case "TEKIYO_NM":
                            // Name columns accept line breaks and have no practical length limit,
                            // unlike the other text columns.
                            txtType = new TextCellType
                            {
                                ImeConversionMode = (ImeConversionModeValues)colInf.ImeMode,
                                //IMEの入力状態を、ガイドパネルを表示する側（入力可と参照不可）は「入力可」に変更したい
                                ImeState = System.Windows.Input.InputMethodState.On,
                                IsInputMethodEnabled = true,
                                AcceptsReturn = true,
                                Multiline = true,
                                MaxLength = int.MaxValue,
                            };
                            col.CellType = txtType;
                            break;
                        case "TANI_NM":
                            txtType = new TextCellType();
                            txtType = new TextCellType
                            {
                                ImeConversionMode = (ImeConversionModeValues)colInf.ImeMode,
                                ImeState = System.Windows.Input.InputMethodState.On,
                                IsInputMethodEnabled = true,
                                MaxLength = colInf.MaxLength.Value,
                                MaxLengthUnit = Editors.LengthUnit.Character,
                            };
                            col.CellType = txtType;
                            break;
                        case "MEISAI_SU":
                        case "MEISAI_TN":
                        case "MEISAI_KG":
                            // Quantity, unit price and amount use number cells bounded by the
                            // column info's minimum and maximum and formatted with NUM_FORMAT.
                            // Spin buttons are always drawn, but spinning is off. Clearing to null
                            // is allowed only when the info marks the column nullable.
                            numType = new NumberCellType
                            {
                                MaxValue = colInf.MaxValue.Value,
                                MinValue = colInf.MinValue.Value,
                                //both up and down show
                                SpinButtonVisibility = CellButtonVisibility.ShowAlways,
                                AllowSpin = false,
                                AllowDeleteToNull = colInf.Nullable.Value,
                                FieldSet = new Editors.NumberFieldSet(NUM_FORMAT),
                                DisplayFieldSet = new Editors.NumberDisplayFieldSet(NUM_FORMAT),
                            };
                            col.CellType = numType;
                            break;
                        case "MEISAI_BIKO":
                            txtType = new TextCellType();
                            txtType = new TextCellType
                            {
                                ImeConversionMode = (ImeConversionModeValues)colInf.ImeMode,
                                ImeState = System.Windows.Input.InputMethodState.On,
                                IsInputMethodEnabled = true,
                                MaxLength = colInf.MaxLength.Value,
                                MaxLengthUnit = Editors.LengthUnit.Character,
                            };
                            col.CellType = txtType;
                            break;
                    }

                    // Base lock rule: every column is locked when the screen is read-only or
                    // IsKamokuHaitaOn is false; otherwise CanInputColumn decides per column. The
                    // fixed rules that follow override this result.
                    if (Panel.IsReadOnly || !Panel.IsKamokuHaitaOn)
                    {
                        col.Locked = true;
                    }
                    else
                    {
                        col.Locked = !Panel.CanInputColumn(dataItem.Detail.Name);
                    }
                    switch (dataItem.Detail.Name)
                    {
                        case "TANI_NM":
                            col.HorizontalAlignment = CellHorizontalAlignment.Center;
                            break;
                        case "MEISAI_SU":
                            // Quantity and amount are locked in every case, whatever
                            // CanInputColumn returned.
                            col.Locked = true;
                            break;
                        case "MEISAI_KG":
                            col.Locked = true;
                            break;
                        // Remarks stay editable here whenever the screen is editable, unless the Menu
                        // mode step below locks them again for variant 0.
                        case "MEISAI_BIKO":
                            col.Locked = Panel.IsReadOnly || !Panel.IsKamokuHaitaOn;
                            break;

                    }

                    //画面モードによって、ロックをかける。
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.Menu)
                    {
                        // In Menu mode, every column except the three name columns is also locked
                        // when its header info reports MototeiKbn 0. This can relock remarks or
                        // unit-price columns that the earlier rules left editable.
                        switch (dataItem.Detail.Name)
                        {
                            case "BUI_NM":
                            case "MEISAI_NM":
                            case "TEKIYO_NM":
                                //名称類のロックは制御しない
                                break;
                            default:
                                DObjMitsumoriColumnHeader columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                                if (columnHeaderInf.MototeiKbn == 0)
                                {
                                    //物件詳細の場合
                                    col.Locked = true;
                                }
                                break;
                        }
                    }
                    //カラム表示のON/OFF
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.Menu)
                    {
                        // In Menu mode, quantity, unit price, amount and unit columns get width 0
                        // when MototeiKbn is 0 or 1, which hides them while keeping their
                        // bindings. All other columns, and every column outside Menu mode, take
                        // colInf.Width.
                        switch (dataItem.Detail.Name)
                        {
                            case "MEISAI_SU":
                            case "MEISAI_TN":
                            case "MEISAI_KG":
                            case "TANI_NM":
                                var motoTeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                // 物件または支給品のカラムの場合
                                if ((motoTeiKbn == 0) || (motoTeiKbn == 1))
                                {
                                    //カラム幅を０にする。
                                    col.Width = 0;
                                }
                                else
                                {
                                    col.Width = colInf.Width.Value;
                                }
                                break;
                            default:
                                col.Width = colInf.Width.Value;
                                break;
                        }
                    }
                    else
                    {
                        col.Width = colInf.Width.Value;
                    }
                    // colIndex advances only for columns actually configured, so the skipped
                    // shared columns leave no gaps.
                    colIndex++;
                }
            }
        }


        /// <summary>
        /// 明細シート編集可能列リストを返す
        /// </summary>
        public IEnumerable<DObjMitsumoriDefineViewInf> makeMeisaiColumnList()
        {
            // These empty instances hold no data; they only give the property-name lambdas below
            // an object to reference, so the paths follow the real property names.
            var tmpUdtkamoku = new UdtKamokubetsuMeisaiListRet()
            {
            };

            var tmpVmView = new VmKamokubetsuMeisaiView()
            {
            };


            var tmpVmSplitV = new VmSplitValue()
            {
            };


            var tmpUdtkamokuPath = "";

            List<DObjMitsumoriDefineViewInf> detail = new List<DObjMitsumoriDefineViewInf>();

            string nm = null;
            string path = null;

            // Most paths share this prefix: the detail collection's name, an index placeholder {0}
            // that setMeisaiColumn fills per structure entry, and a dot before the element's
            // property name.
            tmpUdtkamokuPath = CommonUtility.GetPropertyName(() => tmpVmView.KamokubetsuMeisai) + "[{0}].";
            nm = "MEISAI_COMMENT";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_MEISAI_COMMENT);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_COMMENT_2";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_MEISAI_COMMENT_2);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "BUI_NM";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_BUI_NM);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_NM";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_MEISAI_NM);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "TEKIYO_NM";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_TEKIYO_NM);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_SU";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.MEISAI_SU);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "TANI_NM";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_TANI_NM);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_TN";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_MEISAI_TN);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_KG";
            // The amount column binds differently from the others: it uses DecimalValue of the
            // Kingaku element at the same index, not a property of the detail element.
            path = CommonUtility.GetPropertyName(() => tmpVmView.Kingaku) + "[{0}]." + CommonUtility.GetPropertyName(() => tmpVmSplitV.DecimalValue);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            nm = "MEISAI_BIKO";
            path = tmpUdtkamokuPath + CommonUtility.GetPropertyName(() => tmpUdtkamoku.AFTER_MEISAI_BIKO);
            detail.Add(new DObjMitsumoriDefineViewInf() { Name = nm, Path = path });

            // The list order fixes the left-to-right column order within each structure set. A
            // definition yields columns only if its Name matches some header row's COL_2_ID.
            return detail;
        }
        #endregion
    }
}
