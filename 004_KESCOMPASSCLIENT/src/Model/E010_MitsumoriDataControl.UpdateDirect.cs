/*
 * Works on the estimate screen's view-model rows held by this partial class. It removes the
 * applied-price entries of detail rows marked for deletion and recomputes each affected group's
 * application-start division. It also selects and clears the amount-breakdown division of
 * breakdown and detail rows, and loads row values into the custom input models. Deletion scans
 * MeisaiView by position and groups the marked rows by KanriNo. For each group it edits
 * MeisaiData.MeisaiTekiyoList and the detail returned by GetMeisaiDetail, then calls
 * updateMeisaiJuzokuGyosu. The clearing methods are layered: number overloads look up the main
 * row, view overloads select the rows, and list overloads write zero.
 */
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;



namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// E010内部で使用しているVMのデータを操作するクラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        #region メソッド

        /// <summary>
        /// 複数定価行削除時処理
        /// </summary>
        /// <param name="idx">削除開始行</param>
        /// <param name="count">削除行数</param>
        /// <param name="mototeiKbn">削除対象適用元定価区分</param>
        public void DeleteMeiTekiyoByMulti(int idx, int count, int? mototeiKbn)
        {
            // Pairs each MeisaiView row with its position and keeps rows from idx up to, but not
            // including, idx + count that are in state D and of type M or T. The kept rows are
            // ordered by descending position and grouped by KanriNo, so each group is one
            // KanriNo's set of deleted rows. Example: idx 5 with count 3 scans positions 5, 6 and
            // 7 only.
            var modKanriNolist =
                ((IEnumerable<KeyValuePair<int, VmMeisaiView>>)MeisaiView.Select((n, index) => new { index, n }).ToDictionary(i => i.index, i => i.n)).Where<KeyValuePair<int, VmMeisaiView>>(
                    A => A.Key >= idx && A.Key < idx + count && A.Value.KanriRowState == "D" && (A.Value.KanriRowType == "M" || A.Value.KanriRowType == "T")).OrderByDescending(A => A.Key).GroupBy(A => A.Value.KanriNo)
                                .Select(B => B).ToList<IGrouping<long?, KeyValuePair<int, VmMeisaiView>>>();

            // Each group reruns the same range filter restricted to its KanriNo to get its rows as
            // a list in descending position order. As a result, the last row handled in the loop
            // below is the group's row with the smallest position.
            foreach (var v in modKanriNolist)
            {
                long? kanriNo = v.Key;
                //更新対象行リスト
                var DelKeyList = ((IEnumerable<KeyValuePair<int, VmMeisaiView>>)MeisaiView.Select((n, index) => new { index, n }).ToDictionary(i => i.index, i => i.n)).Where<KeyValuePair<int, VmMeisaiView>>(
                    A => A.Key >= idx && A.Key < idx + count && A.Value.KanriRowState == "D" && (A.Value.KanriRowType == "M" || A.Value.KanriRowType == "T")
                    && A.Value.KanriNo == kanriNo).OrderByDescending(A => A.Key).Select(A => A.Value).ToList<VmMeisaiView>();

                VmMeisaiView DelData = null;
                UdtIOMeisaiTekiyo delTekiyo = null;
                for (int i = 0; i < DelKeyList.Count(); i++)
                {
                    DelData = DelKeyList.ElementAt(i);
                    // mototeiKbn must be non-null, since .Value on a null int? throws
                    // InvalidOperationException. Each deleted row's entry for that price division
                    // is removed from the shared MeisaiTekiyoList.
                    delTekiyo = DelData.MeisaiTekiyo[mototeiKbn.Value];
                    MeisaiData.MeisaiTekiyoList.Remove(delTekiyo);
                }

                //定価行削除以下処理
                string kanriRowType = DelData.KanriRowType;
                // A group always holds at least one row, so DelData is set by now and is the
                // group's first row on screen. Its type and branch number steer the start-division
                // decision, and the branch number must be non-null here.
                int kanriRowEdabam = DelData.KanriRowEdaban.Value;
                int curDelCount = DelKeyList.Count();

                UdtIOMeisaiDetail udtDetail = GetMeisaiDetail(v.Key.Value, mototeiKbn.Value);
                // The group's detail for this price division gets a new TEKIYO_KAISHI_KBN, based
                // on the first deleted row and on how many rows of the group were deleted.
                udtDetail.TEKIYO_KAISHI_KBN = judgeTekKaishiKbnByMuiti(udtDetail.TEKIYO_KAISHI_KBN, kanriRowType, kanriRowEdabam, curDelCount);

                // Runs once per KanriNo group, after that group's entries are removed and its
                // division is updated.
                updateMeisaiJuzokuGyosu(kanriNo, mototeiKbn);

            }
        }

        /// <summary>
        /// 適用開始区分を判定
        /// </summary>
        /// <param name="kaishiKbn"></param>
        /// <param name="rowType"></param>
        /// <param name="edaban"></param>
        private int? judgeTekKaishiKbnByMuiti(int? kaishiKbn, string rowType,  int? edaban, int delCount )
        {
            // Worked cases: 1 stays 1. A value of 2 with an M row of branch 0 becomes 0 for one
            // deleted row and 1 for several. A value of 2 with an M row of any other branch, null
            // included, becomes 0. A value of 2 with any other row type stays 2. Any other value,
            // null included, becomes 1 for an M row of branch 0 and 0 otherwise.
            switch (kaishiKbn)
            {
                case 1:
                    //適用開始項目を変更しない
                    break;

                case 2:
                    //ユーザが流用削除の場合
                    switch (rowType)
                    {
                        //大明細の場合
                        case "M":
                            //枝番=0の場合
                            if (edaban != null && edaban == 0)
                            {
                                //削除行が1行
                                if (delCount == 1)
                                {
                                    return 0;
                                }
                                //削除行が複数行
                                if (delCount > 1)
                                {
                                    return 1;
                                }
                            }
                            //枝番<>0の場合
                            else
                            {
                                return 0;
                            }
                            // Reached only for branch 0 with a delete count of zero or less, which
                            // leaves the value at 2.
                            break;
                    }

                    break;
                // Covers null and every value other than 1 and 2. This branch always returns, so
                // it never reaches the final return.
                default:
                    //ソフト起動時読み込み
                    switch (rowType)
                    {
                        //大明細の場合
                        case "M":
                            if (edaban != null && edaban == 0)
                            {
                                return 1;
                            }
                            break;
                    }

                    return 0;
            }

            // Reached for 1, and for 2 whenever no inner case returned.
            return kaishiKbn;
        }

        /// <summary>
        /// 流用削除チェック処理
        /// 更新サブ枝番・更新内容区分リストを返す
        /// </summary>
        /// <param name="no">内訳書・特記書・消耗品SPの№</param>
        public IEnumerable<UdtIOUchiwakeDetail> SelUpdateDirectUchiwake(long? no)
        {
            // Looks up the main breakdown row for the number and delegates the selection to the
            // view overload.
            VmUchiwakeView vmView = GetUchiwakeViewMainRowByNo(no, true);
            return SelUpdateDirectUchiwake(vmView);
        }

        /// <summary>
        /// 流用削除チェック処理
        /// 更新サブ枝番・更新内容区分リストを返す
        /// </summary>
        /// <param name="vmView">流用削除対象の内訳書VmView</param>
        public IEnumerable<UdtIOUchiwakeDetail> SelUpdateDirectUchiwake(VmUchiwakeView vmView)
        {
            //更新対象行リスト
            IEnumerable<UdtIOUchiwakeDetail> udtList = vmView.UchiwakeDetail
                .Where(
                A => A.Value.UCHIWAKE_KIN_UCHI_KBN == 3
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 7
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 10
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 11
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 12
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 13
                || A.Value.UCHIWAKE_KIN_UCHI_KBN == 14
                )
                .Select(A => A.Value).ToList();

            // The filter keeps values whose UCHIWAKE_KIN_UCHI_KBN is 3, 7 or 10 to 14. ToList runs
            // it once, so later code that counts and walks the result sees one fixed set of rows,
            // even after their division is changed.
            return udtList;
        }

        /// <summary>
        /// 流用削除チェック処理
        /// 更新サブ枝番・更新内容区分リストを返す
        /// </summary>
        /// <param name="no">明細の行NO</param>
        public IEnumerable<UdtIOMeisaiDetail> SelUpdateDirectMeisai(long? no)
        {
            // Looks up the main detail row for the number and delegates the selection to the view
            // overload.
            VmMeisaiView vmView = GetMeisaiViewMainRowByNo(no, true);
            return SelUpdateDirectMeisai(vmView);
        }

        /// <summary>
        /// 流用削除チェック処理
        /// 更新サブ枝番・更新内容区分リストを返す
        /// </summary>
        /// <param name="vmView">流用削除対象のメイン行VmView</param>
        public IEnumerable<UdtIOMeisaiDetail> SelUpdateDirectMeisai(VmMeisaiView vmView)
        {
            //更新対象行リスト
            IEnumerable<UdtIOMeisaiDetail> udtList = vmView.MeisaiDetail
                .Where(
                A => A.Value.MEISAI_KIN_UCHI_KBN == 3
                || A.Value.MEISAI_KIN_UCHI_KBN == 4
                || A.Value.MEISAI_KIN_UCHI_KBN == 10
                || A.Value.MEISAI_KIN_UCHI_KBN == 11
                || A.Value.MEISAI_KIN_UCHI_KBN == 12
                || A.Value.MEISAI_KIN_UCHI_KBN == 13
                || A.Value.MEISAI_KIN_UCHI_KBN == 14
                )
                .Select(A => A.Value).ToList();

            // Same selection as the breakdown version, except the division set is 3, 4 and 10 to
            // 14: 4 takes the place of 7.
            return udtList;
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="no">内訳書・特記書・消耗品SPの№</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectUchiwake(long? no)
        {
            IEnumerable<UdtIOUchiwakeDetail> udtList = SelUpdateDirectUchiwake(no);
            // Selection and update are split so callers can inspect the selected rows first, or
            // pass their own list to the list overload.
            return UpdateDirectUchiwake(udtList);
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="vmView">流用削除対象の内訳書VmView</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectUchiwake(VmUchiwakeView vmView)
        {
            IEnumerable<UdtIOUchiwakeDetail> udtList = SelUpdateDirectUchiwake(vmView);
            // Same as the number overload, but starts from a view the caller already holds.
            return UpdateDirectUchiwake(udtList);
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="udtDetailList">更新対象行リスト</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectUchiwake(IEnumerable<UdtIOUchiwakeDetail> udtDetailList)
        {
            // An empty selection returns false with nothing changed. A null list throws from
            // Count().
            if (udtDetailList.Count() == 0)
            {
                return false;
            }

            foreach (UdtIOUchiwakeDetail udtDetail in udtDetailList)
            {
                // Zero is written to every selected row. The return value only tells whether any
                // row was found.
                udtDetail.UCHIWAKE_KIN_UCHI_KBN = 0;
            }

            return true;
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="no">明細の行NO</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectMeisai(long? no)
        {
            IEnumerable<UdtIOMeisaiDetail> udtList = SelUpdateDirectMeisai(no);
            // Selection and update are split the same way as for breakdown rows.
            return UpdateDirectMeisai(udtList);
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="vmView">流用削除対象のメイン行VmView</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectMeisai(VmMeisaiView vmView)
        {
            IEnumerable<UdtIOMeisaiDetail> udtList = SelUpdateDirectMeisai(vmView);
            // Same as the number overload, but starts from a view the caller already holds.
            return UpdateDirectMeisai(udtList);
        }

        /// <summary>
        /// 流用削除更新処理
        /// </summary>
        /// <param name="udtDetailList">更新対象行リスト</param>
        /// <returns>更新対象が存在しない場合false</returns>
        public bool UpdateDirectMeisai(IEnumerable<UdtIOMeisaiDetail> udtDetailList)
        {
            // An empty selection returns false with nothing changed. A null list throws from
            // Count().
            if (udtDetailList.Count() == 0)
            {
                return false;
            }

            foreach (UdtIOMeisaiDetail udtDetail in udtDetailList)
            {
                // Zero is written to every selected row. The return value only tells whether any
                // row was found.
                udtDetail.MEISAI_KIN_UCHI_KBN = 0;
            }

            return true;
        }

        #region ESCOM

        /// <summary>
        /// 初期処理 (ESCOM専用)
        /// </summary>
        /// <param name="vmInput">カスタム明細入力画面モデルクラス</param>
        /// <param name="udtInf">該当明細情報(明細情報INF)</param>
        /// <param name="udtDetail">該当明細情報(明細情報DETAIL)</param>
        private void initVmCustom(VmCustomInputUchiwake vmInput, UdtIOUchiwakeInf udtInf, UdtIOUchiwakeDetail udtDetail)
        {

            // Both references are set first, then each value is pushed through its setter.
            vmInput.UchiwakeInf = udtInf;
            vmInput.UchiwakeDetail = udtDetail;
            
            //値による編集処理
            if (((App)(Application.Current)).SystemType == 0)
            {
                // SystemType 0 uses the ALIGN_SURYO setting, and any other value uses
                // ALIGN_SURYO_ESC.
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
            }
            else
            {
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
            }
            
            // Unit-price alignment has one setting, whatever the system type.
            vmInput.TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;
            //内訳数量
            vmInput.SetSuryo(udtDetail.UCHIWAKE_SU, udtDetail.UCHIWAKE_SU_SHOSU_KETA);
            // Each setter is followed by clearing its matching EventCancelFlg, so the flag ends
            // false whatever the setter left in it. A new field should follow the same
            // setter-then-clear pair.
            vmInput.SuryoEventCancelFlg = false;
            //内訳数群計算式
            vmInput.SetSuryoKeisanshiki(udtDetail.UCHIWAKE_SU_KEISANSHIKI);
            vmInput.SuryoKeisanshikiEventCancelFlg = false;

            //単価
            vmInput.SetTanka(udtDetail.UCHIWAKE_TN, udtDetail.UCHIWAKE_TN_SHOSU_KETA);
            vmInput.TankaEventCancelFlg = false;
            //単価計算式
            vmInput.SetTankaKeisanshiki(udtDetail.UCHIWAKE_TN_KEISANSHIKI);
            vmInput.TankaKeisanshikiEventCancelFlg = false;          
        }

        /// <summary>
        /// 初期処理 (ESCOM専用)
        /// </summary>
        /// <param name="vmInput">カスタム明細入力画面モデルクラス</param>
        /// <param name="udtInf">該当明細情報(明細情報INF)</param>
        private void initVmCustom(VmCustomInputMeisai vmInput, UdtIOMeisaiInf udtInf)
        {
            // This overload loads only INF-level values: net quantity, list price and the two
            // price formulas. It sets no detail reference and no unit-price alignment.
            vmInput.MeisaiInf = udtInf;

            //値による編集処理
            if (((App)(Application.Current)).SystemType == 0)
            {
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
            }
            else
            {
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
            }

            //正味数量
            vmInput.SetSekeiSuryo(udtInf.SEKEI_SU, udtInf.SEKEI_SU_SHOSU_KETA);
            vmInput.SekeiSuryoEventCancelFlg = false;
            //正味数量計算式
            vmInput.SetSekeiSuryoKeisanshiki(udtInf.SEKEI_SU_KEISANSHIKI);
            vmInput.SekeiSuryoKeisanshikiEventCancelFlg = false;
            //定価
            vmInput.SetTeika(udtInf.TEIKA_KG);
            // The list price is passed without a decimal-digit count, unlike the net quantity.
            vmInput.TeikaEventCancelFlg = false;
            //定価計算式
            vmInput.SetTeikaKeisanshiki(udtInf.TEIKA_KEISANSHIKI);
            vmInput.TeikaKeisanshikiEventCancelFlg = false;
            //基準単価計算式
            vmInput.SetKijunTankaKeisanshiki(udtInf.KIJUNTANKA_KEISANSHIKI);
            vmInput.KijunTankaKeisanshikiEventCancelFlg = false;
        }

        /// <summary>
        /// 初期処理 (ESCOM専用)
        /// </summary>
        /// <param name="vmInput">カスタム明細入力画面モデルクラス</param>
        /// <param name="udtInf">該当明細情報(明細情報INF)</param>
        /// <param name="udtDetail">該当明細情報(明細情報DETAIL)</param>
        private void initVmCustom(VmCustomInputMeisai vmInput, UdtIOMeisaiInf udtInf, UdtIOMeisaiDetail udtDetail)
        {

            // Sets both references but loads only detail-level values. None of the INF quantity or
            // price fields are read here.
            vmInput.MeisaiInf = udtInf;
            vmInput.MeisaiDetail = udtDetail;

            //値による編集処理
            if (((App)(Application.Current)).SystemType == 0)
            {
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO;
            }
            else
            {
                vmInput.SuryoAlignFlg = Properties.Settings.Default.ALIGN_SURYO_ESC;
            }
            
            vmInput.TankaAlignFlg = Properties.Settings.Default.ALIGN_TANKA;
            //明細数量
            vmInput.SetSuryo(udtDetail.MEISAI_SU, udtDetail.MEISAI_SU_SHOSU_KETA);
            vmInput.SuryoEventCancelFlg = false;
            //明細数群計算式
            vmInput.SetSuryoKeisanshiki(udtDetail.MEISAI_SU_KEISANSHIKI);
            vmInput.SuryoKeisanshikiEventCancelFlg = false;
            
            //単価
            vmInput.SetTankaByDetail(udtDetail);
            // The unit price is set from the whole detail row, not from a value and digit count as
            // in the breakdown version.
            vmInput.TankaEventCancelFlg = false;
            //単価計算式
            vmInput.SetTankaKeisanshiki(udtDetail.MEISAI_TN_KEISANSHIKI);
            vmInput.TankaKeisanshikiEventCancelFlg = false;
           
            //基準単価
            vmInput.SetKijunTanka(udtDetail.SATEI_TN);
            // The reference unit price is loaded from SATEI_TN.
            vmInput.KijunTankaEventCancelFlg = false;

            //歩掛
            vmInput.SetBugakari(udtDetail.BUGAKARI);
            vmInput.BugakariEventCancelFlg = false;

            //歩掛計算式
            vmInput.SetBugakariKeisanshiki(udtDetail.BUGAKARI_KEISANSHIKI);
            vmInput.BugakarikeisanshikiEventCancelFlg = false;
            
            //分母単位数
            vmInput.SetBunboTaniSu(udtDetail.BESHI_BUNBO_TANI_SU, udtDetail.BESHI_BUNBO_SHOSU);
            // The denominator unit count comes from BESHI_BUNBO_TANI_SU, with BESHI_BUNBO_SHOSU as
            // its second argument.
            vmInput.BunboTaniSuEventCancelFlg = false;            
        }

        #endregion
        #endregion
    }
}
