/*
 * Builds the export work row for a detail note line and keeps the hierarchy level numbers that
 * breakdown and detail rows are numbered by. setUchiwakeKanriKaisoNo and setMeisaiKanriKaisoNo
 * fill the shared kanriKaisoNo array. Each number comes from the row's display number or
 * display-number path, shifted by added note rows and reduced by excluded comments. Breakdown
 * arrays are kept in uchiwakeKaisoNoDictionary, so children and details can start from their
 * parent's numbers. CreateMeisaiDataWorkTekiyo copies the current array into a row through
 * CreateUchiwakeMeisaiDataWork, then fills fixed defaults, the detail type and note text for up to
 * four category column sets. The addition counters are only ever raised here, so the numbers
 * depend on the order in which rows are processed.
 */
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using Newtonsoft.Json.Linq;
using K_BH_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Controls;
using System.Security.Claims;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        /// Returns a list holding one row for a detail at level two or less, and null for deeper
        /// levels. Whenever a category matches, the note rows must hold at least one entry, because
        /// their first row supplies the display number and the spec text.
        /// </summary>
        private IEnumerable<DObjCompassFileWorkDT> CreateMeisaiDataWorkTekiyo(UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet
                , UdtDatateikyoUchiwakeInfRet uchiwakeInfRet
                , UdtDatateikyoMeisaiInfRet meisaiInfRet
                , IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRet
                , IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyoRet
            )
        {
            // The list never holds more than the single row built below.
            List<DObjCompassFileWorkDT> res = new List<DObjCompassFileWorkDT>();
            DObjCompassFileWorkDT compassFileWork = new DObjCompassFileWorkDT();

            // The row's SOU_NO combines the parent breakdown's level number, the breakdown's own
            // level number and the detail level through GetMeisaiKaisoNo.
            compassFileWork.SOU_NO = H000_FileExportCommon.GetMeisaiKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO, uchiwakeInfRet.UCHIWAKE_KAISO_NO, meisaiInfRet.MEISAI_KAISO);

            // The call reads the shared kanriKaisoNo array, so the row carries whatever level
            // numbers were last set there. They must be set for this detail before this method
            // runs.
            int? outputNo = this.CreateUchiwakeMeisaiDataWork(ref compassFileWork);
            compassFileWork.OUTPUTNO = outputNo;

            //２D、３Dのセット
            if (meisaiInfRet.MEISAI_KAISO >= 2)
            {
                // Only level two maps to "B" here. Level one, zero or any lower value maps to "M",
                // so MEISAI_KAISO 1 gives "M".
                compassFileWork.DATASHUBETSU = "B";
            }
            else
            {
                compassFileWork.DATASHUBETSU = "M";
            }

            // Details at level three or deeper only raise the flag and return null instead of a
            // row list, so callers must handle null; the level numbers above are set before this
            // return but never added.
            if (meisaiInfRet.MEISAI_KAISO >= 3)
            {
                isExist3jiMeisai = true;
                return null;
            }
            // A note row never has a sub-level, so the sub-level category is zero and its data
            // type is a single space.
            compassFileWork.SHITAKAISO_KBN = 0;
            compassFileWork.SHITAKAISO_DATASHUBETSU = " ";
            // First() throws when no detail rows are given, so at least one is required.
            setMeisaiRecordZokusei(meisaiInfRet, meisaiDetailRet.First(), ref compassFileWork);
            // A null page-break flag leaves the field unset.
            if (meisaiInfRet.KAIPAGE_FLG == true)
            {
                // True gives "P", false gives a single space, and null writes nothing.
                compassFileWork.KAIPAGEZOKUSEI = "P";
            }
            else if (meisaiInfRet.KAIPAGE_FLG == false)
            {
                compassFileWork.KAIPAGEZOKUSEI = " ";
            }
            // The number code is taken straight from the breakdown's UCHIWAKE_KIGO_KBN.
            compassFileWork.BANGO_CD = uchiwakeInfRet.UCHIWAKE_KIGO_KBN;
            compassFileWork.SHUKEI_BUI_NM = string.Empty;
            compassFileWork.BESHI_BUNBO = 0;
            // Only null falls back to "00" and "0000"; an empty code is kept as it is.
            compassFileWork.SHUMOKU_CD = uchiwakeInfRet.SHUMOKU_CD != null ? uchiwakeInfRet.SHUMOKU_CD : "00";
            compassFileWork.KAMOKU_CD = uchiwakeInfRet.KAMOKU_CD != null ? uchiwakeInfRet.KAMOKU_CD : "0000";
            compassFileWork.BUI_CD = string.Empty;
            compassFileWork.ZAIRYO_CD = string.Empty;
            compassFileWork.KIKAKU_CD = string.Empty;
            compassFileWork.SHUKEI_CD = string.Empty;
            compassFileWork.NAIGAI_KBN = null;
            compassFileWork.LIST_CD = string.Empty;
            // The three user codes are always "0000", while codes four and five stay empty.
            compassFileWork.USER_CD_1 = "0000";
            compassFileWork.USER_CD_2 = "0000";
            compassFileWork.USER_CD_3 = "0000";
            compassFileWork.KINTO_WARITSUKE = 0;
            compassFileWork.BESHI_BUNBO_SHOSU = 0;
            compassFileWork.ZERO_INJI = 0;
            compassFileWork.BESSHI_TAITOL_SHUBETSU = 0;
            compassFileWork.FUSEN = null;
            // KAISO is fixed at 1 whatever the detail level is.
            compassFileWork.KAISO = 1;
            compassFileWork.USER_CD_4 = string.Empty;
            compassFileWork.USER_CD_5 = string.Empty;

            // num is the one-based position in motoTeiKbnList and picks which of the four column
            // sets a category fills.
            int num = 1;
            // A fifth or later category still raises num but matches no num branch, so it writes
            // nothing. The trailing loop then does not run.
            foreach (var workKbn in this.motoTeiKbnList)
            {
                // workKbn.Value indexes motoTeiKbnHanyoNameRet, and the name category found there
                // is matched against each detail row's MOTO_TEI_KBN.
                if (workKbn != null)
                {
                    // The category at position num fills column set num; a null category still
                    // advances num, so its columns stay empty, not shifted.
                    var olst = meisaiDetailRet.Where(mei_d => mei_d.MOTO_TEI_KBN == motoTeiKbnHanyoNameRet[workKbn.Value].HANYO_MEISHO_KBN
                                                        && mei_d.MEISAI_NO == meisaiInfRet.MEISAI_NO);
                    // Count() runs the query over the detail rows again; First() below is safe
                    // only because this check passed.
                    if (olst.Count() > 0)
                    {
                        // Only the first column set decides MEISAI_TYPE and clears the upper and
                        // lower names and JUZOKU_BUNBO.
                        if (num == 1)
                        {
                            // Attribute 0 gives type 1. Otherwise an empty BUI_NM gives 1 whatever
                            // the detail name is. A BUI_NM with an empty name gives 3, and both
                            // filled give 4. Null counts as empty, so BUI_NM "A" with a null
                            // MEISAI_NM gives 3.
                            if (meisaiInfRet.MEISAI_ZOKUSEI_KBN == 0)
                            {
                                compassFileWork.MEISAI_TYPE = 1;
                            }
                            else if ((meisaiInfRet.BUI_NM ?? string.Empty) == string.Empty && (olst.First().MEISAI_NM ?? string.Empty) == string.Empty)
                            {
                                compassFileWork.MEISAI_TYPE = 1;
                            }
                            else if ((meisaiInfRet.BUI_NM ?? string.Empty) == string.Empty && (olst.First().MEISAI_NM ?? string.Empty) != string.Empty)
                            {
                                compassFileWork.MEISAI_TYPE = 1;
                            }
                            else if ((meisaiInfRet.BUI_NM ?? string.Empty) != string.Empty && (olst.First().MEISAI_NM ?? string.Empty) == string.Empty)
                            {
                                compassFileWork.MEISAI_TYPE = 3;
                            }
                            else
                            {
                                compassFileWork.MEISAI_TYPE = 4;
                            }
                            // A note row carries no amounts, so every quantity, price and text
                            // column of the matched set is reset to zero or empty before the note
                            // text is written.
                            compassFileWork.MEISHO_UE = string.Empty;
                            compassFileWork.MEISHO_SHITA = string.Empty;
                            compassFileWork.SURYO_1 = 0;
                            compassFileWork.TANI_1 = string.Empty;
                            compassFileWork.TANKA_1 = 0;
                            compassFileWork.KINGAKU_1 = 0;
                            compassFileWork.SHOSUHYOGEN_1 = 0;
                            compassFileWork.TANI_CD_1 = 0;
                            compassFileWork.TANSHUMOKU_1 = string.Empty;
                            compassFileWork.TANKAMOKU_1 = string.Empty;
                            compassFileWork.TANBUI_1 = string.Empty;
                            compassFileWork.TANZAIRYO_1 = string.Empty;
                            compassFileWork.TANKIKAKU_1 = string.Empty;
                            compassFileWork.SAIYOTANKUBUN_1 = 0;
                            compassFileWork.BIKO_UE_1 = string.Empty;
                            compassFileWork.BIKO_SHITA_1 = string.Empty;
                            compassFileWork.JUZOKU_BUNBO = 0;
                            compassFileWork.MEBIKI_1 = 0;

                            compassFileWork.SUKEISANSHIKI_1 = string.Empty;
                            compassFileWork.TANKAKEISANSHIKI_1 = string.Empty;
                            compassFileWork.TANKA_UE_1 = string.Empty;
                            compassFileWork.KG_UE_1 = string.Empty;
                        }
                        else if (num == 2)
                        {
                            // Sets two to four get the same reset as set one but keep the name,
                            // type and JUZOKU fields untouched.
                            compassFileWork.SURYO_2 = 0;
                            compassFileWork.TANI_2 = string.Empty;
                            compassFileWork.TANKA_2 = 0;
                            compassFileWork.KINGAKU_2 = 0;
                            compassFileWork.SHOSUHYOGEN_2 = 0;
                            compassFileWork.TANI_CD_2 = 0;
                            compassFileWork.TANSHUMOKU_2 = string.Empty;
                            compassFileWork.TANKAMOKU_2 = string.Empty;
                            compassFileWork.TANBUI_2 = string.Empty;
                            compassFileWork.TANZAIRYO_2 = string.Empty;
                            compassFileWork.TANKIKAKU_2 = string.Empty;
                            compassFileWork.SAIYOTANKUBUN_2 = 0;
                            compassFileWork.BIKO_UE_2 = string.Empty;
                            compassFileWork.BIKO_SHITA_2 = string.Empty;
                            compassFileWork.MEBIKI_2 = 0;

                            compassFileWork.SUKEISANSHIKI_2 = string.Empty;
                            compassFileWork.TANKAKEISANSHIKI_2 = string.Empty;
                            compassFileWork.TANKA_UE_2 = string.Empty;
                            compassFileWork.KG_UE_2 = string.Empty;
                        }
                        else if (num == 3)
                        {
                            compassFileWork.SURYO_3 = 0;
                            compassFileWork.TANI_3 = string.Empty;
                            compassFileWork.TANKA_3 = 0;
                            compassFileWork.KINGAKU_3 = 0;
                            compassFileWork.SHOSUHYOGEN_3 = 0;
                            compassFileWork.TANI_CD_3 = 0;
                            compassFileWork.TANSHUMOKU_3 = string.Empty;
                            compassFileWork.TANKAMOKU_3 = string.Empty;
                            compassFileWork.TANBUI_3 = string.Empty;
                            compassFileWork.TANZAIRYO_3 = string.Empty;
                            compassFileWork.TANKIKAKU_3 = string.Empty;
                            compassFileWork.SAIYOTANKUBUN_3 = 0;
                            compassFileWork.BIKO_UE_3 = string.Empty;
                            compassFileWork.BIKO_SHITA_3 = string.Empty;
                            compassFileWork.MEBIKI_3 = 0;

                            compassFileWork.SUKEISANSHIKI_3 = string.Empty;
                            compassFileWork.TANKAKEISANSHIKI_3 = string.Empty;
                            compassFileWork.TANKA_UE_3 = string.Empty;
                            compassFileWork.KG_UE_3 = string.Empty;
                        }
                        else if (num == 4)
                        {
                            compassFileWork.SURYO_4 = 0;
                            compassFileWork.TANI_4 = string.Empty;
                            compassFileWork.TANKA_4 = 0;
                            compassFileWork.KINGAKU_4 = 0;
                            compassFileWork.SHOSUHYOGEN_4 = 0;
                            compassFileWork.TANI_CD_4 = 0;
                            compassFileWork.TANSHUMOKU_4 = string.Empty;
                            compassFileWork.TANKAMOKU_4 = string.Empty;
                            compassFileWork.TANBUI_4 = string.Empty;
                            compassFileWork.TANZAIRYO_4 = string.Empty;
                            compassFileWork.TANKIKAKU_4 = string.Empty;
                            compassFileWork.SAIYOTANKUBUN_4 = 0;
                            compassFileWork.TANKA_UE_4 = string.Empty;
                            compassFileWork.KG_UE_4 = string.Empty;
                            compassFileWork.BIKO_UE_4 = string.Empty;
                            compassFileWork.BIKO_SHITA_4 = string.Empty;

                            compassFileWork.SUKEISANSHIKI_4 = string.Empty;
                            compassFileWork.TANKAKEISANSHIKI_4 = string.Empty;
                        }

                        // The note text and the start category come from the first matching detail
                        // row; each First() runs the filter over the detail rows again.
                        string mei_biko = olst.First().MEISAI_BIKO;
                        int? tekiyo_kbn = olst.First().TEKIYO_KAISHI_KBN;

                        // 適用行数
                        int? disp_no = meisaikeTekiyoRet.First().DISP_NO;
                        // subStringForBiko receives the first note row's display number, the start
                        // category and the note text. getBikoJodanGedan then turns the result into
                        // a pair.
                        string subStr = subStringForBiko(disp_no, tekiyo_kbn, mei_biko, false);

                        //備考処理
                        Tuple<string, string> upDown = getBikoJodanGedan(subStr, false);

                        // The pair's first item fills the set's BIKO_UE field and its second item
                        // fills BIKO_SHITA.
                        if (num == 1)
                        {
                            // At most two note rows are used, for the upper and lower spec text;
                            // any more are ignored.
                            if (meisaikeTekiyoRet.Count() < 2)
                            {
                                // With a single note row the lower spec text is empty; the upper
                                // text always comes from the first note row.
                                compassFileWork.KIKAKU_UE = meisaikeTekiyoRet.First().TEKIYO_NM;
                                compassFileWork.KIKAKU_SHITA = string.Empty;
                            }
                            else
                            {
                                compassFileWork.KIKAKU_UE = meisaikeTekiyoRet.First().TEKIYO_NM;
                                compassFileWork.KIKAKU_SHITA = meisaikeTekiyoRet.ElementAt(1).TEKIYO_NM;
                            }

                            // Set one gets the note text after the spec text, so a later category
                            // writes only its own set.
                            compassFileWork.BIKO_UE_1 = upDown.Item1;
                            compassFileWork.BIKO_SHITA_1 = upDown.Item2;
                        }
                        else if (num == 2)
                        {
                            compassFileWork.BIKO_UE_2 = upDown.Item1;
                            compassFileWork.BIKO_SHITA_2 = upDown.Item2;
                        }
                        else if (num == 3)
                        {
                            compassFileWork.BIKO_UE_3 = upDown.Item1;
                            compassFileWork.BIKO_SHITA_3 = upDown.Item2;
                        }
                        else if (num == 4)
                        {
                            compassFileWork.BIKO_UE_4 = upDown.Item1;
                            compassFileWork.BIKO_SHITA_4 = upDown.Item2;
                        }
                    }
                }
                num++;
            }

            // Column sets past the last category visited get zeroed numeric fields, so all four
            // sets carry numbers even with fewer categories.
            for (int i = num; i <= 4; i++)
            {
                // i is 1 only when no category was visited at all, that is when motoTeiKbnList is
                // empty.
                if (i == 1)
                {
                    compassFileWork.SURYO_1 = 0;
                    compassFileWork.TANKA_1 = 0;
                    compassFileWork.KINGAKU_1 = 0;
                    compassFileWork.SHOSUHYOGEN_1 = 0;
                    compassFileWork.TANI_CD_1 = 0;
                    compassFileWork.SAIYOTANKUBUN_1 = 0;
                }
                else if (i == 2)
                {
                    compassFileWork.SURYO_2 = 0;
                    compassFileWork.TANKA_2 = 0;
                    compassFileWork.KINGAKU_2 = 0;
                    compassFileWork.SHOSUHYOGEN_2 = 0;
                    compassFileWork.TANI_CD_2 = 0;
                    compassFileWork.SAIYOTANKUBUN_2 = 0;
                }
                else if (i == 3)
                {
                    compassFileWork.SURYO_3 = 0;
                    compassFileWork.TANKA_3 = 0;
                    compassFileWork.KINGAKU_3 = 0;
                    compassFileWork.SHOSUHYOGEN_3 = 0;
                    compassFileWork.TANI_CD_3 = 0;
                    compassFileWork.SAIYOTANKUBUN_3 = 0;
                }
                else if (i == 4)
                {
                    compassFileWork.SURYO_4 = 0;
                    compassFileWork.TANKA_4 = 0;
                    compassFileWork.KINGAKU_4 = 0;
                    compassFileWork.SHOSUHYOGEN_4 = 0;
                    compassFileWork.TANI_CD_4 = 0;
                    compassFileWork.SAIYOTANKUBUN_4 = 0;
                }
            }
            // The same row object is added once and returned in a new list.
            res.Add(compassFileWork);
            return res;
        }
        /// <summary>
        /// Copies the current level numbers into the row and returns the deepest non-zero one as
        /// the output number.
        /// </summary>
        private int? CreateUchiwakeMeisaiDataWork(ref DObjCompassFileWorkDT compassFileWork)
        {
            int? countKaiso = null;
            // GetValueOrDefault turns a null level into 0, so the row never holds null level
            // numbers even though the array may.
            compassFileWork.KAISO_NO1 = kanriKaisoNo[(int)enumKaisoLv.No1].GetValueOrDefault();
            compassFileWork.KAISO_NO2 = kanriKaisoNo[(int)enumKaisoLv.No2].GetValueOrDefault();
            compassFileWork.KAISO_NO3 = kanriKaisoNo[(int)enumKaisoLv.No3].GetValueOrDefault();
            compassFileWork.KAISO_NO4 = kanriKaisoNo[(int)enumKaisoLv.No4].GetValueOrDefault();
            compassFileWork.KAISO_NO5 = kanriKaisoNo[(int)enumKaisoLv.No5].GetValueOrDefault();
            compassFileWork.KAISO_NO6 = kanriKaisoNo[(int)enumKaisoLv.No6].GetValueOrDefault();
            compassFileWork.KAISO_NO7 = kanriKaisoNo[(int)enumKaisoLv.No7].GetValueOrDefault();
            compassFileWork.KAISO_NO8 = kanriKaisoNo[(int)enumKaisoLv.No8].GetValueOrDefault();
            compassFileWork.KAISO_NO9 = kanriKaisoNo[(int)enumKaisoLv.No9].GetValueOrDefault();
            compassFileWork.KAISO_NO10 = kanriKaisoNo[(int)enumKaisoLv.No10].GetValueOrDefault();
            compassFileWork.KAISO_NO11 = kanriKaisoNo[(int)enumKaisoLv.No11].GetValueOrDefault();
            compassFileWork.KAISO_NO12 = kanriKaisoNo[(int)enumKaisoLv.No12].GetValueOrDefault();
            compassFileWork.KAISO_NO13 = kanriKaisoNo[(int)enumKaisoLv.No13].GetValueOrDefault();
            compassFileWork.KAISO_NO14 = kanriKaisoNo[(int)enumKaisoLv.No14].GetValueOrDefault();
            compassFileWork.KAISO_NO15 = kanriKaisoNo[(int)enumKaisoLv.No15].GetValueOrDefault();
            compassFileWork.KAISO_NO16 = kanriKaisoNo[(int)enumKaisoLv.No16].GetValueOrDefault();
            // The note level is copied like the others but is left out of the search for the
            // output number below.
            compassFileWork.TekiyoKaiso = kanriKaisoNo[(int)enumKaisoLv.TekiyoKaiso].GetValueOrDefault();
            // Searches from the deepest level upward, so the result is the number at the deepest
            // filled level, or null when every level is zero or null.
            for (int i = (int)enumKaisoLv.No16; i >= (int)enumKaisoLv.No1; i--)
            {
                if (kanriKaisoNo[i] != null && kanriKaisoNo[i] != 0)
                {
                    countKaiso = kanriKaisoNo[i];
                    break;
                }
            }

            return countKaiso;
        }
        /// <summary>
        /// Computes one breakdown's level numbers into kanriKaisoNo. A top-level breakdown gets
        /// only level one, while a child starts from its parent's stored array and changes the
        /// level at its path depth. A tekiyoKaisoAdd above zero marks a row with added note lines;
        /// it raises the shared counter and keeps the result out of uchiwakeKaisoNoDictionary.
        /// </summary>
        private void setUchiwakeKanriKaisoNo(UdtDatateikyoUchiwakeInfRet inf, int tekiyoKaisoAdd)
        {
            // All 17 slots, the 16 levels and the note level, are cleared before the new numbers
            // are written.
            for (int i = 0; i < 17; i++)
            {
                this.kanriKaisoNo[i] = 0;
            }

            // Top-level breakdowns have no parent, so the lookup key falls back to -1 and only
            // exclusions recorded under that key are subtracted.
            if (inf.OYA_UCHIWAKE_NO is null)
            {
                // 行の追加がある場合は直前の行に行の追加分をしている
                if (tekiyoKaisoAdd > 0)
                {
                    // The counter is raised before numbering, so this row already counts its own
                    // added line; for example display number 3 with one earlier and one current
                    // addition becomes 5.
                    countUchiwakeTekiyoAdded++;
                    this.kanriKaisoNo[(int)enumKaisoLv.No1] = ((inf.DISP_NO + countUchiwakeTekiyoAdded)
                        - (countUchiwakeHaijoCommentPDic.ContainsKey(inf.OYA_UCHIWAKE_NO ?? -1)
                            ? countUchiwakeHaijoCommentPDic[inf.OYA_UCHIWAKE_NO ?? -1] : 0));
                }
                else
                {
                    // For example display number 4 after two earlier additions, with one excluded
                    // comment recorded under -1, gives level number 5. That array is then stored
                    // under the breakdown's own number.
                    this.kanriKaisoNo[(int)enumKaisoLv.No1] = ((inf.DISP_NO + countUchiwakeTekiyoAdded)
                        - (countUchiwakeHaijoCommentPDic.ContainsKey(inf.OYA_UCHIWAKE_NO ?? -1)
                            ? countUchiwakeHaijoCommentPDic[inf.OYA_UCHIWAKE_NO ?? -1] : 0));

                    #region 後で参照できるように辞書に追加しておく
                    // Rows with added note lines are not stored, so later children can only hang
                    // under a breakdown numbered without additions.
                    uchiwakeKaisoNoDictionary.Add(inf.UCHIWAKE_NO, this.kanriKaisoNo.DeepCopy<int?[]>());
                    #endregion 後で参照できるように辞書に追加しておく
                }
            }
            else
            {
                //親のカイソ番号をセットする
                this.kanriKaisoNo = this.uchiwakeKaisoNoDictionary[inf.OYA_UCHIWAKE_NO].DeepCopy<int?[]>();
                //取得したカイソ番号を使用して移行
                if (tekiyoKaisoAdd > 0)
                {
                    // A child starts from a copy of its parent's stored array, so the parent must
                    // already be stored, which happens only when it had no added note rows. The
                    // counter is raised before numbering here too, and it counts additions from
                    // breakdowns at every depth.
                    countUchiwakeTekiyoAdded++;
                    setKaisoNoAtTargetLevel(inf);
                }
                else
                {
                    // setKaisoNoAtTargetLevel overwrites only the slot at the path depth, so every
                    // other slot keeps the parent's value.
                    setKaisoNoAtTargetLevel(inf);
                    #region 後で参照できるように辞書に追加しておく
                    // The stored array lets this breakdown's own children and details start from
                    // its numbers.
                    uchiwakeKaisoNoDictionary.Add(inf.UCHIWAKE_NO, this.kanriKaisoNo.DeepCopy<int?[]>());
                    #endregion 後で参照できるように辞書に追加しておく
                }
            }
        }
        /// <summary>
        /// Only the number of path segments is used, never their values; the number written is
        /// computed from DISP_NO. With a null path the array keeps the parent's numbers unchanged.
        /// </summary>
        private void setKaisoNoAtTargetLevel(UdtDatateikyoUchiwakeInfRet inf)
        {
            //取得したパス内のディスプ番号を取得
            if (inf.UCHIWAKE_DISP_NO_PATH != null)
            {
                // Empty entries are dropped, so "1/3/" and "/1/3" both give two segments and write
                // index 1. A path with no segments would give index -1, so a non-empty path is
                // required.
                string[] strs = inf.UCHIWAKE_DISP_NO_PATH.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // A path longer than the level array is skipped, leaving the parent's numbers
                // unchanged.
                if (strs.Length <= this.kanriKaisoNo.Length)
                {
                    // The path depth selects the level: a path of three segments writes index 2.
                    // The number is the display number plus all added note rows, minus the
                    // excluded comment rows counted under the same parent.
                    this.kanriKaisoNo[strs.Length - 1] = ((inf.DISP_NO + countUchiwakeTekiyoAdded)
                        - (countUchiwakeHaijoCommentPDic.ContainsKey(inf.OYA_UCHIWAKE_NO ?? -1)
                            ? countUchiwakeHaijoCommentPDic[inf.OYA_UCHIWAKE_NO ?? -1] : 0));
                }
            }
        }
        /// <summary>
        /// 明細行に使用する階層番号を設定します
        /// </summary>
        private void setMeisaiKanriKaisoNo(UdtDatateikyoMeisaiInfRet inf, int tekiyoKaisoAdd)
        {
            int setIndex = 0;
            string[] strs;

            //回想番号の初期化
            for (int i = 0; i < 17; i++)
            {
                this.kanriKaisoNo[i] = 0;
            }

            //データをキーに応じて親の階層番号をディクショナリから取得する
            this.kanriKaisoNo = this.uchiwakeKaisoNoDictionary[inf.UCHIWAKE_NO].DeepCopy<int?[]>();

            // The setIndex is one past the last non-zero level copied from the parent breakdown,
            // so detail levels continue directly below it; Last() throws if every copied level is
            // zero, so the parent breakdown must already have a non-zero level stored.
            setIndex = this.kanriKaisoNo.Select((kaisoNo, index) => new { kaisoNo, index })
                .Where(pair => pair.kaisoNo != 0)
                .Last()
                .index + 1;

            //取得したパス内の明細ディスプ番号と親番号を取得しセットする
            if (inf.MEISAI_DISP_NO_PATH != null)
            {
                // A null path leaves setIndex just below the parent's levels. The loop at the end
                // zeroes from there, so the detail keeps only the parent's numbers and its note
                // level slot is not written.
                strs = inf.MEISAI_DISP_NO_PATH.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (string str in strs)
                {
                    int meisaiDispNo;
                    // Segments that are not integers are skipped without advancing setIndex, so
                    // the segments after them move up one level. The last segment is matched by
                    // reference: Split makes a separate string for each segment, so an earlier
                    // segment with the same text never matches.
                    if (int.TryParse(str, out meisaiDispNo))
                    {
                        //最後の親の場合は一行を加算する
                        if (object.ReferenceEquals(str, strs.Last()))
                        {
                            // flgNijiMeisai is shared state that is read here and not set. When it
                            // is true, the last segment uses the Niji counter and the segment
                            // before it is looked up in ichijiMeisaiKaisoNoDictionary.
                            if (flgNijiMeisai)
                            {
                                if (tekiyoKaisoAdd > 0)
                                {
                                    // The Niji counter is raised before it is added, so a
                                    // second-level detail with its own added note rows already
                                    // counts them in its number.
                                    countMeisaiTekiyoAddedNiji++;
                                }
                                // Second-level details are shifted by their own counter, kept
                                // apart from the first-level counter; for example display number 2
                                // after one added note row becomes level number 3.
                                this.kanriKaisoNo[setIndex++] = meisaiDispNo + countMeisaiTekiyoAddedNiji;
                            }
                            else
                            {
                                if (tekiyoKaisoAdd > 0)
                                {
                                    // A first-level detail with added note rows raises the counter
                                    // and is not recorded. One without added rows is recorded with
                                    // its shifted number, so second-level details under that
                                    // display number reuse it.
                                    countMeisaiTekiyoAdded++;
                                }
                                else
                                {
                                    //行が増えた場合、増えた行のいずれかに明細が来るとは限らないため
                                    //ディクショナリに増えた行を含めた値を入れておき
                                    //同じディスプ番号の場合は辞書から引くようにする
                                    ichijiMeisaiKaisoNoDictionary.Add(meisaiDispNo, (meisaiDispNo + countMeisaiTekiyoAdded));
                                }

                                // The first-level number is shifted by every note row added so
                                // far; with display number 4 and two earlier additions the stored
                                // level is 6.
                                this.kanriKaisoNo[setIndex++] = meisaiDispNo + countMeisaiTekiyoAdded;
                            }
                        }
                        //弐時明細がある場合、一階層分多いのでそれを登録する
                        else if (object.ReferenceEquals(str, strs.AsEnumerable().Reverse().Skip(1).Reverse().Last()) && flgNijiMeisai)
                        {
                            // For path "2/5/3" with the flag set, segment 2 is stored as it is,
                            // and segment 5 becomes the value recorded for display number 5, such
                            // as 6 after one earlier addition. Segment 3 becomes 3 plus the Niji
                            // counter. Display number 5 must already be recorded, which happens
                            // only for a first-level detail processed without added note rows.
                            this.kanriKaisoNo[setIndex++] = ichijiMeisaiKaisoNoDictionary[meisaiDispNo];
                        }
                        else
                        {
                            // Segments above the detail's own levels keep their raw display
                            // numbers, with no shift for added rows.
                            this.kanriKaisoNo[setIndex++] = meisaiDispNo;
                        }
                    }
                }

                // The added note row count goes into the separate note level slot, not into the
                // path levels.
                this.kanriKaisoNo[(int)enumKaisoLv.TekiyoKaiso] = tekiyoKaisoAdd; //適用階層番号
            }
            //残りを埋める
            for (int i = setIndex; i < 16; i++)
            {
                // Levels from setIndex up to index 15 are zeroed, so no number deeper than the
                // detail's own path is left. Index 16 is not touched here.
                this.kanriKaisoNo[i] = 0;
            }
        }
    }
}
