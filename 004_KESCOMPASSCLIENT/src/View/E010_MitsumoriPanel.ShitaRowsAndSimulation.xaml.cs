/*
 * Keeps the lower-estimate grid (shitaSpread) and the simulation grid (simulationSpread) of the
 * estimate panel in step with their data. When rows are inserted into shitaSpread, every row gets
 * its height, lock state and lowest-price colouring reapplied, and setBorderBetweenGyosha draws a
 * left border at the start of each vendor's block of columns. ChangeSimulationAsync first
 * refreshes the estimate count for the current tree node or selected item. It then either shows
 * the executed and total simulation counts, or recalculates and stores them. The checkbox methods
 * set or clear one of two checkbox columns in simulationSpread and then recompute whether the
 * execute button is enabled.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region メソッド

        /// <summary>
        /// Handles only Insert actions, and then walks every row, not just the inserted ones, so
        /// height, locking and colour are rebuilt for the whole grid; removals and other actions
        /// change nothing here.
        /// </summary>
        private void shitaSpread_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            //追加した時
            if (e.Action == CollectionChangedAction.Insert)
            {
                int i;
                //行高さ再調整
                for (i = 0; i < shitaSpread.Rows.Count; i++)
                {
                    //行高さ再調整
                    ShitaMitsumoriRowHeightAdjust(i);
                    //行毎の設定
                    ShitaMitsumoriRowSetting(i);
                    //採用チェックされている場合は、最安値列の背景色を変更する
                    ShitaMitControl.SetSaiyasuneColor(i);
                }
            }
        }


        /// <summary>
        /// 改業者の罫線をセットします
        /// </summary>
        public void setBorderBetweenGyosha()
        {
            //1行以上入力されているか
            bool isInput = false;
            // Scratch values reused for every column looked up below; each lookup overwrites both.
            string _name;
            CellRange _range;

            // Only the SHITA and KAMOKUBETSU modes draw vendor borders; in any other mode the
            // grid's borders are left as they are.
            if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.SHITA)
            {
                //明細が1行以上あるか
                if (ShitaMitControl.MeisaiView.Any())
                {
                    // isInput only controls body-cell borders; header borders are drawn even when
                    // there are no detail rows.
                    isInput = true;
                }

                //業者毎に罫線をつける
                UdtIOMeisaiDetail udtDetail = new UdtIOMeisaiDetail();
                // Each vendor owns a set of columns whose names end in "__" plus its MOTO_TEI_KBN,
                // e.g. a vendor with MOTO_TEI_KBN 3 uses "UdtIOMeisaiInf__GYOSHA_NAME__3"; the
                // columns must already exist under these names for the lookups below.
                foreach (UdtShitamitsumoriGyoshaInf gyoshaInf in ShitaMitControl.GyoshaList)
                {
                    //業者名
                    _name = "UdtIOMeisaiInf__GYOSHA_NAME__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    // The vendor-name column is the first header column of the vendor block, so
                    // its left border separates one vendor from the next in the header.
                    this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);

                    // The NOT_INPUT_2 column gets a body border only; its header cell is left
                    // without one.
                    _name = "UdtIOMeisaiDetail__NOT_INPUT_2__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    if (isInput)
                    {
                        this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    }

                    //見積備考
                    _name = "UdtIOMeisaiDetail__" + SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MITSUMORI_COMMENT) + "__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    if (isInput)
                    {
                        this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    }

                    //オプションコードによる判定
                    if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.COL_SAGIKAE)
                    {
                        // Sateiretsu_Flg selects black borders; otherwise the same columns get
                        // light grey borders, so the assessment columns do not stand out as a
                        // vendor boundary.
                        if (this.Sateiretsu_Flg)
                        {
                            //査定金額合計
                            _name = "UdtIOMeisaiDetail__SATEI_KINGAKU_TOTAL__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                            // The assessed-total column gets a body border only, with no header
                            // border, in both branches.
                            _range = this.shitaSpread.Columns[_name].ToCellRange();
                            if (isInput)
                            {
                                this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                            }

                            //査定金額
                            _name = "UdtIOMeisaiDetail__SATEI_KINGAKU__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                            _range = this.shitaSpread.Columns[_name].ToCellRange();
                            this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                            if (isInput)
                            {
                                this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                            }
                        }
                        else
                        {
                            //査定金額合計
                            _name = "UdtIOMeisaiDetail__SATEI_KINGAKU_TOTAL__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                            _range = this.shitaSpread.Columns[_name].ToCellRange();
                            if (isInput)
                            {
                                // Body borders use a grey of 213,213,213 while the header border
                                // below uses a slightly different grey of 229,230,232.
                                this.shitaSpread.SetBorder(_range, new BorderLine(Color.FromArgb(255, 213, 213, 213), BorderLineStyle.Thin), SetBorderOptions.Left);
                            }

                            //査定金額
                            _name = "UdtIOMeisaiDetail__SATEI_KINGAKU__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                            _range = this.shitaSpread.Columns[_name].ToCellRange();
                            this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Color.FromArgb(255, 229, 230, 232), BorderLineStyle.Thin), SetBorderOptions.Left);
                            if (isInput)
                            {
                                this.shitaSpread.SetBorder(_range, new BorderLine(Color.FromArgb(255, 213, 213, 213), BorderLineStyle.Thin), SetBorderOptions.Left);
                            }
                        }
                    }
                }
            }
            else if (SHORI_CODE == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                //明細が1行以上あるか
                if (ShitaMitControl.KamokuMeisaiView != null
                    && ShitaMitControl.KamokuMeisaiView.Any())
                {
                    isInput = true;
                }

                //業者毎に罫線をつける
                UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet udtDetail = new UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet();
                foreach (UdtShitamitsumoriGyoshaInf gyoshaInf in ShitaMitControl.GyoshaList)
                {
                    //業者名
                    _name = "UdtIOMeisaiInf__GYOSHA_NAME__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);

                    _name = "UdtIOMeisaiDetail__NOT_INPUT_2__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    if (isInput)
                    {
                        this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    }

                    //見積備考
                    _name = "UdtIOMeisaiDetail__" + SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udtDetail.MITSUMORI_COMMENT) + "__" + gyoshaInf.MOTO_TEI_KBN.ToString();
                    _range = this.shitaSpread.Columns[_name].ToCellRange();
                    this.shitaSpread.ColumnHeader.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    if (isInput)
                    {
                        this.shitaSpread.SetBorder(_range, new BorderLine(Colors.Black, BorderLineStyle.Thin), SetBorderOptions.Left);
                    }
                }
            }
        }

        /// <summary>
        /// 下見積行高さ調整処理
        /// </summary>
        /// <param name="rowIdx"></param>
        public void ShitaMitsumoriRowHeightAdjust(int rowIdx)
        {
            KSpreadGrid _grid = this.shitaSpread;
            //影響を受ける列インデックス
            bool withTekiyo = false;
            // withTekiyo is always false here, so isRowHeightTarget is asked for the column set
            // without that option; the resulting indexes are gathered into a list once per call.
            IEnumerable<int> columns = _grid.Columns.Where(A => isRowHeightTarget(A.Name, withTekiyo))
                                                   .Select(A => A.Index).ToList();

            Row row = _grid.Rows[rowIdx];
            // Starting at 1 means a row whose target cells are all null or empty keeps the base
            // height.
            int maxLiCount = 1;
            int curLiCount = 0;
            //対象列の改行数で行の高さを再調整
            foreach (int columnIndex in columns)
            {
                Object val = row.Cells[columnIndex].Value;
                if (val == null) continue;
                // Splits on Environment.NewLine and drops empty pieces, so blank lines and a
                // trailing newline add no height; a value "a\r\n\r\nb" counts as 2 lines on
                // Windows.
                curLiCount = val.ToString().Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).Length;
                if (curLiCount > maxLiCount) maxLiCount = curLiCount;
            }
            // Base height 18 plus 12 per extra line: 3 lines give 18 + 12 × 2 = 42.
            row.Height = 18 + 12 * (maxLiCount - 1);
        }

        /// <summary>
        /// 下見積の行規制
        /// </summary>
        /// <param name="rowIdx">行番号</param>
        private void ShitaMitsumoriRowSetting(int rowIdx)
        {
            KSpreadGrid _grid = this.shitaSpread;
            //工事別
            if (this.uchiwakeTree.Visibility == Visibility.Visible)
            {
                //内訳の場合は対象外
                if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                {
                    return;
                }
                VmShitaMitsumoriMeisaiView MeisaiView = ShitaMitControl.GetShitaMitsumoriMeisaiView(rowIdx);
                //空白行、空白明細は見せない
                if (MeisaiView.KanriRowType == "T" || MeisaiView.HikakuMotoInf.KARAGYO_FLG == true || !IsHaitaOn)
                {
                    _grid.Rows[rowIdx].Locked = true;
                }
                else
                {
                    // Editable rows get their per-row settings from ShitaMitControl instead of a
                    // plain lock.
                    ShitaMitControl.SetShitamitsumoriMainRowSetting(MeisaiView);
                }
            }
            //科目別
            else if (this.kamokubetsuTree.Visibility == Visibility.Visible)
            {
                // Returns as soon as the current node's Children is non-null, so only nodes
                // without a child collection get row restrictions.
                if (KamokuControl.CurrentNode.Children != null)
                {
                    return;
                }
                VmShitaMitsumoriKamokuMeisaiView MeisaiView = ShitaMitControl.GetShitaMitsumoriKamokuMeisaiView(rowIdx);
                // Uses the KARAGYO_FLG of the first entry in UdtIOMeisaiInf; with no entries the
                // result is null, which does not count as an empty-vendor row.
                bool? isKarsRow = MeisaiView.UdtIOMeisaiInf.Select(inf => inf.Value.KARAGYO_FLG).FirstOrDefault();
                //空白行、空白明細は見せない
                if (MeisaiView.KanriRowType == "T" || isKarsRow == true || !IsHaitaOn)
                {
                    _grid.Rows[rowIdx].Locked = true;
                }
                else
                {
                    ShitaMitControl.SetKamokubetsuShitamitsumoriMainRowSetting(MeisaiView);
                }
            }
        }

        /// <summary>
        /// シミュレーション実施件・選択データ件を取得する
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ChangeSimulationAsync(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc)
        {
            // Ends up true for DISPLAY and UPDATE; any other function leaves it false.
            bool rowUpdateFlg = false;
            string row, allRow;
            VmSimulationView vmSimulationCount;
            IO_EST_CNT_CHANGE_REQ reqEstCountChange = new IO_EST_CNT_CHANGE_REQ();
            UdtSimulationIOCount simulationIOCount = new UdtSimulationIOCount();
            // Before either function runs, the estimate count is fetched from IO_BANGO and written
            // both into the request object and onto the tree node or selected item.
            switch (DataKbn)
            {
                //内訳
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    reqEstCountChange.IO_BANGO = this.CurrentNode.Tree.IO_BANGO;
                    this.CurrentNode.Tree.ESTIMATE_DATA_CNT = reqEstCountChange.ESTIMATE_DATA_CNT = await IO_EST_CNT_CHANGE_REQ.GetF_Cnt_Est_By_Bango(reqEstCountChange.IO_BANGO);
                    break;
                //明細
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // The selected item is cast to VmIOMeisaiInfView; the count is fetched only
                    // when its IO_BANGO is non-null.
                    reqEstCountChange.IO_BANGO = ((VmIOMeisaiInfView)ViewModel.SelectedItem).IO_BANGO;
                    if (reqEstCountChange.IO_BANGO != null)
                    {
                        ((VmIOMeisaiInfView)ViewModel.SelectedItem).ESTIMATE_DATA_CNT = reqEstCountChange.ESTIMATE_DATA_CNT = await IO_EST_CNT_CHANGE_REQ.GetF_Cnt_Est_By_Bango(reqEstCountChange.IO_BANGO);
                    }
                    break;
            }
            switch (simulationFunc)
            {
                case E010_MitsumoriCommon.SIMILATION_FUNC.DISPLAY:
                    //シミュレーション実施件数を画面表示・一覧データで表示、行の内容が変わったことを知らせるためのフラグを受け取る。
                    rowUpdateFlg = true;
                    // DISPLAY reads ISEXECUTED and CNT from the request object rather than
                    // recalculating them.
                    row = Convert.ToString(reqEstCountChange.ISEXECUTED);
                    allRow = Convert.ToString(reqEstCountChange.CNT);
                    if (!(ViewModel.SelectedItem == null))
                    {
                        ((VmIOMeisaiInfView)ViewModel.SelectedItem).ISEXECUTED = row;
                    }

                    // Counts are shown as the number followed by the "件" counter suffix, e.g.
                    // "5件".
                    this.Win.LabSimExecuteNum.Content = new Run(row + "件");
                    // The total-count label is updated only for breakdown data; for detail data it
                    // keeps its previous text.
                    if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
                    {
                        this.Win.LabSimAllNum.Content = new Run(allRow + "件");
                    }
                    break;
                case E010_MitsumoriCommon.SIMILATION_FUNC.UPDATE:
                    // Only when getShiborikomiUchiwakeList succeeds are counts recalculated and
                    // the estimate count reset to 0; otherwise simulationIOCount stays the empty
                    // instance created above and is still passed to updSimulationCount.
                    if (await this.getShiborikomiUchiwakeList())
                    {
                        simulationIOCount = this.ShitaMitControl.CalcSimulationCount();
                        switch (DataKbn)
                        {
                            //内訳
                            case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                                this.CurrentNode.Tree.ESTIMATE_DATA_CNT = 0;
                                break;
                            //明細
                            case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                                ((VmIOMeisaiInfView)ViewModel.SelectedItem).ESTIMATE_DATA_CNT = 0;
                                break;
                        }
                    }
                    //シミュレーション実施件数更新
                    vmSimulationCount = new VmSimulationView();
                    vmSimulationCount.UDT_IO_COUNT = simulationIOCount;
                    updSimulationCount(vmSimulationCount);

                    //シミュレーション実施件数を画面表示・一覧データで表示、行の内容が変わったことを知らせるためのフラグを受け取る。
                    rowUpdateFlg = true;
                    row = Convert.ToString(simulationIOCount.ISEXECUTED);
                    if (!(ViewModel.SelectedItem == null))
                    {
                        ((VmIOMeisaiInfView)ViewModel.SelectedItem).ISEXECUTED = row;
                    }

                    this.Win.LabSimExecuteNum.Content = new Run(row + "件");
                    // Here the breakdown case is decided by the node's TREE_KBN compared with the
                    // enum's hash code, which for an enum is its underlying integer value, instead
                    // of by DataKbn.
                    if (this.CurrentNode.Tree.TREE_KBN == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE.GetHashCode())
                    {
                        allRow = Convert.ToString(simulationIOCount.CNT);
                        this.Win.LabSimAllNum.Content = new Run(allRow + "件");
                    }
                    break;
            }

            return rowUpdateFlg;
        }

        /// <summary>
        /// 見積有りデータ絞り込み明細画面より見積一覧・明細データの出力を行う
        /// </summary>
        /// <returns></returns>
        public async Task<bool> getShiborikomiMeisaiList()
        {
            // The queued delegate only returns true, so callers always receive true.
            return await Task.Run(() =>
            {
                return true;
            });
        }
        #endregion

        #region 選択されているセルのチェックボックスに関する処理
        /// <summary>
        /// 対象行のチェックボックスをチェックする
        /// </summary>
        /// <param name="targetRow"></param>
        public void SetAllCellCheckBoxCheckForIsSelect(int targetRow)
        {
            String columnName = null;

            // Breakdown and detail data take the same path; any other DataKbn changes nothing.
            switch (DataKbn)
            {
                //内訳
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // 0 selects the change-selection column, 1 the unit-price-fixed column named
                    // by TankaKoteiColNm; any other value leaves columnName null.
                    if (targetRow == 0)
                    {
                        columnName = "HENKO_SENTAKU_FLG";
                    }
                    else if (1 == targetRow)
                    {
                        columnName = TankaKoteiColNm;
                    }

                    // Every row is visited, but only cells whose effective cell type is a checkbox
                    // are set, so rows showing another cell type in that column are untouched.
                    for (int iRow = 0; iRow < this.simulationSpread.RowCount; iRow++)
                    {
                        Cell cell = this.simulationSpread[iRow, columnName];
                        if (cell.InheritedCellType is CheckBoxCellType)
                        {
                            cell.Value = true;
                        }
                    }

                    //単価比較、単価さばきへの変更があるか否か、採用チェックがなされているか否か、登録済みであったり、変更がないなら、
                    //実施ボタンがおせない仕様
                    if (targetRow == 0)
                    {
                        // For the change-selection column the execute button is recomputed from
                        // the checked state; for the price-fixed column it is only ever switched
                        // on, never off.
                        Win.ComSimExecuste.IsEnabled = isCellForIsSelectAndKakerituChecked();
                    }
                    else if (!Win.ComSimExecuste.IsEnabled && 1 == targetRow)
                    {
                        Win.ComSimExecuste.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// 対象行のチェックボックスをチェック外す
        /// </summary>
        /// <param name="targetRow"></param>
        public void SetAllCellCheckBoxUnCheckForIsSelect(int targetRow)
        {
            String columnName = null;

            switch (DataKbn)
            {
                //内訳
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    if (targetRow == 0)
                    {
                        // Same column choice as the check method; values 0 and 1 map to the two
                        // checkbox columns.
                        columnName = "HENKO_SENTAKU_FLG";
                    }
                    else if (1 == targetRow)
                    {
                        columnName = TankaKoteiColNm;
                    }

                    for (int iRow = 0; iRow < this.simulationSpread.RowCount; iRow++)
                    {
                        Cell cell = this.simulationSpread[iRow, columnName];
                        if (cell.InheritedCellType is CheckBoxCellType)
                        {
                            // Clears the checkbox in every row whose cell is a checkbox, mirroring
                            // the check method.
                            cell.Value = false;
                        }
                    }

                    //単価比較、単価さばきへの変更があるか否か、採用チェックがなされているか否か、登録済みであったり、変更がないなら、
                    //実施ボタンがおせない仕様
                    if (targetRow == 0)
                    {
                        // Clearing the change-selection column can disable the execute button,
                        // since its state is recomputed from the remaining checks.
                        Win.ComSimExecuste.IsEnabled = isCellForIsSelectAndKakerituChecked();
                    }
                    else if (!Win.ComSimExecuste.IsEnabled && 1 == targetRow)
                    {
                        Win.ComSimExecuste.IsEnabled = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// 選択範囲の行のチェックボックスをチェックする
        /// </summary>
        /// <param name="targetRow"></param>
        public void SimulationSpreadSelectRangesChecked(int targetRow)
        {
            String columnName = null;
            if (targetRow == 0)
            {
                columnName = "HENKO_SENTAKU_FLG";
            }
            else if (1 == targetRow)
            {
                columnName = TankaKoteiColNm;
            }

            // Nothing is written if the grid has no column with that name, but the button update
            // at the end still runs.
            if (SimulationSpread.Cells.Columns.Any(column => column.Name == columnName))
            {
                Column targetColumn = SimulationSpread.Cells.Columns[columnName];
                // Here the column's own CellType is tested once; each selected row is then written
                // without a per-cell type check, unlike the all-rows methods.
                if (!(targetColumn.CellType is CheckBoxCellType))
                {
                    return;
                }
                ReadOnlyCollection<CellRange> selectedRanges = SimulationSpread.SelectedRanges;
                // GetCellRowIndex turns the selected ranges into row indexes; with none, the
                // method returns before the button state is touched.
                ReadOnlyCollection<int> rowIndexes = GetCellRowIndex(selectedRanges);
                if (rowIndexes.Count == 0)
                {
                    return;
                }
                foreach (int rowIndex in rowIndexes)
                {
                    Cell cell = SimulationSpread[rowIndex, columnName];
                    cell.Value = true;
                }
            }

            // Same button rule as the all-rows methods: recompute for column 0, only enable for
            // column 1.
            if (targetRow == 0)
            {
                Win.ComSimExecuste.IsEnabled = isCellForIsSelectAndKakerituChecked();
            }
            else if (!Win.ComSimExecuste.IsEnabled && 1 == targetRow)
            {
                Win.ComSimExecuste.IsEnabled = true;
            }
        }

        /// <summary>
        /// 選択範囲の行のチェックボックスをチェック外す
        /// </summary>
        /// <param name="targetRow"></param>
        public void SimulationSpreadSelectRangesUnChecked(int targetRow)
        {
            String columnName = null;
            if (targetRow == 0)
            {
                columnName = "HENKO_SENTAKU_FLG";
            }
            else if (1 == targetRow)
            {
                columnName = TankaKoteiColNm;
            }

            // Mirrors the check variant; a missing column skips straight to the button update.
            if (SimulationSpread.Cells.Columns.Any(column => column.Name == columnName))
            {
                Column targetColumn = SimulationSpread.Cells.Columns[columnName];
                if (!(targetColumn.CellType is CheckBoxCellType))
                {
                    return;
                }
                ReadOnlyCollection<CellRange> selectedRanges = SimulationSpread.SelectedRanges;
                ReadOnlyCollection<int> rowIndexes = GetCellRowIndex(selectedRanges);
                if (rowIndexes.Count == 0)
                {
                    return;
                }
                foreach (int rowIndex in rowIndexes)
                {
                    Cell cell = SimulationSpread[rowIndex, columnName];
                    // Clears the checkbox only for rows in the current selection.
                    cell.Value = false;
                }
            }

            if (targetRow == 0)
            {
                // Unchecking change-selection rows can disable the execute button here.
                Win.ComSimExecuste.IsEnabled = isCellForIsSelectAndKakerituChecked();
            }
            else if (!Win.ComSimExecuste.IsEnabled && 1 == targetRow)
            {
                Win.ComSimExecuste.IsEnabled = true;
            }
        }

        /// <summary>
        /// シミュレーションスプレッドにフォーカスを設定する
        /// </summary>
        public void SetSimulationSpreadFocus()
        {
            // BeginInvoke queues the focus call on the window's dispatcher, so it runs after the
            // current UI work is done rather than immediately.
            Win.Dispatcher.BeginInvoke(new Action(() =>
            {
                simulationSpread.Focus();
            }));
        }
        #endregion

        #region シミュレーション条件設定に関する処理
        /// <summary>
        /// シミュレーション条件設定ウインドウを表示する
        /// </summary>
        public async Task ShowSimulationJokenSeteiWindow(
                E010_MitsumoriCommon.JOKEN_SETEI_FUNC funcKbn, E010_MitsumoriCommon.EXECUTE_FUNC exeFunc)
        {
            // Writes the requested function to the debug output only.
            System.Diagnostics.Debug.WriteLine("@simulationFunc@" + funcKbn);
            // Only EXECUTE does anything; every other value, and exeFunc in all cases, is ignored.
            switch (funcKbn)
            {
                //実施ボタン押下
                case E010_MitsumoriCommon.JOKEN_SETEI_FUNC.EXECUTE:
                    //Insert/Update処理
                    await this.SimulationControl.executeGroupSimulationAsync(true);
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
