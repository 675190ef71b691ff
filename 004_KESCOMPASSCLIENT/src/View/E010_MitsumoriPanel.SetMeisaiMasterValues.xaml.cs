#region ClassHeader
/// <summary>
/// 電子基準注文システム 見積編集パネルクラス
/// </summary>
#endregion
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積画面拡張部品（自身の制御やデータ関連）
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region パブリックメソッド
        /// <summary>
        /// 指定見積管理No(指定行)に単価マスタ単価に指定値を挿入
        /// </summary>
        /// <param name="decVal">挿入する値</param>
        /// <param name="udtInf">単価マスタ情報</param>
        /// <returns>挿入した場合true</returns>
        private bool setMeisaiTankaValRow(decimal? decVal, UdtMstKenTankaMeisaiInf udtInf)
        {
            // The call is refused up front when the panel is disabled, not editable or has no
            // active cell, so no master values are written and the caller gets false.
            var grid = Spread;
            if (!IsEnabled || !CanEdit || grid.ActiveCell == null)
                return false;

            // Unit-price input must be allowed for the row as a whole; the active column's own
            // item is checked separately below, once its header info is known.
            if (!CanInputColumn("MEISAI_TN"))
                return false;

            // 値挿入対象アクティブセル
            var activePosition = grid.ActiveCell.Position;
            int rowIndex = grid.ActiveCell.Position.Row;
            // Collects every column for subject code, name, unit price, tekiyo, unit code and unit
            // name, across all MototeiKbn variants, because the loop below writes each of them
            // from the same master record.
            var cols = grid.Columns.Where(A => A.Name.Contains("KAMOKU_CD") ||
                A.Name.Contains("MEISAI_NM") || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_TANKA) ||
                A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) ||
                A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_CODE) || A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME)).ToList();

            // The record under the active row is looked up; if the row belongs to no detail
            // record, nothing is changed and false is returned.
            var vmView = DataControl.GetMainViewByRowIdx(grid, rowIndex, false) as VmMeisaiView;
            if (vmView == null)
                return false;

            // 見積り明細。cntFirstRow：明細先頭No
            var multis = DataControl.GetMeisaiMainRowWithNo();
            // A record can span several grid rows, so the smallest row index mapped to this record
            // is used as its first row; later name writes, row-height adjustment and the new
            // cursor position all start from this row.
            int cntFirstRow = multis.Where(A => A.Value.Equals(vmView)).Select(A => A.Key).Min();

            // アクティブセル列のヘッダ情報を取得
            var motoTei = E010_MitsumoriCommon.GetColumnHeaderInfo(activePosition.ColumnName);
            // The active cell's column item must itself be inputable, so choosing a master entry
            // while standing on a locked column does nothing.
            if (!CanInputColumn(motoTei.ItemName))
                return false;

            // 対象オプションで本体列がある場合は登録不可
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBL)
            {
                // Under the KBL option, the presence of any collected column with MototeiKbn 0
                // blocks the whole write and shows an information message.
                if (cols.Any(x => E010_MitsumoriCommon.GetColumnHeaderInfo(x.Name).MototeiKbn == 0))
                {
                    MessageBox.Show(Win, Message.WE010_012, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }

            // 単価入力ロックチェック
            var checkRet = LockCellForTankaCheck(grid, new CellRange(activePosition.Row, activePosition.Column, 1, 1));
            // Only the TANI and CHILD lock results stop the write, each with its own message; any
            // other result lets the insert continue.
            switch (checkRet)
            {
                case TANKA_LOCK_RESULT.TANI:
                    MessageBox.Show(WinMstTanka, Message.IE010_044, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                case TANKA_LOCK_RESULT.CHILD:
                    MessageBox.Show(WinMstTanka, string.Format(Message.IE010_053, string.Empty), Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
            }

            // Record-level codes are copied from the master before the per-column loop so that
            // they are set even when none of the matching columns is inputable.
            vmView.MeisaiKihon.BUI_CD = udtInf.BUI_CD;
            vmView.MeisaiKihon.BUI_NM = udtInf.BUI_NM ?? string.Empty;
            vmView.MeisaiKihon.MEISHO_CD = udtInf.MEISHO_CD;
            vmView.MeisaiKihon.TEKIYO_CD = udtInf.TEKIYO_CD;

            // 塗装色範囲外取得時は科目も反映
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.CSV13)
            {
                // Only under the CSV13 option are the subject code and the comment colour also
                // taken from the master.
                vmView.MeisaiKihon.KAMOKU_CD = udtInf.KAMOKU_CD;
                vmView.MeisaiKihon.MEISAI_COMMENT_COLOR = TANKAMST_REF_COLOR_OPCD_13;
            }

            // motoTei is reused for each column; ItemName selects which field to write and
            // MototeiKbn selects which entry of MeisaiDetail receives it.
            motoTei = null;
            foreach (var col in cols)
            {
                motoTei = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                switch (motoTei.ItemName)
                {
                    case "KAMOKU_CD":
                        // The sync flag is raised only around this single assignment and lowered
                        // right after, so whatever MitsumoriCalc does while it is set applies to
                        // this write alone.
                        MitsumoriCalc.SuspendTaniCodeNameSync = true;
                        vmView.MeisaiKihon.KAMOKU_CD = udtInf.KAMOKU_CD;
                        MitsumoriCalc.SuspendTaniCodeNameSync = false;
                        continue;
                    case "MEISAI_NM":
                        // The record's first row, not the active row, is passed, so the name
                        // always lands on the record's own rows whichever of them was active.
                        setMeisaiName(motoTei.MototeiKbn.Value, vmView, udtInf, col, cntFirstRow);
                        continue;
                    case "TEKIYO_NM":
                        setMeisaiTekiyo(motoTei.MototeiKbn.Value, vmView, udtInf, col, cntFirstRow);
                        continue;
                    case "MEISAI_TN":
                        vmView.MeisaiDetail[motoTei.MototeiKbn.Value].MEISAI_TN = decVal; //単価
                        continue;
                    case "TANI_CD":
                        MitsumoriCalc.SuspendTaniCodeNameSync = true;
                        vmView.MeisaiDetail[motoTei.MototeiKbn.Value].TANI_CD = udtInf.TANI_CD;
                        MitsumoriCalc.SuspendTaniCodeNameSync = false;
                        continue;
                    case "TANI_NM":
                        MitsumoriCalc.SuspendTaniCodeNameSync = true;
                        vmView.MeisaiDetail[motoTei.MototeiKbn.Value].TANI_NM = udtInf.TANI_NM;
                        MitsumoriCalc.SuspendTaniCodeNameSync = false;
                        continue;
                    default: break;
                }
            }

            // 摘要記載形式
            foreach (var i in vmView.MeisaiDetail.Keys)
            {
                // Every detail entry of the record gets the property-level tekiyo start setting,
                // not just those whose columns were written.
                vmView.MeisaiDetail[i].TEKIYO_KAISHI_KBN = BukenSetei.TEKIYO_KAISHI_KBN;
            }

            // 見積再計算
            rebuildSpreadData();

            // アンドゥバッファ保存
            PushUndo();

            // 行高さ計算（データにより高さ毎の再調整）
            RowHeightAdjust(cntFirstRow);

            // After rebuilding and row-height changes, the new position is taken from the record's
            // first row in the originally active column, not from the old active row.
            var afterPosition = grid.Cells[cntFirstRow, activePosition.Column].Position;

            // 次行(の明細単価)のアクティブセル位置を計算・移動
            setNextRowIdxMeisai(grid, afterPosition);

            // True tells the caller the master values were applied and the cursor moved on.
            return true;
        }

        /// <summary>
        /// マスタから取得した値を指定した明細(名称)に挿入を行う
        /// </summary>
        /// <param name="motoTeiKbn">登録する本体区分</param>
        /// <param name="vmView">挿入する見積No(行)</param>
        /// <param name="udtInf">単価マスタ情報</param>
        /// <param name="col">名称の列</param>
        /// <param name="rowIdx">挿入する行</param>
        private void setMeisaiName(int motoTeiKbn, VmMeisaiView vmView, UdtMstKenTankaMeisaiInf udtInf, Column col, int rowIdx)
        {
            var spread = Spread;
            var row = spread.Rows[rowIdx];

            // The property's character limit drives splitting; CheckStrLenB returning a negative
            // value is what marks a line as too long.
            int overCount = ViewModel.BukenSetei.TEKIYO_MOJISU_KBN.Value;
            var str = udtInf.MEISAI_NM ?? string.Empty;
            // Empty entries are kept, so a blank line in the master name still counts as a line.
            var lines = str.Split(new string[] { "\r\n" }, StringSplitOptions.None).ToList();
            var wkLines = new List<string>();

            foreach (var ln in lines)
            {
                // For an over-long line only the first piece of the split is kept; if SplitString
                // returns a single piece, that line is left out of wkLines.
                if (ln != null && 0 > SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(ln, overCount))
                {
                    var splitLst = SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(ln, overCount);
                    if (splitLst.Count > 1)
                        wkLines.Add(splitLst.ElementAt(0));
                }
                else
                {
                    wkLines.Add(ln);
                }
            }

            // View types 0 and 1 show the name in one cell, so the full unsplit text goes there;
            // types 2 and 3 spread it over the row above rowIdx and rowIdx itself.
            switch (ViewModel.ViewType)
            {
                case 0:
                case 1:
                    // 名称をそのまま格納
                    row.Cells[col.Index].Value = str;
                    break;

                case 2:
                case 3:
                    // 名称を2行に分けて格納
                    if (wkLines.Count() > 1)
                    {
                        // Only the first two lines are used; with ["A","B","C"], rowIdx-1 gets
                        // "A", rowIdx gets "B", and "C" is not shown.
                        spread.Rows[rowIdx - 1].Cells[col.Index].Value = wkLines.ElementAt(0);
                        spread.Rows[rowIdx].Cells[col.Index].Value = wkLines.ElementAt(1);
                    }
                    else if (wkLines.Count() == 1)
                    {
                        // With one line, the upper cell is cleared so no text is left over from an
                        // earlier name.
                        spread.Rows[rowIdx - 1].Cells[col.Index].Value = null;
                        spread.Rows[rowIdx].Cells[col.Index].Value = wkLines.ElementAt(0);
                    }
                    else
                    {
                        spread.Rows[rowIdx - 1].Cells[col.Index].Value = null;
                        spread.Rows[rowIdx].Cells[col.Index].Value = null;
                    }
                    break;
            }

            //再計算
            RefreshViewData(vmView.KanriNo);
        }

        /// <summary>
        /// マスタから取得した値を指定した明細(摘要)に挿入を行う
        /// </summary>
        /// <param name="motoTeiKbn">登録する本体区分</param>
        /// <param name="vmView">挿入する見積No(行)</param>
        /// <param name="udtInf">単価マスタ情報</param>
        /// <param name="col">摘要の列</param>
        /// <param name="rowIdx">挿入する行</param>
        private void setMeisaiTekiyo(int motoTeiKbn, VmMeisaiView vmView, UdtMstKenTankaMeisaiInf udtInf, Column col, int rowIdx)
        {
            var spread = Spread;
            var row = spread.Rows[rowIdx];

            int overCount = ViewModel.BukenSetei.TEKIYO_MOJISU_KBN.Value;
            var wkLines = new List<string>();
            if (udtInf.TEKIYO_NM != null)
            {
                // Unlike the name, empty lines are dropped here, so blank lines in the master
                // tekiyo do not produce empty rows.
                var lines = udtInf.TEKIYO_NM.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries).ToList();
                foreach (var ln in lines)
                {
                    // Over-long lines are split and every piece is kept, each becoming its own
                    // tekiyo line.
                    if (ln != null && 0 > CommonUtility.CheckStrLenB(ln, overCount))
                    {
                        // 文字数を超過する行は分割して格納
                        var splitLst = CommonUtility.SplitString(ln, overCount);
                        if (splitLst.Count > 1)
                        {
                            foreach (var wkLn in splitLst)
                            {
                                wkLines.Add(wkLn);
                            }
                        }
                    }
                    else
                    {
                        wkLines.Add(ln ?? string.Empty);
                    }
                }
            }

            string tekiyo;
            switch (ViewModel.ViewType)
            {
                // View type 0 joins all lines back into one cell with CRLF; if wkLines is empty,
                // the raw master text (possibly null) is stored unchanged.
                case 0:
                    tekiyo = udtInf.TEKIYO_NM;
                    for (int i = 0; i < wkLines.Count(); i++)
                    {
                        if (i == 0)
                        {
                            tekiyo = wkLines.ElementAt(i);
                        }
                        else
                        {
                            tekiyo = tekiyo + "\r\n" + wkLines.ElementAt(i);
                        }
                    }
                    row.Cells[col.Index].Value = tekiyo;
                    break;

                case 1:
                    // Existing follow rows beyond the first are removed first: with JUZOKU_GYOSU
                    // 3, two rows starting at rowIdx+1 are deleted.
                    if (vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU != null && vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU > 1)
                    {
                        DataControl.DeleteMeiTekiyoByTekiyo(rowIdx + 1, vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU - 1, motoTeiKbn);
                    }
                    var remVmMeisaiView = from x in MeisaiView
                                          where x.MeisaiKihon.DISP_NO > vmView.MeisaiKihon.DISP_NO
                                          select x;
                    // Extra rows are inserted only when another record follows this one; for 3
                    // lines, 2 rows are inserted, then rows rowIdx, rowIdx+1 and rowIdx+2 receive
                    // the lines.
                    if (remVmMeisaiView.Any() && wkLines.Count() > 1)
                    {
                        InsertTekiyo(rowIdx, wkLines.Count() - 1, motoTeiKbn);
                    }

                    row.Cells[col.Index].Value = null;
                    for (int i = 0; i < wkLines.Count(); i++)
                    {
                        spread.Rows[rowIdx + i].Cells[col.Index].Value = wkLines.ElementAt(i);
                    }
                    break;

                case 2:
                case 3:
                    // Views 2 and 3 pair rows, so the old tekiyo count is rounded up to even
                    // before deleting from rowIdx-1: 3 becomes 4, while 2 stays 2.
                    if (vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU != null && vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU != 0)
                    {
                        //旧摘要がある場合 　旧摘要行数の次の偶数行目までが削除対象
                        var j = (vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU % 2 != 0) ? vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU + 1 : vmView.MeisaiDetail[motoTeiKbn].JUZOKU_GYOSU;
                        DataControl.DeleteMeiTekiyoByMulti(rowIdx - 1, j, motoTeiKbn);
                    }
                    //見積りのビューを取得して現在の見積り行数を算出
                    // multis : 見積り明細
                    var multis = DataControl.GetMeisaiMainRowWithNo();
                    // 明細の最後の行数
                    int cntFirstRow = multis.Select(A => A.Key).Max();
                    // Rows are inserted only when rowIdx is not that last row and there is at
                    // least one line; the lines are then written downward from rowIdx-1.
                    if (rowIdx != cntFirstRow && wkLines.Count() > 0)
                    { //現在の行が末尾の行以外の行であること、追加する摘要が1行以上あること
                        InsertTekiyo(rowIdx - 1, wkLines.Count(), motoTeiKbn);
                    }

                    for (int i = 0; i < wkLines.Count(); i++)
                    {
                        spread.Rows[rowIdx - 1 + i].Cells[col.Index].Value = wkLines.ElementAt(i);
                    }
                    break;
            }
            // The record is refreshed once after all tekiyo rows are written, so totals and row
            // mapping reflect the inserted and deleted rows.
            RefreshViewData(vmView.KanriNo);
        }

        /// <summary>
        /// 外部単価マスタ選択行情報を見積金額データ(行ベース)へ挿入する
        /// </summary>
        /// <param name="udtMst">外部単価マスタ情報</param>
        /// <returns>挿入した場合true</returns>
        public bool InsertValueGaibuTanka(UdtMstGaibuTanka udtMst)
        {
            var contentGrid = Spread;
            // Same entry guard as the unit-price insert: a disabled or read-only panel, or no
            // active cell, returns false without adding a row.
            if (!IsEnabled || !CanEdit || contentGrid.ActiveCell == null)
                return false;

            // メイングリッド・フィルタソート処理の際の改行以降の登録不可対応
            if (ViewModel.IsFilter == true || ViewModel.IsSort == true)
                return false;

            // 非同期データ取得・表示処理中か
            if (IsAsyncReadProcessing())
                return false;

            // Only the unit-price columns, one per MototeiKbn, are collected; each one identifies
            // a detail entry to fill.
            string colKey = "__MEISAI_TN__";
            // 見積明細登録単価欄コレクション
            var cols = contentGrid.Columns.Where(A => A.Name.Contains(colKey)).ToList();

            // 対象オプションで本体列がある場合は登録不可
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KBL)
            {
                // Under the KBL option, a unit-price column with MototeiKbn 0 blocks the insert
                // before any row is added.
                if (cols.Any(x => E010_MitsumoriCommon.GetColumnHeaderInfo(x.Name).MototeiKbn == 0))
                {
                    System.Windows.MessageBox.Show(Win, Message.WE010_012, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }
            }
            // 見積アクティブセル位置
            var activePosition = contentGrid.ActiveCell.Position;
            // 新規行を追加
            int rowIdx = activePosition.Row;
            // Exactly one new detail row is added at the active row, with zero for both extra
            // counts; its record is then fetched by that same row index.
            int count = 1;
            int? sPTantoNum = 0;
            int? gaibuKeitaNum = 0;
            AddMeisaiNewRow(rowIdx, count, sPTantoNum, gaibuKeitaNum);
            var multi = DataControl.GetMeisaiViewMainRow(rowIdx);

            DObjMitsumoriColumnHeader motoTei = null;
            UdtIOMeisaiDetail meisaiDetail = null;
            foreach (var col in cols)
            {
                motoTei = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                // Each unit-price column's MototeiKbn picks which detail entry of the new record
                // receives the external master values.
                meisaiDetail = multi.MeisaiDetail[motoTei.MototeiKbn.Value];
                // 各種単価データ格納
                if (CanInputColumn("MEISAI_TN"))
                    meisaiDetail.MEISAI_TN = udtMst.TANKA;
                if (CanInputColumn("MEISAI_NM"))
                    meisaiDetail.MEISAI_NM = DataControl.ConcatString(udtMst.HINMEI_UE, udtMst.HINMEI_SHITA);
                if (CanInputColumn("TANI_NM"))
                    meisaiDetail.TANI_NM = udtMst.GAIBU_TANI_NM;

                if (CanInputColumn("TEKIYO_NM"))
                {
                    //摘要
                    string hinmei_UE = udtMst.KIKAKU_UE;
                    string hinmei_SHITA = udtMst.KIKAKU_SHITA;

                    if (hinmei_UE != null && hinmei_SHITA != null)
                    {
                        addTekiyoForMaster(meisaiDetail, 1, hinmei_UE);
                        addTekiyoForMaster(meisaiDetail, 2, hinmei_SHITA);
                        meisaiDetail.JUZOKU_GYOSU = 2;
                        meisaiDetail.TEKIYO_KAISHI_KBN = 1;
                    }
                    else if (hinmei_UE != null && hinmei_SHITA == null)
                    {
                        addTekiyoForMaster(meisaiDetail, 1, hinmei_UE);
                        meisaiDetail.JUZOKU_GYOSU = 1;
                        meisaiDetail.TEKIYO_KAISHI_KBN = 1;
                    }
                    else if (hinmei_UE == null && hinmei_SHITA != null)
                    {
                        addTekiyoForMaster(meisaiDetail, 1, hinmei_SHITA);
                        meisaiDetail.JUZOKU_GYOSU = 1;
                        meisaiDetail.TEKIYO_KAISHI_KBN = 0;
                    }
                }
            }

            // アンドゥバッファ保存
            PushUndo();

            // 再計算
            RefreshViewData(multi.KanriNo);

            // 次行(の明細単価)のアクティブセル位置を計算・移動
            setNextRowIdxMeisai(contentGrid, activePosition);

            // True is returned once the new row has been filled, even if no column was inputable.
            return true;
        }
        #endregion パブリックメソッド
    }
}
