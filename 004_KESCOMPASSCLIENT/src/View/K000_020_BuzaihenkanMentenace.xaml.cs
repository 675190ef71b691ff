using System.Threading.Tasks;
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材変換マスタメンテナンス
    /// ServiceConstant names no service for this master, so the window makes no server call and holds no rows.
    /// </summary>
    public partial class K000_020_BuzaihenkanMentenace : K000_BaseMasterMaintenance
    {
        public K000_020_BuzaihenkanMentenace()
            : base(WindowMode.WRITE)
        {
        }

        public override void setWindowText()
        {
            base.setWindowText();
            this.Title = Resource.Display.BTN_BUZAIHENKAN_MASTER_MNT;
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
