/*
 * Exports the selected projects, folders or a single buken to an .exp file that the user picks in
 * a save dialog. The constructor stores the selection, and the first entry decides both the
 * default file name and whether the exclusion check covers the whole selection or one BUKEN_NO.
 * exportProjectBukenAsync runs the steps in a fixed order: exclusion check, export service call,
 * release of the exclusion record in export mode, file write, and in reduce-data mode a
 * ReduceProjectData call. haitaUserList is shared state: the check methods fill it on a HAITA
 * status, and the caller reads it to show who holds the data.
 */
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Each instance serves one export of the selection given to the constructor, and haitaUserList
    /// keeps its value across calls on the same instance.
    /// </summary>
    public class C061_ProjectExport
    {
        /// <summary>
        /// 標準モード区分値
        /// </summary>
        private const int MODE_KBN_HYOJUN = 0;

        /// <summary>
        /// モード区分値
        /// </summary>
        private const int MODE_KBN_ZENNOMEX = 1;

        /// <summary>
        /// フォルダー拡張名
        /// </summary>
        private const string EXT_FOLDER = "_F";

        /// <summary>
        /// 工事拡張名
        /// </summary>
        private const string EXT_PROJECT = "_P";

        /// <summary>
        /// 部件拡張名
        /// </summary>
        private const string EXT_BUKEN = "_B";

        /// <summary>
        /// The selection to export. It is enumerated several times (First, the exclusion calls and
        /// the export parameter), so it should give the same items each time it is read.
        /// </summary>
        private IEnumerable<UdtIOProjectBukenInf_List> exportChushutsuJoken { get; set; }
        /// <summary>
        /// Stays null until a check method gets a HAITA status, which fills it with the users
        /// holding the data. It is never reset.
        /// </summary>
        private IEnumerable<UdtUchiwakeHaitaRet> haitaUserList { get; set; }

        /// <summary>
        /// Keeps the reference as given, with no null or empty check. An empty selection makes
        /// First() throw in exportProjectBukenAsync.
        /// </summary>
        public C061_ProjectExport(IEnumerable<UdtIOProjectBukenInf_List> exportJoken)
        {
            this.exportChushutsuJoken = exportJoken;
        }

        /// <summary>
        /// フォルダー・工事・部件情報　出力処理
        /// </summary>
        /// <returns></returns>
        public async Task<bool> exportProjectBukenAsync(C010_010_ProjectBuken.EXEC_TYPE execType)
        {
            // 出力保存ダイアログ
            SaveFileDialog dlg = new SaveFileDialog();

            // 出力単位によって初期ファイル名を変更する。
            var proj = this.exportChushutsuJoken.Select(item => item).First();
            // Only the first entry is inspected. A null BUKEN_NO selects project/folder mode for
            // the whole selection, and any value selects single-buken mode.
            if (proj.BUKEN_NO == null)
            {
                // データ単位出力モード
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_3)
                {
                    // フォルダー
                    if (proj.OYA_BUKEN_FLG == false && proj.OYA_BUKEN_FLG != null)
                    {
                        // A non-null false OYA_BUKEN_FLG is a folder, so it gets the folder suffix
                        // before both name adjustments. For example, PROJECT_NM "ABC" becomes
                        // "ABC_F".
                        dlg.FileName = FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName(proj.PROJECT_NM + EXT_FOLDER));
                    }
                    // フォルダー且つ部件階層フラグがNULLは工事で作成している為、工事拡張子を付与する。
                    else
                    {
                        // Reached when OYA_BUKEN_FLG is true or null, so both cases get the
                        // project suffix, e.g. "ABC_P".
                        dlg.FileName = FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName(proj.PROJECT_NM + EXT_PROJECT));
                    }
                }
                else
                {
                    // Outside ESCOMPASS_3 no suffix is added, so the project name alone is the
                    // default.
                    dlg.FileName = FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName(proj.PROJECT_NM));
                }
            }
            else
            {
                // 部件階層出力モード
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESCOMPASS_3)
                {
                    // The two name parts are joined before the suffix, e.g. "X" and "Y" give
                    // "XY_B". A null part adds nothing in C# string concatenation.
                    dlg.FileName = FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName(proj.BUKEN_NM_1 + proj.BUKEN_NM_2 + EXT_BUKEN));
                }
                else
                {
                    dlg.FileName = FileUtility.UpdateFileNameZenkaku(FileUtility.UpdateFileName(proj.BUKEN_NM_1 + proj.BUKEN_NM_2));
                }
            }
            dlg.Title = Display.DLG_SAVE_EXPORT_FILE;
            // The filter limits the dialog to .exp files. If the user cancels, nothing below runs
            // and the method returns true at its end.
            dlg.Filter = "Exports Library File (.EXP)|*.exp";

            // 出力位置の選択
            if (dlg.ShowDialog() == true)
            {
                // The exclusion check runs before the export, so that data held by another user is
                // not exported. Its scope follows the same mode choice as the file name.
                if (proj.BUKEN_NO == null)
                {
                    // The whole selection is checked in one service call. On failure nothing is
                    // exported or written, and the method returns false.
                    if (!(await setBukenCollectionHaitaAsync(this.exportChushutsuJoken.Select(item => item))))
                    {
                        // A non-empty list means other users hold the data, so their details are
                        // shown. Any other failure gets the generic export error.
                        if (this.haitaUserList != null && this.haitaUserList.Any())
                        {
                            // The holders' details dialog is modal, so the false result is
                            // returned only after the user closes it.
                            Z010_010_HaitaInfo z010 = new Z010_010_HaitaInfo(this.haitaUserList);
                            z010.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(Message.EC061_001,
                                            Display.DLG_EXPORT_ERROR,
                                            MessageBoxButton.OK, 
                                            MessageBoxImage.Error);
                        }
                        return false;
                    }

                }
                else
                {
                    // In buken mode only the first entry's BUKEN_NO is checked, through the
                    // estimate service's exclusion lookup.
                    if (!(await setHaitaAsync(proj.BUKEN_NO)))
                    {
                        if (this.haitaUserList != null && this.haitaUserList.Any())
                        {
                            Z010_010_HaitaInfo z010 = new Z010_010_HaitaInfo(this.haitaUserList);
                            z010.ShowDialog();
                        }
                        else
                        {
                            MessageBox.Show(Message.EC061_001,
                                            Display.DLG_EXPORT_ERROR,
                                            MessageBoxButton.OK,
                                            MessageBoxImage.Error);
                        }
                        return false;
                    }
                }

                // サービスコール
                MemoryStream exportDataBytes = await exportAsync();

                // エラーチェック（部件非階層は新規部件が採番されている事から、工事ファイルか判定）
                if (proj.BUKEN_NO == null)
                {
                    // 退避先テーブルの格納退避情報を削除する。
                    if (execType == C010_010_ProjectBuken.EXEC_TYPE.TYPE_EXPORT)
                    {
                        // The exclusion records are released right after the export call, before
                        // its result is checked, so they are cleared even when the export failed.
                        // This happens only for TYPE_EXPORT. The result is ignored.
                        await delBukenCollectionHaitaAsync(this.exportChushutsuJoken.Select(item => item));
                    }
                }
                else
                {
                    // 退避先テーブルの格納退避情報を削除する。
                    if (execType == C010_010_ProjectBuken.EXEC_TYPE.TYPE_EXPORT)
                    {
                        // Same release for the single buken, again only in export mode and with
                        // the result ignored.
                        await this.delBukenHaitaAsync(proj.BUKEN_NO);
                    }
                }

                // A null stream comes only from an ERROR status in exportAsync. The error is
                // shown, but the method still returns true.
                if (exportDataBytes == null)
                {
                    MessageBox.Show(Message.EC061_001,
                        Display.DLG_EXPORT_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    // The caller sees true here even though no file was written.
                    return true;
                }

                // ファイル出力
                if (!ClientUtility.WriteAllBytes(new FileInfo(dlg.FileName), exportDataBytes.ToArray()))
                {
                    // エラー発生（出力先ストレージの空きを確認して下さい。）
                    MessageBox.Show(Message.EZ999_007,
                        Display.DLG_EXPORT_ERROR,
                        MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    // A failed write also returns true after the storage message, and in
                    // reduce-data mode ReduceProjectData is skipped.
                    return true;
                }

                // 容量削減処理
                if (execType == C010_010_ProjectBuken.EXEC_TYPE.TYPE_REDUCE_DATA)
                {

                    // ----------------------------------------------
                    // DBアクセス
                    // ----------------------------------------------
                    var parameter = new WsIOProjectBuken()
                    {
                        ProjectBukenInfo = this.exportChushutsuJoken.Select(item => item.GetCopy()).ToArray(),
                        OptionCode = KengenUtility.GetOptionCode()
                    };

                    // This is reached only in reduce-data mode and only after the export file was
                    // written. The reduction request sends copies of every selected entry plus the
                    // option code.
                    var client = EsHttpClient.Instance;
                    HttpResponseMessage httpResponse = await client.SendRequestAsync(null, "C050_Trash.svc/ReduceProjectData", parameter);
                    // 応答データからステータスを抽出
                    string status = ServiceUtility.GetStatus(httpResponse);
                    // Enum.Parse throws if the status string is null or not a member name of the
                    // enum.
                    switch ((ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE)Enum.Parse(typeof(ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE), status))
                    {
                        // Only ERROR returns false, and it does so without a message.
                        case ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.ERROR:
                            // エラー
                            return false;

                        case ServiceStatusConstant.C050_DELETE_PROJECT_BUKEN_TREE.SUCSESS:
                        // Any status other than ERROR counts as success and shows the reduction
                        // result message instead of the export message.
                        default:
                            // 成功

                            // 結果メッセージ
                            MessageBox.Show(Message.IC061_002,
                                Display.BTN_REDUCE_CAPACITY,
                                MessageBoxButton.OK,
                                MessageBoxImage.Information);

                            return true;
                    }
                }

                // 結果メッセージ
                MessageBox.Show(Message.IC061_001,
                    Display.DLG_EXPORT,
                    MessageBoxButton.OK,
                    MessageBoxImage.Information);
            }
            // Reached after a normal export message, or straight away when the save dialog was
            // cancelled.
            return true;
        }

        /// <summary>
        /// 部件一時退避（ユーザー情報の複数選択用）
        /// </summary>
        /// <param name="oya"></param>
        /// <returns>true:取得成功、false：取得失敗</returns>
        private async Task<bool> setBukenCollectionHaitaAsync(IEnumerable<UdtIOProjectBukenInf> oya)
        {
            // ----------------------------------------------
            // DBアクセス
            // ただし排他チェックのみで
            // DBへのアクセスはほぼない。
            // ----------------------------------------------
            var client = EsHttpClient.Instance;
            // Sends each entry through GetDownCast, so the service gets the base type rather than
            // the list type.
            HttpResponseMessage httpResponse =
                await client.SendRequestAsync(null,
                                    "C061_ProjectBukenExport.svc/SetBukenCollectionHaita",
                                    oya.Select(item => item.GetDownCast()));
            // 応答データからステータスを抽出
            string status = ServiceUtility.GetStatus(httpResponse);

            // Of the three outcomes, only HAITA fills haitaUserList. SUCSESS passes, and every
            // other status fails with the list left as it was.
            switch ((ServiceStatusConstant.C061_SET_BUKEN_COLLECTION_HAITA)Enum.Parse(typeof(ServiceStatusConstant.C061_SET_BUKEN_COLLECTION_HAITA), status))
            {
                case ServiceStatusConstant.C061_SET_BUKEN_COLLECTION_HAITA.HAITA:
                    // 他ユーザー使用中

                    this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(httpResponse);

                    return false;

                case ServiceStatusConstant.C061_SET_BUKEN_COLLECTION_HAITA.SUCSESS:
                    // 成功

                    return true;

                // This failure does not set haitaUserList, so the caller shows the generic error
                // unless a previous HAITA on this instance left a list behind.
                default:
                    // エラー

                    return false;
            }
        }

        /// <summary>
        /// 部件の内訳情報　排他チェック
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setHaitaAsync(int? bukenNo)
        {
            // ----------------------------------------------
            // パラメータ検索処理
            // ----------------------------------------------

            // データ条件
            var key = new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null,
            };

            // The request wraps a single key whose UCHIWAKE_NO is null, along with null
            // oldUchiwakeNo and panelCount.
            var parameter = new WsKeyBukenUchiwakePrm()
            {
                Info = new UdtKeyBukenUchiwakePrm[] { key },
                oldUchiwakeNo = null,
                panelCount = null
            };

            // ----------------------------------------------
            // DBアクセス
            // ただし排他チェックのみで
            // DBへのアクセスはほぼない。
            // ----------------------------------------------
            var client = EsHttpClient.Instance;
            HttpResponseMessage httpResponse =
                await client.SendRequestAsync(null, "E010_Mitsumori.svc/GetHaitaInfo", parameter);
            // 応答データからステータスを抽出
            string status = ServiceUtility.GetStatus(httpResponse);
            
            // Only a HAITA status fails. Every other parsed status returns true, so unlike
            // setBukenCollectionHaitaAsync, error statuses here are treated as success.
            if ((ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_HAITA_INFO), status) == ServiceStatusConstant.E010_GET_HAITA_INFO.HAITA)
            {
                // 他ユーザー使用中
                this.haitaUserList = ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(httpResponse);
                return false;
            }

            // 成功
            return true;
        }

        /// <summary>
        /// 工事・部件情報　出力処理
        /// </summary>
        /// <returns></returns>
        private async Task<MemoryStream> exportAsync()
        {    // 出力処理
            // The export request takes the stored enumerable directly, while the reduce-data and
            // release calls send GetCopy results.
            var exportParameter = new WsProjectBukenExport()
            {
                TargetProjectBuken = this.exportChushutsuJoken,
                OptionCode = KengenUtility.GetOptionCode()
            };
            // ESCOMPASS_3 gets mode 1 (MODE_KBN_ZENNOMEX). Every other option code gets mode 0
            // (MODE_KBN_HYOJUN).
            if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.ESCOMPASS_3)
            {
                exportParameter.ModeKbn = MODE_KBN_HYOJUN;
            }
            else
            {
                exportParameter.ModeKbn = MODE_KBN_ZENNOMEX;
            }
                var client = K_ESCOMPASS_CLIENT.Common.Utility.EsHttpClient.Instance;
                HttpResponseMessage httpResponse = await client.SendRequestAsync(null, "C061_ProjectBukenExport.svc/ExportProjectBuken", exportParameter);

                // エラーチェック
                string status = ServiceUtility.GetStatus(httpResponse);
                // Enum.Parse throws on an unknown status name, and the exception reaches
                // exportProjectBukenAsync after the exclusion records were set but before they are
                // released.
                var sts = (ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN)Enum.Parse(typeof(ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN), status);
                // Only ERROR maps to null. Any other status reads the response body as the export
                // file's contents.
                if (sts == ServiceStatusConstant.C061_EXPORT_PROJECT_BUKEN.ERROR)
                {
                    // エラー
                    return null;
                }

            // 応答データストリーム
            MemoryStream exportDataBytes = ServiceUtility.GetResponseStream(httpResponse);
            // The returned stream is written whole through ToArray by the caller.
            return exportDataBytes;
        }

        /// <summary>
        /// 部件一時退避情報削除（ユーザー情報の複数選択用）
        /// </summary>
        /// <param name="oya"></param>
        /// <returns>true:成功、false：失敗</returns>
        private async Task<bool> delBukenCollectionHaitaAsync(IEnumerable<UdtIOProjectBukenInf> oya)
        {
            // ----------------------------------------------
            // DBアクセス
            // ----------------------------------------------
            var client = EsHttpClient.Instance;
            // The release request sends GetCopy results, unlike the set request, which sends
            // GetDownCast results.
            HttpResponseMessage httpResponse =
                await client.SendRequestAsync(null,
                                    "C061_ProjectBukenExport.svc/DelBukenCollectionHaita",
                                    oya.Select(item => item.GetCopy()));
            // 応答データからステータスを抽出
            string status = ServiceUtility.GetStatus(httpResponse);

            switch ((ServiceStatusConstant.C061_DEL_BUKEN_COLLECTION_HAITA)Enum.Parse(typeof(ServiceStatusConstant.C061_DEL_BUKEN_COLLECTION_HAITA), status))
            {
                case ServiceStatusConstant.C061_DEL_BUKEN_COLLECTION_HAITA.SUCSESS:
                    // 成功
                    return true;

                case ServiceStatusConstant.C061_DEL_BUKEN_COLLECTION_HAITA.ERROR:
                // Any status other than SUCSESS, including ERROR, returns false.
                default:
                    // エラー
                    return false;
            }
        }

        /// <summary>
        /// 部件一時退避情報の削除（指定工事のみが対象）
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns>true:成功、false：失敗</returns>
        public async Task<bool> delBukenHaitaAsync(int? bukenNo)
        {
            // ----------------------------------------------
            // クライアントパラメータ作成
            // ----------------------------------------------
            var key = new UdtKeyBukenUchiwakePrm()
            {
                BUKEN_NO = bukenNo,
                UCHIWAKE_NO = null,
            };

            // ----------------------------------------------
            // DBアクセス
            // ただし削除処理のみである為、失敗しても
            // 単なる排他情報が残るだけなので正常とする。
            // ----------------------------------------------
            var client = EsHttpClient.Instance;
            // The key is sent on its own rather than wrapped in the request object used by
            // setHaitaAsync.
            HttpResponseMessage httpResponse = await client.SendRequestAsync(null, "E010_Mitsumori.svc/DelHaitaInfo", key);

            // 応答データからステータスを抽出
            string status = ServiceUtility.GetStatus(httpResponse);
            // Any status other than SUCSESS returns false. exportProjectBukenAsync ignores this
            // result, so a failed release does not change the export outcome.
            if ((ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(ServiceStatusConstant.E010_DEL_HAITA_INFO), status) != ServiceStatusConstant.E010_DEL_HAITA_INFO.SUCSESS)
            {
                // エラー発生
                return false;
            }
            // 成功
            return true;
        }
    }
}
