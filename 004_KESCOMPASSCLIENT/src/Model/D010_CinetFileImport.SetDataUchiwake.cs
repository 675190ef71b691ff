/*
 * Turns Cinet work rows into import breakdown rows and note lines, and classifies work rows by
 * their attribute code and sub-code. setDataUchiwake reads cinetWork1 or cinetWork2, chosen by
 * torikomiSetei.VERSION, and keeps the rows whose Uchiwake_Meisai is 0. For each such row it
 * visits every target in torikomisakiList, adds one UdtDataTorikomiUchiwakeDetail to
 * torikomiUchiwakeDetail and adds note lines to torikomiUchiwakeTekiyo. The classifier methods
 * write Zokusei_Kbn, Shubetsu_Kbn, Kei_Kbn and Tekiyo_Gyo_Flg onto the work rows, and
 * setDataUchiwake copies or tests those same fields, so they should hold their final values before
 * it runs. The judge methods map attribute codes to 0, 1 or 9, and 0 is the value setDataUchiwake
 * filters on.
 */
using System;
using System.Linq;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model
{
    // Cinet連携ファイル取込
    public partial class D010_CinetFileImport : ID000_FileImporter
    {
        #region "private method"

        /// <summary>
        /// 取込内訳データを設定する
        /// </summary>
        private void setDataUchiwake()
        {
            // The parent number and the note index carry across source rows. This lets note rows
            // that follow a breakdown row attach to it.
            Int64? parentUchiwakeNo = null;
            // This is the base display order for the next note line under the current parent. It
            // returns to 1 when the first target sets a new parent, and it grows only after the
            // last target of a row has added its notes.
            int uchiwakeMeisaiIdx = 1;
            // The first selected target decides which target owns the parent number and the note
            // numbering. The list must not be empty, because First() and Last() throw on an empty
            // sequence.
            int? meishoKbn = torikomisakiList.First().HanyoMeishoKbn;

            //Cinetフォーマット ver1
            if (torikomiSetei.VERSION == 1)
            {
                #region "明細区分=0→内訳の取込"

                // Only rows whose breakdown/detail value is 0 become breakdown lines here.
                var workWebE020s
                    = cinetWork1.Where(item => item.Uchiwake_Meisai == 0).ToArray();

                // Each qualifying row is handled once per target, in list order. A target listed
                // before the one with code 0 compares against null parent values, because those
                // values are filled only when code 0 is reached.
                foreach (var obj in workWebE020s)
                {
                    // These hold the code 0 target's copy of the current row, not the previous
                    // row's. They are cleared at the start of every row, so each row compares its
                    // targets only against itself.
                    decimal? parentUchiwakeSu = null;
                    decimal? parentUchiwakeKg = null;
                    string parentUchiwakeNm = null;
                    string parentTaniNm = null;
                    string parentAdvice = null;

                    // 見積参照先は、[内訳]のみ
                    foreach (VmCheckList item in this.torikomisakiList)
                    {
                        // HanyoMeishoKbn is nullable, so this cast throws
                        // InvalidOperationException for a target whose code is null.
                        int parKbn = (int)item.HanyoMeishoKbn;

                        // 適用行は、表示順＝[１]の場合のみ内訳を作成
                        if (!obj.Tekiyo_Gyo_Flg || obj.Disp_No == 1)
                        {
                            // 取込内訳
                            var meisaiDetail = new UdtDataTorikomiUchiwakeDetail()
                            {
                                UCHIWAKE_NO = obj.Kari_Uchiwake_No,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                OYA_UCHIWAKE_NO = obj.Kari_Oya_Uchiwake_No,
                                MOTO_TEI_KBN = parKbn,
                                UCHIWAKE_ZOKUSEI_KBN = obj.Zokusei_Kbn,
                                UCHIWAKE_SHUBETSU_KBN = obj.Shubetsu_Kbn,
                                KEI_KBN = obj.Kei_Kbn,
                                DISP_NO = obj.Disp_No,
                                UCHIWAKE_SU = obj.CIN_1218_MEISAI_SU,
                                UCHIWAKE_SU_RT = 1,
                                TANI_NM = obj.CIN_1219_MEISAI_SU_TANI,
                                UCHIWAKE_TN = obj.CIN_1222_TANKA,
                                UCHIWAKE_TN_RT = 1,
                                UCHIWAKE_KG = obj.CIN_1223_MEISAI_KG,
                                KANKEIGIRI_FLG = false,
                                CIN_JHOHOKBN_CD = cinetKagami1.CIN_2_JOHOKBN_CD,
                                SHOHIZEI_FLG = false
                            };
                            // When the name is null or empty, UCHIWAKE_NM is not assigned here, so
                            // the later name comparison sees whatever the property holds by
                            // default.
                            if (!string.IsNullOrEmpty(obj.CIN_1213_HINMEI_NM))
                            {
                                meisaiDetail.UCHIWAKE_NM = obj.CIN_1213_HINMEI_NM;
                            }
                            if (!string.IsNullOrEmpty(obj.CIN_1251_MEISAIBETSU_BIKO))
                            {
                                meisaiDetail.UCHIWAKE_BIKO = obj.CIN_1251_MEISAIBETSU_BIKO;
                            }

                            // The parent quantity is null for target 0 itself. It is filled only
                            // after target 0 has been handled in this row.
                            meisaiDetail.UCHIWAKE_SU_UCHI_KBN = Model.D000_FileImportCommon.JudgeSuUchiKbn(
                                meisaiDetail.UCHIWAKE_SU,
                                parentUchiwakeSu,
                                0);
                            // The digit counts come from the quantity and unit price exactly as
                            // they were copied from the row, before any other step changes them.
                            meisaiDetail.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.UCHIWAKE_SU);
                            meisaiDetail.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.UCHIWAKE_TN, true);

                            // A value already set on the row takes priority over the one judged
                            // from the amount.
                            if (obj.Kin_Uchi_Kbn == null)
                            {
                                // The detail value passed here is always 0, because only rows with
                                // Uchiwake_Meisai equal to 0 reach this loop. The parent amount is
                                // null for the code 0 target and for any target listed before it.
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN = Model.D000_FileImportCommon.JudgeKgUchiwakeKbn(
                                    parKbn,
                                    meisaiDetail.UCHIWAKE_KG,
                                    parentUchiwakeKg,
                                    obj.Uchiwake_Meisai,
                                    obj.Shubetsu_Kbn);
                            }
                            else
                            {
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN = obj.Kin_Uchi_Kbn;
                            }
                            // The raw note text, line breaks included, is kept here for comparison
                            // with the code 0 target's note text. The note lines further down use
                            // the split form instead.
                            var chkUchiwakeTekiyo = obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM;

                            // Each link value compares this target's text with the code 0 target's
                            // text from the same row. For the code 0 target itself, the parent
                            // side is still null.
                            meisaiDetail.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_NM,
                                parentUchiwakeNm);

                            meisaiDetail.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                chkUchiwakeTekiyo,
                                parentAdvice);

                            // This derives from the quantity split value set just above, so it
                            // must come after JudgeSuUchiKbn. Moving it earlier would judge from
                            // an unset value.
                            meisaiDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_SU_UCHI_KBN);

                            meisaiDetail.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN
                                = Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                meisaiDetail.TANI_NM,
                                parentTaniNm);

                            // In the same way, the unit price link derives from the amount split
                            // value, so it depends on the if/else above having run.
                            meisaiDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN);

                            // Version 1 always sets the note-start value to 0. Version 2 judges it
                            // from the two note fields.
                            meisaiDetail.TEKIYO_KAISHI_KBN = 0;

                            // データ取得
                            if (parKbn == 0)
                            {
                                // These are captured only after every judgment for the code 0
                                // target, so that target is judged against nulls. The targets that
                                // follow in the same row are then judged against these values.
                                parentUchiwakeSu = meisaiDetail.UCHIWAKE_SU;
                                parentUchiwakeKg = meisaiDetail.UCHIWAKE_KG;
                                parentUchiwakeNm = meisaiDetail.UCHIWAKE_NM;
                                parentTaniNm = meisaiDetail.TANI_NM;
                                parentAdvice = chkUchiwakeTekiyo;
                            }

                            // One detail is added per target for each qualifying row. With two
                            // targets and three rows that are not note rows, six details are
                            // added.
                            this.torikomiUchiwakeDetail.Add(meisaiDetail);

                            // Only the first target's code resets the note counter and sets the
                            // parent number. Notes for every target then hang under the parent
                            // chosen by the first target. If the first target is missing from a
                            // row, the parent set by the previous row stays in effect.
                            if (parKbn == meishoKbn)
                            {
                                // This reset comes before the note step below, so a row that sets
                                // a new parent numbers its own notes from 1 under that parent.
                                uchiwakeMeisaiIdx = 1;
                                parentUchiwakeNo = obj.Kari_Uchiwake_No;
                            }
                        }

                        // This counts the note lines this target adds for the current row. The
                        // count is added to the base only after the last target, so each target
                        // restarts it at 0.
                        int meisaiTekiyoMemoCount = 0;

                        //-------------------------------------------------------------------
                        // 共通設定: [CinetFile視積適用メモcol≠nullのみ]
                        //-------------------------------------------------------------------
                        if (parKbn == meishoKbn && obj.Tekiyo_Gyo_Flg && uchiwakeMeisaiIdx == 1)
                        {
                            // SetJigyoJodan runs only for the first target, on a note row, while
                            // the base is still 1. That means it runs on the first note row seen
                            // since the parent was last set, and it is given the whole detail list
                            // and that parent number.
                            Model.D000_FileImportCommon.SetJigyoJodan(this.torikomiUchiwakeDetail, parentUchiwakeNo);
                        }

                        // 取込適用
                        if (string.IsNullOrEmpty(obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM) == false)
                        {
                            // CRLF is turned into LF before the split so Windows line ends do not
                            // leave a stray "\r" on each note. Empty lines between breaks still
                            // become note lines with empty text.
                            var strSeps = obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM
                                .Replace("\r\n", "\n")
                                .Split("\n".ToCharArray());

                            // Each piece becomes one note line with display order base plus count.
                            // A text of "A\nB" under base 1 gives orders 1 and 2.
                            foreach (string s in strSeps)
                            {
                                // The note hangs under parentUchiwakeNo, not under the row's own
                                // number. The value is still null if the first target has not yet
                                // set a parent in any earlier row.
                                var meisaiTekiyo
                                    = new UdtDataTorikomiUchiwakeTekiyo()
                                    {
                                        UCHIWAKE_NO = parentUchiwakeNo,
                                        MOTO_TEI_KBN = parKbn,
                                        DISP_NO = uchiwakeMeisaiIdx + meisaiTekiyoMemoCount,
                                        BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                        TEKIYO_NM = s
                                    };

                                // Notes are added for every target, including targets whose detail
                                // was skipped because the row is a note row with Disp_No other
                                // than 1.
                                this.torikomiUchiwakeTekiyo.Add(meisaiTekiyo);
                                meisaiTekiyoMemoCount++;
                            }
                        }

                        // The display-order offset moves forward only once per source row, on the
                        // last target in the list. Every target therefore numbers its note lines
                        // from the same base. With two targets and a row holding three note lines,
                        // each target writes orders idx..idx+2, and then idx grows by 3.
                        if (parKbn == this.torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            // With a single target, the first and last targets are the same. The
                            // reset, the parent assignment and the advance then all happen on that
                            // one target.
                            uchiwakeMeisaiIdx += meisaiTekiyoMemoCount;
                        }
                    }
                }

                #endregion
            }
            else //Cinetフォーマット ver2
            {
                #region "明細区分=0→内訳の取込"

                // Version 2 follows the same flow as version 1. The differences are these: the
                // name and remark are joined from two fields, CIN_JHOHOKBN_CD is not set, each
                // note half is one note line, SetJigyoJodan is not called, and the note-start
                // value is judged from the two note fields.
                var workWebE020s
                    = cinetWork2.Where(item => item.Uchiwake_Meisai == 0).ToArray();

                // This loop takes its targets, their order and the first-target rules from
                // torikomisakiList, just as in version 1.
                foreach (var obj in workWebE020s)
                {
                    // As in version 1, these are cleared for each row and filled only by the code
                    // 0 target.
                    decimal? parentUchiwakeSu = null;
                    decimal? parentUchiwakeKg = null;
                    string parentUchiwakeNm = null;
                    string parentTaniNm = null;
                    string parentAdvice = null;

                    // 見積参照先は、[内訳]のみ
                    foreach (VmCheckList item in this.torikomisakiList)
                    {
                        int parKbn = (int)item.HanyoMeishoKbn;

                        // 適用行は、表示順＝[１]の場合のみ内訳を作成
                        if (!obj.Tekiyo_Gyo_Flg || obj.Disp_No == 1)
                        {
                            // 取込内訳
                            var meisaiDetail = new UdtDataTorikomiUchiwakeDetail()
                            {
                                UCHIWAKE_NO = obj.Kari_Uchiwake_No,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                OYA_UCHIWAKE_NO = obj.Kari_Oya_Uchiwake_No,
                                MOTO_TEI_KBN = parKbn,
                                UCHIWAKE_ZOKUSEI_KBN = obj.Zokusei_Kbn,
                                UCHIWAKE_SHUBETSU_KBN = obj.Shubetsu_Kbn,
                                KEI_KBN = obj.Kei_Kbn,
                                DISP_NO = obj.Disp_No,
                                UCHIWAKE_SU = obj.CIN_1218_MEISAI_SU,
                                UCHIWAKE_SU_RT = 1,
                                TANI_NM = obj.CIN_1219_MEISAI_SU_TANI,
                                UCHIWAKE_TN = obj.CIN_1222_TANKA,
                                UCHIWAKE_TN_RT = 1,
                                UCHIWAKE_KG = obj.CIN_1223_MEISAI_KG,
                                KANKEIGIRI_FLG = false,
                                SHOHIZEI_FLG = false
                            };
                            //名称・備考
                            meisaiDetail.UCHIWAKE_NM = uniteItems(obj.CIN_1213_HINMEI_NM_1, obj.CIN_1213_HINMEI_NM_2);
                            // uniteItems returns null when both halves are empty, so an empty
                            // remark is never stored as an empty string. When both halves are set,
                            // they are joined with a line break.
                            meisaiDetail.UCHIWAKE_BIKO = uniteItems(obj.CIN_1251_MEISAIBETSU_BIKO_1, obj.CIN_1251_MEISAIBETSU_BIKO_2);

                            // The parent quantity is null for the code 0 target, exactly as in
                            // version 1.
                            meisaiDetail.UCHIWAKE_SU_UCHI_KBN = Model.D000_FileImportCommon.JudgeSuUchiKbn(
                                meisaiDetail.UCHIWAKE_SU,
                                parentUchiwakeSu,
                                0);
                            // The digit counts are taken from the raw quantity and unit price as
                            // copied from the row.
                            meisaiDetail.UCHIWAKE_SU_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.UCHIWAKE_SU);
                            meisaiDetail.UCHIWAKE_TN_SHOSU_KETA = FileImportUtility.GetShosuKetaCount(meisaiDetail.UCHIWAKE_TN, true);

                            // A split value already on the row wins. Only a null value is judged
                            // from the amount.
                            if (obj.Kin_Uchi_Kbn == null)
                            {
                                // The detail value passed here is always 0, because of the filter
                                // on workWebE020s.
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN = Model.D000_FileImportCommon.JudgeKgUchiwakeKbn(
                                    parKbn,
                                    meisaiDetail.UCHIWAKE_KG,
                                    parentUchiwakeKg,
                                    obj.Uchiwake_Meisai,
                                    obj.Shubetsu_Kbn);
                            }
                            else
                            {
                                // The row's own amount split value is used as it stands.
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN = obj.Kin_Uchi_Kbn;
                            }

                            // The name compared here is the joined form from uniteItems, so the
                            // code 0 target and the others compare their joined names.
                            meisaiDetail.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_NM,
                                parentUchiwakeNm);

                            // This stays null when both note halves are empty, so the comparison
                            // with the parent sees no note text rather than an empty string.
                            // Otherwise the halves are joined with no separator, unlike
                            // uniteItems.
                            string chkUchiwakeTekiyo = null;
                            if (!string.IsNullOrEmpty(obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1) ||
                                !string.IsNullOrEmpty(obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2)) {
                                chkUchiwakeTekiyo = obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1
                                    + obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2;
                            }
                            // The parent note text is also the version 2 joined text, taken from
                            // the code 0 target.
                            meisaiDetail.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                chkUchiwakeTekiyo,
                                parentAdvice);

                            // This must follow the quantity split value above, which it derives
                            // from.
                            meisaiDetail.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_SU_UCHI_KBN);

                            // The unit name is compared as read from the row, because the version
                            // 2 unit is a single field.
                            meisaiDetail.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN
                                = Model.D000_FileImportCommon.JudgeMeishoRendoMotoTeiKbn(
                                meisaiDetail.TANI_NM,
                                parentTaniNm);

                            // This derives from the amount split value set by the if/else above.
                            meisaiDetail.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN =
                                Model.D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(
                                meisaiDetail.UCHIWAKE_KIN_UCHI_KBN);

                            //仕様/適用
                            meisaiDetail.TEKIYO_KAISHI_KBN = FileImportUtility.JudgeTekiyoKaishiGyoKbn(
                                obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1, obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2);

                            // データ取得
                            if (parKbn == 0)
                            {
                                // These are stored after this target's judgments, so only the
                                // later targets of the same row compare against them.
                                parentUchiwakeSu = meisaiDetail.UCHIWAKE_SU;
                                parentUchiwakeKg = meisaiDetail.UCHIWAKE_KG;
                                parentUchiwakeNm = meisaiDetail.UCHIWAKE_NM;
                                parentTaniNm = meisaiDetail.TANI_NM;
                                parentAdvice = chkUchiwakeTekiyo;
                            }

                            // One detail is added per target for every row that is not a note row,
                            // and for note rows whose Disp_No is 1.
                            this.torikomiUchiwakeDetail.Add(meisaiDetail);

                            // The first target alone resets the note numbering and moves the
                            // parent to this row's number.
                            if (parKbn == meishoKbn)
                            {
                                // The reset happens before the note step below, so a new parent's
                                // notes start at display order 1.
                                uchiwakeMeisaiIdx = 1;
                                parentUchiwakeNo = obj.Kari_Uchiwake_No;
                            }
                        }

                        //-------------------------------------------------------------------
                        // 共通設定: [CinetFile視積適用メモcol≠nullのみ]
                        //-------------------------------------------------------------------
                        int meisaiTekiyoMemoCount = 0;
                        // Each non-empty half becomes one note line, and its text is not split on
                        // line breaks. When only the second half is set, it takes the base order
                        // by itself.
                        if (string.IsNullOrEmpty(obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1) == false)
                        {
                            var meisaiTekiyo
                                = new UdtDataTorikomiUchiwakeTekiyo()
                                {
                                    UCHIWAKE_NO = parentUchiwakeNo,
                                    MOTO_TEI_KBN = parKbn,
                                    DISP_NO = uchiwakeMeisaiIdx + meisaiTekiyoMemoCount,
                                    BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_1
                                };
                            // The note takes parentUchiwakeNo, which stays null until the first
                            // target has set a parent.
                            this.torikomiUchiwakeTekiyo.Add(meisaiTekiyo);
                            meisaiTekiyoMemoCount++;
                        }
                        // The second half is numbered after the first. With base 4 and both halves
                        // set, the orders are 4 and 5.
                        if (string.IsNullOrEmpty(obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2) == false)
                        {
                            var meisaiTekiyo
                                = new UdtDataTorikomiUchiwakeTekiyo()
                                {
                                    UCHIWAKE_NO = parentUchiwakeNo,
                                    MOTO_TEI_KBN = parKbn,
                                    DISP_NO = uchiwakeMeisaiIdx + meisaiTekiyoMemoCount,
                                    BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = obj.CIN_1214_KIKAKU_SHIYO_TEKIYO_NM_2
                                };
                            // The count now covers both halves, so the last target advances the
                            // base by 0, 1 or 2.
                            this.torikomiUchiwakeTekiyo.Add(meisaiTekiyo);
                            meisaiTekiyoMemoCount++;
                        }

                        // Same single advance per row as in version 1.
                        if (parKbn == this.torikomisakiList.Last().HanyoMeishoKbn)
                        {
                            // The advance happens once per row, on the last target, as in version
                            // 1.
                            uchiwakeMeisaiIdx += meisaiTekiyoMemoCount;
                        }
                    }
                }

                #endregion
            }
        }
        /// <summary>
        /// Joins the two halves of a version 2 field, each trimmed at the end. Returns null when
        /// both are empty, only the non-empty one when just one is set, and "A\r\nB" when both are
        /// set. For example "Wall  " and "Floor" give "Wall\r\nFloor".
        /// </summary>
        private string uniteItems(string item1, string item2)
        {
            // A null and an empty string count the same, so the result stays null and never
            // becomes an empty string.
            if (string.IsNullOrEmpty(item1) && string.IsNullOrEmpty(item2)) {
                return null;
            }
            if (!string.IsNullOrEmpty(item1) && string.IsNullOrEmpty(item2)) {
                // A half made only of spaces counts as set. "   " with null trims down to an empty
                // string, not null.
                return item1.TrimEnd();
            }
            if (!string.IsNullOrEmpty(item2) && string.IsNullOrEmpty(item1)) {
                return item2.TrimEnd();
            }
            // The inserted CRLF stays inside the stored value. Splitting it again would give the
            // two trimmed halves.
            return item1.TrimEnd() + "\r\n" + item2.TrimEnd();
        }

        /// <summary>
        /// 内訳区分判定(VERSION 1)
        /// </summary>
        /// <param name="cinetWorkV1"></param>
        /// <returns></returns>
        private int judgeUchiwakeMeisaiV1(DObjCinetFileWorkV1 cinetWorkV1)
        {
            // Maps the attribute code text to 0, 1 or 9. A null code, any code outside 0 to 5 such
            // as "6", and a padded code such as " 0" all fall to the default and give 9.
            var zokuseiCode
                = cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD;

            // A switch on a null string matches no case label and goes to default.
            switch (zokuseiCode)
            {
                case "0":
                case "1":
                case "2":
                    return 0;

                case "3":
                case "4":
                case "5":
                    return 1;

                case "9":
                default:
                    return 9;
            }
        }

        /// <summary>
        /// 内訳属性コード・種別コードの設定(特別)(VERSION 1)
        /// </summary>
        /// <param name="cinetWorkV1"></param>
        private void setUchiwakeZokuseShubetsuKbnV1(DObjCinetFileWorkV1 cinetWorkV1)
        {

            // Only rows whose sub-code text is exactly the text of HOJOMEISAI_CD_90 are changed.
            // For example "090" does not match "90", and such a row keeps its values.
            if (cinetWorkV1.CIN_1289_HOJO_MEISAI_CD != HOJOMEISAI_CD_90.ToString()) return;

            // Only attribute codes 0, 1 and 2 are changed. Rows with any other attribute code keep
            // their values, even when the sub-code matches.
            switch (cinetWorkV1.CIN_1288_MEISAI_ZOKUSEI_CD)
            {
                case "0":
                    // All three of quantity, unit price and amount must be null. A value of 0
                    // counts as present, so such a row takes the else branch.
                    if (cinetWorkV1.CIN_1223_MEISAI_KG == null &&
                        cinetWorkV1.CIN_1218_MEISAI_SU == null &&
                        cinetWorkV1.CIN_1222_TANKA == null)
                    {
                        //（数量・単価・金額の値=''且つ見出し名の値='計'の場合）
                        if (!String.IsNullOrEmpty(cinetWorkV1.CIN_1213_HINMEI_NM)
                            && cinetWorkV1.CIN_1213_HINMEI_NM.Contains(K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEI))
                        {
                            // TXT_KEI can appear anywhere in the name, because Contains is used. A
                            // match marks the row as a total line with attribute 3 and Kei_Kbn 1.
                            cinetWorkV1.Zokusei_Kbn = 3;
                            cinetWorkV1.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                            cinetWorkV1.Kei_Kbn = 1;
                        }
                        else
                        {
                            // An empty row whose name lacks TXT_KEI gets attribute 1 and keeps its
                            // Kei_Kbn.
                            cinetWorkV1.Zokusei_Kbn = 1;
                            cinetWorkV1.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                        }
                    }
                    else
                    {
                        // The length check keeps Substring from throwing on a code shorter than
                        // three characters.
                        if (cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD != null && cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD.Length >= 3)
                        {
                            // The first three characters are compared as text with
                            // KENSETSU_SHIKIZAI_CD_981. A match gives attribute 1 and returns
                            // before the attribute 0 assignment below.
                            if (cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD.Substring(0, 3) == KENSETSU_SHIKIZAI_CD_981.ToString())
                            {
                                cinetWorkV1.Zokusei_Kbn = 1;
                                cinetWorkV1.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                                return;
                            }
                        }
                        // Rows with an amount or quantity get attribute 0 unless the code prefix
                        // has matched above.
                        cinetWorkV1.Zokusei_Kbn = 0;
                        cinetWorkV1.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                    }

                    // Codes 1 and 2 always give attribute 1 with the breakdown kind constant,
                    // whatever the values on the row.
                    break;
                case "1":
                case "2":
                    // Kei_Kbn is left unchanged in this branch.
                    cinetWorkV1.Zokusei_Kbn = 1;
                    cinetWorkV1.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                    break;
            }
        }

        /// <summary>
        /// 明細属性コード・種別コードの設定(特別)(VERSION 1)
        /// </summary>
        /// <param name="cinetWorkV1"></param>
        private void setMeisaiZokuseiShubetsuKbnV1(DObjCinetFileWorkV1 cinetWorkV1)
        {
            // int.Parse throws on a null, empty or non-numeric sub-code. The sub-code must be
            // present for every detail row.
            int hojoMeisaiCd = int.Parse(cinetWorkV1.CIN_1289_HOJO_MEISAI_CD);

            // Unlike the breakdown rule, which compares the sub-code as text, this method parses
            // it as a number, so "090" and "90" both match here.
            if (hojoMeisaiCd == HOJOMEISAI_CD_90)
            {
                // When there is no material code, a row changes only if it has no amount.
                // Otherwise the values already set on it are kept.
                if (String.IsNullOrEmpty(cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD))
                {
                    if (cinetWorkV1.CIN_1223_MEISAI_KG == null)
                    {
                        // Detail rows get kind 0, while the breakdown rules use
                        // UCHIWAKE_SHUBETSU_KBN_3.
                        cinetWorkV1.Zokusei_Kbn = 1;
                        cinetWorkV1.Shubetsu_Kbn = 0;
                    }
                }
                else
                {
                    //（見出し名の値='計'の場合）
                    if (!String.IsNullOrEmpty(cinetWorkV1.CIN_1213_HINMEI_NM)
                        && cinetWorkV1.CIN_1213_HINMEI_NM.Contains(K_ESCOMPASS_CLIENT.Resource.Display.TXT_KEI))
                    {
                        // The total check comes before the amount check, so a name containing
                        // TXT_KEI makes a total line even when the row has an amount.
                        cinetWorkV1.Zokusei_Kbn = 3;
                        cinetWorkV1.Shubetsu_Kbn = 0;
                        cinetWorkV1.Kei_Kbn = 1;
                    }
                    else if (cinetWorkV1.CIN_1223_MEISAI_KG == null)
                    {
                        // A row with a material code, no TXT_KEI in its name and an amount keeps
                        // its existing values.
                        cinetWorkV1.Zokusei_Kbn = 1;
                        cinetWorkV1.Shubetsu_Kbn = 0;
                    }
                }
            }
            else
            {
                // Sub-code 0 with a material code is an ordinary detail line. Sub-code 0 without a
                // material code, and any negative sub-code, leave the row unchanged.
                if (hojoMeisaiCd == 0 && !String.IsNullOrEmpty(cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD))
                {
                    cinetWorkV1.Zokusei_Kbn = 0;
                    cinetWorkV1.Shubetsu_Kbn = 0;
                    return;
                }
                // For sub-codes 1 to 89, a row with every value field empty is a note row. Any
                // other row in this range is an ordinary detail line with attribute 0.
                if (1 <= hojoMeisaiCd && hojoMeisaiCd <= HOJOMEISAI_CD_89)
                {
                    // The material code and the name count as empty when null or "". The unit,
                    // quantity, unit price and amount must be null. An empty unit string or a
                    // quantity of 0 therefore keeps the row from being a note row.
                    if (string.IsNullOrEmpty(cinetWorkV1.CIN_1279_KENSETSU_SHIKIZAI_CD) &&
                        string.IsNullOrEmpty(cinetWorkV1.CIN_1213_HINMEI_NM) &&
                        cinetWorkV1.CIN_1218_MEISAI_SU == null &&
                        cinetWorkV1.CIN_1219_MEISAI_SU_TANI == null &&
                        cinetWorkV1.CIN_1222_TANKA == null &&
                        cinetWorkV1.CIN_1223_MEISAI_KG == null)
                    {
                        // The flag makes setDataUchiwake treat the row as a note row. Its detail
                        // is created only when Disp_No is 1, and its note text is attached to the
                        // current parent.
                        cinetWorkV1.Tekiyo_Gyo_Flg = true;
                        cinetWorkV1.Zokusei_Kbn = 0;
                        cinetWorkV1.Shubetsu_Kbn = 0;
                        return;
                    }
                    // Sub-codes above HOJOMEISAI_CD_89, other than HOJOMEISAI_CD_90, never reach
                    // this point and keep their values.
                    cinetWorkV1.Zokusei_Kbn = 0;
                    cinetWorkV1.Shubetsu_Kbn = 0;
                }
            }
        }
        #endregion

        #region "Cinet Ver.2 Method"

        /// <summary>
        /// Applies the same attribute code mapping as judgeUchiwakeMeisaiV1 to a version 2 row:
        /// codes 0 to 2 give 0, codes 3 to 5 give 1, and everything else, null included, gives 9.
        /// </summary>
        private int judgeUchiwakeMeisaiV2(DObjCinetFileWorkV2 cinetWorkV2)
        {
            var zokuseiCode
                = cinetWorkV2.CIN_1288_MEISAI_ZOKUSEI_CD;

            switch (zokuseiCode)
            {
                case "0":
                case "1":
                case "2":
                    return 0;

                case "3":
                case "4":
                case "5":
                    return 1;

                case "9":
                default:
                    return 9;
            }
        }

        /// <summary>
        /// 内訳属性コード・種別コードの設定(特別)(VERSION 2)
        /// </summary>
        /// <param name="cinetWorkV2"></param>
        private void setUchiwakeZokuseiShubetsuKbnV2(DObjCinetFileWorkV2 cinetWorkV2)
        {
            // This branches on the attribute code first. Unlike version 1, the sub-code is checked
            // inside each branch, and attribute codes other than 0, 1 and 2 leave the row
            // unchanged.
            switch (cinetWorkV2.CIN_1288_MEISAI_ZOKUSEI_CD)
            {
                case "0":
                    // The sub-code is parsed here and in the default branch. A non-numeric
                    // sub-code throws.
                    switch (int.Parse(cinetWorkV2.CIN_1289_HOJO_MEISAI_CD))
                    {
                        // Case labels need compile-time constants, so HOJOMEISAI_CD_80,
                        // HOJOMEISAI_CD_90 and HOJOMEISAI_CD_49 are constants.
                        case HOJOMEISAI_CD_80:
                            cinetWorkV2.Zokusei_Kbn = 1;
                            cinetWorkV2.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                            break;
                        // Sub-code 0 and HOJOMEISAI_CD_90 both give attribute 0. Kei_Kbn is not
                        // set here.
                        case 0:
                        case HOJOMEISAI_CD_90:
                            cinetWorkV2.Zokusei_Kbn = 0;
                            cinetWorkV2.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                            break;
                        default:
                            // Codes 80, 0 and 90 are handled before this branch. So this marks a
                            // note row only for sub-codes 1 to 49; other codes leave the row
                            // unchanged.
                            if (0 <= int.Parse(cinetWorkV2.CIN_1289_HOJO_MEISAI_CD) &&
                                int.Parse(cinetWorkV2.CIN_1289_HOJO_MEISAI_CD) <= HOJOMEISAI_CD_49)
                            {
                                // Together with the flag below, this makes a note row that
                                // setDataUchiwake attaches to the current parent.
                                cinetWorkV2.Zokusei_Kbn = 0;
                                cinetWorkV2.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                                cinetWorkV2.Tekiyo_Gyo_Flg = true;
                            }

                            break;
                    }

                    break;
                case "1":
                case "2":
                    // This is a text comparison, so a zero-padded sub-code does not match.
                    if (cinetWorkV2.CIN_1289_HOJO_MEISAI_CD == HOJOMEISAI_CD_80.ToString())
                    {
                        // Codes 1 and 2 change the row only for sub-code HOJOMEISAI_CD_80.
                        // Otherwise the row keeps its values.
                        cinetWorkV2.Zokusei_Kbn = 1;
                        cinetWorkV2.Shubetsu_Kbn = CategoryConstant.UCHIWAKE_SHUBETSU_KBN_3;
                    }
                    break;
            }
        }

        /// <summary>
        /// 明細属性コード・種別コードの設定(特別)(VERSION 2)
        /// </summary>
        /// <param name="cinetWorkV2"></param>
        private void setMeisaiZokuseiShubetsuKbnV2(DObjCinetFileWorkV2 cinetWorkV2)
        {
            // The parse runs before any check, so a null, empty or non-numeric sub-code throws
            // even for rows that no branch would change.
            int hojoMeisaiCd = int.Parse(cinetWorkV2.CIN_1289_HOJO_MEISAI_CD);

            // The checks run in order and the first match wins. Code 80 with no material code and
            // no amount gives attribute 1 here. Code 80 with a material code is handled further
            // below.
            if (hojoMeisaiCd == HOJOMEISAI_CD_80 &&
                String.IsNullOrEmpty(cinetWorkV2.CIN_1279_KENSETSU_SHIKIZAI_CD) &&
                cinetWorkV2.CIN_1223_MEISAI_KG == null)
            {
                // Returning here keeps a code 80 row with no material code and no amount out of
                // every later branch.
                cinetWorkV2.Zokusei_Kbn = 1;
                cinetWorkV2.Shubetsu_Kbn = 0;
                return;
            }

            // Version 2 marks a code 90 row with a material code as a total line without looking
            // at the name. Version 1 requires TXT_KEI in the name.
            if (hojoMeisaiCd == HOJOMEISAI_CD_90 &&
                !String.IsNullOrEmpty(cinetWorkV2.CIN_1279_KENSETSU_SHIKIZAI_CD))
            {
                cinetWorkV2.Zokusei_Kbn = 3;
                cinetWorkV2.Shubetsu_Kbn = 0;
                cinetWorkV2.Kei_Kbn = 1;
            }
            else if (hojoMeisaiCd == 0 &&
                !String.IsNullOrEmpty(cinetWorkV2.CIN_1279_KENSETSU_SHIKIZAI_CD))
            {
                // Sub-code 0 without a material code matches no branch and keeps its values.
                cinetWorkV2.Zokusei_Kbn = 0;
                cinetWorkV2.Shubetsu_Kbn = 0;
            }
            else if (1 <= hojoMeisaiCd && hojoMeisaiCd <= HOJOMEISAI_CD_49 &&
                cinetWorkV2.CIN_1218_MEISAI_SU == null &&
                cinetWorkV2.CIN_1219_MEISAI_SU_TANI == null &&
                cinetWorkV2.CIN_1222_TANKA == null &&
                cinetWorkV2.CIN_1223_MEISAI_KG == null)
            {
                // This branch requires all four values to be null. The later branch for the same
                // sub-code range also accepts 0 for quantity, unit price and amount.
                cinetWorkV2.Tekiyo_Gyo_Flg = true;
                cinetWorkV2.Zokusei_Kbn = 0;
                cinetWorkV2.Shubetsu_Kbn = 0;
            }
            else if (hojoMeisaiCd == HOJOMEISAI_CD_80 &&
                    !String.IsNullOrEmpty(cinetWorkV2.CIN_1279_KENSETSU_SHIKIZAI_CD))
            {
                // Code 80 with a material code gives a total line. Code 80 with an amount but no
                // material code matches no branch and is unchanged.
                cinetWorkV2.Zokusei_Kbn = 3;
                cinetWorkV2.Shubetsu_Kbn = 0;
                cinetWorkV2.Kei_Kbn = 1;
            }
            else if (1 <= hojoMeisaiCd && hojoMeisaiCd <= HOJOMEISAI_CD_49)
            {
                //（数量・単位・単価・金額の値が0または''の場合）
                if (cinetWorkV2.CIN_1218_MEISAI_SU == 0 || cinetWorkV2.CIN_1218_MEISAI_SU == null)
                {
                    // This is reached only when the earlier all-null check failed. Quantity 0,
                    // unit null, unit price null and amount 0 still makes a note row, while any
                    // non-null unit, even an empty one, does not.
                    if (cinetWorkV2.CIN_1219_MEISAI_SU_TANI == null)
                    {
                        if (cinetWorkV2.CIN_1222_TANKA == 0 || cinetWorkV2.CIN_1222_TANKA == null)
                        {
                            if (cinetWorkV2.CIN_1223_MEISAI_KG == 0 || cinetWorkV2.CIN_1223_MEISAI_KG == null)
                            {
                                // A row in this range that keeps a non-zero value anywhere is left
                                // unchanged. No branch sets it to an ordinary detail line with
                                // attribute 0.
                                cinetWorkV2.Tekiyo_Gyo_Flg = true;
                                cinetWorkV2.Zokusei_Kbn = 0;
                                cinetWorkV2.Shubetsu_Kbn = 0;
                            }
                        }
                    }
                }
            }
        }

        #endregion
    }
}
