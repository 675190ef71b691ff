// Stand-in for the JalvoRia ExcelCreator component: the enumerations its callers name.
// Where the callers name one value under several spellings, each spelling is kept with the same value.
namespace JalvoRia.ExcelCreator
{
    /// <summary>Result of the last operation of an <see cref="Xlsx.XlsxCreator"/>.</summary>
    public enum ErrorNo
    {
        NoError = 0,
        OK = NoError,
        None = NoError,
        NONE = NoError,
        Success = NoError,
        SUCCESS = NoError,
        Error_0 = NoError,
        ERROR_NOERR = NoError,
        NOERR = NoError,
        /// <summary>No book is open.</summary>
        BookNotOpen = 1,
        /// <summary>The file could not be opened or read.</summary>
        FileOpen = 2,
        /// <summary>The file could not be written.</summary>
        FileSave = 3,
        /// <summary>No sheet of that name or number.</summary>
        SheetNotFound = 4,
        /// <summary>A cell address could not be read.</summary>
        CellAddress = 5,
        /// <summary>The output form asked for is not written by this component.</summary>
        NotSupported = 6,
        /// <summary>An argument is out of range.</summary>
        Argument = 7,
    }

    /// <summary>File format of a new book.</summary>
    public enum xlsxVersion
    {
        ver2007 = 0,
        Ver2007 = ver2007,
        v2007 = ver2007,
        Excel2007 = ver2007,
        xlsx2007 = ver2007,
        ver2010 = 1,
        ver2013 = 2,
    }

    /// <summary>Border line kinds.</summary>
    public enum BorderStyle
    {
        None = 0,
        Thin = 1,
        THIN = Thin,
        LineThin = Thin,
        Continuous = Thin,
        Medium = 2,
        Dashed = 3,
        Dotted = 4,
        Thick = 5,
        ContinuousThick = Thick,
        Double = 6,
        Hair = 7,
        Line_Hair = Hair,
        DashedFine = Hair,
        MediumDashed = 8,
        DashedLong = MediumDashed,
        DashDot = 9,
        MediumDashDot = 10,
        XLS_MEDIUM_DASH_DOT = MediumDashDot,
        DashDotThick = MediumDashDot,
        DashDotDot = 11,
        DashDotDotFine = DashDotDot,
        MediumDashDotDot = 12,
        DashDotDotThick = MediumDashDotDot,
        SlantDashDot = 13,
        Dot = 14,
        DoubleThick = 15,
    }

    /// <summary>Which sides of a range <see cref="Xlsx.CellAttr.Box"/> draws.</summary>
    public enum BoxType
    {
        /// <summary>The outline of the range.</summary>
        Box = 0,
        /// <summary>The outline and every inner line (a lattice).</summary>
        Ltc = 1,
        /// <summary>The left edge.</summary>
        Left = 2,
        /// <summary>The right edge.</summary>
        Right = 3,
    }

    public enum HorizontalAlignment
    {
        General = 0,
        Left = 1,
        Center = 2,
        Right = 3,
        Fill = 4,
        Justify = 5,
        CenterAcross = 6,
        CenterAcrossSelection = CenterAcross,
        center_across_selection = CenterAcross,
        Distributed = 7,
    }

    public enum VerticalAlignment
    {
        Top = 0,
        Center = 1,
        Bottom = 2,
        Justify = 3,
        Distributed = 4,
    }

    [System.Flags]
    public enum FontStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        Underline = 4,
        Strikeout = 8,
    }

    /// <summary>What <see cref="Xlsx.XlsxCreator.GetMaxArea"/>/<see cref="Xlsx.XlsxCreator.GetMaxData"/> count.</summary>
    public enum MaxEndPoint
    {
        /// <summary>Cells holding a value or an attribute.</summary>
        Default = 0,
        All = Default,
        Both = Default,
        MaxPoint = Default,
        SheetAllArea = Default,
        EndPoint = Default,
        Exist = Default,
        VisibleArea = Default,
        LEFT_TOP = Default,
        /// <summary>Cells holding a value only.</summary>
        Values = 1,
        Data = Values,
        CellData = Values,
        MAXPNT_DATA = Values,
        /// <summary>The last row only is wanted (the column is still given).</summary>
        Row = 2,
        MAX_Y = Row,
    }

    public enum PageOrientation
    {
        Portrait = 0,
        Landscape = 1,
    }

    public enum ScaleMode
    {
        Percent = 0,
        FitToPage = 1,
    }

    /// <summary>What <see cref="Xlsx.Cell.Clear"/> removes.</summary>
    public enum CellClearMode
    {
        /// <summary>Values, formulas and attributes.</summary>
        AllAttribute = 0,
        /// <summary>Values only (formulas stay).</summary>
        Value = 1,
        /// <summary>Formulas only.</summary>
        Formula = 2,
    }

    /// <summary>Whether a book is worked on in memory or through a temporary file.</summary>
    public enum StreamMode
    {
        File = 0,
        Memory = 1,
        memoryStream = Memory,
    }

    /// <summary>Colours of the book's palette (index into the 56-colour palette, 0x7FFF automatic).</summary>
    public enum xlColor
    {
        Automatic = 0x7FFF,
        Black = 8,
        BLACK = Black,
        xlBlack = Black,
        iColorBlack = Black,
        XLCOLOR_BLACK = Black,
        Black1 = Black,
        White = 9,
        Red = 10,
        Lime = 11,
        BLUE = 12,
        Yellow = 13,
        Magenta = 14,
        Cyan = 15,
        LIGHT_CREAM = 43,
    }
}
