/*
 * Lets the user collect breakdown nodes, or subject nodes when kamokubetsuFlg is set, into the
 * output lists of shitaMitumoriFileSearchInf, then checks the input and writes an Excel workbook
 * through objExcelOutput. The tree selection handlers store the current node in SelectTree or
 * KamokubetsuSelectTree, and the add handler reads the subject one from there. The remove handler
 * deletes by the grid's active row index, so grid rows must stay in the same order as the list.
 * shitaMitsumori_Besshi copies a template sheet for each nested detail level and passes a sheet
 * counter through its recursive calls. write_MitsumoriIraiSheet fills the request sheet's header
 * cells from project and property data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using JalvoRia.ExcelCreator;
using JalvoRia.ExcelCreator.Xlsx;
using GrapeCity.Windows.SpreadGrid.Data;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using BRATEFEN.Common;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using Infragistics.Windows.Ribbon;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Microsoft.VisualBasic;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// H070_010_ShitaMitsumoriFileTeikyo.xaml の相互作用ロジック
	/// </summary>
	public partial class H070_010_ShitaMitsumoriFileTeikyo : KXamRibbonWindow {

		#region イベント


		/// <summary>
		/// Adds the selected node to the output list for the current mode. Breakdowns are matched
		/// by UCHIWAKE_NO and subjects by the pair SHUMOKU_CD and KAMOKU_CD, so a node already in
		/// the list is not added twice.
		/// </summary>
		private void inOutputItem_Click(object sender, RoutedEventArgs e) {

			//【手順】
			//①「UdtReadUchiwakeTreeRet」で内訳データが作成
			//	・同じ内訳が存在する場合は何もしない

			//②「VmTree<UdtReadUchiwakeTreeRet>」の「Id」以下の子ノードを内訳データに作成
			//	・同じ内訳が存在する場合は何もしない

			//③②で作成したデータを「VmShitaMitumoriFileSearchInf」の「uchiwakeTree」に追加



			if (kamokubetsuFlg == false) {

				var uchiwakeTreeSelectedItem = new VmTree<UdtReadUchiwakeTreeRet>(new UdtReadUchiwakeTreeRet());
				// Returns early when nothing is selected or the breakdown is already listed. The
				// selection is cleared only after a node is added.
				uchiwakeTreeSelectedItem = uchiwakeTree.SelectedValue as VmTree<UdtReadUchiwakeTreeRet>;

				//同じ内訳が存在チェック
				if (uchiwakeTreeSelectedItem == null || shitaMitumoriFileSearchInf.uchiwakeTree.Any(o => o.UCHIWAKE_NO == uchiwakeTreeSelectedItem.Tree.UCHIWAKE_NO)) {
					return;
				}

				//追加処理
				shitaMitumoriFileSearchInf.uchiwakeTree.Add(uchiwakeTreeSelectedItem.Tree);
				this.uchiwakeTree.SelectedCancel();
				return;




			} else {



				var kamokuTreeSelectedItem = new VmTree<UdtKamokubetsuMeisaiTreeRet>(new UdtKamokubetsuMeisaiTreeRet());
				// The subject node comes from the field set by
				// kamokubetsuTree_SelectedItemChanged, not from the control itself.
				kamokuTreeSelectedItem = this.KamokubetsuSelectTree;

				//同じ科目が存在チェック
				if (shitaMitumoriFileSearchInf.KamokubetsuTree.Any(o => o.SHUMOKU_CD == kamokuTreeSelectedItem.Tree.SHUMOKU_CD && o.KAMOKU_CD == kamokuTreeSelectedItem.Tree.KAMOKU_CD)) {
					return;
				}

				//追加処理
				shitaMitumoriFileSearchInf.KamokubetsuTree.Add(kamokuTreeSelectedItem.Tree);





			}
			//最後に選択状態を解除
			uchiwakeTree.SelectedCancel();


		}

		/// <summary>
		/// Removes the active grid row from the list for the current mode. Row index N is used as
		/// list index N, which assumes each grid is bound to its list in the same order.
		/// </summary>
		private void outOutputItem_Click(object sender, RoutedEventArgs e) {

			//【手順】
			// GcSpreadGridの選択行のindexをもとにShitaMitsumoriFileSearchInfのuchiwakeTreeから該当データを削除
			// 削除後選択行をキャンセル


			if (kamokubetsuFlg == false) {

				int selectedRowIndex = -1;
				selectedRowIndex = outputView.ActiveRowIndex;

				// ActiveRowIndex is negative when no row is active, so nothing is removed.
				if (selectedRowIndex < 0) {
					return;
				}

				shitaMitumoriFileSearchInf.uchiwakeTree.RemoveAt(selectedRowIndex);
				this.uchiwakeTree.SelectedCancel();


			} else if (kamokubetsuFlg == true) {

				int selectedRowIndex = -1;
				selectedRowIndex = kamokubetsuOutputView.ActiveRowIndex;

				if (selectedRowIndex < 0) {
					return;
				}

				shitaMitumoriFileSearchInf.KamokubetsuTree.RemoveAt(selectedRowIndex);
				this.uchiwakeTree.SelectedCancel();

			}

		}

		private void uchiwakeTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {

			SelectTree = e.NewValue as VmTree<UdtReadUchiwakeTreeRet>;
			// Adding is allowed only for nodes whose UCHIWAKE_SHUBETSU_KBN is 0. Clearing the
			// selection (null) disables the button.
			if (SelectTree != null && SelectTree.Tree.UCHIWAKE_SHUBETSU_KBN == 0) {
				inOutputItem.IsEnabled = true;
            } else {
				inOutputItem.IsEnabled = false;
			} 
		}

		private void kamokubetsuTree_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e) {


			KamokubetsuSelectTree = e.NewValue as VmTree<UdtKamokubetsuMeisaiTreeRet>;
		}



		private void cancel_Click(object sender, RoutedEventArgs e) {

			// Setting DialogResult closes a window that was opened as a dialog and reports false
			// to the caller.
			DialogResult = false;

		}


		

		/// <summary>
		/// Stops before any output is written if validation fails. InputCheck has already shown the
		/// warning.
		/// </summary>
		private async void ok_Click(object sender, RoutedEventArgs e) {



			//入力チェック
			if (this.InputCheck() == false) {
				return;
			}

        

			//----------見積依頼シートにデータ出力----------

			//見積依頼ファイル作成
			this.outputShitaMitsumoriFile();

        }

		private bool InputCheck() {




             // Checks run in order and stop at the first failure, so the user sees only one
             // warning at a time.
             if (this.motoTeiKbn.SelectedItem == null) {
					MessageBox.Show(Message.WH070_001, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
					return false;
				}



			// Only the output grid for the current mode must have at least one row. The other grid
			// is not checked.
			if (kamokubetsuFlg == false) {


				//出力内訳情報入力チェック
				 if (this.outputView.RowCount == 0 ) {
					MessageBox.Show(Message.WH070_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
					return false;

				}




			} else {

                               //出力内訳情報入力チェック
                if (this.kamokubetsuOutputView.RowCount == 0) {
                    MessageBox.Show(Message.WH070_002, string.Empty, MessageBoxButton.OK, MessageBoxImage.Warning);
                    return false;

                }


            }
			return true;

		}
		#endregion // Events

		#region ユーザー設定 KeyAndValue


		/// <summary>
		/// 別紙明細シート出力
		/// </summary>
		/// <param name="ioShitamitsumoriList_kodomo"></param>
		/// <param name="res2"></param>
		/// <param name="subname"></param>
		/// <param name="item_param"></param>
		/// <param name="uchiwakeName_sheet"></param>
		/// <param name="ctr"></param>
		/// <returns></returns>
		private int shitaMitsumori_Besshi(List<UdtIOShitaMitsumori> ioShitamitsumoriList_kodomo, List<UdtIOShitaMitsumori> res2, string subname,UdtReadUchiwakeTreeRet item_param ,string uchiwakeName_sheet, int ctr) {

			// Keeps the counter value this call started with. ctr is changed inside the loop, but
			// the price cells still belong to this call's own sheet.
			var template_ctr = ctr;
			// line is the sheet row for the current item and starts at 4. row is a running count
			// of item lines and starts at 1.
			int line = 4;	//__|Set Start Position
			int row = 1;

			// Copies the breakdown template to the end of the workbook and names it with the
			// breakdown name and the counter. For example, ctr 2 gives a sheet ending in _別紙2.
			objExcelOutput.CopySheet(objExcelOutput.SheetNo2(TEMPLATE_SHEET_NAME_UCHIWAKE), objExcelOutput.SheetCount, "内訳明細_" + uchiwakeName_sheet + "_別紙" + ctr);
			
			//明細情報シートの出力
			if (write_UchiwakeMeisai_Kodomo(res2,uchiwakeName_sheet + "_別紙" + ctr, item_param, subname) == false) {
					// A failed detail write shows an error and returns -1 instead of a sheet
					// counter.
					MessageBox.Show(Message.EZ070_020, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
					return -1 ;
			}


			
			
			//シートのコピー先を設定
			//【用紙最大行・列別設定から】

			//見出し以外の内訳出力

			foreach (UdtIOShitaMitsumori item in res2) {

				//---二階層以下の方塀シート追加による出力確認---
				var temp = ioMeisaiInf.Where(x => (x.BUKEN_NO == item.BUKEN_NO && x.MEISAI_NO == item.MEISAI_NO))
										 .Select(x => x.MEISAI_ZOKUSEI_KBN)
										 .FirstOrDefault();

                //編集
				if (
					   temp != 3		//明細属性区分が「3.別紙明細」ではない && 
					&& temp != 4		//明細属性区分が「4.内訳明細」ではない
				   ) {

						// Items with attribute 3 or 4 are skipped entirely, so they do not move
						// line or row forward. For other items, the direct children are found by
						// parent number and sorted by display number.
						var child = ioShitamitsumoriList_kodomo.Where(i => i.OYA_MEISAI_NO == item.MEISAI_NO)
							.OrderBy(i => i.MEISAI_DISP_NO);
					

						if(child.Count() > 0) {

							// Only the listed MEISAI_KIN_UCHI_KBN values get a locked, grey,
							// computed price cell. It points to sheet ctr+1, which is exactly the
							// name the recursive call below will give its sheet.
							if(


								//計上対象行の場合は、
								item.MEISAI_KIN_UCHI_KBN == 3 ||		//【金抜】下注文
								item.MEISAI_KIN_UCHI_KBN == 10 ||		//【金抜】下注文_工場内
								item.MEISAI_KIN_UCHI_KBN == 11 ||					//【金抜】付属_鉄工
								item.MEISAI_KIN_UCHI_KBN == 13 ||				//【金抜】不適用_鉄工
								item.MEISAI_KIN_UCHI_KBN == 12 ||					//【金抜】付属_計算外
								item.MEISAI_KIN_UCHI_KBN == 14 				//【金抜】不適用_計算外
				
			
							) {

								//明細情報シートの出力
								objExcelOutput.SheetNo = objExcelOutput.SheetNo2("内訳明細_" + uchiwakeName_sheet + "_別紙" + template_ctr);

								//単価を編集
								objExcelOutput.Pos(6, line).Value = getTanka("内訳明細_" + uchiwakeName_sheet + "_別紙" + (ctr+1)
																		, item.MEISAI_KIN_UCHI_KBN, item.BESHI_BUNBO_TANI_SU, item.MEISAI_SU);

								//単価注釈を編集
								objExcelOutput.Pos(9, line).Value = commentDisp(item.MEISAI_KIN_UCHI_KBN
																		, item.BESHI_BUNBO_TANI_SU, item.MEISAI_SU
																		, item.TANI_NM,ctr+1);
													
								//単価列に入力不可を設定
								objExcelOutput.Pos(6, line).Attr.Locked = true;
							
								//単価列の背景色を灰色に設定
								objExcelOutput.Pos(6, line).Attr.BackColor2 = (xlColor)1879048233;          //灰色                                         
							
															
								//単価列を中央寄せで設定
								objExcelOutput.Pos(6, line).Attr.VerticalAlignment = JalvoRia.ExcelCreator.VerticalAlignment.Center; //上下中央寄せ

							}

							// Increments the counter before recursing, so sheets are numbered
							// depth-first. Starting at 1, a first child level becomes 2; if it has
							// no children, the next sibling level becomes 3.
							ctr = ctr + 1;

							// The recursive call switches the active sheet, which is why this
							// call's sheet is selected again before each price write. Its return
							// value is the highest counter used so far.
							ctr = shitaMitsumori_Besshi(ioShitamitsumoriList_kodomo, child.ToList(), subname +"_"+ item.MEISAI_NM, item_param, uchiwakeName_sheet, ctr);
						}

						//---行数の算出処理---
						var rowList = create_TekiyouMeisyo(item.TEKIYO_NM, item.TEKIYO_KAISHI_KBN);


						// Stays empty when the remark is null or empty, so only the description
						// lines affect the line count.
						var bikoRowList = new List<string>();
						//備考を編集
						if (!string.IsNullOrEmpty(item.MEISAI_BIKO)) {
							bikoRowList = create_Biko(item.MEISAI_BIKO);
						}

						// Works out where the next item starts from this item's description and
						// remark lines. A null result resets line to 0.
						var exLine = get_OneMeisai_ManyLine(
							row, line,
							rowList,
							bikoRowList
							);

						line = exLine == null ? 0 : (int)exLine;

						// row counts only description lines, not remark lines.
						row = row + rowList.Count();


					}

            }

			
			// Returns the last sheet counter used, so the caller can keep numbering after it.
			return ctr;


		}


		/// <summary>
		/// Fills column 5, rows 4 to 19, of the 見積依頼 sheet. It returns false if the sheet cannot be
		/// found or selected, or if objExcelOutput reports an error after the writes.
		/// </summary>
		private bool write_MitsumoriIraiSheet() {

			//----------見積依頼発行シート出力(出力先：見積依頼発行シート)----------

			//見積依頼シートの出力先を設定
			int templateSheetNo  = objExcelOutput.SheetNo2("見積依頼");
			if (objExcelOutput.ErrorNo != ErrorNo.NoError) {
				return false;
			}

			objExcelOutput.SheetNo = templateSheetNo;
			if (objExcelOutput.ErrorNo != ErrorNo.NoError) {
				return false;
			}


			//作成日
			objExcelOutput.Pos(5, 4).Value = DateTime.Today.ToString(Display.FMT_DATETIME);

			//案件入力のデータを出力
			//案件コードを出力
			objExcelOutput.Pos(5, 5).Value = ioProjectBukenInf.PROJECTCODE_TXT;

			//案件名を出力
			objExcelOutput.Pos(5, 6).Value = ioProjectBukenInf.PROJECT_NM;

			//工事場所を出力
			objExcelOutput.Pos(5, 7).Value = bukenInf.KOJIBASHO;

			//当社見積番号を出力
			objExcelOutput.Pos(5, 8).Value = bukenInf.MITSUMORICODE_TXT;

			//工事名称を出力
			objExcelOutput.Pos(5, 9).Value = bukenInf.BUKEN_NM_1 + bukenInf.BUKEN_NM_2;

			//建築主を出力
			objExcelOutput.Pos(5, 10).Value = bukenInf.KENCHIKUNUSHI_NM;

			//設計事務所等を出力
			objExcelOutput.Pos(5, 11).Value = bukenInf.SEKEI_JIMUSHO_NM;


			//総括情報の出力
			//内訳明細チェックを出力(「,」連結で出力)
			string uchiwake = "'" ;
            // Joins breakdown names with "_" after removing line breaks, keeping the leading
            // apostrophe. For example, A and B give 'A_B, and an empty list gives just '.
            foreach (var item in shitaMitumoriFileSearchInf.uchiwakeTree) {

				string cut1 = item.UCHIWAKE_NM.Replace(Environment.NewLine, "");

                uchiwake = uchiwake + cut1 + "_";

            }

			objExcelOutput.Pos(5, 12).Value = uchiwake.TrimEnd('_').ToString();

	

			// The leading apostrophe stays in front of the date text built in the else-if branch.
			// The JYCHUHGR branch overwrites it instead.
			string date = "'";   
			//案件情報入力の納期情報の出力
			if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JYCHUHGR) {

				// Under the JYCHUHGR option, the period is written only when both dates are
				// present, in the form date1～date2. Otherwise row 13 is left untouched.
				if (bukenInf.NENGAPI_1 != null && bukenInf.NENGAPI_2 != null) {

					date = bukenInf.NENGAPI_1 == null ? string.Empty : bukenInf.NENGAPI_1.Value.ToString(Display.FMT_DATETIME);
					date += "～";
					date = bukenInf.NENGAPI_2 == null ? string.Empty : date + bukenInf.NENGAPI_2.Value.ToString(Display.FMT_DATETIME);

		
					objExcelOutput.Pos(5, 13).Value = date;
				}

			} else if (bukenInf.CHAKO_NEN != null || bukenInf.CHAKO_TSUKI != null || bukenInf.CHAKO_NICHI != null
				|| bukenInf.KANSEI_NEN != null || bukenInf.KANSEI_TSUKI != null || bukenInf.KANSEI_NICHI != null ) {

				// The start text depends on which parts are filled: year only, year and month, or
				// a full date. Missing parts are filled with 01 so DateTime.Parse can read the
				// string.
				if (!string.IsNullOrEmpty(bukenInf.CHAKO_NEN)) {

					if (string.IsNullOrEmpty(bukenInf.CHAKO_TSUKI)) {

						date = date + DateTime.Parse(bukenInf.CHAKO_NEN + "/01/01 00:00:00")
							.ToString(Display.FMT_DATETIME_Y);

					} else if(string.IsNullOrEmpty(bukenInf.CHAKO_NICHI)) {

						date = date + DateTime.Parse(bukenInf.CHAKO_NEN + "/" + bukenInf.CHAKO_TSUKI + "/01 00:00:00")
							.ToString(Display.FMT_DATETIME_Y_M);
						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JYCHUHGRII) {
							date = date + (bukenInf.CHAKO_NENGAPI_BIKO ?? string.Empty);
						} else {
							// A kind value of 1 or null adds nothing. Any other value adds the
							// matching HANYO_NM from chakoHyogenKbn.
							if (bukenInf.CHAKO_NENGAPI_HYOGEN_KBN == 1 || bukenInf.CHAKO_NENGAPI_HYOGEN_KBN == null) {

							} else if (bukenInf.CHAKO_NENGAPI_HYOGEN_KBN != null) {
								date = date + this.chakoHyogenKbn.FirstOrDefault(x => x.HANYO_MEISHO_KBN == bukenInf.CHAKO_NENGAPI_HYOGEN_KBN).HANYO_NM;

							}
                        }

					} else {

						date = date + DateTime.Parse(bukenInf.CHAKO_NEN + "/" + bukenInf.CHAKO_TSUKI + "/" + bukenInf.CHAKO_NICHI + " 00:00:00")
							.ToString(Display.FMT_DATETIME);
					}
				}

				// The separator is always added, so an empty start gives '～ followed by the
				// completion date.
				date = date + "～";

				// Completion is built with the same year, month and day rules as the start, using
				// the KANSEI fields and kanseiHyogenKbn.
				if (!string.IsNullOrEmpty(bukenInf.KANSEI_NEN)) {

					if (string.IsNullOrEmpty(bukenInf.KANSEI_TSUKI)) {

						date = date + DateTime.Parse(bukenInf.KANSEI_NEN + "/01/01 00:00:00")
							.ToString(Display.FMT_DATETIME_Y);

					} else if (string.IsNullOrEmpty(bukenInf.KANSEI_NICHI)) {

						date = date + DateTime.Parse(bukenInf.KANSEI_NEN + "/" + bukenInf.KANSEI_TSUKI + "/01 00:00:00")
							.ToString(Display.FMT_DATETIME_Y_M);

						if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.JYCHUHGRII) {
							date = date + (bukenInf.KANSEI_NENGAPI_BIKO ?? string.Empty);
						} else { 
							if (bukenInf.KANSEI_NENGAPI_HYOGEN_KBN == 1 || bukenInf.KANSEI_NENGAPI_HYOGEN_KBN == null) {

							} else if (bukenInf.KANSEI_NENGAPI_HYOGEN_KBN != null) {
								date = date + this.kanseiHyogenKbn.FirstOrDefault(x => x.HANYO_MEISHO_KBN == bukenInf.KANSEI_NENGAPI_HYOGEN_KBN).HANYO_NM;
                            }
                        }

                    } else {

						date = date + DateTime.Parse(bukenInf.KANSEI_NEN + "/" + bukenInf.KANSEI_TSUKI + "/" + bukenInf.KANSEI_NICHI + " 00:00:00")
							.ToString(Display.FMT_DATETIME);
					}
				}

				objExcelOutput.Pos(5, 13).Value = date;
			}

			//案件情報入力の建物用途名称を出力して出力
			objExcelOutput.Pos(5, 14).Value =
			bukenInf.TATEMONO_YOTO_NM_1 + " " + bukenInf.TATEMONO_YOTO_NM_2 + " " + bukenInf.TATEMONO_YOTO_NM_3;

			//案件情報入力の構造区分名称を出力して出力
			objExcelOutput.Pos(5, 15).Value =
			bukenInf.KOZO_KBN_NM_1 + " " + bukenInf.KOZO_KBN_NM_2 + " " + bukenInf.KOZO_KBN_NM_3;

			//案件情報入力の階構成を出力
			string temp = string.Format(Display.FMT_KAIKOSEI
				, bukenInf.CHIKA_KAI_SU == null ? 0 : bukenInf.CHIKA_KAI_SU
				, bukenInf.CHIJO_KAI_SU == null ? 0 : bukenInf.CHIJO_KAI_SU
				, bukenInf.TOYA_KAI_SU == null ? 0 : bukenInf.TOYA_KAI_SU
				);
			// Missing basement, above-ground and penthouse floor counts are written as 0 in
			// FMT_KAIKOSEI.
			objExcelOutput.Pos(5, 16).Value = temp;

			//案件情報入力の敷地面積を出力して出力
			objExcelOutput.Pos(5, 17).Value = bukenInf.SHIKICHI_MENSEKI;

			//案件情報入力の建築面積を出力
			objExcelOutput.Pos(5, 18).Value = bukenInf.KENCHIKU_MENSEKI;

			//案件情報入力の延床面積を出力
			objExcelOutput.Pos(5, 19).Value = bukenInf.NOBEYUKA_MENSEKI;


			// Catches an error left by any of the cell writes above, not just the last one.
			if (objExcelOutput.ErrorNo != ErrorNo.NoError) {
				return false;
			}

            return true;





		}


		#endregion



	}
}
