// Stand-in for the spread grid's event arguments (GrapeCity.WPF.SpreadGrid).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace GrapeCity.Windows.SpreadGrid
{
    public class EditElementShowingEventArgs : EventArgs
    {
        public FrameworkElement EditElement { get; set; }
        public CellPosition CellPosition { get; set; }
    }

    public class SpreadCellEditEndingEventArgs : CancelEventArgs
    {
        public CellPosition CellPosition { get; set; }
        public SpreadEditAction EditAction { get; set; }
    }

    public class SpreadCellEditEndedEventArgs : CancelEventArgs
    {
        public CellPosition CellPosition { get; set; }
        public SpreadEditAction EditAction { get; set; }
    }

    public class SpreadCellBeginEditEventArgs : CancelEventArgs
    {
        public CellPosition CellPosition { get; set; }
    }

    public class SpreadRowEditEndedEventArgs : EventArgs
    {
        public int RowIndex { get; set; }
        public SpreadEditAction EditAction { get; set; }
    }

    public class SpreadEditActionEventArgs : EventArgs
    {
        public CellPosition CellPosition { get; set; }
        public SpreadEditAction EditAction { get; set; }
    }

    public class SpreadCollectionChangedEventArgs : EventArgs
    {
        public SpreadCollectionChangedEventArgs(CollectionChangedAction action, int index)
        {
            Action = action;
            NewStartingIndex = index;
            OldStartingIndex = index;
            Count = 1;
        }

        public CollectionChangedAction Action { get; private set; }

        public int Index
        {
            get { return NewStartingIndex; }
        }

        public int NewStartingIndex { get; set; }

        public int OldStartingIndex { get; set; }

        public int Count { get; set; }
    }

    public class ClipboardPastingEventArgs : EventArgs
    {
        public CellRange CellRange { get; set; }
        public bool Handled { get; set; }
    }

    public class CellValueChangedEventArgs : EventArgs
    {
        public int Row { get; set; }
        public int Column { get; set; }
    }

    public class SpreadCellEnterEventArgs : EventArgs
    {
        public CellPosition CellPosition { get; set; }
    }

    public class SpreadCellLeaveEventArgs : EventArgs
    {
        public int Row { get; set; }
        public int Column { get; set; }
        public int NewRow { get; set; }
        public int NewColumn { get; set; }
    }

    public class SelectionChangingEventArgs : CancelEventArgs
    {
        public SelectionChangingEventArgs(IList<CellRange> activeSelection, IList<CellRange> previousSelection)
        {
            ActiveSelection = activeSelection;
            PreviousSelection = previousSelection;
        }

        public IList<CellRange> ActiveSelection { get; private set; }

        public IList<CellRange> PreviousSelection { get; private set; }
    }

    public class SpreadScrollChangedEventArgs : EventArgs
    {
        public Orientation ScrollOrientation { get; set; }
        public double NewValue { get; set; }
        public double OldValue { get; set; }
    }

    public class ResizeEventArgs : EventArgs
    {
        public ResizeDirection ResizeDirection { get; set; }
        public int ResizeItem { get; set; }
        public IList<int> Items { get; set; }
    }

    public class SpreadMouseEventArgs : MouseButtonEventArgs
    {
        public SpreadMouseEventArgs(MouseDevice mouse, int timestamp, MouseButton button) : base(mouse, timestamp, button)
        {
        }

        public CellPosition CellPosition { get; set; }

        public CellPosition GetCellPosition()
        {
            return CellPosition;
        }
    }

    public class CellMouseEventArgs : MouseEventArgs
    {
        public CellMouseEventArgs(MouseDevice mouse, int timestamp) : base(mouse, timestamp)
        {
        }

        public CellPosition CellPosition { get; set; }
    }

    public class InitializingNewItemEventArgs : EventArgs
    {
        public InitializingNewItemEventArgs(object newItem)
        {
            NewItem = newItem;
        }

        public object NewItem { get; private set; }
    }

    public class FocusChangedEventArgs : EventArgs
    {
    }

    public class CommandChangedEventArgs : EventArgs
    {
    }
}
