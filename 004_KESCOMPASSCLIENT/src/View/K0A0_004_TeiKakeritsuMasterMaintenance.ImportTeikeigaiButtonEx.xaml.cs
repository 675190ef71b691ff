/*
 * Reads a rate-master workbook, checks every row, and replaces the master through writeMstData
 * only if the whole sheet passes. Each sheet row from index 1 becomes a new UdtMstTeiKakeritsu
 * marked I. Columns 1 and 2 hold code and name; columns 3 to 17 hold optional or required integers
 * and rates; column 19 holds a flag and column 20 a kind code; columns 21 to 70 hold ten makers of
 * five columns each. The first value that fails stops the import with one message naming the row
 * index and the field. After the loop, repeated codes are refused; then every row of
 * mstTeiKakeritsuList is marked D and sent with the imported rows in one request.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 定額割合マスタメンテナンスウィンドウ
    /// </summary>
    public partial class K0A0_004_TeiKakeritsuMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region [Excel取込処理]

        /// <summary>
        /// Excel取込処理（定型外）
        /// </summary>
        protected async Task<bool> importTeikeigaiButtonEx()
        {

            //取込先送信リストを削除する。
            importMstTeiKakeritsuList.Clear();

            // テンプレートフォルダ作成
            makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_TEI_KAKERITSU);

            //エラーメッセージ内容
            string message = null;

            // The opened stream stays open while the file is copied and read.
            using (Stream outfile = this.opendiag.OpenFile())
            {

                // The workbook is read from a copy, not from the file the user picked. File.Copy
                // throws if the target file already exists, because overwrite is not passed.
                File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);
                //取り込んだファイルを開く
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Only the first sheet is imported. Any other sheets in the workbook are ignored.
                this.excelCreator.SheetNo = 0;
                //使われているセルを取得
                System.Drawing.Point maxarea = this.excelCreator.GetMaxArea();

                // Shift_JIS is used only to measure the byte length of the code in column 1. No
                // other field is checked in bytes.
                var euc = Encoding.GetEncoding("Shift_JIS");

                //シートの2行目から最後まで取り込む
                for (int i = 1; i <= maxarea.Y; i++)
                {
                    // Each row becomes a fresh record marked "I". Every existing row is later
                    // marked "D", so the save deletes the old rows and inserts these.
                    UdtMstTeiKakeritsu mstTeiKakeritsu = new UdtMstTeiKakeritsu();

                    // ヘッダ部分以外は追加モードで。
                    mstTeiKakeritsu.UPDATE_CD = "I";

                    //定額割合CD
                    mstTeiKakeritsu.TEI_KAKERITSU_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // The code is limited to 10 bytes in Shift_JIS, not 10 characters. A
                    // full-width character counts as 2 bytes, so five of them already fill the
                    // limit. An empty or blank code is rejected, because this field is the key
                    // checked for duplicates below.
                    if (euc.GetByteCount(mstTeiKakeritsu.TEI_KAKERITSU_CD) > 10 || string.IsNullOrEmpty(mstTeiKakeritsu.TEI_KAKERITSU_CD))
                    {
                        // The row number shown is i, the same index used to read the sheet. Every
                        // error in this loop stops the whole import and returns false without
                        // saving anything, so rows already read are dropped.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 1, MstDisplay.TXT_TEI_KAKERITSU_CD));
                        // The message box is shown before returning, so one import attempt reports
                        // at most one problem: the first failing field of the first failing row,
                        // checked from left to right. A row with both a bad code and a bad rate
                        // reports only the code.
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        // Returning inside the using block disposes the stream opened from
                        // opendiag. Records appended for earlier rows are not removed here;
                        // importMstTeiKakeritsuList is emptied only at the start of the next call
                        // or when a duplicate is found.
                        return false;
                    }
                    //定額割合名
                    mstTeiKakeritsu.TEI_KAKERITSU_NM = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // This limit counts characters, not bytes, unlike the code check above.
                    // Convert.ToString on a null cell returns an empty string, so a blank name
                    // passes this check.
                    if (mstTeiKakeritsu.TEI_KAKERITSU_NM.Length > 1024)
                    {
                        // The name limit is exactly 1024 characters. A name of 1024 characters
                        // passes and one of 1025 fails, however many bytes it would take.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_TEI_KAKERITSU_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //原価集計先NO
                    int genkashukeiNo = 0;
                    // The field is optional. A cell that parses as an integer is stored, an empty
                    // cell stores null, and any other text is rejected.
                    if (int.TryParse(this.excelCreator.Pos(3, i).Str, out genkashukeiNo))
                    {
                        // int.TryParse uses integer style, which allows surrounding spaces and a
                        // leading sign but no separators or decimal point. So " 42 " stores 42,
                        // while "1,000" and "12.0" fail the parse and, not being empty, are
                        // rejected below.
                        mstTeiKakeritsu.GENKASHUKEI_NO = genkashukeiNo;
                        // An int prints as at most 11 characters (for example "-2147483648"), so
                        // this 1024 limit never triggers. Any value that parses is accepted.
                        if (mstTeiKakeritsu.GENKASHUKEI_NO.ToString().Length > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_GENKASHUKEI_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // TryParse failed, so the cell is either empty, which is allowed, or holds
                        // non-numeric text, which is an error.
                        if (Convert.ToString(this.excelCreator.Pos(3, i).Value) == string.Empty)
                        {
                            // Only a cell whose Value converts to an empty string becomes null. A
                            // cell holding just spaces fails the parse but is not empty after
                            // conversion, so it is rejected.
                            mstTeiKakeritsu.GENKASHUKEI_NO = null;
                        }
                        else
                        {
                            // Text in column 3 such as "abc", "1.5" or "1,000" ends up here, and
                            // the message names TXT_GENKASHUKEI_NO.
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_GENKASHUKEI_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //グループNO
                    int groupNo = 0;
                    // This is the same optional-integer rule as column 3: a number is stored,
                    // empty becomes null, and other text is rejected.
                    if (int.TryParse(this.excelCreator.Pos(5, i).Str, out groupNo))
                    {
                        // GROUP_NO accepts any int the parse allows, including 0 and negatives
                        // such as -3. No range is checked.
                        mstTeiKakeritsu.GROUP_NO = groupNo;
                        // As with column 3, an int's printed length stays far below 1024, so only
                        // the parse decides whether the value is accepted.
                        if (mstTeiKakeritsu.GROUP_NO.ToString().Length > 1024)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_GROUP_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // The parse reads .Str and this test reads .Value, so both views of the
                        // same cell decide between null and an error.
                        if (Convert.ToString(this.excelCreator.Pos(5, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.GROUP_NO = null;
                        }
                        else
                        {
                            // Text in column 5 that is neither empty nor an integer stops the
                            // import here.
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_GROUP_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //標準割合
                    decimal hyojunRt = 0;
                    // Rates are parsed with decimal.TryParse under the current culture, so the
                    // decimal separator follows the machine's settings.
                    if (decimal.TryParse(this.excelCreator.Pos(7, i).Str, out hyojunRt))
                    {
                        // decimal.TryParse uses number style, which accepts group separators and a
                        // leading sign but no exponent. Under a culture whose group separator is a
                        // comma, "1,234.5" stores 1234.5, which prints as 6 characters and passes.
                        mstTeiKakeritsu.HYOJUN_RT = hyojunRt;
                        // The limit is on the printed length, including the sign and decimal
                        // point. For example, 12.3456 is 7 characters and passes, while 123.45678
                        // is 9 and is rejected. Trailing zeros count too, because decimal keeps
                        // its scale: 1.000000 is 8 characters and passes, 1.0000000 is 9 and
                        // fails.
                        if (mstTeiKakeritsu.HYOJUN_RT.ToString().Length > 8)
                        {
                            // The minus sign counts toward the limit: -123.456 prints as 8
                            // characters and passes, while -1234.567 prints as 9 and is rejected
                            // here.
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // A value in exponent form such as "1E-2" fails the number-style parse and
                        // is not empty, so it is rejected instead of being read as 0.01.
                        if (Convert.ToString(this.excelCreator.Pos(7, i).Value) == string.Empty)
                        {
                            // Null is kept distinct from zero: an empty cell stores null, while a
                            // cell holding 0 stores 0.
                            mstTeiKakeritsu.HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //施工部門割合
                    decimal sbukkenRt = 0;
                    // This uses the same 8-character printed-length rule as the standard rate.
                    // Empty becomes null and other text is rejected.
                    if (decimal.TryParse(this.excelCreator.Pos(8, i).Str, out sbukkenRt))
                    {
                        // The construction-department rate comes from column 8. A leading plus
                        // sign is accepted and dropped, so "+5.25" is stored as 5.25, which prints
                        // in 4 characters.
                        mstTeiKakeritsu.SBUKKEN_RT = sbukkenRt;
                        // The limit is on text length, not size. For example, 0.0000001 prints as
                        // 9 characters and is rejected although it is tiny, while 99999.99 prints
                        // as 8 and passes.
                        if (mstTeiKakeritsu.SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 8 stores null, and checking continues with column 9.
                        if (Convert.ToString(this.excelCreator.Pos(8, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //管理部門割合
                    decimal mBukkenRt = 0;
                    // This uses the same 8-character printed-length rule as the standard rate.
                    // Empty becomes null and other text is rejected.
                    if (decimal.TryParse(this.excelCreator.Pos(9, i).Str, out mBukkenRt))
                    {
                        // The management-department rate comes from column 9. Whole numbers count
                        // as well: 12345678 has 8 characters and passes, while 123456789 fails
                        // although it has no decimal point.
                        mstTeiKakeritsu.MBUKKEN_RT = mBukkenRt;
                        if (mstTeiKakeritsu.MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // As with the other rates, when the parse fails the error is avoided only
                        // if the converted Value is empty.
                        if (Convert.ToString(this.excelCreator.Pos(9, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //L割合
                    decimal lBukkenRt = 0;
                    // This uses the same 8-character printed-length rule as the standard rate.
                    // Empty becomes null and other text is rejected.
                    if (decimal.TryParse(this.excelCreator.Pos(10, i).Str, out lBukkenRt))
                    {
                        // The L rate comes from column 10. Surrounding spaces are allowed by the
                        // parse, so " 3.5 " is stored as 3.5.
                        mstTeiKakeritsu.LBUKKEN_RT = lBukkenRt;
                        if (mstTeiKakeritsu.LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // A spaces-only cell in column 10 is neither parsed nor empty, so it
                        // reaches the error branch.
                        if (Convert.ToString(this.excelCreator.Pos(10, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //表示NO
                    int dispNo = 0;
                    // Unlike the other numeric fields, this one is required. An empty cell fails
                    // TryParse and rejects the row, with no fallback to null.
                    if (int.TryParse(this.excelCreator.Pos(11, i).Str, out dispNo))
                    {
                        // The display number accepts any int, including 0 and negatives, with no
                        // length or range limit.
                        mstTeiKakeritsu.DISP_NO = dispNo;
                    }
                    else
                    {
                        // There is no empty-to-null branch, so an empty cell, a spaces-only cell
                        // and text such as "2.5" all end up here.
                        message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //分析表NO
                    int bunsekihyoNo = 0;
                    // This is optional. The printed length is capped at 8, so -9999999 passes and
                    // 100000000 fails.
                    if (int.TryParse(this.excelCreator.Pos(12, i).Str, out bunsekihyoNo))
                    {
                        mstTeiKakeritsu.BUNSEKIHYO_NO = bunsekihyoNo;
                        // The count includes the minus sign, so the range that passes is -9999999
                        // to 99999999.
                        if (mstTeiKakeritsu.BUNSEKIHYO_NO.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_BUNSEKIHYO_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 12 stores null; non-integer text is rejected in the
                        // branch below.
                        if (Convert.ToString(this.excelCreator.Pos(12, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.BUNSEKIHYO_NO = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_BUNSEKIHYO_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //分析集計表NO
                    int bunsekishukeiNo = 0;
                    // Column 14 is read next. Columns 13, 15 and 18 are never read by this import.
                    if (int.TryParse(this.excelCreator.Pos(14, i).Str, out bunsekishukeiNo))
                    {
                        // Whole numbers only: 12345678 passes the 8-character check below, and
                        // 123456789 fails it.
                        mstTeiKakeritsu.BUNSEKISHUKEI_NO = bunsekishukeiNo;
                        // This has the same -9999999 to 99999999 range as the column above,
                        // enforced through the printed length.
                        if (mstTeiKakeritsu.BUNSEKISHUKEI_NO.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_BUNSEKI_SHUKEI_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 14 stores null, the same rule as column 12.
                        if (Convert.ToString(this.excelCreator.Pos(14, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.BUNSEKISHUKEI_NO = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_BUNSEKI_SHUKEI_NO);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //部賦課セル色
                    int bugakariBackcolorKbn = 0;
                    // The cell is required and must be an integer. Any integer other than 0 or 1
                    // is turned into 1 instead of being rejected. For example, 5 is stored as 1
                    // and -1 is stored as 1.
                    if (int.TryParse(this.excelCreator.Pos(16, i).Str, out bugakariBackcolorKbn))
                    {
                        // The parsed value is stored first and then overwritten with 1 when it is
                        // not 0 or 1, so 0 is the only value that stays 0.
                        mstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN = bugakariBackcolorKbn;
                        if (mstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN != 0 && mstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN != 1)
                        {
                            mstTeiKakeritsu.BUGAKARI_BACKCOLOR_KBN = 1;
                        }
                    }
                    else
                    {
                        // The colour class has no null form. An empty cell fails the parse and
                        // rejects the row, naming TXT_BUGAKARI_HISSU.
                        message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_BUGAKARI_HISSU);
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //定価セル色
                    int teikaBackcolorKbn = 0;
                    // This field is required. Any integer outside 0 and 1 is turned into 1, in the
                    // same way as column 16.
                    if (int.TryParse(this.excelCreator.Pos(17, i).Str, out teikaBackcolorKbn))
                    {
                        mstTeiKakeritsu.TEIKA_BACKCOLOR_KBN = teikaBackcolorKbn;
                        if (mstTeiKakeritsu.TEIKA_BACKCOLOR_KBN != 0 && mstTeiKakeritsu.TEIKA_BACKCOLOR_KBN != 1)
                        {
                            mstTeiKakeritsu.TEIKA_BACKCOLOR_KBN = 1;
                        }
                    }
                    else
                    {
                        // An empty column 17 is an error, not null, in the same way as column 16.
                        message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_TEIKA_HISSU);
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //その他項目
                    if (this.excelCreator.Pos(19, i).Str == "True"){
                        // The test is an exact, case-sensitive match on .Str. Only "True" sets the
                        // flag; "TRUE", "true", "1" or an empty cell all give false.
                        mstTeiKakeritsu.SONOTA_FLG = true;
                    }
                    else {
                        // This column has no error path: any content other than "True" is stored
                        // as false.
                        mstTeiKakeritsu.SONOTA_FLG = false;
                    }
                    //--------★--------エラーチェック★-------- Start --------
                    //種別コード
                    int shokeihiShubetsuKbn = 0;
                    // str is used only for the empty test; the parse below reads .Str again.
                    var str = this.excelCreator.Pos(20, i).Str;

                    // Here emptiness is tested on .Str, not on Convert.ToString(.Value) as the
                    // other optional fields do.
                    if (String.IsNullOrEmpty(str))
                    {
                        // An empty kind code stores null, and the row moves on to the maker
                        // columns.
                        mstTeiKakeritsu.SHOKEIHI_SHUBETSU_KBN = null;
                    }
                    else if (int.TryParse(this.excelCreator.Pos(20, i).Str, out shokeihiShubetsuKbn))
                    {
                        // Any int is accepted as the kind code. It has no length limit and no 0/1
                        // clamp like the colour columns have.
                        mstTeiKakeritsu.SHOKEIHI_SHUBETSU_KBN = shokeihiShubetsuKbn;
                    }
                    else
                    {
                        // This error names the display-number caption, not this column's caption,
                        // so a bad value in column 20 is reported under that other caption.
                        message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_DISP_NO);
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー１項目
                    //メーカー１名
                    mstTeiKakeritsu.MAKER_1_NM = Convert.ToString(this.excelCreator.Pos(21, i).Value);
                    // The null test can never be true after Convert.ToString, so only the
                    // 1024-character limit has any effect. A blank maker name is accepted.
                    if (mstTeiKakeritsu.MAKER_1_NM != null && mstTeiKakeritsu.MAKER_1_NM.Length > 1024)
                    {
                        // The caption is built with index 2, the same index the rate-name caption
                        // uses.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_1_NM));
                        // A maker name over 1024 characters stops the import; a name of exactly
                        // 1024 is accepted.
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー１標準割合
                    decimal maker_1_standard_rt = 0;
                    // Each maker takes five consecutive columns: a name, then standard,
                    // construction, management and L rates. Maker 1 starts at column 21 and maker
                    // n starts at 21 + 5(n-1), so maker 10 fills columns 66 to 70.
                    if (decimal.TryParse(this.excelCreator.Pos(22, i).Str, out maker_1_standard_rt))
                    {
                        // Maker 1's standard rate is column 22, the first rate after its name in
                        // column 21. The same parse rules as the base rates apply, so "0.125" is
                        // stored and prints in 5 characters.
                        mstTeiKakeritsu.MAKER_1_HYOJUN_RT = maker_1_standard_rt;
                        // A value just assigned from a decimal is never null here, so only the
                        // 8-character printed-length rule applies, as it does for the base rates.
                        if (mstTeiKakeritsu.MAKER_1_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_1_HYOJUN_RT.ToString().Length > 8)
                        {
                            // The caption is the maker label joined to the rate label, so the
                            // message names both the maker and which of its rates is wrong.
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 22 stores null, so a maker with no rates filled in keeps
                        // all four rates null.
                        if (Convert.ToString(this.excelCreator.Pos(22, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_1_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１施工割合
                    decimal maker_1_skouki_rt = 0;
                    // This uses the same optional rate rule: up to 8 printed characters, empty
                    // becomes null, and other text is an error.
                    if (decimal.TryParse(this.excelCreator.Pos(23, i).Str, out maker_1_skouki_rt))
                    {
                        // Maker 1's construction rate is column 23, at offset 2 from the start of
                        // its block at 21.
                        mstTeiKakeritsu.MAKER_1_SBUKKEN_RT = maker_1_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_1_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_1_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 23 becomes null; a spaces-only cell is rejected.
                        if (Convert.ToString(this.excelCreator.Pos(23, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_1_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１管理割合
                    decimal maker_1_kerikaeri_rt = 0;
                    // This uses the same optional rate rule: up to 8 printed characters, empty
                    // becomes null, and other text is an error.
                    if (decimal.TryParse(this.excelCreator.Pos(24, i).Str, out maker_1_kerikaeri_rt))
                    {
                        // Maker 1's management rate is column 24. A value of 1234.5678 prints as 9
                        // characters and is rejected by the check below.
                        mstTeiKakeritsu.MAKER_1_MBUKKEN_RT = maker_1_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_1_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_1_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 24 stores null.
                        if (Convert.ToString(this.excelCreator.Pos(24, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_1_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１Ｌ割合
                    decimal maker_1_l_rt = 0;
                    // This uses the same optional rate rule: up to 8 printed characters, empty
                    // becomes null, and other text is an error.
                    if (decimal.TryParse(this.excelCreator.Pos(25, i).Str, out maker_1_l_rt))
                    {
                        // Maker 1's L rate is column 25, the last column of its block; maker 2
                        // starts at 26.
                        mstTeiKakeritsu.MAKER_1_LBUKKEN_RT = maker_1_l_rt;
                        if (mstTeiKakeritsu.MAKER_1_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_1_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 25 stores null, and that completes maker 1.
                        if (Convert.ToString(this.excelCreator.Pos(25, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_1_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_1 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー２項目
                    //メーカー２名
                    mstTeiKakeritsu.MAKER_2_NM = Convert.ToString(this.excelCreator.Pos(26, i).Value);
                    // Maker 2 runs from columns 26 to 30. Its name is limited to 1024 characters
                    // and may be blank.
                    if (mstTeiKakeritsu.MAKER_2_NM != null && mstTeiKakeritsu.MAKER_2_NM.Length > 1024)
                    {
                        // Maker 2's name is column 26, that is 21 + 5 × 1. The caption in the
                        // message names maker 2's name field.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_2_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー２標準割合
                    decimal maker_2_standard_rt = 0;
                    // This uses the same optional rate rule as maker 1, up to 8 printed
                    // characters.
                    if (decimal.TryParse(this.excelCreator.Pos(27, i).Str, out maker_2_standard_rt))
                    {
                        // Maker 2's standard rate is column 27. For example, 100 prints as 3
                        // characters and passes, and so does 100.0000 at 8.
                        mstTeiKakeritsu.MAKER_2_HYOJUN_RT = maker_2_standard_rt;
                        if (mstTeiKakeritsu.MAKER_2_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_2_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // A maker's name and rates are checked independently. A blank name with
                        // filled rates, or a name with no rates, is accepted.
                        if (Convert.ToString(this.excelCreator.Pos(27, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_2_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー２施工割合
                    decimal maker_2_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(28, i).Str, out maker_2_skouki_rt))
                    {
                        // Maker 2's construction rate is column 28. The 8-character check runs on
                        // the stored decimal, so trailing zeros typed in the cell count toward it.
                        mstTeiKakeritsu.MAKER_2_SBUKKEN_RT = maker_2_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_2_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_2_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 28 stores null. Other text is reported with the maker 2
                        // caption joined to the construction-rate caption.
                        if (Convert.ToString(this.excelCreator.Pos(28, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_2_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー２管理割合
                    decimal maker_2_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(29, i).Str, out maker_2_kerikaeri_rt))
                    {
                        // Maker 2's management rate is column 29.
                        mstTeiKakeritsu.MAKER_2_MBUKKEN_RT = maker_2_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_2_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_2_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 29 stores null, the same as for the base management rate
                        // in column 9.
                        if (Convert.ToString(this.excelCreator.Pos(29, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_2_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー２Ｌ割合
                    decimal maker_2_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(30, i).Str, out maker_2_l_rt))
                    {
                        // Maker 2's L rate is column 30, which ends its block.
                        mstTeiKakeritsu.MAKER_2_LBUKKEN_RT = maker_2_l_rt;
                        if (mstTeiKakeritsu.MAKER_2_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_2_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 30 stores null, and that completes maker 2.
                        if (Convert.ToString(this.excelCreator.Pos(30, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_2_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_2 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー３項目
                    //メーカー３名
                    mstTeiKakeritsu.MAKER_3_NM = Convert.ToString(this.excelCreator.Pos(31, i).Value);
                    // Maker 3 runs from columns 31 to 35.
                    if (mstTeiKakeritsu.MAKER_3_NM != null && mstTeiKakeritsu.MAKER_3_NM.Length > 1024)
                    {
                        // Maker 3's name is column 31, that is 21 + 5 × 2.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_3_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー３標準割合
                    decimal maker_3_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(32, i).Str, out maker_3_standard_rt))
                    {
                        // Maker 3's standard rate is column 32. For example, -0.5 prints as 4
                        // characters and passes.
                        mstTeiKakeritsu.MAKER_3_HYOJUN_RT = maker_3_standard_rt;
                        if (mstTeiKakeritsu.MAKER_3_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_3_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // An empty column 32 stores null.
                        if (Convert.ToString(this.excelCreator.Pos(32, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_3_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー３施工割合
                    decimal maker_3_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(33, i).Str, out maker_3_skouki_rt))
                    {
                        // Maker 3's construction rate is column 33.
                        mstTeiKakeritsu.MAKER_3_SBUKKEN_RT = maker_3_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_3_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_3_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // If the cell holds "abc", the parse fails and the Value is not empty, so
                        // the row is rejected with the maker 3 construction-rate caption.
                        if (Convert.ToString(this.excelCreator.Pos(33, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_3_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー３管理割合
                    decimal maker_3_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(34, i).Str, out maker_3_kerikaeri_rt))
                    {
                        // Maker 3's management rate is column 34.
                        mstTeiKakeritsu.MAKER_3_MBUKKEN_RT = maker_3_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_3_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_3_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(34, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_3_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー３Ｌ割合
                    decimal maker_3_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(35, i).Str, out maker_3_l_rt))
                    {
                        // Maker 3's L rate is column 35, which ends its block.
                        mstTeiKakeritsu.MAKER_3_LBUKKEN_RT = maker_3_l_rt;
                        if (mstTeiKakeritsu.MAKER_3_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_3_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(35, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_3_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_3 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー４項目
                    //メーカー４名
                    mstTeiKakeritsu.MAKER_4_NM = Convert.ToString(this.excelCreator.Pos(36, i).Value);
                    // Maker 4 runs from columns 36 to 40.
                    if (mstTeiKakeritsu.MAKER_4_NM != null && mstTeiKakeritsu.MAKER_4_NM.Length > 1024)
                    {
                        // Maker 4's name is column 36, that is 21 + 5 × 3.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_4_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー４標準割合
                    decimal maker_4_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(37, i).Str, out maker_4_standard_rt))
                    {
                        // Maker 4's standard rate is column 37, one past its name.
                        mstTeiKakeritsu.MAKER_4_HYOJUN_RT = maker_4_standard_rt;
                        if (mstTeiKakeritsu.MAKER_4_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_4_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(37, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_4_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー４施工割合
                    decimal maker_4_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(38, i).Str, out maker_4_skouki_rt))
                    {
                        // Maker 4's construction rate is column 38.
                        mstTeiKakeritsu.MAKER_4_SBUKKEN_RT = maker_4_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_4_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_4_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(38, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_4_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー４管理割合
                    decimal maker_4_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(39, i).Str, out maker_4_kerikaeri_rt))
                    {
                        // Maker 4's management rate is column 39, that is 21 + 5 × 3 + 3. Inside
                        // each block the four rates sit at offsets 1 to 4 after the name.
                        mstTeiKakeritsu.MAKER_4_MBUKKEN_RT = maker_4_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_4_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_4_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(39, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_4_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー４Ｌ割合
                    decimal maker_4_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(40, i).Str, out maker_4_l_rt))
                    {
                        // Maker 4's L rate is column 40.
                        mstTeiKakeritsu.MAKER_4_LBUKKEN_RT = maker_4_l_rt;
                        if (mstTeiKakeritsu.MAKER_4_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_4_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(40, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_4_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_4 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー５項目
                    //メーカー５名
                    mstTeiKakeritsu.MAKER_5_NM = Convert.ToString(this.excelCreator.Pos(41, i).Value);
                    // Maker 5 runs from columns 41 to 45.
                    if (mstTeiKakeritsu.MAKER_5_NM != null && mstTeiKakeritsu.MAKER_5_NM.Length > 1024)
                    {
                        // Maker 5's name is column 41, that is 21 + 5 × 4.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_5_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー５標準割合
                    decimal maker_5_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(42, i).Str, out maker_5_standard_rt))
                    {
                        // Maker 5's standard rate is column 42.
                        mstTeiKakeritsu.MAKER_5_HYOJUN_RT = maker_5_standard_rt;
                        if (mstTeiKakeritsu.MAKER_5_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_5_HYOJUN_RT.ToString().Length > 8)
                        {
                            // The caption is TXT_MAKER_5 joined to the standard-rate caption, so
                            // the message points at maker 5 and not at the base standard rate in
                            // column 7.
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(42, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_5_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー５施工割合
                    decimal maker_5_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(43, i).Str, out maker_5_skouki_rt))
                    {
                        // Maker 5's construction rate is column 43.
                        mstTeiKakeritsu.MAKER_5_SBUKKEN_RT = maker_5_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_5_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_5_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(43, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_5_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー５管理割合
                    decimal maker_5_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(44, i).Str, out maker_5_kerikaeri_rt))
                    {
                        // Maker 5's management rate is column 44.
                        mstTeiKakeritsu.MAKER_5_MBUKKEN_RT = maker_5_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_5_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_5_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(44, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_5_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー５Ｌ割合
                    decimal maker_5_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(45, i).Str, out maker_5_l_rt))
                    {
                        // Maker 5's L rate is column 45, which ends its block.
                        mstTeiKakeritsu.MAKER_5_LBUKKEN_RT = maker_5_l_rt;
                        if (mstTeiKakeritsu.MAKER_5_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_5_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(45, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_5_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_5 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー６項目
                    //メーカー６名
                    mstTeiKakeritsu.MAKER_6_NM = Convert.ToString(this.excelCreator.Pos(46, i).Value);
                    // Maker 6 runs from columns 46 to 50.
                    if (mstTeiKakeritsu.MAKER_6_NM != null && mstTeiKakeritsu.MAKER_6_NM.Length > 1024)
                    {
                        // Maker 6's name is column 46, that is 21 + 5 × 5. The name is checked
                        // before the maker's rates, so a row with a long name and a bad rate
                        // reports the name.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_6_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー６標準割合
                    decimal maker_6_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(47, i).Str, out maker_6_standard_rt))
                    {
                        // Maker 6's standard rate is column 47.
                        mstTeiKakeritsu.MAKER_6_HYOJUN_RT = maker_6_standard_rt;
                        if (mstTeiKakeritsu.MAKER_6_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_6_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(47, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_6_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー６施工割合
                    decimal maker_6_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(48, i).Str, out maker_6_skouki_rt))
                    {
                        // Maker 6's construction rate is column 48.
                        mstTeiKakeritsu.MAKER_6_SBUKKEN_RT = maker_6_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_6_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_6_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(48, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_6_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー６管理割合
                    decimal maker_6_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(49, i).Str, out maker_6_kerikaeri_rt))
                    {
                        // Maker 6's management rate is column 49.
                        mstTeiKakeritsu.MAKER_6_MBUKKEN_RT = maker_6_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_6_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_6_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(49, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_6_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー６Ｌ割合
                    decimal maker_6_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(50, i).Str, out maker_6_l_rt))
                    {
                        // Maker 6's L rate is column 50.
                        mstTeiKakeritsu.MAKER_6_LBUKKEN_RT = maker_6_l_rt;
                        if (mstTeiKakeritsu.MAKER_6_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_6_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(50, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_6_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_6 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー７項目
                    //メーカー７名
                    mstTeiKakeritsu.MAKER_7_NM = Convert.ToString(this.excelCreator.Pos(51, i).Value);
                    // Maker 7 runs from columns 51 to 55.
                    if (mstTeiKakeritsu.MAKER_7_NM != null && mstTeiKakeritsu.MAKER_7_NM.Length > 1024)
                    {
                        // Maker 7's name is column 51, that is 21 + 5 × 6.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_7_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー７標準割合
                    decimal maker_7_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(52, i).Str, out maker_7_standard_rt))
                    {
                        // Maker 7's standard rate is column 52.
                        mstTeiKakeritsu.MAKER_7_HYOJUN_RT = maker_7_standard_rt;
                        if (mstTeiKakeritsu.MAKER_7_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_7_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(52, i).Value) == string.Empty)
                        {
                            // When all four rate cells of a maker are empty, every one of its
                            // rates is stored as null, as happens here for the standard rate.
                            mstTeiKakeritsu.MAKER_7_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー７施工割合
                    decimal maker_7_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(53, i).Str, out maker_7_skouki_rt))
                    {
                        // Maker 7's construction rate is column 53.
                        mstTeiKakeritsu.MAKER_7_SBUKKEN_RT = maker_7_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_7_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_7_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(53, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_7_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー７管理割合
                    decimal maker_7_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(54, i).Str, out maker_7_kerikaeri_rt))
                    {
                        // Maker 7's management rate is column 54.
                        mstTeiKakeritsu.MAKER_7_MBUKKEN_RT = maker_7_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_7_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_7_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(54, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_7_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー７Ｌ割合
                    decimal maker_7_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(55, i).Str, out maker_7_l_rt))
                    {
                        // Maker 7's L rate is column 55.
                        mstTeiKakeritsu.MAKER_7_LBUKKEN_RT = maker_7_l_rt;
                        if (mstTeiKakeritsu.MAKER_7_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_7_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(55, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_7_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_7 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー８項目
                    //メーカー８名
                    mstTeiKakeritsu.MAKER_8_NM = Convert.ToString(this.excelCreator.Pos(56, i).Value);
                    // Maker 8 runs from columns 56 to 60.
                    if (mstTeiKakeritsu.MAKER_8_NM != null && mstTeiKakeritsu.MAKER_8_NM.Length > 1024)
                    {
                        // Maker 8's name is column 56, that is 21 + 5 × 7.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_8_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー８標準割合
                    decimal maker_8_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(57, i).Str, out maker_8_standard_rt))
                    {
                        // Maker 8's standard rate is column 57. Under a culture whose group
                        // separator is a comma, "1,000" parses to 1000, which prints in 4
                        // characters and passes.
                        mstTeiKakeritsu.MAKER_8_HYOJUN_RT = maker_8_standard_rt;
                        if (mstTeiKakeritsu.MAKER_8_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_8_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(57, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_8_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー８施工割合
                    decimal maker_8_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(58, i).Str, out maker_8_skouki_rt))
                    {
                        // Maker 8's construction rate is column 58.
                        mstTeiKakeritsu.MAKER_8_SBUKKEN_RT = maker_8_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_8_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_8_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(58, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_8_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー８管理割合
                    decimal maker_8_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(59, i).Str, out maker_8_kerikaeri_rt))
                    {
                        // Maker 8's management rate is column 59.
                        mstTeiKakeritsu.MAKER_8_MBUKKEN_RT = maker_8_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_8_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_8_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(59, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_8_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー８Ｌ割合
                    decimal maker_8_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(60, i).Str, out maker_8_l_rt))
                    {
                        // Maker 8's L rate is column 60.
                        mstTeiKakeritsu.MAKER_8_LBUKKEN_RT = maker_8_l_rt;
                        if (mstTeiKakeritsu.MAKER_8_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_8_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(60, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_8_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_8 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー９項目
                    //メーカー９名
                    mstTeiKakeritsu.MAKER_9_NM = Convert.ToString(this.excelCreator.Pos(61, i).Value);
                    // Maker 9 runs from columns 61 to 65.
                    if (mstTeiKakeritsu.MAKER_9_NM != null && mstTeiKakeritsu.MAKER_9_NM.Length > 1024)
                    {
                        // Maker 9's name is column 61, that is 21 + 5 × 8.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_9_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー９標準割合
                    decimal maker_9_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(62, i).Str, out maker_9_standard_rt))
                    {
                        // Maker 9's standard rate is column 62.
                        mstTeiKakeritsu.MAKER_9_HYOJUN_RT = maker_9_standard_rt;
                        if (mstTeiKakeritsu.MAKER_9_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_9_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        // A cell such as "(5)" fails the number-style parse, which does not accept
                        // parentheses. It is not empty, so it is rejected below.
                        if (Convert.ToString(this.excelCreator.Pos(62, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_9_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー９施工割合
                    decimal maker_9_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(63, i).Str, out maker_9_skouki_rt))
                    {
                        // Maker 9's construction rate is column 63.
                        mstTeiKakeritsu.MAKER_9_SBUKKEN_RT = maker_9_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_9_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_9_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(63, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_9_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー９管理割合
                    decimal maker_9_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(64, i).Str, out maker_9_kerikaeri_rt))
                    {
                        // Maker 9's management rate is column 64.
                        mstTeiKakeritsu.MAKER_9_MBUKKEN_RT = maker_9_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_9_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_9_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(64, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_9_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー９Ｌ割合
                    decimal maker_9_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(65, i).Str, out maker_9_l_rt))
                    {
                        // Maker 9's L rate is column 65.
                        mstTeiKakeritsu.MAKER_9_LBUKKEN_RT = maker_9_l_rt;
                        if (mstTeiKakeritsu.MAKER_9_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_9_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(65, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_9_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_9 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１０項目
                    //メーカー１０名
                    mstTeiKakeritsu.MAKER_10_NM = Convert.ToString(this.excelCreator.Pos(66, i).Value);
                    // Maker 10 runs from columns 66 to 70, the last columns this import reads.
                    if (mstTeiKakeritsu.MAKER_10_NM != null && mstTeiKakeritsu.MAKER_10_NM.Length > 1024)
                    {
                        // Maker 10's name is column 66, that is 21 + 5 × 9.
                        message = string.Format(MstMessage.EK000_003, i, CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 2, MstDisplay.TXT_MAKER_10_NM));
                        MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    //メーカー１０標準割合
                    decimal maker_10_standard_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(67, i).Str, out maker_10_standard_rt))
                    {
                        // Maker 10's standard rate is column 67.
                        mstTeiKakeritsu.MAKER_10_HYOJUN_RT = maker_10_standard_rt;
                        if (mstTeiKakeritsu.MAKER_10_HYOJUN_RT != null && mstTeiKakeritsu.MAKER_10_HYOJUN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(67, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_10_HYOJUN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_HYOJUN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１０施工割合
                    decimal maker_10_skouki_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(68, i).Str, out maker_10_skouki_rt))
                    {
                        // Maker 10's construction rate is column 68.
                        mstTeiKakeritsu.MAKER_10_SBUKKEN_RT = maker_10_skouki_rt;
                        if (mstTeiKakeritsu.MAKER_10_SBUKKEN_RT != null && mstTeiKakeritsu.MAKER_10_SBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(68, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_10_SBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_SBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１０管理割合
                    decimal maker_10_kerikaeri_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(69, i).Str, out maker_10_kerikaeri_rt))
                    {
                        // Maker 10's management rate is column 69.
                        mstTeiKakeritsu.MAKER_10_MBUKKEN_RT = maker_10_kerikaeri_rt;
                        if (mstTeiKakeritsu.MAKER_10_MBUKKEN_RT != null && mstTeiKakeritsu.MAKER_10_MBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(69, i).Value) == string.Empty)
                        {
                            mstTeiKakeritsu.MAKER_10_MBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_MBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //メーカー１０Ｌ割合
                    decimal maker_10_l_rt = 0;
                    if (decimal.TryParse(this.excelCreator.Pos(70, i).Str, out maker_10_l_rt))
                    {
                        // Maker 10's L rate is column 70. Only maxarea.Y bounds the loop, so any
                        // column past 70 is ignored however wide the sheet is.
                        mstTeiKakeritsu.MAKER_10_LBUKKEN_RT = maker_10_l_rt;
                        if (mstTeiKakeritsu.MAKER_10_LBUKKEN_RT != null && mstTeiKakeritsu.MAKER_10_LBUKKEN_RT.ToString().Length > 8)
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    else
                    {
                        if (Convert.ToString(this.excelCreator.Pos(70, i).Value) == string.Empty)
                        {
                            // An empty column 70 stores null, and the record is then appended to
                            // importMstTeiKakeritsuList as a complete row.
                            mstTeiKakeritsu.MAKER_10_LBUKKEN_RT = null;
                        }
                        else
                        {
                            message = string.Format(MstMessage.EK000_003, i, MstDisplay.TXT_MAKER_10 + MstDisplay.TXT_LBUKEN_KAKERITSU);
                            MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                            return false;
                        }
                    }
                    //--------★--------エラーチェック★-------- End --------
                    importMstTeiKakeritsuList.Add(mstTeiKakeritsu);
                }
            }

            #region  エラーチェック
            //取込先送信リストの主キー重複チェック
            string primaryVariable = primaryCheck(importMstTeiKakeritsuList);

            // A non-empty result means at least one code appears more than once among the imported
            // rows. The whole import is then refused before any existing row is touched.
            if (!string.IsNullOrEmpty(primaryVariable))
            {
                // Only the value returned by primaryCheck is shown, so the user sees which code is
                // duplicated but not which rows it is on.
                message = string.Format(MstMessage.EK000_006 + CaptionChangeUtility.CaptionChange((int)CmnDsp.CmnCtlClass.FkCtlClass.ControlType.FKLABEL, 1, MstDisplay.TXT_TEI_KAKERITSU_CD) + Display.TXT_SPACE + primaryVariable);
                MessageBox.Show(message, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                //取込先送信リストを削除する
                importMstTeiKakeritsuList.Clear();
                // The list is cleared first so that a half-validated import cannot be picked up by
                // a later save.
                return false;
            }
            #endregion

            // This runs only after every row has passed validation. A failure earlier leaves the
            // existing rows' UPDATE_CD unchanged.
            foreach (UdtMstTeiKakeritsu updatemst in this.mstTeiKakeritsuList)
            {
                //既存データは削除として更新を行う。
                updatemst.UPDATE_CD = "D";
            }

            //後から読み込んだリストを足して更新
            var updatemstteikakeritsulist = this.mstTeiKakeritsuList.Union(importMstTeiKakeritsuList);

            //データ登録
            if (!await writeMstData(updatemstteikakeritsulist))
            {
                // If the write fails, the existing rows keep UPDATE_CD "D" in memory and the
                // imported rows stay in the list.
                return false;
            }

            // Reaching this return means every row passed, no code repeated, and writeMstData
            // reported success.
            return true;
        }

        #endregion


    }
}
