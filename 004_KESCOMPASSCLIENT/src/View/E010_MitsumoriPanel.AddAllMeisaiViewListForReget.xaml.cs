/*
 * Loads one uchiwake's web-service detail data into the estimate panel. The subcontractor list and
 * matching detail rows go to ShitaMitControl. Each detail list is then narrowed to rows whose
 * MOTO_TEI_KBN is in ViewModel.MototeiList. One DObjMeisaiViewList is built per distinct parent
 * meisai number, and the uchiwake number is recorded. The isAll flag picks which pair of
 * collections receives the results: _AllMeisaiViewList and _AddedMeisaiViewList, or
 * AllMeisaiViewList and AddedMeisaiViewList.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Controls;
using Infragistics.Controls;
using Infragistics.Windows.DockManager;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        private void addAllMeisaiViewListForReget(long? uchiwakeNo, K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsMeisaiData wsData, bool isAll)
        {
            this.ShitaMitControl.GyoshaList = wsData.ShitaMitsumoriGyoshaList;
            // This reads MeisaiDetailList before the filtering below, so matching uses
            // ShitaMitsumoriKbn, not MototeiList. The from/DefaultIfEmpty/where-not-null form acts
            // as a join: a row is emitted once per matching entry, so two entries with the same
            // HANYO_MEISHO_KBN would list that row twice.
            this.ShitaMitControl.GyoshaMeisaiDetailList = (from A in wsData.MeisaiDetailList
                                                           from B in this.ShitaMitControl.ShitaMitsumoriKbn.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                                           where B != null
                                                           select A).ToList();
            this.ShitaMitControl.ClearUchiwakeData();

            //  元定区分が登録済みのデータのみに絞り込む
            wsData.MeisaiDetailList = (from A in wsData.MeisaiDetailList
                                       from B in this.ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                       where B != null
                                       select A).ToList();
            wsData.MeisaiTekiyoList = (from A in wsData.MeisaiTekiyoList
                                       from B in this.ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                       where B != null
                                       select A).ToArray();
            // From here on KohiDetailList and IshikiDetailList are never null; a null list becomes
            // an empty one, while a null OyaUchiwakeDetailList stays null.
            if (wsData.KohiDetailList != null)
            {
                wsData.KohiDetailList = (from A in wsData.KohiDetailList
                                         from B in this.ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                         where B != null
                                         select A).ToList();
            }
            else
            {
                wsData.KohiDetailList = new List<UdtIOKohiDetail>();
            }
            if (wsData.IshikiDetailList != null)
            {
                wsData.IshikiDetailList = (from A in wsData.IshikiDetailList
                                           from B in this.ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                           where B != null
                                           select A).ToList();
            }
            else
            {
                wsData.IshikiDetailList = new List<UdtIOIshikiDetail>();
            }
            if (wsData.OyaUchiwakeDetailList != null)
            {
                wsData.OyaUchiwakeDetailList = (from A in wsData.OyaUchiwakeDetailList
                                                from B in this.ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty()
                                                where B != null
                                                select A).ToArray();
            }

            // A null OYA_MEISAI_NO is kept as its own group. For example, parent numbers {null, 5,
            // 5, 7} give {null, 5, 7}; if no row has MEISAI_NO 7, that group is skipped and two
            // view objects result.
            var oyaMeisaiNoList = wsData.MeisaiList.Select(A => A.OYA_MEISAI_NO).Distinct().ToArray();
            DObjMeisaiViewList resultDObj = null;
            UdtIOMeisaiInf udtIOMeisaiInf = null;
            foreach (var oyaMeisaiNo in oyaMeisaiNoList)
            {
                // The reset matters because the variable lives outside the loop; without it a
                // null-parent group would reuse the previous group's row.
                udtIOMeisaiInf = null;
                if (oyaMeisaiNo != null)
                {
                    // This yields null when no row has that MEISAI_NO; when several match, the
                    // first in list order is used.
                    udtIOMeisaiInf = wsData.MeisaiList.Where(A => A.MEISAI_NO == oyaMeisaiNo).DefaultIfEmpty().First();
                    if (udtIOMeisaiInf == null)
                    {
                        continue;
                    }
                }

                resultDObj = new DObjMeisaiViewList();
                resultDObj.ViewType = this.ViewModel.ViewType;
                resultDObj.OyaUchiwakeNo = uchiwakeNo;
                resultDObj.OyaMeisaiNo = oyaMeisaiNo;
                // ViewType.Value throws InvalidOperationException if ViewModel.ViewType has no
                // value. For the null-parent group, a null parent row is passed.
                resultDObj.MeisaiViewList = DataControl.GetMeisaiView(resultDObj.ViewType.Value, udtIOMeisaiInf, wsData);
                if (isAll)
                {
                    _AllMeisaiViewList.Add(resultDObj);
                }
                else
                {
                    AllMeisaiViewList.Add(resultDObj);
                }
            }


            // The uchiwake number is recorded even when every group was skipped and no view object
            // was added.
            if (isAll)
            {
                _AddedMeisaiViewList.Add(uchiwakeNo);
            }
            else
            {
                AddedMeisaiViewList.Add(uchiwakeNo);
            }
        }
    }
}
