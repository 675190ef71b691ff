/*
 * Handles part of the Excel export detail screen: it fills the output-sheet list from the chosen
 * workbook, and it shows or hides the group print options by system type and then writes those
 * options into the export object and the saved settings. It also keeps the preset combo box in
 * step with typed text. Its inner text box is hooked once for lost keyboard focus, and on leaving
 * it the text is matched by exact name against the presets. When a selection is cleared, the typed
 * text is put back later on the dispatcher. A shared flag stops a commit from re-entering while
 * one is already running.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using JalvoRia.ExcelCreator.Xlsx;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class H040_010_ExcelExportDetail : H000_FileExportBase
    {
        /// <summary>
        /// Fills the sheet list with the sheet names of the output workbook.
        /// </summary>
        private void setTemplateSheetItems()
        {
            // The creator is built even when no path is set, but a book is opened only when the
            // path is non-null and the file exists.
            XlsxCreator creator = new XlsxCreator();
            if (ExcelExportInfo.outPutFilePass != null)
            {
                FileInfo fileInfo = new FileInfo(ExcelExportInfo.outPutFilePass);
                if (fileInfo.Exists)
                {
                    creator.OpenBook(ExcelExportInfo.outPutFilePass, string.Empty);
                    selectOutputFileSheet.Items.Clear();
                    // Sheets are read by zero-based index, so a workbook with 3 sheets adds names
                    // for indexes 0, 1 and 2, and the first one is then selected.
                    for (int i = 0; i < creator.SheetCount; i++)
                    {
                        selectOutputFileSheet.Items.Add(creator.SheetName2(i));
                    }
                    if (selectOutputFileSheet.Items.Count > 0)
                    {
                        selectOutputFileSheet.SelectedIndex = 0;
                    }
                    creator.CloseBook(false);
                    return;
                }
                // A missing file and a null path both leave the list empty, so no sheet names from
                // an earlier workbook remain.
                selectOutputFileSheet.Items.Clear();
                return;
            }
            selectOutputFileSheet.Items.Clear();
        }

        /// <summary>
        /// Sets up the group print controls according to the system type.
        /// </summary>
        private void setGroupPrintControl()
        {
            // With system type 0 the controls get their labels and the last saved choices. Any
            // other value hides them and forces both options off, so getInitGroupCodeStart writes
            // empty values.
            if (((App)Application.Current).SystemType == 0)
            {
                m5LblGrpCode.Content = Resource.Display.TXT_KUMA_GRPCD_PRT;
                m5LblGrpInfo.Content = Resource.Display.TXT_KUMA_GRPINFO_PRT;
                m5RaBtnGrpCodeOn.Content = Resource.Display.TXT_ACTION;
                m5RaBtnGrpInfoOn.Content = Resource.Display.TXT_ACTION;
                m5RaBtnGrpCodeOff.Content = Resource.Display.TXT_NOT_ACTION;
                m5RaBtnGrpInfoOff.Content = Resource.Display.TXT_NOT_ACTION;
                if (Settings.Default.MODE5_PRINT_GRP_CODE)
                {
                    m5RaBtnGrpCodeOff.IsChecked = false;
                    m5RaBtnGrpCodeOn.IsChecked = true;
                }
                else
                {
                    m5RaBtnGrpCodeOn.IsChecked = false;
                    m5RaBtnGrpCodeOff.IsChecked = true;
                }
                if (Settings.Default.MODE5_PRINT_GRP_INFO)
                {
                    m5RaBtnGrpInfoOff.IsChecked = false;
                    m5RaBtnGrpInfoOn.IsChecked = true;
                    return;
                }
                m5RaBtnGrpInfoOn.IsChecked = false;
                m5RaBtnGrpInfoOff.IsChecked = true;
                return;
            }
            m5LblGrpCode.Visibility = Visibility.Collapsed;
            m5LblGrpInfo.Visibility = Visibility.Collapsed;
            m5RaBtnGrpCodeOff.Visibility = Visibility.Collapsed;
            m5RaBtnGrpCodeOn.Visibility = Visibility.Collapsed;
            m5RaBtnGrpInfoOff.Visibility = Visibility.Collapsed;
            m5RaBtnGrpInfoOn.Visibility = Visibility.Collapsed;
            border21.Visibility = Visibility.Collapsed;
            border22.Visibility = Visibility.Collapsed;
            // Besides the group options, the related column controls are hidden too.
            colSaiyoGyosha.Visibility = Visibility.Collapsed;
            colSaiyoGyoshaNum.Visibility = Visibility.Collapsed;
            m5RaBtnGrpCodeOn.IsChecked = false;
            m5RaBtnGrpCodeOff.IsChecked = true;
            m5RaBtnGrpInfoOn.IsChecked = false;
            m5RaBtnGrpInfoOff.IsChecked = true;
        }

        /// <summary>
        /// Copies the group print options into the export settings and saves them.
        /// </summary>
        private void getInitGroupCodeStart(DObjExcelCreate dobjExcelCreate)
        {
            string retsuGrpCd = string.Empty;
            string grpCdRetsuNm = string.Empty;
            string copyFromGrpCd = string.Empty;
            // The copy-from value is the same whichever options are chosen.
            copyFromGrpCd = "24";
            // IsChecked is nullable, so comparing with true treats an unset button as off.
            if (m5RaBtnGrpCodeOn.IsChecked == true)
            {
                grpCdRetsuNm = Settings.Default.MODE5_PRINT_GRPCD_NM;
                // Only when group code printing is on do the column value and column name get
                // filled in; otherwise both stay empty.
                retsuGrpCd = "8";
            }
            else
            {
                retsuGrpCd = string.Empty;
            }
            if (m5RaBtnGrpInfoOn.IsChecked == true)
            {
                dobjExcelCreate.RETSU_GRPINFO = "1";
            }
            else
            {
                dobjExcelCreate.RETSU_GRPINFO = string.Empty;
            }
            // The choices are stored so that the next setGroupPrintControl restores them. Save
            // runs last, after the export object is filled.
            Settings.Default.MODE5_PRINT_GRP_CODE = m5RaBtnGrpCodeOn.IsChecked == true;
            Settings.Default.MODE5_PRINT_GRP_INFO = m5RaBtnGrpInfoOn.IsChecked == true;
            dobjExcelCreate.RETSU_GRPCD = retsuGrpCd;
            dobjExcelCreate.COPY_FROM_GRPCD = copyFromGrpCd;
            dobjExcelCreate.GRPCD_RETSU_NM = grpCdRetsuNm;
            Settings.Default.Save();
        }

        /// <summary>
        /// Both row-number fields recompute the breakdown row count when they lose focus.
        /// </summary>
        private void detailsTotalRowNum_LostFocus(object sender, RoutedEventArgs e)
        {
            getUchiwakeMeisaiGyosu();
        }

        private void detailsRowNum_LostFocus(object sender, RoutedEventArgs e)
        {
            getUchiwakeMeisaiGyosu();
        }

        private void colPriceNum_LostFocus(object sender, RoutedEventArgs e)
        {
            // An empty or blank price column forces unit price mode and disables ishikiTankaHyoji;
            // any other text enables it again.
            if (string.IsNullOrEmpty(colPriceNum.Text) || string.IsNullOrWhiteSpace(colPriceNum.Text))
            {
                KingakuSetMode.IsChecked = false;
                TankaSetMode.IsChecked = true;
                ishikiTankaHyoji.IsEnabled = false;
                return;
            }
            ishikiTankaHyoji.IsEnabled = true;
        }

        /// <summary>
        /// Selects the preset whose name matches the typed text, or clears the selection.
        /// </summary>
        private void CommitSelectSetPointText(TextBox tb)
        {
            // While a commit is running, a nested call returns at once instead of changing the
            // selection a second time.
            if (IsSelectSetPointCommitting)
            {
                return;
            }
            try
            {
                // The flag is reset in the finally block, so early returns never leave it stuck
                // on.
                IsSelectSetPointCommitting = true;
                // A null text box falls back to the combo box's own Text, and null text counts as
                // empty.
                string typedText = tb == null ? (selectSetPoint.Text ?? string.Empty) : (tb.Text ?? string.Empty);
                // Empty text leaves the current selection unchanged.
                if (typedText.Length == 0)
                {
                    return;
                }
                // If the items are not UdtExcelTeikyo objects, no name can be matched, so any
                // selection is cleared and the typed text kept.
                IEnumerable<UdtExcelTeikyo> items = selectSetPoint.ItemsSource as IEnumerable<UdtExcelTeikyo>;
                if (items == null)
                {
                    if (selectSetPoint.SelectedIndex >= 0)
                    {
                        selectSetPoint.SelectedIndex = -1;
                        RestoreSelectSetPointTextAfterSelectionChange(tb, typedText);
                    }
                    return;
                }
                // The match is exact and case-sensitive, so "Set A" does not match "set a". A null
                // name compares as empty, and with duplicate names the first one wins.
                UdtExcelTeikyo match = items.FirstOrDefault(x => string.Equals(x.EXCEL_TEIKYO_NM ?? string.Empty, typedText, StringComparison.Ordinal));
                if (match != null)
                {
                    // The item is assigned only when it differs, to avoid a needless selection
                    // change.
                    if (!ReferenceEquals(selectSetPoint.SelectedItem, match))
                    {
                        selectSetPoint.SelectedItem = match;
                    }
                }
                else if (selectSetPoint.SelectedIndex >= 0)
                {
                    // Unmatched text clears the selection, and the typed text is then restored.
                    selectSetPoint.SelectedIndex = -1;
                    RestoreSelectSetPointTextAfterSelectionChange(tb, typedText);
                }
            }
            finally
            {
                IsSelectSetPointCommitting = false;
            }
        }

        /// <summary>
        /// Puts the typed text back after the selection change has overwritten it.
        /// </summary>
        private void RestoreSelectSetPointTextAfterSelectionChange(TextBox tb, string typedText)
        {
            // The callback runs on the dispatcher of the text box, or of the combo box when no
            // text box was given.
            Dispatcher dispatcher = tb != null ? tb.Dispatcher : selectSetPoint.Dispatcher;
            // The restore is queued at Render priority, so it runs after the current
            // selection-change work. It writes only when the text differs, which avoids an extra
            // text change.
            dispatcher.BeginInvoke(new Action(() =>
            {
                if (tb != null)
                {
                    string current = tb.Text ?? string.Empty;
                    if (!string.Equals(current, typedText, StringComparison.Ordinal))
                    {
                        tb.Text = typedText;
                    }
                }
                else
                {
                    string current = selectSetPoint.Text ?? string.Empty;
                    if (!string.Equals(current, typedText, StringComparison.Ordinal))
                    {
                        selectSetPoint.Text = typedText;
                    }
                }
            }), DispatcherPriority.Render);
        }

        /// <summary>
        /// The flag is set even when no inner text box is found, so later calls do not search
        /// again.
        /// </summary>
        private void HookSelectSetPointLostFocusOnce()
        {
            if (_isSelectSetPointHooked)
            {
                return;
            }
            TextBox textBox = ClientUtility.FindVisualChild<TextBox>(selectSetPoint);
            if (textBox != null)
            {
                textBox.LostKeyboardFocus += SelectSetPoint_TextBox_LostKeyboardFocus;
            }
            _isSelectSetPointHooked = true;
        }

        /// <summary>
        /// A sender that is not a TextBox becomes null, and the commit then reads the combo box
        /// text instead.
        /// </summary>
        private void SelectSetPoint_TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            CommitSelectSetPointText(sender as TextBox);
        }
    }
}
