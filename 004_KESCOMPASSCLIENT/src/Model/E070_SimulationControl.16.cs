using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
    partial class E070_SimulationControl
    {

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <param name="isExecute">実行するかのフラグ</param>
        /// <returns>
        ///  true:正常
        /// false:エラー
        /// </returns>
        public bool CheckInput(bool isExecute)
        {
            #region グループシミュレーションコントロールチェック

            // Only rows whose InputKbn is 1 are checked for code, duplicate and length rules
            // below; the rounding and total/rate rules further down apply to every row in
            // viewList.
            var viewList = concatGroupSimulationView(GroupSimulationView);
            var removed = viewList.Where(g => { return g.InputKbn == 1; }).ToArray();
            //特定行　行コードが入力されていないとき
            if (removed.Any(g => { return string.IsNullOrEmpty(g.GroupCd); }))
            {
                MessageBox.Show(Win, "コードが入力されていません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //明細見積の場合
            //特定行　コード重複チェック
            if (Panel.DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                // A duplicate code collapses two rows into one group, so the group count falls
                // below the row count. Example: codes A, A, B give 2 groups for 3 rows.
                if (removed.GroupBy(g => { return g.GroupCd; }).Count() != removed.Length)
                {
                    MessageBox.Show(Win, "コードが重複しています。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            // Rows are grouped by code so the nested-level check below runs separately for each
            // code. A row's OrgGroupSimulation may be null; nulls are skipped before flattening.
            var query = removed.GroupBy(g => g.GroupCd, v => v.OrgGroupSimulation);
            // First() throws when OrgGroupSimulation is empty, so at least one entry is assumed
            // here.
            var uchiwakeNo = OrgGroupSimulation.First().UCHIWAKE_NO;
            foreach (var grp in query)
            {
                // Within one code, entries whose UCHIWAKE_NO differs from the first entry's are
                // grouped by END_UCHIWAKE_NO. Two or more entries sharing an END_UCHIWAKE_NO count
                // as a duplicate within the same level.
                var u = grp.Where(a => { return a != null; }).SelectMany(a => a);
                //特定行　同一階層内コード重複チェック
                if (u.Where(g => { return g.UCHIWAKE_NO != uchiwakeNo; }).GroupBy(g => g.END_UCHIWAKE_NO).Where(g => { return g.Count() > 1; }).Any())
                {
                    MessageBox.Show(Win, "同一階層内でコードが重複しています。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            //グループ名文字列桁数チェック
            if (removed.Any(g => { return (g.GroupNameShita != null) && g.GroupNameShita.Length > 20; })
            || removed.Any(g => { return (g.GroupNameUe != null) && g.GroupNameUe.Length > 20; }))
            {
                MessageBox.Show(Win, "グループ名称は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //会社名文字列桁数チェック
            if (removed.Any(g => { return (g.GyoshaNameShita != null) && g.GyoshaNameShita.Length > 20; })
                || removed.Any(g => { return (g.GyoshaNameUe != null) && g.GyoshaNameUe.Length > 20; }))
            {
                MessageBox.Show(Win, "会社名は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //掛率文字列桁数チェック
            if (removed.Any(g => { return (g.KakeRateShita != null) && g.KakeRateShita.Length > 20; })
                || removed.Any(g => { return (g.KakeRateUe != null) && g.KakeRateUe.Length > 20; }))
            {
                MessageBox.Show(Win, "掛率は２０文字以内で入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }
            //端数調整・総額入力・掛率入力
            if (isExecute)
            {
                // A rounding division must be chosen whenever a total or a rate is entered. A row
                // with neither is accepted without one.
                if (viewList.Any(g => { return string.IsNullOrEmpty(g.HasuChoseiCd) && (g.SogakuKg != null || g.TnHenkoRt != null); }))
                {
                    MessageBox.Show(Win, "端数調整区分を選択してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                // A total and a rate are mutually exclusive on one row; giving both is rejected
                // even when a rounding division is set.
                if (viewList.Any(g => { return (g.SogakuKg != null) && (g.TnHenkoRt != null); }))
                {
                    MessageBox.Show(Win, "総額入力、掛率入力はどちらか一方のみ入力してください。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                // Rows with no aggregated amount cannot be simulated by total, but they may still
                // be simulated by rate.
                if (viewList.Any(g => { return (g.KeisanSakiShukeiKg == null) && (g.SogakuKg != null); }))
                {
                    MessageBox.Show(Win, "未集計行では総額入力でのシミュレーションはできません。", K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
            }
            #endregion

            #region シミュレーションボタン

            // The as-casts yield null for an empty or different selection, and the confirmation
            // text below would then throw when it reads HANYO_NM.
            UdtHanyoNameRet SelectKbn_1 = Panel.selectKbn_1.SelectedItem as UdtHanyoNameRet;
            UdtHanyoNameRet SelectKbn_2 = Panel.selectKbn_2.SelectedItem as UdtHanyoNameRet;
            if (isExecute)
            {

                // The confirmation shows the from-division and to-division, and Cancel aborts with
                // false. A false from here is handled the same way as a failed check.
                if (MessageBox.Show(Win, "シミュレーションを実行します。よろしいですか？" + Environment.NewLine + Environment.NewLine + SelectKbn_1.HANYO_NM + "　⇒　" + SelectKbn_2.HANYO_NM,
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION,
                                        MessageBoxButton.OKCancel,
                                        MessageBoxImage.Question) == MessageBoxResult.Cancel)
                {
                    return false;
                }
            }
            #endregion

            return true;
        }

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
                // The returned DenpyoKanriNo is copied into the first list entry before the
                // refresh, so dBMitsumoriList must not be empty.
                Win.dBMitsumoriList[0].DENPYO_KANRI_NO = ((WsResponKBN)(a)).DenpyoKanriNo;
                ((IClientMitsumori)Win.DBPanel.ClientObject).RenewWithOutSimulation(Win);
                Win.SimulationControl.OutFirstSimulationKbn(Panel.selectKbn_1);
                Win.SimulationControl.OutFirstSimulationKbn(Panel.selectKbn_2);
                return true;
            };
            #endregion

            // Header writes and the backup refresh only happen on execution; without it, the
            // simulation request is still built and sent below.
            if (isExecute)
            {
                //見積取込前任意シミュレーション実行
                bool ExistShimeFugo = exec_CSVReadBeforeShinamiSikyuKg(Enumerable.Empty<UdtMitsumoriData>(), Win, false, true);

                #region 見積区分・データ区分変更登録

                // The pre-change state is captured before the header is rewritten, so the backup
                // step can compare old with new.
                UdtTables<UdtRdbController.MITSUMORI_HDR, UdtRdbController.MITSUMORI_DTL_PRE, UdtRdbController.MITSUMORI_SHN_PRE, UdtRdbController.MITSUMORI_DTL_EX, UdtRdbController.MITSUMORI_HDR_EX> OldMitusmoriInfo = BackupControl.GetMitusmoriChangedInfo(Win);

                // Only the division, data division, code and history number are carried over, so
                // the header write below receives just these four fields.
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

                E010_MitsumoriCommon.Write(Win, E010_MitsumoriCommon.WRITE_ID.HDR, UdtHdr: newMitsumoriHDR);
                E010_MitsumoriCommon.WriteUsageLog(Win);
                // If the backup after a division change fails, the method stops here, after the
                // header has already been written and the usage log recorded.
                if (!BackupControl.WriteBackupIfChangedMitsumoriKbn(OldMitusmoriInfo))
                {
                    LocalLogger.WriteExceptionLog("え", new Exception(K_ESCOMPASS_CLIENT.Resource.Display.E010_007));
                    MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Display.MSG_E0008097, K_ESCOMPASS_CLIENT.Resource.Display.ERROR_TITLE, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;
                }
                #endregion

                #region 見積取込後登録

                E010_MitsumoriCommon.UpdateDenpyoKanriNoInMitsumoriHDR(Win);
                BackupControl.WriteMitsumoriBackup(Win);

                #endregion

            }
            // The rows' GroupSimulation arrays are flattened into one array in view order. With no
            // rows, an empty array is sent.
            var simulation = new UdtGroupSimulation[0];
            foreach (var g in GroupSimulationView.Select(x => x.GroupSimulation))
            {
                simulation = simulation.Concat(g).ToArray();
            }
            // .Value throws when a date picker has no selection, so both dates must be set before
            // this runs.
            DateTime DateFrom = Panel.datePicker_DateFrom.SelectedDate.Value;
            DateTime DateTo = Panel.datePicker_DateTo.SelectedDate.Value;

            Win.hojyoControl.SetHaveNoDensaiNumberDinkai();

            switch (Panel.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.INPUT:
                    {

                        // Input quotes send the date range and use the date-aware request; detail
                        // quotes below use RetSryHdrReq without dates.
                        RetSryHdrReqWithInDate reqSryHdr = new RetSryHdrReqWithInDate();
                        IEnumerable<UdtRdbController.MITSUMORI_DTL_PRE> mitsumoriPre = MitsumoriDataControl.GetMitsumoriPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_SHN_PRE> mitsumoriSnhPre = MitsumoriDataControl.GetMitsumoriSnhPreFrom(Win);
                        IEnumerable<UdtRdbController.MITSUMORI_HDR_EX> mitsumoriExHDR = MitsumoriDataControl.GetMitsumoriExHDRFrom(Win);
                        // Edit mode sends orgMode 1. Any other mode sends 0 and also clears
                        // RentalHouseFlag.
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

                        reqSryHdr.orgMODE_KBN = 8;
                        reqSryHdr.isPredictMode = true;

                        //見積データ
                        Win.DBPanel.SetWriteSybetu(0);

                        // These are read again after SetWriteSybetu(0), so they can differ from
                        // the sets read above.
                        IEnumerable<UdtRdbController.MITSUMORI_DTL_PRE> smDtlPre = MitsumoriDataControl.GetMitsumoriPreFrom(Win);
                        reqSryHdr.smDtlPre = smDtlPre;
                        IEnumerable<UdtRdbController.MITSUMORI_SHN_PRE> smShnPre = MitsumoriDataControl.GetMitsumoriSnhPreFrom(Win);
                        reqSryHdr.smShnPre = smShnPre;
                        IEnumerable<UdtRdbController.MITSUMORI_HDR> mit_Hedr = MitsumoriDataControl.GetMitsumoriHDRFrom(Win);

                        // The sub-type is switched back to 1 after the call whether or not a
                        // response came back.
                        WsEscoResponKBN res;
                        using (LoadingControl loading = new LoadingControl("報価データ取り込み中...　", Win))
                        {

                            res = ExecClientTask.SerialWebServiceUpdateAtoData(reqSryHdr, Win, mit_Hedr, loading);
                        }

                        Win.DBPanel.SetWriteSybetu(1);
                        // A null response ends the method with false, before the cost check, the
                        // backups and the JBP log.
                        if (res != null)
                        {
                            RenewMitsumoriList(res.responKBN);
                            int Count = Win.browseControl.GetBrowseRowsCount();
                            // The window-change button is enabled only when the browse list has at
                            // least one row.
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
                            return false;
                        }


                        // シミュレーション後の見積原価チェック 2014/11/26
                        if (this.Win.scControl.CheckGenkaHasuShusei())
                        {
                            Win.scControl.SetSaveData();
                        }
                        //シミュレーション後のパターンチェック 2014/12/17
                        bool IsSimulationPtnKbnChanged = Win.scControl.SetParentPtnKbn();

                        //2013/11/12
                        BackupControl.RenewScBackup(Win);
                        // All per-area backups are refreshed after the simulation, so a later
                        // reload restores the simulated values.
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
                        // The sub-backup data is put back into the row control before this backup
                        // is written, to avoid a type error on reload.
                        BackupControl.WriteJTeikiMitsumoribiBackup(Win);
                        //ﾌﾟﾞﾛｰｽﾞF 
                        BackupControl.WritePlose_F_Backup(Win);

                        // The quote is written and the document control number is updated before
                        // the quote backup is taken, so the backup holds the new number.
                        E010_MitsumoriCommon.Write(Win);
                        E010_MitsumoriCommon.UpdateDenpyoKanriNoInMitsumoriHDR(Win);
                        BackupControl.WriteMitsumoriBackup(Win);

                        //リロード時にフリ―ズしないためにスローSQLまではtask化しない事。0302_1431
                        Win.scControl.SetSaveData();

                        //2015/10/8
                        Win.georowControl.SetRowLayoutDataWithControlData();
                    }
                    break;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    {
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
                        // Detail quotes are written before the service call and are not reloaded
                        // afterwards. No response is checked on this path.
                        E010_MitsumoriCommon.Write(Win);

                        using (LoadingControl loading = new LoadingControl("報価データ取り込み中...　", Win))
                        {
                            ExecClientTask.SerialWebServiceUpdateMeisaiData(reqSryHdr, Win, loading);
                        }
                        Win.DBPanel.SetWriteSybetu(1);

                        // シミュレーション後の見積原価チェック 2014/11/26
                        if (this.Win.scControl.CheckGenkaHasuShusei())
                        {
                            Win.scControl.SetSaveData();
                        }
                        //シミュレーション後のパターンチェック 2014/12/17
                        bool IsSimulationPtnKbnChanged = Win.scControl.SetParentPtnKbn();
                        break;
                    }

            }
            Win.Focus();

            //シミュレーション後、見積没でも対応できるためjbplogを書き込む
            OutputJbpLog outputJbpLog = new OutputJbpLog();
            // The JBP log is written on both paths once the simulation has completed.
            outputJbpLog.SaveJbpLog(Win, false, true);


            return true;
        }

        /// <summary>
        /// シミュレーションで使用するデータを取得するDtoを作成
        /// </summary>
        /// <param name="prm"></param>
        /// <returns></returns>
        public async Task<WsGroupSimulationData> GetGroupSimulationDataAsync(UdtKeyBukenUchiwakePrm prm)
        {

            // HDRシートの運送業者コードや面積が見積パネルの選択対象と合致しているか
            ClsComboItem runsoGyoshaCM = await CmbCommonCollectTanto.GetClsComboItemOfRunso();
            ClsComboItem menseki_KbnCM = await CmbCommonCollectTanto.GetClsComboItemOfMenseki();
            // A null combo is treated as a match. These two flags are not used later in this
            // method.
            bool RunsoItemMatch = runsoGyoshaCM?.Values.Any(x => x.Code == this.Win.DBPanel.CmbRunsoGyosha_CD) ?? true;
            bool MensekiItemMatch = true;
            if (this.Win.OrderParam.Roop == 1)
            {
                // The area division is only compared when Roop is 1; otherwise it counts as
                // matched.
                MensekiItemMatch = menseki_KbnCM?.Values.Any(x => x.Code == this.Win.DBPanel.CmbRMensekiKbn) ?? true;
            }

            //見積取込前任意シミュレーション実行
            bool ExistShimeFugo = exec_CSVReadBeforeShinamiSikyuKg(Enumerable.Empty<UdtMitsumoriData>(), Win, false, true); //グループシミュレーション情報を更新する必要はないが、締め符号の更新を行う

            //WebServiceに必要な情報のDTOの作成
            var dto = createGroupSimulationData(Win, prm);

            //物件で見積入力のドラッグ("defA","BA1")があった場合はないとみなす。
            foreach (UdtGroupSimulation s in dto.Data)
            {
                // The quote-input property item is blanked so that it is treated as absent.
                if (s.SYUKEI_KOMOKU_ID != null)
                {
                    if (s.SYUKEI_KOMOKU_ID.Equals(ClsTokiUrizeiKomoku.MITSUMORI_BUKKEN_ID))
                    {
                        s.SYUKEI_KOMOKU_ID = "";
                    }
                }

            }
            dto.MitsumoriHDR.makeAtogukiInfo();
            //見積取込前の下限売価チェック 集計対象金額（掛率欄）
            string CalcGenSahoVal = "";
            if (Win.scControl.CheckGenkaHasuShusei())
            {
                CalcHaigoInfo calcHaigoInfo = new CalcHaigoInfo();
                int cnt = E010_MitsumoriCommon.GetWindowCount(Win);
                var calcHaigoPrm = E010_MitsumoriCommon.GetCalcHaigoPrm(Win);
                var calcHaigoRet = calcHaigoInfo.GetHaigoInfo(Win, calcHaigoPrm, cnt);
                // CalcGenSahoVal is only assigned when CalcGenkaShusei is null or empty, so it
                // always stays empty here. A non-empty result instead refreshes the quote data.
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

            //20201110 No193
            if (Win.DBPanel.MitUnsoGyosha != Win.DBPanel.CmbRunsoGyosha_CD) dto.MitsumoriHDR.MIT_FLAG2 = "1";
            else dto.MitsumoriHDR.MIT_FLAG2 = "0";

            return dto;
        }

    }
}
