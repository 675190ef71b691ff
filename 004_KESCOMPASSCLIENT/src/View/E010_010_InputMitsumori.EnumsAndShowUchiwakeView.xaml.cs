/*
 * Part of the estimate input window: it declares the nested enums and int-constant classes that
 * the window's commands and modes take as arguments, plus members for opening a comparison window
 * and for searching the estimate tree for breakdown data. showUchiwakeView gathers system type,
 * server connection and login details from the running App and passes them, with data-fetch
 * delegates, to a new owned window. existInputTouCode walks the tree depth-first and calls
 * getUchiwakeInfDataAsync once per visited child, which asks the E010_Mitsumori service for that
 * node's breakdown under the active panel's property number. The search records its outcome in the
 * shared isInputTouCode field.
 */
using System;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Constant;
using System.Windows.Controls;
using K_BH_CLIENT.View;
using K_BH_COMMON_LIB.DataObject.WebService;
using System.Threading.Tasks;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System.Net.Http;
using GrapeCity.Windows.SpreadGrid.Design;
using System.ComponentModel;
using System.Windows.Controls.Primitives;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_010_InputMitsumori.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_010_InputMitsumori : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// 単価セル（文字入力時）の最大桁数：単価の表示書式 "-###,###,###,##0.####" の幅
        /// （どのファイルにも値がない）
        /// </summary>
        private const int DISP_WIDTH = 21;

        /// <summary>
        /// 端数調整コード：切り捨て
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRISUTE = "000";

        /// <summary>
        /// 端数調整コード：切り上げ
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_KIRIAGE = "001";

        /// <summary>
        /// 端数調整コード：四捨五入
        /// </summary>
        private const string HASU_CHOSEI_CD_SESU_SHISHAGONYU = "999";

        #region [Enum]
        /// <summary>
        /// 検索区分（検索コマンドの引数。置換だけは編集権限が要る）
        /// </summary>
        public enum KENSAKU
        {
            /// <summary>検索</summary>
            SEARCH = 0,
            /// <summary>置換</summary>
            REPLACE = 1,
            /// <summary>フィルタ付き検索</summary>
            SEARCH_DISP = 2,
        }

        /// <summary>
        /// 表示形態の変更コマンドの引数（int で渡す: 単数・摘要・複数・2段・2段補足）
        /// </summary>
        public static class ViewType
        {
            /// <summary>
            /// Plain int constants rather than an enum, so the view-change command can receive them
            /// directly as an int argument; the numbers 0 to 4 are the values that command tells
            /// apart.
            /// </summary>
            public const int SINGLE = 0;
            public const int TEKIYO = 1;
            public const int MULTI = 2;
            public const int TWO_RECORD = 3;
            public const int TWO_RECORD_WORK = 4;
        }

        /// <summary>
        /// ショートカットキーの検索・置換の引数（検索コマンドは int で受ける）
        /// </summary>
        public static class KENSAKU_KBN
        {
            /// <summary>
            /// Casting the KENSAKU members keeps these constants equal to SEARCH (0) and REPLACE
            /// (1), so a change to the enum values carries through to the shortcut-key arguments.
            /// </summary>
            public const int KENSAKU = (int)E010_010_InputMitsumori.KENSAKU.SEARCH;
            public const int OKIKAE = (int)E010_010_InputMitsumori.KENSAKU.REPLACE;
        }

        /// <summary>
        /// システム区分（SystemType の値: 0 施設、1 重店）
        /// </summary>
        public enum SYSTEM_KBN
        {
            /// <summary>施設</summary>
            SHISETSU = 0,
            /// <summary>重店（どのファイルにも値がない：機能の多い区分 1 とした）</summary>
            JYUTEN = 1,
            /// <summary>工藤（どのファイルにも値がない：既知の区分の次とした）</summary>
            KUDO = 2,
            /// <summary>施工（どのファイルにも値がない：既知の区分の次とした）</summary>
            SEKO = 3,
            /// <summary>見積（どのファイルにも値がない：既知の区分の次とした）</summary>
            MITSUMORI = 4,
        }

        /// <summary>
        /// 表示モード
        /// </summary>
        public enum DISPMODE
        {
            /// <summary>
            /// 親（プロジェクト見積）
            /// </summary>
            MASTER,
            /// <summary>
            /// 子（建物見積）
            /// </summary>
            INDIVIDUAL
        }

        /// <summary>
        /// 数量単価区分
        /// </summary>
        public enum SURYO_TANKA_KBN
        {
            /// <summary>数量</summary>
            SURYO = 0,

            /// <summary>単価</summary>
            TANKA = 1,

            /// <summary>単価(数量ごと)</summary>
            EACH = 2
        }

        /// <summary>
        /// セルの状態
        /// </summary>
        public enum SPREAD_MEISHO_CAUSE_EDIT_KEISANSHIKI
        {
            /// <summary>
            ///  貼り付け
            /// </summary>
            PASTE,

            /// <summary>
            ///  編集
            /// </summary>
            EDIT,

            /// <summary>
            ///  計算式
            /// </summary>
            KEISANSHIKI
        }

        #endregion

        #region /* メソッド */

        #region /* [public] public メソッド */
        /// <summary>
        /// Opens the comparison list as a modeless child window; the method returns as soon as it
        /// is shown, and the node argument is not read in the body.
        /// </summary>
        private async void showUchiwakeView(SYMETEC_COMMON_LIB.DataObject.ViewModel.VmTree<UdtReadBeshiOyaTreeRet> node)
        {
            try
            {
                C010_010_ProjectBuken PJB = new C010_010_ProjectBuken();

                // SystemType 0 maps to "COMPASS" and any other value to "ESCORT"; the same mapping
                // is repeated inline in the constructor call below.
                String connectionSystemType = string.Empty;
                if (((App)Application.Current).SystemType == 0)
                {
                    connectionSystemType = "COMPASS";
                }
                else
                {
                    connectionSystemType = "ESCORT";
                }

                DObjServerConnectionInfo cInf = ((App)Application.Current).ServerConnecionInf;
                // When no connection info is set, a default-constructed DObjServerConnectionInfo
                // supplies the customer ID and server name, so a null cInf does not throw here.
                String kokyakuID = (cInf ?? new DObjServerConnectionInfo()).KokyakuId;
                String serverName = (cInf ?? new DObjServerConnectionInfo()).ServerName;
                // loginInfo must be a VmLogin; the as-cast otherwise yields null and reading
                // param.userId below throws.
                var param = ((Application.Current as App).loginInfo as K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel.VmLogin);

                // Replaces this window's saiyomikomiCPBuken with a fresh WsCompassBuken; the
                // comparison window is handed PJB.saiyomikomiCPBuken, not this field.
                this.saiyomikomiCPBuken = new WsCompassBuken();

                // The window receives delegates rather than fetched data: four of them call
                // getCompassSaiProjectBuken, one calls getCpCollectionData and the last calls
                // getUserList. All of them capture the same PJB instance and run whenever the
                // window invokes them.
                new A010_001_BukenHikakuList(
                    connectionSystemType,
                    param.userId,
                    EsHttpClient.Instance.BaseAddress.AbsoluteUri,
                    ((Application.Current as App).SystemType == 0) ? "COMPASS" : "ESCORT",
                    param.userName,
                    param.password,
                    (Application.Current as App).OneTimePassGuid,
                    kokyakuID,
                    async () => { return await PJB.getCompassSaiProjectBuken(); },
                    async () => { return await PJB.getCompassSaiProjectBuken(); },
                    async () => { return await PJB.getCompassSaiProjectBuken(); },
                    async () => { return await PJB.getCpCollectionData(); },
                    async () => { return await PJB.getCompassSaiProjectBuken(); },
                    false,
                    serverName,
                    (int)(Application.Current as App).OptionCode,
                    PJB.saiyomikomiCPBuken,
                    async () => { return await PJB.getUserList(); }
                    )
                { 
                    // Setting Owner keeps the new window above this one and closes it with this
                    // one, as WPF owned windows do.
                    Owner = this
                }.Show();
            }
            catch (Exception)
            {
                throw;
            }
        }
        #endregion

        #region /* [private] private メソッド */

        #region [内訳入力呼出し系]

        /// <summary>
        /// input_touの内訳がなく、beshi_touの数量項目が変更されたら、beshi_touの内訳を入力する
        /// </summary>
        /// <param name="node">footer_keyを発行したセルのある階層ノード</param>
        /// <returns>内訳入力する見積もり階層情報</returns>
        private async Task<VmTree<UdtReadBeshiOyaTreeRet>> existInputTouCode(VmTree<UdtReadBeshiOyaTreeRet> node)
        {
            // A node without a child list ends this branch of the search with the flag cleared; a
            // non-null but empty list falls through the loop to the same result.
            if (node.Children == null)
            {
                this.isInputTouCode = false;
                return null;
            }

            VmTree<UdtReadBeshiOyaTreeRet> beshiTouNode = null;

            foreach (VmTree<UdtReadBeshiOyaTreeRet> item in node.Children)
            {
                // One awaited service request per child, made in sequence, so the cost grows with
                // the number of nodes visited before a match is found.
                UdtIOUchiwakeInf udtInputTou = await getUchiwakeInfDataAsync(item.Tree.UCHIWAKE_NO);

                // A child matches when its breakdown info was fetched, USER_CODE2_TXT has text and
                // YOBI_2 is empty. A null result, which is what a failed service call returns,
                // counts as no match and the search descends into that child.
                if (udtInputTou != null && !string.IsNullOrEmpty(udtInputTou.USER_CODE2_TXT) && string.IsNullOrEmpty(udtInputTou.YOBI_2))
                {
                    this.isInputTouCode = true;
                    return null;
                }

                // The recursion is depth-first: a child's whole subtree is searched before its
                // next sibling is fetched.
                beshiTouNode = await this.existInputTouCode(item);
                if (beshiTouNode != null)
                {
                    this.isInputTouCode = false;
                    return beshiTouNode;
                }
                else
                {
                    continue;
                }
            }
            this.isInputTouCode = false;
            return null;
        }

        /// <summary>
        /// 内訳情報取得処理
        /// </summary>
        /// <param name="uchiwakeNo">内訳番号</param>
        /// <returns>内訳情報</returns>
        private async Task<UdtIOUchiwakeInf> getUchiwakeInfDataAsync(Int64? uchiwakeNo)
        {
            // uchiwakeNo may be null and is sent as is; ActivePanel and its BukenInfo must be set
            // before this call.
            WsUchiwakeSelect wsUchiwakeInfoSelect = new WsUchiwakeSelect();
            wsUchiwakeInfoSelect.BukenNo = this.ActivePanel.BukenInfo.BUKEN_NO;
            wsUchiwakeInfoSelect.UchiwakeNo = uchiwakeNo;
            var http = EsHttpClient.Instance;
            var response = await http.SendRequestAsync(null, "E010_Mitsumori.svc/GetUchiwakeInfData", wsUchiwakeInfoSelect);
            string status = ServiceUtility.GetStatus(response);
            // Enum.Parse throws if the status is null or is not a name in
            // E010_GET_UCHIWAKE_INF_DATA, so an unexpected status surfaces as an exception. Any
            // parsed status other than SUCESS returns null, and callers read null as "no info".
            if ((ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA), status) != ServiceStatusConstant.E010_GET_UCHIWAKE_INF_DATA.SUCESS)
            {
                return null;
            }

            // On success the response body is deserialized into the breakdown record for the
            // caller.
            return ServiceUtility.GetResponseObject<UdtIOUchiwakeInf>(response);
        }
        #endregion 
                  
        #endregion

        #endregion

    }
}
