/*
 * A WPF dialog for editing number types and the symbol and page-mark rows under each type, either
 * in the shared master (no building number) or for one building. On load it fetches the type list
 * and every symbol row from the web service; choosing a type filters the full row list into the
 * grid and appends blank rows for new input. Each grid row carries a change handler that marks the
 * window dirty. When the selection moves away from a type, or before saving, the grid rows are
 * folded back into the full list. On closing with changes, the user is asked whether to save, and
 * both lists are written before the window really closes.
 */
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.Base;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.ComponentModel;
using K_ESCOMPASS_COMMON_LIB.DataObject;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// B010_019_BangoMasterMaintenance.xaml の相互作用ロジック
    /// </summary>
    public partial class B010_019_BangoMasterMaintenance : KXamRibbonWindow
    {
        #region コマンド
        /// <summary>
        /// コマンド行追加
        /// </summary>
        public static readonly RoutedCommand CellAdd = new RoutedCommand("CellAdd", typeof(B010_019_BangoMasterMaintenance));
        #endregion

        #region 定数
        /// <summary>
        /// 行追加数
        /// </summary>
        private const int addBlankNum = 50;
        #endregion

        #region プロパティ
        /// <summary>
        /// 建物NO
        /// </summary>
        private int? bukenNo { get; set; }
        /// <summary>
        /// 番号分類マスタ設定フラグ
        /// </summary>
        private bool mstSeteiFlg { get; set; }
        /// <summary>
        /// 分類キー退避
        /// </summary>
        private int? selectUchiwakeKbn { get; set; }
        /// <summary>
        /// 画面ロードフラグ
        /// </summary>
        private bool loadFlg { get; set; }
        /// <summary>
        /// 画面終了可能フラグ
        /// </summary>
        private bool canClosing { get; set; }
        /// <summary>
        /// 分類記号Orgリスト
        /// </summary>
        private List<UdtMstUchiwakeKigo> mstUchiwakeKigoOrg { get; set; }
        /// <summary>
        /// 分類記号リスト
        /// </summary>
        private ObservableCollection<UdtMstUchiwakeKigo> mstUchiwakeKigoDisp { get; set; }
        /// <summary>
        /// 分類記号マスタリスト
        /// </summary>
        private ObservableCollection<UdtMstBangoType> mstBangoTypeDisp { get; set; }
        /// <summary>
        /// 更新有無
        /// </summary>
        private bool updateMasterFlg { get; set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public B010_019_BangoMasterMaintenance(int? bukenNo_param)
        {
            InitializeComponent();

            // A null building number selects master mode, and every service call below then uses
            // the Mst endpoints without a building number.
            bukenNo = bukenNo_param;
            if (bukenNo_param == null)
            {
                mstSeteiFlg = true;
            }
            else
            {
                mstSeteiFlg = false;
            }
            // Starts at 0, so the first load selects the first type in the combo box.
            selectUchiwakeKbn = 0;
            updateMasterFlg = false;
        }
        #endregion

        #region イベント
        /// <summary>
        /// 画面ロードイベント
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private async void B010_019_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading stops at the first failed fetch; the error is shown and the dialog closes
            // with a false result.
            if (!await this.InitializeSettings())
            {
                MessageBox.Show(Message.EZ999_003, string.Empty, MessageBoxButton.OK, MessageBoxImage.Error);
                this.DialogResult = false;
                this.Close();
            }
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 画面タイトル情報設定
        /// </summary>
        public override void setWindowText()
        {
            // The title and captions switch between master wording and building wording by the
            // same null test that sets the mode flag.
            if (bukenNo == null)
            {
                this.Title = Resource.Display.WIN_B010_019;
            }
            else
            {
                this.Title = string.Format(Resource.Display.WIN_B010_019_BUKEN, Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken);
            }

            this.bTITLE.Content = Resource.Display.BTN_TITLE;
            this.lBangoType.Content = Resource.Display.TXT_BANGO_TYPE;
            this.bango_col.Header = Resource.Display.TXT_BANGO;
            this.pagefugo_col.Header = Resource.Display.TXT_PAGE_FUGO;
            this.spdAppendLine.Header = Resource.Display.TXT_LINE_APPEND;

        }
        
        /// <summary>
        /// 画面初期化設定
        /// </summary>
        private async Task<bool> InitializeSettings()
        {
            if (!await getBangoData())
            {
                return false;
            }

            if (!await getUchiwakeKigoData())
            {
                return false;
            }

            // While loadFlg is true the selection handler skips editUchiwakeData. On the first
            // binding selectUchiwakeKbn is 0 and no grid list exists yet, so a merge would only
            // delete the loaded rows whose type is 0.
            loadFlg = true;

            this.bangoType.ItemsSource = mstBangoTypeDisp;
            // Setting SelectedIndex raises bangoType_SelectionChanged, which builds the grid list
            // for the first type.
            this.bangoType.SelectedIndex = (int)selectUchiwakeKbn;

            loadFlg = false;

            return true;
        }

        /// <summary>
        /// 番号分類データ取得
        /// </summary>
        private async Task<bool> getBangoData()
        {
            var service = EsHttpClient.Instance;
            // マスタ設定の場合
            if (mstSeteiFlg)
            {
                // The response status string is parsed into the endpoint's status enum; only
                // FAILURE is treated as an error, and any other status lets the response body
                // replace mstBangoTypeDisp.
                var response = await service.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetBangoTypeMstData");

                if ((ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.B010_GET_BANGO_TYPE_MST_DATA.FAILURE)
                {
                    return false;
                }

                mstBangoTypeDisp = ServiceUtility.GetResponseObject
                        <ObservableCollection<UdtMstBangoType>>(response);

            }
            else
            {
                // The building variant sends bukenNo with the request; its status check and
                // assignment mirror the master branch.
                var response = await service.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetBangoTypeData", bukenNo);

                if ((ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.B010_GET_BANGO_TYPE_DATA.FAILURE)
                {
                    return false;
                }

                mstBangoTypeDisp = ServiceUtility.GetResponseObject
                        <ObservableCollection<UdtMstBangoType>>(response);
            }
            return true;
        }

        /// <summary>
        /// 分類マスタデータ取得
        /// </summary>
        private async Task<bool> getUchiwakeKigoData()
        {
            var service = EsHttpClient.Instance;

            ObservableCollection<UdtMstUchiwakeKigo> retObjData = null;

            if (mstSeteiFlg)
            {
                var response = await service.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetUchiwakeKigoMstData");

                if ((ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_MST_DATA.FAILURE)
                {
                    return false;
                }

                retObjData = ServiceUtility.GetResponseObject
                    <ObservableCollection<UdtMstUchiwakeKigo>>(response);
            }
            else
            {
                var response = await service.SendRequestAsync(this, "B010_BangoMasterMaintenance.svc/GetUchiwakeKigoData", bukenNo);

                if ((ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_DATA)Enum.Parse(typeof(ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_DATA), ServiceUtility.GetStatus(response)) == ServiceStatusConstant.B010_GET_UCHIWAKE_KIGO_DATA.FAILURE)
                {
                    return false;
                }

                retObjData = ServiceUtility.GetResponseObject
                    <ObservableCollection<UdtMstUchiwakeKigo>>(response);
            }
            // Rows are kept as a List so editUchiwakeData can use RemoveAll and Add on them; this
            // list holds every type's rows and is the list that is saved.
            this.mstUchiwakeKigoOrg = retObjData.ToList<UdtMstUchiwakeKigo>();
            return true;

        }

        /// <summary>
        /// タイトル
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private async void titlte_Click(object sender, RoutedEventArgs e)
        {
            B010_020_BangoTitleChange checkWindow;
            // マスタ設定の場合
            if (mstSeteiFlg)
            {
                // タイトル変更画面生成
                checkWindow = new B010_020_BangoTitleChange(null);
            }
            else
            {
                // タイトル変更画面生成
                checkWindow = new B010_020_BangoTitleChange(bukenNo);
            }

            // ShowDialog blocks until the title-change window closes, so the refetch below sees
            // its changes.
            checkWindow.Owner = this;
            checkWindow.ShowDialog();

            // データ再表示のため再取得
            await this.getBangoData();

            // ドロップダウンの情報差し替え
            bangoType.SelectionChanged -= new SelectionChangedEventHandler(this.bangoType_SelectionChanged);
            // The handler is detached while ItemsSource is replaced, so a selection change raised
            // by the swap does not merge or rebuild the grid against the new list. The
            // SelectedIndex assignment after reattaching does raise it, and with loadFlg false the
            // current grid edits are merged first.
            bangoType.ItemsSource = mstBangoTypeDisp;
            bangoType.SelectionChanged += new SelectionChangedEventHandler(this.bangoType_SelectionChanged);
            // 先頭表示
            this.bangoType.SelectedIndex = (int)selectUchiwakeKbn;

        }

        /// <summary>
        /// 情報ドロップダウン選択変更時
        /// ① スプレット情報の変更
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private void bangoType_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Outside initial loading, the edits for the type being left are folded into
            // mstUchiwakeKigoOrg before the grid is refilled for the new type.
            if (loadFlg == false)
            {
                // 分類記号情報編集
                this.editUchiwakeData();
            }

            // 分類記号リストに選択変更した情報設定
            var tempList = new ObservableCollection<UdtMstUchiwakeKigo>(
                this.mstUchiwakeKigoOrg.Where(x =>
                     x.UCHIWAKE_KIGO_KBN == this.bangoType.SelectedValue as int?
                )
            );
            // The grid is bound to the list returned by CommonUtility.DeepCopy of the filtered
            // rows, not to the filtered rows themselves.
            this.mstUchiwakeKigoDisp = CommonUtility.DeepCopy(tempList);
            // 新しい空行をaddBlankNum行追加

            this.addBlank();

            // gridにデータ設定
            this.spdBango.ItemsSource = this.mstUchiwakeKigoDisp;

            // Rows in the list at this point get the change handler here; blank rows added
            // later through the context menu get it when they are added.
            foreach (UdtMstUchiwakeKigo data in this.mstUchiwakeKigoDisp)
            {
                // プロパティーチェンジイベント
                data.PropertyChanged += new PropertyChangedEventHandler(this.B010_019_UchiwakekigoTemp_PropertyChanged);
            }

            // グリッド先頭表示
            this.spdBango.UpdateLayout();
            // After a rebind the grid scrolls back to the first cell, so a new type never opens
            // partway down its list.
            this.spdBango.ShowCell(0, 0, VerticalPosition.Nearest, HorizontalPosition.Nearest);

            // 再表示用に保管
            selectUchiwakeKbn = this.bangoType.SelectedValue as int?;
        }

        /// <summary>
        /// 編集番号分類情報処理
        /// </summary>
        private void editUchiwakeData()
        {
            // 表示順
            int dspNo = 0;
            // 分類記号リストに選択変更した情報設定
            this.mstUchiwakeKigoOrg.RemoveAll(
                delegate(UdtMstUchiwakeKigo s)
                {
                    // 退避先のデータを初期化
                    return s.UCHIWAKE_KIGO_KBN == selectUchiwakeKbn;

                }
            );

            // データを入力とひも付け
            // data内容を1行ずつ見て、code値とnameの文字がはいっているかを判定
            // 書いてあれば、grouptbleに情報登録
            if (this.mstUchiwakeKigoDisp != null)
            {
                // Rows are renumbered from 0 in grid order, and rows where both the symbol and the
                // page mark are empty are dropped. Example: rows A, blank, B, then 50 blanks give
                // A with DISP_NO 0 and B with DISP_NO 1, and only these two go back into the full
                // list.
                foreach (UdtMstUchiwakeKigo data in this.mstUchiwakeKigoDisp)
                {
                    // 分類記号か項目名がセットされている場合
                    if (!string.IsNullOrEmpty(data.UCHIWAKE_KIGO_NM) || !string.IsNullOrEmpty(data.PAGE_FUGO_NM))
                    {
                        // In building mode each kept row is stamped with the building number; in
                        // master mode BUKEN_NO is left as it is.
                        if (!mstSeteiFlg)
                        {
                            data.BUKEN_NO = bukenNo;
                        }
                        // The type key comes from selectUchiwakeKbn, the type that was on screen,
                        // because by the time this runs the combo box already shows the new
                        // selection.
                        data.UCHIWAKE_KIGO_KBN = selectUchiwakeKbn;
                        data.DISP_NO = dspNo;
                        dspNo++;
                        this.mstUchiwakeKigoOrg.Add(data);
                    }
                }
            }

        }
        
        /// <summary>
        /// 追加デフォ生成
        /// </summary>
        private void addBlank()
        {
            // 選択している番号分類情報に合わせて、addBlankNum行数の空行を生成する
            for (int i = 0; i < addBlankNum; i++)
            {
                // Blank rows have a null type and empty symbol and page mark, so editUchiwakeData
                // discards any that stay unfilled; the create and update times are filled with the
                // current time.
                UdtMstUchiwakeKigo blankData = new UdtMstUchiwakeKigo()
                {
                    UCHIWAKE_KIGO_KBN = null,
                    UCHIWAKE_KIGO_NM = string.Empty,
                    PAGE_FUGO_NM = string.Empty,
                    CREATE_LOGIN_ID = string.Empty,
                    CREATE_DT = DateTime.Now,
                    CREATE_PG = string.Empty,
                    UPDATE_LOGIN_ID = string.Empty,
                    UPDATE_DT = DateTime.Now,
                    UPDATE_PG = string.Empty,
                };
                this.mstUchiwakeKigoDisp.Add(blankData);
            }
        }

        /// <summary>
        /// 番号分類情報書き込み
        /// </summary>
        /// <returns>書込に成功した場合はtrue</returns>
        private async Task<bool> writeUchiwakeData()
        {
            // Master mode posts the full row list alone; building mode wraps it with bukenNo in a
            // WsUchiwakeKigo.
            var service = EsHttpClient.Instance;
            HttpResponseMessage response;
            if (mstSeteiFlg)
            {
                response = await service.SendRequestAsync(
                    this, "B010_BangoMasterMaintenance.svc/WriteUchiwakeKigoMstData", this.mstUchiwakeKigoOrg);
            }
            else
            {
                var data = new WsUchiwakeKigo()
                {
                    bukenNo = this.bukenNo,
                    mstUchiwakeKigo = this.mstUchiwakeKigoOrg,
                };
                response = await service.SendRequestAsync(
                    this, "B010_BangoMasterMaintenance.svc/WriteUchiwakeKigoData", data);
            }
            // Success means a response came back with a 2xx status; the status enum used for the
            // fetches is not checked here.
            return response != null && response.IsSuccessStatusCode;
        }

        /// <summary>
        /// 番号分類記号情報書き込み
        /// </summary>
        /// <returns>書込に成功した場合はtrue</returns>
        private async Task<bool> writeBangoType()
        {
            // Same pattern as writeUchiwakeData, for the type list: the bare list in master mode,
            // otherwise a WsBangoType with bukenNo.
            var service = EsHttpClient.Instance;
            HttpResponseMessage response;
            // マスタ設定
            if (mstSeteiFlg)
            {
                response = await service.SendRequestAsync(this,
                    "B010_BangoMasterMaintenance.svc/WriteBangoTypeMstData", this.mstBangoTypeDisp);
            }
            else
            {
                var data = new WsBangoType()
                {
                    bukenNo = this.bukenNo,
                    mstBangoType = this.mstBangoTypeDisp,
                };
                response = await service.SendRequestAsync(this,
                    "B010_BangoMasterMaintenance.svc/WriteBangoTypeData", data);
            }
            return response != null && response.IsSuccessStatusCode;
        }
        #endregion

        /// <summary>
        /// 画面終了
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private async void B010_019_Closing(object sender, CancelEventArgs e)
        {
            // Committing the open cell and row edits first pushes any half-typed value into its
            // row, so its change event can set updateMasterFlg before the flag is tested.
            spdBango.CommitCellEdit(true);
            spdBango.CommitRowEdit(true);

            // With no recorded change the handler does nothing and the window closes normally.
            if (updateMasterFlg)
            {
                switch (MessageBox.Show(MstMessage.QK000_001, Resource.Display.DLG_SAVE_CHECK,
                    MessageBoxButton.YesNoCancel, MessageBoxImage.Question))
                {
                    // Cancel keeps the window open and visible with its edits.
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        return;
                    // No also cancels the close but hides the window, so unsaved changes are
                    // neither written nor discarded.
                    case MessageBoxResult.No:
                        e.Cancel = true;
                        this.Visibility = Visibility.Collapsed;
                        return;
                    case MessageBoxResult.Yes:
                        break;
                    // Any other result leaves e.Cancel unset, so the close goes ahead without
                    // saving.
                    default:
                        return;
                }

                // The grid's current type is merged into mstUchiwakeKigoOrg first, or edits made
                // since the last type change would be missing from the save.
                this.editUchiwakeData();
                // The window stays open until both writes succeed, then closes. A failed write
                // keeps it open with the edits.
                e.Cancel = true;
                // This handler is async void, so the caller reads e.Cancel at the first await; it
                // has to be set before the writes start.
                bool written = await this.writeUchiwakeData();
                // writeBangoType is called before the && is evaluated, so the type list is written
                // even when the row write has failed, and written is true only if both succeed.
                written = await this.writeBangoType() && written;
                if (!written)
                {
                    MessageBox.Show(Resource.Message.EZ999_003, Resource.Display.DLG_UPDATE_RESULT
                        , MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                MessageBox.Show(MstMessage.IK000_005, Resource.Display.DLG_UPDATE_RESULT
                    , MessageBoxButton.OK, MessageBoxImage.Information);
                // Clearing the flag makes the Closing raised by this.Close() skip the prompt and
                // let the window close.
                updateMasterFlg = false;
                this.Close();
            }
        }

        /// <summary>
        /// セル追加実行ハンドラ
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">実行イベント情報</param>
        private void CellAddExecute(object sender, ExecutedRoutedEventArgs e)
        {
            // Handlers are attached only from the old count onward, so rows already in the grid
            // are not subscribed twice. Example: with 50 rows, the new rows are indices 50 to 99.
            int startIndex = this.mstUchiwakeKigoDisp.Count;
            this.addBlank();
            for (int i = startIndex; i < this.mstUchiwakeKigoDisp.Count; i++)
            {
                this.mstUchiwakeKigoDisp[i].PropertyChanged += new PropertyChangedEventHandler(this.B010_019_UchiwakekigoTemp_PropertyChanged);
            }
        }

        /// <summary>
        /// 分類記号データに更新があった場合
        /// </summary>
        /// <param name="sender">コントロール</param>
        /// <param name="e">イベント情報</param>
        private void B010_019_UchiwakekigoTemp_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.updateMasterFlg = true;
        }
    }
}
