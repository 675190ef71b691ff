/*
 * Applies one rate, entered in a dialog, to every selected detail row of the lower estimate grid,
 * for the contractor tied to the active column. The active column's item name decides which of
 * three rates (KEIHI_RT, KIBO_KAKE_RT, SATEI_KAKE_RT) is edited. Two parallel branches chosen by
 * SHORI_CODE run the same steps over different data: TOTAL uses MeisaiView and
 * selectMeisaiViewByRange, while KAMOKUBETSU uses KamokuMeisaiView and
 * selectKamokubetsuMeisaiViewByRange. The dialog starts with the rate of one reference row, its
 * result is written to every selected row, and PushUndo(true) runs only when some stored value
 * actually differed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using Spd = GrapeCity.Windows.SpreadGrid;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 下見積単位工事情報掛け率変更処理

        /// <summary>
        /// 下見積単位工事情報掛け率変更処理
        /// </summary>
        /// <returns></returns>
        public bool ShitaMitsumoriRateChange()
        {
            // The active cell's column drives everything below: its item name picks the rate, and
            // its header's MototeiKbn picks which contractor's detail inside each row is read and
            // written.
            string            columnName = shitaSpread.ActiveCell.Position.ColumnName;
            DObjMitsumoriColumnHeader columnHeaderInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(columnName);

            //範囲選択が行選択の場合は変更しない
            if (shitaSpread.SelectedRanges[0].RangeType == Spd.CellRangeType.Row || shitaSpread.SelectedRanges[0].RangeType == Spd.CellRangeType.All)
            {
                // Only the first selected range is inspected, so at least one range must exist. A
                // whole-row or whole-sheet selection does not point at a single rate column, so it
                // is refused here and the method returns false.
                MessageBox.Show(Win, Message.IE010_039, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return false;
            }

            // 経費　or 企画設計　or　経費込　どの掛け率か
            E030_012_RateChange.RATIO_TYPE type = E030_012_RateChange.RATIO_TYPE.KEIHI;

            // A rate column and its companion unit-price column map to the same ratio type. For
            // example, a cell in KIBO_TN edits KIBO_KAKE_RT, not the price.
            switch (columnHeaderInfo.ItemName)
            {
                case "KEIHI_RT":        // 下見積単位工事情報掛け率
                case "KEIHIKOMI_TN":    // 下見積単位工事情報経費込単価
                    type = E030_012_RateChange.RATIO_TYPE.KEIHI;
                    break;
                case "KIBO_KAKE_RT":    // 下見積単位工事情報掛け率
                case "KIBO_TN":         // 下見積単位工事情報単価
                    type = E030_012_RateChange.RATIO_TYPE.KIBO;
                    break;

                case "SATEI_KAKE_RT":   // 下見積単位工事情報掛け率
                case "SATEI_TN":        // 下見積単位工事情報単価
                    type = E030_012_RateChange.RATIO_TYPE.SATEI;
                    break;

                // Any other column gets the same message as a row selection, and the dialog is
                // never opened.
                default:
                    //掛け率変更対象以外の場合は変更しない
                    MessageBox.Show(Win, Message.IE010_039, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
            }
            // The TOTAL and KAMOKUBETSU branches mirror each other step for step, so a change to
            // one usually needs the same change in the other.
            if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.TOTAL)
            {
                //工事別モードの時

                // 列の元請区分より下見積業者を取得する
                var shitamitsumoriGyosha = ShitaMitControl.GetShitamitsumoriGyosha(columnHeaderInfo.MototeiKbn);
                // A column whose MototeiKbn yields no contractor cannot be edited, because every
                // row's GyoshaDetail is indexed by that contractor's MOTO_TEI_KBN.
                if (shitamitsumoriGyosha == null)
                {
                    // 取得できない場合は、処理を終了する
                    MessageBox.Show(Win, Message.IE010_040, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                // 単価列が選択されている行範囲より 下見積単位工事情報を引っ張る
                var vmViewList = selectMeisaiViewByRange();
                // An empty selection ends with false and no message, unlike the other refusals.
                if (vmViewList.Count() == 0)
                {
                    // 表示されてるデータが無い場合は絞めちゃう
                    return false;
                }

                UdtIOMeisaiDetail I011_DataAspectr = null;
                {
                    // Each MeisaiView item is paired with its position, and that position is
                    // treated as the grid row number. The pairs are kept only where the item is
                    // also in vmViewList (matched with ==), and the one at the active row is
                    // taken. DefaultIfEmpty makes the result null instead of throwing when the
                    // active row is outside the selection.
                    var current = ShitaMitControl.MeisaiView.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n).SelectMany(A => vmViewList.Where(C => A.Value == C).DefaultIfEmpty(), (A, B) => new { A, B }).Where(A => A.A.Key == shitaSpread.ActiveCellPosition.Row && A.B != null).Select(A => A.A.Value).DefaultIfEmpty().First();
                    // Example: if the selected rows are 3 to 5 and the active row is 4, row 4's
                    // detail seeds the dialog. If the active row is 7, the else branch sorts the
                    // selected positions and takes the lowest, row 3. That path cannot be empty
                    // here, because vmViewList was checked to be non-empty.
                    if (current != null)
                    {
                        // アクティブ行が選択範囲内の場合は その行の情報を使う
                        I011_DataAspectr = current.GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];
                    }
                    else
                    {
                        // アクティブ行が選択範囲外の場合は 選択範囲の先頭行から情報を持ってくる

                        I011_DataAspectr = ShitaMitControl.MeisaiView.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n)
                                                          .SelectMany(A => vmViewList.Where(C => A.Value == C).DefaultIfEmpty(), (A, B) => new { A, B })  // スペルマンパターン(パクリ)
                                                          .Where(A => A.B != null)                  // 選択範囲外の行を除外
                                                          .OrderBy(A => A.A.Key)                    // 行番号の昇順にソートして
                                                          .Select(A => A.A.Value)
                                                          .First()                                  // 最小行を取得
                                                          .GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];

                    }
                }

                // 該当掛け率を取得する
                decimal? rateBefore = null;
                // Only this one reference row supplies the starting value. Other selected rows may
                // hold different rates, yet all of them receive the single value the user
                // confirms.
                switch (columnHeaderInfo.ItemName)
                {
                    case "KEIHI_RT":
                    case "KEIHIKOMI_TN":
                        rateBefore = I011_DataAspectr.KEIHI_RT;
                        break;

                    case "KIBO_KAKE_RT":
                    case "KIBO_TN":
                        rateBefore = I011_DataAspectr.KIBO_KAKE_RT;
                        break;

                    case "SATEI_KAKE_RT":
                    case "SATEI_TN":
                        rateBefore = I011_DataAspectr.SATEI_KAKE_RT;
                        break;

                    default:
                        break;
                }

                //	掛率変更画面を表示
                E030_012_RateChange f = new E030_012_RateChange(shitamitsumoriGyosha);
                f.Owner = Win;
                f.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // The dialog is labelled with the active column's header text and starts at
                // rateBefore. A false result means no row has been touched and false is returned.
                if (f.ShowDialog(shitaSpread.Columns[shitaSpread.ActiveCell.Position.ColumnName].Header.ToString(), rateBefore) == false)
                {
                    return false;
                }

                // 掛率変更画面から帰ってきた値
                decimal? rateAfter = f.ReturnValue;

                // 対象行数を算出（列選択用）
                int rowCount = -1;

                switch (shitaSpread.SelectedRanges[0].RangeType)
                {
                    // セル選択時
                    case CellRangeType.Cell:
                        int activeRow = shitaSpread.ActiveCell.Position.Row;
                        rowCount = shitaSpread.SelectedRanges[0].RowCount;

                        // 複数行選択
                        if (shitaSpread.SelectedRanges.Count > 1)
                        {
                            rowCount = rowCount + Math.Abs(shitaSpread.SelectedRanges[0].Row - shitaSpread.SelectedRanges[1].Row);
                        }
                        break;

                    // 列選択時
                    case CellRangeType.Column:
                        rowCount = shitaSpread.Rows.Count;
                        break;
                    default:
                        break;
                }

                bool bChanged = false;
                UdtIOMeisaiDetail detail = null;
                // Every selected row's detail for this contractor is overwritten, even when it
                // already equals rateAfter. bChanged only records whether at least one differed.
                // Example: rows holding 0.9, 0.9 and 1.0 set to 0.9 produce one real change, so
                // bChanged is true.
                foreach (VmShitaMitsumoriMeisaiView viewItem in vmViewList)
                {
                    detail = viewItem.GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];
                    switch (type)
                    {
                        case E030_012_RateChange.RATIO_TYPE.KEIHI:
                            if (detail.KEIHI_RT != rateAfter)
                            {
                                // 経費掛け率
                                bChanged = true;
                            }
                            detail.KEIHI_RT = rateAfter;
                            break;

                        case E030_012_RateChange.RATIO_TYPE.KIBO:
                            if (detail.KIBO_KAKE_RT != rateAfter)
                            {
                                // 企画設計掛け率
                                bChanged = true;
                            }
                            detail.KIBO_KAKE_RT = rateAfter;
                            break;

                        case E030_012_RateChange.RATIO_TYPE.SATEI:
                            if (detail.SATEI_KAKE_RT != rateAfter)
                            {
                                // 査定掛け率
                                bChanged = true;
                            }
                            detail.SATEI_KAKE_RT = rateAfter;
                            break;
                    }
                }

                // Undo is pushed after the writes and only if something differed, so confirming
                // the same rate adds no undo step.
                if (bChanged)
                {
                    PushUndo(true);
                }
            }
            else if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                //科目別モードの時

                // 列の元請区分より下見積業者を取得する
                var shitamitsumoriGyosha = ShitaMitControl.GetKamokubetsuShitamitsumoriGyosha(columnHeaderInfo.MototeiKbn);
                // Same flow as TOTAL, except that the contractor comes from the subject-based
                // lookup and rows come from the subject-based views. The refusal message is the
                // same one.
                if (shitamitsumoriGyosha == null)
                {
                    // 取得できない場合は、処理を終了する
                    MessageBox.Show(Win, Message.IE010_040, Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return false;
                }

                // 単価列が選択されている行範囲より 下見積単位工事情報を引っ張る
                var vmViewList = selectKamokubetsuMeisaiViewByRange();
                // An empty subject-based selection also returns false silently.
                if (vmViewList.Count() == 0)
                {
                    // 表示されてるデータが無い場合は絞めちゃう
                    return false;
                }

                UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet I011_DataAspectr = null;
                {
                    // Position in KamokuMeisaiView is taken as the grid row, exactly as MeisaiView
                    // is in the TOTAL branch. The same rule applies: use the active row if it is
                    // selected, otherwise use the lowest selected position.
                    var current = ShitaMitControl.KamokuMeisaiView.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n).SelectMany(A => vmViewList.Where(C => A.Value == C).DefaultIfEmpty(), (A, B) => new { A, B }).Where(A => A.A.Key == shitaSpread.ActiveCellPosition.Row && A.B != null).Select(A => A.A.Value).DefaultIfEmpty().First();
                    if (current != null)
                    {
                        // アクティブ行が選択範囲内の場合は その行の情報を使う
                        I011_DataAspectr = current.GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];
                    }
                    else
                    {
                        // アクティブ行が選択範囲外の場合は 選択範囲の先頭行から情報を持ってくる

                        I011_DataAspectr = ShitaMitControl.KamokuMeisaiView.Select((n, index) => new { index = index, n = n }).ToDictionary(n => n.index, n => n.n)
                                                          .SelectMany(A => vmViewList.Where(C => A.Value == C).DefaultIfEmpty(), (A, B) => new { A, B })  // スペルマンパターン(パクリ)
                                                          .Where(A => A.B != null)                  // 選択範囲外の行を除外
                                                          .OrderBy(A => A.A.Key)                    // 行番号の昇順にソートして
                                                          .Select(A => A.A.Value)
                                                          .First()                                  // 最小行を取得
                                                          .GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];
                    }
                }

                // 該当掛け率を取得する
                decimal? rateBefore = null;
                switch (columnHeaderInfo.ItemName)
                {
                    case "KEIHI_RT":
                    case "KEIHIKOMI_TN":
                        rateBefore = I011_DataAspectr.KEIHI_RT;
                        break;

                    case "KIBO_KAKE_RT":
                    case "KIBO_TN":
                        rateBefore = I011_DataAspectr.KIBO_KAKE_RT;
                        break;

                    case "SATEI_KAKE_RT":
                    case "SATEI_TN":
                        rateBefore = I011_DataAspectr.SATEI_KAKE_RT;
                        break;

                    default:
                        break;
                }

                //	掛率変更画面を表示
                E030_012_RateChange f = new E030_012_RateChange(shitamitsumoriGyosha);
                f.Owner = Win;
                f.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                // Cancelling leaves the subject-based details untouched.
                if (f.ShowDialog(shitaSpread.Columns[shitaSpread.ActiveCell.Position.ColumnName].Header.ToString(), rateBefore) == false)
                {
                    return false;
                }

                // 掛率変更画面から帰ってきた値
                decimal? rateAfter = f.ReturnValue;

                // 対象行数を算出（列選択用）
                int rowCount = -1;

                switch (shitaSpread.SelectedRanges[0].RangeType)
                {
                        // セル選択時
                    case CellRangeType.Cell:
                        int activeRow = shitaSpread.ActiveCell.Position.Row;
                        rowCount = shitaSpread.SelectedRanges[0].RowCount;

                        // 複数行選択
                        if (shitaSpread.SelectedRanges.Count > 1)
                        {
                            rowCount = rowCount + Math.Abs(shitaSpread.SelectedRanges[0].Row - shitaSpread.SelectedRanges[1].Row);
                        }
                        break;

                        // 列選択時
                    case CellRangeType.Column:
                        rowCount = shitaSpread.Rows.Count;
                        break;
                    default:
                        break;
                }

                bool bChanged = false;
                UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet detail = null;
                // Each selected subject row's detail for this contractor receives rateAfter, with
                // the same change tracking as the TOTAL loop.
                foreach (VmShitaMitsumoriKamokuMeisaiView viewItem in vmViewList)
                {
                    detail = viewItem.GyoshaDetail[shitamitsumoriGyosha.MOTO_TEI_KBN.Value];
                    switch (type)
                    {
                        case E030_012_RateChange.RATIO_TYPE.KEIHI:
                            if (detail.KEIHI_RT != rateAfter)
                            {
                                // 経費掛け率
                                bChanged = true;
                            }
                            detail.KEIHI_RT = rateAfter;
                            break;

                        case E030_012_RateChange.RATIO_TYPE.KIBO:
                            if (detail.KIBO_KAKE_RT != rateAfter)
                            {
                                // 企画設計掛け率
                                bChanged = true;
                            }
                            detail.KIBO_KAKE_RT = rateAfter;
                            break;

                        case E030_012_RateChange.RATIO_TYPE.SATEI:
                            if (detail.SATEI_KAKE_RT != rateAfter)
                            {
                                // 査定掛け率
                                bChanged = true;
                            }
                            detail.SATEI_KAKE_RT = rateAfter;
                            break;
                    }
                }

                // One undo entry covers all rows changed by this call.
                if (bChanged)
                {
                    PushUndo(true);
                }
            }

            // True means the selection was accepted and the dialog confirmed, whether or not any
            // value changed. True is also returned when SHORI_CODE matches neither mode, in which
            // case nothing is edited.
            return true;
        }

        #endregion
    }
}
