/*
 * After a save, this code brings the client-side estimate data in line with the write result.
 * resetUpdateCode walks the written parameter: rows flagged "D" are physically removed (meisai
 * rows together with their descendants, via repeatDelMeisaiRec), and most other rows have their
 * update code cleared. setKariUchiwakeNoToHonNo takes the pairs of provisional and final numbers
 * returned by the save. It rewrites those numbers in the shared UchiwakeData lists, the beshi tree
 * and the UchiwakeView rows. If the spread's trailing input row was among the saved records, it
 * replaces that row with a new one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;

using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// E010_MitsumoriPanel.xaml の相互作用ロジック
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
	{
		#region メソッド

		#region Private

        /// <summary>
        /// 更新区分をリセットする。
        /// </summary>
        /// <param name="wsWrite">戻り値</param>
        private void resetUpdateCode(WsWriteMitsumoriPrm wsWrite)
        {
            // Each list in the write parameter is checked for null separately, so a parameter that
            // carries only some record kinds is handled without error.
            if (wsWrite.UchiwakeInf != null)
            {
                foreach (var uchiwakeInf in wsWrite.UchiwakeInf)
                {
                    // An uchiwake row flagged "D" is looked up as a record through MitsumoriCalc
                    // and physically deleted. Any other code, including null, is set to null so
                    // the row no longer counts as pending.
                    switch (uchiwakeInf.UPDATE_CD)
                    {
                        case "D":
                            DObjUchiwakeRec objUchiwakeRec = MitsumoriCalc.GetUchiwakeRec(uchiwakeInf);
                            MitsumoriCalc.DelUchiwakeDataByPhysical(objUchiwakeRec, true);
                            break;
                        default:
                            uchiwakeInf.UPDATE_CD = null;
                            break;
                    }
                }
            }

            if (wsWrite.UchiwakeDetail != null)
            {
                // Detail rows only need their code cleared. Each parallel iteration writes to its
                // own item only.
                Parallel.ForEach(wsWrite.UchiwakeDetail, uchiwakeDetail =>
                {
                    uchiwakeDetail.UPDATE_CD = null;
                });
            }

            if (wsWrite.UchiwakeTekiyo != null)
            {
                Parallel.ForEach(wsWrite.UchiwakeTekiyo, uchiwakeTekiyo =>
                {
                    // Tekiyo rows flagged "D" keep that flag; only the other rows are cleared.
                    if (uchiwakeTekiyo.UPDATE_CD != "D")
                    {
                        uchiwakeTekiyo.UPDATE_CD = null;
                    }
                });
            }
            if (wsWrite.UchiwakeKeihiInf != null)
            {
                Parallel.ForEach(wsWrite.UchiwakeKeihiInf, uchiwakeKeihi =>
                {
                    uchiwakeKeihi.UPDATE_CD = null;
                });
            }
            if (wsWrite.UchiwakeRomuInf != null)
            {
                Parallel.ForEach(wsWrite.UchiwakeRomuInf, UchiwakeRomuInf =>
                {
                    UchiwakeRomuInf.UPDATE_CD = null;
                });
            }

            if (wsWrite.MeisaiInf != null)
            {
                foreach (var meisaiInf in wsWrite.MeisaiInf)
                {
                    // Meisai rows flagged "D" go through repeatDelMeisaiRec, so their child and
                    // grandchild rows are removed first.
                    switch (meisaiInf.UPDATE_CD)
                    {
                        case "D":
                            this.repeatDelMeisaiRec(meisaiInf);
                            break;
                        default:
                            meisaiInf.UPDATE_CD = null;
                            break;
                    }
                }
            }

            if (wsWrite.MeisaiDetail != null)
            {
                Parallel.ForEach(wsWrite.MeisaiDetail, meisaiDetail =>
                {
                    meisaiDetail.UPDATE_CD = null;
                });
            }

            if (wsWrite.MeisaiTekiyo != null)
            {
                Parallel.ForEach(wsWrite.MeisaiTekiyo, meisaiTekiyo =>
                {
                    // The same rule as for uchiwake tekiyo: "D" is left in place and every other
                    // code is cleared.
                    if (meisaiTekiyo.UPDATE_CD != "D")
                    {
                        meisaiTekiyo.UPDATE_CD = null;
                    }
                });
            }

            if (wsWrite.KohiDetail != null)
            {
                Parallel.ForEach(wsWrite.KohiDetail, kohiDetail =>
                {
                    kohiDetail.UPDATE_CD = null;
                });
            }

            if (wsWrite.IshikiDetail != null)
            {
                Parallel.ForEach(wsWrite.IshikiDetail, ishikiDetail =>
                {
                    ishikiDetail.UPDATE_CD = null;
                });
            }

        }
        /// <summary>
        /// 再帰的に削除する。
        ///    孫まで。
        /// </summary>
        /// <param name="udtInf">親明細付番情報</param>
        private void repeatDelMeisaiRec(UdtIOMeisaiInf udtInf)
        {

            //孫があれば先に消しにいく。
            var ary = MeisaiData.MeisaiList
                .Where(A =>
                {
                    // A child must match both the parent's MEISAI_NO and its KARI_MEISAI_NO. Take
                    // a parent with MEISAI_NO 5 and KARI_MEISAI_NO null: it matches only rows
                    // whose OYA_MEISAI_NO is 5 and whose OYA_KARI_MEISAI_NO is null.
                    return A.OYA_MEISAI_NO == udtInf.MEISAI_NO &&
                      A.OYA_KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO;
                })
                .ToArray();

            // ToArray takes a snapshot, so this loop does not enumerate MeisaiList while the
            // recursive calls delete rows from it. Recursion is depth-first, reaching as deep as
            // the parent links go.
            foreach (var udtMeisaiInf in ary)
            {
                this.repeatDelMeisaiRec(udtMeisaiInf);
            }

            // The parent is deleted only after all of its descendants have been handled.
            DObjMeisaiRec objMeisaiRec = MitsumoriCalc.GetMeisaiRec(udtInf);
            MitsumoriCalc.DelMeisaiDataByPhysical(objMeisaiRec, true);

            return;
        }

        /// <summary>
        /// 内訳を書き込む
        /// </summary>
        /// <param name="writeResult">見積情報の本番番号一覧.</param>
        private void setKariUchiwakeNoToHonNo(IEnumerable<UdtWriteMitsumoriRet> writeResult)
        {
            // Each result pairs a provisional KARI_NO with the final HON_NO assigned by the save.
            // Pairs are processed in parallel, and each iteration touches only records carrying
            // its own KARI_NO.
            Parallel.ForEach(writeResult, udtRet =>
            {
                // DefaultIfEmpty().First() returns the first matching row, or null when none has
                // this provisional number.
                var uchiwakeInf = UchiwakeData.UchiwakeList
                    .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).DefaultIfEmpty().First();

                if (uchiwakeInf != null)
                {
                    // The final number is written, and the provisional one is cleared so the row
                    // is identified by UCHIWAKE_NO from now on.
                    uchiwakeInf.UCHIWAKE_NO = udtRet.HON_NO;
                    uchiwakeInf.KARI_UCHIWAKE_NO = null;

                    //別紙の時は見積ツリーも。
                    if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 0)
                    {
                        // When UCHIWAKE_ZOKUSEI_KBN is 0, the matching node in the beshi tree is
                        // found by the provisional number and renumbered the same way.
                        VmTree<UdtReadBeshiOyaTreeRet> tree
                            = DataControl.GetBeshiOyaTreeNode(null, udtRet.KARI_NO, null, null);
                        if (tree != null)
                        {
                            tree.Tree.UCHIWAKE_NO = udtRet.HON_NO;
                            tree.Tree.KARI_UCHIWAKE_NO = null;
                        }
                    }
                }

                // Only the first remark row with this provisional number is renumbered.
                var uchiwakeDALRIVOBiko = UchiwakeData.UchiwakeDALRIVOBiko
                    .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).DefaultIfEmpty().First();

                if (uchiwakeDALRIVOBiko != null)
                {
                    uchiwakeDALRIVOBiko.UCHIWAKE_NO = udtRet.HON_NO;
                    uchiwakeDALRIVOBiko.KARI_UCHIWAKE_NO = null;
                }

                {
                    // Every detail row with the provisional number is renumbered, not just the
                    // first one.
                    var uchiwakeDetails = UchiwakeData.UchiwakeDetailList
                        .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).ToArray();

                    foreach (var detail in uchiwakeDetails)
                    {
                        detail.UCHIWAKE_NO = udtRet.HON_NO;
                        detail.KARI_UCHIWAKE_NO = null;
                    }
                }

                {
                    var uchiwakeTekiyos = UchiwakeData.UchiwakeTekiyoList
                        .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).ToArray();

                    foreach (var tekiyo in uchiwakeTekiyos)
                    {
                        tekiyo.UCHIWAKE_NO = udtRet.HON_NO;
                        tekiyo.KARI_UCHIWAKE_NO = null;
                    }
                }

                // The keihi and romu lists may be null, so each is checked before filtering.
                if (UchiwakeData.UchiwakeKeihiList != null)
                {
                    var keihis = UchiwakeData.UchiwakeKeihiList
                        .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).ToArray();

                    foreach (var keihi in keihis)
                    {
                        keihi.UCHIWAKE_NO = udtRet.HON_NO;
                        keihi.KARI_UCHIWAKE_NO = null;
                    }
                }

                if (UchiwakeData.UchiwakeRomuList != null)
                {
                    var romus = UchiwakeData.UchiwakeRomuList
                        .Where(A => A.KARI_UCHIWAKE_NO == udtRet.KARI_NO).ToArray();

                    foreach (var romu in romus)
                    {
                        romu.UCHIWAKE_NO = udtRet.HON_NO;
                        romu.KARI_UCHIWAKE_NO = null;
                    }
                }
            });


            //フィールド上の本番リストを更新
            var writeResultRec = new Dictionary<UdtWriteMitsumoriRet, IEnumerable<VmUchiwakeView>>();
            // All view rows are collected for every pair before any KanriNo is changed. Take the
            // pairs 7→3 and 3→9: renumbering in a single pass would turn row 7 into 3, and the
            // lookup for 3 would then catch it again and turn it into 9.
            foreach (var udtRet in writeResult)
            {
                IEnumerable<VmUchiwakeView> uchiwakeViews
                    = UchiwakeView
                      .Where(A => A.KanriNo == udtRet.KARI_NO).ToArray();

                writeResultRec.Add(udtRet, uchiwakeViews);

            }

            foreach (KeyValuePair<UdtWriteMitsumoriRet, IEnumerable<VmUchiwakeView>> keyValue in writeResultRec)
            {
                foreach (VmUchiwakeView uchiwakeView in keyValue.Value)
                {
                    uchiwakeView.KanriNo = keyValue.Key.HON_NO;
                    // With ViewType 0, the tekiyo split values take the final number. Other view
                    // types update the name and remark values on rows whose KanriRowType is not
                    // "T", and they update the tekiyo records on all rows.
                    if (ViewModel.ViewType == 0)
                    {
                        foreach (VmSplitValue tekiyoView in uchiwakeView.Tekiyo.Values)
                        {
                            tekiyoView.No = keyValue.Key.HON_NO;
                            tekiyoView.KariNo = null;
                        }
                    }
                    else
                    {
                        if (uchiwakeView.KanriRowType != "T")
                        {
                            foreach (VmSplitValue uchiwakeName in uchiwakeView.UchiwakeName.Values)
                            {
                                uchiwakeName.No = keyValue.Key.HON_NO;
                                uchiwakeName.KariNo = null;
                            }

                            foreach (VmSplitValue uchiwakeBiko in uchiwakeView.UchiwakeBiko.Values)
                            {
                                uchiwakeBiko.No = keyValue.Key.HON_NO;
                                uchiwakeBiko.KariNo = null;
                            }
                        }

                        foreach (UdtIOUchiwakeTekiyo uchiwakeTekiyo in uchiwakeView.UchiwakeTekiyo.Values)
                        {
                            uchiwakeTekiyo.UCHIWAKE_NO = keyValue.Key.HON_NO;
                            uchiwakeTekiyo.KARI_UCHIWAKE_NO = null;
                        }
                    }
                }
            }

            // What remains is to decide whether the trailing input row or rows were part of this
            // save.
            int findCount = 0;
            VmUchiwakeView inputView = null;
            VmUchiwakeView inputViewUnder = null;

            switch (ViewModel.ViewType)
            {
                // View types 0 and 1 keep a single input row as the last spread row. Its Tag is
                // read as the view row, and its KanriNo, already renumbered above, is compared
                // with the returned final numbers.
                case 0:
                case 1:
                    inputView = spread.Rows[spread.Rows.Count - 1].Tag as VmUchiwakeView;
                    findCount = writeResult
                        .Where(A => A.HON_NO
                            == inputView.KanriNo)
                        .Count();
                    // A match means the input row was just saved as a real record. The row is
                    // removed, and DataControl appends a fresh input row. For example, if the last
                    // row's KanriNo became 12 and some result has HON_NO 12, the row is replaced.
                    if (findCount > 0)
                    {
                        this.UchiwakeView.Remove(inputView);
                        this.DataControl.AddUchiwakeInputRow();
                    }
                    break;
                case 2:
                case 3:
                    // View types 2 and 3 use two rows for input. Only the lower row's KanriNo is
                    // checked, but both rows are removed when it matches.
                    inputView = spread.Rows[spread.Rows.Count - 2].Tag as VmUchiwakeView;
                    inputViewUnder = spread.Rows[spread.Rows.Count - 1].Tag as VmUchiwakeView;
                    findCount = writeResult
                      .Where(A => A.HON_NO
                          == inputViewUnder.KanriNo)
                      .Count();
                    if (findCount > 0)
                    {
                        this.UchiwakeView.Remove(inputView);
                        this.UchiwakeView.Remove(inputViewUnder);
                        this.DataControl.AddUchiwakeInputRow();
                    }
                    // For any other ViewType, the trailing rows are left as they are.
                    break;
            }
        }

        #endregion

		#endregion

    }
}
