/*
 * Turns the rows of one worksheet into UdtMstBuzaiDetail records and returns them all marked for
 * insertion, or null if any cell fails its check. It selects sheet 1 on the shared excelCreator,
 * then reads from row 1 down until column 0 of a row is empty. For each row it reads one field per
 * column, starting at column 2 in a fixed order, and checks each value as it is read. The first
 * bad cell shows a message with its row number and field caption and ends the import, so no rows
 * are kept. Once every row has been read, checkBuzaiDetailPrimaryKey looks for a repeated key
 * across the whole list, and a reported repeat also makes the method return null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Utility;
using System.Text;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
	/// </summary>
	public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
	{
        #region 部材明細Excel取込み

        /// <summary>
        /// 部材明細Excelを取込み
        /// </summary>
        private IEnumerable<UdtMstBuzaiDetail> importBuzaiDetailSheet()
		{
			// Rows collect here as they pass their checks. The list is returned only after the key
			// check on the whole set succeeds.
			System.Collections.Generic.IList<UdtMstBuzaiDetail> listRow = new System.Collections.Generic.List<UdtMstBuzaiDetail>();

			// Sets the shared reader's sheet. Every Pos call below reads from this sheet, so
			// nothing else should change SheetNo until the loop ends.
			this.excelCreator.SheetNo = 1;

			// Length limits are counted in Shift_JIS bytes, not characters. "ABC" is 3 bytes, but
			// two full-width characters make 4 bytes.
			System.Text.Encoding enc = Encoding.GetEncoding("Shift_JIS");

			// Row 0 is never read. The loop stops at the first row whose column 0 is empty, so a
			// gap ends the import and rows below it are ignored. Column 0 only decides when to
			// stop; its value is not stored.
			for (int row = 1; !string.IsNullOrEmpty(this.excelCreator.Pos(0, row).Str); row++)
			{
				// Columns 0 and 1 are skipped. Field columns start at 2, and each col++ below
				// moves to the next field, so inserting or removing a check shifts every later
				// column.
				int col = 2;

				// Optional fields left blank are never assigned, so they keep whatever value a new
				// UdtMstBuzaiDetail starts with.
				UdtMstBuzaiDetail result = new UdtMstBuzaiDetail();

				result.MEISHO_CD = this.excelCreator.Pos(col, row).Str;

				// Required field that must be exactly LENGTH_MEISHO_CD bytes long. Shorter values
				// fail just as longer ones do.
				if (string.IsNullOrEmpty(result.MEISHO_CD) || enc.GetByteCount(result.MEISHO_CD) != LENGTH_MEISHO_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_CD));

					return null;
				}

				col++;

				result.TEKIYO_CD = this.excelCreator.Pos(col, row).Str;

				// Required field with an exact length, LENGTH_TEKIYO_CD bytes, checked the same
				// way as MEISHO_CD. These two codes are the values shown if the key check later
				// reports a repeat.
				if (string.IsNullOrEmpty(result.TEKIYO_CD) || enc.GetByteCount(result.TEKIYO_CD) != LENGTH_TEKIYO_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEKIYO_CD));

					return null;
				}

				col++;
				result.TANI_CD = this.excelCreator.Pos(col, row).Str;

				// Must be exactly 3 Shift_JIS bytes, so "ABC" passes and "AB" fails.
				if (string.IsNullOrEmpty(result.TANI_CD) || enc.GetByteCount(result.TANI_CD) != 3)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TANI_CD));

					return null;
				}

				col++;

				string sozai_kiki_kbn = this.excelCreator.Pos(col, row).Str;

				// Optional: a blank cell leaves SOZAI_KIKI_KBN unset, and only a non-blank cell
				// must parse as an int.
				if (!string.IsNullOrEmpty(sozai_kiki_kbn))
				{
					int temp;
					if (!int.TryParse(sozai_kiki_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SOZAI_KIKI_KBN));

						return null;
					}
					result.SOZAI_KIKI_KBN = temp;
				}

				col++;

				string moto_meisai_kin_uchi_kbn = this.excelCreator.Pos(col, row).Str;

				// Required integer. A blank cell and a cell that does not parse as an int produce
				// the same message.
				if (string.IsNullOrEmpty(moto_meisai_kin_uchi_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_MEISAI_KIN_UCHI_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(moto_meisai_kin_uchi_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MOTO_MEISAI_KIN_UCHI_KBN));

						return null;
					}
					result.MOTO_MEISAI_KIN_UCHI_KBN = temp;
				}

				col++;

				string tei_meisai_kin_uchi_kbn = this.excelCreator.Pos(col, row).Str;

				// Required integer, handled exactly like MOTO_MEISAI_KIN_UCHI_KBN.
				if (string.IsNullOrEmpty(tei_meisai_kin_uchi_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_MEISAI_KIN_UCHI_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(tei_meisai_kin_uchi_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_TEI_MEISAI_KIN_UCHI_KBN));

						return null;
					}
					result.TEI_MEISAI_KIN_UCHI_KBN = temp;
				}

				col++;
				result.MEISHO_BUNRUI_CD = this.excelCreator.Pos(col, row).Str;

				// Optional code with an upper limit only: blank is accepted, and anything over
				// LENGTH_EACH_CD bytes is rejected.
				if (!string.IsNullOrEmpty(result.MEISHO_BUNRUI_CD) && enc.GetByteCount(result.MEISHO_BUNRUI_CD) > LENGTH_EACH_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISHO_BUNRUI_CD));

					return null;
				}

				col++;
				result.CHOTATSU_BUNRUI_CD = this.excelCreator.Pos(col, row).Str;

				// Same optional rule as MEISHO_BUNRUI_CD, with the same LENGTH_EACH_CD byte limit.
				if (!string.IsNullOrEmpty(result.CHOTATSU_BUNRUI_CD) && enc.GetByteCount(result.CHOTATSU_BUNRUI_CD) > LENGTH_EACH_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_CHOTATSU_BUNRUI_CD));

					return null;
				}

				col++;
				result.TEI_KAKERITSU_CD = this.excelCreator.Pos(col, row).Str;

				// Same byte limit as the two codes before it, but this field's caption is passed
				// through CaptionChangeUtility.CaptionChange before it is shown.
				if (!string.IsNullOrEmpty(result.TEI_KAKERITSU_CD) && enc.GetByteCount(result.TEI_KAKERITSU_CD) > LENGTH_EACH_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, CaptionChangeUtility.CaptionChange(8650, 1, MstDisplay.TXT_TEI_KAKERITSU_CD)));

					return null;
				}

				col++;
				// SHUKEI_1 through SHUKEI_10 fill columns 11 to 20. Each is optional and limited
				// to LENGTH_SHUKEI_CD bytes.
				result.SHUKEI_1_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_1_CODE_TXT) && enc.GetByteCount(result.SHUKEI_1_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_1_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_2_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_2_CODE_TXT) && enc.GetByteCount(result.SHUKEI_2_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_2_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_3_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_3_CODE_TXT) && enc.GetByteCount(result.SHUKEI_3_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_3_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_4_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_4_CODE_TXT) && enc.GetByteCount(result.SHUKEI_4_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_4_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_5_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_5_CODE_TXT) && enc.GetByteCount(result.SHUKEI_5_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_5_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_6_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_6_CODE_TXT) && enc.GetByteCount(result.SHUKEI_6_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_6_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_7_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_7_CODE_TXT) && enc.GetByteCount(result.SHUKEI_7_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_7_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_8_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_8_CODE_TXT) && enc.GetByteCount(result.SHUKEI_8_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_8_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_9_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_9_CODE_TXT) && enc.GetByteCount(result.SHUKEI_9_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_9_CODE_TXT));

					return null;
				}

				col++;
				result.SHUKEI_10_CODE_TXT = this.excelCreator.Pos(col, row).Str;

				if (!string.IsNullOrEmpty(result.SHUKEI_10_CODE_TXT) && enc.GetByteCount(result.SHUKEI_10_CODE_TXT) > LENGTH_SHUKEI_CD)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUKEI_10_CODE_TXT));

					return null;
				}

				col++;
				string meisai_shubetsu_kbn = this.excelCreator.Pos(col, row).Str;

				// Required integer in column 21. KEI_KBN and KEISAN_BUNKI_KBN after it follow the
				// same blank-or-unparsable rule.
				if (string.IsNullOrEmpty(meisai_shubetsu_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_SHUBETSU_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(meisai_shubetsu_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_SHUBETSU_KBN));

						return null;
					}
					result.MEISAI_SHUBETSU_KBN = temp;
				}

				col++;
				string kei_kbn = this.excelCreator.Pos(col, row).Str;

				if (string.IsNullOrEmpty(kei_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KEI_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(kei_kbn, out temp))
					{
						MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KEI_KBN));

						return null;
					}
					result.KEI_KBN = temp;
				}

				col++;
				string keisan_bunki_kbn = this.excelCreator.Pos(col, row).Str;

				if (string.IsNullOrEmpty(keisan_bunki_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KEISAN_BUNKI_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(keisan_bunki_kbn, out temp))
					{
						MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KEISAN_BUNKI_KBN));

						return null;
					}
					result.KEISAN_BUNKI_KBN = temp;
				}

				col++;
				result.HASU_CHOSEI_CD = this.excelCreator.Pos(col, row).Str;

				// Required, exactly 3 bytes, checked the same way as TANI_CD.
				if (string.IsNullOrEmpty(result.HASU_CHOSEI_CD) || enc.GetByteCount(result.HASU_CHOSEI_CD) != 3)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_HASU_CHOSEI_CD));

					return null;
				}

				col++;
				string jurryo = this.excelCreator.Pos(col, row).Str;

				// Optional decimal. decimal.TryParse uses the current culture, so a separator the
				// culture does not accept makes the row fail.
				if (!string.IsNullOrEmpty(jurryo))
				{
					decimal temp;
					if (!decimal.TryParse(jurryo, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_JURYO));

						return null;
					}
					result.JURYO = temp;
				}

				col++;
				string kokei = this.excelCreator.Pos(col, row).Str;

				// Optional decimal, parsed the same way as JURYO.
				if (!string.IsNullOrEmpty(kokei))
				{
					decimal temp;
					if (!decimal.TryParse(kokei, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KOKEI));

						return null;
					}
					result.KOKEI = temp;
				}

				col++;
				string shucho = this.excelCreator.Pos(col, row).Str;

				// Optional decimal, parsed the same way as JURYO.
				if (!string.IsNullOrEmpty(shucho))
				{
					decimal temp;
					if (!decimal.TryParse(shucho, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SHUCHO));

						return null;
					}
					result.SHUCHO = temp;
				}

				col++;
				string hokyu_rt = this.excelCreator.Pos(col, row).Str;

				// Optional decimal, parsed the same way as JURYO. This is the last numeric measure
				// before the comment columns.
				if (!string.IsNullOrEmpty(hokyu_rt))
				{
					decimal temp;
					if (!decimal.TryParse(hokyu_rt, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_HOKYU_RT));

						return null;
					}
					result.HOKYU_RT = temp;
				}

				col++;
				result.MEISAI_COMMENT = this.excelCreator.Pos(col, row).Str;

				// Optional free text in column 29, limited to LENGTH_TEXT bytes. Full-width
				// characters use this limit up twice as fast.
				if (!string.IsNullOrEmpty(result.MEISAI_COMMENT) && enc.GetByteCount(result.MEISAI_COMMENT) > LENGTH_TEXT)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_COMMENT));

					return null;
				}

				col++;
				string meisai_comment_color = this.excelCreator.Pos(col, row).Str;

				// Optional integer in column 30. A blank cell leaves the colour unset.
				if (!string.IsNullOrEmpty(meisai_comment_color))
				{
					int temp;
					if (!int.TryParse(meisai_comment_color, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_COMMENT_COLOR));

						return null;
					}
					result.MEISAI_COMMENT_COLOR = temp;
				}

				col++;
				result.MEISAI_COMMENT_2 = this.excelCreator.Pos(col, row).Str;

				// Second optional comment, with the same LENGTH_TEXT byte limit as the first.
				if (!string.IsNullOrEmpty(result.MEISAI_COMMENT_2) && enc.GetByteCount(result.MEISAI_COMMENT_2) > LENGTH_TEXT)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_COMMENT_2));

					return null;
				}

				col++;
				string meisai_comment_color_2 = this.excelCreator.Pos(col, row).Str;

				// Optional integer, handled like the first comment colour.
				if (!string.IsNullOrEmpty(meisai_comment_color_2))
				{
					int temp;
					if (!int.TryParse(meisai_comment_color_2, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_MEISAI_COMMENT_COLOR_2));

						return null;
					}
					result.MEISAI_COMMENT_COLOR_2 = temp;
				}

				col++;
				string kumiawase_buzai_flg = this.excelCreator.Pos(col, row).Str;

				// Required flag. bool.TryParse accepts only "True" or "False" in any letter case,
				// so cells holding 1 or 0 are rejected.
				if (string.IsNullOrEmpty(kumiawase_buzai_flg))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KUMIAWASE_BUZAI_FLG));

					return null;
				}
				else
				{
					bool temp;
					if (!bool.TryParse(kumiawase_buzai_flg, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KUMIAWASE_BUZAI_FLG));

						return null;
					}
					result.KUMIAWASE_BUZAI_FLG = temp;
				}

				col++;
				result.KIN_HASU_CHOSEI_CD = this.excelCreator.Pos(col, row).Str;

				// Required, exactly 3 bytes, like HASU_CHOSEI_CD.
				if (string.IsNullOrEmpty(result.KIN_HASU_CHOSEI_CD) || enc.GetByteCount(result.KIN_HASU_CHOSEI_CD) != 3)
				{
                    MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KIN_HASU_CHOSEI_CD));

					return null;
				}

				col++;
				string suryo_keta_kbn = this.excelCreator.Pos(col, row).Str;

				// Required integer in column 35.
				if (string.IsNullOrEmpty(suryo_keta_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SURYO_KETA_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(suryo_keta_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_SURYO_KETA_KBN));

						return null;
					}
					result.SURYO_KETA_KBN = temp;
				}

				col++;
				string fukugo_taishogai_flg = this.excelCreator.Pos(col, row).Str;

				// Required flag with the same True/False rule as KUMIAWASE_BUZAI_FLG.
				if (string.IsNullOrEmpty(fukugo_taishogai_flg))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_FUKUGO_TAISHOGAI_FLG));

					return null;
				}
				else
				{
					bool temp;
					if (!bool.TryParse(fukugo_taishogai_flg, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_FUKUGO_TAISHOGAI_FLG));

						return null;
					}
					result.FUKUGO_TAISHOGAI_FLG = temp;
				}

				col++;
				string kai_shubetsu_kbn = this.excelCreator.Pos(col, row).Str;

				// Required integer in column 37. It is the last field the row cannot leave blank.
				if (string.IsNullOrEmpty(kai_shubetsu_kbn))
				{
					MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KAI_SHUBETSU_KBN));

					return null;
				}
				else
				{
					int temp;
					if (!int.TryParse(kai_shubetsu_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_KAI_SHUBETSU_KBN));

						return null;
					}
					result.KAI_SHUBETSU_KBN = temp;
				}

				col++;
				string inji_ishiki_shikibetsu_kbn = this.excelCreator.Pos(col, row).Str;

				// Optional integer in column 38.
				if (!string.IsNullOrEmpty(inji_ishiki_shikibetsu_kbn))
				{
					int temp;
					if (!int.TryParse(inji_ishiki_shikibetsu_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_INJI_ISHIKI_SHIKIBETSU_KBN));

						return null;
					}
					result.INJI_ISHIKI_SHIKIBETSU_KBN = temp;
				}

				col++;
				string uwagaki_kbn = this.excelCreator.Pos(col, row).Str;

				// Optional integer in column 39. It is the last column read for a row.
				if (!string.IsNullOrEmpty(uwagaki_kbn))
				{
					int temp;
					if (!int.TryParse(uwagaki_kbn, out temp))
					{
                        MessageBox.Show(string.Format(MstMessage.EK000_003, row, MstDisplay.TXT_INJI_ISHIKI_SHIKIBETSU_KBN));

						return null;
					}
					result.UWAGAKI_KBN = temp;
				}

				// Moves col past the last field. col is reset to 2 at the top of the next row, so
				// this value is not read again.
				col++;

				// Every imported row carries the "I" update code, which marks it for insertion.
				result.UPDATE_CD = "I";

				// Added only after every column in the row has passed its check.
				listRow.Add(result);
			}


			// Runs only after all rows have been read, so the check covers the whole set. A
			// non-null result is the row that is reported; its MEISHO_CD and TEKIYO_CD are shown
			// in the message below.
			UdtMstBuzaiDetail message = checkBuzaiDetailPrimaryKey(listRow);

			if (message != null)
			{
				// Lists both key values on separate lines under the EK000_006 text. This dialog is
				// titled as an import error with an error icon, unlike the plain per-cell
				// messages.
				MessageBox.Show(MstMessage.EK000_006 + Environment.NewLine +
									    MstDisplay.TXT_MEISHO_CD + Resource.Display.TXT_SPACE + message.MEISHO_CD + Environment.NewLine +
									    MstDisplay.TXT_TEKIYO_CD + Resource.Display.TXT_SPACE + message.TEKIYO_CD,

										Resource.Display.DLG_IMPORT_ERROR,
										MessageBoxButton.OK,
										MessageBoxImage.Error);

				// Null is returned on every failure path after a message has been shown. Nothing
				// read from the sheet is kept.
				return null;
			}
			// If row 1 already has an empty column 0, no row is read and this list is empty,
			// provided the key check reports nothing.
			return listRow;
		}
        #endregion
	}
}
