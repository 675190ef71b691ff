// Stand-in for the spread grid's event arguments (GrapeCity.WPF.SpreadGrid).
using System;
using System.Windows;

namespace GrapeCity.Windows.SpreadGrid
{
    public class EditElementShowingEventArgs : EventArgs
    {
        public FrameworkElement EditElement { get; set; }
    }

    public class SpreadCellEditEndingEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
    }
}
