/*
 * Renumbers display numbers for breakdown (内訳) and detail (明細) rows, and registers an input-row
 * breakdown into the breakdown data. The Renew methods renumber in one of two ways: in grid order
 * taken from a view collection, or in current DISP_NO order taken from the data lists.
 * UchiwakeKaraToMainWithTekiyo takes one of two paths. If the record is already in UchiwakeList,
 * it updates its summary (摘要) text and marks its view rows deleted; otherwise it builds a new
 * DObjUchiwakeRec from the view row, with its details and summary lines, and hands it to
 * MitsumoriCalc.AddNewUchiwakeData.
 */
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;

using K_ESCOMPASS_CLIENT.View;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Collections;
using GC_CLIENT_CUSTOM;
namespace K_ESCOMPASS_CLIENT.Model
{
///<summary>
///E010見積用データコントロール
///</summary>
public partial class E010_MitsumoriDataControl
    {
        #region 独自表示関連

        /// <summary>
        /// 内訳番号を振り直します（ビューから）
        /// </summary>
        /// <param name="edaban"></param>
        public void RenewUchiwakeNo(int edaban)
        {
            // Pairs each view row with its position so that the OrderBy below keeps grid order.
            // Only main rows ("M" or null type) of the given branch number are kept; for example,
            // matching rows at positions 0, 2 and 5 get DISP_NO 1, 2 and 3.
            IEnumerable<UdtIOUchiwakeInf> lstUchiwake = UchiwakeView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => (A.Value.KanriRowType == "M" || A.Value.KanriRowType == null) && A.Value.KanriRowEdaban == edaban)
                .OrderBy(A => A.Key)
                .Select(A => A.Value.UchiwakeKihon).ToList();

            int nCount = 1;
            foreach(var udt in lstUchiwake)
            {
                udt.DISP_NO = nCount;
                nCount++;
            }
        }

        /// <summary>
        /// 明細番号を振り直します（ビューから）
        /// </summary>
        /// <param name="edaban"></param>
        public void RenewMeisaiNo(int edaban)
        {
            // Same position-ordered filter as RenewUchiwakeNo, applied to MeisaiView and taking
            // MeisaiKihon.
            IEnumerable<UdtIOMeisaiInf> lstMeisai = MeisaiView
                .Select((n, index) => new { index, n })
                .ToDictionary(n => n.index, n => n.n)
                .Where(A => (A.Value.KanriRowType == "M" || A.Value.KanriRowType == null) && A.Value.KanriRowEdaban == edaban)
                .OrderBy(A => A.Key)
                .Select(A => A.Value.MeisaiKihon).ToList();

            int nCount = 1;
            foreach (var udt in lstMeisai)
            {
                udt.DISP_NO = nCount;
                nCount++;
            }
        }

        /// <summary>
        /// 内訳番号を振り直します（内訳データ）
        /// </summary>
        public void RenewUchiwakeNoToData()
        {
            // Rows with UPDATE_CD "D" are skipped and keep their old number. The rest are
            // renumbered in their current DISP_NO order, which closes gaps: 2, 5 and 9 become 1, 2
            // and 3. Because OrderBy is stable, equal numbers keep their list order.
            IEnumerable<UdtIOUchiwakeInf> lstUchiwake = UchiwakeData.UchiwakeList.Where(A => A.UPDATE_CD != "D").OrderBy(A => A.DISP_NO).ToArray();

            int nCount = 1;
            foreach (var udt in lstUchiwake)
            {
                udt.DISP_NO = nCount;
                nCount++;
            }
        }

        /// <summary>
        /// 明細番号を振り直します（明細データ）
        /// </summary>
        public void RenewMeisaiNoToData(long? oyaNo, long? oyaKariNo)
        {
            // Only siblings under the same parent pair are renumbered. The nullable == comparison
            // treats null as equal to null, so rows with both parent numbers null are numbered as
            // one group.
            IEnumerable<UdtIOMeisaiInf> lstMeisai = MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D" && A.OYA_MEISAI_NO == oyaNo && A.OYA_KARI_MEISAI_NO == oyaKariNo).OrderBy(A => A.DISP_NO).ToArray();

            int nCount = 1;
            foreach (var udt in lstMeisai)
            {
                udt.DISP_NO = nCount;
                nCount++;
            }
        }

        #endregion

        #region 入力行の内訳登録

        /// <summary>
        /// 入力行の内訳を内訳データへ登録します
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <returns>新規に登録した場合true</returns>
        public bool UchiwakeKaraToMain(UdtIOUchiwakeInf udtKihon)
        {
            // Passing null summary text skips every summary branch in
            // UchiwakeKaraToMainWithTekiyo.
            return UchiwakeKaraToMainWithTekiyo(udtKihon,null,null);
        }

        /// <summary>
        /// 入力行の内訳を摘要とともに内訳データへ登録します
        /// </summary>
        /// <param name="udtKihon"></param>
        /// <param name="srcMototei"></param>
        /// <param name="strTekiyo"></param>
        /// <returns>新規に登録した場合true</returns>
        public bool UchiwakeKaraToMainWithTekiyo(UdtIOUchiwakeInf udtKihon,int? srcMototei,string strTekiyo)
        {
            //登録された内訳情報
            DObjUchiwakeRec drUchiwake;

            //登録済みの内訳はビュー行を削除扱いにするのみ
            if (UchiwakeData.UchiwakeList.Contains(udtKihon))
            {
                // Existing-record path, which returns false.
                drUchiwake = GetUchiwakeRec(udtKihon);
                if(!string.IsNullOrEmpty(strTekiyo))
                {
                    // srcDetail is null when no detail has the requested MOTO_TEI_KBN. The filter
                    // below then matches nothing, so the loop at the next step never dereferences
                    // it.
                    UdtIOUchiwakeDetail srcDetail = drUchiwake.UchiwakeDetail.Where(A => A.MOTO_TEI_KBN == srcMototei).DefaultIfEmpty(null).First();
                    // Collects the other details of the same breakdown (matching UCHIWAKE_NO and
                    // KARI_UCHIWAKE_NO, but a different MOTO_TEI_KBN) so they take the source
                    // detail's summary start class.
                    IEnumerable<UdtIOUchiwakeDetail> its = drUchiwake.UchiwakeDetail.Where(A => srcDetail != null && A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN).ToArray();
                    //摘要開始区分を設定
                    foreach(UdtIOUchiwakeDetail it in its)
                    {
                        it.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                    }
                    // Summary lines are added here only for view type 0, and only to the source
                    // detail.
                    if(ViewModel.ViewType == 0 && srcDetail != null)
                    {
                        // The split keeps empty entries, so text ending in CRLF yields a trailing
                        // empty line. JUZOKU_GYOSU is always at least 1 for non-empty text.
                        string[] tekiyoSum = strTekiyo.Split(new string[]{E010_MitsumoriCommon.CRLF},StringSplitOptions.None);
                        int count = 1;
                        foreach(string counta in tekiyoSum)
                        {
                            // Each line becomes one UchiwakeTekiyoList record numbered from 1; for
                            // example, text holding two CRLF-separated lines yields DISP_NO 1 and
                            // 2 and JUZOKU_GYOSU 2.
                            UchiwakeData.UchiwakeTekiyoList.Add(new UdtIOUchiwakeTekiyo() {BUKEN_NO = srcDetail.BUKEN_NO, UCHIWAKE_NO = srcDetail.UCHIWAKE_NO, KARI_UCHIWAKE_NO = srcDetail.KARI_UCHIWAKE_NO, MOTO_TEI_KBN = srcDetail.MOTO_TEI_KBN,DISP_NO = count,TEKIYO_NM = counta});
                            count++;
                        }
                        srcDetail.JUZOKU_GYOSU = tekiyoSum.Count();
                        // Recalculation runs only after JUZOKU_GYOSU has been updated, and is told
                        // that TEKIYO_NM changed.
                        MitsumoriCalc.RendoAll(srcDetail,"TEKIYO_NM");
                    }
                }
                SetKaraToMainDefault(drUchiwake);
                // View rows are matched on UCHIWAKE_NO, or on KARI_UCHIWAKE_NO when no UCHIWAKE_NO
                // is set; each match is flagged as a deleted main row.
                List<VmUchiwakeView> uViews = UchiwakeView.Where(A => A.KanriNo == (udtKihon.UCHIWAKE_NO.HasValue ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO)).ToList();
                foreach(VmUchiwakeView uView in uViews)
                {
                    uView.KanriRowState = "D";
                    uView.KanriRowType = "M";
                }
                return false;
            }
            else
            {
                var spreadGrid = this.Panel.Spread;
                // New-record path, which returns true. The management number follows the same
                // fallback used for matching view rows in the existing-record path.
                long? kanriNo = udtKihon.UCHIWAKE_NO.HasValue == true ? udtKihon.UCHIWAKE_NO : udtKihon.KARI_UCHIWAKE_NO;

                // Every view row found for the number is flagged deleted, including the row that
                // is used as the source below.
                var viewLst = GetUMainViewListByKanriNo(spreadGrid, kanriNo, true, true);
                foreach (var kvp in viewLst)
                {
                    kvp.Value.KanriRowState = "D";
                }

                var kvpor = viewLst.First();

                //表示種別によっては2行目を使用する
                switch(ViewModel.ViewType)
                {
                    case 2:
                        // View types 2 and 3 take the second row, so they need at least two rows;
                        // ElementAt throws otherwise.
                        kvpor = viewLst.ElementAt(1);
                        break;
                    case 3:
                        kvpor = viewLst.ElementAt(1);
                        break;
                }
                // The record is placed after every existing entry, deleted ones included, because
                // Count() covers the whole list.
                kvpor.Value.UchiwakeKihon.DISP_NO = UchiwakeData.UchiwakeList.Count() + 1;
                          
                var dr = new DObjUchiwakeRec();
                dr.UchiwakeInf = kvpor.Value.UchiwakeKihon;
                dr.UchiwakeDALRIVOBiko = kvpor.Value.UchiwakeDALRIVOBiko;

                foreach(KeyValuePair<int,UdtIOUchiwakeDetail> upd in kvpor.Value.UchiwakeDetail)
                {
                    // Each detail's MOTO_TEI_KBN is set from its dictionary key before the
                    // srcDetail lookup below, so that the lookup matches on the key.
                    upd.Value.MOTO_TEI_KBN = upd.Key;
                }
                UdtIOUchiwakeDetail srcDetail = null;
                if (!string.IsNullOrEmpty(strTekiyo))
                {
                    srcDetail = kvpor.Value.UchiwakeDetail.Values.Where(A => A.MOTO_TEI_KBN == srcMototei).DefaultIfEmpty(null).First();
                }
                
                List<UdtIOUchiwakeDetail> uchiwakeDetailList = new List<UdtIOUchiwakeDetail>();
                List<UdtIOUchiwakeTekiyo> uchiwakeTekiyoList = new List<UdtIOUchiwakeTekiyo>();
                foreach (KeyValuePair<int,UdtIOUchiwakeDetail> updLst in kvpor.Value.UchiwakeDetail)
                {
                    updLst.Value.MOTO_TEI_KBN = updLst.Key;
                    uchiwakeDetailList.Add(updLst.Value);

                    if(!string.IsNullOrEmpty(strTekiyo))
                    {
                        // Unlike the existing-record path, there is no view-type check here, and
                        // every detail receives the full set of summary lines. For example, 2
                        // details and 3 lines give 6 summary records, each detail with
                        // JUZOKU_GYOSU 3.
                        if(srcDetail != null) updLst.Value.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
                        string[] tekiyoSum = strTekiyo.Split(new string[]{E010_MitsumoriCommon.CRLF},StringSplitOptions.None);
                        int count = 1;
                        foreach(string counta in tekiyoSum)
                        {
                            uchiwakeTekiyoList.Add(new UdtIOUchiwakeTekiyo() {BUKEN_NO = dr.UchiwakeInf.BUKEN_NO, UCHIWAKE_NO = dr.UchiwakeInf.UCHIWAKE_NO, KARI_UCHIWAKE_NO = dr.UchiwakeInf.KARI_UCHIWAKE_NO, MOTO_TEI_KBN = updLst.Key,DISP_NO = count,TEKIYO_NM = counta});
                            count++;
                        }
                        updLst.Value.JUZOKU_GYOSU = tekiyoSum.Count();
                    }
                }
                dr.UchiwakeDetail = uchiwakeDetailList;
                dr.UchiwakeTekiyo = uchiwakeTekiyoList;

                // The record is passed on only after its detail and summary lists are filled in.
                MitsumoriCalc.AddNewUchiwakeData(dr, true,false);

                SetKaraToMainDefault(dr);
                tsuboTankaSetting(kvpor.Value);
                // Called last, after the record has been registered and its defaults and tsubo
                // unit price have been set.
                AddUchiwakeInputRow();               
                return true;
            }
        }

        #endregion

    }
}
