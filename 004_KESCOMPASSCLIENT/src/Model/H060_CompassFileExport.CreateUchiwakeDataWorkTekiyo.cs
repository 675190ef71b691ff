/*
 * Builds the single export work record for one breakdown item, fills up to four detail slots from
 * its details and description rows, and extracts remark text for each filled slot.
 * CreateUchiwakeDataWorkTekiyo first lets CreateUchiwakeMeisaiDataWork and
 * setUchiwakeRecordZokusei fill the record, then overwrites many fields with fixed or derived
 * values. Because the later assignments run last, they win over anything those calls set on the
 * same fields. Slot numbers follow the order of motoTeiKbnList, and matching uses
 * motoTeiKbnHanyoNameRet. subStringForBiko picks the remark lines for a slot, and
 * getBikoJodanGedan turns them into an upper and lower remark pair.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {

        /// <summary>
        /// 訳内容取得データセット
        /// </summary>
        /// <param name="oyaUchiwakeInfRet"></param>
        /// <param name="uchiwakeInfRet"></param>
        /// <param name="uchiwakeDetailRet"></param>
        /// <param name="uchiwakeTekiyoRet"></param>
        /// <returns></returns>
        private IEnumerable<DObjCompassFileWorkDT> CreateUchiwakeDataWorkTekiyo(
            UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet,
            UdtDatateikyoUchiwakeInfRet uchiwakeInfRet,
            IEnumerable<UdtDatateikyoUchiwakeDetailRet> uchiwakeDetailRet,
            IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyoRet)
        {
            // By the end this list holds exactly one record. If any First call below throws,
            // nothing is returned.
            List<DObjCompassFileWorkDT> returnDataWorkDT = new List<DObjCompassFileWorkDT>();

            // SOU_NO comes from the parent's and this item's hierarchy numbers. It is set before
            // the record is passed by ref to CreateUchiwakeMeisaiDataWork, so that call already
            // sees it.
            DObjCompassFileWorkDT targetDataWorkDT = new DObjCompassFileWorkDT()
            {
                SOU_NO = H000_FileExportCommon.GetUchiwakeKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO, uchiwakeInfRet.UCHIWAKE_KAISO_NO)
            };

            // 明細用データレコード作成
            int? No = CreateUchiwakeMeisaiDataWork(ref targetDataWorkDT);
            // OUTPUTNO takes whatever number CreateUchiwakeMeisaiDataWork returned, which may be
            // null. The data type and subordinate-level fields are then fixed for this kind of
            // record.
            targetDataWorkDT.OUTPUTNO = No;
            targetDataWorkDT.DATASHUBETSU = "S";
            targetDataWorkDT.SHITAKAISO_KBN = 0;
            targetDataWorkDT.SHITAKAISO_DATASHUBETSU = " ";

            // 訳名（金intのnullをゼロにしてからデータをセット）
            setUchiwakeRecordZokusei(uchiwakeInfRet, uchiwakeDetailRet.First(), ref targetDataWorkDT);

            // The flag is compared with true and with false separately. A null flag matches
            // neither branch, so KAIPAGEZOKUSEI keeps whatever value the record already had.
            if (uchiwakeInfRet.KAIPAGE_FLG == true)
            {
                targetDataWorkDT.KAIPAGEZOKUSEI = "P";
            }
            else if (uchiwakeInfRet.KAIPAGE_FLG == false)
            {
                targetDataWorkDT.KAIPAGEZOKUSEI = " ";
            }

            // The symbol classification is copied unchanged, including null.
            targetDataWorkDT.BANGO_CD = uchiwakeInfRet.UCHIWAKE_KIGO_KBN;

            // 集計部位
            targetDataWorkDT.SHUKEI_BUI_NM = string.Empty;
            targetDataWorkDT.BESHI_BUNBO = 0;

            // コード
            targetDataWorkDT.SHUMOKU_CD = uchiwakeInfRet.SHUMOKU_CD != null ? uchiwakeInfRet.SHUMOKU_CD : "00";
            targetDataWorkDT.KAMOKU_CD = uchiwakeInfRet.KAMOKU_CD != null ? uchiwakeInfRet.KAMOKU_CD : "0000";
            targetDataWorkDT.BUI_CD = string.Empty;
            targetDataWorkDT.ZAIRYO_CD = string.Empty;
            targetDataWorkDT.KIKAKU_CD = string.Empty;
            targetDataWorkDT.SHUKEI_CD = string.Empty;
            targetDataWorkDT.NAIGAI_KBN = null;
            targetDataWorkDT.LIST_CD = string.Empty;
            // The first three user codes are always "0000", while the fourth and fifth are empty.
            targetDataWorkDT.USER_CD_1 = "0000";
            targetDataWorkDT.USER_CD_2 = "0000";
            targetDataWorkDT.USER_CD_3 = "0000";
            targetDataWorkDT.KINTO_WARITSUKE = 0;
            targetDataWorkDT.BESHI_BUNBO_SHOSU = 0;
            targetDataWorkDT.ZERO_INJI = 0;
            targetDataWorkDT.BESSHI_TAITOL_SHUBETSU = 0;
            targetDataWorkDT.FUSEN = null;
            targetDataWorkDT.KAISO = 1;
            targetDataWorkDT.USER_CD_4 = string.Empty;
            targetDataWorkDT.USER_CD_5 = string.Empty;

            // kaiso is the slot number from 1 to 4. It advances once per motoTeiKbnList entry
            // whether or not a detail matched, so a slot's number follows the entry's position in
            // the list, not the count of matches.
            int kaiso = 1;
            // 訳明細4分割分の繰り返し
            foreach (var workKbn in motoTeiKbnList)
            {
                // Where is deferred: the filter runs again on Count and on each First below. The
                // lambda reads workKbn.Value only during that enumeration. The HasValue test
                // placed before Count with && therefore keeps a null entry from reaching the
                // dictionary lookup.
                var targetUchiwakeDetail = uchiwakeDetailRet
                                           .Where(uchi_d => uchi_d.MOTO_TEI_KBN == motoTeiKbnHanyoNameRet[workKbn.Value].HANYO_MEISHO_KBN
                                               && uchi_d.UCHIWAKE_NO == uchiwakeInfRet.UCHIWAKE_NO);

                // 訳明細データが存在する場合
                if (workKbn.HasValue && targetUchiwakeDetail.Count() > 0)
                {
                    // 内訳＜表＞用のデータ
                    if (kaiso == 1)
                    {
                        // MEISAI_TYPE is 0 when the item's attribute classification is 0, and 2 in
                        // every other case.
                        if (uchiwakeInfRet.UCHIWAKE_ZOKUSEI_KBN == 0)
                        {
                            targetDataWorkDT.MEISAI_TYPE = 0;
                        }
                        else
                        {
                            if ((targetUchiwakeDetail.First().UCHIWAKE_NM ?? string.Empty) == string.Empty)
                            {
                                targetDataWorkDT.MEISAI_TYPE = 2;
                            }
                            else
                            {
                                targetDataWorkDT.MEISAI_TYPE = 2;
                            }
                        }

                        // Slot 1 also resets the item names and JUZOKU_BUNBO. The other slots
                        // reset only their own numbered fields.
                        targetDataWorkDT.MEISHO_UE = string.Empty;
                        targetDataWorkDT.MEISHO_SHITA = string.Empty;

                        // 明細の数量・単位・単価・金額・小数点以下桁数・単位種類（→「作視連動」に変更）
                        targetDataWorkDT.SURYO_1 = 0;
                        targetDataWorkDT.TANI_1 = string.Empty;
                        targetDataWorkDT.TANKA_1 = 0;
                        targetDataWorkDT.KINGAKU_1 = 0;
                        targetDataWorkDT.SHOSUHYOGEN_1 = 0;
                        targetDataWorkDT.TANI_CD_1 = 0;

                        // 各コード（➡「作視連動」に変更）
                        targetDataWorkDT.TANSHUMOKU_1 = string.Empty;
                        targetDataWorkDT.TANKAMOKU_1 = string.Empty;
                        targetDataWorkDT.TANBUI_1 = string.Empty;
                        targetDataWorkDT.TANZAIRYO_1 = string.Empty;
                        targetDataWorkDT.TANKIKAKU_1 = string.Empty;

                        // 数量根拠（単位別区分）
                        targetDataWorkDT.SAIYOTANKUBUN_1 = 0;  // ここで原工３９号の形から固定値に変更 対象外となったのでゼロに設定
                        // These remark fields are cleared here and then filled again further down
                        // in this same iteration.
                        targetDataWorkDT.BIKO_UE_1 = string.Empty;
                        targetDataWorkDT.BIKO_SHITA_1 = string.Empty;
                        targetDataWorkDT.JUZOKU_BUNBO = 0;
                        targetDataWorkDT.MEBIKI_1 = 0;
                        targetDataWorkDT.SUKEISANSHIKI_1 = string.Empty;
                        targetDataWorkDT.TANKAKEISANSHIKI_1 = string.Empty;
                        targetDataWorkDT.TANKA_UE_1 = string.Empty;
                        targetDataWorkDT.KG_UE_1 = string.Empty;
                    }
                    else if (kaiso == 2)  // 内訳＜裏＞用のデータ
                    {
                        // 数量
                        targetDataWorkDT.SURYO_2 = 0;
                        targetDataWorkDT.TANI_2 = string.Empty;
                        targetDataWorkDT.TANKA_2 = 0;
                        targetDataWorkDT.KINGAKU_2 = 0;
                        targetDataWorkDT.SHOSUHYOGEN_2 = 0;
                        targetDataWorkDT.TANI_CD_2 = 0;
                        targetDataWorkDT.TANSHUMOKU_2 = string.Empty;
                        targetDataWorkDT.TANKAMOKU_2 = string.Empty;
                        targetDataWorkDT.TANBUI_2 = string.Empty;
                        targetDataWorkDT.TANZAIRYO_2 = string.Empty;
                        targetDataWorkDT.TANKIKAKU_2 = string.Empty;
                        targetDataWorkDT.SAIYOTANKUBUN_2 = 0;
                        targetDataWorkDT.BIKO_UE_2 = string.Empty;
                        targetDataWorkDT.BIKO_SHITA_2 = string.Empty;
                        targetDataWorkDT.MEBIKI_2 = 0;
                        targetDataWorkDT.SUKEISANSHIKI_2 = string.Empty;
                        targetDataWorkDT.TANKAKEISANSHIKI_2 = string.Empty;
                        targetDataWorkDT.TANKA_UE_2 = string.Empty;
                        targetDataWorkDT.KG_UE_2 = string.Empty;
                    }
                    else if (kaiso == 3)  // 内訳＜裏＞用のデータ（仕様書No72より追加項目）
                    {
                        // 数量
                        targetDataWorkDT.SURYO_3 = 0;
                        targetDataWorkDT.TANI_3 = string.Empty;
                        targetDataWorkDT.TANKA_3 = 0;
                        targetDataWorkDT.KINGAKU_3 = 0;
                        targetDataWorkDT.SHOSUHYOGEN_3 = 0;
                        targetDataWorkDT.TANI_CD_3 = 0;
                        targetDataWorkDT.TANSHUMOKU_3 = string.Empty;
                        targetDataWorkDT.TANKAMOKU_3 = string.Empty;
                        targetDataWorkDT.TANBUI_3 = string.Empty;
                        targetDataWorkDT.TANZAIRYO_3 = string.Empty;
                        targetDataWorkDT.TANKIKAKU_3 = string.Empty;
                        targetDataWorkDT.SAIYOTANKUBUN_3 = 0;
                        targetDataWorkDT.BIKO_UE_3 = string.Empty;
                        targetDataWorkDT.BIKO_SHITA_3 = string.Empty;
                        targetDataWorkDT.MEBIKI_3 = 0;
                        targetDataWorkDT.SUKEISANSHIKI_3 = string.Empty;
                        targetDataWorkDT.TANKAKEISANSHIKI_3 = string.Empty;
                        targetDataWorkDT.TANKA_UE_3 = string.Empty;
                        targetDataWorkDT.KG_UE_3 = string.Empty;
                    }
                    else if (kaiso == 4)  // 内訳＜裏＞用のデータ（仕様書No72より追加項目）
                    {
                        // 数量
                        targetDataWorkDT.SURYO_4 = 0;
                        targetDataWorkDT.TANI_4 = string.Empty;
                        targetDataWorkDT.TANKA_4 = 0;
                        targetDataWorkDT.KINGAKU_4 = 0;
                        targetDataWorkDT.SHOSUHYOGEN_4 = 0;
                        targetDataWorkDT.TANI_CD_4 = 0;
                        targetDataWorkDT.TANSHUMOKU_4 = string.Empty;
                        targetDataWorkDT.TANKAMOKU_4 = string.Empty;
                        targetDataWorkDT.TANBUI_4 = string.Empty;
                        targetDataWorkDT.TANZAIRYO_4 = string.Empty;
                        targetDataWorkDT.TANKIKAKU_4 = string.Empty;
                        targetDataWorkDT.SAIYOTANKUBUN_4 = 0;
                        targetDataWorkDT.TANKA_UE_4 = string.Empty;
                        targetDataWorkDT.KG_UE_4 = string.Empty;
                        targetDataWorkDT.BIKO_UE_4 = string.Empty;
                        targetDataWorkDT.BIKO_SHITA_4 = string.Empty;
                        targetDataWorkDT.SUKEISANSHIKI_4 = string.Empty;
                        targetDataWorkDT.TANKAKEISANSHIKI_4 = string.Empty;
                    }

                    // 備考
                    string bikou = targetUchiwakeDetail.First().UCHIWAKE_BIKO;
                    // The remark text and start classification come from the first matching
                    // detail. The display number comes from the first description row, so
                    // uchiwakeTekiyoRet must be non-empty whenever any slot has a detail.
                    int? tekKaishiKbn = targetUchiwakeDetail.First().TEKIYO_KAISHI_KBN;
                    // With isUchiwake true, the remark becomes one or two lines, and
                    // getBikoJodanGedan then keeps only one of them, in the upper half. For
                    // example, dispNo 3, classification 0 and remark "a\r\nb\r\nc\r\nd" yield
                    // "c\r\nd", and the upper remark becomes d cut to BYTE_BIKO.
                    int? dispNo = uchiwakeTekiyoRet.First().DISP_NO;
                    //訳備考作成
                    string tmpBiko = subStringForBiko(dispNo, tekKaishiKbn, bikou, true);

                    //上段と下段を20バイトで切って備考に追加--->>>工８２号より
                    Tuple<string, string> tubleRitu20ByteBiko = getBikoJodanGedan(tmpBiko, true);

                    // 帳票データ作成のため内訳＜表＞にのみ購入規格の内容をセットするように
                    if (kaiso == 1)
                    {
                        // 規格
                        if (uchiwakeTekiyoRet.Count() < 2)
                        {
                            targetDataWorkDT.KIKAKU_UE = uchiwakeTekiyoRet.First().TEKIYO_NM;
                            targetDataWorkDT.KIKAKU_SHITA = string.Empty;
                        }
                        else
                        {
                            // With two or more rows, the second row's name is preferred when it is
                            // non-empty. Otherwise the first row's name is used, and rows after
                            // the second are never read.
                            if (!string.IsNullOrEmpty(uchiwakeTekiyoRet.ElementAt(1).TEKIYO_NM))
                            {
                                targetDataWorkDT.KIKAKU_UE = uchiwakeTekiyoRet.ElementAt(1).TEKIYO_NM;
                            }
                            else
                            {
                                targetDataWorkDT.KIKAKU_UE = uchiwakeTekiyoRet.First().TEKIYO_NM;
                            }

                            targetDataWorkDT.KIKAKU_SHITA = string.Empty;
                        }

                        // 備考
                        targetDataWorkDT.BIKO_UE_1 = tubleRitu20ByteBiko.Item1;
                        // Item2 is always empty, because getBikoJodanGedan was called with true.
                        // The lower remark of every slot filled in this loop is therefore blank.
                        targetDataWorkDT.BIKO_SHITA_1 = tubleRitu20ByteBiko.Item2;
                    }
                    else if (kaiso == 2)
                    {
                        // 備考
                        targetDataWorkDT.BIKO_UE_2 = tubleRitu20ByteBiko.Item1;
                        // Slots 2 to 4 get only the remark pair; the specification fields stay as
                        // set for slot 1.
                        targetDataWorkDT.BIKO_SHITA_2 = tubleRitu20ByteBiko.Item2;
                    }
                    else if (kaiso == 3)
                    {
                        // 備考（仕様書No72より追加項目）
                        targetDataWorkDT.BIKO_UE_3 = tubleRitu20ByteBiko.Item1;
                        targetDataWorkDT.BIKO_SHITA_3 = tubleRitu20ByteBiko.Item2;
                    }
                    else if (kaiso == 4)
                    {
                        // 備考（仕様書No72より追加項目）
                        targetDataWorkDT.BIKO_UE_4 = tubleRitu20ByteBiko.Item1;
                        targetDataWorkDT.BIKO_SHITA_4 = tubleRitu20ByteBiko.Item2;
                    }
                }

                // This runs for every entry, including null entries and entries with no matching
                // detail.
                kaiso++;
            }

            // ループしない残りの部分（仕様書No72の再現のため追加するように）
            for (; kaiso <= 4; kaiso++)
            {
                // 数量
                if (kaiso == 1)
                {
                    // This trailing loop resumes from where the foreach left kaiso. With two list
                    // entries it zeroes slots 3 and 4; with four or more entries it does not run.
                    // Only the numeric fields are zeroed here. A slot skipped inside the foreach
                    // because it had no detail is not revisited.
                    targetDataWorkDT.SURYO_1 = 0;
                    targetDataWorkDT.TANKA_1 = 0;
                    targetDataWorkDT.KINGAKU_1 = 0;
                    targetDataWorkDT.SHOSUHYOGEN_1 = 0;
                    targetDataWorkDT.TANI_CD_1 = 0;
                    targetDataWorkDT.SAIYOTANKUBUN_1 = 0; // ここで原工３９号の形から固定値に変更 対象外となったのでゼロに設定
                }
                else if (kaiso == 2)
                {
                    targetDataWorkDT.SURYO_2 = 0;
                    targetDataWorkDT.TANKA_2 = 0;
                    targetDataWorkDT.KINGAKU_2 = 0;
                    targetDataWorkDT.SHOSUHYOGEN_2 = 0;
                    targetDataWorkDT.TANI_CD_2 = 0;
                    targetDataWorkDT.SAIYOTANKUBUN_2 = 0;
                }
                else if (kaiso == 3)
                {
                    // 仕様書No72より追加項目
                    targetDataWorkDT.SURYO_3 = 0;
                    targetDataWorkDT.TANKA_3 = 0;
                    targetDataWorkDT.KINGAKU_3 = 0;
                    targetDataWorkDT.SHOSUHYOGEN_3 = 0;
                    targetDataWorkDT.TANI_CD_3 = 0;
                    targetDataWorkDT.SAIYOTANKUBUN_3 = 0;
                }
                else if (kaiso == 4)
                {
                    // 仕様書No72より追加項目
                    targetDataWorkDT.SURYO_4 = 0;
                    targetDataWorkDT.TANKA_4 = 0;
                    targetDataWorkDT.KINGAKU_4 = 0;
                    targetDataWorkDT.SHOSUHYOGEN_4 = 0;
                    targetDataWorkDT.TANI_CD_4 = 0;
                    targetDataWorkDT.SAIYOTANKUBUN_4 = 0;
                }
            }

            // One record is returned whether any slot matched or not.
            returnDataWorkDT.Add(targetDataWorkDT);
            return returnDataWorkDT;
        }

        /// <summary>
        /// 表示番号と摘要開始区分から備考の該当行を取り出す
        /// </summary>
        /// <param name="dispNo"></param>
        /// <param name="tekKaishiKbn"></param>
        /// <param name="strVal"></param>
        /// <param name="isUchiwake"></param>
        /// <returns></returns>
        private string subStringForBiko(int? dispNo, int? tekKaishiKbn, string strVal, bool isUchiwake)
        {
            // A missing display number or a null or empty remark yields an empty result before any
            // index arithmetic.
            if (!dispNo.HasValue || string.IsNullOrEmpty(strVal))
            {
                return string.Empty;
            }

            int dispLoop = dispNo.Value;
            // The start classification shifts the counter: 0 and any other value, including null,
            // add 1, 1 adds nothing, and 2 adds 2.
            switch (tekKaishiKbn)
            {
                case 0:
                    dispLoop++;
                    break;
                case 1:
                    break;
                case 2:
                    dispLoop += 2;
                    break;
                default:
                    dispLoop++;
                    break;
            }

            // The counter is halved, rounding up, to give a zero-based line index. For example,
            // dispNo 4 with classification 2 gives dispLoop 6 and dispStart 3, and dispNo 1 with
            // classification 1 gives dispStart 1.
            int dispStart = (dispLoop + 1) / 2;

            // Outside the breakdown case the halving is replaced: the index is dispNo itself,
            // minus 1 for classification 1 and plus 1 for classification 2.
            if (!isUchiwake)
            {
                switch (tekKaishiKbn)
                {
                    case 0:
                        dispStart = dispNo.Value;
                        break;
                    case 1:
                        dispStart = dispNo.Value - 1;
                        break;
                    case 2:
                        dispStart = dispNo.Value + 1;
                        break;
                    default:
                        dispStart = dispNo.Value;
                        break;
                }
            }

            // The split uses the platform line separator as a pattern. Text broken with other line
            // endings stays a single element.
            string[] tmpRetuns = Regex.Split(strVal, Environment.NewLine);
            // An index at or past the last line gives an empty result.
            if (tmpRetuns.Count() > dispStart)
            {
                // 次の値がまだあるか
                if (tmpRetuns.Count() > dispStart + 1)
                {
                    // When a following line exists, two lines are returned, joined by the
                    // separator.
                    return tmpRetuns[dispStart] + Environment.NewLine + tmpRetuns[dispStart + 1];
                }
                else
                {
                    if (!isUchiwake)
                    {
                        // The trailing separator makes getBikoJodanGedan see two elements. For
                        // example, "x" plus the separator splits to ["x",""], which with false
                        // gives ("x",""); plain "x" would give ("","x").
                        return tmpRetuns[dispStart] + Environment.NewLine;
                    }
                    else
                    {
                        // In the breakdown case a lone last line is returned without a separator,
                        // so getBikoJodanGedan places it in the upper half.
                        return tmpRetuns[dispStart];
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 均等割区分を出力用の区分に変換する
        /// </summary>
        /// <param name="kintowariKbn"></param>
        /// <returns></returns>
        private int? convertKintowariKbn(int? kintowariKbn)
        {
            // Source classifications 0, 1, 2 and 3 map to 1, 4, 3 and 5. Any other value,
            // including null, maps to 0.
            switch (kintowariKbn)
            {
                case 0:
                    return 1;
                case 1:
                    return 4;
                case 2:
                    return 3;
                case 3:
                    return 5;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// 文字列と表示区分を受け取って備考の20バイト分だけ表示する
        /// </summary>
        /// <param name="target">処理対象の文字列</param>
        /// <param name="uchiwakeFlg">内訳か表裏か</param>
        /// <returns></returns>
        private Tuple<string, string> getBikoJodanGedan(string target, bool uchiwakeFlg)
        {
            // Null input is treated as an empty remark, which then splits into one empty element
            // and returns an empty pair.
            string strVal = target ?? string.Empty;
            string[] tmpReturns = Regex.Split(strVal, Environment.NewLine);

            if (tmpReturns.Length == 0)
            {
                return Tuple.Create(string.Empty, string.Empty);
            }
            else if (tmpReturns.Length == 1)
            {
                // Only the first piece that CommonUtility.SplitString returns for the BYTE_BIKO
                // limit is kept, and the rest of the line is dropped.
                string tmp_p = CommonUtility.SplitString(tmpReturns[0] ?? string.Empty, BYTE_BIKO).FirstOrDefault() ?? string.Empty;
                if (uchiwakeFlg)
                {
                    return Tuple.Create(tmp_p, string.Empty);
                }
                else
                {
                    // Outside the breakdown case a single line goes to the lower half, and the
                    // upper half is empty.
                    return Tuple.Create(string.Empty, tmp_p);
                }
            }
            else
            {
                // Only the first two lines are used; any further lines are ignored.
                string tmp_p = CommonUtility.SplitString(tmpReturns[0] ?? string.Empty, BYTE_BIKO).FirstOrDefault() ?? string.Empty;
                string tmp_p2 = CommonUtility.SplitString(tmpReturns[1] ?? string.Empty, BYTE_BIKO).FirstOrDefault() ?? string.Empty;

                // In the breakdown case the lower half is always empty. The second line takes the
                // upper half when it is non-empty after cutting; otherwise the first line does.
                if (uchiwakeFlg)
                {
                    // 下段があれば下段を上段にセット
                    if (!string.IsNullOrEmpty(tmp_p2))
                    {
                        return Tuple.Create(tmp_p2, string.Empty);
                    }
                    else
                    {
                        return Tuple.Create(tmp_p, string.Empty);
                    }
                }
                else
                {
                    // Outside the breakdown case the first line goes to the upper half and the
                    // second to the lower half.
                    return Tuple.Create(tmp_p, tmp_p2);
                }
            }
        }
    }
}
