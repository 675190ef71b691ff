/*
 * Runs copy, cut and paste on the single kakeritsuNumText box of the E080_010_TankaMstJidoSetJoken
 * window, chosen by an EDIT_TYPE parameter. Copy and cut use the box's own methods, while paste
 * checks the clipboard text in place of the box's Paste method. It assembles the text the box
 * would hold after the paste and writes it only when the part before any dot has one to three
 * digits and the part after has at most two. Rejected input leaves the box and its caret
 * untouched, with no message.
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
    /// 単価マスタ登録支援（範囲選択：掛率設定）処理
    /// </summary>
    public class E080_010_KakeritsuTextBoxEdit : ICommand
    {
        #region コマンド定義
        /// <summary>
        /// NONE falls to the default case and does nothing.
        /// </summary>
        public enum EDIT_TYPE
        {
            NONE  = 0,
            COPY  = 1,
            CUT   = 2,
            PASTE = 3,
        }
        #endregion コマンド定義

        #region フィールド
        private View.E080_010_TankaMstJidoSetJoken _win;      // 入力画面
        #endregion フィールド

        public E080_010_KakeritsuTextBoxEdit(View.E080_010_TankaMstJidoSetJoken win)
        {
            _win = win;
        }

        public bool CanExecute(object parameter)
        {
            if (parameter == null)
            {
                return false;
            }

            // Only a boxed EDIT_TYPE enables the command, matching the unchecked cast in Execute.
            if (!(parameter is E080_010_KakeritsuTextBoxEdit.EDIT_TYPE))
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
            var option = (E080_010_KakeritsuTextBoxEdit.EDIT_TYPE)parameter; 
            switch (option)
            {
                case E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.COPY:
                    _win.kakeritsuNumText.Copy();
                    break;
                case E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.CUT:
                    _win.kakeritsuNumText.Cut();
                    break;
                case E080_010_KakeritsuTextBoxEdit.EDIT_TYPE.PASTE:
                    KakeritsuTextBoxPaste();
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// 掛率の貼り付け編集メソッド
        /// <para>- TextBox .Paste()では貼り付けフォーマットによるエラーメッセージが表示されてしまうため未使用</para>
        /// </summary>
        private void KakeritsuTextBoxPaste()
        {
            //クリップボードに入力形式と合わない文字列がある場合は登録を行わない、貼り付け操作も行わない
            if (!System.Windows.Forms.Clipboard.ContainsText())
            {
                return ;
            }

            //クリップボードの値を取り出す
            string clipText = System.Windows.Forms.Clipboard.GetText();
            // An empty or whitespace-only clipboard string ends the paste.
            if(string.IsNullOrWhiteSpace(clipText))
            {
                return ;
            }
            //クリップボードに入力可能値以外の値がある場合は、貼り付けを行わない
            Regex rg = new Regex(@"[0-9]|\.");
            // Passing needs only one digit or dot somewhere, so "5%" gets through here and is
            // rejected later by the anchored integer pattern.
            if (!rg.IsMatch(clipText))
            {
                return ;
            }

            //選択しているテキストボックスの取り出し
            var textBox = _win.kakeritsuNumText;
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
            // When nothing is selected the text stays whole and the clipboard text is inserted at
            // the caret; for example, "50" with caret at 2 and "5" pasted gives "505".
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
                // Rejects, for example, "0.5" pasted into a box already holding "1.".
                return; 
            }
            
            //削除した文字列にクリップボードの内容を挿入する
            tempInsertedValue = tempInsertedValue.Insert(nowCaret, clipText);
            //先頭に小数点が挿入された場合は0を入れる
            if (tempInsertedValue.StartsWith("."))
            {
                // Prefixes "0", so ".25" pasted into an empty box becomes "0.25" before the
                // checks.
                tempInsertedValue = "0" + tempInsertedValue;
            }
            //小数点の↑処理が成功していれば、↓処理前のtempInsertedValueには小数点を含まない
            tempCheckValue = tempInsertedValue;

            if (tempCheckValue.Contains("."))
            {
                // Text after the first dot; "99.9" gives "9", which passes, and the integer part
                // "99" is checked next.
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
                    // Trailing dot only, so "100." is checked as "100".
                    tempCheckValue = tempCheckValue.Replace(".", string.Empty);

                }
            }
            //小数点以上は整数の1,3桁しか受け付けないので、チェック
            rg = new Regex(@"^([0-9]{1,3}$)");
            // One to three integer digits, so "1000" fails, while "505" from the example above
            // passes and is written with the caret at 2 + 1 = 3, right after the pasted text.
            if (!rg.IsMatch(tempCheckValue))
            {
                return;
            }

            //チェック通過時は、選択しているテキストボックスにクリップボード内容を書き出す
            _win.kakeritsuNumText.Text = tempInsertedValue;
            //書き出し、挿入された文字列の後ろにキャレットを移動させる
            _win.kakeritsuNumText.SelectionStart = nowCaret + clipText.Length;
        }
    }
}
