using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積パネル: 端数調整コマンドの画面データ
    /// </summary>
    public partial class E010_MitsumoriPanel
    {
        /// <summary>端数調整コマンドで表示中の端数調整ビューモデル（表示していない時 null）</summary>
        private VmHasuChosei vmHasuChosei;
    }
}
