/*
 * Applies material data, chosen on the material screen or read by text recognition, onto the
 * estimate's detail rows. New records are paired by position with the existing main rows from the
 * target row down. For each field, the flag pair of the active overwrite menu decides whether the
 * new record keeps its value or takes the old row's value, and change markers note the new values
 * that are kept. Unit prices are then rebuilt and the old row's external extra rows are carried
 * over. Finally the old rows go to DelRowOnSpread and the records are inserted with
 * InsertMeisaiRec.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.Model
{
	public partial class E010_MitsumoriDataControl
	{
		/// <summary>
		/// Returns true on every path. recList is changed in place and becomes the inserted data.
		/// mojiNinshiki selects the text-recognition path, which takes comments from the old rows
		/// and, in the single layout, splits summary text into lines.
		/// </summary>
		private async Task<bool> ReflectOperationInfo(bool mojiNinshiki, IEnumerable<DObjMeisaiRec> recList, int rowIdx,
			IEnumerable<UdtReadBuzaiListRet> selectBuzaiInf, bool isFromBuzaiScreen, View.E012_010_BuzaiSelect buzaiWin, bool fromHideDoubleClick = false)
		{
			// With exclusion mode on, no overwrite menu checked and the call coming from the
			// hidden double-click, nothing is changed or inserted.
			if (!mojiNinshiki && ViewModel.IsHaijo && !ViewModel.IsBuzaiUpdate1 && !ViewModel.IsBuzaiUpdate2 &&
				!ViewModel.IsBuzaiUpdate3 && !ViewModel.IsBuzaiUpdate4 && !ViewModel.IsBuzaiUpdate5 && fromHideDoubleClick == true)
			{
				// 画面表示削減対応で見積データが全部なしになっていまう場合の処理
				return true;
			}

			bool isMeisaiso = false;
			// The set is emptied on every call, so it only records rows from this call.
			forKikakuList = new HashSet<long?>();
			var meisaiDic = GetMeisaiMainRowWithNo(false);
			// meisaiDic holds the main rows keyed by row number. insRowIdx is the main row that
			// holds rowIdx, and the new records are inserted there at the end.
			int insRowIdx = GetMeisaiMainRowNo(rowIdx);

			// Existing main rows at or below the insertion point, from top to bottom.
			var currMeisaiView = meisaiDic.Where(n => n.Key >= insRowIdx).OrderBy(n => n.Key).Select(n => n.Value).ToList();
			int maxCount = recList.Count();
			// When there are more rows than records, only as many rows as records are kept: 5 rows
			// and 3 records keep the first 3. With fewer rows, all of them are kept and the join
			// pairs only that many.
			if (currMeisaiView.Count() >= maxCount)
			{
				var meisaioView = currMeisaiView.Select((n, index) => new { index, n }).ToDictionary(n => n.index, n => n.n).Where(n => n.Key < maxCount).Select(n => n.Value).ToList();
				currMeisaiView = meisaioView;
			}

			// Record i is paired with existing row i by position. Records past the last row get no
			// pair and skip the merge.
			var lst = (new
			{
				joinedList = recList.Select((x, index) => new { x, index })
				.Join(currMeisaiView.Select((x, index) => new { x, index }),
					meisai => meisai.index,
					dic => dic.index,
					(meisai, dic) => new { meisai, dic }).ToArray()
			});

			foreach (var e in lst.joinedList)
			{
				// External import codes always come from the old row.
				e.meisai.x.MeisaiInf.TORIKOMI_GAIBU_SYSTEM_KBN = e.dic.x.MeisaiKihon.TORIKOMI_GAIBU_SYSTEM_KBN;
				e.meisai.x.MeisaiInf.TORIKOMI_GAIBU_BUZAI_CD = e.dic.x.MeisaiKihon.TORIKOMI_GAIBU_BUZAI_CD;

				// 修正対応
				var kariMeisaiNo = e.meisai.x.MeisaiDetail.First().KARI_MEISAI_NO;

				var trueNonTekiyo = (new
				{
					meisaiDetail = e.dic.x.MeisaiDetail.Where(n => n.Key >= 90 && n.Value.MOTO_TEI_KBN != null).Select(n => n.Value).ToArray(),
				});

				// These are deep copies, so later edits leave the old row alone. Each copy is
				// marked as an insert, loses its detail number and is tied to the new record's
				// provisional number.
				e.meisai.x.GaibuMeisaiDetail = CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiDetail>>(trueNonTekiyo.meisaiDetail);
				foreach(var d in e.meisai.x.GaibuMeisaiDetail)
				{
					d.UPDATE_CD = "I";
					d.MEISAI_NO = null;
					d.KARI_MEISAI_NO = kariMeisaiNo;
				}

				// In the single layout, the summaries come from the loaded list, matched to those
				// extras by MEISAI_NO and MOTO_TEI_KBN and sorted by DISP_NO. Other layouts take
				// the row's own summaries keyed 90 and above that have both MOTO_TEI_KBN and
				// DISP_NO set.
				if (ViewModel.ViewType == 0)
				{
					var trueNonTekiyoTekiyo = (new
					{
						meisaiTekiyo = MeisaiData.MeisaiTekiyoList.Where(i => trueNonTekiyo.meisaiDetail.Any(n => n.MEISAI_NO == i.MEISAI_NO && n.MOTO_TEI_KBN == i.MOTO_TEI_KBN)).OrderBy(i => i.DISP_NO).ToArray()
					});

					e.meisai.x.GaibuMeisaiTekiyo = CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiTekiyo>>(trueNonTekiyoTekiyo.meisaiTekiyo);
					foreach (var t in e.meisai.x.GaibuMeisaiTekiyo)
					{
						t.UPDATE_CD = "I";
						t.MEISAI_NO = null;
						t.KARI_MEISAI_NO = kariMeisaiNo;
					}
				}
				else
				{
					var trueTekiyo = (new
					{
						meisaiTekiyo = e.dic.x.MeisaiTekiyo.Where(i => i.Key >= 90 && i.Value.MOTO_TEI_KBN != null && i.Value.DISP_NO != null).Select(i => i.Value).ToArray()
					});

					e.meisai.x.GaibuMeisaiTekiyo = CommonUtility.DeepCopy<IEnumerable<UdtIOMeisaiTekiyo>>(trueTekiyo.meisaiTekiyo);
					foreach(var t in e.meisai.x.GaibuMeisaiTekiyo)
					{
						t.UPDATE_CD = "I";
						t.MEISAI_NO = null;
						t.KARI_MEISAI_NO = kariMeisaiNo;
					}
				}

				if (e.meisai.x.GaibuMeisaiTekiyo.Any())
				{
					// If any summary is carried over, the calculation is marked as needing a
					// summary update.
					MitsumoriCalc.TekiyoUpdateFlg = true;
				}
			}

			bool isUwagakiChanged = false;
			// The test does not depend on the pair. It is true when any pair exists and the last
			// entry with no RECORD_NO has an UWAGAKI_KBN other than IsBuzaiUpdateMode minus one;
			// such an entry must exist in that case.
			if (lst.joinedList.Any(n =>
					selectBuzaiInf.LastOrDefault(prm => prm.RECORD_NO == null).UWAGAKI_KBN != ViewModel.IsBuzaiUpdateMode - 1))
			{
				isUwagakiChanged = true;
			}
			foreach (var joinedItem in lst.joinedList)
			{
				// Menu index 0 to 3 picks overwrite menus 1 to 4, and 4 or any other value picks
				// menu 5.
				int _IsBuzaiUpdateMode;
				_IsBuzaiUpdateMode = ViewModel.IsBuzaiUpdateMode;
				// 新規で部材を修正画面で入力した際、以下の条件で全ての見積書き換え対象情報にチェックを入れる。
				if (ViewModel.IsBuzaiInsertMode == 1)
				{
					// Insert mode forces menu 5.
					_IsBuzaiUpdateMode = 4;
				}
				// 複数データより複数選択して、全ての見積書き換え対象情報にチェックを入れる。
				if ((ViewModel.IsHaijo == true &&
					ViewModel.IsBuzaiUpdate1 == false && ViewModel.IsBuzaiUpdate2 == false && ViewModel.IsBuzaiUpdate3 == false
					&& ViewModel.IsBuzaiUpdate4 == false && ViewModel.IsBuzaiUpdate5 == false))
				{
					// Exclusion mode with no menu checked also forces menu 5.
					_IsBuzaiUpdateMode = 4;
				}
				// For text recognition, and for overwrite modes 0 and 2, the menu comes instead
				// from the last selection with UWAGAKI_KBN 1 to 5, as that value minus one; for
				// example 3 gives index 2, which is menu 3. With no such selection the index is 0.
				// From the material screen, when the mode has changed, the view model's index is
				// put back. Either way this replaces the forced menu 5.
				if (mojiNinshiki || ViewModel.SelectedUwagakiMode == 0 ||
					ViewModel.SelectedUwagakiMode == 2)
				{
					var uwagakiKbn = selectBuzaiInf.LastOrDefault(prm => prm.UWAGAKI_KBN >= 1 && prm.UWAGAKI_KBN <= 5)?.UWAGAKI_KBN;
					_IsBuzaiUpdateMode = (uwagakiKbn >= 1 && uwagakiKbn <= 5) ? uwagakiKbn.Value - 1 : 0;
					if (isFromBuzaiScreen)
					{
						if (isUwagakiChanged)
						{
							_IsBuzaiUpdateMode = ViewModel.IsBuzaiUpdateMode;
						}
					}
				}

				string comment = "";
				int teiKakeritsuFlg = 0;
				int teiKakeritsuOnOff = 0;
				int kohiShubetsuFlg = 0;
				int kohiShubetsuOnOff = 0;
				int bugakariFlg = 0;
				int bugakariOnOff = 0;
				int meishoFlg = 0;
				int meishoOnOff = 0;
				int kikakuFlg = 0;
				int kikakuOnOff = 0;
				int teikaFlg = 0;
				int teikaOnOff = 0;
				int kijunTankaFlg = 0;
				int kijunTankaOnOff = 0;
				int taniFlg = 0;
				int taniOnOff = 0;
				int meishoTekiyoFlg = 0;
				int meishoTekiyoOnOff = 0;
				int tankaFlg = 0;
				int tankaOnOff = 0;
				// Each field has a Flg and an OnOff. A Flg of 0 always keeps the old row's value.
				// A nonzero Flg with OnOff 0 keeps the old value unless it is empty. When both are
				// nonzero the new value stays, and several fields then set a HENKO flag. An empty
				// new value always takes the old one.
				switch (_IsBuzaiUpdateMode)
				{
					case 0://1回目部材メニュー
						comment = ViewModel.BtnBuzaiUpdate1_Comment;
						teiKakeritsuFlg = ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCode;
						teiKakeritsuOnOff = ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff;
						kohiShubetsuFlg = ViewModel.BtnBuzaiUpdate1_KohiShubetsu;
						kohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate1_KohiShubetsuOnOff;
						bugakariFlg = ViewModel.BtnBuzaiUpdate1_Bugakari;
						bugakariOnOff = ViewModel.BtnBuzaiUpdate1_BugakariOnOff;
						meishoFlg = ViewModel.BtnBuzaiUpdate1_Meisho;
						meishoOnOff = ViewModel.BtnBuzaiUpdate1_MeishoOnOff;
						kikakuFlg = ViewModel.BtnBuzaiUpdate1_Kikaku;
						kikakuOnOff = ViewModel.BtnBuzaiUpdate1_KikakuOnOff;
						teikaFlg = ViewModel.BtnBuzaiUpdate1_Teika;
						teikaOnOff = ViewModel.BtnBuzaiUpdate1_TeikaOnOff;
						kijunTankaFlg = ViewModel.BtnBuzaiUpdate1_KijunTanka;
						kijunTankaOnOff = ViewModel.BtnBuzaiUpdate1_KijunTankaOnOff;
						taniFlg = ViewModel.BtnBuzaiUpdate1_Tani;
						taniOnOff = ViewModel.BtnBuzaiUpdate1_TaniOnOff;
						meishoTekiyoFlg = ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCode;
						meishoTekiyoOnOff = ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff;
						tankaFlg = ViewModel.BtnBuzaiUpdate1_Tanka;
						tankaOnOff = ViewModel.BtnBuzaiUpdate1_TankaOnOff;
						break;
					case 1://2回目部材メニュー
						comment = ViewModel.BtnBuzaiUpdate2_Comment;
						teiKakeritsuFlg = ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCode;
						teiKakeritsuOnOff = ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff;
						kohiShubetsuFlg = ViewModel.BtnBuzaiUpdate2_KohiShubetsu;
						kohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate2_KohiShubetsuOnOff;
						bugakariFlg = ViewModel.BtnBuzaiUpdate2_Bugakari;
						bugakariOnOff = ViewModel.BtnBuzaiUpdate2_BugakariOnOff;
						meishoFlg = ViewModel.BtnBuzaiUpdate2_Meisho;
						meishoOnOff = ViewModel.BtnBuzaiUpdate2_MeishoOnOff;
						kikakuFlg = ViewModel.BtnBuzaiUpdate2_Kikaku;
						kikakuOnOff = ViewModel.BtnBuzaiUpdate2_KikakuOnOff;
						teikaFlg = ViewModel.BtnBuzaiUpdate2_Teika;
						teikaOnOff = ViewModel.BtnBuzaiUpdate2_TeikaOnOff;
						kijunTankaFlg = ViewModel.BtnBuzaiUpdate2_KijunTanka;
						kijunTankaOnOff = ViewModel.BtnBuzaiUpdate2_KijunTankaOnOff;
						taniFlg = ViewModel.BtnBuzaiUpdate2_Tani;
						taniOnOff = ViewModel.BtnBuzaiUpdate2_TaniOnOff;
						meishoTekiyoFlg = ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCode;
						meishoTekiyoOnOff = ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff;
						tankaFlg = ViewModel.BtnBuzaiUpdate2_Tanka;
						tankaOnOff = ViewModel.BtnBuzaiUpdate2_TankaOnOff;
						break;
					case 2://3回目部材メニュー
						comment = ViewModel.BtnBuzaiUpdate3_Comment;
						teiKakeritsuFlg = ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCode;
						teiKakeritsuOnOff = ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff;
						kohiShubetsuFlg = ViewModel.BtnBuzaiUpdate3_KohiShubetsu;
						kohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate3_KohiShubetsuOnOff;
						bugakariFlg = ViewModel.BtnBuzaiUpdate3_Bugakari;
						bugakariOnOff = ViewModel.BtnBuzaiUpdate3_BugakariOnOff;
						meishoFlg = ViewModel.BtnBuzaiUpdate3_Meisho;
						meishoOnOff = ViewModel.BtnBuzaiUpdate3_MeishoOnOff;
						kikakuFlg = ViewModel.BtnBuzaiUpdate3_Kikaku;
						kikakuOnOff = ViewModel.BtnBuzaiUpdate3_KikakuOnOff;
						teikaFlg = ViewModel.BtnBuzaiUpdate3_Teika;
						teikaOnOff = ViewModel.BtnBuzaiUpdate3_TeikaOnOff;
						kijunTankaFlg = ViewModel.BtnBuzaiUpdate3_KijunTanka;
						kijunTankaOnOff = ViewModel.BtnBuzaiUpdate3_KijunTankaOnOff;
						taniFlg = ViewModel.BtnBuzaiUpdate3_Tani;
						taniOnOff = ViewModel.BtnBuzaiUpdate3_TaniOnOff;
						meishoTekiyoFlg = ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCode;
						meishoTekiyoOnOff = ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff;
						tankaFlg = ViewModel.BtnBuzaiUpdate3_Tanka;
						tankaOnOff = ViewModel.BtnBuzaiUpdate3_TankaOnOff;
						break;
					case 3://4回目部材メニュー
						comment = ViewModel.BtnBuzaiUpdate4_Comment;
						teiKakeritsuFlg = ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCode;
						teiKakeritsuOnOff = ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff;
						kohiShubetsuFlg = ViewModel.BtnBuzaiUpdate4_KohiShubetsu;
						kohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate4_KohiShubetsuOnOff;
						bugakariFlg = ViewModel.BtnBuzaiUpdate4_Bugakari;
						bugakariOnOff = ViewModel.BtnBuzaiUpdate4_BugakariOnOff;
						meishoFlg = ViewModel.BtnBuzaiUpdate4_Meisho;
						meishoOnOff = ViewModel.BtnBuzaiUpdate4_MeishoOnOff;
						kikakuFlg = ViewModel.BtnBuzaiUpdate4_Kikaku;
						kikakuOnOff = ViewModel.BtnBuzaiUpdate4_KikakuOnOff;
						teikaFlg = ViewModel.BtnBuzaiUpdate4_Teika;
						teikaOnOff = ViewModel.BtnBuzaiUpdate4_TeikaOnOff;
						kijunTankaFlg = ViewModel.BtnBuzaiUpdate4_KijunTanka;
						kijunTankaOnOff = ViewModel.BtnBuzaiUpdate4_KijunTankaOnOff;
						taniFlg = ViewModel.BtnBuzaiUpdate4_Tani;
						taniOnOff = ViewModel.BtnBuzaiUpdate4_TaniOnOff;
						meishoTekiyoFlg = ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCode;
						meishoTekiyoOnOff = ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff;
						tankaFlg = ViewModel.BtnBuzaiUpdate4_Tanka;
						tankaOnOff = ViewModel.BtnBuzaiUpdate4_TankaOnOff;
						break;
					default://一括部材メニュー
						comment = ViewModel.BtnBuzaiUpdate5_Comment;
						teiKakeritsuFlg = ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCode;
						teiKakeritsuOnOff = ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff;
						kohiShubetsuFlg = ViewModel.BtnBuzaiUpdate5_KohiShubetsu;
						kohiShubetsuOnOff = ViewModel.BtnBuzaiUpdate5_KohiShubetsuOnOff;
						bugakariFlg = ViewModel.BtnBuzaiUpdate5_Bugakari;
						bugakariOnOff = ViewModel.BtnBuzaiUpdate5_BugakariOnOff;
						meishoFlg = ViewModel.BtnBuzaiUpdate5_Meisho;
						meishoOnOff = ViewModel.BtnBuzaiUpdate5_MeishoOnOff;
						kikakuFlg = ViewModel.BtnBuzaiUpdate5_Kikaku;
						kikakuOnOff = ViewModel.BtnBuzaiUpdate5_KikakuOnOff;
						teikaFlg = ViewModel.BtnBuzaiUpdate5_Teika;
						teikaOnOff = ViewModel.BtnBuzaiUpdate5_TeikaOnOff;
						kijunTankaFlg = ViewModel.BtnBuzaiUpdate5_KijunTanka;
						kijunTankaOnOff = ViewModel.BtnBuzaiUpdate5_KijunTankaOnOff;
						taniFlg = ViewModel.BtnBuzaiUpdate5_Tani;
						taniOnOff = ViewModel.BtnBuzaiUpdate5_TaniOnOff;
						meishoTekiyoFlg = ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCode;
						meishoTekiyoOnOff = ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff;
						tankaFlg = ViewModel.BtnBuzaiUpdate5_Tanka;
						tankaOnOff = ViewModel.BtnBuzaiUpdate5_TankaOnOff;
						break;
				}
				// This is set again on every pair, so the last pair's menu decides whether
				// buzaiWin updates rate names later.
				isMeisaiso = teiKakeritsuFlg != 0;
				// The old comment color is carried over unless the old comment is one of the four
				// listed Display texts; in that case the color is cleared.
				if (joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT != Display.TXT_CODE_NOT_INPUT && joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT != Display.TXT_NON_AGGREGATE_ISHIKI &&
					joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT != Display.TXT_OVERLAPPING_ISHIKI && joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT != Display.TXT_ADDED_ISHIKI)
				{
					joinedItem.meisai.x.MeisaiInf.MEISAI_COMMENT_COLOR = joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT_COLOR;
				}
				else
				{
					joinedItem.meisai.x.MeisaiInf.MEISAI_COMMENT_COLOR = null;
				}
				// Text recognition keeps the old comment and color; otherwise the menu's comment
				// replaces it, even when that comment is empty.
				if (mojiNinshiki)
				{
					joinedItem.meisai.x.MeisaiInf.MEISAI_COMMENT = joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT;
					joinedItem.meisai.x.MeisaiInf.MEISAI_COMMENT_COLOR = joinedItem.dic.x.MeisaiKihon.MEISAI_COMMENT_COLOR;
				}
				else
				{
					joinedItem.meisai.x.MeisaiInf.MEISAI_COMMENT = comment;
				}
				// The rate code follows the flag rule, without a change marker.
				if(string.IsNullOrEmpty(joinedItem.meisai.x.MeisaiInf.TEI_KAKERITSU_CD))
                { 
					joinedItem.meisai.x.MeisaiInf.TEI_KAKERITSU_CD = joinedItem.dic.x.MeisaiKihon.TEI_KAKERITSU_CD;
                }
                else if (teiKakeritsuFlg == 0)
                {
					joinedItem.meisai.x.MeisaiInf.TEI_KAKERITSU_CD = joinedItem.dic.x.MeisaiKihon.TEI_KAKERITSU_CD;
                }
                else if (teiKakeritsuOnOff == 0 && !string.IsNullOrEmpty(joinedItem.dic.x.MeisaiKihon.TEI_KAKERITSU_CD))
                {
					joinedItem.meisai.x.MeisaiInf.TEI_KAKERITSU_CD = joinedItem.dic.x.MeisaiKihon.TEI_KAKERITSU_CD;
				}

				// A list price of 0 counts as empty. When the new price is kept, HENKO_4_KBN is
				// set on every detail of the record.
				if (joinedItem.meisai.x.MeisaiInf.TEIKA_KG == null || joinedItem.meisai.x.MeisaiInf.TEIKA_KG == 0)
				{
					joinedItem.meisai.x.MeisaiInf.TEIKA_KG = joinedItem.dic.x.MeisaiKihon.TEIKA_KG;
				}
				else if (teikaFlg == 0)
				{
					joinedItem.meisai.x.MeisaiInf.TEIKA_KG = joinedItem.dic.x.MeisaiKihon.TEIKA_KG;
				}
				else if (teikaOnOff == 0 && joinedItem.dic.x.MeisaiKihon.TEIKA_KG != null)
				{
					joinedItem.meisai.x.MeisaiInf.TEIKA_KG = joinedItem.dic.x.MeisaiKihon.TEIKA_KG;
				}
				else
				{
					foreach (var mdIdxPair in joinedItem.meisai.x.MeisaiDetail)
					{
						mdIdxPair.HENKO_4_KBN = 1;
					}
				}

				// Name and summary codes move as a pair. If either one is empty, both old codes
				// are taken, and with OnOff 0 the old pair wins if either old code is set.
				if (string.IsNullOrEmpty(joinedItem.meisai.x.MeisaiInf.MEISHO_CD) || string.IsNullOrEmpty(joinedItem.meisai.x.MeisaiInf.TEKIYO_CD))
				{
					joinedItem.meisai.x.MeisaiInf.MEISHO_CD = joinedItem.dic.x.MeisaiKihon.MEISHO_CD;
					joinedItem.meisai.x.MeisaiInf.TEKIYO_CD = joinedItem.dic.x.MeisaiKihon.TEKIYO_CD;
				}
                else if (meishoTekiyoFlg == 0)
                {
					joinedItem.meisai.x.MeisaiInf.MEISHO_CD = joinedItem.dic.x.MeisaiKihon.MEISHO_CD;
					joinedItem.meisai.x.MeisaiInf.TEKIYO_CD = joinedItem.dic.x.MeisaiKihon.TEKIYO_CD;
                }
                else if (meishoTekiyoOnOff == 0)
                {
                    if(!string.IsNullOrEmpty(joinedItem.dic.x.MeisaiKihon.MEISHO_CD) || !string.IsNullOrEmpty(joinedItem.dic.x.MeisaiKihon.TEKIYO_CD))
                    { 
						joinedItem.meisai.x.MeisaiInf.MEISHO_CD = joinedItem.dic.x.MeisaiKihon.MEISHO_CD;
						joinedItem.meisai.x.MeisaiInf.TEKIYO_CD = joinedItem.dic.x.MeisaiKihon.TEKIYO_CD;
					}
                }

                // Details are matched to the old row's details by DISP_NO, and a detail with no
                // match gets null or default values.
                foreach (var mdIdxPair in joinedItem.meisai.x.MeisaiDetail)
				{
					// Quantity and remark always come from the old row.
					mdIdxPair.MEISAI_SU = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.MEISAI_SU).FirstOrDefault();
					mdIdxPair.MEISAI_BIKO = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.MEISAI_BIKO).FirstOrDefault();

					decimal? beforeTN = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.MEISAI_TN).FirstOrDefault();
					// The unit price follows the flag rule with 0 counted as empty; rows with
					// MOTO_TEI_KBN 0 have it rebuilt further down anyway.
					if(mdIdxPair.MEISAI_TN == null || mdIdxPair.MEISAI_TN == 0)
                    {
						mdIdxPair.MEISAI_TN = beforeTN;

					}
                    else if(tankaFlg == 0) 
					{ 
						mdIdxPair.MEISAI_TN = beforeTN;
					}
                    else if(tankaOnOff == 0)
                    {
						if(beforeTN != null)
						mdIdxPair.MEISAI_TN = beforeTN;
					}

					string beforeNM = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.MEISAI_NM).FirstOrDefault();
					if (string.IsNullOrEmpty(mdIdxPair.MEISAI_NM))
					{
						mdIdxPair.MEISAI_NM = beforeNM;
					}
					else if (meishoFlg == 0)
					{
						mdIdxPair.MEISAI_NM = beforeNM;
					}
					else if (meishoOnOff == 0 && !string.IsNullOrEmpty(beforeNM))
					{
						mdIdxPair.MEISAI_NM = beforeNM;
					}
					else
					{
						// A kept new name sets HENKO_1_KBN.
						mdIdxPair.HENKO_1_KBN = 1;
					}

					string beforeTaniCD = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.TANI_CD).FirstOrDefault();
					string beforeTaniNM = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.TANI_NM).FirstOrDefault();
					// Unit code and unit name move together, and the name decides which pair is
					// used.
					if (string.IsNullOrEmpty(mdIdxPair.TANI_NM))
					{
						mdIdxPair.TANI_CD = beforeTaniCD;
						mdIdxPair.TANI_NM = beforeTaniNM;
					}
					else if (taniFlg == 0)
					{
						mdIdxPair.TANI_CD = beforeTaniCD;
						mdIdxPair.TANI_NM = beforeTaniNM;
					}
					else if (taniOnOff == 0 && !string.IsNullOrEmpty(beforeTaniNM))
					{
						mdIdxPair.TANI_CD = beforeTaniCD;
						mdIdxPair.TANI_NM = beforeTaniNM;
					}
					else
					{
						mdIdxPair.HENKO_3_KBN = 1;
					}

					decimal? beforeSateiTN = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.SATEI_TN).FirstOrDefault();
					if (mdIdxPair.SATEI_TN != null)
					{
						// The base price is floored before the test: 123.7 becomes 123, while 0.4
						// becomes 0 and is then replaced by the old value.
						mdIdxPair.SATEI_TN = Math.Floor(mdIdxPair.SATEI_TN.Value);
					}
					if (mdIdxPair.SATEI_TN == null || mdIdxPair.SATEI_TN == 0)
					{
						mdIdxPair.SATEI_TN = beforeSateiTN;
					}
					else if (kijunTankaFlg == 0)
					{
						mdIdxPair.SATEI_TN = beforeSateiTN;
					}
					else if (kijunTankaOnOff == 0 && beforeSateiTN != null)
					{
						mdIdxPair.SATEI_TN = beforeSateiTN;
					}
					else
					{
						mdIdxPair.HENKO_6_KBN = 1;
					}

					// Rows with MOTO_TEI_KBN 0 get their unit price rebuilt from the rate. With no
					// list price it is rate times base price, otherwise rate times list price,
					// rounded through CnvMeisaiTanka with the record's rounding code; rate 0.8 and
					// list price 1000 give 800 before rounding. A missing input gives 0.
					if (mdIdxPair.MOTO_TEI_KBN == 0)
					{
						if (joinedItem.meisai.x.MeisaiInf.TEIKA_KG == null)
						{
							if (mdIdxPair.TEIKA_RT != null && mdIdxPair.SATEI_TN != null)
							{
								decimal? before = mdIdxPair.TEIKA_RT * mdIdxPair.SATEI_TN;
								before = CnvMeisaiTanka(before, joinedItem.meisai.x.MeisaiInf.HASU_CHOSEI_CD);
								mdIdxPair.MEISAI_TN = before;
							}
							else
							{
								mdIdxPair.MEISAI_TN = 0;
							}
						}
						else
						{
							if (mdIdxPair.TEIKA_RT != null)
							{						
								decimal? before = mdIdxPair.TEIKA_RT * joinedItem.meisai.x.MeisaiInf.TEIKA_KG;
								before = CnvMeisaiTanka(before, joinedItem.meisai.x.MeisaiInf.HASU_CHOSEI_CD);
								mdIdxPair.MEISAI_TN = before;
							}
							else
							{
								mdIdxPair.MEISAI_TN = 0;
							}
						}
					}
					// 内訳明細単価が2倍になる対応
					else if (mdIdxPair.MEISAI_KIN_UCHI_KBN == 2)
                    {
						foreach (var item in joinedItem.meisai.x.MeisaiDetail)
						{
							if (item.MOTO_TEI_KBN == 0)
								mdIdxPair.MEISAI_TN = item.MEISAI_TN;
						}
					}

					// The MOTO_TEI_KBN 90 row takes its import fields from the old row's detail
					// keyed 90, when there is one.
					if (mdIdxPair.MOTO_TEI_KBN == 90)
					{
						UdtIOMeisaiDetail nonTekiyo;
						joinedItem.dic.x.MeisaiDetail.TryGetValue(90, out nonTekiyo);
						if (nonTekiyo != null)
						{
							mdIdxPair.TORIKOMI_BIKO_2 = nonTekiyo.TORIKOMI_BIKO_2;
							mdIdxPair.TORIKOMI_BIKO_3 = nonTekiyo.TORIKOMI_BIKO_3;
							mdIdxPair.TORIKOMI_BUGAKARI = nonTekiyo.TORIKOMI_BUGAKARI;
							mdIdxPair.TORIKOMI_TEI_KAKERITSU_CD = nonTekiyo.TORIKOMI_TEI_KAKERITSU_CD;
							mdIdxPair.TORIKOMI_KOSU_SHUBETSU_CD = nonTekiyo.TORIKOMI_KOSU_SHUBETSU_CD;
						}
					}

					// The exclusion flag always comes from the old row.
					mdIdxPair.HAIJO_FLG = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.HAIJO_FLG).FirstOrDefault();
				}
				foreach (var mdIdxPair in joinedItem.meisai.x.MeisaiTekiyo)
				{
					string tekiyoNm;
					// The single layout reads the old row's split summary text, and other layouts
					// read the old summary rows; both are matched by DISP_NO.
					if (ViewModel.ViewType == 0)
					{
						tekiyoNm = joinedItem.dic.x.Tekiyo.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.SplitValue).FirstOrDefault();
					}
					else
					{
						tekiyoNm = joinedItem.dic.x.MeisaiTekiyo.Where(x => x.Key == mdIdxPair.DISP_NO).Select(x => x.Value.TEKIYO_NM).FirstOrDefault();
					}
					if (string.IsNullOrEmpty(mdIdxPair.TEKIYO_NM))
					{
						mdIdxPair.TEKIYO_NM = tekiyoNm;
						// Each summary taken from the old row records its provisional number for
						// the copy-back further down.
						forKikakuList.Add(mdIdxPair.KARI_MEISAI_NO);
					}
					else if (kikakuFlg == 0)
					{
						mdIdxPair.TEKIYO_NM = tekiyoNm;
						forKikakuList.Add(mdIdxPair.KARI_MEISAI_NO);
					}
					else if (kikakuOnOff == 0 && !string.IsNullOrEmpty(tekiyoNm))
					{
						mdIdxPair.TEKIYO_NM = tekiyoNm;
						forKikakuList.Add(mdIdxPair.KARI_MEISAI_NO);
					}
					else
					{
						// Keeping a new summary sets HENKO_2_KBN on every detail.
						foreach(var md in joinedItem.meisai.x.MeisaiDetail)
						{ 
							md.HENKO_2_KBN = 1;
						}
                    }
				}
				foreach (var mdIdxPair in joinedItem.meisai.x.KohiDetail)
				{
					// BUGAKARI follows the flag rule, and HENKO_5_KBN is set on every detail when
					// the new value stays.
					var meisaiDetail = joinedItem.dic.x.MeisaiDetail.Where(x => x.Key == mdIdxPair.DISP_NO).ToList();
					var Bugakari = meisaiDetail.Select(x => x.Value.BUGAKARI).FirstOrDefault();
					if (mdIdxPair.BUGAKARI == null)
					{
						mdIdxPair.BUGAKARI = Bugakari;
					}
					else if (bugakariFlg == 0)
					{
						mdIdxPair.BUGAKARI = Bugakari;
					}
					else if (bugakariOnOff == 0 && Bugakari != null)
					{
						mdIdxPair.BUGAKARI = Bugakari;
					}
					else 
					{
                        foreach (var joinedItem2 in joinedItem.meisai.x.MeisaiDetail)
                        {
							joinedItem2.HENKO_5_KBN = 1;
                        }
                    }
					var meisaiNo = joinedItem.dic.x.MeisaiDetail.
						Where(i => i.Key == mdIdxPair.DISP_NO).Select(x => x.Value.MEISAI_NO).FirstOrDefault();
					 
					// The count type comes from the first of the old detail's allowance rows that
					// has a name. With no old code, both fields become empty strings, not null.
					var _sel = CommonUtility.DeepCopy(new ObservableCollection<UdtIOKohiDetail>(MeisaiData.KohiDetailList.Where(n => n.MEISAI_NO == meisaiNo)));
					var KoshuCD = _sel.Where(x => x.KOSU_SHUBETSU_NM != null).Select(x => x.KOSU_SHUBETSU_CD).FirstOrDefault();
					var KoshuNM = _sel.Where(x => x.KOSU_SHUBETSU_NM != null).Select(x => x.KOSU_SHUBETSU_NM).FirstOrDefault();

					if (string.IsNullOrEmpty(mdIdxPair.KOSU_SHUBETSU_NM))
					{
						if (string.IsNullOrEmpty(KoshuCD))
						{
							mdIdxPair.KOSU_SHUBETSU_CD = "";
							mdIdxPair.KOSU_SHUBETSU_NM = "";
						}
						else
						{
							mdIdxPair.KOSU_SHUBETSU_CD = KoshuCD;
							mdIdxPair.KOSU_SHUBETSU_NM = KoshuNM;
						}
					}
					else if (kohiShubetsuFlg == 0)
					{
						if (string.IsNullOrEmpty(KoshuCD))
						{
							mdIdxPair.KOSU_SHUBETSU_CD = "";
							mdIdxPair.KOSU_SHUBETSU_NM = "";
						}
						else
						{
							mdIdxPair.KOSU_SHUBETSU_CD = KoshuCD;
							mdIdxPair.KOSU_SHUBETSU_NM = KoshuNM;
						}
					}
					else if (kohiShubetsuOnOff == 0 && !string.IsNullOrEmpty(KoshuNM))
                    {
						mdIdxPair.KOSU_SHUBETSU_CD = KoshuCD;
						mdIdxPair.KOSU_SHUBETSU_NM = KoshuNM;
					}
				}

                // The carried extra details are added only when the new record has no MOTO_TEI_KBN
                // 90 row. Summaries are always added, and then both carry lists are cleared.
                var trueNonTekiyo = joinedItem.meisai.x.MeisaiDetail.Where(i => i.MOTO_TEI_KBN == 90 ).ToList();
                if (trueNonTekiyo.Count() == 0)
                { 
					joinedItem.meisai.x.MeisaiDetail = joinedItem.meisai.x.MeisaiDetail.Concat(joinedItem.meisai.x.GaibuMeisaiDetail);
				}
				joinedItem.meisai.x.MeisaiTekiyo = joinedItem.meisai.x.MeisaiTekiyo.Concat(joinedItem.meisai.x.GaibuMeisaiTekiyo);

				joinedItem.meisai.x.GaibuMeisaiDetail = null;
				joinedItem.meisai.x.GaibuMeisaiTekiyo = null;
			}

			// A second pass rebuilds prices for every record, including records without a pair,
			// using the same rule as the merge.
			foreach (var e in recList)
			{
				foreach (var mdIdxPair in e.MeisaiDetail)
				{
					if (mdIdxPair.MOTO_TEI_KBN == 0)
					{
						if (e.MeisaiInf.TEIKA_KG == null)
						{
							if (mdIdxPair.TEIKA_RT != null && mdIdxPair.SATEI_TN != null)
							{
								decimal? before = mdIdxPair.TEIKA_RT * mdIdxPair.SATEI_TN;
								before = CnvMeisaiTanka(before, e.MeisaiInf.HASU_CHOSEI_CD);
								mdIdxPair.MEISAI_TN = before;
							}
							else
							{
								mdIdxPair.MEISAI_TN = 0;
							}
						}
						else
						{
							if (mdIdxPair.TEIKA_RT != null)
							{

								decimal? before = mdIdxPair.TEIKA_RT * e.MeisaiInf.TEIKA_KG;
								before = CnvMeisaiTanka(before, e.MeisaiInf.HASU_CHOSEI_CD);
								mdIdxPair.MEISAI_TN = before;
							}
							else
							{
								mdIdxPair.MEISAI_TN = 0;
							}
						}
					}
					// 内訳明細単価が2倍になる対応
					else if (mdIdxPair.MEISAI_KIN_UCHI_KBN == 2)
					{
						foreach (var item in e.MeisaiDetail)
						{
							if (item.MOTO_TEI_KBN == 0)
								mdIdxPair.MEISAI_TN = item.MEISAI_TN;
						}
					}
				}
			}

			// The existing rows gathered at the start are passed on before InsertMeisaiRec puts
			// the records at insRowIdx.
			DelRowOnSpread(currMeisaiView, mojiNinshiki);
			if (ViewModel.ViewType == 1 || ViewModel.ViewType == 2)
			{
				// In layouts 1 and 2, and only when every record had a row, a record whose first
				// summary's provisional number is in forKikakuList gets the old row's full summary
				// list instead, tied to its own provisional number.
				if (forKikakuList.Count > 0 && currMeisaiView.Count() == recList.Count())
				{
					var cnt = 0;
					// 見積書で入力された仕様を反映
					foreach (var key in currMeisaiView)
					{
						long? newno = null;

						if (recList.ElementAt(cnt).MeisaiTekiyo != null && recList.ElementAt(cnt).MeisaiTekiyo.Count() > 0)
						{
							newno = recList.ElementAt(cnt).MeisaiTekiyo.ElementAt(0).KARI_MEISAI_NO;
						}
						else
						{
							// Records without summaries are skipped but still move the position
							// on.
							cnt++;
							continue;
						}
						var ket = forKikakuList.Where(n => n == newno);

						if (ket.Count() > 0)
						{
							// The old row's basic data is looked up by KanriNo, and a deep copy of
							// the row's own data is used if none is found; KanriNo must be set.
							var mi = getMeisaiKihon(key.KanriNo.Value);
							if (mi == null)
							{
								mi = CommonUtility.DeepCopy(key.MeisaiKihon);
							}
							var meisai = GetMeisaiRec(mi);
							if (meisai != null)
							{
								if (meisai.MeisaiTekiyo != null)
								{
									recList.ElementAt(cnt).MeisaiTekiyo = CommonUtility.DeepCopy(meisai.MeisaiTekiyo);
								}
								foreach (var mdIdxPair in recList.ElementAt(cnt).MeisaiTekiyo)
								{
									mdIdxPair.MEISAI_NO = null;
									mdIdxPair.KARI_MEISAI_NO = newno;
								}
							}
						}
						cnt++;
					}
				}
			}

			if (buzaiWin != null)
			{
				// This runs only when the last menu used has a nonzero rate flag.
				if (isMeisaiso)
				{
					buzaiWin.setTeiKakeName(recList);
				}
			}

			if (mojiNinshiki == true)
			{
				// For text recognition in the single layout, summaries with MOTO_TEI_KBN above 9
				// are copied as they are, and the rest are split into one row per line.
				if (ViewModel.ViewType == 0)
				{
					foreach(var rec in recList)
                    {
						var tmpTekiyo = new List<UdtIOMeisaiTekiyo>();
						foreach (var det in rec.MeisaiTekiyo)
						{
							if (det.MOTO_TEI_KBN > 9)
							{
								tmpTekiyo.Add(new UdtIOMeisaiTekiyo()
								{
									TEKIYO_NM = det.TEKIYO_NM,
									UPDATE_CD = det.UPDATE_CD,
									USER_LAST_TS = det.USER_LAST_TS,
									KARI_MEISAI_NO = det.KARI_MEISAI_NO,
									MEISAI_NO = det.MEISAI_NO,
									MOTO_TEI_KBN = det.MOTO_TEI_KBN,
									DISP_NO = det.DISP_NO,
									BUKEN_NO = det.BUKEN_NO,
									CREATE_LOGIN_ID = det.CREATE_LOGIN_ID,
									CREATE_DT = det.CREATE_DT,
									CREATE_PG = det.CREATE_PG,
									UPDATE_LOGIN_ID = det.UPDATE_LOGIN_ID,
									UPDATE_DT = det.UPDATE_DT,
									UPDATE_PG = det.UPDATE_PG
								});
								continue;
							}
							int dispno = 1;
							// The text is split on CR and on LF separately, with empty parts
							// dropped, so "A\r\nB" gives "A" at DISP_NO 1 and "B" at DISP_NO 2. A
							// null TEKIYO_NM makes Split throw.
							foreach (var teki in det.TEKIYO_NM.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries))
							{
								tmpTekiyo.Add(new UdtIOMeisaiTekiyo()
								{
									TEKIYO_NM = teki,
									UPDATE_CD = det.UPDATE_CD,
									USER_LAST_TS = det.USER_LAST_TS,
									KARI_MEISAI_NO = det.KARI_MEISAI_NO,
									MEISAI_NO = det.MEISAI_NO,
									MOTO_TEI_KBN = det.MOTO_TEI_KBN,
									DISP_NO = dispno,
									BUKEN_NO = det.BUKEN_NO,
									CREATE_LOGIN_ID = det.CREATE_LOGIN_ID,
									CREATE_DT = det.CREATE_DT,
									CREATE_PG = det.CREATE_PG,
									UPDATE_LOGIN_ID = det.UPDATE_LOGIN_ID,
									UPDATE_DT = det.UPDATE_DT,
									UPDATE_PG = det.UPDATE_PG
								});
								dispno++;
							}
						}
						// The new list replaces the record's summaries.
						rec.MeisaiTekiyo = tmpTekiyo;

					}
				}
			}
			
			// Records are inserted at the main row found at the start.
			InsertMeisaiRec(insRowIdx, recList, mojiNinshiki);
			return true;
		}
    }
}
