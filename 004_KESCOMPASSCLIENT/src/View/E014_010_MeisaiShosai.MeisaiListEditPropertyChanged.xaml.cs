/*
 * Supports editing of a single detail record in this window and reloading the screen for a new
 * one. refreshScreen stores the calc data and the target record in meisaiCalcData and
 * targetMeisaiListData, and checkExistKohi and checkExistIshiki read both fields, so they must be
 * set before either check runs. The check methods fill kohiDetailCopyMoto and ishikiDetailCopyMoto
 * with the rows for the target record, and fall back to async revision fetches when needed.
 * meisaiListEdit_PropertyChanged reacts to edits of the record only while MitWinFirstFlg is set,
 * and it marks the record for update or insert.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
namespace K_ESCOMPASS_CLIENT.View
{
    using System.ComponentModel;
    using System.Windows;
    using System;
    using System.Windows.Controls;
    using System.Windows.Markup;
    using System.Windows.Media.Animation;
    using GrapeCity.Windows.SpreadGrid;
    using GrapeCity.Windows.SpreadGrid.Editors;
    
    
    /// <summary>
    /// E014_010_MeisaiShosai
    /// </summary>
    public partial class E014_010_MeisaiShosai : K_ESCOMPASS_CLIENT.Model.E000_MitWindow {
        /// <summary>
        /// Returns false only when the fallback fetch yields null. Otherwise it returns true, even
        /// when the filtered list is empty.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> checkExistKohi()
        {
            this.kohiDetailCopyMoto = new System.Collections.ObjectModel.ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail>();
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOKohiDetail> q;
            if(this.targetMeisaiListData.KARI_MEISAI_NO.HasValue)
            {
                // When KARI_MEISAI_NO has a value, all four keys must match and no fetch is
                // attempted, so an empty match still gives an empty copy and true.
                q = this.meisaiCalcData.KohiDetailList.Where(B => ((((B.MOTO_TEI_KBN == this.targetMeisaiListData.MOTO_TEI_KBN)
                                        && (B.BUKEN_NO == this.targetMeisaiListData.BUKEN_NO))
                                        && (B.MEISAI_NO == this.targetMeisaiListData.MEISAI_NO)) 
                                        && B.KARI_MEISAI_NO == this.targetMeisaiListData.KARI_MEISAI_NO));
                // Wrapping q in a new collection enumerates the query here, so the copy reflects
                // KohiDetailList at this moment.
                this.kohiDetailCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOKohiDetail>(q));
            }
            else
            {
                q = this.meisaiCalcData.KohiDetailList.Where(B => (B.MOTO_TEI_KBN == this.targetMeisaiListData.MOTO_TEI_KBN)
                                    && (B.BUKEN_NO == this.targetMeisaiListData.BUKEN_NO)
                                    && (B.MEISAI_NO == this.targetMeisaiListData.MEISAI_NO));
                if ((q.Count() == 0))
                {
                    this.kohiDetailCopyMoto = await GetMeisaiRevisionDataAsync();
                    // A null fetch result is the only failure case and is reported as false.
                    return (this.kohiDetailCopyMoto != null);
                }
                this.kohiDetailCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOKohiDetail>(q));
            }
            return true;
        }
        
        /// <summary>
        /// Without KARI_MEISAI_NO the revision rows are always fetched first, then overlaid with
        /// any matching in-memory rows. A null fetch returns false.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> checkExistIshiki()
        {
            int cnt;
            UdtIOIshikiDetail checkIshiki;
            this.ishikiDetailCopyMoto = new System.Collections.ObjectModel.ObservableCollection<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail>();
            IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtIOIshikiDetail> q;
            if(this.targetMeisaiListData.KARI_MEISAI_NO.HasValue)
            {
                q = this.meisaiCalcData.IshikiDetailList.Where(B => ((((B.MOTO_TEI_KBN == this.targetMeisaiListData.MOTO_TEI_KBN)
                                        && (B.BUKEN_NO == this.targetMeisaiListData.BUKEN_NO))
                                        && (B.MEISAI_NO == this.targetMeisaiListData.MEISAI_NO))
                                        && B.KARI_MEISAI_NO == this.targetMeisaiListData.KARI_MEISAI_NO));
                this.ishikiDetailCopyMoto = CommonUtility.DeepCopy(new ObservableCollection<UdtIOIshikiDetail>(q));
            }
            else
            {
                this.ishikiDetailCopyMoto = await GetMeisaiRevisionIshikiDataAsync();
                if ((this.ishikiDetailCopyMoto == null))
                {
                    return false;
                }

                // The count is read from the field on each pass, and the loop only replaces
                // elements and never adds or removes them, so it visits every fetched row once.
                for (cnt = 0; cnt < this.ishikiDetailCopyMoto.Count; cnt++ )
                {
                    // FirstOrDefault runs the query immediately, so cnt is read with its current
                    // value. The six keys do not include KARI_MEISAI_NO, and on duplicates the
                    // first in-memory row wins.
                    checkIshiki = this.meisaiCalcData.IshikiDetailList.Where(x =>
                                    x.MEISAI_NO == this.ishikiDetailCopyMoto[cnt].MEISAI_NO
                                    && x.MOTO_TEI_KBN == this.ishikiDetailCopyMoto[cnt].MOTO_TEI_KBN
                                    && x.MEISHO_CD == this.ishikiDetailCopyMoto[cnt].MEISHO_CD
                                    && x.TEKIYO_CD == this.ishikiDetailCopyMoto[cnt].TEKIYO_CD
                                    && x.BUKEN_NO == this.ishikiDetailCopyMoto[cnt].BUKEN_NO
                                    && x.HASEI_MOTO_MEISAI_NO == this.ishikiDetailCopyMoto[cnt].HASEI_MOTO_MEISAI_NO).FirstOrDefault();
                    if (checkIshiki != null)
                    {
                        // The in-memory row object itself is stored, not a copy. Fetched rows with
                        // no match keep their fetched values.
                        this.ishikiDetailCopyMoto[cnt] = checkIshiki;
                    }  
                }
            }
            return true;
        }
        
        /// <summary>
        /// Edits to UPDATE_CD and USER_LAST_TS are skipped, so they never set the update flag or
        /// enable the buttons.
        /// </summary>
        private async void meisaiListEdit_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            UdtIOMeisaiInf meisaiList = ((UdtIOMeisaiInf)(sender));
            if (this.MitWinFirstFlg) {
                if ((((e.PropertyName != CommonUtility.GetPropertyName(() => meisaiList.UPDATE_CD)) 
                            && (e.PropertyName != CommonUtility.GetPropertyName(() => meisaiList.USER_LAST_TS)))))
                {
                    if ((e.PropertyName == CommonUtility.GetPropertyName(() => meisaiList.KAMOKU_CD)))
                    {
                        // The handler is detached around the narrowing call, so any change that
                        // call makes to this record does not re-enter here.
                        meisaiList.PropertyChanged -= meisaiListEdit_PropertyChanged;
                        this.saimokuList.SelectedIndex = -1;
                        this.saimokuList.IsEnabled = true;
                        shiborikomiKamokuSaimoku();
                        meisaiList.PropertyChanged += meisaiListEdit_PropertyChanged;
                    }

                    // Each kohi view model is recalculated first, and the total is computed only
                    // after all of them are updated.
                    if ((e.PropertyName == CommonUtility.GetPropertyName(() => meisaiList.SEKEI_SU)))
                    {
                        foreach(VmKohiDetail kohiVm in this.VmkohiList)
                        {
                            this.calcKosu(kohiVm);
                        }

                        this.calcKohiKinSum();
                    }
                    else
                    {
                        // This branch is reached only for properties other than SEKEI_SU.
                        if (((e.PropertyName == CommonUtility.GetPropertyName(() => meisaiList.YOTO_CD))
                                    || (e.PropertyName == CommonUtility.GetPropertyName(() => meisaiList.SEKO_CD))))
                        {
                            //施工費用区分が変わったら、費用詳細画面を更新
                            await this.SetJigyoKohi(meisaiList);
                        }
                    }
                    if ((e.PropertyName == CommonUtility.GetPropertyName(() => meisaiList.YAKAN_NM)))
                    {
                        // The rate comes from the combo's current selection, not from the YAKAN_NM
                        // value itself.
                        UdtYakanKbnB yakanRt = (this.yakanKubunList.SelectedItem as UdtYakanKbnB);
                        meisaiList.YAKAN_WARIMASHI_RT = yakanRt.YAKAN_WARIMASHI_RT;
                    }
                    // The code is set only on the first counted edit: "U" when MEISAI_NO exists,
                    // "I" when it does not. An existing code is never overwritten, and detaching
                    // keeps the assignment from re-entering.
                    if ((string.IsNullOrEmpty(meisaiList.UPDATE_CD)))
                    {
                        meisaiList.PropertyChanged -= meisaiListEdit_PropertyChanged;
                        if (meisaiList.MEISAI_NO.HasValue)
                        {
                            meisaiList.UPDATE_CD = "U";
                        }
                        else
                        {
                            meisaiList.UPDATE_CD = "I";
                        }
                        meisaiList.PropertyChanged += meisaiListEdit_PropertyChanged;
                    }
                    // Every counted edit marks the screen dirty and enables both update and ok.
                    this.updateChkFlg = true;
                    this.update.IsEnabled = true;
                    this.ok.IsEnabled = true;
                }
            }
        }
        
        /// <summary>
        /// Both tekiyo boxes share writeTekiyo1_TextChanged. It is detached for the whole reload so
        /// text set by the loaders is not handled as user input. inputMeisaiDatasourceKohi runs
        /// only when initData returns true, but settingPropertyChange(true) and the true result
        /// follow either way.
        /// </summary>
        private async System.Threading.Tasks.Task<bool> refreshScreen(VmMeisaiCalc meisai, UdtIOMeisaiInf meisaiInfo)
        {
            this.writeTekiyo1.TextChanged -= writeTekiyo1_TextChanged;
            this.writeTekiyo2.TextChanged -= writeTekiyo1_TextChanged;
            this.meisaiCalcData = meisai;
            this.targetMeisaiListData = meisaiInfo;
            // メーカー規格
            await this.inputDatasourceInitializeAsync();
            this.setYotoSekoKbnCombo();
            if (await this.initData()) await this.inputMeisaiDatasourceKohi();
            this.settingPropertyChange(true);
            this.writeTekiyo1.TextChanged += writeTekiyo1_TextChanged;
            this.writeTekiyo2.TextChanged += writeTekiyo1_TextChanged;
            return true;
        }
    }
}
