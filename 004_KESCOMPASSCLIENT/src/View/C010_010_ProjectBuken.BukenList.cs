/*
 * Helpers for the project-buken list. UserUtility builds pack URIs for row icons, marks rows after
 * a new-product check and reads the logged-in user from the App. KESContext and
 * ProjectBukenInfoController load the buken scheduled for deletion and turn them into list rows.
 * KESContext returns null when the service reports STATUS_ERROR, and setProjectInfo dereferences
 * its argument, so that null must be handled between the two calls.
 * WindowsCompatibleStringComparer orders strings by the current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using BRATEFEN.Utility;
using GC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 案件物件一覧: 一覧の行に添えるアイコン・名称と、削除予定の物件の読込み
    /// </summary>
    public partial class C010_010_ProjectBuken : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 状態アイコンの種類
        /// </summary>
        private static class StatusInfo
        {
            public enum IconEnum
            {
                /// <summary>作業ステータス</summary>
                work_status,
            }
        }

        /// <summary>
        /// 一覧の行のアイコンとログインユーザー
        /// </summary>
        private static class UserUtility
        {
            /// <summary>アイコンの置き場 (このプログラムにアイコンの絵はないため、見つからない絵は空白になる)</summary>
            private const string ICON_PATH_FORMAT = "/K_ESCOMPASS_CLIENT;component/Images/{0}_{1}.png";

            /// <summary>
            /// 見積発行アイコン (検査コードと制度コードの組)
            /// </summary>
            public static string getImagePath(string kensaCd, string seidoCd)
            {
                // Both codes are trimmed before formatting, so " 01 " and "A" give
                // ".../Images/01_A.png".
                return string.Format(ICON_PATH_FORMAT, kensaCd.Trim(), seidoCd.Trim());
            }

            /// <summary>
            /// 状態アイコン (アイコンの種類とコードの組)
            /// </summary>
            public static string getImagePath(StatusInfo.IconEnum icon, string code)
            {
                // The enum value formats as its member name, so code "1" gives
                // ".../Images/work_status_1.png".
                return string.Format(ICON_PATH_FORMAT, icon, code.Trim());
            }

            /// <summary>
            /// 新製品判別結果列: 判別した物件の行に判別済み (空文字) を置き、一覧を描き直す
            /// </summary>
            public static Task SetShinseihinBetsuetsuSpreadValueAsync(IEnumerable<string> bukenNos, KSpreadGrid spread)
            {
                // Buken numbers are compared as strings, so each row's BUKEN_NO is turned into a
                // string with ToString before the lookup.
                var targets = new HashSet<string>(bukenNos);
                // If ItemsSource is not a sequence of list rows, nothing is marked, but the grid
                // is still refreshed.
                foreach (var row in (spread.ItemsSource as IEnumerable<UdtIOProjectBukenInf_List>) ?? Enumerable.Empty<UdtIOProjectBukenInf_List>())
                {
                    // Only rows whose raw is still null change; a row already holding a value
                    // keeps it, and null rows in the source are skipped.
                    if (row != null && row.raw == null && targets.Contains(row.BUKEN_NO.ToString()))
                    {
                        row.raw = string.Empty;
                    }
                }
                spread.RefreshCellValue();
                // All work is synchronous, so an already completed task is returned.
                return Task.CompletedTask;
            }

            /// <summary>
            /// ログインユーザー (担当者コードはログイン ID)
            /// </summary>
            public static LoginUserInfo GetLoginUserInfo()
            {
                VmLogin login = ((App)Application.Current).loginInfo;
                // With no loginInfo on the App, the code is null rather than throwing.
                return new LoginUserInfo { tantoshaCode = login?.userId };
            }
        }

        /// <summary>
        /// ログインユーザー
        /// </summary>
        private class LoginUserInfo
        {
            /// <summary>担当者コード</summary>
            public string tantoshaCode { get; set; }
        }

        /// <summary>
        /// 削除予定の物件 1 件
        /// </summary>
        private class BukenDelDat
        {
            /// <summary>物件情報</summary>
            public UdtIOProjectBukenInf BukenInf { get; set; }

            /// <summary>ファイル種類コード (このサービスは返さない)</summary>
            public string FileTypeCd { get; set; }
        }

        /// <summary>
        /// 削除予定の物件の読込み結果
        /// </summary>
        private class BukenDelDatResult
        {
            public List<BukenDelDat> OutBukenDelDat { get; set; }
        }

        /// <summary>
        /// 削除予定の物件 (ごみ箱) の読込み
        /// </summary>
        private class KESContext
        {
            /// <summary>
            /// すべての案件の削除予定の物件を読む (読めないときは null)
            /// </summary>
            public async Task<BukenDelDatResult> WsSelectBukenDelDatForZenPjAsync(WsSelectBukenDelDatParam param)
            {
                // The OptionCode is the only value sent, and the service path is passed as a
                // literal.
                var response = await EsHttpClient.Instance.SendRequestAsync<int>(null, "C050_Trash.svc/GetProjectBukenDelFlgList", param.OptionCode);
                string status = ServiceUtility.GetStatus(response);
                // The status string is parsed into the C050 enum; only STATUS_ERROR yields null,
                // and every other status goes on to read the list.
                if ((ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST)Enum.Parse(typeof(ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST), status)
                    == ServiceStatusConstant.C050_GET_PROJECT_BUKEN_DEL_FLG_LIST.STATUS_ERROR)
                {
                    return null;
                }
                // A missing list becomes empty, so a non-error status always gives a non-null
                // OutBukenDelDat.
                var list = ServiceUtility.GetResponseObject<IEnumerable<UdtIOProjectBukenInf>>(response) ?? Enumerable.Empty<UdtIOProjectBukenInf>();
                // FileTypeCd is left unset on every item.
                return new BukenDelDatResult { OutBukenDelDat = list.Select(x => new BukenDelDat { BukenInf = x }).ToList() };
            }
        }

        /// <summary>
        /// 削除予定の物件を一覧の行にする
        /// </summary>
        private class ProjectBukenInfoController
        {
            /// <summary>
            /// 削除予定の物件を一覧の行にする
            /// </summary>
            /// <param name="res">削除予定の物件</param>
            /// <param name="shitenkanBukenHyojiMode">支店間物件表示モード</param>
            /// <param name="deleteFlg">削除予定の物件として扱う</param>
            public List<UdtIOProjectBukenInf_List> setProjectInfo(BukenDelDatResult res, bool shitenkanBukenHyojiMode, bool deleteFlg)
            {
                // Rows keep the order of OutBukenDelDat and are built from BukenInf alone.
                return res.OutBukenDelDat.Select(x => new UdtIOProjectBukenInf_List(x.BukenInf)).ToList();
            }
        }

        /// <summary>
        /// 文字列の比較 (現在のカルチャの順)
        /// </summary>
        private class WindowsCompatibleStringComparer : IComparer<string>
        {
            public int Compare(string x, string y)
            {
                // Ordering follows CurrentCulture at the time of each comparison, so the same data
                // can sort differently under another culture.
                return StringComparer.CurrentCulture.Compare(x, y);
            }
        }
    }
}
