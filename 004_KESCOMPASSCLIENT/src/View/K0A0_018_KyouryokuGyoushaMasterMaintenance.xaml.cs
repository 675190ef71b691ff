using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using Microsoft.VisualBasic.FileIO;
using IO = System.IO;


namespace K_ESCOMPASS_CLIENT.View
{

    /// <summary>
    /// K0A0_018_KyouryokuGyoushaMasterMaintenance.xaml の相互作用ロジック
    /// 協力業社マスタ
    /// </summary>
    public partial class K0A0_018_KyouryokuGyoushaMasterMaintenance : K0A0_000_BaseA_KyouryokuGyousha_MasterMaintenance
    {
        #region 定数

        // 列数
        const int COLUMN_COUNT = 10;

        // 書式
        const String FORMAT_NUMBER = "9";

        // シート数
        const int SHEET_COUNT = 1;

        //編集時の画面サイズ
        const int EDIT_WIDTH = 1024;
        /// <summary>
        /// setMode assigns these to Height and Width each time the window enters WRITE mode,
        /// including every toggle made through switch_Click.
        /// </summary>
        const int EDIT_HEIGHT = 768;

        //参照（見積入力）の画面サイズ
        const int REF_WIDTH = 440;
        /// <summary>
        /// setMode assigns these when the window enters REFERENCE mode, giving the narrower
        /// selection layout.
        /// </summary>
        const int REF_HEIGHT = 700;

        //参照時の列サイズ
        const int CD_WIDTH = 100;
        /// <summary>
        /// setMode assigns these three widths to columns 0 to 2 in both modes. Whenever setMode
        /// runs after settingSpreadField, they replace the 120/140/120 widths set there.
        /// </summary>
        const int NM_WIDTH = 200;
        const int DISP_WIDTH = 80;

        #endregion

        #region enum

        #region 呼出し元
        /// <summary>
        /// 呼出し元を表す列挙型
        /// </summary>
        public enum DISP_KBN
        {
            /// <summary>
            /// The constructor without bukenNo sets this value and the other constructor sets
            /// INPUT_MITSUMORI. INPUT_MITSUMORI is the only value that lets REFERENCE mode select
            /// several row ranges.
            /// </summary>
            MEIN_MENU,
            INPUT_MITSUMORI,
        }
        #endregion

        #endregion

        #region プロパティ

        /// <summary>見積入力画面へのポインタ</summary>
        public E010_010_InputMitsumori Win { get; set; }

        /// <summary>見積入力画面へのポインタ</summary>
        public E010_MitsumoriPanel mitPanel { get; set; }

        /// <summary>呼出し先</summary>
        DISP_KBN dispKbn { get; set; }

        /// <summary>マスタデータ協力業社リスト</summary>
        private IEnumerable<UdtMstKyouryokuGyousha> mstKyouryokuGyoushaList { get; set; }

        /// <summary>編集用マスタデータ協力業社リスト</summary>
        private ObservableCollection<UdtMstKyouryokuGyousha> mstKyouryokuGyoushaListEdit { get; set; }

        /// <summary>取込用マスタデータ協力業社リスト</summary>
        private List<UdtMstKyouryokuGyousha> importMstKyouryokuGyoushaList { get; set; }

        /// <summary>物件No</summary>
        private int? bukenNo { get; set; }

        /// <summary>
        /// 初期MSTビュー読み込みフラグ
        /// </summary>
        public bool IsInitedFlg { get; set; }

        #endregion

        #region クラス

        /// <summary>テキストファイルのエンコーディングタイプ</summary>
        private System.Text.Encoding enc = System.Text.Encoding.GetEncoding("Shift-JIS");

        /// <summary>ファイルの区切り文字（タブ区切りで固定）</summary>
        string filedSeparator = "\t";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        public K0A0_018_KyouryokuGyoushaMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            InitializeComponent();
            this.myMode = _mode;
            // In the MEIN_MENU case bukenNo stays null, so fetching and writing use the
            // master-wide service endpoints. Win and mitPanel also stay unset.
            this.dispKbn = DISP_KBN.MEIN_MENU;
            this.Title = Resource.MstDisplay.WIN_K0A0_018;
            this.savediag.FileName = Resource.MstFiles.FILE_MST_KYOURYOKU_GYOUSHA;

            // The import list must exist before InitMstKyouryokuGyousha, GetMasterData or
            // ImportMasterDataMain run, because each of them starts by clearing it.
            this.importMstKyouryokuGyoushaList = new List<UdtMstKyouryokuGyousha>();

            //モード設定
            this.setMode();

            //フッター部のルミナスバー非表示
            this.switchFooter.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode"></param>
        /// <param name="_bukenNo"></param>
        public K0A0_018_KyouryokuGyoushaMasterMaintenance(WindowMode _mode, int? bukenNo, E010_010_InputMitsumori _win, E010_MitsumoriPanel _mPanel) : base(_mode)
        {
            InitializeComponent();
            // A non-null bukenNo sends getKyouryokuGyoushaMaster and writeMstData to the Buken
            // endpoints. If null is passed here, those calls use the master-wide endpoints even
            // though dispKbn is INPUT_MITSUMORI.
            this.bukenNo = bukenNo;
            // Win is assigned only in this constructor. setSelectInfo reads Win.ActivePanel to
            // hand the selected rows back.
            this.Win = _win;
            // When mitPanel is set, UpdateMasterData asks it to refresh its own list after a
            // successful write.
            this.mitPanel = _mPanel;
            this.myMode = _mode;
            this.dispKbn = DISP_KBN.INPUT_MITSUMORI;
            this.isGetMstDataSkip = true;
            // IsInitedFlg stays false until InitMstKyouryokuGyousha has run.
            this.IsInitedFlg = false;
            this.Title = string.Format(Resource.MstDisplay.WIN_K0A0_018_BUKEN, CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            this.savediag.FileName = Resource.MstFiles.FILE_MST_KYOURYOKU_GYOUSHA;

            this.importMstKyouryokuGyoushaList = new List<UdtMstKyouryokuGyousha>();

            //モード設定
            this.setMode();
        }

        #endregion

        #region 初期表示

        /// <summary>
        /// 協力業社マスタ情報取得用メソッド
        /// </summary>
        public async Task<bool> InitMstKyouryokuGyousha()
        {
            bool isSuccess = true;
            // Unbinding first leaves the grid empty while the reload is pending, and also if the
            // fetch fails.
            this.masterSpread.ItemsSource = null;
            this.masterSpread.Focus();

            // Import用List初期化
            this.importMstKyouryokuGyoushaList.Clear();

            // GetMasterData is async void, so this call returns at its first await. The flag below
            // is therefore set before the fetched rows are bound, and awaiting this method does
            // not wait for the data.
            this.GetMasterData();

            //マスター未保存フラグを非表示にする
            this.refreshMasterFlg();

            this.IsInitedFlg = true;

            // This always returns true. A failed fetch is reported by getKyouryokuGyoushaMaster
            // itself, which also closes the window.
            return isSuccess;
        }

        /// <summary>
        /// マスタ情報を取得する
        /// </summary>
        public async override void GetMasterData()
        {
            // undoFlg is set before loading. UndoMasterData clears updateMasterFlg on an emptied
            // stack only while undoFlg is false.
            this.undoFlg = true;
            this.masterSpread.Focus();

            // Import用List初期化
            this.importMstKyouryokuGyoushaList.Clear();

            // This is null when the service reports failure, and in that case the window has
            // already been closed.
            mstKyouryokuGyoushaList = await getKyouryokuGyoushaMaster();
            // UUndo、Redoの初期化
            this.UndoList.Clear();
            // Both stacks are cleared even when the fetch failed, so no snapshot taken from the
            // previous data survives a reload.
            this.RedoList.Clear();

            // On failure the method stops before rebinding. The grid keeps whatever ItemsSource it
            // had, which is null when called from InitMstKyouryokuGyousha.
            if (mstKyouryokuGyoushaList == null)
            {
                return;
            }

            // The grid edits a deep copy. mstKyouryokuGyoushaList stays the untouched baseline
            // that deleteMstDataShiborikomi compares against and that ExportMasterDataMain and
            // ImportMasterDataMain work from.
            this.mstKyouryokuGyoushaListEdit = SYMETEC_COMMON_LIB.Utility.CommonUtility.DeepCopy(new ObservableCollection<UdtMstKyouryokuGyousha>(this.mstKyouryokuGyoushaList));

            foreach (UdtMstKyouryokuGyousha mstData in mstKyouryokuGyoushaListEdit)
            {
                // Every loaded row gets the handler that sets UPDATE_CD on edits.
                // updateMstDataShiborikomi does not send rows whose UPDATE_CD is never set.
                mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kyouryokuGyoushaMaster_PropertyChanged);
            }

            // アクティブセルを取得
            var activeCell = masterSpread.ActiveCellPosition;

            masterSpread.ItemsSource = mstKyouryokuGyoushaListEdit;

            // アクティブセルを再設定
            if (this.masterSpread.RowCount > activeCell.Row)
            {
                // The previous position is kept only if that row still exists. For example, active
                // row 7 with 5 rows loaded falls through to cell (0,0), and with no rows nothing
                // is set.
                masterSpread.ActiveCellPosition = activeCell;
            }
            else if (this.masterSpread.RowCount != 0)
            {
            // 空行の0行目にフォーカスをセットする
                masterSpread.ActiveCellPosition = new CellPosition(0,0);
            }

        }

        /// <summary>
        /// マスタデータの取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstKyouryokuGyousha>> getKyouryokuGyoushaMaster()
        {
            IEnumerable<UdtMstKyouryokuGyousha> kyouryokuGyoushaList = null;

            // 通信処理クラスのインスタンス化
            var conn = EsHttpClient.Instance;

            // 見積入力以外の場合
            if (this.bukenNo == null)
            {
                // 送信とレスポンス待受
                var response = await conn.SendRequestAsync(this, "K0A0_MstTani.svc/GetMstKyouryokuGyoushaList");

                var status = ServiceUtility.GetStatus(response);

                // Success needs both a status that parses to MstStatusSuccess and a non-null
                // response object. If either fails, the error dialog is shown.
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA),
                               status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.MstStatusSuccess
                               || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response) == null)
                {
                    System.Windows.MessageBox.Show(
                            Message.EZ999_003,
                            Display.DLG_GET_MASTER_ERROR,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Error);
                    // The window closes itself on a failed fetch, and the null return tells
                    // GetMasterData to stop.
                    this.Close();

                    return null;
                }

                // The response is deserialized again for the returned value; the check above only
                // tested it for null.
                kyouryokuGyoushaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response);
            }
            // 見積入力からの場合
            else
            {
                // 送信とレスポンス待受
                var response = await conn.SendRequestAsync(this, "K0A0_MstTani.svc/GetBukenKyouryokuGyoushaList", this.bukenNo);

                var status = ServiceUtility.GetStatus(response);

                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA), 
                               status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA.MstStatusSuccess
                               || ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response) == null)
                {
                    System.Windows.MessageBox.Show(
                            Message.EZ999_003,
                            Display.DLG_GET_MASTER_ERROR,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Error);
                    this.Close();

                    return null;
                }

                kyouryokuGyoushaList = ServiceUtility.GetResponseObject<IEnumerable<UdtMstKyouryokuGyousha>>(response);
            }

            return kyouryokuGyoushaList;
        }

        /// <summary>
        /// スプレッドの列設定
        /// </summary>
        public override void settingSpreadField()
        {
            // This instance is only used inside the GetPropertyName lambdas to get property names
            // for the binding paths; its values are never read.
            var mstData = new UdtMstKyouryokuGyousha();

            // 区分値取得用
            var systemType = ((App)System.Windows.Application.Current).SystemType;

            // 拡張性で使用予定だった不要な項目を削除
            this.masterSpread.ColumnCount = 4;

            // column advances after each block, so the blocks below must stay in the order number,
            // name, DISP_NO, UPDATE_CD. setMode relies on indexes 0 to 2 being number, name and
            // DISP_NO.
            var column = 0;
            //1列目 協力業者番号
            this.masterSpread.Columns[column].Header = Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            Binding binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mstData.KYOURYOKU_GYOUSHA_NO)) };
            this.masterSpread.Columns[column].DataField = new BindingDataField { Binding = binding };
            // The number column uses FORMAT_NUMBER with the IME turned off. DISP_NO uses the same
            // format but does not set ImeState.
            TextCellType cellType = new TextCellType() { Format = FORMAT_NUMBER, ImeState = System.Windows.Input.InputMethodState.Off };
            this.masterSpread.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Right;
            this.masterSpread.Columns[column].CellType =  cellType;
            this.masterSpread.Columns[column].Width = 120;
            column++;

            //2列目 協力業者名
            this.masterSpread.Columns[column].Header = Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NM;
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mstData.KYOURYOKU_GYOUSHA_NM)) };
            this.masterSpread.Columns[column].DataField = new BindingDataField { Binding = binding };
            TextCellType cellTypeNM = new TextCellType();
            // The name is capped at 20 bytes. The import applies the same cap, counting bytes in
            // Shift-JIS with enc.
            cellTypeNM.MaxLength = 20;
            cellTypeNM.MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte;
            this.masterSpread.Columns[column].CellType = cellTypeNM;
            this.masterSpread.Columns[column].Width = 140;
            column++;

            //3列目
            this.masterSpread.Columns[column].Header = Resource.MstDisplay.TXT_DISP_NO + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mstData.DISP_NO)) };
            this.masterSpread.Columns[column].DataField = new BindingDataField { Binding = binding };
            TextCellType cellTypeDispNo = new TextCellType() { Format = FORMAT_NUMBER };
            this.masterSpread.Columns[column].CellType = cellTypeDispNo;
            this.masterSpread.Columns[column].HorizontalAlignment = CellHorizontalAlignment.Right;
            this.masterSpread.Columns[column].Width = 120;
            column++;

            //4列目 更新コード
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => mstData.UPDATE_CD)) };
            this.masterSpread.Columns[column].DataField = new BindingDataField { Binding = binding };
            // UPDATE_CD is bound to the grid but not shown.
            this.masterSpread.Columns[column].IsVisible = false;
            column++;

        }

        #endregion

        #region マスタデータ操作

        /// <summary>
        /// 検索クエリからItemSource取得
        /// </summary>
        public override void SearchMasterData()
        {
            // The base class's searchSpread does the filtering on the master grid.
            searchSpread(this.masterSpread);
        }

        /// <summary>
        /// マスタスプレッドに表示されている内容をDBへ登録・更新
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            bool isSuccess = true;

            // This is filled only after validation. deleteMstDataShiborikomi must run first,
            // because it sets UPDATE_CD to D on the baseline rows that updateMstDataShiborikomi
            // then adds in.
            IEnumerable<UdtMstKyouryokuGyousha> updateMstDataList = null;

            //協力業社
            //未入力チェック
            if (checkKeyKomoku() > 0)
            {
                // Any row missing its number or DISP_NO blocks the whole save, before the
                // duplicate check runs.
                System.Windows.MessageBox.Show(
                       Resource.MstMessage.EK000_001,
                       Resource.Display.DLG_INPUT_CHECK,
                       System.Windows.MessageBoxButton.OK,
                       System.Windows.MessageBoxImage.Warning);

                return false;
            }

            //プライマリーチェック:スプレッド上に保持しているデータ分チェックを行う
            var cnt = this.primaryCheck(this.mstKyouryokuGyoushaListEdit);
            //プライマリーNGの場合
            if (!String.IsNullOrEmpty(cnt))
            {
                // primaryCheck returns the first duplicated number as text. It fills this message
                // and is compared with each row's number text to pick the row to select.
                System.Windows.MessageBox.Show(
                        String.Format(Resource.MstMessage.EK000_008, Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NO),
                        Resource.Display.DLG_INPUT_CHECK,
                        System.Windows.MessageBoxButton.OK,
                        System.Windows.MessageBoxImage.Warning);

                //重複しているキーの行を選択し、更新は行わない
                masterSpread.SelectedItem = (mstKyouryokuGyoushaListEdit.Where(ii => cnt == ii.KYOURYOKU_GYOUSHA_NO.ToString())).FirstOrDefault();
                // Selects the row at ActiveRowIndex as a whole row, after SelectedItem has been
                // pointed at the first row carrying the duplicated number.
                this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1), GrapeCity.Windows.SpreadGrid.SelectionType.Rows);

                return false;
            }

            //物件単位の登録を行う場合、全件の削除フラグ付与ではなく物件に紐づくキーレコードのみ削除する
            updateMstDataList = this.updateMstDataShiborikomi(this.deleteMstDataShiborikomi());

            

            //データベース更新
            isSuccess = await this.writeMstData(updateMstDataList);
            // writeMstData returns false for any status other than MstStatusSuccess. This method
            // does not reload the grid on either outcome.
            if (!isSuccess)
            {
                System.Windows.MessageBox.Show(
                            Resource.MstMessage.EK000_002,
                            Resource.Display.DLG_UPDATE_ERROR,
                            System.Windows.MessageBoxButton.OK,
                            System.Windows.MessageBoxImage.Error);

                return false;
            }

            if (mitPanel != null)
            {
                // After a successful write, the panel passed to the second constructor reloads its
                // own list. In the MEIN_MENU case mitPanel is null and this step is skipped.
                await mitPanel.RefreshKyouryokuGyoushaList();
            }

            return true;
        }

        /// <summary>
        /// プライマリーのチェック
        /// </summary>
        /// <param name="checkDataList"></param>
        /// <returns></returns>
        private string primaryCheck(IEnumerable<UdtMstKyouryokuGyousha> checkDataList)
        {
            // Groups the rows by number and reports the first group with more than one row. For
            // example, numbers 1, 2, 2, 3, 3 return "2"; all-unique numbers return an empty
            // string, which callers treat as a pass.
            var groups = checkDataList.GroupBy(p => p.KYOURYOKU_GYOUSHA_NO).Select(g => new { g.Key, Num = g.Count() });
            foreach (var itm in groups)
            {
                if (itm.Num > 1)
                {
                    return itm.Key.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// キー項目のチェック
        /// </summary>
        private int checkKeyKomoku()
        {
            // Counts rows whose number or DISP_NO is null. Any count above zero makes
            // UpdateMasterData refuse to save.
            return this.mstKyouryokuGyoushaListEdit
                            .Where(mstData => mstData.KYOURYOKU_GYOUSHA_NO == null || mstData.DISP_NO == null).Count();
        }

        /// <summary>
        /// 【物件対応】削除データの取得（物件単位の見積選択時用）
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKyouryokuGyousha> deleteMstDataShiborikomi()
        {
            // 選択された協力業社指示箇所に存在しているレコードに削除フラグをセットしなおす
            IEnumerable<UdtMstKyouryokuGyousha> deleteMstDataList = 
                            this.mstKyouryokuGyoushaList
                                .Where(delMstData => !this.mstKyouryokuGyoushaList.SelectMany(mstData => this.mstKyouryokuGyoushaListEdit,
                                                                                              (mstData, mstDataEdit) => 
                                                                                                new { mstData, mstDataEdit })
                                                                                  .Where(a => a.mstData.KYOURYOKU_GYOUSHA_NO == a.mstDataEdit.KYOURYOKU_GYOUSHA_NO &&
                                                                                              a.mstDataEdit.UPDATE_CD != "I")
                                                                                  .Select(a => a.mstData)
                                                                                  .Contains(delMstData));

            foreach (UdtMstKyouryokuGyousha delMstData in deleteMstDataList)
            {
                delMstData.UPDATE_CD = "D";
            }

            return deleteMstDataList;
        }

        /// <summary>
        /// 【物件対応】更新データの取得（物件単位の見積選択時用）
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtMstKyouryokuGyousha> updateMstDataShiborikomi(IEnumerable<UdtMstKyouryokuGyousha> deleMstData)
        {
            // 更新コードが無いレコードは取得しない
            IEnumerable<UdtMstKyouryokuGyousha> mstDataList = this.mstKyouryokuGyoushaListEdit
                                                                   .Where(mstData => !string.IsNullOrEmpty(mstData.UPDATE_CD));
            // 削除フラグが付与されたレコードを更新データに含める
            if (deleMstData.Count() > 0)
            {
                // Union keeps the edit rows first, then adds the D-marked baseline rows that do
                // not compare equal to one already taken.
                return mstDataList.Union(deleMstData);
            }
            else
            {
                // With nothing to delete, only rows with a non-empty UPDATE_CD (I, U or any other
                // code) are sent; untouched rows are left out.
                return mstDataList;
            }
        }

        /// <summary>
        /// マスタデータをDBに書き込む処理
        /// </summary>
        /// <param name="updateMstDataList">マスタデータ</param>
        private async Task<bool> writeMstData(IEnumerable<UdtMstKyouryokuGyousha> updateMstDataList)
        {
            bool isSuccess = true;

            // 通信処理クラスのインスタンス化
            var conn = EsHttpClient.Instance;

            // 見積入力以外の場合
            if (this.bukenNo == null)
            {
                // 送信とレスポンス待受
                var response = await conn.SendRequestAsync(this, "K0A0_MstTani.svc/WriteMstKyouryokuGyousha", updateMstDataList);

                // Success depends only on the parsed status; unlike the fetch, no response body is
                // examined.
                var status = ServiceUtility.GetStatus(response);

                // DBの更新が失敗していたら、falseを返す
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA),
                               status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_KYOURYOKU_GYOUSHA.MstStatusSuccess)
                {
                    return false;
                }
                // ステータスが空の場合も、falseを返す
                else if (string.IsNullOrEmpty(status))
                {
                    return false;
                }

                isSuccess = true;
            }
            // 見積入力からの場合
            else
            {
                // The Buken endpoint receives the rows wrapped together with bukenNo, whereas the
                // master-wide path above sends the bare list.
                WsKyouryokuGyousha bukenWS = new WsKyouryokuGyousha();
                bukenWS.BUKEN_NO = this.bukenNo;
                bukenWS.MST_DATA_LIST = updateMstDataList;

                // 送信とレスポンス待受
                var response = await conn.SendRequestAsync(this, "K0A0_MstTani.svc/WriteBukenKyouryokuGyousha", bukenWS);

                var status = ServiceUtility.GetStatus(response);

                // DBの更新が失敗していたら、falseを返す
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA),
                               status) != K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_BUKEN_KYOURYOKU_GYOUSHA.MstStatusSuccess)
                {
                    return false;
                }
                // ステータスが空の場合も、falseを返す
                else if (string.IsNullOrEmpty(status))
                {
                    return false;
                }

                isSuccess = true;
            }

            // This is reached only when the status parsed to MstStatusSuccess and was non-empty,
            // so the value is always true here.
            return isSuccess;
        }

        /// <summary>
        /// 行の追加を行う
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // Later ranges are compared against this first range to decide whether to insert at
            // range.Row or at range.Row + 1.
            CellRange firstRange = this.masterSpread.SelectedRanges[0];
            //選択セル取得後、複数選択できなくする
            foreach (CellRange range in masterSpread.SelectedRanges)
            {
                // When the active row is the grid's new-row line, RowCount rows for the current
                // range are appended and the method returns, so any further ranges are ignored.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    for (int i = 0; i < range.RowCount; i++)
                    {
                        UdtMstKyouryokuGyousha newKyouryokuGyousha = new UdtMstKyouryokuGyousha();

                        newKyouryokuGyousha = initNewKyouryokuGyousha(newKyouryokuGyousha);

                        mstKyouryokuGyoushaListEdit.Add(newKyouryokuGyousha);
                    }
                    return;
                }
                else
                {
                    //上段列にインサートする
                    if (range == firstRange)
                    {
                        // The first range inserts above its top row. For example, a two-row range
                        // starting at row 3 selects row 3, looks up its index and inserts two new
                        // rows there, moving the old row 3 to row 5.
                        this.masterSpread.Select(new CellRange(range.Row, -1, 1, 1), SelectionType.Rows);
                    }
                    //中段以降列にインサートする
                    else
                    {
                        // Every later range selects the row one below its start before inserting.
                        this.masterSpread.Select(new CellRange(range.Row + 1, -1, 1, 1), SelectionType.Rows);
                    }

                    // This is the index of the just-selected row in the edit list; the new rows go
                    // in at that index.
                    int dt = mstKyouryokuGyoushaListEdit.IndexOf((UdtMstKyouryokuGyousha)this.masterSpread.SelectedItem);

                    for (int i = 0; i < range.RowCount; i++)
                    {
                        UdtMstKyouryokuGyousha newKyouryokuGyousha = new UdtMstKyouryokuGyousha();

                        newKyouryokuGyousha = this.initNewKyouryokuGyousha(newKyouryokuGyousha);

                        // Each insert at the same index lands before the one inserted previously,
                        // so the new rows stack directly above the selected row.
                        mstKyouryokuGyoushaListEdit.Insert(dt, newKyouryokuGyousha);
                    }
                }
            }
        }

        /// <summary>
        /// 新規行の初期化を行う
        /// </summary>
        /// <param name="newKyouryokuGyousha"></param>
        /// <returns></returns>
        private UdtMstKyouryokuGyousha initNewKyouryokuGyousha(UdtMstKyouryokuGyousha newKyouryokuGyousha)
        {
            // New rows start as inserts. updateMstDataShiborikomi therefore sends them, and
            // deleteMstDataShiborikomi does not count them as keeping a baseline row alive.
            newKyouryokuGyousha.UPDATE_CD = "I";
            // The number and DISP_NO both default to the active row index plus one; for example,
            // active row index 4 gives 5 for both. primaryCheck later rejects the save if that
            // number already exists.
            newKyouryokuGyousha.KYOURYOKU_GYOUSHA_NO = this.masterSpread.ActiveRow.Index + 1;
            // These assignments are made before the PropertyChanged handler is attached, so they
            // neither run it nor clear the redo list.
            newKyouryokuGyousha.DISP_NO = this.masterSpread.ActiveRow.Index+1;

            //プロパティ変更時にイベントを走らせる
            newKyouryokuGyousha.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kyouryokuGyoushaMaster_PropertyChanged);

            return newKyouryokuGyousha;
        }

        /// <summary>
        /// 元に戻すボタンを押した際の処理
        /// </summary>
        public override void UndoMasterData()
        {

            if (this.UndoList.Count > 0)
            {
                // The current list goes onto the redo stack before the undo snapshot replaces it,
                // so RedoMasterData can swap it back.
                MyRedoPush(mstKyouryokuGyoushaListEdit);
                mstKyouryokuGyoushaListEdit = (ObservableCollection<UdtMstKyouryokuGyousha>)MyUndoPop();

                foreach (UdtMstKyouryokuGyousha mstData in mstKyouryokuGyoushaListEdit)
                {
                    // Handlers are attached to each restored row so that edits made after an undo
                    // still set UPDATE_CD.
                    mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kyouryokuGyoushaMaster_PropertyChanged);
                }

                // アクティブセル取得
                var activeCell = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = mstKyouryokuGyoushaListEdit;

                // Undoで、スプレッドがメモリリークする不具合が出るので対策

                // Active Cellの行インデックスの行数を越えていない場合は、位置を復元する
                if (this.masterSpread.RowCount > activeCell.Row)
                {
                    // The old position is kept only if that row exists in the restored list;
                    // otherwise the top-left cell is selected.
                    this.masterSpread.ActiveCellPosition = activeCell;
                }
                // 越えている場合は、一番上のセルを選択する
                // ※後々問題が出る場合は、以下の処理を変更する
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;

                    if (undoFlg == false)
                    {
                        // updateMasterFlg is cleared only while undoFlg is false. GetMasterData
                        // sets undoFlg to true, so an emptied stack after a load leaves the flag
                        // untouched.
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// やり直しボタンを押した際の処理
        /// </summary>
        public override void RedoMasterData()
        {
            if (this.RedoList.Count > 0)
            {
                // The current list is pushed onto the undo stack before the redo snapshot replaces
                // it, mirroring UndoMasterData.
                this.MakingUndoList();

                mstKyouryokuGyoushaListEdit = (ObservableCollection<UdtMstKyouryokuGyousha>)MyRedoPop();

                foreach (UdtMstKyouryokuGyousha mstData in mstKyouryokuGyoushaListEdit)
                {
                    mstData.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(kyouryokuGyoushaMaster_PropertyChanged);
                }

                // アクティブセル取得
                var activeCell = this.masterSpread.ActiveCellPosition;

                this.masterSpread.ItemsSource = mstKyouryokuGyoushaListEdit;

                // Undoで、スプレッドがメモリリークする不具合が出るので対策
                // Active Cellの行インデックスの行数を越えていない場合は、位置を復元する
                if (this.masterSpread.RowCount > activeCell.Row)
                {
                    this.masterSpread.ActiveCellPosition = activeCell;
                }
                // 越えている場合は、一番上のセルを選択する
                // ※後々問題が出る場合は、以下の処理を変更する
                else
                {
                    this.masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Both redo controls are disabled once the redo stack is empty.
                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }

                // Unlike undo, redo always marks the master as changed.
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// インポート機能
        /// </summary>
        /// <returns>プロセス実行結果</returns>
        public async override Task<bool> ImportMasterDataMain()
        {
            bool isSuccess = true;

            // Import用List初期化
            this.importMstKyouryokuGyoushaList.Clear();

            //保存先フォルダ作成
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KYOURYOKU_GYOUSHA);

            //エラーメッセージ
            string importErrMsg = null;
            
            // The file chosen in opendiag is copied to the path held by excelForPrint, and parsing
            // reads that copy rather than this stream.
            using (IO.Stream stream = this.opendiag.OpenFile())
            {
                try
                {
                    // 汎用性を考え、FileInfoからstreamでなく、Stringのpath指定に変更
                    System.IO.File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                    // The file is parsed as tab-separated Shift-JIS, with whitespace kept in every
                    // field; only the number field is trimmed below.
                    using (TextFieldParser parser = new TextFieldParser(this.excelForPrint.FullName, this.enc))
                    {
                        parser.TextFieldType = FieldType.Delimited;
                        parser.SetDelimiters(this.filedSeparator);
                        parser.TrimWhiteSpace = false;
                       
                        // rowNo is the 1-based line number. It is used both in the error messages
                        // and as the imported DISP_NO.
                        int rowNo = 1;
                        while (!parser.EndOfData)
                        {
                            string[] row = parser.ReadFields();
                            //フォーマットチェック  最終項目の設定値を過ぎたエラーとする
                            if (row.Count() != 2)
                            {
                                // Every line must have exactly two fields, number and name. For
                                // example, a line with a trailing tab yields three fields and
                                // stops the import.
                                importErrMsg = string.Format(Resource.MstMessage.EK000_010, 
                                                                2, 
                                                                Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NM);
                                System.Windows.MessageBox.Show(importErrMsg, 
                                                               Resource.Display.DLG_INPUT_CHECK, 
                                                               System.Windows.MessageBoxButton.OK,
                                                               System.Windows.MessageBoxImage.Error);
                                // Each error returns false without writing anything. Rows parsed
                                // so far stay in importMstKyouryokuGyoushaList until the next
                                // clear.
                                return false;
                            }

                            UdtMstKyouryokuGyousha mstData = new UdtMstKyouryokuGyousha();
                            // Every imported row is an insert; the existing rows are sent as
                            // deletes further down.
                            mstData.UPDATE_CD = "I";
                            int kyouryokuGyoushaNo;
                            // The number must parse as an int after trimming. For example, " 12 "
                            // passes, while "12a" fails and reports rowNo.
                            if (!int.TryParse(row[0].Trim(), out kyouryokuGyoushaNo))
                            {
                                importErrMsg = string.Format(Resource.MstMessage.EK000_003, 
                                                             rowNo, 
                                                             Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NO);
                                System.Windows.MessageBox.Show(importErrMsg, 
                                                               Resource.Display.DLG_INPUT_CHECK, 
                                                               System.Windows.MessageBoxButton.OK,
                                                               System.Windows.MessageBoxImage.Error);
                                return false;
                            }
                            mstData.KYOURYOKU_GYOUSHA_NO = kyouryokuGyoushaNo;
                            mstData.KYOURYOKU_GYOUSHA_NM = row[1];

                            // The name may take at most 20 bytes in Shift-JIS, the same byte cap
                            // the grid's name column applies. Ten full-width characters (20 bytes)
                            // pass; eleven fail.
                            if (enc.GetByteCount(mstData.KYOURYOKU_GYOUSHA_NM) > 20)
                            {
                                importErrMsg = string.Format(Resource.MstMessage.EK000_003, 
                                                             rowNo, 
                                                             Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NM);
                                System.Windows.MessageBox.Show(importErrMsg, 
                                                               Resource.Display.DLG_INPUT_CHECK, 
                                                               System.Windows.MessageBoxButton.OK,
                                                               System.Windows.MessageBoxImage.Error);
                                return false;
                            }

                            // DISP_NO comes from line order, because the file carries only number
                            // and name.
                            mstData.DISP_NO = rowNo;

                            this.importMstKyouryokuGyoushaList.Add(mstData);

                            rowNo++;
                        }
                    }
                }
                finally
                {
                    if (stream != null) stream.Dispose();
                }
            }

            //プライマリーチェック
            var cnt = this.primaryCheck(this.importMstKyouryokuGyoushaList);

            //プライマリーNGの場合
            if (!String.IsNullOrEmpty(cnt))
            {
                // A duplicated number anywhere in the file rejects the whole import and empties
                // the import list.
                importErrMsg = string.Format(Resource.MstMessage.EK000_006 
                                             + Resource.MstDisplay.TXT_KYOURYOKU_GYOUSHA_NO
                                             + Resource.Display.TXT_SPACE + cnt);
                System.Windows.MessageBox.Show(importErrMsg, 
                                               Resource.Display.DLG_INPUT_CHECK, 
                                               System.Windows.MessageBoxButton.OK,
                                               System.Windows.MessageBoxImage.Error);
                this.importMstKyouryokuGyoushaList.Clear();
                
                return false;
            }

            foreach (UdtMstKyouryokuGyousha mstData in this.mstKyouryokuGyoushaList)
            {
                mstData.UPDATE_CD = "D";
            }

            //DBデータとImportデータをUnionする
            IEnumerable<UdtMstKyouryokuGyousha> updateMstDataList = this.mstKyouryokuGyoushaList.Union(this.importMstKyouryokuGyoushaList);

            //データベース更新
            isSuccess = await this.writeMstData(updateMstDataList);

            // Failure is reported only through the return value; unlike UpdateMasterData, no
            // dialog is shown here.
            if (!isSuccess)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// エクスポート機能
        /// </summary>
        /// <returns>プロセス実行結果</returns>
        public override bool ExportMasterDataMain()
        {
            //保存先フォルダ作成
            this.makingDirectory(Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_KYOURYOKU_GYOUSHA);

            // 書込み
            using (var sw = new IO.StreamWriter(this.excelForPrint.FullName, false, this.enc))
            {
                // Writes the baseline as last fetched, not the grid's edit copy, so unsaved edits
                // are not exported. Each line is number, tab, name, which is the two-field format
                // ImportMasterDataMain expects; DISP_NO is left out.
                foreach (var mstData in this.mstKyouryokuGyoushaList)
                {
                    sw.Write(mstData.KYOURYOKU_GYOUSHA_NO);
                    sw.Write(this.filedSeparator);
                    sw.WriteLine(mstData.KYOURYOKU_GYOUSHA_NM);
                }

                sw.Close();
            }

            return true;

        }

        #endregion

        #region イベント

        /// <summary>
        /// GcSpreadGrid初期化コード
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            // Undo用List
            this.MakingUndoList();

            // The snapshot is pushed before the new row is initialized, so undo returns to the
            // list without that row.
            var newKyouryokuGyousha = (UdtMstKyouryokuGyousha)e.NewItem;

            newKyouryokuGyousha = initNewKyouryokuGyousha(newKyouryokuGyousha);

            updateMasterFlg = true;
        }

        /// <summary>
        /// マスタデータプロパティ変更時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void kyouryokuGyoushaMaster_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Changes to UPDATE_CD itself are ignored, so the assignments below do not run this
            // logic again or clear the redo list a second time.
            if (e.PropertyName != SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKyouryokuGyousha)sender).UPDATE_CD))
            {
                // Retyping the number turns the row into an insert, even for a loaded row.
                // deleteMstDataShiborikomi then marks the baseline row with the old number as D
                // unless another non-I row still carries it.
                if (e.PropertyName == SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => ((UdtMstKyouryokuGyousha)sender).KYOURYOKU_GYOUSHA_NO))
                {
                    ((UdtMstKyouryokuGyousha)sender).UPDATE_CD = "I";
                }

                //更新コードがI以外の場合はUを入れる
                if (((UdtMstKyouryokuGyousha)sender).UPDATE_CD != "I")
                {
                    ((UdtMstKyouryokuGyousha)sender).UPDATE_CD = "U";
                }

                // Any edit invalidates the redo history, so the redo stack is cleared and its
                // controls are disabled.
                RedoList.Clear();

                quickRedo.IsEnabled = false;
                redo.IsEnabled = false;

                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Undoリストへ追加
        /// </summary>
        protected override void MakingUndoList()
        {
            // Pushes the current edit list onto the base class's undo stack.
            this.MyUndoPush(mstKyouryokuGyoushaListEdit);
        }

        /// <summary>
        /// 貼り付け時にスプレッドのデータを上書き
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range is a base-class field; when it is null, nothing happens.
            if (range != null)
            {
                //アクティブセルの位置取得
                CellPosition i_cell = masterSpread.ActiveCellPosition;

                //コピーした行数を全部足す
                int nRow = 0;
                // nRow is the total row count over all ranges; for example, ranges of 2 and 3 rows
                // give 5 new rows.
                foreach (CellRange cellRange in range)
                {
                    nRow += cellRange.RowCount;
                }

                //新行の判定
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // On the grid's new-row line the new rows are appended at the end of the list.
                    for (int j = 1; j <= nRow; j++)
                    {
                        int dt = mstKyouryokuGyoushaListEdit.IndexOf((UdtMstKyouryokuGyousha)this.masterSpread.SelectedItem);

                        UdtMstKyouryokuGyousha newKyouryokuGyousha = new UdtMstKyouryokuGyousha();

                        newKyouryokuGyousha = initNewKyouryokuGyousha(newKyouryokuGyousha);

                        mstKyouryokuGyoushaListEdit.Add(newKyouryokuGyousha);
                    }
                }
                //新行以外の場合
                else
                {
                    for (int j = 1; j <= nRow; j++)
                    {
                        // Otherwise each new row is inserted at the selected row's index, so the
                        // rows stack above it.
                        int dt = mstKyouryokuGyoushaListEdit.IndexOf((UdtMstKyouryokuGyousha)this.masterSpread.SelectedItem);

                        UdtMstKyouryokuGyousha newKyouryokuGyousha = new UdtMstKyouryokuGyousha();

                        newKyouryokuGyousha = initNewKyouryokuGyousha(newKyouryokuGyousha);

                        mstKyouryokuGyoushaListEdit.Insert(dt, newKyouryokuGyousha);
                    }
                }

                // The active cell captured before inserting is restored.
                masterSpread.ActiveCellPosition = i_cell;
                
                updateMasterFlg = true;
            }
        }

        /// <summary>
        /// MasterSpreadのダブルクリック時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            //クリックしたセルの情報取得
            if (SpreadUtility.checkSpreadArea(masterSpread, e))
            {
                // 行が空白ではない場合のみ
                setSelectInfo();
            }
        }

        #endregion

        #region 画面イベント

        /// <summary>
        /// OKボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
            // OK sends the current selection to the parent panel, the same as a double-click or
            // Enter in REFERENCE mode.
            setSelectInfo();
        }

        /// <summary>
        /// 表示切替ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // Toggles between WRITE and REFERENCE. Any other mode is left as it is, but setMode
            // still runs.
            switch (this.myMode)
            {
                case WindowMode.WRITE:
                    this.myMode = WindowMode.REFERENCE;
                    break;

                case WindowMode.REFERENCE:
                    this.myMode = WindowMode.WRITE;
                    break;
            }

            setMode();

        }

        #endregion

        #region 表示設定

        /// <summary>
        /// モード設定を行います。
        /// </summary>
        private void setMode()
        {
            // WRITE removes the double-click handler that REFERENCE adds, so toggling through
            // switch_Click keeps at most one subscription.
            switch (this.myMode)
            {
                // 編集モードの場合
                case WindowMode.WRITE:
                    // 各ボタンの表示設定
                    this.changeVisibility(Visibility.Visible);

                    // ダブルクリック動作の削除
                    this.masterSpread.MouseDoubleClick -= new System.Windows.Input.MouseButtonEventHandler(masterSpread_MouseDoubleClick);

                    // 行の追加
                    this.masterSpread.CanUserAddRows = true;

                    // 選択単位
                    this.masterSpread.SelectionUnit = SelectionUnit.Cell;

                    // 複数行選択
                    this.masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;

                    // リボン開閉状態
                    this.HeaderRibbon.IsMinimized = false;

                    // ウインドウの大きさ
                    this.Height = EDIT_HEIGHT;
                    this.Width = EDIT_WIDTH;

                    //コードの列幅
                    this.masterSpread.Columns[0].Width = CD_WIDTH;

                    //名称の列幅
                    this.masterSpread.Columns[1].Width = NM_WIDTH;

                    //表示Noの列幅
                    this.masterSpread.Columns[2].Width = DISP_WIDTH;

                    //コンテキストメニュー設定
                    this.setMasterSpreadContextMenu();

                    break;

                // 参照モードの場合
                case WindowMode.REFERENCE:

                    // 各ボタンの表示設定
                    this. changeVisibility(Visibility.Collapsed);

                    // ダブルクリックで選択を可能にする
                    this.masterSpread.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(masterSpread_MouseDoubleClick);

                    // 行の追加
                    this.masterSpread.CanUserAddRows = false;

                    // 選択単位
                    this.masterSpread.SelectionUnit = SelectionUnit.Row;

                    // 複数行選択を制限 見積の場合、複数行選択が可能となる
                    this.masterSpread.SelectionPolicy = this.dispKbn == DISP_KBN.INPUT_MITSUMORI ? SelectionPolicy.MultiRange : SelectionPolicy.Single;

                    // リボン開閉状態
                    this.HeaderRibbon.IsMinimized = true;

                    // 0件の場合はOKを無効
                    if (this.masterSpread.RowCount > 0)
                    {
                        // refOk is enabled or disabled from RowCount at the moment setMode runs;
                        // with zero rows, OK stays disabled.
                        this.refOk.IsEnabled = true;
                    }
                    else
                    {
                        this.refOk.IsEnabled = false;
                    }

                    // ウインドウの大きさ
                    this.Height = REF_HEIGHT;
                    this.Width = REF_WIDTH;

                    //コードの列幅
                    this.masterSpread.Columns[0].Width = CD_WIDTH;

                    //名称の列幅
                    this.masterSpread.Columns[1].Width = NM_WIDTH;

                    //表示Noの列幅
                    this.masterSpread.Columns[2].Width = DISP_WIDTH;

                    //コンテキストメニュー設定
                    this.setMasterSpreadContextMenu();
                    break;
            }

            // 列数分押下判定を行うようにする
            this.CheckWindowMode();
        }

        /// <summary>
        /// ボタンの表示の有無を変更します
        /// </summary>
        /// <param name="vis"></param>
        private void changeVisibility(Visibility vis)
        {
            this.save.Visibility = vis;
            this.quickAcToolbar.Visibility = vis;
            this.ribbonHelpArea.Visibility = vis;
            this.editing.Visibility = vis;
            this.importAndExport.Visibility = vis;

            // footerAreaEdit follows vis, while footerAreaReference takes the opposite state
            // below.
            this.footerAreaEdit.Visibility = vis;

            switch (vis)
            {
                case Visibility.Collapsed:
                    // Collapsed, used by REFERENCE, shows the reference footer, and Visible, used
                    // by WRITE, hides it. Any other value leaves it unchanged.
                    this.footerAreaReference.Visibility = Visibility.Visible;
                    break;

                case Visibility.Visible:
                    this.footerAreaReference.Visibility = Visibility.Hidden;
                    break;
            }
        }

        #endregion

        #region 親ウィンドウへの反映

        /// <summary>
        /// 選択された情報を設定します
        /// </summary>
        private void setSelectInfo()
        {
            //呼出し元への反映に備える
            //物件番号付与対応
            List<UdtMstKyouryokuGyousha> selectedRow = new List<UdtMstKyouryokuGyousha>();

            // SelectedItems is copied into a list, so with the multi-range selection of the
            // INPUT_MITSUMORI case several rows go back in one call.
            foreach (UdtMstKyouryokuGyousha data in masterSpread.SelectedItems)
            {
                selectedRow.Add(data);
            }

            // Win is assigned only by the constructor that takes bukenNo. The rows go to whichever
            // panel Win reports as active.
            Win.ActivePanel.SetValueKyouryokuGyousha(selectedRow);
        }

        /// <summary>
        ///協力業社マスタSpread KeyDownイベント Enterキー
        /// </summary>
        /// <remarks>
        /// 内容：エンターキー押下が押下された際の処理
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void masterSpread_PreviewKeyDown_Enter(object sender, KeyEventArgs e)
        {
            // Only REFERENCE mode reacts here, and only to the Return key.
            if (this.myMode == WindowMode.REFERENCE && e.Key == Key.Return)
            {
                setSelectInfo();
                // The window is activated again after the selection has been handed to the parent.
                this.Activate();
            }
        }

        #endregion

    }
}
