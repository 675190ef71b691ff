using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_KBL_LIB;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// K0E0_023_SizeIshikiKakeRtBMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance : K0E0_000_BaseE_MasterMaintenance
    {
        #region 電文通信

        /// <summary>
        /// マスタデータ取得
        /// </summary>
        public override void SearchMasterData()
        {
            // Loads the master rows into the grid through the shared search routine.
            this.searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタデータ更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            if (!this.updateMasterFlg)
            {
                // Awaiting a one-millisecond delay keeps this method truly asynchronous on the
                // early-exit path. It returns false, so nothing is saved when no edit, import,
                // redo or new row has raised the update flag.
                await Task.Delay(1);
                return false;
            }

            // nullオブジェクトの非表示
            this.cmnCls.HideNullObjDataGrid(this.masterSpread);

            // 主キー重複チェック
            var primary = this.primaryCheck(this.mstSizeIshikiKakeRtBEdit);
            // If a duplicate is found, the user is offered an overwrite with OK or Cancel. Cancel
            // aborts the save before any later check runs.
            if (primary != null)
            {
                var result = this.errChk.kMessageBoxShow("K0001E015"
                                , primary.MEISHO_CD
                                , primary.TEKIYO_CD
                                , primary.SUNPO_1 == null ? "" : primary.SUNPO_1.ToString()
                                , primary.SUNPO_2 == null ? "" : primary.SUNPO_2.ToString()
                                , primary.SUNPO_3 == null ? "" : primary.SUNPO_3.ToString()
                                , primary.JURYO == null ? "" : primary.JURYO.ToString()
                                , primary.KOKEI == null ? "" : primary.KOKEI.ToString()
                                , primary.SHUCHO == null ? "" : primary.SHUCHO.ToString()
                                , primary.ISHIKI_MEISHO_CD
                                , primary.ISHIKI_TEKIYO_CD
                                , SYMETEC_COMMON_LIB.Common.SClass.Constants.K00001
                                , SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OKCancel
                                );

                // 上書きを選択
                if (result == KResult.Affirmative)
                {
                    // 既存のマスタの、主キーが重複しているデータを論理削除する。
                    this.deleteMstDataShiborikomi();
                }
                else
                {
                    // Choosing Cancel leaves the grid and the master files untouched.
                    return false;
                }
            }

            // ①マスタデータが未入力の場合、更新処理不可
            if (mstSizeIshikiKakeRtBEdit[0].MOTO_ISHIKI_KAKE_RT == null)
            {
                // Only the first row's MOTO_ISHIKI_KAKE_RT is tested here. An empty edit list
                // would throw on the index before reaching the message.
                errChk.kMessageBoxShow("K0001I009",
                                        this.mstMenuNM,
                                        SYMETEC_COMMON_LIB.Common.SClass.Constants.K00009,
                                        SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK);
                return false;
            }

            // 入力チェック
            var reChk = this.checkKeyKomoku();

            // ②入力チェック結果の判定
            if (reChk == 0)
            {
                var result = this.errChk.kMessageBoxShow("K0001E013",
                                                            SYMETEC_COMMON_LIB.Common.SClass.Constants.K00001,
                                                            SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK
                                                            );
                return false;
            }

            // 更新対象データ作成
            // 条件にあったマスタデータを取得する
            var updateDataList = this.makingUpdateData();
            // When shaping yields no rows, the user is told there is nothing to update. The
            // symbolic link is still removed, and the result is true, so this is treated as a
            // successful save, not a failure.
            if (updateDataList.Count() == 0)
            {
                this.errChk.kMessageBoxShow("K0001I001"
                                            , SYMETEC_COMMON_LIB.Common.SClass.Constants.K00007
                                            , SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK);

                // 物件フォルダにシンボリックリンクが存在する場合はマスタ保存フォルダから削除する
                if (this.symbolicLinkCls.ExistsSymbolicLink(KHonsenDirRoot))
                {
                    this.symbolicLinkCls.DeleteSymbolicLink(KHonsenDirRoot);
                }
                // The link is removed on both the empty path and the write path. It is not removed
                // on any of the earlier false returns.
                return true;
            }

            // 更新データの取得
            var result2 = await this.writeMstData(updateDataList);

            // 物件フォルダにシンボリックリンクが存在する場合はマスタ保存フォルダから削除する
            if (this.symbolicLinkCls.ExistsSymbolicLink(KHonsenDirRoot))
            {
                this.symbolicLinkCls.DeleteSymbolicLink(KHonsenDirRoot);
            }

            return result2;
        }
        #endregion

        #region Spread操作
        /// <summary>
        /// 主キー重複チェック
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        private UdtMstSizeIshikiKakeRtB primaryCheck(IEnumerable<UdtMstSizeIshikiKakeRtB> list)
        {
            // Rows are grouped on all ten key columns, with the four code columns trimmed. Codes
            // that differ only by leading or trailing spaces therefore count as the same key.
            // Nullable numeric columns compare by value, and two nulls count as equal. A null code
            // would throw at Trim.
            var group = from aa in list
                        group aa by new
                        {
                            MEISHO_CD = aa.MEISHO_CD.Trim(),
                            TEKIYO_CD = aa.TEKIYO_CD.Trim(),
                            SUNPO_1 = aa.SUNPO_1,
                            SUNPO_2 = aa.SUNPO_2,
                            SUNPO_3 = aa.SUNPO_3,
                            JURYO = aa.JURYO,
                            KOKEI = aa.KOKEI,
                            SHUCHO = aa.SHUCHO,
                            ISHIKI_MEISHO_CD = aa.ISHIKI_MEISHO_CD.Trim(),
                            ISHIKI_TEKIYO_CD = aa.ISHIKI_TEKIYO_CD.Trim(),
                        } into item
                        select new
                        {
                            item.Key,
                            Num = item.Count()
                        };

            foreach (var a in group)
            {
                // Only the first key group with more than one row is returned. When several
                // different keys are duplicated, the user sees and is asked about one of them at a
                // time.
                if (a.Num > 1)
                {
                    // キーの値が重複したデータ
                    UdtMstSizeIshikiKakeRtB returnData = new UdtMstSizeIshikiKakeRtB()
                    {
                        MEISHO_CD = a.Key.MEISHO_CD,
                        TEKIYO_CD = a.Key.TEKIYO_CD,
                        SUNPO_1 = a.Key.SUNPO_1,
                        SUNPO_2 = a.Key.SUNPO_2,
                        SUNPO_3 = a.Key.SUNPO_3,
                        JURYO = a.Key.JURYO,
                        KOKEI = a.Key.KOKEI,
                        SHUCHO = a.Key.SHUCHO,
                        ISHIKI_MEISHO_CD = a.Key.ISHIKI_MEISHO_CD.Trim(),
                        ISHIKI_TEKIYO_CD = a.Key.ISHIKI_TEKIYO_CD.Trim(),
                    };

                    return returnData;
                }
            }

            // Null means every key is unique, including when the list is empty.
            return null;
        }

        /// <summary>
        /// 未入力の項目がある行の件数を取得する
        /// </summary>
        /// <returns></returns>
        private int checkKeyKomoku()
        {
            // This counts a row when any one of the twelve required columns is missing. String
            // columns count as missing when null or empty, and numeric columns when null. A row
            // with only SUNPO_2 blank counts as 1.
            return this.mstSizeIshikiKakeRtBEdit.Where(mstData => !(!string.IsNullOrEmpty(mstData.MEISHO_CD)
                                                         && !string.IsNullOrEmpty(mstData.TEKIYO_CD)
                                                         && mstData.SUNPO_1 != null
                                                         && mstData.SUNPO_2 != null
                                                         && mstData.SUNPO_3 != null
                                                         && mstData.JURYO != null
                                                         && mstData.KOKEI != null
                                                         && mstData.SHUCHO != null
                                                         && !string.IsNullOrEmpty(mstData.ISHIKI_MEISHO_CD)
                                                         && !string.IsNullOrEmpty(mstData.ISHIKI_TEKIYO_CD)
                                                         && mstData.MOTO_ISHIKI_KAKE_RT != null
                                                         && mstData.TEI_ISHIKI_KAKE_RT != null)
                                                        ).Count();
        }

        #endregion

        #region データベース操作

        /// <summary>
        /// 反映データの整形
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstSizeIshikiKakeRtB> makingUpdateData()
        {
            // 削除対象データをもとに、該当するマスタデータを削除
            // 反映日月リストをもとに、整形
            IEnumerable<UdtMstSizeIshikiKakeRtB> list = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            return list;
        }

        #endregion

        #region cexec(データベースアクセス)

        /// <summary>
        /// マスタ更新データ取得
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRtB> updateDataList)
        {
            // Files of upload type "05" and then "06" are copied one by one into the project
            // folder before the table write. The first failed copy shows that file's path and
            // aborts, so the table is never written with only part of the files in place.
            foreach (var oPartsFilePath in this.GetMstFilesList(Constants.MstFilesPath.MstFileUploadType, "05").Select(k => new { Value = k.Value, Key = k.Key })
                    .Concat(this.GetMstFilesList(Constants.MstFilesPath.MstFileUploadType, "06").Select(k => new { Value = k.Value, Key = k.Key })))
            {
                if (!this.mstCopyCls.CopyFile(KHonsenDirRoot, this.cmnCls.GetShisakuBuhinFileName(oPartsFilePath.Value), oPartsFilePath.Key, 1))
                {
                    this.errChk.kMessageBoxShow(oPartsFilePath.Value);
                    return false;
                }
            }

            // 現在日時の取得
            var oEditTime = new System.Text.StringBuilder();
            // The server's date is read once, so every row in this save gets the same UPDATE_DT.
            // DateTime.Parse throws if the returned text is not a date.
            oEditTime.Append(this.GetDBSystemMaxDate());

            // 更新情報設定
            foreach (var a in updateDataList)
            {
                a.UPDATE_CD = "U";
                // Every row is marked "U" here, whatever flag it had before. This includes rows
                // added as "I".
                a.UPDATE_DT = DateTime.Parse(oEditTime.ToString());
                a.UPDATE_LOGIN_ID = this.ViewModelInfo.UserID;
                a.UPDATE_PG = ProgramID;
                a.BUKEN_NO = this.bukenNO.Value;
            }

            // データ更新
            IxUpdateDataTableCommData tCommData = new IxUpdateDataTableCommData();
            // All rows are sent in a single table-update request for this project number. Any
            // status other than RET_NOMAL returns false without a message from this method.
            tCommData.AddTableInfo(updateDataList, null, this.bukenNO, null);
            CResultBase ret = new CTBLUpdate().GetData(tCommData);
            // 更新失敗
            if (ret.Status != CTBLBase.RET_NOMAL)
            {
                return false;
            }

            return true;
        }

        #endregion

        #region セル情報追加

        /// <summary>
        /// スプレッド行情報追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // The first selected range is remembered. It is the only range inserted at its own
            // row; every later range is inserted one row below its start.
            var cr = this.masterSpread.SelectedRanges[0];
            foreach (var mySelectedRanges in this.masterSpread.SelectedRanges)
            {
                // 空白行を選択時
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // On the blank new-row line, one empty row is appended per selected row of the
                    // first range only. The return that follows skips any other ranges.
                    for (int i = 0; i < mySelectedRanges.RowCount; i++)
                    {
                        UdtMstSizeIshikiKakeRtB udt = new UdtMstSizeIshikiKakeRtB();

                        // 各XAMLの状態共通用のプロパティ初期値
                        udt.UPDATE_CD = "I";
                        udt.BUKEN_NO = this.bukenNO.Value;

                        // 変数上で必ず初期値が入るプロパティーだけ設定
                        // 明称コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            // The name and apply codes are copied from the selected tree node only
                            // when that node's codes are not null. Otherwise the new row keeps its
                            // default codes and will fail the input check.
                            udt.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                        }

                        // 適用コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            udt.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }

                        udt.SUNPO_1 = null;

                        udt.SUNPO_2 = null;

                        udt.SUNPO_3 = null;

                        udt.JURYO = null;

                        udt.KOKEI = null;

                        udt.SHUCHO = null;

                        udt.ISHIKI_MEISHO_CD = string.Empty;

                        udt.ISHIKI_TEKIYO_CD = string.Empty;

                        udt.MOTO_ISHIKI_KAKE_RT = null;

                        udt.TEI_ISHIKI_KAKE_RT = null;

                        udt.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                        this.mstSizeIshikiKakeRtBEdit.Add(udt);
                    }
                    return;
                }
                else
                {
                    if (mySelectedRanges == cr)
                    {
                        // Selection is added on the target row so that SelectedItem names the row
                        // to insert before. The -1 column spans the whole row.
                        this.masterSpread.Select(new CellRange(mySelectedRanges.Row, -1, 1, 1), SelectionType.AddRange);
                    }
                    else
                    {
                        this.masterSpread.Select(new CellRange(mySelectedRanges.Row + 1, -1, 1, 1), SelectionType.AddRange);
                    }

                    // 現在選択しているセルを取得
                    // 登録先の行が分かる
                    var index = this.mstSizeIshikiKakeRtBEdit.IndexOf((UdtMstSizeIshikiKakeRtB)this.masterSpread.SelectedItem);

                    // 選択しているセルの行数分登録を行う
                    for (int i = 0; i < mySelectedRanges.RowCount; i++)
                    {
                        UdtMstSizeIshikiKakeRtB udt = new UdtMstSizeIshikiKakeRtB();

                        // 各XAMLの状態共通用のプロパティ初期値
                        udt.UPDATE_CD = "I";
                        udt.BUKEN_NO = this.bukenNO.Value;

                        // 変数上で必ず初期値が入るプロパティーだけ設定
                        // 明称コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
                        {
                            udt.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
                        }
                        
                        // 適用コード
                        if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
                        {
                            udt.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
                        }

                        udt.SUNPO_1 = null;

                        udt.SUNPO_2 = null;

                        udt.SUNPO_3 = null;

                        udt.JURYO = null;

                        udt.KOKEI = null;

                        udt.SHUCHO = null;

                        udt.ISHIKI_MEISHO_CD = string.Empty;

                        udt.ISHIKI_TEKIYO_CD = string.Empty;

                        udt.MOTO_ISHIKI_KAKE_RT = null;

                        udt.TEI_ISHIKI_KAKE_RT = null;

                        udt.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                        // Each new row is inserted at the same index, so N selected rows yield N
                        // blank rows stacked above the selected one.
                        this.mstSizeIshikiKakeRtBEdit.Insert(index, udt);
                    }
                }
            }
        }
        #endregion

        #region UNDO・REDO
        /// <summary>
        /// UNDO
        /// </summary>
        public override void UndoMasterData()
        {
            if (UndoList.Count > 0)
            {
                // RedoListにデータをセットする場合はここで行う。
                MyRedoPush<ObservableCollection<UdtMstSizeIshikiKakeRtB>>(this.mstSizeIshikiKakeRtBEdit);

                // UndoListから取得
                this.mstSizeIshikiKakeRtBEdit = (ObservableCollection<UdtMstSizeIshikiKakeRtB>)MyUndoPop();

                // The restored list's rows are subscribed again, so edits keep feeding undo and
                // the update flag.
                foreach (var list in this.mstSizeIshikiKakeRtBEdit)
                {
                    list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }

                var cp = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtBEdit;
                // The active cell is kept when the restored list still has that row. Otherwise it
                // falls back to the top-left cell, so it never points past the end.
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // 1回Undoしたら2回目以降ショートカットキーだとボタン押下できない現象が起きたので
                // Undo終了後はボタンの非活性化・表示切替が行われるように設定
                if (UndoList.Count == 0)
                {
                    // Once undo is exhausted, both undo controls are disabled here so the shortcut
                    // and the buttons stay in step.
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    // 画面起動してデータロードだけ行っている状態で
                    // Undoで更新押下できなくなったのを防ぐ
                    if (!this.undoFlg)
                    {
                        // Reaching the bottom of undo clears the update flag only when undoFlg is
                        // false, so a screen that has only loaded data cannot save a no-op.
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// Redo
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // UndoListにデータをセットする場合はここで行う。
                this.MakingUndoList();

                // Redo first records the current state to undo, then takes the next list from
                // redo.
                this.mstSizeIshikiKakeRtBEdit = (ObservableCollection<UdtMstSizeIshikiKakeRtB>)MyRedoPop();

                foreach (var list in this.mstSizeIshikiKakeRtBEdit)
                {
                    list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }
                var cp = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstSizeIshikiKakeRtBEdit;
                if (this.masterSpread.RowCount > cp.Row)
                {
                    this.masterSpread.ActiveCellPosition = cp;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // 最後までRedoしたらRedo関連は非活性に
                if (RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }
                // Any redo marks the data as changed, even when the redo list becomes empty.
                this.updateMasterFlg = true;
            }
        }
        #endregion

        #region インポートメイン処理

        /// <summary>
        /// インポート処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // インポート確認ダイアログ
            KMessageBox dialog = new KMessageBox("K0001I002",
                                                    SYMETEC_COMMON_LIB.Common.SClass.Constants.K00999).ShowWithOwner(this);
            // Cancel on the confirmation dialog leaves the grid as it was.
            if (dialog.Result == KDialogResult.Cancel)
            {
                return false;
            }

            // テンプレートパスの取得
            var path = this.GetFilesPathList("K-ESCOMPASS_EXCEL/MasterExcelTemplate/");
            // Import stops when the template folder list cannot be obtained, before any file
            // dialog opens.
            if (path == null)
            {
                KMessageBox.Show("K0001E002", SYMETEC_COMMON_LIB.Common.SClass.Constants.K00001, SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK);
                return false;
            }

            // ダイアログ
            string dirPath = string.Empty;

            // ファイル読み込み
            Microsoft.Win32.OpenFileDialog openFileDialog = new Microsoft.Win32.OpenFileDialog();

            // 確認メッセージ時のキャンセル及び、「×」でダイアログが閉じた場合、マスタデータは更新しない
            if (openFileDialog.ShowDialog() == true)
            {
                dirPath = openFileDialog.FileName;
            }
            else
            {
                return false;
            }

            // Spread情報初期化
            UdtMstSizeIshikiKakeRtB importData = new UdtMstSizeIshikiKakeRtB();
            IEnumerable<UdtMstSizeIshikiKakeRtB> List = null;
            await Task.Run(() =>
            {
                this.excelBook.Open(dirPath);
                var specifiedSheet = this.excelBook.Sheets["物件仕様名鉄鉱石配合率"];
                // The first sheet is copied next to the named sheet, so the range below is read
                // from sheet index 1.
                this.excelBook.Sheets[0].CopyTo(specifiedSheet, 1);

                // Excelの2行目からスタートなので、1行目はスキップされ問題が出る為、Rangeで取得
                List = this.excelBook.Sheets[1].Range<UdtMstSizeIshikiKakeRtB>("A1").CurrentRegion;
            });

            // Exlを閉じる
            this.excelBook.Close();

            // Excelの読み込み失敗
            if (List == null)
            {
                KMessageBox.Show("K0001E011", SYMETEC_COMMON_LIB.Common.SClass.Constants.K00011, SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK);
                // A failed read shows an error but returns true. The grid has not been cleared at
                // this point, so the old rows remain.
                return true;
            }

            // Spread情報初期化
            this.mstSizeIshikiKakeRtBEdit.Clear();

            foreach (var item in List)
            {
                this.mstSizeIshikiKakeRtBEdit.Add(item);
            }

            // 画面情報を変更
            this.masterListClick(this.masterSpread);

            // 行、列が作成されていない場合作成（列が不足している場合はエラー）
            while (this.masterSpread.RowCount < this.mstSizeIshikiKakeRtBEdit.Count)
            {
                this.InsertRowMasterSpread();
            }

            // プロパティにイベント追加
            foreach (var list in this.mstSizeIshikiKakeRtBEdit)
            {
                list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
            }

            // 更新ボタンを活性化させる
            this.updateMasterFlg = true;
            if (this.ModeID == Mode.Read)
            {
                this.update.IsEnabled = true;
                this.quickUpdate.IsEnabled = true;

                foreach (var a in this.mstSizeIshikiKakeRtBEdit)
                {
                    // The handler is removed while UPDATE_CD is set to "U", so this flag change is
                    // not recorded as a user edit, and then it is attached again. This only
                    // happens in read mode, where the update buttons are enabled here.
                    a.PropertyChanged -= new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                    a.UPDATE_CD = "U";
                    a.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }
            }

            return true;
        }

        #endregion

        #region エクスポートメイン処理

        /// <summary>
        /// エクスポート
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            // テンプレートになる帳票のファイルを指定
            // エクセル帳票初期化
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH,
                                 K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_SIZE_ISHIKI_KAKE_RT);

            // エクセル帳票初期化
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, JalvoRia.ExcelCreator.xlsxVersion.Excel2007);

            // Row 0 holds the headers and data starts at row 1. Column 0 therefore holds the
            // 1-based row number: the first record gets 1.
            int row = 0;
            this.excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_SIZE_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(0, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            this.excelCreator.Pos(1, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MEISHO_CD;
            this.excelCreator.Pos(2, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEKIYO_CD;
            this.excelCreator.Pos(3, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_1;
            this.excelCreator.Pos(4, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_2;
            this.excelCreator.Pos(5, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SUNPO_3;
            this.excelCreator.Pos(6, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_JURYO;
            this.excelCreator.Pos(7, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KOKEI;
            this.excelCreator.Pos(8, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHUCHO;
            this.excelCreator.Pos(9, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_MEISHO_CD;
            this.excelCreator.Pos(10, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_ISHIKI_TEKIYO_CD;
            this.excelCreator.Pos(11, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_MOTO_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(12, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TEI_ISHIKI_KAKE_RT;
            this.excelCreator.Pos(13, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            this.excelCreator.Pos(14, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            this.excelCreator.Pos(15, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            this.excelCreator.Pos(16, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            this.excelCreator.Pos(17, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            this.excelCreator.Pos(18, row).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;
            row = row + 1;

            // Export writes the loaded list, not the edit list, so unsaved grid edits are not
            // exported.
            foreach (var a in this.mstSizeIshikiKakeRtBList)
            {
                this.excelCreator.Pos(0, row).Value = row;
                this.excelCreator.Pos(1, row).Str = a.MEISHO_CD;
                this.excelCreator.Pos(2, row).Str = a.TEKIYO_CD;
                // Nullable numbers are written as strings; null becomes an empty cell.
                this.excelCreator.Pos(3, row).Value = a.SUNPO_1.ToString();
                this.excelCreator.Pos(4, row).Value = a.SUNPO_2.ToString();
                this.excelCreator.Pos(5, row).Value = a.SUNPO_3.ToString();
                this.excelCreator.Pos(6, row).Value = a.JURYO.ToString();
                this.excelCreator.Pos(7, row).Value = a.KOKEI.ToString();
                this.excelCreator.Pos(8, row).Value = a.SHUCHO.ToString();
                this.excelCreator.Pos(9, row).Str = a.ISHIKI_MEISHO_CD;
                this.excelCreator.Pos(10, row).Str = a.ISHIKI_TEKIYO_CD;
                this.excelCreator.Pos(11, row).Value = a.MOTO_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(12, row).Value = a.TEI_ISHIKI_KAKE_RT.ToString();
                this.excelCreator.Pos(13, row).Str = a.CREATE_LOGIN_ID;
                this.excelCreator.Pos(14, row).Value = a.CREATE_DT.ToString();
                this.excelCreator.Pos(15, row).Str = a.CREATE_PG;
                this.excelCreator.Pos(16, row).Str = a.UPDATE_LOGIN_ID;
                this.excelCreator.Pos(17, row).Value = a.UPDATE_DT.ToString();
                this.excelCreator.Pos(18, row).Str = a.UPDATE_PG;
                row = row + 1;
            }
            return true;
        }
        #endregion

        #region 新規行追加イベント
        /// <summary>
        /// 標準以下スプレッドAddNewRow時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // UndoListにデータをセットする場合はここで行う。
            this.MakingUndoList();

            // Adding a new row through the grid records an undo state first, then fills in
            // defaults the same way as AddRowMasterSpread.
            var item = (UdtMstSizeIshikiKakeRtB)e.NewItem;

            // 各XAMLの状態共通用のプロパティ初期値
            item.UPDATE_CD = "I";
            item.BUKEN_NO = this.bukenNO.Value;

            // 変数上で必ず初期値が入るプロパティーだけ設定
            // 明称コード
            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD != null)
            {
                item.MEISHO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.MEISHO_CD;
            }

            // 適用コード
            if (((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD != null)
            {
                item.TEKIYO_CD = ((VmTree<UdtMeishoTekiyoTree>)this.masterTree.SelectedItem).Tree.TEKIYO_CD;
            }

            item.SUNPO_1 = null;

            item.SUNPO_2 = null;

            item.SUNPO_3 = null;

            item.JURYO = null;

            item.KOKEI = null;

            item.SHUCHO = null;

            item.ISHIKI_MEISHO_CD = string.Empty;

            item.ISHIKI_TEKIYO_CD = string.Empty;

            item.MOTO_ISHIKI_KAKE_RT = null;

            item.TEI_ISHIKI_KAKE_RT = null;

            item.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);

            // A row added this way enables saving straight away, before any cell is typed in.
            this.updateMasterFlg = true;
        }
        #endregion
    }
}
