/*
 * Edits a list of users with an allow flag in the shared master grid, which is bound directly to
 * the list passed in. The caller reads the result through EditedList: an empty sequence when no
 * user is allowed, otherwise the bound list itself. Only the grid binding and the OK and Cancel
 * labels are set up. The data, undo, paste, import and export hooks do nothing, and the
 * task-returning ones complete with false.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 許可ユーザー編集画面
    /// </summary>
    internal class K0C0_015_TashitenPermitionMentainance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// The list given to the constructor, also used as the grid's ItemsSource.
        /// </summary>
        IEnumerable<UdtPermitedUserList> _users;       
              
        /// <summary>
        /// 編集したユーザーリストを取得
        /// </summary>
        public IEnumerable<UdtPermitedUserList> EditedList
        {
            get
            {
                // A list with no allowed user is reported as an empty array rather than a list of
                // all-off entries.
                if (IsEmptyList)
                    return new UdtPermitedUserList[0].AsEnumerable();

                return _users;
            }
        }

        /// <summary>
        /// 全ユーザーがフラグOFFのリストかチェック
        /// </summary>
        public bool IsEmptyList 
        {
            get
            {
                // True for an empty list as well. For example, flags [false, false] give true and
                // [false, true] give false.
                return !_users.Any(item => item.ALLOW_USER);
            }
        }

        public K0C0_015_TashitenPermitionMentainance(IEnumerable<UdtPermitedUserList> userList,WindowMode mode) : base(mode)
        {
            InitializeComponent();
                    
            this.DialogResult = false;
            _users = userList;

            masterSpread.ItemsSource = _users;
        }

        /// <summary>
        /// Called from the base constructor before this constructor's body runs, so it touches only
        /// the buttons, never _users.
        /// </summary>
        public override void settingSpreadField() 
        {
            //ボタンラベル設定
            this.save.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }

        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e) { }
        public override void GetMasterData() { }
        public override async Task<bool> UpdateMasterData() { return await DummyMethod(); }
        public override void PasteInsertMasterData() { }
        public override void AddRowMasterSpread() { }
        public override void UndoMasterData() { }
        public override void RedoMasterData() { }
        public override async Task<bool> ImportMasterDataMain() { return await DummyMethod(); }
        public override bool ExportMasterDataMain() { return false; }
        public override void SearchMasterData() { }
        protected override void MakingUndoList() { }

        /// <summary>
        /// Returns an already completed task with false, giving the async overrides a result
        /// without doing any work.
        /// </summary>
        private Task<bool> DummyMethod() { return Task.FromResult(false); }
    }
}
