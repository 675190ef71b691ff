// Out of the build: E010_MitsumoriPanel members written for another framework or repeating a member the program
// keeps, which nothing in the program calls now.
// initControlMainActionAsync (local DAO, ProcessManager, code grids the panel has not): the panel's initialisation
// runs initProcess (E010_MitsumoriPanel.InitProcess.cs). getAllMeisaiData (SQL on K_MEISAI_L through CmnDaoManager) and
// regetMeisaiData (WebCommClient): the panel reads its details through downloadMeisaiAsync and
// RefreshMitsumori. UpdateBukenSeteiAsync (BKBC080_BukkenSeteiWindow, the KMCCL serializer, MessageArea):
// the building settings are written by E010_WarikakeJokenSetei.UpsertBukenSeteiData (E010_Mitsumori.svc/UpsertBukenSeteiData).
// changeSuryoIkatsu (the view model's own server call, ViewModel.ChangeSuryoIkatsu): changeSuryoIkatsuAsync
// (E010_MitsumoriPanel.UnderLevelTankaRtHasuChoseiAsync.xaml.cs, E010_Mitsumori.svc/ChangeSuryoIkatsu). uchiwakeDispNo shares
// its name with the panel's property uchiwakeDispNo, and Key would hide System.Windows.Input.Key; neither is called.
// SaveDataAsync (a body with a header validator, hinmeiGrid, EntryMitsumoriDao, CmnDaoManager transactions): the program's
// SaveDataAsync (E010_MitsumoriPanel.InitControlAndCloseAction.xaml.cs) writes through WriteMitsumoriDataAllときAsync (E010_Mitsumori.svc/WriteMitsumoriData).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using UDT = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using WS = K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel
    {
        /// <summary>
        /// コントロール初期化
        /// </summary>
        /// <returns>初期化成功有無（true:成功、false:失敗）</returns>
        private async Task<bool> initControlMainActionAsync()
        {
            // This stays null unless the local read below runs, and then it is passed on to the
            // web fetch.
            SortedList<int, ReadOnlyCollection<UdtMstMeisho>> meisyoLists = null;

            //ローカルデータから物件初期化データを取得
            if (BukenInitData == null)
            {
                // The local read happens only when no init data is held yet.
                BukenInitData = await this.ViewModel.ViewModelMessageProcesser.ProcessManager.GetBukenInitDataAsync(out meisyoLists);
            }

            // When the held data fails isOkBukenInitData, a process transaction is opened and the
            // data is fetched from the web into local storage, replacing BukenInitData.
            if (!this.isOkBukenInitData(this.BukenInitData))
            {
                await CmnDaoManager.BeginProcessTransactionAsync();
                //Web⇒ローカルへ物件初期化データ取得
                this.BukenInitData = await ((K_ESCOMPASS_CLIENT_LIB.ProcessManager) this.ViewModel.ViewModelMessageProcesser.ProcessManager)
                    .GetWsBukenInitializeInf_ToLocalAsync(meisyoLists);
            }

            //未選択データ
            addBlankRec(BukenInitData);

            // grid設定
            CmnGridCodeColumn.SetCodeColumn(this.bumonGrid);
            // Code columns are set on every grid here; iraiKbnGrid is set only under KEN_SYSTEM,
            // where its NaraiTxt column is also shown at 120 px with a 100 px minimum.
            CmnGridCodeColumn.SetCodeColumn(this.sekouKubunGrid);
            CmnGridCodeColumn.SetCodeColumn(this.gyoushaGrid);
            CmnGridCodeColumn.SetCodeColumn(this.kamokuGrid);
            CmnGridCodeColumn.SetCodeColumn(this.hayariGrid);
            CmnGridCodeColumn.SetCodeColumn(this.hinmeiGrid);
            if (SystemType == EnumSystemType.KEN_SYSTEM)
            {
                // iraiKbnGrid is touched only under KEN_SYSTEM, so under any other system type it
                // keeps its own column settings.
                CmnGridCodeColumn.SetCodeColumn(this.iraiKbnGrid);
                this.iraiKbnGrid.Columns["iraiKbn.NaraiTxt"].Visible = true;
                this.iraiKbnGrid.Columns["iraiKbn.NaraiTxt"].MinimumWidth = 100;
                this.iraiKbnGrid.Columns["iraiKbn.NaraiTxt"].Width = new GridLength(120, GridUnitType.Pixel);
            }

            // 代理店支払テキストボックス
            if (this.dairiPayTextBox != null)
            {
                // The chained assignment gives Tag and TextConverter the same dictionary instance;
                // ToDictionary throws if two entries share a KBN_CD.
                this.dairiPayTextBox.Tag =
                this.dairiPayTextBox.TextConverter = this.BukenInitData.YakanKbnList.ToDictionary(a => a.KBN_CD, a => a.YAKAN_KBN_RYAK);

            }

            //陸中の場合
            if (this.IsReadOnly)
            {
                // In read-only mode, only these two text boxes lose focusability.
                this.bumonDairigaiTextBox.Focusable = false;
                this.eigyouDairigaiTextBox.Focusable = false;
            }

            //(見積情報部)
            //運搬業者
            dynamic temp = this.unpanGyoushaTextBox.Resources["kyouryokugyousya"];
            // Source is bound at run time through dynamic, so a resource without that property
            // fails only when this line runs.
            temp.Source = this.BukenInitData.KyouryokuGyoushaList;

            initTankaSpread();

            ContentControl helperLabel;
            string helperCode;
            string helperChangeEventMethodName;
            // 機材調整費
            if (this.BukenInitData.KikizairoList.Count() == 0)
            {
                // An empty list disables the search button, but the helper for it is still
                // registered below.
                this.kikiSearchButton.IsEnabled = false;
            }

            // 資材持出
            this.BukenInitData.ShizaimoteCloseType.ForEach
                (a => { a.CODE_CD = a.INI_VALUE; a.CODE_NM = a.NEIRYAKU; });

            // 分類方式
            this.BukenInitData.BunruiHoushikiInf.Insert
                (0, new UdtMstMeisho { CODE_CD = "", CODE_NM = "" });

            #region 手数料算出計区分

            // A blank entry at index 0 makes an empty choice come first, as is also done for
            // BunruiHoushikiInf just above.
            this.BukenInitData.TesuryouKeisanKeiKbn.Insert
                (0, new UdtMstMeisho { CODE_CD = "", CODE_NM = "" });

            #endregion 手数料算出計区分

            helperLabel = this.kikiSearchButton;
            helperCode = "1005";
            helperChangeEventMethodName = "Helper_KIKI";
            // I_helper receives only the code and the change-event method name.
            this.I_helper(helperCode, helperChangeEventMethodName);

            // A SHIZAI_CL_FLAG of 1 disables the search button; the helper below is registered
            // either way.
            if (this.BukenInitData.AppControlInf.SHIZAI_CL_FLAG == 1)
            {
                this.shizaiSearchButton.IsEnabled = false;
            }

            // 資材初期値
            helperLabel = this.bin_helper;
            helperCode = "1012";
            helperChangeEventMethodName = "Helper_SHIZAI";

            this.I_helper(helperCode, helperChangeEventMethodName);

            // The view model's system flag takes the panel's SystemType.
            this.ViewModel.MitumorisyoInf.SYSTEM_FLG = this.SystemType;

            // Every path that reaches the end returns true; a failure inside an await propagates
            // instead.
            return true;
        }

        /// <summary>
        /// 指定した見積書NOの明細情報を取得し、画面に明細一覧を再表示する。
        /// </summary>
        /// <param name="priorityNo">優先的にスプレッドに表示する明細NO(Nullは優先なし)</param>
        private async void getAllMeisaiData(long? priorityNo)
        {
            //表示済み且つ、データを更新していないときは再表示しない
            //貼付き選択の時、ローカルにデータは常にあるので除去
            if (HasLocalData == true
                && HasUpdateData() == false
                && this.virtualMode.IsSelected
                && RegetMeisaiFlg == false
                && this.RemakeMeisaiViewFlg == false)
            {
                // Nothing is redrawn when local data exists, no update is pending, virtual mode is
                // selected and neither the reget flag nor the remake flag is set.
                return;
            }

            // 常時最優先数
            int capacity = 10;

            // rowCount comes from this check; when it returns false, the method does nothing.
            if (this.IsLocalDataAndFileData(ViewModel.gMitumorisyoInf.BUKEN_NO, ViewModel.gMitumorisyoInf.EIGYOUSYO_CD, out int rowCount))
            {
                //削除による再表示要求があった場合は、ローカルデータから再構成する
                if (RemakeMeisaiViewFlg)
                {
                    // コンバートして表示
                    SetCommonMeisaiList(ViewModel.gMitumorisyoInf.BUKEN_NO,
                                        ViewModel.gMitumorisyoInf.EIGYOUSYO_CD,
                                        null,
                                        true);
                    //変更フラグクリア
                    ViewModel.IsMeisaiEditing = false;
                    // The remake path rebuilds from local data (null table, true flag), clears the
                    // editing flag and skips the query below.
                    return;
                }

                //アンドゥ削除実行中なら再取得しない
                if (IsRedoAndJiri)
                {
                    return;
                }

                //取得開始行、終了行を取得
                int startRowPosition = 1;

                if (priorityNo != null)
                {
                    // This finds the row position of priorityNo among the distinct rows; a null
                    // result ends the method with no redraw.
                    int? priorityIndex = await CmnDaoManager.ExecuteScalarAsync<int>(
                        SELECT
                        + "row_number()"
                        + " FROM("
                        + " SELECT distinct"
                        + " BUKEN_NO"
                        + ",EIGYOUSYO_CD"
                        + ",MEISHO_NO"
                        + " FROM  K_MEISAI_L"
                        + " WHERE"
                        + $" BUKEN_NO = '{CmnUtil.getSafeSqlString(ViewModel.gMitumorisyoInf.BUKEN_NO)}'"
                        + $" AND EIGYOUSYO_CD = '{CmnUtil.getSafeSqlString(ViewModel.gMitumorisyoInf.EIGYOUSYO_CD)}'" +
                        " ) "
                        + " WHERE"
                        + $" MEISHO_NO = '{CmnUtil.getSafeSqlString(priorityNo.ToString())}'");

                    if (priorityIndex == null)
                    {
                        return;
                    }
                    // This position only chooses between the first and the last block of rows
                    // below.
                    startRowPosition = (int)priorityIndex;
                }

                //行数で分岐
                string sql = SELECT
                    + " BUKEN_NO"
                    + ",EIGYOUSYO_CD"
                    + ",MEISHO_NO"
                    + " FROM( "
                    + "   SELECT distinct"
                    + "   BUKEN_NO"
                    + "  ,EIGYOUSYO_CD"
                    + "  ,MEISHO_NO"
                    + "  FROM  K_MEISAI_L"
                    + "  WHERE"
                    + $"  BUKEN_NO = '{CmnUtil.getSafeSqlString(ViewModel.gMitumorisyoInf.BUKEN_NO)}'"
                    + $"  AND EIGYOUSYO_CD = '{CmnUtil.getSafeSqlString(ViewModel.gMitumorisyoInf.EIGYOUSYO_CD)}'" +
                    " ) ";

                // With 10 or fewer rows there is no filter. Otherwise, a start in the first half
                // takes rows 1 to 10, and a start in the second half takes the last 10. Example:
                // for 25 rows, start 12 gives rows 1 to 10 (25/2=12 ≥ 11), and start 14 gives rows
                // 16 to 25.
                if (rowCount <= capacity)
                {
                    //時点一覧スプレッドの限度件数以下＝全件取得
                }
                else if (rowCount / 2 >= startRowPosition - 1)
                {
                    //前半
                    sql += $" where row_num > {0}";
                    sql += $" and row_num <= {10}";
                }
                else if (rowCount / 2 * 2 == rowCount)
                {
                    //偶数
                    sql += $" where row_num > {rowCount - 10}";
                    sql += $" and row_num <= {rowCount}";
                }
                else
                {
                    //奇数
                    sql += $" where row_num > {rowCount - 10}";
                    sql += $" and row_num <= {rowCount}";
                }

                // The fetched table is converted and shown, and the editing flag is cleared
                // afterwards.
                DataTable KMeisaiMaster = await CmnDaoManager.GetDataTableAsync(sql);

                // コンバートして表示
                SetCommonMeisaiList(ViewModel.gMitumorisyoInf.BUKEN_NO,
                                    ViewModel.gMitumorisyoInf.EIGYOUSYO_CD,
                                    KMeisaiMaster);

                //変更フラグクリア
                ViewModel.IsMeisaiEditing = false;
            }
        }

        /// <summary>
        /// 見積情報部、レコード抽出＆go画面データ取得
        /// </summary>
        /// <param name="isConfirm">確定であるか</param>
        /// <returns>true:成功、false:失敗</returns>
        public async Task<bool> SaveDataAsync(bool isConfirm)
        {
            // A failing header check shows its text and returns false before anything is saved.
            if (!this.ViewModel.ViewModelValidator.MitsumoriHeader_WebValidate(isConfirm, out string OutText))
            {
                //エラーがあったら中止する
                await this.ViewModel.ViewModelMessageProcesser.ShowMessageAsyncModal(OutText);
                return false;
            }

            //一時保存被設定閾値チェック
            if ((isConfirm==false) && this.ViewModel.ViewModelValidator.MitsumoriHeader_WebValidate_TemporarySave(out string OutText2))
            {
                //エラーがあったら中止する
                await this.ViewModel.ViewModelMessageProcesser.ShowMessageAsyncModal(OutText2);
                // For a temporary save, a true result from this check counts as an error and stops
                // the save.
                return false;
            }

            // チェック結果
            bool rtnChkFlg = true;

            // コード入力指示重複＞15003＞警告
            var is15003 = false;
            // The cast throws if ItemsSource is not a DataTable.
            DataTable dtKoujiCd = (DataTable) this.hinmeiGrid.ItemsSource;
            int rowKoujiCnt = dtKoujiCd.Rows.Count;
            for (int j = 0; j < rowKoujiCnt; j++)
            {
                // Only rows whose columns 1 and 2 are both non-empty are compared with later rows;
                // rows (A,X), (B,Y), (A,X) match at j=0, k=2.
                if (dtKoujiCd.Rows[j][1].ToString().Length > 0
                    && dtKoujiCd.Rows[j][2].ToString().Length > 0)
                {
                    for (int k = j + 1; k < rowKoujiCnt; k++)
                    {
                        if (dtKoujiCd.Rows[j][1].ToString() == dtKoujiCd.Rows[k][1].ToString()
                            && dtKoujiCd.Rows[j][2].ToString() == dtKoujiCd.Rows[k][2].ToString())
                        {
                            is15003 = true;
                            break;
                        }
                    }
                }
                // The first duplicate pair ends both loops.
                if (is15003) break;
            }
            if (is15003)
            {
                // The duplicate only raises a warning; saving continues.
                this.ViewModel.ViewModelMessageProcesser.ShowMessageModal(this, "W00015003");
            }

            // データ保存
            bool rtn = false;

            //   処理モードにより場合分け
            if (this.IsMeisaiIchiran)
            {
                // 明細一覧はレコードセットのみ
                rtn = await this.NewMeisaiRecordAsync();
            }
            else
            {
                // 見積情報部、レコード抽出＆go画面データ取得
                rtn = await this.MitsumoriCalc.ActionAsync(ViewModel);

                // Webへの登録処理
                if (rtn)
                {
                    // rtn is reset so that only the success branch returns true; a failed
                    // AzukemonoJochu shows its message and returns false.
                    rtn = false;

                    K_ESCOMPASS_CLIENT.Model.DataAccess.EntryMitsumoriDao cEntryMikkkido
                        = new K_ESCOMPASS_CLIENT.Model.DataAccess.EntryMitsumoriDao();

                    //更新したものをWebに送る
                    if (cEntryMikkkido.AzukemonoJochu(ViewModel.gMitumorisyoInf.BUKEN_NO,
                                                      ViewModel.gMitumorisyoInf.EIGYOUSYO_CD,
                                                      out string outBusMsg))
                    {
                        //Web処理を行った場合は、修正フラグを立てる
                        this.ViewModel.MitumorisyoInf.UPDATE_FLG = K_ESCOMPASS_COMMON_LIB.DataObject.WebService.EntryMitsumoriDaoDBR.WebDataUpdate;

                        var ret = await cEntryMikkkido.ShoriSuiihyoAsync(ViewModel.MitumorisyoInf.BUKEN_NO, ViewModel.MitumorisyoInf.EIGYOUSYO_CD, "", "");

                        // "OK" or "NG" sets the temporary-save flag and repeats the call, and the
                        // second result decides. Any other first result goes straight to the
                        // success branch.
                        if (ret == "OK" || ret == "NG")
                        {
                            this.ViewModel.MitumorisyoInf.TEMP_SAVE_FLG = EntryMitsumoriDaoDBR.TempFlgSave;
                            ret = await cEntryMikkkido.ShoriSuiihyoAsync(ViewModel.MitumorisyoInf.BUKEN_NO, ViewModel.MitumorisyoInf.EIGYOUSYO_CD, "", "");
                        }

                        //NGの場合はロールバック
                        if(ret == "NG")
                        { 
                            // On "NG", the transaction cancel is started without being awaited,
                            // the connection is switched and false is returned.
                            CmnDaoManager.CancelProcessTransactionAsync();

                            //コネクション切り替え
                            CmnDaoManager.SelectClient();

                            rtn = false;
                        }
                        else
                        {
                            // 遷移情報初期化
                            this.MitsumoriCalc.Model.clearWebTransitionFlag();

                            // The web transition flags are cleared only on success.
                            rtn = true;
                        }
                    }
                    else
                    {
                        this.ViewModel.ViewModelMessageProcesser.ShowMessageModal(this, outBusMsg);
                    }
                }
            }

            // The result is false on any validation stop, any web-step failure or an "NG" result.
            return rtn;
        }

        /// <summary>
        /// 見積内訳明細再取得
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <returns></returns>
        async Task regetMeisaiData(long? uchiwakeNo)
        {
            //WebCommClientリクエストを生成
            WebCommRequestData requestData = new WebCommRequestData();

            // The request carries one parent breakdown entry that holds only the requested number.
            WsMeisaiData wsData = new WsMeisaiData();
            wsData.OyaUchiwakeList = new List<UdtIOUchiwakeInf>();
            wsData.OyaUchiwakeList.Add(new UdtIOUchiwakeInf());
            wsData.OyaUchiwakeList.First().UCHIWAKE_NO = uchiwakeNo;

            requestData.SendData = wsData;
            requestData.must_read_psid = StaticCommonMethod.getLastUpdPsid();
            requestData.ExecCmd = ClientConstData.RefWsCmdPictExe(clsWSIDEnum.clsWSIDEnum_03);

            K_ESCOMPASS_CLIENT_LIB.WebCommClient Client = K_ESCOMPASS_CLIENT_LIB.WebCommClient.getInstance(ClientCommData.GetMyWebServiceUrl());

            // WebServerからデータRead
            Tuple<WebCommResultData, object> resultData = await Task.Factory.StartNew(() => Client.Execute(requestData, null, null));

            // A transport error, a null payload or a non-OK result ends the method silently; only
            // a successful reply replaces the line items.
            if (resultData.Item1.hasError || resultData.Item2 == null)
            {
                return;
            }

            var resBody = (WsMeisaiData)resultData.Item2;

            if (resBody.result != CommConst.WS_RESULT_OK)
            {
                return;
            }

            replaceMeisaiData(resBody);
        }

        public async Task<bool> UpdateBukenSeteiAsync(UDT.UdtIOBukenSetei bknSetei)
        {
            // The stored settings are re-read into the static readData before they are compared.
            BKBC080_BukkenSeteiWindow.readData = await this.getBukenSeteiDataAsync();
            var tempBknSetei = BKBC080_BukkenSeteiWindow.readData.BukkenSetei;
            // Both sides are serialized to XML, parsed and compared with DeepEquals, and the
            // detail lists are compared the same way. When neither differs, nothing is written and
            // false is returned.
            var tempHaitaBknSetei = System.Xml.Linq.XDocument.Parse(System.Xml.Linq.XDocument.Parse(KMCCL::Library.Common.SerializeToString(tempBknSetei)).ToString());
            var newHaitaBknSetei = System.Xml.Linq.XDocument.Parse(System.Xml.Linq.XDocument.Parse(KMCCL::Library.Common.SerializeToString(bknSetei)).ToString());
            bool diffHaita = !System.Xml.Linq.XDocument.DeepEquals(tempHaitaBknSetei, newHaitaBknSetei);

            var tempBknDetailList = BKBC080_BukkenSeteiWindow.readData.BukkenSeteiDetailList;
            IEnumerable<UDT.UdtIOBukenSeteiDetail> bknDetailList =
                    await BKBC080_BukkenSeteiWindow.makeBukenSeteiTempDetailList(this.ViewModel.WsMeisaiInfoDetail.BkBukenSetei);
            var tempHaitaBknDetailList = System.Xml.Linq.XDocument.Parse(System.Xml.Linq.XDocument.Parse(KMCCL::Library.Common.SerializeToString(tempBknDetailList)).ToString());
            var newHaitaBknDetailList = System.Xml.Linq.XDocument.Parse(System.Xml.Linq.XDocument.Parse(KMCCL::Library.Common.SerializeToString(bknDetailList)).ToString());
            diffHaita = diffHaita || !System.Xml.Linq.XDocument.DeepEquals(tempHaitaBknDetailList, newHaitaBknDetailList);
            if (!diffHaita)
            {
                return false;
            }

            // The locker shows the progress text for as long as the using block runs.
            using (Library.MessageArea.Locker messageLocker = new Library.MessageArea.Locker())
            {
                messageLocker.Add("物件情報を保存しています...");
                WS.WsWriteBukenSeteiPrm prm = new WS.WsWriteBukenSeteiPrm();
                // The update codes are cleared before the settings are put into the parameter.
                this.clearBukenUpdateCd(bknSetei, bknDetailList);
                prm.BukkenSetei = bknSetei;
                prm.BukenSeteiDetailList = bknDetailList.ToArray();
                WS.WsWriteBukenSeteiRet saveBukenSeteiRet = await this.ViewModel.WriteBukenSeteiData(prm);

                // readData is read again after the write, so the static copy reflects what the
                // server now holds.
                BKBC080_BukkenSeteiWindow.readData = await this.getBukenSeteiDataAsync();
            }

            // true means a difference was found and the write was awaited.
            return true;
        }

        /// <summary>
        /// 選択数量一括変更
        /// </summary>
        /// <returns></returns>
        private async System.Threading.Tasks.Task<bool> changeSuryoIkatsu(WsChangeSuryoIkatsuPrm prm)
        {
            // The call passes straight to the view model's server call.
            return await this.ViewModel.ChangeSuryoIkatsu(prm);
        }

        private static int? uchiwakeDispNo(UdtIOUchiwakeInf A) => A.DISP_NO;

        /// <summary>
        /// 順番を決定する
        /// </summary>
        /// <param name="x"></param>
        /// <returns></returns>
        private static int Key(dynamic x)
        {
            // x.ID is resolved at run time through dynamic and converted to int, so an object
            // without ID, or with a value that cannot convert, throws here.
            return x.ID;
        }

    }
}
