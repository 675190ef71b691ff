/*
 * Builds the breakdown (内訳) rows from the imported work list `seltavikFileWorkM` and checks their
 * amounts. `setDataUchiwake` turns each breakdown row into one detail record per configured
 * unit-price column, plus specification-text (摘要) records, in `torikomiUchiwakeDetail` and
 * `torikomiUchiwakeTekiyo`. `checkKingakuIchiUchiwake` checks, recursively, that each breakdown's
 * unit prices equal the rounded sum of its children. `serializeMeisai` writes the detail rows to a
 * binary file. `UpdateBukenInf` asks the user whether to insert a main-works (本体工事) head row when
 * none exists, and may replace the `defaultKinHasuChoseiCd` rounding code that the amount check
 * uses.
 */
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading.Tasks;
using System.Transactions;
using System.Windows;
using System.Xml.Serialization;
using K_ESCOMPASS_CLIENT_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// ﾈｽﾃｨｰﾑからのﾌｧｲﾙUL
    /// </summary>
    public partial class D100_SeltavikFileImport : ID000_FileImporter
    {
        /// <summary>
        /// 一式の内訳の単価が配下の金額の合計と一致するかを確認
        /// </summary>
        /// <param name="uchiwakeCollection"></param>
        /// <returns>一致する場合true</returns>
        bool checkKingakuIchiUchiwake(IEnumerable<DObjSeltavikFileWorkM> uchiwakeCollection)
        {
            // Stops at the first breakdown that fails and returns false; an empty collection, or
            // one whose rows have no matching children, returns true.
            foreach (DObjSeltavikFileWorkM uchiwake in uchiwakeCollection)
            {
                // Rows of type 3 are checked against child breakdown rows that name them as
                // parent; every other row is checked against its own detail rows (`UchiwakeMeisai
                // == 1`) that share its breakdown number.
                if (uchiwake.ShubetsuKbn == 3)
                {
                    // Only non-attribute rows (`ZokuseiKbn == 0`) count, and specification-text
                    // rows are left out, so continuation lines never add to a sum.
                    var uchiwakeOyaAll = (from item in seltavikFileWorkM where item.UchiwakeMeisai == 0 && item.ZokuseiKbn == 0 && item.OyaUchiwakeNo == uchiwake.UchiwakeNo && !item.TekiyoGyoFlg select item).ToArray();
                    if (!uchiwakeOyaAll.Any())
                    {
                        continue;
                    }
                    // Each child amount is quantity × unit price, rounded with
                    // `defaultKinHasuChoseiCd` before summing, and a missing quantity or price
                    // counts as zero. For example, children 2 × 150 and 1 × 300 give 300 + 300 =
                    // 600, so the parent's `TankaU` must be 600.
                    decimal? kingakuUUnit = uchiwakeOyaAll.Sum(x => hasuKeisan.AdjustNumeric(x.SuryoU.GetValueOrDefault() * x.TankaU.GetValueOrDefault(), defaultKinHasuChoseiCd));
                    decimal? kingakuDUnit = uchiwakeOyaAll.Sum(x => hasuKeisan.AdjustNumeric(x.SuryoD.GetValueOrDefault() * x.TankaD.GetValueOrDefault(), defaultKinHasuChoseiCd));
                    // Both the U and D price columns must match. A mismatch in either one falls
                    // through to `return false`.
                    if (!(kingakuUUnit != uchiwake.TankaU.GetValueOrDefault() || kingakuDUnit != uchiwake.TankaD.GetValueOrDefault()))
                    {
                        // A matching type-3 row only passes if its child breakdowns also pass, so
                        // a whole nested tree is checked down to its detail rows.
                        if (this.checkKingakuIchiUchiwake(uchiwakeOyaAll))
                        {
                            continue;
                        }
                    }
                }
                else
                {
                    var uchiwakeAll = (from item in seltavikFileWorkM where item.UchiwakeMeisai == 1 && item.ZokuseiKbn == 0 && item.UchiwakeNo == uchiwake.UchiwakeNo && !item.TekiyoGyoFlg select item).ToArray();
                    if (!uchiwakeAll.Any())
                    {
                        continue;
                    }
                    // The same rounded quantity × price sum as the type-3 branch, but taken over
                    // detail rows instead of child breakdowns.
                    decimal? kingakuUUnit = uchiwakeAll.Sum(x => hasuKeisan.AdjustNumeric(x.SuryoU.GetValueOrDefault() * x.TankaU.GetValueOrDefault(), defaultKinHasuChoseiCd));
                    decimal? kingakuDUnit = uchiwakeAll.Sum(x => hasuKeisan.AdjustNumeric(x.SuryoD.GetValueOrDefault() * x.TankaD.GetValueOrDefault(), defaultKinHasuChoseiCd));
                    if (!(kingakuUUnit != uchiwake.TankaU.GetValueOrDefault() || kingakuDUnit != uchiwake.TankaD.GetValueOrDefault()))
                    {
                        continue;
                    }
                }
                // Reached when a sum differs, or when a type-3 row's sums match but one of its
                // descendants fails.
                return false;
            }
            return true;
        }

        private void serializeMeisai(WsImportData importData)
        {
            // Writes the detail rows, not the breakdown rows, with `BinaryFormatter` to
            // `Meisai.bin` in the import's data directory.
            BinaryFormatter bf = new BinaryFormatter();

            var meisaiItems = seltavikFileWorkM.Where(item => item.UchiwakeMeisai == 1).ToArray();

            string fileName = Path.Combine(importData.DataDirectory.FullName, "Meisai.bin");
            // `File.OpenWrite` creates the file if it is missing and opens an existing one for
            // writing at its start.
            using (Stream stream = File.OpenWrite(fileName))
            {
                bf.Serialize(stream, meisaiItems);
            }
        }

        /// <summary>
        /// 内訳情報をセット
        /// </summary>
        private void setDataUchiwake()
        {
            // Breakdown number of the last row that owns specification text. Later continuation
            // rows attach their text and notes to this owner.
            long? tekiyoUchiwakeNo = null;
            // Holds zero, one or two price-column codes from `Tanka1` and `Tanka2`. With none, the
            // inner loop never runs and no records are produced.
            IList<int> mototeiKbns = new List<int>();
            if (torikomisaki.Tanka1.HasValue)
            {
                mototeiKbns.Add(torikomisaki.Tanka1.Value);
            }
            if (torikomisaki.Tanka2.HasValue)
            {
                mototeiKbns.Add(torikomisaki.Tanka2.Value);
            }

            // Next display number for specification lines under the current owner. It is reset to
            // 1 at each owning row and advanced only after the last price column, so both columns
            // get the same numbering.
            int dispNo = 1;
            // Only breakdown rows (`UchiwakeMeisai == 0`) are processed. Detail rows are left for
            // other code.
            foreach (var uchiwakeDetail in seltavikFileWorkM.Where(item => item.UchiwakeMeisai == 0).ToArray())
            {
                // The list position, not the setting that supplied the code, picks the column set
                // below. If only `Tanka2` has a value, it sits at index 0 and takes the U columns.
                foreach (var item in mototeiKbns.Select((torikomisaki, index) => new { torikomisaki = torikomisaki, index = index }))
                {
                    int mototeiKbn = item.torikomisaki;
                    // Ordinary rows, and specification-text rows whose `DispNo` is 1, each become
                    // a detail record of their own. Any other specification-text row is folded
                    // into its owner in the else branch further down.
                    if (!uchiwakeDetail.TekiyoGyoFlg || uchiwakeDetail.DispNo == 1)
                    {
                        // Clearing the flag makes the row count as ordinary later, for example in
                        // the `!TekiyoGyoFlg` filters of `checkKingakuIchiUchiwake`.
                        uchiwakeDetail.TekiyoGyoFlg = false;
                        UdtDataTorikomiUchiwakeDetail udtMeisaiRec = new UdtDataTorikomiUchiwakeDetail();
                        udtMeisaiRec.BUKEN_NO = torikomiSetei.BUKEN_NO;
                        udtMeisaiRec.OYA_UCHIWAKE_NO = uchiwakeDetail.OyaUchiwakeNo;
                        udtMeisaiRec.UCHIWAKE_NO = uchiwakeDetail.UchiwakeNo;
                        udtMeisaiRec.DISP_NO = uchiwakeDetail.DispNo;
                        udtMeisaiRec.MOTO_TEI_KBN = mototeiKbn;
                        udtMeisaiRec.UCHIWAKE_ZOKUSEI_KBN = uchiwakeDetail.ZokuseiKbn;
                        udtMeisaiRec.UCHIWAKE_SHUBETSU_KBN = uchiwakeDetail.ShubetsuKbn;
                        udtMeisaiRec.KEI_KBN = uchiwakeDetail.KeiKbn;
                        udtMeisaiRec.PRINT_AUTOKIGO_SKIP_FLG = uchiwakeDetail.KobanNashiFlg;
                        udtMeisaiRec.KIGO_NM = uchiwakeDetail.Koban;
                        if (!string.IsNullOrEmpty(uchiwakeDetail.Bui))
                        {
                            // Embedded CR/LF are removed first, then the half- and full-width
                            // exclamation marks become line breaks. "A!B" is stored as "A\r\nB".
                            var bui = uchiwakeDetail.Bui.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("!", "\r\n").Replace("！", "\r\n");
                            udtMeisaiRec.UCHIWAKE_COMMENT = bui;
                        }
                        if (!string.IsNullOrEmpty(uchiwakeDetail.KomokuNm))
                        {
                            var uchiwakeNm = uchiwakeDetail.KomokuNm.Replace("\r", string.Empty).Replace("\n", string.Empty).Replace("!", "\r\n").Replace("！", "\r\n");
                            // The name passes through `GetMeishoOrBiko` with a limit of 32, as the
                            // remark does on the next lines.
                            udtMeisaiRec.UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(null, uchiwakeNm, 32);
                        }
                        udtMeisaiRec.TANI_NM = uchiwakeDetail.Tani;
                        udtMeisaiRec.UCHIWAKE_BIKO = FileImportUtility.GetMeishoOrBiko(null, uchiwakeDetail.TekiyoDowner, 32);
                        // A null or false setting selects `Other2`, and only an explicit true
                        // selects `Other1`.
                        if (torikomiSetei.COMMENT2_SONOTA1 == true)
                        {
                            udtMeisaiRec.UCHIWAKE_COMMENT_2 = uchiwakeDetail.Other1;
                        }
                        else
                        {
                            udtMeisaiRec.UCHIWAKE_COMMENT_2 = uchiwakeDetail.Other2;
                        }

                        udtMeisaiRec.UCHIWAKE_SU_MARUME_KBN = uchiwakeDetail.MarumeKbnD;
                        udtMeisaiRec.UCHIWAKE_SU_MARUME_SHOSU_KETA_KBN = uchiwakeDetail.MarumeKetaKbnD;
                        // Rounding settings always come from the D-side fields, whichever price
                        // column this record is built for.
                        udtMeisaiRec.UCHIWAKE_TN_SHOSU_KETA = 0;
                        udtMeisaiRec.UCHIWAKE_TN_HASU_CHOSEI_CD = uchiwakeDetail.HasuChoseiCdD;
                        udtMeisaiRec.SHOHIZEI_FLG = false;
                        // Index 0 copies the U quantity, price and amount; index 1 copies the D
                        // side. The two cases differ only in which side they read.
                        switch (item.index)
                        {
                            case 0:
                                udtMeisaiRec.UCHIWAKE_SU = uchiwakeDetail.SuryoU;
                                // A quantity is stored as a formula, with input kind 2, only when
                                // its `SuryoRtU` flag is 1 and the source text parses as an
                                // expression; otherwise input kind 0 is used.
                                if (uchiwakeDetail.SuryoRtU == 1 && FileImportUtility.IsExpression(uchiwakeDetail.GenSuryoShikiU))
                                {
                                    udtMeisaiRec.UCHIWAKE_SU_KEISANSHIKI = uchiwakeDetail.GenSuryoShikiU;
                                    udtMeisaiRec.UCHIWAKE_SU_UCHI_KBN = 2;
                                }
                                else
                                {
                                    udtMeisaiRec.UCHIWAKE_SU_UCHI_KBN = 0;
                                }
                                udtMeisaiRec.UCHIWAKE_SU_RT = uchiwakeDetail.SuryoRtU;
                                udtMeisaiRec.UCHIWAKE_TN = uchiwakeDetail.TankaU;
                                // A price formula is kept, with amount input kind 5, only when the
                                // row's own amount kind is 0. Any other amount kind is copied
                                // through unchanged, and the formula is then dropped.
                                if (uchiwakeDetail.KinUchiKbn == 0 && uchiwakeDetail.TankaRtU == 1 && FileImportUtility.IsExpression(uchiwakeDetail.GenTankaShikiU))
                                {
                                    udtMeisaiRec.UCHIWAKE_TN_KEISANSHIKI = uchiwakeDetail.GenTankaShikiU;
                                    udtMeisaiRec.UCHIWAKE_KIN_UCHI_KBN = 5;
                                }
                                else
                                {
                                    udtMeisaiRec.UCHIWAKE_KIN_UCHI_KBN = uchiwakeDetail.KinUchiKbn;
                                }
                                udtMeisaiRec.UCHIWAKE_TN_RT = uchiwakeDetail.TankaRtU;
                                udtMeisaiRec.UCHIWAKE_KG = uchiwakeDetail.KingakuU;
                                break;
                            case 1:
                                udtMeisaiRec.UCHIWAKE_SU = uchiwakeDetail.SuryoD;
                                if (uchiwakeDetail.SuryoRtD == 1 && FileImportUtility.IsExpression(uchiwakeDetail.GenSuryoShikiD))
                                {
                                    udtMeisaiRec.UCHIWAKE_SU_KEISANSHIKI = uchiwakeDetail.GenSuryoShikiD;
                                    udtMeisaiRec.UCHIWAKE_SU_UCHI_KBN = 2;
                                }
                                else
                                {
                                    udtMeisaiRec.UCHIWAKE_SU_UCHI_KBN = 0;
                                }
                                udtMeisaiRec.UCHIWAKE_SU_RT = uchiwakeDetail.SuryoRtD;
                                udtMeisaiRec.UCHIWAKE_TN = uchiwakeDetail.TankaD;
                                if (uchiwakeDetail.KinUchiKbn == 0 && uchiwakeDetail.TankaRtD == 1 && FileImportUtility.IsExpression(uchiwakeDetail.GenTankaShikiD))
                                {
                                    udtMeisaiRec.UCHIWAKE_TN_KEISANSHIKI = uchiwakeDetail.GenTankaShikiD;
                                    udtMeisaiRec.UCHIWAKE_KIN_UCHI_KBN = 5;
                                }
                                else
                                {
                                    udtMeisaiRec.UCHIWAKE_KIN_UCHI_KBN = uchiwakeDetail.KinUchiKbn;
                                }
                                udtMeisaiRec.UCHIWAKE_TN_RT = uchiwakeDetail.TankaRtD;
                                udtMeisaiRec.UCHIWAKE_KG = uchiwakeDetail.KingakuD;
                                break;
                        }
                        if (uchiwakeDetail.Kikaku != null)
                        {
                            var kikaku = uchiwakeDetail.Kikaku.Replace("\r", string.Empty).Replace("\n", string.Empty);
                            // The specification start kind becomes 1 when the text has an explicit
                            // line break mark or `CheckStrLenB` returns -1 for it at 32. Null
                            // text, or text that meets neither test, gives 0.
                            if (kikaku.Contains("!") || kikaku.Contains("！") || SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(kikaku, 32) == -1)
                            {
                                udtMeisaiRec.TEKIYO_KAISHI_KBN = 1;
                            }
                            else
                            {
                                udtMeisaiRec.TEKIYO_KAISHI_KBN = 0;
                            }
                        }
                        else
                        {
                            udtMeisaiRec.TEKIYO_KAISHI_KBN = 0;
                        }

                        // A row with no unit and only null or zero numbers is a heading, so its
                        // zeros are turned into nulls rather than stored as 0.
                        if (udtMeisaiRec.TANI_NM == null && (udtMeisaiRec.UCHIWAKE_SU == null || udtMeisaiRec.UCHIWAKE_SU == 0) && (udtMeisaiRec.UCHIWAKE_TN == null || udtMeisaiRec.UCHIWAKE_TN == 0) && (udtMeisaiRec.UCHIWAKE_KG == null || udtMeisaiRec.UCHIWAKE_KG == 0))
                        {
                            udtMeisaiRec.UCHIWAKE_SU = null;
                            udtMeisaiRec.UCHIWAKE_TN = null;
                            udtMeisaiRec.UCHIWAKE_KG = null;
                        }
                        torikomiUchiwakeDetail.Add(udtMeisaiRec);

                        // Compared by value against the first configured code. At the first
                        // column, the row becomes the owner that later continuation rows attach
                        // to, and numbering restarts at 1.
                        if (mototeiKbn == mototeiKbns.First())
                        {
                            dispNo = 1;
                            tekiyoUchiwakeNo = uchiwakeDetail.UchiwakeNo;
                        }
                    }

                    // Counts the specification lines added for this row and column. It offsets
                    // `dispNo` so each line gets its own display number.
                    int bikoDispNo = 0;
                    if (!uchiwakeDetail.TekiyoGyoFlg || uchiwakeDetail.DispNo == 1)
                    {
                        if (!string.IsNullOrEmpty(uchiwakeDetail.Kikaku))
                        {
                            // Text is split at each exclamation mark, then every piece is cut into
                            // chunks of at most 32 by `SplitString`. Each chunk becomes one
                            // specification record, numbered 1, 2, … under the owner.
                            string[] kikakuArray = uchiwakeDetail.Kikaku.Replace("\r", string.Empty).Replace("\n", string.Empty).Split(
                                new[] { '!' }).SelectMany(x => x.Split(
                                new[] { '！' })).SelectMany(x => SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(x, 32)).ToArray();

                            foreach (string tekiyoData in kikakuArray)
                            {
                                UdtDataTorikomiUchiwakeTekiyo tekiyoRec = new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = mototeiKbn,
                                    DISP_NO = dispNo + bikoDispNo,
                                    TEKIYO_NM = tekiyoData
                                };
                                torikomiUchiwakeTekiyo.Add(tekiyoRec);
                                bikoDispNo += 1;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(uchiwakeDetail.Kikaku))
                        {
                            // `SetJigyoJodan` runs only for the first continuation line under an
                            // owner that has no specification lines yet (`dispNo` still 1), and
                            // only once, for the first price column.
                            if (mototeiKbn == mototeiKbns.First() && dispNo == 1)
                            {
                                D000_FileImportCommon.SetJigyoJodan(torikomiUchiwakeDetail, tekiyoUchiwakeNo);
                            }
                            // Unlike the owning-row branch, the split here is done in one pass on
                            // both marks, and the pieces are kept so their count can be tested.
                            string[] kikakuArray = uchiwakeDetail.Kikaku.Replace("\r", string.Empty).Replace("\n", string.Empty).Split(new[] { '!', '！' });
                            string[] tekiyoDataArray = kikakuArray.SelectMany(x => SYMETEC_COMMON_LIB.Utility.CommonUtility.SplitString(x, 32)).ToArray();

                            // When the continuation text is a single piece that `CheckStrLenB`
                            // rates above 0 at 32, a record with a null name is inserted before
                            // the text lines.
                            if (kikakuArray.Length == 1 && SYMETEC_COMMON_LIB.Utility.CommonUtility.CheckStrLenB(kikakuArray[0], 32) > 0)
                            {
                                UdtDataTorikomiUchiwakeTekiyo tekiyoJodanRec = new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = mototeiKbn,
                                    DISP_NO = dispNo + bikoDispNo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = null,
                                };

                                torikomiUchiwakeTekiyo.Add(tekiyoJodanRec);

                                bikoDispNo += 1;
                            }
                           
                            // The text lines follow any null-name record and continue the owner's
                            // numbering. If the owner already used 1 and 2, they start at 3.
                            foreach (string tekiyoData in tekiyoDataArray)
                            {
                                UdtDataTorikomiUchiwakeTekiyo tekiyoRec = new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = mototeiKbn,
                                    DISP_NO = dispNo + bikoDispNo,
                                    BUKEN_NO = torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = tekiyoData
                                };
                                torikomiUchiwakeTekiyo.Add(tekiyoRec);
                                bikoDispNo += 1;
                            }
                        }

                        // The continuation row's remark, location note and other comment are
                        // appended to the owner. This happens even when its specification text is
                        // empty.
                        var downerNote = FileImportUtility.GetMeishoOrBiko(null, uchiwakeDetail.TekiyoDowner, 32);
                        var bui = uchiwakeDetail.Bui;
                        string other;
                        if (torikomiSetei.COMMENT2_SONOTA1 == true)
                        {
                            other = uchiwakeDetail.Other1;
                        }
                        else
                        {
                            other = uchiwakeDetail.Other2;
                        }
                        // Finds the owner's record for this project, owner number and price
                        // column; `DefaultIfEmpty().First()` yields null when none matches, and
                        // the merge is then skipped.
                        var uchiwakeDetailsOya = torikomiUchiwakeDetail.Where(det => det.BUKEN_NO == torikomiSetei.BUKEN_NO && det.UCHIWAKE_NO == tekiyoUchiwakeNo && det.MOTO_TEI_KBN == mototeiKbn).DefaultIfEmpty().First();
                        if (uchiwakeDetailsOya != null)
                        {
                            // A null field is seeded with "\r\n" before the separator, so
                            // appending note "X" to a null remark gives "\r\n\r\nX". A null value
                            // to append leaves only the separator.
                            uchiwakeDetailsOya.UCHIWAKE_BIKO = (uchiwakeDetailsOya.UCHIWAKE_BIKO ?? "\r\n") + "\r\n" + downerNote;
                            uchiwakeDetailsOya.UCHIWAKE_COMMENT = (uchiwakeDetailsOya.UCHIWAKE_COMMENT ?? "\r\n") + "\r\n" + bui;
                            uchiwakeDetailsOya.UCHIWAKE_COMMENT_2 = (uchiwakeDetailsOya.UCHIWAKE_COMMENT_2 ?? "\r\n") + "\r\n" + other;
                        }

                    }

                    // Numbering advances once per row, after all columns, by the count of lines
                    // the last column added. An owner with two lines moves `dispNo` from 1 to 3.
                    if (mototeiKbn == mototeiKbns.Last())
                    {
                        dispNo += bikoDispNo;
                    }
                }
            }

        }

        /// <summary>
        /// 本体ﾚｺｰﾄﾞがない場合、本体工事を追加する
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> UpdateBukenInf()
        {
            // The empty header object is passed only to CalcSeltavikHontai.
            DObjSeltavikFileWorkB nesBukenDummy = new DObjSeltavikFileWorkB();

            DObjSeltavikFileWorkM nesMeisaiDummy = new DObjSeltavikFileWorkM();

            // The check and insertion run inside `Task.Run`. The dialog work and the changes to
            // the row list go through `ExecDisp`.
            return await Task.Run(() =>
            {
                //本体ﾚｺｰﾄﾞがない場合
                if (seltavikFileWorkM.Count(item => item.ShubetsuKbn == 0) == 0)
                {
                    // Stays true unless the user accepts the insertion, so declining, or any path
                    // that skips the Yes branch, makes the method return false.
                    bool showMsg = true;
                    CommonUtils.WindowUtility.ExecDisp(() =>
                    {
                        //本体工事を追加する
                        nesMeisaiDummy.HasuChoseiCdD = "1";
                        nesMeisaiDummy.HasuChoseiCdU = "1";
                        nesMeisaiDummy.MarumeKbnD = 1;
                        nesMeisaiDummy.MarumeKbnU = 1;
                        nesMeisaiDummy.MarumeKetaKbnU = 0;
                        nesMeisaiDummy.MarumeKetaKbnD = 0;

                        // The placeholder "%^%^本体工事%^%^" in the question text is replaced by the
                        // configured `HONTAI_KOJI_NM` text, or by the resource text when that
                        // setting is absent.
                        var message = Resource.Message.QD100_001;
                        var hontaiKojiNm = ViewModelUtility.GetAppConfig("HONTAI_KOJI_NM");
                        if (hontaiKojiNm != null)
                        {
                            var hontaiKojiNmMessage = hontaiKojiNm.MESSAGE_TEXT;
                            message = message.Replace("%^%^本体工事%^%^", "%^%^" + hontaiKojiNmMessage + "%^%^");
                        }
                        else
                        {
                            var hontaiKojiNmMessage = Resource.Display.TXT_HONTAI_KOJI;
                            message = message.Replace("%^%^本体工事%^%^", "%^%^" + hontaiKojiNmMessage + "%^%^");
                        }
                        FREE_LENGTH[RESOURCES.TANI_CD.ToString()] = 15; //下で使用しているのでここで設定

                        // Only a Yes answer changes data. No shows an information message, and the
                        // method then returns false.
                        MessageBoxResult messageBoxResult = MessageBox.Show(message, Resource.Display.DLG_CONFIRM, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        if (messageBoxResult == MessageBoxResult.Yes)
                        {
                            showMsg = false;

                            var selectedTori = this.torikomisaki;
                            // Import kind 2 gives the head row type 5. Any other kind takes the
                            // type from a fresh `TorikomiPatternRecord`.
                            if (selectedTori.TORIKOMI_SHUBETSU == 2)
                            {
                                nesMeisaiDummy.ShubetsuKbn = 5;
                            }
                            else
                            {
                                nesMeisaiDummy.ShubetsuKbn = new TorikomiPatternRecord().SHUBETSU_KBN;
                            }
                            // The head row's item code is the configured name with trailing spaces
                            // trimmed, or null when no setting exists.
                            nesMeisaiDummy.Koban = hontaiKojiNm?.MESSAGE_TEXT?.TrimEnd();
                            nesMeisaiDummy.ZokuseiKbn = 0;
                            nesMeisaiDummy.UchiwakeNo = 0;
                            nesMeisaiDummy.OyaUchiwakeNo = 0;
                            nesMeisaiDummy.KinUchiKbn = 0;
                            // The head row is a deep copy of the prepared object, made a breakdown
                            // row with display number 1 and breakdown number 0, and added to the
                            // work list.
                            DObjSeltavikFileWorkM headMeisai = nesMeisaiDummy.DeepCopy();
                            headMeisai.UchiwakeMeisai = 0;
                            headMeisai.DispNo = 1;
                            seltavikFileWorkM.Add(headMeisai);

                            // Every non-zero-type row, including the new head, gets breakdown
                            // number 0 as its parent, so the whole list hangs under the inserted
                            // main works.
                            foreach (DObjSeltavikFileWorkM meisai in seltavikFileWorkM)
                            {
                                //本体ﾚｺｰﾄﾞ以外は親内訳番号に本体ﾚｺｰﾄﾞのｺｰﾄﾞを追加する
                                if (meisai.ShubetsuKbn != 0)
                                {
                                    meisai.OyaUchiwakeNo = headMeisai.UchiwakeNo;
                                }
                            }

                            //本体工事自動作成
                            var hontaiSuryo  = headMeisai.TankaD;
                            // The head's D price is set temporarily as both quantities while
                            // `CalcSeltavikHontai` runs. Afterwards the quantities are cleared and
                            // the result becomes both unit prices.
                            headMeisai.SuryoD = hontaiSuryo;
                            headMeisai.SuryoU = hontaiSuryo;
                            var hontaiTanka = torikomiCommon.CalcSeltavikHontai(headMeisai, nesBukenDummy, seltavikFileWorkM, headMeisai.TankaD);
                            headMeisai.SuryoD = null;
                            headMeisai.SuryoU = null;
                            headMeisai.TankaD = hontaiTanka;
                            headMeisai.TankaU = hontaiTanka;

                            // The rounding rule is looked up with the head row's item code. When
                            // found, it replaces `defaultKinHasuChoseiCd`, which the amount check
                            // uses.
                            var hasuRoundingR = ViewModelUtility.GetHasuRoundingR(DataMemberDefOfm100.SubSystem, DataMemberDefOfm100.ProcessingClassification,
                                                                    DataMemberDefOfm100.Type, headMeisai.Koban, DataMemberDefOfm100.SubCode);
                            if (hasuRoundingR != null)
                            {
                                this.defaultKinHasuChoseiCd = hasuKeisan.GetDefaultKingakuHasuKeisanCode(hasuRoundingR.HASU_CHOSEI_CD);
                            }
                            else
                            {
                                // With no rule found, a warning is shown and the fallback no-works
                                // rounding code from `ViewModelUtility` is used instead.
                                MessageBox.Show(Resource.Message.WD100_006, Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                                this.defaultKinHasuChoseiCd = ViewModelUtility.GetKojiNashReiKinHasuChoseiCd();
                                hasuRoundingR = new HasuRoundingRRecord();
                                hasuRoundingR.UNIT_KBN = "3";
                                hasuRoundingR.HASU_CHOSEI_CD = ViewModelUtility.GetKojiNashReiKinHasuChoseiCd();
                            }
                        }
                        else
                        {
                            MessageBox.Show(Resource.Message.ID100_001, Resource.Display.DLG_CONFIRM, MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    });

                    // `showMsg` is still true only when a head row was needed and the user
                    // declined.
                    if (showMsg)
                    {
                        return false;
                    }
                }
                // True when a head row already existed or the user accepted the inserted one.
                return true;
            });

        }
    }
}
