using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC40_010_BubunMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC40_010_BubunMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstBubun> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC40_010_BubunMasterMaintenance(WindowMode _mode) : base(3, _mode)
        {
            // This constructor creates the XAML controls after the base constructor has run with
            // the value 3 and the mode.
            InitializeComponent();
        }

        # endregion

        # region public 関数

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // Assigning a new empty list keeps the field non-null, so anything enumerating it sees
            // zero rows.
            mst = new List<UdtMstBubun>();
        }

        /// <summary>
        /// Mstデータの数を取得
        /// </summary>
        public override void GetMasterData()
        {
            // The reload replaces the list outright, so the row count starts again from zero.
            mst = new List<UdtMstBubun>();

        }

        # endregion
    }
}
