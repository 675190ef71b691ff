// Other version: members of K0E0_023 written against another product's framework (cmnCls/errChk message
// checks, SYMETEC_COMMON_LIB.Common/Definition, the symbolic-link master files under KHonsenDirRoot, the table
// update classes CTBLUpdate/IxUpdateDataTableCommData, KMessageBox, its Excel book). The program's save and
// import for this master are written against the K0E0_MstSizeIshikiKakeRtB service in
// K0E0_023_SizeIshikiKakeRtBMasterMaintenance.Members.cs (as the sibling B masters K0E0_017/K0E0_018 do). Out of the build.
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_KBL_LIB;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using System.Windows;
using System;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class K0E0_023_SizeIshikiKakeRtBMasterMaintenance
    {
        /// <summary>
        /// マスタデータ更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // UpdateMasterData saves only after updateMasterFlg has been set, which
            // ImportMasterDataMain does once rows are imported. Otherwise it awaits a
            // one-millisecond delay, so this path still passes through an await, and returns false
            // with nothing written.
            if (!this.updateMasterFlg)
            {
                await Task.Delay(1);
                return false;
            }

            // nullオブジェクトの非表示
            this.cmnCls.HideNullObjDataGrid(this.masterSpread);

            // 主キー重複チェック
            var primary = this.primaryCheck(this.mstSizeIshikiKakeRtBEdit);
            // primaryCheck yields a row whose key repeats, or null when none does. Its key fields
            // fill the message, and null numeric fields are shown as empty strings. Choosing OK
            // logically deletes the existing master rows with the same key through
            // deleteMstDataShiborikomi, and the save carries on.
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
                    // Any answer other than the affirmative one stops the save with false, before
                    // any master row is deleted or written.
                    return false;
                }
            }

            // ①マスタデータが未入力の場合、更新処理不可
            if (mstSizeIshikiKakeRtBEdit[0].MOTO_ISHIKI_KAKE_RT == null)
            {
                // Only the first edit row's MOTO_ISHIKI_KAKE_RT is tested. When it is null, the
                // user is told the master has no input and the save stops with false.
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
                // A zero from checkKeyKomoku counts as a failed input check: an error box is shown
                // and false is returned, so makingUpdateData is never reached.
                var result = this.errChk.kMessageBoxShow("K0001E013",
                                                            SYMETEC_COMMON_LIB.Common.SClass.Constants.K00001,
                                                            SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK
                                                            );
                return false;
            }

            // 更新対象データ作成
            // 条件にあったマスタデータを取得する
            var updateDataList = this.makingUpdateData();
            // With no rows to update the method still returns true, after an information message
            // and the link removal below, so the caller sees an empty save as a success.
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
                return true;
            }

            // 更新データの取得
            var result2 = await this.writeMstData(updateDataList);

            // 物件フォルダにシンボリックリンクが存在する場合はマスタ保存フォルダから削除する
            if (this.symbolicLinkCls.ExistsSymbolicLink(KHonsenDirRoot))
            {
                // The link is removed whatever writeMstData returned, and that result is then
                // passed back unchanged.
                this.symbolicLinkCls.DeleteSymbolicLink(KHonsenDirRoot);
            }

            return result2;
        }
        /// <summary>
        /// マスタ更新データ取得
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstSizeIshikiKakeRtB> updateDataList)
        {
            // The file lists for upload types "05" and "06" are walked in that order. Each entry
            // is copied with KHonsenDirRoot, the file name GetShisakuBuhinFileName builds from its
            // Value, and its Key. The first failed copy shows that Value and returns false, before
            // any row is stamped or sent.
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
            // The time text from GetDBSystemMaxDate is read once and parsed for each row, so every
            // row in one save gets the same UPDATE_DT.
            oEditTime.Append(this.GetDBSystemMaxDate());

            // 更新情報設定
            foreach (var a in updateDataList)
            {
                // Rows are stamped in place as updates ("U") with the login user, the program ID
                // and the value of bukenNO, which is also passed with the table below.
                a.UPDATE_CD = "U";
                a.UPDATE_DT = DateTime.Parse(oEditTime.ToString());
                a.UPDATE_LOGIN_ID = this.ViewModelInfo.UserID;
                a.UPDATE_PG = ProgramID;
                a.BUKEN_NO = this.bukenNO.Value;
            }

            // データ更新
            IxUpdateDataTableCommData tCommData = new IxUpdateDataTableCommData();
            // All rows go to CTBLUpdate in one table update. Any status other than
            // CTBLBase.RET_NOMAL returns false, and RET_NOMAL returns true.
            tCommData.AddTableInfo(updateDataList, null, this.bukenNO, null);
            CResultBase ret = new CTBLUpdate().GetData(tCommData);
            // 更新失敗
            if (ret.Status != CTBLBase.RET_NOMAL)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// インポート処理
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            // インポート確認ダイアログ
            KMessageBox dialog = new KMessageBox("K0001I002",
                                                    SYMETEC_COMMON_LIB.Common.SClass.Constants.K00999).ShowWithOwner(this);
            // Cancelling the confirmation ends the import with false, before any file is opened or
            // any row is changed.
            if (dialog.Result == KDialogResult.Cancel)
            {
                return false;
            }

            // テンプレートパスの取得
            var path = this.GetFilesPathList("K-ESCOMPASS_EXCEL/MasterExcelTemplate/");
            // A null path list means the template folder could not be resolved, so an error is
            // shown and the import stops with false.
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
                // The picked file's full path is kept for the worker thread below. Closing the
                // picker any other way returns false.
                dirPath = openFileDialog.FileName;
            }
            else
            {
                return false;
            }

            // Spread情報初期化
            UdtMstSizeIshikiKakeRtB importData = new UdtMstSizeIshikiKakeRtB();
            IEnumerable<UdtMstSizeIshikiKakeRtB> List = null;
            // The book is opened and read on a worker thread. Sheet 0 is copied with CopyTo
            // against the named sheet, then rows are mapped from the region around A1 of the sheet
            // at index 1. The book is closed on the calling thread once that work ends.
            await Task.Run(() =>
            {
                this.excelBook.Open(dirPath);
                var specifiedSheet = this.excelBook.Sheets["物件仕様名鉄鉱石配合率"];
                this.excelBook.Sheets[0].CopyTo(specifiedSheet, 1);

                // Excelの2行目からスタートなので、1行目はスキップされ問題が出る為、Rangeで取得
                List = this.excelBook.Sheets[1].Range<UdtMstSizeIshikiKakeRtB>("A1").CurrentRegion;
            });

            // Exlを閉じる
            this.excelBook.Close();

            // Excelの読み込み失敗
            if (List == null)
            {
                // When the region yields null, an error is shown yet true is returned. The edit
                // list keeps its earlier rows, because it is cleared only after this test.
                KMessageBox.Show("K0001E011", SYMETEC_COMMON_LIB.Common.SClass.Constants.K00011, SYMETEC_COMMON_LIB.Definition.MessageBoxButton.OK);
                return true;
            }

            // Spread情報初期化
            this.mstSizeIshikiKakeRtBEdit.Clear();

            // Imported rows fill the cleared edit list one by one, keeping sheet order.
            foreach (var item in List)
            {
                this.mstSizeIshikiKakeRtBEdit.Add(item);
            }

            // 画面情報を変更
            this.masterListClick(this.masterSpread);

            // 行、列が作成されていない場合作成（列が不足している場合はエラー）
            while (this.masterSpread.RowCount < this.mstSizeIshikiKakeRtBEdit.Count)
            {
                // Spread rows are only added, never removed. For example, 3 spread rows and 5
                // imported rows give two InsertRowMasterSpread calls.
                this.InsertRowMasterSpread();
            }

            // プロパティにイベント追加
            foreach (var list in this.mstSizeIshikiKakeRtBEdit)
            {
                // Each imported row gets mstSizeIshikiKakeRtB_PropertyChanged, so later edits to
                // the row raise it.
                list.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
            }

            // 更新ボタンを活性化させる
            this.updateMasterFlg = true;
            // Setting updateMasterFlg opens the gate at the top of UpdateMasterData. In Read mode
            // the update buttons are also enabled and each row is marked "U".
            if (this.ModeID == Mode.Read)
            {
                this.update.IsEnabled = true;
                this.quickUpdate.IsEnabled = true;

                foreach (var a in this.mstSizeIshikiKakeRtBEdit)
                {
                    // The handler is detached around the UPDATE_CD assignment, so marking the row
                    // does not itself run mstSizeIshikiKakeRtB_PropertyChanged; it is then
                    // attached again.
                    a.PropertyChanged -= new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                    a.UPDATE_CD = "U";
                    a.PropertyChanged += new PropertyChangedEventHandler(this.mstSizeIshikiKakeRtB_PropertyChanged);
                }
            }

            return true;
        }

    }
}
