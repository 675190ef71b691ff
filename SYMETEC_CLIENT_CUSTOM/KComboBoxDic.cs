/*
 * Exposes a ComboBox's ItemsSource, SelectedValuePath and DisplayMemberPath under other names; it
 * stores nothing itself, so every get reads and every set writes the box at once. Only code in the
 * same assembly can create one, bound to a single box.
 */
using System.Collections;
using System.Windows.Controls;

namespace SYMETEC_CLIENT_CUSTOM
{
    /// <summary>
    /// KComboBoxの項目の一覧と値・表示のメンバ名．設定した値はコンボボックスへそのまま反映される．
    /// </summary>
    public class KComboBoxDic
    {
        /// <summary>
        /// 反映先のコンボボックス
        /// </summary>
        private readonly ComboBox owner;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="owner">反映先のコンボボックス</param>
        internal KComboBoxDic(ComboBox owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// 項目の一覧
        /// </summary>
        public IEnumerable Source
        {
            // While ItemsSource is non-null WPF refuses direct edits to the box's Items
            // collection, so items must change through this source.
            get { return this.owner.ItemsSource; }
            set { this.owner.ItemsSource = value; }
        }

        /// <summary>
        /// 値(SelectedValue)にするメンバ名
        /// </summary>
        public string ValueMemberPath
        {
            get { return this.owner.SelectedValuePath; }
            set { this.owner.SelectedValuePath = value; }
        }

        /// <summary>
        /// 表示するメンバ名
        /// </summary>
        public string DisplayMemberPath
        {
            get { return this.owner.DisplayMemberPath; }
            set { this.owner.DisplayMemberPath = value; }
        }
    }
}
