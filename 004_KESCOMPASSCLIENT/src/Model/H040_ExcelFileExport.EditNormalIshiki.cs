/*
 * Builds the work columns for the standard room-temperature estimate sheet from the shared fields
 * shukeiMeisaiDetail and dobjExcelCreate. The names come from the part and the minimum detail. The
 * selected aggregated details are grouped by MOTO_TEI_KBN with their MEISAI_KG summed. Unit,
 * quantity and price arrays get one slot per group and go to reviseRow after the last group.
 * setExcelWkRetsu then finalizes the returned column object.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Linq;
using Color = System.Drawing.Color;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H040_ExcelFileExport
    {
        #region 常温請求見積書Excel編集
        /// <summary>
        /// 常温請求見積書Excel編集(標準)
        /// </summary>
        /// <param name="MeisaiInf"></param>
        /// <param name="meisaiDetailKbnMin"></param>
        private DObjMitsumorishoExcelWkRetsu editNormalIshiki(UdtDatateikyoMeisaiInfRet MeisaiInf, UdtDatateikyoMeisaiDetailRet meisaiDetailKbnMin
            , List<long> syuyakuMotoMeisaiNo)
        {
            int meisaiRowCnt = getMeisaiRowCnt();
            // 常温請求見積書用ワーク列作成
            var wkRetsu = new DObjMitsumorishoExcelWkRetsu();
            excelWkRetsuSet(wkRetsu);
            bool mitsumoriRegIs055332050 = false;
            // 数量名
            DObjMitsumorishoTanitsuData suryoData = new DObjMitsumorishoTanitsuData();
            suryoData.mojiData = MeisaiInf.BUI_NM;
            suryoData.mojiEdit = MeisaiInf.BUI_NM;
            // 数量単位
            DObjMitsumorishoTanitsuData tanniData = new DObjMitsumorishoTanitsuData();
            tanniData.mojiData = meisaiDetailKbnMin.MEISAI_NM;
            tanniData.mojiEdit = meisaiDetailKbnMin.MEISAI_NM;

            // The count of nmD, minus meisaiRowCnt, is the row offset passed to every reviseRow
            // call below.
            var tmpNmList = reviseNmList(suryoData, tanniData);
            wkRetsu.nmD = tmpNmList.mojiData;
            wkRetsu.nmE = tmpNmList.mojiEdit;

            // 常温請求見積書用、指定集約元の見積明細を取得
            var meisaiDetails = shukeiMeisaiDetail.SelectMany(x => syuyakuMotoMeisaiNo, (x, s1) => new { x, s1 })
                .Where(a => a.s1 == a.x.MEISAI_NO)
                .Select(a => a.x).ToArray();

            // The join keeps each detail once for every matching entry in syuyakuMotoMeisaiNo, so
            // a repeated number counts that weight twice. For example, weights 10 and 20 under key
            // 1 and 5 under key 2 give the ascending groups (1, 30) and (2, 5).
            var meisaiGroupByTeiGroup = meisaiDetails.GroupBy(x1 => x1.MOTO_TEI_KBN)
                .OrderBy(g => g.LastOrDefault().MOTO_TEI_KBN)
                .Select(g => new
                {
                    motokbn = g.Key,
                    gokei = g.Sum(p => p.MEISAI_KG)
                })
                .OrderBy(p => p.motokbn).ToArray();

            //OPCD_6かつ親計明細は注1を表示
            if (dobjExcelCreate.TEMPLATE_KBN == 10
                || dobjExcelCreate.TEMPLATE_KBN == 13
                || dobjExcelCreate.TEMPLATE_KBN == COLUMN_INDEX_SONEKIRITSU_SAKI_OPCD_6)
            {
                // The flag is passed unchanged to every reviseRow call below.
                mitsumoriRegIs055332050 = true;
            }

            // With no matching details these arrays are empty and the loop is skipped, so no unit,
            // quantity or price entries are added.
            var tmparr = new DObjMitsumorishoTanitsuData[meisaiGroupByTeiGroup.Count()];
            var tmparr2 = new DObjMitsumorishoTanitsuData[meisaiGroupByTeiGroup.Count()];
            var tmparrTani = new DObjMitsumorishoTanitsuData[meisaiGroupByTeiGroup.Count()];

            int i = 0;

            foreach (var item in meisaiGroupByTeiGroup)
            {
                //数量データ
                suryoData.su = 1;
                // suryoData and tanniData are the same instances on every pass, so every slot of
                // tmparrTani and tmparr refers to one shared object.
                tanniData.mojiData = "式";
                // With the flag set, the quantity text shows SU_ISSHIKI and the unit text is
                // blank. Otherwise the unit shows 式 and the quantity text is blank.
                if (dobjExcelCreate.MEI_TANIISSHIKI_INJI_FLG)
                {
                    tanniData.mojiEdit = ""; //空
                    suryoData.mojiEdit = SU_ISSHIKI;//一式
                }
                else
                {
                    tanniData.mojiEdit = "式";
                    suryoData.mojiEdit = "";
                }

                tmparrTani[i] = tanniData;
                // This is true only at the last index, so reviseRow runs once after all slots are
                // filled, keyed by the highest group key. motokbn must be non-null, because .Value
                // throws on null.
                if (meisaiGroupByTeiGroup.Count() - 1 <= i)
                {
                    DObjMitsumorishoHoseiData d = reviseRow(tmparrTani, wkRetsu.nmD.Count() - meisaiRowCnt, mitsumoriRegIs055332050);
                    wkRetsu.taniD.Add(item.motokbn.Value, d.mojiData); //単位
                    wkRetsu.taniE.Add(item.motokbn.Value, d.mojiEdit);
                }
                // Quantities are kept in their own array, so this reviseRow call sees suryoData
                // where the unit call saw tanniData.
                tmparr[i] = suryoData;
                if (meisaiGroupByTeiGroup.Count() - 1 <= i)
                {
                    DObjMitsumorishoHoseiData d = reviseRow(tmparr, wkRetsu.nmD.Count() - meisaiRowCnt, mitsumoriRegIs055332050);
                    wkRetsu.suD.Add(item.motokbn.Value, d.su); //数量
                    wkRetsu.suS.Add(item.motokbn.Value, d.mojiEdit);
                }

                // A fresh object per group keeps each group's own summed weight, so in the example
                // above tmparr2 holds 30 and 5.
                var tankaData = new DObjMitsumorishoTanitsuData();
                tankaData.mojiData = tanniData.mojiData;
                tankaData.su = item.gokei;
                tankaData.mojiEdit = "";
                tmparr2[i] = tankaData;

                if (meisaiGroupByTeiGroup.Count() - 1 <= i)
                {
                    DObjMitsumorishoHoseiData d = reviseRow(tmparr2, wkRetsu.nmD.Count() - meisaiRowCnt, mitsumoriRegIs055332050);

                    wkRetsu.tankaD.Add(item.motokbn.Value, d.su); //単価
                    wkRetsu.tankaS.Add(item.motokbn.Value, d.mojiEdit);

                    // The quantity is fixed at 1, so the amount column reuses the unit-price
                    // result.
                    wkRetsu.kinD.Add(item.motokbn.Value, d.su);//金額
                    wkRetsu.kinS.Add(item.motokbn.Value, d.mojiEdit);
                }

                i++;
            }
            // wkRetsu is replaced by the object returned for the range 0 to the full name-row
            // count.
            wkRetsu = setExcelWkRetsu(
              wkRetsu
              , 0
              , wkRetsu.nmD.Count()
              , 6
              , false
              , true
              , false
              , 0
            );

            return wkRetsu;

        }
        #endregion
    }
}
