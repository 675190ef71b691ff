// Out of the build: another product's pop-up cell editor for the simulation grid (BukkenListCtrlCustom,
// V850FormatInfo, ShisyagenshuByKategoriData, SimulationColumnInfo). Nothing attaches this handler; the
// program edits the grid's cells in place (F010_010_SimulationNew.SetCellColor.xaml.cs and .CheckKonkyoAndJoho.xaml.cs).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Data;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Calculations.Engine;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;
using GC_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using Constant = K_ESCOMPASS_COMMON_LIB.Constant;
using ControlsUtility = K_ESCOMPASS_CLIENT_LIB.Utility.ControlsUtility;
using Display = K_ESCOMPASS_CLIENT.Resource.Display;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;
using Settings = K_ESCOMPASS_CLIENT.Properties.Settings;
using ContextMenu = System.Windows.Controls.ContextMenu;
using MenuItem = System.Windows.Controls.MenuItem;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class F010_010_SimulationNew
    {
        private async void simulationSpread_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The hit test is taken at the mouse position relative to the grid that raised the
            // event. A null result means the click was not on the grid, and nothing opens.
            var hitInfo = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)this.simulationSpread).HitTest(e.GetPosition((IInputElement)sender));
            if (hitInfo == null)
            {
                return;
            }
            // CellPoint picks the cell whose content is edited. Point is the hit location later
            // used for the first placement rectangle.
            var cellPoint = hitInfo.CellPoint;
            Point point = hitInfo.Point;
            CellRange cellRange = hitInfo.CellRange;
            // A missing or invalid range ends the handler before any popup or menu state changes.
            if (cellRange == null)
            {
                return;
            }
            // The numeric range type only chooses the vertical offset used for the screen-edge
            // check below.
            int rangeType = (int)((CellRange)cellRange).RangeType;
            if (!((CellRange)cellRange).IsValid)
            {
                return;
            }
            // Cells in locked columns never open an editor.
            if (this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Column.Locked)
            {
                return;
            }
            // num is the right edge the popup would reach if placed at the cell: cell X plus the
            // popup width.
            Point cellScreenPosition = this.getCellScreenPosition(this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column]);
            double num = cellScreenPosition.X + this.inputWindow.Width;
            double num2;
            // num2 is the popup's bottom edge. It is the cell Y plus the popup height, with extra
            // height added for range types 1 and 2.
            switch (rangeType)
            {
                case 0:
                    num2 = cellScreenPosition.Y + this.inputWindow.Height;
                    break;
                case 1:
                    // For range type 1, the grid's full ActualHeight, truncated to an int, is
                    // added. For example, cell Y 300, grid height 412.7 and popup height 150 give
                    // 862.
                    num2 = cellScreenPosition.Y + (double)(int)((FrameworkElement)sender).ActualHeight + this.inputWindow.Height;
                    break;
                case 2:
                    // For range type 2, a fixed 49 is added. For example, cell Y 700 and popup
                    // height 200 give 949.
                    num2 = cellScreenPosition.Y + 49.0 + this.inputWindow.Height;
                    break;
                default:
                    num2 = cellScreenPosition.Y + this.inputWindow.Height;
                    break;
            }
            // point2 stays (0,0) unless the popup would pass the virtual screen edge. In that case
            // it holds the negative overflow, so a right edge of 2100 on a 1920-wide screen gives
            // X = -180.
            Point point2 = default(Point);
            if (num > SystemParameters.VirtualScreenWidth)
            {
                point2.X = SystemParameters.VirtualScreenWidth - num;
            }
            if (num2 > SystemParameters.VirtualScreenHeight)
            {
                point2.Y = SystemParameters.VirtualScreenHeight - num2;
            }
            // sender2 is used only in the Bukken branch, where its Tag becomes the control's
            // CtrlTag.
            GcSpreadGrid sender2 = (GcSpreadGrid)sender;
            // The column's entry in simulationColumnIndexList, found by column index, chooses
            // which editor path runs.
            switch (K_ESCOMPASS_COMMON_LIB.Collection.Helper.Find<int, SimulationColumnInfo>(this.simulationColumnIndexList, cellPoint.Column).ColumnType)
            {
                case SimulationColumnKbn.dataType.Value:
                    // Any open context menu on the grid or on the popup is closed first, so it
                    // does not stay over the editor.
                    if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                    {
                        ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                    }
                    if (((Control)this.inputWindow).ContextMenu.IsOpen)
                    {
                        ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                    }
                    // When a target is stored, a double-click on the same range while the popup is
                    // already open does nothing. When no target is stored, the range is compared
                    // with null.
                    if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                    {
                        return;
                    }
                    // The popup is closed before it is repositioned, so the new placement takes
                    // effect when it is reopened.
                    this.inputTarget = (CellRange)cellRange;
                    this.inputWindow.IsOpen = false;
                    string content = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                    // PlacementRectangle is assigned twice, and only the second value, built from
                    // point2, remains.
                    this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                    // The placement target is the first active window. First throws
                    // InvalidOperationException if no window is active.
                    this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                    this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                    // The casts require the popup's child to be a Border that wraps a Grid.
                    Grid grid = (Grid)((Border)this.inputWindow.Child).Child;
                    // The three row-2 elements, in columns 0, 2 and 4, are shown only when
                    // V850FormatInfo is not null.
                    grid.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    grid.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    grid.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    // The popup is opened before its text box is focused and filled with the
                    // cell's current content.
                    this.inputWindow.IsOpen = true;
                    KTextBox kTextBox = (KTextBox)grid.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                    ((TextBox)kTextBox).Focus();
                    ((TextBox)kTextBox).Text = content;
                    // The Value path ends here without writing anything back to the cell.
                    return;
                // Kubun uses the same popup but always hides the three row-2 elements.
                case SimulationColumnKbn.dataType.Kubun:
                    if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                    {
                        ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                    }
                    if (((Control)this.inputWindow).ContextMenu.IsOpen)
                    {
                        ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                    }
                    if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                    {
                        return;
                    }
                    this.inputTarget = (CellRange)cellRange;
                    this.inputWindow.IsOpen = false;
                    string content2 = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                    this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                    this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                    this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                    Grid grid2 = (Grid)((Border)this.inputWindow.Child).Child;
                    grid2.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = Visibility.Hidden;
                    grid2.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = Visibility.Hidden;
                    grid2.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = Visibility.Hidden;
                    this.inputWindow.IsOpen = true;
                    KTextBox kTextBox2 = (KTextBox)grid2.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                    ((TextBox)kTextBox2).Focus();
                    ((TextBox)kTextBox2).Text = content2;
                    // Only the popup and its text change on this path.
                    return;
                // The Bukken path either opens a list window or falls back to the plain popup.
                case SimulationColumnKbn.dataType.Bukken:
                    // A pending isBanchiPaste flag skips the editor entirely. The flag is cleared
                    // so the next double-click behaves normally.
                    if (!this.isBanchiPaste)
                    {
                        // base.Close runs before the list is fetched.
                        base.Close();
                        // The list is fetched for the clicked row.
                        IEnumerable<ShisyagenshuByKategoriData> source = await this.GetBuken(cellPoint.Row);
                        DataSet dataSet;
                        // An empty list falls back to the same plain popup as Kubun, with the
                        // row-2 elements hidden.
                        if (source.Count<ShisyagenshuByKategoriData>() == 0)
                        {
                            if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                            {
                                ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                            }
                            if (((Control)this.inputWindow).ContextMenu.IsOpen)
                            {
                                ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                            }
                            // This is the same same-range-and-open check as the other branches.
                            if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                            {
                                return;
                            }
                            this.inputTarget = (CellRange)cellRange;
                            this.inputWindow.IsOpen = false;
                            string content3 = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                            this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                            this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                            this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                            Grid grid3 = (Grid)((Border)this.inputWindow.Child).Child;
                            grid3.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = Visibility.Hidden;
                            grid3.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = Visibility.Hidden;
                            grid3.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = Visibility.Hidden;
                            this.inputWindow.IsOpen = true;
                            KTextBox kTextBox3 = (KTextBox)grid3.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                            ((TextBox)kTextBox3).Focus();
                            ((TextBox)kTextBox3).Text = content3;
                            // The fallback path ends without opening the list window.
                            return;
                        }
                        // The control receives this grid's Tag and the nine search text boxes plus
                        // the search grid, then is bound to the fetched list and filtered.
                        BukkenListCtrlCustom ctrl = new BukkenListCtrlCustom();
                        ctrl.CtrlTag = (int)sender2.Tag;
                        ctrl.TxtKensaku1 = this.kensaku1Box.TxtName;
                        ctrl.TxtKensaku2 = this.kensaku2Box.TxtName;
                        ctrl.TxtKensaku3 = this.kensaku3Box.TxtName;
                        ctrl.TxtKensaku4 = this.kensaku4Box.TxtName;
                        ctrl.TxtKensaku5 = this.kensaku5Box.TxtName;
                        ctrl.TxtKensaku6 = this.kensaku6Box.TxtName;
                        ctrl.TxtKensaku7 = this.kensaku7Box.TxtName;
                        ctrl.TxtKensaku8 = this.kensaku8Box.TxtName;
                        ctrl.TxtKensaku9 = this.kensaku9Box.TxtName;
                        ctrl.KensakuSpread = this.kensakuSpread;
                        ctrl.SetBindingBuken(source);
                        ctrl.SetFilter();
                        Window window = new Window
                        {
                            WindowStyle = WindowStyle.None,
                            Content = ctrl,
                            SizeToContent = SizeToContent.WidthAndHeight
                        };
                        // A fixed size of 1800 by 900 is set on the window after it is created.
                        window.Width = 1800.0;
                        window.Height = 900.0;
                        // If the window's Top plus the control's height would pass the virtual
                        // screen height, the list window is pinned to the bottom edge; otherwise
                        // it aligns with the cell's screen Y.
                        if (base.Top + ctrl.ActualHeight > SystemParameters.VirtualScreenHeight)
                        {
                            window.Top = SystemParameters.VirtualScreenHeight - ctrl.ActualHeight;
                        }
                        else
                        {
                            window.Top = cellScreenPosition.Y;
                        }
                        // The same rule applies horizontally: pin to the right edge, or else align
                        // with the cell's screen X.
                        if (base.Left + ctrl.ActualWidth > SystemParameters.VirtualScreenWidth)
                        {
                            window.Left = SystemParameters.VirtualScreenWidth - ctrl.ActualWidth;
                        }
                        else
                        {
                            window.Left = cellScreenPosition.X;
                        }
                        // The list window closes when the control gains focus, loses focus, or
                        // raises CloseBukenList, whichever happens first.
                        ctrl.GotFocus += delegate (object _sender, RoutedEventArgs _e)
                        {
                            window.Close();
                        };
                        ctrl.LostFocus += delegate (object _sender, RoutedEventArgs _e)
                        {
                            window.Close();
                        };
                        ctrl.CloseBukenList += delegate ()
                        {
                            window.Close();
                        };
                        // This blocks until one of those handlers closes the window.
                        window.ShowDialog();
                        // The selection is read from the control after the window has closed. A
                        // null selection ends the handler with no further work.
                        dataSet = ctrl.BindingBucken.Data;
                        ctrl = null;
                        if (dataSet == null)
                        {
                            return;
                        }
                        // The selected data is not passed on; only the row index is handed to
                        // SetHaitaAsync, and its completion is awaited.
                        await this.SetHaitaAsync((int?)cellPoint.Row);
                        return;
                    }
                    // This reached only when isBanchiPaste was set. It resets the flag and
                    // returns, so no editor opens for this double-click.
                    this.isBanchiPaste = false;
                    return;
                // Shisakubutsu follows the Kubun path exactly.
                case SimulationColumnKbn.dataType.Shisakubutsu:
                    if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                    {
                        ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                    }
                    if (((Control)this.inputWindow).ContextMenu.IsOpen)
                    {
                        ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                    }
                    if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                    {
                        return;
                    }
                    this.inputTarget = (CellRange)cellRange;
                    this.inputWindow.IsOpen = false;
                    string content4 = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                    this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                    this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                    this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                    Grid grid4 = (Grid)((Border)this.inputWindow.Child).Child;
                    grid4.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = Visibility.Hidden;
                    grid4.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = Visibility.Hidden;
                    grid4.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = Visibility.Hidden;
                    this.inputWindow.IsOpen = true;
                    KTextBox kTextBox4 = (KTextBox)grid4.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                    ((TextBox)kTextBox4).Focus();
                    ((TextBox)kTextBox4).Text = content4;
                    return;
                // Hantyu differs from Kubun only in the text it preloads.
                case SimulationColumnKbn.dataType.Hantyu:
                    {
                        if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                        {
                            ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                        }
                        if (((Control)this.inputWindow).ContextMenu.IsOpen)
                        {
                            ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                        }
                        if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                        {
                            return;
                        }
                        this.inputTarget = (CellRange)cellRange;
                        this.inputWindow.IsOpen = false;
                        // Only the text before the first comma is preloaded, so "A01,x" becomes
                        // "A01". Text without a comma is used whole, because Split always returns
                        // at least one element.
                        string str = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content.Split(new char[]
                        {
                            ','
                        }).First<string>();
                        this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                        this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                        this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                        Grid grid5 = (Grid)((Border)this.inputWindow.Child).Child;
                        grid5.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = Visibility.Hidden;
                        grid5.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = Visibility.Hidden;
                        grid5.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = Visibility.Hidden;
                        this.inputWindow.IsOpen = true;
                        KTextBox kTextBox5 = (KTextBox)grid5.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                        ((TextBox)kTextBox5).Focus();
                        ((TextBox)kTextBox5).Text = str;
                        return;
                    }
                // Hujitsu follows the Kubun path.
                case SimulationColumnKbn.dataType.Hujitsu:
                    if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                    {
                        ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                    }
                    if (((Control)this.inputWindow).ContextMenu.IsOpen)
                    {
                        ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                    }
                    if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                    {
                        return;
                    }
                    this.inputTarget = (CellRange)cellRange;
                    this.inputWindow.IsOpen = false;
                    string content5 = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                    this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                    this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                    this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                    Grid grid6 = (Grid)((Border)this.inputWindow.Child).Child;
                    grid6.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = Visibility.Hidden;
                    grid6.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = Visibility.Hidden;
                    grid6.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = Visibility.Hidden;
                    this.inputWindow.IsOpen = true;
                    KTextBox kTextBox6 = (KTextBox)grid6.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                    ((TextBox)kTextBox6).Focus();
                    ((TextBox)kTextBox6).Text = content5;
                    return;
                // Any other column type follows the Value path, including the V850FormatInfo check
                // on the row-2 elements.
                default:
                    if (((Control)this.simulationSpread).ContextMenu.IsOpen)
                    {
                        ((Control)this.simulationSpread).ContextMenu.IsOpen = false;
                    }
                    if (((Control)this.inputWindow).ContextMenu.IsOpen)
                    {
                        ((Control)this.inputWindow).ContextMenu.IsOpen = false;
                    }
                    if ((this.inputTarget != null) ? (cellRange.Equals(this.inputTarget) && this.inputWindow.IsOpen) : cellRange.Equals(this.inputTarget))
                    {
                        return;
                    }
                    this.inputTarget = (CellRange)cellRange;
                    this.inputWindow.IsOpen = false;
                    string content6 = this.simulationSpread.Cells[cellPoint.Row, cellPoint.Column].Content;
                    this.inputWindow.PlacementRectangle = new Rect(point, new Size(0.0, 0.0));
                    this.inputWindow.PlacementTarget = Application.Current.Windows.OfType<Window>().First((Window x) => x.IsActive);
                    this.inputWindow.PlacementRectangle = new Rect(point2, new Size(0.0, 0.0));
                    Grid grid7 = (Grid)((Border)this.inputWindow.Child).Child;
                    // The three row-2 elements are visible only when V850FormatInfo is set, as in
                    // the Value branch.
                    grid7.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 0).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    grid7.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 2).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    grid7.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 2 && Grid.GetColumn(x) == 4).Visibility = ((V850FormatInfo != null) ? Visibility.Visible : Visibility.Hidden);
                    // The popup is opened before the text box is focused and filled with the cell
                    // content.
                    this.inputWindow.IsOpen = true;
                    KTextBox kTextBox7 = (KTextBox)grid7.Children.Cast<UIElement>().First((UIElement x) => Grid.GetRow(x) == 0 && Grid.GetColumn(x) == 0);
                    ((TextBox)kTextBox7).Focus();
                    ((TextBox)kTextBox7).Text = content6;
                    return;
            }
        }
    }
}
