/*
 * Edits a property's cover sheet (mstKagami) and its conditions document (mstJoken with grid rows
 * in mstJokenDetail). Loading runs service calls in a fixed order (document patterns, general-name
 * lists for the combos, property info, saved cover and conditions, amounts) and closes the window
 * on most failures. When no conditions are saved, defaults are built from the property info and
 * the first combo items. It then checks an edit lock, disables editing when the check fails, and
 * releases the lock on closing. Saving sends everything in one write call, and each output button
 * saves first and then hands the data to C031_010_HyoShiKagami.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.ComponentModel;
using System.Collections.ObjectModel;
using GrapeCity.Windows.SpreadGrid;
using IG_CLIENT_CUSTOM;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// C031_020_KagamiJoken.xaml の相互作用ロジック
    /// </summary>
    public partial class C031_020_KagamiJoken : KXamRibbonWindow
    {
        #region 固定値
        // 受注者の文書種別
        private const int Ukeoisha = 4;

        // 社名の表示設定(デフォルトONのチェックボックスのチェック)
        private const Boolean C_DEFAULT_KAISHA_NM_OUTPUT_FLG = true;

        // 消費税 転嫁 のラジオボタン　デフォルト選択
        private const Boolean C_DEFAULT_SHOHIZEI_TENYURYOKU_FLG = false;

        // 有効期間の初期値
        private const string C_DEFAULT_YUKO_KIKAN = "1";

        // 見積範囲鏡のコメント名
        private const string C_MITSUMORI_HANI = "見積範囲";

        #endregion

        /// <summary>
        /// Row limit for the first page when setBreakLine draws automatic page-break borders in the
        /// conditions grid.
        /// </summary>
        internal const int C_JOKENDETAIL_ROWS_PER_PAGE = 15;
        internal const int C_JOKENDETAIL_ROWS_PER_PAGE_SECOND = 17;
        
        /// <summary>
        /// Set true only as the last step of loading. Until then ukeoiList_SelectionChanged returns
        /// at once, because setUkeoishoComboAsync assigns the company combo's ItemsSource before
        /// mstKagami exists.
        /// </summary>
        bool IsLoadedEnd = false;

        /// <summary>
        /// 物件情報
        /// </summary>
        UdtIOProjectBukenInf ioProjectBukenInf { get; set; }

        /// <summary>
        /// 文書パターンリスト
        /// </summary>
        IEnumerable<UdtHanyoBunshoRet> bunshoPatternList;

        /// <summary>
        /// 文書パターン明細リスト
        /// </summary>
        IEnumerable<UdtHanyoBunshoRet> bunshoPatternDetailList;

        /// <summary>
        /// 鏡情報
        /// </summary>
        UdtMstKagami mstKagami { get; set; }

        /// <summary>
        /// 鏡用紙情報
        /// </summary>
        ObservableCollection<UdtMstYoko> mstYoko { get; set; }

        /// <summary>
        /// 鏡用紙詳細情報
        /// </summary>
        IList<UdtMstYokoDetail> mstYokoDetail { get; set; }

        /// <summary>
        /// 条件書情報
        /// </summary>
        UdtDatJoken mstJoken { get; set; }

        /// <summary>
        /// 支払条件書内明細
        /// </summary>
        IEnumerable<UdtDatJokenDetail> mstJokenDetail { get; set; }

        /// <summary>
        /// 物件情報
        /// </summary>
        UdtBukenInf bukenInf { get; set; }

        /// <summary>
        /// 汎用名称情報
        /// </summary>
        IEnumerable<UdtHanyoNameRet> retHanyoNameList { get; set; }

        /// <summary>
        /// 鏡情報
        /// </summary>
        IEnumerable<UdtKagamiKingakuRet> kagamiKingakuRet { get; set; }

        /// <summary>
        /// 排他有無
        /// </summary>
        public Boolean IsHaitaOn
        {
            // True when SetHaitaAsync got any status other than its _1 value. The Closing handler
            // deletes the lock only while this is true.
            get;
            set;
        }

        /// <summary>
        /// 排他情報一覧
        /// </summary>
        IEnumerable<UdtUchiwakeHaitaRet> usingList { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ioProjectBukenInf"></param>
        # region 新規・修正
        public C031_020_KagamiJoken(UdtIOProjectBukenInf ioProjectBukenInf)
        {
            InitializeComponent();
            // Kept for the whole window lifetime: every service call sends this object or its
            // BUKEN_NO, and setDispNo copies its BUKEN_NO onto every detail row before saving.
            this.ioProjectBukenInf = ioProjectBukenInf;
        }
        # endregion

        #region 画面初期化・表示処理

        /// <summary>
        /// 画面テキスト設定
        /// </summary>
        public override void setWindowText()
        {
            kagami.Header = Display.TAB_KAGAMI;
            title1.Content = Display.TXT_TITLE;
            atena1.Content = Display.TXT_ATENA1;
            atena2.Content = Display.TXT_ATENA2;
            atena3.Content = Display.TXT_ATENA3;
            date.Content = Display.TXT_HIDUKE;
            recalc.Content = Display.BTN_RECALC;
            this.taxSel1Comment.Content = Display.TXT_TAX_INCLUDE;
            this.kaisha1.Content = Display.TXT_KAISHA1;
            this.kaisha2.Content = Display.TXT_KAISHA2;
            this.kaisha3.Content = Display.TXT_KAISHA3;
            this.yakushoku1.Content = Display.TXT_YAKUSHOKU1;
            this.yakushoku2.Content = Display.TXT_YAKUSHOKU2;
            this.daihyo.Content = Display.TXT_DAIHYO;
            preview1.Content = Display.BTN_PREVIEW;
            excel1.Content = Display.BTN_EXCEL;
            pdf1.Content = Display.BTN_PDF;
            print1.Content = Display.BTN_PRINT;
            joken.Header = Display.TAB_JOKEN;
            title2.Content = Display.TXT_TITLE;
            refJoken.Content = Display.BTN_REF_SHIHARAI;
            addJoken.Content = Display.BTN_ADD_SHIHARAI;
            refBeto.Content = Display.BTN_REF_BETO;
            addBeto.Content = Display.BTN_ADD_BETO;
            refSonota.Content = Display.BTN_REF_SONOTA;
            addSonota.Content = Display.BTN_ADD_SONOTA;
            gaiyo.Content = Display.BTN_POST_GAIYO;
            kaiPage.Header = Display.TXT_PAGE_BREAK;
            komoku.Header = Display.TXT_KOMOKU;
            naiyo1.Header = Display.TXT_SPACE;
            naiyo2.Header = Display.TXT_DETAIL;
            shiharai.Header = Display.TXT_SOKATSU_SHIHARAI;
            beto.Header = Display.TXT_SOKATSU_BETO;
            outputKaisha.Content = Display.TXT_OUTPUT_KAISHA;
            preview2.Content = Display.BTN_PREVIEW;
            excel2.Content = Display.BTN_EXCEL;
            pdf2.Content = Display.BTN_PDF;
            print2.Content = Display.BTN_PRINT;
            save.Content = Display.BTN_TMP_SAVE;
            winClose.Content = Display.BTN_CLOSE;

            this.cMenuCopy.Header = Display.BTN_COPY;
            this.cMenuCut.Header = Display.BTN_CUT;
            this.cMenuPaste.Header = Display.BTN_PASTE;
            // Uses the local constant rather than a resource, so the submenu caption matches the
            // item name that searchMitsumoriHani and setJokenDetailDefault use to mark the scope
            // row.
            this.cMenuHani.Header = C_MITSUMORI_HANI;
            this.cMenuAddRow.Header = Display.BTN_ADD_ROW;
            this.cMenuDelRow.Header = Display.BTN_DEL_ROW;
        }

        /// <summary>
        /// 初期表示処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C031_020_Loaded(object sender, RoutedEventArgs e)
        {
            // 物件連携から呼び出した際の物件番号の存在チェック
            K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtBukenInf retBukenInf = null;
            // A property object without a property number stops loading before any service call is
            // made. A null object passes this check.
            if (ioProjectBukenInf != null && ioProjectBukenInf.BUKEN_NO == null)
            {
                System.Windows.MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                                               K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR, MessageBoxButton.OK,
                                               MessageBoxImage.Error);
                Close();
                return;
            }

            #region 画面デフォルトセット処理
            //combobox汎用名称のセット
            bool isSetHanyoCombo = await setUkeoishoComboAsync();
            // Document patterns load first; they only fill the company selector and are not needed
            // by later steps.
            if (!isSetHanyoCombo)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                                       K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                                       MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }
            // The combo lists must be in place before initJoken runs further down, because every
            // default text it writes is the first item of one of these combos.
            isSetHanyoCombo = await setComboAsync();
            if (!isSetHanyoCombo)
            {
                MessageBox.Show(K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                                       K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                                       MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }

            //物件情報を取得する
            retBukenInf = await getBukenInfAsync(ioProjectBukenInf.BUKEN_NO);
            // Null means the property service answered with its _1 status. The caption is
            // concatenated with the message and also passed as the format argument.
            if (retBukenInf == null)
            {
                MessageBox.Show(this,
                        string.Format(K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken
                        + K_ESCOMPASS_CLIENT.Resource.Message.EC000_002, K_ESCOMPASS_CLIENT.Utility.CaptionChangeUtility.PJ_BUKEN_txt_Buken).ToString(),
                                       K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                                       MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }
            // Stored for initJoken and setJokenDetailDefault, which build defaults from it.
            bukenInf = retBukenInf;

            //鏡のマスターデータを取得する
            bool getMstResult = await getKagamiYokoInfoAsync();

            // On success this replaces mstKagami, mstJoken and mstJokenDetail with what the server
            // holds for the property.
            if (!getMstResult)
            {
                MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                                       K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                                       MessageBoxButton.OK, MessageBoxImage.Error);
                Close();
                return;
            }

            #region 汎用名称プルダウンコンボボックスセット処理
            if (ioProjectBukenInf != null)
            {
                //汎用名称プルダウンコンボボックスセット処理
                var setHanyoNameCombo = await setHanyoNameComboAsync();
                // This call fetches code 1 again and only its success is checked; the returned
                // list is not kept.
                if (!setHanyoNameCombo)
                {
                    MessageBox.Show(this, K_ESCOMPASS_CLIENT.Resource.Message.EZ999_003,
                                           K_ESCOMPASS_CLIENT.Resource.Display.DLG_LOAD_ERROR,
                                           MessageBoxButton.OK, MessageBoxImage.Error);
                    Close();
                    return;
                }

                var ret = await getKojiKakakuAsync();
                // An amount lookup failure is shown but does not close the window. The empty array
                // makes setKingaku_Click find no match, so the cover amounts stay as loaded.
                if (ret == null)
                {
                    MessageBox.Show(this,
                        Message.EC031_001,
                        Display.DLG_KAGAMI_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                    kagamiKingakuRet = new UdtKagamiKingakuRet[0];
                }
                else
                    kagamiKingakuRet = ret;
            }
            #endregion

            System.Nullable<CellPosition> setupPosition = null;

            // With no saved conditions, initJoken(false) replaces both mstKagami (discarding any
            // cover just loaded) and mstJoken and builds the 14 default rows. It returns the
            // position of the scope row, which is row index 7, column 3.
            if (mstJoken == null)
            {
                setupPosition = initJoken(false);
            }

            // Reached when saved conditions exist, or when defaults produced no marker. The saved
            // rows are searched for the first item named 見積範囲.
            if (!setupPosition.HasValue)
            {
                setupPosition = searchMitsumoriHani();
            }

            // Bound only now because mstKagami may have been replaced by initJoken just above.
            kagami.DataContext = this.mstKagami;

            // Selects the combo value 1, then applies the matching amounts to the cover once
            // explicitly.
            this.mototei.SelectedValue = 1;
            this.setKingaku_Click(sender, null);

            joken.DataContext = this.mstJoken;
            jokenDetail.ItemsSource = mstJokenDetail;
            // Puts the initial selection on row 0, column 1. insertNewRow and deleteRow read
            // SelectedRanges[0], so a selection must exist.
            jokenDetail.Select(new CellRange(0, 1, 1, 1), SelectionType.MixedMode);

            // Only the row named 見積範囲 is highlighted; when no such row exists nothing is
            // highlighted.
            if (setupPosition.HasValue)
            {
                setPlaceHolder(setupPosition);
            }
            #endregion

            // 表示状態に応じて設定をセットアップ
            setDispState();

            #region 排他チェック処理
            // The lock check runs after all data is bound, so a locked window still shows the
            // loaded content.
            if (this.ioProjectBukenInf != null)
            {
                //排他有無チェック
                bool result = await SetHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);

                // A false result means the lock service returned its _1 status. usingList then
                // holds the lock holders, shown in a modal list after both tabs are disabled and
                // the save button hidden.
                if (!result)
                {
                    //画面を開かせず編集不可に落とす
                    this.kagami.IsEnabled = false;
                    this.joken.IsEnabled = false;
                    this.save.Visibility = Visibility.Collapsed;

                    Z010_010_HaitaInfo hw = new Z010_010_HaitaInfo(this.usingList);
                    hw.Owner = this;
                    hw.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    hw.ShowDialog();
                }
            }
            #endregion

            updateFlg = true;

            // From here on, selecting a company writes the pattern lines into the cover.
            this.IsLoadedEnd = true;
        }

        /// <summary>
        /// 画面コンボボックスマスターデータ取得処理
        /// </summary>
        private async Task<bool> setComboAsync()
        {
            // Pairs each general-name code with the control it fills. A code can feed several
            // controls: 8470 fills three address combos and 8540 fills two expense combos.
            var columnValues = new[]
                {
                    new KeyValuePair<int, ItemsControl>(1,    this.mototei           ),
                    new KeyValuePair<int, ItemsControl>(8460, this.title1Value       ),
                    new KeyValuePair<int, ItemsControl>(8470, this.atena1Value2      ),
                    new KeyValuePair<int, ItemsControl>(8470, this.atena2Value2      ),
                    new KeyValuePair<int, ItemsControl>(8470, this.atena3Value2      ),
                    new KeyValuePair<int, ItemsControl>(8480, this.ichikin           ),
                    new KeyValuePair<int, ItemsControl>(8490, this.kojiKakaku        ),
                    new KeyValuePair<int, ItemsControl>(8500, this.tax               ),
                    new KeyValuePair<int, ItemsControl>(8510, this.taxComment        ),
                    new KeyValuePair<int, ItemsControl>(8520, this.tadashi           ),
                    new KeyValuePair<int, ItemsControl>(8530, this.kisha             ),
                    new KeyValuePair<int, ItemsControl>(8540, this.expense1          ),
                    new KeyValuePair<int, ItemsControl>(8540, this.expense2          ),
                    new KeyValuePair<int, ItemsControl>(8550, this.mitsumoriComment  ),
                    new KeyValuePair<int, ItemsControl>(8560, this.limitComment      ),
                    new KeyValuePair<int, ItemsControl>(8570, this.limitUnit         ),
                    new KeyValuePair<int, ItemsControl>(8580, this.title2Value       ),
                };

            // The request lists each code once, including 8590, which fills no combo and is used
            // only for the right-click submenu below.
            var hanyoNameList = new List<UdtHanyoNamePrm>();
            hanyoNameList.Add(new UdtHanyoNamePrm(1));
            hanyoNameList.Add(new UdtHanyoNamePrm(8460));
            hanyoNameList.Add(new UdtHanyoNamePrm(8470));
            hanyoNameList.Add(new UdtHanyoNamePrm(8480));
            hanyoNameList.Add(new UdtHanyoNamePrm(8490));
            hanyoNameList.Add(new UdtHanyoNamePrm(8500));
            hanyoNameList.Add(new UdtHanyoNamePrm(8510));
            hanyoNameList.Add(new UdtHanyoNamePrm(8520));
            hanyoNameList.Add(new UdtHanyoNamePrm(8530));
            hanyoNameList.Add(new UdtHanyoNamePrm(8540));
            hanyoNameList.Add(new UdtHanyoNamePrm(8550));
            hanyoNameList.Add(new UdtHanyoNamePrm(8560));
            hanyoNameList.Add(new UdtHanyoNamePrm(8570));
            hanyoNameList.Add(new UdtHanyoNamePrm(8580));
            hanyoNameList.Add(new UdtHanyoNamePrm(8590));
            
            #region 汎用マスタ情報を取得する
            // One service call returns the lists for all codes together; the result is kept for
            // later filtering.
            this.retHanyoNameList = await getHanyoNameListAsync(hanyoNameList);
            #endregion

            #region 取得した汎用名称リスト情報をコンボボックスにセットする
            // Null is returned by getHanyoNameListAsync when the service answers with its _1
            // status. The caller then closes the window.
            if (this.retHanyoNameList != null)
            {
                //一覧の名称取得
                foreach (var values in columnValues)
                {
                    // Filters the combined result down to the entries of one code and binds them
                    // as that control's items.
                    var hanyoName = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, values.Key, false);
                    values.Value.ItemsSource = hanyoName;
                }

                // Each entry of code 8590 becomes one submenu item. A click writes that item's
                // text into column 3 of the active grid row.
                var list = BRATEFEN.Utility.HanyoNameUtility.GetHanyoNameList(this.retHanyoNameList, 8590, false);

                foreach (UdtHanyoNameRet it in list)
                {
                    MenuItem cMi = new MenuItem();
                    cMi.Header = it.HANYO_NM;
                    cMi.Click += new RoutedEventHandler(haniSubItem_Click);
                    cMenuHani.Items.Add(cMi);
                }

                // With no entries the submenu stays visible but disabled.
                if (!cMenuHani.HasItems) cMenuHani.IsEnabled = false;

                return true;
            }
            else
            {
                return false;
            }
            #endregion
        }

        /// <summary>
        /// 見積範囲サブメニューのイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void haniSubItem_Click(object sender, RoutedEventArgs e)
        {
            // Column 3 is the cell that setPlaceHolder highlights. A negative ActiveRowIndex,
            // meaning no active row, leaves the grid unchanged.
            MenuItem mi = (MenuItem)sender;
            int r = jokenDetail.ActiveRowIndex;
            if (r < 0) return;

            jokenDetail.Cells[r, 3].Value = CKara(mi.Header);
        }

        /// <summary>
        /// 鏡用工事価格取得
        /// </summary>
        private async Task<IEnumerable<K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType.UdtKagamiKingakuRet>> getKojiKakakuAsync()
        {
            // Posts the whole property object, not only its number, to the amount calculation
            // service.
            var client = Common.Utility.EsHttpClient.Instance;

            // 金額計算問い合わせ先端末命令の発行
            HttpResponseMessage response = await client.SendRequestAsync(
                                                        this,
                                                          "C031_KagamiYokosho.svc/GetKingakuKeisan",
                                                          this.ioProjectBukenInf);

            // The status arrives as a string and is parsed into the service's enum; a string that
            // is not a member name makes Enum.Parse throw.
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KINGAKU_KEISAN)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KINGAKU_KEISAN),
                                                                status) == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KINGAKU_KEISAN.C031_GET_KINGAKU_KEISAN_1)
            {
                //金額計算エラー（その他エラー）
                return null;
            }

            // Any status other than _1 is treated as success. setKingaku_Click later expects
            // exactly one entry per MOTO_TEI_KBN value.
            return
                BRATEFEN.Utility.ServiceUtility.
                  GetResponseObject<IEnumerable<UdtKagamiKingakuRet>>(response);
        }

        /// <summary>
        /// 排他処理
        /// </summary>
        private async Task<bool> SetHaitaAsync(Int32? bukenNo)
        {
            // 排他キー情報を生成する
            var param = new UdtKeyBukenUchiwakePrm();

            // The lock key carries only the property number; UCHIWAKE_NO is left null.
            // DelBukenHaitaAsync builds the same key to remove the lock.
            param.BUKEN_NO = bukenNo;
            param.UCHIWAKE_NO = null;

            //----Webサービス問い合わせ----
            var client = Common.Utility.EsHttpClient.Instance;

            // 問い合わせ先端末命令の発行
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/GetHaitaInfo", param);

            //返ってきたステータスを確認する
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Status _1 is the locked case: the holders are read from the response. Every other
            // status counts as this window having the lock.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_GET_HAITA_INFO.E010_GET_HAITA_INFO_1)
            {
                this.IsHaitaOn = false;
                this.usingList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtUchiwakeHaitaRet>>(response);
            }
            else
            {
                this.IsHaitaOn = true;
            }

            // Returns the flag itself, so true means editing may go on and the lock must be
            // released on closing.
            return this.IsHaitaOn;
        }

        /// <summary>
        /// 鏡用紙情報取得処理
        /// </summary>
        private async Task<bool> getKagamiYokoInfoAsync()
        {
            //鏡情報を取得
            var ws = await getMstDataAsync();

            // Null from getMstDataAsync means its service returned the _1 status.
            if (ws == null)
            {
                return false;
            }

            // Only the cover and conditions parts of the response are kept; mstYoko and
            // mstYokoDetail are not assigned here.
            this.mstKagami = ws.mstKagami;
            this.mstJoken = ws.mstJoken;
            this.mstJokenDetail = ws.mstJokenDetail;

            return true;
        }

        /// <summary>
        /// DBから新規作成に必要なデフォルト値を設定する
        /// </summary>
        /// <param name="kagamiOnly"></param>
        /// <returns> spread用の汎用名称がセットされていた場合の場所</returns>
        private System.Nullable<CellPosition> initJoken(Boolean kagamiOnly)
        {
            //
            // 画面データ部作成
            //
            mstKagami = new UdtMstKagami();
            // Builds a fresh cover object. Texts come from the first item of each combo and from
            // the property info, so setComboAsync and the property fetch must have run first.
            mstKagami.BUKEN_NO                      = bukenInf.BUKEN_NO;
            mstKagami.KAGAMI_TITLE                  = getFirstItemString(title1Value);
            mstKagami.TEISHUTSUSAKI_3               = bukenInf.KENCHIKUNUSHI_NM;
            mstKagami.TEISHUTSUSAKI_DONO_3          = getFirstItemString(atena3Value2);
            // The Japanese calendar makes "gg" print the era name and "yy" the two-digit year
            // within that era, followed by month and day.
            var japaneseCulture = new System.Globalization.CultureInfo("ja-JP");
            japaneseCulture.DateTimeFormat.Calendar = new System.Globalization.JapaneseCalendar();
            mstKagami.TEISHUTSU_HIZUKE              = (bukenInf.SOKATSU_TEISHUTSU_DT == null) ? null 
                                                                                              : bukenInf.SOKATSU_TEISHUTSU_DT.Value.ToString("ggyy年MM月dd日", japaneseCulture);
            mstKagami.MITSUMORI_KG_NM               = getFirstItemString(ichikin);
            mstKagami.KOJI_KG_NM                    = getFirstItemString(kojiKakaku);
            mstKagami.SHOHIZEI_KG_NM                = getFirstItemString(tax);
            mstKagami.KG_TENYURYOKU_FLG             = false;
            mstKagami.KOJI_TENYURYOKU_FLG           = false;
            mstKagami.SHOHIZEI_TENYURYOKU_FLG       = false;
            // The flag ends as null. setKingaku_Click compares its new flag with this value, so
            // after a reset the flag always counts as changed and KEIYAKU_1 is rewritten.
            mstKagami.SHOHIZEI_TENYURYOKU_FLG       = null;
            mstKagami.KEIYAKU_1                     = getFirstItemString(taxComment);
            mstKagami.TADASHI_NM                    = getFirstItemString(tadashi);
            mstKagami.KISHA_NM                      = getFirstItemString(kisha);
            mstKagami.KOJI_1_NM                     = bukenInf.BUKEN_NM_1;
            mstKagami.HI_1_NM                       = getFirstItemString(expense1);
            mstKagami.YUKO_KIKAN_NM                 = getFirstItemString(limitComment);
            // The validity period defaults to the text "1"; the unit comes from the first
            // limitUnit item.
            mstKagami.YUKO_KIKAN                    = C_DEFAULT_YUKO_KIKAN;
            mstKagami.LIMIT_UNIT                    = getFirstItemString(limitUnit);
            mstKagami.MITSUMORI_COMMENT             = getFirstItemString(mitsumoriComment);
            // Creation and update audit fields are copied from the property record, and the
            // conditions header copies them from here.
            mstKagami.CREATE_LOGIN_ID               = bukenInf.CREATE_LOGIN_ID;
            mstKagami.CREATE_DT                     = bukenInf.CREATE_DT;
            mstKagami.CREATE_PG                     = bukenInf.CREATE_PG;
            mstKagami.UPDATE_LOGIN_ID               = bukenInf.UPDATE_LOGIN_ID;
            mstKagami.UPDATE_DT                     = bukenInf.UPDATE_DT;
            mstKagami.UPDATE_PG                     = bukenInf.UPDATE_PG;

            // The cover reset button passes true: the conditions header and rows stay as they are
            // and no marker position is returned.
            if (kagamiOnly)
            {
                return null;
            }

            // A new conditions header. Company-name output defaults to on.
            mstJoken = new UdtDatJoken();
            mstJoken.BUKEN_NO                       = mstKagami.BUKEN_NO;
            mstJoken.JOKEN_TITLE                    = getFirstItemString(title2Value);
            mstJoken.KAISHA_NM_OUTPUT_FLG           = C_DEFAULT_KAISHA_NM_OUTPUT_FLG;
            mstJoken.CREATE_LOGIN_ID                = mstKagami.CREATE_LOGIN_ID;
            mstJoken.CREATE_DT                      = mstKagami.CREATE_DT;
            mstJoken.CREATE_PG                      = mstKagami.CREATE_PG;
            mstJoken.UPDATE_LOGIN_ID                = mstKagami.UPDATE_LOGIN_ID;
            mstJoken.UPDATE_DT                      = mstKagami.UPDATE_DT;
            mstJoken.UPDATE_PG                      = mstKagami.UPDATE_PG;

            // Also replaces mstJokenDetail and returns the position of the default scope row.
            var setupPosition = setJokenDetailDefault();
            return setupPosition;
        }

        /// <summary>
        /// 見積範囲を探す
        /// </summary>
        /// <returns> spread用の汎用名称がセットされていた場合の場所</returns>
        private CellPosition? searchMitsumoriHani()
        {
            // The row index counts items in collection order, so the result matches the grid only
            // while the grid rows follow mstJokenDetail order. The first matching row wins, and
            // the column is always 3.
            int rowIdx = 0;

            foreach (UdtDatJokenDetail det in mstJokenDetail)
            {
                if (det.KOMOKU_NM == C_MITSUMORI_HANI) return new CellPosition(rowIdx, 3);
                rowIdx++;
            }

            return null;
        }

        /// <summary>
        /// 見積範囲セルの強調表示
        /// </summary>
        /// <param name="pos"></param>
        private void setPlaceHolder(CellPosition? pos)
        {
            // A null position does nothing. Otherwise the cell is shaded light green and gets a
            // tip prompting a right-click, which opens the submenu filled in setComboAsync.
            if (pos.HasValue)
            {
                jokenDetail.Cells[pos.Value.Row, pos.Value.Column].Background = new SolidColorBrush(Colors.LightGreen);
                jokenDetail.Cells[pos.Value.Row, pos.Value.Column].ShowCellTip = true;
                jokenDetail.Cells[pos.Value.Row, pos.Value.Column].CellTipContent = "右クリック";
            }
        }

        /// <summary>
        /// DBから新規作成に必要なデフォルト値を設定する
        /// </summary>
        /// <returns> spread用の汎用名称がセットされていた場合の場所</returns>
        private CellPosition? setJokenDetailDefault()
        {
            // Holds the position of the 見積範囲 row, which is always set because row 8 is always
            // built.
            CellPosition? setupPosition = null;
            ObservableCollection<UdtDatJokenDetail> tmp = new ObservableCollection<UdtDatJokenDetail>();

            string paymentStartCond = string.Empty;
            string paymentEndCond = string.Empty;

            // Splits the payment text into lines: the first line is the start condition; the
            // second and every later non-empty line join the end condition with "、". For example
            // "A\r\nB\r\nC\r\n\r\nD" gives "A" and "B、C、D". A null text leaves both empty.
            if (bukenInf.SOKATSU_SHIHARAIJOKEN != null)
            {
                string[] strArray = bukenInf.SOKATSU_SHIHARAIJOKEN.Replace("\r\n", "\n").Split("\n".ToArray());
                if (strArray.Length > 0)
                    paymentStartCond = strArray[0];
                if (strArray.Length > 1)
                    paymentEndCond = strArray[1];
                if (strArray.Length > 2)
                {
                    for (int i = 2; i <= strArray.Length - 1; i++)
                    {
                        if (!string.IsNullOrEmpty(strArray[i]))
                            paymentEndCond += "、" + strArray[i];
                    }
                }
            }

            // Always builds exactly 14 rows. Rows 4 and 6 continue the item above without a name.
            // Rows 7, 9, 11, 13 and 14 are blank, and 10 and 12 are named headings with no detail.
            for (int n = 1; n <= 14; n++)
            { 
                UdtDatJokenDetail det = new UdtDatJokenDetail();
                det.BUKEN_NO = bukenInf.BUKEN_NO;

                switch (n)
                {
                    case 1:
                        det.KOMOKU_NM = K_ESCOMPASS_CLIENT.Resource.Display.SOKATSUHYO_KOJIBASHO;
                        det.JOKEN_DETAIL_1 = bukenInf.KOJIBASHO;
                        break;
                    case 2:
                        det.KOMOKU_NM = "工事期間";
                        // Missing start or end parts are padded with spaces (four for the year,
                        // two for month and day), so with no dates at all it yields "    年  月  "
                        // on each side of the "～".
                        det.JOKEN_DETAIL_1 = Isnull(bukenInf.CHAKO_NEN, "    ") + "年" + Isnull(bukenInf.CHAKO_TSUKI, "  ") + "月" + Isnull(bukenInf.CHAKO_NICHI, "  ") + CKara(bukenInf.CHAKO_NENGAPI_BIKO)
                                             + " ～ " + Isnull(bukenInf.KANSEI_NEN, "    ") + "年" + Isnull(bukenInf.KANSEI_TSUKI, "  ") + "月" + Isnull(bukenInf.KANSEI_NICHI, "  ") + CKara(bukenInf.KANSEI_NENGAPI_BIKO);
                        break;
                    case 3:
                        det.KOMOKU_NM = "御支払条件";
                        det.JOKEN_DETAIL_1 = paymentStartCond;
                        break;
                    case 4:
                        det.JOKEN_DETAIL_1 = paymentEndCond;
                        break;
                    case 5:
                        det.KOMOKU_NM = "工事概要(構造規模)";
                        det.JOKEN_DETAIL_1 = CKaraAppend("", bukenInf.KOZO_KBN_NM_1, "造　")
                                           + CKaraAppend("", bukenInf.KOZO_KBN_NM_2, "造　")
                                           + CKaraAppend("", bukenInf.KOZO_KBN_NM_3, "造　")
                                           + CKaraAppend("地下", CKaraInt(bukenInf.CHIKA_KAI_SU), "階　")
                                           + CKaraAppend("地上", CKaraInt(bukenInf.CHIJO_KAI_SU), "階　")
                                           + CKaraAppend("ＰＨ", CKaraInt(bukenInf.TOYA_KAI_SU), "階　");
                        break;
                    case 6:
                        det.JOKEN_DETAIL_1 = CKaraAppend("延床面積：", CKaraDec(bukenInf.NOBEYUKA_MENSEKI), "m2　")
                                           + CKaraAppend("建築面積：", CKaraDec(bukenInf.KENCHIKU_MENSEKI), "m2　");
                        break;
                    case 8:
                        det.KOMOKU_NM = C_MITSUMORI_HANI;
                        // Row n=8 sits at zero-based index 7, the cell searched by
                        // searchMitsumoriHani and highlighted by setPlaceHolder.
                        setupPosition = new CellPosition(n - 1, 3);
                        break;
                    case 10:
                        det.KOMOKU_NM = "別途工事";
                        break;
                    case 12:
                        det.KOMOKU_NM = "その他";
                        break;
                }

                tmp.Add(det);
            }
            // A new collection replaces the old one, so callers must reassign the grid's
            // ItemsSource for it to show.
            mstJokenDetail = tmp;
            return setupPosition;
        }

        /// <summary>
        /// "CStr"相当
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static string CKara(object expression)
        {
            // Null becomes an empty string; every other helper below builds on this conversion.
            return (expression == null) ? string.Empty : expression.ToString();
        }

        /// <summary>
        /// "CStr(値) + 書式指定"相当
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static string CKaraDec(decimal? expression)
        {
            // Formats with grouping and two decimals; null gives an empty string, so CKaraAppend
            // then omits the whole part.
            return expression == null ? string.Empty : expression.Value.ToString("#,##0.00");
        }

        /// <summary>
        /// "CStr(値) + 書式指定"相当
        /// </summary>
        /// <param name="expression"></param>
        /// <returns></returns>
        private static string CKaraInt(decimal? expression)
        {
            // Formats with grouping and no decimals, so a fractional floor count such as 2.6 is
            // rounded to "3" by the format.
            return expression == null ? string.Empty : expression.Value.ToString("#,##0");
        }

        /// <summary>
        /// "頭文字 + CStr(値) + 末尾文字"相当
        /// </summary>
        /// <param name="head"></param>
        /// <param name="expression"></param>
        /// <param name="tail"></param>
        /// <returns></returns>
        private static string CKaraAppend(string head, object expression, string tail)
        {
            string str =  CKara(expression);
            return string.IsNullOrEmpty(str) ? str : head + str + tail;
        }

        /// <summary>
        /// "Isnull"相当
        /// </summary>
        /// <param name="expression"></param>
        /// <param name="replacement_value"></param>
        /// <returns></returns>
        private static string Isnull(object expression, string replacement_value)
        {
            string str = CKara(expression);
            // Empty text is treated like null, so both are replaced by the padding value.
            return string.IsNullOrEmpty(str) ? replacement_value : str;
        }

        /// <summary>
        /// 改ページ枠線のセット処理
        /// </summary>
        private void setBreakLine()
        {
            // Redraws the bottom border of every grid row from the top, counting rows per page.
            // With no page-break flags the first automatic break lands under row index 15 and the
            // next under row index 32, because the row that reaches the limit takes the break
            // border and is not counted.
            Color borderColor = Colors.Gray;
            BorderLineStyle borderStyle = BorderLineStyle.Thin;
            // 頁番号
            int pageType = 1;
            int rowLimit = 0;

            for (int i = 0; i <= jokenDetail.Rows.Count - 1; i++)
            {
                // Column 1 is the page-break checkbox. An empty cell casts to null and counts as
                // no break.
                var doPageBreak = (bool?)jokenDetail.Rows[i].Cells[1].Value;
                if (i == 0)
                {
                    // 先頭行に改ページは指定をしない
                    doPageBreak = false;
                }
                
                var cr = jokenDetail.Rows[i].ToCellRange();
                // A flagged row gets a blue dash-dot-dot border and restarts the count, and every
                // later page uses the larger limit.
                if (doPageBreak == true)
                {
                    // 指定改ページ
                    rowLimit = 0;
                    jokenDetail.SetBorder(cr, new BorderLine(Colors.Blue, BorderLineStyle.DashDotDot), SetBorderOptions.Bottom);
                    pageType++;
                }
                else
                {
                    //1頁目は15行まで
                    int numPerPage;
                    if (pageType == 1)
                    {
                        numPerPage = C_JOKENDETAIL_ROWS_PER_PAGE;
                    }
                    else
                    {
                        // Every page after the first allows 16 counted rows before an automatic
                        // break.
                        numPerPage = 16;
                    }

                    // An automatic break gets a blue medium dash-dot border; plain rows get a thin
                    // gray one.
                    if (rowLimit >= numPerPage)
                    {
                        // 行数超過で改頁
                        rowLimit = 0; 
                        jokenDetail.SetBorder(cr, new BorderLine(Colors.Blue, BorderLineStyle.MediumDashDot), SetBorderOptions.Bottom);
                        pageType++;
                    }
                    else
                    {
                        rowLimit++;
                        jokenDetail.SetBorder(cr, new BorderLine(borderColor, borderStyle), SetBorderOptions.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// 鏡のコンボの初期化
        /// </summary>
        private static string getFirstItemString(KComboBox combo)
        {
            // Relies on setComboAsync having bound an IEnumerable<UdtHanyoNameRet> as ItemsSource.
            // A combo with no items yields an empty string.
            return combo.HasItems
                ? ((IEnumerable<UdtHanyoNameRet>)combo.ItemsSource).First().HANYO_NM
                : string.Empty;
        }

        #endregion

        #region サービスコール関連

        /// <summary>
        /// 物件情報取得処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<UdtBukenInf> getBukenInfAsync(Int32? bukenNo)
        {
            // 画面で入力された項目から検索条件を組み立てます。
            var client = Common.Utility.EsHttpClient.Instance;

            // 認証情報問い合わせ先端末命令の発行
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                        "C030_BukenUpdate.svc/GetBukenInf",
                                                        bukenNo);

            // 戻り値(ステータス)は文字列で返却されるので、Enumに変換します。
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Status _1 means no property was found; the loader then shows its not-found message.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_GET_BUKEN_INF)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_GET_BUKEN_INF), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C030_GET_BUKEN_INF.C030_GET_BUKEN_INF_1)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<UdtBukenInf>(response);
        }

        /// <summary>
        /// 鏡／用紙情報の取得処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<WsKagamiYokosho> getMstDataAsync()
        {
            var client = Common.Utility.EsHttpClient.Instance;

            // 認証情報問い合わせ先端末命令の発行
            var response = await client.SendRequestAsync(this,
                                                        "C031_KagamiYokosho.svc/GetKagamiYokosho",
                                                        this.ioProjectBukenInf);
            // 戻り値(ステータス)は文字列で返却されるので、Enumに変換します。
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Sends the whole property object and returns the combined cover and conditions data,
            // or null on status _1.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.C031_GET_KAGAMI_YOKOSHO_1)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<WsKagamiYokosho>(response);
        }

        /// <summary>
        /// 原金額項目設定
        /// </summary>
        private void setKingaku_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing until the combo has items, so changes fired while lists load are
            // ignored.
            if (!mototei.HasItems) return;

            int? kbn = (int?)mototei.SelectedValue;

            // Exactly one amount entry must match the selected value. No match, or several, leaves
            // the cover amounts untouched.
            var kagamiKingakuRetList =
                                kagamiKingakuRet
               .Where(K => K.MOTO_TEI_KBN == kbn);

            if (kagamiKingakuRetList.Count() == 1)
            {
                mstKagami.MITSUMORI_KG = kagamiKingakuRetList.First().SOGOKEI_KG;
                mstKagami.KOJI_KG = kagamiKingakuRetList.First().KOJI_KG;
                // Tax is the difference between the total and the construction price, kept as
                // text: totals of 1100000 and 1000000 give "100000".
                mstKagami.SHOHIZEI_KG = (kagamiKingakuRetList.First().SOGOKEI_KG - kagamiKingakuRetList.First().KOJI_KG).ToString();

                // The previous flag is kept so the text fields below are rewritten only when the
                // tax state actually flips.
                var tenyuryoku = mstKagami.SHOHIZEI_TENYURYOKU_FLG;

                decimal val;
                // A zero or unparsable difference is cleared, so equal totals (for example 1000000
                // and 1000000) give "no tax".
                if (decimal.TryParse(mstKagami.SHOHIZEI_KG, out val) == false || val == 0)
                {
                    // 0を入力した場合も消費税なしとして扱う。
                    mstKagami.SHOHIZEI_KG = null;
                }
                
                // No tax: the flag is set and the construction price cleared. When the flag
                // changed, KEIYAKU_1 goes back to the first tax-comment item and both amount
                // captions are blanked.
                if (string.IsNullOrEmpty(mstKagami.SHOHIZEI_KG))
                {
                    // 消費税が空白の時は転嫁フラグを立てる
                    mstKagami.SHOHIZEI_TENYURYOKU_FLG = true;
                    mstKagami.KOJI_KG = null;
                    if (tenyuryoku != mstKagami.SHOHIZEI_TENYURYOKU_FLG)
                    {
                        mstKagami.KEIYAKU_1 = getFirstItemString(taxComment);

                        // 工事価格・消費税の名称を消す
                        mstKagami.KOJI_KG_NM = string.Empty;
                        mstKagami.SHOHIZEI_KG_NM = string.Empty;
                    }
                }
                else
                {
                    // With a tax amount the flag is cleared, and KEIYAKU_1 is emptied only when
                    // the flag changed.
                    mstKagami.SHOHIZEI_TENYURYOKU_FLG = false;
                    if (tenyuryoku != mstKagami.SHOHIZEI_TENYURYOKU_FLG)
                    {
                        mstKagami.KEIYAKU_1 = string.Empty;
                    }
                }
            }
        }

        /// <summary>
        /// 画面の表示状態を設定します。
        /// </summary>
        private void setDispState()
        {
            // At present the display state consists only of the page-break borders.
            setBreakLine();
        }

        /// <summary>
        /// 汎用名称プルダウンコンボボックスセット処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<bool> setUkeoishoComboAsync()
        {
            //----Webサービス問い合わせ----
            var client = Common.Utility.EsHttpClient.Instance;

            // 認証情報問い合わせ先端末命令の発行
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                        "K0N0_HanyoBunsho.svc/GetHanyoBunsho",
                                                        Ukeoisha);

            // 戻り値(ステータス)は文字列で返却されるので、Enumに変換します。
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Status _1 makes the load fail. Any other status goes on to read the pattern records
            // for the document type passed to the service.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.K0N0_GET_HANYO_BUNSHO.K0N0_GET_HANYO_BUNSHO_1)
            {
                return false;
            }

            var rcdList = BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoBunshoRet>>(response);

            // Both lists are rebuilt on every pass, so the final values come from the document
            // type of the last record. Headers are records with LINE_NO below zero, and their text
            // lines have LINE_NO of zero or more.
            foreach (var shubetsu in rcdList)
            {
                this.bunshoPatternList = rcdList
                    .Where(x => x.BUNSHO_SHUBETSU_KBN == shubetsu.BUNSHO_SHUBETSU_KBN
                             && x.BUNSHO_PATTERN_KBN > -1
                             && x.LINE_NO < 0)
                    .OrderBy(x => x.BUNSHO_PATTERN_KBN)
                    .ToArray();

                this.bunshoPatternDetailList = rcdList
                    .Where(x => x.BUNSHO_SHUBETSU_KBN == shubetsu.BUNSHO_SHUBETSU_KBN
                             && x.BUNSHO_PATTERN_KBN > -1
                             && x.LINE_NO > -1)
                    .OrderBy(x => x.BUNSHO_PATTERN_KBN)
                    .ThenBy(x => x.LINE_NO)
                    .ToArray();
            }
            // Only the pattern headers feed the company selector; their lines wait in
            // bunshoPatternDetailList until a selection is made.
            this.kaishaSel.ItemsSource = this.bunshoPatternList;

            return true;
        }

        /// <summary>
        /// 会社選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ukeoiList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //読込みが終ってからの呼び出しにする
            if (!this.IsLoadedEnd) return;

            // A cleared selection (index -1) leaves the cover's company lines as they are.
            if (this.kaishaSel.HasItems && this.kaishaSel.SelectedIndex > -1)
            {
                var patternKbn = ((UdtHanyoBunshoRet)this.kaishaSel.SelectedItem).BUNSHO_PATTERN_KBN;

                // Picks the text lines of the selected pattern in LINE_NO order.
                var details = this.bunshoPatternDetailList
                    .Where(x => x.BUNSHO_PATTERN_KBN == patternKbn
                             && x.BUNSHO_PATTERN_KBN > -1
                             && x.LINE_NO > -1)
                    .OrderBy(x => x.BUNSHO_PATTERN_KBN)
                    .ThenBy(x => x.LINE_NO)
                    .ToArray();

                // 受注者情報をセットしなおし（毎回Nullから入れる）
                this.mstKagami.UKEOISHA_1 = null;
                this.mstKagami.UKEOISHA_2 = null;
                this.mstKagami.UKEOISHA_3 = null;
                this.mstKagami.UKEOISHA_4 = null;
                this.mstKagami.UKEOISHA_5 = null;
                this.mstKagami.UKEOISHA_6 = null;

                //受注者が明細の分だけセット
                int counter = 1;
                // Lines fill UKEOISHA_1 to UKEOISHA_6 in order. A pattern with 8 lines fills all
                // six and drops the last two, and one with 3 lines leaves fields 4 to 6 null.
                foreach (var item in details)
                {
                    switch (counter)
                    {
                        case 1: this.mstKagami.UKEOISHA_1 = item.BUNSHO_DETAIL; break;
                        case 2: this.mstKagami.UKEOISHA_2 = item.BUNSHO_DETAIL; break;
                        case 3: this.mstKagami.UKEOISHA_3 = item.BUNSHO_DETAIL; break;
                        case 4: this.mstKagami.UKEOISHA_4 = item.BUNSHO_DETAIL; break;
                        case 5: this.mstKagami.UKEOISHA_5 = item.BUNSHO_DETAIL; break;
                        case 6: this.mstKagami.UKEOISHA_6 = item.BUNSHO_DETAIL; break;
                        default: break;
                    }
                    counter++;
                }
            }
        }

        /// <summary>
        /// 汎用名称プルダウンコンボボックスセット処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<bool> setHanyoNameComboAsync()
        {
            // Requests only code 1 and reports success; the returned list is not kept.
            var ret = await getHanyoNameListAsync(new List<UdtHanyoNamePrm>() { new UdtHanyoNamePrm(1) });

            return ret != null;
        }

        /// <summary>
        /// 汎用名称取得処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IList<UdtHanyoNamePrm> hanyoNameList)
        {
            // 画面で入力された項目から検索条件を組み立てます。
            WsHanyoMeisho data = new WsHanyoMeisho();
            data.HanyoMeishoList = hanyoNameList;
            // The option code from KengenUtility goes with every general-name request.
            data.OptionCd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();

            var client = Common.Utility.EsHttpClient.Instance;

            // 認証情報問い合わせ先端末命令の発行
            HttpResponseMessage response = await client.SendRequestAsync(this,
                "Z010_HanyoName.svc/GetHanyoNameList", data);

            // 戻り値(ステータス)は文字列で返却されるので、Enumに変換します。
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Status _1 gives null, which every caller treats as a load failure.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.Z010_GET_HANYO_NAME_LIST_1)
            {
                return null;
            }

            return BRATEFEN.Utility.ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(response);
        }

        /// <summary>
        /// 画面クローズ時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void C031_020_Closing(object sender, CancelEventArgs e)
        {
            //初期生成した排他を解除
            if (this.IsHaitaOn)
            {
                // Runs only when the lock check succeeded, using the same property number the lock
                // was taken with.
                await DelBukenHaitaAsync(this.ioProjectBukenInf.BUKEN_NO);
            }
        }

        /// <summary>
        /// 物件排他削除
        /// </summary>
        public async Task<bool> DelBukenHaitaAsync(Int32? bukenNo)
        {
            // 排他キー情報を生成する
            var param = new UdtKeyBukenUchiwakePrm();

            param.BUKEN_NO = bukenNo;
            param.UCHIWAKE_NO = null;

            //----Webサービス問い合わせ----
            var client = Common.Utility.EsHttpClient.Instance;

            // 問い合わせ先端末命令の発行
            var response = await client.SendRequestAsync(this, "E010_Mitsumori.svc/DelHaitaInfo", param);

            //返ってきたステータスを確認する
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);

            // Unlike the other calls, success is recognised only by status _0; every other status
            // returns false.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.E010_DEL_HAITA_INFO.E010_DEL_HAITA_INFO_0)
            {
                return true;
            }

            return false;
        }

        #endregion

        #region 鏡タブ

        /// <summary>
        /// 鏡用紙初期化ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setJokenDefault_Click(object sender, RoutedEventArgs e)
        {
            // Confirms before discarding the rows; Cancel leaves everything as is.
            var r = MessageBox.Show(
                "入力内容を破棄しますがよろしいですか？",
                Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Warning);

            if (r != MessageBoxResult.OK) return;

            // Detaches the grid, rebuilds the 14 default rows, rebinds, restores the initial
            // selection and highlights the new scope cell. The conditions header is left
            // unchanged.
            jokenDetail.ItemsSource = null;
            var setupPosition = setJokenDetailDefault();
            jokenDetail.ItemsSource = mstJokenDetail;
            jokenDetail.Select(new CellRange(0, 1, 1, 1), SelectionType.MixedMode);
            setPlaceHolder(setupPosition);
        }

        /// <summary>
        /// 鏡初期化ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void setKagamiDefault_Click(object sender, RoutedEventArgs e)
        {
            var r = MessageBox.Show(
                "入力内容を破棄しますがよろしいですか？",
                Display.DLG_WARNING, MessageBoxButton.OKCancel, MessageBoxImage.Warning);

            if (r != MessageBoxResult.OK) return;

            // initJoken(true) swaps in a new cover object, so the binding is dropped and
            // reattached. The amounts for the current combo value are applied again, but the
            // company lines are not, so they start empty.
            kagami.DataContext = null;
            initJoken(true);
            kagami.DataContext = mstKagami;
            this.setKingaku_Click(sender, null);
        }

        /// <summary>
        /// 登録ボタン押下時処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            //値のチェック
            if (!checkNumTextBoxesValue())
            {
                // Numeric text boxes are validated before any service call.
                MessageBox.Show(Message.EZ999_002, Display.DLG_INPUT_ERROR, MessageBoxButton.OK, MessageBoxImage.Warning);
                return;
            }

            var ret = await updateData();

            if (ret == SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Success)
            {
                // Only the save button shows the success message; output buttons call this handler
                // too and stay silent on success.
                if (sender == this.save)
                {
                    MessageBox.Show(Message.IC031_001, Display.DLG_KAGAMI_YOKOSHO, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            else
            {
                // A failed write shows an error whichever button started it.
                MessageBox.Show(Message.EC031_002,
                    Display.DLG_KAGAMI_YOKOSHO_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// 数字のテキストボックス内チェックを一括で行う。
        /// </summary>
        /// <returns></returns>
        private bool checkNumTextBoxesValue()
        {
            // Stops at the first box whose CheckValue fails.
            var list = new[]{ this.kingaku, this.kojiKakakuValue, this.taxValue};

            foreach (var tb in list)
            {
                if (!tb.CheckValue())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// 画面登録（更新）処理
        /// </summary>
        /// <returns>true:成功 false:失敗</returns>
        protected async override Task<SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT> updateData()
        {
            // *******************************
            // 鏡用紙情報の更新サービスを呼び出します。
            // *******************************
            // パラメータをセットする
            var ws = new WsKagamiYokosho();
            ws.mstKagami = this.mstKagami;
            ws.mstYoko = this.mstYoko;
            ws.mstYokoDetail = this.mstYokoDetail;
            ws.mstJoken = this.mstJoken;

            // 明細の表示NO・未設定項目を整えておく
            this.setDispNo();
            // Rows are renumbered and normalised before being attached, so the server receives
            // grid order and no empty strings.
            ws.mstJokenDetail = this.mstJokenDetail;
            ws.ioProjectBukenInf = this.ioProjectBukenInf;

            //更新情報コールを行う

            var retResult = await updateAllTogetherKagamiYokoshoAsync(ws);

            // Maps the boolean result onto the shared result enum that ok_Click compares against.
            return retResult == true ? SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Success : SYMETEC_COMMON_LIB.Constant.CommonConstant.RESULT.Error;
        }

        /// <summary>
        /// 鏡／用紙更新処理
        /// </summary>
        /// <page name="なし"></page>
        /// <return>物件情報</returns>
        private async Task<bool> updateAllTogetherKagamiYokoshoAsync(WsKagamiYokosho kagamiYokosho)
        {
            var client = Common.Utility.EsHttpClient.Instance;

            // 認証情報問い合わせ先端末命令の発行
            HttpResponseMessage response = await client.SendRequestAsync(this,
                                                        "C031_KagamiYokosho.svc/WriteKagamiYokosho",
                                                        kagamiYokosho);

            // 戻り値(ステータス)は文字列で返却されるので、Enumに変換します。
            string status = BRATEFEN.Utility.ServiceUtility.GetStatus(response);
            // Status _1 is a failed write; every other status counts as success.
            if ((K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO)Enum.Parse(typeof(K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO), status)
                == K_ESCOMPASS_COMMON_LIB.Constant.ServiceStatusConstant.C031_WRITE_KAGAMI_YOKOSHO.C031_WRITE_KAGAMI_YOKOSHO_1)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面クローズ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Closing raises the Closing handler, which releases the lock when this window holds
            // it.
            this.Close();
        }

        /// <summary>
        /// 鏡印刷ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelPrint_Click(object sender, RoutedEventArgs e)
        {
            // Cover output asks for confirmation when no tax amount is set, then saves.
            if (!chkShohizeiExists()) return;

            ok_Click(sender, e);
            // The output window receives this window's cover object, selects its cover tab and
            // runs its own Excel handler.
            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);
            form.setmstKagami(mstKagami);

            form.kagamiTab.IsSelected = true;

            form.excelPrint_Click(sender, e);
        }

        /// <summary>
        /// 鏡印刷ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print_Click(object sender, RoutedEventArgs e)
        {
            if (!chkShohizeiExists()) return;

            ok_Click(sender, e);
            // Same path as Excel output, ending in the output window's print handler.
            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);
            form.setmstKagami(mstKagami);

            form.kagamiTab.IsSelected = true;

            form.print_Click(sender, e);
        }

        /// <summary>
        /// 鏡プレビューボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preview_Click(object sender, RoutedEventArgs e)
        {
            // Preview skips the missing-tax question that the other cover outputs ask.
            ok_Click(sender, e);
            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);
            form.setmstKagami(mstKagami);

            form.kagamiTab.IsSelected = true;

            form.preview_Click(sender, e);
        }

        /// <summary>
        /// 消費税が空白で未確認で出力しようとしていないか確認
        /// </summary>
        /// <returns></returns>
        private bool chkShohizeiExists()
        {
            // A non-empty tax passes silently; otherwise only OK in the question allows output.
            if (!string.IsNullOrEmpty(this.mstKagami.SHOHIZEI_KG)) return true;

            var r = MessageBox.Show(
                                    "消費税が入力されていません。出力してよろしいですか？",
                                    Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Question);

            if (r == MessageBoxResult.OK) return true;

            return false;
        }

        #endregion

        #region 支払条件・一般施工条件

        /// <summary>
        /// 表示NOセット
        /// </summary>
        private void setDispNo()
        {
            // 表示NOをSPREAD上の行Indexに合わせて振りなおす
            for (int i = 0; i <= jokenDetail.Rows.Count - 1; i++)
            {
                // Column 0 receives the zero-based row position, so saved order follows the grid's
                // current order.
                jokenDetail.Rows[i].Cells[0].Value = i;
            }

            // Null flags become false, and empty or whitespace-only texts and item names become
            // null, so blank values are stored as null.
            foreach (var det in this.mstJokenDetail)
            {
                det.BUKEN_NO = ioProjectBukenInf.BUKEN_NO;

                if (!det.BETO_FLG.HasValue)
                    det.BETO_FLG = false;

                if (!det.PAGE_BREAK_FLG.HasValue)
                    det.PAGE_BREAK_FLG=false;

                if (!det.SHIHARAI_FLG.HasValue)
                    det.SHIHARAI_FLG=false;

                // 詳細内容の空文字は登録しない
                if (string.IsNullOrEmpty(det.JOKEN_DETAIL_1) || string.IsNullOrWhiteSpace(det.JOKEN_DETAIL_1))
                    det.JOKEN_DETAIL_1 = null;

                if(string.IsNullOrEmpty(det.JOKEN_DETAIL_2) || string.IsNullOrWhiteSpace(det.JOKEN_DETAIL_2))
                    det.JOKEN_DETAIL_2 = null;

                // 項目名の空文字は登録しない
                if (string.IsNullOrEmpty(det.KOMOKU_NM) || string.IsNullOrWhiteSpace(det.KOMOKU_NM))
                    det.KOMOKU_NM = null;
            }
        }

        /// <summary>
        /// PDF保存ボタン押下時の処理を定義します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pdfPrint_Click(object sender, RoutedEventArgs e)
        {
            // PDF output of the cover follows the same check, save and handover as the other cover
            // outputs.
            if (!chkShohizeiExists()) return;

            ok_Click(sender, e);
            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);
            form.setmstKagami(mstKagami);

            form.kagamiTab.IsSelected = true;

            form.pdfPrint_Click(sender, e);
        }

        /// <summary>
        /// 条件書印刷ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void excelPrint2_Click(object sender, RoutedEventArgs e)
        {
            ok_Click(sender, e);
            // Conditions output renumbers and normalises the rows again after the save, so the
            // output window sees the same values as the server.
            setDispNo();

            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);

            // The output window receives the header and row objects themselves and selects its
            // conditions tab.
            form.setmstJokensho(mstJoken, mstJokenDetail);
            form.yokoshoTab.IsSelected = true;

            form.excelPrint_Click(sender, e);
        }

        /// <summary>
        /// 条件書印刷ボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void print2_Click(object sender, RoutedEventArgs e)
        {
            // Same path as the conditions Excel output, ending in print.
            ok_Click(sender, e);
            setDispNo();

            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);

            form.setmstJokensho(mstJoken, mstJokenDetail);
            form.yokoshoTab.IsSelected = true;

            form.print_Click(sender, e);
        }

        /// <summary>
        /// 条件書プレビューボタン押下時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void preview2_Click(object sender, RoutedEventArgs e)
        {
            // Same path as the conditions Excel output, ending in preview.
            ok_Click(sender, e);
            setDispNo();

            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);

            form.setmstJokensho(mstJoken, mstJokenDetail);
            form.yokoshoTab.IsSelected = true;

            form.preview_Click(sender, e);
        }

        /// <summary>
        /// PDF保存ボタン押下時の処理を定義します。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pdfPrint2_Click(object sender, RoutedEventArgs e)
        {
            // Same path as the conditions Excel output, ending in PDF output.
            ok_Click(sender, e);
            setDispNo();

            var form = new C031_010_HyoShiKagami(ioProjectBukenInf);

            //元データを渡して出力
            form.setmstJokensho(mstJoken, mstJokenDetail);
            form.yokoshoTab.IsSelected = true;

            form.pdfPrint_Click(sender, e);
        }

        private void cMenuCopy_Click(object sender, RoutedEventArgs e)
        {
            // The grid's own edit commands act on its current selection.
            jokenDetail.EditCommands.Copy.Execute(null);
        }

        private void cMenuCut_Click(object sender, RoutedEventArgs e)
        {
            jokenDetail.EditCommands.Cut.Execute(null);
        }

        private void cMenuPaste_Click(object sender, RoutedEventArgs e)
        {
            jokenDetail.EditCommands.Paste.Execute(null);
        }

        private void cMenuAddRow_Click(object sender, RoutedEventArgs e)
        {
            // Inserts as many blank rows as are selected, above the selection.
            insertNewRow();
        }

        private void cMenuDelRow_Click(object sender, RoutedEventArgs e)
        {
            // Removes the selected rows.
            deleteRow();
        }

        private void insertNewRow()
        {
            // Uses only the first selected range. With rows 3 and 4 selected, two blank rows are
            // appended, committed and each moved to index 3, so the former rows 3 and 4 move to 5
            // and 6.
            int idx = jokenDetail.SelectedRanges[0].Row;
            int cnt = jokenDetail.SelectedRanges[0].RowCount;
            if (idx < 0 || cnt < 0) return;

            for (int i = 0; i < cnt; i++)
            {
                Row rt = jokenDetail.Rows.AddNew();
                jokenDetail.Rows.CommitNew();
                jokenDetail.Rows.Move(rt.Index, idx, 1);
            }
            // Inserting shifts later rows, so every page border is recomputed.
            setBreakLine();
        }

        /// <summary>
        /// spread行追加
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                    // Pressing Down on the last row commits the edit, appends a row and scrolls to
                    // keep the active cell visible; elsewhere the key behaves normally.
                    if (jokenDetail.ActiveCell.Position.Row == jokenDetail.Rows.Count - 1)
                    {
                        jokenDetail.CommitCellEdit(true);
                        jokenDetail.Rows.AddNew();
                        jokenDetail.Rows.CommitNew();
                        jokenDetail.ShowCell(jokenDetail.ActiveCell.Position.Row, jokenDetail.ActiveCell.Position.Column, VerticalPosition.Bottom, HorizontalPosition.Right);
                        setBreakLine();
                    }
                    break;
            }
        }

        /// <summary>
        /// ページ枠線spread用処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void spread_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Only an edit in the page-break column changes page layout, so other edits skip the
            // redraw.
            if (e.CellPosition.ColumnName == kaiPage.Name)
            {
                setBreakLine();
            }
        }

        private void deleteRow()
        {
            // Uses the first selected range and its row count.
            int idx = jokenDetail.SelectedRanges[0].Row;
            int cnt = jokenDetail.SelectedRanges[0].RowCount;
            if (idx < 0 || cnt < 0) return;

            // The trailing new-entry row is excluded from deletion. Selecting rows 5 to 7 with row
            // 7 as that row removes only 5 and 6, and selecting only that row removes nothing.
            Row r = jokenDetail.Rows[idx + cnt - 1];
            if (r.IsNewRow)
            {
                if (cnt == 1) return;
                cnt--;
            }

            jokenDetail.Rows.Remove(idx, cnt);
            setBreakLine();
        }

        /// <summary>
        /// 支払条件　spreadセルに文章パターンマスタの内容を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstSansho_Click(object sender, RoutedEventArgs e)
        {
            // Reference mode for the payment-conditions document type (1), with lines joined by a
            // newline.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_SHIHARAI_JOKEN;
            vm.RefFlg = true;
            vm.TargetBunshoShubetsuKbn = 1;
            vm.JoinStr = "\n";
            vm.DefaultCombo2 = true;
            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();

            // A non-blank selection is inserted into column 3 without numbering.
            if (string.IsNullOrWhiteSpace(vm.SelectStr) == false)
            {
                setMongonToJokenDetail(vm.SelectStr, vm.JoinStr, false);
            }
        }

        /// <summary>
        /// 条件書明細データにDBの内容を登録する
        /// </summary>
        /// <param name="SelectStr"></param>
        /// <param name="separator"></param>
        /// <param name="useKoban"></param>
        private void setMongonToJokenDetail(string SelectStr, string separator, bool useKoban)
        {
            // Splits on each character of the separator and reverses the pieces. Each piece but
            // the last is written into a row inserted at the selection's row, pushing earlier ones
            // down, so the lines end up in their original order.
            string[] strArray = SelectStr.Split(separator.ToCharArray());
            Array.Reverse(strArray);

            int rowIdx = jokenDetail.SelectedRanges[0].Row;
            // Insertion starts one row below the selected row, unless the selected row is the
            // new-entry row.
            if (jokenDetail.Rows[rowIdx].IsNewRow == false) rowIdx++;

            // Selects a single cell in column 4, so insertNewRow adds exactly one row per call.
            jokenDetail.Select(new CellRange(rowIdx, 4, 1, 1), SelectionType.MixedMode);
            for (int n = 0; n <= (strArray.Length - 1); n++)
            {
                int setRow;
                if (n != strArray.Length - 1)
                {
                    insertNewRow();
                    setRow = jokenDetail.SelectedRanges[0].Row;
                }
                else
                {
                    // The last piece handled, which is the first line of the text, goes one row
                    // above the selection rather than into a new row.
                    setRow = jokenDetail.SelectedRanges[0].Row - 1;
                }

                if (useKoban)
                {
                    // Numbered mode: with three lines the first gets "1." and the third "3." in
                    // column 3, and the text goes to column 4. Without numbering the text goes to
                    // column 3 and column 4 is cleared.
                    jokenDetail.Cells[setRow, 3].Value = (strArray.Length - n).ToString() + ".";
                    jokenDetail.Cells[setRow, 4].Value = strArray[n];
                }
                else
                {
                    jokenDetail.Cells[setRow, 3].Value = strArray[n];
                    jokenDetail.Cells[setRow, 4].Value = null;
                }
            }
        }

        /// <summary>
        /// 別途工事　spreadセルに文章パターンマスタの内容を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstSansho2_Click(object sender, RoutedEventArgs e)
        {
            // Reference mode for document type 2, inserted with numbering.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_BETO_KOJI;
            vm.RefFlg = true;
            vm.TargetBunshoShubetsuKbn = 2;
            vm.JoinStr = "\n";
            vm.DefaultCombo2 = true;
            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();

            if (string.IsNullOrWhiteSpace(vm.SelectStr) == false)
            {
                setMongonToJokenDetail(vm.SelectStr, vm.JoinStr, true);
            }
        }

        /// <summary>
        /// その他　spreadセルに文章パターンマスタの内容を表示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstSansho3_Click(object sender, RoutedEventArgs e)
        {
            // Reference mode for document type 3, inserted with numbering and without the
            // DefaultCombo2 setting.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_OTHER;
            vm.RefFlg = true;
            vm.TargetBunshoShubetsuKbn = 3;
            vm.JoinStr = "\n";
            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();

            if (string.IsNullOrWhiteSpace(vm.SelectStr) == false)
            {
                setMongonToJokenDetail(vm.SelectStr, vm.JoinStr, true);
            }
        }

        /// <summary>
        /// 本邸有無の選択時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mototeiList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changing the combo reapplies the matching amounts and tax state to the cover.
            setKingaku_Click(sender, e);
        }

        /// <summary>
        /// 支払条件　文章パターンマスタ登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstTsuiki_Click(object sender, RoutedEventArgs e)
        {
            // Registration mode: the selected grid lines are offered as new text for document type
            // 1.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_SHIHARAI_JOKEN;
            vm.RefFlg = false;
            vm.TargetBunshoShubetsuKbn = 1;
            vm.JoinStr = "\n";
            vm.AppendFlg = true;
            vm.AppendHanyoBunsho = getAppend(true);
            vm.DefaultCombo2 = true;

            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();
        }

        private ObservableCollection<UdtHanyoBunshoRet> getAppend(bool useKoban)
        {
            // True reads column 3, where mstSansho_Click places payment text; false reads column
            // 4, where the numbered inserts place their text.
            int targetColumn;    // 対象列（1行目）
            if (useKoban)
            {
                targetColumn = 3;
            }
            else
            {
                targetColumn = 4;
            }

            var ret = new ObservableCollection<UdtHanyoBunshoRet>();

            // One record per selected row, holding that cell's displayed text. Rows 2 to 4
            // selected give three records.
            for (int r = 0; r <= jokenDetail.SelectedRanges[0].RowCount - 1; r++)
            {
                string value = jokenDetail.Cells[jokenDetail.SelectedRanges[0].Row + r, targetColumn].Text;
                var t = new UdtHanyoBunshoRet();
                t.BUNSHO_DETAIL = value;
                ret.Add(t);
            }
            return ret;
        }

        /// <summary>
        /// 別途工事　文章パターンマスタ登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstTsuiki2_Click(object sender, RoutedEventArgs e)
        {
            // Registration for document type 2 from column 4 of the selected rows.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_BETO_KOJI;
            vm.RefFlg = false;
            vm.TargetBunshoShubetsuKbn = 2;
            vm.JoinStr = "\n";
            vm.AppendFlg = true;
            vm.AppendHanyoBunsho = getAppend(false);
            vm.DefaultCombo2 = true;

            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();
        }

        /// <summary>
        /// その他　文章パターンマスタ登録
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mstTsuiki3_Click(object sender, RoutedEventArgs e)
        {
            // Registration for document type 3 from column 4, without the DefaultCombo2 setting.
            var vm = new VmBunshoMasterRefAndEdit();
            vm.WindowTitle = Display.TXT_OTHER;
            vm.RefFlg = false;
            vm.TargetBunshoShubetsuKbn = 3;
            vm.JoinStr = "\n";
            vm.AppendFlg = true;
            vm.AppendHanyoBunsho = getAppend(false);

            var frm = new C030_011_BunshoMasterRefAndEdit(vm);

            frm.Owner = this;
            frm.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            frm.ShowDialog();
        }

        /// <summary>
        /// フォーカス取得時の全選択防止処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void kojiGaiyo_GotFocus(object sender, RoutedEventArgs e)
        {
            // Setting the selection length to zero on the focused text box stops its existing text
            // from being selected.
            if (e.OriginalSource != null && e.OriginalSource is TextBox)
            {
                ((TextBox)e.OriginalSource).SelectionLength = 0;
            }
        }

        #endregion

    }
}
