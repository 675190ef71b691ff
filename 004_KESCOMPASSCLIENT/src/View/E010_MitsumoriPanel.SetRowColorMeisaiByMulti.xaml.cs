/*
 * Paints the backgrounds of a set of estimate grid rows, given as pairs of grid row index and row
 * view model, and passes the colours it gathers to two helper painters at the end. Rows of type
 * "M" with value 1 get the main brush, per-column brushes from dicMototeiBrush keyed by each
 * column's MototeiKbn, and header-derived cell colours. Rows of type "M" with value 0 and rows of
 * type "T" get the uneditable brush plus per-column brushes on text columns. Before any column
 * brush is applied, setMasterDiffColor can keep it off a cell. Later rows depend on earlier ones
 * through meisai2, and the comment, item and cost brushes from the last value-1 row are what
 * setCommentBackground receives, so the order of rowList matters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region 見積の明細色を設定する

        /// <summary>
        /// 見積の明細色を設定する
        /// </summary>
        /// <param name="rowList"></param>
        private void setRowColorMeisaiByMulti(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, SolidColorBrush mainBrush, Dictionary<int?, Brush> dicMototeiBrush)
        {
            // Local alias for the spread grid; every row and cell lookup below indexes into it.
            KSpreadGrid grdMain = spread;
            // Text columns whose names contain any of the four keys; only value-0 rows of type "M"
            // walk these.
            Column[] teikiColumns = grdMain.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) == true ||
                                                                    A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME) == true ||
                                                                    A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO) == true ||
                                                                    A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO) == true).ToArray();
            // Same filter without the item-name key; used only for "T" rows.
            Column[] teikiColumns2 = grdMain.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) == true ||
                                                                    A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_BIKO) == true ||
                                                                    A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO) == true).ToArray();

            Row row = null;
            VmMeisaiView meisai = null;
            VmMeisaiView meisai2 = null;
            DObjMitsumoriColumnHeader colInfo = null;
            // Brush for rows that cannot be edited, built from an integer colour in the
            // application settings.
            var uneditableBg = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.UNENABLE_COLOR));
            int masterColor = 0;
            Brush commentBrush = null;
            Brush commentBrush2 = null;
            // Brush colours are compared with this brush by Color, never by reference; a brush in
            // dicMototeiBrush with this colour switches off the master comparison for its key.
            var haijoBrush = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            // These three dictionaries, like commentBrush, commentBrush2 and tempBrush, are
            // replaced on each value-1 row. Only the last such row's values reach
            // setCommentBackground.
            Dictionary<int, Brush> items = new Dictionary<int, Brush>();
            Dictionary<int, Brush> items2 = new Dictionary<int, Brush>();
            Dictionary<int, Brush> items3 = new Dictionary<int, Brush>();
            Brush tempBrush = null;

            // Each key is a grid row index, used directly to fetch the Row from grdMain.Rows.
            foreach (KeyValuePair<int, VmMeisaiView> meisaiData in rowList)
            {
                row = grdMain.Rows[meisaiData.Key];
                meisai = meisaiData.Value;

                // Only "M" and "T" rows are coloured here; any other type still goes through the
                // option-code step after the switch.
                switch (meisai.KanriRowType)
                {
                    case "M":
                        switch (meisai.KanriRowEdaban)
                        {
                            case 1:
                                // masterColor keeps the grid index of the last main row processed.
                                // setCommentBackground and setMeisaiDalriVoBikoBackground use it
                                // after the loop.
                                masterColor = row.Index;
                                // Remembered so that later "T" rows compare against this row's
                                // data.
                                meisai2 = meisai;
                                // 明細行の背景色を設定
                                row.Background = mainBrush;

                                // -1 means no TEIKA_KG column has been seen yet, which disables
                                // the restore step further down.
                                int teikaIndex = -1;
                                
                                Brush colorTemp = null;
                                var teikaTemp = true;

                                #region NEW CODE SOURCE

                                // Walks every grid column, not just the filtered arrays, so cost
                                // and unit columns are also covered for value-1 rows.
                                foreach (Column tiekiColumn in grdMain.Columns)
                                {
                                    colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(tiekiColumn.Name);
                                    var masterCompareFlg = true;

                                    string masterTypeName = null;
                                    // The first matching test wins. For example, a name containing
                                    // both "BUGAKARI" and "TEIKA_KG" is treated as BUGAKARI, so it
                                    // is neither compared under the TEIKA_KG rule nor recorded as
                                    // the cost column.
                                    if (tiekiColumn.Name.Contains("BUGAKARI")) { masterTypeName = "BUGAKARI"; }
                                    else if (tiekiColumn.Name.Contains("TEIKA_KG")) { masterTypeName = "TEIKA_KG"; }
                                    else if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME)) { masterTypeName = "TANI_NM"; }
                                    else if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)) { masterTypeName = "TEKIYO_NM"; }
                                    else if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME)) { masterTypeName = "MEISAI_NM"; }
                                    else if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_SATEI_TN)) { masterTypeName = E010_MitsumoriCommon.KEY_SATEI_TN; }

                                    // Comparison needs both a brush for key 0 and a brush for the
                                    // column's own MototeiKbn, plus a recognised column type;
                                    // otherwise masterCompareFlg stays true.
                                    if (dicMototeiBrush != null && dicMototeiBrush.ContainsKey(0) && dicMototeiBrush.ContainsKey(colInfo.MototeiKbn) && masterTypeName != null)
                                    {
                                        // Three cases are compared. Non-TEIKA_KG columns with
                                        // MototeiKbn 0 are compared when the key-0 brush is not
                                        // the excluded colour. TEIKA_KG columns with MototeiKbn -1
                                        // are compared only when the dictionary also holds key -1.
                                        // TANI_NM columns with MototeiKbn 1 are compared as well;
                                        // the last two cases test the key-0 brush.
                                        if ((masterTypeName != "TEIKA_KG" && colInfo.MototeiKbn == 0 && ((SolidColorBrush)dicMototeiBrush[colInfo.MototeiKbn]).Color != haijoBrush.Color) ||
                                            (masterTypeName == "TEIKA_KG" && colInfo.MototeiKbn == -1 && ((SolidColorBrush)dicMototeiBrush[0]).Color != haijoBrush.Color) ||
                                            (masterTypeName == "TANI_NM" && colInfo.MototeiKbn == 1 && ((SolidColorBrush)dicMototeiBrush[0]).Color != haijoBrush.Color))
                                        {
                                            // Detail 0 is the default source, and detail 1 is used
                                            // for MototeiKbn 1 columns. Detail 90 and tekiyo
                                            // entries 0 and 90 are always passed as the second
                                            // set.
                                            UdtIOMeisaiDetail meisaiDetail = meisai.MeisaiDetail[0];
                                            if (colInfo.MototeiKbn == 1)
                                            {
                                                meisaiDetail = meisai.MeisaiDetail[1];
                                            }

                                            // A false result stops the dictionary brush from being
                                            // written to this cell below.
                                            masterCompareFlg = setMasterDiffColor(meisaiData.Key, tiekiColumn, meisai.MeisaiKihon, meisaiDetail, meisai.MeisaiDetail[90],
                                                                                  meisai.MeisaiTekiyo[0].TEKIYO_NM, meisai.MeisaiTekiyo[90].TEKIYO_NM);
                                        }
                                    }

                                    if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                                    {
                                        if (masterCompareFlg)
                                        {
                                            row.Cells[tiekiColumn.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                        }
                                    }

                                    // Records the cost column's index, comparison result and
                                    // current background, because setCellBlankSetting runs
                                    // afterwards and may change that cell.
                                    if (masterTypeName == "TEIKA_KG")
                                    {
                                        teikaIndex = tiekiColumn.Index;
                                        teikaTemp = masterCompareFlg;
                                        colorTemp = row.Cells[tiekiColumn.Index].Background;
                                    }
                                }


                                // Stays true only when every brush whose key is outside 90–99 has
                                // the excluded colour. For keys {0, 95} only key 0 is checked; an
                                // empty dictionary leaves it true.
                                bool commentBackgroundFlg = true;
                                foreach (var color in dicMototeiBrush)
                                {
                                    if (color.Key < 90 || color.Key > 99)
                                    { 
                                        if (((SolidColorBrush)color.Value).Color != haijoBrush.Color) { commentBackgroundFlg = false; }
                                    }                                
                                }

                                #region 選択可能行背景_設定()
                                
                                // Runs after the column loop, so it can override the colours just
                                // set.
                                setCellBlankSetting(grdMain, row.Index, meisai);

                                #endregion

                                if (SystemType == 1)
                                {
                                    // Restores the saved cost-column colour only if the comparison
                                    // returned false, a cost column exists, the cell's background
                                    // is now null and a colour was saved.
                                    if (teikaTemp != true)
                                    {
                                        if (teikaIndex != -1)
                                        {
                                            if (row.Cells[teikaIndex].Background == null && colorTemp != null)
                                            {
                                                row.Cells[teikaIndex].Background = colorTemp;
                                            }
                                        }
                                    }

                                    // With no stored cost colour, tempBrush is the saved cost-cell
                                    // background, which may be null. Otherwise getCommentBrush is
                                    // given the saved background as its second argument.
                                    if (meisai.MeisaiKihon.MEI_TEIKA_COLOR == null)
                                    {
                                        tempBrush = colorTemp;
                                    }
                                    else
                                    {
                                        //見積明細編集画面で設定された原価金額色を反映する
                                        tempBrush = getCommentBrush(meisai.MeisaiKihon.MEI_TEIKA_COLOR, colorTemp);
                                    }
                                }

                                #region 選択可能行背景_設定() KEY START
                                
                                if (SystemType == 1)
                                {
                                    // When all non-90s brushes have the excluded colour, every
                                    // column from selMeisaiInfColList is painted with the excluded
                                    // brush on this row.
                                    var teika2Columns = selMeisaiInfColList(grdMain);

                                    foreach (Column tiekiColumn in teika2Columns)
                                    {
                                        if (commentBackgroundFlg)
                                        {
                                            grdMain.Rows[row.Index].Cells[tiekiColumn.Index].Background = haijoBrush;
                                        }
                                    }
                                }

                                #endregion
                                
                                #region 見積明細_コメント_背景_設定()
                                // 明細コメントの色を設定
                                commentBrush = getCommentBrush(meisai.MeisaiKihon.MEISAI_COMMENT_COLOR, mainBrush);
                                // Both comment brushes take mainBrush as the second argument to
                                // getCommentBrush.
                                commentBrush2 = getCommentBrush(meisai.MeisaiKihon.MEISAI_COMMENT_COLOR_2, mainBrush);

                                // 数量色の設定
                                items = meisai.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x =>
                                {
                                    // Only details with keys up to 1 are kept. A detail with no
                                    // name colour maps to a null entry rather than being dropped,
                                    // so the keys still match the details.
                                    if (x.Value.MEI_MEISHO_COLOR != null)
                                    {
                                        return getCommentBrush(x.Value.MEI_MEISHO_COLOR, mainBrush);
                                    }
                                    return null;
                                });

                                items2 = meisai.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x =>
                                {
                                    // Same mapping for the tekiyo colour into items2.
                                    if (x.Value.MEI_TEKIYO_COLOR != null)
                                    {
                                        return getCommentBrush(x.Value.MEI_TEKIYO_COLOR, mainBrush);
                                    }
                                    return null;
                                });

                                items3 = meisai.MeisaiDetail.Where(x => x.Key <= 1).ToDictionary(x => x.Key, x =>
                                {
                                    // Same mapping for the quantity colour into items3.
                                    if (x.Value.MEI_SURYO_COLOR != null)
                                    {
                                        return getCommentBrush(x.Value.MEI_SURYO_COLOR, mainBrush);
                                    }
                                    return null;
                                });
                                #endregion

                                #region 見積明細_列ヘッダ_背景_設定()
                                // 一括係数行（メイン）の画面経由の変更箇所を黄色くする処理
                                for (int columnHeaderIndex = 0; columnHeaderIndex < grdMain.ColumnHeader.Columns.Count; columnHeaderIndex++)
                                {
                                    // Header cell i in header row 0 is paired with row cell i, so
                                    // this assumes header columns and row cells line up one for
                                    // one.
                                    setColorColumnHeaderToColumn(mainBrush, grdMain.ColumnHeader[0, columnHeaderIndex], grdMain.Rows[row.Index].Cells[columnHeaderIndex]);

                                }
                                #endregion

                                #endregion

                                break;
                            // 枝
                            case 0:
                                // Value-0 rows are shown as uneditable before column brushes are
                                // laid on top.
                                row.Background = uneditableBg;

                                // Takes the second entry of rowList whatever its type, so rowList
                                // must hold at least two entries when such a row is present.
                                meisai2 = rowList.ToList()[1].Value;

                                foreach (Column tiekiColumn in teikiColumns)
                                {
                                    var teekiMaster = true;
                                    colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(tiekiColumn.Name);

                                    string masterTypeName2 = null;
                                    if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)) { masterTypeName2 = "TEKIYO_NM"; }
                                    else if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME)) { masterTypeName2 = "MEISAI_NM"; }

                                    // Compares only item-name and tekiyo-name columns with
                                    // MototeiKbn 0, and only when the row held in meisai2 has
                                    // neither MEISHO_CD nor TEKIYO_CD and the key-0 brush is not
                                    // the excluded colour.
                                    if (masterTypeName2 != null && colInfo.MototeiKbn == 0 &&
                                        meisai2.MeisaiKihon.MEISHO_CD == null && meisai2.MeisaiKihon.TEKIYO_CD == null &&
                                        dicMototeiBrush.ContainsKey(0) && ((SolidColorBrush)dicMototeiBrush[colInfo.MototeiKbn]).Color != haijoBrush.Color)
                                    {

                                        // Mixes sources: the basic record comes from meisai2,
                                        // while the details and tekiyo names come from this row.
                                        teekiMaster = setMasterDiffColor(meisaiData.Key, tiekiColumn, meisai2.MeisaiKihon, meisai.MeisaiDetail[0], meisai.MeisaiDetail[90],
                                                                              meisai.MeisaiTekiyo[0].TEKIYO_NM, meisai.MeisaiTekiyo[90].TEKIYO_NM);
                                    }

                                    if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                                    {
                                        if (teekiMaster)
                                        {
                                            row.Cells[tiekiColumn.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                        }
                                    }

                                }

                                #region 見積明細_列ヘッダ_背景_設定()

                                for (int columnHeaderIndex = 0; columnHeaderIndex < grdMain.ColumnHeader.Columns.Count; columnHeaderIndex++)
                                {
                                    // Header-driven cell colouring for this row uses the
                                    // uneditable brush as its base instead of mainBrush.
                                    setColorColumnHeaderToColumn(uneditableBg, grdMain.ColumnHeader[0, columnHeaderIndex], grdMain.Rows[row.Index].Cells[columnHeaderIndex]);
                                }
                                #endregion

                                break;
                            default: break;
                        }
                        break;
                    // 摘
                    case "T":
                        // Uneditable base colour for "T" rows.
                        row.Background = uneditableBg;

                        foreach (Column tiekiColumn in teikiColumns2)
                        {
                            var compareMaster = true;
                            colInfo = E010_MitsumoriCommon.GetColumnHeaderInfo(tiekiColumn.Name);

                            string masterTypeName = null;
                            if (tiekiColumn.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)) {
                                masterTypeName = "TEKIYO_NM";
                            }

                            // Only tekiyo-name columns with MototeiKbn 0 are compared, and only
                            // while the key-0 brush is not the excluded colour.
                            if (masterTypeName != null && colInfo.MototeiKbn == 0 &&
                                dicMototeiBrush.ContainsKey(0) && ((SolidColorBrush)dicMototeiBrush[colInfo.MototeiKbn]).Color != haijoBrush.Color)
                            {
                                // Uses meisai2 as left by an earlier "M" row for the basic record
                                // and details, and this row's own tekiyo names.
                                compareMaster = setMasterDiffColor(meisaiData.Key, tiekiColumn, meisai2.MeisaiKihon, meisai2.MeisaiDetail[0], meisai2.MeisaiDetail[90],
                                                                            meisai.MeisaiTekiyo[0].TEKIYO_NM, meisai.MeisaiTekiyo[90].TEKIYO_NM);
                            }

                            if (dicMototeiBrush.ContainsKey(colInfo.MototeiKbn))
                            {
                                if (compareMaster)
                                {
                                    row.Cells[tiekiColumn.Index].Background = dicMototeiBrush[colInfo.MototeiKbn];
                                }
                            }

                        }

                        break;
                    default: break;
                }

                // Applied to every row in rowList regardless of type, but only for this option
                // code.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.客先標準_mironex)
                {
                    // Matches the column by exact name, unlike the Contains filters above.
                    var userCode2Col = grdMain.Columns.Where(A => A.Name == E010_MitsumoriCommon.KEY_MEI_USER_CODE2_TXT).FirstOrDefault();
                    if (userCode2Col != null)
                    {
                        row.Cells[userCode2Col.Index].Background = uneditableBg;
                        // Also locked, so the cell cannot be edited as well as looking uneditable.
                        row.Cells[userCode2Col.Index].Locked = true;
                    }
                }
            }

            // Runs once after the loop with the values from the last value-1 row. If there was
            // none, masterColor is 0, the brushes are null and the item dictionaries are empty.
            setCommentBackground(grdMain, rowList, masterColor, commentBrush, commentBrush2,tempBrush,items,items2,items3);

            // Runs last, after setCommentBackground, with the same rows, row index and main brush.
            setMeisaiDalriVoBikoBackground(grdMain, rowList, masterColor, mainBrush);
        }
        #endregion
    }
}
