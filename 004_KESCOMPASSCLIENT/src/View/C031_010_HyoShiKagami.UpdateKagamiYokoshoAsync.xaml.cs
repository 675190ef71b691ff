/*
 * Saves the cover-sheet dialog. Under option F6 with project data loaded, it first checks byte
 * lengths and commas. It then fills the cover and project records from the on-screen controls, the
 * creator and a matching entry of Z006_LanranorCustomCommon.BukenList, and writes the project
 * record. After that it sends cover, side-sheet and detail data in one call, writes print settings
 * and finally project settings. Each step returns RESULT.NG as soon as it reports failure, so
 * later writes are skipped while earlier ones have already been sent.
 */
#region ================< using定義 >================
using System;
using System.Linq;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;

using Newtonsoft.Json;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 鏡用紙(表紙) 鏡ボタン押下時処理
    /// </summary>
    public partial class C031_010_HyoShiKagami
    {
        #region ================< イベント処理 >================

        #region ----------<updateKagamiYokoshoAsyncメソッド>----------
        /// <summary>
        /// updateKagamiYokoshoAsyncメソッド
        /// </summary>
        /// <returns>処理結果</returns>
        private async System.Threading.Tasks.Task<CommonConstant.RESULT> updateKagamiYokoshoAsync()
        {
            // OP6有効時 入力チェック後、物件情報を書き込むWebserviceを呼び出し
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.F6)
            {
                // Without project data the whole F6 block, input checks included, is skipped and
                // the method goes straight to the combined write.
                if (this.bukenInf != null)
                {
                    // Messages from all four checks are joined into one string so a single warning
                    // shows every problem; a null result from a check means that field passed.
                    var errorMessage = string.Empty;
                    var errorList = new VmImportErrorList();
                    new Z006_LanranorCustomCommon();

                    // 物件名称のバイト数チェック
                    errorList = this.bizCommom.BizStrMaxByteChk(this.mstKagami.KOJI_GAIYO_1, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_BUKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件名称);
                    if (errorList != null)
                    {
                        errorMessage = errorList.ErrorMessage;
                    }

                    // 工事件名のバイト数チェック
                    errorList = new VmImportErrorList();
                    errorList = this.bizCommom.BizStrMaxByteChk(this.mstKagami.KOJI_2_NM, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.件名);
                    if (errorList != null)
                    {
                        // This check shows its own text instead of errorList.ErrorMessage, giving
                        // the limit as full-width characters at two bytes each: a limit of 100
                        // bytes, say, would read 50 characters (100byte).
                        errorMessage = errorMessage + Environment.NewLine + "工事件名が全角" + (Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI / 2) + "文字(" + Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI + "byte)を超過しているため保存できません。";
                    }

                    // 工事件名のカンマチェック
                    errorList = new VmImportErrorList();
                    errorList = this.bizCommom.KojiNm_CommaChk(this.mstKagami.KOJI_2_NM);
                    if (errorList != null)
                    {
                        errorMessage = errorMessage + Environment.NewLine + errorList.ErrorMessage;
                    }

                    // 見積書宛名のバイト数チェック
                    errorList = new VmImportErrorList();
                    errorList = this.bizCommom.BizStrMaxByteChk(this.mstKagami.TEISHUTSUSAKI_2, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_ATENA, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積書宛名);
                    if (errorList != null)
                    {
                        errorMessage = errorMessage + Environment.NewLine + errorList.ErrorMessage;
                    }

                    // Any collected message stops the save before mstKagami or bukenInf is
                    // changed, and returns CANCEL rather than NG.
                    if (!string.IsNullOrEmpty(errorMessage))
                    {
                        // Message表示(警告)
                        MessageBox.Show(errorMessage, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                        return CommonConstant.RESULT.CANCEL;
                    }

                    // This runs after the checks, so the byte limit on TEISHUTSUSAKI_2 applied to
                    // the addressee alone. The stored value becomes the addressee, an ideographic
                    // space (U+3000) and TEISHUTSUSAKI_DONO.
                    this.mstKagami.TEISHUTSUSAKI_2 = this.mstKagami.TEISHUTSUSAKI_2 + "\u3000" + this.mstKagami.TEISHUTSUSAKI_DONO;
                    this.mstKagami.TEISHUTSU_HIZUKE = this.writeTeishutsuHizuke_OPCD6.Text;
                    this.mstKagami.KEIYAKU_2 = this.keiyaku2_OPCD6.Text;
                    this.mstKagami.KEIYAKU_3 = this.keiyaku3_OPCD6.Text;
                    // Keeps the first 13 characters of the estimate number and appends
                    // EDABAN_SPLIT_OPCD6 and the branch number typed on screen. MITSUMORI_NO must
                    // hold at least 13 characters, or Substring throws
                    // ArgumentOutOfRangeException.
                    this.mstKagami.MITSUMORI_NO = this.mstKagami.MITSUMORI_NO.Substring(0, 13) + Z006_LanranorCustomCommon.EDABAN_SPLIT_OPCD6 + this.writeEdaban_OPCD6.Text;

                    // 作成者情報
                    if (this.sakuseishaDObj != null)
                    {
                        // The creator's employee number, workflow ID and name are carried in these
                        // existing cover fields.
                        this.mstKagami.TEISHUTSUSAKI_DONO_2 = this.sakuseishaDObj.J_SHAIN_NO;
                        this.mstKagami.TEISHUTSUSAKI_1 = this.sakuseishaDObj.J_WF_ID;
                        this.mstKagami.KOJI_GAIYO_3 = this.sakuseishaDObj.J_SHIMEI;
                    }

                    // 物件一覧から該当物件を取得
                    DObjBizBukenData bizBuken = null;
                    // The project-name heading in bukenInf falls back to KOJI_GAIYO_1 both when
                    // the list is null or empty and when no entry matches.
                    if (Z006_LanranorCustomCommon.BukenList == null || Z006_LanranorCustomCommon.BukenList.Count < 1)
                    {
                        this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_5 = this.mstKagami.KOJI_GAIYO_1;
                    }
                    else
                    {
                        // Only the first entry accepted by isTargetBizBuken is used.
                        bizBuken = Z006_LanranorCustomCommon.BukenList.Where(this.isTargetBizBuken).FirstOrDefault();
                        if (bizBuken != null)
                        {
                            this.mstKagami.TADASHI_NM = bizBuken.B_BUMON1_CD;
                            this.mstKagami.KISHA_NM = bizBuken.B_BUMON1_NM;
                            this.mstKagami.HI_1_NM = bizBuken.B_BUMON2_CD;
                            this.mstKagami.HI_2_NM = bizBuken.B_BUMON2_NM;
                            // A match overwrites KOJI_GAIYO_1 with the listed name after that
                            // field was length-checked above, and copies the two department
                            // code/name pairs.
                            this.mstKagami.KOJI_GAIYO_1 = bizBuken.B_BUKEN_NM;
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_5 = bizBuken.B_BUKEN_NM;
                        }
                        else
                        {
                            this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_5 = this.mstKagami.KOJI_GAIYO_1;
                        }
                    }

                    // COMMENT_1 receives the estimate number already rebuilt with the branch
                    // number above.
                    this.bukenInf.COMMENT_1 = this.mstKagami.MITSUMORI_NO;
                    this.bukenInf.BUKEN_NM_1 = this.mstKagami.KOJI_2_NM;
                    this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_3 = this.kakudoCombo.Text;
                    this.bukenInf.SOKATSU_SONOTA_YOBI_MIDASHI_4 = this.kojiShubetsuCombo.Text;

                    // The project record is written before the combined write, so a failure here
                    // leaves nothing else sent by this method.
                    var resultUpdateProjectBukenInfo = await this.updateProjectBukenAsync(this.bukenInf);

                    if (resultUpdateProjectBukenInfo == false)
                    {
                        // Message表示(エラー)
                        MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        // The project record update reports failure here, so the cover/header
                        // write below is not performed.
                        this.DialogResult = false;
                        // Setting DialogResult closes the dialog when it was opened with
                        // ShowDialog, and NG is still returned to the caller.
                        return CommonConstant.RESULT.NG;
                    }
                }
            }

            // 01-0006 DB処理
            var param = new WsKagamiYokosho();
            // The combined request carries ioProjectBukenInf, a separate field from the bukenInf
            // written under F6.
            param.mstKagami = this.mstKagami;
            param.mstYoko = this.mstYoko;
            param.mstYokoDetail = this.mstYokoDetail;
            param.ioProjectBukenInf = this.ioProjectBukenInf;

            var executeResult = await this.updateAllTogetherKagamiYokoshoAsync(param);
            if (executeResult == false)
            {
                return CommonConstant.RESULT.NG;
            }

            // 見積データ印刷設定マスタのデータ作成
            if (await this.updateMitsumoriPrintSeteiDataAsync() == false)
            {
                // From this point an NG leaves the cover, side-sheet and detail data already sent
                // by the combined call.
                return CommonConstant.RESULT.NG;
            }

            //見積番号が物件設定になかった場合、更新する
            //呼出し元が物件設定で物件設定から見積番号を持ってきていた場合はすでにあるので更新しない
            if (await this.updateBukenSeteiListAsync() == false)
            {
                // Project settings are written last, only after print settings succeeded.
                return CommonConstant.RESULT.NG;
            }

            return CommonConstant.RESULT.OK;
        }

        #region ********************<updateAllTogetherKagamiYokoshoAsync>********************
        #endregion

        #region ********************<updateBukenSeteiAsyncメソッド>********************
        /// <summary>
        /// updateBukenSeteiAsync
        /// </summary>
        /// <returns>処理結果</returns>
        private async System.Threading.Tasks.Task<bool> updateBukenSeteiAsync()
        {
            var client = EsHttpClient.Instance;
            // Posts ioBukenSetei and reads the status string as a C031_WRITE_BUKEN_SETEI value.
            var responseResult = await client.SendRequestAsync(this, "C031_KagamiYokosho.svc/WriteBukenSetei", this.ioBukenSetei);

            var status = ServiceUtility.GetStatus(responseResult);
            // Only _1 counts as failure. A status that Enum.Parse cannot read throws instead of
            // returning false.
            if ((ServiceStatusConstant.C031_WRITE_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.C031_WRITE_BUKEN_SETEI), status) == ServiceStatusConstant.C031_WRITE_BUKEN_SETEI._1)
            {
                return false;
            }

            return true;
        }
        #endregion

        #region ********************<updateMitsumoriPrintSeteiDataAsyncメソッド>********************
        /// <summary>
        /// updateMitsumoriPrintSeteiDataAsync
        /// </summary>
        /// <returns>処理結果</returns>
        private async System.Threading.Tasks.Task<bool> updateMitsumoriPrintSeteiDataAsync()
        {
            // Only the first entry with SENTAKU_FLG set is updated, because the loop breaks after
            // it. If none is selected, nothing is marked but the write below still runs.
            foreach (var printsetei in this.misumoriPrintSeteiData.printsetei)
            {
                if (printsetei.SENTAKU_FLG == true)
                {
                    // The two branches differ only in which combo supplies MOTO_TEI_KBN: the
                    // _priroza one under option F25.
                    if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.F25)
                    {
                        if (this.ioProjectBukenInf != null)
                        {
                            if (this.ioProjectBukenInf.BUKEN_NO != null)
                            {
                                // SelectedIndex is -1 when nothing is selected, and that value is
                                // stored as is.
                                printsetei.MOTO_TEI_KBN = this.selectMotoTeiKbn_priroza.SelectedIndex;
                            }
                        }

                        if (printsetei.KAGAMI_FONT_KBN == null)
                        {
                            // An unset font kind is filled from fontTypeMoto, or 0 when that is
                            // null; an existing value is kept.
                            printsetei.KAGAMI_FONT_KBN = this.fontTypeMoto == null ? 0 : (int)this.fontTypeMoto;
                        }

                        // DATA_INS marks this entry for the write below.
                        printsetei.UPDATE_CD = DATA_INS;
                    }
                    else
                    {
                        //物件設定し忘れ防止
                        if (this.ioProjectBukenInf != null)
                        {
                            if (this.ioProjectBukenInf.BUKEN_NO != null)
                            {
                                printsetei.MOTO_TEI_KBN = this.selectMotoTeiKbn.SelectedIndex;
                            }
                        }

                        if (printsetei.KAGAMI_FONT_KBN == null)
                        {
                            printsetei.KAGAMI_FONT_KBN = this.fontTypeMoto == null ? 0 : (int)this.fontTypeMoto;
                        }

                        printsetei.UPDATE_CD = DATA_INS;
                    }
                    break;
                }
            }

            // 物件番号がない場合は印刷設定マスタ、ある場合は物件の印刷設定へ書き込み
            if (this.ioProjectBukenInf == null || this.ioProjectBukenInf.BUKEN_NO == null)
            {
                // With no project number the settings go to the print-setting master; otherwise,
                // in the else branch, they go to the project's own print settings.
                var client = EsHttpClient.Instance;
                var responseResult = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WritePrintSeteiMstData", this.misumoriPrintSeteiData);
                var status = ServiceUtility.GetStatus(responseResult);
                if ((ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA), status) == ServiceStatusConstant.G010_WRITE_PRINT_SETEI_MST_DATA._1)
                {
                    // A failed write shows EZ999_006 with an empty caption and returns before the
                    // reset loop, so the marked entry keeps DATA_INS.
                    MessageBox.Show(Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }
            }
            else
            {
                if (this.ioProjectBukenInf != null)
                {
                    if (this.ioProjectBukenInf.BUKEN_NO != null)
                    {
                        var client = EsHttpClient.Instance;
                        // The same payload is sent here as to the master write; only the endpoint
                        // and the status enum differ.
                        var responseResult = await client.SendRequestAsync(this, "G010_MitsumoriShoshiki.svc/WritePrintSeteiData", this.misumoriPrintSeteiData);
                        var status = ServiceUtility.GetStatus(responseResult);
                        if ((ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA)Enum.Parse(typeof(ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA), status) == ServiceStatusConstant.G010_WRITE_PRINT_SETTEI_DATA._1)
                        {
                            MessageBox.Show(Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                }
            }

            // After a successful write every entry's UPDATE_CD is cleared, so the DATA_INS mark
            // does not carry over to the next call on the shared misumoriPrintSeteiData.
            foreach (var printsetei in this.misumoriPrintSeteiData.printsetei)
            {
                printsetei.UPDATE_CD = null;
            }
            return true;
        }
        #endregion
        #endregion
        #endregion

    }
}
