// Out of the build: members of E015_020_ShiborikomiList written for another product (ApiAccess, KEY_MITSUMORI, SYMETEC_NO, sim1..sim4);
// ChangeSimulationAsyncLoad repeats updateListAndSim (.HasHaitaAsync), which E070_000_SimulationFunc's narrowing cases call,
// and GetHanyoNameList repeats getHanyoMeishoAsync (.HasHaitaAsync).
// updateShiborikomiData (WsWriteMitsumori.WriteMitsumoriAsync) repeats updateShiborikomiData (.UpdateBeforeCheck,
// E010_Mitsumori.svc/WriteMitsumoriData), which the save in .UpdateBeforeCheck calls.
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Controls;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.View;
using BRATEFEN.Util;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Diagnostics.CodeAnalysis;
using K_ESCOMPASS_CLIENT_LIB.Model;
using K_ESCOMPASS_CLIENT_LIB.Util;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E015_020_ShiborikomiList : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// シミュレーションメニュー用のデータロード
        /// </summary>
        /// <param name="simulationFunc">毎回条件で変わるデータを取得するためのdelegate</param>
        public async Task ChangeSimulationAsyncLoad(E010_MitsumoriCommon.SIMILATION_FUNC simulationFunc)
        {
            // Parameters shared by all four simulation calls. The NET_TEI_KBN.TEI value is fixed.
            // The two history numbers start as the SYS_KBN_RIREKI_SEQ CREATE and OPEN markers, and
            // these are used when no history exists yet.
            int netTeiKbn = Constant.AppConstant.NET_TEI_KBN.TEI;
            int minus1 = AppConstant.SYS_KBN_RIREKI_SEQ.CREATE;
            int minus2 = AppConstant.SYS_KBN_RIREKI_SEQ.OPEN;
            // When a last history sequence exists, the comparisons target the one and two
            // revisions before the number shown in the panel. For example, DispRirekiNo 5 gives
            // minus1 = 4 and minus2 = 3.
            if (this.mitsumoriCalc.LastRirekiSeq.HasValue)
            {
                var targetRirekiSeq = this.mitPanel.DispRirekiNo;
                minus1 = targetRirekiSeq - 1;
                minus2 = targetRirekiSeq - 2;
            }
            // Task.WhenAll keeps argument order, so rets[0] and rets[1] are the minus1 results for
            // SHIKETSU1 and SHIKETSU2, and rets[2] and rets[3] the minus2 results. Each is paired
            // by index with sim1..sim4 below.
            var rets = await Task.WhenAll(
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus1, SYMETEC_NO.SHIKETSU1)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus1, SYMETEC_NO.SHIKETSU2)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus2, SYMETEC_NO.SHIKETSU1)),
                simulationFunc(new Tuple<int, int?, int>(netTeiKbn, minus2, SYMETEC_NO.SHIKETSU2)));
            //背景色設定
            var KSpreads = new GC_CLIENT_CUSTOM.KSpreadGrid[] { sim1, sim2, sim3, sim4 };
            this.simulationMessage.Visibility = Visibility.Collapsed;
            for (int i = 0; i < rets.Length; i++)
            {
                var KSpread = KSpreads[i];
                // Turns each result into row view models through mitsumoriCalc and binds them to
                // the grid of the same index before RowPaint colours its rows.
                var vmMitsumoriList = Task.Run(() => this.mitsumoriCalc.GetShiborikomiKekaMeisai(null, rets[i])).Result.ToList();
                KSpread.DataContext = vmMitsumoriList;
                E010_MitsumoriCommon.RowPaint(KSpread);

                // 見積用の編集制御
                setEnableUpdate(false);
            }
            //全テンプレが一致していれば表示
            try
            {
                // The first row of the first result is the reference; if that result is empty,
                // this indexing throws and the catch hides the panel.
                var Master1Dr = rets[0].ToList()[0];
                bool allMatch = true;
                // The reference is also compared with itself, which always matches. Results with
                // no rows are skipped and never clear allMatch.
                foreach (var data in rets)
                {
                    var ret = data.ToList();
                    if (ret == null || ret.Count == 0)
                        continue;
                    var Datadr = ret[0];
                    // DynamicRow values are unboxed with exact casts, so a value of another type
                    // throws InvalidCastException and also ends in the catch.
                    if ((int)Master1Dr.DynamicRow[KEY_MITSUMORI.TENPU_KBN] != (int)Datadr.DynamicRow[KEY_MITSUMORI.TENPU_KBN]
                        || (int)Master1Dr.DynamicRow[KEY_MITSUMORI.NOUNYUSAKI_KBN] != (int)Datadr.DynamicRow[KEY_MITSUMORI.NOUNYUSAKI_KBN]
                        || Master1Dr.MITSUMORI_DT != Datadr.MITSUMORI_DT
                        || (int)Master1Dr.DynamicRow[KEY_MITSUMORI.TEMPLATE_NO] != (int)Datadr.DynamicRow[KEY_MITSUMORI.TEMPLATE_NO]
                        || (long)Master1Dr.DynamicRow[KEY_MITSUMORI.GAISHA_CD] != (long)Datadr.DynamicRow[KEY_MITSUMORI.GAISHA_CD]
                        || Master1Dr.TSUKO_CD != Datadr.TSUKO_CD
                        || Master1Dr.REMARKS3 != Datadr.REMARKS3)
                    {
                        allMatch = false;
                        break;
                    }
                }
                // The panel is shown only when all seven fields agree across every non-empty
                // result.
                if (allMatch)
                {
                    // The right side {0} takes the template name of rets[2] (minus2, SHIKETSU1)
                    // and the left side {1} that of rets[0] (minus1, SHIKETSU1).
                    string mes = "[右辺{0}、左辺{1}] " + Message.IE015_006;
                    this.messageSeikyusho.Content = string.Format(mes, rets[2].ToList()[0].TEMPLATE_NM, rets[0].ToList()[0].TEMPLATE_NM);
                    this.seikyusho.Visibility = Visibility.Visible;
                }
                else
                    this.seikyusho.Visibility = Visibility.Collapsed;
            }
            catch(Exception ex)
            {
                // Any failure while comparing leaves the panel hidden and is only written to debug
                // output; the grids bound above stay as they are.
                this.seikyusho.Visibility = Visibility.Collapsed;
                System.Diagnostics.Debug.WriteLine(ex);
            }
        }

        /// <summary>
        /// 汎用名称の取得（ApiAccess）
        /// </summary>
        private async Task<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>> GetHanyoNameList(List<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNamePrm> hanyoNamePrmList)
        {
            // Sends the whole parameter list in one POST to HANYONAME_GET_ARRAY; errors are not
            // caught here and reach the caller.
            return await ApiAccess.Post<IEnumerable<SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet>>(K_ESCOMPASS_COMMON_LIB.ApiInterface.Constants.API.HANYONAME_GET_ARRAY, hanyoNamePrmList);
        }

        /// <summary>
        /// 更新処理
        /// </summary>
        private async Task<IEnumerable<UdtWriteMitsumoriRet>> updateShiborikomiData()
        {
            SOUDAN_HEADER chk_header = new SOUDAN_HEADER();
            // Any uchiMeiKbn other than UCHIWAKE maps to MEISAI_INPUT.
            chk_header.SOUDAN_KBN = (uchiMeiKbn == UCHIMEI_KBN.UCHIWAKE) ? SOUDAN_KBN.UCHIWAKE_INPUT : SOUDAN_KBN.MEISAI_INPUT;
            chk_header.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;

            //データ更新処理
            WsWriteMitsumori service = new WsWriteMitsumori();
            // Sends updateList with the WsConst.API_TIMEOUT limit; the returned results go back to
            // the caller unchanged.
            var result = await service.WriteMitsumoriAsync(updateList, WsConst.API_TIMEOUT);

            return result;
        }
    }
}
