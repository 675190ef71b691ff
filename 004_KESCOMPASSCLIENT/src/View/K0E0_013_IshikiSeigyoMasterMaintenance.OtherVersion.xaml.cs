// Out of the build: K0E0_013_IshikiSeigyoMasterMaintenance members of other versions that repeat the program's own.
// Written against Messages dialogs, DaoHanyo on a local transaction and a CSV reader: UpdateMasterData, writeMstData and
// ImportMasterDataMain repeat UpdateMasterData (.ImportMasterDataMain.cs), writeMstData (the
// service write the program calls) and ImportMasterDataMain (.ImportMasterDataMain.cs).
// Written against DbAccessSend and Global.KAIHATU_SEDAI: GetMasterData, getSedaiSaishin, getShumokuList,
// getKamokuList, getSaimokuList, getTreeData and getMstIshikiSeigyo repeat GetMasterData (.ShumokuKamokuShiborikomi.xaml.cs)
// and the service fetches of .GetShumokuList.xaml.cs that it calls.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using BRATEFEN;
using BRATEFEN.Aspect;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Enum;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.UserDefineWindows;
using JalvoRia.ExcelCreator.Shared;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_013_IshikiSeigyoMasterMaintenance
    {
        /// <summary>
        /// 更新ボタン押下処理
        /// </summary>
        /// <returns>更新結果</returns>
        public override async Task<Boolean> UpdateMasterData()
        {
            //申請者へメール送信
            sendMail(masterGrid.Title, masterGrid.Title + Resource.StatusLBL.APPLICATIONS, K_ESCOMPASS_COMMON_LIB.STATUS_ICHIRAN_DAIKO.APPLICATIONS_CD);

            //ローディング画面非表示
            Lwc.Visibility = Visibility.Collapsed;

            //CSVファイル作成
            bool result = await Task.Run(() => exportCsvMstFiles(Properties.Settings.Default.IESHIKI_CONTROL_CSV_PATH, index.ToString("D3") + "_" + masterGrid.Title, mstIshikiSeigyoList));
            
            //ローディング画面非表示
            Lwc.Visibility = Visibility.Collapsed;
            
            // The text is the grid title plus a completed or a cancelled suffix. The icon starts
            // as Information and switches to Error only when the CSV export returns false.
            string message = string.Empty;
            MessageBoxIcon icon = MessageBoxIcon.Information;
            // result holds the outcome of exportCsvMstFiles, run on a worker thread. The dialog
            // therefore reports only whether the CSV was written, and the mail above has already
            // been sent whatever that outcome is.
            if (result)
            {
                message = masterGrid.Title + Resource.MsgUser.I006_APPLY_COMPLETED;
            }
            else
            {
                message = masterGrid.Title + Resource.MsgUser.I007_APPLY_CANCELLED;
                icon = MessageBoxIcon.Error;
            }

            //メッセージボックス
            MessageBoxResult resultMsgBox = MessageBoxWrapper.Show(
                   message,
                   Resource.MsgUser.TITLE_INFO,
                   MessageBoxButton.OK,
                   icon);

            // The export result is passed back unchanged. The dialog's return value is not used,
            // because the box offers only OK.
            return result;
        }

        /// <summary>
        /// 更新データを書き込み
        /// </summary>
        /// <returns>更新結果</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstIshikiSeigyo> updateDataList)
        {
            // The database work runs through Task.Run so the UI thread is not held while the copy
            // runs. The task completes with true after a commit and false after a rollback.
            return await Task.Run(() =>
            {
                // The count starts at zero, so a copy that returns zero rows still counts as
                // success below.
                int result = 0;

                // The transaction is opened on ctx before a DaoHanyo is created on the same
                // context. This lets the copy be committed or rolled back as one unit.
                ctx.BeginTransaction();
                // ToList materialises the sequence, so a lazy query is evaluated once, while the
                // transaction is open.
                result += new DaoHanyo(ctx).CopyIshikiSeigyoKBN(updateDataList.ToList());
                // Any non-negative count commits, including 0; only a negative count rolls back.
                // For example, 12 commits and returns true, while -1 rolls back and returns false.
                if (result >= 0)
                {
                    ctx.CommitTransaction();
                    return true;
                }
                else
                {
                    ctx.RollbackTransaction();
                    return false;
                }
            });
        }

        /// <summary>
        /// 一括取込ボタン押下時処理
        /// </summary>
        /// <returns>取込結果</returns>
        public override async Task<Boolean> ImportMasterDataMain()
        {
            // The variable is declared outside the lambda because importMasterData fills it
            // through its out parameter on the worker thread.
            List<UdtMstIshikiSeigyo> importList = null;
            bool result = await Task.Run(() =>
            {
                //マスタファイルインポート処理
                importMasterData(Properties.Settings.Default.MST_ISHIKI_SEIGYO_PATH, out importList);

                // The null-conditional turns a null list into a null count, which is not greater
                // than 0. So a null list and an empty list both give false, and 3 rows gives true.
                return importList?.Count > 0;
            });

            //ローディング画面非表示
            Lwc.Visibility = Visibility.Collapsed;

            // Success is reported only for a non-empty import, and the loading panel is hidden
            // before either result is returned.
            return result;
        }

        /// <summary>
        /// サーバからマスタ情報を取得する
        /// </summary>
        public override async void GetMasterData()
        {
            // Only the completion of the generation fetch is awaited here; the number it returns
            // is not kept. The tree is then built, and after it the display data is set, in that
            // order.
            await this.getSedaiSaishin();

            // ツリー作成
            this.maikingTree();

            // 表示データ設定
            await this.dispDataSet();
        }

        /// <summary>
        /// 世代を取得
        /// </summary>
        /// <returns></returns>
        private async Task<int> getSedaiSaishin()
        {
            // 最新世代を取得
            return await clsComFnc.GetSaishinNendoSedai(DbAccessSend.MstIkkatsuSedaiAccess);

        }

        /// <summary>
        /// 項目マスタ で 引数の世代 に紐づく項目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstShumoku>> getShumokuList(int sedai)
        {
            // A one-element array carries the selection condition. Only SEDAI is filled in, so the
            // generation is the one condition passed.
            UdtMstShumoku[] arryParam = new UdtMstShumoku[1];
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstShumoku> shumokuData = null;

            // The service returns a handle number. The rows are read from the access object only
            // after DbAccessSend.GetData accepts that handle.
            UInt64 intWf = await DbAccessSend.MstShumokuAccess.SelectMstShumokuAccess_ASync(arryParam);

            // When GetData refuses the handle, null is returned rather than an empty sequence, so
            // callers have to test for null.
            if (DbAccessSend.GetData(intWf))
            {
                shumokuData = DbAccessSend.MstShumokuAccess.GetResultMstShumokuParams();
            }

            return shumokuData;
        }

        /// <summary>
        /// 科目マスタ で 引数の世代 に紐づく科目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKamoku>> getKamokuList(int sedai)
        {
            UdtMstKamoku[] arryParam = new UdtMstKamoku[1];
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstKamoku> kamokuData = null;

            // This uses the same handle-then-read pattern as getShumokuList: null is returned when
            // GetData refuses the handle.
            UInt64 intWf = await DbAccessSend.MstKamokuAccess.SelectMstKamokuAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                kamokuData = DbAccessSend.MstKamokuAccess.GetResultMstKamokuParams();
            }

            return kamokuData;
        }

        /// <summary>
        /// 細目マスタ で 引数の世代 に紐づく細目リストを取得
        /// </summary>
        /// <param name="sedai">世代</param>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstSaimoku>> getSaimokuList(int sedai)
        {
            UdtMstSaimoku[] arryParam = new UdtMstSaimoku[1];
            arryParam[0].SEDAI = sedai;

            IEnumerable<UdtMstSaimoku> kamokuData = null;

            // This is the same handle-then-read pattern again, so a refused handle again leaves
            // the result null.
            UInt64 intWf = await DbAccessSend.MstSaimokuAccess.SelectMstSaimokuAccess_ASync(arryParam);

            if (DbAccessSend.GetData(intWf))
            {
                kamokuData = DbAccessSend.MstSaimokuAccess.GetResultMstSaimokuParams();
            }

            return kamokuData;
        }

        /// <summary>
        /// ツリーデータ取得
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> getTreeData()
        {
            // The value stays 0 and goes through FncNullToInt, so the authority number sent is
            // always 0.
            UInt64 wFileKengenNo = 0;
            Int64 wFileNo = g.CheckShisakuHinmokuForGyomuKojoSelect(_ukeFileNo); //対象ファイル番号

            // A KeyUkeFileKairoNo of 0 falls back to the global development generation, and any
            // other value is itself the generation. For example, 0 gives Global.KAIHATU_SEDAI and
            // 5 gives 5.
            int sedai = (KeyUkeFileKairoNo == 0) ? GlobalMethod.GetGlobalValue(() => Global.KAIHATU_SEDAI) : KeyUkeFileKairoNo;

            // This asks for tree authority data for the chosen generation, the two file numbers
            // and authority 0. The tree itself is requested only if GetData accepts this handle.
            UInt64 intWf = await DbAccessSend.TreeDtKengenAccess.SelectTreeDtKengenAccess_ASync(sedai, wFileNo, this._ukeFileNo, clsComFnc.FncNullToInt(wFileKengenNo));

            if (DbAccessSend.GetData(intWf))
            {
                //ツリー表示情報依頼
                _K5213030.TreeKengenAccess.CallWebServiceAccess TreeAccess = new _K5213030.TreeKengenAccess.CallWebServiceAccess(g.SingletonWebServiceIpTuberculosis.IpTuberculosis.BaseUri, g.SingletonWebServiceIpTuberculosis.IpTuberculosis.TimeOut);
                // The tree result replaces the shumokuKamokuSaimokuTreeData field, and only on the
                // path where the authority check succeeded.
                shumokuKamokuSaimokuTreeData = await TreeAccess.GetAbTreeDataAccess_ASync();
                
                // The success flag is passed to outputLogBoolean together with the screen id and
                // method name, and its return value becomes this method's result.
                return GlobalMethod.outputLogBoolean(true, "K0E0_013", "getTreeData");

            }
            else
            {
                return GlobalMethod.outputLogBoolean(false, "K0E0_013", "getTreeData");
            }
        }

        /// <summary>
        /// 世代を指定し、マスタからデータを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstIshikiSeigyo>> getMstIshikiSeigyo()
        {
            UdtMstIshikiSeigyo[] arryParam = new UdtMstIshikiSeigyo[1];
            // Unlike the other three list fetches, which take the generation as a parameter, this
            // one reads it from Global.KAIHATU_SEDAI.
            arryParam[0].SEDAI = GlobalMethod.GetGlobalValue(() => Global.KAIHATU_SEDAI);

            IEnumerable<UdtMstIshikiSeigyo> mstIshikiSeigyo = null;

            UInt64 intWf = await DbAccessSend.MstIshikiSeigyoAccess.SelectMstIshikiSeigyoAccess_ASync(arryParam);

            // A refused handle leaves mstIshikiSeigyo null, which is what the method then returns.
            if (DbAccessSend.GetData(intWf))
            {
                mstIshikiSeigyo = DbAccessSend.MstIshikiSeigyoAccess.GetResultMstIshikiSeigyoParams();
            }

            return mstIshikiSeigyo;
        }
    }
}
