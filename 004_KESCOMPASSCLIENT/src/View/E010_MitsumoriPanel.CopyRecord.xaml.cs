/*
 * Copies the selected estimate detail rows to the active row's position, either only in memory or
 * through a server call when installment data exists. CopyRecord locks the panel and tree and asks
 * DataControl for the base display number. The server path builds a WsCopyUchiwakeMeisai request
 * that pairs each top-level copied row with a consecutive display number, sends it with the
 * current screen data through copyMitsumoriDataAsync and redraws. The local path copies in memory
 * and refreshes only the affected rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_CLIENT.Resource;
using System.Windows.Threading;
using IG_CLIENT_CUSTOM;
using System.Windows.Interactivity;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged {
        /// <summary>
        /// 行コピー
        /// </summary>
        /// <param name="insIdx">選択した行の位置</param>
        public async Task<bool> CopyRecord(int insIdx, IEnumerable<DObjMeisaiRec> records, bool hasKaiData) {
            // True once the copy starts; set back to false only when the server copy reports
            // failure. An exception propagates to the caller after the finally blocks run.
            bool result = false;

            // The finally below re-enables the controls on every exit, including the early return
            // in the Lv5 branch and exceptions.
            try {
                // 回データチェック
                // コピー対象レコードもしくはコピー対象レコードのMEISAI_NO,KARI_MEISAI_NOがnullのデータが１つでも存在する場合、回データ格納しない
                // Only the top rows of the selection (no parent among the records) are listed, once
                // each; children take no slot of their own, as in CopyMeisaiRec.
                var copyTargetAndCopyTargetOya = (from A in records
                                                  where !records.Any(C => C.MeisaiInf.MEISAI_NO == A.MeisaiInf.OYA_MEISAI_NO
                                                                          && C.MeisaiInf.KARI_MEISAI_NO == A.MeisaiInf.OYA_KARI_MEISAI_NO)
                                                  where !(A.MeisaiInf.MEISAI_NO == null || A.MeisaiInf.KARI_MEISAI_NO == null)
                                                  orderby A.MeisaiInf.SEQ_NO
                                                  select A).ToList();

                // Disabling both the panel and the tree blocks user input to them across the
                // awaits below.
                IsEnabled = false;
                uchiwakeTree.IsEnabled = false;
                result = true;

                // 画面明細の基準行No.
                int? baseDispNo = DataControl.GetMeisaiDispNoByActiveRow(insIdx);

                //続柄コピー対象の数
                var tsudukigaraCopyTargetCount = (from copyTarget in records
                                                  where copyTarget.MeisaiInf.OYAKO_KBN == false
                                                  select copyTarget).Count();

                // 回データがある場合は、列入力をコピー元データに反映
                if (hasKaiData && records.Count() != tsudukigaraCopyTargetCount) {
                    // コピー先dispnoリスト
                    var copyDispNoList = MeisaiData.MeisaiList.Where(x => x.DISP_NO != 0).OrderBy(A => A.DISP_NO).Select(A => new UdtMeisaiDispNo { DISP_NO = (int)A.DISP_NO, KARI_MEISAI_NO = A.KARI_MEISAI_NO, BUKEN_NO = A.BUKEN_NO }).ToList();
                    UdtMeisaiDispNo oyaMeisai = null;

                    // LOCAL_COPYの連絡をする相手をベース行にセットする
                    var localCopyRecs = DataControl.CopyMeisaiRec(baseDispNo, records, IsMinusCopy, true);

                    var paramUchiwakeMeisai = new WsCopyUchiwakeMeisai();
                    paramUchiwakeMeisai.BukenNo = BukenInfo.BUKEN_NO;
                    paramUchiwakeMeisai.IsMinusCopy = IsMinusCopy;
                    var paramCopyMeisai = new List<UdtCopyUchiwakeMeisaiPrm>();
                    UdtCopyUchiwakeMeisaiPrm copyDtl = null;

                    // cnt steps forward from the base display number, one per top-level row. With
                    // baseDispNo 5 and three rows, the new entries get 5, 6 and 7; if baseDispNo
                    // is null, every entry gets null.
                    int? cnt = baseDispNo;
                    Dictionary<long?, UdtMeisaiDispNo> oyaKariMeisaiNoAndKoMeisaiDispNo = new Dictionary<long?, UdtMeisaiDispNo>();
                    // Each top-level row gets an entry in copyDispNoList. Rows whose UPDATE_CD is
                    // not "I" also get a copy parameter naming their source keys, with the current
                    // tree node and parent row as target.
                    foreach (var meisai in copyTargetAndCopyTargetOya) {
                        oyaMeisai = new UdtMeisaiDispNo();
                        oyaMeisai.BUKEN_NO = BukenInfo.BUKEN_NO;
                        oyaMeisai.KARI_MEISAI_NO = (cnt == null ? (long?)null : (long)cnt);
                        oyaMeisai.DISP_NO = cnt;
                        copyDispNoList.Add(oyaMeisai);

                        if (meisai.MeisaiInf.UPDATE_CD != "I") {
                            copyDtl = new UdtCopyUchiwakeMeisaiPrm();
                            copyDtl.IN_BUKEN_NO = meisai.MeisaiInf.BUKEN_NO;
                            copyDtl.IN_UCHIWAKE_NO = meisai.MeisaiInf.UCHIWAKE_NO;
                            copyDtl.IN_MEISAI_NO = meisai.MeisaiInf.MEISAI_NO;
                            copyDtl.OUT_OYA_UCHIWAKE_NO = CurrentNode.Tree.UCHIWAKE_NO;
                            copyDtl.OUT_OYA_MEISAI_NO = OyaMeisaiNo != null ? OyaMeisaiNo : OyaKariMeisaiNo;
                            copyDtl.KARI_SEQ_NO = (cnt == null ? (long?)null : (long)cnt);
                            paramCopyMeisai.Add(copyDtl);
                        } else {
                            // Rows marked "I" get no server copy parameter. Their entry is kept by
                            // KARI_MEISAI_NO so that its placeholder number can be replaced by the
                            // local copy's number below. Add throws if two such rows share a
                            // KARI_MEISAI_NO.
                            oyaKariMeisaiNoAndKoMeisaiDispNo.Add(meisai.MeisaiInf.KARI_MEISAI_NO, oyaMeisai);
                        }

                        cnt = (cnt == null ? (int?)null : (int)(cnt) + 1);
                    }
                    paramUchiwakeMeisai.CopyUchiwakeMeisaiPrm = paramCopyMeisai;
                    paramUchiwakeMeisai.MeisaiDispNo = copyDispNoList;
                    
                    foreach (var localCopyRec in localCopyRecs) {
                        if (oyaKariMeisaiNoAndKoMeisaiDispNo.Keys.Contains(localCopyRec.Key)) {
                            // The entry is the same object already added to copyDispNoList, so
                            // this change is what the request carries.
                            oyaKariMeisaiNoAndKoMeisaiDispNo[localCopyRec.Key].KARI_MEISAI_NO = localCopyRec.Value;
                        }
                    }

                    // Recalculation runs before createWriteData, so the screen data sent with the
                    // copy request includes its result.
                    MitsumoriCalc.RenewOyaKinKbn(null, null);
                    var param = createWriteData();
                    paramUchiwakeMeisai.WsWriteMitsumoriPrm = param;

                    try {
                        // The high-load screen state is set before the await and restored in the
                        // finally, whether the call succeeds, fails or throws.
                        Win.ChangeScreenStateOnHighLoadProc(false);
                        // α版では常にユーザ情報更新。画面項目情報の他に行コピーのための情報を追加でセットする
                        if (!await copyMitsumoriDataAsync(paramUchiwakeMeisai)) {
                            // "見積情報更新時に異常が発生しました。\r\n操作をやり直してください。"
                            MessageBox.Show((Window)Win, Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                            // On failure the message is shown, but the refresh below still runs
                            // and the caller receives false.
                            result = false;       // ローカルコピー不要
                        }

                        // お客様指数版
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Lv5) {
                            // 網掛けは直前の状態に復元、受注区分の再設定、回データコピー用の赤色をクリアするために全体再描画が必要
                            await RefreshMitsumori_OP5(true);
                            // Returning here still runs both finally blocks, so the screen state
                            // and enabled flags are restored without RefreshMitsumori.
                            return result;
                        }
                        await RefreshMitsumori();
                    } finally {
                        Win.ChangeScreenStateOnHighLoadProc(true);
                        // Makes WPF re-query command CanExecute states now that the screen is
                        // usable again.
                        CommandManager.InvalidateRequerySuggested();
                    }
                } else {
                    // 未回データの場合はローカルコピーのみ実施
                    var rec = DataControl.CopyMeisaiRec(baseDispNo, records, IsMinusCopy, false);
                    // The values are the temporary detail numbers of the new rows; the view
                    // refresh for them starts at insIdx.
                    var KariMeisaiNo = rec.Select(x => x.Value).ToArray();
                    RefreshViewDataForLocalCopy(insIdx, KariMeisaiNo);
                    setPanelHeaderValue();

                    // 貼り付けソース・貼り付け先をIsSelectedの状態に戻す
                    selectRowRange();
                }
            } finally {
                // When notUsing is set, the panel and tree are left disabled.
                if (!notUsing) {
                    IsEnabled = true;
                    uchiwakeTree.IsEnabled = true;
                }
            }
            return result;
        }
    }
}
