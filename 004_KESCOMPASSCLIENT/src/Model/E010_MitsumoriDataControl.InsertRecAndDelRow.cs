/*
 * Adds, overwrites and removes rows in the breakdown (uchiwake) and detail (meisai) columns of the
 * estimate spread, and keeps display order, parent links and totals in line with each change. An
 * insert first raises the DISP_NO of every row at or after the insertion point by the number of
 * new records. It then numbers the new records from the count of rows before that point, stamps
 * them with the current parent numbers held in this class, fills defaults and hands each one to
 * MitsumoriCalc before recomputing all totals. An overwrite copies incoming records onto the
 * existing rows from the insertion point onward, pairing them by position, and passes any records
 * left over to InsertUchiwakeRec. A delete removes rows whose UPDATE_CD is "I" outright, marks the
 * other rows with a delete code, and then renumbers the branch numbers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 積見データコントロールクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region public メソッド
        /// <summary>
        /// 積見スプレッドの内訳列の明細追加(入力済のデータの挿入含む)処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="recList"></param>
        public void InsertUchiwakeRec(int rowIdx, IEnumerable<DObjUchiwakeRec> recList)
        {
            // 内訳画面の行データ
            var uchiwakeRows = GetUchiwakeMainRowWithNo();

            // Only the L, T and S views map the clicked row to its main row number; in other views
            // rowIdx is used as given.
            if (ViewModel.ViewType == (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.L_SIZE ||
                ViewModel.ViewType == (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.T_SIZE ||
                ViewModel.ViewType == (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.S_SIZE)
            {
                // 詳細行以外の時は、詳細行の1つ上の行のインデックスにセットする
                rowIdx = GetUchiwakeMainRowNo(rowIdx);
            }

            // 明細表示順Noは、指定したrowIdxの前所のViewModelから取る
            var prevVm = uchiwakeRows.Where((A) => A.Key < rowIdx);
            // Display numbers start one past the count of rows above the insertion point, so with
            // three rows keyed below rowIdx the first new record gets DISP_NO 4.
            int beforeDispNo = prevVm.Count() + 1;

            // 挿入行番に影響するデータのDISP_NOを加算する
            var aftVm = uchiwakeRows.Where((A) => A.Key >= rowIdx).OrderBy((A) => A.Key).Select((A) => A.Value.UchiwakeKihon).ToList();
            foreach (var d in aftVm)
            {
                // Opens a gap for the new records: inserting two records moves a row with DISP_NO
                // 4 to 6, and the new records then take 4 and 5.
                d.DISP_NO = d.DISP_NO + recList.Count();
            }

            // DISP_NOをセットする
            foreach (var rec in recList)
            {
                // Every inserted record is attached to the breakdown currently held in
                // OyaUchiwakeNo.
                rec.UchiwakeInf.OYA_UCHIWAKE_NO = OyaUchiwakeNo;
                rec.UchiwakeInf.DISP_NO = beforeDispNo;

                // 必須項目にデフォルトのデータをセットする
                SetDefaultUchiwakeInfRequired(rec.UchiwakeInf);

                // Defaults for the details are applied after SetDefaultUchiwakeInfRequired, and
                // each call also receives the header record.
                foreach (var detail in rec.UchiwakeDetail)
                {
                    SetDefaultUchiwakeDetail(rec.UchiwakeInf, detail);
                }

                // データセットを分解して、各画面にデータを追加する
                this.MitsumoriCalc.AddNewUchiwakeData(rec, false);

                // 枝番の表示は親子関係作る前にする
                // 親子関係の作成処理（空行の場合は作らない）
                if (rec.UchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 0 &&
                    rec.UchiwakeInf.KARAGYO_FLG != true)
                {
                    // Tree nodes are created only for records with UCHIWAKE_ZOKUSEI_KBN 0 that are
                    // not blank rows, and only after AddNewUchiwakeData has registered the record.
                    this.AddUchiwakeTree(rec.UchiwakeInf, Resource.Display.TXT_NO_NAME);
                }
                // Consecutive records get consecutive DISP_NO values, matching the gap opened
                // above.
                beforeDispNo++;
            }

            // 値を再計算
            this.MitsumoriCalc.TateKeisanAllUchiwake();
        }

        /// <summary>
        /// 積見スプレッドの内訳列の明細変更データ上書き処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="recList"></param>
        public void UpdateUchiwakeRec(int rowIdx, IEnumerable<DObjUchiwakeRec> recList)
        {
            // 内訳画面の行データ
            var uchiwakeRows = GetUchiwakeMainRowWithNo();

            // Unlike the insert, the overwrite always converts rowIdx to the main row number,
            // whatever the view type.
            int insRowIdx = GetUchiwakeMainRowNo(rowIdx);

            // 置換行番
            var aftRows = uchiwakeRows.Where((A) => A.Key >= insRowIdx).OrderBy((A) => A.Key).ToList();

            // Collects the incoming records that have no existing row left to overwrite; they are
            // inserted after the loop.
            var ovRecList = new List<DObjUchiwakeRec>();

            string name = null;
            int j = 0;
            // The j-th incoming record overwrites the j-th existing row at or after the insertion
            // point, taken in key order.
            foreach (DObjUchiwakeRec rec in recList)
            {
                // 置換対象のレコードがある場合
                if (j < aftRows.Count())
                {
                    // 置換処理
                    VmUchiwakeView vm = aftRows.ElementAt(j).Value;

                    // 関連情報をコピー
                    var target = vm.UchiwakeKihon;
                    // Only the SHUMOKU, KAMOKU and SAIMOKU codes and names are copied onto the
                    // existing row; its other header fields keep their values.
                    target.SHUMOKU_CD = rec.UchiwakeInf.SHUMOKU_CD;
                    target.SHUMOKU_NM = rec.UchiwakeInf.SHUMOKU_NM;
                    target.KAMOKU_CD = rec.UchiwakeInf.KAMOKU_CD;
                    target.KAMOKU_NM = rec.UchiwakeInf.KAMOKU_NM;
                    target.SAIMOKU_CD = rec.UchiwakeInf.SAIMOKU_CD;
                    target.SAIMOKU_NM = rec.UchiwakeInf.SAIMOKU_NM;

                    // S&T画面では1つ上の行にも分割した名称を表示する
                    VmUchiwakeView upperVm = null;
                    if (ViewModel.ViewType == (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.S_SIZE ||
                        ViewModel.ViewType == (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.T_SIZE)
                    {
                        // The row directly above (key minus one) receives the first half of a
                        // split name in the S and T views.
                        upperVm = GetUchiwakeViewByRowNo(aftRows.ElementAt(j).Key - 1);
                    }

                    // 内訳部分
                    foreach (var detail in rec.UchiwakeDetail)
                    {
                        // MOTO_TEI_KBN selects which of the row's detail and name slots the
                        // incoming detail overwrites.
                        int i = (int)detail.MOTO_TEI_KBN;

                        name = detail.UCHIWAKE_NM;
                        vm.UchiwakeDetail[i].UCHIWAKE_NM = name;
                        // Name splitting applies only to views that are neither M nor L; in M and
                        // L the full name is stored in UCHIWAKE_NM alone.
                        if (ViewModel.ViewType != (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.M_SIZE &&
                            ViewModel.ViewType != (int)E010_MitsumoriCommon.MITSUMORI_SCREEN_TYPE.L_SIZE)
                        {
                            if (!String.IsNullOrEmpty(name))
                            {
                                var arrData = name.Split(new[] { E010_MitsumoriCommon.CRLF }, StringSplitOptions.None);  //CRLFで分割
                                // A value holding the CRLF separator puts the part before it on
                                // the row above and the part after it on this row; any text after
                                // a second separator is not shown.
                                if (arrData.Count() > 1)
                                {
                                    upperVm.UchiwakeName[i].SplitValue = arrData[0];
                                    vm.UchiwakeName[i].SplitValue = arrData[1];
                                }
                                else
                                {
                                    // With no separator the whole name goes on this row, and the
                                    // row above is cleared.
                                    upperVm.UchiwakeName[i].SplitValue = null;
                                    vm.UchiwakeName[i].SplitValue = name;
                                }
                            }
                            else
                            {
                                // An empty or null name clears the split text on both rows.
                                upperVm.UchiwakeName[i].SplitValue = null;
                                vm.UchiwakeName[i].SplitValue = null;
                            }
                        }
                    }

                    j++;
                    // Skips the add below, so an incoming record that overwrote a row is never
                    // inserted again.
                    continue;
                }

                // レコードを追加
                ovRecList.Add(rec);
            }

            // Any records left after every existing row from the insertion point has been
            // overwritten are added as new rows.
            if (ovRecList.Count() > 0)
            {
                // 内訳の上書き処理が完了した場合、
                // 上書きしきれなかった処理を新規追加する。

                j = UchiwakeView.Count - 1;

                // InsertUchiwakeRec converts the index, shifts display numbers and recalculates on
                // its own; the recalculation below runs again afterwards.
                InsertUchiwakeRec(j, ovRecList);
            }

            // 値を再計算
            MitsumoriCalc.TateKeisanAllUchiwake();
        }

        /// <summary>
        /// 積見画面の明細列の明細追加処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="recList"></param>
        public void InsertMeisaiRec(int rowIdx, IEnumerable<DObjMeisaiRec> recList, bool notUpdateDispNo = false)
        {
            // 明細画面の行データ
            var meisaiRows = GetMeisaiMainRowWithNo();

            // The requested row is always converted to its main row number before the display
            // order is worked out.
            var insRowIdx = GetMeisaiMainRowNo(rowIdx);

            // 明細表示順Noは、指定したrowIdxの前所のViewModelから取る
            var prev = meisaiRows.Where((A) => A.Key < insRowIdx);
            int beforeDispNo = prev.Count() + 1;

            // 挿入行番に影響するデータのDISP_NOを加算する
            var aft = meisaiRows.Where((A) => A.Key >= insRowIdx).OrderBy((A) => A.Key).Select((A) => A.Value.MeisaiKihon);
            var aftVm = aft.ToList();
            // When notUpdateDispNo is true, the following rows keep their DISP_NO and the new
            // records keep their own (see the DISP_NO assignment below).
            if (!notUpdateDispNo)
            {
                foreach (var d in aftVm)
                {
                    d.DISP_NO = d.DISP_NO + recList.Count();
                }
            }

            // 定価単価は内訳側に更新既の場合は連動しないため部品から定価単価・網掛を取り直し計算する
            foreach (var rec in recList)
            {
                // Only details with MOTO_TEI_KBN 0 are repriced here; details with
                // MEISAI_KIN_UCHI_KBN 2 copy that result, and all other details are left
                // unchanged.
                foreach (var detail in rec.MeisaiDetail)
                {
                    // 【定価単価】
                    if (detail.MOTO_TEI_KBN == 0)
                    {
                        // With no list amount, the unit price SATEI_TN is rounded by the rounding
                        // code HASU_CHOSEI_CD, then MEISAI_TN is rate times unit price, rounded
                        // the same way; if either value is null, MEISAI_TN becomes 0.
                        if (rec.MeisaiInf.TEIKA_KG == null)
                        {
                            // 定価単価
                            detail.SATEI_TN = CnvMeisaiTanka(detail.SATEI_TN, rec.MeisaiInf.HASU_CHOSEI_CD);

                            // 定価単価 * 値引率
                            if (detail.TEIKA_RT != null && detail.SATEI_TN != null)
                            {
                                detail.MEISAI_TN = CnvMeisaiTanka(detail.TEIKA_RT * detail.SATEI_TN, rec.MeisaiInf.HASU_CHOSEI_CD);
                            }
                            else
                            {
                                detail.MEISAI_TN = 0;
                            }
                        }
                        else
                        {
                            // 定価金額 * 値引率
                            if (detail.TEIKA_RT != null)
                            {
                                // With a list amount present, MEISAI_TN is rate times that amount,
                                // rounded by HASU_CHOSEI_CD, or 0 when the rate is null.
                                detail.MEISAI_TN = CnvMeisaiTanka(detail.TEIKA_RT * rec.MeisaiInf.TEIKA_KG.Value, rec.MeisaiInf.HASU_CHOSEI_CD);
                            }
                            else
                            {
                                detail.MEISAI_TN = 0;
                            }
                        }
                    }
                    // 網掛け＋部品
                    else if (detail.MEISAI_KIN_UCHI_KBN == 2)
                    {
                        // 定価の明細情報をさがして、再セットする。
                        foreach (var x in rec.MeisaiDetail)
                        {
                            // Copies MEISAI_TN from the record's MOTO_TEI_KBN 0 detail; if there
                            // are several such details, the last one in the sequence wins.
                            if (x.MOTO_TEI_KBN == 0)
                            {
                                detail.MEISAI_TN = x.MEISAI_TN;
                            }
                        }
                    }
                }
            }

            // 明細追加処理
            foreach (var rec in recList)
            {
                // New details take their breakdown and parent detail numbers from the current
                // parent held in this class.
                rec.MeisaiInf.UCHIWAKE_NO = OyaUchiwakeNo;
                rec.MeisaiInf.OYA_MEISAI_NO = OyaMeisaiNo;
                rec.MeisaiInf.OYA_KARI_MEISAI_NO = OyaKariMeisaiNo;
                if (!notUpdateDispNo)
                {
                    rec.MeisaiInf.DISP_NO = beforeDispNo;
                }

                // 必須項目にデフォルトのデータをセットする
                SetDefaultMeisaiInfRequired(rec.MeisaiInf);

                foreach (var detail in rec.MeisaiDetail)
                {
                    SetDefaultMeisaiDetail(rec.MeisaiInf, detail);

                    // Each detail is also given defaults from the record's KohiDetail entries
                    // after its own defaults are set.
                    setDefaultBugakari(rec.KohiDetail, detail);
                }

                // データセットを分解して、各画面にデータを追加する
                MitsumoriCalc.AddNewMeisaiData(rec, false);

                // Numbers advance even when notUpdateDispNo is true, but they are only written
                // when it is false.
                beforeDispNo++;
            }

            // 値を再計算
            MitsumoriCalc.TateKeisanAllMeisai();
        }

        /// <summary>
        /// 積見スプレッドの内訳列の明細削除処理
        /// </summary>
        /// <param name="mode"></param>
        /// <param name="rowIdx"></param>
        /// <param name="rowCnt"></param>
        public void DelRowUchiwake(E010_MitsumoriCommon.ROW_DELETE_MODE mode, int rowIdx, int rowCnt)
        {
            // Collects the view rows starting at rowIdx, rowCnt rows in total.
            var vmViewList = GetUchiwakeViewList(rowIdx, rowCnt);
            DelRowOnSpread(mode, vmViewList);
        }

        /// <summary>
        /// 積見スプレッドの明細列の明細削除処理
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="rowCnt"></param>
        public void DelRowMeisai(int rowIdx, int rowCnt)
        {
            var vmViewList = GetMeisaiViewList(rowIdx, rowCnt);
            DelRowOnSpread(vmViewList);
        }

        /// <summary>
        /// スプレッド画面の行の削除
        /// </summary>
        /// <param name="vmViewList"></param>
        public void DelRowOnSpread(E010_MitsumoriCommon.ROW_DELETE_MODE mode, IEnumerable<VmUchiwakeView> vmViewList)
        {
            // Rows already stored get "D" by default, or "GD" when mode is CURRENT; rows with
            // UPDATE_CD "I" are removed instead of marked.
            var updateCd = "D";

            UdtIOUchiwakeInf d0 = null;
            switch (mode)
            {
                case E010_MitsumoriCommon.ROW_DELETE_MODE.CURRENT:
                    updateCd = "GD";
                    break;
            }

            foreach (var v in vmViewList)
            {
                d0 = v.UchiwakeKihon;

                // 明細連動区分
                switch (d0.UPDATE_CD)
                {
                    // 追加データ削除
                    case "I":
                        // Detaches the added row's tree node from the node of the current parent
                        // breakdown before removing the row from the view and from the calculation
                        // data.
                        var target = GetBeshiOyaTreeNode(d0.UCHIWAKE_NO, d0.KARI_UCHIWAKE_NO);
                        var oyaParent = GetBeshiOyaTreeNode(this.OyaUchiwakeNo, this.OyaKariUchiwakeNo);
                        oyaParent.Children.Remove(target);

                        this.delRowOnView(v);
                        this.DelRowOnUchiwakeData(v);
                        break;

                    // 変更、削除済データ削除
                    default:
                        // Stored rows are only marked and stay in the view; the change is held in
                        // UPDATE_CD.
                        v.UchiwakeKihon.UPDATE_CD = updateCd;
                        break;
                }
            }

            // 枝番の再取得
            RenewUchiwakeNo(this.GetMainRowEdaban().Value);
        }

        /// <summary>
        /// Unlike the breakdown delete, this removes every row from the view, and only the handling
        /// of the underlying data depends on UPDATE_CD.
        /// </summary>
        public void DelRowOnSpread(IEnumerable<VmMeisaiView> vmViewList, bool notResetDisp = false)
        {
            UdtIOMeisaiInf d0 = null;
            foreach (var v in vmViewList)
            {
                d0 = v.MeisaiKihon;

                // スプレッド画面の行を削除
                DelRowOnView(v);

                // 明細連動区分
                switch (d0.UPDATE_CD)
                {
                    // 明細の追加行を物理削除
                    case "I":
                        // Added rows are removed from the calculation data as well.
                        this.DelRowOnMeisaiData(v);
                        break;
                    // 明細のDB存在データは削除FLGを立てる
                    default:
                        // Rows already stored are only flagged with "D".
                        d0.UPDATE_CD = "D";

                        // For option codes 5 and 26 only, and only when the
                        // ENV_UCHIWAKE_TREE_BESHI_OYA setting is on, the deleted detail is also
                        // taken out of the tree.
                        if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE)5
                            || ((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE)26)
                        {
                            if (Properties.Settings.Default.ENV_UCHIWAKE_TREE_BESHI_OYA)
                            {
                                // DelBeshiOyaTree receives a breakdown object that holds only the
                                // detail's UCHIWAKE_NO and KARI_UCHIWAKE_NO.
                                var data = new UdtIOUchiwakeInf();
                                data.UCHIWAKE_NO = d0.UCHIWAKE_NO;
                                data.KARI_UCHIWAKE_NO = d0.KARI_UCHIWAKE_NO;
                                DelBeshiOyaTree(data, d0);
                            }
                        }
                        break;
                }
            }
            // The parent detail's unit price is reset once, after all rows have been handled.
            MitsumoriCalc.ResetOyaTankaMeisai(OyaMeisaiNo, OyaKariMeisaiNo);

            // Callers pass notResetDisp to skip renumbering the display positions.
            if (!notResetDisp)
            {
                // 表示位置行再取得処理
                RenewMeisaiNo(this.GetMainRowEdaban().Value);
            }
        }

        public void DelRowOnUchiwakeData(VmUchiwakeView vmMain)
        {
            // Builds a record from the view row, with the header, all detail values and its tekiyo
            // list, so that MitsumoriCalc can remove the matching data.
            var rec = new DObjUchiwakeRec();
            rec.UchiwakeInf = vmMain.UchiwakeKihon;
            rec.UchiwakeDetail = vmMain.UchiwakeDetail.Select((A) => A.Value).ToArray();
            long? uchiwakeNo;
            // The tekiyo lookup uses UCHIWAKE_NO when it is set and otherwise falls back to
            // KARI_UCHIWAKE_NO.
            if (rec.UchiwakeInf.UCHIWAKE_NO != null)
            {
                uchiwakeNo = rec.UchiwakeInf.UCHIWAKE_NO;
            }
            else
            {
                uchiwakeNo = rec.UchiwakeInf.KARI_UCHIWAKE_NO;
            }
            rec.UchiwakeTekiyo = this.getUchiwakeTekiyoList(uchiwakeNo, null);

            // 計算クラスの関連情報を削除
            this.MitsumoriCalc.DelUchiwakeData(rec);
        }
        #endregion
    }
}
