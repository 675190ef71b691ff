/*
 * Writes a Compass export to saveFilePath as Shift_JIS text. It writes one header record from the
 * DObjCompassFileWorkHD, then one detail record for each DObjCompassFileWorkDT row that passes the
 * commentPGyoOugFlg and NYURYOKU_ZOKUSEI filter. Every record is a run of fields padded to set
 * widths. When the shared field gaibu_system_kbn is 10, the same padded fields are also joined
 * with commas and double quotes; for any other value, a "0" is written before each line break.
 * Before a row is written, line breaks are removed from its string properties in place, so the
 * caller's row objects change. Open and write failures come back as EXPORT_RESULT values.
 */
using System.IO;
using System.Text;
using SYMETEC_COMMON_LIB.Utility;
using static K_ESCOMPASS_CLIENT.Model.H000_FileExportCommon;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Collections.Generic;
using SYMETEC_COMMON_LIB;
namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class H060_CompassFileExport : H000_FileExportBase
    {
        /// <summary>
        /// Compass出力
        /// </summary>
        /// <param name="compassFileWorkHD"></param>
        /// <param name="compassFileWork"></param>
        /// <returns></returns>
        private EXPORT_RESULT outputCompassFile(DObjCompassFileWorkHD compassFileWorkHD, IEnumerable<DObjCompassFileWorkDT> compassFileWork)
        {
            // Compass固定長ファイル出力
            StreamWriter file;
            string fixedStr = "";
            // fixedStr is the record terminator: the header and each written detail record end
            // with it. It is Environment.NewLine, so it is "\r\n" on Windows and "\n" on Unix-like
            // systems.
            fixedStr = Environment.NewLine;
            // setStr and result are scratch variables shared by the 工事名 split and by every detail
            // field that is cut or padded. Each use assigns them before reading them, so no value
            // carries over from one field to the next.
            string setStr;
            List<string> result;
            // buf is used only to count Shift_JIS bytes for the padding arithmetic; the writer
            // gets its own encoding instance when it is created. This call is outside both try
            // blocks, so an exception from GetEncoding reaches the caller instead of becoming an
            // EXPORT_RESULT.
            var buf = Encoding.GetEncoding("Shift_JIS");
            // Opening is tried on its own, so a failure here returns ERR_FILE_OPEN before any byte
            // is written. The writes that follow have their own try block and their own result
            // code.
            try
            {
                // append is false, so an existing file at saveFilePath is overwritten from the
                // start and is not extended. The writer encodes everything written below as
                // Shift_JIS.
                file = new StreamWriter(saveFilePath, false, Encoding.GetEncoding("Shift_JIS"));
            }
            catch (Exception e)
            {
                // Any exception from the StreamWriter constructor maps to ERR_FILE_OPEN; examples
                // are a missing directory, a locked file or a bad path. The exception object
                // itself is not read.
                return EXPORT_RESULT.ERR_FILE_OPEN;
            }

            // The header and all rows are written in this one try block, so the first exception
            // stops the export partway. A header string field used without a null guard, such as
            // FILE_NM or KOJI_NM, throws here when it is null, and the method returns
            // ERR_FILE_WRITE.
            try
            {
                // ヘッダ部
                // Totalチェックデジット
                file.Write("0".PadLeft(70, '0'));
                // Joiner rule for the gaibu_system_kbn 10 layout, used for every field below. Text
                // fields are wrapped in double quotes and numeric fields are not. So the joiner is
                // "," between two numbers, ," from a number to text, ", from text to a number, and
                // "," between two texts. For any other gaibu_system_kbn, nothing is written
                // between fields, and only the widths separate them.
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // ＦＳ識別区分
                file.Write(" ");
                // The single space before this joiner is inside quotes, so in the 10 layout it is
                // the text field ＦＳ識別区分 and reads as " " with its quotes.
                if (gaibu_system_kbn == 10) file.Write("\",");
                // フォーマット区分
                file.Write("00");
                // The record type "0" that follows is opened with a quote, so in the 10 layout it
                // is a quoted text field although it is a digit. Whether a field is quoted depends
                // on these literal joiners, not on its value.
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // レコード区分
                file.Write("0");
                // 伝票番号, データ種別区分 and 画面データ区分 are each one quoted space. The header has no data for
                // them, but their width is kept.
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 伝票番号
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // データ種別区分
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 画面データ区分
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write("\",");
                // 外税などの区分
                file.Write("0");
                // 外税などの区分 "0" and the next single space are both unquoted numeric-style fields,
                // each one character wide.
                if (gaibu_system_kbn == 10) file.Write(",");
                // 画面データ区分
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // ファイル名
                file.Write(compassFileWorkHD.FILE_NM.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.FILE_NM) - compassFileWorkHD.FILE_NM.Length)), ' '));
                // Byte-width padding rule used throughout this method: PadRight(width - (bytes -
                // chars)). PadRight counts characters, so each double-byte Shift_JIS character
                // shortens the pad by one. Example: a 2-character name that takes 4 bytes is
                // padded to 32 - (4 - 2) = 30 characters, which is 2 characters plus 28 spaces, 32
                // bytes in all. A value longer than the width is never cut. A negative total width
                // is taken as 0.
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 工事名
                if (gaibu_system_kbn == 10)
                {
                    // In the 10 layout, the construction name is cut into pieces of at most 64
                    // Shift_JIS bytes, one character at a time. The pieces are written as two
                    // quoted 64-byte fields, and anything after the second piece is dropped.
                    result = new List<string>();
                    setStr = "";
                    // byteEncoding is a second Shift_JIS instance used only for the piece sizes.
                    // Its byte counts are the same as those from buf.
                    var byteEncoding = Encoding.GetEncoding("Shift_JIS");
                    if (compassFileWorkHD.KOJI_NM == null) { result.ToArray(); }
                    for (int i = 0; i < compassFileWorkHD.KOJI_NM.Length; i++)
                    {
                        var one = compassFileWorkHD.KOJI_NM[i].ToString();
                        // cnt is the byte size the current piece would have if this character were
                        // added to it. Single-byte characters add 1 and double-byte Shift_JIS
                        // characters add 2.
                        var cnt = byteEncoding.GetByteCount(setStr) + byteEncoding.GetByteCount(one);
                        // A size of exactly 64 closes the piece with the character included. A
                        // size over 64 closes the piece without the character and starts the next
                        // piece with it. This happens when a double-byte character meets a piece
                        // at 63 bytes: that piece stays at 63 bytes and is padded to 64 later.
                        // Example: 40 double-byte characters give a first piece of 32 characters
                        // (64 bytes) and a second piece of 8.
                        if (cnt == 64)
                        {
                            result.Add(setStr + one);
                            setStr = "";
                        }
                        else if (cnt > 64)
                        {
                            result.Add(setStr);
                            setStr = one;
                        }
                        else
                        {
                            // Under 64 bytes, the character joins the current piece and the loop
                            // goes on to the next character.
                            setStr = setStr + one;
                        }

                    }

                    // 残り取得
                    if (!setStr.Equals("") || result.Count == 0)
                    {
                        result.Add(setStr);
                    }

                    // Each piece is at most 64 bytes, so the byte-width pad never goes below zero,
                    // and the field comes out at exactly 64 bytes. Example: a 63-byte piece of 32
                    // characters is padded to 64 - (63 - 32) = 33 characters, which is 64 bytes.
                    file.Write(result[0].PadRight(64 - (buf.GetByteCount(result[0]) - result[0].Length), ' '));
                    file.Write("\",\"");
                    // Count is at least 1 here. With exactly one piece, the second field is 64
                    // plain spaces. A Count above 2 means a third piece exists, and it is not
                    // written.
                    if (result.Count == 2)
                    {
                        file.Write(result[1].PadRight(64 - (buf.GetByteCount(result[1]) - result[1].Length), ' '));
                    }
                    else
                    {
                        file.Write("".PadRight(64, ' '));
                    }
                    file.Write("\",");

                }
                else
                {
                    // Outside the 10 layout the name is not split. It is padded in one field to
                    // BYTE_KOJI_NAME bytes and is never shortened, so a longer name makes this
                    // record longer.
                    file.Write(compassFileWorkHD.KOJI_NM.PadRight(Math.Max(0, BYTE_KOJI_NAME - (buf.GetByteCount(compassFileWorkHD.KOJI_NM) - compassFileWorkHD.KOJI_NM.Length)), ' '));
                }
                // 工種工程、設計書番号、歩掛場所、摘要,指定（未使用）
                file.Write(" 0000000.000");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // Padding a single space with spaces gives a blank field of the given width, here
                // four spaces. The PadLeft calls on " " throughout this header only set a field's
                // blank width.
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // " ".PadRight(11, '0') puts zeros after the space, giving a space and ten zeros
                // (11 characters). The 13-wide call below gives a space and twelve zeros, in the
                // same style as the leading space of " 0000000.000".
                file.Write(" ".PadRight(11, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ".PadRight(13, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("00");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(2, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(6, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // Second copy of the placeholder group, field for field the same as the first.
                file.Write(" 0000000.000");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(" ".PadRight(11, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ".PadRight(13, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("00");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(2, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(6, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // Third copy of the group. It differs only in its last joiner, which is ","
                // because the next field, 提出先, is text.
                file.Write(" 0000000.000");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(" ".PadRight(11, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ".PadRight(13, '0'));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("00");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(2, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(6, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 提出先、表現前、表現後
                file.Write(compassFileWorkHD.TEISHUTSU_SAKI.PadRight(Math.Max(0, 40 - (buf.GetByteCount(compassFileWorkHD.TEISHUTSU_SAKI) - compassFileWorkHD.TEISHUTSU_SAKI.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 表現前 and 表現後 are written back to back with no joiner, even in the 10 layout, so
                // they form one quoted field of 64 bytes, 32 for each part. The 名称, 規格, 備考 and 計表現
                // pairs in the detail records are joined the same way.
                file.Write(compassFileWorkHD.KAISO1_HYOGEN_MAE.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.KAISO1_HYOGEN_MAE) - compassFileWorkHD.KAISO1_HYOGEN_MAE.Length)), ' '));
                file.Write(compassFileWorkHD.KAISO2_HYOGEN_ATO.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.KAISO2_HYOGEN_ATO) - compassFileWorkHD.KAISO2_HYOGEN_ATO.Length)), ' '));

                // 得意先、部署
                if (gaibu_system_kbn == 10) file.Write("\",");
                // 得意先 and 部署 are filled from fixed values. These are "00", an 11-character "
                // 000000.000", six short blank text fields (one of 2 and five of 3) and a single
                // space. Then come blanks of 6 and three of 4, and four single unquoted zeros.
                file.Write("00");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" 000000.000");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(2, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(3, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(6, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(4, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // 工事名ここまで
                file.Write(compassFileWorkHD.BESHI_MEISAI_TITLE.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.BESHI_MEISAI_TITLE) - compassFileWorkHD.BESHI_MEISAI_TITLE.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.NEBIKI_1).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.NEBIKI_2).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.NEBIKI_3).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // These are blank text fields: two of 40, one of 10 and one of BYTE_BIKO. They are
                // followed by a single unquoted space and by five 10-character blanks, and a
                // second BYTE_BIKO blank closes the run.
                file.Write(" ".PadLeft(40, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(40, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(BYTE_BIKO, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(BYTE_BIKO, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // 非表示
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(32, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // Quoted blanks: 80, four of 50, two of 80, seven of 50, seven of 80, three of 32,
                // two of 10 and one of 32. This is the longest unused stretch of the header.
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(50, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(80, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(32, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(32, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(32, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(10, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(" ".PadLeft(32, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // Twelve single unquoted spaces, then a quoted BYTE_BIKO blank.
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(" ".PadLeft(BYTE_BIKO, ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                // 非表示項目
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write("0");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(" ");
                if (gaibu_system_kbn == 10) file.Write(",\"");
                // The 消費税行 color is padded to 10 bytes and its name to 32 bytes. Next come
                // NEBIKI_4 in 13 characters, and NAIBU_KEIGYO_NM and GAIBU_KEIGYO_NM at 32 bytes
                // each.
                file.Write(compassFileWorkHD.SHOHIZEI_GYO_IRO.PadRight(Math.Max(0, 10 - (buf.GetByteCount(compassFileWorkHD.SHOHIZEI_GYO_IRO) - compassFileWorkHD.SHOHIZEI_GYO_IRO.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(compassFileWorkHD.SHOHIZEI_GYO_NM.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.SHOHIZEI_GYO_NM) - compassFileWorkHD.SHOHIZEI_GYO_NM.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.NEBIKI_4).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",\"");
                file.Write(compassFileWorkHD.NAIBU_KEIGYO_NM.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.NAIBU_KEIGYO_NM) - compassFileWorkHD.NAIBU_KEIGYO_NM.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",\"");
                file.Write(compassFileWorkHD.GAIBU_KEIGYO_NM.PadRight(Math.Max(0, 32 - (buf.GetByteCount(compassFileWorkHD.GAIBU_KEIGYO_NM) - compassFileWorkHD.GAIBU_KEIGYO_NM.Length)), ' '));
                if (gaibu_system_kbn == 10) file.Write("\",");
                // The four TOTAL_MOKUHYO_KG amounts are formatted with FORMAT_KINGAKU and each
                // right-aligned in 13 characters, with plain commas between them in the 10 layout.
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.TOTAL_MOKUHYO_KG_1).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.TOTAL_MOKUHYO_KG_2).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.TOTAL_MOKUHYO_KG_3).PadLeft(13, ' '));
                if (gaibu_system_kbn == 10) file.Write(",");
                file.Write(string.Format(FORMAT_KINGAKU, compassFileWorkHD.TOTAL_MOKUHYO_KG_4).PadLeft(13, ' '));
                // The 10 spaces follow the last amount with no joiner, even in the 10 layout, so
                // they are written as part of that unquoted field.
                file.Write(" ".PadLeft(10, ' '));
                // Record end: the 10 layout ends the header with the line break alone. Any other
                // gaibu_system_kbn writes "0" and then the line break. Each detail record ends the
                // same way.
                if (gaibu_system_kbn == 10) file.Write("{0}", fixedStr);
                else file.Write("{0}{1}", "0", fixedStr);

                // 明細部

                //リフレクションメソッド
                var propertyList = typeof(DObjCompassFileWorkDT).GetProperties();
                // Rows are written in the order the sequence yields them, and the sequence is
                // enumerated once. An empty sequence leaves a file holding only the header record.
                foreach (var row in compassFileWork)
                {
                    //中の改行コードを削除
                    foreach (var col in propertyList)
                    {
                        // Each property is read through reflection, and only string values are
                        // changed. The Environment.NewLine pair is removed first, then any lone
                        // "\r" or "\n", so "A\r\nB" and "A\nB" both become "AB". The cleaned value
                        // is written back only when it changed. This runs before the filter, so
                        // rows that are then skipped are cleaned too, and the caller keeps the
                        // stripped text.
                        var value = col.GetValue(row);
                        if (value is string s)
                        {
                            if (value.GetType() == typeof(string))
                            {
                                var str = s.Replace(Environment.NewLine, string.Empty).Replace("\r", string.Empty).Replace("\n", string.Empty);
                                if (str != s)
                                {
                                    col.SetValue(row, str);
                                }
                            }
                        }
                    }

                    // Row filter: a row whose NYURYOKU_ZOKUSEI is "P" is skipped only when
                    // commentPGyoOugFlg is false. Any other attribute, null included, lets the row
                    // through. Because the test is written as != false, a null flag (if the flag
                    // is a nullable bool) also lets "P" rows through.
                    if(commentPGyoOugFlg != false || row.NYURYOKU_ZOKUSEI != "P")
                    {
                        // The record opens with SOU_NO as two digits, then KAISO_NO1 to KAISO_NO16
                        // and OUTPUTNO as four digits each, with no joiners. In the 10 layout they
                        // form one unquoted field of 2 + 16 × 4 + 4 = 70 characters, as wide as
                        // the header's first field. Example: 3 gives "03", and 12 gives "0012". A
                        // null formats as empty, and PadLeft fills it with spaces.
                        file.Write(string.Format("{0:D2}", row.SOU_NO).PadLeft(2, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO1).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO2).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO3).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO4).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO5).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO6).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO7).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO8).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO9).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO10).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO11).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO12).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO13).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO14).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO15).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.KAISO_NO16).PadLeft(4, ' '));
                        file.Write(string.Format("{0:D4}", row.OUTPUTNO).PadLeft(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // These are one-character text attributes. A null becomes empty, and
                        // PadLeft(1) turns it into one space; a longer value is written in full.
                        file.Write((row.DATASHUBETSU ?? string.Empty).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D2}", row.SHITAKAISO_KBN).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.SHITAKAISO_DATASHUBETSU ?? string.Empty).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.RECORDZOKUSEI ?? string.Empty).Replace(Environment.NewLine,"").PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.KAIPAGEZOKUSEI ?? string.Empty).Replace(Environment.NewLine, "").PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.BANNASHI_ZOKUSEI ?? string.Empty).Replace(Environment.NewLine, "").PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // MEISAI_TYPE and BANGO_CD use D1, which writes at least one digit. A
                        // value of 10 or more takes more characters and moves every later field
                        // along.
                        file.Write(string.Format("{0:D1}", row.MEISAI_TYPE).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.BANGO_CD).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        
                        // A row with DATASHUBETSU "S" takes only SHUKEI_BUI_NM from the row. It
                        // writes 64 blanks in place of the MEISHO_UE and MEISHO_SHITA pair, so
                        // both branches produce a 32-byte field and then a 64-character field.
                        if(row.DATASHUBETSU == "S")
                        {
                            setStr = (row.SHUKEI_BUI_NM?? string.Empty).Replace(Environment.NewLine, "");
                            // CommonUtility.SplitString returns a list, and only its first element
                            // is kept; an empty list gives an empty field. The kept piece is then
                            // padded to 32 bytes by the byte-width rule.
                            result = CommonUtility.SplitString(setStr, 32);
                            setStr = result.Count == 0 ? string.Empty : result[0];
                            file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                            if (gaibu_system_kbn == 10) file.Write("\",\"");
                            file.Write(string.Empty.PadRight(32, ' '));
                            file.Write(string.Empty.PadRight(32, ' '));
                            if (gaibu_system_kbn == 10) file.Write("\",\"");
                        }
                        else
                        {
                            // Other row kinds write SHUKEI_BUI_NM and then MEISHO_UE and
                            // MEISHO_SHITA, each cut and padded the same way to 32 bytes. The
                            // MEISHO pair shares one quoted field.
                            setStr = (row.SHUKEI_BUI_NM ?? string.Empty).Replace(Environment.NewLine, "");
                            result = CommonUtility.SplitString(setStr, 32);
                            setStr = result.Count == 0 ? string.Empty : result[0];
                            file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                            if (gaibu_system_kbn == 10) file.Write("\",\"");
                            setStr = (row.MEISHO_UE ?? string.Empty).Replace(Environment.NewLine, "");
                            result = CommonUtility.SplitString(setStr, 32);
                            setStr = result.Count == 0 ? string.Empty : result[0];
                            file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                            setStr = (row.MEISHO_SHITA ?? string.Empty).Replace(Environment.NewLine, "");
                            result = CommonUtility.SplitString(setStr, 32);
                            setStr = result.Count == 0 ? string.Empty : result[0];
                            file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                            if (gaibu_system_kbn == 10) file.Write("\",\"");
                        }
                        // KIKAKU_UE and KIKAKU_SHITA are cut by SplitString with a limit of 32 and
                        // padded to 32 bytes each. They are written as one joined field for every
                        // row kind.
                        setStr = (row.KIKAKU_UE ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 32);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = (row.KIKAKU_SHITA ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 32);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // SURYO_1 is formatted with FORMAT_SURYO and right-aligned in 13
                        // characters. A null quantity is written as 0.
                        file.Write(string.Format(FORMAT_SURYO, row.SURYO_1 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // The unit keeps the first piece from SplitString with a limit of 4 and
                        // pads it to 4 Shift_JIS bytes. A unit of two double-byte characters gets
                        // a pad of 4 - (4 - 2) = 2 characters, so it fills the field with no
                        // spaces.
                        setStr = (row.TANI_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 4);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 4 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // (tankaTeikyo ?? true) is tested first, so a null tankaTeikyo counts as
                        // true. When it is false, the price is 0 whatever the row holds, and a
                        // null price is also 0. The format writes a space before positive values
                        // and a minus before negative ones, then 12 integer digits and one
                        // decimal: 1234.56 becomes " 000000001234.6", 15 characters. KINGAKU_1
                        // beside it follows the same tankaTeikyo rule.
                        file.Write(string.Format("{0: 000000000000.0;-000000000000.0}", tankaTeikyo ?? true ? row.TANKA_1 ?? 0 : 0).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, tankaTeikyo ?? true ? row.KINGAKU_1 ?? 0 : 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        // SHOSUHYOGEN_1 is written as one digit and TANI_CD_1 as two, so 5 becomes
                        // "05". If either is null, the field becomes spaces.
                        file.Write(string.Format("{0:D1}", row.SHOSUHYOGEN_1).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D2}", row.TANI_CD_1).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // The 単 code fields (TANSHUMOKU, TANKAMOKU, TANBUI, TANZAIRYO, TANKIKAKU)
                        // are padded by character count to 2, 4, 3, 3 and 3. They are not cut when
                        // they are longer.
                        file.Write((row.TANSHUMOKU_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAMOKU_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANBUI_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANZAIRYO_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKIKAKU_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D1}", row.SAIYOTANKUBUN_1).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // MISHIYO1 and MISHIYO2 are padded by characters to 6 and 4 and close
                        // price block 1.
                        file.Write((row.MISHIYO1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(6, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.MISHIYO2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // Price block 2 has the same fields, widths and tankaTeikyo rule as block
                        // 1, from SURYO_2 through MISHIYO4.
                        file.Write(string.Format(FORMAT_SURYO, row.SURYO_2 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.TANI_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 4);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 4 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0: 000000000000.0;-000000000000.0}", tankaTeikyo ?? true ? row.TANKA_2 ?? 0 : 0).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, tankaTeikyo ?? true ? row.KINGAKU_2 ?? 0 : 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.SHOSUHYOGEN_2).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D2}", row.TANI_CD_2).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.TANSHUMOKU_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAMOKU_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANBUI_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANZAIRYO_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKIKAKU_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D1}", row.SAIYOTANKUBUN_2).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.MISHIYO3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(6, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.MISHIYO4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // Price block 3 repeats the block 1 layout from SURYO_3 through MISHIYO6.
                        file.Write(string.Format(FORMAT_SURYO, row.SURYO_3 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.TANI_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 4);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 4 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0: 000000000000.0;-000000000000.0}", tankaTeikyo ?? true ? row.TANKA_3 ?? 0 : 0).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, tankaTeikyo ?? true ? row.KINGAKU_3 ?? 0 : 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.SHOSUHYOGEN_3).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D2}", row.TANI_CD_3).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.TANSHUMOKU_3 ?? string.Empty).Replace(Environment.NewLine, "").Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAMOKU_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANBUI_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANZAIRYO_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKIKAKU_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D1}", row.SAIYOTANKUBUN_3).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.MISHIYO5 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(6, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.MISHIYO6 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // The upper and lower BIKO are each padded to BYTE_BIKO bytes and written
                        // with no joiner, so they form one quoted field. They have no Replace call
                        // here, but the reflection pass has already removed their line breaks, as
                        // it has for every string field written without Replace.
                        setStr = row.BIKO_UE_1 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = row.BIKO_SHITA_1 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // KEIHYOGEN_MAE and KEIHYOGEN_ATO keep the first SplitString piece and are
                        // padded to 32 bytes each. Together they form one 64-byte field.
                        setStr = (row.KEIHYOGEN_MAE ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 32);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = (row.KEIHYOGEN_ATO ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 32);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D2}", row.JUZOKU_BUNBO).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        // The BESHI_BUNBO text comes from ToString(" 000000.000"): 1.5 becomes "
                        // 000001.500" (11 characters), and null becomes " 000000.000".
                        // String.Format applies no D11 formatting to a string argument, so the
                        // width comes from that pattern and from PadLeft(11).
                        file.Write(string.Format("{0:D11}", (row.BESHI_BUNBO ?? 0).ToString(" 000000.000")).PadLeft(11, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // SHUMOKU_CD has trailing spaces trimmed before it is padded back to 2
                        // characters, so a value like "A  " comes out as "A ".
                        file.Write((row.SHUMOKU_CD ?? string.Empty).Replace(Environment.NewLine, "").TrimEnd().PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.KAMOKU_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.BUI_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // ZAIRYO_CD, KIKAKU_CD and SHUKEI_CD are padded to 3 characters and then
                        // cut to 3 by Substring, so each field is exactly 3 characters: "AB"
                        // becomes "AB " and "ABCDE" becomes "ABC". Padding first keeps
                        // Substring(0, 3) from throwing on short values.
                        setStr = (row.ZAIRYO_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' ');
                        file.Write(setStr.Substring(0, 3));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.KIKAKU_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' ');
                        file.Write(setStr.Substring(0, 3));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.SHUKEI_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' ');
                        file.Write(setStr.Substring(0, 3));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // NAIGAI_KBN is one digit, quoted in the 10 layout because the joiners on
                        // both sides are quote joiners.
                        file.Write(string.Format("{0:D1}", row.NAIGAI_KBN).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // LIST_CD is padded to 13 characters and the three USER_CD fields to 4
                        // each, all by character count, with no cutting.
                        file.Write((row.LIST_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.USER_CD_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.USER_CD_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.USER_CD_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // KINTO_WARITSUKE, BESHI_BUNBO_SHOSU, ZERO_INJI and BESSHI_TAITOL_SHUBETSU
                        // are unquoted one-digit fields.
                        file.Write(string.Format("{0:D1}", row.KINTO_WARITSUKE).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.BESHI_BUNBO_SHOSU).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.ZERO_INJI).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.BESSHI_TAITOL_SHUBETSU).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // BESSHI_TAITOL is padded by characters, not bytes, to 32. With ten
                        // double-byte characters the field holds 10 characters and 22 spaces,
                        // which is 42 Shift_JIS bytes.
                        file.Write((row.BESSHI_TAITOL ?? string.Empty).Replace(Environment.NewLine, "").PadRight(32, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // The three MEBIKI amounts use FORMAT_KINGAKU in 13 characters, with null
                        // written as 0.
                        file.Write(string.Format(FORMAT_KINGAKU, row.MEBIKI_1 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, row.MEBIKI_2 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, row.MEBIKI_3 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // The BIKO pairs for blocks 2 and 3 follow the block 1 rule: each half is
                        // padded to BYTE_BIKO bytes, and each pair forms one quoted field.
                        setStr = row.BIKO_UE_2 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = row.BIKO_SHITA_2 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = row.BIKO_UE_3 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = row.BIKO_SHITA_3 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // When FUSEN is numeric, "{0:0;-0}" writes it as a whole number, so 12.6
                        // becomes "13". It is then padded on the right to 10 characters, which
                        // makes it left-aligned, unlike the other numbers.
                        file.Write(string.Format("{0:0;-0}", row.FUSEN).PadRight(10, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // KEIBIKO is one BYTE_BIKO-byte field on its own, not part of a pair.
                        setStr = (row.KEIBIKO ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // The three SUKEISANSHIKI and three TANKAKEISANSHIKI fields are each
                        // padded to 100 characters by character count.
                        file.Write((row.SUKEISANSHIKI_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.SUKEISANSHIKI_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.SUKEISANSHIKI_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAKEISANSHIKI_1 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAKEISANSHIKI_2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAKEISANSHIKI_3 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // For blocks 1 to 3, TANKA_UE is padded to 13 bytes and KG_UE to 15 bytes,
                        // alternating. These are the same widths as the numeric amount (13) and
                        // unit price (15) fields.
                        setStr = (row.TANKA_UE_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 13 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.KG_UE_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 15 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.TANKA_UE_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 13 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.KG_UE_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 15 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.TANKA_UE_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 13 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.KG_UE_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 15 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // KOSHIN_HIZUKE is written with its type's default ToString and
                        // right-aligned in BYTE_BIKO characters, so the exact text depends on that
                        // type.
                        file.Write((row.KOSHIN_HIZUKE.ToString() ?? string.Empty).Replace(Environment.NewLine, "").PadLeft(BYTE_BIKO, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // PAGE_BANGO gives "0007" for 7 and "0000" when it has no value. The D4
                        // specifier does not change the string that ToString("0000") has already
                        // made.
                        file.Write(string.Format("{0:D4}", row.PAGE_BANGO.HasValue ? row.PAGE_BANGO.Value.ToString("0000") : "0000").PadLeft(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.KAISO).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        // UID is right-aligned in 10 characters, and SAIYO_GYOSHA_BANGO is written
                        // as one digit, with null as "0".
                        file.Write(row.UID.ToString().PadLeft(10, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.SAIYO_GYOSHA_BANGO ?? 0).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // SAIYO_GYOSHA_NM is padded to 32 bytes. STATUS follows as two digits,
                        // with null written as "00".
                        setStr = (row.SAIYO_GYOSHA_NM ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D2}", row.STATUS ?? 0).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // USER_CD_4 and USER_CD_5 are padded by characters to 6 each.
                        file.Write((row.USER_CD_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(6, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.USER_CD_5 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(6, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // The MOKUHYO_KG amounts use " 000000000000", which is a literal space and
                        // 12 digits with any fraction rounded away. So 5000 becomes "
                        // 000000005000" (13 characters), and null is written as 0.
                        file.Write((row.MOKUHYO_KG_1 ?? 0).ToString(" 000000000000").PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write((row.MOKUHYO_KG_2 ?? 0).ToString(" 000000000000").PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write((row.MOKUHYO_KG_3 ?? 0).ToString(" 000000000000").PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        // Price block 4 follows the block 1 layout up to SAIYOTANKUBUN_4. In place
                        // of the MISHIYO fields, it then carries its own TANKA_UE, KG_UE, MEBIKI,
                        // BIKO pair, two formulas and MOKUHYO_KG amount.
                        file.Write(string.Format(FORMAT_SURYO, row.SURYO_4 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.TANI_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        result = CommonUtility.SplitString(setStr, 4);
                        setStr = result.Count == 0 ? string.Empty : result[0];
                        file.Write(setStr.PadRight(Math.Max(0, 4 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0: 000000000000.0;-000000000000.0}", tankaTeikyo ?? true ? row.TANKA_4 ?? 0 : 0).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format(FORMAT_KINGAKU, tankaTeikyo ?? true ? row.KINGAKU_4 ?? 0 : 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D1}", row.SHOSUHYOGEN_4).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D2}", row.TANI_CD_4).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.TANSHUMOKU_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAMOKU_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANBUI_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANZAIRYO_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKIKAKU_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(3, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D1}", row.SAIYOTANKUBUN_4).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.TANKA_UE_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 13 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.KG_UE_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 15 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format(FORMAT_KINGAKU, row.MEBIKI_4 ?? 0).PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = row.BIKO_UE_4 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        setStr = row.BIKO_SHITA_4 ?? string.Empty;
                        file.Write(setStr.PadRight(Math.Max(0, BYTE_BIKO - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.SUKEISANSHIKI_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANKAKEISANSHIKI_4 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(100, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write((row.MOKUHYO_KG_4 ?? 0).ToString(" 000000000000").PadLeft(13, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        // These code fields are padded by characters: KOMOKU_CD to 12, GYOSHU_CD
                        // to 4, KUBUN_CD to 8, HIROI_CD to 10, TANTO_BUSHO_NM to 1, KARI_GYOSHA_CD
                        // to 2 and KARI_GYOSHA_NM to 4. YOSO_CD between them is two digits.
                        file.Write((row.KOMOKU_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(12, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.GYOSHU_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D2}", row.YOSO_CD).PadLeft(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        file.Write((row.KUBUN_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(8, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.HIROI_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(10, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TANTO_BUSHO_NM ?? string.Empty).Replace(Environment.NewLine, "").PadRight(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.KARI_GYOSHA_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.KARI_GYOSHA_NM ?? string.Empty).Replace(Environment.NewLine, "").PadRight(4, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // Four 業者 blocks follow. Each has BUNRUI_NM at 10 bytes and GYOSHA_NM at
                        // 32 bytes, KAKE_RT and MITSUMORI_TANKA from their default ToString
                        // right-aligned in 5 and 15 characters, and COMMENT at 40 bytes. The D5
                        // and D15 specifiers do not change those strings.
                        setStr = (row.BUNRUI_NM_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 10 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.GYOSHA_NM_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D5}", row.KAKE_RT_1.ToString()).PadLeft(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D15}", row.MITSUMORI_TANKA_1.ToString()).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.COMMENT_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.BUNRUI_NM_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 10 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.GYOSHA_NM_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D5}", row.KAKE_RT_2.ToString()).PadLeft(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D15}", row.MITSUMORI_TANKA_2.ToString()).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.COMMENT_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.BUNRUI_NM_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 10 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.GYOSHA_NM_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D5}", row.KAKE_RT_3.ToString()).PadLeft(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D15}", row.MITSUMORI_TANKA_3.ToString()).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.COMMENT_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.BUNRUI_NM_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 10 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.GYOSHA_NM_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 32 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D5}", row.KAKE_RT_4.ToString()).PadLeft(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",");
                        file.Write(string.Format("{0:D15}", row.MITSUMORI_TANKA_4.ToString()).PadLeft(15, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.COMMENT_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // MEISAI_BANGO, MEISAI_BANGO2, TORIHIKI_KUBUN_CD, ZAIKOUKU_CD,
                        // KENSETSU_SHIKIZAI_CD, SOSHINKEKA_CD and JUSHINKEKA_CD are padded by
                        // characters to 25, 5, 5, 2, 40, 2 and 2.
                        file.Write((row.MEISAI_BANGO ?? string.Empty).Replace(Environment.NewLine, "").PadRight(25, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.MEISAI_BANGO2 ?? string.Empty).Replace(Environment.NewLine, "").PadRight(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.TORIHIKI_KUBUN_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(5, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.ZAIKOUKU_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.KENSETSU_SHIKIZAI_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(40, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.SOSHINKEKA_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.JUSHINKEKA_CD ?? string.Empty).Replace(Environment.NewLine, "").PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        // Four 使用期間 blocks follow. In each, SHIYO_KIKAN is right-aligned in 8
                        // characters and HOJO_SU in 11, both from their default ToString, and each
                        // unit text is padded to 6 bytes.
                        file.Write(string.Format("{0:D8}", row.SHIYO_KIKAN_1.ToString()).PadLeft(8, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.SHIYO_KIKAN_TANI_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D11}", row.HOJO_SU_1.ToString()).PadLeft(11, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.HOJO_SU_TANI_1 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D8}", row.SHIYO_KIKAN_2.ToString()).PadLeft(8, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.SHIYO_KIKAN_TANI_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D11}", row.HOJO_SU_2.ToString()).PadLeft(11, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.HOJO_SU_TANI_2 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D8}", row.SHIYO_KIKAN_3.ToString()).PadLeft(8, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.SHIYO_KIKAN_TANI_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D11}", row.HOJO_SU_3.ToString()).PadLeft(11, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.HOJO_SU_TANI_3 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D8}", row.SHIYO_KIKAN_4.ToString()).PadLeft(8, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.SHIYO_KIKAN_TANI_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",");
                        file.Write(string.Format("{0:D11}", row.HOJO_SU_4.ToString()).PadLeft(11, ' '));
                        if (gaibu_system_kbn == 10) file.Write(",\"");
                        setStr = (row.HOJO_SU_TANI_4 ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 6 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // MAKER_CD and SHOSHA_CD are padded by characters to 25, and their names
                        // by bytes to 40.
                        file.Write((row.MAKER_CD ?? string.Empty).PadRight(25, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.MAKER_NM ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.SHOSHA_CD ?? string.Empty).PadRight(25, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        setStr = (row.SHOSHA_NM ?? string.Empty).Replace(Environment.NewLine, "");
                        file.Write(setStr.PadRight(Math.Max(0, 40 - (buf.GetByteCount(setStr) - setStr.Length)), ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // HENKO_CD, MEISAI_CD, ZOKUSEI_CD, HOJO_MEISAI_CD and NYURYOKU_ZOKUSEI are
                        // padded by characters to 1, 50, 1, 2 and 1. NYURYOKU_ZOKUSEI is the value
                        // the row filter tested.
                        file.Write((row.HENKO_CD ?? string.Empty).PadRight(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.MEISAI_CD ?? string.Empty).PadRight(50, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.ZOKUSEI_CD ?? string.Empty).PadRight(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.HOJO_MEISAI_CD ?? string.Empty).PadRight(2, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write((row.NYURYOKU_ZOKUSEI ?? string.Empty).PadRight(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        // The four KANKEIDUKE values are single digits, each quoted in the 10
                        // layout.
                        file.Write(string.Format("{0:D1}", row.KANKEIDUKE_1).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write(string.Format("{0:D1}", row.KANKEIDUKE_2).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write(string.Format("{0:D1}", row.KANKEIDUKE_3).PadLeft(1, ' '));
                        if (gaibu_system_kbn == 10) file.Write("\",\"");
                        file.Write(string.Format("{0:D1}", row.KANKEIDUKE_4).PadLeft(1, ' '));
                        // The closing quote of the last field is written on its own. The record
                        // end then follows the same rule as the header.
                        if (gaibu_system_kbn == 10) file.Write("\"");
                        if (gaibu_system_kbn == 10) file.Write("{0}", fixedStr);
                        else file.Write("{0}{1}", "0", fixedStr);
                    }
                }
                // Close flushes the writer's buffer and releases the file. Only after it returns
                // does the method reach SUCCESS.
                file.Close();
            }
            catch (Exception e)
            {
                // Any exception while writing rows or closing the file is reported as
                // ERR_FILE_WRITE, whether it comes from a null header field, a reflection call or
                // an I/O error. The exception object is not read.
                return EXPORT_RESULT.ERR_FILE_WRITE;
            }

            // Reached only when the header, every row that passed the filter, and Close all
            // completed without an exception.
            return EXPORT_RESULT.SUCCESS;
        }
    }
}
