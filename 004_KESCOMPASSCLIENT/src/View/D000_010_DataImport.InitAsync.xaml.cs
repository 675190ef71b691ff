/*
 * Prepares the data import window and lets the user switch the target project. initAsync binds the
 * controls to the shared parameter objects and loads the base data, the rounding details and, when
 * a project number is already set, the project settings. It then sets up the external code version
 * combo and the detail learning controls, and calls setDispState last. It returns false after
 * setting DialogResult to false if any load fails. The project selection handler repeats the
 * project-dependent steps after the user picks a project in a dialog.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using Message = K_ESCOMPASS_CLIENT.Resource.Message;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>D000_010_DataImport.xaml の相互作用ロジック</summary>
    public partial class D000_010_DataImport : KXamRibbonWindow
    {
        /// <summary>
        /// 非同期初期化
        /// </summary>
        private async Task<bool> initAsync()
        {
            //部材コード参照用データ
            this.windowGrid.DataContext = torikomiParameter;
            // Both price selection boxes bind to the same compassTorikomisaki object, so a change
            // made through one box shows in the other.
            this.tankaSelectBoxCP.DataContext = compassTorikomisaki;
            this.tankaSelectBoxES.DataContext = compassTorikomisaki;
            this.takeInPlaceHeaderNes.DataContext = seltavikTorikomisaki;

            // The base data must load before anything else here, so a failure stops initialization
            // before any later query runs.
            if (!await initDataAsync())
            {
                MessageBox.Show(Message.EZ999_003
                                , Display.DLG_ERROR
                                , MessageBoxButton.OK
                                , MessageBoxImage.Error);
                // Setting DialogResult closes a window that was opened with ShowDialog, and the
                // false return value tells the caller that initialization stopped.
                this.DialogResult = false;
                return false;
            }
            // A null result means the rounding detail query failed, which is handled the same way
            // as a failed base data load.
            IEnumerable<UdtMstHasuKbnDetail> mstHasuKbnDetailList = await getHasuKbnDetail();
            if (mstHasuKbnDetailList == null)
            {
                MessageBox.Show(Message.EZ999_003
                                , Display.DLG_ERROR
                                , MessageBoxButton.OK
                                , MessageBoxImage.Error);
                this.DialogResult = false;
                return false;
            }

            // hasuKeisan is only usable after Initialize has received the loaded rounding details.
            this.hasuKeisan = new HasuKeisan();
            this.hasuKeisan.Initialize(mstHasuKbnDetailList);

            // Project settings are loaded here only when a project number is already known;
            // otherwise they are loaded once the user picks a project.
            if (torikomiParameter.BUKEN_NO != null)
            {
                bukenSetei = await getBukenSeteiDataAsync();

                if (bukenSetei == null)
                {
                    MessageBox.Show(Message.EZ999_003
                                    , Display.DLG_ERROR
                                    , MessageBoxButton.OK
                                    , MessageBoxImage.Error);
                    this.DialogResult = false;
                    return false;
                }
            }
            // 外部区分マスタの読込
            this.setVirsionCombo();

            // 外部区分マスタが存在する場合の判定
            if (await setOutCompMstVersionComboAsync())
            {
                // This flag records whether external code masters exist, so later steps know
                // whether they can be referenced.
                this.gaibuBuzaiCdMstExist = true;
                // The && binds tighter than ||, so as written the type value 5 selects the second
                // version even when the system is not Symetec.
                if ((((App)Application.Current).SystemType == ClientConstant.SystemType.Symetec)
                    && (0 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN
                    || 5 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN))
                {
                    // Index 1 is the second entry in the version combo.
                    outCompMstVersion.SelectedIndex = 1;
                }
            }
            else
            {
                // With no external master, CODE_HENKAN_FLG is set to true and the master is marked
                // as not referable.
                torikomiParameter.CODE_HENKAN_FLG = true;
                // 外部区分マスタが存在しない場合は参照できないようにしておく
                this.gaibuBuzaiCdMstExist = false;
            }


            // 明細学習マスタの存在判定
            if (!await setMeisaiGakushuMasterComboBoxAsync())
            {
                // 明細学習コンボボックスはなしにする工程を追加
                torikomiParameter.MEISAIGAKUSHU_SHIYO_FLG = true;
                // When no detail learning master exists, both option buttons and the learning
                // combo are disabled.
                this.action2.IsEnabled = false;
                this.notAction2.IsEnabled = false;
                this.detailedStudy.IsEnabled = false;
                // 明細学習使用フラグがfalseの時は、文字認識使用フラグをfalse
                torikomiParameter.MOJININSHIKI_SHIYO_FLG = true;
            }
            else
            {
                this.action2.IsEnabled = true;
                this.notAction2.IsEnabled = true;
                // プロジェクト集計明細(UT-0007)、発注書明細(UT-0008)、機器表(UT-0006)の場合、
                // 明細学習使用区分に「無」を初期表示
                if (((App)Application.Current).SystemType == ClientConstant.SystemType.Symetec)
                {
                    // The data type combo must already have a selected item here, because it is
                    // cast to UdtHanyoNameRet.
                    if (0 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN
                        || 3 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN
                        || 5 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN
                        || 7 == ((UdtHanyoNameRet)dataType.SelectedItem).HANYO_MEISHO_KBN)
                    {
                        // Checking action2 and selecting index 1 make up the initial "無" display
                        // described in the comment above.
                        action2.IsChecked = true;
                        detailedStudy.SelectedIndex = 1;
                    }
                    // The selection handler is called directly with null event arguments, after
                    // the checks above have been set.
                    dataType_SelectionChanged(dataType, null);

                }
            }

            // 取込形式が詳細品名集計形式の場合のみ読込行ID-No取得
            if (torikomiParameter.DATA_KEISHIKI == 204)
            {
                // getGyoIdNo is awaited only when DATA_KEISHIKI is 204.
                await getGyoIdNo();
            }

            // Display state is refreshed once, after every flag and control above has been set.
            this.setDispState();

            return true;
        }

        /// <summary>
        /// 案件取得ボタンクリック（表示用）
        /// </summary>
        private async void execProjectInfInquiryClik()
        {
            // The project dialog is opened in update mode, and this window is its owner.
            C010_010_ProjectBuken dialog = new C010_010_ProjectBuken(C010_010_ProjectBuken.EDIT_FLG.UPDATE, false);
            dialog.Owner = this;
            dialog.ShowDialog();

            // If the dialog is cancelled or closed without a true result, the current parameters
            // stay unchanged.
            if (dialog.DialogResult != true) return;

            torikomiParameter.PROJECT_NO = dialog.BukenInf.PROJECT_NO;
            torikomiParameter.BUKEN_NO = dialog.BukenInf.BUKEN_NO;
            // The stored name joins the two name parts with no separator, so "A" and "B" become
            // "AB"; a null part adds nothing.
            torikomiParameter.BUKEN_NM = dialog.BukenInf.BUKEN_NM_1 + dialog.BukenInf.BUKEN_NM_2;
            torikomiParameter.SHITEN_CD = dialog.BukenInf.SHITEN_CD;
            torikomiParameter.MITSUMORIKI_KBN = dialog.BukenInf.MITSUMORIKI_KBN;
            torikomiParameter.SEDAI_KANRI_NO = dialog.BukenInf.SEDAI_KANRI_NO;
            newBukenCodeText.Text = dialog.BukenInf.MITSUMORICODE_TXT;

            // The full project record is kept only under the Escompass_SnPlus option code.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.Escompass_SnPlus)
            {
                this.ioPjBkInf = dialog.BukenInf;
            }

            // Project settings are reloaded for the newly chosen project, and a null result closes
            // the window.
            bukenSetei = await getBukenSeteiDataAsync();

            if (bukenSetei == null)
            {
                MessageBox.Show(Message.EZ999_003
                   , Display.DLG_ERROR
                   , MessageBoxButton.OK
                   , MessageBoxImage.Error);
                this.DialogResult = false;
                return;
            }

            // 外部区分マスタが存在する場合の判定
            if (await setOutCompMstVersionComboAsync())
            {
                // The external master check is repeated because its result can change with the
                // chosen project.
                this.gaibuBuzaiCdMstExist = true;
            }
            else
            {
                torikomiParameter.CODE_HENKAN_FLG = true;
                // 外部区分マスタが存在しない場合は参照できないようにしておく
                this.gaibuBuzaiCdMstExist = false;
            }

            // 明細学習マスタの存在判定
            if (!await setMeisaiGakushuMasterComboBoxAsync())
            {
                // 明細学習コンボボックスはなしにする工程を追加
                torikomiParameter.MEISAIGAKUSHU_SHIYO_FLG = true;
                // These are the same detail learning rules as in initAsync, but here the learning
                // combo is turned back on when a master exists.
                this.action2.IsEnabled = false;
                this.notAction2.IsEnabled = false;
                this.detailedStudy.IsEnabled = false;
                // 明細学習使用フラグがfalseの時は、文字認識使用フラグをfalse
                torikomiParameter.MOJININSHIKI_SHIYO_FLG = true;
            }
            else
            {
                this.action2.IsEnabled = true;
                this.notAction2.IsEnabled = true;
                this.detailedStudy.IsEnabled = true;
            }

            // Display state is refreshed after the new project's settings and flags have been
            // applied.
            this.setDispState();

            return;
        }

        /// <summary>
        /// OKボタンクリック
        /// </summary>
        private async void okButtonClick()
        {
            // The OK processing is awaited so that it finishes before this handler ends.
            await execOKClik();
        }
    }

}
