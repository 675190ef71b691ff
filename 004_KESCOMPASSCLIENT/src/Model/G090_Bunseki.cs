/*
 * Client-side data access for a property comparison and analysis screen. Most methods create their
 * own ComClient, send one request named by a Method constant, and return the typed response; some
 * then filter it with G090_BUNSEKI_JYOGAI.getCanSelectRiyuCds or reshape it into dictionaries
 * keyed by year or by a property key tuple. The synchronous helpers build lookup dictionaries and
 * name lists from enums, and createFile copies an Excel template into a temporary folder.
 * loadDataToExcel hands the workbook and the fetched data to writeExcelCommonMode on a new
 * instance. The methods shown keep no fields, so calls do not depend on one another's order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Reflection;
using System.Linq.Expressions;
using System.Collections.Concurrent;
using System;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Collections;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Model {
	/// <summary>
	/// 物件比較で使用するクラスです
	/// </summary>
	public partial class G090_Bunseki {

		//参考賃料比較
		/// <summary>
		/// 選択された物件情報を取得し返します
		/// </summary>
		/// <param name="param">選択された物件情報</param>
		/// <returns>物件情報</returns>
		public async static Task<UdtBukenInf> getBukenInf(UdtBunsekiParam param) {
			var client = new ComClient();
			// The request is sent with newParam, which has KENBETU_RIYU_CD set to the 参考賃料比較 code;
			// the caller's param is not assigned here.
			var newParam = param.clone();
			newParam.KENBETU_RIYU_CD = ((int)G090_KENBETSU.参考賃料比較).ToString();
			// First() throws InvalidOperationException when the response is empty, and any further
			// elements are ignored.
			var data = (await client.requestAsync<UdtBunsekiParam, IEnumerable<UdtBukenInf>>(
				Method.BUKENHIKAKU_CHINRYO_BUKEN, newParam)
				).First();
			return data;
		}

		/// <summary>
		/// 選択された物件情報を年度ごとに抽出し返します
		/// </summary>
		/// <param name="param">選択された物件情報</param>
		/// <returns>年度をKeyに物件情報をValueに持つDictionary</returns>
		public async static Task<Dictionary<int, UdtBukenInf>> getBukenInfDict(UdtIOBunsekiSubject param) {
			var client = new ComClient();
			var res = (await client.requestAsync<UdtIOBunsekiSubject, IEnumerable<UdtBukenInf>>(
				Method.BUKENHIKAKU_CHINRYO_GETSUGAKU, param));
			var ret = new Dictionary<int, UdtBukenInf>();
			// Years and response rows are matched by position. For example, years [2020, 2021]
			// with two rows give {2020: row 0, 2021: row 1}. Fewer rows than years makes ElementAt
			// throw ArgumentOutOfRangeException, and a repeated year makes Add throw
			// ArgumentException.
			for (int i = 0; i < param.GET_SR_KIJUN_YYYY.Length; ++i) {
				var key = param.GET_SR_KIJUN_YYYY[i];
				var value = res.ElementAt(i);
				ret.Add(key, value);
			}
			return ret;
		}

		/// <summary>
		/// 参考賃料比較結果を取得し物件用途改訂ごとに返します
		/// </summary>
		/// <param name="param">物件比較で選択された物件情報</param>
		/// <returns>参考賃料比較結果から抽出した値</returns>
		public async static Task<IEnumerable<UdtBunsekiHikakuKG>> getBukenSyukei(UdtBunsekiHikakuKG param) {
			var client = new ComClient();
			var dict = (await client.requestAsync<UdtBunsekiHikakuKG, IEnumerable<UdtBunsekiHikakuKG>>(Method.BUNSEKI_HIKAKU_KG, param));
			// A row is kept only if its own KENBETU_RIYU_CD is among the reason codes that
			// getCanSelectRiyuCds allows for that same row, and its CATEGORY equals the requested
			// one. Where is deferred, so this filter runs when the caller enumerates the result.
			var ret = dict.Where(e =>
				G090_BUNSEKI_JYOGAI.getCanSelectRiyuCds(e).Contains(e.KENBETU_RIYU_CD)
				&& e.CATEGORY == param.CATEGORY
			);
			return ret;
		}

		/// <summary>
		/// 参考賃料比較結果を取得し物件用途改訂ごとに返します
		/// </summary>
		/// <param name="paramShukei">物件比較で選択された物件情報</param>
		/// <returns>取得した明細情報を坪単価Dictionaryの値として返します</returns>
		public async static Task<Dictionary<Tuple<string, string, string, string>, Dictionary<int, Tuple<decimal, string, string, string>>>>
			getBukenSyukeiDict(UdtBunsekiHikakuKG paramShukei, UdtIOBunsekiSubject busekiSubject) {
			var client = new ComClient();
			// kenInf is used only to work out the selectable reason codes in the filter below.
			var kenInf = (UdtBunsekiParam)paramShukei;
			// The request parameter is built from paramShukei.BukenInfomation. Rows with a null
			// KENBETU_RIYU_CD always pass the filter; other rows pass only if their code is
			// selectable. Rows are grouped by (BKKNRT_SRCH_CD, RYUIKI_CD, USE, USE_DTL), and
			// within each group they are keyed by TEISEI_NO. For example, rows (A,R,U,D) with
			// TEISEI_NO 1 and 2 give {(A,R,U,D): {1: (HYOJUN_SHIZUKA, memo1..3), 2: (...)}}. Two
			// rows in one group with the same TEISEI_NO make ToDictionary throw ArgumentException.
			var ret =
				(await client.requestAsync<UdtBunsekiParam, IEnumerable<UdtBunsekiParam>>(Method.SHORI_BUNSEKI_PARAMETER,
						G090_BUNSEKI_JYOGAI.bunsekiParamToBoolParam(paramShukei.BukenInfomation))
				).Where(e =>
					e.KENBETU_RIYU_CD == null
					|| G090_BUNSEKI_JYOGAI.getCanSelectRiyuCds(kenInf).Contains(e.KENBETU_RIYU_CD)
				)
				.GroupBy(e => Tuple.Create(e.BKKNRT_SRCH_CD, e.RYUIKI_CD, e.USE, e.USE_DTL))
				.ToDictionary(e => e.Key, e => e.ToDictionary(x => (int)x.TEISEI_NO, x => Tuple.Create(x.HYOJUN_SHIZUKA, x.BUKEN_MEMO1, x.BUKEN_MEMO2, x.BUKEN_MEMO3)));

			return ret;
		}

		/// <summary>
		/// 物件比較表比較物件備考欄表示Lstを取得します。
		/// </summary>
		/// <param name="param">物件比較表で選択した条件</param>
		/// <returns>備考欄情報</returns>
		public async static Task<IEnumerable<UdtBunsekiHikakuBiko>> getBunsekHikaBikoList(UdtBunsekiHikakuKG param) {
			var client = new ComClient();
			// Reads the remark-column rows for the chosen comparison conditions.
			var data = await client.requestAsync<UdtBunsekiHikakuKG, IEnumerable<UdtBunsekiHikakuBiko>>(Method.BUNSEKI_HIKAKU_BIKO_SELECT, param);
			return data;
		}

		/// <summary>
		/// Sends the edited remark rows with the BIKO_INSERT method and returns the rows the server
		/// sends back.
		/// </summary>
		public async static Task<IEnumerable<UdtBunsekiHikakuBiko>> saveBunsekHikaBikoList(IEnumerable<UdtBunsekiHikakuBiko> data) {
			var client = new ComClient();
			var ret = await client.requestAsync<IEnumerable<UdtBunsekiHikakuBiko>, IEnumerable<UdtBunsekiHikakuBiko>>(Method.BUNSEKI_HIKAKU_BIKO_INSERT, data);
			return ret;
		}

		/// <summary>
		/// 物件情報から世代を取得
		/// </summary>
		/// <param name="bukenInf">物件情報</param>
		/// <returns>対象物件に対する世代リスト</returns>
		public async static Task<IEnumerable<UdtSedaiKanriRet>> getSedaiKanriListAsync(UdtBukenInf bukenInf) {
			var client = new ComClient();
			// Returns the generation list that the server holds for this property.
			var data = await client.requestAsync<UdtBukenInf, IEnumerable<UdtSedaiKanriRet>>(Method.BUKEN_SELECT_SEDAI, bukenInf);

			return data;
		}

		/// <summary>
		/// 汎用名称リストを取得します。
		/// </summary>
		/// <returns>処理したRetを返します</returns>
		public async static Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameList(IList<UdtHanyoNamePrm> kbnMeiList) {
			var client = new ComClient();
			// All requested category/name pairs go in a single request.
			var ret = await client.requestAsync<IList<UdtHanyoNamePrm>, IEnumerable<UdtHanyoNameRet>>(Method.HANYOU_KEISYO_NM, kbnMeiList);
			return ret;
		}

		/// <summary>
		/// 分析パラメータを読み込みます。
		/// </summary>
		/// <param name="param">物件情報</param>
		/// <returns>パイプ処理受信値</returns>
		public async static Task<IEnumerable<UdtBunsekiParam>> readBunsekiParam(UdtBunsekiParam param) {
			var client = new ComClient();
			// Uses the same method as getBukenSyukeiDict but returns the rows unfiltered and
			// ungrouped.
			var ret = await client.requestAsync<UdtBunsekiParam, IEnumerable<UdtBunsekiParam>>(Method.SHORI_BUNSEKI_PARAMETER, param);

			return ret;
		}

		/// <summary>
		/// パイプ処理を呼出し解析パラメータを書き込む
		/// </summary>
		/// <param name="data">UdtBunsekiParamのリスト※左Gridからの選択リスト</param>
		public async static Task<IEnumerable<UdtBunsekiParam>> writeBunsekiParam(IEnumerable<UdtBunsekiParam> data) {
			var client = new ComClient();
			// The left-grid selection is sent as one batch, and the returned rows come back as the
			// response.
			var ret = await client.requestAsync<IEnumerable<UdtBunsekiParam>, IEnumerable<UdtBunsekiParam>>(Method.BUNSEKI_PARAMETER, data);
			return ret;
		}

		/// <summary>
		/// 想定賃料（リース方式）評価額を取得
		/// </summary>
		/// <param name="param">情報</param>
		/// <returns>パイプ処理受信値</returns>
		public async static Task<IEnumerable<UdtBunsekiParam>> readForParamHyoSU(UdtBunsekiParam param) {
			var client = new ComClient();
			// Reads the lease-method assumed-rent valuation rows through ESCST9051.
			var ret = await client.requestAsync<UdtBunsekiParam, IEnumerable<UdtBunsekiParam>>(Method.ESCST9051, param);
			return ret;
		}

		/// <summary>
		/// 物件用途選択によって一意に決められた世代管理名を求める為パイプ処理を行います。
		/// </summary>
		/// <param name="bukenInfo">物件情報</param>
		/// <returns>世代管理区分名を返します</returns>
		public async static Task<string> readSedaiKanriNM(UdtBukenInf bukenInfo) {
			var client = new ComClient();
			var ret = await client.requestAsync<UdtBukenInf, UdtSedaiKanriRet>(Method.BUNSEKI_SEIDAI_READ, bukenInfo);
			// Only the name field of the single returned record is passed back.
			return ret.SEIDAI_KANRI_CD_NM;
		}

		/// <summary>
		/// 物件用途選択によって一意に決められた世代管理名を年度ごとに求める為パイプ処理を行います。
		/// </summary>
		/// <param name="busekiSubject">比較表サブジェクト情報</param>
		/// <returns>年度をKeyに世代管理区分名を返します</returns>
		public async static Task<Dictionary<int, string>> getSedaiKanriNMDict(UdtIOBunsekiSubject busekiSubject) {
			var client = new ComClient();
			var ret = new Dictionary<int, string>();
			// One UdtBukenInf is reused for every year. Each request is awaited before the next
			// year overwrites its fields, so each request carries only its own year's values.
			var input = new UdtBukenInf();
			foreach (var ginko in busekiSubject.GET_SR_KIJUN_YYYY) {
				input.GET_SR_KIJUN_YYYY = ginko;
				// Only the first element of each key array is used, so every year refers to the
				// same property, area and use.
				input.BKKN_SRCH_CD = busekiSubject.BKKN_SRCH_CD[0];
				input.RYUIKI_CD = busekiSubject.RYUIKI_CD[0];
				input.USE = busekiSubject.USE[0];
				input.USE_KBN = busekiSubject.USE_KBN[0];
				// Requests run one after another, one per year; a repeated year makes Add throw
				// ArgumentException after its request.
				var sedai = await client.requestAsync<UdtBukenInf, UdtSedaiKanriRet>(Method.BUNSEKI_SEIDAI_READ, input);
				ret.Add(ginko, sedai.SEIDAI_KANRI_CD_NM);
			}
			return ret;
		}

		/// <summary>
		/// 物件比較表サブジェクトの更新
		/// </summary>
		/// <param name="bukens">比較表サブジェクト情報</param>
		/// <returns>成否判定</returns>
		public static async Task<bool> writeBukenSubjectAsync(UdtIOBunsekiSubject bukens) {
			var client = new ComClient();
			var row = await client.requestAsync<UdtIOBunsekiSubject, UdtRowCountRet>(
				Method.BUKENHIKAKU_SUBJECT_UPDATE, bukens
			);
			// The expense and expected-yield update (ESCST0950) is sent only after the subject
			// update succeeds, and its string response is discarded.
			if (row.Result == true) {
				// ※諸経費、期待利回りを更新
				await (new ComClient()).requestAsync<UdtIOBunsekiSubject, string>(Method.ESCST0950, bukens);
			}
			// Success reflects only the first request; anything other than true counts as failure.
			return row.Result == true;
		}

		/// <summary>
		/// 物件比較追加条件パラメーターシートを読み込む
		/// </summary>
		/// <returns>追加条件パラメーター情報</returns>
		public async static Task<IEnumerable<UdtBunsekiMst>> readtBunsekiGaiyoMaster() {
			var client = new ComClient();
			// The master read takes no input, so an empty object is sent as the parameter.
			var ret = await client.requestAsync<object, IEnumerable<UdtBunsekiMst>>(Method.BUNSEKI_GAIYO_MST, new object());
			return ret;
		}

		/// <summary>
		/// 詳細物件情報の物件区分（大区分、小区分）の列挙体など
		/// </summary>
		/// <returns>所定Enum値</returns>
		public static Dictionary<int, Dictionary<int, string>> getSyosaiBunKbnNmDict() {
			// [BUNDAI_KBN, [BUNSHO_KBN, BUNSHO_NM]]
			var ret_k1 = Enum.GetValues(typeof(G090_SYOSAI_BUNDAI_KBN)).Cast<G090_SYOSAI_BUNDAI_KBN>().ToDictionary(e => (int)e, e => e.ToString());
			// Keys are the enum's numeric values; two members sharing a value would make
			// ToDictionary throw. The outer dictionary built next maps each G090_SYOSAI_BUNKBN
			// value to its inner table.
			var ret_k2 = Enum.GetValues(typeof(G090_SYOSAI_BUNSYO_KBN)).Cast<G090_SYOSAI_BUNSYO_KBN>().ToDictionary(e => (int)e, e => e.ToString());
			var ret = new Dictionary<int, Dictionary<int, string>> {
				{ (int)G090_SYOSAI_BUNKBN.BUNDAI_KBN, ret_k1 },
				{ (int)G090_SYOSAI_BUNKBN.BUNSHO_KBN, ret_k2 },
			};
			return ret;
		}

		/// <summary>
		/// 詳細物件情報用の物件区分（大区分、小区分）の列挙などの関する列挙体などを返す
		/// </summary>
		/// <returns>所定Enum値</returns>
		public static Dictionary<int, Dictionary<string, int>> getSyosaiBunNmKbnDict() {
			// [BUNDAI_KBN, [BUNSHO_NM, BUNSHO_KBN]]
			var ret_k1 = Enum.GetValues(typeof(G090_SYOSAI_BUNDAI_KBN)).Cast<G090_SYOSAI_BUNDAI_KBN>().ToDictionary(e => e.ToString(), e => (int)e);
			// This is the reverse of getSyosaiBunKbnNmDict: member name to number, used to turn a
			// displayed name back into its code.
			var ret_k2 = Enum.GetValues(typeof(G090_SYOSAI_BUNSYO_KBN)).Cast<G090_SYOSAI_BUNSYO_KBN>().ToDictionary(e => e.ToString(), e => (int)e);
			var ret = new Dictionary<int, Dictionary<string, int>> {
				{ (int)G090_SYOSAI_BUNKBN.BUNDAI_KBN, ret_k1 },
				{ (int)G090_SYOSAI_BUNKBN.BUNSHO_KBN, ret_k2 },
			};
			return ret;
		}

		/// <summary>
		/// 列挙体から汎用名称リストを返します
		/// </summary>
		/// <param name="categoryNo">カテゴリ番号</param>
		/// <returns>汎用名称リスト</returns>
		public static IEnumerable<UdtHanyoNameRet> ToUdtHanyoNameRetEnum<T>(int categoryNo) {
			// Enum.GetValues requires T to be an enum type and throws ArgumentException otherwise.
			// The list is produced lazily, one entry per member.
			foreach (var e in Enum.GetValues(typeof(T)).Cast<T>()) {
				int y;
				switch (categoryNo) {
					case (int)SYMETEC_KBL_LIB.Constant.E_HANYOU_CATEGORY.LoadKenbetsuKbn:
						// For the LoadKenbetsuKbn category, a member name that parses as an
						// integer is used as the id directly. Otherwise the G090_KENBETSU member
						// with the same name supplies the number, and Enum.Parse throws
						// ArgumentException if no such member exists.
						if (!int.TryParse(e.ToString(), out y)) {
							y = (int)Enum.Parse(typeof(G090_KENBETSU), e.ToString());
						}
						break;
					default:
						// Every other category uses the member's own numeric value in T.
						y = (int)Enum.Parse(typeof(T), e.ToString());
						break;
				}
				// The id is the number, and the display name is the member name.
				yield return new UdtHanyoNameRet() {
					CATEGORY_NO = categoryNo,
					HANYO_MEISHO_KBN = y,
					HANYO_NM = e.ToString()
				};
			}
		}

		/// <summary>
		/// エクセルテンプレートをコピーし
		/// コピーしたファイルのフルパスを返します
		/// </summary>
		/// <param name="displayName">ボタン表示名</param>
		/// <returns>作成したファイルのフルパス</returns>
		public static string createFile(string displayName) {
			/// ファイル名
			var fileName = Regex.Replace(displayName, "(\\(.*\\)|（.*）)", "").Trim() == Display.BTN_BUNSEKI_PARAMETER ?
				string.Format("{0}.xlsx", Display.BTN_BUNSEKI_PARAMETER) :
				string.Format("{0}.xlsx", "物件比較表");
			/// ファイル格納用に一時フォルダを作成する
			var tempDir = FileUtility.CreateTempDirectory();
			/// ひな形ファイルのパス
			var inputFileInfo = new FileInfo(
				Path.Combine(
				Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
				Properties.Settings.Default.TEMPLATE_PATH, fileName)
			);
			/// 一時フォルダに作成するファイルのパス
			var outPutFileInfo = new FileInfo(
				Path.Combine(tempDir.FullName, fileName)
			);
			/// ひな形ファイルを一時フォルダにコピーする
			inputFileInfo.CopyTo(outPutFileInfo.FullName);
			/// 作成したファイルのフルパスを返す
			return outPutFileInfo.FullName;
		}

		/// <summary>
		/// UdtBunsekiParamをエクセルに出力
		/// </summary>
		/// <param name="data">出力対象列挙値</param>
		/// <param name="bukenInfo">物件情報</param>
		/// <param name="sedaiKanriNM">世代管理区分名</param>
		/// <param name="bunsekiParamMst">代入式,プレースフォルダ,演算子の定義マスタ</param>
		/// <param name="cellAttr">各セルの属性情報</param>
		/// <param name="syosaiBunNmDict">表示から値を辞書参照する為の物件区分用辞書</param>
		/// <returns>エクセル出力処理連番</returns>
		public static async Task<int> loadDataToExcel(
			XlsxCreator excel, string fileFullName,
			IEnumerable<UdtBunsekiParam> data, UdtBukenInf bukenInfo, UdtTotalShokeihiAndRT totalShokeihiAndRT, string sedaiKanriNM,
			IEnumerable<UdtBunsekiMst> bunsekiParamMst, Dictionary<G090_CellExtensions.Pair, G090_CellExtensions.Attr> cellAttr,
			Dictionary<int, Dictionary<int, string>> syosaiBunNmDict, int? mototei) {
			
			// A fresh instance is created and the workbook, file path and data are forwarded to
			// writeExcelCommonMode, whose sequence number is returned.
			return await new G090_Bunseki().writeExcelCommonMode(excel, fileFullName, data, bukenInfo, totalShokeihiAndRT, sedaiKanriNM,
			cellAttr, syosaiBunNmDict, mototei);
		}

	}
}
