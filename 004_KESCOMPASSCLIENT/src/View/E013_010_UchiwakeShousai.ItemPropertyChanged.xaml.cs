/*
 * Turns user edits on the detail window's expense, detail and labor rows into update codes: "I"
 * for insert, "U" for update and "D" for delete. It also sets the dirty flag and enables the
 * update and OK buttons. Every handler does nothing until MitWinFirstFlg is true, and changes to
 * UPDATE_CD itself are skipped. The remaining helpers rebuild the calculation objects, reformat
 * the quantity boxes by digit count, narrow the kamoku/saimoku combo sources and evaluate formula
 * text to a number. They also copy recalculated detail and labor lists back into the edit
 * collections and convert summary (tekiyo) rows to and from multi-line text.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using Infragistics.Calculations.Engine;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.DataObject;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace K_ESCOMPASS_CLIENT.View
{
	public partial class E013_010_UchiwakeShousai : K_ESCOMPASS_CLIENT.Model.E000_MitWindow
	{
		#region 明細

		////////////////////////////////////////////////////
		/// <summary>
		/// 経費リスト変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void itemKeihi_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// 初期化中でなくて、プロパティ「」が変更されたら
			if (!(this.MitWinFirstFlg))
				return;

			// 内訳明細データを保持
			var uchiwakeKeihi = (UdtIOUchiwakeKeihiInf)sender;

            // 更新コードでないならば
            if ( e.PropertyName != CommonUtility.GetPropertyName( () => uchiwakeKeihi.UPDATE_CD ) )
            {
                // 集合処理NOが変更されたら
                if ( e.PropertyName == CommonUtility.GetPropertyName( () => uchiwakeKeihi.IKATSU_SHORI_NO ) )
                {
                    // Looks up the display name of the batch entry that matches both
                    // IKATSU_SHORI_NO and BUKEN_NO of the row; FirstOrDefault yields null when
                    // nothing matches.
                    var sb = setsubiIkatsuList.Where( se => se.IKATSU_SHORI_NO == uchiwakeKeihi.IKATSU_SHORI_NO && se.BUKEN_NO == uchiwakeKeihi.BUKEN_NO ).Select( se => se.IKATSU_SHORI_NM ).FirstOrDefault();

                    // When no entry matches, including when the number was cleared, the row keeps
                    // its previous name.
                    if ( !string.IsNullOrEmpty( sb ) )
                    {
                        uchiwakeKeihi.IKATSU_SHORI_NM = sb;
                    }

                    // 設備一括NOが変更された時は更新コードの更新処理を行う
                    if ( !uchiwakeKeihi.UCHIWAKE_NO.HasValue )
                    {
                        // A row without UCHIWAKE_NO has never been saved, so it becomes an insert
                        // and is tied to the breakdown being edited, using its provisional number
                        // if it has one and its real number otherwise.
                        uchiwakeKeihi.UPDATE_CD = "I";

                        // 内訳NOがnullの時は仮内訳NOに代入
                        if ( this.uchiwakeListEdit.KARI_UCHIWAKE_NO.HasValue )
                        {
                            uchiwakeKeihi.KARI_UCHIWAKE_NO = this.uchiwakeListEdit.KARI_UCHIWAKE_NO;
                        }
                        else
                        {
                            uchiwakeKeihi.UCHIWAKE_NO = this.uchiwakeListEdit.UCHIWAKE_NO;
                        }
                    }
                    else if ( uchiwakeKeihi.UPDATE_CD != "I" )
                    {
                        // A row already marked "I" stays "I", so an unsaved insert is not turned
                        // into an update.
                        uchiwakeKeihi.UPDATE_CD = "U";
                    }

                    // 集合処理NOが外された場合は削除にする
                    if ( !uchiwakeKeihi.IKATSU_SHORI_NO.HasValue )
                    {
                        // Clearing the rate raises the event again and marks the row as "U",
                        // so the "D" is set after it.
                        uchiwakeKeihi.ISHIKI_KAKE_RT           = null;
                        // This runs after the branches above, so a cleared number ends as "D" even
                        // for a row that was "I".
                        uchiwakeKeihi.UPDATE_CD                = "D";
                    }

                    // 表示中リストのマイナスカケ率のコンボボックス情報を集合登録した分も含めて取得する
                    var kakeSelectList = (IList<VmUchiwakeShosai>)this.ishikimonoList.DataContext;

                    //　最後の行に集合処理NOが入っていれば空の設備一括を追加する
                    if ( kakeSelectList.Last().UchiwakeKeihiList.IKATSU_SHORI_NO.HasValue )
                    {
                        // When the last displayed row has a batch number, a blank row is appended
                        // so one empty row stays available. It gets rate 1, a hidden batch flag,
                        // the breakdown's BUKEN_NO and the currently selected spread kbn.
                        var uchiwakeShosai = new VmUchiwakeShosai();
                        uchiwakeShosai.UchiwakeKeihiList   = new UdtIOUchiwakeKeihiInf()
                        {
                            UPDATE_CD                      = "I"
                        };
                        uchiwakeShosai.SetsubiIkatsuList   = this.setsubiIkatsuList;
                        uchiwakeShosai.UchiwakeKeihiList.IKATSU_HYOJI_FLG = false;
                        uchiwakeShosai.UchiwakeKeihiList.ISHIKI_KAKE_RT   = 1;
                        uchiwakeShosai.UchiwakeKeihiList.BUKEN_NO         = uchiwakeListEdit.BUKEN_NO;
                        uchiwakeShosai.UchiwakeKeihiList.MOTO_TEI_KBN     = ( int ) this.ishikimonoSpreadKbn.SelectedValue;

                        // Subscribing here routes the new row's edits through this same handler.
                        uchiwakeShosai.UchiwakeKeihiList.PropertyChanged += itemKeihi_PropertyChanged;

                        // The row goes into the full uchiwakeShosai list; it only shows once
                        // makingDispKeihi rebuilds the filtered list bound to the grid.
                        this.uchiwakeShosai.Add( uchiwakeShosai );

                        makingDispKeihi( ( int ) this.ishikimonoSpreadKbn.SelectedValue );
                    }
                }
                // それ以外で新規の場合
                else if ( uchiwakeKeihi.UPDATE_CD != "I" )
                {
                    // Any other property change on a row that is not "I" marks it "U".
                    uchiwakeKeihi.UPDATE_CD = "U";
                }

                // 帳票ボタンリフレッシュ
                this.updateChkFlg               = true;
                this.updateUchiwake.IsEnabled   = true;
                // updateChkFlg was just set to true, so OK is always enabled on this path.
                this.uchiwakeOK.IsEnabled       = this.updateChkFlg;
            }
		}

		////////////////////////////////////////////////////
		/// <summary>
		/// 明細リスト変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void itemDetail_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// 初期化中でなくて、プロパティが変更されたら
			if (!(this.MitWinFirstFlg))
				return;

			// 内訳明細データを保持
			var uchiwakeDetail = (UdtIOUchiwakeDetail)sender;

            // 更新コードでないならば
            if ( e.PropertyName != CommonUtility.GetPropertyName( () => uchiwakeDetail.UPDATE_CD ) )
            {
                // 数量が変更されたら
                if ( e.PropertyName == CommonUtility.GetPropertyName( () => uchiwakeDetail.UCHIWAKE_SU ) )
                {
                    // 桁数チェック
                    this.suryoKetaCheck( this.uchiwakeListEdit.SURYO_KETA_KBN );
                }

                // 「更新コード」が入ってないならば
                if ( string.IsNullOrEmpty( uchiwakeDetail.UPDATE_CD ) )
                {
                    // The handler detaches while it writes UPDATE_CD, so that write does not
                    // re-enter this method.
                    uchiwakeDetail.PropertyChanged -= itemDetail_PropertyChanged;

                    // 新規登録に変更
                    if ( uchiwakeDetail.UCHIWAKE_NO.HasValue )
                    {
                        // Only rows with an empty code reach here, so an existing code is never
                        // overwritten; saved rows (with UCHIWAKE_NO) become "U", new ones "I".
                        uchiwakeDetail.UPDATE_CD = "U";
                    }
                    else
                    {
                        uchiwakeDetail.UPDATE_CD = "I";
                    }

                    // Reattached so later edits to this row are tracked again.
                    uchiwakeDetail.PropertyChanged += itemDetail_PropertyChanged;
                }

                // 帳票ボタンリフレッシュ
                this.updateChkFlg               = true;
                this.updateUchiwake.IsEnabled   = true;
                this.uchiwakeOK.IsEnabled       = this.updateChkFlg;
            }
		}

		#endregion

		#region 労務リスト

		////////////////////////////////////////////////////
		/// <summary>
		/// 労務リスト変更時のイベント
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void VmRomuList_PropertyChanged(object sender, PropertyChangedEventArgs e)
		{
			// 初期化中でなくて、プロパティが変更されたら
			if (!(this.MitWinFirstFlg))
				return;

			// 内訳明細データを保持
			var romuInf = (VmUchiwakeRomuInf)sender;
			// 更新コードでないならば
			if (e.PropertyName != CommonUtility.GetPropertyName(() => romuInf.UPDATE_CD))
			{
				// Unlike the detail handler, this rewrites UPDATE_CD on every change: "U" for rows
				// with UCHIWAKE_NO, "I" for the rest.
				if (romuInf.UCHIWAKE_NO.HasValue)
				{
					romuInf.UPDATE_CD = "U";
				}
				else
				{
					romuInf.UPDATE_CD = "I";
				}

				// 帳票ボタンリフレッシュ
				this.updateChkFlg = true;
				this.updateUchiwake.IsEnabled = true;
				// Enabled directly rather than through updateChkFlg, with the same result.
				this.uchiwakeOK.IsEnabled = true;
			}
		}

		#endregion
		////////////////////////////////////////////////////
		/// <summary>
		/// 計算用クラスの生成
		/// </summary>
		private void resetKeisanClass()
		{
			// Replaces both calculation objects on each call and copies the estimate and property
			// init data from MitPanel. kesanClass keeps a reference to the labor collection
			// present at this moment. ChangeDetailData later assigns a new collection, so this
			// method must run again for kesanClass to see it.
			this.mitsumoriCalc = new E010_MitsumoriCalculate(false);
			this.kesanClass = new VmUchiwakeCalc();
			this.mitsumoriCalc.MitsumoriInitData = this.MitPanel.MitsumoriInitData;               // 見積初期
			this.mitsumoriCalc.BukenInitData = this.MitPanel.BukenInitData;                       // 物件初期

			this.mitsumoriCalc.HasuKeisan = new HasuKeisan();
			// The calculator gets a back reference to this window.
			this.mitsumoriCalc.callWindow = this;

			// 見積計算クラスに配賦労務リストを渡しておく
			this.kesanClass.UchiwakeRomuList = this.uchiwakeRomuListEdit;

		}

		////////////////////////////////////////////////////
		/// <summary>
		///桁数により数量の表示を切り替える
		/// </summary>
		/// <param name="keta">桁数</param>
		private void suryoKetaCheck(int? keta)
		{
			// TryParse already stores the parsed value, and on failure it stores 0, so unparseable
			// text is rewritten as a formatted zero below.
			decimal suryoCheck;
			if (decimal.TryParse(this.writeSuryo1.Text, out suryoCheck))
			{
				suryoCheck = Convert.ToDecimal(this.writeSuryo1.Text);
			}
			decimal kakuteiCheck;
			if (decimal.TryParse(this.writeSuryo2.Text, out kakuteiCheck))
			{
				kakuteiCheck = Convert.ToDecimal(this.writeSuryo2.Text);
			}
			// keta 0, 1 or 2 gives that many decimals with thousands separators; for example
			// 1234.5 with keta 2 becomes "1,234.50". Values of 3, null or anything else leave both
			// boxes unchanged.
			switch (keta)
			{
				case 3:
					break;

				case 0:
					this.writeSuryo1.Text = string.Format("{0:#,0}", suryoCheck);
					this.writeSuryo2.Text = string.Format("{0:#,0}", kakuteiCheck);
					break;

				case 1:
					this.writeSuryo1.Text = string.Format("{0:#,0.0}", suryoCheck);
					this.writeSuryo2.Text = string.Format("{0:#,0.0}", kakuteiCheck);
					break;

				case 2:
					this.writeSuryo1.Text = string.Format("{0:#,0.00}", suryoCheck);
					this.writeSuryo2.Text = string.Format("{0:#,0.00}", kakuteiCheck);
					break;
			}

			// Forces a layout pass so the rewritten text is measured at once.
			this.UpdateLayout();

		}

		////////////////////////////////////////////////////
		/// <summary>
		///科目細目しぼり込み
		/// </summary>
		private void shiborikomiKamokuSaimoku()
		{
			// A null SHUMOKU_CD disables both combos and stops. An empty string passes this check,
			// skips the kamoku filter and leaves the previous sources in place; nothing here
			// re-enables the combos.
			if (this.uchiwakeListEdit.SHUMOKU_CD == null)
			{
				this.KamokuList1.IsEnabled = false;
				this.SaimokuList1.IsEnabled = false;
				return;
			}

			//科目コード
			if (!String.IsNullOrEmpty(this.uchiwakeListEdit.SHUMOKU_CD))
			{
				//科目
				this.KamokuList1.ItemsSource = this.MitPanel.BukenInitData.KamokuList
											.Where(kamoku =>
												this.uchiwakeListEdit.SHUMOKU_CD == kamoku.SHUMOKU_CD
												)
											.OrderBy(kamoku => kamoku.DISP_NO);

			}

			//細目
			if (!String.IsNullOrEmpty(this.uchiwakeListEdit.KAMOKU_CD))
			{
				// Saimoku must match both codes and is ordered by DISP_NO; the query is lazy and
				// runs when the combo enumerates it.
				this.SaimokuList1.ItemsSource = this.MitPanel.BukenInitData.SaimokuList
											.Where(saimoku =>
												this.uchiwakeListEdit.SHUMOKU_CD == saimoku.SHUMOKU_CD
												&& this.uchiwakeListEdit.KAMOKU_CD == saimoku.KAMOKU_CD
												)
											.OrderBy(saimoku => saimoku.DISP_NO);
			}
		}

		////////////////////////////////////////////////////
		/// <summary>
		///数量単価の計算
		/// </summary>
		///<param name="shiki">計算対象の文字</param>
		private string calcSuryoTanka(string shiki)
		{
			// 計算用のマネージャー作成
			KCalculationManager ig = new KCalculationManager();

			// Any exception from evaluation or conversion yields null, the same result as an error
			// or a non-numeric value.
			try
			{
				// 計算式を計算する
				CalculationValue IGResult = ig.CalculateFormula(shiki);

				// A formula the engine flags as an error returns null.
				if (IGResult.IsError)
				{
					return null;
				}

				// 計算結果を取得する
                const int effectiveDigit   = 4;
				// The engine's value is converted through its string form; text that is not a
				// decimal returns null.
				decimal strResult = decimal.Zero;

				// ここでdecimalに変換
				if (!decimal.TryParse(IGResult.Value.ToString(), out strResult))
				{
					return null;
				}

				// The result passes through CommonUtility.EffectiveDigit with 4 digits, and a null
				// from it also returns null.
				var strResult2 = CommonUtility.EffectiveDigit(strResult, effectiveDigit);
				if (strResult2 == null)
				{
					return null;
				}

				// 計算結果が数値の場合
				return strResult2.ToString();
			}
			catch
			{
				return null;
			}
		}

		////////////////////////////////////////////////////
		/// <summary>
		/// 編集用カートのデータ反映処理（内訳明細け単独で使う）
		/// </summary>
		public async Task<bool> ChangeDetailData(VmUchiwakeCalc uchiwake, UdtIOUchiwakeInf uchiwakeInfo)
		{
            // 画面の再計算処理（処理中、ハンパ不転・色処理あり）
            var calcUchiwakeData = await this.mitsumoriCalc.ReCalc_Uchiwake( uchiwake, this.uchiwakeDetailListEdit.ToList() );
            // ReCalc_Uchiwake is called on mitsumoriCalc, which resetKeisanClass creates. A null
            // result returns false and leaves the edit lists and uchiwakeListEdit untouched.
            if ( calcUchiwakeData == null )
            {
                // 該当データがない場合何もしない
                return false;
            }
			//明細
			this.uchiwakeDetailListEdit = new ObservableCollection<UdtIOUchiwakeDetail>(calcUchiwakeData.UchiwakeDetailList);

            //労務
            this.uchiwakeRomuListEdit = new ObservableCollection<UdtIOUchiwakeRomuInf>( calcUchiwakeData.UchiwakeRomuList );

            // 内訳情報修正
            this.uchiwakeListEdit = uchiwakeInfo;

            // On success, the detail and labor edit lists are new collections built from the
            // recalculated data, and uchiwakeListEdit is the passed-in info object.
            return true;
		}
		////////////////////////////////////////////////////
		/// <summary>
		/// テキストボックスの文字を行区切りのリストにする
		/// </summary>
		/// <param name="tekiyoList">目的のテキストボックス</param>
		private string makingTekiyoText(IList<UdtIOUchiwakeTekiyo> tekiyoList)
		{
			// Joins TEKIYO_NM values in list order with Environment.NewLine, for example ["A","B"]
			// gives "A", newline, "B". An empty list yields an empty string, and no sorting is
			// done here.
			string tekiyoText = string.Empty;

			for (int n = 0; n < tekiyoList.Count; n++)
			{
				if (n == 0)
				{
					tekiyoText = tekiyoList[n].TEKIYO_NM;
				}
				else
				{
					tekiyoText = tekiyoText + Environment.NewLine + tekiyoList[n].TEKIYO_NM;
				}
			}

			return tekiyoText;
		}

		////////////////////////////////////////////////////
		/// <summary>
		/// テキストボックスの行数を取得
		/// </summary>
		/// <param name="motoTei"></param>
		/// <param name="tekiyoText"></param>
		private void makingTekiyoRecord(int? motoTei, string tekiyoText)
		{
			// empty原の摘要情報を削除する
			IList<UdtIOUchiwakeTekiyo> tekiyoList;
			// Existing summary rows are matched by the real UCHIWAKE_NO when the target has one
			// and by KARI_UCHIWAKE_NO otherwise, in both cases limited to the same MOTO_TEI_KBN.
			if (this.targetUchiwakeListData.UCHIWAKE_NO.HasValue)
			{
				tekiyoList = uchiwakeTekiyoListEdit
											.Where(uchiwakeTekiyo =>
													uchiwakeTekiyo.UCHIWAKE_NO == this.targetUchiwakeListData.UCHIWAKE_NO
													&& uchiwakeTekiyo.MOTO_TEI_KBN == motoTei
													)
											.OrderBy(uchiwakeTekiyo => uchiwakeTekiyo.DISP_NO).ToList();
			}
			else
			{
				tekiyoList = uchiwakeTekiyoListEdit
											.Where(uchiwakeTekiyo =>
													uchiwakeTekiyo.KARI_UCHIWAKE_NO == this.targetUchiwakeListData.KARI_UCHIWAKE_NO
													&& uchiwakeTekiyo.MOTO_TEI_KBN == motoTei
													)
											.OrderBy(uchiwakeTekiyo => uchiwakeTekiyo.DISP_NO).ToList();
			}

			// The matches were copied with ToList, so removing them from uchiwakeTekiyoListEdit
			// does not disturb this loop.
			foreach (var tekiyo in tekiyoList)
			{
				uchiwakeTekiyoListEdit.Remove(tekiyo);
			}

			var tekiyoNo = 1;
			var reader = new System.IO.StringReader(tekiyoText);
			string str;

			// Requires at least one detail row with this MOTO_TEI_KBN, because First throws
			// otherwise; only the first such row gets the line count.
			var uchiwakeDetail = this.uchiwakeDetailListEdit.Where(A => A.MOTO_TEI_KBN == motoTei).First();

			// Empty text leaves no summary rows for this target and records zero lines.
			if (string.IsNullOrEmpty(tekiyoText))
			{
				uchiwakeDetail.JUZOKU_GYOSU = 0;

				return;
			}

			// Each text line becomes one row; a trailing newline adds no empty row because
			// ReadLine returns null after the last line.
			while ((str = reader.ReadLine()) != null)
			{
				var tekiyo = new UdtIOUchiwakeTekiyo();
				tekiyo.TEKIYO_NM = str;

				tekiyo.MOTO_TEI_KBN = motoTei;

				tekiyo.DISP_NO = tekiyoNo;
				tekiyo.BUKEN_NO = this.targetUchiwakeListData.BUKEN_NO;
				// Both numbers are copied, so the new rows carry whichever identifier the target
				// breakdown has.
				tekiyo.UCHIWAKE_NO = this.targetUchiwakeListData.UCHIWAKE_NO;
				tekiyo.KARI_UCHIWAKE_NO = this.targetUchiwakeListData.KARI_UCHIWAKE_NO;
				tekiyoNo++;

				uchiwakeTekiyoListEdit.Add(tekiyo);
			}

			// tekiyoNo runs one past the last DISP_NO; for example, three lines give DISP_NO 1 to
			// 3, tekiyoNo 4 and a JUZOKU_GYOSU of 3.
			uchiwakeDetail.JUZOKU_GYOSU = tekiyoNo - 1;
		}
        ////////////////////////////////////////////////////
        /// <summary>
        ///　 集合登録した経費リストを表示する
        /// </summary>
        ///<param name="motoTei">基準内区分</param>
        private void makingDispKeihi(int motoTei)
        {
            // When uchiwakeShosai is null, the grid's DataContext is left as it was.
            if (uchiwakeShosai != null)
            {
                // 表示する経費リストを作成する
                var shosaiList = uchiwakeShosai.Where( keihi => keihi.UchiwakeKeihiList.MOTO_TEI_KBN == motoTei)
                                                                            .OrderBy(keihi => keihi.UchiwakeKeihiList.IKATSU_DISP_NO)
                                                                            .ThenBy(keihi => keihi.UchiwakeKeihiList.MEISHO_CD).ToList();

                // A new snapshot list ordered by IKATSU_DISP_NO, then MEISHO_CD, is bound each
                // time. Rows added to uchiwakeShosai later appear only after this runs again, and
                // itemKeihi_PropertyChanged reads this list back as IList<VmUchiwakeShosai>.
                this.ishikimonoList.DataContext = shosaiList;
            }
        }
    }
}
