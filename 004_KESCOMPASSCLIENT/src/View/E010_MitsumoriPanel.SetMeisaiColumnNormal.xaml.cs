/*
 * Rebuilds the spread grid's column set from the configured column pattern. It first resets the
 * grid, the calculation column map and the calculation targets. It then joins the pattern details
 * with the column definitions, keeps visible entries for screen mode 1 in display order, and
 * creates one grid column per entry. Each column gets a binding path derived from COL_1_ID, which
 * custom-input fields may override, plus a cell type, a converter, and lock rules applied in a
 * fixed order where later rules win. After the loop it rebuilds the calculation targets and the
 * remark-column code list from the finished column names.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_CLIENT.Common.Converter;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 通常明細列セットの設定を行います。
        /// </summary>
        private void setMeisaiColumnNormal()
        {
            DataControl.RefreshColumnPattern();
            // The item source is detached before rows and columns are cleared, so the grid does
            // not try to bind old rows to a column set that is being rebuilt.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.Columns.Clear();
            spread.ColumnDragMode = DragMode.Disabled;
            ViewModel.AtTwoRecEnabled = false;
            Win.ChangeMoveaCoursor((E010_MitsumoriCommon.MOVE_CURSOR_KBN)ViewModel.CursorMoveKbn);
            // Both calculation collections are emptied here because the loop refills KeisanColList
            // and resetKeisanTarget rebuilds the targets from it at the end; otherwise entries
            // from the previous pattern would remain.
            DataControl.KeisanColList.Clear();
            MitsumoriCalc.KeisanTarget.Clear();

            // Each pattern detail is paired with every ColumnInf entry whose ColumnName equals its
            // COL_2_ID. A detail with no matching definition is dropped, and one with two matching
            // definitions yields two columns. Only entries with GAMEN_MODE_KBN 1 that are not
            // hidden are kept, sorted by DISP_NO, and the list index becomes the grid column index
            // i.
            List<cps<UdtIOColumnPatternDetail, DObjMitsumoriColumnInf>> colList =
                ColPatternDetailList
                .SelectMany(a => ColumnInf.Where(c => c.Value.ColumnName == a.COL_2_ID), (A, B) => new { A, B }).Where(a => a.A.GAMEN_MODE_KBN == 1 && a.A.COL_HIDDEN_FLG == false)
                .OrderBy(a => a.A.DISP_NO)
                .Select(a => new cps<UdtIOColumnPatternDetail, DObjMitsumoriColumnInf>(a.A, a.B.Value))
                .ToList();
            // With no usable columns the grid is left empty. The method returns before
            // resetKeisanTarget and before BikoMototeiList is reassigned, so the targets stay
            // cleared and BikoMototeiList keeps its earlier value.
            if (colList.Count() == 0)
            {
                return;
            }
            // All columns are created in one call so the loop can address them by index. Because
            // entries are never removed, column i always corresponds to colList[i].
            spread.Columns.Add(colList.Count());
            spread.ColumnHeader.RowCount = 1;
            spread.ColumnHeader.Rows[0].Height = 30;
            string ColName = string.Empty;
            string Prefix = string.Empty;
            string defColID = string.Empty;
            // These instances are only used as targets for the GetPropertyName lambdas, so binding
            // paths are built from property names rather than typed strings.
            VmMeisaiView meiView = new VmMeisaiView();
            UdtIOMeisaiDetail udtDet = new UdtIOMeisaiDetail();
            UdtIOMeisaiTekiyo udtTek = new UdtIOMeisaiTekiyo();
            VmCustomInputMeisai vmInput = new VmCustomInputMeisai();
            VmSplitValue vmVal = new VmSplitValue();
            string strValSplit = CommonUtility.GetPropertyName(() => vmVal.SplitValue);
            int? cellType = null;
            TextCellType textCell = null;
            // One instance of each converter is shared by every column binding that needs it.
            IntToDecConverter intToDecConverter = new IntToDecConverter();
            PercentConverter percentConverter = new PercentConverter();
            NullToBoolConverter nullToBoolConverter = new NullToBoolConverter();
            DecimalToBoolConverter decimalToBoolConverter = new DecimalToBoolConverter();
            for (int i = 0; i < colList.Count(); i++)
            {
                cps<UdtIOColumnPatternDetail, DObjMitsumoriColumnInf> data = colList.ElementAt(i);
                // cellType starts from the column definition, but the calculation branches below
                // may replace it with 4 so the percent converter is chosen.
                cellType = data.Define.CellType;
                // The composed name identifies the column. It is later parsed back by
                // GetColumnHeaderInfo to build BikoMototeiList.
                ColName = E010_MitsumoriCommon.MakeColumnName(data.Detail.COL_1_ID, data.Detail.COL_2_ID, data.Detail.COL_3_ID);
                // kp is only set in the UdtIOMeisaiInf branch, for a calculation column with a
                // known pattern. For every other column it stays null, so the KEISAN_ formatting
                // below is skipped.
                UdtMstKeisanPattern kp = null;
                switch (data.Detail.COL_1_ID)
                {
                    case "UdtIOMeisaiInf":
                        // Calculation columns bind directly to the COL_2_ID property of the row
                        // item, with no prefix. When their pattern number is registered, the
                        // pattern is also recorded in KeisanColList under the column id.
                        if (regKeisan.IsMatch(data.Detail.COL_2_ID))
                        {
                            defColID = data.Detail.COL_2_ID;
                            if (data.Detail.KEISAN_PATTERN_NO != null && DataControl.KeisanPattern.ContainsKey(data.Detail.KEISAN_PATTERN_NO ?? 0))
                            {
                                kp = DataControl.KeisanPattern[data.Detail.KEISAN_PATTERN_NO ?? 0];
                                DataControl.KeisanColList.Add(data.Detail.COL_2_ID, kp);
                            }
                        }
                        else
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiKihon);
                            // Other base columns bind through the MeisaiKihon object, e.g.
                            // COL_2_ID ABC becomes MeisaiKihon.ABC.
                            defColID = string.Format("{0}.{1}", Prefix, data.Detail.COL_2_ID);
                        }
                        break;
                    case "UdtIOMeisaiDetail":
                        // In view type 2, the name and remark fields bind to the SplitValue of an
                        // indexed entry instead of the raw field, e.g. COL_3_ID 1 gives
                        // MeisaiName[1].SplitValue.
                        if (ViewModel.ViewType == 2 && data.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtDet.MEISAI_NM))
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiName);
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, strValSplit);
                        }
                        else if (ViewModel.ViewType == 2 && data.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtDet.MEISAI_BIKO))
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiBiko);
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, strValSplit);
                        }
                        else
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiDetail);
                            // Other detail fields are indexed by COL_3_ID, so COL_3_ID 2 with
                            // COL_2_ID ABC gives MeisaiDetail[2].ABC.
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, data.Detail.COL_2_ID);
                        }
                        break;
                    case "UdtIOMeisaiTekiyo":
                        // The split-value binding for the summary name applies only in view type
                        // 0; other view types bind the plain indexed field.
                        if (ViewModel.ViewType == 0 && data.Detail.COL_2_ID == CommonUtility.GetPropertyName(() => udtTek.TEKIYO_NM))
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.Tekiyo);
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, strValSplit);
                        }
                        else
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiTekiyo);
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, data.Detail.COL_2_ID);
                        }
                        break;
                    case "UdtIOMeisaiDALRIVOBiko":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.MeisaiDALRIVOBiko);
                        defColID = string.Format("{0}.{1}", Prefix, data.Detail.COL_2_ID);
                        break;
                    // A column from an unrecognised first ID is locked and skipped. It gets no
                    // header, name, binding, header colour or tab index.
                    default:
                        spread.Columns[i].Locked = true;
                        continue;
                }

                spread.Columns[i].Header = makeHeaderValue(data.Detail);
                spread.Columns[i].Name = ColName;

                #region カスタム入力明細の場合は対応させたコントロールを設定する

                // This second switch can replace the path built above. Custom-input fields bind to
                // the CustomInput list, indexed by COL_3_ID, or to the single CustomInputInf
                // object, and use plain text cells with the IME off. The text cells are
                // right-aligned where they hold numbers.
                switch (data.Detail.COL_2_ID)
                {
                    case "BESHI_BUNBO_TANI_SU":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                        defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.BunboTaniSu));

                        // Format is set to null so the text cell shows the bound value without a
                        // display format.
                        textCell = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "SEKEI_SU":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInputInf);
                        defColID = string.Format("{0}.{1}", Prefix, CommonUtility.GetPropertyName(() => vmInput.SekeiSuryo));

                        textCell = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "MEISAI_SU":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                        defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.Suryo));

                        textCell = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "MEISAI_TN":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                        defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.Tanka));

                        textCell = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "SEKEI_SU_KEISANSHIKI":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInputInf);
                        defColID = string.Format("{0}.{1}", Prefix, CommonUtility.GetPropertyName(() => vmInput.SekeiSuryoKeisanshiki));

                        textCell = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        break;

                    case "MEISAI_SU_KEISANSHIKI":
                    case "MEISAI_TN_KEISANSHIKI":
                        string propName = string.Empty;
                        switch (data.Detail.COL_2_ID)
                        {
                            case "MEISAI_SU_KEISANSHIKI":
                                propName = CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki);
                                break;

                            case "MEISAI_TN_KEISANSHIKI":
                                propName = CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki);
                                break;
                        }
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                        defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, propName);

                        textCell = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        break;

                    // Both attribute columns bind to the same unindexed property, regardless of
                    // which of the two ids was configured.
                    case "MEISAI_ZOKUSEI_KBN":
                    case "MEISAI_ZOKUSEI_KBN_NM":
                        defColID = CommonUtility.GetPropertyName(() => meiView.MeisaiZokuseiKeiKbnNm);
                        spread.Columns[i].CellType = createCellType(data.Define);
                        break;

                    case "MEISAI_COMMENT":
                        // The comment path is replaced only in view types 2 and 3; in other view
                        // types the path from the first switch is kept.
                        if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
                        {
                            defColID = CommonUtility.GetPropertyName(() => meiView.MeisaiComment);
                        }
                        spread.Columns[i].CellType = createCellType(data.Define);
                        break;
                    case "MEISAI_COMMENT_2":
                        if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
                        {
                            defColID = CommonUtility.GetPropertyName(() => meiView.MeisaiComment2);
                        }
                        spread.Columns[i].CellType = createCellType(data.Define);
                        break;

                    case "SEKISAN_BIKO":
                        if (ViewModel.ViewType == 2 || ViewModel.ViewType == 3)
                        {
                            defColID = CommonUtility.GetPropertyName(() => meiView.MeisaiSekisanBiko);
                        }
                        spread.Columns[i].CellType = createCellType(data.Define);
                        break;

                    case "BUGAKARI":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                        defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.Bugakari));

                        textCell = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "TEIKA_KG":
                        Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInputInf);
                        defColID = string.Format("{0}.{1}", Prefix, CommonUtility.GetPropertyName(() => vmInput.Teika));

                        textCell = new TextCellType() { Format = null, ImeState = System.Windows.Input.InputMethodState.Off };
                        spread.Columns[i].CellType = textCell;
                        spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                        break;

                    case "SATEI_TN":
                        // Only the base SATEI_TN column (COL_3_ID 0) becomes a custom-input text
                        // cell. The break inside the if leaves the switch, while other COL_3_ID
                        // values continue to the same handling as the default case.
                        if (data.Detail.COL_3_ID == 0)
                        {
                            Prefix = CommonUtility.GetPropertyName(() => meiView.CustomInput);
                            defColID = string.Format("{0}[{1}].{2}", Prefix, data.Detail.COL_3_ID, CommonUtility.GetPropertyName(() => vmInput.KijunTanka));

                            textCell = new TextCellType() { ImeState = System.Windows.Input.InputMethodState.Off };
                            spread.Columns[i].CellType = textCell;
                            spread.Columns[i].HorizontalAlignment = CellHorizontalAlignment.Right;
                            break;
                        }

                        spread.Columns[i].CellType = createCellType(data.Define);
                        // The cast requires createCellType to have produced a NumberCellType for
                        // this definition. A pattern with KEKKA_HYOJI_KBN 3 switches the binding
                        // to the percent converter through cellType 4.
                        if (data.Detail.COL_2_ID.StartsWith("KEISAN_") && kp != null)
                        {
                            setFormatByKeisan(kp, (NumberCellType)spread.Columns[i].CellType);
                            if (kp.KEKKA_HYOJI_KBN == 3)
                            {
                                cellType = 4;
                            }
                        }
                        spread.Columns[i].HorizontalAlignment = getCellHorizon(data.Define);
                        break;
                    default:
                        spread.Columns[i].CellType = createCellType(data.Define);
                        if (data.Detail.COL_2_ID.StartsWith("KEISAN_") && kp != null)
                        {
                            setFormatByKeisan(kp, (NumberCellType)spread.Columns[i].CellType);
                            if (kp.KEKKA_HYOJI_KBN == 3)
                            {
                                cellType = 4;
                            }
                        }
                        spread.Columns[i].HorizontalAlignment = getCellHorizon(data.Define);
                        break;
                }
                #endregion

                Binding myCellBinding = new Binding();
                myCellBinding.Path = new PropertyPath(defColID);
                // Converter choice by cellType: 3 uses the int-to-decimal converter with parameter
                // true, 4 the percent converter, and 5 the null-to-bool converter. A null cellType
                // or any other value leaves the binding without a converter.
                switch (cellType)
                {
                    case 3:
                        myCellBinding.Converter = intToDecConverter;
                        myCellBinding.ConverterParameter = true;
                        break;

                    case 4:
                        myCellBinding.Converter = percentConverter;
                        break;

                    case 5:
                        myCellBinding.Converter = nullToBoolConverter;
                        // The null-to-bool parameter is true only for the IKATSUNEBIKIWARIHURI_FLG
                        // column under option code 12; every other flag column gets false.
                        if ((int)App.Current.OptionCode == 12
                            && data.Detail.COL_2_ID == "IKATSUNEBIKIWARIHURI_FLG")
                        {
                            myCellBinding.ConverterParameter = true;
                        }
                        else
                        {
                            myCellBinding.ConverterParameter = false;
                        }
                        break;
                }

                // In view types 0 and 1, these text columns replace any converter chosen above
                // with the line-break converter. A ConverterParameter already set is left in
                // place.
                if (ViewModel.ViewType == 0 ||
                    ViewModel.ViewType == 1)
                {
                    switch (data.Detail.COL_2_ID)
                    {
                        case "MEISAI_BIKO":
                        case "MEISAI_NM":
                        case "MEISAI_COMMENT":
                        case "MEISAI_COMMENT_2":
                            myCellBinding.Converter = new ChangeLFtoCRLFConverter();
                            break;
                    }
                }
                // Once assigned here, this Binding is the same object that the SUCHI_2 branch
                // below still changes.
                spread.Columns[i].DataField = new BindingDataField() { Binding = myCellBinding };
                SetCoulumnWidth(spread.Columns[i]);

                // Lock state is applied in layers, and each later rule overwrites the earlier one:
                // the base rule, then COL_3_ID 90 to 93, then per-field rules, then option-code
                // rules. For example, under option code 2 a SATEI_TN column with COL_3_ID 0 is
                // first unlocked and then locked again.
                spread.Columns[i].Locked = IsColumnLock(data.Detail.COL_2_ID);
                switch (data.Detail.COL_3_ID)
                {
                    case 90:
                    case 91:
                    case 92:
                    case 93:
                        // Columns with COL_3_ID 90, 91, 92 or 93 take their lock state from
                        // IsColumnLock_GAIBU, replacing the base result.
                        spread.Columns[i].Locked = IsColumnLock_GAIBU(false);
                        break;
                    default:
                        break;
                }

                switch (data.Detail.COL_2_ID)
                {
                    case "MEISAI_TN_SHOSU_KETA":
                        // The unit-price decimal digits column is editable only while
                        // CanInputTankaDegit is true.
                        spread.Columns[i].Locked = !CanInputTankaDegit;
                        break;
                    case "SUCHI_2":
                        // In system type 0, SUCHI_2 is shown through the decimal-to-bool converter
                        // with parameter 1m.
                        if (SystemType == 0)
                        {
                            myCellBinding.Converter = decimalToBoolConverter;
                            myCellBinding.ConverterParameter = 1m;
                        }
                        break;
                    case "SATEI_TN":
                        // This unlocks SATEI_TN only for the base column (COL_3_ID 0).
                        if (data.Detail.COL_3_ID == 0)
                        {
                            spread.Columns[i].Locked = false;
                        }
                        break;

                    case "MEISAI_TN":
                        if (data.Detail.COL_3_ID == 0)
                        {
                            // The base unit-price column is locked only when COL_3_ID is 0, system
                            // type is 1 and option code is 1 all hold together.
                            if (SystemType == 1)
                            {
                                if ((int)App.Current.OptionCode == 1)
                                {
                                    spread.Columns[i].Locked = true;
                                }
                            }
                        }
                        break;
                }

                switch ((int)App.Current.OptionCode)
                {
                    case 2:
                        if (data.Detail.COL_3_ID == 0)
                        {
                            spread.Columns[i].Locked = true;
                        }
                        break;

                    case 26:
                        // BukenInf must contain at least one entry here, because First throws on
                        // an empty sequence. A new helper is created for each column that reaches
                        // this branch.
                        var dalrivo = new DALRIVO_common();

                        if (dalrivo.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                        {
                            if (data.Detail.COL_3_ID == 0)
                            {
                                spread.Columns[i].Locked = true;
                            }
                        }
                        break;
                }

                #region 備考欄設定による見出し色を付与

                // Header colouring applies only when a setting exists for the column's COL_3_ID.
                // The branches before the final else list the field and option combinations that
                // must keep the default header.
                if (BukenSeteiDetailDic.ContainsKey(data.Detail.COL_3_ID))
                {
                    int? backClr = BukenSeteiDetailDic[data.Detail.COL_3_ID].GAMEN_BACK_COLOR;
                    string dispCellName = BukenSeteiDetailDic[data.Detail.COL_3_ID].HYOJIYO_RETSU_MEISHO;

                    // Under option code 6 this comparison reads key 0, and under option code 12 it
                    // reads keys 0 through 9, so those settings must exist in BukenSeteiDetailDic
                    // or the lookup throws.
                    if ((data.Detail.COL_2_ID == "SATEI_TN" || data.Detail.COL_2_ID == "BUGAKARI" || data.Detail.COL_2_ID == "KOSU_SHUBETSU_CD" || data.Detail.COL_2_ID == "TEIKA_RT") &&
                        data.Detail.COL_3_ID == 0)
                    {
                        // 採用単価、歩掛、工種区分、定価率は備考１を参照しない
                    }
                    else if ((data.Detail.COL_2_ID == "BUGAKARI" || data.Detail.COL_2_ID == "KOSU_SHUBETSU_CD") &&
                             isMotoNetToYobi(data.Detail.COL_3_ID))
                    {
                        // 予備項A、予備項Bは備考1を参照しない
                    }
                    else if ((int)App.Current.OptionCode == 6
                             && dispCellName == BukenSeteiDetailDic[0].HYOJIYO_RETSU_MEISHO
                             && (data.Detail.COL_2_ID == "MEISAI_NM" || data.Detail.COL_2_ID == "TEKIYO_NM"))
                    {
                        // 【N】工事情報名、適用情報名は備考３を参照しない
                    }
                    else if ((int)App.Current.OptionCode == 12
                                && (dispCellName == BukenSeteiDetailDic[0].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[2].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[3].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[4].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[5].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[6].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[7].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[8].HYOJIYO_RETSU_MEISHO
                                    || dispCellName == BukenSeteiDetailDic[9].HYOJIYO_RETSU_MEISHO)
                            && (data.Detail.COL_2_ID == "MEISAI_NM" || data.Detail.COL_2_ID == "TEKIYO_NM"))
                    {
                        // 【S】XXXX情報名は備考1～10を参照しない
                    }
                    else
                    {
                        // A null colour leaves the header at its default background; otherwise the
                        // stored integer is turned into a brush through Int2Color.
                        if (backClr != null)
                        {
                            spread.ColumnHeader[0, i].Background = new SolidColorBrush(CommonUtility.Int2Color(backClr.Value));
                        }
                    }
                }
                #endregion [備考欄設定による見出し色を付与]

                // A column without a cursor order gets tab index -1.
                spread.Columns[i].TabIndex = data.Detail.CURSOR_JUN_NO ?? -1;
            }
            // The calculation targets are rebuilt only after the loop, because they depend on the
            // complete KeisanColList gathered above.
            resetKeisanTarget();

            // This runs after the loop because it reads the final column names. Each remark
            // column's name is parsed back into its MototeiKbn, in grid column order.
            DataControl.BikoMototeiList = spread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO)).Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn).ToArray();
        }
    }
}
