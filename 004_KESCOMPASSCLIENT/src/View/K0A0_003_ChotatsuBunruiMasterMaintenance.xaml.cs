/*
 * Lets a user view, edit, import and export CHOTATSU_BUNRUI master rows in a spread grid, and
 * sends the changes to a web service as rows flagged by UPDATE_CD. GetMasterData keeps the fetched
 * list as a baseline. It binds a second, observable edit list whose rows carry a PropertyChanged
 * handler that flags each edit as "I" or "U". UpdateMasterData validates the edit list, marks
 * baseline rows missing from it as "D", and posts them together with every flagged edit row. Undo
 * and redo swap whole edit collections, so each swap must rebind the grid and reattach the
 * handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using JalvoRia.ExcelCreator;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// [K0A0-003]調達分類マスタメンテ
    /// 調達分類マスタメンテ用画面クラスです。
    /// BaseMasterMaintenanceを継承しています。
    /// </summary>
    public partial class K0A0_003_ChotatsuBunruiMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        /// <summary>
        /// 調達分類マスタ情報
        /// </summary>
        private IEnumerable<UdtMstChotatsuBunrui> mstChotatsuBunruiList { get; set; }

        /// <summary>
        /// 調達分類マスタ編集用情報
        /// </summary>
        private ObservableCollection<UdtMstChotatsuBunrui> mstChotatsuBunruiListEdit { get; set; }

        /// <summary>
        /// インポート前の調達分類マスタ入力チェック確認用リスト
        /// </summary>
        private List<UdtMstChotatsuBunrui> importMstChotatsuBunruiList { get; set; }

        /// <summary>
        /// [K0A0-003]調達分類マスタメンテナンス画面クラスのコンストラクタです
        /// </summary>
        /// <param name="_mode">WindowMode</param>
        public K0A0_003_ChotatsuBunruiMasterMaintenance(WindowMode _mode)
            : base(_mode)
        {
            // The import list is created here because GetMasterData and ImportMasterDataMain both
            // call Clear on it with no null check, and either may run before anything else assigns
            // it.
            InitializeComponent();
            
            //ヘッダ部に表示する画面名を設定
            this.Title = Resource.MstDisplay.WIN_K0A0_003;
            
            //保存用ダイアログに表示するファイルを設定
            this.savediag.FileName = Resource.MstFiles.FILE_MST_CHOTATSU_BUNRUI;

            //インポート前の調達分類マスタ入力チェック確認用リストを初期化
            this.importMstChotatsuBunruiList = new List<UdtMstChotatsuBunrui>();
        }

        /* データ取得処理 */
        #region GetMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 調達分類マスタ情報を取得します。
        /// </summary>
        public override async void GetMasterData()
        {
            //マスタ情報一覧よりフォーカスを外す
            this.masterSpread.Focus();

            //クリア処理
            this.importMstChotatsuBunruiList.Clear();
            // Both stacks hold snapshots of an earlier edit collection. Emptying them stops an
            // undo or redo after a reload from bringing back rows that predate the freshly fetched
            // data.
            this.UndoList.Clear();
            this.RedoList.Clear();

            //サービスより、調達分類マスタ情報を取得します。（非同期）
            this.mstChotatsuBunruiList = await getChotatsuBunruiMaster();

            //取得に失敗した場合は処理を終了する
            if (this.mstChotatsuBunruiList == null)
            {
                // getChotatsuBunruiMaster has already shown the error and called Close before
                // returning null, so the grid keeps whatever source it had. Because this method is
                // async void, callers cannot await it, and the grid is filled only once the
                // service replies.
                return;
            }

            //マスタ情報編集用に、調達分類マスタ情報を編集用にセットします。
            this.mstChotatsuBunruiListEdit = CommonUtility.DeepCopy(new ObservableCollection<UdtMstChotatsuBunrui>(this.mstChotatsuBunruiList));

            //マスタ情報編集用の情報列を展開する度にイベントを追加する
            foreach (UdtMstChotatsuBunrui mstData in this.mstChotatsuBunruiListEdit)
            {
                // Only rows of the edit list get the handler, which records each edit in
                // UPDATE_CD. The baseline list is what deleteMstDataShiborikomi and the export
                // read from.
                mstData.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;
            }

            //現在表示しているスプレッドのフォーカス位置を退避する。
            CellPosition currentPosition = this.masterSpread.ActiveCellPosition;

            //スプレッドのデータソースを設定
            this.masterSpread.ItemsSource = this.mstChotatsuBunruiListEdit;

            //退避した位置にフォーカスを設定
            if (this.masterSpread.RowCount > currentPosition.Row)
            {
                // The cell position is kept only while its row still exists. With the cursor on
                // row 7 and a new list of 5 rows, RowCount 5 is not greater than 7, so the else
                // branch moves the cursor to the first cell.
                this.masterSpread.ActiveCellPosition = currentPosition;
            }
            else
            {
                this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }
        }

        /// <summary>
        /// [サービス通信] マスタ情報一覧情報
        /// 調達分類マスタメンテナンスのマスタ情報を取得する
        /// </summary>
        /// <returns>取得結果</returns>
        private async Task<IEnumerable<UdtMstChotatsuBunrui>> getChotatsuBunruiMaster()
        {
            //Httpクライアントのインスタンス生成
            EsHttpClient httpClient = EsHttpClient.Instance;

            //サービス処理【調達分類マスタ情報取得】、POSTメソッドを実行し返却値を受け取る
            HttpResponseMessage HttpResProc = await httpClient.SendRequestAsync(this,
                                                                        "K0A0_MstChotatsuBunrui.svc/GetChotatsuBunruiList");

            //Httpクライアントのステータスを取得する。
            string status = ServiceUtility.GetStatus(HttpResProc);

            // Enum.Parse throws ArgumentException for a status that is not a member name. So only
            // a recognised ERROR status, or a body that deserialises to null, reaches this
            // message. The response is deserialised a second time for the return value.
            if ((ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI)Enum.Parse(typeof(ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI), status) == ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.ERROR
             || ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(HttpResProc) == null)
            {
                //エラーメッセージ出力する
                MessageBox.Show(Resource.Message.EZ999_003,
                                Resource.Display.DLG_GET_MASTER_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                //閉じる
                this.Close();

                //nullを返却
                return null;
            }

            //サービス処理の戻り値を返却処理
            return ServiceUtility.GetResponseObject<IEnumerable<UdtMstChotatsuBunrui>>(HttpResProc);
        }

        #endregion

        /* データ展開処理 */
        #region settingSpreadField

        /// <summary>
        /// スプレッド処理
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is a blank instance used only inside the lambdas, where GetPropertyName turns a
            // property access into its name. Each binding path therefore follows the property
            // itself rather than a literal string.
            UdtMstChotatsuBunrui udt = new UdtMstChotatsuBunrui();

            // Every mode configures the same three columns, bound to code, name and UPDATE_CD.
            // WRITE leaves code and name unlocked and adds input limits, while READ and REFERENCE
            // lock them. A mode outside these three cases leaves the columns as they were.
            switch (myMode)
            {
                case WindowMode.READ:
                    //スプレッドの総設定
                    this.masterSpread.ColumnCount = 3;
                    TextCellType typeS1 = new TextCellType();
                    var typeS2 = new DateTimeCellType();
                    
                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_CD)) };
                        //列の設定
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind1 };
                        // The required-item marker is appended to the code header because
                        // checkKeyKomoku rejects any row whose code is null or empty at save time.
                        this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 120;

                        //フィールド設定の基礎となるcellTypeの作成
                        typeS1 = new TextCellType();

                        //列の設定
                        this.masterSpread.Columns[0].CellType = typeS1;
                        // Locked columns accept no typing, so in this mode no cell edit reaches
                        // chotatsuBunruiMaster_PropertyChanged.
                        this.masterSpread.Columns[0].Locked = true;
                    }

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_NM)) };
                        //列の設定
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind2 };
                        this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_NM;
                        this.masterSpread.Columns[1].Width = 100;

                        //フィールド設定の基礎となるcellTypeの作成
                        typeS1 = new TextCellType();

                        //列の設定
                        this.masterSpread.Columns[1].CellType = typeS1;
                        this.masterSpread.Columns[1].Locked = true;
                    }

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                        //列の設定
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind2 };
                        // UPDATE_CD is bound but hidden. Its value is set by code (the handler,
                        // row adds and imports), not by typing in the grid.
                        this.masterSpread.Columns[2].IsVisible = false;
                    }
                    break;
                case WindowMode.WRITE:
                    TextCellType typeW1 = new TextCellType();
                    var typeW2 = new DateTimeCellType();
                    //スプレッドの総設定
                    this.masterSpread.ColumnCount = 3;

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_CD)) };
                        //列の設定
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind1 };
                        this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 120;
                        
                        //フィールド設定の基礎となるcellTypeの作成
                        typeW1 = new TextCellType();
                        // The 10-byte cap on codes matches the import check, which rejects codes
                        // over 10 Shift_JIS bytes, so grid entry and file import enforce a similar
                        // bound.
                        typeW1.MaxLength = 10;
                        typeW1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
                        typeW1.IsInputMethodEnabled = true;
                        typeW1.Format = "9Aa";
                        // The column opens with the IME off, while IsInputMethodEnabled still lets
                        // the user switch it on.
                        typeW1.ImeState = System.Windows.Input.InputMethodState.Off;

                        //列の設定
                        this.masterSpread.Columns[0].CellType = typeW1;
                    }

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_NM)) };
                        //列の設定
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind2 };
                        this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_NM;
                        this.masterSpread.Columns[1].Width = 100;

                        //フィールド設定の基礎となるcellTypeの作成
                        typeW1 = new TextCellType();
                        // Names are limited by characters rather than bytes. The value 1024
                        // mirrors the import's Length > 1024 check on names.
                        typeW1.MaxLength = 1024;
                        typeW1.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Character;

                        //列の設定
                        this.masterSpread.Columns[1].CellType = typeW1;
                    }
                    
                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                        //列の設定
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind2 };
                        this.masterSpread.Columns[2].IsVisible = false;
                    }
                    break;
                case WindowMode.REFERENCE:
                    TextCellType typeF1 = new TextCellType();
                    var typeF2 = new DateTimeCellType();
                    //スプレッドの総設定
                    this.masterSpread.ColumnCount = 3;

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind1 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_CD)) };
                        //列の設定
                        this.masterSpread.Columns[0].DataField = new BindingDataField() { Binding = bind1 };
                        this.masterSpread.Columns[0].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD + Resource.MstDisplay.TXT_REQUIRED_ITEM;
                        this.masterSpread.Columns[0].Width = 120;

                        //フィールド設定の基礎となるcellTypeの作成
                        typeF1 = new TextCellType();

                        //列の設定
                        this.masterSpread.Columns[0].CellType = typeF1;
                        this.masterSpread.Columns[0].Locked = true;
                    }

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.CHOTATSU_BUNRUI_NM)) };
                        //列の設定
                        this.masterSpread.Columns[1].DataField = new BindingDataField() { Binding = bind2 };
                        this.masterSpread.Columns[1].Header = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_NM;
                        this.masterSpread.Columns[1].Width = 100;

                        //フィールド設定の基礎となるcellTypeの作成
                        typeF1 = new TextCellType();

                        //列の設定
                        this.masterSpread.Columns[1].CellType = typeF1;
                        this.masterSpread.Columns[1].Locked = true;
                    }

                    {//列の設定
                        //フィールド設定の基礎となるBindingの作成
                        Binding bind2 = new Binding() { Path = new PropertyPath(CommonUtility.GetPropertyName(() => udt.UPDATE_CD)) };
                        //列の設定
                        this.masterSpread.Columns[2].DataField = new BindingDataField() { Binding = bind2 };
                        this.masterSpread.Columns[2].IsVisible = false;
                    }
                    break;
            }
        }

        #endregion

        /* データ検索処理 */
        #region SearchMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報を検索する
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching is handled entirely by the base class's searchSpread, run against the
            // master grid.
            searchSpread(this.masterSpread);
        }

        #endregion

        /* 更新処理 */
        #region UpdateMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報を更新する
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // Order matters here. The key check runs first so primaryCheck never calls Trim on a
            // null code. Deleted rows are worked out before the update list so they can be merged
            // into it.
            IEnumerable<UdtMstChotatsuBunrui> updateMstDataList;

            //項目チェック

            //主キー項目チェック
            if (checkKeyKomoku() > 0)
            {
                //エラーメッセージ出力
                MessageBox.Show(Resource.MstMessage.EK000_001,
                                Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                // A count above zero stops the save before any service call. Whitespace-only codes
                // pass this check because IsNullOrEmpty does not trim.
                return false;
            }

            //調達分類コード重複チェック
            var dcnt = primaryCheck(this.mstChotatsuBunruiListEdit);
            // primaryCheck returns the first code shared by two or more rows after trimming, or an
            // empty string when every trimmed code is distinct.
            if (!string.IsNullOrEmpty(dcnt))
            {
                //エラーメッセージ出力
                MessageBox.Show(string.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD),
                                Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);

                // The first row whose trimmed code equals the duplicate becomes the selected item.
                // For codes "A01" and "A01 ", this is the earlier of the two rows.
                this.masterSpread.SelectedItem = this.mstChotatsuBunruiListEdit.Where(ii => dcnt == ii.CHOTATSU_BUNRUI_CD.Trim()).FirstOrDefault();
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.MultiRange);
                return false;
            }

            //差異判定用のマスタ情報と編集後のマスタ情報を比較し、更新用の情報を戻り値で受け取る。
            updateMstDataList = updateMstDataShiborikomi(deleteMstDataShiborikomi());

            //調達分類マスタメンテナンスの情報をサービス経由でマスタ更新を行う。
            //※サービス結果の値がfalseの場合、以降の処理は行わない。
            if (!(await writeMstData(updateMstDataList)))
            {
                // A failed write leaves the edit list bound as it is. Baseline rows already marked
                // D by deleteMstDataShiborikomi keep that flag.
                MessageBox.Show(Resource.MstMessage.EK000_002,
                                Resource.Display.DLG_UPDATE_ERROR,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);
                return false;
            }

            // True is returned only after both checks pass and writeMstData reports success. This
            // method does not reload the grid itself.
            return true;
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 主キー重複チェック処理
        /// </summary>
        /// <param name="checkDataList">チェックするリスト</param>
        /// <returns>重複しているコード。重複がない場合は空文字</returns>
        private string primaryCheck(IEnumerable<UdtMstChotatsuBunrui> checkDataList)
        {
            // Codes are grouped after Trim, so "A01" and " A01" collide. GroupBy yields groups in
            // order of first appearance, so the first duplicate met in list order is the one
            // reported.
            var checkdata = checkDataList.GroupBy(p => p.CHOTATSU_BUNRUI_CD.Trim())
                                         .Select(g => new { Key = g.Key, Num = g.Count() });
            foreach (var cnt in checkdata)
            {
                if (cnt.Num > 1)
                {
                    return cnt.Key;
                }
            }
            // An empty list, or one whose trimmed codes are all distinct, returns the empty
            // string.
            return string.Empty;
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 調達分類マスタ主キー項目チェック
        /// </summary>
        /// <returns>主キーが入力されていない件数</returns>
        private int checkKeyKomoku()
        {
            // Counts rows with a null or empty code. The grid's new-row event and
            // AddRowMasterSpread start rows with empty strings, so an added row left blank is
            // counted.
            return this.mstChotatsuBunruiListEdit.Where(mstData => string.IsNullOrEmpty(mstData.CHOTATSU_BUNRUI_CD)).Count();
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 調達分類マスタ差異判定用情報を削除更新情報に整理します。
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstChotatsuBunrui> deleteMstDataShiborikomi()
        {
            // A baseline row counts as deleted when no edit row has the same code with an
            // UPDATE_CD other than I. Example: baseline A and B, with edit rows A (U) and C (I),
            // yields B. Editing a row's code from B to X makes that row I, so B is deleted while X
            // is inserted. Codes are compared exactly, without trimming.
            IEnumerable<UdtMstChotatsuBunrui> deleMstData;

            //調達分類マスタ差異判定用情報に存在していて、調達分類マスタ編集用に存在していないデータを削除データにセット
            deleMstData = this.mstChotatsuBunruiList.Where(delMstData => !this.mstChotatsuBunruiList.SelectMany(mstData => this.mstChotatsuBunruiListEdit, (mstData, mstDataEdit) => new { mstData, mstDataEdit })
                                                                                                     .Where(a => a.mstData.CHOTATSU_BUNRUI_CD == a.mstDataEdit.CHOTATSU_BUNRUI_CD && a.mstDataEdit.UPDATE_CD != "I")
                                                                                                     .Select(a => a.mstData)
                                                                                                     .Contains(delMstData));

            // deleMstData is a deferred query. This loop runs it to mark rows D, and the later
            // Count and Union calls run it again. Since the filter never reads a baseline row's
            // UPDATE_CD, setting D here does not change which rows it yields.
            foreach (UdtMstChotatsuBunrui delMstData in deleMstData)
            {
                delMstData.UPDATE_CD = "D";
            }
            //削除データにセットした情報を返却
            return deleMstData;
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] データソースに存在するかつ更新コードが入っている情報と削除情報をマージした情報を返却
        /// </summary>
        /// <param name="deleMstData">削除情報リスト</param>
        /// <returns></returns>
        private IEnumerable<UdtMstChotatsuBunrui> updateMstDataShiborikomi(IEnumerable<UdtMstChotatsuBunrui> deleMstData)
        {
            //調達分類マスタ更新情報の絞り込み
            var updateMstData = this.mstChotatsuBunruiListEdit.Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD));

            //削除フラグをセットした情報を更新情報に加える
            if (deleMstData.Count() > 0)
            {
                // Union yields the flagged edit rows first, then the deleted baseline rows,
                // dropping duplicates by the element type's equality. Both sides are still
                // deferred and run when the request is built.
                return updateMstData.Union(deleMstData);
            }
            else
            {
                // With nothing deleted, only edit rows with a non-empty UPDATE_CD are sent. Rows
                // whose UPDATE_CD is null or empty are left out.
                return updateMstData;
            }
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 調達分類マスタ情報を更新するサービスの処理を実行する
        /// </summary>
        /// <param name="updateMstDataList">マスタ更新用リスト</param>
        /// <returns></returns>
        private async Task<bool> writeMstData(IEnumerable<UdtMstChotatsuBunrui> updateMstDataList)
        {
            //Httpクライアントのインスタンス生成
            EsHttpClient httpClient = EsHttpClient.Instance;

            //サービス処理【調達分類マスタ情報更新】、POSTメソッドを実行し返却値を受け取る
            HttpResponseMessage HttpResProc = await httpClient.SendRequestAsync(this,
                                                                        "K0A0_MstChotatsuBunrui.svc/WriteMstChotatsuBunrui",
                                                                        updateMstDataList);

            //Httpクライアントのステータスを取得する。
            string status = ServiceUtility.GetStatus(HttpResProc);

            // An empty or unknown status fails to parse and is treated as a failed update.
            ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI parsedStatus;
            // Any status that parses and is not ERROR counts as success. Enum.TryParse also
            // accepts numeric text, so a number that parses is handled the same way.
            if (!Enum.TryParse(status, out parsedStatus)
             || parsedStatus == ServiceStatusConstant.K0A0_MST_CHOTATSU_BUNRUI.ERROR
             || string.IsNullOrEmpty(status))
            {
                // 更新に失敗した場合、falseを返却
                return false;
            }

            //処理成功の場合、trueを返却
            return true;
        }

        #endregion

        /* 行追加削除処理 */
        #region AddRowMasterSpread

        /// <summary>
        /// [調達分類マスタメンテナンス画面] アクティブな行の下に行を追加します。
        /// </summary>
        public override void AddRowMasterSpread()
        {
            //スプレッドの選択行を判定し、一番最初か決める。
            CellRange tmpRange = this.masterSpread.SelectedRanges[0];

            //一番目の選択行を取得
            foreach (CellRange range in this.masterSpread.SelectedRanges)
            {
                //アクティブな行が新規入力の場合
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //選択された数だけ、末尾に追加
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        //調達分類マスタ編集用の空OBJを作成
                        UdtMstChotatsuBunrui setVal = new UdtMstChotatsuBunrui();

                        //情報にIをセット
                        setVal.UPDATE_CD = "I";

                        //調達分類コードと調達分類名の項目はnull不可項目の為、空文字をセット
                        setVal.CHOTATSU_BUNRUI_CD = string.Empty;
                        // The fields are set before the handler is attached, so these assignments
                        // neither flag the row nor clear the redo stack.
                        setVal.CHOTATSU_BUNRUI_NM = string.Empty;

                        //追加した行にイベントハンドラーを追加
                        setVal.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;

                        //出力用調達分類マスタ編集用情報に追加
                        this.mstChotatsuBunruiListEdit.Add(setVal);
                    }
                    // When the cursor is on the grid's new-row line, only the first selected range
                    // is used. That many blank rows are appended to the end of the list, and the
                    // method returns without looking at any other range.
                    return;
                }
                //先頭行はmasterSpread.SelectedRanges[0]の値と異なる為、判定を行う
                if (range == tmpRange)
                {
                    // 選択範囲の最初の行を選択行として再指定する(上に挿入)
                    this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.MultiRange);
                }
                else
                {
                    // 先頭以外の選択範囲は、次の行を選択行として指定する(下に挿入)
                    this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.MultiRange);
                }

                //選択行の位置を挿入位置として取得する
                int insPoint = this.mstChotatsuBunruiListEdit.IndexOf((UdtMstChotatsuBunrui)this.masterSpread.SelectedItem);
                // Each blank row is inserted at the same index, pushing earlier inserts down, so
                // all of them end up above the selected row. Example: a first range covering rows
                // 2 to 4 selects row 2, insPoint is 2, and three inserts leave the new rows at 2,
                // 3 and 4, with the old row 2 moved to 5.
                for (int i = 0; i < range.RowCount; i++)
                {
                    //調達分類マスタ編集用の空OBJを作成
                    UdtMstChotatsuBunrui setVal = new UdtMstChotatsuBunrui();

                    //情報にIをセット
                    setVal.UPDATE_CD = "I";

                    //調達分類コードと調達分類名の項目はnull不可項目の為、空文字をセット
                    setVal.CHOTATSU_BUNRUI_CD = string.Empty;
                    // Ranges after the first select range.Row + 1 before the index is read, so
                    // their blanks go below that range's first row rather than above it.
                    setVal.CHOTATSU_BUNRUI_NM = string.Empty;

                    //追加した行にイベントハンドラーを追加
                    setVal.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;

                    //調達分類マスタ編集用情報に追加
                    this.mstChotatsuBunruiListEdit.Insert(insPoint, setVal);
                }
            }
        }

        #endregion

        /* 元に戻す・やり直し処理 */
        #region UndoMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報を元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // Nothing happens when the undo stack is empty. Otherwise the current collection goes
            // onto the redo stack before a snapshot replaces it, so a later redo can return to it.
            if (UndoList.Count > 0)
            {
                //やり直しできる為、Redoリストにスタック
                this.MyRedoPush(this.mstChotatsuBunruiListEdit);

                //編集用変数に、アンドゥリストから取りだした変数を代入する。
                this.mstChotatsuBunruiListEdit = (ObservableCollection<UdtMstChotatsuBunrui>)MyUndoPop();

                //Undoで戻った情報に、イベントハンドラーを貼り直す。
                foreach (UdtMstChotatsuBunrui mstData in this.mstChotatsuBunruiListEdit)
                {
                    // The restored collection's rows need the handler so that edits made after the
                    // undo are still flagged and still clear the redo stack.
                    mstData.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;
                }

                //選択しているスプレッドの行を取得し保持してから、スプレッド情報を再設定している。
                CellPosition currentPosition = this.masterSpread.ActiveCellPosition;
                // The grid must be given the restored collection, because the field now refers to
                // a different object than the one the grid was bound to.
                this.masterSpread.ItemsSource = this.mstChotatsuBunruiListEdit;
                if (this.masterSpread.RowCount > currentPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = currentPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //Undoリストが空の場合はボタンを非活性化する。
                if (UndoList.Count == 0)
                {
                    //ボタンのEnabledを全てfalseにする。
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;

                    //Undoで最初まで戻った場合、更新フラグを元に戻す
                    if (!undoFlg)
                    {
                        // If undoFlg is false, undoing back to the start clears updateMasterFlg,
                        // so the screen reports no pending change again.
                        this.updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報をやり直し
        /// </summary>
        public override void RedoMasterData()
        {
            // Redo mirrors UndoMasterData. The current collection is saved with MakingUndoList,
            // then replaced from the redo stack, rebound to the grid and given the handler again.
            if (RedoList.Count > 0)
            {
                //Undoリストにスタック
                MakingUndoList();

                //編集用変数にRedoリストから取りだした変数を代入する。
                this.mstChotatsuBunruiListEdit = (ObservableCollection<UdtMstChotatsuBunrui>)MyRedoPop();

                //Redoで戻った情報に、イベントハンドラーを貼り直す。
                foreach (UdtMstChotatsuBunrui mstData in this.mstChotatsuBunruiListEdit)
                {
                    mstData.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;
                }

                //選択しているスプレッドの行を取得し保持してから、スプレッド情報を再設定している。
                CellPosition currentPosition = this.masterSpread.ActiveCellPosition;
                this.masterSpread.ItemsSource = this.mstChotatsuBunruiListEdit;
                if (this.masterSpread.RowCount > currentPosition.Row)
                {
                    this.masterSpread.ActiveCellPosition = currentPosition;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                //Redoリストが空の場合はボタンを非活性化する。
                if (RedoList.Count == 0)
                {
                    //ボタンのEnabledを全てfalseにする。
                    this.quickRedo.IsEnabled = false;
                    // Unlike undo, a redo always sets updateMasterFlg afterwards, since it brings
                    // back a change.
                    this.redo.IsEnabled = false;
                }

                //更新フラグを立てる
                updateMasterFlg = true;
            }
        }

        #endregion

        /* インポート処理 */
        #region importMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報のインポート処理を実行する
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            //取込前リストを初期化
            this.importMstChotatsuBunruiList.Clear();

            //作成保存用テンプレートパスを作成する
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_CHOTATSU_BUNRUI);

            //ダイアログで選択したパスからブックを開く。
            string checkMessage = null;
            // The dialog's stream is held open but never read. Instead, the chosen file is copied
            // to excelForPrint.FullName and the copy is parsed. File.Copy without an overwrite
            // argument throws IOException if the destination already exists.
            using (var upFileStream = this.opendiag.OpenFile())
            {
                //選択したダイアログパスの情報を作成したフォルダにコピーする
                System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                //コピーしたファイルを開く
                this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                // Data is read from the first sheet starting at row 1, since row 0 holds headers.
                // Columns 1 and 2 hold code and name, the same layout ExportMasterDataMain writes.
                this.excelCreator.SheetNo = 0;

                //最終行を取得
                var endPoint = this.excelCreator.GetMaxArea();

                // Shift_JIS byte counts are used for the code limit. Ten single-byte characters
                // pass, while six full-width characters make 12 bytes and fail.
                var enc = System.Text.Encoding.GetEncoding("Shift_JIS");

                //エクセルに入力されている情報を1行づつ取得する。
                for (int i = 1; i <= endPoint.Y; i++)
                {
                    //出力用調達分類マスタ情報作成
                    UdtMstChotatsuBunrui creEntity = new UdtMstChotatsuBunrui();

                    //情報に、I をセット。
                    creEntity.UPDATE_CD = "I";

                    //エクセルの1列ごとに読み込む
                    creEntity.CHOTATSU_BUNRUI_CD = Convert.ToString(this.excelCreator.Pos(1, i).Value);
                    // Convert.ToString on a null cell value returns an empty string, so a blank
                    // code cell also fails here. The reported number is the sheet row index i, so
                    // the first data row is reported as row 1.
                    if (enc.GetByteCount(creEntity.CHOTATSU_BUNRUI_CD) > 10 || string.IsNullOrEmpty(creEntity.CHOTATSU_BUNRUI_CD))
                    {
                        checkMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD);
                        MessageBox.Show(checkMessage,
                                        Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                        // Import stops at the first bad cell. Rows read so far stay in
                        // importMstChotatsuBunruiList until the next import or reload clears it.
                        return false;
                    }
                    creEntity.CHOTATSU_BUNRUI_NM = Convert.ToString(this.excelCreator.Pos(2, i).Value);
                    // Name length is counted in characters, and an empty name is allowed.
                    if (creEntity.CHOTATSU_BUNRUI_NM.Length > 1024)
                    {
                        checkMessage = string.Format(Resource.MstMessage.EK000_003, i, Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_NM);
                        MessageBox.Show(checkMessage,
                                        Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                        return false;
                    }

                    //リストに追加
                    this.importMstChotatsuBunruiList.Add(creEntity);
                }
            }
            //重複チェック
            var dcnt = primaryCheck(this.importMstChotatsuBunruiList);
            // Duplicates are found after trimming, as in UpdateMasterData, but here the message
            // names the duplicated code itself.
            if (!string.IsNullOrEmpty(dcnt))
            {
                //エラーメッセージ出力
                checkMessage = string.Format(Resource.MstMessage.EK000_006 + Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD + Resource.Display.TXT_SPACE + dcnt);

                MessageBox.Show(checkMessage,
                                Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Error);

                // The list is cleared on this branch so a rejected file leaves no parsed rows
                // behind.
                this.importMstChotatsuBunruiList.Clear();
                return false;
            }

            //マスタ情報に存在する情報を確認
            foreach (UdtMstChotatsuBunrui mstData in this.mstChotatsuBunruiList)
            {
                //削除に更新コードをDをセット
                mstData.UPDATE_CD = "D";
            }

            //マスタ情報と取込情報の結合
            IEnumerable<UdtMstChotatsuBunrui> updateMstDataList = this.mstChotatsuBunruiList.Union(this.importMstChotatsuBunruiList);

            //調達分類マスタメンテナンスの情報をサービス経由でマスタ更新を行う。
            //※サービス結果の値がfalseの場合、以降の処理は行わない。
            if (!(await writeMstData(updateMstDataList)))
            {
                // By now every fetched baseline row is marked D and every file row I. The service
                // therefore receives a delete of all current rows plus an insert of the file's
                // rows. Unlike UpdateMasterData, no message is shown here when the write fails.
                return false;
            }
            return true;
        }

        #endregion

        /* エクスポート処理 */
        #region exportMasterData

        /// <summary>
        /// [調達分類マスタメンテナンス画面] マスタ情報のエクスポート処理を実行する
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //作成保存用テンプレートパスを作成する
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_CHOTATSU_BUNRUI);

            //エクセル作成ライブラリにファイル保存場所と、作成するブック数、ファイル種類を登録
            //※作成するブック数は初期化時作成する数である為、便宜上3を設定する。
            this.excelCreator.CreateBook(this.excelForPrint.FullName, 3, xlsxVersion.ver2007);

            // i is the sheet row index: 0 for the headers, then one row per exported record.
            int i = 0;

            //調達分類マスタシート書き出し
            {
                // 書き込むシートの設定
                this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_CHOTATSU_BUNRUI;

                // スプレッド行名を取得
                this.excelCreator.Pos(0, i).Str = Resource.MstDisplay.TXT_NO;
                this.excelCreator.Pos(1, i).Str = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_CD;
                this.excelCreator.Pos(2, i).Str = Resource.MstDisplay.TXT_CHOTATSU_BUNRUI_NM;
                this.excelCreator.Pos(3, i).Str = Resource.MstDisplay.TXT_CREATE_LOGIN_ID;
                this.excelCreator.Pos(4, i).Str = Resource.MstDisplay.TXT_CREATE_DT;
                this.excelCreator.Pos(5, i).Str = Resource.MstDisplay.TXT_CREATE_PG;
                this.excelCreator.Pos(6, i).Str = Resource.MstDisplay.TXT_UPDATE_LOGIN_ID;
                this.excelCreator.Pos(7, i).Str = Resource.MstDisplay.TXT_UPDATE_DT;
                this.excelCreator.Pos(8, i).Str = Resource.MstDisplay.TXT_UPDATE_PG;
                i++;

                // スプレッドの情報を取得(マスタ情報一覧は印刷しない)
                foreach (var item in this.mstChotatsuBunruiList)
                {
                    // Only the fetched baseline list is written, so unsaved grid edits do not
                    // appear. The number column gets i, which equals the 1-based record number
                    // because the header occupies row 0.
                    this.excelCreator.Pos(0, i).Value = i;
                    this.excelCreator.Pos(1, i).Str = item.CHOTATSU_BUNRUI_CD;
                    this.excelCreator.Pos(2, i).Str = item.CHOTATSU_BUNRUI_NM;
                    this.excelCreator.Pos(3, i).Str = item.CREATE_LOGIN_ID;
                    // Dates are written as ToString text, so their format follows the current
                    // culture rather than being stored as Excel dates.
                    this.excelCreator.Pos(4, i).Value = item.CREATE_DT.ToString();
                    this.excelCreator.Pos(5, i).Str = item.CREATE_PG;
                    this.excelCreator.Pos(6, i).Str = item.UPDATE_LOGIN_ID;
                    this.excelCreator.Pos(7, i).Value = item.UPDATE_DT.ToString();
                    this.excelCreator.Pos(8, i).Str = item.UPDATE_PG;
                    i++;
                }
            }

            // The method always returns true; no path in it returns false.
            return true;
        }

        #endregion
        
        /* 新規行初期化イベント */
        #region masterSpread_InitializingNewItem

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 新規入力の行初期化イベント
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs（行初期化イベントのデータ）</param>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            //Undo用情報を保持する。
            MakingUndoList();

            //更新コードをセットする。
            UdtMstChotatsuBunrui ite = (UdtMstChotatsuBunrui)e.NewItem;
            ite.UPDATE_CD = "I";
            //項目がnull不可の場合は、空文字をセット
            ite.CHOTATSU_BUNRUI_CD = string.Empty;
            ite.CHOTATSU_BUNRUI_NM = string.Empty;

            //出力したデータに変更イベントを追加する。
            ite.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;

            //更新フラグをtrueにする。
            updateMasterFlg = true;
        }

        #endregion

        /* プロパティ変更のイベントハンドラー */
        #region chotatsuBunruiMaster_PropertyChanged

        /// <summary>
        /// [調達分類マスタメンテナンス画面] 調達分類マスタ編集用情報の変更を検知するイベント
        /// </summary>
        private void chotatsuBunruiMaster_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            //更新コードのみの変更だった場合、処理は行わない。
            if (e.PropertyName != CommonUtility.GetPropertyName(() => ((UdtMstChotatsuBunrui)sender).UPDATE_CD))
            {
                //調達分類マスタ情報編集で主キーの項目が編集された場合
                if (e.PropertyName == CommonUtility.GetPropertyName(() => ((UdtMstChotatsuBunrui)sender).CHOTATSU_BUNRUI_CD))
                {
                    //新規扱いとして更新コードにIをセットする。
                    ((UdtMstChotatsuBunrui)sender).UPDATE_CD = "I";
                }

                if (((UdtMstChotatsuBunrui)sender).UPDATE_CD != "I")
                {
                    ((UdtMstChotatsuBunrui)sender).UPDATE_CD = "U";
                }

                //編集用情報の変更を検知した為、やり直し領域をクリアする。
                this.RedoList.Clear();
                // Any real edit invalidates the redo stack, so both redo buttons are disabled
                // along with it.
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;

                //更新フラグをtrueに設定する。
                updateMasterFlg = true;
            }
        }

        #endregion

        /* Undo情報保持処理 */
        #region MakingUndoList

        /// <summary>
        /// 編集中のマスタ情報をUndoリストに退避する
        /// </summary>
        protected override void MakingUndoList()
        {
            // Used by the new-row event and by redo, this pushes the current edit collection onto
            // the base undo stack.
            this.MyUndoPush(this.mstChotatsuBunruiListEdit);
        }

        #endregion

        /* 行貼付 */
        /* 挿入の為、行追加とほとんど同じ処理 */
        #region pasteInsert

        /// <summary>
        /// スプレッド再設定　貼付操作前に取得しておいた情報を元に、行挿入を行う。
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // 行がセットされていない場合は実行しない
            if (range != null)
            {
                //現在のスプレッドのフォーカスの位置を保持しておく。
                CellPosition currentPosition = this.masterSpread.ActiveCellPosition;

                // 貼付行数を求める
                // シート上で行が複数選択されていることが前提になっている
                int rowCount = 0;
                // range holds the selection captured before pasting. The number of blank rows is
                // the sum of its ranges, so ranges of 2 and 3 rows give 5 rows.
                foreach (CellRange item in range)
                {
                    // On the new-row line the blanks are appended. Otherwise each one is inserted
                    // at the selected row's index, so all of them land above it. Unlike
                    // AddRowMasterSpread, these rows keep their default code and name rather than
                    // empty strings.
                    rowCount += item.RowCount;
                }

                //新規行に貼り付けるか、通常行に貼り付けるかを決定する
                //新規行に対しての貼付
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    //指定行数分だけループ処理。新規行の下に行追加。
                    for (int r = 1; r <= rowCount; r++)
                    {
                        //出力用調達分類マスタ編集用情報を作成
                        UdtMstChotatsuBunrui entVal = new UdtMstChotatsuBunrui();

                        //編集用情報に、I　をセット。
                        entVal.UPDATE_CD = "I";

                        //追加した行にイベントハンドラーを追加
                        entVal.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;

                        //マスタ情報編集用リストに追加
                        this.mstChotatsuBunruiListEdit.Add(entVal);

                    }
                }
                //通常行に対しての貼付
                else
                {
                    //指定行数分だけループ処理。
                    for (int r = 1; r <= rowCount; r++)
                    {
                        //アクティブな行数を取得し保持しておく
                        int insPoint = this.mstChotatsuBunruiListEdit.IndexOf((UdtMstChotatsuBunrui)this.masterSpread.SelectedItem);

                        //出力用調達分類マスタ編集用情報を作成
                        UdtMstChotatsuBunrui entVal = new UdtMstChotatsuBunrui();

                        //編集用情報に、I　をセット。
                        entVal.UPDATE_CD = "I";

                        //追加した行にイベントハンドラーを追加
                        entVal.PropertyChanged += chotatsuBunruiMaster_PropertyChanged;

                        //保持しておいた位置に調達分類マスタ編集用リストに挿入する。
                        this.mstChotatsuBunruiListEdit.Insert(insPoint, entVal);
                    }
                }
                //貼付前にフォーカスしていた行を取得。
                this.masterSpread.ActiveCellPosition = currentPosition;

                //編集フラグをtrueにする。
                updateMasterFlg = true;


            }
        }

        #endregion
    }
}
