// Stand-in for the spread grid's enumerations (GrapeCity.WPF.SpreadGrid): the values the client names.
namespace GrapeCity.Windows.SpreadGrid
{
    public enum SelectionType { CellRange, Single, Row, Add, New, Replace, Block, Move, MultiRange, SelectionAdd, ReplaceSelection, ForceSelect, AddRange, AddToSelection, Addition, All, Append, Cell, Cells, ColumnRange, Focus, IgnoreMoveCell, MixedMode, MoveActive, MoveTo, MoveToArea, MultiAppend, Normal, OnlySelectedCell, Range, RightClick, RowExtended, Rows, SelectCells, SingleCell, ToggleSelection, UserDefined }

    // Cell and CellRange; Row, RowRange, EntireRow, Full and Whole; Column, Col, EntireColumn and ColumnRange; AllRange,
    // EntireSheet, Sheet, ViewportRange and WholeSheetRange name the kinds Cells, Rows, Columns and All that a range reports.
    // Declared in value order, so ToString's binary search over the 28 names lands on Cells, Rows, Columns and All.
    public enum CellRangeType { Cell, CellRange = Cell, Cells = Cell, Row, RowRange = Row, EntireRow = Row, Rows = Row, Full = Row, Whole = Row, Column, Col = Column, EntireColumn = Column, ColumnRange = Column, Columns = Column, AllRange, EntireSheet = AllRange, All = AllRange, Sheet = AllRange, ViewportRange = AllRange, WholeSheetRange = AllRange, Block, ColumnHeader, FullColumn, FullRow, Range, RowHeader, SelectRowRange, Undefined }

    public enum CellButtonVisibility { None, Visible, Hidden, NotShown, Never, ShowAlways, Hide, Show, ReadOnly, Invisible, Always, Auto, Collapsed, Focused, FocusedOrEditing, OnEditing, OnMouseOver, ShowForCurrentCell, ShowOnFocus, VisibleOnFocus, VisibleOnMouseOver, WhenActive }

    public enum CellHorizontalAlignment { Left, Center, Right, Stretch, General, Distributed, Justify }

    public enum CellVerticalAlignment { Top, Center, Bottom, Stretch }

    public enum HorizontalPosition { Left, Center, Right, Nearest, NearestEdge }

    public enum VerticalPosition { Top, Center, Bottom, Nearest, Middle, Near, Topmost }

    // Cell, BodyCell, CellSpace and Cellspace name the cell area Cells that a hit test reports, RowHeaders the row header,
    // ColumnRowIntersection the corner; declared in value order.
    public enum SpreadArea { Root, Cells, Cell = Cells, BodyCell = Cells, CellSpace = Cells, Cellspace = Cells, ColumnHeader, RowHeader, RowHeaders = RowHeader, ColumnFooter, CornerHeader, ColumnRowIntersection = CornerHeader, None, All, Body, CellArea, CellViewportArea, TableView }

    public enum LayoutMode { Cell, Template, DataBound, Default, FittingColumn, FixedRows, MappedMultiRow, Normal, NormalMode, SmartMode, Standard }

    public enum BorderLineStyle { None, Thin, Medium, Thick, Double, Dotted, Dashed, Hair, DashDotDot, DoubleLine, MediumDashDot, ThinDashDotDot }

    public enum SetBorderOptions { Left, Top, Right, Bottom, Outline, InsideHorizontal, InsideVertical, All, InnerHorizontal }

    public enum CollectionChangedAction { Add, Remove, Replace, Move, Reset, Added, Insert, Sort }

    public enum ComboBoxValueType { Text, Value, Index, BindingValue, Code, Integer, Member, NoConversion, Property, SelectedValue, SelectedValuePath, String, StringDisplayMember, TextAndSelect, ValueOnly }

    // A column's resize, which ResizeEnded reports, answers to Horizontal, Column and Columns.
    public enum ResizeDirection { Horizontal, Column = Horizontal, Columns = Horizontal, Vertical }

    public enum OperationMode { Normal, ReadOnly, RowMode, SingleSelect, MultiSelect, ExtendedSelect, None, Reading, RowSelect }

    public enum DragMode { None, Row, Column, ColumnReorder, Columns, Disabled, Enabled, ReorderRows }
}

namespace GrapeCity.Windows.SpreadGrid
{
    public enum ClipboardCopyOptions { All, Values, Formatting, AsCells, AsDisplayed, AsStringFormat, Clear, ColumnHeaders, RowHeaders }

    public enum ClipboardPasteOptions { All, Values, Formatting }

    public enum AutoFitType { Cell, CellWithHeader, FillRemainingSpace, BlockRow, FitToLastColumn }

    public enum SelectionPolicy { Single, Range, MultiRange }

    public enum SelectionUnit { Cell, Row, Column }

    // CancelEdit names the kind Cancel that an Escape or CancelEdit reports.
    public enum SpreadEditAction { None, Commit, Cancel, CancelEdit = Cancel, EnterKey }

    public enum SpreadGridCommandResult { Complete, Failed }

    public enum ClearMode { ClearValues, DeleteRows }

    public enum KeyboardNavigationOption { Normal, RuntimeEdit }

    public enum HeaderAutoText { Numbers, Blank }

    public enum RowDisplayState { Normal }

    public enum HighlightHeader { All, None }
}
