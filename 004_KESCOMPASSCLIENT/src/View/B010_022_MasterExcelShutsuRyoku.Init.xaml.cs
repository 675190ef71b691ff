/*
 * Loads each master whose check box is ticked on this window, awaiting one server request at a
 * time and storing each result in a field of the window. Some masters also need their combo box to
 * hold something other than NEW_SELECTED_VALUE, and those pass the combo's selected value to the
 * request. Nothing here clears the fields, so an unticked master keeps whatever its field already
 * held.
 */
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
            // The building material master is loaded only when all four combo boxes differ from
            // NEW_SELECTED_VALUE; if any one matches it, buzai_Mst is left unchanged, even though
            // the request itself takes none of their values.
            if (ChkBox_BzMst.IsChecked == true && Cmb_BzMst1.SelectedValuePath != NEW_SELECTED_VALUE && Cmb_BzMst2.SelectedValuePath != NEW_SELECTED_VALUE
                && Cmb_BzMst3.SelectedValuePath != NEW_SELECTED_VALUE && Cmb_BzMst4.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                // Each request is awaited before the next check runs, so if one throws, the method
                // stops there: fields filled earlier keep their new data and later ones are not
                // touched.
                this.buzai_Mst = await GetMstShutsuryoku();
            }

            if (ChkBox_TeiKakeMst.IsChecked == true)
            {
                this.teiKakeritsu_Mst = await GetTekiyoKigo();
            }

            if (ChkBox_GrpMeiTa.IsChecked == true)
            {
                // Both lists go into one combined list, with the kind entries first and the group
                // entries after them; for example, 2 kinds and 3 groups give 5 entries, with the 2
                // kinds at the front.
                List<UdtHanyoNameRet> groupNameList = new List<UdtHanyoNameRet>();

                IEnumerable<UdtHanyoNameRet> shuruiList = await GetShurui();

                foreach (var s in shuruiList)
                {
                    groupNameList.Add(s);
                }

                IEnumerable<UdtHanyoNameRet> groupList = await this.GetGroupList();
                foreach (var s in groupList)
                {
                    groupNameList.Add(s);
                }

                this.groupName_Mst = groupNameList;
            }

            if (ChkBox_BukenGaiMst.IsChecked == true)
            {
                // The request takes no argument, so the building summary load ignores every combo
                // box on the screen.
                this.bukenGaiyoBunseki_Mst = await GetGaiyouJouhou();
            }

            if (ChkBox_GentaniMst.IsChecked == true)
            {
                this.gentani_Mst = await GetM_GENTANI_JOHO();
            }

            if (ChkBox_YotoMst.IsChecked == true)
            {
                this.yoto_Mst = await GetMstYotoList();
            }

            if (ChkBox_SekoMst.IsChecked == true)
            {
                this.seko_Mst = await GetMstSekoList();
            }

            if (ChkBox_YoSeKakeMst.IsChecked == true)
            {
                this.yotoSekoBetsu_Mst = await GetMstShutsuryokuYotoSeko();
            }

            if (ChkBox_GentaniMst.IsChecked == true)
            {
                this.gentani_Mst = await GetM_GENTANI_JOHO();
            }

            if (ChkBox_KosuShubetsu.IsChecked == true)
            {
                this.kosuShubetsu_Mst = await GetMstKosuShubetsuList();
            }

            // The same combo's selected value is the argument for all three requests, so the
            // shumoku, saimoku and kamoku masters are always loaded for the same selection.
            if (ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked == true && Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                // Casting to int? turns a null SelectedValue into a null argument, but a selected
                // value that is not a boxed int makes the cast throw.
                this.shumoku_Mst = await GetMstShumoku((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);

                this.saimoku_Mst = await GetMstSaimokuList((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);

                this.kamoku_Mst = await GetMstKamokuList((int?)Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue);
            }

            if (ChkBox_TaniMst.IsChecked == true)
            {
                this.tani_Mst = await GetMstTaniList();
            }

            if (ChkBox_TaniHenkanMst.IsChecked == true)
            {
                this.taniHenkan_Mst = await GetMstTaniHenkanList();
            }

            // This block and the ones below follow the same pattern: the master is loaded only
            // when its box is ticked and its combo differs from NEW_SELECTED_VALUE, and the
            // combo's selected value is passed as the argument.
            if (ChkBox_RomuTnMst.IsChecked == true && Cmb_RomuTnMst.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                this.romuTn_Mst = await GetMstRomuTankaList((int?)Cmb_RomuTnMst.SelectedValue);
            }

            if (ChkBox_YakanKbn.IsChecked == true && Cmb_YakanKbn.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                this.yakanKbn_Mst = await GetMstYakanKbnList((int?)Cmb_YakanKbn.SelectedValue);
            }

            if (ChkBox_KingakuTaishogai.IsChecked == true && Cmb_KingakuTaishogai.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                this.kgTaishogai_Mst = await GetMstKigakuTaishogaiAsync((int?)Cmb_KingakuTaishogai.SelectedValue);
            }

            if (ChkBox_IshikiShuyaku.IsChecked == true && Cmb_IshikiShuyaku.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                this.ishikiShuyaku_Mst = await GetMstIshikiShuyakuAsync((int?)Cmb_IshikiShuyaku.SelectedValue);
            }
            
            if (ChkBox_KaisoHasu.IsChecked == true && Cmb_KaisoHasu.SelectedValuePath != NEW_SELECTED_VALUE)
            {
                this.kaisoHasu_Mst = await GetMstKaisoHasuAsync((int?)Cmb_KaisoHasu.SelectedValue);
            }

            // The method has no path that returns false; the only way a failure reaches the caller
            // is as an exception from the awaited task.
            return true;
        }
    }
}
