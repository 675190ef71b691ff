/*
 * Switches the row attribute of every row in the spread's selected range to the requested kind,
 * working on the Uchiwake or Meisai view according to DataKbn. Each branch first validates every
 * selected row and its detail rows through CanChangeRowZokusei. It then maps the kind to a mode,
 * may warn or ask before going on, and rewrites each row, clearing dependent values first when a
 * mode applies. The grid design is refreshed when rows enter or leave attribute 2. Afterwards the
 * window's row-attribute state is renewed, an undo step is pushed only if some row really changed,
 * and focus goes back to the grid.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Threading.Tasks;
using System.Windows.Interop;
using GrapeCity.Windows.SpreadGrid;

using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_MitsumoriPanel.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_MitsumoriPanel : UserControl, INotifyPropertyChanged
    {
		/// <summary>
        /// 行属性の変更をおこなう。
        /// </summary>
        /// <param name="kbn">行属性</param>
        /// <returns></returns>
        private async Task<Boolean> SetRowZokusei(E010_MitsumoriCommon.ROW_ZOKUSEI_KBN kbn)
        {
            // Grid whose selected range decides which rows are changed; its ActiveRowIndex is also
            // passed to the window at the end.
            var spread = this.Spread;
            var dataChanged = false;
            // Stays null for any kind other than MEISAI, COMMENT_C and COMMENT_P, and a null mode
            // skips the reset and clearing calls in the rewrite loop.
            int? zokuseiMode = null;
            // Once set it is never cleared, so SetSpreadDesign runs on the iteration that set it
            // and on every later one.
            Boolean setComment = false;

            switch (this.DataKbn)
            {
                case E010_MitsumoriCommon.DATA_KBN.UCHIWAKE:
                    // Each returned view carries a base record (UchiwakeKihon) and its detail
                    // rows, and both are checked before anything is written.
                    var uChilds = this.DataControl.GetUMainViewByAllRange(spread, true);
                    var selection = uChilds.Select(A => A.UchiwakeKihon).ToArray();
                    // Validation covers the whole selection and all detail rows before any row is
                    // modified, so a refusal leaves every row untouched and returns false.
                    if (!this.CanChangeRowZokusei(selection, kbn)) return false;
                    foreach (var item in uChilds)
                    {
                        // Copies the dictionary values into an array so the detail rows can be
                        // checked with the same method as the base records.
                        var dChilds = item.UchiwakeDetail.Values.Select(A => A).ToArray();
                        if (!this.CanChangeRowZokusei(dChilds, kbn)) return false;
                    }

                    // Maps the requested kind to the numeric mode used by ResetZokuseiFromKei and
                    // ClearTankaCommentToUchiwake; for example, COMMENT_C gives 1.
                    switch(kbn)
                    {
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI:
                            zokuseiMode = 0;
                            break;
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C:
                            zokuseiMode = 1;
                            break;
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P:
                            zokuseiMode = 2;
                            break;
                        // Any other kind gets no mode; instead the selection is checked for rows
                        // whose UCHIWAKE_ZOKUSEI_KBN is neither 3 nor 4 and whose KanriRowState is
                        // not "N".
                        default:
                            bool needsToConfirm;
                            IEnumerable<VmUchiwakeView> found;

                            // With the STANDARD option code, such rows block the change outright
                            // with a warning; otherwise they only prompt when the
                            // ENV_OUTPUT_WARNING_MEISAI_TO_KEI setting is on.
                            if (ClientConstant.OPT_CODE.STANDARD == ((App)System.Windows.Application.Current).OptionCode)
                            {
                                // The query is lazy, so Any() below runs it and stops at the first
                                // match. For example, selected rows with attributes 3, 0 and 4,
                                // none in state "N", match on the second row.
                                found =
                                    uChilds
                                        .Where(item => item.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 3)
                                        .Where(item => item.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 4)
                                        .Where(item => item.KanriRowState != "N");
                                needsToConfirm = found.Any();
                                if (needsToConfirm)
                                {
                                    MessageBox.Show(this.Win,
                                        Resource.Message.WE010_006,
                                        Resource.Display.DLG_MESSAGE,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);

                                    // Returns before anything is written, so no refresh or undo
                                    // step happens.
                                    return (false);
                                }
                            }
                            else
                            {
                                // When this setting is off, the change goes ahead without any
                                // check.
                                if (Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI)
                                {
                                    found =
                                        uChilds
                                            .Where(item => item.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 3)
                                            .Where(item => item.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 4)
                                            .Where(item => item.KanriRowState != "N");
                                    needsToConfirm = found.Any();
                                    if (needsToConfirm)
                                    {
                                        var res = MessageBox.Show(this.Win,
                                            Resource.Message.QE010_025,
                                            Resource.Display.DLG_MESSAGE,
                                            MessageBoxButton.YesNo,
                                            MessageBoxImage.Question);

                                        // Only an explicit No cancels; Yes continues to the
                                        // rewrite loop.
                                        if (res == MessageBoxResult.No)
                                        {
                                            return (false);
                                        }
                                    }
                                }
                            }

                            break;
                        }
                    foreach (VmUchiwakeView uChild in uChilds)
                    {
                        // Reset and clearing run before SetUchiwakeRowZokusei, so they act on the
                        // row while its previous attribute is still in place.
                        if (zokuseiMode != null)
                        {
                            var dChilds = uChild.UchiwakeDetail.Values.Select(A => A).ToArray();
                            this.ResetZokuseiFromKei(uChild.UchiwakeKihon, dChilds, zokuseiMode);
                            this.ClearTankaCommentToUchiwake(uChild.UchiwakeKihon, dChilds, zokuseiMode);
                        }

                        // Compares the old attribute with the requested kind. The test is true
                        // when a row leaves attribute 2 for anything but COMMENT_P, or enters
                        // COMMENT_P from another attribute. For example, attribute 0 with
                        // COMMENT_P sets the flag, while attribute 2 with COMMENT_P does not.
                        if ((uChild.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN == 2 && kbn != E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P)
                            || (uChild.UchiwakeKihon.UCHIWAKE_ZOKUSEI_KBN != 2 && kbn == E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P))
                        {
                            setComment = true;
                        }

                        // A true result from any row marks the whole operation as changed, which
                        // later decides whether an undo step is pushed.
                        if (this.DataControl.SetUchiwakeRowZokusei(uChild.UchiwakeKihon, kbn))
                        {
                            dataChanged = true;
                        }

                        if(setComment)
                        {
                            this.SetSpreadDesign();
                        }
                    }

                    break;
                // Same flow as the Uchiwake branch, applied to Meisai views, MEISAI_ZOKUSEI_KBN
                // and ClearTankaCommentToMeisai.
                case E010_MitsumoriCommon.DATA_KBN.MEISAI:
                    var mChilds = this.DataControl.GetMMainViewByAllRange(spread, true);
                    var selectionM = mChilds.Select(A => A.MeisaiKihon).ToArray();
                    // As above, all selected rows and their detail rows must pass before anything
                    // is written.
                    if (!this.CanChangeRowZokusei(selectionM, kbn)) return false;
                    foreach (var item in mChilds)
                    {
                        var dChilds = item.MeisaiDetail.Values.Select(A => A).ToArray();
                        if (!this.CanChangeRowZokusei(dChilds, kbn)) return false;
                    }

                    switch (kbn)
                    {
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.MEISAI:
                            zokuseiMode = 0;
                            break;
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_C:
                            zokuseiMode = 1;
                            break;
                        case E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P:
                            zokuseiMode = 2;
                            break;
                        // Same rule as above: STANDARD blocks with a warning, and other option
                        // codes ask only when ENV_OUTPUT_WARNING_MEISAI_TO_KEI is on.
                        default:
                            bool needsToConfirm;
                            IEnumerable<VmMeisaiView> found;

                            if (ClientConstant.OPT_CODE.STANDARD == ((App)System.Windows.Application.Current).OptionCode)
                            {
                                found =
                                    mChilds
                                        .Where(item => item.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 3)
                                        .Where(item => item.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 4)
                                        .Where(item => item.KanriRowState != "N");
                                needsToConfirm = found.Any();
                                if (needsToConfirm)
                                {
                                    MessageBox.Show(this.Win,
                                        Resource.Message.WE010_006,
                                        Resource.Display.DLG_MESSAGE,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Warning);

                                    return (false);
                                }
                            }
                            else
                            {
                                if (Properties.Settings.Default.ENV_OUTPUT_WARNING_MEISAI_TO_KEI)
                                {
                                    found =
                                        mChilds
                                            .Where(item => item.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 3)
                                            .Where(item => item.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 4)
                                            .Where(item => item.KanriRowState != "N");
                                    needsToConfirm = found.Any();
                                    if (needsToConfirm)
                                    {
                                        var res = MessageBox.Show(this.Win,
                                            Resource.Message.QE010_025,
                                            Resource.Display.DLG_MESSAGE,
                                            MessageBoxButton.YesNo,
                                            MessageBoxImage.Question);

                                        if (res == MessageBoxResult.No)
                                        {
                                            return (false);
                                        }
                                    }
                                }
                            }

                            break;
                    }

                    foreach (var mChild in mChilds)
                    {
                        // As above, reset and clearing run before the new attribute is written.
                        if (zokuseiMode != null)
                        {
                            var dChilds = mChild.MeisaiDetail.Values.Select(A => A).ToArray();
                            this.ResetZokuseiFromKei(mChild.MeisaiKihon, dChilds, zokuseiMode);
                            this.ClearTankaCommentToMeisai(mChild.MeisaiKihon, dChilds, zokuseiMode);
                        }

                        // Same transition test on MEISAI_ZOKUSEI_KBN, evaluated before
                        // SetMeisaiRowZokusei changes it.
                        if ((mChild.MeisaiKihon.MEISAI_ZOKUSEI_KBN == 2 && kbn != E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P)
                            || (mChild.MeisaiKihon.MEISAI_ZOKUSEI_KBN != 2 && kbn == E010_MitsumoriCommon.ROW_ZOKUSEI_KBN.COMMENT_P))
                        {
                            setComment = true;
                        }

                        if (this.DataControl.SetMeisaiRowZokusei(mChild.MeisaiKihon, kbn))
                        {
                            dataChanged = true;
                        }

                        if (setComment)
                        {
                            this.SetSpreadDesign();
                        }
                    }

                    break;
            }
            // Any other DataKbn skips both branches and still reaches this point. The window
            // renews its row-attribute state for the active row so it reflects the rows just
            // rewritten.
            this.Win.RenewRowZokusei(spread.ActiveRowIndex);
            // A selection where no Set call reported a change adds no undo entry.
            if (dataChanged)
            {
                this.Win.ActivePanel.PushUndo(true);
            }
            // Focus goes to the active panel's grid, which is reached through the window rather
            // than through this.Spread.
            this.Win.ActivePanel.Spread.Focus();
            // True means the change ran, even when no row actually changed. False comes only from
            // a failed check or a blocked or cancelled warning.
            return true;
        }


    }
}
