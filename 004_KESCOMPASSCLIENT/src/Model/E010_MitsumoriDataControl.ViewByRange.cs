/*
 * Provides row lookups over the UchiwakeView and MeisaiView lists of this partial class, plus
 * helpers that pick a management number and join lines of text. The list methods number each row
 * by its position, keep a window of positions, and keep only rows whose KanriRowState is "D" when
 * withNewRow is false. They then drop rows whose KanriRowType is "T" and keep rows whose
 * KanriRowEdaban equals GetMainRowEdaban, which depends on ViewModel.ViewType. The ByRange
 * variants are different: they first collect the distinct KanriNo values seen in the window, then
 * return every qualifying row in the whole list that carries one of those numbers. This can
 * include rows outside the window.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using SYMETEC_COMMON_LIB.Utility;


    /// <summary>
    /// 01_見積の入力に使われるデータクラスです。
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 工事名称の文字列を連結する
        /// </summary>
        /// <param name="valList">リストの値</param>
        /// <returns>リストの行数が2未満の場合にはnullを、それ以外の場合には値のある最終行までを連結した文字列を返す</returns>
        private string concatStringValue(IEnumerable<string> valList)
        {
            // 2行未満の場合には、nullを返す。
            if (valList.Count() < 2)
            {
                // With fewer than two entries there is nothing to join, so even a single non-empty
                // value yields null.
                return null;
            }

            // Each of the three branches below either sets result and stops, or leaves isContinue
            // true so the general join runs.
            string result = null;
            
            bool isContinue = true;
            string val0 = valList.ElementAt(0);
            string val1 = valList.ElementAt(1);
            if (!string.IsNullOrEmpty(val0))
            {
                // The first value is set and every later value is empty, so the result is that
                // value plus a line break. For example, ["A","",""] gives "A\r\n" and skips the
                // 1024 split.
                if (valList.Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key > 0 && !string.IsNullOrEmpty(A.Value)).Count() == 0)
                {
                    result = val0 + "\r\n";
                    isContinue = false;
                }
            }
            else if(!string.IsNullOrEmpty(val1))
            {
                // The first value is empty, the second is set and everything after it is empty, so
                // the second value is returned without a line break. For example, ["","B",""]
                // gives "B".
                if(valList.Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n).Where(A => A.Key > 1 && !string.IsNullOrEmpty(A.Value)).Count() == 0)                
                {
                    result = val1;
                    isContinue = false;
                }
            }
            else
            {
                // When every value is empty, the join is skipped and result stays null.
                if (valList.Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n).Where(A => !string.IsNullOrEmpty(A.Value)).Count() == 0)
                {                    
                    isContinue = false;
                }
            }

            if (isContinue)
            {
                // This is the position of the last non-empty value. The branches above ensure at
                // least one exists here, so Max has something to work on.
                var maxIndex = valList.Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n).Where(A => !string.IsNullOrEmpty(A.Value)).Select(A => A.Key).Max();
                StringBuilder concat = new StringBuilder();
                for (int i = 0; i < valList.Count(); i++)
                {
                    // Lines are appended from position 0, so leading empty lines are kept. For
                    // example, ["","B","C",""] has maxIndex 2 and builds "\r\nB\r\nC\r\n" when the
                    // line break is "\r\n".
                    concat.AppendLine(valList.ElementAt(i));
                    if (i == maxIndex)
                    {
                        break;
                    }
                }

                string temp = concat.ToString();
                // Dropping the last two characters removes the break after the final line. Only
                // the first element returned by CommonUtility.SplitString with 1024 is kept.
                List<string> values = CommonUtility.SplitString(temp.Substring(0, temp.Length - 2), 1024);
                result = values[0];
            }

            return result;
        }

        /// <summary>
        /// ViewTypeから内訳編番かデータ明細行番号化を調べ、返す。
        /// </summary>
        /// <returns>キー行編番、またはデータ明細行番号を返す。</returns>
        public int? GetMainRowEdaban()
        {
            // The two Uchiwake view types give 0 and every other ViewType gives 1. Although the
            // return type is int?, it is never null, and the list methods compare it with
            // KanriRowEdaban.
            switch (this.ViewModel.ViewType)
            {
                case (int)EsCommonConstant.EsgaDataInput.ViewType.ViewUchiwake:
                case (int)EsCommonConstant.EsgaDataInput.ViewType.ViewUchiwakeClick:
                    return 0;

                default:
                    return 1;
            }
        }

        /// <summary>
        ///  内訳番号があれば内訳番号を、なければ仮内訳番号を返す。
        /// </summary>
        /// <param name="kihon">見積基本情報</param>
        /// <returns>最終管理番号</returns>
        private long? getKanriNo(UdtIOUchiwakeInf kihon)
        {
            // If both UCHIWAKE_NO and KARI_UCHIWAKE_NO are null, the result is null.
            if (kihon.UCHIWAKE_NO.HasValue)
            {
                return kihon.UCHIWAKE_NO;
            }
            else
            {
                return kihon.KARI_UCHIWAKE_NO;
            }
        }

        /// <summary>
        ///  明細番号があれば明細番号を、なければ仮明細番号を返す。
        /// </summary>
        /// <param name="kihon">見積基本情報</param>
        /// <returns>最終管理番号</returns>
        private long? getKanriNo(UdtIOMeisaiInf kihon)
        {
            // Same preference as the Uchiwake overload: MEISAI_NO wins, and KARI_MEISAI_NO is used
            // only when it is null.
            if (kihon.MEISAI_NO.HasValue)
            {
                return kihon.MEISAI_NO;
            }
            else
            {
                return kihon.KARI_MEISAI_NO;
            }
        }

        /// <summary>
        /// 内訳Viewテーブルからビュー出力ようのデータを取得する。
        /// </summary>
        /// <param name="rowIdx">開始行数</param>
        /// <param name="rowCount">行数</param>
        /// <param name="withNewRow">
        /// true:新規作成済みデータ行を含む。
        /// false:新規作成済みデータ行を含まない。
        /// </param>
        /// <returns>
        /// 指定範囲の行のうち、見出し行以外で編番が一致する行を行順に返す。
        /// </returns>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewList(int rowIdx, int rowCount, bool withNewRow)
        {
            // The window covers the half-open positions from rowIdx to rowIdx + rowCount. For
            // example, rowIdx 10 and rowCount 5 selects positions 10–14. Positions past the end of
            // the list are simply absent rather than raising an error.
            int? edaban = this.GetMainRowEdaban();
                      
            // Sorting by position keeps the original list order. The result is a materialised
            // List, so later changes to UchiwakeView do not affect it.
            return this.UchiwakeView
                    .Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Key >= rowIdx && A.Key < rowIdx + rowCount)
                    .Where(A => withNewRow || (!withNewRow && A.Value.KanriRowState == "D"))
                    .Where(A => A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == edaban)
                    .OrderBy(A => A.Key).Select(A => A.Value).ToList();
        }

        /// <summary>
        /// 明細Viewテーブルからビュー出力ようのデータを取得する。
        /// </summary>
        /// <param name="rowIdx">開始行数</param>
        /// <param name="rowCount">行数</param>
        /// <param name="withNewRow">
        /// true:新規作成済みデータ行を含む。
        /// false:新規作成済みデータ行を含まない。
        /// </param>
        /// <returns>
        /// 指定範囲の行のうち、見出し行以外で編番が一致する行を行順に返す。
        /// </returns>
        public IEnumerable<VmMeisaiView> GetMeisaiViewList(int rowIdx, int rowCount, bool withNewRow)
        {            
            int? edaban = this.GetMainRowEdaban();

            // Same filtering as GetUchiwakeViewList, applied to MeisaiView and returned as an
            // array.
            return this.MeisaiView
                    .Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Key >= rowIdx && A.Key < rowIdx + rowCount)
                    .Where(A => withNewRow || (!withNewRow && A.Value.KanriRowState == "D"))
                    .Where(A => A.Value.KanriRowType != "T" && A.Value.KanriRowEdaban == edaban)
                    .OrderBy(A => A.Key).Select(A => A.Value).ToArray();
        }

        /// <summary>
        /// 内訳Viewテーブルからビュー出力ようのデータを取得する。
        /// </summary>
        /// <param name="rowIdx">開始行数</param>
        /// <param name="rowCount">行数</param>
        /// <param name="withNewRow">
        /// true:新規作成済みデータ行を含む。
        /// false:新規作成済みデータ行を含まない。
        /// </param>
        /// <returns>
        /// 指定範囲から抽出した管理番号を持つ行のうち、見出し行以外で編番が一致する行を返す。
        /// </returns>
        public IEnumerable<VmUchiwakeView> GetUchiwakeViewByRange(int rowIdx, int rowCount, bool withNewRow)
        {
            // １、指定領域から抽出した内訳の管理番号を重複除外する。
            IEnumerable<long?> noList = this.UchiwakeView
                                            .Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n)
            .Where(A => A.Key >= rowIdx && A.Key < rowIdx + rowCount)
            .Where(A => withNewRow || (!withNewRow && A.Value.KanriRowState == "D"))
            .Select(A => A.Value.KanriNo).Distinct();

            // In the join below, DefaultIfEmpty pairs each row either with its matching number or
            // with null, and B.HasValue then keeps only matched rows. Because noList is distinct,
            // each row appears at most once. A row whose KanriNo is null is never kept. For
            // example, if the window holds KanriNo 5, 5 and 7, every qualifying row numbered 5 or
            // 7 is returned, in list order.
            int? edaban = this.GetMainRowEdaban();

            // ２、見出し行を除くキー行で抽出する。  １の管理番号を持つ行を返す。
            return this.UchiwakeView.
            SelectMany(A => noList.Where(C => C == A.KanriNo).DefaultIfEmpty(), (A, B) => new { A, B })
            .Where(a => a.A.KanriRowType != "T" && a.A.KanriRowEdaban == edaban && a.B.HasValue)
            .Select(a => a.A).ToList();
        }

        /// <summary>
        /// 明細Viewテーブルからビュー出力ようのデータを取得する。
        /// </summary>
        /// <param name="rowIdx">開始行数</param>
        /// <param name="rowCount">行数</param>
        /// <param name="withNewRow">
        /// true:新規作成済みデータ行を含む。
        /// false:新規作成済みデータ行を含まない。
        /// </param>
        /// <returns>
        /// 指定範囲から抽出した管理番号を持つ行のうち、見出し行以外で編番が一致する行を返す。
        /// </returns>
        public IEnumerable<VmMeisaiView> GetMeisaiViewByRange(int rowIdx, int rowCount, bool withNewRow)
        {
            // １、指定領域から抽出した管理番号を重複除外する。
            int meisaiCount = this.MeisaiView.Count;
            // A plain list with Contains gives the same de-duplication as Distinct, and it keeps
            // first-seen order.
            IList<long?> noList = new List<long?>();
            // The end is clamped to the list size. For example, with 8 rows, rowIdx 5 and rowCount
            // 10, e is 8, so indexing never runs past the end.
            for (int i = rowIdx, e = (meisaiCount < rowIdx + rowCount) ? meisaiCount : rowIdx + rowCount; i < e; i++)
            {
                var meisai = this.MeisaiView[i];
                if (withNewRow || meisai.KanriRowState == "D")
                {
                    // A null KanriNo can enter noList here, and only once.
                    if (noList.Contains(meisai.KanriNo) == false)
                    {
                        noList.Add(meisai.KanriNo);
                    }
                }
            }

            // The edaban is fetched after the window scan. The comparison below uses it for every
            // row.
            int? edaban = this.GetMainRowEdaban();

            // ２、見出し行を除くキー行で抽出する。  1の管理番号を持つ行を返す。
            IList<VmMeisaiView> list = new List<VmMeisaiView>();
            // The whole list is scanned, not just the window, so rows sharing a number but lying
            // outside the range are included.
            for (int i = 0; i < meisaiCount; i++)
            {
                var meisai = this.MeisaiView[i];
                // Contains also matches null, so rows with a null KanriNo are returned when the
                // window held such a row. GetUchiwakeViewByRange drops such rows.
                if (noList.Contains(meisai.KanriNo) && meisai.KanriRowType != "T" && meisai.KanriRowEdaban == edaban)
                {
                    list.Add(meisai);
                }
            }

            // The result is a new list in MeisaiView order. Each row is added at most once because
            // each row is visited once.
            return list;
        }

        /// <summary>
        /// 行番号で指定した内訳Viewの行を返す。
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <returns>該当する内訳Viewの行。なければnull</returns>
        public VmUchiwakeView GetUchiwakeViewByRowNo(int rowIdx)
        {
            // Any position with no row, including a negative one, leaves the sequence empty, and
            // DefaultIfEmpty makes First return null instead of throwing.
            return this.UchiwakeView
                    .Select((n, index) => new { n, index }).ToDictionary(n => n.index, n => n.n)
                    .Where(A => A.Key == rowIdx)
                    .Select(A => A.Value)
                    .DefaultIfEmpty()
                    .First();
        }

        /// <summary>
        /// 行番号で指定した明細Viewの行を返す。
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <returns>該当する明細Viewの行。なければnull</returns>
        public VmMeisaiView GetMeisaiViewByRowNo(int rowIdx)
        {
            // Only the upper bound is compared: any index equal to or above Count returns null.
            if (rowIdx < this.MeisaiView.Count)
            {
                return this.MeisaiView[rowIdx];
            }
            else
            {
                return null;
            }
        }
    }
}
