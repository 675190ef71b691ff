using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC20_010_TypeMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC20_010_TypeMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstType> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC20_010_TypeMasterMaintenance(WindowMode _mode) : base(3, _mode)
        {
        }

        # endregion

        # region public 関数

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // The list is always replaced with a new empty one, so the field is never null after
            // this method runs.
            mst = new List<UdtMstType>();
        }

        /// <summary>
        /// Mstデータの数を取得
        /// </summary>
        public override void GetMasterData()
        {
            // Each call discards the previous list, so loading twice never keeps earlier rows.
            mst = new List<UdtMstType>();

        }

        # endregion
    }
}
