/*
 * Reads one estimate header from a Shift_JIS comma-separated file into a WsImportData.
 * SelectImportTarget must run first. It maps the branch name given to the constructor to a branch
 * code, points an open-file dialog at that branch's folder, and writes the chosen file path into
 * the shared UdtDataTorikomiSeteiPrm object. ImportFile then keeps the target data and calls
 * readBizCsvFile. That method skips a header row, checks each field of up to two data rows with
 * bizHissuKomokuChk, bizZeiKbnChk and helpers on Z006_LanranorCustomCommon, and copies the values
 * that pass into importData. Collected errors are shown in a modal error window and returned as
 * ERR_FILE_FORMAT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.IO;
using System.Text;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// D110_ビズハート連携データ
    /// </summary>
    public class D110_LanranorFileImport : ID000_FileImporter
    {
        public HasuKeisan hasuKeisan
        {
            get;
            set;
        }
        /// <summary>
        /// Kept from SelectImportTarget so that readBizCsvFile can read DIRECTORY_PATH. If
        /// ImportFile runs before SelectImportTarget, this is null, the access throws inside the
        /// try, and the result is ERR_FILE_OPEN.
        /// </summary>
        UdtDataTorikomiSeteiPrm torikomiSetei;

        /// <summary>
        /// 見積システム連携ファイル情報
        /// </summary>
        WsImportData importData;
        /// <summary>
        /// エラ―リスト表示用
        /// </summary>
        IEnumerable<VmImportErrorList> vmErrList;

        /// <summary>
        /// エラ―チェック用リスト
        /// </summary>
        List<VmImportErrorList> makeErrList;

        /// <summary>
        /// 支店名
        /// </summary>
        string shitenNm = null;

        /// <summary>
        /// 読み込み支店名設定
        /// </summary>
        public D110_LanranorFileImport(string shitenNm)
        {
            // SelectImportTarget matches this name against the values of the branch dictionary.
            // The not-found message is also formatted with it.
            this.shitenNm = shitenNm;
        }

        /// <summary>
        /// Returns ERR_FILE_OPEN when the branch name is unknown or its folder is missing, CANCEL
        /// when the dialog is dismissed, and SUCCESS once a file is chosen. The parameter object is
        /// kept by reference, so the path written into it is seen by the caller and by
        /// readBizCsvFile alike.
        /// </summary>
        public D000_FileImportCommon.IMPORT_RESULT SelectImportTarget(UdtDataTorikomiSeteiPrm torikomiSetei)
        {
            this.torikomiSetei = torikomiSetei;
            // The filter shows only .csv files. The chosen file is not opened in this method.
            Microsoft.Win32.OpenFileDialog dialog = new Microsoft.Win32.OpenFileDialog();
            dialog.Filter = "CSV files (*.csv)|*.csv";

            #region 初期ディレクトリの作成
            //支店コードの設定
            string shitenCd = null;
            // Holds the name part of the folder. It stays equal to shitenNm unless the branch is
            // redirected below.
            string shitenNmTemp = null;
            // Looks for the key whose value equals shitenNm. The loop does not break, so if
            // several keys share that name, the last one enumerated wins.
            foreach (var import in Z006_LanranorCustomCommon.LANRANOR_HONSHITEN_DIC_OPCD_6)
            {
                if (import.Value == shitenNm)
                {
                    shitenCd = import.Key;
                    shitenNmTemp = shitenNm;
                }
            }

            // No match leaves shitenCd null. The user then sees a message formatted with the
            // branch name, and the method returns before the dialog is shown.
            if (string.IsNullOrEmpty(shitenCd))
            {
                //支店コードが存在しない場合はここへ来る
                MessageBox.Show(
                           string.Format(Z006_LanranorCustomCommon.LANRANOR_SHITEN_NOTHING_MSG_OPCD6,shitenNm),
                           K_ESCOMPASS_CLIENT.Resource.Display.DLG_FILE_OUT_ERROR,
                           MessageBoxButton.OK,
                           MessageBoxImage.Exclamation);

                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            //東北支店の場合、東京支店からの取得とする
            string importPath;
            // On redirect the Tokyo code replaces the branch code, and the folder name is looked
            // up again from the same dictionary by that key. This keeps the code and the name in
            // the folder path consistent.
            if (shitenCd == Z006_LanranorCustomCommon.LANRANOR_TOHOKU_SHITENCD_OPCD_6)
            {
                shitenCd = Z006_LanranorCustomCommon.LANRANOR_TOKYO_SHITENCD_OPCD_6;
                shitenNmTemp = Z006_LanranorCustomCommon.LANRANOR_HONSHITEN_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.LANRANOR_TOKYO_SHITENCD_OPCD_6).FirstOrDefault().Value;
            }

            //初期ディレクトリの作成
            //デバッグ用場合は分岐
            if (Z006_LanranorCustomCommon.LANRANOR_DRIVE_ENVIRONMENT == "L")
            {
                // When the environment flag is "L", the test path format is used. Either way the
                // single format argument is the branch code followed directly by the folder name,
                // so code 12 with name N becomes "12N".
                dialog.InitialDirectory = string.Format(Z006_LanranorCustomCommon.LANRANOR_DRIVE_PATH_FORMAT_TEST, shitenCd + shitenNmTemp);
            }
            else
            {
                //本番用
                importPath = Z006_LanranorCustomCommon.LANRANOR_DRIVE_PATH_FORMAT;
                // A folder that does not exist is reported only through the ERR_FILE_OPEN return
                // below, with no message box, unlike the unknown-branch case.
                dialog.InitialDirectory = string.Format(importPath, shitenCd + shitenNmTemp);
            }
            #endregion
            //フォルダ有無チェック
            if (!Directory.Exists(dialog.InitialDirectory))
            {
                //存在しない場合はここへ来る
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }

            // ShowDialog returns a nullable bool, and only true counts as a selection. False or
            // null are both treated as CANCEL and leave DIRECTORY_PATH unchanged.
            if (dialog.ShowDialog() == true)
            {
                // The full path of the chosen file is stored here, and readBizCsvFile opens
                // exactly this path.
                this.torikomiSetei.DIRECTORY_PATH = dialog.FileName;
            }
            else
            {
                return D000_FileImportCommon.IMPORT_RESULT.CANCEL;
            }
            dialog.RestoreDirectory = false;
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }

        /// <summary>
        /// ファイルインポート
        /// </summary>
        /// <param name="importData">ビズハートCSVファイル情報</param>
        /// <returns>取込結果</returns>
        public D000_FileImportCommon.IMPORT_RESULT ImportFile(
            WsImportData importData)
        {
            // Stored in the field because readBizCsvFile takes no parameters and writes every
            // accepted value into this object.
            this.importData = importData;

            // Both branches return the same value, so the result of readBizCsvFile passes through
            // unchanged.
            D000_FileImportCommon.IMPORT_RESULT ret = readBizCsvFile();
            if (ret != D000_FileImportCommon.IMPORT_RESULT.SUCCESS)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// CSVファイル読込処理
        /// </summary>
        /// <returns>取込結果</returns>
        private D000_FileImportCommon.IMPORT_RESULT readBizCsvFile()
        {
            // Any exception in this block goes to the catch below and becomes ERR_FILE_OPEN. This
            // includes a missing or unreadable file, a null torikomiSetei, and int.Parse failing
            // on the tax value.
            try
            {
                // Counts the header plus each data row that reaches the end of the loop body; rows
                // skipped as empty are not counted. It drives the header skip, the extra-row check
                // and the final lack-of-rows check.
                int linecnt = 0;
                using (
                    Microsoft.VisualBasic.FileIO.TextFieldParser parser =
                        new Microsoft.VisualBasic.FileIO.TextFieldParser(
                            torikomiSetei.DIRECTORY_PATH, Encoding.GetEncoding("Shift_JIS")))
                {
                    // Fields are split on commas only. TextFieldParser honours quoted fields by
                    // default, so a quoted value can still contain a comma.
                    parser.SetDelimiters(new string[] { "," });

                    // One helper instance serves every byte-length, comma and classification check
                    // of this read.
                    Z006_LanranorCustomCommon commonFuc = new Z006_LanranorCustomCommon();
                    // A fresh list is made for each read, so errors from an earlier call are not
                    // carried over. Field errors from one row do stay in it into the next
                    // iteration.
                    makeErrList = new List<VmImportErrorList>();

                    while (!parser.EndOfData)
                    {
                        string[] row = parser.ReadFields();

                        //見出し行は読み飛ばす
                        if (linecnt == 0)
                        {
                            // The first physical row is the heading. It is skipped without any
                            // check, and linecnt becomes 1.
                            linecnt++;
                            continue;
                        }
                        else if (linecnt > 2)
                        {
                            // From the fourth physical row on (linecnt is 3 after two data rows),
                            // a row with no fields is skipped without counting. Any other row adds
                            // an over-rows error, which the check below then reports at once.
                            if (row.Count() == 0)
                            {
                                continue;
                            }

                            VmImportErrorList ret = new VmImportErrorList();
                            ret.ItemName = Resource.Display.TXT_KAGAMI;
                            ret.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_OVER_ROWS_MSG_OPCD6;
                            this.makeErrList.Add(ret);
                        }
                        //空白と列数チェック
                        if (row.Count() != Z006_LanranorCustomCommon.LANRANOR_TORIKOMI_RECORD_DATA_CNT)
                        {
                            // Every row must have exactly LANRANOR_TORIKOMI_RECORD_DATA_CNT
                            // fields. This runs before any row[i] access, so a row with too few
                            // fields cannot be indexed past its end.
                            VmImportErrorList ret = new VmImportErrorList();
                            ret.ItemName = Resource.Display.TXT_KAGAMI;
                            ret.ErrorMessage = 
                                   string.Format(Z006_LanranorCustomCommon.LANRANOR_OVER_COLS_MSG_OPCD6,
                                                     Z006_LanranorCustomCommon.LANRANOR_TORIKOMI_RECORD_DATA_CNT.ToString());
                            this.makeErrList.Add(ret);
                        }

                        // Checked before this row's fields are read. It therefore stops on this
                        // row's format errors and also on field errors left by the previous data
                        // row. Example: if the first data row lacks a required value, its error is
                        // added and linecnt becomes 2. On the second data row this check then
                        // shows the window and returns before that row is read. With only one data
                        // row, the same errors are reported after the loop instead.
                        if (makeErrList.Count() > 0)
                        {
                            this.vmErrList = makeErrList;
                            K_ESCOMPASS_CLIENT.View.H000_030_ErrorCheckWindow errWin =
                                new K_ESCOMPASS_CLIENT.View.H000_030_ErrorCheckWindow(this.vmErrList);
                            // ShowDialog is modal, so the return happens only after the user
                            // closes the error list.
                            errWin.ShowDialog();

                            return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                        }

                        //項目名チェック数量以外
                        //見積番号（9）＋EDA番
                        VmImportErrorList errorMessage = new VmImportErrorList();                        
                        // Column 0 starts the estimate number. bizHissuKomokuChk returns null when
                        // the value is present, and only then is it copied. The same
                        // null-means-pass rule holds for every check in this loop.
                        errorMessage = bizHissuKomokuChk(row[0], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積No);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            //桁チェック
                            //本来はここでチェックだが、コード値に抜け番がある為フロントではなくストアドでバリチェックその他は不要
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_NO = row[0];
                        }

                        //物件コード
                        errorMessage = bizHissuKomokuChk(row[1], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件ｺｰﾄﾞ);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            //桁チェック
                            //本来はここでチェックだが、コード値に抜け番がある為フロントではなくストアドでバリチェックその他は不要
                            importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_3 = row[1];
                        }

                        //物件名称
                        errorMessage = bizHissuKomokuChk(row[2], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件名称);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            errorMessage = new VmImportErrorList();
                            // Reached only when the property name is present. The helper returns
                            // null when the value fits within LANRANOR_MAX_BYTE_BUKENMEI bytes.
                            errorMessage = commonFuc.BizStrMaxByteChk(row[2], Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_BUKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件名称);
                            if (errorMessage != null)
                            {
                                makeErrList.Add(errorMessage);
                            }
                            else
                            {
                                importData.MstKagamiYokoData.mstKagami.KOJI_GAIYO_1 = row[2];
                            }
                        }

                        // Column 3 is held here and, if column 4 is present, the estimate number
                        // becomes column 0 + column 4 + EDABAN_SPLIT_OPCD6 + column 3. For
                        // example, "123456789", "A" and "01" give "123456789A", then the
                        // separator, then "01". If column 0 was empty, the append still runs on
                        // whatever MITSUMORI_NO already held.
                        string esda = row[3];

                        //PF区分
                        errorMessage = bizHissuKomokuChk(row[4], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.PF区分);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            //本来はここでチェックだが、コード値に抜け番がある為フロントではなくストアドでバリチェックその他は不要
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_NO 
                                = importData.MstKagamiYokoData.mstKagami.MITSUMORI_NO 
                                + row[4] + Z006_LanranorCustomCommon.EDABAN_SPLIT_OPCD6 + esda;
                        }

                        //件名
                        errorMessage = new VmImportErrorList();
                        // The comma check on the subject runs whether or not the byte check fails,
                        // so both errors can be listed together. The value is copied only when
                        // both checks pass.
                        errorMessage = commonFuc.BizStrMaxByteChk(row[5], Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.件名);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                            //カンマもチェック
                            errorMessage = new VmImportErrorList();
                            errorMessage = commonFuc.KojiNm_CommaChk(row[5]);
                            if (errorMessage != null)
                            {
                                makeErrList.Add(errorMessage);
                            }
                        }
                        else
                        {
                            //カンマもチェック
                            errorMessage = new VmImportErrorList();
                            errorMessage = commonFuc.KojiNm_CommaChk(row[5]);
                            if (errorMessage != null)
                            {
                                makeErrList.Add(errorMessage);
                            }
                            else
                            {
                                importData.MstKagamiYokoData.mstKagami.KOJI_2_NM = row[5];
                            }
                        }

                        //工事区分（振替工事）
                        importData.MstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_9 = Z006_LanranorCustomCommon.LANRANOR_FUTAIKOJI_KBN_CD_OPCD6;

                        errorMessage = new VmImportErrorList();
                        // Columns 7, 8 and 9 are each checked by BizKagamiKbnChk against their own
                        // dictionary and stored in MITSUMORI_JOKEN_5, 7 and 11. MITSUMORI_JOKEN_9
                        // is set to a fixed code just above, whatever the file holds.
                        errorMessage = commonFuc.BizKagamiKbnChk(row[7], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積用途区分_工事,
                                                                         Z006_LanranorCustomCommon.LANRANOR_KEIKAKUKBN_DIC_OPCD_6);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_5 = row[7];
                        }

                        errorMessage = new VmImportErrorList();
                        errorMessage = commonFuc.BizKagamiKbnChk(row[8], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.工事種別,
                                                                         Z006_LanranorCustomCommon.LANRANOR_KOJISHUBETSU_DIC_OPCD_6);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_7 = row[8];
                        }

                        errorMessage = new VmImportErrorList();
                        errorMessage = commonFuc.BizKagamiKbnChk(row[9], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.受注区分,
                                                                         Z006_LanranorCustomCommon.LANRANOR_JUCHUKBN_DIC_OPCD_6);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_11 = row[9];
                        }

                        // Columns 10, 11 and 12 are copied without any check, as are columns 16
                        // and 18 further down.
                        importData.MstKagamiYokoData.mstKagami.KEIYAKU_5 = row[10];

                        importData.MstKagamiYokoData.mstKagami.KEIYAKU_2 = row[11];

                        importData.MstKagamiYokoData.mstKagami.KEIYAKU_3 = row[12];

                        //発注者名、発注者ID
                        errorMessage = bizHissuKomokuChk(row[13], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.発注者ｺｰﾄﾞ);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            //本来はここでチェックだが、コード値に抜け番がある為フロントではなくストアドでバリチェックその他は不要
                            importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_3 = row[13];
                        }

                        //消費税
                        errorMessage = bizZeiKbnChk(row[14], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.税区分);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            // bizZeiKbnChk accepts any value double.TryParse can read, but
                            // int.Parse is used here, so only whole numbers convert: "10" gives 10
                            // × 0.01 = 0.1 as the rate. A value such as "8.5" passes the check,
                            // then int.Parse throws and the catch returns ERR_FILE_OPEN.
                            importData.BukenSetei.SHOHIZEI_RT = (decimal)(int.Parse(row[14]) * 0.01);
                        }

                        //見積書宛名
                        errorMessage = bizHissuKomokuChk(row[15], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積書宛名);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            errorMessage = new VmImportErrorList();
                            errorMessage = commonFuc.BizStrMaxByteChk(row[15], Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_ATENA, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積書宛名);
                            if (errorMessage != null)
                            {
                                makeErrList.Add(errorMessage);
                            }
                            else
                            {
                                // The addressee is column 15 joined by a full-width space to the
                                // TEISHUTSUSAKI_DONO value already on importData. This method
                                // never sets that field.
                                importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2
                                    = row[15] + "　" + importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO;
                            }
                        }

                        //見積日
                        importData.MstKagamiYokoData.mstKagami.TEISHUTSU_HIZUKE = row[16];

                        //見積有効期間
                        errorMessage = new VmImportErrorList();
                        errorMessage = commonFuc.BizKagamiKbnChk(row[17], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積有効期間,
                                                                         Z006_LanranorCustomCommon.LANRANOR_MITSUMORIYUKO_DIC_OPCD_6);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.YUKO_KIKAN = row[17];
                        }

                        //支払条件
                        importData.MstKagamiYokoData.mstKagami.SHIHARAI_JOKEN_2 = row[18];

                        //ユーザーID
                        errorMessage = bizHissuKomokuChk(row[19], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.ユーザーID);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            // The user ID column fills two fields, TEISHUTSUSAKI_1 and
                            // MITSUMORI_COMMENT, with the same value.
                            importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_1 = row[19];
                            importData.MstKagamiYokoData.mstKagami.MITSUMORI_COMMENT = row[19];
                        }

                        //作成者氏名
                        errorMessage = bizHissuKomokuChk(row[20], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.作成者氏名);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.KOJI_GAIYO_3 = row[20];
                        }

                        //部門1コード
                        errorMessage = bizHissuKomokuChk(row[21], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.部門1コード);
                        // Columns 21 to 26 follow the required-only pattern. A present value is
                        // copied as is, with no length or format check.
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.TADASHI_NM = row[21];
                        }

                        //部門1名称
                        errorMessage = bizHissuKomokuChk(row[22], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.部門1名称);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.KISHA_NM = row[22];
                        }

                        //部門2コード
                        errorMessage = bizHissuKomokuChk(row[23], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.部門2コード);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.HI_1_NM = row[23];
                        }

                        //部門2名称
                        errorMessage = bizHissuKomokuChk(row[24], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.部門2名称);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.HI_2_NM = row[24];
                        }

                        //確度
                        errorMessage = bizHissuKomokuChk(row[25], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.確度);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.KOKI_5 = row[25];
                        }

                        //社員番号
                        errorMessage = bizHissuKomokuChk(row[26], Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.社員番号);
                        if (errorMessage != null)
                        {
                            makeErrList.Add(errorMessage);
                        }
                        else
                        {
                            importData.MstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_2 = row[26];
                        }
                        // Incremented for every row that reaches this point, even when field
                        // errors were added. A row with errors therefore still counts toward the
                        // two-row limit.
                        linecnt++;
                    }
                }
                // A linecnt below 2 means no data row was processed: 0 for an empty file, 1 for a
                // header only.
                if (linecnt < 2)
                {
                    VmImportErrorList ret = new VmImportErrorList();
                    ret.ItemName = Resource.Display.TXT_KAGAMI;
                    ret.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_LACK_ROWS_MSG_OPCD6;
                    this.makeErrList.Add(ret);
                }

                // Reports errors from the last data row, or the lack-of-rows error. The check
                // inside the loop never sees these, because it runs before each row's fields are
                // read.
                if (makeErrList.Count() > 0)
                {
                    this.vmErrList = makeErrList;
                    K_ESCOMPASS_CLIENT.View.H000_030_ErrorCheckWindow errWin =
                        new K_ESCOMPASS_CLIENT.View.H000_030_ErrorCheckWindow(this.vmErrList);
                    errWin.ShowDialog();

                    return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_FORMAT;
                }
            }
            //取込が失敗した場合はここに来る
            catch (Exception)
            {
                // Any exception ends here, including one thrown after importData was partly
                // filled. Values already written are left as they are.
                return D000_FileImportCommon.IMPORT_RESULT.ERR_FILE_OPEN;
            }
            // SUCCESS means every data row passed. With two rows, the second row's values
            // overwrite the first field by field, including the rebuilt estimate number.
            return D000_FileImportCommon.IMPORT_RESULT.SUCCESS;
        }


        /// <summary>
        /// ビジネスルールチェック必須項目-ビジネスルールチェック
        /// </summary>
        /// <param name="target"></param>
        /// <param name="targetKomoku"></param>
        /// <returns></returns>
        private VmImportErrorList bizHissuKomokuChk(
                        string target,
                        Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6 targetKomoku
                        )
        {
            // Null and empty values fail, while a value of only spaces passes. The enum member
            // name is used both as UchiwakeNm and as the start of the message, which reads "<name>
            // is not set".
            if (string.IsNullOrEmpty(target))
            {
                VmImportErrorList ret = new VmImportErrorList();
                ret.ItemName = Resource.Display.TXT_KAGAMI;
                ret.UchiwakeNm = targetKomoku.ToString();
                ret.ErrorMessage = ret.UchiwakeNm + "が設定されていません。";
                return ret;
            }
            // null means the value passed. Every caller tests for null before copying.
            return null;
        }

        /// <summary>
        /// 税区分
        /// </summary>
        /// <param name="target"></param>
        /// <param name="targetKbn"></param>
        /// <returns></returns>
        private VmImportErrorList bizZeiKbnChk(
                        string target,
                        Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6 targetKbn)
        {
            VmImportErrorList ret = new VmImportErrorList();
            // The required check runs first, so an empty tax value gets the not-set message rather
            // than the invalid-value one.
            ret = bizHissuKomokuChk(target, targetKbn);
            if (ret != null)
            {
                return ret;
            }

            double zeiRt;
            // TryParse uses the current culture and accepts decimals, signs and exponents, so
            // "10", "8.5" and "-1" all pass here.
            if (double.TryParse(target, out zeiRt))
            {
                return null;
            }

            VmImportErrorList retErrorMessage = new VmImportErrorList();
            retErrorMessage.ItemName = Resource.Display.TXT_KAGAMI;
            retErrorMessage.UchiwakeNm = targetKbn.ToString();
            // MeisaiNm carries the rejected raw text so that the error list can show it next to
            // the item name.
            retErrorMessage.MeisaiNm = target;
            retErrorMessage.ErrorMessage = targetKbn.ToString() + "に正しい値が設定されていません。";
            return retErrorMessage;
        }
    }
}
