/*
 * Fills in the hierarchy codes and record-attribute codes of one export work row, and writes the
 * sub-estimate text file. The child-level methods search the shared datateikyoUchiwakeInfRet and
 * datateikyoMeisaiInfRet collections for children of the given item. On the row passed by ref,
 * they store the level below it (SOU_NO + 1, or 0) with a one-letter type code. The
 * record-attribute methods map the attribute class to a one-character RECORDZOKUSEI code; for
 * allowance and travel items they use KEI_KBN, mapped according to the running App's OptionCode.
 * outputShitamitsumoriFile takes the rows built by the detail export and writes vendor lines and
 * then detail lines into one file beside saveFilePath.
 */
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// COMPASS見積用ファイルクラス
    /// </summary>
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        #region メソッド

        #region 明細ファイル出力処理

        /// <summary>
        /// [見積明細内訳] 内訳の下位階層を取得
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報</param>
        /// <param name="compassFileWork">DB保存用オブジェクト</param>
        private void setUchiwakeChildKaiso(UdtDatateikyoUchiwakeInfRet uchiwakeInf, ref DObjCompassFileWorkDT compassFileWork)
        {
            // 子内訳があるか確認
            var chilUchiwake = datateikyoUchiwakeInfRet.Where(uchi => uchi.OYA_UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO).OrderBy(uchi => uchi.UCHIWAKE_DISP_NO_PATH).FirstOrDefault();
            // Only whether a child exists matters here: the ordering and FirstOrDefault just pick
            // one candidate, and its value is never read beyond the null test. Child breakdowns
            // are checked before child details, so a breakdown holding both is reported as having
            // breakdown children.
            if (chilUchiwake == null)
            {
                // 子明細があるか確認
                var chilMeisai = datateikyoMeisaiInfRet.Where(meisai => meisai.UCHIWAKE_NO == uchiwakeInf.UCHIWAKE_NO).OrderBy(meisai => meisai.MEISAI_DISP_NO_PATH).FirstOrDefault();
                // Details belong to a breakdown through UCHIWAKE_NO, whereas sub-breakdowns link
                // to it through OYA_UCHIWAKE_NO.
                if (chilMeisai == null)
                {
                    // 子明細もなければ０とする
                    compassFileWork.SHITAKAISO_KBN = 0;
                    compassFileWork.SHITAKAISO_DATASHUBETSU = " ";
                }
                else
                {
                    // The level below is one deeper than the row's own level, e.g. a breakdown at
                    // SOU_NO 2 that has details gets SHITAKAISO_KBN 3 and type "M".
                    compassFileWork.SHITAKAISO_KBN = compassFileWork.SOU_NO + 1;
                    compassFileWork.SHITAKAISO_DATASHUBETSU = "M";
                }

                // Returns here so the child-breakdown codes below are not written over the detail
                // or leaf result.
                return;
            }

            // Reached only when at least one child breakdown exists; it gets type "S", e.g. SOU_NO
            // 1 gives SHITAKAISO_KBN 2.
            compassFileWork.SHITAKAISO_KBN = compassFileWork.SOU_NO + 1;
            compassFileWork.SHITAKAISO_DATASHUBETSU = "S";
        }

        /// <summary>
        /// [見積明細内訳] 明細の下位階層を取得
        /// </summary>
        /// <param name="meisaiInf">明細情報データ</param>
        /// <param name="compassFileWork">DB保存用オブジェクト</param>
        private void setMeisaiChildKaiso(UdtDatateikyoMeisaiInfRet meisaiInf, ref DObjCompassFileWorkDT compassFileWork)
        {
            // 子明細があるか確認
            var chilMeisai = datateikyoMeisaiInfRet.Where(meisai => meisai.OYA_MEISAI_NO == meisaiInf.MEISAI_NO).OrderBy(meisai => meisai.MEISAI_DISP_NO_PATH).FirstOrDefault();
            // Details nest only through OYA_MEISAI_NO, so only sub-details are searched; a detail
            // with none is marked as a leaf with level 0 and a blank type.
            if (chilMeisai == null)
            {
                // 子明細もなければ０とする
                compassFileWork.SHITAKAISO_KBN = 0;
                compassFileWork.SHITAKAISO_DATASHUBETSU = " ";
                return;
            }

            // Sub-details are marked with type "B" one level below, e.g. SOU_NO 3 gives
            // SHITAKAISO_KBN 4.
            compassFileWork.SHITAKAISO_KBN = compassFileWork.SOU_NO + 1;
            compassFileWork.SHITAKAISO_DATASHUBETSU = "B";
        }

        /// <summary>
        /// [見積明細内訳] 内訳のレコードの属性を取得
        /// </summary>
        /// <param name="uchiwakeInf">内訳情報</param>
        /// <param name="UchiwakeDetail">内訳明細情報</param>
        /// <param name="compassFileWork">DB保存用オブジェクト</param>
        private void setUchiwakeRecordZokusei(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet UchiwakeDetail, ref DObjCompassFileWorkDT compassFileWork)
        {
            // Attribute values outside 0 to 4 match no case and leave RECORDZOKUSEI as it already
            // was on the row.
            switch (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN)
            {
                // 内訳(通常内訳、デフォルト)
                case 0:
                    // The result of setUchiwakeKankeigiri is tested first, so a consumption-tax
                    // breakdown for which it returns 1 still gets "K", not "Z".
                    if (setUchiwakeKankeigiri(UchiwakeDetail) == 1)
                    {
                        compassFileWork.RECORDZOKUSEI = "K";
                    }
                    // 消費税内訳の場合
                    else if (uchiwakeInf.SHOHIZEI_FLG == true)
                    {
                        // Only a flag equal to true selects "Z"; any other value falls through to
                        // "M".
                        compassFileWork.RECORDZOKUSEI = "Z";  // 消費税
                    }
                    else
                    {
                        compassFileWork.RECORDZOKUSEI = "M";
                    }
                    break;

                // 集計内訳
                case 1:
                // Attribute values 1 and 2 share the summary code "C".
                case 2:
                    compassFileWork.RECORDZOKUSEI = "C";//集計内訳
                    break;
                // 内訳(日当、旅費)
                case 3:
                    // For attribute 3 the code depends on OptionCode, read from
                    // Application.Current cast to App. The three branches accept different KEI_KBN
                    // ranges, and a KEI_KBN outside the branch's range leaves RECORDZOKUSEI
                    // unchanged.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                    {
                        switch (uchiwakeInf.KEI_KBN)
                        {
                            case 1:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 3:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                        }
                    }
                    else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                    {
                        // Beyond 1 to 3, KEI_KBN 4 to 13 map to the characters "0" to "9", the
                        // digit being KEI_KBN minus 4, e.g. 7 gives "3".
                        switch (uchiwakeInf.KEI_KBN)
                        {
                            case 1:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 3:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                            case 4:
                                compassFileWork.RECORDZOKUSEI = "0";
                                break;
                            case 5:
                                compassFileWork.RECORDZOKUSEI = "1";
                                break;
                            case 6:
                                compassFileWork.RECORDZOKUSEI = "2";
                                break;
                            case 7:
                                compassFileWork.RECORDZOKUSEI = "3";
                                break;
                            case 8:
                                compassFileWork.RECORDZOKUSEI = "4";
                                break;
                            case 9:
                                compassFileWork.RECORDZOKUSEI = "5";
                                break;
                            case 10:
                                compassFileWork.RECORDZOKUSEI = "6";
                                break;
                            case 11:
                                compassFileWork.RECORDZOKUSEI = "7";
                                break;
                            case 12:
                                compassFileWork.RECORDZOKUSEI = "8";
                                break;
                            case 13:
                                compassFileWork.RECORDZOKUSEI = "9";
                                break;
                        }
                    }
                    else
                    {
                        // Under any other option code the values are grouped: 1–2 give "S", 3–4
                        // give "T" and 5–8 give "D", e.g. KEI_KBN 6 gives "D".
                        switch (uchiwakeInf.KEI_KBN)
                        {
                            case 1:
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 3:
                            case 4:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                        }
                    }
                    break;
                // 内訳(報告書作製費明細内訳用内訳)
                case 4:
                    // Attribute 4 maps to "R" regardless of the other fields.
                    compassFileWork.RECORDZOKUSEI = "R";
                    break;
            }
        }

        /// <summary>
        /// [見積明細内訳] 明細のレコードの属性を取得
        /// </summary>
        /// <param name="meisaiInf">明細情報</param>
        /// <param name="meisaiDetail">明細情報細</param>
        /// <param name="compassFileWork">DB保存用オブジェクト</param>
        private void setMeisaiRecordZokusei(UdtDatateikyoMeisaiInfRet meisaiInf, UdtDatateikyoMeisaiDetailRet meisaiDetail, ref DObjCompassFileWorkDT compassFileWork)
        {
            // Mirrors setUchiwakeRecordZokusei for detail rows, except that attribute 0 has no
            // consumption-tax branch; attribute values outside 0 to 4 leave RECORDZOKUSEI
            // unchanged.
            switch (meisaiInf.MEISAI_ZOKUSEI_KBN)
            {
                // 明細(通常明細、デフォルト)
                case 0:
                    // The result of setMeisaiKankeigiri alone decides between "K" and the plain
                    // detail code "M".
                    if (setMeisaiKankeigiri(meisaiDetail) == 1)
                    {
                        compassFileWork.RECORDZOKUSEI = "K";
                    }
                    else
                    {
                        compassFileWork.RECORDZOKUSEI = "M";
                    }
                    break;
                // 明細(集計行)
                case 1:
                case 2:
                    compassFileWork.RECORDZOKUSEI = "C";
                    break;
                // 明細(日当、旅費)
                case 3:
                    // Uses the same option-code dependent mapping as for breakdowns: the tellador
                    // branch accepts KEI_KBN 1 to 3, the belsavex branch 1 to 13, and unmatched
                    // values leave the code untouched.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.tellador)
                    {
                        switch (meisaiInf.KEI_KBN)
                        {
                            case 1:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 3:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                        }
                    }
                    else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                    {
                        // KEI_KBN 4 to 13 give "0" to "9", e.g. 13 gives "9".
                        switch (meisaiInf.KEI_KBN)
                        {
                            case 1:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 3:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                            case 4:
                                compassFileWork.RECORDZOKUSEI = "0";
                                break;
                            case 5:
                                compassFileWork.RECORDZOKUSEI = "1";
                                break;
                            case 6:
                                compassFileWork.RECORDZOKUSEI = "2";
                                break;
                            case 7:
                                compassFileWork.RECORDZOKUSEI = "3";
                                break;
                            case 8:
                                compassFileWork.RECORDZOKUSEI = "4";
                                break;
                            case 9:
                                compassFileWork.RECORDZOKUSEI = "5";
                                break;
                            case 10:
                                compassFileWork.RECORDZOKUSEI = "6";
                                break;
                            case 11:
                                compassFileWork.RECORDZOKUSEI = "7";
                                break;
                            case 12:
                                compassFileWork.RECORDZOKUSEI = "8";
                                break;
                            case 13:
                                compassFileWork.RECORDZOKUSEI = "9";
                                break;
                        }
                    }
                    else
                    {
                        // Grouped mapping used under other option codes, e.g. KEI_KBN 4 gives "T"
                        // and 8 gives "D".
                        switch (meisaiInf.KEI_KBN)
                        {
                            case 1:
                            case 2:
                                compassFileWork.RECORDZOKUSEI = "S";
                                break;
                            case 3:
                            case 4:
                                compassFileWork.RECORDZOKUSEI = "T";
                                break;
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                compassFileWork.RECORDZOKUSEI = "D";
                                break;
                        }
                    }
                    break;
                // 明細(報告書作製費明細)
                case 4:
                    compassFileWork.RECORDZOKUSEI = "R";
                    break;
            }
        }
        #endregion

        #region 下見積りファイル出力処理

        /// <summary>
        /// 下見積りファイル出力処理
        /// </summary>
        /// <param name="compassFileWork">明細ファイル出力処理で作成したファイルデータ</param>
        /// <returns>true：成功、false：失敗</returns>
        private bool outputShitamitsumoriFile(IEnumerable<DObjCompassFileWorkDT> compassFileWork)
        {
            // 保存ファイル名（見積書ファイル名 + 下見積り接尾辞 + ".txt"）
            var fileInfo = new FileInfo(this.saveFilePath);
            // The name comes from saveFilePath without its extension, so a save path ending in
            // "abc.xlsx" yields "abc" followed by the sub-estimate suffix and ".txt", placed in
            // the same directory.
            var fileName = Path.GetFileNameWithoutExtension(this.saveFilePath) + Files.COMPASS_TXT_SHITAMITSUMORI + ".txt";
            var filePath = Path.Combine(fileInfo.DirectoryName, fileName);
            try
            {
                // Passing false for append overwrites any existing file of that name; the text is
                // encoded with shiftJisEnc.
                using (var sw = new StreamWriter(filePath, false, shiftJisEnc))
                {
                    // Vendor lines are written before detail lines, and both methods share this
                    // writer, so the using block must enclose both calls.
                    this.outputShitamitsumoriGyosha(sw, compassFileWork);
                    this.outputShitamitsumoriMeisai(sw, compassFileWork);
                }
            }
            catch
            {
                // Any exception from opening or writing the file is swallowed and reported to the
                // caller only as false, without details.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 下見積りファイル 業者情報出力
        /// </summary>
        /// <param name="sw">出力先StreamWriter</param>
        /// <param name="compassFileWork">明細ファイル出力処理で作成したファイルデータ</param>
        private void outputShitamitsumoriGyosha(StreamWriter sw, IEnumerable<DObjCompassFileWorkDT> compassFileWork)
        {
            // 内訳明細区分が 0 のものを取得
            var compassFileWorkUchi = compassFileWork.Where(item => item.Uchiwake_Meisai == 0).ToArray();

            // The rows are filtered to Uchiwake_Meisai 0 and copied to an array once, because that
            // array is searched again for every vendor in ShitamitsumoriGyoshaList.
            foreach (var gyosha in ShitamitsumoriGyoshaList)
            {
                // A vendor is matched to a work row whose Kari_Uchiwake_No equals the vendor's
                // UCHIWAKE_NO; only the first matching row is used.
                var item = compassFileWorkUchi.Where(i => i.Kari_Uchiwake_No == gyosha.UCHIWAKE_NO).FirstOrDefault();
                // A vendor with no matching row produces no line, so the lines follow the order of
                // ShitamitsumoriGyoshaList and may be fewer than its entries.
                if (item != null)
                {
                    // 連番
                    sw.Write(string.Format(FORMAT_UID, item.UID));
                    // 元定行区分（99の差分）
                    string gyoshaType = (gyosha.MOTO_TEI_KBN - SABUN_MOTO_TEI_GYOSHA)?.ToString();
                    // The difference is nullable; when it is null, ?.ToString() gives null and
                    // Write outputs nothing for this field. The two names that follow become empty
                    // when null and are padded to 32 by padRightMultiByteString. Each rate is
                    // formatted with FORMAT_RT and right-aligned to 6 characters by PadLeft, which
                    // does not shorten longer text.
                    sw.Write(gyoshaType);
                    // 名称
                    sw.Write(padRightMultiByteString(item.MEISHO_SHITA ?? string.Empty, 32));
                    // 業者名（下見積り_業者名）
                    sw.Write(padRightMultiByteString(gyosha.MITSUMORIGYOSHA_NM ?? string.Empty, 32));
                    // 利率（下見積り_経費率）
                    sw.Write(string.Format(FORMAT_RT, gyosha.KEIHI_RT).PadLeft(6));
                    // 利率（下見積り_希望掛率）
                    sw.Write(string.Format(FORMAT_RT, gyosha.KIBO_KAKE_RT).PadLeft(6));
                    // 利率（下見積り_査定掛率）
                    sw.Write(string.Format(FORMAT_RT, gyosha.SATEI_KAKE_RT).PadLeft(6));

                    // 改行
                    sw.WriteLine();
                }
            }
        }
        #endregion

        #endregion
    }
}
