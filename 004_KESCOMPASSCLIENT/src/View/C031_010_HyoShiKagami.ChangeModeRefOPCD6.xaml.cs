/*
 * Partial code-behind for a ribbon window. One method turns a set of input controls, buttons,
 * locked text regions and context-menu items read-only when a status field of `bukenInf` matches
 * either of two entries in the OPCD6 workflow status dictionary. The other method turns ASCII
 * digits and commas into full-width digits through the `dicZenkaku` dictionary field, which it
 * fills on its first call and reuses afterwards.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Media;

    /// <summary>
    /// 表紙鏡
    /// </summary>
    public partial class C031_010_HyoShiKagami : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        /// <summary>
        /// モード別 非活性
        /// </summary>
        /// <param name="brush"></param>
        private void changeModeRef_OPCD6(Brush brush) {
            // With no `bukenInf` loaded, or a status matching neither entry, no control is
            // touched; this method only disables and never re-enables, so earlier states stay as
            // they were.
            if (bukenInf != null) {
                // 閲覧モードの表示条件
                if (bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C030.ToString()).FirstOrDefault().Value.ToString() || 
                    bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_1 == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x => x.Key == K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C010.ToString()).FirstOrDefault().Value.ToString()) 

                {
                    // Some controls are only disabled, while others also get the passed brush as
                    // background to show they are read-only.
                    this.selectMotoTeiKbn.IsEnabled = false;
                    this.hanei.IsEnabled = false;
                    this.writeKingaku.IsEnabled = false;
                    this.writeTeishutsuHizuke_OPCD6.IsEnabled = false;
                    this.writeTeishutsuHizuke_OPCD6.Background = brush;
                    this.yukoKikanCombo.IsEnabled = false;
                    this.yukoKikanCombo.Background = brush;
                    this.kojiName2.IsEnabled = false;
                    this.kojiName2.Background = brush;
                    this.srcSakuseishaBtn.IsEnabled = false;
                    this.srcSakuseishaBtn.Background = brush;
                    this.keiyaku2_OPCD6.IsEnabled = false;
                    this.keiyaku2_OPCD6.Background = brush;
                    this.keiyaku3_OPCD6.IsEnabled = false;
                    this.keiyaku3_OPCD6.Background = brush;
                    this.keiyaku5.IsEnabled = false;
                    this.keiyaku5.Background = brush;
                    this.ukeoiSha2.IsEnabled = false;
                    this.ukeoiSha2.Background = brush;
                    this.ukeoiSha3.IsEnabled = false;
                    this.ukeoiSha3.Background = brush;
                    this.ukeoiSha4.IsEnabled = false;
                    this.ukeoiSha4.Background = brush;
                    this.ukeoiSha5.IsEnabled = false;
                    this.ukeoiSha5.Background = brush;
                    this.biko.IsEnabled = false;
                    this.biko.Background = brush;
                    this.mitsumoriYotoKbnCombo.IsEnabled = false;
                    this.kojiShubetsuCombo.IsEnabled = false;
                    this.jutyuKbnCombo.IsEnabled = false;

                    this.mitShoninIraiBtn_POCD6.IsEnabled = false;

                    // These two elements are made read-only through `Locked` instead of
                    // `IsEnabled`.
                    this.yokoshoTitle.Locked = true;
                    this.yokoshoHonbun.Locked = true;

                    // Turning off paste, add-row and delete-row in the context menu stops rows
                    // from being edited through the menu.
                    this.cMenuPaste.IsEnabled = false;
                    this.cMenuAddRow.IsEnabled = false;
                    this.cMenuDelRow.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// 数値から全角数値変換
        /// </summary>
        /// <param name="num">半角数値</param>
        /// <returns>全角数値（半角カンマ）</returns>
        private string convZenkakuNum(string num) {
            // 全角変換用辞書がnullの場合生成
            if (dicZenkaku == null) {
                // The table is built only once, on the first call, and is kept in the field for
                // later calls.
                dicZenkaku = new Dictionary<string, string>();
                dicZenkaku.Add("0", "０");
                dicZenkaku.Add("1", "１");
                dicZenkaku.Add("2", "２");
                dicZenkaku.Add("3", "３");
                dicZenkaku.Add("4", "４");
                dicZenkaku.Add("5", "５");
                dicZenkaku.Add("6", "６");
                dicZenkaku.Add("7", "７");
                dicZenkaku.Add("8", "８");
                dicZenkaku.Add("9", "９");
                // The comma maps to itself, so separators stay half-width as the summary states.
                dicZenkaku.Add(",", ",");
            }
            string t = num;
            string h = string.Empty;
            // Each character is looked up one by one, so "1,234" becomes "１,２３４". Any other
            // character, such as a minus sign or a period, throws `KeyNotFoundException`, and a
            // null `num` fails at `t.Length`. An empty string returns empty.
            for (int i = 0; i < t.Length; i++) {
                h += dicZenkaku[t.Substring(i, 1)];
            }
            return h;
        }
    }
}
