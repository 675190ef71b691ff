/*
 * Code-behind for a dialog that applies character recognition again to the detail rows selected in
 * the owning E010_MitsumoriPanel and writes the service's answer back into that panel's spread. On
 * load, getGakushuKaishaList fills the company list, with a blank first entry that means "none".
 * OK runs applyCharRecog. It builds the request through makeParmeter, which calls getMeisaiKeys
 * and getUwagakiPrms, then posts it to SetApplyCharRecog. It then matches the returned rows with
 * getBuzaiRec and hands them to one of two overwrite methods, depending on which spread is
 * visible. getMeisaiKeys stores SelectedRanges and, in the two-part view, indexValuePair, which
 * buzaiOverWrite later reads, so the keys must be collected before the overwrite runs.
 */
using Infragistics.Controls.Charts;
using Infragistics.Windows.Ribbon;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media.Animation;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using GrapeCity.Windows.SpreadGrid;
using K_ESCOMPASS_COMMON_LIB.Constant;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E140_010_CharRecogReapplication : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// E010画面
        /// </summary>
        private E010_MitsumoriPanel mitsumoriPanel { get; set; }

        /// <summary>
        /// VMクラス
        /// </summary>
        private VmCharRecogReapplication vm { get; set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mWindow">メインWindow</param>
        public E140_010_CharRecogReapplication(E010_MitsumoriPanel mWindow)
        {
            // InitializeComponent loads the XAML markup, so it has to run first; the view model is
            // then taken from the DataContext set there, and the as cast leaves vm null if the
            // DataContext is of another type.
            this.InitializeComponent();
            this.vm = this.DataContext as VmCharRecogReapplication;
            // The owning panel supplies the branch code, property information, spreads, selection
            // and overwrite button settings used by every later step, and it receives the
            // overwritten rows.
            this.mitsumoriPanel = mWindow;
        }

        /// <summary>
        /// 表示文言の設定
        /// </summary>
        public override void setWindowText()
        {
            // Copies captions, the explanatory text and button labels from Resource.Display into
            // the view model; nothing here reads the owning panel.
            this.vm.Title = Resource.Display.WIN_E140_010;
            this.vm.ExplanatoryText = Resource.Display.TXT_REAPPLY_EXPLANATORY;
            this.vm.ChooseCompanyText = Resource.Display.TXT_CHOOSE_COMPANY;
            this.vm.MeisaiGakushuMasterText = Resource.Display.TXT_MEISAI_GAKUSHU_MASTER;
            this.vm.CharRecogReapplicationText = Resource.Display.TXT_CHAR_RECOG_REAPPLICATION_MASTER;
            this.vm.RegisteredCompanyName = Resource.Display.TXT_REGISTERED_COMPANY_NAME;
            this.vm.Ok = Resource.Display.BTN_OK;
            this.vm.Cancel = Resource.Display.BTN_CANCEL;
        }

        /// <summary>
        /// Loadedイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // コンボボックスの中身を入れる。
            await this.getGakushuKaishaList();
        }

        /// <summary>
        /// WebServiceで会社名一覧を取得し、画面クラスにセットする。
        /// </summary>
        /// <returns>正常終了かどうか</returns>
        private async Task<bool> getGakushuKaishaList()
        {
            // Asks the E120 service for the registered companies of the property's SHITEN_CD, and
            // on NORMAL_END with at least one row puts them into the view model behind a blank
            // first entry.
            var http = EsHttpClient.Instance;

            HttpResponseMessage response = await http.SendRequestAsync(this,
                "E120_MeisaiGakushuToroku.svc/GetMeisaiGakushuKaishaList",
                mitsumoriPanel.BukenInfo.SHITEN_CD);

            // The status text is parsed into the E120_GET_MEISAI_GAKUSHU_KAISHA_LIST enum;
            // Enum.Parse throws ArgumentException for text that names no member, and any member
            // other than NORMAL_END returns false without touching the list.
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST)Enum.Parse(typeof(ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST),
                status)
                == ServiceStatusConstant.E120_GET_MEISAI_GAKUSHU_KAISHA_LIST.NORMAL_END)
            {
                var res = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiGakushuKaishaRet>>(response);
                if (res.Any())
                {
                    // 取得した集合オブジェクトを画面クラスにセットする
                    this.vm.RegisteredCompanyNameList = new ObservableCollection<UdtMeisaiGakushuKaishaRet>(res);
                    // The entry with a null TOROKU_KAISHA_NO and an empty name is put at index 0
                    // so either selection can stand for no company, which ok_Click tests by the
                    // null number; e.g. a service list of two companies becomes three entries, the
                    // blank one first.
                    this.vm.RegisteredCompanyNameList.Insert(0,
                        new UdtMeisaiGakushuKaishaRet
                        {
                            TOROKU_KAISHA_NO = null,
                            TOROKU_KAISHA_NM = string.Empty,
                        });

                    // Both selections start on the blank entry, so until the user picks a company
                    // both numbers sent by makeParmeter are null.
                    this.vm.SelectedCompanyForCharRecogReapply = this.vm.RegisteredCompanyNameList.First();
                    this.vm.SelectedCompanyForMeisaiGakushu = this.vm.RegisteredCompanyNameList.First();
                }
                else
                {
                    // An empty result replaces the list with an empty collection and leaves the
                    // two selections as they were.
                    this.vm.RegisteredCompanyNameList = new ObservableCollection<UdtMeisaiGakushuKaishaRet>();
                    return false;
                }
            }
            else
            { return false; }
            // True only for NORMAL_END with a non-empty list; the Loaded handler awaits this but
            // does not use the value.
            return true;
        }

        /// <summary>
        /// OKボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private async void ok_Click(object sender, RoutedEventArgs e)
        {
            // 変数
            string message;

            // 会社が両方とも未選択だったら処理しない。
            if (this.vm.SelectedCompanyForCharRecogReapply.TOROKU_KAISHA_NO == null &&
                this.vm.SelectedCompanyForMeisaiGakushu.TOROKU_KAISHA_NO == null)
            {
                // エラーメッセージ文言
                message = Resource.Message.EE140_002;
                // At least one of the two companies must be chosen; when both are on the blank
                // entry a warning is shown and the dialog stays open with no request sent.
                MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                return;
            }

            // 文字認識再適用処理
            await this.applyCharRecog();

            // The dialog closes with DialogResult true once applyCharRecog finishes, whichever
            // bool it returned; only the both-unselected check keeps it open.
            this.DialogResult = true;
            this.Close();
        }

        /// <summary>
        /// キャンセルボタンクリックイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベントデータ</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Cancel closes with DialogResult false and sends nothing to the service.
            this.DialogResult = false;
            this.Close();
        }

        /// <summary>
        /// 文字認識再適用処理
        /// </summary>
        private async Task<bool> applyCharRecog()
        {
            // The try/finally restores the cursor and re-enables the window on every exit,
            // including the early returns for a failed status or a refused overwrite, and any
            // exception.
            try
            {
                // The wait cursor and the disabled window cover the whole awaited request and
                // spread overwrite, so the user cannot change the selection while it runs.
                Mouse.OverrideCursor = Cursors.Wait;
                this.IsEnabled = false;

                string message;

                // ParameterをWebServiceにセット
                WsCharRecocReapplication wsCharRecocReapplication = makeParmeter();

                // WebServiceリクエスト
                var http = EsHttpClient.Instance;

                // By this point makeParmeter has run getMeisaiKeys, which stored SelectedRanges
                // and, in the two-part view, indexValuePair; buzaiOverWrite below depends on that
                // state.
                HttpResponseMessage response = await http.SendRequestAsync(this
                    , "E120_MeisaiGakushuToroku.svc/SetApplyCharRecog"
                    , wsCharRecocReapplication);

                var status = ServiceUtility.GetStatus(response);
                // Any status other than NORMAL_END shows EE140_001 and returns false before the
                // response body is read, so the spread is left untouched.
                if ((ServiceStatusConstant.E120_SET_APPLICATE_RECOG)Enum.Parse(typeof(ServiceStatusConstant.E120_SET_APPLICATE_RECOG),
                    status)
                    != ServiceStatusConstant.E120_SET_APPLICATE_RECOG.NORMAL_END)
                {
                    message = Resource.Message.EE140_001;
                    MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                    return false;
                }

                // The body is the set of detail rows produced by the service; a null result is
                // handled the same as an empty one in the steps below.
                var res = ServiceUtility.GetResponseObject<IEnumerable<UdtMeisaiInf>>(response);

                #region Spread反映

                // param carries the records from the selection window's list that match the
                // returned rows, as found by getBuzaiRec, together with the owning panel's
                // property information.
                var param = new DObjSelectBuzaiData();
                param.SelectBuzaiInf = getBuzaiRec(res ?? Enumerable.Empty<UdtMeisaiInf>());
                param.BukenInf = this.mitsumoriPanel.BukenInfo;

                // Overwriting is tried only when the service returned at least one row; otherwise
                // the spread is left as it is and the completion message IE140_002 is shown.
                var isOverWriteBuzai = res != null && res.Any(); // リターンが存在する場合、部材上書き
                var isOverWriteComplete = false; // 部材上書き否認判定
                if (isOverWriteBuzai)
                {
                    // 明細一覧表示中の場合
                    if (this.mitsumoriPanel.spreadMeisho.IsVisible)
                    {
                        // This branch uses the same spreadMeisho.IsVisible test as getMeisaiKeys,
                        // so the rows go back to the view whose selection produced the keys.
                        isOverWriteComplete = await this.meisaiIchiranBuzaiOverWrite(param, res);
                    }
                    else // 明細２部材表示中の場合
                    {
                        // In the two-part view the rows are matched through indexValuePair, which
                        // only the second branch of getMeisaiKeys fills.
                        isOverWriteComplete = await this.buzaiOverWrite(param, res);
                    }
                }

                if(isOverWriteBuzai)
                {
                    // The message count is the number of rows the service returned, not the number
                    // found in the view; e.g. 4 returned rows give IE140_001 formatted with 4 even
                    // if only 3 matched. A refused overwrite returns false with no message, and
                    // the finally block still restores the window.
                    if (isOverWriteComplete)
                    {
                        // 工種行数取得
                        var changeProcCategoryRows = res.Count();
                        // 部材上書きメッセージ
                        message = string.Format(Resource.Message.IE140_001, changeProcCategoryRows);
                    }
                    else // 部材上書き否認判定
                    { return false; }
                }
                else // リターンが存在しない場合、完了メッセージ表示
                { message = Resource.Message.IE140_002; }

                #endregion
                // The information message is reached only on the success paths; both failure paths
                // return before it.
                MessageBox.Show(this, message, this.Title, MessageBoxButton.OK, MessageBoxImage.Information);
            }
            finally
            {
                this.IsEnabled = true;
                Mouse.OverrideCursor = null;
            }
            return true;
        }

        /// <summary>
        /// 明細一覧部材上書き処理
        /// </summary>
        private async Task<bool> meisaiIchiranBuzaiOverWrite(DObjSelectBuzaiData selectBuzaiData, IEnumerable<UdtMeisaiInf> inf)
        {
            // Passes the returned rows sorted by DISP_NO to the panel's
            // SetBuzaiOverWriteSpreadMeisai with the fixed flag arguments shown, and returns the
            // panel's result as the success flag.
            return await this.mitsumoriPanel.SetBuzaiOverWriteSpreadMeisai(
                selectBuzaiData,
                false,
                null,
                false,
                false,
                false, // 文字認識再適用の場合、工種の背景色を設定しない
                inf.OrderBy(x => x.DISP_NO).ToArray());
        }

        /// <summary>
        /// 部材２画面部材上書き処理
        /// </summary>
        private async Task<bool> buzaiOverWrite(DObjSelectBuzaiData selectBuzaiData, IEnumerable<UdtMeisaiInf> inf)
        {
            // Keeps only the entries of indexValuePair whose MeisaiKihon.MEISAI_NO equals some
            // returned MEISAI_NO. As it matches, the Any predicate assigns the returned MEISHO_CD,
            // TEKIYO_CD, both comment fields and both display numbers to meisaiInf. Any stops at
            // the first match, so only the first returned row with a given MEISAI_NO is used.
            // Example: with entries {5: MEISAI_NO 10, 7: MEISAI_NO 11} and one returned row for
            // MEISAI_NO 11, only key 7 survives.
            var z = this.indexValuePair.Where(x => inf.Any(yield =>
            {
                if (yield.MEISAI_NO == (x.Value as VmMeisaiView).MeisaiKihon.MEISAI_NO)
                {
                    var meisaiInf = (x.Value as VmMeisaiView).MeisaiKihon;
                    meisaiInf.MEISHO_CD = yield.MEISHO_CD;
                    meisaiInf.TEKIYO_CD = yield.TEKIYO_CD;
                    meisaiInf.MEISAI_COMMENT = yield.MEISAI_COMMENT;
                    meisaiInf.MEISAI_COMMENT_COLOR = yield.MEISAI_COMMENT_COLOR;
                    meisaiInf.DISP_NO = yield.DISP_NO;
                    meisaiInf.USER_DISP_NO = yield.USER_DISP_NO;
                    return true;
                }

                return false;
            })).OrderBy(x => (x.Value as VmMeisaiView).MeisaiKihon.DISP_NO).ToDictionary(x => x.Key, x => x.Value);
            // The surviving entries, ordered by MeisaiKihon.DISP_NO, keep their original index
            // keys and go to the panel's SetBuzaiOverWrite with param; its result becomes the
            // success flag.
            return await this.mitsumoriPanel.SetBuzaiOverWrite(
                selectBuzaiData,
                false,
                false,
                false, // 文字認識再適用の場合、工種の背景色を設定しない
                z);
        }

        /// <summary>
        /// 上書き対象部材を取得する
        /// </summary>
        private List<UdtReadBuzaiListRet> getBuzaiRec(IEnumerable<UdtMeisaiInf> res)
        {
            // For each returned row, takes the first record in the selection window's
            // buzaiIchiranInf whose MEISHO_CD and TEKIYO_CD are equal after trim, which turns null
            // into empty. Rows with no match are dropped, and two rows with the same codes give
            // the same record twice. Example: a row with MEISHO_CD "A1 " and a null TEKIYO_CD
            // matches a record holding "A1" and "".
            var x =
                from r in res
                let Res = this.mitsumoriPanel.WinBuzaiSelect.buzaiIchiranInf.FirstOrDefault(f =>
                trim(r.MEISHO_CD) == trim(f.MEISHO_CD) && trim(r.TEKIYO_CD) == trim(f.TEKIYO_CD))
                where Res != null
                select Res;
            // ToList runs the query here, so buzaiIchiranInf is read at call time and the result
            // follows the order of the returned rows.
            return x.ToList();
        }

        /// <summary>
        /// NULLだったら空白にする
        /// </summary>
        /// <param name="str">文字列</param>
        private string trim(string str) { return (str ?? string.Empty).Trim(); }

        /// <summary>
        /// ParameterをWebServiceにセット
        /// </summary>
        /// <returns>WebServiceParameter</returns>
        private WsCharRecocReapplication makeParmeter()
        {
            // Builds the request from the keys of the selected detail rows, both chosen company
            // numbers (null for the blank entry), the five overwrite settings and the panel's
            // property information. Calling getMeisaiKeys here also stores SelectedRanges and
            // indexValuePair, which the later overwrite step relies on.
            return new WsCharRecocReapplication()
            {
                MeisaiParm = getMeisaiKeys(),
                MojiNinshikiKaishaNo = this.vm.SelectedCompanyForCharRecogReapply.TOROKU_KAISHA_NO,
                MeisaiGakushuKaishaNo = this.vm.SelectedCompanyForMeisaiGakushu.TOROKU_KAISHA_NO,
                UwagakiParm = getUwagakiPrms(),
                CommentBubunIchiColor = -8257,
                BukenInf = this.mitsumoriPanel.BukenInfo,
            };
        }

        /// <summary>
        /// 上書き要否と部材を返す
        /// </summary>
        /// <returns>UwagakiSeteiComponentの戻り値と同様の配列を返す</returns>
        private IEnumerable<UdtUwagakiSeteiPrm> getUwagakiPrms()
        {
            // Always returns five settings, for the values 0 to 4 in that order, which
            // getUwagakiPrm maps to Mode 1 to 5.
            return new List<UdtUwagakiSeteiPrm>()
            {
                this.getUwagakiPrm(0),
                this.getUwagakiPrm(1),
                this.getUwagakiPrm(2),
                this.getUwagakiPrm(3),
                this.getUwagakiPrm(4)
            };
        }

        /// <summary>
        /// 上書き要否と部材を返す。
        /// </summary>
        /// <param name="mode">上書きモード</param>
        /// <returns>UwagakiSeteiComponentの戻り値と同様の配列を返す</returns>
        private UdtUwagakiSeteiPrm getUwagakiPrm(int mode)
        {
            // Copies one series of overwrite button settings from the owning panel's view model:
            // each value is paired with its on/off flag, and case N reads the BtnBuzaiUpdate(N+1)
            // properties.
            UdtUwagakiSeteiPrm prm = new UdtUwagakiSeteiPrm();

            // 各系列ごとに表示モードの部材情報をセットする
            switch (mode)
            {
                #region 系列１
                case 0:
                    // Mode is one more than the switch value; e.g. 0 gives Mode 1 and reads the
                    // BtnBuzaiUpdate1 properties.
                    prm.Mode = 1;
                    prm.Buzai_update_name = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Comment;
                    prm.Buzai_update_teikakeritsucode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCode;
                    prm.Buzai_update_teikakeritsucode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_TeiKakeritsuCodeOnOff;
                    prm.Buzai_update_kohishubetsu = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_KohiShubetsu;
                    prm.Buzai_update_kohishubetsu_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_KohiShubetsuOnOff;
                    prm.Buzai_update_bugakari = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Bugakari;
                    prm.Buzai_update_bugakari_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_BugakariOnOff;
                    prm.Buzai_update_meisho = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Meisho;
                    prm.Buzai_update_meisho_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_MeishoOnOff;
                    prm.Buzai_update_kikaku = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Kikaku;
                    prm.Buzai_update_kikaku_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_KikakuOnOff;
                    prm.Buzai_update_teika = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Teika;
                    prm.Buzai_update_teika_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_TeikaOnOff;
                    prm.Buzai_update_kijuntanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_KijunTanka;
                    prm.Buzai_update_kijuntanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_KijunTankaOnOff;
                    prm.Buzai_update_tani = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Tani;
                    prm.Buzai_update_tani_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_TaniOnOff;
                    prm.Buzai_update_meishotekiyocode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCode;
                    prm.Buzai_update_meishotekiyocode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_MeishoTekiyoCodeOnOff;
                    prm.Buzai_update_tanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_Tanka;
                    prm.Buzai_update_tanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate1_TankaOnOff;
                    break;
                #endregion

                #region 系列２
                case 1:
                    prm.Mode = 2;
                    prm.Buzai_update_name = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Comment;
                    prm.Buzai_update_teikakeritsucode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCode;
                    prm.Buzai_update_teikakeritsucode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_TeiKakeritsuCodeOnOff;
                    prm.Buzai_update_kohishubetsu = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_KohiShubetsu;
                    prm.Buzai_update_kohishubetsu_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_KohiShubetsuOnOff;
                    prm.Buzai_update_bugakari = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Bugakari;
                    prm.Buzai_update_bugakari_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_BugakariOnOff;
                    prm.Buzai_update_meisho = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Meisho;
                    prm.Buzai_update_meisho_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_MeishoOnOff;
                    prm.Buzai_update_kikaku = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Kikaku;
                    prm.Buzai_update_kikaku_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_KikakuOnOff;
                    prm.Buzai_update_teika = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Teika;
                    prm.Buzai_update_teika_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_TeikaOnOff;
                    prm.Buzai_update_kijuntanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_KijunTanka;
                    prm.Buzai_update_kijuntanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_KijunTankaOnOff;
                    prm.Buzai_update_tani = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Tani;
                    prm.Buzai_update_tani_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_TaniOnOff;
                    prm.Buzai_update_meishotekiyocode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCode;
                    prm.Buzai_update_meishotekiyocode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_MeishoTekiyoCodeOnOff;
                    prm.Buzai_update_tanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_Tanka;
                    prm.Buzai_update_tanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate2_TankaOnOff;
                    break;
                #endregion

                #region 系列３
                case 2:
                    prm.Mode = 3;
                    prm.Buzai_update_name = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Comment;
                    prm.Buzai_update_teikakeritsucode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCode;
                    prm.Buzai_update_teikakeritsucode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_TeiKakeritsuCodeOnOff;
                    prm.Buzai_update_kohishubetsu = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_KohiShubetsu;
                    prm.Buzai_update_kohishubetsu_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_KohiShubetsuOnOff;
                    prm.Buzai_update_bugakari = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Bugakari;
                    prm.Buzai_update_bugakari_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_BugakariOnOff;
                    prm.Buzai_update_meisho = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Meisho;
                    prm.Buzai_update_meisho_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_MeishoOnOff;
                    prm.Buzai_update_kikaku = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Kikaku;
                    prm.Buzai_update_kikaku_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_KikakuOnOff;
                    prm.Buzai_update_teika = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Teika;
                    prm.Buzai_update_teika_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_TeikaOnOff;
                    prm.Buzai_update_kijuntanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_KijunTanka;
                    prm.Buzai_update_kijuntanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_KijunTankaOnOff;
                    prm.Buzai_update_tani = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Tani;
                    prm.Buzai_update_tani_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_TaniOnOff;
                    prm.Buzai_update_meishotekiyocode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCode;
                    prm.Buzai_update_meishotekiyocode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_MeishoTekiyoCodeOnOff;
                    prm.Buzai_update_tanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_Tanka;
                    prm.Buzai_update_tanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate3_TankaOnOff;
                    break;
                #endregion

                #region 系列４
                case 3:
                    prm.Mode = 4;
                    prm.Buzai_update_name = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Comment;
                    prm.Buzai_update_teikakeritsucode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCode;
                    prm.Buzai_update_teikakeritsucode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_TeiKakeritsuCodeOnOff;
                    prm.Buzai_update_kohishubetsu = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_KohiShubetsu;
                    prm.Buzai_update_kohishubetsu_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_KohiShubetsuOnOff;
                    prm.Buzai_update_bugakari = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Bugakari;
                    prm.Buzai_update_bugakari_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_BugakariOnOff;
                    prm.Buzai_update_meisho = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Meisho;
                    prm.Buzai_update_meisho_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_MeishoOnOff;
                    prm.Buzai_update_kikaku = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Kikaku;
                    prm.Buzai_update_kikaku_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_KikakuOnOff;
                    prm.Buzai_update_teika = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Teika;
                    prm.Buzai_update_teika_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_TeikaOnOff;
                    prm.Buzai_update_kijuntanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_KijunTanka;
                    prm.Buzai_update_kijuntanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_KijunTankaOnOff;
                    prm.Buzai_update_tani = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Tani;
                    prm.Buzai_update_tani_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_TaniOnOff;
                    prm.Buzai_update_meishotekiyocode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCode;
                    prm.Buzai_update_meishotekiyocode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_MeishoTekiyoCodeOnOff;
                    prm.Buzai_update_tanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_Tanka;
                    prm.Buzai_update_tanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate4_TankaOnOff;
                    break;
                #endregion

                #region 系列５
                default:
                    // Every value other than 0 to 3, such as 4, 7 or a negative number, lands here
                    // and yields series 5; getUwagakiPrms only passes 4.
                    prm.Mode = 5;
                    prm.Buzai_update_name = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Comment;
                    prm.Buzai_update_teikakeritsucode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCode;
                    prm.Buzai_update_teikakeritsucode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_TeiKakeritsuCodeOnOff;
                    prm.Buzai_update_kohishubetsu = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_KohiShubetsu;
                    prm.Buzai_update_kohishubetsu_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_KohiShubetsuOnOff;
                    prm.Buzai_update_bugakari = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Bugakari;
                    prm.Buzai_update_bugakari_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_BugakariOnOff;
                    prm.Buzai_update_meisho = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Meisho;
                    prm.Buzai_update_meisho_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_MeishoOnOff;
                    prm.Buzai_update_kikaku = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Kikaku;
                    prm.Buzai_update_kikaku_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_KikakuOnOff;
                    prm.Buzai_update_teika = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Teika;
                    prm.Buzai_update_teika_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_TeikaOnOff;
                    prm.Buzai_update_kijuntanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_KijunTanka;
                    prm.Buzai_update_kijuntanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_KijunTankaOnOff;
                    prm.Buzai_update_tani = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Tani;
                    prm.Buzai_update_tani_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_TaniOnOff;
                    prm.Buzai_update_meishotekiyocode = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCode;
                    prm.Buzai_update_meishotekiyocode_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_MeishoTekiyoCodeOnOff;
                    prm.Buzai_update_tanka = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_Tanka;
                    prm.Buzai_update_tanka_onoff = this.mitsumoriPanel.ViewModel.BtnBuzaiUpdate5_TankaOnOff;
                    break;
                    #endregion
            }
            return prm;
        }

        /// <summary>
        /// WebServiceに送るkeyを取得する
        /// </summary>
        /// <returns>キー</returns>
        private IEnumerable<UdtKeyBukenUchiwakeMeisaiPrm> getMeisaiKeys()
        {
            // 明細一覧表示中の場合
            if (this.mitsumoriPanel.spreadMeisho.IsVisible)
            {
                // In the detail list view, the keys come from the visible rows covered by each
                // selected range of spreadMeisho; row and rowCount hold the first row and the row
                // count of the current range.
                var row = 0;
                var rowCount = 0;
                var spread = this.mitsumoriPanel.spreadMeisho;
                var rtnList = new List<UdtKeyBukenUchiwakeMeisaiPrm>();

                foreach (var selectedRange in spread.SelectedRanges)
                {
                    switch (selectedRange.RangeType)
                    {
                        // All and Columns selections cover every row, so they start at row 0 and
                        // take Rows.Count.
                        case CellRangeType.All:
                            rowCount = spread.Rows.Count;
                            row = 0;
                            break;
                        // Cells and Rows selections use the range's own first row and row count;
                        // e.g. Row 3 with RowCount 2 yields rows 3 and 4.
                        case CellRangeType.Cells:
                            rowCount = selectedRange.RowCount;
                            row = selectedRange.Row;
                            break;
                        case CellRangeType.Columns:
                            rowCount = spread.Rows.Count;
                            row = 0;
                            break;
                        case CellRangeType.Rows:
                            rowCount = selectedRange.RowCount;
                            row = selectedRange.Row;
                            break;
                    }

                    // Ranges are read one after another without merging, so a row covered by two
                    // ranges adds two keys.
                    for (int i = row; i < row + rowCount; i++)
                    {
                        var rtnPrm = new UdtKeyBukenUchiwakeMeisaiPrm();
                        // Hidden rows are skipped: the new key is added to the list only for
                        // visible rows.
                        if (spread.Rows[i].IsVisible)
                        {
                            // Each key cell is converted only when it is non-null; a null cell
                            // leaves that key at its default value, and Convert.ToInt32 or
                            // Convert.ToInt64 throws if the cell value cannot be converted.
                            if (spread.Cells[i, this.mitsumoriPanel.retsuBukenNo.Index].Value != null)
                            {
                                rtnPrm.BUKEN_NO = Convert.ToInt32(spread.Cells[i, this.mitsumoriPanel.retsuBukenNo.Index].Value);
                            }
                            if (spread.Cells[i, this.mitsumoriPanel.retsuUchiwakeNo.Index].Value != null)
                            {
                                rtnPrm.UCHIWAKE_NO = Convert.ToInt64(spread.Cells[i, this.mitsumoriPanel.retsuUchiwakeNo.Index].Value);
                            }
                            if (spread.Cells[i, this.mitsumoriPanel.retsuMeisaiNo.Index].Value != null)
                            {
                                rtnPrm.MEISAI_NO = Convert.ToInt64(spread.Cells[i, this.mitsumoriPanel.retsuMeisaiNo.Index].Value);
                            }
                            rtnList.Add(rtnPrm);
                        }
                    }
                }
                // SelectedRanges is stored in this dialog's property; in this branch
                // indexValuePair is left as it was.
                this.SelectedRanges = spread.SelectedRanges;
                return rtnList;
            }

            // 明細２部材
            else
            {
                // In the two-part view the panel's DataControl maps the spread's selected ranges
                // to view models keyed by index.
                var spread = this.mitsumoriPanel.Spread;
                this.SelectedRanges = this.mitsumoriPanel.Spread.SelectedRanges;
                var mainView = this.mitsumoriPanel.DataControl.GetMainViewByRanges(
                    spread, this.mitsumoriPanel.Spread.SelectedRanges, false);
                // indexValuePair is stored here so buzaiOverWrite can later match the returned
                // rows to these view models.
                this.indexValuePair = mainView;
                // The projection is deferred: each key is built from MeisaiKihon when the sequence
                // is enumerated, not when this method returns.
                return mainView
                .Select(vmView =>
                {
                    // Each entry's value is cast to VmMeisaiView so BUKEN_NO, UCHIWAKE_NO and
                    // MEISAI_NO can be read from its MeisaiKihon.
                    var vmMeisai = vmView.Value as VmMeisaiView;
                    return new UdtKeyBukenUchiwakeMeisaiPrm()
                    {
                        BUKEN_NO = vmMeisai.MeisaiKihon.BUKEN_NO,
                        UCHIWAKE_NO = vmMeisai.MeisaiKihon.UCHIWAKE_NO,
                        MEISAI_NO = vmMeisai.MeisaiKihon.MEISAI_NO
                    };
                });
            }
        }

        /// <summary>
        /// Key要素を持たせるインデックス
        /// </summary>
        public Dictionary<int, VmSpreadViewBase> indexValuePair { get; set; }

        /// <summary>
        /// Range格納場所
        /// </summary>
        public ReadOnlyCollection<CellRange> SelectedRanges { get; set; }
    }
}
