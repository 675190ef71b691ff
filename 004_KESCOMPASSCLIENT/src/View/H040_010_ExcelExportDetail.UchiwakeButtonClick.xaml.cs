/*
 * Holds the load, register, breakdown-edit and delete handlers of the estimate-detail Excel export
 * window. InitialDisplay fetches the general-name master in one call, keeps it in hanyoNameMaster,
 * and fills two combo boxes from codes 1 and 2350. The register handler commits the preset name
 * typed in selectSetPoint and splits the template path into a directory and a file name. It copies
 * these and the chosen sheet onto ExcelExportInfo.viewUdtExcelTeikyo, then validates, saves and
 * reselects the preset. The breakdown button sends the nodes in uchiwakeTreeShitei whose print
 * flag is 1 to a tree dialog, rewrites every flag from the dialog's answer and saves them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_帳票出力_見積帳票出力
    /// H040_010_Excel帳表出力_見積書明細
    /// </summary>
    public partial class H040_010_ExcelExportDetail : K_ESCOMPASS_CLIENT.Model.H000_FileExportBase
    {
        #region 画面初期化

        /// <summary>
        /// 画面初期化処理
        /// </summary>
        /// <returns>初期化処理の成否</returns>
        private async Task<bool> InitialDisplay()
        {
            //汎用名称情報を検索
            var hanyoNameList = new List<UdtHanyoNamePrm>();
            // All codes are collected first so the master is read in a single getHanyoNameAsync
            // call rather than one call per code.
            hanyoNameList.Add(new UdtHanyoNamePrm(1));
            hanyoNameList.Add(new UdtHanyoNamePrm(2350));
            hanyoNameList.Add(new UdtHanyoNamePrm(2550));
            hanyoNameList.Add(new UdtHanyoNamePrm(2610));
            hanyoNameList.Add(new UdtHanyoNamePrm(2660));
            hanyoNameList.Add(new UdtHanyoNamePrm(2690));
            hanyoNameList.Add(new UdtHanyoNamePrm(2730));

            this.hanyoNameMaster = await this.getHanyoNameAsync(hanyoNameList);
            // A null master ends start-up with false before either combo box gets items, so the
            // caller sees the failure.
            if (this.hanyoNameMaster == null)
            {
                return false;
            }
            // The code-1 list is both kept in motoTeiKbnHanyoNameRet and bound to selectQpmSetup,
            // and the first entry is preselected.
            this.motoTeiKbnHanyoNameRet = HanyoNameUtility.GetHanyoNameList(this.hanyoNameMaster, 1, false).ToList<UdtHanyoNameRet>();
            this.selectQpmSetup.ItemsSource = this.motoTeiKbnHanyoNameRet;
            this.selectQpmSetup.SelectedIndex = 0;

            this.selectDetailsLevel.ItemsSource = HanyoNameUtility.GetHanyoNameList(this.hanyoNameMaster, 2350, false);
            this.selectDetailsLevel.SelectedIndex = 0;

            return true;
        }

        #endregion

        #region *クリック時処理

        /// <summary>
        /// 登録ボタン
        /// クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void BtnSelectOutputFile_Click(object sender, RoutedEventArgs e)
        {
            //明細パターン情報を保存
            this.CommitSelectSetPointText(ClientUtility.FindVisualChild<TextBox>(this.selectSetPoint));
            // The index is read after the typed name is committed and before saving, and is used
            // afterwards to put the selection back.
            int selectedIndex = this.selectSetPoint.SelectedIndex;
            string filePath = string.Empty;
            string fileName = string.Empty;

            // A null path is treated as empty, and the file name is the text after the last
            // backslash, e.g. "D:\a.xlsx" gives "a.xlsx". A path with no backslash is all file
            // name.
            filePath = this.ExcelExportInfo.outPutFilePass ?? string.Empty;
            string[] filePathSplit = filePath.Split('\\');
            fileName = filePathSplit[filePathSplit.Length - 1];
            // Strips the file name and its separating backslash, e.g. "C:\tpl\est.xlsx" (14 chars)
            // minus "est.xlsx" (8) plus 1 leaves "C:\tpl". A path with no backslash yields an
            // empty directory here.
            string selectedDirecry = filePath.Substring(0, Math.Max(0, filePath.Length - (fileName.Length + 1)));

            // With no file chosen the path and name are stored as null, as for a preset with no
            // template.
            this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH = filePath.Length == 0 ? null : selectedDirecry;
            this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME = filePath.Length == 0 ? null : fileName;

            // The sheet name is taken from the selected item's ToString, and no selection clears
            // any stored sheet name.
            if (this.selectOutputFileSheet.SelectedItem != null)
            {
                this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME = this.selectOutputFileSheet.SelectedItem.ToString();
            }
            else
            {
                this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME = null;
            }

            // A failed input check ends the handler here without saving and without either message
            // below.
            if (this.checkInputItem(true))
            {
                if (await this.registPresetData())
                {
                    MessageBox.Show(Message.IH040_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);

                    // An index of -1 means the name was typed rather than picked, so the last list
                    // item is selected after the save, or -1 is kept when the list is empty.
                    if (selectedIndex == -1)
                    {
                        if (this.selectSetPoint.Items.Count != 0)
                        {
                            this.selectSetPoint.SelectedIndex = this.selectSetPoint.Items.Count - 1;
                        }
                        else
                        {
                            this.selectSetPoint.SelectedIndex = selectedIndex;
                        }
                    }
                    else
                    {
                        this.selectSetPoint.SelectedIndex = selectedIndex;
                    }
                    
                }
                else
                {
                    // After a failed save the combo box gets focus and the index read before
                    // saving is put back.
                    MessageBox.Show(Message.EH040_001, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.selectSetPoint.Focus();
                    this.selectSetPoint.SelectedIndex = selectedIndex;
                }
            }
        }

        /// <summary>
        /// 打合せ帳内訳ツリー編集
        /// クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void uchiwakeButton_Click(object sender, RoutedEventArgs e)
        {            
            // 内訳ツリー情報の作成
            List<UdtReadUchiwakeTreeRet> uchiwakeTreeRetList = new List<UdtReadUchiwakeTreeRet>();
            
            // rtn turns true only when at least one node has print flag 1, and it is passed to the
            // dialog as its fourth argument.
            bool? rtn = false;
            bool? updFlg = false;

            //請負工事内訳で帳表出力フラグが1の項目を取得
            IEnumerable<UdtReadUchiwakeTreeRetShitei> shiteiUchiwakeTree =
                from ushit in this.uchiwakeTreeShitei
                where ushit.SHITEI_PRINT_KBN == 1
                select ushit;

            foreach (UdtReadUchiwakeTreeRetShitei ushit in shiteiUchiwakeTree)
            {
                // Each flagged node is copied field by field into a plain UdtReadUchiwakeTreeRet,
                // because the dialog takes a list of that type.
                UdtReadUchiwakeTreeRet retTree = new UdtReadUchiwakeTreeRet();
                retTree.UCHIWAKE_NO = ushit.UCHIWAKE_NO;
                retTree.BUKEN_NO = ushit.BUKEN_NO;
                retTree.OYA_UCHIWAKE_NO = ushit.OYA_UCHIWAKE_NO;
                retTree.UCHIWAKE_NM = ushit.UCHIWAKE_NM;
                retTree.KAMOKU_CD = ushit.KAMOKU_CD;
                retTree.SAIMOKU_CD = ushit.SAIMOKU_CD;
                retTree.UCHIWAKE_ZOKUSEI_KBN = ushit.UCHIWAKE_ZOKUSEI_KBN;
                retTree.UCHIWAKE_SHUBETSU_KBN = ushit.UCHIWAKE_SHUBETSU_KBN;
                retTree.KEI_KBN = ushit.KEI_KBN;
                retTree.DISP_NO = ushit.DISP_NO;
                retTree.UCHIWAKE_NM_PATH = ushit.UCHIWAKE_NM_PATH;
                retTree.UCHIWAKE_NO_PATH = ushit.UCHIWAKE_NO_PATH;
                retTree.TREE_LEVEL = ushit.TREE_LEVEL;
                retTree.LOGIN_ID = ushit.LOGIN_ID;
                retTree.USER_NM = ushit.USER_NM;
                retTree.SETSUBI_IKATSU_DT = ushit.SETSUBI_IKATSU_DT;
                retTree.STATUS_KBN = ushit.STATUS_KBN;
                retTree.KARAGYO_FLG = ushit.KARAGYO_FLG;
                retTree.KARI_UCHIWAKE_NO = ushit.KARI_UCHIWAKE_NO;
                retTree.CREATE_LOGIN_ID = ushit.CREATE_LOGIN_ID;
                retTree.CREATE_DT = ushit.CREATE_DT;
                retTree.CREATE_PG = ushit.CREATE_PG;
                retTree.UPDATE_LOGIN_ID = ushit.UPDATE_LOGIN_ID;
                retTree.UPDATE_DT = ushit.UPDATE_DT;
                retTree.UPDATE_PG = ushit.UPDATE_PG;
                uchiwakeTreeRetList.Add(retTree);
                rtn = true;
                
            }

            IEnumerable<UdtReadUchiwakeTreeRet> shiteiUchiwakeTreeRetList = uchiwakeTreeRetList;
            
            // The dialog gets projectBukenInf, the flagged nodes, null, rtn and false, in that
            // order.
            Z020_010_ExportItemTree formUchiwake =
                new Z020_010_ExportItemTree(this.projectBukenInf, shiteiUchiwakeTreeRetList, 
                null, rtn, false);

            // oyaSelFlg is set before ShowDialog so the dialog has it when it opens.
            formUchiwake.oyaSelFlg = true;

            formUchiwake.Owner = this;
            formUchiwake.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            // ShowDialog blocks until the dialog closes. Only a DialogResult of true counts, so
            // cancelling or closing leaves every flag as it was and skips the save.
            formUchiwake.ShowDialog();

            var dialogResult = formUchiwake.DialogResult;

            if (dialogResult == true)
            {
                // 印刷フラグを「非印刷」に更新
                foreach (UdtReadUchiwakeTreeRetShitei ushit in this.uchiwakeTreeShitei)
                {
                    // Every flag is reset to 0 first, so any node the dialog did not return ends
                    // up not printed.
                    ushit.SHITEI_PRINT_KBN = 0;
                    
                }

                // 印刷フラグを「印刷」に更新
                foreach (UdtReadUchiwakeTreeRet uchiwakeTreeRet in formUchiwake.UchiwakeTreeRet)
                {
                    // A returned node is matched by the pair UCHIWAKE_NO and BUKEN_NO, and
                    // returned nodes with no match here are ignored. The nested loop costs the
                    // product of the two list sizes.
                    foreach (UdtReadUchiwakeTreeRetShitei ushit in this.uchiwakeTreeShitei)
                    {

                        if (uchiwakeTreeRet.UCHIWAKE_NO == ushit.UCHIWAKE_NO &&
                            uchiwakeTreeRet.BUKEN_NO == ushit.BUKEN_NO)
                        {
                            
                            ushit.SHITEI_PRINT_KBN = 1;

                        }
                		
                    }
                }
                // This is set even when the dialog returns no nodes, in which case the save writes
                // every flag as 0.
                updFlg = true;

            }

            // 印刷指定有り
            if (Convert.ToBoolean(updFlg))                
            {
                // 請負工事内訳の帳票出力指定フラグを全て更新
                await ShiteiUchiwakeDataUpdateProc();
            }

        }

        /// <summary>
        /// 削除ボタン
        /// クリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            // The typed preset name is committed before EXCEL_TEIKYO_NO is checked, as in the
            // register handler.
            this.CommitSelectSetPointText(ClientUtility.FindVisualChild<TextBox>(this.selectSetPoint));

            //プリセットデータが存在する場合
            if (this.ExcelExportInfo.viewUdtExcelTeikyo.EXCEL_TEIKYO_NO != null)
            {
                //削除確認メッセージ
                MessageBoxResult result = MessageBox.Show(
                    Message.QC050_002,
                    Display.DLG_QUESTION,
                    MessageBoxButton.OKCancel, MessageBoxImage.Question);

                // Any answer other than OK leaves the preset and the screen untouched.
                if (result == MessageBoxResult.OK)
                {
                    // On success the view object is replaced with a new UdtExcelTeikyo. On failure
                    // focus goes back to the preset combo box.
                    if (await this.deletePresetData())
                    {
                        MessageBox.Show(Message.IH040_002, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Information);
                        // 画面情報クリア
                        this.ExcelExportInfo.viewUdtExcelTeikyo = new UdtExcelTeikyo();
                    }
                    else
                    {
                        MessageBox.Show(Message.EH040_002, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                        this.selectSetPoint.Focus();
                    }
                }
            }
            else//プリセットデータが存在しない場合
            {
                // A missing EXCEL_TEIKYO_NO means the shown settings were never saved as a preset,
                // so there is nothing to delete and a warning is shown.
                MessageBox.Show(Message.EH040_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                this.selectSetPoint.Focus();
            }
        }

        #endregion
    }
}
