/*
 * Collects the rounding and rate settings shared by the cells selected in the estimate spread and
 * writes them into a VmHasuChosei. Each value goes in both as the editable value and as its _moto
 * counterpart. It first sets SuryoFlg by checking whether every selected column is a quantity
 * column. Then, according to DataKbn, it gathers the uchiwake or meisai view rows behind the
 * selection from DataControl. A setting is copied only when all gathered rows agree on one value.
 * It also stores each row's management number and leaves a per-row snapshot of the original
 * rounding settings in the orijinalHasu field for later use by the panel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using Expression = System.Linq.Expressions.Expression;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, INotifyPropertyChanged
    {

        #region プロパティ


        /// <summary>
        /// 端数調整元値のプロパティ[ 倍月数 ]の設定
        /// </summary>
        /// <param name="targetData"></param>
        private void InitializeVmHasuChosei(VmHasuChosei targetData)
        {
            // 選択セル範囲内のカラム
            var SelectedColumns = new List<Column>();
            // Each selected range is converted to spread indexes, and its columns are merged into
            // SelectedColumns. SpreadColumnComparer makes a column covered by two overlapping
            // ranges count only once, which keeps the later count comparison meaningful.
            foreach (var selRange in this.spread.SelectedRanges)
            {
                // SpreadGrid.CellRangeをSpreadの情報に変換
                var spIdx = this.DataControl.GetSpreadIndex(this.spread, selRange);
                // 現在のSelectedRangeの要素毎のカラム指定範囲
                var colIdxStart = spIdx.ColumnIndex;                // 開始カラム番号
                // The end index is exclusive. For example, ColumnIndex 3 with ColumnCount 2 gives
                // colIdxEnd 5, so columns 3 and 4 are taken.
                var colIdxEnd = colIdxStart + spIdx.ColumnCount;    // 終了指定カラムまで(終了カラムの１つ先が終了列を示す)

                // The flag check below compares the number of selected columns with the number of
                // those whose name contains a quantity key. If nothing is selected, both counts
                // are 0 and SuryoFlg becomes true.
                var selectedRangetargetCols = this.spread.Columns.Where(A => A.Index >= colIdxStart && A.Index < colIdxEnd).ToList();
                // 追加
                SelectedColumns = SelectedColumns.Union(selectedRangetargetCols, new SpreadColumnComparer()).ToList();
            }

            // 倍月数を含む内訳・明細の件数
            var columns = SelectedColumns.Where(A => A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_SU)
                                                  || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_SU)
                                                  || A.Name.Contains(E010_MitsumoriCommon.KEY_UCHIWAKE_SU_RT)
                                                  || A.Name.Contains(E010_MitsumoriCommon.KEY_MEISAI_SU_RT));
            // 選択セル範囲内のカラム件数と倍月数を含む件数が等しい場合
            if (SelectedColumns.Count() == columns.Count())
            {
                // 倍月数カラムの選択フラグを"ON"
                targetData.SuryoFlg = true;
            }
            else
            {
                // 倍月数カラムの選択フラグを"OFF"
                targetData.SuryoFlg = false;
            }


            // 補足：IGでの見積スプレッドの編集確定部分のメソッドを出来るだけ参考にすること
            // 選択範囲のスプレッドインデックスを取得(リスト化済み)
            var selRanges = this.spread.SelectedRanges;
            // 行番号(※メソッド内で原則＝行番号)内のカラム値(このスプレッドはdynamic型なので、dynamic_row["カラム名"]で取得可)
            // 内訳明細区分
            var SelectedCellRowIndex = GetCellRowIndex(selRanges);
            // A DataKbn other than UCHIWAKE or MEISAI leaves every field below untouched, and
            // orijinalHasu keeps its previous value.
            switch (this.DataKbn)
            {
                // Uchiwake rows are gathered per selected range, and every shared-value test below
                // runs over this combined list.
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // 見積データの内訳データを取得(明細含む)
                    var uchiwakeList = new List<VmUchiwakeView>();
                    foreach (var selRange in selRanges)
                    {
                        var targetUchiwakeList = this.DataControl.GetUMainViewByRange(this.spread, selRange, false).ToList();
                        // Union drops rows that compare equal under the view type's default
                        // equality, so a row reached from two ranges is listed once only when the
                        // returned objects are equal.
                        uchiwakeList = uchiwakeList.Union(targetUchiwakeList).ToList();
                    }
                    // 条件で参照した配列の件数(掛率) X 10000
                    var TN_KakeRt_Count = uchiwakeList.Select(x => x.UchiwakeDetail[1].UCHIWAKE_TN_RT).Distinct();
                    // Exactly one distinct rate means all selected rows agree, for example {10000,
                    // 10000}. Mixed rates such as {10000, 8000}, or an empty list, skip the
                    // assignment and leave TN_KakeRt as it was rather than nulling it. The rate is
                    // read from UchiwakeDetail element 1.
                    if (TN_KakeRt_Count.Count() == 1)
                    {
                        // 1 X 10000
                        var tN_KakeRt = TN_KakeRt_Count.FirstOrDefault();
                        targetData.TN_KakeRt = tN_KakeRt;
                        targetData.TN_KakeRt_moto = tN_KakeRt;
                    }
                    // 条件で参照した配列の件数(数量掛率) X 10000
                    var SU_KakeRt_Count = uchiwakeList.Select(x => x.UchiwakeDetail[1].UCHIWAKE_SU_RT).Distinct();
                    // Same one-distinct-value rule as the unit-price rate. A mixed or empty
                    // selection leaves SU_KakeRt and its _moto value unchanged.
                    if (SU_KakeRt_Count.Count() == 1)
                    {
                        // 1 X 10000
                        var sU_KakeRt = SU_KakeRt_Count.FirstOrDefault();
                        targetData.SU_KakeRt = sU_KakeRt;
                        targetData.SU_KakeRt_moto = sU_KakeRt;
                    }

                    // 参椴天臘澆僚梢本コード
                    var TN_hasuCD = uchiwakeList.Select(x => x.UchiwakeKihon.UCHIWAKE_TN_HASU_CHOSEI_CD).Distinct();
                    // 条件で参照した配列の件数(金)
                    int? TN_marumeKbn = null;
                    int? TN_digit = null;
                    // TransHasuCodeToKbn splits the single shared code into a rounding kind and a
                    // digit through its ref arguments. Unlike the rates, a mixed or empty
                    // selection clears all four fields to null.
                    if (TN_hasuCD.Count() == 1)
                    {
                        TransHasuCodeToKbn(TN_hasuCD.FirstOrDefault(), ref TN_marumeKbn, ref TN_digit);
                        targetData.TN_marumeKbn = TN_marumeKbn;
                        targetData.TN_marumeKbn_moto = TN_marumeKbn;
                        targetData.TN_digit = TN_digit;
                        targetData.TN_digit_moto = TN_digit;
                    }
                    else
                    {
                        targetData.TN_marumeKbn = null;
                        targetData.TN_marumeKbn_moto = null;
                        targetData.TN_digit = null;
                        targetData.TN_digit_moto = null;
                    }

                    // 条件で参照した配列の件数(数量)
                    var suMarume_Count = uchiwakeList.Select(x => x.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN).Distinct();
                    // 補足：丸め区分が「切上」「切捨」
                    if (suMarume_Count.Count() == 1)
                    {
                        // The quantity rounding kind is copied as is with no translation.
                        // Disagreeing rows null both fields.
                        int? SU_marumeKbn = suMarume_Count.FirstOrDefault();
                        targetData.SU_marumeKbn = SU_marumeKbn;
                        targetData.SU_marumeKbn_moto = SU_marumeKbn;

                    }
                    else
                    {
                        targetData.SU_marumeKbn = null;
                        targetData.SU_marumeKbn_moto = null;
                    }

                    // SU_digit
                    // 条件で参照した配列の件数(数量)
                    var ucSuShosuKotoKbn_Count = uchiwakeList.Select(x => x.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN).Distinct();
                    // The quantity decimal-place setting follows the same rule: one shared value
                    // is copied, otherwise null.
                    if (ucSuShosuKotoKbn_Count.Count() == 1)
                    {
                        int? ucSuShosuKotoKbn = ucSuShosuKotoKbn_Count.FirstOrDefault();
                        targetData.SU_digit = ucSuShosuKotoKbn;
                        targetData.SU_digit_moto = ucSuShosuKotoKbn;
                    }
                    else
                    {
                        targetData.SU_digit = null;
                        targetData.SU_digit_moto = null;
                    }

                    // 見積管理番号リスト
                    targetData.UchiwakeNoList = new List<long?>();
                    // One KanriNo is added per gathered row, in the order Union produced them,
                    // replacing any earlier list.
                    foreach (var x in uchiwakeList)
                    {
                        targetData.UchiwakeNoList.Add(x.KanriNo);
                    }

                    // 明細端数調整の元値取得処理
                    var origList = new List<ORIJINAL_HASU_DATA>();
                    // Each row's own hasu code, quantity rounding kind and decimal-place setting
                    // are kept before any edit. Unlike the shared values above, these are recorded
                    // even when rows differ.
                    foreach (var uw in uchiwakeList)
                    {
                        var origData = new ORIJINAL_HASU_DATA() { UchiwakeNo = uw.UchiwakeKihon.UCHIWAKE_NO , TnHasuChoseiCD = uw.UchiwakeKihon.UCHIWAKE_TN_HASU_CHOSEI_CD, SuMarume = uw.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN, SuShosuKeta = uw.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN};
                        origList.Add(origData);
                    }
                    // The field is replaced outright, so only the current selection's snapshot
                    // remains.
                    orijinalHasu = origList;

                    break;

                // The meisai case mirrors the uchiwake case but reads the meisai view's own
                // fields. It additionally records a parent UchiwakeNo.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    // 見積データの明細データを取得
                    var meisaiList = new List<VmMeisaiView>();
                    foreach (var selRange in selRanges)
                    {
                        var targetMeisaiList = this.DataControl.GetMMainViewByRange(this.spread, selRange, false).ToList();
                        // Duplicates across overlapping ranges are removed by the same
                        // default-equality Union as in the uchiwake case.
                        meisaiList = meisaiList.Union(targetMeisaiList).ToList();
                    }

                    // TN_KakeRt
                    // 条件で参照した配列の件数(数量)
                    var TN_KakeRt_Count_n = meisaiList.Select(x => x.MeisaiDetail[1].TNKA_KAKE_RT).Distinct();
                    // The unit-price rate comes from MeisaiDetail element 1. It is set only when
                    // every row shares one value and is otherwise left unchanged.
                    if (TN_KakeRt_Count_n.Count() == 1)
                    {
                        var tN_KakeRt = TN_KakeRt_Count_n.FirstOrDefault();
                        targetData.TN_KakeRt = tN_KakeRt;
                        targetData.TN_KakeRt_moto = tN_KakeRt;
                    }

                    // SU_KakeRt
                    // 条件で参照した配列の件数(数量掛率) X 10000
                    var SU_KakeRt_Count_n = meisaiList.Select(x => x.MeisaiDetail[1].MEISAI_SU_RT).Distinct();
                    // The quantity rate follows the same rule and is left unchanged when rows
                    // differ or none were found.
                    if (SU_KakeRt_Count_n.Count() == 1)
                    {
                        var sU_KakeRt = SU_KakeRt_Count_n.FirstOrDefault();
                        targetData.SU_KakeRt = sU_KakeRt;
                        targetData.SU_KakeRt_moto = sU_KakeRt;
                    }

                    // hasuCD
                    // 条件で参照した配列の件数(金額)
                    var hasuCD = meisaiList.Select(x => x.MeisaiKihon.HASU_CHOSEI_CD).Distinct();
                    int? marumeKbn = null;
                    int? digit = null;
                    // The single shared HASU_CHOSEI_CD is split into TN_marumeKbn and TN_digit.
                    // Mixed codes or an empty selection clear all four fields.
                    if (hasuCD.Count() == 1)
                    {
                        TransHasuCodeToKbn(hasuCD.FirstOrDefault(), ref marumeKbn, ref digit);
                        targetData.TN_marumeKbn = marumeKbn;
                        targetData.TN_marumeKbn_moto = marumeKbn;
                        targetData.TN_digit = digit;
                        targetData.TN_digit_moto = digit;
                    }
                    else
                    {
                        targetData.TN_marumeKbn = null;
                        targetData.TN_marumeKbn_moto = null;
                        targetData.TN_digit = null;
                        targetData.TN_digit_moto = null;
                    }

                    // SU_marumeKbn //数量
                    // 条件で参照した配列の件数(数量)
                    var suMarume_Count_m = meisaiList.Select(x => x.MeisaiKihon.MEISAI_SU_MARUME_KBN).Distinct();
                    // One shared quantity rounding kind is copied into both fields. Otherwise both
                    // become null.
                    if (suMarume_Count_m.Count() == 1)
                    {
                        int? SU_marumeKbn = suMarume_Count_m.FirstOrDefault();
                        targetData.SU_marumeKbn = SU_marumeKbn;
                        targetData.SU_marumeKbn_moto = SU_marumeKbn;
                    }
                    else
                    {
                        targetData.SU_marumeKbn = null;
                        targetData.SU_marumeKbn_moto = null;
                    }
                    // SU_digit //数量
                    // 条件で参照した配列の件数(数量)
                    var ucSuShosuKotoKbn_Count_m = meisaiList.Select(x => x.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN).Distinct();
                    // One shared quantity decimal-place setting is copied into both fields.
                    // Otherwise both become null.
                    if (ucSuShosuKotoKbn_Count_m.Count() == 1)
                    {
                        int? ucSuShosuKotoKbn = ucSuShosuKotoKbn_Count_m.FirstOrDefault();
                        targetData.SU_digit = ucSuShosuKotoKbn;
                        targetData.SU_digit_moto = ucSuShosuKotoKbn;
                    }
                    else
                    {
                        targetData.SU_digit = null;
                        targetData.SU_digit_moto = null;
                    }

                    // 見積管理番号
                    targetData.UchiwakeNo = meisaiList.Select(x => x.OyaUchiwakeNo).FirstOrDefault();

                    // 見積管理番号リスト
                    targetData.MeisaiNoList = new List<long?>();
                    // UchiwakeNo, set just above, is the OyaUchiwakeNo of the first gathered row
                    // only, or null when none were found. The loop here adds every row's KanriNo.
                    foreach (var x in meisaiList)
                    {
                        targetData.MeisaiNoList.Add(x.KanriNo);
                    }

                    // 明細端数調整の元値取得処理
                    var origList_m = new List<ORIJINAL_HASU_DATA>();
                    foreach (var msm in meisaiList)
                    {
                        // MeisaiNo is filled instead of UchiwakeNo, so consumers of the snapshot
                        // can tell which level each entry belongs to.
                        var origData = new ORIJINAL_HASU_DATA() { MeisaiNo = msm.MeisaiKihon.MEISAI_NO , TnHasuChoseiCD = msm.MeisaiKihon.HASU_CHOSEI_CD, SuMarume = msm.MeisaiKihon.MEISAI_SU_MARUME_KBN, SuShosuKeta = msm.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN};
                        origList_m.Add(origData);
                    }
                    // This replaces any earlier snapshot with one entry per selected meisai row.
                    orijinalHasu = origList_m;

                    break;
            }
        }
        #endregion
    }
}
