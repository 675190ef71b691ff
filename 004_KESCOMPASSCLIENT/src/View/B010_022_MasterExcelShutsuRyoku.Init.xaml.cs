#region <<使用name空間>>

using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Interop;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 初期化
        /// </summary>
        private async Task<bool> Init()
        {
            // Each master is loaded only when its box is ticked. A master left unticked keeps
            // whatever its field already held, so this method never clears earlier results.
            if (ChkBox_BzMst.IsChecked == true && Cmb_BzMst1.SelectedValuePath != NEW_SELECTED_VALUE && Cmb_BzMst2.SelectedValuePath != NEW_SELECTED_VALUE
                && Cmb_BzMst3.SelectedValuePath != NEW_SELECTED_VALUE && Cmb_BzMst4.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                IEnumerable<UdtMstShutsuryoku_Buzai> cnt = await GetMstShutsuryoku();
                this.buzai_Mst = cnt;
            }

            if (ChkBox_TeiKakeMst.IsChecked == true)
            {
                IEnumerable<UdtMstTeiKakeritsuNew> con = await GetTekiyoKigo();
                this.teiKakeritsu_Mst = con;
            }

            if (ChkBox_GrpMeiTa.IsChecked == true)
            {
                // Group names are the generic name list followed by the group name master, kept in
                // that order in one list. A name present in both sources appears twice, because
                // nothing removes duplicates.
                List<UdtHanyoNameRet> groupNameList = new List<UdtHanyoNameRet>();

                IEnumerable<UdtHanyoNameRet> ctx = await GetShurui();

                foreach (var s in ctx)
                {
                    groupNameList.Add(s);
                }

                IEnumerable<UdtHanyoNameRet> cut = await this.GetGroupList();
                foreach (var s in cut)
                {
                    groupNameList.Add(s);
                }

                this.groupName_Mst = groupNameList;
            }

            if (ChkBox_BukenGaiMst.IsChecked == true)
            {
                // The request takes no argument, so the building summary load ignores every combo
                // box on the screen.
                IEnumerable<UdtGaiyoBunsekiJoho> dep = await GetGaiyouJouhou();
                this.bukenGaiyoBunseki_Mst = dep;
            }

            if (ChkBox_GentaniMst.IsChecked == true)
            {
                IEnumerable<UdtGentaniJoho> dic = await GetM_GENTANI_JOHO();
                this.gentani_Mst = dic;
            }

            if (ChkBox_YotoMst.IsChecked == true)
            {
                IEnumerable<UdtMstYoto> dir = await GetMstYotoList();
                this.yoto_Mst = dir;
            }

            if (ChkBox_SekoMst.IsChecked == true)
            {
                IEnumerable<UdtMstSeko> dkm = await GetMstSekoList();
                this.seko_Mst = dkm;
            }

            if (ChkBox_YoSeKakeMst.IsChecked == true)
            {
                IEnumerable<UdtMstShutsuryokuYotoSekoBugakari> end = await GetMstShutsuryokuYotoSeko();
                this.yotoSekoBetsu_Mst = end;
            }

            // This repeats the unit quantity check above with the same condition. A tick therefore
            // fetches the master twice, and this second result is the one stored.
            if (ChkBox_GentaniMst.IsChecked == true)
            {
                IEnumerable<UdtGentaniJoho> dkm = await GetM_GENTANI_JOHO();
                this.gentani_Mst = dkm;
            }

            if (ChkBox_KosuShubetsu.IsChecked == true)
            {
                IEnumerable<UdtMstKosuShubetsu> gdt = await GetMstKosuShubetsuList();
                this.kosuShubetsu_Mst = gdt;
            }

            // All three classification loads use the same selected value, so they run in the order
            // shumoku, saimoku, kamoku and each replaces its own field.
            if (ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked == true && Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                // The (int?) cast throws InvalidCastException when SelectedValue is a boxed value
                // of some other type. A null SelectedValue passes through as null.
                var gim = await GetMstShumoku((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);
                this.shumoku_Mst = gim;

                var git = await GetMstSaimokuList((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);
                this.saimoku_Mst = git;

                var gkm = await GetMstKamokuList((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);
                this.kamoku_Mst = gkm;
            }

            if (ChkBox_TaniMst.IsChecked == true)
            {
                var hnm = await GetMstTaniList();
                this.tani_Mst = hnm;
            }

            if (ChkBox_TaniHenkanMst.IsChecked == true)
            {
                var inf = await GetMstTaniHenkanList();
                this.taniHenkan_Mst = inf;
            }

            // This branch, and each combo-filtered branch below it, loads only when its combo's
            // SelectedValuePath differs from NEW_SELECTED_VALUE. The combo's value is then passed
            // on as the key.
            if (ChkBox_RomuTnMst.IsChecked == true && Cmb_RomuTnMst.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                var all = await GetMstRomuTankaList((int?)Cmb_RomuTnMst.SelectedValue);
                this.romuTn_Mst = all;
            }

            if (ChkBox_YakanKbn.IsChecked == true && Cmb_YakanKbn.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                var kei = await GetMstYakanKbnList((int?)Cmb_YakanKbn.SelectedValue);
                this.yakanKbn_Mst = kei;
            }

            if (ChkBox_KingakuTaishogai.IsChecked == true && Cmb_KingakuTaishogai.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                var key = await GetMstKigakuTaishogaiAsync((int?)Cmb_KingakuTaishogai.SelectedValue);
                this.kgTaishogai_Mst = key;
            }

            if (ChkBox_IshikiShuyaku.IsChecked == true && Cmb_IshikiShuyaku.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                var kom = await GetMstIshikiShuyakuAsync((int?)Cmb_IshikiShuyaku.SelectedValue);
                this.ishikiShuyaku_Mst = kom;
            }
            
            if (ChkBox_KaisoHasu.IsChecked == true && Cmb_KaisoHasu.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                var cmb = await GetMstKaisoHasuAsync((int?)Cmb_KaisoHasu.SelectedValue);
                this.kaisoHasu_Mst = cmb;
            }

            // This always returns true. An exception from any loader propagates to the caller, and
            // fields assigned before that failure keep their new values.
            return true;
        }
    }
}
