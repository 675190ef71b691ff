/*
 * Turns one row of a spreadsheet into a UdtBunsekiMst record and checks each cell before it is
 * kept. importCellValue visits the members of COLUMN_INF_BUNSEKI_PARAM in value order and reads
 * each member's cell through the class's excelCreator field. It passes the text to checkCellValue
 * with a flag combination chosen for that column. A cell that passes is written to the record as
 * the raw text, the parsed integer or the parsed flag. A cell that fails gets a message from
 * getMessage, which is appended to the caller's list. The excelCreator must already hold the sheet
 * before the call, and the caller gets back either a record whose checked cells were all accepted,
 * or null.
 */
using System.Collections.Generic;
using Microsoft.VisualBasic;
using System;
using System.Net.Http;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using System.Windows.Interactivity;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using BRATEFEN.Common;
using K_ESCOMPASS_COMMON_LIB;
using JalvoRia.ExcelCreator;
using Infragistics.Windows.Controls.Events;
using GrapeCity.Windows.SpreadGrid.Editors;
using System.Security.Cryptography;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        #region "グリッドセルの取得値をデータ型へ変換"
        /// <summary>
        /// グリッドセルの取得値をデータ型へ変換
        /// </summary>
        /// <param name="rowIdx"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtBunsekiMst importCellValue(int rowIdx, List<string> list)
        {
            // Reads one sheet row into a new analysis master record, one cell per member of
            // COLUMN_INF_BUNSEKI_PARAM. The record is returned only when every cell passes its
            // check. Otherwise the result is null, and one message per failing cell is added to
            // list. A new record is built on each call, so no values carry over from a row read
            // earlier.
            UdtBunsekiMst retVal = new UdtBunsekiMst();      //分析Ｍｓｔデータクラス

            // str carries the text of one cell at a time and is replaced by the Pos read at the
            // start of each pass. Text fields receive this exact string, and checkCellValue takes
            // it by value, so the check cannot change what is stored.
            string str;
            // Starts true and is only ever set to false, never back to true inside the loop. One
            // bad cell anywhere in the row therefore rejects the whole row.
            bool isOK = true;
            // Holds the result of the current column's check. Only an explicit false counts as a
            // failure below.
            bool? b_result = null;
            // colIdx is the sheet column of the current pass. It is set once from the enum value
            // and then read twice, by Pos and by getMessage, so a message always names the column
            // whose text was checked.
            int colIdx;
            // i, max and B are out targets shared by every check in the loop. Each call overwrites
            // them, and each case reads them right after its own call, so no case ever sees a
            // value left over from an earlier column.
            int i;
            decimal max;
            // B is the out value that the AUTO_FLG cases store. The text and integer columns
            // ignore it, even though their calls to checkCellValue also write it.
            bool B;
            // strError is set and passed to list.Add inside the same failure branch, so a message
            // it held from an earlier column is never added a second time.
            string strError;

            //指標・項目ＣＤ
            foreach (COLUMN_INF_BUNSEKI_PARAM col in Enum.GetValues(typeof(COLUMN_INF_BUNSEKI_PARAM)))
            {
                // Reset for every column so the result of the previous column cannot carry into
                // this one. An enum member with no matching case keeps this true, so its cell is
                // read but neither stored nor reported as an error.
                b_result = true;
                // Sheet columns are numbered from 1 and follow the enum values, so an enum value
                // of 0 reads column 1 and a value of 5 reads column 6. Inserting, removing or
                // renumbering enum members shifts every later column, so the enum order must match
                // the sheet layout. Enum.GetValues returns the members sorted by value, so cells
                // are read left to right and errors are reported in that order.
                colIdx = (int)col + 1;
                //Excelから値取得
                str = this.excelCreator.Pos(colIdx, rowIdx).Str;
                // Each case checks the raw cell text and writes its field only when the check
                // returns true. Text fields get str unchanged. The calculation and analysis
                // categories get the parsed integer i, and the hand/automatic calculation flags
                // get B. When the check fails, the field keeps whatever the new record already
                // held.
                switch ((COLUMN_INF_BUNSEKI_PARAM)col)
                {
                    //指標CD
                    case COLUMN_INF_BUNSEKI_PARAM.SHUMOKU_CD:
                        // The code is stored as the cell text itself, not as the parsed integer.
                        // The check decides whether the value is accepted but does not change what
                        // is stored.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // A failing code leaves SHUMOKU_CD unassigned. Partial values never reach
                        // the caller, because any failure makes the method return null.
                        if (b_result == true) { retVal.SHUMOKU_CD = str; }
                        // Each case ends in break. C# rejects fall-through from a non-empty case
                        // at compile time, so dropping a break stops the build instead of running
                        // a second column's check on the same text.
                        break;
                    //項目CＤ
                    case COLUMN_INF_BUNSEKI_PARAM.KAMOKU_CD:
                        // Same rule as the indicator code: KAMOKU_CD is stored as the text read
                        // from the cell once the check passes.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // A rejected item code does not end the pass. If both the item code and
                        // the item name fail, two messages are added in that order, neither field
                        // is stored, and the method still returns null at the end.
                        if (b_result == true) { retVal.KAMOKU_CD = str; }
                        // Nothing here compares codes with rows read earlier. This method sees one
                        // row only, so it does not reject the same code combination appearing in
                        // more than one row.
                        break;
                    //項目名称
                    case COLUMN_INF_BUNSEKI_PARAM.KAMOKU_NM:
                        // Name columns pass BYTE1024 where code columns pass NUMERIC_INT. The flag
                        // argument is the only difference in how the two kinds of column are
                        // checked, and this case reads neither i nor B.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        // If checkCellValue returns null rather than true or false, neither this
                        // assignment nor the failure branch runs. KAMOKU_NM then stays unset while
                        // the row is still accepted, and the same holds for every case in the
                        // switch.
                        if (b_result == true) { retVal.KAMOKU_NM = str; }
                        // rowIdx reaches Pos unchanged for every column, so all cells come from
                        // one sheet row. This method does not check it against the sheet's used
                        // range, so the caller decides which rows are read.
                        break;
                    //細目CＤ
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_CD:
                        // SAIMOKU_CD takes the same flags as the indicator code and the item code.
                        // All three codes in a row are therefore accepted through the NUMERIC_INT
                        // check and then stored as their original text.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_CD = str; }
                        // The five header columns end here. They are the only cases whose enum
                        // members carry no block number; every later case belongs to a numbered
                        // 細目, 詳細 or パラメータ block.
                        break;
                    //細目名称
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_NM = str; }
                        break;

                    //細目01_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_AUTO_FLG:
                        // Each 細目 block, 01 to 04, has the same ten columns in order: flag, name,
                        // the two parts of the rate formula, calculation category, then five unit
                        // names. Changing the layout of one block means changing the enum, the
                        // record and the cases here together.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        // The flag is taken from the B out value of the check, not from str. Every
                        // AUTO_FLG column below follows the same pattern.
                        if (b_result == true) { retVal.SAIMOKU_01_AUTO_FLG = B; }
                        // When copying this case for a new block, keep ValueType.BIT as the flag
                        // and B as the source. The other cases store i or str, and neither of
                        // those carries the parsed flag.
                        break;
                    //細目01_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_NM:
                        // The 細目01 name follows the same rule as KAMOKU_NM: a BYTE1024 check, with
                        // the cell text stored as it was read.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_NM = str; }
                        break;
                    //細目01_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_F:
                        // The rate formula is kept as two separate strings, the dividend here and
                        // the divisor in RT_T. Nothing in this method combines them or evaluates
                        // them.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // RT_F passes NUMERIC_INT, so the dividend is checked as an integer, but
                        // the field receives str. This case does not read the i written by its
                        // call, and the next column's call replaces it.
                        if (b_result == true) { retVal.SAIMOKU_01_RT_F = str; }
                        break;
                    //細目01_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_T:
                        // The divisor is checked on its own. This method adds no test against zero
                        // or against RT_F, so whether a zero divisor is accepted depends only on
                        // what checkCellValue does with NUMERIC_INT.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_RT_T = str; }
                        // The two rate parts are reported separately. A row with a good dividend
                        // and a bad divisor stores RT_F, skips RT_T, adds one message for the
                        // divisor column and returns null.
                        break;
                    //細目01_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_KEI_NM:
                        // KEI_NM is the only 細目 column that passes NUMERIC_INT and keeps the
                        // integer instead of the text. The next line reads i before any other call
                        // can rewrite it.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // The enum member is named KEI_NM, but it fills KEI_KBN with the parsed
                        // integer, not with the cell text. Every KEI_NM case below uses the same
                        // pairing.
                        if (b_result == true) { retVal.SAIMOKU_01_KEI_KBN = i; }
                        // Trace for this column: if checkCellValue returns true and sets i to 2,
                        // SAIMOKU_01_KEI_KBN becomes 2. If it returns false, the field keeps the
                        // value the new record started with, isOK turns false, and one message for
                        // this column is added to list.
                        break;
                    //細目01_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI01_NM:
                        // The five unit names of a block are separate columns and fields. Each one
                        // is stored as text when its own check passes.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_TANI01_NM = str; }
                        break;
                    //細目01_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI02_NM:
                        // TANI02 to TANI05 repeat the TANI01 case, changing only the enum member
                        // and the field. The field suffix must match the enum suffix, because a
                        // mismatch would still compile and would put one unit name into another
                        // unit's field.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_TANI02_NM = str; }
                        break;
                    //細目01_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI03_NM:
                        // Each unit-name check passes the same NOT_NULL | BYTE1024 flags as the
                        // block name, so in this method a unit name and a block name face the same
                        // test.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_TANI03_NM = str; }
                        break;
                    //細目01_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_TANI04_NM = str; }
                        break;
                    //細目01_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_01_TANI05_NM = str; }
                        // This closes the 細目01 block. The 細目02 to 04 blocks below differ only in
                        // the number inside their enum members and fields, so a change to one
                        // block's checks belongs in all four.
                        break;

                    //細目02_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_AUTO_FLG:
                        // 細目02 has its own flag column with its own BIT check. A bad 細目01 flag and
                        // a good 細目02 flag are judged separately: the second is stored, the first
                        // is reported, and the row still returns null.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_AUTO_FLG = B; }
                        break;
                    //細目02_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_NM = str; }
                        break;
                    //細目02_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_RT_F = str; }
                        break;
                    //細目02_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_RT_T = str; }
                        break;
                    //細目02_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // SAIMOKU_02_KEI_KBN and SAIMOKU_01_KEI_KBN are filled in separate passes,
                        // so their integers may differ. No rule here ties one block's calculation
                        // category to another's.
                        if (b_result == true) { retVal.SAIMOKU_02_KEI_KBN = i; }
                        break;
                    //細目02_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI01_NM:
                        // The 細目02 unit names are stored apart from those of 細目01. The same unit
                        // name may appear in several blocks, because this method makes no
                        // comparison between fields.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_TANI01_NM = str; }
                        break;
                    //細目02_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_TANI02_NM = str; }
                        break;
                    //細目02_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_TANI03_NM = str; }
                        break;
                    //細目02_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_TANI04_NM = str; }
                        break;
                    //細目02_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_02_TANI05_NM = str; }
                        // This closes the 細目02 block. Every case in it writes a SAIMOKU_02 field;
                        // a case that wrote a SAIMOKU_01 field by mistake would overwrite a 細目01
                        // value already stored earlier in the same pass.
                        break;

                    //細目03_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_AUTO_FLG:
                        // The order of the cases inside the switch has no effect on processing.
                        // The loop visits members in enum value order, and each visit jumps
                        // straight to its own case, wherever that case sits in the switch.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_AUTO_FLG = B; }
                        break;
                    //細目03_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_NM = str; }
                        break;
                    //細目03_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_RT_F = str; }
                        break;
                    //細目03_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_RT_T = str; }
                        break;
                    //細目03_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_KEI_NM:
                        // Like every calculation category, SAIMOKU_03_KEI_KBN takes the integer.
                        // No range limit on the category value is applied in this method, so any
                        // limit comes from checkCellValue alone.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_KEI_KBN = i; }
                        break;
                    //細目03_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_TANI01_NM = str; }
                        break;
                    //細目03_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_TANI02_NM = str; }
                        break;
                    //細目03_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_TANI03_NM = str; }
                        break;
                    //細目03_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_TANI04_NM = str; }
                        break;
                    //細目03_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_03_TANI05_NM = str; }
                        break;

                    //細目04_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_AUTO_FLG:
                        // The record keeps one separate flag field per block. All four 細目 flags in
                        // a row can therefore be true or false independently of each other.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_AUTO_FLG = B; }
                        break;
                    //細目04_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_NM:
                        // The name of the last 細目 block uses BYTE1024. As with every text column,
                        // str is written only when the result is true, so a rejected name leaves
                        // SAIMOKU_04_NM unset.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_NM = str; }
                        break;
                    //細目04_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_RT_F = str; }
                        break;
                    //細目04_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_RT_T = str; }
                        break;
                    //細目04_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_KEI_KBN = i; }
                        break;
                    //細目04_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_TANI01_NM = str; }
                        break;
                    //細目04_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_TANI02_NM = str; }
                        break;
                    //細目04_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_TANI03_NM = str; }
                        break;
                    //細目04_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_TANI04_NM = str; }
                        break;
                    //細目04_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SAIMOKU_04_TANI05_NM = str; }
                        // This ends the 細目 blocks. Forty 細目 cases and the five header cases come
                        // before the first 詳細 case.
                        break;

                    //詳細01_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_AUTO_FLG:
                        // Each 詳細 block, 01 to 04, has the ten columns of a 細目 block plus the
                        // analysis category and the analysis item. That makes twelve columns per
                        // block.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_AUTO_FLG = B; }
                        break;
                    //詳細01_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_NM = str; }
                        break;
                    //詳細01_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_RT_F = str; }
                        break;
                    //詳細01_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_RT_T = str; }
                        break;
                    //詳細01_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_KEI_NM:
                        // In the 詳細 blocks the calculation category follows the 細目 rule: a
                        // NUMERIC_INT check, with the integer from i stored in KEI_KBN.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_KEI_KBN = i; }
                        break;
                    //詳細01_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_TANI01_NM = str; }
                        break;
                    //詳細01_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_TANI02_NM = str; }
                        break;
                    //詳細01_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_TANI03_NM = str; }
                        break;
                    //詳細01_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_TANI04_NM = str; }
                        break;
                    //詳細01_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_TANI05_NM = str; }
                        break;
                    //詳細01_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNDAI_KBN:
                        // The analysis category is stored as the parsed integer i, like the
                        // calculation category.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // SYOSAI_01_BUNDAI_KBN takes i from this column's own NUMERIC_INT check.
                        // If the check returns true and sets i to 3, the field becomes 3; if it
                        // returns false, the field is left unset and the row is rejected.
                        if (b_result == true) { retVal.SYOSAI_01_BUNDAI_KBN = i; }
                        // These two integer columns are what set a 詳細 block apart from a 細目 block.
                        // No 細目 block has a BUNDAI_KBN or BUNSYO_KBN case.
                        break;
                    //詳細01_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNSYO_KBN:
                        // The analysis item is also stored as the parsed integer i. It is checked
                        // and stored on its own, with no cross-check against the analysis category
                        // in this method.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_01_BUNSYO_KBN = i; }
                        // This ends 詳細01. Its twelve cases write only SYOSAI_01 fields, and the
                        // three blocks below repeat them for 02, 03 and 04.
                        break;

                    //詳細02_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_AUTO_FLG:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_AUTO_FLG = B; }
                        break;
                    //詳細02_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_NM = str; }
                        break;
                    //詳細02_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_RT_F = str; }
                        break;
                    //詳細02_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_RT_T = str; }
                        break;
                    //詳細02_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_KEI_KBN = i; }
                        break;
                    //詳細02_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_TANI01_NM = str; }
                        break;
                    //詳細02_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_TANI02_NM = str; }
                        break;
                    //詳細02_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_TANI03_NM = str; }
                        break;
                    //詳細02_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_TANI04_NM = str; }
                        break;
                    //詳細02_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_TANI05_NM = str; }
                        break;
                    //詳細02_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // SYOSAI_02_BUNDAI_KBN is set from its own integer with no reference to
                        // 詳細01's value, so a single row may hold a different analysis category in
                        // each block.
                        if (b_result == true) { retVal.SYOSAI_02_BUNDAI_KBN = i; }
                        break;
                    //詳細02_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_02_BUNSYO_KBN = i; }
                        break;

                    //詳細03_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_AUTO_FLG:
                        // 詳細03 starts the third copy of the twelve-case block. Searching the
                        // switch for SYOSAI_03 should turn up exactly twelve case labels and
                        // twelve field writes.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_AUTO_FLG = B; }
                        break;
                    //詳細03_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_NM = str; }
                        break;
                    //詳細03_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_RT_F = str; }
                        break;
                    //詳細03_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_RT_T = str; }
                        break;
                    //詳細03_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_KEI_KBN = i; }
                        break;
                    //詳細03_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_TANI01_NM = str; }
                        break;
                    //詳細03_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_TANI02_NM = str; }
                        break;
                    //詳細03_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_TANI03_NM = str; }
                        break;
                    //詳細03_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_TANI04_NM = str; }
                        break;
                    //詳細03_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_TANI05_NM = str; }
                        break;
                    //詳細03_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_BUNDAI_KBN = i; }
                        break;
                    //詳細03_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNSYO_KBN:
                        // The analysis item for 詳細03 is stored without looking at
                        // SYOSAI_03_BUNDAI_KBN. As far as this method is concerned, a row can pair
                        // any item with any category.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_03_BUNSYO_KBN = i; }
                        break;

                    //詳細04_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_AUTO_FLG:
                        // This is the flag of the last 詳細 block. The パラメータ blocks begin after
                        // 詳細04's twelve cases.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_AUTO_FLG = B; }
                        break;
                    //詳細04_名称
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_NM = str; }
                        break;
                    //詳細04_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_RT_F = str; }
                        break;
                    //詳細04_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_RT_T = str; }
                        break;
                    //詳細04_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_KEI_KBN = i; }
                        break;
                    //詳細04_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_TANI01_NM = str; }
                        break;
                    //詳細04_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_TANI02_NM = str; }
                        break;
                    //詳細04_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_TANI03_NM = str; }
                        break;
                    //詳細04_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_TANI04_NM = str; }
                        break;
                    //詳細04_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_TANI05_NM = str; }
                        break;
                    //詳細04_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_BUNDAI_KBN = i; }
                        break;
                    //詳細04_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.SYOSAI_04_BUNSYO_KBN = i; }
                        break;

                    //パラメータ01_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_AUTO_FLG:
                        // Each パラメータ block, 01 to 05, repeats the twelve-column 詳細 layout. New
                        // enum members also need record fields and matching cases here; without a
                        // case, their cells are read and passed over with no error.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        // The パラメータ flags use the same BIT check and B source as the 細目 and 詳細
                        // flags. The record keeps five separate PARAM flags, one per block.
                        if (b_result == true) { retVal.PARAM_01_AUTO_FLG = B; }
                        break;
                    //パラメータ01_名称
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_NM:
                        // The パラメータ names use BYTE1024 like every other name column, and the
                        // PARAM_01 text is stored as it was read.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_NM = str; }
                        break;
                    //パラメータ01_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_RT_F = str; }
                        break;
                    //パラメータ01_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_RT_T = str; }
                        break;
                    //パラメータ01_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_KEI_KBN = i; }
                        break;
                    //パラメータ01_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_TANI01_NM = str; }
                        break;
                    //パラメータ01_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_TANI02_NM = str; }
                        break;
                    //パラメータ01_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_TANI03_NM = str; }
                        break;
                    //パラメータ01_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_TANI04_NM = str; }
                        break;
                    //パラメータ01_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_TANI05_NM = str; }
                        break;
                    //パラメータ01_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNDAI_KBN:
                        // PARAM_01_BUNDAI_KBN and the BUNSYO_KBN below are the integer columns
                        // that the パラメータ blocks share with the 詳細 blocks. Each takes i from its
                        // own check.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_BUNDAI_KBN = i; }
                        break;
                    //パラメータ01_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_01_BUNSYO_KBN = i; }
                        // This closes パラメータ01. The four blocks below write the PARAM_02 to
                        // PARAM_05 fields with the same twelve cases.
                        break;

                    //パラメータ02_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_AUTO_FLG:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_AUTO_FLG = B; }
                        break;
                    //パラメータ02_名称
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_NM = str; }
                        break;
                    //パラメータ02_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_RT_F = str; }
                        break;
                    //パラメータ02_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_RT_T = str; }
                        break;
                    //パラメータ02_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_KEI_KBN = i; }
                        break;
                    //パラメータ02_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_TANI01_NM = str; }
                        break;
                    //パラメータ02_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_TANI02_NM = str; }
                        break;
                    //パラメータ02_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_TANI03_NM = str; }
                        break;
                    //パラメータ02_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_TANI04_NM = str; }
                        break;
                    //パラメータ02_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_TANI05_NM = str; }
                        break;
                    //パラメータ02_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_BUNDAI_KBN = i; }
                        break;
                    //パラメータ02_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_02_BUNSYO_KBN = i; }
                        // If two enum members ever shared a value, Enum.GetValues would yield that
                        // value twice, and C# allows only one case label per value. That column
                        // would then be read, checked and, on failure, reported twice.
                        break;

                    //パラメータ03_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_AUTO_FLG:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_AUTO_FLG = B; }
                        break;
                    //パラメータ03_名称
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_NM = str; }
                        break;
                    //パラメータ03_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_RT_F = str; }
                        break;
                    //パラメータ03_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_RT_T = str; }
                        break;
                    //パラメータ03_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_KEI_KBN = i; }
                        break;
                    //パラメータ03_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_TANI01_NM = str; }
                        break;
                    //パラメータ03_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_TANI02_NM = str; }
                        break;
                    //パラメータ03_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_TANI03_NM = str; }
                        break;
                    //パラメータ03_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_TANI04_NM = str; }
                        break;
                    //パラメータ03_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_TANI05_NM = str; }
                        break;
                    //パラメータ03_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_BUNDAI_KBN = i; }
                        break;
                    //パラメータ03_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_03_BUNSYO_KBN = i; }
                        break;

                    //パラメータ04_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_AUTO_FLG:
                        // The call on the line above writes B, and the next line reads it. Even
                        // with five パラメータ blocks in a row, each flag field therefore takes the
                        // value of its own cell.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_AUTO_FLG = B; }
                        break;
                    //パラメータ04_名称
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_NM = str; }
                        break;
                    //パラメータ04_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_RT_F = str; }
                        break;
                    //パラメータ04_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_RT_T = str; }
                        break;
                    //パラメータ04_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_KEI_KBN = i; }
                        break;
                    //パラメータ04_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_TANI01_NM = str; }
                        break;
                    //パラメータ04_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_TANI02_NM = str; }
                        break;
                    //パラメータ04_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_TANI03_NM = str; }
                        break;
                    //パラメータ04_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_TANI04_NM = str; }
                        break;
                    //パラメータ04_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_TANI05_NM = str; }
                        break;
                    //パラメータ04_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNDAI_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_BUNDAI_KBN = i; }
                        break;
                    //パラメータ04_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_04_BUNSYO_KBN = i; }
                        break;

                    //パラメータ05_手計算自動区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_AUTO_FLG:
                        // パラメータ05 is the final block. The switch has no default case, so a member
                        // added after it with no case of its own produces neither a stored value
                        // nor a message.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BIT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_AUTO_FLG = B; }
                        break;
                    //パラメータ05_名称
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_NM = str; }
                        break;
                    //パラメータ05_率算式（被演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_F:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_RT_F = str; }
                        break;
                    //パラメータ05_率算式（除演算数）
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_T:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_RT_T = str; }
                        break;
                    //パラメータ05_計算区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_KEI_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_KEI_KBN = i; }
                        break;
                    //パラメータ05_単位名称01
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI01_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_TANI01_NM = str; }
                        break;
                    //パラメータ05_単位名称02
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI02_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_TANI02_NM = str; }
                        break;
                    //パラメータ05_単位名称03
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI03_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_TANI03_NM = str; }
                        break;
                    //パラメータ05_単位名称04
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI04_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_TANI04_NM = str; }
                        break;
                    //パラメータ05_単位名称05
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI05_NM:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.BYTE1024, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_TANI05_NM = str; }
                        break;
                    //パラメータ05_分析区分
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNDAI_KBN:
                        // These are the last two integer columns of the row. A failure in either
                        // one reaches the failure branch below like a failure in any other column.
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        if (b_result == true) { retVal.PARAM_05_BUNDAI_KBN = i; }
                        break;
                    //パラメータ05_分析項目
                    case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNSYO_KBN:
                        b_result = this.checkCellValue(ValueType.NOT_NULL | ValueType.NUMERIC_INT, str, out i, out max, out B);
                        // This is the last case of the switch, which has 153 in all: 5 for the
                        // header columns, 40 for the four 細目 blocks, 48 for the four 詳細 blocks and
                        // 60 for the five パラメータ blocks.
                        if (b_result == true) { retVal.PARAM_05_BUNSYO_KBN = i; }
                        // Entries already in list are kept, and new messages are appended after
                        // them. A caller that passes one list for many rows gets every message in
                        // row order, and in column order within each row.
                        break;
                }
                //変換エラー
                if (b_result == false)
                {
                    // Marking the row as failed does not stop the loop. The remaining columns are
                    // still read and checked, so every bad cell in the row is reported in one pass
                    // rather than one at a time.
                    isOK = false;
                    // The message is built from the same column number and row that Pos used, so
                    // it points at the cell that failed.
                    strError = this.getMessage(colIdx, rowIdx);
                    // A null list is allowed: the row is still rejected, but no messages are
                    // collected. Each failing cell adds exactly one entry, so a row with three bad
                    // cells adds three messages.
                    if (list != null) { list.Add(strError); }
                }
            }
            //エラーがあったらNULLで返す
            if (isOK != true) { return null; }

            // Reached only when no column failed. A partly filled record is never returned,
            // because any failure returns null before this point.
            return retVal;
        }
        #endregion
    }
}
