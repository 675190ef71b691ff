/*
 * Keeps a master table of rows keyed by TOROKU_KAISHA_NO in an editable SpreadGrid, built on the
 * shared master-maintenance base window. GetMasterData fetches the rows from the
 * K0A0_MstMeisaiGakushu service into mstMojiNinshikiList and binds a separate edit collection to
 * the grid. A PropertyChanged handler on each edit row stamps UPDATE_CD with "I" or "U", which is
 * how saves later pick out changed rows. UpdateMasterData validates the edit rows, marks loaded
 * rows that no longer have a matching edit row as "D", and posts the changed set through
 * writeMstData. Undo and redo swap whole edit collections through the base stacks. Excel import
 * replaces the whole table by marking every loaded row "D" and sending the file rows as "I".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Controls.Primitives;
using System.Net.Http;
using System.Collections.ObjectModel;
using System.IO;

using JalvoRia.ExcelCreator;

using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;
using GrapeCity.Windows.SpreadGrid;

using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.Constant;




namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// Fills in the mode-specific steps for this master. It works on the grid masterSpread, the
    /// excelCreator helper, the undo/redo stacks and updateMasterFlg, which the methods here set to
    /// true whenever the edit rows change.
    /// </summary>
    public class K0A0_017_TorokuGaishaMasterMaintenance : K0C0_000_BaseC_MasterMaintenance
    {
        /// <summary>
        /// カラム定義
        /// </summary>
        private enum colMstKaisha
        {
            /// <summary>
            /// Grid column indices. settingSpreadField uses only the first five and sizes the grid
            /// to 作成者ログインID + 1 = 5 columns. It reuses index 4 for the hidden UPDATE_CD column.
            /// ExportMasterDataMain writes its eleven columns by literal position instead of by
            /// this enum.
            /// </summary>
            登録会社No,
            登録会社名,
            支店コード,
            建築設備コード,
            作成者ログインID,
            作成日時,
            作成プログラム,
            更新者ログインID,
            更新日時,
            更新プログラム
        }
        private const int COL_MAX = 11;

        //マスタデータ格納用
        private IEnumerable<UdtMstMeisaiGakushuKaisha> mstMojiNinshikiList { get; set; }
        //編集用マスタデータ格納用
        private ObservableCollection<UdtMstMeisaiGakushuKaisha> mstMojiNinshikiListEdit { get; set; }
        //外部データ用
        private List<UdtMstMeisaiGakushuKaisha> importMstMojiNinshikiList { get; set; }

        //ロックカラム色
        private const string LOCK_COL_COLOR = "#FFC0C0C0";

        //データソース用テキスト
        private const string DT_TOROKU_KAISHA_NM = "TOROKU_KAISHA_NM";
        /// <summary>
        /// These property names become DisplayMemberPath and SelectedValuePath of the generation
        /// combo box in GetMasterData; the constructor hides that area.
        /// </summary>
        private const string DT_TOROKU_KAISHA_NO = "TOROKU_KAISHA_NO";

        /// <summary>
        /// 画面初期処理
        /// </summary>
        public K0A0_017_TorokuGaishaMasterMaintenance(WindowMode _mode)
            : base(0, _mode, false)
        {
            // importMstMojiNinshikiList is created only here. GetMasterData and
            // ImportMasterDataMain just clear it, so it must exist before either of them runs.
            InitializeComponent();

            //タイトル設定
            this.Title = K_ESCOMPASS_CLIENT.Resource.MstDisplay.WIN_K0A0_017;

            //デフォルトファイル名
            savediag.FileName = K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_MEISAI_GAKUSHU_KAISHA;

            //外部データ用List
            importMstMojiNinshikiList = new List<UdtMstMeisaiGakushuKaisha>();

            //世代情報は参照不可
            sedaiArea.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// マスターデータ取得
        /// </summary>
        public override async void GetMasterData()
        {
            //スプレッドにフォーカスを当てる
            masterSpread.Focus();

            //初期化
            importMstMojiNinshikiList.Clear();
            // Both history stacks are emptied on every load, so a later Undo or Redo cannot bring
            // back a collection from before this fetch.
            this.UndoList.Clear();
            this.RedoList.Clear();

            //世代コンボボックス
            sedaiList.DisplayMemberPath = DT_TOROKU_KAISHA_NM;
            // The combo box only gets its member paths here; no items source is set for it in this
            // class.
            sedaiList.SelectedValuePath = DT_TOROKU_KAISHA_NO;

            //マスタ一覧取得
            var cResult = await getMeisaiGakushuKaishaList();
            // getMeisaiGakushuKaishaList has already shown its own message when it returns false.
            // This path shows a second, general message, closes the window and leaves the grid
            // unbound.
            if (!cResult)
            {
                //管理者に連絡
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                this.Close();
                return;
            }

            //DeepCopyで編集用リストを作る
            mstMojiNinshikiListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstMeisaiGakushuKaisha>(mstMojiNinshikiList));
            foreach (UdtMstMeisaiGakushuKaisha mstDt in mstMojiNinshikiListEdit)
            {
                // The handler has to be attached to every row of each newly bound collection.
                // Without it, edits leave UPDATE_CD empty, and UpdateMasterData sends only rows
                // whose UPDATE_CD is not empty.
                mstDt.PropertyChanged += mojiNinshikiMaster_PropertyChanged;
            }

            //現在のセル位置を保持
            CellPosition _cell = this.masterSpread.ActiveCellPosition;

            //検索データを取得し直す
            masterSpread.ItemsSource = mstMojiNinshikiListEdit;

            // Keeps the cursor only if its row still exists after the rebind. For example, a
            // cursor on row 7 with 5 rows returned fails 5 > 7, so the cursor moves to (0, 0);
            // with 10 rows it stays on row 7.
            if (masterSpread.RowCount > _cell.Row) //取得結果件数よりセル行index < _cellの場合
                this.masterSpread.ActiveCellPosition = _cell;
            else
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
        }

        /// <summary>
        /// 登録会社一覧取得処理
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getMeisaiGakushuKaishaList()
        {
            //サービスクラス
            EsHttpClient _service = EsHttpClient.Instance;

            //結果格納クラス
            HttpResponseMessage res = await _service.SendRequestAsync(this, "K0A0_MstMeisaiGakushu.svc/GetMeisaiGakushuKaishaList");
            // The status text is parsed into the service's status enum. A value outside that enum
            // makes Enum.Parse throw instead of reaching the FALSE branch; a FALSE status or a
            // null payload shows the error and returns false.
            string strRes = ServiceUtility.GetStatus(res);

            //サービスからのメッセージチェック
            if ((ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST), strRes) ==
                ServiceStatusConstant.K0A0_GET_MEISAI_GAKUSHU_KAISHA_LIST.FALSE ||
                ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(res) == null)
            {
                //ErrorMessage
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.MstMessage.EK0A0_005,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);

                //データ取得失敗時はFalse
                return false;
            }

            //Serviceから返却されたデータをクラス変数に設定
            mstMojiNinshikiList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstMeisaiGakushuKaisha>>(res).ToArray();

            // mstMojiNinshikiList was materialized with ToArray, so later passes over it see the
            // same row instances. UpdateMasterData and ImportMasterDataMain set UPDATE_CD = "D"
            // directly on those instances before sending them.
            return true;
        }

        /// <summary>
        /// スプレッドフィールド設定
        /// </summary>
        public override void settingSpreadField()
        {
            //スプレッド表示内容
            UdtMstMeisaiGakushuKaisha _mng = new UdtMstMeisaiGakushuKaisha();
            // Column layout depends on myMode. READ and REFERENCE get locked columns and WRITE
            // gets unlocked ones; any other mode leaves the grid's columns as they were.
            switch (myMode)
            {
                // The read-only modes bind the same five properties as WRITE but lock every
                // visible column, so the grid shows data without allowing edits.
                case WindowMode.READ:
                case WindowMode.REFERENCE:
                    // generate columns
                    masterSpread.ColumnCount = (int)colMstKaisha.作成者ログインID + 1;

                    // 登録会社No
                    GrapeCity.Windows.SpreadGrid.TextCellType col0_text = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    Binding bind0 = new Binding(CommonUtility.GetPropertyName(() => _mng.TOROKU_KAISHA_NO));
                    // Each binding path comes from CommonUtility.GetPropertyName over a lambda on
                    // the dummy _mng instance, rather than from a string literal.
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].DataField = new BindingDataField() { Binding = bind0 };
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Header = Resource.MstDisplay.TXT_TOROKU_KAISHA_NO;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Width = 90;
                    //表示形式
                    col0_text = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].CellType = col0_text;
                    // Locked is what makes this column read-only in these modes; WRITE sets it to
                    // false for the same column.
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Locked = true;


                    // 登録会社名
                    Binding bind1 = new Binding(CommonUtility.GetPropertyName(() => _mng.TOROKU_KAISHA_NM));
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].DataField = new BindingDataField() { Binding = bind1 };
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Header = Resource.MstDisplay.TXT_TOROKU_KAISHA_NM;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col1_text = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].CellType = col1_text;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Locked = true;

                    //支店コード
                    Binding bind3 = new Binding(CommonUtility.GetPropertyName(() => _mng.SHITEN_CD));
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].DataField = new BindingDataField() { Binding = bind3 };
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Header = Resource.MstDisplay.TXT_SHITEN_CD;
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col3_text = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].CellType = col3_text;
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Locked = true;

                    //建築設備コード
                    Binding bind4 = new Binding(CommonUtility.GetPropertyName(() => _mng.KENCHIKU_SETSUBI_KBN));
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].DataField = new BindingDataField() { Binding = bind4 };
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Header = Resource.MstDisplay.TXT_KEN_SETSUBI_CD;
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col4_text = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].CellType = col4_text;
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Locked = true;

                    //更新区分（表示させない）
                    Binding bind5 = new Binding(CommonUtility.GetPropertyName(() => _mng.UPDATE_CD));
                    // Index 4 is used for UPDATE_CD and hidden, so the flag travels with each
                    // bound row without being shown or edited in the grid.
                    this.masterSpread.Columns[(int)colMstKaisha.作成者ログインID].DataField = new BindingDataField() { Binding = bind5 };
                    this.masterSpread.Columns[(int)colMstKaisha.作成者ログインID].IsVisible = false;

                    break;
                // Edit mode binds the same five fields and leaves the four visible columns
                // unlocked, so number, name, branch code and KENCHIKU_SETSUBI_KBN can all be typed
                // in.
                case WindowMode.WRITE:
                    // generate columns
                    masterSpread.ColumnCount = (int)colMstKaisha.作成者ログインID + 1;

                    // 登録会社No
                    GrapeCity.Windows.SpreadGrid.TextCellType col0_textW = new GrapeCity.Windows.SpreadGrid.TextCellType();

                    //表示形式
                    GrapeCity.Windows.SpreadGrid.DateTimeCellType col1_dateW = new GrapeCity.Windows.SpreadGrid.DateTimeCellType();

                    //二重登録しないように行No削除
                    Binding bind0W = new Binding(CommonUtility.GetPropertyName(() => _mng.TOROKU_KAISHA_NO));
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].DataField = new BindingDataField() { Binding = bind0W };
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Header = Resource.MstDisplay.TXT_TOROKU_KAISHA_NO;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Width = 90;
                    //表示形式
                    col0_textW = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].CellType = col0_textW;
                    // Unlocked in WRITE mode, so the key TOROKU_KAISHA_NO itself can be edited.
                    // Uniqueness is enforced only at save time, by primaryCheck.
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社No].Locked = false;

                    // 登録会社名
                    Binding bind1W = new Binding(CommonUtility.GetPropertyName(() => _mng.TOROKU_KAISHA_NM));
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].DataField = new BindingDataField() { Binding = bind1W };
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Header = Resource.MstDisplay.TXT_TOROKU_KAISHA_NM;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col1_textW = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].CellType = col1_textW;
                    this.masterSpread.Columns[(int)colMstKaisha.登録会社名].Locked = false;

                    //支店コード
                    Binding bind3W = new Binding(CommonUtility.GetPropertyName(() => _mng.SHITEN_CD));
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].DataField = new BindingDataField() { Binding = bind3W };
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Header = Resource.MstDisplay.TXT_SHITEN_CD;
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col3_textW = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].CellType = col3_textW;
                    this.masterSpread.Columns[(int)colMstKaisha.支店コード].Locked = false;

                    //建築設備コード
                    Binding bind4W = new Binding(CommonUtility.GetPropertyName(() => _mng.KENCHIKU_SETSUBI_KBN));
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].DataField = new BindingDataField() { Binding = bind4W };
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Header = Resource.MstDisplay.TXT_KEN_SETSUBI_CD;
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Width = 100;
                    //表示形式
                    GrapeCity.Windows.SpreadGrid.TextCellType col4_textW = new GrapeCity.Windows.SpreadGrid.TextCellType();
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].CellType = col4_textW;
                    this.masterSpread.Columns[(int)colMstKaisha.建築設備コード].Locked = false;

                    //更新区分（表示させない）
                    Binding bind5W= new Binding(CommonUtility.GetPropertyName(() => _mng.UPDATE_CD));
                    // The hidden UPDATE_CD column is set up as in the read-only branch, so both
                    // layouts have exactly five columns.
                    this.masterSpread.Columns[(int)colMstKaisha.作成者ログインID].DataField = new BindingDataField() { Binding = bind5W };
                    this.masterSpread.Columns[(int)colMstKaisha.作成者ログインID].IsVisible = false;
                    break;
            }
        }

        /// <summary>
        /// 一致条件検索
        /// </summary>
        public override void SearchMasterData()
        {
            //Filter実行
            searchSpread(masterSpread);
        }

        /// <summary>
        /// マスターデータ更新
        /// </summary>
        /// <returns>成功|失敗</returns>
        public override async Task<bool> UpdateMasterData()
        {
            //未入力変更チェック
            int cnt = mstMojiNinshikiListEdit.Where(
                ii => ii.TOROKU_KAISHA_NO == null || ii.KENCHIKU_SETSUBI_KBN == null).Count();

            // A row with a null TOROKU_KAISHA_NO or null KENCHIKU_SETSUBI_KBN blocks the whole
            // save. New rows start with both null, so every added row must have them filled in.
            // Name and branch code start as empty strings and are not checked here.
            if (cnt > 0)
            {
                //未入力エラー
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_001,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                return false;
            }

            //キー情報重複チェック
            var cntField = mstMojiNinshikiListEdit
                .GroupBy(x => x)
                .Where(x => x.Count() > 1)
                .Select(y => y.Key.TOROKU_KAISHA_NO);

            // GroupBy(x => x) groups rows by the item type's own equality, so only rows that type
            // treats as equal are counted here. Rows that merely share a TOROKU_KAISHA_NO are
            // caught by primaryCheck next.
            if (cntField.Count() > 0)
            {
                //入力エラー
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_001,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                return false;
            }

            //主キー情報のチェック
            UdtMstMeisaiGakushuKaisha cnt2 = this.primaryCheck(mstMojiNinshikiListEdit
                );
            // A non-null result carries the first duplicated number. The first edit row with that
            // number becomes SelectedItem, and the row at the grid's active row index is then
            // highlighted before the save is refused.
            if (cnt2 != null)
            {
                //入力エラー
                MessageBox.Show(
                    string.Format(
                        K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_008,
                        K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TOROKU_KAISHA_NM),
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                    MessageBoxButton.OK,
                    MessageBoxImage.Warning);

                //エラー行を選択
                this.masterSpread.SelectedItem = this.mstMojiNinshikiListEdit.Where(ii => ii.TOROKU_KAISHA_NO == cnt2.TOROKU_KAISHA_NO).FirstOrDefault();

                //対象セルを選択
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.Row);
                return false;
            }

            //更新区分変更
            IEnumerable<UdtMstMeisaiGakushuKaisha> delMstdt =
                mstMojiNinshikiList.Where(delr =>
                !(from mstDt in mstMojiNinshikiList
                  from mstDtEd in mstMojiNinshikiListEdit
                  where mstDt.TOROKU_KAISHA_NO == mstDtEd.TOROKU_KAISHA_NO
                      && mstDtEd.UPDATE_CD != "I"
                  select mstDt).Contains(delr)
                );

            // A loaded row is marked "D" when no edit row with the same TOROKU_KAISHA_NO is left,
            // apart from rows still marked "I". For example, loaded numbers 1 and 2 with edit rows
            // 1 (unchanged) and a new row 2 marked "I" make loaded row 2 "D". The query is
            // deferred and is evaluated again by Count and Union; its condition reads only
            // edit-row codes, so setting "D" here does not change its result.
            foreach (var delMst in delMstdt) delMst.UPDATE_CD = "D";

            //変更対象データを取得
            IEnumerable<UdtMstMeisaiGakushuKaisha> writeMstDataList = mstMojiNinshikiListEdit.Where(mstDt => !String.IsNullOrEmpty(mstDt.UPDATE_CD));

            //削除対象があればそちらも更新対象
            IEnumerable<UdtMstMeisaiGakushuKaisha> updateMstDataList;
            // Only edit rows with a non-empty UPDATE_CD ("I" or "U") are sent, plus the loaded
            // rows marked "D". Union also drops any entry equal to one already in the sequence.
            if (delMstdt.Count() > 0)
            {
                updateMstDataList = writeMstDataList.Union(delMstdt);
            }
            else
            {
                updateMstDataList = writeMstDataList;
            }

            //更新データなしなら早期返却
            if (updateMstDataList.Count() == 0)
            {
                // Nothing changed: the flags are reset through refreshMasterFlg, and the method
                // returns false without calling the service.
                refreshMasterFlg();
                return false;
            }

            //更新処理呼び出し
            var cResult = await writeMstData(updateMstDataList);
            // A failed write leaves the edit rows and their UPDATE_CD values as they were, so the
            // user can try again. Only a successful service call returns true.
            if (!cResult)
            {
                //Update失敗時は関数抜け
                MessageBox.Show(
                    K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002,
                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 主キー情報のチェック
        /// </summary>
        /// <param name="list">主キー情報のリスト</param>
        /// <returns>なし：Null</returns>
        private UdtMstMeisaiGakushuKaisha primaryCheck(IEnumerable<UdtMstMeisaiGakushuKaisha> list)
        {
            // Groups rows by TOROKU_KAISHA_NO alone and returns at the first group with more than
            // one row. For example, numbers 1, 2, 2, 3, 3 yield a stub carrying 2, and null is
            // returned when all numbers differ.
            foreach (var items in
                list.GroupBy(x =>
                    new
                    {
                        TOROKU_KAISHA_NO = x.TOROKU_KAISHA_NO
                    }
                ).Select(items => new
                {
                    items.Key.TOROKU_KAISHA_NO,
                    Num = items.Count()
                })
                )
            {
                if (items.Num > 1)
                {
                    // The returned object is a new stub holding only the number, not one of the
                    // list's rows. The caller has to look the real row up again by number.
                    return new UdtMstMeisaiGakushuKaisha(){ 
                        TOROKU_KAISHA_NO = items.TOROKU_KAISHA_NO };
                }
            }

            return null;
        }

        /// <summary>
        /// スプレッドの新規行初期化イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // The undo snapshot is taken before the new row is initialized, so Undo returns to the
            // collection without that row.
            MakingUndoList();

            //パーツインスタンス
            UdtMstMeisaiGakushuKaisha Shikyoku = (UdtMstMeisaiGakushuKaisha)e.NewItem;

            // New rows start as "I" with null number and KENCHIKU_SETSUBI_KBN. Those nulls force
            // the user to fill both before UpdateMasterData accepts the save.
            Shikyoku.UPDATE_CD = "I";
            Shikyoku.TOROKU_KAISHA_NO = null;
            Shikyoku.TOROKU_KAISHA_NM = string.Empty;
            Shikyoku.SHITEN_CD = string.Empty;
            Shikyoku.KENCHIKU_SETSUBI_KBN = null;

            // Attached here because grid-created rows do not pass through GetMasterData's loop;
            // later edits on this row then keep it flagged.
            Shikyoku.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

            updateMasterFlg = true;
        }

        /// <summary>
        /// 行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            //スプレッドの行を挿入 mstMojiNinshikiListEditの同じindexにも挿入
            CellRange _cell = masterSpread.SelectedRanges[0];

            // Every selected range inserts as many blank "I" rows as it has rows. Each blank row
            // gets the change handler, as rows loaded by GetMasterData do.
            foreach (var item in masterSpread.SelectedRanges)
            {
                // When the cursor is on the grid's new-row line there is nothing to insert before,
                // so the blank rows are appended to the end of the edit collection.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < item.RowCount; i++)
                    {
                        UdtMstMeisaiGakushuKaisha Shikyoku = new UdtMstMeisaiGakushuKaisha();

                        Shikyoku.UPDATE_CD = "I";
                        Shikyoku.TOROKU_KAISHA_NO = null;
                        Shikyoku.TOROKU_KAISHA_NM = string.Empty;
                        Shikyoku.SHITEN_CD = string.Empty;
                        Shikyoku.KENCHIKU_SETSUBI_KBN = null;

                        Shikyoku.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        mstMojiNinshikiListEdit.Add(Shikyoku);
                    }
                    // The append case handles only the first range and ends the method, so further
                    // selected ranges add nothing.
                    return;
                }
                else
                {
                    //選択範囲を変更
                    if (item == _cell)
                        masterSpread.Select(new CellRange(item.Row, -1, 1, 1), SelectionType.Row);
                    else
                        masterSpread.Select(new CellRange(item.Row + 1, -1, 1, 1), SelectionType.Row);

                    // The first range selects its own row; later ranges select the row one below
                    // their recorded start. The insert position is the edit-collection index of
                    // the selected item.
                    int _index = mstMojiNinshikiListEdit.IndexOf(
                        (UdtMstMeisaiGakushuKaisha)masterSpread.SelectedItem);

                    for (int i = 0; i < item.RowCount; i++)
                    {
                        UdtMstMeisaiGakushuKaisha Shikyoku = new UdtMstMeisaiGakushuKaisha();

                        Shikyoku.UPDATE_CD = "I";
                        Shikyoku.TOROKU_KAISHA_NO = null;
                        Shikyoku.TOROKU_KAISHA_NM = string.Empty;
                        Shikyoku.SHITEN_CD = string.Empty;
                        Shikyoku.KENCHIKU_SETSUBI_KBN = null;

                        Shikyoku.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        // Inserting repeatedly at the same index pushes the selected row down each
                        // time. For example, a range starting at an item with index 3 and RowCount
                        // 2 puts two blank rows at indices 3 and 4, and that item ends up at index
                        // 5.
                        mstMojiNinshikiListEdit.Insert(_index, Shikyoku);
                    }
                }
            }
        }

        /// <summary>
        /// 貼付行挿入
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Does nothing unless the base has stored a copied range in range.
            if (base.range != null)
            {
                CellPosition position = masterSpread.ActiveCellPosition;

                //選択している行数
                int _rowCnt = 0;
                foreach(var item in base.range)
                {
                    // The number of blank rows is the sum of all stored ranges. For example,
                    // ranges of 2 and 3 rows give _rowCnt = 5.
                    _rowCnt += item.RowCount;
                }

                // On the new-row line the blank rows are appended; otherwise they are inserted in
                // front of the selected item, as in AddRowMasterSpread.
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    for (int a = 1; a <= _rowCnt; a++)
                    {
                        int _index = mstMojiNinshikiListEdit.IndexOf(
                            (UdtMstMeisaiGakushuKaisha)masterSpread.SelectedItem);

                        UdtMstMeisaiGakushuKaisha Shikyoku = new UdtMstMeisaiGakushuKaisha();

                        Shikyoku.UPDATE_CD = "I";
                        Shikyoku.TOROKU_KAISHA_NO = null;
                        Shikyoku.TOROKU_KAISHA_NM = string.Empty;
                        Shikyoku.SHITEN_CD = string.Empty;
                        Shikyoku.KENCHIKU_SETSUBI_KBN = null;

                        Shikyoku.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        mstMojiNinshikiListEdit.Add(Shikyoku);
                    }
                }
                else
                {
                    for (int a = 1; a <= _rowCnt; a++)
                    {
                        int _index = mstMojiNinshikiListEdit.IndexOf(
                            (UdtMstMeisaiGakushuKaisha)masterSpread.SelectedItem);

                        UdtMstMeisaiGakushuKaisha Shikyoku = new UdtMstMeisaiGakushuKaisha();

                        Shikyoku.UPDATE_CD = "I";
                        Shikyoku.TOROKU_KAISHA_NO = null;
                        Shikyoku.TOROKU_KAISHA_NM = string.Empty;
                        Shikyoku.SHITEN_CD = string.Empty;
                        Shikyoku.KENCHIKU_SETSUBI_KBN = null;

                        Shikyoku.PropertyChanged += new PropertyChangedEventHandler(mojiNinshikiMaster_PropertyChanged);

                        // _index is recomputed on every pass. The selected item moves down one
                        // place per insert, so each new blank row lands directly above it.
                        mstMojiNinshikiListEdit.Insert(_index, Shikyoku);
                    }
                }

                // The cursor is put back on its earlier position after the rows are inserted, and
                // the window is marked as changed.
                masterSpread.ActiveCellPosition = position;
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Undo
        /// </summary>
        public override void UndoMasterData()
        {
            // Undo is a no-op on an empty stack. Otherwise the current collection goes onto the
            // redo stack and the previous snapshot becomes the bound collection.
            if (UndoList.Count > 0)
            {
                //Redoリストに追加
                this.MyRedoPush(this.mstMojiNinshikiListEdit);

                //編集用データリストにUndoの値を戻す
                this.mstMojiNinshikiListEdit = (ObservableCollection<UdtMstMeisaiGakushuKaisha>)this.MyUndoPop();
                // Handlers are attached again to every row of the restored collection, so further
                // edits keep updating UPDATE_CD and the dirty flag.
                foreach (var mstDt in mstMojiNinshikiListEdit)
                {
                    mstDt.PropertyChanged += this.mojiNinshikiMaster_PropertyChanged;
                }

                //現在のセル位置を保持
                CellPosition _cell = this.masterSpread.ActiveCellPosition;

                //検索データを取得し直す
                masterSpread.ItemsSource = mstMojiNinshikiListEdit;

                if (masterSpread.RowCount > _cell.Row) //取得結果件数よりセル行index < _cellの場合
                    this.masterSpread.ActiveCellPosition = _cell;
                else
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);

                //【Quick実行ボタン可制御処理】
                if (UndoList.Count == 0)
                {
                    // With no more undo steps both undo buttons are disabled. The dirty flag is
                    // cleared unless undoFlg is set, treating the window as back to its loaded
                    // state.
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;

                    //UpdateFlagを消さない
                    if (!this.undoFlg)
                        this.updateMasterFlg = false;
                }
            }
        }

        /// <summary>
        /// Redo
        /// </summary>
        public override void RedoMasterData()
        {
            // Redo is a no-op on an empty stack. The current collection is pushed through
            // MakingUndoList first, so the step just redone can be undone again.
            if (RedoList.Count > 0)
            {
                //Undoリストに追加
                MakingUndoList();

                //編集用リストにRedoの値を戻す
                this.mstMojiNinshikiListEdit = (ObservableCollection<UdtMstMeisaiGakushuKaisha>)this.MyRedoPop();
                foreach (var mstDt in mstMojiNinshikiListEdit)
                {
                    mstDt.PropertyChanged += this.mojiNinshikiMaster_PropertyChanged;
                }

                //現在のセル位置を保持
                CellPosition _cell = this.masterSpread.ActiveCellPosition;

                //検索データを取得し直す
                masterSpread.ItemsSource = mstMojiNinshikiListEdit;

                if (masterSpread.RowCount > _cell.Row) //取得結果件数よりセル行index < _cellの場合
                    this.masterSpread.ActiveCellPosition = _cell;
                else
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);

                //【Quick実行ボタン可制御処理】
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                // Any redo counts as an unsaved change, so the dirty flag is set even when the
                // redo stack is now empty.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// 変更値ログ作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mojiNinshikiMaster_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            //更新区分以外が変更された場合
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstMeisaiGakushuKaisha)sender).UPDATE_CD))
            {
                // Changes to UPDATE_CD itself are ignored, so setting it inside this handler
                // cannot loop even if its setter raises this event. Any change to number, name,
                // branch code or KENCHIKU_SETSUBI_KBN sets UPDATE_CD to "I".
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstMeisaiGakushuKaisha)sender).TOROKU_KAISHA_NO)
                || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstMeisaiGakushuKaisha)sender).TOROKU_KAISHA_NM)
                || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstMeisaiGakushuKaisha)sender).SHITEN_CD)
                || e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstMeisaiGakushuKaisha)sender).KENCHIKU_SETSUBI_KBN))
                {
                    ((UdtMstMeisaiGakushuKaisha)sender).UPDATE_CD = "I";
                }

                // Changes to any other property mark the row "U", unless it is already "I". For
                // example, a loaded row whose name is edited becomes "I", and then keeps "I"
                // through any later edits.
                if (((UdtMstMeisaiGakushuKaisha)sender).UPDATE_CD != "I")
                {
                    ((UdtMstMeisaiGakushuKaisha)sender).UPDATE_CD = "U";
                }



                //Redoを初期化
                RedoList.Clear();
                // A new edit makes the redo history meaningless, so the stack is cleared and both
                // redo buttons are disabled.
                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                //変更があったらフラグ「True」に設定
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタ更新用Undoログ取得関数
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit collection onto the base undo stack; UndoMasterData pops
            // these snapshots in reverse order.
            this.MyUndoPush(mstMojiNinshikiListEdit);
        }

        /// <summary>
        /// マスターデータ更新Service実行関数
        /// </summary>
        /// <param name="updateMstDataList">「InsertとUpdate」、「Delete」を結合した変更対象データリスト</param>
        /// <returns>成功：True失敗：False</returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstMeisaiGakushuKaisha> updateMstDataList)
        {
            //サービスクラス
            EsHttpClient _service = EsHttpClient.Instance;

            //結果格納クラス
            HttpResponseMessage res = await _service.SendRequestAsync<IEnumerable<UdtMstMeisaiGakushuKaisha>>(
                this,
                "K0A0_MstMeisaiGakushu.svc/WriteMeisaiGakushuKaishaList",
                updateMstDataList);
            // An empty status or a FALSE status counts as failure. Any status text that is not a
            // member of the enum makes Enum.Parse throw.
            string strRes = ServiceUtility.GetStatus(res);

            //サービスからのメッセージチェック
            if (string.IsNullOrEmpty(strRes) ||
                (ServiceStatusConstant.K0A0_MST_MOJININSHIKI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_MOJININSHIKI), strRes) ==
                ServiceStatusConstant.K0A0_MST_MOJININSHIKI.FALSE)
            {
                //データ取得失敗時はFalse
                return false;
            }
            else if (string.IsNullOrEmpty(strRes))
            {
                //データ取得失敗時はFalse
                return false;
            }

            // Success here means only that the service answered with a non-FALSE status; the local
            // lists are not refreshed by this method.
            return true;
        }

        /// <summary>
        /// Excel読込
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> ImportMasterDataMain()
        {
            //外部データ用のリストを初期化しておく
            importMstMojiNinshikiList.Clear();

            //テンプレートパス作成
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_MEISAI_GAKUSHU_KAISHA);

            // Import rebuilds the table from an Excel file. Every row is validated first, and the
            // first bad cell stops the import with a message naming its row, before anything is
            // sent to the service.
            bool result = true;
            string errMessage = null;
            using (var fs = opendiag.OpenFile())
            {
                // The chosen file is copied to the excelForPrint path and read from there. This
                // File.Copy overload does not overwrite, so that target must not already exist.
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, "");
                excelCreator.SheetNo = 0;
                // GetMaxArea's Y value is used as the last row index. Reading starts at row 1
                // because row 0 is the header, the same layout ExportMasterDataMain writes, with
                // the number column 0 skipped.
                System.Drawing.Point point = excelCreator.GetMaxArea();

                // Length limits are measured in Shift_JIS bytes, where a full-width character
                // takes two bytes and a half-width one takes one.
                Encoding encode = Encoding.GetEncoding("Shift_JIS");

                //外部からのインポートファイルはrowFrom = 1から保存されている
                for (int i = 1; i <= point.Y; i++)
                {
                    UdtMstMeisaiGakushuKaisha Shikyoku = new UdtMstMeisaiGakushuKaisha();
                    Shikyoku.UPDATE_CD = "I";
                    // Column 1 must parse as an Int32. For example, "12" becomes 12, while a blank
                    // cell or "12.5" fails and stops the import.
                    int _rowNo = 0;

                    //登録会社No
                    if (Int32.TryParse(excelCreator.Pos(1, i).Str, out _rowNo))
                    {
                        Shikyoku.TOROKU_KAISHA_NO = _rowNo;
                        if (Shikyoku.TOROKU_KAISHA_NO == null)
                        {
                            errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOJI_TOROKU_KAISHA_NO);
                            MessageBox.Show(
                                errMessage,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                            result = false;
                            return result;
                        }
                    }
                    else
                    {
                        errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_MOJI_TOROKU_KAISHA_NO);
                        MessageBox.Show(
                            errMessage,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        result = false;
                        return result;
                    }

                    //登録会社名
                    Shikyoku.TOROKU_KAISHA_NM = Convert.ToString(excelCreator.Pos(2, i).Value);
                    // Column 2 must be non-empty and at most 2048 Shift_JIS bytes.
                    if (encode.GetByteCount(Shikyoku.TOROKU_KAISHA_NM) > 2048 || string.IsNullOrEmpty(Shikyoku.TOROKU_KAISHA_NM))
                    {
                        errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_TOROKU_KAISHA_NM);
                        MessageBox.Show(
                            errMessage,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        result = false;
                        return result;
                    }

                    //支店コード
                    Shikyoku.SHITEN_CD = Convert.ToString(excelCreator.Pos(3, i).Value);
                    // Column 3 must be non-empty and at most 20 bytes. For example, ten full-width
                    // characters make exactly 20 bytes and pass, while eleven make 22 and fail.
                    if (encode.GetByteCount(Shikyoku.SHITEN_CD) > 20 || string.IsNullOrEmpty(Shikyoku.SHITEN_CD))
                    {
                        errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_SHITEN_CD );
                        MessageBox.Show(
                            errMessage,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        result = false;
                        return result;
                    }

                    // Column 4 must parse as an Int32 in the same way as the number column; a
                    // blank or non-numeric cell stops the import.
                    int _kenChikukbn = 0;

                    //建築設備コード
                    if (Int32.TryParse(excelCreator.Pos(4, i).Str, out _kenChikukbn))
                    {
                        Shikyoku.KENCHIKU_SETSUBI_KBN = _kenChikukbn;
                        if (Shikyoku.KENCHIKU_SETSUBI_KBN == null)
                        {
                            errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KEN_SETSUBI_CD);
                            MessageBox.Show(
                                errMessage,
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                            result = false;
                            return result;
                        }
                    }
                    else
                    {
                        errMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_KEN_SETSUBI_CD);
                        MessageBox.Show(
                            errMessage,
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                        result = false;
                        return result;
                    }

                    // A row is added only after all four checks pass, so a failure on any row
                    // leaves nothing sent.
                    importMstMojiNinshikiList.Add(Shikyoku);
                }
            }

            //DB登録用のデータを作成する。
            //既存データを DeleteFlgをDにして取得する。
            foreach (var mstDt in mstMojiNinshikiList)
            {
                // Every loaded row is marked "D", so the write deletes the current contents and
                // inserts the file rows marked "I". The file becomes the full new table.
                mstDt.UPDATE_CD = "D";
            }

            //DBから取得したデータと外部ファイルから取得したデータを結合 結果が DB登録用のデータになる。
            IEnumerable<UdtMstMeisaiGakushuKaisha> writeMstDataList = mstMojiNinshikiList.Union(importMstMojiNinshikiList);

            //サービスクラス
            var cResult = await writeMstData(writeMstDataList);
            // A failed write returns false; no message is shown in this method.
            if (cResult == false)
            {
                //Select失敗時はFalse戻し
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Excel書出
        /// </summary>
        /// <returns></returns>
        public override bool ExportMasterDataMain()
        {
            //テンプレートパス作成
            makingDirectory(K_ESCOMPASS_CLIENT.Properties.Settings.Default.TEMPLATE_PATH, K_ESCOMPASS_CLIENT.Resource.MstFiles.FILE_MST_MOJI_NINSHIKI);

            // Excel書出
            excelCreator.CreateBook(excelForPrint.FullName, 3, xlsxVersion.ver2007);

            // The export writes the rows last loaded from the service, not the grid's edit
            // collection, so unsaved edits are not included.
            int dataRow = 0;

            //sheetName
            excelCreator.SheetName = K_ESCOMPASS_CLIENT.Resource.MstFiles.SHEET_MST_MOJI_NINSHIKI;

            // Row 0 holds headers for the eleven columns 0 to 10; data rows follow from row 1.
            excelCreator.Pos(0, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO;
            excelCreator.Pos(1, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TOROKU_KAISHA_NO;
            excelCreator.Pos(2, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_TOROKU_KAISHA_NM;
            excelCreator.Pos(3, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHITEN_CD;
            excelCreator.Pos(4, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KEN_SETSUBI_CD;
            excelCreator.Pos(5, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(6, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(7, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(8, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(9, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(10, dataRow).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG;
            dataRow++;


            //export処理
            foreach (var mstDt in mstMojiNinshikiList)
            {
                // Column 0 receives the running row number, so the first data row gets 1. Columns
                // 1 to 4 are what ImportMasterDataMain reads back.
                excelCreator.Pos(0, dataRow).Value = dataRow;
                excelCreator.Pos(1, dataRow).Value = mstDt.TOROKU_KAISHA_NO;
                excelCreator.Pos(2, dataRow).Str = mstDt.TOROKU_KAISHA_NM;
                excelCreator.Pos(3, dataRow).Str = mstDt.SHITEN_CD;
                excelCreator.Pos(4, dataRow).Value = mstDt.KENCHIKU_SETSUBI_KBN;
                excelCreator.Pos(5, dataRow).Str = mstDt.CREATE_LOGIN_ID;
                // The two timestamps are written as the text from ToString rather than as date
                // values.
                excelCreator.Pos(6, dataRow).Value = mstDt.CREATE_DT.ToString();
                excelCreator.Pos(7, dataRow).Str = mstDt.CREATE_PG;
                excelCreator.Pos(8, dataRow).Str = mstDt.UPDATE_LOGIN_ID;
                excelCreator.Pos(9, dataRow).Value = mstDt.UPDATE_DT.ToString();
                excelCreator.Pos(10, dataRow).Str = mstDt.UPDATE_PG;

                dataRow++;
            }

            // Returns true whenever the loop completes; there is no failure path in this method.
            return true;
        }
    }
}
