/*
 * Prepares COMPASS import work rows. initSet gives a new row fixed defaults for hierarchy numbers,
 * the four quantity/unit/price sets, breakdown codes, classifiers and flags. convertData takes a
 * filled row and classifies it as breakdown (0) or detail (1) through judgeUchiwakeMeisai. It then
 * sets the tekiyo-row flag and the attribute and type classes. For the DRAVADEX option it also
 * rounds detail quantities and moves upper name and spec text into the lower fields. Its behaviour
 * depends on the instance settings isTekiyoSeperateGyo, suryoMarume and isMeishoKikakuSetLower.
 * getErrorOrWarning maps a property name to its error or warning class from
 * _compassDtRecordItemErrorWarningKbnInfo.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_COMMON_LIB.Utility;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// COMPASSレコード取込み
	/// </summary>
	public partial class D060_CompassFileImport : ID000_FileImporter
	{
		// ------------------------------
		// データ設定（初期化）
		// ------------------------------
		private void initSet(DObjCompassFileWorkDT addItem)
		{
			// gyotaiCode1 becomes the unit text of all four TANI fields, and gyotaiCode2 becomes
			// the default for the BUI, ZAIRYO, KIKAKU and SHUKEI breakdown codes.
			string gyotaiCode1 = "式";
			string gyotaiCode2 = "000";

			// 工種番号
			addItem.KAISO_NO5 = 0;
			// Only KAISO_NO5 to KAISO_NO16 are zeroed here, so KAISO_NO1 to KAISO_NO4 are left as
			// the row already holds them.
			addItem.KAISO_NO6 = 0;
			addItem.KAISO_NO7 = 0;
			addItem.KAISO_NO8 = 0;
			addItem.KAISO_NO9 = 0;
			addItem.KAISO_NO10 = 0;
			addItem.KAISO_NO11 = 0;
			addItem.KAISO_NO12 = 0;
			addItem.KAISO_NO13 = 0;
			addItem.KAISO_NO14 = 0;
			addItem.KAISO_NO15 = 0;
			addItem.KAISO_NO16 = 0;
			addItem.DATASHUBETSU = "S";
			addItem.RECORDZOKUSEI = "M";		// レコード属性
			addItem.MEISAI_TYPE = 0;			// 明細タイプ
			addItem.BANGO_CD = 0;				// 番号コード
			// Each of the four quantity sets starts with quantity 1, unit code 1, and price,
			// amount and adopted-price class 0.
			addItem.SURYO_1 = 1;				// 数量1
			addItem.TANI_1 = gyotaiCode1;		// 単位会社コード（数量毎）
			addItem.TANKA_1 = 0;				// 単価1
			addItem.KINGAKU_1 = 0;				// 金額1
			addItem.TANI_CD_1 = 1;				// 単位コード1
			addItem.SAIYOTANKUBUN_1 = 0;		// 歩掛採用単価区分1
			addItem.SURYO_2 = 1;				// 数量2
			addItem.TANI_2 = gyotaiCode1;		// 単位会社コード（数量毎）
			addItem.TANKA_2 = 0;				// 単価2
			addItem.KINGAKU_2 = 0;				// 金額2
			addItem.TANI_CD_2 = 1;				// 単位コード2
			addItem.SAIYOTANKUBUN_2 = 0;		// 歩掛採用単価区分2
			addItem.SURYO_3 = 1;				// 数量3
			addItem.TANI_3 = gyotaiCode1;		// 単位会社コード（数量毎）
			addItem.TANKA_3 = 0;				// 単価3
			addItem.KINGAKU_3 = 0;				// 金額3
			addItem.TANI_CD_3 = 1;				// 単位コード3
			addItem.SAIYOTANKUBUN_3 = 0;		// 歩掛採用単価区分3
			addItem.JUZOKU_BUNBO = 0;			// 従属分母
			addItem.BESHI_BUNBO = 0;			// 別紙分母
			addItem.BUI_CD = gyotaiCode2;		// 内訳コード(部位)
			addItem.ZAIRYO_CD = gyotaiCode2;	// 内訳コード(材料)
			addItem.KIKAKU_CD = gyotaiCode2;	// 内訳コード(規格)
			addItem.SHUKEI_CD = gyotaiCode2;	// 内訳コード(集計)
			addItem.NAIGAI_KBN = 0;				// 内外区分
			addItem.KINTO_WARITSUKE = 0;		// 金比例割付数量表示
			addItem.BESHI_BUNBO_SHOSU = 0;		// 別紙分母小数桁
			addItem.ZERO_INJI = 0;				// 0印字
			addItem.BESSHI_TAITOL_SHUBETSU = 0;	// 別紙タイトル種別
			addItem.MEBIKI_1 = 0;				// 芽引出来高1
			addItem.MEBIKI_2 = 0;				// 芽引出来高2
			addItem.MEBIKI_3 = 0;				// 芽引出来高3
			addItem.PAGE_BANGO = 0;				// ページ番号
			addItem.KAISO = 1;					// 階層線本数
			addItem.SAIYO_GYOSHA_BANGO = 0;		// 採用業者番号
			addItem.STATUS = 0;					// 状態
			addItem.MOKUHYO_KG_1 = 0;			// 目標金額1
			addItem.MOKUHYO_KG_2 = 0;			// 目標金額2
			addItem.MOKUHYO_KG_3 = 0;			// 目標金額3
			addItem.SURYO_4 = 1;				// 数量4
			addItem.TANI_4 = gyotaiCode1;		// 単位会社コード(数量毎)
			addItem.TANKA_4 = 0;				// 単価4
			addItem.KINGAKU_4 = 0;				// 金額4
			addItem.TANI_CD_4 = 1;				// 単位コード4
			addItem.SAIYOTANKUBUN_4 = 0;		// 歩掛採用単価区分4
			addItem.MEBIKI_4 = 0;				// 芽引出来高(率)4
			addItem.MOKUHYO_KG_4 = 0;			// 目標金額4
			addItem.KANKEIDUKE_1 = 0;			// 関係付け1
			addItem.KANKEIDUKE_2 = 0;			// 関係付け2
			addItem.KANKEIDUKE_3 = 0;			// 関係付け3
			addItem.KANKEIDUKE_4 = 0;			// 関係付け4
			addItem.Uchiwake_Meisai = 0;        // 内訳または明細
			addItem.Zokusei_Kbn = 0;            // 属性区分
			// Shubetsu_Kbn starts at 3, while Uchiwake_Meisai and Zokusei_Kbn start at 0.
			addItem.Shubetsu_Kbn = 3;           // 種別区分
			addItem.Error_Su = 0;               // エラー数
			addItem.Tekiyo_Gyo_Flg = false;     // 摘要行Flg
			addItem.Kankeigiri_Flg_1 = false;   // 関係切り
			addItem.Kankeigiri_Flg_2 = false;   // 関係切り
			addItem.Kankeigiri_Flg_3 = false;   // 関係切り
			addItem.Kankeigiri_Flg_4 = false;   // 関係切り
			addItem.Shohizei_Flg = false;       // 消費税
		}

		/// <summary>
		/// 該当属性区分のエラー警告フラグ区分取得処理
		/// </summary>
		/// <param name="propertyName">属性名</param>
		/// <returns>エラー警告フラグ区分</returns>
		private ErrorWarningKbn getErrorOrWarning(string propertyName)
		{
			// First throws InvalidOperationException when no entry has this name; when several
			// entries match, the earliest in list order decides.
			return this._compassDtRecordItemErrorWarningKbnInfo.Where(item => item.Name == propertyName).First().ErrorOrWarning;
		}

		/// <summary>
		/// 取込んだデータの調整
		/// </summary>
		/// <param name="record">OLEDTのDOクラス</param>
		private void convertData(DObjCompassFileWorkDT record)
		{
			// This must run first, because the switch below and the attribute and type helpers
			// branch on Uchiwake_Meisai; a value other than 0 or 1 skips both cases.
			record.Uchiwake_Meisai = judgeUchiwakeMeisai(record);

			// 摘要は別行に出力しない場合
			if (!isTekiyoSeperateGyo)
			{
				// The tekiyo-row flag is set only when tekiyo text stays on the same row rather
				// than going to a separate one.
				this.setTekiyoGyoFlg(record);
			}


			// The suryoMarume handling below applies only to detail rows whose attribute and type
			// classes are both 0 after setMeisaiZokuseiShubetsuKbn.
			switch (record.Uchiwake_Meisai)
			{
				// 内訳の場合
				case 0:
					this.setUchiwakeZokuseiShubetsuKbn(record);
					break;
				// 明細の場合
				case 1:
					this.setMeisaiZokuseiShubetsuKbn(record);
					// オプションコードが対象オプションの場合
					if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DRAVADEX)
					{
						// 取込むインポートファイルの属性、種別区分が明細の場合（0,0）
						if (record.Zokusei_Kbn == 0 && record.Shubetsu_Kbn == 0)
						{
							// サイズ有効区分
							switch (suryoMarume)
							{
								// ゼロ止め
								case D000_FileImportCommon.SURYO_EFFECTIVE_TYPE.ZERO:
									// 数量の小数点第２位以下を四捨五入する
									record.SURYO_1 = CommonUtility.EffectiveDigit(record.SURYO_1, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									// ZERO first rounds to one decimal and then truncates to a
									// whole number, e.g. 2.96 becomes 3.0 and then 3, and 2.94
									// becomes 2.9 and then 2; a null result becomes 0.
									record.SURYO_2 = CommonUtility.EffectiveDigit(record.SURYO_2, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									record.SURYO_3 = CommonUtility.EffectiveDigit(record.SURYO_3, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									record.SURYO_4 = CommonUtility.EffectiveDigit(record.SURYO_4, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;

									// 数量の小数点第1位以下を切り捨てる
									record.SURYO_1 = CommonUtility.EffectiveDigit(record.SURYO_1, 0, CommonUtility.EFFECTIVE_TYPE.TRUNCATION) ?? 0;
									record.SURYO_2 = CommonUtility.EffectiveDigit(record.SURYO_2, 0, CommonUtility.EFFECTIVE_TYPE.TRUNCATION) ?? 0;
									record.SURYO_3 = CommonUtility.EffectiveDigit(record.SURYO_3, 0, CommonUtility.EFFECTIVE_TYPE.TRUNCATION) ?? 0;
									record.SURYO_4 = CommonUtility.EffectiveDigit(record.SURYO_4, 0, CommonUtility.EFFECTIVE_TYPE.TRUNCATION) ?? 0;

									// 小数点何桁表示は、数量を入力しているとき、数量の小数桁数で設定する
									// ※数量を１に訂正した時、取り込んだ数量が訂正されるのを防止するため
									record.SHOSUHYOGEN_1 = record.SURYO_1 != null ? 1 : record.SHOSUHYOGEN_1;
									// The lines above replace null with 0, so every SURYO is
									// non-null at this point and each SHOSUHYOGEN here is set to
									// 1.
									record.SHOSUHYOGEN_2 = record.SURYO_2 != null ? 1 : record.SHOSUHYOGEN_2;
									record.SHOSUHYOGEN_3 = record.SURYO_3 != null ? 1 : record.SHOSUHYOGEN_3;
									record.SHOSUHYOGEN_4 = record.SURYO_4 != null ? 1 : record.SHOSUHYOGEN_4;
									break;

								// 小数点第2位で端数整理
								case D000_FileImportCommon.SURYO_EFFECTIVE_TYPE.ROUND:
									// 数量の小数点第２位以下を四捨五入する
									record.SURYO_1 = CommonUtility.EffectiveDigit(record.SURYO_1, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									// ROUND only rounds to one decimal, e.g. 2.96 becomes 3.0 and
									// 2.94 becomes 2.9; any other suryoMarume value leaves the
									// quantities unchanged.
									record.SURYO_2 = CommonUtility.EffectiveDigit(record.SURYO_2, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									record.SURYO_3 = CommonUtility.EffectiveDigit(record.SURYO_3, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;
									record.SURYO_4 = CommonUtility.EffectiveDigit(record.SURYO_4, 1, CommonUtility.EFFECTIVE_TYPE.ROUND) ?? 0;

									// 小数点何桁表示は、数量を入力しているとき、数量の小数桁数で設定する
									// ※数量を１に訂正した時、取り込んだ数量が訂正されるのを防止するため
									record.SHOSUHYOGEN_1 = record.SURYO_1 != null ? 1 : record.SHOSUHYOGEN_1;
									record.SHOSUHYOGEN_2 = record.SURYO_2 != null ? 1 : record.SHOSUHYOGEN_2;
									record.SHOSUHYOGEN_3 = record.SURYO_3 != null ? 1 : record.SHOSUHYOGEN_3;
									record.SHOSUHYOGEN_4 = record.SURYO_4 != null ? 1 : record.SHOSUHYOGEN_4;
									break;
							}
						}
					}

					// オプションコードが対象オプションで、明細規格を下欄に取込む場合
					if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.DRAVADEX
						 && this.isMeishoKikakuSetLower)
					{
						// The original upper and lower values are captured before either field is
						// overwritten, so the concatenation uses the imported text.
						var meisho_Ue = record.MEISHO_UE;
						var meisho_Shita = record.MEISHO_SHITA;

						// A null, empty or whitespace-only upper name leaves both fields as they
						// are. For example, upper "A" with lower null becomes upper null and lower
						// "A".
						if (!string.IsNullOrWhiteSpace(meisho_Ue))
						{
							// 名称上欄をクリア
							record.MEISHO_UE = null;
							// 名称下欄を名称上欄＋名称下欄に変更し設定
							record.MEISHO_SHITA = meisho_Ue + (meisho_Shita ?? string.Empty);
						}

						var kikaku_Ue = record.KIKAKU_UE;
						var kikaku_Shita = record.KIKAKU_SHITA;
						// Unlike the name, the upper spec becomes a single space rather than null.
						// For example, upper "X" with lower "Y" becomes upper " " and lower "XY".
						if (!string.IsNullOrWhiteSpace(kikaku_Ue))
						{
							// 規格上欄をスペースに変更し設定
							record.KIKAKU_UE = " ";
							// 規格下欄を規格上欄＋規格下欄に変更し設定
							record.KIKAKU_SHITA = kikaku_Ue + (kikaku_Shita ?? string.Empty);
						}
					}
					break;
			}

			// 属性区分が「歩掛」の場合
			if (record.Zokusei_Kbn == 3 && record.Zokusei_Kbn != null)
			{
				// Kei_Kbn is derived only when the attribute class is 3; rows with any other or a
				// null Zokusei_Kbn keep their existing Kei_Kbn.
				record.Kei_Kbn = judgeKeiKbn(record);
			}
		}
	}
}
