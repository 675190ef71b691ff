/*
 * Prepares the import work rows held in workForImport, changing them in place.
 * setParentChildrenReference splits rows into breakdown rows (Uchiwake_Meisai 0) and detail rows
 * (1). It gives each group its own sequence numbers, links children to parents through those
 * numbers and restarts DispNo under each parent. It then sets Shubetsu_Kbn and Kin_Uchi_Kbn from
 * what each breakdown row owns. setTanka fills unit prices from amount and quantity. Both methods
 * read App.Current.OptionCode, and OBNERIO follows extra rules.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 明細単位，内訳単位で相互に阻害しないインクリメント番号とリファレンスを設定する。
        /// </summary>
        private void setParentChildrenReference()
        {
            // Counter for Kari_Uchiwake_No; it is reused later, from 1 again, for Kari_Meisai_No.
            long karioItemUniqueNoSeed = 1;

            if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO)
            {
                // Under OBNERIO, a row whose Kigo contains "別" turns every row sharing its parent,
                // itself included, into a detail row; rows without a parent are never collected,
                // since a null OyaUniqueNo is skipped.
                var beshioyaList = new List<int?>();
                foreach (var item in workForImport)
                {
                    if (item.Kigo != null && item.Kigo.Contains("別"))
                    {
                        if (item.OyaUniqueNo != null)
                        {
                            beshioyaList.Add(item.OyaUniqueNo);
                        }
                    }
                }
                var bb = workForImport.Where(item => beshioyaList.Contains(item.OyaUniqueNo)).ToArray();

                // Rows are matched by UniqueNo, so each row in bb is flagged once however often it
                // repeats.
                foreach (var item in workForImport)
                {
                    foreach (var item1 in bb)
                    {
                        if (item.UniqueNo == item1.UniqueNo)
                        {
                            item.Uchiwake_Meisai = 1;
                        }
                    }
                }
            }

            // Parents of breakdown rows; a top-level breakdown row adds null here, which pulls
            // every top-level row into the set below.
            var oyaUniqueNoCollection =
                workForImport.Where(item => item.Uchiwake_Meisai == 0)
                            .Select(item => item.OyaUniqueNo).ToArray();

            // All breakdown rows plus any detail row sharing a parent with one; those detail rows
            // are promoted below, so siblings under one parent end up as one kind.
            var workForImportKariItem =
                workForImport.Where(item => item.Uchiwake_Meisai == 0 ||
                                            oyaUniqueNoCollection.Contains(item.OyaUniqueNo)).ToArray();

            foreach (var item in workForImportKariItem)
            {
                // Numbers run 1..n in workForImport order across the whole set, e.g. three rows
                // get 1, 2, 3.
                item.Kari_Uchiwake_No = karioItemUniqueNoSeed;
                karioItemUniqueNoSeed += 1;

                // A promoted detail row gets Zokusei_Kbn 0 (OBNERIO keeps 3) and Shubetsu_Kbn and
                // Kin_Uchi_Kbn 3.
                if (item.Uchiwake_Meisai == 1)
                {
                    item.Uchiwake_Meisai = 0;

                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO)
                    {
                        if (item.Zokusei_Kbn == 3)
                        {
                            item.Zokusei_Kbn = 3;
                        }
                        else
                        {
                            item.Zokusei_Kbn = 0;

                        }
                    }
                    else
                    {
                        item.Zokusei_Kbn = 0;
                    }

                    item.Shubetsu_Kbn = 3;
                    item.Kin_Uchi_Kbn = 3;
                }
                // Applies to every row in the set, not only promoted ones.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO)
                {
                    if (item.Tanka == null)
                    {
                        item.Tanka = 0;
                    }
                }
            }

            // おや項番
            var workForExportRows = workForImportKariItem.Where(item => item.OyaUniqueNo == null).ToArray();
            // Top-level rows are numbered 1..n in order.
            var rowCount = 1;
            foreach (var item in workForExportRows)
            {
                item.DispNo = rowCount;
                rowCount++;
            }

            // おやの子項番
            foreach (var oya in workForImportKariItem)
            {
                // Numbering restarts at 1 for each parent; every row is scanned once per parent.
                rowCount = 1;
                var syoriOya = workForImportKariItem.Where(item => item.OyaUniqueNo != null && item.OyaUniqueNo == oya.UniqueNo);
                foreach (var item in syoriOya)
                {
                    item.Kari_Oya_Uchiwake_No = oya.Kari_Uchiwake_No;
                    item.DispNo = rowCount;
                    rowCount++;
                }
            }

            // 本処理の明細単位のインクリメント番号
            karioItemUniqueNoSeed = 1;

            // Taken after promotion, so promoted rows are left out and detail numbering starts at
            // 1 apart from breakdown numbering.
            var workForImportForMeisai = workForImport.Where(item => item.Uchiwake_Meisai == 1).ToArray();

            foreach (var item in workForImportForMeisai)
            {
                item.Kari_Meisai_No = karioItemUniqueNoSeed;
                karioItemUniqueNoSeed += 1;
            }

            // おやの子項番
            foreach (var oya in workForImportKariItem)
            {
                rowCount = 1;
                int meisaiRowCount;
                // Rows with Tekiyo_Gyo_Flg set are skipped and get no numbers or links here.
                var syoriOya = workForImportForMeisai.Where(item => item.OyaUniqueNo != null && item.OyaUniqueNo == oya.UniqueNo && !item.Tekiyo_Gyo_Flg);
                // A breakdown row with at least one detail child gets Shubetsu_Kbn 0 and
                // Kin_Uchi_Kbn 7.
                if (syoriOya.Any())
                {
                    oya.Shubetsu_Kbn = 0;
                    oya.Kin_Uchi_Kbn = 7;
                }
                foreach (var item in syoriOya)
                {
                    // Example: top-level A (breakdown, number 1) with detail child B (number 1)
                    // and grandchild C (number 2) gives B and C Kari_Uchiwake_No 1, C
                    // Kari_Oya_Meisai_No 1, and DispNo 1 to each.
                    item.Kari_Uchiwake_No = oya.Kari_Uchiwake_No;
                    item.DispNo = rowCount;
                    rowCount++;
                    meisaiRowCount = 1;
                    // Detail rows below a detail row carry the breakdown number down and point to
                    // their parent detail; only three detail levels are handled, so deeper rows
                    // get nothing here.
                    foreach (var item_2 in workForImportForMeisai.Where(item_2 => item_2.OyaUniqueNo != null && item_2.OyaUniqueNo == item.UniqueNo && !item_2.Tekiyo_Gyo_Flg).ToArray())
                    {
                        item_2.Kari_Uchiwake_No = item.Kari_Uchiwake_No;
                        item_2.Kari_Oya_Meisai_No = item.Kari_Meisai_No;
                        item_2.DispNo = meisaiRowCount;
                        meisaiRowCount++;

                        var itemTekiyoGyo = 1;
                        foreach (var item_3 in workForImportForMeisai.Where(item_3 => item_3.OyaUniqueNo != null && item_3.OyaUniqueNo == item_2.UniqueNo && !item_3.Tekiyo_Gyo_Flg))
                        {
                            item_3.Kari_Uchiwake_No = item_2.Kari_Uchiwake_No;
                            item_3.Kari_Oya_Meisai_No = item_2.Kari_Meisai_No;
                            item_3.DispNo = itemTekiyoGyo;
                            itemTekiyoGyo++;
                        }
                    }
                }
            }

            // おやの子項番
            // おやを探す
            var oyaUchiwakeNoCollection = workForImportKariItem.Where(item => item.Kari_Oya_Uchiwake_No != null)
                                                        .Select(item => item.Kari_Oya_Uchiwake_No).ToArray();

            // Breakdown numbers that own detail rows.
            var meisaiOyaUchiwakeNoCollection = workForImportForMeisai.Where(item => item.Kari_Uchiwake_No != null)
                                                        .Select(item => item.Kari_Uchiwake_No).ToArray();

            // A breakdown row with Zokusei_Kbn 0 and neither breakdown children nor detail rows
            // gets Kin_Uchi_Kbn 0, replacing the 3 or 7 set above.
            var oyaZokuseiKbn = workForImportKariItem.Where(item => item.Zokusei_Kbn == 0 &&
            !oyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No) &&
            !meisaiOyaUchiwakeNoCollection.Contains(item.Kari_Uchiwake_No));
            foreach (var item in oyaZokuseiKbn)
            {
                item.Kin_Uchi_Kbn = 0;
            }
        }

        /// <summary>
        /// 取込ワークコレクション中の単価を計算する。
        /// </summary>
        private void setTanka()
        {
            // Only quantity and unit price change; Kingaku is never written.
            foreach (var item in workForImport)
            {
                // In effect, only rows with a non-null, non-zero Kingaku and no unit price or a
                // zero one.
                if (item.Kingaku != null && (item.Kingaku != 0 || item.Kingaku == null) &&
                    (item.Tanka == null || item.Tanka == 0))
                {
                    if (item.Suryo == null || item.Suryo == 0)
                    {
                        // With repeatsukip checked under OBNERIO, a row with no Tani, Tanka or
                        // Tekiyo1, or one with Zokusei_Kbn 3, is left without quantity and price.
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO && repeatsukip.IsChecked == true && item.Tani == null && item.Tanka == null && item.Tekiyo1 == null)
                        {
                            item.Suryo = null;
                            item.Tanka = null;
                        }
                        else if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO && repeatsukip.IsChecked == true && item.Zokusei_Kbn == 3)
                        {
                            item.Suryo = null;
                            item.Tanka = null;

                        }
                        else
                        {
                            // Example: Kingaku 5000 with no quantity gives Suryo 1 and Tanka 5000.
                            item.Suryo = 1;
                            item.Tanka = item.Kingaku;
                        }
                    }
                    else
                    {
                        // Example: Kingaku 1000, Suryo 3 passes 333.33… with 0 and the
                        // EFFECTIVE_TYPE from SHOSU_SHORI_KBN, which must have a value.
                        item.Tanka = CommonUtility.EffectiveDigit(item.Kingaku / item.Suryo, 0, (CommonUtility.EFFECTIVE_TYPE)selectedExcelTorikomiSetei.SHOSU_SHORI_KBN.Value);
                    }
                }
                else
                {
                    // Rows that already have a price or no amount change only under OBNERIO, with
                    // repeatsukip checked, a Tani and no quantity.
                    if (App.Current.OptionCode == ClientConstant.OPT_CODE.OBNERIO)
                    {
                        if (repeatsukip.IsChecked == true && item.Tani != null)
                        {
                            if (item.Suryo == null || item.Suryo == 0)
                            {
                                item.Suryo = null;
                                item.Tanka = null;

                            }
                        }
                    }
                }


            }
        }

    }
}
