/*
 * Puts the active panel's spreadsheet grid into edit mode at the active cell. CanExecute requires
 * a panel that exists, is enabled, allows editing and is not changing its tree. Execute first runs
 * the panel's unit-price input check; under one option code and processing mode it also runs the
 * quantity check. It begins the edit only when every check passes, and resets the panel's undo
 * state first.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using BRATEFEN.Utility;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    ///  見積書入力画面 セル編集有効処理コマンドクラス
    /// </summary>
    public class E010_010_InEdit : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_InEdit(E010_010_InputMitsumori win)
        {
            this.Win = win;
        }

        /// <summary>
        /// 実行可否状態変更本体
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            // CommandManager経由で主にGUIから呼ばれる
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実効可否判定
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>実行可：true/不可：false</returns>
        public bool CanExecute(object parameter)
        {
            // TAB内部未取得
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // デフォルトのロジック
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力不可単価、数量編集時処理実行
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public void Execute(object parameter)
        {

            // 入力不可単価、数量編集時
            KSpreadGrid spread = Win.ActivePanel.Spread;

            // If this check returns false, the grid stays out of edit mode and nothing else runs.
            if (!Win.ActivePanel.ChkCanInputTanka(spread.ActiveCell, true))
            {
                return;
            }
            // The quantity check applies only when the option code is belnolia and the panel is in
            // GYOUSHABETSU mode. In every other combination, the unit-price check alone decides.
            if (App.Current.OptionCode == ClientConstant.OPT_CODE.belnolia && Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.GYOUSHABETSU)
            {
                // 数量入力チェック
                if (!Win.ActivePanel.ChkCanInputSuryo(spread.ActiveCell, true))
                {
                    return;
                }
            }
            // InitUndo runs before BeginEdit so the undo state is prepared before the cell edit
            // starts.
            Win.ActivePanel.InitUndo();
            spread.EditCommands.BeginEdit.Execute(null);
        }
    }
}
