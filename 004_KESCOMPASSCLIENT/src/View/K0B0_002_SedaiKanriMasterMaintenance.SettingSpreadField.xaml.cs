/*
 * Sets up two spread grids, a master list of generation-management records and a detail list under
 * it, and checks the records being edited. Each column is bound by property name to a record type
 * and given a header, width, cell editor and locked or hidden state; when App.Current.SystemType
 * is 1, both grids get two extra locked columns for the last updater and update time.
 * SearchMasterData passes whichever grid activeSpread selects to searchSpread. The private helpers
 * renumber display order and look for duplicate keys or names, returning the first duplicate found
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Shapes;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using GrapeCity.Windows.SpreadGrid.Editors;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 引数なしコンストラクタではデータの追加、
    /// 引数ありのコンストラクタでは指定したデータを参照する
    /// </summary>
    public partial class K0B0_002_SedaiKanriMasterMaintenance : K0B0_000_BaseB_MasterMaintenance
    {
        /// <summary>
        /// マスタデータ設定処理
        /// </summary>
        public override void settingSpreadField()
        {
            //戻り値用宣言
            UdtMstSedaiKanri udtSedaiKanri = new UdtMstSedaiKanri();
            // These record instances are only read inside the lambdas given to
            // CommonUtility.GetPropertyName, whose result becomes each binding path, so their
            // values never matter here.
            UdtMstSedaiKanriDetail udtSedaKanriDetail = new UdtMstSedaiKanriDetail();
            UdtHanyoNameRet hanyo = new UdtHanyoNameRet();
            //バインド用
            Binding bind;
            // The display and value paths taken from the general-name type are shared by the
            // estimate-type combo in the master grid and the master-type combo in the detail grid.
            string hanyoHonyNm = CommonUtility.GetPropertyName(() => hanyo.HANYO_NM);
            string hanyoMeishoKbn = CommonUtility.GetPropertyName(() => hanyo.HANYO_MEISHO_KBN);
            //セル設定用
            TextCellType textCell;
            // A single instance is reused by the update-date columns of both grids; with
            // AllowDropDownOpen off, its dropdown button shows only while editing and never opens.
            DateTimeCellType dateTime = new DateTimeCellType()
            {
                DisplayFieldSet = new DateDisplayFieldSet(Display.FMT_DATETIME_YMD_HMS),
                AllowDropDownOpen = false,
                DropDownButtonVisibility = CellButtonVisibility.OnEditing,
            };

            //マスタスプレッド列数設定(-6とは、糖上の新規列を除いた数)
            masterSpread.ColumnCount = this.COLUMN_COUNT_MASTER_SPREAD - 6;
            // The blocks below fill 7 master columns (3 visible, 4 hidden), or 9 when SystemType
            // is 1, so this increase must stay in step with the conditional block that fills the
            // two extra columns, or the column counter runs past the configured count.
            if (App.Current.SystemType == 1)
            {
                masterSpread.ColumnCount += 2;
            }

            //列番号
            int column = 0;

            #region 世代管理名
            // Columns are filled in order by the shared counter, which is incremented after each
            // block; moving a block changes every later column's index, hidden columns included.
            masterSpread.Columns[column].Header = MstDisplay.TXT_SEDAI_KANRI_NM + MstDisplay.TXT_REQUIRED_ITEM;
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.SEDAI_KANRI_NM)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            textCell = new TextCellType();
            // MaxLength is counted in bytes, not characters, so text with multi-byte characters
            // reaches the limit with fewer than 1024 characters.
            textCell.MaxLength = 1024;
            textCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
            masterSpread.Columns[column].CellType = textCell;
            masterSpread.Columns[column].Width = 120;
            column++;
            #endregion 世代管理名

            #region 拠点
            masterSpread.Columns[column].Header = MstDisplay.TXT_SHITEN;
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.SHITEN_CD)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            // The combo is kept in a field rather than a local, and no items source is assigned to
            // it here.
            shitenCellType = new ComboBoxCellType();
            // This instance only supplies the branch name and code property names, used as the
            // shown text and the stored value of each combo item.
            UdtReadShitenListRet shiten = new UdtReadShitenListRet();
            shitenCellType.ContentPath = CommonUtility.GetPropertyName(() => shiten.SHITEN_NM);
            shitenCellType.SelectedValuePath = CommonUtility.GetPropertyName(() => shiten.SHITEN_CD);
            // Only READ and REFERENCE modes stop the dropdown from opening; any other mode keeps
            // the combo's default behaviour.
            switch (this.myMode)
            {
                case WindowMode.READ:
                case WindowMode.REFERENCE:
                    shitenCellType.AllowDropDownOpen = false;
                    shitenCellType.DropDownButtonVisibility = CellButtonVisibility.OnEditing;
                    break;
            }
            masterSpread.Columns[column].CellType = shitenCellType;
            masterSpread.Columns[column].Width = 100;
            column++;
            #endregion 拠点

            #region 見積区分
            masterSpread.Columns[column].Header = MstDisplay.TXT_MITSUMORIKI_KBN;
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.MITSUMORIKI_KBN)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            // Shows the general-name text while storing the general-name code in MITSUMORIKI_KBN.
            mitsumorikiKbnCellType = new ComboBoxCellType();
            mitsumorikiKbnCellType.ContentPath = hanyoHonyNm;
            mitsumorikiKbnCellType.SelectedValuePath = hanyoMeishoKbn;
            // Same mode rule as the branch combo: it becomes non-openable only in READ and
            // REFERENCE.
            switch (this.myMode)
            {
                case WindowMode.READ:
                case WindowMode.REFERENCE:
                    mitsumorikiKbnCellType.AllowDropDownOpen = false;
                    mitsumorikiKbnCellType.DropDownButtonVisibility = CellButtonVisibility.OnEditing;
                    break;
            }
            masterSpread.Columns[column].CellType = mitsumorikiKbnCellType;
            masterSpread.Columns[column].Width = 100;
            column++;
            #endregion 見積区分

            #region システム区分
            // Both audit columns are locked in every mode; the updater column keeps the default
            // cell type and only the date column uses the shared date cell.
            if (App.Current.SystemType == 1)
            {
                masterSpread.Columns[column].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LAST_UPDATE_ID;
                bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.UPDATE_LOGIN_ID)) };
                masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
                masterSpread.Columns[column].Width = 100;
                masterSpread.Columns[column].Locked = true;
                column++;

                masterSpread.Columns[column].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LAST_UPDATE_DATE;
                bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.UPDATE_DT)) };
                masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
                masterSpread.Columns[column].CellType = dateTime;
                masterSpread.Columns[column].Width = 130;
                masterSpread.Columns[column].Locked = true;
                column++;
            }
            #endregion システム区分

            #region 非表示列

            #region 削除フラグ
            // The hidden columns keep DELETE_FLG, UPDATE_CD, SEDAI_KANRI_NO and DISP_NO bound to
            // each row without showing them, and they take the slots after the visible and audit
            // columns.
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.DELETE_FLG)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[column].IsVisible = false;
            column++;
            #endregion 削除フラグ

            #region 更新者
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.UPDATE_CD)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[column].IsVisible = false;
            column++;
            #endregion 更新者

            #region 世代管理番号
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.SEDAI_KANRI_NO)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[column].IsVisible = false;
            column++;
            #endregion 世代管理番号

            #region 表示順
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaiKanri.DISP_NO)) };
            masterSpread.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpread.Columns[column].IsVisible = false;
            column++;
            #endregion 表示順

            #endregion 非表示列

            //明細スプレッド列数設定(-6とは、糖上の新規列を除いた数)
            masterSpreadDetail.ColumnCount = this.COLUMN_COUNT_DETAIL_SPREAD - 6;
            // The detail blocks below fill 4 columns (2 visible, 2 hidden), or 6 when SystemType
            // is 1, so this count follows the same rule as the master grid.
            if (App.Current.SystemType == 1)
            {
                masterSpreadDetail.ColumnCount += 2;
            }

            //列番号
            column = 0;

            #region マスタ区分
            // Unlike the master grid's combos, this one is non-openable and locked in every window
            // mode, so the master type can't be changed from this grid.
            masterSpreadDetail.Columns[column].Header = MstDisplay.TXT_MASTER_KBN + MstDisplay.TXT_REQUIRED_ITEM;
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.MASTER_KBN)) };
            masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterKbnCellType = new ComboBoxCellType();
            masterKbnCellType.ContentPath = hanyoHonyNm;
            masterKbnCellType.SelectedValuePath = hanyoMeishoKbn;
            masterKbnCellType.AllowDropDownOpen = false;
            masterKbnCellType.DropDownButtonVisibility = CellButtonVisibility.OnEditing;
            masterSpreadDetail.Columns[column].CellType = masterKbnCellType;
            masterSpreadDetail.Columns[column].Width = 120;
            masterSpreadDetail.Columns[column].Locked = true;
            column++;
            #endregion マスタ区分

            #region 世代
            // SEDAI_NO gets no explicit cell type, so it uses the grid's default editor, and no
            // length limit is set here.
            masterSpreadDetail.Columns[column].Header = MstDisplay.TXT_SEDAI + MstDisplay.TXT_REQUIRED_ITEM;
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.SEDAI_NO)) };
            masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpreadDetail.Columns[column].Width = 120;
            column++;
            #endregion 世代

            #region システム区分
            if (App.Current.SystemType == 1)
            {
                masterSpreadDetail.Columns[column].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LAST_UPDATE_ID;
                // Same two locked audit columns as the master grid, bound to the detail record's
                // own update fields.
                bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.UPDATE_LOGIN_ID)) };
                masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
                masterSpreadDetail.Columns[column].Width = 100;
                masterSpreadDetail.Columns[column].Locked = true;
                column++;

                masterSpreadDetail.Columns[column].Header = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LAST_UPDATE_DATE;
                bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.UPDATE_DT)) };
                masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
                masterSpreadDetail.Columns[column].CellType = dateTime;
                masterSpreadDetail.Columns[column].Width = 130;
                masterSpreadDetail.Columns[column].Locked = true;
                column++;
            }
            #endregion システム区分

            #region 非表示列

            #region 世代管理番号
            // SEDAI_KANRI_NO stays hidden in the detail grid; it is one half of the key checked by
            // the detail primaryCheck overload.
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.SEDAI_KANRI_NO)) };
            masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpreadDetail.Columns[column].IsVisible = false;
            column++;
            #endregion 世代管理番号

            #region 更新者
            bind = new Binding() { Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => udtSedaKanriDetail.UPDATE_CD)) };
            masterSpreadDetail.Columns[column].DataField = new BindingDataField() { Binding = bind };
            masterSpreadDetail.Columns[column].IsVisible = false;
            column++;
            #endregion 更新者

            #endregion 非表示列
        }

        /// <summary>
        /// データ取得メソッド
        /// マスタ画面側からコールされる
        /// 変更点　SpreadDataを返していたのを、なくす
        /// </summary>
        public override void SearchMasterData()
        {
            // Any activeSpread value other than ICHIRAN or DETAIL leaves both grids untouched.
            switch (this.activeSpread)
            {
                case ActiveSpread.ICHIRAN:
                    this.searchSpread(this.masterSpread);
                    break;
                case ActiveSpread.DETAIL:
                    this.searchSpread(this.masterSpreadDetail);
                    break;
            }
        }


        /// <summary>
        /// シーケンス設定
        /// </summary>
        private void setDispNo()
        {
            // Numbers rows from 1 in list order, so three edited rows get DISP_NO 1, 2 and 3
            // whatever values they held before, and an empty list changes nothing.
            int? i = 1;
            foreach (var table in this.mstSedaiKanriEdit.MstSedaiKanriList)
            {
                table.DISP_NO = i;
                i = i + 1;
            }
        }

        /// <summary>
        /// 世代管理番号プライマリチェック
        /// 重複が無いか
        /// </summary>
        /// <param name="mstData"></param>
        /// <returns></returns>
        private int? primaryCheck(IEnumerable<UdtMstSedaiKanri> mstData)
        {
            // GroupBy keeps groups in the order their keys first appear, so the first number seen
            // to repeat is returned: for numbers 5, 7, 5, 7 the result is 5.
            var gr = mstData.GroupBy(item => item.SEDAI_KANRI_NO).Select(g => new { Key = g.Key, count = g.Count() });

            foreach (var line in gr)
            {
                if (line.count > 1)
                {
                    return line.Key;
                }
            }
            // Null means no number appears more than once, which is also the result for an empty
            // sequence.
            return null;
        }

        /// <summary>
        /// 世代管理名複チェック
        /// </summary>
        /// <param name="mstData"></param>
        /// <returns></returns>
        private string sedaiKanriNameCheck(IEnumerable<UdtMstSedaiKanri> mstData)
        {
            // Groups by name using default string equality, which is case-sensitive; the name
            // taken from the group's first item equals the key.
            var gr = mstData.GroupBy(item => item.SEDAI_KANRI_NM).Select(
                g => new { Key = g.Key, SEDAI_KANRI_NM = g.First().SEDAI_KANRI_NM, count = g.Count() });

            foreach (var line in gr)
            {
                if (line.count > 1)
                {
                    // Returns the first repeated name in order of first appearance: for names A,
                    // B, A the result is A.
                    return line.SEDAI_KANRI_NM;
                }
            }
            return null;
        }

        /// <summary>
        /// 世代管理明細プライマリチェック
        /// </summary>
        /// <param name="mstData"></param>
        /// <returns></returns>
        private UdtMstSedaiKanriDetail primaryCheck(IEnumerable<UdtMstSedaiKanriDetail> mstData)
        {
            // The anonymous-type key compares both members, so a row repeats only when
            // SEDAI_KANRI_NO and MASTER_KBN both match: rows (1, X), (1, Y), (1, X) give one
            // duplicate group, (1, X).
            var gr = mstData.GroupBy(item => new { item.SEDAI_KANRI_NO, item.MASTER_KBN }).Select(g => new
            { Key = g.Key, count = g.Count() });

            foreach (var line in gr)
            {
                if (line.count > 1)
                {
                    // The result is a new detail record holding only the two key values of the
                    // first duplicate pair, not one of the input rows, so its other fields keep
                    // their defaults.
                    return new UdtMstSedaiKanriDetail()
                            {
                                SEDAI_KANRI_NO = line.Key.SEDAI_KANRI_NO,
                                MASTER_KBN = line.Key.MASTER_KBN,
                            };
                }
            }
            // Null means every (number, master type) pair is unique, including when the sequence
            // is empty.
            return null;
        }
    }
}
