/*
 * Colors the rows of the estimate detail grid (`spread`) according to each row's management type.
 * Three entry points each take one display row index and look up its view model through
 * DataControl. Detail rows go through the shared chain: main row color, variant color, blank
 * cells, note color, then header colors. The two-row variants also recolor the row directly above.
 * Description rows (type "T") start greyed out and are then recolored cell by cell from the
 * variant brushes, comment colors or the background of the detail row they belong to. A main row's
 * current grid background is read as a fallback color, so that row should be colored before its
 * dependent rows are.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http.Headers;
using System.Net.NetworkInformation;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using System.Windows.Threading;
using System.Xml.Serialization;

using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Properties;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GC_CLIENT_CUSTOM;
using System.IO.Compression;
using Infragistics.Controls.Charts;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Interaction logic for E010_MitsumoriPanel.xaml
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {


        /// <summary>
        /// 見積明細欄 ディスプレイスタイル設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorMeisaiByTekiyo(int rowIdx)
        {
            var kSpread = spread;
            // The view model is fetched by display row index, and its KanriRowType alone decides
            // the branch. A row of any other type is left untouched.
            var vmMeisai = DataControl.GetMeisaiViewByRowNo(rowIdx);

            // "M" rows run the full coloring chain. "T" rows are colored per variant column.
            switch (vmMeisai.KanriRowType)
            {
                // 明細行
                case "M":
                    {
                        //見積明細行背景設定
                        setMeisaiMainRowColor(rowIdx, vmMeisai);

                        //見積明細原定色設定
                        setMeisaiMototeiColor(rowIdx, vmMeisai);

                        // 空欄色設定
                        setCellBlankSetting(kSpread, rowIdx, vmMeisai);

                        // 見積明細注書色設定
                        setMeisaiInfColor(rowIdx, vmMeisai);

                        // ヘッダーのカラ―をセルに設定
                        for (var colIdx = 0; colIdx < kSpread.ColumnHeader.Columns.Count; colIdx++)
                        {
                            // The cast requires the row background left by the calls above to be a
                            // SolidColorBrush. Each column's header color is then applied to the
                            // matching cell against that row background.
                            setColorColumnHeaderToColumn((SolidColorBrush)kSpread.Rows[rowIdx].Background, kSpread.ColumnHeader[0, colIdx], kSpread.Rows[rowIdx].Cells[colIdx]);
                        }
                    }
                    break;

                // 適用行
                case "T":
                    {
                        // スプレッド見積明細行ディスプレイスタイル設定
                        kSpread.Rows[rowIdx].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

                        // A description row has no detail data of its own. Both the view model and
                        // the row index used below are those of the detail row it belongs to.
                        var vmMitsumoriMeisai = DataControl.GetMeisaiViewMainRow(rowIdx, true);
                        var vmMitsumoriMainRowIdx = DataControl.GetMeisaiMainRowNo(rowIdx);

                        // 適用名称は源泉記号ごとに色設定
                        var colorKey = "__TEKIYO_NM__";

                        // カラー設定
                        var kankeiBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.KANKEIGIRI_COLOR));
                        // Each setting is converted once by Int2Color before the loop. Every
                        // matching cell in this row therefore shares the same brush instance per
                        // category.
                        var haijoBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));
                        var beshiMeisaiBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.BESHIMEISAI_COLOR));
                        var gouseiUchiwakeBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.GOUSEIUCHIWAKE_COLOR));
                        var fuzokuUchiwakeBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.FUZOKUUCHIWAKE_COLOR));
                        var fuzokuBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.FUZOKUGOUSEI_COLOR));
                        var daikaUchiwakeBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.DAIKAUCHIWAKE_COLOR));
                        var daikaBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.DAIKAGOUSEI_COLOR));

                        // Only cells whose column name contains the key are recolored. All other
                        // cells keep the UNENABLE background just given to the whole row.
                        foreach (var cellItem in kSpread.Rows[rowIdx].Cells)
                        {
                            if (cellItem.Position.ColumnName.Contains(colorKey))
                            {
                                // The header info supplies the column's MototeiKbn. Its Value
                                // indexes MeisaiDetail, so every matching column must carry a
                                // variant number.
                                var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellItem.Position.ColumnName);

                                //A.その行の配色を全原定共通で配色をセットする。

                                // A-1.「HAIJO_FLG」 が TRUEの場合
                                if (vmMitsumoriMeisai.MeisaiDetail[columnHeader.MototeiKbn.Value].HAIJO_FLG == true)
                                {
                                    // The continue makes the exclusion color outrank the amount
                                    // category. For example, with HAIJO_FLG true and
                                    // MEISAI_KIN_UCHI_KBN 6, the cell gets haijoBrush and the
                                    // category is never read. A null or false flag falls through
                                    // to the category checks.
                                    cellItem.Background = haijoBrush;
                                    continue;
                                }

                                // A-2.「MEISAI_KIN_UCHI_KBN」 による配色
                                var meisaiKinUchiKbn = vmMitsumoriMeisai.MeisaiDetail[columnHeader.MototeiKbn.Value].MEISAI_KIN_UCHI_KBN;

                                // A-2-1. 6（関係切）の場合
                                if (meisaiKinUchiKbn == 6)
                                {
                                    cellItem.Background = kankeiBrush;
                                }
                                // A-2-2. 3（別仕様明細）の場合
                                else if (meisaiKinUchiKbn == 3)
                                {
                                    cellItem.Background = beshiMeisaiBrush;
                                }
                                // A-2-3. 10（合成内訳）の場合
                                else if (meisaiKinUchiKbn == ELLEZA_COL_SAGAKU_NUMBER)
                                {
                                    // This branch and the two other named-constant branches match
                                    // against ELLEZA_COL_SAGAKU_NUMBER,
                                    // WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO and
                                    // ELLEZA_COL_COLOR_2_NUMBER. Which category value they catch
                                    // follows those constants, not a literal here.
                                    cellItem.Background = gouseiUchiwakeBrush;
                                }
                                // A-2-4. 11（付属内訳）の場合
                                else if (meisaiKinUchiKbn == WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO)
                                {
                                    cellItem.Background = fuzokuUchiwakeBrush;
                                }
                                // A-2-5. 12（付属合成）の場合
                                else if (meisaiKinUchiKbn == 12)
                                {
                                    cellItem.Background = fuzokuBrush;
                                }
                                // A-2-6. 13（代価内訳）の場合
                                else if (meisaiKinUchiKbn == 13)
                                {
                                    cellItem.Background = daikaUchiwakeBrush;
                                }
                                // A-2-7. 14（代価合成）の場合
                                else if (meisaiKinUchiKbn == ELLEZA_COL_COLOR_2_NUMBER)
                                {
                                    cellItem.Background = daikaBrush;
                                }
                                // A-3.その他は親行の背景色
                                else
                                {
                                    // The fallback reuses the main detail row's background as it
                                    // stands right now. For example, a category of 0 leaves the
                                    // cell matching its detail row instead of the grey description
                                    // row.
                                    cellItem.Background = spread.Rows[vmMitsumoriMainRowIdx].Background;
                                }
                            }
                        }
                        break;
                    }
            }
        }




        /// <summary>
        /// 見積明細欄 ディスプレイスタイル設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorMeisaiByMulti(int rowIdx)
        {
            var kSpread = spread;
            // Unlike the plain variant, this layout checks the branch number, and it also recolors
            // the row directly above a branch-1 detail row.
            var vmMeisai = DataControl.GetMeisaiViewByRowNo(rowIdx);
            //原定色Brushを格納
            Dictionary<int?, Brush> dicMototeiBrush = null;

            //親行の色を格納
            Brush parentBrush = null;

            switch (vmMeisai.KanriRowType)
            {
                // 明細行
                case "M":
                    // Branch 1 gets the full coloring and also colors the row above. Branch 0 is
                    // only greyed. Any other branch number is left as is.
                    switch (vmMeisai.KanriRowEdaban)
                    {
                        case 1:
                            {
                                //見積明細行背景設定
                                setMeisaiMainRowColor(rowIdx, vmMeisai);

                                //見積明細原定色設定
                                setMeisaiMototeiColor(rowIdx, vmMeisai);

                                // The background is read after the main row and variant coloring
                                // but before the blank and note coloring. Later changes by those
                                // two calls therefore never reach the brush dictionary or the
                                // comment fallback.
                                parentBrush = ((GcSpreadGrid)kSpread).Rows[rowIdx].Background;
                                //原定色Brush取得
                                dicMototeiBrush = makeDicMototeiBrush(vmMeisai, parentBrush);

                                //空欄色設定
                                setCellBlankSetting(kSpread, rowIdx, vmMeisai);

                                //注書色設定
                                setMeisaiInfColor(rowIdx, vmMeisai);

                                // ヘッダーのカラ―をセルに設定
                                for (var colIdx = 0; colIdx < kSpread.ColumnHeader.Columns.Count; colIdx++)
                                {
                                    setColorColumnHeaderToColumn((SolidColorBrush)kSpread.Rows[rowIdx].Background, kSpread.ColumnHeader[0, colIdx], kSpread.Rows[rowIdx].Cells[colIdx]);
                                }

                                //摘要行の色となっている場合
                                foreach (var cellItem in kSpread.Rows[rowIdx - 1].Cells)
                                {
                                    //特定の欄で色の取得を行う。
                                    DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellItem.Position.ColumnName);

                                    // The cells of row rowIdx - 1 are recolored here, so a
                                    // branch-1 row can never be the grid's first row. Columns not
                                    // listed below keep their current background.
                                    switch (columnHeader.ItemName)
                                    {
                                        //明細名称と明細備考と摘要名称です
                                        case KanriMeisaiItem.MEISAI_NM:
                                        case KanriMeisaiItem.MEISAI_BIKO:
                                        case KanriMeisaiItem.TEKIYO_NM:
                                            // Inside the switch, continue moves on to the next
                                            // cell. A column whose variant has no brush keeps its
                                            // background.
                                            if (!dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn)) { continue; }
                                            cellItem.Background = dicMototeiBrush[columnHeader.MototeiKbn.Value];
                                            break;

                                        //積算備考のみ取得の設定
                                        case KanriMeisaiItem.SEKISAN_BIKO:
                                            // The remarks column takes a freshly converted main
                                            // row color from the view model rather than
                                            // parentBrush. Any blank or note coloring applied to
                                            // the row therefore does not affect it.
                                            var color = getMeisaiMainRowColor(vmMeisai);
                                            var brushSekisan = new SolidColorBrush(CommonUtility.Int2Color(color));
                                            cellItem.Background = brushSekisan;
                                            break;

                                        //コメント(コメントでは取得法が異なるためメソッドを作成)
                                        case "MEISAI_COMMENT":
                                            // Both comment colors come from MeisaiKihon of this
                                            // detail row. parentBrush is passed as the second
                                            // argument of getCommentBrush.
                                            cellItem.Background = getCommentBrush(vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR, parentBrush);
                                            break;

                                        //コメント２(コメント２では取得法が異なるためメソッドを作成)
                                        case "MEISAI_COMMENT_2":
                                            cellItem.Background = getCommentBrush(vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR_2, parentBrush);
                                            break;
                                    }
                                }

                                // ヘッダーのカラ―をセルに設定
                                for (var colIdx = 0; colIdx < kSpread.ColumnHeader.Columns.Count; colIdx++)
                                {
                                    // This second header pass runs on the upper row, after its
                                    // cells have received their variant colors, so header colors
                                    // are layered on last.
                                    setColorColumnHeaderToColumn((SolidColorBrush)kSpread.Rows[rowIdx - 1].Background, kSpread.ColumnHeader[0, colIdx], kSpread.Rows[rowIdx - 1].Cells[colIdx]);
                                }
                            }
                            break;
                        case 0:
                            // スプレッド見積明細行ディスプレイスタイル設定
                            kSpread.Rows[rowIdx].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
                            // A branch-0 row only gets the disabled color. No variant, blank or
                            // note coloring is applied.
                            break;
                    }
                    break;

                //適用行
                case "T":
                    // Description rows are colored through the shared helper below, the same way
                    // as in the two-record layout.
                    setTekiyoRowColorMeisai(kSpread, rowIdx);
                    break;
            }
        }


        /// <summary>
        /// 見積明細欄 ディスプレイスタイル設定
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setRowColorMeisaiByTwoRec(int rowIdx)
        {
            var kSpread = spread;
            // The two-record layout mirrors the multi layout. In addition, it splits the row above
            // between an upper and a lower variant chosen by UpperMototeiKbn and UnderMototeiKbn.
            var vmMeisai = DataControl.GetMeisaiViewByRowNo(rowIdx);
            //原定色Brushを格納
            Dictionary<int?, Brush> dicMototeiBrush = null;
            //親行の色を格納
            Brush parentBrush = null;

            switch (vmMeisai.KanriRowType)
            {
                // 明細行
                case "M":
                    switch (vmMeisai.KanriRowEdaban)
                    {
                        case 1:
                            {
                                // 見積明細行背景設定
                                setMeisaiMainRowColor(rowIdx, vmMeisai);

                                // 見積明細原定色設定
                                setMeisaiMototeiColor(rowIdx, vmMeisai);


                                // 空欄色設定
                                setCellBlankSetting(kSpread, rowIdx, vmMeisai);

                                // 見積明細注書色設定
                                setMeisaiInfColor(rowIdx, vmMeisai);

                                // ヘッダーのカラ―をセルに設定
                                for (var colIdx = 0; colIdx < kSpread.ColumnHeader.Columns.Count; colIdx++)
                                {
                                    setColorColumnHeaderToColumn((SolidColorBrush)kSpread.Rows[rowIdx].Background, kSpread.ColumnHeader[0, colIdx], kSpread.Rows[rowIdx].Cells[colIdx]);
                                }

                                // Here the background is read after the blank, note and header
                                // coloring, which is later than in the multi layout. Those changes
                                // are already part of the fallback brush.
                                parentBrush = ((GcSpreadGrid)kSpread).Rows[rowIdx].Background;
                                //原定色Brush取得
                                dicMototeiBrush = makeDicMototeiBrush(vmMeisai, parentBrush);



                                // In the TWOREC option, both rows are handed to the two helper
                                // methods, and the method returns. The other options color the
                                // upper row inline.
                                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.TWOREC)
                                {
                                    //第１原定行と第２原定行の背景を取得しておく
                                    //（優先順[第１原定の背景] > [第２原定の背景] > [親行の背景]）

                                    //下段第２原定行背景設定
                                    var underBackground = parentBrush;
                                    // The null check runs before ContainsKey. A variant that is
                                    // present but mapped to a null brush also falls back to
                                    // parentBrush.
                                    if (UnderMototeiKbn != null && dicMototeiBrush.ContainsKey(UnderMototeiKbn) &&
                                        null != dicMototeiBrush[UnderMototeiKbn])
                                    {
                                        // For example, with UpperMototeiKbn 1, UnderMototeiKbn 2
                                        // and a dictionary of {1: A, 2: null}, upper becomes A and
                                        // under stays parentBrush.
                                        underBackground = dicMototeiBrush[UnderMototeiKbn];
                                    }

                                    //上段第１原定行背景設定
                                    var upperBackground = parentBrush;
                                    if (UpperMototeiKbn != null &&
                                        dicMototeiBrush.ContainsKey(UpperMototeiKbn) &&
                                        null != dicMototeiBrush[UpperMototeiKbn])
                                    {
                                        upperBackground = dicMototeiBrush[UpperMototeiKbn];
                                    }

                                    //原定色設定

                                    // コメント背景色 ２レコード　１項目目
                                    var comment1Brush =
                                        getCommentBrush(vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR, parentBrush);

                                    // コメント背景色 ２レコード　２項目目
                                    var comment2Brush =
                                        getCommentBrush(vmMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR_2, parentBrush);

                                    //第１原定行を背景色を設定
                                    setUpperRowColorForTwoRecWork(kSpread, kSpread.Rows[rowIdx - 1],
                                        underBackground, upperBackground, comment1Brush, comment2Brush);

                                    //第２原定行の背景も設定
                                    setUnderRowColorForTwoRecWork(kSpread, kSpread.Rows[rowIdx],
                                        underBackground, upperBackground, comment1Brush, comment2Brush);
                                    // Returning here skips the header-color pass at the end of
                                    // this case. In TWOREC mode, header colors for the upper row
                                    // come only from whatever the helper methods apply.
                                    return;
                                }
                                else
                                {
                                    //摘要行の色となっている場合
                                    foreach (var cellItem in kSpread.Rows[rowIdx - 1].Cells)
                                    {
                                        //特定の欄で色の取得を行う。
                                        DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellItem.Position.ColumnName);

                                        // Quantity, unit, unit price and amount take the upper
                                        // variant's brush. Every other column falls to the default
                                        // branch.
                                        switch (columnHeader.ItemName)
                                        {
                                            // 数量
                                            case KanriMeisaiItem.MEISAI_SU:
                                            // 単位
                                            case KanriMeisaiItem.TANI_NM:
                                            // 単価
                                            case "MEISAI_TN":
                                            // 金額
                                            case "MEISAI_KG":
                                                {
                                                    //該当原定がない列は設定しない
                                                    if (UpperMototeiKbn == null || !dicMototeiBrush.ContainsKey(UpperMototeiKbn))
                                                    {
                                                        // With no upper variant, or no brush for it, these four
                                                        // cells keep their current background.
                                                        continue;
                                                    }

                                                    // As in the default branch, a null variant is ruled
                                                    // out before indexing.
                                                    cellItem.Background = dicMototeiBrush[UpperMototeiKbn];
                                                }
                                                break;

                                            default:
                                                {
                                                    // Every column not listed above, including comments,
                                                    // gets the lower variant's brush, when it has one.
                                                    if (UnderMototeiKbn != null && dicMototeiBrush.ContainsKey(UnderMototeiKbn))
                                                        cellItem.Background = dicMototeiBrush[UnderMototeiKbn];
                                                }
                                                break;
                                        }
                                    }
                                }

                                // ヘッダーのカラ―をセルに設定
                                for (var colIdx = 0; colIdx < kSpread.ColumnHeader.Columns.Count; colIdx++)
                                {
                                    // This header pass is reached only by the non-TWOREC path. It
                                    // layers header colors over the upper row's variant colors.
                                    setColorColumnHeaderToColumn((SolidColorBrush)kSpread.Rows[rowIdx - 1].Background, kSpread.ColumnHeader[0, colIdx], kSpread.Rows[rowIdx - 1].Cells[colIdx]);
                                }
                            }
                            break;
                        case 0:
                            // スプレッド見積明細行ディスプレイスタイル設定
                            kSpread.Rows[rowIdx].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
                            // As in the multi layout, a branch-0 row is only greyed.
                            break;
                    }
                    break;

                // 適用行
                case "T":
                    // Description rows share the same helper as the multi layout.
                    setTekiyoRowColorMeisai(kSpread, rowIdx);
                    break;
            }
        }


        /// <summary>
        /// 内訳欄 ディスプレイスタイル設定 適用列
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setTekiyoRowColorUchiwake(KSpreadGrid kSpread, int rowIdx)
        {

            // The whole row is greyed first. Only the columns listed in the switch below then get
            // their own cell background.
            kSpread.Rows[rowIdx].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // The main row's index is used only to read its current background. That row should
            // already be colored when this runs.
            var mainRowIdx = DataControl.GetUchiwakeMainRowNo(rowIdx);

            var parentBrush = ((GcSpreadGrid)kSpread).Rows[mainRowIdx].Background;
            // The view model of the main row supplies both the variant brushes and the comment
            // colors in UchiwakeKihon.
            var vmMitsumoriUchiwake = DataControl.GetUchiwakeViewMainRow(rowIdx, true);
            //原定色Brush取得
            var dicMototeiBrush = makeDicMototeiBrush(vmMitsumoriUchiwake, parentBrush);

            //摘要行の色となっている場合
            foreach (var cellItem in kSpread.Rows[rowIdx].Cells)
            {
                //特定の欄で色の取得を行う。
                DObjMitsumoriColumnHeader columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellItem.Position.ColumnName);

                // The breakdown remarks and description name take their column's variant brush.
                // Comments use the main row's comment colors. The estimate remarks column copies
                // the main row background. Any other column stays grey.
                switch (columnHeader.ItemName)
                {
                    //摘要名称
                    case KanriMeisaiItem.UCHIWAKE_BIKO:
                    case KanriMeisaiItem.TEKIYO_NM:

                        // A column whose variant has no brush is skipped and keeps the grey row
                        // background.
                        if (!dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn)) { continue; }
                        cellItem.Background = dicMototeiBrush[columnHeader.MototeiKbn.Value];
                        break;

                    //コメント
                    case KanriMeisaiItem.UCHIWAKE_COMMENT:
                        // The comment colors stored on the main row's UchiwakeKihon are passed
                        // with parentBrush to getCommentBrush.
                        cellItem.Background = getCommentBrush(vmMitsumoriUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, parentBrush);
                        break;

                    //コメント２
                    case KanriMeisaiItem.UCHIWAKE_COMMENT_2:
                        cellItem.Background = getCommentBrush(vmMitsumoriUchiwake.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, parentBrush);
                        break;

                    //積算備考のみ取得の設定
                    case KanriMeisaiItem.SEKISAN_BIKO:
                        // The estimate remarks column here reuses the main row's current brush. In
                        // the multi detail path, by contrast, the main row color is recomputed.
                        cellItem.Background = parentBrush;
                        break;
                }
            }
        }



        /// <summary>
        /// 見積明細欄 ディスプレイスタイル設定　適用列
        /// </summary>
        /// <param name="rowIdx"></param>
        private void setTekiyoRowColorMeisai(KSpreadGrid kSpread, int rowIdx)
        {
            // The detail-grid counterpart of the breakdown helper above. The whole row is greyed
            // first.
            kSpread.Rows[rowIdx].Background = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // The background of the owning detail row is read as parentBrush. It is the fallback
            // for the dictionary and the comment brushes, and it is copied into the remarks
            // column.
            var mainRowIdx = DataControl.GetMeisaiMainRowNo(rowIdx);

            var parentBrush = ((GcSpreadGrid)kSpread).Rows[mainRowIdx].Background;
            // Passing true yields the main row's view model. Its MeisaiKihon supplies both comment
            // colors.
            var vmMitsumoriMeisai = DataControl.GetMeisaiViewMainRow(rowIdx, true);
            //原定色Brush取得
            var dicMototeiBrush = makeDicMototeiBrush(vmMitsumoriMeisai, parentBrush);

            //摘要行の色となっている場合
            foreach (var cellItem in kSpread.Rows[rowIdx].Cells)
            {
                //特定の欄で色の取得を行う。
                var columnHeader = E010_MitsumoriCommon.GetColumnHeaderInfo(cellItem.Position.ColumnName);

                // Only the detail remarks, description name, estimate remarks and the two comment
                // columns are recolored. All other cells keep the grey row background.
                switch (columnHeader.ItemName)
                {
                    //明細備考と名称です
                    case KanriMeisaiItem.MEISAI_BIKO:
                    case KanriMeisaiItem.TEKIYO_NM:
                        // The continue skips a column whose variant has no brush, so that cell
                        // stays grey.
                        if (!dicMototeiBrush.ContainsKey(columnHeader.MototeiKbn)) { continue; }
                        cellItem.Background = dicMototeiBrush[columnHeader.MototeiKbn.Value];
                        break;

                    //積算備考のみ取得の設定
                    case KanriMeisaiItem.SEKISAN_BIKO:
                        // The estimate remarks cell matches the owning detail row's current
                        // background.
                        cellItem.Background = parentBrush;
                        break;

                    //コメント
                    case "MEISAI_COMMENT":
                        // Both comment columns use the detail row's stored comment colors, with
                        // parentBrush passed as the second argument.
                        cellItem.Background = getCommentBrush(vmMitsumoriMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR, parentBrush);
                        break;

                    //コメント２
                    case "MEISAI_COMMENT_2":
                        cellItem.Background = getCommentBrush(vmMitsumoriMeisai.MeisaiKihon.MEISAI_COMMENT_COLOR_2, parentBrush);
                        break;
                }
            }
        }
    }
}
