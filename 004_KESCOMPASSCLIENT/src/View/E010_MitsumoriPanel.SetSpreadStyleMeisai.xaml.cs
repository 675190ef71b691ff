/*
 * Styles a batch of detail rows in the estimate spreadsheet, in stages. First it prepares rows
 * according to the view type: row heights, and editable or locked cells when editing is allowed.
 * Then, for each main row, it aligns amount cells, sets bold and colour on quantity and price
 * cells, and colours every row that shares the main row's KanriNo. The final stage runs
 * option-specific formula display and the external-edit handling. The cancellation token is
 * checked between steps, so the method returns false part-way through, or true after every stage
 * has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// A null srcToken disables cancellation. A false result means the spread was left only
        /// partly styled.
        /// </summary>
        private bool setSpreadStyleMeisai(IEnumerable<Row> spreadRowList, CancellationTokenSource srcToken)
        {
            var srd = spread;

            K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmSpreadViewBase vmSpreadView = null;
            // colsKei, editableUpperCols and colsUpper are built once and passed unchanged to the
            // per-row helpers. Only the GAIBU filtering in the switch narrows them.
            IEnumerable<Column> colsKei = getLockColForKei(srd);
            IEnumerable<int?> mototeiList = null;

            // Starts empty, so if TEKIYO_NM cannot be input, only the multi-layer and two-record
            // columns added below are made editable.
            IEnumerable<Column> editableUpperCols = new List<Column>();
            if (CanInputColumn("TEKIYO_NM"))
            {
                editableUpperCols = getColListKikaku();
            }
            //多層・2レコの場合は、備考とコメントの列も編集対象にする
            if (ViewModel.ViewType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MULTI
                || ViewModel.ViewType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MEISHOU)
            {
                var bikoFlg = CanInputColumn("MEISAI_BIKO");
                // Because && binds tighter than ||, bikoFlg gates only the two remark-column
                // tests. Columns ending in either comment key are added whenever the view is
                // multi-layer or two-record.
                var colsMeisai = srd.Columns.Where(A => A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_BIKO) && bikoFlg || A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_DALRIVO_BIKO) && bikoFlg || A.Name.EndsWith(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT) || A.Name.EndsWith(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_COMMENT_2)).ToArray();
                editableUpperCols = editableUpperCols.Concat(colsMeisai).ToArray();
            }
            // Only the multi-layer and two-record cases assign this; the SEKEI and ALL path never
            // reads it.
            IEnumerable<Column> colsUpper = null;
            //行列を初期化（高さ、行ロック、背景色）
            switch (ViewModel.ViewType)
            {
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_SEKEI:
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_ALL:
                    // colsSeikyu and mototeiList are used only for RowHeightAdjust. The switch's
                    // other cases do no height adjustment.
                    IEnumerable<Column> colsSeikyu = getColListNameAndBiko();
                    mototeiList = getListKikakuMototei();
                    //外部の列は除く
                    var excludeGaibuKei = colsSeikyu.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    // Except gives a distinct sequence, so a column listed twice also appears once
                    // after filtering.
                    colsSeikyu = colsSeikyu.Except(excludeGaibuKei);
                    excludeGaibuKei = editableUpperCols.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    editableUpperCols = editableUpperCols.Except(excludeGaibuKei);
                    excludeGaibuKei = colsKei.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    colsKei = colsKei.Except(excludeGaibuKei);
                    foreach (var row in spreadRowList)
                    {
                        // キャンセルチェック
                        if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;
                        // Height is adjusted for every row, even when the spread is locked or
                        // read-only. Only the per-row edit settings below depend on those flags.
                        RowHeightAdjust(row.Index, colsSeikyu, mototeiList);
                        // Per-row cell settings run only when the spread is unlocked, the panel is
                        // not read-only and IsHaitaOn is true. Otherwise the cells keep their
                        // current settings.
                        if (!srd.Locked && !IsReadOnly && IsHaitaOn)
                        {
                            vmSpreadView = row.Tag as VmSpreadViewBase;
                            settingRowByTekiyo(row.Index, vmSpreadView, colsKei, editableUpperCols);
                        }
                    }
                    break;
                // Same GAIBU filtering as above, applied here to the upper columns from
                // getColListUpper instead of the name and remark list.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MULTI: //多層は内訳も
                    colsUpper = getColListUpper();
                    excludeGaibuKei = colsUpper.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    colsUpper = colsUpper.Except(excludeGaibuKei);
                    excludeGaibuKei = editableUpperCols.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    editableUpperCols = editableUpperCols.Except(excludeGaibuKei);
                    excludeGaibuKei = colsKei.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    colsKei = colsKei.Except(excludeGaibuKei);
                    foreach (var row in spreadRowList)
                    {
                        if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;
                        if (!srd.Locked && !IsReadOnly && IsHaitaOn)
                        {
                            vmSpreadView = row.Tag as VmSpreadViewBase;
                            settingRowByMulti(row.Index, vmSpreadView, colsKei, editableUpperCols, colsUpper);
                        }
                    }
                    break;
                // Identical preparation to the multi-layer case. Only the per-row helper,
                // settingRowByTwoRec, differs.
                case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MEISHOU: //2レコは内訳も
                    colsUpper = getColListUpper();
                    excludeGaibuKei = colsUpper.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    colsUpper = colsUpper.Except(excludeGaibuKei);
                    excludeGaibuKei = editableUpperCols.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    editableUpperCols = editableUpperCols.Except(excludeGaibuKei);
                    excludeGaibuKei = colsKei.Where(i => i.Name.Contains(GAIBU_SUFFIX));
                    colsKei = colsKei.Except(excludeGaibuKei);
                    foreach (var row in spreadRowList)
                    {
                        if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;
                        if (!srd.Locked && !IsReadOnly && IsHaitaOn)
                        {
                            vmSpreadView = row.Tag as VmSpreadViewBase;
                            settingRowByTwoRec(row.Index, vmSpreadView, colsKei, editableUpperCols, colsUpper);
                        }
                    }
                    // A view type not named in the switch skips row preparation entirely and goes
                    // straight to the styling below.
                    break;
            }

            //金額カラムは明細主の配置を取る
            var kingakuCols = new List<Column>();
            // With ALIGN_KINGAKU off, the list stays empty and the alignment loop below does
            // nothing.
            if (Properties.Settings.Default.ALIGN_KINGAKU == true)
            {
                kingakuCols = srd.Columns.Where(A => A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_KG)).ToList();
            }

            // 数量・単価系のカラム
            var KanshitsuCols = srd.Columns.Where(A => A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_SU)
                                                    || A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_MEISAI_TANKA)
                                                    || A.Name == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_SEKEI_SU
                                                    || A.Name == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_BESHI_BUNBO_TANI_SU
                                                    || A.Name == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_TEIKA_KG
                                                    || A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_SATEI_TN)
                                                    || A.Name.Contains(K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.KEY_BUGAKARI)
                                                    ).ToList();

            //色つけ
            var fontWeight = FontWeights.Normal;
            // fontWeight and fore are reset before each column, so no styling carries over from
            // the previous column.
            System.Windows.Media.Brush fore = null;
            // Keys are spread row indexes. Every row's Tag must be a VmMeisaiView, since the
            // filter below reads its members.
            var dicMainRows = spreadRowList.ToDictionary(A => A.Index, A => A.Tag as VmMeisaiView);
            var edaban = DataControl.GetMainRowEdaban();
            // Main rows are those whose KanriRowType is not "T" and whose KanriRowEdaban matches
            // DataControl's main-row branch number. Only these get the cell styling and trigger
            // the row colouring below.
            var mainRows = dicMainRows.Where(A => A.Value.KanriRowType != "T"
                                                && A.Value.KanriRowEdaban == edaban)
                                        .OrderBy(A => A.Key).ToArray();
            foreach (var mainRow in mainRows)
            {
                //主幹の金額の配置を合わせる
                foreach (var KCol in kingakuCols)
                {
                    // キャンセルチェック
                    if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;

                    var colInfo = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(KCol.Name);
                    // MeisaiDetail is indexed by the MototeiKbn parsed from the column name, so
                    // each amount column reads its own detail's MEISAI_KG.
                    var dmeisai = mainRow.Value.MeisaiDetail[colInfo.MototeiKbn.Value];
                    this.setKingakuCellAlignMain(srd.Rows[mainRow.Key].Cells[KCol.Index], dmeisai.MEISAI_KG);
                    //１つ上の行も同じ配置にする
                    if (ViewModel.ViewType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MEISHOU && UpperMototeiKbn != null)
                    {
                        // In the two-record view, the row at Key - 1 shows the UpperMototeiKbn
                        // detail. Its amount cell is aligned from that detail rather than the main
                        // one.
                        var dmeisaiAdd = mainRow.Value.MeisaiDetail[UpperMototeiKbn.Value];
                        this.setKingakuCellAlignMain(srd.Rows[mainRow.Key - 1].Cells[KCol.Index], dmeisaiAdd.MEISAI_KG);
                    }
                }

                //数量や単価の太字と文字色
                foreach (var KCol in KanshitsuCols)
                {
                    // キャンセルチェック
                    if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;

                    var colHeaderInfo = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.GetColumnHeaderInfo(KCol.Name);
                    fontWeight = FontWeights.Normal;
                    fore = null;
                    VmMeisaiView sekkeiMainRow = mainRow.Value;
                    UdtIOMeisaiDetail dmeisai;

                    // Bold marks a value driven by a formula string or by a specific breakdown
                    // code: 2 for MEISAI_SU_UCHI_KBN, 5 for MEISAI_KIN_UCHI_KBN. The colour comes
                    // from getNumberForeColor on the value itself. Item names not listed leave
                    // Normal weight and a null foreground.
                    switch (colHeaderInfo.ItemName)
                    {
                        case "SEKEI_SU":
                            if (!string.IsNullOrEmpty(sekkeiMainRow.MeisaiKihon.SEKEI_SU_KEISANSHIKI)) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(sekkeiMainRow.MeisaiKihon.SEKEI_SU);
                            break;
                        case "MEISAI_SU":
                            dmeisai = mainRow.Value.MeisaiDetail[colHeaderInfo.MototeiKbn.Value];
                            if (dmeisai.MEISAI_SU_UCHI_KBN == 2) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(dmeisai.MEISAI_SU);
                            break;
                        case "MEISAI_TN":
                            dmeisai = mainRow.Value.MeisaiDetail[colHeaderInfo.MototeiKbn.Value];
                            if (dmeisai.MEISAI_KIN_UCHI_KBN == 5) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(dmeisai.MEISAI_TN);
                            break;
                        case "SATEI_TN":
                            // SATEI_TN is styled only for MototeiKbn 0. Any other SATEI_TN column
                            // breaks out and is written with Normal weight and a null foreground.
                            if (colHeaderInfo.MototeiKbn.Value != 0) break;
                            dmeisai = mainRow.Value.MeisaiDetail[colHeaderInfo.MototeiKbn.Value];
                            if (!string.IsNullOrWhiteSpace(mainRow.Value.MeisaiKihon.KIJUNTANKA_KEISANSHIKI)) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(dmeisai.SATEI_TN);
                            break;
                        case "TEIKA_KG":
                            if (!string.IsNullOrWhiteSpace(mainRow.Value.MeisaiKihon.TEIKA_KEISANSHIKI)) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(mainRow.Value.MeisaiKihon.TEIKA_KG);
                            break;
                        case "BUGAKARI":
                            dmeisai = mainRow.Value.MeisaiDetail[colHeaderInfo.MototeiKbn.Value];
                            if (!string.IsNullOrWhiteSpace(dmeisai.BUGAKARI_KEISANSHIKI)) fontWeight = FontWeights.Bold;
                            fore = getNumberForeColor(dmeisai.BUGAKARI);
                            break;
                    }

                    //別紙分母単位数の色
                    if (colHeaderInfo.ItemName.Contains("BESHI_BUNBO_TANI_SU"))
                    {
                        // This overrides only the colour. The weight stays as set by the switch
                        // above.
                        fore = getNumberForeColor(mainRow.Value.W1_DETAIL.BESHI_BUNBO_TANI_SU);
                    }

                    // Both properties are written on every pass, so a cell that no longer
                    // qualifies loses any earlier bold or colour.
                    srd.Rows[mainRow.Key].Cells[KCol.Index].FontWeight = fontWeight;
                    srd.Rows[mainRow.Key].Cells[KCol.Index].Foreground = fore;
                    //１つ上の行も同じようにする
                    if (ViewModel.ViewType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MEISHOU && UpperMototeiKbn != null && colHeaderInfo.ItemName != "SEKEI_SU")
                    {
                        // With Key > 1, Key - 1 is at least 1. Main rows at index 0 or 1 leave the
                        // upper row unstyled.
                        if (mainRow.Key > 1)
                        {
                            fontWeight = FontWeights.Normal;
                            fore = null;
                            var dmeisaiAdd = mainRow.Value.MeisaiDetail[UpperMototeiKbn.Value];
                            // Only quantity and unit price in the upper row get bold and colour,
                            // from the UpperMototeiKbn detail. Every other column in that row is
                            // reset to Normal with a null foreground.
                            switch (colHeaderInfo.ItemName)
                            {
                                case "MEISAI_SU":
                                    if (dmeisaiAdd.MEISAI_SU_UCHI_KBN == 2) fontWeight = FontWeights.Bold;
                                    fore = getNumberForeColor(dmeisaiAdd.MEISAI_SU);
                                    break;
                                case "MEISAI_TN":
                                    if (dmeisaiAdd.MEISAI_KIN_UCHI_KBN == 5) fontWeight = FontWeights.Bold;
                                    fore = getNumberForeColor(dmeisaiAdd.MEISAI_TN);
                                    break;
                            }
                            srd.Rows[mainRow.Key - 1].Cells[KCol.Index].FontWeight = fontWeight;
                            srd.Rows[mainRow.Key - 1].Cells[KCol.Index].Foreground = fore;
                        }
                    }
                }

                // キャンセルチェック
                if (srcToken != null && srcToken.Token.IsCancellationRequested == true) return false;

                //行の色
                var color = this.getMeisaiMainRowColor(mainRow.Value);
                var brushMain = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(color));
                // The main row's brush and the per-MototeiKbn brushes from makeDicMototeiBrush are
                // passed together to setSpreadStyleByRowList.
                var dicNeedChange = this.makeDicMototeiBrush(mainRow.Value, brushMain);
                //主幹の行の全データのリスト
                var brotherRows = MeisaiView.Select((n, index) => new { index, n })
                                                .Where(A => A.n.KanriNo == mainRow.Value.KanriNo)
                                                .ToDictionary(A => A.index, A => A.n)
                                                .OrderBy(A => A.Key).ToArray();
                this.setSpreadStyleByRowList(brotherRows, brushMain, dicNeedChange);

                // Only one option branch runs per main row. A denki koji hojin build may call
                // getShikichi; an ESKEN build may call setSagakuFormura. Other option codes do
                // neither.
                if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESCOMPASS_DENKI_KOJI_HOJIN)
                {
                    //施工割条件設定機能基準単価式表示
                    if (Win.MitViewModel.IsKyochoEdit == true)
                    {
                        // Runs only while Win.MitViewModel.IsKyochoEdit is true.
                        getShikichi(brotherRows);
                    }
                }
                else
                if (((App)(System.Windows.Application.Current)).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ESKEN)
                {
                    //差額を設定する
                    if (ViewModel.ViewType == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.META_VIEW_MEISHOU)
                    {
                        // Only in the two-record view, with the main row's spread index.
                        setSagakuFormura(srd, mainRow.Key);
                    }
                }
            }

            //外部編集有効が有効の場合は被入力セルをグレーアウト
            if (spreadMeisho.IsVisible == true)
            {
                if (Win.MitViewModel.IsGaibuEdit == true)
                {
                    spreadGaibuEditLock(false);
                }
            }
            else
            {
                if (Win.MitViewModel.IsGaibuEdit == true)
                {
                    spreadGaibuEditLock(false);
                }
            }
            // Reached only when no cancellation check returned early during any stage.
            return true;
        }
    }
}
