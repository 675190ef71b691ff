/*
 * Runs the spreadsheet editing functions of the estimate input window on its active panel,
 * choosing the function from a COMPASS_FUNCTION value passed as the command parameter. CanExecute
 * applies a fixed chain of checks, and the first one that matches decides the result: panel state
 * first, then an option-code rule, then conditions for particular functions. Execute clears the
 * panel's undo information and then awaits the panel or window method that matches the value.
 * Every check and action reads Win.ActivePanel when it runs, so the command acts on whichever
 * panel is active at that moment.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Input;
using COMPASS_FUNCTION = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.COMPASS_FUNCTION;
using DATA_KBN = K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon.DATA_KBN;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 見積編集機能の実行処理
    /// </summary>
    public class E010_010_CompassFunction : ICommand
    {
        /// <summary>
        /// The owning input window; the command keeps no panel reference of its own and asks this
        /// window for its ActivePanel on every call.
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        public E010_010_CompassFunction(E010_010_InputMitsumori win)
        {
            Win = win;
        }

        #region ICommand メンバ

        /// <summary>
        /// Hooking into CommandManager.RequerySuggested lets WPF re-run CanExecute on input and
        /// focus changes, so bound buttons and menu items update without this class raising the
        /// event itself.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// The checks run in this order: null parameter, missing panel, visible name sheet, locked
        /// panel, the option-specific rule, then per-function conditions. The parameter must be a
        /// boxed COMPASS_FUNCTION, because each cast unboxes it.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            if (Win.ActivePanel == null)
            {
                return false;
            }

            // カレンダー等の別画面が開いているときはスキップ
            if (Win.ActivePanel.spreadMeisho.IsVisible)
            {
                return false;
            }
            
            // ﾁｪｯｸ処理は隠しでも動くようにする
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                // When the panel is disabled, not editable or changing its tree, the zero check is
                // allowed at once and skips every later rule.
                if ((COMPASS_FUNCTION)parameter == COMPASS_FUNCTION.ZERO_CHECK)
                {
                    return true;
                }
            }
         
            // On the same locked panel, only the edit-mode switch goes on to the later checks. For
            // example, HENSHU_MODE_CHANGE with CanEdit false reaches the switch's default and
            // returns true, unless the option rule below stops it.
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                if ((COMPASS_FUNCTION)parameter != COMPASS_FUNCTION.HENSHU_MODE_CHANGE)
                {
                    return false;
                }
            }

            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.FMSF005)
            {
                // 【独自対応】
                // 編集モードでなくても、特定のコマンドのみ発行できるようにする】
                // ※A,Fプランは編集モードでない時も特定の機能が使いたいらしい
                if ((COMPASS_FUNCTION)parameter == COMPASS_FUNCTION.HENSHU_MODE_CHANGE)
                {
                    // The condition reduces to IsReadOnly or not IsHaitaOn, so under this option
                    // the mode switch needs a panel that is not read-only and has IsHaitaOn set.
                    if (Win.ActivePanel.IsReadOnly || (!Win.ActivePanel.IsHaitaOn && !Win.ActivePanel.IsReadOnly))
                    {
                        return false;
                    }
                }
            }

            switch ((COMPASS_FUNCTION)parameter)
            {
                case COMPASS_FUNCTION.MEISAI_ADD_UP:
                    //明細追加モードの場合は実行できない
                    if (Win.ActivePanel.DataKbn == DATA_KBN.MEISAI)
                    {
                        return false;
                    }
                    break;
                case COMPASS_FUNCTION.DELETE_SURYO_ZERO:
                    // 工事選択範囲をチェック
                    if ((int)Win.ActivePanel.DataKbn != (int)DATA_KBN.KOJI)
                    {
                        // データ区分が工事以外は動かさない
                        return false;
                    }
                    // The command needs at least one selection, and the first selected range must
                    // be a plain cell range; any other range type is refused.
                    if (Win.ActivePanel.Spread.SelectedRanges.Count == 0
                     || Win.ActivePanel.Spread.SelectedRanges[0].RangeType != CellRangeType.CellRange)
                    {
                        // 明細行が存在しなければ
                        return false;
                    }
                    if (Win.MitViewModel.IsFilter == true || Win.MitViewModel.IsSort == true)
                    {
                        // フィルタ、ソートしていたら使わせない
                        return false;
                    }
                    break;
                case COMPASS_FUNCTION.GENKAISO_CAL:
                    return true;

                default:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Undo information is cleared before every function, and then the matching panel method is
        /// awaited. Because the method is async void, it returns to WPF at the first await, and
        /// values not listed in the switch do nothing.
        /// </summary>
        public async void Execute(object parameter)
        {
            // Undo情報を初期化
            Win.ActivePanel.InitUndo();

            switch ((COMPASS_FUNCTION)parameter)
            {
                case COMPASS_FUNCTION.DELETE_COMMENT_P:
                    await Win.ActivePanel.DeleteCommentP();
                    break;
                case COMPASS_FUNCTION.DELETE_COMMA:
                    await Win.ActivePanel.DeleteComma();
                    break;
                case COMPASS_FUNCTION.DELETE_SHOSU_ZERO:
                    await Win.ActivePanel.DeleteShosuZero();
                    break;
                case COMPASS_FUNCTION.DELETE_SURYO_ZERO:
                    await Win.ActivePanel.DeleteSuryoZero();
                    break;
                case COMPASS_FUNCTION.HASU_CHOSEI:
                    await Win.ActivePanel.HasuchoseiFuncAsync();
                    break;
                case COMPASS_FUNCTION.WARIKAKE:
                    await Win.ActivePanel.WarikakeFuncAsync();
                    break;
                case COMPASS_FUNCTION.UPDATE_TANKA_JIDO:
                    await Win.ActivePanel.ChangeFuncUpdateTankaJidoAsync();
                    break;
                case COMPASS_FUNCTION.HYOSHI:
                    await Win.ActivePanel.CreateHyoshi();
                    break;
                case COMPASS_FUNCTION.REGIST_TANKA:
                    await Win.ActivePanel.RegistTankaAsync();
                    break;
                case COMPASS_FUNCTION.GENKAISO_CAL:
                    await Win.ActivePanel.GenkaisoNebikiCal();
                    break;
                case COMPASS_FUNCTION.BUKEN_HIKAKU:
                    // Called without await, unlike the other cases.
                    Win.bukenSet_openClick();
                    break;
                case COMPASS_FUNCTION.CHANGE_SHOSU_IKATSU:
                    await Win.ActivePanel.ChangeSuryoShosuIkatsu();
                    break;
                case COMPASS_FUNCTION.CHANGE_GYOUSHABETSU_MITSUMORI:
                    await Win.ActivePanel.ChangeGyoushabetsuAsync();
                    break;
                case COMPASS_FUNCTION.UCHIWAKE_KIGO_HYOJI:
                    await Win.ActivePanel.setUchiwakeKigo();
                    break;
                case COMPASS_FUNCTION.HENSHU_MODE_CHANGE:
                    await Win.ActivePanel.HenshumodeChange();
                    break;
                case COMPASS_FUNCTION.ZERO_CHECK:
                    // Opens the search window for the active panel with the argument 4; this is
                    // the action the locked-panel exception in CanExecute leaves available.
                    await Win.ShowKensakuWindowAsync(Win.ActivePanel, 4);
                    break;
                case COMPASS_FUNCTION.MEISAI_ADD_UP:
                    await Win.ActivePanel.MeisaiAddUp();
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
