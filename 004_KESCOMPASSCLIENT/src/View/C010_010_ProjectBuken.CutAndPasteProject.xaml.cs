/*
 * Sends estimate output, breakdown retrieval and breakdown-detail copy requests to the
 * E010_Mitsumori web service, opens three modal dialogs, and moves a selected row in the property
 * spread into a split display. Each request method calls SendRequestAsync on the shared
 * EsHttpClient.Instance and parses the response status string into its own status enum. Any status
 * other than Normal gives null or false instead of a parsed object. A status string that names no
 * member of that enum makes Enum.Parse throw rather than return null. Each dialog is owned by this
 * window and centred on it, and each ShowDialog call blocks until that dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Newtonsoft.Json;
using System.Linq;
using System.Windows.Documents;
using Window = System.Windows.Window;
using System.Net.Http;
using BRATEFEN.Utility;
using System.Threading.Tasks;
using Newtonsoft.Json;
using IG_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 見積書等の出力処理を行います
        /// </summary>
        /// <param name="info">見積書等出力に必要な引数</param>
        /// <returns></returns>
        public async Task<IEnumerable<UdtWriteMitsumoriRet>> WriteMitsumoriData(WsWriteMitsumoriPrm info)
        {
            // オプションコードを設定
            if ((App.Current as App).OptionCode == ClientConstant.OPT_CODE.見積作図様式１２)
                info.Option_Cd = KengenUtility.GetOptionCode();
            else
                info.Option_Cd = 0;

            // HTTPクライアントの取得
            EsHttpClient httpCient = EsHttpClient.Instance;

            // 見積書等出力WebServicesを呼び出す
            HttpResponseMessage response = await httpCient.SendRequestAsync(null, "E010_Mitsumori.svc/WriteMitsumoriData", info);

            // ステータスを取得
            string status = ServiceUtility.GetStatus(response);
            // ステータスが正常でない場合
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)
                    Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status)
                != ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.Normal)
                return null;

            // レスポンス情報からオブジェクトを取得し返却
            return ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(response);
        }

        /// <summary>
        /// 内訳表を取得します。
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        public async Task<WsUchiwakeData> GetUchiwakeData(WsUchiwakeSelect info)
        {
            // HTTPクライアントの取得
            EsHttpClient httpCient = EsHttpClient.Instance;

            //データ取得WebServicesを呼び出す
            HttpResponseMessage response = await httpCient.SendRequestAsync(
                null, "E010_Mitsumori.svc/GetUchiwakeData", info);
            //ステータスを取得
            string status = ServiceUtility.GetStatus(response);
            //ステータスが正常でない場合
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_DATA)
                    Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_DATA), status)
                != ServiceStatusConstant.E010_GET_UCHIWAKE_DATA.Normal)
                return null;

            // レスポンス情報からデータ出力情報オブジェクトを取得し返却
            return ServiceUtility.GetResponseObject<WsUchiwakeData>(response);
        }

        /// <summary>
        /// 内訳明細のコピーを行います。
        /// </summary>
        /// <param name="info">コピーに必要な内訳明細情報</param>
        /// <returns>true : 処理成功 / false :処理失敗</returns>
        public async Task<bool> CopyUchiwakeMeisai(WsCopyUchiwakeMeisai info)
        {
            // Unlike the two requests above, this one sets no option code on info before sending
            // it.
            EsHttpClient httpCient = EsHttpClient.Instance;

            // コピーWebServicesを呼び出す
            HttpResponseMessage response = await httpCient.SendRequestAsync(
                null, "E010_Mitsumori.svc/CopyUchiwakeMeisaiData", info);

            // ステータスを取得
            string status = ServiceUtility.GetStatus(response);
            // ステータスが正常でない場合
            if ((ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA)
                    Enum.Parse(typeof(ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA), status)
                != ServiceStatusConstant.E010_COPY_UCHIWAKE_MEISAI_DATA.Normal)
                return false;

            // レスポンス情報から内訳明細情報オブジェクトを取得
            var ret = ServiceUtility.GetResponseObject<WsCopyUchiwakeMeisai>(response);
            // The result depends only on the status check above, so any Normal response yields
            // true, whatever the parsed object holds.
            return true;
        }

        /// <summary>
        /// 単価条件画面を表示します。
        /// </summary>
        /// <returns></returns>
        private async Task showCutAndPasteTankaDialog()
        {
            // 物件情報リストを初期化
            List<UdtBukenInf> targetList = new List<UdtBukenInf>();

            // 物件スプレッドの各行を確認
            foreach (UdtIOProjectBukenInf_List pjBukenInf in bukenSpread.ItemsSource)
            {
                // 対象物件が存在する場合
                if (pjBukenInf.SOKATSU_TOBETSU_ARARI_FLG == true)
                {
                    // 対象物件の物件情報を取得して追加
                    UdtBukenInf buken = await getBukenInfAsync(pjBukenInf.BUKEN_NO);
                    // Rows are checked in ItemsSource order and each flagged row is awaited one at
                    // a time, so N flagged rows cost N sequential lookups before the dialog opens.
                    targetList.Add(buken);
                }
            }

            // 対象項目が選択されていない場合
            if (targetList.Count == 0)
            {
                // 「対象が選択されていません」
                MessageBox.Show(
                    "対象が選択されていません", Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                // With no flagged rows, only the message box is shown and the pricing-condition
                // dialog is never created.
                return;
            }
            // 単価条件画面を生成
            var dialog = new C042_010_ChuosenTankaJoken(targetList);
            // オーナーに当画面を設定
            dialog.Owner = this;
            // 表示位置を親画面の中央に設定
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ダイアログを開く
            dialog.ShowDialog();
            // 後処理を行う必要がないのでreturn
            return;
        }

        /// <summary>
        /// 外作材検価更新画面を表示します｡
        /// </summary>
        /// <returns></returns>
        private async Task showopenGaisaizaiKenkaUpdateDialog()
        {
            // 外作材検価更新画面を生成
            var dialog1 = new C043_010_HachusakiHyokaUpdate(null);
            // オーナーに当画面を設定
            dialog1.Owner = this;
            // 表示位置を親画面の中央に設定
            dialog1.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ダイアログを開く
            dialog1.ShowDialog();
            // 後処理を行う必要がないのでreturn
            return;
        }

        /// <summary>
        /// 外作材検価検索画面を表示します｡
        /// </summary>
        /// <returns></returns>
        private async Task showopenGaisaizaiKenkaKensakuDialog()
        {
            // 外作材検価検索画面を生成
            var dialog = new C044_010_HachusakiHyokaKensaku();
            // オーナーに当画面を設定
            dialog.Owner = this;
            // 表示位置を親画面の中央に設定
            dialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ダイアログを開く
            dialog.ShowDialog();
            // 後処理を行う必要がないのでreturn
            return;
        }

        /// <summary>
        /// プロジェクトスプレッドのカット＆ペーストを行います
        /// </summary>
        /// <param name="e"></param>
        private async Task cutAndPasteProject(RoutedEventArgs e)
        {
            //プロジェクト情報/物件情報スプレッドでソート又はフィルタが有効になっている場合
            if (projectSpread.CanUserSortColumns && bukenSpread.CanUserSortColumns)
            {
                // Both spreads must allow sorting for this early exit; if only one of them does,
                // the method goes on.
                return;
            }
            // Like the sort check, this exits only when both spreads allow filtering.
            if (projectSpread.CanUserFilterColumns && bukenSpread.CanUserFilterColumns)
            {
                return;
            }

            // The cast below replaces this instance and gives null when nothing is selected or the
            // selected item is another type; the null check further down covers that case.
            UdtIOProjectBukenInf_List pjBukenInf = new UdtIOProjectBukenInf_List();

            // プロジェクトスプレッドから選択されている物件情報リストを取得
            pjBukenInf = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;

            // 物件情報リストを取得
            var bukenList = bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;

            // 先頭表示物件のカット＆ペーストは行わない
            var whereList = bukenList.Where(w => w.SOKATSU_ARARI_NYURYOKUZUMI_FLG != true);
            // Rows whose SOKATSU_ARARI_NYURYOKUZUMI_FLG is not true are ordered by DISP_NO, and
            // the lowest one is taken as the first displayed row. For example, with DISP_NO 1
            // flagged true and rows 2 and 3 unflagged, row 2 is the first row and cannot be moved.
            var firstList = whereList.OrderBy(o => o.DISP_NO).FirstOrDefault();
            var jujudList = bukenList.Where(w => w.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true);
            var atsumList = jujudList.FirstOrDefault();

            // The move runs only when a row is selected, a first row exists, the selected row is
            // not that first row, and the narrowing-clear button is disabled. Otherwise the method
            // ends with no change.
            if (pjBukenInf != null && firstList != null
                && pjBukenInf.BUKEN_NO != firstList.BUKEN_NO && !shiborikomiClear.IsEnabled)
            {
                // プロジェクト情報を設定
                var pjInfo = new UdtProjectInf(SelectedPjList.GetCopy());

                // 物件情報を設定
                var bukenInfo = new List<UdtIOProjectBukenInf_List>();
                // Takes the last row in ItemsSource order whose DISP_NO is smaller than the
                // selected row's, or null if none exists. If the source is in ascending DISP_NO
                // order, selecting DISP_NO 3 from 1, 2, 3 gives row 2, the row just above it.
                var lastBukenInf = bukenList.Where(pjBukeninf =>
                    pjBukeninf.DISP_NO < pjBukenInf.DISP_NO)
                    .LastOrDefault();
                // Only the one selected row is passed, so a single property is moved per call.
                bukenInfo.Add(pjBukenInf);
                // splitDisplay is awaited before the refresh, so the property spread is reloaded
                // only after the split finishes, using the moved row.
                await splitDisplay(bukenInfo, pjInfo, lastBukenInf);
                await refreshBukenSpread(pjBukenInf);
            }
        }

    }
}
