/*
 * Colours the cells of one estimate-grid row to show how each edited value stands against a
 * reference copy in a companion column and against master data, and does nothing unless SystemType
 * is 1. The row's code pair is looked up once through the part search. That result, together with
 * the row's code text, is used by the name, tekiyo, unit and TN sections, while the teika and
 * bugakari sections read getTeikakeCode instead. With allFlg set, all seven sections run in order;
 * otherwise only a section whose column name equals ColName runs. Branches that assign no colour
 * leave the existing background, and the returned bool starts true and is cleared by any section
 * that reaches a deciding branch.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Common = K_ESCOMPASS_COMMON_LIB;
using Lib_Dao = K_BH_CLIENT;
using User = K_ESCOMPASS_CLIENT_USER;
using GrapeCity.Windows.SpreadGrid.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using IG_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT;
using BRATEFEN;
using K_ESCOMPASS_CLIENT_LIB;
using System.Windows.Controls.Ribbon;
using System.Windows.Threading;
using System.Windows.Media.Effects;
using Newtonsoft.Json;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB;
using Microsoft.VisualBasic.FileIO;
# region Excelインポート
# endregion
using System.Data.SqlClient;
using System.Windows.Media.Animation;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力
    /// </summary>
    public partial class E010_010_InputMitsumori
    {
        #region 汎用メソッド

        /// <summary>
        /// 名称マスタ差分色設定処理
        /// </summary>
        /// <param name="kSpread">スプレッド</param>
        /// <param name="rowIdx">行インデックス</param>
        /// <param name="ColName">列名</param>
        /// <param name="allFlg">オールフラグ</param>
        public bool setMeishoMasterDiffColor(KSpreadGrid kSpread, int rowIdx, string ColName, bool allFlg)
        {
            // Starts true and every assignment below sets it to false, so the caller gets true
            // only when SystemType is not 1 or no section reached a deciding branch. For example,
            // ColName matched no section, or a henkoKbn of 1 met an empty search result.
            bool result = true; // 鍵付き明細を変更しているか
            decimal denkaValue = 0;

            // システム種別が1以外の時は処理しない
            if (SystemType != 1)
            {
                // Returning here skips every colour change, so on other system types the grid
                // keeps whatever backgrounds it already has.
                return result;
            }

            var row = kSpread.Rows[rowIdx];
            // The code pair is read from cell Value and handed to the part search, while meishoCD
            // below reads the displayed Text of the same code column; it is that text which
            // chooses between the code and no-code branches.
            string jisyaMeishoCd = (string)kSpread.Cells[rowIdx, ActivePanel.retsuMeishoCd.Index].Value;  // 明細コード
            string jisyaTekiyoCd = (string)kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoCd.Index].Value; // 摘要コード
            // Looked up once and reused by the name, tekiyo, unit and TN sections. A null result,
            // a null SelectBuzaiInf or a henkoKbn other than 1 keeps those sections off their
            // master-comparison tables, and only the first element's TANI_NM and TN_1 are read.
            DObjSelectBuzaiData dObjSelectBuzaiData = ActivePanel.WinBuzaiSelect.SetMitsumoriPanel3(jisyaMeishoCd, jisyaTekiyoCd);

            // A blank value here (null, empty or only spaces) sends each text section to its
            // no-code branches, which compare only against the reference column and never against
            // master values.
            string meishoCD = kSpread.Cells[rowIdx, ActivePanel.retsuMeishoCd.Index].Text; // 明細CDのValue値

            // Detail-name section: the current name in retsuMeisaiNm0 is compared with the
            // reference copy in retsuMeisaiNm90 and with the retsuTorMstMeisho text.
            if (allFlg || ColName == ActivePanel.retsuMeisaiNm0.Name)    // 明細名
            {
                // Coalescing to empty makes a null cell and an empty cell compare equal in the ==
                // tests below, so a row with both blank counts as unchanged.
                string meisaiNm = kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Index].Text ?? string.Empty;
                string meisaiNmSystem = kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm90.Index].Text ?? string.Empty;
                string tmpMeisai = kSpread.Cells[rowIdx, ActivePanel.retsuTorMstMeisho.Index].Text ?? string.Empty;

                // Only a value of exactly 1 takes the master-comparison path; null or any other
                // number falls through to the else-if chain even when search data exists.
                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn1.Index].Value; //変更区分

                if (!string.IsNullOrEmpty(meishoCD) && !string.IsNullOrWhiteSpace(meishoCD))
                {
                    // When this holds but SelectBuzaiInf is empty, nothing is coloured and result
                    // keeps its prior value, because the else-if alternatives below are not tried.
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        henkoKbn == 1)
                    {
                        // 自社かつ変更無しで部材検索結果が0件の時はスルー
                        if (dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                        {
                            // The five cases cover every combination, so one always fires. A match
                            // with the master text gives msthenko_color, a match with only the
                            // reference restores the row colour, and anything else gives
                            // gaibuhenko_color. For example, current "A", reference "B", master
                            // "A" gives msthenko_color, and current "A", reference "A", master "C"
                            // gives the row colour.
                            if (meisaiNm == meisaiNmSystem && (string.IsNullOrEmpty(tmpMeisai) || string.IsNullOrWhiteSpace(tmpMeisai)))
                            {
                                // 単価差分色：単価(一括)
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = ActivePanel.GetRowColorByRowIndex(rowIdx);
                                // Replaces any diff colour with the value GetRowColorByRowIndex
                                // returns for this row, so a colour from an earlier call is not
                                // kept.
                                result = false;
                            }
                            else if (meisaiNm == meisaiNmSystem && meisaiNm == tmpMeisai)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (meisaiNm == meisaiNmSystem && meisaiNm != tmpMeisai)
                            {
                                // 単価差分色：にする
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = ActivePanel.GetRowColorByRowIndex(rowIdx);
                                result = false;
                            }
                            else if (meisaiNm != meisaiNmSystem && meisaiNm == tmpMeisai)
                            {
                                // 単価差分色：にしない
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (meisaiNm != meisaiNmSystem && meisaiNm != tmpMeisai)
                            {
                                // 単価差分色：外部変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                        }
                    }
                    // 明細を摘要ありで直接入力した場合単価変更で差分色(システムナシ⇒システム有⇒摘要あり)
                    else if (meisaiNm == meisaiNmSystem && !string.IsNullOrEmpty(meisaiNmSystem) && !string.IsNullOrWhiteSpace(meisaiNmSystem))
                    {
                        // When the current name equals a nonblank reference, only result changes;
                        // the background is not touched, so a diff colour set earlier stays.
                        result = false;
                    }
                    else if (meisaiNm != meisaiNmSystem && !string.IsNullOrEmpty(meisaiNmSystem) && !string.IsNullOrWhiteSpace(meisaiNmSystem))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = gaibuhenko_color;
                        // A nonblank reference that differs from the current name gets
                        // gaibuhenko_color without consulting retsuTorMstMeisho.
                        result = false;
                    }
                    else
                    {
                        // 単価変更した場合の色付けロジック
                        if ((string.IsNullOrEmpty(meisaiNmSystem) || string.IsNullOrWhiteSpace(meisaiNmSystem)) &&
                            (string.IsNullOrEmpty(tmpMeisai) || string.IsNullOrWhiteSpace(tmpMeisai)))
                        {
                            // Reached only when the reference is blank and the master text is
                            // blank too. Any non-empty current name is coloured gaibuhenko_color,
                            // and an empty one leaves the cell as it is.
                            if (!string.IsNullOrEmpty(meisaiNm) || !string.IsNullOrWhiteSpace(meisaiNm))
                            {
                                // 外部変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        // システム・摘要にデータはなく、単価が変更されていた場合はこちら
                        else if ((string.IsNullOrEmpty(meisaiNmSystem) || string.IsNullOrWhiteSpace(meisaiNmSystem)) &&
                            meisaiNm == tmpMeisai)
                        {
                            // 単価差分色：マスタ変更
                            kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = msthenko_color;
                            // Here the reference is blank and the master text is set. A current
                            // name equal to it gives msthenko_color; for example, master "X" with
                            // current "X" lands here, while current "Y" goes to the next branch
                            // and gets gaibuhenko_color.
                            result = false;
                        }
                        // システムにデータはなく、単価が変更されていた場合はこちら
                        else if ((string.IsNullOrEmpty(meisaiNmSystem) ||
                            string.IsNullOrWhiteSpace(meisaiNmSystem)) &&
                            (meisaiNm != tmpMeisai))
                        {
                            // 単価差分色：明細名
                            kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = gaibuhenko_color;
                            result = false;
                        }
                    }
                }
                // システムは値を持っているが、単価が変更されていない場合はこちら
                else if (meisaiNm == meisaiNmSystem && !string.IsNullOrEmpty(meisaiNmSystem) && !string.IsNullOrWhiteSpace(meisaiNmSystem))
                {
                    // With no code on the row, retsuTorMstMeisho is ignored and only the reference
                    // copy decides; an unchanged nonblank name leaves the background alone.
                    result = false;
                }
                // システムは値を持っているが、単価が変更された場合はこちら
                else if (meisaiNm != meisaiNmSystem && !string.IsNullOrEmpty(meisaiNmSystem) && !string.IsNullOrWhiteSpace(meisaiNmSystem))
                {
                    // 単価差分色：明細名
                    kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiNm0.Name].Background = gaibuhenko_color;
                    // A name that differs from a nonblank reference gets gaibuhenko_color.
                    result = false;
                }
                // システムと単価共にデータはなく、明細を摘要ありで直接入力した場合の単価差分判定はこちらで行う
                else if ((string.IsNullOrEmpty(meisaiNmSystem) || string.IsNullOrWhiteSpace(meisaiNmSystem)))
                {
                    // When both the reference and the code are blank, nothing is coloured even if
                    // a name was typed.
                    result = false;
                }
            }
            // 摘要
            if (allFlg || ColName == ActivePanel.retsuTekiyoNm0.Name)
            {
                // Tekiyo section, with the same shape as the name section. It compares
                // retsuTekiyoNm0 with retsuTeikyoNm90 and the retsuTorMstKikaku text, and takes
                // its switch from retsuHenkoKbn2.
                string tekiyoNm = kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Index].Text ?? string.Empty;
                string torTekiyoNm = kSpread.Cells[rowIdx, ActivePanel.retsuTeikyoNm90.Index].Text ?? string.Empty;
                string tmpTekiyo = kSpread.Cells[rowIdx, ActivePanel.retsuTorMstKikaku.Index].Text ?? string.Empty;

                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn2.Index].Value; //変更区分

                if (!string.IsNullOrEmpty(meishoCD) && !string.IsNullOrWhiteSpace(meishoCD))
                {
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        henkoKbn == 1)
                    {
                        // 自社かつ変更無しで部材検索結果が0件の時はスルー
                        if (dObjSelectBuzaiData.SelectBuzaiInf.Any() == true && dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                        {
                            // This table differs from the name table in two cases. A value equal
                            // to the reference with a blank master text leaves the background
                            // untouched instead of restoring the row colour, and a value equal to
                            // the reference but not the master text sets the background to null.
                            // For example, current "A", reference "A", master "B" gives null,
                            // while current "B", reference "A", master "B" gives msthenko_color.
                            if (tekiyoNm == torTekiyoNm && (string.IsNullOrEmpty(tmpTekiyo) || string.IsNullOrWhiteSpace(tmpTekiyo)))
                            {
                                result = false;
                            }
                            else if (tekiyoNm == torTekiyoNm && tekiyoNm == tmpTekiyo)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (tekiyoNm == torTekiyoNm && tekiyoNm != tmpTekiyo)
                            {
                                // 単価差分色：にしない
                                kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = null;
                                result = false;
                            }
                            else if (tekiyoNm != torTekiyoNm && tekiyoNm == tmpTekiyo)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (tekiyoNm != torTekiyoNm && tekiyoNm != tmpTekiyo)
                            {
                                // 単価差分色：にする
                                kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                        }
                    }
                    // 明細を摘要ありで直接入力した場合単価変更で差分色(システムナシ⇒システム有⇒摘要あり)
                    else if (tekiyoNm == torTekiyoNm && !string.IsNullOrEmpty(torTekiyoNm) && !string.IsNullOrWhiteSpace(torTekiyoNm))
                    {
                        // When the tekiyo equals a nonblank reference, only result changes and the
                        // background is left as it is.
                        result = false;
                    }
                    else if (tekiyoNm != torTekiyoNm && !string.IsNullOrEmpty(torTekiyoNm) && !string.IsNullOrWhiteSpace(torTekiyoNm))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = gaibuhenko_color;
                        // A nonblank reference that differs gets gaibuhenko_color regardless of
                        // retsuTorMstKikaku.
                        result = false;
                    }
                    else
                    {
                        // 単価変更した場合の色付けロジック
                        if ((string.IsNullOrEmpty(torTekiyoNm) || string.IsNullOrWhiteSpace(torTekiyoNm)) &&
                            (string.IsNullOrEmpty(tmpTekiyo) || string.IsNullOrWhiteSpace(tmpTekiyo)))
                        {
                            // When the reference and master text are both blank, a non-empty
                            // tekiyo is coloured gaibuhenko_color and an empty one is left alone.
                            if (!string.IsNullOrEmpty(tekiyoNm) || !string.IsNullOrWhiteSpace(tekiyoNm))
                            {
                                // 外部変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                            else
                            {
                                result = false;
                            }
                        }
                        // システム・摘要にデータはなく、単価が変更されていた場合はこちら
                        else if ((string.IsNullOrEmpty(torTekiyoNm) || string.IsNullOrWhiteSpace(torTekiyoNm)) &&
                            tmpTekiyo == tekiyoNm)
                        {
                            // 単価差分色：マスタ変更
                            kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = msthenko_color;
                            // When the reference is blank and the master text is set and equal to
                            // the current tekiyo, the cell gets msthenko_color.
                            result = false;
                        }
                        // システムにデータはなく、単価が変更されていた場合はこちら
                        else if ((string.IsNullOrEmpty(torTekiyoNm) ||
                            string.IsNullOrWhiteSpace(torTekiyoNm)) &&
                            (tmpTekiyo != tekiyoNm))
                        {
                            // 単価差分色：明細名
                            kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = gaibuhenko_color;
                            // When the reference is blank and the current tekiyo differs from the
                            // nonblank master text, the cell gets gaibuhenko_color.
                            result = false;
                        }
                    }
                }
                // システムは値を持っているが、単価が変更されていない場合はこちら
                else if (tekiyoNm == torTekiyoNm && !string.IsNullOrEmpty(torTekiyoNm) && !string.IsNullOrWhiteSpace(torTekiyoNm))
                {
                    // Without a code only the reference copy counts. Equal and nonblank leaves the
                    // cell alone, a difference gives gaibuhenko_color, and a blank reference
                    // colours nothing.
                    result = false;
                }
                // システムは値を持っているが、単価が変更された場合はこちら
                else if (tekiyoNm != torTekiyoNm && !string.IsNullOrEmpty(torTekiyoNm) && !string.IsNullOrWhiteSpace(torTekiyoNm))
                {
                    // 単価差分色：明細名
                    kSpread.Cells[rowIdx, ActivePanel.retsuTekiyoNm0.Name].Background = gaibuhenko_color;
                    result = false;
                }
                // システムと単価共にデータはなく、明細を摘要ありで直接入力した場合の単価差分判定はこちらで行う
                else if ((string.IsNullOrEmpty(torTekiyoNm) || string.IsNullOrWhiteSpace(torTekiyoNm)))
                {
                    result = false;
                }
            }

            if (allFlg || ColName == ActivePanel.retsuTaniNm0.Name)    // 単位
            {
                // First unit section, for retsuTaniNm0, compared with the reference in
                // retsuTaniNm90. Here the master value comes from the search result rather than a
                // grid column.
                string taniNm = kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Index].Text ?? string.Empty;
                string taniNmSystem = kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm90.Index].Text ?? string.Empty;

                // retsuHenkoKbn3 also drives the second unit section below, so both unit cells
                // switch paths together.
                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn3.Index].Value; //変更区分

                if (!string.IsNullOrEmpty(meishoCD) && !string.IsNullOrWhiteSpace(meishoCD))
                {
                    string tmpTani = string.Empty;
                    //自社の時は部材検索結果から単位を取得しておく
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                    {
                        // Filled from the first search row whenever the list is non-empty,
                        // regardless of henkoKbn, so the later else branches can still compare
                        // against the master unit; with no results it stays empty.
                        tmpTani = dObjSelectBuzaiData.SelectBuzaiInf[0].TANI_NM ?? string.Empty;
                    }
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        henkoKbn == 1)
                    {
                        // 自社かつ変更無しで部材検索結果が0件の時はスルー
                        if (dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                        {
                            // Same five-way table as tekiyo. For example, current "m", reference
                            // "m", master "m" gives msthenko_color; current "m", reference "m",
                            // master "kg" gives a null background; current "kg", reference "m",
                            // master "box" gives gaibuhenko_color.
                            if (taniNm == taniNmSystem && string.IsNullOrWhiteSpace(tmpTani))
                            {
                                result = false;
                            }
                            else if (taniNm == taniNmSystem && taniNm == tmpTani)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (taniNm == taniNmSystem && taniNm != tmpTani)
                            {
                                // 単価差分色：にしない
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = null;
                                result = false;
                            }
                            else if (taniNm != taniNmSystem && taniNm == tmpTani)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (taniNm != taniNmSystem && taniNm != tmpTani)
                            {
                                // 単価差分色：にする
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                        }
                    }
                    // 明細を摘要ありで直接入力した場合単価変更で差分色(システムナシ⇒システム有⇒摘要あり)
                    else if (taniNm == taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                    {
                        // When the unit equals a nonblank reference, the background is left
                        // untouched.
                        result = false;
                    }
                    else if (taniNm != taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = gaibuhenko_color;
                        // A unit that differs from a nonblank reference gets gaibuhenko_color.
                        result = false;
                    }
                    else if (string.IsNullOrWhiteSpace(taniNmSystem) && string.IsNullOrWhiteSpace(tmpTani) &&
                        !string.IsNullOrWhiteSpace(taniNm))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = gaibuhenko_color;
                        // When the reference and master unit are both blank but a unit was typed,
                        // the cell gets gaibuhenko_color. The next branch handles the same blanks
                        // with no unit typed and colours nothing.
                        result = false;
                    }
                    // 明細変更そのまま
                    else if (string.IsNullOrWhiteSpace(taniNmSystem) && string.IsNullOrWhiteSpace(tmpTani))
                    {
                        result = false;
                    }
                    else
                    {
                        // What remains here is a blank reference with a nonblank master unit. The
                        // two ifs are mutually exclusive: a match gives msthenko_color and a
                        // mismatch gives gaibuhenko_color.
                        if ((string.IsNullOrWhiteSpace(taniNmSystem) || string.IsNullOrEmpty(taniNmSystem)) &&
                            (taniNm == tmpTani && (!string.IsNullOrWhiteSpace(tmpTani) && !string.IsNullOrEmpty(tmpTani))))
                        {
                            // 単価差分色：マスタ変更
                            kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = msthenko_color;
                            result = false;
                        }
                        if ((string.IsNullOrWhiteSpace(taniNmSystem) || string.IsNullOrEmpty(taniNmSystem)) &&
                            (taniNm != tmpTani && (!string.IsNullOrWhiteSpace(tmpTani) && !string.IsNullOrEmpty(tmpTani))))
                        {
                            // 単価差分色：にする
                            kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = gaibuhenko_color;
                            result = false;
                        }
                    }
                }
                // システムは値を持っているが、単価が変更されていない場合はこちら
                else if (taniNm == taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                {
                    // Without a code only the reference decides. Equal and nonblank colours
                    // nothing, a difference gives gaibuhenko_color, and a blank reference colours
                    // nothing.
                    result = false;
                }
                // システムは値を持っているが、単価が変更された場合はこちら
                else if (taniNm != taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                {
                    // 単価差分色：明細名
                    kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm0.Name].Background = gaibuhenko_color;
                    result = false;
                }
                else if (string.IsNullOrEmpty(taniNmSystem) || string.IsNullOrWhiteSpace(taniNmSystem))
                {
                    result = false;
                }
            }

            if (allFlg || ColName == ActivePanel.retsuTaniNm1.Name)    // 単位
            {
                // Unlike the first unit section, these texts are not coalesced. A null cell and an
                // empty string therefore compare unequal in the == and != tests below, while the
                // IsNullOrWhiteSpace tests still treat both as blank.
                string taniNm = kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Index].Text;
                // Reads the same reference column as the first unit section, and below the same
                // retsuHenkoKbn3, so retsuTaniNm1 is judged against the same reference unit.
                string taniNmSystem = kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm90.Index].Text;

                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn3.Index].Value; //変更区分

                if (!string.IsNullOrEmpty(meishoCD) && !string.IsNullOrWhiteSpace(meishoCD))
                {
                    string tmpTani = string.Empty;
                    //自社の時は部材検索結果から単位を取得しておく
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                    {
                        // The same master unit as the first unit section, taken again from the
                        // first search row.
                        tmpTani = dObjSelectBuzaiData.SelectBuzaiInf[0].TANI_NM ?? string.Empty;
                    }
                    if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                        henkoKbn == 1)
                    {
                        // 自社かつ変更無しで部材検索結果が0件の時はスルー
                        if (dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                        {
                            // The same table as for retsuTaniNm0, applied to retsuTaniNm1.
                            if (taniNm == taniNmSystem && string.IsNullOrWhiteSpace(tmpTani))
                            {
                                result = false;
                            }
                            else if (taniNm == taniNmSystem && taniNm == tmpTani)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (taniNm == taniNmSystem && taniNm != tmpTani)
                            {
                                // 単価差分色：にしない
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = null;
                                result = false;
                            }
                            else if (taniNm != taniNmSystem && taniNm == tmpTani)
                            {
                                // 単価差分色：マスタ変更
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = msthenko_color;
                                result = false;
                            }
                            else if (taniNm != taniNmSystem && taniNm != tmpTani)
                            {
                                // 単価差分色：にする
                                kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                        }
                    }
                    // 明細を摘要ありで直接入力した場合単価変更で差分色(システムナシ⇒システム有⇒摘要あり)
                    else if (taniNm == taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                    {
                        result = false;
                    }
                    else if (taniNm != taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = gaibuhenko_color;
                        // A unit that differs from a nonblank reference gets gaibuhenko_color.
                        result = false;
                    }
                    else if (string.IsNullOrWhiteSpace(taniNmSystem) && string.IsNullOrWhiteSpace(tmpTani) &&
                            !string.IsNullOrWhiteSpace(taniNm))
                    {
                        // 外部変更
                        kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = gaibuhenko_color;
                        // When the reference and master are blank and a unit was typed, the cell
                        // gets gaibuhenko_color; with no unit typed the next branch colours
                        // nothing.
                        result = false;
                    }
                    // 明細変更そのまま
                    else if (string.IsNullOrWhiteSpace(taniNmSystem) && string.IsNullOrWhiteSpace(tmpTani))
                    {
                        result = false;
                    }
                    else
                    {
                        // With a blank reference and a nonblank master unit, a match gives
                        // msthenko_color and a mismatch gives gaibuhenko_color.
                        if ((string.IsNullOrWhiteSpace(taniNmSystem) || string.IsNullOrEmpty(taniNmSystem)) &&
                            (taniNm == tmpTani && (!string.IsNullOrWhiteSpace(tmpTani) && !string.IsNullOrEmpty(tmpTani))))
                        {
                            // 単価差分色：マスタ変更
                            kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = msthenko_color;
                            result = false;
                        }
                        if ((string.IsNullOrWhiteSpace(taniNmSystem) || string.IsNullOrEmpty(taniNmSystem)) &&
                            (taniNm != tmpTani && (!string.IsNullOrWhiteSpace(tmpTani) && !string.IsNullOrEmpty(tmpTani))))
                        {
                            // 単価差分色：にする
                            kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = gaibuhenko_color;
                            result = false;
                        }
                    }
                }
                // システムは値を持っているが、単価が変更されていない場合はこちら
                else if (taniNm == taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                {
                    // Without a code, the same reference-only rules apply as in the first unit
                    // section.
                    result = false;
                }
                // システムは値を持っているが、単価が変更された場合はこちら
                else if (taniNm != taniNmSystem && !string.IsNullOrWhiteSpace(taniNmSystem) && !string.IsNullOrEmpty(taniNmSystem))
                {
                    // 単価差分色：明細名
                    kSpread.Cells[rowIdx, ActivePanel.retsuTaniNm1.Name].Background = gaibuhenko_color;
                    result = false;
                }
                else if (string.IsNullOrEmpty(taniNmSystem) || string.IsNullOrWhiteSpace(taniNmSystem))
                {
                    result = false;
                }
            }

            // Teika section, entered from either the value column or its display column; every
            // colour here is placed on retsuTeikaKgDisp.
            if (allFlg || ColName == ActivePanel.retsuTeikaKg.Name || ColName == ActivePanel.retsuTeikaKgDisp.Name) // 定価
            {
                string key = string.Empty;
                // A null code cell leaves key empty, and that empty key is still passed to
                // getTeikakeCode.
                if (kSpread.Cells[rowIdx, ActivePanel.retsuTeiKakeritsuCd.Index].Value != null)
                {
                    key = kSpread.Cells[rowIdx, ActivePanel.retsuTeiKakeritsuCd.Index].Value.ToString();
                }

                decimal? teika = (decimal?)kSpread.Cells[rowIdx, ActivePanel.retsuTeikaKg.Index].Value;
                decimal? denka = (decimal?)kSpread.Cells[rowIdx, ActivePanel.retsuToriTeika.Index].Value;
                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn4.Index].Value; //変更区分

                // Only the first element of the returned sequence is used; an empty sequence
                // colours nothing and leaves result unchanged.
                var tmpTeikaKakeritsu = this.getTeikakeCode(ActivePanel.BukenInitData.TeiKakeritsuList, key, rowIdx);
                if (tmpTeikaKakeritsu.Any())
                {
                    // 0 and 1 choose between the komoku and fuyokomoku colour pairs, each split by
                    // whether a teika value is present, and any other value colours nothing. For
                    // example, 1 with a teika of 500 gives fuyokomoku_ari_color, and 0 with an
                    // empty teika gives komoku_nashi_cokor.
                    int teikaBackcolor = tmpTeikaKakeritsu.First().TEIKA_BACKCOLOR_KBN;
                    if (teikaBackcolor == 0)
                    {
                        // 定価差分色：項目あり
                        if (teika != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuTeikaKgDisp.Name].Background = komoku_ari_color;
                            result = false;
                        }
                        else
                        {
                            // 定価差分色：項目なし
                            kSpread.Cells[rowIdx, ActivePanel.retsuTeikaKgDisp.Name].Background = komoku_nashi_cokor;
                            result = false;
                        }
                    }
                    else if (teikaBackcolor == 1)
                    {
                        // 定価差分色：不要項目あり
                        if (teika != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuTeikaKgDisp.Name].Background = fuyokomoku_ari_color;
                            result = false;
                        }
                        else
                        {
                            // 定価差分色：不要項目なし
                            kSpread.Cells[rowIdx, ActivePanel.retsuTeikaKgDisp.Name].Background = fuyokomoku_nashi_color;
                            result = false;
                        }
                    }
                }
            }

            // Bugakari section, with the same scheme as teika but keyed on BUGAKARI_BACKCOLOR_KBN.
            // It tests retsuBugakari0 and places the colour on retsuBugakari0Disp.
            if (allFlg || ColName == ActivePanel.retsuBugakari0Disp.Name || ColName == ActivePanel.retsuBugakari0.Name)  // 歩掛
            {
                decimal? bugakari = (decimal?)kSpread.Cells[rowIdx, ActivePanel.retsuBugakari0.Index].Value;
                int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn5.Index].Value; //変更区分

                if (kSpread.Cells[rowIdx, ActivePanel.retsuTorikomiBugakari.Index].Value != null)
                {
                    // 変数が使われず、更新されている
                    if (decimal.TryParse(kSpread.Cells[rowIdx, ActivePanel.retsuTorikomiBugakari.Index].Value.ToString(), out denkaValue))
                    {
                        new decimal?(denkaValue);
                    }
                }

                // The same key rule as teika: a null code cell gives an empty key.
                string key = string.Empty;
                if (kSpread.Cells[rowIdx, ActivePanel.retsuTeiKakeritsuCd.Index].Value != null)
                {
                    key = kSpread.Cells[rowIdx, ActivePanel.retsuTeiKakeritsuCd.Index].Value.ToString();
                }

                var headerCode = this.getTeikakeCode(ActivePanel.BukenInitData.TeiKakeritsuList, key, rowIdx);
                if (headerCode.Any())
                {
                    // Only the first element is read. 0 and 1 pick the komoku and fuyokomoku pairs
                    // by whether a bugakari value is present, and other values or an empty
                    // sequence colour nothing.
                    int backcolorKbn = headerCode.First().BUGAKARI_BACKCOLOR_KBN;
                    if (backcolorKbn == 0)
                    {
                        // 歩掛差分色：項目あり
                        if (bugakari != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuBugakari0Disp.Name].Background = komoku_ari_color;
                            result = false;
                        }
                        else
                        {
                            // 歩掛差分色：項目なし
                            kSpread.Cells[rowIdx, ActivePanel.retsuBugakari0Disp.Name].Background = komoku_nashi_cokor;
                            result = false;
                        }
                    }
                    else if (backcolorKbn == 1)
                    {
                        // 歩掛差分色：不要項目あり
                        if (bugakari != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuBugakari0Disp.Name].Background = fuyokomoku_ari_color;
                            result = false;
                        }
                        else
                        {
                            // 歩掛差分色：不要項目なし
                            kSpread.Cells[rowIdx, ActivePanel.retsuBugakari0Disp.Name].Background = fuyokomoku_nashi_color;
                            result = false;
                        }
                    }
                }
            }

            // TN section: compares the current amount in retsuKijunTN with the reference in
            // retsuMeisaiTN90 and, when available, with TN_1 of the first search row. Every colour
            // here goes on retsuKijunTNDisp, and no branch restores the row colour.
            if (allFlg || ColName == ActivePanel.retsuKijunTN.Name || ColName == ActivePanel.retsuKijunTNDisp.Name) // TN額
            {
                // These values are nullable. == between two nulls is true and between null and a
                // number is false, which the branches below rely on.
                decimal? tnKakaku = (decimal?)kSpread.Cells[rowIdx, ActivePanel.retsuKijunTN.Index].Value;
                decimal? tnKakakuBef = (decimal?)kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiTN90.Index].Value;

                int? meisaiShubich = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuMeisaiShubetsuKbn.Index].Value;
                // The lifted comparison is true for null as well as any nonzero kind, so only a
                // kind of exactly 0 reaches the colouring branches; all others just clear result.
                if (meisaiShubich != 0)
                {
                    result = false;
                }
                else
                {
                    int? henkoKbn = (int?)kSpread.Cells[rowIdx, ActivePanel.retsuHenkoKbn6.Index].Value; //変更区分

                    // Equivalent to the two-test blank check used in the text sections.
                    if (!string.IsNullOrWhiteSpace(meishoCD))
                    {
                        if (dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null && henkoKbn == 1)
                        {
                            // 自社かつ変更無しで部材検索結果が0件の時はスルー
                            if (dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                            {
                                // Worked cases: current 1200, reference 1000, master 1200 gives
                                // msthenko_color; current 1300 gives gaibuhenko_color; current
                                // 1000 with master 1200 gives no colour. An empty TN_1 with
                                // current equal to the reference also colours nothing.
                                decimal? systemVal = dObjSelectBuzaiData.SelectBuzaiInf[0].TN_1;
                                if (tnKakaku == tnKakakuBef && !systemVal.HasValue)
                                {
                                    result = false;
                                }
                                else if (tnKakaku == tnKakakuBef && tnKakaku == systemVal)
                                {
                                    // 単価差分色：単価(一括)
                                    kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = msthenko_color;
                                    result = false;
                                }
                                else if (tnKakaku == tnKakakuBef && tnKakaku != systemVal)
                                {
                                    result = false;
                                }
                                else if (tnKakaku != tnKakakuBef && tnKakaku == systemVal)
                                {
                                    kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = msthenko_color;
                                    result = false;
                                }
                                else if (tnKakaku != tnKakakuBef && tnKakaku != systemVal)
                                {
                                    kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = gaibuhenko_color;
                                    result = false;
                                }
                            }
                        }
                        else if (tnKakaku == tnKakakuBef && tnKakakuBef != null)
                        {
                            // Off the master path, an unchanged amount with a present reference
                            // colours nothing, and a changed one gets gaibuhenko_color.
                            result = false;
                        }
                        else if (tnKakaku != tnKakakuBef && tnKakakuBef != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = gaibuhenko_color;
                            result = false;
                        }
                        else if (tnKakakuBef == null && dObjSelectBuzaiData != null && dObjSelectBuzaiData.SelectBuzaiInf != null &&
                            dObjSelectBuzaiData.SelectBuzaiInf.Any() == true)
                        {
                            // With the reference empty, the master TN is used instead. A current
                            // amount with no master value gets gaibuhenko_color, neither present
                            // colours nothing, equal gives msthenko_color and different gives
                            // gaibuhenko_color. With no search results this whole chain misses and
                            // result is not changed.
                            decimal? systemVal = dObjSelectBuzaiData.SelectBuzaiInf[0].TN_1;
                            if (!systemVal.HasValue && tnKakaku.HasValue)
                            {
                                kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                            else if (!systemVal.HasValue)
                            {
                                result = false;
                            }
                            else if (tnKakaku == systemVal)
                            {
                                kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = msthenko_color;
                                result = false;
                            }
                            else
                            {
                                kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = gaibuhenko_color;
                                result = false;
                            }
                        }
                    }
                    else
                    {
                        // Without a code only the reference counts. Equal (including both null)
                        // colours nothing, and a difference against a present reference gives
                        // gaibuhenko_color. An absent reference colours nothing even if an amount
                        // was entered.
                        if (tnKakaku == tnKakakuBef)
                        {
                            result = false;
                        }
                        else if (tnKakakuBef != null)
                        {
                            kSpread.Cells[rowIdx, ActivePanel.retsuKijunTNDisp.Name].Background = gaibuhenko_color;
                            result = false;
                        }
                        else if (tnKakakuBef == null)
                        {
                            result = false;
                        }
                    }
                }
            }
            // True only along the paths noted where result is declared; any deciding branch in any
            // section has already set it to false.
            return result;
        }
        #endregion

    }
}
