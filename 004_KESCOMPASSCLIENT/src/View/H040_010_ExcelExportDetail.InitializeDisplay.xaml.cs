/*
 * Runs the dialog's first load as one fixed sequence of awaited steps. It loads the initial data,
 * fills the combo boxes, restores or picks a preset, reads the print settings and the breakdown
 * data, takes the export info from the owner window, loads the property settings and points the
 * output at the preset's template workbook. The steps are in this order because each needs the one
 * before: the preset can only be selected once the combo is filled, and the sheet list depends on
 * the template path. If any step fails, a load error is shown and the dialog closes with
 * DialogResult false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H040_010_ExcelExportDetail.xaml の相互作用ロジック
    /// </summary>
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        #region 自動生成

        #endregion 自動生成


        #region InitializeComponent

        #endregion InitializeComponent

        /// <summary>
        /// 画面初期表示処理
        /// </summary>
        private async void initializeDisplay()
        {
            // The two selectors take the name lists of their fields' kinds (1: MOTO_TEI_KBN that
            // SUTANKAGAKU_KBN feeds, 2350: MEISAI_LEVEL_KBN) with the paths the XAML binds.
            if (!await this.InitialDisplay())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            if (!await this.setComboBox(null))
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            this.setDispItem();

            // A saved preset setting wins, and its stored index is restored. Otherwise, with more
            // than one preset the second entry is chosen (three presets give index 1). With a
            // single preset the selection is left unchanged.
            if (Properties.Settings.Default.LAST_EXCELTEIKYO != null)
            {
                this.selectSetPoint.SelectedIndex = Properties.Settings.Default.LAST_EXCELTEIKYO_SELECTED_INDEX;
            }
            else if (this.selectSetPoint.ItemsSource != null
                && ((IList<UdtExcelTeikyo>)this.selectSetPoint.ItemsSource).Count() > 1)
            {
                this.selectSetPoint.SelectedIndex = 1;
            }

            if (!await this.getPrintSeteiData())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            if (!await this.getUchiwakeShiteiData())
            {
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            // The owner must be an H000_FileExportBase; a null owner or another window type throws
            // here, after the earlier server calls have run.
            this.DataExportInf = ((H000_FileExportBase)this.Owner).DataExportInf;

            VmBukenSetei vmBukenSetei = await this.GetBukenSetei();
            if (vmBukenSetei == null)
            {
                MessageBox.Show(this, string.Format(Message.EC000_002, CaptionChangeUtility.PJ_BUKEN_txt_Buken), Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                this.DialogResult = false;
                return;
            }

            this.bukenSetei = vmBukenSetei.BukenSetei;
            this.bukenSeteiDetail = vmBukenSetei.BukenSeteiDetailList;

            // テンプレートのパスとファイル名が揃っている場合のみ出力先を設定
            if (this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH != null
                && this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME != null)
            {
                // The folder and file name are joined with a single backslash, so "Tmpl" and
                // "a.xlsx" give "Tmpl\a.xlsx". The same string is used both as the output file and
                // as the workbook the sheet list is read from.
                string templateFile = this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_PATH + "\\" + this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_TEMPLATE_NAME;
                this.ExcelExportInfo.outPutFilePass = templateFile;
                this.ExcelExportInfo.selectOutPutFileSheet = templateFile;
            }
            else
            {
                // Clearing both paths makes GetTemplateSheetItemInfo return null, so no sheet
                // names are offered.
                this.ExcelExportInfo.outPutFilePass = null;
                this.ExcelExportInfo.selectOutPutFileSheet = null;
            }

            this.setTemplateSheetItems();
            // This must follow setTemplateSheetItems so that the preset's sheet name can match an
            // entry that is already in the list. It replaces the first-sheet default.
            this.selectOutputFileSheet.SelectedItem = this.ExcelExportInfo.viewUdtExcelTeikyo.TEIKYO_EXCEL_SHEET_TEMPLATE_NAME;
            // The hook is attached only after every selection above has been made.
            this.HookSelectSetPointLostFocusOnce();
        }
    }
}
