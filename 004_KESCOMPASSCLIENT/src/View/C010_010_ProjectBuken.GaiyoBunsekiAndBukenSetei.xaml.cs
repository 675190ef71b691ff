/*
 * Members of the project and property window that call the C030 and C031 services through the
 * shared EsHttpClient, and that export an overview analysis workbook from a button click. Each
 * service helper sends one request, reads the status string from the response, parses it into that
 * service's status enum and turns it into a deserialized result, null or a bool. The export
 * handler calls these in order: the move check, the selected row, overview analysis data with calc
 * type 0, generic name category 8650, and only then the save dialog. The filter list handler
 * replaces auto-filter items only for numeric columns in property mode.
 */
namespace K_ESCOMPASS_CLIENT.View
{
    using Microsoft.Win32;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Presenters;
    using IG_CLIENT_CUSTOM;
    using K_ESCOMPASS_CLIENT.Model;
    using BRATEFEN.Utility;
    using K_ESCOMPASS_COMMON_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using SYMETEC_COMMON_LIB.DataObject.UserDataType;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Windows;

    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 概要分析情報を取得する。
        /// </summary>
        /// <param name="bukenNo">物件No</param>
        /// <param name="calc_kbn">計算区分</param>
        /// <returns>Task(IEnumerable(UdtGaiyoBunsekiJoho))</returns>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getGaiyoBunsekiInf(int bukenNo, int calc_kbn)
        {
            K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient eshttpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

            // The calc type is sent in the KOMOKU_NO field, so the request reuses the result type
            // as its parameter object.
            UdtGaiyoBunsekiJoho gaiyoBunsekiJoho = new UdtGaiyoBunsekiJoho();
            gaiyoBunsekiJoho.BUKEN_NO = bukenNo;
            gaiyoBunsekiJoho.KOMOKU_NO = calc_kbn;

            HttpResponseMessage httpGetGaiyoBunseki = await eshttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/GetGaiyoBunsekiInf", gaiyoBunsekiJoho);

            string strGetGaiyoBunseki = BRATEFEN.Utility.ServiceUtility.GetStatus(httpGetGaiyoBunseki);

            // Enum.Parse throws when the status string is not a member of C030_GET_GAIYO_BUNSEKI,
            // so an unknown status ends in an exception and not in null.
            switch ((ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI), strGetGaiyoBunseki))
            {
                case ServiceStatusConstant.C030_GET_GAIYO_BUNSEKI.SUCCESS:
                    return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtGaiyoBunsekiJoho>>(httpGetGaiyoBunseki);

                // Any status other than SUCCESS gives null, and the export handler passes that
                // null on unchanged.
                default:
                    return null;
            }
        }

        /// <summary>
        /// 要求概　要求分析の成果物と作業実績納期検証作業一括出力 クリックイベント
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">イベント引数</param>
        private async void btnEsCompassYokbuBunseki_Click(Object sender, RoutedEventArgs e)
        {
            // A false result stops the handler before any selection check, service request or
            // dialog.
            bool flg = await this.chkMovePjBkInf(true, true);
            if (flg == false)
            {
                return;
            }

            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "EXCELファイル (*.xlsx)|*.xlsx";

            // The row is read with an as cast, so a row of another type or no selection gives null
            // and the handler ends without a message.
            UdtIOProjectBukenInf_List bukenInf = ((GrapeCity.Windows.SpreadGrid.GcSpreadGrid)bukenSpread).SelectedItem as UdtIOProjectBukenInf_List;

            if (bukenInf == null)
            {
                return;
            }

            // Calc type 0 is requested. A null result is not checked here and goes straight into
            // the workbook constructor.
            IEnumerable<UdtGaiyoBunsekiJoho> gaiyoBunsekiInf = await getGaiyoBunsekiInf((int)bukenInf.BUKEN_NO, 0);

            // Enumerable.Range(0, 1) yields one element, so the list holds exactly one parameter,
            // for category 8650.
            var hanyoMasterParam = Enumerable.Range(0, 1).Select(
            x => new UdtHanyoNamePrm(8650)).ToList();  // 汎用名称区分：8650 を設定

            // 汎用名称マスタを検索
            var hanyoNameRetList = await GetHanyoNameListAsync(hanyoMasterParam);  // 汎用名称マスタ検索

            string datsumouName = string.Empty;

            if (hanyoNameRetList != null)
            {
                // FirstOrDefault returns null when no entry has HANYO_MEISHO_KBN 1, and the name
                // then stays empty; a non-null list alone does not guarantee the name.
                var hanyoName = hanyoNameRetList.FirstOrDefault(x => x.HANYO_MEISHO_KBN == 1);
                if (hanyoName != null)
                {
                    datsumouName = hanyoName.HANYO_NM; // 値取得
                }
            }

            // The dialog opens only after all lookups have finished. ShowDialog returns bool?, so
            // cancel and null both skip the export.
            if (sfd.ShowDialog() == true)
            {
                // The workbook gets SelectedBkList, not the single bukenInf row used for the
                // lookup, and the new instance is not kept.
                new G011_BunsekiGaiyoExcel(SelectedBkList, sfd.FileName, gaiyoBunsekiInf, datsumouName);
            }
        }

        /// <summary>
        /// オートフィルタ一覧 読込イベント
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">イベント引数</param>
        private async void AutoFilterListBox_Loaded(object sender, RoutedEventArgs e)
        {
            // 物件モードで数値列の場合のみフィルタ一覧を差し替える
            if (this.activeMode != PJ_BK_MODE.BUKEN
                || ((GcSpreadGrid)bukenSpread).ActiveColumn == null
                || !(((GcSpreadGrid)bukenSpread).ActiveColumn.CellType is NumberCellType))
            {
                // Returning here leaves the list box with the items the grid supplied.
                return;
            }

            AutoFilterListBox listBox = (AutoFilterListBox)sender;
            IEnumerable<AutoFilterItem> filterItems = (IEnumerable<AutoFilterItem>)listBox.ItemsSource;

            // retFilterList gets the grid's own items, and its awaited result replaces them.
            // Because the handler is async void, the swap happens after the Loaded event has
            // already returned.
            listBox.ItemsSource = await this.retFilterList(filterItems);
        }

        /// <summary>
        /// 案件情報を更新する
        /// </summary>
        /// <param name="bukenInf">更新条件</param>
        /// <returns>Task(UdtBukenInf)</returns>
        private async Task<UdtBukenInf> UpdateBukenno(UdtBukenInf bukenInf)
        {
            K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient eshttpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

            HttpResponseMessage httpResponseUpdateBukenno= await eshttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/WriteBukenInf", bukenInf);

            string returnStatus = ServiceUtility.GetStatus(httpResponseUpdateBukenno);

            // The body is deserialized before the status is checked, so it is read even when the
            // status is NO_UPDATE.
            UdtBukenInf blInfoResponseObject = ServiceUtility.GetResponseObject<UdtBukenInf>(httpResponseUpdateBukenno);

            switch ((ServiceStatusConstant.C030_UPDATE_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_UPDATE_BUKEN_INF), returnStatus))
            {
                // Only NO_UPDATE maps to null. Every other status, including failures, returns the
                // deserialized object.
                case ServiceStatusConstant.C030_UPDATE_BUKEN_INF.NO_UPDATE:
                    return null;

                default:
                    return blInfoResponseObject;
            }
        }

        /// <summary>
        /// 物件別設計計画データを取得する
        /// </summary>
        /// <returns>Task(UdtIOBukenSetei)</returns>
        private async Task<UdtIOBukenSetei> GetBukenSetei()
        {
            K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient eshttpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

            // The request body is GetCopy of the selected row cast directly to
            // UdtIOProjectBukenInf. A row of another type throws InvalidCastException, and no
            // selection throws on the GetCopy call.
            HttpResponseMessage httpResponseBarInfo = await eshttpClient.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetBukenSetei", ((UdtIOProjectBukenInf)((GcSpreadGrid)bukenSpread).SelectedItem).GetCopy());

            string returnStatus = ServiceUtility.GetStatus(httpResponseBarInfo);

            switch ((ServiceStatusConstant.C031_GET_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_BUKEN_SETEI), returnStatus))
            {
                // Only NO_DATA gives null. Any other status is deserialized as a UdtIOBukenSetei.
                case ServiceStatusConstant.C031_GET_BUKEN_SETEI.NO_DATA:
                    return null;

                default:
                    return ServiceUtility.GetResponseObject<UdtIOBukenSetei>(httpResponseBarInfo);
            }
        }

        /// <summary>
        /// 物件別設計計画データを更新する
        /// </summary>
        /// <param name="ioBukenSetei">更新条件</param>
        /// <returns>Task(bool)</returns>
        private async Task<bool> WriteBukenSetei(UdtIOBukenSetei ioBukenSetei)
        {
            K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient eshttpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;

            HttpResponseMessage httpResponseBarInfo = await eshttpClient.SendRequestAsync(this, "C031_KagamiYokosho.svc/WriteBukenSetei", ioBukenSetei);

            string returnStatus = ServiceUtility.GetStatus(httpResponseBarInfo);

            switch ((ServiceStatusConstant.C031_WRITE_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_WRITE_BUKEN_SETEI), returnStatus))
            {
                // Only NO_UPDATE reports false. Every other parsed status counts as a successful
                // write.
                case ServiceStatusConstant.C031_WRITE_BUKEN_SETEI.NO_UPDATE:
                    return false;

                default:
                    return true;
            }
        }

        /// <summary>
        /// 制作管理データを取得する
        /// </summary>
        /// <param name="bukenInf">物件情報</param>
        /// <returns>Task(IEnumerable(UdtSedaiKanriRet))</returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> GetSedaiKanriRet(UdtBukenInf bukenInf)
        {
            K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient eshttpClient = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;
            HttpResponseMessage httpResponseSedaiKanriRet = await eshttpClient.SendRequestAsync(this, "C030_BukenUpdate.svc/GetSedaiKanri", bukenInf);

            string returnStatus = ServiceUtility.GetStatus(httpResponseSedaiKanriRet);

            // The status is parsed with the C028_GET_SEDAI_KANRI enum. Only SUCCESS returns data,
            // and every other status gives null.
            switch ((ServiceStatusConstant.C028_GET_SEDAI_KANRI)Enum.Parse(typeof(ServiceStatusConstant.C028_GET_SEDAI_KANRI), returnStatus))
            {
                case ServiceStatusConstant.C028_GET_SEDAI_KANRI.SUCCESS:
                    return ServiceUtility.GetResponseObject<IEnumerable<UdtSedaiKanriRet>>(httpResponseSedaiKanriRet);

                default:
                    return null;
            }
        }

    }
}
