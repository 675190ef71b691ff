/*
 * Picks and applies background brushes for rows of the estimate spread grid.
 * setUchiwakeMainRowColor and setMeisaiMainRowColor work in three steps. First they get an int
 * color from getUchiwakeMainRowColor or getMeisaiMainRowColor and paint the whole main row with
 * it. Then they overwrite the comment columns with brushes built from the row's own comment color
 * values. Last, they assign the row brush again to selected remark columns. The two-record-work
 * methods paint the upper and lower row of a two-line record cell by cell, using four brushes from
 * the caller and the panel's DataKbn, UpperMototeiKbn and UnderMototeiKbn to choose columns.
 */
using System;
using System.Linq;
using System.Windows.Controls;
using System.Windows.Media;

using GC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;



namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /// <summary>
        /// These fixed colors replace a Settings value for calculated-expense codes 101 and 102 in
        /// getUchiwakeMainRowColor. The literals are larger than int.MaxValue, so unchecked lets
        /// the cast wrap them to a negative int. That int later reaches CommonUtility.Int2Color
        /// like any other backColor.
        /// </summary>
        private const int GENBAKANRIHI_COLOR_OPCD_8 = unchecked((int)(0xFF69D8FF));
        private const int SHOKEIHI_COLOR_OPCD_8 = unchecked((int)(0xFFFFDE75));

        #region メソッド(内訳２行記録の色設定)

        /// <summary>
        /// 内訳２行記録の下側行の各セルの色を設定します
        /// </summary>
        /// <param name="kSpread">対象のスプレッド</param>
        /// <param name="row">行</param>
        /// <param name="w1Brush">１行目通常セルブラシ</param>
        /// <param name="w2Brush">２行目通常セルブラシ</param>
        /// <param name="c1Brush">１行目コメントセルブラシ</param>
        /// <param name="c2Brush">２行目コメントセルブラシ</param>
        private void setUnderRowColorForTwoRecWork(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.Row row, Brush w1Brush, Brush w2Brush, Brush c1Brush, Brush c2Brush)
        {
            // header is reassigned for each column. The disabled brush is built once per call and
            // shared by every disabled cell in this row.
            DObjMitsumoriColumnHeader header = null;
            var stopEnableBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // Spread上の各列にアクセス
            foreach (var col in kSpread.Columns)
            {
                // 列名からヘッダ情報を取得
                header = E010_MitsumoriCommon.GetColumnHeaderInfo(col.Name);

                // 項目名で判定
                switch (header.ItemName)
                {
                    // Columns for these items are always grayed in the lower row, whatever the
                    // two-record-work flag says.
                    case "UCHIWAKE_KG":
                    case "MEISAI_KG":
                    case "SAGAKU":
                    case "HOTEI_TSUBO_TN":
                        // 入力不可項目なら背景をグレー色で塗る
                        row.Cells[col.Index].Background = stopEnableBrush;
                        break;
                    // In the lower row these ratio columns look editable (w1Brush) only when the
                    // two-record-work check is on. Otherwise they are grayed like the columns
                    // above.
                    case "UCHIWAKE_SU_RT":
                    case "UCHIWAKE_TN_RT":
                    case "MEISAI_SU_RT":
                    case "TNKA_KAKE_RT":
                        // ２行記録作業でない場合は背景をグレー色で塗る
                        if (this.ViewModel.IsCheckTwoRecordWork == false)
                        {
                            row.Cells[col.Index].Background = stopEnableBrush;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = w1Brush;
                        }
                        break;

                    // A remark column whose header MototeiKbn equals UpperMototeiKbn belongs to
                    // the second line and gets w2Brush. Any other remark column gets w1Brush, for
                    // example one keyed by UnderMototeiKbn. setUpperRowColorForTwoRecWork uses the
                    // same split, giving w2Brush to the column keyed by UpperMototeiKbn.
                    case "UCHIWAKE_BIKO":
                    case "MEISAI_BIKO":
                        // 上側と基礎旗区分が同じならば２行目のブラシで塗る
                        if (header.MototeiKbn == this.UpperMototeiKbn)
                        {
                            row.Cells[col.Index].Background = w2Brush;
                        }
                        else
                        {
                            row.Cells[col.Index].Background = w1Brush;
                        }
                        break;

                    // First-line comment columns always use c1Brush and second-line ones c2Brush,
                    // with no check on the two-record-work flag.
                    case "UCHIWAKE_COMMENT":
                    case "MEISAI_COMMENT":
                        // コメント１のブラシで塗る
                        row.Cells[col.Index].Background = c1Brush;
                        break;
                    case "UCHIWAKE_COMMENT_2":
                    case "MEISAI_COMMENT_2":
                        // コメント２のブラシで塗る
                        row.Cells[col.Index].Background = c2Brush;
                        break;
                    // Any item name not listed falls back to the first-line brush, so each column
                    // of the lower row gets an explicit cell background.
                    default:
                        // １行目通常セルのブラシで塗る
                        row.Cells[col.Index].Background = w1Brush;
                        break;
                }
            }
        }

        /// <summary>
        /// 内訳２行記録の上側行の各セルの色を設定します
        /// </summary>
        /// <param name="kSpread">対象のスプレッド</param>
        /// <param name="row">行</param>
        /// <param name="w1Brush">１行目通常セルブラシ</param>
        /// <param name="w2Brush">２行目通常セルブラシ</param>
        /// <param name="c1Brush">１行目コメントセルブラシ</param>
        /// <param name="c2Brush">２行目コメントセルブラシ</param>
        private void setUpperRowColorForTwoRecWork(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.Row row, Brush w1Brush, Brush w2Brush, Brush c1Brush, Brush c2Brush)
        {
            // Unlike the lower-row method, this one paints the whole row gray first and then
            // colors only the columns matched below. Any column that no filter matches stays
            // disabled-looking.
            var stopEnableBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));

            // These are column-name fragments chosen by DataKbn. If DataKbn is neither UCHIWAKE
            // nor MEISAI, they all stay null.
            string keyName = null;
            string keyKinKbn = null;
            string keySuryo = null;
            string keyTanka = null;
            string keyW1Biko = null;
            string keyW2Biko = null;
            string keyComment = null;
            string keyComment2 = null;

            // 使用する行を内訳か明細かで切り替え
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // 内訳の列タグをセットする
                    keyName = E010_MitsumoriCommon.KEY_UCHIWAKE_NAME;
                    // keyKinKbn stays null in UCHIWAKE mode. The filter below checks it for null
                    // before calling Contains, so no amount-category column is matched in this
                    // mode.
                    keyKinKbn = null;
                    keySuryo = E010_MitsumoriCommon.KEY_UCHIWAKE_SU;
                    keyTanka = E010_MitsumoriCommon.KEY_UCHIWAKE_TANKA;
                    // Remark keys end with a MototeiKbn number. For example, with UnderMototeiKbn
                    // 1 and UpperMototeiKbn 2, the first-line key is KEY_UCHIWAKE_BIKO + "1" and
                    // the second-line key is KEY_UCHIWAKE_BIKO + "2". Both are matched later with
                    // EndsWith.
                    keyW1Biko = E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO + this.UnderMototeiKbn.ToString();
                    keyW2Biko = E010_MitsumoriCommon.KEY_UCHIWAKE_BIKO + this.UpperMototeiKbn.ToString();
                    keyComment = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT;
                    keyComment2 = E010_MitsumoriCommon.KEY_UCHIWAKE_COMMENT_2;
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // 明細の列タグをセットする
                    keyName = E010_MitsumoriCommon.KEY_MEISAI_NAME;
                    keyKinKbn = E010_MitsumoriCommon.KEY_MEISAI_KIN_UCHI_KBN_NM;
                    keySuryo = E010_MitsumoriCommon.KEY_MEISAI_SU;
                    keyTanka = E010_MitsumoriCommon.KEY_MEISAI_TANKA;
                    // Same suffix scheme as the UCHIWAKE case, built on KEY_MEISAI_BIKO.
                    keyW1Biko = E010_MitsumoriCommon.KEY_MEISAI_BIKO + this.UnderMototeiKbn.ToString();
                    keyW2Biko = E010_MitsumoriCommon.KEY_MEISAI_BIKO + this.UpperMototeiKbn.ToString();
                    keyComment = E010_MitsumoriCommon.KEY_MEISAI_COMMENT;
                    keyComment2 = E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2;
                    break;
            }

            // 行全体をグレー色で塗る
            row.Background = stopEnableBrush;

            {
                // 名称・摘要・１行目備考の各セルの色を設定する
                var colsAndW1Biko = kSpread.Columns.Where(A => A.Name.Contains(keyName) || A.Name.Contains(E010_MitsumoriCommon.KEY_TEKIYO_NAME) || A.Name.EndsWith(keyW1Biko)).ToArray();
                // Name and summary columns match anywhere in the column name (Contains). The
                // first-line remark matches only as a suffix, so a remark column for the other
                // MototeiKbn is not caught here.
                foreach (var itm in colsAndW1Biko)
                {
                    row.Cells[itm.Index].Background = w1Brush;
                }

                // 金額区分・単位・数量・単価・２行目備考の色
                var otherCols = kSpread.Columns.Where(A => (keyKinKbn != null && A.Name.Contains(keyKinKbn)) || A.Name.Contains(E010_MitsumoriCommon.KEY_TANI_NAME) || A.Name.Contains(keySuryo) || A.Name.Contains(keyTanka) || A.Name.EndsWith(keyW2Biko)).ToArray();
                // If a column matches both this filter and the first-line filter, it ends with
                // w2Brush because this loop runs later. The order of the four loops decides which
                // brush wins, and the comment brushes come last.
                foreach (var itm in otherCols)
                {
                    row.Cells[itm.Index].Background = w2Brush;
                }

                // コメント１の色
                var comCols = kSpread.Columns.Where(A => A.Name.EndsWith(keyComment)).ToArray();
                // Comment columns are matched by suffix only. A column ending in the comment key
                // gets c1Brush even if an earlier loop had already colored it.
                foreach (var itm in comCols)
                {
                    row.Cells[itm.Index].Background = c1Brush;
                }

                // コメント２の色
                var comCols2 = kSpread.Columns.Where(A => A.Name.EndsWith(keyComment2)).ToArray();
                // The second-line comment key is checked separately. Its own EndsWith test decides
                // whether a column also matched the first comment filter.
                foreach (var itm in comCols2)
                {
                    row.Cells[itm.Index].Background = c2Brush;
                }
            }

        }

        #endregion

        #region メソッド(セルの色設定)

        /// <summary>
        /// 主行の色を設定します
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        /// <param name="vmMain">表示対象主VM</param>
        private void setUchiwakeMainRowColor(int rowIdx, VmUchiwakeView vmMain)
        {
            // The whole row is painted first, and the loops after it overwrite single cells. If
            // this order were reversed, the cell colors would be set before the row color they are
            // meant to override.
            var kSpread = this.spread;

            // backColor is an int color value. It is turned into a brush by
            // CommonUtility.Int2Color.
            int backColor = getUchiwakeMainRowColor(vmMain);

            // 背景色を設定
            System.Windows.Media.SolidColorBrush byoushiBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(backColor));
            kSpread.Rows[rowIdx].Background = byoushiBrush;

            // コメント列だけ上書きして色を設定
            var colL = selUchiwakeCommentColList(kSpread);
            foreach (var col in colL)
            {
                // Each first-line comment cell gets the brush returned by getCommentBrush. It is
                // given the row's stored UCHIWAKE_COMMENT_COLOR together with the row brush.
                kSpread.Rows[rowIdx].Cells[col.Index].Background = this.getCommentBrush(vmMain.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR, byoushiBrush);
            }

            // ２行目コメント列だけ上書きして色を設定
            var colL2 = selUchiwakeComment2ColList(kSpread);
            foreach (var col in colL2)
            {
                // The second-line comment cells follow the same pattern, using
                // UCHIWAKE_COMMENT_COLOR_2.
                kSpread.Rows[rowIdx].Cells[col.Index].Background = this.getCommentBrush(vmMain.UchiwakeKihon.UCHIWAKE_COMMENT_COLOR_2, byoushiBrush);
            }

            // ２行目備考列だけ背景色を設定
            var kKanriCol = selUchiwakeDALRIVOBikoList(kSpread);
            // The row brush is assigned directly to each cell of the columns returned by
            // selUchiwakeDALRIVOBikoList. These cells therefore carry the row color as a
            // cell-level setting, not only through the row-level background.
            foreach (var col in kKanriCol)
            {
                kSpread.Rows[rowIdx].Cells[col.Index].Background = byoushiBrush;
            }
        }

        /// <summary>
        /// 主行の色を設定します
        /// </summary>
        /// <param name="rowIdx">行Index</param>
        /// <param name="vmMain">表示対象主VM</param>
        private void setMeisaiMainRowColor(int rowIdx, VmMeisaiView vmMain)
        {
            // Same sequence as setUchiwakeMainRowColor, but with the detail-side color function,
            // the detail column selectors and MeisaiKihon's comment colors.
            var kSpread = this.spread;

            int backColor = getMeisaiMainRowColor(vmMain);

            // 背景色を設定
            System.Windows.Media.SolidColorBrush byoushiBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(backColor));
            kSpread.Rows[rowIdx].Background = byoushiBrush;

            // コメント列だけ上書きして色を設定
            var colL = selMeisaiCommentColList(kSpread);
            foreach (var col in colL)
            {
                // Detail first-line comment cells use MEISAI_COMMENT_COLOR, with the row brush
                // passed alongside it.
                kSpread.Rows[rowIdx].Cells[col.Index].Background = this.getCommentBrush(vmMain.MeisaiKihon.MEISAI_COMMENT_COLOR, byoushiBrush);
            }

            // ２行目コメント列だけ上書きして色を設定
            var colL2 = selMeisaiComment2ColList(kSpread);
            foreach (var col in colL2)
            {
                kSpread.Rows[rowIdx].Cells[col.Index].Background = this.getCommentBrush(vmMain.MeisaiKihon.MEISAI_COMMENT_COLOR_2, byoushiBrush);
            }

            // ２行目備考列だけ背景色を設定
            var kKanriCol = selMeisaiDALRIVOBikoColList(kSpread);
            // Detail remark columns from selMeisaiDALRIVOBikoColList get the row brush at cell
            // level, as in the breakdown version.
            foreach (var col in kKanriCol)
            {
                kSpread.Rows[rowIdx].Cells[col.Index].Background = byoushiBrush;
            }
        }

        /// <summary>
        /// 内訳主行の行色を返す
        /// </summary>
        /// <param name="vmMain">表示対象主VM</param>
        /// <returns>背景色</returns>
        private int getUchiwakeMainRowColor(VmUchiwakeView vmMain)
        {
            // Checks run in this order: consumption-tax flag, non-zero calculated-expense code,
            // all details being kanki, all details excluded, then the breakdown attribute.
            // MEISAI_COLOR stays as the result when nothing matches.
            UdtIOUchiwakeInf udt = vmMain.UchiwakeKihon;

            int backColor = Settings.Default.MEISAI_COLOR;
            // A null SHOHIZEI_FLG counts as false. When the flag is true, every later check is
            // skipped.
            if (udt.SHOHIZEI_FLG?? false)
            {
                // 消費税行の場合
                backColor = Settings.Default.SHOHIZEI_COLOR;
            }
            else
            {
                // 計算経費区分が設定されている場合は経費区分で色を決定する
                if (udt.KEISAN_KEIHI_KBN != null && udt.KEISAN_KEIHI_KBN != 0)
                {
                    // Any non-null, non-zero KEISAN_KEIHI_KBN returns here. Codes other than 101
                    // and 102 return MEISAI_COLOR and skip the detail and attribute checks
                    // entirely.
                    switch(udt.KEISAN_KEIHI_KBN)
                    {
                        case 101:
                            // 元掛扱い経費の場合
                            backColor = GENBAKANRIHI_COLOR_OPCD_8;
                            break;
                        case 102:
                            // 諸掛扱いの場合
                            backColor = SHOKEIHI_COLOR_OPCD_8;
                            break;
                    }
                    return backColor;
                }

                // Both counts are taken over the dictionary values of UchiwakeDetail. Example:
                // three details all with kin-uchi-kbn 6 give KANKEIGIRI_COLOR. Three details with
                // two excluded match neither count, so the attribute switch decides. With zero
                // details both counts equal Count (0), so the first branch returns
                // KANKEIGIRI_COLOR.
                var countKanki = vmMain.UchiwakeDetail.Where(A => A.Value.UCHIWAKE_KIN_UCHI_KBN == 6).Count();
                var countHaijo = vmMain.UchiwakeDetail.Where(A => A.Value.HAIJO_FLG ?? false).Count();
                if (vmMain.UchiwakeDetail.Count == countKanki)
                {
                    //  寛機材行の場合は表示をかえる
                    backColor = Settings.Default.KANKEIGIRI_COLOR;
                }
                else if (vmMain.UchiwakeDetail.Count == countHaijo)
                {
                    //除外を書き込んでいる行はの行(通常)
                    backColor = Settings.Default.HAIJO_COLOR;
                }
                else
                {
                    // Attributes 1 and 2 give COMMENT_COLOR and attribute 4 gives SANKOUKEI_COLOR.
                    // Attribute 3 (total rows) depends on the option code and KEI_KBN. Any other
                    // attribute value keeps MEISAI_COLOR.
                    switch (udt.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        case 1:
                            //体裁行、記事行合計行
                            backColor = Settings.Default.COMMENT_COLOR;
                            break;
                        case 2:
                            //体裁行、記事行合計行
                            backColor = Settings.Default.COMMENT_COLOR;
                            break;
                        case 3:
                            // The application's option code decides how KEI_KBN numbers map to
                            // total-level colors. For example, KEI_KBN 3 is NSM_KEI_COLOR under
                            // G_MIT_CHIKASEKISAN but DAIKEI_COLOR under G_MIT_MOKUHYOU.
                            // Application.Current must be the App type for this cast.
                            switch (((App)System.Windows.Application.Current).OptionCode)
                            {
                                case ClientConstant.OPT_CODE.G_MIT_CHIKASEKISAN:
                                    // This mapping covers KEI_KBN 1 to 8. Any other value leaves
                                    // MEISAI_COLOR.
                                    switch (udt.KEI_KBN)
                                    {
                                        case 1: //小小計
                                            backColor = Settings.Default.NSM_SHOSHOKEI_COLOR;
                                            break;
                                        case 2: //小計
                                            backColor = Settings.Default.SHOKEI_COLOR;
                                            break;
                                        case 3://　計
                                            backColor = Settings.Default.NSM_KEI_COLOR;
                                            break;
                                        case 4: //中計
                                            backColor = Settings.Default.CHUKEI_COLOR;
                                            break;
                                        case 5: //大計
                                            backColor = Settings.Default.DAIKEI_COLOR;
                                            break;
                                        case 6: //合計
                                            backColor = Settings.Default.NSM_GOKEI_COLOR;
                                            break;
                                        case 7: //回計
                                            backColor = Settings.Default.NSM_KAIKEI_COLOR;
                                            break;
                                        case 8: //総計
                                            backColor = Settings.Default.NSM_SOKEI_COLOR;
                                            break;
                                    }
                                    break;
                                case ClientConstant.OPT_CODE.G_MIT_MOKUHYOU:
                                    // This option uses a shorter scale: KEI_KBN 1 to 5 map to five
                                    // levels, and 6 or higher keeps MEISAI_COLOR.
                                    switch (udt.KEI_KBN)
                                    {
                                        case 1: //小計
                                            backColor = Settings.Default.SHOKEI_COLOR;
                                            break;
                                        case 2: //中計
                                            backColor = Settings.Default.CHUKEI_COLOR;
                                            break;
                                        case 3: //大計
                                            backColor = Settings.Default.DAIKEI_COLOR;
                                            break;
                                        case 4: //合計
                                            backColor = Settings.Default.MODE5_GOKEI_COLOR;
                                            break;
                                        case 5: //回計
                                            backColor = Settings.Default.MODE5_KAIKEI_COLOR;
                                            break;
                                    }
                                    break;
                                case ClientConstant.OPT_CODE.G_MIT_BRALELIX:
                                    // KEI_KBN 1 to 3 use this option's own colors. Values 4 to 13
                                    // map to DAIDAIKEI_(n-4)_COLOR, so 4 gives DAIDAIKEI_0 and 7
                                    // gives DAIDAIKEI_3. Values above 13 keep MEISAI_COLOR.
                                    switch (udt.KEI_KBN)
                                    {
                                        case 1: //小計
                                            backColor = Settings.Default.SELVEDEX_SHOKEI_COLOR;
                                            break;
                                        case 2: //中計
                                            backColor = Settings.Default.SELVEDEX_CHUKEI_COLOR;
                                            break;
                                        case 3: //大計
                                            backColor = Settings.Default.SELVEDEX_DAIKEI_COLOR;
                                            break;
                                        case 4:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_0_COLOR;
                                            break;
                                        case 5:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_1_COLOR;
                                            break;
                                        case 6:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_2_COLOR;
                                            break;
                                        case 7:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_3_COLOR;
                                            break;
                                        case 8:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_4_COLOR;
                                            break;
                                        case 9:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_5_COLOR;
                                            break;
                                        case 10:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_6_COLOR;
                                            break;
                                        case 11:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_7_COLOR;
                                            break;
                                        case 12:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_8_COLOR;
                                            break;
                                        case 13:  //大大計
                                            backColor = Settings.Default.DAIDAIKEI_9_COLOR;
                                            break;
                                    }
                                    break;
                                default:
                                    // Any other option code uses the same 1 to 8 mapping as
                                    // G_MIT_CHIKASEKISAN.
                                    switch (udt.KEI_KBN)
                                    {
                                        case 1: //小小計
                                            backColor = Settings.Default.NSM_SHOSHOKEI_COLOR;
                                            break;
                                        case 2: //小計
                                            backColor = Settings.Default.SHOKEI_COLOR;
                                            break;
                                        case 3: //　計
                                            backColor = Settings.Default.NSM_KEI_COLOR;
                                            break;
                                        case 4: //中計
                                            backColor = Settings.Default.CHUKEI_COLOR;
                                            break;
                                        case 5: //大計
                                            backColor = Settings.Default.DAIKEI_COLOR;
                                            break;
                                        case 6: //合計
                                            backColor = Settings.Default.NSM_GOKEI_COLOR;
                                            break;
                                        case 7: //回計
                                            backColor = Settings.Default.NSM_KAIKEI_COLOR;
                                            break;
                                        case 8: //総計
                                            backColor = Settings.Default.NSM_SOKEI_COLOR;
                                            break;
                                    }
                                    break;
                            }
                            break;
                        // Attribute 4 always gives SANKOUKEI_COLOR, whatever the option code or
                        // KEI_KBN.
                        case 4:
                            //合計行
                            backColor = Settings.Default.SANKOUKEI_COLOR;
                            break;
                    }

                }
            }

            // Every path that did not return early ends here, including the default MEISAI_COLOR
            // when no case matched.
            return backColor;
        }
        #endregion

    }
}
