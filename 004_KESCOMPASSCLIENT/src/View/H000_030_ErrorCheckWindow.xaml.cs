/*
 * Shows a list of import error records in a read-only grid, one row per non-null record. The
 * constructor only stores the list. The Loaded handler lays out five locked columns whose headers
 * come from the COL_ERR names, fills each row from its record, and scales the row height by the
 * number of message lines. Both closing paths set the dialog result to false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 入出力不備判定画面
    /// </summary>
    public partial class H000_030_ErrorCheckWindow : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// Column order of errChkSpd. The enum names double as header text and the member count
        /// sets the column count, so a member added here needs a matching Columns setup in the
        /// Loaded handler.
        /// </summary>
        private enum COL_ERR
        {
            #region spdErrChk

            /// <summary>内訳No</summary>
            内訳No,
            /// <summary>項目名</summary>
            項目名,
            /// <summary>指摘項目</summary>
            指摘項目,
            /// <summary>該当箇所</summary>
            該当箇所,
            /// <summary>メッセージ内容</summary>
            メッセージ内容

            #endregion spdErrChk
        }

        /// <summary>
        /// IEnumurable VmImportErrorList
        /// </summary>
        private IEnumerable<VmImportErrorList> vmErrList
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="vmErrList">入力エラーリスト</param>
        public H000_030_ErrorCheckWindow(IEnumerable<VmImportErrorList> vmErrList)
        {
            InitializeComponent();
            // Stored for the Loaded handler, which enumerates it once to fill the grid.
            this.vmErrList = vmErrList;
        }

        /// <summary>
        /// Sets the window caption and the close button label from the Display resources.
        /// </summary>
        public override void setWindowText()
        {
            this.Title = "入出力不備判定";
            this.close.Content = Display.BTN_CLOSE;
        }

        /// <summary>
        /// 画面初期化
        /// </summary>
        private void H000_030_Loaded(object sender, RoutedEventArgs e)
        {
            //行数クリア
            errChkSpd.RowCount = 0;
            //列数取得
            errChkSpd.ColumnCount = Enum.GetNames(typeof(COL_ERR)).Length;

            //ヘッダ部表示文字
            errChkSpd.Columns[0].Header = COL_ERR.内訳No.ToString();
            // Width 0 keeps the breakdown number in each row without showing it. Every column is
            // locked, so the grid is view-only.
            errChkSpd.Columns[0].Width = 0;
            errChkSpd.Columns[0].Locked = true;
            errChkSpd.Columns[1].Header = COL_ERR.項目名.ToString();
            errChkSpd.Columns[1].Width = 70;
            errChkSpd.Columns[1].Locked = true;
            errChkSpd.Columns[2].Header = COL_ERR.指摘項目.ToString();
            errChkSpd.Columns[2].Width = 300;
            errChkSpd.Columns[2].Locked = true;

            errChkSpd.Columns[3].Header = COL_ERR.該当箇所.ToString();
            errChkSpd.Columns[3].Width = 180;
            errChkSpd.Columns[3].Locked = true;

            errChkSpd.Columns[4].Header = COL_ERR.メッセージ内容.ToString();
            errChkSpd.Columns[4].Width = 700;
            errChkSpd.Columns[4].Locked = true;

            foreach (VmImportErrorList item in vmErrList)
            {
                // Null entries are skipped, so the grid can end up with fewer rows than the list
                // has entries.
                if (item != null)
                {
                    this.errChkSpd.Rows.AddNew();
                    // Rows.Count - 1 addresses the row that AddNew just appended.
                    this.errChkSpd[errChkSpd.Rows.Count - 1, 0].Value = item.UchiwakeNo;
                    this.errChkSpd[errChkSpd.Rows.Count - 1, 1].Value = item.ItemName;
                    this.errChkSpd[errChkSpd.Rows.Count - 1, 2].Value = item.UchiwakeNm;
                    this.errChkSpd[errChkSpd.Rows.Count - 1, 3].Value = item.MeisaiNm;
                    this.errChkSpd[errChkSpd.Rows.Count - 1, 4].Value = item.ErrorMessage;

                    var erMessageList = new List<string>();
                    if (!string.IsNullOrEmpty(item.ErrorMessage))
                    {
                        // Splitting on the character array cuts at each carriage return and each
                        // line feed on its own, so every CRLF leaves an empty entry. A message
                        // "A", CRLF, "B" gives three entries, with the middle one empty.
                        erMessageList = item.ErrorMessage.Split("\r\n".ToArray()).ToList();
                        // Walks backwards so that RemoveAt does not shift entries still to be
                        // checked. It stops before index 0, so the first entry stays even if it is
                        // empty. The example above ends as two entries.
                        for (int i = erMessageList.Count() - 1; i > 0; i--)
                        {
                            if (string.IsNullOrEmpty(erMessageList[i]))
                            {
                                erMessageList.RemoveAt(i);
                            }
                        }
                    }
                    // The row height becomes the default height times the line count, so two lines
                    // double it. A null or empty message leaves the list empty, and the height
                    // becomes 0.
                    double rowHeigth = errChkSpd.Rows[errChkSpd.Rows.Count - 1].Height;
                    errChkSpd.Rows[errChkSpd.Rows.Count - 1].Height = rowHeigth * erMessageList.Count();
                }
            }
        }

        /// <summary>
        /// 画面終了時
        /// </summary>
        private void H000_030_Closing(object sender, CancelEventArgs e)
        {
            // Closing always reports false, so the window hands no choice back to its caller.
            DialogResult = false;
        }

        /// <summary>
        /// 終了ボタン押下時
        /// </summary>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // The close button reports the same false result as closing the window directly.
            DialogResult = false;
        }
    }
}
