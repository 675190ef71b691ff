/*
 * Sends the monthly report screen's grid data to the C010_ProjectBuken service through the shared
 * EsHttpClient instance, with one request for the management values and one for the aggregate
 * detail rows. Before the management request is sent, the period titles and the cell values of
 * K_spread_1 and K_spread_2 are copied into the window's udtIOGeppo field. Each request reads the
 * status string from the response and parses it into that endpoint's status enum. Each returns
 * false when the status is OK and true otherwise, so a true result marks an error. The private
 * enums name column positions and row categories for the grids.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C160_020_RegistGetuji.xaml の相互作用ロジック
    /// </summary>
    public partial class C160_020_RegistGetuji : KXamRibbonWindow
    {
       /// <summary>
       /// Column positions for the monthly detail data. Members take implicit values from 0, so 属性
       /// is 0, 年 is 3 and 進行基準_当月_金額 is 51. Inserting or reordering a member shifts every later
       /// index.
       /// </summary>
       private enum COL_GEPDAT
        {
            属性,
            更新コード,
            支店コード,
            年,
            月,
            表示順Ｎｏ,
            完工期区分,
            常駐フラグ,
            受注期,
            完工期,
            受注区分,
            工事名,
            着工時粗利率,
            総工事価格,
            積算原価_衛生,
            積算原価_空調,
            積算原価_電気,
            積算原価_昇降機,
            積算原価_合計,
            科目金額_衛生,
            科目金額_空調,
            科目金額_電気,
            科目金額_昇降機,
            科目金額_合計,
            進行基準_先月_進捗率,
            進行基準_当月_進捗率,
            進行基準_設備工事高,
            施工時VE金額,
            VE効果率,
            追加工事金額,
            備考,
            現場担当者数,
            消化高1,
            非常駐現場数,
            非常駐現場担当者数,
            平均担当現場数,
            消化高2,
            常駐現場数,
            常駐現場担当者数,
            作成者ログインＩＤ,
            作成日時,
            作成プログラム,
            更新者ログインＩＤ,
            更新日時,
            更新プログラム,
            科目金額_衛生_率表現,
            科目金額_空調_率表現,
            科目金額_電気_率表現,
            科目金額_昇降機_率表現,
            科目金額_合計_率表現,
            進行基準_先月_金額,
            進行基準_当月_金額,
        }

        /// <summary>
        /// Explicit values fix 常駐現場 at 0 and 非常駐現場 at 1 whatever the member order.
        /// </summary>
        private enum GEPPO_JOCHU_KBN
        {
            常駐現場 = 0, 
            非常駐現場 = 1
        }

        /// <summary>
        /// 月毎の管理値更新Request
        /// </summary>
        /// <param name="ioGeppo">UdtIOGeppo</param>
        /// <returns>結果</returns>
        private async Task<bool> GeppoKanriSpreadUpdateRequest(UdtIOGeppo ioGeppo)
        {
            // The three period titles are taken as plain text from the grid title controls.
            this.udtIOGeppo.KANKOKI_1 = this.G_spread_1_title.Text;
            this.udtIOGeppo.KANKOKI_2 = this.G_spread_2_title.Text;
            this.udtIOGeppo.KANKOKI_3 = this.G_spread_3_title.Text;
            // Convert.ToDecimal turns an empty (null) cell into 0 and converts numeric or
            // numeric-string values. A value it cannot convert throws.
            this.udtIOGeppo.HIJYOTYUGENBA_AMMOUNT = Convert.ToDecimal(this.K_spread_2.Cells[1, 0].Value);
            this.udtIOGeppo.JYOTYUGENBA_AMMOUNT = Convert.ToDecimal(this.K_spread_2.Cells[5, 0].Value);
            this.udtIOGeppo.HIJYOTYUTANTO_AMMOUNT = Convert.ToDecimal(this.K_spread_2.Cells[1, 3].Value);
            this.udtIOGeppo.JYOTYUTANTO_AMMOUNT = Convert.ToDecimal(this.K_spread_2.Cells[5, 3].Value);
            this.udtIOGeppo.HEIKINJYOTYUGENBA_AMMOUNT = Convert.ToDecimal(this.K_spread_2.Cells[3, 0].Value);
            this.udtIOGeppo.GENBATANTOSYA_AMMOUNT = Convert.ToDecimal(this.K_spread_1.Cells[1, 16].Value);
            this.udtIOGeppo.SYOKADAKA_2 = Convert.ToDecimal(this.K_spread_2.Cells[3, 3].Value);
            // The (decimal?) cast keeps an empty cell as null but needs a boxed decimal. A cell
            // holding a boxed int or double throws InvalidCastException. Totals, rates and work
            // amounts use Convert.ToDecimal instead, so they become 0 rather than null.
            this.udtIOGeppo.SEKISAN_EISEI = (decimal?)this.K_spread_1.Cells[3, 0].Value;
            this.udtIOGeppo.SEKISAN_KUTYO = (decimal?)this.K_spread_1.Cells[3, 1].Value;
            this.udtIOGeppo.SEKISAN_DENKI = (decimal?)this.K_spread_1.Cells[3, 2].Value;
            this.udtIOGeppo.SEKISAN_SYOKOUKI = (decimal?)this.K_spread_1.Cells[3, 3].Value;
            this.udtIOGeppo.SEKISAN_GOKEI = Convert.ToDecimal(this.K_spread_1.Cells[3, 4].Value);
            this.udtIOGeppo.KAMOKU_EISEI = (decimal?)this.K_spread_1.Cells[3, 5].Value;
            this.udtIOGeppo.KAMOKU_KUTYO = (decimal?)this.K_spread_1.Cells[3, 6].Value;
            this.udtIOGeppo.KAMOKU_DENKI = (decimal?)this.K_spread_1.Cells[3, 7].Value;
            this.udtIOGeppo.KAMOKU_SYOKOKI = (decimal?)this.K_spread_1.Cells[3, 8].Value;
            this.udtIOGeppo.KAMOKU_GOKEI = Convert.ToDecimal(this.K_spread_1.Cells[3, 9].Value);
            this.udtIOGeppo.PROGRESS_LAST_MONTH = (decimal?)this.K_spread_1.Cells[3, 10].Value;
            this.udtIOGeppo.PROGRESS_THIS_MONTH = (decimal?)this.K_spread_1.Cells[3, 11].Value;
            this.udtIOGeppo.PROGRESS_KOJIDAKA = Convert.ToDecimal(this.K_spread_1.Cells[3, 12].Value);
            this.udtIOGeppo.VE_MONEY = (decimal?)this.K_spread_1.Cells[3, 13].Value;
            this.udtIOGeppo.VE_RT = Convert.ToDecimal(this.K_spread_1.Cells[3, 14].Value);
            this.udtIOGeppo.TUIKA_KOJI_MONEY = (decimal?)this.K_spread_1.Cells[3, 15].Value;
            this.udtIOGeppo.SYOKADAKA_1 = Convert.ToDecimal(this.K_spread_1.Cells[3, 16].Value);

            var client = EsHttpClient.Instance;
            // The request body is the ioGeppo argument. The values written above reach the service
            // only when the caller passes this.udtIOGeppo.
            var response = await client.SendRequestAsync(
                this, "C010_ProjectBuken.svc/UpdateGeppoKanriSpread", ioGeppo);
            string result = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status string is null or cannot be parsed as
            // C010_UPDATE_KANRI_SPREAD. An unexpected status therefore raises an exception instead
            // of returning true.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD)Enum.Parse(
                typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD), result) == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_KANRI_SPREAD.OK))
            {
                // OK maps to false because the result means "failed", so callers treat true as an
                // error.
                return false;
            }
            else
            {
                return true;
            }
        }

        private enum GEPPO_KANKOKI_KBN
        {
            第一完工期 = 0,
            第二完工期 = 1,
            第三完工期 = 2,
        }

        /// <summary>
        /// Row category for grid rows. 常駐見出 uses -1, below 通常行 at 0, and 小計 and 大計 follow at 1 and
        /// 2.
        /// </summary>
        private enum GEPPO_ZOKUSEI_KBN
        {
            常駐見出 = -1,
            通常行 = 0,
            小計 = 1,
            大計 = 2,
        }

        /// <summary>
        /// 月毎の集計値更新Request
        /// </summary>
        /// <param name="ioGeppoDetailList">月毎集計値IEnumerable</param>
        /// <returns>結果</returns>
        private async Task<bool> GeppoShukeiSpreadUpdateRequest(
            IEnumerable<UdtIOGeppoDetail> ioGeppoDetailList)
        {
            var client = EsHttpClient.Instance;
            // The whole sequence goes as the body of a single request, as given, so an empty
            // sequence still sends a request.
            var response = await client.SendRequestAsync(
                this, "C010_ProjectBuken.svc/UpdateGeppoShukeiSpread", ioGeppoDetailList);
            string result = ServiceUtility.GetStatus(response);

            // Status handling matches the management request: false for OK, true for any other
            // parsed status, and an exception from Enum.Parse for a string it cannot parse.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD)Enum.Parse(
                typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD), result) == (K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C010_UPDATE_SHUKEI_SPREAD.OK))
            {
                return false;
            }
            else
            {
                return true;
            }
        }
    }
}
