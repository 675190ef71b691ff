/*
 * Adds pasted or inserted rows to the breakdown sheet and rebuilds the detail rows for one
 * management number. For each new row, AddUchiwakeNewRowByMulti creates a pair of views with
 * createUchiwakeInputRowDouble, fills the Jitsu view's base data and wraps it in a
 * DObjUchiwakeRec. It then applies defaults, inserts both views into UchiwakeView and registers
 * the record with MitsumoriCalc; renumbering and vertical totals run once after the loop.
 * RefreshMeisaiNo finds the contiguous block of MeisaiView rows for a management number and
 * removes it if the base record is missing or marked "D". Otherwise it rebuilds rows for the
 * current view type and merges them into that block in place.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using System.Linq;

using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 内訳スプレッドシートにて複数行貼り付けを行う
        /// </summary>
        /// <param name="index">今回貼り付け位置のインデックス</param>
        /// <param name="count">貼り付け行数</param>
        /// <param name="zokusei">属性ＣＤ</param>
        /// <param name="shubetsu">種別ＣＤ</param>
        /// <param name="keiKbn">経区分</param>
        public void AddUchiwakeNewRowByMulti(int index, int count, int? zokusei, int? shubetsu, int? keiKbn, bool AddKaragyoAsKaragyoFlgON)
        {
            DObjUchiwakeRec dataUchiwakeRec = null;
            IEnumerable<VmUchiwakeView> vmViewList = null;
            VmUchiwakeView vmView_Bun = null;                   // 挿入する内訳View_分
            VmUchiwakeView vmView_Jitsu = null;                 // 挿入する内訳View_実
            UdtIOUchiwakeInf udtUchiwakeData_Jitsu = null;      // 挿入する内訳Data_Jitsu
            bool karatoMain = false;
            VmSplitValue bunSplitValue = null;
            VmSplitValue jitsuSplitValue = null;

            // 貼り付け行数分、データ作成し、追加
            for (int i = 0; i < count; i++)
            {

                // 挿入する内訳Data
                vmViewList = createUchiwakeInputRowDouble();

                // 挿入する内訳View_分
                vmView_Bun = vmViewList.ElementAt((int)E010_MitsumoriCommon.UCHIWAKE_LIST_Type.Bun);
                // Both views of the pair get the same row state, and below the same row type,
                // which depends only on zokusei and so is identical for every pasted row.
                vmView_Bun.KanriRowState = "D";

                // 挿入する内訳View_実
                vmView_Jitsu = vmViewList.ElementAt((int)E010_MitsumoriCommon.UCHIWAKE_LIST_Type.Jitsu);
                vmView_Jitsu.KanriRowState = "D";
                // Only zokusei equal to AttributeCD.Main clears the row type and sets karatoMain,
                // which becomes KARAGYO_FLG on the Jitsu data; any other value, null included,
                // gives type "M" and false.
                if (zokusei != null && zokusei == (int)AttributeCD.Main)
                {
                    vmView_Bun.KanriRowType = null;
                    vmView_Jitsu.KanriRowType = null;
                    karatoMain = true;
                }
                else
                {
                    vmView_Bun.KanriRowType = "M";
                    vmView_Jitsu.KanriRowType = "M";
                    karatoMain = false;
                }

                // 挿入する内訳Data_Jitsu
                udtUchiwakeData_Jitsu = vmView_Jitsu.UchiwakeKihon;
                udtUchiwakeData_Jitsu.UPDATE_CD = "I";                      // 更新区分を”追加”に変更
                udtUchiwakeData_Jitsu.OYA_UCHIWAKE_NO = this.OyaUchiwakeNo;                 // 親内訳番号
                udtUchiwakeData_Jitsu.UCHIWAKE_ZOKUSEI_KBN = zokusei;                       // 内訳属性区分
                udtUchiwakeData_Jitsu.UCHIWAKE_ZOKUSEI_KBN_NM = GetHenyoName((int)HanyoCode.UCHIWAKE_ZOKUSEI_KBN, zokusei);
                udtUchiwakeData_Jitsu.UCHIWAKE_SHUBETSU_KBN = shubetsu;      // 内訳種別区分
                udtUchiwakeData_Jitsu.UCHIWAKE_SHUBETSU_KBN_NM = GetHenyoName((int)HanyoCode.UCHIWAKE_SHUBETSU_KBN, shubetsu);
                udtUchiwakeData_Jitsu.KEI_KBN = keiKbn;                     // 経区分
                udtUchiwakeData_Jitsu.KEI_KBN_NM = GetHenyoName((int)HanyoCode.KEI_KBN, keiKbn);
                udtUchiwakeData_Jitsu.KARAGYO_FLG = karatoMain;

                //内訳属性-経区分
                int? UchiwakeZokuseiKeiKbn = ZokuseiToZokuseiKei(E010_MitsumoriCommon.DATA_KBN.UCHIWAKE, zokusei, keiKbn);
                vmView_Jitsu.UchiwakeZokuseiKeiKbn = UchiwakeZokuseiKeiKbn;
                vmView_Jitsu.UchiwakeZokuseiKeiKbnNm = E010_MitsumoriCommon.GetHanyoNameRecord(MitsumoriInitData.HanyoNameList, 8350, vmView_Jitsu.UchiwakeZokuseiKeiKbn).HANYO_NM;

                // 挿入するデータ作成
                dataUchiwakeRec = new DObjUchiwakeRec();
                // The record takes the Jitsu view's objects directly, so later changes to them
                // through the record are also seen through the view.
                dataUchiwakeRec.UchiwakeDALRIVOBiko = vmView_Jitsu.UchiwakeDALRIVOBiko;
                dataUchiwakeRec.UchiwakeInf = udtUchiwakeData_Jitsu;
                // The summary, expense and labour lists of a new row start empty.
                dataUchiwakeRec.UchiwakeTekiyo = new List<UdtIOUchiwakeTekiyo>();
                dataUchiwakeRec.UchiwakeKeihiInf = new List<UdtIOUchiwakeKeihiInf>();
                dataUchiwakeRec.UchiwakeRomuInf = new List<UdtIOUchiwakeRomuInf>();

                // Each detail is marked as an insert and stores its own dictionary key in
                // MOTO_TEI_KBN, so the key stays with the object once the values are flattened
                // into a list.
                foreach (KeyValuePair<int, UdtIOUchiwakeDetail> kvp in vmView_Jitsu.UchiwakeDetail)
                {
                    kvp.Value.UPDATE_CD = "I";                      // 更新区分を”追加”に変更
                    kvp.Value.MOTO_TEI_KBN = kvp.Key;               // 元訂正区分
                }
                // The list is ordered by key: keys 2, 0, 1 give details in 0, 1, 2 order.
                dataUchiwakeRec.UchiwakeDetail = vmView_Jitsu.UchiwakeDetail.OrderBy(A => A.Key).Select(A => A.Value).ToList();

                // The paste path also applies required-field defaults to every detail; both paths
                // apply SetKaraToMainDefault.
                if (IsPaste)
                {

                    #region 貼り付け

                    //内訳入力デフォルト：　貼り付け
                    //内訳入力デフォルト：　単価根拠・借区分・内訳名称
                    SetKaraToMainDefault(dataUchiwakeRec);

                    //内訳入力デフォルト：　摘要・項目名称・数量・入力
                    foreach (UdtIOUchiwakeDetail udtDetail in dataUchiwakeRec.UchiwakeDetail)
                    {
                        SetDefaultUchiwakeDetailRequired(dataUchiwakeRec.UchiwakeInf, udtDetail);
                    }
                    #endregion
                }
                else
                {
                    #region 貼り付け以外
                    SetKaraToMainDefault(dataUchiwakeRec);
                    #endregion
                }

                #region 内訳入力デフォルト：　内訳名称 を行わない場合対応

                // For each detail that has a name, the split name entries at its MOTO_TEI_KBN are
                // taken from both views and passed to setSplitVal. The variable jitsuSplitValue
                // holds the Bun view's entry and bunSplitValue holds the Jitsu view's entry.
                foreach (UdtIOUchiwakeDetail udtDetail in dataUchiwakeRec.UchiwakeDetail)
                {
                    if (!string.IsNullOrEmpty(udtDetail.UCHIWAKE_NM))
                    {
                        // The property name is read from the expression so setSplitVal can address
                        // UCHIWAKE_NM by name.
                        string propertyName = CommonUtility.GetPropertyName<string>(() => udtDetail.UCHIWAKE_NM);
                        jitsuSplitValue = vmView_Bun.UchiwakeName[(int)udtDetail.MOTO_TEI_KBN];
                        bunSplitValue = vmView_Jitsu.UchiwakeName[(int)udtDetail.MOTO_TEI_KBN];
                        setSplitVal(jitsuSplitValue, bunSplitValue, udtDetail, propertyName);
                    }
                }
                #endregion

                #region 下層ビューの場合には下層名称の内容でトリムする
                // In the lower-level view, when UpperMototeiKbn is set, the Bun view's slot
                // UnderMototeiKbn receives the Jitsu detail stored under UpperMototeiKbn; First
                // throws if that key is absent.
                if (ViewModel.ViewType == (int)E010_MitsumoriCommon.VIEW_TYPE.UCHIWAKE_UNDER)
                {
                    if (UpperMototeiKbn != null)
                    {
                        vmView_Bun.UchiwakeDetail[(int)UnderMototeiKbn] =
                            vmView_Jitsu.UchiwakeDetail.Where(A => A.Key == (int)UpperMototeiKbn).Select(A => A.Value).First();
                    }
                }
                #endregion

                // ビューを再描画
                // 対象箇所に追加する
                int insertIndex = index;
                // Each new row takes two sheet rows, so an odd index is rounded down to the start
                // of a pair. With index 5, the start is 4 and row i goes to 4+2i and 5+2i, so i=1
                // lands at 6 and 7.
                if (insertIndex % 2 == 1)
                {
                    insertIndex--;
                }
                UchiwakeView.Insert(insertIndex + i * 2, vmView_Bun);
                UchiwakeView.Insert(insertIndex + (i * 2 + 1), vmView_Jitsu);
                
                // 計算クラスに追加
                MitsumoriCalc.AddNewUchiwakeData(dataUchiwakeRec, true, AddKaragyoAsKaragyoFlgON);

                // 単価根拠設定の区分CDを再設定する
                SetKaraToMainDefault(dataUchiwakeRec);

                // 坪単価を設定する
                if (vmView_Jitsu.KanriRowType != "T")
                {
                    tsuboTankaSetting(vmView_Jitsu);
                }
            }

            // 行追加を行った場合には、表示順番を再取得する
            RenewUchiwakeNo(1);

            // 縦計算を行う
            MitsumoriCalc.TateKeisanAllUchiwake();
        }

        /// <summary>
        /// Matching rows are copied to an array first, because removing them while the live query
        /// is being enumerated would change the collection under it.
        /// </summary>
        private void delMeisaiViewRec(long? kanriNo)
        {
            var taisho = MeisaiView.Where(A => A.KanriNo == kanriNo).ToArray();

            foreach (var a in taisho)
            {
                MeisaiView.Remove(a);
            }
        }

        /// <summary>
        /// Brings the displayed block for one management number in line with its current base
        /// record, reusing existing row objects where possible.
        /// </summary>
        public void RefreshMeisaiNo(long? kanriNo)
        {
            int startIndex;
            IList<VmMeisaiView> targetList = queryMeisaiRefreshTarget(kanriNo, out startIndex);
            UdtIOMeisaiInf udtKihon = getMeisaiKihon((long)kanriNo);
            // A missing or deleted base record removes the whole block, and nothing is rebuilt.
            if (udtKihon == null || udtKihon.UPDATE_CD == "D")
            {
                foreach (var item in targetList)
                {
                    MeisaiView.Remove(item);
                }
                return;
            }

            IList<VmMeisaiView> replaceList = makeMeisaiRefreshData(udtKihon);
            Type vmMeisaiViewType = typeof(VmMeisaiView);
            // Each key of KeisanColList is resolved to a VmMeisaiView property so those
            // calculation columns can be copied generically.
            IList<System.Reflection.PropertyInfo> colNames =
                this.KeisanColList.Keys.Select(name => vmMeisaiViewType.GetProperty(name)).ToList();
            refreshMeisaiData(targetList, replaceList, colNames, startIndex);
        }

        /// <summary>
        /// Only the first contiguous run of matching rows is collected; the scan stops at the first
        /// non-matching row after it. For KanriNo values [5,7,7,8,7] and kanriNo 7, rows 1 and 2
        /// are returned with startIndex 1. With no match, startIndex stays -1 and the list is
        /// empty.
        /// </summary>
        private IList<VmMeisaiView> queryMeisaiRefreshTarget(long? kanriNo, out int startIndex)
        {
            IList<VmMeisaiView> targetList = new List<VmMeisaiView>();
            int count = MeisaiView.Count;
            startIndex = -1;
            for (int i = 0; i < count; i++)
            {
                VmMeisaiView targetView = MeisaiView[i];
                if (targetView.KanriNo == kanriNo)
                {
                    targetList.Add(targetView);
                    if (startIndex == -1)
                    {
                        startIndex = i;
                    }
                }
                else if (startIndex != -1)
                {
                    break;
                }
            }
            return targetList;
        }

        /// <summary>
        /// The builder is chosen by view type: single, summary and multi views have their own
        /// builders, and any other type uses the two-row builder.
        /// </summary>
        private IList<VmMeisaiView> makeMeisaiRefreshData(UdtIOMeisaiInf udtKihon)
        {
            IList<VmMeisaiView> replaceList;
            switch (ViewModel.ViewType)
            {
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI_SINGLE:
                    replaceList = new List<VmMeisaiView>();
                    replaceList.Add(CreateMeisaiViewBySingle(udtKihon));
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI_TEKIYO:
                    replaceList = CreateMeisaiViewByTekiyo(udtKihon).ToList();
                    break;
                case (int)E010_MitsumoriCommon.VIEW_TYPE.MEISAI_MULTI:
                    replaceList = CreateMeisaiViewByMulti(udtKihon).ToList();
                    break;
                default:    // 2行表示
                    replaceList = CreateMeisaiViewByTwoRec(udtKihon).ToList();
                    break;
            }
            return replaceList;
        }

        /// <summary>
        /// The first min(target, replace) rows are overwritten in place, and any remaining target
        /// rows are removed. Remaining replacement rows are inserted right after the updated ones.
        /// With start 10, three targets and two replacements update rows 10 and 11 and remove the
        /// old row 12. Two targets and four replacements update rows 10 and 11 and insert new rows
        /// at 12 and 13.
        /// </summary>
        private void refreshMeisaiData(IList<VmMeisaiView> targetList, IList<VmMeisaiView> replaceList,
            IList<System.Reflection.PropertyInfo> propertyInfos, int startIndex)
        {
            int remainStartNum = 0;
            int targetLoop = replaceList.Count;
            for (int i = 0; i < targetLoop; i++)
            {
                if (i >= targetList.Count)
                {
                    break;
                }
                var targetRec = targetList[i];
                var sourceRec = replaceList[i];

                targetRec.KanriRowState = sourceRec.KanriRowState;
                targetRec.KanriRowType = sourceRec.KanriRowType;
                targetRec.KanriRowEdaban = sourceRec.KanriRowEdaban;
                targetRec.KanriNo = sourceRec.KanriNo;
                targetRec.RowHeightCount = sourceRec.RowHeightCount;
                targetRec.OyaUchiwakeNo = sourceRec.OyaUchiwakeNo;
                targetRec.OyaMeisaiNo = sourceRec.OyaMeisaiNo;
                targetRec.MeisaiKihon = sourceRec.MeisaiKihon;
                targetRec.MeisaiDetail = sourceRec.MeisaiDetail;
                targetRec.MeisaiTekiyo = sourceRec.MeisaiTekiyo;
                targetRec.Tekiyo = sourceRec.Tekiyo;
                targetRec.MeisaiName = sourceRec.MeisaiName;
                targetRec.MeisaiBiko = sourceRec.MeisaiBiko;
                targetRec.CustomInputInf = sourceRec.CustomInputInf;
                targetRec.CustomInput = sourceRec.CustomInput;
                try
                {
                    // The flag is raised only around the two comment assignments and is lowered in
                    // finally, even if a setter throws.
                    suspendVmViewPropertyChangedFlg = true;
                    targetRec.MeisaiComment = sourceRec.MeisaiComment;
                    targetRec.MeisaiComment2 = sourceRec.MeisaiComment2;
                }
                finally
                {
                    suspendVmViewPropertyChangedFlg = false;
                }
                // The calculation columns resolved in RefreshMeisaiNo are copied by reflection
                // after the fixed fields.
                foreach (var info in propertyInfos)
                {
                    info.SetValue(targetRec, info.GetValue(sourceRec));
                }
                targetRec.MeisaiZokuseiKeiKbn = sourceRec.MeisaiZokuseiKeiKbn;
                targetRec.MeisaiZokuseiKeiKbnNm = sourceRec.MeisaiZokuseiKeiKbnNm;
                remainStartNum++;
            }
            // Overwritten pairs are dropped from both lists, and startIndex moves past them, so
            // the next steps act only on the leftovers.
            for (int i = 0; i < remainStartNum; i++)
            {
                targetList.RemoveAt(0);
                replaceList.RemoveAt(0);
                startIndex++;
            }
            foreach (var item in targetList)
            {
                MeisaiView.Remove(item);
            }
            foreach (var item in replaceList)
            {
                // Incrementing startIndex keeps the inserted rows in the same order as
                // replaceList.
                MeisaiView.Insert(startIndex, item);
                startIndex++;
            }
        }
    }
}
