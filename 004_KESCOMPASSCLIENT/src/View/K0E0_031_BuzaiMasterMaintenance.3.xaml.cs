using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Collections.Concurrent;
using System.Windows;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid;
using GC_CLIENT_CUSTOM;
using Newtonsoft.Json;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using IG_CLIENT_CUSTOM;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_031_BuzaiMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_031_BuzaiMasterMaintenance : K000_BaseMasterMaintenance
    {
        #region ボタン処理


        /// <summary>
        /// セル変更時発火（updateMasterFlg利用可能状態にする）
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Only the row selected in the active grid is checked, so an edit that leaves the
            // selection on another row decides the flag by that row's UPDATE_CD.
            var activeSpread = this.activeSpread;
            string updCd = null;

            if (activeSpread == this.panel.buzaiMeishoSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiMeisho;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiDetailSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiDetail;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiTekiyoSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiTekiyo;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }
            else if (activeSpread == this.panel.buzaiTankaSpread)
            {
                var item = ((GcSpreadGrid)activeSpread).SelectedItem as UdtMstBuzaiTanka;
                if (item != null)
                {
                    updCd = item.UPDATE_CD;
                }
            }

            // 編集対象に変更がある場合
            if (updCd != null)
            {
                // 画面項目修正後は更新可能とする
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// スプレッドの行編集終了時に編集内容を確定する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_RowEditEnded(object sender, SpreadRowEditEndedEventArgs e)
        {
            // Ending a row edit also commits any pending cell edit in whichever grid is active,
            // not only the sender.
            this.CommitMstData();
        }

        /// <summary>
        /// アクティブなスプレッドのセル編集・行編集を確定する
        /// </summary>
        protected override void CommitMstData()
        {
            // セルの編集終了
            this.activeSpread.CommitCellEdit(true);
            // 行の編集終了
            this.activeSpread.CommitRowEdit(true);
        }

        /// <summary>
        /// spreadの新規行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            // The snapshot is taken before the new row is initialised, so undo restores the list
            // as it was without the added row.
            this.MakingUndoList();

            // Each grid's new item is cast to that grid's row type; the casts hold only while each
            // grid is bound to the matching collection.
            var spread = sender as KSpreadGrid;
            if (spread == this.panel.buzaiMeishoSpread)
            {
                var item = ((UdtMstBuzaiMeisho)e.NewItem);
                this.initNewBuzaiMeisho(item);
            }
            else if (spread == this.panel.buzaiDetailSpread)
            {
                var item = (UdtMstBuzaiDetail)e.NewItem;
                this.initNewBuzaiDetail(item);
            }
            else if (spread == this.panel.buzaiTekiyoSpread)
            {
                var item = (UdtMstBuzaiTekiyo)e.NewItem;
                this.initNewBuzaiTekiyo(item);
            }
            else if (spread == this.panel.buzaiTankaSpread)
            {
                var item = (UdtMstBuzaiTanka)e.NewItem;
                this.initNewBuzaiTanka(item);
            }
            // Adding a row always enables updating, even if the new row is never edited.
            this.updateMasterFlg = true;
        }

        #endregion

        #region アンドゥ・リドゥ

        /// <summary>
        /// Undo実施
        /// </summary>
        public override void UndoMasterData()
        {
            // Undo acts on the grid that is active now, whichever grid the snapshot was taken
            // from; the cast throws if the popped snapshot is a different collection type.
            if (this.UndoList.Count > 0)
            {
                IEnumerable itemsSource = null;
                if (this.activeSpread == this.panel.buzaiMeishoSpread)
                {
                    // The current list goes onto the redo stack before it is replaced, so redo can
                    // return to it.
                    this.MyRedoPush(this.boundBuzaiMeishoList);
                    this.boundBuzaiMeishoList = (ObservableCollection<UdtMstBuzaiMeisho>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiMeishoList)
                    {
                        // The restored list holds different row objects from the ones on screen,
                        // so change handlers are attached again or edits to restored rows would go
                        // unnoticed.
                        item.PropertyChanged += buzaiMeisho_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiMeishoList;
                }
                else if (this.activeSpread == this.panel.buzaiDetailSpread)
                {
                    this.MyRedoPush(this.boundBuzaiDetailList);
                    this.boundBuzaiDetailList = (ObservableCollection<UdtMstBuzaiDetail>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiDetailList)
                    {
                        item.PropertyChanged += buzaiDetail_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiDetailList;
                }
                else if (this.activeSpread == this.panel.buzaiTekiyoSpread)
                {
                    this.MyRedoPush(this.boundBuzaiTekiyoList);
                    this.boundBuzaiTekiyoList = (ObservableCollection<UdtMstBuzaiTekiyo>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiTekiyoList)
                    {
                        item.PropertyChanged += buzaiTekiyo_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiTekiyoList;
                }
                else if (this.activeSpread == this.panel.buzaiTankaSpread)
                {
                    this.MyRedoPush(this.boundBuzaiTankaList);
                    this.boundBuzaiTankaList = (ObservableCollection<UdtMstBuzaiTanka>)this.MyUndoPop();
                    foreach (var item in this.boundBuzaiTankaList)
                    {
                        item.PropertyChanged += buzaiTanka_PropertyChanged;
                    }
                    itemsSource = this.boundBuzaiTankaList;
                }
                // The active cell is read before ItemsSource is swapped, because rebinding resets
                // the position.
                var currentCell = ((GcSpreadGrid)this.activeSpread).ActiveCellPosition;
                ((GcSpreadGrid)this.activeSpread).ItemsSource = itemsSource;
                // The old position is kept only if the restored list still has that row; otherwise
                // the cursor goes to TOP_LEFT_CELL.
                if (((GcSpreadGrid)this.activeSpread).RowCount > currentCell.Row && currentCell != CellPosition.Empty)
                {
                    // 常に左上に戻る挙動を改善、直前でいた位置に戻る
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = currentCell;
                }
                else
                {
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = TOP_LEFT_CELL;
                }
                // Undoリストがなくなったときに、Undoボタンをグレーアウトする
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    // With nothing left to undo, the screen counts as unchanged unless undoFlg is
                    // set.
                    if (!this.undoFlg)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo実施
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                IEnumerable itemsSource = null;
                // The current state is pushed onto the undo list before the redo snapshot replaces
                // it, so the redo can itself be undone.
                this.MakingUndoList();
                // Redo picks the list by selected tab while undo picks it by active grid; the two
                // must name the same table or the wrong collection is rebound.
                if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiMeisho)
                {
                    this.boundBuzaiMeishoList = (ObservableCollection<UdtMstBuzaiMeisho>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiMeishoList)
                    {
                        item.PropertyChanged += buzaiMeisho_PropertyChanged;
                        // A redone list holding any row with an UPDATE_CD makes the screen
                        // updatable again; the flag is never cleared here.
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiMeishoList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiDetail)
                {
                    this.boundBuzaiDetailList = (ObservableCollection<UdtMstBuzaiDetail>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiDetailList)
                    {
                        item.PropertyChanged += buzaiDetail_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiDetailList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiTekiyo)
                {
                    this.boundBuzaiTekiyoList = (ObservableCollection<UdtMstBuzaiTekiyo>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiTekiyoList)
                    {
                        item.PropertyChanged += buzaiTekiyo_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiTekiyoList;
                }
                else if (this.panel.buzaiTab.SelectedItem == this.panel.buzaiTanka)
                {
                    this.boundBuzaiTankaList = (ObservableCollection<UdtMstBuzaiTanka>)this.MyRedoPop();
                    foreach (var item in this.boundBuzaiTankaList)
                    {
                        item.PropertyChanged += buzaiTanka_PropertyChanged;
                        if (!string.IsNullOrEmpty(item.UPDATE_CD) && !this.updateMasterFlg)
                        {
                            this.updateMasterFlg = true;
                        }
                    }
                    itemsSource = this.boundBuzaiTankaList;
                }
                // Same restore rule as undo: keep the previous cell if the row still exists, else
                // move to the top left.
                var currentCell = ((GcSpreadGrid)this.activeSpread).ActiveCellPosition;
                ((GcSpreadGrid)this.activeSpread).ItemsSource = itemsSource;
                if (((GcSpreadGrid)this.activeSpread).RowCount > currentCell.Row && currentCell != CellPosition.Empty)
                {
                    // 常に左上に戻る挙動を改善、直前でいた位置に戻る
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = currentCell;
                }
                else
                {
                    ((GcSpreadGrid)this.activeSpread).ActiveCellPosition = TOP_LEFT_CELL;
                }

                // The redo buttons are greyed out only once the redo list is empty; they are not
                // re-enabled here.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
            }
        }

        #endregion

        #region ソート・フィルタ・リサイズ

        /// <summary>
        /// ソート
        /// </summary>
        public override void SortMasterData()
        {
            // ボタンが選択された
            if (((System.Windows.Controls.Primitives.ToggleButton)this.sort).IsChecked == true)
            {
                ((GcSpreadGrid)this.activeSpread).CanUserSortColumns = true;
                // Turning sorting on only lets the user sort; no order is applied until a column
                // header is used.
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_ON;
            }
            // ボタンが解除された
            else
            {
                ((GcSpreadGrid)this.activeSpread).CanUserSortColumns = false;
                ((GcSpreadGrid)this.activeSpread).SortDescriptions.Reset();
                this.sort.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_SORT_OFF;
            }
        }

        /// <summary>
        /// 絞込
        /// </summary>
        public override void FilterMasterData()
        {
            if (((System.Windows.Controls.Primitives.ToggleButton)this.filter).IsChecked == true)
            {
                ((GcSpreadGrid)this.activeSpread).CanUserFilterColumns = true;
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_ON;
            }
            else
            {
                ((GcSpreadGrid)this.activeSpread).CanUserFilterColumns = false;
                ((GcSpreadGrid)this.activeSpread).FilterDescriptions.Clear();
                this.filter.Caption = K_ESCOMPASS_CLIENT.Resource.Display.BTN_FILTER_OFF;
            }
        }

        #endregion

        #region DB更新

        /// <summary>
        /// 部材名称・部材明細・部材摘要テーブルの更新
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            bool result = true;
            // バリデーションチェック
            bool errFlg = false;
            // This flag and errPKmes are shared by the name and detail checks; a detail duplicate
            // overwrites a name duplicate's code.
            bool isPK重複 = false;
            string errPKmes = "";

            // 部材名称
            var buzaiMeishoNotNullCount = this.checkBuzaiMeishoNotNull();
            // Each required-field check runs twice; the message choice below uses the count from
            // the first call.
            if (this.checkBuzaiMeishoNotNull() != 0)
            {
                errFlg = true;
            }
            else
            {
                // The duplicate check runs only when no name row lacks a MEISHO_CD.
                isPK重複 = false;
                // 重複チェック
                var tmp_buzaiMeishoPkNameList = this.checkBuzaiMeishoPrimaryKey(this.boundBuzaiMeishoList);
                if (tmp_buzaiMeishoPkNameList != null)
                {
                    // PK重複エラー用
                    errFlg = true;
                    isPK重複 = true;
                    errPKmes = tmp_buzaiMeishoPkNameList.MEISHO_CD;
                }
            }

            // 部材明細
            var buzaiDetailNotNullCount = this.checkBuzaiDetailNotNull();
            if (this.checkBuzaiDetailNotNull() != 0)
            {
                errFlg = true;
            }
            else
            {
                // 重複チェック
                var tmpBuzaiDetailPkList = this.checkBuzaiDetailPrimaryKey(this.boundBuzaiDetailList);
                if (tmpBuzaiDetailPkList != null)
                {
                    // PK重複エラー用
                    errFlg = true;
                    isPK重複 = true;
                    errPKmes = tmpBuzaiDetailPkList.MEISHO_CD;
                }
            }

            // 部材摘要
            var buzaiTekiyoNotNullCount = this.checkBuzaiTekiyoNotNull();
            // Summary rows get the required-field check only, with no duplicate check at this
            // stage.
            if (this.checkBuzaiTekiyoNotNull() != 0)
            {
                errFlg = true;
            }

            // Only one message is shown per attempt, chosen from the name-table count and the
            // duplicate flag in that order.
            if (errFlg)
            {
                if (buzaiMeishoNotNullCount > 0)
                {
                    await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材明細テーブル"), "");
                }
                else if (isPK重複)
                {
                    if (buzaiMeishoNotNullCount > 0)
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材明細テーブル"), "");
                    }
                    else
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_024.Replace("{REC}", "部材明細テーブル の" + errPKmes + ""), "");
                    }
                }
                else
                {
                    if (buzaiMeishoNotNullCount > 0)
                    {
                        await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材摘要テーブル"), "");
                    }
                    else if (isPK重複)
                    {
                        if (buzaiMeishoNotNullCount > 0)
                        {
                            await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_020.Replace("{REC}", "部材摘要テーブル"), "");
                        }
                        else
                        {
                            await this.MessageBoxShowErrorAsync(K_ESCOMPASS_COMMON_LIB.Message.Info.INFO_024.Replace("{REC}", "部材摘要テーブル の" + errPKmes + ""), "");
                        }
                    }
                }
                // Nothing is sent while any check fails.
                return false;
            }
            //更新メッセージ
            var result_msg = await this.DialogBoxShowYesNoAsync(KCommonTools.GetMessage("mes1061", strMasterNm[11]), "mes1061");
            // Only No stops here; any other result proceeds to the update like Yes.
            switch (result_msg)
            {
                case MessageBoxResult.Yes:
                    break;
                case MessageBoxResult.No:
                    return false;
            }
            // The busy cursor stays for the whole block and goes back when it is disposed,
            // including on exceptions.
            using (new SYMETEC_CLIENT_CUSTOM.KCursor())
            {
                result = true;
                // 編集対象があれば確定
                this.activeSpread.CommitCellEdit(true);
                this.activeSpread.CommitRowEdit(true);

                // Each update task starts when its method is called here, so the three tables are
                // sent concurrently, not in sequence; unit prices are not part of this update.
                Task<bool>[] tasks = new Task<bool>[]
                    {
                        this.updateBuzaiMeisho(),
                        this.updateBuzaiDetail(),
                        this.updateBuzaiTekiyo()
                    };

                // Each update method catches its own exceptions and returns false, so WhenAll does
                // not throw for those failures.
                await Task.WhenAll(tasks);

                // After WhenAll every task is complete, so only the returned values decide whether
                // the success messages appear.
                if (tasks.All(t => t.IsCompleted && t.Result))
                {
                    await this.DialogBoxShowInfoAsync(K_ESCOMPASS_COMMON_LIB.Resource.Message.Info.INFO_028.Replace("{REC}", "部材明細テーブル"), "");

                    await this.DialogBoxShowInfoAsync(K_ESCOMPASS_COMMON_LIB.Resource.Message.Info.INFO_028.Replace("{REC}", "部材摘要テーブル"), "");
                }
            }

            // 終了処理
            if (result)
            {
                // The screen closes whenever result is true; result is set to true before the
                // updates and the task results do not change it.
                this.Close();
            }

            return result;
        }

        /// <summary>
        /// 部材名称テーブルの登録・更新
        /// </summary>
        /// <param name="buzaiMeishoList"></param>
        /// <returns></returns>
        private async Task<bool> editBuzaiMeisho(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList)
        {
            bool result = false;
            try
            {
                // 部材名称CDごとの件数を集計する
                var array = buzaiMeishoList.GroupBy(
                                buzaiMeisho => buzaiMeisho.MEISHO_CD).Select
                                (g => new { key = g.Key, count = g.Count() });
                // Rows are grouped by MEISHO_CD, so rows with a null or equal code fall into one
                // group and count as duplicates.
                if (array.Any(item => item.count > 1))
                {
                    // 部材名称CDが属する行を取得（2件以上同じやつがでてくるので、最初のやつをとってくるのみ）
                    var err = from errKey in array
                              join item in buzaiMeishoList
                              on errKey.key equals item.MEISHO_CD
                              orderby item.DISP_NO ascending
                              where errKey.count > 1
                              select item;

                    UdtMstBuzaiMeisho testbuzaimeisho = err.First();

                    // 重複エラー
                    // [データを確認して、該当箇所を修正してください。、 (   )行目の (MEISHO_CD = ) が一意制約に違反しています]
                    await this.MessageBoxShowErrorAsync(KCommonTools.GetMessage("mes1047",
                        testbuzaimeisho.DISP_NO.ToString(),
                        "MEISHO_CD = " + testbuzaimeisho.MEISHO_CD));
                    // A duplicate is reported and the row is shown, but the method returns true
                    // without sending anything.
                    result = true;

                    // 行移動
                    var index = this.boundBuzaiMeishoList.IndexOf(testbuzaimeisho);
                    this.panel.buzaiMeishoSpread.ScrollIntoView(index, 0);
                }
                else
                {
                    // エンティティを作成
                    List<UdtMstBuzaiMeisho> sendData = new List<UdtMstBuzaiMeisho>(buzaiMeishoList);
                    // このリクエストのBODYを作成する。
                    BuzaiMeishoInsertUpdateRequest helper = new BuzaiMeishoInsertUpdateRequest()
                    {
                        data = JsonConvert.SerializeObject(sendData)
                    };

                    // リクエストを作成する。
                    var request = new HttpRequestMessage(HttpMethod.Post, "api/Master/BuzaiMeishoMaster")
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(helper), Encoding.UTF8, "application/json")
                    };

                    // リクエストをデータベースに送信して、その結果を取得する(※ 身勝手なデータベース直接操作の防止のために、サーバーを介する必要がある。専用アクションを実行する)
                    using (var response = await Request.Client.SendAsync(request))
                    {
                        // HTTPリクエストが失敗していた場合
                        if (!response.IsSuccessStatusCode)
                        {
                            // Any non-success status is raised as KServerException and handled by
                            // the general catch below.
                            throw new KServerException(response);
                        }

                        // HTTPリクエストが成功していた場合は、DBからの処理結果を受け取る。
                        var responseContent = await response.Content.ReadAsStringAsync();

                        // データベースの更新確定後に、疎通確認を再実行することで、キャッシュを更新する
                        await App.ClientData.TaskConnectCheck;
                    }

                    // 最終処理
                    this.ReSetRowNo(this.panel.buzaiMeishoSpread, ((UdtMstBuzaiMeisho)this.boundBuzaiMeishoList.First()).GetType(), new string[] { "MEISHO_CD" });
                    result = true;
                }
            }
            catch (KFaildResponseException)
            {
                result = false;
                return result;
            }
            catch (ERR_002_UPDATE)
            {
                result = false;
                // An update conflict gives an information dialog rather than the error message.
                await this.DialogBoxShowInfoAsync(Resource.Message.Info.INFO_006);
            }
            catch (Exception ex)
            {
                result = false;
                Debug.WriteLine(ex.StackTrace);
                this.LoggingManagerDebug("例外発生：" + ex.Message);
                this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 部材名称テーブルの入力値チェック
        /// </summary>
        private int checkBuzaiMeishoNotNull()
        {
            // 登録データ存在チェック
            var array = this.boundBuzaiMeishoList.Where(item => String.IsNullOrEmpty(item.MEISHO_CD));
            // Counts name rows with an empty MEISHO_CD; any count above zero blocks the update.
            return array.Count();
        }

        /// <summary>
        /// 部材名称テーブルの入力値PK重複チェック
        /// </summary>
        private UdtMstBuzaiMeisho checkBuzaiMeishoPrimaryKey(IEnumerable<UdtMstBuzaiMeisho> buzaiMeishoList)
        {
            // エラーメッセージ用
            UdtMstBuzaiMeisho retList = null;

            // チェック用データ抽出
            var array = buzaiMeishoList.GroupBy(
                buzaiMeisho => buzaiMeisho.MEISHO_CD).Select
                (g => new { key = g.Key, count = g.Count() });
            if (array.Any(item => item.count > 1))
            {
                // 検出時は検出名称CDを返却
                foreach (var errKey in array)
                {
                    // 最初に重複しているものを返してみる
                    if (errKey.count > 1)
                    {
                        // Only MEISHO_CD is filled in; the returned object exists just to carry
                        // the code into the message.
                        retList = new UdtMstBuzaiMeisho()
                        {
                            MEISHO_CD = errKey.key
                            // 仮計算上不要、エラーメッセージのためだけのもの
                        };

                        return retList;
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// 部材明細マスタ登録・更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateBuzaiDetail()
        {
            bool result = false;
            do
            {
                try
                {
                    // データの削除用データ抽出
                    var deleteRow = (from item in this.boundBuzaiDetailList
                                     where Utilities.IsNull(item.UPDATE_CD) && (!Utilities.IsNull(item.INSERT_CD))
                                     // 減少データのみが対象、UPDATE_CDがNULL、更新日は入っている
                                     select item).Count();

                    // 入力されたデータ抽出
                    var selectedData = from x in this.boundBuzaiDetailList
                                       where !Utilities.IsNull(x.UPDATE_CD) || (!Utilities.IsNull(x.INSERT_CD) && !Utilities.IsNull(x.DELETE_FLG) && x.DELETE_FLG == 1)
                                       select x;

                    // 新規入力行のデータを取得して、削除行のフラグを調整する
                    var addData = selectedData.Where(x => x.WORK_KANRI_CD == null && x.INSERT_CD == null && x.INSERT_DBTS == null && x.UPDATE_CD == null && x.UPDATE_DBTS == null && x.DELETE_FLG != 1).Count();
                    foreach (var item in selectedData)
                    {
                        item.DELETE_FLG = 0;
                    }
                    for (int i = 0; i < addData; i++)
                    {
                        // As with names, ElementAt re-runs the deferred query, so the rows set to
                        // 1 are the first addData rows that still match after the reset.
                        selectedData.ElementAt(i).DELETE_FLG = 1;
                    }

                    // 既存で削除した行と、新規で追加して削除した行は除外
                    var validDatas = selectedData.Where(x => x.WORK_KANRI_CD != null || x.INSERT_CD != null || x.INSERT_DBTS != null || x.UPDATE_CD != null || x.UPDATE_DBTS != null || x.DELETE_FLG == 1);

                    // 削除対象データ
                    var deleteData = this.boundBuzaiDetailList.Where(x => x.DELETE_FLG == 2);

                    // 重複データの確認
                    var editBuzaiDetailResult = await this.editBuzaiDetail(validDatas);
                    // 削除対象データがなかった場合、処理は完了となる
                    if (deleteRow == 0 && deleteData.Count() == 0)
                    {
                        result = editBuzaiDetailResult;
                    }
                    else
                    {
                        // 削除対象データ
                        if (this.DeleteMasterData(selectedData, this.strMasterNm[8]))
                        {
                            result = editBuzaiDetailResult && true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                    await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
                }
            } while (false);
            return result;
        }


        /// <summary>
        /// 部材明細マスタ登録・更新処理
        /// </summary>
        /// <returns>成功した場合はtrue</returns>
        private async Task<bool> editBuzaiDetail(IEnumerable<UdtMstBuzaiDetail> buzaiDetailList)
        {
            bool result = false;
            try
            {

                // 部材名称CD・部材摘要CDごとの件数を集計する
                var array = buzaiDetailList.GroupBy(
                                buzaiMeisho => new { buzaiMeisho.MEISHO_CD, buzaiMeisho.TEKIYO_CD }).Select
                                (g => new { key = g.Key, count = g.Count() });
                if (array.Any(item => item.count > 1))
                {
                    // 部材名称CDと部材適用CDが属する行を取得（2件以上同じやつがでてくるので、最初のやつをとってくるのみ）
                    var err = from errKey in array
                              join item in buzaiDetailList
                              on new { errKey.key.MEISHO_CD, errKey.key.TEKIYO_CD } equals new { item.MEISHO_CD, item.TEKIYO_CD }
                              orderby item.DISP_NO ascending
                              where errKey.count > 1
                              select item;

                    UdtMstBuzaiDetail testbuzaimeisho = err.First();

                    // 重複エラー
                    await this.MessageBoxShowErrorAsync(KCommonTools.GetMessage("mes1047",
                        testbuzaimeisho.DISP_NO.ToString(),
                        "MEISHO_CD = " + testbuzaimeisho.MEISHO_CD + ", TEKIYO_CD =" + testbuzaimeisho.TEKIYO_CD));
                    // As for names, a duplicate returns true without sending.
                    result = true;

                    // 行移動
                    var index = this.boundBuzaiDetailList.IndexOf(testbuzaimeisho);
                    this.panel.buzaiDetailSpread.ScrollIntoView(index, 0);
                }
                else
                {
                    // エンティティを作成
                    List<UdtMstBuzaiDetail> sendData = new List<UdtMstBuzaiDetail>(buzaiDetailList);
                    // このリクエストのBODYを作成する。
                    BuzaiDetailInsertUpdateRequest helper = new BuzaiDetailInsertUpdateRequest()
                    {
                        data = JsonConvert.SerializeObject(sendData)
                    };

                    // リクエストを作成する。
                    var request = new HttpRequestMessage(HttpMethod.Post, "api/Master/BuzaiDetailMaster")
                    {
                        Content = new StringContent(JsonConvert.SerializeObject(helper), Encoding.UTF8, "application/json")
                    };
                    using (var response = await Request.Client.SendAsync(request))
                    {
                        // HTTPリクエストが失敗していた場合
                        if (!response.IsSuccessStatusCode)
                        {
                            throw new KServerException(response);
                        }

                        // HTTPリクエストが成功していた場合は、DBからの処理結果を受け取る。
                        var responseContent = await response.Content.ReadAsStringAsync();

                        // データベースの更新確定後に、疎通確認を再実行することで、キャッシュを更新する
                        await App.ClientData.TaskConnectCheck;
                    }

                    // Renumbering is keyed on MEISHO_CD only, even though the detail key is the
                    // code pair.
                    this.ReSetRowNo(this.panel.buzaiDetailSpread, ((UdtMstBuzaiDetail)this.boundBuzaiDetailList.First()).GetType(), new string[] { "MEISHO_CD" });
                    result = true;
                }
            }
            catch (KFaildResponseException)
            {
                result = false;
                return result;
            }
            catch (ERR_002_UPDATE)
            {
                result = false;
                await this.DialogBoxShowInfoAsync(Resource.Message.Info.INFO_006);
            }
            catch (Exception ex)
            {
                result = false;
                Debug.WriteLine(ex.StackTrace);
                this.LoggingManagerDebug("例外発生：" + ex.Message);
                this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
            }
            return result;
        }

        /// <summary>
        /// 部材明細テーブル入力値チェック
        /// </summary>
        private int checkBuzaiDetailNotNull()
        {
            // 登録データ存在チェック
            var array = (this.boundBuzaiDetailList.Where(item =>
                                                     String.IsNullOrEmpty(item.MEISHO_CD) ||
                                                     String.IsNullOrEmpty(item.TEKIYO_CD) ||
                                                     String.IsNullOrEmpty(item.TANI_CD) ||
                                                     item.SOZAI_KIKI_KBN == null ||
                                                     item.MOTO_MEISAI_KIN_UCHI_KBN == null ||
                                                     item.TEI_MEISAI_KIN_UCHI_KBN == null ||
                                                     item.MEISAI_SHUBETSU_KBN == null ||
                                                     item.KEI_KBN == null ||
                                                     item.KEISAN_BUNKI_KBN == null ||
                                                     string.IsNullOrEmpty(item.HASU_CHOSEI_CD) ||
                                                     item.KUMIAWASE_BUZAI_FLG == null ||
                                                     string.IsNullOrEmpty(item.KIN_HASU_CHOSEI_CD) ||
                                                     item.SURYO_KETA_KBN == null ||
                                                     item.FUKUGO_TAISHOGAI_FLG == null ||
                                                     item.KAI_SHUBETSU_KBN == null)).Count();

            return array;
        }

        /// <summary>
        /// 部材明細テーブル入力値重複チェック
        /// </summary>
        private UdtMstBuzaiDetail checkBuzaiDetailPrimaryKey(IEnumerable<UdtMstBuzaiDetail> buzaiDetailList)
        {
            // エラーメッセージ用
            UdtMstBuzaiDetail retList = null;

            // チェック用データ抽出
            var array = buzaiDetailList.GroupBy(
                buzaiMeisho => new { buzaiMeisho.MEISHO_CD, buzaiMeisho.TEKIYO_CD }).Select
                (g => new { key = g.Key, count = g.Count() });
            if (array.Any(item => item.count > 1))
            {
                // 検出時は検出名称CD・検出摘要CDを返却
                foreach (var errKey in array)
                {
                    // 最初に重複しているものを返してみる
                    if (errKey.count > 1)
                    {
                        // The returned object carries only the duplicated code pair, for the
                        // message.
                        retList = new UdtMstBuzaiDetail()
                        {
                            MEISHO_CD = errKey.key.MEISHO_CD,
                            TEKIYO_CD = errKey.key.TEKIYO_CD
                            // 仮計算上不要、エラーメッセージのためだけのもの
                        };

                        return retList;
                    }
                }
            }

            return retList;
        }


        /// <summary>
        /// 部材摘要テーブルの登録・更新
        /// </summary>
        /// <returns></returns>
        private async Task<bool> updateBuzaiTekiyo()
        {
            bool result = false;
            do
            {
                try
                {
                    // 入力補正を行う
                    foreach (UdtMstBuzaiTekiyo buzaiTekiyo in this.boundBuzaiTekiyoList)
                    {
                        // Both codes are zero-padded into their _STR fields when one character
                        // long, e.g. "7" becomes "07".
                        if (KCommonTools.Trim(buzaiTekiyo.MEISHO_CD).Length == 1)
                        {
                            buzaiTekiyo.MEISHO_CD_STR = "0" + buzaiTekiyo.MEISHO_CD;
                        }
                        if (KCommonTools.Trim(buzaiTekiyo.TEKIYO_CD).Length == 1)
                        {
                            buzaiTekiyo.TEKIYO_CD_STR = "0" + buzaiTekiyo.TEKIYO_CD;
                        }
                    }

                    // データの削除用データ抽出(DBにデータはあったが更新日は空かどうか、削除フラグでデリートされたデータは明細テーブルから消える)
                    var deleteBuzaiTekiyoList = from item in this.boundBuzaiTekiyoList
                                                where Utilities.IsNull(item.UPDATE_CD) && (!Utilities.IsNull(item.INSERT_CD))
                                                select item;

                    foreach (UdtMstBuzaiTekiyo buzaiTekiyo in deleteBuzaiTekiyoList)
                    {
                        // Loaded rows whose UPDATE_CD is now empty are marked UPDATE_FLG = 2, as
                        // for names.
                        buzaiTekiyo.UPDATE_FLG = 2;
                    }

                    // 入力されたデータ抽出
                    var selectedBuzaiTekiyoList = from x in this.boundBuzaiTekiyoList
                                                  where !Utilities.IsNull(x.UPDATE_CD) || (!Utilities.IsNull(x.INSERT_CD) && !Utilities.IsNull(x.DELETE_FLG) && x.DELETE_FLG == 1)
                                                  select x;

                    // 新規入力行のデータを取得して、削除行のフラグを調整する
                    var addData = selectedBuzaiTekiyoList.Where(x => x.INSERT_CD == null && x.DELETE_FLG != 1).Count();
                    foreach (var item in selectedBuzaiTekiyoList)
                    {
                        // 新規行の場合は1、削除行(画面から削除、DB未登録)の場合は0、
                        // 削除行(画面から削除、DB登録行)は行削除が必要なので2にしておく。
                        item.DELETE_FLG = 0;
                    }
                    for (int i = 0; i < addData; i++)
                    {
                        // ElementAt re-runs the deferred query each time, as in the name update.
                        selectedBuzaiTekiyoList.ElementAt(i).DELETE_FLG = 1;
                    }

                    // エラーチェック用
                    var validBuzaiTekiyoList = selectedBuzaiTekiyoList.Where(x => x.DELETE_FLG < 2);

                    // 重複データの確認
                    if (validBuzaiTekiyoList.Count() > 0)
                    {
                        result = await this.editBuzaiTekiyo(validBuzaiTekiyoList);
                    }

                    // 削除対象データがなかった場合、処理は完了となる
                    if ((selectedBuzaiTekiyoList.Count() == 0) || (result && this.errFlg == 3 && this.cancelErrFlg))
                    {
                        result = true;
                    }
                    else
                    {
                        // The & makes DeleteMasterData run even when the save step returned false.
                        result = result & this.DeleteMasterData(selectedBuzaiTekiyoList, this.strMasterNm[10]);
                    }
                }
                catch (Exception ex)
                {
                    result = false;
                    this.LoggingManagerError(ex.Message, this.ApplicationTitle, ex);
                    await this.MessageBoxShowErrorAsync(Message.Error.ERROR_012.Replace("{0}", ex.Message));
                }
            } while (false);
            return result;
        }


        /// <summary>
        /// Counts summary rows missing either code or DISP_NO; any count above zero blocks the
        /// update.
        /// </summary>
        private int checkBuzaiTekiyoNotNull()
        {
            // 登録データ存在チェック
            var array = this.boundBuzaiTekiyoList.Where(item => String.IsNullOrEmpty(item.MEISHO_CD) || String.IsNullOrEmpty(item.TEKIYO_CD) || item.DISP_NO == null);

            return array.Count();
        }

        #endregion
    }
}
