/*
 * Colours the cells of estimate-detail rows in the spread grid by the pricing source (MototeiKbn)
 * each column belongs to. Main rows ("M") get the main brush and per-column source brushes;
 * setMasterDiffColor can veto a source brush. Per-item colour overlays, blank-price handling,
 * comment and info columns and header-colour syncing follow. Note rows ("T") colour only their
 * note columns and reuse the data of the latest "M" row seen in the same call, so each "T" row
 * must come after its "M" row in rowList. Under the KUMIAI option, the KEY_MEI_USER_CODE2_TXT cell
 * of every row is then greyed and locked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;            // 色で使用
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010 見積入力画面のユーザコントロール
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// rowList pairs a grid row index with its view model, and dicMototeiBrush maps a column's
        /// MototeiKbn to its brush; every brush compared below is cast to SolidColorBrush, so those
        /// entries must be of that type.
        /// </summary>
        private void setRowColorMeisaiByTekiyo(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            KSpreadGrid spd = spread;
            IEnumerable<Column> tekiyoColList = selTekiyoColList(spd);
            IEnumerable<Column> comColList = selMeisaiCommentColList(spd);
            IEnumerable<Column> comCol2List = selMeisaiComment2ColList(spd);
            IEnumerable<Column> infColList = selMeisaiInfColList(spd);
            // A new brush is built on each call, so comparisons below use its Color rather than
            // brush identity.
            Brush haijoBrush = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            // Stays true only while every source brush outside keys 90–99 has the exclusion
            // colour; then comment, info and note cells are painted with that colour.
            bool isBlack = true;

            foreach (var item in dicMototeiBrush)
            {
                // With lifted comparison a null key fails this test and is checked like any other.
                // Example: {0: exclusion colour, 90: red} keeps isBlack true, while {0: exclusion
                // colour, 1: blue} clears it.
                if (item.Key >= 90 && item.Key <= 99)
                {
                    continue;
                }
                if (((SolidColorBrush)item.Value).Color != ((SolidColorBrush)haijoBrush).Color)
                {
                    isBlack = false;
                }
            }

            Row row = null;
            // kmvv survives across iterations: "T" rows read detail data from the last "M" row
            // processed.
            VmMeisaiView mvv = null, kmvv = null;
            DObjMitsumoriColumnHeader columnHeader = null;
            // Used both as the note-row background and for the locked code-2 cell.
            SolidColorBrush unEnableBrush = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.UNENABLE_COLOR));
            foreach (var pitem in rowList)
            {
                row = spd.Rows[pitem.Key];
                mvv = pitem.Value;
                switch (mvv.KanriRowType)
                {
                    case "M":
                        // Row-level background first; individual cells are overridden per column
                        // below.
                        row.Background = mainBrush;
                        kmvv = mvv;
                        // These three hold the TEIKA_KG column's state for use after the column
                        // loop; if several columns match, the last one wins, and -1 means none was
                        // found.
                        bool commonColorAsKihon = true;
                        int kikakuUnitPriceIndex = -1;
                        Brush kikakuUnitPriceBaseBrush = null;
                        foreach (var col in spd.Columns)
                        {
                            // The parsed header supplies the nullable MototeiKbn and ColumnName
                            // used for all decisions in this loop.
                            columnHeader = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            bool isCommonColor = true;
                            string dicKey = null;

                            // The first substring match in this order wins, so a name containing
                            // both "BUGAKARI" and the unit key becomes BUGAKARI; columns matching
                            // none keep a null key and skip the diff check.
                            if (col.Name.Contains("BUGAKARI"))
                            {
                                dicKey = "BUGAKARI";
                            }
                            else if (col.Name.Contains("TEIKA_KG"))
                            {
                                dicKey = "TEIKA_KG";
                            }
                            else if (col.Name.Contains(Model.E010_MitsumoriCommon.KEY_TANI_NAME))
                            {
                                dicKey = "TANI_NM";
                            }
                            else if (col.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME))
                            {
                                dicKey = "TEKIYO_NM";
                            }
                            else if (col.Name.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_NAME))
                            {
                                dicKey = "MEISAI_NM";
                            }
                            else if (col.Name.Contains(Model.E010_MitsumoriCommon.KEY_SATEI_TN))
                            {
                                dicKey = Model.E010_MitsumoriCommon.KEY_SATEI_TN;
                            }

                            // The diff check needs source 0 and the column's own source in the
                            // map.
                            if (dicMototeiBrush != null && dicMototeiBrush.ContainsKey(0) && dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn) && dicKey != null)
                            {
                                // Three cases run it: a non-TEIKA_KG column of source 0 whose
                                // brush differs from the exclusion colour, a unit column of source
                                // 1, or a TEIKA_KG column of source -1. The last two test source
                                // 0's brush, not their own. Example: a unit column with kbn 1 is
                                // checked while source 0 is coloured, even if source 1's brush is
                                // the exclusion colour.
                                if (((dicKey != "TEIKA_KG" && columnHeader.MototeiKbn == 0) && ((SolidColorBrush)dicMototeiBrush[columnHeader.MototeiKbn]).Color != ((SolidColorBrush)haijoBrush).Color) ||
                                    (dicKey == "TANI_NM" && columnHeader.MototeiKbn == 1 && ((SolidColorBrush)dicMototeiBrush[0]).Color != ((SolidColorBrush)haijoBrush).Color) ||
                                    (dicKey == "TEIKA_KG" && columnHeader.MototeiKbn == -1 && ((SolidColorBrush)dicMototeiBrush[0]).Color != ((SolidColorBrush)haijoBrush).Color))
                                {
                                    // 計算基の色がついていて、単価を表示している場合は計算基の色を単価と単価ではない項目に付ける
                                    UdtIOMeisaiDetail mDetail = mvv.MeisaiDetail[0];
                                    // Detail 0 is compared by default and detail 1 for source 1;
                                    // detail 90 and note names 0 and 90 are always passed
                                    // alongside.
                                    if (columnHeader.MototeiKbn == 1)
                                    {
                                        mDetail = mvv.MeisaiDetail[1];
                                    }
                                    // A false result keeps the source brush below off this cell.
                                    isCommonColor = setMasterDiffColor(pitem.Key, col, mvv.MeisaiKihon, mDetail, mvv.MeisaiDetail[90], mvv.MeisaiTekiyo[0].TEKIYO_NM, mvv.MeisaiTekiyo[90].TEKIYO_NM);
                                }
                            }

                            // Columns whose MototeiKbn is not a map key keep the row background.
                            if (dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn))
                            {
                                // 色を付ける
                                if (isCommonColor)
                                {
                                    row.Cells[col.Index].Background = dicMototeiBrush[columnHeader.MototeiKbn];
                                }
                            }

                            if (dicKey == "TEIKA_KG")
                            {
                                // Captured after source colouring but before the per-item
                                // overlays, so it can be restored after setCellBlankSetting.
                                kikakuUnitPriceIndex = col.Index;
                                commonColorAsKihon = isCommonColor;
                                kikakuUnitPriceBaseBrush = row.Cells[col.Index].Background;
                            }

                            // Per-item colours are layered through getCommentBrush over the
                            // current background, and only when that colour is set; MototeiKbn
                            // indexes MeisaiDetail.
                            if (columnHeader.MototeiKbn != null)
                            {
                                if (columnHeader.ColumnName.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_NAME))
                                { // 明細名
                                    if (mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_MEISHO_COLOR != null)
                                    {
                                        row.Cells[col.Index].Background = getCommentBrush(mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_MEISHO_COLOR, row.Cells[col.Index].Background);
                                    }
                                }
                                else if (columnHeader.ColumnName.Contains(Model.E010_MitsumoriCommon.KEY_MEISAI_SU))
                                {
                                    if (mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_SURYO_COLOR != null)
                                    {
                                        row.Cells[col.Index].Background = getCommentBrush(mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_SURYO_COLOR, row.Cells[col.Index].Background);
                                    }
                                }
                                else if (columnHeader.ColumnName.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME))
                                {
                                    if (mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_TEKIYO_COLOR != null)
                                    {
                                        row.Cells[col.Index].Background = getCommentBrush(mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_TEKIYO_COLOR, row.Cells[col.Index].Background);
                                    }
                                }
                            }
                        }

                        // ▼単価が取れない場合の色付け
                        setCellBlankSetting(spd, row.Index, mvv);
                        // ▲単価が取れない場合の色付け

                        if (SystemType == 1)
                        {
                            // Only when the diff check vetoed the source brush on the TEIKA_KG
                            // cell and that cell's background is now null is the captured brush
                            // put back.
                            if (!commonColorAsKihon)
                            {
                                // 企画見積書単価の色が付いていない場合
                                if (kikakuUnitPriceIndex != -1 && row.Cells[kikakuUnitPriceIndex].Background == null && kikakuUnitPriceBaseBrush != null)
                                {
                                    row.Cells[kikakuUnitPriceIndex].Background = kikakuUnitPriceBaseBrush;
                                }
                            }

                            // This step runs only when a TEIKA_KG column is present and
                            // MEI_TEIKA_COLOR is set.
                            if (kikakuUnitPriceIndex != -1 && mvv.MeisaiKihon.MEI_TEIKA_COLOR != null)
                            {
                                // 企画見積書単価の色を更に変更する
                                row.Cells[kikakuUnitPriceIndex].Background = getCommentBrush(mvv.MeisaiKihon.MEI_TEIKA_COLOR, row.Cells[kikakuUnitPriceIndex].Background);
                            }
                        }

                        // コメント欄色付け
                        foreach (var com in comColList)
                        {
                            // The item's own comment colour wins; otherwise the exclusion colour
                            // applies only when isBlack, and the cell is left as is in every other
                            // case.
                            if (mvv.MeisaiKihon.MEISAI_COMMENT_COLOR != null)
                            {
                                row.Cells[com.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)mvv.MeisaiKihon.MEISAI_COMMENT_COLOR));
                            }
                            else if (isBlack)
                            {
                                row.Cells[com.Index].Background = haijoBrush;
                            }
                        }
                        // Same rule for the second comment columns, driven by
                        // MEISAI_COMMENT_COLOR_2.
                        foreach (var com in comCol2List)
                        {
                            if (mvv.MeisaiKihon.MEISAI_COMMENT_COLOR_2 != null)
                            {
                                row.Cells[com.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)mvv.MeisaiKihon.MEISAI_COMMENT_COLOR_2));
                            }
                            else if (isBlack)
                            {
                                row.Cells[com.Index].Background = haijoBrush;
                            }
                        }

                        // ▼情報欄の色付け
                        if (SystemType == 1)
                        {
                            // 全ての基が黒の場合のみ色付けする。
                            if (isBlack)
                            {
                                // Info columns are painted only for SystemType 1 and only when
                                // isBlack.
                                foreach (var info in infColList)
                                {
                                    row.Cells[info.Index].Background = haijoBrush;
                                }
                            }
                        }
                        // ▲情報欄の色付け

                        // 色付け現在列のヘッダ名と見出し色を同期する
                        for (int j = 0; j < spd.ColumnHeader.Columns.Count; j++)
                        {
                            // Cell j is paired with header row 0 at column j; the loop runs over
                            // the header's column count, with mainBrush passed along.
                            setColorColumnHeaderToColumn(mainBrush, spd.ColumnHeader[0, j], row.Cells[j]);
                        }

                        break;

                    case "T":
                        // Note rows are greyed as a whole; only the columns from selTekiyoColList
                        // are recoloured.
                        row.Background = unEnableBrush;
                        // 適用行の場合
                        foreach (var col in tekiyoColList)
                        {
                            columnHeader = Model.E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);
                            bool isCommonColor = true;
                            string dicKey = null;

                            if (col.Name.Contains(Model.E010_MitsumoriCommon.KEY_TEKIYO_NAME))
                            {
                                dicKey = "TEKIYO_NM";
                            }

                            // Besides kbn 0 and source 0 being present, the check also needs
                            // source 0's brush to differ from the exclusion colour; it compares
                            // the preceding main row's master data with this note row's names.
                            if (dicKey != null)
                            {
                                // The diff shading runs only when source 0 is present and a
                                // note-name column has kbn 0.
                                if (columnHeader.MototeiKbn == 0 && dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn) && ((SolidColorBrush)dicMototeiBrush[columnHeader.MototeiKbn]).Color != ((SolidColorBrush)haijoBrush).Color)
                                {
                                    // 計算基の色がついている場合  
                                    isCommonColor = setMasterDiffColor(pitem.Key, col, kmvv.MeisaiKihon, kmvv.MeisaiDetail[0], kmvv.MeisaiDetail[90], mvv.MeisaiTekiyo[0].TEKIYO_NM, mvv.MeisaiTekiyo[90].TEKIYO_NM);
                                }
                            }

                            // Same source-brush step as for main rows, honouring a veto from the
                            // diff check.
                            if (dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn))
                            {
                                // 色を付ける
                                if (isCommonColor)
                                {
                                    row.Cells[col.Index].Background = dicMototeiBrush[columnHeader.MototeiKbn];
                                }
                            }

                            // 計上基色付け
                            if (isBlack)
                            {
                                // When isBlack, the exclusion colour overrides both the source
                                // brush and any diff colouring.
                                row.Cells[col.Index].Background = haijoBrush;
                            }

                            if (columnHeader.MototeiKbn != null)
                            {
                                // Unlike main rows, this overlay runs whenever MototeiKbn is set,
                                // without first checking that MEI_TEKIYO_COLOR is non-null.
                                row.Cells[col.Index].Background = getCommentBrush(mvv.MeisaiDetail[(int)columnHeader.MototeiKbn].MEI_TEKIYO_COLOR, row.Cells[col.Index].Background);
                            }
                        }



                        break;
                    default:
                        break;
                }

                // 社内コード2列は背景色を使用不可とし、ロックする
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.KUMIAI)
                {
                    // Outside the switch, so it also applies to rows of any other type; the column
                    // is found by exact name, and the step is skipped when no such column exists.
                    var code2Col = spd.Columns.Where(A => A.Name == Model.E010_MitsumoriCommon.KEY_MEI_USER_CODE2_TXT).FirstOrDefault();
                    if (code2Col != null)
                    {
                        row.Cells[code2Col.Index].Background = unEnableBrush;
                        // Locking keeps the greyed code-2 cell from being edited.
                        row.Cells[code2Col.Index].Locked = true;
                    }
                }
            }


        }
    }
}
