/*
 * Moves the active panel's current tree node up or down one hierarchy level; the direction comes
 * in as a KAISO_IDO_KBN command parameter. CanExecute first requires an enabled, editable panel
 * whose tree is not changing, which has a current node and whose DataKbn is KAISETSU. It then
 * applies a level limit for each direction. Execute locks the window, panel and tree while the
 * panel's asynchronous KaisoIdo runs, and unlocks them in a finally block.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 見積書入力　階層移動コマンドクラス
    /// </summary>
    class E010_010_KaisoIdo : ICommand
    {
        /// <summary>見積書入力画面</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">見積書入力画面</param>
        public E010_010_KaisoIdo(E010_010_InputMitsumori win)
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
            // TAB内部未取得
            if (parameter == null)
            {
                return false;
            }

            E010_MitsumoriPanel _activePanel = Win.ActivePanel;
            // TAB内部未取得
            if (_activePanel == null)
            {
                return false;
            }

            // デフォルトのロジック
            if (!_activePanel.IsEnabled || !_activePanel.CanEdit || _activePanel.IsTreeChanging)
            {
                return false;
            }

            if (_activePanel.CurrentNode == null) { return false; }

            // データ区分 開設登録
            if (_activePanel.DataKbn != E010_MitsumoriCommon.DATA_KBN.KAISETSU) 
            {
                return false;
            }

            // The parameter is cast directly, so a non-null value of another type throws
            // InvalidCastException here rather than returning false.
            E010_MitsumoriCommon.KAISO_IDO_KBN _kbn = (E010_MitsumoriCommon.KAISO_IDO_KBN)parameter;
            switch (_kbn)
            {
                case E010_MitsumoriCommon.KAISO_IDO_KBN.UP:
                    // 一番下
                    if (_activePanel.CurrentNode.Tree.TREE_LEVEL == 0) { return false; }
                    break;

                case E010_MitsumoriCommon.KAISO_IDO_KBN.DOWN:
                    // 明細の最大階層
                    if (_activePanel.CurrentNode.Tree.TREE_LEVEL >= Properties.Settings.Default.MAX_KAISO_UCHIWAKE - 1) { return false; }
                    break;

                // Any other direction value passes with no level limit.
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// 階層移動コマンド実行処理
        /// 
        /// </summary>
        /// <param name="parameter">コマンドパラメータ</param>
        public async void Execute(object parameter)
        {
            try
            {
                Win.ChangeScreenStateOnHighLoadProc(false);
                // ツリーアクション制御
                Win.ActivePanel.IsEnabled = false;
                Win.ActivePanel.Tree.IsEnabled = false;

                E010_MitsumoriCommon.KAISO_IDO_KBN _kbn = (E010_MitsumoriCommon.KAISO_IDO_KBN)parameter;
                // The cast sits inside try, so even an invalid parameter reaches the finally block
                // that re-enables the screen.
                await Win.ActivePanel.KaisoIdo(_kbn);
            }
            finally
            {
                // ツリーアクション制御
                Win.ActivePanel.Tree.IsEnabled = true;
                Win.ActivePanel.IsEnabled = true;
                Win.ChangeScreenStateOnHighLoadProc(true);
                // CanExecute reads IsEnabled, which this method changed, so a requery is forced to
                // refresh the enabled state of bound controls.
                CommandManager.InvalidateRequerySuggested();
            }
        }
    }
}
