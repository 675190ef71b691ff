/*
 * Connects the estimate panel's grid with its companion Uchiwake and Meisai windows, its web
 * service data and its search results. Web service results are turned into DObjMeisaiRec records,
 * and child records get fresh provisional numbers before they are added through MitsumoriCalc. The
 * active grid row is read through DataControl according to DataKbn and sent to the other window,
 * and edited records sent back are applied to a copy. While an incoming record is applied, the
 * isTransmitWinUchiwake or isTransmitWinMeisai flag is cleared. Search results either select a
 * tree node, after storing the target numbers in shared fields, or move straight to the matching
 * row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl
    {
        /// <summary>
        /// WebServiceの返却用型のListをDObjRecord型のリストに変更します
        /// </summary>
        /// <param name="wsRet">変換対象リスト</param>
        /// <returns>DObjRecord型に変換されたリスト</returns>
        private IEnumerable<DObjMeisaiRec> meisaiRetToRec(WsMeisaiInitRet wsRet)
        {
            // Output keeps the order of MeisaiInfList, and an empty list gives an empty result.
            List<DObjMeisaiRec> retRecList = new List<DObjMeisaiRec>();
            DObjMeisaiRec recTmp = null;
            foreach (var udtInf in wsRet.MeisaiInfList)
            {
                recTmp = new DObjMeisaiRec();
                recTmp.MeisaiInf = udtInf;
                // Defaults are filled before the details are attached, so the detail defaults
                // below see a completed MeisaiInf.
                DataControl.SetDefaultMeisaiInfRequired(recTmp.MeisaiInf);
                ////仮行フラグがnullで保存されてしまう問題への応急対処
                recTmp.MeisaiInf.KARAGYO_FLG = false;
                // Child lists are matched on the pair of MEISAI_NO and KARI_MEISAI_NO; with
                // nullable equality, two nulls match, so unsaved rows pair on the provisional
                // number alone.
                recTmp.MeisaiDetail = wsRet.MeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();
                foreach (var meisaiDetail in recTmp.MeisaiDetail)
                {
                    DataControl.SetDefaultMeisaiDetailRequired(recTmp.MeisaiInf, meisaiDetail);
                }
                recTmp.MeisaiTekiyo = wsRet.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();
                recTmp.KohiDetail = wsRet.KohiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();
                recTmp.IshikiDetail = wsRet.IshikiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

                // Each record holds its own filtered lists, so records from the same result do not
                // share detail lists.
                retRecList.Add(recTmp);
            }
            return retRecList;
        }

        /// <summary>
        /// 子明細をデータセットに登録します
        /// </summary>
        /// <param name="kariNo">親仮明細№</param>
        /// <param name="childRecList">子明細のレコードのリスト</param>
        private void registChildRec(long? kariNo,IEnumerable<DObjMeisaiRec> childRecList)
        {
            // Nothing is registered and no vertical calculation runs when there are no children.
            if (childRecList == null || childRecList.Count() == 0)
            {
                return;
            }

            foreach (var rec in childRecList)
            {
                // The children of rec are looked up by rec's old provisional number before it is
                // overwritten. ToList fixes the result, so changing KARI_MEISAI_NO next does not
                // change the set.
                var udt = childRecList.Where(A => A.MeisaiInf.OYA_KARI_MEISAI_NO == rec.MeisaiInf.KARI_MEISAI_NO).Select(A => A.MeisaiInf).ToList();

                // Each child gets the next number in sequence, starting from kariNo. For example,
                // with kariNo 100 and old numbers 5 and 6, where 6's parent is 5: record 5 becomes
                // 100, record 6's OYA_KARI_MEISAI_NO becomes 100, and record 6 then becomes 101.
                rec.MeisaiInf.KARI_MEISAI_NO = kariNo;
                DataControl.SetDefaultMeisaiInfRequired(rec.MeisaiInf);
                foreach (var tmp in udt)
                {
                    tmp.OYA_KARI_MEISAI_NO = kariNo;
                }
                // Every attached detail, tekiyo, kohi and ishiki row is moved to the new number so
                // it still matches its MeisaiInf by KARI_MEISAI_NO.
                foreach (var tmpMeisaiDetail in rec.MeisaiDetail)
                {
                    tmpMeisaiDetail.KARI_MEISAI_NO = kariNo;
                    DataControl.SetDefaultMeisaiDetailRequired(rec.MeisaiInf, tmpMeisaiDetail);
                }
                foreach (var tmpMeisaiTekiyo in rec.MeisaiTekiyo)
                {
                    tmpMeisaiTekiyo.KARI_MEISAI_NO = kariNo;
                }
                foreach (var tmpKohiDetail in rec.KohiDetail)
                {
                    tmpKohiDetail.KARI_MEISAI_NO = kariNo;
                }
                foreach (var tmpIshikiDetail in rec.IshikiDetail)
                {
                    tmpIshikiDetail.KARI_MEISAI_NO = kariNo;
                }
                //明細データセットへ結果をセットする
                this.MitsumoriCalc.AddNewMeisaiData(rec, false);
                // If kariNo is null it stays null, because lifted ++ on a null long? yields null.
                kariNo++;
            }

            //表示Noの付け直し
            var kariNos = childRecList.Select(A => A.MeisaiInf.OYA_KARI_MEISAI_NO).Distinct().DefaultIfEmpty().ToList();

            // Display numbers restart at 1 within each parent group and keep the old DISP_NO
            // order. For example, siblings with DISP_NO 3, 7 and 9 become 1, 2 and 3.
            foreach (var oyaNo in kariNos)
            {
                var udtMeisaiInfs = childRecList.Where(A => A.MeisaiInf.OYA_KARI_MEISAI_NO == oyaNo).OrderBy(A => A.MeisaiInf.DISP_NO).Select(A => A.MeisaiInf).ToList();
                int dispNo = 1;
                foreach (var udtMeisaiInf in udtMeisaiInfs)
                {
                    udtMeisaiInf.DISP_NO = dispNo;
                    dispNo++;
                }
            }
            //■↓■↓■↓■↓立計を全明細に適用■↓■↓■↓■↓

            this.MitsumoriCalc.TateKeisanAllMeisai();

            //■↑■↑■↑■↑立計を全明細に適用■↑■↑■↑■↑
        }

        /// <summary>
        /// 選択行の部材を選択画面に伝達
        /// </summary>
        private void informWinBuzaiSelect()
        {
            if (this.WinBuzaiSelect == null)
            {
                return;
            }
            if (this.spreadMeisho.IsVisible)
            {
                if (this.spreadMeisho.ActiveCell == null)
                {
                    return;
                }
                if (this.isInformStopBuzaiSelect)
                {
                    return;
                }
            }
            else
            {
                if (this.spread.ActiveCell == null)
                {
                    return;
                }
            }
        }

        /// <summary>
        /// 内訳画面に選択行を伝達
        /// </summary>
        private async void informWinUchiwake()
        {
            // NotCalcAll stays false when the grid holds Uchiwake rows and becomes true only when
            // the record is derived from a Meisai row.
            DObjWinToWin<DObjUchiwakeRec> transmitRec = new DObjWinToWin<DObjUchiwakeRec>();
            transmitRec.NotCalcAll = false;

            // Returns at once when the grid has no active cell.
            int? rowIdx = this.spread.ActiveCell?.Row.Index;
            if (rowIdx == null)
            {
                return;
            }

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                // The row index goes through DataControl to find the record's main view row; a
                // null view means the row carries no record to send.
                VmUchiwakeView vw = DataControl.GetUchiwakeViewMainRow((int)rowIdx);
                if (vw == null)
                {
                    return;
                }
                transmitRec.Rec = DataControl.GetUchiwakeRec(vw.UchiwakeKihon);
            }
            else if(DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                VmMeisaiView vm = DataControl.GetMeisaiViewMainRow((int)rowIdx);
                if (vm == null)
                {
                    return;
                }
                transmitRec.Rec = DataControl.GetUchiwakeRecFromMeisai(vm.MeisaiKihon);
                transmitRec.NotCalcAll = true;
               
            }
            else
            {
                return;
            }

            if (transmitRec.Rec == null)
            {
                return;
            }

            // When no Uchiwake view exists yet, a new one is built with this record and undocked.
            if (ConstructionUchiwakeListView == null)
            {
                UchiwakeView ucView = new UchiwakeView(ViewModel, transmitRec);
                //クリックした行番号を記憶
                ucView.RowidxFromMain = (int)rowIdx;
                await DockUtility.UndockSerializeAsync(ucView);
            }
            else
            {
                // A serialized view is undocked again with the clicked row remembered. A floating
                // view instead receives the record at once through ReceivingDisplaygProcess.
                if (ConstructionUchiwakeListView.IsSerializedData)
                {
                    //クリックした行番号を記憶
                    UchiwakeView ucView = ConstructionUchiwakeListView.Content as UchiwakeView;
                    if (ucView != null)
                    {
                        ucView.RowidxFromMain = (int)rowIdx;
                        await DockUtility.UndockSerializeAsync(ucView);
                    }
                }
                if (ConstructionUchiwakeListView.IsFloatingSerialized || ConstructionUchiwakeListView.IsFloating)
                {
                    UchiwakeView ucView = ConstructionUchiwakeListView.Content as UchiwakeView;
                    if (ucView != null)
                    {
                        //クリックした行番号を記憶
                        ucView.RowidxFromMain = (int)rowIdx;
                        ucView.ReceivingDisplaygProcess(transmitRec);
                    }
                }
            }
        }

        /// <summary>
        /// 内訳画面から伝達されてきたレコードを明細に反映
        /// </summary>
        /// <param name="uchiwakeRecord">内訳画面で編集されたレコード</param>
        /// <returns>正常終了でTrue</returns>
        public bool SetUchiwakeRecord(DObjUchiwakeRec uchiwakeRecord)
        {
            ////伝達を一時的に止める
            this.isTransmitWinUchiwake = false;

            // The edited record is copied with DeepCopy before it is applied, so the panel does
            // not work on the object the other window passed in.
            var cloneRecord = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(uchiwakeRecord);
            this.DataControl.ReflectUchiwakeData(cloneRecord);

            UdtIOUchiwakeInf udtInf = cloneRecord.UchiwakeInf;
            // Rows are identified by the confirmed UCHIWAKE_NO when present, else by the
            // provisional number. For example, a null UCHIWAKE_NO with KARI_UCHIWAKE_NO 12 gives
            // key 12.
            long? singleKey = udtInf.UCHIWAKE_NO.HasValue ? udtInf.UCHIWAKE_NO : udtInf.KARI_UCHIWAKE_NO;

            //■↑■↑■↑■↑反映項目をセットするメソッド■↑■↑■↑■↑

            RefreshViewData(singleKey);
            //選択行
            this.selectRow(singleKey);


            // The flag is restored only after the refresh and row selection, so changes made while
            // applying the record run with transmission switched off.
            this.isTransmitWinUchiwake = true;

            return true;
        }

        /// <summary>
        /// 明細画面に選択行を伝達
        /// </summary>
        private async void informWinMeisai()
        {
            // Mirrors informWinUchiwake in the other direction. NotCalcAll is true only when a
            // Meisai record is derived from an Uchiwake row.
            DObjWinToWin<DObjMeisaiRec> transmitRec = new DObjWinToWin<DObjMeisaiRec>();
            transmitRec.NotCalcAll = false;
            int? rowIdx = this.spread.ActiveCell?.Row.Index;

            if (rowIdx == null)
            {
                return;
            }

            if (DataKbn == E010_MitsumoriCommon.DATA_KBN.UCHIWAKE)
            {
                VmUchiwakeView vw = DataControl.GetUchiwakeViewMainRow((int)rowIdx);
                if (vw == null)
                {
                    return;
                }
                transmitRec.Rec = DataControl.GetMeisaiRecFromUchiwake(vw.UchiwakeKihon);
                transmitRec.NotCalcAll = true;
            }
            else if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI)
            {
                VmMeisaiView vm = DataControl.GetMeisaiViewMainRow((int)rowIdx);
                if (vm == null)
                {
                    return;
                }
                transmitRec.Rec = DataControl.GetMeisaiRec(vm.MeisaiKihon);
            }
            else
            {
                return;
            }

            if (transmitRec.Rec == null)
            {
                return;
            }

            // Delivery to the Meisai window is left to informWinMeisaiSub.
            informWinMeisaiSub(transmitRec);
        }

        /// <summary>
        /// 明細画面から伝達されてきたレコードを明細に反映
        /// </summary>
        /// <param name="meisaiRecord">明細画面で編集されたレコード</param>
        /// <returns>正常終了でTrue</returns>
        public bool SetMeisaiRecord(DObjMeisaiRec meisaiRecord)
        {
            ////伝達を一時的に止める
            this.isTransmitWinMeisai = false;

            // Same sequence as SetUchiwakeRecord: copy, reflect, refresh by key, select, and then
            // turn transmission back on.
            var cloneRecord = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(meisaiRecord);
            this.DataControl.ReflectMeisaiData(cloneRecord);

            UdtIOMeisaiInf udtInf = cloneRecord.MeisaiInf;
            // The confirmed MEISAI_NO is used when present, otherwise KARI_MEISAI_NO.
            long? singleKey = udtInf.MEISAI_NO.HasValue ? udtInf.MEISAI_NO : udtInf.KARI_MEISAI_NO;
            
            //■↑■↑■↑■↑反映項目をセットするメソッド■↑■↑■↑■↑

            RefreshViewData(singleKey);
            //選択行
            this.selectRow(singleKey);


            this.isTransmitWinMeisai = true;

            return true;
        }

        /// <summary>
        /// 内訳検索の検索結果を表示します
        /// </summary>
        /// <param name="uchiwakeReault">検索結果</param>
        /// <returns>正常終了でTrue</returns>
        public bool ShowSearchResult(UdtUchiwakeSearchRet uchiwakeReault)
        {
            // Returns false while the panel or the tree is disabled, and again when
            // HaspUtility.HaspCheck fails.
            if (!this.IsEnabled || !this.uchiwakeTree.IsEnabled)
            {
                return false;
            }

            if (!HaspUtility.HaspCheck(true, true))
            {
                return false;
            }
            //選択ノードを開く
            DataControl.ExpandOyaUchiwakeBeshiOyaNodes(uchiwakeReault.OYA_UCHIWAKE_NO, null);
            // The parent nodes are expanded first, so the tree node for OYA_UCHIWAKE_NO can then
            // be found and selected.
            var treeNode = DataControl.GetBeshiOyaTreeNode(uchiwakeReault.OYA_UCHIWAKE_NO, null, null, null);
            // If the node is not selected yet, the row is not moved here. The current parent
            // numbers and the target number go into the shared fields, isChangingNode is set, and
            // then the node is selected.
            if (!treeNode.IsSelected)
            {
                this.oldOyaMeisaiNo = this.OyaMeisaiNo;
                this.oldOyaKariMeisaiNo = this.OyaKariMeisaiNo;
                this.selectedNo = uchiwakeReault.UCHIWAKE_NO;
                this.isChangingNode = true;
                this.nextUchiwakeMeisaiNo = uchiwakeReault.UCHIWAKE_NO;

                treeNode.IsSelected = true;
            }
            else if(this.moveToMeisaiNoRow(uchiwakeReault.UCHIWAKE_NO) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 明細検索の検索結果を表示します
        /// </summary>
        /// <param name="meisaiReault">検索結果</param>
        /// <returns>正常終了でTrue</returns>
        public async Task<bool> ShowSearchResult(UdtMeisaiSearchRet meisaiReault)
        {
            if (!this.IsEnabled || !this.uchiwakeTree.IsEnabled)
            {
                return false;
            }

            if (!HaspUtility.HaspCheck(true, true))
            {
                return false;
            }

            //選択ノードを開く
            await DataControl.ExpandOyaUchiwakeBeshiOyaNodesAsync((long)meisaiReault.OYA_UCHIWAKE_NO, null);
            // The casts to long need OYA_UCHIWAKE_NO to have a value, or they throw
            // InvalidOperationException. Expansion is awaited before the node lookup.
            var treeNode = DataControl.GetBeshiOyaTreeNode((long)meisaiReault.OYA_UCHIWAKE_NO, null, null, null);
            if (!treeNode.IsSelected)
            {
                oldOyaMeisaiNo = OyaMeisaiNo;
                oldOyaKariMeisaiNo = OyaKariMeisaiNo;
                selectedNo = meisaiReault.MEISAI_NO;
                isChangingNode = true;
                nextUchiwakeMeisaiNo = meisaiReault.MEISAI_NO;

                treeNode.IsSelected = true;
            }
            else if (moveToMeisaiNoRow(meisaiReault.MEISAI_NO) == false)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 明細データの指定行を選択します
        /// </summary>
        /// <param name="meisiNo">明細№</param>
        /// <returns>正常終了でTrue</returns>
        private bool moveToMeisaiNoRow(long? meisiNo)
        {
            // A null index, meaning the number is not in the current grid data, returns false
            // without changing the selection.
            int? rowIdx = DataControl.GetRowIdx(meisiNo);
            if(rowIdx == null)
            {
                return false;
            }

            //選択
            var range = new GrapeCity.Windows.SpreadGrid.CellRange((int)rowIdx, -1, 1, -1);
            // After the row is selected, selectedNo is cleared so a pending search target is not
            // applied again.
            spread.Select(range);
            this.selectedNo = null;
            //表示
            this.spread.ShowCell((int)rowIdx, 1, GrapeCity.Windows.SpreadGrid.VerticalPosition.Center, GrapeCity.Windows.SpreadGrid.HorizontalPosition.Center);
            return true;
        }

        /// <summary>
        /// 他ソフトデータ変換のVmを見て、明細画面、内訳画面にデータを伝達する
        /// </summary>
        /// <param name="vmCnv">他ソフトデータ変換のViewModel</param>
        /// <returns></returns>
        public async Task<bool> CompassDataConvert(object vmCnv)
        {
            return await Task.Run(() =>
            {
            return true;
            });
        }

        /// <summary>
        /// 選択行のレコードを返す
        /// </summary>
        /// <returns>内訳=DObjUchiwakeRec,明細=DObjMeisaiRec,が返る メインデータが無い場合、null</returns>
        public object GetActiveRecord()
        {
            // Uses ActiveRowIndex directly, so the result depends on DataControl finding a main
            // view row for that index. A DataKbn other than the two listed returns null.
            int idx = this.spread.ActiveRowIndex;

            switch (DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    VmUchiwakeView uV = DataControl.GetUchiwakeViewMainRow(idx);
                    return uV != null ? DataControl.GetUchiwakeRec(uV.UchiwakeKihon) : null;

                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    VmMeisaiView mV = DataControl.GetMeisaiViewMainRow(idx);
                    return mV != null ? DataControl.GetMeisaiRec(mV.MeisaiKihon) : null;
            }

            return null;
        }

        /// <summary>
        /// 選択可能な内訳明細データのメインのリストを参照して次の位置を決定し、selectメソッドをコールする
        /// </summary>
        /// <param name="kSpread">Grid</param>
        /// <param name="position">位置</param>
        private void setNextRowIdxUchiwake(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellPosition position)
        {
            // Only looks for a next row when the current row is above the last one.
            if (kSpread.Rows.Count - 1 > position.Row)
            {
                //現在の行
                int oldRowIdx = position.Row;
                VmUchiwakeView vmMain = DataControl.GetUchiwakeViewMainRow(oldRowIdx, true);
                //選択可能な内訳明細データのメインのリスト
                var lst = DataControl.GetUchiwakeMainRowWithNo(true);

                //現在の行よりも下で一番近い行かつ、現在と異なる行
                var targetRowIdx = lst.Where(A => A.Key > oldRowIdx && A.Value.Equals(vmMain) == false).Select(A => (int?)A.Key).Min();
                if (targetRowIdx == null)
                {
                    return;
                }
                //設定する内訳明細データのメインのセル参照
                var targetRange = new GrapeCity.Windows.SpreadGrid.CellRange((int)targetRowIdx, position.Column, 1, 1);
                // A single cell is selected in the target row, keeping the original column.
                kSpread.Select(targetRange);
            }
        }

        /// <summary>
        /// 選択可能な明細データのメインのリストを参照して次の位置を決定し、selectメソッドをコールする
        /// </summary>
        /// <param name="kSpread">Grid</param>
        /// <param name="position">位置</param>
        private void setNextRowIdxMeisai(KSpreadGrid kSpread, GrapeCity.Windows.SpreadGrid.CellPosition position)
        {
            // Same search as setNextRowIdxUchiwake, but it uses the Meisai main row list and
            // Meisai view rows.
            if (kSpread.Rows.Count - 1 > position.Row)
            {
                //現在の行
                int oldRowIdx = position.Row;
                VmMeisaiView vmMain = DataControl.GetMeisaiViewMainRow(oldRowIdx, true);
                //選択可能な明細データのメインのリスト
                var lst = DataControl.GetMeisaiMainRowWithNo(true);

                //現在の行よりも下で一番近い行かつ、現在と異なる行
                var targetRowIdx = lst.Where(A => A.Key > oldRowIdx && A.Value.Equals(vmMain) == false).Select(A => (int?)A.Key).Min();
                if (targetRowIdx == null)
                {
                    return;
                }
                //設定する明細データのメインのセル参照
                var targetRange = new GrapeCity.Windows.SpreadGrid.CellRange((int)targetRowIdx, position.Column, 1, 1);
                kSpread.Select(targetRange);
            }
        }

    }
}
