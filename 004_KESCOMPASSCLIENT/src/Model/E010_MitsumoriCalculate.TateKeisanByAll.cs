/*
 * Recalculates consumption tax and vertical totals (縦計算) for the estimate breakdown rows
 * (Uchiwake) and the detail rows (Meisai) held in UchiwakeCalc and MeisaiCalc. ShohizeiKeisanAll
 * passes each eligible breakdown row to shohizeiKeisan in display order. The tateKeisanOnRowChange
 * overloads pass each given detail to tateKeisanAll. The TateKeisanByAll overloads handle a total
 * row: they find the block of ordinary rows above it, sum their amounts, round the sum, pass it to
 * reverseTanka with each of the total's details, and then store it on that detail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.Data;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 消費税を計算する。
        /// 再計算処理の対象となるデータは(F11)、<br/> 
        /// かつ削除フラグではない、<br/>
        /// かつ消費税フラグが有効、<br/>
        /// 帳票表示順の昇順で行う。
        /// </summary>
        public void ShohizeiKeisanAll()
        {
            // Without a breakdown calculator, or while TateKeisanFlg is off, nothing is
            // recalculated and no row changes.
            if(UchiwakeCalc == null)
            {
                return;
            }
            if(!TateKeisanFlg)
            {
                return;
            }

            //消費税セレクト条件
            //<条件>
            //  ・内訳区分属性のみ行う。
            //  ・削除されている場合は行わない
            //  ・消費税フラグがON時のみ行う。
            //  ・帳票表示順の昇順
            var calcTarget = UchiwakeCalc.UchiwakeList.Where(A => (A.UCHIWAKE_ZOKUSEI_KBN == 0)
                && (A.SHOHIZEI_FLG == true)
                && (A.UPDATE_CD != "D")).OrderBy(A => A.DISP_NO).ToList();

            // Rows are handled in ascending DISP_NO, and shohizeiKeisan is called with false for
            // every row.
            foreach(var item in calcTarget)
            {
                shohizeiKeisan(item, false);
            }

        }

        /// <summary>
        /// 縦計算等を一括にて実行する
        /// </summary>
        /// <param name="detailList"></param>
        private void tateKeisanOnRowChange(IEnumerable<UdtIOUchiwakeDetail> detailList)
        {
            // Each detail is recalculated on its own through tateKeisanAll, in the order of the
            // given list.
            foreach (var detail in detailList)
            {
                tateKeisanAll(detail);
            }
        }

        /// <summary>
        /// 縦計算等を一括にて実行する
        /// </summary>
        /// <param name="detailList">工事内訳の明細リスト</param>
        private void tateKeisanOnRowChange(IEnumerable<UdtIOMeisaiDetail> detailList)
        {
            foreach (var detail in detailList)
            {
                tateKeisanAll(detail);
            }
        }

        public void TateKeisanByAll(UdtIOUchiwakeInf udtKeiInf)
        {
            // Only attribute 3 (total) or 4 (reference total) rows are totals; any other value
            // returns with no change.
            int? keiZokusei = udtKeiInf.UCHIWAKE_ZOKUSEI_KBN;
            bool isSankoKei = false;
            switch (keiZokusei)
            {
                case 3: //合計属性
                    break;
                case 4: //参考合計属性
                    isSankoKei = true;
                    break;
                default:
                    return;
            }
            // The block starts after this bound, so if no earlier total exists, every earlier row
            // counts.
            int? minDispNo = 0;
            //先頭行を求める
            var subKeiInf = UchiwakeCalc.UchiwakeList.Where(
                    x => x.UCHIWAKE_NO == udtKeiInf.UCHIWAKE_NO &&
                    x.KARI_UCHIWAKE_NO == udtKeiInf.KARI_UCHIWAKE_NO &&
                    x.UCHIWAKE_ZOKUSEI_KBN == keiZokusei &&
                    x.KEI_KBN >= udtKeiInf.KEI_KBN &&
                    x.DISP_NO < udtKeiInf.DISP_NO &&
                    x.UPDATE_CD != "D"
                   ).OrderByDescending(x => x.DISP_NO).DefaultIfEmpty(null).First();
            // The nearest earlier live total of the same attribute with KEI_KBN not lower than
            // this one's ends the previous block; for example, one at DISP_NO 5 and this total at
            // 10 limit the block to rows 6 to 9.
            if (subKeiInf != null)
            {
                minDispNo = subKeiInf.DISP_NO;
            }

            // Only live attribute-0 rows with the same UCHIWAKE_NO and KARI_UCHIWAKE_NO as the
            // total, strictly between the bound and the total, are summed.
            var infList = UchiwakeCalc.UchiwakeList.Where(
                        x => x.UCHIWAKE_NO == udtKeiInf.UCHIWAKE_NO &&
                        x.KARI_UCHIWAKE_NO == udtKeiInf.KARI_UCHIWAKE_NO &&
                        x.DISP_NO > minDispNo &&
                        x.DISP_NO < udtKeiInf.DISP_NO &&
                        x.UPDATE_CD != "D" &&
                        x.UCHIWAKE_ZOKUSEI_KBN == 0
                        ).ToArray();
            var uchiwakeDetailList = getUchiwakeDetailList(udtKeiInf.UCHIWAKE_NO, udtKeiInf.KARI_UCHIWAKE_NO);
            foreach (UdtIOUchiwakeDetail udtDetail in uchiwakeDetailList)
            {
                // Every live detail sharing the key and DISP_NO of this total detail contributes,
                // not only the one returned by getUchiwakeDetailList.
                var details = UchiwakeCalc.UchiwakeDetailList.Where(x =>
                                    x.UPDATE_CD != "D" &&
                                    x.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO &&
                                    x.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO &&
                                    x.DISP_NO == udtDetail.DISP_NO)
                                    .ToArray();

                // A detail adds its UCHIWAKE_KG, with null as 0, once for each block row its REF
                // keys match, so zero matches add nothing.
                decimal keisanKin = details
                    .SelectMany(d =>
                            infList.Where(inf => d.REF_UCHIWAKE_NO == inf.UCHIWAKE_NO &&
                                            d.REF_KARI_UCHIWAKE_NO == inf.KARI_UCHIWAKE_NO)
                                , (bd, inf) => bd.UCHIWAKE_KG ?? 0)
                    .Sum();

                //丸め
                keisanKin = (decimal)HasuKeisan.AdjustNumeric(keisanKin, udtKeiInf.UCHIWAKE_KIN_HASU_CHOSEI_CD);

                //再計算
                reverseTanka(udtKeiInf, udtDetail, keisanKin);

                //再計算後の値が違った場合、上書き
                if (udtDetail.UCHIWAKE_KG != keisanKin)
                {
                    // The rounded sum is given to reverseTanka before it is stored, and the
                    // property is only set when the value actually differs.
                    udtDetail.UCHIWAKE_KG = keisanKin;
                }
            }
        }

        public void TateKeisanByAll(UdtIOMeisaiInf udtKeiInf)
        {
            // As in the breakdown version, only attributes 3 and 4 proceed.
            int? keiZokusei = udtKeiInf.MEISAI_ZOKUSEI_KBN;
            bool isSankoKei = false;
            switch (keiZokusei)
            {
                case 3: //工事区分属性
                    break;
                case 4: //参考工事区分属性
                    isSankoKei = true;
                    break;
                default:
                    return;
            }

            var targetDisp = udtKeiInf.DISP_NO;
            // For a reference total (4), any earlier row with attribute 4 ends the block whatever
            // its KEI_KBN; for a total (3), KEI_KBN must be at least this row's.
            var needKeiKbnCheck = !isSankoKei;
            // Live rows under the same parent and above the total; both the bound and the block
            // are taken from this list.
            var meisaiList = MeisaiCalc.MeisaiList
                .Where(x => x.UPDATE_CD != "D"
                    && x.OYA_MEISAI_NO == udtKeiInf.OYA_MEISAI_NO
                    && x.OYA_KARI_MEISAI_NO == udtKeiInf.OYA_KARI_MEISAI_NO
                    && x.DISP_NO < targetDisp).ToArray();

            //先頭行を求める
            var minDispUdtInf = meisaiList
                .Where(x => x.MEISAI_ZOKUSEI_KBN == keiZokusei
                    && (!needKeiKbnCheck || x.KEI_KBN >= udtKeiInf.KEI_KBN))
                .OrderByDescending(x => x.DISP_NO)
                .FirstOrDefault();
            var minDispNo = minDispUdtInf != null ? minDispUdtInf.DISP_NO : 0;

            var infList = meisaiList
                .Where(x => x.DISP_NO > minDispNo && x.MEISAI_ZOKUSEI_KBN == 0)
                .ToArray();

            var meisaiDetailList = getMeisaiDetailList(udtKeiInf.MEISAI_NO, udtKeiInf.KARI_MEISAI_NO);
            // Block rows are keyed by BUKEN_NO, MEISAI_NO and KARI_MEISAI_NO, so detail membership
            // is a set lookup.
            var infSet = new HashSet<Tuple<int?,long?,long?>>(infList.Select(x =>
                Tuple.Create(x.BUKEN_NO, x.MEISAI_NO, x.KARI_MEISAI_NO)));
            // All live, non-excluded details are grouped once by MOTO_TEI_KBN, so each group is
            // scanned only for the keys the total needs.
            var infImportantValueDic = MeisaiCalc.MeisaiDetailList
                .Where(a => !(a.HAIJO_FLG ?? false) && a.UPDATE_CD != "D") // 除外フラグfalse
                .GroupBy(a => a.MOTO_TEI_KBN)
                .ToDictionary(g => g.Key, g => g.ToArray());
            // Duplicate MOTO_TEI_KBN values in the total's details collapse, so details sharing a
            // key get the same sum.
            var motoTeiSet = new HashSet<int?>(meisaiDetailList.Select(d => d.MOTO_TEI_KBN));
            //見積積上げ(丸め)
            var teiList = new Dictionary<int?, decimal>(motoTeiSet.Count);
            foreach (var teiKbn in motoTeiSet)
            {
                var teiSum = new decimal(0);
                if (infImportantValueDic.TryGetValue(teiKbn, out var details))
                {
                    for (int i = 0; i < details.Length; i++)
                    {
                        var d = details[i];
                        if (infSet.Contains(Tuple.Create(d.BUKEN_NO, d.MEISAI_NO, d.KARI_MEISAI_NO)))
                        {
                            teiSum += d.MEISAI_KG ?? 0;
                        }
                    }
                }
                // Each key's sum is rounded with the total row's HASU_CHOSEI_CD; a key with no
                // matching group sums to 0.
                teiList[teiKbn] = (decimal)HasuKeisan.AdjustNumeric(teiSum, udtKeiInf.HASU_CHOSEI_CD);
            }

            //再計算
            foreach (UdtIOMeisaiDetail udtDetail in meisaiDetailList)
            {
                // Every key was filled above, so the fallback to 0 only guards the lookup.
                if (!teiList.TryGetValue(udtDetail.MOTO_TEI_KBN, out var keisanKin))
                {
                    keisanKin = 0;
                }
                reverseTanka(udtKeiInf, udtDetail, keisanKin);

                //再計算後の値が違った場合、上書き
                if (udtDetail.MEISAI_KG != keisanKin)
                {
                    // The detail amount is only written when the rounded sum differs from the
                    // current MEISAI_KG.
                    udtDetail.MEISAI_KG = keisanKin;
                }
            }
        }
    }

}
