using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC60_010_KenMeishoMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC60_010_KenMeishoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstKenMeisho> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC60_010_KenMeishoMasterMaintenance(WindowMode _mode) : base(18, _mode)
        {
            // This constructor passes the value 18 to the base. The other constructor passes
            // bukenNo in that same position.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ（見積原価作成からの引用用）
        /// </summary>
        /// <param name="bukenNo"></param>
        /// <param name="_mode"></param>
        public KC60_010_KenMeishoMasterMaintenance(int? bukenNo, WindowMode _mode) : base(bukenNo, _mode)
        {
            // A null bukenNo is passed straight to the base constructor, and this constructor does
            // not check it.
            InitializeComponent();
        }

        # endregion

        # region public 関数

        #region TreeView 騰貴区分テーブル関連

        /// <summary>
        /// TreeView作成
        /// </summary>
        public override void maikingTree()
        {
            // Building the tree resets the list to empty, so the field is non-null before any grid
            // setup.
            mst = new List<UdtMstKenMeisho>();
        }

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // If both overrides run, the second assignment replaces the list created when the tree
            // was built.
            mst = new List<UdtMstKenMeisho>();
        }
        #endregion

        # endregion
    }
}
