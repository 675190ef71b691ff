/*
 * Defines the whole column layout of the masterSpread grid in one override, settingSpreadField.
 * That method does nothing unless the inherited fromOwnConstructor flag is set. When it runs, it
 * clears the grid's columns and sizes the grid from the member count of COLUMN_INF_BUNSEKI_PARAM.
 * It then makes one getBinding call per column, in a fixed sequence: five code and name columns,
 * then four SAIMOKU blocks, four SYOSAI blocks and five PARAM blocks. Each call ties a column key
 * to a UdtBunsekiMst property name, a cell kind (text, check or combo) and a header text from the
 * Display resources, and combo columns also get a list plus two UdtHanyoNameRet property names.
 * The method ends by calling setSetColumnFlg(false).
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_018_BunsekiMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// Works as a single pass: guard, reset, size, 153 getBinding calls, then the closing flag
        /// call. The 153 columns split into 13 check, 31 combo and 109 text columns. That comes
        /// from 5 text key columns, 4 SAIMOKU blocks of 10 (1 check, 1 combo, 8 text), and 9 SYOSAI
        /// and PARAM blocks of 12 (1 check, 3 combo, 8 text): 13 = 4 + 9, 31 = 4 + 27, 109 = 5 + 32
        /// + 72. Because Columns.Clear runs before any binding, running the method again rebuilds
        /// the columns from nothing instead of adding to them.
        /// </summary>
        public override void settingSpreadField()
        {
            // Leaves the grid exactly as it is whenever fromOwnConstructor is false, so nothing
            // below runs unless that inherited flag is true. A call that arrives with the flag
            // false keeps whatever columns the grid already has, including none at all.
            if (!fromOwnConstructor) return;

            // Created only so the lambdas in the calls below can refer to its properties; this
            // method reads none of its values directly. Because each lambda names the property in
            // code, the compiler rejects any call that refers to a property UdtBunsekiMst does not
            // have. A renamed or removed property therefore shows up as a build error here instead
            // of as a column tied to a stale name.
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBunsekiMst dataDummy = new K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBunsekiMst();
            // Used like dataDummy, but only for the combo columns: its HANYO_NM and
            // HANYO_MEISHO_KBN properties supply the two names passed along with each combo list.
            // Both instances are written with their full namespaces, because both UserDataType
            // namespaces are imported at the top of the file.
            SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet hanyoDummy = new SYMETEC_COMMON_LIB.DataObject.UserDataType.UdtHanyoNameRet();

            SolidColorBrush lockColBrush = new SolidColorBrush((Color)(new ColorConverter().ConvertFrom(LOCK_COL_COLOR)));

            // Removes any existing column definitions first, so that setting ColumnCount and the
            // bindings that follow act on a grid with no columns left over from an earlier run of
            // this method.
            masterSpread.Columns.Clear();
            // The column count is read from the enum rather than written as a number, so
            // COLUMN_INF_BUNSEKI_PARAM and the list of getBinding calls below must be changed
            // together. For example, if the enum holds exactly the 153 members bound here,
            // ColumnCount becomes 153. Adding a member to the enum without adding a call here, or
            // the reverse, puts the grid size and the bindings out of step.
            masterSpread.ColumnCount = Enum.GetValues(typeof(COLUMN_INF_BUNSEKI_PARAM)).Length;

            // Shows the argument pattern used by every text and check column. The arguments are:
            // the enum member cast to object as the column key, the UdtBunsekiMst property name,
            // the cell kind, the header text from the Display resources, 44 and false (passed
            // unchanged to every column), then null and two empty strings because the column has
            // no list. The first five columns are plain text columns for the SHUMOKU, KAMOKU and
            // SAIMOKU codes and names.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SHUMOKU_CD, CommonUtility.GetPropertyName(() => dataDummy.SHUMOKU_CD), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SHUMOKU_CD, 44, false, null, "", "");
            // KAMOKU_CD and KAMOKU_NM are bound as two separate text columns, so the code and the
            // name each have their own cell and property.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.KAMOKU_CD, CommonUtility.GetPropertyName(() => dataDummy.KAMOKU_CD), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_CD, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.KAMOKU_NM, CommonUtility.GetPropertyName(() => dataDummy.KAMOKU_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_KAMOKU_NM, 44, false, null, "", "");
            // SAIMOKU_CD and SAIMOKU_NM are the last of the five key columns. From the next call
            // on, columns come in numbered blocks whose members differ only by the two-digit
            // number in their names.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_CD, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_CD), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_CD, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_NM, 44, false, null, "", "");
            // Starts the SAIMOKU_01 block of 10 columns. The order is: a check column for the
            // AUTO_FLG property, a text column for the name, two text columns RT_F and RT_T, one
            // combo column, and five text columns TANI01 to TANI05. The other three SAIMOKU blocks
            // follow exactly this order.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_AUTO_FLG, 44, false, null, "", "");
            // The NM column of each block is a free text cell with no list behind it, unlike the
            // combo column four places further on.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_NM, 44, false, null, "", "");
            // RT_F and RT_T are bound as a pair of adjacent text columns in every block of every
            // group. Neither column is given any list, so whatever is typed goes straight to its
            // own property.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_RT_T, 44, false, null, "", "");
            // The column key and header use the name SAIMOKU_01_KEI_NM, but the bound property is
            // SAIMOKU_01_KEI_KBN. Searching UdtBunsekiMst for the KEI_NM name therefore does not
            // find what this column binds. The combo is given the syosaiKeiNm list together with
            // the HANYO_NM and HANYO_MEISHO_KBN property names of UdtHanyoNameRet. Every KEI
            // column in all three groups takes this same syosaiKeiNm list.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // TANI01 through TANI05 are five text columns in a fixed numbered run. The same run of
            // five appears in every SAIMOKU, SYOSAI and PARAM block, always placed directly after
            // the KEI combo.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_01_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_01_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_01_TANI05_NM, 44, false, null, "", "");
            // The SAIMOKU_02 block repeats the SAIMOKU_01 layout column for column: 1 check, 1
            // text name, RT_F and RT_T, the KEI combo on syosaiKeiNm, then TANI01 to TANI05. Only
            // the number in the enum member, property and header names changes.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_RT_T, 44, false, null, "", "");
            // As in every KEI column, the key says KEI_NM while the property passed is KEI_KBN, so
            // the two names must be kept matched by hand when either one changes.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_02_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_02_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_02_TANI05_NM, 44, false, null, "", "");
            // The SAIMOKU_03 block keeps the same 10-column order, so its columns sit 10 places
            // after the matching SAIMOKU_02 columns in this call sequence.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_03_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_03_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_03_TANI05_NM, 44, false, null, "", "");
            // SAIMOKU_04 is the last SAIMOKU block. After its TANI05 column, the SAIMOKU group has
            // added 40 columns to the 5 key columns, 45 in all so far.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SAIMOKU_04_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SAIMOKU_04_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SAIMOKU_04_TANI05_NM, 44, false, null, "", "");
            // Starts the SYOSAI_01 block of 12 columns. It has the same first 10 columns as a
            // SAIMOKU block, followed by two extra combo columns, BUNDAI_KBN and BUNSYO_KBN. All
            // four SYOSAI blocks and all five PARAM blocks use this 12-column order.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_RT_T, 44, false, null, "", "");
            // The SYOSAI KEI combo binds the SYOSAI_01_KEI_KBN property under the SYOSAI_01_KEI_NM
            // key. It uses the same syosaiKeiNm list and the same two HANYO property names as the
            // SAIMOKU group.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_TANI05_NM, 44, false, null, "", "");
            // The BUNDAI_KBN combo takes its items from syosaiBunDaiKbn. Here, unlike the KEI
            // columns, the column key, header and bound property all carry the same BUNDAI_KBN
            // name. The list field is shared by every BUNDAI_KBN column in the SYOSAI and PARAM
            // groups.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The BUNSYO_KBN combo takes its items from syosaiBunSyoKbn and closes the block. Like
            // BUNDAI_KBN, its key and property names match, and the list is shared by every
            // BUNSYO_KBN column that follows.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_01_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_01_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_01_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The SYOSAI_02 block repeats the 12-column SYOSAI layout. Its three combos again use
            // syosaiKeiNm, syosaiBunDaiKbn and syosaiBunSyoKbn, in that order.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_02_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_02_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_02_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The SYOSAI_03 block keeps the same 12 columns in the same order, so the blocks stay
            // aligned column for column.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_03_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_03_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_03_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // SYOSAI_04 is the last SYOSAI block. After its BUNSYO_KBN column, the count stands at
            // 45 + 48 = 93 columns.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_F, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_RT_T, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.SYOSAI_04_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.SYOSAI_04_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_SYOSAI_04_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // Starts the PARAM group: five blocks numbered 01 to 05 with the same 12-column layout
            // as SYOSAI, and with the same three shared lists on their combo columns. That is one
            // block more than the SAIMOKU and SYOSAI groups, adding 60 columns.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_F, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_RT_T, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_RT_T, 44, false, null, "", "");
            // The PARAM KEI column, too, binds the KEI_KBN property under a KEI_NM key and uses
            // the shared syosaiKeiNm list. A change to that list therefore affects every KEI combo
            // in all three groups at once.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_TANI05_NM, 44, false, null, "", "");
            // Binds BUNDAI_KBN to syosaiBunDaiKbn, the same list as the SYOSAI blocks, so both
            // groups offer identical choices in this column.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_01_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_01_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_01_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The PARAM_02 block repeats the PARAM_01 layout exactly, with only the number changed
            // in each enum member, property and header.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_F, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_RT_T, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_02_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_02_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_02_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The PARAM_03 block keeps the same 12-column order as PARAM_01 and PARAM_02.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_F, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_RT_T, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_03_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_03_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_03_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The PARAM_04 block follows the same 12-column order.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_F, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_RT_T, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_RT_T, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_04_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_04_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_04_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // PARAM_05 is the fifth and last PARAM block; only this group reaches block number 05.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_AUTO_FLG, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_AUTO_FLG), CELL_TYPE.CHECK, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_AUTO_FLG, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_F, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_RT_F), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_RT_F, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_RT_T, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_RT_T), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_RT_T, 44, false, null, "", "");
            // The PARAM_05 KEI combo keeps the same KEI_NM key, KEI_KBN property and syosaiKeiNm
            // list as every other KEI column.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_KEI_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_KEI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_KEI_NM, 44, false, syosaiKeiNm, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI01_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_TANI01_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_TANI01_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI02_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_TANI02_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_TANI02_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI03_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_TANI03_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_TANI03_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI04_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_TANI04_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_TANI04_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_TANI05_NM, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_TANI05_NM), CELL_TYPE.TEXT, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_TANI05_NM, 44, false, null, "", "");
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNDAI_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_BUNDAI_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_BUNDAI_KBN, 44, false, syosaiBunDaiKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));
            // The last getBinding call; it makes 93 + 60 = 153 bound columns, matching the 153
            // calls in this method.
            getBinding((object)COLUMN_INF_BUNSEKI_PARAM.PARAM_05_BUNSYO_KBN, CommonUtility.GetPropertyName(() => dataDummy.PARAM_05_BUNSYO_KBN), CELL_TYPE.COMBO, K_ESCOMPASS_CLIENT.Resource.Display.TXT_PARAM_05_BUNSYO_KBN, 44, false, syosaiBunSyoKbn, CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_NM), CommonUtility.GetPropertyName(() => hanyoDummy.HANYO_MEISHO_KBN));

            // Called once, after every column has been bound, with false as its argument.
            setSetColumnFlg(false);
        }
    }
}
