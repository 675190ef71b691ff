/*
 * Filters the detail lists of a received WsMeisaiData so that only rows whose MOTO_TEI_KBN appears
 * in a lookup list are kept, and passes part of the result to ShitaMitControl. The gyosha detail
 * rows are checked against ShitaMitControl.ShitaMitsumoriKbn. All other lists are checked against
 * ViewModel.MototeiList and written back into wsData in place.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Common;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {

        /// <summary>
        /// Every list is filtered the same way. SelectMany pairs each row with every lookup entry
        /// that has the same code, DefaultIfEmpty supplies a null partner when nothing matches, and
        /// the Where drops the null pairs. A row that matches two lookup entries is kept twice: a
        /// row with code 1 checked against two entries with code 1 gives two copies.
        /// </summary>
        private void removeSpareMeisaiData(WsMeisaiData wsData)
        {
            // 業者一覧
            ShitaMitControl.GyoshaList = wsData.ShitaMitsumoriGyoshaList;

            // 業者明細
            var gyoshaMeisaiDetailList = wsData.MeisaiDetailList.SelectMany(
                    A => ShitaMitControl.ShitaMitsumoriKbn.Where(
                        C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(),
                    (A, B) => new { A, B }).Where(a => a.B != null).Select(a => a.A).ToList();
            // This list is built from the unfiltered MeisaiDetailList, so it must be computed
            // before that list is replaced below.
            ShitaMitControl.GyoshaMeisaiDetailList = gyoshaMeisaiDetailList;

            // 内訳明細
            ShitaMitControl.ClearUchiwakeData();

            // 工費明細
            var meisaiDetailList = wsData.MeisaiDetailList.SelectMany(
                    A => ViewModel.MototeiList.Where(
                        C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(),
                    (A, B) => new { A, B }).Where(a => a.B != null).Select(a => a.A).ToList();
            // From this point on, wsData itself is overwritten, so the caller's object holds the
            // filtered lists afterwards.
            wsData.MeisaiDetailList = meisaiDetailList;

            // 工費摘要
            var meisaiTekiyoList = wsData.MeisaiTekiyoList.SelectMany(
                    A => ViewModel.MototeiList.Where(
                        C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(),
                    (A, B) => new { A, B }).Where(a => a.B != null).Select(a => a.A).ToList();
            wsData.MeisaiTekiyoList = meisaiTekiyoList;

            // 工費費項目
            if (wsData.KohiDetailList != null)
            {
                var kohiDetailList = wsData.KohiDetailList
                    .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                    .Where(a => a.B != null).Select(a => a.A).ToList();
                wsData.KohiDetailList = kohiDetailList;
            }
            else
            {
                // A null list is replaced by an empty one, so later code can iterate
                // KohiDetailList without a null check.
                wsData.KohiDetailList = new List<UdtIOKohiDetail>();
            }

            // 工事識別項目
            if (wsData.IshikiDetailList != null)
            {
                var ishikiDetailList = wsData.IshikiDetailList
                    .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                    .Where(a => a.B != null).Select(a => a.A).ToList();
                wsData.IshikiDetailList = ishikiDetailList;
            }
            else
            {
                // Same as above: a missing IshikiDetailList becomes an empty list rather than
                // staying null.
                wsData.IshikiDetailList = new List<UdtIOIshikiDetail>();
            }

            // 内訳項目
            if (wsData.OyaUchiwakeDetailList != null)
            {
                // Unlike the two lists above, a null OyaUchiwakeDetailList is left null.
                var uchiwakeDetailList = wsData.OyaUchiwakeDetailList
                    .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                    .Where(a => a.B != null).Select(a => a.A).ToList();
                wsData.OyaUchiwakeDetailList = uchiwakeDetailList;
            }
        }
    }
}
