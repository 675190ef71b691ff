/*
 * A window that keeps a COMPASS property and a list of user information for comparison. It opens
 * either with data already fetched or with connection settings plus delegates that fetch data. The
 * long constructor chains to the short one with a null list, then stores everything and fetches
 * the list through getUserList once the window's Loaded event fires. Until that fetch finishes,
 * userInfList is null.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;

namespace K_BH_CLIENT.View
{
    /// <summary>
    /// 物件比較一覧（COMPASS の CP 物件と ES 物件の比較・取込メニュー）
    /// </summary>
    public class A010_001_BukenHikakuList : Window
    {
        /// <summary>
        /// 比較対象の CP 物件
        /// </summary>
        private WsCompassBuken compassBuken;

        /// <summary>
        /// 建物情報リスト
        /// </summary>
        private WsUserInfList userInfList;

        /// <summary>
        /// 接続先システム種別（"COMPASS" / "ESCORT"）
        /// </summary>
        private string systemType;

        /// <summary>
        /// Connection and login values come only from the long constructor. With the short
        /// constructor they keep their defaults: null, 0 or false.
        /// </summary>
        private string userId;
        private string serviceUri;
        private string systemName;
        private string userName;
        private string password;
        private string oneTimePassGuid;
        private string kokyakuId;
        private string serverName;
        private int optionCode;
        private bool readOnlyMode;

        /// <summary>CP テキスト取込（選択行）</summary>
        private Func<Task<WsCompassBuken>> getCpTxtTorikomiSentakuGyo;
        /// <summary>サーバーの KCP 物件建物情報（最終）</summary>
        private Func<Task<WsCompassBuken>> getCompassSaiProjectBuken;
        /// <summary>CP 物件（高速取得）</summary>
        private Func<Task<WsCompassBuken>> getCpBukenFast;
        /// <summary>CP 収集データ</summary>
        private Func<Task<WsCPCollection>> getCpCollectionData;
        /// <summary>COMPASS メニューからの呼出</summary>
        private Func<Task<WsCompassBuken>> callByCompassMenuSelected;
        /// <summary>建物情報リスト取得</summary>
        private Func<Task<WsUserInfList>> getUserList;

        /// <summary>
        /// 取得済みの CP 物件と建物情報リストで開く
        /// </summary>
        public A010_001_BukenHikakuList(WsCompassBuken compassBuken, WsUserInfList userInfList)
        {
            // Both references are kept as given. The list is null whenever the long constructor
            // chained here.
            this.compassBuken = compassBuken;
            this.userInfList = userInfList;
            // Title is set here, so both constructors get it.
            Title = "物件比較一覧";
        }

        /// <summary>
        /// 接続情報と取得処理を受け取って開く（データは表示時に取得する）
        /// </summary>
        public A010_001_BukenHikakuList(
            string systemType, string userId, string serviceUri, string systemName,
            string userName, string password, string oneTimePassGuid, string kokyakuId,
            Func<Task<WsCompassBuken>> getCpTxtTorikomiSentakuGyo,
            Func<Task<WsCompassBuken>> getCompassSaiProjectBuken,
            Func<Task<WsCompassBuken>> getCpBukenFast,
            Func<Task<WsCPCollection>> getCpCollectionData,
            Func<Task<WsCompassBuken>> callByCompassMenuSelected,
            bool readOnlyMode, string serverName, int optionCode,
            WsCompassBuken compassBuken,
            Func<Task<WsUserInfList>> getUserList)
            : this(compassBuken, null)
        {
            // Runs after the chained constructor, so compassBuken and Title are already set when
            // these assignments happen.
            this.systemType = systemType;
            this.userId = userId;
            this.serviceUri = serviceUri;
            this.systemName = systemName;
            this.userName = userName;
            this.password = password;
            this.oneTimePassGuid = oneTimePassGuid;
            this.kokyakuId = kokyakuId;
            this.getCpTxtTorikomiSentakuGyo = getCpTxtTorikomiSentakuGyo;
            this.getCompassSaiProjectBuken = getCompassSaiProjectBuken;
            this.getCpBukenFast = getCpBukenFast;
            this.getCpCollectionData = getCpCollectionData;
            this.callByCompassMenuSelected = callByCompassMenuSelected;
            this.readOnlyMode = readOnlyMode;
            this.serverName = serverName;
            this.optionCode = optionCode;
            this.getUserList = getUserList;
            // The list is fetched after loading, so construction returns at once. After the await
            // the assignment resumes on the UI thread's context, so userInfList is set on the
            // thread that owns the window.
            Loaded += async (sender, e) =>
            {
                // A null delegate leaves userInfList null for the window's lifetime.
                if (this.getUserList != null)
                    this.userInfList = await this.getUserList();
            };
        }
    }
}
