using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections.Generic;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// CopyBuffer
    /// </summary>
    public partial class DObjCopyBuffer
    {
        /// <summary>
        /// BufferData
        /// </summary>
        public object BufferData { get; set; }

        /// <summary>
        /// 物件No
        /// </summary>
        public int? BukenNo { get; set; }

        /// <summary>
        /// ClipboardData
        /// </summary>
        public object ClipboardData { get; set; }

        /// <summary>
        /// 列Count
        /// </summary>
        public int ColCount { get; set; }

        /// <summary>
        /// 列Index
        /// </summary>
        public int ColIndex { get; set; }

        /// <summary>
        /// 列名称一覧
        /// </summary>
        public List<string> ColNameList { get; set; }

        /// <summary>
        /// Control区分
        /// </summary>
        public int? ControlKbn { get; set; }

        /// <summary>
        /// Copy区分
        /// </summary>
        public object CopyKbn { get; set; }

        /// <summary>
        /// Data区分
        /// </summary>
        public object DataKbn { get; set; }

        /// <summary>
        /// 親仮明細No
        /// </summary>
        public long? OyaKariMeisaiNo { get; set; }

        /// <summary>
        /// 親明細No
        /// </summary>
        public long? OyaMeisaiNo { get; set; }

        /// <summary>
        /// Rangeタイプ
        /// </summary>
        public CellRangeType RangeType { get; set; }

        /// <summary>
        /// 行Count
        /// </summary>
        public int? RowCount { get; set; }

        /// <summary>
        /// 行Index
        /// </summary>
        public int? RowIndex { get; set; }

        /// <summary>
        /// SaveData
        /// </summary>
        public object SaveData { get; set; }

        /// <summary>
        /// SelectRanges
        /// </summary>
        public CellRange SelectRanges { get; set; }

        /// <summary>
        /// ShousaiDetail
        /// </summary>
        public List<DObjMitsumoriShousaiDetail> ShousaiDetail { get; set; } = new List<DObjMitsumoriShousaiDetail>();

        /// <summary>
        /// 内訳No
        /// </summary>
        public long? UchiwakeNo { get; set; }

        /// <summary>
        /// ユーザーControl
        /// </summary>
        public object UserControl { get; set; }

        /// <summary>
        /// Viewタイプ
        /// </summary>
        public int? ViewType { get; set; }
    }
}
