/*
 * Keeps master rows in step with the user's edits. Any change other than to UPDATE_CD marks the
 * row "I" or "U". A change to MEISHO_CD or TEKIYO_CD also refills the row's derived name and unit
 * fields through GetMasterComboAsync. Every such edit empties the redo history and sets
 * updateMasterFlg.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        private async void mojiNinshikiMaster_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// Changes to UPDATE_CD itself are ignored, so this handler's own writes to that flag
			// do not run this logic again.
			if (e.PropertyName != typeof(UdtMstMojiNinshiki).GetProperty("UPDATE_CD").Name)
			{
				// An edit to MEISHO_CD, TEKIYO_CD or YUSEN_NO flags the row "I".
				if (e.PropertyName == typeof(UdtMstMojiNinshiki).GetProperty("MEISHO_CD").Name || e.PropertyName == typeof(UdtMstMojiNinshiki).GetProperty("TEKIYO_CD").Name || e.PropertyName == typeof(UdtMstMojiNinshiki).GetProperty("YUSEN_NO").Name)
				{
					((UdtMstMojiNinshiki)sender).UPDATE_CD = "I";
				}
				// Any other edit turns the row into "U" only if it is not already "I". For
				// example, editing a different field on an "I" row leaves it "I".
				if (((UdtMstMojiNinshiki)sender).UPDATE_CD != "I")
				{
					((UdtMstMojiNinshiki)sender).UPDATE_CD = "U";
				}
				if (e.PropertyName == typeof(UdtMstMojiNinshiki).GetProperty("MEISHO_CD").Name || e.PropertyName == typeof(UdtMstMojiNinshiki).GetProperty("TEKIYO_CD").Name)
				{
					UdtMstMojiNinshiki REF_UdtMstMojiNinshiki = (UdtMstMojiNinshiki)sender;
					((KViewModelBase)REF_UdtMstMojiNinshiki).PropertyChanged -= mojiNinshikiMaster_PropertyChanged;
					if (!string.IsNullOrEmpty(REF_UdtMstMojiNinshiki.MEISHO_CD) && !string.IsNullOrEmpty(REF_UdtMstMojiNinshiki.TEKIYO_CD))
					{
						List<UdtMstMojiNinshiki> item = new List<UdtMstMojiNinshiki>() { REF_UdtMstMojiNinshiki };
						// The row is sent alone, and only the first result's values are copied
						// back.
						IEnumerable<UdtMstMojiNinshiki> ninshikiRef = await GetMasterComboAsync(item);
						REF_UdtMstMojiNinshiki.TEI_NM = ninshikiRef.ElementAt(0).TEI_NM;
						REF_UdtMstMojiNinshiki.TEI_TEKIYO_NM = ninshikiRef.ElementAt(0).TEI_TEKIYO_NM;
						REF_UdtMstMojiNinshiki.TEI_KAKERITSU_CD = ninshikiRef.ElementAt(0).TEI_KAKERITSU_CD;
						REF_UdtMstMojiNinshiki.TEI_KAKERITSU_NM = ninshikiRef.ElementAt(0).TEI_KAKERITSU_NM;
						REF_UdtMstMojiNinshiki.TANI_NM = ninshikiRef.ElementAt(0).TANI_NM;
						REF_UdtMstMojiNinshiki.TANI_CD = ninshikiRef.ElementAt(0).TANI_CD;
						REF_UdtMstMojiNinshiki.UWAGAKI_KBN = ninshikiRef.ElementAt(0).UWAGAKI_KBN;
					}
					else
					{
						// With either code empty, the derived fields are blanked so they are not
						// left stale.
						REF_UdtMstMojiNinshiki.TEI_NM = string.Empty;
						REF_UdtMstMojiNinshiki.TEI_TEKIYO_NM = string.Empty;
						REF_UdtMstMojiNinshiki.TEI_KAKERITSU_CD = string.Empty;
						REF_UdtMstMojiNinshiki.TEI_KAKERITSU_NM = string.Empty;
						REF_UdtMstMojiNinshiki.TANI_NM = string.Empty;
						REF_UdtMstMojiNinshiki.TANI_CD = string.Empty;
						REF_UdtMstMojiNinshiki.UWAGAKI_KBN = null;
					}
					((KViewModelBase)REF_UdtMstMojiNinshiki).PropertyChanged += mojiNinshikiMaster_PropertyChanged;
				}
				// Every handled edit makes redo invalid, so the list is emptied and both redo
				// controls are disabled.
				RedoList.Clear();
				quickRedo.IsEnabled = false;
				redo.IsEnabled = false;
				updateMasterFlg = true;
			}
		}
    }
}
