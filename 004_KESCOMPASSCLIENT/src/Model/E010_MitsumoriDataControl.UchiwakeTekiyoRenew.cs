/*
 * Re-sequences the sub-remark rows under one main detail row of UchiwakeView after a remark's
 * status changes or a remark is copied. Both methods take the passed remark's MOTO_TEI_KBN as a
 * key and find the first "M" row that holds that key and the edaban from GetMainRowEdaban. They
 * then collect, in view order, the "T" rows whose remark has OYA_MOTO_TEI_KBN greater than
 * MOTO_TEI_KBN. Each collected remark gets a DISP_NO from 1 upward, any marked "N" is cleared and
 * appended to MitsumoriCalc.UchiwakeCalc.UchiwakeTekiyoList, and the main row's JUZOKU_GYOSU
 * becomes the list size. The copy path also resets TEKIYO_KAISHI_KBN from where the header "T" row
 * (OYA equal to MOTO) sits relative to the main row.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using System.Linq;
    using Infragistics.Calculations.Engine;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
    using KCL = BRATEFEN;

    /// <summary>
    /// 見積画面データコントロールモデル
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 工程摘要の更新(摘要ステータス変更時)
        /// </summary>
        public void RenewUchiwakeTekiyoByTekiyo(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            // パラメータ設定
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;//元丁区分
            // MOTO_TEI_KBN.Value above throws if the remark has no value. The edaban is compared
            // with KanriRowEdaban, and First() in the queries below throws
            // InvalidOperationException when no main row or header remark row matches, so the view
            // must already contain both.
            int? edaban = this.GetMainRowEdaban();//明細行枝番

            // 更新元明細行
            var rowMain = UchiwakeView
                .Select((row, index) => new { row, index })
                .Where(x => (x.row.KanriRowType == "M") && (((x.row.UchiwakeDetail.ContainsKey(mototeiKbn)) && (x.row.KanriRowEdaban == edaban))))
                .Select(x => new { Idx = x.index, Detail = x.row.UchiwakeDetail[mototeiKbn] })
                .First();

            // 更新元工程摘要行
            int idxTek = UchiwakeView
                .Select((row, index) => new { row, index })
                .Where(x => (x.row.KanriRowType == "T") && ((x.row.UchiwakeTekiyo.ContainsKey(mototeiKbn)) && ((x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN == mototeiKbn) && (x.row.UchiwakeTekiyo[mototeiKbn].OYA_MOTO_TEI_KBN == x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN))))//K3.4.1対応
                .Select(x => x.index)
                .First();//有る

            // 工程摘要リスト取得
            var tekiyoList =
                UchiwakeView
                .Select((row, index) => new { row, index })
                .Where(x => (x.row.KanriRowType == "T") && ((x.row.UchiwakeTekiyo.ContainsKey(mototeiKbn)) && ((x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN == mototeiKbn) && (x.row.UchiwakeTekiyo[mototeiKbn].OYA_MOTO_TEI_KBN > x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN))))//K3.4.1対応
                .OrderBy(x => x.index)
                .Select(x => x.row.UchiwakeTekiyo[mototeiKbn])
                .ToList();

            // 工程摘要のソート
            UdtIOUchiwakeTekiyo curTekiyo = null;
            // tekiyoList was ordered by view index, so numbering follows screen order: remarks at
            // indexes 9, 4 and 7 are visited as 4, 7, 9 and receive DISP_NO 1, 2 and 3.
            for (var idx = 0; idx < tekiyoList.Count(); idx++)
            {
                curTekiyo = tekiyoList.ElementAt(idx);

                // 更新対象の場合            
                if (curTekiyo.UPDATE_CD == "N")
                {
                    // Clearing the code before the add means a repeated call finds no "N" and does
                    // not append the same remark to the calculation list twice.
                    curTekiyo.UPDATE_CD = string.Empty;
                    // The remark object itself is added, so the DISP_NO set below is also seen
                    // through the calculation list.
                    this.MitsumoriCalc.UchiwakeCalc.UchiwakeTekiyoList.Add(curTekiyo);
                }
                // Every collected remark is renumbered, whether or not it was marked "N"; with an
                // empty list nothing is renumbered and JUZOKU_GYOSU is set to 0.
                curTekiyo.DISP_NO = idx + 1;
            }

            // 工程摘要行数更新
            rowMain.Detail.JUZOKU_GYOSU = tekiyoList.Count();
        }

        /// <summary>
        /// 工程摘要の更新(複写時)
        /// </summary>
        public void RenewUchiwakeTekiyoByMulti(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            // パラメータ設定
            int mototeiKbn = udtTekiyo.MOTO_TEI_KBN.Value;//元丁区分
            // Same main-row and header-row lookup as the status-change method; First() throws when
            // either row is missing.
            int? edaban = this.GetMainRowEdaban();//枝番

            // 更新元明細行
            var rowMain = UchiwakeView
                .Select((row, index) => new { row, index })
                .Where(x => (x.row.KanriRowType == "M") && (((x.row.UchiwakeDetail.ContainsKey(mototeiKbn)) && (x.row.KanriRowEdaban == edaban))))
                .Select(x => new { Idx = x.index, Detail = x.row.UchiwakeDetail[mototeiKbn] })
                .First();

            // 更新先工程摘要行
            int idxTek = UchiwakeView
                .Select((row, index) => new { row, index })
                .Where(x => ((x.row.KanriRowType == "T") && ((x.row.UchiwakeTekiyo.ContainsKey(mototeiKbn)) && ((x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN == mototeiKbn) && (x.row.UchiwakeTekiyo[mototeiKbn].OYA_MOTO_TEI_KBN == x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN)))))//K3.4.1対応
                .Select(x => x.index)
                .First();
            // 更新先工程摘要行の調整行
            int idxChosei = this.getChoseiByTekiyoKaishiKbn(rowMain.Detail);

            // 工程摘要リスト取得
            List<UdtIOUchiwakeTekiyo> tekiyoList = null;
            // The sub-remark query is the same in both branches, and only the start setting
            // differs. If the header row is above the main row, TEKIYO_KAISHI_KBN is set to 1. If
            // the indexes are equal, it becomes 0 unless it is already 1 and UchiwakeData still
            // holds a sub-remark for this MOTO_TEI_KBN. If the header row is below, the setting is
            // left unchanged.
            if (idxTek <= rowMain.Idx)
            {
                // 明細行の上にある場合
                tekiyoList =
                    UchiwakeView
                    .Select((row, index) => new { row, index })
                    .Where(x => ((x.row.KanriRowType == "T") && ((x.row.UchiwakeTekiyo.ContainsKey(mototeiKbn)) && ((x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN == mototeiKbn) && (x.row.UchiwakeTekiyo[mototeiKbn].OYA_MOTO_TEI_KBN > x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN)))))//K3.4.1対応
                    .OrderBy(x => x.index)
                    .Select(x => x.row.UchiwakeTekiyo[mototeiKbn])
                    .ToList();
                // 明細行の下にある場合
                if (idxTek < rowMain.Idx)
                {
                    // 工程摘要の開始区分を「元工程の上」に変更
                    rowMain.Detail.TEKIYO_KAISHI_KBN = 1;
                }
                else
                {
                    // 工程摘要件数 1以上
                    int countTekiyo = UchiwakeData.UchiwakeTekiyoList.Where(x => ((x.MOTO_TEI_KBN == rowMain.Detail.MOTO_TEI_KBN) && ((x.OYA_MOTO_TEI_KBN > x.MOTO_TEI_KBN)))).Count();//K3.4.1対応
                    // 設定元摘要がある場合 ON,OFF以外
                    if ((rowMain.Detail.TEKIYO_KAISHI_KBN == 1)
                        && (countTekiyo == 0))
                    {
                        // 工程の摘要を「工程先頭」に変更
                        rowMain.Detail.TEKIYO_KAISHI_KBN = 0;
                    }
                    else if (rowMain.Detail.TEKIYO_KAISHI_KBN != 1)
                    {
                        // 工程の摘要を「工程先頭」に変更
                        rowMain.Detail.TEKIYO_KAISHI_KBN = 0;
                    }
                }
            }
            else
            {
                // 他の工程摘要の下にある場合
                tekiyoList =
                    UchiwakeView
                    .Select((row, index) => new { row, index })
                    .Where(x => ((x.row.KanriRowType == "T") && ((x.row.UchiwakeTekiyo.ContainsKey(mototeiKbn)) && ((x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN == mototeiKbn) && (x.row.UchiwakeTekiyo[mototeiKbn].OYA_MOTO_TEI_KBN > x.row.UchiwakeTekiyo[mototeiKbn].MOTO_TEI_KBN)))))//K3.4.1対応
                    .OrderBy(x => x.index)
                    .Select(x => x.row.UchiwakeTekiyo[mototeiKbn])
                    .ToList();
            }

            // 工程摘要のソート
            UdtIOUchiwakeTekiyo curTekiyo = null;
            // Same renumbering as the status-change method: view order gives DISP_NO from 1, and
            // remarks marked "N" are cleared and added to the calculation list once.
            for (var idx = 0; idx < tekiyoList.Count(); idx++)
            {
                curTekiyo = tekiyoList.ElementAt(idx);

                // 更新対象の場合            
                if (curTekiyo.UPDATE_CD == "N")
                {
                    curTekiyo.UPDATE_CD = string.Empty;
                    this.MitsumoriCalc.UchiwakeCalc.UchiwakeTekiyoList.Add(curTekiyo);
                }
                curTekiyo.DISP_NO = idx + 1;
            }

            // 工程摘要行数更新
            rowMain.Detail.JUZOKU_GYOSU = tekiyoList.Count();
        }
    }
}
