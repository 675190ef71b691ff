/*
 * Holds the load, save and close steps of the simulation screen, plus helpers that fill a
 * calculation object with rates and a DataTable row with totals. Loading shows the screen only
 * after reloadSimulationAsync succeeds, saving hands everything to checkForUpdate, and closing
 * reloads the property record into the App object. updateShokeihiRate fetches the rate table once
 * into retRtList and reuses it afterwards. setDataRow derives original and simulated weight
 * totals, their difference and their ratio from a WsSimulationCalcData and writes them into one
 * spreadTable row.
 */
using System;
using System.Data;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// F010_010_SimulationNew: loading, saving and closing steps its pieces call
    /// </summary>
    public partial class F010_010_SimulationNew
    {
        /// <summary>
        /// ステータスバーに出す処理中・完了の文言
        /// </summary>
        private static class Constants
        {
            /// <summary>データ読込中</summary>
            public static string ST_MSG_DATA_LOADING { get { return Display.ST_MSG_DATA_LOADING; } }
            /// <summary>保存</summary>
            public static string ST_MSG_SAVE { get { return Display.ST_MSG_SAVE; } }
        }

        /// <summary>
        /// 画面ロード：画面を初期化してデータを表示する
        /// </summary>
        private async Task execLoaded()
        {
            // When the reload reports failure, the method returns before setVisibility, so the
            // screen contents are not switched to visible.
            if (!await reloadSimulationAsync())
            {
                return;
            }
            setVisibility(Visibility.Visible);
        }

        /// <summary>
        /// 編集データをバックグラウンドで読み込み、算出データを作る
        /// </summary>
        private async Task getData_do_Bg()
        {
            // createcalcDataBg runs only when data came back; a null result leaves simulationData
            // null and builds no calculation data.
            simulationData = await GetMiseteiSimulationData();
            if (simulationData != null)
            {
                createcalcDataBg();
            }
        }

        /// <summary>
        /// 保存処理（保存ボタン・Ctrl+S・閉じる前の確認から）
        /// </summary>
        /// <param name="isClosing">true=画面を閉じる前の保存</param>
        private async Task doSave(bool isClosing = false)
        {
            // 再計算・保存・変更フラグのクリアは更新確認（checkForUpdate）が行う。閉じる前は再表示しない
            await checkForUpdate(isClosing);
        }

        /// <summary>
        /// 選んだ付箋色を次回の初期値として保存する
        /// </summary>
        private void saveSetCellColor()
        {
            // Settings.Default.Save writes both colors to the user settings, so they are the
            // starting colors next time the application runs.
            Settings.Default.LAST_SIM_TEISHUTU_NM_COLOR = meishoColor;
            Settings.Default.LAST_SIM_KAKE_RT_COLOR = kakeritsuColor;
            Settings.Default.Save();
        }

        /// <summary>
        /// 閉じる前に物件情報を読み直し、アプリの物件情報に反映する
        /// </summary>
        private async Task getShekonBukenInfAsync()
        {
            EsHttpClient http = EsHttpClient.Instance;
            HttpResponseMessage response = await http.SendRequestAsync(this, "C030_BukenUpdate.svc/GetBukenInf", bukenInfo.BUKEN_NO);
            var result = ServiceUtility.GetStatus(response);
            // The status text is parsed as a C030_GET_BUKEN_INF member name. On ERROR the App
            // keeps its current bukenInfo; any other status replaces it with the object carried in
            // the response.
            if ((ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(ServiceStatusConstant.C030_GET_BUKEN_INF), result) == ServiceStatusConstant.C030_GET_BUKEN_INF.ERROR)
            {
                return;
            }
            ((App)Application.Current).bukenInfo = ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }

        /// <summary>
        /// 諸経費率の更新：定掛率表（F010_Simulation.svc/GetRtInfData、retRtList）から諸経費区分の率を読み、
        /// その区分の欄に入れる。A1/A3/A4 は固定率、E・I・P・S の 1-3 は医療費1-3・売掛率の GC/SG/SH 欄
        /// </summary>
        /// <param name="shokeihiKbn">諸経費区分（定掛率コード）</param>
        /// <param name="mode">率の種類（setOutKakeRt と同じ：0・4 標準、1 L、2 M、3 S）</param>
        /// <param name="data">率を入れる算出データ</param>
        private async Task<WsSimulationCalcData> updateShokeihiRate(string shokeihiKbn, int mode, WsSimulationCalcData data)
        {
            // retRtList is fetched only on the first call and reused afterwards. If the fetch
            // gives null, the method throws with EZ999_003 rather than returning unchanged data.
            if (retRtList == null)
            {
                retRtList = await getRtInfAsync();
                if (retRtList == null)
                {
                    throw new InvalidOperationException(Message.EZ999_003);
                }
            }

            // Table codes are trimmed before the comparison, so a stored "A1 " still matches "A1".
            // With no matching code the data comes back unchanged.
            UdtIOTeikakeritsuRtInf rt = retRtList.FirstOrDefault(r => r.TEI_KAKERITSU_CD != null && r.TEI_KAKERITSU_CD.Trim() == shokeihiKbn);
            if (rt == null)
            {
                return data;
            }

            int rate;
            // mode selects the rate column. Example: mode 2 with code I2 puts rt.M_RT into
            // SG_IRYOHI_2. A null HJ_RT counts as 0 for modes 0 and 4, and a mode outside 0 to 4
            // returns the data untouched.
            switch (mode)
            {
                case 0:
                case 4:
                    rate = rt.HJ_RT ?? 0;
                    break;
                case 1:
                    rate = rt.L_RT;
                    break;
                case 2:
                    rate = rt.M_RT;
                    break;
                case 3:
                    rate = rt.S_RT;
                    break;
                default:
                    return data;
            }

            // A code found in the table but missing from this switch changes no field. The same
            // data object is changed in place and also returned.
            switch (shokeihiKbn)
            {
                case "A1": data.GC_KOTE_RATE = rate; break;
                case "A3": data.SG_KOTE_RATE = rate; break;
                case "A4": data.SH_KOTE_RATE = rate; break;
                case "E1": data.GC_IRYOHI_1 = rate; break;
                case "E2": data.SG_IRYOHI_1 = rate; break;
                case "E3": data.SH_IRYOHI_1 = rate; break;
                case "I1": data.GC_IRYOHI_2 = rate; break;
                case "I2": data.SG_IRYOHI_2 = rate; break;
                case "I3": data.SH_IRYOHI_2 = rate; break;
                case "P1": data.GC_IRYOHI_3 = rate; break;
                case "P2": data.SG_IRYOHI_3 = rate; break;
                case "P3": data.SH_IRYOHI_3 = rate; break;
                case "S1": data.GC_URIKAKE_RATE = rate; break;
                case "S2": data.SG_URIKAKE_RATE = rate; break;
                case "S3": data.SH_URIKAKE_RATE = rate; break;
            }
            return data;
        }

        /// <summary>
        /// ステータスバーに処理開始の文言を出す
        /// </summary>
        private void StatusMessageStart(string message)
        {
            statusPath.Content = message;
        }

        /// <summary>
        /// ステータスバーに処理終了の文言を出す
        /// </summary>
        private void StatusMessageFinished(string message)
        {
            statusPath.Content = message;
        }

        /// <summary>
        /// サービスエラーを表示する
        /// </summary>
        private void ShowWebServiceErrorMessage(Exception e, string method, string screen)
        {
            // The message reads as screen, then method, a colon and the exception text.
            MessageBox.Show(string.Format("{0} {1}: {2}", screen, method, e.Message), Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
        }

        /// <summary>
        /// 明細行保存処理（編集データ）：データテーブルに明細行を保存する
        /// </summary>
        /// <param name="row">データテーブルの行</param>
        /// <param name="data">算出データ</param>
        /// <param name="isDispFirst">true=画面初期表示・検索時、false=入力編集時</param>
        private void setDataRow(DataRow row, WsSimulationCalcData data, bool isDispFirst)
        {
            // Both totals skip null detail entries and count a null MEISAI_KG as zero through
            // nullToZero; a null list gives 0. Example: original details of 400 and 600 give
            // motoKg 1000.
            decimal? motoKg = data.meisaiDetailYukoListMoto == null ? 0 : data.meisaiDetailYukoListMoto.Where(x => x != null).Sum(x => nullToZero(x.MEISAI_KG));
            decimal? sakiKg = data.meisaiDetailYukoListSaki == null ? 0 : data.meisaiDetailYukoListSaki.Where(x => x != null).Sum(x => nullToZero(x.MEISAI_KG));

            if (isDispFirst && data.meisaiDispOnlyList != null && data.meisaiDispOnlyList.Any())
            {
                // 初期表示：表示専用行と同じ項目（コード・名称・メーカー・掛率・グループ等）を設定する
                setDataRowDispOnly(row, data, isDispFirst);
            }
            else if (isDispFirst)
            {
                // 諸経費種別 0 の行は表示専用データを持たないので、表示データの同じ行（ROW_NO）で同じ項目を設定する
                setDataRowDispOnly(row, new WsSimulationCalcData { meisaiDispOnlyList = new[] { meisaiDetailDispOnly.ElementAt(data.ROW_NO) }, ROW_NO = data.ROW_NO, MEISAI_LINE_CNT = data.MEISAI_LINE_CNT }, isDispFirst);
            }
            // 入力編集時は編集されたセルの値を残し、金額だけを明細から再計算する
            // 掛率コード：計算データの検索キー（.SimulationSpreadRef）
            data.teiKakeritsuCd = row[DT_TEI_KAKERITSU_CD] as string;
            // The simulated total goes into both the output and output-group weight columns, and
            // DT_ZOUGEN is their difference: 1200 − 1000 = 200.
            row[DT_IN_KG] = motoKg;
            row[DT_OUT_KG] = sakiKg;
            row[DT_OUT_GROUP_KG] = sakiKg;
            row[DT_ZOUGEN] = sakiKg - motoKg;
            row[DT_MEISAI_LINE_CNT] = data.MEISAI_LINE_CNT;
            row[DT_ROW_NO] = data.ROW_NO;
            // A zero original total would divide by zero, so the ratio is set to DBNull. Otherwise
            // 1200 / 1000 = 1.2 is passed with 10 to EffectiveDigit.
            if (motoKg == 0)
            {
                row[DT_WARIKAKE] = DBNull.Value;
            }
            else
            {
                row[DT_WARIKAKE] = SYMETEC_COMMON_LIB.Utility.CommonUtility.EffectiveDigit(sakiKg / motoKg, 10);
            }
            // Only the first setsubi entry is used. With no entry, DT_COMMENT keeps its current
            // value; a null SIM_COMMENT is written as DBNull.
            UdtSetsubiSimulationInf setsubi = data.setsubiSimulationList == null ? null : data.setsubiSimulationList.FirstOrDefault();
            if (setsubi != null)
            {
                row[DT_COMMENT] = (object)setsubi.SIM_COMMENT ?? DBNull.Value;
            }
        }
    }
}
