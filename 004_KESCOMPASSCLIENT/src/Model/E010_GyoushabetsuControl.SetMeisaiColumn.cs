/*
 * Builds the detail grid's column layout for each expense-item category and wraps the detail rows
 * into view models for display. makeMeisaiColumnList returns ten column definitions, each with a
 * binding-path template that holds a "{0}" index placeholder. setMeisaiColumn calls it and pairs
 * each definition with the panel's header pattern entries where GAMEN_MODE_KBN is 1. It then
 * repeats the paired columns once per category-1 name, in DISP_NO order, and sets each column's
 * name, header, binding, editor, lock state and width on Spread. MakeMeisaiView works separately
 * from the grid: it turns MeisaiData.MeisaiList into an ObservableCollection in the same order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using System.Linq.Expressions;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010_行者別コントロールクラス
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region メッソッド

        #region 明細カラム設定

        /// <summary>
        /// 明細カラム設定
        /// </summary>
        private void setMeisaiColumn()
        {
            //----------------------------------
            // クリア処理
            //----------------------------------
            Spread.ItemsSource = null;
            // Rows, columns and the frozen count are all reset, so a second call rebuilds the
            // layout from nothing instead of appending to the old one; this method assigns no new
            // ItemsSource.
            Spread.RowCount = 0;
            Spread.Columns.Clear();
            Spread.FrozenColumnCount = 0;

            //----------------------------------
            // 明細カラム一覧を取得
            //----------------------------------
            IEnumerable<DObjMitsumoriDefineViewInf> colList = makeMeisaiColumnList();
            // The join keeps the order of colList. A definition with no matching header entry
            // produces no column, and a definition matched by two entries appears twice, each with
            // its own header text.
            var headerColInfo = colList.SelectMany(A => Panel.ColPatternHeaderList.Where(C => A.Name == C.COL_2_ID && C.GAMEN_MODE_KBN == 1).Select(B => new { Detail = A, ColName = B.COL_HEADER_NM })).ToList();

            //----------------------------------
            // 費目のカラムを作成
            //----------------------------------
            IEnumerable<UdtHanyoNameRet> hanyoMeishoList = Panel.MitsumoriInitData.HanyoNameList.Where(A => A.CATEGORY_NO == 1).OrderBy(A => A.DISP_NO).ToList();
            // All 55 columns are created before the loop, and colIdx fills them from index 0.
            // Columns past the last filled index keep their default settings.
            Spread.Columns.Add(55);
            // colIdx advances only after a column is fully configured, so skipped name and comment
            // columns leave no gaps.
            int colIdx = 0;
            foreach (UdtHanyoNameRet udtHanyo in hanyoMeishoList)
            {
                // First throws InvalidOperationException if no building setting has a MOTO_TEI_KBN
                // equal to this category's HANYO_MEISHO_KBN. Every category-1 name therefore needs
                // a matching setting.
                UdtIOBukenSeteiDetail bukenSetei = Panel.BukenInitData.BukenSeteiDetail.Where(A => A.MOTO_TEI_KBN == udtHanyo.HANYO_MEISHO_KBN).First();

                // With categories 0, 1 and 2 and one header entry per definition, category 0 gets
                // all 10 columns and the others get 5 each (SU, TANI, TN, KG, BIKO), giving 20
                // columns in total.
                foreach (var userCol in headerColInfo)
                {
                    // 先頭の費目以外では、摘要・明細・コメント列は作成しない
                    if (udtHanyo.HANYO_MEISHO_KBN != 0)
                    {
                        // The test is on the category value 0, not on its position in DISP_NO
                        // order. So if 0 is not the first in display order, the shared text
                        // columns appear under it wherever it falls.
                        if (userCol.Detail.Name == "BUI_NM" || userCol.Detail.Name == "MEISAI_NM" || userCol.Detail.Name == "TEKIYO_NM" || userCol.Detail.Name == "MEISAI_COMMENT" || userCol.Detail.Name == "MEISAI_COMMENT_2")
                        {
                            continue;
                        }
                    }

                    Column col = Spread.Columns[colIdx];
                    // The column name carries the definition name and the category value, for
                    // example "KAMOKUBETSU__MEISAI_TN__2". The EX checks below pass this name to
                    // GetColumnHeaderInfo.
                    col.Name = "KAMOKUBETSU__" + userCol.Detail.Name + "__" + udtHanyo.HANYO_MEISHO_KBN.ToString();

                    // 略称を付けるべきではないものは除外する
                    if (userCol.Detail.Name == "BUI_NM" || userCol.Detail.Name == "MEISAI_NM" || userCol.Detail.Name == "TEKIYO_NM" || userCol.Detail.Name == "MEISAI_COMMENT" || userCol.Detail.Name == "MEISAI_COMMENT_2")
                    {
                        // Shared text columns show only the header text, since they exist once for
                        // category 0 and are not tied to one category's label.
                        col.Header = userCol.ColName;
                    }
                    else
                    {
                        // Per-category columns get the building setting's display label as a
                        // prefix, so a label "X" and header "Y" give "XY".
                        col.Header = string.Format("{0}{1}", bukenSetei.HYOJIYO_RETSU_MEISHO, userCol.ColName);
                    }


                    // info supplies the IME mode, length, value range, nullability and width used
                    // in the steps below.
                    DObjMitsumoriColumnInf info = Panel.ColumnInf[userCol.Detail.Name];

                    // データバインドの設定
                    string path = string.Format(userCol.Detail.Path, udtHanyo.HANYO_MEISHO_KBN);
                    // Formatting the template with the category value picks that category's
                    // element, turning "...[{0}].AFTER_MEISAI_NM" into "...[2].AFTER_MEISAI_NM"
                    // for category 2.
                    Binding binding = new Binding() { Path = new PropertyPath(path) };
                    col.DataField = new BindingDataField() { Binding = binding };

                    // Each definition gets its own editor. Comment, unit and remarks text is
                    // limited in bytes; the name texts are multiline and unlimited; the quantity,
                    // unit price and amount columns are numeric.
                    switch (userCol.Detail.Name)
                    {
                        case "MEISAI_COMMENT":
                            TextCellType txt1 = new TextCellType();
                            txt1 = new TextCellType();
                            txt1.ImeConversionMode = (ImeConversionModeValues)info.ImeMode;
                            txt1.ImeState = System.Windows.Input.InputMethodState.On;
                            txt1.IsInputMethodEnabled = true;
                            // Because of the unit set below, this limit counts bytes rather than
                            // characters, so full-width input fills it sooner than single-byte
                            // input.
                            txt1.MaxLength = (int)info.MaxLength;
                            // バイト数で制限する
                            txt1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                            col.CellType = txt1;
                            break;
                        case "MEISAI_COMMENT_2":
                            TextCellType txt1_2 = new TextCellType();
                            txt1_2 = new TextCellType();
                            txt1_2.ImeConversionMode = (ImeConversionModeValues)info.ImeMode;
                            txt1_2.ImeState = System.Windows.Input.InputMethodState.On;
                            txt1_2.IsInputMethodEnabled = true;
                            txt1_2.MaxLength = (int)info.MaxLength;
                            // バイト数で制限する
                            txt1_2.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                            col.CellType = txt1_2;
                            break;

                        case "BUI_NM":
                        case "MEISAI_NM":
                        case "TEKIYO_NM":
                            TextCellType txt2 = new TextCellType();
                            txt2.ImeConversionMode = (ImeConversionModeValues)info.ImeMode;
                            txt2.ImeState = System.Windows.Input.InputMethodState.On;
                            txt2.IsInputMethodEnabled = true;
                            // Return is accepted and lines wrap, and the length is set to
                            // int.MaxValue, so these columns ignore info.MaxLength.
                            txt2.AcceptsReturn = true;
                            txt2.Multiline = true;
                            txt2.MaxLength = int.MaxValue;
                            col.CellType = txt2;
                            break;

                        case "TANI_NM":
                            TextCellType txt3 = new TextCellType();
                            txt3 = new TextCellType();
                            txt3.ImeConversionMode = (ImeConversionModeValues)info.ImeMode;
                            txt3.ImeState = System.Windows.Input.InputMethodState.On;
                            txt3.IsInputMethodEnabled = true;
                            txt3.MaxLength = (int)info.MaxLength;
                            // バイト数で制限する
                            txt3.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                            col.CellType = txt3;
                            break;

                        case "MEISAI_SU":
                        case "MEISAI_TN":
                        case "MEISAI_KG":
                            // The numeric editor takes its range from info, has no spin buttons,
                            // and allows clearing to null only when info.Nullable is true.
                            NumberCellType num = new NumberCellType();
                            num.MaxValue = (decimal)info.MaxValue;
                            num.MinValue = (decimal)info.MinValue;
                            num.SpinButtonVisibility = CellButtonVisibility.Never;
                            num.AllowSpin = false;
                            num.AllowDeleteToNull = (bool)info.Nullable;
                            // The same NUM_FORMAT drives both editing and display, so a value
                            // looks the same in both modes.
                            num.FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(NUM_FORMAT);
                            num.DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(NUM_FORMAT);

                            col.CellType = num;
                            break;

                        case "MEISAI_BIKO":
                            TextCellType txt4 = new TextCellType();
                            txt4 = new TextCellType();
                            txt4.ImeConversionMode = (ImeConversionModeValues)info.ImeMode;
                            txt4.ImeState = System.Windows.Input.InputMethodState.On;
                            txt4.IsInputMethodEnabled = true;
                            txt4.MaxLength = (int)info.MaxLength;
                            // バイト数で制限する
                            txt4.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                            col.CellType = txt4;
                            break;
                    }

                    // Base lock rule: a read-only estimate, or IsKamokuHaitaOn being false, locks
                    // every column; otherwise CanInputColumn decides per definition name.
                    if (Panel.IsReadOnly || !Panel.IsKamokuHaitaOn)
                    {
                        // 見積が参照専用、もしくは費目配置未入力時はセルを編集不可にする
                        col.Locked = true;
                    }
                    else
                    {
                        // 列の入力可否に応じてロックする
                        col.Locked = !Panel.CanInputColumn(userCol.Detail.Name);
                    }

                    // These overrides run after the base rule. Quantity and amount are always
                    // locked. Remarks follows only the read-only and IsKamokuHaitaOn state and
                    // ignores CanInputColumn.
                    switch (userCol.Detail.Name)
                    {
                        case "TANI_NM":
                            col.HorizontalAlignment = CellHorizontalAlignment.Left;
                            break;
                        case "MEISAI_SU":
                            col.Locked = true;
                            break;
                        case "MEISAI_KG":
                            col.Locked = true;
                            break;
                        case "MEISAI_BIKO":
                            // The remarks column is editable whenever the estimate is editable.
                            col.Locked = Panel.IsReadOnly || !Panel.IsKamokuHaitaOn;
                            break;

                    }

                    // Under the ESCON5_EX option this check runs after all the others and only
                    // ever sets Locked to true. It can lock remarks and unit price even when the
                    // rules above left them editable.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCON5_EX)
                    {
                        // EXの場合は、摘要・明細以外で明細元区分が0の列をロックする
                        var name = userCol.Detail.Name;
                        switch (name)
                        {
                            case "BUI_NM":
                            case "MEISAI_NM":
                            case "TEKIYO_NM":
                                // 摘要・明細では、何もしない
                                break;
                            default:
                                DObjMitsumoriColumnHeader headerInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                                // Only a MototeiKbn equal to 0 locks the column; any other value,
                                // or null, leaves the earlier lock state unchanged.
                                if (headerInfo.MototeiKbn == 0)
                                {
                                    col.Locked = true;
                                }
                                break;
                        }
                    }

                    // Width is decided separately from locking. Under EX, some per-category
                    // numeric and unit columns are given zero width to hide them, while other
                    // columns use info.Width.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCON5_EX)
                    {
                        // EXの場合は、明細元区分が0または1の数量・単価・金額・単位列の幅をゼロにする
                        string name = userCol.Detail.Name;

                        switch (name)
                        {
                            case "MEISAI_SU":
                            case "MEISAI_TN":
                            case "MEISAI_KG":
                            case "TANI_NM":
                                int? mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn;
                                // A null MototeiKbn matches neither 0 nor 1, so that column falls
                                // through to info.Width.
                                if (mototeiKbn == 0 || mototeiKbn == 1)
                                {
                                    // Zero width hides the column but leaves it in place, so later
                                    // column indexes do not shift.
                                    col.Width = 0;
                                }
                                else
                                {
                                    col.Width = (double)info.Width;
                                }
                                break;
                            default:
                                col.Width = (double)info.Width;
                                break;
                        }
                    }
                    else
                    {
                        col.Width = (double)info.Width;
                    }

                    // Only reached for columns not skipped by the continue above.
                    ++colIdx;
                }
            }
        }

        /// <summary>
        /// 明細列一覧を生成する
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DObjMitsumoriDefineViewInf> makeMeisaiColumnList()
        {
            // 判定を簡潔にするため、常に作業用のインスタンスを生成しておく。
            // 以下に記述するプロパティ名の情報を取得するために、実体は必要ない。
            var udtKamoku = new UdtKamokubetsuMeisaiListRet();
            // Apart from the path templates, the only data these instances provide are the
            // property names taken from the lambdas.
            var vmView = new VmKamokubetsuMeisaiView();
            var vmSplit = new VmSplitValue();
            string name;
            string path;
            List<DObjMitsumoriDefineViewInf> retList = new List<DObjMitsumoriDefineViewInf>();

            // バインド用のパスは共通なので式を作っておく。
            string srcPath = CommonUtility.GetPropertyName(() => vmView.KamokubetsuMeisai) + "[{0}].";

            // 直入力_見積書摘要_変更後
            name = "MEISAI_COMMENT";
            // Each path is the list property, an index placeholder and one item property, and the
            // placeholder is filled per category in setMeisaiColumn.
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_MEISAI_COMMENT);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 直入力_見積書摘要2_変更後
            name = "MEISAI_COMMENT_2";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_MEISAI_COMMENT_2);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 摘要区分_変更後
            name = "BUI_NM";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_BUI_NM);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細名称_変更後
            name = "MEISAI_NM";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_MEISAI_NM);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細摘要_変更後
            name = "TEKIYO_NM";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_TEKIYO_NM);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細数量
            name = "MEISAI_SU";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.MEISAI_SU);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 単位_変更後
            name = "TANI_NM";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_TANI_NM);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細単価_変更後
            name = "MEISAI_TN";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_MEISAI_TN);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細金額
            name = "MEISAI_KG";
            // The doubled braces survive this format as a literal "{0}". The amount path becomes
            // list name "[{0}]." value name, and setMeisaiColumn later fills in the category value
            // there.
            path = string.Format(
                "{0}[{{0}}].{1}",
                CommonUtility.GetPropertyName(() => vmView.Kingaku),
                CommonUtility.GetPropertyName(() => vmSplit.DecimalValue));
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // 明細備考
            name = "MEISAI_BIKO";
            path = srcPath + CommonUtility.GetPropertyName(() => udtKamoku.AFTER_MEISAI_BIKO);
            retList.Add(new DObjMitsumoriDefineViewInf() { Name = name, Path = path });

            // The list order here is the column order within each category in the grid, since the
            // join in setMeisaiColumn keeps it.
            return retList;
        }

        #endregion

        #region MakeMeisaiView
        /// <summary>
        /// 画面表示用データ生成
        /// </summary>
        /// <returns></returns>
        public ObservableCollection<VmMeisaiView> MakeMeisaiView()
        {
            List<VmMeisaiView> list = new List<VmMeisaiView>();
            VmMeisaiView view = null;
            // One view model is created per detail row, and each keeps a reference to its source
            // row object.
            foreach (UdtIOMeisaiInf row in MeisaiData.MeisaiList)
            {
                view = new VmMeisaiView();
                view.MeisaiKihon = row;
                list.Add(view);
            }

            // Returns the rows in MeisaiList order; an empty MeisaiList gives an empty collection.
            return new ObservableCollection<VmMeisaiView>(list);
        }

        #endregion

        #endregion
    }
}
