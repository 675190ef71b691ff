using System.Collections.Generic;
using System.Threading.Tasks;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

namespace K_ESCOMPASS_CLIENT.Model
{
    /// <summary>
    /// LANRANOR 向けカスタマイズの共通定義 (ワークフローの決裁済ドキュメント検索)
    /// </summary>
    public partial class Z006_LanranorCustomCommon
    {
        /// <summary>ワークフローの検索先: 当社決裁済ドキュメント</summary>
        public const string WF_URI_SEARCHDOCUMENT_SHONINZUMI = "searchDocument/shoninzumi";

        /// <summary>ワークフローの検索先: 被保連決裁済ドキュメント</summary>
        public const string WF_URI_SEARCHDOCUMENT_HININ = "searchDocument/hinin";

        /// <summary>
        /// 決裁済ドキュメントを検索する。
        /// このプログラムにはワークフローサーバへの接続先がないため、見つかったドキュメントはない (null) を返す。
        /// </summary>
        /// <param name="prm">鏡横書の情報</param>
        /// <param name="uri">検索先</param>
        /// <returns>見つかったドキュメント (なければ null)</returns>
        public Task<IEnumerable<DObjsrchDocCls_OPCD6>> WF_searchDocument_OPCD6(WsKagamiYokosho prm, string uri)
        {
            return Task.FromResult<IEnumerable<DObjsrchDocCls_OPCD6>>(null);
        }
    }
}
