/*
 * Asks the collection server over a WebSocket to run a data collection. The caller builds a
 * ConnectWebSocket with the server address and calls StartWebSocketConnection, which starts
 * connecting without waiting. It then awaits DataCollect, which waits for that connection, sends
 * one text request, waits for one reply and closes. DataCollect awaits the task stored by
 * StartWebSocketConnection, so that call must come first.
 */
using System;
using System.Net.WebSockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: データ収集 (収集サーバへ WebSocket でつなぎ、収集を頼む)
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 収集サーバの接続先
        /// </summary>
        private static class ConnectionData
        {
            /// <summary>WebSocket のポート</summary>
            public const int PORT_WEBSOCKET = 8081;

            /// <summary>WebSocket の接続番号</summary>
            public const int NUMBER_WEBSOCKET = 1;
        }

        /// <summary>
        /// 収集サーバとの WebSocket 接続
        /// </summary>
        private class ConnectWebSocket
        {
            private readonly Uri uri;
            private readonly ClientWebSocket socket = new ClientWebSocket();
            private Task connectTask;

            public ConnectWebSocket(string uri)
            {
                this.uri = new Uri(uri);
            }

            /// <summary>
            /// 接続を始める
            /// </summary>
            public void StartWebSocketConnection()
            {
                // The task is stored rather than awaited, so the connection can come up while
                // other work runs; DataCollect awaits it later.
                this.connectTask = this.socket.ConnectAsync(this.uri, CancellationToken.None);
            }

            /// <summary>
            /// 収集を頼み、サーバの返事を 1 つ受けて接続を閉じる
            /// </summary>
            public async Task DataCollect()
            {
                // Any failure to connect surfaces here, when the stored task is awaited.
                await this.connectTask;
                byte[] request = Encoding.UTF8.GetBytes("DataCollect");
                await this.socket.SendAsync(new ArraySegment<byte>(request), WebSocketMessageType.Text, true, CancellationToken.None);
                var buffer = new ArraySegment<byte>(new byte[4096]);
                // Only one receive of at most 4096 bytes is done, and its content is not read; the
                // call only holds the close until the server has answered.
                await this.socket.ReceiveAsync(buffer, CancellationToken.None);
                await this.socket.CloseAsync(WebSocketCloseStatus.NormalClosure, string.Empty, CancellationToken.None);
            }
        }
    }
}
