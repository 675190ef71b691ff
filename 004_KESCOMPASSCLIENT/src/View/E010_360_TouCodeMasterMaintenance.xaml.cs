/*
 * Lets a user view and edit the building code rows (code, name, construction floor area) of one
 * property number, loaded from and saved to the E010_Mitsumori service. GetMasterData fetches the
 * rows into mstTouCdList and binds a collection built from them, mstTouCdListEdit, to
 * masterSpread. Row insertion, paste, undo and redo all work on that edit collection, and
 * UpdateMasterData numbers, pads and checks it before writeMstData posts it back. Import reads
 * rows from a chosen workbook and posts them to the service directly, and export writes
 * mstTouCdList to a new workbook, with code, name and area in the same columns in both. setMode
 * switches between an editing layout and a smaller reference layout, in which the selected rows go
 * back to the estimate panel through setSelectInfo. The user category combo is filled once with
 * five fixed entries, and changing its selection offers to save first when updateMasterFlg is set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GrapeCity.Windows.SpreadGrid;
using GrapeCity.Windows.SpreadGrid.Editors;
using InitializingNewItemEventArgs = GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_COMMON_LIB.Utility;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.VisualBasic;
using System.Windows.Input;
using System.Collections.ObjectModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E010_360_TouCodeMasterMaintenance.xaml の相互作用ロジック
    /// </summary>

    public partial class E010_360_TouCodeMasterMaintenance : E0C0_000_BaseC_MasterMaintenance
    {
        #region 定数

        /// <summary>
        /// 編集モードの幅
        /// </summary>
        private const int EDIT_WIDTH = 1024;

        /// <summary>
        /// 編集モードの高さ
        /// </summary>
        private const int EDIT_HEIGHT = 768;

        /// <summary>
        /// 照会モードの幅
        /// </summary>
        private const int REF_WIDTH = 430;

        /// <summary>
        /// 照会モードの高さ
        /// </summary>
        private const int REF_HEIGHT = 500;

        /// <summary>
        /// 棟コードマスター名
        /// </summary>
        private const string FILE_MST_TOU_CODE = "棟コードマスタ.xlsx";

        #endregion

        #region プロパティ

        /// <summary>
        /// 棟マスタ一覧
        /// </summary>
        public IEnumerable<UdtMstTou> mstTouCdList { get; set; }

        /// <summary>
        /// 編集用棟マスタ一覧
        /// </summary>
        public ObservableCollection<UdtMstTou> mstTouCdListEdit { get; set; }

        /// <summary>
        /// 編集用棟マスタ一覧
        /// </summary>
        private List<UdtMstTou> importmstTouCdList { get; set; }

        /// <summary>
        /// ユーザー区分番号
        /// </summary>
        private int? userCdNo { get; set; }

        /// <summary>
        /// 見積パネル
        /// </summary>
        private E010_MitsumoriPanel mitPanel { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        public E010_360_TouCodeMasterMaintenance(WindowMode _mode)
            : base(0, _mode, null)
        {
            // 初期化
            InitializeComponent();

            // Windowモード設定
            this.myMode = _mode;

            // タイトル
            Title = "棟コードマスターメンテナンス";

            // 棟マスタエクセル名
            savediag.FileName = FILE_MST_TOU_CODE;

            // Created once per window and then reused: GetMasterData and ImportMasterDataMain
            // clear this list instead of replacing it.
            importmstTouCdList = new List<UdtMstTou>();

            // モードで画面を表示
            setMode();

            // ユーザ区分選択時
            userCdList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(userCdList_SelectionChanged);

            // 施工床面積
            sedaiArea.Visibility = Visibility.Collapsed;

            // ユーザー区分エリア
            userCdArea.Visibility = Visibility.Collapsed;

            // フッター
            switchFooter.Visibility = System.Windows.Visibility.Hidden;

            // Runs after setMode, so this cell type replaces the one settingSpreadField put on
            // column 0, which also had a Format string and IME setting. It stays in place until a
            // mode switch rebuilds the columns.
            TextCellType setText = new TextCellType();
            // The four-unit limit is counted in bytes (LengthUnit.Byte), not characters.
            setText.MaxLength = 4;
            setText.MaxLengthUnit = LengthUnit.Byte;
            // 行挿入時の入力最大値を指定
            masterSpread.Columns[0].CellType = setText;
        }


        /// <summary>
        /// Opens the window for the property of the given estimate panel. That panel's
        /// BukenInfo.BUKEN_NO goes into every request, new row and returned selection, and
        /// _selectUserCdNo is kept in userCdNo.
        /// </summary>
        public E010_360_TouCodeMasterMaintenance(WindowMode _mode, E010_MitsumoriPanel _mPanel, int? _selectUserCdNo)
            : base(0, _mode, _mPanel.BukenInfo.BUKEN_NO)
        {
            // 初期化
            InitializeComponent();

            // 見積もりパネル設定
            mitPanel = _mPanel;

            // Windowモード設定
            this.myMode = _mode;

            //ユーザ情報ボタン用
            userCdNo = _selectUserCdNo;

            // タイトル
            Title = "棟コードマスターメンテナンス";

            // 棟マスタエクセル名
            savediag.FileName = FILE_MST_TOU_CODE;

            // Same setup as the mode-only constructor, except that the category combo is disabled
            // afterwards so the user cannot change it.
            importmstTouCdList = new List<UdtMstTou>();

            // モードで画面を表示
            setMode();

            // ユーザ区分選択時
            userCdList.SelectionChanged += new System.Windows.Controls.SelectionChangedEventHandler(userCdList_SelectionChanged);

            // 施工床面積
            sedaiArea.Visibility = Visibility.Collapsed;

            // ユーザー区分エリア
            userCdArea.Visibility = Visibility.Collapsed;

            // コンボを固定
            userCdList.IsEnabled = false;

            // Same column-0 override as in the other constructor, and it also runs after setMode.
            TextCellType setText = new TextCellType();
            setText.MaxLength = 4;
            setText.MaxLengthUnit = LengthUnit.Byte;
            masterSpread.Columns[0].CellType = setText;
        }

        #endregion


        #region マスタデータ取得メソッド　※セットフォーカス・列情報設定はスプレッドごとに呼び出しを行う処理に変更

        /// <summary>
        /// マスタの一覧を取得
        /// </summary>
        /// <returns></returns>
        public override async void GetMasterData()
        {
            //スプレッドのデータを空に
            masterSpread.ItemsSource = null;

            // フォーカスセット
            masterSpread.Focus();

            //エクセルインポート用リストを空に
            importmstTouCdList.Clear();

            // The combo is filled only on first load. settingUserCdCombo sets SelectedIndex to 0,
            // which raises userCdList_SelectionChanged (attached in the constructor), and that
            // handler calls GetMasterData again. By then ItemsSource is set, so this branch is not
            // entered a second time.
            if (this.userCdList.ItemsSource == null)
            {
                settingUserCdCombo();
            }
            //棟マスタ一覧を取得
            mstTouCdList = await getmstTouCd();

            // getmstTouCd returns null when the service reports no data, so an empty collection is
            // bound in that case. The spread edits mstTouCdListEdit, while ExportMasterDataMain
            // reads mstTouCdList.
            mstTouCdListEdit = new ObservableCollection<UdtMstTou>(mstTouCdList ?? Enumerable.Empty<UdtMstTou>()).DeepCopy();

            foreach (var item in mstTouCdListEdit)
            {
                // Every loaded row gets this handler. Undo, redo, row insertion, paste and new-row
                // initialisation attach it again to the rows they bring in.
                item.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged);
            }

            // 棟マスタ一覧スプレッドにデータを設定
            masterSpread.ItemsSource = mstTouCdListEdit;

            // The cursor keeps its row when that row still exists after the reload. For example, a
            // cursor on row 7 with only 5 rows loaded moves to cell (0,0), and with no rows the
            // position is left untouched.
            CellPosition position = masterSpread.ActiveCellPosition;

            if (masterSpread.RowCount > position.Row)
            {
                masterSpread.ActiveCellPosition = position;
            }
            else if (masterSpread.RowCount > 0)
            {
                masterSpread.ActiveCellPosition = new CellPosition(0, 0);
            }

            // The reference-mode OK button is enabled only when the reloaded spread has at least
            // one row.
            setEnabledOk();
        }

        /// <summary>
        /// 棟マスタ一覧
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtMstTou>> getmstTouCd()
        {
            IEnumerable<UdtMstTou> result;

            try
            {
                var http = EsHttpClient.Instance;

                //送信情報構築
                WsMstTou wsMstTou = new WsMstTou();
                // The only filter sent is the property number; TOU_LIST goes out empty.
                wsMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                wsMstTou.TOU_LIST = new List<UdtMstTou>();
                //Httpリクエスト送信
                //サービス切替＆棟マスタ取得
                HttpResponseMessage res = await http.SendRequestAsync(this, "E010_Mitsumori.svc/GetTouMstInfList", wsMstTou);
                //エラーチェック
                string retstatus = ServiceUtility.GetStatus(res);
                // Enum.Parse throws if the status text is not a name in E010_GET_TOU_MST_LIST, and
                // the catch below passes that on. A SERVICE_E_NODATA status or a null payload
                // gives null, which GetMasterData turns into an empty list.
                if ((ServiceStatusConstant.E010_GET_TOU_MST_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_GET_TOU_MST_LIST),
                    retstatus) == ServiceStatusConstant.E010_GET_TOU_MST_LIST.SERVICE_E_NODATA ||
                    ServiceUtility.GetResponseObject<IEnumerable<UdtMstTou>>(res) == null)
                {
                    return null;
                }

                //戻り値セット
                result = (IEnumerable<UdtMstTou>)ServiceUtility.GetResponseObject<IEnumerable<UdtMstTou>>(res);
            }
            catch (Exception)
            {
                // Rethrows with the original stack, so request and parse failures are not handled
                // here.
                throw;
            }

            return result;
        }

        #endregion

        #region 列情報設定

        /// <summary>
        /// スプレッドの列情報を設定
        /// </summary>
        public override void settingSpreadField()
        {
            // udt is used only inside the lambdas passed to GetPropertyName, which turn a property
            // into its name for the binding path.
            UdtMstTou udt = new UdtMstTou();
            Binding binding;
            TextCellType textCell;
            NumberCellType numberCell;

            // Five columns in fixed order: code, name, floor area, then the hidden display order
            // and property number. setMode locks and unlocks columns 0 to 2 by index, so
            // reordering here changes which columns can be edited.
            masterSpread.ColumnCount = 5;

            // 棟コード
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TOU_CD)) };
            masterSpread.Columns[0].DataField = new BindingDataField() { Binding = binding };
            if (userCdNo.HasValue)
            {
                masterSpread.Columns[0].Header = MstDisplay.TXT_USER_CD + userCdNo.ToString().ToWide() + MstDisplay.TXT_REQUIRED_ITEM;
            }
            else
            {
                masterSpread.Columns[0].Header = MstDisplay.TXT_USER_CD + MstDisplay.TXT_REQUIRED_ITEM;
            }
            masterSpread.Columns[0].Header = "棟コード(*)";
            masterSpread.Columns[0].Width = 100;
            textCell = new TextCellType();
            // Four bytes matches the constructors' limit and the PadLeft(4, '0') in
            // UpdateMasterData, which fills shorter codes up to exactly four characters.
            textCell.MaxLength = 4;
            textCell.MaxLengthUnit = LengthUnit.Byte;
            textCell.IsInputMethodEnabled = true;
            textCell.Format = "9Aa";
            masterSpread.Columns[0].CellType = textCell;

            // 棟名称
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.TOU_NM)) };
            masterSpread.Columns[1].DataField = new BindingDataField() { Binding = binding };
            masterSpread.Columns[1].Header = MstDisplay.TXT_NM;
            masterSpread.Columns[1].Width = 200;
            textCell = new TextCellType();
            // EDIT_WIDTH (1024) is used here as a length, so names may have up to 1024 characters,
            // the same limit ImportMasterDataMain checks.
            textCell.MaxLength = EDIT_WIDTH;
            textCell.MaxLengthUnit = LengthUnit.Char;
            masterSpread.Columns[1].CellType = textCell;

            // 施工床面積
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.SEKO_YUKA_MENSEKI)) };
            masterSpread.Columns[2].DataField = new BindingDataField() { Binding = binding };
            masterSpread.Columns[2].Header = "施工床面積";
            masterSpread.Columns[2].Width = 100;
            numberCell = new NumberCellType();
            numberCell.SpinButtonVisibility = CellButtonVisibility.ShowAlways;
            numberCell.AllowSpin = false;
            // Input and display use the same grouped pattern with two decimals; for example,
            // 1234.5 shows as 1,234.50.
            numberCell.FieldSet = new NumberFieldSet("###,###,###,##0.00,,,-,");
            numberCell.DisplayFieldSet = new NumberDisplayFieldSet("###,###,###,##0.00,,,-,");
            masterSpread.Columns[2].CellType = numberCell;

            // 表示順
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.DISP_NO)) };
            masterSpread.Columns[3].DataField = new BindingDataField() { Binding = binding };
            // DISP_NO and BUKEN_NO are bound but hidden. setDispNo and the row-creating methods
            // fill them, not the user.
            masterSpread.Columns[3].IsVisible = false;

            // 物件番号
            binding = new Binding() { Path = new PropertyPath(SYMETEC_COMMON_LIB.Utility.CommonUtility.GetPropertyName(() => udt.BUKEN_NO)) };
            masterSpread.Columns[4].DataField = new BindingDataField() { Binding = binding };
            masterSpread.Columns[4].IsVisible = false;
        }

        /// <summary>
        /// マスタ一覧を検索
        /// </summary>
        public override void SearchMasterData()
        {
            // Hands this window's single spread to the base class search.
            searchSpread(masterSpread);
        }

        #endregion

        #region ソート列有無チェック

        /// <summary>
        /// 重複している棟コードを取得
        /// </summary>
        /// <param name="checkDataList"></param>
        private string primaryCheck(IEnumerable<UdtMstTou> checkDataList)
        {

            // Codes are grouped after Trim, so "0001" and "0001 " count as the same code. For
            // example, codes 0001, 0002, 0001 give the groups 0001×2 and 0002×1.
            var cntTouCd
            = checkDataList.GroupBy(p => p.TOU_CD.Trim())
                                         .Select(g => new { Key = g.Key, Num = g.Count() });

            // GroupBy keeps the order in which each key first appears, so the code returned is the
            // earliest one that occurs more than once.
            foreach (var cnt in cntTouCd)
            {
                if (1 < cnt.Num)
                {
                    return cnt.Key;
                }
            }

            // An empty string means no code repeats, and both callers test for exactly that.
            return string.Empty;
        }


        /// <summary>
        /// 棟コードが空の奴がいるか'
        /// </summary>
        private int? checkKeyKomoku()
        {
            // Counts only null or empty codes, so a code made of spaces is not counted. Callers
            // treat any count above zero as a missing key.
            return mstTouCdListEdit.Where(mstData => string.IsNullOrEmpty(mstData.TOU_CD)).Count();
        }

        #endregion

        #region 表示NO

        /// <summary>
        /// Renumbers DISP_NO as 1, 2, 3 and so on in the collection's current order, so the order
        /// of rows on screen becomes the saved order. For example, rows with DISP_NO null, 5, 2 end
        /// up as 1, 2, 3. A value is written only when it differs from its target number.
        /// </summary>
        private void setDispNo(IEnumerable<UdtMstTou> mstData)
        {
            int? dispNo = 1;

            foreach (var mstTou in mstData)
            {
                if (mstTou.DISP_NO != dispNo)
                {
                    mstTou.DISP_NO = dispNo;
                }
                dispNo = dispNo == null ? (int?)null : dispNo + 1;
            }
        }

        #endregion

        #region 更新

        /// <summary>
        /// マスタ一覧を更新
        /// </summary>
        /// <returns></returns>
        public override async Task<bool> UpdateMasterData()
        {
            // 表示順を採番
            setDispNo(mstTouCdListEdit);

            // 棟コードを４桁の右詰にする
            foreach (var mstTou in mstTouCdListEdit)
            {
                // Non-empty codes are zero-padded on the left to four characters before the checks below, so
                // "7" is saved as "0007" and "07" and "7" become duplicates of each other.
                if (!string.IsNullOrEmpty(mstTou.TOU_CD))
                    mstTou.TOU_CD = mstTou.TOU_CD.PadLeft(4, '0');
            }

            // 棟コードの未入力チェック
            if (checkKeyKomoku() > 0)
            {
                // Padding leaves empty codes empty. So any blank row, including rows added by
                // insert or paste and never filled in, stops the save here.
                MessageBox.Show(MstMessage.EK000_001, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                return false;
            }

            // 棟コードの重複チェック
            string cnt = primaryCheck(mstTouCdListEdit);
            if (!string.IsNullOrEmpty(cnt))
            {
                // The warning covers only the first duplicate, and the first row with that trimmed
                // code becomes the selected item.
                MessageBox.Show(string.Format(MstMessage.EK000_008, MstDisplay.TXT_USER_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // 重複している行を選択
                masterSpread.SelectedItem = mstTouCdListEdit.Where(ii => cnt == ii.TOU_CD.Trim()).FirstOrDefault();
                // Replaces the current selection with a range that starts at the active row index.
                masterSpread.Select(new CellRange(masterSpread.ActiveRowIndex, -1, 1, 1), SelectionType.New);
                return false;
            }

            // setDispNo has just numbered the rows in collection order, so sorting by DISP_NO
            // gives them back in that same order.
            IEnumerable<UdtMstTou> updateDataList = updateMstDataShiborikomi();
            if (updateDataList.Count() == 0)
            {
                // With no rows at all nothing is sent: the change flag is reset and false is
                // returned.
                refreshMasterFlg();
                return false;
            }

            //棟マスタの更新
            if (!await writeMstData(updateDataList))
            {
                // writeMstData returns false only for SERVICE_E_DBUPDATERROR. Its exceptions are
                // not caught here and reach the caller.
                MessageBox.Show(MstMessage.EK000_002, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 表示順番に基づいてデータを並べなおす処理
        /// </summary>
        private IEnumerable<UdtMstTou> updateMstDataShiborikomi()
        {
            // OrderBy is deferred, so the sequence reads mstTouCdListEdit again each time it is
            // enumerated: once when it is counted and again when it is sent.
            IEnumerable<UdtMstTou> udtMstDataListShiborikomi = mstTouCdListEdit.OrderBy(mstData => mstData.DISP_NO);
            return udtMstDataListShiborikomi;
        }

        /// <summary>
        /// Sends the list with the property number to WriteTouMstInfList. Only a
        /// SERVICE_E_DBUPDATERROR status gives false and any other status name gives true; a status
        /// text that is not a name in E010_WRITE_TOU_MST_LIST makes Enum.Parse throw.
        /// </summary>
        private async Task<bool> writeMstData(IEnumerable<UdtMstTou> updateDataList)
        {
            bool result = false;
            try
            {
                var http = EsHttpClient.Instance;

                //送信情報構築
                WsMstTou wsMstTou = new WsMstTou();
                wsMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                // The list is sent as given; both callers run setDispNo on it first.
                wsMstTou.TOU_LIST = updateDataList;
                //Httpリクエスト送信
                //サービス切替＆棟マスタ更新
                HttpResponseMessage res = await http.SendRequestAsync(this, "E010_Mitsumori.svc/WriteTouMstInfList", wsMstTou);
                //エラーチェック
                string retstatus = ServiceUtility.GetStatus(res);
                if ((ServiceStatusConstant.E010_WRITE_TOU_MST_LIST)Enum.Parse(
                    typeof(ServiceStatusConstant.E010_WRITE_TOU_MST_LIST),
                    retstatus) == ServiceStatusConstant.E010_WRITE_TOU_MST_LIST.SERVICE_E_DBUPDATERROR)
                {
                    return result;
                }
                result = true;
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        #endregion
        #region 設定ダブルクリック

        /// <summary>
        /// マスタスプレッド行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // Inserts blank rows, one for each row of a selected range. The first range is kept so
            // it can be told apart from later ones in the loop.
            CellRange range = masterSpread.SelectedRanges[0];
            foreach (CellRange itm in masterSpread.SelectedRanges)
            {
                //最終行に選択がいる時
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // When the active row is the spread's new-row position, blank rows are
                    // appended at the end, one per row of the current range. The method then
                    // returns without looking at any further range; for example, a 3-row first
                    // range appends 3 rows.
                    for (int index = 0; index < itm.RowCount; index++)
                    {
                        // Each blank row gets the property number and an empty code and name.
                        // DISP_NO stays null until setDispNo runs at save.
                        var udtMstTou = new UdtMstTou();
                        udtMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                        udtMstTou.TOU_CD = string.Empty;
                        udtMstTou.TOU_NM = string.Empty;
                        udtMstTou.SEKO_YUKA_MENSEKI = null;
                        udtMstTou.DISP_NO = null;
                        udtMstTou.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged); // プロパティ変更イベント
                        this.mstTouCdListEdit.Add(udtMstTou);
                    }
                    return;
                }
                //コピーの時は先頭の選択行に入れ込む
                if (itm == range)
                {
                    // 選択範囲を変更
                    masterSpread.Select(new CellRange(itm.Row, -1, 1, 1), SelectionType.New);
                }
                else
                {
                    // Ranges after the first target the row below their start row.
                    masterSpread.Select(new CellRange(itm.Row + 1, -1, 1, 1), SelectionType.New);
                }


                // Position in the edit collection of the row just selected; the blank rows are
                // inserted at this index.
                int selectRow = mstTouCdListEdit.IndexOf((UdtMstTou)masterSpread.SelectedItem);

                for (int index = 0; index < itm.RowCount; index++)
                {
                    var udtMstTou = new UdtMstTou();
                    udtMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                    udtMstTou.TOU_CD = string.Empty;
                    udtMstTou.TOU_NM = string.Empty;
                    udtMstTou.SEKO_YUKA_MENSEKI = null;
                    udtMstTou.DISP_NO = null;
                    udtMstTou.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged); // プロパティ変更イベント
                    // Inserting again and again at the same index places every new row directly
                    // above the selected one and pushes it down. For example, a selected row at
                    // index 4 and a 2-row range give blanks at 4 and 5, and the old row moves to
                    // 6.
                    this.mstTouCdListEdit.Insert(selectRow, udtMstTou);
                }
            }
        }

        #endregion

        #region 元に戻す/やり直し

        /// <summary>
        /// マスタ一覧を元に戻す
        /// </summary>
        public override void UndoMasterData()
        {
            // Does something only while the undo stack has entries. The current collection goes
            // onto the redo stack before the earlier one is popped, so RedoMasterData can bring it
            // back.
            if (UndoList.Count > 0)
            {
                MyRedoPush(mstTouCdListEdit);
                //何かを労働はしているはずだから現在の情報をReDoに登録
                mstTouCdListEdit = (ObservableCollection<UdtMstTou>)MyUndoPop();
                // The popped entry is cast to ObservableCollection<UdtMstTou>, so undo entries
                // have to be of that type. Its rows get the PropertyChanged handler again before
                // they are bound.
                foreach (var item in mstTouCdListEdit)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged);
                }

                // 編集行の選択位置を控えておく
                CellPosition position = masterSpread.ActiveCellPosition;

                // 棟マスタ一覧スプレッドにデータを設定
                masterSpread.ItemsSource = mstTouCdListEdit;

                // Keeps the cursor row when it still exists, and otherwise moves to the top-left
                // cell.
                if (masterSpread.RowCount > position.Row)
                {
                    masterSpread.ActiveCellPosition = position;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                // Once the last undo entry is used, both undo controls are disabled.
                // updateMasterFlg is also cleared unless undoFlg is set, so the window stops
                // reporting unsaved changes.
                if (UndoList.Count == 0)
                {
                    quickUndo.IsEnabled = false;
                    undo.IsEnabled = false;
                    if (!undoFlg)
                    {
                        updateMasterFlg = false;
                    }
                }
            }
        }

        /// <summary>
        /// マスタ一覧をやり直す
        /// </summary>
        public override void RedoMasterData()
        {
            if (RedoList.Count > 0)
            {
                // Pushes the current collection onto the undo stack so that this redo can be
                // undone in turn.
                MakingUndoList();
                mstTouCdListEdit = (ObservableCollection<UdtMstTou>)MyRedoPop();
                foreach (var item in mstTouCdListEdit)
                {
                    item.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged);
                }
                // 編集行の選択位置を控えておく
                CellPosition position = masterSpread.ActiveCellPosition;
                // 棟マスタ一覧スプレッドにデータを設定
                masterSpread.ItemsSource = mstTouCdListEdit;

                if (masterSpread.RowCount > position.Row)
                {
                    masterSpread.ActiveCellPosition = position;
                }
                else
                {
                    masterSpread.ActiveCellPosition = new CellPosition(0, 0);
                }

                if (RedoList.Count == 0)
                {
                    quickRedo.IsEnabled = false;
                    redo.IsEnabled = false;
                }
                // Every redo sets updateMasterFlg, which makes userCdList_SelectionChanged ask
                // whether to save.
                updateMasterFlg = true;
            }
        }

        #endregion

        #region インポート

        /// <summary>
        /// マスタデータをインポートするメソッド
        /// </summary>
        public async override Task<bool> ImportMasterDataMain()
        {
            //エクセルインポート用に空の棟マスタリストを作る
            importmstTouCdList.Clear();

            // ひな形をテンポラリにおく
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, "付与情報.xlsx");

            // The chosen file is copied to excelForPrint.FullName and the copy is what gets read.
            // File.Copy without overwrite throws IOException if that path already exists.
            using (Stream stream = opendiag.OpenFile())
            {
                File.Copy(opendiag.FileName, excelForPrint.FullName);
                excelCreator.OpenBook(excelForPrint.FullName, string.Empty);

                // シートを指定（1ページ目）
                excelCreator.SheetNo = 0;

                // エクセルの最大座標を取得
                System.Drawing.Point maxArea = excelCreator.GetMaxArea();

                // 2行目から 最大行数まで
                for (int y = 1; y <= maxArea.Y; y++)
                {
                    // Row 0 is the header row that ExportMasterDataMain writes, so reading starts
                    // at y = 1 and runs through the last used row. Columns 2, 3 and 4 are read as
                    // code, name and floor area, the same positions the export writes them to.
                    var mstTou = new UdtMstTou();
                    mstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                    mstTou.TOU_CD = Convert.ToString(excelCreator.Pos(2, y).Value);
                    // Length is counted in characters here, while the spread limits codes to four
                    // bytes. A failing row stops the whole import with a message naming y and the
                    // column, and nothing is written.
                    if (mstTou.TOU_CD.Length > 4)
                    {
                        string errMes = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, y, "棟コード");
                        MessageBox.Show(errMes, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    mstTou.TOU_NM = Convert.ToString(excelCreator.Pos(3, y).Value);
                    if (mstTou.TOU_NM.Length > EDIT_WIDTH)
                    {
                        string errMes = string.Format(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003, y, "棟名称");
                        MessageBox.Show(errMes, Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Error);
                        return false;
                    }
                    // For cell text that is not a number, Convert.ToDecimal throws, so the import
                    // ends with an exception instead of a message.
                    mstTou.SEKO_YUKA_MENSEKI = Convert.ToDecimal(excelCreator.Pos(4, y).Value);
                    // Display order starts as the sheet row index, 1 for the first data row, and
                    // setDispNo then gives the same 1, 2, 3 sequence.
                    mstTou.DISP_NO = y;
                    importmstTouCdList.Add(mstTou);
                }
            }

            //主キー的なものが被ってないか確認
            var getErrorItem = primaryCheck(importmstTouCdList);
            // Duplicates are found with Trim only. Unlike UpdateMasterData, codes are not
            // zero-padded first, so "7" and "0007" are different codes here and are sent exactly
            // as read.
            if (!string.IsNullOrEmpty(getErrorItem))
            {
                MessageBox.Show(string.Format(MstMessage.EK000_008, K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_USER_CD), Display.DLG_INPUT_CHECK, MessageBoxButton.OK, MessageBoxImage.Warning);
                // Clearing the list means a rejected import leaves no rows behind for a later
                // call.
                importmstTouCdList.Clear();
                return false;
            }

            var importList = importmstTouCdList;

            setDispNo(importList);

            //棟マスタの更新
            if (!await writeMstData(importList))
            {
                // A failed write returns false without showing a message here.
                return false;
            }

            return true;
        }

        #endregion

        #region エクスポート

        /// <summary>
        /// マスタデータをエクスポートするメソッド
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //テンポラリにひな形ができる
            makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, MstFiles.FILE_MST_USER_CODE);

            // ひな形を貼り付ける
            excelCreator.CreateBook(excelForPrint.FullName
                , 3
                , JalvoRia.ExcelCreator.xlsxVersion.ver2007);

            // シート名
            excelCreator.SheetName = "棟マスタ情報";

            //項目名を入力
            int iRow = 0;
            // Row 0 holds the twelve column titles and data starts at row 1. Columns 2 to 4 (code,
            // name, floor area) match what ImportMasterDataMain reads back.
            excelCreator.Pos(0, iRow).Str = MstDisplay.TXT_NO;
            excelCreator.Pos(1, iRow).Str = "物件Ｎｏ";
            excelCreator.Pos(2, iRow).Str = "棟コード";
            excelCreator.Pos(3, iRow).Str = "棟名称";
            excelCreator.Pos(4, iRow).Str = "施工床面積";
            excelCreator.Pos(5, iRow).Str = "表示順Ｎｏ";
            excelCreator.Pos(6, iRow).Str = MstDisplay.TXT_CREATE_LOGIN_ID;
            excelCreator.Pos(7, iRow).Str = MstDisplay.TXT_CREATE_DT;
            excelCreator.Pos(8, iRow).Str = MstDisplay.TXT_CREATE_PG;
            excelCreator.Pos(9, iRow).Str = MstDisplay.TXT_UPDATE_LOGIN_ID;
            excelCreator.Pos(10, iRow).Str = MstDisplay.TXT_UPDATE_DT;
            excelCreator.Pos(11, iRow).Str = MstDisplay.TXT_UPDATE_PG;

            iRow++;

            // Rows come from mstTouCdList as last loaded by GetMasterData, not from
            // mstTouCdListEdit. A null list exports only the header row.
            foreach (var i in mstTouCdList ?? Enumerable.Empty<UdtMstTou>())
            {
                //項目値を入力
                excelCreator.Pos(0, iRow).Value = iRow;
                // Column 0, set just above, holds the running row number, so the first data row
                // shows 1.
                excelCreator.Pos(1, iRow).Value = i.BUKEN_NO;
                excelCreator.Pos(2, iRow).Value = i.TOU_CD;
                excelCreator.Pos(3, iRow).Value = i.TOU_NM;
                excelCreator.Pos(4, iRow).Value = i.SEKO_YUKA_MENSEKI;
                excelCreator.Pos(5, iRow).Value = i.DISP_NO;
                excelCreator.Pos(6, iRow).Str = i.CREATE_LOGIN_ID;
                // Dates are written as their ToString text, not as date values.
                excelCreator.Pos(7, iRow).Value = i.CREATE_DT.ToString();
                excelCreator.Pos(8, iRow).Str = i.CREATE_PG;
                excelCreator.Pos(9, iRow).Str = i.UPDATE_LOGIN_ID;
                excelCreator.Pos(10, iRow).Value = i.UPDATE_DT.ToString();
                excelCreator.Pos(11, iRow).Str = i.UPDATE_PG;

                iRow++;
            }

            // Always returns true; any failure shows up as an exception.
            return true;
        }

        #endregion

        #region 新規作成時とデータ吐き時の初期値

        /// <summary>
        /// Raised for the spread's own new row. The undo snapshot is taken before the item is
        /// filled in, and the row then gets the same defaults as rows added by AddRowMasterSpread
        /// and PasteInsertMasterData.
        /// </summary>
        public override void masterSpread_InitializingNewItem(object sender, InitializingNewItemEventArgs e)
        {
            //新規行を追加したときに元に戻す用のリストに情報を登録
            MakingUndoList();
            var udtMstTou = (UdtMstTou)e.NewItem;
            udtMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
            udtMstTou.TOU_CD = string.Empty;
            udtMstTou.TOU_NM = string.Empty;
            udtMstTou.SEKO_YUKA_MENSEKI = null;
            udtMstTou.DISP_NO = null;
            udtMstTou.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged); // プロパティ変更イベント

            // Marks unsaved changes, so switching the category combo will ask about saving.
            updateMasterFlg = true;
        }

        /// <summary>
        /// 棟マスタ一覧プロパティ変更イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstSetsubiIkatsu_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }
        #endregion
        #region 行挿入とペーストは新規行を追加した時のみアンドゥリストを追加するように変更
        /// <summary>
        /// Undo追加メソッド
        /// </summary>
        override protected void MakingUndoList()
        {// 基本的にリストデータを追加
            // Pushes the current edit collection. UndoMasterData and RedoMasterData cast what
            // comes back to ObservableCollection<UdtMstTou>.
            MyUndoPush(mstTouCdListEdit);
        }

        /// <summary>
        /// ペースト挿入処理
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // range holds the cell ranges to paste; when it is null nothing is done and
            // updateMasterFlg is left as it was.
            if (range != null)
            {
                //アクティブセルを控えておく
                CellPosition activePosition = masterSpread.ActiveCellPosition;
                //最終行で編集ならばリストに登録するよ
                if (masterSpread.ActiveRowIndex == masterSpread.NewRowIndex)
                {
                    // On the new row, blank rows are appended, one per row of every range.
                    foreach (CellRange itm in range)
                    {
                        // Counts from 1 through RowCount inclusive, so each range adds exactly
                        // RowCount rows.
                        for (int index = 1; index <= itm.RowCount; index++)
                        {
                            var udtMstTou = new UdtMstTou();
                            udtMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                            udtMstTou.TOU_CD = string.Empty;
                            udtMstTou.TOU_NM = string.Empty;
                            udtMstTou.SEKO_YUKA_MENSEKI = null;
                            udtMstTou.DISP_NO = null;
                            udtMstTou.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged); // プロパティ変更イベント
                            this.mstTouCdListEdit.Add(udtMstTou);
                        }
                    }
                }

                //特定の行のコピペなら挿入する形に変更
                if (masterSpread.SelectedItem != null)
                {
                    // When a row is selected, blank rows are inserted above it, one per row of
                    // each range with rows.
                    foreach (CellRange itm in range)
                    {
                        if (itm.RowCount > 0)
                        {
                            for (int index = 1; index <= itm.RowCount; index++)
                            {
                                //セル選択している行のIndexを取得
                                int selectRow = mstTouCdListEdit.IndexOf((UdtMstTou)masterSpread.SelectedItem);

                                //選んだ列の下に貼り付け
                                UdtMstTou udtMstTou = new UdtMstTou();
                                udtMstTou.BUKEN_NO = mitPanel.BukenInfo.BUKEN_NO;
                                udtMstTou.TOU_CD = string.Empty;
                                udtMstTou.TOU_NM = string.Empty;
                                udtMstTou.SEKO_YUKA_MENSEKI = null;
                                udtMstTou.DISP_NO = null;
                                udtMstTou.PropertyChanged += new PropertyChangedEventHandler(mstSetsubiIkatsu_PropertyChanged); // プロパティ変更イベント
                                // IndexOf is read again on each pass, so after every insert it
                                // finds the selected row one place lower and the next blank goes
                                // directly above it.
                                this.mstTouCdListEdit.Insert(selectRow, udtMstTou);
                            }
                        }
                    }
                }

                //アクティブセルの座標を元に戻す
                masterSpread.ActiveCellPosition = activePosition;
                // The cursor goes back to where it was before the rows were added, and the data is
                // marked as changed.
                updateMasterFlg = true;
            }
        }
        #endregion
        #region 照会/編集切替

        /// <summary>
        /// 照会/編集切替
        /// </summary>
        protected override void switch_Click(object sender, RoutedEventArgs e)
        {
            // 選択モードを切り替える
            switch (myMode)
            {
                // 編集モードの場合
                case WindowMode.WRITE:
                    // Toggles between WRITE and REFERENCE. Any other mode is left as it is, but
                    // setMode still runs.
                    myMode = WindowMode.REFERENCE;
                    break;
                // 照会モードの場合
                case WindowMode.REFERENCE:
                    myMode = WindowMode.WRITE;
                    break;
            }
            setMode();
        }

        #endregion

        #region Visivilityの変更
        /// <summary>
        /// Mode毎にスプレッド列の変更
        /// </summary>
        private void setMode()
        {
            // 選択モード書込処理
            switch (this.myMode)
            {
                // 編集モードの場合
                case WindowMode.WRITE:
                    //列情報設定
                    settingSpreadField();
                    // Entering WRITE detaches the double-click handler and entering REFERENCE
                    // attaches it. Because switch_Click alternates the two modes, repeated
                    // switching does not stack handlers.
                    masterSpread.MouseDoubleClick -= masterSpread_MouseDoubleClick;
                    // In the edit layout, rows can be added through the new-row position and
                    // single cells can be selected in several ranges.
                    masterSpread.CanUserAddRows = true;
                    masterSpread.SelectionUnit = SelectionUnit.Cell;
                    masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;
                    // 編集系表示
                    changeVisibility(System.Windows.Visibility.Visible);


                    // リボン
                    HeaderRibbon.IsMinimized = false;

                    // ウィンドウサイズ
                    this.Height = EDIT_HEIGHT;
                    // The window is 1024×768 in edit mode and 430×500 in reference mode.
                    this.Width = EDIT_WIDTH;

                    //Lockの解除
                    masterSpread.Columns[0].Locked = false;
                    // Columns 0 to 2 (code, name, area) can be edited here and are locked in
                    // reference mode; hidden columns 3 and 4 are not touched.
                    masterSpread.Columns[1].Locked = false;
                    masterSpread.Columns[2].Locked = false;

                    //右クリック用のコンテキストメニューの設定
                    setMasterSpreadContextMenu();
                    break;

                // 照会モードの場合
                case WindowMode.REFERENCE:
                    //列情報設定
                    settingSpreadField();
                    masterSpread.MouseDoubleClick += masterSpread_MouseDoubleClick;
                    masterSpread.CanUserAddRows = false;
                    // Reference mode selects whole rows, which setSelectInfo reads through
                    // SelectedItems. MultiRange lets several rows be returned at once.
                    masterSpread.SelectionUnit = SelectionUnit.Row;
                    masterSpread.SelectionPolicy = SelectionPolicy.MultiRange;

                    // 編集系隠す
                    changeVisibility(System.Windows.Visibility.Collapsed);

                    // リボン
                    HeaderRibbon.IsMinimized = true;

                    //決定ボタン
                    setEnabledOk();

                    // ウィンドウサイズ
                    this.Height = REF_HEIGHT;
                    this.Width = REF_WIDTH;
                    space.Width = new GridLength(0.5, GridUnitType.Star);

                    //Lockの設定
                    masterSpread.Columns[0].Locked = true;
                    masterSpread.Columns[1].Locked = true;
                    masterSpread.Columns[2].Locked = true;

                    //右クリック用のコンテキストメニューの設定
                    setMasterSpreadContextMenu();
                    break;
            }
            // CheckWindowMode and enabling refSwitch run after either branch.
            CheckWindowMode();

            refSwitch.IsEnabled = true;
        }

        /// <summary>
        /// The six editing elements all take vis, and footerAreaReference takes the opposite. With
        /// Hidden, only the six change and the reference footer stays as it was.
        /// </summary>
        private void changeVisibility(Visibility vis)
        {
            save.Visibility = vis;
            quickAcToolbar.Visibility = vis;
            ribbonHelpArea.Visibility = vis;
            editing.Visibility = vis;
            importAndExport.Visibility = vis;
            footerAreaEdit.Visibility = vis;

            //下記は反対
            switch (vis)
            {
                default:
                    break;
                case Visibility.Collapsed:
                    footerAreaReference.Visibility = Visibility.Visible;
                    break;
                case Visibility.Visible:
                    footerAreaReference.Visibility = Visibility.Collapsed;
                    break;
                case Visibility.Hidden:
                    break;
            }
        }
        #endregion

        #region 【照会モード】決定ボタンの有効化、無効化
        /// <summary>
        /// 照会モードの場合の決定ボタンの有効化・無効化を行う
        /// </summary>
        private void setEnabledOk()
        {
            // 行数が1件以上の場合
            if (masterSpread.RowCount > 0)
            {
                // With at least one row there is something to return, so OK is enabled.
                refOk.IsEnabled = true;
            }
            else
            {
                refOk.IsEnabled = false;
            }
        }
        #endregion

        #region ダブルクリックイベント
        /// <summary>
        /// マスタスプレッドダブルクリック時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Only double-clicks that checkSpreadArea accepts for masterSpread hand back the
            // selection, and this handler is attached only in reference mode.
            if (SpreadUtility.checkSpreadArea(this.masterSpread, e))
            {
                setSelectInfo();
            }
        }

        #endregion
        #region 参照/照会モードの入力情報コントロール
        /// <summary>
        /// OKボタンクリック
        /// </summary>
        protected override void refOk_Click(object sender, RoutedEventArgs e)
        {
            // OK, double-click and Enter in reference mode all end in setSelectInfo.
            setSelectInfo();
        }

        /// <summary>
        /// 選択された情報をセットするメソッド
        /// </summary>
        private void setSelectInfo()
        {
            //親ウィンドウに返す情報を作成
            List<UdtMstUserCd> setInfo = new List<UdtMstUserCd>();
            // Each selected row becomes one UdtMstUserCd: the code goes to USER_CD, the name to
            // USER_CD_NM, and USER_CD_NO is always 2. An empty selection sends an empty list.
            foreach (UdtMstTou row in masterSpread.SelectedItems)
            {
                var mstUserCd = new UdtMstUserCd();
                mstUserCd.USER_CD_NO = 2;
                mstUserCd.USER_CD = row.TOU_CD;
                mstUserCd.USER_CD_NM = row.TOU_NM;
                setInfo.Add(mstUserCd);
            }
            //情報の受け渡しは見積画面へ返す
            mitPanel.SetValueUserCd(setInfo);
        }

        /// <summary>
        /// マスタスプレッドEnterキー押下時
        /// </summary>
        public void masterSpread_PreviewKeyDown_Enter(object sender, KeyEventArgs e)
        {
            //Enterキーの処理
            if (myMode == WindowMode.REFERENCE && e.Key == Key.Return)
            {
                // Acts only in REFERENCE mode and only for Return. After the selection is handed
                // over, Activate is called on this window.
                setSelectInfo();
                //参照のセレクトするかのさい親にフォーカスを戻す
                Activate();
            }
        }
        #endregion
        #region 棟コードマスター本登録
        /// <summary>
        /// ユーザー区分が変更されたイベント
        /// (要望によりボタンをボタンではなくリストに変更)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async void userCdList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            try
            {
                //登録変更されていなければ下記処理は行わない
                if (updateMasterFlg)
                {
                    // Asked only when updateMasterFlg shows unsaved edits. No discards the edits
                    // and reloads. Cancel puts the previous combo item back through
                    // SelectedCancelItem and keeps the edits. Yes saves first.
                    switch (MessageBox.Show(MstMessage.QK000_001, Display.DLG_SAVE_CHECK, MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                    {
                        case MessageBoxResult.No:
                            break;
                        case MessageBoxResult.Cancel:
                            userCdList.SelectedCancelItem(e.RemovedItems[0]);
                            return;
                        //更新情報をセットした後に保存処理を行う
                        case MessageBoxResult.Yes:
                            // UpdateMasterData also returns false for blank or duplicate codes and
                            // for an empty list, so any of those also keeps the previous
                            // selection.
                            if (!await UpdateMasterData())
                            {
                                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002,
                                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                                userCdList.SelectedCancelItem(e.RemovedItems[0]);
                                return;
                            }
                            break;
                    }
                }

                // 遷移先の情報を取得
                GetMasterData();
                // GetMasterData is async void and returns as soon as its first await yields, so
                // refreshMasterFlg and the header code run before the new rows are bound.
                refreshMasterFlg();

                if (userCdNo.HasValue)
                {
                    masterSpread.Columns[0].Header = MstDisplay.TXT_USER_CD + userCdNo.ToString().ToWide() + MstDisplay.TXT_REQUIRED_ITEM;
                }
                else
                {
                    masterSpread.Columns[0].Header = ((KeyValuePair<int, string>)e.AddedItems[0]).Value + MstDisplay.TXT_REQUIRED_ITEM;
                }

                masterSpread.Columns[0].Header = "棟コード(*)";

                // Re-enables the reference/edit switch once the reload has started.
                refSwitch.IsEnabled = true;
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// ユーザーコードを設定する
        /// </summary>
        /// <returns></returns>
        private bool settingUserCdCombo()
        {
            // ユーザー区分コンボボックスを設定
            // ユーザー区分のデータソースを作成(ここだけベタジャナイ！？)
            getUserCdCombo();
            this.userCdList.SelectedIndex = 0;

            // Always returns true.
            return true;
        }

        /// <summary>
        /// ユーザコードよ反転して設定するコードの取得
        /// </summary>
        private void getUserCdCombo()
        {
            Dictionary<int, string> userCdDictionary = new Dictionary<int, string>();
            // Builds five fixed entries with keys 1 to 5. Each text is TXT_USER_CD followed by the
            // number passed through ToWide. The items are KeyValuePair<int, string>, which
            // userCdList_SelectionChanged relies on when it casts AddedItems[0].
            for (int i = 1; i < 6; i++)
            {
                userCdDictionary.Add(i, MstDisplay.TXT_USER_CD + @i.ToString().ToWide());//トリムでは受け取れなかった
            }
            // ユーザー区分のデータソースを設定
            this.userCdList.ItemsSource = userCdDictionary;
        }
        #endregion
    }
}
