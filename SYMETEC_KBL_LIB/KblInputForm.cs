/*
 * Builds a modal input dialog in code, with one label and text box per field plus OK and cancel
 * buttons, and sizes the window from the number of fields. The caller shows it, checks for
 * DialogResult.OK, then reads Values, whose entries follow the order of labels. values must have
 * at least as many entries as labels, since it is indexed by the same position.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SYMETEC_KBL_LIB
{
    /// <summary>
    /// KBL 認証の入力ダイアログ
    /// One row per field (label and box) and OK / cancel; Values holds what was entered.
    /// </summary>
    internal class KblInputForm : Form
    {
        private readonly TextBox[] boxes;

        /// <summary>
        /// 入力ダイアログを作ります。
        /// </summary>
        /// <param name="title">タイトル</param>
        /// <param name="labels">項目名</param>
        /// <param name="values">初期値</param>
        /// <param name="passwordIndexes">パスワード項目の番号</param>
        internal KblInputForm(string title, string[] labels, string[] values, params int[] passwordIndexes)
        {
            this.Text = title;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            // For example, with three fields the height is 40 + 90 + 40 = 170, leaving room below
            // the buttons at y = 120.
            this.ClientSize = new Size(360, 40 + labels.Length * 30 + 40);

            this.boxes = new TextBox[labels.Length];
            for (int i = 0; i < labels.Length; i++)
            {
                // The row offset is 30 pixels; labels sit 3 pixels lower than boxes so their text
                // lines up with the box text.
                this.Controls.Add(new Label() { Text = labels[i], Location = new Point(12, 23 + i * 30), AutoSize = true });
                this.boxes[i] = new TextBox() { Text = values[i], Location = new Point(140, 20 + i * 30), Width = 200 };
                // passwordIndexes are zero-based row numbers; an index with no matching row is
                // simply ignored.
                if (System.Array.IndexOf(passwordIndexes, i) >= 0)
                {
                    this.boxes[i].UseSystemPasswordChar = true;
                }
                this.Controls.Add(this.boxes[i]);
            }

            // The buttons go one row below the last box. With three rows the last box is at y = 80
            // and the buttons at y = 120.
            int y = 30 + labels.Length * 30;
            var ok = new Button() { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(184, y) };
            var cancel = new Button() { Text = "キャンセル", DialogResult = DialogResult.Cancel, Location = new Point(265, y) };
            this.Controls.Add(ok);
            this.Controls.Add(cancel);
            // Enter presses OK and Esc presses cancel; each button's DialogResult closes the modal
            // dialog with that result.
            this.AcceptButton = ok;
            this.CancelButton = cancel;
        }

        /// <summary>
        /// 入力された値
        /// </summary>
        internal string[] Values
        {
            // A new array is built on each read, straight from the boxes; callers read it inside
            // their using block, before the form is disposed.
            get { return System.Array.ConvertAll(this.boxes, box => box.Text); }
        }
    }
}
