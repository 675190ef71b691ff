// Out of the build: another version's C062_010_Loaded and getComboBoxItemsAsync, written against another framework
// (ExportLibrary .exp extractor, CachedFileExtractor, progress allocators, Libs.Sql.TM5002_SqlFunction direct SQL,
// Service.T3140_*/T3070_* clients, Helper.ProjectBukenDataHelper). They repeat the program's own members:
// NoFrameWindow_Loaded (.NoFrameWindowLoaded: FileUtility.DecryptFile/UnzipFile, readFile) opens the .exp file and
// InitCombobox (.InitCombobox: Z010_HanyoName.svc, Z010_Shiten.svc) loads the period and branch lists.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;
using KSystemValues = SYMETEC_COMMON_LIB.Common.Utility.KSystemValues;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using ProgressWindowAllocate = K_ESCOMPASS_CLIENT.Utility.AsyncProgressWindowAllocator;
using ExportCommon = K_ESCOMPASS_CLIENT.Common.ExportLibrary.ExportLibraryCommon;


namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C062_010_ProjectBukenImport : KXamRibbonWindow
    {
        /// <summary>
        /// 画面が開かれた時
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private async void C062_010_Loaded(object sender, RoutedEventArgs e)
        {
            // Only import mode does anything here: the .exp file is unpacked, its entries are
            // checked, and the read project/buken rows are turned into grid rows; in any other
            // mode the handler returns with nothing done.
            if(impexpMode == IMP_EXP_SEL_MODE.IMPORT)
            {
                // ウィンドウハンドル取得
                var hWnd = new System.Windows.Interop.WindowInteropHelper(this);
                // The progress window is owned by this window's native handle so it stays in front
                // of it; the same instance also runs the shiten job in getComboBoxItemsAsync, so
                // it must exist before that method takes its import-only branch.
                this.progressWin_Inport =
                    new Z090_010_ProgressWindow(hWnd.Handle, message: Display.MSG_UCHIWAKE_IMPORT);

                // .expファイルの解凍

                var unZipAllocator = new ProgressWindowAllocate(this.progressWin_Inport, 5);
                // The job's result becomes tempDirectory, the folder the .exp contents were
                // unpacked into; the rest of the handler reads the data zip from it, and it is
                // deleted again when an entry is rejected.
                this.tempDirectory = await this.progressWin_Inport.AsyncProgressJob(async (worker, progressController, state) =>
                {
                    // The allocator's total of 5 is shared by two slices of 1, one for unpacking
                    // the .exp here and one for unpacking the inner zip further down.
                    var extractAllocator = unZipAllocator.Create(1);
                    // Only HeaderViolationException is caught, so any other failure while
                    // unpacking leaves the job through the progress window rather than through the
                    // null path below.
                    try
                    {
                        // The returned directory holds everything unpacked from the .exp; the
                        // extractor reports progress through both the slice and the controller.
                        return await ExportCommon.ExtractAllFilesInExpFileAsync(this.exportedFile, extractAllocator, progressController);
                    }
                    catch(HeaderViolationException ex)
                    {
                        // The exception text is kept as the error code, and returning null sends
                        // control into the close branch below, which shows it.
                        this.errorCd = ex.Message;
                        // Null is the one signal the caller checks, so a header failure and any
                        // null from the extractor end the same way.
                        return null;
                    }                    
                });

                // A message is shown only when an error code was recorded; a null result without
                // one closes the window without a message.
                if (this.tempDirectory == null)
                {
                    // IsNullOrWhiteSpace means an error code made only of spaces counts as absent,
                    // so no message is shown for it.
                    if(!string.IsNullOrWhiteSpace(this.errorCd))
                    {
                        K_ESCOMPASS_CLIENT.Common.ExportLibrary.ExportErrorUtility.ShowErrorMessage(this.errorCd);
                    }
                    // Returning straight after Close keeps the code below, which needs
                    // tempDirectory, from running on a closed window.
                    this.Close();
                    // Nothing has been read yet at this point, so there is nothing to undo before
                    // leaving.
                    return;
                }

                // The selection result starts empty, so the caller gets an empty sequence rather
                // than null if no rows are picked.
                this.retSelectedBuken = Enumerable.Empty<UdtIOProjectBukenInf>();

                //Exportファイルの中の"Default"展開先ディレクトリの取得
                this.decryptedZipFile = ExportCommon.GetDataZipFileFromExpDir(this.tempDirectory);

                // ZIP解凍
                var zipExtractor = new CachedFileExtractor(this.decryptedZipFile, DefinedPath.RootPath);

                // Files unpacked under the local output library folder are dropped from the check
                // loop through a prefix test on their full path.
                var localOutputLibraryDir = DefinedPath.LOCAL_APP_FOLDER_PATH.CombineToDirectory(
                    K_ESCOMPASS_CLIENT_LIB.WorkFolderData.COLLECTION.LOCALOUTPUTLIBRARY).FullName;
                // The local control library folder is dropped the same way, so only the remaining
                // entries have to pass the data checks.
                var localControlLibraryDir = DefinedPath.LOCAL_APP_FOLDER_PATH.CombineToDirectory(
                    K_ESCOMPASS_CLIENT_LIB.WorkFolderData.COLLECTION.LOCALCONTROLLIBRARY).FullName;

                // The second slice of 1 from the same allocator covers the inner zip extraction.
                var extractAllocator2 = unZipAllocator.Create(1);

                // Declared apart from the call so the type is visible; its value comes from
                // ExtractAll on the next line.
                IEnumerable<CachedFileExtractor.ExtractedInfo> extractedInfos;

                // Each ExtractedInfo pairs the zip entry with the file written to disk: the filter
                // below uses the disk path, and the loop uses the entry name.
                extractedInfos = zipExtractor.ExtractAll(extractAllocator2);

                // ZIP読み込み
                var currentDirectory = Directory.GetCurrentDirectory() + @"\exportDir";
                // Where is evaluated lazily, so the prefix test runs while the foreach walks the
                // entries.
                var neccessaryFiles = extractedInfos.Where(info => !info.unZipedFile.FullName.StartsWith(localOutputLibraryDir) &&
                                                                !info.unZipedFile.FullName.StartsWith(localControlLibraryDir));

                // Each kept entry must be accepted by the estimate-data check or the attach-data
                // check; the first one rejected by both deletes the temp folder, shows the message
                // held in checkResult and closes with DialogResult false.
                foreach (var hoge in neccessaryFiles)
                {
                    // Zip entry names always use '/' as separator, so the path parts come out the
                    // same whatever the local separator is.
                    var splitedPath = hoge.extractedEntry.FullName.Split('/').ToArray();

                    /*「UdtIOProjectBukenInf.xml」の読み込み*/
                    if (checkReadEstimateData(currentDirectory, splitedPath) || checkReadAttachData(currentDirectory, splitedPath))
                    {

                    }
                    else
                    {
                        // 生成したexpファイルを削除
                        Directory.Delete(this.tempDirectory.FullName, true);

                        //エラーメッセージ
                        ErrorMessageData mesdata = this.checkResult.checkContent;
                        // The message ID and arguments come from checkResult, which the two check
                        // methods fill in when they reject an entry.
                        MessageBoxShowLogic mb = new MessageBoxShowLogic();
                        // The message is shown before the window closes, so the user sees why the
                        // import stopped.
                        mb.ShowMessageBox(mesdata.MessageID, mesdata.Args);

                        // DialogResult false tells the caller the import did not finish.
                        this.DialogResult = false;
                        // The window closes with the temp folder already removed.
                        this.Close();
                        // The return skips the grid conversion below, so a rejected file leaves
                        // boundProjectBukenInf as it was.
                        return;
                    }
                }

                //　部件一覧データを画面表示用に変換し格納(参照型のため、全体で使用)
                boundProjectBukenInf = importProjectBukenList.Select((item => new VmProjectBukenSpread() { ProjectBuken = item.GetDownCast() })).ToArray();

                // Only under the teldalix option code are blank SOKATSU_SONOTA_YOBI_MIDASHI_1
                // values given a default.
                if (App.Current.OptionCode == ClientConstant.OPT_CODE.teldalix)
                {
                    // The grid rows share their ProjectBuken objects with the import list through
                    // GetDownCast, so the change shows in both places.
                    foreach (VmProjectBukenSpread vm in this.boundProjectBukenInf)
                    {
                        // IsNullOrEmpty fills both null and "", but a value of only spaces is
                        // kept.
                        if (string.IsNullOrEmpty(vm.ProjectBuken.SOKATSU_SONOTA_YOBI_MIDASHI_1))
                        {
                            // The default is the Value of the WF_STATUS_DIC_OPCD_6 entry whose Key
                            // is the C000 member's name.
                            vm.ProjectBuken.SOKATSU_SONOTA_YOBI_MIDASHI_1
                                 = Model.Z006_LanranorCustomCommon.WF_STATUS_DIC_OPCD_6.Where(x =>
                                    x.Key == Z006_LanranorCustomCommon.WF_STATUS_ENUM_OPCD_6.C000.ToString()).FirstOrDefault().Value.ToString();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// エクスポート専用項目の読み込みを行う。
        /// </summary>
        /// <returns>成功・失敗</returns>
        private async Task<bool> getComboBoxItemsAsync()
        {
            // Only exceptions that ClientLibUtility.AbortsOnThrow accepts are caught and wrapped;
            // the rest pass to the caller unchanged.
            try
            {
                // In import mode nothing needs loading, so the method reports success right away;
                // everything below runs only for export.
                if (this.impexpMode == IMP_EXP_SEL_MODE.IMPORT)
                {
                    // True here only means there was nothing to load.
                    return true;
                }
                // The general-name lookup asks for two categories at once: HK024 and HK025.
                var paramHanyoName = new List<UdtHanyoNamePrm>();
                paramHanyoName.Add(new UdtHanyoNamePrm(ClientConstant.HANYO_KBN_ENUM.HK024__SEDAI.ToValueString()));
                paramHanyoName.Add(new UdtHanyoNamePrm(ClientConstant.HANYO_KBN_ENUM.HK025__ETANA_BANGO_CNT.ToValueString()));

                // The combined result is kept as mitsumorikiList; later its first entry is the
                // parameter for the T3070 request.
                this.mitsumorikiList = await this.getHanyoNameKbnListAsync(paramHanyoName);

                // The HK025 code is kept as a string so it can be compared with each result's
                // HANYO_MEISHO_KBN after ToString.
                var paramMitsumorikiStr = ((ClientConstant.HANYO_KBN_ENUM.HK025__ETANA_BANGO_CNT.ToValueString())).ToString();
                // If the lookup gave null or had no HK025 entry, the count is taken from the
                // project's own settings instead.
                if (this.mitsumorikiList == null || !(this.mitsumorikiList.Where(e => e.HANYO_MEISHO_KBN.ToString() == paramMitsumorikiStr).Any()))
                {
                    //集計_プロジェクト内設定取得
                    UdtIOProjectBukenInf searchProjectBuken = new UdtIOProjectBukenInf();
                    // The three key fields copied from targetProject pick the project whose
                    // summary settings are read.
                    searchProjectBuken.JUCHU_GUMI_CD = this.targetProject.JUCHU_GUMI_CD;
                    searchProjectBuken.JUCHU_SEIZO_NO = this.targetProject.JUCHU_SEIZO_NO;
                    searchProjectBuken.PROJECT_BUKEN_CD = this.targetProject.PROJECT_BUKEN_CD;

                    // f is used only to turn ETNA_COUNT into an integer before formatting.
                    Libs.Function f = new Libs.Function();

                    // The settings request is sent without await, so the method waits for the
                    // reply here.
                    var shuSetteiData = new Service.T3140_GetShukei_Projectsettei_Service(true).Send_GetShukei_Projectsettei(searchProjectBuken);

                    // A missing reply or missing Groups means no count can be built, so the method
                    // fails.
                    if (shuSetteiData == null || shuSetteiData.Groups == null)
                    {
                        return false;
                    }
                    // Groups is used as one object here, and its ETNA_COUNT gives the count.
                    var localDatas = shuSetteiData.Groups;
                    var resultList = new List<UdtHanyoNameRet>();
                    // The count is written as four digits, so 7 becomes "0007" and 123 becomes
                    // "0123".
                    resultList.Add(new UdtHanyoNameRet(this.targetProject.JUCHU_GUMI_CD, this.targetProject.JUCHU_SEIZO_NO, f.ConvertWMINtoint(localDatas.ETNA_COUNT).ToString("0000")));
                    // The lookup result is replaced by this one-item list built from the project
                    // settings.
                    this.mitsumorikiList = resultList;
                }

                // The shiten list feeds the progress job, the Shitorikata handling and the sedai
                // matching below.
                this.shitenList = await this.getShitenListAsync();

                // Without a shiten list none of those steps can run, so the method fails here.
                if (shitenList == null)
                {
                    // Returning here also skips the progress job.
                    return false;
                }

                // The copy is made outside the job, and the job builds the shiten name list from
                // it.
                var localtmpShitenDatas = shitenList.ToList();

                // [名称マスタの施展が使用可能かどうかのフラグ]
                // "9"：　　　　名称マスタから施展データ取得
                // "9"以外：　LanraNor標準書式の施展が名称マスタより優先される場合
                if (App.Current._systemProperty.ShitenSelectMode == KSystemValues.SYSTEM_MST_SHITEN)
                {
                    // This allocator has a total of 10, and the job takes a slice of 2 for the
                    // shiten name request.
                    var allocator = new ProgressWindowAllocate(this.progressWin_Inport, 10);
                    // The job's result is the shiten name list; null means the name request
                    // failed.
                    var localDatas = await this.progressWin_Inport.AsyncProgressJob(async (worker, progressController, state) =>
                    {
                        // The slice is sized within the total set two lines above.
                        var GetShitenNmAllocator = allocator.Create(2);
                        // The slice is handed to the progress controller, so the job's progress
                        // counts against it.
                        progressController.アロケート情報設定(GetShitenNmAllocator);
                        // The same three keys as the settings request pick the project whose names
                        // are read.
                        var searchProject = new UdtIOProjectBukenInf();
                        searchProject.JUCHU_GUMI_CD = this.targetProject.JUCHU_GUMI_CD;
                        searchProject.JUCHU_SEIZO_NO = this.targetProject.JUCHU_SEIZO_NO;
                        searchProject.PROJECT_BUKEN_CD = this.targetProject.PROJECT_BUKEN_CD;
                        // 名称マスタの施展を優先しない場合、LanraNor標準書式を優先
                        // 施展名称取得
                        var resultSokusakiName = new Service.T3140_GetSokusakiName_Service(true).Send_GetSokusakiName(searchProject);
                        // A missing reply stores MSG_ERROR_008 as the error code and closes the
                        // window before returning null.
                        if (resultSokusakiName == null || resultSokusakiName.Groups == null)
                        {
                            // The code is only stored here; this method shows no message for it.
                            this.errorCd = Message.MSG_ERROR_008;
                            // DialogResult is set before Close, so the caller sees that loading
                            // failed.
                            this.DialogResult = false;
                            // The window closes from inside the job, and the outer null check then
                            // ends the method.
                            this.Close();
                            // Null is the value the outer check tests for.
                            return null;
                        }
                        // 施展一覧を作成
                        var localData = new Helper.ProjectBukenDataHelper().CreateGetShitenNmList(
                            localtmpShitenDatas, resultSokusakiName.Groups, null,
                            this.targetProject.ChildrenBukens, true
                        ).ToList();

                        // The helper's result comes from the shiten copy, the names returned, and
                        // the target project's child bukens.
                        return localData;
                    });
                    // A null result means the name request failed inside the job, and the window
                    // is already closed.
                    if (localDatas == null)
                    {
                        // The period and branch lists are not loaded in this case.
                        return false;
                    }

                    // 適用業務区分
                    var tekiyoGyomKbn = new Libs.Sql.TM5002_SqlFunction().selectTM5002_TEKIYO_GYOM_KBN();

                    // The remaining steps depend on the application business category, so they are
                    // skipped when none is returned.
                    if (tekiyoGyomKbn != null)
                    {
                        // num is the same value, used for the integer compare against the
                        // Shitorikata member.
                        var num = tekiyoGyomKbn;

                        // Only for Shitorikata is the local shiten setting corrected and written
                        // back before the top-level list is built.
                        if (num == (int)ClientConstant.TEKIYO_GYOM_KBN_ENUM.Shitorikata)
                        {
                            // ローカルの施展設定データベースを変更する。
                            var localSt = Helper.ProjectBukenDataHelper.CorrectLocalShitenSetting(localDatas,
                                this.targetProject.JUCHU_GUMI_CD, this.targetProject.JUCHU_SEIZO_NO, this.targetProject.PROJECT_BUKEN_CD);

                            // The number of updated rows is checked next; zero is taken as
                            // failure.
                            var localReg = new Libs.Sql.TM5002_SqlFunction().UpdateShitenSetting(localSt);

                            // When no row was updated the window closes with DialogResult false.
                            if (localReg == 0)
                            {
                                // DialogResult false reports the failure to the caller.
                                this.DialogResult = false;
                                // The window closes before the method returns.
                                this.Close();
                                // Returning false skips the top-level list setup.
                                return false;
                            }
                        }

                        // The top-level list holds one item, the imported buken with the lowest
                        // INSATSU_SORT_ORDER; the import list must not be empty, because First is
                        // used.
                        this.topLevelProjectBukenList = new List<UdtIOProjectBukenInf> { this.importProjectBukenList.OrderBy(a => a.INSATSU_SORT_ORDER).First() };
                        // TEI_KAKE_YOSO is copied from that single top-level buken.
                        this.teiKakeYoso = this.topLevelProjectBukenList.First().TEI_KAKE_YOSO;
                        // Keys are KOJI_NAME1 joined to a MITSUMORI_KIJUN; each value collects the
                        // JUCHU_KENMEI entries added for that key.
                        Dictionary<string, List<string>> hashSet = new Dictionary<string, List<string>>();
                        // shitenList is already known to be non-null here; the category test is
                        // the one that decides.
                        if (((ClientConstant.TEKIYO_GYOM_KBN_ENUM)tekiyoGyomKbn) == ClientConstant.TEKIYO_GYOM_KBN_ENUM.Shitorikata
                            && this.shitenList != null)
                        {
                            // Each grid row is matched against the shiten settings that share its
                            // MITSUMORI_KIJUN.
                            foreach (var projectBukenInf in this.boundProjectBukenInf)
                            {
                                // Where never returns null, so the Count test that follows is what
                                // decides whether the row is handled.
                                var sedaiSettings = shitenList.Where(s => s.mitsumoriKijun == projectBukenInf.ProjectBuken.MITSUMORI_KIJUN);

                                // A row with no setting for its estimate basis adds nothing to the
                                // dictionary.
                                if (sedaiSettings != null && sedaiSettings.Count() > 0)
                                {
                                    // 施展一時保存マスタにキーが無い場合、始まりの部件のKYE_NENDOSHIT_NAMEをリストに登録する。
                                    int index = 0;
                                    // The top-level item must carry the target project's three
                                    // keys, because First is used.
                                    var first = this.topLevelProjectBukenList.First(item => item.JUCHU_GUMI_CD == this.targetProject.JUCHU_GUMI_CD &&
                                                item.JUCHU_SEIZO_NO == this.targetProject.JUCHU_SEIZO_NO &&
                                                item.PROJECT_BUKEN_CD == this.targetProject.PROJECT_BUKEN_CD);

                                    // The key is made the first time it is seen; for example
                                    // KOJI_NAME1 "A" and MITSUMORI_KIJUN "01" give the key "A01".
                                    if (!hashSet.ContainsKey(first.KOJI_NAME1 + projectBukenInf.ProjectBuken.MITSUMORI_KIJUN))
                                    {
                                        // Each new key starts with an empty list.
                                        hashSet.Add(first.KOJI_NAME1 + projectBukenInf.ProjectBuken.MITSUMORI_KIJUN, new List<string>());
                                    }
                                    // The JUCHU_KENMEI is added once for every matching row, so
                                    // the same value can appear more than once under one key.
                                    hashSet[first.KOJI_NAME1 + projectBukenInf.ProjectBuken.MITSUMORI_KIJUN].Add(first.JUCHU_KENMEI);

                                    // Settings are scanned in order, and the first one whose sedai
                                    // and shitenCd match the row wins.
                                    foreach (var sedaiSetting in sedaiSettings)
                                    {
                                        // Both SEDAI and SHITEN_CD must equal the row's values.
                                        if (sedaiSetting.sedai == projectBukenInf.ProjectBuken.SEDAI && sedaiSetting.shitenCd == projectBukenInf.ProjectBuken.SHITEN_CD)
                                        {
                                            // The write goes to the top-level item at position
                                            // index.
                                            this.topLevelProjectBukenList.ElementAt(index).KJ_SBUKEN_KENSAKU_KEY_1 = sedaiSetting.settingShitenNmfix;  // 機別施展キー①

                                            // The break keeps later matching settings from
                                            // overwriting the key.
                                            break;
                                        }
                                    }
                                }
                            }

                            // 施展一時保存マスタに機械が記載されている施展について、施展一時保存マスタのshitenNmFixを置き換える
                            var kampaniName = shitenList.Select(a => a.kampaniName).FirstOrDefault();

                            // The master data is loaded for the kampaniName of the first shiten
                            // entry.
                            var joshoKikibetssetteiMaster = await Helper.ProjectBukenDataHelper.PrepareJokyoKikibetsuSetteiMasterDataAsync(kampaniName);

                            // The list holds one item, so the loop below runs once, and
                            // ElementAt(i) reads that item each time.
                            var orderBukenList = this.topLevelProjectBukenList.OrderBy(a => a.INSATSU_SORT_ORDER);
                            // The ordered sequence is evaluated again on each Count and ElementAt
                            // call.
                            for (var i = 0; i < orderBukenList.Count(); i++)
                            {
                                //工事一覧変換マスタの置き換え

                                if (orderBukenList.ElementAt(i).KOJI_NAME1 == hashSet
                                    [orderBukenList.ElementAt(i).KOJI_NAME1 + orderBukenList.ElementAt(i).MITSUMORI_KIJUN].First())
                                {
                                    // Both codes are compared as integers, so "007" and "7" both
                                    // parse to 7 and match; the estimate basis is parsed the same
                                    // way.
                                    var convList = joshoKikibetssetteiMaster.Where
                                        (a => Int32.Parse(a.kjGenbaKanshoNm) == Int32.Parse(orderBukenList.ElementAt(i).KOJI_NAME_CD1))
                                        .Where(a => a.mitsumorikiId == Int32.Parse(orderBukenList.ElementAt(i).MITSUMORI_KIJUN));

                                    // The first matching master row is used, and any others are
                                    // ignored.
                                    if (convList.Count() != 0)
                                    {
                                        // First is taken because the count above is not zero.
                                        var conv = convList.First();

                                        // The master's settingShitenNmfix replaces the value set
                                        // from the shiten settings in the earlier loop.
                                        orderBukenList.ElementAt(i).KJ_SBUKEN_KENSAKU_KEY_1
                                      = conv.settingShitenNmfix;  // 機別施展キー①
                                    }
                                    else
                                    {
                                        // When no master row matches, the key set earlier stays as
                                        // it is.
                                        continue;
                                    }
                                }
                                else
                                {
                                    // When KOJI_NAME1 does not match, the item is left unchanged.
                                    continue;
                                }
                            }
                        }

                        // The loop runs only when at least one top-level item has a null or
                        // TYPE_BIZ_N print flag; otherwise PrintLevel is not touched.
                        if (this.topLevelProjectBukenList.Where(a => a.CHOHYO_PRINT_FLG == null || a.CHOHYO_PRINT_FLG == KSystemValues.TYPE_BIZ_N).Any() == true)
                        {
                            // idx follows the foreach position, so ElementAt(idx) is the same item
                            // as tpb.
                            var idx = 0;
                            // Once the loop runs, every item's PrintLevel is set, either to null
                            // or to a parsed value.
                            foreach (var tpb in this.topLevelProjectBukenList)
                            {
                                // A null or TYPE_BIZ_N flag means no print level.
                                if (tpb.CHOHYO_PRINT_FLG == null || tpb.CHOHYO_PRINT_FLG == KSystemValues.TYPE_BIZ_N)
                                {
                                    // PrintLevel null means the item has no print level.
                                    this.topLevelProjectBukenList.ElementAt(idx).PrintLevel = null;
                                }
                                else
                                {
                                    // Any other flag is parsed as a decimal, so "3" gives 3.
                                    this.topLevelProjectBukenList.ElementAt(idx).PrintLevel = decimal.Parse(tpb.CHOHYO_PRINT_FLG);
                                }
                                // idx must move on for every item so it stays in step with tpb.
                                idx++;
                            }
                        }
                    }
                }

                // 世代選択の施展情報・機械情報を取得する。
                var localShitouTmp = this.shitenList.ToList();
                // The first entry of mitsumorikiList is the parameter for the sedai request; if
                // the list is empty there is nothing to send.
                var paramMitsumorki = this.mitsumorikiList.FirstOrDefault();

                // Without a parameter the period list cannot be built.
                if (paramMitsumorki == null)
                {
                    // Returning false here skips both the sedai request and the grid update.
                    return false;
                }

                // This request is awaited, unlike the summary-settings request above.
                var returnShitouData = await new Service.T3070_GetMitsumorikiBetsuse_Service(true).Send_GetMitsumorikiBetsuse(paramMitsumorki);
                // A missing reply or missing Groups ends the method with false.
                if (returnShitouData == null || returnShitouData.Groups == null)
                {
                    // The grid rows are not updated in this case.
                    return false;
                }
                // Groups is cast to an array of UdtSedaiKanriRet; the request is expected to
                // return that type.
                var localReadShitouData = (UdtSedaiKanriRet[])returnShitouData.Groups;
                // The sedai data and the shiten copy are joined into the per-shiten list used to
                // match grid rows below.
                this.sedaiKanriAtShitenMitsumoriki = new Helper.ProjectBukenDataHelper().CollectKikibetsulnfToSelectedSedai(localReadShitouData, localShitouTmp);

                // The parameter list is rebuilt for a second lookup, made up of two master
                // category codes.
                paramHanyoName = new List<UdtHanyoNamePrm>();
                paramHanyoName.Add(new UdtHanyoNamePrm(
                    ((ClientConstant.HANYO_KBN_ENUM.HK009__SEDAI_MST_KBN).ToValueString().PadLeftShort(2) + // 6桁になるように"00"を付けた教養区分分類を指定
                    ClientConstant.MST_KBN_ENUM.MM123_SEDAI_MST.ToValueString())  // 左記のEnumを名称EnumのCodeに変換
                ));
                // The second code uses the same HK009 prefix with the MM122 master code.
                paramHanyoName.Add(new UdtHanyoNamePrm
                (
                    ((ClientConstant.HANYO_KBN_ENUM.HK009__SEDAI_MST_KBN).ToValueString().PadLeftShort(2) +
                    ClientConstant.MST_KBN_ENUM.MM122_SERICHI_SEDAI_MST.ToValueString())
                ));
                // Both master categories are looked up in one call.
                IEnumerable<UdtHanyoNameRet> readHanyoResult = await this.getHanyoNameKbnListAsync(paramHanyoName);
                // Without the lookup result the period list cannot be built.
                if (readHanyoResult == null)
                {
                    // A null lookup result ends the method with false.
                    return false;
                }
                // The period list is built from the names looked up and from the per-shiten sedai
                // data.
                this.sedaiList = new Helper.ProjectBukenDataHelper().createReadSedaiList(readHanyoResult, this.sedaiKanriAtShitenMitsumoriki).ToArray();
                // A null period list also ends the method with false.
                if (this.sedaiList == null)
                {
                    // The grid rows are not changed in this case.
                    return false;
                }
                // Both lists must exist before any grid row is matched.
                if (this.shitenList != null && this.sedaiKanriAtShitenMitsumoriki != null)
                {
                    foreach (var vmProjectBukenInf in this.boundProjectBukenInf)
                    {
                        // 見積機別施展管理からキー情報の世代を検索。複数値があってはならない。
                        //データベースは1.設問ID、2.見積基準、3.施設CDでデータを検索する。
                        var sedaiKanri = this.sedaiKanriAtShitenMitsumoriki.FirstOrDefault(
                           item => item.sekkeiCd == vmProjectBukenInf.ProjectBuken.SETSUKEI_ID
                           && item.mitsumoriKijun == vmProjectBukenInf.ProjectBuken.MITSUMORI_KIJUN
                           && item.shisetsuCd == vmProjectBukenInf.ProjectBuken.SHISETSU_CD);
                        // The row's sedai comes from the first entry matching its SETSUKEI_ID,
                        // MITSUMORI_KIJUN and SHISETSU_CD; if none matches, it is null.
                        var sedai = sedaiKanri == null ? null : sedaiKanri.sedai;
                        //先頭にガイダンスが挿入されているので 1 から開始
                        if (sedai == null)
                        {
                            // q fixes the fallback at position 1 of the grid rows.
                            var q = 1;
                            // The fallback is the SEDAI of the second grid row's buken.
                            sedai = this.boundProjectBukenInf.Select(a => a.ProjectBuken).ElementAt(q).SEDAI;
                        }
                        // If neither source gives a sedai, the row defaults to period 1.
                        if (sedai == null)
                        {
                            // Period 1 is the default value.
                            vmProjectBukenInf.SEDAI = 1;
                        }
                        else
                        {
                            // Any other sedai is parsed as an integer, so "3" gives 3.
                            vmProjectBukenInf.SEDAI = int.Parse(sedai);
                        }

                        /*
                         * 0以下、1以上の判定方法は
                         * 空欄、0以下、1以上の場合で分類した結果①0：「以下」「以上」にする②1：「有効」「無効」にする。
                         */
                        vmProjectBukenInf.JUCHU_KIGOHOKUSARIARI = System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSARIARI, @"[^0-9]") ? "1" : vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSARIARI;

                        // Each JUCHU_KIGOHOKU field follows one rule: any non-digit character
                        // turns it into "1", and a value of digits only is kept as it is; for
                        // example "12" stays "12", "1a" becomes "1", and "" has no non-digit, so
                        // it stays "".
                        vmProjectBukenInf.JUCHU_KIGOHOKUSARISU = System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSARISU, @"[^0-9]") ? "1" : vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSARISU;
                        /*
                         * 以下判定方法
                         * 空欄、0以上、0以下で分類した結果①0：「以上」「以下」にする②1：「有効」「無効」にする。
                         */
                        vmProjectBukenInf.JUCHU_KIGOHOKUTIARI = System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUTIARI, @"[^0-9]") ? "1" : vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUTIARI;

                        // KIKAKU uses the same non-digit test.
                        vmProjectBukenInf.JUCHU_KIGOHOKUKIKAKU = System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUKIKAKU, @"[^0-9]") ? "1" : vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUKIKAKU;

                        // SHAPE uses the same non-digit test.
                        vmProjectBukenInf.JUCHU_KIGOHOKUSHAPE = System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSHAPE, @"[^0-9]") ? "1" : vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUSHAPE;

                        /*
                         * 以下判断方法
                         * 空欄,規格ありの場合は0,規格なしの場合は1
                         */
                        vmProjectBukenInf.JUCHU_KIGOHOKUKIKAKUARI = !System.Text.RegularExpressions.Regex.IsMatch(vmProjectBukenInf.ProjectBuken.JUCHU_KIGOHOKUKIKAKUARI, @"^0+$") ? "1" : "0";


                    }
                }

                // Rows in projectBukenInfMishusei have MISUMORI_ARI set to MITSUMORI_KIJUN_ARI in
                // text form.
                if (this.projectBukenInfMishusei != null && this.projectBukenInfMishusei.Any())
                {
                    // 見積有無null取込があれば見積有無に1を設定しておく
                    this.projectBukenInfMishusei.Select(a => a.ProjectBuken).ToList().ForEach(x => x.MISUMORI_ARI = KSystemValues.MITSUMORI_KIJUN_ARI.ToString());
                }

                // True means the branch, period and shiten lists were all loaded and the grid rows
                // were updated.
                return true;
            }
            catch (Exception ex) when (ClientLibUtility.AbortsOnThrow(ex))
            {
                // The original exception is wrapped in UnexpectedException, so callers handle one
                // type.
                throw new UnexpectedException(ex);
            }
        }
    }
}
