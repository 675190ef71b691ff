/*
 * Reacts to edits in three kinds of row: detail rows, design ("ishiki") rows and construction-cost
 * ("kohi") rows. For each edit it stamps the row's UPDATE_CD with I (insert), U (update) or D
 * (delete), recomputes derived amounts and the on-screen totals, sets updateChkFlg and enables the
 * update and ok buttons. The handlers act only while MitWinFirstFlg is true. They detach
 * themselves around their own writes so that computed fields do not re-trigger them.
 * refreshUpdateCd undoes this change state. The remaining helpers turn remark records into text
 * and back, and evaluate a quantity/price formula string.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Utility;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml
    /// 積算 - 明細書-明細詳細構築費用入力
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        /// <summary>
        /// 構築費用明細リスト項目変更イベント
        /// </summary>
        void itemDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // While MitWinFirstFlg is false this handler ignores every change, so UPDATE_CD,
            // updateChkFlg and the buttons are left as they are.
            if (this.MitWinFirstFlg)
            {
                // The cast expects the handler to be attached only to UdtIOMeisaiDetail rows; any
                // other sender throws InvalidCastException.
                UdtIOMeisaiDetail meisaiDetail = (UdtIOMeisaiDetail)sender;

                // 更新コードとユーザ側最終更新日時に変更があった場合
                if (e.PropertyName != CommonUtility.GetPropertyName(() => meisaiDetail.UPDATE_CD)
                    && e.PropertyName != CommonUtility.GetPropertyName(() => meisaiDetail.USER_LAST_TS))
                {
                    // 更新コードがなければ設定する
                    if (string.IsNullOrEmpty(meisaiDetail.UPDATE_CD))
                    {
                        // The handler is detached while UPDATE_CD is written and reattached right
                        // after, so that write is not handled here.
                        meisaiDetail.PropertyChanged -= itemDetail_PropertyChanged;
                        // 明細番号があれば更新
                        if (meisaiDetail.MEISAI_NO != null)
                        {
                            meisaiDetail.UPDATE_CD = "U";
                        }
                        // 明細番号がなければ追加
                        else
                        {
                            meisaiDetail.UPDATE_CD = "I";
                        }
                        meisaiDetail.PropertyChanged += itemDetail_PropertyChanged;
                    }
                    // The flag is set on every change other than UPDATE_CD or USER_LAST_TS, even
                    // when UPDATE_CD already had a value; only refreshUpdateCd clears it again.
                    updateChkFlg = true;

                    // 更新、確定使用可
                    update.IsEnabled = true;
                    // Both buttons stay enabled until refreshUpdateCd disables them.
                    ok.IsEnabled = true;
                }
            }
        }

        /// <summary>意匠リスト項目変更イベント </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント</param>
        void itemIshiki_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Same gate as the detail handler: nothing happens while MitWinFirstFlg is false.
            if (this.MitWinFirstFlg)
            {
                /** 意匠情報 **/
                UdtIOIshikiDetail meisaiIshiki = (UdtIOIshikiDetail)sender;

                // データ更新コード以外に変更があった場合
                if (e.PropertyName != CommonUtility.GetPropertyName(() => meisaiIshiki.UPDATE_CD))
                {
                    // 意匠掛率が変更された場合
                    if (e.PropertyName == CommonUtility.GetPropertyName(() => meisaiIshiki.ISHIKI_KAKE_RT))
                    {
                        // 意匠金額計算
                        this.calcIshikiKg(meisaiIshiki);
                    }

                    // 意匠金額か複合設備対象外フラグが変更された場合
                    if (e.PropertyName == CommonUtility.GetPropertyName(() => meisaiIshiki.ISHIKI_KG)
                        || e.PropertyName == CommonUtility.GetPropertyName(() => meisaiIshiki.FUKUGO_TAISHOGAI_FLG))
                    {
                        // 合計計算
                        this.calcIshiki((IList<VmMeisaiShosai>)this.ishikimonoList.DataContext);
                    }

                    if (e.PropertyName == CommonUtility.GetPropertyName(() => meisaiIshiki.IKATSU_SHORI_NO))
                    {
                        // 一括登録名称にセット
                        var name = setsubiIkatsuList.Where(se => (se.IKATSU_SHORI_NO == meisaiIshiki.IKATSU_SHORI_NO) && (se.BUKEN_NO == meisaiIshiki.BUKEN_NO)).Select(se => se.IKATSU_SHORI_NM).FirstOrDefault();
                        // When no setsubiIkatsuList entry matches both IKATSU_SHORI_NO and
                        // BUKEN_NO, the row keeps its previous IKATSU_SHORI_NM.
                        if (!string.IsNullOrEmpty(name))
                        {
                            // 一括登録名称 <- 一括登録名称
                            meisaiIshiki.IKATSU_SHORI_NM = name;
                        }

                        // 明細番号がなければ
                        if (!meisaiIshiki.MEISAI_NO.HasValue)
                        {
                            // 更新コード = I
                            meisaiIshiki.UPDATE_CD = "I";

                            // 仮内訳書番号があれば
                            if (meisaiListEdit.KARI_UCHIWAKE_NO.HasValue)
                            {
                                // 仮明細番号 <- 仮明細番号
                                meisaiIshiki.KARI_MEISAI_NO = meisaiListEdit.KARI_MEISAI_NO;
                            }
                            else
                            {
                                // 明細番号 <- 明細番号
                                meisaiIshiki.MEISAI_NO = meisaiListEdit.MEISAI_NO;
                            }
                        }
                        else if (meisaiIshiki.UPDATE_CD != "I")
                        {
                            meisaiIshiki.UPDATE_CD = "U";
                        }

                        // 一括登録番号がない場合は
                        if (!meisaiIshiki.IKATSU_SHORI_NO.HasValue)
                        {
                            // Clearing the rate raises the event again and marks the row as "U",
                            // so the "D" is set after it.
                            meisaiIshiki.ISHIKI_KAKE_RT = null;

                            // 削除
                            meisaiIshiki.UPDATE_CD = "D";
                        }
                    }
                    else
                    {
                        // 追加以外は更新とする
                        if (meisaiIshiki.UPDATE_CD != "I")
                        {
                            // 更新コード = U
                            meisaiIshiki.UPDATE_CD = "U";
                        }
                    }
                    // Reached for every non-UPDATE_CD change, including the rate and amount
                    // changes that only triggered a recalculation.
                    updateChkFlg = true;

                    // 更新、確定使用可
                    update.IsEnabled = true;
                    // Same button enabling as the other handlers.
                    ok.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 構築費用詳細リスト項目変更イベント
        /// </summary>
        void Vmkohi_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Gated by MitWinFirstFlg like the other handlers.
            if (this.MitWinFirstFlg)
            {
                // The cast expects only VmKohiDetail senders.
                VmKohiDetail kohiEdit = (VmKohiDetail)sender;
                // データ更新コード以外に変更があった場合
                if (e.PropertyName != CommonUtility.GetPropertyName(() => kohiEdit.UPDATE_CD))
                {
                    // 歩掛りか労務単価が変更された場合
                    if (e.PropertyName == CommonUtility.GetPropertyName(() => kohiEdit.BUGAKARI)
                        || e.PropertyName == CommonUtility.GetPropertyName(() => kohiEdit.ROMU_TN))
                    {
                        // 労務単価が未入力の場合
                        if (!kohiEdit.ROMU_TN.HasValue)
                        {
                            // 労務単価に0を設定する
                            kohiEdit.ROMU_TN = 0;
                        }

                        // 工数計計算
                        this.calcKosu(kohiEdit);

                        // 費用金合計計算
                        this.calcKohiKinSum();
                    }
                    else if (e.PropertyName == CommonUtility.GetPropertyName(() => kohiEdit.KOSU_SHUBETSU_CD))
                    {
                        // 工数種別コード変更処理
                        this.changeKosuShubetsuCodeAction(kohiEdit);
                    }

                    if (kohiEdit.MEISAI_NO != null)
                    {
                        // 明細番号があれば更新
                        kohiEdit.UPDATE_CD = "U";
                    }
                    else
                    {
                        // 明細番号がなければ追加
                        kohiEdit.UPDATE_CD = "I";
                    }
                    // Shared with the other handlers; refreshUpdateCd resets it.
                    updateChkFlg = true;

                    // 更新、確定使用可
                    update.IsEnabled = true;
                    // Enables saving after any cost-row edit.
                    ok.IsEnabled = true;
                }
            }
        }

        /// <summary>
        /// 工数計計算
        /// </summary>
        private void calcKosu(VmKohiDetail queryKohi)
        {
            // The handler is detached so that the KOSU_KEI and KOHI_KG writes below do not
            // re-enter Vmkohi_PropertyChanged and repeat the calculation. It is reattached at the
            // end of this method.
            queryKohi.PropertyChanged -= Vmkohi_PropertyChanged;

            // FirstOrDefault returns null when no detail row has the MOTO_TEI_KBN selected in
            // meisaiGroup3, and the property access below then throws, so such a row must exist.
            UdtIOMeisaiDetail query = meisaiDetailListEdit.Where(item => item.MOTO_TEI_KBN == (int?)meisaiGroup3.SelectedValue).FirstOrDefault();
            decimal? kosuKei;
            // Category 3 takes its quantity from meisaiListEdit.SEKEI_SU; every other value, null
            // included, uses the detail's MEISAI_SU.
            if (query.MEISAI_SU_UCHI_KBN == 3 && query.MEISAI_SU_UCHI_KBN != null)
            {
                kosuKei = this.meisaiListEdit.SEKEI_SU; //セット数
            }
            else
            {
                kosuKei = query.MEISAI_SU;
            }
            // Example: BUGAKARI 0.5 and quantity 4 give KOSU_KEI 2; with ROMU_TN 15000 that gives
            // KOHI_KG 30000. Any null operand makes the result null through lifted arithmetic.
            queryKohi.KOSU_KEI = queryKohi.BUGAKARI * kosuKei;
            queryKohi.KOHI_KG = queryKohi.KOSU_KEI * queryKohi.ROMU_TN;

            // Reattached even though the assignments may have raised events, so later user edits
            // are handled again.
            queryKohi.PropertyChanged += Vmkohi_PropertyChanged;
        }

        /// <summary>
        /// 費用金計
        /// </summary>
        private void calcKohiKinSum()
        {
            // 費用金計＝構築費用詳細（仮明細番号・資材区分が一致し削除以外）.費用金合計
            var kohiKinSum = VmkohiList.Where(kohi => kohi.KARI_MEISAI_NO == targetMeisaiListData.KARI_MEISAI_NO
                    //対象の資材区分のものを取得
                    && kohi.MOTO_TEI_KBN == (int?)meisaiGroup3.SelectedValue
                    && kohi.UPDATE_CD != "D").Sum(kohi => kohi.KOHI_KG);

            // Only rows matching the target's KARI_MEISAI_NO and the selected category, and not
            // marked D, are summed. Rows with a null KOHI_KG are skipped by Sum.
            if (kohiKinSum != null)
            {
                decimal value = (decimal)kohiKinSum;
                // The format groups thousands and keeps up to four decimals, so 1234.56789 shows
                // as "1,234.5679" and 0 shows as "0".
                this.writeKohiGokei.Text = value.ToString("###,###,###,##0.####");
            }
        }

        /// <summary>
        /// 意匠物金額計算
        /// </summary>
        private void calcIshikiKg(UdtIOIshikiDetail meisaiIshiki)
        {
            // 意匠金額＝元データ金額＊意匠掛率
            meisaiIshiki.ISHIKI_KG = meisaiIshiki.MOTODATA_KG * meisaiIshiki.ISHIKI_KAKE_RT;
        }

        /// <summary>
        /// 意匠物計算
        /// </summary>
        private void calcIshiki(IList<VmMeisaiShosai> selectIshiki)
        {
            // 意匠金額合計＝複合設備対象外フラグが立っている意匠物の意匠金額合計
            var ishikiKgSum = selectIshiki.Where(se => se.IshikiList.FUKUGO_TAISHOGAI_FLG == true).Sum(se => se.IshikiList.ISHIKI_KG);

            // Only rows whose FUKUGO_TAISHOGAI_FLG is exactly true count. For example, flags
            // true/false/true with amounts 1000/500/250 give 1,250.
            decimal value = 0;

            // The sum goes through its string form; if that text does not parse as a decimal,
            // value stays 0 and 0 is displayed.
            decimal.TryParse(ishikiKgSum.ToString(), out value);
            // Same display format as the cost total.
            this.hukugosetsubiSumTxt.Text = value.ToString("###,###,###,##0.####");
        }

        /// <summary>
        /// 意匠物
        /// </summary>
        private void makingDispIshiki(int motoTei)
        {
            // When meisaiShosai is null, the list's DataContext and its total keep whatever they
            // showed before.
            if (meisaiShosai != null)
            {
                // 資材区分の値になった意匠物
                List<VmMeisaiShosai> ishikiList = meisaiShosai.Where(ishiki => ishiki.IshikiList.MOTO_TEI_KBN == motoTei)
                                    .OrderBy(ishiki => ishiki.IshikiList.DISP_NO).ToList();

                // 意匠物計算
                this.calcIshiki(ishikiList);

                // 意匠物DataContext
                this.ishikimonoList.DataContext = ishikiList;
            }
        }

        /// <summary>
        /// 構築費用、意匠物の更新コードをクリアする
        /// </summary>
        private void refreshUpdateCd()
        {
            // Puts the change state back to its starting point: no pending change and both buttons
            // disabled.
            this.updateChkFlg = false;

            // 更新、確定使用不可フラグ
            update.IsEnabled = false;
            ok.IsEnabled = false;

            // 構築費用
            foreach (var kohi in this.kohiDetailListEdit)
            {
                // The handlers shown here ignore changes to UPDATE_CD, so clearing it does not
                // mark the rows again or re-enable the buttons.
                kohi.UPDATE_CD = string.Empty;
            }

            // 意匠物
            foreach (var ishiki in this.ishikiDetailListEdit)
            {
                ishiki.UPDATE_CD = string.Empty;
            }
        }

        /// <summary>摘要テキストを作る</summary>
        /// <param name="tekiyoList">明細摘要リスト</param>
        /// <param name="newLineFlg">改行区切りフラグ</param>
        /// <returns>摘要テキスト</returns>
        private string makingTekiyoText(IList<UdtIOMeisaiTekiyo> tekiyoList, bool newLineFlg)
        {
            // An empty list returns an empty string.
            string returnText = string.Empty;

            // Example: ["A","B"] gives "A B" when newLineFlg is false, and "A", a newline, "B"
            // when it is true.
            for (int i = 0; i < tekiyoList.Count; i++)
            {
                // 0番目の場合はスペース無し
                if (i == 0)
                {
                    returnText = tekiyoList[i].TEKIYO_NM;
                }
                else if (newLineFlg)
                {
                    returnText += Environment.NewLine + tekiyoList[i].TEKIYO_NM;
                }
                else
                {
                    returnText += " " + tekiyoList[i].TEKIYO_NM;
                }
            }

            return returnText;
        }

        /// <summary>明細摘要レコード作る</summary>
        /// <param name="motoTei">資材区分</param>
        /// <param name="tekiyoText">摘要テキスト</param>
        private void makingTekiyoRecord(int? motoTei, string tekiyoText)
        {
            IList<UdtIOMeisaiTekiyo> meisaiTekiyoItemList;
            // Existing records are matched on MEISAI_NO when the target has one, otherwise on
            // KARI_MEISAI_NO, always limited to motoTei.
            if (this.targetMeisaiListData.MEISAI_NO != null)
            {
                // ToList copies the matches, so removing them from meisaiTekiyoListEdit below does
                // not alter the sequence being iterated.
                meisaiTekiyoItemList = this.meisaiTekiyoListEdit.Where(
                 meisaiTekiyo => meisaiTekiyo.MEISAI_NO == this.targetMeisaiListData.MEISAI_NO
                && meisaiTekiyo.MOTO_TEI_KBN == motoTei).OrderBy(meisaiTekiyo => meisaiTekiyo.DISP_NO).ToList();
            }
            else
            {
                meisaiTekiyoItemList = this.meisaiTekiyoListEdit.Where(
                 meisaiTekiyo => meisaiTekiyo.KARI_MEISAI_NO == this.targetMeisaiListData.KARI_MEISAI_NO
                && meisaiTekiyo.MOTO_TEI_KBN == motoTei).OrderBy(meisaiTekiyo => meisaiTekiyo.DISP_NO).ToList();
            }

            // 対象の資材区分のものは削除
            foreach (var query in meisaiTekiyoItemList)
            {
                // Every old line of this category is removed before the new text is split, so the
                // text fully replaces them.
                this.meisaiTekiyoListEdit.Remove(query);
            }

            // The counter starts at 1, so DISP_NO is 1-based and i - 1 equals the number of
            // records added.
            int i = 1;
            StringReader sr = new StringReader(tekiyoText);
            string line;

            // 元データ取得
            UdtIOMeisaiDetail meisaiInfo = this.meisaiDetailListEdit
                                                        .Where(detail => detail.MOTO_TEI_KBN == motoTei)
                                                        .First();

            // The old records are already gone at this point, so empty text deletes all lines of
            // the category and sets JUZOKU_GYOSU to 0. Before either path, the detail lookup uses
            // First, which throws when no detail has this MOTO_TEI_KBN.
            if (string.IsNullOrEmpty(tekiyoText))
            {
                // 明細詳細の摘要の行数に0を設定
                meisaiInfo.JUZOKU_GYOSU = 0;

                return;
            }

            // ReadLine splits on \r, \n or \r\n and does not return an extra empty line for a
            // trailing newline. For example, "a\r\nb" yields two records with DISP_NO 1 and 2 and
            // JUZOKU_GYOSU 2.
            while ((line = sr.ReadLine()) != null)
            {
                UdtIOMeisaiTekiyo tekiyo = new UdtIOMeisaiTekiyo();
                // 摘要
                tekiyo.TEKIYO_NM = line;
                // 資材区分
                tekiyo.MOTO_TEI_KBN = motoTei;
                // 通番
                tekiyo.DISP_NO = i;
                // 物件番号
                tekiyo.BUKEN_NO = this.targetMeisaiListData.BUKEN_NO;

                // 明細番号＆仮明細番号
                tekiyo.MEISAI_NO = this.targetMeisaiListData.MEISAI_NO;

                // Both keys are copied, so the record is found again by whichever key the lookup
                // above uses.
                tekiyo.KARI_MEISAI_NO = this.targetMeisaiListData.KARI_MEISAI_NO;

                // インクリメント
                i++;

                // 摘要追加
                this.meisaiTekiyoListEdit.Add(tekiyo);
            }

            // 明細詳細の摘要の行数に明細摘要のカウントを設定
            meisaiInfo.JUZOKU_GYOSU = i - 1;
        }

        /// <summary>
        /// 数量単価計算文字列の計算
        /// </summary>
        /// <param name="shiki"></param>
        /// <returns></returns>
        private string calcSuryoTanka(string shiki)
        {
            // Any failure in this method yields null rather than an exception.
            KCalculationManager calc = new KCalculationManager();

            try
            {
                var calcValue = calc.CalculateFormula(shiki);
                // An error flag from CalculateFormula returns null.
                if (calcValue.IsError)
                {
                    // 計算に失敗
                    return null;
                }

                decimal value = 0;
                // The calculated value is converted through its string form; text that is not a
                // decimal returns null.
                if (!decimal.TryParse(calcValue.Value.ToString(), out value))
                {
                    // decimalに変換出来ない
                    return null;
                }
                // The value is passed to CommonUtility.EffectiveDigit with 4 and
                // EFFECTIVE_TYPE.ZERO; a null result also returns null.
                decimal? result = CommonUtility.EffectiveDigit(value, 4, CommonUtility.EFFECTIVE_TYPE.ZERO);
                if (result == null)
                {
                    return null;
                }

                // The decimal is formatted with the current culture.
                return result.ToString();

            }
            catch
            {
                // Any exception, including one thrown during formula evaluation, ends up as the
                // same null result as an error flag.
                return null;
            }
        }
    }
}
