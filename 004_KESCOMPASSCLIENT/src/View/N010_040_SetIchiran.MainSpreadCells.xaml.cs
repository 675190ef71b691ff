/*
 * Fills in and locks the cells of two SpreadGrid controls on a summary window and writes the grid
 * data back to records. The header grid gets a rate in row 6 from the values in rows 5 and 7, with
 * the columns filled depending on the output mode and input flags. The main grid is rebuilt from a
 * deep copy of the view model's rows: the difference column is recalculated, the selection is
 * restored, cell types, locks and backgrounds are reapplied, and expense totals are recalculated.
 * saveMainSpread expands each grid row into one record per displayed column, and the two write
 * methods hand record sets to the change routines and return their success flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_040_SetIchiran.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_040_SetIchiran : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 粗利率を計算して設定する.
        /// </summary>
        private void setArariRitsu()
        {
            var mototeiCount = this.mototeiList.Count();
            // A null flag counts as false and a null input category as 0; a category that matches
            // neither constant writes nothing in the per-building mode.
            switch (viewModel.BukenInf.SOKATSU_MODE_KBN)
            {
                // 出力形式：PDFの場合
                case SOKATSU_MODE_KBN_KYUKETSU:
                    for (int i = 0; i < headerSpread.Columns.Count; i++)
                    {
                        var grossProfit = this.headerSpread[7, i].Value as decimal?;
                        var constructionPrice = this.headerSpread[5, i].Value as decimal?;
                        // 差額を表示で差額の場合は空欄へ設定
                        if (shouldDispSagaku && i == headerLastSubscript)
                        {
                            this.headerSpread[6, headerLastSubscript].Value = null;
                            continue;
                        }
                        this.headerSpread[6, i].Value = calcGrossProfitRate(constructionPrice,grossProfit);
                    }
                    break;
                case SOKATSU_MODE_KBN_TOBETSU:
                    // 粗利率マスタの存在
                    var isExistsArariRitsuType = this.viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG ?? false;
                    // (課税区分に関わらず)粗利額が入力済か
                    var isInputArari = this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG ?? false;
                    // 入力区分1.工事価格から算出
                    var kojiKakakuNyuryokuKbn = this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN ?? 0;
                    // 棟全体で、マスタあり 且つ 入力区分1.工事価格から算出
                    if (isExistsArariRitsuType && kojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU)
                    {
                        for (int i = 0; i < headerSpread.ColumnCount; i++)
                        {
                            var grossProfit = this.headerSpread[7, i].Value as decimal?;
                            var constructionPrice = this.headerSpread[5, i].Value as decimal?;
                            this.headerSpread[6, i].Value = calcGrossProfitRate(constructionPrice, grossProfit);
                        }
                    }
                    // 棟全体で、マスタなし 且つ 入力区分1.工事価格から算出
                    if (!isExistsArariRitsuType && kojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU)
                    {
                        for (int i = 0; i < headerSpread.ColumnCount; i++)
                        {
                            var grossProfit = this.headerSpread[7, i].Value as decimal?;
                            var constructionPrice = this.headerSpread[5, i].Value as decimal?;
                            if(i == 0)
                            {
                                this.headerSpread[6, i].Value = calcGrossProfitRate(constructionPrice, grossProfit);
                                continue;
                            }
                            this.headerSpread[6, i].Value = null;
                        }
                    }
                    // 棟全体で、マスタあり 且つ 入力区分0.粗利額から算出
                    if (isExistsArariRitsuType && kojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO)
                    {
                        for (int i = 0; i < headerSpread.ColumnCount; i++)
                        {
                            var grossProfit = this.headerSpread[7, i].Value as decimal?;
                            var constructionPrice = this.headerSpread[5, i].Value as decimal?;
                            // 工事価格(ロック)
                            this.headerSpread[5, i].Locked = true;
                            this.headerSpread[6, i].Value = calcGrossProfitRate(constructionPrice, grossProfit);
                        }
                    }
                    // 棟全体で、マスタなし 且つ 入力区分0.粗利額から算出
                    if (!isExistsArariRitsuType && kojiKakakuNyuryokuKbn == SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO)
                    {
                        for (int i = 0; i < headerSpread.ColumnCount; i++)
                        {
                            var grossProfit = this.headerSpread[7, i].Value as decimal?;
                            var constructionPrice = this.headerSpread[5, i].Value as decimal?;
                            // Row 5 is locked in every column, including those whose rate cell is
                            // cleared.
                            this.headerSpread[5, i].Locked = true;
                            if (i == 0)
                            {
                                this.headerSpread[6, i].Value = calcGrossProfitRate(constructionPrice, grossProfit);
                                continue;
                            }
                            this.headerSpread[6, i].Value = null;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// 粗利率を計算した結果を返す.
        /// </summary>
        /// <param name="prmGrossProfit">粗利額</param>
        /// <param name="prmConstructionPrice">工事価格</param>
        /// <returns>粗利率</returns>
        private decimal? calcGrossProfitRate(decimal? prmGrossProfit, decimal? prmConstructionPrice)
        {
            // Null inputs count as zero, so a missing divisor gives 0 rather than null.
            var grossProfit = prmGrossProfit ?? 0;
            var constructionPrice = prmConstructionPrice ?? 0;
            // Example: first argument 300 and second 1200 give (300 / 1200) * 100 = 25. The result
            // is not rounded, and a zero divisor returns 0 instead of throwing.
            if (constructionPrice == 0)
            {
                return 0;
            }
            return (grossProfit / constructionPrice) * 100;
        }

        /// <summary>
        /// 総括兵出力区分のデータを書き込む.
        /// </summary>
        /// <returns>正常処理の実行可否を表す値</returns>
        private async Task<bool> writeHeiKg(
            IEnumerable<UdtSokatsuHeiretsu> heirestsu,
            IEnumerable<UdtSokatsuHeiUchiKg> uchiKg
        )
        {
            // 総括兵レコード
            var table = heirestsu;
            // Null parent records are dropped before the call, and the detail sequence is
            // materialized into a list, so the change routine enumerates each only once.
            return await ChangeHeiKg(
                table.Where(d => d != null), uchiKg.ToList()
            );
        }

        /// <summary>
        /// 総括棟出力区分のデータを書き込む.
        /// </summary>
        /// <returns>正常処理の実行可否</returns>
        private async Task<bool> writeTouKg(
            IEnumerable<UdtSokatsuTou> touHeader,
            IEnumerable<UdtSokatsuTouUchiKg> touUchiKg
        )
        {
            // Both sequences go to ChangeTou unchanged, and its result is returned as the success
            // flag.
            return await ChangeTou(
                touHeader, touUchiKg
            );
        }

        /// <summary>
        /// スプレッドの背景色とセルの設定を行う.
        /// </summary>
        private void setCellSettings()
        {
            // スプレッドのカラム数を設定
            mainSpread.ColumnCount = mototeiList.Count() + 3;
            // 量(固定テキスト用)
            TextCellType text = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Char, MaxLength = LENGTH_TEXT };
            // 金額用
            NumberCellType number = new NumberCellType
            {
                AllowDeleteToNull = false,
                AllowSpin = false,
                SpinButtonVisibility = CellButtonVisibility.OnMouseOver,
                FieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberFieldSet(MONEY_FORMAT),
                DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.NumberDisplayFieldSet(MONEY_FORMAT),
                MaxValue = 999999999999.9999m,
                MinValue = -999999999999.9999m,
            };
            // 経費項目
            UdtHanyoNameRet pathDummy = new UdtHanyoNameRet();
            // Both binding paths come from property expressions on a dummy instance, so the combo
            // shows HANYO_NM and stores HANYO_MEISHO_KBN, and they stay correct if those
            // properties are renamed.
            string contentPath = CommonUtility.GetPropertyName<string>(() => pathDummy.HANYO_NM);
            string selectedValuePath = CommonUtility.GetPropertyName<int?>(() => pathDummy.HANYO_MEISHO_KBN);
            // The expense-item column uses keiLevelList as the list of choices for every row.
            ComboBoxCellType keiLevelCell = new ComboBoxCellType()
            {
                ContentPath = contentPath,
                SelectedValuePath = selectedValuePath,
                ItemsSource = keiLevelList,
            };

            // Rows are indexed against the grid's item source below, so every row index must exist
            // in that source.
            for (int mainSpreadRowIndex = 0; mainSpreadRowIndex < mainSpread.RowCount; mainSpreadRowIndex++)
            {
                // カラム別にセルの型、色、ロックの設定
                mainSpread.Cells[mainSpreadRowIndex, 0].CellType = keiLevelCell;
                // Columns 1 and 2 share one text editor limited to LENGTH_TEXT characters.
                mainSpread.Cells[mainSpreadRowIndex, 1].CellType = text;
                mainSpread.Cells[mainSpreadRowIndex, 2].CellType = text;
                // Amount columns run from 3 up to dispMainCount - 1; they are always locked here
                // because their values are computed, not typed.
                for (int mainSpreadColumnIndex = 3;
                    mainSpreadColumnIndex < dispMainCount; mainSpreadColumnIndex++)
                {
                    // The number type is set on the whole column, so it is reassigned once for
                    // each row; it does not allow deleting to null and accepts values within
                    // ±999999999999.9999.
                    mainSpread.Columns[mainSpreadColumnIndex].CellType = number;
                    mainSpread.Cells[mainSpreadRowIndex, mainSpreadColumnIndex].Locked = true;
                }
                // 経費項目名の入力は行の数だけ
                if (mainSpread[mainSpreadRowIndex, 0].Value != null)
                {
                    // 行ロック解除
                    mainSpread.Cells[mainSpreadRowIndex, 0].Locked = false;
                    // A row whose expense-item cell has a value keeps its first three columns
                    // editable; an empty row is fully locked.
                    mainSpread.Cells[mainSpreadRowIndex, 1].Locked = false;
                    mainSpread.Cells[mainSpreadRowIndex, 2].Locked = false;
                }
                else
                {
                    // 行ロック
                    mainSpread.Cells[mainSpreadRowIndex, 1].Locked = true;
                    mainSpread.Cells[mainSpreadRowIndex, 2].Locked = true;
                    // 内訳がない行の経費項目は入力できない
                    mainSpread.Cells[mainSpreadRowIndex, 0].Locked = true;
                }

                // 内訳がない行は「例外チェック」:内訳がない時
                var viewSokatsuHeiKgs = ((mainSpread.ItemsSource as IEnumerable<VmSokatsuHeiKg>).ToArray() as IList<VmSokatsuHeiKg>);
                // Rows whose unit category is unknown, in either the parent detail or the building
                // detail, get column 2 locked even if the row was unlocked above.
                if (viewSokatsuHeiKgs[mainSpreadRowIndex].HeiUchiKg != null)
                {
                    // 「例外チェック」:単位区分が不明(1)
                    if (viewSokatsuHeiKgs[mainSpreadRowIndex].HeiUchiKg.UCHIWAKE_ZOKUSEI_KBN == UCHIWAKE_ZOKUSEI_KBN_FUMEI)
                    {
                        // 補足の行ダメ
                        mainSpread.Cells[mainSpreadRowIndex, 2].Locked = true;
                    }
                }
                // Both details are checked independently, so either one alone is enough to lock
                // column 2.
                if (viewSokatsuHeiKgs[mainSpreadRowIndex].TouUchiKg != null)
                {
                    // 「例外チェック」:単位区分が不明(1)
                    if (viewSokatsuHeiKgs[mainSpreadRowIndex].TouUchiKg.UCHIWAKE_ZOKUSEI_KBN == UCHIWAKE_ZOKUSEI_KBN_FUMEI)
                    {
                        // 補足の行ダメ
                        mainSpread.Cells[mainSpreadRowIndex, 2].Locked = true;
                    }
                }
                // 背景色設定
                setMainBackground(LOOP_TYPE.ROW, mainSpreadRowIndex);
            }
        }

        /// <summary>
        /// スプレッド勘定科目の背景色を設定する
        /// </summary>
        private void setMainBackground(LOOP_TYPE type, int loopCounter = 0)
        {
            // The row case reads each cell's Locked flag, so it must run after all lock settings
            // for that row.
            Cell cell;
            switch (type)
            {
                // Only the row case does anything; the column and cell cases leave backgrounds as
                // they are.
                case LOOP_TYPE.COLUMN:
                    break;
                // 行指定で背景を設定
                case LOOP_TYPE.ROW:
                    for (int i = 0; i < mainSpread.ColumnCount; i++)
                    {
                        cell = mainSpread[loopCounter, i];
                        // Amount cells in a row that has an expense item get the expense colour
                        // whether or not they are locked; all other cells are coloured by their
                        // lock state.
                        if (3 <= i && mainSpread[loopCounter, 0].Value != null)
                        {
                            cell.Background = KeiColor;
                        }
                        else if (cell.Locked == true)
                        {
                            cell.Background = DisabledColor;
                        }
                        else
                        {
                            cell.Background = EditableColor;
                        }
                    }
                    break;
                // セルの背景色設定
                case LOOP_TYPE.CELL:
                    break;
            }
        }

        /// <summary>
        /// 入力可能な位置に応じて背景色を設定
        /// </summary>
        /// <param name="type"></param>
        /// <returns>trueならば入力可能</returns>
        private bool setArariKojiLoced(KOJI_ARARI_TYPE type)
        {
            // A null input category is treated as 0 and falls to whichever branch matches 0, or to
            // the default, which returns false.
            var nyuryyokuKbn = this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN ?? 0;
            switch (nyuryyokuKbn)
            {
                case SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_TOBETSU:
                    // Under the building-level category, every type except ARARI returns true.
                    if (type != KOJI_ARARI_TYPE.ARARI)
                    {
                        return true;
                    }
                    return false;
                case SOKATSU_KOJIKAKAKU_NYURYOKU_KBN_KORYO:
                    // Under the other category, any type whose underlying value is not zero
                    // returns true.
                    if (type != 0)
                    {
                        return true;
                    }
                    return false;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 差額を総括兵原低を踏まえて再計算してスプレッド反映.
        /// </summary>
        /// <param name="mototei">表示する原低区分リスト</param>
        private void setMainSagaku(IEnumerable<int?> mototei)
        {
            // メインスプレッドの差額列(メインスプレッドに反映する)
            var mainSpreadView = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(viewModel.SokatsuHeiKg);
            // Work is done on a deep copy, so the view model's rows are replaced in one assignment
            // instead of being changed in place.
            var sagakuSettings = viewModel.BukenInf.SOKATSU_SAGAKU_INJI_KBN ?? 0;
            switch (sagakuSettings)
            {
                // 合計
                case SOKATSU_SAGAKU_INJI_KBN_GOKEI:
                    // Index 2 of each amount list holds the difference. Example with [0] = 500 and
                    // [1] = 800: the total setting gives 0, the construction-price setting gives
                    // 300, and the gross-profit setting gives -300. Any other setting leaves index
                    // 2 as copied.
                    foreach (var one in mainSpreadView)
                    {
                        one.KingakuList[2] = 0;
                    }
                    break;
                // 工事価格
                case SOKATSU_SAGAKU_INJI_KBN_KOJIKAKAKU:
                    foreach (var one in mainSpreadView)
                    {
                        one.KingakuList[2] = one.KingakuList[1] - one.KingakuList[0];
                    }
                    break;
                // 粗利額
                case SOKATSU_SAGAKU_INJI_KBN_ARARIGAKU:
                    foreach (var one in mainSpreadView)
                    {
                        one.KingakuList[2] = one.KingakuList[0] - one.KingakuList[1];
                    }
                    break;
                default:
                    break;
            }
            // スプレッドのカレントセル
            CellRange currentSelectCellRange = null;
            // スプレッドで選択されている範囲
            if (mainSpread.SelectedRanges != null)
            {
                // The first selected range and the active row are read before the rows are
                // replaced, so they can be put back afterwards.
                currentSelectCellRange = mainSpread.SelectedRanges.FirstOrDefault();
            }
            // 現在のスプレッドのカレント行を覚えておく
            var rowPosition = mainSpread.ActiveCellPosition.Row;
            // Assigning the new collection replaces the grid's rows, which is why selection,
            // scrolling, cell settings and totals are all reapplied after it.
            viewModel.SokatsuHeiKg = mainSpreadView;

            // 選択状態復元
            if (currentSelectCellRange != null)
            {
                // Only one cell is reselected: the old active row in the first column of the old
                // selection.
                var rangeToSelect = new CellRange(rowPosition, currentSelectCellRange.Column, 1, 1);
                mainSpread.Select(rangeToSelect, SelectionType.SelectCells);
            }

            // スプレッド表示のスクロール位置復元
            mainSpread.ShowRow(rowPosition, VerticalPosition.Bottom);

            // セルの背景色設定などを行う
            this.setCellSettings();

            // 経費行の金額を計算
            this.calckei();
        }

        /// <summary>
        /// メインスプレッドにユーザーが入力したデータを詰める.
        /// </summary>
        /// <returns>ユーザーが入力したデータ</returns>
        private IEnumerable<UdtSokatsuHeiUchiKg> saveMainSpread()
        {
            // Starts empty, so an empty row collection returns an empty sequence.
            IEnumerable<UdtSokatsuHeiUchiKg> uchiKgList = new List<UdtSokatsuHeiUchiKg>();
            // Each grid row produces dispHeaderCount records; KingakuList and mototeiList must
            // each have at least that many entries.
            int mototeiCount = this.dispHeaderCount;
            int columnCount = 0;
            int loopcntMototei = 0;
            foreach (var v in this.viewModel.SokatsuHeiKg)
            {
                // The range only sets how many copies are made; each copy is a deep copy of the
                // row's detail, so later edits do not touch the view model. ToArray fixes the list
                // each time so the Skip below sees the new copies.
                uchiKgList = uchiKgList.Concat(Enumerable.Range(SYMETEC_COMMON_LIB.Utility.CommonUtility.INT_ONE, mototeiCount)
                    .Select(x => SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(v.HeiUchiKg))).ToArray();
                columnCount = uchiKgList.Count();
                // Skipping all but the last mototeiCount items picks out only the copies just
                // added for this row.
                var insertSokatsu = uchiKgList.Skip(columnCount - mototeiCount).ToList();
                var loopNum = 0;
                foreach (var insert in insertSokatsu)
                {
                    insert.SOKATSU_UCHIWAKE_KG = v.KingakuList[loopNum];
                    // 差額表示の処理
                    if (shouldDispSagaku && loopNum == 2)
                    {
                        // When the difference is shown, the third record of each row gets the
                        // difference category instead of the entry at index 2 in mototeiList.
                        insert.MOTO_TEI_KBN = MOTOTEI_KBN_SAGAKU;
                    }
                    else
                    {
                        insert.MOTO_TEI_KBN = this.mototeiList.ElementAt(loopNum);
                    }
                    loopNum++;
                    // DISP_NO is the row's position in the view model, so all records from one row
                    // share it. Example: two rows and three columns give six records numbered 0,
                    // 0, 0, 1, 1, 1.
                    insert.DISP_NO = loopcntMototei;
                }
                loopcntMototei++;
            }
            return uchiKgList;
        }
    }
}
