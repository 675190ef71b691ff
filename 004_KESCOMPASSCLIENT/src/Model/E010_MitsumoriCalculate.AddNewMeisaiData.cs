/*
 * Registers line items with the shared MeisaiCalc collections, removes them, and looks up line and
 * breakdown rows by their key pairs. A line built from a standard-line record is stamped "I" with
 * all its child rows, then its detail amounts are calculated and autoCalc runs on its header; with
 * isTateKeisan the column totals follow, then ResetEvent. A line set from the web service is
 * appended as received, and autoCalc runs on each header before TateKeisanAllMeisai runs once.
 * Deletion removes unsaved lines outright but only stamps saved ones "D". The lookups match on a
 * number plus a temporary number and return null when no row matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積計算クライアント処理を実装するクラスです。
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        #region 売伝標準明細からの明細追加・削除
        /// <summary>
        /// Appends one line record and its child rows, stamped "I" so they are treated as new, then
        /// recalculates. rec.MeisaiInf and rec.MeisaiDetail must be non-null; every other child
        /// collection is skipped when null. isTateKeisan decides whether column totals are
        /// recomputed for this line's details.
        /// </summary>
        public void AddNewMeisaiData(DObjMeisaiRec rec,Boolean isTateKeisan)
        {
            rec.MeisaiInf.UPDATE_CD = "I";
            MeisaiCalc.MeisaiList.Add(rec.MeisaiInf);
            // Collects any remark rows already held under this line's keys so that only one remark
            // row stays per line.
            List<UdtIOMeisaiDALRIVOBiko> fjtbikolist = new List<UdtIOMeisaiDALRIVOBiko>();

            if (rec.MeisaiDALRIVOBiko != null)
            {
                // ToList takes a snapshot of the matches, so the loop below can remove them from
                // the same collection it filtered without breaking enumeration.
                fjtbikolist = MeisaiCalc.MeisaiDALRIVOBiko.Where(A => A.MEISAI_NO == rec.MeisaiDALRIVOBiko.MEISAI_NO
                                                                  && A.KARI_MEISAI_NO == rec.MeisaiDALRIVOBiko.KARI_MEISAI_NO).ToList();
            }
            if (fjtbikolist.Count() != 0)
            {
                foreach (var fjtbiko in fjtbikolist)
                {
                    MeisaiCalc.MeisaiDALRIVOBiko.Remove(fjtbiko);
                }
            }
            // With no remark supplied, a blank row is created and keyed from the header, so every
            // added line still gets exactly one remark row. Nothing is removed in this case,
            // because the search above runs only for a supplied remark.
            if (rec.MeisaiDALRIVOBiko == null)
            {
                rec.MeisaiDALRIVOBiko = new UdtIOMeisaiDALRIVOBiko();
                rec.MeisaiDALRIVOBiko.MEISAI_NO = rec.MeisaiInf.MEISAI_NO;
                rec.MeisaiDALRIVOBiko.KARI_MEISAI_NO = rec.MeisaiInf.KARI_MEISAI_NO;
                rec.MeisaiDALRIVOBiko.BUKEN_NO = rec.MeisaiInf.BUKEN_NO;
            }
            MeisaiCalc.MeisaiDALRIVOBiko.Add(rec.MeisaiDALRIVOBiko);
            // Each detail is registered before its amount is calculated, and the tax amount is
            // calculated only under the ICMOSAKI option, after the amount.
            foreach (UdtIOMeisaiDetail detail in rec.MeisaiDetail)
            {
                detail.UPDATE_CD = "I";
                MeisaiCalc.MeisaiDetailList.Add(detail);
                calcMeisaiKingaku(detail); //明細金額計算
                //特定オプションの場合は明細税額計算
                if ((App.Current.OptionCode == ClientConstant.OPT_CODE.ICMOSAKI))
                {
                    calcZeGaku(detail); //明細計算
                }
            }

            // Summary, labour, design and external child rows are only stamped and appended. They
            // take no part in the per-detail calculation above.
            if (rec.MeisaiTekiyo != null)
            {
                foreach (UdtIOMeisaiTekiyo _tekiyo in rec.MeisaiTekiyo)
                {
                    _tekiyo.UPDATE_CD = "I";
                    MeisaiCalc.MeisaiTekiyoList.Add(_tekiyo);
                }
            }

            if (rec.KohiDetail != null)
            {
                foreach (UdtIOKohiDetail kohi in rec.KohiDetail)
                {
                    kohi.UPDATE_CD = "I";
                    MeisaiCalc.KohiDetailList.Add(kohi);
                }
            }

            if (rec.IshikiDetail != null)
            {
                foreach (UdtIOIshikiDetail ishiki in rec.IshikiDetail)
                {
                    ishiki.UPDATE_CD = "I";
                    MeisaiCalc.IshikiDetailList.Add(ishiki);
                }
            }

            if (rec.GaibuMeisaiDetail != null)
            {
                foreach (UdtIOMeisaiDetail _detail in rec.GaibuMeisaiDetail)
                {
                    _detail.UPDATE_CD = "I";
                    MeisaiCalc.GaibuMeisaiDetailList.Add(_detail);
                }
            }

            if (rec.GaibuMeisaiTekiyo != null)
            {
                foreach (UdtIOMeisaiTekiyo _tekiyo in rec.GaibuMeisaiTekiyo)
                {
                    _tekiyo.UPDATE_CD = "I";
                    MeisaiCalc.GaibuMeisaiTekiyoList.Add(_tekiyo);
                }
            }

            // Runs once on the header after all of its child rows have been appended.
            autoCalc(rec.MeisaiInf);
            if (isTateKeisan == true)
            {
                // Passes only this line's details, not the whole list.
                tateKeisanOnRowChange(rec.MeisaiDetail);
            }
            //見積計算用イベントの再開
            ResetEvent();
        }
        #endregion

        #region WebServiceからの明細追加・削除
        /// <summary>
        /// Loads lines as the web service returned them, without changing UPDATE_CD. The saved
        /// state therefore comes from the server data. Each null list is skipped.
        /// </summary>
        public void AddNewMeisaiData(WsMeisaiData wsData)
        {
            if (wsData.MeisaiList != null)
            {
                foreach (UdtIOMeisaiInf meisai in wsData.MeisaiList)
                {
                    MeisaiCalc.MeisaiList.Add(meisai);
                }
            }

            // Remark rows are loaded only when header rows came too. A payload with remarks but no
            // MeisaiList adds no remarks.
            if (wsData.MeisaiList != null && wsData.MeisaiDALRIVOBikoList != null)
            {
                foreach (UdtIOMeisaiDALRIVOBiko _bikou in wsData.MeisaiDALRIVOBikoList)
                {
                    MeisaiCalc.MeisaiDALRIVOBiko.Add(_bikou);
                }
            }

            if (wsData.MeisaiDetailList != null)
            {
                foreach (UdtIOMeisaiDetail detail in wsData.MeisaiDetailList)
                {
                    MeisaiCalc.MeisaiDetailList.Add(detail);
                }
            }

            if (wsData.MeisaiTekiyoList != null)
            {
                foreach (UdtIOMeisaiTekiyo _tekiyo in wsData.MeisaiTekiyoList)
                {
                    MeisaiCalc.MeisaiTekiyoList.Add(_tekiyo);
                }
            }

            if (wsData.KohiDetailList != null)
            {
                foreach (UdtIOKohiDetail kohi in wsData.KohiDetailList)
                {
                    MeisaiCalc.KohiDetailList.Add(kohi);
                }
            }

            if (wsData.IshikiDetailList != null)
            {
                foreach (UdtIOIshikiDetail ishiki in wsData.IshikiDetailList)
                {
                    MeisaiCalc.IshikiDetailList.Add(ishiki);
                }
            }

            //自動計算
            if (wsData.MeisaiList != null)
            {
                // Recalculation starts only after every list is loaded, so each autoCalc call runs
                // with the whole payload already in the collections.
                foreach(UdtIOMeisaiInf meisai in wsData.MeisaiList)
                {
                    autoCalc(meisai);
                }
            }

            //縦計算
            TateKeisanAllMeisai();
        }
        #endregion

        #region 明細行削除
        /// <summary>
        /// 明細情報・明細発注・明細摘要・工費明細・意匠明細を削除します。
        /// </summary>
        public void DelMeisaiData(DObjMeisaiRec rec)
        {
            // A line without MEISAI_NO has never been numbered. Its rows are removed from the
            // collections, so nothing about it remains to send.
            if (!rec.MeisaiInf.MEISAI_NO.HasValue)
            {
                //---------通常の明細を削除する場合
                MeisaiCalc.MeisaiList.Remove(rec.MeisaiInf);
                // The remark row is removed only under the DALRIVO option. Under other options it
                // stays in MeisaiDALRIVOBiko.
                if((App.Current.OptionCode == ClientConstant.OPT_CODE.DALRIVO))
                {
                    MeisaiCalc.MeisaiDALRIVOBiko.Remove(rec.MeisaiDALRIVOBiko);
                }
                // rec.MeisaiDetail is not checked for null, so it must be set. The ToList snapshot
                // keeps the loop unaffected if the removal changes that collection.
                foreach (UdtIOMeisaiDetail detail in rec.MeisaiDetail.ToList())
                {
                    MeisaiCalc.MeisaiDetailList.Remove(detail);
                }

                //摘要明細
                if (rec.MeisaiTekiyo != null)
                {
                    foreach (UdtIOMeisaiTekiyo _tekiyo in rec.MeisaiTekiyo.ToList())
                    {
                        MeisaiCalc.MeisaiTekiyoList.Remove(_tekiyo);
                    }
                }

                //工費明細
                if (rec.KohiDetail != null)
                {
                    foreach (UdtIOKohiDetail _k in rec.KohiDetail.ToList())
                    {
                        MeisaiCalc.KohiDetailList.Remove(_k);
                    }
                }
                //意匠明細
                if (rec.IshikiDetail != null)
                {
                    foreach (UdtIOIshikiDetail _i in rec.IshikiDetail.ToList())
                    {
                        MeisaiCalc.IshikiDetailList.Remove(_i);
                    }
                }
            }
            else
            {
                //---------確認済みの明細を削除する場合
                rec.MeisaiInf.UPDATE_CD = "D";
                //明細情報
                foreach (UdtIOMeisaiDetail _dt in rec.MeisaiDetail.ToList())
                {
                    // Numbered lines stay in the collections, stamped "D", so the deletion can be
                    // carried out from UPDATE_CD. The header, details, labour and design rows are
                    // stamped, and the remark row is left as it is.
                    _dt.UPDATE_CD = "D";
                }

                //摘要明細
                if (rec.MeisaiTekiyo != null)
                {
                    // Unlike the other child rows, summary rows of a numbered line are removed
                    // outright rather than stamped "D".
                    foreach (UdtIOMeisaiTekiyo _tekiyo in rec.MeisaiTekiyo.ToList())
                    {
                        MeisaiCalc.MeisaiTekiyoList.Remove(_tekiyo);
                    }
                }

                //工費明細
                if (rec.KohiDetail != null)
                {
                    foreach (UdtIOKohiDetail _k in rec.KohiDetail.ToList())
                    {
                        _k.UPDATE_CD = "D";
                    }
                }
                //意匠明細
                if (rec.IshikiDetail != null)
                {
                    foreach (UdtIOIshikiDetail _i in rec.IshikiDetail.ToList())
                    {
                        _i.UPDATE_CD = "D";
                    }
                }
            }

        }
        #endregion

        #region	取得メソッド

        /// <summary>
        /// Both keys are compared with nullable equality, so a null key matches only a null field.
        /// For example, (null, 5) finds a row with UCHIWAKE_NO null and KARI_UCHIWAKE_NO 5.
        /// DefaultIfEmpty(null).First() returns the first match, or null when none matches.
        /// </summary>
        private UdtIOUchiwakeInf getUchiwakeInf(long? uchiwakeNo, long? kariUchiwakeNo)
        {
            return UchiwakeCalc.UchiwakeList.Where(A => A.UCHIWAKE_NO == uchiwakeNo && A.KARI_UCHIWAKE_NO == kariUchiwakeNo).DefaultIfEmpty(null).First();
        }

        private UdtIOMeisaiInf getMeisaiInf(long? meisaiNo, long? kariMeisaiNo)
        {
            return MeisaiCalc.MeisaiList.Where(A => A.MEISAI_NO == meisaiNo && A.KARI_MEISAI_NO == kariMeisaiNo).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// One number is tried against either key field, and the first row in list order wins. A
        /// null kanriNo matches any row whose UCHIWAKE_NO or KARI_UCHIWAKE_NO is null.
        /// </summary>
        private UdtIOUchiwakeInf getUchiwakeInf(long? kanriNo)
        {
            return UchiwakeCalc.UchiwakeList.Where(A => A.UCHIWAKE_NO == kanriNo || A.KARI_UCHIWAKE_NO == kanriNo).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// Same either-field match as the breakdown lookup. Rows stamped "D" are also excluded, so
        /// a deleted line is never returned.
        /// </summary>
        private UdtIOMeisaiInf getMeisaiInf(long? kanriNo)
        {
            //			 見積計算処理で見積Noをキーに明細行を取得する際に
            //			 仮明細行が見積Noを持つ場合があるので除外するように修正
            return MeisaiCalc.MeisaiList.Where(A => (A.MEISAI_NO == kanriNo || A.KARI_MEISAI_NO == kanriNo) && A.UPDATE_CD != "D").DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// MOTO_TEI_KBN picks one detail among the several that share a breakdown key. A null kbn
        /// matches only rows whose kbn is null.
        /// </summary>
        private UdtIOUchiwakeDetail getUchiwakeDetail(long? uchiwakeNo, long? kariUchiwakeNo, int? mototeiKbn)
        {
            return UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == uchiwakeNo
                                                   && A.KARI_UCHIWAKE_NO == kariUchiwakeNo
                                                   && A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
        }

        private UdtIOMeisaiDetail getMeisaiDetail(long? meisaiNo, long? karimeisaiNo, int? mototeiKbn)
        {
            return MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == meisaiNo
                                            && A.KARI_MEISAI_NO == karimeisaiNo
                                            && A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// ToArray fixes the result when called, so later additions or removals in
        /// UchiwakeDetailList do not change what the caller iterates.
        /// </summary>
        private IEnumerable<UdtIOUchiwakeDetail> getUchiwakeDetailList(long? uchiwakeNo, long? kariUchiwakeNo)
        {
            return UchiwakeCalc.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == uchiwakeNo
                                                    && A.KARI_UCHIWAKE_NO == kariUchiwakeNo).ToArray();
        }

        private UdtIOUchiwakeDALRIVOBiko getUchiwakeDALRIVOBiko(long? uchiwakeNo, long? kariUchiwakeNo)
        {
            return UchiwakeCalc.UchiwakeDALRIVOBiko.Where(A => A.UCHIWAKE_NO == uchiwakeNo && A.KARI_UCHIWAKE_NO == kariUchiwakeNo).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// Returns a snapshot array of every detail under the line's key pair, which is empty when
        /// none match.
        /// </summary>
        private IEnumerable<UdtIOMeisaiDetail> getMeisaiDetailList(long? MeisaiNo, long? kariMeisaiNo)
        {
            return MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == MeisaiNo && A.KARI_MEISAI_NO == kariMeisaiNo).ToArray();
        }

        private UdtIOMeisaiDALRIVOBiko getMeisaiDALRIVOBiko(long? MeisaiNo, long? kariMeisaiNo)
        {
            return MeisaiCalc.MeisaiDALRIVOBiko.Where(A => A.MEISAI_NO == MeisaiNo && A.KARI_MEISAI_NO == kariMeisaiNo).DefaultIfEmpty(null).First();
        }

        /// <summary>
        /// Returns null when OyaUchiwakeDetail has not been set, rather than throwing. Otherwise it
        /// returns the first entry with the given MOTO_TEI_KBN, or null.
        /// </summary>
        private UdtIOUchiwakeDetail getOyaDetail(int? mototeiKbn)
        {
            if (OyaUchiwakeDetail == null)
            {
                return null;
            }
            return OyaUchiwakeDetail.Where(A => A.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty(null).First();
        }

        #endregion
    }
}
