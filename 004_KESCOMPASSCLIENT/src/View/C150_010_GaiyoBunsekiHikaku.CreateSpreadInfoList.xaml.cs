/*
 * Rebuilds the columns of one of the window's two result grids from a column pattern returned by
 * the web service. createSpreadInfoList first collects column definitions: an optional leading
 * check column, then each visible pattern entry whose ID is a key in spreadInfoDicB. It then
 * clears the grid and adds one column per definition. Each column is bound by its property path,
 * sized from userColumnWidthDicB or the definition's default width, and given a read-only cell
 * type by matching the path against fixed lists of kg-price, decimal, checkbox and date property
 * names. printGraphFlg decides which grid is built and how binding paths are formed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Markup;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
	/// <summary>
	/// C150_010_GaiyoBunsekiHikaku.xaml の相互作用ロジック
	/// </summary>
	public partial class C150_010_GaiyoBunsekiHikaku : KXamRibbonWindow
	{
		/// <summary>
		/// Each call replaces every column of the target grid, so calling it with another pattern
		/// discards the previous layout. Widths carry over only where userColumnWidthDicB has an
		/// entry for a column's property path.
		/// </summary>
		private void createSpreadInfoList(WsGaiyoBunsekiHikaku prm)
		{
			IList<typeSpreadInfo> list = new List<typeSpreadInfo>();
			// searchResult is the default target. When printGraphFlg is set, graphSearchResult is
			// built instead, and the same flag also adds the leading check column and changes the
			// binding paths below.
			KSpreadGrid kSpreadGrid = searchResult;
			if (printGraphFlg)
			{
				kSpreadGrid = graphSearchResult;
			}
			// This one read-only number cell type, with its spin button hidden and spinning
			// disabled, is shared by every numeric column that is in neither the kg list nor the
			// decimal list. The kg and decimal types below are created anew for each column.
			NumberCellType numberCellType = new NumberCellType();
			numberCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
			numberCellType.AllowSpin = false;
			numberCellType.IsReadOnly = true;
			// Shared in the same way by every column whose path is in dateColumns. Its display
			// pattern comes from the resource FMT_DATETIME_YMD_HMS, and its drop-down can't be
			// opened.
			DateTimeCellType dateTimeCellType = new DateTimeCellType();
			dateTimeCellType.DropDownButtonVisibility = CellButtonVisibility.NotShown;
			dateTimeCellType.AllowDropDownOpen = false;
			dateTimeCellType.DisplayFieldSet = new DateDisplayFieldSet(Resource.Display.FMT_DATETIME_YMD_HMS);
			dateTimeCellType.IsReadOnly = true;
			// dic maps a column ID from the pattern to a default column definition holding path,
			// width and number flag. Only IDs present here can become columns.
			IDictionary<string, typeSpreadInfo> dic = spreadInfoDicB;
			typeSpreadInfo info;
			// In graph mode a synthetic BUKEN_CHACK column goes first, so it lands at grid index
			// 0. It is not numeric and is listed in checkColumns, so the loop below gives it a
			// centered checkbox cell type. Example: a pattern with three visible known IDs yields
			// four columns in graph mode and three otherwise.
			if (printGraphFlg)
			{
				info = new typeSpreadInfo();
				info.PropertyPath = "BUKEN_CHACK";
				info.HeaderName = "出力";
				info.Width = 60.0;
				info.IsNumber = false;
				list.Add(info);
			}
			// Pattern entries are taken in the order given, which becomes the left-to-right column
			// order. A null COL_HIDDEN_FLG counts as visible because GetValueOrDefault returns
			// false. An ID missing from dic is skipped without error, and an ID that appears twice
			// yields two columns.
			foreach (UdtIOColumnPatternDetail item in prm.ColumnPatternDetail)
			{
				bool? hiddenFlg = item.COL_HIDDEN_FLG;
				if (!hiddenFlg.GetValueOrDefault())
				{
					if (dic.ContainsKey(item.COL_2_ID))
					{
						// The entry is a struct copy, so the header is written back into spreadInfoDicB;
						// later calls start from the header of the most recently applied pattern.
						info = dic[item.COL_2_ID];
						info.HeaderName = item.COL_HEADER_NM;
						dic[item.COL_2_ID] = info;
						list.Add(info);
					}
				}
			}
			GcSpreadGrid grid = kSpreadGrid;
			// Existing columns are removed before the empty check, so even when the list turns out
			// empty the previous layout does not survive.
			if (grid.Columns.Any())
			{
				grid.Columns.Clear();
			}
			// With nothing to show, the grid is left with zero columns. Outside graph mode this
			// happens when every pattern entry is hidden or unknown; in graph mode the check
			// column keeps the count at one or more.
			if (list.Count <= 0)
			{
				return;
			}
			// Because the grid was just cleared, this adds exactly list.Count columns at indices 0
			// to list.Count - 1. The loop below pairs them one to one with list entries.
			grid.Columns.Add(list.Count);

			// pjbk is never read for data. It exists only so the lambdas below can name its
			// properties, and the lists hold the strings GetPropertyName returns, which are
			// compared against each column's PropertyPath. Naming properties through expressions
			// means a renamed property fails to compile here instead of silently dropping out of a
			// list. checkColumns also holds the literal BUKEN_CHACK so the synthetic graph-mode
			// column matches.
			UdtIOProjectBukenInf pjbk = new UdtIOProjectBukenInf();

			// 金額(kg単価)表示の列
			string[] kgColumns = new string[]
			{
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.MOTO_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.TEI_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.MOTO_TSUBO_TANKA),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.TEI_TSUBO_TANKA),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.MOTO_KG_ZEI_KOMI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.TEI_KG_ZEI_KOMI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_MOKUHYOARARI_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CONCRETE_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CONCRETE_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KATAWAKU_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KATAWAKU_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TEKIN_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TEKIN_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TEKOTSU_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TEKOTSU_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YAMADOME_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YAMADOME_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YANE_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YANE_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_GAIHEKI_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_GAIHEKI_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YOTEIKAKAKU_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHOSAKIJUNKAKAKU_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_SAITEISEIGENKAKAKU_KG),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_RAKUSATSU_KG)
			};

			// 小数表示の列
			string[] decimalColumns = new string[]
			{
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SHIKICHI_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.KENCHIKU_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.NOBEYUKA_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SEKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.NOBEYOSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_JV_RT),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_SENYU_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KAITAI_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KAISHU_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KIKAICHUSHA_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_OOHISASHI_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_NOBEYUKASOKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KENCHIKUSOKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_SEKOSOKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_RAMP_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KENCHIKURAMP_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_GAIKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKOYUKO_RT),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KASHIYUKA_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KASHIYUKAYUKO_RT),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_JIMUBENJO_MENSEKI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_JIMUSOKO_RT),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_SPAN_FROM),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_SPAN_TO),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_MAXSPAN_FROM),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_MAXSPAN_TO),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KOKI_KIKAN_TSUKI_DEC),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KUIFUKASA_FROM),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KUIFUKASA_TO),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KUIKEI_FROM),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KUIKEI_TO),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_HARISHITA_MAX),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_HARISHITA_MIN),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKAKAJU_VALUE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKAKAJU_VALUE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKAKAJU_VALUE_3),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_YUKAKAJUSHARO_VALUE),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOJOHI),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANCHIKAMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANCHIJOMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANYOBIMENSEKI_VALUE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_NEGIRI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_CONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_KATAWAKU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_TEKIN_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_TEKOTSU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_CONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_KATAWAKU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_TEKIN_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_TEKOTSU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKIN_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKIN_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_CONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_KATAWAKU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_TEKIN_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_TEKOTSU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKIN_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKIN_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_MOKUHYOARARI_RT),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TATEGU_TANKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TATEGU_TANKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANCHIKAMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANCHIJOMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_KEISANYOBIMENSEKI_VALUE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_NEGIRI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_CONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_KATAWAKU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_TEKIN_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_SURYO_TEKOTSU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_CONCRETE_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_KATAWAKU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKIN_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKOTSU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_KATAWAKU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKIN_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_ZENTAI_TEKOTSU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_CONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_KATAWAKU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_TEKIN_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_SURYO_TEKOTSU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_CONCRETE_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_KATAWAKU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKIN_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKOTSU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_KATAWAKU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKIN_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIKA_TEKOTSU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_CONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_KATAWAKU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_TEKIN_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_SURYO_TEKOTSU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_CONCRETE_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_KATAWAKU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKIN_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKOTSU_PERMENSEKI_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_KATAWAKU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKIN_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_CHIJO_TEKOTSU_PERCONCRETE_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_3),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_4),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_5),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_6),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_7),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_8),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_9),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_NOBEYUKA_10),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_3),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_4),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_5),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_6),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_7),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_8),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_9),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_KENCHIKU_10),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_1),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_2),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_3),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_4),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_5),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_6),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_7),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_8),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_9),
				CommonUtility.GetPropertyName<decimal?>(() => pjbk.SOKATSU_TOBETSU_SEKOYUKA_10)
			};

			// チェックボックス表示の列
			string[] checkColumns = new string[]
			{
				CommonUtility.GetPropertyName<bool?>(() => pjbk.FUKUGO_FLG),
				CommonUtility.GetPropertyName<bool?>(() => pjbk.SOKATSU_ARARI_NYURYOKUZUMI_FLG),
				CommonUtility.GetPropertyName<bool?>(() => pjbk.SOKATSU_TOBETSU_ARARI_FLG),
				"BUKEN_CHACK"
			};

			// 日時表示の列
			string[] dateColumns = new string[]
			{
				CommonUtility.GetPropertyName<System.DateTime?>(() => pjbk.UPDATE_DT),
				CommonUtility.GetPropertyName<System.DateTime?>(() => pjbk.SOKATSU_SAKUSEI_DT),
				CommonUtility.GetPropertyName<System.DateTime?>(() => pjbk.SOKATSU_TEISHUTSU_DT),
				CommonUtility.GetPropertyName<System.DateTime?>(() => pjbk.SOKATSU_TEISHUTSU_TM)
			};

			// Each iteration configures grid column k from list entry k in this order: binding,
			// header, name, width, then cell type.
			for (int k = 0; k < list.Count; k++)
			{
				typeSpreadInfo spreadInfo = list[k];
				string propertyPath = spreadInfo.PropertyPath;
				Binding binding = new Binding();
				// Outside graph mode the path is used as is. In graph mode it is looked up among
				// the public properties of VmOutputGraph: a name found there binds directly,
				// otherwise it is prefixed with BUKEN_INF. to reach the nested object. Example: if
				// VmOutputGraph has no TEI_KG property, the TEI_KG column binds to
				// BUKEN_INF.TEI_KG. GetProperty is called without binding flags, so the lookup is
				// case-sensitive.
				binding.Path = new PropertyPath(printGraphFlg && typeof(K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmOutputGraph).GetProperty(propertyPath) == null ? "BUKEN_INF." + propertyPath : propertyPath, new object[0]);
				Column column = grid.Columns[k];
				BindingDataField dataField = new BindingDataField();
				dataField.Binding = binding;
				column.DataField = dataField;
				column.Header = spreadInfo.HeaderName;
				// Every column starts with a read-only general cell type. The checks below replace
				// it only for numeric, checkbox and date columns, so any other path keeps this
				// one.
				GeneralCellType generalCellType = new GeneralCellType();
				generalCellType.IsReadOnly = true;
				column.CellType = generalCellType;
				// The property path doubles as the column name, which is the key into
				// userColumnWidthDicB. A saved width therefore follows a property, not a grid
				// position.
				column.Name = propertyPath;
				string columnName = column.Name;
				// A stored user width wins over the definition's default width, even when the same
				// property now sits at a different index.
				if (userColumnWidthDicB.ContainsKey(columnName))
				{
					column.Width = userColumnWidthDicB[columnName];
				}
				else
				{
					column.Width = spreadInfo.Width;
				}

				// IsNumber is tested before the checkbox and date lists, so a numeric definition
				// gets a number cell type even if its path also appears in checkColumns or
				// dateColumns. Among numeric paths kgColumns is tested first, so a path in both
				// lists would get the kg format.
				if (spreadInfo.IsNumber)
				{
					if (kgColumns.Contains(propertyPath))
					{
						// A new instance for this column, read-only, with no spin button,
						// formatted with FMT_KG.
						NumberCellType kgCellType = new NumberCellType();
						kgCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
						kgCellType.AllowSpin = false;
						kgCellType.DisplayFieldSet = new NumberDisplayFieldSet(FMT_KG);
						kgCellType.IsReadOnly = true;
						column.CellType = kgCellType;
					}
					else if (decimalColumns.Contains(propertyPath))
					{
						// Built like the kg type, but with the inline display pattern below
						// instead of FMT_KG.
						NumberCellType decimalCellType = new NumberCellType();
						decimalCellType.SpinButtonVisibility = CellButtonVisibility.NotShown;
						decimalCellType.AllowSpin = false;
						decimalCellType.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.##,,,-,");
						decimalCellType.IsReadOnly = true;
						column.CellType = decimalCellType;
					}
					else
					{
						// Numeric paths in neither list share the single numberCellType built at
						// the top; no display format is set on it here.
						column.CellType = numberCellType;
					}
				}
				else if (checkColumns.Contains(propertyPath))
				{
					// A new checkbox type for this column, with the checkbox centered horizontally
					// in the cell.
					column.CellType = new CheckBoxCellType();
					column.HorizontalAlignment = CellHorizontalAlignment.Center;
				}
				else if (dateColumns.Contains(propertyPath))
				{
					// Date paths share dateTimeCellType. A non-numeric path in none of the lists
					// keeps the general cell type assigned earlier in this iteration.
					column.CellType = dateTimeCellType;
				}
			}
		}
	}
}
