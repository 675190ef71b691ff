// The other version's members of E070_SimulationControl.
// They are written against another framework (Win.DBPanel, UdtRdbController, BackupControl, OutputJbpLog, CmbCommonCollectTanto,
// IClientMitsumori of another product; Panel.VmGoJyoView and App.Window's tree) and repeat jobs that the program's own pieces do;
// nothing in the build calls these texts, so this file stays out of the build. The program member doing each job:
//     writeGroupSimulation                    -> execGroupSimulation (.ExecGroupSimulation, E010_Mitsumori.svc/WriteGroupSimulationData),
//                                                which writeGroupSimulation (.CheckInput) calls
//     execGroupSimulation                     -> execGroupSimulation (.ExecGroupSimulation)
//     GetGroupSimulationDataAsync             -> GetGroupSimulationAsync (.ExecGroupSimulation, GetGroupSimulationData), which
//                                                GetGroupSimulationDataAsync (.CheckInput) calls
//     moveUnderNode                           -> ShowUnderNodeAsync (.ShowUnderNodeAsync), which moveUnderNode (.MoveNode) calls
//     Search (both forms)                     -> none: nothing called them (they walk another product's tree by rtBase/ShuruiMotoNo)
//     enumerateTree                           -> enumerateTree (.ShowUnderNodeAsync), which .MakeGroupSimulationColumn calls;
//                                                the two have the same signature, so both cannot be built
using ESCOMPASS_CLIENT.Common;
using GetCommonCmb;
using BRATEFEN.ClientModel.Interface;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.Common;
using SYMETEC_COMMON_LIB.DataObject.DataBaseAccess.Interface;
using SYMETEC_COMMON_LIB.DataObject.DataBaseAccess.View;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_KBL_LIB.DataObject.WebService;
using K_BH_COMMON_LIB.Common.ESCO;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.E070;
using K_ESCOMPASS_CLIENT.ClientModel.Common;
using K_ESCOMPASS_CLIENT.ClientProcess;
using K_ESCOMPASS_CLIENT_LIB.ClientModel.Callback;
using K_ESCOMPASS_CLIENT_LIB.ClientModel.Interface;
using K_ESCOMPASS_COMMON_LIB.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService.Request;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService.RetResponse;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService.Temporary;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT.ViewModel;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System.Collections.Specialized;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT_LIB.DataObject.ViewModel;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT.Common.Utility;
using BRATEFEN.Utility;
using GrapeCity.Windows.SpreadGrid.Rendering;
using BRATEFEN.Component;
using System.Net.Http;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows.Data;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common.Converter;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {
        // ---- writeGroupSimulation, execGroupSimulation ----
        /// <summary>
        /// 特定行集約内シミュレーション情報登録
        /// </summary>
        /// <param name="isExecute">フラグ</param>
        public async Task<bool> writeGroupSimulation(bool isExecute)
        {

            #region Response確認
            //データ登録後、レスポンスの確認

            Func<object, bool> RenewMitsumoriList = (a) =>
            {
                // Casts the response argument to WsResponKBN and copies its DenpyoKanriNo onto the
                // first row of dBMitsumoriList, so the argument must be of that type and the list
                // must hold at least one row.
                Win.dBMitsumoriList[0].DENPYO_KANRI_NO = ((WsResponKBN)(a)).DenpyoKanriNo;
                ((IClientMitsumori)Win.DBPanel.ClientObject).RenewWithOutSimulation(Win);
                // Runs once for each of the panel's two selections, selectKbn_1 and then
                // selectKbn_2, after the estimate has been renewed without simulation.
                Win.SimulationControl.OutFirstSimulationKbn(Panel.selectKbn_1);
                Win.SimulationControl.OutFirstSimulationKbn(Panel.selectKbn_2);
                // The delegate returns true on every call, and its caller in the INPUT branch does
                // not read the result.
                return true;
            };
            #endregion

            // When isExecute is true, the header's estimate and data kubun are written and backed
            // up before any simulation request is built. When it is false, the code goes straight
            // to gathering the group rows.
            if (isExecute)
            {
                //見積取込前任意シミュレーション実行
                bool ExistShimeFugo = exec_CSVReadBeforeShinamiSikyuKg(Enumerable.Empty<UdtMitsumoriData>(), Win, false, true);

                #region 見積区分・データ区分変更登録

                // Takes the changed-estimate snapshot before the header write, so that
                // WriteBackupIfChangedMitsumoriKbn is handed the state from before the kubun
                // change rather than after it.
                UdtTables<UdtRdbController.MITSUMORI_HDR, UdtRdbController.MITSUMORI_DTL_PRE, UdtRdbController.MITSUMORI_SHN_PRE, UdtRdbController.MITSUMORI_DTL_EX, UdtRdbController.MITSUMORI_HDR_EX> OldMitusmoriInfo = BackupControl.GetMitusmoriChangedInfo(Win);

                // Builds fresh header objects that carry only MIT_KBN, DATA_KBN, MIT_CD and
                // RIREKI_NO. Being a LINQ Select, the projection runs only when the sequence is
                // enumerated by the write that follows.
                IEnumerable<UdtRdbController.MITSUMORI_HDR> newMitsumoriHDR = MitsumoriDataControl.GetMitsumoriHDRFrom(Win)
                    .Select(hdr => new UdtRdbController.MITSUMORI_HDR()
                    {
                        MIT_KBN = hdr.MIT_KBN
                       ,
                        DATA_KBN = hdr.DATA_KBN
                       ,
                        MIT_CD = hdr.MIT_CD
                       ,
                        RIREKI_NO = hdr.RIREKI_NO
                    });

                // Writes only the header part, passing the trimmed headers through the named
                // UdtHdr argument together with WRITE_ID.HDR.
                E010_MitsumoriCommon.Write(Win, E010_MitsumoriCommon.WRITE_ID.HDR, UdtHdr: newMitsumoriHDR);
                E010_MitsumoriCommon.WriteUsageLog(Win);
                // A false result logs an exception built from resource E010_007, shows warning
                // MSG_E0008097 and returns false before any simulation runs. The header write and
                // usage log above have already happened by then.
                if (!BackupControl.WriteBackupIfChangedMitsumoriKbn(OldMitusmoriInfo))
                {
                    LocalLogger.WriteExceptionLog("え", new Exception(K_ESCOMPASS_CLIENT.Resource.Display.E010_007));
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Display.MSG_E0008097, K_ESCOMPASS_CLIENT.Resource.Display.ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                #endregion

                #region 見積取込後登録

                // These steps are reached only after the kubun backup succeeded: the slip
                // management number is updated in the header first, and only then is the full
                // estimate backup written.
                E010_MitsumoriCommon.UpdateDenpyoKanriNoInMitsumoriHDR(Win);
                BackupControl.WriteMitsumoriBackup(Win);

                #endregion

            }
            // Flattens every group view's GroupSimulation rows into one array in view order. For
            // example, two views holding 3 and 2 rows give a 5-element array. Each pass allocates
            // a new array.
            var simulation = new UdtGroupSimulation[0];
            foreach (var g in GroupSimulationView.Select(x => x.GroupSimulation))
            {
                simulation = simulation.Concat(g).ToArray();
            }
            // Reading SelectedDate.Value throws InvalidOperationException when a picker has no
            // date, so both date pickers must be filled before this point.
            DateTime DateFrom = Panel.datePicker_DateFrom.SelectedDate.Value;
            DateTime DateTo = Panel.datePicker_DateTo.SelectedDate.Value;

            Win.hojyoControl.SetHaveNoDensaiNumberDinkai();

            // Only the INPUT and MEISAI data kinds send a request. Any other value skips straight
            // to focus and log writing, and the method still returns true.
            switch (Panel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.INPUT:
                    {

                        // The INPUT request type also carries the From/To date range, which the
                        // MEISAI request does not set.
                        RetSryHdrReqWithInDate reqSryHdr = new RetSryHdrReqWithInDate();
                        IEnumerable<UdtRdbController.MITSUMORI_DTL_PRE> mitsumoriPre = MitsumoriDataControl.GetMitsumoriPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_SHN_PRE> mitsumoriSnhPre = MitsumoriDataControl.GetMitsumoriSnhPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_HDR_EX> mitsumoriExHDR = MitsumoriDataControl.GetMitsumoriExHDRFrom(Win);
                        // Edit mode sends orgMode 1. Any other mode sends 0 and also clears the
                        // rental house flag.
                        if (Win.DBPanel.Mode == View.E010_010_InputMitsumori.MODE_EDIT)
                        {
                            reqSryHdr.orgMode = 1;
                        }
                        else
                        {
                            reqSryHdr.orgMode = 0;
                            Win.DBPanel.RentalHouseFlag = false;
                        }
                        reqSryHdr.mitsumoriDTL01 = mitsumoriPre;
                        reqSryHdr.mitsumoriSNH01 = mitsumoriSnhPre;
                        reqSryHdr.mitsumoriDTLEx = mitsumoriExHDR;
                        reqSryHdr.inDateFrom = DateFrom;
                        reqSryHdr.inDateTo = DateTo;
                        reqSryHdr.groupSimulation = simulation;

                        // Both branches set the same orgMODE_KBN and turn on isPredictMode, so the
                        // two requests differ only in the fields set around them.
                        reqSryHdr.orgMODE_KBN = 8;
                        reqSryHdr.isPredictMode = true;

                        //見積データ
                        Win.DBPanel.SetWriteSybetu(0);

                        // The pre-detail and pre-goods rows are read a second time here, after the
                        // write kind has been switched to 0, and go into the sm* fields. The
                        // earlier reads stay in the *01 fields.
                        IEnumerable<UdtRdbController.MITSUMORI_DTL_PRE> smDtlPre = MitsumoriDataControl.GetMitsumoriPreFrom(Win);
                        reqSryHdr.smDtlPre = smDtlPre;
                        IEnumerable<UdtRdbController.MITSUMORI_SHN_PRE> smShnPre = MitsumoriDataControl.GetMitsumoriSnhPreFrom(Win);
                        reqSryHdr.smShnPre = smShnPre;
                        IEnumerable<UdtRdbController.MITSUMORI_HDR> mit_Hedr = MitsumoriDataControl.GetMitsumoriHDRFrom(Win);

                        WsEscoResponKBN res;
                        // The loading indicator is disposed as soon as the request call leaves the
                        // using block.
                        using (LoadingControl loading = new LoadingControl("報価データ取り込み中...　", Win))
                        {

                            // A null response ends the branch with false. The write kind is still
                            // restored to 1 first, because that step comes before the null check.
                            res = ExecClientTask.SerialWebServiceUpdateAtoData(reqSryHdr, Win, mit_Hedr, loading);
                        }

                        Win.DBPanel.SetWriteSybetu(1);
                        if (res != null)
                        {
                            // Passes responKBN to the delegate above, which casts it to
                            // WsResponKBN.
                            RenewMitsumoriList(res.responKBN);
                            // The window change button is enabled only when the browse list has at
                            // least one row, for example 0 rows leaves it disabled.
                            int Count = Win.browseControl.GetBrowseRowsCount();
                            if (Count > 0)
                            {
                                Win.btnWindowChange.IsEnabled = true;
                            }
                            else
                            {
                                Win.btnWindowChange.IsEnabled = false;
                            }
                        }
                        else
                        {
                            // One of only two places that return false; the other is the failed
                            // kubun backup.
                            return false;
                        }


                        // シミュレーション後の見積原価チェック
                        if (this.Win.scControl.CheckGenkaHasuShusei())
                        {
                            // SetSaveData runs here only when the cost check passes. It runs again
                            // unconditionally near the end of this branch, after the estimate
                            // write.
                            Win.scControl.SetSaveData();
                        }
                        //シミュレーション後のパターンチェック
                        bool IsSimulationPtnKbnChanged = Win.scControl.SetParentPtnKbn();

                        // Refreshes each backup in turn from the post-simulation state.
                        // RenewLpWtBackup is told that the refresh comes from SIMULATION.
                        BackupControl.RenewScBackup(Win);
                        BackupControl.RenewKakBackup(Win);
                        BackupControl.RenewGmBackup(Win);
                        BackupControl.RenewBhBackup(Win);
                        BackupControl.RenewStBackup(Win);
                        BackupControl.RenewShahanBackup(Win);
                        BackupControl.RenewLpWtBackup(Win, LPWT_Renewe_Kbn.SIMULATION);
                        BackupControl.RenewSkBackup(Win);
                        BackupControl.RenewTkyjBackup(Win);

                        //リロード時に型エラーになるのを防ぐ19-02-04
                        Win.georowControl.AddGeorowData(Win.georowControl.SubBackupData);
                        // The backups are written before the estimate itself.
                        BackupControl.WriteJTeikiMitsumoribiBackup(Win);
                        //ﾌﾟﾞﾛｰｽﾞF 
                        BackupControl.WritePlose_F_Backup(Win);

                        // Same order as in the isExecute block above: write the estimate, update
                        // the slip management number in the header, then back up the estimate.
                        E010_MitsumoriCommon.Write(Win);
                        E010_MitsumoriCommon.UpdateDenpyoKanriNoInMitsumoriHDR(Win);
                        BackupControl.WriteMitsumoriBackup(Win);

                        //リロード時にフリ―ズしないためにスローSQLまではtask化しない事。0302_1431
                        Win.scControl.SetSaveData();

                        // The row layout is rebuilt from the control data as the last step of the
                        // INPUT branch.
                        Win.georowControl.SetRowLayoutDataWithControlData();
                    }
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
                        // MEISAI builds the plain request without a date range. It also runs no
                        // response delegate, no browse row count and no backup refresh.
                        RetSryHdrReq reqSryHdr = new RetSryHdrReq();
                        IEnumerable<UdtRdbController.MITSUMORI_DTL_PRE> mitsumoriPre = MitsumoriDataControl.GetMitsumoriPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_SHN_PRE> mitsumoriSnhPre = MitsumoriDataControl.GetMitsumoriSnhPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_HDR_EX> mitsumoriExHDR = MitsumoriDataControl.GetMitsumoriExHDRFrom(Win);
                        if (Win.DBPanel.Mode == View.E010_010_InputMitsumori.MODE_EDIT)
                        {
                            reqSryHdr.orgMode = 1;
                        }
                        else
                        {
                            reqSryHdr.orgMode = 0;
                            Win.DBPanel.RentalHouseFlag = false;
                        }
                        reqSryHdr.mitsumoriDTL01 = mitsumoriPre;
                        reqSryHdr.mitsumoriSNH01 = mitsumoriSnhPre;
                        reqSryHdr.mitsumoriDTLEx = mitsumoriExHDR;
                        reqSryHdr.groupSimulation = simulation;

                        reqSryHdr.orgMODE_KBN = 8;
                        reqSryHdr.isPredictMode = true;

                        //見積データ
                        Win.DBPanel.SetWriteSybetu(0);
                        // In this branch the estimate is written before the request, while the
                        // write kind is 0. The INPUT branch writes it only after the response has
                        // been applied.
                        E010_MitsumoriCommon.Write(Win);

                        using (LoadingControl loading = new LoadingControl("報価データ取り込み中...　", Win))
                        {
                            // No result is read from this call, so the branch goes on to the cost
                            // check in every case.
                            ExecClientTask.SerialWebServiceUpdateMeisaiData(reqSryHdr, Win, loading);
                        }
                        Win.DBPanel.SetWriteSybetu(1);

                        // シミュレーション後の見積原価チェック
                        if (this.Win.scControl.CheckGenkaHasuShusei())
                        {
                            Win.scControl.SetSaveData();
                        }
                        //シミュレーション後のパターンチェック
                        bool IsSimulationPtnKbnChanged = Win.scControl.SetParentPtnKbn();
                        break;
                    }

            }
            // Both branches, and an unmatched data kind, return focus to the window here.
            Win.Focus();

            //シミュレーション後、見積没でも対応できるためjbplogを書き込む
            OutputJbpLog outputJbpLog = new OutputJbpLog();
            // The success path saves the log with (false, true). execGroupSimulation saves it with
            // (false, false) when the input check fails.
            outputJbpLog.SaveJbpLog(Win, false, true);


            // Reaching the end always yields true, whatever the MEISAI request did.
            return true;
        }

        /// <summary>
        /// グループシミュレーション実行後見積データ再描画
        /// </summary>
        /// <param name="isExecute"></param>
        /// <returns></returns>
        public async Task<bool> execGroupSimulation(bool isExecute)
        {

            // A failed input check logs and returns false before writeGroupSimulation is called,
            // so nothing is written.
            if (CheckInput(isExecute) == false)
            {
                OutputJbpLog outputJbpLog = new OutputJbpLog();
                outputJbpLog.SaveJbpLog(Win, false, false);

                return false;
            }

            // With isExecute, both data kinds bracket the write with the BEFORE and AFTER ES0022
            // log calls. Only INPUT reloads the browse list afterwards.
            if (isExecute)
            {
                //IO処理
                if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.INPUT)
                {
                    Logger.StartES0022LogWrite(Win, E010_MitsumoriCommon.BEFORE_AFTER.BEFORE);
                    // The bool from writeGroupSimulation is not kept, so the steps that follow run
                    // whether it returned true or false.
                    await writeGroupSimulation(isExecute);
                    Logger.EndES0022LogWrite(Win, E010_MitsumoriCommon.BEFORE_AFTER.AFTER);

                    //見積参照一覧をリロードする
                    Win.browseControl.RenewBrowse();
                }
                else
                {
                    // 明細見積はリロードしないので、登録ボタンを押せないようにする
                    Logger.StartES0022LogWrite(Win, E010_MitsumoriCommon.BEFORE_AFTER.BEFORE);
                    await writeGroupSimulation(isExecute);
                    Logger.EndES0022LogWrite(Win, E010_MitsumoriCommon.BEFORE_AFTER.AFTER);
                }
            }
            else
            {
                //IO処理なし
                //先にwriteGroupSimulationを経由しないとレスポンスを先に返してしまう
                OutputJbpLog outputJbpLog = new OutputJbpLog();
                // The result of SaveJbpLog is discarded here rather than kept.
                _ = outputJbpLog.SaveJbpLog(Win);
                await writeGroupSimulation(isExecute);
            }

            // After every path that passed the input check, processing is suspended, the status
            // bar is reset, the panel mode is reinitialised and the command buttons are disabled,
            // in that order.
            E010_MitsumoriCommon.SuspensionOfProcess(Win);

            StatusBarControl.StatusBarAllReset(Win.DBPanel.sbControl.StatusBar_JoupTyouseiList.Status_Bar);

            Win.DBPanel.InitMode();

            setCommandButtonEnabled(Win, false);

            return true;
        }

        // ---- GetGroupSimulationDataAsync ----
        /// <summary>
        /// シミュレーションで使用するデータを取得するDtoを作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public async Task<WsGroupSimulationData> GetGroupSimulationDataAsync(UdtKeyBukenUchiwakePrm prm)
        {

            // HDRシートの運送業者コードや面積が見積パネルの選択対象と合致しているか
            ClsComboItem runsoGyoshaCM = await CmbCommonCollectTanto.GetClsComboItemOfRunso();
            // Both combo lists are fetched before the comparisons. A null list counts as a match
            // through the ?? true fallback.
            ClsComboItem menseki_KbnCM = await CmbCommonCollectTanto.GetClsComboItemOfMenseki();
            // True when any combo code equals the panel's transport company code. For example,
            // codes 01 and 02 against a panel code of 03 give false.
            bool RunsoItemMatch = runsoGyoshaCM?.Values.Any(x => x.Code == this.Win.DBPanel.CmbRunsoGyosha_CD) ?? true;
            bool MensekiItemMatch = true;
            // The area kubun is compared only when Roop is 1; in every other case MensekiItemMatch
            // stays true.
            if (this.Win.OrderParam.Roop == 1)
            {
                MensekiItemMatch = menseki_KbnCM?.Values.Any(x => x.Code == this.Win.DBPanel.CmbRMensekiKbn) ?? true;
            }

            //見積取込前任意シミュレーション実行
            bool ExistShimeFugo = exec_CSVReadBeforeShinamiSikyuKg(Enumerable.Empty<UdtMitsumoriData>(), Win, false, true); //グループシミュレーション情報を更新する必要はないが、締め符号の更新を行う

            //WebServiceに必要な情報のDTOの作成
            var dto = createGroupSimulationData(Win, prm);

            //物件で見積入力のドラッグ("defA","BA1")があった場合はないとみなす。
            foreach (UdtGroupSimulation s in dto.Data)
            {
                // Rows whose SYUKEI_KOMOKU_ID equals MITSUMORI_BUKKEN_ID get an empty string. Rows
                // with a null ID, or with any other value, are left unchanged.
                if (s.SYUKEI_KOMOKU_ID != null)
                {
                    if (s.SYUKEI_KOMOKU_ID.Equals(ClsTokiUrizeiKomoku.MITSUMORI_BUKKEN_ID))
                    {
                        s.SYUKEI_KOMOKU_ID = "";
                    }
                }

            }
            // Runs on the header after the row IDs have been cleared and before the cost values
            // are set on it.
            dto.MitsumoriHDR.makeAtogukiInfo();
            //見積取込前の下限売価チェック 集計対象金額（掛率欄）
            string CalcGenSahoVal = "";
            // CalcGenSahoVal stays "" unless the cost check passes. Inside it, CalcGenkaShusei is
            // copied only when it is null or empty, so the value sent is "" or null. A non-empty
            // value calls SetUdtMitsumoriDatas instead.
            if (Win.scControl.CheckGenkaHasuShusei())
            {
                CalcHaigoInfo calcHaigoInfo = new CalcHaigoInfo();
                int cnt = E010_MitsumoriCommon.GetWindowCount(Win);
                var calcHaigoPrm = E010_MitsumoriCommon.GetCalcHaigoPrm(Win);
                var calcHaigoRet = calcHaigoInfo.GetHaigoInfo(Win, calcHaigoPrm, cnt);
                if (string.IsNullOrEmpty(calcHaigoRet.CalcGenkaShusei))
                {
                    CalcGenSahoVal = calcHaigoRet.CalcGenkaShusei;
                }
                else
                {
                    E010_MitsumoriCommon.SetUdtMitsumoriDatas(Win);
                }
            }

            dto.MitsumoriHDR.CalcGenhaSahoVal = CalcGenSahoVal;
            dto.MitsumoriHDR.CorrectOfPtnKbn = CorrectOfPtnKbn(Win);

            // MIT_FLAG2 is "1" when the stored transport company differs from the combo selection,
            // and "0" when they are equal.
            if (Win.DBPanel.MitUnsoGyosha != Win.DBPanel.CmbRunsoGyosha_CD) dto.MitsumoriHDR.MIT_FLAG2 = "1";
            else dto.MitsumoriHDR.MIT_FLAG2 = "0";

            return dto;
        }

        // ---- moveUnderNode ----
        /// <summary>
        /// 下位ノードへ移動する
        /// </summary>
        /// <returns>ノードを移動したかどうか</returns>
        private async Task<bool> moveUnderNode()
        {
            // Stays false unless a child exists or the refreshed window node is found and
            // selected.
            var retNodeMove = false;

            // 現在選択されているツリーが内訳か明細かを判定する必要が有る為選択ノードを取得する
            VmTree<UdtReadBeshiOyaTreeRet> selectTreeNode;
            // The selected node decides the path: a non-detail node returns false at once without
            // any change.
            selectTreeNode = GetSelectedTreeNode();

            // falseの場合は見積なので変更を走らせない
            if (selectTreeNode.IsMeisai == false)
            {
                return retNodeMove;
            }

            // The loop only sets the flag and stops at the first child ordered by DISP_NO. No node
            // is selected, so the result is true whenever at least one child exists.
            if (selectTreeNode.HasCildren == true)
            {
                foreach (VmTree<UdtReadBeshiOyaTreeRet> selectTreeMeisaiNode in selectTreeNode.Children.OrderBy(A => A.Tree.DISP_NO))
                {
                    retNodeMove = true;
                    // 結果の第一項目を対象とする
                    break;
                }
            }
            else
            {
                // With no children the user is asked whether to open the detail file. Cancel is
                // the default button, and anything but OK returns false.
                var resMessage = MessageBox.Show(Message.IE010_020,
                          Display.DLG_INFORMATION,
                          MessageBoxButton.OKCancel,
                          MessageBoxImage.Question,
                          MessageBoxResult.Cancel);
                if (resMessage == MessageBoxResult.OK)
                {
                    // 明細ビューを使い見積のファイルを開くを実行する
                    UdtMeisaiFileUpdateCheck udtMeisaiFileUpdateCheck;
                    // Opens the file using the login organisation list, the login Toukatsu and the
                    // login Sosiki taken from the running App.
                    udtMeisaiFileUpdateCheck = await Panel.VmGoJyoView.ExucMeisaiFileOpen(AppUtility.GetLoginKggSosikiList(),((App)Application.Current).LoginToukatsu,((App)Application.Current).LoginSosiki);
                    // Only a result with Execute set to true leads to the tree refresh and node
                    // lookup.
                    if (udtMeisaiFileUpdateCheck.Execute == true)
                    {
                        // INSERTされたデータの取得
                        ((App)Application.Current).Window.RefreshTree();
                        VmTree<UdtReadBeshiOyaTreeRet> refreshWinMeisaiNode;
                        // The node is looked up by MeisaiMitsumoriNo after RefreshTree, so it can
                        // include rows inserted by the file open.
                        refreshWinMeisaiNode = ((App)Application.Current).Window.GetTreeNodeAll(Panel.MeisaiMitsumoriNo);
                        VmTree<UdtReadBeshiOyaTreeRet> refreshPanelMeisaiNode;
                        refreshPanelMeisaiNode = ((App)Application.Current).Window.Panel.GetTreeNode(Panel.MeisaiMitsumoriNo);
                        // Only the window's node is selected; if it is not found, the method
                        // returns false even though the file was opened.
                        if (refreshWinMeisaiNode != null)
                        {
                            refreshWinMeisaiNode.IsSelected = true;
                            retNodeMove = true;
                        }
                    }
                }
            }

            return retNodeMove;
        }

        // ---- Search ----
        private IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> Search(IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> src, Func<rtBase, bool> match)
        {

            // Walks the tree depth first, checking each node before its children. Unlike
            // enumerateTree it does not test Children for null, so every node must supply a
            // non-null Children collection.
            foreach (VmTree<UdtReadBeshiOyaTreeRet> item in src)
            {
                if (match(item.ShuruiMotoNo)) yield return item;

                foreach (var res in Search(item.Children, match))
                    yield return res;
            }
        }

        /// <summary>
        /// Takes the name of the first property of the first item's ShuruiMotoNo, and reads that
        /// property as an int? reference value. src must be non-empty because First() is called,
        /// and the property must hold an int or null.
        /// </summary>
        private IEnumerable<VmTree<T>> Search<T>(IEnumerable<VmTree<T>> src, Func<rtBase, bool> match) where T : rtBase
        {

            string propertyName = src.First().ShuruiMotoNo.GetType().GetProperties()[0].Name;
            int? motoTei = (int?)src.First().ShuruiMotoNo.GetType().GetProperty(propertyName).GetValue(src.First().ShuruiMotoNo, null);

            foreach (var r in src)
            {
                int? sakiTei = (int?)r.ShuruiMotoNo.GetType().GetProperty(propertyName).GetValue(r.ShuruiMotoNo, null);
                // The whole walk stops at the first node that matches, or whose value differs from
                // the reference, rather than skipping it. For example, values 1, 1, 2, 1 yield
                // only the first two nodes.
                if (match(r.ShuruiMotoNo) || motoTei != sakiTei)
                {
                    yield break;
                }
                else
                {
                    yield return r;

                    // The recursive call reads its own reference value from its first child, and
                    // its results are then filtered back to the outer reference value. Each
                    // recursed Children collection must therefore be non-empty.
                    foreach (var res in Search(r.Children, match).Cast<VmTree<T>>().Where(c => motoTei == (int?)c.ShuruiMotoNo.GetType().GetProperty(propertyName).GetValue(c.ShuruiMotoNo, null)))
                        yield return res;
                }
            }
        }

        // ---- enumerateTree ----
        /// <summary>
        /// 子見積を順にたどる
        /// </summary>
        /// <param name="tree"></param>
        /// <returns></returns>
        private IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> enumerateTree(IEnumerable<VmTree<UdtReadBeshiOyaTreeRet>> tree)
        {
            // Yields each node and then all of its descendants, skipping null Children. For
            // example, A with children B and C, where B has child D, yields A, B, D, C.
            foreach (var st in tree)
            {
                yield return st;

                var childTree = st.Children;
                if (childTree == null)
                    continue;

                foreach (var childSt in enumerateTree(childTree))
                    yield return childSt;
            }
        }
    }
}
