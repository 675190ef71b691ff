/*
 * Reloads the per-building (棟) summary screen from the database and dispatches its button clicks.
 * ReadDbData fetches the summary for the current BUKEN_NO, stores it in
 * munebetsuShukeihyoBindData, rebuilds the list and work-item data, loads the work-item list, adds
 * one spread column block per building, and closes the window when that list is empty.
 * KButton_Click switches on the clicked button's Name and either updates the shared screen state
 * (the munebetsuTotal spread, munebetsuShukeihyoKojiKomokuRet and the building-keyed
 * dictionaries), starts Excel output, or runs a database transaction. Both methods share the same
 * fields, so columns and dictionaries removed by a click stay removed until the next reload.
 */
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.Utility;
using SYMETEC_CLIENT_CUSTOM;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Drawing;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Collections;
using GC_CLIENT_CUSTOM;
using GrapeCity.Windows.SpreadGrid;
using JalvoRia.ExcelCreator.Xlsx;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// G040_010_Mune_Betsu_Shukeihyo.xaml の相互作用ロジック
    /// </summary>
    public partial class G040_010_Munebetsu_Shukeihyo : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {

        #region ページ再ロード部分の処理
        /// <summary>
        /// Load
        /// </summary>
        /// <returns></returns>
        private async Task ReadDbData()
        {
            #region 共通処理

            // The summary is looked up by the project's BUKEN_NO; a null result ends the reload
            // before any bound data is replaced, so the screen keeps what it showed before.
            var infData = await UtilGetFkData.GetMunebetsuShukeihyoInfAsync(this.ioProjectBukenInf.BUKEN_NO);
            if (infData == null)
            {
                return;
            }
            //------------------------------
            // 棟別集計表情報
            //------------------------------
            {
                this.munebetsuShukeihyoBindData = infData;
                // ResultRowCount is the number of building entries, e.g. three entries in
                // VmMunebetsuShukeiInf1 give 3.
                this.munebetsuShukeihyoBindData.ResultRowCount = this.munebetsuShukeihyoBindData.VmMunebetsuShukeiInf1.Count();
            }

            // Clearing runs before initShukeiList, so the list is rebuilt only after
            // munebetsuShukeihyoBindData has been replaced above.
            clearShukeiList();
            this.initShukeiList();

            //------------------------------
            // 棟別集計表工事工項目情報
            //------------------------------
            GetMunebetsuShukeihyoKojiKomokuData();


            //------------------------------
            // 工事項目リスト読込
            //------------------------------
            var readGetKojiKomokuList = await UtilAttributeRefer.GetKojiKomokuListAsync(ioProjectBukenInf);
            // A null list stops the reload here, after the bind data and the list were already
            // refreshed, so no building columns are added and the grid is not filled.
            if (readGetKojiKomokuList == null)
            {
                return;
            }
            // Kept in a field so later steps of the screen work from the list loaded by this
            // reload.
            this.munebetsuShukeiListRet = readGetKojiKomokuList;


            #endregion
            #region 棟別集計表初期表示部分の処理


            //-----------------------------
            // 該当する本体工事項目情報が存在した場合棟N〇の列追加
            //-----------------------------
            if (infData.VmMunebetsuShukeiInf1.Count() != 0)
            {
                // One flag per building entry is built, all true; e.g. three entries give [true,
                // true, true], which addSpreadColumn receives.
                int columnMuneCount = infData.VmMunebetsuShukeiInf1.Count();
                List<bool> isContainsKojiKomoku = new List<bool>();
                for (int i = 0; i < columnMuneCount; i++)
                {
                    isContainsKojiKomoku.Add(true);
                }

                this.addSpreadColumn(isContainsKojiKomoku);
            }

            //-----------------------------
            // グリッドビューに工項目一覧表示
            //-----------------------------

            GetKojiKomokuItemList();

            //-----------------------------
            // 工事項目削除ボタンを、工事項目未設定時は非活性に設定
            //-----------------------------
            this.delete.IsEnabled = false;

            //-----------------------------
            // 少し待機する
            //-----------------------------
            KCommon.Sleep1000();

            #endregion



            #region 工事項目リスト取得

            // 工事項目リストのレコード数が0件の場合
            if (readGetKojiKomokuList.Count() <= 0)
            {
                // An empty work-item list is checked only after columns, grid and the wait have
                // run; the user is told there is nothing to summarize and the window closes.
                MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_NO_TOUBETSU_KOJI_KOMOKU, MessageBoxButton.OK, MessageBoxImage.None);
                this.Close();
                return;
            }

            #endregion

        }
        #endregion
        #region 各ボタン押下時の動作

        /// <summary>
        /// 各ボタン押下時の動作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KButton_Click(object sender, RoutedEventArgs e)
        {
            // The cast throws if the sender is not a Button; the switch compares its Name with the
            // Consts values, so each case matches a button only when the names agree.
            Button button = (Button)sender;
            switch (button.Name)
            {
                #region 区分集計表画面へ
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_BACK_KUBUNBETSU_SHUKEIHYO:
                    break;
                #endregion

                #region 削除
                // Acts only when a row is selected and the user answers Yes; the wait cursor is
                // set and shukeiList and setting are disabled before the selected row's
                // UCHIWAKE_NO is passed to checkCheckBox.
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_DELETE_NAME:
                    //行選択チェックがされている場合
                    if (shukeiList.SelectedItem != null)
                    {
                        // 削除するよの確認
                        var stts = MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_DELETE_BUKKEN_INFO, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        // 無理であった場合戻る
                        if (stts != MessageBoxResult.Yes)
                        {
                            return;
                        }
                        Cursor = System.Windows.Input.Cursors.Wait;
                        shukeiList.IsEnabled = false;
                        setting.IsEnabled = false;
                        UdtMunebetsuShukeiKojiKomokuRet muneKojiKomoku = (UdtMunebetsuShukeiKojiKomokuRet)shukeiList.SelectedItem;
                        int chosenMuneNo = muneKojiKomoku.UCHIWAKE_NO;
                        this.checkCheckBox(chosenMuneNo);
                    }
                    break;
                #endregion

                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_DELETE_COLUMN:
                    {
                        #region 棟列削除処理
                        // マウスがある列index
                        int deleteColumnIndex = this.munebetsuTotal.ActiveColumnIndex;
                        // 全体の列indexの場合は棟列を削除する対処ではない。
                        if (deleteColumnIndex < RETSUSU_SPREAD_TOTAL_ALLSHUKEI)
                            return;

                        // 対象棟の情報を取得する。
                        int deleteMuneNo = this.munebetsuTotal.Columns[deleteColumnIndex].Tag.ToInt32();
                        // ヘッダーテキスト
                        string deleteColumnHeaderText = HEAD_SHUKEI_KINGAKU + deleteMuneNo.ToString();
                        // スプレッドのカラム位置（棟列削除処理）
                        var deleteSpreadColumnIndex = this.munebetsuTotal.Columns[deleteColumnHeaderText].Index;
                        // カラム数から、棟のカラム番号をremoveして
                        this.munebetsuTotal.Columns.Remove(deleteSpreadColumnIndex, RETSUSU_SPREAD_MUNE1BUN);
                        // 工事項目をアンロックする
                        this.unlockKojiKomoku(deleteMuneNo);
                        // 工事項目の色を初期色に戻す
                        this.setKojiKomokuColor(this.initialCellColor, deleteMuneNo);
                        // 該当する棟の情報を削除する

                        // 工事項目を削除する
                        var temp = this.munebetsuShukeihyoKojiKomokuRet.Where(mList => mList.TOU_NO == deleteMuneNo);
                        // Work items assigned to the removed building get a null TOU_NO, detaching
                        // them from it while keeping them in the list.
                        foreach (var z in temp)
                        {
                            z.TOU_NO = null;
                        }


                        foreach (var i in this.dicMotoTeiKbnbetsuKamokuSaimoku)
                        {
                            var dicDatas = i.Value;
                            dicDatas.All(x => x.MuneData.Remove(deleteMuneNo));
                        }
                        // The building's entry is dropped from dicMuneNoBetsuKojiKomokuInfKbn so
                        // it no longer appears among the remaining buildings' data.
                        this.dicMuneNoBetsuKojiKomokuInfKbn.Remove(deleteMuneNo);


                        // Returns rather than breaks; nothing follows the switch, so both leave
                        // the method.
                        return;
                        #endregion
                    }

                #region 登録
                // Same flow as delete: confirmation, wait cursor, list and setting disabled, then
                // the selected row's UCHIWAKE_NO goes to checkCheckBox.
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_SHUKEI_TOROKU:
                    //行選択チェックがされている場合
                    if (shukeiList.SelectedItem != null)
                    {
                        // 登録するよの確認
                        MessageBoxResult stts = MessageUtility.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.MSG_REGIST_BUKKEN_INFO, MessageBoxButton.YesNo, MessageBoxImage.Question);
                        // 処理判別
                        if (stts != MessageBoxResult.Yes)
                        {
                            // 戻る
                            return;
                        }
                        Cursor = System.Windows.Input.Cursors.Wait;
                        shukeiList.IsEnabled = false;
                        setting.IsEnabled = false;
                        UdtMunebetsuShukeiKojiKomokuRet muneKojiKomoku = (UdtMunebetsuShukeiKojiKomokuRet)shukeiList.SelectedItem;
                        int dakiNo = muneKojiKomoku.UCHIWAKE_NO;
                        this.checkCheckBox(dakiNo);
                    }
                    break;
                #endregion

                #region 坪面積単位変更
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_CHANGE_NM_MENSEKI:
                    Cursor = System.Windows.Input.Cursors.Wait;
                    this.IsEnabled = false;
                    // Toggles the unit flag: "1" becomes "0" and any other value becomes "1"; the
                    // change is raised for CommonInf because the property changed belongs to that
                    // object, not to the bind data itself.
                    if (this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN.ToShort() == 1)
                    {
                        this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN = "0";
                        this.munebetsuShukeihyoBindData.OnPropertyChanged("CommonInf");

                    }
                    else
                    {
                        this.munebetsuShukeihyoBindData.CommonInf.TSUBO_SEISAN_KBN = "1";
                        this.munebetsuShukeihyoBindData.OnPropertyChanged("CommonInf");
                    }
                    // The collection view held in Resources under JYUCHU_CVS is refreshed so its
                    // sorting is applied again with the new unit.
                    System.Windows.Data.CollectionViewSource jyuChuCVS =
                        (System.Windows.Data.CollectionViewSource)
                        this.Resources[K_ESCOMPASS_COMMON_LIB.Define.DefineCommon.JYUCHU_CVS];
                    // 再ソート
                    jyuChuCVS.View.Refresh();
                    KCommon.Sleep1000();
                    // The wait cursor and the disabled window are restored only after the refresh
                    // and the one-second wait.
                    Cursor = System.Windows.Input.Cursors.Arrow;
                    this.IsEnabled = true;

                    return;
                #endregion

                #region プレビュー処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PREVIEW:
                    // Preview passes true to doExcelOutput; the PDF, Excel and print buttons pass
                    // false.
                    doExcelOutput(true);
                    break;
                #endregion
                #region PDF
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PDF_OUTPUT:
                    // PDF and print call openMessage before output; plain Excel output does not.
                    openMessage();
                    doExcelOutput(false);
                    break;
                #endregion

                #region エクセル出力処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_EXCEL_OUTPUT:
                    doExcelOutput(false);

                    break;
                #endregion

                #region 印刷処理
                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_PRINT:
                    openMessage();

                    doExcelOutput(false);

                    break;
                #endregion

                case G040_010_Munebetsu_Shukeihyo.Consts.BTN_CLOSE:
                    // 工事項目リストのセルの色をデフォルトに戻す
                    var red = new KCalcuSaimokuKomoku(ioProjectBukenInf.BUKEN_NO);
                    // Row colors are reset for this BUKEN_NO and awaited before Close, so the
                    // window closes only after the reset finishes.
                    await red.ResetRowColorAsync();


                    this.Close();
                    return;

                case Consts.KOJIKOMOKU_ITEM:

                    // The work-item button shows the explanation for the item and returns.
                    this.setKojiSetumei();
                    return;

                case G040_010_Munebetsu_Shukeihyo.Consts.CHUKAN_TOROKU:
                    Cursor = System.Windows.Input.Cursors.Wait;
                    // The spread is disabled and the wait cursor set for the whole intermediate
                    // registration.
                    munebetsuTotal.IsEnabled = false;
                    //挿入棟番号の下限値を特定し取得
                    var reskbn = new KCalcuSaimokuKomoku(ioProjectBukenInf.BUKEN_NO);
                    // With it23 true, the sum data must load; on failure E001 is shown and the
                    // method returns. With it23 false, the && skips the load entirely.
                    if (it23 && !await reskbn.GetMunebetsuShukeihyoSumDataAsync())
                    {
                        DisplayUtil.ShowError("E001");
                        this.IsEnabled = true;
                        Cursor = System.Windows.Input.Cursors.Arrow;

                        return;
                    }


                    // The transaction runs for this BUKEN_NO; the callback's UdtBeginTranReturns
                    // is its result.
                    var results = await KblDataTransaction.Instance.BeginTransactionAsync((tran) =>
                    {

                        if (it23)
                        {
                            // Only with it23 true is a KDelInsIO built, using an update builder
                            // made from BUKEN_NO, the process name, the user id and the client
                            // UID.
                            var _userParam = new KDelInsIO();
                            // 更新するテーブルに合わせて委譲プロパティを設定
                            _userParam.cmnBuilder = CmnModBindUtil.GetUpdCmnBuilder(ioProjectBukenInf.BUKEN_NO,
                                                        nameof(ioProjectBukenInf.BUKEN_NO), SystemValues.gsProcname,
                                                        SystemValues.gsUsrid, SystemValues.SSClientUid);
                            // 追加したレコードの主キーを返却しない場合
                            _userParam.cmnBuilder.OutputOption = new UdtInsertOutputOption() { ExistsFlg = false };

                            // The parameter is run in the session given by tran; Success false
                            // afterwards yields a result holding the pair "0"/"Insert_Query",
                            // otherwise an empty result is returned.
                            KComTransaction.Instance.SetTransactionSession(tran, _userParam);

                            if (!_userParam.Success)
                            {
                                return new UdtBeginTranReturns() { ReturnArySt = { new KeyValuePair<string, string>("0", "Insert_Query") } };
                            }
                        }

                        return new UdtBeginTranReturns();

                    }, false, false, ioProjectBukenInf.BUKEN_NO);


                    // The spread, window and cursor are restored after the transaction returns,
                    // whatever its result.
                    munebetsuTotal.IsEnabled = true;
                    this.IsEnabled = true;
                    Cursor = System.Windows.Input.Cursors.Arrow;

                    return;
            }

        }

        #endregion

    }
}
