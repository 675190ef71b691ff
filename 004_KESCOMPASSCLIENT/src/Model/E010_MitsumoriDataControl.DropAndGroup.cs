/*
 * Keeps only the dropped file paths that exist, and holds a group number for each row, keyed by
 * the row view model. SetItemsGroupNo numbers the rows from 1 in array order. ResetGroupNo later
 * closes any gaps in that shared dictionary and keeps the rows in the same relative order.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（落とされたファイル・行のグループ番号）
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 行ごとのグループ番号
        /// </summary>
        private readonly Dictionary<VmSpreadViewBase, int> itemsGroupNo = new Dictionary<VmSpreadViewBase, int>();

        /// <summary>
        /// 落とされたファイルのうち、ある物の一覧を返す（一つも無い時はnull）
        /// </summary>
        /// <param name="files">落とされたファイルのパス</param>
        public string[] ProcessDrop(string[] files)
        {
            // A null array counts as empty, and an empty result comes back as null, so callers
            // check a single value.
            var exists = (files ?? new string[0]).Where(File.Exists).ToArray();
            return exists.Length == 0 ? null : exists;
        }

        /// <summary>
        /// 行に上から 1 からのグループ番号を付ける
        /// </summary>
        /// <param name="items">行</param>
        public void SetItemsGroupNo(VmSpreadViewBase[] items)
        {
            this.itemsGroupNo.Clear();
            for (int i = 0; i < items.Length; i++)
            {
                // A row given twice keeps the number of its last position, and a null row makes
                // the dictionary indexer throw.
                this.itemsGroupNo[items[i]] = i + 1;
            }
        }

        /// <summary>
        /// グループ番号を付け直す（番号の抜けを詰める）
        /// </summary>
        public void ResetGroupNo()
        {
            // Values 1, 3 and 4 become 1, 2 and 3; rows with equal numbers keep their dictionary
            // enumeration order because OrderBy is stable.
            var ordered = this.itemsGroupNo.OrderBy(A => A.Value).Select(A => A.Key).ToList();
            this.itemsGroupNo.Clear();
            for (int i = 0; i < ordered.Count; i++)
            {
                this.itemsGroupNo[ordered[i]] = i + 1;
            }
        }
    }
}
