/*
 * Declares event delegate types, a private layout enum and a grid index struct for the partial
 * class, plus two lazy iterators that turn child estimate details into view rows. Both iterators
 * first fetch child details through getMeisaiInfListByDispNo_ForBigData, using oyaMeisai, the
 * minDispNo to maxDispNo range and wsData.MeisaiList. They then expand each detail into one or
 * more VmMeisaiView items. The first iterator builds them with a column pattern lookup and the
 * multi-row builder; the second uses the two-record builder. Because they use yield return, no
 * work happens until the caller enumerates, and each new enumeration repeats it.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積明細グリッドのデータ制御クラスです。
    /// </summary>
    /// <remarks>見積明細グリッドのデータ制御を行います。</remarks>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 見積明細グリッドの値変更時イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">見積明細グリッド値変更イベント引数クラス</param>
        public delegate void ChangeValueHandler(object sender, E010_ChangeValueEventArgs e);

        /// <summary>
        /// 見積単価カウントの加減行フラグ変更時イベントハンドラです。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">見積単価カウント加減フラグ変更イベント引数クラス</param>
        public delegate void ChangeKaragyoHandler(object sender, E010_ChangeKaragyoEventArgs e);

        #region 列見出しパターンID

        /// <summary>
        /// 摘要欄のレイアウトパターン
        /// </summary>
        private enum TEKIYO_CELL_IDX
        {
            /// <summary>
            /// 最初
            /// </summary>
            FIRST = 0,

            /// <summary>
            /// 二番目
            /// </summary>
            SECOND = 1,

            /// <summary>
            /// それ以外
            /// </summary>
            OTHER = 2
        }

        #endregion

        #region 構造体

        /// <summary>
        /// grid行インデックス構造体
        /// </summary>
        public struct SpreadIndex
        {
            #region プロパティ

            /// <summary>行Index</summary>
            public int RowIndex;

            /// <summary>行件数</summary>
            public int RowCount;
            /// <summary>列Index</summary>
            public int ColumnIndex;

            /// <summary>列件数</summary>
            public int ColumnCount;

            #endregion
        }

        #endregion

        /// <summary>
        /// 見積明細のデータ(ビュー)を取得する
        /// </summary>
        /// <param name="oyaMeisai"></param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <param name="wsData"></param>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> getMeisaiViewListByDispNo_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
            // Runs on the first MoveNext, not at call time, so wsData must be non-null by then.
            // The dictionary below is also built once per enumeration, skips pattern rows whose
            // COLUMN_DPNO_TOP is null, and throws ArgumentException from ToDictionary if two rows
            // share a top value.
            IEnumerable<UdtIOMeisaiInf> childMeisaiList = this.getMeisaiInfListByDispNo_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);

            //欄見出掲載位置マスタ(列見出パターンディテール)
            Dictionary<int?, UdtIOColumnPatternDetail> columnDetails =
                this.Panel.ColumnPatternDetail
                    .Where(x => x.COLUMN_DPNO_TOP != null)
                    .ToDictionary(x => x.COLUMN_DPNO_TOP, y => y);

            // Details are expanded in the order the helper returns them, so the view order follows
            // that order.
            foreach (var meisai in childMeisaiList)
            {
                // One detail can expand to several views, all built against the same shared
                // columnDetails lookup.
                foreach (var tmp_vmMeisaiView in this.CreateMeisaiViewByMulti_ForBigData(meisai, columnDetails, wsData))
                {
                    // Results stream out one by one; a caller that stops early leaves later
                    // details unbuilt.
                    yield return tmp_vmMeisaiView;
                }
            }
        }

        /// <summary>
        /// 見積明細のデータ(ビュー)を取得する
        /// </summary>
        /// <param name="oyaMeisai"></param>
        /// <param name="minDispNo"></param>
        /// <param name="maxDispNo"></param>
        /// <param name="wsData"></param>
        /// <returns></returns>
        public IEnumerable<VmMeisaiView> getMeisaiViewListByDispNo2_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
            // Same child-detail fetch as the first iterator, but no column pattern lookup is built
            // here.
            IEnumerable<UdtIOMeisaiInf> childMeisaiList = this.getMeisaiInfListByDispNo_ForBigData(oyaMeisai, minDispNo, maxDispNo, wsData.MeisaiList);

            foreach (var meisai in childMeisaiList)
            {
                // The two-record builder receives only the detail and wsData, with no column
                // pattern data.
                foreach (var tmp_vmMeisaiView in this.CreateMeisaiViewByTwoRec_ForBigData(meisai, wsData))
                {
                    // Flattens each detail's views into a single stream, again built lazily per
                    // item.
                    yield return tmp_vmMeisaiView;
                }
            }
        }
    }
}
