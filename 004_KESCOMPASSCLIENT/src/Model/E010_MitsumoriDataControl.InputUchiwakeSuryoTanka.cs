/*
 * Handles edits to the quantity, quantity-formula, unit-price and unit-price-formula cells of a
 * breakdown row. It parses or evaluates the typed text, range-checks the result and writes it both
 * to the row's UdtIOUchiwakeDetail and back to the view model. The PropertyChanged handler sends
 * each change to one of four input methods by property name. Each method first honours a one-shot
 * cancel flag on the view model, then saves the cell's prior state with addCustomReserve during a
 * paste; on invalid input it calls a restore method, and restoreUchiwakeSuryo reads that saved
 * state back through SelectCustomReserve. The restore_flg field and static flags on
 * Z006_LanranorCustomCommon are shared between calls, so the range warning dialogs appear only
 * once.
 */
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using System;
using System.Text.RegularExpressions;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.Model
{
	/// <summary>
	/// E010 見積登録：データ操作クラス
	/// </summary>
	public partial class E010_MitsumoriDataControl
	{
		#region プロパティ変更イベント関数
		/// <summary>
		/// The four comparisons are independent, and a property name that matches none of them is
		/// ignored. Names come from GetPropertyName, so the dispatch stays in step if a property is
		/// renamed.
		/// </summary>
		private void VmCustomInputUchiwake_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			// 変更プロパティ解析
			VmCustomInputUchiwake vmInput = (VmCustomInputUchiwake)sender;
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Suryo)) inputUchiwakeSuryo(vmInput);
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki)) inputUchiwakeSuryoKeisanshiki(vmInput);
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.Tanka)) inputUchiwakeTanka(vmInput);
			if (e.PropertyName == CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki)) inputUchiwakeTankaKeisanshiki(vmInput);
		}
		#endregion

		#region 数量変更
		/// <summary>
		/// 明細数量変更
		/// </summary>
		/// <param name="vmInput"></param>
		private void inputUchiwakeSuryo(VmCustomInputUchiwake vmInput)
		{
			// 内訳情報
			UdtIOUchiwakeDetail uchiwakeDetail = vmInput.UchiwakeDetail;
			// 計算結果
			CalculationValue calcValue = null;
			decimal? uchiwakeSu = null;
			string str = null;
			int? shosuKeta = null;
			bool? cancelFlg;
			// 「数量」のプロパティ名
			var keyName = CommonUtility.GetPropertyName(() => vmInput.Suryo);
			E010_MitsumoriCommon.CustomReserve p;
			string op;
			Regex r;
			decimal pas;
			K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE optcode;

			// 手動イベント発生時
			cancelFlg = vmInput.SuryoEventCancelFlg;
			// A true flag means this class itself wrote the value back. The flag is reset here so
			// that exactly one change event is skipped.
			if (cancelFlg != null && (bool)cancelFlg)
			{
				vmInput.SuryoEventCancelFlg = false; return;
			}

			#region 入力値関連
			// During a paste the cell's current state is saved before anything changes, so
			// restoreUchiwakeSuryo can put it back if the pasted text is rejected.
			if (this.IsPaste)
			{
				p = Model.E010_MitsumoriCommon.MakeCustomReserve(vmInput, keyName);
				this.addCustomReserve(p);
			}
			#endregion

			// クリア入力は値を消去して処理終了
			str = (vmInput.Suryo == null) ? null : vmInput.Suryo.Trim();
			// Empty or whitespace-only input clears the quantity and its formula and sets the kind
			// to 0. The view model is not rewritten in this case.
			if (string.IsNullOrEmpty(str))
			{
				uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = 0;
				uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = null;
				uchiwakeDetail.UCHIWAKE_SU = null;
				return;
			}

			#region 数式のデータ型チェック
			// Text that CheckCalcString rejects never reaches the calculator; the previous value
			// is restored instead.
			if (!E010_MitsumoriCommon.CheckCalcString(str))
			{
				restoreUchiwakeSuryo(vmInput, keyName);
				return;
			}
			#endregion

			// The first character picks the path: a character matched by the regex below is parsed
			// as a number, and anything else goes to the formula handling. str has at least one
			// character here.
			op = str[0].ToString();

			#region 数値のみのデータ型チェック

			r = null;
			optcode = App.Current.OptionCode;
			// Under PLASTIC a leading * or / is refused and a leading + counts as a number. Under
			// other options + falls to the formula branch and is applied to the stored value.
			// Example: with a stored 10 and input "+5", other options give "10 +5" = 15, while
			// PLASTIC parses 5.
			if(optcode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.PLASTIC)
			{
				switch(op)
				{
					case "*":
					case "/":
						restoreUchiwakeSuryo(vmInput, keyName);
						return;
					default:
						r = new Regex("([0-9]|-|\\+|[.])");
						break;
				}
			}
			else
			{
				r = new Regex("([0-9]|-|[.])");
			}

			if (r.IsMatch(op.ToString()))
			{
				pas = 0;
				// TryParse covers plain numbers such as "12.5". Text such as "3*4" starts with a
				// digit but fails to parse here, so it is evaluated by calculateString and gives
				// 12.
				if (decimal.TryParse(str, out pas))
				{
					// The if below both assigns IsDigitOver's result to restore_flg and tests it.
					// A value rounded there to 4 effective digits therefore still has restore_flg
					// true, and the shared range check further down restores the old value.
					uchiwakeSu = pas;
					// 有効桁数から外れていれば、表示用に有効桁数のみの数字に変更する
					if (this.restore_flg = E010_MitsumoriCommon.IsDigitOver(uchiwakeSu))
					{
						// 値格納前に有効桁数に丸める
						uchiwakeSu = uchiwakeSu.EffectiveDigit(
							4,
							CommonUtility.EFFECTIVE_TYPE.NON_EFFECTIVE
						);
					}
				}
				else
				{
					// A null result from calculateString means the text could not be evaluated,
					// and the old value is restored.
					calcValue = calculateString(str);
					if (calcValue == null)
					{
						restoreUchiwakeSuryo(vmInput, keyName);
						return;
					}
					uchiwakeSu = calcValue.ToDecimal();
					// 有効桁数から外れていれば、表示用に有効桁数のみの数字に変更する
					if (this.restore_flg = E010_MitsumoriCommon.IsDigitOver(uchiwakeSu))
					{
						// 値格納前に有効桁数に丸める
						uchiwakeSu = uchiwakeSu.EffectiveDigit(
							4,
							CommonUtility.EFFECTIVE_TYPE.NON_EFFECTIVE
						);
					}
				}
			}
			#endregion
			#region 数式のデータ型チェック
			else
			{
				#region 先頭が「=」対策
				// A leading "=" marks a stored formula. It is evaluated, passed through
				// marumeSuryo, saved as kind 2 with its text, and then returns without reaching
				// the shared range check below.
				if (op == "=")
				{
					// Drops the "=", so input "=2*3" is stored as "2*3" and evaluates to 6.
					str = str.Substring(1, str.Length - 1);
					calcValue = calculateString(str);
					if (calcValue == null)
					{
						restoreUchiwakeSuryo(vmInput, keyName);
						return;
					}

					// 計算結果に対し丸め処理を行う
					uchiwakeSu = calcValue.ToDecimal();
					// Unlike the plain-number path, this result goes through marumeSuryo with the
					// row's UchiwakeInf before the digit check.
					uchiwakeSu = Panel.MitsumoriCalc.marumeSuryo(vmInput.UchiwakeInf, uchiwakeDetail, uchiwakeSu);
					this.restore_flg = E010_MitsumoriCommon.IsDigitOver(uchiwakeSu);


					// 有効桁数から外れていれば、復元する
					if (uchiwakeSu > 999999999999.9999m || uchiwakeSu < -999999999999.9999m || this.restore_flg)
					{
						// The dialog shows only while both static flags are true, and it clears
						// both. A multi-cell paste therefore warns once, and PASTE_FAIL_FLG_OPCD6
						// records that the paste failed.
						if (Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG && Z006_LanranorCustomCommon.SURYO_ONECE_FLG)
						{
							Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
							Z006_LanranorCustomCommon.SURYO_ONECE_FLG = false;
							MessageBox.Show(
								string.Format(Message.EE010_014,
									"数量",
									"整数5桁、小数2桁"),
								Display.DLG_WARNING,
								MessageBoxButton.OK,
								MessageBoxImage.Warning);
							Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
						}
						restoreUchiwakeSuryo(vmInput, keyName);
						// restore_flg is cleared so that the next call starts from false.
						this.restore_flg = false;
						return;
					}

					// GetShosuKeta takes the decimal-place count from the value's string form.
					// When it differs from the stored count, SuryoDigitCancelFlg is raised before
					// the stored count changes.
					if (uchiwakeSu.HasValue) shosuKeta = GetShosuKeta(uchiwakeSu.ToString());
					if (uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA != shosuKeta)
					{
						vmInput.SuryoDigitCancelFlg = true;
						uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA = shosuKeta;
					}

					// 計算式ありとして格納
					uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = 2;
					uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = str;
					// Raised before SetSuryo so that a change event from that write is skipped at
					// the top of this method.
					vmInput.SuryoEventCancelFlg = true;
					vmInput.SetSuryo(uchiwakeSu, uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA);
					uchiwakeDetail.UCHIWAKE_SU = uchiwakeSu;

					return;
				}
				// A leading +, * or / applies the input to the stored quantity. With UCHIWAKE_SU
				// 10 and input "*3", the text "10 *3" evaluates to 30. A leading "-" never reaches
				// here, because the regex already matched it.
				if (op == "+" || op == "*" || op == "/")
					str = string.Format("{0} {1}", uchiwakeDetail.UCHIWAKE_SU, str);
				#endregion

				calcValue = calculateString(str);
				if (calcValue == null)
				{
					restoreUchiwakeSuryo(vmInput, keyName);
					return;
				}
				uchiwakeSu = calcValue.ToDecimal();
				// 有効桁数から外れていれば、表示用に有効桁数のみの数字に変更する
				if (E010_MitsumoriCommon.IsDigitOver(uchiwakeSu))
				{
					// 値格納前に有効桁数に丸める
					uchiwakeSu = uchiwakeSu.EffectiveDigit(
						4,
						CommonUtility.EFFECTIVE_TYPE.NON_EFFECTIVE
					);
				}
			}
			#endregion

			// The number and operator paths share this check. Values beyond ±999999999999.9999, or
			// a true restore_flg from the number path, restore the previous value.
			if (uchiwakeSu > 999999999999.9999m || uchiwakeSu < -999999999999.9999m || this.restore_flg)
			{
				if (Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG && Z006_LanranorCustomCommon.SURYO_ONECE_FLG)
				{
					Z006_LanranorCustomCommon.SURYO_MESSAGE_FLG = false;
					Z006_LanranorCustomCommon.SURYO_ONECE_FLG = false;
					MessageBox.Show(
						string.Format(Message.EE010_014,
							"数量",
							"整数5桁、小数2桁"),
						Display.DLG_WARNING,
						MessageBoxButton.OK,
						MessageBoxImage.Warning);
					Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
				}
				restoreUchiwakeSuryo(vmInput, keyName);
				this.restore_flg = false;
				return;
			}
			else
			{
				if (uchiwakeSu.HasValue) shosuKeta = GetShosuKeta(uchiwakeSu.ToString());
				if (uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA != shosuKeta)
				{
					vmInput.SuryoDigitCancelFlg = true;
					uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA = shosuKeta;
				}

				// A directly entered value is stored as kind 0 with no formula, even if the cell
				// held a formula before.
				uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = 0;
				uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = null;

				vmInput.SetSuryo(uchiwakeSu, uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA);
				uchiwakeDetail.UCHIWAKE_SU = uchiwakeSu;
			}
		}

		/// <summary>
		/// 明細計算式変更
		/// </summary>
		/// <param name="vmInput"></param>
		private void inputUchiwakeSuryoKeisanshiki(VmCustomInputUchiwake vmInput)
		{
			// 内訳情報
			UdtIOUchiwakeDetail uchiwakeDetail = vmInput.UchiwakeDetail;
			// 計算結果
			CalculationValue calcValue = null;
			decimal? uchiwakeSu = null;
			string str = null;
			int? shosuKeta = 0;
			bool? cancelFlg;
			// 「数量計算式」のプロパティ名
			var keyName = CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki);
			E010_MitsumoriCommon.CustomReserve p;

			// 手動イベント発生時
			cancelFlg = vmInput.SuryoKeisanshikiEventCancelFlg;
			// Same one-shot skip as for the quantity cell, using the formula cell's own flag.
			if (cancelFlg != null && (bool)cancelFlg)
			{
				vmInput.SuryoKeisanshikiEventCancelFlg = false; return;
			}
			#region ペースト処理
			// Saves the formula cell's prior state during a paste so a rejected value can be
			// restored.
			if (this.IsPaste)
			{
				p = Model.E010_MitsumoriCommon.MakeCustomReserve(vmInput, keyName);
				this.addCustomReserve(p);
			}
			#endregion

			// クリア入力は値を消去して処理終了
			str = (vmInput.SuryoKeisanshiki == null) ? null : vmInput.SuryoKeisanshiki.Trim();
			// Clearing the formula sets the kind to 0 through SetSuryoKbn and clears the formula
			// in both the detail and the view model. The quantity itself becomes null.
			if (string.IsNullOrEmpty(str))
			{
				this.SetSuryoKbn(uchiwakeDetail, 0);
				uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = null;
				vmInput.SetSuryoKeisanshiki(null);
				uchiwakeDetail.UCHIWAKE_SU = null;
				return;
			}

			#region 数式のデータ型チェック
			if (!E010_MitsumoriCommon.CheckCalcString(str))
			{
				restoreUchiwakeSuryo(vmInput, keyName);
				return;
			}
			#endregion

			// The whole text is evaluated as a formula, with no special handling for "=" or a
			// leading operator. For example, "2*3.5" gives 7.
			calcValue = calculateString(str);
			if (calcValue == null)
			{
				restoreUchiwakeSuryo(vmInput, keyName);
				return;
			}

			// 計算結果に対し丸め処理を行う
			uchiwakeSu = calcValue.ToDecimal();
			// After marumeSuryo, only the ±999999999999.9999 range is checked here. Unlike
			// inputUchiwakeSuryo, IsDigitOver is not consulted.
			uchiwakeSu = Panel.MitsumoriCalc.marumeSuryo(vmInput.UchiwakeInf, uchiwakeDetail, uchiwakeSu);

			// 範囲から外れていれば、復元する
			if (uchiwakeSu > 999999999999.9999m || uchiwakeSu < -999999999999.9999m)
			{
				restoreUchiwakeSuryo(vmInput, keyName);
				return;
			}

			if (uchiwakeSu.HasValue) shosuKeta = GetShosuKeta(uchiwakeSu.ToString());
			if (uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA != shosuKeta)
			{
				vmInput.SuryoDigitCancelFlg = true;
				uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA = shosuKeta;
			}

			// The kind is set to 2 through SetSuryoKbn rather than assigned directly as in
			// inputUchiwakeSuryo.
			this.SetSuryoKbn(uchiwakeDetail, 2);
			uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = str;
			vmInput.SetSuryo(uchiwakeSu, uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA);
			uchiwakeDetail.UCHIWAKE_SU = uchiwakeSu;
		}
		#endregion

		#region 復元関数
		/// <summary>
		/// 入力不正の場合の復元
		/// </summary>
		/// <param name="vmInput"></param>
		/// <param name="keyName"></param>
		private void restoreUchiwakeSuryo(VmCustomInputUchiwake vmInput, string keyName)
		{
			// 内訳情報
			UdtIOUchiwakeDetail uchiwakeDetail = vmInput.UchiwakeDetail;

			// セルに今まで入っていた情報を利用する
			var pasteval = SelectCustomReserve(vmInput, keyName);
			// When no saved state exists for this cell, the detail is left unchanged. The view
			// model is then refreshed from the detail's current values.
			if (pasteval.HasValue)
			{
				uchiwakeDetail.UCHIWAKE_SU = pasteval.Value.Val;
				uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA = pasteval.Value.Degit;
				uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI = pasteval.Value.Keisan;
				uchiwakeDetail.UCHIWAKE_SU_UCHI_KBN = pasteval.Value.Kubun;
			}

			// Only the cell named by keyName is rewritten in the view model.
			if (keyName == CommonUtility.GetPropertyName(() => vmInput.Suryo))
			{
				vmInput.SetSuryo(uchiwakeDetail.UCHIWAKE_SU, uchiwakeDetail.UCHIWAKE_SU_SHOSU_KETA);
			}
			else if (keyName == CommonUtility.GetPropertyName(() => vmInput.SuryoKeisanshiki))
			{
				vmInput.SetSuryoKeisanshiki(uchiwakeDetail.UCHIWAKE_SU_KEISANSHIKI);
			}
		}

		/// <summary>
		/// 明細単価変更
		/// </summary>
		/// <param name="vmInput"></param>
		private void inputUchiwakeTanka(VmCustomInputUchiwake vmInput)
		{
			// 内訳情報
			UdtIOUchiwakeInf uchiwakeInf = vmInput.UchiwakeInf;
			// Needed alongside the detail because the price paths read the rounding code and
			// classification codes from UchiwakeInf.
			UdtIOUchiwakeDetail uchiwakeDetail = vmInput.UchiwakeDetail;
			// 計算結果
			CalculationValue calcValue = null;
			decimal? Tanka = null;
			string str = null;
			int? shosuKeta = 0;
			bool? cancelFlg;
			// 「単価」のプロパティ名
			var keyName = CommonUtility.GetPropertyName(() => vmInput.Tanka);
			E010_MitsumoriCommon.CustomReserve p;
			string op;
			Regex r;
			decimal pas;

			// 手動イベント発生時
			cancelFlg = vmInput.TankaEventCancelFlg;
			// One-shot skip for a write-back to the price cell.
			if (cancelFlg != null && (bool)cancelFlg)
			{
				vmInput.TankaEventCancelFlg = false; return;
			}
			// 種目・科目・細目が未設定の場合は警告を表示する
			// 属性区分が未設定または0の場合にチェックを行う
			if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.PALSTIC)
			{
				// Entry is refused only when the attribute kind is null or 0 and all three codes
				// are null. The warning appears while SHUMOKU_NOTSET_FLG is true, but the restore
				// happens every time. This check runs before the paste state is saved.
				if (uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == null || uchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 0)
				{
					if (uchiwakeInf.SHUMOKU_CD == null && uchiwakeInf.KAMOKU_CD == null && uchiwakeInf.SAIMOKU_CD == null)
					{
						if (Z006_LanranorCustomCommon.SHUMOKU_NOTSET_FLG)
						{
							MessageBox.Show(
								Message.WE010_018,
								Display.DLG_QUESTION,
								MessageBoxButton.OK,
								MessageBoxImage.Warning,
								MessageBoxResult.Cancel);
							// 警告は一度だけ表示する
							Z006_LanranorCustomCommon.SHUMOKU_NOTSET_FLG = false;
							// クリップボード貼付け不可表示
							Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
						}
						restoreUchiwakeTanka(vmInput, keyName);
						return;
					}
				}
			}

			#region 入力値関連
			if (this.IsPaste)
			{
				p = Model.E010_MitsumoriCommon.MakeCustomReserve(vmInput, keyName);
				this.addCustomReserve(p);
			}
			#endregion

			// クリア入力時は直接設定して処理終了
			str = (vmInput.Tanka == null) ? null : vmInput.Tanka.Trim();
			if (string.IsNullOrEmpty(str))
			{
				// Clearing the price hands off to setUchiwakeTankaDirect, passing IsPasteOrClear.
				this.setUchiwakeTankaDirect(vmInput, this.IsPasteOrClear);
				return;
			}

			#region 数式のデータ型チェック
			if (!E010_MitsumoriCommon.CheckCalcString(str))
			{
				restoreUchiwakeTanka(vmInput, keyName);
				return;
			}
			#endregion

			op = str[0].ToString();

			#region 数値のみのデータ型チェック
			r = null;
			// First-character rules are the same as for quantity: under PLASTIC, * and / are
			// refused and + counts as a number.
			if (App.Current.OptionCode == K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.PLASTIC)
			{
				switch (op)
				{
					case "*":
					case "/":
						restoreUchiwakeTanka(vmInput, keyName);
						return;
					default:
						r = new Regex("([0-9]|-|\\+|[.])");
						break;
				}
			}
			else
			{
				r = new Regex("([0-9]|-|[.])");
			}

			if (r.IsMatch(op.ToString()))
			{
				pas = 0;
				if (decimal.TryParse(str, out pas))
				{
					// Under PLASTIC a plain number is converted with HASU_CHOSEI_CD_SEISU_FLOOR
					// instead of the row's rounding code. The calculated path below always uses
					// the row's UCHIWAKE_TN_HASU_CHOSEI_CD.
					switch(App.Current.OptionCode)
					{
						case K_ESCOMPASS_CLIENT_LIB.Constant.ClientConstant.OPT_CODE.PLASTIC:
							Tanka = this.CnvUchiwakeTanka(pas, HASU_CHOSEI_CD_SEISU_FLOOR);
							break;
						default:
							Tanka = this.CnvUchiwakeTanka(pas, uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
							break;
					}
					
				}
				else
				{
					calcValue = calculateString(str);
					if (calcValue == null)
					{
						restoreUchiwakeTanka(vmInput, keyName);
						return;
					}
					Tanka = this.CnvUchiwakeTanka(calcValue.ToDecimal(), uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
				}
			}
			#endregion
			#region 数式のデータ型チェック
			else
			{
				#region 先頭が「=」対策
				// A leading "=" stores a price formula. It is refused with a warning when the
				// amount kind UCHIWAKE_KIN_UCHI_KBN is 6.
				if (op == "=")
				{
					// 内訳金額内訳区分が6の時は、単価に計算式を入力できない
					if (uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN == 6)
					{
						MessageBox.Show(Panel.Win,
							Message.WE010_004,
							Display.DLG_WARNING,
							MessageBoxButton.OK,
							MessageBoxImage.Warning
						);
						restoreUchiwakeTanka(vmInput, keyName);
						return;
					}
					str = str.Substring(1, str.Length - 1);
					calcValue = calculateString(str);
					if (calcValue == null)
					{
						restoreUchiwakeTanka(vmInput, keyName);
						return;
					}
					Tanka = this.CnvUchiwakeTanka(calcValue.ToDecimal(), uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
					// IsTankaDigitOver feeds restore_flg, which together with the
					// ±999999999999.9999 range decides whether the price is restored.
					restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(Tanka);
					// 有効桁数から外れていれば、復元する
					if (Tanka > 999999999999.9999m || Tanka < -999999999999.9999m || this.restore_flg)
					{
						if (Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG && Z006_LanranorCustomCommon.TANKA_ONECE_FLG)
						{
							Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
							Z006_LanranorCustomCommon.TANKA_ONECE_FLG = false;
							MessageBox.Show(
								string.Format(Message.EE010_014,
									"単価",
									"整数10桁"),
								Display.DLG_WARNING,
								MessageBoxButton.OK,
								MessageBoxImage.Warning);
							Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
						}
						restoreUchiwakeTanka(vmInput, keyName);
						this.restore_flg = false;
						return;
					}
				
					// The decimal count is derived only when CanInputTankaDegit is true. Otherwise
					// shosuKeta stays 0, so a differing stored count is reset to 0.
					if (Panel.CanInputTankaDegit && Tanka.HasValue) shosuKeta = GetShosuKeta(Tanka.ToString());
					if (uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA != shosuKeta)
					{
						vmInput.TankaDigitCancelFlg = true;
						uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA = shosuKeta;
					}

					// A formula price stores amount kind 5 with its text. The digits displayed are
					// forced to 0 whenever the panel disallows decimal prices.
					uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN = 5;
					uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI = str;
					shosuKeta = uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA;
					if (!Panel.CanInputTankaDegit)
						shosuKeta = 0;
					vmInput.TankaEventCancelFlg = true;
					vmInput.SetTanka(Tanka, shosuKeta);
					uchiwakeDetail.UCHIWAKE_TN = Tanka;

					return;
				}
				// A leading +, * or / applies the input to the stored price. With UCHIWAKE_TN 100
				// and input "/4", the text "100 /4" evaluates to 25.
				if (op == "+" || op == "*" || op == "/")
					str = string.Format("{0} {1}", uchiwakeDetail.UCHIWAKE_TN, str);
				#endregion
				calcValue = calculateString(str);
				if (calcValue == null)
				{
					restoreUchiwakeTanka(vmInput, keyName);
					return;
				}
				Tanka = this.CnvUchiwakeTanka(calcValue.ToDecimal(), uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
			}
			#endregion
			// Every path that reaches here recomputes restore_flg from the converted price,
			// including plain numbers.
			restore_flg = E010_MitsumoriCommon.IsTankaDigitOver(Tanka);
			// 有効桁数から外れていれば、復元する
			if (Tanka > 999999999999.9999m || Tanka < -999999999999.9999m || this.restore_flg)
			{
				if (Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG && Z006_LanranorCustomCommon.TANKA_ONECE_FLG)
				{
					Z006_LanranorCustomCommon.TANKA_MESSAGE_FLG = false;
					Z006_LanranorCustomCommon.TANKA_ONECE_FLG = false;
					MessageBox.Show(
						string.Format(Message.EE010_014,
							"単価",
							"整数10桁"),
						Display.DLG_WARNING,
						MessageBoxButton.OK,
						MessageBoxImage.Warning);
					Z006_LanranorCustomCommon.PASTE_FAIL_FLG_OPCD6 = true;
				}
				restoreUchiwakeTanka(vmInput, keyName);
				this.restore_flg = false;
				return;
			}
			else
			{
				if (Panel.CanInputTankaDegit && Tanka.HasValue) shosuKeta = GetShosuKeta(Tanka.ToString());
				if (uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA != shosuKeta)
				{
					vmInput.TankaDigitCancelFlg = true;
					uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA = shosuKeta;
				}
				shosuKeta = uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA;
				// Here the displayed digits are forced to 0 only during a paste or clear when
				// decimals are disallowed. The "=" path above forces 0 whenever decimals are
				// disallowed.
				if (this.IsPasteOrClear && !Panel.CanInputTankaDegit)
					shosuKeta = 0;

				// 内訳金額内訳区分が6以外の場合は、手入力として区分を更新する
				if (uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN != 6)
				{
					// Amount kind 6 is left untouched. Otherwise UpdateKinKbnDirectUchiwakeMain
					// updates the kind before the formula is cleared.
					this.MitsumoriCalc.UpdateKinKbnDirectUchiwakeMain(uchiwakeDetail);
				}
				uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI = null;
				vmInput.SetTanka(Tanka, shosuKeta);
				uchiwakeDetail.UCHIWAKE_TN = Tanka;
			}
		}

		/// <summary>
		/// 明細単価計算式変更
		/// </summary>
		/// <param name="vmInput"></param>
		private void inputUchiwakeTankaKeisanshiki(VmCustomInputUchiwake vmInput)
		{
			// 内訳情報
			UdtIOUchiwakeInf uchiwakeInf = vmInput.UchiwakeInf;
			UdtIOUchiwakeDetail uchiwakeDetail = vmInput.UchiwakeDetail;
			// 計算結果
			CalculationValue calcValue = null;
			decimal? Tanka = null;
			string str = null;
			int? shosuKeta = 0;
			bool? cancelFlg;
			// 「単価計算式」のプロパティ名
			var keyName = CommonUtility.GetPropertyName(() => vmInput.TankaKeisanshiki);
			E010_MitsumoriCommon.CustomReserve p;

			// 手動イベント発生時
			cancelFlg = vmInput.TankaKeisanshikiEventCancelFlg;
			// One-shot skip for a write-back to the price-formula cell.
			if (cancelFlg != null && (bool)cancelFlg)
			{
				vmInput.TankaKeisanshikiEventCancelFlg = false; return;
			}

			
			#region ペースト処理
			if (this.IsPaste)
			{
				p = Model.E010_MitsumoriCommon.MakeCustomReserve(vmInput, keyName);
				this.addCustomReserve(p);
			}
			#endregion

			// クリア入力時は直接設定して処理終了
			str = (vmInput.TankaKeisanshiki == null) ? null : vmInput.TankaKeisanshiki.Trim();
			if (string.IsNullOrEmpty(str))
			{
				// Clearing the price formula uses the same direct-set path as clearing the price.
				this.setUchiwakeTankaDirect(vmInput, this.IsPasteOrClear);
				return;
			}

			#region 数式のデータ型チェック
			if (!E010_MitsumoriCommon.CheckCalcString(str))
			{
				restoreUchiwakeTanka(vmInput, keyName);
				return;
			}
			#endregion

			// The whole text is evaluated as a formula, with no "=" or leading-operator handling.
			calcValue = calculateString(str);
			if (calcValue == null)
			{
				restoreUchiwakeTanka(vmInput, keyName);
				return;
			}
			// After conversion with the row's rounding code, only the ±999999999999.9999 range is
			// checked here; IsTankaDigitOver is not used.
			Tanka = this.CnvUchiwakeTanka(calcValue.ToDecimal(), uchiwakeInf.UCHIWAKE_TN_HASU_CHOSEI_CD);
			// 範囲から外れていれば、復元する
			if (Tanka > 999999999999.9999m || Tanka < -999999999999.9999m)
			{
				restoreUchiwakeTanka(vmInput, keyName);
				return;
			}

			if (Panel.CanInputTankaDegit && Tanka.HasValue) shosuKeta = GetShosuKeta(Tanka.ToString());
			if (uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA != shosuKeta)
			{
				vmInput.TankaDigitCancelFlg = true;
				uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA = shosuKeta;
			}
			// 値がセットされたので、再度取得
			shosuKeta = uchiwakeDetail.UCHIWAKE_TN_SHOSU_KETA;
			if (!Panel.CanInputTankaDegit)
				shosuKeta = 0;

			// As in the "=" path of inputUchiwakeTanka, a formula price sets amount kind 5 and
			// stores the formula text.
			uchiwakeDetail.UCHIWAKE_KIN_UCHI_KBN = 5;
			uchiwakeDetail.UCHIWAKE_TN_KEISANSHIKI = str;
			vmInput.SetTanka(Tanka, shosuKeta);
			uchiwakeDetail.UCHIWAKE_TN = Tanka;
		}
		#endregion
	}
}
