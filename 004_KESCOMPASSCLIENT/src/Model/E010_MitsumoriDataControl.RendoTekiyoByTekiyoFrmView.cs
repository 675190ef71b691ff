/*
 * Copies summary text from one detail kind of an uchiwake or meisai row to that row's other detail
 * kinds, with parallel code for the two kinds of data. The public entry methods find the parent
 * view row by number, take the source detail for the given MOTO_TEI_KBN, and pick a copy method by
 * ViewType. The copy methods choose the target details, drop their old summary entries from
 * UchiwakeTekiyoList or MeisaiTekiyoList, and copy text and order from the source summary in every
 * view row. Changed summaries are recorded in tekEventCancelList, and only rows up to JUZOKU_GYOSU
 * are added back to the data list.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        #region 摘要
        public void RendoUchiwakeTekiyo(UdtIOUchiwakeTekiyo udtTekiyo)
        {
            var spread = Panel.Spread;
            // The confirmed number is used when present; otherwise the provisional KARI number
            // locates the row.
            var parentKey = udtTekiyo.UCHIWAKE_NO != null ? udtTekiyo.UCHIWAKE_NO : udtTekiyo.KARI_UCHIWAKE_NO;
            var parent = this.GetMainViewByKanriNo(spread, parentKey, true) as VmUchiwakeView;

            // With no matching parent view, nothing is copied.
            if (parent == null) return;

            // MOTO_TEI_KBN must hold a value, since Value on an empty nullable throws
            // InvalidOperationException.
            var motokubun = udtTekiyo.MOTO_TEI_KBN.Value;
            var srcDetail = parent.UchiwakeDetail[motokubun];

            // ViewType 1 uses the summary-frame copy, 2 and 3 share the multi-frame copy, and any
            // other value does nothing.
            switch (this.ViewModel.ViewType)
            {
                case 1:
                    RendoUchiwakeTekiyoByTekiyoFrmView(srcDetail);
                    break;
                case 2:
                case 3:
                    RendoUchiwakeTekiyoByMultiFrmView(srcDetail);
                    break;
                default:
                    break;
            }

        }

        public void RendoMeisaiTekiyo(UdtIOMeisaiTekiyo udtTekiyo)
        {
            var spread = Panel.Spread;
            // Same lookup as the uchiwake case, keyed by MEISAI_NO or else KARI_MEISAI_NO.
            var parentKey = udtTekiyo.MEISAI_NO != null ? udtTekiyo.MEISAI_NO : udtTekiyo.KARI_MEISAI_NO;
            var parent = this.GetMainViewByKanriNo(spread, parentKey, true) as VmMeisaiView;

            if (parent == null) return;

            var motokubun = udtTekiyo.MOTO_TEI_KBN.Value;
            var srcDetail = parent.MeisaiDetail[motokubun];

            switch (this.ViewModel.ViewType)
            {
                case 1:
                    RendoMeisaiTekiyoByTekiyoFrmView(srcDetail);
                    break;
                case 2:
                case 3:
                    RendoMeisaiTekiyoByMultiFrmView(srcDetail);
                    break;
                default:
                    break;
            }

        }

        public void RendoUchiwakeTekiyoByTekiyoFrmView(UdtIOUchiwakeDetail srcDetail)
        {
            IEnumerable<UdtIOUchiwakeDetail> targetDetails = new List<UdtIOUchiwakeDetail>();
            // Both the confirmed and provisional numbers must match, and kinds 90 to 93 are never
            // targets.
            var AllDetail = this.UchiwakeData.UchiwakeDetailList
                .Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO
                    && !(new[] { 90, 91, 92, 93 }).Contains(A.MOTO_TEI_KBN.Value)).ToArray();

            // If no detail names a source kind, every detail is a target. Otherwise only details
            // whose source kind equals this detail's kind are targets. For example, with kinds 1,
            // 2 and 3, where 2 and 3 name source 1, copying from 1 targets 2 and 3. If no detail
            // matches, or AllDetail is empty, targetDetails stays empty and nothing changes.
            if (AllDetail.Where(A => !A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN.HasValue).Count() == AllDetail.Count())
            {
                targetDetails = AllDetail;
            }
            else
            {
                var details = AllDetail.Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
                if (details.Count() > 0)
                    targetDetails = details;
            }

            //親行取得
            var spread = Panel.Spread;
            var parentKey = srcDetail.UCHIWAKE_NO != null ? srcDetail.UCHIWAKE_NO : srcDetail.KARI_UCHIWAKE_NO;
            var targetViews = this.GetUViewListByKanriNo(spread, parentKey);

            var propName = "TEKIYO_NM";
            var tekiyokbn = srcDetail.MOTO_TEI_KBN.Value;
            UdtIOUchiwakeTekiyo srcTekiyo = null;
            UdtIOUchiwakeTekiyo destTekiyo = null;

            foreach (var dstDetail in targetDetails)
            {
                // The source detail is skipped, so only other kinds are overwritten.
                if (dstDetail.MOTO_TEI_KBN != tekiyokbn)
                {
                    // ToArray fixes the matches before removal, because removing from the list
                    // while Where still enumerates it would throw. Clearing these entries means
                    // only the freshly copied rows below represent this kind.
                    var removeTargets = this.UchiwakeData.UchiwakeTekiyoList.Where(
                        A => A.UCHIWAKE_NO == dstDetail.UCHIWAKE_NO
                    && A.KARI_UCHIWAKE_NO == dstDetail.KARI_UCHIWAKE_NO
                    && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToArray();

                    foreach (var item in removeTargets)
                        this.UchiwakeData.UchiwakeTekiyoList.Remove(item);


                    VmUchiwakeView gyo = null;
                    int dstTekiyoKbn = dstDetail.MOTO_TEI_KBN.Value;

                    // Each view row holds one summary per kind, and i is that row's position,
                    // which is compared against JUZOKU_GYOSU below.
                    for (int i = 0; i < targetViews.Count(); i++)
                    {
                        gyo = targetViews.ElementAt(i);

                        destTekiyo = gyo.UchiwakeTekiyo[dstTekiyoKbn];
                        srcTekiyo = gyo.UchiwakeTekiyo[tekiyokbn];

                        // A destination is recorded with the property name only when its text
                        // actually changes, and the record is made before the assignment.
                        if (destTekiyo.TEKIYO_NM != srcTekiyo.TEKIYO_NM)
                        {
                            var eventargs = new KeyValuePair<string, object>
                                (propName, destTekiyo);
                            this.tekEventCancelList.Add(eventargs);
                        }

                        destTekiyo.TEKIYO_NM = srcTekiyo.TEKIYO_NM;
                        destTekiyo.DISP_NO = srcTekiyo.DISP_NO;
                        // Every copied row is first marked "I". Rows beyond the line count are
                        // switched to "N" below.
                        destTekiyo.UPDATE_CD = "I";

                        // The bound is inclusive. With JUZOKU_GYOSU 2 and five view rows, rows 0
                        // to 2 are added to the list as "I", while rows 3 and 4 become "N" and
                        // stay out of the list.
                        if (i <= srcDetail.JUZOKU_GYOSU)
                        {
                            this.UchiwakeData.UchiwakeTekiyoList.Add(destTekiyo);
                        }
                        else
                        {
                            destTekiyo.UPDATE_CD = "N";
                        }
                    }

                    // The target detail takes the source's line count and start kind, so its row
                    // count matches the summaries just added.
                    dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                    dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                }

            }
        }

        /// <summary>
        /// Mirrors the uchiwake version over MeisaiDetailList and MeisaiTekiyoList, using the same
        /// kind filter, target choice, and inclusive JUZOKU_GYOSU bound.
        /// </summary>
        public void RendoMeisaiTekiyoByTekiyoFrmView(UdtIOMeisaiDetail srcDetail)
        {
            IEnumerable<UdtIOMeisaiDetail> targetDetails = new List<UdtIOMeisaiDetail>();
            var AllDetail = this.MeisaiData.MeisaiDetailList
                .Where(A => A.MEISAI_NO == srcDetail.MEISAI_NO && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO
                    && !(new[] { 90, 91, 92, 93 }).Contains(A.MOTO_TEI_KBN.Value)).ToArray();

            // Empty source kinds on every detail make all details targets. Otherwise only details
            // pointing at this kind are targets, and none matching means no copy.
            if (AllDetail.Where(A => !A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN.HasValue).Count() == AllDetail.Count())
            {
                targetDetails = AllDetail;
            }
            else
            {
                var details = AllDetail.Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
                if (details.Count() > 0)
                    targetDetails = details;
            }

            //親行取得
            var spread = Panel.Spread;
            var parentKey = srcDetail.MEISAI_NO != null ? srcDetail.MEISAI_NO : srcDetail.KARI_MEISAI_NO;
            var targetViews = this.GetMViewListByKanriNo(spread, parentKey);

            var propName = "TEKIYO_NM";
            var tekiyokbn = srcDetail.MOTO_TEI_KBN.Value;
            UdtIOMeisaiTekiyo srcTekiyo = null;
            UdtIOMeisaiTekiyo destTekiyo = null;

            foreach (var dstDetail in targetDetails)
            {
                if (dstDetail.MOTO_TEI_KBN != tekiyokbn)
                {
                    // The matches are materialized before removal so the list is not modified
                    // during enumeration.
                    var removeTargets = this.MeisaiData.MeisaiTekiyoList.Where(
                        A => A.MEISAI_NO == dstDetail.MEISAI_NO
                    && A.KARI_MEISAI_NO == dstDetail.KARI_MEISAI_NO
                    && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToArray();

                    foreach (var item in removeTargets)
                        this.MeisaiData.MeisaiTekiyoList.Remove(item);


                    VmMeisaiView gyo = null;
                    int dstTekiyoKbn = dstDetail.MOTO_TEI_KBN.Value;

                    for (int i = 0; i < targetViews.Count(); i++)
                    {
                        gyo = targetViews.ElementAt(i);

                        destTekiyo = gyo.MeisaiTekiyo[dstTekiyoKbn];
                        srcTekiyo = gyo.MeisaiTekiyo[tekiyokbn];

                        // Only a changed text is recorded, keyed by the "TEKIYO_NM" property name.
                        if (destTekiyo.TEKIYO_NM != srcTekiyo.TEKIYO_NM)
                        {
                            var eventargs = new KeyValuePair<string, object>
                                (propName, destTekiyo);
                            this.tekEventCancelList.Add(eventargs);

                        }

                        destTekiyo.TEKIYO_NM = srcTekiyo.TEKIYO_NM;
                        destTekiyo.DISP_NO = srcTekiyo.DISP_NO;
                        destTekiyo.UPDATE_CD = "I";

                        // Row positions 0 through JUZOKU_GYOSU rejoin the data list, and later
                        // rows are marked "N" without being added.
                        if (i <= srcDetail.JUZOKU_GYOSU)
                        {
                            this.MeisaiData.MeisaiTekiyoList.Add(destTekiyo);
                        }
                        else
                        {
                            destTekiyo.UPDATE_CD = "N";

                        }

                    }

                    dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                    dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                }
            }
        }

        #endregion
    }
}
