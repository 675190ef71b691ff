/*
 * Picks the layout builder for detail views from the view model's layout type and streams the
 * views for each parent detail. CreateMeisaiView_First walks the parents and their data side by
 * side. CreateMeisaiViewSplitByTwoRec_ForBigData builds two-record views for the details whose
 * display numbers fall in a range. getTekiyoColumnPattern gives the visible summary columns of the
 * current pattern to the summary and multi-frame builders.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（明細の入力形式・親明細と2行表示の作成）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細の入力形式 (ViewModel.ViewType の値。E010_MitsumoriCommon.VIEW_TYPE と同じ番号)
        /// </summary>
        public enum E000_MitsumoriInputType : int
        {
            /// <summary>基本（単独表欄付）</summary>
            KIHON = (int)E010_MitsumoriCommon.VIEW_TYPE.SINGLE,
            /// <summary>摘要行付</summary>
            TEKIYO = (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO,
            /// <summary>複数枠（従来）</summary>
            MULTI_FRM = (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI,
            /// <summary>複数枠（取扱）</summary>
            MULTI_FRM_TORIATSUKAI = 4,
        }

        /// <summary>
        /// 親明細そのものの明細表示を、現在の表示形式で作成します（大量データ用）。
        /// oyaMeisaiArray と wsDataList は同じ位置どうしが対になります。
        /// </summary>
        /// <param name="oyaMeisaiArray">親明細</param>
        /// <param name="wsDataList">親明細ごとの見積データ</param>
        public IEnumerable<VmMeisaiView> CreateMeisaiView_First(UdtIOMeisaiInf[] oyaMeisaiArray, List<WsMeisaiData> wsDataList)
        {
            // Both collections are read with the same index, so wsDataList needs at least as many
            // entries as oyaMeisaiArray or the indexer throws. This is an iterator: nothing runs
            // until the result is enumerated, and ViewType is read at that time, once per parent.
            for (int i = 0; i < oyaMeisaiArray.Length; i++)
            {
                UdtIOMeisaiInf kihon = oyaMeisaiArray[i];
                WsMeisaiData ws = wsDataList[i];
                switch (ViewModel.ViewType)
                {
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.TEKIYO:
                        // The column pattern is built again for every parent, so a pattern change
                        // during enumeration shows up from the next parent on.
                        foreach (var view in CreateMeisaiViewByTekiyo_ForBigData(kihon, getTekiyoColumnPattern(), ws)) yield return view;
                        break;
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.MULTI:
                    // Value 4 has no VIEW_TYPE member and uses the multi-frame builder.
                    case (int)E000_MitsumoriInputType.MULTI_FRM_TORIATSUKAI:
                        foreach (var view in CreateMeisaiViewByMulti_ForBigData(kihon, getTekiyoColumnPattern(), ws)) yield return view;
                        break;
                    case (int)E010_MitsumoriCommon.VIEW_TYPE.TWO_RECORD:
                        foreach (var view in CreateMeisaiViewByTwoRec_ForBigData(kihon, ws)) yield return view;
                        break;
                    // SINGLE and any unknown layout value give exactly one view per parent.
                    default:
                        yield return CreateMeisaiViewBySingle_ForBigData(kihon, ws);
                        break;
                }
            }
        }

        /// <summary>
        /// 参照見積区分別の明細表示を分割(摘要毎に2行、大量データ用)
        /// </summary>
        public IEnumerable<VmMeisaiView> CreateMeisaiViewSplitByTwoRec_ForBigData(UdtIOMeisaiInf oyaMeisai, int minDispNo, int maxDispNo, WsMeisaiData wsData)
        {
            // The list is copied once before filtering, so changes to MeisaiList while views are
            // built do not affect this walk.
            IEnumerable<UdtIOMeisaiInf> udtInfEnum = this.MeisaiData.MeisaiList.ToArray();
            foreach (UdtIOMeisaiInf kihon in this.getMeisaiInfListByDispNo_ForBigData(oyaMeisai, minDispNo, maxDispNo, udtInfEnum))
            {
                foreach (var view in CreateMeisaiViewByTwoRec_ForBigData(kihon, wsData)) yield return view;
            }
        }

        /// <summary>
        /// 現在のパターンで表示する摘要列（COL_3_ID 別）。CreateMeisaiViewSplitByTekiyo と同じ条件です。
        /// </summary>
        private Dictionary<int?, UdtIOColumnPatternDetail> getTekiyoColumnPattern()
        {
            // Only rows whose COL_HIDDEN_FLG is exactly false are kept. The result is keyed by
            // COL_3_ID, so two visible rows with the same COL_3_ID in one pattern make
            // ToDictionary throw.
            return Panel.ColumnPatternDetail
                        .Where(A => A.COLUMN_PATTERN_NO == PatternNo && A.COL_1_ID == "UdtIOMeisaiTekiyo" && A.COL_2_ID == "TEKIYO_NM" && A.COL_HIDDEN_FLG is false)
                        .ToDictionary(A => A.COL_3_ID, A => A);
        }
    }
}
