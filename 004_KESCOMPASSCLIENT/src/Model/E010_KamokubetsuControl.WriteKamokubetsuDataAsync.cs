/*
 * Reads and writes per-kamoku detail data for this control through the E010_Mitsumori.svc web
 * service, using the shared EsHttpClient.Instance. Each fetch builds a WsKamokubetsuMeisaiListPrm
 * from Panel.BukenInfo.BUKEN_NO plus the shumoku and kamoku codes. It reads the response status
 * and parses it into a service enum, and only a NORMAL status lets the body be deserialized; any
 * other status yields null or false. The public wrappers show an error MessageBox on Win when that
 * happens. On success they store the result in MeisaiData, Panel.SimulationControl or
 * Panel.ShitaMitControl, and several paths clear the shared IsUpdateFlg.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using GrapeCity.Windows.SpreadGrid.Editors;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{  
    public partial class E010_KamokubetsuControl
    {
        /// <summary>
        /// 科目集計明細データを取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getKamokubetsuDataAsync(string shumoku, string kamoku)
        {
            // Takes (shumoku, kamoku) in that order, while getKamokubetsuSimulationDataAsync and
            // getKamokubetsuShitaDataAsync take (kamoku, shumoku). Callers must match each
            // signature.
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm prm = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm();
            prm.BukenNo = Panel.BukenInfo.BUKEN_NO;
            prm.ShumokuCode = shumoku;
            prm.KamokuCode = kamoku;

            // MeisaiData is overwritten before the null check, so after a failed fetch it is null
            // rather than holding the earlier list.
            this.MeisaiData = await getKamokubetsuMeisaiListAsync(prm);

            // 取得エラーの場合
            if (MeisaiData == null)
            {
                // エラーメッセージを表示
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR,
                   MessageBoxButton.OK, MessageBoxImage.Error);

                return false;
            }

            // Only reached after a successful fetch. On failure ShukeiData keeps whatever it held
            // before.
            this.ShukeiData = null;

            return true;
        }

        /// <summary>
        /// 科目別明細摘要データをWCF通信で取得する
        /// </summary>
        /// <param name="kamokuCd">科目コード</param>
        /// <returns>科目別明細摘要データ</returns>
        public async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo>> getKamokubetsuMeisaiTekiyoList(string kamokuCd)
        {
            // Unlike the other fetches, no ShumokuCode is set, so only the building number and
            // kamoku code go to the service.
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm param = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm();
            param.BukenNo = Panel.BukenInfo.BUKEN_NO;
            param.KamokuCode = kamokuCd;

            EsHttpClient httpClient = EsHttpClient.Instance;

            // EZ/COMPASS-WebService 科目別明細取得通信
            HttpResponseMessage response = await httpClient.SendRequestAsync<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm>
                (null, "E010_Mitsumori.svc/GetKamokubetsuMeisaiTekiyoList", param);

            // レスポンスデータからステータスを取得し、取得に成功しているか判定
            string status = ServiceUtility.GetStatus(response);
            // The status string is parsed into the E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST enum.
            // Any value other than NORMAL ends the call.
            if ((ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST), status)
                != ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI_TEKIYO_LIST.NORMAL)
            {
                // Returns null without showing a message or touching IsUpdateFlg, unlike the other
                // fetch paths.
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiTekiyo>>(response);
        }

        /// <summary>
        /// 科目集計明細を書込む
        /// </summary>
        /// <returns>処理結果（true：成功、false：失敗）</returns>
        public async Task<bool> WriteKamokubetsuDataAsync()
        {
            // 現在入力中のセルを確定します。
            GcSpreadGrid Spread = this.Spread;
            // An edit still open in the active cell is committed first, cell then row. This
            // happens before createWritePrm builds the request from the control's data.
            if (Spread.ActiveCell != null && Spread.ActiveCell.IsEditing)
            {
                Spread.EditCommands.CommitCellEdit.Execute(null);
                Spread.EditCommands.CommitRowEdit.Execute(null);
            }

            // 書込み情報を再作成
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteKamokubetsuMeisaiPrm prm = createWritePrm();

            // 科目集計明細を書き込む
            if (!await writeKamokubetsuMeisaiAsync(prm))
            {
                // エラーメッセージを表示
                MessageBox.Show(Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR,
                    MessageBoxButton.OK, MessageBoxImage.Error);
                // IsUpdateFlg stays set on failure, so the control still counts as having unsaved
                // changes.
                return false;
            }

            // 更新フラグをオフにする
            IsUpdateFlg = false;
            // Reached only when the service reported NORMAL, after IsUpdateFlg has been cleared.
            return true;
        }

        /// <summary>
        /// 集計表示ボタンからの科目別シミュレーション明細リスト初期化
        /// </summary>
        /// <returns>処理結果</returns>
        public async Task<bool> getKamokubetsuSimulationDataAsync(string kamoku, string shumoku)
        {
            // Despite the parameter order (kamoku, shumoku), the request fields are filled the
            // same way as in getKamokubetsuDataAsync.
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm prm = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm();
            prm.BukenNo = Panel.BukenInfo.BUKEN_NO;
            prm.ShumokuCode = shumoku;
            prm.KamokuCode = kamoku;

            // 科目別シミュレーション明細の明細データを取得する処理
            var simuData = await getKaomkubetsuSimuDetaAsync(prm);
            if (simuData == null)
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // ToList materializes the sequence, so the simulation control holds a concrete list.
            Panel.SimulationControl.KamokuMeisaiData = simuData.ToList();

            return true;
        }

        /// <summary>
        /// WCF通信で取得する科目別明細リスト初期化(下見積もり)
        /// </summary>
        /// <param name="shumoku">種目コード</param>
        /// <param name="kamoku">科目コード</param>
        /// <returns>処理結果</returns>
        public async Task<bool> getKamokubetsuShitaDataAsync(string kamoku, string shumoku)
        {
            // Same request shape as the simulation fetch, but the result goes to
            // Panel.ShitaMitControl instead.
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm prm = new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm();
            prm.BukenNo = Panel.BukenInfo.BUKEN_NO;
            prm.ShumokuCode = shumoku;
            prm.KamokuCode = kamoku;

            // 科目別シミュレーション明細の明細データを取得する処理
            var shitaData = await getKamokubetsuShitaDataAsync(prm);
            if (shitaData == null)
            {
                MessageBox.Show(Win, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }
            // Replaces the list held by the ShitaMit control with the newly fetched rows.
            Panel.ShitaMitControl.KamokuMeisaiData = shitaData.ToList();

            return true;
        }

        /// <summary>
        /// WCF通信で取得する科目別シミュレーション明細リスト初期化
        /// </summary>
        /// <param name="prm">科目集計明細情報</param>
        /// <returns>科目集計明細データ</returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuSimMeisaiListRet>> getKaomkubetsuSimuDetaAsync(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm prm)
        {
            // Sends the shared request to GetKamokubetsuSimMeisaiList.
            EsHttpClient httpClient = EsHttpClient.Instance;

            // EZ/COMPASS-WebService 科目別シミュレーション明細の明細取得通信
            HttpResponseMessage response = await httpClient.SendRequestAsync<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm>
                (null, "E010_Mitsumori.svc/GetKamokubetsuSimMeisaiList", prm);

            // レスポンスデータからステータスを取得し、取得に成功しているか判定
            string status = ServiceUtility.GetStatus(response);
            // The status is checked against the same E010_GET_KAMOKUBETSU_MEISAI_LIST enum that
            // the ShitaMitsumori fetch uses.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST), status)
                != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.NORMAL)
            {
                // The caller shows the error message and returns false on null.
                return null;
            }
            // 取得成功の場合印刷処理情報作成フラグをオフにする
            IsUpdateFlg = false;

            // IsUpdateFlg has already been cleared on the line above, before the body is
            // deserialized.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuSimMeisaiListRet>>(response);
        }

        /// <summary>
        /// WCF通信で取得する科目別下見積明細リスト初期化
        /// </summary>
        /// <param name="prm">科目集計明細情報</param>
        /// <returns>科目集計明細データ</returns>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuShitaMitsumoriMeisai>> getKamokubetsuShitaDataAsync(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm prm)
        {
            // Same flow as the simulation fetch, but sent to GetKamokubetsuShitaMeisaiList, and
            // the body deserializes to UdtKamokubetsuShitaMitsumoriMeisai.
            EsHttpClient httpClient = EsHttpClient.Instance;

            //　科目別下見積明細リスト再取得通信
            HttpResponseMessage response = await httpClient.SendRequestAsync<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsKamokubetsuMeisaiListPrm>
                (null, "E010_Mitsumori.svc/GetKamokubetsuShitaMeisaiList", prm);

            // レスポンスデータからステータスを取得し、取得に成功しているか判定
            string status = ServiceUtility.GetStatus(response);
            // A non-NORMAL status returns before IsUpdateFlg is touched, so a failed fetch leaves
            // the flag as it was.
            if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST), status)
                != ServiceStatusConstant.E010_GET_KAMOKUBETSU_MEISAI_LIST.NORMAL)
            {
                // As with the simulation list, the caller shows the error and returns false.
                return null;
            }
            // 取得成功の場合印刷処理情報作成フラグをオフにする
            IsUpdateFlg = false;

            // IsUpdateFlg has already been cleared just above, so the flag is off even if
            // deserialization then fails.
            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKamokubetsuShitaMitsumoriMeisai>>(response);
        }

        /// <summary>
        /// WCF通信で科目別明細を書込む
        /// </summary>
        /// <param name="prm">書込みPRM</param>
        /// <returns>処理結果（true：書込み成功、false：処理失敗</returns>
        private async Task<bool> writeKamokubetsuMeisaiAsync(K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteKamokubetsuMeisaiPrm prm)
        {
            // Posts the WsWriteKamokubetsuMeisaiPrm built by createWritePrm to
            // WriteKamokubetsuMeisai.
            EsHttpClient httpClient = EsHttpClient.Instance;

            // ②－３　EZ/COMPASS-WebService 科目別明細書込み通信
            HttpResponseMessage response = await httpClient.SendRequestAsync<K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteKamokubetsuMeisaiPrm>
                (null, "E010_Mitsumori.svc/WriteKamokubetsuMeisai", prm);

            // ②－４　レスポンスデータからステータスを取得し、書込みに成功しているか判定
            string status = ServiceUtility.GetStatus(response);
            // Success is decided only by the status mapping to
            // E010_WRITE_KAMOKUBETSU_MEISAI.NORMAL. The response body is not read.
            if ((ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI), status)
                != ServiceStatusConstant.E010_WRITE_KAMOKUBETSU_MEISAI.NORMAL)
            {
                // A false result makes WriteKamokubetsuDataAsync show the update-error dialog and
                // keep IsUpdateFlg set.
                return false;
            }
            return true;
        }

    }
}
