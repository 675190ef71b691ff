/*
 * Runs copy, cut and paste on the two KNumTextBox fields kakeritsuFrom and kakeritsuTo of the
 * E010_WarikakeJokenSetei window, picked by an EDIT_TYPE parameter. Copy and cut call the text
 * box's own methods. Paste goes through KakeritsuTextBoxPaste, which builds the text the box would
 * hold after pasting and accepts it only if it has one to three integer digits and at most two
 * fraction digits; it then writes the text and moves the caret. Clipboard text that fails any
 * check is dropped without a message, and the box keeps its content.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Text.RegularExpressions;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Properties;

namespace K_ESCOMPASS_CLIENT.Command
{
    /// <summary>
    /// 割掛条件設定（掛率テキストボックス）の編集処理
    /// </summary>
    public class E070_010_KakeritsuTextBoxEdit : ICommand
    {
        #region コマンド定義
        /// <summary>
        /// Values 1 to 3 act on kakeritsuFrom and 4 to 6 on kakeritsuTo; NONE reaches the default
        /// case and does nothing.
        /// </summary>
        public enum EDIT_TYPE
        {
            NONE                   = 0,
            KAKERITSU_FROM_COPY    = 1,
            KAKERITSU_FROM_CUT     = 2,
            KAKERITSU_FROM_PASTE   = 3,
            KAKERITSU_TO_COPY      = 4,
            KAKERITSU_TO_CUT       = 5,
            KAKERITSU_TO_PASTE     = 6,
        }
        #endregion コマンド定義

        #region フィールド
        private View.E010_WarikakeJokenSetei _win;      // 入力画面
        #endregion フィールド

        public E070_010_KakeritsuTextBoxEdit(View.E010_WarikakeJokenSetei win)
        {
            _win = win;
        }

        public bool CanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // Anything other than an EDIT_TYPE value disables the command, which is what the
            // unchecked cast in Execute relies on.
            if (!(parameter is E070_010_KakeritsuTextBoxEdit.EDIT_TYPE))
            {
                return false;
            }

            return true;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter)
        {
            var option = (E070_010_KakeritsuTextBoxEdit.EDIT_TYPE)parameter; 
            switch (option)
            {
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_COPY:
                    _win.kakeritsuFrom.Copy();
                    break;
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_CUT:
                    _win.kakeritsuFrom.Cut();
                    break;
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_FROM_PASTE:
                    KakeritsuTextBoxPaste(_win.kakeritsuFrom);
                    break;
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_COPY:
                    _win.kakeritsuTo.Copy();
                    break;
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_CUT:
                    _win.kakeritsuTo.Cut();
                    break;
                case E070_010_KakeritsuTextBoxEdit.EDIT_TYPE.KAKERITSU_TO_PASTE:
                    KakeritsuTextBoxPaste(_win.kakeritsuTo);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 掛率の貼り付け編集メソッド
        /// <para>- TextBox .Paste()では貼り付けフォーマットによるエラーメッセージが表示されてしまうため未使用</para>
        /// </summary>
        /// <param name="numTextBox"></param>
        private void KakeritsuTextBoxPaste(SYMETEC_CLIENT_CUSTOM.KNumTextBox numTextBox)
        {
            //クリップボードに入力形式と合わない文字列がある場合は登録を行わない、貼り付け操作も行わない
            if (!System.Windows.Forms.Clipboard.ContainsText())
            {
                return ;
            }

            //クリップボードの値を取り出す
            string clipText = System.Windows.Forms.Clipboard.GetText();
            // Whitespace-only text is dropped as well as an empty clipboard.
            if(string.IsNullOrWhiteSpace(clipText))
            {
                return ;
            }
            //クリップボードに入力可能値以外の値がある場合は、貼り付けを行わない
            Regex rg = new Regex(@"[0-9]|\.");
            // This unanchored pattern passes if any single digit or dot appears anywhere, so text
            // such as "x1" gets through here; the anchored patterns below decide the final shape.
            if (!rg.IsMatch(clipText))
            {
                return ;
            }

            //選択しているテキストボックスの取り出し
            var textBox = numTextBox;
            //選択しているテキストボックスの文字列
            string textBoxText = textBox.Text;
            //選択しているテキストボックスのキャレット位置
            int nowCaret = textBox.SelectionStart;
            //選択しているテキストボックスの選択長
            int nowTextLength = textBox.SelectionLength;

            //登録用データ作成①
            //対象テキストボックスの内容を取得し、選択されている文字列を取り除く
            //チェックすべきなのは、クリップボードの内容を挿入した文字列

            string tempInsertedValue = null;
            string tempCheckValue = string.Empty;
            // The selection is removed first and the clipboard text later inserted at the same
            // caret index, so a paste replaces the selection: with "12.5" and the "2" selected
            // (caret 1, length 1) this leaves "1.5".
            if (0 < nowTextLength)
            {
                //nowCaret＝挿入されるが文字列の挿入開始位置にもなる。
                tempInsertedValue = textBoxText.Remove(nowCaret, nowTextLength);
            }
            else 
            {
                tempInsertedValue = textBoxText;
            }

            //上記取得した文字列と、クリップボードデータの小数点がが共存しないか
            if (tempInsertedValue.Contains(".") && clipText.Contains("."))
            {
                // Two dots cannot coexist, so pasting ".2" into "1.5" is rejected here.
                return; 
            }
            
            //削除した文字列にクリップボードの内容を挿入する
            tempInsertedValue = tempInsertedValue.Insert(nowCaret, clipText);
            //先頭に小数点が挿入された場合は0を入れる
            if (tempInsertedValue.StartsWith("."))
            {
                // For example ".5" pasted into an empty box becomes "0.5".
                tempInsertedValue = "0" + tempInsertedValue;
            }
            //小数点の↑処理が成功していれば、↓処理前のtempInsertedValueには小数点を含まない
            tempCheckValue = tempInsertedValue;

            if (tempCheckValue.Contains("."))
            {
                // Everything after the first dot must be one or two digits, so "12.345" fails
                // while "123.45" leaves "45" and keeps "123" for the integer check.
                string lowStr = tempCheckValue.Substring(tempCheckValue.IndexOf(".") +1 );

                // 小数点以下に文字列がある場合は、２桁かどうかチェック(参照論理が.147.89という文字式を通過する不具合の修正)
                if (!string.IsNullOrEmpty(lowStr))
                {
                    rg = new Regex(@"^([0-9]{1,2}$)");
                    if (!rg.IsMatch(lowStr))
                    {
                        return;
                    }
                    tempCheckValue = tempCheckValue.Substring(0, tempCheckValue.IndexOf("."));
                }
                else
                {
                    // A trailing dot alone, as in "12.", is stripped so "12" is checked.
                    tempCheckValue = tempCheckValue.Replace(".", string.Empty);

                }
            }
            //小数点以上は整数の1,3桁しか受け付けないので、チェック
            rg = new Regex(@"^([0-9]{1,3}$)");
            // The integer part must be one to three digits, so "1234" fails, and clipboard text
            // with two dots such as "1.2.3" has already failed the fraction check. On success,
            // pasting "2" at caret 1 into "1.5" writes "12.5" and moves the caret to 2.
            if (!rg.IsMatch(tempCheckValue))
            {
                return;
            }

            //チェック通過時は、選択しているテキストボックスにクリップボード内容を書き出す
            numTextBox.Text = tempInsertedValue;
            //書き出し、挿入された文字列の後ろにキャレットを移動させる
            numTextBox.SelectionStart = nowCaret + clipText.Length;
        }
    }
}
