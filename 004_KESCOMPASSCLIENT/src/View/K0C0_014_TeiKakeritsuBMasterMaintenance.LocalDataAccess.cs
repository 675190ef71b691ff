// Other version: members of K0C0_014 written against another product's framework (its master search
// "Search(MASTER_KBN)", log and exception helpers, a local database access class with SQL transactions,
// a wait form, KMessageBox, MyParent). The program's own versions do the job: GetMasterData is
// teiKakeritsuMasterInitialize (K0C0_014_TeiKakeritsuBMasterMaintenance.PasteInsertMasterData.xaml.cs) with GetMstData,
// GetMstHanyoMeishoList and GetMstHanyoMeishoDetailList (.UpdateCheck.xaml.cs); UpdateMasterData is updateCheck
// (.UpdateCheck.xaml.cs); writeMstData and ImportMasterDataMain are written against the K0C0_MstTeiKakeritsuB
// service in K0C0_014_TeiKakeritsuBMasterMaintenance.Members.cs. Out of the build.
using CellPosition = GrapeCity.Windows.SpreadGrid.CellPosition;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.Base;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows;
using System;
using UdtHanyoNameRet = SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet;
using UdtMstHanyoMeisho = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstHanyoMeisho;
using UdtMstTeiKakeritsuB = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtMstTeiKakeritsuB;

namespace K_ESCOMPASS_CLIENT.View
{
    partial class K0C0_014_TeiKakeritsuBMasterMaintenance
    {
        /// <summary>
        /// マスタデータを取得
        /// </summary>
        async public override void GetMasterData()
        {
            // Because the method is async void, no caller can await it or catch from it, so every
            // failure of GetMaster is handled here. The exception is logged as fatal and shown to
            // the user, and InfoEnd in the finally block always pairs with the InfoStart logged
            // first.
            try
            {
                LogUtil.InfoStart();
                // ConfigureAwait(true) resumes on the captured context, so ShowExceptionMessage
                // and any UI work after the await run back on the dispatcher thread.
                await GetMaster().ConfigureAwait(true);
            }
            catch (Exception e)
            {
                LogUtil.Fatal(e);
                ShowExceptionMessage(e);
            }
            finally
            {
                LogUtil.InfoEnd();
            }

        }
        /// <summary>
        /// 定掛率マスタ情報取得
        /// </summary>
        async Task<IEnumerable<UdtMstTeiKakeritsuB>> getTeiKakeritsuMaster()
        {
            // Returns whatever mstTeiKakeritsuList holds once Search has returned for this master
            // kind. Task.FromResult wraps it in a task that has already finished, so awaiting it
            // never yields and callers get the field's current reference.
            Search(Common.CommonEnumClass.MASTER_KBN.MST_KIHONKYOTUU_TEIKAKERITSU_B);
            return await Task.FromResult<IEnumerable<UdtMstTeiKakeritsuB>>(mstTeiKakeritsuList);
        }
        /// <summary>
        /// 汎用表示名称マスタ情報取得
        /// </summary>
        async Task<IEnumerable<UdtMstHanyoMeisho>> getHanyoMeishoMaster()
        {
            // Same pattern as the rate master read: Search runs for the general-name master, then
            // the current contents of mstHanyoMeishoList are handed back as a finished task.
            Search(Common.CommonEnumClass.MASTER_KBN.MST_KIHONKYOTUU_HANYO_MEISHO);
            return await Task.FromResult<IEnumerable<UdtMstHanyoMeisho>>(mstHanyoMeishoList);
        }
        /// <summary>
        /// 分析表名称マスタ詳細情報取得
        /// </summary>
        async Task<IEnumerable<UdtMstHanyoMeisho>> getHanyoMeishoDetailMaster()
        {
            // Same pattern for the detail names: Search runs with the detail master kind, and
            // mstHanyoMeishoDetailList is returned as it stands after that call.
            Search(Common.CommonEnumClass.MASTER_KBN.MST_KIHONKYOTUU_HANYO_MEISHO_DETAIL);
            return await Task.FromResult<IEnumerable<UdtMstHanyoMeisho>>(mstHanyoMeishoDetailList);
        }

        /// <summary>
        /// 表示マスタ情報の更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // Ends any open cell edit in the spread and in the column search button first. Without
            // this, a value still being typed would not yet be in ItemsSource or ModifiedRows, and
            // the checks below would run on stale data.
            Dispatcher.CurrentDispatcher.Invoke((Action)(() =>
            {
                masterSpread.FinishEditing();
                columnSearchButton.FinishEditing();
            }));
            
            // When privateLockData reports true the method stops at once without unlocking. Every
            // later exit path calls privateUnlockData, so the lock taken here is always released
            // before returning.
            if (this.privateLockData())
                return false;
            // Walks only the modified rows and maps each back into ItemsSource through its row
            // Index. The first inserted row (UPDATE_CD "I") whose GENKASHUKEI_NO is at or above
            // ConstClass.GAIGOKASHUNIKEI stops the save: the error is shown, the lock released and
            // false returned.
            for (int i = 0; i < masterSpread.ModifiedRows.Count; i++)
            {
                if (((IList<UdtMstTeiKakeritsuB>)masterSpread.ItemsSource)[masterSpread.ModifiedRows[i].Index].UPDATE_CD == "I" &&
                    ((IList<UdtMstTeiKakeritsuB>)masterSpread.ItemsSource)[masterSpread.ModifiedRows[i].Index].GENKASHUKEI_NO >= ConstClass.GAIGOKASHUNIKEI)
                {
                    KMessageBox.ShowMessageBox("I備考情報まで入力されていないためエラー", MessageBoxType.Error);
                    this.privateUnlockData();
                    return false;
                }
            }

            //デリート用更新リスト取得
            IEnumerable<UdtMstTeiKakeritsuB> deleMstDataList = this.deleteMstData();
            //重複したデータがないかチェック
            var editList = mstTeiKakeritsuListEdit.Where(x => x.UPDATE_CD != "I").ToArray();
            // motoList holds the original rows whose code appears in no edited, non-inserted row,
            // so updateMstDataList1 is the original rows whose code does appear there. Example:
            // originals A, B, C and edited non-insert rows A, C give motoList {B} and
            // updateMstDataList1 {A, C}. Both queries are deferred and are evaluated when the
            // foreach below runs.
            var motoList = mstTeiKakeritsuList.Where(x => editList.FirstOrDefault(y => x.TEI_KAKERITSU_CD == y.TEI_KAKERITSU_CD) == null);
            IEnumerable<UdtMstTeiKakeritsuB> updateMstDataList1 = mstTeiKakeritsuList.Where(x => !motoList.Contains(x)).OrderBy(x => x.TEI_KAKERITSU_CD);
            if (updateMstDataList1.Count() > 0)
            {
                foreach (UdtMstTeiKakeritsuB col in updateMstDataList1)
                {
                    // Marks the original instances in mstTeiKakeritsuList, not the edited copies,
                    // as deletions. editList was materialised with ToArray before this point, so
                    // changing UPDATE_CD here does not alter which rows the query selects.
                    col.UPDATE_CD = "D";
                }
            }

            // Takes a snapshot of the edit list, then appends the rows from deleteMstData. Union
            // drops any row that is already present by the type's default equality, so a row in
            // both lists is sent only once.
            IEnumerable<UdtMstTeiKakeritsuB> editMstDataList = mstTeiKakeritsuListEdit.ToArray();
            if (deleMstDataList.Count() > 0)
                editMstDataList = editMstDataList.Union(deleMstDataList);

            // Only rows carrying an update code are written; untouched rows have a null or empty
            // code. The query is deferred and is re-enumerated by Count, the stamping loop and
            // writeMstData. That loop sets audit fields but never UPDATE_CD, so every pass yields
            // the same rows.
            IEnumerable<UdtMstTeiKakeritsuB> updateMstDataList = editMstDataList.Where(x => !string.IsNullOrEmpty(x.UPDATE_CD));
            //更新するデータがない場合、処理を抜ける
            if (updateMstDataList.Count() <= 0)
            {
                // Reached when no row has an update code, so nothing would be written. The same
                // message as a failed key check is shown, the lock is released and false is
                // returned.
                KMessageBox.ShowMessageBox("エラーがあるため更新できません。", MessageBoxType.Error);
                this.privateUnlockData();
                return false;
            }

            // The key check runs over the whole edit set, including the rows appended for
            // deletion, not only the rows that will be written. Any non-empty result blocks the
            // save.
            if (this.primaryCheck(editMstDataList) != string.Empty)
            {
                KMessageBox.ShowMessageBox("エラーがあるため更新できません。", MessageBoxType.Error);
                this.privateUnlockData();
                return false;
            }

            // The save goes ahead only on Yes. Activating ActiveChildWindow afterwards hands focus
            // back to the child window that the modal dialog had taken it from.
            MessageBoxResult result = KMessageBox.ShowMessageBox("保存してもよろしいですか?", "確認", MessageBoxType.YesNo, 1);
            ActiveChildWindow.Activate();
            switch (result)
            {
                case MessageBoxResult.Yes:
                    // The wait cursor and wait form go up before the stamping loop and stay until
                    // writeMstData returns.
                    Mouse.OverrideCursor = Cursors.Wait;
                    waitFormShow("保存中...˝");
                    foreach (UdtMstTeiKakeritsuB teiKakeritsu in updateMstDataList)
                    {
                        // The date is read once per row. Rows in one save can therefore carry
                        // slightly different times, but within a row UPDATE_DATETIME and
                        // INSERT_DATETIME share the same value.
                        DateTime dt = MyParent.GetMySysDate();

                        // GetType returns the runtime class, so PRG_ID records the name of the
                        // screen class that actually performs the save.
                        teiKakeritsu.PRG_ID = this.GetType().Name;
                        teiKakeritsu.UPDATE_DATETIME = dt;
                        teiKakeritsu.UPDATE_PERSON = MyParent.GetMyUserId();

                        // Inserted rows start clean: not deleted, insert stamp equal to the update
                        // stamp, and counter 0. Every other row, updates and "D" deletions alike,
                        // takes the else branch.
                        if (teiKakeritsu.UPDATE_CD == "I")
                        {
                            teiKakeritsu.DELETE_FLG = false;
                            teiKakeritsu.INSERT_DATETIME = dt;
                            teiKakeritsu.INSERT_PERSON = MyParent.GetMyUserId();
                            teiKakeritsu.UPDATE_CNT = 0;
                        }
                        else
                        {
                            // The pre-increment raises UPDATE_CNT_CHK on the row itself and then
                            // copies the new value into UPDATE_CNT. Example: UPDATE_CNT_CHK 4
                            // leaves both fields at 5.
                            teiKakeritsu.UPDATE_CNT = ++teiKakeritsu.UPDATE_CNT_CHK;
                        }
                    }

                    // The lambda returns writeMstData's Task<bool>, and Task.Run unwraps that
                    // inner task, so the await yields the bool result. The write starts on a
                    // thread-pool thread rather than on the UI thread.
                    bool updateFlg = await Task.Run(() => { return this.writeMstData(updateMstDataList); });

                    waitFormHide();
                    MoveCursorOverrideCursor = null;

                    // endFlg is set only when the write reports failure. In that case the lock is
                    // released, focus goes back to the spread and false is returned, and the grid
                    // is not reloaded.
                    bool endFlg = false;
                    if (!updateFlg)
                    {
                        KMessageBox.ShowMessageBox("マスタテーブルの更新に失敗しました。", MessageBoxType.Error, MyParent.MySubWindowTitle);
                        endFlg = true;
                    }
                    if (endFlg)
                    {
                        this.privateUnlockData();
                        // BeginInvoke queues the focus change on the spread's dispatcher, so it
                        // runs after the current handler and the closed message box have finished.
                        masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                        {
                            masterSpread.Focus();
                        }));
                        return false;
                    }

                    // On success the lock is released before searchSpread reloads the grid from
                    // the saved data.
                    this.privateUnlockData();
                    //セクション更新
                    this.searchSpread(masterSpread);
                    // Undo and redo entries describe edits made against the rows as they were
                    // before the save, so both lists are emptied once the grid has been reloaded.
                    UndoList.Clear();
                    RedoList.Clear();
                    awaits = true;
                    masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Selects the TEI_KAKERITSU_CD column of the first row only when the
                        // reloaded grid has rows, since a CellPosition at row 0 needs at least one
                        // row. The ColumnDic lookup throws if that key is absent.
                        if (masterSpread.RowCount > 0)
                        {
                            masterSpread.CurrentCell = new CellPosition(0, ColumnDic["TEI_KAKERITSU_CD"].Index);
                        }
                        masterSpread.Focus();
                    }));
                    // Only this path returns the write result; on it updateFlg is true because the
                    // failure case has already returned.
                    return updateFlg;
                // Answering No cancels the save. The lock is released, focus is queued back to the
                // spread and false is returned with no rows written.
                case MessageBoxResult.No:
                    this.privateUnlockData();
                    masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        masterSpread.Focus();
                    }));
                    return false;
                // Any other dialog result is treated exactly like No.
                default:
                    this.privateUnlockData();
                    masterSpread.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        masterSpread.Focus();
                    }));
                    return false;
            }
        }
        /// <summary>
        /// マスタデータを更新します。
        /// </summary>
        /// <param name="updateMstDataList">更新対象の表示マスタ</param>
        /// <returns>更新処理結果</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstTeiKakeritsuB> updateMstDataList)
        {
            // Sets the wait cursor again, because this method runs on a worker thread through
            // Task.Run and does not rely on the caller's cursor state.
            Mouse.OverrideCursor = Cursors.Wait;
            // The whole write runs inside Task.Run. The bool the lambda returns on each path
            // becomes the method's result.
            bool result = await Task.Run(() =>
            {
                // Any other open instance of this screen (not mainWindow) that has a current cell
                // is restored to Normal and shrunk to height 0. The loop after the commit
                // maximises those windows again.
                Dispatcher.CurrentDispatcher.Invoke((Action)(() =>
                {
                    //表示中のWindow検索        
                    var listView = getWindowsList();
                    foreach (Window lw in listView)
                    {
                        if (lw is K0C0_014_TeiKakeritsuBMasterMaintenance && lw != mainWindow)
                        {
                            if ((lw as K0C0_014_TeiKakeritsuBMasterMaintenance).masterSpread.CurrentCellPosition != null)
                            {
                                lw.WindowState = WindowState.Normal;
                                lw.Height = 0;
                            }
                        }
                    }
                }));
                // dba must be a KcoMstTeiKakeritsuDataAccess; the cast throws InvalidCastException
                // for any other type.
                K_ESCOMPASS_COMMON_LIB.DataAccess.KCO_COM.KcoMstTeiKakeritsuDataAccess data =
                    (K_ESCOMPASS_COMMON_LIB.DataAccess.KCO_COM.KcoMstTeiKakeritsuDataAccess)dba;
                // trans stays null until BeginTrans has returned. res defaults to true, and only
                // updateMstData can set it to false.
                System.Data.SqlClient.SqlTransaction trans = null;
                bool res = true;

                try
                {
                    //トランザクション
                    trans = data.BeginTrans();

                    //DBデータ更新
                    res = data.updateMstData(updateMstDataList, trans);

                    // After a successful update the progress bar shows step 1 of 2, before the
                    // commit.
                    if (res)
                    {
                        using (Dispatcher.DisableProcessing())
                        {
                            waitForm.progress.Maximum = 2;
                            waitForm.progress.Value = 1;
                        }
                    }
                    else
                    {
                        // When updateMstData reports failure, the bar is stepped, the error shown,
                        // and the work undone through the data object's own Rollback before the
                        // connection is closed. Returning false here ends the Task.Run lambda, so
                        // writeMstData returns false.
                        using (Dispatcher.DisableProcessing())
                        {
                            waitForm.progress.Maximum = 2;
                            waitForm.progress.Value += 1;

                            MoveCursorOverrideCursor = Cursors.Arrow;
                            KMessageBox.ShowMessageBox("マスタデータの更新に失敗しました。処理を元に戻します", MessageBoxType.Error, MyParent.MySubWindowTitle);
                            data.Rollback();
                            data.ConnectionClose();
                        }
                        return false;
                    }

                    // The commit happens only after updateMstData succeeded and only when a
                    // transaction object exists.
                    if (trans != null) trans.Commit();
                }
                catch (System.Data.SqlClient.SqlException ex)
                {

                    // Only SqlException is caught here. Any other exception type leaves the task
                    // faulted and is rethrown at the await in writeMstData and then in
                    // UpdateMasterData.
                    using (Dispatcher.DisableProcessing())
                    {
                        MoveCursorOverrideCursor = Cursors.Arrow;
                        KMessageBox.ShowMessageBox("マスタデータの更新に失敗しました。処理を元に戻します", MessageBoxType.Error, MyParent.MySubWindowTitle);
                    }
                    // On this path the rollback goes through the transaction object itself, and
                    // only when BeginTrans had returned one. The connection is closed in both
                    // cases.
                    if (trans != null) trans.Rollback();
                    data.ConnectionClose();
                    return false;
                }

                // The bar is rescaled to three steps. Coming from value 1 after the update, the
                // increment shows 2 of 3 while the data is reloaded.
                waitForm.progress.Maximum = 3;
                waitForm.progress.Value += 1;

                //データ取得
                this.getSearchData();
                //画面に設定
                foreach (Window lw in getWindowsList())
                {
                    // Unlike the first loop, this one also includes mainWindow. Each instance of
                    // this screen with a current cell reloads its grid, is maximised and takes
                    // mainWindow's height, which undoes the height of 0 set before the write.
                    if (lw is K0C0_014_TeiKakeritsuBMasterMaintenance)
                    {
                        if ((lw as K0C0_014_TeiKakeritsuBMasterMaintenance).masterSpread.CurrentCellPosition != null)
                        {
                            (lw as K0C0_014_TeiKakeritsuBMasterMaintenance).setSearchData();
                            lw.WindowState = WindowState.Maximized;
                            lw.Height = mainWindow.Height;
                        }
                    }
                }

                // Marks the progress as complete at 3 of 3 once every window has been refreshed.
                waitForm.progress.Maximum = 3;
                waitForm.progress.Value = 3;

                // On this path the update succeeded and the commit did not throw, so res is true.
                return res;
            });

            return result;
        }
        public override async Task<bool> ImportMasterDataMain()
        {
            // The import wait form is shown only when waitFormMessage is empty; otherwise it is
            // not shown from here.
            if (waitFormMessage == string.Empty)
                waitFormShow("取込中...");
            // The same cast as in writeMstData; it throws if dba holds another data access type.
            KcoMstTeiKakeritsuDataAccess 
                data = (KcoMstTeiKakeritsuDataAccess)dba;

            System.Data.SqlClient.SqlTransaction 
                trans = null;
            try
            {
                string fileName = importFileName;
                List<UdtMstTeiKakeritsuB> 
                    tkmtList = new List<UdtMstTeiKakeritsuB>();
                string[] 
                    textArray = null;

                #region ファイル読み込み

                // Reads the whole file as code page 932, the Windows Japanese Shift_JIS encoding.
                // A missing or unreadable file throws, and the general catch below reports it.
                string 
                    fileData = new System.IO.StreamReader(fileName, System.Text.Encoding.GetEncoding(932)).ReadToEnd();
                // An empty file takes this branch: the cursor and wait form are reset, the error
                // is shown, the connection is closed and false is returned.
                if (fileData == null || fileData.Equals(string.Empty))
                {
                    MoveCursorOverrideCursor = Cursors.Arrow;
                    waitFormHide();
                    KMessageBox.ShowMessageBox("ファイルが空または取込に失敗しました。", MessageBoxType.Error, MyParent.MySubWindowTitle);
                    if (trans != null) trans.Rollback();
                    data.ConnectionClose();
                    ActiveChildWindow.Focus();
                    return false;
                }
                else
                {
                    //テキストデータを行で分割
                    textArray = fileData.Replace("\r\n", "\r").Replace("\n", "\r").Split('\r');
                    if (textArray.Length == 0)
                    {
                        MoveCursorOverrideCursor = Cursors.Arrow;
                        waitFormHide();
                        KMessageBox.ShowMessageBox("ファイルが空または取込に失敗しました。", MessageBoxType.Error, MyParent.MySubWindowTitle);
                        if (trans != null) trans.Rollback();
                        data.ConnectionClose();
                        ActiveChildWindow.Focus();
                        return false;
                    }
                }

                // The header is compared only when the split gives exactly two elements. Example:
                // "*CKL\r\n" splits into ["*CKL", ""] and passes, while "X\r\n" is rejected. With
                // three or more elements the first line is not compared here.
                if (textArray.Count() == 2 && textArray[0] != "*CKL")
                {
                    MoveCursorOverrideCursor = Cursors.Arrow;
                    waitFormHide();
                    KMessageBox.ShowMessageBox("ファイルが空または取込に失敗しました。", MessageBoxType.Error, MyParent.MySubWindowTitle);
                    if (trans != null) trans.Rollback();
                    data.ConnectionClose();
                    ActiveChildWindow.Focus();
                    return false;
                }

                // Fewer than two elements means the text held no line break at all, so the file is
                // rejected.
                if (textArray.Count() < 2)
                {
                    MoveCursorOverrideCursor = Cursors.Arrow;
                    waitFormHide();
                    KMessageBox.ShowMessageBox("ファイルが空または取込に失敗しました。", MessageBoxType.Error, MyParent.MySubWindowTitle);
                    if (trans != null) trans.Rollback();
                    data.ConnectionClose();
                    ActiveChildWindow.Focus();
                    return false;
                }
                #endregion

                // One date for the whole import, used as UPDATE_DATETIME for every detail row that
                // leaves that column blank.
                DateTime dt = MyParent.GetMySysDate();

                //リスト１行ずつ
                for (int i = 0; i < textArray.Length; i++)
                {
                    // Blank lines yield null and are skipped, and so is any line whose first field
                    // is not exactly "CKLD", the header included. Fields are split on every comma,
                    // so a comma inside a name shifts all later columns.
                    string[] param = textArray[i] == "" ? null : textArray[i].Split(',');

                    if (param != null && param[0].Equals("CKLD"))
                    {
                        UdtMstTeiKakeritsuB dtmtData = new UdtMstTeiKakeritsuB();
                        // A detail line needs at least 77 fields, indices 0 to 76; fewer throws
                        // IndexOutOfRangeException. BUKEN_NO is always parsed, so a blank or
                        // non-numeric value throws FormatException. Either exception reaches the
                        // general catch, and no row is written because updateMstData has not yet
                        // been called.
                        dtmtData.BUKEN_NO = Convert.ToInt32(param[1]);
                        dtmtData.TEI_KAKERITSU_CD = param[2];
                        dtmtData.TEI_KAKERITSU_NM = param[3];
                        // Optional numeric columns follow one pattern: a blank or whitespace-only
                        // field leaves the property at its default, and anything else is parsed
                        // with Convert under the current culture, so malformed text throws into
                        // the general catch.
                        if (!(param[4].Trim().Equals(string.Empty)))
                        {
                            dtmtData.GENKASHUKEI_NO = Convert.ToInt32(param[4]);
                        }
                        dtmtData.GENKASHUKEI_NM = param[5];
                        if (!(param[6].Trim().Equals(string.Empty)))
                        {
                            dtmtData.GROUP_NO = Convert.ToInt32(param[6]);
                        }
                        dtmtData.GROUP_NM = param[7];
                        if (!(param[8].Trim().Equals(string.Empty)))
                        {
                            dtmtData.HYOJUN_RT = Convert.ToDecimal(param[8]);
                        }
                        if (!(param[9].Trim().Equals(string.Empty)))
                        {
                            dtmtData.SBUKKEN_RT = Convert.ToDecimal(param[9]);
                        }
                        if (!(param[10].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MBUKKEN_RT = Convert.ToDecimal(param[10]);
                        }
                        if (!(param[11].Trim().Equals(string.Empty)))
                        {
                            dtmtData.LBUKKEN_RT = Convert.ToDecimal(param[11]);
                        }
                        if (!(param[12].Trim().Equals(string.Empty)))
                        {
                            dtmtData.DISP_NO = Convert.ToInt32(param[12]);
                        }
                        if (!(param[13].Trim().Equals(string.Empty)))
                        {
                            dtmtData.BUNSEKIHYO_NO = Convert.ToInt32(param[13]);
                        }
                        dtmtData.BUNSEKI_NM = param[14];
                        if (!(param[15].Trim().Equals(string.Empty)))
                        {
                            dtmtData.BUNSEKISHUKEI_NO = Convert.ToInt32(param[15]);
                        }
                        dtmtData.BUNSHU_NM = param[16];
                        // These two columns are tested with IsNullOrEmpty instead of Trim, so a
                        // field of only spaces reaches Convert.ToInt32, which throws
                        // FormatException.
                        if (!string.IsNullOrEmpty(param[17]))
                            dtmtData.BUGAKARI_BACKCOLOR_KBN = Convert.ToInt32(param[17]);
                        if (!string.IsNullOrEmpty(param[18]))
                            dtmtData.TEIKA_BACKCOLOR_KBN = Convert.ToInt32(param[18]);
                        dtmtData.MAKER_NM = param[19];
                        if (!(param[20].Trim().Equals(string.Empty)))
                        {
                            // Convert.ToBoolean accepts only "True" or "False" in any letter case,
                            // so "1" or "0" here throws into the general catch.
                            dtmtData.SONOTA_FLG = Convert.ToBoolean(param[20]);
                        }
                        // Makers 1 to 10 each take five consecutive columns: the name, then the
                        // standard, S, M and L rates. Maker n's name sits at index 21 + 5 × (n −
                        // 1); for example maker 10 has its name at 66 and its rates at 67 to 70.
                        dtmtData.MAKER_1_NM = param[21];
                        if (!(param[22].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_1_HYOJUN_RT = Convert.ToDecimal(param[22]);
                        }
                        if (!(param[23].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_1_SBUKKEN_RT = Convert.ToDecimal(param[23]);
                        }
                        if (!(param[24].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_1_MBUKKEN_RT = Convert.ToDecimal(param[24]);
                        }
                        if (!(param[25].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_1_LBUKKEN_RT = Convert.ToDecimal(param[25]);
                        }
                        dtmtData.MAKER_2_NM = param[26];
                        if (!(param[27].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_2_HYOJUN_RT = Convert.ToDecimal(param[27]);
                        }
                        if (!(param[28].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_2_SBUKKEN_RT = Convert.ToDecimal(param[28]);
                        }
                        if (!(param[29].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_2_MBUKKEN_RT = Convert.ToDecimal(param[29]);
                        }
                        if (!(param[30].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_2_LBUKKEN_RT = Convert.ToDecimal(param[30]);
                        }
                        dtmtData.MAKER_3_NM = param[31];
                        if (!(param[32].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_3_HYOJUN_RT = Convert.ToDecimal(param[32]);
                        }
                        if (!(param[33].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_3_SBUKKEN_RT = Convert.ToDecimal(param[33]);
                        }
                        if (!(param[34].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_3_MBUKKEN_RT = Convert.ToDecimal(param[34]);
                        }
                        if (!(param[35].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_3_LBUKKEN_RT = Convert.ToDecimal(param[35]);
                        }
                        dtmtData.MAKER_4_NM = param[36];
                        if (!(param[37].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_4_HYOJUN_RT = Convert.ToDecimal(param[37]);
                        }
                        if (!(param[38].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_4_SBUKKEN_RT = Convert.ToDecimal(param[38]);
                        }
                        if (!(param[39].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_4_MBUKKEN_RT = Convert.ToDecimal(param[39]);
                        }
                        if (!(param[40].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_4_LBUKKEN_RT = Convert.ToDecimal(param[40]);
                        }
                        dtmtData.MAKER_5_NM = param[41];
                        if (!(param[42].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_5_HYOJUN_RT = Convert.ToDecimal(param[42]);
                        }
                        if (!(param[43].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_5_SBUKKEN_RT = Convert.ToDecimal(param[43]);
                        }
                        if (!(param[44].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_5_MBUKKEN_RT = Convert.ToDecimal(param[44]);
                        }
                        if (!(param[45].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_5_LBUKKEN_RT = Convert.ToDecimal(param[45]);
                        }
                        dtmtData.MAKER_6_NM = param[46];
                        if (!(param[47].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_6_HYOJUN_RT = Convert.ToDecimal(param[47]);
                        }
                        if (!(param[48].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_6_SBUKKEN_RT = Convert.ToDecimal(param[48]);
                        }
                        if (!(param[49].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_6_MBUKKEN_RT = Convert.ToDecimal(param[49]);
                        }
                        if (!(param[50].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_6_LBUKKEN_RT = Convert.ToDecimal(param[50]);
                        }
                        dtmtData.MAKER_7_NM = param[51];
                        if (!(param[52].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_7_HYOJUN_RT = Convert.ToDecimal(param[52]);
                        }
                        if (!(param[53].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_7_SBUKKEN_RT = Convert.ToDecimal(param[53]);
                        }
                        if (!(param[54].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_7_MBUKKEN_RT = Convert.ToDecimal(param[54]);
                        }
                        if (!(param[55].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_7_LBUKKEN_RT = Convert.ToDecimal(param[55]);
                        }
                        dtmtData.MAKER_8_NM = param[56];
                        if (!(param[57].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_8_HYOJUN_RT = Convert.ToDecimal(param[57]);
                        }
                        if (!(param[58].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_8_SBUKKEN_RT = Convert.ToDecimal(param[58]);
                        }
                        if (!(param[59].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_8_MBUKKEN_RT = Convert.ToDecimal(param[59]);
                        }
                        if (!(param[60].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_8_LBUKKEN_RT = Convert.ToDecimal(param[60]);
                        }
                        dtmtData.MAKER_9_NM = param[61];
                        if (!(param[62].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_9_HYOJUN_RT = Convert.ToDecimal(param[62]);
                        }
                        if (!(param[63].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_9_SBUKKEN_RT = Convert.ToDecimal(param[63]);
                        }
                        if (!(param[64].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_9_MBUKKEN_RT = Convert.ToDecimal(param[64]);
                        }
                        if (!(param[65].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_9_LBUKKEN_RT = Convert.ToDecimal(param[65]);
                        }
                        dtmtData.MAKER_10_NM = param[66];
                        if (!(param[67].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_10_HYOJUN_RT = Convert.ToDecimal(param[67]);
                        }
                        if (!(param[68].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_10_SBUKKEN_RT = Convert.ToDecimal(param[68]);
                        }
                        if (!(param[69].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_10_MBUKKEN_RT = Convert.ToDecimal(param[69]);
                        }
                        if (!(param[70].Trim().Equals(string.Empty)))
                        {
                            dtmtData.MAKER_10_LBUKKEN_RT = Convert.ToDecimal(param[70]);
                        }

                        // Audit columns 71 to 76. A blank DELETE_FLG, INSERT_DATETIME,
                        // INSERT_PERSON or UPDATE_CNT leaves the property at its default.
                        if (!string.IsNullOrEmpty(param[71]))
                            dtmtData.DELETE_FLG = Convert.ToBoolean(param[71]);
                        if (!string.IsNullOrEmpty(param[72]))
                            dtmtData.INSERT_DATETIME = Convert.ToDateTime(param[72]);
                        if (!string.IsNullOrEmpty(param[73]))
                            dtmtData.INSERT_PERSON = param[73];
                        // A blank update time falls back to the date read before the loop, and a
                        // blank update person to the current user id, so every imported row
                        // carries an update stamp.
                        if (!string.IsNullOrEmpty(param[74]))
                            dtmtData.UPDATE_DATETIME = Convert.ToDateTime(param[74]);
                        else
                            dtmtData.UPDATE_DATETIME = dt;
                        if (!string.IsNullOrEmpty(param[75]))
                            dtmtData.UPDATE_PERSON = param[75];
                        else
                            dtmtData.UPDATE_PERSON = MyParent.GetMyUserId();
                        if (!string.IsNullOrEmpty(param[76]))
                            dtmtData.UPDATE_CNT = Convert.ToInt32(param[76]);

                        // Every imported row gets the same code, ConstClass.NoUpdate, no matter
                        // what the file says.
                        dtmtData.UPDATE_CD = ConstClass.NoUpdate;

                        tkmtList.Add(dtmtData);
                    }
                }

                //SQL文を実行
                int result;
                // All parsed rows go to updateMstData in a single call; a negative result counts
                // as failure.
                result = data.updateMstData(tkmtList, trans);

                // On failure the wait form is hidden, the error shown, and the rollback done only
                // if a transaction exists, before the connection is closed and false is returned.
                if (result < 0)
                {
                    waitFormHide();
                    MoveCursorOverrideCursor = Cursors.Arrow;
                    KMessageBox.ShowMessageBox("マスタデータの取込に失敗しました。処理を元に戻します", MessageBoxType.Error, MyParent.MySubWindowTitle);
                    if (trans != null) trans.Rollback();
                    data.ConnectionClose();
                    ActiveChildWindow.Focus();
                    return false;
                }
                // The commit runs only when a transaction object exists.
                if (trans != null) trans.Commit();
            }
            catch (Exception ex)
            {
                MoveCursorOverrideCursor = Cursors.Arrow;
                waitFormHide();
                KMessageBox.ShowMessageBox("ファイルが存在しないまたは取込に失敗しました。処理を元に戻します", MessageBoxType.Error, MyParent.MySubWindowTitle);
                if (trans != null) trans.Rollback();
                data.ConnectionClose();
                ActiveChildWindow.Focus();
                return false;
            }
            // Reached only after the write returned a non-negative result. The wait form is
            // hidden, completion is reported and focus returns to the active child window.
            waitFormHide();
            KMessageBox.ShowMessageBox("取込が完了しました。", MessageBoxType.Information, MyParent.MySubWindowTitle);
            ActiveChildWindow.Focus();
            return true;
        }
    }
}
