/*
 * Rebuilds the import lists torikomiUchiwakeDetail and torikomiUchiwakeTekiyo from the cp3FileWork
 * rows whose UchiwakeMeisai is 0, writing one copy of every record per entry of torikomisakiList.
 * A row without TekiyoGyoFlg becomes a detail record and becomes the parent for the description
 * text that follows. Its description text, and that of any later rows flagged as description rows,
 * becomes description records tied to that parent's UchiwakeNo, numbered by a running DISP_NO.
 * setDataUchiwakeCp3 reads both KikakuUe and KikakuShita, while setDataUchiwakeKaiso reads only
 * KikakuShita. Both methods also read torikomiSetei.BUKEN_NO, and each call replaces the lists
 * left by the previous call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// D040_010_ExcelImportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// 明細単位で内訳明細データの設定
        /// </summary>
        private void setDataUchiwakeCp3()
        {
            // Starting DISP_NO for the next description record of the current parent row. It is
            // reset to 1 when a detail row is seen and moved forward only after the last
            // destination, so later description rows continue the same numbering.
            var rowIndex = 1;//取得したRowIndex
            // Both lists are new instances, so records from an earlier call of either method are
            // dropped rather than appended to.
            this.torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            this.torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();
            // ToArray keeps the file order, which the loop depends on: a description row attaches
            // to whatever detail row came before it.
            var fileWork = this.cp3FileWork
                                .Where(item => item.UchiwakeMeisai == 0)
                                .ToArray();

            // UchiwakeNo of the most recent non-description row. Until the first such row is seen
            // it stays null, so description text from leading flagged rows is stored with a null
            // UCHIWAKE_NO.
            long? tekiyoUchiwakeNo = null;//摘要が入力された内訳行
            // The rows form the outer loop and the destinations the inner loop. Each detail row
            // therefore yields one detail record per destination, differing only in MOTO_TEI_KBN,
            // and each text piece yields one description record per destination.
            foreach (var fileRow in fileWork)
            {
                //仕入、輸送、購賃、設通、施工、その他
                foreach (var torikomisaki in this.torikomisakiList)
                {
                    // HanyoMeishoKbn is nullable, and Value throws InvalidOperationException when
                    // it is null.
                    var hanyoMeishoKbn = torikomisaki.HanyoMeishoKbn.Value;

                    //摘要行フラグチェック
                    if (!fileRow.TekiyoGyoFlg)
                    {
                        //内訳明細データを追加
                        this.torikomiUchiwakeDetail.Add(new UdtDataTorikomiUchiwakeDetail
                        {
                            UCHIWAKE_NO = fileRow.UchiwakeNo,
                            OYA_UCHIWAKE_NO = fileRow.OyaUchiwakeNo,
                            DISP_NO = fileRow.DispNo,
                            UCHIWAKE_ZOKUSEI_KBN = fileRow.ZokuseiKbn,
                            UCHIWAKE_SHUBETSU_KBN = fileRow.ShubetsuKbn,
                            KEI_KBN = fileRow.KeiKbn,
                            //商品
                            KIGO_NM = !string.IsNullOrEmpty(fileRow.Kigo) ? fileRow.Kigo : null,
                            UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(
                                null,
                                getUchiwakeNm(fileRow),
                                32),
                            UCHIWAKE_SU = fileRow.Suryo == null
                                        ? 1 : fileRow.Suryo,
                            TANI_NM = string.IsNullOrEmpty(fileRow.Tani) ? Display.TXT_SHIKI : fileRow.Tani,
                            UCHIWAKE_TN = fileRow.Tanka,
                            UCHIWAKE_KG = fileRow.Kingaku,
                            UCHIWAKE_BIKO = FileImportUtility.GetMeishoOrBiko(fileRow.BikoUe, fileRow.BikoShita, 20),
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            MOTO_TEI_KBN = hanyoMeishoKbn,
                            UCHIWAKE_SU_RT = 1,
                            UCHIWAKE_TN_RT = 1,
                            KANKEIGIRI_FLG = false,
                            UCHIWAKE_SU_SHOSU_KETA =
                                FileImportUtility.GetShosuKetaCount(
                                    (decimal?)(fileRow.Suryo ?? 1), false),
                            UCHIWAKE_TN_SHOSU_KETA =
                                FileImportUtility.GetShosuKetaCount(
                                    (decimal?)fileRow.Tanka, true),
                            UCHIWAKE_SU_UCHI_KBN = 0,
                            UCHIWAKE_KIN_UCHI_KBN = fileRow.KinUchiKbn,
                            TEKIYO_KAISHI_KBN =
                                //商品
                                string.IsNullOrEmpty(fileRow.KikakuUe) ? 
                                                                            ((string.IsNullOrEmpty(fileRow.KikakuShita) ? 
                                                                                false : (fileRow.KikakuShita.Contains("\n") 
                                                                                        || CommonUtility.CheckStrLenB(fileRow.KikakuShita, 32) == -1)) ? 
                                                                                1 : 0) : 1,
                            SHOHIZEI_FLG = false//商品
                        });

                        //摘要取得行でEXCELの仕入行と比較
                        if (hanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // This runs only for the first destination, so the other destinations
                            // of the same row keep the same start number. The match is by kbn
                            // value, not by list position.
                            rowIndex = 1;
                            // Description rows that follow are attached to this number until the
                            // next detail row replaces it.
                            tekiyoUchiwakeNo = fileRow.UchiwakeNo;
                        }
                    }

                    // Counts the pieces written for this row and destination, upper text first and
                    // then lower text. Only the count from the last destination moves rowIndex
                    // forward.
                    var tekiyoCount = 0;
                    //商品
                    if (!string.IsNullOrEmpty(fileRow.KikakuUe) || fileRow.TekiyoGyoFlg)
                    {
                        //摘要行フラグON、摘要取得行の場合、摘要区分を変更する
                        if (fileRow.TekiyoGyoFlg && rowIndex == 1)
                        {
                            //商品
                            var updateKikakuUe = this.torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == tekiyoUchiwakeNo);
                            // rowIndex still being 1 on a description row means the current parent
                            // has no numbered description record yet, so its text starts in this
                            // continuation row. Every destination's copy of the parent is matched,
                            // and the update repeats harmlessly for each destination.
                            foreach (var upTekiyo in updateKikakuUe)
                            {
                                // Overwrites the 0 or 1 chosen when the detail record was built.
                                upTekiyo.TEKIYO_KAISHI_KBN = 2;
                            }
                        }

                        //摘要 [表面内容]
                        var tekiyoCountUe = 0;
                        // CRLF is turned into LF before splitting, so Windows line ends give
                        // exactly one entry per source line with no stray carriage return.
                        var kikakuUeSplitStr = fileRow.KikakuUe.Replace("\r\n", "\n").Split("\n".ToCharArray());
                        // Each source line is cut into pieces on its own, so a piece never spans
                        // two lines.
                        foreach (var ueStr in kikakuUeSplitStr)
                        {
                            // Same limit of 32 as the name passed to GetMeishoOrBiko. A long line
                            // becomes several consecutive records.
                            var kikakuUeList = CommonUtility.SplitString(ueStr, 32);

                            #region 摘要明細データ
                            #region 摘要リストの作成

                            //摘要表明細
                            var tekiyoUchiwake = kikakuUeList.Select((x, index) => new
                                                                                    {
                                                                                        kikaku = x,
                                                                                        index = index
                                                                                    });

                            // DISP_NO is rowIndex plus the pieces already written from earlier
                            // upper lines plus the piece's index. Example: with rowIndex 1, a
                            // first line cut into 2 pieces gets 1 and 2, and a second line of one
                            // piece gets 1+2+0 = 3.
                            foreach (var txt in tekiyoUchiwake)
                            {
                                //摘要明細
                                this.torikomiUchiwakeTekiyo.Add(new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = hanyoMeishoKbn,
                                    DISP_NO = rowIndex + tekiyoCountUe + txt.index,
                                    BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = txt.kikaku
                                });
                            }
                            #endregion

                            //摘要の数をカウント
                            tekiyoCountUe = tekiyoCountUe + kikakuUeList.Count;

                            #endregion
                        }
                        //表面の摘要の数を加算する
                        tekiyoCount = tekiyoCount + tekiyoCountUe;
                    }

                    //[裏面内容]
                    if (!string.IsNullOrEmpty(fileRow.KikakuShita) || fileRow.TekiyoGyoFlg)
                    {
                        // Counts lower-text pieces separately. Numbering adds tekiyoCount, so the
                        // lower text follows the upper text without gaps.
                        var tekiyoCountShita = 0;
                        // A flagged row may reach here with no KikakuShita, so null is treated as
                        // an empty string before Replace.
                        var kikakuShitaSplitStr = (fileRow.KikakuShita ?? string.Empty).Replace("\r\n", "\n").Split("\n".ToCharArray());
                        // CRLF is normalised as for the upper text, giving one entry per line.
                        foreach (var shitaStr in kikakuShitaSplitStr)
                        {
                            // Each lower line is cut with the same limit of 32.
                            var kikakuShitaList = CommonUtility.SplitString(shitaStr, 32);

                            #region 摘要明細データ

                            #region 摘要リストの作成

                            //摘要裏面内容
                            var tekiyoUchiwake = kikakuShitaList.Select((x, index) => new
                                                                                            {
                                                                                                kikaku = x,
                                                                                                index = index
                                                                                            });
                            // Example: with rowIndex 1 and 3 upper pieces (tekiyoCount 3), the
                            // first lower piece gets 1+3+0+0 = 4 and the next gets 5.
                            foreach (var txt in tekiyoUchiwake)
                            {
                                //摘要明細
                                this.torikomiUchiwakeTekiyo.Add(new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = hanyoMeishoKbn,
                                    DISP_NO = rowIndex + tekiyoCount + tekiyoCountShita + txt.index,
                                    BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = txt.kikaku
                                });
                            }
                            #endregion

                            //摘要の数をカウント
                            tekiyoCountShita = tekiyoCountShita + kikakuShitaList.Count;

                            #endregion
                        }
                        //裏面の摘要の数を加算する
                        tekiyoCount = tekiyoCount + tekiyoCountShita;
                    }
                    //インデックスの加算(指定EXCEL行＋摘要取得行数)
                    if (hanyoMeishoKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        // Done only once per row, after the last destination, so every destination
                        // gets the same DISP_NO values. Example: start 1 plus 4 pieces gives 5,
                        // and the next description row then numbers from 5.
                        rowIndex = rowIndex + tekiyoCount;
                    }
                }
            }
        }

        /// <summary>
        /// 明細単位で内訳明細データの設定
        /// </summary>
        private void setDataUchiwakeKaiso()
        {
            // Same running number as in setDataUchiwakeCp3. Here only the lower text adds to it.
            var rowIndex = 1;//取得したRowIndex
            // Replaces any lists left by setDataUchiwakeCp3 or an earlier call.
            this.torikomiUchiwakeDetail = new List<UdtDataTorikomiUchiwakeDetail>();
            this.torikomiUchiwakeTekiyo = new List<UdtDataTorikomiUchiwakeTekiyo>();
            // Same UchiwakeMeisai 0 filter and file order as in setDataUchiwakeCp3, which parent
            // tracking relies on.
            var fileWork = this.cp3FileWork
                                .Where(item => item.UchiwakeMeisai == 0)
                                .ToArray();

            // Parent UchiwakeNo for following description rows. It is null until the first detail
            // row.
            long? tekiyoUchiwakeNo = null;//摘要が入力された内訳行
            // One detail record and one set of description records per destination, as in
            // setDataUchiwakeCp3. Unlike there, no UCHIWAKE_BIKO is set, and TEKIYO_KAISHI_KBN is
            // 1 whenever KikakuShita has any text.
            foreach (var fileRow in fileWork)
            {
                //下請工費
                foreach (var torikomisaki in this.torikomisakiList)
                {
                    // Value throws if a destination has no kbn.
                    var hanyoMeishoKbn = torikomisaki.HanyoMeishoKbn.Value;

                    //摘要行フラグチェック
                    if (!fileRow.TekiyoGyoFlg)
                    {
                        //内訳明細データを追加
                        this.torikomiUchiwakeDetail.Add(new UdtDataTorikomiUchiwakeDetail
                        {
                            UCHIWAKE_NO = fileRow.UchiwakeNo,
                            OYA_UCHIWAKE_NO = fileRow.OyaUchiwakeNo,
                            DISP_NO = fileRow.DispNo,
                            UCHIWAKE_ZOKUSEI_KBN = fileRow.ZokuseiKbn,
                            UCHIWAKE_SHUBETSU_KBN = fileRow.ShubetsuKbn,
                            KEI_KBN = fileRow.KeiKbn,
                            //商品
                            KIGO_NM = !string.IsNullOrEmpty(fileRow.Kigo) ? fileRow.Kigo : null,
                            UCHIWAKE_NM = FileImportUtility.GetMeishoOrBiko(
                                                                                null,
                                                                                getUchiwakeNm(fileRow),
                                                                                32),
                            UCHIWAKE_SU = fileRow.Suryo == null
                                                ? 1 : fileRow.Suryo,
                            TANI_NM = string.IsNullOrEmpty(fileRow.Tani) ? Display.TXT_SHIKI : fileRow.Tani,
                            UCHIWAKE_TN = fileRow.Tanka,
                            UCHIWAKE_KG = fileRow.Kingaku,
                            BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                            MOTO_TEI_KBN = hanyoMeishoKbn,
                            UCHIWAKE_SU_RT = 1,
                            UCHIWAKE_TN_RT = 1,
                            KANKEIGIRI_FLG = false,
                            UCHIWAKE_SU_SHOSU_KETA =
                                FileImportUtility.GetShosuKetaCount(
                                    (decimal?)(fileRow.Suryo ?? 1), false),
                            UCHIWAKE_TN_SHOSU_KETA =
                                FileImportUtility.GetShosuKetaCount(
                                    (decimal?)fileRow.Tanka, true),
                            UCHIWAKE_SU_UCHI_KBN = 0,
                            UCHIWAKE_KIN_UCHI_KBN = fileRow.KinUchiKbn,
                            //商品
                            TEKIYO_KAISHI_KBN = string.IsNullOrEmpty(fileRow.KikakuShita) ? 0 : 1,
                            SHOHIZEI_FLG = false
                        });

                        //摘要取得行でEXCELの仕入行と比較
                        if (hanyoMeishoKbn == torikomisakiList.First().HanyoMeishoKbn)
                        {
                            // Reset only for the first destination, so all destinations of this
                            // row share one numbering.
                            rowIndex = 1;
                            // Later flagged rows hang their text on this parent until another
                            // detail row appears.
                            tekiyoUchiwakeNo = fileRow.UchiwakeNo;
                        }
                    }

                    // Pieces written for this row. Only the lower text adds to it here.
                    var tekiyoCount = 0;
                    //[裏面内容]
                    if (!string.IsNullOrEmpty(fileRow.KikakuShita) || fileRow.TekiyoGyoFlg)
                    {
                        //摘要取得行	
                        if (fileRow.TekiyoGyoFlg && rowIndex == 1)
                        {
                            // Unlike setDataUchiwakeCp3, this check sits inside the lower-text
                            // branch, so it runs only when KikakuShita has text or the row is
                            // flagged. rowIndex 1 means no description record has been numbered
                            // yet for the parent.
                            var updateKikaku = this.torikomiUchiwakeDetail.Where(item => item.UCHIWAKE_NO == tekiyoUchiwakeNo);
                            //商品
                            foreach (var upTekiyo in updateKikaku)
                            {
                                // Every destination's copy of the parent gets 2 in place of the 0
                                // or 1 set at creation.
                                upTekiyo.TEKIYO_KAISHI_KBN = 2;
                            }
                        }

                        // Running count across the lines of KikakuShita, used as an offset so that
                        // numbers continue from line to line.
                        var tekiyoCountShita = 0;
                        // Null is treated as empty, and CRLF becomes LF so that each line splits
                        // once.
                        var kikakuShitaSplitStr = (fileRow.KikakuShita ?? string.Empty).Replace("\r\n", "\n").Split("\n".ToCharArray());
                        // Each line is cut on its own, so line breaks are kept as piece
                        // boundaries.
                        foreach (var shitaStr in kikakuShitaSplitStr)
                        {
                            // A line longer than the limit of 32 becomes several records in a row.
                            var kikakuShitaList = CommonUtility.SplitString(shitaStr, 32);

                            #region 摘要明細データ

                            #region 摘要リストの作成

                            //摘要裏面内容
                            var tekiyoUchiwake = kikakuShitaList.Select((x, index) => new
                                                                                            {
                                                                                                kikaku = x,
                                                                                                index = index
                                                                                            });
                            // tekiyoCount is always 0 here, so DISP_NO is rowIndex plus earlier
                            // pieces plus the index. Example: rowIndex 3, with 2 pieces from the
                            // first line, gives 3 and 4, then the next line starts at 5.
                            foreach (var txt in tekiyoUchiwake)
                            {
                                //摘要明細
                                this.torikomiUchiwakeTekiyo.Add(new UdtDataTorikomiUchiwakeTekiyo
                                {
                                    UCHIWAKE_NO = tekiyoUchiwakeNo,
                                    MOTO_TEI_KBN = hanyoMeishoKbn,
                                    DISP_NO = rowIndex + tekiyoCount + tekiyoCountShita + txt.index,
                                    BUKEN_NO = this.torikomiSetei.BUKEN_NO,
                                    TEKIYO_NM = txt.kikaku
                                });
                            }
                            #endregion

                            //摘要の数をカウント
                            tekiyoCountShita = tekiyoCountShita + kikakuShitaList.Count;

                            #endregion
                        }
                        //裏面の摘要の数を加算する
                        tekiyoCount = tekiyoCount + tekiyoCountShita;
                    }
                    //インデックスの加算(指定EXCEL行＋摘要取得行数)
                    if (hanyoMeishoKbn == torikomisakiList.Last().HanyoMeishoKbn)
                    {
                        // Done after the last destination only. Example: start 1 plus 2 pieces
                        // gives 3 for the next flagged row.
                        rowIndex = rowIndex + tekiyoCount;
                    }
                }
            }
        }

    }
}
