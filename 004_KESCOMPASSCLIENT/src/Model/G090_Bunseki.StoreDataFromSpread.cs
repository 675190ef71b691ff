/*
 * Copies the values a user edited in a spreadsheet grid back onto existing analysis parameter
 * objects. It reads each inserted data row from a fixed starting row. Columns 0 and 1 hold the two
 * names used to find the matching UdtBunsekiParam in the supplied sequence. The remaining columns
 * are then read left to right through one running column counter, and each cell is converted to a
 * nullable decimal or a string and assigned to a property. Nothing is returned, so the caller sees
 * the results only through these changed objects, and the sequence must give back the same
 * instances each time it is enumerated.
 */
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.View;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Compression;
using System.IO.Packaging;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using SYMETEC_COMMON_LIB;

namespace K_ESCOMPASS_CLIENT.Model
{
    public partial class G090_Bunseki
    {
        /// <summary>
        /// スプレッド内の値をJSONへ登録
        /// </summary>
        /// <param name="spread"></param>
        /// <param name="insertedRowCounts"></param>
        /// <param name="bunsekiParam"></param>
        private static void StoreDataFromSpread(GC_CLIENT_CUSTOM.KSpreadGrid spread, int insertedRowCounts, IEnumerable<UdtBunsekiParam> bunsekiParam)
        {
            // Rows above this index are never read. If the grid's data area moves and this value
            // is not changed, every row is read one or more rows off and matched by the wrong
            // names.
            int DATA_AREA_START_ROW = 16;//★この値は必ずトップシートのスプレッド定義情報と合わせること。

            // The loop covers exactly insertedRowCounts rows: with 3 it visits rows 16, 17 and 18.
            // A count of zero or less runs no iterations and leaves every object unchanged.
            for (int i = DATA_AREA_START_ROW; i <= insertedRowCounts + DATA_AREA_START_ROW - 1; i++)
            {
                // A cell whose Value is null makes ToString throw a NullReferenceException here,
                // so both name cells must be filled on every row in the range.
                string kamoku = spread.Cells[i, 0].Value.ToString();
                string saimoku = spread.Cells[i, 1].Value.ToString();
                // Each c++ reads the current column and then moves on one, so the order of the
                // statements below is the column map. Inserting, removing or reordering a
                // statement shifts every later property onto a different column.
                int c = 2; //項目が追加されたり順番が変わる場合、カラム番号ではなく項目名での指定に変更必要
                // The sequence is searched again for every row. If several entries share both
                // names, only the first is updated. If none matches, the result is null and the
                // first assignment below throws a NullReferenceException.
                UdtBunsekiParam bunsek_param =
                    bunsekiParam.FirstOrDefault(x => x.KAMOKU_NM == kamoku && x.SAIMOKU_NM == saimoku);

                // Columns 2 to 6 hold the overall ZEN block of five values.
                bunsek_param.SAIMOKU_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_ZEN_TUBO_EN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_ZEN_TUBO_SE_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_ZEN_TUBO_KY_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_ZEN_UNIT_KG = spread.Cells[i, c++].Convert<decimal?>();
                // The first SAIMOKU group uses columns 7 to 17: six SYU values followed by five
                // ZEN values. Groups 02, 03 and 04 repeat this 11-column layout at 18–28, 29–39
                // and 40–50.
                bunsek_param.SAIMOKU_01_SYU_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_SYU_KIN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_SYU_ROU_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_SYU_SYO_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_SYU_UNP_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_SYU_KEI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_ZEN_TUBO_EN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_ZEN_TUBO_SE_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_ZEN_TUBO_KY_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_ZEN_UNIT_KG = spread.Cells[i, c++].Convert<decimal?>();
                // Group 02 starts at column 18, which is 7 + 11.
                bunsek_param.SAIMOKU_02_SYU_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_SYU_KIN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_SYU_ROU_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_SYU_SYO_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_SYU_UNP_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_SYU_KEI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_ZEN_TUBO_EN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_ZEN_TUBO_SE_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_ZEN_TUBO_KY_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_ZEN_UNIT_KG = spread.Cells[i, c++].Convert<decimal?>();
                // Group 03 starts at column 29.
                bunsek_param.SAIMOKU_03_SYU_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_SYU_KIN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_SYU_ROU_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_SYU_SYO_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_SYU_UNP_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_SYU_KEI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_ZEN_TUBO_EN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_ZEN_TUBO_SE_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_ZEN_TUBO_KY_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_ZEN_UNIT_KG = spread.Cells[i, c++].Convert<decimal?>();
                // Group 04 starts at column 40 and ends at column 50.
                bunsek_param.SAIMOKU_04_SYU_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_SYU_KIN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_SYU_ROU_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_SYU_SYO_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_SYU_UNP_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_SYU_KEI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_ZEN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_ZEN_TUBO_EN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_ZEN_TUBO_SE_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_ZEN_TUBO_KY_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_ZEN_UNIT_KG = spread.Cells[i, c++].Convert<decimal?>();
                // Columns 51 to 66 hold four SAIMOKU detail groups of four columns each. In each
                // group, TAN_KG and QT_AM are read as nullable decimals and UNI_NM and BIKO are
                // read as strings.
                bunsek_param.SAIMOKU_01_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_01_UNI_NM = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_01_BIKO = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_02_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_02_UNI_NM = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_02_BIKO = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_03_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_03_UNI_NM = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_03_BIKO = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_04_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SAIMOKU_04_UNI_NM = spread.Cells[i, c++].Convert<string>();
                bunsek_param.SAIMOKU_04_BIKO = spread.Cells[i, c++].Convert<string>();
                // The SYOSAI and PARAM blocks share a 7-column layout: TAN_KG, QT_AM, UNI_NM, two
                // skipped columns, TAI_KG and BIKO. SYOSAI_01 occupies columns 67 to 73.
                bunsek_param.SYOSAI_01_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_01_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_01_UNI_NM = spread.Cells[i, c++].Convert<string>();
                // These two bare increments keep the counter aligned with the grid. Without them,
                // SYOSAI_01_TAI_KG would read column 70 instead of 72, and every later property
                // would be off by two columns per missing pair.
                c++; //KYOTU_SI_KB_1:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_1:ロス率は未使用のためスルーする。
                bunsek_param.SYOSAI_01_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_01_BIKO = spread.Cells[i, c++].Convert<string>();
                // SYOSAI_02 starts at column 74, which is 67 + 7.
                bunsek_param.SYOSAI_02_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_02_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_02_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_2:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_2:ロス率は未使用のためスルーする。
                bunsek_param.SYOSAI_02_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_02_BIKO = spread.Cells[i, c++].Convert<string>();
                // SYOSAI_03 occupies columns 81 to 87.
                bunsek_param.SYOSAI_03_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_03_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_03_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_3:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_3:ロス率は未使用のためスルーする。
                bunsek_param.SYOSAI_03_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_03_BIKO = spread.Cells[i, c++].Convert<string>();
                // SYOSAI_04 occupies columns 88 to 94, the last SYOSAI block.
                bunsek_param.SYOSAI_04_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_04_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_04_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_4:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_4:ロス率は未使用のためスルーする。
                bunsek_param.SYOSAI_04_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.SYOSAI_04_BIKO = spread.Cells[i, c++].Convert<string>();
                // The five PARAM blocks continue the same 7-column pattern from column 95.
                // PARAM_01 covers 95–101, 02 covers 102–108, 03 covers 109–115, 04 covers 116–122
                // and 05 covers 123–129.
                bunsek_param.PARAM_01_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_01_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_01_UNI_NM = spread.Cells[i, c++].Convert<string>();
                // The skip pairs in every PARAM block follow the same rule as the SYOSAI blocks.
                // Each block therefore consumes seven columns even though only five properties are
                // set.
                c++; //KYOTU_SI_KB_5:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_5:ロス率は未使用のためスルーする。
                bunsek_param.PARAM_01_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_01_BIKO = spread.Cells[i, c++].Convert<string>();
                bunsek_param.PARAM_02_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_02_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_02_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_6:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_6:ロス率は未使用のためスルーする。
                bunsek_param.PARAM_02_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_02_BIKO = spread.Cells[i, c++].Convert<string>();
                bunsek_param.PARAM_03_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_03_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_03_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_7:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_7:ロス率は未使用のためスルーする。
                bunsek_param.PARAM_03_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_03_BIKO = spread.Cells[i, c++].Convert<string>();
                // PARAM_04 starts at column 116.
                bunsek_param.PARAM_04_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_04_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_04_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_8:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_8:ロス率は未使用のためスルーする。
                bunsek_param.PARAM_04_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_04_BIKO = spread.Cells[i, c++].Convert<string>();
                // PARAM_05 starts at column 123. It is the last repeated block before the
                // row-level note.
                bunsek_param.PARAM_05_TAN_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_05_QT_AM = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_05_UNI_NM = spread.Cells[i, c++].Convert<string>();
                c++; //KYOTU_SI_KB_9:共通指数計算区分のため保存対象外なのでスルーする。
                c++; //ROU_HI_KG_9:ロス率は未使用のためスルーする。
                bunsek_param.PARAM_05_TAI_KG = spread.Cells[i, c++].Convert<decimal?>();
                bunsek_param.PARAM_05_BIKO = spread.Cells[i, c++].Convert<string>();
                // The row-level BIKO is read from column 130, the last column this method touches.
                // Any columns to its right are ignored, and c is discarded when the next row
                // starts again from column 2.
                bunsek_param.BIKO = spread.Cells[i, c++].Convert<string>();
            }
        }
    }
}
