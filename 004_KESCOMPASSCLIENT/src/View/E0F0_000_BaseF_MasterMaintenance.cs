/*
 * Base for tree masters opened with only a mode and property number. It passes master key 0 to the
 * tree base, and a row added through the grid's new-row line is snapshotted for undo and marks the
 * master as changed.
 */
using GrapeCity.Windows.SpreadGrid;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積作成から開くツリー付きマスタ(外部単価)の共通クラス
    /// 世代は物件で決まるので、マスタキーを持たず物件Noで開く
    /// </summary>
    public abstract class E0F0_000_BaseF_MasterMaintenance : E0E0_000_BaseE_MasterMaintenance
    {
        /// <param name="_mode">画面モード</param>
        /// <param name="_bukenNo">物件No</param>
        protected E0F0_000_BaseF_MasterMaintenance(WindowMode _mode, int? _bukenNo)
            : base(0, _mode, _bukenNo)
        {
        }

        /// <summary>
        /// 新規行の追加は元に戻せるようにし、更新ありにする
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            MakingUndoList();
            updateMasterFlg = true;
        }
    }
}
