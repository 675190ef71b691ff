/*
 * Refreshes the automatically applied cost rows for one detail line. It asks
 * GetKohiDetailInitialAsync for fresh rows and merges them into kesanClass.KohiDetailList, tagging
 * each with an update code ("I", "U" or "D"). It then rebuilds VmkohiList and binds the spread
 * grid. It returns false, changing nothing, when the fetch yields null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_CLIENT.Model;
using Microsoft.VisualBasic;
using SYMETEC_COMMON_LIB.DataObject;
using System.Net.Http;
using System.Net.Http.Headers;
using SYMETEC_COMMON_LIB.DataObject.Base;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Security.Principal;
using System.Collections;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E014_010_MeisaiShosai.xaml の相互作用ロジック
    /// </summary>
    public partial class E014_010_MeisaiShosai : E000_MitWindow
    {
        /// <summary>
        /// 非同期共通処理
        /// </summary>
        public async Task<bool> SetJigyoKohi(UdtIOMeisaiInf meisaiInf)
        {
            var prmKohiInitialList = new UdtKohiDetailInitialPrm();
            prmKohiInitialList.BUKEN_NO = meisaiInf.BUKEN_NO;
            prmKohiInitialList.MEISAI_NO = meisaiInf.MEISAI_NO;
            prmKohiInitialList.KARI_MEISAI_NO = meisaiInf.KARI_MEISAI_NO;
            prmKohiInitialList.MEISHO_CD = meisaiInf.MEISHO_CD;
            prmKohiInitialList.TEKIYO_CD = meisaiInf.TEKIYO_CD;
            prmKohiInitialList.YOTO_CD = meisaiInf.YOTO_CD;
            prmKohiInitialList.SEKO_CD = meisaiInf.SEKO_CD;
            // First() throws if OyaUchiwakeList is empty, so at least one parent breakdown row
            // must exist.
            prmKohiInitialList.SHUMOKU_CD = this.meisaiCalcData.OyaUchiwakeList.First().SHUMOKU_CD;
            prmKohiInitialList.KAMOKU_CD = meisaiInf.KAMOKU_CD;
            prmKohiInitialList.NAIGAI_KBN = meisaiInf.NAIGAI_KBN;
            prmKohiInitialList.BUI_CD = meisaiInf.BUI_CD;
            var prmKohiInitialLists = new List<UdtKohiDetailInitialPrm>();
            prmKohiInitialLists.Add(prmKohiInitialList);

            //自動掛け
            IEnumerable<UdtIOKohiDetail> kohiDetailEntitiyList = await this.GetKohiDetailInitialAsync(prmKohiInitialLists);
            // A null result ends the call before the stored list or the grid is touched.
            if (kohiDetailEntitiyList == null)
            {
                return false;
            }

            if (kesanClass.KohiDetailList != null && kesanClass.KohiDetailList.Count > 0)
            {
                // ToArray takes a snapshot because rows are removed from the list while it is
                // walked.
                foreach (var oldKohi in kesanClass.KohiDetailList.ToArray())
                {
                    // Old and new rows are paired by EQUAL_KEY. DefaultIfEmpty().First() gives
                    // null when no new row matches.
                    var newKohi = kohiDetailEntitiyList.Where((Func<UdtIOKohiDetail, bool>)(x => x.EQUAL_KEY == oldKohi.EQUAL_KEY)).DefaultIfEmpty().First();
                    //同じ科目コードがある場合
                    if (newKohi != null)
                    {
                        // An old row still pending insert was never stored, so its replacement
                        // stays an insert. Any other match becomes an update carried on the new
                        // object.
                        if (oldKohi.UPDATE_CD == "I")
                        {
                            newKohi.UPDATE_CD = "I";
                        }
                        else
                        {
                            newKohi.UPDATE_CD = "U";
                        }
                        // The old object is dropped so the matching new row takes its place when
                        // all new rows are appended below.
                        kesanClass.KohiDetailList.Remove(oldKohi);
                    }
                    else if (oldKohi.UPDATE_CD == "I")
                    {
                        // An unsaved row with no counterpart can simply vanish. A stored one is
                        // kept and marked "D" so the deletion is still sent.
                        kesanClass.KohiDetailList.Remove(oldKohi);
                    }
                    else
                    {
                        oldKohi.UPDATE_CD = "D";
                    }
                }
            }
            foreach (UdtIOKohiDetail newKohi in kohiDetailEntitiyList)
            {
                // Rows that no old row matched still have no code, so they become inserts.
                if (string.IsNullOrEmpty(newKohi.UPDATE_CD))
                {
                    newKohi.UPDATE_CD = "I";
                }

                kesanClass.KohiDetailList.Add(newKohi);
            }


            if (VmkohiList != null)
            {

                //PropertyChangedイベントの削除
                foreach (var vmKohi in VmkohiList)
                {
                    // Handlers are detached here and reattached after the rebuild, so the handler
                    // is not left on the old view models.
                    vmKohi.PropertyChanged -= this.Vmkohi_PropertyChanged;
                }
            }
            setVmkohiList(kohiDetailEntitiyList, meisaiDetailListEdit,true);

            foreach (var vmKohi in VmkohiList)
            {
                vmKohi.PropertyChanged += this.Vmkohi_PropertyChanged;
            }
            // Only rows with DELETE_FLG 0 are shown, so rows marked for deletion stay out of the
            // grid.
            var testList = VmkohiList.Where<VmKohiDetail>((Func<VmKohiDetail, bool>)(x => x.DELETE_FLG == 0)).ToList<VmKohiDetail>();

            this.kohiSpread.ItemsSource = testList;
            return true;
        }

    }
}
