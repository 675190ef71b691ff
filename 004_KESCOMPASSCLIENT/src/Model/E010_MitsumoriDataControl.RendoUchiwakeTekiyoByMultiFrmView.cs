/*
 * Copies the description (tekiyo) lines of one estimate detail onto the other details of the same
 * breakdown, then drops empty breakdown rows from the grid. The method first picks the target
 * details, then replaces each target's tekiyo entries in UchiwakeData.UchiwakeTekiyoList. If the
 * target has a visible column, it copies the entries inside each row view; otherwise it
 * deep-copies the source entries. Afterwards it removes row pairs that have no live tekiyo in any
 * displayed column and redraws the spread design. Both cancel flags stay raised for the whole run
 * so that the copying does not trigger tekiyo change handling.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GC_CLIENT_CUSTOM;

namespace K_ESCOMPASS_CLIENT.Model
{
	public partial class E010_MitsumoriDataControl
	{


		public bool TekiyoPropertyChangeCancel { get; set; }

		/// <summary>
		/// Nothing changes when no target remains; the flags are still reset in finally.
		/// </summary>
		public void RendoUchiwakeTekiyoByMultiFrmView(UdtIOUchiwakeDetail srcDetail)
		{
			try
			{
				this.TekiyoPropertyChangeCancel = true;
				this.MitsumoriCalc.TekiyoRendoCancelFlg = true;

				// Candidates share both breakdown numbers with the source; MOTO_TEI_KBN values 90
				// to 93 are never targets.
				UdtIOUchiwakeDetail[] tekiyoRendoDetailList = this.UchiwakeData.UchiwakeDetailList.Where(A => A.UCHIWAKE_NO == srcDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == srcDetail.KARI_UCHIWAKE_NO && !new[] { 90, 91, 92, 93 }.Contains(A.MOTO_TEI_KBN.Value)).ToArray();

				// If no candidate names a link source, every candidate except the source itself is
				// a target.
				if (tekiyoRendoDetailList.Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == null).Count() == tekiyoRendoDetailList.Count())
				{
					// すべて未連携の場合
					tekiyoRendoDetailList = tekiyoRendoDetailList.Where(A => A.MOTO_TEI_KBN != srcDetail.MOTO_TEI_KBN).ToArray();
				}
				else
				{
					// Otherwise only details whose link source is the source's MOTO_TEI_KBN are
					// targets.
					tekiyoRendoDetailList = tekiyoRendoDetailList.Where(A => A.UCHIWAKE_TEKI_RENDO_MOTO_TEI_KBN == srcDetail.MOTO_TEI_KBN).ToArray();
				}

				if (tekiyoRendoDetailList.Count() == 0)
				{
					return;
				}

				KSpreadGrid spread = this.Panel.Spread;

				// Rows are looked up by UCHIWAKE_NO, falling back to KARI_UCHIWAKE_NO when it has
				// no value.
				long? key = srcDetail.UCHIWAKE_NO.HasValue ? srcDetail.UCHIWAKE_NO : srcDetail.KARI_UCHIWAKE_NO;

				int srcMototei = srcDetail.MOTO_TEI_KBN.Value;

				this.GetMainViewByKanriNo(spread, key, true);

				IEnumerable<VmUchiwakeView> uViewList = this.GetUViewListByKanriNo(spread, key);

				List<Row> rowList = this.GetRowListByKanriNo(spread, key).ToList();

				// Source entries in grid row order, skipping those marked "N"; used only for
				// targets without a visible column.
				UdtIOUchiwakeTekiyo[] srcUchiwakeTekiyoList = rowList.Where(A => ((VmUchiwakeView)A.Tag).UchiwakeTekiyo[srcMototei].UPDATE_CD != "N").OrderBy(A => A.Index).Select(A => ((VmUchiwakeView)A.Tag).UchiwakeTekiyo[srcMototei]).ToArray();

				UdtIOUchiwakeTekiyo srcTekiyo = null;
				UdtIOUchiwakeTekiyo dstTekiyo = null;

				foreach (UdtIOUchiwakeDetail dstDetail in tekiyoRendoDetailList)
				{
					// Each target's old entries are detached and removed before new ones are
					// added, so entries are not doubled.
					UdtIOUchiwakeTekiyo[] tekiyoList = this.UchiwakeData.UchiwakeTekiyoList.Where(A => A.UCHIWAKE_NO == dstDetail.UCHIWAKE_NO && A.KARI_UCHIWAKE_NO == dstDetail.KARI_UCHIWAKE_NO && A.MOTO_TEI_KBN == dstDetail.MOTO_TEI_KBN).OrderBy(A => A.DISP_NO).ToArray();
					foreach (UdtIOUchiwakeTekiyo tekiyo in tekiyoList)
					{
						tekiyo.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
						this.UchiwakeData.UchiwakeTekiyoList.Remove(tekiyo);
					}

					// スプレッドに行列が存在する場合
					string colName = "__TEKIYO_NM__" + dstDetail.MOTO_TEI_KBN.ToString();
					if(this.isShowSpreadColumn(spread, colName))
					{
						int moto_tei_kbn = dstDetail.MOTO_TEI_KBN.Value;
						foreach (VmUchiwakeView uView in uViewList)
						{
							srcTekiyo = uView.UchiwakeTekiyo[srcMototei];
							dstTekiyo = uView.UchiwakeTekiyo[moto_tei_kbn];
							dstTekiyo.BUKEN_NO = srcTekiyo.BUKEN_NO;
							dstTekiyo.UCHIWAKE_NO = srcTekiyo.UCHIWAKE_NO;
							dstTekiyo.KARI_UCHIWAKE_NO = srcTekiyo.KARI_UCHIWAKE_NO;
							dstTekiyo.DISP_NO = srcTekiyo.DISP_NO;
							dstTekiyo.TEKIYO_NM = srcTekiyo.TEKIYO_NM;
							dstTekiyo.UPDATE_CD = srcTekiyo.UPDATE_CD;

							// Entries marked "N" are copied into the view but not put back into
							// the data list.
							if (dstTekiyo.UPDATE_CD != "N")
							{
								// Detaching before attaching keeps the handler registered once
								// even if the entry was already subscribed.
								dstTekiyo.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
								dstTekiyo.PropertyChanged += this.UdtTekiyo_PropertyChanged;
								if (!this.UchiwakeData.UchiwakeTekiyoList.Contains(dstTekiyo))
								{
									this.UchiwakeData.UchiwakeTekiyoList.Add(dstTekiyo);
								}
							}
						}
						this.TekiyoPropertyChangeCancel = false;
					}
					else
					{
						foreach(UdtIOUchiwakeTekiyo srcTekiyoData in srcUchiwakeTekiyoList)
						{
							// The copy gets the target's MOTO_TEI_KBN, so it belongs to the target
							// rather than the source.
							dstTekiyo = CommonUtility.DeepCopy(srcTekiyoData);
							dstTekiyo.MOTO_TEI_KBN = dstDetail.MOTO_TEI_KBN;
							UchiwakeData.UchiwakeTekiyoList.Add(dstTekiyo);
						}
					}

					// Targets also take over the source's attached row count and start setting.
					dstDetail.JUZOKU_GYOSU = srcDetail.JUZOKU_GYOSU;
					dstDetail.TEKIYO_KAISHI_KBN = srcDetail.TEKIYO_KAISHI_KBN;
				}

				string keyTekiyo = "__TEKIYO_NM__";
				// The MOTO_TEI_KBN of each displayed tekiyo column, read from the column header
				// names.
				int[] dispColumnList = spread.Columns.Where(A => A.Name.Contains(keyTekiyo)).Select(A => E010_MitsumoriCommon.GetColumnHeaderInfo(A.Name).MototeiKbn.Value).ToArray();

				// 不要な内訳行を削除するかどうか判定する

				for (int i = uViewList.Count(); i > 1; i = i - 2)
				{
					// Views are taken in pairs from the end. With six views, the pairs are (4,5),
					// (2,3) and (0,1); with five, index 0 is left unpaired. Removing a later pair
					// never shifts the indices of earlier pairs.
					VmUchiwakeView uViewTeka = uViewList.ElementAt(i - 2);
					VmUchiwakeView uView = uViewList.ElementAt(i - 1);

					bool exitFlg = true;

					// Only pairs whose second view is of row type "T" can be removed.
					if (uView.KanriRowType == "T")
					{
						foreach(int mototei in dispColumnList)
						{
							int tekAnyCount = uViewTeka.UchiwakeTekiyo.Where(A => A.Key == mototei && A.Value.UPDATE_CD != "N").Count();
							int anyCount = uView.UchiwakeTekiyo.Where(A => A.Key == mototei && A.Value.UPDATE_CD != "N").Count();

							if(tekAnyCount > 0 || anyCount > 0)
							{
								exitFlg = false;
								break;
							}
						}

						// Neither view has a live entry in any displayed column, so both are
						// unsubscribed and removed.
						if(exitFlg)
						{
							// 削除対象の視積書の適用情報は、イベントの登録を外しておく
							foreach (UdtIOUchiwakeTekiyo uwt in uView.UchiwakeTekiyo.Values)
							{
								uwt.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
							}

							// 不必要な区分1行分を削除する
							foreach (UdtIOUchiwakeTekiyo uwt in uViewTeka.UchiwakeTekiyo.Values)
							{
								uwt.PropertyChanged -= this.UdtTekiyo_PropertyChanged;
							}

							this.UchiwakeView.Remove(uView);
							this.UchiwakeView.Remove(uViewTeka);                        
						}
					}
				}

				// 行種別、枝番都度のデザインを設定する
				this.Panel.SetSpreadDesign();
			}
			finally
			{
				// Reset even on early return or exception so that later edits are handled again.
				this.TekiyoPropertyChangeCancel = false;
				this.MitsumoriCalc.TekiyoRendoCancelFlg = false;
			}
		}
	}
}
