/*
 * Pushes the MOTODATA_KG value of one detail row down a chain of follow-on detail rows that were
 * generated from the same triggering item. It selects matching rows from the three MeisaiCalc
 * lists, copies the value onto each one, then recurses with that row as the new source, so the
 * value moves one link per call level. Every level keeps the original udtInf as the origin filter;
 * only the source row changes.
 */
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Drawing.Design;
using System.Windows.Controls.Primitives;
using System.ComponentModel;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 明細工種情報の金額計算後、後続の関連項目について金額再計算を行い、後続項目の金額を更新する
        /// </summary>
        private void tsugiteKingakuKeisan(UdtIOMeisaiInf udtInf, UdtIOIshikiDetail udtIshiki)
        {
            // A row qualifies when its origin number equals udtInf.MEISAI_NO (or KARI_MEISAI_NO
            // when MEISAI_NO is null) and its MEISAI_NO equals the source row's
            // HASEI_SAKI_MEISAI_NO. A null HASEI_SAKI_MEISAI_NO matches nothing and ends the
            // chain. Rows marked UPDATE_CD "D", excluded details and MeisaiList entries with
            // MEISAI_ZOKUSEI_KBN other than 0 are skipped.
            var shousai = (from a in this.MeisaiCalc.IshikiDetailList
                           join b in this.MeisaiCalc.MeisaiDetailList on new { a.MEISAI_NO, a.KARI_MEISAI_NO, a.MOTO_TEI_KBN } equals new { b.MEISAI_NO, b.KARI_MEISAI_NO, b.MOTO_TEI_KBN }
                           select new { A = a, B = b }).Join(this.MeisaiCalc.MeisaiList,
                                                             a => new { a.A.MEISAI_NO, a.A.KARI_MEISAI_NO },
                                                             c => new { c.MEISAI_NO, c.KARI_MEISAI_NO },
                                                             (a, c) => new { A = a, C = c })
                                                     .Where(a =>
                                                     {
                                                         //自動計算の起因となった工番から発生したものを対象とする
                                                         return a.A.A.HASEI_MOTO_MEISAI_NO == (udtInf.MEISAI_NO != null ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO)
                                                             && a.A.A.UPDATE_CD != "D"
                                                             && a.A.A.IKATSU_SHORI_NO == IKATSU_SHORI_NO_1105
                                                             && udtIshiki.HASEI_SAKI_MEISAI_NO != null
                                                             && a.A.A.MEISAI_NO == udtIshiki.HASEI_SAKI_MEISAI_NO
                                                             && a.A.B.UPDATE_CD != "D"
                                                             && a.A.B.HAIJO_FLG != true
                                                             && a.C.MEISAI_ZOKUSEI_KBN == 0
                                                             && a.C.UPDATE_CD != "D";
                                                     })
                           .OrderBy(a => a.A.A.MOTO_TEI_KBN)               //見積定区分順
                           .ThenBy(a => a.A.A.DISP_NO)                     //表示順
                           .Select(a => a.A.A)
                           .ToList();

            // ToList above fixes the set before the loop, so the writes below do not change what
            // is enumerated. Rows are handled by MOTO_TEI_KBN, then DISP_NO.
            foreach (UdtIOIshikiDetail udtMoto in shousai)
            {
                // The value is copied, not recalculated. The recursive call then passes it one
                // link further, e.g. A to B here, then B to C in the next call.
                udtMoto.MOTODATA_KG = udtIshiki.MOTODATA_KG;

                //関連項目の後続金額についても置換する
                tsugiteKingakuKeisan(udtInf, udtMoto);
            }
        }
    }
}
