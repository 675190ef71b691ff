/*
 * Works out and paints the background colours of rows in the detail grid spreadMeisho. Each row's
 * colour comes from its own cells: the attribute code in retsuMeisaiZokuseiKbn picks the branch,
 * and a second code in retsuMeisaiShubetsuKbn or retsuKeiKbn narrows it. The colour codes are read
 * from application settings and turned into a brush by CommonUtility.Int2Color.
 * GetRowColorByRowIndex returns the brush to its caller, while setRowMeisaiSpreadColor applies the
 * same choice to every cell of the row. setRowDefMeisaiSpreadColor instead sets fixed column
 * colours (whiteColor or unenablecolor), depending on IsHaijo and App.Current.OptionCode.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BRATEFEN;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using System.Windows.Media.Animation;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Read only by setRowDefMeisaiSpreadColor, so a caller must set it before that call; when
        /// true, the rate and price display cells are whitened even if retsuTeiKakeritsuCd holds a
        /// value.
        /// </summary>
        public bool IsHaijo = false;

        /// <summary>
        /// 明細行の背景色を取得する
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        public SolidColorBrush GetRowColorByRowIndex(int rowIdx)
        {
            // MEISAI_COLOR is the fallback for any row that matches no case below. The three -1
            // values mark codes not yet read, and a null cell leaves -1 in place.
            int colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.MEISAI_COLOR;
            int reiKbn = -1;
            int shubKbn = -1;
            int keiKbn = -1;
            // The cell value is unboxed straight to int, so it must be a boxed int or the cast
            // throws. Null is the only value checked.
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiZokuseiKbn.Index].Value != null)
            {
                reiKbn = (int)spreadMeisho.Cells[rowIdx, retsuMeisaiZokuseiKbn.Index].Value;
            }
            // Example: a row with attribute KEI and sum code CHUKEI ends with CHUKEI_COLOR. A row
            // whose attribute matches no case keeps MEISAI_COLOR.
            switch (reiKbn)
            {
                // The literal 0 marks the plain detail row here; setRowMeisaiSpreadColor matches
                // NLAYER_MEISAI_KB_VALUE.DEF at this point. The cost kind K1 to K4 in
                // retsuMeisaiShubetsuKbn then chooses one of four setting colours.
                case 0:
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiShubetsuKbn.Index].Value != null)
                    {
                        shubKbn = (int)spreadMeisho.Cells[rowIdx, retsuMeisaiShubetsuKbn.Index].Value;
                    }
                    switch (shubKbn)
                    {
                        // The kind column is read only inside this branch. Any other kind, or a
                        // null cell, keeps MEISAI_COLOR.
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K1:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.KOHI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K2:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.TSUGITE_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K3:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.ISHIKI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K4:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.KEIHI_COLOR;
                            break;
                        default:
                            break;
                    }
                    break;
                // Both comment kinds share the single COMMENT_COLOR setting.
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.COMMENT1:
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.COMMENT2:
                    colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMMENT_COLOR;
                    break;

                // For sum rows, retsuKeiKbn picks the small, middle or large total colour. Any
                // other sum code keeps MEISAI_COLOR.
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.KEI:
                    if (spreadMeisho.Cells[rowIdx, retsuKeiKbn.Index].Value != null)
                    {
                        keiKbn = (int)spreadMeisho.Cells[rowIdx, retsuKeiKbn.Index].Value;
                    }
                    switch (keiKbn)
                    {
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.SHOKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.SHOKEI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.CHUKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.CHUKEI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.DAIKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.DAIKEI_COLOR;
                            break;
                        default:
                            break;
                    }
                    break;
                // Reference rows take SANKOUKEI_COLOR with no further column read.
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.SANKOU:
                    colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.SANKOUKEI_COLOR;
                    break;
                default:
                    break;
            }

            // -1 here can only come from a setting whose stored value is -1, because every branch
            // assigns a setting value.
            if (colorCode != -1)
            {
                return new SolidColorBrush(CommonUtility.Int2Color(colorCode));
            }
            else
            {
                // A null return means no brush, so the caller gets no colour for this row.
                return null;
            }
        }

        /// <summary>
        /// 明細行の背景色を設定する
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        private void setRowMeisaiSpreadColor(int rowIdx)
        {
            // Follows the same decision tree as GetRowColorByRowIndex, but writes the result into
            // the grid instead of returning it.
            int colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.MEISAI_COLOR;
            int reiKbn = -1;
            int shubKbn = -1;
            int keiKbn = -1;

            // Same unboxing rule as above: a non-null value must be a boxed int.
            if (spreadMeisho.Cells[rowIdx, retsuMeisaiZokuseiKbn.Index].Value != null)
            {
                reiKbn = (int)spreadMeisho.Cells[rowIdx, retsuMeisaiZokuseiKbn.Index].Value;
            }

            switch (reiKbn)
            {
                // The plain detail row is matched here by the DEF constant. Its cost kind then
                // selects the colour, as in the return-value version.
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.DEF:
                    if (spreadMeisho.Cells[rowIdx, retsuMeisaiShubetsuKbn.Index].Value != null)
                    {
                        shubKbn = (int)spreadMeisho.Cells[rowIdx, retsuMeisaiShubetsuKbn.Index].Value;
                    }
                    switch (shubKbn)
                    {
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K1:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.KOHI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K2:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.TSUGITE_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K3:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.ISHIKI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Sekou.Mks.MITSUMORISHA_KOHI_PANEL_KB_VALUE.K4:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.KEIHI_COLOR;
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.COMMENT1:
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.COMMENT2:
                    colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.COMMENT_COLOR;
                    break;

                // Sum rows map SHOKEI, CHUKEI and DAIKEI to their own settings. Other sum codes
                // fall back to MEISAI_COLOR.
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.KEI:
                    if (spreadMeisho.Cells[rowIdx, retsuKeiKbn.Index].Value != null)
                    {
                        keiKbn = (int)spreadMeisho.Cells[rowIdx, retsuKeiKbn.Index].Value;
                    }
                    switch (keiKbn)
                    {
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.SHOKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.SHOKEI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.CHUKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.CHUKEI_COLOR;
                            break;
                        case (int)Mk.CodeMasters.Mk03.Mks.KEI_KB_VALUE.DAIKEI:
                            colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.DAIKEI_COLOR;
                            break;
                        default:
                            break;
                    }
                    break;
                case (int)Mk.CodeMasters.Mk03.Mks.NLAYER_MEISAI_KB_VALUE.SANKOU:
                    colorCode = global::K_ESCOMPASS_CLIENT.Properties.Settings.Default.SANKOUKEI_COLOR;
                    break;
                default:
                    break;
            }

            // When the code is -1, the row's current cell backgrounds are left as they are, not
            // cleared.
            if (colorCode != -1)
            {
                // One brush instance is created and assigned to every cell of the row, so each
                // cell refers to the same object.
                var myBrush = new SolidColorBrush(CommonUtility.Int2Color(colorCode));
                foreach (GrapeCity.Windows.SpreadGrid.Cell cell in spreadMeisho.Rows[rowIdx].Cells)
                {
                    cell.Background = myBrush;
                }
            }
        }

        /// <summary>
        /// Sets column-by-column backgrounds for one row. whiteColor goes on the cells given the
        /// input colour, and unenablecolor on the others. When a cell is assigned more than once,
        /// the later assignment wins.
        /// </summary>
        private void setRowDefMeisaiSpreadColor(int rowIdx)
        {

            // This first group of detail columns always gets whiteColor, whatever the row's
            // values.
            spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuCd.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuKohiShubetsuCd0.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuYakanKubun.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuKingakuTaishougaiMeisho.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiNm0.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuTekiyoNm0.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiSu0.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiSu0Disp.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuTaniNm0.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuKijunTNDisp.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuTeikaKgDisp.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuSekoMeisho.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuYotoMeisho.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiBiko.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiComment.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiComment2.Index].Background = whiteColor;
            //見積補正率
            if (spreadMeisho.Cells[rowIdx, retsuTeiKakeritsuCd.Index].Value == null)
            {
                // When no rate code is set, the rate and price display cells are whitened.
                // retsuTeikaKgDisp was already set white above, so that write repeats the same
                // colour.
                spreadMeisho.Cells[rowIdx, retsuBugakari0Disp.Index].Background = whiteColor;
                spreadMeisho.Cells[rowIdx, retsuTeikaKgDisp.Index].Background = whiteColor;
            }
            else if (IsHaijo)
            {
                // The same whitening runs when IsHaijo is true. If the code is set and IsHaijo is
                // false, retsuBugakari0Disp keeps whatever background it had before this call.
                spreadMeisho.Cells[rowIdx, retsuBugakari0Disp.Index].Background = whiteColor;
                spreadMeisho.Cells[rowIdx, retsuTeikaKgDisp.Index].Background = whiteColor;
            }
            // The base list price cell is always given unenablecolor.
            spreadMeisho.Cells[rowIdx, retsuKijunTeika.Index].Background = unenablecolor;

            // The unit price columns retsuMeisaiTN0 and retsuMeisaiTN1 depend on the option code:
            // unenablecolor under OPT_CODE.N and whiteColor otherwise.
            if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.N)
            {
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Index].Background = unenablecolor;
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Index].Background = unenablecolor;
            }
            else
            {
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN0.Index].Background = whiteColor;
                spreadMeisho.Cells[rowIdx, retsuMeisaiTN1.Index].Background = whiteColor;
            }

            // Amount and rate cells for this row are always given unenablecolor, whatever the
            // option code.
            spreadMeisho.Cells[rowIdx, retsuMeisaiKG0.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuKijunKG.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTeikaRT0.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTeikaKingaku.Index].Background = unenablecolor;

            // The columns with suffix 90, together with retsuToriKaisoCdTxt, are always given
            // unenablecolor.
            spreadMeisho.Cells[rowIdx, retsuMeisaiNm90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTeikyoNm90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiSu90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTaniNm90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiTN90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTNKG90.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuToriKaisoCdTxt.Index].Background = unenablecolor;//相見積補足情報 B列

            // The count and the three remark columns prefixed Tori are always given unenablecolor.
            spreadMeisho.Cells[rowIdx, retsuKouSuu.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuToriBiko1.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuToriBiko2.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuToriBiko3.Index].Background = unenablecolor;

            // The path and imported-value columns are always given unenablecolor.
            // retsuUchiwakeNmPath is set to the same colour again further down.
            spreadMeisho.Cells[rowIdx, retsuUchiwakeNmPath.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTorikomiTeiKakeritsuCd.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTorikomiKohiShubetsuCd.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTorikomiBugakari.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuToriTeika.Index].Background = unenablecolor;

            //DEF以外
            spreadMeisho.Cells[rowIdx, retsuKinTaishoNm1.Index].Background = whiteColor;
            // The columns with suffix 1 get whiteColor, except retsuTNMeisaiKG1, which gets
            // unenablecolor.
            spreadMeisho.Cells[rowIdx, retsuMeisaiNm1.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuTeikyoNm1.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiSu1Disp.Index].Background = whiteColor;
            spreadMeisho.Cells[rowIdx, retsuTaniNm1.Index].Background = whiteColor;
            // The only column in this group given unenablecolor.
            spreadMeisho.Cells[rowIdx, retsuTNMeisaiKG1.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuMeisaiBiko1.Index].Background = whiteColor;

            //不要項目
            spreadMeisho.Cells[rowIdx, retsuUchiwakeNmPath.Index].Background = unenablecolor;
            // The two master name and specification columns are always given unenablecolor, and
            // these are the last writes for the row.
            spreadMeisho.Cells[rowIdx, retsuTorMstMeisho.Index].Background = unenablecolor;
            spreadMeisho.Cells[rowIdx, retsuTorMstKikaku.Index].Background = unenablecolor;

        }
	}
}
