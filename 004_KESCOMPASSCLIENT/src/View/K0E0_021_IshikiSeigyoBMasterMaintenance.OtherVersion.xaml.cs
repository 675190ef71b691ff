// Out of the build: K0E0_021_IshikiSeigyoBMasterMaintenance members of other versions that repeat the program's own.
// Against INI settings, MstIshikiSeigyoB/ComonGrpelLock and Utility.SelectMasterData:
// GetMasterData repeats GetMasterData (.GetMasterData), the first getShumokuList/getKamokuList/
// getSaimokuList repeat those of .GetMasterData, getTreeData repeats getTreeData (.ServiceCalls),
// getMstIshikiSeigyoB repeats GetMstIshikiSeigyoBListWsCall (.ServiceCalls), which GetMasterData calls.
// Against KDataOperator.ClientCommon and KT: UpdateMasterData, the first writeMstData and ImportMasterDataMain repeat
// UpdateMasterData (.ServiceCalls), writeMstData (main piece) and ImportMasterDataMain
// (.ImportMasterDataMain.cs). The second writeMstData (K0E0_MstIshikiSeigyoB.svc/WriteMstIshikiSeigyoB)
// repeats writeMstData of the main piece, which sends the same request.
// The second getSaimokuList (UrlConstant.W_COMMON_GET_SAIMOKU, a constant no file holds) repeats GetMstSaimokuList
// (.ServiceCalls, K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList), which GetMasterData calls.
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Excel;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.ServiceControl;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.FileManager;
using SYMETEC_COMMON_LIB.Utility;
using BRATEFEN;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using System.IO;
using System.Windows.Input;
using BRATEFEN.Common;
using JalvoRia.ExcelCreator;
using BRATEFEN.DataObject.Base;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.CsvDataClass;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_021_IshikiSeigyoBMasterMaintenance
    {
        /// <summary>
        ///  DBよりマスタデータのリストを作成
        /// </summary>
        public async override void GetMasterData()
        {
            try
            {
                // InitSedaiData is awaited before isSuccessInitSedaiData is read, and every fetch
                // below passes this.sedaiNO as its generation condition. The method is async void,
                // so callers cannot await it; they learn the outcome only from fInitializeEnd or
                // fErrorEnd.
                await InitSedaiData();
                //世代データが取得できた場合
                if (this.isSuccessInitSedaiData)
                {
                    // This list holds the rows of all three hierarchy levels, told apart by
                    // KAISO_NO. The three combos below are built from it. A null (lock or query
                    // failure) and an empty list both end initialisation with fErrorEnd.
                    this.shumokuKamokuSaimokuTreeData = await this.getShumokuList(this.sedaiNO);

                    if (this.shumokuKamokuSaimokuTreeData != null
                        && this.shumokuKamokuSaimokuTreeData.Any())
                    {
                        // Both lists are kept as narrowing lists. Their results are stored as
                        // returned and are not part of the null check above.
                        this.shiborikomiKamokuList = await this.getKamokuList(this.sedaiNO);
                        this.shiborikomiSaimokuList = await this.getSaimokuList(this.sedaiNO);

                        //項目、科目、細目のコンボボックスを作成
                        shumokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 1),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        // All three combos filter the same source by KAISO_NO (1, 2 and 3). Each
                        // shows KOMOKU_NM and stores KOMOKU_CD. Where is lazy LINQ, so each
                        // ItemsSource is evaluated whenever the combo enumerates it, not here.
                        kamokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 2),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        // After the three combos, maikingTree must build
                        // shumokuKamokuSaimokuTreeDataDisp before Children[0] is read for
                        // selectedTree. Calling them in the other order would read a tree that is
                        // not yet built.
                        saimokuCombo = new ComboBoxCellType()
                        {
                            ItemsSource = this.shumokuKamokuSaimokuTreeData
                                        .Where(row => row.KAISO_NO == 3),
                            DisplayMemberPath = "KOMOKU_NM",
                            SelectedValuePath = "KOMOKU_CD"
                        };

                        //全ての項目　科目　細目を表すツリーとフォルダ配列を作成
                        maikingTree();

                        //選択された項目　科目　細目を表すツリー
                        this.selectedTree
                            = this.shumokuKamokuSaimokuTreeDataDisp.Children[0];

                        //保存されている識別制御Bを取得
                        this.mstIshikiSeigyoBList = await this.getMstIshikiSeigyoB();

                        // getMstIshikiSeigyoB returns null only for a lock, query or unlock
                        // failure. A successful query with no rows returns an empty list, so the
                        // grid still opens, just empty.
                        if (this.mstIshikiSeigyoBList != null)
                        {
                            //デフォルト値設定のために新規IDを作成
                            this.createNewID(this.mstIshikiSeigyoBList, "OID");

                            // The grid starts with only level-1 rows of the first tree node's
                            // SHUMOKU_CD, sorted by ISHIKI_SEIGYO_ID. The full list stays in
                            // mstIshikiSeigyoBList. For example, if the first node is shumoku
                            // "01", a level-2 row of "01" is left out, and so is a level-1 row of
                            // "02".
                            mstIshikiSeigyoBEdit = new ObservableCollection<UdtMstIshikiSeigyoB>(
                            this.mstIshikiSeigyoBList
                            .Where(row => row.KAISO_NO == 1 && row.SHUMOKU_CD == selectedTree.Tree.SHUMOKU_CD)
                            .OrderBy(row => row.ISHIKI_SEIGYO_ID)
                            );
                        }
                        else
                        {
                            //nullが帰ってきた場合エラー終了
                            fErrorEnd = true;
                            return;
                        }

                        // The grid is bound to the filtered collection before InitSpread defines
                        // the sheet's columns.
                        this.masterSpread.DataContext = this.mstIshikiSeigyoBEdit;

                        //SPREADの内容を定義
                        InitSpread(masterSpread_Sheet1);

                        // vdiagMessage is disposed only on this path. The error returns above
                        // leave it to whatever reacts to fErrorEnd.
                        this.vdiagMessage.Dispose();

                        //初期化終了
                        fInitializeEnd = true;
                    }
                    else
                    {
                        //nullが帰ってきた場合エラー終了
                        fErrorEnd = true;
                        return;

                    }
                }
                else
                {
                    //nullが帰ってきた場合エラー終了
                    fErrorEnd = true;
                    // Reached when the generation data could not be loaded; none of the master
                    // fetches run.
                    return;
                }

            }
            catch
            {
                //エラー終了
                fErrorEnd = true;
            }
        }

        /// <summary>
        /// データベースから項目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int? sedaiNo)
        {
        // The search condition carries only SEDAI_NO and DISP_NO = -1; SelectMasterData uses it as
        // the query key for the shumoku table.
        UdtMstShumoku retMstShumokuDataType 
            = new UdtMstShumoku();

        retMstShumokuDataType.SEDAI_NO = sedaiNo;

        // 表示連番
        retMstShumokuDataType.DISP_NO = -1;

        //部件区分のロックまたは拘束を防止
        ComonGrpelLock comonGrpelLock
        = new ComonGrpelLock(
            EScompassWindowNameDefine.K0E0_021,
            K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

        // Registers an increment-type group lock on the shumoku table code. It uses this screen's
        // window id and the TmoutTime setting, which Lock also receives as its wait limit.
        comonGrpelLock.GroupeSetting(
        comonGrpelLock,
        SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
        UdtMstShumoku.TableDefineInfo.TABLE_CD);

        //通信失敗
        if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
        {
            // When the lock cannot be taken, a retry message is shown and null is returned.
            // GetMasterData turns that null into fErrorEnd.
            RetryMessageBox();
            return null;
        }

        //部品区分の一覧
        VbsRetStruct<IEnumerable<dynamic>> ret =
        await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
        this,
        UdtMstShumoku.TableDefineInfo.TABLE_CD,
        retMstShumokuDataType);

        // データベースにエラーがあった場合１行目にエラーが入る
        if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
        {
            //エラーの場合はnullを返す
            return null;
        }

        // ここでアンロック処理
        SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

        // ロック解除タスクが作成されている場合
        if (comonGrpelLock.TadTskUnLockTask != null)
        {
            // ロック処理終了
            comonGrpelLock.WriteUnLock = true;

            // ロック解除されるまでループで待つ
            while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
            {
                // Polls every 100 ms until the unlock task finishes. Thread.Sleep blocks the
                // calling thread for the whole wait.
                System.Threading.Thread.Sleep(100);
            }

            // 作成物を削除する
            if (comonGrpelLock.TadTskUnLockTask.Exception == null)
            {
                // The unlock result is read only when the task did not fault; a faulted task skips
                // this block, and the fetched data is still returned. On success the rows are the
                // last element of ResultValue, cast to the typed list.
                lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                {
                    lockReq.UnLockData = null;
                    comonGrpelLock.TadTskUnLockTask = null;
                }
                else
                {
                    lockReq.UnLockData = null;
                    comonGrpelLock.TadTskUnLockTask = null;
                    // An error from the unlock turns a successful fetch into null, so the caller
                    // sees the same result as a failed query.
                    RetryMessageBox();
                    return null;
                }
            }
        }

        //部品データを渡します
        return (IEnumerable<UdtMstShumoku>)ret.ResultValue.Last();
    }

        /// <summary>
        /// データベースから科目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int? sedaiNo)
        {
            // Same lock, select, unlock and return sequence as getShumokuList, but for the kamoku
            // table. Only SEDAI_NO is set as the condition.
            UdtMstKamoku retMstKamokuDataType 
                = new UdtMstKamoku();

            retMstKamokuDataType.SEDAI_NO = sedaiNo;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock
                = new ComonGrpelLock(
                    EScompassWindowNameDefine.K0E0_021,
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

            // Lock group is keyed by the kamoku table code, so it is separate from the shumoku
            // lock taken just before.
            comonGrpelLock.GroupeSetting(comonGrpelLock,
            SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
            UdtMstKamoku.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                // Lock failure shows the retry message and yields null; GetMasterData stores that
                // null as is.
                RetryMessageBox();
                return null;
            }

            //部品区分の一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstKamoku.TableDefineInfo.TABLE_CD,
                    retMstKamokuDataType);

            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    // Blocking 100 ms poll until the unlock task completes.
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    // Same rule as the other fetches: a non-error unlock clears the task and lets
                    // the rows through, and an error result discards them.
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }

            //部品データを渡します
            return (IEnumerable<UdtMstKamoku>)ret.ResultValue.Last();
        }

        /// <summary>
        /// データベースから細目リストを作成
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int? sedaiNo)
        {
            // Saimoku fetch with the same sequence as getShumokuList, conditioned only on
            // SEDAI_NO.
            UdtMstSaimoku retMstSaimokuDataType = new UdtMstSaimoku();
            retMstSaimokuDataType.SEDAI_NO = sedaiNo;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock = new ComonGrpelLock(EScompassWindowNameDefine.K0E0_021, K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);
            // Lock is keyed by the saimoku table code.
            comonGrpelLock.GroupeSetting(comonGrpelLock, SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock, UdtMstSaimoku.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                RetryMessageBox();
                return null;
            }

            //部品区分の一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstSaimoku.TableDefineInfo.TABLE_CD,
                    retMstSaimokuDataType);


            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    // Blocking 100 ms poll until the unlock task completes.
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    // A faulted unlock task skips this check; only a completed task whose result
                    // is Error makes the method return null.
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }

            //部品データを渡します
            return (IEnumerable<UdtMstSaimoku>)ret.ResultValue.Last();
        }

        /// <summary>
        /// ツリーに表示する内容を追加
        /// </summary>
        /// <returns></returns>
        public async override Task<bool> getTreeData()
        {
            //リストに選択した物件のデータを入れる
            if (this.shumokuKamokuSaimokuTreeData != null)
            {
                //ツリー状のデータを渡す
                return true;
            }

            // False means getShumokuList has not run or returned null. The method has no await, so
            // it completes synchronously.
            return false;
        }

        /// <summary>
        /// 識別制御Bマスタを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiSeigyoB>> getMstIshikiSeigyoB()
        {
            //返り値用
            UdtMstIshikiSeigyoB retUdtMstIshikiSeigyoB = new UdtMstIshikiSeigyoB();

            //世代NOを設定
            retUdtMstIshikiSeigyoB.SEDAI_NO = this.sedaiNO;

            //部件区分のロックまたは拘束を防止
            ComonGrpelLock comonGrpelLock
                = new ComonGrpelLock(
                    EScompassWindowNameDefine.K0E0_021,
                    K_ESCOMPASS_CLIENT.Properties.Settings.Default.TmoutTime);

            //ロック
            comonGrpelLock.GroupeSetting(comonGrpelLock,
            SYMETEC_COMMON_LIB.CommonUtility.ExecType.IncretmentLock,
            UdtMstIshikiSeigyoB.TableDefineInfo.TABLE_CD);

            //通信失敗
            if (!comonGrpelLock.Lock(comonGrpelLock.TmoutTime))
            {
                // A null here makes GetMasterData set fErrorEnd without building the grid.
                RetryMessageBox();
                return null;
            }

            //識別制御Bマスタの一覧
            VbsRetStruct<IEnumerable<dynamic>> ret =
                await K_ESCOMPASS_CLIENT.Utility.SelectMasterData(
                    this,
                    UdtMstIshikiSeigyoB.TableDefineInfo.TABLE_CD,
                    retUdtMstIshikiSeigyoB);

            // データベースにエラーがあった場合１行目にエラーが入る
            if (ret.Result == SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
            {
                //エラーの場合はnullを返す
                return null;
            }

            // ここでアンロック処理
            SYMETEC_COMMON_LIB.WcfClientLock.VbsLockStruct lockReq;

            // ロック解除タスクが作成されている場合
            if (comonGrpelLock.TadTskUnLockTask != null)
            {
                // ロック処理終了
                comonGrpelLock.WriteUnLock = true;

                // ロック解除されるまでループで待つ
                while (comonGrpelLock.TadTskUnLockTask.IsCompleted == false)
                {
                    // Blocking 100 ms poll, as in the other fetches.
                    System.Threading.Thread.Sleep(100);
                }

                // 作成物を削除する
                if (comonGrpelLock.TadTskUnLockTask.Exception == null)
                {
                    // An unlock error discards the fetched rows and returns null, which
                    // GetMasterData treats like a failed query.
                    lockReq.RetStruct = comonGrpelLock.TadTskUnLockTask.Result;
                    if (lockReq.RetStruct.Result != SYMETEC_COMMON_LIB.CommonUtility.ResultState.Error)
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                    }
                    else
                    {
                        lockReq.UnLockData = null;
                        comonGrpelLock.TadTskUnLockTask = null;
                        RetryMessageBox();
                        return null;
                    }
                }
            }


            // Unlike the other fetches, a null last element is turned into an empty list. A table
            // with no rows therefore opens normally instead of ending in error.
            if(ret.ResultValue.Last() != null)
            {
                //識別制御Bマスタを渡します
                return (IEnumerable<UdtMstIshikiSeigyoB>)ret.ResultValue.Last();
            }

            return new List<UdtMstIshikiSeigyoB>();

        }

        /// <summary>
        /// UpdateData
        /// </summary>
        public async override Task<bool> UpdateMasterData()
        {
            // Stays false for every abort path; only a successful write sets it to true.
            bool returnValue = false;

            // A non-null result is a row whose key repeats another row's. Its key fields fill the
            // message below, joined with "、": HASEI_SEIGYO_KBN, then the trimmed MEISHO_CD,
            // TEKIYO_CD, SHUMOKU_CD, KAMOKU_CD, SAIMOKU_CD and KINGAKU_TAISHOGAI_CD.
            UdtMstIshikiSeigyoB primaryDuplication = this.primaryCheck(this.mstIshikiSeigyoBEdit);
            if (primaryDuplication != null)
            {
                KmMessageBox.Show( K_ESCOMPASS_CLIENT.Resource.MessageInfo.MSG_E_PRIMARY_VALUE_DUPLICATION
                             , K_ESCOMPASS_CLIENT.Resource.MessageInfo.MSG_E_TITLE_ERROR
                             , null
                             , string.Join("、", primaryDuplication.HASEI_SEIGYO_KBN
                             , primaryDuplication.MEISHO_CD.Trim()
                             , primaryDuplication.TEKIYO_CD.Trim()
                             , primaryDuplication.SHUMOKU_CD.Trim()
                             , primaryDuplication.KAMOKU_CD.Trim()
                             , primaryDuplication.SAIMOKU_CD.Trim()
                             , primaryDuplication.KINGAKU_TAISHOGAI_CD.Trim()));

                // Nothing is sent to the server while a duplicate key exists.
                return returnValue;
            }

            //重複チェック
            if (this.checkKeyKomoku() > 1)
            {
                // A count above 1 asks the user whether to go on. The prompt is the limit-over
                // text, an empty line and the confirm text, joined by "\n". OK continues to the
                // write; Cancel aborts.
                if (KmMessageBox.Show(string.Join("\n", K_ESCOMPASS_CLIENT.Resource.MessageInfo.MSG_I_ISHIKI_GENKAI_OVER
                                                   , "", K_ESCOMPASS_CLIENT.Resource.MessageInfo.MSG_CONFIRM)
                                    , K_ESCOMPASS_CLIENT.Resource.MessageInfo.MSG_CONFIRM
                                    , MessageBoxButton.OKCancel
                                    , System.Windows.MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    // On cancel the update flag is cleared and the search is rerun, so the grid
                    // shows the saved data rather than the pending edits.
                    base.updateMasterFlg = false;

                    //前回使用時の検索結果表示
                    this.SearchMasterData();

                    return returnValue;
                }
            }

            //追加エラー項目を取り除く
            var updateDataList = this.makingUpdateData();

            // makingUpdateData drops rows that were added with errors. Only the rest are written,
            // and the method's result follows the write.
            if (await this.writeMstData(updateDataList))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiSeigyoB> updateDataList)
        {
            // Stays false unless the server response is judged successful.
            bool returnValue = false;

            // 更新
            var param = new List<object>();
            // 編集リスト、フォーム名
            param.Add(updateDataList.ToArray());
            // The server method receives its parameters in this order: the row array, then the
            // form name.
            param.Add("K0E0_021_IshikiSeigyoBMasterMaintenance");

            var response = await KDataOperator.ClientCommon.WriteData("K_ESCOMPASS_SERVER_CORE.KE.CommonService.CommonCtlService.WriteMstIshikiSeigyoB", param);

            // On success the grid collection is rebuilt from mstIshikiSeigyoBList, the list loaded
            // at start, not from the edited rows. The search then reruns and the update flag is
            // cleared.
            if (KT.readResponseResultInfo(response))
            {
                this.mstIshikiSeigyoBEdit = new ObservableCollection<UdtMstIshikiSeigyoB>(this.mstIshikiSeigyoBList);

                this.SearchMasterData();
                base.updateMasterFlg = false;
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// マスタインポート
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // The return value is this pre-check result, not the server outcome. If the check
            // passes but the import call fails, the method still returns true; it only skips the
            // refresh.
            bool result = this.ImportMasterCheck(new FileInfo(excelForImport.FullName));
            if (result)
            {
                var param = new List<object>();
                
                // Parameter order for the server call: import file path, export file path, import
                // file name, last row of the sheet, then 1.
                param.Add(excelForImport.FullName);
                param.Add(excelForExport.FullName);
                param.Add(excelForImport.Name);

                // １ページ目の最終行を取得
                excelCreator.CreateBook(excelForImport.FullName, 1, xlsxVersion.ver2007);
                // The sheet name is set before Pos(0, 0).EndRow is read, so the end row belongs to
                // the master sheet.
                excelCreator.SheetName = MstFiles.SHEET_MST_ISHIKI_SEIGYO;
                param.Add(excelCreator.Pos(0, 0).EndRow);
                param.Add(1);

                // 編集テンポラリテーブルに取込し、エラーがなくマージが完了したらマージ結果が返ってくる
                var response = await KDataOperator.ClientCommon.WriteData("K_ESCOMPASS_SERVER_CORE.KE.CommonService.CommonCtlService.ImportMasterIshikiSeigyoB", param);

                // On success the tree is narrowed first and then the search runs, so the results
                // match the narrowed tree.
                if (KT.readResponseResultInfo(response))
                {
                    // ツリー絞込処理呼び出し
                    this.filterTree();
                    // マスタ検索処理呼び出し
                    this.SearchMasterData();
                }
            }

            return result;
        }

        /// <summary>
        /// マスタ更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiSeigyoB> updateDataList)
        {
            //通信クラス
            var httpClient = EsHttpClient.Instance;

            // Sends the rows to the service through the shared EsHttpClient instance;
            // ServiceUtility.GetStatus then reads the status string from the response.
            HttpResponseMessage response = await httpClient.SendRequestAsync(this, "K0E0_MstIshikiSeigyoB.svc/WriteMstIshikiSeigyoB", updateDataList);
            var status = ServiceUtility.GetStatus(response);
            // Any status except E9999 counts as success. A status string that is not a member name
            // of the enum makes Enum.Parse throw instead of returning false.
            return (ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B)Enum.Parse(typeof(ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B), status) != ServiceStatusConstant.K0E0_MST_ISHIKI_SEIGYO_B.E9999;
        }

        /// <summary>
        /// 細目リストの取得
        /// </summary>
        /// <param name="sedaiNo"></param>
        /// <returns>細目リスト</returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int? sedaiNo)
        {
            EsHttpClient http = EsHttpClient.Instance;

            //検索条件取得
            WsMstShumokuKamokuSaimokuKey key = new WsMstShumokuKamokuSaimokuKey();
            // The condition has SEDAI_NO and one parameter whose three codes are all null.
            key.SEDAI_NO = sedaiNo;
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm()
            {
                SHUMOKU_CD = null,
                KAMOKU_CD = null,
                SAIMOKU_CD = null
            };
            // The request carries a list with that single parameter.
            key.ShumokuKamokuSaimokuPrm = new List<UdtShumokuKamokuSaimokuPrm>() { prm };

            //取得処理
            HttpResponseMessage response = await http.SendRequestAsync(this, UrlConstant.W_COMMON_GET_SAIMOKU, key);

            string status = ServiceUtility.GetStatus(response);

            // Success needs both a SUCCESS status and a non-null body, and the body is
            // deserialised again for the return. For example, SUCCESS with an empty body goes to
            // the error branch.
            if (((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), status) == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.SUCCESS) && (ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) != null))
            {
                return ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);
            }
            else
            {
                // On failure an error dialog is shown and the window is closed before null is
                // returned.
                System.Windows.MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return null;
            }
        }
    }
}
