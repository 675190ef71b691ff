/*
 * Intercepts a left click on one of the four material tabs before the tab control sees it, and
 * decides whether the tab may change and which data the target tab shows. If updateMasterFlg
 * reports pending edits, it asks Yes/No/Cancel. Yes saves and refetches all four lists, No rebinds
 * the current grid, and both then re-select the row the user was on by its codes. The tabs form a
 * chain (名称 → 基本 → 適用 → 単価), and the fields tempMeishoCd and tempTekiyoCd remember which key the
 * lower grids were last built for, so a grid is rebuilt only when that key changes.
 * OnSelectionChanged runs the same save prompt when a selection changes, then reloads the unit
 * price list. Both handlers are async void, so whatever raised them does not wait for the saves or
 * reloads.
 */
#region using
using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;

#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xamlの相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region タブ変更

        /// <summary>
        /// 明細を変更する前に呼び出されます
        /// </summary>
        /// <param name="e"></param>
        protected override async void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            //クリックした対象を保持
            TabItem destTab = e.Source as TabItem;

            //クリックした対象が取得できない場合、
            //クリックしたTabが有効でない場合は何もしない
            if (destTab == null || destTab.IsEnabled == false)
            {
                // Returning without setting Handled lets clicks on things that are not tabs, and
                // on disabled tabs, go on to their normal handling.
                return;
            }
            // This commit step runs before updateMasterFlg is read, so the flag is tested only
            // after it.
            this.CommitMstData();

            //データが変更されている場合
            if (this.updateMasterFlg == true)
            {
                //データ更新確認メッセージ表示（「はい」「いいえ」「キャンセル」ボタン）
                MessageBoxResult result = MessageBox.Show(
                    MstMessage.QK000_001,
                    Display.DLG_SAVE_CHECK,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question
                );

                // Cancel leaves the current tab selected: the click is marked handled before the
                // method returns. No and Yes both fall through to the tab-switch logic below.
                // The names or details may be reloaded and re-sorted below, so the row the user is
                // on is kept by its codes; No drops the edits, so a loaded detail is then found by
                // the code it was loaded with.
                var selectedDetail = this.activeSpread.SelectedItem as UdtMstBuzaiDetail;
                // Holds the code of the selected name row, or of the selected detail row when the
                // active grid shows details. It is null when neither type is selected.
                string meishoCd = (this.activeSpread.SelectedItem as UdtMstBuzaiMeisho)?.MEISHO_CD ?? selectedDetail?.MEISHO_CD;
                // Is null unless a detail row is selected, so the detail lookup further down only
                // matches rows that also have a null TEKIYO_CD.
                string tekiyoCd = selectedDetail?.TEKIYO_CD;
                // buzaiDetailDic maps a detail row object to a stored TEKIYO_CD. For example, a
                // row stored with "01" and edited to "05" is looked up as "01" when the user picks
                // No.
                if (result == MessageBoxResult.No && selectedDetail != null
                    && this.buzaiDetailDic.TryGetValue(selectedDetail, out string loadedTekiyoCd))
                {
                    tekiyoCd = loadedTekiyoCd;
                }
                // From here on, a click counts as consumed whenever e.Handled is true. The tab is
                // then changed only by the explicit SelectedItem assignment at the end of the
                // method, never by the tab control.
                switch (result)
                {
                    //「キャンセル」ボタン押下時
                    case MessageBoxResult.Cancel:
                        //処理を初期状態に戻します。
                        e.Handled = true;
                        return;
                    //「いいえ」ボタン押下時
                    case MessageBoxResult.No:
                        //明細データの表示を初期状態に戻します。
                        if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho)
                        {
                            // On No, the current tab's grid is rebound to its bound list. The
                            // lists are not refetched here, so "discarding" edits relies on that
                            // rebinding. As with Yes, the click is handled before the await, so
                            // the tab's own handler does not ask again; the tab is switched below
                            // from the reloaded names.
                            e.Handled = true;
                            // Only the name tab awaits its refresh. The other three tabs rebuild
                            // their grids synchronously.
                            await this.refreshSelectInfo();
                        }
                        else if (panel.buzaiTab.SelectedItem == panel.buzaiDetail)
                        {
                            this.setBuzaiDetailSpread();
                        }
                        else if (panel.buzaiTab.SelectedItem == panel.buzaiTekiyo)
                        {
                            this.setBuzaiTekiyoSpread();
                        }
                        else if (panel.buzaiTab.SelectedItem == panel.buzaiTanka)
                        {
                            this.setBuzaiTankaSpread();
                        }

                        // Runs after the current tab's grid has been rebound, once for whichever
                        // tab was active.
                        refreshMasterFlg();
                        break;
                    //「はい」ボタン押下時
                    case MessageBoxResult.Yes:
                        //処理を継続
                        e.Handled = true;
                        // The result of UpdateMasterData decides between the success path
                        // (message, reload of all lists, rebuild) and the error path (message,
                        // click swallowed).
                        bool updateFlg = await this.UpdateMasterData();

                        // On success the four lists are refetched in chain order, each with true.
                        // Only then is the current tab's grid rebuilt from the fresh lists.
                        if (updateFlg == true)
                        {
                            //データ更新完了メッセージ表示
                            MessageBox.Show(
                                MstMessage.IK000_005,
                                Display.DLG_UPDATE_RESULT,
                                MessageBoxButton.OK,
                                MessageBoxImage.Information
                            );

                            //資材名称一覧を取得
                            await this.GetMstBuzaiMeisho(true);

                            //資材明細一覧を取得
                            await this.getMstBuzaiDetail(true);

                            //資材適用一覧を取得
                            await this.GetMstBuzaiTekiyo(true);

                            //資材単価一覧を取得
                            await this.getMstBuzaiTanka(true);

                            //明細データの表示を初期状態に戻します。
                            if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho)
                            {
                                await this.refreshSelectInfo();
                            }
                            else if (panel.buzaiTab.SelectedItem == panel.buzaiDetail)
                            {
                                this.setBuzaiDetailSpread();
                            }
                            else if (panel.buzaiTab.SelectedItem == panel.buzaiTekiyo)
                            {
                                this.setBuzaiTekiyoSpread();
                            }
                            else if (panel.buzaiTab.SelectedItem == panel.buzaiTanka)
                            {
                                this.setBuzaiTankaSpread();
                            }

                            // Reached only after a successful save and reload. A failed save
                            // returns before this point, so the pending-change state stays as it
                            // was.
                            refreshMasterFlg();
                        }
                        else
                        {
                            //データ更新失敗メッセージ表示
                            MessageBox.Show(
                                MstMessage.EK000_002,
                                Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error
                            );
                            // The event was already marked handled before the await, so the
                            // click never reached the tab control and a failed save never
                            // switches tabs.
                            e.Handled = true;

                            //処理を初期状態に戻します。
                            return;
                        }
                        break;

                }
                // Where the switch below reads the selected name or detail, the same row is
                // selected again after the reload; a new row that No discarded is gone, and the tab
                // stays.
                if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho && destTab != panel.buzaiMeisho
                    || panel.buzaiTab.SelectedItem == panel.buzaiDetail && (destTab == panel.buzaiTekiyo || destTab == panel.buzaiTanka))
                {
                    // A name row is matched by MEISHO_CD alone, while a detail row needs both
                    // MEISHO_CD and TEKIYO_CD to be found. The name list is searched when the name
                    // tab is active; otherwise the detail list is searched.
                    object reloaded = panel.buzaiTab.SelectedItem == panel.buzaiMeisho
                        ? (object)this.boundBuzaiMeishoList.FirstOrDefault(item => item.MEISHO_CD == meishoCd)
                        : this.boundBuzaiDetailList.FirstOrDefault(item => item.MEISHO_CD == meishoCd && item.TEKIYO_CD == tekiyoCd);
                    if (reloaded == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    // The transition code below reads activeSpread.SelectedItem, so setting it
                    // here makes that code see the reloaded row object instead of the stale one.
                    this.activeSpread.SelectedItem = reloaded;
                }
            }

            #region タブ切り替え時の処理
            //変更元が「資材名称」の場合
            if (panel.buzaiTab.SelectedItem == panel.buzaiMeisho)
            {
                //変更先が「資材基本」「資材適用」「資材単価」の場合
                if (destTab == panel.buzaiDetail || destTab == panel.buzaiTekiyo || destTab == panel.buzaiTanka)
                {
                    //選択されている行を取得
                    UdtMstBuzaiMeisho mstBuzaiMeisho =
                        (UdtMstBuzaiMeisho)activeSpread.SelectedItem;
                    // With no name row selected, the click is swallowed and the tab does not
                    // change.
                    if (mstBuzaiMeisho == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    string tmpMeishoCd = mstBuzaiMeisho.MEISHO_CD;

                    //選択されている名称(工法)が変更されていない場合は、
                    //切り替えてもスプレッドの再作成は行わない
                    if (tmpMeishoCd != this.tempMeishoCd)
                    {
                        // The field is stored first because the header text built next reads
                        // tempMeishoCd rather than the local copy.
                        this.tempMeishoCd = tmpMeishoCd;
                        string tmpMotoNm = mstBuzaiMeisho.MOTO_NM;
                        // Builds TXT_MEISHO + code + TXT_SIGN_COLON + MOTO_NM. The same text is
                        // placed on the detail, application and price tabs.
                        string tmpDispMeisho = Resource.MstDisplay.TXT_MEISHO + tempMeishoCd + Resource.MstDisplay.TXT_SIGN_COLON + tmpMotoNm;
                        panel.meishoDispDe.Content = tmpDispMeisho;
                        panel.meishoDispTe.Content = tmpDispMeisho;
                        panel.meishoDispTn.Content = tmpDispMeisho;

                        //資材基本スプレッドへ切り替え
                        this.setBuzaiDetailSpread();

                        // Jumping straight from names to 適用 or 単価 also needs a detail key. Here
                        // that key is taken from the first detail row instead of from a user
                        // selection.
                        if (destTab == panel.buzaiTekiyo || destTab == panel.buzaiTanka)
                        {
                            // An empty detail list means the selected name has no 資材基本 yet, so the
                            // user is sent to the detail tab instead of the clicked one.
                            if (this.boundBuzaiDetailList.Count() == 0)
                            {
                                //「まずは資材基本を登録してください。」
                                //操作不可メッセージ表示
                                MessageBox.Show(
                                    MstMessage.IK0E0_001,
                                    Display.DLG_INFORMATION,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information
                                );

                                // Handled is set before SelectedItem changes, so the original
                                // click does not also switch tabs. The tab shown becomes 資材基本
                                // rather than the one clicked.
                                e.Handled = true;

                                //資材基本のタブを表示
                                panel.buzaiTab.SelectedItem = panel.buzaiDetail;

                                //処理を初期状態に戻します。
                                return;
                            }
                            else
                            {
                                //資材略称(工法)コード
                                this.tempTekiyoCd = this.boundBuzaiDetailList.First().TEKIYO_CD;

                                //資材適用スプレッドへ切り替え
                                this.setBuzaiTekiyoSpread();

                                //資材単価スプレッドへ切り替え
                                this.setBuzaiTankaSpread();
                            }
                        }
                        else
                        {
                            // Clearing the key means the next move from 基本 to 適用 or 単価 sees any
                            // non-null TEKIYO_CD as different, and so rebuilds those grids.
                            this.tempTekiyoCd = null;
                        }
                    }
                }
            }
            //変更元が「資材基本」の場合
            else if (panel.buzaiTab.SelectedItem == panel.buzaiDetail)
            {
                //変更先が「資材適用」「資材単価」の場合
                if (destTab == panel.buzaiTekiyo || destTab == panel.buzaiTanka)
                {
                    //選択されている行を取得
                    UdtMstBuzaiDetail mstBuzaiDetail =
                        (UdtMstBuzaiDetail)activeSpread.SelectedItem;
                    // Same rule as on the name tab: no selected detail row means the click is
                    // swallowed.
                    if (mstBuzaiDetail == null)
                    {
                        e.Handled = true;
                        return;
                    }
                    string tmpTekiyoCd = mstBuzaiDetail.TEKIYO_CD;

                    //選択されている略称(工法)が変更されていない場合は、
                    //切り替えてもスプレッドの再作成は行わない
                    if (tmpTekiyoCd != this.tempTekiyoCd)
                    {
                        // Storing the key before the two rebuilds lets them, and the later 単価
                        // header, use the newly chosen TEKIYO_CD.
                        this.tempTekiyoCd = tmpTekiyoCd;

                        //資材適用スプレッドへ切り替え
                        this.setBuzaiTekiyoSpread();

                        //資材単価スプレッドへ切り替え
                        this.setBuzaiTankaSpread();
                    }
                }
            }
            //変更元が「資材適用」の場合
            else if (panel.buzaiTab.SelectedItem == panel.buzaiTekiyo)
            {
                //変更先が「資材単価」の場合
                if (destTab == panel.buzaiTanka)
                {   
                    //資材略称(工法)を取得
                    string motoTekiyoNm = string.Empty;
                    // With no application rows the name stays empty, so the header shows only the
                    // label, the code and the colon.
                    if (this.boundBuzaiTekiyoList.Count() > 0)
                    {
                        motoTekiyoNm = this.boundBuzaiTekiyoList.First().MOTO_TEKIYO_NM;
                    }
                    // The header pairs tempTekiyoCd with the name from the first application row,
                    // not from a selected one.
                    this.panel.tekiyoDispTn.Content = Resource.MstDisplay.TXT_TEKIYO
                        + this.tempTekiyoCd + Resource.MstDisplay.TXT_SIGN_COLON + motoTekiyoNm;
                }
            }

            //クリックしたタブを選択状態に設定
            panel.buzaiTab.SelectedItem = destTab;

            #endregion
        }
        #endregion
        #region タブの切り替え

        /// <summary>
        /// タブの選択が変わると呼び出されます
        /// </summary>
        /// <param name="e"></param>
        protected async void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            //データが変更されている場合
            if (this.updateMasterFlg == true)
            {
                //データ更新確認メッセージ表示（「はい」「いいえ」「キャンセル」ボタン）
                MessageBoxResult result = MessageBox.Show(
                    MstMessage.QK000_001,
                    Display.DLG_SAVE_CHECK,
                    MessageBoxButton.YesNoCancel,
                    MessageBoxImage.Question
                );

                // The sequence mirrors the tab-click prompt, but Cancel and a failed save undo the
                // selection through sedaiList instead of setting e.Handled.
                switch (result)
                {
                    //「キャンセル」ボタン押下時
                    case MessageBoxResult.Cancel:
                        //処理を初期状態に戻します。
                        this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);
                        // RemovedItems[0] is the item selected before the change and is handed
                        // back to sedaiList. This assumes the change removed at least one item.
                        return;
                    //「いいえ」ボタン押下時
                    case MessageBoxResult.No:
                        //処理を継続
                        break;
                    //「はい」ボタン押下時
                    case MessageBoxResult.Yes:

                        //処理を継続
                        bool updateFlg = await this.UpdateMasterData();

                        // A successful save only shows a message here. The reload below happens
                        // for both Yes and No.
                        if (updateFlg == true)
                        {
                            //データ更新完了メッセージ表示
                            MessageBox.Show(
                                MstMessage.IK000_005,
                                Display.DLG_UPDATE_RESULT,
                                MessageBoxButton.OK,
                                MessageBoxImage.Information
                            );

                        }

                        else
                        {
                            //データ更新失敗メッセージ表示
                            MessageBox.Show(
                                MstMessage.EK000_002,
                                Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error
                            );
                            // A failed save restores the previous selection just as Cancel does,
                            // and skips the reload.
                            this.sedaiList.SelectedCancelItem(e.RemovedItems[0]);

                            //処理を初期状態に戻します。
                            return;
                        }
                        break;
                }
            }

            //処理を継続
            bool getFlg = await this.getMstBuzaiTanka(true);
            // The grid is rebuilt and the flag reset only if the price reload succeeds; a failed
            // reload leaves both untouched. After No, this reload is the only thing that replaces
            // the edited price rows.
            if (getFlg == true)
            {
                //明細データの表示を初期状態に戻します。
                this.setBuzaiTankaSpread();

                //「データ更新」処理完了
                this.refreshMasterFlg();
            }
        }
        #endregion

        #region マスタ行更新
        #endregion
    }
}
