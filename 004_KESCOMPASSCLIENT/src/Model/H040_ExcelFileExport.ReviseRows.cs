/*
 * Turns one breakdown's symbol, name, summary lines and quantity into row text for the quotation
 * export. The get methods read them from the breakdown records, and the revise methods lay them
 * out as row lists. Every result keeps two parallel texts, mojiData and mojiEdit, and each revise
 * method runs its layout once per text. The flags on dobjExcelCreate set the layout: with
 * TEIKYO_KEISHIKI_FLG on, each line is its own entry; otherwise each pair of lines is joined with
 * "\n" into one entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
namespace K_ESCOMPASS_CLIENT.Model
{
	public partial class H040_ExcelFileExport
	{
		#region Methods properties

		/// <summary>
		/// The loop runs twice, reading mojiData on pass 0 and mojiEdit on pass 1. The part text
		/// (Bui) is used only when MEI_BUI_INJI_FLG is set and tanitsuDataBui is not null. The name
		/// is split on '\n' and only its first two lines are used. Example with Bui "X" and name
		/// "A\nB": JYODAN_INJI_FLG on gives "", "X", "A", "B", which pairs into "\nX" and "A\nB".
		/// With the flag off it gives "\nX", "\nA" and "\nB". A one-line name "A" gives "X\nA", or
		/// "\nA" with no Bui.
		/// </summary>
		private DObjMitsumorishoHoseiData reviseNmList(DObjMitsumorishoTanitsuData tanitsuDataBui, DObjMitsumorishoTanitsuData tanitsuDataNm)
		{
			var listmei = new List<string>();
			var listdatamei = new List<string>();
			string datamei1 = string.Empty;

			string[] str;
			string str_Bui, str_Nm;
			var hoseiData = new DObjMitsumorishoHoseiData();
			for (var i = 0; i < 2; i++) {
				if (i == 0) {
					str_Bui = dobjExcelCreate.MEI_BUI_INJI_FLG && tanitsuDataBui != null ? tanitsuDataBui.mojiData : null;
					str_Nm = tanitsuDataNm.mojiData;
				} else {
					str_Bui = dobjExcelCreate.MEI_BUI_INJI_FLG && tanitsuDataBui != null ? tanitsuDataBui.mojiEdit : null;
					str_Nm = tanitsuDataNm.mojiEdit;
				}

				if (str_Nm != null) {
					str = str_Nm.Split("\n".ToArray());
				} else {
					str = new string[0];
				}

				// A two-line name puts the Bui in its own blank-topped pair. A one-line name puts
				// it in the upper slot, above the name, either way.
				if (!string.IsNullOrEmpty(str_Bui)) {
					if (str.Count() >= 2) {
						listmei.Add(string.Empty);
						listmei.Add(str_Bui);
					} else {
						if (dobjExcelCreate.JYODAN_INJI_FLG) {
							listmei.Add(str_Bui);

						} else {
							listmei.Add(str_Bui);
						}
					}
				}
				if (str.Count() >= 2) {
					if (dobjExcelCreate.JYODAN_INJI_FLG) {
						listmei.Add(str[0]);
						listmei.Add(str[1]);
					} else {
						listmei.Add(string.Empty);
						listmei.Add(str[0]);
						listmei.Add(string.Empty);
						listmei.Add(str[1]);
					}
				} else {
					if (String.IsNullOrEmpty(str_Bui)) {
						listmei.Add(string.Empty);
					}
					listmei.Add(str_Nm);
				}

				if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG ?? false) {
					if (i == 0) {
						hoseiData.mojiData.AddRange(listmei);
					} else {
						hoseiData.mojiEdit.AddRange(listmei);
					}

				} else {

					// Even entries are upper lines and odd entries lower lines. Every branch above
					// adds an even count, so no entry is left unpaired.
					for (var j = 0; j < listmei.Count(); j++) {
						if (j % 2 == 0) {
							datamei1 = listmei[j];
						} else {
							listdatamei.Add(datamei1 + "\n" + listmei[j]);
						}
					}
					if (i == 0) {
						hoseiData.mojiData.AddRange(listdatamei);
					} else {
						hoseiData.mojiEdit.AddRange(listdatamei);
					}
				}
				// The lists are cleared so that pass 1 does not carry over pass 0's rows.
				listmei.Clear();
				listdatamei.Clear();
			}
			return hoseiData;
		}
		/// <summary>
		/// 明細適用欄の上行整形
		/// </summary>
		/// <param name="editBeforeRows">編集開始行</param>
		private DObjMitsumorishoHoseiData reviseTekiyoList(DObjMitsumorishoHoseiData hoseiData, int? tekiyoStartKbn, int? editBeforeRows)
		{
			var list = new List<string>();
			var datalist = new List<string>();
			string data1 = string.Empty;
			List<string> mojiList;
			var hoseiDataTekiyo = new DObjMitsumorishoHoseiData();
			for (var i = 0; i < 2; i++) {
				list = new List<string>();
				datalist = new List<string>();
				if (i == 0) {
					mojiList = hoseiData.mojiData;
				} else {
					mojiList = hoseiData.mojiEdit;
				}
				// A null editBeforeRows adds no padding, because the lifted comparison j < null is
				// false. Each row of padding takes one entry in per-line mode and two entries
				// otherwise, so that it pairs into one combined row.
				if (editBeforeRows != 0 || editBeforeRows == null) {
					for (var j = 0; j < editBeforeRows; j++) {
						if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG ?? false) {
							list.Add(string.Empty);
						} else {
							list.Add(string.Empty);
							list.Add(string.Empty);
						}
					}
				}
				if (dobjExcelCreate.TEKIYO_JYOGE_INJI_FLG ?? false) {
					// The value of tekiyoStartKbn sets the leading blanks: 0 or null adds one, 2
					// adds two, and any other value adds none.
					if (tekiyoStartKbn == 0 || tekiyoStartKbn == null) {
						list.Add(string.Empty);
					} else if (tekiyoStartKbn == 2) {
						list.Add(string.Empty);
						list.Add(string.Empty);
					}
					for (var j = 0; j < mojiList.Count(); j++) {
						list.Add(mojiList[j] ?? string.Empty);
					}
				} else if (dobjExcelCreate.TEKIYO_JYOGE_INJI_FLG == false) {
					for (var j = 0; j < mojiList.Count(); j++) {
						if (mojiList[j] != null && mojiList[j].Trim().Length > 0) {
							list.Add(string.Empty);
							list.Add(mojiList[j]);
						}
					}
				}

				// Pads to an even count so the pairing loop keeps the last line. Example: one
				// padding row, kbn 0 and lines "a", "b" give five entries. A sixth blank is added,
				// and pairing yields "\n", "\na" and "b\n".
				if (list.Count() % 2 == 1) {
					list.Add(string.Empty);
				}
				if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG ?? false) {
					if (i == 0) {
						hoseiDataTekiyo.mojiData = list;
					} else {
						hoseiDataTekiyo.mojiEdit = list;
					}
				} else {
					for (var j = 0; j < list.Count(); j++) {
						if (j % 2 == 0) {
							data1 = list[j];
						} else {
							datalist.Add(data1 + "\n" + list[j]);
						}
					}
					if (i == 0) {
						hoseiDataTekiyo.mojiData = datalist;
					} else {
						hoseiDataTekiyo.mojiEdit = datalist;
					}
				}
			}

			return hoseiDataTekiyo;
		}



		/// <summary>
		/// 行の作成
		/// </summary>
		/// <param name="tanitsuData">処理対象の明細単一データ</param>
		private DObjMitsumorishoHoseiData reviseRow(DObjMitsumorishoTanitsuData tanitsuData, int orgRowCount)
		{
			// Single-item form, always using the non-vertical layout.
			return reviseRow(new[] { tanitsuData }, orgRowCount, false);
		}

		/// <summary>
		/// 行の作成
		/// </summary>
		/// <param name="tanitsuData">処理対象の明細単一データ</param>
		private DObjMitsumorishoHoseiData reviseRow(DObjMitsumorishoTanitsuData[] tanitsuData, int orgRowCount, bool cyouhyoTateFlag)
		{
			// Null texts are replaced with empty strings on the caller's objects, so the Split
			// calls below cannot fail.
			foreach (var data in tanitsuData) {
				if (data.mojiData == null) {
					data.mojiData = string.Empty;
				}
				if (data.mojiEdit == null) {
					data.mojiEdit = string.Empty;
				}
			}
			var reviseData = new DObjMitsumorishoHoseiData();
			// Adds orgRowCount blank rows first, keeping su, mojiData and mojiEdit the same
			// length.
			for (var j = 0; j < orgRowCount; j++) {
				reviseData.su.Add(null);
				reviseData.mojiData.Add(string.Empty);
				reviseData.mojiEdit.Add(string.Empty);
			}
			for (var i = 0; i < tanitsuData.Count(); i++) {
				if (!cyouhyoTateFlag) {
					// In per-line mode each item fills two rows: a null su row, then a row with
					// the quantity. Its text splits on '\n' with '\r' trimmed. With two or more
					// lines, the first two fill both rows; a single line goes in the lower row.
					if (dobjExcelCreate.TEIKYO_KEISHIKI_FLG ?? false) {
						reviseData.su.Add(null);
						reviseData.su.Add(tanitsuData[i].su);

						string[] arrayBefore = tanitsuData[i].mojiData.Split("\n".ToArray());
						for (var j = 0; j < arrayBefore.Count(); j++) {
							arrayBefore[j] = arrayBefore[j].Trim("\r".ToArray());
						}
						if (2 <= arrayBefore.Count()) {
							reviseData.mojiData.Add(arrayBefore[0]);
							reviseData.mojiData.Add(arrayBefore[1]);
						} else {
							reviseData.mojiData.Add(string.Empty);
							reviseData.mojiData.Add(arrayBefore[0]);
						}
						string[] arrayAfter = tanitsuData[i].mojiEdit.Split("\n".ToArray());
						for (var j = 0; j < arrayAfter.Count(); j++) {
							arrayAfter[j] = arrayAfter[j].Trim("\r".ToArray());
						}
						if (2 <= arrayAfter.Count()) {
							reviseData.mojiEdit.Add(arrayAfter[0]);
							reviseData.mojiEdit.Add(arrayAfter[1]);
						} else {
							reviseData.mojiEdit.Add(string.Empty);
							reviseData.mojiEdit.Add(arrayAfter[0]);
						}
					} else {
						reviseData.su.Add(tanitsuData[i].su);
						reviseData.mojiData.Add(tanitsuData[i].mojiData);
						reviseData.mojiEdit.Add(tanitsuData[i].mojiEdit);
					}
				} else {
					reviseData.su.Add(tanitsuData[i].su);
					reviseData.mojiData.Add(tanitsuData[i].mojiData);
					reviseData.mojiEdit.Add(tanitsuData[i].mojiEdit);
				}
			}
			return reviseData;
		}
	
		/// <summary>
		/// 内訳記号取得
		/// </summary>
		private DObjMitsumorishoTanitsuData getUchiwakeKigo(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
		{
			string str;
			DObjMitsumorishoTanitsuData data;
			data = new DObjMitsumorishoTanitsuData();
			// The checks run in order and the first match wins. KBN 2 or a cover-page run gives no
			// symbol. KBN 1 looks up the automatic symbol. Any other KBN uses the detail's own
			// KIGO_NM.
			if (dobjExcelCreate.UCHI_KIGO_INJI_KBN == 2) {
				str = string.Empty;
			} else if (this.hyoshiExecFlg) {
				str = string.Empty;
			} else if (dobjExcelCreate.UCHI_KIGO_INJI_KBN == 1) {
				// Skip-flagged breakdowns, attribute values 1 to 4 and consumption-tax breakdowns
				// get no automatic symbol.
				if (uchiwakeInf.PRINT_AUTOKIGO_SKIP_FLG == true) {
					str = string.Empty;
				} else if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 1 ||
					uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 2 ||
					uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 3 ||
					uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 4 ||
					uchiwakeInf.SHOHIZEI_FLG == true) {
					str = string.Empty;
				} else {
					IEnumerable<UdtUchiwakeKigoListRet> udtList;
					// The symbol is matched on the page's current kigoKubun and kigoResetCount. No
					// match gives an empty string.
					udtList = uchiwakeKigoList.Where(kg => kg.UCHIWAKE_KIGO_KBN == this.mitsumoriPageInf.kigoKubun &&
							kg.UCHIWAKE_KIGO_DISP_NO == this.mitsumoriPageInf.kigoResetCount);
					if (udtList == null || udtList.Count() == 0) {
						str = string.Empty;
					} else {
						str = udtList.First().UCHIWAKE_KIGO_NM;
					}
				}
			} else {
				str = uchiwakeDetail.KIGO_NM;
			}
			data.mojiData = str;
			data.mojiEdit = str;
			return data;
		}
		/// <summary>
		/// 内訳名称取得
		/// </summary>
		private DObjMitsumorishoTanitsuData getUchiwakeNm(UdtDatateikyoUchiwakeInfRet uchiwakeInf, UdtDatateikyoUchiwakeDetailRet uchiwakeDetail)
		{
			DObjMitsumorishoTanitsuData tanitsuData;
			String divide = "";
			tanitsuData = new DObjMitsumorishoTanitsuData();
			tanitsuData.mojiData = string.Empty;
			tanitsuData.mojiEdit = string.Empty;
			// Attribute 4 shows KEI_NM instead of the detail's name.
			if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 4) {
				tanitsuData.mojiData = uchiwakeInf.KEI_NM;
				tanitsuData.mojiEdit = uchiwakeInf.KEI_NM;
			} else {
				// A name-length setting other than 64 cuts each "\r\n"-separated line to the first
				// piece CommonUtility.SplitString returns for that setting. The lines are then
				// joined back with "\r\n". Both texts get the same treatment.
				if (bukenSetei.MEISHO_MOJISU_KBN != null && bukenSetei.MEISHO_MOJISU_KBN != 64 && !string.IsNullOrEmpty(uchiwakeDetail.UCHIWAKE_NM)) {
					divide = "\r\n";
					tanitsuData.mojiData = uchiwakeDetail.UCHIWAKE_NM;
					tanitsuData.mojiData = String.Join(divide,
						Regex.Split(tanitsuData.mojiData, divide)
						.Select(x => CommonUtility.SplitString(
							x, bukenSetei.MEISHO_MOJISU_KBN.Value)
							.FirstOrDefault() ?? string.Empty));
					tanitsuData.mojiEdit = uchiwakeDetail.UCHIWAKE_NM;
					tanitsuData.mojiEdit = String.Join(divide,
						Regex.Split(tanitsuData.mojiEdit, divide)
						.Select(x => CommonUtility.SplitString(
							x, bukenSetei.MEISHO_MOJISU_KBN.Value)
							.FirstOrDefault() ?? string.Empty));
				} else {
					tanitsuData.mojiData = uchiwakeDetail.UCHIWAKE_NM;
					tanitsuData.mojiEdit = uchiwakeDetail.UCHIWAKE_NM;
				}
			}
			return tanitsuData;
		}
		/// <summary>
		/// 摘要
		/// </summary>
		private DObjMitsumorishoHoseiData getUchiwakeTekiyo(UdtDatateikyoUchiwakeInfRet uchiwakeInf,IEnumerable<UdtDatateikyoUchiwakeTekiyoRet> uchiwakeTekiyo)
		{
			string tekiyo;
			var hoseiData = new DObjMitsumorishoHoseiData();
			// Gives one entry per summary record, with a null TEKIYO_NM read as an empty string.
			foreach (var data in uchiwakeTekiyo) {
				tekiyo = data.TEKIYO_NM;
				if (tekiyo == null) {
					tekiyo = string.Empty;
				}

				// With a length setting other than 64, the text is split on "\r\n" if it contains
				// one, otherwise on "\n". Each line is cut to its first SplitString piece, and the
				// lines are joined with no separator, so line breaks are removed.
				if (bukenSetei.TEKIYO_MOJISU_KBN != null && bukenSetei.TEKIYO_MOJISU_KBN != 64) {
					if (tekiyo.Contains("\r\n")) {
						tekiyo = String.Join(string.Empty,
							Regex.Split(tekiyo, "\r\n")
							.Select(x => CommonUtility.SplitString(
								x, bukenSetei.TEKIYO_MOJISU_KBN.Value)
								.FirstOrDefault() ?? string.Empty));
					} else {
						tekiyo = String.Join(string.Empty,
							Regex.Split(tekiyo, "\n")
							.Select(x => CommonUtility.SplitString(
								x, bukenSetei.TEKIYO_MOJISU_KBN.Value)
								.FirstOrDefault() ?? string.Empty));
					}
				}
				hoseiData.mojiData.Add(tekiyo);
				hoseiData.mojiEdit.Add(tekiyo);
			}
			// An empty input still yields one blank entry, so later row layout always has at least
			// one line.
			if (hoseiData.mojiData.Count() == 0) {
				hoseiData.mojiData.Add(string.Empty);
				hoseiData.mojiEdit.Add(string.Empty);
			}
			return hoseiData;
		}

		/// <summary>
		/// 内訳数量取得
		/// </summary>
		private DObjMitsumorishoTanitsuData getUchiwakeSuryo(UdtDatateikyoUchiwakeDetailRet uchiwakeDetail, int syoriKbn)
		{
			DObjMitsumorishoTanitsuData data = new DObjMitsumorishoTanitsuData();
			data.su = null;
			data.mojiEdit = string.Empty;
			data.mojiData = string.Empty;
			// 一式文言を印字
			if (syoriKbn == 0 && dobjExcelCreate.OUCHI_TANIISSHIKI_INJI_FLG || syoriKbn == 1 && dobjExcelCreate.UCHI_TANIISSHIKI_INJI_FLG) {
				if (uchiwakeDetail.UCHIWAKE_SU == 1 && uchiwakeDetail.TANI_NM == "式") {
					data.mojiEdit = SU_ISSHIKI;
				}
			}
			if (dobjExcelCreate.PdfFlag) {
				// For PDF output, except under the 仕様代行 option, a present quantity not already
				// shown as SU_ISSHIKI is formatted as text. The decimal places come from the
				// detail's own scale when SHOSUIKA_ZERO_INJI_KBN is null or 0, and from the
				// setting otherwise.
				if (((App)Application.Current).OptionCode != ClientConstant.OPT_CODE.仕様代行 && uchiwakeDetail.UCHIWAKE_SU != null && data.mojiEdit != SU_ISSHIKI) {
					int? ketaSu;
					if (dobjExcelCreate.SHOSUIKA_ZERO_INJI_KBN == null || dobjExcelCreate.SHOSUIKA_ZERO_INJI_KBN == 0) {
						ketaSu = uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA;
					} else {
						ketaSu = dobjExcelCreate.SHOSUIKA_ZERO_INJI_KBN;
					}
					data.mojiEdit = cnvSuryoPdfFomat((decimal)uchiwakeDetail.UCHIWAKE_SU, ketaSu,  dobjExcelCreate.SU_SHOSU_INJI_FLG);
				}
			}
			// su is set in every case, even when mojiEdit holds SU_ISSHIKI, and mojiData stays
			// empty.
			data.su = cnvSyosuKeta(uchiwakeDetail.UCHIWAKE_SU, uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA);
			return data;
		}

	#endregion
	}
}
