/*
 * Writes one estimate as a Shift_JIS CSV file for a fixed import layout, and checks each value on
 * the way, gathering every problem into one error list. The constructor splits MITSUMORI_NO into
 * number, P/F class and branch number. ShowConfirmMsg asks the user to confirm and resolves kakudo
 * from KOKI_5. ShowSaveFile then builds the file name from both and finds or creates the output
 * folder. CreateOutPutFile writes a header block and one detail row per kept line item, plus a
 * separate discount row when the discount sub-total is absent. If any error was gathered or an
 * exception occurred, it deletes the file (and any folder ShowSaveFile created), shows the errors
 * and returns false, so the three calls must run in that order on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Input;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;


namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// Overrides three steps of H000_FileExportBase: confirmation, choosing the save path, and
    /// writing the file. The fields below carry values from one step to the next, so each step
    /// depends on the ones before it having run on the same instance.
    /// </summary>
    public class H110_LanranorFileExport : H000_FileExportBase
    {
        private const String fileCSVExt = ".csv";
        /// <summary>
        /// A single double quote, used by getCsvString to wrap every text field.
        /// </summary>
        private const String DQ = "\"";
        /// <summary>
        /// The escaped form of a quote inside a quoted CSV field, per the usual rule of doubling
        /// it.
        /// </summary>
        private const String DQDQ = "\"\"";

        /// <summary>
        /// The estimate cover data. Every header field and the file name are read from its
        /// mstKagami; CreateOutPutFile also rewrites TEISHUTSUSAKI_2 in place.
        /// </summary>
        private WsKagamiYokosho mstKagamiYokoData { get; set; }
        /// <summary>
        /// Project settings, read for the tax rate column and for the detail record passed with the
        /// discount amount check.
        /// </summary>
        private VmBukenSetei vmBukenSetei { get; set; }
        /// <summary>
        /// Set at the start of CreateOutPutFile so that formatKeta, taniCdChk and shumokuCdChk can
        /// reach the master and detail lists.
        /// </summary>
        private WsDatateikyoRet datateikyoRet { get; set; }
        /// <summary>
        /// Also set in CreateOutPutFile; the helpers read UchiwakeNoList from it to turn a
        /// sub-total number into its display path and parent.
        /// </summary>
        private VmExportInfo exportInfo { get; set; }
        /// <summary>
        /// The estimate number without its P/F character and branch number. It is written as the
        /// first field of the header data row and of every detail row.
        /// </summary>
        private String mitsumoriNo { get; set; }
        /// <summary>
        /// One-character P/F class. It stays null when MITSUMORI_NO is null, and both string
        /// concatenation and getCsvString treat null as empty.
        /// </summary>
        private String pfKbn { get; set; }
        /// <summary>
        /// Branch number taken from the last space-separated token of MITSUMORI_NO. It is
        /// zero-padded only when written, in formatEdaban.
        /// </summary>
        private String edaban { get; set; }
        /// <summary>
        /// Code/label pair from the kakudo dictionary. ShowConfirmMsg sets it and ShowSaveFile
        /// appends its Value to the file name.
        /// </summary>
        private KeyValuePair<String, String> kakudo { get; set; }
        /// <summary>
        /// Handed to the error window; it is only assigned when the export fails.
        /// </summary>
        private IEnumerable<VmImportErrorList> vmErrList { get; set; }
        /// <summary>
        /// Errors gathered while writing. A single entry is enough to make CreateOutPutFile delete
        /// the output and return false.
        /// </summary>
        private List<VmImportErrorList> makeErrList { get; set; }
        /// <summary>
        /// True only when ShowSaveFile created the output folder itself. Rollback deletes that
        /// folder only in this case, so folders that already existed are left alone.
        /// </summary>
        private bool createFolderFlg { get; set; }

        /// <summary>
        /// Kinds of digit-limit check for formatKeta. The value picks the message and the side of
        /// the detail data: MOTO_TEI_KBN 0 for the 作業原価 kinds and 1 for the 売価 kinds. The member
        /// name is put into the message text through ToString.
        /// </summary>
        private enum LANRANOR_ERROR_CHK_OPCD_6
        {
            /// <summary>
            /// The numbering starts at 0 and the values are passed around as int, so reordering the
            /// members changes which branch in formatKeta each caller reaches.
            /// </summary>
            売価数量=0,
            作業原価単価,
            作業原価金額,
            売価単価,
            売価金額,
            作業原価金額_値引,
            売価金額_値引,
        }

        /// <summary>
        /// P/F class used when MITSUMORI_NO has no space and so no branch part.
        /// </summary>
        private string SHORYAKUCHI_PF_KBN_OPCD_6 = "P";
        /// <summary>
        /// ファイル出力クラスの初期化をします。
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <param name="mstKagamiYokoData">書当データ</param>
        /// <param name="vmBukenSetei"></param>
        public H110_LanranorFileExport(UdtIOProjectBukenInf bukenInf, WsKagamiYokosho mstKagamiYokoData, VmBukenSetei vmBukenSetei)
            : base(bukenInf)
        {
            // Stored before parsing because the rest of the constructor and all later steps read
            // this object.
            this.mstKagamiYokoData = mstKagamiYokoData;
            this.vmBukenSetei = vmBukenSetei;

            // 1-based token counter; when it equals the token count, the current token is the last
            // one.
            int cnt = 1;

            // Both start empty so that the file name and CSV fields still form when the
            // constructor returns early.
            mitsumoriNo = string.Empty;
            edaban = string.Empty;

            //見積No(略地ルール独自)
            if (this.mstKagamiYokoData.mstKagami.MITSUMORI_NO == null)
            {
                // A null estimate number leaves mitsumoriNo and edaban empty and pfKbn null; the
                // later steps still run with those values.
                return;
            }

            // Splits on single spaces only. Two spaces in a row give an empty token, and that
            // token joins the number part.
            string[] ary = this.mstKagamiYokoData.mstKagami.MITSUMORI_NO.Split(' ');
            // With no space, the whole value is the number and the P/F class falls back to the
            // constant "P".
            if (ary.Count() == 1)
            {
                //枝番無し
                pfKbn = SHORYAKUCHI_PF_KBN_OPCD_6;
                mitsumoriNo = mstKagamiYokoData.mstKagami.MITSUMORI_NO;
            }
            else
            {
                //枝番あり
                foreach (string value in ary)
                {
                    // The last token becomes the branch number. All earlier tokens are joined with
                    // nothing between them; for example "AB CD 01" gives "ABCD" and "01".
                    if (cnt == ary.Count())
                    {
                        edaban = value;
                    }
                    else
                    {
                        mitsumoriNo += value;
                    }
                    cnt++;
                }
                // The last character of the joined number is taken as the P/F class. For example
                // "12345F 002" gives mitsumoriNo "12345", pfKbn "F" and edaban "002". The joined
                // part must have at least one character for both Substring calls.
                pfKbn = mitsumoriNo.Substring(mitsumoriNo.Length - 1);
                mitsumoriNo = mitsumoriNo.Substring(0, mitsumoriNo.Length - 1);
            }
        }

        /// <summary>
        /// 事前に作成する必要のある検査に利用
        /// </summary>
        /// <returns></returns>
        public override bool ShowConfirmMsg()
        {
            // Any answer other than Yes cancels the export before any kakudo lookup or file work.
            if (MessageBox.Show(string.Format(K_ESCOMPASS_CLIENT.Resource.Message.QH000_001, this.mstKagamiYokoData.mstKagami.KOJI_2_NM), K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return false;
            }

            // Resets to the default pair (null key and value) so that a value left from an earlier
            // call cannot pass the check below.
            this.kakudo = new KeyValuePair<string, string>();
            // Linear search by key, stopping at the first entry whose key equals KOKI_5.
            foreach (KeyValuePair<string, string> cd in Z006_LanranorCustomCommon.LANRANOR_KAKUDO_DIC_OPCD_6)
            {
                if (mstKagamiYokoData.mstKagami.KOKI_5 == cd.Key)
                {
                    this.kakudo = cd;
                    break;
                }
            }

            // Only the three kakudo codes C010, C060 and C070 may be exported. An empty KOKI_5, or
            // a KOKI_5 with no dictionary entry (key still null), also fails here and shows the
            // warning.
            if (mstKagamiYokoData.mstKagami.KOKI_5 == string.Empty
        ||  (this.kakudo.Key != Z006_LanranorCustomCommon.LANRANOR_KAKUDO_ENUM_OPCD_6.C010.ToString()
        &&   this.kakudo.Key != Z006_LanranorCustomCommon.LANRANOR_KAKUDO_ENUM_OPCD_6.C060.ToString()
        &&   this.kakudo.Key != Z006_LanranorCustomCommon.LANRANOR_KAKUDO_ENUM_OPCD_6.C070.ToString()))
            {
                MessageBox.Show(Z006_LanranorCustomCommon.KAKUDO_LANRANOR_OUTPUT_ERROR_MESSEAGE, K_ESCOMPASS_CLIENT.Resource.Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 保存対象のファイルパスを決定します。
        /// </summary>
        /// <param name="exportInfo">ファイル出力に必要な情報</param>
        /// <returns>ファイル保存を実施するか</returns>
        public override bool ShowSaveFile(VmExportInfo exportInfo)
        {
            // Cleared on every call, so the flag describes only the folder handled by this call.
            createFolderFlg = false;
            // Name pattern: number, P/F class and branch number, then cover summary, project name,
            // a yyyyMMddHHmmss timestamp and the kakudo label, joined by underscores. The
            // extension is added in CreateOutPutFile.
            exportInfo.SaveFileName = this.mitsumoriNo + this.pfKbn + this.edaban + "_" + mstKagamiYokoData.mstKagami.KOJI_GAIYO_1
                                + "_" + mstKagamiYokoData.mstKagami.KOJI_2_NM + "_" + DateTime.Now.ToString("yyyyMMddHHmmss")
                                + "_" + this.kakudo.Value;

            // hCd stays null unless a branch entry matches the branch name chosen on screen.
            string hCd = null;
            string hNm = null;

            //取り扱う本支店略称に合致する番号を調べて
            //頭に付与して2桁の番号をセットする
            foreach (KeyValuePair<string, string> pair in Z006_LanranorCustomCommon.LANRANOR_HONSHITEN_DIC_OPCD_6)
            {
                if (pair.Value == exportInfo.SaveFileShitenNm)
                {
                    hCd = pair.Key;
                    hNm = exportInfo.SaveFileShitenNm;
                }
            }

            // An unknown branch stops the export, and the warning names the contractor field
            // UKEOISHA_4.
            if (string.IsNullOrEmpty(hCd))
            {
                MessageBox.Show(string.Format(Z006_LanranorCustomCommon.LANRANOR_SHITEN_NOTHING_MSG_OPCD6, this.mstKagamiYokoData.mstKagami.UKEOISHA_4), K_ESCOMPASS_CLIENT.Resource.Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            //見積書一括出力の場合
            if (exportInfo.SaveFileMode_OPCD6 == (int)SaveFileMode_OPCD6.ZIP_MODE)
            {
                return true;
            }

            //東北支店==>東京支店
            if (hCd == Z006_LanranorCustomCommon.LANRANOR_TOHOKU_SHITENCD_OPCD_6)
            {
                hCd = Z006_LanranorCustomCommon.LANRANOR_TOKYO_SHITENCD_OPCD_6;
                hNm = Z006_LanranorCustomCommon.LANRANOR_HONSHITEN_DIC_OPCD_6.Where(x => x.Key == Z006_LanranorCustomCommon.LANRANOR_TOKYO_SHITENCD_OPCD_6).FirstOrDefault().Value;
            }

            //相手先が本番✕でテストの場合
            if (Z006_LanranorCustomCommon.LANRANOR_DRIVE_ENVIRONMENT == "L")
            {
                exportInfo.SaveFilePath = string.Format(Z006_LanranorCustomCommon.LANRANOR_SAVE_PATH_FORMAT_TEST, hCd + hNm);
            }else
            {
                string saveFilePathFormat = Z006_LanranorCustomCommon.LANRANOR_SAVE_PATH_FORMAT;
                exportInfo.SaveFilePath = string.Format(saveFilePathFormat, hCd + hNm);
            }
            
            // Looks only at the top level of the branch folder for subfolders whose names start
            // with the project code TEISHUTSUSAKI_DONO_3 followed by anything.
            IEnumerable<string> checkDirectory = Directory.EnumerateDirectories(exportInfo.SaveFilePath, this.mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_3 + "*", SearchOption.TopDirectoryOnly);
            // More than one match is ambiguous, so the export stops instead of picking one.
            if (checkDirectory.Count() > 1)
            {
                MessageBox.Show(Z006_LanranorCustomCommon.DRIVE_M_DUPLICATE_BUKEN_FOLDER_MSG_OPCD6, K_ESCOMPASS_CLIENT.Resource.Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            else if (checkDirectory.Count() == 0)
            {
                MessageBox.Show("出力先フォルダが見つかりません。(物件コード：" + this.mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_3 + ")"
                     + System.Environment.NewLine + exportInfo.SaveFilePath + "\\" + this.mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO_3 + "*", K_ESCOMPASS_CLIENT.Resource.Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // The single matched project folder plus the fixed output subfolder name becomes the
            // target folder.
            exportInfo.SaveFilePath = checkDirectory.FirstOrDefault() + Z006_LanranorCustomCommon.LANRANOR_OUTPUT_FOLDER_NM;

            // The output subfolder is created on demand, and this is recorded so a failed export
            // can remove it again.
            if (!Directory.Exists(exportInfo.SaveFilePath))
            {
                Directory.CreateDirectory(exportInfo.SaveFilePath);
                createFolderFlg = true;
            }

            // KOJI_2_NM goes into SaveFileName, so characters that Windows forbids in file names
            // are rejected before any file is created.
            char[] invalidChars = Path.GetInvalidFileNameChars();
            if (this.mstKagamiYokoData.mstKagami.KOJI_2_NM.IndexOfAny(invalidChars) > 0)
            {
                MessageBox.Show(Z006_LanranorCustomCommon.NG_STRING_CHK_MSG_OPCD6, K_ESCOMPASS_CLIENT.Resource.Display.DLG_FILE_OUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // The trailing separator lets CreateOutPutFile build the full path by plain
            // concatenation of folder, name and extension.
            exportInfo.SaveFilePath += "\\";

            return true;
        }
        /// <summary>
        /// ファイル出力のメイン処理を記載します。
        /// </summary>
        /// <param name="datateikyoRet">見積データ</param>
        /// <param name="exportInfo">出力フォルダと出力ファイル名</param>
        /// <returns>出力中断するか</returns>
        public override bool CreateOutPutFile(WsDatateikyoRet datateikyoRet, VmExportInfo exportInfo)
        {
            //エラー.ロールバック制御変数
            Boolean errFlg = false;
            // Created before the try block so that the finally block can always read its Count,
            // even when opening the file throws.
            makeErrList = new List<VmImportErrorList>();

            // Any exception inside is turned into errFlg, so the finally block runs the same
            // rollback as for validation errors.
            try
            {
                // OutPutFilePath ファイル出力先の絶対パス変数
                using (FileStream csvFileStream = new FileStream(exportInfo.SaveFilePath + exportInfo.SaveFileName + fileCSVExt, FileMode.Create))
                {
                    // All text is written as Shift_JIS.
                    using (StreamWriter sw = new StreamWriter(csvFileStream, Encoding.GetEncoding("Shift_JIS")))
                    {
                        String delimit = ",";
                        // Kept on the instance so that formatKeta and the code-check helpers can
                        // use it without extra parameters.
                        this.exportInfo = exportInfo;
                        this.datateikyoRet = datateikyoRet;
                        // Each Biz*Chk call below returns null when the value is valid and an
                        // error entry otherwise. Writing continues after a failure, so one pass
                        // gathers every problem for the error window.
                        makeErrList = new List<VmImportErrorList>();
                        VmImportErrorList udtErr = new VmImportErrorList();
                        Z006_LanranorCustomCommon bizCommom = new Z006_LanranorCustomCommon();

                        #region ヘッダー出力
                        // Cover header row: every label is quoted, with commas only between
                        // labels, and the line break is written after the loop.
                        for (int cnt = 0; cnt < Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_KAGAMI_OPCD_6.Count(); cnt++)
                        {
                            //最後のヘッダー項目以外
                            if (cnt < Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_KAGAMI_OPCD_6.Count() - 1)
                            {
                                sw.Write("{0}{1}", getCsvString(Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_KAGAMI_OPCD_6[cnt]), delimit);
                            }
                            else
                            {
                                sw.Write("{0}", getCsvString(Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_KAGAMI_OPCD_6[cnt]));//改行有り
                            }
                        }
                        sw.Write("{0}", Environment.NewLine);
                        #endregion//
                        //見積Noを書く
                        sw.Write("{0}{1}", getCsvString(mitsumoriNo), delimit);

                        #region ドライブメイト入力以外のヘッダー項目
                        //物件NM
                        udtErr = new VmImportErrorList();
                        // Byte-length check on KOJI_GAIYO_1 against the project-name limit; the
                        // field written right after it is KOJI_3_NM.
                        udtErr = bizCommom.BizStrMaxByteChk(mstKagamiYokoData.mstKagami.KOJI_GAIYO_1, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_BUKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.物件名称);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.KOJI_3_NM), delimit);
                        //枝番
                        sw.Write("{0}{1}", getCsvString(formatEdaban(this.edaban, Z006_LanranorCustomCommon.EDABAN_MAX_LENGTH_OPCD_6, bizCommom)), delimit);
                        //P/F区分
                        sw.Write("{0}{1}", getCsvString(this.pfKbn), delimit);
                        //件名
                        udtErr = new VmImportErrorList();
                        // The subject KOJI_2_NM gets two checks, byte length and then commas. Each
                        // check can add its own entry.
                        udtErr = bizCommom.BizStrMaxByteChk(mstKagamiYokoData.mstKagami.KOJI_2_NM, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_KOJIKENMEI, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.件名);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        udtErr = new VmImportErrorList();
                        udtErr = bizCommom.KojiNm_CommaChk(mstKagamiYokoData.mstKagami.KOJI_2_NM);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.KOJI_2_NM), delimit);
                        //元請名称
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_9), delimit);
                        //工区
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_5), delimit);
                        //現場代理人氏名
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_7), delimit);
                        //TEL
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.MITSUMORI_JOKEN_11), delimit);
                        //工期開始
                        udtErr = new VmImportErrorList();
                        // The date is first checked for validity; the value written is then
                        // reformatted by BizDateTimeInsertZero whether or not the check passed.
                        udtErr = bizCommom.BizDateTimeChk(mstKagamiYokoData.mstKagami.KEIYAKU_2, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.予定期間_自);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(bizCommom.BizDateTimeInsertZero(mstKagamiYokoData.mstKagami.KEIYAKU_2, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.予定期間_自)), delimit);
                        //工期日終日
                        udtErr = new VmImportErrorList();
                        udtErr = bizCommom.BizDateTimeChk(mstKagamiYokoData.mstKagami.KEIYAKU_3, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.予定期間_至);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        // The end date is required, so an empty value adds an entry even when the
                        // date check above accepted it.
                        if (string.IsNullOrEmpty(mstKagamiYokoData.mstKagami.KEIYAKU_3))
                        {
                            udtErr = new VmImportErrorList();
                            udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAGAMI;
                            udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.予定期間_至.ToString();
                            udtErr.ErrorMessage = udtErr.UchiwakeNm + "は必須入力項目です。";
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(bizCommom.BizDateTimeInsertZero(mstKagamiYokoData.mstKagami.KEIYAKU_3, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.予定期間_至)), delimit);
                        //提出先
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_3), delimit);
                        //工法
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.KOKI_5), delimit);
                        //消費税率
                        sw.Write("{0}{1}", (int)(vmBukenSetei.BukenSetei.SHOHIZEI_RT * 100).Value, delimit);
                        //宛名
                        if (!string.IsNullOrEmpty(mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2) && !string.IsNullOrEmpty(mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO))
                        {
                            mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2 = mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2.Replace("　" + mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_DONO, "");
                        }
                        udtErr = new VmImportErrorList();
                        udtErr = bizCommom.BizStrMaxByteChk(mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2, Z006_LanranorCustomCommon.LANRANOR_MAX_BYTE_ATENA, Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積書宛名);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.TEISHUTSUSAKI_2), delimit);
                        //見積書提出予定日
                        udtErr = new VmImportErrorList();
                        udtErr = bizCommom.BizDateTimeChk(mstKagamiYokoData.mstKagami.TEISHUTSU_HIZUKE, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.見積提出予定日);
                        if (udtErr != null)
                        {
                            makeErrList.Add(udtErr);
                        }
                        // The submission date is required in the same way as the end date.
                        if (string.IsNullOrEmpty(mstKagamiYokoData.mstKagami.TEISHUTSU_HIZUKE))
                        {
                            udtErr = new VmImportErrorList();
                            udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAGAMI;
                            udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積提出予定日.ToString();
                            udtErr.ErrorMessage = udtErr.UchiwakeNm + "は必須入力項目です。";
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(bizCommom.BizDateTimeInsertZero(mstKagamiYokoData.mstKagami.TEISHUTSU_HIZUKE, Z006_LanranorCustomCommon.LANRANOR_DATE_CHK_OPCD_6.見積提出予定日)), delimit);
                        //見積有効期限
                        udtErr = new VmImportErrorList();
                        // A YUKO_KIKAN equal to this code counts as not entered. The code is still
                        // written to the file below.
                        if (mstKagamiYokoData.mstKagami.YUKO_KIKAN == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_MITSUMORIYUKO_CD_OPCD6)
                        {
                            udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAGAMI;
                            udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_KBN_IMPORT_OPCD_6.見積有効期間.ToString();
                            udtErr.ErrorMessage = udtErr.UchiwakeNm + "は必須入力項目です。";
                            makeErrList.Add(udtErr);
                        }
                        sw.Write("{0}{1}", getCsvString(mstKagamiYokoData.mstKagami.YUKO_KIKAN), delimit);
                        //備考
                        string bikoTxt = string.Format(Z006_LanranorCustomCommon.LANRANOR_BIKOADDTXT_OPCD6, bizCommom.BizCalcBikoKG(mstKagamiYokoData.mstKagami.KOJI_KG, datateikyoRet.MstHanyoNameMstList.Where(x =>x.CATEGORY_NO == (int)KESC_IKOU_CATEGORYNO.JOUKENTSUKIJI).FirstOrDefault().HANYO_NM, datateikyoRet.MstHanyoNameMstList.Where(x => x.CATEGORY_NO == (int)KESC_IKOU_CATEGORYNO.JOUKENTSUKIJI2).FirstOrDefault().HANYO_NM));
                        // Remarks and payment terms go into one quoted field separated by a line
                        // break, which the quoting keeps inside the field. As the last field of
                        // the row it has no trailing comma.
                        sw.Write("{0}", getCsvString(bikoTxt + Environment.NewLine + mstKagamiYokoData.mstKagami.SHIHARAI_JOKEN_2));
                        sw.Write("{0}", Environment.NewLine);
                        #endregion

                        #region 明細ヘッダー部分
                        // Detail header row, built the same way as the cover header row.
                        for (int cnt = 0; cnt < Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_MEISAI_OPCD_6.Count(); cnt++)
                        {
                            //最後のヘッダー項目以外
                            if (cnt < Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_MEISAI_OPCD_6.Count() - 1)
                            {
                                sw.Write("{0}{1}", getCsvString(Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_MEISAI_OPCD_6[cnt]), delimit);
                            }
                            else
                            {
                                sw.Write("{0}", getCsvString(Z006_LanranorCustomCommon.LANRANOR_FILE_HEADER_MEISAI_OPCD_6[cnt]));//改行有り
                            }
                        }
                        sw.Write("{0}", Environment.NewLine);
                        #endregion

                        #region 明細部分
                        //明細No
                        Int32 meisainCnt = 1;

                        #region 値引き細目
                        //値引き細目(設定されていない可能性が有るからDefault値を設定しておく)
                        String nebikiSaimokuCd = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SAIMOKU_CD_OPCD6;
                        String nebikiSaimokuNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SAIMOKU_NM_OPCD6;

                        //細目マスタから値引きを見つける
                        String nebiShumokuCd = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SHUMOKU_CD_OPCD6;
                        String nebiShumokuNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SHUMOKU_NM_OPCD6;
                        String nebiKamokuCd = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_KAMOKU_CD_OPCD6;
                        String nebiKamokuNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_KAMOKU_NM_OPCD6;
                        // Looks up the discount saimoku in the saimoku master by its search name.
                        UdtMstSaimoku udtNebikiSaimoku = bizCommom.BizGetSaimokuUdt(Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6, this.datateikyoRet.MstSaimokuList);
                        if (udtNebikiSaimoku != null)
                        {
                            nebikiSaimokuCd = udtNebikiSaimoku.SAIMOKU_CD;
                            nebikiSaimokuNm = udtNebikiSaimoku.SAIMOKU_NM;

                            nebiShumokuCd = udtNebikiSaimoku.SHUMOKU_CD;
                            // The shumoku and kamoku names are looked up from the saimoku's codes,
                            // so both masters must contain those codes.
                            nebiShumokuNm = datateikyoRet.MstShumokuList.Where(x => x.SHUMOKU_CD == udtNebikiSaimoku.SHUMOKU_CD).FirstOrDefault().SHUMOKU_NM;

                            nebiKamokuCd = udtNebikiSaimoku.KAMOKU_CD;
                            nebiKamokuNm = datateikyoRet.MstKamokuList.Where(x => x.KAMOKU_CD == udtNebikiSaimoku.KAMOKU_CD).FirstOrDefault().KAMOKU_NM;
                        }
                        else
                        {
                            // Records the missing master entry but keeps the defaults, so the rest
                            // of the file is still checked.
                            udtErr = new VmImportErrorList();
                            udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                            udtErr.ErrorMessage = "細目マスターに" + Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SAIMOKU_NM_OPCD6 + "が設定されていません。";
                            makeErrList.Add(udtErr);
                        }
                        #endregion
                        //売価処理
                        if (this.datateikyoRet.BaisuMeisaiList != null)
                        {
                            //値引費用は内訳から削除する
                            foreach (UdtBaisuMeisaiList item in this.datateikyoRet.BaisuMeisaiList)
                            {
                                // HAIJO flags are nullable, so "!= false" holds for true and for
                                // null. A row is written only when at least one flag is exactly
                                // false.
                                if (item.HAIJO_FLG_FIRST != false && item.HAIJO_FLG_SECOND != false)
                                {
                                    continue;
                                }

                                //値引きの大内訳の下にある大内訳は違う科目だから強制書き換えさせる
                                if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.UCHIWAKE_KAISO_NO == 1 && x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_NO == item.UCHIWAKE_NO).FirstOrDefault() != null)
                                {
                                    item.KAMOKU_CD = nebiKamokuCd;
                                    item.SAIMOKU_CD = nebikiSaimokuCd;
                                }

                                sw.Write("{0}{1}", getCsvString(mitsumoriNo), delimit);
                                sw.Write("{0}{1}", meisainCnt, delimit);
                                // shumokuCdChk returns item.SHUMOKU_CD as it is. Its only effect
                                // is to record an error when the code is empty all the way up to
                                // the top-level sub-total.
                                sw.Write("{0}{1}", getCsvString(shumokuCdChk(item.SHUMOKU_CD, item.SHUMOKU_CD, item.UCHIWAKE_NO, false)), delimit);
                                sw.Write("{0}{1}", getCsvString(item.SHUMOKU_NM), delimit);
                                sw.Write("{0}{1}", getCsvString(item.KAMOKU_CD), delimit);
                                sw.Write("{0}{1}", getCsvString(item.KAMOKU_NM), delimit);
                                sw.Write("{0}{1}", getCsvString(item.SAIMOKU_CD), delimit);
                                sw.Write("{0}{1}", getCsvString(item.SAIMOKU_NM), delimit);
                                // Detail name chosen by the row's HAIJO flags, with line breaks
                                // removed.
                                sw.Write("{0}{1}", getCsvString(retMeisaiNm(item)), delimit);
                                // Quantity truncated to the configured decimal places; "0.##"
                                // prints at most two decimals and no trailing zeros.
                                sw.Write("{0:0.##}{1}", formatSu(item.SUM_SU_SECOND, Z006_LanranorCustomCommon.LANRANOR_SHOSU_KETA_CHOSEI_SU, item, null), delimit);
                                // Unit code prefixed with "C"; mototeiKbn 1 tells BizTaniChk which
                                // side to report against.
                                sw.Write("{0}{1}", getCsvString(taniCdChk(item.TANI_CD_SECOND, item.TANI_NM_SECOND, item.UCHIWAKE_NO, item.MEISAI_NO, 1, bizCommom)), delimit);
                                // Only the first line of the description is kept.
                                sw.Write("{0}{1}", getCsvString(retTekiyoIchigyoMe(item.TEKIYO_NM_FIRST)), delimit);
                                // The two FIRST values are the 作業原価 unit price and amount, and the
                                // two SECOND values are the 売価 ones. formatKeta checks the digit
                                // count and, when it is within the limit, drops the fraction; "0"
                                // prints a whole number.
                                sw.Write("{0:0}{1}", formatKeta(item.MEISAI_TN_FIRST, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN, (int)LANRANOR_ERROR_CHK_OPCD_6.作業原価単価, item, null), delimit);
                                sw.Write("{0:0}{1}", formatKeta(item.SUM_KG_FIRST, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG, (int)LANRANOR_ERROR_CHK_OPCD_6.作業原価金額, item, null), delimit);
                                sw.Write("{0:0}{1}", formatKeta(item.MEISAI_TN_SECOND, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_TN, (int)LANRANOR_ERROR_CHK_OPCD_6.売価単価, item, null), delimit);
                                sw.Write("{0:0}{1}", formatKeta(item.SUM_KG_SECOND, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG, (int)LANRANOR_ERROR_CHK_OPCD_6.売価金額, item, null), delimit);

                                //明細備考は改行を除いて出力する
                                String mBiko = item.MEISAI_BIKO_FIRST;
                                if (!string.IsNullOrEmpty(item.MEISAI_BIKO_FIRST))
                                    mBiko = item.MEISAI_BIKO_FIRST.Replace(Environment.NewLine, string.Empty);
                                
                                sw.Write("{0}{1}", getCsvString(mBiko), delimit);
                                // The last column repeats the row number and has no trailing
                                // comma.
                                sw.Write("{0}", meisainCnt);
                                sw.Write("{0}", Environment.NewLine);
                                meisainCnt++;
                            }
                        }

                        #region 諸経費
                        //共通仮設費
                        String shokeihiShumokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SHUMOKU_CD_OPCD6;
                        String shokeihiShumokuNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SHUMOKU_NM_OPCD6;
                        String shokeihiKamokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_KAMOKU_CD_OPCD6;
                        String shokeihiKamokuNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_KAMOKU_NM_OPCD6;
                        String shokeihiSaimokuCd = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_CD_OPCD6;
                        String shokeihiSaimokuNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                        //細目マスターから諸経費を探し出す
                        UdtMstSaimoku udtShokeihiSaimoku = bizCommom.BizGetSaimokuUdt(Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6, this.datateikyoRet.MstSaimokuList);
                        if (udtShokeihiSaimoku != null)
                        {
                            shokeihiSaimokuCd = udtShokeihiSaimoku.SAIMOKU_CD;
                            shokeihiSaimokuNm = udtShokeihiSaimoku.SAIMOKU_NM;

                            shokeihiShumokuCd = udtShokeihiSaimoku.SHUMOKU_CD;
                            shokeihiShumokuNm = datateikyoRet.MstShumokuList.Where(x => x.SHUMOKU_CD == udtShokeihiSaimoku.SHUMOKU_CD).FirstOrDefault().SHUMOKU_NM;

                            shokeihiKamokuCd = udtShokeihiSaimoku.KAMOKU_CD;
                            shokeihiKamokuNm = datateikyoRet.MstKamokuList.Where(x => x.KAMOKU_CD == udtShokeihiSaimoku.KAMOKU_CD).FirstOrDefault().KAMOKU_NM;
                        }
                        else
                        {
                            udtErr = new VmImportErrorList();
                            udtErr.ItemName = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6;
                            udtErr.ErrorMessage = "細目マスターに" + Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が設定されていません。";
                            makeErrList.Add(udtErr);
                        }
                        //内訳チェック
                        if (this.datateikyoRet.BaisuMeisaiList == null
                        || this.datateikyoRet.BaisuMeisaiList.Where(x => x.SHUMOKU_CD == shokeihiShumokuCd).Count() < 1)
                        {
                            udtErr = new VmImportErrorList();
                            udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                            udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                            udtErr.MessageID = shokeihiSaimokuCd;
                            udtErr.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。" + string.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, shokeihiSaimokuNm);
                            makeErrList.Add(udtErr);
                        }
                        else
                        {
                            //値引きだけの対応かもしれないからカウントしてみる
                            if (this.datateikyoRet.BaisuMeisaiList.Where(x => x.SHUMOKU_CD == shokeihiShumokuCd).Count() ==
                                this.datateikyoRet.BaisuMeisaiList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd).Count())
                            {
                                udtErr = new VmImportErrorList();
                                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                                udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                                udtErr.MessageID = shokeihiSaimokuCd;
                                udtErr.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。" + string.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, shokeihiSaimokuNm);
                                makeErrList.Add(udtErr);
                            }
                        }
                        //大内訳チェック
                        if (this.datateikyoRet.UchiwakeInfRetList == null
                        || this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SHUMOKU_CD != null && x.SHUMOKU_CD.Replace(" ", string.Empty) == shokeihiShumokuCd).Count() < 1)
                        {
                            //既にメッセージを作っていたら処理を飛ばす
                            if (makeErrList != null && makeErrList.Count > 0)
                            {
                                if (makeErrList.Where(x => x.MessageID == shokeihiSaimokuCd).Count() < 1)
                                {
                                    udtErr = new VmImportErrorList();
                                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                                    udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                                    udtErr.MessageID = shokeihiSaimokuCd;
                                    udtErr.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。" + string.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, shokeihiSaimokuNm);
                                    makeErrList.Add(udtErr);
                                }
                            }
                        }
                        else
                        {
                            //大内訳に値引きしか入っていなかったらメッセージを出す風にしてみる
                            //既にメッセージを作っていたら処理を飛ばす
                            if (makeErrList != null && makeErrList.Count > 0)
                            {
                                // When a sub-total with the overhead shumoku exists, any earlier
                                // overhead entry from the detail-level checks is withdrawn, and
                                // the count test below decides again.
                                if (makeErrList.Where(x => x.MessageID == shokeihiSaimokuCd).Count() > 0)
                                    makeErrList.RemoveAll((VmImportErrorList x) => x.MessageID == shokeihiSaimokuCd);
                            }

                            // Same discount-only test as for the rows, now counting sub-totals.
                            if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SHUMOKU_CD != null && x.SHUMOKU_CD.Replace(" ", string.Empty) == shokeihiShumokuCd).Count()
                        ==  this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd).Count())
                            {
                                udtErr = new VmImportErrorList();
                                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                                udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SAIMOKU_NM_OPCD6;
                                udtErr.MessageID = shokeihiSaimokuCd;
                                udtErr.ErrorMessage = Z006_LanranorCustomCommon.LANRANOR_SHOKEIHI_SEARCH_SAIMOKU_NM_OPCD6 + "が入力されていません。" + string.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, shokeihiSaimokuNm);
                                makeErrList.Add(udtErr);
                            }
                        }

                        //値引き額を取得する
                        UdtDatateikyoUchiwakeInfRet udtNebiki = new UdtDatateikyoUchiwakeInfRet();
                        // Both amounts start at 0 and stay 0 unless exactly one top-level discount
                        // sub-total exists.
                        decimal? baikaNebikiKg =(decimal)0;
                        decimal? sagyoGenkaNebikiKg = (decimal)0;
                        if (this.datateikyoRet.UchiwakeInfRetList != null)
                        {
                            //４値引き対応
                            if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_KAISO_NO == 1).Count() > 1)
                            {
                                udtErr = new VmImportErrorList();
                                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                                udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6;
                                udtErr.ErrorMessage = "大内訳に" + Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6 + "が2つ以上入力されています。";
                                makeErrList.Add(udtErr);
                            }

                            // A missing top-level discount sub-total is an error, and its
                            // MessageID is the discount saimoku code.
                            if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_KAISO_NO == 1).Count() < 1)
                            {
                                udtErr = new VmImportErrorList();
                                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                                udtErr.UchiwakeNm = Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6;
                                udtErr.MessageID = nebikiSaimokuCd;
                                udtErr.ErrorMessage = "大内訳に" + Z006_LanranorCustomCommon.LANRANOR_NEBIKI_SEARCH_SAIMOKU_NM_OPCD6 + "が設定されていません。" + string.Format(Z006_LanranorCustomCommon.LANRANOR_HOW_TO_USE_MSG_OPCD6, nebikiSaimokuNm);
                                makeErrList.Add(udtErr);
                            }

                            if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_KAISO_NO == 1).Count() == 1)
                            {
                                // UchiwakeDetailRetList must hold a row with MOTO_TEI_KBN 0 and a
                                // row with 1 for this sub-total, because each lookup reads
                                // UCHIWAKE_KG from FirstOrDefault.
                                udtNebiki = this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_KAISO_NO == 1).FirstOrDefault();

                                baikaNebikiKg = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.UCHIWAKE_NO == udtNebiki.UCHIWAKE_NO && x.MOTO_TEI_KBN == 0).FirstOrDefault().UCHIWAKE_KG;
                                // The MOTO_TEI_KBN 0 discount amount must be zero or null; any
                                // other value is reported as a discount set on 作業原価.
                                if (baikaNebikiKg != 0 && baikaNebikiKg != null)
                                {
                                    udtErr = new VmImportErrorList();
                                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                                    udtErr.ErrorMessage = "作業原価に値引金額が設定されています。";
                                    makeErrList.Add(udtErr);
                                }

                                sagyoGenkaNebikiKg = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.UCHIWAKE_NO == udtNebiki.UCHIWAKE_NO && x.MOTO_TEI_KBN == 1).FirstOrDefault().UCHIWAKE_KG;
                                // The MOTO_TEI_KBN 1 amount is checked against the amount digit
                                // limit with the 売価金額_値引 kind. That kind never reads the line
                                // item, so passing null for it is allowed.
                                sagyoGenkaNebikiKg = formatKeta(sagyoGenkaNebikiKg, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_KG, (int)LANRANOR_ERROR_CHK_OPCD_6.売価金額_値引, null, vmBukenSetei.BukenSeteiDetailList.Where(x => x.MOTO_TEI_KBN == 1).FirstOrDefault());
                            }
                        }
                        if (!sagyoGenkaNebikiKg.HasValue)
                        {
                            sagyoGenkaNebikiKg = (decimal)0;
                        }

                        //値引きを別で書く
                        if (this.datateikyoRet.UchiwakeInfRetList.Where(x => x.SAIMOKU_CD == nebikiSaimokuCd && x.UCHIWAKE_KAISO_NO == 1).Count() == 0)
                        {
                            sw.Write("{0}{1}", getCsvString(mitsumoriNo), delimit);
                            sw.Write("{0}{1}", meisainCnt, delimit);
                            sw.Write("{0}{1}", getCsvString(nebiShumokuCd), delimit);
                            sw.Write("{0}{1}", getCsvString(nebiShumokuNm), delimit);
                            sw.Write("{0}{1}", getCsvString(nebiKamokuCd), delimit);
                            sw.Write("{0}{1}", getCsvString(nebiKamokuNm), delimit);
                            sw.Write("{0}{1}", getCsvString(nebikiSaimokuCd), delimit);
                            sw.Write("{0}{1}", getCsvString(nebikiSaimokuNm), delimit);
                            sw.Write("{0}{1}", getCsvString(K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI), delimit);
                            // The discount row has quantity 1 and the default unit code with the
                            // same "C" prefix as other rows.
                            sw.Write("{0:0.##}{1}", 1, delimit);
                            sw.Write("{0}{1}", getCsvString("C" + Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6), delimit);
                            sw.Write("{0}{1}", getCsvString(string.Empty), delimit);
                            // The four price and amount columns stay empty; "0" formatting of an
                            // empty string writes nothing.
                            sw.Write("{0:0}{1}", string.Empty, delimit);
                            sw.Write("{0:0}{1}", string.Empty, delimit);
                            sw.Write("{0:0}{1}", string.Empty, delimit);
                            sw.Write("{0:0}{1}", string.Empty, delimit);
                            sw.Write("{0}{1}", getCsvString(string.Empty), delimit);
                            sw.Write("{0}", meisainCnt);
                            sw.Write("{0}", Environment.NewLine);
                        }
                        #endregion
                        #endregion
                    }
                }
            }
            catch (Exception)
            {
                // The exception itself is not kept; the user sees only the error window, which
                // holds whatever entries were gathered.
                errFlg = true;
            }
            finally
            {
                // Rollback runs for gathered errors or an exception, after the using blocks have
                // already closed the file.
                if (makeErrList.Count() > 0 || errFlg)
                {
                    DirectoryInfo dirInf = new DirectoryInfo(exportInfo.SaveFilePath + exportInfo.SaveFileName + fileCSVExt);
                    // FileInfo.Delete does nothing when the file does not exist, so this also
                    // works when opening the file failed.
                    FileInfo fileInf = new FileInfo(exportInfo.SaveFilePath + exportInfo.SaveFileName + fileCSVExt);
                    //書いていたファイルは削除する
                    fileInf.Delete();

                    //フォルダ作っていたら
                    if (createFolderFlg)
                    {
                        // Removes the output folder and everything in it, but only when
                        // ShowSaveFile created it in this export.
                        Directory.Delete(exportInfo.SaveFilePath, true);
                    }

                    vmErrList = makeErrList;
                    H000_030_ErrorCheckWindow errStatusWindow = new H000_030_ErrorCheckWindow(vmErrList);
                    // Clears any cursor override before the modal error window opens.
                    Mouse.OverrideCursor = null;
                    errStatusWindow.ShowDialog();

                    // Validation errors also make the method return false, not only exceptions.
                    errFlg = true;
                }
            }

            if (errFlg)
            {
                return false;
            }

            // True means the file was written completely and no errors were gathered.
            return true;
        }

        /// <summary>
        /// 改行コード＆ダブルクォーテーションが含まれているデータにてCSV出力失敗する事象の対応
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        private String getCsvString(String target)
        {
            //Nullだったら空文字
            if (target == null)
                target = string.Empty;
            else
                target = target.Replace(DQ, DQDQ);


            //ダブルクォーテーションを文頭文末につける
            target = DQ + target + DQ;

            // Null becomes an empty quoted field; inner quotes are doubled. For example ab"c
            // becomes "ab""c", and commas and line breaks stay inside the field.
            return target;
        }
        /// <summary>
        /// 枝番を5桁にする。Nullの場合0を返す。
        /// </summary>
        /// <param name="target">枝番</param>
        /// <param name="edabanMaxLength">枝番桁</param>
        /// <returns>枝番</returns>
        private String formatEdaban(String target, Int32 edabanMaxLength, Z006_LanranorCustomCommon bizCommom)
        {
            var udtErr = new VmImportErrorList();
            // When BizEdabanChk reports an error, the error is recorded and the value is returned
            // without padding.
            udtErr = bizCommom.BizEdabanChk(target);
            if (udtErr != null)
            {
                makeErrList.Add(udtErr);
                return target;
            }

            // Left-pads with zeros up to edabanMaxLength. For example "12" with length 5 gives
            // "00012", an empty value gives all zeros, and a longer value is left as it is.
            Int32 len = target.Count();
            for (Int32 i = len; i < edabanMaxLength; i++)
            {
                target = "0" + target;
            }

            return target;
        }
        //数量調整
        private Decimal? formatSu(Decimal? target, Int32 shosuKeta, UdtBaisuMeisaiList mbl, UdtIOBukenSeteiDetail bsd)
        {
            //売価数量
            if (target == null || target == 0)
            {
                return target;
            }

            Decimal amount = 0;
            // Truncates to shosuKeta decimal places with the roundDown mode of
            // CommonUtility.EffectiveDigit.
            amount = CommonUtility.EffectiveDigit(target, shosuKeta, CommonUtility.EFFECTIVE_TYPE.roundDown).Value;
            // formatKeta is called here for its digit check on the integer part, with the limit
            // lowered by the decimal places. The value returned below is the truncated amount from
            // the previous line.
            formatKeta(amount, Z006_LanranorCustomCommon.LANRANOR_MAX_LENGTH_SU - Z006_LanranorCustomCommon.LANRANOR_SHOSU_KETA_CHOSEI_SU, (int)LANRANOR_ERROR_CHK_OPCD_6.売価数量, mbl, bsd);

            return amount;
        }
        /// <summary>
        /// 小数点の判定＆桁数の判定を行う
        /// </summary>
        /// <param name="target">単価金額</param>
        /// <param name="keta">桁</param>
        /// <param name="errorKbn">エラー表示内容</param>
        /// <returns>単価金額</returns>
        private Decimal? formatKeta(Decimal? target, Int32 keta, Int32 errorKbn, UdtBaisuMeisaiList mbl, UdtIOBukenSeteiDetail bsd)
        {
            //nullか0か
            if (target == null || target == 0)
            {
                // Null and zero skip the check, so empty amounts never add an entry.
                return target;
            }

            // The cast to Int64 drops the fraction toward zero. Only the integer part's digits are
            // counted.
            Int64 amount = (Int64)System.Math.Abs((decimal)target);

            // Digit count is floor(log10) + 1; for example 12345 has log10 about 4.09, so it has 5
            // digits and fails a limit of 4.
            if ((Int64)System.Math.Log10(amount) + 1 > keta)
            {
                var udtErr = new VmImportErrorList();
                // Each line-item kind records the sub-total number, its display path and the
                // detail name. The name comes from MeisaiDetailRetList when the item has a
                // MEISAI_NO, otherwise from UchiwakeDetailRetList.
                if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.売価数量)
                {
                    udtErr.UchiwakeNo = mbl.UCHIWAKE_NO;
                    udtErr.UchiwakeNm = exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM_PATH;

                    if (mbl.MEISAI_NO != null)
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI;
                        // Quantity errors use the MOTO_TEI_KBN 1 detail name, the same side as the
                        // 売価 kinds.
                        udtErr.MeisaiNm = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.MEISAI_NO == mbl.MEISAI_NO).FirstOrDefault().MEISAI_NM;
                    }
                    else
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                        udtErr.MeisaiNm = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM;
                    }
                    udtErr.ErrorMessage = ((LANRANOR_ERROR_CHK_OPCD_6)errorKbn).ToString() + "が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.作業原価単価)
                {
                    udtErr.UchiwakeNo = mbl.UCHIWAKE_NO;
                    udtErr.UchiwakeNm = exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM_PATH;

                    if (mbl.MEISAI_NO != null)
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI;
                        // The 作業原価 kinds read names from the MOTO_TEI_KBN 0 side.
                        udtErr.MeisaiNm = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 0 && x.MEISAI_NO == mbl.MEISAI_NO).FirstOrDefault().MEISAI_NM;
                    }
                    else
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                        udtErr.MeisaiNm = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 0 && x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM;
                    }
                    udtErr.ErrorMessage = ((LANRANOR_ERROR_CHK_OPCD_6)errorKbn).ToString() + "が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.作業原価金額)
                {
                    udtErr.UchiwakeNo = mbl.UCHIWAKE_NO;
                    udtErr.UchiwakeNm = exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM_PATH;

                    if (mbl.MEISAI_NO != null)
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI;
                        udtErr.MeisaiNm = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 0 && x.MEISAI_NO == mbl.MEISAI_NO).FirstOrDefault().MEISAI_NM;
                    }
                    else
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                        udtErr.MeisaiNm = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 0 && x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM;
                    }
                    udtErr.ErrorMessage = ((LANRANOR_ERROR_CHK_OPCD_6)errorKbn).ToString() + "が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.売価単価)
                {
                    udtErr.UchiwakeNo = mbl.UCHIWAKE_NO;
                    udtErr.UchiwakeNm = exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM_PATH;

                    if (mbl.MEISAI_NO != null)
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI;
                        udtErr.MeisaiNm = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.MEISAI_NO == mbl.MEISAI_NO).FirstOrDefault().MEISAI_NM;
                    }
                    else
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                        udtErr.MeisaiNm = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM;
                    }
                    udtErr.ErrorMessage = ((LANRANOR_ERROR_CHK_OPCD_6)errorKbn).ToString() + "が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.売価金額)
                {
                    udtErr.UchiwakeNo = mbl.UCHIWAKE_NO;
                    udtErr.UchiwakeNm = exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM_PATH;

                    if (mbl.MEISAI_NO != null)
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_MEISAI;
                        udtErr.MeisaiNm = this.datateikyoRet.MeisaiDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.MEISAI_NO == mbl.MEISAI_NO).FirstOrDefault().MEISAI_NM;
                    }
                    else
                    {
                        udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_UCHIWAKE;
                        udtErr.MeisaiNm = this.datateikyoRet.UchiwakeDetailRetList.Where(x => x.MOTO_TEI_KBN.Value == 1 && x.UCHIWAKE_NO == mbl.UCHIWAKE_NO).FirstOrDefault().UCHIWAKE_NM;
                    }
                    udtErr.ErrorMessage = ((LANRANOR_ERROR_CHK_OPCD_6)errorKbn).ToString() + "が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.作業原価金額_値引)
                {
                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                    udtErr.ErrorMessage = "作業原価の値引金額が" + keta + "桁を超えています。";
                }
                else if (errorKbn == (int)LANRANOR_ERROR_CHK_OPCD_6.売価金額_値引)
                {
                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_NEBIKI_HYOSHI;
                    udtErr.ErrorMessage = "売価の値引金額が" + keta + "桁を超えています。";
                }
                // On overflow the entry is added and the value is returned with its fraction kept,
                // since the rounding branch is skipped.
                makeErrList.Add(udtErr);
            }
            else
            {
                // Within the limit the fraction is dropped and the sign kept; for example -123.7
                // becomes -123.
                if (target < 0)
                {
                    target = (Int64)amount * -1;
                }
                else
                {
                    target = (Int64)amount;
                }

            }

            return target;
        }

        /// <summary>
        /// Returns the unit code prefixed with "C". The special code, or a row with neither code
        /// nor name, yields the default code; otherwise BizTaniChk validates the code and name.
        /// </summary>
        private String taniCdChk(String taniCd, String taniNm, Int64? uchiwakeNo, Int64? meisaiNo, Int32 mototeiKbn, Z006_LanranorCustomCommon bizCommom)
        {
            if (taniCd == Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6)
            {
                return "C" + taniCd;
            }

            //単位チェック
            if (string.IsNullOrEmpty(taniCd) && string.IsNullOrEmpty(taniNm))
            {
                return "C" + Z006_LanranorCustomCommon.LANRANOR_SHORYAKUCHI_TANI_CD_OPCD6;
            }

            var udtErr = new VmImportErrorList();
            udtErr = bizCommom.BizTaniChk(taniCd, taniNm, uchiwakeNo, meisaiNo, mototeiKbn, datateikyoRet.MstTaniList, this.exportInfo.UchiwakeNoList, datateikyoRet.MotoTeiKbnHanyoNameRet, datateikyoRet.UchiwakeDetailRetList, datateikyoRet.MeisaiDetailRetList);
            if (udtErr != null)
            {
                makeErrList.Add(udtErr);
            }
            else
            {
                //エラーメッセージの方が精査が厳しいから本ロジックより前に && else に入れてあげて
                //単位があるか無いか見てあげる
                if (taniCd == null)
                {
                    foreach (UdtMstTani item in this.datateikyoRet.MstTaniList)
                    {
                        if (taniNm == item.TANI_NM)
                        {
                            taniCd = item.TANI_CD;
                            break;
                        }
                    }
                }
            }

            return "C" + taniCd;
        }

        /// <summary>
        /// Every path returns targetOrg unchanged, so this method only records errors. An empty
        /// code makes it walk up through OYA_UCHIWAKE_NO until a top-level sub-total is reached.
        /// </summary>
        private String shumokuCdChk(String target, String targetOrg, Int64? uchiwakeNo, Boolean saikiFlg)
        {
            if (string.IsNullOrEmpty(target))
            {
                //親内訳を抽出する
                Int64? oyaUchiwakeNo = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().OYA_UCHIWAKE_NO;

                //大内訳か
                if (oyaUchiwakeNo == null)
                {
                    //種目が無かったらエラーを出して戻す
                    VmImportErrorList udtErr = new VmImportErrorList();
                    udtErr.UchiwakeNo = uchiwakeNo;
                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU;
                    udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                    udtErr.ErrorMessage = "種目ｺｰﾄﾞが未入力です。";

                    if (makeErrList != null)
                    {
                        // The duplicate check looks only at the first entry already recorded for
                        // this sub-total, so one error per top-level sub-total is the usual
                        // result.
                        VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                        if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU)
                        {
                            makeErrList.Add(udtErr);
                        }
                    }
                }
                else
                {
                    // The parent's code comes from UchiwakeInfRetList with a null-conditional
                    // read. A parent missing from that list gives null, and the walk continues
                    // from it.
                    String oyaChkKamokuCd = this.datateikyoRet.UchiwakeInfRetList.Where(x => x.UCHIWAKE_NO == oyaUchiwakeNo).FirstOrDefault()?.SHUMOKU_CD;
                    shumokuCdChk(oyaChkKamokuCd, targetOrg, oyaUchiwakeNo, true);
                }
            }
            else if (saikiFlg)
            {
                //種目が無かったらエラーを出して戻す
                VmImportErrorList udtErr = new VmImportErrorList();
                udtErr.UchiwakeNo = uchiwakeNo;
                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU;
                udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                udtErr.ErrorMessage = "種目ｺｰﾄﾞが未入力です。";
                //既にコード未入力メッセージを作っていたら処理を飛ばす
                if (makeErrList != null)
                {
                    VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                    if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU)
                    {
                        makeErrList.Add(udtErr);
                    }
                }
            }

            return targetOrg;
        }

        /// <summary>
        /// Same upward walk as shumokuCdChk for the kamoku code, but the parent's code is read from
        /// UchiwakeNoList and the result is recorded under the kamoku item name.
        /// </summary>
        private String kamokuCdChk(String target, String targetOrg, Int64? uchiwakeNo, Boolean saikiFlg)
        {
            if (string.IsNullOrEmpty(target))
            {
                //親内訳を抽出する
                Int64? oyaUchiwakeNo = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().OYA_UCHIWAKE_NO;

                //大内訳か
                if (oyaUchiwakeNo == null)
                {
                    VmImportErrorList udtErr = new VmImportErrorList();
                    udtErr.UchiwakeNo = uchiwakeNo;
                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU;
                    udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                    udtErr.ErrorMessage = "科目ｺｰﾄﾞが未入力です。";

                    if (makeErrList != null)
                    {
                        VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                        if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU)
                        {
                            makeErrList.Add(udtErr);
                        }
                    }
                }
                else
                {
                    // The parent's entry must be in UchiwakeNoList, because KAMOKU_CD is read from
                    // FirstOrDefault directly.
                    String oyaChkKamokuCd = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == oyaUchiwakeNo).FirstOrDefault().KAMOKU_CD;
                    kamokuCdChk(oyaChkKamokuCd, targetOrg, oyaUchiwakeNo, true);
                }
            }
            else if (saikiFlg)
            {
                //種目が無かったらエラーを出して戻す
                VmImportErrorList udtErr = new VmImportErrorList();
                udtErr.UchiwakeNo = uchiwakeNo;
                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU;
                udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                udtErr.ErrorMessage = "科目ｺｰﾄﾞが未入力です。";
                //既にコード未入力メッセージを作っていたら処理を飛ばす
                if (makeErrList != null)
                {
                    VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                    if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU)
                    {
                        makeErrList.Add(udtErr);
                    }
                }
            }

            return targetOrg;
        }

        /// <summary>
        /// Same upward walk for the saimoku code, reading the parent's SAIMOKU_CD from
        /// UchiwakeNoList.
        /// </summary>
        private String saimokuCdChk(String target, String targetOrg, Int64? uchiwakeNo, Boolean saikiFlg)
        {
            if (string.IsNullOrEmpty(target))
            {
                //親内訳を抽出する
                Int64? oyaUchiwakeNo = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().OYA_UCHIWAKE_NO;

                //大内訳か
                if (oyaUchiwakeNo == null)
                {
                    VmImportErrorList udtErr = new VmImportErrorList();
                    udtErr.UchiwakeNo = uchiwakeNo;
                    udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU;
                    udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                    udtErr.ErrorMessage = "細目ｺｰﾄﾞが未入力です。";

                    if (makeErrList != null)
                    {
                        VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                        if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU)
                        {
                            makeErrList.Add(udtErr);
                        }
                    }
                }
                else
                {
                    String oyaChkKamokuCd = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == oyaUchiwakeNo).FirstOrDefault().SAIMOKU_CD;
                    saimokuCdChk(oyaChkKamokuCd, targetOrg, oyaUchiwakeNo, true);
                }
            }
            else if (saikiFlg)
            {
                //種目が無かったらエラーを出して戻す
                VmImportErrorList udtErr = new VmImportErrorList();
                udtErr.UchiwakeNo = uchiwakeNo;
                udtErr.ItemName = K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU;
                udtErr.UchiwakeNm = this.exportInfo.UchiwakeNoList.Where(x => x.UCHIWAKE_NO == uchiwakeNo).FirstOrDefault().UCHIWAKE_NM_PATH;
                udtErr.ErrorMessage = "細目ｺｰﾄﾞが未入力です。";
                //既にコード未入力メッセージを作っていたら処理を飛ばす
                if (makeErrList != null)
                {
                    VmImportErrorList msg = makeErrList.Where(x => x.UchiwakeNo == uchiwakeNo).FirstOrDefault();
                    if (msg == null || msg.ItemName != K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU)
                    {
                        makeErrList.Add(udtErr);
                    }
                }
            }

            return targetOrg;
        }

        private String retMeisaiNm(UdtBaisuMeisaiList item)
        {
            String retNM = null;
            // The SECOND name is used only when the FIRST flag is null and the SECOND flag is
            // false; every other flag combination uses the FIRST name.
            if ((item.HAIJO_FLG_FIRST == null) && (item.HAIJO_FLG_SECOND == false))
            {
                retNM = item.MEISAI_NM_SECOND;
            }
            else
            {
                retNM = item.MEISAI_NM_FIRST;
            }
            if (!string.IsNullOrEmpty(retNM))
            {
                // Removes Environment.NewLine sequences so the name stays on one CSV line.
                retNM = retNM.Replace(Environment.NewLine, string.Empty);
            }
            return retNM;
        }


        private String retTekiyoIchigyoMe(String target)
        {
            if (target != null)
            {
                // Splitting on the characters CR and LF one by one turns "a\r\nb" into "a", "",
                // "b", with an empty piece between CR and LF.
                String[] msg = target.Split("\r\n".ToArray());
                target = msg[0];
                // Text that starts with a CRLF splits into "", "", "X", so the third piece is
                // taken. Other cases with an empty first piece return the empty string.
                if (string.IsNullOrEmpty(msg[0]) && msg.Count() == 3)
                {
                    //Mac対応で3行目にあるから、、、
                    target = msg[2];
                }
            }

            return target;
        }
    }
}
