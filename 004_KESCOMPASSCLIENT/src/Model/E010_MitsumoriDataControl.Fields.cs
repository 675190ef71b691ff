using System.Collections.Generic;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// 見積入力で利用するデータ格納クラス（摘要イベント取消・索引ロック）
    /// The fields that the other pieces of this class use.
    /// </summary>
    public partial class E010_MitsumoriDataControl
    {
        /// <summary>
        /// 値の反映で起きる摘要の変更イベントを取り消す項目名と対象データ
        /// </summary>
        private List<KeyValuePair<string, object>> tekEventCancelList = new List<KeyValuePair<string, object>>();

        /// <summary>
        /// メモ化キャッシュ（明細建具No別インデックス, 適用名称インデックス）の再構築ロック
        /// </summary>
        private readonly object _indexLock = new object();
    }
}
