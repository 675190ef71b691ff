/*
 * Reacts to edits of rate, category, rounding-code and SATEI_TN fields by reclassifying the amount
 * or quantity breakdown code of rows and recomputing MEISAI_SU or MEISAI_TN. The values come from
 * a linked row, from the item's TEIKA_KG, or from the root row's SATEI_TN. Rows of one item are
 * those sharing MEISAI_NO and KARI_MEISAI_NO in MeisaiCalc.MeisaiDetailList. The category handlers
 * call back into chgMeisaiKakeRt or chgUchiwakeKakeRt. Computed values are written through
 * SetDecimalValue, and the public setters assign one code to every row of a number.
 */
#region Using Directives
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
#endregion


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriCalculate : INotifyPropertyChanged
    {
        //************************************
        // プライベート

        /// <summary>
        /// 明細掛け率変更のロジッククラス
        /// </summary>
        /// <param name="udtDetail">対象明細</param>
        /// <param name="propName">掛け率のプロパティ名</param>
        private void chgMeisaiKakeRt(UdtIOMeisaiDetail udtDetail, string propName)
        {
            // 数量または単価掛け率変更のロジッククラス


            //明細取得用
            UdtIOMeisaiDetail tmpDetail = null;
            decimal? meisaiTN = null;

            decimal? calcValue;

            // 明細情報取得                       
            UdtIOMeisaiInf udtKihon = getMeisaiInf(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);

            // Any propName other than the three cases does nothing here, although getMeisaiInf has
            // already been called.
            switch (propName)
            {
                case "MEISAI_SU_RT":
                    if (udtDetail.MEISAI_SU_UCHI_KBN == 0 ||
                        udtDetail.MEISAI_SU_UCHI_KBN == 2)
                    {
                        // The row moves from code 0 or 2 to code 1 only when both a rate and a
                        // link source are set. Any other code is left as it is, and the quantity
                        // is then not recalculated.
                        if (udtDetail.MEISAI_SU_RT != null && udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN != null)
                        {
                            //計算元の区分をセット。（税抜金額＝数量＊単価＊掛け率）
                            udtDetail.MEISAI_SU_UCHI_KBN = 1;
                        }
                    }

                    // The source row is the row of the same item selected by
                    // MEISAI_SU_RENDO_MOTO_TEI_KBN. If none is found, the method returns and the
                    // code set above stays at 1 without a new quantity.
                    tmpDetail = getMeisaiDetail(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO, udtDetail.MEISAI_SU_RENDO_MOTO_TEI_KBN);
                    if (tmpDetail == null)
                    {
                        return;
                    }

                    if (udtDetail.MEISAI_SU_UCHI_KBN == 1)
                    {
                        // The source row's quantity is multiplied by this row's rate. marumeSuryo
                        // then rounds the product using the item and row settings before the
                        // result is stored.
                        calcValue = decMultiplication(tmpDetail.MEISAI_SU, udtDetail.MEISAI_SU_RT);
                        calcValue = marumeSuryo(udtKihon, udtDetail, calcValue);
                        SetDecimalValue(udtDetail, "MEISAI_SU", calcValue);
                    }
                    break;

                case "TNKA_KAKE_RT":
                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 0 ||
                        udtDetail.MEISAI_KIN_UCHI_KBN == 5)
                    {
                        // Mirrors the quantity case: price code 0 or 5 becomes 2 only when both
                        // TNKA_KAKE_RT and a link source are present.
                        if (udtDetail.TNKA_KAKE_RT != null && udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN != null)
                        {
                            udtDetail.MEISAI_KIN_UCHI_KBN = 2;
                        }
                    }

                    tmpDetail = getMeisaiDetail(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO, udtDetail.MEISAI_TN_RENDO_MOTO_TEI_KBN);
                    if (tmpDetail == null)
                    {
                        return;
                    }

                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 2)
                    {
                        // While SuspendTankaSet is true, MEISAI_TN is left untouched even though
                        // the code may just have been switched to 2.
                        if (!SuspendTankaSet)
                        {
                            // The item's HASU_CHOSEI_CD is passed so that decMultiplication can
                            // apply the item's rounding to the linked unit price times the rate.
                            meisaiTN = decMultiplication(tmpDetail.MEISAI_TN, udtDetail.TNKA_KAKE_RT, udtKihon.HASU_CHOSEI_CD); 
                            SetDecimalValue(udtDetail, "MEISAI_TN", meisaiTN);
                        }
                    }
                    break;

                case "TEIKA_RT":
                    // The list-price rate applies only to rows with price code 1. The base is the
                    // item's TEIKA_KG, or the row's own SATEI_TN when TEIKA_KG is null.
                    // chgMeisaiTeika and chgMeisaiSatei instead fall back to the root row's
                    // SATEI_TN.
                    if (udtDetail.MEISAI_KIN_UCHI_KBN == 1)
                    {
                        if (udtKihon.TEIKA_KG == null)
                        {
                            meisaiTN = decMultiplication(udtDetail.SATEI_TN, udtDetail.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                        }
                        else
                        {
                            meisaiTN = decMultiplication(udtKihon.TEIKA_KG, udtDetail.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                        }

                        SetDecimalValue(udtDetail, "MEISAI_TN", meisaiTN);
                    }
                    break;
            } //end switch
        }

        /// <summary>
        /// 明細掛け率変更のロジッククラス
        /// (定価掛率解除対応）
        /// </summary>
        /// <param name="udtKihon">明細情報</param>
        private void chgMeisaiTeika(UdtIOMeisaiInf udtKihon)
        {
            // 明細掛け率変更のロジッククラス
            // (定価掛率解除対応）

            List<UdtIOMeisaiDetail> KumiMeisaiList = (from A in MeisaiCalc.MeisaiDetailList
                                                      where A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO
                                                      select A).ToList();

            // Root rows are those of the item with MOTO_TEI_KBN 0.
            List<UdtIOMeisaiDetail> OyaMeisaiList = (from A in MeisaiCalc.MeisaiDetailList
                                                     where A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO && A.MOTO_TEI_KBN == 0
                                                     select A).ToList();

            // 根明細があれば最後の根明細の査定単価をセット
            decimal? baseTn = 0.0M;
            // The last root row wins. For roots with SATEI_TN 500 and then 700, baseTn is 700.
            // With no root, baseTn stays 0, and a root whose SATEI_TN is null makes it null.
            foreach (UdtIOMeisaiDetail udtOyaMeisai in OyaMeisaiList)
            {
                baseTn = udtOyaMeisai.SATEI_TN;
            }

            decimal? calcValue;

            // 明細内訳区分の再設定
            foreach (UdtIOMeisaiDetail udtDetail in KumiMeisaiList)
            {
                // 根明細（元定価区分 = 0）のものを、再設定対象とする
                if (udtDetail.MOTO_TEI_KBN == 0)
                {
                    // Every root row is forced to code 1 before CalcMeisaiList is queried, so the
                    // roots are recalculated along with any non-root rows already at code 1.
                    udtDetail.MEISAI_KIN_UCHI_KBN = 1;
                }
            }

            // Like the lists above, this list matches both the line number and the provisional
            // number, so only rows of this line item are recalculated.
            List<UdtIOMeisaiDetail> CalcMeisaiList = (from A in MeisaiCalc.MeisaiDetailList
                                                      where A.MEISAI_NO == udtKihon.MEISAI_NO && A.KARI_MEISAI_NO == udtKihon.KARI_MEISAI_NO
                                                        && A.MEISAI_KIN_UCHI_KBN == 1
                                                      select A).ToList();
            // Each code-1 row's MEISAI_TN becomes TEIKA_KG times its TEIKA_RT, or the root
            // SATEI_TN times TEIKA_RT when TEIKA_KG is null.
            foreach (UdtIOMeisaiDetail udtDetail in CalcMeisaiList)
            {
                // 金額内訳区分が、定価×掛率のものを再計算
                if (udtKihon.TEIKA_KG == null)
                {
                    calcValue = decMultiplication(baseTn, udtDetail.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                }
                else
                {
                    calcValue = decMultiplication(udtKihon.TEIKA_KG, udtDetail.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                }

                SetDecimalValue(udtDetail, "MEISAI_TN", calcValue);
            }
        }

        /// <summary>
        /// 査定単価変更時のロジッククラス
        /// (定価掛率解除対応）
        /// </summary>
        /// <param name="udtDetail">対象明細</param>
        private void chgMeisaiSatei(UdtIOMeisaiDetail udtDetail)
        {            
            // 査定単価変更時のロジッククラス
            // (定価掛率解除対応）

            // 明細情報取得            
            List<UdtIOMeisaiInf> kihonList = MeisaiCalc.MeisaiList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                                                            && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).ToList();

            // 対象明細
            List<UdtIOMeisaiDetail> meisaiList = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                                                                                && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO).ToList();

            // 対象明細の中で、根明細のものを抽出
            List<UdtIOMeisaiDetail> udtOyaMeisaiList = MeisaiCalc.MeisaiDetailList.Where(A => A.MEISAI_NO == udtDetail.MEISAI_NO
                                                                                            && A.KARI_MEISAI_NO == udtDetail.KARI_MEISAI_NO
                                                                                            && A.MOTO_TEI_KBN == 0).ToList();


            // 根明細があれば最後の根明細の査定単価をセット
            decimal? baseTn = 0.0M;
            // As in chgMeisaiTeika, the last root row's SATEI_TN becomes baseTn. It stays 0 when
            // the item has no root row.
            foreach (UdtIOMeisaiDetail udtOyaMeisai in udtOyaMeisaiList)
            {
                if (udtOyaMeisai.MOTO_TEI_KBN == 0)
                {
                    baseTn = udtOyaMeisai.SATEI_TN;
                }
            }

            // 査定単価変更により、金額内訳区分を更新
            if (udtDetail.MOTO_TEI_KBN == 0)
            {
                // Only the edited row is reclassified, and only when it is a root. Other rows keep
                // their codes, and only rows already at code 1 are recomputed below.
                udtDetail.MEISAI_KIN_UCHI_KBN = 1;
            }

            decimal? calcValue;

            // 掛率付きのものを再計算
            foreach (UdtIOMeisaiDetail udtMeisai in meisaiList)
            {
                if (udtMeisai.MEISAI_KIN_UCHI_KBN == 1)
                {
                    // The unit price is recomputed once per matching item-info entry, so with
                    // several matches the last write stands. With none, MEISAI_TN is not
                    // recomputed.
                    foreach (UdtIOMeisaiInf udtKihon in kihonList)
                    {
                        if (udtKihon.TEIKA_KG == null)
                        {
                            calcValue = decMultiplication(baseTn, udtMeisai.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                        }
                        else
                        {
                            calcValue = decMultiplication(udtKihon.TEIKA_KG, udtMeisai.TEIKA_RT, udtKihon.HASU_CHOSEI_CD);
                        }

                        SetDecimalValue(udtMeisai, "MEISAI_TN", calcValue);
                    }
                }
            } //end foreach
        }

        /// <summary>
        /// 内訳区分による変更のロジッククラス (リファクタリング対応）
        /// </summary>
        /// <param name="udtInf">対象内訳の情報クラス</param>
        /// <param name="propName">変更対象のプロパティ名</param>
        private void chgUchiwakeKbn(UdtIOUchiwakeInf udtInf, string propName)
        {
            switch (propName)
            {
                // コンテナまたは現場原価なら
                case "UCHIWAKE_ZOKUSEI_KBN":
                    // Attribute values other than 1 to 4 leave the breakdown unchanged.
                    switch (udtInf.UCHIWAKE_ZOKUSEI_KBN)
                    {
                        case 1:
                        case 2:
                            chgKinKbnFromKankeigiri(udtInf);
                            break;

                        // For attributes 3 and 4, a missing KEI_KBN defaults to 1 with its name
                        // read from GetHanyoName(1070, 1). An existing KEI_KBN is kept.
                        case 3:
                        case 4:
                            // 変動・固定費以外は経費区分＝材料費で固定とする
                            if (udtInf.KEI_KBN == null)
                            {
                                udtInf.KEI_KBN = 1;
                                udtInf.KEI_KBN_NM = GetHanyoName(1070, 1);
                            }

                            // The consumption-tax flag is always cleared for these attributes. The
                            // amount code is then switched to direct and the amounts are cleared
                            // by clearKingaku.
                            udtInf.SHOHIZEI_FLG = false;

                            chgKinKbnToDirect(udtInf);
                            clearKingaku(udtInf, true);
                            break;
                    }
                    break;

                case "UCHIWAKE_SHUBETSU_KBN":
                    // A change of the type code resets the amount code through
                    // setUchiwakeKinKbnByShubetsu.
                    setUchiwakeKinKbnByShubetsu(udtInf);
                    break;
            }
        }

        /// <summary>
        /// 内訳区分による変更のロジッククラス (リファクタリング対応）
        /// </summary>
        /// <param name="udtDetail">対象内訳の情報クラス</param>
        /// <param name="propName">変更対象のプロパティ名</param>
        private void chgUchiwakeKbn(UdtIOUchiwakeDetail udtDetail, string propName)
        {
            switch (propName)
            {
                // Both a rounding-code change and a code change lead to recalculation, but only
                // while the code is 2, the rate-linked unit price.
                case "UCHIWAKE_TN_HASU_CHOSEI_CD":
                case "UCHIWAKE_KIN_UCHI_KBN":
                    // UCHIWAKE_KIN_UCHI_KBN単価計算用掛け率とセットなら
                    if (udtDetail.UCHIWAKE_KIN_UCHI_KBN == 2)
                    {
                        // 単価掛け率を再計算
                        chgUchiwakeKakeRt(udtDetail, "UCHIWAKE_TN_RT");
                    }
                    break;
            }
        }

        /// <summary>
        /// 区分を変化したら掛け率を変化
        /// </summary>
        /// <param name="udtInf">対象明細の情報クラス</param>
        /// <param name="propName">変更対象のプロパティ名</param>
        private void chgMeisaiKbn(UdtIOMeisaiInf udtInf, string propName)
        {
            switch (propName)
            {
                case "MEISAI_ZOKUSEI_KBN":
                    // Values 1 and 2 return straight after chgKinKbnFromKankeigiri. Other values
                    // than 1 to 4 do nothing.
                    switch (udtInf.MEISAI_ZOKUSEI_KBN)
                    {
                        case 1:
                        case 2:
                            chgKinKbnFromKankeigiri(udtInf);
                            return;
                        // When KEI_KBN was null, only the default and its name are filled in.
                        // chgKinKbnToDirect and clearKingaku run only when KEI_KBN already had a
                        // value.
                        case 3:
                        case 4:
                            // 変動・固定費以外は経費区分＝材料費で固定とする
                            if (udtInf.KEI_KBN == null)
                            {
                                udtInf.KEI_KBN = 1;
                                udtInf.KEI_KBN_NM = GetHanyoName(1070, 1);
                            }
                            else
                            {
                                chgKinKbnToDirect(udtInf);
                                clearKingaku(udtInf, true);
                            }

                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// 区分を変化したら掛け率を変化
        /// </summary>
        /// <param name="udtDetail">対象明細の情報クラス</param>
        /// <param name="propName">変更対象のプロパティ名</param>
        private void chgMeisaiKbn(UdtIOMeisaiDetail udtDetail, string propName)
        {
            switch (propName)
            {
                case "HASU_CHOSEI_CD":
                case "MEISAI_KIN_UCHI_KBN":
                    // Code 1 recomputes from the list-price rate and code 2 from the unit-price
                    // rate. Any other code leaves MEISAI_TN as it is.
                    switch (udtDetail.MEISAI_KIN_UCHI_KBN)
                    {
                        case 1:
                            //金額内訳区分＝１の場合は、定価単価計算用掛け率を再計算
                            chgMeisaiKakeRt(udtDetail, "TEIKA_RT");
                            break;
                        case 2:
                            chgMeisaiKakeRt(udtDetail, "TNKA_KAKE_RT");
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// 内訳設定のためのロジッククラス
        /// </summary>
        /// <param name="udtDetail">対象項目</param>
        private void setUchiwakeShubetsuKbn(UdtIOUchiwakeDetail udtDetail)
        {
            //内訳設定のためのロジッククラス
            UdtIOUchiwakeInf udtInf = getUchiwakeInf(
                udtDetail.UCHIWAKE_NO,
                udtDetail.KARI_UCHIWAKE_NO
                );

            // Only codes 3 and 7 set UCHIWAKE_SHUBETSU_KBN, to 3 and 0 respectively. Other codes
            // leave it unchanged.
            switch (udtDetail.UCHIWAKE_KIN_UCHI_KBN)
            {
                case 3: // 直接単価
                    udtInf.UCHIWAKE_SHUBETSU_KBN = 3;
                    break;

                case 7: // 二次原価単価
                    udtInf.UCHIWAKE_SHUBETSU_KBN = 0;

                    break;
            }
        }
        /// <summary>
        /// 金額内訳区分を設定変更するメソッド
        /// </summary>
        /// <param name="no">内訳NO</param>
        /// <param name="Kbn">金額内訳区分</param>
        public void SetUchiwakeKinKbn(long? no, int Kbn)
        {
            // A row matches on UCHIWAKE_NO, or on KARI_UCHIWAKE_NO when UCHIWAKE_NO is null. A row
            // with UCHIWAKE_NO 12 matches no = 12 whatever its provisional number. A null no
            // matches rows whose two numbers are both null.
            List<UdtIOUchiwakeDetail> detailList = (
                from A in this.UchiwakeCalc.UchiwakeDetailList
                where (A.UCHIWAKE_NO ?? A.KARI_UCHIWAKE_NO) == no
                    && A.UCHIWAKE_KIN_UCHI_KBN != Kbn
                select A
            ).ToList();

            foreach (UdtIOUchiwakeDetail detail in detailList)
            {
                // Only rows whose code differs from Kbn are assigned, so rows already at Kbn
                // receive no assignment.
                detail.UCHIWAKE_KIN_UCHI_KBN = Kbn;
            }
        }

        /// <summary>
        /// 金額内訳区分、税抜金額を設定変更するメソッド
        /// </summary>
        /// <param name="no">明細NO</param>
        /// <param name="Kbn">金額内訳区分</param>
        public void SetMeisaiKinKbn(long? no, int Kbn)
        {
            //IG起因の不具合に対応する為、親明細にまとめて設定する

            List<UdtIOMeisaiDetail> detailList = (
                from A in this.MeisaiCalc.MeisaiDetailList
                where (A.MEISAI_NO ?? A.KARI_MEISAI_NO) == no
                    && A.MEISAI_KIN_UCHI_KBN != Kbn
                select A
            ).ToList();

            // Rows are matched as in SetUchiwakeKinKbn. The MEISAI_TN_KEISANSHIKI clearing for Kbn
            // 0 applies only to rows whose code actually changed.
            foreach (UdtIOMeisaiDetail detail in detailList)
            {                
                detail.MEISAI_KIN_UCHI_KBN = Kbn;
                if (Kbn == 0)
                {
                    //手入力に切り替わった場合、計算式クリア
                    detail.MEISAI_TN_KEISANSHIKI = null;
                }
            }


            #region 概略精算システムオプションが概略の場合

            // The rest runs only when the running application's OptionCode is ER and Kbn is 3 or
            // lies between 10 and 14 inclusive.
            if (((App)System.Windows.Application.Current).OptionCode == ClientConstant.OPT_CODE.ER)
            {
                // 概略精算システムオプションが概略の場合
                if (Kbn == 3 || (Kbn >= 10 && Kbn <= 14))
                {
                    // 金額内訳区分が対象の区分の場合

                    // 定価根明細がすべて未入力かを確認
                    List<UdtIOMeisaiDetail> teikaDetailCheckList = MeisaiCalc.MeisaiDetailList.Where(A =>
                            (A.MEISAI_NO ?? A.KARI_MEISAI_NO) == no // 対象の明細NO
                            ).ToList();

                    // The flag stays true only if no row with MOTO_TEI_KBN 1 to 9 has a nonzero
                    // quantity or a unit name. This check covers every row of the number, whatever
                    // its code.
                    bool isTeikaNeMeisaiSetting = true;
                    foreach (UdtIOMeisaiDetail detail in teikaDetailCheckList)
                    {
                        // For example, a row with MOTO_TEI_KBN 2, MEISAI_SU 0 and an empty TANI_NM
                        // counts as empty. The same row with MEISAI_SU 3 or a TANI_NM clears the
                        // flag.
                        if (detail.MOTO_TEI_KBN >= 1
                            && detail.MOTO_TEI_KBN <= 9
                            && ((detail.MEISAI_SU != null && detail.MEISAI_SU != 0)
                                || !string.IsNullOrEmpty(detail.TANI_NM)))
                        {
                            isTeikaNeMeisaiSetting = false;
                            break;
                        }
                    }

                    // The flag does not change inside this loop, so the defaults go either to
                    // every row with MOTO_TEI_KBN 1 to 9 or to none of them. The rows are visited
                    // in MOTO_TEI_KBN order.
                    foreach (UdtIOMeisaiDetail detail in teikaDetailCheckList.OrderBy(x => x.MOTO_TEI_KBN))
                    {
                        if (isTeikaNeMeisaiSetting == false)
                        {
                            continue;
                        }

                        if (detail.MOTO_TEI_KBN >= 1
                            && detail.MOTO_TEI_KBN <= 9)
                        {
                            // 定価根の場合数量「1」になど設定する
                            detail.MEISAI_SU = 1;        // 数量
                            // Each such row receives quantity 1 and the default unit name from the
                            // client resource values.
                            detail.TANI_NM = K_ESCOMPASS_CLIENT.Resource.Values.DEFAULT_TANI_NM; // 単位
                        }
                    }

                } // end if "金額内訳区分 = 対象の区分"

            } // end if "概略精算システムオプション == 概略"

            #endregion
        }
    }
}
