/*
 * Copies a source detail's tekiyo text and its two link fields onto the other details that share
 * its number pair. One method handles uchiwake data and the other handles meisai data, with the
 * same steps in each. Each method first picks the target details and deletes their tekiyo rows
 * from the shared list. It then refills, for every grid view row returned for that number, the
 * row's tekiyo object at the target's MOTO_TEI_KBN from the source's lowest-DISP_NO tekiyo, and
 * adds that object back to the list. Changed objects are queued in tekEventCancelList under
 * "TEKIYO_NM".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Data;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Design;
using System.Collections;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using SYMETEC_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 電子見積コントロールデータ
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 依存関係を再構築(内訳)
        /// </summary>
        /// <param name="srcDetail">ソース作業明細内訳詳細</param> 
        public void RendoUchiwakeTekiyoByTekiyoFrmData(UdtIOUchiwakeDetail srcDetail)
        {
            // Stays empty when the linked search below finds nothing, so the loop then changes no
            // detail at all.
            IEnumerable<UdtIOUchiwakeDetail> DetailArray = new List<UdtIOUchiwakeDetail>();
            // Siblings match on both UCHIWAKE_NO and KARI_UCHIWAKE_NO, so a detail matches itself;
            // the loop skips it later by its MOTO_TEI_KBN.
            IEnumerable<UdtIOUchiwakeDetail> uchiwakeDetailArray = UchiwakeData.UchiwakeDetailList
            .Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO).ToArray();

            //依存関係が未設定の場合、全詳細を対象とする
            if (uchiwakeDetailArray.Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == null).Count() == uchiwakeDetailArray.Count())
            {
                // An empty sibling set also lands here, since 0 equals 0.
                DetailArray = uchiwakeDetailArray;
            }
            else
            {
                // Only details whose link kbn names the source's MOTO_TEI_KBN are kept. Example:
                // source kbn 1, siblings kbn 0 (link null) and kbn 2 (link 1) give only the kbn 2
                // detail.
                IEnumerable<UdtIOUchiwakeDetail> searchDetailArray = uchiwakeDetailArray
                    .Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
                if (searchDetailArray.Count() > 0)
                {
                    DetailArray = searchDetailArray;
                }
            }

            //GcSpread情報取得
            KSpreadGrid spread = Panel.Spread;
            // Grid rows are looked up by the real number, falling back to the temporary one when
            // the real one is null.
            long? uchiwakeNo = (srcDetail.UCHIWAKE_NO != null) ? srcDetail.UCHIWAKE_NO : srcDetail.KARI_UCHIWAKE_NO;
            IEnumerable<VmUchiwakeView> ViewArray = GetUViewListByKanriNo(spread, uchiwakeNo);

            //イベントキャンセルのキー設定
            string key = "TEKIYO_NM";
            // The target and source kbn values serve both as the compare key and as the index into
            // each view's tekiyo array.
            int srcMototei = (int)srcDetail.MOTO_TEI_KBN;
            UdtIOUchiwakeTekiyo resultTeki = null;
            UdtIOUchiwakeTekiyo uchiwakeSrc = null;
            foreach (var dstDetail in DetailArray)
            {
                if (dstDetail.MOTO_TEI_KBN != srcMototei)
                {
                    //当該項目の適用
                    var tekDataArray = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == dstDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == dstDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN).ToArray();
                    // Removing the target's old rows first means the row objects added back below
                    // do not duplicate them.
                    foreach (UdtIOUchiwakeTekiyo tekData in tekDataArray)
                    {
                        UchiwakeData.UchiwakeTekiyoList.Remove(tekData);
                    }
                    VmUchiwakeView View = null;
                    int motoTei = (int)dstDetail.MOTO_TEI_KBN;
                    for (int i = 0; i < ViewArray.Count(); i++)
                    {
                        View = ViewArray.ElementAt(i);
                        // The view's own object for the target kbn is edited in place, so the grid
                        // shows the new text without being rebuilt.
                        uchiwakeSrc = View.UchiwakeTekiyo[motoTei];
                        // The query runs again on each pass and yields null when the source has no
                        // tekiyo, because DefaultIfEmpty supplies a single null. Only the first
                        // row by DISP_NO is copied, so every view gets that same text.
                        resultTeki = UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == srcMototei).OrderBy(A => A.DISP_NO).DefaultIfEmpty().First();

                        if (resultTeki != null)
                        {
                            if (uchiwakeSrc.TEKIYO_NM != resultTeki.TEKIYO_NM)
                            {
                                // The object is queued before TEKIYO_NM is set, so the entry is
                                // already in the list when the name changes; equal names add no
                                // entry.
                                tekEventCancelList.Add(new KeyValuePair<string,object>( key,uchiwakeSrc));
                            }
                            uchiwakeSrc.TEKIYO_NM = resultTeki.TEKIYO_NM;
                            uchiwakeSrc.DISP_NO = resultTeki.DISP_NO;
                            uchiwakeSrc.UPDATE_CD = "I";
                            // The view's object goes back into the data list, marked "I", to take
                            // the place of the rows removed above.
                            UchiwakeData.UchiwakeTekiyoList.Add(uchiwakeSrc);
                        }
                        else
                        { 
                            // With no source tekiyo, the object is marked "N" and stays out of the
                            // list, so the target ends up with no tekiyo row.
                            uchiwakeSrc.UPDATE_CD = "N";
                        }
                    }

                    //紐付け情報の同期(DispNo以外)
                    dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                    // These two fields are copied even when no view was found, so the detail stays
                    // linked to the source.
                    dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                }
            }
        }


        /// <summary>
        /// 依存関係を再構築(明細)
        /// </summary>
        /// <param name="srcDetail">ソース作業明細詳細</param>
        public void RendoMeisaiTekiyoByTekiyoFrmData(UdtIOMeisaiDetail srcDetail)
        {
            // Same flow as the uchiwake method, keyed on MEISAI_NO and KARI_MEISAI_NO, with the
            // meisai lists and views.
            IEnumerable<UdtIOMeisaiDetail> DetailArray = new List<UdtIOMeisaiDetail>();
            IEnumerable<UdtIOMeisaiDetail> MeisaiDetailArray = MeisaiData.MeisaiDetailList
            .Where(A => A.MEISAI_NO == srcDetail.MEISAI_NO && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO).ToArray();

            //依存関係が未設定の場合、全詳細を対象とする
            if (MeisaiDetailArray.Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == null).Count() == MeisaiDetailArray.Count())
            {
                DetailArray = MeisaiDetailArray;
            }
            else
            {
                // When no detail's link kbn equals the source's MOTO_TEI_KBN, DetailArray stays
                // empty and nothing is synced.
                IEnumerable<UdtIOMeisaiDetail> searchDetailArray = MeisaiDetailArray
                    .Where(A => A.MEISAI_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
                if (searchDetailArray.Count() > 0)
                {
                    DetailArray = searchDetailArray;
                }
            }

            //GcSpread情報取得
            KSpreadGrid spread = Panel.Spread;
            // A null MEISAI_NO falls back to KARI_MEISAI_NO for the grid lookup.
            long? meisaiNo = (srcDetail.MEISAI_NO != null) ? srcDetail.MEISAI_NO : srcDetail.KARI_MEISAI_NO;
            IEnumerable<VmMeisaiView> ViewArray = GetMViewListByKanriNo(spread, meisaiNo);

            //イベントキャンセルのキー設定
            string key = "TEKIYO_NM";
            int srcMototei = (int)srcDetail.MOTO_TEI_KBN;
            UdtIOMeisaiTekiyo resultTeki = null;
            UdtIOMeisaiTekiyo meisaiSrc = null;
            foreach (var dstDetail in DetailArray)
            {
                // The source detail and any sibling with the same kbn are skipped, so the source's
                // own tekiyo rows are not removed.
                if (dstDetail.MOTO_TEI_KBN != srcMototei)
                {
                    //当該項目の適用
                    var tekDataArray = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == dstDetail.MEISAI_NO && A.KARI_MEISAI_NO == dstDetail.KARI_MEISAI_NO && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN).ToArray();
                    foreach (UdtIOMeisaiTekiyo tekData in tekDataArray)
                    {
                        MeisaiData.MeisaiTekiyoList.Remove(tekData);
                    }
                    VmMeisaiView View = null;
                    int motoTei = (int)dstDetail.MOTO_TEI_KBN;
                    for (int i = 0; i < ViewArray.Count(); i++)
                    {
                        View = ViewArray.ElementAt(i);
                        meisaiSrc = View.MeisaiTekiyo[motoTei];
                        // Gets the source's lowest-DISP_NO tekiyo, or null when none exists; the
                        // same result is written into each view.
                        resultTeki = MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == srcDetail.MEISAI_NO && A.KARI_MEISAI_NO == srcDetail.KARI_MEISAI_NO && A.MOTO_TEI_KBN == srcMototei).OrderBy(A => A.DISP_NO).DefaultIfEmpty().First();

                        if (resultTeki != null)
                        {
                            if (meisaiSrc.TEKIYO_NM != resultTeki.TEKIYO_NM)
                            {
                                // Registered before TEKIYO_NM is assigned, and only when the text
                                // actually changes.
                                tekEventCancelList.Add(new KeyValuePair<string, object>(key, meisaiSrc));
                            }
                            meisaiSrc.TEKIYO_NM = resultTeki.TEKIYO_NM;
                            meisaiSrc.DISP_NO = resultTeki.DISP_NO;
                            meisaiSrc.UPDATE_CD = "I";
                            MeisaiData.MeisaiTekiyoList.Add(meisaiSrc);
                        }
                        else
                        {
                            // Marked "N" and left out of MeisaiTekiyoList, so this target keeps no
                            // tekiyo row.
                            meisaiSrc.UPDATE_CD = "N";
                        }
                    }

                    //紐付け情報の同期(DispNo以外)
                    dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
                    // JUZOKU_GYOSU and TEKIYO_KAISHI_KBN always follow the source for each
                    // processed target.
                    dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;

                }
            }
        }
    }
}
