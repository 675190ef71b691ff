using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 分野マスタメンテナンス
    /// ServiceConstant names no service for this master, so the window makes no server call and holds no rows.
    /// </summary>
    public partial class K0D0_001_BunyaMasterMaintenance : K000_BaseMasterMaintenance
    {
        public K0D0_001_BunyaMasterMaintenance(WindowMode mode)
            : base(mode)
        {
        }

        public override void setWindowText()
        {
            base.setWindowText();
            this.Title = Resource.MstDisplay.WIN_K0D0_001;
        }

        protected override void copy_Click(object sender, RoutedEventArgs e) { }
        protected override void cut_Click(object sender, RoutedEventArgs e) { }
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e) { }
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e) { }
        public override void PrivateReadOnly() { }
        public override void PrivateReference() { }
        public override void GetMasterData() { }
        public override Task<bool> UpdateMasterData() { return Task.FromResult(true); }
        public override void PasteInsertMasterData() { }
        public override void AddRowMasterSpread() { }
        public override void DeleteRowMasterSpread() { }
        public override void UndoMasterData() { }
        public override void RedoMasterData() { }
        public override void SortMasterData() { }
        public override void FilterMasterData() { }
        public override Task<bool> ImportMasterDataMain() { return Task.FromResult(false); }
        public override bool ExportMasterDataMain() { return false; }
        public override void SearchMasterData() { }
        protected override void MakingUndoList() { }
        protected override void CommitMstData() { }
    }
}
