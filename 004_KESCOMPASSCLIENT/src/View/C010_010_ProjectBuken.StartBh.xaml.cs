/*
 * Opens the building comparison list from the building search, after a master-key login. startBh
 * reads the saved KBL and proxy credentials, runs the Login dialog, and saves the values it
 * returns back to settings. It then builds the A010_001_BukenHikakuList window from server
 * connection data and a set of data-loading delegates, shows it modally, and refreshes the project
 * list after it closes. Once the try block is entered, the finally block stops and deletes the
 * Login object's KBL whether the steps succeed or throw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using IG_CLIENT_CUSTOM;
using K_BH_CLIENT.View;
using K_BH_COMMON_LIB.DataObject.WebService;
using K_COLLECTION_COMMON_LIB.DataObject.WebService.COMPASS.Revision2_0_1;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_KBL_LIB;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C010_010_ProjectBuken.xaml の相互作用ロジック
    /// </summary>
    public partial class C010_010_ProjectBuken : KXamRibbonWindow
    {
        /// <summary>
        /// 建築物検索一覧からの起動
        /// </summary>
        public async void startBh()
        {
            // Each setting that is null becomes an empty string, so the Login constructor always
            // receives non-null strings.
            string KblClientId = Properties.Settings.Default.KBL_CLIENT_ID;
            if (KblClientId == null) KblClientId = string.Empty;

            string KblClientPassword = Properties.Settings.Default.KBL_PASSWORD;
            if (KblClientPassword == null) KblClientPassword = string.Empty;

            string ProxyServer = Properties.Settings.Default.PROXY_DOMAIN;
            if (ProxyServer == null) ProxyServer = string.Empty;

            string ProxyUser = Properties.Settings.Default.PROXY_USER;
            if (ProxyUser == null) ProxyUser = string.Empty;

            string ProxyPassword = Properties.Settings.Default.PROXY_PASSWORD;
            if (ProxyPassword == null) ProxyPassword = string.Empty;

            bool isHasp = App.Current.currentAuthMethod == App.AUTH_METHOD.HASP;

            List<string> OptionCodeList = new List<string>() { "EhrinThi" };
            Login dlg = new Login(OptionCodeList, KblClientId, KblClientPassword, ProxyServer, ProxyUser, ProxyPassword, Login.AUTH_TARGET.MASTERKEY, isHasp);
            // The dialog is shown only under HASP authentication; under other methods the Result
            // check below reads whatever the constructor left.
            if (App.Current.currentAuthMethod == App.AUTH_METHOD.HASP) dlg.ShowDialog();
            // Returning here happens before the try block, so the finally cleanup does not run on
            // this path.
            if (!dlg.Result)
            {
                return;
            }

            try
            {
                //認証ダイアログで入力されたKBLIDとパスワードとプロキシ関連を保存しておく
                Properties.Settings.Default.KBL_CLIENT_ID = dlg.DefClientId;
                Properties.Settings.Default.KBL_PASSWORD = dlg.DefPassword;
                Properties.Settings.Default.PROXY_DOMAIN = dlg.DefProxyDomain;
                Properties.Settings.Default.PROXY_USER = dlg.DefProxyUser;
                Properties.Settings.Default.PROXY_PASSWORD = dlg.DefProxyPassword;
                // Saving persists the values entered in the dialog, so the next call pre-fills
                // them.
                Properties.Settings.Default.Save();

                string strSystemType = String.Empty;
                // SystemType 0 selects "COMPASS" and any other value selects "ESCORT"; the same
                // mapping is repeated inline as another constructor argument below.
                if (App.Current.SystemType == 0)
                {
                    strSystemType = "COMPASS";
                }
                else
                {
                    strSystemType = "ESCORT";
                }
                DObjServerConnectionInfo dObjServCnnInf;
                dObjServCnnInf = App.Current.ServerConnecionInf;

                //KokyakuId と ServerName のみ使われる
                dObjServCnnInf = dObjServCnnInf ?? new DObjServerConnectionInfo();
                // When the app has no connection info, a new empty object is used so reading these
                // two properties cannot throw.
                string KokyakuId = dObjServCnnInf.KokyakuId;
                string ServerName = dObjServCnnInf.ServerName;

                // A null, empty or whitespace-only server name falls back to the host part of the
                // HTTP client's base address, without scheme or port.
                if (String.IsNullOrWhiteSpace(ServerName))
                {
                    ServerName = EsHttpClient.Instance.BaseAddress.Host;

                }

                VmLogin loginInfo = (App.Current as App).loginInfo;

                // These delegates are not run here; the list window calls them itself to load its
                // data when it needs it.
                Func<Task<WsCompassBuken>> getCpTxtTorikomiSentakuGyoFunc = async () => await getCpTxtTorikomiSentakuGyo();
                Func<Task<WsCompassBuken>> getCompassSaiProjectBukenFunc = async () => await getCompassSaiProjectBuken();
                Func<Task<WsCompassBuken>> getCpBukenFastFunc = getCpBukenFast;
                Func<Task<WsCPCollection>> getCpCollectionDataFunc = async () => await getCpCollectionData();
                Func<Task<WsCompassBuken>> callByCompassMenuselectedFunc = callByCompassMenuselected;
                Func<Task<WsUserInfList>> getUserListFunc = async () => await getUserList();

                A010_001_BukenHikakuList compassMenuByCp = new A010_001_BukenHikakuList(strSystemType, loginInfo.userId, EsHttpClient.Instance.BaseAddress.AbsoluteUri, (App.Current.SystemType == 0) ? "COMPASS" : "ESCORT", loginInfo.userName, loginInfo.password, App.Current.OneTimePassGuid, KokyakuId, getCpTxtTorikomiSentakuGyoFunc, getCompassSaiProjectBukenFunc, getCpBukenFastFunc, getCpCollectionDataFunc, callByCompassMenuselectedFunc, false, ServerName, (int)App.Current.OptionCode, saiyomikomiCPBuken, getUserListFunc);

                // ShowDialog blocks until the window closes, so the refresh below sees any changes
                // it made.
                compassMenuByCp.ShowDialog();


                // The 'as' cast passes null when nothing is selected or the selection is another
                // type.
                await refreshBukenSpread(bukenSpread.SelectedItem as UdtIOProjectBukenInf_List);

            }
            catch (Exception)
            {
                // A bare throw keeps the original stack trace; in an async void method it surfaces
                // on the UI synchronization context.
                throw;
            }
            finally
            {
                if (dlg != null)
                {
                    dlg.StopAndDeleteKbl();
                    dlg = null;
                }
            }
        }



    }
}
