/*
 * Normalises and validates imported shipment work records, which are held in cinetWork1 when
 * torikomiSetei.VERSION is 1 and in cinetWork2 for any other version; each step has a twin that is
 * identical apart from the record type. setTanka fills in missing unit prices from amount and
 * quantity. checkKingakuIchi checks that quantity times unit price gives the amount, and that the
 * rows linked under a parent add up to the parent's unit price, following parent links
 * recursively. checkKingakuIchi reads the CIN_1222_TANKA values that setTanka writes, so its
 * result depends on whether setTanka has already run. The remaining helpers compare level numbers
 * between two records and turn unit text into narrow characters.
 */
namespace K_ESCOMPASS_CLIENT.Model
{
    using Microsoft.VisualBasic;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using K_ESCOMPASS_COMMON_LIB.Utility;
    using BRATEFEN;
    using BRATEFEN.Common;
    using BRATEFEN.Utility;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Linq;
    using System.Net.Http;
    using System.Reflection;
    using System.Windows;

    /// <summary>
    /// キャットイン出荷ファイル取込クラス。
    /// </summary>
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 付属番号が等しいかを判定する。
        /// </summary>
        /// <param name="target">対象レコード</param>
        /// <param name="uchiwake">内訳レコード</param>
        /// <returns>true=等しい、false=等しくない</returns>
        private bool equalsKaiso(DObjCinetFileWorkV1 target, DObjCinetFileWorkV1 uchiwake)
        {
            // Compares the first Kaiso-1 numbered level properties of the two records; the
            // target's Kaiso alone sets how many, and the other record's depth is never checked.
            // For example, Kaiso 3 compares the properties named KAISO_NO followed by "1" and "2".
            // Kaiso 1 or less runs no iterations.
            for (int i = 1; i <= target.Kaiso.Value - 1; i++)
            {
                string key = KAISO_NO + i.ToString();

                // The property is looked up by name at run time, so each numbered name must exist
                // as a public property on the record type; otherwise GetProperty returns null and
                // GetValue throws.
                object targetVal = target.GetType().GetProperty(key).GetValue(target);
                object uchiVal = uchiwake.GetType().GetProperty(key).GetValue(uchiwake);

                // The boxed values are unboxed as int?, so each level property must be int or
                // int?. Two nulls count as equal, while null against a number counts as different.
                if (((int?)targetVal) != ((int?)uchiVal))
                {
                    return false;
                }
            }

            // This is reached when every compared level matched, and also when no levels were
            // compared at all.
            return true;
        }

        /// <summary>
        /// 付属番号が等しいかを判定する。
        /// </summary>
        /// <param name="target">対象レコード</param>
        /// <param name="uchiwake">内訳レコード</param>
        /// <returns>true=等しい、false=等しくない</returns>
        private bool equalsKaiso(DObjCinetFileWorkV2 target, DObjCinetFileWorkV2 uchiwake)
        {
            // Same comparison as the V1 overload, for version-2 work records.
            for (int i = 1; i <= target.Kaiso.Value - 1; i++)
            {
                string key = KAISO_NO + i.ToString();

                object targetVal = target.GetType().GetProperty(key).GetValue(target);
                object uchiVal = uchiwake.GetType().GetProperty(key).GetValue(uchiwake);

                if (((int?)targetVal) != ((int?)uchiVal))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        ///  端数処理
        /// </summary>
        private void setTanka()
        {
            // For each record whose amount CIN_1223_MEISAI_KG is non-null and non-zero, a unit
            // price is derived only when none is set. Records with a null or zero amount are left
            // unchanged.
            if (torikomiSetei.VERSION == 1)
            {
                // バージョン1
                foreach (var target in cinetWork1)
                {
                    if (target.CIN_1223_MEISAI_KG != null)
                    {
                        if (target.CIN_1223_MEISAI_KG != 0)
                        {
                            // A unit price that is already non-zero is kept as it is, even when it
                            // does not match amount divided by quantity.
                            if (target.CIN_1222_TANKA != null && target.CIN_1222_TANKA != 0)
                            {
                                continue;
                            }

                            // A null or zero quantity would make the division below fail, so the
                            // quantity becomes 1 and the whole amount becomes the unit price. For
                            // example, amount 1200 with no quantity gives quantity 1 and unit
                            // price 1200.
                            if (target.CIN_1218_MEISAI_SU == null || target.CIN_1218_MEISAI_SU == 0)
                            {
                                target.CIN_1218_MEISAI_SU = 1;
                                target.CIN_1222_TANKA = target.CIN_1223_MEISAI_KG;
                                continue;
                            }

                            // The unit price is amount divided by quantity, passed through
                            // AdjustNumeric with the unit-price rounding code defaultHasuChoseiCd.
                            // For example, amount 1000 and quantity 3 give 333.33… before
                            // adjustment.
                            target.CIN_1222_TANKA = hasuKeisan.AdjustNumeric(target.CIN_1223_MEISAI_KG / target.CIN_1218_MEISAI_SU, defaultHasuChoseiCd);
                        }
                    }
                }
            }
            else
            {
                // バージョン2
                foreach (var target in cinetWork2)
                {
                    if (target.CIN_1223_MEISAI_KG != null)
                    {
                        if (target.CIN_1223_MEISAI_KG != 0)
                        {
                            if (target.CIN_1222_TANKA != null && target.CIN_1222_TANKA != 0)
                            {
                                continue;
                            }

                            if (target.CIN_1218_MEISAI_SU == null || target.CIN_1218_MEISAI_SU == 0)
                            {
                                target.CIN_1218_MEISAI_SU = 1;
                                target.CIN_1222_TANKA = target.CIN_1223_MEISAI_KG;
                                continue;
                            }

                            // Same derivation as the version-1 branch, applied to cinetWork2.
                            target.CIN_1222_TANKA = hasuKeisan.AdjustNumeric(target.CIN_1223_MEISAI_KG / target.CIN_1218_MEISAI_SU, defaultHasuChoseiCd);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 金額一致チェック
        /// </summary>
        /// <returns>true:問題なし、false:問題あり</returns>
        private bool checkKingakuIchi()
        {
            // Only top-level header rows start the check: they are not detail rows, have attribute
            // class 0 and have no parent breakdown number. Unlike the child selections further
            // down, this filter does not look at Tekiyo_Gyo_Flg.
            if (torikomiSetei.VERSION == 1)
            {
                // バージョン1
                var meisaiCollection = cinetWork1

                                        // 内訳明細行以外行
                                        .Where(item => item.Uchiwake_Meisai == 0

                                                    // 属性区分：0(属性無し)
                                                    && item.Zokusei_Kbn == 0

                                                    // 親内訳NO：nullの場合
                                                    && item.Kari_Oya_Uchiwake_No == null)
                                        .ToArray();

                // The result is false as soon as any row, at any depth, fails a comparison.
                return this.checkKingakuIchiUchiwakeV1(meisaiCollection);
            }
            else
            {
                // バージョン2
                var meisaiCollection = cinetWork2

                                        // 内訳明細行以外行
                                        .Where(item => item.Uchiwake_Meisai == 0

                                                    // 属性区分：0(属性無し)
                                                    && item.Zokusei_Kbn == 0

                                                    // 親内訳NO：nullの場合
                                                    && item.Kari_Oya_Uchiwake_No == null)
                                        .ToArray();

                return this.checkKingakuIchiUchiwakeV2(meisaiCollection);
            }
        }

        /// <summary>
        /// 金額一致チェック・内訳単位 V1
        /// </summary>
        /// <param name="uchiwakeCollection">内訳</param>
        /// <returns>true:問題なし、false:問題あり</returns>
        private bool checkKingakuIchiUchiwakeV1(IEnumerable<DObjCinetFileWorkV1> uchiwakeCollection)
        {
            // Every null quantity, unit price or amount is taken as 0. Each row's product goes
            // through AdjustNumeric with the amount rounding code defaultKinHasuChoseiCd before it
            // is compared, so rounded products are what must match.
            foreach (var uchiwake in uchiwakeCollection)
            {
                // チェック対象：数量×単価
                decimal? chkKin = this.hasuKeisan.AdjustNumeric((uchiwake.CIN_1218_MEISAI_SU ?? 0) * (uchiwake.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd);

                // 数量×単価≠金額の場合は処理終了
                if (chkKin != (uchiwake.CIN_1223_MEISAI_KG ?? 0))
                {
                    // For example, quantity 2, unit price 150 and amount 310 stop the whole check
                    // here, because the product 300 differs from 310.
                    return false;
                }

                // 行種区分：3：コメントの場合
                if (uchiwake.Shubetsu_Kbn == 3)
                {
                    // 明細数量・明細数量単位行の抽出
                    var surySuryotaniRowCollection = cinetWork1.Where(item =>
                        item.Uchiwake_Meisai == 0

                        // 属性区分：0
                        && item.Zokusei_Kbn == 0

                        // 仮親内訳_No：処理中レコードの仮内訳_No
                        && item.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No

                        // 消去行フラグ
                        && item.Tekiyo_Gyo_Flg == false).ToArray();

                    // 明細数量・明細数量単位行が無い場合
                    if (surySuryotaniRowCollection.Any() == false)
                    {
                        // A comment-class row with no child rows needs only its own
                        // quantity-times-price check above.
                        continue;
                    }

                    // 明細数量・明細数量単位行の合計
                    decimal? chkTotal = surySuryotaniRowCollection.Sum(x => this.hasuKeisan.AdjustNumeric((x.CIN_1218_MEISAI_SU ?? 0) * (x.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd));

                    // OYA単価≠SUM(明細数量×単価)値の場合は処理終了
                    if (chkTotal != (uchiwake.CIN_1222_TANKA ?? 0))
                    {
                        // The children's summed amounts are compared with the parent's unit price,
                        // not its amount. For example, child products of 800 and 400 require the
                        // parent unit price to be 1200.
                        return false;
                    }

                    // Each child row then goes through the full check itself, so a child of class
                    // 3 brings its own children in turn, one call deeper for each level of parent
                    // links.
                    if (this.checkKingakuIchiUchiwakeV1(surySuryotaniRowCollection) == false)
                    {
                        return false;
                    }

                    // Comment-class rows skip the detail-row check below, so their own detail rows
                    // are not examined here.
                    continue;
                }

                // 明細行の抽出
                var meisaiRowCollection = cinetWork1.Where(item =>

                    // 内訳明細行以外行
                    item.Uchiwake_Meisai == 1
                    // 属性区分
                    && item.Zokusei_Kbn == 0 &&

                    // 	仮内訳NO為
                    item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                    && (

                    // 明細行親明細行No	Nullである
                    item.Kari_Oya_Meisai_No == null

                   // 消去行フラグ
                   && item.Tekiyo_Gyo_Flg == false)).ToArray();

                // 明細行が無い場合
                if (meisaiRowCollection.Any() == false)
                {
                    // A row without detail lines passes once its own product matches its amount.
                    continue;
                }

                // 明細の合計金額
                decimal? meisaiTotal = meisaiRowCollection.Sum(x => this.hasuKeisan.AdjustNumeric((x.CIN_1218_MEISAI_SU ?? 0) * (x.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd));

                // 内訳の金額とチェックする
                if (meisaiTotal != (uchiwake.CIN_1222_TANKA ?? 0))
                {
                    // For example, detail rows 2×500 and 1×500 sum to 1500 when the rounding keeps
                    // whole values unchanged, so the header's unit price must be 1500.
                    return false;
                }

                // 明細単位で金額一致をチェック
                foreach (var meisai in meisaiRowCollection)
                {

                    // After the total matches, each detail row must also satisfy quantity times
                    // unit price equals its own amount; the first mismatch ends the check.
                    chkKin = hasuKeisan.AdjustNumeric((meisai.CIN_1218_MEISAI_SU ?? 0) * (meisai.CIN_1222_TANKA ?? 0), defaultKinHasuChoseiCd);
                    if (chkKin != (meisai.CIN_1223_MEISAI_KG ?? 0))
                    {
                        return false;
                    }
                }
            }

            // Reached only when every row in the collection, and every row below it, passed all
            // comparisons.
            return true;
        }

        /// <summary>
        /// 金額一致チェック・内訳単位 V2
        /// </summary>
        /// <param name="uchiwakeCollection">内訳</param>
        /// <returns>true:問題なし、false:問題あり</returns>
        private bool checkKingakuIchiUchiwakeV2(IEnumerable<DObjCinetFileWorkV2> uchiwakeCollection)
        {
            // Same rules as the V1 check, applied to version-2 records, with child rows looked up
            // in cinetWork2.
            foreach (var uchiwake in uchiwakeCollection)
            {
                // チェック対象：数量×単価
                decimal? chkKin = this.hasuKeisan.AdjustNumeric((uchiwake.CIN_1218_MEISAI_SU ?? 0) * (uchiwake.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd);

                // 数量×単価≠金額の場合は処理終了
                if (chkKin != (uchiwake.CIN_1223_MEISAI_KG ?? 0))
                {
                    return false;
                }

                // 行種区分：3：コメントの場合
                if (uchiwake.Shubetsu_Kbn == 3)
                {
                    // 明細数量・明細数量単位行の抽出
                    var surySuryotaniRowCollection = cinetWork2.Where(item =>
                        item.Uchiwake_Meisai == 0

                        // 属性区分：0
                        && item.Zokusei_Kbn == 0

                        // 仮親内訳_No：処理中レコードの仮内訳_No
                        && item.Kari_Oya_Uchiwake_No == uchiwake.Kari_Uchiwake_No

                        // 消去行フラグ
                        && item.Tekiyo_Gyo_Flg == false).ToArray();

                    // 明細数量・明細数量単位行が無い場合
                    if (surySuryotaniRowCollection.Any() == false)
                    {
                        continue;
                    }

                    // 明細数量・明細数量単位行の合計
                    decimal? chkTotal = surySuryotaniRowCollection.Sum(x => this.hasuKeisan.AdjustNumeric((x.CIN_1218_MEISAI_SU ?? 0) * (x.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd));

                    // OYA単価≠SUM(明細数量×単価)値の場合は処理終了
                    if (chkTotal != (uchiwake.CIN_1222_TANKA ?? 0))
                    {
                        return false;
                    }

                    // Recursion runs on version-2 child rows, so nested comment rows are checked
                    // down to any depth.
                    if (this.checkKingakuIchiUchiwakeV2(surySuryotaniRowCollection) == false)
                    {
                        return false;
                    }

                    continue;
                }

                // 明細行の抽出
                var meisaiRowCollection = cinetWork2.Where(item =>

                    // 内訳明細行以外行
                    item.Uchiwake_Meisai == 1
                    // 属性区分
                    && item.Zokusei_Kbn == 0 &&

                    // 	仮内訳NO為
                    item.Kari_Uchiwake_No == uchiwake.Kari_Uchiwake_No
                    && (

                    // 明細行親明細行No	Nullである
                    item.Kari_Oya_Meisai_No == null

                   // 消去行フラグ
                   && item.Tekiyo_Gyo_Flg == false)).ToArray();

                // 明細行が無い場合
                if (meisaiRowCollection.Any() == false)
                {
                    continue;
                }

                // 明細の合計金額
                decimal? meisaiTotal = meisaiRowCollection.Sum(x => this.hasuKeisan.AdjustNumeric((x.CIN_1218_MEISAI_SU ?? 0) * (x.CIN_1222_TANKA ?? 0), this.defaultKinHasuChoseiCd));

                // 内訳の金額とチェックする
                if (meisaiTotal != (uchiwake.CIN_1222_TANKA ?? 0))
                {
                    return false;
                }

                // 明細単位で金額一致をチェック
                foreach (var meisai in meisaiRowCollection)
                {
                    // chkKin is reused here for each detail row, because the header's own product
                    // has already been checked.
                    chkKin = hasuKeisan.AdjustNumeric((meisai.CIN_1218_MEISAI_SU ?? 0) * (meisai.CIN_1222_TANKA ?? 0), defaultKinHasuChoseiCd);
                    if (chkKin != (meisai.CIN_1223_MEISAI_KG ?? 0))
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 単位狭幅文字変換
        /// </summary>
        private void setTaniNarrowConvertV1()
        {
            // クローンコレクション作成
            var cloneCollection = cinetWork1.Select(item => item).ToArray();

            // クローンの単位を変換し、元のレコードに反映させる
            foreach (var clone in cloneCollection)
            {
                // StrConv with VbStrConv.Narrow turns full-width characters in the quantity unit
                // into half-width ones. The array holds the same record objects as cinetWork1, so
                // each assignment changes the record in the source collection.
                clone.CIN_1219_MEISAI_SU_TANI = Strings.StrConv(clone.CIN_1219_MEISAI_SU_TANI, VbStrConv.Narrow);
            }
        }

        /// <summary>
        /// 単位狭幅文字変換
        /// </summary>
        private void setTaniNarrowConvertV2()
        {
            // クローンコレクション作成
            var cloneCollection = cinetWork2.Select(item => item).ToArray();

            // クローンの単位を変換し、元のレコードに反映させる
            foreach (var clone in cloneCollection)
            {
                // Same narrow conversion for version-2 records; the change lands on the objects
                // held in cinetWork2.
                clone.CIN_1219_MEISAI_SU_TANI = Strings.StrConv(clone.CIN_1219_MEISAI_SU_TANI, VbStrConv.Narrow);
            }
        }
    }
}
