/*
 * Exports the master tables the user ticks on this ribbon window into one Excel workbook at a path
 * picked in a save dialog. The flow runs in a fixed order: show the save dialog, load master data
 * through Init, open the book from the template, and write each ticked section with its own output
 * method. Each section that is not output has its sheet name queued in deleteSheetList, and those
 * sheets are removed before the result message is shown and the book is closed. Each section also
 * sets a matching out_ flag field, so the flags and the delete list together describe what this
 * run produced.
 */
using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Runtime.Serialization.Json;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_022_MasterExcelShutsuRyoku.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_022_MasterExcelShutsuRyoku : KXamRibbonWindow
    {
        /// <summary>
        /// マスタExcel出力処理
        /// </summary>
        /// <returns>マスタデータを取得できない場合はfalse</returns>
        private async Task<bool> outputMasterExcel()
        {
            // Overall success flag. A failing section only clears it and does not stop the loop,
            // so every later section is still written. The flag decides only which message is
            // shown; the method's return value does not depend on it.
            bool rtn = true;

            // 保存ダイアログを開く
            bool? result = this.savediag.ShowDialog();
            // The delete list is reset on every call, even when the dialog is cancelled. This
            // keeps sheet names queued by an earlier run from leaking into this export.
            deleteSheetList = new List<string> { };

            //ダイアログの結果を確認
            if (result == true)
            {
                //マスタデータを取得できない場合
                if (!await this.Init())
                {
                    // If Init fails, the method returns before the cursor is changed or a workbook
                    // is opened. No file is created and there is nothing to close.
                    return false;
                }

                //ウェイトカーソル
                Mouse.OverrideCursor = Cursors.Wait;

                // A new creator is made for each export. The template's sheets are copied into the
                // book at the chosen file name, and every later write and sheet removal in this
                // method goes through this instance until CloseBook.
                this.excelCreator = new XlsxCreator();
                this.excelCreator.OpenBook(this.savediag.FileName, MST_EXCEL_TEMPLATE_PATH);

                // The part-master section needs more than its checkbox. Every one of the four
                // combo boxes must also have a SelectedValuePath that differs from
                // NEW_SELECTED_VALUE. For example, if the box is ticked but Cmb_BzMst3 still holds
                // NEW_SELECTED_VALUE, the else branch runs and the sheet is dropped without any
                // error.
                if (this.ChkBox_BzMst.IsChecked == true && this.Cmb_BzMst1.SelectedValuePath != NEW_SELECTED_VALUE &&
                    this.Cmb_BzMst2.SelectedValuePath != NEW_SELECTED_VALUE && this.Cmb_BzMst3.SelectedValuePath != NEW_SELECTED_VALUE &&
                    this.Cmb_BzMst4.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_BuzaiMaster = true;
                    // A false result from a section writer marks the whole run as failed but
                    // leaves that section's flag set to true. Its sheet stays in the workbook
                    // instead of being queued for deletion.
                    if (!this.outputBuzai_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    // Setting the flag to false and queuing the sheet name always go together in
                    // these else branches. The template sheet is then removed instead of being
                    // left empty in the output.
                    this.out_BuzaiMaster = false;
                    deleteSheetList.Add(SHEET_BUZAI_MASTER);
                }

                if (this.ChkBox_TeiKakeMst.IsChecked == true)
                {
                    this.out_TeishutsuKakeritsuMaster = true;
                    if (!this.outputTeikakeritsu_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_TeishutsuKakeritsuMaster = false;
                    deleteSheetList.Add(SHEET_TEI_KAKE_MASTER);
                }


                if (this.ChkBox_GrpMeiTa.IsChecked == true)
                {
                    this.out_GroupMei = true;
                    if (!this.outputGroupMeiTa_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_GroupMei = false;
                    deleteSheetList.Add(SHEET_GRP_MEI);
                }

                if (this.ChkBox_BukenGaiMst.IsChecked == true)
                {
                    this.out_BukenGaiyouBunsekiMaster = true;
                    if (!this.outputBukenGaiyouBunseki_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_BukenGaiyouBunsekiMaster = false;
                    deleteSheetList.Add(SHEET_BUKEN_GAIYO_BUNSEKI);
                }

                if (this.ChkBox_GentaniMst.IsChecked == true)
                {
                    this.out_GentaniMaster = true;
                    if (!this.outputGentani_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_GentaniMaster = false;
                    deleteSheetList.Add(SHEET_GENTANI);
                }

                if (this.ChkBox_YotoMst.IsChecked == true)
                {
                    this.out_YotoMaster = true;
                    if (!this.outputYoto_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_YotoMaster = false;
                    deleteSheetList.Add(SHEET_YOTO);
                }

                if (this.ChkBox_SekoMst.IsChecked == true)
                {
                    this.out_SekoMaster = true;
                    if (!this.outputSeko_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_SekoMaster = false;
                    deleteSheetList.Add(SHEET_SEKO);
                }

                // The usage/construction rate section is written only when its checkbox is ticked
                // and both of its combo boxes differ from NEW_SELECTED_VALUE. If either combo
                // holds that value, the section falls to the else branch.
                if (this.ChkBox_YoSeKakeMst.IsChecked == true && this.Cmb_YoSeKakeMst1.SelectedValuePath != NEW_SELECTED_VALUE
                    && this.Cmb_YoSeKakeMst2.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_YotoSekoBugakariMaster = true;
                    if (!this.outYotoSeko_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_YotoSekoBugakariMaster = false;
                    deleteSheetList.Add(SHEET_YOTO_SEKO_BUGAKARI);
                }

                // The sections from here through the lump-sum section follow one pattern: a ticked
                // checkbox plus a single combo box whose SelectedValuePath must differ from
                // NEW_SELECTED_VALUE.
                if (this.ChkBox_YakanKbn.IsChecked == true && this.Cmb_YakanKbn.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_YakanKubunMaster = true;
                    if (!this.outputYakan_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_YakanKubunMaster = false;
                    deleteSheetList.Add(SHEET_YAKAN_KBN);
                }

                if (this.ChkBox_KingakuTaishogai.IsChecked == true && this.Cmb_KingakuTaishogai.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_KingakuTaishogaiMaster = true;
                    if (!this.outputKingakuTaishogai_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_KingakuTaishogaiMaster = false;
                    deleteSheetList.Add(SHEET_KINGAKU_TAISHOGAI);
                }

                if (this.ChkBox_IshikiShuyaku.IsChecked == true && this.Cmb_IshikiShuyaku.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_IshikiShubetsuMaster = true;
                    if (!this.outputIshikiShuyaku_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_IshikiShubetsuMaster = false;
                    deleteSheetList.Add(SHEET_ISSHIKI_SHUYAKU);
                }

                if (this.ChkBox_KaisoHasu.IsChecked == true && this.Cmb_KaisoHasu.SelectedValuePath != NEW_SELECTED_VALUE)
                {
                    this.out_KaisoHasuMaster = true;
                    if (!this.outputKaisoHasu_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_KaisoHasuMaster = false;
                    deleteSheetList.Add(SHEET_KAISO_HASU);
                }

                if (this.ChkBox_KosuShubetsu.IsChecked == true)
                {
                    this.out_KosuShubetsuMaster = true;
                    if (!this.outputKosuShubetsu_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_KosuShubetsuMaster = false;
                    deleteSheetList.Add(SHEET_KOSU_SHUBETSU_MASTER);
                }

                // One checkbox drives three sheets. Each writer is called in turn, and a failure
                // in one still lets the next one run.
                if (this.ChkBox_Shu_Ka_Sai_Moku_Mst.IsChecked == true)
                {
                    this.out_ShumokuMaster = true;
                    if (!this.outputShumoku_MstData())
                    {
                        rtn = false;
                    }

                    this.out_KamokuMaster = true;
                    if (!this.outputKamoku_MstData())
                    {
                        rtn = false;
                    }

                    this.out_TaniHenkanMaster = true;
                    if (!this.outputSaimoku_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    // When the combined checkbox is cleared, all three flags are set to false and
                    // all three sheet names are queued together. The three sheets are never split
                    // apart by this checkbox.
                    this.out_ShumokuMaster = false;
                    this.out_KamokuMaster = false;
                    this.out_TaniHenkanMaster = false;

                    deleteSheetList.Add(SHEET_SHUMOKU_MASTER);
                    deleteSheetList.Add(SHEET_KAMOKU_MASTER);
                    deleteSheetList.Add(SHEET_SAIMOKU_MASTER);
                }

                if (this.ChkBox_TaniMst.IsChecked == true)
                {
                    this.out_TaniMaster = true;
                    if (!this.outputTani_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_TaniMaster = false;
                    deleteSheetList.Add(SHEET_TANI_MASTER);
                }

                // This checkbox sets out_TaniHenkanMaster on its own. Because it comes after the
                // combined block above, whichever value is assigned here is the one the flag keeps
                // after this method finishes.
                if (this.ChkBox_TaniHenkanMst.IsChecked == true)
                {
                    this.out_TaniHenkanMaster = true;
                    if (!this.outputTaniHenkan_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_TaniHenkanMaster = false;
                    deleteSheetList.Add(SHEET_TANI_HENKAN_MASTER);
                }

                if (this.ChkBox_RomuTnMst.IsChecked == true)
                {
                    this.out_RomuTanKaMaster = true;
                    if (!this.outputRomuTanka_MstData())
                    {
                        rtn = false;
                    }
                }
                else
                {
                    this.out_RomuTanKaMaster = false;
                    deleteSheetList.Add(SHEET_ROMU_TN_MASTER);
                }

                // 不要シートを削除
                deleteNonTargetSheet();

                // The message is shown while the workbook is still open and the wait cursor is
                // still active. It reports success only if every ticked section's writer returned
                // true.
                if (rtn)
                {
                    MessageBox.Show(Resource.Message.IB010_005, Resource.Display.DLG_SAVE, MessageBoxButton.OK, MessageBoxImage.Information);
                }
                else
                {
                    // The error path still falls through to CloseBook. Sections that did succeed
                    // are kept in the saved file; a partial failure does not discard the workbook.
                    MessageBox.Show(Resource.Message.EB010_017, Resource.Display.DLG_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                }

                // The book is closed only after the unneeded sheets have been removed and the
                // message has been shown, so the saved file reflects both the written sections and
                // the removals.
                this.excelCreator.CloseBook(true);

                //カーソルを戻す
                Mouse.OverrideCursor = null;
            }

            // The method returns true both when the dialog is cancelled and when the export ran,
            // even if some sections failed. Only a failed Init yields false; section failures are
            // reported only through the message box.
            return true;
        }
    }
}
