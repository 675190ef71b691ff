/*
 * Decides, for one row of the panel's spread grid, which cells can be edited, and gives the
 * __MEISAI_TN__ cells of MEISAI rows a text cell type with IME settings. settingRow is the entry
 * point: it builds the TEKIYO column list, finds the view row behind the grid row, and hands both
 * to settingRowByTekiyo, settingRowByMulti or settingRowByTwoRec according to ViewModel.ViewType.
 * Those routines read the row's KanriRowType and KanriRowEdaban and the App's OptionCode. They
 * then either lock the whole row and call cellEnable on chosen columns, or call lockCellByRow and
 * then cellDisable on option-specific columns. The single-argument setMeisaiTankaCell locates a
 * detail's unit-price cell by its MEISAI_NO, or KARI_MEISAI_NO when MEISAI_NO has no value, and
 * reuses the two-argument overload that settingRow also calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_BH_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using System.ComponentModel;
using GC_CLIENT_CUSTOM;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Sets up grid row idx; colTankaList is passed on unchanged to lockCellByRow through the
        /// per-view-type routines, and only the TEKIYO and upper column lists are built here.
        /// </summary>
        private void settingRow(int idx, IEnumerable<Column> colTankaList)
        {
            // A read-only panel, or one where IsHaitaOn is false, gets no per-row setup at all,
            // not even the text cell conversion at the end.
            if (this.IsReadOnly || !this.IsHaitaOn)
            {
                return;
            }
            KSpreadGrid spGrid = this.spread;

            // Starts empty so that later Concat and foreach calls still work when TEKIYO_NM is not
            // enterable.
            IEnumerable<Column> colTekiyoList = new List<Column>();

            if (this.CanInputColumn("TEKIYO_NM"))
            {
                colTekiyoList = this.getColListKikaku();
            }

            // Only these two view types add the biko and comment columns of the current DataKbn to
            // the TEKIYO list.
            if (this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_SETUMEI 
                || this.ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI)
            {
                IEnumerable<Column> colAddList;

                // bikoFlg gates only the biko and DALRIVO biko columns; comment columns are added
                // whatever CanInputColumn returns.
                bool bikoFlg = true;

                switch (this.DataKbn)
                {
                    case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:

                        bikoFlg = this.CanInputColumn("UCHIWAKE_BIKO");

                        // Biko columns match anywhere in the name (Contains), comment columns only
                        // at the end (EndsWith); ToArray fixes the result before the grid's column
                        // set is used again.
                        colAddList = spGrid.Columns.Where(A => (bikoFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO))
                                                                || (bikoFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO))
                                                                || A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT)
                                                                || A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2)).ToArray();
                        break;

                    case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                        bikoFlg = this.CanInputColumn("MEISAI_BIKO");

                        colAddList = spGrid.Columns.Where(A => (bikoFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO))
                                                                || (bikoFlg && A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO))
                                                                || A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT)
                                                                || A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2)).ToArray();
                        break;

                    default:

                        colAddList = null;
                        break;
                }

                // The extra columns are appended after the kikaku columns, so both groups go into
                // the same enable loop downstream.
                colTekiyoList = colTekiyoList.Concat(colAddList).ToArray();
            }

            IEnumerable<Column> colUpperList = null;

            VmSpreadViewBase vwRow = null;

            // MEISAI grid rows are resolved through DataControl by row number, and a row with no
            // view stops all further setup for it.
            if (this.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // 明細行のインデックスから表示情報を取得
                vwRow = this.DataControl.GetMeisaiViewByRowNo(idx);
                if (vwRow == null)
                {
                    return;
                }
            }
            else
            {
                // For other data kinds the grid row index is used directly as the position in
                // ViewList.
                vwRow = this.ViewList.ElementAt(idx);
            }

            // A ViewType outside these four cases does no lock setup but still reaches the
            // item-name cell step below.
            switch (this.ViewModel.ViewType)
            {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TANKA:
                case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO_NM:
                    this.settingRowByTekiyo(idx, vwRow, colTankaList, colTekiyoList);
                    break;

                case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                    // The upper column list is fetched only for the two view types whose routines
                    // use it.
                    colUpperList = this.getColListUpper();
                    settingRowByMulti(idx, vwRow, colTankaList, colTekiyoList, colUpperList);
                    break;

                case (int)E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_SETUMEI:

                    colUpperList = this.getColListUpper();
                    this.settingRowByTwoRec(idx, vwRow, colTankaList, colTekiyoList, colUpperList);
                    break;
            }

            // 明細部の品名セルは、型を変更する
            String keyTn = null;

            // Only MEISAI rows go on; every other DataKbn returns here, leaving the item-name
            // cells as they are.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    keyTn = "__MEISAI_TN__";
                    break;
                default:
                    return;
            }

            // Collects every cell of this row whose column name contains the key, one per
            // MototeiKbn variant of the column.
            List<Cell> cellTN = spGrid.Rows[idx].Cells.Where(A => A.Position.ColumnName.Contains(keyTn)).ToList();


            VmMeisaiView vwMeisai = vwRow as VmMeisaiView;
            DObjMitsumoriColumnHeader objHeader = null;
            UdtIOMeisaiDetail udtTN;


            foreach (Cell col in cellTN)
            {
                // The column header info gives the MototeiKbn that indexes the row's MeisaiDetail
                // collection, so each cell is paired with its own detail.
                objHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Position.ColumnName);
                udtTN = vwMeisai.MeisaiDetail[(int)objHeader.MototeiKbn];
                    
                // 品名表示部セルをテキストに変更する
                col.CellType = new TextCellType();
                // The cell type set just above is replaced again by the overload, which decides
                // alignment and IME state from the detail.
                setMeisaiTankaCell(udtTN, col);
                
            }
        }

        /// <summary>
        /// 見積明細行の単価列のセルを設定
        /// </summary>
        private void setMeisaiTankaCell(UdtIOMeisaiDetail udtDetail)
        {

            // Uses the confirmed MEISAI_NO when present and falls back to KARI_MEISAI_NO; for
            // example MEISAI_NO null and KARI_MEISAI_NO 57 looks up row 57.
            long? kariMeisaiNo = udtDetail.MEISAI_NO.HasValue ? udtDetail.MEISAI_NO : udtDetail.KARI_MEISAI_NO;

            VmMeisaiView vmMeisaiMain = DataControl.GetMeisaiViewMainRowByNo(kariMeisaiNo, true);

            // A main view with no grid row (idxRow null) means there is no cell to update, so the
            // method quietly returns.
            int? idxRow = DataControl.GetRowIdx(vmMeisaiMain);
            if (idxRow == null)
            {
                return;
            }

            // The key is the prefix plus the detail's MOTO_TEI_KBN; MOTO_TEI_KBN 2 gives
            // "__MEISAI_TN__2", matched against the end of each column name.
            string columnKey = "__MEISAI_TN__" + udtDetail.MOTO_TEI_KBN.ToString();

            // DefaultIfEmpty(null) turns "no such column" into a null cell instead of an exception
            // from First.
            Cell meisaiTn = spread.Rows[idxRow.Value].Cells.Where(A => A.Position.ColumnName.EndsWith(columnKey)).DefaultIfEmpty(null).First();

            if (meisaiTn != null)
            {
                this.setMeisaiTankaCell(udtDetail, meisaiTn);
            }
        }

        /// <summary>
        /// Builds a fresh TextCellType for the cell; both branches right-align the text and clear
        /// Format, and they differ only in IME behaviour.
        /// </summary>
        private void setMeisaiTankaCell(UdtIOMeisaiDetail udtDetail, Cell cell)
        {
            TextCellType tcell = new TextCellType();
            
            // When MEISAI_KIN_UCHI_KBN is KINGAKU_RENDOU, free text is allowed, so the IME is
            // switched on in native full-shape mode.
            if(udtDetail.MEISAI_KIN_UCHI_KBN == (int)E010_MitsumoriCommon.BumonMotoTeiKbn.KINGAKU_RENDOU)
            {
                cell.HorizontalAlignment = CellHorizontalAlignment.Right;               
                tcell.Format = null;
                //文字変換
                tcell.ImeConversionMode = System.Windows.Input.ImeConversionModeValues.Native | System.Windows.Input.ImeConversionModeValues.FullShape;
                tcell.IsInputMethodEnabled = true;
                tcell.ImeState = System.Windows.Input.InputMethodState.On;
            }
            else
            {
                cell.HorizontalAlignment = CellHorizontalAlignment.Right; 
                tcell.Format = null;
                // Every other value turns the IME off and disables it, so input stays in direct
                // (non-IME) mode.
                tcell.IsInputMethodEnabled = false;
                tcell.ImeState = System.Windows.Input.InputMethodState.Off;
            }
            cell.CellType = tcell;
        }

        /// <summary>
        /// Used for the TANKA and TEKIYO_NM view types; KanriRowType "T" rows open only the TEKIYO
        /// columns, and all other rows go through lockCellByRow plus option-specific disabling.
        /// </summary>
        private void settingRowByTekiyo(int idx, VmSpreadViewBase vwRow, IEnumerable<Column> colTankaList, IEnumerable<Column> colTekList)
        {
            KSpreadGrid spGrid = this.spread;
            Row row = spGrid.Rows[idx];
            Cell cell = null;

            switch (vwRow.KanriRowType)
            {
                case "T":

                    // The whole row is locked first, and only the columns passed to cellEnable
                    // below are then opened.
                    row.Locked = true;

                    // Under OPT_CODE_MITR, columns whose header MototeiKbn is TEI are dropped from
                    // the list, so they stay locked on this row.
                    if (ClientConstant.OPT_CODE_MITR == ((App)System.Windows.Application.Current).OptionCode)
                    {
                        // 確定の逆
                        colTekList = colTekList.Where(column => !this.isKakutei(column));
                    }

                    foreach (Column column in colTekList)
                    {
                        cell = row.Cells[column.Index];

                        this.cellEnable(cell);
                    }

                    break;

                default:

                    // Non-"T" rows get their base locking from lockCellByRow, and the option
                    // switch below can only disable further cells.
                    this.lockCellByRow(idx, vwRow, colTankaList);

                    switch (((App)System.Windows.Application.Current).OptionCode)
                    {

                        // オプションによっては、確定項目は入力不可。
                        //
                        case ClientConstant.OPT_CODE_MITR:
                            {
                                // Under OPT_CODE_MITR every column returned by getColListKakutei
                                // is disabled on this row.
                                IEnumerable<Column> listCol = this.getColListKakutei();
                                foreach (Column col in listCol)
                                {
                                    cell = row.Cells[col.Index];

                                    this.cellDisable(cell);
                                }
                            }
                            break;

                        // オプションによっては、特定物件は元伝見積の値をセルにコピーした直後に入力不可にする
                        case ClientConstant.OPT_CODE.DALRIVO:
                            {
                                DALRIVO_common dalrivo = new DALRIVO_common();
                                // Only the first BukenInf entry's MITSUMORICODE_TXT is checked;
                                // when IsTeiBuken_DALRIVO is true, the getColListMotozumori
                                // columns are disabled.
                                if (dalrivo.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                                {
                                    IEnumerable<Column> listCol = this.getColListMotozumori();
                                    foreach (Column col in listCol)
                                    {
                                        cell = row.Cells[col.Index];

                                        this.cellDisable(cell);
                                    }
                                }
                            }
                            break;

                        default:
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// True only when the column's header MototeiKbn equals BumonMotoTeiKbn.TEI.
        /// </summary>
        private bool isKakutei(Column column)
        {
            int? mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name).MototeiKbn;

            // A null MototeiKbn already compares unequal to TEI, so a null result gives false
            // here.
            return (mototeiKbn == (int)E010_MitsumoriCommon.BumonMotoTeiKbn.TEI && mototeiKbn != null);
        }

        /// <summary>
        /// Applies the same test as isKakutei, comparing the header MototeiKbn with
        /// BumonMotoTeiKbn.TEI.
        /// </summary>
        private bool isMotozumori(Column column)
        {
            int? mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name).MototeiKbn;

            return (mototeiKbn == (int)E010_MitsumoriCommon.BumonMotoTeiKbn.TEI && mototeiKbn != null);
        }

        /// <summary>
        /// Used for the MULTI view type; "T" rows are handled as in settingRowByTekiyo, and other
        /// rows branch on KanriRowEdaban, where 0 is a meisai row and 1 is a shiyo-unit row.
        /// </summary>
        private void settingRowByMulti(int idx, VmSpreadViewBase vwRow, IEnumerable<Column> colTankaList, IEnumerable<Column> colTekList, IEnumerable<Column> colUpperList)
        {
            KSpreadGrid spGrid = this.spread;
            Row row = spGrid.Rows[idx];
            Cell cell = null;

            switch (vwRow.KanriRowType)
            {
                case "T":

                    row.Locked = true;

                    if (ClientConstant.OPT_CODE_MITR == ((App)System.Windows.Application.Current).OptionCode)
                    {
                        // 確定の逆
                        colTekList = colTekList.Where(column => !this.isKakutei(column));
                    }

                    foreach (Column column in colTekList)
                    {
                        cell = row.Cells[column.Index];

                        this.cellEnable(cell);
                    }
                    break;

                default:

                    // Any KanriRowEdaban other than 0 or 1 leaves the row without changes.
                    switch (vwRow.KanriRowEdaban)
                    {
                        // 明細行
                        //
                        case 0:
                            {
                                row.Locked = true;

                                switch (((App)System.Windows.Application.Current).OptionCode)
                                {
                                    // 確定の逆
                                    case ClientConstant.OPT_CODE_MITR:
                                        // The Where filter is lazy, but it is enumerated once in
                                        // the enable loop below, so the filtered upper columns are
                                        // the ones opened.
                                        colUpperList = colUpperList.Where(column => !this.isKakutei(column));
                                        break;

                                    // オプションによっては、特定物件は元伝見積の項目を選択できないようにする
                                    case ClientConstant.OPT_CODE.DALRIVO:
                                        DALRIVO_common dalrivo = new DALRIVO_common();
                                        if (dalrivo.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                                        {
                                            colUpperList = colUpperList.Where(column => !this.isMotozumori(column));
                                        }
                                        break;

                                    default:
                                        break;
                                }

                                // 列単位でロック分岐
                                foreach (Column c in this.spread.Columns)
                                {
                                    // Every column whose cell type is a check box shows an image
                                    // cell on this meisai row instead, and that cell is locked so
                                    // it cannot be toggled.
                                    if (c.CellType is CheckBoxCellType)
                                    {
                                        var img = new ImageCellType();

                                        row.Cells[c.Index].CellType = img;
                                        row.Cells[c.Index].Locked = true;
                                    }
                                }

                                // After the row lock and the check box replacement, only the
                                // filtered upper columns are opened on this row.
                                foreach (Column column in colUpperList)
                                {
                                    cell = row.Cells[column.Index];

                                    this.cellEnable(cell);
                                }
                            }
                            break;

                        // 仕様単位
                        //
                        case 1:
                            {
                                // Shiyo-unit rows follow the same steps as the non-"T" branch of
                                // settingRowByTekiyo.
                                this.lockCellByRow(idx, vwRow, colTankaList);

                                switch (((App)System.Windows.Application.Current).OptionCode)
                                {
                                    // 確定不可。
                                    case ClientConstant.OPT_CODE_MITR:
                                        {
                                            IEnumerable<Column> listCol = this.getColListKakutei();
                                            foreach (Column col in listCol)
                                            {
                                                cell = row.Cells[col.Index];

                                                this.cellDisable(cell);
                                            }
                                        }
                                        break;

                                    // オプションによっては、特定物件は元伝見積の値をセルにコピーした直後に入力不可にする
                                    case ClientConstant.OPT_CODE.DALRIVO:
                                        {
                                            DALRIVO_common dalrivo = new DALRIVO_common();
                                            if (dalrivo.IsTeiBuken_DALRIVO(BukenInitData.BukenInf.First().MITSUMORICODE_TXT))
                                            {
                                                IEnumerable<Column> listCol = this.getColListMotozumori();
                                                foreach (Column col in listCol)
                                                {
                                                    cell = row.Cells[col.Index];
                                                    this.cellDisable(cell);
                                                }
                                            }
                                        }
                                        break;

                                    default:
                                        break;
                                }
                            }

                            break;
                    }

                    break;
            }
        }

        /// <summary>
        /// Used for the UCHIWAKE_SETUMEI view type; whether UpperMototeiKbn is null decides between
        /// meisai and shiyo-unit handling of one row and a paired two-row handling.
        /// </summary>
        private void settingRowByTwoRec(int idx, VmSpreadViewBase vwRow, IEnumerable<Column> colTankaList, IEnumerable<Column> colTekList, IEnumerable<Column> colUpperList)
        {
            KSpreadGrid spGrid = this.spread;
            Row row = spGrid.Rows[idx];
            Cell cell = null;

            switch (vwRow.KanriRowType)
            {
                case "T":

                    row.Locked = true;

                    foreach (Column column in colTekList)
                    {
                        // 確定の場合、元伝見積取込と内訳もしくは設計書を見て数値入力する為、適用は編集可にしておく
                        if(ClientConstant.OPT_CODE_MITR == ((App)System.Windows.Application.Current).OptionCode)
                        {
                            int? mototeiKbn = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name).MototeiKbn;
                            // Since null != -1 is true, this reduces to MototeiKbn != -1; for
                            // example -1 is always enabled, while 0 is skipped when
                            // JudgeNotEditMototeiKbn returns true.
                            if ((mototeiKbn != -1 || mototeiKbn == null)
                                && this.JudgeNotEditMototeiKbn(E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name).MototeiKbn) == true) 
                            {
                                continue; 
                            }
                        }

                        cell = row.Cells[column.Index];

                        this.cellEnable(cell);                        
                    }
                    break;

                default:

                    // With no UpperMototeiKbn, each row is handled by itself: edaban 0 locks the
                    // row and opens the upper columns, and edaban 1 uses lockCellByRow.
                    if (this.UpperMototeiKbn == null)
                    {
                        switch (vwRow.KanriRowEdaban)
                        {
                            // 明細行
                            //
                            case 0:
                                {
                                    row.Locked = true;

                                    foreach (Column column in colUpperList)
                                    {
                                        cell = row.Cells[column.Index];

                                        this.cellEnable(cell);
                                    }
                                }
                                break;

                            // 仕様単位
                            //
                            case 1:
                                {
                                    this.lockCellByRow(idx, vwRow, colTankaList);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // With UpperMototeiKbn set, only shiyo-unit rows (edaban 1) are processed,
                        // and edaban 0 rows are left untouched.
                        switch (vwRow.KanriRowEdaban)
                        {
                            // 仕様単位 基本か作業等しかないので内訳数値「1」
                            case 1:

                                // Under OPT_CODE_MITR the lock work for the pair is delegated to
                                // setCellLockForTwoRecWork.
                                if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE_MITR)
                                {
                                    //1レコード目のみロック処理を行い、2レコード目以降は上記settingRowByTekiyo通りの編集しかしないでよい
                                    this.setCellLockForTwoRecWork(spGrid, idx, vwRow, colTankaList);
                                    
                                }
                                else if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.DALRIVO)
                                {
                                    //1レコード目のみロック処理を行うが、特定物件は元伝仕様単位の値をコピーしてるため、単位と数量のみコピー時に入力不可にする
                                    //ただし、特定物件はロック解除タイミングで、数量の入力可に切り替わる。
                                    this.setCellLockForTwoRecWork_Brinetro(spGrid, idx, vwRow, colTankaList);

                                }
                                else
                                {
                                    // The fallback treats the row above as the first record of the
                                    // pair, so idx must be at least 1; both rows are locked using
                                    // this row's view.
                                    this.lockCellByRow(idx - 1, vwRow, colTankaList);

                                    this.lockCellByRow(idx, vwRow, colTankaList);

                                    // The upper columns are then opened on the row above, not on
                                    // the current row.
                                    row = spGrid.Rows[idx - 1];

                                    foreach (Column column in colUpperList)
                                    {
                                        cell = row.Cells[column.Index];

                                        this.cellEnable(cell);
                                    }
                                }

                                break;
                        }
                    }

                    break;
            }
        }

    }
}
