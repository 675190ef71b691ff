// Out of the build: K0E0_001_ShumokuKamokuSaimokuMasterMaintenance members of other versions that repeat the program's own.
// Against the EnvDataManager/UserDataManager/HanyoUtility web API: GetMasterData repeats GetMasterData
// (.GetMasterData); the first getMstShumokuAsync/getMstKamokuAsync/
// getMstSaimokuAsync repeat those of the main piece (which fetch from K0E0_MstShumokuKamokuSaimoku.svc and build the
// display-code lists); getMstTaniAsync and getHanyoNameForComboAsync repeat getMstTaniListAsync and getHanyoNameListAsync
// (.EditMstAsync). The second getMstShumokuAsync/getMstKamokuAsync/getMstSaimokuAsync send the service requests the main
// piece's fetches of the same names send. Against clientEscompass03: editShumokuMst/editKamokuMst/
// editSaimokuMst repeat those of .EditMstAsync.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.Helpers;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Input;
using K_ESCOMPASS_COMMON_LIB.Validation.Model;
using Newtonsoft.Json;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB;
using System.Collections;
using System.Text;
using System.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.Common.Constant;
using K_ESCOMPASS_COMMON_LIB.Common.Function;
using BRATEFEN.Common;
using BRATEFEN.Control;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_001_ShumokuKamokuSaimokuMasterMaintenance
    {
        /// <summary>
        /// 使用マスター情報取得
        /// </summary>
        public async override void GetMasterData()
        {
            // K_ESCOMPASS共通項目の取得
            if (!await this.getMstShumokuAsync())
            {
                // GetMasterData loads in a fixed order (shumoku, kamoku, saimoku, unit, hanyo
                // names, tree), and each step is awaited before the next starts. A false result
                // from any step returns here at once, so later masters and the tree are loaded
                // only when every earlier step succeeded. GetMasterData itself shows nothing when
                // it stops.
                return;
            }

            // Kamoku runs only after the shumoku step returned true. If it fails, the shumoku data
            // already stored in the fields stays in place.
            if (!await this.getMstKamokuAsync())
            {
                return;
            }

            if (!await this.getMstSaimokuAsync())
            {
                return;
            }

            // The unit master is fetched after all three hierarchy levels loaded. A false result
            // also skips the hanyo-name lookup and the tree.
            if (!await this.getMstTaniAsync())
            {
                return;
            }

            // K_SYMETEC_COMMON共通項目の取得
            if (!await this.getHanyoNameForComboAsync())
            {
                // The hanyo-name lookup fills three combo source lists from one response. A false
                // result leaves the tree unbuilt.
                return;
            }

            // ツリービューintitialize
            // 一回目は起動する
            if (!await this.getTreeData())
            {
                // maikingTree is reached only when getTreeData returns true and every master fetch
                // above has already succeeded.
                return;
            }
            // GetMasterData is async void, so a caller cannot await it. The caller resumes at the
            // first incomplete await, and code that reads these lists right after calling
            // GetMasterData may find them not yet filled.
            this.maikingTree();
        }

        /// <summary>
        /// 種目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstShumokuAsync()
        {
            // WebAPIのURLを取得
            string apiUrl = EnvDataManager.GetInstance().WebApiPath + K_ESCOMPASS_COMMON_LIB.Resource.Consts.WebApiConsts.USER_DATA_URL;

            // パラメータ生成クラスのインスタンス生成とJSON生成
            var postMstShumokuJson = CreateWebApiManager.CreateMstShumoku(
                IpcK_CBIND_COMM_ORC.IPC_K_CBIND_COMM_ORC01, // 呼び出すIPCプロシージャ名
                DelFlgFilter.filter());                     // 削除フラグの内容

            // ストアド実行のWeb API呼び出し
            var mstShumokuJsonList = await UserDataManager.GetInstance().BindExecStoreProc(apiUrl, postMstShumokuJson);
            // A null from BindExecStoreProc is treated as a communication failure. The method
            // returns before shumokuDic or mstShumokuList is touched, so the data from the
            // previous load stays as it was.
            if (mstShumokuJsonList == null)
            {
                // (通信エラーのため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            var mstShumokuList =
                UserDataManager.GetInstance().GetCompassShumokuList(mstShumokuJsonList);
            // This second check covers the conversion of the raw JSON rows into UdtMstShumoku
            // objects. Again nothing stored on the window is changed.
            if (mstShumokuList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.shumokuDic != null)
            {
                // Clearing keeps the same dictionary instance, so any holder of a reference to
                // shumokuDic sees it emptied and then refilled rather than replaced.
                this.shumokuDic.Clear();
            }
            else
            {
                // Only the first successful load reaches this branch.
                this.shumokuDic = new Dictionary<UdtMstShumoku, string>();
            }

            // ツリー用raw情報格納
            this.mstShumokuList = mstShumokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            // The loop runs on a thread-pool task and is awaited, so the method returns true only
            // after every row has been added. The captured displayCode local is written only from
            // inside that single task.
            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var shumoku in mstShumokuList)
                    {
                        // The display code is the level number followed by the shumoku code,
                        // joined as text. For example, KAISO_NO1 "1" and SHUMOKU_CD "01" give
                        // "101".
                        displayCode = shumoku.KAISO_NO1 + shumoku.SHUMOKU_CD;

                        // Dictionary.Add throws when a key equal to an earlier one arrives. The
                        // exception faults the task, and the await above rethrows it in this
                        // method.
                        this.shumokuDic.Add(shumoku, displayCode);
                    }
                });

            // True means mstShumokuList holds the new rows and shumokuDic has one display code per
            // row.
            return true;
        }

        /// <summary>
        /// 科目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstKamokuAsync()
        {
            // WebAPIのURLを取得
            string apiUrl = EnvDataManager.GetInstance().WebApiPath + K_ESCOMPASS_COMMON_LIB.Resource.Consts.WebApiConsts.USER_DATA_URL;

            // パラメータ生成クラスのインスタンス生成とJSON生成
            var postMstKamokuJson = CreateWebApiManager.CreateMstKamoku(
                IpcK_CBIND_COMM_ORC.IPC_K_CBIND_COMM_ORC03, // 呼び出すIPCプロシージャ名
                DelFlgFilter.filter());                     // 削除フラグの内容

            // ストアド実行のWeb API呼び出し
            var mstKamokuJsonList = await UserDataManager.GetInstance().BindExecStoreProc(apiUrl, postMstKamokuJson);
            // A null result is a communication failure. kamokuDic and mstKamokuList keep their
            // previous contents.
            if (mstKamokuJsonList == null)
            {
                // (通信エラーのため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            var mstKamokuList =
                UserDataManager.GetInstance().GetCompassKamokuList(mstKamokuJsonList);
            // A failed conversion of the returned rows also stops the load without changing stored
            // data.
            if (mstKamokuList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.kamokuDic != null)
            {
                this.kamokuDic.Clear();
            }
            else
            {
                this.kamokuDic = new Dictionary<UdtMstKamoku, string>();
            }

            // ツリー用raw情報格納
            this.mstKamokuList = mstKamokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var kamoku in mstKamokuList)
                    {
                        // The parent shumoku code sits between the level number and the kamoku
                        // code. So KAISO_NO2 "2", SHUMOKU_CD "01" and KAMOKU_CD "03" give "20103",
                        // and equal kamoku codes under different shumoku still get different
                        // display codes.
                        displayCode = kamoku.KAISO_NO2 + kamoku.SHUMOKU_CD + kamoku.KAMOKU_CD;

                        // A key equal to one already added makes Add throw inside the task, and
                        // the exception surfaces at the await.
                        this.kamokuDic.Add(kamoku, displayCode);
                    }
                });

            return true;
        }

        /// <summary>
        /// 細目情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstSaimokuAsync()
        {
            // WebAPIのURLを取得
            string apiUrl = EnvDataManager.GetInstance().WebApiPath + K_ESCOMPASS_COMMON_LIB.Resource.Consts.WebApiConsts.USER_DATA_URL;

            // パラメータ生成クラスのインスタンス生成とJSON生成
            var postMstSaimokuJson = CreateWebApiManager.CreateMstSaimoku(
                IpcK_CBIND_COMM_ORC.IPC_K_CBIND_COMM_ORC05, // 呼び出すIPCプロシージャ名
                DelFlgFilter.filter());                     // 削除フラグの内容

            // ストアド実行のWeb API呼び出し
            var mstSaimokuJsonList = await UserDataManager.GetInstance().BindExecStoreProc(apiUrl, postMstSaimokuJson);
            // A null result is a communication failure. saimokuDic and mstSaimokuList are left
            // untouched.
            if (mstSaimokuJsonList == null)
            {
                // (通信エラーのため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            var mstSaimokuList =
                UserDataManager.GetInstance().GetCompassSaimokuList(mstSaimokuJsonList);
            // A failed conversion of the returned rows also stops here before any field is
            // changed.
            if (mstSaimokuList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // 表示用に持っていたはずのいらなくなるデータのクリアと再作成
            if (this.saimokuDic != null)
            {
                this.saimokuDic.Clear();
            }
            else
            {
                this.saimokuDic = new Dictionary<UdtMstSaimoku, string>();
            }

            // ツリー用raw情報格納
            this.mstSaimokuList = mstSaimokuList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            string displayCode;

            await Task.Factory.StartNew(
                () =>
                {
                    // 表示用コードを生成し登録
                    foreach (var saimoku in mstSaimokuList)
                    {
                        // All four parts are concatenated. For example, "3", "01", "03" and "05"
                        // give "3010305".
                        displayCode = saimoku.KAISO_NO3 + saimoku.SHUMOKU_CD
                            + saimoku.KAMOKU_CD + saimoku.SAIMOKU_CD;

                        // As with the other levels, a key equal to one already added throws inside
                        // the task, and the exception surfaces at the await.
                        this.saimokuDic.Add(saimoku, displayCode);
                    }
                });

            return true;
        }

        /// <summary>
        /// 単位情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMstTaniAsync()
        {
            // WebAPIのURLを取得
            string apiUrl = EnvDataManager.GetInstance().WebApiPath + K_ESCOMPASS_COMMON_LIB.Resource.Consts.WebApiConsts.USER_DATA_URL;

            // パラメータ生成クラスのインスタンス生成とJSON生成
            var postMstTaniJson = CreateWebApiManager.CreateMstTani(
                IpcK_CBIND_COMM_ORC.IPC_K_CBIND_COMM_ORC24, // 呼び出すIPCプロシージャ名
                DelFlgFilter.filter());                     // 削除フラグの内容

            // ストアド実行のWeb API呼び出し
            var mstTaniJsonList = await UserDataManager.GetInstance().BindExecStoreProc(apiUrl, postMstTaniJson);
            // A null result is a communication failure, and mstTaniList keeps its previous value.
            if (mstTaniJsonList == null)
            {
                // (通信エラーのため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            var mstTaniList =
                UserDataManager.GetInstance().GetCompassTaniList(mstTaniJsonList);
            // A failed conversion also stops here, before mstTaniList is replaced.
            if (mstTaniList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // Datasource用
            this.mstTaniList = mstTaniList;

            // スプレッドのバインド用に非同期の時間がかからないため、タスク処理を行う
            var bindingTaniList = new List<UdtMstTani>();

            // createBindingTaniList runs on a worker thread and its result is written into the
            // captured local. Reading that local after the await sees the finished list.
            await Task.Factory.StartNew(
                () =>
                {
                    // BindingTaniListを作成
                    bindingTaniList = createBindingTaniList(mstTaniList);
                });

            // The combo source is replaced only after the conversion finished. If
            // createBindingTaniList throws, mstTaniList is already new but TaniCodeComboList keeps
            // its old value.
            this.TaniCodeComboList = bindingTaniList;

            return true;
        }

        /// <summary>
        /// K_SYMETEC_COMMONからコード和名情報取得(範囲名取得用)
        /// </summary>
        /// <returns>true：正常処理　false：エラー発生</returns>
        private async Task<bool> getHanyoNameForComboAsync()
        {
            // WebAPIから返却された値を格納する変数
            IEnumerable<string>[] hanyoNameRetJsonList;

            // WebAPIのURLを取得
            string apiUrl =
                EnvDataManager.GetInstance().WebApiPath
                + SYMETEC_COMMON_LIB.Resource.Consts.WebApiConsts.HANYO_URL;

            // パラメータ生成クラスのインスタンス生成とJSON生成
            var postCommonJson = CreateWebApiManager.CreateHanyoNameRet();

            // 共通項目情報取得のWeb API呼び出し
            hanyoNameRetJsonList = await HanyoUtility.GetInstance().BindExecHanyoName(apiUrl, postCommonJson);
            // A null array means the hanyo-name call failed, and none of the three lists is
            // changed.
            if (hanyoNameRetJsonList == null)
            {
                // (通信エラーのため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            this.uchiwakeShubetsuList =
                HanyoUtility.GetInstance().GetHanyoNameRetList(
                    HanyoNameRetSpecifier.UchiwakeShubetsu, hanyoNameRetJsonList);
            // Each GetHanyoNameRetList call picks one kind of name out of the same response array
            // by its specifier. A null result stops the method, but lists assigned before it stay
            // assigned.
            if (this.uchiwakeShubetsuList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            this.uchiwakeSuUchiwakeKbnList =
                HanyoUtility.GetInstance().GetHanyoNameRetList(
                    HanyoNameRetSpecifier.UchiwakeSuUchiwakeKbn, hanyoNameRetJsonList);
            // Reaching this check means uchiwakeShubetsuList was already replaced. A null here
            // leaves that list new and the other two old.
            if (this.uchiwakeSuUchiwakeKbnList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // 取得データからリストを生成(アプリケーションレイヤまで処理を進める)
            this.kenchikuSetsubiKbnList =
                HanyoUtility.GetInstance().GetHanyoNameRetList(
                    HanyoNameRetSpecifier.KenchikuSetsubiKbn, hanyoNameRetJsonList);
            // This is the last of the three extractions. Only when it is non-null does the method
            // report success.
            if (this.kenchikuSetsubiKbnList == null)
            {
                // (通信エラーではないが、listがかえってこないため終了)
                return false;
            }

            // True means all three combo source lists were replaced from this response.
            return true;
        }

        /// <summary>
        /// 種目マスタの全データ取得(共通通信サンプル)
        /// </summary>
        private async Task<bool> getMstShumokuAsync()
        {
            // The request goes through the shared EsHttpClient instance rather than the web API
            // managers used by the fetches above.
            EsHttpClient EscompassClient = EsHttpClient.Instance;

            //<クライアント>
            //送信オブジェクトの作成
            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            // The unboxing cast throws if sedaiList has no selection or its SelectedValue is not a
            // boxed int. A generation must therefore be selected before this fetch runs.
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            
            // The key carries the generation number plus an array holding one parameter object
            // with default values.
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { prm };

            //サービスにリクエストを送信
            HttpResponseMessage response =
                await EscompassClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstShumokuList", wsMstShumokuKamokuSaimokuKey);

            //結果判定用の文字列を取得
            var resultCode = ServiceUtility.GetStatus(response);

            //<サーバ>及び共通エラーが行われた場合は、<クライアント>で「共通エラー」と判定
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), resultCode)
                                 == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR_HAPPEND ||

                ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response) == null)//nullなら落とす
            {
                //<クライアント>で「マスタ情報取得エラー」を表示
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // This branch is reached when the parsed status equals ERROR_HAPPEND or the body
                // gives a null list. If the status text matches no enum member name, Enum.Parse
                // throws instead. The message box blocks until OK, then the window is closed and
                // false is returned.
                Close();
                return false;
            }

            //PROT171a
            mstShumokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstShumoku>>(response);

            // GetResponseObject is called again on the same response to store the rows. Only
            // mstShumokuList is replaced; shumokuDic is not rebuilt here.
            return true;

        }

        /// <summary>
        /// 科目マスタの全データ取得(共通通信サンプル)
        /// </summary>
        private async Task<bool> getMstKamokuAsync()
        {
            EsHttpClient EscompassClient = EsHttpClient.Instance;

            //<クライアント>
            //送信オブジェクトの作成
            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            // The same generation rule applies: the request cannot be built without an int
            // selected in sedaiList.
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { prm };

            //サービスにリクエストを送信
            HttpResponseMessage response =
                await EscompassClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstKamokuList", wsMstShumokuKamokuSaimokuKey);

            //結果判定用の文字列を取得
            var resultCode = ServiceUtility.GetStatus(response);

            //<サーバ>及び共通エラーが行われた場合は、<クライアント>で「共通エラー」と判定
            if ((ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST), resultCode)
                                 == ServiceStatusConstant.K0E0_GET_MST_KAMOKU_LIST.ERROR_HAPPEND ||

                ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response) == null)//nullなら落とす
            {
                //<クライアント>で「マスタ情報取得エラー」を表示
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // The status text is parsed into K0E0_GET_MST_KAMOKU_LIST. An error status or a
                // null list shows the master error dialog and then closes the window.
                Close();
                return false;
            }

            //PROT171a
            mstKamokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKamoku>>(response);

            // mstKamokuList is replaced, and kamokuDic is left as it was.
            return true;

        }

        /// <summary>
        /// 細目マスタの全データ取得(共通通信サンプル)
        /// </summary>
        private async Task<bool> getMstSaimokuAsync()
        {
            EsHttpClient EscompassClient = EsHttpClient.Instance;

            //<クライアント>
            //送信オブジェクトの作成
            WsMstShumokuKamokuSaimokuKey wsMstShumokuKamokuSaimokuKey = new WsMstShumokuKamokuSaimokuKey();
            // The generation number for the saimoku request again comes from the current selection
            // in sedaiList.
            wsMstShumokuKamokuSaimokuKey.SEDAI_NO = (int)sedaiList.SelectedValue;
            
            UdtShumokuKamokuSaimokuPrm prm = new UdtShumokuKamokuSaimokuPrm();
            wsMstShumokuKamokuSaimokuKey.ShumokuKamokuSaimokuPrm = new UdtShumokuKamokuSaimokuPrm[] { prm };

            //サービスにリクエストを送信
            HttpResponseMessage response =
                await EscompassClient.SendRequestAsync(this, "K0E0_MstShumokuKamokuSaimoku.svc/GetMstSaimokuList", wsMstShumokuKamokuSaimokuKey);

            //結果判定用の文字列を取得
            var resultCode = ServiceUtility.GetStatus(response);

            //<サーバ>及び共通エラーが行われた場合は、<クライアント>で「共通エラー」と判定
            if ((ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST), resultCode)
                                 == ServiceStatusConstant.K0E0_GET_MST_SAIMOKU_LIST.ERROR_HAPPEND ||

                ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response) == null)//nullなら落とす
            {
                //<クライアント>で「マスタ情報取得エラー」を表示
                MessageBox.Show(Message.EZ999_003, Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                // An error status or a null body shows the same dialog, closes the window and
                // returns false.
                Close();
                return false;
            }

            //PROT171a
            mstSaimokuList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstSaimoku>>(response);

            // mstSaimokuList now holds the rows from the service, and saimokuDic is unchanged.
            return true;

        }

        /// <summary>
        /// 種目データの更新処理を実行する。
        /// </summary>
        /// <param name="shumokuList">編集された種目リスト</param>
        /// <returns>更新処理が成功するかどうか</returns>
        private async Task<bool> editShumokuMst(IEnumerable<UdtMstShumoku> shumokuList)
        {
            // The splash text is set to the updating message before the call and is not reset in
            // this method.
            this.splashInfomation.SetSplashInfomation(CommonMessage.MSG_INF_UPDATING);
            
            // 種目データの追加処理
            if (!await this.clientEscompass03.EditMstShumoku(shumokuList))
            {
                // ResultStatus is read right after the failed EditMstShumoku call, so the dialog
                // reflects that call's outcome.
                this.ShowMessageBoxError(this.clientEscompass03.ResultStatus);
                return false;
            }

            // True is returned only when EditMstShumoku itself reported success.
            return true;
        }

        /// <summary>
        /// 科目データの更新処理を実行する。
        /// </summary>
        /// <param name="kamokuList">編集された科目リスト</param>
        /// <returns>更新処理が成功するかどうか</returns>
        private async Task<bool> editKamokuMst(IEnumerable<UdtMstKamoku> kamokuList)
        {
            // The splash shows the updating message while the kamoku list is sent.
            this.splashInfomation.SetSplashInfomation(CommonMessage.MSG_INF_UPDATING);

            // 科目データの追加処理
            if (!await this.clientEscompass03.EditMstKamoku(kamokuList))
            {
                // On failure the client's ResultStatus decides the error dialog, and false is
                // returned to the caller.
                this.ShowMessageBoxError(this.clientEscompass03.ResultStatus);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 細目データの更新処理を実行する。
        /// </summary>
        /// <param name="saimokuList">編集された細目リスト</param>
        /// <returns>更新処理が成功するかどうか</returns>
        private async Task<bool> editSaimokuMst(IEnumerable<UdtMstSaimoku> saimokuList)
        {
            // The splash shows the updating message while the saimoku list is sent.
            this.splashInfomation.SetSplashInfomation(CommonMessage.MSG_INF_UPDATING);

            // 細目データの追加処理
            if (!await this.clientEscompass03.EditMstSaimoku(saimokuList))
            {
                // The status from the failed EditMstSaimoku call is passed on, so the dialog
                // matches this call's outcome.
                this.ShowMessageBoxError(this.clientEscompass03.ResultStatus);
                return false;
            }
            // True means EditMstSaimoku reported success for the whole list.
            return true;
        }
    }
}
