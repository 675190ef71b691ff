/*
 * Recalculates the KOHI_KG amounts of the KohiDetailList rows owned by one line, matched on
 * udtInf's MEISAI_NO and KARI_MEISAI_NO and on udtDetail's MOTO_TEI_KBN. It then re-totals those
 * amounts onto the detail rows they point to. In every query, kohi and MeisaiList rows flagged
 * UPDATE_CD "D" are skipped, and so are MeisaiList rows whose MEISAI_ZOKUSEI_KBN is not 0. The
 * first loop must finish before the second, because the totals read the KOHI_KG values the first
 * loop writes; each total is then handed to setMeisaiTanka with its detail row.
 */
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json.Linq;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows;
using SymetecSystem.Framework.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力画面用コストテーブル作成クラス
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        /// <summary>
        /// 拡張費計算（コスト）
        /// </summary>
        /// <param name="udtInf"></param>
        /// <param name="udtDetail"></param>
        private void kohiKeisan(UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {
            // Joins each kohi row to its own detail row by the three key fields and to its
            // MeisaiList row, so the filter can check the header's state and the loop can read the
            // detail's coefficient and kind; rows are ordered by IKATSU_DISP_NO.
            var queryKohi =
                    (
                    from kohi in MeisaiCalc.KohiDetailList
                    join detail in MeisaiCalc.MeisaiDetailList
                    on new { kohi.MEISAI_NO, kohi.KARI_MEISAI_NO, kohi.MOTO_TEI_KBN } equals
                        new { detail.MEISAI_NO, detail.KARI_MEISAI_NO, detail.MOTO_TEI_KBN }
                    join meisai in MeisaiCalc.MeisaiList
                    on new { MEISAI_NO = detail.MEISAI_NO, KARI_MEISAI_NO = detail.KARI_MEISAI_NO } equals
                       new { MEISAI_NO = meisai.MEISAI_NO, KARI_MEISAI_NO = meisai.KARI_MEISAI_NO }
                    where
                        kohi.MEISAI_NO == udtInf.MEISAI_NO
                        && kohi.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO
                        && kohi.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                        && kohi.UPDATE_CD != "D"
                        && meisai.MEISAI_ZOKUSEI_KBN == 0
                        && meisai.UPDATE_CD != "D"
                    orderby kohi.IKATSU_DISP_NO
                    select new
                    {
                        Kohi = kohi,
                        Detail = detail
                    }
                    ).ToList();

            // The set count and both rates are read once per call and shared by every row, while
            // the other factors are reloaded for each row.
            var tanXKei = udtInf.SEKEI_SU;      //①セット数
            decimal? bugakari = null;           //②歩掛かり
            decimal? tyosei = null;             //③調整係数
            decimal? romu = null;               //④労務
            var keKei = OyaUchiwakeKihon.ROMU_TANKA_RT;      //⑤型費
            var hiKei = udtInf.YAKAN_WARIMASHI_RT;           //⑥雑費
            decimal? kin = null;                //　計


            foreach (var obj in queryKohi)
            {
                bugakari = CnvDec(obj.Kohi.BUGAKARI);           //②取得
                tyosei = CnvDec(obj.Detail.KINGAKU_TAISHOGAI_BUGAKARI_KEISU);   //③取得
                romu = CnvDec(obj.Kohi.ROMU_TN);                //④取得

                // Kind 9 multiplies in the adjustment coefficient and other kinds leave it out;
                // with 2 sets, bugakari 1.5, coefficient 0.8, ROMU_TN 10000 and rates 1.1 and
                // 1.25, kind 9 gives 2.4 × 13750 = 33000 and other kinds give 3 × 13750 = 41250.
                if (obj.Detail.MEISAI_KIN_UCHI_KBN == 9)
                {  //金額内訳区分　⇒拡張費（代号）　
                    // Because bugakari and the other factors are nullable, a null in any of them
                    // makes kin null, and that null is written to KOHI_KG.
                    kin =
                        (tanXKei            //①セット数
                        * bugakari          //②歩掛かり
                        * tyosei)           //③調整係数
                        * (romu             //④労務
                        * keKei             //⑤型費
                        * hiKei);           //⑥雑費
                }
                else
                {   //拡張費（代号）以外の場合
                    kin =
                        (tanXKei            //①セット数
                        * bugakari)         //②歩掛かり
                        * (romu             //④労務
                        * keKei             //⑤型費
                        * hiKei);           //⑥雑費

                }
                //計算した値を対応する拡張費金額へ設定
                obj.Kohi.KOHI_KG = kin;
            }

            //明細に対する拡張費金額を再集計
            var queryKohiCalc =
                (
                from detail in MeisaiCalc.MeisaiDetailList
                join kohi in MeisaiCalc.KohiDetailList
                on new
                {
                    // A detail is keyed by MEISAI_NO, or by KARI_MEISAI_NO when MEISAI_NO has no
                    // value, and matched to the kohi row's HASEI_SAKI_MEISAI_NO; the int? casts
                    // give both anonymous keys the same member types, which the join equality
                    // requires.
                    MEISAI_NO = detail.MEISAI_NO.HasValue ? detail.MEISAI_NO : detail.KARI_MEISAI_NO,
                    MOTO_TEI_KBN = (int?)detail.MOTO_TEI_KBN
                }
                equals
                new
                {
                    MEISAI_NO = kohi.HASEI_SAKI_MEISAI_NO,
                    MOTO_TEI_KBN = (int?)kohi.MOTO_TEI_KBN
                }
                join meisai in MeisaiCalc.MeisaiList
                on
                new { MEISAI_NO = detail.MEISAI_NO, KARI_MEISAI_NO = detail.KARI_MEISAI_NO }
                equals
                new { MEISAI_NO = meisai.MEISAI_NO, KARI_MEISAI_NO = meisai.KARI_MEISAI_NO }
                where
                    detail.UPDATE_CD != "D"
                    && kohi.MEISAI_NO == udtInf.MEISAI_NO
                    && kohi.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO
                    && kohi.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                    && kohi.UPDATE_CD != "D"
                    && meisai.MEISAI_ZOKUSEI_KBN == 0
                    && meisai.UPDATE_CD != "D"
                select detail //キー項目で絞って、拡張費ごと重複する明細をなくす
                ).Distinct().ToList();

            // Each target detail appears once after Distinct, even when several kohi rows point at
            // it; its total sums KOHI_KG over every kohi row aimed at it that is not flagged "D",
            // including rows of other lines, not only those recomputed above.
            foreach (var detail in queryKohiCalc)
            {
                //金額を加算する前に一度初期化
                decimal kingaku = 0;
                //事前に絞り込んだ拡張費を見る
                var queryKohiCalcKin = MeisaiCalc.KohiDetailList.Join(
                        MeisaiCalc.MeisaiList,
                        k => new { k.MEISAI_NO, k.KARI_MEISAI_NO },
                        m => new { m.MEISAI_NO, m.KARI_MEISAI_NO },
                        (k, m) => new { Kohi = k, Meisai = m })
                        .Where(a =>
                            a.Kohi.HASEI_SAKI_MEISAI_NO == (detail.MEISAI_NO ?? detail.KARI_MEISAI_NO)
                            && a.Kohi.MOTO_TEI_KBN == detail.MOTO_TEI_KBN
                            && a.Kohi.UPDATE_CD != "D"
                            && a.Meisai.MEISAI_ZOKUSEI_KBN == 0
                            && a.Meisai.UPDATE_CD != "D");

                // When no kohi row matches, the sum is 0, so setMeisaiTanka still receives a
                // value.
                kingaku = queryKohiCalcKin.Select(a => CnvDec(a.Kohi.KOHI_KG)).Sum();

                //拡張費を再集計して明細に転廃します。
                setMeisaiTanka(detail, kingaku);
            }
        }
    }
}
