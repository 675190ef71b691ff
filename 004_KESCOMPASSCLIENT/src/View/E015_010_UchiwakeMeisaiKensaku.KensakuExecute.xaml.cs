/*
 * Runs the window's search and replace buttons on top of shared state: the mode (myMode), the
 * conditions in searchJyoken, the change flag JokenChangeFlg and the last match
 * (searchRetUchiwakeData or searchRetMeisaiData). Search-all and narrowing both load every match,
 * hide this window and open E015_020_ShiborikomiList over the results. Replace checks edit rights,
 * the lock state and the first search string, then replaces at the active record and steps to the
 * next match. Replace-all runs the same checks, asks for confirmation, saves the estimate through
 * UpdateMitsumori and then calls allChikanUchiMei.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View {
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow {

        // The search and replace buttons (another framework's handlers for them, which stand out of
        // the build in E015_010_UchiwakeMeisaiKensaku.IkatsuSearch.xaml.cs) run the program's members below:
        // search-all and narrow list the matches, next shows the next match (reLoad), replace and replace-all.
        private void allSearchS_Click(object sender, RoutedEventArgs e) => this.kensakuExecute();
        /// <summary>
        /// Search-all and narrowing call the same routine, and nothing in these handlers tells the
        /// two apart.
        /// </summary>
        private void shiborikomiS_Click(object sender, RoutedEventArgs e) => this.kensakuExecute();
        private void nextSearchS_Click(object sender, RoutedEventArgs e) => this.reLoad();
        private void chikanC_Click(object sender, RoutedEventArgs e) => this.chikanExecute();
        private void allChikanC_Click(object sender, RoutedEventArgs e) => this.allChikanExecute();

        /// <summary>
        /// The checks run in order: an editable, enabled panel, then the lock on the target level,
        /// then the first search string. If any check fails, the method returns before myMode or
        /// the conditions change.
        /// </summary>
        private async void chikanExecute() {
            if (!MitPanel.CanEdit || !MitPanel.IsEnabled) {
                MessageBox.Show(Resource.Message.EE015_007, Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // A false result shows the lock dialog built from UsingList and stops the replace.
            if (!await GetshiteiKaisoBukenHaitaInfoAsync(true)) {
                Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(UsingList);
                haitaInfo.ShowDialog();
                return;
            }
            // Only the first entry of the search-string list is checked. When searchJyoken is null
            // or the list is empty, this check is skipped.
            if (searchJyoken != null && searchJyoken.UchiMeiSearchMojiList.Count() > 0 && searchJyoken.UchiMeiSearchMojiList.First().INPUT_MOJI == null) {
                MessageBox.Show(this, Resource.Message.IE015_007, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                kensakuMojiretsu1C.Focus();
                return;
            }
            myMode = MODE.CHIKAN;
            setSearchMojiRetsu();
            setSearchReplace();
            object activeRecord = MitPanel.GetActiveRecord();
            // A result of 0 stops with EE015_001. Any other value goes on to step to the next
            // match.
            int replaceResult = await checkReplaceString(activeRecord);
            if (replaceResult == 0) {
                MessageBox.Show(Resource.Message.EE015_001, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            // The matches are fetched again only after a condition changed (JokenChangeFlg); nextSearchUchiMei steps through them.
            if (!await searchCheck(false) || (JokenChangeFlg && await InitData() != true)) {
                return;
            }
            // Because a null int? never equals 0, a null level takes the meisai branch, just like
            // any nonzero level.
            int? taishoKaiso = searchJyoken.UchiMeiSearchTable.TAISHO_KAISO;
            if (taishoKaiso == 0) {
                // When nextSearchUchiMei returns null, nothing is shown and the earlier match
                // field is overwritten with null.
                searchRetUchiwakeData = (UdtUchiwakeSearchRet)nextSearchUchiMei();
                if (searchRetUchiwakeData != null) {
                    MitPanel.ShowSearchResult(searchRetUchiwakeData);
                }
            } else {
                searchRetMeisaiData = (UdtMeisaiSearchRet)nextSearchUchiMei();
                if (searchRetMeisaiData != null) {
                    await MitPanel.ShowSearchResult(searchRetMeisaiData);
                }
            }
        }

        /// <summary>
        /// Uses the same guards as single replace, plus a Yes/No prompt. Answering No leaves myMode
        /// and the conditions as they were.
        /// </summary>
        private async void allChikanExecute() {
            if (!MitPanel.CanEdit || !MitPanel.IsEnabled) {
                MessageBox.Show(Resource.Message.EE015_007, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }
            if (!await GetshiteiKaisoBukenHaitaInfoAsync(true)) {
                Z010_010_HaitaInfo haitaInfo = new Z010_010_HaitaInfo(UsingList);
                haitaInfo.ShowDialog();
                return;
            }
            if (searchJyoken != null && searchJyoken.UchiMeiSearchMojiList.Count() > 0 && searchJyoken.UchiMeiSearchMojiList.First().INPUT_MOJI == null) {
                MessageBox.Show(this, Resource.Message.IE015_007, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                kensakuMojiretsu1C.Focus();
                return;
            }
            if (MessageBox.Show(this, Resource.Message.QE015_006, Resource.Display.DLG_MESSAGE, MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes) {
                return;
            }
            myMode = MODE.CHIKAN;
            setSearchMojiRetsu();
            setSearchReplace();
            // The estimate is saved before the bulk replace. CANCEL or ERROR stops here, and any
            // other result goes on to allChikanUchiMei.
            E010_MitsumoriCommon.UPDATE_RESULT updateResult = await MitPanel.UpdateMitsumori(false);
            if (updateResult == E010_MitsumoriCommon.UPDATE_RESULT.CANCEL || updateResult == E010_MitsumoriCommon.UPDATE_RESULT.ERROR) {
                return;
            }
            await allChikanUchiMei();
        }

        /// <summary>
        /// Unlike replace, searching always calls InitData, so the matches are always fetched again
        /// rather than only after JokenChangeFlg is set.
        /// </summary>
        private async void kensakuExecute() {
            myMode = MODE.SEARCH;
            setSearchMojiRetsu();
            setSearchReplace();
            if (!await searchCheck(true) || await InitData() != true) {
                return;
            }
            E015_020_ShiborikomiList shiborikomiList;
            int? taishoKaiso = searchJyoken.UchiMeiSearchTable.TAISHO_KAISO;
            if (taishoKaiso == 0) {
                // Because || short-circuits, setVmUchiwakeData runs only when searchDataAsync
                // succeeds. Either one failing shows the load-error message and keeps the window
                // open.
                if (!await searchDataAsync() || !await setVmUchiwakeData()) {
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                // The list gets the panel, the view-model results, mitsumoriCalc and sortON_Flg.
                // The null and false arguments are fixed for this search.
                shiborikomiList = new E015_020_ShiborikomiList(MitPanel, vmUchiSearchRet, (int?)null, mitsumoriCalc, false, false, sortON_Flg);
            } else {
                if (!await GetMeisaiAsync() || !await setVmMeisaiData()) {
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Hand);
                    return;
                }
                shiborikomiList = new E015_020_ShiborikomiList(MitPanel, vmMeiSearchRet, (int?)null, mitsumoriCalc, false, false, sortON_Flg);
            }
            // The window stays hidden while the modal list is open.
            Hide();
            // The wait cursor set here is cleared only by the identical check after the dialog, so
            // the two conditions must stay the same or the wait cursor stays on.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ADD_CHAR_62 && tankaDispMode == MODE.TANKADISP) {
                Mouse.OverrideCursor = Cursors.Wait;
            }
            shiborikomiList.ShowDialog();
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ADD_CHAR_62 && tankaDispMode == MODE.TANKADISP) {
                // In this option and display mode, the field checkboxes are reset so that only
                // meishoS stays checked, and then the window closes.
                buiS.IsChecked = false;
                meishoS.IsChecked = true;
                tekiyoS.IsChecked = false;
                suryoS.IsChecked = false;
                taniS.IsChecked = false;
                tankaS.IsChecked = false;
                kingakuS.IsChecked = false;
                bikoS.IsChecked = false;
                kigoS.IsChecked = false;
                makerS.IsChecked = false;
                uchiwakeComentS.IsChecked = false;
                meisaiComentS.IsChecked = false;
                uchiwakeShiwakeS.IsChecked = false;
                meisaiShiwakeS.IsChecked = false;
                userCodeS1.IsChecked = false;
                userCodeS2.IsChecked = false;
                userCodeS3.IsChecked = false;
                userCodeS4.IsChecked = false;
                userCodeS5.IsChecked = false;
                buiCodeS.IsChecked = false;
                meishoCodeS.IsChecked = false;
                tekiyoCodeS.IsChecked = false;
                Close();
            } else {
                // In every other case the hidden window is shown again once the list dialog
                // closes.
                Visibility = Visibility.Visible;
            }
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.ADD_CHAR_62 && tankaDispMode == MODE.TANKADISP) {
                Mouse.OverrideCursor = null;
            }
        }
    }
}
