/*
 * Opens the lump-sum (isshiki) window for the active panel's current breakdown node and reloads
 * the panel if that window reports a registration. Before opening it, pending meisai edits are
 * written when the name spread is visible, or else the current node is renewed, and a failure of
 * either step aborts. The screen is locked around the modal dialog only when the display mode is
 * 1.
 */
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using System;
using System.Windows;
using System.Windows.Input;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 一式関連
    /// </summary>
    public class E010_010_Ishikimono : System.Windows.Input.ICommand
    {
        /// <summary>
        /// 本体ウィンドウ
        /// </summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// ウィンドウ表示モード
        /// </summary>
        private int Dispmode { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="win">本体ウィンドウ</param>
        /// <param name="dispmode">ウィンドウ表示モード</param>
        public E010_010_Ishikimono(E010_010_InputMitsumori win, int dispmode)
        {
            this.Win = win;
            // Dispmode is passed on to the child window and also decides whether the screen is
            // locked.
            this.Dispmode = dispmode;
        }

        /// <summary>
        /// イベントハンドラ
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 実行できるかどうかを返却します
        /// </summary>
        /// <returns></returns>
        public bool CanExecute(object parameter)
        {
            // Unlike the bulk command, no parameter is needed and the visible name spread does not
            // disable this command.
            if (this.Win.ActivePanel == null) { return false; }

            if (!this.Win.ActivePanel.IsEnabled || !this.Win.ActivePanel.CanEdit || this.Win.ActivePanel.IsTreeChanging) { return false; }
            return true;
        }

        /// <summary>
        /// 実行します
        /// </summary>
        public async void Execute(object parameter)
        {
            //--5桁対応--ノードの更新は、明細データ更新呼出前に行う。
            //一式画面を表示する前に現在開いている画面の明細データを更新しておく
            if (this.Win.ActivePanel.spreadMeisho.IsVisible)
            {
                //明細データ更新
                bool updateCheck = await this.Win.ActivePanel.WriteMeisaiDataAsync();
                // When the write fails, nothing has been locked yet, so the method can return
                // directly.
                if (!updateCheck)
                {
                    return;
                }
            }
            else
            {
                //--5桁対応開始--
                //明細以外の場合、つまり内訳画面に焦点がある時のみ、内訳名称表記の更新処理を行う
                bool renewCheck = await this.Win.ActivePanel.RenewCurrentNodeAsync();
                if (!renewCheck)
                {
                    return;
                }
                //--5桁対応終了--
            }

            //一式画面オープン
            var buken_no = this.Win.ActivePanel.BukenInfo.BUKEN_NO;
            // The breakdown key comes from the tree of the panel's current node, which the step
            // above has just renewed or saved.
            var uchiwake_no = this.Win.ActivePanel.CurrentNode.Tree.UCHIWAKE_NO;
            var window = new E020_010_Ishikimono(buken_no, uchiwake_no, this.Dispmode);
            window.Owner = this.Win;
            window.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            //共通処理⓵：画面表示前にスクリーンをロック
            //子ウィンドウを起動する前に、必ず画面をロックする。
            if (this.Dispmode == 1) { this.Win.ChangeScreenStateOnHighLoadProc(false); }

            // The lock is taken before this try only in mode 1, and finally releases it under the
            // same condition, so each lock is released exactly once.
            try
            {
                //画面表示
                window.ShowDialog();

                //登録処理が行われた場合のみ再度データ表示
                if (window.DialogRet)
                {
                    //-----
                    //画面更新
                    //-----
                    //個別判断：見積もりつりモードの時のみ、明細のスプレッド表示エリアを表示して読込み⓶
                    if (this.Win.ActivePanel.spreadMeisho.IsVisible)
                    {
                        // With the meisai view showing, only its spread is reloaded.
                        await this.Win.ActivePanel.ReloadSpreadMeisaiAsync();
                    }
                    else
                    {
                        // On the breakdown view the estimate is refreshed first and the current
                        // node renewed afterwards, so the node reflects the reloaded data.
                        await this.Win.ActivePanel.RefreshMitsumori(false);

                        await this.Win.ActivePanel.RenewCurrentNodeAsync();
                    }
                }
            }
            finally
            {
                // The same mode check as the lock keeps an unlocked screen from being unlocked
                // again.
                if (this.Dispmode == 1)
                {
                    //共通処理②：スクリーンのロック解除
                    this.Win.ChangeScreenStateOnHighLoadProc(true);
                }
            }
        }
    }
}
