// Out of the build: C010_010_ProjectBuken members written for other frameworks (another product's
// web client CallUrl/RunProgressAsync/KstMessageBox, lock records, JSP upload, direct SQL, master lock) that repeat jobs
// the program's own members do. Their callers call the program's members: execUpLoad -> uploadAsync, execFileTable ->
// showFileList, showSearchTempFile -> showFileSearch (menu_Click), processUpLoadAsync -> uploadFilesAsync, callDataImport ->
// ImportKojoInf, callDataExport -> ExportKojoInf, deleteBukenInf -> deleteProjectBukenTreeAsync, RecentBukenItem_Click ->
// ListBox_DataItemChanged, printGaiyoBukken_Click -> btnEsCompassYokbuBunseki_Click, callMitsumoriInput ->
// callMitsumoriInputForRireki, getBukenInitDataAsync -> GetBukenInitializeAsync, getBaisuMeisaiListAsync ->
// GetBaisuMeisaiListAsync, updateKagamiData -> SetKagamiYokoshoAsync, getMstDataAsync -> GetKagamiYokoshoAsync,
// updateProjectBukenAsync -> UpdateBukenno, GetHanyoNameList -> GetHanyoNameListAsync, getDataSize -> callCheckDataSizeAsync;
// getTotalShokeihiAsync and updateTogoCheckAsync (no caller) repeat ReadTotalShokeihi and UpdateTogoCheckAsync (C010_010_ProjectBuken.KojoInf.xaml.cs);
// the rest repeat the built members of the same name. Each ---- line says what the members below it do.
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class C010_010_ProjectBuken
    {
        // ---- data access (totals, import/export, history, overview, masters, deletion, data size) and the recently viewed click
        /// <summary>
        /// 諸経費情報を取得
        /// </summary>
        /// <param name="ProjectNo"></param>
        /// <returns></returns>
        private async Task<UdtTotalShokeihi> getTotalShokeihiAsync(int? ProjectNo)
        {
            // The request object carries only PROJECT_NO, and a null project number is sent as is.
            // The service named by SERVICE_NAME and METHOD_NAME_GetTotalShokeihi at the settings'
            // BaseEndPointUrl returns the totals, which are deserialized into UdtTotalShokeihi.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<UdtTotalShokeihi>(CommonConst.SERVICE_NAME, CommonConst.METHOD_NAME_GetTotalShokeihi,
                new WsGetKingakuShukeiIkkatsu
                {
                    PROJECT_NO = ProjectNo
                });

        }

        /// <summary>
        /// 建物の登戸チェック状態を更新する
        /// </summary>
        /// <param name="bukeninf"></param>
        /// <returns></returns>
        private async Task<bool> updateTogoCheckAsync(UdtBukenInf bukeninf)
        {
            // The whole UdtBukenInf is sent as the request body, and the bool returned is whatever
            // the service reports.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<bool>(CommonConst.SERVICE_NAME, CommonConst.METHOD_UPDATE_TOGOCHECK,
                bukeninf);
        }

        /// <summary>
        /// 外部システムからのデータ取込処理
        /// </summary>
        private async void callDataImport(int gaibuSystemKbn)
        {
            // Exceptions inside async void cannot reach a caller, so every exception is handled
            // here. CommonException and WebException show only their message, and anything else
            // goes to ExceptionProc.
            try
            {
                // The import and the question to the user both run inside RunProgressAsync, which
                // shows the display-data-acquired message while they work.
                await this.RunProgressAsync(async () =>
                {
                    // The import returns a log text, and notes are added to it before it is shown.
                    string imp_log = await ProjectDataIOController.Instance.ImportProjectDataAsync(gaibuSystemKbn);

                    //TOBE取込時は案件検索で表示したBE案年度のみ有効
                    if (ENV_UTIL.Env.GAIBU_SYSTEM_NO_TO_BE == gaibuSystemKbn)
                    {
                        // The note added depends on the system number: the TO_BE number gets one
                        // wording and every other number gets the other.
                        imp_log += $"{Environment.NewLine}※TOBEの取込処理は、現在表示されているBE案プロジェクトが対象です。";
                    }
                    else
                    {
                        imp_log += $"{Environment.NewLine}※BCSの取込処理は、案件検索のプロジェクトを選択するプロジェクト名で指定されているVE/BE年度が対象です。";
                    }
                    // This last note is added whatever the system number.
                    imp_log += $"{Environment.NewLine}※対象年度以外を取込む場合は取込み対象年度を事前に変更してください。";

                    // The log and its notes are shown as a question. Anything but OK returns
                    // without reloading the screen; OK reloads through btn_Refresh.
                    UdtMessageResult retInf =
                        await KstMessageBox.AskAsync(imp_log);

                    if (!retInf.IsOK)
                    {
                        return;
                    }

                    //画面再読み込み
                    this.btn_Refresh(null, null);

                }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

            }
            catch (CommonException ex)
            {
                // Only the message text is shown for these two exception kinds; no log or detail
                // dialog is produced.
                KstMessageBox.Error(ex.Message);
            }
            catch (WebException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (Exception ex)
            {
                // Any other exception goes to ExceptionProc, which is shared by the screen's
                // handlers.
                ExceptionProc(ex);
            }
        }

        /// <summary>
        /// 外部システムへのデータ出力処理
        /// </summary>
        private async void callDataExport(int gaibuSystemKbn)
        {
            try
            {
                // The outer RunProgressAsync wraps the confirmation, the data fetch and the nested
                // export progress.
                await this.RunProgressAsync(async () =>
                {
                    string message = "";
                    string title = "";

                    //システム区分の設定
                    switch (gaibuSystemKbn)
                    {
                        //BCS出力
                        case ENV_UTIL.Env.GAIBU_SYSTEM_NO_BCS:
                            // The BCS number gets its own confirmation text.
                            message = "案件情報をBCSに出力します。よろしいですか？";
                            title = "BCS出力";
                            break;

                        //TOBE出力
                        case ENV_UTIL.Env.GAIBU_SYSTEM_NO_TO_BE:
                            // The TO_BE number gets its own confirmation text.
                            message = "案件情報をTOBEに出力します。よろしいですか？";
                            title = "TOBE出力";
                            break;
                        default:
                            // Any other system number returns without asking anything or
                            // exporting.
                            return;
                    }

                    // Declining the confirmation returns before any data is fetched.
                    UdtMessageResult retInf =
                        await KstMessageBox.AskAsync(message);

                    if (!retInf.IsOK)
                    {
                        return;
                    }

                    // getExportData supplies the data the export needs. Only RESULT.SUCCESS goes
                    // on; any other result shows the service's MESSAGE.
                    WsDatateikyoRet exportDataRet =
                        await getExportData();
                    if(exportDataRet.Ret.RET == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.SUCCESS)
                    {

                        // The export runs in a second progress scope nested inside the first one.
                        await this.RunProgressAsync(async () =>
                        {
                            // The export returns a log that is shown to the user. The user's
                            // answer to that dialog is not checked.
                            string imp_log =
                                await ProjectDataIOController.Instance.ExportProjectDataAsync(gaibuSystemKbn, exportDataRet);

                            await KstMessageBox.AskAsync(imp_log);

                            // History is registered with a null building number, and then the
                            // screen reloads.
                            await this.setBukenRireki(null);

                            //画面再読み込み
                            this.btn_Refresh(null, null);

                        }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

                    }
                    else
                    {
                        // The message comes from the returned Ret object, not from an exception.
                        KstMessageBox.Error(exportDataRet.Ret.MESSAGE);
                    }


                }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);

            }
            catch (CommonException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (WebException ex)
            {
                KstMessageBox.Error(ex.Message);
            }
            catch (Exception ex)
            {
                ExceptionProc(ex);
            }
        }

        /// <summary>
        /// 部分開示履歴登録
        /// </summary>
        /// <returns></returns>
        private async Task<bool> setBukenRireki(int? bukenNo)
        {
            // The building number is sent as the whole body and may be null, as the export path
            // passes it.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<bool>(CommonConst.SERVICE_NAME, CommonConst.SERVICE_BCS_03, bukenNo);
        }

        /// <summary>
        /// 概要分析Excel出力(案件一覧)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void printGaiyoBukken_Click(object sender, RoutedEventArgs e)
        {
            // The selected row is read before the progress scope starts. A null selection makes
            // the scope do nothing.
            UdtIOProjectBukenInf_List udtIOProjectBukenInf_List = (UdtIOProjectBukenInf_List)this.bukenSpread.SelectedItem;
            await this.RunProgressAsync(async () =>
            {
                if (udtIOProjectBukenInf_List != null)
                {

                    //対象の案件が無い場合 終了
                    if (udtIOProjectBukenInf_List.BUKEN_NO == null)
                    {
                        // A row without BUKEN_NO throws ApplicationException instead of writing a
                        // file. This handler has no catch of its own.
                        throw new ApplicationException("対象の案件が存在しません。");
                    }
                    // N150_010_GaiyoBunseki_Create takes the selected row and the fetched analysis
                    // rows, and Execute writes the workbook from them.
                    var dataFormat = await getGaiyoBunsekiInf(udtIOProjectBukenInf_List.BUKEN_NO.Value, -1);    //前回以前の概要分析全てを出力する
                    //概要分析出力
                    N150_010_GaiyoBunseki_Create xlsxCreate = new N150_010_GaiyoBunseki_Create(udtIOProjectBukenInf_List, dataFormat);
                    xlsxCreate.Execute();


                }
            }, CommonConstant.DISPLAYDATA_ACQUIRED_MESSAGE).ConfigureAwait(true);


        }

        /// <summary>
        /// 概要分析結果を取得
        /// </summary>
        /// <param name="bukenNo"></param>
        private async Task<IEnumerable<UdtGaiyoBunsekiJoho>> getGaiyoBunsekiInf(int bukenNo, int calc_kbn)
        {
            // The request object carries the building number and CALC_KBN unchanged; the printing
            // handler passes -1.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<List<UdtGaiyoBunsekiJoho>>
                (CommonConst.SERVICE_NAME, CommonConst.METHOD_GET_GAIYOBUNSEKI_BUKEN, new WsGetGaiyoBunsekiBukenParam
                {
                    BUKEN_NO = bukenNo,
                    CALC_KBN = calc_kbn
                });
        }

        /// <summary>
        /// 案件情報を更新
        /// </summary>
        /// <param name="bukenInf">更新する案件情報</param>
        /// <returns></returns>
        private async Task<UdtBukenInf> updateProjectBukenAsync(UdtBukenInf bukenInf)
        {
            // This call goes through CommonControllerConst.Instance.BaseEndPointUrl and the BCS
            // service names, not the settings' endpoint. It returns the updated UdtBukenInf.
            return await CommonControllerConst.Instance.BaseEndPointUrl.CallUrl<UdtBukenInf>
                (CommonConstant.BCS_SERVICE_NAME, CommonConstant.BCS_UPDATE_PROJECT_BUKEN, bukenInf);

        }

        /// <summary>
        /// 物件設定の更新
        /// </summary>
        /// <param name="ioBukenSetei"></param>
        /// <returns></returns>
        private async Task<bool> updateBukenSeteiListAsync(UdtIOBukenSetei ioBukenSetei)
        {
            // The whole UdtIOBukenSetei is posted, and the bool from the service is returned.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<bool>(CommonConstant.SERVICE_NAME, CommonConstant.BCS_UPD_BUKEN_SETTEI, ioBukenSetei);
        }

        /// <summary>
        /// 定型区分用のマスタデータ取得(世代リスト)
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> setTeikakeMasterComboAsync()
        {
            // The master kind is fixed to TEIKKE here. getSedaiList below makes the same call with
            // a caller-chosen kind.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<List<UdtSedaiRet>>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassCommon, LibClientServiceTypeEnum.EscompassClient }, CommonConstant.BCS_GET_SEDAI_LIST, new WsGetSedaiList
            {
                MST_KBN = (int)CommonConstant.MasterKbnKey.TEIKKE
            });
        }

        /// <summary>
        /// 歴登戸チェックのあるマスタデータを取得する
        /// </summary>
        /// <param name="ioPbInf"></param>
        /// <returns></returns>
        private async Task<WsKagamiYokosho> getMstDataAsync(UdtIOProjectBukenInf_List ioPbInf)
        {
            // The row itself is the request body. The service-type list here puts EscompassClient
            // before EscompassCommon, the reverse of the other multi-service calls.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<WsKagamiYokosho>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassClient, LibClientServiceTypeEnum.EscompassCommon }, CommonConstant.GET_MST_DATA, ioPbInf);
        }

        /// <summary>
        /// 画面座標と鏡表データを宛名・貼付に登録する
        /// </summary>
        /// <param name="kagamiYokosho">鏡表</param>
        /// <returns></returns>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateKagamiData(WsKagamiYokosho kagamiYokosho)
        {
            // The whole WsKagamiYokosho is posted, and the service's RESULT value comes back
            // unchanged.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl.CallUrl<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT>(new LibClientServiceTypeEnum[] { LibClientServiceTypeEnum.EscompassClient, LibClientServiceTypeEnum.EscompassCommon }, CommonConstant.BCS_UPDATE_KAGAMI, kagamiYokosho);
        }

        /// <summary>
        /// 世帯リストを取得する処理
        /// </summary>
        private async Task<IEnumerable<UdtSedaiRet>> getSedaiList(int mstKbn)
        {
            // This is the general form of the generation-list query: mstKbn is passed through as
            // MST_KBN.
            IEnumerable<UdtSedaiRet> ret = await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<List<UdtSedaiRet>>(new LibClientServiceTypeEnum[] {
                    LibClientServiceTypeEnum.EscompassCommon,
                    LibClientServiceTypeEnum.EscompassClient
                }, CommonConst.BCS_GET_SEDAI_LIST,
                new WsGetSedaiList
                {
                    MST_KBN = mstKbn
                });
            return ret;
        }

        /// <summary>
        /// 指定したマスタ区分のハニングマスタリストを取得する
        /// </summary>
        /// <param name="hanyoNamePrmList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> GetHanyoNameList(List<UdtHanyoNamePrm> hanyoNamePrmList)
        {
            // The whole parameter list goes in one request, and one list of names comes back.
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<List<UdtHanyoNameRet>>(new LibClientServiceTypeEnum[] {
                    LibClientServiceTypeEnum.EscompassCommon,
                    LibClientServiceTypeEnum.EscompassClient
                    },
                    CommonConst.GET_HANYOMST_NAME, hanyoNamePrmList);
        }

        /// <summary>
        /// Excel出力用電算番号リストを取得する
        /// N022読み込みデータ更新で使用する
        /// </summary>
        /// <returns></returns>
        private async Task<WsDatateikyoRet> getExportData()
        {
            // No request body is sent; the service decides what export data to return.
            // callDataExport checks its Ret.RET before exporting.
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<WsDatateikyoRet>(
                    new LibClientServiceTypeEnum[] {
                        LibClientServiceTypeEnum.EscompassCommon,
                        LibClientServiceTypeEnum.EscompassClient
                    },
                    CommonConstant.BCS_GET_EXPORT_DATSTEIKYO);
        }

        /// <summary>
        /// 種目マスタを取得して返す
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getMstShumokuAsync(int? sedaiNo)
        {
            // The generation number may be null and is sent as the whole body.
            return await CommonControllerConst.Instance.BaseEndPointUrl
                  .CallUrl<List<UdtMstShumoku>>(
                      CommonConst.SERVICE_NAME,
                      CommonConst.GET_MST_SHUMOKU,
                      sedaiNo);
        }

        /// <summary>
        /// 科目マスタを取得して返す
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getMstKamokuAsync(int? sedaiNo)
        {
            // This follows the same pattern as the item master query: the nullable generation
            // number is the body and a list comes back.
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<List<UdtMstKamoku>>(CommonConst.SERVICE_NAME, CommonConst.GET_MST_KAMOKU, sedaiNo);
        }

        /// <summary>
        /// 細目マスタを取得して返す
        /// 世代で絞り込み(世代なしの場合は、すべて取得する)
        /// 結果の並びは、科目CDの昇順
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getMstSaimokuAsync(int? sedaiNo)
        { 
        // This follows the same pattern for the sub-item master.
        return await CommonControllerConst.Instance.BaseEndPointUrl
            .CallUrl<List<UdtMstSaimoku>>(CommonConst.SERVICE_NAME,
            CommonConst.GET_MST_SAIMOKU, sedaiNo
            );
        }

        /// <summary>
        /// 指定した建物情報の倍数明細情報を取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBaisuMeisaiList>> getBaisuMeisaiListAsync(int? bukenNo)
        {
            // Only the EscompassCommon service type is given here, and the building number is the
            // body.
            return await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                .CallUrl<List<UdtBaisuMeisaiList>>(LibClientServiceTypeEnum.EscompassCommon, CommonConstant.BCS_GET_BAISU_MEISAI, bukenNo);
        }

        /// <summary>
        /// ハニングマスタ情報を取得して返す
        /// </summary>
        /// <param name="hanyoNameList"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // This uses SERVICE_NAME instead of the service-type list that GetHanyoNameList uses,
            // but sends the same kind of parameter list.
            return await CommonControllerConst.Instance.BaseEndPointUrl
                .CallUrl<List<UdtHanyoNameRet>>(CommonConst.SERVICE_NAME, CommonConst.GET_HANYOMST_NAME, hanyoNameList);
        }

        /// <summary>
        /// 指定した案件データをデータベースから削除する
        /// </summary>
        /// <param name="bukenInf"></param>
        /// <returns></returns>
        private async Task<bool> deleteBukenInf(WsIOProjectBuken bukenInf)
        {
            // The deletion goes through ClientAction.Instance's endpoint with the whole
            // WsIOProjectBuken, and the bool result is returned.
            return await ClientAction.Instance.BaseEndPointUrl
                .CallUrl<bool>(new LibClientServiceTypeEnum[] {
                    LibClientServiceTypeEnum.EscompassCommon,
                    LibClientServiceTypeEnum.EscompassClient
                },
                CommonConstant.GET_DELETE_BUKEN, bukenInf);
        }

        /// <summary>
        /// データサイズを取得
        /// </summary>
        private async void getDataSize()
        {
            //データサイズを取得
            double dataSize = await K_ESCOMPASS_CLIENT.Properties.Settings.Default
                                    .BaseEndPointUrl
                                    .CallUrl<double>(CommonConstant.SERVICE_NAME, CommonConst.GET_PROJECT_DATA_SIZE);

            // The size is treated as bytes and divided by 1024 twice. For example, 3,145,728 gives
            // 3072 KB and 3 MB and shows "3.00 MB", while 524,288 gives 512 KB and 0.5 MB and
            // shows "512.00 KB".
            double KByte = dataSize / 1024;
            double MByte = KByte / 1024;
            //1MBを超えた場合　MBで表示 未満の場合はKB表示
            if (MByte >= 1)
            {
                // Both branches set the gauge title the same way; only the unit and value differ.
                // ResetExecute is called after the title is set.
                this.procProgressData.IsTotalProgress = true;
                this.procProgressData.GaugeTitle = $"データサイズ：{MByte:F2} MB";
                this.procProgressData.ResetExecute();
            }
            else
            {
                this.procProgressData.IsTotalProgress = true;
                this.procProgressData.GaugeTitle = $"データサイズ：{KByte:F2} KB";
                this.procProgressData.ResetExecute();
            }
        }

        /// <summary>
        /// 履歴のクリックイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void RecentBukenItem_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // The empty object is replaced by the service result. Only a null result takes the
            // else branch.
            UdtBukenInf bukenInf = new UdtBukenInf();
            SYMETEC_COMMON_LIB.Controller.MenuItem mItem = (SYMETEC_COMMON_LIB.Controller.MenuItem)sender;

            //案件情報1件取得
            await this.RunProgressAsync(async () =>
            {
                // The menu item's Header text is the building number, parsed with Convert.ToInt32.
                // A non-numeric header throws here.
                bukenInf = await K_ESCOMPASS_CLIENT.Properties.Settings.Default.BaseEndPointUrl
                                .CallUrl<UdtBukenInf>(CommonConst.SERVICE_NAME, CommonConst.GET_BUKENINF, Convert.ToInt32(mItem.Header));
            }).ConfigureAwait(true);

            //取得した案件情報が0じゃなく、
            //権限チェック処理で処理可能であれば画面遷移する
            if (bukenInf != null)
            {
                //権限チェック
                if (K_ESCOMPASS_CLIENT.Common.Controller.CommonController.Instance
                            .HasCommitPermision(
                                bukenInf.PROJECT_NO.Value, bukenInf.VERSION_NO.Value, Convert.ToInt32(mItem.Header), false))
                {
                    //C010_020に遷移する処理
                    _KeyChanging(Parent, null);
                }
                else
                {
                    // Without commit permission the handler returns before registering history or
                    // refreshing.
                    return;
                }
            }
            else
            {
                // A missing building also ends the handler here.
                return;
            }

            //登録されていた案件の他の項目を取得する
            setBukenRireki(Convert.ToInt32(mItem.Header));

            //画面の切り替え
            this.btn_Refresh(null, null);
        }

        // ---- estimate input call
        /// <summary>
        /// 見積起動処理
        /// </summary>
        /// <param name="rirekiItem">選択された履歴行</param>
        async private Task callMitsumoriInput(UdtIOProjectBukenInf_List rirekiItem)
        {
            // Table0 picks the launcher: 1 opens a normal estimate and 2 opens an FF estimate.
            // Both are read-only, with Table1 as the key and 0 as the last argument, and any other
            // value opens nothing.
            if (rirekiItem.Table0 == 1)                                                             //見積物件選択時
            {
                await K_ESCOMPASS_CLIENT.Utility.MitsumoriClientUtility.CalcMitsumoriStart(
                    K_ESCOMPASS_CLIENT.Constant.MitsumoriInput.MITSU_OPEN.READ,
                    K_ESCOMPASS_CLIENT.Constant.MitsumoriInput.MITUMORI_TYPE.NORMAL,
                    rirekiItem.Table1,
                    0
                );
            }
            else if (rirekiItem.Table0 == 2)                                                        //FF見積選択時
            {
                await K_ESCOMPASS_CLIENT.Utility.MitsumoriClientUtility.CalcFFStart(
                    K_ESCOMPASS_CLIENT.Constant.MitsumoriInput.MITSU_OPEN.READ,
                    K_ESCOMPASS_CLIENT.Constant.MitsumoriInput.MITUMORI_TYPE.FF,
                    rirekiItem.Table1,
                    0
                );
            }

        }

        // ---- initial building data
        /// <summary>
        /// 物件初期表示情報検索
        /// </summary>
        /// <param name="projectNo">プロジェクト番号</param>
        /// <returns>物件初期表示情報</returns>
        private async Task<WsBukenInitializeInf> getBukenInitDataAsync(int? projectNo, int? bukenNo)
        {
            // The two nullable numbers are copied onto the search object, and its own
            // LoadBukenInfoSearchDataAsync performs the query.
            var op = new WsLoadBukenInfoSearchA();
            op.PROJECT_NO = projectNo;
            op.BUKEN_NO = bukenNo;
            return await op.LoadBukenInfoSearchDataAsync();
        }

        // ---- window load and CP data copy
        /// <summary>
        /// 画面初期起動処理。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async private void C010_010_Loaded(object sender, RoutedEventArgs e)
        {
            // The view model comes from DataContext. Lock-out buttons, the search term and the
            // spread lock are set up before the column widths and the semaphore.
            vm = DataContext as C010_010_ProjectBukenViewModel;
            vm.SetVisibleBtnLockOut();
            kBukkenSearchTerm1.Kg_Init(Search.BUKKEN);
            vm.InitTextBoxCheckBoxSpreadLock();

            //初期フォーカスを設定
            KScreenUtil.Focus(tab_folder);

            //スプレッドの列幅調整
            setSpreadViewSalse();
            // Column widths are set before any data is loaded.
            setSpreadListColumnWidth();
            
            // A semaphore with one slot is created on each load. The finally block below releases
            // it only under a narrow condition.
            sem = new SemaphoreSlim(1, 1);
            // This snapshot of RirekiSelectEventLocked lets finally tell whether the lock was
            // already held when loading began.
            bool RirekiEventLocked = false;
            //App.Currentからフィールドを取得
            project.Add(App.Current.OptionCode);
            // The option code read at startup is added to the project, building and recently
            // viewed lists before any data is loaded.
            bukken.Add(App.Current.OptionCode);
            recentBukenList.fieldRepoName.Add(App.Current.OptionCode);

            try
            {
                // If history selection is locked on entry, loading stops here. Finally still runs,
                // but it releases nothing because the snapshot is true.
                RirekiEventLocked = RirekiSelectEventLocked;
                if (RirekiEventLocked)
                {
                    return;
                }
                // The display is cleared before the transition-source data is read, so stale rows
                // do not remain when GetMoveData fills the screen.
                vm.clearDispData();
                // True means the screen was opened with data from another screen.
                bool rst = await GetMoveData(); //遷移元データ取得
                // The layout data and the root node's caption are set whichever path follows.
                setTstSpreadLayoutData(); //tstスプレッドのレイアウトデータセット
                // rootNodeDispName変更文字列をセットする
                ((VmTree<UdtProjectInf>)projectTree.Items.GetItemAt(0)).DispName = CaptionChangeUtility.PJ_BUKEN_txt_Folder;
                // The CP buttons are set up before either path.
                SetCpButton();
                if (rst)
                {
                    // With data from another screen, initial display is skipped. Only the recently
                    // viewed tab's hover handler is run, and only when that tab is selected.
                    if (tab_recentBukenList.IsSelected)
                    {
                        RecentBukenList_MouseEnter(tab_recentBukenList, null);
                    }
                    return;
                }
                else
                {
                    // Without data from another screen, the recently viewed list is initialised
                    // and onStart performs the normal first display.
                    recentBukenList.SetInst();
                }

                //初期表示
                await onStart();
            }
            catch (ApplicationException ex)
            {
                // ApplicationException shows its full text, rechecks the recently viewed list and
                // moves focus back to the project tree.
                msg.Error(ex.ToString());
                await recentBukenList.AlreadyCheckUpdate();
                vm.SetFocus(projectTree);
            }
            catch (Exception ex)
            {
                // Any other exception goes to the generic exception display.
                msg.Exception(ex);
            }
            finally
            {
                // Release happens only when the lock was free on entry but is held now, so a
                // semaphore taken during loading is given back.
                if (!RirekiEventLocked && RirekiSelectEventLocked)
                {
                    sem.Release();
                }
            }

            // This runs only when the try block did not return. The early returns skip the queued
            // file messages and leave the period check flag unset.
            App.Current.fileUtilCls1.dispAllMessage();
            // 遷移元から戻ってきた際の期間入力チェックフラグをONにする
            vm.Kg_textbox_kikan.isCheckleave = true;
        }

        /// <summary>
        /// エクスプローラ画面の貼付け機能。
        /// </summary>
        async private void cpDataTenkai_Click(object sender, RoutedEventArgs e)
        {
            // 案件階層PJ_LEV→対象の階層が案件PJ_LEV_PROJECT_ビリのため、常にビリをセットしてPJ情報取得処理を通す
            //同一フォルダで貼付けしたかどうか
            var info = new UdtProjectInf { PROJECT_NO = currentTree.Tree.PROJECT_NO, EDA_NO = ClientConstant.EDA_NO_ROOT, PROJECT_LEV = ClientConstant.PROJECT_LEV_PJROOT };
            // The paste target is described at root level of the current tree's project.
            try
            {
                string msgText;
                // When the source folder equals the target, the paste is refused. `false ||
                // haritsukeFlg == true` reduces to haritsukeFlg, which picks the project or folder
                // caption.
                if (!App.Current.PJInfClass.SrcFolderNotEquals(info))
                {
                    msgText = false || haritsukeFlg == true ?
                            string.Format(Message.IC010_008, CaptionChangeUtility.PJ_BUKEN_txt_Project) :
                            string.Format(Message.IC010_008,CaptionChangeUtility.PJ_BUKEN_txt_Folder);
                    msg.Info(msgText);
                    return;
                }
                // 貼付先が配下の案件だった場合のチェック処理（切取貼付のみ）
                if (haritsukeFlg == false && App.Current.PJInfClass.GoUnderIdo(new UdtProjectInf { PROJECT_NO = currentTree.Tree.PROJECT_NO, EDA_NO = currentTree.Tree.EDA_NO, PROJECT_LEV = ClientConstant.PROJECT_LEV_PROJECT }))
                {
                    // For a cut paste (haritsukeFlg false), moving into a project beneath the
                    // source is refused before any confirmation.
                    msgText = string.Format(Message.EC010_002, CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    msg.Info(msgText);
                    return;
                }
                // 切取貼付処理の場合にメッセージ表示
                if (kiriHariFlg)
                {
                    // A cut paste and a copy paste ask different OK/Cancel questions. Anything
                    // other than OK stops before data is touched.
                    msgText = string.Format(Message.QC010_001, CaptionChangeUtility.PJ_BUKEN_txt_Folder,CaptionChangeUtility.PJ_BUKEN_txt_Project);
                    if (MessageBoxResult.OK != msg.Info(msgText, System.Windows.MessageBoxButton.OKCancel))
                    {
                        return;
                    }
                }
                else
                {
                    msgText = string.Format(Message.QC010_004, CaptionChangeUtility.PJ_BUKEN_txt_Folder);
                    if (MessageBoxResult.OK != msg.Info(msgText, System.Windows.MessageBoxButton.OKCancel))
                    {
                        return;
                    }
                }
                // 紐付先情報取得
                var uInfo = new WsPasteUpdatePJInf_Nt { IDO_UP_KBN = 0, BK_SEL_MODE = false, BK_SEL_MODE_PLUS = false, HANDAN_DATA = false, SPECIFY_KEIJYO_YMD = false, UPDATE_CHECK = false, FOLDER_READ_KBN = false, FOLDER_NO = currentTree.Tree.PROJECT_NO, WsPJInf = info.Clone() };
                // History info is built only for a copy paste; a cut paste passes null.
                UdtTokiRirekiInf rirekiInf = null;
                if (haritsukeFlg == true)
                {
                    // The joint-venture values stay null unless the stand-alone flag is set. Only
                    // in stand-alone mode do they override the paste target.
                    int? _GYOTAI_SYU_KBN = null;
                    string _KYODO_KIGYOTAI_NO = null;
                    // スタンドアローンの場合のみ下記処理を行う
                    if (GlobalDataManager.Instance.StandAloneFlag == true)
                    {
                        // 貼付先情報のみ共同企業体情報での上書きを行う
                        _GYOTAI_SYU_KBN = vm.GetKyodoGyotaiShu();
                        _KYODO_KIGYOTAI_NO = vm.GetKyodoGyotaiNo();
                    }
                    // The history record is built with the joint-venture values, which may be
                    // null.
                    rirekiInf = vm.CreateTokiRirekiInf(_GYOTAI_SYU_KBN, _KYODO_KIGYOTAI_NO);
                }

                //同一案件NOの対象の階層フォルダの情報(対象外フォルダの場合は親フォルダの情報)
                UdtProjectInf foldInf = vm.GetDataFolder(info.PROJECT_NO, false);
                //建物情報・代理店情報取得
                var bInfo = new WsBukkenSelectInf_NT { PROJECT_NO = foldInf.PROJECT_NO, EDA_NO = foldInf.EDA_NO, PROJECT_LEV = foldInf.PROJECT_LEV, SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN, BACKUP_SHOW_KBN = ClientConstant.BUKKEN_SHOW_KEN_BACKUP, KEIJYO_YMD_FROM = DateUtility.ToString(vm.Kg_textbox_kikan.From), KEIJYO_YMD_TO = DateUtility.ToString(vm.Kg_textbox_kikan.To) };
                // LOCK_OUT is cleared before the exclusive-group swap, so the swap's result
                // decides the cut paste.
                vm.LOCK_OUT = false;
                // 切取貼付処理実施時のみ制御を実施
                if (kiriHariFlg == true && !vm.SwapHaitaGroup(info.CreateKengenInfo205()))
                {
                    // A failed swap on a cut paste names the project role when EDA_NO differs from
                    // the root number, and the root role otherwise.
                    msgText = string.Format(Message.EC010_003, uInfo.WsPJInf.EDA_NO != ClientConstant.EDA_NO_ROOT ? ClientConstant.PROJECT_ROLE_NAME_PROJECT : ClientConstant.PROJECT_ROLE_NAME_PJROOT);
                    msg.Info(msgText);
                    return;
                }
                // The copy or move itself. StatMsgBox(this) decides whether the success path runs.
                var CopyBukenData = await vm.CopyUchiwakePasteAsync(copyBukenList, uInfo, rirekiInf, bInfo);
                if (CopyBukenData.StatMsgBox(this))
                {
                    // The first message is kept before the refreshes and shown after them, once
                    // the screen is current.
                    string succes = CopyBukenData.Result.mrvMsg[0];
                    // bInfo was built just above, so the amount search depends only on
                    // HIDE_BUKEN_FLG.
                    await refreshProjectBuken();
                    if (bInfo != null && !vm.HIDE_BUKEN_FLG)
                    {
                        await vm.UriageGenkaRitsuSearchAsync();
                    }

                    // 0:案件スプレッド 1:部単位スプレッド(デフォルト)
                    if (vm.SpdChangeFlg == 0)
                    {
                        // Focus returns to the project tab when SpdChangeFlg is 0, and to the
                        // building list tab otherwise.
                        KScreenUtil.Focus(tab_project);
                    }
                    else
                    {
                        KScreenUtil.Focus(tab_bukenList);
                    }
                    // The remembered project and folder numbers are cleared and saved, so the next
                    // load does not reselect the old position.
                    lastProjectNo = null;
                    lastFolderNo = null;
                    saveLastNo();

                    // switchTab 0 or 1 refreshes that tab. Any other value refreshes neither.
                    if (CopyBukenData.Result.switchTab == 0)
                    {
                        await tab[0].RefleshAsync();
                    }
                    else if (CopyBukenData.Result.switchTab == 1)
                    {
                        await tab[1].RefleshAsync();
                    }
                    msg.Info(succes);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including the copy call, ends in the generic exception display.
                msg.Exception(ex);
            }
        }

        /// <summary>
        /// 見積書ファイルの書込みデータを取得する
        /// </summary>
        /// <param name="info">引数情報</param>
        /// <returns>取得結果</returns>
        async public Task<IEnumerable<UdtWriteMitsumoriRet>> WriteMitsumoriDataAsync(WsWriteMitsumoriPrm info)
        {
            // The web service call is synchronous, so it runs on the thread pool. Element 0 is the
            // status and element 1, when present, is the data.
            BRATEFEN.DataObject.StatResult stat = null;
            IEnumerable<UdtWriteMitsumoriRet> data = null;

            await Task.Run(() =>
            {
                BRIVOVIK_WebService_KBL server = new BRIVOVIK_WebService_KBL();
                object[] result = server.WsWriteMitsumori(info);
                stat = (BRATEFEN.DataObject.StatResult)result[0];
                data = result.Length > 1 ? (IEnumerable<UdtWriteMitsumoriRet>)result[1] : null;
            });

            // The data is null when the service returned only a status.
            return data;
        }

        /// <summary>
        /// 内訳明細情報を取得する。
        /// </summary>
        /// <param name="info">取得条件</param>
        /// <returns>取得結果</returns>
        async private Task<WsUchiwakeData> getUchiwakeDataAsync(WsUchiwakeSelect info)
        {
            // This uses the same status-then-data array as WriteMitsumoriDataAsync.
            BRATEFEN.DataObject.StatResult stat = null;
            WsUchiwakeData data = null;

            await Task.Run(() =>
            {
                BRIVOVIK_WebService_KBL server = new BRIVOVIK_WebService_KBL();
                object[] result = server.WsGetUchiwake(info);

                stat = (BRATEFEN.DataObject.StatResult)result[0];
                if (result.Length > 1)
                {
                    data = (WsUchiwakeData)result[1];
                }
            });
            // The data is null when no second element came back.
            return data;
        }

        /// <summary>
        /// 見積参照を行う。
        /// </summary>
        /// <returns>見積参照が取得されたかどうか</returns>
        async private Task<bool> copyMitsumoriDataAsync(WsCopyUchiwakeMeisai info)
        {
            // This uses the same array shape again, with a bool in the second element.
            BRATEFEN.DataObject.StatResult stat = null;
            bool result = false;

            await Task.Run(() =>
            {
                BRIVOVIK_WebService_KBL server = new BRIVOVIK_WebService_KBL();

                object[] res = server.WsInsertMitsumoriMeisai(info);
                stat = (BRATEFEN.DataObject.StatResult)res[0];

                if (res.Length > 1)
                {
                    result = (bool)res[1];
                }
            });

            // The result is false when the service returned only a status.
            return result;
        }

        // ---- delete, file upload, file list and search
        /// <summary>
        /// 削除処理
        /// </summary>
        private async Task execDelete() {

            // This is a deferred query. Each foreach below re-reads the rows and their IsSelected
            // flags rather than working from a fixed list.
            IEnumerable<UdtIOProjectBukenInf_List> infos = from info in bukenSpread.Rows.Select(t => t.Tag as UdtIOProjectBukenInf_List)
                                                           where info.IsSelected
                                                           select info;

            // Locks are checked for every selected row before the confirmation. One locked row
            // stops the delete with nothing removed.
            foreach (var selectedInfo in infos) {

                //ロック用パラメータ
                WsGetParameter GetParameter = new WsGetParameter();
                // The lock parameters use the row's own project and room numbers.
                GetParameter.pSyoriKbn = (int)WsGetParameter.SyoriKbn.buken;
                GetParameter.pBukenNo = selectedInfo.BUKEN_NO;
                GetParameter.pKanriNo = selectedInfo.KANRI_NO;
                GetParameter.pNendo_Start = selectedInfo.NENDO;
                GetParameter.pNendo_End = selectedInfo.NENDO;
                GetParameter.pURIAGE_NO = null;
                GetParameter.pPROJECT_NO = selectedInfo.PROJECT_NO;
                GetParameter.pKOSHITSU = selectedInfo.KOSHITSU;
                GetParameter.pHEYA_NO = selectedInfo.HEYA_NO;

                SpreadLockVm vm = new SpreadLockVm(GetParameter);
                vm.getLockRecord(false);
                // Any lock record makes the row undeletable, and its name is shown.
                int count = vm.lockRecordCount();
                if (count > 0) {
                    StringBuilder msg = new StringBuilder();
                    msg.Append(selectedInfo.HEYA_KOSHITSU_NM + " " + Display.MSG_NO_DELETE_RECORD);
                    C020_020_MessageShow errorMessage = new C020_020_MessageShow("削除", msg.ToString());
                    errorMessage.Owner = this;
                    errorMessage.ShowDialog();
                    return;
                }
            }

            //Dialog表示
            StringBuilder info = new StringBuilder();
            // The confirmation lists every selected name, one per line.
            foreach (UdtIOProjectBukenInf_List selectedInfo in infos) {
                info.Append(selectedInfo.HEYA_KOSHITSU_NM + " \n");
            }

            // Anything other than OK returns before any row is examined further.
            var messageForm = new C020_020_MessageShow(Display.BTN_DELETE, info.ToString(), Display.MSG_COFIRM_DELETE, C020_020_MessageShow.OKCancel);
            messageForm.Owner = this;
            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                return;
            }

            List<UdtIOProjectBukenInf_List> data = new List<UdtIOProjectBukenInf_List>();

            foreach (var selectedInfo in infos) {
                // The row is copied so that SYORI_KBN and the item info set below do not change
                // the displayed row.
                var infoCopy = selectedInfo.CopyToNew();
                //パラメータ情報
                infoCopy.SYORI_KBN = (int)WsGetParameter.SyoriKbn.buken;

                //項目インフォをセットする
                SetUdtKoumokuInfToProjectBukenList(ref infoCopy);

                //案件が空であることの確認
                string hastu = (infoCopy.JUZYOHYO_HAKKO_DT.HasValue) ? ((DateTime)infoCopy.JUZYOHYO_HAKKO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                // Each date becomes yyyy/MM/dd(ddd) and each amount becomes N0, or "" when empty.
                // Only whether the string is empty is tested below, so any value at all counts.
                string kibo = (infoCopy.JUZYOHYO_KIBO_DT.HasValue) ? ((DateTime)infoCopy.JUZYOHYO_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string hasso = (infoCopy.HACCHU_HASSO_DT.HasValue) ? ((DateTime)infoCopy.HACCHU_HASSO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string nouki = (infoCopy.HACCHU_NOUKI_KIBO_DT.HasValue) ? ((DateTime)infoCopy.HACCHU_NOUKI_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string sekkei = (infoCopy.SEKKEISHO_NOUKI_DT.HasValue) ? ((DateTime)infoCopy.SEKKEISHO_NOUKI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string kado = (infoCopy.CP_KADO_SEKKEISYA_IRAI_DT.HasValue) ? ((DateTime)infoCopy.CP_KADO_SEKKEISYA_IRAI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string huho = (infoCopy.CP_HOUKI_NOUKI_DT.HasValue) ? ((DateTime)infoCopy.CP_HOUKI_NOUKI_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string syuka = (infoCopy.TEKKASYO_SHUKA_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_SHUKA_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string hakko = (infoCopy.TEKKASYO_HAKKO_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_HAKKO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string syokan = (infoCopy.SYOCHI_KANRYO_DT.HasValue) ? ((DateTime)infoCopy.SYOCHI_KANRYO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string anshu = (infoCopy.TEKKASYO_ANSYU_DT.HasValue) ? ((DateTime)infoCopy.TEKKASYO_ANSYU_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string anshu_g = (infoCopy.TEKKASYO_ANSYU_DT_G.HasValue) ? ((DateTime)infoCopy.TEKKASYO_ANSYU_DT_G).ToString("yyyy/MM/dd(ddd)") : "";
                string mikomi_kin = (infoCopy.URIAGEYOTEIGAKU.HasValue) ? ((decimal)infoCopy.URIAGEYOTEIGAKU).ToString("N0") : "";
                string mitsumori_kin = (infoCopy.MITSUMORIKINGAKU.HasValue) ? ((decimal)infoCopy.MITSUMORIKINGAKU).ToString("N0") : "";
                string hushou = (infoCopy.NOUNYU_KIBO_DT.HasValue) ? ((DateTime)infoCopy.NOUNYU_KIBO_DT).ToString("yyyy/MM/dd(ddd)") : "";
                string code = (!string.IsNullOrEmpty(infoCopy.NOUNYU_KEITAI_CD)) ? infoCopy.NOUNYU_KEITAI_CD : "";

                // A row with any date, amount or delivery-form code still set counts as in use.
                // The method returns, so no row is deleted even if earlier rows passed.
                if (!string.IsNullOrEmpty(hastu) ||
                    !string.IsNullOrEmpty(kibo) ||
                    !string.IsNullOrEmpty(hasso) ||
                    !string.IsNullOrEmpty(nouki) ||
                    !string.IsNullOrEmpty(sekkei) ||
                    !string.IsNullOrEmpty(kado) ||
                    !string.IsNullOrEmpty(huho) ||
                    !string.IsNullOrEmpty(syuka) ||
                    !string.IsNullOrEmpty(hakko) ||
                    !string.IsNullOrEmpty(syokan) ||
                    !string.IsNullOrEmpty(anshu) ||
                    !string.IsNullOrEmpty(anshu_g) ||
                    !string.IsNullOrEmpty(mikomi_kin) ||
                    !string.IsNullOrEmpty(mitsumori_kin) ||
                    !string.IsNullOrEmpty(hushou) ||
                    !string.IsNullOrEmpty(code)) {
                    using (var form = new C020_020_MessageShow(this.Title, selectedInfo.HEYA_KOSHITSU_NM + "\n" + Display.MSG_NO_DELETE_BUKEN + "(" + Display.BTN_IRREGULAR_DELETE + ")")) {
                        form.Owner = this;
                        form.ShowDialog();
                    }
                    return;
                }

                // Only rows that passed every check reach the delete list.
                data.Add(infoCopy);
            }


            // The log and recording text is each row's EXEC_INFO, one per line.
            using (WaitCursor wCursor = new WaitCursor()) {
                string execInfo = "";
                foreach (var delInf in data) {
                    execInfo += delInf.EXEC_INFO + " \n";
                }

                //録画開始
                if (ZipTwain.IsTwainStart) {
                    // Recording starts only when IsTwainStart is set. It is named after the
                    // declaring type and method and carries the same text as the log.
                    LrecXCtl.BtnRecodingOn(ZipTwain.LrecProSelect, Convert.ToString(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name + "_" + System.Reflection.MethodBase.GetCurrentMethod().Name), execInfo);
                }

                //ログ出力（行の指定とExecInfoの指定に置き換え）
                Log.Info(execInfo);
                // The finally block stops the recording even when the delete throws.
                try {
                    //物件入力の場合は見積情報・履歴として保存
                    UdtReturnValue ret = await Service.ExecDeleteDataAsync(data);

                    // On a normal return, the first-selection flag is set and the project and
                    // building info is registered again without the argument's option.
                    if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Normal) {
                        isFirstSelected = true;
                        registProjectBukenInfo(false);

                        // With masking active and at least one tab open, the first tab's panel is
                        // cleared for deleted rows. A row matches on building number, room or unit
                        // name and year.
                        if (infoMasking.IsActive == true) {
                            //案件／見積情報表示
                            if (tabbedMdiProjectInfo.Items.Count != 0) {
                                // The panel and its data list come from the first tab's Content
                                // and Tag.
                                KamokuData_spanel new_kmk_spanel = (KamokuData_spanel)((ContentPane)tabbedMdiProjectInfo.Items[0]).Content;

                                List<UdtIOProjectBukenInf_List> kmk_spanel_datas = new List<UdtIOProjectBukenInf_List>();
                                kmk_spanel_datas = (List<UdtIOProjectBukenInf_List>)((ContentPane)tabbedMdiProjectInfo.Items[0]).Tag;

                                // The rows are scanned again for IsSelected to find which panel
                                // entries to blank.
                                foreach (UdtIOProjectBukenInf_List gyo in bukenSpread.Rows.Select(t => t.Tag as UdtIOProjectBukenInf_List)) {
                                    if (gyo.IsSelected) {
                                        foreach (UdtIOProjectBukenInf_List data2 in kmk_spanel_datas) {
                                            // The project, building, room, contents title and
                                            // contents number boxes are emptied.
                                            if (data2.BUKEN_NO == gyo.BUKEN_NO &&
                                                data2.HEYA_KOSHITSU_NM == gyo.HEYA_KOSHITSU_NM &&
                                                data2.NENDO == gyo.NENDO) {
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("projectNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("villaNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("heyaNm") as TextBox).Text = "";
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("contentsTitleTx") as TextBox).Text = "";//コンテンツタイトル
                                                (new_kmk_spanel.ProjectBukenList_spanel.FindName("contentsNoTx") as TextBox).Text = "";//コンテンツNo

                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // The completion message appears only on a normal return.
                        using (var form = new C020_020_MessageShow(this.Title, Display.MSG_COMPLETE_DELETE)) {
                            form.Owner = this;
                            form.ShowDialog();
                        }
                    } else {
                        // On failure, ReturnValue holds a JSON array whose third and fourth
                        // elements are the message and its detail.
                        var error = JsonConvert.DeserializeObject<object[]>((string)ret.ReturnValue);
                        using (var form = new C020_020_MessageShow(this.Title, (string)error[2], (string)error[3], C020_030_ErrorDetail.detailErrMessage)) {
                            form.Owner = this;
                            form.ShowDialog();
                        }
                    }
                } finally {
                    //録画終了
                    if (ZipTwain.IsTwainStart) {
                        LrecXCtl.BtnRecodingOff();
                    }
                }
            }
        }

        /// <summary>
        /// アップロード処理
        /// </summary>
        private async Task execUpLoad() {
            // Every failure, including the project base check, ends in the shared error dialog of
            // the outer catch.
            try {
                //各プレート処理
                using (var form = new C020_040_PageShow(C020_040_PageShow.Type.Uploadサーバー, "")) {
                    // The progress form is shown modeless, so the awaits below run while it is
                    // visible.
                    form.Owner = this;
                    form.Show();

                    UdtReturnValue ret = new UdtReturnValue();
                    // A non-zero result from the base project check throws, which the outer catch
                    // turns into the error dialog.
                    if (new Lib().CheckDefaultProjectBase(treeView.SelectedItem as VmTree<UdtProjectInf>, false) != 0) {
                        throw new FunctionFailedException();
                    }
                    // The first stage uploads without the database.
                    ret = await Service.DataUpLoadNOTDbAsync(treeView.SelectedItem as VmTree<UdtProjectInf>);

                    //通信エラー
                    if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                        // A communication error closes the progress form and shows rMessage as the
                        // detail.
                        form.Close();
                        using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadComm, ret.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                            form2.Owner = this;
                            form2.ShowDialog();
                        }
                        return;
                    }
                    // The form is hidden, not closed, so it can be shown again for the second
                    // stage.
                    form.Hide();

                    //アップロード完了
                    if (ret.rMessage != Web_Service.MessageVM.MessageKeyValue.MSG0089.ToString()) {

                        //エラーを無視
                        if (ret.PutHistoryMst.Count > 0) {
                            // A result other than MSG0089 with pending history entries asks
                            // whether to go on. Cancel closes the form and stops.
                            var messageForm = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadStop, 1, C020_020_MessageShow.OKCancel);
                            messageForm.Owner = this;
                            if (messageForm.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                                form.Close();
                                return;
                            }
                            form.Show();

                            // The second stage uploads the history entries to the database.
                            UdtReturnValue putRet = await Service.DataUpLoadDbAsync(ret.PutHistoryMst);

                            //通信エラー
                            if (putRet.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                                // A communication error in the second stage is handled the same
                                // way as in the first.
                                form.Close();
                                using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadComm, putRet.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                                    form2.Owner = this;
                                    form2.ShowDialog();
                                }
                                return;
                            }
                            form.Close();

                            //アップロード完了
                            if (putRet.rMessage != Web_Service.MessageVM.MessageKeyValue.MSG0085.ToString()) {
                                // The upload-error message appears unless the second stage reports
                                // MSG0085.
                                using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadError, 2)) {
                                    form2.Owner = this;
                                    form2.ShowDialog();
                                }
                            }
                            return;
                        }
                        // A result other than MSG0089 with no history entries shows the upload
                        // error directly. When the result is MSG0089, no message is shown.
                        using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.UploadError, 2)) {
                            form2.Owner = this;
                            form2.ShowDialog();
                        }
                    }
                }
            } catch (Exception ex) {
                // The error text is ErrID_0015, a line break, and the exception message.
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// ファイル表示処理
        /// </summary>
        private async void execFileTable() {
            // The local folder is the client zip directory joined with the buken name, the project
            // value and the user key. showSearchTempFile builds the same path.
            try {
                //保存先フォルダー取得
                string buken_dir = System.IO.Path.Combine(SystemProperty.ComInf.CS_CLIENT_ZIP_DIR,
                                                              Convert.ToString(WsGetParameter.SyoriKbn.buken),
                                                              ((int)SpreadContentsVm.Projectbuken.project).ToString(),
                                                              SystemProperty.UserInf.CS_USER_KEY);

                // Only a missing folder leads to a download, after the user is asked.
                if (!System.IO.Directory.Exists(buken_dir)) {
                    using (var form = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, Display.NoLocalFile, C020_020_MessageShow.YesNo)) {
                        form.Owner = this;

                        // The method returns unless the dialog result is OK.
                        if (form.ShowDialog() != System.Windows.Forms.DialogResult.OK) {
                            return;
                        }
                    }

                    using (var form = new C020_040_PageShow(C020_040_PageShow.Type.Downloadサーバー, Display.TXT_PROJECTBUKEN_LIST)) {
                        form.Owner = this;
                        form.Show();

                        UdtReturnValue ret = new UdtReturnValue();
                        // The download runs for the selected tree item in buken mode, with the
                        // last argument true.
                        ret = await Service.DataDownLoadNOTDbAsync(treeView.SelectedItem as VmTree<UdtProjectInf>, WsGetParameter.SyoriKbn.buken, true);
                        form.Hide();

                        //通信エラー
                        if (ret.FncReturnCode == (int)UdtReturnValue.FncReturnCodeStatus.Error) {
                            // An empty error message is replaced by DownloadTableComm before it is
                            // shown.
                            ret.rMessage = ret.rMessage == "" ? Display.DownloadTableComm : ret.rMessage;
                            using (var form2 = new C020_020_MessageShow(System.Windows.Forms.Application.ProductName, ret.rMessage, C020_030_ErrorDetail.detailErrMessage)) {
                                form2.Owner = this;
                                form2.ShowDialog();
                            }
                            return;
                        }

                        // The same progress form is shown again with the sync text while the
                        // downloaded data is applied.
                        form.endMessage.Text = Display.SyncMateFile;
                        form.Show();

                        await Lib.DataDownLoadExecAsync(WsGetParameter.SyoriKbn.buken, ret);
                        form.Close();
                    }
                }
                // The list is reloaded whether or not a download happened.
                await getProjectBuken(null);

                // Top-row selection and the detail view depend on a selected tree item.
                if (treeView.SelectedItem != null) {
                    await selectTopRow();
                    detailView.IsEnabled = true;
                }


            } catch (Exception ex) {
                // This uses the same error dialog as the upload.
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 案件一覧の対象検索
        /// </summary>
        /// <returns></returns>
        private async Task<bool> showSearchTempFile() {
            // This is the same folder as in execFileTable, plus the PROJECT_INF file name.
            string project_json = System.IO.Path.Combine(SystemProperty.ComInf.CS_CLIENT_ZIP_DIR,
                                                                           Convert.ToString(WsGetParameter.SyoriKbn.buken),
                                                                           ((int)SpreadContentsVm.Projectbuken.project).ToString(),
                                                                           SystemProperty.UserInf.CS_USER_KEY,
                                                                           Temp.PROJECT_INF);

            // Without that file, the Temp dialog is shown and false is returned before any search.
            if (!System.IO.File.Exists(project_json)) {
                using (var temp_form = new Temp(Temp.ZERO)) {
                    temp_form.Owner = this;
                    temp_form.ShowDialog();
                }
                return false;
            }
            // The search, the top-row selection and enabling the detail view run in that order.
            await execSearch();
            await selectTopRow();

            detailView.IsEnabled = true;

            return true;
        }

        /// <summary>
        /// 案件一覧表示（検索）
        /// </summary>
        private async Task execSearch() {
            //更新処理中は検索処理を実行しない（不正な入力案件情報を表示しない）
            if (SystemProperty.UpdateOperationFlg == true) {
                // No search runs while an update is in progress.
                return;
            }
            try {
                //検索中は閲覧者以外処理しない
                if (Lib.CheckSearchMode()) {
                    // CheckSearchMode returning true also stops the search.
                    return;
                }

                // The search starts from the selected tree node's project, with owner number and
                // title code cleared.
                WsSearchProjectBuken searchJoken = new WsSearchProjectBuken();
                //木構造
                searchJoken.ProjectNo = (treeView.SelectedItem as VmTree<UdtProjectInf>).Tree.PROJECT_NO;
                searchJoken.ProjectBango = null;
                searchJoken.KEISHO_CD = null;//フリーワード検索の場合のi案件名での検索処理の追加

                // An empty owner box leaves ProjectBango null.
                if (tbxOwnerName.Text != "") {
                    searchJoken.ProjectBango = tbxOwnerName.Text;
                }

                // Floor and room apply only when their panel is visible. Floor starts at 0 and
                // keeps it unless the trimmed text parses: "3 " gives 3, while "3F" stays 0.
                if (floorSet.Visibility == Visibility.Visible) {
                    //階数
                    searchJoken.Floor = 0;
                    string tempFloor = Convert.ToString(tbxFloor.Text).Trim();
                    if (!string.IsNullOrEmpty(tempFloor)) {
                        bool judgeFloor = int.TryParse(tempFloor, out int intNo);
                        if (judgeFloor == true) {
                            searchJoken.Floor = intNo;
                        }
                    }

                    //部屋番号
                    if (tbxRoomNo.Text != "") {
                        searchJoken.RomNo = tbxRoomNo.Text;
                    }
                }

                //受注表Oフラグ
                searchJoken.JUTYUFlg = false;
                // Both JUTYUFlg and nounyuFlg are set only when the box is checked and visible.
                // nounyuFlg is otherwise left as it was.
                if (cbUketsukeInfo.IsChecked == true && cbUketsukeInfo.Visibility == Visibility.Visible) {
                    //案件合梱の受注内容所納品係に限る場合
                    searchJoken.JUTYUFlg = true;
                    searchJoken.nounyuFlg = true;
                }

                // ベン図作成、作成状況用Ｏフラグ
                searchJoken.madobashiFlg = false;
                // The window flag follows the same checked-and-visible rule.
                if (cbMadobashi.IsChecked == true && cbMadobashi.Visibility == Visibility.Visible) { //ベン図作成
                    //案件合梱の窓外記号一覧表に限る場合
                    searchJoken.madobashiFlg = true;
                }


                //圏別 (index)
                if (comboComArea.SelectedIndex > 0) {
                    // Index 0 leaves AreaCd unset. AreaCdId is read from the selected item
                    // whatever the index.
                    searchJoken.AreaCd = ((TempVm.AreaCd)comboComArea.SelectedItem).Value;
                }
                //圏別 (Id)
                searchJoken.AreaCdId = ((TempVm.ADDRESS_AREA)comboComArea.SelectedItem).ID;
                //未知数
                if (comboMichisu.SelectedIndex >= 0) {
                    // With no selection, MichisuFlg falls back to None.
                    searchJoken.MichisuFlg = Convert.ToInt32(((TempVm.MichisuFlag)comboMichisu.SelectedItem)?.Value);
                } else {
                    searchJoken.MichisuFlg = (int)TempVm.MichisuFlag.None;
                }

                //突合金額
                if (comboTougou.SelectedIndex >= 0) {
                    // With no selection, TougouFlg is null.
                    searchJoken.TougouFlg = ((TempVm.TougouFlag)comboTougou.SelectedItem).Value;
                } else {
                    searchJoken.TougouFlg = null;
                }

                //表示ボタンＯＦＦの場合は、表示ごみ箱内案件以外は取得しない
                if (infoMasking.IsActive == false && boxRadioBtn.IsChecked == false) {
                    // When masking is inactive and the box option is not chosen, there is nothing
                    // to show. The message appears and the search stops.
                    using (var form = new C020_020_MessageShow(this.Title, Display.MSG_NO_DISP_JOKEN)) {
                        form.Owner = this;
                        form.ShowDialog();
                    }
                    return;
                }

                //パラメータセット（共有、見積作成、物件入力）
                searchJoken.SyoriKbn = ((int)SpreadContentsVm.Projectbuken.project).ToString("00");
                searchJoken.ParameterSyoriKbn = WsGetParameter.SyoriKbn.mitsu;

                // getProjectBuken performs the query and fills the screen.
                await getProjectBuken(searchJoken);
            } catch (Exception ex) {
                // Any failure shows the shared error dialog.
                using (var form = new C020_020_MessageShow(Display.ErrTitle, Display.ErrID_0015 + Display.Kaigyo + ex.Message, C020_030_ErrorDetail.detailErrMessage)) {
                    form.Owner = this;
                    form.ShowDialog();
                }
            }
        }

        /// <summary>
        /// 検索結果 再検索クリック
        /// </summary>
        private async void retrySearch_Click(object sender, RoutedEventArgs e) {
            // Top-row selection waits for the search to finish.
            await execSearch();
            await selectTopRow();
        }

        // ---- cover amounts, editing state, file upload and project search
        /// <summary>
        /// 鏡建設金額算出
        /// </summary>
        /// <param name="pjBuken"></param>
        private async Task<Tuple<decimal?, decimal?, decimal?, decimal?>> getKagamiKingaku(UdtIOProjectBukenInf_List pjBuken)
        {

            // One context is shared by every query in this method.
            KESContext kesContext = new KESContext();

            //原価計積算DB.税抜);
            var load_dat_list = await new WsHoyoKeisanData(kesContext).WsSelectLoadDatAsync(new WsParamLoadTsubo()
            {
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                BukenNo = (int)pjBuken.BUKEN_NO,
                OptionCode = (int)((App)Application.Current).OptionCode,
                taxType = 1,
                zeuikoShuturyokuFlg = false
            }).ConfigureAwait(false);

            //原価計積算DB.総額);
            var load_dat_list_gakuage = await new WsHoyoKeisanData(kesContext).WsSelectLoadDatAsync(new WsParamLoadTsubo()
            {
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                BukenNo = (int)pjBuken.BUKEN_NO,
                OptionCode = (int)((App)Application.Current).OptionCode,
                taxType = 2,
                zeuikoShuturyokuFlg = false
            }).ConfigureAwait(false);

            //税抜保有契約金額
            var FUDANOSAE_SUM = new WsHoyoKeisanData(kesContext).WsSelectTAKATORI_RECORD(new WsParamFudanosaeListGet()
            {
                MODE = DB_ESCMP.FUDANOSAE_HOYO,
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                BukenNo = (int)pjBuken.BUKEN_NO,
                OptionCode = (int)((App)Application.Current).OptionCode,
                TaxType = CommonConstant.GENGAKUZEIKBN_ZEINUKI,
                tantoshaCode = UserUtility.GetLoginUserInfo().tantoshaCode,
                STATUS = ClientConstant.STATUS_IGNORE
            }).FirstOrDefault();

            //総額保有契約金額
            var FUDANOSAE_SUM_GAKUAGE = new WsHoyoKeisanData(kesContext).WsSelectTAKATORI_RECORD(new WsParamFudanosaeListGet()
            {
                MODE = DB_ESCMP.FUDANOSAE_HOYO,
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                BukenNo = (int)pjBuken.BUKEN_NO,
                OptionCode = (int)((App)Application.Current).OptionCode,
                TaxType = CommonConstant.GENGAKUZEIKBN_GAKUAGE,
                tantoshaCode = UserUtility.GetLoginUserInfo().tantoshaCode,
                STATUS = ClientConstant.STATUS_IGNORE
            }).FirstOrDefault();

            // These are nullable, and lifted arithmetic carries a null through every addition. A
            // missing total therefore stays null after the amounts added below.
            decimal? ZeinukiKenchikuKingaku = null;
            decimal? GakuageKenchikuKingaku = null;
            decimal? kagamiTsuboTanka = null;
            decimal? tsuboSu = null;
            decimal? zeuikoCount = null;


            // With load data, the tsubo count, tax-excluded total, unit price, gross total and row
            // count are all worked out here.
            if (load_dat_list != null)
            {
                // 坪数取得
                WsInWaln wsInWaln = new WsInWaln();
                // The building number and option code are sent as strings; a null BUKEN_NO becomes
                // "".
                wsInWaln.BukenNo = pjBuken.BUKEN_NO.ToString();
                wsInWaln.OptionCode = ((App)Application.Current).OptionCode.ToString();

                WsOutWaln wsOutWaln = await new WsCommonInfoAccess(kesContext).getByBukenShoyu(wsInWaln);

                if (wsOutWaln != null)
                {
                    // SEKO_MEN_S is preferred and MEN_S is the fallback. A non-numeric value
                    // throws in Convert.ToDecimal.
                    if (!string.IsNullOrWhiteSpace(wsOutWaln.SEKO_MEN_S))
                    {
                        tsuboSu = Convert.ToDecimal(wsOutWaln.SEKO_MEN_S);
                    }
                    else if (!string.IsNullOrWhiteSpace(wsOutWaln.MEN_S))
                    {
                        tsuboSu = Convert.ToDecimal(wsOutWaln.MEN_S);
                    }
                }


                // At least one row is expected: First() throws on an empty list.
                var load_dat_first = load_dat_list.First();

                //原価計積算DB.税抜);
                ZeinukiKenchikuKingaku = load_dat_first.TOTAL_KAKAKU_KIHON_SUM;
                // The held-contract amount is added to the tax-excluded total when present.
                if (FUDANOSAE_SUM != null)
                {
                    ZeinukiKenchikuKingaku += FUDANOSAE_SUM.LOAD_KAKAKU_KIHON_SUM;
                }

                // Zero skips the division. A null tsubo count passes the test and yields null. For
                // example, 3,000,000 over 30 tsubo gives 100,000.
                if (tsuboSu != 0)
                {
                    kagamiTsuboTanka = ZeinukiKenchikuKingaku / tsuboSu;
                }



                //鏡建設．総額の場合、総額へ
                if (load_dat_list_gakuage != null)
                {
                    // The gross total uses its own first row plus the gross held-contract amount.
                    var load_dat_first_gakuage = load_dat_list_gakuage.First();
                    GakuageKenchikuKingaku = load_dat_first_gakuage.TOTAL_KAKAKU_KIHON_SUM;
                    if (FUDANOSAE_SUM_GAKUAGE != null)
                    {
                        GakuageKenchikuKingaku += FUDANOSAE_SUM_GAKUAGE.LOAD_KAKAKU_KIHON_SUM;
                    }
                }
                else
                {
                    // Without gross data, the tax-excluded total stands in for the gross total.
                    GakuageKenchikuKingaku = ZeinukiKenchikuKingaku;
                }


                // The count is the number of tax-excluded rows.
                zeuikoCount = load_dat_list.Count();

            }
            else
            {
                // Without load data, only the held-contract amounts are used. Unit price and count
                // stay null.
                if (FUDANOSAE_SUM != null)
                {
                    ZeinukiKenchikuKingaku = FUDANOSAE_SUM.LOAD_KAKAKU_KIHON_SUM;
                }

                if (FUDANOSAE_SUM_GAKUAGE != null)
                {
                    GakuageKenchikuKingaku = FUDANOSAE_SUM_GAKUAGE.LOAD_KAKAKU_KIHON_SUM;
                }
            }

            //鏡契約を合わせる
            var wsRes = await ((App)Application.Current).wsAccess.WsKenchikuKeieikanryKagamiKingaku(new WsParamKagamiKingakuSelect()
            {
                Db = ClientConstant.SEKKEISAKI.CurrentDb,
                BukenNo = (int)pjBuken.BUKEN_NO,
                OptionCode = (int)((App)Application.Current).OptionCode
            }).ConfigureAwait(true);

            //原価計積算DB.税抜);
            if (wsRes != null)
            {
                // The cover amounts are added last. A null on either side makes the sum null.
                ZeinukiKenchikuKingaku = ZeinukiKenchikuKingaku + wsRes.ZeinukiKingaku;
                GakuageKenchikuKingaku = GakuageKenchikuKingaku + wsRes.GakuageKingaku;
            }

            // The tuple order is: tax-excluded total, tsubo unit price, row count, then gross
            // total.
            return new Tuple<decimal?, decimal?, decimal?, decimal?>(ZeinukiKenchikuKingaku, kagamiTsuboTanka, zeuikoCount, GakuageKenchikuKingaku);
        }

        /// <summary>
        /// 編集状態の設定
        /// </summary>
        /// <param name="pjBukenList"></param>
        private async void setEditingState(IEnumerable<UdtIOProjectBukenInf_List> pjBukenList)
        {
            // A null or empty list does nothing.
            if (pjBukenList == null) { return; }
            if (pjBukenList.Count() <= 0) { return; }

            bool hideCheck = false;
            string bukennos = null;

            //タスク分割する、重かった
            var itemCount = pjBukenList.Count();
            // Rows are handled in blocks of 20. The block count rounds up, so 45 rows make 3
            // blocks of 20, 20 and 5.
            var blockSize = 20;
            var nTasks = itemCount / blockSize + ((itemCount % blockSize) > 0 ? 1 : 0);
            var loopCount = 0;
            for (var blockNo = 0; blockNo < nTasks; blockNo++)
            {
                var taskList = new List<Task>();
                // In the last block the inner loop stops once every row has been visited.
                var lastBlock = (blockNo + 1) == nTasks;

                for (int i = 0; i < blockSize; i++)
                {
                    if (lastBlock && loopCount >= itemCount)
                    {
                        break;
                    }

                    // This check runs once per call. When option code 1 and the current row's
                    // person are hidden, every building number in the list is joined, for example
                    // "101,102,103".
                    if (!hideCheck && K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode() == 1
                            && K_ESCOMPASS_CLIENT.Utility.UserUtility.isHideKairyoukenCd("", pjBukenList.ElementAt(loopCount).BUKEN_TANTOSHA_CD))
                    {
                        foreach (var v in pjBukenList)
                        {
                            if (bukennos == null)
                            {
                                bukennos = v.BUKEN_NO.ToString();
                            }

                            else
                            {
                                bukennos = bukennos + "," + v.BUKEN_NO;
                            }
                        }
                        hideCheck = true;
                    }



                    // The row is taken by position in the list.
                    var pjBuken = pjBukenList.ElementAt(loopCount);

                    if (pjBuken == null)
                    {
                        continue;
                    }

                    // This covers another user's row when the login lacks the free-lock role.
                    if (pjBuken.UPDATE_USER_CD != UserUtility.GetLoginUserInfo().tantoshaCode && !clsWindowsAuthenticationInfo.GetLoginInfo().UserParameter.LoginHasKengenFlag(EsconpassRole.LOCK_EDITST_ISFREE))
                    {                        
                        // For such a row in edit state 1, the previous state and user name are
                        // saved first.
                        if (pjBuken.EDIT_ST.HasValue && pjBuken.EDIT_ST == 1)
                        {
                            pjBuken.CHOKUZEN_EDIT_ST = pjBuken.EDIT_ST;
                            pjBuken.CHOKUZEN_EDIT_USER = UserUtility.GetUserNameByTantoshaCd(pjBuken.UPDATE_USER_CD);

                            // Clearing the edit state runs on the dispatcher, and only when the
                            // user may force a release.
                            taskList.Add(Task.Run(() =>
                            {
                                App.Current.Dispatcher.Invoke(() =>
                                {
                                    // 強制解除可能な場合は強制解除を許可する
                                    if (K_ESCOMPASS_CLIENT.Utility.KengenUtility.HasEditStKyosei())
                                    {
                                        pjBuken.EDIT_ST = 0;
                                    }
                                });
                            }));
                        }
                    }
                    else
                    {
                        // 自分の編集かつ下書きの場合、強制解除OKにする
                        if (pjBuken.UPDATE_USER_CD == UserUtility.GetLoginUserInfo().tantoshaCode && pjBuken.EDIT_ST == 1)
                        {
                            // The user's own row in edit state 1 is cleared directly. Another
                            // user's row under the free-lock role is left as it is.
                            pjBuken.EDIT_ST = 0;
                        }
                    }
                    loopCount++;
                }
                // Each block's dispatcher tasks are awaited before the next block starts.
                await Task.WhenAll(taskList).ConfigureAwait(true);
            }

            if (hideCheck == true)
            {
                              // The warning appears once, after every block, and lists the joined
                              // building numbers.
                              MessageBox.Show("現在、ログインユーザーが権限を持たない部署の工事番号「" + bukennos + "」の建物情報が画面に表示されています。\n表示されている工事番号の編集状態はロック状態に変更されます。\nロック状態を解除したい場合は、一度該当工事番号の建物画面を「閉じる」か、" +
            "\n「ツール」タブにある「集計再計算」を実行するか、またはシステム管理者にご連絡下さい。", "確認", MessageBoxButton.OK, MessageBoxImage.Warning);            
            }
        }

        /// <summary>
        /// アップロード実行
        /// </summary>
        /// <param name="isProject"></param>
        /// <param name="no"></param>
        private async Task processUpLoadAsync(bool isProject, int? no)
        {
            // This is the default page name. CreateSetjspWithSavematter below replaces it.
            string jspName = "C010_011_ProjectBukenFileUpload.jsp";
            UdtSetJsp setjsp = new UdtSetJsp();
            //プロジェクト、もしくは工事番号がNULLなら関係無
            if (isProject || no == null)
            {
                // A project upload, or one with no building number, uses the project section. The
                // file code then depends on isProject.
                setjsp.file_section_cd = UserUtility.ToJspStr(FileSectionConstant.CD_PROJECT);
                setjsp.file_cd = (isProject ? UserUtility.ToJspStr(KAKO_PRJ_FILE_CD) : UserUtility.ToJspStr(KAKO_BUKEN_FILE_CD));
            }
            else
            {
                // A building upload uses the all-buildings section with manage permission and the
                // building section without it. Tree mode uses the base file code.
                setjsp.file_section_cd = KengenUtility.HasBukenManage() ?
                    UserUtility.ToJspStr(FileSectionConstant.CD_ALL_BUKEN_FILE) : UserUtility.ToJspStr(FileSectionConstant.CD_BUKEN);
                //ベースのツリーから（支店で絞り込みがかかっている）
                if (activeMode == PJ_BK_MODE.TREE)
                {
                    setjsp.file_cd = UserUtility.ToJspStr(BukenFileConstant.CD_BUKEN_BASE);
                }
                else
                {
                    var uploadType = BukenUploadCtrl.UploadType.BUKEN;
                    setjsp.file_cd = new BukenUploadCtrl().getFileCd(uploadType);
                }
            }
            // A null building number is sent as 0.
            setjsp.bukenNo = UserUtility.ToJspStr(no ?? 0);
            setjsp.parts_section_cd = UserUtility.ToJspStr(PartsSectionConstant.CD_PROJECT);
            var jspLoginUser = UserUtility.GetLoginUserInfo();

            // When login info exists, it carries the current database name as masterDb and is sent
            // as Base64 of its JSON.
            if (jspLoginUser != null)
            {
                jspLoginUser.masterDb = Enum.GetName(typeof(DB_SEKKEISAKI), ClientConstant.SEKKEISAKI.CurrentDb);
                setjsp.logininfo = UserUtility.CreateBase64FromString(JsonConvert.SerializeObject(jspLoginUser));
            }
            jspName = await UserUtility.CreateSetjspWithSavematter(setjsp, jspName).ConfigureAwait(true);
            // KanriSha is "TRUE" or "FALSE" from the building manage permission.
            setjsp.KanriSha = KengenUtility.HasBukenManage() ? "TRUE" : "FALSE";
        }

        /// <summary>
        /// ファイルをサーバーに登録
        /// </summary>
        /// <param name="uploadFileInfo"></param>
        private async Task<FILE_UPLOAD_RESULT> uploadFileAsync(VmUploadFile uploadFileInfo)
        {
            try
            {
                // Nothing is registered unless the upload succeeds and returns a URL. Otherwise
                // the result is CANCEL.
                FileUploader fileUploader = new FileUploader();

                var response = await fileUploader.FileUploadAsync(uploadFileInfo.uploadFilePath).ConfigureAwait(true);

                if (!response.isSuccess || string.IsNullOrEmpty(response.url))
                {
                    return FILE_UPLOAD_RESULT.CANCEL;
                }
                udtConfigSelect wsParam = new udtConfigSelect();

                // The configuration is read to get the billing date.
                var ret = await ((App)Application.Current).wsAccess.WsConfigSelect(wsParam)
                    .ConfigureAwait(true);

                DateTime? seikyuuKi = null;

                if (!string.IsNullOrWhiteSpace(ret.SEIKYU_KI))
                {
                    // The date must match JSON_DATETIMEFORMAT exactly. A mismatch throws and ends
                    // as ERROR in the catch below.
                    seikyuuKi = DateTime.ParseExact(ret.SEIKYU_KI, CommonConstant.JSON_DATETIMEFORMAT, null);
                }

                // A blank deputy code falls back to the user's own code. The manage flag is text,
                // "TRUE" or "FALSE".
                WsPutTorokuData wsTrkData = new WsPutTorokuData()
                {
                    Db = ClientConstant.SEKKEISAKI.CurrentDb,
                    KanriFlg = KengenUtility.HasBukenManage() ? "TRUE" : "FALSE",
                    DaikoTantoshaCd = string.IsNullOrWhiteSpace(UserUtility.GetLoginUserInfo().daikoTantoshaCode) ? UserUtility.GetLoginUserInfo().tantoshaCode : UserUtility.GetLoginUserInfo().daikoTantoshaCode,
                    TantoshaCd = UserUtility.GetLoginUserInfo().tantoshaCode,
                    PartsSectionCd = PartsSectionConstant.CD_PROJECT,
                    BukenNo = uploadFileInfo.fileParam.BukenNo.ToString(),
                    FileSectionCd = uploadFileInfo.fileParam.FileSectionCd,
                    FileCd = uploadFileInfo.fileParam.FileCd,
                    UploadFilePath = UserUtility.getInfraPath(response.url, clsWindowsAuthenticationInfo.GetLoginInfo().TantoshaName),
                    FilePath = uploadFileInfo.RelativeFilePath,
                    FileName = uploadFileInfo.displayFileName,
                    OptionCode = (int)((App)Application.Current).OptionCode,
                };


                // SEIKYUSHO_DAT is set only when a billing date was read.
                if (wsTrkData != null && seikyuuKi != null)
                {
                    wsTrkData.SEIKYUSHO_DAT = (DateTime)seikyuuKi;
                }

                // The registration's result is the method's result, with a session keyed by the
                // building number.
                var result = await ((App)Application.Current).wsAccess.WsUploadProjectFile(wsTrkData, new udtEscmpSession().setBukenNo(wsTrkData.BukenNo)).ConfigureAwait(true);

                return result;

            }
            catch (Exception e)
            {
                //展開
                System.Reflection.MethodBase m = System.Reflection.MethodBase.GetCurrentMethod();
                // Any failure shows a dialog with the program id, the method name and the message,
                // and returns ERROR.
                KDialog.KDialogWindow.Show(BRATEFEN.Constant.CommonConstant.MESSAGEID.EZERZ003, new string[]
                    { ProgramInfo.getProgramId(m), m.Name, e.Message });
                return FILE_UPLOAD_RESULT.ERROR;
            }
        }

        /// <summary>
        /// プロジェクト情報・建物情報検索
        /// </summary>
        /// <returns></returns>
        private async Task<WsIOProjectBuken> searchProjectBukenAsync(
            WsSearchProjectBuken searchJoken,
            [CallerMemberName] string name = null)
        {
            // The session is keyed by the project number as text.
            KESContext kesContext = new KESContext();
            return await kesContext.WsSearchProjectBukenAsync(searchJoken, new udtEscmpSession().setBukenNo(bukenNo: searchJoken.ProjectNo.ToString())).ConfigureAwait(true);
        }

        // ---- other-branch display mode
        /// <summary>
        /// 支店管物件表示モードの切り替え
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="e">イベント</param>
        private async void shitenkanBukenHyojiMode_Click(object sender, RoutedEventArgs e)
        {
            #region マスタメンテナンス起動状態許可確認
            // When the master lock state does not allow it, a dialog names the action and nothing
            // changes.
            if (!((App)Application.Current).MasterLockObject.GetLockState())
            {
                ((App)Application.Current).MasterLockObject.ExitsDialog(this, "支店管物件表示モード切り替え");
                return;
            }
            #endregion マスタメンテナンス起動状態許可確認

            // ロック取得
            bool ret = await ((App)Application.Current).MasterLockObject.Lock();
            // ロック成功
            if (ret) {
                // The mode is fetched and stored on App only while the master lock is held.
                // Finally releases the lock on every path.
                try
                {
                    // サーバー処理
                    bool shitenkanBukenHyojiMode = await this.getShitenkanBukenHyojiMode();
                    // 取得したモードを設定
                    ((App)Application.Current).ShitenkanBukenHyojiMode = shitenkanBukenHyojiMode;

                    ((App)Application.Current).Loadingdlg.Visibility = Visibility.Hidden;
                }
                catch (Exception copyExceptionObject)
                {
                    // On failure, these options are passed to the edit-cancel dialog.
                    object[] options = {Properties.Resources.CopyReference, Properties.Resources.ConfirmationContent, Properties.Resources.YesContent, Properties.Resources.NoContent};
                    this.C08_003_editCancelDlgShow(ClientConstant.ExceptionString, ClientConstant.ExceptionIcon, ClientConstant.ExceptionStyleString, options);
                }
                finally
                {
                    // ロック解放
                    ((App)Application.Current).MasterLockObject.Unlock();
                }
            }
        }

        // ---- colours, project records and building settings
        /// <summary>
        /// Cancelling the dialog leaves the colour unchanged. A null colour is first treated as
        /// ColorID.DEFAULT_VALUE so the previous value can be restored as an int.
        /// </summary>
        private async Task setOyaBukenColorAsync(UdtProjectInf oyaBukenInf,KColorDialog colorDialog)
        {
            if (colorDialog.ShowDialog() != true) return;
            if (oyaBukenInf.RECORD_COLOR == null)
            {
                oyaBukenInf.RECORD_COLOR = ColorID.DEFAULT_VALUE;
            }
            // The previous colour is kept so that an Error or Warning result can restore it.
            int checkId = colorDialog.SelectedColorItem.ViewModelId;
            int beforeBuk = (int)oyaBukenInf.RECORD_COLOR;
            oyaBukenInf.RECORD_COLOR = checkId;
            // The colour is assigned before the update, so the row shows it at once.
            SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT result = await updateOyaBukenInfoAsync(oyaBukenInf);
            if (result == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Error || result == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Warning)
            {
                oyaBukenInf.RECORD_COLOR = beforeBuk;
            }
        }

        /// <summary>
        /// 親部件情報を更新する。
        /// </summary>
        /// <param name="oyaBukenInf"></param>
        /// <returns></returns>
        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateOyaBukenInfoAsync(UdtProjectInf oyaBukenInf)
        {
            // The update is started through Await.RunAsync and not awaited. Success is returned
            // without waiting for it.
            _ = Await<UdtProjectInf>.RunAsync(() => updateProjectInfAsync(oyaBukenInf));

            return SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Success;
        }

        private async Task<UdtProjectInf> updateProjectInfAsync(UdtProjectInf projectInf)
        {
            //表示中のプロジェクトを更新。更新後はグリッドを再描画
            DbResult dabaseParam = KengenUtility.GetDbQuery(EditItem.FOLDER, projectInf.PROJECT_NO);
            // The folder query for the project is the database parameter of the write.
            DbResult returnDbParam = dabaseParam;

            // The stored procedure writes the project and returns its rows.
            var sqlResult = await QueryUtilClient.TableWriteQueryAsync(
                new Parameter()
                {
                    DB_PARAM = returnDbParam,
                    ID = CommunicationID.PJBK_KAKAKU_GAIBU_UPDATE_PROJECT_INF,
                    STORAGEPROCEDURE = "PRC_ESCOMPASS_PJBK_KAKAKU_GAIBU_UPDATE_PROJECT_INF",
                    DATA = projectInf
                });

            // No rows means no updated project: null.
            if (sqlResult.Rows.Count <= 0)
            {
                return null;
            }

            // Row 0 is mapped onto UdtProjectInf.
            UdtProjectInf buken = InputChecker.SearchTableforClass<UdtProjectInf>(sqlResult, 0);
            return buken;
        }

        private async void setBukenColorAsync(UdtIOProjectBukenInf_List pjBukenInf, KColorDialog colorDialog)
        {
            // Cancelling the dialog leaves the colour unchanged.
            if (colorDialog.ShowDialog() != true) return;
            if (pjBukenInf.RECORD_COLOR == null)
            {
                // A null colour becomes ColorID.DEFAULT_VALUE, so the previous value can be held
                // as an int.
                pjBukenInf.RECORD_COLOR = ColorID.DEFAULT_VALUE;
            }
            int checkId = colorDialog.SelectedColorItem.ViewModelId;
            int beforeBuk = (int)pjBukenInf.RECORD_COLOR;
            pjBukenInf.RECORD_COLOR = checkId;
            // The settings gate may ask questions. A false result restores the old colour.
            bool result = await getBukenSeteiAsync((int)pjBukenInf.BUKEN_NO);
            if (result == true)
            {
                // The update writes the selected spread row, which is where the new colour was
                // set.
                SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT result2 = await updateBukenSeteiAsync();
                if (result2 == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Success)
                {
                    // On Success, the row is reloaded and the selected project's colours are drawn
                    // again.
                    getIOProjectBukenInf((int)pjBukenInf.BUKEN_NO);
                    VmTree<UdtProjectInf> vm = projectTree.SelectedItem as VmTree<UdtProjectInf>;
                    UdtProjectInf projectInf = (UdtProjectInf)vm;
                    changeColorReDisplayProject(projectInf);

                }
                // A Warning or Error result restores the colour.
                if (result2 == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Warning || result2 == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Error)
                {
                    pjBukenInf.RECORD_COLOR = beforeBuk;
                }
            }
            if (result == false)
            {
                pjBukenInf.RECORD_COLOR = beforeBuk;
            }
        }

        private async Task<bool> getBukenSeteiAsync(int? bukenNo)
        {
            // A missing row, or a row with the auto-set flag on, returns true at the end without
            // asking anything.
            DataRow autoRow = await Await<DataRow>.RunAsync(() => AutoSetBukenSquery(bukenNo));
            if (autoRow != null && !InputChecker.ParseBool(autoRow[TB_CM_BUKEN.AUTO_SET_FLG]))
            {
                DbResult dbParam = KengenUtility.GetDbQuery(EditItem.BUKEN, bukenNo);
                // The Yes/No question is asked before the message row is fetched, and its answer
                // picks the branch.
                MessageBoxResult result = MessageBox.Show(this, ClientMessageConstant.QUESTION_BUKEN_AUTOSET_OFF + "。\r\n" + "継承設定しますか？", ClientMessageConstant.QUESTION_TITLE, MessageBoxButton.YesNo);
                DataRow dr = await QueryUtilClient.SingleTableSelectQueryAsync(
                    new Parameter()
                    {
                        DB_PARAM = dbParam,
                        ID = CommunicationID.PJBK_KAKAKU_GAIBU_GET_BUKEN_SETEI_CHANGE_MESSEAGE,
                        STORAGEPROCEDURE = "PRC_ESCOMPASS_PJBK_KAKAKU_GAIBU_GET_BUKEN_SETEI_CHANGE_MESSEAGE",
                        DATA = new { BUKEN_NO = bukenNo }
                    });

                // ParseDataRow may turn the row into null, which leads to the plain OK/Cancel
                // question below.
                dr = InputChecker.ParseDataRow(dr);
                if (dr != null)
                {
                    if (result == MessageBoxResult.Yes)
                    {
                        if (dr != null)
                        {
                            // A missing calculation number returns false.
                            decimal? sekisan_keisan_no = await getSekisanKeisanNoAsync((int)bukenNo);
                            if (sekisan_keisan_no != null)
                            {
                                CKeep_Setting_Client keepSettingWindow = new CKeep_Setting_Client(this.HSEKSAN_SET_TORIKOMI, (decimal)sekisan_keisan_no);
                                keepSettingWindow.ShowDialog();
                                // At least one selection in the keep-settings window sets the flag
                                // and checks the update. Zero selections return false.
                                if (keepSettingWindow.SelectedDataCount > 0)
                                {
                                    dr[TB_CM_BUKEN.AUTO_SET_FLG] = true;
                                    DbResult dbParam2 = KengenUtility.GetDbQuery(EditItem.BUKEN, (int)bukenNo);
                                    // A failed update check shows each message, sets DialogResult
                                    // to false and returns false.
                                    bool r2 = await checkBukenUpdateAsync(bukenNo);
                                    if (r2 == false)
                                    {
                                        List<string> messages = new List<string>();
                                        KengenUtility.SetOteMojigenList(dbParam2, messages);
                                        foreach (string message in messages)
                                        {
                                            MessageBox.Show(this, message, ClientMessageConstant.MESSAGE_BOX_TITLE);
                                        }
                                        this.DialogResult = false;
                                        return false;
                                    }
                                    return true;
                                }
                                if (keepSettingWindow.SelectedDataCount <= 0)
                                {
                                    return false;
                                }
                            }
                            return false;
                        }
                    }
                    else if (result == MessageBoxResult.No)
                    {
                        // On No, the calculation routes that use the building are listed. If any
                        // exist, OK/Cancel is asked in stand-alone or server wording, and Cancel
                        // returns false.
                        string usedList = await getUsedCalcRouteListAsync((int)bukenNo, false);
                        if (!string.IsNullOrWhiteSpace(usedList))
                        {
                            MessageBoxResult result3 = MessageBoxResult.OK;
                            if (Settings.Default.STAND_ALONE_FLG)
                            {
                                result3 = MessageBox.Show(
                                    this,
                                    ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF.Replace("[control]", usedList + "を参照しています"),
                                    ClientMessageConstant.BUTTON_QUESTION,
                                    MessageBoxButton.OKCancel);
                            }
                            else
                            {
                                result3 = MessageBox.Show(
                                    this,
                                    ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF_SERVER.Replace("[control]", usedList + "を参照しています"),
                                    ClientMessageConstant.BUTTON_QUESTION,
                                    MessageBoxButton.OKCancel);
                            }
                            if (result3 == MessageBoxResult.Cancel)
                            {
                                this.DialogResult = false;
                                return false;
                            }
                        }
                        // The setting patterns that use the building are checked next, with the
                        // same question and the same Cancel rule.
                        string keepUsedList = (bukenNo != null) ? await getUsedSetPatternList(dbParam, (int)bukenNo, false) : "";
                        if (!string.IsNullOrWhiteSpace(keepUsedList))
                        {
                            MessageBoxResult result4 = MessageBoxResult.OK;
                            if (Settings.Default.STAND_ALONE_FLG)
                            {
                                result4 = MessageBox.Show(
                                    this,
                                    ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF.Replace("[control]", keepUsedList + "を参照しています"),
                                    ClientMessageConstant.BUTTON_QUESTION,
                                    MessageBoxButton.OKCancel);
                            }
                            else
                            {
                                result4 = MessageBox.Show(
                                    this,
                                    ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF_SERVER.Replace("[control]", keepUsedList + "を参照しています"),
                                    ClientMessageConstant.BUTTON_QUESTION,
                                    MessageBoxButton.OKCancel);
                            }
                            if (result4 == MessageBoxResult.Cancel)
                            {
                                this.DialogResult = false;
                                return false;
                            }
                        }
                    }
                    // Reached on No after both checks pass, or on Yes when the inner branch does
                    // not return.
                    return true;
                }
                if (dr == null)
                {
                    // Without a message row, OK/Cancel is asked with an empty [control] text.
                    MessageBoxResult result2 = MessageBoxResult.OK;
                    if (Settings.Default.STAND_ALONE_FLG)
                    {
                        result2 = MessageBox.Show(
                            this,
                            ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF.Replace("[control]", ""),
                            ClientMessageConstant.BUTTON_QUESTION,
                            MessageBoxButton.OKCancel);
                    }
                    else
                    {
                        result2 = MessageBox.Show(
                            this,
                            ClientMessageConstant.CHANG_QUESTION_AUTO_SET_OFF_SERVER.Replace("[control]", ""),
                            ClientMessageConstant.BUTTON_QUESTION,
                            MessageBoxButton.OKCancel);
                    }
                    // Cancel sets DialogResult to false and returns false; OK returns true.
                    if (result2 == MessageBoxResult.Cancel)
                    {
                        this.DialogResult = false;
                        return false;
                    }
                    return true;
                }
                return false;
            }
            return true;
        }

        private async Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateBukenSeteiAsync()
        {
            // The row comes from the spread's current selection, not from the row the caller had.
            UdtIOProjectBukenInf_List pjBukenInf = bukenSpread.SelectedItem as UdtIOProjectBukenInf_List;
            
            SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT result = await BukenListDb.Instance
                .UpdateBukenJdgmtInfAsync(pjBukenInf, KengenUtility.GetUpdateOwnerFlg());
                                      

            return result;
        }

        // ---- tree and spread refresh, system export, project info
        /// <summary>
        /// ツリー表示更新処理。非同期処理。
        /// </summary>
        /// <param name="selectInfo">検索条件</param>
        private async Task refreshTree(UdtProjectInf selectInfo)
        {
            // フォルダ情報を取得。
            UdtProject_List folderInfo =
                await ClientCommonUtility.GetComDataService().GetProjectListAsync(selectInfo, ProcMode.None);

            // CheckInt on the count decides whether there are folders to build. If it fails, the
            // tree is left as it is.
            if (!ClientCommonUtility.CheckInt(folderInfo.Count))
            {
                return;
            }

            // The tree is keyed by PROJECT_NO, with OYA_PROJECT_NO as the parent link.
            await projectTree.BuildKTree(new List<string>() { "PROJECT_NO" },
                new List<string>()
                {
                    string.Empty
                },
                "OYA_PROJECT_NO", "PROJECT_NO", PROJECT_NO_NUM, false);
        }

        /// <summary>
        /// 親物件Spread更新処理。非同期処理。
        /// </summary>
        /// <param name="oyaBukenInf">親物件情報</param>
        /// <param name="isRefreshBk">物件Spreadを更新するか</param>
        /// <param name="selectIndex">選択行</param>
        private async Task refreshOyaBukenSpread(UdtProjectInf oyaBukenInf, Boolean isRefreshBk, int selectIndex = -1)
        {
            // 親物件を取得。
            UdtProject_List projectList = new UdtProject_List();
            // The parent spread shows this single project.
            projectList.Add(oyaBukenInf);
            // When isRefreshBk is false, the building spread is reloaded from the first selected
            // parent row, or from null with none selected.
            if (!isRefreshBk)
            {
                await refreshBukenSpread(
                    projectSpread.SelectedItems.Count > 0 ? (UdtIOProjectBukenInf_List)projectSpread.SelectedItems[0] : null);
            }

            // 親物件Spread更新
            projectSpread.ItemsSource = projectList.ConvertAll(a => new UdtIOProjectBukenInf_List(a.GetCopy()));

            // 見積ステータスにより背景色設定
            settingSpreadBackground(projectSpread);
            // A valid column index makes the spread writable just long enough to move the current
            // cell. SelectedPjList then takes the first selected row.
            if (0 <= selectIndex)
            {

                // 入力規制一時解除
                projectSpread.IsReadOnly = false;

                projectSpread.CurrentCell = projectSpread.Cells[CurrentCellPosition.RowIndex, selectIndex];

                // 入力規制戻す
                projectSpread.IsReadOnly = true;

                SelectedPjList = (UdtIOProjectBukenInf_List)projectSpread.SelectedItems[0];
            }
            // With nothing selected, the first row is selected.
            if (projectSpread.SelectedItem == null)
            {
                // 選択されていなければ、先頭項目を選択状態にしてあげる
                ((KSpreadGrid)projectSpread).SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 物件Spread更新処理。非同期処理
        /// </summary>
        /// <param name="selectInfo">物件情報</param>
        private async Task refreshBukenSpread(UdtIOProjectBukenInf_List selectInfo)
        {
            // 物件リストを取得し、Spreadにデータを設置
            bukenSpread.ItemsSource =
                (await ClientCommonUtility.GetComDataService().GetProjectBukenListAsync(
                    Account.Instance.AccountCode,
                    null, selectInfo == null ? null : selectInfo.OYA_PROJECT_NO,
                    useUnitPriceMaster: false, useProgressMaster: false)).ConvertAll(a =>
                        // 物件情報リスト＋UIモード設定
                        new UdtIOProjectBukenInf_List(a.GetCopy(), UI_MODE.SHOW_INPUT));
        }

        /// <summary>
        /// システム移設ファイル出力。
        /// </summary>
        private async void systemExportFile_Click(object sender, RoutedEventArgs e)
        {
            // Every failure ends in message MSGEXPTS003E.
            try
            {
                // 処理を開始します。よろしいですか？
                if (MessageUtility.ShowYesNoOkMessage("処理を開始します。よろしいですか？",
                        Title) == MessageBoxResult.Cancel)
                {
                    // Cancel ends before the save dialog.
                    return;
                }

                // ファイル選択ダイアログの設定
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // 初期ディレクトリ
                saveFileDialog.InitialDirectory = CommonUtility.GetDesktopPath();
                // ファイル名
                saveFileDialog.FileName = "システム移設データファイル" + DateTime.Now.ToString("yyyyMMdd") + ".xlsx";
                // ファイルの種類
                saveFileDialog.Filter = "Excelファイル(*.xlsx)|*.xlsx";
                // 存在しないパスが指定された場合は警告を表示
                saveFileDialog.CheckPathExists = true;

                //ダイアログを表示する
                if (saveFileDialog.ShowDialog() == true)
                {
                    // The four lists from the exported masters are copied onto the export object.
                    string filePath = saveFileDialog.FileName;
                    var sysMstData = await ClientCommonUtility.GetComDataService()
                        .GetExportSystemMstAsync(null, Account.Instance.AccountCode);
                    ExportSystemInfo systemInfo = new ExportSystemInfo();

                    systemInfo.SystemMasterList = sysMstData.SystemMasterList;
                    systemInfo.KubunList = sysMstData.KubunList;
                    systemInfo.KubunMeisaiList = sysMstData.KubunMeisaiList;
                    systemInfo.HandyEmployeeList = sysMstData.HandyEmployeeList;

                    // Timing starts here, before the progress dialog is made. It stops inside the
                    // action after the file is written.
                    Decimal exeTime = 0;
                    DateTime dtStFunc = DateTime.Now;
                    // UPActionButton writes the file and records the elapsed seconds.
                    ProgressDialog progDialog = new ProgressDialog()
                    {
                        UPActionButton = (exeData, cancel, sd) =>
                        {
                            progWrite.DialogFile(filePath, systemInfo);
                            DateTime dtEdFunc = DateTime.Now;
                            exeTime = (Decimal)(dtEdFunc - dtStFunc).TotalSeconds;
                            return true;
                        }
                    };

                    // コミット用インスタンス生成
                    ClientCommonWriteUtility<UdtProjectInf, UdtIOProjectBukenInf_List, UdtBukenInf, UpdateProject,
                                UdtHistoryInf,
                                AttendedReserveParam>
                    clientSystmWrite =
                        new ClientCommonWriteUtility<UdtProjectInf, UdtIOProjectBukenInf_List, UdtBukenInf,
                            UpdateProject, UdtHistoryInf, AttendedReserveParam>();

                    // 終了コード初期化
                    int retMod = (int)NumericConstants.RESULT_CODE_NORMAL;
                    // Under AysncUtility.Lock, the dialog's action runs first, then
                    // CommonWrite(null). A null result throws and reaches the outer catch. A
                    // non-normal result or ResultCode 99 gives -1.
                    retMod = await Task.Run(() =>
                     {
                         UdtResultInfo returnInfo;
                         lock (AysncUtility.Lock)
                         {
                             progDialog.ActionButtonPerformClick();
                             returnInfo = clientSystmWrite.CommonWrite(null);
                         }


                         if (returnInfo == null)
                         {
                             throw new ApplicationException(ClientCommonUtility.ShowMessageAndLogAsException(CommonMsgConstants.MSG_CODE_CONFIRM_ERROR));
                         }
                         else if (!ClientCommonUtility.
                                    IsNormalReturnInfo(returnInfo) || returnInfo.ResultCode == 99)
                         {
                             return -1;
                         }

                         return 0;
                     });

                    // The time is rounded up to two decimals: 1.234 becomes 123.4, then 124, then
                    // 1.24.
                    decimal RoundTime(decimal value)
                    {
                        // 切上げで小数点二桁で
                        return Math.Ceiling((decimal)value * 100) / 100;
                    }

                    // The shown time is EXP_SYS_TM_CONST plus the rounded seconds, formatted f2.
                    if (retMod == 0)
                    {
                        // 処理時間(秒)を表示
                        string msg =
                            (NumericConstants.EXP_SYS_TM_CONST + RoundTime(exeTime)).ToString("f2") + "秒で移設外部ファイルの出力が完了しました。";
                        MessageUtility.ShowMessageWarning(msg, Title);
                    }
                    else
                    {
                        // 予期せぬエラーに関するお問合せ窓口にご連絡ください。
                        MessageUtility.ShowMessageError("MSGEXPTS003E", Title);
                    }
                }
            }
            catch (Exception)
            {
                // 予期せぬエラーに関するお問合せ窓口にご連絡ください。
                MessageUtility.ShowMessageError("MSGEXPTS003E", Title);
            }
        }

        /// <summary>
        /// 物件情報を取得する。
        /// </summary>
        /// <param name="projectNo">物件番号</param>
        /// <returns>物件情報</returns>
        private async Task<UdtProjectInf> getProjectInfAsync(int? projectNo)
        {
            // An invalid project number returns null without calling the service.
            if (!ClientCommonUtility.CheckInt(projectNo))
            {
                return null;
            }

            return await ClientCommonUtility.GetComDataService()
                .GetProjectInfAsync(Account.Instance.AccountCode, projectNo);
        }

    }
}
