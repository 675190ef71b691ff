/*
 * Builds the single Compass work row for one estimate detail line. Header columns come from the
 * parent breakdown, the owning breakdown and the detail itself. Then each entry of motoTeiKbnList,
 * by its position, fills one of four numbered column sets (quantity, unit, price, amount and
 * companions) from its matching detail record, and slots past the list's end are zero-filled. The
 * method reads the shared fields motoTeiKbnList, motoTeiKbnHanyoNameRet and gaibu_system_kbn. A
 * detail of level 3 or deeper sets isExist3jiMeisai and yields null, so callers get either null or
 * a one-row list.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    ///     見積書エクスポートCompassファイル作成クラス
    /// </summary>
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        ///     Compassファイルワーク用DataTableに明細情報を取得する
        /// </summary>
        /// <param name="oyaUchiwakeInfRet">引数.内訳情報(親)</param>
        /// <param name="uchiwakeInfRet">引数.内訳情報</param>
        /// <param name="meisaiInfRet">引数.明細情報</param>
        /// <param name="meisaiDetailRet">引数.明細詳細情報</param>
        /// <param name="meisaikeTekiyoRet">引数.明細摘要情報</param>
        /// <returns>Compassファイルワーク用DataTable</returns>
        private IEnumerable<DObjCompassFileWorkDT> CreateMeisaiDataWork(
            UdtDatateikyoUchiwakeInfRet oyaUchiwakeInfRet,
            UdtDatateikyoUchiwakeInfRet uchiwakeInfRet,
            UdtDatateikyoMeisaiInfRet meisaiInfRet,
            IEnumerable<UdtDatateikyoMeisaiDetailRet> meisaiDetailRet,
            IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meisaikeTekiyoRet)
        {
            // The list never holds more than the one row dr, which is added only after every
            // column has been written.
            List<DObjCompassFileWorkDT> dtMeisai = new List<DObjCompassFileWorkDT>();
            DObjCompassFileWorkDT dr = new DObjCompassFileWorkDT();

            dr.Uchiwake_Meisai = 1;
            dr.Kari_Meisai_No = meisaiInfRet.MEISAI_NO;
            // SOU_NO is derived by the shared helper from three level numbers: the parent
            // breakdown's, the owning breakdown's and the detail's MEISAI_KAISO.
            dr.SOU_NO = H000_FileExportCommon.GetMeisaiKaisoNo(oyaUchiwakeInfRet.UCHIWAKE_KAISO_NO
                                                        , uchiwakeInfRet.UCHIWAKE_KAISO_NO
                                                        , meisaiInfRet.MEISAI_KAISO);
            // CreateUchiwakeMeisaiDataWork receives dr by reference after Uchiwake_Meisai,
            // Kari_Meisai_No and SOU_NO are set on it. Its return value becomes OUTPUTNO. It runs
            // even for details that the level check below then discards.
            dr.OUTPUTNO = CreateUchiwakeMeisaiDataWork(ref dr);

            // Any MEISAI_KAISO of 2 or more is typed "B", and 1, 0 or lower is typed "M". Levels 3
            // and deeper are dropped right after, so only level-2 rows leave this method as "B".
            if (meisaiInfRet.MEISAI_KAISO >= 2)
            {
                //①データ種別
                dr.DATASHUBETSU = "B";
            }
            else
            {
                dr.DATASHUBETSU = "M";
            }

            // Returning null here, rather than an empty list, while raising isExist3jiMeisai marks
            // a hidden deeper-level detail for the caller. Everything set on dr so far is
            // discarded.
            if (meisaiInfRet.MEISAI_KAISO >= 3)
            {
                //3次以上の場合は非表示
                isExist3jiMeisai = true;
                return null;
            }
            // From here on meisaiDetailRet.First() is called without a guard, so meisaiDetailRet
            // must hold at least one element; an empty sequence makes First throw
            // InvalidOperationException. Its first element supplies the record attribute,
            // BESHI_BUNBO and BESHI_BUNBO_SHOSU.
            setMeisaiChildKaiso(meisaiInfRet, ref dr);

            //明細記録属性変換
            setMeisaiRecordZokusei(meisaiInfRet, meisaiDetailRet.First(), ref dr);
            //見積書 改頁区分から改頁属性列を取得
            if (meisaiInfRet.KAIPAGE_FLG == true)
            {
                // KAIPAGE_FLG is nullable. True writes "P" and false writes a single space. Null
                // matches neither branch and leaves KAIPAGEZOKUSEI as it stood after the calls
                // above.
                dr.KAIPAGEZOKUSEI = "P";
            }
            else if (meisaiInfRet.KAIPAGE_FLG == false)
            {
                dr.KAIPAGEZOKUSEI = " ";
            }

            //番号データ
            dr.BANGO_CD = uchiwakeInfRet.UCHIWAKE_KIGO_KBN;
            //K-Escompassから出力の場合は記号

            //計表現前
            dr.KEIHYOGEN_MAE = meisaiInfRet.KEI_MAE_NM;
            //計表現後
            dr.KEIHYOGEN_ATO = meisaiInfRet.KEI_ATO_NM;
            //集計部位名称
            dr.SHUKEI_BUI_NM = meisaiInfRet.BUI_NM;
            //別紙単位
            dr.BESHI_BUNBO = meisaiDetailRet.First().BESHI_BUNBO_TANI_SU;

            //航目
            dr.SHUMOKU_CD = uchiwakeInfRet.SHUMOKU_CD != null ? uchiwakeInfRet.SHUMOKU_CD : "00";
            //工種
            dr.KAMOKU_CD = meisaiInfRet.KAMOKU_CD != null ? meisaiInfRet.KAMOKU_CD : "0000";
            //部位
            dr.BUI_CD = meisaiInfRet.BUI_CD;
            //名称コード
            dr.ZAIRYO_CD = meisaiInfRet.MEISHO_CD;
            //規格
            dr.KIKAKU_CD = meisaiInfRet.TEKIYO_CD;
            //集計
            dr.SHUKEI_CD = meisaiInfRet.SHUKEI_1_CODE_TXT;

            // The option code is read from the running WPF application object, so
            // Application.Current must be of type App or the cast throws InvalidCastException.
            if (((App)Application.Current).OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.ralvimex)
            {
                // SAIMOKU_CD overwrites the SHUKEI_CD copied from SHUKEI_1_CODE_TXT above. Null
                // gives the HASU_CHOSEI_CD_SESU_KIRISUTE constant, and a four-character code loses
                // its first character, so "ABCD" becomes "BCD". Any other length, including empty,
                // is copied as is.
                if (meisaiInfRet.SAIMOKU_CD == null)
                {
                    dr.SHUKEI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;
                }
                else if (meisaiInfRet.SAIMOKU_CD.Length == 4)
                {
                    dr.SHUKEI_CD = meisaiInfRet.SAIMOKU_CD.Substring(1);
                }
                else
                {
                    dr.SHUKEI_CD = meisaiInfRet.SAIMOKU_CD;
                }
            }
            else
            {
                // Every other option code goes through the same three cases: null, four
                // characters, and copied as is.
                if (meisaiInfRet.SAIMOKU_CD == null)
                {
                    dr.SHUKEI_CD = HASU_CHOSEI_CD_SESU_KIRISUTE;
                }
                else if (meisaiInfRet.SAIMOKU_CD.Length == 4)
                {
                    dr.SHUKEI_CD = meisaiInfRet.SAIMOKU_CD.Substring(1);
                }
                else
                {
                    dr.SHUKEI_CD = meisaiInfRet.SAIMOKU_CD;
                }
            }

            //内訳
            switch (meisaiInfRet.NAIGAI_KBN)
            {
                // The source division is translated with 1 and 2 swapped: 0 stays 0, 1 becomes 2
                // and 2 becomes 1. Any other value falls to the default of 0.
                case 0:
                    dr.NAIGAI_KBN = 0;
                    break;
                case 1:
                    dr.NAIGAI_KBN = 2;
                    break;
                case 2:
                    dr.NAIGAI_KBN = 1;
                    break;
                default:
                    //0を固定値をセットする
                    dr.NAIGAI_KBN = 0;
                    break;
            }

            //名称コード
            dr.LIST_CD = meisaiInfRet.SHIAGE_LIST_CD;
            //分類１
            dr.USER_CD_1 = meisaiInfRet.USER_CODE1_TXT;
            //分類２
            dr.USER_CD_2 = meisaiInfRet.USER_CODE2_TXT;
            //分類３
            dr.USER_CD_3 = meisaiInfRet.USER_CODE3_TXT;

            ///////////////////////////////////////////////////////////////////////////////////
            #region 見積書エクスポートから追加
            ///////////////////////////////////////////////////////////////////////////////////
            //歩掛割区分
            dr.KINTO_WARITSUKE = convertKintowariKbn(meisaiInfRet.PRT_KINTOWARI_KBN);
            // 別紙小数桁数
            dr.BESHI_BUNBO_SHOSU = meisaiDetailRet.First().BESHI_BUNBO_SHOSU;
            //0金額印字区分
            dr.ZERO_INJI = 0;
            //別紙タイトル種別
            dr.BESSHI_TAITOL_SHUBETSU = 0;
            //付箋
            dr.FUSEN = convertColor(meisaiInfRet.MEISAI_COMMENT_COLOR);
            //回掛
            dr.KAISO = 1;
            //分類４
            dr.USER_CD_4 = meisaiInfRet.USER_CODE4_TXT;
            //分類５
            dr.USER_CD_5 = meisaiInfRet.USER_CODE5_TXT;
            ///////////////////////////////////////////////////////////////////////////////////
            #endregion
            ///////////////////////////////////////////////////////////////////////////////////

            //明細のエリアは1～4
            //1は「数量」、「単位」、「単価」、「金額」、「詳細１」に値あるとき
            //2は「数量」、「単位」、「単価」、「金額」に値あるとき
            //3は「詳細１」がないとき
            //4は「詳細１」and「詳細２」に値ないとき
            //　※でかい明細両方に値があることはない
            int outputNoIndex = 1;
            // Each entry of motoTeiKbnList owns one column slot by position: the first entry fills
            // the *_1 columns, the second the *_2 columns, and so on. outputNoIndex advances for
            // every entry, including null entries and entries with no matching record, so a gap
            // leaves that slot untouched rather than shifting later entries forward. Entries past
            // the fourth advance the index but match no slot branch.
            foreach (int? workKbn in motoTeiKbnList)
            {
                if (!workKbn.HasValue)
                {
                    motoTeiKbnList.First(x => x.HasValue);
                }

                // Only entries with a value are looked up. The kbn value indexes
                // motoTeiKbnHanyoNameRet, and that element's HANYO_MEISHO_KBN is the MOTO_TEI_KBN
                // a detail record must carry.
                if (workKbn.HasValue)
                {
                    // The query is deferred, so every First() and Count() below re-enumerates
                    // meisaiDetailRet with this filter, always restricted to the detail's own
                    // MEISAI_NO.
                    var meisaiDetailRetWork = meisaiDetailRet.Where(mei_d =>
                            mei_d.MOTO_TEI_KBN == motoTeiKbnHanyoNameRet[workKbn.Value].HANYO_MEISHO_KBN
                            && mei_d.MEISAI_NO == meisaiInfRet.MEISAI_NO);

                    // With no matching record the slot is skipped entirely. The trailing zero-fill
                    // loop does not reach it either, because that loop only starts after the last
                    // list position.
                    if (meisaiDetailRetWork.Count() > 0)
                    {
                        // The remark of the first matching record is split into upper and lower
                        // parts by getBikoJodanGedan. Item1 feeds BIKO_UE_n and Item2 feeds
                        // BIKO_SHITA_n of whichever slot is being filled.
                        Tuple<string, string> bikoData
                            = getBikoJodanGedan(meisaiDetailRetWork.First().MEISAI_BIKO, false);
                        // Only slot 1 also carries the row-wide columns: the detail type, the
                        // split name, the dependent-line count, the input attribute and the
                        // specification text.
                        if (outputNoIndex == 1)
                        {
                            // 1は「数量」、「単位」、「単価」、「金額」、「詳細１」に値あるとき

                            #region "付属情報明細記録属性"
                            if (meisaiInfRet.MEISAI_ZOKUSEI_KBN - 0 == 0)
                            {
                                // MEISAI_TYPE is 1 when MEISAI_ZOKUSEI_KBN is 0. Otherwise it
                                // depends on which of BUI_NM and the record's MEISAI_NM is empty,
                                // with null counted as empty.
                                dr.MEISAI_TYPE = 1;
                            }
                            else
                            {
                                // An empty part name gives 1 whatever the record name is. A set
                                // part name with an empty record name gives 3, and both set gives
                                // 4. For example, BUI_NM "X" with MEISAI_NM null yields 3.
                                if (string.Empty == (meisaiInfRet.BUI_NM ?? string.Empty)
                                    && string.Empty == (meisaiDetailRetWork.First().MEISAI_NM ?? string.Empty))
                                {
                                    dr.MEISAI_TYPE = 1;
                                }
                                else if (string.Empty == (meisaiInfRet.BUI_NM ?? string.Empty)
                                    && string.Empty != (meisaiDetailRetWork.First().MEISAI_NM ?? string.Empty))
                                {
                                    dr.MEISAI_TYPE = 1;
                                }
                                else if (string.Empty != (meisaiInfRet.BUI_NM ?? string.Empty)
                                    && string.Empty == (meisaiDetailRetWork.First().MEISAI_NM ?? string.Empty))
                                {
                                    dr.MEISAI_TYPE = 3;
                                }
                                else
                                {
                                    dr.MEISAI_TYPE = 4;
                                }
                            }
                            #endregion
                            #region "明細上段"
                            // Text before the first Environment.NewLine goes to MEISHO_UE. The
                            // rest, with every NewLine removed, goes to MEISHO_SHITA, so
                            // "AB\r\nCD\r\nEF" gives "AB" and "CDEF" where NewLine is \r\n.
                            // Without a line break, or for null, the whole value goes to
                            // MEISHO_SHITA and MEISHO_UE is not assigned.
                            String meisai_nm = meisaiDetailRetWork.First().MEISAI_NM;
                            if (meisai_nm != null && meisai_nm.Contains(Environment.NewLine))
                            {
                                // 明細詳細1の値に改行が含まれていたら、上段と下段の分割
                                dr.MEISHO_UE = new string(meisai_nm.Take(meisai_nm.IndexOf(Environment.NewLine)).ToArray());
                                dr.MEISHO_SHITA = new string(meisai_nm.Skip(meisai_nm.IndexOf(Environment.NewLine)).ToArray()).Replace(Environment.NewLine, string.Empty);
                            }
                            else
                            {
                                dr.MEISHO_SHITA = meisai_nm;
                            }
                            #endregion
                            #region "数量１"
                            // Slot 1 figures are copied from the first matching record. The
                            // discount and exclusion steps further down may still overwrite
                            // TANKA_1, KINGAKU_1 and the other numbers.
                            dr.SURYO_1 = meisaiDetailRetWork.First().MEISAI_SU;
                            #endregion
                            #region "単位１"
                            dr.TANI_1 = meisaiDetailRetWork.First().TANI_NM;
                            #endregion
                            #region "単価１"
                            dr.TANKA_1 = meisaiDetailRetWork.First().MEISAI_TN;
                            #endregion
                            #region "金額１"
                            dr.KINGAKU_1 = meisaiDetailRetWork.First().MEISAI_KG;
                            #endregion
                            #region "小数表現１"
                            dr.SHOSUHYOGEN_1 = meisaiDetailRetWork.First().MEISAI_SU_SHOSU_KETA;
                            #endregion
                            #region "単位コード１"
                            // The trimmed TANI_CD is parsed to an int. A null code stays null,
                            // while a non-numeric code becomes 0 because TryParse leaves 0 on
                            // failure. For example, " 12 " becomes 12, while "123" parses but is
                            // then cleared to null by the length check.
                            int tani_cd = 0;
                            int.TryParse(meisaiDetailRetWork.First().TANI_CD == null ? null : meisaiDetailRetWork.First().TANI_CD.Trim(), out tani_cd);
                            dr.TANI_CD_1 = (meisaiDetailRetWork.First().TANI_CD != null) ? tani_cd : (int?)null;
                            // The check is on the printed length of the number, so a negative code
                            // such as -5 (two characters) survives, while -10 (three characters)
                            // is cleared.
                            if (dr.TANI_CD_1 != null && dr.TANI_CD_1.ToString().Length > 2)
                            {
                                dr.TANI_CD_1 = null; // Compassに数値を受け渡すグリッドのカラムデータ長が3桁以上を受付かない為nullにする
                            }
                            #endregion
                            #region "2003"
                            // The five code columns 2003 to 2007 are always written as empty
                            // strings for slot 1, whatever the record holds.
                            dr.TANSHUMOKU_1 = string.Empty;
                            #endregion
                            #region "2004"
                            dr.TANKAMOKU_1 = string.Empty;
                            #endregion
                            #region "2005"
                            dr.TANBUI_1 = string.Empty;
                            #endregion
                            #region "2006"
                            dr.TANZAIRYO_1 = string.Empty;
                            #endregion
                            #region "2007"
                            dr.TANKIKAKU_1 = string.Empty;
                            #endregion
                            #region "標準／歩掛区分１"
                            // The standard/labour division of slot 1 is fixed at 0.
                            dr.SAIYOTANKUBUN_1 = 0;
                            #endregion
                            #region "摘要上段／"
                            dr.BIKO_UE_1 = bikoData.Item1;
                            #endregion
                            #region "摘要下段／"
                            dr.BIKO_SHITA_1 = bikoData.Item2;
                            #endregion
                            #region "従属行数（談合含む）"
                            // JUZOKU_BUNBO halves the stored dependent-line count with integer
                            // division, so 5 gives 2 and 1 gives 0.
                            int? JUZOKU_GYOSU = meisaiDetailRetWork.First().JUZOKU_GYOSU;
                            if (JUZOKU_GYOSU.HasValue)
                            {
                                dr.JUZOKU_BUNBO = JUZOKU_GYOSU / 2;
                            }
                            else
                            {
                                // Without a stored count it falls back to the number of distinct
                                // DISP_NO values in the whole meisaikeTekiyoRet sequence as passed
                                // in, not filtered to this detail, again halved: 7 distinct
                                // numbers give 3.
                                dr.JUZOKU_BUNBO = meisaikeTekiyoRet.Select(x => x.DISP_NO).Distinct().Count() / 2;
                            }
                            #endregion
                            #region "値引き額１"
                            // A missing discount is written as 0, so MEBIKI_1 is never null.
                            dr.MEBIKI_1 = meisaiDetailRetWork.First().NEBIKI_KG ?? (decimal?)0;
                            #endregion


                            // Only when gaibu_system_kbn is 10 is a non-zero discount folded into
                            // the unit price. The discount is subtracted and the amount is
                            // recomputed as quantity times net price, rounded to 0 places. For
                            // example, quantity 3, price 1000 and discount 150 give price 850 and
                            // amount 2550, while MEBIKI_1 keeps the 150.
                            if (gaibu_system_kbn == 10)
                            {
                                //値引額 がある場合
                                if (meisaiDetailRetWork.First().NEBIKI_KG != null && meisaiDetailRetWork.First().NEBIKI_KG != 0)
                                {
                                    //単価為し
                                    if (dr.TANKA_1 == null)
                                    {
                                        // A null price is turned into 0 first, because lifted
                                        // nullable subtraction would otherwise make the price and
                                        // the recomputed amount null.
                                        dr.TANKA_1 = 0;
                                    }

                                    //値引き後単価 ＝ 単価 － 値引額
                                    dr.TANKA_1 = dr.TANKA_1 - meisaiDetailRetWork.First().NEBIKI_KG;
                                    //金額再算出
                                    dr.KINGAKU_1 = (dr.SURYO_1 * dr.TANKA_1).EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.Round);
                                }
                            }

                            #region "算出式数量１"
                            // The formula columns and the 2025/2026 columns are copied unchanged
                            // from the record, so they are not adjusted for the discount above.
                            dr.SUKEISANSHIKI_1 = meisaiDetailRetWork.First().MEISAI_SU_KEISANSHIKI;
                            #endregion
                            #region "標単算出式１"
                            dr.TANKAKEISANSHIKI_1 = meisaiDetailRetWork.First().MEISAI_TN_KEISANSHIKI;
                            #endregion
                            #region "2025"
                            dr.TANKA_UE_1 = meisaiDetailRetWork.First().TANKA_NM;
                            #endregion
                            #region "2026"
                            dr.KG_UE_1 = meisaiDetailRetWork.First().KG_NM;
                            #endregion
                            #region "入力属性１"
                            // The input attribute is set only from slot 1; slots 2 to 4 have no
                            // counterpart.
                            dr.NYURYOKU_ZOKUSEI = setMeisaiNyuryokuZokusei(meisaiInfRet, meisaiDetailRetWork.First());
                            #endregion
                            #region "関係見積"
                            // setMeisaiKankeigiri works on the same first matching record, and
                            // each slot makes its own call for its own KANKEIDUKE column.
                            dr.KANKEIDUKE_1 = setMeisaiKankeigiri(meisaiDetailRetWork.First());
                            #endregion
                            #region "平常時燃料油脂物調整除外項目ＦＬＧ"
                            //除外項目FLGがONの場合は数量と単価、金額を強制的に0。単位、小数点は削除仕様

                            if (meisaiDetailRetWork.First().HAIJO_FLG == true)
                            {
                                // The exclusion step runs after the discount step, so for an
                                // excluded record the zeros win over any discounted price.
                                // TANI_CD_1 becomes 0 rather than null, while the unit name,
                                // remarks and formula columns keep their copied values.
                                dr.SURYO_1 = 0;
                                dr.TANKA_1 = 0;
                                dr.KINGAKU_1 = 0;
                                dr.SHOSUHYOGEN_1 = 0;
                                dr.TANI_CD_1 = 0;
                                dr.SAIYOTANKUBUN_1 = 0;
                            }

                            #endregion
                        }
                        else if (outputNoIndex == 2)
                        {
                            // 2は「数量」、「単位」、「単価」、「金額」に値あるとき

                            #region "数量２"
                            dr.SURYO_2 = meisaiDetailRetWork.First().MEISAI_SU;
                            #endregion
                            #region "単位２"
                            // Slot 2 repeats slot 1's copying for the *_2 columns but has no type,
                            // name, dependent-line, input-attribute or specification handling.
                            dr.TANI_2 = meisaiDetailRetWork.First().TANI_NM;
                            #endregion
                            #region "単価２"
                            dr.TANKA_2 = meisaiDetailRetWork.First().MEISAI_TN;
                            #endregion
                            #region "金額２"
                            dr.KINGAKU_2 = meisaiDetailRetWork.First().MEISAI_KG;
                            #endregion
                            #region "小数表現２"
                            dr.SHOSUHYOGEN_2 = meisaiDetailRetWork.First().MEISAI_SU_SHOSU_KETA;
                            #endregion
                            #region ""単位コード２""
                            // This follows slot 1's unit-code rule: null stays null, non-numeric
                            // becomes 0, and any code printing longer than two characters is
                            // cleared to null.
                            int tani_cd = 0;
                            int.TryParse(meisaiDetailRetWork.First().TANI_CD == null ? null : meisaiDetailRetWork.First().TANI_CD.Trim(), out tani_cd);
                            dr.TANI_CD_2 = (meisaiDetailRetWork.First().TANI_CD != null) ? tani_cd : (int?)null;
                            if (dr.TANI_CD_2 != null && dr.TANI_CD_2.ToString().Length > 2)
                            {
                                dr.TANI_CD_2 = null; // Compassに数値を受け渡すグリッドのカラムデータ長が3桁以上を受付かない為nullにする
                            }
                            #endregion
                            #region "2034"
                            dr.TANSHUMOKU_2 = string.Empty;
                            #endregion
                            #region "2035"
                            dr.TANKAMOKU_2 = string.Empty;
                            #endregion
                            #region "2036"
                            dr.TANBUI_2 = string.Empty;
                            #endregion
                            #region "2037"
                            dr.TANZAIRYO_2 = string.Empty;
                            #endregion
                            #region "2038"
                            dr.TANKIKAKU_2 = string.Empty;
                            #endregion
                            #region "標準／歩掛区分２"
                            dr.SAIYOTANKUBUN_2 = 0;
                            #endregion
                            #region "摘要上段／"
                            dr.BIKO_UE_2 = bikoData.Item1;
                            #endregion
                            #region "摘要下段／"
                            dr.BIKO_SHITA_2 = bikoData.Item2;
                            #endregion
                            #region "値引き額２"
                            // A missing discount is written as 0 here as well.
                            dr.MEBIKI_2 = meisaiDetailRetWork.First().NEBIKI_KG ?? (decimal?)0;
                            #endregion

                            // Folding the discount for slot 2 uses only SURYO_2 and TANKA_2. For
                            // example, quantity 2 with price 500 and discount 100 gives price 400
                            // and amount 800.
                            if (gaibu_system_kbn == 10)
                            {
                                //値引額 がある場合
                                if (meisaiDetailRetWork.First().NEBIKI_KG != null && meisaiDetailRetWork.First().NEBIKI_KG != 0)
                                {
                                    //単価為し
                                    if (dr.TANKA_2 == null)
                                    {
                                        // A null price becomes 0 first so the subtraction does not
                                        // produce null.
                                        dr.TANKA_2 = 0;
                                    }

                                    //値引き後単価 ＝ 単価 － 値引額
                                    dr.TANKA_2 = dr.TANKA_2 - meisaiDetailRetWork.First().NEBIKI_KG;
                                    //金額再算出
                                    dr.KINGAKU_2 = (dr.SURYO_2 * dr.TANKA_2).EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.Round);
                                }
                            }

                            #region "算出式数量２"
                            dr.SUKEISANSHIKI_2 = meisaiDetailRetWork.First().MEISAI_SU_KEISANSHIKI;
                            #endregion
                            #region "標単算出式２"
                            dr.TANKAKEISANSHIKI_2 = meisaiDetailRetWork.First().MEISAI_TN_KEISANSHIKI;
                            #endregion
                            #region "2051"
                            dr.TANKA_UE_2 = meisaiDetailRetWork.First().TANKA_NM;
                            #endregion
                            #region "2052"
                            dr.KG_UE_2 = meisaiDetailRetWork.First().KG_NM;
                            #endregion
                            #region "関係見積"
                            dr.KANKEIDUKE_2 = setMeisaiKankeigiri(meisaiDetailRetWork.First());
                            #endregion
                            #region "平常時燃料油脂物調整除外項目ＦＬＧ"
                            //除外項目FLGがONの場合は数量と単価、金額を強制的に0。単位、小数点は削除仕様

                            if (meisaiDetailRetWork.First().HAIJO_FLG == true)
                            {
                                // The exclusion zeros override slot 2's discounted figures, and
                                // the unit code becomes 0, not null.
                                dr.SURYO_2 = 0;
                                dr.TANKA_2 = 0;
                                dr.KINGAKU_2 = 0;
                                dr.SHOSUHYOGEN_2 = 0;
                                dr.TANI_CD_2 = 0;
                                dr.SAIYOTANKUBUN_2 = 0;
                            }

                            #endregion
                        }
                        else if (outputNoIndex == 3)
                        {
                            // 3は「詳細１」がないとき  ※でかい明細、数量詳細あるが

                            #region "数量３"
                            dr.SURYO_3 = meisaiDetailRetWork.First().MEISAI_SU;
                            #endregion
                            #region "単位３"
                            // Slot 3 is filled in the same way as slot 2, from the record matching
                            // the third list entry.
                            dr.TANI_3 = meisaiDetailRetWork.First().TANI_NM;
                            #endregion
                            #region "単価３"
                            dr.TANKA_3 = meisaiDetailRetWork.First().MEISAI_TN;
                            #endregion
                            #region "金額３"
                            dr.KINGAKU_3 = meisaiDetailRetWork.First().MEISAI_KG;
                            #endregion
                            #region "小数表現３"
                            dr.SHOSUHYOGEN_3 = meisaiDetailRetWork.First().MEISAI_SU_SHOSU_KETA;
                            #endregion
                            #region ""単位コード３""
                            // Unit-code rule as in the other slots: null stays null, non-numeric
                            // becomes 0, and more than two printed characters becomes null.
                            int tani_cd = 0;
                            int.TryParse(meisaiDetailRetWork.First().TANI_CD == null ? null : meisaiDetailRetWork.First().TANI_CD.Trim(), out tani_cd);
                            dr.TANI_CD_3 = (meisaiDetailRetWork.First().TANI_CD != null) ? tani_cd : (int?)null;
                            if (dr.TANI_CD_3 != null && dr.TANI_CD_3.ToString().Length > 2)
                            {
                                dr.TANI_CD_3 = null; // Compassに数値を受け渡すグリッドのカラムデータ長が3桁以上を受付かない為nullにする
                            }
                            #endregion
                            #region "2060"
                            dr.TANSHUMOKU_3 = string.Empty;
                            #endregion
                            #region "2061"
                            dr.TANKAMOKU_3 = string.Empty;
                            #endregion
                            #region "2062"
                            dr.TANBUI_3 = string.Empty;
                            #endregion
                            #region "2063"
                            dr.TANZAIRYO_3 = string.Empty;
                            #endregion
                            #region "2064"
                            dr.TANKIKAKU_3 = string.Empty;
                            #endregion
                            #region "標準／歩掛区分３"
                            dr.SAIYOTANKUBUN_3 = 0;
                            #endregion
                            #region "摘要上段／"
                            dr.BIKO_UE_3 = bikoData.Item1;
                            #endregion
                            #region "摘要下段／"
                            dr.BIKO_SHITA_3 = bikoData.Item2;
                            #endregion
                            #region "値引き額３"
                            // In this slot the discount default and the gaibu_system_kbn 10
                            // adjustment share one region, and they behave as in slots 1 and 2.
                            dr.MEBIKI_3 = meisaiDetailRetWork.First().NEBIKI_KG ?? (decimal?)0;

                            // For example, quantity 4, price 500 and discount 50 give a net price
                            // of 450 and an amount of 1800.
                            if (gaibu_system_kbn == 10)
                            {
                                //値引額 がある場合
                                if (meisaiDetailRetWork.First().NEBIKI_KG != null && meisaiDetailRetWork.First().NEBIKI_KG != 0)
                                {
                                    //単価為し
                                    if (dr.TANKA_3 == null)
                                    {
                                        // The null price becomes 0 before subtracting, as in the
                                        // other slots.
                                        dr.TANKA_3 = 0;
                                    }

                                    //値引き後単価 ＝ 単価 － 値引額
                                    dr.TANKA_3 = dr.TANKA_3 - meisaiDetailRetWork.First().NEBIKI_KG;
                                    //金額再算出
                                    dr.KINGAKU_3 = (dr.SURYO_3 * dr.TANKA_3).EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.Round);
                                }
                            }
                            #endregion
                            #region "算出式数量３"
                            dr.SUKEISANSHIKI_3 = meisaiDetailRetWork.First().MEISAI_SU_KEISANSHIKI;
                            #endregion
                            #region "標単算出式３"
                            dr.TANKAKEISANSHIKI_3 = meisaiDetailRetWork.First().MEISAI_TN_KEISANSHIKI;
                            #endregion
                            #region "2079"
                            dr.TANKA_UE_3 = meisaiDetailRetWork.First().TANKA_NM;
                            #endregion
                            #region "2080"
                            dr.KG_UE_3 = meisaiDetailRetWork.First().KG_NM;
                            #endregion
                            #region "関係見積"
                            dr.KANKEIDUKE_3 = setMeisaiKankeigiri(meisaiDetailRetWork.First());
                            #endregion
                            #region "平常時燃料油脂物調整除外項目ＦＬＧ"
                            //除外項目FLGがONの場合は数量と単価、金額を強制的に0。単位、小数点は削除仕様

                            if (meisaiDetailRetWork.First().HAIJO_FLG == true)
                            {
                                // Exclusion wins over the adjustment above and sets the slot 3
                                // unit code to 0.
                                dr.SURYO_3 = 0;
                                dr.TANKA_3 = 0;
                                dr.KINGAKU_3 = 0;
                                dr.SHOSUHYOGEN_3 = 0;
                                dr.TANI_CD_3 = 0;
                                dr.SAIYOTANKUBUN_3 = 0;
                            }

                            #endregion
                        }
                        else if (outputNoIndex == 4)
                        {
                            // 4は「詳細１」and「詳細２」に値ないとき

                            #region "数量４"
                            dr.SURYO_4 = meisaiDetailRetWork.First().MEISAI_SU;
                            #endregion
                            #region "単位４"
                            // Slot 4 takes the record matching the fourth list entry. Its
                            // 2091/2092 columns are written before the remarks, which changes
                            // nothing because each column is written only once.
                            dr.TANI_4 = meisaiDetailRetWork.First().TANI_NM;
                            #endregion
                            #region "単価４"
                            dr.TANKA_4 = meisaiDetailRetWork.First().MEISAI_TN;
                            #endregion
                            #region "金額４"
                            dr.KINGAKU_4 = meisaiDetailRetWork.First().MEISAI_KG;
                            #endregion
                            #region "小数表現４"
                            dr.SHOSUHYOGEN_4 = meisaiDetailRetWork.First().MEISAI_SU_SHOSU_KETA;
                            #endregion
                            #region ""単位コード４""
                            // Unit-code rule as in the other slots, applied to TANI_CD_4.
                            int tani_cd = 0;
                            int.TryParse(meisaiDetailRetWork.First().TANI_CD == null ? null : meisaiDetailRetWork.First().TANI_CD.Trim(), out tani_cd);
                            dr.TANI_CD_4 = (meisaiDetailRetWork.First().TANI_CD != null) ? tani_cd : (int?)null;
                            if (dr.TANI_CD_4 != null && dr.TANI_CD_4.ToString().Length > 2)
                            {
                                dr.TANI_CD_4 = null; // Compassに数値を受け渡すグリッドのカラムデータ長が3桁以上を受付かない為nullにする
                            }
                            #endregion
                            #region "2086"
                            dr.TANSHUMOKU_4 = string.Empty;
                            #endregion
                            #region "2087"
                            dr.TANKAMOKU_4 = string.Empty;
                            #endregion
                            #region "2088"
                            dr.TANBUI_4 = string.Empty;
                            #endregion
                            #region "2089"
                            dr.TANZAIRYO_4 = string.Empty;
                            #endregion
                            #region "2090"
                            dr.TANKIKAKU_4 = string.Empty;
                            #endregion
                            #region "標準／歩掛区分４"
                            dr.SAIYOTANKUBUN_4 = 0;
                            #endregion
                            #region "2091"
                            dr.TANKA_UE_4 = meisaiDetailRetWork.First().TANKA_NM;
                            #endregion
                            #region "2092"
                            dr.KG_UE_4 = meisaiDetailRetWork.First().KG_NM;
                            #endregion
                            #region "摘要上段／"
                            dr.BIKO_UE_4 = bikoData.Item1;
                            #endregion
                            #region "摘要下段／"
                            dr.BIKO_SHITA_4 = bikoData.Item2;
                            #endregion
                            #region "値引額４"
                            // A missing discount is written as 0, and the gaibu_system_kbn 10
                            // adjustment below follows the same steps as in the other slots.
                            dr.MEBIKI_4 = meisaiDetailRetWork.First().NEBIKI_KG ?? (decimal?)0;

                            if (gaibu_system_kbn == 10)
                            {
                                //値引額 がある場合
                                if (meisaiDetailRetWork.First().NEBIKI_KG != null && meisaiDetailRetWork.First().NEBIKI_KG != 0)
                                {
                                    //単価為し
                                    if (dr.TANKA_4 == null)
                                    {
                                        // The null price becomes 0 before subtracting.
                                        dr.TANKA_4 = 0;
                                    }

                                    //値引き後単価 ＝ 単価 － 値引額
                                    dr.TANKA_4 = dr.TANKA_4 - meisaiDetailRetWork.First().NEBIKI_KG;
                                    //金額再算出
                                    dr.KINGAKU_4 = (dr.SURYO_4 * dr.TANKA_4).EffectiveDigit(0, CommonUtility.EFFECTIVE_TYPE.Round);
                                }
                            }
                            #endregion
                            #region "算出式数量４"
                            dr.SUKEISANSHIKI_4 = meisaiDetailRetWork.First().MEISAI_SU_KEISANSHIKI;
                            #endregion
                            #region "標単算出式４"
                            dr.TANKAKEISANSHIKI_4 = meisaiDetailRetWork.First().MEISAI_TN_KEISANSHIKI;
                            #endregion
                            #region "関係見積"
                            dr.KANKEIDUKE_4 = setMeisaiKankeigiri(meisaiDetailRetWork.First());
                            #endregion
                            #region "平常時燃料油脂物調整除外項目ＦＬＧ"
                            //除外項目FLGがONの場合は数量と単価、金額を強制的に0。単位、小数点は削除仕様

                            if (meisaiDetailRetWork.First().HAIJO_FLG == true)
                            {
                                // The exclusion flag zeroes slot 4's figures and sets its unit
                                // code to 0.
                                dr.SURYO_4 = 0;
                                dr.TANKA_4 = 0;
                                dr.KINGAKU_4 = 0;
                                dr.SHOSUHYOGEN_4 = 0;
                                dr.TANI_CD_4 = 0;
                                dr.SAIYOTANKUBUN_4 = 0;
                            }

                            #endregion
                        }

                        // Specification lines are matched with the same MOTO_TEI_KBN and MEISAI_NO
                        // keys as the detail records. This query runs for every slot that found a
                        // record, though only slot 1 uses its result.
                        IEnumerable<UdtDatateikyoMeisaiTekiyoRet> meiTekiyo = meisaikeTekiyoRet.Where(mei_t =>
                            mei_t.MOTO_TEI_KBN == motoTeiKbnHanyoNameRet[workKbn.Value].HANYO_MEISHO_KBN
                            && mei_t.MEISAI_NO == meisaiInfRet.MEISAI_NO);

                        if (meiTekiyo.Count() > 0)
                        {
                            // Only slot 1 fills KIKAKU_UE and KIKAKU_SHITA; for the other slots
                            // the matched lines are ignored.
                            if (outputNoIndex == 1)
                            {
                                // 1は「数量」、「単位」、「単価」、「金額」、「詳細１」に値あるとき

                                #region "規格摘要（上段）"
                                int? TEKIYO_KAISHI_KBN = meisaiDetailRet.First().TEKIYO_KAISHI_KBN;
                                // TEKIYO_KAISHI_KBN comes from the first element of the full
                                // meisaiDetailRet, not from this entry's matching record. A null
                                // value matches neither 2 nor 0 and takes the last branch.
                                if (TEKIYO_KAISHI_KBN == 2)
                                {
                                    //TEKIYO_KAISHI_KBNが2（金額だけ）だったら、以下2つは出さない
                                    dr.KIKAKU_UE = string.Empty;
                                    dr.KIKAKU_SHITA = string.Empty;
                                }
                                else if (TEKIYO_KAISHI_KBN == 0)
                                {
                                    // TEKIYO_KAISHI_KBNが0（規格摘要行から）だから、上段に値を出さず下段に１行目の摘要を出す
                                    dr.KIKAKU_UE = string.Empty;
                                    // Mode 0 puts the first matched specification line into the
                                    // lower column.
                                    dr.KIKAKU_SHITA = meiTekiyo.First().TEKIYO_NM;
                                }
                                else
                                {
                                    //規格摘要（上段） ※グリッドでは1行目
                                    dr.KIKAKU_UE = meiTekiyo.First().TEKIYO_NM;

                                    //規格摘要（下段） ※グリッドでは2行目。摘要行が１行しかないときは空白
                                    if (meiTekiyo.Count() == 1)
                                    {
                                        // With a single line the lower column is blank. With two
                                        // or more, lines past the second are not written anywhere
                                        // in this row.
                                        dr.KIKAKU_SHITA = string.Empty;
                                    }
                                    else
                                    {
                                        // ElementAt(1) is the second line in the order
                                        // meisaikeTekiyoRet supplies; the query applies no
                                        // sorting.
                                        dr.KIKAKU_SHITA = meiTekiyo.ElementAt(1).TEKIYO_NM;
                                    }
                                }
                                #endregion
                            }
                        }
                    }
                }
                // The index moves on whether or not this entry matched, keeping slot n tied to
                // list position n.
                outputNoIndex++;
            }
            // Slots whose position lies past the end of motoTeiKbnList get zero figures and a zero
            // unit code. With three entries only slot 4 is reset. With four or more entries the
            // loop body never runs, and with an empty list all four slots are zeroed.
            for (; outputNoIndex <= 4; outputNoIndex++) // Compassの仕様上、「数量」、「単位」、「単価」、「金額」全てに値がある場合も値はここで初期化する
            {
                if (outputNoIndex == 1)
                {
                    dr.SURYO_1 = 0;
                    dr.TANKA_1 = 0;
                    dr.KINGAKU_1 = 0;
                    dr.SHOSUHYOGEN_1 = 0;
                    dr.TANI_CD_1 = 0;
                    dr.SAIYOTANKUBUN_1 = 0;
                }
                else if (outputNoIndex == 2)
                {
                    dr.SURYO_2 = 0;
                    dr.TANKA_2 = 0;
                    dr.KINGAKU_2 = 0;
                    dr.SHOSUHYOGEN_2 = 0;
                    dr.TANI_CD_2 = 0;
                    dr.SAIYOTANKUBUN_2 = 0;
                }
                else if (outputNoIndex == 3)
                {
                    dr.SURYO_3 = 0;
                    dr.TANKA_3 = 0;
                    dr.KINGAKU_3 = 0;
                    dr.SHOSUHYOGEN_3 = 0;
                    dr.TANI_CD_3 = 0;
                    dr.SAIYOTANKUBUN_3 = 0;
                }
                else if (outputNoIndex == 4)
                {
                    dr.SURYO_4 = 0;
                    dr.TANKA_4 = 0;
                    dr.KINGAKU_4 = 0;
                    dr.SHOSUHYOGEN_4 = 0;
                    dr.TANI_CD_4 = 0;
                    dr.SAIYOTANKUBUN_4 = 0;
                }
            }
            // dr is added once, after all slots are written, and is the list's only element.
            dtMeisai.Add(dr);
            return dtMeisai;
        }
    }
}
