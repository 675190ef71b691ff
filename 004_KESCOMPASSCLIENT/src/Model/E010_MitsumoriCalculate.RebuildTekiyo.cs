/*
 * Rebuilds the summary-description (摘要) rows of summary and detail lines in a quote from
 * multi-line text, and holds helpers that recalculate and round the MEISAI_TN unit price of detail
 * lines. Each Rebuild method deletes the line's existing description rows, adds one insert row per
 * text line, updates the line's row count and start flag, and then hands the line to the matching
 * rendo method.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.Utility;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// 見積明細計算のモデル
    /// </summary>
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {

        #region プライベート メソッド

        /// <summary>
        /// 経費がリセットされる項目（見積明細）の計算を行います。
        /// </summary>
        /// <param name="udtDetail">Undo実行の項目情報</param>
        private void keihiKeisan(UdtIOMeisaiDetail udtDetail)
        {
            // Hierarchy levels are tried in YUSENJUN_NO order, so the first level that has
            // matching rows decides which lines are recalculated.
            var kaisoHasuOrder = from B in this.BukenInitData.KaisoHasuList
                                 orderby B.YUSENJUN_NO
                                 select B;

            foreach (var kaisoHasu in kaisoHasuOrder)
            {
                var detailDatas =
                    from detail in this.MeisaiCalc.MeisaiDetailList
                    join mei in this.MeisaiCalc.MeisaiList on new { detail.MEISAI_NO, detail.KARI_MEISAI_NO } equals new { mei.MEISAI_NO, mei.KARI_MEISAI_NO }
                    select new { detail, mei };

                // Only detail lines whose summary number, MOTO_TEI_KBN, MEISHO_CD and TEKIYO_CD
                // all equal those of a row in OyaUchiwakeKeihiList take part, and that row
                // supplies the rate.
                var keihiDatas =
                    from detail in detailDatas
                    join Uke in this.MeisaiCalc.OyaUchiwakeKeihiList
                        on new
                            {
                                UCHIWAKE_NO = detail.mei.UCHIWAKE_NO,
                                MOTO_TEI_KBN = detail.detail.MOTO_TEI_KBN,
                                MEISHO_CD = detail.mei.MEISHO_CD,
                                TEKIYO_CD = detail.mei.TEKIYO_CD
                            }
                        equals
                            new
                            {
                                UCHIWAKE_NO = Uke.UCHIWAKE_NO,
                                MOTO_TEI_KBN = Uke.MOTO_TEI_KBN,
                                MEISHO_CD = Uke.MEISHO_CD,
                                TEKIYO_CD = Uke.TEKIYO_CD
                            }
                    select new { Detail = detail.detail, Meisai = detail.mei, OyaKeihi = Uke };

                 var neworderkeiHiData = (from data in keihiDatas
                                        where data.Meisai.MEISAI_KAISO_NO == kaisoHasu.KAISO_NO
                                              select data).ToList();

                // Once a level yields rows, they are processed and the method returns, so later
                // levels are not visited.
                if (neworderkeiHiData.Count() != 0)
                {
                    UdtIOMeisaiInf meiData = null;
                    decimal meisaiKg = 0;

                    foreach (var data in neworderkeiHiData)
                    {
                        // This join is on MEISAI_NO alone and has no level filter, so the sum
                        // taken from it totals MEISAI_KG over every detail row that has a
                        // MeisaiList entry with the same MEISAI_NO.
                        var tmpDetailData =
                            from detail in this.MeisaiCalc.MeisaiDetailList
                            join mei in this.MeisaiCalc.MeisaiList on detail.MEISAI_NO equals mei.MEISAI_NO
                            select new { detail, mei };
                        meisaiKg = tmpDetailData.Sum(a => CnvDec(a.detail.MEISAI_KG));
                        //明細金額[見積明細]＝明細量[見積明細]*掛け率[見積内訳経費]*数量端数調整区分[見積明細]
                        meiData = this.getMeisaiInf(data.Detail.MEISAI_NO, data.Detail.KARI_MEISAI_NO);
                        // The total is multiplied by ISHIKI_KAKE_RT using the line's own
                        // HASU_CHOSEI_CD, and the nullable result's Value is taken.
                        meisaiKg = decMultiplication(meisaiKg, data.OyaKeihi.ISHIKI_KAKE_RT, meiData.HASU_CHOSEI_CD).Value;

                        SetDecimalValue(data.Detail, "MEISAI_TN", meisaiKg);
                    }
                    return;
                }
            }
        }
        /// <summary>
        /// 明細番号と名称・摘要が一致する明細詳細を取得します。
        /// </summary>
        /// <param name="meisaiNo">見積明細番号</param>
        /// <param name="udtIshiki">照合元の明細情報</param>
        /// <returns>一致する明細詳細（なければnull）</returns>
        private UdtIOKohiDetail getKohibyIshiki(long? meisaiNo, UdtIOIshikiDetail udtIshiki)
        {
            // Rows marked UPDATE_CD "D" are skipped. DefaultIfEmpty(null).First() yields the first
            // match, or null when nothing matches, instead of throwing.
            var rtnData = (from A in this.MeisaiCalc.KohiDetailList where A.MEISAI_NO == meisaiNo
                               && A.MOTO_TEI_KBN == udtIshiki.MOTO_TEI_KBN
                               && A.MEISHO_CD == udtIshiki.MEISHO_CD
                               && A.TEKIYO_CD == udtIshiki.TEKIYO_CD
                               && A.UPDATE_CD != "D"
                           select A).DefaultIfEmpty(null).First();
            return rtnData;
        }

        /// <summary>
        /// 明細内訳経費の明細単価設定
        /// </summary>
        /// <param name="udtDetai">明細data</param>
        /// <param name="tanka">単価</param>
        private void setMeisaiTanka(UdtIOMeisaiDetail udtDetai, decimal? tanka)
        {
            UdtIOMeisaiInf meiInf = getMeisaiInf(udtDetai.MEISAI_NO, udtDetai.KARI_MEISAI_NO);
            // The price is first adjusted by HasuKeisan using the rounding code of this detail
            // line's own MeisaiInf record, and only then passed to EffectiveDigit with 4.
            decimal? outTank = this.HasuKeisan.AdjustNumeric(tanka, meiInf.HASU_CHOSEI_CD);
            outTank = CommonUtility.EffectiveDigit(outTank, 4);

            SetDecimalValue(udtDetai, "MEISAI_TN", outTank);
        }

        #region 内訳行摘要
        /// <summary>
        /// 見積内訳摘要の入れ替え
        /// </summary>
        /// <param name="udtDetail">内訳</param>
        /// <param name="strTekiyo">摘要</param>
        /// <param name="isPaste">貼り付けの動作かをチェックする。</param>
        /// <param name="isSpreadDataPaste">SpreadGridからの貼り付けかチェックを行う</param>
        public void RebuildUchiwakeTekiyo(UdtIOUchiwakeDetail udtDetail, string strTekiyo, bool isPaste, bool isSpreadDataPaste)
        {
            // The old rows for this line are removed before new ones are added, so the list holds
            // just the rows built from strTekiyo; with null or empty text the line is left with no
            // rows.
            this.delUchiwakeTekiyoRec(udtDetail);

            if (String.IsNullOrEmpty(strTekiyo) == false)
            {
                UdtIOUchiwakeTekiyo tekiyo = null;
                //改行を置き換え
                string tmpTekiyo = strTekiyo.Replace("\r\n", "\n");
                // StringSplitOptions.None keeps empty pieces: "A\r\n\r\nB" gives three rows "A",
                // "" and "B", and a trailing newline on "A\n" gives two rows.
                string[] arrTekiyo = tmpTekiyo.Split(new string[] { "\n" }, StringSplitOptions.None);

                int tmpNo = 1;
                foreach (string str in arrTekiyo)
                {
                    tekiyo = new UdtIOUchiwakeTekiyo();
                    tekiyo.UPDATE_CD = "I";
                    tekiyo.BUKEN_NO = udtDetail.BUKEN_NO;
                    tekiyo.UCHIWAKE_NO = udtDetail.UCHIWAKE_NO;
                    tekiyo.KARI_UCHIWAKE_NO = udtDetail.KARI_UCHIWAKE_NO;
                    tekiyo.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                    // DISP_NO runs 1, 2, 3 … in text order, so the rows keep their line order.
                    tekiyo.DISP_NO = tmpNo;
                    tekiyo.TEKIYO_NM = str;

                    this.UchiwakeCalc.UchiwakeTekiyoList.Add(tekiyo);
                    tmpNo++;
                }

                // JUZOKU_GYOSU counts every piece, empty ones included; in the "A\r\n\r\nB" case
                // it becomes 3.
                udtDetail.JUZOKU_GYOSU = arrTekiyo.Count();
                //貼り付けの動作で、２行以上摘要を入力時
                if (isPaste && isSpreadDataPaste == false && udtDetail.JUZOKU_GYOSU >= 2)
                {
                    udtDetail.TEKIYO_KAISHI_KBN = 1;
                }
                else if (this.Panel.DataControl.BukenSetei.TEKIYO_KAISHI_KBN == 0 && udtDetail.TEKIYO_KAISHI_KBN != 0
                    && arrTekiyo.Count() == 1)
                {
                    udtDetail.TEKIYO_KAISHI_KBN = 0;
                }

            }
            else
            {
                udtDetail.JUZOKU_GYOSU = 0;
            }

            // isRendoAll is asked about TEKIYO_NM for this line. On true the line goes to
            // rendoUchiwakeTekiyoAll, otherwise to RendoUchiwakeTekiyoTo; either way this happens
            // after the rows and counts are rebuilt.
            if (this.isRendoAll(udtDetail, "TEKIYO_NM") == true)
            {
                this.rendoUchiwakeTekiyoAll(udtDetail);
            }
            else
            {
                this.RendoUchiwakeTekiyoTo(udtDetail);
            }
        }
        #endregion

        #region 明細行摘要
        /// <summary>
        /// 見積明細摘要の入れ替え
        /// </summary>
        /// <param name="udtDetail">明細</param>
        /// <param name="strTekiyo">摘要</param>
        /// <param name="isPaste">貼り付けの動作かをチェックする。</param>
        /// <param name="isSpreadDataPaste">SpreadGridからの貼り付けかチェックを行う</param>
        public void RebuildMeisaiTekiyo(UdtIOMeisaiDetail udtDetail, string strTekiyo, bool isPaste, bool isSpreadDataPaste)
        {
            // Follows the same steps as RebuildUchiwakeTekiyo, but works on
            // MeisaiCalc.MeisaiTekiyoList and keys rows by MEISAI_NO and KARI_MEISAI_NO.
            this.delMeisaiTekiyoRec(udtDetail);

            if (String.IsNullOrEmpty(strTekiyo) == false)
            {
                UdtIOMeisaiTekiyo tekiyo = null;
                //改行を置き換え
                string tmpTekiyo = strTekiyo.Replace("\r\n", "\n");
                // As in the summary version, empty pieces are kept, so blank lines in the text
                // become rows with an empty TEKIYO_NM.
                string[] arrTekiyo = tmpTekiyo.Split(new string[] { "\n" }, StringSplitOptions.None);

                int tmpNo = 1;
                foreach (string str in arrTekiyo)
                {
                    tekiyo = new UdtIOMeisaiTekiyo();
                    tekiyo.UPDATE_CD = "I";
                    tekiyo.BUKEN_NO = udtDetail.BUKEN_NO;
                    tekiyo.MEISAI_NO = udtDetail.MEISAI_NO;
                    tekiyo.KARI_MEISAI_NO = udtDetail.KARI_MEISAI_NO;
                    tekiyo.MOTO_TEI_KBN = udtDetail.MOTO_TEI_KBN;
                    tekiyo.DISP_NO = tmpNo;
                    tekiyo.TEKIYO_NM = str;

                    this.MeisaiCalc.MeisaiTekiyoList.Add(tekiyo);
                    tmpNo++;
                }

                // JUZOKU_GYOSU matches the number of rows just added.
                udtDetail.JUZOKU_GYOSU = arrTekiyo.Count();
                //貼り付けの動作で、２行以上摘要を入力時
                if (isPaste && isSpreadDataPaste == false && udtDetail.JUZOKU_GYOSU >= 2)
                {
                    udtDetail.TEKIYO_KAISHI_KBN = 1;
                }
                else if (this.Panel.DataControl.BukenSetei.TEKIYO_KAISHI_KBN == 0 && udtDetail.TEKIYO_KAISHI_KBN != 0
                    && arrTekiyo.Count() == 1)
                {
                    udtDetail.TEKIYO_KAISHI_KBN = 0;
                }
            }
            else
            {
                udtDetail.JUZOKU_GYOSU = 0;
            }

            // The choice between rendoMeisaiTekiyoAll and RendoMeisaiTekiyoTo comes only after the
            // detail rows and flags are final.
            if (this.isRendoAll(udtDetail, "TEKIYO_NM") == true)
            {
                this.rendoMeisaiTekiyoAll(udtDetail);
            }
            else
            {
                this.RendoMeisaiTekiyoTo(udtDetail);
            }
        }
        #endregion

        #region 摘要レコード再構築
        /// <summary>
        /// 内訳摘要レコード削除処理
        /// </summary>
        /// <param name="udtDetail">内訳data</param>
        private void delUchiwakeTekiyoRec(UdtIOUchiwakeDetail udtDetail)
        {
            // Rows are matched on UCHIWAKE_NO, KARI_UCHIWAKE_NO and MOTO_TEI_KBN whatever their
            // UPDATE_CD. ToList copies the matches first, so removing them does not change the
            // collection being enumerated.
            var tmpTekiyo = (from A in this.UchiwakeCalc.UchiwakeTekiyoList
                             where A.UCHIWAKE_NO == udtDetail.UCHIWAKE_NO
                                && A.KARI_UCHIWAKE_NO == udtDetail.KARI_UCHIWAKE_NO
                                && A.MOTO_TEI_KBN == udtDetail.MOTO_TEI_KBN
                             select A).ToList();

            foreach (var udtData in tmpTekiyo)
            {
                // Matching rows are taken out of the list itself rather than marked with UPDATE_CD
                // "D".
                this.UchiwakeCalc.UchiwakeTekiyoList.Remove(udtData);
            }
        }
        #endregion
        #endregion

    }
}
