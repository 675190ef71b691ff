/*
 * Sets the starting enabled, visible and selected state of this window's controls and checks
 * whether unit-price data changed since it was loaded. SetInitialControlStateAsync reads the
 * parent project, newFlg, pjBkKbn, the application's OptionCode and SystemType, and the
 * permitted-user list, then applies the IsReadOnly result and sets dispFlg. CheckTankaUpdatedAsync
 * re-reads four records and compares their TANKA_CHECK values with the cached ProjectPjInfo,
 * ProjectDalrivoInfo, BukenInf and BukenDALRIVOInf. When none match and the user answers Yes, it
 * reloads and replaces those cached fields, then checks again.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Common;
using BRATEFEN.DataObject;
using Infragistics.Windows.DockManager;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Interop;
using System.Threading.Tasks;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C030_010_BukenUpdate.xaml の相互作用ロジック
    /// </summary>
    public partial class C030_010_BukenUpdate : KXamRibbonWindow
    {
        private const ClientConstant.OPT_CODE OptionCode12 = (ClientConstant.OPT_CODE)12;
        /// <summary>
        /// Each OptionCode check below compares against this value, and the activity-log check does
        /// too; under it the second permitted-user grid is also filled or cleared.
        /// </summary>
        private const ClientConstant.OPT_CODE OptionCodeBrinetro = (ClientConstant.OPT_CODE)26;

        private async Task SetInitialControlStateAsync()
        {
            // Branch and estimate-period values inherited from the parent project cannot be
            // changed on this screen. With OptionCodeBrinetro the second control for each is
            // locked as well.
            if (oyaProjectInf.SHITEN_CD != null)
            {
                selectShiten.IsEnabled = false;
                if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro)
                {
                    selectShishaName.IsEnabled = false;
                }
            }
            if (oyaProjectInf.MITSUMORIKI_KBN != null)
            {
                selectMitsumoriki.IsEnabled = false;
                if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro)
                {
                    selectMitsumoriKi.IsEnabled = false;
                }
            }
            // Only INSERT is handled, so for any other newFlg the assignee and selectMasterSedai
            // keep whatever they held before this call.
            switch (newFlg)
            {
                case NEW_FLG.INSERT:
                    // The login user is preset as assignee only for new records, and never under
                    // OptionCode12 or OptionCodeBrinetro.
                    if (((App)System.Windows.Application.Current).OptionCode != OptionCode12 && ((App)System.Windows.Application.Current).OptionCode != OptionCodeBrinetro)
                    {
                        switch (pjBkKbn)
                        {
                            case PJ_BK_KBN.PROJECT:
                                projectInf.BUKEN_TANTO_LOGIN_ID = selectItemSearchUserId(userList, ((App)System.Windows.Application.Current).loginInfo.userId);
                                break;
                            case PJ_BK_KBN.BUKEN:
                                bukenInf.BUKEN_TANTO_LOGIN_ID = selectItemSearchUserId(userList, ((App)System.Windows.Application.Current).loginInfo.userId);
                                break;
                        }
                    }

                    // New records start on the first master generation entry whatever the option
                    // code.
                    selectMasterSedai.SelectedIndex = 0;
                    break;
            }

            // SystemType 0 shows the setsubiKoji label and selector and 1 hides them; any other
            // value leaves their visibility unchanged.
            switch (((App)System.Windows.Application.Current).SystemType)
            {
                case 0:
                    setsubiKoji.Visibility = System.Windows.Visibility.Visible;
                    selectSetsubiKoji.Visibility = System.Windows.Visibility.Visible;
                    break;
                case 1:
                    setsubiKoji.Visibility = System.Windows.Visibility.Hidden;
                    selectSetsubiKoji.Visibility = System.Windows.Visibility.Hidden;
                    // The first selectTeiKakeMaster entry is preselected only when newFlg's
                    // numeric value is 0 and SystemType is 1.
                    if ((int)newFlg == 0)
                    {
                        selectTeiKakeMaster.SelectedIndex = 0;
                    }
                    break;
            }

            // This only enables writeKyodoKigyo when a JV kind is shown; with empty text it is
            // left in its current state, not disabled.
            if (!string.IsNullOrEmpty(selectJvKubun.Text))
            {
                writeKyodoKigyo.IsEnabled = true;
            }

            // The grid is bound only when at least one user has ALLOW_USER set; a null list or one
            // with no allowed users empties it through RowCount = 0.
            if (permitedUsers_View != null && permitedUsers_View.Any((UdtPermitedUserList usr) => usr.ALLOW_USER))
            {
                TashitenPermitedUser.ItemsSource = permitedUsers_View;
                TashitenPermitedUser.RefreshCellValue();
                if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro)
                {
                    TashitenPermitedUser_Brinetro.ItemsSource = permitedUsers_View;
                    TashitenPermitedUser_Brinetro.RefreshCellValue();
                }
            }
            else
            {
                TashitenPermitedUser.RowCount = 0;
                if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro)
                {
                    TashitenPermitedUser_Brinetro.RowCount = 0;
                }
            }
            // This runs after every enable above, so a read-only result disables the controls
            // regardless of the earlier settings.
            if (await IsReadOnly().ConfigureAwait(continueOnCapturedContext: true))
            {
                SetEnabled(false);
            }
            // Set last, once all control states and bindings are in place.
            dispFlg = true;
        }

        /// <summary>
        /// Returns true as soon as no reload is needed or the user declines one, and false only
        /// after two accepted reloads in a row.
        /// </summary>
        private async Task<bool> CheckTankaUpdatedAsync(UdtProjectInf projectInf, UdtProjectDALRIVOInf dalrivoProjectInf, UdtProjectInf projectInfData, UdtProjectDALRIVOInf dalrivoProjectInfData, UdtBukenInf udtBukenInf, UdtBukenDALRIVOInf dalrivoBukenInf)
        {
            // Counts accepted reloads and ends the loop on the second.
            int tryCnt = 0;
            bool result;
            while (true)
            {
                // The projectInfData and dalrivoProjectInfData arguments are overwritten here, so
                // the values passed in are never read.
                projectInfData = await GetProjectInfAsync(projectInf).ConfigureAwait(continueOnCapturedContext: true);
                dalrivoProjectInfData = await GetProjectDALRIVOInfAsync(dalrivoProjectInf).ConfigureAwait(continueOnCapturedContext: true);
                UdtBukenInf bukenInf = await GetBukenInfAsync(udtBukenInf).ConfigureAwait(continueOnCapturedContext: true);
                UdtBukenDALRIVOInf bukenDALRIVOInf = await GetBukenDALRIVOInfAsync(dalrivoBukenInf).ConfigureAwait(continueOnCapturedContext: true);
                // The check passes when unit-price checking is off, when all four fresh
                // TANKA_CHECK values are DateTime.MinValue, or when any non-null cached record has
                // the same TANKA_CHECK as its fresh copy. For example, if only BukenInf is cached
                // and its value equals bukenInf's, true is returned with no prompt even if the
                // other three differ. The dialog is shown only when every comparison fails, and
                // any answer but Yes returns true.
                if (!SingletonBpac.getInstance().IsTankaCheckTarget() || (projectInfData.TANKA_CHECK == DateTime.MinValue && dalrivoProjectInfData.TANKA_CHECK == DateTime.MinValue && bukenInf.TANKA_CHECK == DateTime.MinValue && bukenDALRIVOInf.TANKA_CHECK == DateTime.MinValue) || ((ProjectPjInfo != null && !(ProjectPjInfo.TANKA_CHECK != projectInfData.TANKA_CHECK)) || (ProjectDalrivoInfo != null && !(ProjectDalrivoInfo.TANKA_CHECK != dalrivoProjectInfData.TANKA_CHECK)) || (BukenInf != null && !(BukenInf.TANKA_CHECK != bukenInf.TANKA_CHECK)) || (BukenDALRIVOInf != null && !(BukenDALRIVOInf.TANKA_CHECK != bukenDALRIVOInf.TANKA_CHECK)) || System.Windows.MessageBox.Show("他のユーザーによって、単価情報が変更になっています。最新の情報を表示しますか？", "K-ESCOMPASS_メッセージ", MessageBoxButton.YesNo, MessageBoxImage.Question) != System.Windows.MessageBoxResult.Yes))
                {
                    result = true;
                    return result;
                }
                // updateBukenPjInf is captured before ProjectPjInfo is replaced, and each load
                // runs after the fields set just before it.
                updateBukenPjInf = getUpdateBukenPjInf();
                ProjectPjInfo = projectInfData;
                await LoadTankaData().ConfigureAwait(continueOnCapturedContext: true);
                ProjectDalrivoInfo = dalrivoProjectInfData;
                BukenInf = bukenInf;
                await LoadTankaDataDALRIVO().ConfigureAwait(continueOnCapturedContext: true);
                BukenDALRIVOInf = bukenDALRIVOInf;
                // The activity log is skipped for userAuthority 11 and for options other than
                // Brinetro.
                if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro && ((App)System.Windows.Application.Current).loginInfo.userAuthority != 11)
                {
                    KLogActivityLogger.SendLog(KActivityLog.dalrivo_006, "c030-010-bukenupdate", kActivityLogParam: await CreateLogParam().ConfigureAwait(continueOnCapturedContext: true), pcId: null, rirekiKbn: null);
                }
                // Unlike the setup method, the list is not null-checked here and the grids are not
                // cleared when no user is allowed.
                if (permitedUsers_View.Any((UdtPermitedUserList usr) => usr.ALLOW_USER))
                {
                    TashitenPermitedUser.ItemsSource = permitedUsers_View;
                    TashitenPermitedUser.RefreshCellValue();
                    if (((App)System.Windows.Application.Current).OptionCode == OptionCodeBrinetro)
                    {
                        TashitenPermitedUser_Brinetro.ItemsSource = permitedUsers_View;
                        TashitenPermitedUser_Brinetro.RefreshCellValue();
                    }
                }
                // The first reload leaves tryCnt at 1, so the loop fetches and checks again. A
                // second accepted reload makes it 2 and ends in false.
                int num = tryCnt + 1;
                tryCnt = num;
                if (num != 1)
                {
                    break;
                }
            }
            result = false;
            return result;
        }
    }
}
