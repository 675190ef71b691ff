// Out of the build: D000_010_Loaded, takeInPlaceSelect_Click, excecLoaded, getGyoIdNo, SetHaitaAsync, getProjectInfAsync, getProjectDALRIVOInfAsync and getSedaiKanriListAsync (the program's are in .DataTypeSelectionChanged; these use DbUtil/KsUser SQL on KS_BUKEN_T, ProjectInfViewModel, the option dialogs D002_110/D002_130/EstimateProOption/NsEstimateProOption and controls the screen does not have).
// They repeat what the program's own pieces do: the program's D000_010_Loaded now runs initAsync (.InitAsync) through excecLoaded; the import target is chosen by execProjectInfInquiryClik (.InitAsync, the C010_010_ProjectBuken dialog); the service calls are getHaitaInfo, GetProjectInf, GetProjectDALRIVOInf, GetShitenMitsumorikiSedaiKanri (.GetProjectInf) and D000_DataImport.svc/GetUchiwakeMeisaiGyoIdNo (getGyoIdNo).
// Where a piece of the program declares a member of the same name, the member here has words added to its name.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using BRATEFEN;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows.Controls;
using System.Linq;
using SYMETEC_KBL_LIB;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D000_010_DataImport
    {
        /// <summary>
        /// ウィンドウロード時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void D000_010_LoadedWithNameUpper(object sender, RoutedEventArgs e)
        {
            // excecLoaded resets the import options and loads the name lists and check lists. When
            // it reports failure, the window is closed.
            if (!await this.excecLoaded()) { this.Close(); }
            //コンボボックス等の設定が終わった時点で、下記フィールドにインスタンスをセットする。
            this.name_upper_button = this.nameUpper;
            this.bui_edit_button = this.bui;
            this.yanefuki = this.tekiyoLineCheck;
            this.zero_button = this.zero;
            this.round_button = this.round;
        }

        /// <summary>
        /// 取込先 Selectボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void takeInPlaceSelectByOptionDialog(object sender, RoutedEventArgs e)
        {
            // The system type decides which option dialog chooses the import target. Each branch
            // copies the chosen process number and that dialog's settings into this window's
            // fields and controls. Any other system type throws SystemException with
            // ERR_UNEXPECTED_PROCESS.
            switch (this.systemType)
            {
                case ClientConstant.SystemType.SEKKEI:
                    #region 設計
                    using (D002_110_TakeInPlaceSelectS dialog = new D002_110_TakeInPlaceSelectS())
                    {
                        var result = dialog.ShowDialog();
                        // A null or false dialog result both count as cancel. The method returns
                        // before selectedProjecNo or any option is changed, so the previous
                        // selection stays in effect.
                        if (!result.HasValue || !result.Value) { return; }

                        // 元データ取込の画面情報
                        this.selectedProjecNo = dialog.processNo;
                        this.mihitsuEstimate.IsChecked = dialog.mihitsuEstimate;
                        this.seikyuDataOnlyOut.IsChecked = dialog.seikyuDataOnlyOut;
                        this.haitaFlag.IsChecked = dialog.haitaFlag;
                        this.tekiyoRows.IsChecked = dialog.tekiyoRows;
                        this.zeroKingakuOut.IsChecked = dialog.zeroKingakuOut;
                    }
                    #endregion
                    break;
                case ClientConstant.SystemType.ESTIMATE:
                    #region 見積
                    using (EstimateProOption dialog = new EstimateProOption())
                    {
                        // EstimateProOption must load successfully before its option checkboxes
                        // and their captions are made visible. A load failure throws
                        // DialogException carrying this window's title.
                        if (!dialog.excecLoaded()) { throw new DialogException(Display.ERR_DIALOG_OPEN, this.Title); }
                        dialog.mihitsuEstimate.Visibility = Visibility.Visible;
                        dialog.cpMihitsuEstimate.Visibility = Visibility.Visible;
                        dialog.seikyuDataOut.Visibility = Visibility.Visible;
                        dialog.cpSeikyuDataOut.Visibility = Visibility.Visible;
                        dialog.haitaDataOut.Visibility = Visibility.Visible;
                        dialog.cpHaitaDataOut.Visibility = Visibility.Visible;
                        dialog.zeroDataOut.Visibility = Visibility.Visible;
                        dialog.cpZeroDataOut.Visibility = Visibility.Visible;
                        if (!dialog.excecLoaded()) { throw new DialogException(Display.ERR_DIALOG_OPEN, this.Title); }

                        var result = dialog.ShowDialog();
                        if (!result.HasValue || !result.Value) { return; }

                        // 元データ取込の画面情報
                        this.selectedProjecNo = dialog.processNo;
                        // These lines copy the dialog checkboxes' nullable checked states, not the
                        // controls themselves, so the values are fixed at the moment the dialog
                        // closes.
                        this.mihitsuEstimate.IsChecked = dialog.mihitsuEstimate.IsChecked;                      // 未引設定
                        this.seikyuDataOnlyOut.IsChecked = dialog.seikyuDataOut.IsChecked;                      // 請求データのみ出力
                        this.haitaFlag.IsChecked = dialog.haitaDataOut.IsChecked;                               // 配他データ出力
                        this.zeroKingakuOut.IsChecked = dialog.zeroDataOut.IsChecked;                           // 明細0円データ出力
                        this.comment_selected_num = (int)dialog.rdComment2Import.IsChecked;                     // コメント２取込先対応
                    }
                    #endregion
                    break;
                case ClientConstant.SystemType.SELTAVIK:
                    #region Seltavik
                    using (NsEstimateProOption dialog = new NsEstimateProOption())
                    {
                        if (!dialog.excecLoaded()) { throw new DialogException(Display.ERR_DIALOG_OPEN, this.Title); }
                        var result = dialog.ShowDialog();
                        if (!result.HasValue || !result.Value) { return; }

                        // 元データ取込の画面情報
                        this.selectedProjecNo = dialog.processNo;
                        this.mihitsuEstimate.IsChecked = dialog.mihitsuEstimate.IsChecked;                      // 未引設定

                        // These Seltavik settings are the same fields that
                        // excecLoadedByHanyoMeishoAll resets to null, so they hold values only
                        // after a Seltavik selection has been confirmed.
                        this.comment2Import = dialog.comment2Import;                                // Comment2取込先
                        this.comment3Restore = dialog.comment3Restore;                              // Comment3復元
                        this.seltavikKami = dialog.seltavikKami;                                      // Ｎｅｓｔｅｅｍ紙幅
                        // Only the checked state of seltavikApliket is copied, not the control, so
                        // later changes in the closed dialog cannot reach this window.
                        this.seltavikApliKbn = dialog.seltavikApliket.IsChecked;                      // Ｎｅｓｔｅｅｍ取得区分
                        this.seltavikTekiyoReplace = dialog.seltavikTekiyoReplace;                    // Ｎｅｓｔｅｅｍ摘要置換
                        this.seltavikTekiyoKbn = dialog.seltavikTekiyoKbn;                            // Ｎｅｓｔｅｅｍ摘要区分
                        this.seltavikTekiyouJodan = dialog.seltavikTekiyouJodan;                      //  98 Ｎｅｓｔｅｅｍ摘要(上段)
                        this.seltavikTekiyouGedan = dialog.seltavikTekiyouGedan;                      //  99 Ｎｅｓｔｅｅｍ摘要(下段)
                        this.seltavikTekiyouReplaceCharacter = dialog.seltavikTekiyouReplaceCharacter;// 100 Ｎｅｓｔｅｅｍ摘要文字列置換時の置換文字
                    }
                    #endregion
                    break;
                case ClientConstant.SystemType.COMM:
                    #region i-NOTE
                    // The i-NOTE dialog is shown directly, without any load call beforehand, and
                    // it supplies the comment 2 target, the price 1 conversion and the form total.
                    using (D002_130_TakeInPlaceSelectIComment2 dialog = new D002_130_TakeInPlaceSelectIComment2())
                    {
                        var result = dialog.ShowDialog();
                        if (!result.HasValue || !result.Value) { return; }

                        // 元データ取込の画面情報
                        this.selectedProjecNo = dialog.processNo;
                        this.comment2Import = dialog.comment2Import;      // Comment2取込先
                        this.kakaku1Import = dialog.kakaku1Import;        // 価格1取込変換
                        this.keishikiTotal = dialog.keishikiTotal;        // 契約者印取込時様式計算
                    }
                    #endregion
                    break;
                default:
                    throw new SystemException(Display.ERR_UNEXPECTED_PROCESS);
            }

            #region 初期化処理
            // 建具類名称上げ　使用する箇所を使用禁止Visibleに更新
            if (this.selectedProjecNo != null)
            {
                // The name-raise controls hidden by excecLoadedByHanyoMeishoAll become visible
                // only once a process number has been chosen. With a null number they stay hidden.
                foreach (var item in this.NAME_UPPER_CONTROLS)
                {
                    item.Visibility = Visibility.Visible;
                }
            }

            // 取込先の設定、情報を取得し表示
            var projectInf = await this.getProjectInfAsync(this.selectedProjecNo);
            // getProjectInfAsync returns null for a null number, so null counts as an error only
            // when a number was actually chosen. In that case SystemException is thrown with
            // ERR_UNEXPECTED_VALUE.
            if (projectInf == null && this.selectedProjecNo != null) { throw new SystemException(Display.ERR_UNEXPECTED_VALUE); }
            // With no process number, an empty UdtProjectInf from Create() is used, so the flag
            // fields below always have an object to read.
            this.projectInf = projectInf ?? K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtProjectInf.Create();
            // openedProjectInf is a copy taken at this point, and the title below reads from this
            // copy, not from projectInf.
            this.openedProjectInf = this.projectInf.CopyValue();
            // Each flag that is 0 shows KEird instead of a number. For example,
            // NAME_UPPER_OTHERCLASS 3 shows "3", and 0 shows KEird.
            this.name_upper_otherclass.Text = this.projectInf.NAME_UPPER_OTHERCLASS == 0 ? KEird : this.projectInf.NAME_UPPER_OTHERCLASS.ToString();
            this.rows_seikyu_flag.Text = this.projectInf.ROWS_SEIKYU_FLAG == 0 ? KEird : this.projectInf.ROWS_SEIKYU_FLAG.ToString();
            this.zero_nuki_flag.Text = this.projectInf.ZERO_NUKI_FLAG == 0 ? KEird : this.projectInf.ZERO_NUKI_FLAG.ToString();
            this.seisan_print_flag.Text = this.projectInf.SEISAN_PRINT_FLAG == 0 ? KEird : this.projectInf.SEISAN_PRINT_FLAG.ToString();
            this.kokyo_info_flag.Text = this.projectInf.KOKYO_INFO_FLAG == 0 ? KEird : this.projectInf.KOKYO_INFO_FLAG.ToString();
            this.haita_edaban_cut_flag.Text = this.projectInf.HAITA_EDABAN_CUT_FLAG == 0 ? KEird : this.projectInf.HAITA_EDABAN_CUT_FLAG.ToString();

            // 取込元のExcelID番号を取得し表示
            await this.getGyoIdNo();
            #endregion

            // ﾀｲﾄﾙの作成
            string check = "";
            // Only SELTAVIK puts a prefix before the process-number label. All other types leave
            // check empty.
            switch (this.systemType)
            {
                // For SELTAVIK, check becomes 見積, so the title reads 見積工程番号. Every other type
                // leaves check empty.
                case ClientConstant.SystemType.SELTAVIK:
                    check = "見積";
                    break;
            }
            // The title is extended with += and never reset here, so each confirmed selection
            // appends another segment. PadLeft(6, '0') turns buken_no 42 into "000042" and leaves
            // numbers of six or more digits whole.
            this.Title += " ----BuKen_No : " + this.buken_no.ToString().PadLeft(6, '0') + "   " +
                                    "物件名 : " + this.openedProjectInf.PJ_Name_1 + " " + this.openedProjectInf.PJ_Name_2 + "   " +
                                   check + "工程番号 : " + this.openedProjectInf.PJ_No_Hyoji;
            // システム取り込みボタンを押したとき
            this.setGenba();
        }

        /// <summary>
        /// データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> excecLoadedByHanyoMeishoAll()
        {
            // Excelﾌｧｲﾙ選択 使用禁止
            this.ok.IsEnabled = this.cancel.IsEnabled = false;

            // 取込先の初期化
            this.takeInPlaceHeader.Header = Display.TXT_TAKE_IN_PLACE;
            // Resets every import option to unchecked, null or false, with comment_selected_num
            // set to -1. A following target selection therefore starts from defaults rather than
            // from a previous dialog's values.
            this.mihitsuEstimate.IsChecked = false;
            this.seikyuDataOnlyOut.IsChecked = false;
            this.haitaFlag.IsChecked = false;
            this.zeroKingakuOut.IsChecked = false;
            this.comment2Import = null;
            this.comment3Restore = null;
            this.kakaku1Import = null;
            this.keishikiTotal = null;
            this.comment_selected_num = -1;
            this.tanka_yusen_cp = false;
            this.tanka_yusen_es = false;
            this.tekiyoJodan = null;
            this.tekiyoGedan = null;
            this.tekiyoRows.IsChecked = false;
            this.seltavikKami = null;
            this.seltavikApliKbn = null;
            this.seltavikTekiyoReplace = null;
            this.seltavikTekiyoKbn = null;
            this.seltavikTekiyouJodan = null;
            this.seltavikTekiyouGedan = null;
            this.seltavikTekiyouReplaceCharacter = null;
            foreach (var item in this.NAME_UPPER_CONTROLS)
            {
                // Hidden keeps the controls' layout space while they are invisible, so showing
                // them later does not shift the rest of the window.
                item.Visibility = Visibility.Hidden;
            }

            var dispHanyoBan = SYMETEC_COMMON_LIB.Constant.CommonConstant.HANYO_BAN_KAKI_TORIKOMI_HYOJI_KBN;
            // When the application's option code is ESTIMATE_PRO, the estimate import display
            // number is used instead of the default import display number for loading the name
            // list.
            if ((ClientConstant.OPT_CODE)((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ESTIMATE_PRO)
            {
                dispHanyoBan = SYMETEC_COMMON_LIB.Constant.CommonConstant.HANYO_BAN_MITSUMORI_TORIKOMI_HYOJI_KBN;
            }
            this.HanyoMeishoDataList = await GetHanyoMeishoAllExecAsync(dispHanyoBan);
            // HanyoMeishoData is the loaded list sorted by OUTPUT_ORDER.
            this.HanyoMeishoData = LINQ.Select.FromList(this.HanyoMeishoDataList).ToIEnum_Sort(x => x.OUTPUT_ORDER);
            this.baseDir = Properties.Resources.directry_base + Properties.Resources.directry_import;
            // Both check lists are built from the highest-version file path found under baseDir,
            // which is the base directory plus the import directory from the resources.
            var version_base_file_dir = CommonUtil.GetMaxUpFileVersionPath(this.baseDir);
            this.torikomiCheckList = DataGridControlUtil.CreateVmCheckList(Properties.Resources.section, Properties.Resources.carryin_excelname, version_base_file_dir);
            // A null check list, or a null CI-NET list below, ends loading with false. ok and
            // cancel then stay disabled from the first step of this method.
            if (torikomiCheckList == null) { return false; }
            this.torikomiCheckListCINET = DataGridControlUtil.CreateVmCheckListImport(Properties.Resources.section, Properties.Resources.carryin_excelname, version_base_file_dir);
            if (torikomiCheckListCINET == null) { return false; }

            // バージョンを初期化
            setVirsionCombo();

            // 表示状態を更新
            setDispState();

            ((App)Application.Current).CenterWindow(this);

            // true is returned only after both check lists exist and the version combo and display
            // state have been set.
            return true;
        }

        /// <summary>
        /// 行IDを取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getGyoIdNoByUserLock()
        {
            // Reads the row ID number and the change-zenwari flag for buken_no and
            // hanyo_meisho_data into Gyo_Id_No and Change_ZenWariFlag.
            try
            {
                DATA_IMP_CNT_RT<int, int> result = new DATA_IMP_CNT_RT<int, int>();

                using (DataImportCount_RetBM dataImportCount_RetBM = new DataImportCount_RetBM())
                {
                    // LockExecUserFunctionAsync supplies the db and user name to the lambda, which
                    // runs the count query with the fixed argument "0".
                    result = await KsUser.LockExecUserFunctionAsync(
                    async (db, user_name) =>
                    {
                        return await dataImportCount_RetBM.GetDataImportCount_Ret(db, buken_no, hanyo_meisho_data, "0");
                    });
                    // A null GYO_ID or CHANGE_ZENWARI_FLAG is stored as 0, so the two fields
                    // always end up holding numbers.
                    Gyo_Id_No = result.GYO_ID == null ? 0 : (Int32)result.GYO_ID;
                    Change_ZenWariFlag = result.CHANGE_ZENWARI_FLAG == null ? 0 : (Int32)result.CHANGE_ZENWARI_FLAG;

                }
                return true;
            }
            catch (Exception ex)
            {
                // Only these four exception types are shown as errors, setting DialogResult to
                // true and returning false. Any other exception is rethrown with throw so its
                // stack trace is kept.
                if (ex is ExecFailException || ex is NotExistDataColumnException || ex is NotExistException || ex is TargetDataCanNotLockException)
                {
                    MessageDisplay.ShowError(new KsUserMessageArgs(ex));
                    this.DialogResult = true;
                    return false;
                }

                throw;
            }
        }

        /// <summary>
        /// 物件の配他フラグを取得し、配他データ出力に設定します。
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <returns></returns>
        public async Task<bool> SetHaitaByDbUtilAsync(int? bukenNo)
        {
            // 現在の物件の配他フラグを取得
            using (var db = new DbUtil(KsUser.GetServer()))
            {
                // BUKEN_NO is passed as the bound parameter :BUKEN_NO. When IsDbNull reports the
                // project's HAITA_FLAG as NULL the box is unchecked, and otherwise it is checked.
                if (db.IsDbNull("KS_BUKEN_T.HAITA_FLAG", "KS_BUKEN_T.BUKEN_NO = :BUKEN_NO",
                    new Dictionary<string, object>() { { "BUKEN_NO", bukenNo } }))
                {
                    this.haitaFlag.IsChecked = false;
                }
                else
                {
                    this.haitaFlag.IsChecked = true;
                }
            }

            await failWaiter.Delay(1);

            // Every path that completes returns true, and failures surface only as exceptions.
            return true;
        }

        /// <summary>
        /// プロジェクト情報を取得します。
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<UdtProjectInf> getProjectInfByViewModelAsync(int? projectNo)
        {
            // A null project number returns null without any service call, which the selection
            // handler treats as no target chosen.
            if (projectNo == null) { return null; }

            try
            {

                // BukenNo is set in the initializer before GetProjectInfAll runs. SetPropertyData
                // must follow that call before ProjectInf is read.
                using (ProjectInfViewModel vm = new ProjectInfViewModel(new UdtProjectInf { PROJECT_NO = projectNo }) { BukenNo = this.buken_no })
                {
                    await vm.GetProjectInfAll();
                    vm.SetPropertyData();
                    // The DALRIVO result is discarded here. The call is made for what
                    // GetProjectDALRIVOInfAsync does when it fetches, and its return value is not
                    // used.
                    await this.getProjectDALRIVOInfAsync(projectNo);
                    return vm.ProjectInf;
                }
            }
            catch (Exception ex)
            {
                // Unlike the row ID read, TargetDataCanNotLockException is not caught here. Only
                // these three types lead to an error message and a null result, and all others are
                // rethrown.
                if (!(ex is ExecFailException || ex is NotExistDataColumnException || ex is NotExistException)) { throw; }

                MessageDisplay.ShowError(new KsUserMessageArgs(ex));
                this.DialogResult = true;
                return null;
            }
        }

        /// <summary>
        /// プロジェクト設備個別情報を取得します。
        /// </summary>
        /// <param name="projectNo"></param>
        /// <returns></returns>
        private async Task<UdtProjectDALRIVOInf> getProjectDALRIVOInfBySinsaAsync(int? projectNo)
        {
            // A null project number returns null. Any other number is cast to int and passed to
            // SinsaConstData.GetProjectDALRIVOInfAsync.
            return projectNo == null ? null : await SinsaConstData.GetProjectDALRIVOInfAsync((int)projectNo);
        }

        /// <summary>
        /// 対象物件の部位一覧を取得します。
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListByViewModelAsync(UdtBukenInf bukenInf)
        {
            // BukenInf is set before GetSedaiKanriListData runs, and SedaiKanriList is read inside
            // the using block, before the view model is disposed.
            using (SedaiKanriViewModel vm = new SedaiKanriViewModel() { BukenInf = bukenInf })
            {
                await vm.GetSedaiKanriListData();
                return vm.SedaiKanriList;
            }
        }

    }
}
