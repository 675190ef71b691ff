/*
 * Builds the SpreadGrid cell type for each estimate-panel column from its column metadata, and
 * decides which columns are locked. createCellType switches on the numeric CellType code. Text
 * cells get their IME and byte-length rules from the metadata, ViewModel.ViewType and the
 * ViewModel.BukenSetei limits. Number and combo cells are built by separate helpers. Locking flows
 * from IsColumnLock, which checks CanEdit, the column's InputType and CanInputColumn, whose group
 * locks come from application settings. colLockRefresh applies this lock logic to every spread
 * column before calling TaniLock, and resetSpreadColum picks the column layout by DataKbn and
 * ViewType before rebuilding the context menu.
 */
#region システム
using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.ComponentModel;
using System.Windows.Threading;

using Microsoft.VisualBasic;
using WinForms = System.Windows.Forms;

#endregion
#region スプレッド
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
#endregion
#region 共通
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
#endregion

using K_ESCOMPASS_CLIENT.Model;

using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Markup;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 内訳板明細関連META
        /// <summary>
        /// セルタイプ作成
        /// </summary>
        /// <param name="colInf">カラム情報</param>
        private CellTypeBase createCellType(DObjMitsumoriColumnInf colInf)
        {
            #region フォーマット設定
            // Codes 1 (text), 5 (checkbox), 2 to 4 (number) and 8 (combo) get dedicated cell
            // types; any other code, including null, falls to a general cell.
            switch (colInf.CellType)
            {
                case 1:// 文字
                    var txtCell = new TextCellType();
                    txtCell.Format = colInf.Format;
                    // The limit is counted in bytes rather than characters, so multibyte text
                    // reaches it sooner; when MaxLength is null no limit is set here.
                    if (colInf.MaxLength != null)
                    {
                        txtCell.MaxLength = (int)colInf.MaxLength;
                        txtCell.MaxLengthUnit = LengthUnit.Byte;
                    }

                    // Lock state is read at creation time, so a cell type built while the column
                    // is locked keeps its IME off. IME settings apply only to an editable column
                    // that has either IME field in its metadata; every other text cell has the IME
                    // turned off.
                    if (!IsColumnLock(colInf.ColumnName) && (colInf.IsInputMethodEnabled != null || colInf.ImeMode != null))
                    {
                        // An explicit IsInputMethodEnabled takes priority, and ImeMode is
                        // consulted only when that flag is null; in that case the IME is forced on
                        // with the stored conversion mode.
                        if (colInf.IsInputMethodEnabled != null)
                        {
                            txtCell.IsInputMethodEnabled = (bool)colInf.IsInputMethodEnabled;
                        }
                        else
                        {
                            // The stored number is cast straight to ImeConversionModeValues, so it
                            // must hold a value of that enum.
                            var ImeMode = (ImeConversionModeValues)colInf.ImeMode;
                            txtCell.IsInputMethodEnabled = true;
                            txtCell.ImeConversionMode = ImeMode;
                            txtCell.ImeState = InputMethodState.On;
                        }
                    }
                    else
                    {
                        txtCell.ImeState = InputMethodState.Off;
                    }

                    // View types 0 and 1 return from inside this switch; every other value,
                    // including null, falls through to the name-based byte caps further down.
                    switch (ViewModel.ViewType)
                    {
                        case 0:
                            // In view type 0, these ten free-text columns become multiline, accept
                            // Enter and lift MaxLength to int.MaxValue, overriding any metadata
                            // limit set above; all other columns keep the metadata limit.
                            switch (colInf.ColumnName)
                            {
                                case "UCHIWAKE_NM":
                                case "UCHIWAKE_BIKO":
                                case "MEISAI_NM":
                                case "MEISAI_BIKO":
                                case "TEKIYO_NM":
                                case "UCHIWAKE_COMMENT":
                                case "UCHIWAKE_COMMENT_2":
                                case "MEISAI_COMMENT":
                                case "MEISAI_COMMENT_2":
                                case "SEKISAN_BIKO":
                                    txtCell.AcceptsReturn = true;
                                    txtCell.Multiline = true;
                                    txtCell.MaxLength = int.MaxValue;
                                    break;
                                default:
                                    break;
                            }
                            return txtCell;
                        case 1:
                            // View type 1 keeps the same multiline set except MEISAI_NM and
                            // TEKIYO_NM, which are instead capped by the byte counts held in
                            // BukenSetei.
                            switch (colInf.ColumnName)
                            {
                                case "UCHIWAKE_NM":
                                case "UCHIWAKE_BIKO":
                                case "MEISAI_BIKO":
                                case "UCHIWAKE_COMMENT":
                                case "UCHIWAKE_COMMENT_2":
                                case "MEISAI_COMMENT":
                                case "MEISAI_COMMENT_2":
                                case "SEKISAN_BIKO":
                                    txtCell.AcceptsReturn = true;
                                    txtCell.Multiline = true;
                                    txtCell.MaxLength = int.MaxValue;
                                    break;
                                case "MEISAI_NM":
                                    txtCell.MaxLength = (int)ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                                    txtCell.MaxLengthUnit = LengthUnit.Byte;
                                    break;
                                case "TEKIYO_NM":
                                    txtCell.MaxLength = (int)ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                                    txtCell.MaxLengthUnit = LengthUnit.Byte;
                                    break;
                                default:
                                    break;
                            }
                            return txtCell;
                    }
                    // For other view types, UCHIWAKE_NM also takes the MEISHO_MOJISU_KBN cap,
                    // whereas in view types 0 and 1 it is multiline. For example, if
                    // MEISHO_MOJISU_KBN is 40, a MEISAI_NM cell accepts at most 40 bytes here.
                    switch (colInf.ColumnName)
                    {
                        case "UCHIWAKE_NM":
                        case "MEISAI_NM":
                            txtCell.MaxLength = (int)ViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                            txtCell.MaxLengthUnit = LengthUnit.Byte;
                            break;
                        case "TEKIYO_NM":
                            txtCell.MaxLength = (int)ViewModel.BukenSetei.TEKIYO_MOJISU_KBN;
                            txtCell.MaxLengthUnit = LengthUnit.Byte;
                            break;
                        default:
                            break;
                    }
                    return txtCell;
                // The checkbox cell gets no format, length or IME settings from the metadata.
                case 5:// チェックボックス
                    var chkCell = new CheckBoxCellType();
                    return chkCell;
                // Codes 2, 3 and 4 share one builder, which treats code 4 differently only when a
                // Format is present.
                case 2: // 数値
                case 3:
                case 4:
                    var numCell = createNumberCell(colInf);
                    return numCell;
                case 8:// コンボセル
                    var comboCell = createComboCell(colInf);
                    return comboCell;
                // The general cell uses Format as its FormatString and keeps the IME off
                // regardless of lock state.
                default:
                    var defaultCell = new GeneralCellType();
                    defaultCell.FormatString = colInf.Format;
                    defaultCell.ImeState = InputMethodState.Off;
                    return defaultCell;
            }
            #endregion
        }

        /// <summary>
        /// Overwrites both the edit and display patterns of an existing number cell according to
        /// KEKKA_HYOJI_KBN and returns the same instance. KEKKA_HYOJI_KBN values other than 1, 2
        /// and 3 leave the cell unchanged.
        /// </summary>
        private CellTypeBase setFormatByKeisan(UdtMstKeisanPattern udtKeisan, NumberCellType numCell)
        {
            switch (udtKeisan.KEKKA_HYOJI_KBN)
            {
                // Case 1 uses no group separators in the integer part. Cases 2 and 3 share the
                // grouped edit pattern, and case 3 differs only in its display pattern, which adds
                // % characters, so the value is edited as a plain number.
                case 1:
                    numCell.FieldSet = new NumberFieldSet("###########0.####,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("###########0.####,,,-,");
                    break;
                case 2: //通貨
                    numCell.FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,,-,");
                    break;
                case 3: //%
                    numCell.FieldSet = new NumberFieldSet("###,###,###,##0.####,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.####,,%,-,%");
                    break;
            }

            return numCell;
        }

        /// <summary>
        /// 数値セル作成
        /// </summary>
        /// <param name="colInf"></param>
        /// <returns></returns>
        private NumberCellType createNumberCell(DObjMitsumoriColumnInf colInf)
        {
            // Range and null handling come straight from the metadata, and the explicit casts
            // require MaxValue, MinValue and Nullable to carry values. When Nullable is true,
            // AllowDeleteToNull lets the user clear the cell to null.
            var numCell = new NumberCellType();
            numCell.MaxValue = (decimal)colInf.MaxValue;
            numCell.MinValue = (decimal)colInf.MinValue;
            // The spin button is always shown, but AllowSpin is turned off below whenever a Format
            // is given.
            numCell.SpinButtonVisibility = CellButtonVisibility.Always;
            numCell.AllowDeleteToNull = (bool)colInf.Nullable;
            // When Format is null or empty, no field sets are assigned and spinning stays allowed.
            if (!string.IsNullOrEmpty(colInf.Format))
            {
                // For code 4, editing uses a fixed grouped pattern and Format controls only the
                // display. For codes 2 and 3, Format drives both editing and display.
                if (colInf.CellType == 4 && colInf.CellType != null)
                {
                    numCell.FieldSet = new NumberFieldSet("###,###,###,##0.##,,,-,");
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet(colInf.Format);
                }
                else
                {
                    numCell.FieldSet = new NumberFieldSet(colInf.Format);
                    numCell.DisplayFieldSet = new NumberDisplayFieldSet(colInf.Format);
                }
                numCell.AllowSpin = false;
            }
            return numCell;
        }

        /// <summary>
        /// コンボボックスセル作成
        /// </summary>
        /// <param name="colInf"></param>
        /// <returns></returns>
        private ComboBoxCellType createComboCell(DObjMitsumoriColumnInf colInf)
        {
            // Every combo shows its drop-down button but has AllowDropDownOpen false and the IME
            // disabled. Its items and paths depend on RifferTable.
            var combo = new ComboBoxCellType();

            combo.DropDownButtonVisibility = CellButtonVisibility.Always;
            combo.AllowDropDownOpen = false;
            combo.IsInputMethodEnabled = false;
            // Chooses the item list by the referenced master table name. A table name not listed
            // here leaves ItemsSource unset, so the combo has no items.
            switch (colInf.RifferTable)
            {
                case "MST_HANYO_MEISHO":
                    // CategoryNo 1 uses BukenInitData.HanyoNameList as it is. Other categories
                    // filter MitsumoriInitData.HanyoNameList by category number through
                    // HanyoNameUtility, which needs a non-null CategoryNo because of the int cast.
                    if (colInf.CategoryNo == 1)
                    {
                        combo.ItemsSource = (BukenInitData.HanyoNameList);
                    }
                    else
                    {
                        combo.ItemsSource = HanyoNameUtility.GetHanyoNameList(MitsumoriInitData.HanyoNameList, (int)colInf.CategoryNo, true);
                    }
                    // The instance exists only so the property names can be taken from lambdas
                    // instead of string literals. ContentPath supplies the shown text and
                    // SelectedValuePath the stored value; the same pattern repeats for each table
                    // below.
                    var udtHanyo = new UdtHanyoNameRet();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyo.HANYO_MEISHO_KBN);
                    break;
                case "MST_MEISHO_BUNRUI":
                    combo.ItemsSource = MitsumoriInitData.MeishoBunruiList;
                    var udtMeisho = new UdtMstMeishoBunrui();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtMeisho.MEISHO_BUNRUI_CD);
                    break;
                case "MST_CHOTATSU_BUNRUI":
                    combo.ItemsSource = MitsumoriInitData.ChotatsuBunruiList;
                    var udtChotatsu = new UdtMstChotatsuBunrui();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtChotatsu.CHOTATSU_BUNRUI_CD);
                    break;
                // The YAKAN_KBN, TEI_KAKERITSU and HASU_KBN lists come from BukenInitData, while
                // the MEISHO_BUNRUI, CHOTATSU_BUNRUI and HANYO_SUCHI lists come from
                // MitsumoriInitData.
                case "MST_YAKAN_KBN":
                    combo.ItemsSource = BukenInitData.YakanKbnList;
                    var udtYakanKbnB = new UdtYakanKbnB();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtYakanKbnB.YAKAN_CD);
                    break;
                case "MST_TEI_KAKERITSU":
                    combo.ItemsSource = BukenInitData.TeiKakeritsuList;
                    var udtTeiKakeritsu = new UdtMstTeiKakeritsuB();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtTeiKakeritsu.TEI_KAKERITSU_CD);
                    break;
                case "MST_HANYO_SUCHI":
                    // Unlike HANYO_MEISHO, this list is always filtered by CategoryNo, with no
                    // special case for category 1.
                    combo.ItemsSource = HanyoSuchiUtility.GetHanyoSuchiList(MitsumoriInitData.HanyoSuchiList, (int)colInf.CategoryNo, true);
                    var udtHanyoSuchi = new UdtHanyoSuchiRet();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHanyoSuchi.HANYO_SUCHI_KBN);
                    break;
                case "MST_HASU_KBN":
                    combo.ItemsSource = BukenInitData.HasuKbnList;
                    var udtHasuKbn = new UdtMstHasuKbn();
                    combo.ContentPath = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_NM);
                    combo.SelectedValuePath = CommonUtility.GetPropertyName(() => udtHasuKbn.HASU_CHOSEI_CD);
                    break;
            }

            return combo;
        }

        /// <summary>
        /// 列のロック有無を返す
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public bool IsColumnLock(string colName)
        {
            // 編集権限をみる
            if (!CanEdit)
            {
                return true;
            }
            // Reached only when the user has edit rights. InputType 1 and 3 are editable unless
            // CanInputColumn refuses; InputType 2 and any other value, including null, lock the
            // column.
            var columnData = ColumnInf[colName];
            switch (columnData.InputType)
            {
                case 1:
                case 3:
                    // For example, a BUI_NM column with InputType 3 is locked when LOCK_BUI is set
                    // in the application settings, unless SystemType is 1.
                    if (!CanInputColumn(colName))
                    {
                        return true;
                    }
                    return false;
                case 2:// 編集不可
                default:
                    return true;
            }
        }

        /// <summary>
        /// Returns false, meaning unlocked, only when the user can edit and editFlg is true.
        /// colLockRefresh passes false, so it returns true there.
        /// </summary>
        public bool IsColumnLock_GAIBU(bool editFlg)
        {
            // 編集権限をみる
            if (!CanEdit)
            {
                return true;
            }
            if (!editFlg)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 列の入力可否を返す
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public bool CanInputColumn(string colName)
        {
            // SystemType 1 bypasses every settings-based lock and the CanInputTankaDegit check, so
            // every column is inputable in that mode.
            var type = SystemType;
            if (type == 1)
            {
                return true;
            }
            // Each group of related columns shares one application setting, and a true setting
            // makes the whole group non-inputable. Column names not listed here are always
            // inputable. For example, with LOCK_TANKA true, MEISAI_TN returns false.
            switch (colName)
            {
                case "BUI_CD":
                case "BUI_NM":
                    if (Properties.Settings.Default.LOCK_BUI)
                    {
                        return false;
                    }
                    break;
                case "UCHIWAKE_NM":
                case "MEISAI_NM":
                case "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN":
                case "MEISAI_NM_RENDO_MOTO_TEI_KBN":
                    if (Properties.Settings.Default.LOCK_MEISHO)
                    {
                        return false;
                    }
                    break;
                case "TEKIYO_NM":
                case "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TEKI_RENDO_MOTO_TEI_KBN":
                    if (Properties.Settings.Default.LOCK_TEKIYO)
                    {
                        return false;
                    }
                    break;
                case "UCHIWAKE_SU":
                case "UCHIWAKE_SU_KEISANSHIKI":
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN_NM":
                case "SEKEI_SU":
                case "SEKEI_SU_KEISANSHIKI":
                case "MEISAI_SU":
                case "MEISAI_SU_KEISANSHIKI":
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                case "MEISAI_SU_UCHI_KBN":
                case "MEISAI_SU_UCHI_KBN_NM":
                case "UCHIWAKE_SU_RT":
                case "MEISAI_SU_RT":
                    if (Properties.Settings.Default.LOCK_SURYO)
                    {
                        return false;
                    }
                    break;
                case "TANI_CD":
                case "TANI_NM":
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                    if (Properties.Settings.Default.LOCK_TANI)
                    {
                        return false;
                    }
                    break;
                case "UCHIWAKE_TN":
                case "UCHIWAKE_TN_KEISANSHIKI":
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                case "MEISAI_TN":
                case "MEISAI_TN_KEISANSHIKI":
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                case "BESHI_BUNBO_TANI_SU":
                case "UCHIWAKE_TN_RT":
                case "TNKA_KAKE_RT":
                    if (Properties.Settings.Default.LOCK_TANKA)
                    {
                        return false;
                    }
                    break;
                case "UCHIWAKE_BIKO":
                case "MEISAI_BIKO":
                case "SEKISAN_BIKO":
                    if (Properties.Settings.Default.LOCK_REMARKS)
                    {
                        return false;
                    }
                    break;
                // The unit-price decimal-digit columns depend on CanInputTankaDegit rather than on
                // a settings flag.
                case "UCHIWAKE_TN_SHOSU_KETA":
                case "MEISAI_TN_SHOSU_KETA":
                    if (!CanInputTankaDegit)
                    {
                        return false;
                    }
                    break;
            }
            return true;
        }

        /// <summary>
        /// 入力不可時に表示する項目名を返す
        /// </summary>
        /// <param name="colName"></param>
        /// <returns></returns>
        public string GetCanInputColumnName(string colName)
        {
            // Maps a column to the display label of its lock group, using the same groups as
            // CanInputColumn; when one switch gains or loses a column, the other needs the same
            // change. The decimal-digit columns and unlisted names return null.
            switch (colName)
            {
                case "BUI_CD":
                case "BUI_NM":
                    return Display.TXT_BUI;
                case "UCHIWAKE_NM":
                case "MEISAI_NM":
                case "UCHIWAKE_NM_RENDO_MOTO_TEI_KBN":
                case "MEISAI_NM_RENDO_MOTO_TEI_KBN":
                    return Display.TXT_MEISHO;
                case "TEKIYO_NM":
                case "UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TEKI_RENDO_MOTO_TEI_KBN":
                    return Display.TXT_TEKIYO;
                case "UCHIWAKE_SU":
                case "UCHIWAKE_SU_KEISANSHIKI":
                case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN":
                case "UCHIWAKE_SU_UCHI_KBN_NM":
                case "SEKEI_SU":
                case "SEKEI_SU_KEISANSHIKI":
                case "MEISAI_SU":
                case "MEISAI_SU_KEISANSHIKI":
                case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                case "MEISAI_SU_UCHI_KBN":
                case "MEISAI_SU_UCHI_KBN_NM":
                case "UCHIWAKE_SU_RT":
                case "MEISAI_SU_RT":
                    return Display.TXT_SURYO;
                case "TANI_CD":
                case "TANI_NM":
                case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                    return Display.TXT_TANI;
                case "UCHIWAKE_TN":
                case "UCHIWAKE_TN_KEISANSHIKI":
                case "UCHIWAKE_TN_RENDO_MOTO_TEI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN":
                case "UCHIWAKE_KIN_UCHI_KBN_NM":
                case "MEISAI_TN":
                case "MEISAI_TN_KEISANSHIKI":
                case "MEISAI_TN_RENDO_MOTO_TEI_KBN":
                case "MEISAI_KIN_UCHI_KBN":
                case "MEISAI_KIN_UCHI_KBN_NM":
                case "BESHI_BUNBO_TANI_SU":
                case "UCHIWAKE_TN_RT":
                case "TNKA_KAKE_RT":
                    return Display.TXT_TANKA;
                case "UCHIWAKE_BIKO":
                case "MEISAI_BIKO":
                case "SEKISAN_BIKO":
                    return Display.TXT_REMARKS;
                default:
                    return null;
            }
        }

        private void colLockRefresh()
        {            
            // For each spread column, the header name is resolved to ItemName and MototeiKbn. The
            // lock checks below run in sequence, and each later assignment overrides the earlier
            // one.
            foreach (var col in spread.Columns)
            {
                var colInfo = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                var colName = colInfo.ItemName;
                col.Locked = IsColumnLock(colName);
                //外部・内部集計は固定
                if (colInfo.MototeiKbn == 90 || colInfo.MototeiKbn == 91 || colInfo.MototeiKbn == 92 || colInfo.MototeiKbn == 93)
                {
                    // For MototeiKbn 90 to 93, IsColumnLock_GAIBU(false) always returns true, so
                    // these columns are locked whatever IsColumnLock decided.
                    col.Locked = IsColumnLock_GAIBU(false);
                }

                // In SystemType 1, where CanInputColumn lifts the settings locks, MEISAI_TN with
                // MototeiKbn 0 is still locked for one specific OptionCode.
                if (SystemType == 1)
                {
                    if (colInfo.MototeiKbn == 0 && colName == "MEISAI_TN" && ((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.jalrozo)
                    {
                        col.Locked = true;
                    }
                }
            }

            // TaniLock runs after the loop, so its changes are applied last and are not
            // overwritten by the per-column locks.
            TaniLock();
            
        }

        /// <summary>
        /// An explicit HorizontalAlignment of 0 to 4 takes priority. Otherwise checkbox cells are
        /// centred, text cells left-aligned and code 2 right-aligned. For example, a null alignment
        /// with CellType 2 gives Right. Codes 3, 4, 8 and others return null, so this method sets
        /// no alignment for them.
        /// </summary>
        private CellHorizontalAlignment? getCellHorizon(DObjMitsumoriColumnInf colInf)
        {
            switch (colInf.HorizontalAlignment)
            {
                case 0:
                    return CellHorizontalAlignment.Center;
                case 1:
                    return CellHorizontalAlignment.Distributed; //均等
                case 2:
                    return CellHorizontalAlignment.Left;
                case 3:
                    return CellHorizontalAlignment.Right;
                case 4:
                    return CellHorizontalAlignment.Justify; //両端
            }

            switch (colInf.CellType)
            {
                case 5: //チェックボックス
                    return CellHorizontalAlignment.Center;
                case 1: //文字
                    return CellHorizontalAlignment.Left;
                case 2: //数値
                    return CellHorizontalAlignment.Right;
            }
            return null;
        }

        private void resetSpreadColum()
        {
            // UCHIWAKE and MEISAI each use the fixed layout for ViewType 3 and the normal layout
            // otherwise. Any other DataKbn changes no columns but still runs the option check and
            // the context menu rebuild.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    if (ViewModel.ViewType == 3)
                    {
                        setUchiwakeColumnFix();
                    }
                    else
                    {
                        setUchiwakeColumnNormal();
                    }
                    // In GYOUSHABETSU mode the extra uchiwake columns are applied after the normal
                    // layout only, never on top of the fixed ViewType 3 layout.
                    if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                    {
                        if (ViewModel.ViewType != 3 || ViewModel.ViewType == null)
                        {
                            setUchiwakeColumnGyoushabetsu();
                        }
                    }
                    break;
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (ViewModel.ViewType == 3)
                    {
                        setMeisaiColumnFix();
                    }
                    else
                    {
                        setMeisaiColumnNormal();
                    }
                    break;
            }
            // For one specific OptionCode, Win.KyouryokuGyoushaOnOff runs after the layout has
            // been chosen.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia)
            {
                Win.KyouryokuGyoushaOnOff();
            }
            // The context menu is rebuilt last, after all column changes are in place.
            setSpreadContextMenu();
        }
        #endregion

    }
}
