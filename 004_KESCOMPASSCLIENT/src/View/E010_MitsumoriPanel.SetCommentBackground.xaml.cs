/*
 * Paints the background of cells in the estimate panel's SpreadGrid, for Uchiwake rows and for
 * Meisai rows. Each selector scans kSpread.Columns and keeps the columns whose names match keys
 * from E010_MitsumoriCommon or a literal suffix, returning them as an array. Each setter fetches
 * its column arrays once, then visits every (row index, view-model) pair it is given and assigns
 * brushes to those columns in that grid row. On the main-row index, every selected column is
 * painted. getCommentBrush turns a stored integer colour into a brush, falling back to a default,
 * for callers to pass into the setters.
 */
#region NameSpace
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;
using System.Windows.Media;
using System.Data;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT_USER;
using System.Windows.Threading;

#endregion



namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region ViewModel

        #endregion

        /// <summary>
        /// Brushクラスの取得
        /// </summary>
        /// <param name="intColor">保存されているコメント背景色のカラーコード</param>
        /// <param name="mainBrush">見積メイン科目の背景デフォルト色</param>
        /// <returns>コメント背景色</returns>
        private Brush getCommentBrush(int? intColor, Brush mainBrush = null)
        {
            // A stored colour takes priority over mainBrush. It is converted by
            // CommonUtility.Int2Color and wrapped in a new SolidColorBrush, so each call with a
            // colour returns a fresh brush instance.
            if (intColor != null)
            {
                return new SolidColorBrush(CommonUtility.Int2Color((int)intColor));
            }
            // With no stored colour, the caller's default is returned, or white when no default is
            // given. So getCommentBrush(null) yields a new white brush, while
            // getCommentBrush(null, b) yields b itself.
            return mainBrush ?? new SolidColorBrush(Colors.White);
        }

        /// <summary>
        /// 内訳コメントセルの背景色を設定
        /// </summary>
        /// <param name="kSpread">SpreadGridオブジェクト</param>
        /// <param name="rowList">対象行リスト</param>
        private void setCommentBackground(KSpreadGrid kSpread, IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList, int mainRowIdx, Brush commentBrush, Brush comment2Brush)
        {
            Row iRow = null;
            // Both column sets are materialised once, before the row loop, so the name filters run
            // once per call instead of once per row.
            IEnumerable<Column> commentColList = selUchiwakeCommentColList(kSpread);
            IEnumerable<Column> comment2ColList = selUchiwakeComment2ColList(kSpread);
            foreach (var item in rowList)
            {
                // Only the pair's key is used, as the grid row index. The view-model value is not
                // read in this method.
                iRow = kSpread.Rows[item.Key];
                foreach (var col in commentColList)
                {
                    // メイン科目の場合、背景色を変えない
                    if (mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR))
                    {
                        // On the main row, every selected column is painted with commentBrush,
                        // including the one ending in KEY_UCHIWAKE_COMMENT_COLOR. On any other
                        // row, that colour column keeps its current background, and only the plain
                        // comment columns are painted.
                        iRow.Cells[col.Index].Background = commentBrush;
                    }
                }
                // The second comment group follows the same main-row rule with the _2 keys and
                // comment2Brush, so the two comment groups can carry different colours in the same
                // row.
                foreach (var col in comment2ColList)
                {
                    // メイン科目の場合、背景色を変えない
                    if (mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR_2))
                    {
                        iRow.Cells[col.Index].Background = comment2Brush;
                    }
                }
            }
        }

        /// <summary>
        /// 内訳FJT備考セルの背景色の設定を行うメソッド
        /// </summary>
        /// <param name="kSpread">SpreadGridオブジェクト</param>
        /// <param name="rowList">対象行リスト</param>
        /// <param name="mainRowIdx">メイン科目の行番号</param>
        private void setUchiwakeDalriVoBikoBackground(KSpreadGrid kSpread, IEnumerable<KeyValuePair<int, VmUchiwakeView>> rowList, int mainRowIdx, Brush mainRowBrush)
        {
            Row iRow = null;
            // Selects every column whose name ends with "SEKISAN_BIKO". On a non-main row, a
            // column is left alone only if its name also ends with KEY_UCHIWAKE_COMMENT_COLOR;
            // otherwise it gets mainRowBrush.
            IEnumerable<Column> DALRIVOBikoColList = selUchiwakeDALRIVOBikoList(kSpread);
            foreach (var item in rowList)
            {
                iRow = kSpread.Rows[item.Key];
                foreach (var col in DALRIVOBikoColList)
                {
                    // メイン科目の場合、背景色を変えない
                    if (mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR))
                    {
                        iRow.Cells[col.Index].Background = mainRowBrush;
                    }
                }
            }
        }

        /// <summary>
        /// FJT備考の背景色の設定を行うメソッド
        /// </summary>
        /// <param name="kSpread">SpreadGridオブジェクト</param>
        /// <param name="rowList">処理対象の行リスト</param>
        /// <param name="mainRowIdx">メイン科目の行番号</param>
        /// <param name="mainRowBrush">背景色のブラシ</param>
        private void setMeisaiDalriVoBikoBackground(KSpreadGrid kSpread, IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, int mainRowIdx, Brush mainRowBrush)
        {
            Row iRow = null;
            // The column set is the same as in the Uchiwake version, since
            // selMeisaiDALRIVOBikoList uses the identical "SEKISAN_BIKO" suffix. The skip test on
            // non-main rows also uses the Uchiwake colour key, not a Meisai one.
            IEnumerable<Column> DALRIVOBikoColList = selMeisaiDALRIVOBikoList(kSpread);
            foreach (var item in rowList)
            {
                iRow = kSpread.Rows[item.Key];
                foreach (var col in DALRIVOBikoColList)
                {
                    if(mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR))
                    {
                        iRow.Cells[col.Index].Background = mainRowBrush;
                    }
                }
            }
        }

        /// <summary>
        /// 明細セルの背景色を変更するメソッド
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <param name="rowList">対象行一覧</param>
        private void setCommentBackground(KSpreadGrid kSpread, IEnumerable<KeyValuePair<int, VmMeisaiView>> rowList, int mainRowIdx ,Brush commentBrush, Brush comment2Brush, Brush teikaKgColorList, Dictionary<int, Brush> meishoColorList, Dictionary<int, Brush> kikakuColorList,Dictionary<int,Brush> suColorList)
        {
            Row iRow = null;
            // All six column sets are fetched once, before the loop. Each per-row pass below then
            // reuses the same arrays.
            IEnumerable<Column> commentColList = selMeisaiCommentColList(kSpread);
            IEnumerable<Column> comment2ColList = selMeisaiComment2ColList(kSpread);
            IEnumerable<Column> sMeisyoColList = selMeisaiMeishoColList(kSpread);
            IEnumerable<Column> sTekiyoColList = selMeisaiTekiyoColList(kSpread);
            IEnumerable<Column> sSuryoColList = selMeisaiSuryoColList(kSpread);
            IEnumerable<Column> sTeikaColList = selMeisaiTeikaColList(kSpread);
            // For each row, the passes run in a fixed order: comment, comment 2, name, TEKIYO, SU,
            // TEIKA_KG. A column matched by more than one selector ends with the brush of the last
            // pass that paints it.
            foreach (var item in rowList)
            {
                iRow = kSpread.Rows[item.Key];
                foreach (var col in commentColList)
                {
                    // メイン科目の場合、背景色を変えない
                    if (mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR))
                    {
                        // This is the same main-row rule as the Uchiwake overload, but with
                        // KEY_MEISAI_COMMENT_COLOR. On non-main rows, that colour column keeps its
                        // background.
                        iRow.Cells[col.Index].Background = commentBrush;
                    }
                }
                foreach (var col in comment2ColList)
                {
                    // メイン科目の場合、背景色を変えない
                    if (mainRowIdx == item.Key || !col.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR_2))
                    {
                        iRow.Cells[col.Index].Background = comment2Brush;
                    }
                }

                // 名称セルの背景色を設定
                if (meishoColorList.Any())
                {
                    // An empty meishoColorList skips this whole pass, so no lookup happens. Once
                    // the dictionary is non-empty, indexing it by a key it lacks throws
                    // KeyNotFoundException, so it must hold an entry for each MototeiKbn that the
                    // name columns use.
                    foreach (var item2 in sMeisyoColList)
                    {
                        // A cell whose InheritedLocked is true is skipped. The name, TEKIYO, SU
                        // and TEIKA_KG passes all apply this check, so those cells keep whatever
                        // colour they already have.
                        if (iRow.Cells[item2.Index].InheritedLocked) { continue; }
                        // MototeiKbn comes from GetColumnHeaderInfo on the column name. MishuCost
                        // selects that dictionary entry and MototeiCost selects the other. Any
                        // other value leaves the cell unchanged.
                        if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MishuCost)
                        {
                            // A null brush stored under the key means "leave the cell as it is",
                            // not "clear the background".
                            if (meishoColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = meishoColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost];
                            }
                        }
                        else if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost)
                        {
                            if (meishoColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = meishoColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost];
                            }
                        }
                    }
                }

                // 規格セルの背景色を設定
                if (kikakuColorList.Any())
                {
                    // TEKIYO columns use kikakuColorList with the same rules as the name pass:
                    // empty dictionary skip, locked skip, choice by MototeiKbn, and null entries
                    // ignored.
                    foreach (var item2 in sTekiyoColList)
                    {
                        if (iRow.Cells[item2.Index].InheritedLocked) { continue; }
                        if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MishuCost)
                        {
                            if (kikakuColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = kikakuColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost];
                            }
                        }
                        else if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost)
                        {
                            if (kikakuColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = kikakuColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost];
                            }
                        }
                    }
                }

                //数量セルの背景色を設定
                if (suColorList.Any())
                {
                    // SU columns follow the same pattern with suColorList. Their selector matches
                    // KEY_MEISAI_SU anywhere in the column name.
                    foreach (var item2 in sSuryoColList)
                    {
                        if (iRow.Cells[item2.Index].InheritedLocked) { continue; }
                        if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MishuCost)
                        {
                            if (suColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = suColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MishuCost];
                            }
                        }
                        else if (E010_MitsumoriCommon.GetColumnHeaderInfo(item2.Name).MototeiKbn == (int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost)
                        {
                            if (suColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost] != null)
                            {
                                iRow.Cells[item2.Index].Background = suColorList[(int)E010_MitsumoriCommon.MototeiColorKey.MototeiCost];
                            }
                        }
                    }
                }


                //定価の背景色を設定
                foreach (var item2 in sTeikaColList)
                {
                    // Brush does not overload ==, so this is a reference comparison. The
                    // assignment is skipped only when the cell already holds this exact brush
                    // instance. TEIKA_KG cells are painted whatever their MototeiKbn, with no
                    // dictionary lookup involved.
                    if (iRow.Cells[item2.Index].InheritedLocked || teikaKgColorList == iRow.Cells[item2.Index].Background) { continue; }
                    iRow.Cells[item2.Index].Background = teikaKgColorList;
                }
            }
        }

        /// <summary>
        /// SpreadGridのTEKIYO列リスト取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>TEKIYO列リスト</returns>
        private IEnumerable<Column> selTekiyoColList(KSpreadGrid kSpread)
        {
            // Uses Contains, so KEY_TEKIYO_NAME can occur anywhere in the name. This is the same
            // filter as selMeisaiTekiyoColList.
            return kSpread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)).ToArray();
        }


        /// <summary>
        /// 内訳のFJT備考の列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>FJT備考列リスト</returns>
        private IEnumerable<Column> selUchiwakeDALRIVOBikoList(KSpreadGrid kSpread)
        {
            // Matches the literal suffix "SEKISAN_BIKO" rather than a key constant.
            // selMeisaiDALRIVOBikoList applies the same filter, so both return the same columns.
            return kSpread.Columns.Where(A => A.Name.EndsWith("SEKISAN_BIKO")).ToArray();
        }

        /// <summary>
        /// 明細のFJT備考の列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGridオブジェクト</param>
        /// <returns>FJT備考列リスト</returns>
        private IEnumerable<Column> selMeisaiDALRIVOBikoList(KSpreadGrid kSpread)
        {
            return kSpread.Columns.Where(A => A.Name.EndsWith("SEKISAN_BIKO")).ToArray();
        }

        /// <summary>
        /// 内訳コメントセルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>コメント列リスト</returns>
        private IEnumerable<Column> selUchiwakeCommentColList(KSpreadGrid kSpread)
        {
            // A column qualifies by ending in either the comment key or the comment colour key.
            // The colour column is therefore returned too, and setCommentBackground decides row by
            // row whether to paint it.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT) || A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR)).ToArray();
        }

        /// <summary>
        /// 内訳コメントセルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>コメント列リスト</returns>
        private IEnumerable<Column> selUchiwakeComment2ColList(KSpreadGrid kSpread)
        {
            // The second Uchiwake comment group uses the same two-suffix rule with
            // KEY_UCHIWAKE_COMMENT_2 and KEY_UCHIWAKE_COMMENT_COLOR_2.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2) || A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_COLOR_2)).ToArray();
        }

        /// <summary>
        /// 明細コメントセルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>コメント列リスト</returns>
        private IEnumerable<Column> selMeisaiCommentColList(KSpreadGrid kSpread)
        {
            // This is the Meisai counterpart of the Uchiwake comment selector. It returns columns
            // ending in KEY_MEISAI_COMMENT or KEY_MEISAI_COMMENT_COLOR.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT) || A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR)).ToArray();
        }

        /// <summary>
        /// 明細FJT備考セルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>FJT備考列リスト</returns>
        private IEnumerable<Column> selMeisaiDALRIVOBikoColList(KSpreadGrid kSpread)
        {
            // Matches by the KEY_MEISAI_DALRIVO_BIKO constant. selMeisaiDALRIVOBikoList matches by
            // the literal "SEKISAN_BIKO" instead.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO)).ToArray();
        }

        /// <summary>
        /// 内訳FJT備考セルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>FJT備考列リスト</returns>
        private IEnumerable<Column> selUchiwakeDALRIVOBikoColList(KSpreadGrid kSpread)
        {
            // Matches by the KEY_UCHIWAKE_DALRIVO_BIKO constant. selUchiwakeDALRIVOBikoList
            // matches by the literal "SEKISAN_BIKO" instead.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_UCHIWAKE_DALRIVO_BIKO)).ToArray();
        }
        /// <summary>
        /// 明細コメントセルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>コメント列リスト</returns>
        private IEnumerable<Column> selMeisaiComment2ColList(KSpreadGrid kSpread)
        {
            // The second Meisai comment group returns columns ending in KEY_MEISAI_COMMENT_2 or
            // KEY_MEISAI_COMMENT_COLOR_2. It pairs with comment2Brush in setCommentBackground.
            return kSpread.Columns.Where(A => A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2) || A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR_2)).ToArray();
        }


        /// <summary>
        /// 明細補足情報セルの列リストを取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>補足情報列リスト</returns>
        private IEnumerable<Column> selMeisaiInfColList(KSpreadGrid kSpread)
        {
            // A column must start with KEY_MEISAI_INF_COLOR and must not end with any of the four
            // Meisai comment suffixes. So this result never includes a column that the two Meisai
            // comment selectors return.
            return kSpread.Columns.Where(A => A.Name.StartsWith(E010_MitsumoriCommon.KEY_MEISAI_INF_COLOR) &&
                                           !A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT) &&
                                           !A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR) &&
                                           !A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2) &&
                                           !A.Name.EndsWith(E010_MitsumoriCommon.KEY_MEISAI_COMMENT_COLOR_2)).ToArray();
        }

        /// <summary>
        /// SpreadGridの明細NAME列リスト取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>明細NAME列リスト</returns>
        private IEnumerable<Column> selMeisaiMeishoColList(KSpreadGrid kSpread)
        {
            // Uses Contains on KEY_MEISAI_NAME, so any column with that key anywhere in its name
            // is painted by the name pass using meishoColorList.
            return kSpread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_NAME)).ToArray();
        }

        /// <summary>
        /// SpreadGridの明細TEKIYO列リスト取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>明細TEKIYO列リスト</returns>
        private IEnumerable<Column> selMeisaiTekiyoColList(KSpreadGrid kSpread)
        {
            return kSpread.Columns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME)).ToArray();
        }

        /// <summary>
        /// SpreadGridの明細SU列リスト取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>明細SU列リスト</returns>
        private IEnumerable<Column> selMeisaiSuryoColList(KSpreadGrid kSpread)
        {
            // Uses Contains on KEY_MEISAI_SU. Every column whose name includes that key takes part
            // in the SU pass.
            return kSpread.Columns.Where(A=>A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_SU)).ToArray();
        }

        /// <summary>
        /// SpreadGridの明細TEIKA_KG列リスト取得
        /// </summary>
        /// <param name="kSpread">SpreadGrid取得オブジェクト</param>
        /// <returns>明細TEIKA_KG列リスト</returns>
        private IEnumerable<Column> selMeisaiTeikaColList(KSpreadGrid kSpread)
        {
            // Uses the literal substring "TEIKA_KG". Each unlocked matching cell in a processed
            // row receives teikaKgColorList, unless it already holds that exact brush.
            return kSpread.Columns.Where(A => A.Name.Contains("TEIKA_KG")).ToArray();
        }

    }
}
