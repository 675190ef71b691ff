/*
 * Resets a spread grid and rebuilds it as a ten-column list whose rows bind by property name to
 * UdtGaiyoBunsekiJoho-shaped items. It builds a two-row header whose top row merges cells into
 * group captions, then sets widths, locks, cell types and backgrounds column by column. Of the ten
 * columns, only SAIYO_SUTI and SANSHUTSU_SUTI are left editable. The grid leaves with ItemsSource
 * null and zero rows, so rows appear only once a source is assigned after this method returns.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid.Editors;
using Infragistics.Windows.DockManager;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region 初期表示用

        #region List(一覧)

        #region List(一覧) - Set Cell
        /// <summary>
        /// Every SpreadGridCol value used here indexes Columns and ColumnHeader directly, so each
        /// must fall between 0 and 9 to match the ten columns added below. Calling this again on an
        /// already-populated grid first discards its rows and columns, so the layout is rebuilt
        /// from scratch rather than layered onto the old one.
        /// </summary>
        private void SetColumn(KSpreadGrid spread)
        {
            // The source and row count are cleared before Columns.Clear, so no old rows remain
            // bound while the column set is replaced.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = GrapeCity.Windows.SpreadGrid.LayoutMode.Cell;
            spread.Columns.Clear();
            // Exactly ten columns are created, one per SpreadGridCol member set below; adding a
            // column to the list means raising this count, or the new index is out of range.
            spread.Columns.Add(10);
            // Two header rows are needed because the merges below put group captions in row 0
            // above the per-column captions.
            spread.ColumnHeader.RowCount = 2;
            // Pasting takes values only, so pasted cells keep the cell types, locks and colours
            // this method sets instead of taking the source's formatting.
            spread.ClipboardPasteOptions = ClipboardPasteOptions.Values;

            // Several columns share the same caption: each unit column uses TXT_TANI and two
            // number columns use TXT_SUCHI. Only the merged group caption in header row 0 tells
            // them apart.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].Header = Resource.Display.TXT_KOMOKU_NM;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].Header = Resource.Display.TXT_KG_SU;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].Header = Resource.Display.TXT_TANI;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_SUTI].Header = Resource.Display.TXT_SUCHI;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].Header = Resource.Display.TXT_TANI;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].Header = Resource.Display.TXT_SUCHI;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].Header = Resource.Display.TXT_TANI;
            // The line break splits this caption over two lines so it fits the 40-wide column set
            // below.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].Header = "自動・" + System.Environment.NewLine + "手動";
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].Header = Resource.Display.TXT_FROM;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].Header = Resource.Display.TXT_HE;

            // Number columns get 80 and their unit columns 30, so each value sits beside a narrow
            // unit cell.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].Width = 130;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].Width = 80;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].Width = 30;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_SUTI].Width = 80;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].Width = 30;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].Width = 80;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].Width = 30;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].Width = 40;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].Width = 50;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].Width = 50;

            // 1行にまとめ表示
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].RowSpan = 2;
            // Spans count columns by index, so this merge assumes KG_SU and the next three columns
            // are adjacent in SpreadGridCol. For example, if KG_SU is 1, the merged caption covers
            // columns 1 to 4, which are KG_SU, its unit, SAIYO_SUTI and its unit.
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].ColumnSpan = 4;
            // This covers SANSHUTSU_SUTI and the column after it, the calculated value and its
            // unit, under one caption.
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].ColumnSpan = 2;
            // This spans both header rows, as KOMOKU_NM does, so its two-line caption fills the
            // full header height.
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].RowSpan = 2;
            // This pairs the FROM and TO code columns under a single caption.
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].ColumnSpan = 2;
            // The group captions are written to row 0 at the first column of each merged range,
            // because that cell is the one the span extends from.
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].Value = Resource.Display.TXT_SAIYO;
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].Value = Resource.Display.TXT_SANSHUTSU;
            spread.ColumnHeader[0, (int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].Value = Resource.Display.TXT_SUBMIT_RATIO_CODE;

            // 色変換
            spread.ColumnHeader.Rows[0].Background = System.Windows.Media.Brushes.MediumSeaGreen;
            // Both header rows get the same colour so merged and unmerged header cells look alike.
            spread.ColumnHeader.Rows[1].Background = System.Windows.Media.Brushes.MediumSeaGreen;

            // 列ごとに項目入力可能かどうか設定
            // 項目名称
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].Locked = true;

            // 採用寸法(数字)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].Locked = true;
            // 採用寸法(単位)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].Locked = true;
            // 採用数値(数字)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_SUTI].Locked = false;
            // 採用数値(単位)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].Locked = true;

            // 算出寸法(数字)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].Locked = false;
            // 算出寸法(単位)
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].Locked = true;
            // 自動・手動
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].Locked = true;
            // 集計Fromコード
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].Locked = true;
            // 集計Toコード
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].Locked = true;

            // 項目割付
            UdtGaiyoBunsekiJoho udt = new UdtGaiyoBunsekiJoho();
            // The binding path comes from a lambda over a UdtGaiyoBunsekiJoho instance, so the
            // name is taken from the type rather than typed as a string. Whatever is later
            // assigned to ItemsSource must expose properties with these names for the cells to
            // fill.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KOMOKU_NM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KG_SU))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.KG_SU_TANI_NM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_SUTI].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIYO_SUTI))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SAIYO_TANI_NM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SANSHUTSU_SUTI))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SANSHUTSU_TANI_NM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.JIDO_SHUDO_KBN_NM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUKEI1_FROM))
                     }
                 };
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].DataField
                 = new BindingDataField()
                 {
                     Binding = new System.Windows.Data.Binding()
                     {
                         Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.SHUKEI1_TO))
                     }
                 };

            // 入力値の制限
            // 入力を数値にするといらないカンマや「-」が取れる入力し直し
            // ※文字列は制限なし
            var textType = new TextCellType() { MaxLength = 100, MaxLengthUnit = LengthUnit.Byte };
            // One pattern serves both display and editing, so a value being edited looks the same
            // as when it is shown. Number columns, locked or not, keep the display formatting.
            var numType = new NumberCellType() { DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0,,,-,"), FieldSet = new NumberFieldSet("###,###,###,##0,,,-,"), AllowSpin = false, SpinButtonVisibility = CellButtonVisibility.ShowForCurrentCell };
            // The single textType and numType instances are shared by several columns, so changing
            // a property on either one changes every column that uses it. The text limit counts
            // bytes rather than characters, so a multibyte character uses up more of the 100 than
            // a single-byte one.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].CellType = textType;
            // KG_SU is locked, yet it still gets the number type so that its values show in the
            // same grouped format as the editable number columns.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].CellType = numType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].CellType = textType;
            // SAIYO_SUTI and SANSHUTSU_SUTI are the two unlocked columns, so the number type here
            // also governs what users may type into them.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_SUTI].CellType = numType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].CellType = textType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_SUTI].CellType = numType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].CellType = textType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].CellType = textType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].CellType = textType;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].CellType = textType;

            // 色
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KOMOKU_NM].Background = System.Windows.Media.Brushes.LightGray;
            // The grey columns are exactly the locked ones. SAIYO_SUTI and SANSHUTSU_SUTI are left
            // out, so their default background marks the only editable cells.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU].Background = System.Windows.Media.Brushes.LightGray;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.KG_SU_TANI_NM].Background = System.Windows.Media.Brushes.LightGray;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SAIYO_TANI_NM].Background = System.Windows.Media.Brushes.LightGray;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SANSHUTSU_TANI_NM].Background = System.Windows.Media.Brushes.LightGray;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.JIDO_SHUDO_KBN_NM].Background = System.Windows.Media.Brushes.LightGray;
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_FROM].Background = System.Windows.Media.Brushes.LightGray;
            // Alternating row colours are cleared after this, so every row shows the same look and
            // the grey only signals which columns are locked.
            spread.Columns[(int)C030_010_BukenUpdate.SpreadGridCol.SHUKEI1_TO].Background = System.Windows.Media.Brushes.LightGray;

            // 交互の色を解除
            spread.AlternatingRows.Clear();
        }
        #endregion
        #endregion
        #endregion
    }
}
