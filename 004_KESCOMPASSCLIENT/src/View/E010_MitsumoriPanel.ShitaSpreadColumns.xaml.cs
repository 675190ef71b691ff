/*
 * Sets up the lower estimate spread: how wide its columns are and what kind of cell each one uses.
 * Column names are folded onto small integer width slots by cnvShitaSpreadColumnToNum.
 * selectShitaSpreadWidthMeisai reads those slots from ShitaSpreadWidthMeisai.
 * Flt_shitamirettsuhaba pushes the widths onto each vendor's repeated column block and then
 * rebuilds the detail template and vendor borders. DefaultWidthShitamitsumori copies default
 * widths into both ShitaSpreadWidthMeisai and shitaMeisaiSpreadWidthInfo, saves them and rebuilds
 * the template. cnvShitaSpreadColIdxToName maps a visible index back to a spread column name, and
 * createShitaMitsumoriCellType builds text, checkbox, number or general cell types from a column
 * definition.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_BH_CLIENT.View;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region ※未使用メソッド

        /// <summary>
        /// 内訳画面 下見積部分の列幅保持データ作成
        /// </summary>
        private void makeShitaSpreadWidthsUchiwake(IEnumerable<DObjMitsumoriDefineViewInf> defList)
        {
            // Replaces the dictionary each time, keyed by definition name, with the width read
            // from ColumnInf. A repeated name in defList makes Dictionary.Add throw.
            ShitaSpreadWidthUchiwake = new Dictionary<string, double>();

            DObjMitsumoriColumnInf colInf;
            foreach (DObjMitsumoriDefineViewInf colDef in defList)
            {
                // Looks up the definition's width entry by name so the stored width comes from
                // column info, not from the definition.
                colInf = this.ColumnInf[colDef.Name];
                ShitaSpreadWidthUchiwake.Add(colDef.Name, Convert.ToDouble(colInf.Width.Value));
            }
        }

        /// <summary>
        /// 明細画面 下見積部分の列幅保持データ作成
        /// </summary>
        private void makeShitaSpreadWidthsMeisai()
        {
            // Builds a fresh slot-to-width table in the same slot numbering as
            // cnvShitaSpreadColumnToNum. Slots 0 to 9 get fixed widths, and two more slots are
            // keyed by constants. Add throws if either constant equals a key already added.
            ShitaSpreadWidthMeisai = new Dictionary<int, double>();

            ShitaSpreadWidthMeisai.Add(0, 100);		// 部位名
            ShitaSpreadWidthMeisai.Add(1, 150);		// 明細名
            ShitaSpreadWidthMeisai.Add(2, 150);		// 摘要名
            ShitaSpreadWidthMeisai.Add(3, 80);		// 明細数
            ShitaSpreadWidthMeisai.Add(4, 60);		// 単位名
            ShitaSpreadWidthMeisai.Add(5, 120);		// 採用行者
            ShitaSpreadWidthMeisai.Add(6, 80);		// 行者単価
            ShitaSpreadWidthMeisai.Add(7, 80);		// 行者工賃
            ShitaSpreadWidthMeisai.Add(8, 80);		// 経費率
            ShitaSpreadWidthMeisai.Add(9, 80);		// 経費込み単価

            // This slot is the one cnvShitaSpreadColumnToNum returns for KIBO_KAKE_RT and KIBO_TN,
            // so it sets their width.
            ShitaSpreadWidthMeisai.Add(ELLEZA_COL_SAGAKU_NUMBER, 80);    // 差額
            // This slot is the one cnvShitaSpreadColumnToNum returns for KIBO_KG and NOT_INPUT_5.
            ShitaSpreadWidthMeisai.Add(WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO, 120);    // 施工数量
        }

        /// <summary>
        /// 明細画面 下見積部分の列幅保持データ作成
        /// </summary>
        private void makeShitaSpreadWidthsMeisaiZennomex()
        {
            // Builds the working table as a new dictionary filled from shitaMeisaiSpreadWidthInfo.
            // Later writes to ShitaSpreadWidthMeisai therefore do not change the source
            // dictionary.
            ShitaSpreadWidthMeisai = new Dictionary<int, double>();

            // Copies the keys into a list first so the loop does not enumerate the source
            // dictionary directly.
            List<int> bui_lst = new List<int>(shitaMeisaiSpreadWidthInfo.Keys);
            foreach (int i in bui_lst)
            {
                ShitaSpreadWidthMeisai.Add(i, shitaMeisaiSpreadWidthInfo[i]);
            }
        }
        #endregion

        /// <summary>
        /// 明細画面の下見積部分列幅取得
        /// </summary>
        private double selectShitaSpreadWidthMeisai(string name)
        {
            // Slots with no entry fall back to 80. An unknown name is not one of these:
            // cnvShitaSpreadColumnToNum returns 0 for it, so it gets slot 0's width (the BUI_NM
            // slot, 100 when built by makeShitaSpreadWidthsMeisai).
            double ret = 80;

            // Example: MEISAI_NM maps to slot 1, which makeShitaSpreadWidthsMeisai sets to 150.
            // TEKIYO_NM_UPPER and TEKIYO_NM_LOWER both read slot 2.
            int colIdx = cnvShitaSpreadColumnToNum(name);

            if (ShitaSpreadWidthMeisai.ContainsKey(colIdx))
            {
                return ShitaSpreadWidthMeisai[colIdx];
            }

            return ret;
        }

        /// <summary>
        /// 下見積部分の列幅をデフォルトに戻す
        /// </summary>
        public void DefaultWidthShitamitsumori()
        {
            // Widths are reset only when the active panel shows detail data, but the template at
            // the end is rebuilt in every mode. Each key in ShitaSpreadWidthMeisai must also exist
            // in shitaMeisaiDefSpreadWidthInfo.
            if (Win.ActivePanel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // 明細情報の下見積部分列幅をデフォルトに戻す
                List<int> bui_lst = new List<int>(ShitaSpreadWidthMeisai.Keys);
                // Loops over a copied key list so the dictionary is not enumerated while its
                // values are being assigned.
                foreach (int i in bui_lst)
                {
                    ShitaSpreadWidthMeisai[i] = this.shitaMeisaiDefSpreadWidthInfo[i];
                    // Writes the default into both the working table and the persisted width table
                    // so the save step that follows stores defaults.
                    this.shitaMeisaiSpreadWidthInfo[i] = this.shitaMeisaiDefSpreadWidthInfo[i];
                }

                // 保存用下見積部分列幅設定
                this.setShitaSpreadInfoForSave();
            }

            // 明細
            setMeisaiColumnZennomexTemplate();
        }

        /// <summary>
        /// 下見積部分の行者ごとの列幅を設定する
        /// </summary>
        public void Flt_shitamirettsuhaba()
        {
            // Applies the slot widths to each vendor's copy of the sub-columns, then rebuilds the
            // template and borders so they match the new widths.
            GcSpreadGrid spread = this.shitaSpread;

            // Left-joins each sub-column to column-pattern details with screen mode 1, a matching
            // COL_2_ID and the current comparison kind. DefaultIfEmpty keeps a sub-column even
            // with no pattern match, leaving B null. The second SelectMany is an inner join on
            // ColumnInf by ColumnName, so sub-columns without a definition are dropped. The list
            // keeps sub-column order.
            var colPtNameList = ShitaMitControl.GetMeisaiColumnSubList()
                .SelectMany(A => ColPatternDetailList.Where(D => D.GAMEN_MODE_KBN == 1
                                                                   && D.COL_2_ID == A.Name
                                                                   && D.COL_3_ID == ShitaMitControl.HikakuMototeiKbn)
                  .DefaultIfEmpty()
                  .Select(B => new { A, B }))
                  .SelectMany(a => ColumnInf.Where(C => C.Key == a.A.ColumnName),
                  (a, C) => new
                  {
                      B = a.B,
                      Define = C.Value,
                      path = a.A.Path
                  }).ToList();

            GrapeCity.Windows.SpreadGrid.Column spCol = null;
            DObjMitsumoriColumnInf colInf = null;

            // j is the running spread column index and is not reset per vendor. The code relies on
            // the grid holding one block of colPtNameList.Count columns per vendor from column 0.
            // Example: 2 vendors and 9 entries use columns 0 to 17.
            int j = 0;
            foreach (UdtShitamitsumoriGyoshaInf inf in this.ShitaMitControl.GyoshaList)
            {
                foreach (var colPt in colPtNameList)
                {
                    // j advances for every entry, including ones the switch skips, so positions
                    // stay aligned with the block layout.
                    spCol = spread.Columns[j++];
                    colInf = colPt.Define;
                    // Each handled column gets width 0 when Sateiretsu_Flg is true, which
                    // collapses it. Otherwise it gets its slot width. Example: KIBO_TN reads slot
                    // ELLEZA_COL_SAGAKU_NUMBER, 80 if that slot is absent.
                    switch (colInf.ColumnName)
                    {
                        case "NOT_INPUT_5":
                        case "KIBO_KG":
                            double kibo_kg_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                kibo_kg_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = kibo_kg_width;
                            break;
                        case "KIBO_KAKE_RT":
                            double kibo_kake_rt_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                kibo_kake_rt_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = kibo_kake_rt_width;
                            break;
                        case "KIBO_TN":
                            double kibo_tn_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                kibo_tn_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = kibo_tn_width;
                            break;

                        case "NOT_INPUT_3":
                        case "GYOSHA_KG":
                            double gyosha_kg_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                gyosha_kg_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = gyosha_kg_width;
                            break;
                        case "NOT_INPUT_4":
                        case "KEIHIKOMI_KG":
                            double keihikomi_kg_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                keihikomi_kg_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = keihikomi_kg_width;
                            break;
                        case "NOT_INPUT_2":
                        case "MITSUMORI_COMMENT":
                            double mitsumori_comment_width = 0;
                            if (Sateiretsu_Flg == false)
                            {
                                mitsumori_comment_width = selectShitaSpreadWidthMeisai(colInf.ColumnName);
                            }
                            spCol.Width = mitsumori_comment_width;
                            break;
                        default:
                            // Columns not listed keep their current width. Since nothing follows
                            // the switch, continue behaves like break here.
                            continue;
                    }
                }
            }

            // 明細
            this.setMeisaiColumnZennomexTemplate();

            // 行者の上下の罫線
            this.setBorderBetweenGyosha();
        }

        #region スプレッド関連メソッド


        /// <summary>
        /// スプレッドの列位置（Name)を列番号（Num）に変換する
        /// </summary>
        /// <param name="name">スプレッドの名詞</param>
        private int cnvShitaSpreadColumnToNum(string name)
        {
            // Columns paired in one case share a slot, so resizing one pair member affects both in
            // every vendor block.
            int col_num = 0;

            switch (name)
            {
                case "BUI_NM":                                  // 部位名
                    col_num = 0;
                    break;
                case "MEISAI_NM":                               // 明細名
                    col_num = 1;
                    break;
                case "TEKIYO_NM_UPPER":                         // 摘要名上
                case "TEKIYO_NM_LOWER":                         // 摘要名下
                    col_num = 2;
                    break;
                case "MEISAI_SU":                               // 明細数
                    col_num = 3;
                    break;
                case "TANI_NM":                                 // 単位名
                    col_num = 4;
                    break;
                case "SAIYO_GYOSHA_NAME":                       // 採用行者
                    col_num = 5;
                    break;
                case "NOT_INPUT_1":
                case "GYOSHA_TN":                               // 行者単価
                    col_num = 6;
                    break;
                case "GYOSHA_KG":
                case "NOT_INPUT_3":                            // 行者工賃
                    col_num = 7;
                    break;
                case "KEIHI_RT":
                case "KEIHIKOMI_TN":                            // 経費率
                    col_num = 8;
                    break;
                case "KEIHIKOMI_KG":
                case "NOT_INPUT_4":                            // 経費込み単価
                    col_num = 9;
                    break;
                // Slots 10 and 11 reuse the constants ELLEZA_COL_SAGAKU_NUMBER and
                // WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO only for their numeric values. Changing either
                // constant moves these width slots.
                case "KIBO_KAKE_RT":                            // 差額
                case "KIBO_TN":
                    col_num = ELLEZA_COL_SAGAKU_NUMBER;
                    break;
                case "KIBO_KG":
                case "NOT_INPUT_5":                            // 施工数量
                    col_num = WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO;
                    break;
                case "SATEI_KAKE_RT":
                case "SATEI_TN":                                // 予定掛け率
                    col_num = 12;
                    break;
                case "SATEI_KINGAKU":
                case "SATEI_KINGAKU_TOTAL":                     // 査定金額
                    col_num = 13;
                    break;
                case "MITSUMORI_COMMENT":                       // 予算書No.
                    // MITSUMORI_COMMENT reuses the numeric value of ELLEZA_COL_COLOR_2_NUMBER as
                    // its slot key.
                    col_num = ELLEZA_COL_COLOR_2_NUMBER;
                    break;
                default:
                    // Unknown names return slot 0, the same as BUI_NM, rather than a separate
                    // value.
                    return 0;
            }

            return col_num;
        }

        /// <summary>
        /// スプレッドの列位置（Num）を列番号（Name）に変換する
        /// </summary>
        /// <param name="colIdx">列位置</param>
        private string cnvShitaSpreadColIdxToName(int colIdx)
        {
            // Indexes 0 to 2 map to the same spread column. Indexes 3 to 5 shift up by one. From 6
            // on, the index is split into a vendor block of 9 visible columns, and each block
            // spans 22 spread columns.
            int colNameIdx = colIdx;

            if (colIdx > 2)
            {
                if (colIdx <= 5)
                {
                    colNameIdx = colIdx + 1;
                }
                else
                {
                    // The parameter itself is rebased to count from the first vendor block.
                    colIdx = colIdx - 6;

                    // Example: index 16 becomes 10, giving block 1 and position 1, so the result
                    // is 21 + 22 = 43. Index 6 gives block 0 and position 0, which maps to column
                    // 7.
                    int iz = colIdx / 9;
                    int io = colIdx % 9;
                    int q = 22 * iz;             // 次の行者列位置へのオフセット

                    switch (io)                  // 現在行者列位置に対するオフセット
                    {
                        case 0:
                            colNameIdx = 7 + q;
                            break;
                        case 1:
                            colNameIdx = 21 + q;
                            break;
                        case 2:
                            colNameIdx = 8 + q;
                            break;
                        case 3:
                            colNameIdx = 23 + q;
                            break;
                        case 4:
                            colNameIdx = ELLEZA_COL_SAGAKU_NUMBER + q;
                            break;
                        case 5:
                            colNameIdx = 25 + q;
                            break;
                        case 6:
                            colNameIdx = 12 + q;
                            break;
                        case 7:
                            colNameIdx = ELLEZA_COL_COLOR_2_NUMBER + q;
                            break;
                        case 8:
                            colNameIdx = ELLEZA_COL_TSUBO_TN_NUMBER + q;
                            break;
                    }
                }
            }

            // The computed index must be within shitaSpread.Columns. The return value is the
            // column's Name string, not its number.
            return this.shitaSpread.Columns[colNameIdx].Name;            // 列番号を列番号（文字列型）へ変換
        }

        /// <summary>
        /// 列パターンからSpreadのセルタイプを生成します。
        /// </summary>
        /// <param name="colInf">列情報</param>
        /// <returns>セルタイプ</returns>
        private CellTypeBase createShitaMitsumoriCellType(DObjMitsumoriColumnInf colInf)
        {
            // Chooses the cell type from colInf.CellType. TEXT, TILTEDCHECK and the three numeric
            // kinds have their own branches, and everything else becomes a general cell.
            switch (colInf.CellType)
            {
                case (int)Define.E010_CELL_TYPE.TEXT:
                    GrapeCity.Windows.SpreadGrid.TextCellType txtCell = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    txtCell.Format = colInf.Format;
                    // The length limit is counted in bytes, not characters.
                    if (colInf.MaxLength != null)
                    {
                        txtCell.MaxLength = colInf.MaxLength.Value;
                        txtCell.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                    }

                    // The IME is switched on with the column's conversion mode only when the
                    // definition sets one and the panel is editable. Read-only panels and columns
                    // without a mode get IME off.
                    if (colInf.ImeMode != null && !this.IsReadOnly)
                    {
                        var imeConversionMode = (System.Windows.Input.ImeConversionModeValues)colInf.ImeMode;

                        txtCell.IsInputMethodEnabled = true;
                        txtCell.ImeConversionMode = imeConversionMode;
                        txtCell.ImeState = System.Windows.Input.InputMethodState.On;

                    }
                    else
                    {
                        txtCell.ImeState = System.Windows.Input.InputMethodState.Off;

                    }

                    // These name and note columns accept line breaks.
                    switch (colInf.ColumnName)
                    {
                        case "UCHIWAKE_NM":
                        case "UCHIWAKE_BIKO":
                        case "MEISAI_NM":
                        case "MEISAI_BIKO":
                        case "TEKIYO_NM":
                            txtCell.AcceptsReturn = true;
                            txtCell.Multiline = true;
                            // This overrides any MaxLength set above, so these columns have no
                            // practical length limit even when the definition gives one.
                            txtCell.MaxLength = int.MaxValue;
                            break;
                        default:
                            break;
                    }

                    return txtCell;
                // The checkbox cell takes nothing from colInf.
                case (int)Define.E010_CELL_TYPE.TILTEDCHECK:

                    GrapeCity.Windows.SpreadGrid.CheckBoxCellType chkBoxCell = new GrapeCity.Windows.SpreadGrid.CheckBoxCellType();
                    return chkBoxCell;

                case (int)Define.E010_CELL_TYPE.NUM:
                case (int)Define.E010_CELL_TYPE.NUM_NO_COMMA:
                case (int)Define.E010_CELL_TYPE.RATE:
                    GrapeCity.Windows.SpreadGrid.NumberCellType numCell = new GrapeCity.Windows.SpreadGrid.NumberCellType();

                    // MaxValue, MinValue and Nullable are read through .Value without a check, so
                    // numeric definitions are expected to fill them.
                    numCell.MaxValue = colInf.MaxValue.Value;
                    numCell.MinValue = colInf.MinValue.Value;
                    // The spin button is hidden and spinning is disabled, so values can only be
                    // typed.
                    numCell.SpinButtonVisibility = GrapeCity.Windows.SpreadGrid.CellButtonVisibility.NotShown;
                    numCell.AllowDeleteToNull = colInf.Nullable.Value;
                    numCell.AllowSpin = false; // 原価にはスピンコントロールは出さないように

                    // With no format, the number cell keeps its library default field sets.
                    if (!string.IsNullOrEmpty(colInf.Format))
                    {
                        // RATE columns use a fixed input pattern with at most two decimals, while
                        // their display still follows colInf.Format. Other numeric types use
                        // colInf.Format for both input and display.
                        if (colInf.CellType == (int)Define.E010_CELL_TYPE.RATE)
                        {
                            numCell.FieldSet = new NumberFieldSet($"###,###,###,##0.##,,,-,");
                            numCell.DisplayFieldSet = new NumberDisplayFieldSet(colInf.Format);
                        }
                        else
                        {
                            numCell.FieldSet = new NumberFieldSet(colInf.Format);
                            numCell.DisplayFieldSet = new NumberDisplayFieldSet(colInf.Format);
                        }
                    }
                    return numCell;

                default:
                    // The general cell used for any other type keeps the column format and turns
                    // the IME off.
                    return new GrapeCity.Windows.SpreadGrid.GeneralCellType() { FormatString = colInf.Format, ImeState = System.Windows.Input.InputMethodState.Off };
            }
        }

        #endregion
    }
}
