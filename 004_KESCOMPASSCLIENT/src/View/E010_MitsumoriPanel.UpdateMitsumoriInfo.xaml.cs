/*
 * Sends an edited estimate to the WriteMitsumoriData service and refreshes the panel once the
 * write succeeds. updateMitsumoriInfo fills the request with the panel's property info and an
 * option code chosen from the application's option setting. In the per-contractor mode it copies
 * quantities fetched by GetMeisaiDetailOriginalSuryo onto detail rows that CheckBaisuCalc reports
 * as unmodified. After sending, it parses the returned status. On failure it shows an error dialog
 * and returns null; on success it resets undo/redo, clears update codes and flags the search
 * window, and for one option reloads the tree and header data before returning the service's
 * result list.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;
using System.Text;
using System.Threading.Tasks;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using BRATEFEN.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// 見積書を更新します。
        /// </summary>
        /// <returns></returns>
        public async Task<IEnumerable<UdtWriteMitsumoriRet>> updateMitsumoriInfo(WsWriteMitsumoriPrm info)
        {
            // The panel's property info is written into every request, replacing whatever the
            // caller placed in BukenInf.
            info.BukenInf = this.BukenInfo;

            // オプションコードによって改造
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belsavex)
                info.Option_Cd = KengenUtility.GetOptionCode();
            else if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.norrovik)
                info.Option_Cd = (int)ClientConstant.OPT_CODE.Talbera;
            else
                info.Option_Cd = (int)ClientConstant.OPT_CODE.標準;

            // myコラボの場合、協力業者金額算出
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.belnolia) {
                // This is awaited before the per-contractor step, so any changes it makes to info
                // are in place before rows are copied or the request is sent.
                await UpdateMeisaiInfoKyouryokuGyousha(info);
            }

            // 業者別の場合はmeisaiDetailに元倍率の明細を設定している
            if (ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU) {
                List<UdtIOMeisaiDetail> gyoushabetsuList = new List<UdtIOMeisaiDetail>();

                // With no detail rows the method returns null without showing a dialog and without
                // sending the request.
                if (info.MeisaiDetail == null) {
                    return null;
                }

                // Every incoming row needs a row with the same MEISAI_NO in MeisaiData.MeisaiList.
                // A null list or any unmatched row shows the generic update error and aborts
                // before anything is sent.
                foreach (var meisai in info.MeisaiDetail) {
                    UdtIOMeisaiInf meisaiInf;

                    // 対象の見積明細情報の元倍率が変更されているかチェックする
                    if (MeisaiData.MeisaiList != null) {
                        if (MeisaiData.MeisaiList.Any(x => x.MEISAI_NO == meisai.MEISAI_NO)) {
                            meisaiInf = MeisaiData.MeisaiList.Where(x => x.MEISAI_NO == meisai.MEISAI_NO).First();
                        }
                        else {
                            StringBuilder error = new StringBuilder();
                            error.AppendLine(Message.EZ999_006);
                            MessageBox.Show(Win, error.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            return null;
                        }
                    }
                    else {
                        StringBuilder error = new StringBuilder();
                        error.AppendLine(Message.EZ999_006);
                        MessageBox.Show(Win, error.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    // Rows for which CheckBaisuCalc returns false are collected, and only those
                    // get the fetched quantities copied onto them below.
                    bool isModify = CheckBaisuCalc(meisaiInf, meisai.MOTO_TEI_KBN);

                    if (!isModify) {
                        gyoushabetsuList.Add(meisai);
                    }
                }

                if (gyoushabetsuList.Count() > 0) {
                    // The lookup runs once for all collected rows. A null result aborts the update
                    // with the error dialog.
                    var meisaiDetailList = await GetMeisaiDetailOriginalSuryo(info);

                    if (meisaiDetailList == null) {
                        StringBuilder error = new StringBuilder();
                        error.AppendLine(Message.EZ999_006);
                        MessageBox.Show(Win, error.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        return null;
                    }

                    // Rows are paired by both MEISAI_NO and MOTO_TEI_KBN in the fetched list and
                    // in info.MeisaiDetail.
                    foreach (var targetMeisai in gyoushabetsuList) {
                        // These fresh objects remain in use when no pair is found in the
                        // respective list.
                        var copyMeisai = new UdtIOMeisaiDetail();
                        var originMeisai = new UdtIOMeisaiDetail();

                        if (meisaiDetailList.Any(x => x.MEISAI_NO == targetMeisai.MEISAI_NO && x.MOTO_TEI_KBN == targetMeisai.MOTO_TEI_KBN)) {
                            copyMeisai = meisaiDetailList.Where(x => x.MEISAI_NO == targetMeisai.MEISAI_NO && x.MOTO_TEI_KBN == targetMeisai.MOTO_TEI_KBN).First();
                        }

                        // meisaiDetail内の明細をコピーする
                        if (info.MeisaiDetail.Any(x => x.MEISAI_NO == targetMeisai.MEISAI_NO && x.MOTO_TEI_KBN == targetMeisai.MOTO_TEI_KBN)) {
                            originMeisai = info.MeisaiDetail.Where(x => x.MEISAI_NO == targetMeisai.MEISAI_NO && x.MOTO_TEI_KBN == targetMeisai.MOTO_TEI_KBN).First();
                        }


                        originMeisai.MEISAI_SU = copyMeisai.MEISAI_SU;
                        originMeisai.MEISAI_SU_SHOSU_KETA = copyMeisai.MEISAI_SU_SHOSU_KETA;
                        // The amount is rebuilt from the copied quantity; for example, quantity 3
                        // and MEISAI_TN 1500 give MEISAI_KG 4500.
                        originMeisai.MEISAI_KG = copyMeisai.MEISAI_SU * originMeisai.MEISAI_TN;
                    }
                }


            }

            // 見積書を更新します
            var response = await EsHttpClient.Instance.SendRequestAsync<WsWriteMitsumoriPrm>(null, "E010_Mitsumori.svc/WriteMitsumoriData", info);

            // 実行結果のステータスを取得します
            string status = ServiceUtility.GetStatus(response);

            // Enum.Parse throws if the status text is not a member name. Any member other than
            // Success takes the failure branch.
            if ((ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA), status) != ServiceStatusConstant.E010_WRITE_MITSUMORI_DATA.Success) {

                // 失敗の場合は理由を表示

                StringBuilder error = new StringBuilder();
                error.AppendLine(Message.EZ999_006);

                //添付ファイルの許容サイズ超え
                var result = ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(response);
                // The extra message is added only when the response holds exactly one entry and
                // its ERR_NO is 8115.
                if (result != null) {
                    if (result.Count() == 1) {
                        var status2 = result.First().ERR_NO;

                        if (status2 == 8115 && status2.HasValue) {
                            error.AppendLine(Message.EE010_007);
                        }

                    }
                }

                // After the dialog the method returns null, so none of the reset or refresh steps
                // below run.
                MessageBox.Show(Win, error.ToString(), Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return null;
            }


            // UNDO/REDOボタンを初期化する
            mitUndoRedo.Reset();

            // 明細一覧、歩掛職種一覧のASIStatusをクリアする
            clearBukenUpdateCd(info.BukenSetei, info.BukenSeteiDetail);

            //明細データの変更フラグのみでは、見積情報変更抑止が機能しないため
            //見積情報更新の有無を見積没番号画面に通知する制御にキックする
            if (WinKensaku != null)
                WinKensaku.JokenChangeFlg = true;

            // オプションコード6の場合、見積ツリーを取得し直し、鏡価格と物件情報を更新する
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.teldalix) {
                // The tree is reloaded first. Then the header list is fetched and stored, the
                // header is set, and finally the project's property record is updated.
                await getMitsumoriTree();

                // 見積情報が更新された場合に鏡価格を更新する
                genbaKanrihiList_opcd6 = await getGenbaKanrihiAFS(BukenInfo.BUKEN_NO);
                setHeaderAFS();
                await updateProjectBukenAsync(BukenInfo);
            }

            // ユーザーデータを取得します
            return ServiceUtility.GetResponseObject<IEnumerable<UdtWriteMitsumoriRet>>(response);
        }
    }
}
