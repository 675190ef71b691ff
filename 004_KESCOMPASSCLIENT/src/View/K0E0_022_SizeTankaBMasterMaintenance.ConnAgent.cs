// Other version: members of K0E0_022 written against other products' frameworks (KESCConnAgent with
// ClientSearchUtility/GetData, MessageLogger/MessageUtility.ShowMessage, the loading buttons and effect, its
// exceptions, the MessageWindow data model, a CSV template import). The program's own versions do the job:
// masterDataImport, getMasterMainteTree (.MasterDataImport.cs) and updateMstSizeTankaB (.xaml.cs); GetMasterData, getTreeData,
// getBuzaiMeishoList, UpdateMasterData, writeMstData and ImportMasterDataMain (through the K0E0_MstSizeTankaB
// service) are written in K0E0_022_SizeTankaBMasterMaintenance.Members.cs. Out of the build.
using BRATEFEN.Common;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_022_SizeTankaBMasterMaintenance
    {
        /// <summary>
        /// データ取得
        /// </summary>
        public async override void GetMasterData()
        {
            // データの処理エラーフラグ
            this.hasSuccessLoading = true;
            // hasSuccessLoading is set to true before the try and is cleared only in the catch, so
            // after the await it tells callers whether every load step finished without throwing.
            try
            {
                // ボタンを無効にする
                this.updateBtn.IsEnabled = false;
                this.deleteBtn.IsEnabled = false;
                this.checkBtn.IsEnabled = false;
                this.reflectionBtn.IsEnabled = false;
                this.approvalBtn.IsEnabled = false;

                // 集計処理
                this.CmdBuzaiSummaryGetExcute(this.bukenNO, 0);

                // All three loads are started before any of them is awaited, so the two list
                // fetches and the tree fetch run at the same time instead of one after another.
                var loadBuzaiMeisyouListTask = this.getBuzaiMeishoList();
                var loadBuzaiTekiyoInfoListTask = this.getBuzaiTekiyoInfoList();
                var loadTreeDataTask = this.getTreeData();

                // If any of the three tasks throws, this await throws one of their exceptions and
                // control jumps to the catch, so neither combo below is built.
                await Task.WhenAll(new Task[]{
                    loadBuzaiMeisyouListTask,
                    loadBuzaiTekiyoInfoListTask,
                    loadTreeDataTask,
                });

                // 部材名称リスト取得
                var loadBuzaiMeisyouList = await loadBuzaiMeisyouListTask;

                // 名称コンボをバインド
                this.meishoCombo = new ComboBoxCellType();
                // A non-editable combo lets the user only pick from the list: the cell shows the
                // MEISYO text and stores the BUZAI_CD value.
                this.meishoCombo.Editable = false;
                this.meishoCombo.DisplayMember = "MEISYO";
                this.meishoCombo.ValueMember = "BUZAI_CD";
                this.meishoCombo.ItemsSource = new ObservableCollection<UdtMstBuzaiMeisho>(loadBuzaiMeisyouList);
                // A new cell type is built on every load, so a reload replaces the previous combo
                // and its list on the MEISYO_SHORT_NM column.
                this.masterSpread.ActiveSheet.Columns["MEISYO_SHORT_NM"].CellType = this.meishoCombo;
                
                // 採用情報リスト取得
                this.shiborikomiTekiyoInfoList = await loadBuzaiTekiyoInfoListTask;

                // 採用パターンコンボをバインド
                this.tekiyoInfoCombo = new ComboBoxCellType();
                this.tekiyoInfoCombo.Editable = false;
                this.tekiyoInfoCombo.DisplayMember = "TEKIYO_NM";
                this.tekiyoInfoCombo.ValueMember = "TEKIYO_CD";
                this.tekiyoInfoCombo.ItemsSource = new ObservableCollection<UdtMstBuzaiTekiyoInf>(this.shiborikomiTekiyoInfoList);
                // Same pattern as the name combo: the TEKIYO_NM column shows TEKIYO_NM and stores
                // TEKIYO_CD in the cell.
                this.masterSpread.ActiveSheet.Columns["TEKIYO_NM"].CellType = this.tekiyoInfoCombo;

                // The tree result is a bool, and it is not checked here. An empty tree makes
                // getTreeData return false and show its own message instead of throwing, so it
                // does not reach this catch.
                await loadTreeDataTask;
            }
            catch (Exception er)
            {
                //エラー出力
                MessageLogger.LoggingError(er.Message, er);
                //ロード失敗メッセージが表示される
                if (er.GetType() != typeof(KijunNotFoundException) || er.GetType() != typeof(DokujiApricotCodeNotFoundException) || er.GetType() != typeof(DokujiApricotCodeFormatCheckException))
                {
                    // After the error is logged, the generic load-failure message E00002 is shown
                    // to the user.
                    var fg = MessageUtility.ShowMessage(MessageId.E00002);
                }
                // Marks the load as failed so code reading hasSuccessLoading can tell a partial
                // load from a full one.
                this.hasSuccessLoading = false;
            }
            finally
            {

                // ボタンを有効にする
                this.updateBtn.IsEnabled = true;
                // The finally block turns the five buttons back on whether the load succeeded or
                // failed, undoing the disabling at the top of the try.
                this.deleteBtn.IsEnabled = true;
                this.checkBtn.IsEnabled = true;
                this.reflectionBtn.IsEnabled = true;
                this.approvalBtn.IsEnabled = true;

                // ロード中のエフェクトを終わる //コンボボックスのドップダウンを解除
                this.masterSpread.CommitEdit();
                // The edit is committed before the loading effect ends, then focus, the active
                // cell (0,0) and the selection are reset, so the grid starts from its first cell
                // after every load.
                this.EndLoadingEffect();
                this.masterSpread.Focus();
                this.masterSpread.ActiveSheet.SetActiveCell(0, 0, false);
                this.masterSpread.Select(new CellRange(0, 0, -1, -1), SelectionType.Add);
                // Horizontal scrolling of the grid is turned off each time loading ends.
                ScrollViewer.SetHorizontalScrollBarVisibility(this.masterSpread, ScrollBarVisibility.Disabled);
            }
        }
        /// <summary>
        /// 部材名称リスト取得
        /// </summary>
        /// <returns>部材名称リスト</returns>
        private async Task<IEnumerable<UdtMstBuzaiMeisho>> getBuzaiMeishoList()
        {
            // The result starts as null and is replaced by the service result; null and empty are
            // both treated as failure below.
            IEnumerable<UdtMstBuzaiMeisho> result = null;
            ClientSearchUtility searchUtility = new ClientSearchUtility();

            // ロードエフェクト表示用
            KESCConnAgent connAgent = new KESCConnAgent(
                KESCConnAgent.TelnevioESCAPEURLSetting.ConnAPIServer,
                this.viewModel.CommonProperties.ConfigurationProperties.ConnectionTimeoutSecond);
            // Each fetch builds its own connection agent and GetData from the configured
            // connection and command timeouts, so the concurrent loads started by GetMasterData do
            // not share one agent.
            GetData getData = new GetData(connAgent, this.viewModel.CommonProperties.ConfigurationProperties.CommandTimeout);

            // データ取得
            // 部材名称情報リスト取得
            result = await searchUtility.GetMstBuzaiMeishoList(getData);
            // 部材名称情報リストの件数チェック
            if (result == null || result.Count() == 0)
            {
                // A missing or empty name list is thrown as an exception, which GetMasterData
                // catches as a load failure.
                throw new DokujiApricotCodeNotFoundException();
            }

            // 部材名称情報リストの「独自アプリANSIコード」フォーマットチェック
            bool checkDokujiApricotCodeFormat = result
                                                    .All(row =>
                                                    {
                                                        // Null codes pass, and non-null codes must match the
                                                        // validator pattern. For example, rows with codes
                                                        // null and a matching value give true, but one row
                                                        // with a non-matching value makes All return false.
                                                        return row.DOKUJI_APRICOT_CD == null
                                                               || Regex.IsMatch(row.DOKUJI_APRICOT_CD, VaildatorCollection.DOKUJI_APRICOT_MONOHANKAKUHOSEIHAN.Pattern);
                                                    });
            if (checkDokujiApricotCodeFormat == false)
            {
                throw new DokujiApricotCodeFormatCheckException();
            }

            // The list is returned as the service gave it; GetMasterData wraps it in an
            // ObservableCollection for the combo.
            return result;
        }
        /// <summary>
        /// 名称適用ツリー表示リスト取得
        /// </summary>
        /// <returns>false:エラー、true:正常</returns>
        public async override Task<bool> getTreeData()
        {
            // ロードエフェクト表示用
            KESCConnAgent connAgent = new KESCConnAgent(
                KESCConnAgent.TelnevioESCAPEURLSetting.ConnAPIServer,
                this.viewModel.CommonProperties.ConfigurationProperties.ConnectionTimeoutSecond);
            // Same agent and GetData setup as in getBuzaiMeishoList, built separately for this
            // call.
            GetData getData = new GetData(connAgent, this.viewModel.CommonProperties.ConfigurationProperties.CommandTimeout);
            IEnumerable<UdtMeishoTekiyoTree> meishoTekiyoTreeDatalist = null;
            ClientSearchUtility searchUtility = new ClientSearchUtility();

            meishoTekiyoTreeDatalist = await searchUtility.GetMeishoTekiyoTreeList(getData);
           
            // Null and an empty result are handled the same way, as "no tree data".
            if (meishoTekiyoTreeDatalist == null || meishoTekiyoTreeDatalist.Count() == 0)
            {
                // 名称適用ツリー情報リストの件数チェック
                this.ShowMessage(MessageId.E00001, MessageUtility.MessageIdDefault.ThreeLabel(string.Format(Resource.MstDisplay.WIN_K0E0_022, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.FRM_MEISHO_TEKIYO_TREE_INFO, BRATEFEN.Resource.Display.TXT_GETDATA));
                // Returning false instead of throwing lets GetMasterData carry on.
                // meishoTekiyoTreeData then keeps whatever value it held before this call.
                return false;
            }
            // The field is overwritten only when the fetch returned at least one row.
            this.meishoTekiyoTreeData = meishoTekiyoTreeDatalist;
            return true;
        }

        /// <summary>
        /// 更新ボタン押下処理
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            try
            {
                // The pending cell is validated first, and updateMasterFlg is read only after that
                // await. When the flag is false the update stops with false and shows no message
                // here.
                await masterSpread_CurrentCellValidating();
                if (!updateMasterFlg)
                    return false;

                //更新対象データを作成
                IEnumerable<UdtMstSizeTankaB> updateDataList = makingUpdateData();
                //キー項目が未入力の行があるかチェック
                //入力されている場合はチェック結果のクエリーを取得
                // 明照コード・適用コードの組み合わせの重複チェック
                var duplication = primaryCheck(mstSizeTankaBEdit);
                // The duplicate check runs over mstSizeTankaBEdit, the whole edited collection,
                // not over updateDataList. A non-null result is the offending row, which is used
                // below to locate it.
                if (duplication != null)
                {
                    CustomLogger.LogOperation(this.Name, SystemOperationKind.KeyItemMissing, SystemOperationResult.Warning, ClientExternalPath.MESSAGE_PKDUPLICATE, null);
                    // The grid moves to the duplicate row's TEKIYO_CD cell and shows the
                    // duplicate-key window there, and the write is never attempted.
                    masterSpread.Select(duplication.TEKIYO_CD, "TEKIYO_CD", new MessageWindowDataModel(ClientExternalPath.MESSAGE_PKDUPLICATE, CMessage.Common.KEY_DUPLICATION_TITLE, CMessage.Common.KEY_DUPLICATION_MESSAGE, LabelResource.OkLabel));
                    return false;
                }

                //更新データを登録する
                Task<bool> UpdateAsyncTask = writeMstData(updateDataList);

                // writeMstData catches its own failures and returns false, so this outer catch
                // handles exceptions from validation, makingUpdateData and primaryCheck.
                return await UpdateAsyncTask;

            }
            catch (Exception ex)
            {
                CustomLogger.LogOperation(this.Name, SystemOperationKind.UpdateMasterData, SystemOperationResult.Error, K_ESCOMPASS_CLIENT.Properties.ClientExternalPath.MESSAGE_UPDATE_ERR, ex);
                // The error dialog is shown through the Dispatcher so it runs on the UI thread,
                // and ShowDialog blocks until the user closes it.
                Dispatcher.Invoke(new Action(() =>
                {
                    new MessageWindow()
                    {
                        Title = CMessage.Common.UPDATE_ERR_TITLE,
                        Message = CMessage.Common.UPDATE_ERR_MESSAGE,
                        PositiveButtonContent = LabelResource.OkLabel,
                    }.ShowDialog();
                }));
                // Any exception ends up here as false, after it has been logged and the dialog has
                // been shown.
                return false;
            }
        }
        /// <summary>
        /// データを書き込む
        /// </summary>
        /// <param name="updateDataList">更新データリスト</param>
        /// <returns>結果コード</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeTankaB> updateDataList)
        {
            try
            {
                // The store update runs on a worker thread so the UI is not blocked.
                // updateMasterFlg is cleared only after UpdateUseMstSizeTankaB returns, so a
                // failed write leaves it set.
                await Task.Run(() =>
                {
                    #region mstTable
                    // The list is materialised with ToList before it is passed on, so a lazy query
                    // from makingUpdateData is evaluated here, on the worker thread.
                    MasterCommon.UpdateUseMstSizeTankaB(updateDataList.ToList());
                    #endregion mstTable
                    updateMasterFlg = false;
                });

                //ログ
                CustomLogger.LogOperation(this.Name, SystemOperationKind.UpdateMasterData, SystemOperationResult.Normal, null);
                // The success message is shown on the UI thread, and only after the write has
                // finished and been logged.
                Dispatcher.Invoke(new Action(() =>
                {
                    this.MessageWindowOpen(CMessage.Common.UPDATE_INFO_TITLE, CMessage.Common.UPDATE_INFO_MESSAGE, LabelResource.OkLabel, null, null);
                }));

                // After a successful write, mstSizeTankaBList is reloaded for the current bukenNO
                // so it reflects what was just stored.
                mstSizeTankaBList = KPGetInfoM.GetInfoSizeTankaByBukenNO(bukenNO.Value);

                // True is returned only when the write, the message and the reload all complete.
                return true;
            }
            catch (Exception ex)
            {
                //ロールバック
                MasterCommon.UpdateProcessException();

                // The error is logged after MasterCommon.UpdateProcessException has been called,
                // and then the error dialog is shown.
                CustomLogger.LogOperation(this.Name, SystemOperationKind.UpdateMasterData, SystemOperationResult.Error, K_ESCOMPASS_CLIENT.Properties.ClientExternalPath.MESSAGE_UPDATE_ERR, ex);

                Dispatcher.Invoke(new Action(() =>
                {
                    new MessageWindow()
                    {
                        Title = CMessage.Common.UPDATE_ERR_TITLE,
                        Message = CMessage.Common.UPDATE_ERR_MESSAGE,
                        PositiveButtonContent = LabelResource.OkLabel,
                    }.ShowDialog();
                }));
                // The failure is reported as false instead of being rethrown, so UpdateMasterData
                // returns this value unchanged.
                return false;
            }
        }
        /// <summary>
        /// 取込操作の実施時に行う一連の処理を記載して下さい
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            #region Val
            // 明照コード
            var MEISHO_CD = string.Empty;

            // 適用コード
            var TEKIYO_CD = string.Empty;

            // 寸法1
            decimal? SUNPO_1 = null;

            // 寸法2
            decimal? SUNPO_2 = null;

            // 寸法3
            decimal? SUNPO_3 = null;

            //重量
            decimal? JURYO = null;

            // 黒煙濃度
            decimal? KOKEI = null;

            // 集中荷重(H73以前のみ)
            //※H73以前のCSVを取込む時→nullable型に対応していないのでstring型で取り込む
            //※H73以前を開く時→鋼材重量項目を見えないようにしてnull挿入
            string SHUCHO_STRING = null;
            // Only one of SHUCHO and SHUCHO_STRING is filled per row, chosen by
            // BukenDatas.IsH73Built. The other keeps its initial null because nothing else assigns
            // it.
            decimal? SHUCHO = null;

            // 定価_kg
            decimal? TEIKA_KG = null;

            // 元単価_t
            decimal? MOTO_TN = null;

            // 適正単価_t
            decimal? TEI_TN = null;

            // 作成ログインID
            var CREATE_LOGIN_ID = string.Empty;

            // 作成日時
            DateTime? CREATE_DT = null;

            // 作成PG
            var CREATE_PG = string.Empty;

            // 更新ログインID
            var UPDATE_LOGIN_ID = string.Empty;

            // 更新日
            DateTime? UPDATE_DT = null;

            // 更新PG
            var UPDATE_PG = string.Empty;

            // lineCount is 0 only for the first line read, which is checked as the header; every
            // later line is treated as data.
            int lineCount = 0;

            #endregion Val

            StreamReader reader = null; ;

            // The lock check comes before any file access. When CheckBukenLock returns true, the
            // import is logged as Cancel and returns false without reading the file.
            if (KPGetInfoMat.CheckBukenLock(bukenNO.Value, this.Name, loginUserInfo.USER_ID))
            {
                Dispatcher.Invoke(() => this.MessageWindowOpen(CMessage.Common.EXCEL_IN_ERR_TITLE, "物件がロックされているため処理を中断しました", LabelResource.OkLabel));
                CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Cancel, ClientExternalPath.MESSAGE_EXCEL_IN_ERR);
                return false;
            }

            try
            {
                //EXCELテンプレートを作成。FullName：ファイルパス付きのファイル名取得
                makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_SIZE_TANKA);
                // The path is built from the same TEMPLATE_PATH and file name that were passed to
                // makingDirectory, with the CSV extension added.
                var template = new FileInfo(Settings.Default.TEMPLATE_PATH + '\\' + Resource.MstFiles.FILE_MST_SIZE_TANKA + CommonConstants.FILE_EXTENSION_CSV);
                // ファイルが存在するか確認
                if (!template.Exists)
                {
                    //ログ
                    CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Error, ClientExternalPath.MESSAGE_UPDATE_ERR);
                    // A missing file is reported with the generic import error and returns false
                    // before any reader is opened.
                    Dispatcher.Invoke(() => new MessageWindow()
                    { Message = CMessage.Common.IMPORT_ERR_MESSAGE, Title = CMessage.Common.IMPORT_ERR_TITLE, PositiveButtonContent = LabelResource.OkLabel }.ShowDialog());
                    return false;
                }

                #region CSV取込開始
                // ファイルオープン
                reader = new StreamReader(template.FullName, Encoding.GetEncoding(CommonConstants.CODE_PAGE_SHIFT_JIS));

                // ファイル末端まで取り込む
                while (reader.EndOfStream != true)
                {
                    // Line分割
                    var line = reader.ReadLine();
                    // Each line is split on the separator constant. The header line is split too,
                    // but only its raw trimmed text is compared.
                    var values = line.Split(CommonConstants.SUMMARY_KOUSEISOKUGEN_01);

                    // 非常時はこのままのデータをもとに戻す
                    if (lineCount == 0)
                    {
                        // The expected header is the 17 resource captions joined by commas.
                        // Because the line is trimmed before comparing, leading or trailing spaces
                        // on the header still match.
                        var title = string.Format("{0},{1},{2},{3},{4},{5},{6},{7},{8},{9},{10},{11},{12},{13},{14},{15},{16}"
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEIKA_KG
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_TN
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_TN
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT
                                                                                              , K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG);

                        // --------------タイトル行は文字コードUTF-8でチェック--------------
                        if (line.Trim() != title)
                        {
                            // The reader is closed before this early return, because the catch and
                            // the normal end-of-loop close are both bypassed.
                            reader.Close();
                            //ログ
                            CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Error, CMessage.Common.IMPORT_ERR_CODE_MESSAGE);
                            Dispatcher.Invoke(() => new MessageWindow() { Message = CMessage.Common.IMPORT_ERR_MESSAGE, Title = CMessage.Common.IMPORT_ERR_TITLE, PositiveButtonContent = LabelResource.OkLabel }.ShowDialog());
                            return false;
                        }
                    }
                    else if (values.Length != 20)
                    {
                        // Every data line must split into exactly 20 fields, or the whole import
                        // stops at that line. Rows already added to mstSizeTankaBEdit stay in it.
                        reader.Close();
                        //ログ
                        CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Error, CMessage.Common.IMPORT_ERR_MESSAGE_COL);
                        Dispatcher.Invoke(() => new MessageWindow() { Message = CMessage.Common.IMPORT_ERR_MESSAGE, Title = CMessage.Common.IMPORT_ERR_TITLE, PositiveButtonContent = LabelResource.OkLabel }.ShowDialog());
                        return false;
                    }
                    //1行目以外は編集
                    else
                    {
                        // 取込データを格納
                        MEISHO_CD = values[1];
                        // Fields 1 to 17 are read in this order: codes, three sizes, JURYO, KOKEI,
                        // SHUCHO, three prices, then create and update login ID, date and program.
                        // Field 0 and fields 18 and 19 are not read here.
                        TEKIYO_CD = values[2];
                        // Each numeric field goes through ToDecimalValue into a nullable decimal.
                        SUNPO_1 = values[3].ToDecimalValue();
                        SUNPO_2 = values[4].ToDecimalValue();
                        SUNPO_3 = values[5].ToDecimalValue();
                        JURYO = values[6].ToDecimalValue();
                        KOKEI = values[7].ToDecimalValue();
                        // When IsH73Built is true, field 8 is parsed as a decimal. Otherwise the
                        // raw text is kept, and ShuchoTmpSpread below receives it.
                        if (BukenDatas.IsH73Built)
                        {
                            SHUCHO = values[8].ToDecimalValue();
                        }
                        else
                        {
                            SHUCHO_STRING = values[8];
                        }
                        TEIKA_KG = values[9].ToDecimalValue();
                        MOTO_TN = values[10].ToDecimalValue();
                        TEI_TN = values[11].ToDecimalValue();
                        CREATE_LOGIN_ID = values[12];
                        // The two date fields are converted with ToDateOnlyValue into nullable
                        // DateTime values.
                        CREATE_DT = values[13].ToDateOnlyValue();
                        CREATE_PG = values[14];
                        UPDATE_LOGIN_ID = values[15];
                        UPDATE_DT = values[16].ToDateOnlyValue();
                        UPDATE_PG = values[17];

                        // Each row gets the current bukenNO, and both codes are trimmed so stray
                        // spaces around them in the CSV do not change the key.
                        var inputMstData = new UdtMstSizeTankaB
                        {
                            BUKEN_NO = bukenNO,
                            MEISHO_CD = MEISHO_CD.ToString().Trim(),
                            TEKIYO_CD = TEKIYO_CD.ToString().Trim(),
                            SUNPO_1 = SUNPO_1,
                            SUNPO_2 = SUNPO_2,
                            SUNPO_3 = SUNPO_3,
                            JURYO = JURYO,
                            KOKEI = KOKEI,
                            ShuchoTmpSpread = BukenDatas.IsH73Built ? null : SHUCHO_STRING,
                            SHUCHO = SHUCHO,
                            TEIKA_KG = TEIKA_KG,
                            MOTO_TN = MOTO_TN,
                            TEI_TN = TEI_TN,
                            CREATE_LOGIN_ID = CREATE_LOGIN_ID,
                            CREATE_DT = CREATE_DT,
                            CREATE_PG = CREATE_PG,
                            UPDATE_LOGIN_ID = UPDATE_LOGIN_ID,
                            UPDATE_DT = UPDATE_DT,
                            UPDATE_PG = UPDATE_PG,
                        };
                        // Hooking PropertyChanged means later grid edits to imported rows go
                        // through mstSizeTanka_PropertyChanged, the same as for other rows.
                        inputMstData.PropertyChanged += new PropertyChangedEventHandler(mstSizeTanka_PropertyChanged);
                        // Rows are appended to mstSizeTankaBEdit without clearing it first. This
                        // is the collection UpdateMasterData checks for duplicate keys, so
                        // imported rows reach the store only through a later update.
                        mstSizeTankaBEdit.Add(inputMstData);
                    }
                    // 行数取得
                    lineCount++;
                }
                #endregion CSV取込終了

                // 終了処理
                reader.Close();
                // The reader is released here on the success path.
                reader.Dispose();

                //ログ
                CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Normal, null);

                // True means the file was read into the edit collection; nothing has been written
                // to the store at this point.
                return true;
            }
            catch (Exception ex)
            {
                // 終了処理
                reader?.Close();
                // The null-conditional calls matter because the exception may be thrown before the
                // reader has been created.
                reader?.Dispose();

                //ログ
                CustomLogger.LogOperation(this.Name, SystemOperationKind.ImportMasterData, SystemOperationResult.Error, K_ESCOMPASS_CLIENT.Properties.ClientExternalPath.MESSAGE_UPDATE_ERR, ex);
                // Any unexpected failure is shown with the same generic import error used for the
                // missing file and bad lines.
                Dispatcher.Invoke(() => new MessageWindow()
                { Message = CMessage.Common.IMPORT_ERR_MESSAGE, Title = CMessage.Common.IMPORT_ERR_TITLE, PositiveButtonContent = LabelResource.OkLabel }.ShowDialog());
                // Every failure path in the import returns false after logging, so callers only
                // need to check the bool.
                return false;
            }
        }

    }
}
