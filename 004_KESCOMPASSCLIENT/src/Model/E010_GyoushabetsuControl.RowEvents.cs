/*
 * Handles row-level events and checks for the estimate grid. After rows are removed, it re-pairs
 * each row's Tag with the item at the same position in ItemsSource and recomputes row heights.
 * RefreshRow reloads the panel while isSpredSelectionChanging is raised, then refreshes the status
 * bar sum, the page number and the ribbon row flags for the current selection. Before moving down
 * a level, the detail and breakdown checks read the active row, list unit and quantity per group,
 * and ask for confirmation when something is missing. Double-clicking a row header selects the
 * tree node with the same partner number. Double-clicking a cell runs the value input path and
 * pushes an undo entry if a value changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010.見積入力(行者別)画面制御
    /// </summary>
    public partial class E010_GyoushabetsuControl
    {
        #region イベント

        #region Spread共通
        /// <summary>
        /// Spread行コレクション変更後イベント
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">イベント引数</param>
        private void Spread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // The sender is cast directly, so this handler only works when it is attached to
            // KSpreadGrid instances.
            KSpreadGrid spread = (KSpreadGrid)sender;
            int i = 0;
            // Only the Remove action does any work; adds, moves and resets fall through without
            // retagging or resizing.
            switch (e.Action)
            {
                case CollectionChangedAction.Remove:
                    //削除時
                    if(spread.Rows.Count == 0)
                    {
                        // An empty grid has no rows to retag or resize.
                        return;
                    }

                    i = 0;
                    // Rows are paired with ItemsSource items by position. For example, after row 2
                    // of 5 is removed, rows 0–3 get items 0–3 of the remaining list as their Tag.
                    foreach (var j in spread.ItemsSource)
                    {
                        spread.Rows[i].Tag = j;
                        i++;
                    }

                    // A node with children gets only height adjustment per row; otherwise each row
                    // also goes through setMeisaiSuFont.
                    if (this.CurrentNode.Children != null)
                    {
                        for (int k = 0; k < spread.Rows.Count(); k++)
                        {
                            //行見出し説明の幅調整処理
                            RowHeightAdjust(spread, k);
                        }
                    }
                    else
                    {
                        for (int k = 0; k < spread.Rows.Count(); k++)
                        {
                            //行見出し説明の幅調整処理
                            RowHeightAdjust(spread, k);
                            // Runs after the height adjustment for the same row, so both steps see
                            // the row with its new Tag.
                            setMeisaiSuFont(spread, k);
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// 行見出し説明の高さサイズ調整処理
        /// </summary>
        /// <param name="kSpread">Spread</param>
        /// <param name="rowIdx">行INDEX</param>
        public void RowHeightAdjust(KSpreadGrid kSpread, int rowIdx)
        {
            // An out-of-range index is ignored, which lets callers loop over rows without their
            // own bounds check.
            if (rowIdx >= kSpread.Rows.Count)
            {
                return;
            }
            // Picks the indexes of columns whose header info item name is BUI_NM, MEISAI_NM or
            // TEKIYO_NM, through isRowHeightTarget.
            var colWidth = kSpread.Columns.Where(A => isRowHeightTarget(A.Name.ToString()))      //調整対象列名
                                          .Select(A => A.Index)                                   //列INDEX
                                          .ToList();                                              //リスト化
            var r = kSpread.Rows[rowIdx];
            // Starts at 1 so that rows whose target cells are all null still count as single-line.
            var maxRow = 1;
            var temp = 0;
            foreach (var A in colWidth)
            {
                object obj = r.Cells[A].Value;
                if (obj != null)
                {
                    // Lines are counted by splitting on Environment.NewLine, so a value containing
                    // two line breaks counts as 3 lines.
                    temp = obj.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.None).Length;
                    if (temp > maxRow)
                    {
                        maxRow = temp;
                    }
                }
            }
            // One line gives 22. For n lines the height is 18 + 12*(n-1): 2 lines give 30 and 3
            // lines give 42. No multi-line count can produce exactly 22.
            double height = maxRow == 1 ? 22 : 18;
            r.Height = height + (12 * (maxRow - 1));

            // セルが複数行の場合は行上詰め、非複数行は行左中央にする
            if (r.Height != 22)
            {
                // Any height other than 22 means the row has several lines, so its content is
                // pinned to the top.
                r.VerticalAlignment = CellVerticalAlignment.Top;
            }
            else
            {
                // Single-line rows, at exactly 22, are centered vertically.
                r.VerticalAlignment = CellVerticalAlignment.Center;
            }
        }
        /// <summary>
        /// 行見出し説明の高さサイズ調整対象列判定
        /// </summary>
        /// <param name="colName">列名</param>
        /// <returns>対象なら true</returns>
        private bool isRowHeightTarget(string colName)
        {
            // The column name is resolved to its header info, and only the ItemName is compared;
            // the lookup result is dereferenced without a null check.
            DObjMitsumoriColumnHeader head = E010_MitsumoriCommon.GetColumnHeaderInfo(colName);
            switch (head.ItemName)
            {
                case ("BUI_NM"):
                case ("MEISAI_NM"):
                case ("TEKIYO_NM"):
                    // Only these three item names make a column's line count affect the row
                    // height.
                    return true;
            }

            return false;
        }
        /// <summary>
        /// 明細数量フォント色変更
        /// </summary>
        /// <param name="kSpread">Spread</param>
        /// <param name="rowIdx">行INDEX</param>
        private void setMeisaiSuFont(KSpreadGrid kSpread, int rowIdx)
        {
            // Only the row index is passed on; the result of getViewByRowIdx is not used here.
            getViewByRowIdx(rowIdx);
        }

        #endregion Spread共通

        /// <summary>
        /// 作成・更新処理
        /// </summary>
        /// <param name="no">Noを指定すると該当行選択。nullは選択行なし</param>
        public void RefreshRow(long? no)
        {
            // The flag stays raised for the whole of RefreshViewData and is lowered in finally,
            // even if the reload throws.
            try
            {
                this.isSpredSelectionChanging = true;
                this.Panel.RefreshViewData(no);
            }
            finally
            { 
                // The flag is lowered before spreadSelChange runs, so the status bar and ribbon
                // are recomputed once for the selection that exists after the reload.
                this.isSpredSelectionChanging = false;
                // 更新後にセレクト状態を変更する
                spreadSelChange(this.Panel.Spread);
            }
        }
        /// <summary>
        /// スプレッドセレクト変更時イベント
        /// </summary>
        /// <param name="spread">スプレッド</param>
        private void spreadSelChange(KSpreadGrid spread)
        {
            // In SHITA_MITSUMORI mode the sum in the status bar is left as it was.
            if (Panel.ShoriMode != E010_MitsumoriCommon.SHORI_MODE.SHITA_MITSUMORI)
            {
                // 金額・内訳金額（合計）ステータスバー更新
                var total = this.sumRangeValue(spread);
                // A null total clears the sum text.
                if (total == null)
                {
                    Win.SetStatusSumValue(string.Empty);
                }
                else
                {
                    // The format "#,###.####" turns 1234.5 into "1,234.5". A total of 0 becomes an
                    // empty string, because the pattern has no required digits.
                    Win.SetStatusSumValue(total.Value.ToString("#,###.####"));
                }
            }

            // 改頁/改丁番号ステータスバー更新
            Panel.SetStatusKaiPage(spread); // 項目が存在しない場合はクリア

            // セルの背景色、リボンボタン
            if (Win.SystemType == 0)
            {
                // Cell background and ribbon flags are only refreshed when Win.SystemType is 0.
                renewRibbonRow();
            }
        }
        /// <summary>
        /// With no active cell, every row-kind ribbon flag is cleared. With an active cell, the row
        /// background is refreshed and only the tax, relation-off, page-break and no-number flags
        /// are recomputed; the other flags keep their values.
        /// </summary>
        private void renewRibbonRow()
        {
            if (this.Panel.Spread.ActiveCell == null)
            {
                // リボンボタン制御
                this.MitViewModel.IsRowMeisai = false;
                this.MitViewModel.IsRowCommentC = false;
                this.MitViewModel.IsRowCommentP = false;
                this.MitViewModel.IsRowShoKei = false;
                this.MitViewModel.IsRowChuKei = false;
                this.MitViewModel.IsRowDaiKei = false;
                this.MitViewModel.IsRowSankoKei = false;
                this.MitViewModel.IsRowShohizei = false;
                this.MitViewModel.IsRowRelationOff = false;
                this.MitViewModel.IsRowKaiPage = false;
                this.MitViewModel.IsRowNoNumber = false;

                // 行委託表示制御
                switch (((App)System.Windows.Application.Current).OptionCode)
                {
                    // Option S and the default branch clear five extra total flags; option B
                    // clears only two of them.
                    case ClientConstant.OPT_CODE.S:
                        this.MitViewModel.IsRowShoshoKei = false;
                        this.MitViewModel.IsRowKei = false;
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        this.MitViewModel.IsRowSoKei = false;
                        break;
                    case ClientConstant.OPT_CODE.B:
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        break;
                    default:
                        this.MitViewModel.IsRowShoshoKei = false;
                        this.MitViewModel.IsRowKei = false;
                        this.MitViewModel.IsRowGoKei = false;
                        this.MitViewModel.IsRowKaiKei = false;
                        this.MitViewModel.IsRowSoKei = false;
                        break;
                }
            }
            else
            {
                // The active cell's row index drives both the background refresh and the attribute
                // checks below.
                var rowIdx = this.Panel.Spread.ActiveCell.Position.Row;
                //セルの背景色
                this.Win.RenewRowZokusei(rowIdx);
                // リボンボタン制御
                this.MitViewModel.IsRowShohizei = this.Panel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.SHOHIZEI);
                // Relation-off has its own query instead of going through IsRowState.
                this.MitViewModel.IsRowRelationOff = this.Panel.DataControl.IsRowRelationOff(rowIdx);
                this.MitViewModel.IsRowKaiPage = this.Panel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.KAI_PAGE);
                this.MitViewModel.IsRowNoNumber = this.Panel.DataControl.IsRowState(rowIdx, E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.NO_NUMBER);
            }
        }

        /// <summary>
        /// 明細行見出しクリック時の下階層移動可否判定
        /// </summary>
        /// <returns>true：下階層へ移動可能, false：移動不可</returns>
        private bool isMeisaiRowHeaderClick()
        {
            // 内訳表示の場合は対象外
            if (this.Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // In breakdown display, a row header click never moves down a level.
                return false;
            }

            //明細表示か少な目明細表示かで取得行変更
            int rowIdx = 0;
            // ウィンドウモード
            if (Panel.Spread.IsVisible == true)
            {
                // In window mode, the main grid's active row is used directly.
                rowIdx = Panel.Spread.ActiveRowIndex;
            }
            else // フルスクリーンモード
            {
                if (this.MitViewModel.ViewType == 2 ||
                    this.MitViewModel.ViewType == 3 ||
                    this.MitViewModel.ViewType == 4)
                {
                    // In full-screen mode with ViewType 2, 3 or 4, the lower grid's row maps to
                    // twice its index in the main grid; for example, row 3 becomes row 6.
                    rowIdx = Panel.ShitaSpread.ActiveRowIndex * 2;
                }
                else
                {
                    rowIdx = Panel.ShitaSpread.ActiveRowIndex;
                }
            }
            // The mapped index is always resolved against Panel.Spread, even when the active row
            // came from ShitaSpread.
            VmMeisaiView data = Panel.DataControl.GetMMainViewByRowIdx(Panel.Spread, rowIdx, false);
            if (data == null)
            {
                // No view for the row means there is nothing to navigate into.
                return false;
            }

            // 子明細を持てない場合はメッセージを表示
            if (!Panel.DataControl.CanHaveMeisaiChild(data))
            {
                // The message and icon are chosen in priority order: maximum depth first, then
                // unit-price lock, then a general notice.
                string msg = null;
                MessageBoxImage icon = MessageBoxImage.Error;

                // With MAX_KAISO_MEISAI set to 5 and the current level at 4, 4+1 >= 5 and the
                // maximum-depth error is shown.
                if (Panel.MeisaiKaisoKbn + 1 >= Properties.Settings.Default.MAX_KAISO_MEISAI)
                {
                    // 最大階層に達している
                    msg = string.Format(Message.EE010_009, Properties.Settings.Default.MAX_KAISO_MEISAI);
                }
                else if (Properties.Settings.Default.LOCK_TANKA)
                {
                    // 単価ロック中
                    msg = string.Format(Message.EE010_012, Display.TXT_TANKA, Display.TXT_MOVE_KAISO);
                }
                else
                {
                    // Only the fallback case is shown as information rather than as an error.
                    msg = Message.IE010_065;
                    icon = MessageBoxImage.Information;
                }
                MessageBox.Show(this.Win, msg, Display.DLG_MESSAGE, MessageBoxButton.OK, icon);
                // Every path through the message returns false, so navigation is blocked after the
                // user sees why.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 明細チェック(子画面表示)
        /// </summary>
        /// <returns>true：子画面表示, false：子画面表示しない</returns>
        public bool checkMeisaiInputBeforeChild()
        {
            // Stays true unless no row is found or the user cancels the confirmation.
            bool hyoujiflg = true;

            //明細表示か少な目明細表示かで取得行変更
            int rowIdx = 0;
            // ウィンドウモード
            if (Panel.Spread.IsVisible == true)
            {
                // Same row selection as isMeisaiRowHeaderClick: the active row in window mode, or
                // the mapped ShitaSpread row in full-screen mode.
                rowIdx = Panel.Spread.ActiveRowIndex;
            }
            else // フルスクリーンモード
            {
                if (this.MitViewModel.ViewType == 2 ||
                    this.MitViewModel.ViewType == 3 ||
                    this.MitViewModel.ViewType == 4)
                {
                    // In full-screen mode with ViewType 2, 3 or 4, the lower grid index is
                    // doubled, the same mapping used for the row header check.
                    rowIdx = Panel.ShitaSpread.ActiveRowIndex * 2;
                }
                else
                {
                    rowIdx = Panel.ShitaSpread.ActiveRowIndex;
                }
            }
            var data = Panel.DataControl.GetMMainViewByRowIdx(Panel.Spread, rowIdx, false);
            if (data == null)
            {
                hyoujiflg = false;
            }

            //メイン明細へ移動可能かどうか
            if (Panel.DataControl.CheckMeisaiInput(data))
            {
                // The dialog is only built when a row was found and CheckMeisaiInput returned
                // true; otherwise hyoujiflg is returned as it stands.
                if (hyoujiflg)
                {
                    StringBuilder sb = new StringBuilder();
                    bool sentakuflg = false;
                    string no = string.Empty;

                    //見積NOが設定されていない場合は'無し'を表示
                    if (!string.IsNullOrEmpty(data.MeisaiDetail.ElementAt(0).Value.MEISAI_NM))
                    {
                        // Line breaks in the first entry's name become spaces, so the name fits on
                        // one line of the message.
                        no = data.MeisaiDetail.ElementAt(0).Value.MEISAI_NM.Replace(Environment.NewLine, " ");
                    }

                    sb.AppendLine("未入力項目があります。下階層へ移動しますか？");

                    sb.Append(Display.TXT_MEISHO + "：");

                    // A HashSet keeps each MototeiKbn once, even though both the unit column and
                    // the quantity column of the same group report it.
                    HashSet<int> boxIndex = new HashSet<int>();

                    string tani = string.Empty;
                    string surou = string.Empty;
                    string meisho = string.Empty;

                    //列毎ループ
                    foreach(var col in this.Panel.Spread.Columns)
                    {
                        DObjMitsumoriColumnHeader wk = null;
                        wk = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                        if (wk.ItemName == "TANI_NM" || wk.ItemName == "MEISAI_SU")
                        {
                            if (wk.MototeiKbn != null)
                            {
                                boxIndex.Add(wk.MototeiKbn.Value);
                            }
                        }
                    }

                    // Six ideographic spaces are appended before byte truncation so that short
                    // unit names are padded toward a common width in the message.
                    string fonttab = "\u3000\u3000\u3000\u3000\u3000\u3000";

                    //見積NOが設定されていない場合は'無し'を表示
                    if (string.IsNullOrEmpty(no))
                    {
                        // A missing name also marks the check as needing confirmation.
                        sentakuflg = true;
                        sb.AppendLine(Display.TXT_NO_INPUT);
                    }
                    else
                    {
                        sb.AppendLine(no);
                    }

                    // Groups are listed in ascending MototeiKbn order.
                    foreach (int i in boxIndex.OrderBy(x => x))
                    {
                        // MototeiKbn values 90 to 93 are left out of the listing.
                        if (i == 90 || i == 91 || i == 92 || i == 93)
                        {
                            continue;
                        }

                        //名称ヘッダー名を取得
                        meisho = Panel.GetHeaderMeisho(i);
                        //単位が設定されていない場合は'無し'を表示
                        if (string.IsNullOrEmpty(data.MeisaiDetail[i].TANI_NM))
                        {
                            sentakuflg = true;
                            tani = Display.TXT_NO_INPUT;
                        }
                        else
                        {
                            //桁数チェック
                            //名称＋*3'うちわけ'文字数分*2桁固定'単位'文字数分（*2）を足して
                            //整合性を合わせる
                            tani = LimitByteLength(data.MeisaiDetail[i].TANI_NM + fonttab, 8);
                        }

                        //数量が設定されていない場合は'無し'を表示
                        string surochan = string.Empty;

                        // A null quantity and a quantity of 0 are both treated as not entered.
                        if (data.MeisaiDetail[i].MEISAI_SU == null || data.MeisaiDetail[i].MEISAI_SU == 0)
                        {
                            sentakuflg = true;
                            surochan = Display.TXT_NO_INPUT;
                        }
                        else
                        {
                            // Tests for a fractional part using absolute values. For 2.5, 2.5 - 2
                            // = 0.5 > 0, so it prints "2.5"; for -2.5 the result is the same 0.5.
                            if (Math.Abs((decimal)data.MeisaiDetail[i].MEISAI_SU) - Math.Abs(Math.Truncate((decimal)data.MeisaiDetail[i].MEISAI_SU)) > 0)
                            {
                                decimal surou_dec = (decimal)data.MeisaiDetail[i].MEISAI_SU;
                                surochan = surou_dec.ToString("#,###.####");
                            }
                            else
                            {
                                // Whole quantities print with group separators and no decimals;
                                // for example, 12000 becomes "12,000".
                                surochan = data.MeisaiDetail[i].MEISAI_SU.Value.ToString("N0");
                            }
                        }
                        
                        // Each group produces one line: the unit label and value, a tab, then the
                        // quantity label and value.
                        sb.Append(meisho + Display.TXT_TANI + "：");
                        sb.Append(tani);
                        sb.Append("\t");
                        sb.Append(meisho + Display.TXT_SURYO + "：");
                        sb.AppendLine(surochan);
                    }

                    // If nothing is missing, no dialog appears and the method returns true.
                    if (sentakuflg)
                    {
                        // The detail check adds one more note line before the dialog; the
                        // breakdown check does not.
                        sb.AppendLine(Environment.NewLine + Display.TXT_BESSI_NO_SU_NO_KEIJO);
                        // OK allows the move; any other result, such as Cancel or closing the
                        // dialog, blocks it.
                        if (MessageBox.Show(sb.ToString(), Display.DLG_INPUT_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Yes) == MessageBoxResult.OK)
                        {
                            hyoujiflg = true;
                        }
                        else
                        {
                            hyoujiflg = false;
                        }
                    }
                }
            }

            return hyoujiflg;
        }
        
        /// <summary>
        /// 内訳チェック(子画面表示)
        /// </summary>
        /// <returns>true：子画面表示, false：子画面表示しない</returns>
        public bool checkUchiwakeInputBeforeChild()
        {
            // Only assigned in window mode; full-screen mode returns before it is used.
            VmUchiwakeView data = null;
            bool hyoujiflg = true;

            //明細表示か少な目明細表示かで取得行変更
            int rowIdx = 0;
            // ウィンドウモード
            if (Panel.Spread.IsVisible == true)
            {
                rowIdx = Panel.Spread.ActiveRowIndex;
                data = Panel.DataControl.GetUMainViewByRowIdx(Panel.Spread, rowIdx, false);
            }
            else // フルスクリーンモード
            {
                // In full-screen mode the breakdown check is skipped entirely and the move is
                // allowed.
                return true;
            }

            if (data == null)
            {
                // No breakdown view for the row means the dialog is not built and false is
                // returned.
                hyoujiflg = false;
            }

            //内訳へ移動可能かどうか
            if (hyoujiflg)
            {
                StringBuilder sb = new StringBuilder();
                bool sentakuflg = false;
                string no = string.Empty;

                //内訳名が設定されていない場合は'無し'を表示
                if (!string.IsNullOrEmpty(data.UchiwakeDetail.ElementAt(0).Value.UCHIWAKE_NM))
                {
                    // Line breaks in the first entry's breakdown name become spaces, so it fits on
                    // one line of the message.
                    no = data.UchiwakeDetail.ElementAt(0).Value.UCHIWAKE_NM.Replace(Environment.NewLine, " ");
                }

                sb.AppendLine("未入力項目があります。下階層へ移動しますか？");

                sb.Append(Display.TXT_MEISHO + "：");

                HashSet<int> boxIndex = new HashSet<int>();

                string tani = string.Empty;
                string surou = string.Empty;
                string meisho = string.Empty;

                //列毎ループ
                foreach (var col in this.Panel.Spread.Columns)
                {
                    DObjMitsumoriColumnHeader wk = null;
                    wk = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                    // Same grouping as the detail check, but it uses the breakdown quantity column
                    // UCHIWAKE_SU.
                    if (wk.ItemName == "TANI_NM" || wk.ItemName == "UCHIWAKE_SU")
                    {
                        if (wk.MototeiKbn != null)
                        {
                            boxIndex.Add(wk.MototeiKbn.Value);
                        }
                    }
                }

                string fonttab = "\u3000\u3000\u3000\u3000\u3000\u3000";

                //見積NOが設定されていない場合は'無し'を表示
                if (string.IsNullOrEmpty(no))
                {
                    sentakuflg = true;
                    sb.AppendLine(Display.TXT_NO_INPUT);
                }
                else
                {
                    sb.AppendLine(no);
                }

                foreach (int i in boxIndex.OrderBy(x => x))
                {
                    if (i == 90 || i == 91 || i == 92 || i == 93)
                    {
                        continue;
                    }

                    //名称ヘッダー名を取得
                    meisho = Panel.GetHeaderMeisho(i);
                    //単位が設定されていない場合は'無し'を表示
                    if (string.IsNullOrEmpty(data.UchiwakeDetail[i].TANI_NM))
                    {
                        sentakuflg = true;
                        tani = Display.TXT_NO_INPUT;
                    }
                    else
                    {
                        //桁数チェック
                        //名称＋*3'うちわけ'文字数分*2桁固定'単位'文字数分（*2）を足して
                        //整合性を合わせる
                        tani = LimitByteLength(data.UchiwakeDetail[i].TANI_NM + fonttab, 8);
                    }

                    //数量が設定されていない場合は'無し'を表示
                    string surochan = string.Empty;

                    // As in the detail check, a null or zero quantity counts as not entered and
                    // forces the confirmation.
                    if (data.UchiwakeDetail[i].UCHIWAKE_SU == null || data.UchiwakeDetail[i].UCHIWAKE_SU == 0)
                    {
                        sentakuflg = true;
                        surochan = Display.TXT_NO_INPUT;
                    }
                    else
                    {
                        // Fractional quantities use "#,###.####"; whole ones use "N0".
                        if (Math.Abs((decimal)data.UchiwakeDetail[i].UCHIWAKE_SU) - Math.Abs(Math.Truncate((decimal)data.UchiwakeDetail[i].UCHIWAKE_SU)) > 0)
                        {
                            decimal surou_dec = (decimal)data.UchiwakeDetail[i].UCHIWAKE_SU;
                            surochan = surou_dec.ToString("#,###.####");
                        }
                        else
                        {
                            surochan = data.UchiwakeDetail[i].UCHIWAKE_SU.Value.ToString("N0");
                        }
                    }

                    sb.Append(meisho + Display.TXT_TANI + "：");
                    sb.Append(tani);
                    sb.Append("\t");
                    sb.Append(meisho + Display.TXT_SURYO + "：");
                    sb.AppendLine(surochan);
                    
                }

                if (sentakuflg)
                {
                    // OK allows the move; any other result blocks it.
                    if (MessageBox.Show(sb.ToString(), Display.DLG_INPUT_CHECK, MessageBoxButton.OKCancel, MessageBoxImage.Warning, MessageBoxResult.Yes) == MessageBoxResult.OK)
                    {
                        hyoujiflg = true;
                    }
                    else
                    {
                        hyoujiflg = false;
                    }
                }
            }

            return hyoujiflg;
        }

        /// <summary>
        /// 文言切出し
        /// </summary>
        /// <param name="input">対象文字列</param>
        /// <param name="maxLength">最大バイト数</param>
        /// <returns>切出し後の文字列</returns>
        private static string LimitByteLength(string input, int maxLength)
        {
            // Keeps the longest prefix whose byte count under Encoding.Default is at most
            // maxLength, recounting each growing prefix. If a full-width space counts as 2 bytes,
            // "m" plus six such spaces keeps "m" and three spaces (1+6=7, while a fourth would
            // make 9).
            return new String(input.TakeWhile((c, i) =>
                Encoding.Default.GetByteCount(input.Substring(0, i + 1)) <= maxLength
            ).ToArray());
        }

        /// <summary>
        /// 親行見出し行クリック時
        /// </summary>
        /// <param name="cell">クリックされたセル</param>
        /// <returns>条件に合致したか</returns>
        private bool rowHeaderDoubleClickAction(Cell cell)
        {
            // 表示ノードが明細行でない場合処理を行わない
            if (this.CurrentNode.Children == null)
            {
                // A node without children is not a summary node, so a row header double-click does
                // nothing there.
                return false;
            }

            // 行見出しの行集計ビュー
            var vmView = (this.Panel.Spread.Rows[cell.Position.Row].Tag as VmGyoushabetsuShukeiView);
            // Rows whose Tag is not a partner summary view have nothing to jump to.
            if (vmView == null)
            {
                return false;
            }

            // 行見出しの協力業者番号と一致するツリーノードを探す
            var treeRootNode = this.TreeData.First(); // root
            // Only the root's direct children are searched. DefaultIfEmpty(null) followed by First
            // yields null when no child has the matching partner number.
            var treeNodeRowHeader = treeRootNode.Children
                                                .Where(A => A.Tree.KYOURYOKU_GYOUSHA_NO == vmView.KyouryokuGyoushaNo)
                                                .DefaultIfEmpty(null)
                                                .First();

            if (treeNodeRowHeader == null)
            {
                return false;
            }

            // 一致したツリーノードを選択して表示
            treeNodeRowHeader.IsSelected = true;
            // The node is selected first, then scrolled into view in the tree.
            this.Tree.TreeNodeIntoView(treeNodeRowHeader);

            return true;
        }

        /// <summary>
        /// スプレッドのダブルクリック時の処理（行見出しは集計行の科目へ、セルは選択入力）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_PreviewMouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Works on this.Spread rather than on the event sender.
            KSpreadGrid kSpread = this.Spread;
            CellHitTestInfo cellInf = kSpread.HitTest(e.GetPosition(kSpread));
            // Clicks that hit no cell, or hit column header rows with a negative row index, are
            // ignored.
            if (cellInf == null || cellInf.RowIndex < 0)
                return;

            bool isChanged;
            if (cellInf.Area == SpreadArea.RowHeader)
            {
                // The column 0 cell is passed only to carry the clicked row position.
                isChanged = rowHeaderDoubleClickAction(kSpread.Cells[cellInf.RowIndex, 0]);
            }
            else
            {
                // A click outside any column, with a negative index, is ignored.
                if (cellInf.ColumnIndex < 0)
                    return;
                Cell cell = kSpread.Cells[cellInf.RowIndex, cellInf.ColumnIndex];
                // The cell's column name is resolved to header info so that the input routine
                // knows which item it is editing.
                isChanged = await isDoubleClickValueAsync(cell, E010_MitsumoriCommon.GetColumnHeaderInfo(cell.Position.ColumnName));
            }

            // セルに変更があったら UNDO
            if (isChanged)
            {
                // An undo entry is pushed only when the tree jump or the value input reported a
                // change.
                PushUndo(true);
            }
        }
        #endregion
    }
}
