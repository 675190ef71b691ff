/*
 * Sets up and maintains a ten-column spreadsheet grid of UdtGentaniJoho rows inside a partial
 * window class, and saves edited rows. genSetColumn rebuilds the grid's headers, widths, locks,
 * bindings and cell types. genSetSpreadColor and setSpreadColor then colour the rows by list
 * position and subscribe change handlers; those handlers mark each edited item "U" unless it is
 * already "I". setBorder draws thin black inside lines on the body and the header. gaiyoBukken and
 * gentani write the changed rows while a wait state is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Reflection;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        #region Exception

        private void genSetColumn(KSpreadGrid spread)
        {


            // Unbinding the source and zeroing the row count drops every existing row, so the
            // rebuild below starts from an empty grid.
            spread.ItemsSource = null;
            spread.RowCount = 0;
            spread.LayoutMode = LayoutMode.SmartMode;

            spread.Columns.Clear();

            // Exactly ten columns are created; every index from 0 to 9 used below depends on this
            // count.
            spread.Columns.Add(10);

            // Two header rows let the captions in row 0 span several columns or both rows.
            spread.ColumnHeader.RowCount = 2;
            // Pasting from the clipboard brings in values only.
            spread.ClipboardPasteOptions = ClipboardPasteOptions.Values;

            spread.Columns[0].Header = Display.TXT_KOMOKU_NM;
            spread.Columns[1].Header = Display.TXT_KG_SU;
            spread.Columns[2].Header = Display.TXT_TANI;
            spread.Columns[3].Header = Display.TXT_SUCHI;
            spread.Columns[4].Header = Display.TXT_TANI;
            spread.Columns[5].Header = Display.TXT_SUCHI;
            spread.Columns[6].Header = Display.TXT_TANI;
            // The literal breaks this caption across two lines so it fits the 40-wide column set
            // below.
            spread.Columns[7].Header = "自動・" + Environment.NewLine + "手動";
            spread.Columns[8].Header = Display.TXT_FROM;
            spread.Columns[9].Header = Display.TXT_HE;

            spread.Columns[0].Width = 130;
            spread.Columns[1].Width = 80;
            spread.Columns[2].Width = 30;
            spread.Columns[3].Width = 80;
            spread.Columns[4].Width = 30;
            spread.Columns[5].Width = 80;
            spread.Columns[6].Width = 30;
            spread.Columns[7].Width = 40;
            spread.Columns[8].Width = 50;
            spread.Columns[9].Width = 50;


            // Spans in header row 0: columns 0 and 7 cover both rows; the span of 4 starting at
            // column 1 covers columns 1–4; the span of 2 at column 5 covers 5–6; the span of 2 at
            // column 8 covers 8–9.
            spread.ColumnHeader[0, 0].RowSpan = 2;
            spread.ColumnHeader[0, 1].ColumnSpan = 4;
            spread.ColumnHeader[0, 5].ColumnSpan = 2;
            spread.ColumnHeader[0, 7].RowSpan = 2;
            spread.ColumnHeader[0, 8].ColumnSpan = 2;

            // Group captions go only on the anchor cell of each span, and each anchor is a cell
            // set to span above.
            spread.ColumnHeader[0, 1].Value = Display.TXT_SAIYO;
            spread.ColumnHeader[0, 5].Value = Display.TXT_SANSHUTSU;
            spread.ColumnHeader[0, 8].Value = Display.TXT_SUBMIT_RATIO_CODE;




            spread.ColumnHeader.Rows[0].Background = Brushes.MediumSeaGreen;
            spread.ColumnHeader.Rows[1].Background = Brushes.MediumSeaGreen;


            // Only columns 3 and 5 are left unlocked, so they are the only cells a user can edit.
            spread.Columns[0].Locked = true;
            spread.Columns[1].Locked = true;
            spread.Columns[2].Locked = true;
            spread.Columns[3].Locked = false;
            spread.Columns[4].Locked = true;
            spread.Columns[5].Locked = false;
            spread.Columns[6].Locked = true;
            spread.Columns[7].Locked = true;
            spread.Columns[8].Locked = true;
            spread.Columns[9].Locked = true;




            // This instance exists only so GetPropertyName can take each property name from a
            // lambda, which keeps the binding paths tied to the real property names.
            UdtGentaniJoho udt = new UdtGentaniJoho();

            spread.Columns[0].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.KOMOKU_NM))
            };
            spread.Columns[1].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.KG_SU))
            };
            spread.Columns[2].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.KG_SU_TANI_NM))
            };
            spread.Columns[3].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SAIYO_SUTI))
            };
            spread.Columns[4].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SAIYO_TANI_NM))
            };
            spread.Columns[5].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SANSHUTSU_SUTI))
            };
            spread.Columns[6].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SANSHUTSU_TANI_NM))
            };
            spread.Columns[7].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.JIDO_SHUDO_KBN_NM))
            };
            spread.Columns[8].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SHUKEI1_FROM))
            };
            spread.Columns[9].DataField = new BindingDataField
            {
                Binding = new Binding(CommonUtility.GetPropertyName(() => udt.SHUKEI1_TO))
            };

            // One text cell type instance is shared by all text columns; input is limited to 100
            // characters.
            var txt = new TextCellType() { MaxLength = 100, MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character };
            // One number cell type is shared by columns 1, 3 and 5 and uses the same pattern for
            // display and editing; spinning is disabled and the spin button is hidden.
            var num = new NumberCellType()
            {
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet("###,###,###,##0,,,-,"),
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet("###,###,###,##0,,,-,"),
                AllowSpin = false,
                SpinButtonVisibility = CellButtonVisibility.Hide 

            };

            spread.Columns[0].CellType = txt;
            spread.Columns[1].CellType = num;
            spread.Columns[2].CellType = txt;
            spread.Columns[3].CellType = num;
            spread.Columns[4].CellType = txt;
            spread.Columns[5].CellType = num;
            spread.Columns[6].CellType = txt;
            spread.Columns[7].CellType = txt;
            spread.Columns[8].CellType = txt;
            spread.Columns[9].CellType = txt;

            // Columns 3 and 5 get no grey background, which sets the two editable columns apart
            // from the locked ones.
            spread.Columns[0].Background = Brushes.LightGray;
            spread.Columns[1].Background = Brushes.LightGray;
            spread.Columns[2].Background = Brushes.LightGray;
            spread.Columns[4].Background = Brushes.LightGray;
            spread.Columns[6].Background = Brushes.LightGray;
            spread.Columns[7].Background = Brushes.LightGray;
            spread.Columns[8].Background = Brushes.LightGray;
            spread.Columns[9].Background = Brushes.LightGray;

            // Alternating row styles are cleared, so rows show only the backgrounds set here and
            // by the colouring methods.
            spread.AlternatingRows.Clear();


        }

        /// <summary>
        /// セルの色指定
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="list"></param>
        private void setSpreadColor(KSpreadGrid kSpread, ObservableCollection<UdtGaiyoBunsekiJoho> list)
        {

            // i follows the list position, so row i of the grid must show item i of the list for
            // the colours to land on the right rows.
            int i = 0;
            foreach (var item in list)
            {

                //見出し行の場合
                if (item.HEADER_FLG == true)
                {
                    // A heading row is locked and painted yellow as a whole, and it skips the
                    // per-cell colouring.
                    kSpread.Rows[i].Locked = true;
                    kSpread.Rows[i].Background = Brushes.Yellow;

                }

                else
                {
                    // Column 1 turns light green only when the item has a unit name.
                    if (!string.IsNullOrEmpty(item.KG_SU_TANI_NM))
                    {
                        kSpread.Cells[i, 1].Background = Brushes.LightGreen;
                    }
  
                    // A JIDO_SHUDO_KBN of 0 paints column 5 light green; any other value paints it
                    // cornsilk.
                    if (item.JIDO_SHUDO_KBN == 0)
                    {
                        kSpread.Cells[i, 5].Background = Brushes.LightGreen;
                    }
                    else
                    {
                        kSpread.Cells[i, 5].Background = Brushes.Cornsilk;
                    }


                }

                // Each call adds one more subscription per item. A repeat call is harmless because
                // the handler only ever sets "U".
                item.PropertyChanged += item_PropertyChanged;
                i++;

            }


        }

        /// <summary>
        /// 自動・手動
        /// </summary>
        /// <param name="kSpread"></param>
        /// <param name="list"></param>
        private void genSetSpreadColor(KSpreadGrid kSpread, ObservableCollection<UdtGentaniJoho> list)
        {

            // This follows the same steps as setSpreadColor, but for UdtGentaniJoho items and with
            // genItem_PropertyChanged as the handler.
            int i = 0;
            foreach (var item in list)
            {

                //見出し行の場合
                if (item.HEADER_FLG == true)
                {
                    kSpread.Rows[i].Locked = true;
                    kSpread.Rows[i].Background = Brushes.Yellow;

                }

                else
                {
                    if (!string.IsNullOrEmpty(item.KG_SU_TANI_NM))
                    {
                        kSpread.Cells[i, 1].Background = Brushes.LightGreen;
                    }
                    if (item.JIDO_SHUDO_KBN == 0)
                    {
                        kSpread.Cells[i, 5].Background = Brushes.LightGreen;
                    }
                    else
                    {
                        kSpread.Cells[i, 5].Background = Brushes.Cornsilk;
                    }


                }

                // Any property change on the item from here on reaches genItem_PropertyChanged.
                item.PropertyChanged += genItem_PropertyChanged;
                i++;

            }


        }


        //全体罫線設定
        private void setBorder(KSpreadGrid kSpread)
        {
            //罫線の太さと色を設定
            var line = new BorderLine(Colors.Black, BorderLineStyle.Thin);
            //行数
            var rowCount = kSpread.Rows.Count;
            //列数
            var colCount = kSpread.Columns.Count;
            //罫線設定を行う範囲
            var range = new CellRange(0, 0, rowCount, colCount);

            // The body lines are drawn only when the grid has at least one row and one column. An
            // empty grid skips straight to the header lines.
            if (rowCount > 0 && colCount > 0)
            {
                //縦線引く
                kSpread.SetBorder(range, line, SetBorderOptions.InsideVertical);
                //横線引く
                kSpread.SetBorder(range, line, SetBorderOptions.InsideHorizontal);
            }
            //ヘッダーの罫線
            // 行数列数の再取得
            rowCount = kSpread.ColumnHeader.RowCount;
            // The header range uses the header's own row and column counts, so it covers both
            // header rows across every column.
            colCount = kSpread.ColumnHeader.ColumnCount;
            range = new CellRange(0, 0, rowCount, colCount);
            //縦線引く
            kSpread.ColumnHeader.SetBorder(range, line, SetBorderOptions.InsideVertical);
            //横線引く
            kSpread.ColumnHeader.SetBorder(range, line, SetBorderOptions.InsideHorizontal);
        }


        // プロパティ変更
        private void item_PropertyChanged(object sender,
                    System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The cast requires the sender to be a UdtGaiyoBunsekiJoho; any other sender throws
            // InvalidCastException.
            UdtGaiyoBunsekiJoho Item = (UdtGaiyoBunsekiJoho)sender;
            // An item already marked "I" stays "I" when edited. Any other value, including null,
            // becomes "U", so an item at null that is edited reads "U".
            if(Item.UPDATE_CD != "I")
            {
                Item.UPDATE_CD = "U";
            }
            
        }

        // プロパティ変更
        private void genItem_PropertyChanged(object sender,
                    System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The rule matches item_PropertyChanged but applies to UdtGentaniJoho items, which
            // genSetSpreadColor subscribes.
            UdtGentaniJoho Item = (UdtGentaniJoho)sender;
            if (Item.UPDATE_CD != "I")
            {
                Item.UPDATE_CD = "U";
            }
        }

        /// <summary>
        /// 概要分析情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> gaiyoBukken()
        {
            ObservableCollection<UdtGaiyoBunsekiJoho> tmpGaiyoBunsekiJoho = null;

            try
            {
                // The finally block ends the wait state on every path: a true result, an early
                // false, or an exception.
                startWait();

                // 変更した概要分析の行を書き込む (概要分析は建物の編集時だけ読み込まれる)
                if (denSpreadList != null && !await UpdateGaiyoBunsekiInfAsync())
                {
                    // Returns false only when the update reports failure. If denSpreadList is
                    // null, nothing is written and the method returns true.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // An exception is handed to catchFatalException and then turned into a false
                // result, so callers see failure rather than the exception.
                CommonProcess.catchFatalException(MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            finally
            {
                endWait();

            }

        }

        /// <summary>
        /// Follows the same pattern as gaiyoBukken, using genDenSpreadList and
        /// UpdateGenkaKanriInfAsync for the rows of this grid.
        /// </summary>
        async Task<bool> gentani()
        {
            ObservableCollection<UdtGentaniJoho> tmpGentaniJoho = null;

            try
            {
                // The wait state starts before the update and is ended in the finally block.
                startWait();

                // 変更した原単位の行を書き込む (原単位は建物の編集時だけ読み込まれる)
                if (genDenSpreadList != null && !await UpdateGenkaKanriInfAsync())
                {
                    // Returns false only when the update fails. A null genDenSpreadList skips the
                    // write, and the method returns true.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // The exception is passed to catchFatalException and mapped to false.
                CommonProcess.catchFatalException(MethodBase.GetCurrentMethod(), ex);
                return false;
            }
            finally
            {
                // This runs after either result and after an exception, so the wait state never
                // stays on.
                endWait();

            }

        }


        #endregion



    }
}
