/*
 * Reconfigures the controls of the data-export window to match the export settings held in
 * DataExportInf. setGuiFromComboSelect reads DataExportInf.SelectDataFormat and runs the first
 * matching branch, tested in this order: format 0, any format that isBCSDataFormat accepts, then
 * 2, 3, 4, 202 and 10. Each branch sets the visibility, enabled state and checked state of a
 * common set of controls, so calling it after a format change replaces the previous format's
 * layout, while a format matching no branch leaves every control as it was. Remembered per-format
 * nullable values (the isTankaTekyo_* and isCommentPOutput_* fields) seed the unit-price radio
 * buttons and the comment checkbox, with fixed defaults when they hold no value.
 * setGuiFromUchiwakeSelectRadioButton enables the item selector only when DataExportInf.ItemRange
 * is true and otherwise clears the chosen uchiwake list.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// H000_010_DataExport.xaml の相互作用ロジック
    /// </summary>
    public partial class H000_010_DataExport : H000_FileExportBase
    {
        #region プライベートメソッド

        /// <summary>
        /// コンボボックスの選択値によって行う
        /// </summary>
        private void setGuiFromComboSelect()
        {
            // Format 0 is the only branch where both unit-price radio buttons stay visible and
            // editable, prefilled from the isTankaTekyo_CINET value.
            if (DataExportInf.SelectDataFormat == 0)
            {
                offerAgancyTitle.Visibility = Visibility.Visible;
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = false;
                // Index -1 clears the provider agency selection, so a choice made under the
                // previous format does not carry over into this one.
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = true;
                // Three-way rule for the nullable value: null or true checks the first option and
                // false checks the second, so a format never chosen before starts on the first
                // option.
                if (isTankaTekyo_CINET.HasValue)
                {
                    if (isTankaTekyo_CINET == true)
                    {
                        offerUnitPrice1.IsChecked = true;
                        offerUnitPrice2.IsChecked = false;
                    }
                    else
                    {
                        offerUnitPrice1.IsChecked = false;
                        offerUnitPrice2.IsChecked = true;
                    }
                }
                else
                {
                    offerUnitPrice1.IsChecked = true;
                    offerUnitPrice2.IsChecked = false;
                }
                offerUnitPrice1.IsEnabled = true;
                offerUnitPrice1.Visibility = Visibility.Visible;
                offerUnitPrice2.IsEnabled = true;
                offerUnitPrice2.Visibility = Visibility.Visible;
                offerUnitPrice.IsEnabled = true;
                offerUnitPrice.Visibility = Visibility.Visible;
                // Version controls are disabled here and in every other branch, and the master
                // version selection is reset to nothing.
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                // The item range and data offer radio buttons are reset to fixed defaults each
                // time this runs, discarding whatever the user had picked for them.
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                // The HasValue test makes a missing remembered value show as unchecked (false)
                // rather than passing null into the checkbox's nullable IsChecked.
                if (isCommentPOutput_CINET.HasValue)
                {
                    CommentPOut.IsChecked = isCommentPOutput_CINET;
                }
                else
                {
                    CommentPOut.IsChecked = false;
                }
                // Collapsed removes these optional outputs from the layout entirely, so the
                // remaining controls close up around them.
                ShitamitsumoriOutput.Visibility = Visibility.Collapsed;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Visible;
                hyojynTxtCombo.Visibility = Visibility.Collapsed;
                dataOfferTitle.Visibility = Visibility.Collapsed;
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
                return;
            }

            // This test runs before the literal checks for 2, 3, 4, 202 and 10, so any format it
            // accepts takes this branch even if a later branch also names that number.
            if (isBCSDataFormat())
            {
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = false;
                provAgencyList.SelectedIndex = -1;
                offerAgancyTitle.Visibility = Visibility.Visible;
                provAgencyList.IsEnabled = true;
                // Same null, true and false rule as the format 0 branch, but read from the BCA
                // values.
                if (isTankaTekyo_BCA.HasValue)
                {
                    if (isTankaTekyo_BCA == true)
                    {
                        offerUnitPrice1.IsChecked = true;
                        offerUnitPrice2.IsChecked = false;
                    }
                    else
                    {
                        offerUnitPrice1.IsChecked = false;
                        offerUnitPrice2.IsChecked = true;
                    }
                }
                else
                {
                    offerUnitPrice1.IsChecked = true;
                    offerUnitPrice2.IsChecked = false;
                }
                // Both radio buttons are collapsed and disabled yet still receive a checked state,
                // so the remembered BCA choice decides the state even though the user cannot see
                // or change it.
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice1.Visibility = Visibility.Collapsed;
                offerUnitPrice2.IsEnabled = false;
                offerUnitPrice2.Visibility = Visibility.Collapsed;
                offerUnitPrice.IsEnabled = true;
                offerUnitPrice.Visibility = Visibility.Collapsed;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                if (isCommentPOutput_BCA.HasValue)
                {
                    CommentPOut.IsChecked = isCommentPOutput_BCA;
                }
                else
                {
                    CommentPOut.IsChecked = false;
                }
                ShitamitsumoriOutput.Visibility = Visibility.Collapsed;
                // BuiMeishogedanOutput is made visible only in this branch; every other branch
                // collapses it.
                BuiMeishogedanOutput.Visibility = Visibility.Visible;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Visible;
                // Within the BCS branch, format 205 shows the part-name option but collapses the
                // code output option that the other BCS formats show.
                if (DataExportInf.SelectDataFormat == 205)
                {
                    BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                }
                provAgencyTitle.Visibility = Visibility.Visible;
                hyojynTxtCombo.Visibility = Visibility.Collapsed;
                dataOfferTitle.Visibility = Visibility.Collapsed;
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
                return;
            }

            if (DataExportInf.SelectDataFormat == 2)
            {
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = false;
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = true;
                offerAgancyTitle.Visibility = Visibility.Visible;
                // Compact form of the same default rule: a null isTankaTekyo_RIBC becomes true, so
                // the first option is checked.
                offerUnitPrice1.IsChecked = isTankaTekyo_RIBC ?? true;
                offerUnitPrice2.IsChecked = !offerUnitPrice1.IsChecked;
                // Unlike format 0, the buttons are visible but disabled, so the remembered choice
                // is shown without being editable.
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice1.Visibility = Visibility.Visible;
                offerUnitPrice2.IsEnabled = false;
                offerUnitPrice2.Visibility = Visibility.Visible;
                offerUnitPrice.IsEnabled = true;
                offerUnitPrice.Visibility = Visibility.Visible;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                // The null-coalescing operator gives the same result as the HasValue test in the
                // other branches: a missing value shows as unchecked.
                CommentPOut.IsChecked = isCommentPOutput_RIBC ?? false;
                ShitamitsumoriOutput.Visibility = Visibility.Collapsed;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Visible;
                hyojynTxtCombo.Visibility = Visibility.Collapsed;
                dataOfferTitle.Visibility = Visibility.Collapsed;
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
                return;
            }

            // Format 3 uses no unit-price choice or provider agency: the list is disabled and the
            // related controls are Hidden, which keeps their layout space, unlike Collapsed.
            if (DataExportInf.SelectDataFormat == 3)
            {
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = false;
                offerUnitPrice1.IsChecked = true;
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice2.IsChecked = false;
                offerUnitPrice2.IsEnabled = false;
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = false;
                offerAgancyTitle.Visibility = Visibility.Hidden;
                offerUnitPrice1.Visibility = Visibility.Hidden;
                offerUnitPrice2.Visibility = Visibility.Hidden;
                offerUnitPrice.Visibility = Visibility.Hidden;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                // The comment checkbox is both hidden and forced off, so no remembered comment
                // value applies to this format.
                CommentPOut.Visibility = Visibility.Hidden;
                CommentPOut.IsChecked = false;
                ShitamitsumoriOutput.Visibility = Visibility.Collapsed;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Visible;
                hyojynTxtCombo.Visibility = Visibility.Collapsed;
                dataOfferTitle.Visibility = Visibility.Collapsed;
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
                return;
            }

            // Only the branches for 4, 202 and 10 set the four CP controls, so the other branches
            // leave them in whatever state an earlier call left them.
            if (DataExportInf.SelectDataFormat == 4)
            {
                tanka3CP.Visibility = Visibility.Visible;
                tanka4CP.Visibility = Visibility.Visible;
                motoTei3CP.Visibility = Visibility.Visible;
                motoTei4CP.Visibility = Visibility.Visible;
                selectDetailsLevel.IsEnabled = true;
                // The master version control is enabled from this format on, but its selection is
                // still cleared below, so the user starts with nothing chosen.
                selectMasterVer.IsEnabled = true;
                offerUnitPrice1.IsEnabled = true;
                offerUnitPrice2.IsEnabled = true;
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = false;
                offerAgancyTitle.Visibility = Visibility.Visible;
                // The unit-price buttons end up disabled, hidden and fixed on the first option,
                // whatever the earlier enable lines set.
                offerUnitPrice1.IsChecked = true;
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice1.Visibility = Visibility.Hidden;
                offerUnitPrice2.IsChecked = false;
                offerUnitPrice2.IsEnabled = false;
                offerUnitPrice2.Visibility = Visibility.Hidden;
                offerUnitPrice.Visibility = Visibility.Hidden;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                if (isCommentPOutput_COMPASSTXT.HasValue)
                {
                    CommentPOut.IsChecked = isCommentPOutput_COMPASSTXT;
                }
                else
                {
                    CommentPOut.IsChecked = false;
                }
                // ShitamitsumoriOutput is visible only for format 4; format 202 hides it and every
                // other branch collapses it.
                ShitamitsumoriOutput.Visibility = Visibility.Visible;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Collapsed;
                hyojynTxtCombo.Visibility = Visibility.Visible;
                // Both arms set Collapsed, so the data offer title is hidden whatever the
                // application's SystemType is.
                if (((App)Application.Current).SystemType == 0)
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
                return;
            }

            // Format 202 is the same as format 4 except that it hides the four CP controls, reads
            // the comment value from the RNCP field, and shows unitPriceTwoUnset.
            if (DataExportInf.SelectDataFormat == 202)
            {
                tanka3CP.Visibility = Visibility.Hidden;
                tanka4CP.Visibility = Visibility.Hidden;
                motoTei3CP.Visibility = Visibility.Hidden;
                motoTei4CP.Visibility = Visibility.Hidden;
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = true;
                offerUnitPrice1.IsEnabled = true;
                offerUnitPrice2.IsEnabled = true;
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = false;
                offerAgancyTitle.Visibility = Visibility.Visible;
                offerUnitPrice1.IsChecked = true;
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice1.Visibility = Visibility.Hidden;
                offerUnitPrice2.IsChecked = false;
                offerUnitPrice2.IsEnabled = false;
                offerUnitPrice2.Visibility = Visibility.Hidden;
                offerUnitPrice.Visibility = Visibility.Hidden;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                if (isCommentPOutput_RNCP.HasValue)
                {
                    CommentPOut.IsChecked = isCommentPOutput_RNCP;
                }
                else
                {
                    CommentPOut.IsChecked = false;
                }
                // Hidden rather than Collapsed keeps the option's space in the layout while hiding
                // it.
                ShitamitsumoriOutput.Visibility = Visibility.Hidden;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Collapsed;
                hyojynTxtCombo.Visibility = Visibility.Visible;
                if (((App)Application.Current).SystemType == 0)
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                // This is the only branch that shows unitPriceTwoUnset; every other branch
                // collapses it.
                unitPriceTwoUnset.Visibility = Visibility.Visible;
                return;
            }

            // Format 10 matches format 4, including the COMPASSTXT comment value, except that
            // ShitamitsumoriOutput is collapsed; as the last branch it needs no return.
            if (DataExportInf.SelectDataFormat == 10)
            {
                tanka3CP.Visibility = Visibility.Visible;
                tanka4CP.Visibility = Visibility.Visible;
                motoTei3CP.Visibility = Visibility.Visible;
                motoTei4CP.Visibility = Visibility.Visible;
                selectDetailsLevel.IsEnabled = true;
                selectMasterVer.IsEnabled = true;
                offerUnitPrice1.IsEnabled = true;
                offerUnitPrice2.IsEnabled = true;
                provAgencyList.SelectedIndex = -1;
                provAgencyList.IsEnabled = false;
                offerAgancyTitle.Visibility = Visibility.Visible;
                offerUnitPrice1.IsChecked = true;
                offerUnitPrice1.IsEnabled = false;
                offerUnitPrice1.Visibility = Visibility.Hidden;
                offerUnitPrice2.IsChecked = false;
                offerUnitPrice2.IsEnabled = false;
                offerUnitPrice2.Visibility = Visibility.Hidden;
                offerUnitPrice.Visibility = Visibility.Hidden;
                version.IsEnabled = false;
                selectVersion.IsEnabled = false;
                selectMasterVer.SelectedIndex = -1;
                itemRange1.IsChecked = true;
                itemRange2.IsChecked = false;
                dataOffer1.IsChecked = false;
                dataOffer2.IsChecked = true;
                CommentPOut.Visibility = Visibility.Visible;
                if (isCommentPOutput_COMPASSTXT.HasValue)
                {
                    CommentPOut.IsChecked = isCommentPOutput_COMPASSTXT;
                }
                else
                {
                    CommentPOut.IsChecked = false;
                }
                ShitamitsumoriOutput.Visibility = Visibility.Collapsed;
                BuiMeishogedanOutput.Visibility = Visibility.Collapsed;
                BcsShumokuKamokuSaimokuBuiCdOutPut.Visibility = Visibility.Collapsed;
                provAgencyTitle.Visibility = Visibility.Collapsed;
                hyojynTxtCombo.Visibility = Visibility.Visible;
                if (((App)Application.Current).SystemType == 0)
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                else
                {
                    dataOfferTitle.Visibility = Visibility.Collapsed;
                }
                unitPriceTwoUnset.Visibility = Visibility.Collapsed;
            }
        }

        /// <summary>
        /// 内訳選択のラジオボタン設定値によって行う
        /// </summary>
        private void setGuiFromUchiwakeSelectRadioButton()
        {
            // Testing for equality with true sends every other value down the disabling path,
            // including null if the property is nullable.
            if (DataExportInf.ItemRange == true)
            {
                itemSelect.IsEnabled = true;
                return;
            }
            itemSelect.IsEnabled = false;
            // Clearing the list when the item range option is not chosen means any uchiwake items
            // picked earlier are dropped rather than kept for a later export.
            DataExportInf.UchiwakeNoList = (IEnumerable<UdtReadUchiwakeTreeRet>)null;
        }
        #endregion
    }
}
