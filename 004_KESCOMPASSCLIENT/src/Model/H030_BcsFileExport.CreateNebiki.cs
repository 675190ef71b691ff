/*
 * Adds nebiki breakdown rows to the export data. createNebiki keeps the bukenSeteiDetail,
 * breakdown-detail and meisai-detail rows that have a non-null, non-zero NEBIKI_KG for
 * motoTeiKbnList[0], and also for motoTeiKbnList[1] when one is present, then routes them.
 * bukenSeteiDetail rows go to createNebikiDataOouchiwake, breakdown rows are handled per
 * UCHIWAKE_NO, and meisai rows are handled per MEISAI_NO. createNebikiDataUchiwakeKyotsu builds
 * each new breakdown row plus its detail rows and swaps enlarged copies into
 * datateikyoUchiwakeInfRet and datateikyoUchiwakeDetailRet. New breakdown numbers come from
 * nebikiTsuikaUchiwakeNo, which createNebiki resets before adding any rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        #region 値引追加タソ作成処理
        /// <summary>
        /// 値引追加タソ作成処理
        /// </summary>
        private void createNebiki()
        {
            IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDet;
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetList;
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetList;

            // The second kind is used only when motoTeiKbnList holds at least two entries and the
            // second is non-null; otherwise only motoTeiKbnList[0] is matched, so the list needs
            // at least one entry.
            if (motoTeiKbnList.Count > 1 && motoTeiKbnList[1] != null)
            {
                // Only the motoTeiKbnList[0] clause also compares BUKEN_NO with the first
                // datateikyoUchiwakeInfRet row, and First() throws if that list is empty while
                // bukenSeteiDetail has rows. ToArray fixes each filtered set now, before
                // createNebikiDataUchiwakeKyotsu replaces the source lists with enlarged copies.
                bukenSeteiDet = bukenSeteiDetail.Where(x =>
                    (x.BUKEN_NO == datateikyoUchiwakeInfRet.First().BUKEN_NO
                    && x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0)
                    || (x.MOTO_TEI_KBN == this.motoTeiKbnList[1]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
                uchiwakeDetList = datateikyoUchiwakeDetailRet
                    .Where(x => (x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0)
                    || (x.MOTO_TEI_KBN == this.motoTeiKbnList[1]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
                meisaiDetList = datateikyoMeisaiDetailRet
                    .Where(x => (x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0)
                    || (x.MOTO_TEI_KBN == this.motoTeiKbnList[1]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
            }
            else
            {
                bukenSeteiDet = bukenSeteiDetail.Where(x =>
                    (x.BUKEN_NO == datateikyoUchiwakeInfRet.First().BUKEN_NO
                    && x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
                uchiwakeDetList = datateikyoUchiwakeDetailRet
                    .Where(x => (x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
                meisaiDetList = datateikyoMeisaiDetailRet
                    .Where(x => (x.MOTO_TEI_KBN == this.motoTeiKbnList[0]
                    && x.NEBIKI_KG != null && x.NEBIKI_KG != 0))
                    .ToArray();
            }
            
            // Both counters restart at long.MinValue on each run; its text "-9223372036854775808"
            // is 20 characters, the width that the UCHIWAKE_NO_PATH build trims off, and the next
            // few values keep that width.
            this.nebikiTsuikaUchiwakeNo = long.MinValue;
            this.nebikiTsuikaMeisaiNo = long.MinValue;

            if (bukenSeteiDet.Any())
            {
                this.createNebikiDataOouchiwake(bukenSeteiDet);
            }
            if (uchiwakeDetList.Any())
            {
                // One call per UCHIWAKE_NO, each passing every qualifying kind for that breakdown.
                var uchiwakeListBY = uchiwakeDetList.GroupBy(x => x.UCHIWAKE_NO);
                foreach (var item in uchiwakeListBY)
                {
                    this.createNebikiDataUchiwake(item);
                }
            }
            if (meisaiDetList.Any())
            {

                // Grouped the same way, one call per MEISAI_NO.
                var meisaiListBY = meisaiDetList.GroupBy(x => x.MEISAI_NO);
                foreach (var item in meisaiListBY)
                {
                    this.createNebikiDataMeisaiNiji(item);
                }
            }
        }

        /// <summary>
        /// 大内訳に値引きを追加
        /// </summary>
        /// <param name="bukenSeteiDet"></param>
        private void createNebikiDataOouchiwake(IEnumerable<UdtIOBukenSeteiDetail> bukenSeteiDet)
        {
            // Rows with no OYA_UCHIWAKE_NO form the top level, so the new row becomes their
            // sibling after the one with the highest DISP_NO; with no top-level rows nothing is
            // added.
            var uchiwakeList = datateikyoUchiwakeInfRet.Where(x => !x.OYA_UCHIWAKE_NO.HasValue);
            if (uchiwakeList.Any())
            {
                var nebikiList = new List<Tuple<int?, decimal?,bool?>>();
                foreach (var y in bukenSeteiDet)
                {
                    // The flag is always false here, so the full NEBIKI_KG is carried into the new
                    // detail rows.
                    Tuple<int?, decimal?, bool?> item = new Tuple<int?, decimal?, bool?>(y.MOTO_TEI_KBN, y.NEBIKI_KG,false);
                    nebikiList.Add(item);
                }

                this.createNebikiDataUchiwakeKyotsu(uchiwakeList, nebikiList);
            }
        }
        /// <summary>
        /// 内訳に値引きを追加
        /// </summary>
        /// <param name="item"></param>
        private void createNebikiDataUchiwake(IGrouping<long?, UdtDatateikyoUchiwakeDetailRet> item)
        {
            // Children of this breakdown; the new row is placed among them, after the child with
            // the highest DISP_NO.
            var uchiwakeList = datateikyoUchiwakeInfRet.Where(x => x.OYA_UCHIWAKE_NO == item.First().UCHIWAKE_NO);

            if (uchiwakeList.Any())
            {
                var nebikiList = new List<Tuple<int?, decimal?, bool?>>();
                foreach (var y in item)
                {
                    // The flag is true when KANKEIGIRI_FLG is set or UCHIWAKE_KIN_UCHI_KBN is 6,
                    // and createNebikiDataUchiwakeKyotsu then writes 0 instead of the amount for
                    // that kind.
                    Tuple<int?, decimal?, bool?> items = new Tuple<int?, decimal?, bool?>((int?)y.MOTO_TEI_KBN, (decimal?)y.NEBIKI_KG
                        ,(bool?)((y.KANKEIGIRI_FLG ?? false) || (y.UCHIWAKE_KIN_UCHI_KBN == 6)));
                    nebikiList.Add(items);
                }

                this.createNebikiDataUchiwakeKyotsu(uchiwakeList, nebikiList);
            }else { 
                // A breakdown with no children gets no new breakdown row; its group goes to
                // createNebikiDataMeisaiIthiji instead.
                this.createNebikiDataMeisaiIthiji(item);
            }
        }
        /// <summary>
        /// 内訳値引き行作成共通処理
        /// </summary>
        /// <param name="uchiwakeList">追加する内訳の親内訳リスト</param>
        /// <param name="nebikiList">値引きリスト Item1:元訂区分,Item2:値引き額</param>
        private void createNebikiDataUchiwakeKyotsu(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeList, List<Tuple<int?, decimal?, bool?>> nebikiList)
        {
            // Rows are added to copies that are assigned back at the end. The sibling chosen next
            // is the one with the largest DISP_NO (the latter of any ties, since OrderBy is
            // stable), and callers check uchiwakeList.Any() first because Last throws on an empty
            // sequence.
            List<UdtDatateikyoUchiwakeInfRet> datateikyoUchiwakeInfRetW = datateikyoUchiwakeInfRet.ToList();
            List<UdtDatateikyoUchiwakeDetailRet> datateikyoUchiwakeDetailRetW = datateikyoUchiwakeDetailRet.ToList();

            
            //元データの列情報を取得
            var last = uchiwakeList.OrderBy(x => x.DISP_NO).Last();
            //タソからコードを取得
            var uchiwakeTaso = datateikyoUchiwakeInfRet.Where(x => x.DISP_NO == 1).FirstOrDefault();
            // The codes come from the first row with DISP_NO 1 across all breakdowns, not from the
            // siblings; without such a row they stay empty.
            string shumoku_cd = string.Empty;
            string kamoku_cd = string.Empty;
            string saimoku_cd = string.Empty;
            if(uchiwakeTaso != null)
            { 
                shumoku_cd = uchiwakeTaso.SHUMOKU_CD;
                kamoku_cd = uchiwakeTaso.KAMOKU_CD;
                saimoku_cd = uchiwakeTaso.SAIMOKU_CD;
            }
            // Example: if last has DISP_NO 4 and a 30-character DISP_NO path, the new path keeps
            // its first 20 characters and appends "5"; UCHIWAKE_NO_PATH likewise has its final 20
            // characters replaced by the new number. Substring throws if the paths are shorter
            // than 10 and 20 characters.
            var newBaseUchiwke = new UdtDatateikyoUchiwakeInfRet
            {
                BUKEN_NO = last.BUKEN_NO,
                UCHIWAKE_NO = this.nebikiTsuikaUchiwakeNo,
                OYA_UCHIWAKE_NO = last.OYA_UCHIWAKE_NO,
                UCHIWAKE_NM = this.nebikiKomokuNm,
                DISP_NO = last.DISP_NO + 1,
                UCHIWAKE_KAISO_NO = last.UCHIWAKE_KAISO_NO,
                UCHIWAKE_DISP_NO_PATH = last.UCHIWAKE_DISP_NO_PATH.Substring(0, (last.UCHIWAKE_DISP_NO_PATH.Length - 10)) + (last.DISP_NO + 1),
                UCHIWAKE_NO_PATH = last.UCHIWAKE_NO_PATH.Substring(0, (last.UCHIWAKE_NO_PATH.Length - 20)) + this.nebikiTsuikaUchiwakeNo
                , SHUMOKU_CD = shumoku_cd
                , KAMOKU_CD = kamoku_cd
                , SAIMOKU_CD = saimoku_cd
            };
            datateikyoUchiwakeInfRetW.Add(newBaseUchiwke);
            // Advance the counter so the next breakdown added in this run gets a distinct number.
            this.nebikiTsuikaUchiwakeNo = this.nebikiTsuikaUchiwakeNo + 1;

            // One detail row is written for every MOTO_TEI_KBN from 0 to 9, whether or not that
            // kind has a NEBIKI_KG.
            for (int mototei = 0; mototei < 10; mototei++)
            {
                decimal? tanka = 0;
                if (nebikiList.Any(x => x.Item1 == mototei))
                {
                    Tuple<int?, decimal?, bool?> mototei_kbn = nebikiList.Where(x => x.Item1 == mototei).First();
                    // Parsed as (Item3 ?? false) ? 0 : Item2. Example: tuple (2, 5000, false)
                    // gives 5000 for kind 2, while kinds with no tuple keep 0; only the first
                    // tuple for a kind is used.
                    tanka = mototei_kbn.Item3 ?? false ? 0 : mototei_kbn.Item2;
                }
                var newUchiwake = new UdtDatateikyoUchiwakeDetailRet
                {
                    BUKEN_NO = newBaseUchiwke.BUKEN_NO,
                    UCHIWAKE_NO = newBaseUchiwke.UCHIWAKE_NO,
                    MOTO_TEI_KBN = mototei,
                    UCHIWAKE_NM = this.nebikiKomokuNm,
                    UCHIWAKE_SU = 1,
                    UCHIWAKE_TN = tanka,
                    UCHIWAKE_KIN_UCHI_KBN = 3,
                    HAIJO_FLG = false
                };
                datateikyoUchiwakeDetailRetW.Add(newUchiwake);
            }
            // Reassigning the fields makes later calls in this run work on lists that already
            // include the rows added here, both in their copies and in their lookups.
            this.datateikyoUchiwakeInfRet = datateikyoUchiwakeInfRetW;
            this.datateikyoUchiwakeDetailRet = datateikyoUchiwakeDetailRetW;
        }
        #endregion
    }
}
