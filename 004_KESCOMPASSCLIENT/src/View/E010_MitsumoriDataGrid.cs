/*
 * A spreadsheet grid that also carries row lists for estimate detail and breakdown rows, with
 * helpers for filling and scrolling cells, colouring rows by update code, copying properties onto
 * breakdown details, inserting breakdown rows and comparing copy parameters. AsignRow keeps
 * listUdtSaveMeisai and listUchiwakeDetail in step by inserting into both at the same position.
 * RowColor reads the update code from whichever column the caller picks through DgMitsumoriMeisai
 * or DgMitsumoriUchiwake. New breakdowns from UchiwakeInitManager start with code "I", which
 * RowColor paints light yellow.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積の明細・内訳を行リストで持つスプレッド (貼り付け後の行の整理に使う)
    /// </summary>
    public class E010_MitsumoriDataGrid : KSpreadGrid
    {
        /// <summary>明細行</summary>
        public List<UdtIOMeisaiInf> listUdtMeisai { get; set; } = new List<UdtIOMeisaiInf>();

        /// <summary>内訳行の詳細</summary>
        public List<UdtIOUchiwakeDetail> listUchiwakeDetail { get; set; } = new List<UdtIOUchiwakeDetail>();

        /// <summary>登録済みの内訳明細</summary>
        public List<UdtIOUchiwakeInf> listUdtSaveMeisai { get; set; } = new List<UdtIOUchiwakeInf>();

        /// <summary>行コピーパラメータ</summary>
        public List<UdtIOUchiwakeParam> listUchiwakeParam { get; set; } = new List<UdtIOUchiwakeParam>();

        /// <summary>データ行</summary>
        public IEnumerable<object> DataRowItemsSource
        {
            // A null ItemsSource yields an empty sequence instead of null, so callers can
            // enumerate without a check.
            get { return (this.ItemsSource ?? new object[0]).Cast<object>(); }
        }

        /// <summary>
        /// セルに値を設定し、そのセルをアクティブにします
        /// </summary>
        public void SetCellData(int row, int column, object value)
        {
            this.Cells[row, column].Value = value;
            // The value is written before the cell is made active, so the newly set value is in
            // the cell when it is activated.
            this.ActiveCellPosition = new CellPosition(row, column);
        }

        /// <summary>
        /// 指定行が先頭に見えるよう縦に移動します (範囲外は先頭・末尾に寄せます)
        /// </summary>
        public void ScrollToVerticalOffsetPhysical(int row)
        {
            if (this.Rows.Count == 0)
            {
                return;
            }
            // Out-of-range rows are clamped: with 10 rows, -3 becomes 0 and 15 becomes 9; the
            // scroll always targets column 0.
            int target = row < 0 ? 0 : row >= this.Rows.Count ? this.Rows.Count - 1 : row;
            this.ScrollIntoView(target, 0);
        }

        /// <summary>
        /// 行データの変更を確定します
        /// </summary>
        public void AcceptAllChanges()
        {
            // Assigns the current source back to itself; no item data is changed by this step.
            this.ItemsSource = this.ItemsSource;
        }
    }

    /// <summary>明細スプレッドの列</summary>
    public static class DgMitsumoriMeisai
    {
        // No file shows these values: numbered in order.
        /// <summary>明細No</summary>
        public const int C_COL_MEISAI_NO = 0;
        /// <summary>更新コード</summary>
        public const int C_COL_UPD_CD = 1;
    }

    /// <summary>内訳スプレッドの列</summary>
    public static class DgMitsumoriUchiwake
    {
        // No file shows this value: numbered in order.
        /// <summary>更新コード</summary>
        public const int C_COL_UPD_CD = 0;
    }

    /// <summary>明細行の色</summary>
    public static class MeisaiMng
    {
        /// <summary>
        /// 行の更新コードに応じた背景色 (追加・更新行は色付き、それ以外は白)
        /// </summary>
        public static Brush GetRowColor(E010_MitsumoriDataGrid grid, int row)
        {
            return RowColor.Get(grid, row, DgMitsumoriMeisai.C_COL_UPD_CD);
        }
    }

    /// <summary>内訳行の色</summary>
    public static class UchiwakeMng
    {
        /// <summary>
        /// 行の更新コードに応じた背景色 (追加・更新行は色付き、それ以外は白)
        /// </summary>
        public static Brush GetRowColor(E010_MitsumoriDataGrid grid, int row)
        {
            return RowColor.Get(grid, row, DgMitsumoriUchiwake.C_COL_UPD_CD);
        }
    }

    /// <summary>更新コードの行色</summary>
    internal static class RowColor
    {
        internal static Brush Get(E010_MitsumoriDataGrid grid, int row, int updCdColumn)
        {
            // A null cell or a non-string value gives null, which falls through to the white
            // default.
            string updCd = grid.Cells[row, updCdColumn].Value as string;
            switch (updCd)
            {
                // "I" and "U" (the insert and update codes in CommonConstClient) give light
                // yellow; every other code, including "D" and "GD", gives white.
                case "I":
                case "U":
                    return Brushes.LightYellow;
                default:
                    return Brushes.White;
            }
        }
    }

    /// <summary>内訳スプレッドへの読込</summary>
    public static class DataGridUchiwakeLoader
    {
        /// <summary>
        /// 摘要・詳細の同名の項目を内訳詳細行に写します (null のときは何もしません)
        /// </summary>
        public static void DetailRowCopyWrite(object source, UdtIOUchiwakeDetail target)
        {
            if (source == null || target == null)
            {
                return;
            }
            // Readable source properties are matched by name on the target and copied only when
            // the target is writable and its type accepts the source type. For example, an int
            // goes into an int or object property, while an object source into a string target is
            // skipped.
            foreach (var prop in source.GetType().GetProperties().Where(A => A.CanRead))
            {
                var targetProp = target.GetType().GetProperty(prop.Name);
                if (targetProp != null && targetProp.CanWrite && targetProp.PropertyType.IsAssignableFrom(prop.PropertyType))
                {
                    targetProp.SetValue(target, prop.GetValue(source));
                }
            }
        }

        /// <summary>
        /// 内訳行をスプレッドの指定位置に割り当てます
        /// </summary>
        public static void AsignRow(UdtIOUchiwakeInf inf, E010_MitsumoriDataGrid grid, int? index)
        {
            // A null index or one past the end appends, and a negative index inserts at the front.
            // With 5 saved rows, index 8 gives 5, -2 gives 0 and 3 gives 3.
            int pos = index == null || index > grid.listUdtSaveMeisai.Count ? grid.listUdtSaveMeisai.Count : index < 0 ? 0 : index.Value;
            grid.listUdtSaveMeisai.Insert(pos, inf);
            // The detail list gets an empty detail at the same position, or at its own end when it
            // is shorter. Both lists therefore grow by exactly one on every call.
            grid.listUchiwakeDetail.Insert(pos < grid.listUchiwakeDetail.Count ? pos : grid.listUchiwakeDetail.Count, new UdtIOUchiwakeDetail());
        }
    }

    /// <summary>内訳の初期値</summary>
    public class UchiwakeInitManager
    {
        /// <summary>
        /// 地区・ヘッド・ボディ・枝番のコードを持つ新しい内訳を返します
        /// </summary>
        public UdtIOUchiwakeInf GetUdtInitInf(string areaCd, string headCd, string bodyCd, string bodyEdaCd)
        {
            // UPDATE_CD "I" marks the breakdown as new; RowColor shows such rows in light yellow.
            return new UdtIOUchiwakeInf
            {
                AREA_CD = areaCd,
                UCHIWAKE_HEAD_CD = headCd,
                UCHIWAKE_BODY_CD = bodyCd,
                UCHIWAKE_BODY_EDA_CD = bodyEdaCd,
                UPDATE_CD = "I",
            };
        }
    }

    /// <summary>画面間で共有する管理クラス</summary>
    public static class SharedMemory
    {
        /// <summary>内訳の初期値</summary>
        public static UchiwakeInitManager UchiwakeMng { get; } = new UchiwakeInitManager();
    }

    /// <summary>内訳の行コピーパラメータの比較 (地区・ヘッド・ボディ・枝番)</summary>
    public class CompareUchiwakeParam : IEqualityComparer<UdtIOUchiwakeParam>
    {
        public bool Equals(UdtIOUchiwakeParam x, UdtIOUchiwakeParam y)
        {
            // The same reference is equal, and that includes two nulls; exactly one null is not
            // equal.
            if (ReferenceEquals(x, y)) return true;
            if (x == null || y == null) return false;
            // Only the four codes count, the same four that GetHashCode joins, so equal parameters
            // always hash alike.
            return x.AREA_CD == y.AREA_CD && x.UCHIWAKE_HEAD_CD == y.UCHIWAKE_HEAD_CD
                && x.UCHIWAKE_BODY_CD == y.UCHIWAKE_BODY_CD && x.UCHIWAKE_BODY_EDA_CD == y.UCHIWAKE_BODY_EDA_CD;
        }

        public int GetHashCode(UdtIOUchiwakeParam obj)
        {
            // The "|" separator keeps ("AB","C") and ("A","BC") from producing the same text; a
            // null parameter hashes to 0.
            return obj == null ? 0 : (obj.AREA_CD + "|" + obj.UCHIWAKE_HEAD_CD + "|" + obj.UCHIWAKE_BODY_CD + "|" + obj.UCHIWAKE_BODY_EDA_CD).GetHashCode();
        }
    }
}
