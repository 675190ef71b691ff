/*
 * Turns the rows of compassWorkDT whose Uchiwake_Meisai is 0 into breakdown detail rows and
 * description rows, appended to torikomiUchiwakeDetail and torikomiUchiwakeTekiyo. Each row is
 * handled once per work category chosen on torikomisaki, and the category's position picks which
 * numbered column set is read. A row is either a breakdown line, which following description rows
 * attach to through tekiyoUchiwakeNo, or a description row, which adds two description lines and
 * merges its remarks into that breakdown. Display counters and a description countdown carry over
 * from row to row, so rows must arrive in order, and cutCrlfFrmUchiwakeBiko runs once after all
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Constant;
using Microsoft.VisualBasic.FileIO;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Compassインポート処理
    /// </summary>
    public partial class D060_CompassFileImport : ID000_FileImporter
    {
        #region 内訳設定処理
        /// <summary>
        /// 内訳設定処理
        /// </summary>
        private void setDataUchiwake()
        {
            // dispNo2 is the DISP_NO given to breakdown rows. Rows with OUTPUTNO 1, 2, 3 get 1, 2,
            // 3, but a first row whose OUTPUTNO is not 1 gets 2, because the counter starts at 1
            // and is raised before it is used.
            int? dispNo2 = 1;
            // tekiyoUchiwakeNo holds the Kari_Uchiwake_No of the latest breakdown row, and every
            // description line and remark merge is attached to it. It stays null until the first
            // breakdown row has been seen.
            long? tekiyoUchiwakeNo = null;
            // dispNo is the first display number for the next description lines of the current
            // breakdown. It goes back to 1 at each breakdown row and moves forward after the last
            // category by the number of lines added.
            int dispNo = 1;
            //入力した工事区分の取得
            var kojiKbn = new List<int>();
            // Empty categories are skipped and the rest keep the order Tanka1 to Tanka4. For
            // example, with Tanka1 empty and Tanka2 set, the Tanka2 value sits at index 0, and its
            // data is read from the *_1 columns.
            if (this.torikomisaki.Tanka1 != null)
            {
                // The first and last categories are found by comparing values, not positions. If
                // the same value is chosen twice, every position holding it counts as first, and
                // also as last when it is the final value.
                kojiKbn.Add(this.torikomisaki.Tanka1.Value);
            }
            if (this.torikomisaki.Tanka2 != null)
            {
                kojiKbn.Add(this.torikomisaki.Tanka2.Value);
            }
            if (this.torikomisaki.Tanka3 != null)
            {
                kojiKbn.Add(this.torikomisaki.Tanka3.Value);
            }
            if (this.torikomisaki.Tanka4 != null)
            {
                kojiKbn.Add(this.torikomisaki.Tanka4.Value);
            }
            // 工事区分ごとにはいっているデータをすべてリストに追加
            int? torikomiTorikomisaki = kojiKbn.First();
            // biko1Naiyo counts how many more description rows the latest breakdown may take. It
            // is set from JUZOKU_BUNBO and lowered by one per description row, but only while
            // handling the last category.
            int? biko1Naiyo = 0;
            // biko1NaiyoISNull is true while such a count is active. When it is true and
            // biko1Naiyo has reached 0, a row flagged as a description is taken as a breakdown
            // line instead. While it is false, flagged rows stay description rows with no limit.
            bool biko1NaiyoISNull = false;
            // Only rows with Uchiwake_Meisai == 0 are processed. Each row is visited once per
            // chosen work category, in the order Tanka1..Tanka4, and kojiKbn.First() throws when
            // no category was chosen.
            foreach (var items in this.compassWorkDT.Where(
                                                    item => item.Uchiwake_Meisai == 0).ToArray())
            {
                // 摘要行なしで内訳レベル別で内訳を作成
                foreach (var item in kojiKbn.Select((torikomisaki, index) => new { torikomisaki, index }))
                {
                    // 工事区分ごとに読み込んで内訳データの作成を行う
                    if (items.Tekiyo_Gyo_Flg == false ||
                     items.OUTPUTNO == 1 ||
                     (biko1NaiyoISNull &&
                     biko1Naiyo == 0))
                    {
                        // The flag is cleared on the shared row, so every later category for this
                        // row, and the check at 449, treat it as a breakdown line as well.
                        items.Tekiyo_Gyo_Flg = false;
                        // OUTPUTNO 1 restarts the display order at 1. Only the first category
                        // advances it, so all categories of one row share the same DISP_NO.
                        if (items.OUTPUTNO == 1)
                        {
                            dispNo2 = 1;
                        }
                        else if (item.torikomisaki == torikomiTorikomisaki)
                        {
                            dispNo2 = dispNo2 + 1;
                        }
                        // Fields shared by every category are copied straight from the row.
                        // UCHIWAKE_NO is the same Kari_Uchiwake_No for all categories, so
                        // MOTO_TEI_KBN tells the copies apart. Convert.ToInt32 throws if UID
                        // cannot be turned into an Int32, and that ends this method.
                        var wk = new UdtDataTorikomiUchiwakeDetail
                        {
                            UCHIWAKE_NO = items.Kari_Uchiwake_No,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            OYA_UCHIWAKE_NO = items.Kari_Oya_Uchiwake_No,
                            MOTO_TEI_KBN = item.torikomisaki,
                            UCHIWAKE_ZOKUSEI_KBN = items.Zokusei_Kbn,
                            UCHIWAKE_SHUBETSU_KBN = items.Shubetsu_Kbn,
                            KEI_KBN = items.Kei_Kbn,
                            UCHIWAKE_NM = items.SHUKEI_BUI_NM,
                            DISP_NO = dispNo2,
                            UCHIWAKE_SU_RT = 1,
                            UCHIWAKE_TN_RT = 1,
                            KEI_BIKO = items.KEIBIKO,
                            STATUS_KBN = items.STATUS,
                            CMP_KOUSIN_HIDUKE = items.KOSHIN_HIZUKE,
                            CMP_INJI_PAGE_NO = items.PAGE_BANGO,
                            CMP_INJI_KAISO = items.KAISO,
                            CMP_GYOSHALINK_UID = Convert.ToInt32(items.UID),
                            PRT_KINTOWARI_KBN = convertKintowariKbn(items.KINTO_WARITSUKE),
                            UCHIWAKE_COMMENT_COLOR = convertColor(items.FUSEN),
                            SHOHIZEI_FLG = items.Shohizei_Flg
                        };
                        // For this option a budget code of "00000" counts as empty and is not
                        // copied into KIGO_NM.
                        if (App.Current.OptionCode == ClientConstant.OPT_CODE.kekkygno &&
                            items.Yosan_Cd != null && items.Yosan_Cd != "00000")
                        {
                            wk.KIGO_NM = items.Yosan_Cd;
                        }
                        // tekiyoFlg takes the KANKEIDUKE value of the chosen column set. It is
                        // checked only after the amount breakdown type has been chosen.
                        int? tekiyoFlg = null;
                        // item.index picks the column set: index 0 reads the *_1 fields, up to
                        // index 3 reading the *_4 fields. The position in kojiKbn decides the
                        // columns, not the category value.
                        switch (item.index)
                        {
                            case 0:
                                wk.UCHIWAKE_SU = items.SURYO_1;
                                // The quantity formula read here later decides the quantity
                                // breakdown type, which is 2 when it has text and 0 otherwise.
                                wk.UCHIWAKE_SU_KEISANSHIKI = items.SUKEISANSHIKI_1;
                                wk.UCHIWAKE_SU_SHOSU_KETA = items.SHOSUHYOGEN_1;
                                if (items.TANI_CD_1 != null)
                                {
                                    // The numeric unit code is stored as text. When TANI_CD_1 is
                                    // null, TANI_CD stays unset unless the option lookup below
                                    // fills it.
                                    wk.TANI_CD = items.TANI_CD_1.ToString();
                                }
                                // For this option, when bizFLg is set, the unit code is looked up
                                // by unit name and replaces the numeric code read above.
                                if (App.Current.OptionCode ==
                                    ClientConstant.OPT_CODE.teldelia && bizFLg)
                                {
                                    wk.TANI_CD = GetTaniByName(items.TANI_1).TANI_CD;
                                }
                                wk.TANI_NM = items.TANI_1;
                                wk.UCHIWAKE_TN = items.TANKA_1;
                                // A unit price formula read here can later make the amount
                                // breakdown type 5 when the row has no input attribute symbol.
                                wk.UCHIWAKE_TN_KEISANSHIKI = items.TANKAKEISANSHIKI_1;
                                wk.UCHIWAKE_KG = items.KINGAKU_1;
                                // When only the upper remark is present it is used as is. Every
                                // other case, including both being empty, goes through
                                // concatJodanGedan.
                                if (!string.IsNullOrEmpty(items.BIKO_UE_1) && string.IsNullOrEmpty(items.BIKO_SHITA_1))
                                {
                                    wk.UCHIWAKE_BIKO = items.BIKO_UE_1;
                                }
                                else
                                {
                                    wk.UCHIWAKE_BIKO = concatJodanGedan(items.BIKO_UE_1, items.BIKO_SHITA_1);
                                }
                                wk.KANKEIGIRI_FLG = items.Kankeigiri_Flg_1;
                                wk.MOKUHYO_KG = items.MOKUHYO_KG_1;
                                wk.NEBIKI_KG = items.MEBIKI_1;
                                // A KANKEIDUKE value of 1 later forces the amount breakdown type
                                // to 6, and only for the detail row of this category.
                                tekiyoFlg = items.KANKEIDUKE_1;
                                break;
                            // Index 1 repeats the index 0 steps on the *_2 columns, including the
                            // option-specific unit lookup and the remark rule.
                            case 1:
                                wk.UCHIWAKE_SU = items.SURYO_2;
                                wk.UCHIWAKE_SU_KEISANSHIKI = items.SUKEISANSHIKI_2;
                                wk.UCHIWAKE_SU_SHOSU_KETA = items.SHOSUHYOGEN_2;
                                if (items.TANI_CD_2 != null)
                                {
                                    wk.TANI_CD = items.TANI_CD_2.ToString();
                                }
                                if (App.Current.OptionCode ==
                                    ClientConstant.OPT_CODE.teldelia && bizFLg)
                                {
                                    wk.TANI_CD = GetTaniByName(items.TANI_2).TANI_CD;
                                }
                                wk.TANI_NM = items.TANI_2;
                                wk.UCHIWAKE_TN = items.TANKA_2;
                                wk.UCHIWAKE_TN_KEISANSHIKI = items.TANKAKEISANSHIKI_2;
                                wk.UCHIWAKE_KG = items.KINGAKU_2;
                                if (!string.IsNullOrEmpty(items.BIKO_UE_2) && string.IsNullOrEmpty(items.BIKO_SHITA_2))
                                {
                                    wk.UCHIWAKE_BIKO = items.BIKO_UE_2;
                                }
                                else
                                {
                                    wk.UCHIWAKE_BIKO = concatJodanGedan(items.BIKO_UE_2, items.BIKO_SHITA_2);
                                }
                                wk.KANKEIGIRI_FLG = items.Kankeigiri_Flg_2;
                                wk.MOKUHYO_KG = items.MOKUHYO_KG_2;
                                wk.NEBIKI_KG = items.MEBIKI_2;
                                tekiyoFlg = items.KANKEIDUKE_2;
                                break;
                            // Index 2 repeats the same steps on the *_3 columns.
                            case 2:
                                wk.UCHIWAKE_SU = items.SURYO_3;
                                wk.UCHIWAKE_SU_KEISANSHIKI = items.SUKEISANSHIKI_3;
                                wk.UCHIWAKE_SU_SHOSU_KETA = items.SHOSUHYOGEN_3;
                                if (items.TANI_CD_3 != null)
                                {
                                    wk.TANI_CD = items.TANI_CD_3.ToString();
                                }
                                if (App.Current.OptionCode ==
                                    ClientConstant.OPT_CODE.teldelia && bizFLg)
                                {
                                    wk.TANI_CD = GetTaniByName(items.TANI_3).TANI_CD;
                                }
                                wk.TANI_NM = items.TANI_3;
                                wk.UCHIWAKE_TN = items.TANKA_3;
                                wk.UCHIWAKE_TN_KEISANSHIKI = items.TANKAKEISANSHIKI_3;
                                wk.UCHIWAKE_KG = items.KINGAKU_3;
                                if (!string.IsNullOrEmpty(items.BIKO_UE_3) && string.IsNullOrEmpty(items.BIKO_SHITA_3))
                                {
                                    wk.UCHIWAKE_BIKO = items.BIKO_UE_3;
                                }
                                else
                                {
                                    wk.UCHIWAKE_BIKO = concatJodanGedan(items.BIKO_UE_3, items.BIKO_SHITA_3);
                                }
                                wk.KANKEIGIRI_FLG = items.Kankeigiri_Flg_3;
                                wk.MOKUHYO_KG = items.MOKUHYO_KG_3;
                                wk.NEBIKI_KG = items.MEBIKI_3;
                                tekiyoFlg = items.KANKEIDUKE_3;
                                break;
                            // Index 3 is the last possible position, since kojiKbn holds at most
                            // four categories. It reads the *_4 columns.
                            case 3:
                                wk.UCHIWAKE_SU = items.SURYO_4;
                                wk.UCHIWAKE_SU_KEISANSHIKI = items.SUKEISANSHIKI_4;
                                wk.UCHIWAKE_SU_SHOSU_KETA = items.SHOSUHYOGEN_4;
                                if (items.TANI_CD_4 != null)
                                {
                                    wk.TANI_CD = items.TANI_CD_4.ToString();
                                }
                                if (App.Current.OptionCode ==
                                    ClientConstant.OPT_CODE.teldelia && bizFLg)
                                {
                                    wk.TANI_CD = GetTaniByName(items.TANI_4).TANI_CD;
                                }
                                wk.TANI_NM = items.TANI_4;
                                wk.UCHIWAKE_TN = items.TANKA_4;
                                wk.UCHIWAKE_TN_KEISANSHIKI = items.TANKAKEISANSHIKI_4;
                                wk.UCHIWAKE_KG = items.KINGAKU_4;
                                if (!string.IsNullOrEmpty(items.BIKO_UE_4) && string.IsNullOrEmpty(items.BIKO_SHITA_4))
                                {
                                    wk.UCHIWAKE_BIKO = items.BIKO_UE_4;
                                }
                                else
                                {
                                    wk.UCHIWAKE_BIKO = concatJodanGedan(items.BIKO_UE_4, items.BIKO_SHITA_4);
                                }
                                wk.KANKEIGIRI_FLG = items.Kankeigiri_Flg_4;
                                wk.MOKUHYO_KG = items.MOKUHYO_KG_4;
                                wk.NEBIKI_KG = items.MEBIKI_4;
                                tekiyoFlg = items.KANKEIDUKE_4;
                                break;
                        }
                        // Codes are trimmed and zero-padded to a fixed width. A null code becomes
                        // all zeros, for example "00" here and "0000" below. A value longer than
                        // the width is kept whole, because PadLeft never cuts.
                        if (items.SHUMOKU_CD == null)
                        {
                            wk.SHUMOKU_CD = string.Empty.PadLeft(2, '0');
                        }
                        else
                        {
                            wk.SHUMOKU_CD = items.SHUMOKU_CD.Trim().PadLeft(2, '0');
                        }
                        if (items.KAMOKU_CD == null)
                        {
                            wk.KAMOKU_CD = string.Empty.PadLeft(4, '0');
                        }
                        else
                        {
                            // For example, a KAMOKU_CD of " 12 " is trimmed to "12" and becomes
                            // "0012".
                            wk.KAMOKU_CD = items.KAMOKU_CD.Trim().PadLeft(4, '0');
                        }
                        // Only under this option does the length of SHUKEI_CD change the result.
                        // Other options always trim the code and pad it to four digits, like
                        // KAMOKU_CD.
                        if (App.Current.OptionCode ==
                                ClientConstant.OPT_CODE.teldelia)
                        {
                            if (items.SHUKEI_CD == null)
                            {
                                wk.SAIMOKU_CD = string.Empty.PadLeft(4, '0');
                            }
                            else if (items.SHUKEI_CD.Length == 3)
                            {
                                // The length is checked before trimming, so surrounding spaces
                                // count toward the three characters.
                                if (this.bizFLg)
                                {
                                    // With bizFLg a three-character code gets a leading "1", so
                                    // "123" becomes "1123". Without bizFLg the same code becomes
                                    // "0123".
                                    wk.SAIMOKU_CD = ("1" + items.SHUKEI_CD).PadRight(4, '0');
                                }
                                else
                                {
                                    wk.SAIMOKU_CD = items.SHUKEI_CD.Trim().PadLeft(4, '0');
                                }
                            }
                            else
                            {
                                // Any other length is trimmed and padded, so "45" becomes "0045".
                                wk.SAIMOKU_CD = items.SHUKEI_CD.Trim().PadLeft(4, '0');
                            }
                        }
                        else
                        {
                            if (items.SHUKEI_CD == null)
                            {
                                wk.SAIMOKU_CD = string.Empty.PadLeft(4, '0');
                            }
                            else
                            {
                                wk.SAIMOKU_CD = items.SHUKEI_CD.Trim().PadLeft(4, '0');
                            }
                        }
                        // The three user codes follow the same rule as KAMOKU_CD. A null code
                        // gives "0000", and the result is never shorter than four characters.
                        if (items.USER_CD_1 == null)
                        {
                            wk.USER_CODE1_TXT = string.Empty.PadLeft(4, '0');
                        }
                        else
                        {
                            wk.USER_CODE1_TXT = items.USER_CD_1.Trim().PadLeft(4, '0');
                        }
                        if (items.USER_CD_2 == null)
                        {
                            wk.USER_CODE2_TXT = string.Empty.PadLeft(4, '0');
                        }
                        else
                        {
                            wk.USER_CODE2_TXT = items.USER_CD_2.Trim().PadLeft(4, '0');
                        }
                        if (items.USER_CD_3 == null)
                        {
                            wk.USER_CODE3_TXT = string.Empty.PadLeft(4, '0');
                        }
                        else
                        {
                            wk.USER_CODE3_TXT = items.USER_CD_3.Trim().PadLeft(4, '0');
                        }
                        //数量内訳区分
                        if (!string.IsNullOrEmpty(wk.UCHIWAKE_SU_KEISANSHIKI))
                        {
                            // Any formula text makes the type 2. Null and the empty string both
                            // give 0.
                            wk.UCHIWAKE_SU_UCHI_KBN = 2;
                        }
                        else
                        {
                            wk.UCHIWAKE_SU_UCHI_KBN = 0;
                        }
                        //単価小数点以下桁数
                        wk.UCHIWAKE_TN_SHOSU_KETA = 0;
                        //金額内訳区分
                        switch (items.NYURYOKU_ZOKUSEI)
                        {
                            // An input attribute symbol picks a fixed amount type from 10 to 14
                            // and skips every other rule in this switch. The match is exact and
                            // case-sensitive, so "d" falls to the default case.
                            case "*":
                                wk.UCHIWAKE_KIN_UCHI_KBN = 10;
                                break;
                            case "+":
                                wk.UCHIWAKE_KIN_UCHI_KBN = 11;
                                break;
                            case "-":
                                wk.UCHIWAKE_KIN_UCHI_KBN = 12;
                                break;
                            case "D":
                                wk.UCHIWAKE_KIN_UCHI_KBN = 13;
                                break;
                            case "E":
                                wk.UCHIWAKE_KIN_UCHI_KBN = 14;
                                break;
                            default:
                                // With no symbol, a row amount type of 0 is refined by the unit
                                // price formula. Any other value is worked out again from the
                                // category, the amount and the row fields.
                                if (items.Kin_Uchi_Kbn == 0)
                                {
                                    if (!string.IsNullOrEmpty(wk.UCHIWAKE_TN_KEISANSHIKI))
                                    {
                                        // A unit price formula text makes the type 5.
                                        wk.UCHIWAKE_KIN_UCHI_KBN = 5;
                                    }
                                    else
                                    {
                                        // Kin_Uchi_Kbn is 0 in this branch, so the type becomes 0.
                                        wk.UCHIWAKE_KIN_UCHI_KBN = items.Kin_Uchi_Kbn;
                                    }
                                }
                                else
                                {
                                    // The Uchiwake_Meisai passed here is always 0, because only
                                    // such rows reach this loop. The third argument is always
                                    // null.
                                    wk.UCHIWAKE_KIN_UCHI_KBN =
                                    Model.D000_FileImportCommon.JudgeKgUchiwakeKbn(item.torikomisaki,
                                                                                   wk.UCHIWAKE_KG,
                                                                                   null,
                                                                                   items.Uchiwake_Meisai,
                                                                                   items.Shubetsu_Kbn);
                                }
                                break;
                        }
                        // This runs after the switch, so a linked description item is always type
                        // 6 whatever the input attribute says.
                        if (tekiyoFlg == 1)
                        {
                            //関係づけ摘要項目は金額内訳区分を”６”に固定
                            wk.UCHIWAKE_KIN_UCHI_KBN = 6;
                        }
                        //名称連動元定区分
                        wk.UCHIWAKE_NM_RENDO_MOTO_TEI_KBN = null;
                        //摘要単価連動元定区分
                        wk.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN = null;
                        //数量連動元定区分
                        wk.UCHIWAKE_SU_RENDO_MOTO_TEI_KBN =
                            Model.D000_FileImportCommon.JudgeSuRendoMotoTeiKbn(wk.UCHIWAKE_SU_UCHI_KBN);
                        //単位連動元定区分
                        wk.UCHIWAKE_TANI_RENDO_MOTO_TEI_KBN = null;
                        //単価連動元定区分
                        wk.UCHIWAKE_TN_RENDO_MOTO_TEI_KBN =
                            Model.D000_FileImportCommon.JudgeTnRendoMotoTeiKbn(wk.UCHIWAKE_KIN_UCHI_KBN);
                        //印刷時自動付番スキップフラグ
                        if (items.BANNASHI_ZOKUSEI == "N")
                        {
                            // Only an exact "N" sets the skip flag. Any other value, including
                            // null, clears it.
                            wk.PRINT_AUTOKIGO_SKIP_FLG = true;
                        }
                        else
                        {
                            wk.PRINT_AUTOKIGO_SKIP_FLG = false;
                        }
                        //改ページフラグ
                        if (items.KAIPAGEZOKUSEI == "P")
                        {
                            // Only an exact "P" sets the page break. Other values, including null,
                            // leave it false.
                            wk.KAIPAGE_FLG = true;
                        }
                        else
                        {
                            wk.KAIPAGE_FLG = false;
                        }
                        if (!string.IsNullOrEmpty(items.KIKAKU_UE) && !string.IsNullOrEmpty(items.KIKAKU_SHITA))
                        {
                            // The description start type is 1 only when both the upper and the
                            // lower specification texts are non-empty. One of them alone gives 0.
                            wk.TEKIYO_KAISHI_KBN = 1;
                        }
                        else
                        {
                            wk.TEKIYO_KAISHI_KBN = 0;
                        }
                        // A positive number code is shifted down by one, so 3 becomes 2. Zero or a
                        // negative value is kept, and a null value leaves the symbol type unset.
                        if (items.BANGO_CD.HasValue)
                        {
                            if (items.BANGO_CD > 0)
                            {
                                wk.UCHIWAKE_KIGO_KBN = items.BANGO_CD - 1;
                            }
                            else
                            {
                                wk.UCHIWAKE_KIGO_KBN = items.BANGO_CD;
                            }
                        }
                        //金額が入っていない場合には数量、単価をクリアする
                        if (wk.TANI_NM == null)
                        {
                            // The three values are cleared only when there is no unit name and
                            // each one is 0 or null. For example, quantity 0, price null and
                            // amount 0 all become null. A unit name keeps the zeros, and so does
                            // an empty unit name, since it is not null.
                            if ((wk.UCHIWAKE_SU == 0 || wk.UCHIWAKE_SU == null)
                              && (wk.UCHIWAKE_TN == 0 || wk.UCHIWAKE_TN == null)
                              && (wk.UCHIWAKE_KG == 0 || wk.UCHIWAKE_KG == null))
                            {
                                wk.UCHIWAKE_SU = null;
                                wk.UCHIWAKE_TN = null;
                                wk.UCHIWAKE_KG = null;
                            }
                        }
                        //データセットにデータ追加
                        this.torikomiUchiwakeDetail.Add(wk);
                        //次の項目用摘要用の表示順
                        if (item.torikomisaki == torikomiTorikomisaki)
                        {
                            // Only the first category resets the description order and records
                            // this row as the owner of the description lines that follow. Later
                            // categories reuse that number, which is the same Kari_Uchiwake_No.
                            dispNo = 1;
                            tekiyoUchiwakeNo = items.Kari_Uchiwake_No;
                        }
                        // The last category decides how many following rows are description rows.
                        // For example, JUZOKU_BUNBO 2 means the next two rows are treated as
                        // descriptions even when their description flag is false.
                        if (item.torikomisaki == kojiKbn.Last())
                        {
                            // A positive JUZOKU_BUNBO starts a new countdown. Null or 0 ends any
                            // countdown, so the flagged rows that follow stay descriptions with no
                            // limit.
                            if (items.JUZOKU_BUNBO != null && items.JUZOKU_BUNBO > 0)
                            {
                                biko1Naiyo = items.JUZOKU_BUNBO;
                                biko1NaiyoISNull = true;
                            }
                            else
                            {
                                biko1NaiyoISNull = false;
                            }
                        }
                    }
                    // wDispNo counts the description lines added for this category. Since dispNo
                    // only moves forward after the last category, every category numbers its
                    // descriptions from the same starting point.
                    var wDispNo = 0;
                    // When the row is a breakdown line, each non-empty upper or lower
                    // specification text becomes a description line under it.
                    if (items.Tekiyo_Gyo_Flg == false || items.OUTPUTNO == 1)
                    {
                        //企画上下データの摘要
                        if (!string.IsNullOrEmpty(items.KIKAKU_UE))
                        {
                            // The row's own specification texts are numbered from dispNo, which
                            // was just reset to 1 at the first category. Upper and lower text
                            // therefore take 1 and 2.
                            var wkTekiyo = new UdtDataTorikomiUchiwakeTekiyo
                            {
                                UCHIWAKE_NO = tekiyoUchiwakeNo,
                                MOTO_TEI_KBN = item.torikomisaki,
                                DISP_NO = dispNo + wDispNo,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = items.KIKAKU_UE,
                            };
                            this.torikomiUchiwakeTekiyo.Add(wkTekiyo);
                            wDispNo = wDispNo + 1;
                        }
                        // The lower text follows right after the upper one. When the upper text is
                        // empty, it takes dispNo itself.
                        if (!string.IsNullOrEmpty(items.KIKAKU_SHITA))
                        {
                            var wkTekiyo = new UdtDataTorikomiUchiwakeTekiyo
                            {
                                UCHIWAKE_NO = tekiyoUchiwakeNo,
                                MOTO_TEI_KBN = item.torikomisaki,
                                DISP_NO = dispNo + wDispNo,
                                BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                TEKIYO_NM = items.KIKAKU_SHITA,
                            };
                            this.torikomiUchiwakeTekiyo.Add(wkTekiyo);
                            wDispNo = wDispNo + 1;
                        }
                    }
                    else
                    {
                        // 工事区分の最初のデータ
                        if (item.torikomisaki == kojiKbn.First() && dispNo == 1)
                        {
                            //事業上下段摘要の設定
                            D000_FileImportCommon.SetJigyoJodan(this.torikomiUchiwakeDetail,
                            tekiyoUchiwakeNo);
                        }
                        // On a description row both upper and lower lines are added, even when the
                        // text is empty, so each description row always takes exactly two display
                        // numbers.
                        var wkTekiyo = new UdtDataTorikomiUchiwakeTekiyo
                        {
                            UCHIWAKE_NO = tekiyoUchiwakeNo,
                            MOTO_TEI_KBN = item.torikomisaki,
                            DISP_NO = dispNo + wDispNo,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            TEKIYO_NM = items.KIKAKU_UE,
                        };
                        // SetJigyoJodan runs only at the first category and only while dispNo is
                        // still 1, that is, before any description line has been numbered under
                        // the current breakdown. Here the upper line takes dispNo and the lower
                        // line dispNo plus one. For example, with dispNo 3 they get 3 and 4, and
                        // dispNo moves to 5 after the last category.
                        this.torikomiUchiwakeTekiyo.Add(wkTekiyo);
                        wDispNo = wDispNo + 1;
                        var wkTekiyo2 = new UdtDataTorikomiUchiwakeTekiyo
                        {
                            UCHIWAKE_NO = tekiyoUchiwakeNo,
                            MOTO_TEI_KBN = item.torikomisaki,
                            DISP_NO = dispNo + wDispNo,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            TEKIYO_NM = items.KIKAKU_SHITA,
                        };
                        this.torikomiUchiwakeTekiyo.Add(wkTekiyo2);
                        wDispNo = wDispNo + 1;
                        //事業上下段の行数
                        if (item.torikomisaki == kojiKbn.Last())
                        {
                            if (biko1NaiyoISNull)
                            {
                                // The countdown drops once per description row, not once per
                                // category, because it runs only at the last category. With
                                // JUZOKU_BUNBO 2 the counter goes 2, 1, 0 over two description
                                // rows, and the next flagged row becomes a breakdown.
                                biko1Naiyo = biko1Naiyo - 1;
                            }
                        }
                        //備考の上段下段を結合
                        string shodan = null;
                        string gedan = null;
                        // The remark columns are picked by position, as in the detail switch, so
                        // each category merges only its own remarks.
                        switch (item.index)
                        {
                            case 0:
                                shodan = items.BIKO_UE_1;
                                gedan = items.BIKO_SHITA_1;
                                break;
                            case 1:
                                shodan = items.BIKO_UE_2;
                                gedan = items.BIKO_SHITA_2;
                                break;
                            case 2:
                                shodan = items.BIKO_UE_3;
                                gedan = items.BIKO_SHITA_3;
                                break;
                            case 3:
                                shodan = items.BIKO_UE_4;
                                gedan = items.BIKO_SHITA_4;
                                break;
                        }
                        // Null remarks become empty strings, so the joined text always holds
                        // exactly one line break between the upper and lower parts.
                        shodan = shodan ?? string.Empty;
                        gedan = gedan ?? string.Empty;
                        // For example, upper "A" and lower null give "A" followed by one line
                        // break.
                        string uchisu = shodan + "\r\n" + gedan;
                        //摘要の対象となる内訳を検索
                        var target = torikomiUchiwakeDetail.Where(A => A.BUKEN_NO == this.torikomiSetei.BUKEN_NO
                                                   && A.UCHIWAKE_NO == tekiyoUchiwakeNo
                                                   && A.MOTO_TEI_KBN == item.torikomisaki).DefaultIfEmpty().First();
                        // The target is the detail row of this category that owns the current
                        // description lines. DefaultIfEmpty().First() gives null when no such row
                        // exists, and then the remarks are not merged anywhere. For example, a
                        // null remark merged with upper "A" and lower "B" becomes two line breaks,
                        // then "A", a line break and "B".
                        if (target != null)
                        {
                            // Each merge puts a line break in front of the new part, and a null
                            // remark starts as a line break. This leaves leading line breaks in
                            // the text.
                            target.UCHIWAKE_BIKO = (target.UCHIWAKE_BIKO ?? "\r\n") + "\r\n" + uchisu;
                        }
                    }
                    // The shared description order moves forward only after the last category, by
                    // the number of lines that category added. For example, dispNo 1 with two
                    // lines added becomes 3.
                    if (item.torikomisaki == kojiKbn.Last())
                    {
                        dispNo = dispNo + wDispNo;
                    }
                }
            }
            // 項目毎の先頭の改行を削除
            cutCrlfFrmUchiwakeBiko();
        }
        #endregion
    }
}
