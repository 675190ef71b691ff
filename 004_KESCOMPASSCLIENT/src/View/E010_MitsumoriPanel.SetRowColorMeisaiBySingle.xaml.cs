/*
 * Colours the estimate grid's detail rows in two passes. The first pass sets each row's base brush
 * and paints each cell with the brush mapped to its column's source type. For the recognised
 * column kinds, setMasterDiffColor decides whether that brush applies. It then calls
 * setCellBlankSetting and layers comment, list-price, column-header and option colours on top. The
 * second pass runs only after every row has finished the first, and applies the per-kind name,
 * description and quantity colours from DataControl's detail data, so those override everything
 * painted earlier.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid.Data;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using Microsoft.Win32;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Model;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        #region ハイライトメソッド

        /// <summary>
        /// rowList pairs a grid row index with its view model, and dicMototeiBrush maps a
        /// source-type key to a brush. Every brush in the dictionary must be a SolidColorBrush,
        /// because the colour checks below cast each value they read.
        /// </summary>
        private void setRowColorMeisaiBySingle(IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, SolidColorBrush mainBrush,
                                               Dictionary<int?, Brush> dicMototeiBrush)
        {
            KSpreadGrid kSpreadGrid = this.spread;
            Row row = null;
            DObjMitsumoriColumnHeader col = null;
            // Grey brush used to mark the user code 2 cell when the password 2 option is active.
            SolidColorBrush userItem2Brush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            // The column selections are built once here and reused for every row in both passes.
            IEnumerable<Column> meisaiCommentColIEnumerable = selMeisaiCommentColList(kSpreadGrid);
            IEnumerable<Column> meisaiComment2ColIEnumerable = selMeisaiComment2ColList(kSpreadGrid);
            IEnumerable<Column> meisaiInfColIEnumerable = selMeisaiInfColList(kSpreadGrid);
            IEnumerable<Column> meisaiMeishoColIEnumerable = selMeisaiMeishoColList(kSpreadGrid);
            IEnumerable<Column> meisaiTekiyoColIEnumerable = selMeisaiTekiyoColList(kSpreadGrid);
            IEnumerable<Column> meisaiSuryoColIEnumerable = selMeisaiSuryoColList(kSpreadGrid);
            IEnumerable<Column> meisaiTeikaColIEnumerable = selMeisaiTeikaColList(kSpreadGrid);
            Brush haijoBrush = new SolidColorBrush(CommonUtility.Int2Color(Settings.Default.HAIJO_COLOR));
            //排除色以外が使用されているかどうかのチェック
            bool isDefaultColor = true;
            // isDefaultColor stays true only if every key outside 90–99 maps to the exclusion
            // colour. For example, {0: exclusion, 90: red} gives true, while {0: blue} gives
            // false.
            foreach (KeyValuePair<int?, Brush> kvpDic in dicMototeiBrush)
            {
                // For a null key both comparisons are false, so it is skipped like keys 90–99.
                if (kvpDic.Key < 90 || kvpDic.Key > 99)
                {
                    if (((SolidColorBrush)kvpDic.Value).Color != ((SolidColorBrush)haijoBrush).Color)
                    {
                        isDefaultColor = false;
                    }
                }
            }
            VmMeisaiView meisaiView = null;
            foreach (var rows in rowList)
            {
                row = kSpreadGrid.Rows[rows.Key];
                meisaiView = rows.Value;
                // The row background is set first so that the cell-level brushes set afterwards
                // take precedence.
                row.Background = mainBrush;
                // These keep the list-price (KG) column's check result, index and brush. If
                // several column names contain TEIKA_KG, only the last one is kept.
                bool tekika_kg_isStandard = true;
                int tekika_kg_index = -1;
                Brush tekika_kg_back = null;
                foreach (Column nameCol in kSpreadGrid.Columns)
                {
                    // Defaults to true, so columns that skip the master-difference check still
                    // receive their source-type brush.
                    bool isStandard = true;
                    col = E010_MitsumoriCommon.GetColumnHeaderInfo(nameCol.Name);
                    //列名でカラムを見分ける
                    string cellKindName = null;
                    // The first matching substring wins, so a name containing both BUGAKARI and
                    // TEIKA_KG is treated as BUGAKARI.
                    if (nameCol.Name.Contains("BUGAKARI"))
                    {
                        cellKindName = "BUGAKARI";
                    }
                    else if (nameCol.Name.Contains("TEIKA_KG"))
                    {
                        cellKindName = "TEIKA_KG";
                    }
                    else if (nameCol.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME))
                    {
                        cellKindName = "TANI_NM";
                    }
                    else if (nameCol.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME))
                    {
                        cellKindName = "TEKIYO_NM";
                    }
                    else if (nameCol.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME))
                    {
                        cellKindName = "MEISAI_NM";
                    }
                    else if (nameCol.Name.Contains(E010_MitsumoriCommon.KEY_SATEI_TN))
                    {
                        cellKindName = E010_MitsumoriCommon.KEY_SATEI_TN;
                    }

                    if (cellKindName != null)
                    {
                        // The master-difference check runs for any kind but TEIKA_KG on source
                        // type 0, for unit names on source type 1, and for TEIKA_KG on source type
                        // -1. In every case source type 0 must have a colour other than the
                        // exclusion colour. Each branch checks that key 0 exists before indexing
                        // the dictionary.
                        if ((cellKindName != "TEIKA_KG"
                            && col.MototeiKbn == 0
                            && dicMototeiBrush.ContainsKey(0)
                            && ((SolidColorBrush)dicMototeiBrush[col.MototeiKbn]).Color != ((SolidColorBrush)haijoBrush).Color)
                            || (cellKindName == "TANI_NM"
                            && col.MototeiKbn == 1
                            && dicMototeiBrush.ContainsKey(0)
                            && ((SolidColorBrush)dicMototeiBrush[0]).Color != ((SolidColorBrush)haijoBrush).Color)
                            || (cellKindName == "TEIKA_KG"
                            && col.MototeiKbn == -1
                            && dicMototeiBrush.ContainsKey(0)
                            && ((SolidColorBrush)dicMototeiBrush[0]).Color != ((SolidColorBrush)haijoBrush).Color)
                            )
                        {
                            // Source type 1 compares against detail set 1 and every other type
                            // against set 0. The view model must hold MeisaiDetail entries 0, 90
                            // (and 1 when used) and Tekiyo entries 0 and 90.
                            UdtIOMeisaiDetail LinkKataMeisaiInfoSet = meisaiView.MeisaiDetail[0];
                            if (col.MototeiKbn == 1)
                            {
                                LinkKataMeisaiInfoSet = meisaiView.MeisaiDetail[1];
                            }
                            // The returned flag controls whether the source-type brush is applied
                            // to this cell just below.
                            isStandard = setMasterDiffColor(rows.Key, nameCol, meisaiView.MeisaiKihon, LinkKataMeisaiInfoSet, meisaiView.MeisaiDetail[90],
                                meisaiView.Tekiyo[0].SplitValue, meisaiView.Tekiyo[90].SplitValue);
                        }
                    }
                    // A column whose source type has no brush in the dictionary keeps its current
                    // background.
                    if (dicMototeiBrush.ContainsKey(col.MototeiKbn))
                    {
                        if (isStandard)
                        {
                            // When isStandard is false this assignment is skipped, so the cell
                            // keeps the background it had after setMasterDiffColor.
                            row.Cells[nameCol.Index].Background = dicMototeiBrush[col.MototeiKbn];
                        }
                    }

                    //定価(KG)列の状態を保持する
                    if (cellKindName == "TEIKA_KG")
                    {
                        tekika_kg_index = nameCol.Index;
                        tekika_kg_isStandard = isStandard;
                        // The brush is captured after the source-type assignment so it can be
                        // restored once setCellBlankSetting has run.
                        tekika_kg_back = row.Cells[nameCol.Index].Background;
                    }
                }
                // This runs after all per-column colouring, so any background it changes overrides
                // the colours set above.
                setCellBlankSetting(kSpreadGrid, row.Index, meisaiView);
                // Only in SystemType 1: the saved list-price brush is put back when that column
                // failed the master check and its background was left null after
                // setCellBlankSetting.
                if (SystemType == 1 && tekika_kg_isStandard == false && tekika_kg_index != -1 && row.Cells[tekika_kg_index].Background == null && tekika_kg_back != null)
                {
                    row.Cells[tekika_kg_index].Background = tekika_kg_back;
                }
                //明細コメントのハイライト
                foreach (Column nameCol in meisaiCommentColIEnumerable)
                {
                    // An explicit comment colour takes priority. Without one, the exclusion colour
                    // is used only when isDefaultColor is true; otherwise the cell keeps its
                    // earlier brush.
                    if (meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR != null)
                    {
                        row.Cells[nameCol.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR));
                    }
                    else if (isDefaultColor)
                    {
                        row.Cells[nameCol.Index].Background = haijoBrush;
                    }
                }
                foreach (Column nameCol in meisaiComment2ColIEnumerable)
                {
                    if (meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR_2 != null)
                    {
                        row.Cells[nameCol.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)meisaiView.MeisaiKihon.MEISAI_COMMENT_COLOR_2));
                    }
                    else if (isDefaultColor)
                    {
                        row.Cells[nameCol.Index].Background = haijoBrush;
                    }
                }
                // Info columns are forced to the exclusion colour only in SystemType 1 and only
                // when isDefaultColor is true.
                if (SystemType == 1)
                {
                    if (isDefaultColor)
                    {
                        foreach (Column nameCol in meisaiInfColIEnumerable)
                        {
                            row.Cells[nameCol.Index].Background = haijoBrush;
                        }
                    }
                }
                //定価のハイライト
                foreach (Column nameCol in meisaiTeikaColIEnumerable)
                {
                    // A null list-price colour leaves the cell's existing brush unchanged.
                    if (meisaiView.MeisaiKihon.MEI_TEIKA_COLOR != null)
                    {
                        row.Cells[nameCol.Index].Background = new SolidColorBrush(CommonUtility.Int2Color((int)meisaiView.MeisaiKihon.MEI_TEIKA_COLOR));
                    }
                }

                //列見出しに列単位のハイライトを入れる
                for (int columnIndex = 0; columnIndex < kSpreadGrid.ColumnHeader.Columns.Count; columnIndex++)
                {
                    // Each cell receives the colour of header row 0 for its column. The loop runs
                    // over the header's column count and indexes the row's cells with it, so the
                    // two counts must match.
                    setColorColumnHeaderToColumn(mainBrush, kSpreadGrid.ColumnHeader[0, columnIndex], row.Cells[columnIndex]);
                }

                //パスワード２使用時
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.パスワード２使用)
                {
                    // The column is looked up by name on every row; if the grid has no such
                    // column, nothing is changed.
                    Column Columncol = kSpreadGrid.Columns.Where(A => A.Name == E010_MitsumoriCommon.KEY_MEI_USER_CODE2_TXT).FirstOrDefault();
                    //使用不可にする
                    if (Columncol != null)
                    {
                        row.Cells[Columncol.Index].Background = userItem2Brush;
                        // The cell is locked as well as greyed, so the user cannot edit it.
                        row.Cells[Columncol.Index].Locked = true;
                    }
                }
            }

            //明細名称、摘要、数量のハイライト
            foreach (var rows in rowList)
            {
                // This second pass starts only after every row has finished the first, so the
                // kind-specific colours here override all earlier brushes.
                row = kSpreadGrid.Rows[rows.Key];
                meisaiView = rows.Value;
                // Holds the detail records for this row, keyed by the kind number taken from the
                // column name.
                var dicMeisaiView_detail = DataControl.GetMeisaiViewKihon_detail(rows.Key);
                // The row background is reset to the main brush before the kind-specific cell
                // colours are applied.
                row.Background = mainBrush;

                foreach (Column nameCol in meisaiMeishoColIEnumerable)
                {
                    string name = nameCol.Name;
                    // The text after the last underscore is taken as the kind number, so "X_2"
                    // reads kind 2. Columns whose suffix is not an integer are skipped.
                    var FurigaName = name.Split('_').Last();
                    int kindnumber;
                    if (FurigaName != null && int.TryParse(FurigaName, out kindnumber))
                    {
                        // The parsed kind number must exist as a key in the detail dictionary,
                        // otherwise the indexer throws.
                        if (dicMeisaiView_detail[kindnumber].MEI_MEISHO_COLOR != null)
                        {
                            row.Cells[nameCol.Index].Background =
                                new SolidColorBrush(CommonUtility.Int2Color((int)dicMeisaiView_detail[kindnumber].MEI_MEISHO_COLOR));
                        }
                    }
                }
                foreach (Column nameCol in meisaiTekiyoColIEnumerable)
                {
                    string name = nameCol.Name;
                    var FurigaName = name.Split('_').Last();
                    int kindnumber;
                    if (FurigaName != null && int.TryParse(FurigaName, out kindnumber))
                    {
                        // Same kind-number lookup as the name columns, using the description
                        // colour.
                        if (dicMeisaiView_detail[kindnumber].MEI_TEKIYO_COLOR != null)
                        {
                            row.Cells[nameCol.Index].Background =
                                new SolidColorBrush(CommonUtility.Int2Color((int)dicMeisaiView_detail[kindnumber].MEI_TEKIYO_COLOR));
                        }
                    }
                }
                foreach (Column nameCol in meisaiSuryoColIEnumerable)
                {
                    string name = nameCol.Name;
                    var FurigaName = name.Split('_').Last();
                    int kindnumber;
                    if (FurigaName != null && int.TryParse(FurigaName, out kindnumber))
                    {
                        // Same lookup again, using the quantity colour; a null colour leaves the
                        // cell as it is.
                        if (dicMeisaiView_detail[kindnumber].MEI_SURYO_COLOR != null)
                        {
                            row.Cells[nameCol.Index].Background =
                                new SolidColorBrush(CommonUtility.Int2Color((int)dicMeisaiView_detail[kindnumber].MEI_SURYO_COLOR));
                        }
                    }
                }
            }
        }

        #endregion

    }
}
