/*
 * Shows per-mototeiKbn column totals as header text in the shitaSpread grid, and pushes unit-price
 * changes through the MeisaiInfList parent–child tree. Each *All method loops over
 * ShitaMitsumoriKbn and calls its per-kbn setter. That setter builds the column binding name by
 * appending the kbn to a fixed prefix, and sums one amount across KamokuMeisaiView rows whose
 * KanriRowType is "M". torikomiSaisyukei and the hasu methods edit or pick GyoshaMeisaiDetailList
 * entries by MEISAI_NO and MOTO_TEI_KBN. They then call updateKaiRitsuTanka while the entry is
 * held in IgnoreList.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.DockManager;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 下見積画面 - 下見積画面
    /// </summary>
    public partial class E010_ShitaMitsumoriControl
    {
        /// <summary>
        /// 全ての科目の元定別業者合計を設定します。
        /// </summary>
        public void SetKamokubetsuGyoshaKingakuTotalAll()
        {
            // 元定区分ごとのカラム名称を取得し業者合計をセットする
            foreach (var ShitaMitsumoriKbn in this.ShitaMitsumoriKbn)
            {
                // HANYO_MEISHO_KBN is passed as the kbn; if GetGyoshaInf returns null for it, that
                // column's header keeps its previous text.
                this.SetKamokubetsuGyoshaKingakuTotal(ShitaMitsumoriKbn.HANYO_MEISHO_KBN);
            }
        }

        /// <summary>
        /// 科目別の元定別業者合計を設定します。
        /// </summary>
        public void SetKamokubetsuGyoshaKingakuTotal(int? mototeiKbn)
        {
            // カラム名称
            string columnBindingName = "UdtIOMeisaiDetail__GYOSHA_KINGAKU_TOTAL__" + mototeiKbn;
            // 業者情報取得
            var gyoshaInf = GetGyoshaInf(mototeiKbn);
            // 情報がなければreturn
            if (gyoshaInf == null)
            {
                return;
            }

            var shitaSpread = this.Panel.shitaSpread;
            // When CREATE_DT is null, the header is set to a single space rather than a total.
            if (gyoshaInf.CREATE_DT == null)
            {
                shitaSpread.Columns[columnBindingName].Header = " ";
            }
            else
            {
                // 科目積算のみを合計。
                var _search = this.KamokuMeisaiView.Where(A => A.KanriRowType == "M");
                // Each "M" row's GyoshaKg entry at this kbn goes through CnvDec before summing, so
                // with no "M" rows the sum is 0.
                var sum = _search.Select(A => CnvDec(A.GyoshaKg[mototeiKbn.Value].DecimalValue)).Sum();
                // "#,###0.####" adds grouping and at most four decimals, e.g. 1234567.5 becomes
                // "1,234,567.5" and 0 becomes "0".
                shitaSpread.Columns[columnBindingName].Header = sum.ToString("#,###0.####");
            }
        }

        /// <summary>
        /// 全ての科目の元定別経費込単価合計を設定します。
        /// </summary>
        public void SetKamokubetsuKeihikomiKingakuTotalAll()
        {
            // 元定区分ごとのカラム名称を取得し業者合計をセットする
            foreach (var ShitaMitsumoriKbn in this.ShitaMitsumoriKbn)
            {
                // Same per-kbn flow as the gyosha total, but for the KEIHIKOMI_KINGAKU_TOTAL
                // column.
                this.SetKamokubetsuKeihikomiKingakuTotal(ShitaMitsumoriKbn.HANYO_MEISHO_KBN);
            }
        }

        /// <summary>
        /// 科目別の元定別経費込単価合計を設定します。
        /// </summary>
        public void SetKamokubetsuKeihikomiKingakuTotal(int? mototeiKbn)
        {
            // カラム名称
            string columnBindingName = "UdtIOMeisaiDetail__KEIHIKOMI_KINGAKU_TOTAL__" + mototeiKbn;
            // 業者情報取得
            var gyoshaInf = GetGyoshaInf(mototeiKbn);
            // 情報がなければreturn
            if (gyoshaInf == null)
            {
                return;
            }

            var shitaSpread = this.Panel.shitaSpread;
            if (gyoshaInf.CREATE_DT == null)
            {
                shitaSpread.Columns[columnBindingName].Header = " ";
            }
            else
            {
                // 科目積算のみを合計。
                var _search = this.KamokuMeisaiView.Where(A => A.KanriRowType == "M");
                // Sums KeihikomiKg at this kbn instead of GyoshaKg; the filter and format match
                // the gyosha total.
                var sum = _search.Select(A => CnvDec(A.KeihikomiKg[mototeiKbn.Value].DecimalValue)).Sum();
                shitaSpread.Columns[columnBindingName].Header = sum.ToString("#,###0.####");
            }
        }

        /// <summary>
        /// 全ての科目の元定別業者手間希望単価合計を設定します。
        /// </summary>
        public void SetKamokubetsuKiboKingakuTotalAll()
        {
            // 元定区分ごとのカラム名称を取得し業者合計をセットする
            foreach (var ShitaMitsumoriKbn in this.ShitaMitsumoriKbn)
            {
                // Same per-kbn flow, for the KIBO_KINGAKU_TOTAL column.
                this.SetKamokubetsuKiboKingakuTotal(ShitaMitsumoriKbn.HANYO_MEISHO_KBN);
            }
        }

        /// <summary>
        /// 科目別の元定別業者手間希望単価合計を設定します。
        /// </summary>
        public void SetKamokubetsuKiboKingakuTotal(int? mototeiKbn)
        {
            // カラム名称
            string columnBindingName = "UdtIOMeisaiDetail__KIBO_KINGAKU_TOTAL__" + mototeiKbn;
            // 業者情報取得
            var gyoshaInf = GetGyoshaInf(mototeiKbn);
            // 情報がなければreturn
            if (gyoshaInf == null)
            {
                return;
            }

            var shitaSpread = this.Panel.shitaSpread;
            if (gyoshaInf.CREATE_DT == null)
            {
                shitaSpread.Columns[columnBindingName].Header = " ";
            }
            else
            {
                // 科目積算のみを合計。
                var _search = this.KamokuMeisaiView.Where(A => A.KanriRowType == "M");
                // Sums KiboKg at this kbn; the null-info and null-CREATE_DT handling match the
                // other two totals.
                var sum = _search.Select(A => CnvDec(A.KiboKg[mototeiKbn.Value].DecimalValue)).Sum();
                shitaSpread.Columns[columnBindingName].Header = sum.ToString("#,###0.####");
            }
        }

         /// <summary>
        /// 全業種数量を、取り込み済み・自動取込済み明細単価へ設定します。
        /// 再集計行（大見出し行、科目行、中見出し行）から実行する場合に利用します。
        /// </summary>
        /// <param name="mototeiKbn">更新を試みる、元定区分</param>
        public void torikomiSaisyukei(int mototeiKbn)
        {
            // 内訳情報から内訳項目を抽出します（内訳項目での取込みを行います）
            // 内訳情報から親を持たない内訳項目を抽出する。
            var OyaKoudouMeisaiInfList = this.MeisaiInfList.Where(x => x.OYA_MEISAI_NO == null);
            // Only top-level meisai (OYA_MEISAI_NO null) are recalculated here; children are not
            // visited.
            if (OyaKoudouMeisaiInfList.Any())
            {
                foreach (var udtInf in OyaKoudouMeisaiInfList)
                {
                    // 内訳コードに対応した業者明細リスト
                    var koudouKoujyouUchiwakeGyosyaMeisaiDetailList = this.GyoshaMeisaiDetailList.Where(x => x.MEISAI_NO == udtInf.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn);
                    // A meisai can match several details for the same kbn, and each one is
                    // recalculated in turn.
                    if (koudouKoujyouUchiwakeGyosyaMeisaiDetailList.Any())
                    {
                        foreach (var udt in koudouKoujyouUchiwakeGyosyaMeisaiDetailList)
                        {
                            // The detail is in IgnoreList only while updateKaiRitsuTanka runs with
                            // KEIHI_RT_TN, and is removed straight after.
                            this.IgnoreList.Add(udt);
                            // 内訳項目へ取り込んだ際の更新処理
                            updateKaiRitsuTanka(udtInf, udt, GYOSYA_KAKERITSU_KBN.KEIHI_RT_TN);
                            this.IgnoreList.Remove(udt);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Walks down from taishoMeisaiNo. Leaf meisai get sateiTankaHasuChoseiCd on their detail
        /// for this kbn, and every child visited then triggers updateHasuTanka. For a tree A→B→C
        /// called with A, B has children so it recurses into B, and C's detail gets the code.
        /// updateHasuTanka(C) then climbs to A, and after returning, updateHasuTanka(B) climbs to A
        /// again.
        /// </summary>
        public void setSateiHasuMatanMeisai(long? taishoMeisaiNo, Int32 mototeiKbn, string sateiTankaHasuChoseiCd)
        {
            // 見積内訳項目の取得
            UdtIOMeisaiDetail udtI;

            // 対象明細を親とする内訳項目を処理する。
            foreach (var item in this.MeisaiInfList.Where(x => x.OYA_MEISAI_NO == taishoMeisaiNo))
            {
                // このループを再起
                if (this.MeisaiInfList.Where(x => x.OYA_MEISAI_NO == item.MEISAI_NO).Any())
                {
                    // Recursion depth equals the depth of the subtree below taishoMeisaiNo.
                    setSateiHasuMatanMeisai(item.MEISAI_NO, mototeiKbn, sateiTankaHasuChoseiCd);
                }
                else
                {
                    // 内訳コードに対応した業者明細リスト
                    udtI = this.GyoshaMeisaiDetailList.Where(x => x.MEISAI_NO == item.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn).FirstOrDefault();
                    // Only the first detail matching MEISAI_NO and kbn is changed; if none
                    // matches, the leaf is skipped.
                    if (udtI != null)
                    {
                        udtI.SATEI_TN_HASU_CHOSEI_CD = sateiTankaHasuChoseiCd;
                        // UPDATE_CD "U" marks this detail as changed alongside the new code.
                        udtI.UPDATE_CD = "U";
                    }
                }

                // 親の内訳項目の単価を更新
                updateHasuTanka(item, mototeiKbn);
            }
        }

        /// <summary>
        /// Climbs OYA_MEISAI_NO links from item to the meisai with no parent, and recalculates only
        /// that root's detail with SATEI_KAKE_RT_TN; the parents in between are not recalculated
        /// here. For C→B→A, C finds B, recurses, B finds A, and A's detail is updated.
        /// </summary>
        private void updateHasuTanka(UdtIOMeisaiInf item, Int32 mototeiKbn)
        {
            // 親の内訳項目を辿って更新します。
            foreach (var items in MeisaiInfList.Where(x => x.MEISAI_NO == item.OYA_MEISAI_NO))
            {
                // A parent that has its own parent passes the climb upward instead of being
                // updated itself.
                if (items.OYA_MEISAI_NO != null)
                {
                    // このループを再起
                    updateHasuTanka(items, mototeiKbn);
                }
                else
                {
                    // 内訳コードに対応した業者明細リスト
                    var shitaMitsumoriUchiwakeGyosyaMeisaiDetail = this.GyoshaMeisaiDetailList.Where(x => x.MEISAI_NO == items.MEISAI_NO && x.MOTO_TEI_KBN == mototeiKbn).FirstOrDefault();
                    // If the root has no detail for this kbn, nothing is recalculated.
                    if (shitaMitsumoriUchiwakeGyosyaMeisaiDetail != null)
                    {
                        // As in torikomiSaisyukei, IgnoreList holds the detail only during the
                        // updateKaiRitsuTanka call.
                        this.IgnoreList.Add(shitaMitsumoriUchiwakeGyosyaMeisaiDetail);
                        // 内訳項目へ取り込んだ際の更新処理
                        updateKaiRitsuTanka(items, shitaMitsumoriUchiwakeGyosyaMeisaiDetail, GYOSYA_KAKERITSU_KBN.SATEI_KAKE_RT_TN);
                        this.IgnoreList.Remove(shitaMitsumoriUchiwakeGyosyaMeisaiDetail);
                    }
                }
            }
        }
    }
}
