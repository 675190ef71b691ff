/*
 * Collects app-wide helpers used by the list screens: the branch-name lookup, the operation log,
 * the login user number, the loading indicator and state shared between screens. The branch lookup
 * calls the Z010 service and maps its rows to code and name pairs. The log writer sends lines to
 * the trace output. Most members are get-only instances created with App, so every screen works on
 * the same objects.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using BRATEFEN.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT
{
    public partial class App
    {
        /// <summary>
        /// 画面共通で読み込んだマスタ情報
        /// </summary>
        public class CommonData
        {
            /// <summary>最後に読み込んだ支店マスタ (支店コードで絞り込んだ結果)</summary>
            public List<UdtReadShitenListRet> CmnShitenResultData { get; set; } = new List<UdtReadShitenListRet>();
        }

        /// <summary>
        /// 直近に選んだ案件
        /// </summary>
        public class RecentlyProjectInf
        {
            /// <summary>案件番号</summary>
            public int? Project_No { get; set; }
        }

        /// <summary>
        /// 支店の表示名
        /// </summary>
        public class ShitenName
        {
            /// <summary>支店コード</summary>
            public string SHITEN_CD { get; set; }

            /// <summary>支店名</summary>
            public string SHITEN_NAME { get; set; }
        }

        /// <summary>
        /// 一覧画面が使う名称の読込み
        /// </summary>
        public class WsAccess
        {
            /// <summary>
            /// すべての支店の名称を読む (読めないときは空)
            /// </summary>
            public async Task<List<ShitenName>> WsGetNameShitenAll()
            {
                // The request is sent with no owner window.
                var response = await EsHttpClient.Instance.SendRequestAsync((Window)null, "Z010_Shiten.svc/GetShitenList");
                string status = ServiceUtility.GetStatus(response);
                // Enum.Parse throws if the status text names no member of the enum. Only the error
                // status gives an empty list, and any other status goes on to read the body.
                if ((ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_SHITEN_LIST), status)
                              == ServiceStatusConstant.Z010_GET_SHITEN_LIST.異常)
                {
                    return new List<ShitenName>();
                }
                // A missing body is treated as zero rows, so the caller gets an empty list rather
                // than null.
                var list = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(response) ?? new UdtReadShitenListRet[0];
                // Only the code and the display text are copied. For example, a row with SHITEN_CD
                // "01" gives a ShitenName with code "01" and its SHITEN_NAME_TXT.
                return list.Select(x => new ShitenName { SHITEN_CD = x.SHITEN_CD, SHITEN_NAME = x.SHITEN_NAME_TXT }).ToList();
            }

            /// <summary>
            /// 物件の設計担当部署名 (M_NAME 表の NAME) を読む。
            /// 読み先のサービスがないため、名称なし (null) を返す。
            /// </summary>
            public Task<DataSet> WsGetNameBukenNameAsync(string bukenNo)
            {
                // Callers must treat a null DataSet as having no name.
                return Task.FromResult<DataSet>(null);
            }
        }

        /// <summary>
        /// 操作ログの書込み
        /// </summary>
        public class WsAccessEscmpLog
        {
            /// <summary>
            /// 操作ログを書く
            /// </summary>
            /// <param name="logParam">ログの内容</param>
            /// <param name="session">対象の物件</param>
            /// <returns>書けたとき true (no endpoint takes the log: it goes to the trace; nothing to write is false)</returns>
            public Task<bool> WsLogWrite(object logParam, udtEscmpSession session)
            {
                // A null log body writes nothing and returns false. Every other call returns true.
                if (logParam == null)
                {
                    return Task.FromResult(false);
                }
                // Writes one tab-separated line: the current local time, the log body and the
                // building (buken) number. A null session leaves the last field empty.
                Trace.WriteLine(string.Join("\t", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), logParam, session?.BukenNo));
                return Task.FromResult(true);
            }
        }

        /// <summary>
        /// ログインユーザーの番号
        /// </summary>
        public class LoginUserInf
        {
            /// <summary>ログイン ID (数字でないときは 0)</summary>
            public int USER_ID { get; set; }
        }

        /// <summary>ログインユーザーの番号</summary>
        public LoginUserInf loginUserInf
        {
            // The number is parsed again on every read. For example, "0123" gives 123, while "abc"
            // or no login gives 0.
            get { return new LoginUserInf { USER_ID = int.TryParse(this.loginInfo?.userId, out int id) ? id : 0 }; }
        }

        private UIElement loadingdlg;

        /// <summary>読込み中の表示 (画面には置かれず、表示の切替えだけを受ける)</summary>
        public UIElement Loadingdlg
        {
            // Made on first use and reused after that. Because it is never placed on screen,
            // changing its Visibility has no visible effect.
            get { return loadingdlg ?? (loadingdlg = new Border { Visibility = Visibility.Hidden }); }
        }

        /// <summary>
        /// 画面をまたぐ状態
        /// </summary>
        public class MainVM
        {
            /// <summary>編集状況で作成・更新を行った回数</summary>
            public int ExecAkaCodeCount { get; private set; }

            /// <summary>
            /// 編集状況で作成・更新を行ったことを記録する
            /// </summary>
            public Task AddExecAkaCode()
            {
                // The counter only goes up. The returned task is already complete.
                this.ExecAkaCodeCount++;
                return Task.CompletedTask;
            }
        }

        /// <summary>画面をまたぐ状態</summary>
        public MainVM _mainVM { get; } = new MainVM();

        /// <summary>一覧画面が使う名称の読込み</summary>
        public WsAccess wsAccess { get; } = new WsAccess();

        /// <summary>操作ログの書込み</summary>
        public WsAccessEscmpLog wsAccessEscmpLog { get; } = new WsAccessEscmpLog();

        /// <summary>画面共通で読み込んだマスタ情報</summary>
        public CommonData gCmnData { get; } = new CommonData();

        /// <summary>直近に選んだ案件</summary>
        public RecentlyProjectInf recentlyProject { get; } = new RecentlyProjectInf();

        /// <summary>直近に選んだ案件の支店案件</summary>
        public RecentlyProjectInf recentlyProjectSub { get; } = new RecentlyProjectInf();
    }
}
