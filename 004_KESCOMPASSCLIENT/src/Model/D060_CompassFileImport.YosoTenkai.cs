/*
 * Expands the budget work rows held in the compassWorkDT field into a renumbered level tree:
 * yosoTenkai reads the current rows, replaces the field with a new list and fills it again. The
 * steps run in a fixed order. First the old rows inherit codes from inner-summary parents, have
 * their codes padded and converted. Then level 1 to 4 rows are built from koteikaisoList. Then old
 * rows are moved beneath the level rows named by kamokuHenkanList entries whose TENKAI_FLG is
 * true. compassWorkDT (input and output) and compassWorkInitMeisai must be filled before the call,
 * and the method changes the objects it reads: old rows are renumbered in place and KOTEI_KAISO_NM
 * of koteikaisoList entries may be overwritten. Finally the rows are sorted by level and path and
 * numbered with UID and Gyo_No.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Data;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.Model {
    /// <summary>
    /// COMPASS連携ファイル取込 ModelClass
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter {
        /// <summary>
        /// 予算を展開する
        /// </summary>
        /// <returns>true:正常終了/false:異常</returns>
        private bool yosoTenkai(IEnumerable<UdtMstYosanKamokuHenkan> kamokuHenkanList,
            IEnumerable<UdtMstYosanKoteiKaiso> koteikaisoList, IEnumerable<UdtMstYosanKomoku> yosanKomokuList) {

            //連携マスタ作成
            var list = new List<DObjCompassFileWorkDT>();

            //保存用予算workを取得
            var yosoList = compassWorkDT;

            //処理用予算workを初期化
            compassWorkDT = new List<DObjCompassFileWorkDT>();

            //内訳集計を生成
            var koteikaisoParent = yosoList.Where(x => x.DATASHUBETSU == "S" && x.SHITAKAISO_DATASHUBETSU == "M");
            // Each S row whose SHITAKAISO_DATASHUBETSU is M acts as a parent here; every other row
            // under the same level path inherits its SHUMOKU_CD and KAMOKU_CD, so the later
            // code-pair queries treat those rows as the parent's.
            foreach (var item in koteikaisoParent) {
                // Selects rows with a different code pair whose KAISO_NO1 equals the parent's and
                // whose KAISO_NO2 to KAISO_NO16 match only up to the parent's SOU_NO; deeper
                // levels are not compared. For a parent with SOU_NO 2 and path (3, 1), a row with
                // path (3, 1, 5) qualifies and one with (3, 2, 5) does not. The parent itself is
                // excluded by the differing-pair test.
                var detail = yosoList.Where(x => (x.SHUMOKU_CD != item.SHUMOKU_CD || x.KAMOKU_CD != item.KAMOKU_CD)
                                                && x.KAISO_NO1 == item.KAISO_NO1
                                                && (item.SOU_NO < 2 || item.SOU_NO >= 2 && x.KAISO_NO2 == item.KAISO_NO2)
                                                && (item.SOU_NO < 3 || item.SOU_NO >= 3 && x.KAISO_NO3 == item.KAISO_NO3)
                                                && (item.SOU_NO < 4 || item.SOU_NO >= 4 && x.KAISO_NO4 == item.KAISO_NO4)
                                                && (item.SOU_NO < 5 || item.SOU_NO >= 5 && x.KAISO_NO5 == item.KAISO_NO5)
                                                && (item.SOU_NO < 6 || item.SOU_NO >= 6 && x.KAISO_NO6 == item.KAISO_NO6)
                                                && (item.SOU_NO < 7 || item.SOU_NO >= 7 && x.KAISO_NO7 == item.KAISO_NO7)
                                                && (item.SOU_NO < 8 || item.SOU_NO >= 8 && x.KAISO_NO8 == item.KAISO_NO8)
                                                && (item.SOU_NO < 9 || item.SOU_NO >= 9 && x.KAISO_NO9 == item.KAISO_NO9)
                                                && (item.SOU_NO < 10 || item.SOU_NO >= 10 && x.KAISO_NO10 == item.KAISO_NO10)
                                                && (item.SOU_NO < 11 || item.SOU_NO >= 11 && x.KAISO_NO11 == item.KAISO_NO11)
                                                && (item.SOU_NO < 12 || item.SOU_NO >= 12 && x.KAISO_NO12 == item.KAISO_NO12)
                                                && (item.SOU_NO < 13 || item.SOU_NO >= 13 && x.KAISO_NO13 == item.KAISO_NO13)
                                                && (item.SOU_NO < 14 || item.SOU_NO >= 14 && x.KAISO_NO14 == item.KAISO_NO14)
                                                && (item.SOU_NO < 15 || item.SOU_NO >= 15 && x.KAISO_NO15 == item.KAISO_NO15)
                                                && (item.SOU_NO < 16 || item.SOU_NO >= 16 && x.KAISO_NO16 == item.KAISO_NO16)
                                                );
                // ToList fixes the matches before the codes are overwritten. Because rows are
                // changed in place, a later parent's query sees codes already rewritten by an
                // earlier parent, so the order of rows in yosoList can affect the result.
                foreach (var targetDetail in detail.ToList()) {
                    targetDetail.SHUMOKU_CD = item.SHUMOKU_CD;
                    targetDetail.KAMOKU_CD = item.KAMOKU_CD;
                }
            }
            //科目コード合わせを行う
            foreach (var item in yosoList.Where(x => !string.IsNullOrWhiteSpace(x.KAMOKU_CD) && x.KAMOKU_CD.Length == 3)) {
                // Pads three-character KAMOKU_CD values with a leading zero, so "123" becomes
                // "0123"; blank codes and codes of other lengths are left alone. This runs after
                // the inheritance step, which therefore compares unpadded codes, and before the
                // conversion step, which therefore matches padded codes.
                item.KAMOKU_CD = "0" + item.KAMOKU_CD;
            }

            //基準科目変換処理
            foreach (var item in yosoList.Where(x => x.DATASHUBETSU != "S")) {
                // Only non-S rows are checked: a row whose SHUMOKU_CD and KAMOKU_CD pair has no
                // entry with the same CP_SHUMOKU_CD and CP_KAMOKU_CD in kamokuHenkanList is
                // reassigned below.
                if (!kamokuHenkanList.Any(x => x.CP_SHUMOKU_CD == item.SHUMOKU_CD
                                            && x.CP_KAMOKU_CD == item.KAMOKU_CD)) {
                    // Every unmatched row gets the same fixed pair, so all such rows are grouped
                    // together by the later code-pair queries.
                    item.SHUMOKU_CD = "20";
                    item.KAMOKU_CD = "9999";
                }
            }

            //累積以外の登録情報を取得
            foreach (var existItem in compassWorkInitMeisai.Where(x => x.DATASHUBETSU != "S")) {
                // list starts with the non-S rows of compassWorkInitMeisai; the level 3 and 4
                // blocks and the linking section search it for earlier data, and its rows reach
                // compassWorkDT only as copies made in the linking section.
                list.Add(existItem);
            }

            #region ********** 1階層目区分作成 **********

            // Level 1 masters are those with YOSAN_KAISO_2 and YOSAN_KAISO_3 both 0, taken in
            // YOSAN_KAISO_1 order; each yields one SOU_NO 1 row.
            foreach (var item in koteikaisoList.Where(x => x.YOSAN_KAISO_2 == 0 && x.YOSAN_KAISO_3 == 0).OrderBy(x => x.YOSAN_KAISO_1)) {

                //科目名称を取得する
                if (!string.IsNullOrWhiteSpace(item.YOSAN_CD) && item.YOSAN_CD != "0000") {

                    // When YOSAN_CD is set and not "0000", the first yosanKomokuList entry with
                    // that code supplies the name. The name is written into the master entry
                    // itself, so the caller's koteikaisoList object changes too; no match keeps
                    // the existing name.
                    var yosanKomoku = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();
                    if (yosanKomoku != null) {
                        item.KOTEI_KAISO_NM = yosanKomoku.KOMOKU_NM;
                    }
                }

                var hourei = new DObjCompassFileWorkDT();
                // initSet runs before any field is set, so the assignments below take precedence
                // over any value it sets.
                initSet(hourei);
                hourei.SOU_NO = 1;
                hourei.KAISO_NO1 = item.YOSAN_KAISO_1;
                hourei.KAISO_NO2 = 0;
                hourei.KAISO_NO3 = 0;
                hourei.KAISO_NO4 = 0;
                // OUTPUTNO holds the row's own number within its level, here YOSAN_KAISO_1, not
                // the full path.
                hourei.OUTPUTNO = item.YOSAN_KAISO_1;
                //同じ工種の科目をカウント
                var kamokuDupulationCount = koteikaisoList.Where(x => x.YOSAN_KAISO_1 == item.YOSAN_KAISO_1).Count();
                // The count includes the master itself, so more than one means other masters share
                // YOSAN_KAISO_1 and sit below it; then SHITAKAISO_KBN is 2, the level of those
                // children, and the child kind is S, while a lone master gets 0. Example: masters
                // (1,0,0), (1,2,0) and (1,2,3) give a count of 3 and KBN 2.
                if (kamokuDupulationCount > 1) {
                    hourei.SHITAKAISO_KBN = 2;
                    hourei.SHITAKAISO_DATASHUBETSU = "S";
                } else {
                    hourei.SHITAKAISO_KBN = 0;
                }

                // Name, code pair and Yosan_Cd come from the master, so the linking section can
                // later find this row by CP_SHUMOKU_CD and CP_KAMOKU_CD.
                hourei.SHUKEI_BUI_NM = item.KOTEI_KAISO_NM;
                hourei.SHUMOKU_CD = item.SHUMOKU_CD;
                hourei.KAMOKU_CD = item.KAMOKU_CD;

                hourei.Yosan_Cd = item.YOSAN_CD;

                compassWorkDT.Add(hourei);
            }



            #endregion

            #region ******** 2階層目区分作成 ********

            // Level 2 masters have YOSAN_KAISO_2 nonzero and YOSAN_KAISO_3 zero, sorted by the
            // first two levels.
            foreach (var item in koteikaisoList.Where(x => x.YOSAN_KAISO_2 != 0 && x.YOSAN_KAISO_3 == 0).OrderBy(x => x.YOSAN_KAISO_1)
                .ThenBy(x => x.YOSAN_KAISO_2)) {

                //科目名称を取得する（工事科目名称は行動の項目から取得するため）
                if (!string.IsNullOrWhiteSpace(item.YOSAN_CD) && item.YOSAN_CD != "0000") {

                    var yosanKomoku = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();
                    if (yosanKomoku != null) {
                        item.KOTEI_KAISO_NM = yosanKomoku.KOMOKU_NM;
                    }
                }

                var hourei = new DObjCompassFileWorkDT();
                initSet(hourei);
                hourei.SOU_NO = 2;
                hourei.KAISO_NO1 = item.YOSAN_KAISO_1;
                hourei.KAISO_NO2 = item.YOSAN_KAISO_2;
                hourei.KAISO_NO3 = 0;
                hourei.KAISO_NO4 = 0;

                // OUTPUTNO is the level 2 number alone.
                hourei.OUTPUTNO = item.YOSAN_KAISO_2;

                var detail =
                    koteikaisoList.Where

                             (x => x.YOSAN_KAISO_1 == item.YOSAN_KAISO_1 && x.YOSAN_KAISO_2 == item.YOSAN_KAISO_2);

                // Counts masters sharing the first two levels, the master itself included; two or
                // more mark this row as having level 3 children (KBN 3, kind S), otherwise KBN is
                // 0.
                if (detail.Count() > 1) {
                    hourei.SHITAKAISO_KBN = 3;
                    hourei.SHITAKAISO_DATASHUBETSU = "S";


                } else {
                    hourei.SHITAKAISO_KBN = 0;
                }

                hourei.SHUKEI_BUI_NM = item.KOTEI_KAISO_NM;
                hourei.SHUMOKU_CD = item.SHUMOKU_CD;
                hourei.KAMOKU_CD = item.KAMOKU_CD;

                hourei.Yosan_Cd = item.YOSAN_CD;

                compassWorkDT.Add(hourei);
            }



            #endregion

            #region ********* 3階層目区分作成 **********

            // Level 3 masters have YOSAN_KAISO_3 nonzero and YOSAN_KAISO_4 zero. Unlike levels 1
            // and 2, a master may be skipped here and yield no row at all.
            foreach (var item in koteikaisoList.Where(x => x.YOSAN_KAISO_3 != 0 && x.YOSAN_KAISO_4 == 0)
                .OrderBy(x => x.YOSAN_KAISO_1).ThenBy(x => x.YOSAN_KAISO_2).ThenBy(x => x.YOSAN_KAISO_3)) {

                #region ********** 累積集計対応 **********

                // A master with a blank KOTEI_KAISO_NM gets a row only if data exists for its code
                // pair, a conversion entry exists for that pair, and the first such entry has
                // TENKAI_FLG true; otherwise continue skips it.
                if (string.IsNullOrWhiteSpace(item.KOTEI_KAISO_NM)) {
                    // Old non-S rows with the same code pair, at any path.
                    List<DObjCompassFileWorkDT> existshItem = yosoList.Where(x => x.DATASHUBETSU != "S" && x.SHUMOKU_CD == item.SHUMOKU_CD
                        && x.KAMOKU_CD == item.KAMOKU_CD).ToList();

                    // Earlier rows from list with the same code pair and the same first three
                    // levels.
                    List<DObjCompassFileWorkDT> existGokeiItem = list.Where(x => x.SHUMOKU_CD == item.SHUMOKU_CD
                        && x.KAMOKU_CD == item.KAMOKU_CD
                        && x.KAISO_NO1 == item.YOSAN_KAISO_1 && x.KAISO_NO2 == item.YOSAN_KAISO_2
                        && x.KAISO_NO3 == item.YOSAN_KAISO_3).ToList();

                    // Neither source has data, so no level 3 row is created for this master.
                    if (!existshItem.Any() && !existGokeiItem.Any()) {
                        continue;
                    }

                    var ret = kamokuHenkanList.Where(x => x.CP_SHUMOKU_CD == item.SHUMOKU_CD
                                            && x.CP_KAMOKU_CD == item.KAMOKU_CD);

                    // No conversion entry for the pair also skips the master.
                    if (!ret.Any()) {
                        continue;
                    }

                    // Only the first matching entry is consulted, and any TENKAI_FLG value other
                    // than true skips the master.
                    if (ret.First().TENKAI_FLG != true) {
                        continue;
                    }

                    // Here the name is filled from yosanKomokuList by YOSAN_CD without the "0000"
                    // test used elsewhere; no match leaves the name blank.
                    var kamokuMeisai = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();

                    if (kamokuMeisai != null) {
                        item.KOTEI_KAISO_NM = kamokuMeisai.KOMOKU_NM;
                    }
                }
                #endregion

                #region *********** 例外 **********
                else if (!string.IsNullOrWhiteSpace(item.YOSAN_CD) && item.YOSAN_CD != "0000") {
                    // A master that already has a name is renamed from yosanKomokuList only when
                    // YOSAN_CD is set and not "0000".
                    var kamokuMeisai2 = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();

                    if (kamokuMeisai2 != null) {
                        item.KOTEI_KAISO_NM = kamokuMeisai2.KOMOKU_NM;
                    }
                }

                #endregion
                var hourei = new DObjCompassFileWorkDT();
                initSet(hourei);
                hourei.SOU_NO = 3;
                hourei.KAISO_NO1 = item.YOSAN_KAISO_1;
                hourei.KAISO_NO2 = item.YOSAN_KAISO_2;
                hourei.KAISO_NO3 = item.YOSAN_KAISO_3;
                hourei.KAISO_NO4 = 0;
                // OUTPUTNO is YOSAN_KAISO_3, the number within the level.
                hourei.OUTPUTNO = item.YOSAN_KAISO_3;

                //同じ工種の科目をカウント
                var kamokuDupulationCount = koteikaisoList.Where(x => x.YOSAN_KAISO_1 == item.YOSAN_KAISO_1
                && x.YOSAN_KAISO_2 == item.YOSAN_KAISO_2
                && x.YOSAN_KAISO_3 == item.YOSAN_KAISO_3).Count();

                // Two or more masters sharing the first three levels mark the row as having level
                // 4 children (KBN 4, kind S); the count includes the master itself.
                if (kamokuDupulationCount > 1) {
                    hourei.SHITAKAISO_KBN = 4;
                    hourei.SHITAKAISO_DATASHUBETSU = "S";
                } else {
                    hourei.SHITAKAISO_KBN = 0;
                }
                hourei.SHUKEI_BUI_NM = item.KOTEI_KAISO_NM;
                hourei.SHUMOKU_CD = item.SHUMOKU_CD;
                hourei.KAMOKU_CD = item.KAMOKU_CD;

                hourei.Yosan_Cd = item.YOSAN_CD;

                compassWorkDT.Add(hourei);
            }
            #endregion

            #region ******** 4階層目区分作成 ********

            // Level 4 masters are those with YOSAN_KAISO_4 nonzero; they pass through the same
            // blank-name checks as level 3.
            foreach (var item in koteikaisoList.Where(x => x.YOSAN_KAISO_4 != 0)
                .OrderBy(x => x.YOSAN_KAISO_1).ThenBy(x => x.YOSAN_KAISO_2).ThenBy(x => x.YOSAN_KAISO_3)
                .ThenBy(x => x.YOSAN_KAISO_4)) {

                #region ********** 累積集計対応 **********

                // Same conditions as level 3, except that list must also match on KAISO_NO4: data
                // for the code pair, a conversion entry, and TENKAI_FLG true on its first entry,
                // or the master is skipped.
                if (string.IsNullOrWhiteSpace(item.KOTEI_KAISO_NM)) {
                    List<DObjCompassFileWorkDT> existshItem = yosoList.Where(x => x.DATASHUBETSU != "S" && x.SHUMOKU_CD == item.SHUMOKU_CD
                        && x.KAMOKU_CD == item.KAMOKU_CD).ToList();

                    List<DObjCompassFileWorkDT> existGokeiItem = list.Where(x => x.SHUMOKU_CD == item.SHUMOKU_CD
                        && x.KAMOKU_CD == item.KAMOKU_CD
                        && x.KAISO_NO1 == item.YOSAN_KAISO_1 && x.KAISO_NO2 == item.YOSAN_KAISO_2
                        && x.KAISO_NO3 == item.YOSAN_KAISO_3 && x.KAISO_NO4 == item.YOSAN_KAISO_4).ToList();

                    if (!existshItem.Any() && !existGokeiItem.Any()) {
                        continue;
                    }

                    var ret = kamokuHenkanList.Where(x => x.CP_SHUMOKU_CD == item.SHUMOKU_CD
                                            && x.CP_KAMOKU_CD == item.KAMOKU_CD);

                    if (!ret.Any()) {
                        continue;
                    }

                    if (ret.First().TENKAI_FLG != true) {
                        continue;
                    }

                    var kamokuMeisai = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();

                    if (kamokuMeisai != null) {
                        item.KOTEI_KAISO_NM = kamokuMeisai.KOMOKU_NM;
                    }

                }
                #endregion
                else if (!string.IsNullOrWhiteSpace(item.YOSAN_CD) && item.YOSAN_CD != "0000") {
                    var kamokuMeisai2 = yosanKomokuList.Where(x => x.YOSAN_CD == item.YOSAN_CD).FirstOrDefault();

                    if (kamokuMeisai2 != null) {
                        item.KOTEI_KAISO_NM = kamokuMeisai2.KOMOKU_NM;
                    }
                }

                var hourei = new DObjCompassFileWorkDT();
                initSet(hourei);
                hourei.SOU_NO = 4;
                hourei.KAISO_NO1 = item.YOSAN_KAISO_1;
                hourei.KAISO_NO2 = item.YOSAN_KAISO_2;
                hourei.KAISO_NO3 = item.YOSAN_KAISO_3;
                hourei.KAISO_NO4 = item.YOSAN_KAISO_4;
                hourei.OUTPUTNO = item.YOSAN_KAISO_4;
                // These rows are not flagged as having children here; the linking section may
                // still set SHITAKAISO_KBN on them later.
                hourei.SHITAKAISO_KBN = 0;
                hourei.SHUKEI_BUI_NM = item.KOTEI_KAISO_NM;
                hourei.SHUMOKU_CD = item.SHUMOKU_CD;
                hourei.KAMOKU_CD = item.KAMOKU_CD;

                hourei.Yosan_Cd = item.YOSAN_CD;

                compassWorkDT.Add(hourei);
            }
            #endregion

            #region 階層区分繋がり作成
            //基準ファイル情報を取得
            foreach (var item in kamokuHenkanList.Where(x => x.TENKAI_FLG == true).OrderBy(x => x.YOSAN_KAISO_1)
                .ThenBy(x => x.YOSAN_KAISO_2).ThenBy(x => x.YOSAN_KAISO_3)) {

                //目的の親要素情報取得

                var targetOyaKaiso = compassWorkDT.Where(x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD
                && x.KAMOKU_CD == item.CP_KAMOKU_CD
                && x.KAISO_NO1 == item.YOSAN_KAISO_1
                && (x.KAISO_NO2 == item.YOSAN_KAISO_2 || x.KAISO_NO2 == 0)
                && (x.KAISO_NO3 == item.YOSAN_KAISO_3 || x.KAISO_NO3 == 0)).FirstOrDefault();

                // For each kamokuHenkanList entry with TENKAI_FLG true, in level order, the parent
                // is the first compassWorkDT row with the entry's CP_ code pair and KAISO_NO1,
                // whose KAISO_NO2 and KAISO_NO3 equal the entry's or are 0. Rows were added level
                // by level, so a shallower row is found first, and rows added by earlier entries
                // are searched too. No parent means the entry is skipped.
                if (targetOyaKaiso == null) {
                    continue;
                }

                //孫要素があるかどうか
                var targetMagoKaisoList = compassWorkDT.Where(x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD &&
                x.KAMOKU_CD == item.CP_KAMOKU_CD &&
                x.KAISO_NO1 == item.YOSAN_KAISO_1 &&
                (x.KAISO_NO2 == item.YOSAN_KAISO_2 || x.KAISO_NO2 == 0) &&
                (x.KAISO_NO3 == item.YOSAN_KAISO_3 || x.KAISO_NO3 == 0) &&
                (x.KAISO_NO4 == item.YOSAN_KAISO_4 || x.KAISO_NO4 == 0)).ToList();

                //孫要素が存在する場合
                if (targetMagoKaisoList.Any()) {

                    //科目工事にコピーした場合、親の科目工事要素に孫要素の科目工事要素もセットする
                    bool oneKaisoFlg = false;
                    var list2 = targetMagoKaisoList
                           .Join(koteikaisoList,
                           t => new {
                               KAISO_NO1 = t.KAISO_NO1,
                               KAISO_NO2 = t.KAISO_NO2,
                               KAISO_NO3 = t.KAISO_NO3,
                               KAISO_NO4 = t.KAISO_NO4
                           },
                           k => new {
                               KAISO_NO1 = k.YOSAN_KAISO_1,
                               KAISO_NO2 = k.YOSAN_KAISO_2,
                               KAISO_NO3 = k.YOSAN_KAISO_3,
                               KAISO_NO4 = k.YOSAN_KAISO_4
                           },
                           (t, k) => new { t = t, k = k }
                           ).Where(a => a.k.MEISAI_TENKAI_FLG == true)
                           .Select(f => new {
                               target = f.t,
                               kaiso = f.k
                           }).ToList();

                    if (list2.Count() == 0) {
                        oneKaisoFlg = true;
                    }
                    // The candidates are targetMagoKaisoList: parent-matching rows whose KAISO_NO4
                    // also equals the entry's or is 0. Each is paired with every koteikaisoList
                    // master having the same four level numbers, in level order; a candidate with
                    // no such master drops out, and one matching two masters appears twice.
                    list2 = targetMagoKaisoList
                           .Join(koteikaisoList,
                           t => new {
                               KAISO_NO1 = t.KAISO_NO1,
                               KAISO_NO2 = t.KAISO_NO2,
                               KAISO_NO3 = t.KAISO_NO3,
                               KAISO_NO4 = t.KAISO_NO4
                           },
                           k => new {
                               KAISO_NO1 = k.YOSAN_KAISO_1,
                               KAISO_NO2 = k.YOSAN_KAISO_2,
                               KAISO_NO3 = k.YOSAN_KAISO_3,
                               KAISO_NO4 = k.YOSAN_KAISO_4
                           },
                           (t, k) => new { target = t, kaiso = k }
                           ).OrderBy(x => x.kaiso.YOSAN_KAISO_1)
                           .ThenBy(x => x.kaiso.YOSAN_KAISO_2)
                           .ThenBy(x => x.kaiso.YOSAN_KAISO_3)
                           .ThenBy(x => x.kaiso.YOSAN_KAISO_4).ToList();

                    //孫要素ループ
                    var count = 1;
                    // Each pair is handled on its own, with both counters restarting at 1 for
                    // every target.
                    foreach (var item2 in list2) {
                        // magoKaisoNo numbers the rows moved under this target.
                        int magoKaisoNo = 1;
                        // noData numbers the B rows placed under each moved row and is reset after
                        // each one.
                        int noData = 1;

                        //前回データの親要素の孫要素工事科目が自動登録データの子要素に登録されているかどうか
                        var exKaisoNo = list.Where(x => x.DATASHUBETSU == "B")
                            .Where(x => x.SHUMOKU_CD == item2.target.SHUMOKU_CD
                           && x.KAMOKU_CD == item2.target.KAMOKU_CD
                           && x.KAISO_NO1 == item2.target.KAISO_NO1
                           && x.KAISO_NO2 == item2.target.KAISO_NO2
                           && x.KAISO_NO3 == item2.target.KAISO_NO3
                           && x.KAISO_NO4 == item2.target.KAISO_NO4
                           && x.KAISO_NO5 == item2.target.KAISO_NO5
                           && x.KAISO_NO6 == item2.target.KAISO_NO6
                           && x.KAISO_NO7 == item2.target.KAISO_NO7
                           && x.KAISO_NO8 == item2.target.KAISO_NO8
                           && x.KAISO_NO9 == item2.target.KAISO_NO9
                           && x.KAISO_NO10 == item2.target.KAISO_NO10
                           && x.KAISO_NO11 == item2.target.KAISO_NO11
                           && x.KAISO_NO12 == item2.target.KAISO_NO12
                           && x.KAISO_NO13 == item2.target.KAISO_NO13
                           && x.KAISO_NO14 == item2.target.KAISO_NO14
                           && x.KAISO_NO15 == item2.target.KAISO_NO15
                           && x.KAISO_NO16 == item2.target.KAISO_NO16)
                           .OrderBy(x => x.SOU_NO).ThenBy(x => x.Gyo_No).ToList();
                        //未展開の現場管理データを取得する
                        var exKaisoNoMiTenkai = yosoList.Where(x => x.SHUMOKU_CD == item2.target.SHUMOKU_CD
                           && x.KAMOKU_CD == item2.target.KAMOKU_CD
                           && x.KAISO_NO1 == item2.target.KAISO_NO1
                           && x.KAISO_NO2 == item2.target.KAISO_NO2
                           && x.KAISO_NO3 == item2.target.KAISO_NO3
                           && x.KAISO_NO4 == item2.target.KAISO_NO4
                           && x.KAISO_NO5 == item2.target.KAISO_NO5
                           && x.KAISO_NO6 == item2.target.KAISO_NO6
                           && x.KAISO_NO7 == item2.target.KAISO_NO7
                           && x.KAISO_NO8 == item2.target.KAISO_NO8
                           && x.KAISO_NO9 == item2.target.KAISO_NO9
                           && x.KAISO_NO10 == item2.target.KAISO_NO10
                           && x.KAISO_NO11 == item2.target.KAISO_NO11
                           && x.KAISO_NO12 == item2.target.KAISO_NO12
                           && x.KAISO_NO13 == item2.target.KAISO_NO13
                           && x.KAISO_NO14 == item2.target.KAISO_NO14
                           && x.KAISO_NO15 == item2.target.KAISO_NO15
                           && x.KAISO_NO16 == item2.target.KAISO_NO16)
                           .OrderBy(x => x.SOU_NO).ThenBy(x => x.Gyo_No).ToList();

                        //どれかにデータがあるかを判定する
                        if (exKaisoNo.Any() || exKaisoNoMiTenkai.Any()) {
                            // Earlier B rows in list, or old rows in yosoList, on exactly the
                            // target's code pair and full 16-level path make the target a parent,
                            // with children one level down and kind M. A target matched only by B
                            // rows in list is still marked even though no row is moved under it.
                            item2.target.SHITAKAISO_KBN = item2.target.SOU_NO + 1;
                            item2.target.SHITAKAISO_DATASHUBETSU = "M";
                            item2.target.Shubetsu_Kbn = 0;

                            // exKaisoNo holds only B rows, so after the B filter every row moved
                            // here comes from exKaisoNoMiTenkai; B rows are attached below each
                            // moved row instead.
                            foreach (var item3 in exKaisoNo.Union(exKaisoNoMiTenkai).Where(x => x.DATASHUBETSU != "B")) {
                                //自動登録データを取得
                                var jidoTorokuList = exKaisoNoMiTenkai.Where(x => x.DATASHUBETSU == "B"
                                    && x.SHUMOKU_CD == item3.SHUMOKU_CD
                                    && x.KAMOKU_CD == item3.KAMOKU_CD).ToList();

                                // The moved row takes the level below the target and the target's
                                // path, with only the number at its own level drawn from
                                // magoKaisoNo. Example: a target with SOU_NO 3 and path (2,1,4)
                                // has KBN 4, so the first two moved rows become SOU_NO 4 with
                                // paths (2,1,4,1) and (2,1,4,2).
                                item3.SOU_NO = item2.target.SHITAKAISO_KBN;
                                item3.KAISO_NO1 = item2.target.KAISO_NO1;
                                // When SOU_NO is between 2 and 16 exactly one of these conditions
                                // holds, so magoKaisoNo rises once per moved row; every other
                                // level is copied from the target.
                                item3.KAISO_NO2 = item3.SOU_NO == 2 ? magoKaisoNo++ : item2.target.KAISO_NO2;
                                item3.KAISO_NO3 = item3.SOU_NO == 3 ? magoKaisoNo++ : item2.target.KAISO_NO3;
                                item3.KAISO_NO4 = item3.SOU_NO == 4 ? magoKaisoNo++ : item2.target.KAISO_NO4;
                                item3.KAISO_NO5 = item3.SOU_NO == 5 ? magoKaisoNo++ : item2.target.KAISO_NO5;
                                item3.KAISO_NO6 = item3.SOU_NO == 6 ? magoKaisoNo++ : item2.target.KAISO_NO6;
                                item3.KAISO_NO7 = item3.SOU_NO == 7 ? magoKaisoNo++ : item2.target.KAISO_NO7;
                                item3.KAISO_NO8 = item3.SOU_NO == 8 ? magoKaisoNo++ : item2.target.KAISO_NO8;
                                item3.KAISO_NO9 = item3.SOU_NO == 9 ? magoKaisoNo++ : item2.target.KAISO_NO9;
                                item3.KAISO_NO10 = item3.SOU_NO == 10 ? magoKaisoNo++ : item2.target.KAISO_NO10;
                                item3.KAISO_NO11 = item3.SOU_NO == 11 ? magoKaisoNo++ : item2.target.KAISO_NO11;
                                item3.KAISO_NO12 = item3.SOU_NO == 12 ? magoKaisoNo++ : item2.target.KAISO_NO12;
                                item3.KAISO_NO13 = item3.SOU_NO == 13 ? magoKaisoNo++ : item2.target.KAISO_NO13;
                                item3.KAISO_NO14 = item3.SOU_NO == 14 ? magoKaisoNo++ : item2.target.KAISO_NO14;
                                item3.KAISO_NO15 = item3.SOU_NO == 15 ? magoKaisoNo++ : item2.target.KAISO_NO15;
                                item3.KAISO_NO16 = item3.SOU_NO == 16 ? magoKaisoNo++ : item2.target.KAISO_NO16;
                                // OUTPUTNO is the number just assigned, since magoKaisoNo has
                                // already been incremented.
                                item3.OUTPUTNO = magoKaisoNo - 1;
                                // A moved row that had children keeps pointing one level below its
                                // new level; a KBN of 0 stays 0.
                                if (item3.SHITAKAISO_KBN != 0) {
                                    item3.SHITAKAISO_KBN = item3.SOU_NO + 1;
                                }

                                // jidoTorokuList is every B row of exKaisoNoMiTenkai, because
                                // those rows already share item3's code pair. It is rebuilt for
                                // each moved row, so the same B rows are renumbered and added
                                // again under every moved row of this target.
                                foreach (var item4 in jidoTorokuList) {
                                    // B rows sit at the moved row's SHITAKAISO_KBN level; when
                                    // that is 0, no level matches, every KAISO_NO is copied from
                                    // item3 and OUTPUTNO becomes 0.
                                    item4.SOU_NO = item3.SHITAKAISO_KBN;
                                    item4.KAISO_NO1 = item3.KAISO_NO1;
                                    item4.KAISO_NO2 = item4.SOU_NO == 2 ? noData++ : item3.KAISO_NO2;
                                    item4.KAISO_NO3 = item4.SOU_NO == 3 ? noData++ : item3.KAISO_NO3;
                                    item4.KAISO_NO4 = item4.SOU_NO == 4 ? noData++ : item3.KAISO_NO4;
                                    item4.KAISO_NO5 = item4.SOU_NO == 5 ? noData++ : item3.KAISO_NO5;
                                    item4.KAISO_NO6 = item4.SOU_NO == 6 ? noData++ : item3.KAISO_NO6;
                                    item4.KAISO_NO7 = item4.SOU_NO == 7 ? noData++ : item3.KAISO_NO7;
                                    item4.KAISO_NO8 = item4.SOU_NO == 8 ? noData++ : item3.KAISO_NO8;
                                    item4.KAISO_NO9 = item4.SOU_NO == 9 ? noData++ : item3.KAISO_NO9;
                                    item4.KAISO_NO10 = item4.SOU_NO == 10 ? noData++ : item3.KAISO_NO10;
                                    item4.KAISO_NO11 = item4.SOU_NO == 11 ? noData++ : item3.KAISO_NO11;
                                    item4.KAISO_NO12 = item4.SOU_NO == 12 ? noData++ : item3.KAISO_NO12;
                                    item4.KAISO_NO13 = item4.SOU_NO == 13 ? noData++ : item3.KAISO_NO13;
                                    item4.KAISO_NO14 = item4.SOU_NO == 14 ? noData++ : item3.KAISO_NO14;
                                    item4.KAISO_NO15 = item4.SOU_NO == 15 ? noData++ : item3.KAISO_NO15;
                                    item4.KAISO_NO16 = item4.SOU_NO == 16 ? noData++ : item3.KAISO_NO16;
                                    item4.OUTPUTNO = noData - 1;
                                    // The row is changed in place and the result of
                                    // CommonUtility.DeepCopy on its current state is added; the
                                    // source stays in yosoList and may be renumbered again for the
                                    // next moved row or target.
                                    compassWorkDT.Add(CommonUtility.DeepCopy(item4));
                                }

                                // Restarts B numbering so each moved row's B children are numbered
                                // from 1.
                                noData = 1;
                                // The moved row is added after its B children; the final sort puts
                                // parent and children in level order.
                                compassWorkDT.Add(CommonUtility.DeepCopy(item3));
                            }
                        }
                        count++;
                    }
                }

                else {
                    //前回データの存在チェック
                    var exKaisoNo = list.Where(
                         x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD
                        && x.KAMOKU_CD == item.CP_KAMOKU_CD
                        && x.KAISO_NO1 == item.YOSAN_KAISO_1
                        && (x.KAISO_NO2 == item.YOSAN_KAISO_2 || item.YOSAN_KAISO_2 == 0)
                        && (x.KAISO_NO3 == item.YOSAN_KAISO_3 || item.YOSAN_KAISO_3 == 0)
                        ).OrderBy(x => x.SOU_NO).ThenBy(x => x.Gyo_No).ToList();
                    // With no candidate rows, data is gathered straight from the entry: rows of
                    // list (any DATASHUBETSU) and of yosoList with the entry's code pair and
                    // KAISO_NO1, matching KAISO_NO2 and KAISO_NO3 unless the entry's own value
                    // there is 0, which accepts any value. This is the reverse of the parent
                    // search, where a 0 on the row side matched.
                    var exKaisoNoMiTenkai = yosoList.Where(x => x.SHUMOKU_CD == item.CP_SHUMOKU_CD
                        && x.KAMOKU_CD == item.CP_KAMOKU_CD
                        && x.KAISO_NO1 == item.YOSAN_KAISO_1
                        && (x.KAISO_NO2 == item.YOSAN_KAISO_2 || item.YOSAN_KAISO_2 == 0)
                        && (x.KAISO_NO3 == item.YOSAN_KAISO_3 || item.YOSAN_KAISO_3 == 0)
                        ).OrderBy(x => x.SOU_NO).ThenBy(x => x.Gyo_No).ToList();

                    // Either source having data makes targetOyaKaiso a parent, with children one
                    // level below it and kind M.
                    if (exKaisoNo.Any() || exKaisoNoMiTenkai.Any()) {
                        targetOyaKaiso.SHITAKAISO_KBN = targetOyaKaiso.SOU_NO + 1;
                        targetOyaKaiso.SHITAKAISO_DATASHUBETSU = "M";
                        targetOyaKaiso.Shubetsu_Kbn = 0;

                        // kaisoNo is declared once for this parent, so moved rows are numbered 1,
                        // 2, 3 in the order of the union.
                        int kaisoNo = 1;
                        int noData = 1;

                        // Here exKaisoNo is not limited to B rows, so non-B rows from both list
                        // and yosoList are moved; B rows come only from yosoList.
                        foreach (var item2 in exKaisoNo.Union(exKaisoNoMiTenkai).Where(x => x.DATASHUBETSU != "B")) {
                            //自動登録データを取得
                            var jidoTorokuList = exKaisoNoMiTenkai.Where(x => x.DATASHUBETSU == "B"
                                && x.SHUMOKU_CD == item2.SHUMOKU_CD
                                && x.KAMOKU_CD == item2.KAMOKU_CD).ToList();

                            // Same renumbering rule as the candidate branch: level below the
                            // parent, parent's path, counter at the new level only. Example: a
                            // parent with SOU_NO 1 and KAISO_NO1 5 places its moved rows at SOU_NO
                            // 2 with paths (5,1) and (5,2).
                            item2.SOU_NO = targetOyaKaiso.SHITAKAISO_KBN;
                            item2.KAISO_NO1 = targetOyaKaiso.KAISO_NO1;
                            item2.KAISO_NO2 = item2.SOU_NO == 2 ? kaisoNo++ : targetOyaKaiso.KAISO_NO2;
                            item2.KAISO_NO3 = item2.SOU_NO == 3 ? kaisoNo++ : targetOyaKaiso.KAISO_NO3;
                            item2.KAISO_NO4 = item2.SOU_NO == 4 ? kaisoNo++ : targetOyaKaiso.KAISO_NO4;
                            item2.KAISO_NO5 = item2.SOU_NO == 5 ? kaisoNo++ : targetOyaKaiso.KAISO_NO5;
                            item2.KAISO_NO6 = item2.SOU_NO == 6 ? kaisoNo++ : targetOyaKaiso.KAISO_NO6;
                            item2.KAISO_NO7 = item2.SOU_NO == 7 ? kaisoNo++ : targetOyaKaiso.KAISO_NO7;
                            item2.KAISO_NO8 = item2.SOU_NO == 8 ? kaisoNo++ : targetOyaKaiso.KAISO_NO8;
                            item2.KAISO_NO9 = item2.SOU_NO == 9 ? kaisoNo++ : targetOyaKaiso.KAISO_NO9;
                            item2.KAISO_NO10 = item2.SOU_NO == 10 ? kaisoNo++ : targetOyaKaiso.KAISO_NO10;
                            item2.KAISO_NO11 = item2.SOU_NO == 11 ? kaisoNo++ : targetOyaKaiso.KAISO_NO11;
                            item2.KAISO_NO12 = item2.SOU_NO == 12 ? kaisoNo++ : targetOyaKaiso.KAISO_NO12;
                            item2.KAISO_NO13 = item2.SOU_NO == 13 ? kaisoNo++ : targetOyaKaiso.KAISO_NO13;
                            item2.KAISO_NO14 = item2.SOU_NO == 14 ? kaisoNo++ : targetOyaKaiso.KAISO_NO14;
                            item2.KAISO_NO15 = item2.SOU_NO == 15 ? kaisoNo++ : targetOyaKaiso.KAISO_NO15;
                            item2.KAISO_NO16 = item2.SOU_NO == 16 ? kaisoNo++ : targetOyaKaiso.KAISO_NO16;
                            item2.OUTPUTNO = kaisoNo - 1;
                            if (item2.SHITAKAISO_KBN != 0) {
                                item2.SHITAKAISO_KBN = item2.SOU_NO + 1;
                            }

                            // B rows with the moved row's code pair go under it at its
                            // SHITAKAISO_KBN level, numbered by noData, and are processed again
                            // for each moved row.
                            foreach (var item3 in jidoTorokuList) {
                                item3.SOU_NO = item2.SHITAKAISO_KBN;
                                item3.KAISO_NO1 = item2.KAISO_NO1;
                                item3.KAISO_NO2 = item3.SOU_NO == 2 ? noData++ : item2.KAISO_NO2;
                                item3.KAISO_NO3 = item3.SOU_NO == 3 ? noData++ : item2.KAISO_NO3;
                                item3.KAISO_NO4 = item3.SOU_NO == 4 ? noData++ : item2.KAISO_NO4;
                                item3.KAISO_NO5 = item3.SOU_NO == 5 ? noData++ : item2.KAISO_NO5;
                                item3.KAISO_NO6 = item3.SOU_NO == 6 ? noData++ : item2.KAISO_NO6;
                                item3.KAISO_NO7 = item3.SOU_NO == 7 ? noData++ : item2.KAISO_NO7;
                                item3.KAISO_NO8 = item3.SOU_NO == 8 ? noData++ : item2.KAISO_NO8;
                                item3.KAISO_NO9 = item3.SOU_NO == 9 ? noData++ : item2.KAISO_NO9;
                                item3.KAISO_NO10 = item3.SOU_NO == 10 ? noData++ : item2.KAISO_NO10;
                                item3.KAISO_NO11 = item3.SOU_NO == 11 ? noData++ : item2.KAISO_NO11;
                                item3.KAISO_NO12 = item3.SOU_NO == 12 ? noData++ : item2.KAISO_NO12;
                                item3.KAISO_NO13 = item3.SOU_NO == 13 ? noData++ : item2.KAISO_NO13;
                                item3.KAISO_NO14 = item3.SOU_NO == 14 ? noData++ : item2.KAISO_NO14;
                                item3.KAISO_NO15 = item3.SOU_NO == 15 ? noData++ : item2.KAISO_NO15;
                                item3.KAISO_NO16 = item3.SOU_NO == 16 ? noData++ : item2.KAISO_NO16;
                                item3.OUTPUTNO = noData - 1;
                                // As in the other branch, what is added is the DeepCopy result
                                // taken after renumbering, while the source row stays in yosoList.
                                compassWorkDT.Add(CommonUtility.DeepCopy(item3));
                            }

                            // noData restarts so the next moved row's B children are numbered from
                            // 1.
                            noData = 1;
                            compassWorkDT.Add(CommonUtility.DeepCopy(item2));
                        }
                    }
                }
            }

            #endregion

            //処理用予算workを並び替える
            compassWorkDT = compassWorkDT.OrderBy(x => x.SOU_NO)
                .ThenBy(x => x.KAISO_NO1)
                .ThenBy(x => x.KAISO_NO2)
                .ThenBy(x => x.KAISO_NO3)
                .ThenBy(x => x.KAISO_NO4)
                .ThenBy(x => x.KAISO_NO5)
                .ThenBy(x => x.KAISO_NO6)
                .ThenBy(x => x.KAISO_NO7)
                .ThenBy(x => x.KAISO_NO8)
                .ThenBy(x => x.KAISO_NO9)
                .ThenBy(x => x.KAISO_NO10)
                .ThenBy(x => x.KAISO_NO11)
                .ThenBy(x => x.KAISO_NO12)
                .ThenBy(x => x.KAISO_NO13)
                .ThenBy(x => x.KAISO_NO14)
                .ThenBy(x => x.KAISO_NO15)
                .ThenBy(x => x.KAISO_NO16).ToList();

            // compassWorkDT has just been sorted by SOU_NO and then path, so every level 1 row
            // precedes every level 2 row; UID and Gyo_No are assigned from two different orders of
            // the same rows.
            var cnt = 1;

            // UID follows path order alone, giving a depth-first order; OrderBy is stable, so rows
            // with equal paths keep their SOU_NO order. Example: rows (SOU 1, path 1), (SOU 1,
            // path 2) and (SOU 2, path 1-1) get UIDs 1, 3 and 2.
            foreach (var item in compassWorkDT.OrderBy(x => x.KAISO_NO1)
                .ThenBy(x => x.KAISO_NO2)
                .ThenBy(x => x.KAISO_NO3)
                .ThenBy(x => x.KAISO_NO4)
                .ThenBy(x => x.KAISO_NO5)
                .ThenBy(x => x.KAISO_NO6)
                .ThenBy(x => x.KAISO_NO7)
                .ThenBy(x => x.KAISO_NO8)
                .ThenBy(x => x.KAISO_NO9)
                .ThenBy(x => x.KAISO_NO10)
                .ThenBy(x => x.KAISO_NO11)
                .ThenBy(x => x.KAISO_NO12)
                .ThenBy(x => x.KAISO_NO13)
                .ThenBy(x => x.KAISO_NO14)
                .ThenBy(x => x.KAISO_NO15)
                .ThenBy(x => x.KAISO_NO16)) {
                item.UID = cnt++;
            }

            // Gyo_No follows the level-first order of the sort and starts at 2, so the first row
            // gets 2 and the last gets the row count plus 1.
            int orderCnt = 2;

            foreach (var item in compassWorkDT) {
                item.Gyo_No = orderCnt++;
            }


            // No path returns false, so the method yields true whenever it reaches the end.
            return true;

        }
    }
}
