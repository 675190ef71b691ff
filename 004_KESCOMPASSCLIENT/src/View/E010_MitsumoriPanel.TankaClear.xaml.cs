/*
 * Supports clearing unit prices in the estimate panel, checking whether entries are closed, and
 * taking undo snapshots. GetSelectInTankaForClear turns a grid selection into the breakdown or
 * detail objects whose unit price can be cleared. isConfirmClear then tells whether any of those
 * objects needs a correction slip, and the setTankaKbnToDirect overloads switch the objects to
 * direct entry and report each record number to DataControl. The closing checks build judge
 * records from breakdown or detail info, reduce them in chackKaiAsync and report whether a flagged
 * record remains. DataKbn picks the breakdown or detail branch in each switch, so the objects
 * passed in must match it.
 */
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// 概算見積フォームです。
	/// </summary>
	public partial class E010_MitsumoriPanel : UserControl, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// クリア可能な単価セルを返します（訂正伝票可能セルに編集不可でない値があるかは呼び出し元で確認する前提）
		/// </summary>
		/// <param name="kSpread"></param>
		/// <param name="range"></param>
		/// <returns></returns>
		public IEnumerable<object> GetSelectInTankaForClear(KSpreadGrid kSpread, CellRange range)
		{
			// Holds the detail objects to clear. It comes back empty when the lock setting is on,
			// when no editable unit-price column is selected, or when DataKbn matches neither
			// case.
			var clearObjList = new List<object>();

			// GetSpreadIndex converts the CellRange into a start row and column plus counts. The
			// bounds below are half-open, so a range starting at column 5 with a count of 3 covers
			// columns 5, 6 and 7.
			var index = GetSpreadIndex(kSpread, range);
			var rowIdx = index.RowIndex;
			var rowCnt = index.RowCount;
			var colIdx = index.ColumnIndex;
			var colCnt = index.ColumnCount;

			//画面のロックチェックボックスがオンだったらクリアできない
			if (Properties.Settings.Default.LOCK_TANKA)
			{
				return clearObjList;
			}

			const string uchiTn = "__UCHIWAKE_TN__";
			const string uchiTnKei = "__UCHIWAKE_TN_KEISANSHIKI__";
			const string meiTn = "__MEISAI_TN__";
			const string meiTnKei = "__MEISAI_TN_KEISANSHIKI__";
			// Keeps only unlocked columns inside the selection whose name contains one of the four
			// unit-price or price-formula markers; any other selected column is ignored.
			var columnList = kSpread.Columns
				.Where(A => A.Index >= colIdx && A.Index < colIdx + colCnt &&
					(A.Name.Contains(uchiTn) || A.Name.Contains(uchiTnKei) || A.Name.Contains(meiTn) || A.Name.Contains(meiTnKei)) && A.Locked == false)
				.ToList();

			// 変更対象の列がなければ終了
			if (columnList.Count() == 0)
			{
				return clearObjList;
			}

			//最後のEdaban
			DataControl.GetMainRowEdaban();

			DObjMitsumoriColumnHeader content = null;
			switch (DataKbn)
			{
				case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					IEnumerable<VmUchiwakeView> uchiVml = null;

					// With ViewType 3 and UpperMototeiKbn set, rows come from
					// GetUchiwakeViewByRange; otherwise main rows keyed by row number are filtered
					// to the selected span. Both paths keep only rows with attribute kbn 0 whose
					// KARAGYO_FLG is not true, so a null flag still qualifies.
					if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
					{
						var views = DataControl.GetUchiwakeViewByRange(rowIdx, rowCnt, false);
						uchiVml = views.Where(A => A.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 0 && A.UchiwakeKihon.KARAGYO_FLG != true).ToList();
					}
					else
					{
						// 対象のUchiwakeVmlを取得
						uchiVml = DataControl.GetUchiwakeMainRowWithNo(false)
								 .Where(A => A.Key >= rowIdx && A.Key < rowIdx + rowCnt &&
										A.Value.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 0 && A.Value.UchiwakeKihon.KARAGYO_FLG != true)
										.Select(A => A.Value)
										.ToList();
					}

					UdtIOUchiwakeDetail uchiwakeDetail = null;
					// Every qualifying row is crossed with every selected unit-price column, so 3
					// rows and 2 columns give 6 lookups.
					foreach (var vm in uchiVml)
					{
						foreach (var column in columnList)
						{
							content = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);
							// The header info parsed from the column name gives the MototeiKbn
							// that picks which of the row's details the cell belongs to.
							uchiwakeDetail = vm.UchiwakeDetail[content.MototeiKbn.Value];
							if (uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 0 || uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
							{
								continue; //計算の場合はDirect設定しない
							}
							// 単価が入力済みで、まだ一覧に存在していない時に追加
							if (uchiwakeDetail.UCHIWAKE_TN != null && !clearObjList.Contains(uchiwakeDetail))
							{
								// A detail with a null unit price is never added, and the Contains
								// check keeps a detail reached through two selected columns from
								// being listed twice.
								clearObjList.Add(uchiwakeDetail);
							}
						}
					}
					break;
				case E010_MitsumoriCommon.DATA_KBN.MEISAI:
					var meiViewList = (IEnumerable<VmMeisaiView>)null;

					// Detail rows come from GetMeisaiViewByRange on either path and are filtered
					// like breakdown rows: attribute kbn 0 and a KARAGYO_FLG that is not true.
					if (ViewModel.ViewType == 3 && UpperMototeiKbn != null)
					{
						var views = DataControl.GetMeisaiViewByRange(rowIdx, rowCnt, false);
						meiViewList = views.Where(A => A.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 0 && A.MeisaiKihon.KARAGYO_FLG != true).ToList();
					}
					else
					{
						meiViewList = DataControl.GetMeisaiViewByRange(rowIdx, rowCnt, false)
							   .Where(A => A.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 0 && A.MeisaiKihon.KARAGYO_FLG != true)
							   .ToList();
					}

					UdtIOMeisaiDetail meisaiDetail = null;
					foreach (var vm in meiViewList)
					{
						foreach (var column in columnList)
						{
							content = E010_MitsumoriCommon.GetColumnHeaderInfo(column.Name);
							meisaiDetail = vm.MeisaiDetail[content.MototeiKbn.Value];
							// Unlike breakdowns, detail kbn 9 is skipped here too.
							if (meisaiDetail.MEISAI_KIN_UCHI_KBN == 0 || meisaiDetail.MEISAI_KIN_UCHI_KBN == 6 || meisaiDetail.MEISAI_KIN_UCHI_KBN == 9)
							{
								continue; //計算の場合はDirect設定しない
							}

							// 明細の単価を取得、
							// null以外、かつList<Object>に存在していない時に、
							if (meisaiDetail.MEISAI_TN != null && !clearObjList.Contains(meisaiDetail))
							{
								clearObjList.Add(meisaiDetail);
							}
						}
					}
					break;
			}

			// 処理済みのObjectを返す
			return clearObjList;
		}
		/// <summary>
		/// 指定したデータが訂正伝票対象か
		/// </summary>
		/// <param name="objList">チェック対象一覧</param>
		/// <returns></returns>
		private bool isConfirmClear(IEnumerable<object> objList)
		{
			// Returns true at the first object that needs a correction slip, and false once every
			// object is skipped. Kbn 0 and 6 (plus 9 for details) are skipped. Kbn 2 or 5 (and 1
			// for details) count only when DataControl's SelUpdateDirect lookup for the record
			// number returns at least one entry. Any other kbn returns true at once. Objects are
			// cast with as, so the list must hold the type that matches DataKbn.
			UdtIOUchiwakeDetail info = null;
			UdtIOMeisaiDetail detail = null;
			long? mitNo = null;

			switch (DataKbn)
			{
				case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					foreach (var obj in objList)
					{
						info = obj as UdtIOUchiwakeDetail;

						// 内訳金額内訳区分がサブなのでサブ変換対象外をはじく
						if (info.UCHIWAKE_KIN_UCHI_KBN == 0 || info.UCHIWAKE_KIN_UCHI_KBN == 6)
						{
							continue;
						}//サブ計算の場合は変換対象なので、明示的に訂正可能判定をする
						else if (info.UCHIWAKE_KIN_UCHI_KBN == 2 || info.UCHIWAKE_KIN_UCHI_KBN == 5)
						{
							// The confirmed number is used when present, otherwise the provisional
							// KARI number.
							mitNo = info.UCHIWAKE_NO != null ? info.UCHIWAKE_NO : info.KARI_UCHIWAKE_NO;

							if (DataControl.SelUpdateDirectUchiwake(mitNo).Count() <= 0)
							{
								continue;
							}
							return true;
						}

						return true;
					}
					break;
				case E010_MitsumoriCommon.DATA_KBN.MEISAI:
					foreach (var obj in objList)
					{
						detail = obj as UdtIOMeisaiDetail;

						// 明細金額内訳区分がサブなのでサブ変換対象外をはじく
						if (detail.MEISAI_KIN_UCHI_KBN == 0 || detail.MEISAI_KIN_UCHI_KBN == 6 || detail.MEISAI_KIN_UCHI_KBN == 9)
						{
							continue;
						}//サブ計算の場合は変換対象なので、明示的に訂正可能判定をする
						else if (detail.MEISAI_KIN_UCHI_KBN == 1 || detail.MEISAI_KIN_UCHI_KBN == 2 || detail.MEISAI_KIN_UCHI_KBN == 5)
						{
							mitNo = detail.MEISAI_NO != null ? detail.MEISAI_NO : detail.KARI_MEISAI_NO;

							if (DataControl.SelUpdateDirectMeisai(mitNo).Count() <= 0)
							{
								continue;
							}

							return true;
						}
						return true;
					}
					break;
				default:
					// 処理なし
					break;
			}

			// 訂正対象なし
			return false;
		}
		/// <summary>
		/// 非DIRECT単価区分のクリア時の訂正伝票対象DIRECT対応処理
		/// </summary>
		private void setTankaKbnToDirect()
		{
			// Converts each object in ToDirectTankaObject to direct entry: kbn becomes 0, the
			// price formula is cleared, and DataControl is told the record number. Objects in
			// LockedTankaObject are passed over, as are those at kbn 0 or 6 (or 9 for details).
			// Because a converted object then sits at kbn 0, a second run over the same objects
			// changes nothing.
			UdtIOUchiwakeDetail info = null;
			long? mitNo = null;

			UdtIOMeisaiDetail detail = null;

			switch (DataKbn)
			{
				case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					foreach (var obj in ToDirectTankaObject)
					{
						// クリア前にロックになっていたオブジェクトはクリアしないのでスルー
						if (LockedTankaObject.Contains(obj))
						{
							continue;
						}

						info = obj as UdtIOUchiwakeDetail;

						// 内訳金額内訳区分がサブなのでサブ変換対象外をはじく
						if (info.UCHIWAKE_KIN_UCHI_KBN == 0 || info.UCHIWAKE_KIN_UCHI_KBN == 6)
						{
							continue;
						}

						info.UCHIWAKE_KIN_UCHI_KBN = 0;
						info.UCHIWAKE_TN_KEISANSHIKI = null;

						mitNo = info.UCHIWAKE_NO != null ? info.UCHIWAKE_NO : info.KARI_UCHIWAKE_NO;

						DataControl.UpdateDirectUchiwake(mitNo);
					}
					break;
				case E010_MitsumoriCommon.DATA_KBN.MEISAI:
					foreach (var obj in ToDirectTankaObject)
					{
						// クリア前にロックになっていたオブジェクトはクリアしないのでスルー
						if (LockedTankaObject.Contains(obj))
						{
							continue;
						}

						detail = obj as UdtIOMeisaiDetail;

						// 明細金額内訳区分がサブなのでサブ変換対象外をはじく
						if (detail.MEISAI_KIN_UCHI_KBN == 0 || detail.MEISAI_KIN_UCHI_KBN == 6 || detail.MEISAI_KIN_UCHI_KBN == 9)
						{
							continue;
						}

						detail.MEISAI_KIN_UCHI_KBN = 0;
						detail.MEISAI_TN_KEISANSHIKI = null;

						mitNo = detail.MEISAI_NO != null ? detail.MEISAI_NO : detail.KARI_MEISAI_NO;

						DataControl.UpdateDirectMeisai(mitNo);
					}
					break;
			}
		}
		/// <summary>
		/// 非DIRECT単価区分のクリア時の訂正伝票対象DIRECT対応処理
		///   クリアを実行したかの判定をサービスパラメータに依存しない処理
		/// </summary>
		private void setTankaKbnToDirect(IEnumerable<object> objList, List<object> lockObjList)
		{
			// Does the same conversion as the parameterless overload, but takes the object list
			// and the locked list from the caller instead of the ToDirectTankaObject and
			// LockedTankaObject fields.
			UdtIOUchiwakeDetail info = null;
			long? mitNo = null;

			UdtIOMeisaiDetail detail = null;

			switch (DataKbn)
			{
				case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
					foreach (var obj in objList)
					{
						// クリア前にロックになっていたオブジェクトはクリアしないのでスルー
						if (lockObjList.Contains(obj))
						{
							continue;
						}

						info = obj as UdtIOUchiwakeDetail;

						// 内訳金額内訳区分がサブなのでサブ変換対象外をはじく
						if (info.UCHIWAKE_KIN_UCHI_KBN == 0 || info.UCHIWAKE_KIN_UCHI_KBN == 6)
						{
							continue;
						}

						info.UCHIWAKE_KIN_UCHI_KBN = 0;
						info.UCHIWAKE_TN_KEISANSHIKI = null;

						mitNo = info.UCHIWAKE_NO != null ? info.UCHIWAKE_NO : info.KARI_UCHIWAKE_NO;

						DataControl.UpdateDirectUchiwake(mitNo);
					}
					break;
				case E010_MitsumoriCommon.DATA_KBN.MEISAI:
					foreach (var obj in objList)
					{
						// クリア前にロックになっていたオブジェクトはクリアしないのでスルー
						if (lockObjList.Contains(obj))
						{
							continue;
						}

						detail = obj as UdtIOMeisaiDetail;

						// 明細金額内訳区分がサブなのでサブ変換対象外をはじく
						if (detail.MEISAI_KIN_UCHI_KBN == 0 || detail.MEISAI_KIN_UCHI_KBN == 6 || detail.MEISAI_KIN_UCHI_KBN == 9)
						{
							continue;
						}

						detail.MEISAI_KIN_UCHI_KBN = 0;
						detail.MEISAI_TN_KEISANSHIKI = null;

						mitNo = detail.MEISAI_NO != null ? detail.MEISAI_NO : detail.KARI_MEISAI_NO;

						DataControl.UpdateDirectMeisai(mitNo);
					}
					break;
			}
		}

		/// <summary>
		/// 選択範囲の値を文字列で取得します
		/// </summary>
		/// <param name="kSpread"></param>
		/// <returns></returns>
		private string getRangeStringValue(KSpreadGrid kSpread)
		{
			// Appends the clip text of each range in SelectedRanges order. With no selection the
			// result stays null; with one range it is that range's text alone.
			string strValue = null;

			foreach (var range in kSpread.SelectedRanges)
			{
				strValue += kSpread.GetClipValue(range.Row, range.Column, range.RowCount, range.ColumnCount);
			}

			return strValue;
		}

		/// <summary>
		/// 渡された情報を回締め確認用に変換し、回締めの確認を行う
		/// </summary>
		/// <param name="prmList"></param>
		/// <returns></returns>
		private async Task<bool?> chackKaiAsync(IEnumerable<UdtUchiwakemeisaiKaiJugde> prmList)
		{
			// Nothing inside is awaited, so the returned task is already complete, and its value
			// is only ever true or false, never null.
			List<UdtUchiwakemeisaiKaiJugde> chackList = null;

			if (prmList != null && prmList.Any())
			{
				// フィルタリング
				chackList = prmList.Select(a =>
				{
					// Only the first element's group is built, because FirstOrDefault on the outer
					// Select evaluates this lambda for prmList's first item alone. Entries sharing
					// that item's kai kbn, koji kai kbn and koji number are grouped with the input
					// date as well, and one entry per group is kept. For example, (2,1,10,d1),
					// (2,1,10,d1), (2,1,11,d2) yield a single entry, the first.
					return prmList
						.Where(b => b._UchiwakeKaiKbn == a._UchiwakeKaiKbn && b._KoujiKaiKbn == a._KoujiKaiKbn && b._KoujiNo == a._KoujiNo)
						.GroupBy(c => new
						{
							UchiwakeMeisaiKbn = c._UchiwakeKaiKbn,
							KoujiKaiKbn = c._KoujiKaiKbn,
							KoujiNo = c._KoujiNo,
							NyuryokuDate = c._NyuryokuDate
						})
						//同一内容のデータが重複しているものを取り除く
						.Select(group => group.FirstOrDefault())
						.ToList();
				}).FirstOrDefault();
			}

			if (chackList != null && chackList.Any())
			{
				// True when any kept entry has KAIHANTEI_FLG equal to true; a flag that is not
				// true counts as unset.
				return chackList.Any(A => A.KAIHANTEI_FLG == true);
			}

			// An empty or null list never reaches the check and counts as not closed.
			return false;
		}

		/// <summary>
		/// 渡された内訳情報に対して伝票情報をを作成し、内訳画面クリア可能セルの回締めチェック情報一覧をかえす
		/// </summary>
		/// <param name="infList"></param>
		/// <returns></returns>
		public async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> GetUchiwakeKaiInfo(IEnumerable<UdtIOUchiwakeInf> infList)
		{

			// 回締め情報の取得
			return await getUchiwakeKaiInfo(infList).ConfigureAwait(false);
		}

		/// <summary>
		/// 渡された明細情報に対して伝票情報をを作成し、明細画面クリア可能セルの回締めチェック情報一覧をかえす
		/// </summary>
		/// <param name="infList"></param>
		/// <returns></returns>
		private async Task<IEnumerable<UdtUchiwakemeisaiKaiJugde>> getMeisaiKaiInfo(IEnumerable<UdtIOMeisaiInf> infList)
		{
			// Builds one judge record per detail, in infList order. The kai kbn is fixed at 2, and
			// the koji kai kbn and input date are copied from the detail. The koji number comes
			// through ObjectToInt, falling back to KARI_MEISAI_KOJI_NO when MEISAI_KOJI_NO is
			// null.
			var kaishimeList = new List<UdtUchiwakemeisaiKaiJugde>();

			UdtUchiwakemeisaiKaiJugde info = null;
			foreach (var meisai in infList)
			{

				info = new UdtUchiwakemeisaiKaiJugde();
				info._UchiwakeKaiKbn = 2;
				info._KoujiKaiKbn = meisai.MEISAI_KOJI_KAI_KBN;
				info._KoujiNo = E010_MitsumoriCommon.ObjectToInt(meisai.MEISAI_KOJI_NO != null ? meisai.MEISAI_KOJI_NO : meisai.KARI_MEISAI_KOJI_NO);
				info._NyuryokuDate = meisai.NYURYOKU_DATE;

				kaishimeList.Add(info);
			}

			return kaishimeList;
		}

		/// <summary>
		/// 行貼り付け時に、クリア対象の回締めチェックを行います。
		/// </summary>
		/// <returns>回締め対象がある場合はtrueを返します。</returns>
		/// <remarks>public ver</remarks>
		public async Task<bool> CheckKaisoSuForRowPaste()
		{
			// Builds info from ValidClearList and runs the closing check. Any result other than
			// false, null included, makes this method return true.
			var infList = await CreateInfList(ValidClearList);

			//重複している場合は終了
			if (!(await chackKaiAsync(infList)).Equals(false))
			{
				return true;
			}

			return false;
		}

		#region ここからUNDO

		/// <summary>
		/// Gathers into one undo record the tree, current node, parent numbers, hierarchy kbn,
		/// breakdown and detail data, amount, calc flags and invalid properties, vendor lists and
		/// the active row index.
		/// </summary>
		private DObjMitsumoriUndoRedo createUndoRedoData()
		{
			return new DObjMitsumoriUndoRedo()
			{
				TreeData = this.treeData,
				CurrentNode = this.CurrentNode,
				OyaMeisaiNo = this.OyaMeisaiNo,
				OyaKariMeisaiNo = this.OyaKariMeisaiNo,
				MeisaiKaisoKbn = this.MeisaiKaisoKbn,
				UchiwakeData = this.UchiwakeData,
				MeisaiData = this.MeisaiData,
				BukenKingaku = this.bukenKingaku,
				InvalidProperties = this.MitsumoriCalc.InvalidProperties,
				GyoshaList = this.ShitaMitControl.GyoshaList,
				GyoshaUchiwakeDetailList = this.ShitaMitControl.GyoshaUchiwakeDetailList,
				GyoshaMeisaiDetailList = this.ShitaMitControl.GyoshaMeisaiDetailList,
				MitsumoriCalcDataUpdateFlg = this.MitsumoriCalc.DataUpdateFlg,
				MitsumoriCalcTekiyoUpdateFlg = this.MitsumoriCalc.TekiyoUpdateFlg,
				MitsumoriCalcTekiyoUpdateNoList = this.MitsumoriCalc.TekiyoUpdateNoList,
				MitsumoriCalcKaiDeleteFlg = this.MitsumoriCalc.KaiDeleteFlg,
				lastRowIdx = this.spread.ActiveRowIndex,
			};
		}

		/// <summary>
		/// 外部から呼び出している直前処理をUNDOスタックに積みます。
		/// </summary>
		/// <param name="redoClear"></param>
		/// <remarks>public ver</remarks>
		public void PushUndo(bool redoClear = true)
		{
			// While the detail view is still reading asynchronously, no snapshot is taken.
			if (DataKbn == E010_MitsumoriCommon.DATA_KBN.MEISAI && IsAsyncReadProcessing())
			{
				return;
			}

			var undo = this.createUndoRedoData();
			// The redoClear flag is passed unchanged to UndoPushParallel.
			mitUndoRedo.UndoPushParallel(undo, redoClear);
		}
		#endregion ここまでUNDO


		/// <summary>
		/// 内訳レコードの回締めチェックを行います
		/// </summary>
		/// <param name="records"></param>
		/// <returns></returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(IEnumerable<DObjUchiwakeRec> records)
		{
			// 伝票情報を取得
			var infList = await CreateInfList(records).ConfigureAwait(false);

			// 回締めチェックの実行
			var result = await CheckUchiwakeKaiAsync(infList).ConfigureAwait(false);

			// Records go through CreateInfList, then through the info check, which builds judge
			// records with GetUchiwakeKaiInfo and reduces them in chackKaiAsync.
			return result;
		}



		/// <summary>
		/// 内訳情報の回締めチェックを行います
		/// </summary>
		/// <param name="udtKihon"></param>
		/// <returns></returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(UdtIOUchiwakeInf udtKihon)
		{
			// A single info is turned into a list by CreateInfList and checked the same way as a
			// list.
			var inf = await CreateInfList(udtKihon);

			// 回締めチェックの実行
			var result = await CheckUchiwakeKaiAsync(inf).ConfigureAwait(false);

			return result;
		}



		/// <summary>
		/// 内訳情報一覧の回締めチェックを行います
		/// </summary>
		/// <param name="infList"></param>
		/// <returns></returns>
		public async Task<bool?> CheckUchiwakeKaiAsync(IEnumerable<UdtIOUchiwakeInf> infList)
		{
			// 回締め確認用の情報を取得
			var kaiList = await GetUchiwakeKaiInfo(infList);

			// 回締めチェックの実行
			var result = await chackKaiAsync(kaiList).ConfigureAwait(false);

			// The result is chackKaiAsync's verdict on the judge records; an empty judge list
			// yields false.
			return result;
		}



		/// <summary>
		/// 明細レコードの回締めチェックを行います
		/// </summary>
		/// <param name="records"></param>
		/// <returns></returns>
		public async Task<bool?> CheckMeisaiKaiAsync(IEnumerable<DObjMeisaiRec> records)
		{
			// 情報作成処理
			var infList = await CreateInfList(records).ConfigureAwait(false);

			// 回締めチェックの実行
			var result = await CheckMeisaiKaiAsync(infList).ConfigureAwait(false);

			// Detail records follow the same path as breakdowns, but the judge records come from
			// getMeisaiKaiInfo.
			return result;
		}



		/// <summary>
		/// 明細情報の回締めチェックを行います
		/// </summary>
		/// <param name="udtKihon"></param>
		/// <returns></returns>
		public async Task<bool?> CheckMeisaiKaiAsync(UdtIOMeisaiInf udtKihon)
		{
			// 情報作成処理
			var inf = await CreateInfList(udtKihon);

			// 回締めチェックの実行
			var result = await CheckMeisaiKaiAsync(inf);

			// A single detail info is expanded by CreateInfList before the list check.
			return result;
		}



		/// <summary>
		/// 明細情報一覧の回締めチェックを行います
		/// </summary>
		/// <param name="infList"></param>
		/// <returns></returns>
		public async Task<bool?> CheckMeisaiKaiAsync(IEnumerable<UdtIOMeisaiInf> infList)
		{
			// 回締め確認用の情報を取得
			var kaiList = await getMeisaiKaiInfo(infList);

			// 回締めチェックの実行
			var result = await chackKaiAsync(kaiList);

			// getMeisaiKaiInfo produces one judge record per detail, so an empty detail list
			// yields no records and a false result.
			return result;
		}

	}
}
