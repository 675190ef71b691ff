// Out of the build: ExcelReuptake, execLoadedForExcelReuptake, execImportCompassTxtNoDisp, execImportCompassTxtNoDispHikaku, getTaniMaster and IsChkBukenCodeAsync_Brinetro (the program's are in .SetsubiIfcKeishikiSettei; these use another framework's view model, KMessageDialog, SKxDialog, KDataOperator queries).
// They repeat what the program's own pieces do: the program's excelTorikomiKaisouSetteiExcelReuptakeImport, excelTorikomiStandardImport, excelTorikomiHikakuImport, GetBukenTaniList (.GetKoshuKbnMst), CheckBukenCode (.CheckBukenCode) and execOKClik do the job.
// Where a piece of the program declares a member of the same name, the member here has words added to its name.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.IO.Compression;
using System.ComponentModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// Reads the re-import input from the view model, shows the wait cursor and passes the
        /// input to execLoadedForExcelReuptake, returning that result. Any exception is shown in an
        /// error dialog and turned into false, and the finally block restores the cursor on every
        /// path, including a normal return.
        /// </summary>
        public async Task<bool> ExcelReuptakeByViewModel()
        {
            try
            {
                // This is a direct cast, so if ExcelReuptakeInput holds another type it throws
                // InvalidCastException before the wait cursor is shown. The catch below then
                // returns false, and CursorNormal still runs.
                VmExcelReuptakeInput reuptake = (VmExcelReuptakeInput)ViewModel.ExcelReuptakeInput;

                base.CursorWaiting();
                return await execLoadedForExcelReuptake(reuptake);

            }
            catch (Exception ex)
            {
                KMessageDialog.ShowErrorDialog(ex, base.GetType().Name, this);
                return false;
            }
            finally
            {
                base.CursorNormal();
            }
        }

        /// <summary>
        /// Sets the screen's controls from the re-import input, depending on whether Method is the
        /// new-project code or the select-project code. Any other Method value leaves the controls
        /// unchanged. It returns true in all cases, so a caller cannot tell which branch ran.
        /// Exceptions from the project lookup are not caught here and reach the caller.
        /// </summary>
        internal async Task<bool> execLoadedForExcelReuptakeByViewModel(VmExcelReuptakeInput reuptake)
        {
            DataObject.UserDataType.UdtComboItem item = new DataObject.UserDataType.UdtComboItem();

            // 登録方法が物件新規の場合
            if (reuptake.Method == (int)SKeyGenericCode.sGenericCd.NewProject)
            {
                // 初期化処理
                SetInitProcessForNew();
                // This is set after SetInitProcessForNew, so the input's values replace whatever
                // the initialisation left in these controls, and the screen shows the new-project
                // registration state.
                action1.IsChecked = true;

                // 新規物件ならばチェックを外す
                collateBukens.IsChecked = false;
                // The project name is copied from the input without any check, so a null or empty
                // BukenName goes straight into the text box.
                newBukenName.Text = reuptake.BukenName;

            }
            // 登録方法が物件参照の場合
            else if (reuptake.Method == (int)SKeyGenericCode.sGenericCd.SelectProject)
            {
                // 初期化処理
                SetInitProcessForSelect();
                // This runs after SetInitProcessForSelect, for the same reason as in the
                // new-project branch: the option states chosen here are not overwritten by the
                // initialisation.
                action2.IsChecked = true;

                // 物件新規ならばチェックを外す
                collateBukens.IsChecked = false;

                // Fetches the project record for the selected number and waits for it before
                // SetBukenInformation runs. The two awaits run one after the other because the
                // second call needs the fetched record.
                UdtBukenInf bukenInf01 = await getBukenInformationFromNo(reuptake.SelectedNo);
                await SetBukenInformation(bukenInf01);

                // The information text is built only after SetBukenInformation has finished, so it
                // is produced once the screen holds the selected project.
                addInformationTextBlock.Text = _lm.makeInformation();
            }
            return true;
        }

        /// <summary>
        /// コンパスデータの読み込み
        /// </summary>
        public async Task<bool> execImportCompassTxtNoDispByViewModel()
        {
            try
            {
                // The flag is raised for the whole import and cleared in the finally block, so it
                // is reset on success, on the failure dialog and on an exception alike.
                noDispFlg = true;

                DataObject.UserDataType.UdtComboItem item = new DataObject.UserDataType.UdtComboItem();
                UdtCompassExcelImportInput input = new UdtCompassExcelImportInput();
                string[] inputFileName = new string[1];

                // The import always uses a one-element file list taken from the configured file
                // name. The unique key is copied from the text box as it stands.
                inputFileName[0] = Properties.Settings.Default.CV3_IMPORT_EXCEL_FILE_NAME;

                input.FilePath = inputFileName;
                input.UniqueKeyM = lanraNorUniqueKeyM.Text;

                // Runs the import through the view model's asynchronous command. Only HasError is
                // checked below, so a result without an error returns true whatever its other
                // flags say.
                NtlAsyncResult result = await ViewModel.ImportExcelAsync.ExecuteAsync(input);

                // The reasons are checked in a fixed order and only the first true flag is
                // reported: not logged in, no project, no edit permission, input error,
                // mixed-project data, then a generic reason. For example, if IsNotProject and
                // IsNothave are both true, only the missing-project reason is shown.
                if (result.HasError == true)
                {
                    KMessageDialog messageDialog = new KMessageDialog();
                    messageDialog.DisplayBtn = KMessageDialogButton.OK;
                    messageDialog.DisplayImage = KMessageDialogIcon.Error;

                    // This header ("import failed / reason") has one reason appended to it by each
                    // branch. The mixed-project branch is the exception: it replaces the whole
                    // message, so the header is dropped.
                    string message = "インポートに失敗しました\r\n\r\n理由：\r\n";

                    if (result.IsNotLoginUser == true)
                    {
                        // ログインがない場合
                        message = string.Concat(message, string.Format(CommonMessage.MSG_IS_LOGGED_IN_USER, KMessageConst.HINIYOUKINOU));
                    }
                    else if (result.IsNotProject == true)
                    {
                        // 物件が存在しない場合
                        message = string.Concat(message, string.Format(KMessageConst.GET_DATA_NODATA, KMessageConst.BUKKEN1));
                    }
                    else if (result.IsNothave == true)
                    {
                        // 物件編集権限なしの場合
                        message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_USER_EDIT_PROJECT_AUTH, KMessageConst.BUKKEN_EDIT_USER));
                    }
                    else if (result.IsInputError == true)
                    {
                        // インプット値で発生したエラー
                        switch (noDispHikaku)
                        {
                            // On the summary comparison screen, FirstCompassExcel gets the
                            // parent-side label and every other CmdType gets the child-side label.
                            case true:
                                // サマリ比較画面
                                if (input.CmdType == SSummaryComparisonType.FirstCompassExcel)
                                {
                                    // 正(親)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.SEI_MOTO)); ;
                                }
                                else
                                {
                                    // 誤(子)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.GO_KO)); ;
                                }
                                break;
                            // Off the comparison screen, only SecondCompassExcel gets the
                            // child-side message. Every other CmdType gets the already-set-project
                            // message.
                            case false:
                                // サマリ比較画面以外
                                if (input.CmdType == SSummaryComparisonType.SecondCompassExcel)
                                {
                                    // 誤(子)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.GO_KO)); ;
                                }
                                else
                                {
                                    // サマリ比較画面以外
                                    message = string.Concat(message, CommonMessage.MSG_ALREADY_PROJECT_SETTED);
                                }
                                break;
                        }
                    }
                    else if (result.IsBukenDataError == true)
                    {
                        // 異なる物件情報のデータが混在しているている場合
                        message = UdtMessage.MSG_IS_DIST_DATA;
                    }
                    else
                    {
                        // This is the fallback when HasError is true but none of the specific
                        // flags above is set.
                        message = string.Concat(message, CommonMessage.MSG_CRT_ERR_BONSAI);
                    }

                    SKxDialog formDialog = null;
                    // Shows the assembled message as a warning with a single OK button and the
                    // fixed title "Excel取込エラー". A copy of the type name is passed as the last
                    // argument.
                    formDialog = new SKxDialog(this, new DataObject.ViewModel.VmMessageDialog(message, "Excel取込エラー", KMessageDialogButton.OK, KMessageDialogIcon.Warning), new string[] { "KMessageDialog1" }, string.Copy(GetType().Name));
                    formDialog.showDialog(this);

                    // Import failures are reported by the dialog and this false return rather than
                    // by an exception.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Unexpected exceptions from the import or the dialog become an error dialog and a
                // false return. The finally block still resets the flag and the cursor.
                KMessageDialog.ShowErrorDialog(ex, base.GetType().Name, this);
                return false;
            }
            finally
            {
                noDispFlg = false;
                // The cursor is reset here even though this method never sets the wait cursor
                // itself.
                base.CursorNormal();
            }
        }

        /// <summary>
        /// コンパスサマリ比較画面.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> execImportCompassTxtNoDispHikakuByViewModel()
        {
            try
            {
                int? importType = null;

                // Maps the summary processing type derived from _lm.TPuid to an import option
                // code. FirstCompassExcel and SecondCompassExcel each map to their own code. Any
                // other type leaves importType null, so the input's ImportType keeps its default.
                switch (new UdtSummaryProcType(_lm.TPuid).Type) // タブＩＤしか持っていない
                {
                    case (int)SSummaryComparisonType.FirstCompassExcel:
                        importType = (int)ClientConstant.OPT_CODE.OPT03_OPT_COMPASS_EXCEL_07WARE_KTAI;
                        break;
                    case (int)SSummaryComparisonType.SecondCompassExcel:
                        importType = (int)ClientConstant.OPT_CODE.OPT03_OPT_COMPASS_EXCEL_08WARE_KTAI;
                        break;
                }

                noDispFlg = true;

                DataObject.UserDataType.UdtComboItem item = new DataObject.UserDataType.UdtComboItem();
                UdtCompassExcelImportInput input = new UdtCompassExcelImportInput();
                string[] inputFileName = new string[1];

                inputFileName[0] = Properties.Settings.Default.CV3_IMPORT_EXCEL_FILE_NAME;

                input.FilePath = inputFileName;
                input.UniqueKeyM = lanraNorUniqueKeyM.Text;

                // ImportType is written only when a mapping was found above.
                if(importType.HasValue)
                {
                    input.ImportType = (int)importType;
                }

                NtlAsyncResult result = await ViewModel.ImportExcelAsync.ExecuteAsync(input);

                if (result.HasError == true)
                {
                    // The error details are read from the concrete ImportExcelAsync before the
                    // message is built, because the generic branch appends the problem file name
                    // taken from them. If the command is another type, this cast throws and the
                    // catch returns false.
                    UdtExcelErrInformation errorInformation = ((ImportExcelAsync)ViewModel.ImportExcelAsync).ErrorInformation;
                    string message = "インポートに失敗しました\r\n\r\n理由：\r\n";

                    if (result.IsNotLoginUser == true)
                    {
                        // ログインがない場合
                        message = string.Concat(message, string.Format(CommonMessage.MSG_IS_LOGGED_IN_USER, KMessageConst.HINIYOUKINOU));
                    }
                    else
                    if (result.IsNotProject == true)
                    {
                        // 物件が存在しない場合
                        message = string.Concat(message, string.Format(KMessageConst.GET_DATA_NODATA, KMessageConst.BUKKEN1));
                    }
                    else
                    if (result.IsNothave == true)
                    {
                        // 物件編集権限なしの場合
                        message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_USER_EDIT_PROJECT_AUTH, KMessageConst.BUKKEN_EDIT_USER));
                    }
                    else
                    if (result.IsInputError == true)
                    {
                        // インプット値で発生したエラー
                        switch (noDispHikaku)
                        {
                            // On the comparison screen, each side gets two appended texts: the
                            // summary-file-not-adopted message and the comparison-project error,
                            // both labelled parent for FirstCompassExcel and child otherwise.
                            case true:
                                // サマリ比較画面.
                                if (input.CmdType == SSummaryComparisonType.FirstCompassExcel)
                                {
                                    // 物件参照の場合.

                                    // 正(親)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.SEI_MOTO)); ;
                                    // ダイアログの表示.
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_COMPARRISON_PJ_ERROR, KMessageConst.SEI_MOTO));
                                }
                                else
                                {
                                    // 誤(子)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.GO_KO)); ;
                                    // ダイアログの表示.
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_COMPARRISON_PJ_ERROR, KMessageConst.GO_KO));
                                }
                                break;

                            // Off the comparison screen, SecondCompassExcel gets the same two
                            // child-side texts. Every other CmdType gets the project-not-adopted
                            // message.
                            case false:
                                // サマリ比較画面以外.
                                if (input.CmdType == SSummaryComparisonType.SecondCompassExcel)
                                {
                                    // 誤(子)
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_SUMMARY_FILE, KMessageConst.GO_KO)); 
                                    // ダイアログの表示.
                                    message = string.Concat(message, string.Format(CommonMessage.MSG_IS_NOT_ADOPT_COMPARRISON_PJ_ERROR, KMessageConst.GO_KO));
                                }
                                else
                                {
                                    // サマリ比較画面以外.
                                    message = string.Concat(message, CommonMessage.MSG_IS_NOT_ADOPT_PROJECT);
                                }
                                break;
                        }
                    }
                    else
                    if (result.IsBukenDataError == true)
                    {
                        // 異なる物件情報のデータが混在しているている場合
                        message = UdtMessage.MSG_IS_DIST_DATA;
                    }
                    else
                    {
                        // Only this generic fallback adds the name of the file where the problem
                        // occurred. The other reasons are shown without a file name.
                        message = string.Concat(message, CommonMessage.MSG_CRT_ERR_BONSAI);
                        // サマリ比較はここでしか reportmsg 作っていないため内容を追加
                        message += "\r\n\r\n問題のあったファイル：\r\n" + errorInformation.ErrLocFileNme;
                    }

                    SKxDialog formDialog = null;
                    formDialog = new SKxDialog(this, new DataObject.ViewModel.VmMessageDialog(message, "Excel取込エラー", KMessageDialogButton.OK, KMessageDialogIcon.Warning), new string[] { "KMessageDialog1" }, string.Copy(GetType().Name));
                    formDialog.showDialog(this);

                    // As in the non-comparison import, failure is signalled by the dialog plus
                    // this false return.
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                KMessageDialog.ShowErrorDialog(ex, base.GetType().Name, this);
                return false;
            }
            finally
            {
                // The flag and cursor are reset on every exit, including the early returns inside
                // the try block.
                noDispFlg = false;
                base.CursorNormal();
            }
        }

        ///<summary>
        ///単位マスタからデータの取得する
        ///</summary>
        ///
        private async Task<IEnumerable<UdtMstTani>> getTaniMasterByDataOperator(int? bukenNo)
        {
            // Builds a single equality filter on BUKEN_NO. A null bukenNo is put into the filter
            // unchanged rather than being rejected here.
            List<KDataOperator> kdoList = new List<KDataOperator>();
            kdoList.Add(new KDataOperator("BUKEN_NO", SqlDbType.Int, bukenNo, KDataOperator.SKxDivMrk.Equal));
            KParameter kpMst_Tani = new KParameter();
            kpMst_Tani.DataOperatorList = kdoList;

            // The array from the master query is returned directly as the enumerable result.
            UdtMstTani[] ret = await _deCmn.GetMstTaniData(kpMst_Tani);

            return ret;
        }

        /// <summary>
        /// サマリファイル取込みの物件適用チェック用物件コード取得
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<bool> IsChkBukenCodeByDataOperatorAsync_Brinetro(UdtBukenInf bukenInf)
        {
            // The result stays false unless a registered project with this code is found and the
            // comparison conditions below hold.
            bool result = false;


            // 物件が既に登録されている場合の処理
            List<KDataOperator> kdoList = new List<KDataOperator>();

            // BUKEN_CD
            KDataOperator kDataOperator = new KDataOperator("BUKEN_CD", SqlDbType.VarChar, bukenInf.BUKEN_CD, KDataOperator.SKxDivMrk.Equal, true);
            kdoList.Add(kDataOperator);
            // The filter is stored on the shared _kp field, replacing any earlier
            // DataOperatorList, so later calls that use _kp see this BUKEN_CD filter until
            // something else replaces it.
            _kp.DataOperatorList = kdoList;

            // 物件_基本に登録物件の物件ＮＯが存在するか確認する
            UdtBukenJbhnRet[] jbhnNoArr = await _deProject.GetBukenJbhn(_kp);
            // If no row matches the code, the method returns false. When several rows match, only
            // the first row's BUKEN_NO is used.
            if (jbhnNoArr.Count() > 0)
            {
                int bukenNo = jbhnNoArr[0].BUKEN_NO;
                // Returns true only on the comparison screen (noDispHikaku true) when the found
                // project number differs from the number already held for the same side. Example:
                // with FirstCompassExcel, found 12 and FirstBukenNo 15, the result is true; found
                // 15 gives false; with noDispHikaku false it is always false.
                if (ViewModel.SummaryComparisonType == SSummaryComparisonType.FirstCompassExcel)
                {
                    if (noDispHikaku == true && bukenNo != ViewModel.FirstBukenNo)
                    {
                        result = true;
                    }
                }
                else if (ViewModel.SummaryComparisonType == SSummaryComparisonType.SecondCompassExcel)
                {
                    if (noDispHikaku == true && bukenNo != ViewModel.SecondBukenNo)
                    {
                        result = true;
                    }
                }
            }

            // Any other SummaryComparisonType also falls through to false here.
            return result;
        }

    }
}
