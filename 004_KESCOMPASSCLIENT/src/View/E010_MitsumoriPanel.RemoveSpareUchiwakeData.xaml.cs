/*
 * Filters the breakdown lists of a WsUchiwakeData, keeping only rows whose MOTO_TEI_KBN equals
 * some HANYO_MEISHO_KBN in a lookup list. The detail rows are first matched against
 * ShitaMitControl.ShitaMitsumoriKbn and stored as ShitaMitControl.GyoshaUchiwakeDetailList, then
 * ShitaMitControl.ClearMeisaiData is called. After that, wsData's own lists are narrowed in place
 * against ViewModel.MototeiList; null expense and labour lists become empty lists, while a null
 * parent detail list stays null.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Threading;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic.FileIO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// 登録データの摘要・内訳の空データを削除する
        /// </summary>
        /// <param name="wsData"></param>
        private void removeSpareUchiwakeData(WsUchiwakeData wsData)
        {
            // 下見積しか呼び出されないため
            // 下見積区分リストに一致しないデータを削除する
            ShitaMitControl.GyoshaUchiwakeDetailList = wsData.UchiwakeDetailList
                .SelectMany(A => ShitaMitControl.ShitaMitsumoriKbn.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();

            wsData.UchiwakeTekiyoList
                .SelectMany(A => ShitaMitControl.ShitaMitsumoriKbn.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();

            // The shita-mitsumori list above is built from wsData.UchiwakeDetailList before that
            // list is narrowed against MototeiList below, so reordering these steps would change
            // which rows ShitaMitControl receives.
            ShitaMitControl.ClearMeisaiData();

            // 前回作った全変動費の内訳データも同じにする
            wsData.UchiwakeDetailList = wsData.UchiwakeDetailList
                .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();
            // Each SelectMany with DefaultIfEmpty pairs a row with every matching lookup entry, or
            // with null when none match, and the null filter drops the unmatched rows. For
            // example, a row with code "3" against lookup codes "1" and "2" is dropped. A row
            // matching two lookup entries with the same code is kept twice.
            wsData.UchiwakeTekiyoList = wsData.UchiwakeTekiyoList
                .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();

            // A null list is replaced with an empty list rather than filtered.
            if (wsData.UchiwakeKeihiList != null)
            {
                wsData.UchiwakeKeihiList = wsData.UchiwakeKeihiList
                .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();
            }
            else
            {
                wsData.UchiwakeKeihiList = new List<UdtIOUchiwakeKeihiInf>();
            }

            if (wsData.UchiwakeRomuList != null)
            {
                wsData.UchiwakeRomuList = wsData.UchiwakeRomuList
                .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();
            }
            else
            {
                wsData.UchiwakeRomuList = new List<UdtIOUchiwakeRomuInf>();
            }

            // Unlike the lists above, a null parent detail list is left as null.
            if (wsData.OyaUchiwakeDetailList != null)
            {
                wsData.OyaUchiwakeDetailList = wsData.OyaUchiwakeDetailList
                .SelectMany(A => ViewModel.MototeiList.Where(C => A.MOTO_TEI_KBN == C.HANYO_MEISHO_KBN).DefaultIfEmpty(), (A, B) => new { A, B })
                .Where(a => a.B != null)
                .Select(a => a.A)
                .ToList();
            }

        }
    }
}
