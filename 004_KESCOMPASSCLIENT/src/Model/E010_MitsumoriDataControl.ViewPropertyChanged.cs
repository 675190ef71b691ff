/*
 * Wires PropertyChanged and CollectionChanged handlers onto the estimate spread's view rows and
 * their data objects, and reacts to them. An edit to a line's basic, detail or DALRIVO biko data
 * clears that line's empty-line flag and raises OnChangeKaragyo. In the garretia option, a flag
 * that turns off also starts the panel's OP5 auto empty-line slide. The add methods attach
 * handlers row by row and the del methods detach them. A comment or sekisan biko edit on a
 * breakdown or line view row gathers that value from every row with the same management number and
 * writes the joined text onto the group's main row through reflection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq.Expressions;

using SYMETEC_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN;

using SYMETEC_COMMON_LIB;

using GC_CLIENT_CUSTOM;

using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.Model
{
	public partial class E010_MitsumoriDataControl
	{
		#region 見積取込データ変更
		//-------------------- イベント処理【見積取込】
		private void MeisaiKihon_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The cast assumes sender is a UdtIOMeisaiInf; any other sender throws
			// InvalidCastException.
			UdtIOMeisaiInf udtKihon = (UdtIOMeisaiInf)sender;
			// This clears the empty-line flag only on the first real change while it is still
			// true. Ignored properties such as computed values pass through, so recalculation does
			// not count as an edit.
			if (MitsumoriCalc.IsIgnoreProperty(e.PropertyName) == false
				&& (udtKihon.KARAGYO_FLG == true))
			{
				udtKihon.KARAGYO_FLG = false;
				// Panel is read here without a null check, so it must be set whenever a flagged
				// line is first edited.
				E010_ChangeKaragyoEventArgs args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
				args.UdtKihon = udtKihon;
				args.No = udtKihon.MEISAI_NO;
				args.KARI_NO = udtKihon.KARI_MEISAI_NO;
				// For this handler SourceObject and UdtKihon are the same object, because the line
				// itself is what changed.
				args.SourceObject = sender;
				args.PropertyName = e.PropertyName;
				OnChangeKaragyo(args);
				// The return skips the OP5 block below, even though clearing KARAGYO_FLG above
				// raises another PropertyChanged that re-enters this handler.
				return;
			}

			// This block runs when the changed property is KARAGYO_FLG and the flag is now false,
			// no matter which code set it.
			if (e.PropertyName == CommonUtility.GetPropertyName(() => udtKihon.KARAGYO_FLG)
				&& udtKihon.KARAGYO_FLG == false)
			{
				var opt_code = ((App)Application.Current).OptionCode;

				// Only the garretia option code goes on; every other option ends here without
				// sliding rows.
				if (opt_code != ClientConstant.OPT_CODE.garretia)
					return;

				if (Panel != null)
				{
					// The OP5 slide is left to the panel; this handler only passes it the line
					// whose flag went off.
					Panel.addAutoKaragyo_Slide_OP5(udtKihon, false, 1);
				}
			}
		}

		/// <summary>
		/// Edits to the DALRIVO biko part of a line also count as filling in that line, so they clear
		/// the parent line's empty-line flag.
		/// </summary>
		private void MeisaiDALRIVOBiko_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// The biko row is matched to its line by MEISAI_NO and KARI_MEISAI_NO through
			// GetMeisaiKihonFrmView.
			UdtIOMeisaiDALRIVOBiko udtDALRIVOBiko = (UdtIOMeisaiDALRIVOBiko)sender;

			//ビュー情報から明細基本情報を取得する
			UdtIOMeisaiInf udtKihon = GetMeisaiKihonFrmView(udtDALRIVOBiko.MEISAI_NO, udtDALRIVOBiko.KARI_MEISAI_NO);
			// udtKihon is null-checked here, as in MeisaiDetail_PropertyChanged. A biko
			// row whose line cannot be found in the view is skipped.
			if (MitsumoriCalc.IsIgnoreProperty(e.PropertyName) == false
				&& udtKihon != null
				&& (udtKihon.KARAGYO_FLG == true))
			{
				// Unlike MeisaiKihon_PropertyChanged, this handler has no return and no OP5 step;
				// it only clears the flag and raises the event.
				udtKihon.KARAGYO_FLG = false;
				E010_ChangeKaragyoEventArgs args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
				args.UdtKihon = udtKihon;
				args.No = udtKihon.MEISAI_NO;
				args.KARI_NO = udtKihon.KARI_MEISAI_NO;
				// SourceObject is the biko row while UdtKihon is its line, so the event carries
				// both objects.
				args.SourceObject = sender;
				args.PropertyName = e.PropertyName;
				OnChangeKaragyo(args);
			}
		}

		/// <summary>
		/// A detail row edit finds its line in the same way as a biko edit, and a detail whose line
		/// is not in the view is ignored.
		/// </summary>
		private void MeisaiDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			UdtIOMeisaiDetail udtDetail = (UdtIOMeisaiDetail)sender;
			//無視プロパティでない場合は空行フラグをOFF
			if (MitsumoriCalc.IsIgnoreProperty(e.PropertyName) == false)
			{
				//ビュー情報から明細基本情報を取得する
				UdtIOMeisaiInf udtKihon = GetMeisaiKihonFrmView(udtDetail.MEISAI_NO, udtDetail.KARI_MEISAI_NO);
				if (udtKihon != null
					&& udtKihon.KARAGYO_FLG == true)
				{
					udtKihon.KARAGYO_FLG = false;
					E010_ChangeKaragyoEventArgs args = new E010_ChangeKaragyoEventArgs(Panel.IsUchiwakeAutoKaragyoAdding);
					args.UdtKihon = udtKihon;
					args.No = udtKihon.MEISAI_NO;
					args.KARI_NO = udtKihon.KARI_MEISAI_NO;
					args.SourceObject = sender;
					args.PropertyName = e.PropertyName;
					OnChangeKaragyo(args);
				}
			}
		}
		//-------------------- イベント処理【内訳書分】
		private void delEventFromUchiwakeViewList(ObservableCollection<VmUchiwakeView> vmViewList)
		{
			// The collection handler is removed before the rows are walked, so later changes to
			// this list no longer reach UchiwakeView_CollectionChanged.
			vmViewList.CollectionChanged -= UchiwakeView_CollectionChanged;
			foreach (VmUchiwakeView vmView in vmViewList)
			{
				delEventFromUchiwakeView(vmView);
			}
		}
		private void delEventFromUchiwakeView(VmUchiwakeView vmView)
		{
			vmView.PropertyChanged -= VmUchiwakeView_PropertyChanged;
			delNewRowUchiwakeEvent(vmView);
			// UchiwakeTekiyo and CustomInput are enumerated without a null check, so both must be
			// non-null on every row. The name and biko dictionaries may be null, and null entries
			// in any dictionary are skipped.
			foreach (UdtIOUchiwakeTekiyo udtTekiyo in vmView.UchiwakeTekiyo.Values)
			{
				if (null != udtTekiyo)
				{
					udtTekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
				}
			}
			if (vmView.UchiwakeName != null)
			{
				foreach (VmSplitValue vmValue in vmView.UchiwakeName.Values)
				{
					if (null != vmValue)
					{
						vmValue.PropertyChanged -= VmSplit_PropertyChanged;
					}
				}
			}
			if (vmView.UchiwakeBiko != null)
			{
				foreach (VmSplitValue vmValue in vmView.UchiwakeBiko.Values)
				{
					if (null != vmValue)
					{
						vmValue.PropertyChanged -= VmSplit_PropertyChanged;
					}
				}
			}
			foreach (VmCustomInputUchiwake vmValue in vmView.CustomInput.Values)
			{
				if (null != vmValue)
				{
					vmValue.PropertyChanged -= VmCustomInputUchiwake_PropertyChanged;
				}
			}
		}

		/// <summary>
		/// This detaches the collection handler first, so removing rows during cleanup does not
		/// fire MeisaiView_CollectionChanged.
		/// </summary>
		public void DelEventFromMeisaiViewList(ObservableCollection<VmMeisaiView> vmViewList)
		{
			vmViewList.CollectionChanged -= MeisaiView_CollectionChanged;
			foreach (VmMeisaiView vmView in vmViewList)
			{
				DelEventFromMeisaiView(vmView);
			}
		}
		public void DelEventFromMeisaiView(VmMeisaiView vmView)
		{
			// The detach steps match the breakdown version, plus the handler on CustomInputInf,
			// which uses the same VmCustomInputMeisai_PropertyChanged as the CustomInput entries.
			vmView.PropertyChanged -= VmMeisaiView_PropertyChanged;
			delNewRowMeisaiEvent(vmView);

			foreach (UdtIOMeisaiTekiyo udtTekiyo in vmView.MeisaiTekiyo.Values)
			{
				if (null != udtTekiyo)
				{
					udtTekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
				}
			}
			if (vmView.MeisaiName != null)
			{
				foreach (VmSplitValue vmValue in vmView.MeisaiName.Values)
				{
					if (null != vmValue)
					{
						vmValue.PropertyChanged -= VmSplit_PropertyChanged;
					}
				}
			}
			if (vmView.MeisaiBiko != null)
			{
				foreach (VmSplitValue vmValue in vmView.MeisaiBiko.Values)
				{
					if (null != vmValue)
					{
						vmValue.PropertyChanged -= VmSplit_PropertyChanged;
					}
				}
			}
			if (vmView.CustomInputInf != null)
			{
				vmView.CustomInputInf.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
			}
			foreach (VmCustomInputMeisai vmValue in vmView.CustomInput.Values)
			{
				if (null != vmValue)
				{
					vmValue.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
				}
			}
		}

		public void AddEventToMeisaiViewList(ObservableCollection<VmMeisaiView> vmViewList)
		{
			// Each handler is removed before it is added, so calling this again on the same list
			// or row does not attach it twice and fire the event twice.
			vmViewList.CollectionChanged -= MeisaiView_CollectionChanged;
			vmViewList.CollectionChanged += MeisaiView_CollectionChanged;
			foreach (VmMeisaiView vmView in vmViewList)
			{
				AddEventToMeisaiView(vmView);
			}
		}
		public void AddEventToMeisaiView(VmMeisaiView vmView)
		{
			// New-row handlers are attached only when the row is on the main branch number and its
			// line is still flagged empty, so MeisaiKihon must be non-null on every row passed in.
			if (vmView.KanriRowEdaban == GetMainRowEdaban() &&
				vmView.MeisaiKihon.KARAGYO_FLG == true)
			{
				addNewRowMeisaiEvent(vmView);
			}

			// Description handlers go on every row type, while the split and custom input handlers
			// below go only on rows of type M.
			foreach (UdtIOMeisaiTekiyo udtTekiyo in vmView.MeisaiTekiyo.Values)
			{
				if (null != udtTekiyo)
				{
					udtTekiyo.PropertyChanged -= UdtTekiyo_PropertyChanged;
					udtTekiyo.PropertyChanged += UdtTekiyo_PropertyChanged;
				}
			}
			//スプレッド管理行が明細行の場合
			if (vmView.KanriRowType == "M")
			{
				if (vmView.MeisaiName != null)
				{
					foreach (VmSplitValue vmValue in vmView.MeisaiName.Values)
					{
						if (null != vmValue)
						{
							vmValue.PropertyChanged -= VmSplit_PropertyChanged;
							vmValue.PropertyChanged += VmSplit_PropertyChanged;
						}
					}
				}
				if (vmView.MeisaiBiko != null)
				{
					foreach (VmSplitValue vmValue in vmView.MeisaiBiko.Values)
					{
						if (null != vmValue)
						{
							vmValue.PropertyChanged -= VmSplit_PropertyChanged;
							vmValue.PropertyChanged += VmSplit_PropertyChanged;
						}
					}
				}
				if (vmView.CustomInputInf != null)
				{
					vmView.CustomInputInf.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
					vmView.CustomInputInf.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
				}
				foreach (VmCustomInputMeisai vmValue in vmView.CustomInput.Values)
				{
					if (null != vmValue)
					{
						vmValue.PropertyChanged -= VmCustomInputMeisai_PropertyChanged;
						vmValue.PropertyChanged += VmCustomInputMeisai_PropertyChanged;
					}
				}
			}
		}
		#endregion

		#region ビューモデル変更の反映
		// 内訳書分ビューモデル変更の反映
		private void VmUchiwakeView_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			//ビューモード切替時の空行・空欄行を残すため
			if (this.suspendVmViewPropertyChangedFlg)
			{
				return;
			}

			VmUchiwakeView vmView = sender as VmUchiwakeView;
			//変更プロパティがコメントの系統の場合
			//コメント値を管理行同区分に波及する
			KSpreadGrid spread = Panel.Spread;
			// Only the three comment-type properties are handled; any other property change on the
			// row is ignored here.
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.UchiwakeComment))
			{
				// The values of all rows sharing this KanriNo are collected in order and later
				// joined onto the group's main row. ToArray takes a snapshot before
				// setCommentValue changes any row.
				IEnumerable<VmUchiwakeView> uViewList = GetUViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> comments = uViewList.Select(A => A.UchiwakeComment).ToArray();
				// These keys are the cases setCommentValue switches on, not the names of
				// properties on the view row.
				setCommentValue(vmView.KanriNo, "UCHIWAKE_COMMENT", comments);
			}
			else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.UchiwakeComment2))
			{
				IEnumerable<VmUchiwakeView> uViewList = GetUViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> comment2s = uViewList.Select(A => A.UchiwakeComment2).ToArray();
				setCommentValue(vmView.KanriNo, "UCHIWAKE_COMMENT_2", comment2s);
			}
			else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.UchiwakeSekisanBiko))
			{
				IEnumerable<VmUchiwakeView> uViewList = GetUViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> bikos = uViewList.Select(A => A.UchiwakeSekisanBiko).ToArray();
				setCommentValue(vmView.KanriNo, "SEKISAN_BIKO_UCHI", bikos);
			}
		}

		//明細書分ビューモデル変更の反映
		private void VmMeisaiView_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			//ビューモード切替時の空行・空欄行を残すため
			if (this.suspendVmViewPropertyChangedFlg)
			{
				return;
			}

			VmMeisaiView vmView = sender as VmMeisaiView;
			//変更プロパティがコメントの系統の場合
			//コメント値を管理行同区分に波及する
			KSpreadGrid spread = Panel.Spread;
			// This propagation matches the breakdown version but uses the line keys
			// MEISAI_COMMENT, MEISAI_COMMENT_2 and SEKISAN_BIKO_MEI.
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.MeisaiComment))
			{
				// GetMViewListByKanriNo decides which rows count as the group and in what order,
				// and that order becomes the order of the joined text.
				IEnumerable<VmMeisaiView> mViewList = GetMViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> comments = mViewList.Select(A => A.MeisaiComment).ToArray();
				setCommentValue(vmView.KanriNo, "MEISAI_COMMENT", comments);
			}
			else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.MeisaiComment2))
			{
				IEnumerable<VmMeisaiView> mViewList = GetMViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> comment2s = mViewList.Select(A => A.MeisaiComment2).ToArray();
				setCommentValue(vmView.KanriNo, "MEISAI_COMMENT_2", comment2s);
			}
			else if (e.PropertyName == CommonUtility.GetPropertyName(() => vmView.MeisaiSekisanBiko))
			{
				IEnumerable<VmMeisaiView> mViewList = GetMViewListByKanriNo(spread, vmView.KanriNo);
				IEnumerable<string> bikos = mViewList.Select(A => A.MeisaiSekisanBiko).ToArray();
				setCommentValue(vmView.KanriNo, "SEKISAN_BIKO_MEI", bikos);
			}
		}

		// 指定した管理番号に所属する管理行の「コメント」を
		// 指定した値を使用して変更する
		private void setCommentValue(long? kanriNo, string propName, IEnumerable<string> valList)
		{
			//0,1件のときはスルー
			if (valList.Count() < 2)
			{
				return;
			}

			KSpreadGrid spread = Panel.Spread;
			// 代表行を取得する
			bool isStrict = true;
			UdtIOUchiwakeInf mainUView = null;
			UdtIOMeisaiInf mainMView = null;
			VmUchiwakeView mainUViewVm = null;
			VmMeisaiView mainMViewVm = null;
			UdtIOUchiwakeDALRIVOBiko mainUViewVmDalrivo = null;
			UdtIOMeisaiDALRIVOBiko mainMViewVmDalrivo = null;

			// The SEKISAN_BIKO_UCHI and SEKISAN_BIKO_MEI keys are rewritten to SEKISAN_BIKO so the
			// reflection lookup finds the property on the DALRIVO biko object. Any other key returns
			// without changes, so new keys must be added here.
			switch (propName)
			{
				// 内訳書  内訳書書式のコメント１の２段対応
				case "UCHIWAKE_COMMENT":
				case "UCHIWAKE_COMMENT_2":
					// The as cast gives null when the main view found is not a breakdown row, and
					// that ends the method just as a missing main row does.
					mainUViewVm = GetMainViewByKanriNo(spread, kanriNo, isStrict) as VmUchiwakeView;
					if (mainUViewVm == null)
						return;
					// Comment keys write to the main row's basic data, while sekisan biko keys
					// write to its DALRIVO biko object.
					mainUView = mainUViewVm.UchiwakeKihon;
					break;
				case "SEKISAN_BIKO_UCHI":
					mainUViewVm = GetMainViewByKanriNo(spread, kanriNo, isStrict) as VmUchiwakeView;
					if (mainUViewVm == null)
						return;
					// If the main row has no DALRIVO biko object, the target stays null and
					// nothing is written.
					mainUViewVmDalrivo = mainUViewVm.UchiwakeDALRIVOBiko;
					propName = "SEKISAN_BIKO";
					break;
				// 明細書  内訳書書式のコメント１の２段対応
				case "MEISAI_COMMENT":
				case "MEISAI_COMMENT_2":
					mainMViewVm = GetMainViewByKanriNo(spread, kanriNo, isStrict) as VmMeisaiView;
					if (mainMViewVm == null)
						return;
					mainMView = mainMViewVm.MeisaiKihon;
					break;
				case "SEKISAN_BIKO_MEI":
					mainMViewVm = GetMainViewByKanriNo(spread, kanriNo, isStrict) as VmMeisaiView;
					if (mainMViewVm == null)
						return;
					mainMViewVmDalrivo =mainMViewVm.MeisaiDALRIVOBiko;
					propName = "SEKISAN_BIKO";
					break;
				default:
					return;
			}

			// 値をコンカチする
			string val = concatStringValue(valList);
			// At most one of the four targets is non-null, because each switch case sets only one
			// of them; a null target is skipped.
			if (mainUView != null)
			{
				// The property is looked up by name through reflection, so propName must match a
				// public property on the target type exactly. GetProperty returns null for an
				// unknown name, and the call then throws.
				mainUView.GetType().GetProperty(propName).SetValue(mainUView, val);
			}
			if (mainMView != null)
			{
				// For line comments the joined value goes onto the main line's MeisaiKihon, which
				// need not be the view row that was edited.
				mainMView.GetType().GetProperty(propName).SetValue(mainMView, val);
			}
			if (mainUViewVmDalrivo != null)
			{
				mainUViewVmDalrivo.GetType().GetProperty(propName).SetValue(mainUViewVmDalrivo, val);
			}
			if (mainMViewVmDalrivo != null)
			{
				mainMViewVmDalrivo.GetType().GetProperty(propName).SetValue(mainMViewVmDalrivo, val);
			}
		}
		#endregion
	}
}
