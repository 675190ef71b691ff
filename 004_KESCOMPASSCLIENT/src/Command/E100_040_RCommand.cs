/*
 * Supplies the commands bound to the E100_040_HyoshiSakusei window (cell move, clear, redo, row
 * move, cut and copy) and a fixed table of per-column input settings. Each command keeps the
 * window from its constructor and hands Execute on to a window method. Any mode, such as the move
 * flag or the copy kind, is fixed at construction and not taken from the command parameter. Only
 * Clear and Redo have conditions in CanExecute; the other commands always report enabled, and
 * RequerySuggested drives re-evaluation.
 */
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;


namespace K_ESCOMPASS_CLIENT.Command
{
    public class E100_040_CellMove : ICommand
    {
        public E100_040_HyoshiSakusei Win { get; set; }

        /// <summary>
        /// The type is nullable, but the constructor always stores a non-null bool, which CellMove
        /// then receives as a bool?.
        /// </summary>
        public bool? VarMoveFlg { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public E100_040_CellMove(E100_040_HyoshiSakusei win, bool varMoveFlg)
        {
            Win = win;
            VarMoveFlg = varMoveFlg;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            Win.CellMove(VarMoveFlg);
        }
    }
    public class E100_040_Clear : ICommand
    {
        private E100_040_HyoshiSakusei win { get; set; }

        public E100_040_Clear(E100_040_HyoshiSakusei win)
        {
            this.win = win;
        }

        public bool CanExecute(object parameter)
        {
            var c = this.win.spread.ActiveCell;

            // A cell can be cleared when one is active and its Locked is null or false; only an
            // explicit true blocks it.
            if (c != null && (c.Locked == null || !(bool)c.Locked))
            {
                return true;
            }

            return false;
        }

        #region ICommand メンバー

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            var c = this.win.spread.ActiveCell;

            // An empty cell is skipped, so clearing it adds no undo entry and does not call the
            // edit handler.
            if (c.Value != null)
            {
                // This runs before the grid's Clear, so the window is called while the cell still
                // holds its old value.
                this.win.addUndoAndClearRedo();
                this.win.spread.EditCommands.Clear.Execute(null);

                // The position captured before clearing goes to the window's edit-ended handler,
                // so the cleared cell is processed the same way as a finished edit.
                this.win.cellEditEndedAction(c.Position);
            }
        }

        #endregion
    }
    public class E100_040_ColumnInfo
    {
        /// <summary>
        /// Keyed by item name, and each key equals the komokuNM of its entry. Dictionary.Add throws
        /// on a duplicate key, so every name can appear only once.
        /// </summary>
        public Dictionary<string, DObjHyoshiColumnInf> ColumnInf { get; set; } = new Dictionary<string, DObjHyoshiColumnInf>();

        public E100_040_ColumnInfo()
        {
            var 警1 = new DObjHyoshiColumnInf();
            警1.komokuNM = "KEI_KBN";
            警1.inputWay = 2;
            警1.cellType = 2;
            警1.referTable = "MST_HANYO_MEISHO";
            警1.categoryNo = 1070;
            ColumnInf.Add("KEI_KBN", 警1);
            var 警2 = new DObjHyoshiColumnInf();
            警2.komokuNM = "ZOKUSEI_CD";
            // ZOKUSEI_CD sets only its name, and every other setting keeps the DObjHyoshiColumnInf
            // default.
            ColumnInf.Add("ZOKUSEI_CD", 警2);
            var 警3 = new DObjHyoshiColumnInf();
            警3.komokuNM = "MOTO_TEI_KBN";
            警3.inputWay = 0;
            警3.cellType = 2;
            ColumnInf.Add("MOTO_TEI_KBN", 警3);
            var 警4 = new DObjHyoshiColumnInf();
            警4.komokuNM = "UCHIWAKE_NM";
            警4.inputWay = 1;
            警4.cellType = 1;
            警4.maxCharByte = 1024;
            ColumnInf.Add("UCHIWAKE_NM", 警4);
            var 警5 = new DObjHyoshiColumnInf();
            警5.komokuNM = "UCHIWAKE_SU";
            警5.inputWay = 1;
            警5.cellType = 2;
            // The numeric columns accept values from -9,999,999,999 to 9,999,999,999 and are shown
            // with "#,###" grouping: 1234567 displays as 1,234,567, and zero displays as an empty
            // string.
            警5.minValue = -9999999999M;
            警5.maxValue = 9999999999M;
            警5.maxCharByte = 1024;
            警5.outFormat = "#,###";
            ColumnInf.Add("UCHIWAKE_SU", 警5);
            var 警6 = new DObjHyoshiColumnInf();
            警6.komokuNM = "TANI_NM";
            警6.inputWay = 3;
            警6.cellType = 1;
            警6.maxCharByte = 1024;
            警6.referTable = "MST_TANI";
            ColumnInf.Add("TANI_NM", 警6);
            var 警7 = new DObjHyoshiColumnInf();
            警7.komokuNM = "UCHIWAKE_TN";
            警7.inputWay = 1;
            警7.cellType = 2;
            警7.minValue = -9999999999M;
            警7.maxValue = 9999999999M;
            警7.outFormat = "#,###";
            ColumnInf.Add("UCHIWAKE_TN", 警7);
            var 警8 = new DObjHyoshiColumnInf();
            警8.komokuNM = "UCHIWAKE_BIKO";
            警8.inputWay = 1;
            警8.cellType = 1;
            警8.maxCharByte = 1024;
            ColumnInf.Add("UCHIWAKE_BIKO", 警8);
            var 警9 = new DObjHyoshiColumnInf();
            警9.komokuNM = "TEKIYO_NM";
            警9.inputWay = 1;
            警9.cellType = 1;
            警9.maxCharByte = 1024;
            ColumnInf.Add("TEKIYO_NM", 警9);

        }

    }
    public class E100_040_Redo : ICommand
    {
        private E100_040_HyoshiSakusei win { get; set; }

        /// <summary>
        /// The stored sequence is enumerated again on each CanExecute, so items added to or removed
        /// from that same collection change whether redo is enabled.
        /// </summary>
        private IEnumerable<List<ObservableCollection<DObjHyoshiView>>> redoList { get; set; }

        public E100_040_Redo(E100_040_HyoshiSakusei win, IEnumerable<List<ObservableCollection<DObjHyoshiView>>> redoList)
        {
            this.win = win;
            this.redoList = redoList;
        }

        public bool CanExecute(object parameter)
        {
            // An empty redo history disables the command. A single entry is enough to enable it.
            if (redoList.Any())
            {
                return true;
            }

            return false;
        }

        #region ICommand メンバー

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            this.win.Redo();
        }

        #endregion
    }
    public class E100_040_RowMove : ICommand
    {
        public E100_040_HyoshiSakusei Win { get; set; }

        public bool MoveKbn { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public E100_040_RowMove(E100_040_HyoshiSakusei win, bool moveKbn)
        {
            Win = win;
            MoveKbn = moveKbn;
        }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
        }
    }
    public class E100_040_CutAndCopy : ICommand
    {
        public E100_040_HyoshiSakusei Win { get; set; }

        /// <summary>
        /// Captured from win.spread at construction, so if the window later replaces its grid, this
        /// property still points at the old one.
        /// </summary>
        public GrapeCity.Windows.SpreadGrid.GcSpreadGrid Spread { get; set; }

        public int CopyKbn { get; set; }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public E100_040_CutAndCopy(E100_040_HyoshiSakusei win, int copyKbn)
        {
            Win = win;
            Spread = win.spread;
            CopyKbn = copyKbn;
        }

        public bool CanExecute(object parameter)
        {

            return true;
        }

        public void Execute(object parameter)
        {
            // CopyKbn values 0 and 1 each pass that same value to taihiCopyBuffer, and any other
            // value makes Execute do nothing.
            if (CopyKbn == 0)
            {
                Win.taihiCopyBuffer(0);
            }

            if (CopyKbn == 1)
            {
                Win.taihiCopyBuffer(1);
            }

        }
    }
}
