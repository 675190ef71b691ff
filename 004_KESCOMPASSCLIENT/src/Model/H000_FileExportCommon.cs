/*
 * Prepares estimate data for file export: it merges estimate detail rows, looks up related rows by
 * key, and fits text into Shift_JIS byte limits. ShukeiMeisaiInfAndDetail joins the 明細 info and
 * detail rows into one sorted DObjMitsumoriShuyakuInf list. It passes that list to SyuyakuNormal,
 * which folds each run of matching neighbours into one row with summed quantities, and then keeps
 * only rows up to the chosen hierarchy level. SyuyakuIshiki and SyuyakuDannetsu fold a list
 * supplied by the caller under their own match rules, while the remaining lookups filter and order
 * the 内訳, 明細, 摘要 and related collections by their keys. The class keeps no mutable state of its
 * own, but the three Syuyaku methods and EditMeishoTekiyo change properties of the objects passed
 * in, so callers see totals and edited names in their own collections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Imaging;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using System.Collections;
using System.IO.Compression;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// エクスポートファイル共通クラス
    /// </summary>
    public class H000_FileExportCommon
    {
        /// <summary>
        /// Result codes with explicit numbers, so a stored or compared numeric value keeps its
        /// meaning if the members are reordered; 0 is success and the other two separate an open
        /// failure from a write failure.
        /// </summary>
        public enum EXPORT_RESULT
        {
            SUCCESS = 0,
            ERR_FILE_OPEN = 1,
            ERR_FILE_WRITE = 2,
        };
        #region 定数定義

        // スペース
        private const string SPACE = " ";

        /// <summary>
        /// 全角スペース
        /// </summary>
        private const string SPACE_WIDE = "　";

        #endregion

        #region 積上表取得

        /// <summary>
        /// Fileエクスポート
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報内訳</param>
        /// <param name="meisaikeTekiyo">摘要情報</param>
        /// <param name="kohiDetailRet">公費内訳情報</param>
        public static Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> ShukeiMeisaiInfAndDetail(
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo,
            IEnumerable<UdtDatateikyoKohiDetailRet> kohiDetailRet,
            int? selectDetailsLevel)
        {
            #region 検索条件

            // Hold the output of SyuyakuNormal first and then, after the level filter below, the
            // trimmed subset that is returned.
            IEnumerable<UdtDatateikyoMeisaiInfRet> mitsumoriMeisaiInf;
            IEnumerable<UdtDatateikyoMeisaiDetailRet> mitsumoriMeisaiDetail;

            // Flat, sorted list of the joined info/detail pairs; SyuyakuNormal reads it by index
            // and compares each entry with the one before it.
            IList<DObjMitsumoriShuyakuInf> mitsumorShuyakuInfs;

            // Empty lists used as the result when a required input is null, so the caller always
            // gets two sequences to enumerate instead of null.
            IEnumerable<UdtDatateikyoMeisaiInfRet> mmi = new List<UdtDatateikyoMeisaiInfRet>();
            IEnumerable<UdtDatateikyoMeisaiDetailRet> mmd = new List<UdtDatateikyoMeisaiDetailRet>();

            Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> retValue = new Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>,IEnumerable<UdtDatateikyoMeisaiDetailRet>>(mmi,mmd);

            // meisaikeTekiyo is not part of this check because CombineMeisaiTekiyoNm returns an
            // empty string for a null summary collection, so a null there only means that no entry
            // has summary text.
            if (meisaiInf == null || meisaiDetail == null || kohiDetailRet == null)
            {
                return retValue;
            }
            #endregion

            //　Mitsumoriに変換
            mitsumorShuyakuInfs = (from meiinf in meisaiInf
                                          join meidetail in meisaiDetail on meiinf.MEISAI_NO equals meidetail.MEISAI_NO
                                          where meiinf.MEISAI_ZOKUSEI_KBN != 2
                                          && meiinf.MEISAI_ZOKUSEI_KBN != 4
                                          orderby meiinf.UCHIWAKE_NO, meiinf.OYA_MEISAI_NO, meidetail.MOTO_TEI_KBN, meiinf.DISP_NO
                                     select new { meiinf, meidetail }).Select(a => new DObjMitsumoriShuyakuInf
                                     {
                                         uchiwakeNo = a.meiinf.UCHIWAKE_NO,// 内訳番号
                                         oya_meisaiNo = a.meiinf.OYA_MEISAI_NO, // 親明細行№
                                         meisaiNo = a.meiinf.MEISAI_NO,// 明細番号(0から)
                                         mototeikbn = a.meidetail.MOTO_TEI_KBN,// 元提供区分
                                         dispNo = a.meiinf.DISP_NO,// 表示順
                                         meishoCd = a.meiinf.MEISHO_CD,
                                         tekiyoCd = a.meiinf.TEKIYO_CD,
                                         makerNm = a.meiinf.MAKER_NM,
                                         teikaKg = a.meiinf.TEIKA_KG,
                                         kigoNm = a.meidetail.KIGO_NM,
                                         meisaiNm = a.meidetail.MEISAI_NM,
                                         taniNm = a.meidetail.TANI_NM,
                                         kingakutaishogaiNm = a.meidetail.KINGAKU_TAISHOGAI_NM,

                                         meisaiTn = a.meidetail.MEISAI_TN,
                                         kaisenbetsuKbn = a.meiinf.KAI_SHUBETSU_KBN.ToString(),
                                         sekeiSu = a.meiinf.SEKEI_SU,
                                         meisaiSu = a.meidetail.MEISAI_SU,
                                         meisaiKg = a.meidetail.MEISAI_KG,
                                         kinUchiKbn = a.meidetail.MEISAI_KIN_UCHI_KBN,
                                         kosu = kohiDetailRet.Where(p => p.MEISAI_NO == a.meiinf.MEISAI_NO).Sum(p => p.KOSU)
                                     }).ToArray();

            // SyuyakuNormal only merges adjacent entries, so it depends on the join built just
            // above. That join gives one entry per info/detail pair sharing MEISAI_NO and leaves
            // out rows with MEISAI_ZOKUSEI_KBN 2 or 4. It orders entries by UCHIWAKE_NO,
            // OYA_MEISAI_NO, MOTO_TEI_KBN and DISP_NO. Each entry's kosu is the sum of KOSU over
            // the 公費 rows with its MEISAI_NO, and an entry with no such rows gets 0. The
            // unfiltered meisaiInf and meisaiDetail are passed along, and SyuyakuNormal looks rows
            // up in them by the numbers in the list.
            retValue = SyuyakuNormal(meisaiInf, meisaiDetail, meisaikeTekiyo, mitsumorShuyakuInfs);

            // The returned rows are the caller's own objects, with SEKEI_SU, MEISAI_SU, MEISAI_KG
            // and KOSU already overwritten by merged totals, so the input collections carry those
            // totals after this call as well.
            mitsumoriMeisaiInf = retValue.Item1;
            mitsumoriMeisaiDetail = retValue.Item2;

            // Keeps info rows whose MEISAI_KAISO is at most the selected level; with level 2, rows
            // at levels 1 and 2 stay and level 3 goes. A null selectDetailsLevel, or a null
            // MEISAI_KAISO, makes the lifted comparison false, so a null level empties the result.
            var kaisoLevelKbn = selectDetailsLevel;
            mitsumoriMeisaiInf = (from meiinf in mitsumoriMeisaiInf
                                  where meiinf.MEISAI_KAISO <= kaisoLevelKbn
                                  select meiinf).ToArray();

            // Details survive only when an info row with the same MEISAI_NO survived the level
            // filter, so both sequences describe the same 明細; a detail is emitted once for each
            // matching info row.
            mitsumoriMeisaiDetail = (from meidetail in mitsumoriMeisaiDetail
                                     join meiinf in mitsumoriMeisaiInf on meidetail.MEISAI_NO equals meiinf.MEISAI_NO
                                     select meidetail).ToArray();

            // Both parts of the tuple are arrays, so enumerating them later does not run the
            // filters again.
            return new Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>(mitsumoriMeisaiInf, mitsumoriMeisaiDetail);
        }

        /// <summary>
        /// 積上表取得異色
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報内訳</param>
        /// <param name="meisaikeTekiyo">摘要情報</param>
        /// <param name="mitsumoriShuyaku">見積り集約(参考積上げ)</param>
        /// <returns>積上表情報</returns>
        public static Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> SyuyakuIshiki(
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo,
            IEnumerable<DObjMitsumoriShuyakuInf> mitsumoriShuyaku)
        {
            // Collect the rows that survive folding, in the order their runs end; they are the
            // caller's objects, not copies.
            List<UdtDatateikyoMeisaiInfRet> resultMeisaiInf = new List<UdtDatateikyoMeisaiInfRet>();
            List<UdtDatateikyoMeisaiDetailRet> resultMeisaiDetail = new List<UdtDatateikyoMeisaiDetailRet>();
            // Running totals for the current run of matching entries. They are nullable, and
            // lifted addition turns a total into null as soon as any added value is null, e.g. 2 +
            // null gives null.
            decimal? sekeiSu = null;
            decimal? meisaiSu = null;
            decimal? meisaiKg = null;
            decimal? kosu = null;
            string meisaiTekiyoNm = null;
            // Set once at least one entry has been folded into the current run; only then are the
            // totals written back into the surviving rows, so a run of one keeps its own stored
            // values.
            bool changed = false;


            // Copied into a list so entries can be read by index; the input sequence is enumerated
            // once here.
            List<DObjMitsumoriShuyakuInf> mitsumoriShuyakuList = new List<DObjMitsumoriShuyakuInf>(mitsumoriShuyaku);
            // Index of the newest entry taken into the current run. It moves forward on every
            // merge, so matches are tested against the latest member, and the rows kept for a run
            // belong to its last entry, not its first.
            int motoIndex = 0;

            // Seeds the totals and the summary text from the first entry. .Value throws
            // InvalidOperationException when meisaiNo or mototeikbn is null, and the casts in the
            // loop behave the same way, so both fields must be set on every entry.
            if (mitsumoriShuyakuList.Count > 0)
            {
                sekeiSu = mitsumoriShuyakuList[motoIndex].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[motoIndex].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[motoIndex].meisaiKg;
                kosu = mitsumoriShuyakuList[motoIndex].kosu;
                meisaiTekiyoNm = CombineMeisaiTekiyoNm(meisaikeTekiyo, mitsumoriShuyakuList[motoIndex].meisaiNo.Value, mitsumoriShuyakuList[motoIndex].mototeikbn.Value);

            }

            // Worked trace: entries A (sekeiSu 2) and B (sekeiSu 3) pass the match test and C does
            // not. At i=1, sekeiSu becomes 5, changed is set and motoIndex is 1. At i=2, B's info
            // row receives SEKEI_SU 5 and is emitted with its details, and the totals restart from
            // C. After the loop, C is flushed unchanged, and A's rows are never emitted.
            for (int i = 1; i < mitsumoriShuyakuList.Count; i++)
            {
                string meiTn = CombineMeisaiTekiyoNm(meisaikeTekiyo, (long)mitsumoriShuyakuList[i].meisaiNo, (int)mitsumoriShuyakuList[i].mototeikbn);
                // Ishiki folding needs equal uchiwakeNo, oya_meisaiNo, mototeikbn, meishoCd,
                // tekiyoCd, makerNm, teikaKg, kigoNm, meisaiNm, taniNm and kingakutaishogaiNm, the
                // same joined summary text, and a taniNm equal to Values.ONE_SET; meisaiTn and
                // kaisenbetsuKbn are not compared here.
                if ((mitsumoriShuyakuList[motoIndex].uchiwakeNo == mitsumoriShuyakuList[i].uchiwakeNo) &&
                    (mitsumoriShuyakuList[motoIndex].oya_meisaiNo == mitsumoriShuyakuList[i].oya_meisaiNo) &&
                    (mitsumoriShuyakuList[motoIndex].mototeikbn == mitsumoriShuyakuList[i].mototeikbn) &&
                    (mitsumoriShuyakuList[motoIndex].meishoCd == mitsumoriShuyakuList[i].meishoCd) &&
                    (mitsumoriShuyakuList[motoIndex].tekiyoCd == mitsumoriShuyakuList[i].tekiyoCd) &&
                    (mitsumoriShuyakuList[motoIndex].makerNm == mitsumoriShuyakuList[i].makerNm) &&
                    (mitsumoriShuyakuList[motoIndex].teikaKg == mitsumoriShuyakuList[i].teikaKg) &&
                    (mitsumoriShuyakuList[motoIndex].kigoNm == mitsumoriShuyakuList[i].kigoNm) &&
                    (mitsumoriShuyakuList[motoIndex].meisaiNm == mitsumoriShuyakuList[i].meisaiNm) &&
                    (mitsumoriShuyakuList[motoIndex].taniNm == mitsumoriShuyakuList[i].taniNm) &&
                    (mitsumoriShuyakuList[motoIndex].taniNm == Values.ONE_SET) &&
                    (mitsumoriShuyakuList[motoIndex].kingakutaishogaiNm == mitsumoriShuyakuList[i].kingakutaishogaiNm) &&
                    (meisaiTekiyoNm == meiTn))
                {
                    //単品
                    sekeiSu = sekeiSu + mitsumoriShuyakuList[i].sekeiSu;
                    // Adds this entry's quantities to the run; the entry itself is not emitted as
                    // a separate row.
                    meisaiSu = meisaiSu + mitsumoriShuyakuList[i].meisaiSu;
                    meisaiKg = meisaiKg + mitsumoriShuyakuList[i].meisaiKg;
                    kosu = kosu + mitsumoriShuyakuList[i].kosu;

                    // Making the new entry the run's reference keeps motoIndex and the summary
                    // text in step, so the next comparison and the later flush both use this
                    // entry.
                    changed = true;
                    motoIndex = i;
                    meisaiTekiyoNm = meiTn;
                    continue;
                }

                // The run has ended, so the info rows of its last entry are emitted. The query is
                // deferred and reads motoIndex when enumerated, which happens in the foreach
                // before motoIndex moves to i.
                IEnumerable<UdtDatateikyoMeisaiInfRet> mitsumoriMeisaiInf1 = from meiinf in meisaiInf
                                                                             where meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                             select meiinf;

                foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in mitsumoriMeisaiInf1)
                {
                    if (changed)
                    {
                        // SEKEI_SU is replaced with the run total only when something was merged.
                        mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                    }
                    resultMeisaiInf.Add(mitsumoriMeisaiInf);
                }

                // Details are matched on MOTO_TEI_KBN as well as MEISAI_NO, since one MEISAI_NO
                // can have several detail rows and only the one with this entry's MOTO_TEI_KBN
                // belongs to the run.
                IEnumerable<UdtDatateikyoMeisaiDetailRet> mitsumoriMeisaiDetail1 = from meidetail in meisaiDetail
                                                                                   where meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                                   select meidetail;

                foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in mitsumoriMeisaiDetail1)
                {
                    if (changed)
                    {
                        // The three detail quantities receive the run totals; SEKEI_SU lives on
                        // the info row and was set above.
                        mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                        mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                        mitsumoriMeisaiDetail.KOSU = kosu;
                    }
                    resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
                }

                // Starts a new run at entry i with that entry's own values and a cleared flag.
                sekeiSu = mitsumoriShuyakuList[i].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[i].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[i].meisaiKg;
                kosu = mitsumoriShuyakuList[i].kosu;
                changed = false;

                motoIndex = i;
                meisaiTekiyoNm = meiTn;

            }

            // Flushes the final run, which the loop never writes out because a run is emitted only
            // when a later entry fails to match; for an empty list nothing is added.
            if (mitsumoriShuyakuList.Count > 0)
            {
                IEnumerable<UdtDatateikyoMeisaiInfRet> lastMeisaiInf = from meiinf in meisaiInf
                                                                       where meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                       select meiinf;
                foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in lastMeisaiInf)
                {
                    if (changed)
                    {
                        mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                    }
                    resultMeisaiInf.Add(mitsumoriMeisaiInf);
                }

                IEnumerable<UdtDatateikyoMeisaiDetailRet> lastMeisaiDetail = from meidetail in meisaiDetail
                                                                             where meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                             select meidetail;
                foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in lastMeisaiDetail)
                {
                    if (changed)
                    {
                        mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                        mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                        mitsumoriMeisaiDetail.KOSU = kosu;
                    }
                    resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
                }
            }

            // No Distinct is applied here, so an info row whose MEISAI_NO ends more than one run,
            // e.g. through entries for two MOTO_TEI_KBN values, appears once per run in the first
            // sequence.
            return new Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>(resultMeisaiInf, resultMeisaiDetail);
        }

        /// <summary>
        /// 積上表取得蛋熱
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報内訳</param>
        /// <param name="meisaikeTekiyo">摘要情報</param>
        /// <param name="mitsumoriShuyaku">見積り集約(参考積上げ)</param>
        /// <returns>積上表情報</returns>
        public static Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> SyuyakuDannetsu(
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo,
            IEnumerable<DObjMitsumoriShuyakuInf> mitsumoriShuyaku)
        {
            // Same run-folding scheme as SyuyakuIshiki: running totals, a changed flag, and
            // motoIndex pointing at the newest entry of the current run.
            List<UdtDatateikyoMeisaiInfRet> resultMeisaiInf = new List<UdtDatateikyoMeisaiInfRet>();
            List<UdtDatateikyoMeisaiDetailRet> resultMeisaiDetail = new List<UdtDatateikyoMeisaiDetailRet>();
            decimal? sekeiSu = null;
            decimal? meisaiSu = null;
            decimal? meisaiKg = null;
            decimal? kosu = null;
            string meisaiTekiyoNm = null;
            bool changed = false;


            // Copied into an indexable list; the input is enumerated once.
            List<DObjMitsumoriShuyakuInf> mitsumoriShuyakuList = new List<DObjMitsumoriShuyakuInf>(mitsumoriShuyaku);
            int motoIndex = 0;

            // Seeds the first run; meisaiNo and mototeikbn must be non-null here and in the casts
            // inside the loop.
            if (mitsumoriShuyakuList.Count > 0)
            {
                sekeiSu = mitsumoriShuyakuList[motoIndex].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[motoIndex].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[motoIndex].meisaiKg;
                kosu = mitsumoriShuyakuList[motoIndex].kosu;
                meisaiTekiyoNm = CombineMeisaiTekiyoNm(meisaikeTekiyo, mitsumoriShuyakuList[motoIndex].meisaiNo.Value, mitsumoriShuyakuList[motoIndex].mototeikbn.Value);

            }

            // Each iteration either folds entry i into the current run or flushes that run and
            // starts a new one at i.
            for (int i = 1; i < mitsumoriShuyakuList.Count; i++)
            {
                string meiTn = CombineMeisaiTekiyoNm(meisaikeTekiyo, (long)mitsumoriShuyakuList[i].meisaiNo, (int)mitsumoriShuyakuList[i].mototeikbn);
                // Unlike the other two variants, oya_meisaiNo is not compared, so adjacent entries
                // under different parent rows of the same uchiwakeNo can merge. meisaiTn and
                // kaisenbetsuKbn must also be equal, and there is no Values.ONE_SET rule on the
                // unit.
                if ((mitsumoriShuyakuList[motoIndex].uchiwakeNo == mitsumoriShuyakuList[i].uchiwakeNo) &&
                    (mitsumoriShuyakuList[motoIndex].mototeikbn == mitsumoriShuyakuList[i].mototeikbn) &&
                    (mitsumoriShuyakuList[motoIndex].meishoCd == mitsumoriShuyakuList[i].meishoCd) &&
                    (mitsumoriShuyakuList[motoIndex].tekiyoCd == mitsumoriShuyakuList[i].tekiyoCd) &&
                    (mitsumoriShuyakuList[motoIndex].makerNm == mitsumoriShuyakuList[i].makerNm) &&
                    (mitsumoriShuyakuList[motoIndex].teikaKg == mitsumoriShuyakuList[i].teikaKg) &&
                    (mitsumoriShuyakuList[motoIndex].kigoNm == mitsumoriShuyakuList[i].kigoNm) &&
                    (mitsumoriShuyakuList[motoIndex].meisaiNm == mitsumoriShuyakuList[i].meisaiNm) &&
                    (mitsumoriShuyakuList[motoIndex].taniNm == mitsumoriShuyakuList[i].taniNm) &&
                    (mitsumoriShuyakuList[motoIndex].kingakutaishogaiNm == mitsumoriShuyakuList[i].kingakutaishogaiNm) &&
                    (mitsumoriShuyakuList[motoIndex].meisaiTn == mitsumoriShuyakuList[i].meisaiTn) &&
                    (meisaiTekiyoNm == meiTn) &&
                    (mitsumoriShuyakuList[motoIndex].kaisenbetsuKbn == mitsumoriShuyakuList[i].kaisenbetsuKbn))
                {
                    //製作用単品出力も判断に含める 
                    if (mitsumoriShuyakuList[motoIndex].kaisenbetsuKbn == "1" ||
                        mitsumoriShuyakuList[motoIndex].kaisenbetsuKbn == "2")
                    {
                        //仕様変更により蛋熱で単品を統括する
                        sekeiSu = sekeiSu + mitsumoriShuyakuList[i].sekeiSu;
                        // Folding happens only when kaisenbetsuKbn is the string "1" or "2";
                        // entries that match on every field but carry another value fall through
                        // and become separate rows. The test is textual, and
                        // ShukeiMeisaiInfAndDetail fills kaisenbetsuKbn with
                        // KAI_SHUBETSU_KBN.ToString().
                        meisaiSu = meisaiSu + mitsumoriShuyakuList[i].meisaiSu;
                        meisaiKg = meisaiKg + mitsumoriShuyakuList[i].meisaiKg;
                        kosu = kosu + mitsumoriShuyakuList[i].kosu;

                        // motoIndex and the summary text follow the newest member, as in
                        // SyuyakuIshiki.
                        changed = true;
                        motoIndex = i;
                        meisaiTekiyoNm = meiTn;
                        continue;
                    }
                }


                // Flushes the finished run's last entry; the deferred query is read before
                // motoIndex moves.
                IEnumerable<UdtDatateikyoMeisaiInfRet> mitsumoriMeisaiInf1 = from meiinf in meisaiInf
                                                                             where meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                             select meiinf;

                foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in mitsumoriMeisaiInf1)
                {
                    if (changed)
                    {
                        // Only a run that absorbed entries gets its SEKEI_SU replaced.
                        mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                    }
                    resultMeisaiInf.Add(mitsumoriMeisaiInf);
                }

                IEnumerable<UdtDatateikyoMeisaiDetailRet> mitsumoriMeisaiDetail1 = from meidetail in meisaiDetail
                                                                                   where meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                                   select meidetail;
                foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in mitsumoriMeisaiDetail1)
                {
                    if (changed)
                    {
                        // Detail quantities become the run totals; for a run of one entry the
                        // detail keeps its stored values.
                        mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                        mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                        mitsumoriMeisaiDetail.KOSU = kosu;
                    }
                    resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
                }

                // Restarts the totals from entry i.
                sekeiSu = mitsumoriShuyakuList[i].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[i].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[i].meisaiKg;
                kosu = mitsumoriShuyakuList[i].kosu;
                changed = false;

                motoIndex = i;
                meisaiTekiyoNm = meiTn;

            }

            // Writes out the final run; the guard makes an empty list add nothing.
            if (mitsumoriShuyakuList.Count > 0)
            {
                IEnumerable<UdtDatateikyoMeisaiInfRet> lastMeisaiInf = from meiinf in meisaiInf
                                                                       where meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                       select meiinf;
                foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in lastMeisaiInf)
                {
                    if (changed)
                    {
                        mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                    }
                    resultMeisaiInf.Add(mitsumoriMeisaiInf);
                }

                IEnumerable<UdtDatateikyoMeisaiDetailRet> lastMeisaiDetail = from meidetail in meisaiDetail
                                                                             where meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                             select meidetail;
                foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in lastMeisaiDetail)
                {
                    if (changed)
                    {
                        mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                        mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                        mitsumoriMeisaiDetail.KOSU = kosu;
                    }
                    resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
                }
            }

            // Returned without Distinct, so an info row can occur once for each run that ends on
            // its MEISAI_NO.
            return new Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>(resultMeisaiInf, resultMeisaiDetail);
        }

        /// <summary>
        /// 積上表取得通常
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報内訳</param>
        /// <param name="meisaikeTekiyo">摘要情報</param>
        /// <param name="mitsumoriShuyaku">見積り集約(参考積上げ)</param>
        /// <returns>積上表情報</returns>
        public static Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>> SyuyakuNormal(
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo,
            IEnumerable<DObjMitsumoriShuyakuInf> mitsumoriShuyaku)
        {
            // Result lists, running totals and motoIndex work as in SyuyakuIshiki; this is the
            // variant that ShukeiMeisaiInfAndDetail calls.
            List<UdtDatateikyoMeisaiInfRet> resultMeisaiInf = new List<UdtDatateikyoMeisaiInfRet>();
            List<UdtDatateikyoMeisaiDetailRet> resultMeisaiDetail = new List<UdtDatateikyoMeisaiDetailRet>();
            decimal? sekeiSu = null;
            decimal? meisaiSu = null;
            decimal? meisaiKg = null;
            decimal? kosu = null;
            string meisaiTekiyoNm = null;
            bool changed = false;

            List<DObjMitsumoriShuyakuInf> mitsumoriShuyakuList = new List<DObjMitsumoriShuyakuInf>(mitsumoriShuyaku);
            int motoIndex = 0;

            // Seeds the first run; the first entry's meisaiNo and mototeikbn must be non-null.
            if (mitsumoriShuyakuList.Count > 0)
            {
                sekeiSu = mitsumoriShuyakuList[motoIndex].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[motoIndex].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[motoIndex].meisaiKg;
                kosu = mitsumoriShuyakuList[motoIndex].kosu;
                meisaiTekiyoNm = CombineMeisaiTekiyoNm(meisaikeTekiyo, mitsumoriShuyakuList[motoIndex].meisaiNo.Value, mitsumoriShuyakuList[motoIndex].mototeikbn.Value);
            }

            #region 製作品対象外明細フラグリスト

            // kinUchiKbn codes that block folding. An entry carrying 3, 10, 11, 12, 13 or 14
            // neither joins the previous run nor takes in the next entry, so it always stays a row
            // of its own. The list holds int?, so Contains compares directly with the nullable
            // code, and a null code is not in the list.
            IList<int?> kinkUchiList = new List<int?>();
            kinkUchiList.Add(3); // 明細1：一式用対象外明細:製作品対象外明細
            kinkUchiList.Add(10);// 明細2：高校数用対象外明細
            kinkUchiList.Add(11);// 明細2：中学校数用対象外明細
            kinkUchiList.Add(12);// 明細2：小学校数用対象外明細
            kinkUchiList.Add(13);// 明細2：幼稚園数用対象外明細
            kinkUchiList.Add(14);// 明細2：保育所数用対象外明細

            #endregion

            for (int i = 1; i < mitsumoriShuyakuList.Count; i++)
            {
                // Summary text for entry i, used in the equality test and carried forward as the
                // run's reference text.
                string meiTn = CombineMeisaiTekiyoNm(meisaikeTekiyo, (long)mitsumoriShuyakuList[i].meisaiNo, (int)mitsumoriShuyakuList[i].mototeikbn);
                // A match needs the fields SyuyakuIshiki compares, without its Values.ONE_SET unit
                // rule, plus equal meisaiTn, and neither entry may have a kinUchiKbn from the list
                // above.
                if ((mitsumoriShuyakuList[motoIndex].uchiwakeNo == mitsumoriShuyakuList[i].uchiwakeNo) &&
                    (mitsumoriShuyakuList[motoIndex].oya_meisaiNo == mitsumoriShuyakuList[i].oya_meisaiNo) &&
                    (mitsumoriShuyakuList[motoIndex].mototeikbn == mitsumoriShuyakuList[i].mototeikbn) &&
                    (mitsumoriShuyakuList[motoIndex].meishoCd == mitsumoriShuyakuList[i].meishoCd) &&
                    (mitsumoriShuyakuList[motoIndex].tekiyoCd == mitsumoriShuyakuList[i].tekiyoCd) &&
                    (mitsumoriShuyakuList[motoIndex].makerNm == mitsumoriShuyakuList[i].makerNm) &&
                    (mitsumoriShuyakuList[motoIndex].teikaKg == mitsumoriShuyakuList[i].teikaKg) &&
                    (mitsumoriShuyakuList[motoIndex].kigoNm == mitsumoriShuyakuList[i].kigoNm) &&
                    (mitsumoriShuyakuList[motoIndex].meisaiNm == mitsumoriShuyakuList[i].meisaiNm) &&
                    (mitsumoriShuyakuList[motoIndex].taniNm == mitsumoriShuyakuList[i].taniNm) &&
                    (mitsumoriShuyakuList[motoIndex].kingakutaishogaiNm == mitsumoriShuyakuList[i].kingakutaishogaiNm) &&
                    (mitsumoriShuyakuList[motoIndex].meisaiTn == mitsumoriShuyakuList[i].meisaiTn) &&
                    (meisaiTekiyoNm == meiTn) &&
                    (!kinkUchiList.Contains(mitsumoriShuyakuList[motoIndex].kinUchiKbn)) &&
                    (!kinkUchiList.Contains(mitsumoriShuyakuList[i].kinUchiKbn)))
                {
                    //単品
                    sekeiSu = sekeiSu + mitsumoriShuyakuList[i].sekeiSu;
                    // Adds entry i to the run totals; a null value makes the affected total null.
                    meisaiSu = meisaiSu + mitsumoriShuyakuList[i].meisaiSu;
                    meisaiKg = meisaiKg + mitsumoriShuyakuList[i].meisaiKg;
                    kosu = kosu + mitsumoriShuyakuList[i].kosu;

                    changed = true;
                    motoIndex = i;
                    meisaiTekiyoNm = meiTn;
                    continue;
                }

                // Flushes the run that just ended: first its last entry's info rows, then the
                // matching details.
                IEnumerable<UdtDatateikyoMeisaiInfRet> mitsumoriMeisaiInf1 = from meiinf in meisaiInf
                                                                             where meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                             select meiinf;

                foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in mitsumoriMeisaiInf1)
                {
                    if (changed)
                    {
                        // The run total replaces SEKEI_SU only when entries were merged.
                        mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                    }
                    resultMeisaiInf.Add(mitsumoriMeisaiInf);
                }

                IEnumerable<UdtDatateikyoMeisaiDetailRet> mitsumoriMeisaiDetail1 = from meidetail in meisaiDetail
                                                                                   where meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                                   select meidetail;
                foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in mitsumoriMeisaiDetail1)
                {
                    if (changed)
                    {
                        // Detail quantities take the run totals for a merged run.
                        mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                        mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                        mitsumoriMeisaiDetail.KOSU = kosu;
                    }
                    resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
                }

                // Totals restart from entry i.
                sekeiSu = mitsumoriShuyakuList[i].sekeiSu;
                meisaiSu = mitsumoriShuyakuList[i].meisaiSu;
                meisaiKg = mitsumoriShuyakuList[i].meisaiKg;
                kosu = mitsumoriShuyakuList[i].kosu;
                changed = false;

                motoIndex = i;
                meisaiTekiyoNm = meiTn;

            }

            //最弟末子
            IEnumerable<UdtDatateikyoMeisaiInfRet> laterMeisaiInf = from meiinf in meisaiInf
                                                                    where mitsumoriShuyakuList.Count > 0 && meiinf.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo
                                                                    select meiinf;

            // The last run is flushed without an if. The Count > 0 test inside the query
            // short-circuits before the index is read, so an empty list yields no rows instead of
            // an index error.
            foreach (UdtDatateikyoMeisaiInfRet mitsumoriMeisaiInf in laterMeisaiInf)
            {
                if (changed)
                {
                    mitsumoriMeisaiInf.SEKEI_SU = sekeiSu;
                }
                resultMeisaiInf.Add(mitsumoriMeisaiInf);
            }

            // Details of the last entry, filtered by MEISAI_NO and MOTO_TEI_KBN, with the same
            // empty-list guard.
            IEnumerable<UdtDatateikyoMeisaiDetailRet> mitsumoriMeisaiDetail2 = from meidetail in meisaiDetail
                                                                               where mitsumoriShuyakuList.Count > 0 && meidetail.MEISAI_NO == mitsumoriShuyakuList[motoIndex].meisaiNo && meidetail.MOTO_TEI_KBN == mitsumoriShuyakuList[motoIndex].mototeikbn
                                                                               select meidetail;

            // Unlike the flushes inside the loop, the last run's details always receive the
            // running totals, even when nothing was merged. For a single entry these are its own
            // meisaiSu, meisaiKg and kosu, and a kosu from ShukeiMeisaiInfAndDetail is the summed
            // 公費 KOSU, which then replaces the detail's KOSU.
            foreach (UdtDatateikyoMeisaiDetailRet mitsumoriMeisaiDetail in mitsumoriMeisaiDetail2)
            {
                mitsumoriMeisaiDetail.MEISAI_SU = meisaiSu;
                mitsumoriMeisaiDetail.MEISAI_KG = meisaiKg;
                mitsumoriMeisaiDetail.KOSU = kosu;
                // Both sequences are returned through Distinct with the types' default equality,
                // which drops a row added by more than one run, such as an info row whose
                // MEISAI_NO has entries for two MOTO_TEI_KBN values.
                resultMeisaiDetail.Add(mitsumoriMeisaiDetail);
            }

            //distinctしていらないデータを弾く
            return new Tuple<IEnumerable<UdtDatateikyoMeisaiInfRet>, IEnumerable<UdtDatateikyoMeisaiDetailRet>>(resultMeisaiInf.Distinct(), resultMeisaiDetail.Distinct());
        }

        /// <summary>
        /// 明細摘要名称を改行で連結する
        /// </summary>
        public static string CombineMeisaiTekiyoNm(IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo, long meisaiNo, int motoTeiKbn)
        {
            // Starts empty, so a 明細 with no summary rows yields an empty string, and two such 明細
            // compare equal in the folding tests.
            string meisaiTekiyoNm = "";
            // A null collection is handled the same as having no summary rows.
            if (meisaikeTekiyo == null)
            {
                return meisaiTekiyoNm;
            }

            // Only the summary rows of this MEISAI_NO and MOTO_TEI_KBN are used, taken in DISP_NO
            // order.
            IOrderedEnumerable<UdtDatateikyoMeisaiTekiyoRet> meiteikyo = from meiTekiyo in meisaikeTekiyo
                                                                         where meiTekiyo.MEISAI_NO == meisaiNo && meiTekiyo.MOTO_TEI_KBN == motoTeiKbn
                                                                         orderby meiTekiyo.DISP_NO
                                                                         select meiTekiyo;
            foreach (UdtDatateikyoMeisaiTekiyoRet a in meiteikyo)
            {
                // Each TEKIYO_NM is followed by CR LF, including the last, so rows "A" and "B"
                // give "A\r\nB\r\n"; a null TEKIYO_NM contributes only the line break.
                meisaiTekiyoNm = meisaiTekiyoNm + a.TEKIYO_NM + "\r\n";
            }
            return meisaiTekiyoNm;
        }

        /// <summary>
        /// 改装対象データを取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeInfRet> GetOoUchiwakeInf(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInfRet)
        {
            // Empty result returned for null input, so callers can always enumerate.
            List<UdtDatateikyoUchiwakeInfRet> tempUchiwakeData = new List<UdtDatateikyoUchiwakeInfRet>();
            IEnumerable<UdtDatateikyoUchiwakeInfRet> ooUchiwakeData = tempUchiwakeData;

            if (uchiwakeInfRet == null)
            {
                return ooUchiwakeData;
            }

            // Self-join that finds every row whose OYA_UCHIWAKE_NO equals the UCHIWAKE_NO of some
            // row in the same collection, that is, every row whose parent is present.
            UdtDatateikyoUchiwakeInfRet[] kouchiwakedata = (from uchiInfOya in uchiwakeInfRet
                                                            join uchiInfKo in uchiwakeInfRet on uchiInfOya.UCHIWAKE_NO equals uchiInfKo.OYA_UCHIWAKE_NO
                                                            select new { uchiInfOya, uchiInfKo }).Select(a => a.uchiInfKo).ToArray();

            // Rows in DISP_NO order minus those children leave the top-level rows of this
            // collection, and a row whose parent is absent counts as top-level. Rows 1, 2 (parent
            // 1) and 3 (parent 9) give 1 and 3. Except also removes duplicates under the type's
            // default equality.
            ooUchiwakeData = (from ooUchiwake in uchiwakeInfRet
                              orderby ooUchiwake.DISP_NO
                              select ooUchiwake).Except(kouchiwakedata).ToArray();

            return ooUchiwakeData;
        }

        /// <summary>
        /// 内訳番号に対する内訳情報情報を取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeDetailRet> GetUchiwakeNoDetail(IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetail, UdtDatateikyoUchiwakeInfRet uchiwakeInf)
        {
            // Empty result for a null collection or a null target.
            List<UdtDatateikyoUchiwakeDetailRet> tempUchiwakeData = new List<UdtDatateikyoUchiwakeDetailRet>();
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakedetailInfo = tempUchiwakeData;

            if (uchiwakeDetail == null || uchiwakeInf == null)
            {
                return uchiwakedetailInfo;
            }

            // Detail rows of the given 内訳, ordered by MOTO_TEI_KBN and copied into an array.
            uchiwakedetailInfo = (from uchi in uchiwakeDetail
                                  where uchi.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO
                                  orderby uchi.MOTO_TEI_KBN
                                  select uchi).ToArray();

            return uchiwakedetailInfo;
        }

        /// <summary>
        /// 内訳番号に対する内訳摘要の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> GetUchiwakeNoTekiyo(IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyo, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
        {
            // Summary rows for one 内訳 detail's UCHIWAKE_NO and MOTO_TEI_KBN, in DISP_NO order;
            // unlike GetUchiwakeNoDetail there is no null check, so both arguments must be
            // non-null.
            IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTeiInf = (from uchi in uchiwakeTekiyo
                                                                          where uchi.UCHIWAKE_NO == uchiwakeDetail.UCHIWAKE_NO && uchi.MOTO_TEI_KBN == uchiwakeDetail.MOTO_TEI_KBN
                                                                          orderby uchi.DISP_NO
                                                                          select uchi).ToArray();
            return uchiwakeTeiInf;
        }

        /// <summary>
        /// 親の内訳情報情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeInfRet> GetOyaUchiwakeNoInf(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf, UdtDatateikyoUchiwakeInfRet oyaUchiwakeInf, bool commentP)
        {
            //comentP印刷せずfalse,印刷true

            IEnumerable<UdtDatateikyoUchiwakeInfRet> oyaUchiwakeInfInfo = null;

            // Without the print flag, every direct child of the given 内訳 is returned in DISP_NO
            // order.
            if (commentP == false)
            {
                oyaUchiwakeInfInfo = (from uchi in uchiwakeInf
                                      where uchi.OYA_UCHIWAKE_NO == oyaUchiwakeInf.UCHIWAKE_NO
                                      orderby uchi.DISP_NO
                                      select uchi).ToArray();
            }
            else
            {
                // With commentP true, children whose UCHIWAKE_ZOKUSEI_KBN is 2 or 4 are dropped. A
                // parent with 2 or 4 gives an empty result, since that part of the condition is
                // the same for every row.
                oyaUchiwakeInfInfo = (from uchi in uchiwakeInf
                                      where uchi.OYA_UCHIWAKE_NO == oyaUchiwakeInf.UCHIWAKE_NO
                                      && uchi.UCHIWAKE_ZOKUSEI_KBN != 2
                                      && uchi.UCHIWAKE_ZOKUSEI_KBN != 4
                                      && oyaUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 2
                                      && oyaUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN != 4
                                      orderby uchi.DISP_NO
                                      select uchi).ToArray();
            }

            return oyaUchiwakeInfInfo;
        }

        /// <summary>
        /// 内訳番号に対する明細情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiInfRet> GetUchiwakeNoMeisaiInf(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, long? uchiwakeNo)
        {
            // All 明細 of one 内訳 at every level, ordered by MEISAI_KAISO first and DISP_NO second,
            // so every level-1 row comes before any level-2 row rather than each child following
            // its parent.
            IEnumerable<UdtDatateikyoMeisaiInfRet> meiInf = (from mei in meisaiInf
                                                             where mei.UCHIWAKE_NO == uchiwakeNo
                                                             orderby mei.MEISAI_KAISO, mei.DISP_NO
                                                             select mei).ToArray();
            return meiInf;
        }

        /// <summary>
        /// 内訳の情報1階層目の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiInfRet> GetUchiwakeNoMeisai1Kaiso(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, UdtDatateikyoUchiwakeInfRet uchiwakeInf)
        {
            // Only rows without a parent (OYA_MEISAI_NO null) in the given 内訳, i.e. the first 明細
            // level, in DISP_NO order.
            IEnumerable<UdtDatateikyoMeisaiInfRet> meiUchiInf = (from ooMeisai in meisaiInf
                                                                 where ooMeisai.OYA_MEISAI_NO == null && ooMeisai.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO
                                                                 orderby ooMeisai.DISP_NO
                                                                 select ooMeisai).ToArray();
            return meiUchiInf;
        }

        /// <summary>
        /// 明細情報No　元提供区分で絞って明細情報内訳の情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiDetailRet> GetMeisaiNoDetail(IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail, UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            // Returns null, not an empty sequence, for a null info row, so callers have to test
            // the result before enumerating it.
            if (meisaiInf == null)
            {
                return null;
            }

            // Every detail row with the info row's MEISAI_NO, ordered by MOTO_TEI_KBN;
            // meisaiDetail itself is not checked for null.
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailInfo = (from mei in meisaiDetail
                                                                          where mei.MEISAI_NO == meisaiInf.MEISAI_NO
                                                                          orderby mei.MOTO_TEI_KBN
                                                                          select mei).ToArray();
            return meisaiDetailInfo;
        }

        /// <summary>
        /// 明細情報のNO　元提供区分で絞って明細摘要の情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiTekiyoRet> GetMeisaiNoTekiyo(IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo, UdtDatateikyoMeisaiDetailRet meisaiDetail)
        {
            // Same filter as CombineMeisaiTekiyoNm, but it returns the rows themselves in DISP_NO
            // order instead of joined text.
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaiTeiInf = (from mei in meisaikeTekiyo
                                                                      where mei.MEISAI_NO == meisaiDetail.MEISAI_NO && mei.MOTO_TEI_KBN == meisaiDetail.MOTO_TEI_KBN
                                                                      orderby mei.DISP_NO
                                                                      select mei).ToArray();
            return meisaiTeiInf;
        }

        /// <summary>
        /// 親ataの明細情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiInfRet> GetOyaMeisaiNoInf(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, UdtDatateikyoMeisaiInfRet oyaMeisaiInf, bool commentP)
        {
            IEnumerable<UdtDatateikyoMeisaiInfRet> oyaMeiInf = null;

            // Direct children of the given 明細, ordered by MEISAI_KAISO and then DISP_NO.
            if (commentP == false)
            {
                oyaMeiInf = (from mei in meisaiInf
                             where mei.OYA_MEISAI_NO == oyaMeisaiInf.MEISAI_NO
                             orderby mei.MEISAI_KAISO, mei.DISP_NO
                             select mei).ToArray();
            }
            else
            {
                // With commentP true, rows with MEISAI_ZOKUSEI_KBN 2 or 4 are left out, and a
                // parent with 2 or 4 yields no children at all; ShukeiMeisaiInfAndDetail applies
                // the same exclusion before folding.
                oyaMeiInf = (from mei in meisaiInf
                             where mei.OYA_MEISAI_NO == oyaMeisaiInf.MEISAI_NO && mei.MEISAI_ZOKUSEI_KBN != 2 &&
                             mei.MEISAI_ZOKUSEI_KBN != 4 && oyaMeisaiInf.MEISAI_ZOKUSEI_KBN != 2 && oyaMeisaiInf.MEISAI_ZOKUSEI_KBN != 4
                             orderby mei.MEISAI_KAISO, mei.DISP_NO
                             select mei).ToArray();
            }
            return oyaMeiInf;
        }

        /// <summary>
        /// 見積摘要情報の元データで絞って積上げ見積摘要情報の取得　見積摘要情報と申請摘要情報と施工摘要情報で使う用
        /// </summary>
        public static IEnumerable<UdtDatateikyoIshikiDetailRet> GetMeisaiNoIshiki(IEnumerable<UdtDatateikyoIshikiDetailRet> isshikiDetail, UdtDatateikyoMeisaiDetailRet meisaiDetail)
        {
            // Ishiki detail rows that point at this detail through HASEI_SAKI_MEISAI_NO with the
            // same MOTO_TEI_KBN; no ordering is applied, so input order is kept.
            IEnumerable<UdtDatateikyoIshikiDetailRet> ishiki = (from isshiki in isshikiDetail
                                                                where isshiki.HASEI_SAKI_MEISAI_NO == meisaiDetail.MEISAI_NO
                                                                && isshiki.MOTO_TEI_KBN == meisaiDetail.MOTO_TEI_KBN
                                                                select isshiki).ToArray();
            return ishiki;
        }

        /// <summary>
        /// 見積摘要情報の元データで絞って積上げ見積摘要情報の取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiInfRet> GetIshikiMeisaiNo(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, UdtDatateikyoIshikiDetailRet isshikiDetail)
        {
            // Info rows whose MEISAI_NO equals the ishiki row's own MEISAI_NO, not its
            // HASEI_SAKI_MEISAI_NO, in DISP_NO order.
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiIshikiInf = (from mei in meisaiInf
                                                                      where mei.MEISAI_NO == isshikiDetail.MEISAI_NO
                                                                      orderby mei.DISP_NO
                                                                      select mei).ToArray();
            return meisaiIshikiInf;
        }

        /// <summary>
        /// 改装データから親データを見つける
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiInfRet> GetMeisaiMotoData(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, UdtDatateikyoIshikiDetailRet isshikiDetail)
        {
            // Children of the ishiki row's MEISAI_NO whose KAI_SHUBETSU_KBN equals its
            // INJI_ISHIKI_SHIKIBETSU_KBN, in DISP_NO order.
            IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiIshikiInf = (from mei in meisaiInf
                                                                      where mei.OYA_MEISAI_NO == isshikiDetail.MEISAI_NO
                                                                      && mei.KAI_SHUBETSU_KBN == isshikiDetail.INJI_ISHIKI_SHIKIBETSU_KBN
                                                                      orderby mei.DISP_NO
                                                                      select mei).ToArray();
            return meisaiIshikiInf;
        }

        /// <summary>
        /// オーバー文字数の結合(文字列分割)
        /// </summary>
        public static List<string> EditOverMoji(string overMojiNm, bool? bikoMojisuSpaceAdd, bool? bikoMojisuKaigyo, bool? bikoMojisuSeigenMojisu, int remarkVolumeMax)
        {
            string midashiNm;
            List<string> retValue = new List<string>();

            // nullは怖いぜ
            if (overMojiNm == null)
            {
                // A null text yields a single empty string, so callers can still read the first
                // element.
                retValue.Add(string.Empty);
                return retValue;
            }

            // The limit is in Shift_JIS bytes, not characters. ASCII counts 1 byte and full-width
            // characters 2, so with a limit of 4, "ＡＢＣ" (6 bytes) is over while "ABCD" is not.
            if (remarkVolumeMax < Encoding.GetEncoding("Shift_JIS").GetByteCount(overMojiNm))
            {
                midashiNm = overMojiNm;
                // Spaces are removed only when the flag is exactly true (a null flag counts as
                // false) and only for text that was over the limit; text within the limit keeps
                // its spaces.
                if (bikoMojisuSpaceAdd == true)
                {
                    midashiNm = midashiNm.Replace(Values.SPACE, string.Empty);
                    midashiNm = midashiNm.Replace(Values.SPACE_MULTI, string.Empty);
                }

                // Spaceをとってからの再チェック
                if (remarkVolumeMax < Encoding.GetEncoding("Shift_JIS").GetByteCount(midashiNm))
                {
                    // Still too long after any space removal, so the text is cut by
                    // CommonUtility.SplitString at the byte limit.
                    List<string> listMidashiNm = CommonUtility.SplitString(midashiNm, remarkVolumeMax);
                    // With the line-break flag true, every piece is returned for output on
                    // separate lines; otherwise only the first piece is kept and the rest is
                    // dropped.
                    if (bikoMojisuKaigyo == true)
                    {
                        retValue = listMidashiNm;
                    }
                    else
                    {
                        retValue.Add(listMidashiNm[0]);
                    }
                }
                else
                {
                    // Removing spaces brought the text within the limit, so the shortened text is
                    // returned as one element.
                    retValue.Add(midashiNm);
                }
            }
            else
            {
                // Within the limit from the start, so the text is returned unchanged, spaces
                // included.
                retValue.Add(overMojiNm);
            }

            return retValue;
        }

        /// <summary>
        /// 名称摘要を設備の用途と工事で編集する
        /// </summary>
        public static void EditMeishoTekiyo(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail, IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo, int setsubiYotoInjiKbn, int setsubiSekoInjiKbn)
        {
            // Holds the 明細 name split at line breaks: element 0 is the title line and element 1,
            // when present, the second line.
            string[] meisaiNm = new string[2];
            String editMeisaiNm;

            // Pairs each info row with every detail row of the same MEISAI_NO and takes
            // INJI_YOTO_NM and INJI_SEKO_NM from the info row.
            var setsubi = from meiinf in meisaiInf
                          join detail in meisaiDetail on meiinf.MEISAI_NO equals detail.MEISAI_NO
                          select new
                          {
                              meisaiNo = meiinf.MEISAI_NO, // 明細Nｏ
                              meisaiNm = detail.MEISAI_NM, // 明細名称
                              yotoNn = meiinf.INJI_YOTO_NM, // 設用途NMｏ
                              sekoNm = meiinf.INJI_SEKO_NM, // 設工事NMｏ
                          };
            // Print-mode rules as coded: 2 puts the print name in front of the title line, 1 puts
            // it in front of the text line, and 0 leaves the 明細 name alone and is handled in the
            // summary pass below.
            foreach (var a in setsubi)
            {
                editMeisaiNm = string.Empty;

                // Detail rows without a name are skipped and left as they are.
                if (a.meisaiNm == null)
                {
                    continue;
                }

                // 改行で分割されてるよー
                meisaiNm = a.meisaiNm.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);

                // Mode-2 names go first, the 用途 name before the 施工 name.
                if (setsubiYotoInjiKbn == 2)
                {
                    editMeisaiNm += a.yotoNn;
                }
                if (setsubiSekoInjiKbn == 2)
                {
                    editMeisaiNm += a.sekoNm;
                }

                // 0番目がタイトルの方       
                if (meisaiNm.Length > 1)
                {
                    // With two or more lines, the title and a line break follow the mode-2 prefix.
                    // Name "T" + NewLine + "B", with 用途 mode 2 "Y" and 施工 mode 1 "S", gives "YT",
                    // NewLine, "SB".
                    editMeisaiNm = editMeisaiNm + meisaiNm[0] + Environment.NewLine;
                }
                else if (setsubiYotoInjiKbn == 2 || setsubiSekoInjiKbn == 2)
                {
                    // A one-line name with a non-empty mode-2 prefix gets a line break after the
                    // prefix, so "Y" and name "N" give "Y", NewLine, "N"; an empty prefix adds no
                    // break.
                    if (editMeisaiNm.Length > 0)
                    {
                        editMeisaiNm += Environment.NewLine;
                    }
                }

                // Mode-1 names are placed at the start of the final line of the result.
                if (setsubiYotoInjiKbn == 1)
                {
                    editMeisaiNm += a.yotoNn;
                }
                if (setsubiSekoInjiKbn == 1)
                {
                    editMeisaiNm += a.sekoNm;
                }

                // A one-line name becomes the final line; otherwise only the second line is used,
                // so lines after the second are dropped from the edited name.
                if (meisaiNm.Length == 1)
                {
                    editMeisaiNm += meisaiNm[0];
                }
                else
                {
                    editMeisaiNm += meisaiNm[1];
                }

                // 作成した摘要の明細Noを取得して摘要Noに溜める
                if (editMeisaiNm.Length > 0)
                {
                    // The edited name is written to every detail row with this MEISAI_NO, whatever
                    // its MOTO_TEI_KBN; an empty result writes nothing.
                    foreach (UdtDatateikyoMeisaiDetailRet udtMeisaiInf in meisaiDetail)
                    {
                        if (udtMeisaiInf.MEISAI_NO == a.meisaiNo)
                        {
                            udtMeisaiInf.MEISAI_NM = editMeisaiNm;
                        }
                    }
                }
            }

            // 摘要の方
            var meteikyo = from tk in meisaikeTekiyo
                           where tk.DISP_NO == 1
                           orderby tk.MEISAI_NO, tk.MOTO_TEI_KBN
                           select tk;

            // Left join from each info row to its summary rows with DISP_NO 1; an info row without
            // one still appears, with an empty tekiyoNm.
            var sheteikyo = from meiinf in meisaiInf
                            join tekiyo in meteikyo
                             on meiinf.MEISAI_NO equals tekiyo.MEISAI_NO into gj
                            from sub in gj.DefaultIfEmpty()
                            select new
                            {
                                meisaiNo = meiinf.MEISAI_NO,
                                tekiyoNm = sub == null ? string.Empty : sub.TEKIYO_NM,
                                yotoNn = meiinf.INJI_YOTO_NM,
                                sekoNm = meiinf.INJI_SEKO_NM,
                            };

            foreach (var a in sheteikyo)
            {
                editMeisaiNm = string.Empty;

                // Mode 0 attaches the print name after the text of the first summary line.
                if (setsubiYotoInjiKbn == 0)
                {
                    editMeisaiNm = a.tekiyoNm + a.yotoNn;
                }
                // This assignment replaces the previous one rather than extending it, so when both
                // modes are 0 only the 施工 name is attached.
                if (setsubiSekoInjiKbn == 0)
                {
                    editMeisaiNm = a.tekiyoNm + a.sekoNm;
                }

                // 作成した摘要の明細Noを取得して明細の摘要Noに入れる
                if (editMeisaiNm.Length > 0)
                {
                    // The result goes to the first summary row with this MEISAI_NO in the
                    // collection's own order, regardless of DISP_NO or MOTO_TEI_KBN. If the 明細 has
                    // no summary row, nothing is written.
                    foreach (UdtDatateikyoMeisaiTekiyoRet udtMeisaiInf in meisaikeTekiyo)
                    {
                        if (udtMeisaiInf.MEISAI_NO == a.meisaiNo)
                        {
                            udtMeisaiInf.TEKIYO_NM = editMeisaiNm;
                            // Only one summary row per pass is changed.
                            break;
                        }
                    }
                }
            }
        }

        // 指示書　公費で使うからとっておこう
        /// <summary>
        /// 公費内訳データ取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoKohiDetailRet> GetMeisaiNoKohiData(IEnumerable<UdtDatateikyoKohiDetailRet> kohiDetail, UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            // 公費 rows of one 明細, ordered by MOTO_TEI_KBN, then MEISHO_CD, then TEKIYO_CD.
            IEnumerable<UdtDatateikyoKohiDetailRet> kohiDataInfo = (from kouhi in kohiDetail
                                                                    where kouhi.MEISAI_NO == meisaiInf.MEISAI_NO
                                                                    orderby kouhi.MOTO_TEI_KBN, kouhi.MEISHO_CD, kouhi.TEKIYO_CD
                                                                    select kouhi).ToArray();
            return kohiDataInfo;
        }

        /// <summary>
        /// 経費内訳摘要データ情報取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> GetMeisaiNoKeihiData(IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> keihiInf, UdtDatateikyoMeisaiInfRet meisaiInf)
        {
            // 経費 rows are matched by the 明細's UCHIWAKE_NO, MEISHO_CD and TEKIYO_CD together, not
            // by MEISAI_NO, and are ordered by MOTO_TEI_KBN.
            IEnumerable<UdtDatateikyoUchiwakeKeihiInfRet> keihiDataInfo = (from keihi in keihiInf
                                                                           where keihi.UCHIWAKE_NO == meisaiInf.UCHIWAKE_NO
                                                                           && keihi.MEISHO_CD == meisaiInf.MEISHO_CD && keihi.TEKIYO_CD == meisaiInf.TEKIYO_CD
                                                                           orderby keihi.MOTO_TEI_KBN
                                                                           select keihi).ToArray();
            return keihiDataInfo;
        }

        /// <summary>
        /// 印刷階層設定データの取得
        /// </summary>
        public static IEnumerable<UdtMstPrintKaisoSetei> GetPrintKaisoSetei(IEnumerable<UdtMstPrintKaisoSetei> printKaisoSetei, int? uchiwakeKaisoNo)
        {
            // Print hierarchy settings whose KAISO_LEVEL_NO equals the given level, returned as an
            // array.
            IEnumerable<UdtMstPrintKaisoSetei> kaisoData = (from kaiso in printKaisoSetei
                                                            where kaiso.KAISO_LEVEL_NO == uchiwakeKaisoNo
                                                            select kaiso).ToArray();
            return kaisoData;
        }

        /// <summary>
        /// 区分と区分表示Noから該当する内訳記号情報の取得
        /// </summary>
        public static UdtUchiwakeKigoListRet GetUchiwakeKigoData(IEnumerable<UdtUchiwakeKigoListRet> uchiwakeKigoList, int uchiwakeKigoKbn, int dispNo)
        {
            // First() throws InvalidOperationException when no 内訳 symbol has this
            // UCHIWAKE_KIGO_KBN and display number, so callers must pass an existing pair; with
            // several matches, the first in input order is used.
            UdtUchiwakeKigoListRet tmpUchiwakeData = (from udtKigo in uchiwakeKigoList
                                                      where udtKigo.UCHIWAKE_KIGO_KBN == uchiwakeKigoKbn && udtKigo.UCHIWAKE_KIGO_DISP_NO == dispNo
                                                      select udtKigo).First();
            return tmpUchiwakeData;
        }

        /// <summary>
        /// 内訳番号から内訳情報データの取得
        /// </summary>
        public static UdtDatateikyoUchiwakeInfRet GetUchiwakeNoInfData(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf, Nullable<long> uchiwakeNo)
        {
            // Same First() rule: the 内訳 number must exist in the collection, or
            // InvalidOperationException is thrown.
            UdtDatateikyoUchiwakeInfRet ooUchiwakeData = (from udtUchiInf in uchiwakeInf
                                                          where udtUchiInf.UCHIWAKE_NO == uchiwakeNo
                                                          select udtUchiInf).First();
            return ooUchiwakeData;
        }

        /// <summary>
        /// 明細番号から明細情報データの取得
        /// </summary>
        public static UdtDatateikyoMeisaiInfRet GetMeisaiNoInfData(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf, Nullable<long> meisaiNo)
        {
            // Throws InvalidOperationException when no 明細 has this number; otherwise the first
            // match in input order is returned.
            UdtDatateikyoMeisaiInfRet tmpMeisaiData = (from mei in meisaiInf
                                                       where mei.MEISAI_NO == meisaiNo
                                                       select mei).First();
            return tmpMeisaiData;
        }

        /// <summary>
        /// 明細情報から明細情報明細リストに含まれるデータを取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiDetailRet> GetMeisaiNosDetailData(IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetail, IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf)
        {
            // Keeps detail rows whose MEISAI_NO appears in meisaiInf, in meisaiDetail order; the
            // Select over meisaiInf is evaluated again for each detail row.
            IEnumerable<UdtDatateikyoMeisaiDetailRet> tmpMeisaiData = (from x in meisaiDetail
                                                                       where meisaiInf.Select(a => a.MEISAI_NO).Contains(x.MEISAI_NO)
                                                                       select x).ToArray();
            return tmpMeisaiData;
        }

        /// <summary>
        /// 明細情報に含まれる明細情報摘要リストに含まれるデータを取得
        /// </summary>
        public static IEnumerable<UdtDatateikyoMeisaiTekiyoRet> GetMeisaiNosTekiyoData(IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyo, IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInf)
        {
            // The MEISAI_NO list is built once into an array before filtering, unlike in
            // GetMeisaiNosDetailData.
            IEnumerable<Nullable<long>> meisaiNoList = meisaiInf.Select(a => a.MEISAI_NO).ToArray();
            // Ordered by MOTO_TEI_KBN and then DISP_NO only; the sort is stable, so rows of
            // different 明細 with equal keys keep their input order.
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> tmpMeisaiTekiyo = (from x in meisaikeTekiyo
                                                                         where meisaiNoList.Contains(x.MEISAI_NO)
                                                                         orderby x.MOTO_TEI_KBN, x.DISP_NO
                                                                         select x).ToArray();
            return tmpMeisaiTekiyo;

        }

        /// <summary>
        /// 内訳情報、1つの内訳情報番号から内訳情報ツリー比較
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeInfRet> GetUchiwakeNoInfTree(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf, UdtDatateikyoUchiwakeInfRet uchiwakeInf1Item)
        {
            // The trailing "/" limits matches to descendants: for path "1/2", the prefix "1/2/"
            // finds "1/2/5" and "1/2/5/7" but not "1/2" itself or "1/23".
            string findUchiwakeNoPath = uchiwakeInf1Item.UCHIWAKE_NO_PATH + "/";
            // Matches are ordered as strings by UCHIWAKE_DISP_NO_PATH and copied into an array.
            IEnumerable<UdtDatateikyoUchiwakeInfRet> tmpTreeInf = (from uchi in uchiwakeInf
                                                                   where uchi.UCHIWAKE_NO_PATH.StartsWith(findUchiwakeNoPath)
                                                                   orderby uchi.UCHIWAKE_DISP_NO_PATH
                                                                   select uchi).ToArray();
            return tmpTreeInf;
        }

        /// <summary>
        /// 内訳情報、1つの内訳情報番号から内訳情報ツリー比較(selfでの指定も可とする)
        /// </summary>
        public static IEnumerable<UdtDatateikyoUchiwakeInfRet> GetUchiwakeNoInfTree(IEnumerable<UdtDatateikyoUchiwakeInfRet> uchiwakeInf, UdtDatateikyoUchiwakeInfRet uchiwakeInf1Item, bool onSelf)
        {
            string findUchiwakeNoPath;
            if (onSelf == true)
            {
                // With onSelf, the bare path is the prefix, so the item itself is included, along
                // with any path that merely starts with the same characters, such as "1/23" for
                // "1/2".
                findUchiwakeNoPath = uchiwakeInf1Item.UCHIWAKE_NO_PATH;
            }
            else
            {
                // Otherwise the prefix is the same descendant-only one used by the two-argument
                // overload.
                findUchiwakeNoPath = uchiwakeInf1Item.UCHIWAKE_NO_PATH + "/";
            }
            IEnumerable<UdtDatateikyoUchiwakeInfRet> tmpTreeInf = (from uchi in uchiwakeInf
                                                                   where uchi.UCHIWAKE_NO_PATH.StartsWith(findUchiwakeNoPath)
                                                                   orderby uchi.UCHIWAKE_DISP_NO_PATH
                                                                   select uchi).ToArray();
            return tmpTreeInf;
        }

        /// <summary>
        /// 内訳階層No取得
        /// </summary>
        public static int? GetUchiwakeKaisoNo(int? oyaUchiwakeKaisoNo, int? uchiwakeKaisoNo)
        {
            // Relative level of a 内訳 below a given ancestor, with the ancestor's own level counted
            // as 1: parent 2 and child 4 give 4 − 2 + 1 = 3.
            int? uchiKaisoSa = uchiwakeKaisoNo - oyaUchiwakeKaisoNo;
            // A difference of 0, i.e. the same level as the ancestor, gives 1. A null input makes
            // the difference null, so this branch is skipped and the next branch returns null.
            if ((uchiKaisoSa == 0) && (uchiKaisoSa != null))
            {
                return 1;
            }
            else
            {
                // A null difference stays null through the lifted + 1.
                return uchiKaisoSa + 1;
            }
        }

        /// <summary>
        /// 明細階層No取得
        /// </summary>
        public static int? GetMeisaiKaisoNo(int? ooUchiwakeKaisoNo, int? uchiwakeKaisoNo, int? meisaiKaisoNo)
        {
            // 明細 level in the export tree: the 内訳's relative level plus the 明細's own level. 内訳
            // levels 1 and 2 give 2, and with meisaiKaisoNo 1 the result is 3; any null input
            // gives null.
            int? uchiKaisoNo = GetUchiwakeKaisoNo(ooUchiwakeKaisoNo, uchiwakeKaisoNo);
            return uchiKaisoNo + meisaiKaisoNo;
        }

        /// <summary>
        /// ファイル出力：提供データ　見出し名称(摘要)、摘要、備考編集処理
        /// </summary>
        /// <param name="name">見出し名称</param>
        /// <param name="tekiyo">摘要</param>
        /// <param name="biko">備考</param>
        /// <param name="comment1">コメント1</param>
        /// <param name="comment2">コメント2</param>
        /// <param name="biko2">備考2</param>
        /// <param name="dataExportInf">データエクスポート情報</param>
        /// <param name="nameMax">見出し名称限界値</param>
        /// <param name="tekiyoMax">摘要限界値</param>
        /// <param name="bikoMax">備考限界値</param>
        /// <param name="comment1Max">コメント1限界値</param>
        /// <param name="comment2Max">コメント2限界値</param>
        /// <param name="biko2Max">備考2限界値</param>
        /// <returns>編集後の各文字列リスト</returns>
        public static Tuple<List<string>,List<string>,List<string>,List<string>,List<string>,List<string>> EditFileTeikyoMeisyoRemark(
            string name,
            string tekiyo,
            string biko,
            string comment1,
            string comment2,
            string biko2,
            VmExportInfo dataExportInf,
            int nameMax,
            int tekiyoMax,
            int bikoMax,
            int comment1Max,
            int comment2Max,
            int biko2Max)
        {
            // One list of output lines per field, in the same order as the returned tuple.
            List<string> nameList = new List<string>();
            List<string> tekiyoList = new List<string>();
            List<string> bikoList = new List<string>();
            List<string> comment1List = new List<string>();
            List<string> comment2List = new List<string>();
            List<string> biko2List = new List<string>();

            // A null name is treated as empty, which fits any non-negative limit and so comes back
            // as a single empty string.
            if (name == null)
            {
                name = string.Empty;
            }
            // The name follows the same steps as EditOverMoji, but with the NameVolumeSpace and
            // NameVolumeNew flags and the class's own full-width and half-width space constants
            // instead of Values.SPACE and Values.SPACE_MULTI.
            if (nameMax < Encoding.GetEncoding("Shift_JIS").GetByteCount(name))
            {
                string midashiNm = name;

                // Full-width spaces are removed first, then half-width ones, and only when the
                // name is over the limit and the flag is true.
                if (dataExportInf.NameVolumeSpace == true)
                {
                    midashiNm = midashiNm.Replace(SPACE_WIDE, string.Empty).Replace(SPACE, string.Empty);
                }

                // Spaceをとってからの再チェック
                if (nameMax < Encoding.GetEncoding("Shift_JIS").GetByteCount(midashiNm))
                {
                    //見出し名称：編集後の上限バイト数を超過している場合

                    // ファイル出力：提供データ_見出し名称_分割名称挿入
                    List<string> listMidashiNm = CommonUtility.SplitString(midashiNm, nameMax);
                    // Over the limit even without spaces: all split pieces are kept when
                    // NameVolumeNew is true, otherwise only the first.
                    if (dataExportInf.NameVolumeNew == true)
                    {
                        nameList = listMidashiNm;
                    }
                    else
                    {
                        nameList.Add(listMidashiNm[0]);
                    }
                }
                else
                {
                    // Removing spaces was enough to fit the limit.
                    nameList.Add(midashiNm);
                }
            }
            else
            {
                //見出し名称：編集後の上限バイト数を満たしていない場合
                nameList.Add(name);
            }

            // 摘要（ID:10に改名、見出しパスにも表示することにした）
            tekiyoList = EditOverMoji(tekiyo, dataExportInf.SummarySpace, dataExportInf.SummaryNew, dataExportInf.SummaryMax, tekiyoMax);

            //ID:9の備考欄になった
            bikoList = EditOverMoji(biko, dataExportInf.RemarkSpace,  dataExportInf.RemarkNew, dataExportInf.RemarkMax, bikoMax);

            // 項目9~13のそれぞれにビフォーアフターがあったからそのまま
            comment1List = EditOverMoji(comment1, dataExportInf.RemarkSpace, dataExportInf.RemarkNew, dataExportInf.RemarkMax, comment1Max);
            // The 摘要 uses the Summary flags, while 備考, comment 1, comment 2 and 備考2 all share the
            // Remark flags, each with its own byte limit.
            comment2List = EditOverMoji(comment2, dataExportInf.RemarkSpace, dataExportInf.RemarkNew, dataExportInf.RemarkMax, comment2Max);
            biko2List = EditOverMoji(biko2, dataExportInf.RemarkSpace, dataExportInf.RemarkNew, dataExportInf.RemarkMax, biko2Max);

            // The tuple keeps parameter order: name, 摘要, 備考, comment 1, comment 2, 備考2.
            return new Tuple<List<string>, List<string>, List<string>, List<string>, List<string>, List<string>>(
                nameList, tekiyoList, bikoList, comment1List,comment2List,biko2List);

        }
        #endregion
    }
}
