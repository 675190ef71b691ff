/*
 * Clears the filter marking from one column header of the spreadMeisho grid. The caller passes a
 * data field name, and a switch maps it to one of the retsu column objects. For that column, every
 * occurrence of filterOnImage is removed from the text of header row 0, and the font weight is set
 * back to Normal. Only row 0 of the header is touched, and a name that matches no case leaves the
 * grid unchanged. The method keeps no state of its own and writes only to header cells, so calling
 * it twice with the same name gives the same result as calling it once.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /**
     * <summary>
     * 見積画面のPanelです。
     * </summary>
     */
    public partial class E010_MitsumoriPanel : System.Windows.Controls.UserControl, System.ComponentModel.INotifyPropertyChanged
    {
        /**
         * <summary>
         * ColFilter時に列の表記を調整します。
         * </summary>
         * <param name="colname">列名</param>
         */
        private void removeColFilterImage(string colname)
        {
            // An empty name returns at once. A null name is not equal to string.Empty, so it gets
            // past this test. But a null string in a C# switch matches no case label and falls to
            // default, so it also changes nothing and throws nothing here.
            if (colname == string.Empty)
                return;

            // Every case applies this one value. Whatever weight the chosen header had before the
            // call is replaced with Normal; no case keeps or restores an earlier weight.
            FontWeight fontSet = FontWeights.Normal;
            // Holds the header text read just before each write, so Replace works on the caption
            // as it is now. The empty start value is never written to a cell, because every case
            // reads the real text before it writes.
            String colText = string.Empty;
            // Matching is an exact, case-sensitive ordinal comparison of the whole field name. A
            // key in different letter case, or one with trailing spaces, falls to default. Each
            // case names a column object and reads its Index at call time rather than using a
            // fixed column number.
            switch (colname)
            {
                //■内訳
                case "UCHIWAKE_NM_PATH":
                    // Every case repeats the same three steps on one header cell: read the text,
                    // write it back without the marker, then set the weight. The write-back is
                    // needed because Replace returns a new string and does not change the cell
                    // itself; without it the header would keep the marker.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].Text;
                    // Replace removes every occurrence, not only the last. For example, a caption
                    // of 内訳 followed by the marker becomes 内訳. A caption holding the marker twice
                    // loses both copies, and a caption without it is written back unchanged.
                    this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].Text = colText.Replace(filterOnImage, "");
                    // The weight is set even when the text held no marker, so this step alone can
                    // change how a header looks that was never filtered.
                    this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].FontWeight = fontSet;
                    break;
                //■契約種類
                case "YAKAN_NM":
                    // The key YAKAN_NM selects retsuYakanKubun, so the field name and the column
                    // name differ here. Any change to either side must keep this pairing, because
                    // the case label is the only link between them.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].FontWeight = fontSet;
                    break;
                //■金額対象
                case "KINGAKU_TAISHOGAI_NM_0":
                    // This key ends in _0, while its column object has no such suffix. The similar
                    // key KINGAKU_TAISHOGAI_NM_1 further down reaches a different column,
                    // retsuKinTaishoNm1.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].FontWeight = fontSet;
                    break;
                //■Comment
                case "MEISAI_COMMENT":
                    // MEISAI_COMMENT and MEISAI_COMMENT_2 are separate keys. Because matching is
                    // exact, the longer one never falls into this case; it reaches
                    // retsuMeisaiComment2 instead.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].FontWeight = fontSet;
                    break;
                //■掛率コード
                case "TEI_KAKERITSU_CD":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].FontWeight = fontSet;
                    break;
                //■工種
                case "KOSU_SHUBETSU_CD_0":
                    // KOSU_SHUBETSU_CD_0 reaches retsuKohiShubetsuCd0, which is spelled
                    // differently from the key. The similar key TORIKOMIJI_KOSU_SHUBETSU_CD
                    // reaches its own column, retsuTorikomiKohiShubetsuCd.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].FontWeight = fontSet;
                    break;
                //■部課係1
                case "BUGAKARI_0_STR":
                    // Several keys end in _STR while their columns end in Disp, as with
                    // BUGAKARI_0_STR and retsuBugakari0Disp here. These pairings are fixed only by
                    // the case labels, so renaming a field means changing its label as well.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].FontWeight = fontSet;
                    break;
                //■見積名1
                case "MEISAI_NM_0":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].FontWeight = fontSet;
                    break;
                //■摘要1
                case "TEKIYO_NM_0":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].FontWeight = fontSet;
                    break;
                //■見積数1
                case "MEISAI_SU_0_STR":
                    // MEISAI_SU_0_STR here and MEISAI_SU_1_STR further down are distinct keys that
                    // reach distinct columns, retsuMeisaiSu0Disp and retsuMeisaiSu1Disp.
                    // MEISAI_SU_90 has no _STR suffix and reaches retsuMeisaiSu90.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].FontWeight = fontSet;
                    break;
                //■単位1
                case "TANI_NM_0":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].FontWeight = fontSet;
                    break;
                //■基準TN
                case "KIJUN_TN_STR":
                    // KIJUN_TN_STR, KIJUN_TEIKA_RT and KIJUN_KG share a prefix but reach three
                    // different columns: retsuKijunTNDisp, retsuKijunTeika and retsuKijunKG. Each
                    // case clears exactly one header cell.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].FontWeight = fontSet;
                    break;
                //■標単価
                case "KIJUN_TEIKA_RT":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].FontWeight = fontSet;
                    break;
                //■提単価
                case "TEIKA_KG_STR":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].FontWeight = fontSet;
                    break;
                //■施工名
                case "SEKO_NM":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].FontWeight = fontSet;
                    break;
                //■用途名
                case "YOTO_NM":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].FontWeight = fontSet;
                    break;
                //■基準金額
                case "KIJUN_KG":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].FontWeight = fontSet;
                    break;
                //■提金額
                case "TEIKA_KG_KG":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].FontWeight = fontSet;
                    break;
                //■コメント2
                case "MEISAI_COMMENT_2":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].FontWeight = fontSet;
                    break;
                //■提単価_1
                case "TEIKA_RT_0":
                    // TEIKA_RT_0 and TEIKA_KG_STR reach different columns, retsuTeikaRT0 and
                    // retsuTeikaKgDisp. Clearing one of them leaves the other header's text and
                    // weight as they were.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].FontWeight = fontSet;
                    break;
                //■提金額1_
                case "MEISAI_KG_0":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].FontWeight = fontSet;
                    break;
                //■備考1
                case "MEISAI_BIKO_0":
                    // MEISAI_BIKO_0 reaches retsuMeisaiBiko, whose name has no digit, whereas
                    // MEISAI_BIKO_1 further down reaches retsuMeisaiBiko1.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].FontWeight = fontSet;
                    break;
                //■掛率コード2
                case "TORIKOMIJI_TEI_KAKERITSU_CD":
                    // Keys that start with TORIKOMIJI or TORIKOMI reach columns named
                    // retsuTorikomi or retsuTori, separate from the columns reached by the keys
                    // without that prefix.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].FontWeight = fontSet;
                    break;
                //■工種2
                case "TORIKOMIJI_KOSU_SHUBETSU_CD":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].FontWeight = fontSet;
                    break;
                //■部課係2
                case "TORIKOMI_BUGAKARI":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].FontWeight = fontSet;
                    break;
                //■見積名2
                case "MEISAI_NM_90":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].FontWeight = fontSet;
                    break;
                //■摘要2
                case "TEKIYO_NM_90":
                    // TEKIYO_NM_90 reaches retsuTeikyoNm90, and TEKIYO_NM_1 reaches
                    // retsuTeikyoNm1. TEKIYO_NM_0 above reaches retsuTekiyoNm0. The column
                    // spellings are used exactly as they stand in the labels.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].FontWeight = fontSet;
                    break;
                //■見積数2
                case "MEISAI_SU_90":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].FontWeight = fontSet;
                    break;
                //■単位2
                case "TANI_NM_90":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].FontWeight = fontSet;
                    break;
                //■単位TN2
                case "MEISAI_TN_90":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].FontWeight = fontSet;
                    break;
                //■金額2
                case "MEISAI_KG_90":
                    // MEISAI_KG_90 reaches retsuTNKG90, not a column named after the key.
                    // Likewise, MEISAI_KG_1 reaches retsuTNMeisaiKG1, and MEISAI_KG_0 reaches
                    // retsuMeisaiKG0.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].FontWeight = fontSet;
                    break;
                //■取込時定価
                case "TORIKOMIJI_TEIKA":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].FontWeight = fontSet;
                    break;
                //■工数
                case "KO_SU":
                    // The short key KO_SU reaches retsuKouSuu. Any longer or differently cased
                    // name will not match it.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].FontWeight = fontSet;
                    break;
                //■ｺﾒﾝﾄ1
                case "TORIKOMIJI_BIKO_1":
                    // TORIKOMIJI_BIKO_1, _2 and _3 are three separate cases for retsuToriBiko1,
                    // retsuToriBiko2 and retsuToriBiko3. Each call clears only the one header
                    // named.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].FontWeight = fontSet;
                    break;
                //■ｺﾒﾝﾄ2
                case "TORIKOMIJI_BIKO_2":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].FontWeight = fontSet;
                    break;
                //■ｺﾒﾝﾄ3
                case "TORIKOMIJI_BIKO_3":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].FontWeight = fontSet;
                    break;
                //■名称TOr
                case "MEISAI_MST_NM":
                    // MEISAI_MST_NM reaches retsuTorMstMeisho, and KIKAKU_MST_NM reaches
                    // retsuTorMstKikaku. Both column names carry a prefix that the keys do not
                    // have.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].FontWeight = fontSet;
                    break;
                //■規格
                case "KIKAKU_MST_NM":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].FontWeight = fontSet;
                    break;
                //■金額対象2
                case "KINGAKU_TAISHOGAI_NM_1":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].FontWeight = fontSet;
                    break;
                //■名称2
                case "MEISAI_NM_1":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].FontWeight = fontSet;
                    break;
                //■摘要
                case "TEKIYO_NM_1":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].FontWeight = fontSet;
                    break;
                //■数量2
                case "MEISAI_SU_1_STR":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].FontWeight = fontSet;
                    break;
                //■単位2
                case "TANI_NM_1":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].FontWeight = fontSet;
                    break;
                //■金額2
                case "MEISAI_KG_1":
                    // The key MEISAI_KG_1 selects retsuTNMeisaiKG1. Like the other cases, it only
                    // strips the marker and resets the weight; the cell values in the grid body
                    // are not read or changed.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].FontWeight = fontSet;
                    break;
                //■備考2
                case "MEISAI_BIKO_1":
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].FontWeight = fontSet;
                    break;
                //■TN
                case "MEISAI_TN_0_STR":
                    // MEISAI_TN_0_STR and MEISAI_TN_1_STR reach retsuMeisaiTN0 and retsuMeisaiTN1.
                    // MEISAI_TN_90 above has no _STR suffix and reaches retsuMeisaiTN90.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].FontWeight = fontSet;
                    break;
                //■TN2
                case "MEISAI_TN_1_STR":
                    // This is the last matched key. After its break, control leaves the switch and
                    // the method returns, with no further work on any other column.
                    colText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text;
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text = colText.Replace(filterOnImage, "");
                    this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].FontWeight = fontSet;
                    break;
                // Any other name, including null, lands here and leaves every header as it was. A
                // column whose field name has no case keeps its marker text and its weight after
                // this call.
                default:
                    break;
            }
        }
    }
}
