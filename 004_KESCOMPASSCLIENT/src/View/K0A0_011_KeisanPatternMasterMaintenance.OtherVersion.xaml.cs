// Out of the build: K0A0_011_KeisanPatternMasterMaintenance members of other versions that repeat the program's own.
// Against KazukiCommon and WcfInsFunctionClient: UpdateMasterData, writeMstData and ImportMasterDataMain repeat
// UpdateMasterData (.UpdateMasterData) and ImportMasterDataMain (.ImportMasterDataMain).
// Against CommonProcess over sqlAccess and ConmonWork: GetMasterData and
// getKeisanPatternMaster repeat GetMasterData (.ExportMasterDataMain).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using SYMETEC_COMMON_LIB.ExceptionUtil;
using BRATEFEN.Command;
using BRATEFEN.Command.BaseCommand;
using BRATEFEN.ProcessWork;
using BRATEFEN.ServiceClient;
using BRATEFEN.MessageBoxShow;
using BRATEFEN.DataControl;
using K_ESCOMPASS_CLIENT_LIB.Command;
using K_ESCOMPASS_CLIENT_LIB.DataControl;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.WcfServiceClient;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Work;
using K_ESCOMPASS_CLIENT.Tools;
using K_ESCOMPASS_COMMON_LIB.CommonApi;
using K_ESCOMPASS_COMMON_LIB.Worker;
using ExcelCreator;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0A0_011_KeisanPatternMasterMaintenance
    {
        /// <summary>
        ///　更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            //Spreadの入力状態確定
            masterSpread.CommitEdit();

            // DataGridのフォーカスをOFFにする
            KazukiCommon.setFocusSpread(false, tabControl, myCurSpread);

            #region チェック処理
            // 重複データチェック
            int? keyString = primaryCheck(mstKeisanPatternListEdit);

            // primaryCheck returns a nullable int. A non-null value is treated as a duplicated
            // inquiry key, and saving stops here before any network call. The method then returns
            // updateMasterFlg with whatever value it already had.
            if (keyString != null)
            {
                // The key value is put into the message so the user can find the duplicated rows.
                // ToString on the nullable int gives the number's text.
                MessageBox.Show("照会キーが " + keyString.ToString() + " のデータが重複しています。");
                return updateMasterFlg;
            }

            // キー項目未入力チェック
            if (checkKeyKomoku() > 0)
            {
                // checkKeyKomoku returns a count. Any value above zero means at least one row is
                // missing one of the three key columns, and nothing is written.
                MessageBox.Show("照会キー、内・名区分、結果表示区分は全てに値を入力してください。");
                return updateMasterFlg;
            }
            #endregion

            #region DB更新処理

            // The network connection is opened before the delete and update sets are built. An
            // ExceptionUtility raised by any step in this block lands in the first catch.
            try
            {
                // DataBase接続
                NetworkConnectFactory.ConnectNetwork();

                // 削除対象のマスタデータ抽出
                var deleMstData = deleteMstDataShiborikomi();

                // 更新データ抽出
                var updateMstDataList = updateMstDataShiborikomi(deleMstData);

                // The update set is built from the delete set, so it can only be worked out once
                // the rows to delete are known. Only a non-empty set reaches the service. With
                // zero rows, updateMasterFlg keeps its prior value and is returned at the end.
                if (updateMstDataList != null && updateMstDataList.Count() > 0)
                {
                    // マスタ更新処理
                    updateMasterFlg = await writeMstData(updateMstDataList);
                }
            }
            catch (ExceptionUtility ex)
            {
                //通信エラー　トランザクション開始エラー
                if (ex.GetBaseType<ExceptionUtility>() == null ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.GET_DATE_TIME_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.CONNECT_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.NETWORK_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.BEGIN_TRANSACTION_ERROR)
                {
                    // Date-time, connect, network and transaction-start failures carry their
                    // message text in Arguments[0]. That text is shown unchanged.
                    MessageBox.Show((((ExceptionUtility)ex.GetBaseType<ExceptionUtility>()).Arguments[0]) as string);

                }
                else
                {
                    // Every other ExceptionUtility goes to inspectSqlException, together with the
                    // ExceptionUtility base found in the exception chain.
                    inspectSqlException(ex.GetBaseType<ExceptionUtility>());

                }
                // Both error branches return updateMasterFlg as it stood before this save attempt.
                return updateMasterFlg;
            }
            catch (Exception e)
            {
                // Exceptions other than ExceptionUtility are passed on to the caller.
                throw e;
            }

            #endregion
            // The result is true only when writeMstData reported written rows in this call, or
            // when the flag was already set before the call.
            return updateMasterFlg;
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        /// <param name="updateMstDataList"></param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKeisanPattern> updateMstDataList)
        {
            // The WCF client is disposed when the using block ends, which happens after the
            // awaited call completes.
            using (var insSv = new WcfInsFunctionClient())
            {
                // The rows are passed through ToClient before sending. The service answers with an
                // integer count.
                var result = await insSv.keisanPatternMasterUpdateAsync(updateMstDataList.ToClient());

                // Any positive count means success. For example, 3 returns true, while 0 or a
                // negative value falls through to return the current updateMasterFlg.
                if (result > 0)
                {
                    return true;
                }
            }
            return updateMasterFlg;
        }

        /// <summary>
        /// インポートの実メソッド
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            try
            {
                //メッセージボックスからの取込指示
                string strmsg = string.Empty;
                // strmsg stays empty for a normal import and becomes "標準" when standardImportFlg
                // is set. It is the second argument to the CSV import service.
                if (standardImportFlg == true)
                {
                    // 標準インポート
                    strmsg = "標準";
                }
                // DataBase接続
                NetworkConnectFactory.ConnectNetwork();

                // データ日時取得
                DateTime sysdate = NetworkConnectFactory.GetDateTimeNow();

                // The service returns a master name only when the imported file did not match the
                // detected DB definition. A null value means nothing needs confirming.
                string masterImportNm;

                // The batch-function client is disposed right after the single import call.
                using (var csvImportInstance = new WcfBhFunctionClient())
                {
                    //CSVデータ取込処理
                    masterImportNm = await csvImportInstance.CsvKeisanPatternMasterImportAsync(csvImportBaseSetting, strmsg);

                }

                // At this point the import has already run. The dialog only asks the user how to
                // continue, with Yes and No buttons.
                if (masterImportNm != null)
                {
                    MessageBoxResult dialogResult = MessageShowWork.ShowDialogMessage(this.Title,
                        "検出されたDB定義と一致しないファイルをインポートしました。" +
                        Environment.NewLine +
                        "マスタ名：" + masterImportNm + Environment.NewLine +
                        "正常に実行されましたが、ファイルの項目の並びなどが間違っている可能性があります。" +
                        Environment.NewLine + "中止しますか？",
                      MessageBoxButton.YesNo);

                    //画面遷移
                    if (dialogResult == MessageBoxResult.No)
                    {
                        // Answering No returns false. Yes falls through to the final return true.
                        return false;
                    }
                }

            }
            catch (ExceptionUtility ex)
            {
                // This uses the same classification as UpdateMasterData, but the message is shown
                // through MessageShowWork with the window title.
                if (ex.GetBaseType<ExceptionUtility>() == null ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.GET_DATE_TIME_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.CONNECT_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.NETWORK_ERROR ||
                    ex.GetBaseType<ExceptionUtility>().Arguments[0].ToString() == ConstCls.BEGIN_TRANSACTION_ERROR)
                {
                    MessageShowWork.ShowSingleMessage(this.Title, ((ExceptionUtility)ex.GetBaseType<ExceptionUtility>()).Arguments[0] as string);

                }
                else
                {
                    inspectSqlException(ex.GetBaseType<ExceptionUtility>());

                }

                // Every ExceptionUtility failure reports false to the caller, whichever branch
                // handled it.
                return false;

            }
            catch (Exception e)
            {
                throw e;
            }

            // The result is true when no exception occurred and either the file matched or the
            // user answered Yes.
            return true;

        }

        /// <summary>
        /// マスタを取得(データベースから取得）
        /// </summary>
        public async override void GetMasterData()
        {
            // Hidden keeps the panel's layout space, unlike Collapsed.
            Random_Navi_List.Visibility = System.Windows.Visibility.Hidden; //ランダムコース選定を隠す

            // CommonProcess is built over the shared sqlAccess, and ConmonWork.Shuuchuu awaits the
            // pattern query.
            CommonProcess cp = new CommonProcess(sqlAccess);
            // Because the method is async void, callers cannot await it. mstList and the bindings
            // change only after the query completes.
            mstList = new ObservableCollection<UdtMstKeisanPattern>(await ConmonWork.Shuuchuu(
                                                                                        cp.GetMstKeisanPattern()
                                                                                        )
                                                                    );
            // The edit list is a deep copy, so mstList and mstKeisanPatternListEdit share no row
            // objects. UpdateMasterData's duplicate check reads the copy.
            mstKeisanPatternListEdit = CommonUtils.cDeepClone(mstList);
            // The view is bound to mstList, not to the deep copy.
            this.DataContext = mstList;
        }

        /// <summary>
        /// This returns the same query result as GetMasterData but leaves the lists and the view
        /// untouched.
        /// </summary>
        private async Task<IEnumerable<UdtMstKeisanPattern>> getKeisanPatternMaster()
        {
            return await ConmonWork.Shuuchuu(new CommonProcess(sqlAccess).GetMstKeisanPattern());
        }
    }
}
