/*
 * Builds the column definitions of a spread grid, one column group at a time, for a window that
 * lists breakdown or detail rows. The single method reads window state and app settings: the
 * display mode uchiMeiKbn, the optional group filter netTeiKbn, the mitPanel group settings and
 * system type, the app's option code, the login branch and user lock settings. Each column is a
 * typeSpreadInfo with a binding path, a name that ends in the group index, a header prefixed with
 * that group's display name, a width, a visibility and a lock flag. Shared leading columns are
 * prepended for a single group index, chosen by option, so they are produced for one group only.
 * Outside TM_SERVER, building columns also replaces the dalrivo_common field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json;
using OPT_CODE = K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE;
namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E015_020_ShiborikomiList : KXamRibbonWindow
	{
		/// <summary>
		/// Returns the columns for group idx. It returns an empty list when the mode is neither
		/// breakdown nor detail, or when the SYMETEC branch rule drops group 0. Every
		/// group-specific column reads mitPanel.BukenSeteiDetailDic[idx] for its header, so the
		/// caller needs an entry for each index it passes, and the TM_SERVER shared columns also
		/// read the entry for 1. Group columns get a name made of the field name, COL_DELIMITER and
		/// idx, so the same field in different groups gets distinct names. Shared columns carry the
		/// bare field name.
		/// </summary>
		private IList<typeSpreadInfo> setSpreadInfoList(int idx)
		{
			// This list is kept as the result only on the early SYMETEC return and in the default
			// case. Both modes discard it and build a new list.
			List<typeSpreadInfo> set = new List<typeSpreadInfo>();
			// isVisible applies only to group-specific columns. With netTeiKbn null every group is
			// shown; with a value only the matching group is. Example: netTeiKbn 1 and idx 2 give
			// false, so group 2's columns are still built but hidden. The shared leading columns
			// set IsVisible on their own and do not follow this flag.
			bool isVisible = true;
			if (netTeiKbn != default(int?))
			{
				if (idx != netTeiKbn)
				{
					isVisible = false;
				}
			}

			// The branch code is read untrimmed here. It is trimmed only under the SYMETEC
			// option, where it is compared with a stored name. The other options do not compare
			// it, so they use the value as it stands.
			string shitenCd = ((App)Application.Current).loginInfo.shitenCode;
			// This value stays empty outside SYMETEC. The detail-mode branch test further down
			// checks the option again, so it is only compared under SYMETEC.
			string curObrsakuShain = "";
			if (((App)Application.Current).OptionCode == OPT_CODE.SYMETEC)
			{
				// The null-conditional call leaves a null branch code null instead of throwing.
				shitenCd = ((App)Application.Current).loginInfo.shitenCode?.Trim();
				// Takes the HANYO_NM of the first row with CATEGORY_NO 8810 and HANYO_MEISHO_KBN
				// 0. FirstOrDefault gives null when no row matches. Equality with shitenCd
				// switches on the SYMETEC branch layout in detail mode.
				curObrsakuShain = udtHanyoNameRet.Where(A => A.CATEGORY_NO == 8810 && A.HANYO_MEISHO_KBN == 0).Select(A => A.HANYO_NM).FirstOrDefault();
				// In detail mode, for a matching branch under SYMETEC, group 0 gets no columns at
				// all: an empty, non-null list is returned. The shared leading columns are instead
				// put in front of group 1 further down, so the grid still starts with them.
				if (idx == 0 && shitenCd == curObrsakuShain && uchiMeiKbn == UCHIMEI_KBN.MEISAI)
				{
					isVisible = false;
					return set;
				}
			}

			// Breakdown and detail modes each build a full list and return it from inside their
			// case. Any other value falls through to the empty list from the start.
			switch (uchiMeiKbn)
			{
				case UCHIMEI_KBN.UCHIWAKE:
					VmUchiwakeSearchRet vmUchi = new VmUchiwakeSearchRet();
					// Binding prefixes: khnBase points at the UchiwakeInf member, which is shared
					// by all groups. dtlBase and tekBase index the UchiwakeDetail and
					// UchiwakeTekiyo members by idx. string.Format fills the {0}, so idx 2 gives
					// the property name followed by [2] and a dot.
					string khnBase = CommonUtility.GetPropertyName(() => vmUchi.UchiwakeInf) + ".";
					string dtlBase = string.Format(CommonUtility.GetPropertyName(() => vmUchi.UchiwakeDetail) + "[{0}].", idx);
					string tekBase = string.Format(CommonUtility.GetPropertyName(() => vmUchi.UchiwakeTekiyo) + "[{0}].", idx);
					// These instances are used here only inside the lambdas passed to
					// GetPropertyName, to name fields for paths and column names.
					UdtIOUchiwakeInf uKhn = new UdtIOUchiwakeInf();
					UdtIOUchiwakeDetail uDtl = new UdtIOUchiwakeDetail();
					UdtIOUchiwakeTekiyo uTky = new UdtIOUchiwakeTekiyo();
					VmUchiwakeSearchRet uVm = new VmUchiwakeSearchRet();
					// set is cleared so that each branch below assigns its own list. Both branches
					// of the option test do, so the Add calls after them work on a built list.
					set = null;
					// TM_SERVER layout: the unit column comes before quantity, the headers use the
					// short resource texts, and the locks depend on the group rather than on user
					// settings.
					if (((App)Application.Current).OptionCode == OPT_CODE.TM_SERVER)
					{
						// Under TM_SERVER, isLock makes every column of group 0 read-only. In
						// groups 1 and up only the leading KIN_UCHI_KBN column is locked, because
						// it is locked for every group.
						bool isLock = false;
						if (idx == 0)
						{
							isLock = true;
						}
						// Quantity and unit price bind by flat names such as Suryo__1 and Tanka__1
						// rather than by a path into UchiwakeDetail. The other group columns bind
						// through dtlBase.
						set = new List<typeSpreadInfo>()
						{
							new typeSpreadInfo
							{
								PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN),
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_SHITA,
								Width = 55,
								IsVisible = isVisible,
								Locked = true
							},
							new typeSpreadInfo
							{
								PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.TANI_NM),
								Name = CommonUtility.GetPropertyName(() => uDtl.TANI_NM) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI,
								Width = 25,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = "Suryo" + "__" + idx,
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_SU) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_NUM,
								Width = 70,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = "Tanka" + "__" + idx,
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_TN) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKA,
								Width = 70,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG),
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_KINGAKU,
								Width = 90,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO),
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_BIKO,
								Width = 90,
								IsVisible = isVisible,
								Locked = isLock
							},
						};
					}
					else
					{
						// Outside TM_SERVER, the quantity and unit-price locks start from the user
						// settings and may be forced on just below.
						bool lockSuryo = Properties.Settings.Default.LOCK_SURYO;
						bool lockTanka = Properties.Settings.Default.LOCK_TANKA;
						// dalrivo_common is created fresh on each call, whatever the option is.
						// The DALRIVO checks below need it. The check after this if/else also
						// uses the same instance.
						dalrivo_common = new DALRIVO_common();
						// With SystemType 1, groups 0 and 1 cannot edit quantity or unit price,
						// whatever the settings say; for idx 2 and up the settings stand. Example:
						// LOCK_SURYO false, SystemType 1 and idx 1 give lockSuryo true.
						if (mitPanel.SystemType == 1)
						{
							if (idx == 0 || idx == 1)
							{
								lockSuryo = true;
								lockTanka = true;
							}
						}
						// Under DALRIVO, group 0 of a quotation that IsTeiBuken_DALRIVO accepts
						// becomes fully read-only. Every column in this set is locked. This
						// condition is checked again at the fixed-price flag below, so both places
						// must stay the same.
						if (((App)Application.Current).OptionCode == OPT_CODE.DALRIVO &&
							idx == 0 && dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
						{
							// This is the read-only variant. It has the same six columns, order
							// and headers as the editable list below, but every Locked is true
							// regardless of settings and system type.
							set = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_KG_KBN,
									Width = 55,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Suryo" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_SU) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_SU,
									Width = 70,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.TANI_NM),
									Name = CommonUtility.GetPropertyName(() => uDtl.TANI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI_NAME,
									Width = 25,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Tanka" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_TN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_TANKA,
									Width = 70,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_KG,
									Width = 90,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_BIKO,
									Width = 90,
									IsVisible = isVisible,
									Locked = true
								},
							};
						}
						else
						{
							// This is the editable variant. Only the KIN_UCHI_KBN column is fixed
							// as locked. Quantity and unit price use the locks worked out above,
							// while unit, amount and remarks follow LOCK_TANI, LOCK_KINGAKU and
							// LOCK_REMARKS. The order is KIN_UCHI_KBN, quantity, unit, unit price,
							// amount, remarks, which differs from TM_SERVER.
							set = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KIN_UCHI_KBN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_KG_KBN,
									Width = 55,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Suryo" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_SU) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_SU,
									Width = 70,
									IsVisible = isVisible,
									Locked = lockSuryo
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.TANI_NM),
									Name = CommonUtility.GetPropertyName(() => uDtl.TANI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI_NAME,
									Width = 25,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_TANI
								},
								new typeSpreadInfo
								{
									PropertyPath = "Tanka" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_TN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_TANKA,
									Width = 70,
									IsVisible = isVisible,
									Locked = lockTanka
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_KG) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_KG,
									Width = 90,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_KINGAKU
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_BIKO) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_BIKO,
									Width = 90,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_REMARKS
								},
							};
						}
					}

					// SystemType 1 adds a UCHIWAKE_TN_RT column after the six, locked by the same
					// setting as the amount. In both option branches it comes before the
					// fixed-price flag.
					if (mitPanel.SystemType == 1)
					{
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_TN_RT),
							Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_TN_RT) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_TANKA_KAKE,
							Width = 40,
							IsVisible = isVisible,
							Locked = Properties.Settings.Default.LOCK_KINGAKU
						});
					}

					// The fixed-unit-price flag is always added as the last group-specific column.
					// It is locked only for the fully read-only DALRIVO group 0. In every other
					// case it can be edited, even when the other columns are locked.
					if (((App)Application.Current).OptionCode == OPT_CODE.DALRIVO &&
							idx == 0 && dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
					{
						// This path needs option DALRIVO, so the branch above has just set
						// dalrivo_common. The option test runs first, so under TM_SERVER
						// IsTeiBuken_DALRIVO is not called here. Under DALRIVO with idx 0, it is
						// called twice per call, once in each check.
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHI_TN_KOTEI_FLG),
							Name = CommonUtility.GetPropertyName(() => uDtl.UCHI_TN_KOTEI_FLG) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKAKOTEI_FLG,
							Width = 25,
							IsVisible = isVisible,
							Locked = true
						});
					}
					else
					{
						// This editable flag covers every other case, including TM_SERVER group 0,
						// whose other columns are all locked.
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHI_TN_KOTEI_FLG),
							Name = CommonUtility.GetPropertyName(() => uDtl.UCHI_TN_KOTEI_FLG) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKAKOTEI_FLG,
							Width = 25,
							IsVisible = isVisible,
							Locked = false
						});
					}

					// Under TM_SERVER the shared columns lead group 2, not group 0. Groups 0, 1
					// and 3 and up return only their own columns.
					if (((App)Application.Current).OptionCode == OPT_CODE.TM_SERVER)
					{
						if (idx == 2)
						{
							// These are the eight shared columns: the two COMMENT fields,
							// UCHIWAKE_SHUBETSU_KBN, UchiwakeZokuseiKeiKbn, UchiwakeNmPath, a
							// hidden DISP_NO, then UCHIWAKE_NM and TEKIYO_NM. The two COMMENT
							// columns are editable and the next four are locked. The last two
							// follow LOCK_MEISHO and LOCK_TEKIYO.
							List<typeSpreadInfo> add = new List<typeSpreadInfo>();
							add.Add(new typeSpreadInfo
							{
								PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT),
								Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT),
								HeaderName = Resource.Display.TXT_COMMENT1_REVERCE,
								Width = 25,
								IsVisible = true,
								Locked = false
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT_2),
								Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT_2),
								HeaderName = Resource.Display.TXT_COMMENT2_REVERCE,
								Width = 25,
								IsVisible = true,
								Locked = false
							});
							// This column is locked, as are the next three. None of the shared
							// columns use isVisible, so they stay shown even when netTeiKbn hides
							// this group.
							add.Add(new typeSpreadInfo
							{
								PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_SHUBETSU_KBN),
								Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_SHUBETSU_KBN),
								HeaderName = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN,
								Width = 30,
								IsVisible = true,
								Locked = true
							});
							// This column binds by a bare view-model property name, with no
							// khnBase or dtlBase prefix, unlike the other shared columns.
							add.Add(new typeSpreadInfo
							{
								PropertyPath = CommonUtility.GetPropertyName(() => uVm.UchiwakeZokuseiKeiKbn),
								Name = CommonUtility.GetPropertyName(() => uVm.UchiwakeZokuseiKeiKbn),
								HeaderName = Resource.Display.TXT_ZOKUSEI_KBN,
								Width = 30,
								IsVisible = true,
								Locked = true
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = CommonUtility.GetPropertyName(() => uVm.UchiwakeNmPath),
								Name = CommonUtility.GetPropertyName(() => uVm.UchiwakeNmPath),
								HeaderName = Resource.Display.TXT_KAISO_NM,
								Width = 90,
								IsVisible = true,
								Locked = true
							});
							// DISP_NO is carried in the list but has IsVisible false.
							add.Add(new typeSpreadInfo
							{
								PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.DISP_NO),
								Name = CommonUtility.GetPropertyName(() => uKhn.DISP_NO),
								HeaderName = Resource.Display.TXT_ROW,
								Width = 30,
								IsVisible = false,
								Locked = true
							});
							// The header and the Name suffix come from group 1, even though this
							// list is built for idx 2.
							add.Add(new typeSpreadInfo
							{
								PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_NM),
								Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_NM) + COL_DELIMITER + "1",
								HeaderName = mitPanel.BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISHO,
								Width = 130,
								IsVisible = true,
								Locked = Properties.Settings.Default.LOCK_MEISHO
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = tekBase + CommonUtility.GetPropertyName(() => uTky.TEKIYO_NM),
								Name = CommonUtility.GetPropertyName(() => uTky.TEKIYO_NM) + COL_DELIMITER + "1",
								HeaderName = mitPanel.BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_SHIYO,
								Width = 130,
								IsVisible = true,
								Locked = Properties.Settings.Default.LOCK_TEKIYO
							});
							// The shared columns go first: the group's own columns are appended
							// after them, and set is replaced by the combined list. Example with
							// SystemType 1: 8 shared, 6 group, 1 rate and 1 flag give 16 columns
							// for group 2.
							add.AddRange(set);
							set = add;
						}
					}
					else
					{
						// For all other options, the shared breakdown columns lead group 0. In
						// breakdown mode this includes SYMETEC, because the branch rule below
						// applies only to detail rows.
						if (idx == 0)
						{
							// These are the same eight shared fields as in the TM_SERVER list, but
							// with the breakdown header texts. The name and text columns take
							// their header and Name suffix from group idx, which is 0 here.
							List<typeSpreadInfo> add = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT),
									Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT),
									HeaderName = Resource.Display.TXT_UCHIWAKE_COMENT,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT_2),
									Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_COMMENT_2),
									HeaderName = Resource.Display.TXT_UCHI_COMMENT_2,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_SHUBETSU_KBN),
									Name = CommonUtility.GetPropertyName(() => uKhn.UCHIWAKE_SHUBETSU_KBN),
									HeaderName = Resource.Display.TXT_UCHIWAKE_SHUBETSU_KBN,
									Width = 30,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => uVm.UchiwakeZokuseiKeiKbn),
									Name = CommonUtility.GetPropertyName(() => uVm.UchiwakeZokuseiKeiKbn),
									HeaderName = Resource.Display.TXT_UCHIWAKE_ZOKUSEI_KBN,
									Width = 30,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => uVm.UchiwakeNmPath),
									Name = CommonUtility.GetPropertyName(() => uVm.UchiwakeNmPath),
									HeaderName = Resource.Display.TXT_KAISO_NM,
									Width = 90,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = khnBase + CommonUtility.GetPropertyName(() => uKhn.DISP_NO),
									Name = CommonUtility.GetPropertyName(() => uKhn.DISP_NO),
									HeaderName = Resource.Display.TXT_ROW,
									Width = 30,
									IsVisible = false,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = dtlBase + CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_NM),
									Name = CommonUtility.GetPropertyName(() => uDtl.UCHIWAKE_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_UCHIWAKE_MEISHO,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_MEISHO
								},
								new typeSpreadInfo
								{
									PropertyPath = tekBase + CommonUtility.GetPropertyName(() => uTky.TEKIYO_NM),
									Name = CommonUtility.GetPropertyName(() => uTky.TEKIYO_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TEKIYO_NAME,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_TEKIYO
								},
							};
							// Example without SystemType 1: 8 shared, 6 group columns and the flag
							// give 15 entries for group 0, while groups 1 and up return 7 each.
							add.AddRange(set);
							set = add;
						}
					}

					// The breakdown list ends in this order: shared columns (one group only), the
					// six group columns, the optional rate, then the fixed-price flag.
					return set;
				// The detail mode mirrors the breakdown mode with detail fields. It also adds
				// part-name and extra rate columns, and it follows the SYMETEC branch rule.
				case UCHIMEI_KBN.MEISAI:
					VmMeisaiSearchRet vmMei = new VmMeisaiSearchRet();
					// This uses the same prefix scheme as breakdown mode. mBase points at
					// MeisaiInf, while mDtlBase and mTky index MeisaiDetail and MeisaiTekiyo by
					// idx. The four instances below only serve the name-reading lambdas.
					string mBase = CommonUtility.GetPropertyName(() => vmMei.MeisaiInf) + ".";
					string mDtlBase = string.Format(CommonUtility.GetPropertyName(() => vmMei.MeisaiDetail) + "[{0}].", idx);
					string mTky = string.Format(CommonUtility.GetPropertyName(() => vmMei.MeisaiTekiyo) + "[{0}].", idx);
					UdtIOMeisaiInf mKhn = new UdtIOMeisaiInf();
					UdtIOMeisaiDetail mDtl = new UdtIOMeisaiDetail();
					UdtIOMeisaiTekiyo mTekiyo = new UdtIOMeisaiTekiyo();
					VmMeisaiSearchRet mVm = new VmMeisaiSearchRet();
					// set is cleared here as in breakdown mode; each option branch below assigns a
					// new list before any Add.
					set = null;
					// The TM_SERVER detail layout differs from breakdown in one lock. The amount
					// column follows LOCK_KINGAKU instead of isLock, so group 0's amount can be
					// editable when that setting is off.
					if (((App)Application.Current).OptionCode == OPT_CODE.TM_SERVER)
					{
						bool isLock = false;
						if (idx == 0)
						{
							isLock = true;
						}
						set = new List<typeSpreadInfo>()
						{
							new typeSpreadInfo
							{
								PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN),
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_SHITA,
								Width = 55,
								IsVisible = isVisible,
								Locked = true
							},
							new typeSpreadInfo
							{
								PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.TANI_NM),
								Name = CommonUtility.GetPropertyName(() => mDtl.TANI_NM) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI,
								Width = 25,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = "Suryo" + "__" + idx,
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_SU) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_NUM,
								Width = 70,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = "Tanka" + "__" + idx,
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_TN) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKA,
								Width = 70,
								IsVisible = isVisible,
								Locked = isLock
							},
							new typeSpreadInfo
							{
								PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG),
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_KINGAKU,
								Width = 90,
								IsVisible = isVisible,
								Locked = Properties.Settings.Default.LOCK_KINGAKU
							},
							new typeSpreadInfo
							{
								PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO),
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO) + COL_DELIMITER + idx,
								HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_BIKO,
								Width = 90,
								IsVisible = isVisible,
								Locked = isLock
							},
						};
					}
					else
					{
						bool lockSuryo = Properties.Settings.Default.LOCK_SURYO;
						bool lockTanka = Properties.Settings.Default.LOCK_TANKA;
						// As in breakdown mode: the setting locks, the forced lock on quantity and
						// unit price for groups 0 and 1 under SystemType 1, and a fresh
						// dalrivo_common for the DALRIVO checks.
						dalrivo_common = new DALRIVO_common();
						if (mitPanel.SystemType == 1)
						{
							if (idx == 0 || idx == 1)
							{
								lockSuryo = true;
								lockTanka = true;
							}
						}
						// This must match the fixed-price flag condition below, so that the
						// read-only DALRIVO group 0 also gets a locked flag.
						if (((App)Application.Current).OptionCode == OPT_CODE.DALRIVO &&
							idx == 0 && dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
						{
							// This is the read-only variant. It has the same six columns and order
							// as the editable list below, and every Locked is true.
							set = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_KG_KBN,
									Width = 55,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Suryo" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_SU) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_SU,
									Width = 70,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.TANI_NM),
									Name = CommonUtility.GetPropertyName(() => mDtl.TANI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI_NAME,
									Width = 25,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Tanka" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_TN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_TANKA,
									Width = 70,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_KG,
									Width = 90,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_BIKO,
									Width = 90,
									IsVisible = isVisible,
									Locked = true
								},
							};
						}
						else
						{
							// This is the editable variant. KIN_UCHI_KBN is always locked,
							// quantity and unit price use the locks computed above, and unit,
							// amount and remarks follow their own settings.
							set = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KIN_UCHI_KBN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_KG_KBN,
									Width = 55,
									IsVisible = isVisible,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = "Suryo" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_SU) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_SU,
									Width = 70,
									IsVisible = isVisible,
									Locked = lockSuryo
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.TANI_NM),
									Name = CommonUtility.GetPropertyName(() => mDtl.TANI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANI_NAME,
									Width = 25,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_TANI
								},
								new typeSpreadInfo
								{
									PropertyPath = "Tanka" + "__" + idx,
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_TN) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_TANKA,
									Width = 70,
									IsVisible = isVisible,
									Locked = lockTanka
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_KG) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_KG,
									Width = 90,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_KINGAKU
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_BIKO) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_BIKO,
									Width = 90,
									IsVisible = isVisible,
									Locked = Properties.Settings.Default.LOCK_REMARKS
								},
							};
						}
					}

					// SystemType 1 adds three columns after the six: TNKA_KAKE_RT, TEIKA_RT and
					// BUGAKARI, all locked by LOCK_KINGAKU. Breakdown mode adds only one rate
					// column here.
					if (mitPanel.SystemType == 1)
					{
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.TNKA_KAKE_RT),
							Name = CommonUtility.GetPropertyName(() => mDtl.TNKA_KAKE_RT) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_TANKA_KAKE,
							Width = 40,
							IsVisible = isVisible,
							Locked = Properties.Settings.Default.LOCK_KINGAKU
						});
						// The header text for this column goes through
						// CaptionChangeUtility.CaptionChange with fixed arguments and the resource
						// text, while the other headers use resource texts directly.
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.TEIKA_RT),
							Name = CommonUtility.GetPropertyName(() => mDtl.TEIKA_RT) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + CaptionChangeUtility.CaptionChange(8650, 11, Resource.Display.TXT_NOMINAL_COST_RATE),
							Width = 40,
							IsVisible = isVisible,
							Locked = Properties.Settings.Default.LOCK_KINGAKU
						});
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.BUGAKARI),
							Name = CommonUtility.GetPropertyName(() => mDtl.BUGAKARI) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_BUGAKARI,
							Width = 50,
							IsVisible = isVisible,
							Locked = Properties.Settings.Default.LOCK_KINGAKU
						});
					}

					// This is the same DALRIVO test as the read-only variant above. Under
					// TM_SERVER, the option check ends it before dalrivo_common is used.
					if (((App)Application.Current).OptionCode == OPT_CODE.DALRIVO &&
							idx == 0 && dalrivo_common.IsTeiBuken_DALRIVO(mitPanel.BukenInfo.MITSUMORICODE_TXT))
					{
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEI_TN_KOTEI_FLG),
							Name = CommonUtility.GetPropertyName(() => mDtl.MEI_TN_KOTEI_FLG) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKAKOTEI_FLG,
							Width = 25,
							IsVisible = isVisible,
							Locked = true
						});
					}
					else
					{
						// The flag is editable in every case except the read-only DALRIVO group 0.
						set.Add(
						new typeSpreadInfo
						{
							PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEI_TN_KOTEI_FLG),
							Name = CommonUtility.GetPropertyName(() => mDtl.MEI_TN_KOTEI_FLG) + COL_DELIMITER + idx,
							HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TANKAKOTEI_FLG,
							Width = 25,
							IsVisible = isVisible,
							Locked = false
						});
					}

					// The TM_SERVER detail shared columns lead group 2. They are COMMENT,
					// COMMENT_2, MeisaiZokuseiKeiKbn, MeisaiNmPath, a hidden DISP_NO, a hidden
					// BUI_NM, then MEISAI_NM and TEKIYO_NM with the group 1 header and Name
					// suffix. Unlike breakdown mode, there is no SHUBETSU_KBN column.
					if (((App)Application.Current).OptionCode == OPT_CODE.TM_SERVER)
					{
						if (idx == 2)
						{
							List<typeSpreadInfo> add = new List<typeSpreadInfo>();
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
								Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
								HeaderName = Resource.Display.TXT_COMMENT1_REVERCE,
								Width = 25,
								IsVisible = true,
								Locked = false
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
								Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
								HeaderName = Resource.Display.TXT_COMMENT2_REVERCE,
								Width = 25,
								IsVisible = true,
								Locked = false
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
								Name = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
								HeaderName = Resource.Display.TXT_ZOKUSEI_KBN,
								Width = 30,
								IsVisible = true,
								Locked = true
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
								Name = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
								HeaderName = Resource.Display.TXT_KAISO_NM,
								Width = 90,
								IsVisible = true,
								Locked = true
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
								Name = CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
								HeaderName = Resource.Display.TXT_ROW,
								Width = 30,
								IsVisible = false,
								Locked = true
							});
							// BUI_NM is hidden in this layout but visible in the other two detail
							// layouts. Its lock follows LOCK_BUI in all three.
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
								Name = CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
								HeaderName = Resource.Display.TXT_BUI_NM,
								Width = 70,
								IsVisible = false,
								Locked = Properties.Settings.Default.LOCK_BUI
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM),
								Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM) + COL_DELIMITER + "1",
								HeaderName = mitPanel.BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISHO,
								Width = 130,
								IsVisible = true,
								Locked = Properties.Settings.Default.LOCK_MEISHO
							});
							add.Add(new typeSpreadInfo
							{
								PropertyPath = mTky + CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM),
								Name = CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM) + COL_DELIMITER + "1",
								HeaderName = mitPanel.BukenSeteiDetailDic[1].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_SHIYO,
								Width = 130,
								IsVisible = true,
								Locked = Properties.Settings.Default.LOCK_TEKIYO
							});
							// Example with SystemType 1: 8 shared, 6 group, 3 rate columns and the
							// flag give 18 columns for group 2.
							add.AddRange(set);
							set = add;
						}
					}
					else if (((App)Application.Current).OptionCode == OPT_CODE.SYMETEC && shitenCd == curObrsakuShain)
					{
						// All other groups, including 0 when it was not dropped and 2 and up,
						// return only their own columns here.
						if (idx == 1)
						{
							// These are the same eight columns as the default detail list, with
							// BUI_NM visible. The name and text columns take their header and
							// suffix from group idx, which is 1 here.
							List<typeSpreadInfo> add = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
									Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
									HeaderName = Resource.Display.TXT_DETAIL_COMMENT,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
									Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
									HeaderName = Resource.Display.TXT_MEI_COMMENT_2,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
									Name = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
									HeaderName = Resource.Display.TXT_MEISAI_ZOKUSEI_KBN,
									Width = 30,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
									Name = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
									HeaderName = Resource.Display.TXT_KAISO_NM,
									Width = 90,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
									Name = CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
									HeaderName = Resource.Display.TXT_ROW,
									Width = 30,
									IsVisible = false,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
									Name = CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
									HeaderName = Resource.Display.TXT_BUI_NM,
									Width = 70,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_BUI
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_NM,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_MEISHO
								},
								new typeSpreadInfo
								{
									PropertyPath = mTky + CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM),
									Name = CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TEKIYO_NAME,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_TEKIYO
								},
							};
							// Example without SystemType 1: 8 shared, 6 group columns and the flag
							// give 15 columns for group 1, while group 0 returned none.
							add.AddRange(set);
							set = add;
						}
					}
					else
					{
						// Default detail layout: the shared columns lead group 0. This also covers
						// SYMETEC users whose branch does not match.
						if (idx == 0)
						{
							// The default detail layout puts the eight shared columns before group
							// 0's own columns, with headers taken from the detail resource texts.
							List<typeSpreadInfo> add = new List<typeSpreadInfo>()
							{
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
									Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT),
									HeaderName = Resource.Display.TXT_DETAIL_COMMENT,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
									Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_COMMENT_2),
									HeaderName = Resource.Display.TXT_MEI_COMMENT_2,
									Width = 25,
									IsVisible = true,
									Locked = false
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
									Name = CommonUtility.GetPropertyName(() => mVm.MeisaiZokuseiKeiKbn),
									HeaderName = Resource.Display.TXT_MEISAI_ZOKUSEI_KBN,
									Width = 30,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
									Name = CommonUtility.GetPropertyName(() => mVm.MeisaiNmPath),
									HeaderName = Resource.Display.TXT_KAISO_NM,
									Width = 90,
									IsVisible = true,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
									Name = CommonUtility.GetPropertyName(() => mKhn.DISP_NO),
									HeaderName = Resource.Display.TXT_ROW,
									Width = 30,
									IsVisible = false,
									Locked = true
								},
								new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
									Name = CommonUtility.GetPropertyName(() => mKhn.BUI_NM),
									HeaderName = Resource.Display.TXT_BUI_NM,
									Width = 70,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_BUI
								},
								new typeSpreadInfo
								{
									PropertyPath = mDtlBase + CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM),
									Name = CommonUtility.GetPropertyName(() => mDtl.MEISAI_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_NM,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_MEISHO
								},
								new typeSpreadInfo
								{
									PropertyPath = mTky + CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM),
									Name = CommonUtility.GetPropertyName(() => mTekiyo.TEKIYO_NM) + COL_DELIMITER + idx,
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_TEKIYO_NAME,
									Width = 130,
									IsVisible = true,
									Locked = Properties.Settings.Default.LOCK_TEKIYO
								},
							};
							// FEED_PLA adds a hidden, zero-width, locked MEISAI_NO column. It is
							// appended to set before the merge, so it ends up last, after the
							// fixed-price flag, not among the shared columns. Its header still
							// reads BukenSeteiDetailDic[idx].
							if (((App)Application.Current).OptionCode == OPT_CODE.FEED_PLA)
							{
								set.Add(new typeSpreadInfo
								{
									PropertyPath = mBase + CommonUtility.GetPropertyName(() => mKhn.MEISAI_NO),
									Name = CommonUtility.GetPropertyName(() => mKhn.MEISAI_NO),
									HeaderName = mitPanel.BukenSeteiDetailDic[idx].HYOJIYO_RETSU_MEISHO + Resource.Display.TXT_MEISAI_NO,
									Width = 0,
									IsVisible = false,
									Locked = true
								});
							}
							// Example for FEED_PLA without SystemType 1: 8 shared, 6 group
							// columns, the flag and MEISAI_NO give 16 columns for group 0.
							add.AddRange(set);
							set = add;
						}
					}

					// The detail list ends in this order: shared columns for one group, the six
					// group columns, any rate columns, the fixed-price flag, then MEISAI_NO under
					// FEED_PLA.
					return set;
				// Any other uchiMeiKbn value gives no columns. The method then returns the empty
				// list created at the start, not null.
				default:
					break;
			}

			return set;
		}
	}
}
