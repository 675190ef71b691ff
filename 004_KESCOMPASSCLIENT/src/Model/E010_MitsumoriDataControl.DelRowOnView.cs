/*
 * Deletes lines from the view collections and from the calculation data. DelRowOnMeisaiData
 * collects the given line's record, plus each descendant line not marked with UPDATE_CD "D",
 * through getMeisaiRecList and the recursive getMeisaiRecRepeat, and passes each record to
 * MitsumoriCalc.DelMeisaiData. DelRowOnView drops InvalidProperties entries tied to the line's
 * detail objects, then removes MeisaiView rows with the line's KanriNo. delRowOnView does the same
 * KanriNo removal on UchiwakeView.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Collections.ObjectModel;







using KBD =SYMETEC_COMMON_LIB.DataObject;




using UT =K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using DN =K_ESCOMPASS_COMMON_LIB.DataObject.DObject;

using System.Windows;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class E010_MitsumoriDataControl
    {

        //内訳ビュー削除
        private void delRowOnView(VmUchiwakeView vmMain)
        {
            // Pairs each row with its position, keeps rows whose KanriNo equals the target's, and
            // orders them from the highest position down.
            var _dicUchiwake = UchiwakeView.Select((n, index) => new { index, n }).ToDictionary(A => A.index, A => A.n).Where(A => A.Value.KanriNo == vmMain.KanriNo).OrderByDescending(A => A.Key);
            // ToArray fixes the set of rows to remove before any Remove call runs.
            var _delUchiwake = _dicUchiwake.Select(A => A.Value).ToArray();

            foreach (var item in _delUchiwake)
            {
                UchiwakeView.Remove(item);
            }
        }

        //明細データ削除
        public void DelRowOnMeisaiData(VmMeisaiView vmView)
        {
            // The list holds the line's own record first, then its descendants depth-first, so
            // DelMeisaiData receives a parent before its children.
            var _recList = this.getMeisaiRecList(vmView.MeisaiKihon);

            foreach (var rec in _recList)
            {
                this.MitsumoriCalc.DelMeisaiData(rec);
            }
        }

        //明細ビューの削除
        public void DelRowOnView(VmMeisaiView vmMain)
        {

            //エラーから、削除した明細を消す
            var _delIndexList = new List<int>();
            int i = 0;
            // Positions are counted by hand because entries are removed by index afterwards.
            foreach (var item in Panel.MitsumoriCalc.InvalidProperties)
            {
                // An entry is selected when its MeisaiObject is one of the values in the deleted
                // line's MeisaiDetail.
                if (vmMain.MeisaiDetail.ContainsValue(item.MeisaiObject))
                {
                    _delIndexList.Add(i);
                }

                i++;
            }
            // Removing from the highest index down keeps the stored indices valid: with hits at 1
            // and 3, removing 1 first would shift the old 3 to 2.
            foreach (var index in _delIndexList.OrderByDescending(A => A))
            {
                Panel.MitsumoriCalc.InvalidProperties.RemoveAt(index);
            }

            //明細ビューから、削除した明細を削除する
            {
                // Same KanriNo match as for UchiwakeView, collected into a list before any row is
                // removed.
                var _dicMeisai = MeisaiView.Select((n, index) => new { index, n }).ToDictionary(A => A.index, A => A.n).Where(A => A.Value.KanriNo == vmMain.KanriNo).OrderByDescending(A => A.Key);
                var _delMeisai = _dicMeisai.Select(A => A.Value).ToList();

                foreach (var item in _delMeisai)
                {
                    MeisaiView.Remove(item);
                }

            }

        }

        //修正時に、明細Noが一致するデータを取る
        private IEnumerable<DN.DObjMeisaiRec> getMeisaiRecList(UT.UdtIOMeisaiInf udtInf)
        {

            var Records = new List<DN.DObjMeisaiRec>();

            DN.DObjMeisaiRec Record = null;

            Record = new DN.DObjMeisaiRec();

            Record.MeisaiInf = udtInf;
            // Detail, tekiyo, kohi and ishiki rows belong to a line when both MEISAI_NO and
            // KARI_MEISAI_NO match it.
            Record.MeisaiDetail = this.MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                 && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

            Record.MeisaiTekiyo = this.MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                 && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

            Record.KohiDetail = this.MeisaiData.KohiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

            Record.IshikiDetail = this.MeisaiData.IshikiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                 && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();


            // The starting line is added whatever its UPDATE_CD is; only descendants are filtered
            // on "D".
            Records.Add(Record);

            this.getMeisaiRecRepeat(Records, udtInf);

            return Records;
        }

        private void getMeisaiRecRepeat(List<DN.DObjMeisaiRec> records, UT.UdtIOMeisaiInf oyaInf)
        {
            // Children are lines whose OYA_MEISAI_NO and OYA_KARI_MEISAI_NO equal the parent's
            // number pair and whose UPDATE_CD is not "D".
            var _MeisaiInfList = this.MeisaiData.MeisaiList.Where(A => A.UPDATE_CD != "D"
                                                                 && A.OYA_MEISAI_NO == oyaInf.MEISAI_NO
                                                                 && A.OYA_KARI_MEISAI_NO == oyaInf.KARI_MEISAI_NO
                                                                 ).ToList();

            DN.DObjMeisaiRec Record = null;

            foreach (var udtInf in _MeisaiInfList)
            {
                Record = new DN.DObjMeisaiRec();

                Record.MeisaiInf = udtInf;
                Record.MeisaiDetail = this.MeisaiData.MeisaiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                     && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

                Record.MeisaiTekiyo = this.MeisaiData.MeisaiTekiyoList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                     && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

                Record.KohiDetail = this.MeisaiData.KohiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                    && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();

                Record.IshikiDetail = this.MeisaiData.IshikiDetailList.Where(A => A.MEISAI_NO == udtInf.MEISAI_NO
                                                                     && A.KARI_MEISAI_NO == udtInf.KARI_MEISAI_NO).ToList();


                records.Add(Record);

                // Recursing before the next sibling gives depth-first order: parent A with
                // children B and C, where B has child D, yields A, B, D, C.
                this.getMeisaiRecRepeat(records, udtInf);
            }

        }


    }
}
