/*
 * Assigns list symbols (letters, kana, iroha, Roman numerals, full-width or ASCII digits) to the
 * KIGO_NM of a range of uchiwake or meisai rows, and also refreshes, rebuilds and moves the
 * selection of the panel's grids. The two symbol setters read rows from DataControl, turn each
 * given grid column into a MototeiKbn key through its header info, and write one symbol per row
 * into that key's detail, reporting whether any value changed. convRomanNum and convZenkakuNum
 * supply the numeric symbols, the latter through a digit map kept in dicZenkaku after first use.
 * The refresh methods raise RowSelectingFlg while DataControl reloads rows, clear it in finally,
 * then reapply the grid design. DataKbn decides whether the uchiwake or meisai path runs in the
 * refresh and move calls.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using KIGO_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KIGO_KBN;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;
using CONTROL_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.CONTROL_KBN;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region プライベート定数

        #endregion

        /// <summary>
        /// 内訳の記号を設定して、内訳データに反映する
        /// </summary>
        /// <param name="kbn">記号区分</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="rowCnt">行数</param>
        /// <param name="colList">テーブル情報</param>
        /// <returns>内訳データに変更があったらtrue、なかったらfalse</returns>
        private bool setUchiwakeKigo(KIGO_KBN kbn, int rowIdx, int rowCnt, IEnumerable<Column> colList)
        {
            // Becomes true once any row's symbol differs from its old value and is never reset
            // between columns, so a change in any one column makes the whole result true.
            bool ret = false;
            // Symbols are numbered from the first row of this range, so the row at rowIdx gets the
            // first symbol whatever its position in the full list.
            var viewList = DataControl.GetUchiwakeViewList(rowIdx, rowCnt, false);

            UdtIOUchiwakeDetail corDetail = null;
            string kigo = null;
            string hensyu = null;

            switch (kbn)
            {
                case KIGO_KBN.ALPHABET_DAI:
                case KIGO_KBN.ALPHABET_SHO:
                case KIGO_KBN.KANA_MOJI:
                case KIGO_KBN.IROHA_MOJI:
                    // The row at position i gets character i of this sequence, so only as many
                    // rows as the sequence has characters receive a symbol and later rows keep
                    // their old value.
                    hensyu = string.Empty;
                    switch (kbn)
                    {
                        case KIGO_KBN.ALPHABET_DAI:
                            // Upper and lower case come from the same source string, so both
                            // alphabet kinds have the same length and order.
                            hensyu = Values.KIGO_ALPHABET.ToUpper();
                            break;
                        case KIGO_KBN.ALPHABET_SHO:
                            hensyu = Values.KIGO_ALPHABET.ToLower();
                            break;
                        case KIGO_KBN.KANA_MOJI:
                            hensyu = Values.KIGO_KANA;
                            break;
                        default:
                            hensyu = Values.KIGO_IROHA;
                            break;
                    }

                    foreach (Column col in colList)
                    {
                        // Each selected column resolves to its own key into UchiwakeDetail, so
                        // selecting two columns writes the same symbol sequence into both details
                        // of every row.
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        for (int i = 0; i < hensyu.Length; i++)
                        {
                            // Stops early when the range holds fewer rows than the sequence has
                            // characters; with 3 rows only positions 0 to 2 are labelled.
                            if (i >= viewList.Count())
                            {
                                break;
                            }

                            corDetail = viewList.ElementAt(i).UchiwakeDetail[moto];
                            // Takes one character at position i; the first row gets the first
                            // character, the second row the second.
                            kigo = hensyu.Substring(i, 1);

                            // The comparison runs before the assignment so the result reports only
                            // real changes; an equal value is still written but leaves ret
                            // unchanged.
                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                case KIGO_KBN.NUMBER_ROMAN:

                    foreach (Column col in colList)
                    {
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        // Roman numerals cover at most 100 rows; row i gets convRomanNum(i + 1),
                        // so the fourth row gets "IV" and rows past the hundredth keep their old
                        // symbol.
                        for (int i = 0; i < 100; i++)
                        {
                            if (i >= viewList.Count())
                            {
                                break;
                            }

                            corDetail = viewList.ElementAt(i).UchiwakeDetail[moto];
                            kigo = convRomanNum(i + 1);

                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                case KIGO_KBN.NUMBER_ZENKAKU:
                case KIGO_KBN.NUMBER_HANKAKU:

                    foreach (Column col in colList)
                    {
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        // Numeric kinds have no cap and label every row of the range.
                        for (int i = 0; i < viewList.Count(); i++)
                        {
                            corDetail = viewList.ElementAt(i).UchiwakeDetail[moto];

                            if (kbn == KIGO_KBN.NUMBER_ZENKAKU)
                            {
                                // Full-width digits of the 1-based position, e.g. the twelfth row
                                // gets "１２".
                                kigo = convZenkakuNum(i + 1);
                            }
                            else
                            {
                                // ASCII digits of the 1-based position, e.g. the twelfth row gets
                                // "12".
                                kigo = (i + 1).ToString();
                            }

                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                default:
                    // Any other kind writes nothing and reports no change.
                    return false;
            }

            return ret;
        }

        /// <summary>
        /// 明細の記号を設定して、内訳データに反映する
        /// </summary>
        /// <param name="kbn">記号区分</param>
        /// <param name="rowIdx">行番号</param>
        /// <param name="rowCnt">行数</param>
        /// <param name="colList">テーブル情報</param>
        /// <returns>明細データに変更があったらtrue、なかったらfalse</returns>
        private bool setMeisaiKigo(KIGO_KBN kbn, int rowIdx, int rowCnt, IEnumerable<Column> colList)
        {
            bool ret = false;
            // Same rules as the uchiwake setter, applied to meisai rows of the given range.
            var viewList = DataControl.GetMeisaiViewList(rowIdx, rowCnt, false);

            UdtIOMeisaiDetail corDetail = null;
            string kigo = null;
            string hensyu = null;

            switch (kbn)
            {
                case KIGO_KBN.ALPHABET_DAI:
                case KIGO_KBN.ALPHABET_SHO:
                case KIGO_KBN.KANA_MOJI:
                case KIGO_KBN.IROHA_MOJI:
                    hensyu = string.Empty;
                    switch (kbn)
                    {
                        case KIGO_KBN.ALPHABET_DAI:
                            hensyu = Values.KIGO_ALPHABET.ToUpper();
                            break;
                        case KIGO_KBN.ALPHABET_SHO:
                            hensyu = Values.KIGO_ALPHABET.ToLower();
                            break;
                        case KIGO_KBN.KANA_MOJI:
                            hensyu = Values.KIGO_KANA;
                            break;
                        default:
                            hensyu = Values.KIGO_IROHA;
                            break;
                    }

                    foreach (Column col in colList)
                    {
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        for (int i = 0; i < hensyu.Length; i++)
                        {
                            if (i >= viewList.Count())
                            {
                                break;
                            }

                            // Each column's MototeiKbn key selects the entry in MeisaiDetail that
                            // receives the symbol.
                            corDetail = viewList.ElementAt(i).MeisaiDetail[moto];
                            kigo = hensyu.Substring(i, 1);

                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                case KIGO_KBN.NUMBER_ROMAN:

                    foreach (Column col in colList)
                    {
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        // Same 100-row cap as for uchiwake; later rows keep their symbol.
                        for (int i = 0; i < 100; i++)
                        {
                            if (i >= viewList.Count())
                            {
                                break;
                            }

                            corDetail = viewList.ElementAt(i).MeisaiDetail[moto];
                            kigo = convRomanNum(i + 1);

                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                case KIGO_KBN.NUMBER_ZENKAKU:
                case KIGO_KBN.NUMBER_HANKAKU:

                    foreach (Column col in colList)
                    {
                        var moto = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name).MototeiKbn.Value;
                        // Every row of the range is labelled by its 1-based position.
                        for (int i = 0; i < viewList.Count(); i++)
                        {
                            corDetail = viewList.ElementAt(i).MeisaiDetail[moto];

                            if (kbn == KIGO_KBN.NUMBER_ZENKAKU)
                            {
                                kigo = convZenkakuNum(i + 1);
                            }
                            else
                            {
                                kigo = (i + 1).ToString();
                            }

                            if (corDetail.KIGO_NM != kigo)
                            {
                                ret = true;
                            }
                            corDetail.KIGO_NM = kigo;
                        }
                    }

                    break;
                default:
                    // Unlisted kinds leave the meisai data untouched.
                    return false;
            }

            return ret;
        }

        /// <summary>
        /// 数字をローマ数字に変換する
        /// </summary>
        /// <param name="num">数字</param>
        /// <returns>ローマ数字</returns>
        private string convRomanNum(int num)
        {
            // The tens part comes from dividing by ELLEZA_COL_SAGAKU_NUMBER, which is 10. For 47,
            // keta is 4, giving "XL", and the units part below gives "VII", so the result is
            // "XLVII". Only keta 1 through 10 map to text, so results stay within 1 to 109.
            int keta = num / ELLEZA_COL_SAGAKU_NUMBER;
            // Stays empty when the tens quotient matches no case below, e.g. a quotient of 0, so
            // small numbers get only the units numeral.
            string ret = string.Empty;

            switch (keta)
            {
                case 1:
                    ret = "X";
                    break;
                case 2:
                    ret = "XX";
                    break;
                case 3:
                    ret = "XXX";
                    break;
                case 4:
                    ret = "XL";
                    break;
                case 5:
                    ret = "L";
                    break;
                case 6:
                    ret = "LX";
                    break;
                case 7:
                    ret = "LXX";
                    break;
                case 8:
                    ret = "LXXX";
                    break;
                case 9:
                    ret = "XC";
                    break;
                case 10:
                    ret = "C";
                    break;
            }

            // A remainder of 0 matches no case and adds nothing, so an exact multiple of the
            // divisor yields only the tens numeral.
            int ichii = num % ELLEZA_COL_SAGAKU_NUMBER;
            string ret2 = string.Empty;
            switch (ichii)
            {
                case 1:
                    ret2 = "I";
                    break;
                case 2:
                    ret2 = "II";
                    break;
                case 3:
                    ret2 = "III";
                    break;
                case 4:
                    ret2 = "IV";
                    break;
                case 5:
                    ret2 = "V";
                    break;
                case 6:
                    ret2 = "VI";
                    break;
                case 7:
                    ret2 = "VII";
                    break;
                case 8:
                    ret2 = "VIII";
                    break;
                case 9:
                    ret2 = "IX";
                    break;
            }

            // Tens numeral first, then units; if either part is empty the result is the other part
            // alone.
            return ret + ret2;
        }

        /// <summary>
        /// 数字を全角数字に変換する
        /// </summary>
        /// <param name="num">数字</param>
        /// <returns>全角数字</returns>
        private string convZenkakuNum(int num)
        {
            // The digit map is built on the first call and kept in the field, so later calls on
            // this panel reuse it.
            if (dicZenkaku == null)
            {
                this.dicZenkaku = new Dictionary<string, string>();
                this.dicZenkaku.Add("0", "０");
                this.dicZenkaku.Add("1", "１");
                this.dicZenkaku.Add("2", "２");
                this.dicZenkaku.Add("3", "３");
                this.dicZenkaku.Add("4", "４");
                this.dicZenkaku.Add("5", "５");
                this.dicZenkaku.Add("6", "６");
                this.dicZenkaku.Add("7", "７");
                this.dicZenkaku.Add("8", "８");
                this.dicZenkaku.Add("9", "９");
            }

            var ret = new StringBuilder();
            // Callers pass a 1-based position, so the string holds only digits and each one has a
            // key in the map.
            var numstr = num.ToString();
            for (int i = 0; i < numstr.Length; i++)
            {
                // Each digit is looked up as a one-character string key, so 105 becomes "１", "０",
                // "５" appended in order.
                ret.Append(dicZenkaku[numstr.Substring(i, 1)]);
            }

            return ret.ToString();
        }

        #region ビューデータ更新

        /// <summary>
        /// スプレッドを特定の管理NOで更新
        /// </summary>
        /// <param name="no">管理NO</param>
        public void RefreshViewData(long? no)
        {
            try
            {
                // The flag is held for the whole reload and cleared in finally, so it is reset
                // even if DataControl throws.
                RowSelectingFlg = true;
                // A DataKbn other than these two refreshes nothing, yet the design below is still
                // reapplied.
                switch (DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        DataControl.RefreshUchiwakeNo(no);
                        break;

                    case DATA_KBN.MEISAI:
                        DataControl.RefreshMeisaiNo(no);
                        break;
                }
            }
            finally
            {
                RowSelectingFlg = false;
            }

            // Runs only after the flag is cleared; if the refresh throws, this line is skipped.
            this.SetSpreadDesign();
        }

        /// <summary>
        /// スプレッドを特定の管理NOで更新
        /// </summary>
        /// <param name="insIdx">コピー位置</param>
        /// <param name="kanriNoList">コピーした内訳・明細KEYリスト</param>
        public void RefreshViewDataForLocalCopy(int insIdx, IEnumerable<long?> kanriNoList)
        {
            try
            {
                // Same flag handling as the single-key refresh, so the flag is cleared even when
                // the copy refresh fails.
                RowSelectingFlg = true;
                switch (DataKbn)
                {
                    case DATA_KBN.UCHIWAKE:
                        // Insert position and copied keys are passed through unchanged;
                        // DataControl places the copied rows.
                        DataControl.RefreshUchiwakeNoForLocalCopy(insIdx, kanriNoList);
                        break;

                    case DATA_KBN.MEISAI:
                        DataControl.RefreshMeisaiNoForLocalCopy(insIdx, kanriNoList);
                        break;
                }
            }
            finally
            {
                RowSelectingFlg = false;
            }

            this.SetSpreadDesign();
        }

        /// <summary>
        /// スプレッドを特定範囲で更新
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        /// <param name="rowCnt">行数</param>
        public void RefreshViewData(int rowIdx, int rowCnt)
        {
            #region コード

            // Stays null when DataKbn matches neither case, and then only the design step runs.
            IEnumerable<long?> kanriNoList = null;

            switch (DataKbn)
            {
                case DATA_KBN.UCHIWAKE:
                    // The keys are copied into a list before any refresh runs, so the set of rows
                    // to refresh is fixed before RefreshUchiwakeNo is called for each one.
                    kanriNoList = DataControl.GetUchiwakeViewByRange(rowIdx, rowCnt, false).Select(A => A.KanriNo).ToList();
                    try
                    {
                        // The flag stays raised across the whole loop, not per key, and is cleared
                        // once in finally.
                        RowSelectingFlg = true;
                        foreach (var noItem in kanriNoList)
                        {
                            DataControl.RefreshUchiwakeNo(noItem);
                        }
                    }
                    finally
                    {
                        RowSelectingFlg = false;
                    }
                    break;

                case DATA_KBN.MEISAI:
                    // Same key snapshot for meisai rows before each one is refreshed by key.
                    kanriNoList = DataControl.GetMeisaiViewByRange(rowIdx, rowCnt, false).Select(A => A.KanriNo).ToList();
                    try
                    {
                        RowSelectingFlg = true;
                        foreach (var noItem in kanriNoList)
                        {
                            DataControl.RefreshMeisaiNo(noItem);
                        }
                    }
                    finally
                    {
                        RowSelectingFlg = false;
                    }
                    break;
            }

            // Design is reapplied once after all keys are refreshed rather than after each key.
            this.SetSpreadDesign();

            #endregion コード
        }
        #endregion

        /// <summary>
        /// スプレッドを再構築する
        /// </summary>
        public void RemakeSpread()
        {
            try
            {
                // Panel and tree are disabled while the grid is rebuilt, then the header values
                // are set and the row range is selected, in that order.
                this.IsEnabled = false;
                this.uchiwakeTree.IsEnabled = false;

                this.rebuildSpreadData();

                this.setPanelHeaderValue();

                this.selectRowRange();
            }
            finally
            {
                // Controls are re-enabled only when notUsing is false; otherwise they stay
                // disabled, also after an exception in the steps above.
                if (notUsing == false)
                {
                    this.IsEnabled = true;
                    this.uchiwakeTree.IsEnabled = true;
                }
            }
        }

        #region 行移動

        /// <summary>
        /// スプレッドを移動する
        /// </summary>
        /// <param name="kbn">制御区分</param>
        /// <param name="isMessage">メッセージ表示可否 true:表示 false:非表示</param>
        /// <returns>移動した場合はtrue、それ以外はfalse</returns>
        public bool MoveRow(CONTROL_KBN kbn, bool isMessage)
        {
            bool ret = false;

            // An empty grid returns false without calling either move helper.
            if (this.spread.Rows.Count == 0)
            {
                return ret;
            }

            // Every DataKbn other than UCHIWAKE takes the meisai path.
            if (DataKbn == DATA_KBN.UCHIWAKE)
            {
                // A non-null result from the helper counts as a move; null leaves the result
                // false.
                if (this.moveRowUchiwake(kbn, isMessage) != null)
                {
                    ret = true;
                }
            }
            else
            {
                // Same rule for meisai rows: only a non-null helper result counts as a move.
                if (this.moveRowMeisai(kbn, isMessage) != null)
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// 明細名称スプレッドを移動する
        /// </summary>
        /// <param name="kbn">制御区分</param>
        /// <returns>移動した場合はtrue、それ以外はfalse</returns>
        public bool MoveRowSpreadMeisai(CONTROL_KBN kbn)
        {
            // An empty name grid returns false before the active row is read.
            if (this.spreadMeisho.Rows.Count == 0)
            {
                return false;
            }

            CellRange range = null;
            // Both directions count from the active row, not from the current selection range.
            var actRow = this.spreadMeisho.ActiveRowIndex;

            switch (kbn)
            {
                case CONTROL_KBN.UP:

                    // 一つ上を選択
                    if (actRow > 0)
                    {
                        // The new range starts one row above the active row and is one row tall;
                        // the -1 column arguments are passed as given.
                        range = new CellRange(actRow - 1, -1, 1, -1);
                        this.spreadMeisho.Select(range, SelectionType.Range);
                    }

                    break;

                case CONTROL_KBN.DOWN:

                    // 一つ下を選択
                    if (actRow < this.spreadMeisho.Rows.Count - 1)
                    {
                        // Only reached when the active row is not the last one, so the new row
                        // index stays inside the grid.
                        range = new CellRange(actRow + 1, -1, 1, -1);
                        this.spreadMeisho.Select(range, SelectionType.Range);
                    }

                    break;
            }

            // Returns true whenever the name grid has rows, also when the active row is at the top
            // or bottom and nothing is selected, and for kinds other than UP and DOWN.
            return true;
        }

        #endregion
    }
}
