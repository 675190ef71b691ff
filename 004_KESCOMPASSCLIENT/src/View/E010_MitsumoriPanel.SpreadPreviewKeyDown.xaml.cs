/*
 * Handles key presses and double-clicks on the estimate spread grid before the grid itself reacts,
 * and decides whether to swallow the input, reformat an editor or let an edit start. Both handlers
 * stop at once when IsTreeChanging is set. Otherwise they find the row's view model from the row
 * Tag and the column name through E010_MitsumoriCommon.GetItemName and ColumnInf. They share
 * displayMessageWhenKeiGyoCannotInputSuryoTani, which shows a message and returns false when a
 * quantity or unit column of a row with attribute 3 or 4 is about to be edited; the callers turn
 * that false into e.Handled. The key handler also formats the BUGAKARI column to four decimals and
 * places its caret. It leaves isEditWithoutChar, selectRange and the Shift-arrow flags set as
 * panel state for use outside these handlers.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GcSpreadNS = GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Data.Foundation;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using Microsoft.Win32;
using System.Windows.Input;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 計行（小計・中計・大計・参考計）で数量・単位を入力しようとした場合にメッセージを表示する
        /// </summary>
        public bool displayMessageWhenKeiGyoCannotInputSuryoTani(VmUchiwakeView uchiwake, VmMeisaiView meisai, string columnName)
        {
            // Returns true to allow input, or false after showing an information box. The box
            // appears only when the setting is off, the row's attribute code is 3 or 4, and the
            // column is one of the quantity or unit columns listed below; every other combination
            // returns true silently. Callers read both view models from the same row Tag with
            // 'as', so at most one of them is non-null.
            if (Settings.Default.ENV_CAN_INPUT_SURYO_TANKA_KEI_GYO != true && ((uchiwake != null && (uchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 3 || uchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 4) || (meisai != null && (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 3 || meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 4)))))
            {
                // Stays empty when KEI_KBN matches none of the cases, and the message is then
                // formatted with an empty row name.
                var keiGyoName = string.Empty;

                // The uchiwake view model takes precedence. Meisai is read only when uchiwake is
                // null, and the outer condition then guarantees that meisai is a non-null row with
                // attribute 3 or 4.
                if (uchiwake != null)
                {
                    switch (uchiwake.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        case 3:
                            // The KEI_KBN codes for the three subtotal levels depend on the option
                            // code. Under altevex they are 1/2/3; otherwise they are 2/4/5. Keep
                            // both tables in step with the other row-type checks.
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.altevex)
                            {
                                switch (uchiwake.UchiwakeKihon.KEI_KBN)
                                {
                                    case 1:
                                        keiGyoName = Resource.Display.TXT_SHOKEI;
                                        break;
                                    case 2:
                                        keiGyoName = Resource.Display.TXT_CHUKEI;
                                        break;
                                    case 3:
                                        keiGyoName = Resource.Display.TXT_DAIKEI;
                                        break;
                                }
                            }
                            else
                            {
                                // Example: KEI_KBN 4 yields TXT_CHUKEI here, whereas under altevex
                                // 4 matches no case and the name stays empty.
                                switch (uchiwake.UchiwakeKihon.KEI_KBN)
                                {
                                    case 2:
                                        keiGyoName = Resource.Display.TXT_SHOKEI;
                                        break;
                                    case 4:
                                        keiGyoName = Resource.Display.TXT_CHUKEI;
                                        break;
                                    case 5:
                                        keiGyoName = Resource.Display.TXT_DAIKEI;
                                        break;
                                }
                            }
                            break;
                        case 4:
                            // Attribute 4 gets its name from the attribute alone; KEI_KBN is not
                            // consulted.
                            keiGyoName = Resource.Display.TXT_SANKOKEI;
                            break;
                    }
                }
                else
                {
                    // Same mapping as the uchiwake branch, applied to the meisai row's codes.
                    switch (meisai.MeisaiKihon.MEISAI_ZOKUSEI_KBN)
                    {
                        case 3:
                            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.altevex)
                            {
                                switch (meisai.MeisaiKihon.KEI_KBN)
                                {
                                    case 1:
                                        keiGyoName = Resource.Display.TXT_SHOKEI;
                                        break;
                                    case 2:
                                        keiGyoName = Resource.Display.TXT_CHUKEI;
                                        break;
                                    case 3:
                                        keiGyoName = Resource.Display.TXT_DAIKEI;
                                        break;
                                }
                            }
                            else
                            {
                                switch (meisai.MeisaiKihon.KEI_KBN)
                                {
                                    case 2:
                                        keiGyoName = Resource.Display.TXT_SHOKEI;
                                        break;
                                    case 4:
                                        keiGyoName = Resource.Display.TXT_CHUKEI;
                                        break;
                                    case 5:
                                        keiGyoName = Resource.Display.TXT_DAIKEI;
                                        break;
                                }
                            }
                            break;
                        case 4:
                            keiGyoName = Resource.Display.TXT_SANKOKEI;
                            break;
                    }
                }

                // Callers pass the ColumnName found in ColumnInf for the column's item name, not
                // the grid column's own Name.
                switch (columnName)
                {
                    case "UCHIWAKE_SU":
                    case "UCHIWAKE_SU_KEISANSHIKI":
                    case "UCHIWAKE_SU_RENDO_MOTO_TEI_KBN":
                    case "UCHIWAKE_SU_UCHI_KBN":
                    case "UCHIWAKE_SU_UCHI_KBN_NM":
                    case "MEISAI_SU":
                    case "MEISAI_SU_KEISANSHIKI":
                    case "MEISAI_SU_RENDO_MOTO_TEI_KBN":
                    case "MEISAI_SU_UCHI_KBN":
                    case "MEISAI_SU_UCHI_KBN_NM":
                    case "SEKEI_SU":
                    case "SEKEI_SU_KEISANSHIKI":
                        // IE010_067 receives the row name and the field label as its first and
                        // second format arguments. Returning false tells the caller to mark the
                        // key as handled.
                        MessageBox.Show(string.Format(Resource.Message.IE010_067, keiGyoName, Resource.Display.TXT_SURYO), Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                    case "TANI_NM":
                    case "TANI_CD":
                    case "UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN":
                    case "MEISAI_TANI_RENDO_MOTO_TEI_KBN":
                        MessageBox.Show(string.Format(Resource.Message.IE010_067, keiGyoName, Resource.Display.TXT_TANI), Resource.Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                        return false;
                }
            }

            // Also reached for rows with attribute 3 or 4 when the column is neither a quantity
            // nor a unit column, so those edits go ahead.
            return true;
        }

        /// <summary>
        /// Runs before the grid processes the key, so setting e.Handled here stops the grid from
        /// acting on it. It records per-key state in isEditWithoutChar, isDecimalKeyPressed,
        /// selectRange and the Shift-arrow flags.
        /// </summary>
        private void spread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;


            // While the tree is changing, every key is swallowed and nothing below runs.
            if (IsTreeChanging)
            {
                e.Handled = true;
                return;
            }


            VmUchiwakeView uchiwake = null;
            VmMeisaiView meisai = null;

            string columnName = null;
            // Without an active cell the handler returns before touching any flag, so
            // isEditWithoutChar and isDecimalKeyPressed keep their previous values.
            if (kSpread.ActiveCell != null)
            {
                // A Tag that is neither type leaves both variables null, and the row-attribute
                // check then allows input.
                uchiwake = kSpread.Rows[kSpread.ActiveCell.Position.Row].Tag as VmUchiwakeView;
                meisai = kSpread.Rows[kSpread.ActiveCell.Position.Row].Tag as VmMeisaiView;

                //カラム名をBASE名での判定に切り替え
                var clmName = kSpread.Columns[kSpread.ActiveCell.Position.Column].Name;
                var itemName = E010_MitsumoriCommon.GetItemName(clmName);
                var clmInf = ColumnInf[itemName];
                columnName = clmInf.ColumnName;
            }
            else { return; }

            // Reset on every key; only the F2 case below sets it back to true.
            isEditWithoutChar = false;

            if (e.Key == Key.Decimal || e.Key == Key.OemPeriod)
            {
                isDecimalKeyPressed = true;
            }
            else
            {
                isDecimalKeyPressed = false;
            }

            // Maps the key and modifiers to a named action; MOVE_LEFT and MOVE_RIGHT are the ones
            // used below.
            string assigndataKey = getAssignDataKey(e.Key, Keyboard.Modifiers);

            DObjMitsumoriColumnHeader columnHeaderInf = E010_MitsumoriCommon.GetColumnHeaderInfo(kSpread.ActiveCellPosition.ColumnName);

            if (columnHeaderInf.ItemName == "BUGAKARI")
            {
                if (spread.EditElement != null)
                {
                    // Text beginning with '=' is left untouched by the formatting below.
                    var firstchar = (textEditElem.Text ?? string.Empty).FirstOrDefault();
                    bool linkKoujiBaseSeihin = (firstchar == '=' ? true : false);
                    if (linkKoujiBaseSeihin == false)
                    {
                        double parsedValue = 0;
                        string txt = textEditElem.Text.Trim();
                        if (isDecimalKeyPressed)
                        {
                            // Empty text counts as zero. double.TryParse accepts thousands
                            // separators under the current culture, so text that is already
                            // formatted parses again. Example: "1234" gives "1,234.0000", and the
                            // caret goes to index 6, just after the point.
                            bool canFormat = (txt == "" || double.TryParse(txt, out parsedValue)) && txt.Count(x => x == '.') < 2;
                            if (canFormat)
                            {
                                textEditElem.Text = parsedValue.ToString("###,###,###,##0.0000");
                                int pointDigits = 0;
                                // pointDigits counts characters up to and including the first '.',
                                // so the caret lands just after the decimal point.
                                foreach (char c in textEditElem.Text)
                                {
                                    if (c == '.')
                                    {
                                        pointDigits++;
                                        textEditElem.CaretIndex = pointDigits;
                                        break;
                                    }
                                    pointDigits++;
                                }
                            }
                            // The period key is consumed even when the text cannot be formatted,
                            // so it is never typed into this editor directly.
                            e.Handled = true;
                            isDecimalKeyPressed = false;
                        }
                        else if (txt == "" && Key.D0 <= e.Key && e.Key <= Key.D9)
                        {
                            // Only top-row digit keys reach this branch. The key is not handled,
                            // so the digit is then entered at caret 0; for example, '5' gives
                            // "5.0000".
                            textEditElem.Text = ".0000";
                            textEditElem.CaretIndex = 0;
                        }
                    }
                }
                else
                {
                    var length = 0;
                    if (numEditElem != null)
                    {
                        if (assigndataKey == "MOVE_LEFT")
                        {
                            // An editor that holds no value is formatted as zero.
                            numEditElem.Text = numEditElem.Value.GetValueOrDefault().ToString("###,###,###,##0.0000");
                            length = numEditElem.Text.Length;
                            int correctCaretIndex = length - 1;
                            // Each pass overwrites CaretIndex, so only the last value counts.
                            // Starting at length-1 and dropping by one per character, it ends at
                            // 0; "0.0000" has length 6, and the caret lands on 0.
                            foreach (char c in numEditElem.Text)
                            {
                                numEditElem.CaretIndex = correctCaretIndex;
                                correctCaretIndex--;
                            }
                            // Returning here skips the key switch and the Shift-arrow handling for
                            // this key.
                            e.Handled = true;
                            return;
                        }
                        else if (assigndataKey == "MOVE_RIGHT")
                        {
                            numEditElem.Text = numEditElem.Value.GetValueOrDefault().ToString("###,###,###,##0.0000");
                            length = numEditElem.Text.Length;
                            int correctCaretIndex = 1;
                            // Mirrors the left case: starting at 1 and rising by one per
                            // character, the final value is the text length, which puts the caret
                            // at the end.
                            foreach (char c in numEditElem.Text)
                            {
                                numEditElem.CaretIndex = correctCaretIndex;
                                correctCaretIndex++;
                            }
                            e.Handled = true;
                            return;
                        }
                    }
                }
            }

            switch (e.Key)
            {
                case Key.F2:
                    // Marks an edit started without a typed character; the row-attribute check may
                    // still cancel it.
                    isEditWithoutChar = true;
                    if (!displayMessageWhenKeiGyoCannotInputSuryoTani(uchiwake, meisai, columnName))
                    {
                        e.Handled = true;
                    }
                    break;
                case Key.Back:
                    // When the setting is true, Backspace goes to the grid with none of these
                    // checks.
                    if (Settings.Default.ENV_BACKSPACE_MOVE_PREV == false)
                    {
                        if (!displayMessageWhenKeiGyoCannotInputSuryoTani(uchiwake, meisai, columnName))
                        {
                            e.Handled = true;
                        }

                        // Each check runs whatever the previous one returned, and any false leaves
                        // the key handled.
                        if (!ChkCanInputTanka(kSpread.ActiveCell, true))
                        {
                            e.Handled = true;
                        }

                        // Quantity is checked as well, but only for this option code in
                        // GYOUSHABETSU mode.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.基本伊藤組)
                        {
                            if (ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                            {
                                if (!ChkCanInputSuryo(kSpread.ActiveCell, true))
                                {
                                    e.Handled = true;
                                }
                            }
                        }
                    }
                    break;
                case Key.ImeProcessed:
                    // Keys routed through the IME arrive as ImeProcessed, so they get the same
                    // row-attribute check as F2.
                    if (!displayMessageWhenKeiGyoCannotInputSuryoTani(uchiwake, meisai, columnName))
                    {
                        e.Handled = true;
                    }
                    break;
                case Key.Escape:
                    // An open HasuWindow_Cell takes the Escape key. The return keeps the Shift
                    // handling below from also acting on it.
                    if (HasuWindow_Cell != null)
                    {
                        if (HasuWindow_Cell.IsLoaded)
                        {
                            HasuWindow_Cell.Close();
                            e.Handled = true;
                            return;
                        }
                    }
                    break;
            }
            // The Shift-arrow cases never set e.Handled, so the grid still extends the selection
            // as usual.
            if ((Keyboard.Modifiers & ModifierKeys.Shift) > 0)
            {
                if (e.Key == Key.Up)
                {
                    if (spread.SelectedRanges.Count > 0)
                    {
                        //範囲が矩形かどうか判定するためのprop
                        var rangeType = spread.SelectedRanges[0].RangeType;

                        if (rangeType != CellRangeType.Block)
                        {
                            //ブロックの矩形じゃないのは以下につっこまない
                            return;
                        }

                        // Leaves selectRange holding the last range in SelectedRanges.
                        foreach (CellRange range in spread.SelectedRanges)
                            //今回作成したコピー先の選択するブロック矩形範囲をselectRangeに格納
                            selectRange = range;

                        // Nothing in this method clears this flag.
                        shiftAndArrowUpKeyPressed = true;
                    }
                }
                else if (e.Key == Key.Down && spread.SelectedRanges.Count > 0)

                {

                    //範囲が矩形かどうか判定するためのprop

                    var rangeType = spread.SelectedRanges[0].RangeType;

                    // Only a Block first range goes on, as in the Up case, but the Down case does
                    // not update selectRange.
                    if (rangeType != CellRangeType.Block)

                    {

                        //ブロックの矩形じゃないのは以下につっこまない

                        return;

                    }

                    foreach (CellRange range in spread.SelectedRanges)
                    {
                        // No flag is set when any range's Row equals spread.RowCount.
                        if (range.Row == spread.RowCount)
                        {
                            return;
                        }
                    }
                    shiftAndArrowDownKeyPressed = true;
                }
            }

        }

        /// <summary>
        /// Decides whether a double-click may start editing. It swallows the click during tree
        /// changes, on a panel that cannot edit, and for meisai data in GYOUSHABETSU mode; for
        /// locked cells it only runs the row-attribute message check.
        /// </summary>
        private void spread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (IsTreeChanging)
            {
                e.Handled = true;
                return;
            }

            GC_CLIENT_CUSTOM.KSpreadGrid kSpread = (GC_CLIENT_CUSTOM.KSpreadGrid)sender;

            // Reset first, so every early return leaves it false; only a click that passes every
            // check sets it.
            isEditWithoutChar = false;

            // Clicks that give no CellHitTestInfo or fall outside the cell area are ignored and
            // not marked handled.
            var hitInfo = kSpread.HitTest(e.GetPosition(kSpread));
            var cellHitInfo = hitInfo as CellHitTestInfo;



            if (cellHitInfo == null)//use cell area only
            {
                return;
            }
            if (cellHitInfo.Area != SpreadArea.CellArea)//use cell area only
            {
                return;
            }
            // When the panel cannot edit, the click is marked handled, so the grid starts no edit.
            if (!this.CanEdit)
            {
                e.Handled = true;
                return;
            }
            //業者別の明細の場合はダブルクリックでの編集を不可にする
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.基本伊藤組)
            {
                if (ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
                {
                    if (DataKbn == Model.E010_MitsumoriCommon.DATA_KBN.MEISAI)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            // A lock on the row, the column or the single cell is enough to treat the cell as not
            // editable.
            if (kSpread.Rows[cellHitInfo.RowIndex].Locked == true ||
                                kSpread.Columns[cellHitInfo.ColumnIndex].Locked == true ||
                                ((GcSpreadNS.Data.SpreadElement)kSpread.Rows[cellHitInfo.RowIndex].Cells[cellHitInfo.ColumnIndex]).Locked == true)
            {
                //edit disabled cell
                VmUchiwakeView uchiwake = null;
                VmMeisaiView meisai = null;

                string columnName = null;
                // The message check uses the active cell rather than the clicked cell from the hit
                // test. Its return value is ignored, and the click is not marked handled.
                uchiwake = kSpread.Rows[kSpread.ActiveCell.Position.Row].Tag as VmUchiwakeView;
                meisai = kSpread.Rows[kSpread.ActiveCell.Position.Row].Tag as VmMeisaiView;

                //カラム名をBASE名での判定に切り替え
                var clmName = kSpread.Columns[kSpread.ActiveCell.Position.Column].Name;
                var itemName = E010_MitsumoriCommon.GetItemName(clmName);
                var clmInf = ColumnInf[itemName];
                columnName = clmInf.ColumnName;
                displayMessageWhenKeiGyoCannotInputSuryoTani(uchiwake, meisai, columnName);
                return;
            }

            // Marks that editing is being entered by double-click, with no typed character.
            isEditWithoutChar = true;
        }
    }

}
