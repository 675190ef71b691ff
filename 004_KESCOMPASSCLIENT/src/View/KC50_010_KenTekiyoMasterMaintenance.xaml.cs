using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// KC50_010_KenTekiyoMasterMaintenance の相互作用ロジック
    /// </summary>
    public class KC50_010_KenTekiyoMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        # region public 変数

        /// <summary>
        /// マスターのデータ
        /// </summary>
        public IEnumerable<UdtMstKenTekiyo> mst;

        # endregion

        # region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public KC50_010_KenTekiyoMasterMaintenance(WindowMode _mode) : base(18, _mode)
        {
        }

        # endregion

        # region public 関数

        #region TreeView 騰貴区分テーブル関連

        /// <summary>
        /// TreeView作成
        /// </summary>
        public override void maikingTree()
        {
            // Building the tree also resets the list, so the tree and the grid start from the same
            // empty data.
            mst = new List<UdtMstKenTekiyo>();
        }

        /// <summary>
        /// masterSpreadFieldの設定
        /// </summary>
        public override void settingSpreadField()
        {
            // If both overrides run, the second assignment discards the list created by the first.
            mst = new List<UdtMstKenTekiyo>();
        }
        #endregion

        /// <summary>
        /// Mstデータの数を取得
        /// </summary>
        public override void GetMasterData()
        {
            // Each call replaces the list, so a reload never adds to earlier rows.
            mst = new List<UdtMstKenTekiyo>();

        }

        # endregion
    }
}
