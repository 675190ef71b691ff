/*
 * Assembles a WsWriteMitsumoriPrm for saving from the panel's current state: BukenInfo,
 * BukenSetei, the BukenInitData settings details, the MeisaiData breakdown rows, line items and
 * their details, and the Kohi and Ishiki details. Most collections are filtered by their UPDATE_CD
 * flag, so only rows with a change mark are sent. Line items are gathered per parent key pair, and
 * deleted children are marked "D" in place before the cost and staffing details are joined against
 * them. In GYOUSHABETSU mode, DISP_NO values are restored from keepMeisaiInfList before the items
 * are attached.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;
using System.Windows.Media.Animation;
using Infragistics.Windows.DockManager;
using Infragistics.Windows.Ribbon.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    [SuppressMessage( "ReSharper", "RedundantExplicitArrayCreation" )]
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns a new object each call, but it also writes to shared panel data: UPDATE_CD on
        /// deleted line items and, in GYOUSHABETSU mode, DISP_NO on matched items.
        /// </summary>
        private K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteMitsumoriPrm createWriteMeisaiData()
        {
            K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteMitsumoriPrm MITSUMORI =
                new K_ESCOMPASS_COMMON_LIB.DataObject.WebService.WsWriteMitsumoriPrm();
            MITSUMORI.BukenNo = this.BukenInfo.BUKEN_NO;
            MITSUMORI.BukenInf = this.BukenInfo;
            // BukenSetei is attached only when its UPDATE_CD is non-empty; otherwise the field is
            // left at the new object's default.
            if(!string.IsNullOrEmpty( this.BukenSetei.UPDATE_CD )){
                MITSUMORI.BukenSetei = this.BukenSetei;
            }
            // Only "U" rows are sent here, whereas UchiwakeInf below takes any non-null flag, so
            // breakdown rows marked "D" are sent too.
            MITSUMORI.BukenSeteiDetail = (from A in this.BukenInitData.BukenSeteiDetail
                where A.UPDATE_CD == "U"
                select A)
                .ToArray();
            MITSUMORI.UchiwakeInf = (from A in this.MeisaiData.OyaUchiwakeList
                where A.UPDATE_CD != null
                select A)
                .ToList();
            // First() throws InvalidOperationException when OyaUchiwakeList is empty. When the
            // first breakdown row is marked "D", no UchiwakeDetail is attached.
            var OyaUchiwake = this.MeisaiData.OyaUchiwakeList.First();
            if(OyaUchiwake.UPDATE_CD != "D"){
                MITSUMORI.UchiwakeDetail = (from A in this.MeisaiData.OyaUchiwakeDetailList
                    where A.UPDATE_CD == "U"
                    select A)
                    .ToList();
            }
            // Distinct keeps the first occurrence, so parents follow their first child's order.
            // For children (MEISAI_NO 1, parent 5), (2, parent 3) and (3, parent 5), parent 5 is
            // visited before parent 3.
            var OyaMeisai = (from A in this.MeisaiData.MeisaiList
                orderby A.MEISAI_NO, A.KARI_MEISAI_NO
                select new{A.OYA_MEISAI_NO, A.OYA_KARI_MEISAI_NO})
                .Distinct()
                .ToList();
            List<UdtIOMeisaiInf> MeisaiList = new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiInf>();
            List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail> MeisaiDetailList =
                new List<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOMeisaiDetail>();
            foreach(var oyaMeisai in OyaMeisai){
                var maxDispNo = this.MeisaiData.MeisaiList.Where(A => {
                        if(oyaMeisai.OYA_MEISAI_NO == null) return false;
                        return A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                               && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO;
                    })
                    .Select(A => A.DISP_NO)
                    .Max();
                // This takes every child of the parent except the IS_DELETED rows, which are
                // marked and appended below.
                MeisaiList.AddRange(from A in this.MeisaiData.MeisaiList
                    where A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                          && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                          && !A.IS_DELETED
                    orderby A.MEISAI_NO, A.KARI_MEISAI_NO
                    select A);
                //親明細削除されているものも含む
                var ChildDelMeisaiInf = this.MeisaiData.MeisaiList.Where(
                    A => A.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                         && A.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO && A.IS_DELETED).ToList();
                // This changes the shared MeisaiData items, so the Kohi and Ishiki joins further
                // down skip these deleted rows.
                foreach(var c in ChildDelMeisaiInf){
                    c.UPDATE_CD = "D";
                }
                MeisaiList.AddRange(ChildDelMeisaiInf);
                // Details are matched to items on the MEISAI_NO and KARI_MEISAI_NO pair with no
                // UPDATE_CD filter, so details of deleted children are included as well.
                MeisaiDetailList.AddRange((from A in this.MeisaiData.MeisaiDetailList
                                           join B in this.MeisaiData.MeisaiList
                        on new{A.MEISAI_NO, A.KARI_MEISAI_NO}
                        equals new{B.MEISAI_NO, B.KARI_MEISAI_NO}
                    where B.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                          && B.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                    select new{A, B}).Select(a => a.A).ToList());
                // GaibuMeisaiDetailList may be null; when present, its rows are appended after the
                // regular details for the same parent.
                if(this.MeisaiData.GaibuMeisaiDetailList != null){
                    MeisaiDetailList.AddRange((from A in this.MeisaiData.GaibuMeisaiDetailList
                                               join B in this.MeisaiData.MeisaiList
                            on new{A.MEISAI_NO, A.KARI_MEISAI_NO}
                            equals new{B.MEISAI_NO, B.KARI_MEISAI_NO}
                        where B.OYA_MEISAI_NO == oyaMeisai.OYA_MEISAI_NO
                              && B.OYA_KARI_MEISAI_NO == oyaMeisai.OYA_KARI_MEISAI_NO
                        select new{A, B}).Select(a => a.A).ToList());
                }
            }
            
            // Each item whose MEISAI_NO appears in keepMeisaiInfList takes the DISP_NO of the
            // first matching entry; items with no match keep their current DISP_NO.
            if(this.ShoriMode == K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU){
                if(MeisaiList != null){
                    foreach(var m in MeisaiList){
                        if(keepMeisaiInfList.Any(x => x.MEISAI_NO == m.MEISAI_NO)){
                            m.DISP_NO = keepMeisaiInfList.Where(x => x.MEISAI_NO == m.MEISAI_NO).Select(x => x.DISP_NO).First();
                        }
                    }
                }
            }
            MITSUMORI.MeisaiInf = MeisaiList;
            //明細付帯備考リストを追加
            MITSUMORI.MeisaiDALRIVOBikoList = this.MeisaiData.MeisaiDALRIVOBiko;
            MITSUMORI.MeisaiDetail = MeisaiDetailList;
            // When TekiyoUpdateFlg is off, an empty list is sent rather than null.
            if(this.MitsumoriCalc.TekiyoUpdateFlg){
                MITSUMORI.MeisaiTekiyo = this.diffMeisaiTekiyo();
            }else{
                MITSUMORI.MeisaiTekiyo = new List<UdtIOMeisaiTekiyo>();
            }
            //費目明細
            MITSUMORI.KohiDetail = (from A in this.MeisaiData.KohiDetailList
                                    join B in this.MeisaiData.MeisaiList
                        on new{A.MEISAI_NO, A.KARI_MEISAI_NO}
                        equals new{B.MEISAI_NO, B.KARI_MEISAI_NO}
                    where A.UPDATE_CD != null && B.UPDATE_CD != "D"
                    select new{A, B}).Select(a => a.A).ToList();
            //維持員数明細
            MITSUMORI.IshikiDetail = (from A in this.MeisaiData.IshikiDetailList
                                      join B in this.MeisaiData.MeisaiList
                        on new{A.MEISAI_NO, A.KARI_MEISAI_NO}
                        equals new{B.MEISAI_NO, B.KARI_MEISAI_NO}
                    where A.UPDATE_CD != null && B.UPDATE_CD != "D"
                    select new{A, B}).Select(a => a.A).ToList();
            // Left empty because deleted children are already sent inside MeisaiInf with UPDATE_CD
            // "D".
            MITSUMORI.ChildDelMeisaiInf = new List<UdtIOMeisaiInf>();
            //行番号、用途行番号の振り直し
            MITSUMORI.UchiwakeDispNo = new List<UdtUchiwakeDispNo>();
            // Both renumbering lists are sent empty from here.
            MITSUMORI.MeisaiDispNo = new List<UdtMeisaiDispNo>();
            return MITSUMORI;
        }
    }
}
