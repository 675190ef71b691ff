using Infragistics.Windows.DockManager.Events;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Markup;
using System.Windows.Input;
using K_ESCOMPASS_CLIENT.Common;
using System.Windows;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.View;
using GC_CLIENT_CUSTOM;
using static K_ESCOMPASS_CLIENT.Model.E010_MitsumoriCommon;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E015_010_UchiwakeMeisaiKensaku.xaml の相互作用ロジック
    /// </summary>
    public partial class E015_010_UchiwakeMeisaiKensaku : E000_MitWindow
    {
        #region comment ▼

        /// <summary>
        ///  コメントチェックボックスクリック処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        async void SetCommnet(object sender, RoutedEventArgs e)
        {
            // Comment colouring needs at least one of the two comment types. With neither ticked,
            // a warning is shown and nothing is saved or requested.
            if (this.comment1.IsChecked == false && this.comment2.IsChecked == false)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE015_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Pending estimate edits are saved before colours are requested, so the colours match
            // the stored data. A cancelled or failed save leaves the grid as it was.
            switch (await MitPanel.UpdateMitsumori(false))
            {
                case UPDATE_RESULT.CANCEL:
                case UPDATE_RESULT.ERROR:
                    return;
                default:
                    {
                        WsCommentColor WsCommnetColor = new WsCommentColor();
                        // Colours are requested for the project number of the current search
                        // conditions.
                        WsCommnetColor.BukenNo = this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.BUKEN_NO;
                        WsCommnetColor.Comment1Flg = false;
                        if (this.comment1.IsChecked == true)
                        {
                            WsCommnetColor.Comment1Flg = true;
                        }
                        WsCommnetColor.Comment2Flg = false;
                        if (this.comment2.IsChecked == true)
                        {
                            WsCommnetColor.Comment2Flg = true;
                        }
                        // A null result means no colour data came back, and the current grid
                        // colouring is left unchanged.
                        if (await GetBukenCommentColorList(WsCommnetColor) != null)
                        {
                            setCommentColor();
                        }
                        break;
                    }
            }
        }
        #endregion ▲ comment


        #region 明細ダブルクリック処理 ▼
        /// <summary>
        /// 明細ダブルクリック処理
        /// </summary>
        async void meisaiSpreadCell_DoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Double-clicks on headers or empty grid space are ignored. Only a click inside the
            // data area opens a line.
            if (SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e) == false)
            {
                return;
            }
            // The selected row is stored in the field before it is shown, so other handlers can
            // read the line that was last opened.
            searchRetMeisaiData = (UdtMeisaiSearchRet)meisaiData.SelectedItem;
            await MitPanel.ShowSearchResult(this.searchRetMeisaiData);
        }
        #endregion ▲ 明細ダブルクリック処理

        #region 明細コーナー 内訳検索処理 ▼

        /// <summary>
        /// 内訳検索処理
        /// </summary>
        /// <param name="ResMsgFlg"></param>
        /// <returns></returns>
        async Task<bool> searchMeisai(bool ResMsgFlg)
        {
            // searchUchiMei has three outcomes. null means no matching lines and shows an
            // information message. false means the search failed and shows an error message. true
            // means results were found. ret starts as true so that a cached result, or an update
            // result not listed below, ends as success without searching again.
            bool? ret = true;
            // If the search-count check fails, the method returns before pending edits are saved.
            // Any message for this case is left to chkSearchNum.
            if (!chkSearchNum())
            {
                return false;
            }
            String messageStr = string.Empty;
            String captionStr = string.Empty;
            MessageBoxButton button = MessageBoxButton.OK;
            MessageBoxImage icon = MessageBoxImage.None;
            
            // The two branches differ only in which cached result set decides whether a fresh
            // search is needed. Level 0 checks the breakdown results, and any other level checks
            // the detail results.
            if (this.searchJyoken.UchiMeiSearchTable.TAISHO_KAISO == 0)
            {
                switch (await MitPanel.UpdateMitsumori(false))
                {
                    // Saving changed the estimate, so any cached results may be out of date and
                    // the search always runs again.
                    case UPDATE_RESULT.UPDATE:
                        ret = await searchUchiMei();
                        if (ret == null)
                        {
                            // Old results are cleared on no-hit or failure, so the grid never
                            // shows lines from an earlier search next to a message about this one.
                            this.searchKekaClear();
                            // When ResMsgFlg is false no message is set, so the method returns
                            // true even though the results were cleared. Callers must not treat
                            // true as "results were found".
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Information;
                            }
                        }
                        else if (ret == false)
                        {
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Hand;
                            }
                        }
                        break;
                    // The user cancelled the save or it failed. No search runs, and the caller
                    // gets false so it can stop.
                    case UPDATE_RESULT.CANCEL:
                    case UPDATE_RESULT.ERROR:
                        return false;
                    case UPDATE_RESULT.NO_UPDATE:
                        // If nothing was saved, the last results are still valid and are kept. A
                        // new search runs only when there are no results yet or the search
                        // conditions have changed since the last successful search.
                        if (uchiSearchRet.Count() == 0 || JokenChangeFlg == true)
                        {
                            ret = await searchUchiMei();
                            if (ret == null)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Information;
                                }
                            }
                            else if (ret == false)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Hand;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (await MitPanel.UpdateMitsumori(false))
                {
                    case UPDATE_RESULT.UPDATE:
                        ret = await searchUchiMei();
                        if (ret == null)
                        {
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Information;
                            }
                        }
                        else if (ret == false)
                        {
                            this.searchKekaClear();
                            if (ResMsgFlg)
                            {
                                messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                button = MessageBoxButton.OK;
                                icon = MessageBoxImage.Hand;
                            }
                        }
                        break;
                    case UPDATE_RESULT.CANCEL:
                    case UPDATE_RESULT.ERROR:
                        return false;
                    case UPDATE_RESULT.NO_UPDATE:
                        if (meiSearchRet.Count() == 0 || JokenChangeFlg == true)
                        {
                            ret = await searchUchiMei();
                            if (ret == null)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_002;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_MESSAGE;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Information;
                                }
                            }
                            else if (ret == false)
                            {
                                this.searchKekaClear();
                                if (ResMsgFlg)
                                {
                                    messageStr = K_ESCOMPASS_CLIENT.Resource.Message.EE015_003;
                                    captionStr = K_ESCOMPASS_CLIENT.Resource.Display.DLG_SEARCH_ERROR;
                                    button = MessageBoxButton.OK;
                                    icon = MessageBoxImage.Hand;
                                }
                            }
                        }
                        break;
                    default:
                        break;
                }
            }

            // The message is shown once here, after the branch that set it. A non-empty message
            // always means failure or no hits.
            if (String.IsNullOrEmpty(messageStr) == false)
            {
                MessageBox.Show(messageStr, captionStr, button, icon);
                return false;
            }

            // The changed-conditions flag is cleared only after a successful or skipped search.
            // After a failure, the next call with no pending edits still searches again.
            this.JokenChangeFlg = false;
            return true;
        }
        #endregion ▲ 明細コーナー 内訳検索処理
    }
}
