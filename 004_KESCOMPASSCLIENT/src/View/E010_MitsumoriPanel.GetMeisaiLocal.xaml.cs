/*
 * Sends a detail-data request to the web service and also answers detail queries from records
 * already held in AllMeisaiRecList and AllMeisaiKaiList. Every local query goes through
 * getMeisaiRecLocal, which picks the matching records by level. The three flattening helpers then
 * pull out one part of each record: the info, the detail rows or the tekiyo rows.
 */
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Data;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Generic;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using BRATEFEN.Utility;
using System.Linq;
using System.Net.Http;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Command;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using Infragistics.Windows.Ribbon.Events;
using System.Threading;
using DataTable = System.Data.DataTable;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitumorisyoPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Sends wsSel to the detail-data endpoint through the shared client instance, awaits the
        /// reply and deserializes it into WsMeisaiData.
        /// </summary>
        private async Task<WsMeisaiData> getMeisaiDataFromWebAsync(WsMeisaiSelect wsSel)
        {
            //.NET4.5のAsync Await
            var client = EsHttpClient.Instance;

            // The response status is not checked before reading the body, so an error reply
            // reaches GetResponseObject as it is.
            var res = await client.SendRequestAsync(null, ServiceConstant.E010_MITSUMORI_GET_MEISAI_DATA_INF, wsSel);

            var obj = ServiceUtility.GetResponseObject<WsMeisaiData>(res);

            return obj;
        }

        private IEnumerable<DObjMeisaiRec> getMeisaiRecLocal(long? uchiwakeNo, long? meisaiNo, int kaisoKbn)
        {
            // kaisoKbn chooses the filter. 0 matches on MEISAI_NO alone and ignores uchiwakeNo. 1
            // takes rows of the given UCHIWAKE_NO whose OYA_MEISAI_NO is null. 2 takes every row
            // of that UCHIWAKE_NO. ToArray copies the matches into an array when the method is
            // called.
            switch (kaisoKbn)
            {
                case 0:
                    return AllMeisaiRecList.Where(A => A.MeisaiInf.MEISAI_NO == meisaiNo).ToArray();
                case 1:
                    return AllMeisaiRecList.Where(A => A.MeisaiInf.UCHIWAKE_NO == uchiwakeNo && A.MeisaiInf.OYA_MEISAI_NO == null).ToArray();
                case 2:
                    return AllMeisaiRecList.Where(A => A.MeisaiInf.UCHIWAKE_NO == uchiwakeNo).ToArray();
            }
            // Any kaisoKbn other than 0, 1 or 2 reaches this return and yields null.
            return null;
        }

        private IEnumerable<UdtIOMeisaiInf> getMeisaiInfLocal(long? uchiwakeNo, long? meisaiNo, int kaisoKbn)
        {
            // The helpers enumerate recs directly, so callers must pass kaisoKbn 0, 1 or 2.
            var recs = getMeisaiRecLocal(uchiwakeNo, meisaiNo, kaisoKbn);

            List<UdtIOMeisaiInf> list = new List<UdtIOMeisaiInf>();

            foreach (var rec in recs)
            {
                list.Add(rec.MeisaiInf);
            }

            return list;
        }
        private IEnumerable<UdtIOMeisaiDetail> getMeisaiDetailLocal(long? uchiwakeNo, long? meisaiNo, int kaisoKbn)
        {
            var recs = getMeisaiRecLocal(uchiwakeNo, meisaiNo, kaisoKbn);

            List<UdtIOMeisaiDetail> list = new List<UdtIOMeisaiDetail>();

            foreach (var rec in recs)
            {
                // AddRange joins every record's detail rows into one list, so two records holding
                // 3 and 2 rows give 5.
                list.AddRange(rec.MeisaiDetail);
            }

            return list;
        }

        private IEnumerable<UdtIOMeisaiTekiyo> getMeisaiTekiyoLocal(long? uchiwakeNo, long? meisaiNo, int kaisoKbn)
        {
            var recs = getMeisaiRecLocal(uchiwakeNo, meisaiNo, kaisoKbn);

            List<UdtIOMeisaiTekiyo> list = new List<UdtIOMeisaiTekiyo>();

            foreach (var rec in recs)
            {
                // Joins the tekiyo rows the same way, keeping record order.
                list.AddRange(rec.MeisaiTekiyo);
            }

            return list;
        }

        private UdtUchiwakemeisaiKaiJugde getMeisaiKaiInfLocal(long? uchiwakeNo, long? meisaiNo)
        {
            // Lifted == on long? matches null to null, so a null uchiwakeNo finds rows whose
            // UCHIWAKE_NO is null. If nothing matches, the result is the type's default value.
            UdtUchiwakemeisaiKaiJugde kaiInf = AllMeisaiKaiList.Where(
                   A => A.UCHIWAKE_NO == uchiwakeNo && A.MEISAI_NO == meisaiNo).DefaultIfEmpty().FirstOrDefault();
            return kaiInf;
        }

        CancellationTokenSource bgSettingViewCTS { get; set; }

        private bool ignoreBackgroundSettingView { get; set; }

        private async void bgSettingViewAsync(WsMeisaiSelect wsSel)
        {
        }
    }
}
