/*
 * Marks a column of the spreadMeisho grid as filtered by putting the filterOnImage marker in front
 * of its header text and making that header bold. The caller passes a column key string, and a
 * switch maps that key to one column field, whose current Index selects the cell in header row 0.
 * Every case follows the same steps: read the header text, and only if the marker is not already
 * in it, prepend the marker and set the bold weight. Calling it again for the same key leaves the
 * header as it is. Keys that match no case, and the empty string, change nothing. This code only
 * adds the marker and never takes it away.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using Newtonsoft.Json;
using System.Windows.Controls;
using System.Net.Http;
using System.Net.Http.Headers;
using BRATEFEN;
using DataColor = System.Drawing.Color;
using DynObj = System.Dynamic.ExpandoObject;
using Form = System.Windows.Forms.Form;
using IG_CLIENT_CUSTOM;
using Image = System.Windows.Controls.Image;
using MessageBox = System.Windows.MessageBox;
using Rectangle = System.Windows.Shapes.Rectangle;
using UserControl = System.Windows.Controls.UserControl;
using System.IO.Compression;
using System.Linq;
using System.Management;
using System.Windows.Forms.Design;
using System.Windows.Controls.Primitives;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積一覧
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        #region フィルタボタンにマークする用の文字コピペ用
        /// <summary>
        /// カラム名に応じたフィルタボタンにファンネルを付加
        /// </summary>
        /// <param name="colname">対象カラム名</param>
        private void setColFilterImage(string colname)
        {
            // An empty key returns at once. A null key is not equal to string.Empty, so it falls
            // through to the switch, matches no case and reaches default, which also returns
            // without touching the grid.
            if (colname == string.Empty) return;
            // This starting value is never read. Each case overwrites preText with the current
            // header text before testing it, and the default branch does not use it.
            string preText = "";
            // The weight is chosen once and reused by every case. It is applied only in the same
            // step that adds the marker, so a header that already holds the marker keeps whatever
            // weight it has now.
            var fw = FontWeights.Bold;

            // The key is matched by exact, case-sensitive string equality. Extra spaces or
            // different casing fall to default and leave every header unchanged.
            switch (colname)
            {
                // In every case, the same column field is used to read the text, test it and write
                // it back, so a case can only ever change its own header. For example,
                // "UCHIWAKE_NM_PATH" changes only the header at retsuUchiwakeNmPath's index.
                case "UCHIWAKE_NM_PATH":
                    // The index is looked up on each call rather than stored. If the grid's
                    // columns have been reordered, the header cell that gets marked is still the
                    // one that belongs to this column.
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].Text;
                    // Contains finds the marker anywhere in the text, not only at the start. This
                    // test makes the method idempotent. If the header is "X", the first call
                    // changes it to filterOnImage + "X", and a second call finds the marker and
                    // skips the write.
                    if (!preText.Contains(filterOnImage))
                    {
                        // The marker goes before the existing text, so the original caption is
                        // kept as it is after the marker.
                        this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].Text = filterOnImage + preText;
                        // The bold weight is set only with the first marking. Resetting the
                        // weight, or removing the marker, is never done in this method.
                        this.spreadMeisho.ColumnHeader[0, this.retsuUchiwakeNmPath.Index].FontWeight = fw;
                    }
                    // Nothing follows the switch, so break here ends the method just as a return
                    // would.
                    break;
                // The key and the field name do not share a spelling here: "YAKAN_NM" selects
                // retsuYakanKubun. Any new key must be added to this switch with its column field
                // written out by hand.
                case "YAKAN_NM":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuYakanKubun.Index].FontWeight = fw;
                    }
                    break;
                // This is the 0 variant. "KINGAKU_TAISHOGAI_NM_1" further down selects a different
                // column, retsuKinTaishoNm1, so marking one of them never marks the other.
                case "KINGAKU_TAISHOGAI_NM_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKingakuTaishougaiMeisho.Index].FontWeight = fw;
                    }

                    break;
                // "MEISAI_COMMENT" and "MEISAI_COMMENT_2" select two separate columns,
                // retsuMeisaiComment and retsuMeisaiComment2, and each is marked on its own.
                case "MEISAI_COMMENT":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment.Index].FontWeight = fw;
                    }
                    break;
                // "TEI_KAKERITSU_CD" selects retsuTeiKakeritsuCd. Its "TORIKOMIJI_" counterpart
                // selects retsuTorikomiTeiKakeritsuCd, which is a separate header.
                case "TEI_KAKERITSU_CD":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeiKakeritsuCd.Index].FontWeight = fw;
                    }
                    break;
                // The key "KOSU_SHUBETSU_CD_0" selects the field retsuKohiShubetsuCd0. Both names
                // are used as they are written, and the switch is the only link between them.
                case "KOSU_SHUBETSU_CD_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKohiShubetsuCd0.Index].FontWeight = fw;
                    }
                    break;
                // A key ending in "_STR" selects a Disp column here. The same holds for
                // "MEISAI_SU_0_STR", "KIJUN_TN_STR", "TEIKA_KG_STR" and "MEISAI_SU_1_STR", but
                // "MEISAI_TN_0_STR" and "MEISAI_TN_1_STR" select the same columns as the keys
                // without the suffix.
                case "BUGAKARI_0_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuBugakari0Disp.Index].FontWeight = fw;
                    }
                    break;
                // The keys ending in _0 have matching keys ending in _1 and _90 further down, for
                // example "MEISAI_NM_1" and "MEISAI_NM_90". Each of these selects its own numbered
                // column.
                case "MEISAI_NM_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm0.Index].FontWeight = fw;
                    }
                    break;
                // "TEKIYO_NM_0" selects retsuTekiyoNm0, while the _1 and _90 keys select fields
                // spelled retsuTeikyoNm1 and retsuTeikyoNm90. The field names must be kept exactly
                // as they are declared.
                case "TEKIYO_NM_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTekiyoNm0.Index].FontWeight = fw;
                    }
                    break;
                // The _0 key carries the "_STR" suffix and selects retsuMeisaiSu0Disp. The _90 key
                // is "MEISAI_SU_90", with no suffix, and selects retsuMeisaiSu90.
                case "MEISAI_SU_0_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu0Disp.Index].FontWeight = fw;
                    }

                    break;
                // "TANI_NM_0" marks retsuTaniNm0. Its siblings "TANI_NM_1" and "TANI_NM_90" each
                // mark their own column.
                case "TANI_NM_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm0.Index].FontWeight = fw;
                    }
                    break;
                // "KIJUN_TN_STR" selects the Disp column retsuKijunTNDisp. No key for a non-Disp
                // version of this column appears in the switch.
                case "KIJUN_TN_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunTNDisp.Index].FontWeight = fw;
                    }
                    break;
                // "KIJUN_TEIKA_RT" selects retsuKijunTeika.
                case "KIJUN_TEIKA_RT":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunTeika.Index].FontWeight = fw;
                    }
                    break;
                // "TEIKA_KG_STR" and "TEIKA_KG_KG" select different columns: retsuTeikaKgDisp and
                // retsuTeikaKingaku.
                case "TEIKA_KG_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKgDisp.Index].FontWeight = fw;
                    }
                    break;
                // "SEKO_NM" marks retsuSekoMeisho.
                case "SEKO_NM":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuSekoMeisho.Index].FontWeight = fw;
                    }
                    break;
                // "YOTO_NM" marks retsuYotoMeisho.
                case "YOTO_NM":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuYotoMeisho.Index].FontWeight = fw;
                    }
                    break;
                // "KIJUN_KG" marks retsuKijunKG.
                case "KIJUN_KG":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKijunKG.Index].FontWeight = fw;
                    }
                    break;
                // "TEIKA_KG_KG" marks retsuTeikaKingaku, which is a different column from the one
                // "TEIKA_KG_STR" marks.
                case "TEIKA_KG_KG":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaKingaku.Index].FontWeight = fw;
                    }
                    break;
                // This key's column is separate from the one "MEISAI_COMMENT" marks.
                case "MEISAI_COMMENT_2":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiComment2.Index].FontWeight = fw;
                    }
                    break;
                // "TEIKA_RT_0" marks retsuTeikaRT0.
                case "TEIKA_RT_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikaRT0.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_TN_0" and "MEISAI_TN_0_STR" both select retsuMeisaiTN0. Whichever of the
                // two comes first adds the marker, and the Contains test turns the later one into
                // a no-op.
                case "MEISAI_TN_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_KG_0" marks retsuMeisaiKG0.
                case "MEISAI_KG_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiKG0.Index].FontWeight = fw;
                    }
                    break;
                // The _0 key selects retsuMeisaiBiko, a field name with no digit, while
                // "MEISAI_BIKO_1" selects retsuMeisaiBiko1.
                case "MEISAI_BIKO_0":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko.Index].FontWeight = fw;
                    }
                    break;
                // The "TORIKOMIJI_" and "TORIKOMI_" keys each have their own retsuTorikomi or
                // retsuTori column, separate from the similar-sounding columns above.
                case "TORIKOMIJI_TEI_KAKERITSU_CD":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiTeiKakeritsuCd.Index].FontWeight = fw;
                    }
                    break;
                // "TORIKOMIJI_KOSU_SHUBETSU_CD" selects retsuTorikomiKohiShubetsuCd, not the
                // retsuKohiShubetsuCd0 column used for the _0 key.
                case "TORIKOMIJI_KOSU_SHUBETSU_CD":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiKohiShubetsuCd.Index].FontWeight = fw;
                    }
                    break;
                // The key uses the "TORIKOMI_" prefix, not "TORIKOMIJI_", and matching is exact,
                // so the other prefix would fall to default.
                case "TORIKOMI_BUGAKARI":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorikomiBugakari.Index].FontWeight = fw;
                    }
                    break;
                // The _90 keys start here and run down to "MEISAI_KG_90". Each selects its own
                // numbered column.
                case "MEISAI_NM_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm90.Index].FontWeight = fw;
                    }
                    break;
                // "TEKIYO_NM_90" selects retsuTeikyoNm90.
                case "TEKIYO_NM_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm90.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_SU_90" marks retsuMeisaiSu90.
                case "MEISAI_SU_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu90.Index].FontWeight = fw;
                    }
                    break;
                // "TANI_NM_90" marks retsuTaniNm90.
                case "TANI_NM_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm90.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_TN_90" marks retsuMeisaiTN90. No "_STR" key for the _90 column appears
                // in this switch.
                case "MEISAI_TN_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN90.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_KG_90" selects retsuTNKG90, so the key and the field name differ in
                // form.
                case "MEISAI_KG_90":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTNKG90.Index].FontWeight = fw;
                    }
                    break;
                // "TORIKOMIJI_TEIKA" marks retsuToriTeika.
                case "TORIKOMIJI_TEIKA":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriTeika.Index].FontWeight = fw;
                    }
                    break;
                // "KO_SU" marks retsuKouSuu.
                case "KO_SU":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKouSuu.Index].FontWeight = fw;
                    }
                    break;
                // "TORIKOMIJI_BIKO_1", "TORIKOMIJI_BIKO_2" and "TORIKOMIJI_BIKO_3" each mark their
                // own header, retsuToriBiko1 to retsuToriBiko3.
                case "TORIKOMIJI_BIKO_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko1.Index].FontWeight = fw;
                    }
                    break;
                // "TORIKOMIJI_BIKO_2" marks retsuToriBiko2.
                case "TORIKOMIJI_BIKO_2":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko2.Index].FontWeight = fw;
                    }
                    break;
                // "TORIKOMIJI_BIKO_3" marks retsuToriBiko3.
                case "TORIKOMIJI_BIKO_3":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuToriBiko3.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_MST_NM" marks retsuTorMstMeisho.
                case "MEISAI_MST_NM":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorMstMeisho.Index].FontWeight = fw;
                    }
                    break;
                // "KIKAKU_MST_NM" marks retsuTorMstKikaku.
                case "KIKAKU_MST_NM":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTorMstKikaku.Index].FontWeight = fw;
                    }
                    break;
                // The _1 keys start here and run down to "MEISAI_BIKO_1". This one selects
                // retsuKinTaishoNm1.
                case "KINGAKU_TAISHOGAI_NM_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuKinTaishoNm1.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_NM_1" marks retsuMeisaiNm1.
                case "MEISAI_NM_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiNm1.Index].FontWeight = fw;
                    }
                    break;
                // "TEKIYO_NM_1" selects retsuTeikyoNm1.
                case "TEKIYO_NM_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTeikyoNm1.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_SU_1_STR" selects the Disp column retsuMeisaiSu1Disp.
                case "MEISAI_SU_1_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiSu1Disp.Index].FontWeight = fw;
                    }
                    break;
                // "TANI_NM_1" marks retsuTaniNm1.
                case "TANI_NM_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTaniNm1.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_TN_1" selects retsuMeisaiTN1, the same column that "MEISAI_TN_1_STR"
                // selects below.
                case "MEISAI_TN_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_KG_1" selects retsuTNMeisaiKG1.
                case "MEISAI_KG_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuTNMeisaiKG1.Index].FontWeight = fw;
                    }
                    break;
                // "MEISAI_BIKO_1" marks retsuMeisaiBiko1.
                case "MEISAI_BIKO_1":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiBiko1.Index].FontWeight = fw;
                    }
                    break;
                // This key shares retsuMeisaiTN0 with "MEISAI_TN_0". If the header "X" was already
                // marked through that key, the text is filterOnImage + "X", Contains is true, and
                // nothing changes, so the marker never appears twice.
                case "MEISAI_TN_0_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN0.Index].FontWeight = fw;
                    }
                    break;
                // This key shares retsuMeisaiTN1 with "MEISAI_TN_1". Calling both keys in either
                // order leaves one marker and one bold setting on that header.
                case "MEISAI_TN_1_STR":
                    preText = this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text;
                    if (!preText.Contains(filterOnImage))
                    {
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].Text = filterOnImage + preText;
                        this.spreadMeisho.ColumnHeader[0, this.retsuMeisaiTN1.Index].FontWeight = fw;
                    }
                    break;
                // A key that matches no case leaves every header unchanged, with no error.
                default:
                    return;
            }
        }
        #endregion
    }
}
