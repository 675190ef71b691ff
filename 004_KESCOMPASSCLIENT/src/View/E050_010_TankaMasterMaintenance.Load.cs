/*
 * Load-time and write helpers for the unit-price master window. They fill the unit-price category
 * combo, return the item tree after its loader succeeds, lock the generation and category combos
 * in read mode, and write one row at a time through writeMstData with an update or insert code set
 * first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E050_010_TankaMasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <summary>
        /// 単価区分(単価A～J)の数
        /// </summary>
        private const int TANKA_KBN_COUNT = 10;

        /// <summary>
        /// 単価区分コンボの設定(1:単価A ～ 10:単価J、1件目を選択)
        /// </summary>
        private Task<bool> settingTankaKbnCombo()
        {
            this.tankaKbnList.DisplayMemberPath = "Value";
            this.tankaKbnList.SelectedValuePath = "Key";
            // Key i is paired with the letter 'A'+i-1, so 1→A and 10→J. Counts above 26 would run
            // past Z into non-letter characters.
            this.tankaKbnList.ItemsSource = Enumerable.Range(1, TANKA_KBN_COUNT)
                .Select(i => new KeyValuePair<int, string>(i, ((char)('A' + i - 1)).ToString()))
                .ToList();
            // The first item, key 1 (A), starts selected.
            this.tankaKbnList.SelectedIndex = 0;
            // This always reports success, as an already completed task.
            return Task.FromResult(true);
        }

        /// <summary>
        /// 種目科目細目ツリーを取得する
        /// </summary>
        /// <returns>ツリー(取得できない場合null)</returns>
        private async Task<IEnumerable<UdtShumokuKamokuSaimokuTree>> getShumokuKamokuSaimokuTree()
        {
            // shumokuKamokuTreeData is read only after GetShuKaSaimokuTree reports success.
            // Otherwise null is returned.
            if (!await this.GetShuKaSaimokuTree())
            {
                return null;
            }
            return this.shumokuKamokuTreeData;
        }

        /// <summary>
        /// 閲覧モードでは世代と単価区分を選べないようにする
        /// </summary>
        private void disabledControls()
        {
            // Only READ disables the two combos. Other modes leave their enabled state untouched.
            if (this.myMode == WindowMode.READ)
            {
                this.sedaiList.IsEnabled = false;
                this.tankaKbnList.IsEnabled = false;
            }
        }

        /// <summary>
        /// 年度単価を更新する
        /// </summary>
        private Task<bool> UpdateData(UdtMstKenTankaMeisaiInf tankaInf)
        {
            // UPDATE_CD is written onto the caller's object, which still carries the U after the
            // call.
            tankaInf.UPDATE_CD = "U";
            return this.writeMstData(new[] { tankaInf });
        }

        /// <summary>
        /// 年度単価を新規登録する
        /// </summary>
        private Task<bool> InsertData(UdtMstKenTankaMeisaiInf tankaInf)
        {
            tankaInf.UPDATE_CD = "I";
            return this.writeMstData(new[] { tankaInf });
        }
    }
}
