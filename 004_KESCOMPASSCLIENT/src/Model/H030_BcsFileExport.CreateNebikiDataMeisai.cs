/*
 * Adds discount lines to the export data held in the class's fields. Each of the two entry points
 * turns one group of discount records into (category, amount, exclude-flag) tuples and finds the
 * detail-info rows that the group belongs to. The shared builder then appends one new detail-info
 * row after those rows, plus ten detail rows for categories 0 to 9. It takes each new row number
 * from nebikiTsuikaMeisaiNo and advances that counter on each call. Two helpers reset entries of
 * kamokuCode to null.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Ex入力のためのファイルを出力するCSVファイルを作成するクラス
    /// </summary>
    public partial class H030_BcsFileExport : H000_FileExportBase
    {
        #region Private
        /// <summary>
        /// 単一値引きグループに対して値引き以降のデータを作成する。
        /// </summary>
        /// <param name="item"></param>
        private void createNebikiDataMeisaiIthiji(IGrouping<long?, UdtDatateikyoUchiwakeDetailRet> item)
        {
            // 値引きの明細の内訳番号に紐づいた明細情報を取得
            var datateikyoMeisaiInfList = datateikyoMeisaiInfRet.Where(x => !x.OYA_MEISAI_NO.HasValue && x.UCHIWAKE_NO == item.First().UCHIWAKE_NO);
            // This guard also protects createNebikiDataMeisai, whose Last() throws on an empty
            // sequence.
            if (datateikyoMeisaiInfList.Any()) // 明細情報がない場合は処理しない
            {
                // 値引き時付加価値消費税項目リストの作成
                var nebikiList = new List<Tuple<int?, decimal?, bool?>>();
                foreach (var ui in item)
                {
                    // The flag is true when KANKEIGIRI_FLG is true or the amount kind equals 6.
                    // For any other value, including null, it is false, and createNebikiDataMeisai
                    // then outputs zero for that category.
                    bool? kankeigiri_hihjyo_flg = ((ui.KANKEIGIRI_FLG ?? false) && ui.KANKEIGIRI_FLG.HasValue) || (ui.UCHIWAKE_KIN_UCHI_KBN == 6 && ui.UCHIWAKE_KIN_UCHI_KBN.HasValue);
                    var tuple = Tuple.Create(ui.MOTO_TEI_KBN, ui.NEBIKI_KG, kankeigiri_hihjyo_flg);
                    nebikiList.Add(tuple);
                }
                // 値引きから出力データの作成
                createNebikiDataMeisai(datateikyoMeisaiInfList, nebikiList);
            }
        }

        /// <summary>
        /// 複数値引きグループに対して値引き以降のデータを作成する。
        /// </summary>
        /// <param name="item"></param>
        private void createNebikiDataMeisaiNiji(IGrouping<long?, UdtDatateikyoMeisaiDetailRet> item)
        {
            // 値引きの明細番号に紐づいた明細情報を取得
            var datateikyoMeisaiInfList = datateikyoMeisaiInfRet.Where(x => x.OYA_MEISAI_NO == item.First().MEISAI_NO);
            // Only child rows whose parent is the group's first detail are matched, while the
            // other entry point matches top-level rows by breakdown number.
            if (datateikyoMeisaiInfList.Any())　// 明細情報がない場合は処理しない
            {
                // 値引き時付加価値消費税項目リストの作成
                var nebikiList = new List<Tuple<int?, decimal?, bool?>>();
                foreach (var ui in item)
                {
                    bool? kankeigiri_hihjyo_flg = ((ui.KANKEIGIRI_FLG ?? false) && ui.KANKEIGIRI_FLG.HasValue) || (ui.MEISAI_KIN_UCHI_KBN == 6 && ui.MEISAI_KIN_UCHI_KBN.HasValue);
                    var tuple = Tuple.Create(ui.MOTO_TEI_KBN, ui.NEBIKI_KG, kankeigiri_hihjyo_flg);
                    nebikiList.Add(tuple);
                }
                // 値引きから出力データの作成
                createNebikiDataMeisai(datateikyoMeisaiInfList, nebikiList);
            }
        }

        /// <summary>
        /// 値引き以降のデータを作成する。
        /// </summary>
        /// <param name="meisaiInfList"></param>
        /// <param name="nebikiList"></param>
        private void createNebikiDataMeisai(IEnumerable<UdtDatateikyoMeisaiInfRet> meisaiInfList, List<Tuple<int?, decimal?, bool?>> nebikiList)
        {
            // These lists are copies. Rows are added to the copies, and the copies replace the
            // shared fields only at the end.
            var list_mii = datateikyoMeisaiInfRet.ToList();
            var list_mid = datateikyoMeisaiDetailRet.ToList();
            // The new row goes directly after the sibling with the highest DISP_NO. Its display
            // path drops the last 10 characters of that sibling's path and appends DISP_NO + 1.
            // Its number path drops the last 20 characters and appends the new row number, so each
            // path must be at least that long.
            var olastMii = meisaiInfList.OrderBy(x => x.DISP_NO).Last();
            var mii = new UdtDatateikyoMeisaiInfRet()
            {
                BUKEN_NO = olastMii.BUKEN_NO,
                UCHIWAKE_NO = olastMii.UCHIWAKE_NO,
                OYA_MEISAI_NO = olastMii.OYA_MEISAI_NO,
                MEISAI_NO = nebikiTsuikaMeisaiNo,
                DISP_NO = olastMii.DISP_NO + 1,
                MEISAI_KAISO = olastMii.MEISAI_KAISO,
                MEISAI_DISP_NO_PATH = olastMii.MEISAI_DISP_NO_PATH.Substring(0, olastMii.MEISAI_DISP_NO_PATH.Length - 10) + (olastMii.DISP_NO + 1),
                MEISAI_NO_PATH = olastMii.MEISAI_NO_PATH.Substring(0, olastMii.MEISAI_NO_PATH.Length - 20) + nebikiTsuikaMeisaiNo
            };
            list_mii.Add(mii);
            // The counter is advanced so that the next discount row gets a distinct number.
            nebikiTsuikaMeisaiNo = nebikiTsuikaMeisaiNo + 1;

            // A row is always produced for each category from 0 to 9, even with no matching
            // discount. In that case the unit price stays 0.
            for (int mototei = 0; mototei < 10; mototei++)
            {
                decimal? nebiki = 0;
                if (nebikiList.Any(x => x.Item1 == mototei))
                {
                    // If two tuples share a category, only the first is used.
                    var tupple = nebikiList.Where(x => x.Item1 == mototei).First();
                    // Worked example: given (3, 500, false) and (5, 200, true), category 3 gets
                    // 500, category 5 gets 0, and all others get 0. A null amount is passed
                    // through as null.
                    nebiki = tupple.Item3 ?? false ? 0 : tupple.Item2;
                }
                // 値引き金額以降
                var tokuchouihigoshi = new UdtDatateikyoMeisaiDetailRet()
                {
                    BUKEN_NO = mii.BUKEN_NO,
                    MEISAI_NO = mii.MEISAI_NO,
                    MOTO_TEI_KBN = mototei,
                    MEISAI_NM = nebikiKomokuNm,
                    MEISAI_SU = 1,
                    MEISAI_TN = nebiki,
                    MEISAI_KIN_UCHI_KBN = 7,
                    HAIJO_FLG = false
                };
                list_mid.Add(tokuchouihigoshi);
            }
            // Later code reading these fields will see the added rows.
            datateikyoMeisaiInfRet = list_mii;
            datateikyoMeisaiDetailRet = list_mid;
        }

        /// <summary>
        /// 科目コードの初期化
        /// </summary>
        private void initKamokuCode()
        {
            // Every slot is cleared; the array length is unchanged.
            for (int pos = 0; pos < kamokuCode.Count(); pos++)
            {
                kamokuCode[pos] = null;
            }
        }

        /// <summary>
        /// 科目コードの初期化
        /// </summary>
        /// <param name="startIndex">開始位置</param>
        private void initKamokuCode(int startIndex)
        {
            // Slots before startIndex keep their codes. A startIndex at or past the end clears
            // nothing.
            for (int pos = startIndex; pos < kamokuCode.Count(); pos++)
            {
                kamokuCode[pos] = null;
            }
        }
        #endregion
    }
}
