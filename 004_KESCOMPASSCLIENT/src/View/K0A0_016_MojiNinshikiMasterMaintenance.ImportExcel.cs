/*
 * Reads a recognition-word master from the first sheet of a user-chosen workbook, validates every
 * row and collects it as an insert record, then hands the existing records, flagged for deletion,
 * together with the imported ones to setMakerMaster. ImportExcel copies the selected file to
 * excelForPrint, opens that copy through excelCreator, and walks the rows, addressing each cell by
 * a colMstMoji value plus one. Validation stops at the first bad cell: a modal message names the
 * row and field, and the method returns false without calling setMakerMaster. Before the call,
 * opendiag must name the file to read and mstMojiNinshikiList must hold the current master rows.
 */
#region

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Definition;
using Microsoft.Win32;

#endregion

namespace K_ESCOMPASS_CLIENT.View

{
    /// <summary>
    ///     K0A0_016_MojiNinshikiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0A0_016_MojiNinshikiMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// Zero-based column positions of an eight-column sheet layout running from 名称コード to 上書き区分;
        /// ImportExcel below addresses its cells with colMstMoji instead.
        /// </summary>
        private enum colMstBuzai
        {
            名称コード = 0,
            摘要コード,
            名称,
            摘要,
            単位,
            提出掛率コード,
            提出掛率名称,
            上書き区分
        }

        /// <summary>
        /// Zero-based column positions of the imported sheet; ImportExcel adds 1 to each value to
        /// address a cell, so 文字認識登録会社No is column 1, 名称コード column 2 and 上書き区分 column 9. 単位 and the
        /// six columns from 作成者ログインID to 更新プログラム are not read by ImportExcel.
        /// </summary>
        private enum colMstMoji
        {
            /// <summary>
            /// The values are positional, so inserting a member anywhere shifts every later index
            /// and therefore every later cell that ImportExcel reads.
            /// </summary>
            文字認識登録会社No = 0,
            名称コード,
            摘要コード,
            提出掛率コード,
            /// <summary>
            /// Index 4, column 5: ImportExcel stores this cell as TEI_KAKERITSU_NM.
            /// </summary>
            要素名称,
            名称,
            摘要,
            単位,
            上書き区分,
            /// <summary>
            /// Index 9, column 10: ImportExcel reads it right after 摘要 and before 提出掛率コード, so its
            /// error is reported ahead of any error in columns 4 and 5 of the same row.
            /// </summary>
            優先No,
            OKワード名称,
            OKワード摘要1,
            OKワード摘要2,
            OKワード摘要3,
            OKワード摘要4,
            OKワード摘要5,
            OKワード単位,
            NGワード名称1,
            NGワード名称2,
            NGワード名称3,
            NGワード名称4,
            NGワード名称5,
            NGワード摘要1,
            NGワード摘要2,
            NGワード摘要3,
            NGワード摘要4,
            NGワード摘要5,
            作成者ログインID,
            作成日時,
            作成プログラム,
            更新者ログインID,
            更新日時,
            更新プログラム
        }
        /// <summary>
        /// エクセルのデータを取得し文字認識マスタ一時テーブルに書き込む
        /// </summary>
        /// <returns>取得成功：true 取得失敗：false</returns>
        protected async Task<bool> ImportExcel()
        {
            // Cleared first so a second import does not append to rows from an earlier one; after
            // a validation failure the rows read before the bad one stay in this list.
            importMstMojiNinshikiList.Clear();
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, 
                Resource.MstFiles.FILE_MST_MOJI_NINSHIKI);
            // Holds the error text; EK000_003 is formatted with the row number r and the field's
            // display label, so every error names the row and field where the import stopped.
            string message = null;
            // The stream from the dialog stays open for the whole row loop, but the rows are read
            // through excelCreator from the copied file, not from this stream.
            using (var stream = opendiag.OpenFile())
            {
                //Bookインスタンス取得
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                // File.Copy above is called without the overwrite flag, so it throws IOException
                // when excelForPrint already exists; the workbook is then opened from that copy
                // with an empty second argument.
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);
                // Sheet index 0 selects the first sheet; only that sheet is read.
                excelCreator.SheetNo = 0;

                // dMaxArea.Y bounds the row loop; cells beyond it are not read.
                var dMaxArea = excelCreator.GetMaxArea();

                // Rows 1 through dMaxArea.Y inclusive are each treated as one record; with Y = 3
                // the loop reads rows 1, 2 and 3 and builds three records, and a blank row inside
                // that range fails the company number check.
                for (var r = 1; r <= dMaxArea.Y; r++)
                {
                    var add = new UdtMstMojiNinshiki();
                    // Every imported row is tagged I; the existing rows are tagged D after the
                    // loop, so setMakerMaster receives both sets in one sequence.
                    add.UPDATE_CD = "I";
                    //文字認識登録会社No
                    int nyuMoji;
                    // The cell's Str text must parse as an integer; an empty or non-numeric cell
                    // such as "12a" takes the else branch and ends the import, while "007" parses
                    // as 7.
                    if (int.TryParse(excelCreator.Pos((int)colMstMoji.文字認識登録会社No + 1, r).Str, out nyuMoji))
                    {
                        add.MOJI_TOROKU_KAISHA_NO = nyuMoji;
                        if (add.MOJI_TOROKU_KAISHA_NO == null)
                        {
                            //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                            message = string.Format(Resource.MstMessage.EK000_003, r,
                                Resource.MstDisplay.TXT_MOJI_TOROKU_KAISHA_NO);
                            // Each failure path shows a modal Hand-icon dialog and returns false
                            // at once, so later rows are never read and setMakerMaster is not
                            // called.
                            MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_MOJI_TOROKU_KAISHA_NO);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }

                    //名称コード 
                    add.MEISHO_CD = Convert.ToString(excelCreator.Pos((int)colMstMoji.名称コード + 1, r).Value);
                    // The limit is in Shift_JIS bytes, not characters: half-width letters and
                    // digits count 1 byte and full-width characters 2, so "ABC123" (6 bytes)
                    // passes while six full-width characters (12 bytes) fail. An empty code is
                    // rejected with the same message.
                    if (Encoding.GetEncoding("Shift_JIS").GetByteCount(add.MEISHO_CD) > 11 ||
                        string.IsNullOrEmpty(add.MEISHO_CD))
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_MEISHO_CD);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //摘要コード
                    add.TEKIYO_CD = Convert.ToString(excelCreator.Pos((int)colMstMoji.摘要コード + 1, r).Value);
                    // Same byte rule with a 36-byte limit: 18 full-width characters (36 bytes)
                    // pass, 19 (38 bytes) fail.
                    if (Encoding.GetEncoding("Shift_JIS").GetByteCount(add.TEKIYO_CD) > 36 ||
                        string.IsNullOrEmpty(add.TEKIYO_CD))
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_TEKIYO_CODE);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //名称
                    add.TEI_NM = Convert.ToString(excelCreator.Pos((int)colMstMoji.名称 + 1, r).Value);
                    // Unlike the two codes, 名称 and the text fields after it are limited by
                    // String.Length, that is UTF-16 code units, so 1024 full-width characters pass
                    // here; an empty value is accepted.
                    if (add.TEI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NM);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //摘要
                    add.TEI_TEKIYO_NM = Convert.ToString(excelCreator.Pos((int)colMstMoji.摘要 + 1, r).Value);
                    // Same 1024-unit limit for 摘要; an empty value is accepted.
                    if (add.TEI_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_KIKAKU);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //優先No
                    int nyuYusen;
                    // Same integer rule as the company number: the priority must be present and
                    // numeric, but its range is not checked, so 0 or negative values are accepted.
                    if (int.TryParse(excelCreator.Pos((int)colMstMoji.優先No + 1, r).Str, out nyuYusen))
                    {
                        add.YUSEN_NO = nyuYusen;
                        if (add.YUSEN_NO == null)
                        {
                            //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                            message = string.Format(Resource.MstMessage.EK000_003, r,
                                Resource.MstDisplay.TXT_YUSEN_NO);
                            MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_YUSEN_NO);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //提出掛率コード
                    add.TEI_KAKERITSU_CD = Convert.ToString(excelCreator.Pos((int)colMstMoji.提出掛率コード + 1, r).Value);
                    // Limit of 10 UTF-16 code units; an empty code passes.
                    if (add.TEI_KAKERITSU_CD.Length > 10)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_TEI_KAKERITSU_CD);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //提出掛率名称
                    add.TEI_KAKERITSU_NM = Convert.ToString(excelCreator.Pos((int)colMstMoji.要素名称 + 1, r).Value);
                    // Reads column 5 (要素名称) and applies the same 1024-unit limit.
                    if (add.TEI_KAKERITSU_NM.Length > 1024)
                    {
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_TEI_KAKERITSU_CD);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード名称 Null許容
                    add.OK_1_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード名称 + 1, r).Value));
                    // checkNullOrEmpty may return null, so the length test is guarded; a null
                    // result is stored as null rather than rejected. The same pattern repeats for
                    // every OK and NG word field below.
                    if (add.OK_1_MEISAI_NM != null && add.OK_1_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_NM);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード摘要1 Null許容
                    add.OK_1_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード摘要1 + 1, r).Value));
                    // OK 摘要 1 to 5 sit in columns 12 to 16 and map to OK_1 through OK_5_TEKIYO_NM,
                    // each capped at 1024 units.
                    if (add.OK_1_TEKIYO_NM != null && add.OK_1_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TEKI_1);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード摘要2 Null許容
                    add.OK_2_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード摘要2 + 1, r).Value));
                    if (add.OK_2_TEKIYO_NM != null && add.OK_2_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TEKI_2);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード摘要3 Null許容
                    add.OK_3_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード摘要3 + 1, r).Value));
                    if (add.OK_3_TEKIYO_NM != null && add.OK_3_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TEKI_3);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード摘要4 Null許容
                    add.OK_4_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード摘要4 + 1, r).Value));
                    if (add.OK_4_TEKIYO_NM != null && add.OK_4_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TEKI_4);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード摘要5 Null許容
                    add.OK_5_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード摘要5 + 1, r).Value));
                    if (add.OK_5_TEKIYO_NM != null && add.OK_5_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TEKI_5);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //OKワード単位 Null許容
                    add.OK_1_TANI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.OKワード単位 + 1, r).Value));
                    // OKワード単位 is column 17; it is the only OK unit field and fills OK_1_TANI_NM.
                    if (add.OK_1_TANI_NM != null && add.OK_1_TANI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_OK_WORD_TANI);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード名称1 Null許容
                    add.NG_1_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード名称1 + 1, r).Value));
                    // NG names sit in columns 18 to 22 and map to NG_1 through NG_5_MEISAI_NM; the
                    // NG 摘要 fields follow in columns 23 to 27.
                    if (add.NG_1_MEISAI_NM != null && add.NG_1_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_NM_1);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード名称2 Null許容
                    add.NG_2_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード名称2 + 1, r).Value));
                    if (add.NG_2_MEISAI_NM != null && add.NG_2_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_NM_2);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード名称3 Null許容
                    add.NG_3_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード名称3 + 1, r).Value));
                    if (add.NG_3_MEISAI_NM != null && add.NG_3_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_NM_3);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード名称4 Null許容
                    add.NG_4_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード名称4 + 1, r).Value));
                    if (add.NG_4_MEISAI_NM != null && add.NG_4_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_NM_4);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード名称5 Null許容
                    add.NG_5_MEISAI_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード名称5 + 1, r).Value));
                    if (add.NG_5_MEISAI_NM != null && add.NG_5_MEISAI_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_NM_5);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード摘要1 Null許容
                    add.NG_1_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード摘要1 + 1, r).Value));
                    if (add.NG_1_TEKIYO_NM != null && add.NG_1_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_TEKI_1);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード摘要2 Null許容
                    add.NG_2_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード摘要2 + 1, r).Value));
                    if (add.NG_2_TEKIYO_NM != null && add.NG_2_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_TEKI_2);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード摘要3 Null許容
                    add.NG_3_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード摘要3 + 1, r).Value));
                    if (add.NG_3_TEKIYO_NM != null && add.NG_3_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_TEKI_3);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード摘要4 Null許容
                    add.NG_4_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード摘要4 + 1, r).Value));
                    if (add.NG_4_TEKIYO_NM != null && add.NG_4_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_TEKI_4);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //NGワード摘要5 Null許容
                    add.NG_5_TEKIYO_NM =
                        checkNullOrEmpty(Convert.ToString(excelCreator.Pos((int)colMstMoji.NGワード摘要5 + 1, r).Value));
                    // Last free-text field; after it only the overwrite class remains, the one
                    // optional numeric column.
                    if (add.NG_5_TEKIYO_NM != null && add.NG_5_TEKIYO_NM.Length > 1024)
                    {
                        //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                        message = string.Format(Resource.MstMessage.EK000_003, r,
                            Resource.MstDisplay.TXT_NG_WORD_TEKI_5);
                        MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                        return false;
                    }
                    //上書き区分 
                    int nyuWriteKbn;
                    // Unlike the two required numbers, this one is optional: a numeric value must
                    // lie within 1 to 5 inclusive, a blank cell stores null, and any other text
                    // fails. For example "3" is stored, "0" or "6" fail the range check, ""
                    // becomes null and "a" fails.
                    if (int.TryParse(excelCreator.Pos((int)colMstMoji.上書き区分 + 1, r).Str, out nyuWriteKbn))
                    {
                        add.UWAGAKI_KBN = nyuWriteKbn;
                        if ((add.UWAGAKI_KBN < 1) || (add.UWAGAKI_KBN > 5))
                        {
                            //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                            message = string.Format(Resource.MstMessage.EK000_003, r,
                                Resource.MstDisplay.TXT_UWAGAKI);
                            MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                            return false;
                        }
                    }
                    else
                    {
                        // Str is read again here; null and empty both count as blank, but
                        // IsNullOrEmpty does not trim, so a Str holding only a space is not blank
                        // and fails.
                        if (string.IsNullOrEmpty(excelCreator.Pos((int)colMstMoji.上書き区分 + 1, r).Str)) {
                            add.UWAGAKI_KBN = null;
                        }
                        else
                        {
                            //エラーメッセージ 必須エラー メッセージ表示後、処理を抜ける
                            message = string.Format(Resource.MstMessage.EK000_003, r,
                                Resource.MstDisplay.TXT_UWAGAKI);
                            MessageBox.Show(message, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK,
                                MessageBoxImage.Hand);
                            return false;
                        }
                    }
                    //変更登録リストに追加
                    importMstMojiNinshikiList.Add(add);
                }
            }
            //上書き・削除準備
            foreach (var db in mstMojiNinshikiList)
            {
                // Every current record is tagged D in place, and these flags stay on the list
                // entries even if setMakerMaster returns false. They are set only after all rows
                // pass validation, so a failed validation leaves the current records untouched.
                db.UPDATE_CD = "D";
            }
            var uniteWriteMst = mstMojiNinshikiList.Union(importMstMojiNinshikiList);
            // The only await in the method: everything before it, including the dialogs, runs
            // synchronously on the caller's thread before the method returns a task.
            if (!await setMakerMaster(uniteWriteMst))
            {
                // A false from setMakerMaster is passed straight to the caller; no message is
                // shown here for it.
                return false;
            }
            // Reached only after every row validated and setMakerMaster reported success; a sheet
            // whose Y is below 1 imports no rows and still sends all current records tagged D.
            return true;
        }
    }
}
