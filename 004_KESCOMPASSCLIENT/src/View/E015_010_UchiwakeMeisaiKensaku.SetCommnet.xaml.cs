/*
 * Handles two user actions in the detail search window. The comment action saves pending estimate
 * changes, then sends the ticked comment options with the search condition's BUKEN_NO to
 * GetBukenCommentColorList and repaints comment colours with setCommentColor. A double-click on
 * the detail grid hands the selected row to MitPanel.ShowSearchResult.
 */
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
            // IsChecked is nullable, so only an explicit false counts as unticked. A null
            // (indeterminate) box lets the action proceed.
            if (this.comment1.IsChecked == false && this.comment2.IsChecked == false)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.IE015_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;
            }

            // Pending estimate changes must be saved before the colour lookup. CANCEL or ERROR
            // stops the action with nothing sent, and any other result falls through to the
            // lookup.
            switch (await MitPanel.UpdateMitsumori(false))
            {
                case UPDATE_RESULT.CANCEL:
                case UPDATE_RESULT.ERROR:
                    return;
                default:
                    {
                        WsCommentColor WsCommnetColor = new WsCommentColor();
                        WsCommnetColor.BukenNo = this.ikatsuSearchJyoken.KeyBukenUchiwakeMeisai.BUKEN_NO;
                        // Each flag starts false and turns true only when IsChecked is exactly
                        // true, so a null box maps to false.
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
                        // Colours are repainted only when the lookup returns a non-null result.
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
            // Double-clicks outside the grid's cell area are ignored, so no selection is read.
            if (SpreadUtility.checkSpreadArea((KSpreadGrid)sender, e) == false)
            {
                return;
            }
            // The row is stored in the field before the await, so the field keeps the last
            // double-clicked row.
            searchRetMeisaiData = (UdtMeisaiSearchRet)meisaiData.SelectedItem;
            await MitPanel.ShowSearchResult(this.searchRetMeisaiData);
        }
        #endregion ▲ 明細ダブルクリック処理

        #region 明細コーナー 内訳検索処理 ▼

        #endregion ▲ 明細コーナー 内訳検索処理
    }
}
