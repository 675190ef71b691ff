/*
 * Runs the WPF application's startup and shutdown and holds app-wide state that other code reads
 * through App.Current. At startup it checks for a second running instance, points the shared HTTP
 * client at the configured host, reads the system type from SYSTEM_LIB by reflection and the
 * option codes from a file, and turns launcher arguments into connection info. It then loads
 * fonts, style and theme, may run an updater, and authorizes by HASP or by a KBL login dialog. A
 * KBL login starts an endless background recheck, and at exit the same KBL object is told END
 * before an optional blocking logout. Dispatcher exceptions are shown or ignored so the
 * application keeps running.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Reflection;
using BRATEFEN.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using System.Threading.Tasks;


using System.Net.Http;
using System.Diagnostics;
using System.Windows.Threading;
using System.IO;
using SYMETEC_KBL_LIB;
using K_ESCOMPASS_CLIENT.Themes;
using System.Windows.Automation;

namespace K_ESCOMPASS_CLIENT
{
	/// <summary>
	/// Interaction logic for App.xaml
	/// </summary>
	public partial class App : Application
	{
        #region "列挙型"
        /// <summary>
        /// 認証方法
        /// </summary>
        public enum AUTH_METHOD
        {
            /// <summary>
            /// Default value of currentAuthMethod; it stays NONE when the HASP check fails and
            /// neither KBL file is present, because no branch of Application_Startup then assigns
            /// it.
            /// </summary>
            NONE = 0,
            /// <summary>ハードロック</summary>
            HASP,
            /// <summary>ライセンス</summary>
            KBL,
        }

        /// <summary>
        /// KBL契約
        /// </summary>
        public enum KBL_GRADE
        {
            /// <summary>プレミアム</summary>
            PREMIUM = 0,
            /// <summary>標準</summary>
            STANDART
        }



        #region Ver番号構造体に定義した項目
        /// <summary>
        /// The member order mirrors the five dot-separated parts of the version string split in
        /// applicationAutoUpdate, where index 0 is skipped and indexes 1 to 4 are parsed as major,
        /// minor, private and build.
        /// </summary>
        private enum VER_NUMBER
        {
            Ver,
            ﾒｼﾞｬｰﾊﾞｰｼﾞｮﾝ番号,
            ﾏｲﾅｰﾊﾞｰｼﾞｮﾝ番号,
            ﾌﾟﾗｲﾍﾞｰﾄﾊﾞｰｼﾞｮﾝ番号,
            ﾋﾞﾙﾄﾞ番号
        }
        #endregion
        #endregion
        #region "定数"
        /// <summary>
        /// Application_Startup tests for this file next to the executable first; if it exists and
        /// is non-empty, the client-ID KBL dialog (Login) is used.
        /// </summary>
        private const string KBL_FILE_NAME = "KYOEI_KBL";
        /// <summary>
        /// Only consulted when KBL_FILE_NAME is missing or empty; if this file exists and is
        /// non-empty, the user KBL dialog (Auth_User_Login) is used instead.
        /// </summary>
        private const string KBL_USER_FILE_NAME = "KYOEI_KBL_U";
        #region KBL(ライセンス)用アプリケーションコード
        /// <summary>
        /// These codes fill the list handed to both KBL dialogs: a CP system passes the P code and
        /// then the S code, an ES system passes only the ES code, and any other system type passes
        /// an empty list.
        /// </summary>
        private const string KBL_APP_CODE_CP_S = "YOUR_KBL_APP_CODE_CP_S";
        private const string KBL_APP_CODE_CP_P = "YOUR_KBL_APP_CODE_CP_P";
        private const string KBL_APP_CODE_ES = "YOUR_KBL_APP_CODE_ES";
        #endregion
        #endregion
        #region "メンバ変数"
        /// <summary>
        /// Filled at startup from the SYSTEM_TYPE property of SYSTEM_LIB.SystemConstant; a value of
        /// 0 makes applicationAutoUpdate return without looking for updates.
        /// </summary>
        private int _SystemType;
        /// <summary>
        /// Set once at startup from the option file; OPT_BH_ESCORT is the only value that runs the
        /// updater.
        /// </summary>
        private ClientConstant.OPT_CODE _OptionCode;
        /// <summary>
        /// Falls back to OPTSUB_FIX when reading the sub code from the option file throws.
        /// </summary>
        private ClientConstant.OPT_SUB_CODE _OptionSubCode;
        /// <summary>
        /// Holds the process started by startIIS.
        /// </summary>
        private Process piis;
        /// <summary>
        /// Set to HASP when HaspCheckNoMsg succeeds, or to KBL after a KBL dialog reports success.
        /// </summary>
        public AUTH_METHOD currentAuthMethod = AUTH_METHOD.NONE;
        #endregion
        #region "プロパティ"
        public int SystemType
        {
            get { return _SystemType; }
            set { _SystemType = value; }
        }
        public ClientConstant.OPT_CODE OptionCode
        {
            get { return _OptionCode; }
            private set { _OptionCode = value; }
        }
        public ClientConstant.OPT_SUB_CODE OptionSubCode
        {
            get { return _OptionSubCode; }
            private set { _OptionSubCode = value; }
        }

        /// <summary>
        /// ログイン情報を返す
        /// </summary>
        /// <returns></returns>
        public VmLogin loginInfo
        {
            get;
            set;
        }
        public UdtProjectInf projectInfo
        {
            get; set;
        }
        public UdtBukenInf bukenInfo
        {
            get; set;
        }
        /// <summary>
        /// True when another process with the same name was running at startup; startup then only
        /// warns and shuts down, and Application_Exit skips the logout request.
        /// </summary>
        internal bool process_exist
        {
            get; set;
        }
        /// <summary>
        /// At most one of kblLogin and kblUserLogin is created at startup; xrv and Application_Exit
        /// test kblLogin first, so the object created is the one queried.
        /// </summary>
        public SYMETEC_KBL_LIB.Login kblLogin { get; set; }
        public SYMETEC_KBL_LIB.Auth_User_Login kblUserLogin { get; set; }

        /// <summary>
        /// Null unless the first argument after the executable path is "KyotsuMenu" and the
        /// argument count is between 2 and 5.
        /// </summary>
        public DObjServerConnectionInfo ServerConnecionInf
        {
            get;
            set;
        }

        /// <summary>
        /// Reset to false at startup; Application_Exit sends the logout request only when this is
        /// true and process_exist is false.
        /// </summary>
        public bool logouFlgt
        {
            get; set;
        }

        /// <summary>クラウド用起動モードを返す</summary>
        public bool isCloudMode
        {
            get { return _isCloudMode; }
            set { _isCloudMode = value; }
        }
        private bool _isCloudMode;

        /// <summary>クラウド用予備物件リストを返す</summary>
        public List<UdtBukenInf> BackupBukenList
        {
            get; set;
        }

        /// <summary>クラウド調査情報内ワンタイムパスワードGUID</summary>
        public string OneTimePassGuid = string.Empty;

        /// <summary>実行中のアプリケーション (App.Current.bukenInfo 等で読む)</summary>
        public static new App Current
        {
            // Casts Application.Current, so reading this property throws InvalidCastException if
            // the running Application is not an App.
            get { return (App)Application.Current; }
        }
        #endregion
        #region "コンストラクタ"
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public App()
        {
            // Loads the splash image from the SYSTEM_LIB assembly's resources; Show(true) makes
            // the splash close by itself once the application has loaded.
            var sl = Assembly.Load("SYSTEM_LIB");
            var ss = new SplashScreen(sl, "img/SplashScreen.png");
            ss.Show(true);
        }
        #endregion
        #region "メソッド(メインメソッドから呼ばれる:起動)"
        /// <summary>
        /// Appletプログラム起動時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Application_Startup(object sender, StartupEventArgs e)
        {
            #region プロセスの数を取得
            // Steps below run in order on the UI thread; the HTTP client, option codes and
            // SystemType must be set before the update and authorization steps that read them.
            Process current = Process.GetCurrentProcess(); // 現在起動しているプロセスの取得
            // The returned array includes this process, so a length above 1 means another instance
            // with the same process name is running.
            Process[] _process = Process.GetProcessesByName(current.ProcessName); // プロセスの数を確認
            if (_process.Length > 1)
                process_exist = true;
            this.logouFlgt = false;
            #endregion
            #region サーバー通信接続用シングルトンインスタンス
            EsHttpClient client = null;
            client = EsHttpClient.Instance;
            // BASE_ADDRESS is a format string with STAND_ALONE_HOST inserted as argument {0}; the
            // result must be an absolute URI or the Uri constructor throws.
            client.BaseAddress = new Uri(string.Format(K_ESCOMPASS_CLIENT.Properties.Settings.Default.BASE_ADDRESS, K_ESCOMPASS_CLIENT.Properties.Settings.Default.STAND_ALONE_HOST));
            #endregion
            #region ACC共通モジュール読み込み
            // アプリケーションレベル グローバルコンストラクトの初期化
            loginInfo = new VmLogin();
            projectInfo = new UdtProjectInf();
            bukenInfo = new UdtBukenInf();
            #endregion
            #region SYSTEM_TYPE 取得
            // Reads the SYSTEM_TYPE property by reflection from a freshly created SystemConstant
            // instance; the boxed result is unboxed with an int cast.
            Assembly assembly = Assembly.Load("SYSTEM_LIB");
            object system = assembly.CreateInstance("SYSTEM_LIB.SystemConstant");
            SystemType = (int)system.GetType().InvokeMember("SYSTEM_TYPE", BindingFlags.GetProperty, null, system, null);
            #endregion
            #region OPT_CODE, OPT_SUB_CODE 取得
            string currentPath = Assembly.GetExecutingAssembly().Location;
            string _filePath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), Resource.Files.OPTION_FILE_NAME);
            // If the file cannot be read and udtOption is null, the property access throws inside
            // the try blocks below, and the OPT_CP and OPTSUB_FIX defaults are used.
            UdtOption udtOption = OptionUtility.LoadFromOptionFile(_filePath);
            try
            { OptionCode = (ClientConstant.OPT_CODE)udtOption.OPTION_CODE; }
            catch { OptionCode = ClientConstant.OPT_CODE.OPT_CP; }
            try
            { OptionSubCode = (ClientConstant.OPT_SUB_CODE)udtOption.OPTION_SUB_CODE; }
            catch { OptionSubCode = ClientConstant.OPT_SUB_CODE.OPTSUB_FIX; }
            #endregion
            #region ユーザーID
            // A GUID is generated only when the stored ID is empty; it is written to disk only
            // when Settings.Save runs, which the KBL success branches below do.
            if ( K_ESCOMPASS_CLIENT.Properties.Settings.Default.USER_IDENTIFICATION_ID == string.Empty)
            {
                K_ESCOMPASS_CLIENT.Properties.Settings.Default.USER_IDENTIFICATION_ID = System.Guid.NewGuid().ToString();
            }
            #endregion

            #region ランチャーパラメータ処理
            // Element 0 is the executable path, so the expected layout is: path, "KyotsuMenu",
            // mode, host, customer number. Example: app.exe KyotsuMenu 2 srv:8080 123 gives length
            // 5, mode 2, host "srv" and KokyakuId "123".
            var cmdArgs = Environment.GetCommandLineArgs();
            /*モードは
             * 0：ローカルモード
             * 1：スタンドアローンサーバーモード
             * 2：クラウドサーバーモード
             */
            if (cmdArgs.Length < 2 || cmdArgs.Length > 5)
            {
                ServerConnecionInf = null;
            }
            else if (cmdArgs.Length >= 2 && cmdArgs.Length <= 5)
            {
                // Any first argument other than "KyotsuMenu" also leaves ServerConnecionInf null.
                if (cmdArgs[1] == "KyotsuMenu")
                {
                    #region パラメータ処理
                    string param = cmdArgs[2];//モード指定
                    string param2 = null;
                    if (cmdArgs.Length == 5)
                    {
                        param2 = cmdArgs[4];//物件番号
                    }
                    // An absent or blank customer number becomes an empty string, so KokyakuId is
                    // never null.
                    if (string.IsNullOrWhiteSpace(param2)) param2 = "";
                    string hostname = null;
                    var array = new string[] { };

                    int _mode;
                    // A non-numeric mode, or a number other than 0, 1 or 2, falls back to mode 0
                    // (local). For example "7" and "abc" both give 0.
                    var isMode = int.TryParse(param, out _mode);
                    if (isMode == true)
                    {
                        if (_mode == 0)
                        {
                        }
                        else if (_mode == 1)
                        {
                        }
                        else if (_mode == 2)
                        {
                        }
                        else
                        {
                            _mode = 0;
                        }
                    }
                    else
                    {
                        _mode = 0;
                    }
                    #endregion
                    #region パラメータ処理(メモリ保持:サーバー名、物件番号)
                    if (_mode == 0)
                    {
                        // Local mode ignores any host argument and always uses localhost.
                        hostname = "localhost";
                    }
                    else if (_mode == 2)
                    {
                        // Cloud mode keeps only the text before the first colon, so "srv:8080"
                        // becomes "srv" and the port is dropped; stand-alone server mode (1) keeps
                        // the argument unchanged.
                        hostname = cmdArgs[3];
                        array = hostname.Split(new char[] { ':' });
                        hostname = array[0];
                    }
                    else if (_mode == 1)
                    {
                        hostname = cmdArgs[3];
                    }

                    #endregion
                    // Both branches build the same object with the mode, the chosen host and
                    // KokyakuId.
                    if (_mode != 0)
                        ServerConnecionInf = new DObjServerConnectionInfo()
                        {
                            SelectMode = _mode,
                            ServerName = hostname,
                            KokyakuId = param2
                        };
                    else
                        ServerConnecionInf = new DObjServerConnectionInfo()
                        {
                            SelectMode = _mode,
                            ServerName = hostname,
                            KokyakuId = param2
                        };
                }
                else
                {
                    ServerConnecionInf = null;
                }
            }
            #endregion

            #region 外字フォント用設定
            // Runs before any window opens, so windows can resolve the dynamic font resources it
            // registers.
            GaijiFont.InitializeDynamicResource();
            #endregion

            #region ApplicationTheme
            // An empty SPREAD_DESIGN is the automatic grid style, which merges no dictionary.
            if (!string.IsNullOrEmpty(K_ESCOMPASS_CLIENT.Properties.Settings.Default.SPREAD_DESIGN))
            {
                // SPREAD_DESIGN must hold an absolute URI; the dictionary is added after existing
                // merged dictionaries, so its keys take precedence over those merged earlier.
                var resourceDicionary = new ResourceDictionary();
                resourceDicionary.Source = new Uri(K_ESCOMPASS_CLIENT.Properties.Settings.Default.SPREAD_DESIGN, UriKind.Absolute);
                Application.Current.Resources.MergedDictionaries.Add(resourceDicionary);
            }
            //blue(デフォルト)
            ThemesData manager = new ThemesData();
            // First throws InvalidOperationException when no theme in ThemesData has THEME_ID, and
            // that throw stops the rest of startup.
            ThemeItem _item = manager.ThemeItems.Where(theme => theme.ThemeID == K_ESCOMPASS_CLIENT.Properties.Settings.Default.THEME_ID).First();
            Infragistics.Themes.ThemeManager.ApplicationTheme = _item.Theme;
            #endregion

            // A second instance only shows a warning and shuts down, with no update or
            // authorization.
            if (process_exist)
            {
                MessageBoxResult ret;
                await Task.Run(() =>
                {
                    ret = MessageBox.Show(Message.WZ999_004, Display.DLG_WARNING, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                });
                Application.Current.Shutdown();
            }
            else
            {
                #region アップデート処理
                // The updater runs on a separate thread, and Join blocks the UI thread until it
                // returns; a true result ends the application before authorization.
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.OPT_BH_ESCORT)
                {
                    bool updateRet = false;
                    var th = new System.Threading.Thread(() =>
                        updateRet = applicationAutoUpdate()
                        );
                    th.Start();
                    th.Join();
                    if (updateRet)
                    {
                        Application.Current.Shutdown();
                        return;
                    }
                }
                #endregion
                #region 認可モジュール判定
                // The HASP check comes first, and KBL is tried only when it fails; if neither KBL
                // file exists, startup ends with currentAuthMethod still NONE and no shutdown.
                if (HaspUtility.HaspCheckNoMsg() == false)
                {
                    var fileInfo_kbl = new FileInfo(System.IO.Path.Combine(
                            System.IO.Path.GetDirectoryName(currentPath), KBL_FILE_NAME));
                    var fileInfo_kbl_u = new FileInfo(System.IO.Path.Combine(
                            System.IO.Path.GetDirectoryName(currentPath), KBL_USER_FILE_NAME));
                    // The client-ID file takes priority over the user file when both are present.
                    if (fileInfo_kbl.Exists && fileInfo_kbl.Length > 0)
                    {
                        #region アプリケーションコード
                        var appCodeList = new List<string>();
                        if (this.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP)
                        {
                            appCodeList.Add(KBL_APP_CODE_CP_P);
                            appCodeList.Add(KBL_APP_CODE_CP_S);
                        }
                        else if (this.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.ES)
                        {
                            appCodeList.Add(KBL_APP_CODE_ES);
                        }
                        #endregion
                        // Stored values prefill the dialog, and null settings become empty
                        // strings.
                        string defClientId = K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_CLIENT_ID ?? string.Empty;
                        string defPassword = K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_PASSWORD ?? string.Empty;
                        string defProxyDomain = K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_DOMAIN ?? string.Empty;
                        string defProxyUser = K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_USER ?? string.Empty;
                        string defProxyPassword = K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_PASSWORD ?? string.Empty;
                        this.kblLogin = new SYMETEC_KBL_LIB.Login(appCodeList,
                            defClientId, defPassword, defProxyDomain, defProxyUser, defProxyPassword,
                            SYMETEC_KBL_LIB.Login.AUTH_TARGET.USER, false);
                        // ShowDialog is modal. On success the values returned by the dialog
                        // replace and save the stored settings, the periodic recheck starts and
                        // HaspUtility.CheckFlg is cleared; on failure the application shuts down.
                        this.kblLogin.ShowDialog();
                        if (this.kblLogin.Result)
                        {
                            this.currentAuthMethod = AUTH_METHOD.KBL;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_CLIENT_ID = this.kblLogin.DefClientId;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_PASSWORD = this.kblLogin.DefPassword;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_DOMAIN = this.kblLogin.DefProxyDomain;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_USER = this.kblLogin.DefProxyUser;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.PROXY_PASSWORD = this.kblLogin.DefProxyPassword;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.Save();
                            // Not awaited: continueKbkLogin returns at its first await, so startup
                            // goes on while xrv loops on a pool thread.
                            this.continueKbkLogin();
                            HaspUtility.CheckFlg = false;
                        }
                        else
                        {
                            Application.Current.Shutdown();
                        }                        
                    }
                    else if (fileInfo_kbl_u.Exists && fileInfo_kbl_u.Length > 0)
                    {
                        #region アプリケーションコード
                        var appCodeList = new List<string>();
                        if (this.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.CP)
                        {
                            appCodeList.Add(KBL_APP_CODE_CP_P);
                            appCodeList.Add(KBL_APP_CODE_CP_S);
                        }
                        else if (this.SystemType == (int)ApplicationConstant.SYSTEM_TYPE.ES)
                        {
                            appCodeList.Add(KBL_APP_CODE_ES);
                        }
                        #endregion
                        // Same flow as the client-ID branch, with customer ID, login ID and
                        // password as the saved defaults.
                        string defKokyakuId = K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_KOKYAKU_ID ?? string.Empty;
                        string defLoginId = K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_LOGIN_ID ?? string.Empty;
                        string defPassword = K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_PASSWORD ?? string.Empty;
                        this.kblUserLogin = new SYMETEC_KBL_LIB.Auth_User_Login(appCodeList, defKokyakuId, defLoginId, defPassword);
                        this.kblUserLogin.ShowDialog();
                        if (this.kblUserLogin.Result)
                        {
                            this.currentAuthMethod = AUTH_METHOD.KBL;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_KOKYAKU_ID = this.kblUserLogin.DefKokyakuId;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_LOGIN_ID = this.kblUserLogin.DefLoginId;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.KBL_PASSWORD = this.kblUserLogin.DefPassword;
                            K_ESCOMPASS_CLIENT.Properties.Settings.Default.Save();
                            this.continueKbkLogin();
                            HaspUtility.CheckFlg = false;
                        }
                        else
                        {
                            Application.Current.Shutdown();
                        }
                    }
                }
                else
                {
                    // A present HASP key skips KBL entirely, so kblLogin and kblUserLogin stay
                    // null and no recheck loop runs.
                    this.currentAuthMethod = AUTH_METHOD.HASP;
                }
                #endregion
            }
        }

        /// <summary>
        /// Posts loginInfo to the logout endpoint and parses the returned status with Enum.Parse,
        /// which throws ArgumentException if the text names no A002_LOGOUT member. When nothing
        /// throws it always returns true, and the shared client is disposed afterwards.
        /// </summary>
        private async Task<bool> Logout_Do()
        {
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(null, "A002_License.svc/Logout", loginInfo);
            var _status = ServiceUtility.GetStatus(response);
            var ret = (ServiceStatusConstant.A002_LOGOUT)Enum.Parse(typeof(ServiceStatusConstant.A002_LOGOUT), _status);

            #region Dispose
            //ただのお作法です。
            try
            {
                client.Dispose();

            }
            catch { }
            #endregion

            return true;
        }

        /// <summary>
        /// KBLの定期確認を開始する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> continueKbkLogin()
        {
            // xrv loops forever, so the awaited task does not complete while the process lives.
            await Task.Run(xrv);
            return true;
        }

        /// <summary>
        /// Runs the command file named by Resource.Files.KICK_IISEXP_CMD from the executable's
        /// folder. UseShellExecute is false and no window is shown; the started process is kept in
        /// piis.
        /// </summary>
        public void startIIS()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo();
            string currentPath = Assembly.GetExecutingAssembly().Location;
            currentPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(currentPath), Resource.Files.KICK_IISEXP_CMD);
            startInfo.FileName = currentPath;
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            startInfo.CreateNoWindow = true;
            startInfo.UseShellExecute = false;
            piis = Process.Start(startInfo);
        }

        /// <summary>
		/// Appletプログラム終了時処理
		/// </summary>
		/// <param name="sender">
		/// 処理説明
		/// nullでない
		/// </param>
		/// <param name="e">
		/// 処理説明
		/// nullでない
		/// </param>
		private void Application_Exit(object sender, ExitEventArgs e)
        {
            // Sends END through whichever KBL object startup created. Any exception is swallowed
            // so the logout step below still runs.
            try
            {
                if(this.kblLogin != null)
                {
                    this.kblLogin.InquireKBL(SYMETEC_KBL_LIB.Login.CERTIFICATION_MODE.END);
                }
                else if(this.kblUserLogin != null)
                {
                    this.kblUserLogin.InquireKBL(SYMETEC_KBL_LIB.Auth_User_Login.CERTIFICATION_MODE.END);
                }
            }
            catch
            {
            }

            // The Exit handler is synchronous, so the logout is run on the thread pool and waited
            // on with GetResult before the process ends; an exception from Logout_Do is rethrown
            // here.
            if (process_exist == false && this.logouFlgt == true)
            {
                // 終わりの挨拶処理
                Task.Run(async () =>
                    {
                        return await Logout_Do();
                    }).GetAwaiter().GetResult();
            }
      }
        #endregion
        #region "メソッド"

        /// <summary>
        /// IISexpress起動用cmdオブジェクトの破棄
        /// </summary>
        /// <param name="p"></param>
        private static void exitp(Process p)
        {
            // Close then Dispose release the process handle; the process itself is not killed.
            if (p != null)
            {
                p.Close();
                p.Dispose();
                p = null;
            }
        }

        /// <summary>
        /// ハンドルされていない例外が発生した場合の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Application_DispatcherUnhandledException(object sender, System.Windows.Threading.DispatcherUnhandledExceptionEventArgs e)
        {
            // スプレッド関係で発生する例外は無視
            if(e.Exception is NullReferenceException && e.Exception.Source != null)
            {
                // A NullReferenceException whose Source contains "SpreadGrid" is marked handled
                // with no message.
                if (e.Exception.Source.Contains("SpreadGrid"))
                {
                    e.Handled = true;
                    return;
                }
            }
            // ElementNotAvailableException is also swallowed silently.
            if (e.Exception is System.Windows.Automation.ElementNotAvailableException)
            {
                e.Handled = true;
                return;
            }

            // Every other exception is shown and marked handled, so the dispatcher keeps running
            // instead of ending the application.
            MessageBox.Show(e.Exception.Message, "システムエラー", MessageBoxButton.OK, MessageBoxImage.Error);
            e.Handled = true;
        }





        /// <summary>
        /// KBLに質問
        /// </summary>
        /// <returns></returns>
        private async Task xrv()
        {
            // Each pass first sleeps 3,000,000 ms (50 minutes) on a blocked pool thread, then
            // sends a CHECK inquiry. A present emergency file skips the check, and exceptions are
            // swallowed so the loop never ends.
            while (true)
            {
                System.Threading.Thread.Sleep(3000000);
                try
                {
                    if (SYMETEC_KBL_LIB.KblEmService.ExistsEmergencyFile)
                    {
                        continue;
                    }
                    if (this.kblLogin != null)
                    {
                        kblLogin.InquireKBL(Login.CERTIFICATION_MODE.CHECK);
                    }
                    else if (this.kblUserLogin != null)
                    {
                        kblUserLogin.InquireKBL(Auth_User_Login.CERTIFICATION_MODE.CHECK);
                    }
                }
                catch { }
            }      
        }

        /// <summary>
        /// アップデータを起動する
        /// </summary>
        /// <returns></returns>
        private bool applicationAutoUpdate()
        {
            // The result tells Application_Startup whether to shut down. It is false when the
            // option is not OPT_BH_ESCORT, the folder is missing, SystemType is 0 or no newer exe
            // is found; it is true once the update prompt is shown, whatever the user answers or
            // the updater returns.
            bool retValue = false;
            #region グローバル変数
            //アプリケーションによって値が変わる変数を定義
            bool isU = true;    //アップデートを起動する。
            string strU = null; //バッチファイルの保管場所のパスを入れる。
            #endregion

            #region 該当のOPT処理
            ClientConstant.OPT_CODE opt = ((App)Application.Current).OptionCode;
            if(opt == ClientConstant.OPT_CODE.OPT_BH_ESCORT)
            {
                // Updaters are read from the folder in
                // Z006_LanranorCustomCommon.LANRANOR_ESCORT_UPDATER_PLACE.
                strU = K_ESCOMPASS_CLIENT.Model.Z006_LanranorCustomCommon.LANRANOR_ESCORT_UPDATER_PLACE;
            }
            else
            {
                return isU = retValue;
            }
            #endregion

            #region アップデータに置かれているフォルダの存在確認
            if (!System.IO.Directory.Exists(strU))
            {
                System.Windows.MessageBox.Show("アップデーターの保管先フォルダが見つかりません。"
                                               + Environment.NewLine + strU,
                                                Resource.Display.BTN_UPDATE, MessageBoxButton.OK, MessageBoxImage.Warning);
                return retValue;
            }
            #endregion
            #region アップデータのフォルダ中のファイル情報を取得
            //アップデートフォルダのファイル情報を取得
            DirectoryInfo di = new DirectoryInfo(strU);
            // Only .exe files directly in the folder are considered; subfolders are not searched.
            System.IO.FileInfo[] files = di.GetFiles("*.exe");

            //アップデータ用パラメータ(一致したらセットする)
            string productName = null;

            //現在のSSバージョンを取得
            string verNow = VersionUtility.GetVersion();

            //startメニューで選択された合体品はバージョン情報を取得できない為、pSystemTypeの値で判別
            if (((App)Application.Current).SystemType == 0)
            {
                //バージョン取得不要
                return retValue;
            }
            else
            {
                // A candidate's ProductName must contain "K-ESCORT SS" and also "SERVER" or
                // "CLIENT" to be used.
                productName = "K-ESCORT SS";
            }
            #endregion

            #region アップデートフォルダ中のファイル情報から該当ファイルのファイル情報を取得
            //サーバのパス
            string retServer = null;
            //クライアント更新用のパス
            string retClient = null;

            if (((App)Application.Current).SystemType != 0)
            {
                #region バージョン情報を分割
                // The string must have at least five dot-separated numeric parts. For example
                // "V.2.1.0.15" gives major 2, minor 1, private 0 and build 15; a non-numeric part
                // makes int.Parse throw.
                string[] strInfos = verNow.Split(new char[] { '.' });
                int MajorPartN = int.Parse(strInfos[1]);        //バージョン
                int MinorPartN = int.Parse(strInfos[2]);        //バージョン
                int PrivatePartN = int.Parse(strInfos[3]);      //リビジョン
                int BuildPartN = int.Parse(strInfos[4]);        //ビルド 
                #endregion
                #region フォルダ内を参照し、該当のProduct名を持つファイルを確保
                foreach (FileInfo file in files)
                {
                    //フォルダ内のファイルしたいを参照して、該当のファイルを確保
                    FileVersionInfo file_info = FileVersionInfo.GetVersionInfo(file.FullName);
                    if (file_info.ProductName.Contains(productName))
                    {
                        #region SERVERの場合
                        if (file_info.ProductName.Contains("SERVER"))
                        {
                            #region インストール中のバージョン情報に該当バージョンが一直していなければ確保して次の処理に移行
                            // A server exe is kept only if its file version is newer than the
                            // running one; among several such exes the newest wins.
                            if (compareVersion(file_info.FileMajorPart, file_info.FileMinorPart, file_info.FilePrivatePart, file_info.FileBuildPart,
                                               MajorPartN, MinorPartN, PrivatePartN, BuildPartN) > 0)
                            {
                                #region サーバーの場合
                                if (retServer == null)
                                {
                                    retServer = file.FullName;
                                }
                                else
                                {
                                    FileVersionInfo file_info2 = FileVersionInfo.GetVersionInfo(retServer);
                                    // Replaces the kept server exe only when this one is strictly
                                    // newer, so with equal versions the first one found stays.
                                    if (compareVersion(file_info.FileMajorPart, file_info.FileMinorPart, file_info.FilePrivatePart, file_info.FileBuildPart,
                                                       file_info2.FileMajorPart, file_info2.FileMinorPart, file_info2.FilePrivatePart, file_info2.FileBuildPart) > 0)
                                    {
                                        retServer = file.FullName;
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                        #region CLIENTの場合
                        else if (file_info.ProductName.Contains("CLIENT"))
                        {
                            #region インストール中のバージョン情報に該当バージョンが一直していなければ確保して次の処理に移行    
                            // Same selection for client updaters: newer than the running version,
                            // newest kept, first wins on ties.
                            if (compareVersion(file_info.FileMajorPart, file_info.FileMinorPart, file_info.FilePrivatePart, file_info.FileBuildPart,
                                               MajorPartN, MinorPartN, PrivatePartN, BuildPartN) > 0)
                            {
                                #region クライアントの場合
                                if (retClient == null)
                                {
                                    retClient = file.FullName;
                                }
                                else
                                {
                                    FileVersionInfo file_info2 = FileVersionInfo.GetVersionInfo(retClient);

                                    if (compareVersion(file_info.FileMajorPart, file_info.FileMinorPart, file_info.FilePrivatePart, file_info.FileBuildPart,
                                                       file_info2.FileMajorPart, file_info2.FileMinorPart, file_info2.FilePrivatePart, file_info2.FileBuildPart) > 0)
                                    {
                                        retClient = file.FullName;
                                    }
                                }
                                #endregion
                            }
                            #endregion
                        }
                        #endregion
                    }
                }
                #endregion
            }
            //比較の結果、アップデートファイルがなかった場合そのまま終了(正常終了)
            if (string.IsNullOrEmpty(retServer) && string.IsNullOrEmpty(retClient))
            {
                // Nothing newer was found, so startup continues normally.
                return retValue;
            }
            #endregion
            #region 初めから最新版のパッケージが導入されていたらアップデートメニューを起動しない
            //更新確認用の画面ダイアログを表示
            MessageBoxResult result = System.Windows.MessageBox.Show("プログラムの更新が必要です。更新しますか?"
                                               + Environment.NewLine + "※ 更新完了後は、もう一度ESCORTを起動してください。",
                                                Resource.Display.BTN_UPDATE, MessageBoxButton.YesNo, MessageBoxImage.Question);
            //YES以外が選択されたら処理終了
            if (result != MessageBoxResult.Yes)
            {
                // Declining still returns true, so the application shuts down without updating.
                return isU;
            }

            if (!string.IsNullOrEmpty(retServer))
            {
                //UpdateBatch.cmdを起動する
                Process pUpdate = Process.Start(retServer);

                // The server updater must finish first; a nonzero exit code skips the client
                // updater but still returns true.
                pUpdate.WaitForExit();
                //アップデータの終了コードを判別
                int i = pUpdate.ExitCode;
                if (i != 0)
                {
                    return isU;
                }
            }

            if (!string.IsNullOrEmpty(retClient))
            {
                // The client updater is started without waiting, and the application then shuts
                // down because true is returned.
                Process.Start(retClient);
            }

            return isU;
            #endregion
        }

        /// <summary>
        /// バージョン番号を上位から順に比較する
        /// </summary>
        /// <returns>正:1側が新しい、0:同じ、負:2側が新しい</returns>
        private static int compareVersion(int major1, int minor1, int private1, int build1, int major2, int minor2, int private2, int build2)
        {
            // Compares the parts from most to least significant and stops at the first difference.
            // For example (2,1,0,15) against (2,0,9,99) returns a positive value at the minor
            // part, and equal versions return 0 from the build comparison.
            if (major1 != major2) return major1.CompareTo(major2);
            if (minor1 != minor2) return minor1.CompareTo(minor2);
            if (private1 != private2) return private1.CompareTo(private2);
            return build1.CompareTo(build2);
        }

        #endregion
    }
}
