using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_COMMON_LIB.DataObject.DObject
{
    /// <summary>
    /// 明細UndoRedo
    /// </summary>
    public partial class DObjMeisaiUndoRedo
    {
        /// <summary>
        /// CellPosition一覧
        /// </summary>
        public List<DObjMeisaiUndoRedo.CellPosition> CellPositionList { get; set; }

        /// <summary>
        /// IsOperatedOverMaxBuffer
        /// </summary>
        public bool IsOperatedOverMaxBuffer { get; set; }

        /// <summary>
        /// TotalKg一覧
        /// </summary>
        public List<DObjMeisaiUndoRedo.TotalKg> TotalKgList { get; set; }

        /// <summary>
        /// Updateフラグ
        /// </summary>
        public int UpdateFlg { get; set; }

        /// <summary>
        /// 列Idx
        /// </summary>
        public int colIdx { get; set; }

        /// <summary>
        /// curIdx
        /// </summary>
        public int curIdx { get; set; }

        /// <summary>
        /// db明細Db
        /// </summary>
        public string dbMeisaiDb { get; set; }

        /// <summary>
        /// delete一覧BeforeEdit
        /// </summary>
        public List<UdtReadMeisaiAll> deleteListBeforeEdit { get; set; }

        /// <summary>
        /// delete明細All一覧
        /// </summary>
        public List<UdtReadMeisaiAll> deleteMeisaiAllList { get; set; } = new List<UdtReadMeisaiAll>();

        /// <summary>
        /// filterColumns
        /// </summary>
        public List<string> filterColumns { get; set; }

        /// <summary>
        /// isRedoフラグ
        /// </summary>
        public bool isRedoFlg { get; set; }

        /// <summary>
        /// isUndoフラグ
        /// </summary>
        public bool isUndoFlg { get; set; }

        /// <summary>
        /// lastSortIdx
        /// </summary>
        public int lastSortIdx { get; set; }

        /// <summary>
        /// 一覧BeforeEdit
        /// </summary>
        public ObservableCollection<UdtReadMeisaiAll> listBeforeEdit { get; set; }

        /// <summary>
        /// 明細NoBeforeEdit
        /// </summary>
        public long meisaiNoBeforeEdit { get; set; }

        /// <summary>
        /// 明細No一覧
        /// </summary>
        public List<long> meisaiNoList { get; set; }

        /// <summary>
        /// 明細SpreadDeleteUndoRedo
        /// </summary>
        public List<List<UdtReadMeisaiAll>> meisaiSpreadDeleteUndoRedo { get; set; }

        /// <summary>
        /// 明細SpreadUndoRedo
        /// </summary>
        public List<ObservableCollection<UdtReadMeisaiAll>> meisaiSpreadUndoRedo { get; set; }

        /// <summary>
        /// 行Idx
        /// </summary>
        public int rowIdx { get; set; }

        /// <summary>
        /// spread明細Db
        /// </summary>
        public ObservableCollection<UdtReadMeisaiAll> spreadMeisaiDb { get; set; }

        /// <summary>
        /// セル位置（元に戻す・やり直し時のフォーカス先）
        /// </summary>
        public class CellPosition
        {
            /// <summary>
            /// 行インデックス
            /// </summary>
            public int RowIndex { get; set; }

            /// <summary>
            /// 列インデックス
            /// </summary>
            public int ColumnIndex { get; set; }
        }

        /// <summary>
        /// 重量の合計（元に戻す・やり直し時の表示）
        /// </summary>
        public class TotalKg
        {
            /// <summary>
            /// 正味計
            /// </summary>
            public decimal? NetTotalKg { get; set; }

            /// <summary>
            /// 提出計
            /// </summary>
            public decimal? TeishutsuTotalKg { get; set; }

            /// <summary>
            /// 外部計
            /// </summary>
            public decimal? GaibuTotalKg { get; set; }

            /// <summary>
            /// 定価計
            /// </summary>
            public decimal? TeikaTotalKg { get; set; }

            /// <summary>
            /// 基準計
            /// </summary>
            public decimal? KijunTotalKg { get; set; }
        }
    }
}
