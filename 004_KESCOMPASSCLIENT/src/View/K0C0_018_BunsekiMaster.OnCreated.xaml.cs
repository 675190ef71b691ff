/*
 * Reloads the analysis master data for this maintenance screen and rebinds it to the spread grid
 * for editing. OnCreated clears the undo and redo history, awaits two loads one after the other,
 * and builds the edit collection from CommonUtility.DeepCopy of mstBunseki. It then hooks
 * mstBunseki_PropertyChanged to each row, binds the collection to masterSpread and restores the
 * active cell where the new row count allows. The nested enums name grid column positions,
 * combinable validation flags, cell kinds and common check errors.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System.Windows.Controls;
using System.Linq.Expressions;
using GrapeCity.Windows.SpreadGrid;
using System.Windows.Media.Animation;
using System.Runtime.Serialization.Formatters.Binary;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_CUSTOM;
using System.Data.SqlClient;
using System.Net.Http;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0C0_018_BunsekiMaster.xaml の相互作用ロジック
    /// </summary>
    public partial class K0C0_018_BunsekiMaster : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// Grid column positions. Only SHUMOKU_CD is set explicitly (0), and each later member is
        /// one higher in declaration order. SAIMOKU_01 to SAIMOKU_04 have 10 columns each (5 to
        /// 44), SYOSAI_01 to SYOSAI_04 have 12 each (45 to 92), and PARAM_01 to PARAM_05 have 12
        /// each (93 to 152). Inserting or reordering a member shifts every position after it.
        /// </summary>
        private enum COLUMN_INF_BUNSEKI_PARAM
        {
            SHUMOKU_CD = 0,
            KAMOKU_CD,
            KAMOKU_NM,
            SAIMOKU_CD,
            SAIMOKU_NM,
            SAIMOKU_01_AUTO_FLG,
            SAIMOKU_01_NM,
            SAIMOKU_01_RT_F,
            SAIMOKU_01_RT_T,
            SAIMOKU_01_KEI_NM,
            SAIMOKU_01_TANI01_NM,
            SAIMOKU_01_TANI02_NM,
            SAIMOKU_01_TANI03_NM,
            SAIMOKU_01_TANI04_NM,
            SAIMOKU_01_TANI05_NM,
            SAIMOKU_02_AUTO_FLG,
            SAIMOKU_02_NM,
            SAIMOKU_02_RT_F,
            SAIMOKU_02_RT_T,
            SAIMOKU_02_KEI_NM,
            SAIMOKU_02_TANI01_NM,
            SAIMOKU_02_TANI02_NM,
            SAIMOKU_02_TANI03_NM,
            SAIMOKU_02_TANI04_NM,
            SAIMOKU_02_TANI05_NM,
            SAIMOKU_03_AUTO_FLG,
            SAIMOKU_03_NM,
            SAIMOKU_03_RT_F,
            SAIMOKU_03_RT_T,
            SAIMOKU_03_KEI_NM,
            SAIMOKU_03_TANI01_NM,
            SAIMOKU_03_TANI02_NM,
            SAIMOKU_03_TANI03_NM,
            SAIMOKU_03_TANI04_NM,
            SAIMOKU_03_TANI05_NM,
            SAIMOKU_04_AUTO_FLG,
            SAIMOKU_04_NM,
            SAIMOKU_04_RT_F,
            SAIMOKU_04_RT_T,
            SAIMOKU_04_KEI_NM,
            SAIMOKU_04_TANI01_NM,
            SAIMOKU_04_TANI02_NM,
            SAIMOKU_04_TANI03_NM,
            SAIMOKU_04_TANI04_NM,
            SAIMOKU_04_TANI05_NM,
            SYOSAI_01_AUTO_FLG,
            SYOSAI_01_NM,
            SYOSAI_01_RT_F,
            SYOSAI_01_RT_T,
            SYOSAI_01_KEI_NM,
            SYOSAI_01_TANI01_NM,
            SYOSAI_01_TANI02_NM,
            SYOSAI_01_TANI03_NM,
            SYOSAI_01_TANI04_NM,
            SYOSAI_01_TANI05_NM,
            SYOSAI_01_BUNDAI_KBN,
            SYOSAI_01_BUNSYO_KBN,
            SYOSAI_02_AUTO_FLG,
            SYOSAI_02_NM,
            SYOSAI_02_RT_F,
            SYOSAI_02_RT_T,
            SYOSAI_02_KEI_NM,
            SYOSAI_02_TANI01_NM,
            SYOSAI_02_TANI02_NM,
            SYOSAI_02_TANI03_NM,
            SYOSAI_02_TANI04_NM,
            SYOSAI_02_TANI05_NM,
            SYOSAI_02_BUNDAI_KBN,
            SYOSAI_02_BUNSYO_KBN,
            SYOSAI_03_AUTO_FLG,
            SYOSAI_03_NM,
            SYOSAI_03_RT_F,
            SYOSAI_03_RT_T,
            SYOSAI_03_KEI_NM,
            SYOSAI_03_TANI01_NM,
            SYOSAI_03_TANI02_NM,
            SYOSAI_03_TANI03_NM,
            SYOSAI_03_TANI04_NM,
            SYOSAI_03_TANI05_NM,
            SYOSAI_03_BUNDAI_KBN,
            SYOSAI_03_BUNSYO_KBN,
            SYOSAI_04_AUTO_FLG,
            SYOSAI_04_NM,
            SYOSAI_04_RT_F,
            SYOSAI_04_RT_T,
            SYOSAI_04_KEI_NM,
            SYOSAI_04_TANI01_NM,
            SYOSAI_04_TANI02_NM,
            SYOSAI_04_TANI03_NM,
            SYOSAI_04_TANI04_NM,
            SYOSAI_04_TANI05_NM,
            SYOSAI_04_BUNDAI_KBN,
            SYOSAI_04_BUNSYO_KBN,
            PARAM_01_AUTO_FLG,
            PARAM_01_NM,
            PARAM_01_RT_F,
            PARAM_01_RT_T,
            PARAM_01_KEI_NM,
            PARAM_01_TANI01_NM,
            PARAM_01_TANI02_NM,
            PARAM_01_TANI03_NM,
            PARAM_01_TANI04_NM,
            PARAM_01_TANI05_NM,
            PARAM_01_BUNDAI_KBN,
            PARAM_01_BUNSYO_KBN,
            PARAM_02_AUTO_FLG,
            PARAM_02_NM,
            PARAM_02_RT_F,
            PARAM_02_RT_T,
            PARAM_02_KEI_NM,
            PARAM_02_TANI01_NM,
            PARAM_02_TANI02_NM,
            PARAM_02_TANI03_NM,
            PARAM_02_TANI04_NM,
            PARAM_02_TANI05_NM,
            PARAM_02_BUNDAI_KBN,
            PARAM_02_BUNSYO_KBN,
            PARAM_03_AUTO_FLG,
            PARAM_03_NM,
            PARAM_03_RT_F,
            PARAM_03_RT_T,
            PARAM_03_KEI_NM,
            PARAM_03_TANI01_NM,
            PARAM_03_TANI02_NM,
            PARAM_03_TANI03_NM,
            PARAM_03_TANI04_NM,
            PARAM_03_TANI05_NM,
            PARAM_03_BUNDAI_KBN,
            PARAM_03_BUNSYO_KBN,
            PARAM_04_AUTO_FLG,
            PARAM_04_NM,
            PARAM_04_RT_F,
            PARAM_04_RT_T,
            PARAM_04_KEI_NM,
            PARAM_04_TANI01_NM,
            PARAM_04_TANI02_NM,
            PARAM_04_TANI03_NM,
            PARAM_04_TANI04_NM,
            PARAM_04_TANI05_NM,
            PARAM_04_BUNDAI_KBN,
            PARAM_04_BUNSYO_KBN,
            PARAM_05_AUTO_FLG,
            PARAM_05_NM,
            PARAM_05_RT_F,
            PARAM_05_RT_T,
            PARAM_05_KEI_NM,
            PARAM_05_TANI01_NM,
            PARAM_05_TANI02_NM,
            PARAM_05_TANI03_NM,
            PARAM_05_TANI04_NM,
            PARAM_05_TANI05_NM,
            PARAM_05_BUNDAI_KBN,
            PARAM_05_BUNSYO_KBN,
        };

        /// <summary>
        /// Each member is a separate bit, so rules can be combined and tested with bitwise
        /// operators; for example, NOT_NULL | NUMERIC_INT is 0x09.
        /// </summary>
        [Flags]
        private enum ValueType
        {
            NOT_NULL = 0x01,
            BYTE1024 = 0x02,
            BYTE10 = 0x04,
            NUMERIC_INT = 0x08,
            NUMERIC_DECIMAL = 0x10,
            BIT=0x20
        }

        /// <summary>
        /// No values are set, so the members number 0 (TEXT) through 4 (CHECK) in declaration
        /// order.
        /// </summary>
        private enum CELL_TYPE
        {
            TEXT,
            NUMERIC,
            PERCENT,
            COMBO,
            CHECK
        }

        /// <summary>
        /// 共通エラーチェック（自動分析判定エラー項目）
        /// </summary>
        private enum CHECK_ERROR_TYPE
        {
            /// <summary>科目IDなし</summary>
            NOT_INPUT_KOMOKU_NO,

            /// <summary>区分ヘッダーなし、かつ、区分NOなし</summary>
            NOT_HEADER_NOT_INPUT_GROUP_NO
        }

        /// <summary>
        /// Returns true whenever the method runs to its end; an exception from either awaited load
        /// propagates to the caller instead.
        /// </summary>
        public async Task<bool> OnCreated()
        {
            // Focus moves to the grid before any data is reloaded.
            masterSpread.Focus();
            // Undo,Redo用のフィールドを初期化
            this.UndoList.Clear();
            // Both histories are emptied before the grid gets a new collection, so no earlier undo
            // or redo steps carry over to the reloaded data.
            this.RedoList.Clear();

            // The two loads are awaited in sequence, and the edit collection is built only after
            // both have completed.
            await getBunsekiGaiyoMasterData();

            await setHanyoNmList();

            // The grid is bound to this new collection built from DeepCopy of mstBunseki, not to
            // mstBunseki itself.
            this.mstBunsekiEdit = new ObservableCollection<UdtBunsekiMst>(CommonUtility.DeepCopy(this.mstBunseki));

            // 開始
            foreach (var row in this.mstBunsekiEdit)
            {

                // Only rows present at this point are subscribed; rows added to mstBunseki_Edit
                // later are not hooked by this loop.
                row.PropertyChanged += mstBunseki_PropertyChanged;
            }

            // The current cell is captured before ItemsSource is replaced, so it can be restored
            // after the rebind.
            var activeCell = masterSpread.ActiveCellPosition;
            masterSpread.ItemsSource = this.mstBunsekiEdit;

            // Row indexes start at zero, so the saved position is kept only if its row still
            // exists. For example, a saved row 10 is kept with 11 or more rows, but with exactly
            // 10 rows it falls back to the first cell.
            if (masterSpread.RowCount > activeCell.Row)
            {
                masterSpread.ActiveCellPosition = activeCell;
            }
            else
            {
                // When the saved row is past the end, which includes an empty grid, the active
                // cell falls back to row 0, column 0.
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // The result is a fixed true rather than the outcome of the loads.
            return true;
        }
    }
}
