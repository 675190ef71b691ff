/*
 * Reads the rounding settings of the lower estimate rows the user selected into a rounding
 * dialog's view model, and writes the dialog's result back to breakdown or detail rows when it
 * closes. initializeVmHasuChoseiShitamitsumori takes the selected cells on the rate columns of
 * shitaSpread and compares their unit-price rounding codes. It stores the shared setting, or
 * empties it if the codes differ, as both current and original values, and keeps a per-row
 * snapshot in orijinalHasu. CloseHasuChosei compares current values against those originals to
 * decide whether to hand a quantity request to Win, return early, or copy rates and rounding
 * settings into each listed row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;

using GrapeCity.Windows.SpreadGrid;

using ZENVIRA;
using ZENVIRA.Model;
using System.ComponentModel;
using System.Windows.Markup;

using System.Runtime.CompilerServices;

namespace ZENVIRA.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged, IComponentConnector, IStyleConnector
    {
        /// <summary>
        /// 下地端数処理を画面表示開始時の状態で初期化
        /// </summary>
        /// <param name="targetData">対象データ</param>
        private void initializeVmHasuChoseiShitamitsumori(VmHasuChosei targetData)
        {
            // The dialog opens in unit-price mode, and CloseHasuChosei branches on this flag when
            // it applies the result.
            targetData.SuryoFlg = false;

            // Collects the indices of every column whose name contains the rate key, in ascending
            // column order, so a column's position in this array identifies its rate group.
            var sateiRtColumnIndexCollection = this.shitaSpread.Columns
                .Where(item => item.Name.Contains(E010_MitsumoriCommon.KEY_SATEI_KAKE_RT))
                .OrderBy(item => item.Index)
                .Select(item => item.Index)
                .ToArray();
            // Only selected ranges that start on one of those rate columns take part, and the
            // method assumes at least one such range exists.
            var sateiKakeRtRanges = this.shitaSpread.SelectedRanges
                .Where(range => sateiRtColumnIndexCollection.Contains(range.Column))
                .ToArray();

            // The key is the first range's position among the rate columns plus 100; with rate
            // columns at 5, 9 and 13 and the first range on column 9, the position is 1 and the
            // key is 101.
            var gyoshaMotoTeiKbn = sateiRtColumnIndexCollection
                .Select((x, index) => new cx<int, int>(x, index))
                .Where(item => item.x == sateiKakeRtRanges.First().Column).First().index + 100;

            // These two lists stay parallel, one view row and its detail for that key at each
            // position.
            var selectedData = new List<VmShitaMitsumoriMeisaiView>();
            var selectedUdtData = new List<UdtIOMeisaiDetail>();

            // 選択範囲から複数選択範囲を加味したリストを取得
            foreach (var sateiKakeRtRange in sateiKakeRtRanges)
            {
                // Full-column selections become an explicit range over every row, so the code
                // below can always enumerate rows by number.
                CellRange searchRange;
                if (sateiKakeRtRange.RangeType == CellRangeType.FullColumn)
                {
                    // Example: a full selection of column 9 on a 40-row sheet becomes rows 0 to 39
                    // of that column.
                    searchRange = new CellRange(0, sateiKakeRtRange.Column, this.shitaSpread.RowCount, sateiKakeRtRange.ColumnCount);
                }
                else
                {
                    searchRange = sateiKakeRtRange;
                }
                // Yields RowCount consecutive row indices from Row, for example 3 and 4 for a
                // range starting at row 3 with two rows.
                var indexList = Enumerable.Range(searchRange.Row, searchRange.RowCount);
                var data = indexList.Select(item => ShitaMitControl.GetShitaMitsumoriMeisaiView(item)).ToArray();
                selectedData.AddRange(data);
                // The key taken from the first range is used for every range, including ranges on
                // other rate columns.
                var udtData = data.Select(item => item.GyoshaDetail[gyoshaMotoTeiKbn]).ToArray();
                selectedUdtData.AddRange(udtData);
            }

            //状態を判定する
            var firstDetail = selectedUdtData.First();
            // Rows with a null MEISAI_NO are left out of the comparison, but the reference code
            // still comes from the first collected detail, whatever its MEISAI_NO.
            var sameCondition = selectedUdtData.Where(x => x.MEISAI_NO != null).All(x => x.SATEI_TN_HASU_CHOSEI_CD == firstDetail.SATEI_TN_HASU_CHOSEI_CD);

            // When all compared codes agree, the code is split into a rounding kind and a digit
            // count for the dialog.
            if (sameCondition)
            {
                int? targetMarumeKbn = null;
                int? targetDigit = null;

                TransHasuCodeToKbn(firstDetail.SATEI_TN_HASU_CHOSEI_CD, ref targetMarumeKbn, ref targetDigit);

                // The current and original values are set equal here, so CloseHasuChosei sees a
                // change only if the user edits them.
                targetData.TN_digit = targetDigit;
                targetData.TN_digit_moto = targetDigit;
                targetData.TN_marumeKbn = targetMarumeKbn;
                targetData.TN_marumeKbn_moto = targetMarumeKbn;
            }
            else
            {
                // Mixed codes leave every field empty, and CloseHasuChosei treats an empty digit
                // or kind as no change.
                targetData.TN_digit = null;
                targetData.TN_digit_moto = null;
                targetData.TN_marumeKbn = null;
                targetData.TN_marumeKbn_moto = null;
            }

            // Snapshots each selected detail's number and unit-price rounding code, replacing
            // whatever orijinalHasu held before.
            var orijinalHasuWork = new List<ORIJINAL_HASU_DATA>();
            foreach (var data in selectedUdtData)
            {
                var work = new ORIJINAL_HASU_DATA { MeisaiNo = data.MEISAI_NO, TnHasuChoseiCD = data.SATEI_TN_HASU_CHOSEI_CD };
                orijinalHasuWork.Add(work);
            }
            orijinalHasu = orijinalHasuWork;

            //リビジョン比較元枝番
            targetData.UchiwakeNo = selectedData.First().HikakuMotoInf.UCHIWAKE_NO;

            //明細Noリスト
            targetData.MeisaiNoList = selectedData.Select(item => item.KanriNo).ToList();

            // Records the key so later processing addresses the same rate group that was read
            // here.
            targetData.GyoshaMotoTeiKbn = gyoshaMotoTeiKbn;
        }

        /// <summary>
        /// 端数処理クローズ時
        /// </summary>
        /// <param name="targetData">端数処理ビューモデル</param>
        private void CloseHasuChosei(VmHasuChosei targetData)
        {
            // A null view model means the dialog was cancelled, so nothing is written.
            if (targetData == null) { return;} // キャンセルボタン押下時

            // Index 1 picks the detail entry that this method reads and writes in UchiwakeDetail
            // and MeisaiDetail.
            const int HASU_CHOSEI_INDEX = 1;
            int kaisu = HASU_CHOSEI_INDEX;

            //端数処理コード取得
            string strTN_HasuchoseiCode = null;
            // Turns the chosen rounding kind and digit back into a code, and the code is written
            // to rows only if it is not null.
            this.TransKbnToHasuCode(
                targetData.TN_marumeKbn,
                targetData.TN_digit,
                ref strTN_HasuchoseiCode
                );

            // Only the breakdown and detail kinds are handled, and any other DataKbn leaves the
            // rows unchanged.
            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    {
                        // With no breakdown rows loaded there is nothing to apply.
                        if (this.UchiwakeView.Count == 0)
                        {
                            return;
                        }

                        //カンバン明細選択行リストがnull = 「選択行の再現性無」
                        if (targetData.UchiwakeNoList == null)
                        {
                            // Without a list of target numbers, the rows to change cannot be found
                            // again, so nothing is written.
                            return;
                        }

                        //探査変更処理対象があるかどうか
                        if (!underLevelTankaRtHasuChoseiChangeFlg && !underLevelHasuChoseiChangeFlg && this.spread.EditElement == null)
                        {
                            //端数の変更があるかどうか
                            var changeFlg =
                                ((targetData.TN_digit != targetData.TN_digit_moto || targetData.TN_marumeKbn != targetData.TN_marumeKbn_moto)
                                && (targetData.TN_digit != null && targetData.TN_marumeKbn != null))
                                || ((targetData.SU_digit != targetData.SU_digit_moto || targetData.SU_marumeKbn != targetData.SU_marumeKbn_moto)
                                && (targetData.SU_digit != null && targetData.SU_marumeKbn != null));
                            // Example: a digit changed from 2 to 1 with a rounding kind set counts
                            // as a change, while an emptied digit does not, whatever its original
                            // value.
                            if (changeFlg)
                            {
                                // The target breakdown ranges go in the first argument below; the
                                // detail case passes its ranges in the second.
                                var tekiyoRangeCollection = getHasuWindowTargetUchiwakeNo();
                                E010_010_InputMitsumori.SURYO_TANKA_KBN? suryoTanKaKbn = null;
                                // A null SuryoFlg is treated as unit price here.
                                if (targetData.SuryoFlg != null && targetData.SuryoFlg == true)
                                {
                                    suryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                                }
                                else
                                {
                                    suryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                                }

                                var isChange = JudgeTnRtHasuChoseiIkatsuChangeFlg(tekiyoRangeCollection, null, false, suryoTanKaKbn, false);
                                // A true result in quantity mode hands the work to Win instead of
                                // editing rows directly, while unit-price mode only records its
                                // kind and goes on to the row loop.
                                if (isChange != null && isChange == true)
                                {
                                    if (targetData.SuryoFlg != null && targetData.SuryoFlg == true)
                                    {
                                        //数量・金額探査依頼
                                        this.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                                        // The rounding digit and kind are sent only as a pair; if
                                        // either is empty, both are sent as null and only the rate
                                        // is passed.
                                        var marumeChangeFlg = targetData.SU_digit != null && targetData.SU_marumeKbn != null;
                                        // Builds one parameter per breakdown number, each carrying
                                        // the same rate and rounding values.
                                        this.Win.SuryoRendoPrm = targetData.UchiwakeNoList.Select(item => new UdtChangeWarikakePrm
                                        {
                                            UCHIWAKE_NO = item,
                                            FRM_KAKE_RT = targetData.SU_KakeRt,
                                            MARUME_SHOSU_KETA_KBN = marumeChangeFlg ? targetData.SU_digit : null,
                                            MARUME_KBN = marumeChangeFlg ? targetData.SU_marumeKbn : null
                                        }).ToArray();
                                        // Rows are not edited here in quantity mode; the request
                                        // stored on Win carries the change.
                                        return;
                                    }
                                    else
                                    {
                                        //単価
                                        this.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                                    }
                                }
                                else if (isChange != null && isChange == false)
                                {
                                    // A false result ends without writing anything, while a null
                                    // result goes on to the row loop.
                                    return;
                                }
                            }
                        }

                        // Each number is looked up in the main spread, and the loop stops at the
                        // first one not found, so earlier rows keep the values already written.
                        foreach (var row in targetData.UchiwakeNoList)
                        {
                            bool allCheck = false;
                            VmUchiwakeView target = this.DataControl.GetMainViewByKanriNo(this.spread, row, allCheck) as VmUchiwakeView;
                            if (target == null) { return; }

                            // A null SuryoFlg is not equal to false, so it takes the quantity
                            // branch.
                            if (targetData.SuryoFlg == false)
                            {
                                //端数処理を変更する対象データを取得する
                                if (targetData.Mode == VmHasuChosei.MODE.KAKE_RT)
                                {
                                    if (targetData.TN_KakeRt != null)
                                    {
                                        // The rate is written only in rate mode and only when the
                                        // dialog supplied one.
                                        target.UchiwakeDetail[kaisu].UCHIWAKE_TN_RT = targetData.TN_KakeRt;
                                    }
                                }

                                // The code from the conversion is written only when it is not
                                // null.
                                if (strTN_HasuchoseiCode != null)
                                {
                                    target.UchiwakeKihon.UCHIWAKE_TN_HASU_CHOSEI_CD = strTN_HasuchoseiCode;
                                }
                            }
                            else
                            {
                                //数量、単価、金額の設定
                                if (targetData.Mode == VmHasuChosei.MODE.KAKE_RT)
                                {
                                    if (targetData.SU_KakeRt != null)
                                    {
                                        target.UchiwakeDetail[kaisu].UCHIWAKE_SU_RT = targetData.SU_KakeRt;
                                    }
                                }

                                // The quantity digit and rounding kind are written one at a time,
                                // so a field left empty keeps the row's existing value.
                                if (targetData.SU_digit != null)
                                {
                                    target.UchiwakeKihon.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = targetData.SU_digit;
                                }
                                if (targetData.SU_marumeKbn != null)
                                {
                                    target.UchiwakeKihon.UCHIWAKE_SU_MARUME_KBN = targetData.SU_marumeKbn;
                                }
                            }
                        }
                        break;
                    }

                // Follows the same steps as the breakdown case, applied to detail rows by their
                // detail numbers.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        if (this.MeisaiView.Count == 0)
                        {
                            return;
                        }

                        //カンバン明細選択行リストがnull = 「選択行の再現性無」
                        if (targetData.MeisaiNoList == null)
                        {
                            return;
                        }

                        //探査変更処理対象があるかどうか
                        if (!underLevelTankaRtHasuChoseiChangeFlg && !underLevelHasuChoseiChangeFlg && this.spread.EditElement == null)
                        {
                            //端数の変更があるかどうか
                            var changeFlg =
                                ((targetData.TN_digit != targetData.TN_digit_moto || targetData.TN_marumeKbn != targetData.TN_marumeKbn_moto)
                                && (targetData.TN_digit != null && targetData.TN_marumeKbn != null))
                                || ((targetData.SU_digit != targetData.SU_digit_moto || targetData.SU_marumeKbn != targetData.SU_marumeKbn_moto)
                                && (targetData.SU_digit != null && targetData.SU_marumeKbn != null));
                            if (changeFlg)
                            {
                                // The detail ranges go in the second argument of the check below,
                                // with the first left null.
                                var tekiyoRangeCollection = getHasuWindowTargetMeisaiNo();
                                E010_010_InputMitsumori.SURYO_TANKA_KBN? suryoTanKaKbn = null;
                                if (targetData.SuryoFlg != null && targetData.SuryoFlg == true)
                                {
                                    suryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                                }
                                else
                                {
                                    suryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                                }

                                // The result is read in the same way as in the breakdown case:
                                // true may send a quantity request, false ends the method, and
                                // null goes on to the row loop.
                                var isChange = JudgeTnRtHasuChoseiIkatsuChangeFlg(null, tekiyoRangeCollection, false, suryoTanKaKbn, false);
                                if (isChange != null && isChange == true)
                                {
                                    if (targetData.SuryoFlg != null && targetData.SuryoFlg == true)
                                    {
                                        //数量・金額探査依頼
                                        this.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.SURYO;
                                        var marumeChangeFlg = targetData.SU_digit != null && targetData.SU_marumeKbn != null;
                                        // One parameter per detail number, keyed by MEISAI_NO
                                        // instead of UCHIWAKE_NO.
                                        this.Win.SuryoRendoPrm = targetData.MeisaiNoList.Select(item => new UdtChangeWarikakePrm
                                        {
                                            MEISAI_NO = item,
                                            FRM_KAKE_RT = targetData.SU_KakeRt,
                                            MARUME_SHOSU_KETA_KBN = marumeChangeFlg ? targetData.SU_digit : null,
                                            MARUME_KBN = marumeChangeFlg ? targetData.SU_marumeKbn : null
                                        }).ToArray();
                                        return;
                                    }
                                    else
                                    {
                                        //単価
                                        this.Win.SuryoTanKaKbn = E010_010_InputMitsumori.SURYO_TANKA_KBN.TANKA;
                                    }
                                }
                                else if (isChange != null && isChange == false)
                                {
                                    return;
                                }
                            }
                        }

                        // As in the breakdown case, a number that cannot be found ends the method
                        // partway through the list.
                        foreach (var row in targetData.MeisaiNoList)
                        {
                            bool allCheck = false;
                            VmMeisaiView target = this.DataControl.GetMainViewByKanriNo(this.spread, row, allCheck) as VmMeisaiView;
                            if (target == null) { return; }

                            if (targetData.SuryoFlg == false)
                            {
                                //端数処理を変更する対象データを取得する
                                if (targetData.Mode == VmHasuChosei.MODE.KAKE_RT)
                                {
                                    if (targetData.TN_KakeRt != null)
                                    {
                                        target.MeisaiDetail[kaisu].TNKA_KAKE_RT = targetData.TN_KakeRt;
                                    }
                                }

                                if (strTN_HasuchoseiCode != null)
                                {
                                    target.MeisaiKihon.HASU_CHOSEI_CD = strTN_HasuchoseiCode;
                                    // The display name is looked up from the property's rounding
                                    // list using the same code, so the name shown matches the code
                                    // written above.
                                    target.MeisaiKihon.HASU_CHOSEI_NM = this.BukenInitData.HasuKbnList.Where(item => item.HASU_CHOSEI_CD == strTN_HasuchoseiCode).FirstOrDefault().HASU_CHOSEI_NM;
                                }
                            }
                            else
                            {
                                //数量、単価、金額の設定
                                if (targetData.Mode == VmHasuChosei.MODE.KAKE_RT)
                                {
                                    if (targetData.SU_KakeRt != null)
                                    {
                                        // In quantity mode the rate goes to the quantity rate
                                        // field of detail entry 1, not to the unit-price rate.
                                        target.MeisaiDetail[kaisu].MEISAI_SU_RT = targetData.SU_KakeRt;
                                    }
                                }

                                // Each quantity setting is written only when the dialog supplied
                                // it.
                                if (targetData.SU_digit != null)
                                {
                                    target.MeisaiKihon.MEISAI_SU_MARUME_SHOSU_KETA_KBN = targetData.SU_digit;
                                }
                                if (targetData.SU_marumeKbn != null)
                                {
                                    target.MeisaiKihon.MEISAI_SU_MARUME_KBN = targetData.SU_marumeKbn;
                                }
                            }
                        }
                        break;
                    }
            }
            targetData = null;
        }
    }
}
