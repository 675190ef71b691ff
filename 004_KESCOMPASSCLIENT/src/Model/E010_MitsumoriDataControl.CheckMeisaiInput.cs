/*
 * Decides from the loaded estimate data whether a detail line may become a parent or take input,
 * renumbers display order around an active row, negates quantities, and checks column links for
 * loops. Each line check first collects the MeisaiDetailList rows that share the line's MEISAI_NO
 * and KARI_MEISAI_NO, sorted by MOTO_TEI_KBN. The VmMeisaiView and UdtIOMeisaiInf overloads both
 * end in the DObjMeisaiRec overload. The loop check writes a trial value into copied detail rows
 * and follows links recursively, up to a depth taken from the HanyoNameList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

namespace K_ESCOMPASS_CLIENT.Model
{
    using Common = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
    using UDT = K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
    using ClientConstant = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant;
    using KkCommon = SYMETEC_COMMON_LIB.Utility.CommonUtility;
    using K_ESCOMPASS_CLIENT_LIB.Utility;
    using BRATEFEN.Utility;

    /// <summary>
    /// 見積入力のデータモデル管理クラス
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 明細親塗可能チェック
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        public bool CanHaveMeisaiChild(VmMeisaiView vmView)
        {
            // Wraps the view's header in a DObjMeisaiRec so rows from the grid go through the same
            // rule as the DObjMeisaiRec overload.
            DObjMeisaiRec rec = new DObjMeisaiRec();
            rec.MeisaiInf = vmView.MeisaiKihon;
            // A detail row belongs to this line only if both MEISAI_NO and KARI_MEISAI_NO match.
            // If nothing matches, the list is empty, and the DObjMeisaiRec overload refuses the
            // line.
            rec.MeisaiDetail = MeisaiData.MeisaiDetailList
                .Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO && A.KARI_MEISAI_NO == rec.MeisaiInf.KARI_MEISAI_NO)
                .OrderBy(A => A.MOTO_TEI_KBN).ToList();

            return CanHaveMeisaiChild(rec);
        }

        /// <summary>
        /// 明細親塗可能チェック
        /// </summary>
        /// <param name="meisaiKihon"></param>
        /// <returns></returns>
        public bool CanHaveMeisaiChild(UDT.UdtIOMeisaiInf meisaiKihon)
        {
            DObjMeisaiRec rec = new DObjMeisaiRec();
            rec.MeisaiInf = meisaiKihon;
            rec.MeisaiDetail = MeisaiData.MeisaiDetailList
                .Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO && A.KARI_MEISAI_NO == rec.MeisaiInf.KARI_MEISAI_NO)
                .OrderBy(A => A.MOTO_TEI_KBN).ToList();

            bool bRet = CanHaveMeisaiChild(rec);
            return bRet;
        }

        /// <summary>
        /// 明細入力できるかのチェック(True…WARNINGではない)
        /// </summary>
        /// <param name="vmView"></param>
        /// <returns></returns>
        public bool CheckMeisaiInput(VmMeisaiView vmView)
        {
            // Unlike CanHaveMeisaiChild, this check ignores the header flags and looks only at the
            // amount-category rows on one MOTO_TEI_KBN side.
            DObjMeisaiRec rec = new DObjMeisaiRec();
            bool ret = true;
            rec.MeisaiInf = vmView.MeisaiKihon;
            rec.MeisaiDetail = MeisaiData.MeisaiDetailList
                .Where(A => A.MEISAI_NO == rec.MeisaiInf.MEISAI_NO && A.KARI_MEISAI_NO == rec.MeisaiInf.KARI_MEISAI_NO)
                .OrderBy(A => A.MOTO_TEI_KBN).ToList();

            int Count = 0;
            // With SystemType 0 and the BUSAN option code, rows with MOTO_TEI_KBN 1 are counted.
            // In every other setup, rows with MOTO_TEI_KBN 0 are counted, using the same six
            // categories.
            if (App.Current.SystemType == 0 &&
                App.Current.OptionCode == ClientConstant.OPT_CODE.BUSAN)
            {
                Count = rec.MeisaiDetail.Where(A => (A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.GOKEI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.FUTAI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.IPPANKANRI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.RECYCLE ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.HOUTE ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.SETEIKAKAKU) &&
                                                    A.MOTO_TEI_KBN == 1).Count();
            }
            else
            {
                Count = rec.MeisaiDetail.Where(A => (A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.GOKEI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.FUTAI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.IPPANKANRI ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.RECYCLE ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.HOUTE ||
                                                     A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.SETEIKAKAKU) &&
                                                    A.MOTO_TEI_KBN == 0).Count();
            }

            //３, １０～１４の場合は、下限ドロップダウンリストにて入力・編集ＯＫ
            if (Count == 0)
            {
                // If no qualifying row exists on the chosen side, the result is false; this
                // includes an empty detail list.
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 明細親塗可能チェック
        /// </summary>
        /// <param name="rec"></param>
        /// <returns></returns>
        public bool CanHaveMeisaiChild(DObjMeisaiRec rec)
        {
            // The header flags are tested before the detail rows, so KARAGYO_FLG or any nonzero
            // MEISAI_ZOKUSEI_KBN refuses the line at once.
            if (rec.MeisaiInf.KARAGYO_FLG == true) return false;
            if (rec.MeisaiInf.MEISAI_ZOKUSEI_KBN != 0) return false;

            //見出しのみか？
            int mdlCnt;
            mdlCnt = rec.MeisaiDetail.Where(A => A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.MIDASHI).Count();
            // A line whose rows are all MIDASHI is refused. An empty detail list gives 0 == 0 and
            // is also refused here.
            if (mdlCnt == rec.MeisaiDetail.Count()) return false;

            // This early return comes after the header and heading-only checks, so a
            // combined-member line still fails if any of those checks failed.
            if (rec.MeisaiInf.KUMIAWASE_BUZAI_FLG == true) return true;   //組合せ部材は無条件OK

            //【明細科目区分】が下記のいずれかが最低１つはないとOUT
            //  ３：   合計
            // １０：   付帯工事
            // １１：   一般管理費
            // １２：   リサイクル費
            // １３：   法定福利費
            // １４：   設計価格
            int cnt;
            // Counts matching rows on both MOTO_TEI_KBN sides, whereas CheckMeisaiInput counts
            // only one side.
            cnt = rec.MeisaiDetail.Where(A => A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.GOKEI ||
                                              A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.FUTAI ||
                                              A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.IPPANKANRI ||
                                              A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.RECYCLE ||
                                              A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.HOUTE ||
                                              A.MEISAI_KIN_UCHI_KBN == ClientConstant.KIN_UCHI_KBN.SETEIKAKAKU).Count();
            if (cnt == 0) 
                return false;

            return true;
        }

        /// <summary>
        /// 内訳表示順最大値をずらす
        /// </summary>
        /// <param name="shiftCnt"></param>
        public void ShiftUchiwakeDispNo(int actIdx, int shiftCnt)
        {
            // sNo is one more than the number of rows above actIdx; for example, four rows above
            // gives 5.
            int sNo = GetUchiwakeDispNoByActiveRow(actIdx);

            // The range starts at actIdx with a null end bound and the same false flag that
            // GetUchiwakeDispNoByActiveRow passes.
            IEnumerable<UDT.UdtIOUchiwakeInf> list = GetUchiwakeKihonByViewRange(actIdx, default(int?), false);

            foreach (UDT.UdtIOUchiwakeInf udKhn in list)
            {
                // Rows from actIdx onward get consecutive numbers starting at sNo + shiftCnt. With
                // sNo 5 and shiftCnt 2, they become 7, 8, 9, and 5 and 6 stay unused.
                udKhn.DISP_NO = sNo + shiftCnt;
                sNo++;
            }
        }

        /// <summary>
        /// 明細表示順最大値をずらす
        /// </summary>
        /// <param name="shiftCnt"></param>
        public void ShiftMeisaiDispNo(int actIdx, int shiftCnt)
        {
            int sNo = GetMeisaiDispNoByActiveRow(actIdx);

            IEnumerable<UDT.UdtIOMeisaiInf> list = GetMeisaiKihonByViewRange(actIdx, default(int?), false);

            foreach (UDT.UdtIOMeisaiInf udKhn in list)
            {
                // Applies the same numbering as ShiftUchiwakeDispNo, but to UdtIOMeisaiInf rows.
                udKhn.DISP_NO = sNo + shiftCnt;
                sNo++;
            }
        }

        /// <summary>
        /// アクティブ行から内訳の表示No新規値を取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public int GetUchiwakeDispNoByActiveRow(int rowIdx)
        {
            // Counts the rows returned for the range ending at rowIdx - 1 and adds one. If no rows
            // are returned, the result is 1.
            int newNo = GetUchiwakeKihonByViewRange(default(int?), rowIdx - 1, false).Count() + 1;
            return newNo;
        }

        /// <summary>
        /// アクティブ行から明細の表示No新規値を取得
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <returns></returns>
        public int GetMeisaiDispNoByActiveRow(int rowIdx)
        {
            int newNo = GetMeisaiKihonByViewRange(default(int?), rowIdx - 1, false).Count() + 1;
            return newNo;
        }
       
        /// <summary>
        /// 明細数量をマイナスにする
        /// </summary>
        /// <param name="kihonList"></param>
        public void SetMeisaiMinus(IEnumerable<UDT.UdtIOMeisaiInf> kihonList)
        {
            // Pairs every detail row with every kihonList entry and keeps the pairs whose two
            // numbers match. ToList completes the query before any quantity is changed. A row
            // matched by two identical entries appears twice and is negated twice, ending at its
            // starting value.
            foreach (var udMdl in MeisaiData.MeisaiDetailList
                .SelectMany(A => kihonList, (A, B) => new { A, B })
                  .Where(a => a.A.MEISAI_NO == a.B.MEISAI_NO &&
                              a.A.KARI_MEISAI_NO == a.B.KARI_MEISAI_NO)
                  .Select(a => a.A).ToList())
            {
                // Multiplying by -1 flips the sign either way, so 3 becomes -3 and -3 becomes 3.
                udMdl.MEISAI_SU = udMdl.MEISAI_SU * (-1);
            }
        }

        /// <summary>
        /// 列連動の循環チェック
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="colName"></param>
        /// <param name="val"></param>
        /// <returns></returns>
        public bool IsRendoJunkan(int rowIdx, string colName, int val)
        {
            // The depth limit is the entry count from GetHanyoNameList for 1, minus one. For
            // example, four entries allow three steps.
            int maxCnt = HanyoNameUtility.GetHanyoNameList(MitsumoriInitData.HanyoNameList, 1, false).Count() - 1;
            // The header's MototeiKbn picks the detail row to edit, and its ItemName names the
            // property that is written and then followed.
            DObjMitsumoriColumnHeader header = Common.GetColumnHeaderInfo(colName);
            if (DataKbn == Common.DATA_KBN.UCHIWAKE)
            {
                VmUchiwakeView vmView = GetUchiwakeViewMainRow(rowIdx, true);
                // The trial value goes into the result of KkCommon.DeepCopy rather than into
                // vmView.UchiwakeDetail, so the check sees the proposed state.
                var detail = KkCommon.DeepCopy(vmView.UchiwakeDetail.Select(A => A.Value));

                // First throws if no detail row has the header's MototeiKbn.
                var rec = detail.Where(A => A.MOTO_TEI_KBN == header.MototeiKbn).First();
                // Writes val by reflection, so ItemName must name a property that accepts a boxed
                // int.
                rec.GetType().GetProperty(header.ItemName).SetValue(rec, (object)val);

                // The walk starts at depth 1 from the rows whose MOTO_TEI_KBN equals val. A false
                // result means the links from val ran past maxCnt steps.
                return chkUchiwakeJunkan(maxCnt, 1, detail, val, header.ItemName);
            }
            else
            {
                VmMeisaiView vmView = GetMeisaiViewMainRow(rowIdx, true);
                var detail = KkCommon.DeepCopy(vmView.MeisaiDetail.Select(A => A.Value));

                var rec = detail.Where(A => A.MOTO_TEI_KBN == header.MototeiKbn).First();
                rec.GetType().GetProperty(header.ItemName).SetValue(rec, (object)val);

                // Performs the same copy, write and walk for the meisai grid, through
                // chkMeisaiJunkan.
                return chkMeisaiJunkan(maxCnt, 1, detail, val, header.ItemName);
            }
        }

        /// <summary>
        /// 内訳トラン用順環チェック
        /// </summary>
        /// <param name="maxCnt"></param>
        /// <param name="cnt"></param>
        /// <param name="detailList"></param>
        /// <param name="kbn"></param>
        /// <returns></returns>
        private bool chkUchiwakeJunkan(int maxCnt, int cnt, IEnumerable<UDT.UdtIOUchiwakeDetail> detailList,int? kbn, string itemName)
        {
            // Going past maxCnt means the chain kept going, as a loop does. With maxCnt 3, row 0
            // pointing to 2 and row 2 pointing to 0 reach depth 4, so the result is false.
            if (cnt > maxCnt) return false;

            // If no row has MOTO_TEI_KBN equal to kbn, the loop is skipped and this branch ends
            // with true.
            IEnumerable<UDT.UdtIOUchiwakeDetail> list = detailList.Where(A => A.MOTO_TEI_KBN == kbn).ToList();

            int? newkbn = null;
            foreach(UDT.UdtIOUchiwakeDetail Rec in list)
            {
                // Reads each linked row's ItemName value as int?, and the recursive call follows
                // it one level deeper.
                newkbn = (int?)Rec.GetType().GetProperty(itemName).GetValue(Rec);
                // A single failing branch fails the whole walk.
                if (chkUchiwakeJunkan(maxCnt, cnt + 1, detailList, newkbn, itemName) == false)
                    return false;
            }
            // Reached only when every branch ended at a value with no row, within the depth limit.
            return true;
        }
    }
}
