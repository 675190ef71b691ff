using System.Windows.Input;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 見積ColumnInf
    /// </summary>
    public partial class DObjMitsumoriColumnInf
    {
        /// <summary>
        /// 列1ID
        /// </summary>
        public string COL_1_ID { get; set; }

        /// <summary>
        /// 列2ID
        /// </summary>
        public string COL_2_ID { get; set; }

        /// <summary>
        /// 列3ID
        /// </summary>
        public int COL_3_ID { get; set; }

        /// <summary>
        /// CURSOR順No
        /// </summary>
        public int? CURSOR_JUN_NO { get; set; }

        /// <summary>
        /// CategoryNo
        /// </summary>
        public int? CategoryNo { get; set; }

        /// <summary>
        /// Cellタイプ
        /// </summary>
        public int? CellType { get; set; }

        /// <summary>
        /// Column名称
        /// </summary>
        public string ColumnName { get; set; }

        /// <summary>
        /// Format
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// HorizontalAlignment
        /// </summary>
        public int HorizontalAlignment { get; set; }

        /// <summary>
        /// Imeモード
        /// </summary>
        public ImeConversionModeValues? ImeMode { get; set; }

        /// <summary>
        /// InputSpot
        /// </summary>
        public string InputSpot { get; set; }

        /// <summary>
        /// Input単価
        /// </summary>
        public object InputTanka { get; set; }

        /// <summary>
        /// Inputタイプ
        /// </summary>
        public int InputType { get; set; }

        /// <summary>
        /// IsInputMethodEnabled
        /// </summary>
        public bool? IsInputMethodEnabled { get; set; }

        /// <summary>
        /// IsRequired
        /// </summary>
        public bool? IsRequired { get; set; }

        /// <summary>
        /// KEISANPATTERNNo
        /// </summary>
        public int? KEISAN_PATTERN_NO { get; set; }

        /// <summary>
        /// Lowerタイプ
        /// </summary>
        public int LowerType { get; set; }

        /// <summary>
        /// MaxLength
        /// </summary>
        public int? MaxLength { get; set; }

        /// <summary>
        /// MaxValue
        /// </summary>
        public decimal? MaxValue { get; set; }

        /// <summary>
        /// MinValue
        /// </summary>
        public decimal? MinValue { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Nullable
        /// </summary>
        public bool? Nullable { get; set; } = false;

        /// <summary>
        /// Path (the column table sets none: the column's name, the item name that column patterns hold)
        /// </summary>
        public string Path { get { return path ?? ColumnName; } set { path = value; } }
        private string path;

        /// <summary>
        /// RendoColumn
        /// </summary>
        public string RendoColumn { get; set; }

        /// <summary>
        /// RifferItem
        /// </summary>
        public string RifferItem { get; set; }

        /// <summary>
        /// RifferTable
        /// </summary>
        public string RifferTable { get; set; }

        /// <summary>
        /// Table
        /// </summary>
        public string Table { get; set; }

        /// <summary>
        /// Width
        /// </summary>
        public double? Width { get; set; }
    }
}
