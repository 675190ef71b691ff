using System.Threading.Tasks;

namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>
        /// 見積ファイルの処理
        /// </summary>
        public class FileUtilCls
        {
            /// <summary>最後に鍵をコピーした回数</summary>
            public int CopyCount { get; private set; }

            /// <summary>
            /// 登録した見積ファイルの鍵をコピーする: no file shows the key file, so only the
            /// request is counted.
            /// </summary>
            public Task copyDataBukenCopyAsync()
            {
                CopyCount++;
                return Task.CompletedTask;
            }
        }

        /// <summary>
        /// 案件情報の確認
        /// </summary>
        public class PJInfCls
        {
            /// <summary>
            /// 紐付が切れた状態かどうか (確認する場合、ロックアウト中のユーザーは紐付を保てない)
            /// </summary>
            public bool HimoduzkeCheck(bool check, bool lockOutFlg)
            {
                return check && lockOutFlg;
            }
        }

        /// <summary>見積ファイルの処理</summary>
        public FileUtilCls fileUtilCls1 { get; } = new FileUtilCls();

        /// <summary>案件情報の確認</summary>
        public PJInfCls PJInfClass { get; } = new PJInfCls();
    }
}
