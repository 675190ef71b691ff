/*
 * Changes the MEISHO_MOJISU_KBN setting of the buken settings. The change is sent to the server
 * first and committed locally only when the server reports success. BEFORE_MEISHO_MOJISU_KBN holds
 * the last committed value, and every failure path writes it back into MitViewModel.BukenSetei.
 * Execute first calls SetHaitaAsync without a range. It then posts a deep copy carrying the new
 * value to UpsertBukenSeteiData. Finally, when IsHaitaOn is set, it calls SetHaitaAsync again for
 * the current node.
 */
using System;
using System.Windows.Input;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>明書文字数区分変更</summary>
    public class E010_010_ChangeMeishoLength : ICommand
    {
        /// <summary>呼出し元画面のインスタンス参照</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>
        /// キャンセル時用の明書文字数区分
        /// </summary>
        private int? BEFORE_MEISHO_MOJISU_KBN { get; set; }

        /// <summary>
        /// クラスのコンストラクタ
        /// </summary>
        /// <param name="win">元画面</param>
        public E010_010_ChangeMeishoLength(E010_010_InputMitsumori win)
        {
            // The rollback snapshot is taken once, when the command is constructed, and stays null
            // when BukenSetei is null at that moment.
            Win = win;
            if(Win.MitViewModel.BukenSetei == null)
                BEFORE_MEISHO_MOJISU_KBN = null;
            else
                BEFORE_MEISHO_MOJISU_KBN = Win.MitViewModel.BukenSetei.MEISHO_MOJISU_KBN;
        }

        /// <summary>
        /// 条件によって、コマンドを無効化するとき
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// 処理を実行できるかどうかを判定します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        /// <returns>メソッドが true を返した場合、このコマンドを実行できます。false の場合、このコマンドを実行できません。</returns>
        public bool CanExecute(object parameter)
        {
            if (Win.ActivePanel == null)
            {
                return false;
            }
            // The command needs an enabled, editable panel that is not changing its tree.
            if (!Win.ActivePanel.IsEnabled || !Win.ActivePanel.CanEdit || Win.ActivePanel.IsTreeChanging)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 処理を実行します
        /// </summary>
        /// <param name="parameter">コマンド パラメーター。
        /// このコマンドによって処理が不要な場合は null を設定することができます。</param>
        public async void Execute(object parameter)
        {
            // The `as MOJISU?` cast yields null for a null parameter or any other type, and then
            // Execute does nothing.
            var value = parameter as E010_MitsumoriCommon.MOJISU?;
            if (value != null)
            {
                var panelView = Win.ActivePanel;
                // SetHaitaAsync is called with a null range. If it fails, the last committed value
                // is restored and no request is sent.
                var isCompleted = await panelView.SetHaitaAsync(null, null, false);

                if (!isCompleted)
                {
                    Win.MitViewModel.BukenSetei.MEISHO_MOJISU_KBN = BEFORE_MEISHO_MOJISU_KBN;
                    return;
                }

                #region 物件設定情報を更新
                var isOk = true;
                // The update is made on a deep copy, so BukenSetei keeps its value unless the
                // server reports 正常終了.
                var data = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(Win.MitViewModel.BukenSetei);
                data.MEISHO_MOJISU_KBN = (int)value;

                var httpClient = EsHttpClient.Instance;
                var response = await httpClient.SendRequestAsync(Win, "E010_Mitsumori.svc/UpsertBukenSeteiData", data);
                var status = ServiceUtility.GetStatus(response);
                // The returned status string is parsed into the enum. Enum.Parse throws when the
                // string names no member of that enum.
                if ((ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI)Enum.Parse(typeof(ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI), status) != ServiceStatusConstant.E010_UPSERT_BUKEN_SETEI.正常終了)
                {
                    // The error dialog is owned by Win, and isOk is cleared so that the old value
                    // is restored below.
                    System.Windows.MessageBox.Show(
                        Win
                        , Message.EZ999_006
                        , Display.DLG_SAVE_ERROR
                        , System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error
                        );
                    isOk = false;
                }
                #endregion

                if (isOk)
                {
                    // On success the view model takes the new value and the snapshot is moved to
                    // it, so a later failure rolls back to this value rather than the original.
                    Win.MitViewModel.BukenSetei.MEISHO_MOJISU_KBN = (int?)value;
                    BEFORE_MEISHO_MOJISU_KBN = Win.MitViewModel.BukenSetei.MEISHO_MOJISU_KBN;
                }
                else
                {
                    Win.MitViewModel.BukenSetei.MEISHO_MOJISU_KBN = BEFORE_MEISHO_MOJISU_KBN;
                }
                #region 拝タグ
                // This step runs whether the upsert succeeded or not, and it calls SetHaitaAsync
                // again for the current node's UCHIWAKE_NO.
                if (panelView.IsHaitaOn)
                {
                    var uchiwake_no = panelView.CurrentNode.Tree.UCHIWAKE_NO;
                    var res = await panelView.SetHaitaAsync(uchiwake_no, uchiwake_no, false);
                }

                #endregion
            }
        }
    }
}
