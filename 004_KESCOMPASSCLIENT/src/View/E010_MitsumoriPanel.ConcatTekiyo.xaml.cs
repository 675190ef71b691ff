/*
 * Appends a copied tekiyo (摘要) line under a target uchiwake or meisai record. Blank tekiyo rows
 * are inserted first so the copy's DISP_NO follows from its grid distance to the parent row. The
 * code then recounts the record's attached rows, recalculates linked values and rebuilds the
 * spread. Helpers find the upper row a tekiyo can join, pick which rows count as main rows and
 * which cells are bold for formulas, and map TEKIYO_KAISHI_KBN to a row-count correction.
 * CheckOverRowItem commits pending spread edits and then runs the check for the current DataKbn.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using System.Windows.Interactivity;
using System.Windows.Threading;

using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        // 計算式の文字(byu)を太字にする指定
        private void setKeisanShikiFontWeight(Object udtObject)
        {
            // Stays null when udtObject is neither type or matches no view row, and then nothing
            // is changed.
            Int32? viewIdx = null;

            if (udtObject is UdtIOUchiwakeInf)
            {
                // Pairs each view row with its position, keeps the rows whose UchiwakeKihon equals
                // the argument and takes the first position; DefaultIfEmpty gives a null Int32?
                // when nothing matches.
                viewIdx = UchiwakeView.Select((n, index) => { return new { index, n }; }).ToDictionary(n => (Int32?)n.index, n => n.n).
                    Where(A => A.Value.UchiwakeKihon.Equals((UdtIOUchiwakeInf)udtObject)).Select(A => A.Key).DefaultIfEmpty().First();
            }
            else if (udtObject is UdtIOMeisaiInf)
            {
                viewIdx = MeisaiView.Select((n, index) => { return new { index, n }; }).ToDictionary(n => (Int32?)n.index, n => n.n).
                    Where(A => A.Value.MeisaiKihon.Equals((UdtIOMeisaiInf)udtObject)).Select(A => A.Key).DefaultIfEmpty().First();
            }
            // Runs only when a matching row was found, passing its position as an Int32.
            if (viewIdx.HasValue) setKeisanShikiFontWeight(viewIdx.Value);
        }

        /**
         * 指定行がメイン行かどうか
         */
        private Boolean isMainRow(VmSpreadViewBase vmView)
        {
            // Any ViewType other than 0 to 3 falls through and returns false.
            switch (ViewModel.ViewType)
            {
                case 0:
                    // 全体表示の場合は全て対象
                    return true;

                case 1:
                    // 本工事到達状態計算表示の場合はメイン行、数量行
                    switch (vmView.KanriRowType)
                    {
                        // In view 1 every "M" row qualifies, whatever its KanriRowEdaban.
                        case "M":
                            return true;
                    }
                    break;

                // In view 2 only the first "M" row of a group (edaban 1) qualifies, so edaban 2
                // and later are not main rows.
                case 2:
                    // 内訳、明細の場合は親行のみ対象
                    if (vmView.KanriRowType == "M"
                     && vmView.KanriRowEdaban == 1)
                    {
                        return true;
                    }
                    break;

                case 3:
                    // View 3 depends on UpperMototeiKbn: when set, any "M" row qualifies; when
                    // null, only the edaban-1 "M" row does, as in view 2.
                    if (UpperMototeiKbn != null)
                    {
                        // 親の集計行の場合はメイン行、数量行
                        if (vmView.KanriRowType == "M")
                            return true;
                    }
                    else
                    {
                        // 親行の場合はメイン行、集計行
                        if (vmView.KanriRowType == "M"
                         && vmView.KanriRowEdaban == 1)
                        {
                            return true;
                        }
                    }
                    break;
            }

            return false;
        }

        // 計算式を含んでる項目のフォントを変更する
        private FontWeight getKeisanFontWeight(String name, Object udtObj)
        {
            // Unknown names stay Normal. Each case casts udtObj to a specific type, so the caller
            // must pass the matching detail or kihon object; a mismatch throws
            // InvalidCastException.
            var ret = FontWeights.Normal;
            switch (name)
            {
                case "UCHIWAKE_SU":

                    // Quantity cells are bold when their breakdown code is 2.
                    if (((UdtIOUchiwakeDetail)udtObj).UCHIWAKE_SU_UCHI_KBN == 2)
                    {
                        ret = FontWeights.Bold;
                    }
                    break;

                case "UCHIWAKE_TN":

                    // Unit price cells are bold when the amount breakdown code is 5, not 2.
                    if (((UdtIOUchiwakeDetail)udtObj).UCHIWAKE_KIN_UCHI_KBN == 5)
                    {
                        ret = FontWeights.Bold;
                    }
                    break;

                case "MEISAI_SU":

                    if (((UdtIOMeisaiDetail)udtObj).MEISAI_SU_UCHI_KBN == 2)
                    {
                        ret = FontWeights.Bold;
                    }
                    break;

                case "MEISAI_TN":

                    if (((UdtIOMeisaiDetail)udtObj).MEISAI_KIN_UCHI_KBN == 5)
                    {
                        ret = FontWeights.Bold;
                    }
                    break;

                case "SEKEI_SU":

                    // SEKEI_SU is bold whenever a formula string is present, null or empty meaning
                    // none.
                    if (!String.IsNullOrEmpty(((UdtIOMeisaiInf)udtObj).SEKEI_SU_KEISANSHIKI))
                    {
                        ret = FontWeights.Bold;
                    }
                    break;
            }
            return ret;
        }
    
        /**
         * 摘要の連結追加処理
         */
        private void concatUchiwakeTekiyo(UdtIOUchiwakeInf toKihon, UdtIOUchiwakeDetail toDetail, UdtIOUchiwakeTekiyo srcTekiyo)
        {
            // GetRowIdx results are unwrapped with .Value, so both the source tekiyo and the
            // target record must have a grid row or this throws.
            var tekiyoIdx = DataControl.GetRowIdx(srcTekiyo).Value;
            // The record is located by its real UCHIWAKE_NO, or by KARI_UCHIWAKE_NO while no real
            // number is assigned.
            var upperIdx = DataControl.GetRowIdx((toKihon.UCHIWAKE_NO.HasValue ? toKihon.UCHIWAKE_NO : toKihon.KARI_UCHIWAKE_NO)).Value;

            // Counts the target's existing tekiyo for the same MOTO_TEI_KBN; new rows are numbered
            // after them.
            var base_tekiyo_cnt = DataControl.GetTekiyoCount(toKihon, srcTekiyo.MOTO_TEI_KBN);

            var adjust_tekiyo = 0;
            // The TEKIYO_KAISHI_KBN correction applies only in views 2 and 3; in other views
            // adjust_tekiyo stays 0.
            switch (ViewModel.ViewType)
            {
                case 2:
                case 3:
                    adjust_tekiyo = GetAdjustTekiyo(toDetail.TEKIYO_KAISHI_KBN);
                    break;
            }

            // Number of blank rows to insert. For tekiyoIdx 14, upperIdx 10, base_tekiyo_cnt 1 and
            // adjust 0, delta is 3: blanks get DISP_NO 2, 3 and 4, and the copy gets 5. A zero or
            // negative delta adds no blanks and the copy gets base_tekiyo_cnt + 1.
            var delta = tekiyoIdx - upperIdx - base_tekiyo_cnt - adjust_tekiyo;

            UdtIOUchiwakeTekiyo tekiyo = null;
            var DispNo = base_tekiyo_cnt + 1;
            for (var i = 0; i < delta; i++)
            {
                tekiyo = new UdtIOUchiwakeTekiyo();
                tekiyo.BUKEN_NO = toKihon.BUKEN_NO;
                tekiyo.UCHIWAKE_NO = toKihon.UCHIWAKE_NO;
                tekiyo.KARI_UCHIWAKE_NO = toKihon.KARI_UCHIWAKE_NO;
                tekiyo.MOTO_TEI_KBN = srcTekiyo.MOTO_TEI_KBN;
                tekiyo.DISP_NO = DispNo;

                UchiwakeData.UchiwakeTekiyoList.Add(tekiyo);
                DispNo++;
            }
            // The source is deep-copied so the new row shares no object with it. UPDATE_CD is
            // cleared, and the key fields are rewritten to the target record.
            tekiyo = CommonUtility.DeepCopy(srcTekiyo);
            tekiyo.UPDATE_CD = null;
            tekiyo.BUKEN_NO = toKihon.BUKEN_NO;
            tekiyo.UCHIWAKE_NO = toKihon.UCHIWAKE_NO;
            tekiyo.KARI_UCHIWAKE_NO = toKihon.KARI_UCHIWAKE_NO;
            tekiyo.MOTO_TEI_KBN = srcTekiyo.MOTO_TEI_KBN;
            tekiyo.DISP_NO = DispNo;

            UchiwakeData.UchiwakeTekiyoList.Add(tekiyo);

            // JUZOKU_GYOSU is recounted from the whole list by both numbers and MOTO_TEI_KBN, so
            // it covers the blanks and the copy just added.
            toDetail.JUZOKU_GYOSU = UchiwakeData.UchiwakeTekiyoList.Where(
              A => A.UCHIWAKE_NO == toKihon.UCHIWAKE_NO &&
                   A.KARI_UCHIWAKE_NO == toKihon.KARI_UCHIWAKE_NO &&
                   A.MOTO_TEI_KBN == srcTekiyo.MOTO_TEI_KBN).Count();

            switch (ViewModel.ViewType)
            {
                case 2:
                case 3:
                    // During paste or clear in views 2 and 3 the data is updated but
                    // recalculation, cleanup and rebuild are skipped.
                    if (this.DataControl.IsPasteOrClear) return;
                    break;
            }


            // Recalculates values linked to the target detail, naming TEKIYO_NM as the changed
            // item.
            MitsumoriCalc.RendoAll(toDetail, "TEKIYO_NM");

            // Uses the source record's number, not the target's.
            var kariUchiwakeNo = (srcTekiyo.UCHIWAKE_NO.HasValue ? srcTekiyo.UCHIWAKE_NO : srcTekiyo.KARI_UCHIWAKE_NO);
            DataControl.DelUchiwakeData(kariUchiwakeNo); // 仮ナンバーが使われていないか再チェック

            // Cleared before the spread is rebuilt.
            RowSelectingFlg = false;

            // The cast to UdtIOMeisaiInf selects that rebuildSpreadData overload and passes no
            // upper meisai.
            rebuildSpreadData((UdtIOMeisaiInf)null);
        }

        /**
         * 摘要の連結追加処理
         */
        private void concatMeisaiTekiyo(UdtIOMeisaiInf toKihon, UdtIOMeisaiDetail toDetail, UdtIOMeisaiTekiyo srcTekiyo)
        {
            var tekiyoIdx = DataControl.GetRowIdx(srcTekiyo).Value;
            var upperIdx = DataControl.GetRowIdx((toKihon.MEISAI_NO.HasValue ? toKihon.MEISAI_NO : toKihon.KARI_MEISAI_NO)).Value;

            // Same padding and numbering scheme as the uchiwake version, keyed by MEISAI_NO and
            // KARI_MEISAI_NO.
            var base_tekiyo_cnt = DataControl.GetTekiyoCount(toKihon, srcTekiyo.MOTO_TEI_KBN);

            var adjust_tekiyo = 0;
            switch (ViewModel.ViewType)
            {
                case 2:
                case 3:
                    adjust_tekiyo = GetAdjustTekiyo(toDetail.TEKIYO_KAISHI_KBN);
                    break;
            }

            var delta = tekiyoIdx - upperIdx - base_tekiyo_cnt - adjust_tekiyo;

            UdtIOMeisaiTekiyo tekiyo = null;
            var DispNo = base_tekiyo_cnt + 1;
            for (var i = 0; i < delta; i++)
            {
                tekiyo = new UdtIOMeisaiTekiyo();
                tekiyo.BUKEN_NO = toKihon.BUKEN_NO;
                tekiyo.MEISAI_NO = toKihon.MEISAI_NO;
                tekiyo.KARI_MEISAI_NO = toKihon.KARI_MEISAI_NO;
                tekiyo.MOTO_TEI_KBN = srcTekiyo.MOTO_TEI_KBN;
                tekiyo.DISP_NO = DispNo;

                MeisaiData.MeisaiTekiyoList.Add(tekiyo);
                DispNo++;
            }
            tekiyo = CommonUtility.DeepCopy(srcTekiyo);
            tekiyo.UPDATE_CD = null;
            tekiyo.BUKEN_NO = toKihon.BUKEN_NO;
            tekiyo.MEISAI_NO = toKihon.MEISAI_NO;
            tekiyo.KARI_MEISAI_NO = toKihon.KARI_MEISAI_NO;
            tekiyo.MOTO_TEI_KBN = srcTekiyo.MOTO_TEI_KBN;
            tekiyo.DISP_NO = DispNo;

            MeisaiData.MeisaiTekiyoList.Add(tekiyo);
            

            // Counts every matching tekiyo row, including the blanks just inserted.
            toDetail.JUZOKU_GYOSU = MeisaiData.MeisaiTekiyoList.Where(
              A => A.MEISAI_NO == toKihon.MEISAI_NO &&
                   A.KARI_MEISAI_NO == toKihon.KARI_MEISAI_NO &&
                   A.MOTO_TEI_KBN == srcTekiyo.MOTO_TEI_KBN).Count();

            switch (ViewModel.ViewType)
            {
                case 2:
                case 3:
                    if (this.DataControl.IsPasteOrClear) return;
                    break;
            }


            MitsumoriCalc.RendoAll(toDetail, "TEKIYO_NM");

            var kariTekiyoNo = (srcTekiyo.MEISAI_NO.HasValue ? srcTekiyo.MEISAI_NO : srcTekiyo.KARI_MEISAI_NO);
            DataControl.DelMeisaiData(kariTekiyoNo); // 仮ナンバーが使われていないか再チェック

            RowSelectingFlg = false;

            try
            {
                // Stays true only while the rebuild runs; the finally block resets it even if the
                // rebuild throws.
                RemakeMeisaiViewFlg = true;

                Boolean addUpperMeisai = true;

                // On the meisai tab, while an asynchronous read is still running, the rebuild is
                // told not to add the upper meisai.
                if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI) // 明細行の場合
                {
                    // 読み込み処理が完了していない場合は対象外にする
                    if (IsAsyncReadProcessing())
                    {
                        addUpperMeisai = false;
                    }
                }

                // 親行の明細
                UdtIOMeisaiInf upperMeisai = null;

                // With neither parent number set, upperMeisai stays null and the rebuild runs
                // without a parent.
                if (OyaMeisaiNo != null || OyaKariMeisaiNo != null)
                {
                    // Needs both numbers to match exactly, so a null KARI_MEISAI_NO matches only
                    // null; deleted ("D") rows are excluded, and no match yields null.
                    upperMeisai = (from A in this.MeisaiData.MeisaiList
                                   where
                                       A.UPDATE_CD != "D" &&
                                       A.MEISAI_NO == OyaMeisaiNo &&
                                       A.KARI_MEISAI_NO == OyaKariMeisaiNo
                                   select A).DefaultIfEmpty(null).First();
                }

                rebuildSpreadData(upperMeisai, addUpperMeisai, false);
            }
            finally
            {
                RemakeMeisaiViewFlg = false;
            }
        }


        private VmUchiwakeView getConcatUchiwakeTekiyo(UdtIOUchiwakeTekiyo tekiyo)
        {
            // Real number first, temporary number when the real one is missing.
            var KanriNo = (tekiyo.UCHIWAKE_NO.HasValue ? tekiyo.UCHIWAKE_NO : tekiyo.KARI_UCHIWAKE_NO);
            return getConcatUchiwakeTekiyo(KanriNo);
        }
        private VmUchiwakeView getConcatUchiwakeTekiyo(Int64? kanriNo)
        {
            VmUchiwakeView upperView;

            switch (ViewModel.ViewType)
            {
                // The full view (0) never offers a tekiyo concatenation target.
                case 0:
                    return null;
            }

            var viewIdx = DataControl.GetRowIdx(kanriNo);
            upperView = DataControl.GetUchiwakeViewUpperRow(kanriNo);

            // A target is returned only if an upper row exists, is not marked KARAGYO_FLG (null
            // counts as false) and has UCHIWAKE_ZOKUSEI_KBN 0.
            if (upperView == null) return null;
            if (upperView.UchiwakeKihon.KARAGYO_FLG ?? false) return null;
            if (upperView.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 0) return null; // 線状の内訳のみ

            return upperView;
        }



        private VmMeisaiView getConcatMeisaiTekiyo(UdtIOMeisaiTekiyo tekiyo)
        {
            // Same key choice as the uchiwake overload, using MEISAI_NO and KARI_MEISAI_NO.
            var KanriNo = (tekiyo.MEISAI_NO.HasValue ? tekiyo.MEISAI_NO : tekiyo.KARI_MEISAI_NO);
            return getConcatMeisaiTekiyo(KanriNo);
        }
        private VmMeisaiView getConcatMeisaiTekiyo(Int64? kanriNo)
        {
            VmMeisaiView upperView;

            switch (ViewModel.ViewType)
            {
                // The full view (0) never offers a tekiyo concatenation target.
                case 0:
                    return null;
            }

            var viewIdx = DataControl.GetRowIdx(kanriNo);
            upperView = DataControl.GetMeisaiViewUpperRow(kanriNo);

            // Same conditions as the uchiwake version, applied to the meisai's KARAGYO_FLG and
            // MEISAI_ZOKUSEI_KBN.
            if (upperView == null) return null;
            if (upperView.MeisaiKihon.KARAGYO_FLG ?? false) return null;
            if (upperView.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 0) return null; // 線状の明細のみ

            return upperView;
        }

        /**
         * 摘要数の補正
         * 発生原因は書き方によって補正行が異なる為補正するタイミングがまちまちで正確に摘要数の補正ができないため
         * 苦肉の策ですが読み込み時に正確に摘要数の補正を行っています
         * 但し、親に補正を入れる場合は子数を足しておいてください。
         */ 
        public Int32 GetAdjustTekiyo(Int32? kbn)
        {
            // Null and any code other than 1 or 2 give 0; code 1 removes one row and code 2 adds
            // one.
            switch (kbn ?? 0)
            {
                case 0: return 0;
                case 1: return -1;
                case 2: return 1;
            }
            return 0;
        }

        public Boolean CheckOverRowItem(Boolean isShowMsg)
        {
            // Pending cell and row edits are committed first so the check sees the values just
            // typed.
            this.spread.CommitCellEdit(true);
            this.spread.CommitRowEdit(true);

            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    return checkOverRowItemUchiwake(isShowMsg);

                // The meisai tab uses the _Fast check.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:

                    return checkOverRowItemMeisai_Fast(isShowMsg);

                // Any other DataKbn reports false without checking.
                default:
                    return false;
            }
        }
    }
}
