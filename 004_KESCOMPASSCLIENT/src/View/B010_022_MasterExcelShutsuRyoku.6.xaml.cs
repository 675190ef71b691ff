using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_CLIENT_CUSTOM;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Infragistics.Windows.Controls;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB;
using System.Data;
using System.IO;
using JalvoRia.ExcelCreator.Xlsx;
using Microsoft.Win32;
namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// 単位マスタのデータを単位マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputTani_MstData()
        {
            // i is the sheet row being written. Row 1 is both the template row that gets copied
            // and the first data row, so the first record overwrites it.
            int i = 1;
            int j = 0;

            // 出力単位マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_TANI_MASTER);

            // Returns false before any rows are copied, but the sheet selection above has already
            // changed.
            if (this.tani_Mst == null)
            {
                return false;
            }

            // 単位コード順に並べ替える
            var outputMstList = this.tani_Mst.OrderBy(x => x.TANI_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                // Pastes the copied template row into rows 1 through Count. For 3 records that is
                // rows 1, 2 and 3, which are exactly the rows the loop below fills.
                this.excelCreator.RowPaste(r);
            }

            // Each record fills columns 0 to 5 in this order. The column order has to match the
            // template sheet's header.
            foreach (var model in outputMstList)
            {
                // The column index goes back to 0 for every record.
                j = 0;

                this.excelCreator.Pos(j, i).Value = model.TANI_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.TANI_NM;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KEN_SHOSU_UMU_FLG;
                j++;

                this.excelCreator.Pos(j, i).Value = model.SIM_SU_RT_UMU_FLG;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KEN_DISP_NO;
                j++;
                
                this.excelCreator.Pos(j, i).Value = model.TANKA_INJI_FLG;
                j++;

                i++;
            }

            return true;
        }

        /// <summary>
        /// 単位変換マスタのデータを単位変換マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputTaniHenkan_MstData()
        {
            int i = 1;
            int j = 0;

            // 出力単位変換マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_TANI_HENKAN_MASTER);

            // Returns false before any rows are copied, but the sheet selection above has already
            // changed.
            if (this.taniHenkan_Mst == null)
            {
                return false;
            }

            // 単位コード順に並べ替える
            var outputMstList = this.taniHenkan_Mst.OrderBy(x => x.TANI_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                // The rows pasted here are the same rows the loop below fills: rows 1 through
                // Count.
                this.excelCreator.RowPaste(r);
            }

            // Only two columns are written: 0 is the name before conversion and 1 is the unit
            // code.
            foreach (var model in outputMstList)
            {
                j = 0;

                this.excelCreator.Pos(j, i).Value = model.HENKANMAE_TANI_NM;
                j++;

                this.excelCreator.Pos(j, i).Value = model.TANI_CD;
                j++;

                i++;
            }

            return true;
        }

        /// <summary>
        /// 労務単価マスタのデータを労務単価マスタシートに出力する
        /// </summary>
        /// <returns>true：正常、false：異常</returns>
        private bool outputRomuTanka_MstData()
        {
            int i = 1;
            int j = 0;

            // 出力労務単価マスタを指定する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2(SHEET_ROMU_TN_MASTER);

            // Returns false before any rows are copied, but the sheet selection above has already
            // changed.
            if (this.romuTn_Mst == null)
            {
                return false;
            }

            // 科目コード順に並べ替える
            var outputMstList = this.romuTn_Mst.OrderBy(x => x.KAMOKU_CD);

            // 出力する行数(データ行数) = List.Count()
            // 出力する行数は、固定の行 + リストの行数を行う

            // 固定の行を指定出力する
            this.excelCreator.RowCopy(i);

            // リストの行数分、貼り付けする
            for (int r = 1; r < outputMstList.Count() + 1; r++)
            {
                // The rows pasted here are the same rows the loop below fills: rows 1 through
                // Count.
                this.excelCreator.RowPaste(r);
            }

            // Rows come out in KAMOKU_CD order, and the six values go into columns 0 to 5.
            foreach (var model in outputMstList)
            {
                j = 0;

                this.excelCreator.Pos(j, i).Value = model.SHUMOKU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KAMOKU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.KOSU_SHUBETSU_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.MOTO_ROMU_TN;
                j++;

                this.excelCreator.Pos(j, i).Value = model.HASEISAKI_MEISHO_CD;
                j++;

                this.excelCreator.Pos(j, i).Value = model.HASEISAKI_TEKIYO_CD;
                j++;

                i++;
            }

            return true;
        }

        /// <summary>
        /// Removes the sheets named in deleteSheetList, but only when the select-all box is not
        /// checked and the list is not empty. Only names that also appear in sheetNameList, the
        /// names read from the template before anything was deleted, are acted on.
        /// </summary>
        private void deleteNonTargetSheet()
        {
            int sheetNo;

            if (this.ChkBox_selectAll.IsChecked == true)
            {
                return;
            }

            if(this.deleteSheetList.Count() == 0)
            {
                return;
            }

            sheetNo = 0;

            // 指定したシート以外は削除する
            foreach (var sheetName in this.sheetNameList)
            {
                foreach (var deleteSheetName in this.deleteSheetList)
                {
                    if (sheetName == deleteSheetName)
                    {
                        // The sheet number is looked up by name just before each deletion rather
                        // than taken from the original order, because removing a sheet can shift
                        // the numbers of the sheets after it.
                        sheetNo = this.excelCreator.SheetNo2(deleteSheetName);
                        this.excelCreator.DeleteSheet(sheetNo, 1);
                    }
                }
            }
        }

        /// <summary>
        /// マスタを全て取り込む
        /// </summary>
        private async Task<bool> setComboBoxValue()
        {
            // 面積算定法の取り込み
            this.Cmb_YakanKbn.SelectedValue = this.defaultMasterVal.YA_KEI_KBN;

            // 対象外金額の取り込み
            this.Cmb_KingakuTaishogai.SelectedValue = this.defaultMasterVal.KINGAKU_TAISHO_GAI;

            // 計算対象外金額式の取り込み
            this.Cmb_IshikiShuyaku.SelectedValue = this.defaultMasterVal.ISHIKI_SHU_YAKU;

            // 階層数と端数取り扱い法の取り込み
            this.Cmb_KaisoHasu.SelectedValue = this.defaultMasterVal.KAISO_HASU;
            // Every value is assigned synchronously, and the method always returns true.
            return true;
        }

        /// <summary>
        /// マスタ全埋めボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void setToAllComboBox_Click(object sender, RoutedEventArgs e)
        {
            //マスタ全埋めボタンを押すと現在コンボボックスに入っている値がデフォルト設定のマスタに割り当てられます。
            //よろしいですか？
            if (KMessageBoxCtrl.ErrorInfoStaticShow(207).ShowDialog() == MessageBoxResult.No)
            {
                // Answering No to the confirmation leaves every default unchanged.
                return;
            }

            if (this.defaultMasterVal == null)
            {
                // When no defaults have been loaded, a new object is created so that the
                // assignments below have something to write into.
                this.defaultMasterVal = new UdtBzRei();
            }

            // ①　単位
            // 単位マスタリスト.構成定義が「年号＋yy」形式の場合
            if (this.defaultMasterVal.BZ_MST_1 == (int)AccordStructMstCode.NgYy)
            {
                // The first three unit fields are replaced from their combo boxes only when the
                // stored value equals the NgYy code. The casts in this method require each combo
                // box to hold an int SelectedValue, and unboxing throws otherwise.
                this.defaultMasterVal.BZ_MST_1 =
                    (int)this.Cmb_BzMst1.SelectedValue;
            }

            // ②　単位
            if (this.defaultMasterVal.BZ_MST_2 == (int)AccordStructMstCode.NgYy)
            {
                this.defaultMasterVal.BZ_MST_2 =
                    (int)this.Cmb_BzMst2.SelectedValue;
            }

            // ③　単位
            if (this.defaultMasterVal.BZ_MST_3 == (int)AccordStructMstCode.NgYy)
            {
                this.defaultMasterVal.BZ_MST_3 =
                    (int)this.Cmb_BzMst3.SelectedValue;
            }

            // ④　単位
            // 定額掛率単位の単位マスタリストがない場合
            if (this.checkTaniExists(this.defaultMasterVal.TEI_KAKE_MST) == false)
            {
                // This is replaced only when checkTaniExists reports no unit for the stored code.
                this.defaultMasterVal.TEI_KAKE_MST =
                        (int)this.Cmb_BzMst4.SelectedValue;
            }

            // ⑤　単位
            // 単位量当り単価単位の単位マスタリストがない場合
            if (this.checkTaniExists(this.defaultMasterVal.TANI_RYO_TAN) == false)
            {
                this.defaultMasterVal.TANI_RYO_TAN =
                    (int)this.Cmb_BzMst5.SelectedValue;
            }

            // ⑥　端数処理法
            this.defaultMasterVal.HASU_KEI_SAN =
                (int)this.Cmb_TeiKakeMst.SelectedValue;

            // ⑦　端数処理法
            this.defaultMasterVal.HASU_JUCHU_KEI_SAN =
                (int)this.Cmb_GrpMeiTa.SelectedValue;

            // ⑧　端数処理法
            this.defaultMasterVal.HASU_NITTEI =
                (int)this.Cmb_BukenGaiMst.SelectedValue;

            // ⑨　端数処理法
            this.defaultMasterVal.HASU_GENBA_KEISAN =
                            (int)this.Cmb_GentaniMst.SelectedValue;

            // ⑩　要請掛率
            this.defaultMasterVal.YO_SE_KAKE_MST_1 =
                (int)this.Cmb_YoSeKakeMst1.SelectedValue;

            // ⑪　要請掛率
            this.defaultMasterVal.YO_SE_KAKE_MST_2 =
                (int)this.Cmb_YoSeKakeMst2.SelectedValue;

            // ⑫　種科細目
            //　種科名は未設定です
            this.defaultMasterVal.SHU_KA_SAI_MOKU_MST =
                (int)this.Cmb_Shu_Ka_Sai_Moku_Mst.SelectedValue;

            // ⑬　労務単価
            this.defaultMasterVal.ROMU_TN_MST =
                (int)this.Cmb_RomuTnMst.SelectedValue;

            // 屋根比率区分
            this.defaultMasterVal.YA_KEI_KBN = (int)this.Cmb_YakanKbn.SelectedValue;

            // 金額対象外区分
            this.defaultMasterVal.KINGAKU_TAISHO_GAI = (int)this.Cmb_KingakuTaishogai.SelectedValue;

            // 端数計算区分
            this.defaultMasterVal.HASU_KEISHIKI = (int)this.Cmb_IshikiShuyaku.SelectedValue;

            // 階層数と端数取扱法
            this.defaultMasterVal.KAISO_HASU = (int)this.Cmb_KaisoHasu.SelectedValue;

            #region 登録画面へ値を転送する
            #region 単位を設定する

            // 単位① ↓
            if (this.defaultMasterVal.BZ_MST_1 != (int)AccordStructMstCode.NgYy)
            {
                // The display is refreshed only for values that are no longer the NgYy code.
                // Values still set to NgYy keep their current display.
                this.TaniMst1 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_1.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst1_Button).DataCd = this.defaultMasterVal.BZ_MST_1.ToString();
            }

            // 単位② ↓
            if (this.defaultMasterVal.BZ_MST_2 != (int)AccordStructMstCode.NgYy)
            {
                this.TaniMst2 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_2.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst2_Button).DataCd = this.defaultMasterVal.BZ_MST_2.ToString();
            }

            // 単位③ ↓
            if (this.defaultMasterVal.BZ_MST_3 != (int)AccordStructMstCode.NgYy)
            {
                this.TaniMst3 = this.convTaniCdToName(this.defaultMasterVal.BZ_MST_3.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst3_Button).DataCd = this.defaultMasterVal.BZ_MST_3.ToString();
            }

            // 単位④ ↓
            if (this.checkTaniExists(this.defaultMasterVal.TEI_KAKE_MST) == false)
            {
                // The same checkTaniExists condition as in the assignment above is used here, so
                // the display is updated for the same fields that were replaced.
                this.TaniMst4 = this.convTaniCdToName(this.defaultMasterVal.TEI_KAKE_MST.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst4_Button).DataCd = this.defaultMasterVal.TEI_KAKE_MST.ToString();
            }

            // 単位量当り単価単位
            if (this.checkTaniExists(this.defaultMasterVal.TANI_RYO_TAN) == false)
            {
                this.TaniMst5 = this.convTaniCdToName(this.defaultMasterVal.TANI_RYO_TAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniMst5_Button).DataCd = this.defaultMasterVal.TANI_RYO_TAN.ToString();
            }

            #endregion

            #region 端数処理を設定する
            #region 算出
            // 定額掛率
            if (this.defaultMasterVal.HASU_KEI_SAN != 0)
            {
                // In this group, 0 is treated as "not set", and such values leave the button and
                // its name unchanged.
                this.TaniHTeiKakeMst = this.convTaniCdToName(this.defaultMasterVal.HASU_KEI_SAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHTeiKakeMst_Button).DataCd = this.defaultMasterVal.HASU_KEI_SAN.ToString();
            }

            // 合計・複数混在
            if (this.defaultMasterVal.HASU_JUCHU_KEI_SAN != 0)
            {
                this.TaniHGrpMeiTa = this.convTaniCdToName(this.defaultMasterVal.HASU_JUCHU_KEI_SAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHGrpMeiTa_Button).DataCd = this.defaultMasterVal.HASU_JUCHU_KEI_SAN.ToString();
            }

            // 在来部建
            if (this.defaultMasterVal.HASU_NITTEI != 0)
            {
                this.TaniHBukenGaiMst = this.convTaniCdToName(this.defaultMasterVal.HASU_NITTEI.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHBukenGaiMst_Button).DataCd = this.defaultMasterVal.HASU_NITTEI.ToString();
            }

            // 現場
            if (this.defaultMasterVal.HASU_GENBA_KEISAN != 0)
            {
                this.TaniHGentaniMst = this.convTaniCdToName(this.defaultMasterVal.HASU_GENBA_KEISAN.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniHGentaniMst_Button).DataCd = this.defaultMasterVal.HASU_GENBA_KEISAN.ToString();
            }
            #endregion
            #region 要請掛率
            // 要請掛率①
            if (this.defaultMasterVal.YO_SE_KAKE_MST_1 != 0)
            {
                this.TaniKYKeisu1 = this.convTaniCdToName(this.defaultMasterVal.YO_SE_KAKE_MST_1.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniKYKeisu1_Button).DataCd = this.defaultMasterVal.YO_SE_KAKE_MST_1.ToString();
            }

            // 要請掛率②
            if (this.defaultMasterVal.YO_SE_KAKE_MST_2 != 0)
            {
                this.TaniKYKeisu2 = this.convTaniCdToName(this.defaultMasterVal.YO_SE_KAKE_MST_2.ToString());
                ((IG_LIB.KButtonChooseWin)this.TaniKYKeisu2_Button).DataCd = this.defaultMasterVal.YO_SE_KAKE_MST_2.ToString();
            }
            #endregion
            #endregion

            #region 種科細目
            //　種科と細目は表示の対象外です
            #endregion

            #region 労務単価         
            ((IG_LIB.KButtonChooseWin)this.TaniRoMuTanka_Button).DataCd = this.defaultMasterVal.ROMU_TN_MST.ToString();
            // The name is read only after DataCd has been assigned on the line above, so this
            // order has to be kept.
            this.TextRoMuTankaName = ((IG_LIB.KButtonChooseWin)this.TaniRoMuTanka_Button).DataNm;
            #endregion

            #region 屋根比率区分
            //屋根比率区分
            this.Cmb_YakanKbn.SelectedValue = this.defaultMasterVal.YA_KEI_KBN;
            #endregion

            #region 金額対象外区分
            // Writing back to the combo boxes keeps them in step with the values just stored.
            this.Cmb_KingakuTaishogai.SelectedValue = this.defaultMasterVal.KINGAKU_TAISHO_GAI;
            #endregion

            #region 端数計算区分
            this.Cmb_IshikiShuyaku.SelectedValue = this.defaultMasterVal.HASU_KEISHIKI;

            #endregion

            #region 階層数と端数取扱法

            // 階層数と端数取扱法
            KControlUtility.SetSelectWithTag(this.Cmb_KaisoHasu, this.defaultMasterVal.KAISO_HASU.ToString() + StaticConstants.TAB_CD + this.Cmb_KaisoHasu.Text);

            #endregion
            #endregion
        }

        /// <summary>
        /// 出力ボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void output_Click(object sender, RoutedEventArgs e)
        {
            // ファイルの保存ダイアログを表示する
            var saveDialog = new SaveFileDialog();

            // デフォルトのファイル名を指定する
            saveDialog.FileName = StaticClientLogic.SelectedEigyoshoInfo.DaShisakuShishutsuFileName;

            // タイトルを指定する
            saveDialog.Title = "マスタExcel出力";

            // デフォルトのフィルタを指定する
            // [ファイルの種類]に表示される選択肢を指定する
            saveDialog.Filter = "エクセル(*.xlsx)|*.xlsx";

            // デフォルトのフォルダを指定する
            saveDialog.InitialDirectory = StaticClientLogic.SelectedEigyoshoInfo.DaShisakuShishutsuPathName;

            // ダイアログを表示する
            var result = saveDialog.ShowDialog();

            // 保存ボタンがクリックされたとき
            // 「保存」ボタンがクリックされたら、Resultプロパティが OK になる
            if (result != true)
            {
                // When the dialog is cancelled or closed, nothing is read or written.
                return;
            }

            // This flips the enabled state of every combo box. Calling it twice brings them back
            // to their previous state.
            this.comboBoxToggleSet();

            // エクセルの各マスタの取り込み
            this.setComboBoxValue();

            // The template path is built from the process's current directory, so it depends on
            // the directory the program is running in.
            this.excelCreator.ReadXlsxFile(System.IO.Directory.GetCurrentDirectory() + @"\Excel\Master_v02.xlsx");

            // The template's sheet names are captured here, before any deletion, so that
            // deleteNonTargetSheet can compare against the full set.
            this.sheetNameList = this.excelCreator.SheetNames().ToArray();

            // シート名からシート番号を取得する
            this.excelCreator.SheetNo = this.excelCreator.SheetNo2("単位マスタ");

            // 単位のマスタ出力をする
            this.outputTani_MstData();

            // Each master is written to its own sheet. Each output method selects its sheet by
            // name itself, so the order of these calls does not matter for sheet selection.
            this.outputTaniHenkan_MstData();

            this.outputRomuTanka_MstData();

            // 出力対象外シートを削除する
            this.deleteNonTargetSheet();

            // Target sheets are written and the other sheets deleted before saving, so the saved
            // file contains only the sheets that are kept.
            this.excelCreator.WriteXlsxFile(saveDialog.FileName);

            // The file opened from the template is closed only after it has been written to the
            // chosen path.
            this.excelCreator.ReadFileClose();
        }

        /// <summary>
        /// キャンセルボタン
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes the window without writing any file.
            this.Close();
        }

        /// <summary>
        /// 世代選択コンボ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Cmb_masterSedaiSentaku_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 1回目：初期化中
            // 2回目：画面の情報を登録処理　開始
            // 3回目：画面の情報を登録処理　終了
            // 4回目：画面の情報を新規取得　開始
            // 5回目：画面の情報を新規取得　終了
            // 設定時、以降も複数回呼出される可能性がある

            this.defaultMasterVal = this.Dao.GetbzMst();
            //defaultMasterには正規値を設定（重複の考慮しない条件で設定する）

            this.setComboBoxValue();

        }

        /// <summary>
        /// オブジェクトをINT?（null）に変換する
        /// </summary>
        /// <param name="boolVal">チェック状態</param>
        /// <returns>null: チェック色,0:チェックなし,1:チェックあり</returns>
        private int? convObjToBool(bool boolVal)
        {
            // true maps to 1 and false maps to 0.
            if (boolVal == true)
            {
                return 1;
            }
            else if (boolVal == false)
            {
                return 0;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// 単位コードから単位名称に変換する
        /// </summary>
        /// <param name="taniCd">単位コード</param>
        /// <returns>単位名称</returns>
        private string convTaniCdToName(string taniCd)
        {
            var taniName = string.Empty;

            // Only null or an empty string skips the lookup. A whitespace-only code is still
            // compared.
            if (!string.IsNullOrEmpty(taniCd) || !string.IsNullOrWhiteSpace(taniCd))
            {
                // The first entry with a matching code wins. When no entry matches, the result
                // stays an empty string.
                foreach (UdtMstTani model in this.mstTaniList)
                {
                    if (model.TANI_CD == taniCd)
                    {
                        taniName = model.TANI_NM;
                        break;
                    }
                }
            }

            return taniName;
        }

        /// <summary>
        /// 値が0の場合、nullを返す
        /// </summary>
        /// <param name="value">数字</param>
        /// <returns>nullを返す場合、空行</returns>
        private decimal? convZeroCdToSpace(decimal? value)
        {
            // Both null and 0 give null, while any other value is returned as is. For example, 0
            // gives null and 5 gives 5.
            decimal? result = null;

            if (this.nullToZero(value) != 0)
            {
                result = value;
            }

            return result;
        }

        /// <summary>
        /// 値がnullの場合、「0」を返す
        /// </summary>
        /// <param name="target">数字</param>
        /// <returns>nullを返す場合、「0」を返す</returns>
        private decimal? nullToZero(decimal? target)
        {
            // Null becomes 0, and any other value, including 0 itself, is passed through
            // unchanged.
            if(target == null)
            {
                return 0;
            }
            else
            {
                return target;
            }
        }

        /// <summary>
        /// ただし書きコンボボックス　全てに値をセットさせる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void teiKakeritsu_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // コンボボックスのイベントを解除
            this.Cmb_BzMst5.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            // The handler is detached from all five combo boxes before setting their values. Each
            // assignment below raises SelectionChanged, and without this the handler would be
            // re-entered once per box.
            this.Cmb_TeiKakeMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_GrpMeiTa.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_BukenGaiMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;
            this.Cmb_GentaniMst.SelectionChanged -= this.teiKakeritsu_SelectionChanged;

            // The sender is expected to be a KComboBox, since as gives null for any other type and
            // the next line reads from it.
            var target = sender as KComboBox;
            var value = target.SelectedValue;

            this.Cmb_BzMst5.SelectedValue = value;
            this.Cmb_TeiKakeMst.SelectedValue = value;
            this.Cmb_GrpMeiTa.SelectedValue = value;
            this.Cmb_BukenGaiMst.SelectedValue = value;
            this.Cmb_GentaniMst.SelectedValue = value;

            // コンボボックスのイベントを付ける
            this.Cmb_BzMst5.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            // Handlers are reattached only after all five values have been set, so one user change
            // spreads once to all five boxes.
            this.Cmb_TeiKakeMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_GrpMeiTa.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_BukenGaiMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
            this.Cmb_GentaniMst.SelectionChanged += this.teiKakeritsu_SelectionChanged;
        }
    }
}
