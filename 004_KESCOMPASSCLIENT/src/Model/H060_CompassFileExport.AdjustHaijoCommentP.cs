/*
 * Tracks removed-comment rows in the export and later answers whether one was recorded.
 * adjustHaijoCommentP updates a counter and stores a (kind, number) pair in the list for its kind.
 * containsHaijoComment then looks up the same pair in the matching list.
 */
using K_ESCOMPASS_CLIENT.Model;
using SymetecSystem.Framework.Windows.Controls;
using BRATEFEN.Common;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// ESCOM Excel出力クラス
	/// </summary>
	public partial class H060_CompassFileExport : H000_FileExportBase
	{

		/// <summary>
		/// 内訳摘要削除コメントを削除、減らした明細摘要の数を調整を行います。
		/// </summary>
		/// <param name="kbn">内訳か明細摘要</param>
		/// <param name="oyaUchiwakeNo">内訳の場合、親内訳No　明細摘要の場合、内訳No</param>
		/// <param name="uchiwakeNo">内訳の場合、内訳No　明細摘要の場合、明細No</param>
		private void adjustHaijoCommentP(KAISO_KBN kbn, long? oyaUchiwakeNo, long? uchiwakeNo)
		{
			switch (kbn)
			{
				case KAISO_KBN.UCHIWAKE:
					// A null parent number is treated as key -1. The count is raised only when the
					// key already exists; no new entry is created.
					if (countUchiwakeHaijoCommentPDic.ContainsKey(oyaUchiwakeNo ?? -1))
					{
						countUchiwakeHaijoCommentPDic[oyaUchiwakeNo ?? -1] = countUchiwakeHaijoCommentPDic[oyaUchiwakeNo ?? -1] + 1;
					}

					// 内訳を読み込んだ場合、削除コメント行を数を調整しておく。
					HaijoCommnetPUchiwakeRec.Add(new KeyValuePair<KAISO_KBN, long?>(kbn, uchiwakeNo));
					break;
				// For detail rows the added-summary counter drops by one, so two calls lower it by
				// two.
				case KAISO_KBN.MEISAI:
					// 明細摘要なので、1引いておく。
					this.countMeisaiTekiyoAdded -= 1;
					// 明細摘要を読み込んだ場合、削除コメント行を数を調整しておく。
					HaijoCommnetPMeisaiRec.Add(new KeyValuePair<KAISO_KBN, long?>(kbn, uchiwakeNo));
					break;
			}
		}

		/// <summary>
		/// 指定された区分と内訳Noに削除コメントが存在するかどうか調べます。
		/// </summary>
		/// <param name="kbn">区分</param>
		/// <param name="no">No</param>
		/// <returns>削除コメントが存在する場合、<c>true</c>　存在しない場合、<c>false</c></returns>
		private bool containsHaijoComment(KAISO_KBN kbn, long? no)
		{
			switch (kbn)
			{
				case KAISO_KBN.UCHIWAKE:
					// A match needs both the kind and the number, where null matches only null.
					return this.HaijoCommnetPUchiwakeRec.Contains(new KeyValuePair<KAISO_KBN, long?>(kbn, no));
				case KAISO_KBN.MEISAI:
					return this.HaijoCommnetPMeisaiRec.Contains(new KeyValuePair<KAISO_KBN, long?>(kbn, no));
				// Any other kind always gives false.
				default:
					return false;
			}
		}
	}
}
