/*
 * Sets a status code on the tree node selected in the H070_010_ShitaMitsumoriFileTeikyo window,
 * taking the code from the command parameter.
 */
using System;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.View;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 選択中の内訳ツリーにステータス区分を設定する
    /// </summary>
    public class H070_010_SeteiStatus : ICommand
    {
        private H070_010_ShitaMitsumoriFileTeikyo h070 { get; set; }

        public H070_010_SeteiStatus(H070_010_ShitaMitsumoriFileTeikyo win)
        {
            h070 = win;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        /// <summary>
        /// Enabled only for a leaf node with no children, whose UCHIWAKE_SHUBETSU_KBN is 0 and
        /// whose KARAGYO_FLG is set and true; a null flag counts as false.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            if (h070.SelectTree == null)
            {
                return false;
            }
            if (h070.SelectTree.Children != null && h070.SelectTree.Children.Count > 0)
            {
                return false;
            }
            if (h070.SelectTree.Tree.UCHIWAKE_SHUBETSU_KBN != 0)
            {
                return false;
            }
            if (!h070.SelectTree.Tree.KARAGYO_FLG.HasValue || !h070.SelectTree.Tree.KARAGYO_FLG.Value)
            {
                return false;
            }
            return true;
        }

        public void Execute(object parameter)
        {
            // Execute does not recheck those conditions. The parameter is parsed from its text, so
            // both 2 and "2" give STATUS_KBN 2. Text such as "a" leaves the node untouched, and
            // UCHIWAKE_NO_PATH is set to "U" only after a successful parse.
            int statusKbn;
            if (!int.TryParse(parameter.ToString(), out statusKbn))
            {
                return;
            }
            h070.SelectTree.Tree.STATUS_KBN = statusKbn;
            h070.SelectTree.Tree.UCHIWAKE_NO_PATH = "U";
        }
    }
}
