/*
 * Runs the user master maintenance screen. It loads users, permission classes and branches from
 * the web API. The permission-class and branch lists fill the combo cells that settingSpreadField
 * installs, and the users are bound to the grid as an observable collection whose item events set
 * a per-row UPDATE_CD of "I" (insert), "U" (update) or "D" (delete). Undo and redo swap the whole
 * bound collection for stored snapshots and then redo the row locking. UpdateMasterData checks the
 * edits, compares them with the loaded list and sends only changed or removed rows in one request.
 * Excel import instead replaces the whole master, and export writes the edited collection to a
 * workbook.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

using GrapeCity.Windows.SpreadGrid;

using JalvoRia.ExcelCreator;

using K_ESCOMPASS_CLIENT.Common.Utility;

using K_ESCOMPASS_CLIENT_LIB.Constant;

using K_ESCOMPASS_CLIENT.Utility;

using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// ユーザーマスタメンテナンス
    /// </summary>
    public partial class K0A0_012_UserMasterMaintenance : K0A0_000_BaseA_MasterMaintenance
    {
        #region Private 定数

        /// <summary>
        /// 項目順列挙型(ログインID)
        /// </summary>
        private const int COLUMN_INDEX_LOGIN_ID = 0;

        /// <summary>
        /// 項目順列挙型(権限区分)
        /// </summary>
        private const int COLUMN_INDEX_KENGEN_KBN = 1;

        /// <summary>
        /// 項目順列挙型(支店CD)
        /// </summary>
        private const int COLUMN_INDEX_SHITEN = 2;

        /// <summary>
        /// 項目順列挙型(PASS)
        /// </summary>
        private const int COLUMN_INDEX_PASSWORD = 3;

        /// <summary>
        /// SpredにTEXT項目をセットする際の最大桁数
        /// </summary>
        private const int LENGTH_TEXT = 1024;

        /// <summary>
        /// 半角
        /// </summary>
        private const string CELL_FORMAT_HANKAKU = "H";

        /// <summary>
        /// 定期便・マスタメンテ画面起動時の引数カウント(登録時)
        /// </summary>
        private const int COLUMN_COUNT_WRITE = 14;

        /// <summary>
        /// 定期便・マスタメンテ画面起動時の引数カウント(照会時)
        /// </summary>
        private const int COLUMN_COUNT_READ = 13;

        /// <summary>
        /// 定期便・マスタメンテ画面起動時の引数カウント(参照時)
        /// </summary>
        private const int COLUMN_COUNT_REFERENCE = 6;

        /// <summary>
        /// ユーザーマスタのシート番号
        /// </summary>
        private const int SHEET_INDEX_USER_MST = 0;

        /// <summary>
        /// 支店CDの最大桁数
        /// </summary>
        private const int LENGTH_SHITEN_CD = 20;

        /// <summary>
        /// 作成シート数
        /// </summary>
        private const int SHEET_COUNT_ONE = 1;

        /// <summary>
        /// 管理者ログインID
        /// </summary>
        private const string ADMINISTRATOR = "administrator";

        /// <summary>
        /// 管理者ログインID(略称)
        /// </summary>
        private const string ADMIN = "admin";

        /// <summary>
        /// 検索キーの列番号
        /// </summary>
        private const int COLUMN_KENSAKU_KEY = 13;

        /// <summary>
        /// 左上セル
        /// </summary>
        private static readonly CellPosition TOP_LEFT_CELL = new CellPosition(0, 0);

        #endregion

        #region Private フィールド

        /// <summary>
        /// ユーザーマスタ情報リスト
        /// </summary>
        private IEnumerable<UdtMstUser> mstUser { get; set; }

        /// <summary>
        /// ユーザーマスタ情報
        /// </summary>
        private System.Collections.ObjectModel.ObservableCollection<UdtMstUser> mstUserEdit { get; set; }

        /// <summary>
        /// 権限区分情報
        /// </summary>
        private IEnumerable<UdtHanyoNameRet> kengenKbnList { get; set; }

        /// <summary>
        /// 支店情報
        /// </summary>
        private IEnumerable<UdtReadShitenListRet> shitenList { get; set; }

        #endregion

        #region Public プロパティ

        // なし

        #endregion

        #region プロパティイベント

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="_mode">画面の状態</param>
        public K0A0_012_UserMasterMaintenance(WindowMode _mode) : base(_mode)
        {
            //コンポーネント初期化
            this.InitializeComponent();

            // SpreadのRowCountを指定
            this.masterSpread.RowCount = 0;

            // SpreadのRow高さ変更OFF
            this.masterSpread.CanUserResizeRows = false;

            // spreadのKeyDownイベント設定
            this.masterSpread.KeyDown += this.masterSpread_KeyDown;

            // ウィンドウタイトルを取得
            this.Title = Resource.MstDisplay.WIN_K0A0_012;

            // 標準保存ファイル名
            this.savediag.FileName = Resource.MstFiles.SHEET_MST_USER;

            //削除ボタン押下時
            this.delete.Click -= base.delete_Click;
            // The base handler is removed before this class's handler is added, so only the
            // guarded delete_Click below runs for this button. Without the removal the base
            // handler would also run on each click.
            this.delete.Click += new RoutedEventHandler(delete_Click);

            //削除ボタン押下時
            this.deleteFooter.Click -= base.delete_Click;
            // The footer delete button is rewired the same way as the toolbar button, so both
            // paths go through the same protected-user check.
            this.deleteFooter.Click += new RoutedEventHandler(delete_Click);

            // The grid's context menu is searched rather than referenced directly. Only entries
            // that are MenuItem instances are examined, so separators and other item types are
            // skipped.
            foreach (object val in this.masterSpread.ContextMenu.Items)
            {
                if (val is MenuItem)
                {
                    MenuItem obj = val as MenuItem;
                    // The match is by the exact element name "menuDelete". A menu item with a
                    // different name keeps whatever handler it already had.
                    if (obj.Name == "menuDelete")
                    {
                        //削除ボタン押下時
                        obj.Click -= base.delete_Click;
                        obj.Click += new RoutedEventHandler(delete_Click);
                    }
                }
            }
        }

        #endregion

        #region Public Method

        #region 検索条件

        /// <summary>
        /// マスタ内容取得処理
        /// </summary>
        public override async void GetMasterData()
        {
            // As an async void override this cannot be awaited by its caller. The three loaders
            // run in sequence, and each one shows an error, closes the window and returns false on
            // failure, which ends the chain before any data is bound.
            try
            {
                //初期表示セルに戻す
                this.masterSpread.Focus();

                //UndoRedoリストをクリア
                this.UndoList.Clear();
                // Both histories hold snapshots of the collection that is about to be replaced by
                // freshly loaded data, so they are emptied before loading starts.
                this.RedoList.Clear();

                //ユーザーマスタ情報取得
                if (await this.getUserMasterAsync())
                {
                    //権限区分取得処理
                    if (await this.getKengenKbnAsync())
                    {
                        //支店取得処理
                        if (await this.getShitenListAsync())
                        {
                            // 現在表示中の検索条件を格納しておく
                            this.mstUserEdit = new ObservableCollection<UdtMstUser>(CommonUtility.DeepCopy(this.mstUser));
                            // The grid is bound to mstUserEdit, built from CommonUtility.DeepCopy
                            // of mstUser. mstUser stays the loaded baseline that UpdateMasterData
                            // compares against to find removed rows.
                            foreach (UdtMstUser item in this.mstUserEdit)
                            {
                                // Each loaded item gets the change handler, so any edit marks its
                                // UPDATE_CD. Rows that are never touched keep whatever UPDATE_CD
                                // they were loaded with, and only rows with a non-null UPDATE_CD
                                // are sent as edits.
                                item.PropertyChanged += this.user_PropertyChanged;
                            }

                            //現在のアクティブセル
                            CellPosition range = this.masterSpread.ActiveCellPosition;

                            //データバインド
                            this.masterSpread.ItemsSource = this.mstUserEdit;

                            // スーパーユーザを編集できないようにする
                            for (int i = 0; i < this.masterSpread.RowCount - 1; i++)
                            {
                                // キーを読み取り専用にする
                                this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Locked = true;

                                // Every listed row has its login ID cell locked, because the ID
                                // identifies an existing record. The option code is read on each
                                // pass and only decides the extra locking below.
                                ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                                if (optCode == ClientConstant.OPT_CODE.SELDERA)
                                {
                                    // Under option SELDERA, rows whose login ID is exactly
                                    // "administrator" or "admin" (case-sensitive) get extra
                                    // protection.
                                    if (this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "administrator"
                                        || this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "admin")
                                    {
                                        // The whole row is locked first and then the password cell
                                        // alone is unlocked. The password is the only cell of
                                        // these accounts left open for editing.
                                        this.masterSpread.Rows[i].Locked = true;
                                        this.masterSpread.Cells[i, COLUMN_INDEX_PASSWORD].Locked = false;
                                    }
                                }
                            }

                            //アクティブセル位置設定
                            if (this.masterSpread.RowCount > range.Row
                                 && range != CellPosition.Empty)
                            {
                                // The earlier active cell is kept only if it still falls inside
                                // the new row count and is not Empty. For example, a cursor on row
                                // 10 after a reload that returns 8 rows falls back to the top-left
                                // cell (0,0).
                                this.masterSpread.ActiveCellPosition = range;
                            }
                            else
                            {
                                this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure from the loaders or the grid setup is passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// マスタ検索処理
        /// </summary>
        public override void SearchMasterData()
        {
            // Searching is handled entirely by the base class's searchSpread on the master grid.
            this.searchSpread(this.masterSpread);
        }

        #endregion

        #region 各IDの取得

        /// <summary>
        /// ユーザーマスタ情報取得
        /// </summary>
        private async Task<bool> getUserMasterAsync()
        {
            // Requests the user list with no request body. The status string is mapped onto the
            // service's status enum with Enum.Parse, which throws ArgumentException if the string
            // is not a member name.
            try
            {
                //通信用クライアント
                HttpResponseMessage responseMessage =
                    await EsHttpClient.Instance.SendRequestAsync(this, K_ESCOMPASS_COMMON_LIB.Constant.WebApiControllerNameConstant.MST_USER + "/" + K_ESCOMPASS_COMMON_LIB.Constant.WebApiMethodNameConstant.MST_USER_GET_USER_LIST);

                //ステータス取得
                string status = ServiceUtility.GetStatus(responseMessage);

                //ステータスの判定
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_GET_USER_LIST.E001
                    || ServiceUtility.GetResponseObject<IEnumerable<UdtMstUser>>(responseMessage) == null)
                {
                    //0件の場合はメッセージを表示して処理を抜ける
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    // A status of E001 or a null payload closes the window and returns false. That
                    // false stops GetMasterData before the other lists are loaded.
                    this.Close();
                    return false;
                }
                // The payload is read again and sorted by LOGIN_ID. ToArray keeps fixed instances
                // in mstUser, so the UPDATE_CD = "D" marks set later in UpdateMasterData and in
                // import remain on these same objects.
                this.mstUser = ServiceUtility.GetResponseObject<IEnumerable<UdtMstUser>>(responseMessage).OrderBy(item => item.LOGIN_ID).ToArray();

                // True lets GetMasterData go on to load the permission classes.
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 権限区分取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getKengenKbnAsync()
        {
            try
            {
                // Asks the general-name service for the single category code 2800, which is the
                // same code used to filter the reply below.
                UdtHanyoNamePrm[] hanyoNamePrm =
                                    new UdtHanyoNamePrm[]{
                                                new UdtHanyoNamePrm(2800)
                                                };

                // The request carries the category list together with the option code from
                // KengenUtility.
                WsHanyoMeisho send = new WsHanyoMeisho
                {
                    HanyoMeishoList = hanyoNamePrm,
                    OptionCd = KengenUtility.GetOptionCode()
                };

                //通信用クライアント
                HttpResponseMessage responseMessage = await EsHttpClient.Instance.SendRequestAsync(this, SYMETEC_COMMON_LIB.Constant.WebApiControllerNameConstant.OWN_HANYO_NAME + "/" + K_ESCOMPASS_COMMON_LIB.Constant.WebApiMethodNameConstant.OWN_HANYO_NAME_GET_LIST, send);

                //ステータス取得
                string status = ServiceUtility.GetStatus(responseMessage);

                // The result starts as false, so any status other than S001, or an empty list,
                // leads to the error dialog and the window closing.
                bool result = false;

                //ステータスの判定
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.S001)
                {
                    // 戻り値からオブジェクトに詰める
                    IEnumerable<UdtHanyoNameRet> receive = ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
                    // Filters the reply to category 2800 through HanyoNameUtility. The third
                    // argument is passed as false.
                    IEnumerable<UdtHanyoNameRet> kengenKbnCollection = HanyoNameUtility.GetHanyoNameList(receive, 2800, false);

                    //データが1件以上あるとき
                    if (kengenKbnCollection.Count() > 0)
                    {
                        result = true;

                        //検索コンボボックスへデータバインド
                        this.kengenKbnList = kengenKbnCollection;
                        // This relies on settingSpreadField having already installed a
                        // ComboBoxCellType in this column. The as-cast yields null otherwise, and
                        // the next line would throw NullReferenceException.
                        ComboBoxCellType cell = this.masterSpread.Columns[COLUMN_INDEX_KENGEN_KBN].CellType as ComboBoxCellType;
                        // The combo shows HANYO_NM and writes HANYO_MEISHO_KBN into the bound
                        // KENGEN_KBN property. The property names come from lambda expressions, so
                        // they track renames of the properties.
                        cell.ContentPath = CommonUtility.GetPropertyName(() => kengenKbnCollection.First().HANYO_NM);
                        cell.SelectedValuePath = CommonUtility.GetPropertyName(() => kengenKbnCollection.First().HANYO_MEISHO_KBN);
                        cell.ItemsSource = this.kengenKbnList;
                    }
                }

                // Reached on a non-S001 status or zero entries. The window closes and
                // GetMasterData sees false.
                if (result == false)
                {
                    //取得したIDが0件の場合はメッセージを表示して処理を抜ける
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                }

                return result;
            }
            catch (Exception ex)
            {
                // Exceptions, including an Enum.Parse failure on an unknown status, are passed on
                // to GetMasterData.
                throw ex;    //例外をスロー
            }
        }

        /// <summary>
        /// 支店データ取得
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getShitenListAsync()
        {
            // Fetches the branch list with no request body, following the same status and
            // close-on-failure pattern as the other two loaders.
            try
            {
                //通信用クライアント
                HttpResponseMessage responseMessage = await EsHttpClient.Instance.SendRequestAsync(this, SYMETEC_COMMON_LIB.Constant.WebApiControllerNameConstant.OWN_SHITEN + "/" + SYMETEC_COMMON_LIB.Constant.WebApiMethodNameConstant.OWN_SHITEN_GET_LIST);

                //ステータス取得
                string status = ServiceUtility.GetStatus(responseMessage);

                bool result = false;

                //ステータスの判定
                if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_SHITEN_LIST.S001)
                {
                    // 戻り値からオブジェクトに詰める
                    IEnumerable<UdtReadShitenListRet> shiten = ServiceUtility.GetResponseObject<IEnumerable<UdtReadShitenListRet>>(responseMessage);
                    //データが1件以上あるとき
                    if (shiten.Count() > 0)
                    {
                        // At least one branch was returned, so loading counts as successful.
                        result = true;

                        //空箱の挿入
                        List<UdtReadShitenListRet> shitenCollection = new List<UdtReadShitenListRet>{
                            new UdtReadShitenListRet()
                        };
                        // A blank UdtReadShitenListRet goes first, so the combo offers an empty
                        // choice. This matches checkNotNullItems, which does not require
                        // SHITEN_CD.
                        shitenCollection.AddRange(shiten);
                        // shitenList (with the blank first) is the combo source, while the
                        // property names below are taken from the server list itself.
                        this.shitenList = shitenCollection;

                        //検索コンボボックスへデータバインド
                        ComboBoxCellType cell = this.masterSpread.Columns[COLUMN_INDEX_SHITEN].CellType as ComboBoxCellType;
                        // The combo shows SHITEN_NM and writes SHITEN_CD into the row's bound
                        // SHITEN_CD property.
                        cell.ContentPath = CommonUtility.GetPropertyName(() => shiten.First().SHITEN_NM);
                        cell.SelectedValuePath = CommonUtility.GetPropertyName(() => shiten.First().SHITEN_CD);
                        cell.ItemsSource = this.shitenList;
                    }
                }

                // An unknown-free but unsuccessful status, or an empty list, closes the window.
                // GetMasterData then never binds any users.
                if (result == false)
                {
                    //検索結果が0件の場合はメッセージを表示して処理を抜ける
                    System.Windows.MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003, K_ESCOMPASS_CLIENT.Resource.Display.DLG_GET_MASTER_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    this.Close();
                }

                // The value tells GetMasterData whether to go on and build the editable
                // collection.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;    //例外をスロー
            }
        }

        #endregion

        #region マスタSpreadメソッド

        /// <summary>
        /// マスタSpreadの項目設定
        /// </summary>
        public override void settingSpreadField()
        {
            // SpreadのBindingの設定をおこないデータソースとSpreadを紐づける。
            UdtMstUser userDummy = new UdtMstUser();
            // userDummy is the only instance used below. Each binding path is taken from one of
            // its properties through CommonUtility.GetPropertyName.
            UdtHanyoNameRet hanyoNameDummy = new UdtHanyoNameRet();
            UdtReadShitenListRet readShitenListDummy = new UdtReadShitenListRet();

            // spread起動モードに応じたフィールドを表示する。
            switch (myMode)
            {
                // The column count per mode matches the columns added below. WRITE has 8 (login
                // ID, permission class, branch, password, search key, user name, login date,
                // UPDATE_CD), READ has 7 (no UPDATE_CD) and REFERENCE has 6 (no password and no
                // UPDATE_CD).
                case WindowMode.WRITE:
                    this.masterSpread.ColumnCount = 8;
                    break;

                // READ and REFERENCE lock the whole grid, so only WRITE allows editing. Cell-level
                // unlocks later apply only to the key column under SELDERA.
                case WindowMode.READ:
                    //列の数を設定する
                    this.masterSpread.ColumnCount = 7;
                    //修正不可にする
                    this.masterSpread.Locked = true;
                    break;

                // In REFERENCE mode the password column is omitted, so the column at
                // COLUMN_INDEX_PASSWORD (3) is the search key column in that mode.
                case WindowMode.REFERENCE:
                    //列の数を設定する
                    this.masterSpread.ColumnCount = 6;
                    //修正不可にする
                    this.masterSpread.Locked = true;
                    break;
            }

            //型を指定するためNewしておく
            TextCellType txtcell = new TextCellType { MaxLengthUnit = GrapeCity.Windows.SpreadGrid.Editors.LengthUnit.Byte, MaxLength = LENGTH_TEXT };
            DateTimeCellType dateTimeCell = new DateTimeCellType { DisplayFieldSet = new GrapeCity.Windows.SpreadGrid.Editors.DateDisplayFieldSet(Resource.Display.FMT_DATETIME_YMD_HMS), DropDownButtonVisibility = CellButtonVisibility.Collapsed };
            int intTargetColumn;
            TextCellType txtcellHan;

            // The first three columns use fixed index constants. After them the index is advanced
            // step by step because the layout depends on the mode.
            intTargetColumn = COLUMN_INDEX_LOGIN_ID;

            //ヘッダーのテキストを指定
            this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_LOGIN_ID + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            // The login ID column gets its own cell type with format CELL_FORMAT_HANKAKU and no
            // MaxLength. Its 1024-byte limit is therefore checked only on Excel import.
            txtcellHan = new TextCellType { Format = CELL_FORMAT_HANKAKU };
            this.masterSpread.Columns[intTargetColumn].CellType = txtcellHan;
            // Each column is tied to one UdtMstUser property through a BindingDataField. The path
            // string comes from a lambda, so a renamed property keeps its binding.
            Binding usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.LOGIN_ID))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 120;

            intTargetColumn = COLUMN_INDEX_KENGEN_KBN;
            //ヘッダーのテキストを指定
            this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_KENGEN_KBN + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            // This combo is left empty here. getKengenKbnAsync fills its ItemsSource and paths
            // after the permission classes are loaded.
            ComboBoxCellType cmbcell = new ComboBoxCellType();
            this.masterSpread.Columns[intTargetColumn].CellType = cmbcell;
            usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.KENGEN_KBN))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 170;

            // The branch header has no required mark, matching checkNotNullItems, which accepts a
            // missing SHITEN_CD.
            intTargetColumn = COLUMN_INDEX_SHITEN;
            this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_SHITEN;
            ComboBoxCellType cmbcell2 = new ComboBoxCellType();
            this.masterSpread.Columns[intTargetColumn].CellType = cmbcell2;
            usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.SHITEN_CD))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 100;

            // The index moves from 2 to 3. Whether column 3 is the password or the search key
            // depends on the mode handled next.
            intTargetColumn++;
            switch (myMode)
            {
                case WindowMode.READ:
                case WindowMode.WRITE:
                    // The password column shows and edits values through the window resource
                    // templates "Disp_PassBox" and "Edit_PassBox". A missing resource leaves a
                    // null template because of the as-cast.
                    DataTemplateCellType tmpCell = new DataTemplateCellType();
                    tmpCell.DisplayElementTemplate = this.Resources["Disp_PassBox"] as DataTemplate;
                    tmpCell.EditElementTemplate = this.Resources["Edit_PassBox"] as DataTemplate;

                    this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_USER_PASS;
                    this.masterSpread.Columns[intTargetColumn].CellType = tmpCell;
                    usrOut_Binding = new Binding()
                    {
                        Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.USER_PASS))
                    };
                    this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
                    this.masterSpread.Columns[intTargetColumn].Width = 100;
                    this.masterSpread.Columns[intTargetColumn].CanUserResize = false;
                    // In WRITE mode the password column exists and is bound but hidden. In READ
                    // mode it is visible inside the locked grid.
                    if (this.myMode == WindowMode.WRITE)
                    {
                        this.masterSpread.Columns[intTargetColumn].IsVisible = false;
                    }
                    // The index advances only when the password column was added, so REFERENCE
                    // mode puts the search key at column 3.
                    intTargetColumn++;
                    break;
            }

            //ヘッダーのテキストを指定
            this.masterSpread.Columns[intTargetColumn].Header = "検索キー";
            this.masterSpread.Columns[intTargetColumn].CellType = txtcell;
            usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.KENSAKU_KEY))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 120;

            // Hiding and locking are the default; the SELDERA check below is the only path that
            // makes this column visible and editable.
            this.masterSpread.Columns[intTargetColumn].IsVisible = false;
            this.masterSpread.Columns[intTargetColumn].Locked = true;

            //OKB工面君ならキー項目を入力できるようにする
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELDERA)
            {
                // Under option SELDERA the search key becomes visible and editable, matching
                // import and export, which carry this value only for that option.
                this.masterSpread.Columns[intTargetColumn].IsVisible = true;
                this.masterSpread.Columns[intTargetColumn].Locked = false;
            }

            // The user name is required, as shown by its header mark and enforced by
            // checkNotNullItems and the import check.
            intTargetColumn++;
            //ヘッダーのテキストを指定
            this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_USER_NM + Resource.MstDisplay.TXT_REQUIRED_ITEM;
            this.masterSpread.Columns[intTargetColumn].CellType = txtcell;
            usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.USER_NM))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 120;

            // The login date is shown through the shared text cell and locked. Users cannot type a
            // date here; import is the only path in this screen that sets LOGIN_DT.
            intTargetColumn++;
            //ヘッダーのテキストを指定
            this.masterSpread.Columns[intTargetColumn].Header = Resource.MstDisplay.TXT_LOGIN_DT;
            this.masterSpread.Columns[intTargetColumn].CellType = txtcell;
            usrOut_Binding = new Binding()
            {
                Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.LOGIN_DT))
            };
            this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
            this.masterSpread.Columns[intTargetColumn].Width = 140;
            // Locking this column keeps LOGIN_DT out of grid edits, so it never triggers the "U"
            // mark through a typed change.
            this.masterSpread.Columns[intTargetColumn].Locked = true;

            // The last column is added only in WRITE mode. It binds UPDATE_CD so the mark stays
            // with its row, and it is hidden and locked so it cannot be edited directly.
            intTargetColumn++;
            switch (myMode)
            {
                case WindowMode.READ:
                case WindowMode.WRITE:
                    //更新区分
                    if (myMode == WindowMode.WRITE)
                    {
                        usrOut_Binding = new Binding()
                        {
                            Path = new System.Windows.PropertyPath(CommonUtility.GetPropertyName(() => userDummy.UPDATE_CD))
                        };
                        this.masterSpread.Columns[intTargetColumn].DataField = new BindingDataField() { Binding = usrOut_Binding };
                        this.masterSpread.Columns[intTargetColumn].IsVisible = false;
                        this.masterSpread.Columns[intTargetColumn].Locked = true;
                        // After this step the index is 8, equal to the WRITE column count set at
                        // the start.
                        intTargetColumn++;
                    }
                    break;
            }
        }

        #endregion

        #region マスタSpread操作

        /// <summary>
        /// マスタSpreadで行追加
        /// </summary>
        public override void AddRowMasterSpread()
        {
            // For each selected range, blank users are inserted, as many as that range has rows.
            // For example, a selection of rows 3–5 selects row 3, finds its item index and inserts
            // three new users there, pushing the old row 3 down by three.
            CellRange firstSelectRange = this.masterSpread.SelectedRanges[0];

            // Ranges are handled in the order SelectedRanges returns them; the first one is
            // remembered so it can be treated differently below.
            foreach (CellRange cellRange in this.masterSpread.SelectedRanges)
            {
                // When the active row is the grid's new-row slot, the users are appended to the
                // end instead. The method then returns after the first range, so any further
                // ranges are ignored.
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 最終行が選択状態ならその下に追加する。
                    for (int i = 0; i < cellRange.RowCount; i++)
                    {
                        UdtMstUser _UdtMstUser = new UdtMstUser();
                        this.mstUserEdit.Add(this.initNewUser(_UdtMstUser));
                    }
                    return;
                }

                // The first range is selected from its own top row. Each later range is selected
                // from the row one below its recorded top, and SelectedItem then points at that
                // row.
                if (cellRange == firstSelectRange)
                {
                    // 最初の選択範囲は、一番上から行追加する。
                    this.masterSpread.Select(new CellRange(cellRange.Row, -1, 1, 1));
                }
                else
                {
                    // 次の選択範囲は、前の選択範囲の下からの挿入する。
                    this.masterSpread.Select(new CellRange(cellRange.Row + 1, -1, 1, 1));
                }

                // The index of the selected item in mstUserEdit is the insertion point. Each
                // Insert at the same index puts the new user above the ones added before it.
                int intRowIndex = this.mstUserEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstUser);

                for (int i = 0; i < cellRange.RowCount; i++)
                {
                    UdtMstUser _UdtMstUser = new UdtMstUser();
                    this.mstUserEdit.Insert(intRowIndex, this.initNewUser(_UdtMstUser));
                }
            }
        }

        /// <summary>
        /// 新規ユーザーマスタの初期化
        /// </summary>
        /// <param name="newUser"></param>
        /// <returns></returns>
        private UdtMstUser initNewUser(UdtMstUser newUser)
        {
            // New users are marked "I" so UpdateMasterData sends them as inserts, and their
            // password starts null. The handler is attached before the instance is returned, so
            // the caller can add it inline.
            newUser.UPDATE_CD = "I";
            newUser.USER_PASS = null;
            newUser.PropertyChanged += this.user_PropertyChanged;
            return newUser;
        }

        /// <summary>
        /// プロパティに変更があったとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void user_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Each edit of a tracked property sets the row's UPDATE_CD. The outer guard ignores
            // UPDATE_CD changes themselves, so the assignments below do not recurse through this
            // handler.
            UdtMstUser user = sender as UdtMstUser;
            //「更新区分」自体の変更時は処理しない
            if (e.PropertyName != CommonUtility.GetPropertyName(() => user.UPDATE_CD))
            {
                //「ユーザーID」の更新の場合、更新区分「I」をセットする
                if (e.PropertyName == CommonUtility.GetPropertyName(() => user.LOGIN_ID))
                {
                    // Changing a login ID turns even an existing row into an insert. For example,
                    // renaming loaded "u1" to "u2" marks it "I"; UpdateMasterData then no longer
                    // finds "u1" among non-insert rows, marks the loaded "u1" "D" and sends "u2"
                    // as "I".
                    user.UPDATE_CD = "I";
                }

                //「更新区分」が未設定の場合「U」をセットする
                if (user.UPDATE_CD != "I")
                {
                    // Other edits mark the row "U" unless it is already "I", so a new row stays an
                    // insert however many times it is edited.
                    user.UPDATE_CD = "U";
                }

                //Redoリストを削除
                this.RedoList.Clear();
                // Any real edit ends the redo history and turns on updateMasterFlg, the
                // unsaved-changes flag shared with the base class.
                this.quickRedo.IsEnabled = false;
                this.redo.IsEnabled = false;
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// Spreadにデータを挿入する
        /// </summary>
        public override void PasteInsertMasterData()
        {
            // Does nothing unless the base class holds copied ranges in range. Only blank rows are
            // inserted here, one per copied row.
            if (this.range != null)
            {
                //ペースト前にアクティブになっていたセルのポイント
                CellPosition _firstCell = this.masterSpread.ActiveCellPosition;

                //選択範囲の取得と行挿入
                int _cnt = 0;
                // Adds up the rows of all copied ranges. For example, copied ranges of 2 and 3
                // rows give _cnt = 5, so five blank users are inserted.
                foreach (CellRange _cr in this.range)
                {
                    _cnt += _cr.RowCount;
                }

                //コピーした行数分行挿入
                if (this.masterSpread.ActiveRowIndex == this.masterSpread.NewRowIndex)
                {
                    // 最終行が選択状態ならその下に追加する。
                    for (int i = 1; i <= _cnt; i++)
                    {
                        // When the active row is the new-row slot, the blanks are appended at the
                        // end of the collection.
                        UdtMstUser _UdtMstUser = new UdtMstUser();
                        this.mstUserEdit.Add(this.initNewUser(_UdtMstUser));
                    }
                }
                else
                {
                    for (int i = 1; i <= _cnt; i++)
                    {
                        // The index is looked up again on every pass, but the selection does not
                        // change in the loop, so all blanks land at the same index and push the
                        // selected row down.
                        int intRowIndex = this.mstUserEdit.IndexOf(this.masterSpread.SelectedItem as UdtMstUser);
                        UdtMstUser _UdtMstUser = new UdtMstUser();
                        this.mstUserEdit.Insert(intRowIndex, this.initNewUser(_UdtMstUser));
                    }
                }

                //先頭セルを選択する
                this.masterSpread.ActiveCellPosition = _firstCell;

                //修正フラグをONにする
                this.updateMasterFlg = true;
            }
        }

        /// <summary>
        /// マスタSpread_InitializingNewItemイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public override void masterSpread_InitializingNewItem(object sender, GrapeCity.Windows.SpreadGrid.InitializingNewItemEventArgs e)
        {
            //Undo情報の作成
            this.MakingUndoList();

            // The undo snapshot is taken before the new item is set up, so undo returns to the
            // state before the row existed. initNewUser then marks it "I" and attaches the change
            // handler.
            UdtMstUser newData = (UdtMstUser)e.NewItem;
            this.initNewUser(newData);
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// Undoリストの作成
        /// </summary>
        protected override void MakingUndoList()
        {
            // The undo snapshot is always taken from the current bound collection, mstUserEdit.
            this.MyUndoPush(this.mstUserEdit);
        }

        /// <summary>
        /// Undoの実行
        /// </summary>
        public override void UndoMasterData()
        {
            // Undo needs at least one stored snapshot. The current collection goes to the redo
            // stack before the popped snapshot becomes mstUserEdit and the grid's ItemsSource.
            if (this.UndoList.Count > 0)
            {
                //現在データをRedoに貯める
                this.MyRedoPush(this.mstUserEdit);

                //Undoをポップしてマスタに入れる
                this.mstUserEdit = (ObservableCollection<UdtMstUser>)this.MyUndoPop();

                // Handlers are attached to every item of the restored collection, so edits made
                // after undo are still marked and still clear the redo history.
                foreach (UdtMstUser item in this.mstUserEdit)
                {
                    item.PropertyChanged += this.user_PropertyChanged;
                }

                //現在のアクティブセル
                CellPosition range = this.masterSpread.ActiveCellPosition;

                //データバインド
                this.masterSpread.ItemsSource = this.mstUserEdit;

                // スーパーユーザを編集できないようにする
                for (int i = 0; i < this.masterSpread.RowCount - 1; i++)
                {
                    // Unlike GetMasterData, rows marked "I" are left with an editable login ID
                    // here, because they are new records whose key has not been saved yet.
                    if (this.mstUserEdit[i].UPDATE_CD != "I")
                    {
                        // キーを読み取り専用にする
                        this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Locked = true;

                        // The SELDERA protection of "administrator" and "admin" rows is applied
                        // again because rebinding replaces the rows that were locked before.
                        ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                        if (optCode == ClientConstant.OPT_CODE.SELDERA)
                        {
                            if (this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "administrator"
                                || this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "admin")
                            {
                                this.masterSpread.Rows[i].Locked = true;
                                this.masterSpread.Cells[i, COLUMN_INDEX_PASSWORD].Locked = false;
                            }
                        }
                    }
                }
                //アクティブセル位置設定
                if (this.masterSpread.RowCount > range.Row)
                {
                    // As in GetMasterData, the earlier active cell is kept if it is still within
                    // the row count; otherwise the cursor goes to the top-left cell.
                    this.masterSpread.ActiveCellPosition = range;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }

                // When the last snapshot is used, the undo buttons are disabled. updateMasterFlg
                // is also cleared unless the base class's undoFlg is set, treating the data as
                // back at its loaded state.
                if (this.UndoList.Count == 0)
                {
                    this.quickUndo.IsEnabled = false;
                    this.undo.IsEnabled = false;
                    if (this.undoFlg == false)
                    {
                        this.updateMasterFlg = false;
                    }
                }
            }

        }

        /// <summary>
        /// Redoの実行
        /// </summary>
        public override void RedoMasterData()
        {
            // Redo needs at least one redo snapshot. The current collection is pushed onto the
            // undo stack first, so this redo can itself be undone.
            if (this.RedoList.Count > 0)
            {
                //Undo情報の作成
                this.MakingUndoList();
                //Redoをポップしてマスタに入れる
                this.mstUserEdit = (ObservableCollection<UdtMstUser>)this.MyRedoPop();

                // Handlers are attached again for the same reason as in undo: the restored items
                // must keep marking UPDATE_CD on edit.
                foreach (UdtMstUser item in this.mstUserEdit)
                {
                    item.PropertyChanged += this.user_PropertyChanged;
                }

                //現在のアクティブセル
                CellPosition range = this.masterSpread.ActiveCellPosition;

                //データバインド
                this.masterSpread.ItemsSource = this.mstUserEdit;

                // スーパーユーザを編集できないようにする
                for (int i = 0; i < this.masterSpread.RowCount - 1; i++)
                {
                    // Rows marked "I" keep an editable login ID, and the SELDERA administrator
                    // rows are locked again, the same as after undo.
                    if (this.mstUserEdit[i].UPDATE_CD != "I")
                    {
                        // キーを読み取り専用にする
                        this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Locked = true;

                        ClientConstant.OPT_CODE optCode = ((App)Application.Current).OptionCode;
                        if (optCode == ClientConstant.OPT_CODE.SELDERA)
                        {
                            if (this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "administrator"
                                || this.masterSpread.Cells[i, COLUMN_INDEX_LOGIN_ID].Value.ToString() == "admin")
                            {
                                this.masterSpread.Rows[i].Locked = true;
                                this.masterSpread.Cells[i, COLUMN_INDEX_PASSWORD].Locked = false;
                            }
                        }
                    }
                }

                //アクティブセル位置設定
                if (this.masterSpread.RowCount > range.Row)
                {
                    // The earlier active cell is restored when it still falls within the new row
                    // count; otherwise the top-left cell is used.
                    this.masterSpread.ActiveCellPosition = range;
                }
                else
                {
                    this.masterSpread.ActiveCellPosition = TOP_LEFT_CELL;
                }

                // Once the redo stack is empty, its buttons are disabled to match.
                if (this.RedoList.Count == 0)
                {
                    this.quickRedo.IsEnabled = false;
                    this.redo.IsEnabled = false;
                }

                // A redo always leaves unsaved changes, unlike undo, which can clear
                // updateMasterFlg.
                this.updateMasterFlg = true;
            }
        }

        #endregion

        #region マスタ更新

        /// <summary>
        /// マスタ更新処理
        /// </summary>
        public override async Task<bool> UpdateMasterData()
        {
            // Checks run in a fixed order: an "administrator" row exists, required fields are
            // filled, and login IDs are unique. Only then are the changed rows worked out and
            // sent; each failed check returns false before any request is made.
            try
            {
                // ユーザーマスタ情報の整合性チェック
                if (this.checkAdministratorExist(this.mstUserEdit) == false)
                {
                    // checkAdministratorExist has already shown its own message, so false is
                    // returned directly.
                    return false;
                }

                // Required-field failures are reported with a single generic message, without
                // naming the row.
                if (this.checkNotNullItems() == false)
                {
                    System.Windows.MessageBox.Show(
                                    K_ESCOMPASS_CLIENT.Resource.Message.EK000_001,
                                    K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);

                    return false;
                }

                // ログインIDの重複チェック
                string loginId = this.getChofukuLoginId(this.mstUserEdit);
                // getChofukuLoginId returns null when there are no duplicates, so any non-empty
                // result is the first duplicated ID.
                if (string.IsNullOrEmpty(loginId) == false)
                {
                    System.Windows.MessageBox.Show(
                                string.Format(
                                    K_ESCOMPASS_CLIENT.Resource.Message.EK000_008,
                                    K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_ID),
                                K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);

                    // ログインIDの重複している行を画面に表示
                    this.masterSpread.SelectedItem = this.mstUserEdit.Where(item => item.LOGIN_ID == loginId).FirstOrDefault();
                    // Selects the whole row holding the first occurrence of the duplicated ID, so
                    // the user can see which row to correct.
                    this.masterSpread.Select(new CellRange(this.masterSpread.ActiveRowIndex, -1, 1, 1));

                    return false;
                }

                // 画面に表示したデータに存在しないで、ユーザマスタのデータに存在するデータを取得
                var loginIdNotInsertTarget = this.mstUserEdit.Where(item => item.UPDATE_CD != "I").Select(item => item.LOGIN_ID).ToArray();
                // Loaded users whose ID is missing from that set were deleted in the grid or
                // renamed. For example, loaded a, b, c against a grid of a(U), c(unchanged), d(I)
                // finds only b.
                var editTargetCollection = this.mstUser.Where(item => loginIdNotInsertTarget.Contains(item.LOGIN_ID) == false).ToArray();
                foreach (var editTarget in editTargetCollection)
                {
                    // The "D" mark is set on the mstUser instances themselves. Those array
                    // elements are the objects that are then sent.
                    editTarget.UPDATE_CD = "D";
                }

                // 画面上で編集を行ったデータを取得
                var noneEditTargetCollection = this.mstUserEdit.Where(item => item.UPDATE_CD != null);

                // Deletions come first, followed by every grid row with any UPDATE_CD. In the
                // example above the request carries b(D), a(U) and d(I), while the unchanged c is
                // left out.
                var editMstUserCollection = editTargetCollection.Concat(noneEditTargetCollection).ToArray();

                // マスタの編集
                // マスタの編集対象がない場合はマスタ編集処理をスルーする。
                if (editMstUserCollection.Count() > 0)
                {
                    // The request is sent only when there is at least one change. With nothing to
                    // send the method goes straight on and returns true.
                    if (await this.editMstUser(editMstUserCollection) == false)
                    {
                        System.Windows.MessageBox.Show(
                                      K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002,
                                      K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                                      MessageBoxButton.OK,
                                      MessageBoxImage.Error);

                        return false;
                    }
                }

                // If the logged-in user's row was among the sent rows, the session's shitenCode is
                // set to that row's SHITEN_CD so the running session reflects the saved branch.
                var adminNewMstUserCollection = editMstUserCollection.Where(x => x.LOGIN_ID == ((App)Application.Current).loginInfo.userId).ToArray();
                foreach (var item in adminNewMstUserCollection)
                {
                    ((App)Application.Current).loginInfo.shitenCode = item.SHITEN_CD;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Exceptions from checks or the request are passed on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// 管理者アカウントが存在しているか
        /// </summary>
        /// <param name="userList"></param>
        /// <returns></returns>
        private bool checkAdministratorExist(IEnumerable<UdtMstUser> userList)
        {
            // Only the exact, case-sensitive ID "administrator" counts; a row with "admin" alone
            // does not satisfy this check.
            var adminUser = from item in userList
                            where item.LOGIN_ID == "administrator"
                            select item;

            // With no such row, an error is shown and the update or import is refused.
            if (adminUser.Count() == 0)
            {
                System.Windows.MessageBox.Show(
                              K_ESCOMPASS_CLIENT.Resource.MstMessage.EK0A0_001,
                              K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                              MessageBoxButton.OK,
                              MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns></returns>
        private bool checkNotNullItems()
        {
            // ユーザーID、権限区分、ユーザー名が未入力の場合は登録できない。
            var requiredColumnIsEmptyCount =
                (from item in this.mstUserEdit
                where string.IsNullOrEmpty(item.LOGIN_ID)
                    || (item.KENGEN_KBN == null)
                    || string.IsNullOrEmpty(item.USER_NM)
                 select item).Count();
            // A row with an empty login ID, a null KENGEN_KBN or an empty USER_NM fails the whole
            // check. Branch and password may stay empty.
            if (requiredColumnIsEmptyCount > 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ユーザーマスタ重複チェック
        /// </summary>
        /// <param name="userCollection"></param>
        /// <returns></returns>
        private string getChofukuLoginId(IEnumerable<UdtMstUser> userCollection)
        {
            // Groups users by LOGIN_ID with ordinary case-sensitive string equality, so "User1"
            // and "user1" are different IDs. Groups come out in order of their first appearance.
            var strGroup = from item in userCollection
                           group item by item.LOGIN_ID into g
                           select new { key = g.Key, count = g.Count() };

            // The first group with more than one member is returned. For example, IDs a, b, a, b
            // give "a".
            foreach (var item in strGroup)
            {
                if (item.count > 1)
                {
                    return item.key;
                }
            }
            // Null means no duplicates were found.
            return null;
        }

        /// <summary>
        /// マスタを編集する
        /// </summary>
        /// <param name="editTargetCollection"></param>
        /// <returns>編集の結果</returns>
        private async Task<bool> editMstUser(IEnumerable<UdtMstUser> editTargetCollection)
        {
            // Sends the whole collection in the request body to the edit endpoint. Only status
            // E001 counts as failure; any other status that parses is taken as success.
            HttpResponseMessage responseMessage = await EsHttpClient.Instance.SendRequestAsync(this, K_ESCOMPASS_COMMON_LIB.Constant.WebApiControllerNameConstant.MST_USER + "/" + K_ESCOMPASS_COMMON_LIB.Constant.WebApiMethodNameConstant.MST_USER_EDIT_USER_MST, editTargetCollection);
            //ステータス取得
            string status = ServiceUtility.GetStatus(responseMessage);

            // 編集処理失敗時
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_EDIT_USER_MST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_EDIT_USER_MST), status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0A0_MST_USER_EDIT_USER_MST.E001)
            {
                // An error dialog is shown here before false is returned to the caller.
                System.Windows.MessageBox.Show(
                              K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_002,
                              K_ESCOMPASS_CLIENT.Resource.Display.DLG_UPDATE_ERROR,
                              MessageBoxButton.OK,
                              MessageBoxImage.Error);
                return false;
            }

            return true;
        }

        #endregion

        #region Excelインポート

        /// <summary>
        /// ユーザーマスタのインポートファイル取り込みを実行する
        /// </summary>
        public override async Task<bool> ImportMasterDataMain()
        {
            // Reads the workbook that the user selected in opendiag. The file is copied to the
            // excelForPrint path and read from that copy, one row per user. The rows are checked,
            // then sent together with deletions of every loaded user.
            try
            {
                //表示用ファイル名
                this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_USER);

                //インポート結果格納
                List<UdtMstUser> importResultList = new List<UdtMstUser>();

                // The selected file stays open as a stream while it is copied and the copy is
                // read.
                using (Stream stream = this.opendiag.OpenFile())
                {
                    // 印刷用テンプレートにExcelWorkBook
                    File.Copy(this.opendiag.FileName, this.excelForPrint.FullName);

                    // The copy is opened and its first sheet (SHEET_INDEX_USER_MST, 0) is used.
                    this.excelCreator.OpenBook(this.excelForPrint.FullName, string.Empty);
                    this.excelCreator.SheetNo = SHEET_INDEX_USER_MST;

                    // Length limits are measured in Shift_JIS bytes. Half-width characters take
                    // one byte and full-width ones two, so 10 full-width characters already reach
                    // the 20-byte branch code limit.
                    Encoding encoding = Encoding.GetEncoding("Shift_JIS");

                    //データ数を取得
                    System.Drawing.Point point = this.excelCreator.GetMaxArea(MaxEndPoint.Data);
                    // エクセルからマスタ情報を読み込む
                    for (int rowIndex = 1; rowIndex <= point.Y; rowIndex++)
                    {
                        // Rows start at 1 to skip the header row, and columns start at 1 to skip
                        // the row-number column. This matches the layout that ExportMasterDataMain
                        // writes.
                        int columnIndex = 1;
                        UdtMstUser userMst = new UdtMstUser();
                        // Every imported row is an insert. Existing users are not updated in place
                        // but deleted and inserted again.
                        userMst.UPDATE_CD = "I";

                        userMst.LOGIN_ID = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        // The login ID must be non-empty and at most 1024 bytes. The first bad row
                        // stops the whole import with a message naming its row number.
                        if (encoding.GetByteCount(userMst.LOGIN_ID) > LENGTH_TEXT
                            || string.IsNullOrEmpty(userMst.LOGIN_ID))
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_ID),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        //ユーザーマスタ.KENGEN_KBN          権限区分                          数値
                        columnIndex++;
                        // The permission class must be present and parse as an integer. The value
                        // is not checked against the loaded permission-class list.
                        string intColumnData1 = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        if (string.IsNullOrEmpty(intColumnData1))
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENGEN_KBN),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        int intKengenKbn;
                        if (int.TryParse(intColumnData1, out intKengenKbn) == false)
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENGEN_KBN),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        userMst.KENGEN_KBN = intKengenKbn;

                        columnIndex++;
                        // The branch code is optional but may not exceed LENGTH_SHITEN_CD (20)
                        // bytes.
                        userMst.SHITEN_CD = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        if (encoding.GetByteCount(userMst.SHITEN_CD) > LENGTH_SHITEN_CD)
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHITEN_CD),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        columnIndex++;
                        // The password is taken exactly as written in the sheet, subject only to
                        // the 1024-byte limit.
                        userMst.USER_PASS = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        if (encoding.GetByteCount(userMst.USER_PASS) > LENGTH_TEXT)
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_USER_PASS),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        columnIndex++;
                        // The user name is required and limited to 1024 bytes, the same rule as
                        // the login ID.
                        userMst.USER_NM = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        if ((encoding.GetByteCount(userMst.USER_NM) > LENGTH_TEXT)
                             || string.IsNullOrEmpty(userMst.USER_NM))
                        {
                            System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_USER_NM),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                            return false;
                        }

                        columnIndex++;
                        // The login date is optional. When present it must parse with
                        // DateTime.TryParse under the current culture.
                        string datColumnData1 = this.excelCreator.Pos(columnIndex, rowIndex).Str;
                        if (string.IsNullOrEmpty(datColumnData1) == false)
                        {
                            DateTime dt;
                            if (DateTime.TryParse(datColumnData1, out dt) == false)
                            {
                                System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_DT),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                                return false;
                            }

                            userMst.LOGIN_DT = dt;
                        }

                        // OKB工面君用のキー項目・キーの読み取り
                        columnIndex++;
                        // The search key is read only under option SELDERA. It comes from the
                        // fixed column COLUMN_KENSAKU_KEY (13), skipping the creation and update
                        // columns that export writes in between.
                        if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELDERA)
                        {
                            userMst.KENSAKU_KEY = this.excelCreator.Pos(COLUMN_KENSAKU_KEY, rowIndex).Str;
                            if (encoding.GetByteCount(userMst.KENSAKU_KEY) > LENGTH_TEXT)
                            {
                                System.Windows.MessageBox.Show(
                                        string.Format(
                                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_003,
                                                rowIndex,
                                                "検索キー"),
                                        K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                                return false;
                            }
                        }

                        // リストに結果を詰めていく
                        importResultList.Add(userMst);
                    }
                }

                // 管理者が含まれているかチェック
                if (this.checkAdministratorExist(importResultList) == false)
                {
                    // The imported set must also contain an "administrator" row. Otherwise nothing
                    // is sent.
                    return false;
                }

                // ログインID重複チェック
                string loginId = this.getChofukuLoginId(importResultList);
                if (string.IsNullOrEmpty(loginId) == false)
                {
                    // The duplicate message includes the first duplicated login ID itself, unlike
                    // the grid update path.
                    System.Windows.MessageBox.Show(
                            string.Format(
                                "{0}\r\n{1}{2}{3}",
                                K_ESCOMPASS_CLIENT.Resource.MstMessage.EK000_006,
                                K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_ID,
                                K_ESCOMPASS_CLIENT.Resource.Display.TXT_SPACE,
                                loginId),
                            K_ESCOMPASS_CLIENT.Resource.Display.DLG_INPUT_CHECK,
                            MessageBoxButton.OK,
                            MessageBoxImage.Error);
                    return false;
                }

                // 既存のユーザーマスタを全て削除対象にする
                foreach (var item in this.mstUser)
                {
                    // Every loaded user is marked "D" and added after the imported inserts, so the
                    // request replaces the whole master. For example, 3 imported rows and 5 loaded
                    // users send 8 rows.
                    item.UPDATE_CD = "D";
                }
                importResultList.AddRange(this.mstUser);

                // マスタの編集
                return await this.editMstUser(importResultList);
            }
            catch (Exception)
            {
                // A bare throw passes the exception on with its original stack trace.
                throw;
            }
        }

        #endregion

        #region Excelエクスポート

        /// <summary>
        /// ユーザーマスタのエクスポートファイル外へ出力を実行する
        /// </summary>
        public override bool ExportMasterDataMain()
        {
            //表示用ファイル名
            this.makingDirectory(Properties.Settings.Default.TEMPLATE_PATH, Resource.MstFiles.FILE_MST_USER);

            // 印刷用テンプレートにExcelWorkBook
            this.excelCreator.CreateBook(this.excelForPrint.FullName, SHEET_COUNT_ONE, JalvoRia.ExcelCreator.xlsxVersion.ver2007);
            // A new single-sheet workbook is created at the excelForPrint path, and the sheet is
            // named after the user master.
            this.excelCreator.SheetName = Resource.MstFiles.SHEET_MST_USER;

            // Row 0 is the header and column 0 holds a running number. ImportMasterDataMain
            // expects the same layout, so the two stay in step.
            int intRowIndex = 0;
            int intColumnIndex = 0;

            //Excelのヘッダー行を出力
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_NO; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_ID; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_KENGEN_KBN; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_SHITEN_CD; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_USER_PASS; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_USER_NM; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_LOGIN_DT; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_LOGIN_ID; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_DT; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_CREATE_PG; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_LOGIN_ID; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_DT; intColumnIndex++;
            this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = K_ESCOMPASS_CLIENT.Resource.MstDisplay.TXT_UPDATE_PG; intColumnIndex++;
            // The search key header is added only under SELDERA. It lands at column 13, the column
            // import reads for this value.
            if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELDERA)
            {
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = "検索キー"; intColumnIndex++;
            }

            intRowIndex++;
            // Exports mstUserEdit, so unsaved grid edits are written as well. Rows marked for
            // deletion in UpdateMasterData never appear here, because they live only in mstUser.
            foreach (UdtMstUser item in this.mstUserEdit)
            {
                intColumnIndex = 0;
                //ユーザーマスタ.ID                                                              ID                                              文字型
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = intRowIndex.ToString(); intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.LOGIN_ID; intColumnIndex++;
                //ユーザーマスタ.KENGEN_KBN                   権限区分                          数値
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.KENGEN_KBN.ToString(); intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.SHITEN_CD; intColumnIndex++;
                // The password is written as held in the row. New rows hold null here, because
                // initNewUser clears it.
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.USER_PASS; intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.USER_NM; intColumnIndex++;
                //ユーザーマスタ.LOGIN      ログイン時刻        datetime
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.LOGIN_DT.ToString(); intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.CREATE_LOGIN_ID; intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.CREATE_DT.ToString(); intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.CREATE_PG; intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.UPDATE_LOGIN_ID; intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.UPDATE_DT.ToString(); intColumnIndex++;
                this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.UPDATE_PG; intColumnIndex++;
                if (((App)Application.Current).OptionCode == ClientConstant.OPT_CODE.SELDERA)
                {
                    // Written only under SELDERA, so the data columns line up with the header row.
                    this.excelCreator.Pos(intColumnIndex, intRowIndex).Str = item.KENSAKU_KEY; intColumnIndex++;
                }
                intRowIndex++;
            }
            // Always returns true; this method has no failure path.
            return true;
        }

        #endregion

        #endregion

        #region Private Method

        /// <summary>
        /// 削除ボタンクリック時イベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント情報</param>
        protected void delete_Click(object sender, RoutedEventArgs e)
        {
            // The current session's user ID is one of the three IDs that may not be deleted.
            string loginId = ((App)Application.Current).loginInfo.userId;

            // SelectedItems holds mouse-selected rows. When it is empty, the single SelectedItem,
            // as chosen by keyboard, is added so that row is checked too.
            IList selectList = this.masterSpread.SelectedItems;

            //選択行が無い(マウスでなくキーボード操作で選んだ行)なら、
            // 選択行を格納する
            if (selectList == null || (selectList != null && selectList.Count == 0))
            {
                var items = this.masterSpread.SelectedItem;
                selectList.Add(items);
            }

            foreach (var item in selectList)
            {
                var user = item as UdtMstUser;
                // If any selected row is the current user, "administrator" or "admin", a warning
                // is shown and nothing is deleted. One protected row blocks the whole selection.
                if (user.LOGIN_ID == loginId || user.LOGIN_ID == ADMINISTRATOR || user.LOGIN_ID == ADMIN)
                {
                    System.Windows.MessageBox.Show(
                                Resource.MstMessage.WK0A0_001,
                                Resource.Display.DLG_WARNING,
                                MessageBoxButton.OK,
                                MessageBoxImage.Warning);
                    return;
                }
            }

            //Undo情報の作成
            this.MakingUndoList();
            // The undo snapshot is taken before the rows are removed through the base
            // DeleteRowMasterSpread, so undo restores them.
            this.DeleteRowMasterSpread();
            this.updateMasterFlg = true;
        }

        /// <summary>
        /// マスタSpreadのキーボードが押された時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void masterSpread_KeyDown(object sender, KeyEventArgs e)
        {
            // Ignores WPF Key values from Cancel through Help and from NumLock through RightAlt.
            // These ranges cover control, navigation, space and modifier keys, which should not
            // start editing.
            if (e.Key >= Key.Cancel && e.Key <= Key.Help || e.Key >= Key.NumLock && e.Key <= Key.RightAlt)
            {
                return;
            }

            // Any other key on the password column, found by comparing the header text, puts the
            // cell into edit mode so the key goes to the edit template.
            if (this.masterSpread.ActiveColumn.Header == Resource.MstDisplay.TXT_USER_PASS)
            {
                this.masterSpread.BeginEdit();
            }
        }

        #endregion
    }
}
