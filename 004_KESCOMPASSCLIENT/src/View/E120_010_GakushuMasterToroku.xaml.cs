/*
 * Shows the estimate details selected in the parent estimate panel as a checkable grid and
 * registers the checked ones as learning-master entries for the chosen company through the E120
 * web service. Loading sets the header captions and then fetches the list. Ticking boxes or
 * pressing the select-all and deselect-all buttons sets the shared editFlg, and editFlg together
 * with the IsSelected items decides whether there is anything to save. Saving happens on the
 * register button or on close after a prompt. Rows the service reports as already registered are
 * locked, shaded grey and cannot be selected. The parent panel calls SelectedRangeChanged to
 * rebuild the list when its selection moves.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Resource;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// E120_010_GakushuMasterToroku.xaml の相互作用ロジック
    /// </summary>
    public partial class E120_010_GakushuMasterToroku : KXamRibbonWindow
    {
        /// <summary>
        /// Company number passed in by the caller; the constructor copies it into the view model's
        /// SelectGakushuKaishaNo, which every request sends as torokuKaishaNo.
        /// </summary>
        private int? kaishaNo;

        /// <summary>
        /// Parent estimate panel; its spreads, selected ranges and column objects are where the
        /// detail keys sent to the service come from.
        /// </summary>
        private E010_MitsumoriPanel mitsumoriPanel
        {
            get;
            set;
        }

        /// <summary>
        /// True once the user has changed a selection since the last load or save; setEditFlg keeps
        /// the register button's IsEnabled in step with it, and IsSetGakushu ignores selections
        /// while it is false.
        /// </summary>
        private bool editFlg
        {
            get;
            set;
        }

        private VmGakushuMasterToroku vmGakushu
        {
            get;
            set;
        }

        /// <summary>
        /// Source category of the entry; it picks which general-name caption labels the name, spec
        /// and unit headers, and it is sent with both the list request and the register request.
        /// </summary>
        private int? torokusuruMotoTeiKbn
        {
            get;
            set;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mitsumoriPanel">見積画面(親画面)</param>
        public E120_010_GakushuMasterToroku(E010_MitsumoriPanel mitsumoriPanel, int? kaishaNo, int? InputKbn)
        {
            // InitializeComponent must run first so the named grid, columns and buttons exist
            // before anything else touches them.
            InitializeComponent();
            this.mitsumoriPanel = mitsumoriPanel;
            this.kaishaNo = kaishaNo;
            this.torokusuruMotoTeiKbn = InputKbn;

            this.vmGakushu = new VmGakushuMasterToroku();
            // The view model becomes the DataContext before SelectGakushuKaishaNo is set, so
            // bindings see the company number from the start.
            this.DataContext = this.vmGakushu;
            this.vmGakushu.SelectGakushuKaishaNo = this.kaishaNo; // 画面入力情報に必要なデータセット
        }

        /// <summary>
        /// API用メソッド(WindowテキストをMsgFileから取得して、画面にセット)
        /// </summary>
        public override void setWindowText()
        {
            // Fixed captions come from resource strings; the three header captions that depend on
            // the source category are set later by setGaibuHeader, because they need a service
            // call.
            this.Title = Display.WIN_E120_010;
            allSelect.Content = Display.BTN_ALL_SELECT;
            allDeselect.Content = Display.BTN_ALL_DESELECT;
            ok.Content = Display.BTN_TOROKU;
            cancel.Content = Display.BTN_CLOSE;
            setsumeiLabel.Text = Display.TXT_GAKUSHU_TOROKU_SETUMEI;
            meishoCd.Header = Display.TXT_MEISHO_CD;
            tekiyoCd.Header = Display.CIN_1211_TEKIYO_CD;
            motoNm.Header = Display.TXT_GAKUSHU_MEISHO_BUZAI;
            motoTekiyoNm.Header = Display.TXT_KIKAKU + "（" + Display.TXT_BUZAI_MASTER + "）";
            // The two yoso column headers are built through CaptionChangeUtility from the listed
            // resource strings rather than taken from them directly.
            yosoCd.Header = CaptionChangeUtility.CaptionChange(8650, 1, Resource.MstDisplay.TXT_TEI_KAKERITSU_CD);
            yosoNm.Header = CaptionChangeUtility.CaptionChange(8650, 2, Resource.MstDisplay.TXT_TEI_KAKERITSU_NM);
            motoTaniNm.Header = MstDisplay.TXT_TANI + "（部材マスタ）";
            uwagakiKbn.Header = MstDisplay.TXT_UWAGAKI_KBN + "（部材マスタ）";
        }

        /// <summary>
        /// Window_Loadedイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The headers are awaited before the list is loaded, so the grid appears with its
            // final captions.
            await this.setGaibuHeader();
                        
            await this.GetGakushuTorokuList();
        }

        /// <summary>
        /// 見積外部ヘッダー取得
        /// </summary>
        private async Task setGaibuHeader()
        {
            // Both general-name categories are requested in one call; the right caption is then
            // chosen locally by torokusuruMotoTeiKbn.
            var kbnMeiList = new List<UdtHanyoNamePrm>();
            kbnMeiList.Add(new UdtHanyoNamePrm(1));
            kbnMeiList.Add(new UdtHanyoNamePrm(2));

            var hanyoNameEnum = await this.getHanyoNameListAsync(kbnMeiList);
            // A null result means the service found no records, and the category-dependent headers
            // keep their XAML defaults.
            if (hanyoNameEnum == null)
            {
                return;
            }

            var getHanyoName = hanyoNameEnum
                .Where(i => i.HANYO_MEISHO_KBN == this.torokusuruMotoTeiKbn);

            // Every item matching the category rewrites the same three headers, so with several
            // matches the last one wins; with none, nothing changes.
            foreach (var item in getHanyoName)
            {
                this.meisaiNm.Header = Display.TXT_MEISHO + "（" + item.HANYO_NM + "）";
                this.tekiyoNm.Header = Display.TXT_KIKAKU + "（" + item.HANYO_NM + "）";
                this.taniNm.Header = Display.TXT_TANI + "（" + item.HANYO_NM + "）";
            }
        }

        /// <summary>
        /// 汎用名称リストを取得する
        /// </summary>
        /// <param name="kbnMeiList">汎用名称区分リスト</param>
        /// <returns>汎用名称リスト（0件の場合はnull）</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            // 送信データ作成
            var prm = new WsHanyoMeisho();
            // The option code from KengenUtility goes with every general-name request.
            prm.HanyoMeishoList = kbnMeiList;
            prm.OptionCd = KengenUtility.GetOptionCode();

            //汎用名称リストの取得
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", prm);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // The status string is parsed as a member name of the status enum, so a status that is
            // not a member makes Enum.Parse throw. Only RECORD_COUNT_0 is mapped to null; any
            // other status goes on to deserialization.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.RECORD_COUNT_0)
            {
                return null;
            }
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 学習マスタ登録リストの取得
        /// </summary>
        /// <returns>成否を返す</returns>
        private async Task<bool> GetGakushuTorokuList()
        {
            // Wraps the raw fetch with the UI work that must follow each reload, and returns the
            // fetch result unchanged.
            Boolean flg = false;
            flg = await this.getGakushuTorokuList();

            // A reload always starts clean: editFlg is cleared and the register button is
            // disabled, even if the fetch failed.
            this.setEditFlg(false);

            // The same handler serves both check and uncheck, since either counts as an edit and
            // may change which select buttons make sense.
            this.gakushuList.CheckBoxCellChecked += new RoutedEventHandler(this.gakushuList_CheckBoxCellChanged);
            this.gakushuList.CheckBoxCellUnchecked += new RoutedEventHandler(this.gakushuList_CheckBoxCellChanged);

            this.setSelectButtonEnable();

            //非表示色を取得
            System.Windows.Media.SolidColorBrush solidColorBrush = new System.Windows.Media.SolidColorBrush(CommonUtility.Int2Color(Settings.Default.UNENABLE_COLOR));
            // The three category-dependent columns are painted with the configured disabled
            // colour, marking them as display-only.
            this.meisaiNm.Background = solidColorBrush;
            this.tekiyoNm.Background = solidColorBrush;
            this.taniNm.Background = solidColorBrush;
            return flg;            
        }

        /// <summary>
        /// グリッドのセルのチェックボックスの値変更イベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gakushuList_CheckBoxCellChanged(object sender, RoutedEventArgs e)
        {
            // Any checkbox change marks the screen dirty, which enables the register button, and
            // then re-evaluates the select-all and deselect-all buttons.
            this.setEditFlg(true);

            this.setSelectButtonEnable();
        }

        /// <summary>
        /// "閉じる"ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Close raises Closing, so unsaved selections are still prompted for there.
            this.Close();
        }

        /// <summary>
        /// "登録"ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // Saving is attempted only when editFlg is set and at least one item is selected; a
            // failed save returns before any row changes or any message.
            if (this.IsSetGakushu())
            {
                if (!await this.setGakushu())
                {
                    return;
                }

                // Grid rows and GakushuTorokuList share the same order, so row.Index picks the
                // item for each row.
                foreach (var row in gakushuList.Rows)
                {
                    if (this.vmGakushu.GakushuTorokuList[row.Index].IsSelected)
                    {
                        // Setting the enalbed cell to true marks the just-saved row as registered,
                        // and checkItemIfRegistered then locks and greys it. Clearing IsSelected
                        // keeps it out of the next save.
                        row.Cells[this.enalbed.Index].Value = true;
                        this.checkItemIfRegistered(row);
                        this.vmGakushu.GakushuTorokuList[row.Index].IsSelected = false;
                    }

                }
            }

            // The completion message is shown both after a successful save and when there was
            // nothing to save.
            this.setEditFlg(false);

            MessageBox.Show(MstMessage.IK000_005, Display.DLG_UPDATE_RESULT, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        /// <summary>
        /// 「全選択」ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allSelect_Click(object sender, RoutedEventArgs e)
        {
            // Only items whose IsEnabled is true are ticked, so rows already registered stay
            // unselected; a null IsEnabled counts as false.
            this.setEditFlg(true);
            foreach (VmGakushuMasterTorokuList item in this.vmGakushu.GakushuTorokuList)
            {
                if (item.IsEnabled.GetValueOrDefault() && item.IsEnabled != null)
                {
                    item.IsSelected = true;
                }
            }

            this.setSelectButtonEnable();
        }

        /// <summary>
        /// 「全解除」ボタンクリック時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allDeselect_Click(object sender, RoutedEventArgs e)
        {
            // Mirrors allSelect: registered rows are left as they are, and only selectable rows
            // are cleared.
            this.setEditFlg(true);
            foreach (VmGakushuMasterTorokuList item in this.vmGakushu.GakushuTorokuList)
            {
                if (item.IsEnabled.GetValueOrDefault() && item.IsEnabled != null)
                {
                    item.IsSelected = false;
                }
            }

            this.setSelectButtonEnable();
        }

        /// <summary>
        /// 「閉じるイベントハンドラ」
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // The prompt appears only when there are unsaved selections, so a window with no edits
            // closes without asking.
            if (this.IsSetGakushu())
            {
                var result = MessageBox.Show(
                Message.QE013_001,
                Display.DLG_MEISAI_GAKUSHU_TOROKU_CHECK,
                 MessageBoxButton.YesNoCancel,
                 MessageBoxImage.Question);
                // Yes saves, Cancel keeps the window open, and No or any other result falls
                // through and closes without saving.
                switch (result)
                {
                    case MessageBoxResult.Yes:
                        // On Yes the close is held back while the registration runs. A failed
                        // registration keeps the window open; a successful one closes it again,
                        // and the owner window with it.
                        e.Cancel = true;
                        if (await this.setGakushu())
                        {
                            this.setEditFlg(false);
                            this.Close();
                        }
                        return;

                    case MessageBoxResult.Cancel:
                        // Cancelling the close also skips closing the owner below, so both windows
                        // stay open.
                        e.Cancel = true;
                        return;

                    default:
                        break;
                }
            }

            // ウィンドウを開いた会社選択画面を空（ダイアログ終了時に当画面の次処理が行われなくなる）
            (this.Owner as E120_010_GakushuMasterTorokuSelectKaisha).WinRegistGakushuMaster = null;

            // E120_010_GakushuMasterTorokuSelectKaishaを閉じる
            (this.Owner as E120_010_GakushuMasterTorokuSelectKaisha).Close();

        }

        /// <summary>
        /// 学習マスタ登録用会社リストを取得する
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getGakushuKaishaList()
        {
            // Fetches the companies that learning entries can be registered for, using the
            // project's branch code SHITEN_CD as the request. It returns false when the service
            // reports no records or when the returned list is empty.
            bool flg = false;

            //　送信データ作成
            string kaishaKitenCd = this.mitsumoriPanel.BukenInfo.SHITEN_CD;

            //学習マスタ登録用会社リストの取得
            IEnumerable<UdtMeisaiGakushuKaishaRet> lstMeisaiGakushuKaishaRet;
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E120_MeisaiGakushuToroku.svc/GetMeisaiGakushuKaishaList", kaishaKitenCd);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // Like the other service calls, RECORD_COUNT_0 means nothing was found. Here the
            // method returns false without touching the view model's company list.
            if ((ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST), status)
                == ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST.RECORD_COUNT_0)
            {
                return flg;
            }
            lstMeisaiGakushuKaishaRet = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiGakushuKaishaRet>>(response);

            //取得した会社リストをモデルに保持
            if (lstMeisaiGakushuKaishaRet.Count() >= 1)
            {
                // The first company returned becomes the selected one, which replaces the company
                // number the constructor set.
                this.vmGakushu.GakushuKaishaList = new ObservableCollection<UdtMeisaiGakushuKaishaRet>(lstMeisaiGakushuKaishaRet);             
                this.vmGakushu.SelectGakushuKaishaNo = this.vmGakushu.GakushuKaishaList.First().TOROKU_KAISHA_NO;
            }
            else
            {
                // An empty result still replaces the company list with an empty collection, so
                // bound controls show nothing rather than old data.
                this.vmGakushu.GakushuKaishaList = new ObservableCollection<UdtMeisaiGakushuKaishaRet>();
                return flg;
            }
            flg = true;
            return flg;
        }

        /// <summary>
        /// 明細学習マスタ登録リストを取得する情報
        /// </summary>
        /// <returns>"true":取得成功、"false":取得失敗</returns>
        private async Task<bool> getGakushuTorokuList()
        {
            // Builds the request from the parent panel's current selection, fetches the candidate
            // list, groups it into grid rows, and then formats each row. It returns false when the
            // service reports no records.
            bool flg = false;

            //選択範囲スプレッド取得
            var spread = this.mitsumoriPanel.Spread;

            //選択範囲を取得
            Dictionary<int, VmSpreadViewBase> VmView = this.mitsumoriPanel.DataControl.GetMainViewByRanges(
                spread,
                spread.SelectedRanges,
                false);

            // 送信データ作成
            var prm = new WsWriteMeisaiGakushu();
            // The list is requested for the currently selected company, so the server can report
            // which details are already registered for it.
            prm.torokuKaishaNo = this.vmGakushu.SelectGakushuKaishaNo;

            // 明細が表示されている場合
            if (this.mitsumoriPanel.spreadMeisho.IsVisible)
            {
                // 見積明細Noリスト取得
                prm.meisaiPrm = this.getMeisai();
            }

            // 明細が表示されていない場合
            // モデルから見積明細Noリスト取得
            else
            {
                // When the name spread is hidden, the keys come from the view models of the main
                // spread's selected ranges. Each value is cast to VmMeisaiView, so a value of
                // another type yields null here.
                prm.meisaiPrm = VmView.Select(vmView =>
                {
                    VmMeisaiView mPrm = vmView.Value as VmMeisaiView;
                    return new UdtKeyBukenUchiwakeMeisaiPrm()
                    {
                        BUKEN_NO = mPrm.MeisaiKihon.BUKEN_NO,
                        UCHIWAKE_NO = mPrm.MeisaiKihon.UCHIWAKE_NO,
                        MEISAI_NO = mPrm.MeisaiKihon.MEISAI_NO
                    };
                });
            }
            // The category is sent so the server returns entries for the same source category the
            // headers were labelled with.
            prm.torokusuruMotoTeiKbn = this.torokusuruMotoTeiKbn;

            //明細学習登録リストの取得
            IEnumerable<UdtMeisaiGakushuToroku> lstMeisaiGakushuToroku;
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E120_MeisaiGakushuToroku.svc/GetMeisaiGakushuTorokuList", prm);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            if ((ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST)Enum.Parse(typeof(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST), status)
                == ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_TOROKU_LIST.RECORD_COUNT_0)
            {
                // On no records, the grid is rebound to an empty collection, so rows from an
                // earlier selection disappear.
                this.vmGakushu.GakushuTorokuList = new ObservableCollection<VmGakushuMasterTorokuList>();
                this.gakushuList.ItemsSource = this.vmGakushu.GakushuTorokuList;
                return flg;
            }
            lstMeisaiGakushuToroku = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiGakushuToroku>>(response);

            //取得した見積明細学習登録リストのセルの内容を学習登録リストグリッドに設定
            if (lstMeisaiGakushuToroku.Count() > 0)
            {
                // Records with the same name, spec, unit, codes and source names collapse into one
                // grid row. For example, two details with identical values in all seven fields
                // produce a single row. The first record of the group supplies both the row's data
                // and its registered state, so a later save sends only that record's keys.
                var vmGakushuMasterList = from i in lstMeisaiGakushuToroku
                                          group i by new
                                          {
                                              i.MEISAI_NM,
                                              i.TEKIYO_NM,
                                              i.TANI_NM,
                                              i.MEISHO_CD,
                                              i.TEKIYO_CD,
                                              i.MOTO_NM,
                                              i.MOTO_TEKIYO_NM
                                          } into grp
                                          select new VmGakushuMasterTorokuList()
                                          {
                                              // IsEnabled is the inverse of IS_REGISTERED, with a
                                              // null counted as not registered. Registered rows
                                              // start with IsEnabled false, so the select buttons
                                              // skip them.
                                              IsSelected = false,
                                              IsEnabled = !(grp.Select(t => t).FirstOrDefault().IS_REGISTERED ?? false),        
                                              TorokuList = grp.Select(t => t).FirstOrDefault()
                                          };
                this.vmGakushu.GakushuTorokuList = new ObservableCollection<VmGakushuMasterTorokuList>(vmGakushuMasterList);
            }
            else
            {
                this.vmGakushu.GakushuTorokuList = new ObservableCollection<VmGakushuMasterTorokuList>();
            }

            // ItemsSource must be set before walking gakushuList.Rows, because the rows exist only
            // once the grid is bound.
            this.gakushuList.ItemsSource = this.vmGakushu.GakushuTorokuList;

            // 検索で取得したのセルの行数分繰り返し
            foreach (var row in this.gakushuList.Rows)
            {
                //各行が登録済みかを確認
                this.checkItemIfRegistered(row);

                // 項目が1行で表示可能な高さに変更
                this.adjustRowHeight(row);
            }
            // Success means a non-empty status path was taken, even if the deserialized list had
            // no items.
            flg = true;
            return flg;
        }

        /// <summary>
        /// 見積明細学習登録リストの情報から見積明細Noリストを取得する
        /// </summary>
        /// <returns>見積明細情報</returns>
        private IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> getMeisai()
        {
            //選択行数
            int r, row;

            //選択範囲スプレッド取得
            var spread = this.mitsumoriPanel.spreadMeisho;

            //見積明細リスト
            List<UdtKeyBukenUchiwakeMeisaiPrm> lstMeisaiPrm = new List<UdtKeyBukenUchiwakeMeisaiPrm>();

            //各セルの選択範囲で繰り返し
            foreach (var range in spread.SelectedRanges)
            {
                //行数取得
                if (range.RowCount < 1)
                {
                    //行数が取得できない場合は全行数
                    r = spread.Rows.Count;
                }
                else
                {
                    // A range with a RowCount below 1 is treated as covering all rows of the
                    // spread. For example, a whole-column selection on a 10-row spread gives r =
                    // 10.
                    r = range.RowCount;
                }

                //スタート行取得
                if (range.Row < 0)
                {
                    // A negative start row is treated as row 0, so a range with Row -1 and
                    // RowCount 0 on 10 rows walks rows 0 to 9.
                    row = 0;
                }
                else
                {
                    row = range.Row;
                }

                for (int i = 0; i < r; i++)
                {
                    // A new key object is created for each visible row. Any of the three key cells
                    // left empty keeps that field's default value instead of skipping the row.
                    UdtKeyBukenUchiwakeMeisaiPrm pr = new UdtKeyBukenUchiwakeMeisaiPrm();

                    //通常セルの場合
                    if (spread.Rows[i + row].IsVisible == true)
                    {
                        //物件No、内訳No、明細Noを取得
                        if (spread.Cells[i + row, this.mitsumoriPanel.retsuBukenNo.Index].Value != null)
                        {
                            // The project number is converted to int, while the breakdown and
                            // detail numbers below are converted to long, matching the key type's
                            // fields.
                            pr.BUKEN_NO = Convert.ToInt32(spread.Cells[i + row, this.mitsumoriPanel.retsuBukenNo.Index].Value);
                        }

                        if (spread.Cells[i + row, this.mitsumoriPanel.retsuUchiwakeNo.Index].Value != null)
                        {
                            pr.UCHIWAKE_NO = Convert.ToInt64(spread.Cells[i + row, this.mitsumoriPanel.retsuUchiwakeNo.Index].Value);
                        }

                        if (spread.Cells[i + row, this.mitsumoriPanel.retsuMeisaiNo.Index].Value != null)
                        {
                            pr.MEISAI_NO = Convert.ToInt64(spread.Cells[i + row, this.mitsumoriPanel.retsuMeisaiNo.Index].Value);
                        }

                        // Hidden rows, such as those of collapsed groups, are skipped, so only
                        // visible selected details are sent.
                        lstMeisaiPrm.Add(pr);
                    }
                }
            }
            return lstMeisaiPrm;
        }

        /// <summary>
        /// 登録済みの行はチェック不可にしてグレー表示にする
        /// </summary>
        /// <param name="row">検索で取得したグリッドの行</param>
        private void checkItemIfRegistered(GrapeCity.Windows.SpreadGrid.Row row)
        {
            // A true value in the enalbed cell marks the row as registered; a null or non-bool
            // value counts as not registered.
            bool Enalbled; ;
            Enalbled = (row.Cells[this.enalbed.Index].Value as bool?) ?? false;

            if (Enalbled)
            {
                // Locking the check cell and making it non-focusable stops the user from ticking a
                // registered row. Rows that are not registered are left unchanged rather than
                // unlocked.
                row.Cells[this.check.Index].Locked = Enalbled;
                row.Cells[this.check.Index].Focusable = !Enalbled;
                row.Background = new SolidColorBrush(Colors.LightGray);
            }
        }

        /// <summary>
        /// 明細学習登録の行高さを調整する
        /// </summary>
        /// <param name="row">明細学習登録行情報</param>
        private void adjustRowHeight(GrapeCity.Windows.SpreadGrid.Row row)
        {
            //1行当たりの行高さ
            const int rowHeight = 17;

            //デフォルトの行高さ
            const int defaultRowHeight = 22;

            //分割行数
            int cnt = 1;

            //セルの文字列
            string str = null;


            // Only the four multi-line text columns are checked. The row height follows the cell
            // with the most lines among them.
            foreach (Column column in new Column[] { this.meisaiNm, this.tekiyoNm, this.motoNm, this.motoTekiyoNm })
            {
                //各列の改行数から最大行数を探す
                if (row.Cells[column.Index].Value != null)
                {
                    // Turning CRLF into LF first makes a Windows line break count as one line
                    // rather than two.
                    str = row.Cells[column.Index].Value.ToString().Replace("\r\n", "\n");

                    string[] cutRet = str.Split(new[] { "\n" }, StringSplitOptions.None);

                    if (cutRet.Count() > cnt)
                    {
                        cnt = cutRet.Count();
                    }
                }
            }


            if (cnt > 1)
            {
                // Each extra line adds 17 to the base of 22. For example, a cell with three lines
                // gives 22 + 17 × 2 = 56. Rows with a single line keep the grid's own height.
                row.Height = defaultRowHeight + rowHeight * (cnt - 1);
                // Top alignment keeps multi-line text starting at the first line in the taller
                // row.
                row.VerticalAlignment = CellVerticalAlignment.Top;
            }
        }

        /// <summary>
        /// 明細学習登録リストでチェックされているのがあるか
        /// </summary>
        /// <returns>"true":チェックあり、"false":チェックなし</returns>
        private bool IsSetGakushu()
        {
            // Selections count as pending only after an edit, so a freshly loaded or just-saved
            // list never triggers a save or the close prompt.
            if (this.editFlg)
            {
                return this.vmGakushu.GakushuTorokuList.Where(x => x.IsSelected).Count() != 0;
            }
            return false;
        }

        /// <summary>
        /// 明細学習登録リストでチェックされているのを登録
        /// </summary>
        /// <returns>成否を返す</returns>
        private async Task<bool> setGakushu()
        {
            // 送信データ作成
            WsWriteMeisaiGakushu prm = new WsWriteMeisaiGakushu();
            // Sends the keys of the selected grid rows for the selected company and source
            // category. Each row carries the keys of the first record of its group.
            prm.torokuKaishaNo = this.vmGakushu.SelectGakushuKaishaNo;
            prm.meisaiPrm = this.vmGakushu.GakushuTorokuList.Where(x => x.IsSelected)
                                                .Select(x => new UdtKeyBukenUchiwakeMeisaiPrm()
                                                {
                                                    BUKEN_NO = x.TorokuList.BUKEN_NO,
                                                    UCHIWAKE_NO = x.TorokuList.UCHIWAKE_NO,
                                                    MEISAI_NO = x.TorokuList.MEISAI_NO,
                                                });
            prm.torokusuruMotoTeiKbn = this.torokusuruMotoTeiKbn;

            //明細登録
            var client = EsHttpClient.Instance;
            var response = await client.SendRequestAsync(this, "E120_MeisaiGakushuToroku.svc/SetMeisaiGakushu", prm);

            //ステータス取得
            string status = ServiceUtility.GetStatus(response);

            // Only ERR_SYS_ERR counts as failure; every other status counts as success and returns
            // true.
            if ((ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU)Enum.Parse(typeof(ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU), status)
                == ServiceStatusConstant.E120_SET_MEISAI_GAKUSHU.ERR_SYS_ERR)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cellの範囲が変更されたときに呼ばれる
        /// </summary>
        /// <returns></returns>
        internal async Task<bool> SelectedRangeChanged()
        {
            try
            {
                // The window is disabled and the wait cursor shown for the whole reload, so no
                // edits can race the rebuild of the list.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                // 明細学習登録リストの取得
                return await this.GetGakushuTorokuList();
            }
            finally
            {
                // The finally block restores the window and the cursor even if the reload throws.
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
        }

        /// <summary>
        /// "登録"の活性と非活性
        /// </summary>
        /// <param name="flg">"true":活性、"false":非活性</param>
        private void setEditFlg(bool flg)
        {
            // Nothing is done when the flag already has the requested value; otherwise editFlg and
            // the register button's IsEnabled change together.
            if (this.editFlg != flg)
            {
                //登録フラグが"true"の場合
                if (flg)
                {
                    this.editFlg = true;
                    this.ok.IsEnabled = true;
                }
                else
                {
                    this.editFlg = false;
                    this.ok.IsEnabled = false;
                }
            }
        }

        /// <summary>
        /// "全選択"と"全解除"の活性と非活性
        /// </summary>
        private void setSelectButtonEnable()
        {
            // 表示件数が0件の場合
            if (this.vmGakushu.GakushuTorokuList.Count() == 0)
            {
                // With no rows, both select buttons are disabled.
                this.allSelect.IsEnabled = false;
                this.allDeselect.IsEnabled = false;
            }
            else
            {
                // Registered rows are counted in the total but can never be selected, so the
                // all-selected branch is reached only when every row can be selected and is
                // selected. For example, with 5 rows of which 2 are selected, both buttons stay
                // enabled.
                int i = this.vmGakushu.GakushuTorokuList.Where(x => x.IsSelected).Count();

                // 選択件数が0件の場合
                if (i == 0)
                {
                    this.allSelect.IsEnabled = true;
                    this.allDeselect.IsEnabled = false;
                }
                // 選択件数が表示件数と等しい場合
                else if (i == this.vmGakushu.GakushuTorokuList.Count())
                {
                    this.allSelect.IsEnabled = false;
                    this.allDeselect.IsEnabled = true;
                }
                // 選択件数が0件より大きく、表示件数より小さい場合
                else
                {
                    this.allSelect.IsEnabled = true;
                    this.allDeselect.IsEnabled = true;
                }
            }
        }
    }
}
