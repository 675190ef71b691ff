/*
 * Keeps the selected 内訳 node, resets the lists used for output, and writes a 内訳's 明細 sheet by
 * passing only top-level 明細 to write_UchiwakeMeisai_Kodomo.
 */
using System.Collections.Generic;
using System.Linq;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積業者比較表：内訳見積ツリーの選択と内訳ごとの明細シート
    /// </summary>
    public partial class H080_010_MitsumoriGyoshaHikakuhyo : KXamRibbonWindow
    {
        /// <summary>
        /// 内訳見積選択ツリーで選択中の内訳
        /// </summary>
        private VmTree<UdtReadUchiwakeTreeRet> uchiwakeSelectTree { get; set; }

        /// <summary>
        /// 出力に使う明細情報の参照先を用意する（出力のたびに読み直した値で置き換える）
        /// </summary>
        private void setMeisaiInfo()
        {
            // Fresh empty lists replace the old ones, so nothing from an earlier output remains
            // until they are loaded again.
            this.ioMeisaiDetail = new List<UdtIOMeisaiDetail>();
            this.ioMeisaiInf = new List<UdtIOMeisaiInf>();
            this.shitamitsumoriGyoshaInf = new List<UdtShitamitsumoriGyoshaInf>();
            this.kamokubetsuMeisaiInf = new List<UdtKamokubetsuShitaMitsumoriMeisai>();
            this.kamokubetsuMeisaiDetail = new List<UdtKamokubetsuShitaMitsumoriMeisaiDetailListRet>();
        }

        /// <summary>
        /// 内訳の明細シートを出力します。親明細のある明細は別紙に出すため、このシートには出しません。
        /// </summary>
        /// <param name="ioShitamitsumoriList_param">内訳の下見積明細</param>
        /// <param name="uchiwakeName_sheet_param">対象内訳ワークシート名</param>
        /// <param name="uchiwakeTree_param">抽出内訳階層</param>
        /// <returns>出力できたか</returns>
        private bool write_UchiwakeMeisai(IEnumerable<UdtIOShitaMitsumori> ioShitamitsumoriList_param, string uchiwakeName_sheet_param, UdtReadUchiwakeTreeRet uchiwakeTree_param)
        {
            // A 明細 counts as top-level when its matching ioMeisaiInf row (same BUKEN_NO and
            // MEISAI_NO) has a null OYA_MEISAI_NO, or when no row matches, because ?. then yields
            // null. Where is lazy, so ioMeisaiInf is read only when the callee enumerates the
            // result.
            var oyaMeisaiList = ioShitamitsumoriList_param.Where(item => this.ioMeisaiInf.FirstOrDefault(x => x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO)?.OYA_MEISAI_NO == null);

            return this.write_UchiwakeMeisai_Kodomo(oyaMeisaiList, uchiwakeName_sheet_param, uchiwakeTree_param, string.Empty, 0);
        }
    }
}
