/*
 * Turns analysis-master records (UdtBunsekiMst) into text cells and writes them to excelCreator as
 * a grid. outPut writes a header row at row 0, with the number caption in column 0 and one header
 * per COLUMN_INF_BUNSEKI_PARAM value taken from headersString. It then writes one numbered row for
 * each item in mstBunsekiEdit. For each cell it asks getPropertyFromColumn for the value that
 * matches that enum member, and toString turns null into an empty string. The enum is the only
 * shared key: its integer value picks both the output column (value + 1) and the index into
 * headersString, so the enum, the header array and the switch cases must stay aligned.
 * setSetColumnFlg is a small setter for the fromOwnConstructor field.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Infragistics.Calculations;

using System.Windows.Controls.Primitives;
using Microsoft.Win32;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_018_BunsekiMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// Maps one enum column to the matching property of one record and returns it as a string.
        /// It is used by outPut for every cell of every data row. The column comes in as object, so
        /// callers can pass a boxed enum value. Every branch returns a string, either through
        /// toString or String.Empty, so the result is never null for a non-null record. A null
        /// instance throws NullReferenceException in any case that reads a property, but not in the
        /// default case.
        /// </summary>
        private object getPropertyFromColumn(object columnType, UdtBunsekiMst instance)
        {
            // Unboxing cast: the argument must be a boxed COLUMN_INF_BUNSEKI_PARAM or a boxed
            // value of its underlying integral type. Anything else, including null, throws before
            // any case is tried.
            switch ((COLUMN_INF_BUNSEKI_PARAM)columnType)
            {
                // The first five cases cover the record's single-valued code and name fields; the
                // repeated numbered groups follow.
                case COLUMN_INF_BUNSEKI_PARAM.SHUMOKU_CD:
                    return toString(instance.SHUMOKU_CD);
                case COLUMN_INF_BUNSEKI_PARAM.KAMOKU_CD:
                    return toString(instance.KAMOKU_CD);
                case COLUMN_INF_BUNSEKI_PARAM.KAMOKU_NM:
                    return toString(instance.KAMOKU_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_CD:
                    return toString(instance.SAIMOKU_CD);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_NM:
                    return toString(instance.SAIMOKU_NM);
                // Start of the SAIMOKU_01 group. Each SAIMOKU group has ten columns in this
                // switch: AUTO_FLG, NM, RT_F, RT_T, the KEI column and TANI01 through TANI05.
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_AUTO_FLG:
                    return toString(instance.SAIMOKU_01_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_NM:
                    return toString(instance.SAIMOKU_01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_F:
                    return toString(instance.SAIMOKU_01_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_T:
                    return toString(instance.SAIMOKU_01_RT_T);
                // The enum member is named KEI_NM, but the value read is SAIMOKU_01_KEI_KBN. The
                // cell therefore shows that property's value as text, and every other group's
                // KEI_NM case follows the same pattern.
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_KEI_NM:
                    return toString(instance.SAIMOKU_01_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI01_NM:
                    return toString(instance.SAIMOKU_01_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI02_NM:
                    return toString(instance.SAIMOKU_01_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI03_NM:
                    return toString(instance.SAIMOKU_01_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI04_NM:
                    return toString(instance.SAIMOKU_01_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI05_NM:
                    return toString(instance.SAIMOKU_01_TANI05_NM);
                // The SAIMOKU_02 group uses the same ten-column layout as SAIMOKU_01, reading the
                // 02 properties.
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_AUTO_FLG:
                    return toString(instance.SAIMOKU_02_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_NM:
                    return toString(instance.SAIMOKU_02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_F:
                    return toString(instance.SAIMOKU_02_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_T:
                    return toString(instance.SAIMOKU_02_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_KEI_NM:
                    return toString(instance.SAIMOKU_02_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI01_NM:
                    return toString(instance.SAIMOKU_02_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI02_NM:
                    return toString(instance.SAIMOKU_02_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI03_NM:
                    return toString(instance.SAIMOKU_02_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI04_NM:
                    return toString(instance.SAIMOKU_02_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI05_NM:
                    return toString(instance.SAIMOKU_02_TANI05_NM);
                // The SAIMOKU_03 group uses the same layout as the other SAIMOKU groups.
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_AUTO_FLG:
                    return toString(instance.SAIMOKU_03_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_NM:
                    return toString(instance.SAIMOKU_03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_F:
                    return toString(instance.SAIMOKU_03_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_T:
                    return toString(instance.SAIMOKU_03_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_KEI_NM:
                    return toString(instance.SAIMOKU_03_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI01_NM:
                    return toString(instance.SAIMOKU_03_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI02_NM:
                    return toString(instance.SAIMOKU_03_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI03_NM:
                    return toString(instance.SAIMOKU_03_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI04_NM:
                    return toString(instance.SAIMOKU_03_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI05_NM:
                    return toString(instance.SAIMOKU_03_TANI05_NM);
                // The SAIMOKU_04 group is the last SAIMOKU group in this switch; there is no
                // SAIMOKU_05 case.
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_AUTO_FLG:
                    return toString(instance.SAIMOKU_04_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_NM:
                    return toString(instance.SAIMOKU_04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_F:
                    return toString(instance.SAIMOKU_04_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_T:
                    return toString(instance.SAIMOKU_04_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_KEI_NM:
                    return toString(instance.SAIMOKU_04_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI01_NM:
                    return toString(instance.SAIMOKU_04_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI02_NM:
                    return toString(instance.SAIMOKU_04_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI03_NM:
                    return toString(instance.SAIMOKU_04_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI04_NM:
                    return toString(instance.SAIMOKU_04_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI05_NM:
                    return toString(instance.SAIMOKU_04_TANI05_NM);
                // Start of the SYOSAI_01 group. SYOSAI groups have twelve columns: the ten of a
                // SAIMOKU group plus BUNDAI_KBN and BUNSYO_KBN.
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_AUTO_FLG:
                    return toString(instance.SYOSAI_01_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_NM:
                    return toString(instance.SYOSAI_01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_F:
                    return toString(instance.SYOSAI_01_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_T:
                    return toString(instance.SYOSAI_01_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_KEI_NM:
                    // As in the SAIMOKU groups, the KEI_NM column reads the KEI_KBN property.
                    return toString(instance.SYOSAI_01_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI01_NM:
                    return toString(instance.SYOSAI_01_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI02_NM:
                    return toString(instance.SYOSAI_01_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI03_NM:
                    return toString(instance.SYOSAI_01_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI04_NM:
                    return toString(instance.SYOSAI_01_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI05_NM:
                    return toString(instance.SYOSAI_01_TANI05_NM);
                // The two extra division columns that SYOSAI and PARAM groups carry and SAIMOKU
                // groups do not.
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNDAI_KBN:
                    return toString(instance.SYOSAI_01_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNSYO_KBN:
                    return toString(instance.SYOSAI_01_BUNSYO_KBN);
                // The SYOSAI_02 group uses the same twelve-column layout as SYOSAI_01.
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_AUTO_FLG:
                    return toString(instance.SYOSAI_02_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_NM:
                    return toString(instance.SYOSAI_02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_F:
                    return toString(instance.SYOSAI_02_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_T:
                    return toString(instance.SYOSAI_02_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_KEI_NM:
                    return toString(instance.SYOSAI_02_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI01_NM:
                    return toString(instance.SYOSAI_02_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI02_NM:
                    return toString(instance.SYOSAI_02_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI03_NM:
                    return toString(instance.SYOSAI_02_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI04_NM:
                    return toString(instance.SYOSAI_02_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI05_NM:
                    return toString(instance.SYOSAI_02_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNDAI_KBN:
                    return toString(instance.SYOSAI_02_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNSYO_KBN:
                    return toString(instance.SYOSAI_02_BUNSYO_KBN);
                // The SYOSAI_03 group uses the same twelve-column layout.
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_AUTO_FLG:
                    return toString(instance.SYOSAI_03_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_NM:
                    return toString(instance.SYOSAI_03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_F:
                    return toString(instance.SYOSAI_03_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_T:
                    return toString(instance.SYOSAI_03_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_KEI_NM:
                    return toString(instance.SYOSAI_03_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI01_NM:
                    return toString(instance.SYOSAI_03_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI02_NM:
                    return toString(instance.SYOSAI_03_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI03_NM:
                    return toString(instance.SYOSAI_03_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI04_NM:
                    return toString(instance.SYOSAI_03_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI05_NM:
                    return toString(instance.SYOSAI_03_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNDAI_KBN:
                    return toString(instance.SYOSAI_03_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNSYO_KBN:
                    return toString(instance.SYOSAI_03_BUNSYO_KBN);
                // The SYOSAI_04 group is the last SYOSAI group in this switch.
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_AUTO_FLG:
                    return toString(instance.SYOSAI_04_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_NM:
                    return toString(instance.SYOSAI_04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_F:
                    return toString(instance.SYOSAI_04_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_T:
                    return toString(instance.SYOSAI_04_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_KEI_NM:
                    return toString(instance.SYOSAI_04_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI01_NM:
                    return toString(instance.SYOSAI_04_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI02_NM:
                    return toString(instance.SYOSAI_04_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI03_NM:
                    return toString(instance.SYOSAI_04_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI04_NM:
                    return toString(instance.SYOSAI_04_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI05_NM:
                    return toString(instance.SYOSAI_04_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNDAI_KBN:
                    return toString(instance.SYOSAI_04_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNSYO_KBN:
                    return toString(instance.SYOSAI_04_BUNSYO_KBN);
                // Start of the PARAM groups. They use the twelve-column SYOSAI layout and run from
                // 01 to 05, one group more than SAIMOKU and SYOSAI.
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_AUTO_FLG:
                    return toString(instance.PARAM_01_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_NM:
                    return toString(instance.PARAM_01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_F:
                    return toString(instance.PARAM_01_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_T:
                    return toString(instance.PARAM_01_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_KEI_NM:
                    return toString(instance.PARAM_01_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI01_NM:
                    return toString(instance.PARAM_01_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI02_NM:
                    return toString(instance.PARAM_01_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI03_NM:
                    return toString(instance.PARAM_01_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI04_NM:
                    return toString(instance.PARAM_01_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI05_NM:
                    return toString(instance.PARAM_01_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNDAI_KBN:
                    return toString(instance.PARAM_01_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNSYO_KBN:
                    return toString(instance.PARAM_01_BUNSYO_KBN);
                // The PARAM_02 group uses the same layout as PARAM_01.
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_AUTO_FLG:
                    return toString(instance.PARAM_02_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_NM:
                    return toString(instance.PARAM_02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_F:
                    return toString(instance.PARAM_02_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_T:
                    return toString(instance.PARAM_02_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_KEI_NM:
                    return toString(instance.PARAM_02_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI01_NM:
                    return toString(instance.PARAM_02_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI02_NM:
                    return toString(instance.PARAM_02_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI03_NM:
                    return toString(instance.PARAM_02_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI04_NM:
                    return toString(instance.PARAM_02_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI05_NM:
                    return toString(instance.PARAM_02_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNDAI_KBN:
                    return toString(instance.PARAM_02_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNSYO_KBN:
                    return toString(instance.PARAM_02_BUNSYO_KBN);
                // The PARAM_03 group uses the same layout.
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_AUTO_FLG:
                    return toString(instance.PARAM_03_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_NM:
                    return toString(instance.PARAM_03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_F:
                    return toString(instance.PARAM_03_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_T:
                    return toString(instance.PARAM_03_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_KEI_NM:
                    return toString(instance.PARAM_03_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI01_NM:
                    return toString(instance.PARAM_03_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI02_NM:
                    return toString(instance.PARAM_03_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI03_NM:
                    return toString(instance.PARAM_03_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI04_NM:
                    return toString(instance.PARAM_03_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI05_NM:
                    return toString(instance.PARAM_03_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNDAI_KBN:
                    return toString(instance.PARAM_03_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNSYO_KBN:
                    return toString(instance.PARAM_03_BUNSYO_KBN);
                // The PARAM_04 group uses the same layout.
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_AUTO_FLG:
                    return toString(instance.PARAM_04_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_NM:
                    return toString(instance.PARAM_04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_F:
                    return toString(instance.PARAM_04_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_T:
                    return toString(instance.PARAM_04_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_KEI_NM:
                    return toString(instance.PARAM_04_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI01_NM:
                    return toString(instance.PARAM_04_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI02_NM:
                    return toString(instance.PARAM_04_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI03_NM:
                    return toString(instance.PARAM_04_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI04_NM:
                    return toString(instance.PARAM_04_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI05_NM:
                    return toString(instance.PARAM_04_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNDAI_KBN:
                    return toString(instance.PARAM_04_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNSYO_KBN:
                    return toString(instance.PARAM_04_BUNSYO_KBN);
                // The PARAM_05 group is the final group handled in this switch.
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_AUTO_FLG:
                    return toString(instance.PARAM_05_AUTO_FLG);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_NM:
                    return toString(instance.PARAM_05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_F:
                    return toString(instance.PARAM_05_RT_F);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_T:
                    return toString(instance.PARAM_05_RT_T);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_KEI_NM:
                    return toString(instance.PARAM_05_KEI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI01_NM:
                    return toString(instance.PARAM_05_TANI01_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI02_NM:
                    return toString(instance.PARAM_05_TANI02_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI03_NM:
                    return toString(instance.PARAM_05_TANI03_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI04_NM:
                    return toString(instance.PARAM_05_TANI04_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI05_NM:
                    return toString(instance.PARAM_05_TANI05_NM);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNDAI_KBN:
                    return toString(instance.PARAM_05_BUNDAI_KBN);
                case COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNSYO_KBN:
                    return toString(instance.PARAM_05_BUNSYO_KBN);
                // Any enum value without a case lands here and yields an empty cell. A member
                // added to COLUMN_INF_BUNSEKI_PARAM without a matching case still gets a header in
                // outPut but writes blank data in every row.
                default:
                    return String.Empty;
            }
        }


        /// <summary>
        /// Fills excelCreator with the whole grid in a single pass. Row 0 holds the headers; rows 1
        /// to N hold the N records of mstBunsekiEdit in enumeration order. The first Pos argument
        /// is the column position and the second is lineNoIndex, the row.
        /// </summary>
        private void outPut()
        {
            // Row counter shared by the header and data loops. It starts at 0 so the header lands
            // on the first row.
            int lineNoIndex = 0;

            // Title
            excelCreator.Pos(0, lineNoIndex).Str = MstDisplay.TXT_NO;
            // Enum.GetValues returns the members sorted by their numeric value, not by declaration
            // order. The placement below uses the numeric value directly, so neither order changes
            // where a cell goes.
            foreach (COLUMN_INF_BUNSEKI_PARAM column in Enum.GetValues(typeof(COLUMN_INF_BUNSEKI_PARAM)))
            {
                // Shifts every enum column right by one because column 0 holds the row-number
                // caption. For example, a member with value 3 goes to column 4 and takes its text
                // from headersString[3]. headersString must have an entry for every enum value, or
                // indexing throws IndexOutOfRangeException.
                excelCreator.Pos((int)column + 1, lineNoIndex).Str = headersString[(int)column];
            }

            // ContentRow
            foreach (var item in mstBunsekiEdit)
            {
                // Incremented before writing, so the first record goes to row 1 directly under the
                // header. No data row can overwrite row 0.
                lineNoIndex = lineNoIndex + 1;
                // The displayed row number equals the row index, giving 1-based numbering: the
                // third record is written to row 3 with the text "3".
                excelCreator.Pos(0, lineNoIndex).Str = lineNoIndex.ToString();
                // Uses the same enum walk as the header loop, so each data cell sits under the
                // header of the same column.
                foreach (COLUMN_INF_BUNSEKI_PARAM column in Enum.GetValues(typeof(COLUMN_INF_BUNSEKI_PARAM)))
                {
                    // Uses the same value + 1 column rule as the header. The as-string cast keeps
                    // the value because getPropertyFromColumn returns strings from every branch.
                    // Passing the enum value boxes it, matching the object parameter.
                    excelCreator.Pos((int)column + 1, lineNoIndex).Str = getPropertyFromColumn(column, item) as string;
                }
            }
        }

        /// <summary>
        /// Assigns the given flag to fromOwnConstructor and does nothing else; any effect of the
        /// flag depends on the code that reads that field.
        /// </summary>
        private void setSetColumnFlg(bool flg)
        {
            this.fromOwnConstructor = flg;
        }
        /// <summary>
        /// Converts a property value to display text, with null becoming String.Empty rather than
        /// throwing. The text comes from the runtime type's ToString, so an int 5 becomes "5" and a
        /// null code becomes "". Numeric and date types format according to the current culture.
        /// </summary>
        private String toString(Object obj)
        {
            return obj == null ? String.Empty : obj.ToString();
        }
    }
}
