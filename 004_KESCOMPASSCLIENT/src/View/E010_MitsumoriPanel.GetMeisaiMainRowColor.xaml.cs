/*
 * Works out and applies background colours for the estimate entry panel's spreadsheet grid.
 * getMeisaiMainRowColor returns one colour integer for a detail row. It first checks whether every
 * sub-detail keyed below 90 shares a single kind or the exclusion flag. If none do, it falls back
 * to header attribute, type and total-kind values, and the total-kind mapping depends on the
 * running option code. setUchiwakeMototeiColor and setMeisaiMototeiColor walk each sub-detail of a
 * view model, pick a brush from its flags and kind, and paint the cells of one grid row whose
 * column name ends with "__" plus that sub-detail's MOTO_TEI_KBN. Both painting methods read the
 * spread field directly, so the row at rowIdx must already exist in it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Interactivity;
using App = K_ESCOMPASS_CLIENT.App;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using System.Windows.Threading;
using BRATEFEN.Common;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積入力パネルの画面クラス
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// These three constants are compared against MEISAI_KIN_UCHI_KBN as the values 10, 14 and
        /// 11, alongside literal comparisons to 3, 6, 12 and 13. Changing one changes which kind
        /// gets the matching colour in both getMeisaiMainRowColor and setMeisaiMototeiColor.
        /// </summary>
        private const Int32 ELLEZA_COL_SAGAKU_NUMBER        = 10;
        private const Int32 ELLEZA_COL_COLOR_2_NUMBER       = 14;
        private const Int32 WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO = 11;

        #region プロパティ
        #endregion

        #region メソッド
        /// <summary>
        /// 明細の行の背景色を取得する。
        /// </summary>
        /// <param name="vmMain">ViewModelクラス（明細）</param>
        /// <returns>色</returns>
        private Int32 getMeisaiMainRowColor(VmMeisaiView vmMain)
        {
            // The header record is only consulted in the final fallback branch, when no single
            // kind covers every sub-detail.
            UdtIOMeisaiInf udtHdrData = vmMain.MeisaiKihon;
            // MEISAI_COLOR is what comes back whenever nothing overrides it. That includes the
            // case where every counted sub-detail is excluded, and any fallback value that no
            // switch case lists.
            Int32 iColor = Properties.Settings.Default.MEISAI_COLOR;
            // Each count looks only at sub-details whose key is below 90, so keys of 90 and above
            // never affect the row colour.
            Int32 iKanSenCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == 6 && A.Key < 90).Count();
            Int32 iBesCnt = vmMain.MeisaiDetail.Where(A => A.Value.HAIJO_FLG == true && A.Key < 90).Count();
            Int32 iKsYuCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == 3 && A.Key < 90).Count();
            Int32 iJpFrCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_SAGAKU_NUMBER  && A.Key < 90).Count();
            Int32 iNsWfCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO && A.Key < 90).Count();
            Int32 iFZUchiCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == 12 && A.Key < 90).Count();
            Int32 iFZGouCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == 13 && A.Key < 90).Count();
            Int32 iDKUchCnt = vmMain.MeisaiDetail.Where(A => A.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_COLOR_2_NUMBER  && A.Key < 90).Count();
            // If no key is below 90, iCnt is 0 and every other count is also 0. The first test (0
            // == 0) then matches, and KANKEIGIRI_COLOR is returned.
            Int32 iCnt = vmMain.MeisaiDetail.Where(A => A.Key < 90).Count();
            // The tests run in a fixed order and the first match wins. If all counted rows are
            // both kind 6 and excluded, kind 6 decides and the exclusion branch is never reached.
            // A colour is chosen here only when one kind covers all rows. For example, three rows
            // all of kind 3 give iKsYuCnt = 3 = iCnt and BESHIMEISAI_COLOR. Two rows of kind 3
            // plus one of kind 12 match nothing and go to the header switch.
            if (iCnt == iKanSenCnt)
            {
                //隠れている場合
                iColor = Properties.Settings.Default.KANKEIGIRI_COLOR;

            }
            else if (iCnt == iBesCnt)
            {
                //全行が除外の場合は既定の色のまま
            }
            else if (iCnt == iKsYuCnt)
            {
                //別作成の場合
                iColor = Properties.Settings.Default.BESHIMEISAI_COLOR;
            }
            else if (iCnt == iJpFrCnt)
            {
                // Kind 10 maps to GOUSEIUCHIWAKE_COLOR, the same setting setMeisaiMototeiColor
                // uses for kind 10 cells.
                iColor = Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR;
            }
            else if (iCnt == iNsWfCnt)
            {
                // Kind 11 maps to FUZOKUUCHIWAKE_COLOR, matching brFzu in setMeisaiMototeiColor.
                iColor = Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR;
            }
            else if (iCnt == iFZUchiCnt)
            {
                // Kind 12 maps to FUZOKUGOUSEI_COLOR, matching brFzg in the cell method. The row
                // and cell colours for a kind stay in step only while both mappings agree.
                iColor = Properties.Settings.Default.FUZOKUGOUSEI_COLOR;

            }
            else if (iCnt == iFZGouCnt)
            {
                // Kind 13 maps to DAIKAUCHIWAKE_COLOR, matching brDku.
                iColor = Properties.Settings.Default.DAIKAUCHIWAKE_COLOR;

            }
            else if (iCnt == iDKUchCnt)
            {
                // Kind 14 maps to DAIKAGOUSEI_COLOR, matching brDkg.
                iColor = Properties.Settings.Default.DAIKAGOUSEI_COLOR;
            }
            else
            {
                //要素区分によって品区分と係区分を見る
                switch (udtHdrData.MEISAI_ZOKUSEI_KBN)
                {
                    // Attribute 0 is refined by MEISAI_SHUBETSU_KBN. Only values 1 to 4 change the
                    // colour, and any other value keeps MEISAI_COLOR.
                    case 0:
                        switch (udtHdrData.MEISAI_SHUBETSU_KBN)
                        {
                            case 1:
                                //項目
                                iColor = Properties.Settings.Default.KOHI_COLOR;
                                break;
                            case 2:
                                iColor = Properties.Settings.Default.TSUGITE_COLOR;
                                break;
                            case 3:
                                iColor = Properties.Settings.Default.ISHIKI_COLOR;
                                break;
                            case 4:
                                //経費
                                iColor = Properties.Settings.Default.KEIHI_COLOR;
                                break;
                        }
                        break;
                    // Attributes 1 and 2 share the comment colour.
                    case 1:
                    case 2:
                        //見積改定コメント
                        iColor = Properties.Settings.Default.COMMENT_COLOR;
                        break;
                    case 3:
                        //明細行
                        switch (((App)Application.Current).OptionCode)
                        {
                            // The zenlano branch maps KEI_KBN 1 to 8 to exactly the same settings
                            // as the default branch. Only the descriptive comments differ.
                            case ClientConstant.OPT_CODE.zenlano:
                                switch (udtHdrData.KEI_KBN)
                                {
                                    case 1:
                                        //諸経費行に着く背景
                                        iColor = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                        break;
                                    case 2:
                                        //諸掛かり行に着く背景
                                        iColor = Properties.Settings.Default.SHOKEI_COLOR;
                                        break;
                                    case 3:
                                        //共通仮設費小計行に着く背景
                                        iColor = Properties.Settings.Default.NSM_KEI_COLOR;
                                        break;
                                    case 4:
                                        //共通仮設費行に着く背景
                                        iColor = Properties.Settings.Default.CHUKEI_COLOR;
                                        break;
                                    case 5:
                                        //純工事費（小計）行に着く背景
                                        iColor = Properties.Settings.Default.DAIKEI_COLOR;
                                        break;
                                    case 6:
                                        //合計（請負金額）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                        break;
                                    case 7:
                                        //合計（下請金額）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                        break;
                                    case 8:
                                        //合計（総工事費）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                        break;
                                }
                                break;
                            // obrovel recognises only KEI_KBN 1 to 5 and uses the MODE5 settings
                            // for 4 and 5. KEI_KBN 6 and above keep MEISAI_COLOR.
                            case ClientConstant.OPT_CODE.obrovel:
                                switch (udtHdrData.KEI_KBN)
                                {
                                    case 1:
                                        //諸経費行に着く背景
                                        iColor = Properties.Settings.Default.SHOKEI_COLOR;
                                        break;
                                    case 2:
                                        //共通仮設費小計行に着く背景
                                        iColor = Properties.Settings.Default.CHUKEI_COLOR;
                                        break;
                                    case 3:
                                        //純工事費（小計）行に着く背景
                                        iColor = Properties.Settings.Default.DAIKEI_COLOR;
                                        break;
                                    case 4:
                                        //合計（請負金額）行に着く背景
                                        iColor = Properties.Settings.Default.MODE5_GOKEI_COLOR;
                                        break;
                                    case 5:
                                        //合計（下請金額）行に着く背景
                                        iColor = Properties.Settings.Default.MODE5_KAIKEI_COLOR;
                                        break;
                                }
                                break;
                            // belnolia recognises KEI_KBN 1 to 13. Values 4 to 13 map in order
                            // onto DAIDAIKEI_0_COLOR through DAIDAIKEI_9_COLOR.
                            case ClientConstant.OPT_CODE.belnolia:
                                switch (udtHdrData.KEI_KBN)
                                {
                                    case 1:
                                        //必要経費（小）行に着く背景
                                        iColor = Properties.Settings.Default.SELVEDEX_SHOKEI_COLOR;
                                        break;
                                    case 2:
                                        //諸経費（中）行に着く背景
                                        iColor = Properties.Settings.Default.SELVEDEX_CHUKEI_COLOR;
                                        break;
                                    case 3:
                                        //工事費（大）行に着く背景
                                        iColor = Properties.Settings.Default.SELVEDEX_DAIKEI_COLOR;
                                        break;
                                    case 4:
                                        //必要経費 （中項目−１）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_0_COLOR;
                                        break;
                                    case 5:
                                        //諸経費 （中項目−２）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_1_COLOR;
                                        break;
                                    case 6:
                                        //直接工事費 （中項目−３）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_2_COLOR;
                                        break;
                                    case 7:
                                        //現場管理費 （外注）（中項目−４）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_3_COLOR;
                                        break;
                                    case 8:
                                        //純工事費（中項目−５）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_4_COLOR;
                                        break;
                                    case 9:
                                        //現場管理費 （共通）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_5_COLOR;
                                        break;
                                    case 10:
                                        //工事原価 （中項目−６）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_6_COLOR;
                                        break;
                                    case 11:
                                        //一般管理費等・利益　（中項目−７）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_7_COLOR;
                                        break;
                                    case 12:
                                        //外注費（外注）（中項目−８）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_8_COLOR;
                                        break;
                                    case 13:
                                        //外注費（共通）（中項目−９）行に着く背景
                                        iColor = Properties.Settings.Default.DAIDAIKEI_9_COLOR;
                                        break;
                                }
                                break;
                            // Every option code not listed above, talvodor included, uses this
                            // mapping for KEI_KBN 1 to 8.
                            default:
                                switch (udtHdrData.KEI_KBN)
                                {
                                    case 1:
                                        //必要経費（小計）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_SHOSHOKEI_COLOR;
                                        break;
                                    case 2:
                                        //経費（小計）行に着く背景
                                        iColor = Properties.Settings.Default.SHOKEI_COLOR;
                                        break;
                                    case 3:
                                        //材工（小計）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_KEI_COLOR;
                                        break;
                                    case 4:
                                        //現場管理費（小計）行に着く背景
                                        iColor = Properties.Settings.Default.CHUKEI_COLOR;
                                        break;
                                    case 5:
                                        //工事原価（小計）行に着く背景
                                        iColor = Properties.Settings.Default.DAIKEI_COLOR;
                                        break;
                                    case 6:
                                        //見積金額（合計）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_GOKEI_COLOR;
                                        break;
                                    case 7:
                                        //原価（合計）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_KAIKEI_COLOR;
                                        break;
                                    case 8:
                                        //ネット見積（合計）行に着く背景
                                        iColor = Properties.Settings.Default.NSM_SOKEI_COLOR;
                                        break;
                                }
                                break;
                        }
                        break;
                    // Attribute 4 gets one fixed colour whatever the option code. Attribute values
                    // above 4 keep MEISAI_COLOR.
                    case 4:
                        //参考見積行
                        iColor = Properties.Settings.Default.SANKOUKEI_COLOR;
                        break;
                }
            }
            return iColor;
        }

        /// <summary>
        /// 内訳の行に元丁区分の色をつける。
        /// 元丁区分"0", "99"では何もつけない。<br />
        /// フィルタ程度ではこの処理は間に合わないめ値が変わるたびに処理する
        /// </summary>
        /// <param name="rowIdx">スプレッドの行番号</param>
        /// <param name="vmMain">ViewModelクラス</param>
        private void setUchiwakeMototeiColor(int rowIdx, VmUchiwakeView vmMain)
        {
            // The grid is read through a local alias. Rows[rowIdx] below assumes the index is
            // already valid in it.
            GrapeCity.Windows.SpreadGrid.GcSpreadGrid udtSpread = spread;

            // Both brushes are built once per call and shared by every cell painted in this call.
            Brush brHaijo = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            Brush brKankei = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.KANKEIGIRI_COLOR));

            // A null brush is assigned, not skipped. A sub-detail that has lost its flag therefore
            // has any earlier colour on its cells overwritten.
            Brush cellBrush = null;

            // Exclusion is checked before kind 6, so an excluded kind 6 sub-detail gets the
            // exclusion colour.
            foreach (KeyValuePair<int, UdtIOUchiwakeDetail> udtMain in vmMain.UchiwakeDetail)
            {
                if (udtMain.Value.HAIJO_FLG == true)
                {
                    cellBrush = brHaijo;
                }
                else if (udtMain.Value.UCHIWAKE_KIN_UCHI_KBN == 6)
                {
                    cellBrush = brKankei;
                }
                else
                {
                    cellBrush = null;
                }

                //元丁にセットされた区分名と同じプロパティを持つセルをそれぞれ処理
                string keyMototei = "__" + udtMain.Value.MOTO_TEI_KBN.ToString();

                //forearachで処理するとプロパティだとenumerableにならなく、
                //foreachでCurrentは読み取り専用になるので拡張メソッドで処理
                IEnumerable<GrapeCity.Windows.SpreadGrid.Cell> listCells = udtSpread.Rows[rowIdx].Cells.Where(A => A.Position.ColumnName.EndsWith(keyMototei)).ToArray();

                // Cells are matched by the "__" suffix. MOTO_TEI_KBN 5 matches columns ending in
                // "__5" but not "__15". Every sub-detail paints the same grid row, so when two
                // sub-detail entries share a MOTO_TEI_KBN, the later one's brush is the one left
                // on those cells.
                foreach (Cell item in listCells)
                {
                    // Only the talvodor option locks the rate cell or changes its colour. Other
                    // options just apply the category brush.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.talvodor)
                    {
                        // KEISAN_KEIHI_KBN comes from the header, so this test gives the same
                        // answer for every sub-detail in the loop. In the 102 branch only the
                        // columns whose name contains KEISAN_KEIHI_RT are touched. The other
                        // matched cells are not given cellBrush and keep whatever background they
                        // already had.
                        if (vmMain.UchiwakeKihon.KEISAN_KEIHI_KBN == 102)//経費率1
                        {
                            // A fresh brush is created for each matched cell in this branch,
                            // rather than once per call like the brushes above.
                            Brush item_SetEnabled = new SolidColorBrush(CommonUtility.Int2Color(SHOKEIHI_COLOR_OPCD_8));
                            if (item.Position.ColumnName.Contains("KEISAN_KEIHI_RT"))
                            {
                                item.Background = item_SetEnabled;
                                // Only the cell for MOTO_TEI_KBN 0 is locked. Rate cells for other
                                // MOTO_TEI_KBN values get the colour but stay editable.
                                if (udtMain.Value.MOTO_TEI_KBN == 0)
                                {
                                    item.Locked = true;
                                }
                            }
                        }
                        else
                        {
                            // This branch reverses the lock. When the expense kind is no longer
                            // 102, the MOTO_TEI_KBN 0 rate cell is unlocked again, so switching
                            // kinds back and forth leaves it editable.
                            if (item.Position.ColumnName.Contains("KEISAN_KEIHI_RT"))
                            {
                                if (udtMain.Value.MOTO_TEI_KBN == 0)
                                {
                                    item.Locked = false;
                                }
                            }
                            // Outside kind 102, rate and non-rate cells alike receive the category
                            // brush, including null.
                            item.Background = cellBrush;
                        }
                    }
                    else {
                        // Options other than talvodor never change Locked and only apply the
                        // category brush.
                        item.Background = cellBrush;
                    }
                }
            }
        }

        /// <summary>
        /// 明細の行に元丁区分の色をつける。
        /// 元丁区分"0", "99"では何もつけない。<br />
        /// フィルタ程度ではこの処理は間に合わないめ値が変わるたびに処理する
        /// </summary>
        /// <param name="rowIdx">内訳・スプレッドの行番号</param>
        /// <param name="vmMain">ViewModelクラス</param>
        private void setMeisaiMototeiColor(int rowIdx, VmMeisaiView vmMain)
        {
            // The grid is read through a local alias. rowIdx must already be a valid row index of
            // spread.
            GrapeCity.Windows.SpreadGrid.GcSpreadGrid udtSpread = spread;

            // Eight brushes are built up front, one per possible outcome besides null. Each is
            // reused for every cell in this call.
            Brush brHaijo = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.HAIJO_COLOR));
            Brush brKankei = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.KANKEIGIRI_COLOR));
            Brush brBes = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.BESHIMEISAI_COLOR));
            Brush brGou = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.GOUSEIUCHIWAKE_COLOR));
            Brush brFzu = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.FUZOKUUCHIWAKE_COLOR));
            Brush brFzg = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.FUZOKUGOUSEI_COLOR));
            Brush brDku = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.DAIKAUCHIWAKE_COLOR));
            Brush brDkg = new SolidColorBrush(CommonUtility.Int2Color(Properties.Settings.Default.DAIKAGOUSEI_COLOR));

            Brush cellBrush = null;

            // Sub-details with keys of 90 and above are painted here too, unlike the counts in
            // getMeisaiMainRowColor.
            foreach (KeyValuePair<int, UdtIOMeisaiDetail> udtMain in vmMain.MeisaiDetail)
            {
                // Exclusion only wins when MOTO_TEI_KBN is outside 91 to 99. For example, an
                // excluded sub-detail with MOTO_TEI_KBN 95 skips this branch and is coloured by
                // its kind, while one with 90 gets the exclusion colour. This differs from the row
                // colour, where an all-excluded row keeps the default.
                if (udtMain.Value.HAIJO_FLG == true &&
                    (udtMain.Value.MOTO_TEI_KBN <= 90 || 99 < udtMain.Value.MOTO_TEI_KBN))
                {
                    cellBrush = brHaijo;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == 6)
                {
                    // The kind tests run in the same order as in getMeisaiMainRowColor: 6, 3, 10,
                    // 11, 12, 13, 14.
                    cellBrush = brKankei;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == 3)
                {
                    cellBrush = brBes;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_SAGAKU_NUMBER)
                {
                    cellBrush = brGou;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == WARIKAKE_SHORI_KBN_ZENNOMEX_SURYO)
                {
                    cellBrush = brFzu;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == 12)
                {
                    cellBrush = brFzg;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == 13)
                {
                    cellBrush = brDku;
                }
                else if (udtMain.Value.MEISAI_KIN_UCHI_KBN == ELLEZA_COL_COLOR_2_NUMBER)
                {
                    cellBrush = brDkg;
                }
                else
                {
                    // Any other kind gets null, which replaces a colour left by an earlier call on
                    // these cells.
                    cellBrush = null;
                }

                //元丁にセットされた区分と同じプロパティを持つセルをそれぞれ処理
                string keyMototei = "__" + udtMain.Value.MOTO_TEI_KBN.ToString();

                //forearachで処理するとプロパティだとenumerableにならなく、
                //foreachでCurrentは読み取り専用になるので拡張メソッドで処理
                IEnumerable<GrapeCity.Windows.SpreadGrid.Cell> listCells = udtSpread.Rows[rowIdx].Cells.Where(A => A.Position.ColumnName.EndsWith(keyMototei)).ToArray();

                // Every sub-detail paints the same grid row, so sub-detail entries sharing a
                // MOTO_TEI_KBN overwrite each other, and the later one in dictionary order
                // decides.
                foreach (Cell item in listCells)
                {
                    // Unlike the breakdown version, no option code check or locking happens here.
                    // Only the background is set.
                    item.Background = cellBrush;
                }
            }
        }
        #endregion //メソッド
    }
}
