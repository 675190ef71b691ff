/*
 * Loads LCA settings into the main grid, passes the selected row to an optional detail window,
 * exports the learning master to Excel, and prompts to save when the window closes or Ctrl+S is
 * pressed. On load, SearchLCAData sends the selected rows to a web service and copies each row's
 * matched LCA fields onto it. It also changes the row's update code so that saveData treats the
 * row as changed. Handlers share vmLCA, detailWin and the Spread grid. _isClosingByProgram lets a
 * close that the code itself starts pass straight through preClosing and doClosing.
 */
using GrapeCity.Windows.SpreadGrid;
using Infragistics.Windows.Ribbon;
using Infragistics.Windows.Ribbon.Events;
using IG_CLIENT_CUSTOM;
using Infragistics.Windows.DockManager;
using K_BH_CLIENT;
using K_BH_COMMON_LIB.DataObject;
using K_COLLECTION_COMMON_LIB.DataObject;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.ComponentModel;
using System.Net.Http;
using System.Windows.Media.Animation;
using Microsoft.VisualBasic;
using System.Threading.Tasks;
using System.Data;


namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// タイトル      ：一鍵入力学習マスタ設定画面
    /// プログラムID ：O010-010
    /// 概要          ：一鍵入力学習マスタ設定画面のコードビハインド処理。
    /// </summary>
    public partial class O010_010_OneClickLCASetting
    {
        #region イベント

        /// <summary>
        /// イベント：選択行変更
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_SelectionChanged(object sender, EventArgs e)
        {
            // A pushed row is then shown by detailWin.BeforeDispDetail, so SetSelectedDataToDetail
            // must run before that await.
            var sheet = (GcSpreadGrid)this.Spread;
            // 存在する行の場合、行選択を設定する
            if (0 <= sheet.ActiveRowIndex && sheet.ActiveRowIndex < sheet.RowCount)
            {
                // ActiveRowIndex is -1 when no row is active; with 5 rows, only 0 to 4 pass the
                // check above and update the view model.
                vmLCA.SelectedRowIndex = sheet.ActiveRowIndex;
                // 詳細画面が未オープン時はデータ送れない
                if (this.detailWin != null)
                {
                    vmLCA.SetSelectedDataToDetail();
                    // 詳細画面にDataContexを紐付ける、詳細画面の排他処理を実行してDataContexを紐付ける
                    await this.detailWin.BeforeDispDetail();
                }

            }
            // ViewModelが存在する場合、選択行数を設定する
            if (this.vmLCA != null)
            {
                // This runs even when the active row was out of range, so the selection count
                // stays current after the grid is cleared.
                vmLCA.SelectedRowCounts = sheet.SelectedItems.Count;
            }


        }

        /// <summary>
        /// イベント：Windowロード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Window_Loaded(object sender, RoutedEventArgs e)
        {
            var sheet = (GcSpreadGrid)this.Spread;
            // The first search runs with whatever rows are selected when the window opens, and it
            // awaits the web service.
            await SearchLCAData();

        }
        /// <summary>
        /// イベント：LCAデータ作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_Click(object sender, RoutedEventArgs e)
        {
            // The previous override cursor is saved, so the finally block restores it rather than
            // clearing it to null.
            Cursor cusor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;

            try
            {
                var sheet = (GcSpreadGrid)this.Spread;
                // 一鍵登録画面が開いてるかタイミングを計り、コンポーネンツに入力する
                if (this.detailWin != null)
                {
                    vmLCA.SetSelectedDataToDetail();
                    // 詳細画面にDataContexを紐付ける、詳細画面の排他処理を実行してDataContexを紐付ける
                    await this.detailWin.BeforeDispDetail();
                }
            }
            finally
            {
                // This runs even if BeforeDispDetail throws, so the wait cursor never sticks.
                Mouse.OverrideCursor = cusor;
            }
        }
        /// <summary>
        /// イベント：親画面より、閉じるイベントを検知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // 未保存の一鍵入力学習マスタが存在するかチェックし、保存聞き合わせのダイアログを表示
            await this.preClosing(sender, e);

        }
        #endregion イベント
        /// <summary>
        /// 学習マスタExcel出力開始
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async Task<bool> rbtn_LearningExcel_ClickAsync(object sender, RoutedEventArgs e)
        {

            try
            {
                // getMstMainteLcaGakushuData also sets the override cursor and clears it in its
                // own finally block.
                Mouse.OverrideCursor = Cursors.Wait;

                // 一鍵登録マスタのデータを取得する
                var getLcaMste = await this.getMstMainteLcaGakushuData();
                // A null result means the service reported an error, and the user has already been
                // shown a message.
                if (getLcaMste == null)
                {
                    return false;
                }
                // EXCELを出力する
                var forexcel = new O010_LcaGakushuMstExcelOutput(getLcaMste);
                forexcel.ExportMasterData();

            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
            return false;
        }
        /// <summary>
        /// 対象データを取得するメソッドを非同期
        /// </summary>
        public async Task<bool> SearchLCAData()
        {

            try
            {
                // The wait cursor stays up through the request and is cleared only in the finally
                // block, including on the error return.
                Mouse.OverrideCursor = Cursors.Wait;

                // スプレッドの選択行取得の正常処理を一時的に解除する
                ((GcSpreadGrid)this.Spread).SelectionChanged -= Spread_SelectionChanged;
                // 画面情報格納クラスのインスタンスを作成する
                var lca = new WsLca();
                // 選択された明細
                var selectedItems = ((GcSpreadGrid)Spread).SelectedItems.Cast<VmOneClickLCADisp>().ToArray();
                // 選択行に該当する明細
                var meisai = vmLCA.AllMeisaiData
                        .Where(x => selectedItems.Contains(x))
                        .ToArray();
                // Only the grid's selected rows are sent, in AllMeisaiData order; these same
                // objects are updated in place by the loop below.
                lca.LcaMeisaiData = meisai;
                // 使用中の見積明細
                var OChikuData = vmLCA.MeisaiLCACollection.Cast<VmOneClickLCADisp>().ToList();
                // セルRange
                var range = ((GcSpreadGrid)Spread).SelectedRanges.FirstOrDefault();

                int selectRow = vmLCA.AllMeisaiData.IndexOf(selectedItems.FirstOrDefault());

                if (selectRow >= vmLCA.AllMeisaiData.Count)
                {
                    selectRow = OChikuData.Count;
                }

                #region LCA情報取扱データの再取得
                // Web-API Start

                var httpClient = EsHttpClient.Instance;

                // HTTP応答メッセージを取得する
                var response = await httpClient.SendRequestAsync<WsLca>(null, "E010_Mitsumori.svc/GetMatchedLcaDataByLearningMaster", lca);


                // If the service returns no object, lcaSetting may be null, so the status is checked
                // before the loop below uses it.
                var lcaSetting = ServiceUtility.GetResponseObject<IEnumerable<UdtOneClickLCASetting>>(response);

                // ステータスの確認
                string strStatus = ServiceUtility.GetStatus(response);
                // Enum.Parse throws if the status string is not a member of this enum; the
                // SelectionChanged handler is re-attached in the finally block on every path.
                if ((ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST), strStatus) != ServiceStatusConstant.E010_GET_KAMOKUBETSU_SHUKEI_LIST.NONE)
                {
                    // On error, ShukeiData is cleared and false is returned; no row is changed,
                    // because the copy loop has not run yet.
                    MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.ShukeiData = null;
                    return false;
                }
                // For each sent row, the first returned setting with the same KAMOKU_CD is used;
                // if two settings share code A, only the first applies, and rows with no match are
                // left as they were.
                foreach (var item in meisai)
                {
                    var matchLca = lcaSetting.FirstOrDefault(x => x.KAMOKU_CD == item.KAMOKU_CD);
                    if (matchLca != null)
                    {
                        // The nine LCA fields are copied from the setting and overwrite whatever
                        // the row held before.
                        item.LCA_BUI = matchLca.LCA_BUI;
                        item.LCA_BUZAI_NM = matchLca.LCA_BUZAI_NM;
                        item.LCA_BUZAI_CD = matchLca.LCA_BUZAI_CD;
                        item.LCA_TANI = matchLca.LCA_TANI;
                        item.LCA_TANI_HENKO = matchLca.LCA_TANI_HENKO;
                        item.LCA_ATSU = matchLca.LCA_ATSU;
                        item.LCA_ATSU_HENKO = matchLca.LCA_ATSU_HENKO;
                        item.LCA_TANI_KANSAN_KEISU = matchLca.LCA_TANI_KANSAN_KEISU;
                        item.LCA_TAISHO = matchLca.LCA_TAISHO;
                        // Marked as PasteItems marks a pasted row, so saveData sends it; a hierarchy row keeps its code.
                        if (item.UPDATE_CD != VmOneClickLCASetting.UPDATE_CD_SHUKEI_KAISO)
                        {
                            item.UPDATE_CD = item.IS_DUMMY_ROW || item.UPDATE_CD == "I" ? "I" : "U";
                        }
                    }
                }

                // Web-API End	

                #endregion LCA情報取扱データの再取得

                // スプレッドの選択行取得の正常処理を再開
                ((GcSpreadGrid)this.Spread).SelectionChanged += Spread_SelectionChanged;

                // 最初に選択したセル範囲を再選択する
                ((GcSpreadGrid)this.Spread).Select(range, SelectionType.Cells);
                // 詳細画面を開いていない場合は処理を行わない
                if (this.detailWin != null)
                {
                    // 詳細のスプレッドが未選択の場合、先頭セルを選択する
                    if (((GcSpreadGrid)this.detailWin.lcaSpread).SelectedItem == null)
                    {
                        ((GcSpreadGrid)this.detailWin.lcaSpread).Select(new CellRange(0, 0, 1, 1), SelectionType.Cells);
                    }
                    // 明細に設定した伝票年月日(検収日・検収年月の受渡しの為)により、
                    // 詳細の明細種別は、列毎に表示・非表示する。
                    this.detailWin.SetAllAtsuColumns();

                }
            }
            finally
            {
                // Removing and then adding the handler leaves exactly one subscription on every
                // path. On success it was re-attached earlier (one to zero to one), and on the
                // error return it was still detached (zero to zero to one). Re-attaching before
                // the range is reselected means any SelectionChanged raised by that reselection
                // reaches the handler.
                Mouse.OverrideCursor = null;
                // スプレッドの選択行取得の処理を必ず一つだけ登録する
                ((GcSpreadGrid)this.Spread).SelectionChanged -= Spread_SelectionChanged;
                ((GcSpreadGrid)this.Spread).SelectionChanged += Spread_SelectionChanged;
            }
            return true;
        }
        #region メソッド

        /// <summary>
        /// 一鍵入力学習マスタを取得する
        /// </summary>
        /// <returns>一鍵入力学習マスタ情報</returns>
        public async Task<IEnumerable<UdtMstLcaGakushu>> getMstMainteLcaGakushuData()
        {
            try
            {
                // The request sends no body and fetches the whole learning master.
                Mouse.OverrideCursor = Cursors.Wait;

                // HttpClientを取得
                var httpClient = EsHttpClient.Instance;
                // HTTPレスポンスを取得
                var response = await httpClient.SendRequestAsync((System.Windows.Window)null, "E010_Mitsumori.svc/GetLcaGakushuData");
                // 一鍵入力学習マスタ情報取得
                var udtLCA = ServiceUtility.GetResponseObject<IEnumerable<UdtMstLcaGakushu>>(response);

                // ステータスを取得
                var strStatus = ServiceUtility.GetStatus(response);
                // Enum.Parse throws if the status text is not a member of this enum; the finally
                // block still clears the cursor.
                var status = (ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU)Enum.Parse(typeof(ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU), strStatus);
                // 正常以外の場合
                if (status != ServiceStatusConstant.E010_GET_LCA_MST_GAKUSHU.NONE)
                {
                    // Returning null tells the caller, such as the Excel export, to stop without a
                    // second message.
                    MessageBox.Show(this, Message.EZ999_011, Display.DLG_GET_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    return null;
                }
                // 一鍵入力学習マスタ情報の返り地を返す
                return udtLCA;
            }
            finally
            {
                Mouse.OverrideCursor = null;
            }
        }
        #endregion メソッド
        /// <summary>
        /// ウィンドウのクローズ前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Window_Closed(object sender, EventArgs e)
        {
            // ウィンドウのクローズ
            await this.saveData(MessageBoxButton.YesNo, true);

        }

        /// <summary>
        /// コントロールキーとSキーを押下時の保存処理を行う
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void Spread_KeyDown(object sender, KeyEventArgs e)
        {
            // コントロールキーかつSキーを押下したとき
            if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control
                && e.Key == Key.S)
            {
                // ビープ音を止める
                e.Handled = true;
                // 後保存処理
                await this.saveData(MessageBoxButton.YesNo, true);

            }

        }
        /// <summary>
        /// 前処理実行
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// <returns>実行に成功したかを表すフラグ</returns>
        private async Task<bool> preClosing(object sender, CancelEventArgs e)
        {
            // プログラムからのクローズ中の場合は処理しない
            if (_isClosingByProgram)
            {
                // This is the second Close, queued below; the flag lets it finish without asking
                // to save again.
                return true;
            }
            // With no changed rows there is nothing to lose, so the window closes at once.
            if (this.vmLCA.AllMeisaiData == null || !this.vmLCA.AllMeisaiData.Any(x => x.UPDATE_CD == "U" || x.UPDATE_CD == "I" || x.UPDATE_CD == "D"))
            {
                // A null AllMeisaiData also counts as unchanged; saveData still runs, but the
                // close is never cancelled on this path.
                await this.saveData(MessageBoxButton.YesNo, true);
                return true;
            }
            //処理が終わるまでウィンドウを閉じれない様にする
            e.Cancel = true;
            // Setting e.Cancel before this first await matters, because the async void Closing
            // handler returns to WPF at that point and WPF reads Cancel then.
            var result = await this.saveData(MessageBoxButton.YesNo, true);
            // The close is cancelled first; unless the save failed, the window is closed again
            // once the closing handler has returned.
            if (result == null)
            {
                return false;
            }
            // The flag must be set before Close is queued, so the re-entered preClosing returns at
            // once.
            _isClosingByProgram = true;
            // BeginInvoke queues Close on the dispatcher instead of calling it inside the closing
            // sequence.
            this.Dispatcher.BeginInvoke(new Action(this.Close));
            return true;
        }
        /// <summary>
        /// クローズ実行
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        /// <param name="buttons">現在メッセージボタン情報</param>
        /// <returns>実行に成功したかを表すフラグ</returns>
        private async Task<bool> doClosing(object sender, CancelEventArgs e, MessageBoxButton buttons)
        {
            // プログラムからのクローズ中の場合は処理しない
            if (_isClosingByProgram)
            {
                return true;
            }

            // パネルクローズ時はキャンセルボタンを表示しない
            MessageBoxButton msgboxbtn;
            // IsPanelClosing selects YesNo for a panel close; any other close gets YesNoCancel, so
            // the user can stay in the window.
            if (this.IsPanelClosing)
            {
                msgboxbtn = MessageBoxButton.YesNo;
            }
            else
            {
                msgboxbtn = MessageBoxButton.YesNoCancel;
            }

            // A null result from saveData is treated as failure or cancel, and any other value
            // lets the close go ahead.
            var result = await this.saveData(msgboxbtn, true);
            // e.Cancel is set here only after the await has completed.
            if (result == null)
            {
                // 処理NG時 
                e.Cancel = true;
                return false;
            }
            else
            {
                // With the flag set, later calls to doClosing or preClosing return true without
                // prompting again.
                _isClosingByProgram = true;
            }

            return true;
        }
    }
}
