/*
 * Builds the export work record for one breakdown header as a single DObjCompassFileWorkDT with
 * data type "S", filled from the parent and current breakdown info. Up to four numbered column
 * slots (SURYO_1..4 and their companions) are then filled from the detail rows. The slot loop
 * walks the class field motoTeiKbnList in order, so its Nth entry decides slot N, and it matches
 * details through motoTeiKbnHanyoNameRet. The field gaibu_system_kbn turns on discount folding.
 * Helpers such as setUchiwakeChildKaiso receive the same record by ref between the steps here, and
 * the method always returns a one-element sequence.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
	public partial class H060_CompassFileExport : H000_FileExportBase
	{
		/// -----------------------------------------------------------------------------
		/// <summary>
		///     <para>
		///       内訳明細の放出ファイル用ワークデータを作成する</para>
		/// </summary>
		/// <param name="oyaUchiwakeInfRet">親内訳情報</param>
		/// <param name="uchiwakeInfRet">内訳情報</param>
		/// <param name="uchiwakeDetailRet">内訳詳細情報</param>
		/// <param name="uchiwakeTekiyoRet">内訳摘要情報</param>
		private IEnumerable<DObjCompassFileWorkDT> CreateUchiwakeDataWork(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet,
			UdtDatateikyoUchiwakeInfRet uchiwakeInfRet,
			IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet,
			IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoRet)
		{
			// Only the single workDt built below is ever added, so callers get exactly one record
			// per breakdown.
			List<DObjCompassFileWorkDT> workDtList = new List<DObjCompassFileWorkDT>();
			// Every field set below goes into this one instance, including those written through
			// the ref calls.
			DObjCompassFileWorkDT workDt = new DObjCompassFileWorkDT();

			// 明細番号
			workDt.Uchiwake_Meisai = 0;

			// カリ内訳番号
			workDt.Kari_Uchiwake_No = uchiwakeInfRet.UCHIWAKE_NO;

			// 階層番号
			workDt.SOU_NO = H000_FileExportCommon.GetUchiwakeKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO,
				uchiwakeInfRet.UCHIWAKE_KAISO_NO);

			// 出力番号
			workDt.OUTPUTNO = CreateUchiwakeMeisaiDataWork(ref workDt);

			// データ種別
			workDt.DATASHUBETSU = "S";

			// 子供の階層情報を設定する
			setUchiwakeChildKaiso(uchiwakeInfRet, ref workDt);

			// 内訳属性情報を設定する
			setUchiwakeRecordZokusei(uchiwakeInfRet, uchiwakeDetailRet.First(), ref workDt);

			// Each flag is tested against true and false separately. If it can be null, a null
			// runs neither branch and the field keeps whatever it held before.
			if (uchiwakeInfRet.KAIPAGE_FLG == true)
			{
				// "P" marks a page break before this breakdown; a blank means none.
				workDt.KAIPAGEZOKUSEI = "P";
			}
			else if (uchiwakeInfRet.KAIPAGE_FLG == false)
			{
				workDt.KAIPAGEZOKUSEI = " ";
			}

			// The same tri-state pattern: "N" when automatic numbering is skipped in print, a
			// blank when not.
			if (uchiwakeInfRet.PRINT_AUTOKIGO_SKIP_FLG == true)
			{
				workDt.BANNASHI_ZOKUSEI = "N";
			}
			else if (uchiwakeInfRet.PRINT_AUTOKIGO_SKIP_FLG == false)
			{
				workDt.BANNASHI_ZOKUSEI = " ";
			}

			// 番号コード
			workDt.BANGO_CD = (int?)(uchiwakeInfRet.UCHIWAKE_KIGO_KBN == null ? 0 : uchiwakeInfRet.UCHIWAKE_KIGO_KBN + 1);

			// 形表現前文字
			workDt.KEIHYOGEN_MAE = uchiwakeInfRet.KEI_MAE_NM;

			// 形表現後文字
			workDt.KEIHYOGEN_ATO = uchiwakeInfRet.KEI_ATO_NM;

			// 別紙分母
			workDt.BESHI_BUNBO = 0;

			// 種目コード
			workDt.SHUMOKU_CD = (uchiwakeInfRet.SHUMOKU_CD != null) ? uchiwakeInfRet.SHUMOKU_CD : "00";

			// 科目コード
			workDt.KAMOKU_CD = (uchiwakeInfRet.KAMOKU_CD != null) ? uchiwakeInfRet.KAMOKU_CD : "0000";

			// 部位コード
			workDt.BUI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;

			// 材料コード
			workDt.ZAIRYO_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;

			// 規格コード
			workDt.KIKAKU_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;

			// 集計コード
			workDt.SHUKEI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;
			// The option code comes from the running App instance. Both the E_COMPASS2 branch and
			// the other branch map SAIMOKU_CD the same way, overwriting the SHUKEI_CD default set
			// just above.
			if (((App) Application.Current).OptionCode == ClientConstant.OPT_CODE.E_COMPASS2)
			{
				if (uchiwakeInfRet.SAIMOKU_CD == null)
				{
					workDt.SHUKEI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;
				}
				else if (uchiwakeInfRet.SAIMOKU_CD.Length == 4)
				{
					// A 4-character code keeps its last three characters, so "1234" becomes "234".
					// Any other length is copied unchanged.
					workDt.SHUKEI_CD = uchiwakeInfRet.SAIMOKU_CD.Substring(1);
				}
				else
				{
					workDt.SHUKEI_CD = uchiwakeInfRet.SAIMOKU_CD;
				}
			}
			else
			{
				if (uchiwakeInfRet.SAIMOKU_CD == null)
				{
					workDt.SHUKEI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;
				}
				else if (uchiwakeInfRet.SAIMOKU_CD.Length == 4)
				{
					workDt.SHUKEI_CD = uchiwakeInfRet.SAIMOKU_CD.Substring(1);
				}
				else
				{
					workDt.SHUKEI_CD = uchiwakeInfRet.SAIMOKU_CD;
				}
			}

			// 内外区分
			workDt.NAIGAI_KBN = 0;

			// ユーザーCD1
			workDt.USER_CD_1 = uchiwakeInfRet.USER_CODE1_TXT;

			// ユーザーCD2
			workDt.USER_CD_2 = uchiwakeInfRet.USER_CODE2_TXT;

			// ユーザーCD3
			workDt.USER_CD_3 = uchiwakeInfRet.USER_CODE3_TXT;

			// 事項割付
			workDt.KINTO_WARITSUKE = convertKintowariKbn(uchiwakeInfRet.PRT_KINTOWARI_KBN);

			// 別紙分母小数出力
			workDt.BESHI_BUNBO_SHOSU = 0;

			// ０記号印字
			workDt.ZERO_INJI = 0;

			// 別紙タイトル種別
			workDt.BESSHI_TAITOL_SHUBETSU = 0;

			// 付箋
			workDt.FUSEN = convertColor(uchiwakeInfRet.UCHIWAKE_COMMENT_COLOR);

			// 形備考
			workDt.KEIBIKO = uchiwakeInfRet.KEI_BIKO;

			// 階層
			workDt.KAISO = 1;

			// oldUchiKBN is the slot number (1–4) that the current motoTeiKbnList entry fills. It
			// starts at 1 and rises once per entry.
			int oldUchiKBN = 1;
            // Entries are taken in list order, so the list order decides which source kind lands
            // in which slot. Slot numbers above 4 match no branch below, so a fifth entry onward
            // fills nothing.
            foreach (var workKbn in motoTeiKbnList)
            {
                // A null entry fills nothing, but its slot number is still used up at the bottom
                // of the loop. Its columns are not zeroed by the trailing loop either, so they
                // keep their prior values.
                if (workKbn != null)
                {
                    // Keeps detail rows of this breakdown whose source kind equals the
                    // HANYO_MEISHO_KBN looked up for this entry. The query is lazy, so each
                    // First() below re-runs the filter. Only the first matching row is used.
                    IEnumerable<UdtDatateikyoUchiwakeDetailRet> workDetailRetObj = uchiwakeDetailRet.Where(
                        uchi_d => uchi_d.MOTO_TEI_KBN == motoTeiKbnHanyoNameRet[workKbn.Value].HANYO_MEISHO_KBN &&
                        uchi_d.UCHIWAKE_NO == uchiwakeInfRet.UCHIWAKE_NO);

                    // With no matching detail the slot is skipped, and, as with a null entry, the
                    // trailing zero-fill does not cover it.
                    if (workDetailRetObj.Count() > 0)
                    {
                        // The first matching row's remark is split into a pair; Item1 and Item2 go
                        // to the upper and lower remark columns of whichever slot is being filled.
                        var bikoSeparate = getBikoJodanGedan(workDetailRetObj.First().UCHIWAKE_BIKO, true);

                        // Slot 1 alone also sets MEISAI_TYPE, the aggregated part name,
                        // JUZOKU_BUNBO, input attributes and the KIKAKU columns. Slots 2–4 take
                        // only the per-slot numeric and text columns.
                        if (oldUchiKBN == 1)
                        {
                            // 明細記事
                            if (uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN == 0)
                            {
                                // An attribute kind of 0 gives type 0. Every other kind gives 2,
                                // whether or not the row has a name.
                                workDt.MEISAI_TYPE = 0;
                            }
                            else if ((workDetailRetObj.First().UCHIWAKE_NM ?? string.Empty) == string.Empty)
                            {
                                workDt.MEISAI_TYPE = 2;
                            }
                            else
                            {
                                workDt.MEISAI_TYPE = 2;
                            }

                            var shuKikaku = workDetailRetObj.First().UCHIWAKE_NM;
                            // A name holding Environment.NewLine is split at its first occurrence,
                            // and only one part is exported.
                            if (shuKikaku != null && shuKikaku.Contains(Environment.NewLine))
                            {

                                // Take/Skip treat the string as chars. str1 is everything before
                                // the first newline, and str2 is everything from it onward,
                                // newline included.
                                var str1 = shuKikaku.Take(shuKikaku.IndexOf(Environment.NewLine)).ToArray();
                                var str2 = shuKikaku.Skip(shuKikaku.IndexOf(Environment.NewLine)).ToArray();

                                var str3 = new string(str1);
                                // Removing every newline from the tail means "A\r\nB\r\nC" yields
                                // "BC", not "B".
                                var str4 = new string(str2).Replace(Environment.NewLine, string.Empty);

                                // A name that only ends in a newline, such as "ABC\r\n", falls
                                // back to the head "ABC". Otherwise the tail wins, so "ABC\r\nDEF"
                                // exports "DEF".
                                if (string.IsNullOrEmpty(str4) == true)
                                {
                                    workDt.SHUKEI_BUI_NM = str3;
                                }
                                else
                                {
                                    workDt.SHUKEI_BUI_NM = str4;
                                }
                            }
                            else
                            {
                                // 集計部位名
                                workDt.SHUKEI_BUI_NM = shuKikaku;
                            }

                            // 数量１
                            workDt.SURYO_1 = workDetailRetObj.First().UCHIWAKE_SU;

                            // 単位１
                            workDt.TANI_1 = workDetailRetObj.First().TANI_NM;

                            // 単価１
                            workDt.TANKA_1 = workDetailRetObj.First().UCHIWAKE_TN;

                            // 金額１
                            workDt.KINGAKU_1 = workDetailRetObj.First().UCHIWAKE_KG;



                            // When gaibu_system_kbn is 10, a nonzero discount is folded into the
                            // slot's unit price and the amount is recomputed. This is done the
                            // same way in every slot.
                            if (gaibu_system_kbn == 10)
                            {
                                if (workDetailRetObj.First().NEBIKI_KG != null && workDetailRetObj.First().NEBIKI_KG != 0)
                                {
                                    // A missing unit price counts as 0, so the discount alone
                                    // makes it negative rather than leaving it null.
                                    if (workDt.TANKA_1 == null)
                                    {
                                        workDt.TANKA_1 = 0;
                                    }
                                    workDt.TANKA_1 = workDt.TANKA_1 - workDetailRetObj.First().NEBIKI_KG;

                                    // The amount is quantity times the reduced price, rounded to 0
                                    // decimals. For example, quantity 3, price 1000 and discount
                                    // 100 give price 900 and amount 2700. The raw discount still
                                    // goes to MEBIKI below.
                                    workDt.KINGAKU_1 =
                                        CommonUtility.EffectiveDigit(workDt.SURYO_1 * workDt.TANKA_1, 0,
                                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                                }
                            }

                            // 少数表示１
                            workDt.SHOSUHYOGEN_1 = workDetailRetObj.First().UCHIWAKE_SU_SHOSU_KETA;

                            // 単位コード１
                            workDt.TANI_CD_1 = (workDetailRetObj.First().TANI_CD != null) ? int.Parse(workDetailRetObj.First().TANI_CD) : (int?)null;
                           
                            // int.Parse drops leading zeros, so "007" becomes 7. Codes whose
                            // decimal text runs past two characters, such as 100 or -10, are
                            // cleared to null; only -9 to 99 survive.
                            if (workDt.TANI_CD_1 != null)
                            {
                                if (workDt.TANI_CD_1.ToString().Length > 2)
                                {
                                    workDt.TANI_CD_1 = null;
                                }
                            }

                            // 単単種目１
                            workDt.TANSHUMOKU_1 = String.Empty;

                            // 単単科目１
                            workDt.TANKAMOKU_1 = String.Empty;

                            // 単単部位１
                            workDt.TANBUI_1 = String.Empty;

                            // 単単材料１
                            workDt.TANZAIRYO_1 = String.Empty;

                            // 単単規格１
                            workDt.TANKIKAKU_1 = String.Empty;

                            // 再欠単区分１
                            workDt.SAIYOTANKUBUN_1 = 0;

                            // 備考上１
                            workDt.BIKO_UE_1 = bikoSeparate.Item1;

                            // 備考下１
                            workDt.BIKO_SHITA_1 = bikoSeparate.Item2;

                            // 柱書行数
                            if (workDetailRetObj.First().JUZOKU_GYOSU != null)
                            {
                                // Halves the stored line count. Five lines give 2, since the
                                // result is truncated to an int.
                                workDt.JUZOKU_BUNBO = workDetailRetObj.First().JUZOKU_GYOSU != null
                                    ? (int?) ((workDetailRetObj.First().JUZOKU_GYOSU) / 2)
                                    : null;
                            }
                            else
                            {
                                // Without a stored line count, counts the distinct DISP_NO values
                                // across all summary rows passed in, not only this breakdown's,
                                // then halves them. For example, 5 distinct values give 2.
                                var distinctList = uchiwakeTekiyoRet.Select(x => x.DISP_NO).Distinct();
                                workDt.JUZOKU_BUNBO = distinctList.Count() / 2;
                            }

                            // 減額
                            workDt.MEBIKI_1 = workDetailRetObj.First().NEBIKI_KG;

                            // 数量計算式
                            workDt.SUKEISANSHIKI_1 = workDetailRetObj.First().UCHIWAKE_SU_KEISANSHIKI;

                            // 単価計算式
                            workDt.TANKAKEISANSHIKI_1 = workDetailRetObj.First().UCHIWAKE_TN_KEISANSHIKI;

                            // プラント明細寸法
                            workDt.MOKUHYO_KG_1 = workDetailRetObj.First().MOKUHYO_KG;

                            // 入力属性
                            workDt.NYURYOKU_ZOKUSEI = setUchiwakeNyuryokuZokusei(uchiwakeInfRet, workDetailRetObj.First());

                            // 関係づけ１
                            workDt.KANKEIDUKE_1 = setUchiwakeKankeigiri(workDetailRetObj.First());

                            // 排除フラグ
                            if (workDetailRetObj.First().HAIJO_FLG == true)
                            {
                                // An excluded row keeps its names, formulas and remarks, but its
                                // numeric columns are forced to 0. TANI_CD_1 becomes 0 here rather
                                // than null.
                                workDt.SURYO_1 = 0;
                                workDt.TANKA_1 = 0;
                                workDt.KINGAKU_1 = 0;
                                workDt.SHOSUHYOGEN_1 = 0;
                                workDt.TANI_CD_1 = 0;
                                workDt.SAIYOTANKUBUN_1 = 0;
                            }
                        }
                        else if (oldUchiKBN == 2)
                        {
                            // 数量１
                            workDt.SURYO_2 = workDetailRetObj.First().UCHIWAKE_SU;

                            // 単位１
                            workDt.TANI_2 = workDetailRetObj.First().TANI_NM;

                            // 単価１
                            workDt.TANKA_2 = workDetailRetObj.First().UCHIWAKE_TN;

                            // 金額１
                            workDt.KINGAKU_2 = workDetailRetObj.First().UCHIWAKE_KG;

                            // 少数表示１
                            workDt.SHOSUHYOGEN_2 = workDetailRetObj.First().UCHIWAKE_SU_SHOSU_KETA;

                            // 単位コード１
                            workDt.TANI_CD_2 = (workDetailRetObj.First().TANI_CD != null) ? int.Parse(workDetailRetObj.First().TANI_CD) : (int?)null;

                            // Same unit-code rule as slot 1: only codes from -9 to 99 are kept.
                            if (workDt.TANI_CD_2 != null)
                            {
                                if (workDt.TANI_CD_2.ToString().Length > 2)
                                {
                                    workDt.TANI_CD_2 = null;
                                }
                            }

                            // 単単種目１
                            workDt.TANSHUMOKU_2 = String.Empty;

                            // 単単科目１
                            workDt.TANKAMOKU_2 = String.Empty;

                            // 単単部位１
                            workDt.TANBUI_2 = String.Empty;

                            // 単単材料１
                            workDt.TANZAIRYO_2 = String.Empty;

                            // 単単規格１
                            workDt.TANKIKAKU_2 = String.Empty;

                            // 再欠単区分１
                            workDt.SAIYOTANKUBUN_2 = 0;

                            // 減額
                            workDt.MEBIKI_2 = workDetailRetObj.First().NEBIKI_KG;

                            // Slots 2–4 assign MEBIKI before folding the discount. MEBIKI reads
                            // the source row, not the slot's price, so this order gives the same
                            // result as in slot 1.
                            if (gaibu_system_kbn == 10)
                            {
                                if (workDetailRetObj.First().NEBIKI_KG != null && workDetailRetObj.First().NEBIKI_KG != 0)
                                {
                                    if (workDt.TANKA_2 == null)
                                    {
                                        workDt.TANKA_2 = 0;
                                    }
                                    workDt.TANKA_2 = workDt.TANKA_2 - workDetailRetObj.First().NEBIKI_KG;

                                    workDt.KINGAKU_2 =
                                        CommonUtility.EffectiveDigit(workDt.SURYO_2 * workDt.TANKA_2, 0,
                                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                                }
                            }

                            // 備考上１
                            workDt.BIKO_UE_2 = bikoSeparate.Item1;

                            // 備考下１
                            workDt.BIKO_SHITA_2 = bikoSeparate.Item2;

                            // 数量計算式
                            workDt.SUKEISANSHIKI_2 = workDetailRetObj.First().UCHIWAKE_SU_KEISANSHIKI;

                            // 単価計算式
                            workDt.TANKAKEISANSHIKI_2 = workDetailRetObj.First().UCHIWAKE_TN_KEISANSHIKI;

                            // プラント明細寸法
                            workDt.MOKUHYO_KG_2 = workDetailRetObj.First().MOKUHYO_KG;

                            // 関係づけ１
                            workDt.KANKEIDUKE_2 = setUchiwakeKankeigiri(workDetailRetObj.First());

                            // 排除フラグ
                            if (workDetailRetObj.First().HAIJO_FLG == true)
                            {
                                // Exclusion zeroes slot 2's numeric columns, as for slot 1.
                                workDt.SURYO_2 = 0;
                                workDt.TANKA_2 = 0;
                                workDt.KINGAKU_2 = 0;
                                workDt.SHOSUHYOGEN_2 = 0;
                                workDt.TANI_CD_2 = 0;
                                workDt.SAIYOTANKUBUN_2 = 0;
                            }
                        }
                        else if (oldUchiKBN == 3)
                        {
                            // 数量１
                            workDt.SURYO_3 = workDetailRetObj.First().UCHIWAKE_SU;

                            // 単位１
                            workDt.TANI_3 = workDetailRetObj.First().TANI_NM;

                            // 単価１
                            workDt.TANKA_3 = workDetailRetObj.First().UCHIWAKE_TN;

                            // 金額１
                            workDt.KINGAKU_3 = workDetailRetObj.First().UCHIWAKE_KG;

                            // 少数表示１
                            workDt.SHOSUHYOGEN_3 = workDetailRetObj.First().UCHIWAKE_SU_SHOSU_KETA;

                            // 単位コード１
                            workDt.TANI_CD_3 = (workDetailRetObj.First().TANI_CD != null) ? int.Parse(workDetailRetObj.First().TANI_CD) : (int?)null;

                            // Same two-character limit on the unit code, here for slot 3.
                            if (workDt.TANI_CD_3 != null)
                            {
                                if (workDt.TANI_CD_3.ToString().Length > 2)
                                {
                                    workDt.TANI_CD_3 = null;
                                }
                            }

                            // 単単種目１
                            workDt.TANSHUMOKU_3 = String.Empty;

                            // 単単科目１
                            workDt.TANKAMOKU_3 = String.Empty;

                            // 単単部位１
                            workDt.TANBUI_3 = String.Empty;

                            // 単単材料１
                            workDt.TANZAIRYO_3 = String.Empty;

                            // 単単規格１
                            workDt.TANKIKAKU_3 = String.Empty;

                            // 再欠単区分１
                            workDt.SAIYOTANKUBUN_3 = 0;

                            // 減額
                            workDt.MEBIKI_3 = workDetailRetObj.First().NEBIKI_KG;

                            // Discount folding for slot 3, with the same null-price and rounding
                            // rules as slot 1.
                            if (gaibu_system_kbn == 10)
                            {
                                if (workDetailRetObj.First().NEBIKI_KG != null && workDetailRetObj.First().NEBIKI_KG != 0)
                                {
                                    if (workDt.TANKA_3 == null)
                                    {
                                        workDt.TANKA_3 = 0;
                                    }
                                    workDt.TANKA_3 = workDt.TANKA_3 - workDetailRetObj.First().NEBIKI_KG;

                                    workDt.KINGAKU_3 =
                                        CommonUtility.EffectiveDigit(workDt.SURYO_3 * workDt.TANKA_3, 0,
                                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                                }
                            }

                            // 備考上１
                            workDt.BIKO_UE_3 = bikoSeparate.Item1;

                            // 備考下１
                            workDt.BIKO_SHITA_3 = bikoSeparate.Item2;

                            // 数量計算式
                            workDt.SUKEISANSHIKI_3 = workDetailRetObj.First().UCHIWAKE_SU_KEISANSHIKI;

                            // 単価計算式
                            workDt.TANKAKEISANSHIKI_3 = workDetailRetObj.First().UCHIWAKE_TN_KEISANSHIKI;

                            // プラント明細寸法
                            workDt.MOKUHYO_KG_3 = workDetailRetObj.First().MOKUHYO_KG;

                            // 関係づけ１
                            workDt.KANKEIDUKE_3 = setUchiwakeKankeigiri(workDetailRetObj.First());

                            // 排除フラグ
                            if (workDetailRetObj.First().HAIJO_FLG == true)
                            {
                                // Exclusion zeroes slot 3's numeric columns.
                                workDt.SURYO_3 = 0;
                                workDt.TANKA_3 = 0;
                                workDt.KINGAKU_3 = 0;
                                workDt.SHOSUHYOGEN_3 = 0;
                                workDt.TANI_CD_3 = 0;
                                workDt.SAIYOTANKUBUN_3 = 0;
                            }
                        }
                        else if (oldUchiKBN == 4)
                        {
                            // 数量１
                            workDt.SURYO_4 = workDetailRetObj.First().UCHIWAKE_SU;

                            // 単位１
                            workDt.TANI_4 = workDetailRetObj.First().TANI_NM;

                            // 単価１
                            workDt.TANKA_4 = workDetailRetObj.First().UCHIWAKE_TN;

                            // 金額１
                            workDt.KINGAKU_4 = workDetailRetObj.First().UCHIWAKE_KG;

                            // 少数表示１
                            workDt.SHOSUHYOGEN_4 = workDetailRetObj.First().UCHIWAKE_SU_SHOSU_KETA;

                            // 単位コード１
                            workDt.TANI_CD_4 = (workDetailRetObj.First().TANI_CD != null) ? int.Parse(workDetailRetObj.First().TANI_CD) : (int?)null;

                            // Same two-character limit on the unit code, here for slot 4.
                            if (workDt.TANI_CD_4 != null)
                            {
                                if (workDt.TANI_CD_4.ToString().Length > 2)
                                {
                                    workDt.TANI_CD_4 = null;
                                }
                            }

                            // 単単種目１
                            workDt.TANSHUMOKU_4 = String.Empty;

                            // 単単科目１
                            workDt.TANKAMOKU_4 = String.Empty;

                            // 単単部位１
                            workDt.TANBUI_4 = String.Empty;

                            // 単単材料１
                            workDt.TANZAIRYO_4 = String.Empty;

                            // 単単規格１
                            workDt.TANKIKAKU_4 = String.Empty;

                            // 再欠単区分１
                            workDt.SAIYOTANKUBUN_4 = 0;

                            // 減額
                            workDt.MEBIKI_4 = workDetailRetObj.First().NEBIKI_KG;

                            // Discount folding for slot 4, with the same null-price and rounding
                            // rules as slot 1.
                            if (gaibu_system_kbn == 10)
                            {
                                if (workDetailRetObj.First().NEBIKI_KG != null && workDetailRetObj.First().NEBIKI_KG != 0)
                                {
                                    if (workDt.TANKA_4 == null)
                                    {
                                        workDt.TANKA_4 = 0;
                                    }
                                    workDt.TANKA_4 = workDt.TANKA_4 - workDetailRetObj.First().NEBIKI_KG;

                                    workDt.KINGAKU_4 =
                                        CommonUtility.EffectiveDigit(workDt.SURYO_4 * workDt.TANKA_4, 0,
                                            CommonUtility.EFFECTIVE_TYPE.ROUND);
                                }
                            }

                            // 備考上１
                            workDt.BIKO_UE_4 = bikoSeparate.Item1;

                            // 備考下１
                            workDt.BIKO_SHITA_4 = bikoSeparate.Item2;

                            // 数量計算式
                            workDt.SUKEISANSHIKI_4 = workDetailRetObj.First().UCHIWAKE_SU_KEISANSHIKI;

                            // 単価計算式
                            workDt.TANKAKEISANSHIKI_4 = workDetailRetObj.First().UCHIWAKE_TN_KEISANSHIKI;

                            // プラント明細寸法
                            workDt.MOKUHYO_KG_4 = workDetailRetObj.First().MOKUHYO_KG;

                            // 関係づけ１
                            workDt.KANKEIDUKE_4 = setUchiwakeKankeigiri(workDetailRetObj.First());

                            // 排除フラグ
                            if (workDetailRetObj.First().HAIJO_FLG == true)
                            {
                                // Exclusion zeroes slot 4's numeric columns.
                                workDt.SURYO_4 = 0;
                                workDt.TANKA_4 = 0;
                                workDt.KINGAKU_4 = 0;
                                workDt.SHOSUHYOGEN_4 = 0;
                                workDt.TANI_CD_4 = 0;
                                workDt.SAIYOTANKUBUN_4 = 0;
                            }
                        }

                        // The summary source kind is taken from the first summary row overall, not
                        // from the current motoTeiKbnList entry.
                        int? mototeikbn = null;

                        // With a null or empty summary list, mototeikbn stays null, and the filter
                        // below then matches only rows whose kind is null.
                        if (uchiwakeTekiyoRet != null && uchiwakeTekiyoRet.Count() != 0)
                        {
                            mototeikbn = uchiwakeTekiyoRet.FirstOrDefault().MOTO_TEI_KBN;
                        }

                        // The filter runs for every slot, but its result is only used while slot 1
                        // is being filled.
                        IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> workTekiyoList = uchiwakeTekiyoRet.Where(
                            uchi_t => uchi_t.MOTO_TEI_KBN == mototeikbn &&
                            uchi_t.UCHIWAKE_NO == uchiwakeInfRet.UCHIWAKE_NO);
                        if (workTekiyoList.Count() > 0)
                        {
                            // The KIKAKU columns exist once per record, so only slot 1 sets them.
                            if (oldUchiKBN == 1)
                            {
                                // The mode comes from the first detail row of all passed in, not
                                // from the row matched for this slot. Case order in a C# switch
                                // does not matter, so 2 still reaches its own case.
                                switch (uchiwakeDetailRet.First().TEKIYO_KAISHI_KBN)
                                {
                                    case 0:
                                        // Mode 0 uses the first summary name as the upper line.
                                        workDt.KIKAKU_UE = workTekiyoList.First().TEKIYO_NM;

                                        workDt.KIKAKU_SHITA = string.Empty;
                                        break;
                                    default:
                                        // Any mode other than 0 and 2 prefers the second summary
                                        // name when present. For example, ["A","B"] gives "B",
                                        // while ["A",""] and ["A"] give "A".
                                        if (workTekiyoList.Count() == 1)
                                        {
                                            workDt.KIKAKU_UE = workTekiyoList.First().TEKIYO_NM;
                                        }
                                        else
                                        {
                                            if (String.IsNullOrEmpty(workTekiyoList.ElementAt(1).TEKIYO_NM) == false)
                                            {
                                                workDt.KIKAKU_UE = workTekiyoList.ElementAtOrDefault(1).TEKIYO_NM;
                                            }
                                            else
                                            {
                                                workDt.KIKAKU_UE = workTekiyoList.First().TEKIYO_NM;
                                            }
                                        }

                                        // The lower line is empty in every mode.
                                        workDt.KIKAKU_SHITA = string.Empty;
                                        break;
                                    case 2:
                                        // Mode 2 leaves both lines empty even when summary rows
                                        // exist.
                                        workDt.KIKAKU_UE = string.Empty;

                                        workDt.KIKAKU_SHITA = string.Empty;
                                        break;
                                }
                            }
                        }
                    }
                }
                // The slot number advances for every list entry, filled or not, keeping slots
                // aligned with list positions.
                oldUchiKBN++;
            }

            // Zero-fills the slots after the last list entry. With two entries, oldUchiKBN is 3
            // here, so slots 3 and 4 are zeroed. With four or more entries nothing runs, and with
            // none all four slots are zeroed.
            while (oldUchiKBN <= 4)
            {
                if (oldUchiKBN == 1)
                {
                    workDt.SURYO_1 = 0;
                    workDt.TANKA_1 = 0;
                    workDt.KINGAKU_1 = 0;
                    workDt.SHOSUHYOGEN_1 = 0;
                    workDt.TANI_CD_1 = 0;
                    workDt.SAIYOTANKUBUN_1 = 0;
                }
                else if (oldUchiKBN == 2)
                {
                    workDt.SURYO_2 = 0;
                    workDt.TANKA_2 = 0;
                    workDt.KINGAKU_2 = 0;
                    workDt.SHOSUHYOGEN_2 = 0;
                    workDt.TANI_CD_2 = 0;
                    workDt.SAIYOTANKUBUN_2 = 0;
                }
                else if (oldUchiKBN == 3)
                {
                    workDt.SURYO_3 = 0;
                    workDt.TANKA_3 = 0;
                    workDt.KINGAKU_3 = 0;
                    workDt.SHOSUHYOGEN_3 = 0;
                    workDt.TANI_CD_3 = 0;
                    workDt.SAIYOTANKUBUN_3 = 0;
                }
                else if (oldUchiKBN == 4)
                {
                    workDt.SURYO_4 = 0;
                    workDt.TANKA_4 = 0;
                    workDt.KINGAKU_4 = 0;
                    workDt.SHOSUHYOGEN_4 = 0;
                    workDt.TANI_CD_4 = 0;
                    workDt.SAIYOTANKUBUN_4 = 0;
                }
                oldUchiKBN++;
            }

			// The record is added only after every slot is settled, so the list holds the finished
			// values.
			workDtList.Add(workDt);

			return workDtList;
		}
	}
}
