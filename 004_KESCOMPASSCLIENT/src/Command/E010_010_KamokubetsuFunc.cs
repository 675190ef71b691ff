/*
 * Uses a KAMOKUBETSU_FUNC parameter to do one of two things. It either asks the active panel's
 * KamokuControl to show a unit-price or quantity check, or switches the panel between the
 * kamokubetsu preview registration and edit screens. CanExecute accepts only a KAMOKUBETSU_FUNC
 * parameter and an existing panel. It then allows execution outright while the panel is in
 * KAMOKUBETSU mode, ahead of the enabled, editable and tree-change checks that apply otherwise.
 * Execute maps each function value to one panel call and ignores any other value.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    ///  見積書入力 科目別単価数量チェック、移行処理
    /// </summary>
    public class E010_010_KamokubetsuFunc : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_KamokubetsuFunc(E010_010_InputMitsumori win)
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
        /// 実行可否判定
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        /// <returns>実行可：true/不可：false</returns>
        public bool CanExecute(object parameter)
        {
            // This type test is what lets Execute cast without checking, provided Execute runs
            // only after CanExecute returned true.
            if (parameter == null || !(parameter is E010_MitsumoriCommon.KAMOKUBETSU_FUNC))
            {
                return false;
            }
            // TAB内部未取得
            if (Win.ActivePanel == null)
            {
                return false;
            }

            // 科目別プレビュー編集中は、常に稼働
            if (Win.ActivePanel.ShoriMode == E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU)
            {
                // This return comes before the IsEnabled and IsTreeChanging checks, so in this
                // mode the command stays available even while the panel is disabled or its tree is
                // changing.
                return true;
            }

            // ReodOnly時は、稼働
            if (Win.ActivePanel.IsReadOnly && Win.ActivePanel.IsEnabled && !Win.ActivePanel.IsTreeChanging)
            {
                // An enabled, read-only panel whose tree is not changing returns true here; disabled
                // or tree-changing panels fall through to the "default" block below.
                return true;
            }

            // デフォルトのロジック
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            E010_MitsumoriCommon.KAMOKUBETSU_FUNC _kbn = (E010_MitsumoriCommon.KAMOKUBETSU_FUNC)parameter;
            switch (_kbn)
            {
                // 科目切り替え時は、ReadOnly属性がなくても稼働する
                case E010_MitsumoriCommon.KAMOKUBETSU_FUNC.TRANSITION:
                    if (Win.ActivePanel.IsReadOnly) { return false; }
                    break;

                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 単価数量チェック依頼、　科目移行処理実行
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public async void Execute(object parameter)
        {
            E010_MitsumoriCommon.KAMOKUBETSU_FUNC _kbn = (E010_MitsumoriCommon.KAMOKUBETSU_FUNC)parameter;
            switch (_kbn)
            {
                // 単価数量チェック依頼
                case E010_MitsumoriCommon.KAMOKUBETSU_FUNC.CHECK_TANKA:
                    // Both check functions call the same ShowTankaSuryoCheck and differ only in
                    // the TANKA or SURYO kind they pass.
                    Win.ActivePanel.KamokuControl.ShowTankaSuryoCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA);
                    break;

                case E010_MitsumoriCommon.KAMOKUBETSU_FUNC.CHECK_SURYO:
                    Win.ActivePanel.KamokuControl.ShowTankaSuryoCheck(E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO);
                    break;

                // 科目別プレビュー登録画面<->科目別プレビュー編集画面　切り替え処理
                case E010_MitsumoriCommon.KAMOKUBETSU_FUNC.TRANSITION:
                    await Win.ActivePanel.ChangeKamokubetsuAsync();
                    // Focus goes back to the window only after the asynchronous screen switch has
                    // completed.
                    Win.Focus();
                    break;
                // Any other value does nothing.
                default:
                    break;
            }
        }
    }
}
