/*
 * Shows the 部材変換 master as a locked grid inside the shared master-maintenance window. The
 * constructor opens the base in REFERENCE mode and places the grid in contentArea. GetMasterData
 * fills mstList from the service and binds it, and the columns are generated from the row type.
 * Every edit, clipboard, undo, sort, filter and search hook is overridden to do nothing, and
 * import and export return false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using static K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 部材変換マスタメンテナンス
    /// Reads its rows through J020_BuzaiChange.svc/GetBuzaiHenkanList and shows them; no endpoint writes this master, so its save writes nothing and answers false.
    /// </summary>
    public partial class K000_020_BuzaihenkanMentenace : K000_BaseMasterMaintenance
    {
        /// <summary>
        /// 一覧（取得した行）
        /// </summary>
        private readonly KSpreadGrid masterSpread = new KSpreadGrid() { AutoGenerateColumns = true, CanUserAddRows = false, Locked = true };

        /// <summary>
        /// 取得した行
        /// </summary>
        private List<UdtReadBuzaiHenkanListRet> mstList = new List<UdtReadBuzaiHenkanListRet>();

        /// <summary>
        /// REFERENCE mode lets the base disable editing, import and export; the grid is the
        /// window's only content.
        /// </summary>
        public K000_020_BuzaihenkanMentenace()
            : base(WindowMode.REFERENCE)
        {
            this.contentArea.Content = this.masterSpread;
        }

        public override void setWindowText()
        {
            base.setWindowText();
            this.Title = Resource.Display.BTN_BUZAIHENKAN_MASTER_MNT;
        }

        /// <summary>
        /// The clipboard hooks are empty, so copy, cut and both paste variants do nothing on this
        /// grid.
        /// </summary>
        protected override void copy_Click(object sender, RoutedEventArgs e) { }
        protected override void cut_Click(object sender, RoutedEventArgs e) { }
        protected override void pasteUpdate_Click(object sender, RoutedEventArgs e) { }
        protected override void pasteInsert_Click(object sender, RoutedEventArgs e) { }
        /// <summary>
        /// Nothing extra is disabled for read-only mode; the reference-mode limits are set in
        /// PrivateReference.
        /// </summary>
        public override void PrivateReadOnly() { }

        /// <summary>
        /// 参照専用（基底が編集・取込・出力を止める）：並べ替え・絞り込み・検索もこの一覧にはないため止める
        /// </summary>
        public override void PrivateReference()
        {
            this.sortAndFilter.IsEnabled = false;
            this.searchArea.IsEnabled = false;
        }

        /// <summary>
        /// マスタデータ取得（J020_BuzaiChange.svc/GetBuzaiHenkanList）
        /// </summary>
        public override async void GetMasterData()
        {
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, ServiceConstant.J020_GET_BUZAI_HENKAN_LIST);
            string status = ServiceUtility.GetStatus(response);
            // The empty status is tested first because Enum.Parse would throw on it; any value
            // other than SUCCESS shows the error and leaves the grid as it was.
            if (string.IsNullOrEmpty(status) || (J020_GET_BUZAI_HENKAN_LIST)Enum.Parse(typeof(J020_GET_BUZAI_HENKAN_LIST), status) != J020_GET_BUZAI_HENKAN_LIST.SUCCESS)
            {
                MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            // A null body becomes an empty list, so the grid is cleared rather than bound to null.
            this.mstList = (ServiceUtility.GetResponseObject<IEnumerable<UdtReadBuzaiHenkanListRet>>(response) ?? Enumerable.Empty<UdtReadBuzaiHenkanListRet>()).ToList();
            this.masterSpread.ItemsSource = this.mstList;
        }

        /// <summary>
        /// マスタデータ更新：書き込むサービスがないため何も書かず、成功とは答えない
        /// </summary>
        public override Task<bool> UpdateMasterData() { return Task.FromResult(false); }
        public override void PasteInsertMasterData() { }
        public override void AddRowMasterSpread() { }
        public override void DeleteRowMasterSpread() { }
        public override void UndoMasterData() { }
        public override void RedoMasterData() { }
        public override void SortMasterData() { }
        public override void FilterMasterData() { }
        /// <summary>
        /// Import and export return false without opening any file.
        /// </summary>
        public override Task<bool> ImportMasterDataMain() { return Task.FromResult(false); }
        public override bool ExportMasterDataMain() { return false; }
        public override void SearchMasterData() { }
        protected override void MakingUndoList() { }
        protected override void CommitMstData() { }
    }
}
