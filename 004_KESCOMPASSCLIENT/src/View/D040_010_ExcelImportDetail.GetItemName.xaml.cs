/*
 * Part of the Excel import detail window: it handles the close-time save prompt, stores import
 * settings in user settings, maps data-column codes to labels and lengths, opens the Excel edit
 * dialog, sizes the grid rows for CSV display, and converts unit text to narrow width. On closing,
 * D040_010_Closing asks isValueInput whether the edited settings differ from their comparison copy
 * and whether the user wants to save. On Yes it holds the window open across the async save. The
 * narrow-width helpers each edit the items of one work collection in place.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class D040_010_ExcelImportDetail : KXamRibbonWindow, ID000_FileImporter
    {
        /// <summary>
        /// Runs while the window is closing. Because the handler is async void, the close is
        /// cancelled before the save's await, and the window closes again after a good save.
        /// </summary>
        private async void D040_010_Closing(object sender, CancelEventArgs e)
        {
            if (this.isValueInput())
            {
                e.Cancel = true;
                // The close was already cancelled on the line above, so a failed save leaves the
                // window open with the user's edits intact.
                if (await this.SaveSetsubiSettingAsync(this.setsubiTorikomiSetei))
                {
                    // Unhooking first means the next Close skips this handler, so the user is not
                    // prompted a second time.
                    this.Closing -= this.D040_010_Closing;
                    // Close is queued instead of called directly because the save may complete
                    // synchronously, leaving execution still inside Closing, where calling Close
                    // throws.
                    this.Dispatcher.BeginInvoke(new Action(this.Close));
                }
            }
        }

        private bool isValueInput()
        {
            // The prompt appears only when the current settings differ from the comparison copy;
            // identical settings fall through and return false.
            if (!CommonUtility.CompareDataObject<UdtExcelTorikomi>(this.selectedExcelTorikomiSetei, this.excelTorikomiSeteiForCompare))
            {
                var ret = MessageBox.Show(Resource.Message.QD040_001, Resource.Display.DLG_SAVE_CHECK, MessageBoxButton.YesNo, MessageBoxImage.Question);
                
                // Yes returns true so the caller cancels the close and saves; No returns false and
                // the window closes without saving.
                if (ret == MessageBoxResult.Yes)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Copies each Excel import setting from setsubiTorikomiSetei into application user
        /// settings, one field per setting.
        /// </summary>
        private void saveUserSettings()
        {
            Properties.Settings.Default.SETSUBI_EXCEL_DAI_ICHI_KAISO_NM = this.setsubiTorikomiSetei.DaiIchiKaisoNm;
            Properties.Settings.Default.SETSUBI_EXCEL_SHOSU_SHORI_KBN = this.setsubiTorikomiSetei.SHOSU_SHORI_KBN;            
            Properties.Settings.Default.SETSUBI_EXCEL_MEISAI_KAISHI_GYO = this.setsubiTorikomiSetei.MeisaiKaishiGyo;
            Properties.Settings.Default.SETSUBI_EXCEL_KAMOKU = this.setsubiTorikomiSetei.Kamoku;
            Properties.Settings.Default.SETSUBI_EXCEL_MEISHO = this.setsubiTorikomiSetei.Meisho;
            Properties.Settings.Default.SETSUBI_EXCEL_KIKAKU = this.setsubiTorikomiSetei.Kikaku;
            Properties.Settings.Default.SETSUBI_EXCEL_SURYO = this.setsubiTorikomiSetei.Suryo;
            Properties.Settings.Default.SETSUBI_EXCEL_TANI = this.setsubiTorikomiSetei.Tani;
            Properties.Settings.Default.SETSUBI_EXCEL_TANKA = this.setsubiTorikomiSetei.Tanka;
            Properties.Settings.Default.SETSUBI_EXCEL_KINGAKU = this.setsubiTorikomiSetei.Kingaku;
            Properties.Settings.Default.SETSUBI_EXCEL_BIKO = this.setsubiTorikomiSetei.Biko;
            // Without Save, the assignments above stay in memory only and are lost when the
            // application exits.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Turns a DATA_COLUMN code into its display label from the resources; codes with no case
        /// give an empty string, not an exception.
        /// </summary>
        private string getItemName(int itemNo)
        {
            switch (itemNo)
            {
                case (int)DATA_COLUMN.COL_KIGOU_KB:
                    return Resource.Display.TXT_SIGN;
                case (int)DATA_COLUMN.COL_MEISHO_KB:
                    return Resource.Display.TXT_NAME;
                case (int)DATA_COLUMN.COL_TEKIYO1_KB:
                    return Resource.Display.TXT_SUMMARY1;
                case (int)DATA_COLUMN.COL_TEKIYO2_KB:
                    return Resource.Display.TXT_SUMMARY2;
                case (int)DATA_COLUMN.COL_TEKIYO3_KB:
                    return Resource.Display.TXT_SUMMARY3;
                case (int)DATA_COLUMN.COL_TANI_KB:
                    return Resource.Display.TXT_UNIT;
                case (int)DATA_COLUMN.COL_SURYO_KB:
                    return Resource.Display.TXT_NUM;
                case (int)DATA_COLUMN.COL_TANKA_KB:
                    return Resource.Display.TXT_UNIT_PRICE;
                case (int)DATA_COLUMN.COL_KINGAKU_KB:
                    return Resource.Display.TXT_MONEY;
                case (int)DATA_COLUMN.COL_BIKO_KB:
                    return Resource.Display.TXT_REMARKS;
                case (int)DATA_COLUMN.COL_MAKER_KB:
                    return Resource.Display.TXT_MAKER;
                case (int)DATA_COLUMN.COL_TEIKA_KB:
                    return Resource.Display.TXT_PRICE;
                case (int)DATA_COLUMN.COL_BUI_KB:
                    return Resource.Display.TXT_BUI;
                case (int)DATA_COLUMN.COL_SEKISAN_BIKO_KB:
                    return Resource.Display.TXT_GYO_SEKISAN_BIKO;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Gives the length allowed for each DATA_COLUMN code, in step with the cases of
        /// getItemName; unmapped codes give DECIMAL_ZERO.
        /// </summary>
        private decimal getKetaSu(int itemNo)
        {
            switch (itemNo)
            {
                case (int)DATA_COLUMN.COL_KIGOU_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_MEISHO_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_TEKIYO1_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_TEKIYO2_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_TEKIYO3_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_TANI_KB:
                    return KESConstant.KET_SU_1024;
                // These five numeric columns share one decimal literal, while the text columns
                // above use the KET_SU_1024 constant.
                case (int)DATA_COLUMN.COL_SURYO_KB:
                case (int)DATA_COLUMN.COL_TANKA_KB:
                case (int)DATA_COLUMN.COL_KINGAKU_KB:
                case (int)DATA_COLUMN.COL_MAKER_KB:
                case (int)DATA_COLUMN.COL_TEIKA_KB:
                    return 15.4m;
                case (int)DATA_COLUMN.COL_BIKO_KB:
                    return KESConstant.KET_SU_1024;
                case (int)DATA_COLUMN.COL_BUI_KB:
                    return KESConstant.KET_SU_6;
                case (int)DATA_COLUMN.COL_SEKISAN_BIKO_KB:
                    return KESConstant.KET_SU_40;
                default:
                    return KESConstant.DECIMAL_ZERO;
            }
        }

        /// <summary>
        /// Hides this window while the modal edit dialog runs; ShowDialog blocks until the dialog
        /// closes, then the window is shown again.
        /// </summary>
        private void torikomiDataKakou_Click(object sender, RoutedEventArgs e)
        {
            X050_010_ExcelEdit form = new X050_010_ExcelEdit();

            this.Hide();

            // Setting Owner ties the dialog to this window even though this window is hidden while
            // the dialog is open.
            form.Owner = this;
            form.ShowDialog();

            this.Visibility = Visibility.Visible;
        }

        private void CSVHyojiSettei()
        {            
            //項目行
            rowdefTankaFileSheet.Height = new GridLength(0);

            GridUnitType gridType1 = GridUnitType.Pixel;            



            // MinHeight and Height are equal, so the window opens at its smallest allowed size.
            this.MinHeight = 660d;
            this.Height = 660d;
            rowdefTankaInFileName.Height = new GridLength(24d, gridType1);
            // The two star rows share the remaining height 542 to 10, so nearly all spare space
            // goes to the Excel display row and little to the preview row.
            rowdefExcelDisplay.Height = new GridLength(542d, GridUnitType.Star);
            rowdefSeteichi.Height = new GridLength(24d, gridType1);
            rowdefTankaFileSheet.Height = new GridLength(0);
            rowdefTankaName.Height = new GridLength(24d, gridType1);
            rowdefShosu.Height = new GridLength(154d, gridType1);
            rowdefExcelRowPresetSetsubi.Height = new GridLength(30d, gridType1);
            rowdefRowStart.Height = new GridLength(30d, gridType1);
            // 項目情報行⇒列プリセットラベル行
            rowdefColPresetLabel.Height = new GridLength(24d, gridType1);
            // 作成データ項目情報行を追加
            rowdefdetailItemInfo.Height = new GridLength(24d, gridType1);
            rowdefColInput.Height = new GridLength(106d, gridType1);
            rowdefExp5.Height = new GridLength(24d, gridType1);
            // A zero-height row hides its contents while leaving the grid layout unchanged.
            rowdefUpSign.Height = new GridLength(0d, gridType1);
            rowdefExcelDispButton.Height = new GridLength(24d, gridType1);
            rowdefExcelPreview.Height = new GridLength(10d, GridUnitType.Star);
            rowdefOKCancelButton.Height = new GridLength(45d, gridType1);
        }

       
        /// <summary>
        /// Converts each unit string in cp3FileWork to narrow width, e.g. full-width letters and
        /// digits become their half-width forms.
        /// </summary>
        private void setTaniNarrowConvertKaiso()
        {
            var cp3 = from item in this.cp3FileWork
                      select item;

            // ToArray takes a snapshot, and each item is changed in place, so the collection keeps
            // the same items.
            foreach (var item in cp3.ToArray())
            {
                item.Tani = Strings.StrConv(item.Tani, VbStrConv.Narrow, 0);
            }
        }

        /// <summary>
        /// Narrows the unit text and both unit-price unit names of every item in
        /// reuptakeExcelFileWork.
        /// </summary>
        private void setTaniNarrowConvertReuptake()
        {
            var reuptake = from item in this.reuptakeExcelFileWork
                           select item;

            // Tani is reached through a cast, so every element must be a DObjCp3ExcelFileWork or
            // derive from it, or the loop throws InvalidCastException.
            foreach (var item in reuptake.ToArray())
            {
                ((DObjCp3ExcelFileWork)item).Tani = Strings.StrConv(((DObjCp3ExcelFileWork)item).Tani, VbStrConv.Narrow, 0);
                item.Tanka1TaniNm = Strings.StrConv(item.Tanka1TaniNm, VbStrConv.Narrow, 0);
                item.Tanka2TaniNm = Strings.StrConv(item.Tanka2TaniNm, VbStrConv.Narrow, 0);
            }
        }

        /// <summary>
        /// Narrows the unit text of every item in workForImport, the data taken from the Excel
        /// sheet for import.
        /// </summary>
        private void setTaniNarrowConvert()
        {
            var excelData = from item in this.workForImport
                            select item;

            foreach (var item in excelData.ToArray())
            {
                item.Tani = Strings.StrConv(item.Tani, VbStrConv.Narrow, 0);

            }
        }

        /// <summary>
        /// Narrows the unit text of every item in cp3FileWork, in the same way as
        /// setTaniNarrowConvertKaiso.
        /// </summary>
        private void setTaniNarrowConvertCp3()
        {
            var excelData = from item in this.cp3FileWork
                            select item;

            foreach (var item in excelData.ToArray())
            {
                item.Tani = Strings.StrConv(item.Tani, VbStrConv.Narrow, 0);

            }
        }

        /// <summary>
        /// Awaits callC120_GetBukenSetei and passes its bool result back unchanged.
        /// </summary>
        private async Task<bool> getBukenSeteiAsync()
        {
            return (await this.callC120_GetBukenSetei());
        }
    }
}
