/*
 * Writes one fixed-width text line per entry of shitamitsumoriMeisaiDetail to the given
 * StreamWriter. Each detail is joined to a work row with Uchiwake_Meisai 0 by breakdown number and
 * to one with Uchiwake_Meisai 1 by detail number, and only details with both matches produce
 * output. Text fields are padded to byte widths by padRightMultiByteString using shiftJisEnc. Each
 * amount is a quantity times one of four unit prices, passed through hasuKeisan.AdjustNumeric with
 * the detail's KIN_HASU_CHOSEI_CD. For details whose SAIYO_FLG is true, the matched work row is
 * also updated with the contractor number and name.
 */
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;


namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        /// 下見積見積書ダウンロード データ書き込みメソッド
        /// </summary>
        /// <param name="sw"></param>
        private void outputShitamitsumoriMeisai(StreamWriter sw, IEnumerable<DObjCompassFileWorkDT> compassFileWork)
        {
            try
            {
                // ToArray runs each filter once, so the lookups inside the loop scan fixed arrays
                // instead of re-filtering the input for every detail. Rows whose Uchiwake_Meisai
                // is neither 0 nor 1 are never used.
                IEnumerable<DObjCompassFileWorkDT> mainData =
                    compassFileWork.Where(item => item.Uchiwake_Meisai == 0).ToArray();

                IEnumerable<DObjCompassFileWorkDT> mekkiData =
                    compassFileWork.Where(item => item.Uchiwake_Meisai == 1).ToArray();

                // A detail that has no matching main row or no matching mekki row is skipped
                // silently and writes nothing. If several rows match, only the first one is used.
                foreach (UdtShitamitsumoriMeisaiDetail detail in shitamitsumoriMeisaiDetail)
                {
                    DObjCompassFileWorkDT mainItem = mainData.Where(item => item.Kari_Uchiwake_No == detail.UCHIWAKE_NO).FirstOrDefault();
                    if (mainItem != null)
                    {
                        // The mekki row is matched on Kari_Meisai_No alone and is not checked
                        // against mainItem, so two details with the same MEISAI_NO get the same
                        // mekki row.
                        DObjCompassFileWorkDT mekkiItem = mekkiData.Where(item => item.Kari_Meisai_No == detail.MEISAI_NO).FirstOrDefault();
                        if (mekkiItem != null)
                        {
                            #region データ書き込み 

                            sw.Write(FORMAT_UID, mainItem.UID);

                            // The contractor number is MOTO_TEI_KBN minus the offset
                            // SABUN_MOTO_TEI_GYOSHA. It is written without a format, so its width
                            // depends on how many digits it has. The same value is later stored on
                            // the mekki row when the detail is selected.
                            int gyosha_bangou = (int)detail.MOTO_TEI_KBN - SABUN_MOTO_TEI_GYOSHA;
                            sw.Write(gyosha_bangou.ToString());

                            sw.Write(FORMAT_UID, mekkiItem.UID);
                            // The main row's lower name comes first in the record and is padded to
                            // 32 bytes, not 32 characters.
                            sw.Write(this.padRightMultiByteString(mainItem.MEISHO_SHITA ?? string.Empty, 32));
                            sw.Write(FORMAT_DISP_NO, detail.DISP_NO);
                            sw.Write(mekkiItem.DATASHUBETSU);
                            // "{0:00}" writes at least two digits: for example, 5 becomes "05". A
                            // value over 99 makes the field wider.
                            sw.Write(@"{0:00}", mekkiItem.SHITAKAISO_KBN);
                            sw.Write(mekkiItem.SHITAKAISO_DATASHUBETSU);
                            sw.Write(mekkiItem.RECORDZOKUSEI);

                            //メッキ系の物以外は出力時バンコードがブランクとなってしまう。
                            if (mekkiItem.BANGO_CD == null)
                                sw.Write(Resource.Display.TXT_SPACE);
                            else
                                sw.Write(mekkiItem.BANGO_CD);

                            // These five text fields each take 32 bytes, written in this order. A
                            // null value becomes blanks.
                            sw.Write(this.padRightMultiByteString(mekkiItem.SHUKEI_BUI_NM ?? string.Empty, 32));
                            sw.Write(this.padRightMultiByteString(mekkiItem.MEISHO_UE ?? string.Empty, 32));
                            sw.Write(this.padRightMultiByteString(mekkiItem.MEISHO_SHITA ?? string.Empty, 32));
                            sw.Write(this.padRightMultiByteString(mekkiItem.KIKAKU_UE ?? string.Empty, 32));
                            sw.Write(this.padRightMultiByteString(mekkiItem.KIKAKU_SHITA ?? string.Empty, 32));

                            // A null quantity becomes 0, so every amount built from it is 0 times
                            // the price, which is then rounded.
                            decimal suryo1 = mekkiItem.SURYO_1 ?? 0;
                            sw.Write(FORMAT_SURYO, suryo1);
                            decimal suryo2 = mekkiItem.SURYO_2 ?? 0;
                            sw.Write(FORMAT_SURYO, suryo2);
                            decimal suryo3 = mekkiItem.SURYO_3 ?? 0;
                            sw.Write(FORMAT_SURYO, suryo3);

                            // The three decimal-place settings are written as bare values with no
                            // width format.
                            sw.Write(mekkiItem.SHOSUHYOGEN_1 ?? 0);
                            sw.Write(mekkiItem.SHOSUHYOGEN_2 ?? 0);
                            sw.Write(mekkiItem.SHOSUHYOGEN_3 ?? 0);

                            sw.Write(@"{0:00}", mekkiItem.TANI_CD_1 ?? 0);
                            sw.Write(@"{0:00}", mekkiItem.TANI_CD_2 ?? 0);
                            sw.Write(@"{0:00}", mekkiItem.TANI_CD_3 ?? 0);

                            sw.Write(this.padRightMultiByteString(mekkiItem.TANI_1 ?? string.Empty, 4));
                            sw.Write(this.padRightMultiByteString(mekkiItem.TANI_2 ?? string.Empty, 4));
                            sw.Write(this.padRightMultiByteString(mekkiItem.TANI_3 ?? string.Empty, 4));

                            decimal gyosha_tn = detail.GYOSHA_TN ?? 0;
                            // One rounding code from the detail is used for all sixteen amounts on
                            // the line.
                            var item_gaku = detail.KIN_HASU_CHOSEI_CD;
                            sw.Write(FORMAT_TANKA, gyosha_tn);
                            decimal? gyosha_gaku1;
                            decimal? gyosha_gaku2;
                            decimal? gyosha_gaku3;

                            // For example, suryo1 = 2.5 and gyosha_tn = 1000 gives 2500 before
                            // AdjustNumeric applies the rounding chosen by item_gaku. The same
                            // pattern repeats for quantities 2 and 3.
                            gyosha_gaku1 = suryo1 * gyosha_tn;
                            gyosha_gaku1 = hasuKeisan.AdjustNumeric(gyosha_gaku1, item_gaku);
                            sw.Write(FORMAT_KINGAKU, gyosha_gaku1);
                            gyosha_gaku2 = suryo2 * gyosha_tn;
                            gyosha_gaku2 = hasuKeisan.AdjustNumeric(gyosha_gaku2, item_gaku);
                            sw.Write(FORMAT_KINGAKU, gyosha_gaku2);
                            gyosha_gaku3 = suryo3 * gyosha_tn;
                            gyosha_gaku3 = hasuKeisan.AdjustNumeric(gyosha_gaku3, item_gaku);
                            sw.Write(FORMAT_KINGAKU, gyosha_gaku3);

                            // The rate is formatted and then right-aligned to six characters. A
                            // longer string is written as is, not truncated.
                            sw.Write(string.Format(FORMAT_RT, detail.KEIHI_RT).PadLeft(6)); ;

                            // The same three-quantity pattern follows for KEIHIKOMI_TN, then for
                            // KIBO_TN, and then for SATEI_TN. A null price counts as 0.
                            decimal keihikomi_tn = detail.KEIHIKOMI_TN ?? 0;
                            sw.Write(FORMAT_TANKA, keihikomi_tn);
                            decimal? keihi_gaku1;
                            decimal? keihi_gaku2;
                            decimal? keihi_gaku3;
                            keihi_gaku1 = suryo1 * keihikomi_tn;
                            keihi_gaku1 = hasuKeisan.AdjustNumeric(keihi_gaku1, item_gaku);
                            sw.Write(FORMAT_KINGAKU, keihi_gaku1);
                            keihi_gaku2 = suryo2 * keihikomi_tn;
                            keihi_gaku2 = hasuKeisan.AdjustNumeric(keihi_gaku2, item_gaku);
                            sw.Write(FORMAT_KINGAKU, keihi_gaku2);
                            keihi_gaku3 = suryo3 * keihikomi_tn;
                            keihi_gaku3 = hasuKeisan.AdjustNumeric(keihi_gaku3, item_gaku);
                            sw.Write(FORMAT_KINGAKU, keihi_gaku3);

                            sw.Write(string.Format(FORMAT_RT, detail.KIBO_KAKE_RT).PadLeft(6));

                            decimal kibo_tn = detail.KIBO_TN ?? 0;
                            sw.Write(FORMAT_TANKA, kibo_tn);
                            decimal? kibo_gaku1;
                            decimal? kibo_gaku2;
                            decimal? kibo_gaku3;

                            kibo_gaku1 = suryo1 * kibo_tn;
                            kibo_gaku1 = hasuKeisan.AdjustNumeric(kibo_gaku1, item_gaku);
                            sw.Write(FORMAT_KINGAKU, kibo_gaku1);
                            kibo_gaku2 = suryo2 * kibo_tn;
                            kibo_gaku2 = hasuKeisan.AdjustNumeric(kibo_gaku2, item_gaku);
                            sw.Write(FORMAT_KINGAKU, kibo_gaku2);
                            kibo_gaku3 = suryo3 * kibo_tn;
                            kibo_gaku3 = hasuKeisan.AdjustNumeric(kibo_gaku3, item_gaku);
                            sw.Write(FORMAT_KINGAKU, kibo_gaku3);

                            // Unlike the other rates, this one uses a literal three-decimal
                            // format: for example, 0.85 becomes "0.850" and is padded to " 0.850".
                            sw.Write(string.Format("{0:#0.000}", detail.SATEI_KAKE_RT).PadLeft(6));

                            decimal satei_tn = detail.SATEI_TN ?? 0;
                            sw.Write(FORMAT_TANKA, satei_tn);
                            decimal? satei_gaku1;
                            decimal? satei_gaku2;
                            decimal? satei_gaku3;
                            satei_gaku1 = suryo1 * satei_tn;
                            satei_gaku1 = hasuKeisan.AdjustNumeric(satei_gaku1, item_gaku);
                            sw.Write(FORMAT_KINGAKU, satei_gaku1);
                            satei_gaku2 = suryo2 * satei_tn;
                            satei_gaku2 = hasuKeisan.AdjustNumeric(satei_gaku2, item_gaku);
                            sw.Write(FORMAT_KINGAKU, satei_gaku2);
                            satei_gaku3 = suryo3 * satei_tn;
                            satei_gaku3 = hasuKeisan.AdjustNumeric(satei_gaku3, item_gaku);
                            sw.Write(FORMAT_KINGAKU, satei_gaku3);

                            // The comment field is padded to 40 bytes, a wider field than the
                            // 32-byte name fields.
                            sw.Write(this.padRightMultiByteString(detail.MITSUMORI_COMMENT ?? string.Empty, 40));

                            // The flag is written as "1" or "0". When it is "1", the mekki row
                            // passed in by the caller is changed as well.
                            if ((bool)detail.SAIYO_FLG)
                            {
                                sw.Write("1");
                                mekkiItem.SAIYO_GYOSHA_BANGO = gyosha_bangou;

                                // The contractor is found by breakdown number and MOTO_TEI_KBN. If
                                // none is found, SAIYO_GYOSHA_NM keeps whatever value it had,
                                // while SAIYO_GYOSHA_BANGO has already been set.
                                var saiyo_gyosha = ShitamitsumoriGyoshaList.Where(item => item.UCHIWAKE_NO == detail.UCHIWAKE_NO && item.MOTO_TEI_KBN == detail.MOTO_TEI_KBN).FirstOrDefault();
                                if (saiyo_gyosha != null)
                                {
                                    mekkiItem.SAIYO_GYOSHA_NM = saiyo_gyosha.MITSUMORIGYOSHA_NM;
                                }
                            }
                            else
                            {
                                sw.Write("0");
                            }

                            // The fourth quantity group comes after the flag rather than next to
                            // quantities 1 to 3. Its amounts use all four prices in the order
                            // contractor, keihi, kibo, satei.
                            decimal suryo4 = mekkiItem.SURYO_4 ?? 0;
                            sw.Write(FORMAT_SURYO, suryo4);

                            sw.Write(mekkiItem.SHOSUHYOGEN_4 ?? 0);

                            sw.Write(@"{0:00}", mekkiItem.TANI_CD_4 ?? 0);
                            sw.Write(this.padRightMultiByteString(mekkiItem.TANI_4 ?? string.Empty, 4));

                            decimal? gyosha_gaku4;
                            decimal? keihi_gaku4;
                            decimal? kibo_gaku4;
                            decimal? satei_gaku4;

                            gyosha_gaku4 = suryo4 * gyosha_tn;
                            gyosha_gaku4 = hasuKeisan.AdjustNumeric(gyosha_gaku4, item_gaku);
                            sw.Write(FORMAT_KINGAKU, gyosha_gaku4);
                            keihi_gaku4 = suryo4 * keihikomi_tn;
                            keihi_gaku4 = hasuKeisan.AdjustNumeric(keihi_gaku4, item_gaku);
                            sw.Write(FORMAT_KINGAKU, keihi_gaku4);
                            kibo_gaku4 = suryo4 * kibo_tn;
                            kibo_gaku4 = hasuKeisan.AdjustNumeric(kibo_gaku4, item_gaku);
                            sw.Write(FORMAT_KINGAKU, kibo_gaku4);
                            satei_gaku4 = suryo4 * satei_tn;
                            satei_gaku4 = hasuKeisan.AdjustNumeric(satei_gaku4, item_gaku);
                            sw.Write(FORMAT_KINGAKU, satei_gaku4);

                            // A line break closes the record, so each detail that matched produces
                            // exactly one line.
                            sw.WriteLine(); //改行
                            #endregion
                        }
                    }
                }
            }
            catch (Exception)
            {
                // The exception is rethrown unchanged. Any part of the current record already
                // written stays in the writer.
                throw;
            }
        }

        /// <summary>
        /// 文字列をバイト数ぶん右パディングする
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private string padRightMultiByteString(string target, int lengthToPad)
        {
            // PadRight counts characters, so the width is reduced by the number of bytes beyond
            // one per character (byte count minus length) to make the result lengthToPad bytes
            // long. For example, three 1-byte plus two 2-byte characters give length 5 and 7
            // bytes, so PadRight(30) gives 30 characters, which is 32 bytes. Math.Max keeps the
            // width from going negative, and an over-long string is returned unchanged, not
            // truncated.
            return target.PadRight(Math.Max(0, lengthToPad - (shiftJisEnc.GetByteCount(target) - target.Length)));
        }
    }
}
