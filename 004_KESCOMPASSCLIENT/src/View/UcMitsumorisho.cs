/*
 * Two user controls, one for the estimate and one for the rental document, each carrying a caption
 * TextBlock for its backstage button and a flag saying whether estimate changes are sent to the
 * server. The flag can be set only through transfServer, which just stores its argument; the two
 * classes have the same members.
 */
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 見積書のバックステージ（見積の変更をサーバーへ送るかを持つ）
    /// </summary>
    public class UcMitsumorisho : UserControl
    {
        /// <summary>バックステージのボタンの表示</summary>
        public TextBlock InfragisticsBackstageButton { get; } = new TextBlock();

        /// <summary>見積の変更をサーバーへ送るか</summary>
        public bool IsTransferServer { get; private set; }

        /// <summary>見積の変更をサーバーへ送るかを決める</summary>
        public void transfServer(bool isTransfer)
        {
            this.IsTransferServer = isTransfer;
        }
    }

    /// <summary>
    /// 賃貸書のバックステージ（見積の変更をサーバーへ送るかを持つ）
    /// </summary>
    public class UcChintaisho : UserControl
    {
        /// <summary>バックステージのボタンの表示</summary>
        public TextBlock InfragisticsBackstageButton { get; } = new TextBlock();

        /// <summary>見積の変更をサーバーへ送るか</summary>
        public bool IsTransferServer { get; private set; }

        /// <summary>見積の変更をサーバーへ送るかを決める</summary>
        public void transfServer(bool isTransfer)
        {
            this.IsTransferServer = isTransfer;
        }
    }
}
