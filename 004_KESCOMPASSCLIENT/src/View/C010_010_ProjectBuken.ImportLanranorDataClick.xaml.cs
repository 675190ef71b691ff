/*
 * Imports a Lanranor estimate file into the selected project as a new buken. The D110 model is
 * seeded from a fresh kagami/yoko dataset, picks and parses the file, and fills shared parameter
 * objects. The code then creates the buken record, runs a minimized D000_010 import for it,
 * rebinds the parsed rows to the new BUKEN_NO and saves them with SetKagamiYokoshoAsync.
 * bizImpExpFlg stays true from file selection until a cancel, an error exit or the finally block
 * clears it. After saving, the grid is refreshed, the new row is selected, its tax rate is
 * written, and a default uchiwake column pattern is stored in user settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Data;
using System.Data.OleDb;


using IG_CLIENT_CUSTOM;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class  C010_010_ProjectBuken : KXamRibbonWindow
    {
        #region // メソッド


        /// <summary>
        /// ビズハート取込イベント
        /// </summary>
        public async Task ImportLanranorDataClick()
        {
            // Passing null gets a dataset that later becomes MstKagamiYokoData, so the parsed file
            // and the final save share this one object.
            WsKagamiYokosho mstData = await this.GetKagamiYokoshoAsync(null);

            // The model is built with UKEOISHA_4 from the dataset's kagami header.
            D110_LanranorFileImport lanranorFileImportModel = new D110_LanranorFileImport(mstData.mstKagami.UKEOISHA_4);

            // ビズハート取込プロジェクトレコード取得
            var uctBtpInf = new UdtDataTorikomiSeteiPrm();

            #region MITSUM-223
            // This empty settings object goes into the import as BukenSetei, and its SHOHIZEI_RT
            // is read back after saving.
            var uctProjectData = new UdtIOBukenSetei();

            // The check runs before bizImpExpFlg is set, so this early return leaves nothing to
            // reset.
            if (this.SelectedPjList == null)
            {
                //「プロジェクトを選択してください」
                MessageBox.Show(string.Format(Message.WC010_004, CaptionChangeUtility.PJ_BUKEN_txt_Project), Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }
            // The cast throws InvalidCastException if the selection is not a UdtIOProjectBukenInf.
            uctBtpInf.PROJECT_NO = ((UdtIOProjectBukenInf)this.SelectedPjList).PROJECT_NO;

            #endregion

            // ファイル選択ダイアログを開きます。
            int? newBukenNo = null;

            // プロジェクト管理のビズハート連携用の設定フラグをtrue
            this.bizImpExpFlg = true;

            // 取込対象でのダイアログ結果
            Model.D000_FileImportCommon.IMPORT_RESULT? dialogResult = lanranorFileImportModel.SelectImportTarget(uctBtpInf);

            // importParam is assigned only in the default branch, and every other branch returns,
            // so later dereferences always see a built object.
            WsImportData importParam = null;

            // A null result is not matched by either case, so it falls through to default and the
            // import proceeds.
            switch (dialogResult)
            {
                // キャンセル時の処理
                case Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                    this.bizImpExpFlg = false;
                    return;
                // OpenTextFileExcelの処理
                case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN:

                    var noFileMessage = string.Empty;
                    // Any environment value other than "L" gets the M-drive message.
                    if (Model.Z006_LanranorCustomCommon.LANRANOR_DRIVE_ENVIRONMENT == "L")
                    {
                        noFileMessage = Model.Z006_LanranorCustomCommon.DRIVE_L_NOTHING_MSG_OPCD6;
                    }
                    else
                    {
                        noFileMessage = Model.Z006_LanranorCustomCommon.DRIVE_M_NOTHING_MSG_OPCD6;
                    }

                    // 選択したファイルなし
                    MessageBox.Show(noFileMessage, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);

                    this.bizImpExpFlg = false;
                    return;

                default:

                    // The same uctBtpInf, uctProjectData and mstData instances are wrapped, so
                    // whatever ImportFile fills in is visible through importParam and through
                    // those locals.
                    importParam = new WsImportData() 
                    {
                        TorikomiSeteiPrm = uctBtpInf,
                        BukenSetei = uctProjectData,
                        MstKagamiYokoData = mstData,
                    };

                    // 鏡データの取込を行う
                    Model.D000_FileImportCommon.IMPORT_RESULT importResult;
                    importResult = lanranorFileImportModel.ImportFile(importParam);

                    // Only CANCEL and ERR_FILE_FORMAT abort here; any other result goes on to
                    // create the buken.
                    switch (importResult)
                    {
                        case Model.D000_FileImportCommon.IMPORT_RESULT.CANCEL:
                            this.bizImpExpFlg = false;
                            return;

                        case Model.D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT:
                            // 対象じゃないファイルフォーマット
                            this.bizImpExpFlg = false;
                            return;
                    }
                    break;
            }

            // The finally re-enables the window, clears the cursor and resets bizImpExpFlg, even
            // when the null-buken or save-failure return fires or an await throws.
            try
            {
                // カレントカーソルを砂時計にする
                Mouse.OverrideCursor = Cursors.Wait;

                // 画面を入力不可にする。
                this.IsEnabled = false;

                var projectInf = await this.getProjectInfAsync(uctBtpInf.PROJECT_NO);

                string mitsumoriNo;

                // A non-empty result replaces the imported MITSUMORI_NO. Null or empty keeps the
                // original, which then feeds COMMENT_1 and MITSUMORICODE_TXT.
                mitsumoriNo = await this.autoNumberingEdaban(importParam.MstKagamiYokoData.mstKagami.MITSUMORI_NO);

                if (!string.IsNullOrEmpty(mitsumoriNo))
                {
                    importParam.MstKagamiYokoData.mstKagami.MITSUMORI_NO = mitsumoriNo;
                }

                #region // 搬入用の新規追加案件の項目を作る 
                // The label fields are looked up in dictionaries keyed by the C000 status code,
                // KAKUDO_KBN and KOJISHUBETU_1_KBN.
                var addNewBuken = new UdtBukenInf()
                {
                    PROJECT_NO = importParam.TorikomiSeteiPrm.PROJECT_NO,
                    BUKEN_NM_1 = importParam.MstKagamiYokoData.mstKagami.KOJI_2_NM,

                    // 非保存項目の処理。ビズハート起因
                    MITSUMORICODE_TXT = importParam.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_3,
                    COMMENT_1 = importParam.MstKagamiYokoData.mstKagami.MITSUMORI_NO,
                    SOKATSU_SONOTA_YOBI_MIDASHI_1 = Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.FirstOrDefault(x => x.Key == Model.Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C000.ToString()).Value.ToString(),
                    SOKATSU_SONOTA_YOBI_MIDASHI_3 = Model.Z006_LanranorCustomCommon.LANRANOR_KAKUDO_DIC_OPCD_6.FirstOrDefault(x => x.Key == importParam.MstKagamiYokoData.mstKagami.KAKUDO_KBN).Value.ToString(),
                    SOKATSU_SONOTA_YOBI_MIDASHI_4 = Model.Z006_LanranorCustomCommon.LANRANOR_KOJISHUBETSU_DIC_OPCD_6.FirstOrDefault(x => x.Key == importParam.MstKagamiYokoData.mstKagami.KOJISHUBETU_1_KBN).Value.ToString(),
                    SOKATSU_SONOTA_YOBI_MIDASHI_5 = importParam.MstKagamiYokoData.mstKagami.KOJI_GAIYO_1,
                    BUKEN_TANTO_NM = projectInf.BUKEN_TANTO_NM,                                // 担当者NMはプロジェクトのやつを使用する。
                    BUKEN_TANTO_LOGIN_ID = projectInf.BUKEN_TANTO_LOGIN_ID,                    // 担当者IDはプロジェクトのやつを使用する。
                };

                // Only the first returned entry is used, for SEDAI_KANRI_NO below.
                var uctRetSedaiKanri = await this.GetShitenMitsumoriSedaiListAsync(addNewBuken);

                // コンボボックスの内容を詰替える
                var sedaiData = await this.GetSedaiListAsync();

                addNewBuken.FUKUGO_FLG = false;                                                 // 複合フラグ
                // The highest SEDAI_NO is taken: generations 3, 5 and 4 give 5.
                addNewBuken.TEI_KAKERITSU_SEDAI_NO = sedaiData.OrderByDescending(x => x.SEDAI_NO).ToList().FirstOrDefault().SEDAI_NO;
                addNewBuken.HAITA_MODE_KBN = 0;                                                 // 配・拓モード 1:拓 2:配 0:未
                addNewBuken.KANMIN_KBN = 9;                                                     // 完務区分 1:完了 0:未了 9:その他
                addNewBuken.SEDAI_KANRI_NO = uctRetSedaiKanri.FirstOrDefault().SEDAI_KANRI_NO;

                // The returned record carries the BUKEN_NO assigned on save, and everything after
                // this uses that number. A null return means the create failed.
                var newBuken = await this.UpdateBukenno(addNewBuken);

                if (newBuken == null)
                {
                    // 予期せぬエラーです。システム管理者に連絡してください
                    MessageBox.Show(Message.EZ999_006, Display.DLG_SAVE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // Returning here skips the grid refresh and completion message, but the
                    // finally still restores the window.
                    return;
                }

                var uctProjectBukenData = new UdtIOProjectBukenInf_List();
                newBukenNo = newBuken.BUKEN_NO;
                uctProjectBukenData.BUKEN_NO = newBuken.BUKEN_NO;
                new UdtProjectInf(((UdtIOProjectBukenInf)this.SelectedPjList).GetCopy());

                // 取込画面を最小化して実行する
                var dataImport = new D000_010_DataImport(uctProjectBukenData, 4);
                dataImport.WindowState = WindowState.Minimized;
                await dataImport.execImportCompassTxtLanranorNoDisp();

                // This refresh makes the new buken appear in the grid before the estimate data is
                // saved.
                await this.refreshBukenSpread((this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List));

                // The new BUKEN_NO is copied into the header and into every row of mstYoko and
                // mstYokoDetail before SetKagamiYokoshoAsync runs, so the saved estimate rows point at
                // the record just created and not at the number the imported data carried.
                importParam.MstKagamiYokoData.mstKagami.BUKEN_NO = newBuken.BUKEN_NO;

                // 明細で保持している情報も書き換えておく
                // 鏡の現場案件情報詰替え
                foreach (var yoko in importParam.MstKagamiYokoData.mstYoko)
                {
                    yoko.BUKEN_NO = newBuken.BUKEN_NO;
                }

                foreach (var yokoDtl in importParam.MstKagamiYokoData.mstYokoDetail)
                {
                    yokoDtl.BUKEN_NO = newBuken.BUKEN_NO;
                }
                #endregion

                // These fields are copied from the imported header and the created record so the
                // saved ioProjectBukenInf matches the new buken, not the file's values.
                uctProjectBukenData.BUKEN_NM_1 = importParam.MstKagamiYokoData.mstKagami.KOJI_2_NM;
                uctProjectBukenData.BUKEN_NM_2 = importParam.MstKagamiYokoData.mstKagami.KOJI_3_NM;

                uctProjectBukenData.MITSUMORICODE_TXT = importParam.MstKagamiYokoData.mstKagami.MITSUMORI_NO;
                uctProjectBukenData.PROJECT_NO = newBuken.PROJECT_NO;
                uctProjectBukenData.PROJECT_NM = projectInf.PROJECT_NM;
                uctProjectBukenData.SEDAI_KANRI_NO = newBuken.SEDAI_KANRI_NO;
                uctProjectBukenData.TEI_KAKERITSU_SEDAI_NO = newBuken.TEI_KAKERITSU_SEDAI_NO;
                importParam.MstKagamiYokoData.ioProjectBukenInf = uctProjectBukenData;

                var mstKagamiResult2 = await this.SetKagamiYokoshoAsync(importParam.MstKagamiYokoData);

                // On failure the method ends here, skipping the second refresh, the tax update and
                // the completion message.
                if (mstKagamiResult2 == CommonConstant.RESULT.RESULT_FAILURE)
                {
                    return;
                }
            }
            finally
            {
                // 画面入力有効化。
                this.IsEnabled = true;
                // マウスカーソル状態を戻す。
                Mouse.OverrideCursor = null;

                // プロジェクト管理のビズハート連携用の設定フラグをfalse
                this.bizImpExpFlg = false;
            }

            // This second refresh runs only after a successful save, so the grid reflects the
            // stored estimate.
            await this.refreshBukenSpread((this.bukenSpread.SelectedItem as UdtIOProjectBukenInf_List));

            this.bukenSpread.Focus();

            // 見積ベースで処理
            if (newBukenNo != null)
            {
                // The new row is found by the BUKEN_NO kept in newBukenNo. If it is not in the
                // grid, selection and the tax update are skipped.
                var bukenList = this.bukenSpread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>;
                var newBukenList = bukenList.Where(x => x.BUKEN_NO == newBukenNo).ToArray();

                if (newBukenList.Count() > 0)
                {
                    // カレントプロジェクトを初期化し、再取得
                    this.bukenSpread.SelectedItem = newBukenList.FirstOrDefault();

                    #region MITSUM-223
                    // 鏡から取り込んだ消費税率を工事設定テーブルに更新する
                    var bukenSetei = await this.GetBukenSetei();
                    // Settings are fetched only after SelectedItem is set to the new row. Its
                    // SHOHIZEI_RT is overwritten with the rate the import placed in BukenSetei.
                    bukenSetei.SHOHIZEI_RT = importParam.BukenSetei.SHOHIZEI_RT;
                    var flag = await this.WriteBukenSetei(bukenSetei);
                    // A failed write ends the method without a message and without storing the
                    // column pattern.
                    if (flag == false)
                    {
                        return;
                    }
                    #endregion
                }
            }

            // 見積初期化情報取得
            var mitsumoriResult = await Model.E010_MitsumoriCommon.GetMitsumoriInitDataAsync();

            // 情報が正しく取られてるか
            // 見積初期化情報チェック
            bool mitumoriResultCheck = Model.E010_MitsumoriCommon.CheckMitsumoriInitData(mitsumoriResult);
            // If the init data fails the check, no pattern is stored and no completion message
            // appears.
            if (mitumoriResultCheck == false)
            {
                return;
            }

            // 見積初期値
            var getFirstUchi = mitsumoriResult.ColumnPattern.Where(x => x.COLUMN_PATTERN_NO == Model.Z006_LanranorCustomCommon.LANRANOR_UCHIWAKE_COL_PATTERN_NO_OPCD6 || x.COLUMN_PATTERN_NM == Model.Z006_LanranorCustomCommon.LANRANOR_UCHIWAKE_COL_PATTERN_NM_OPCD6).OrderBy(x => x.COLUMN_PATTERN_NO).FirstOrDefault();
            // Patterns match by number or by name. The lowest number wins: matches 12 and 7 give
            // 7, which is stored as a string and saved.
            if (getFirstUchi != null)
            {
                // ビズ取込用の列パターンのうち最低№を初回呼び出しにする
                Properties.Settings.Default.MITSUMORI_LAST_ESCORT_UCHIWAKE_PATTERN_NO = getFirstUchi.COLUMN_PATTERN_NO.ToString();
                Properties.Settings.Default.Save();
            }

            // DIRECTORY_PATH comes from the parameter object that SelectImportTarget received.
            MessageBox.Show(importParam.TorikomiSeteiPrm.DIRECTORY_PATH + System.Environment.NewLine + Message.ID000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        #endregion
    }
}
