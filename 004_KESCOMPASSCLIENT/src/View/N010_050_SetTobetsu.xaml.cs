/*
 * Lets the user edit the SokatsuTouList rows held by the VmSokatsuHyo passed in, then saves them
 * and opens the previous or the next window. On load it calls web services in turn for a category
 * list, the setting details and the saved tou rows, and closes the window if any call fails; when
 * no rows are saved it builds them from up to ten name fields on BukenInf. Edit handlers raise
 * updateFlg, and all but KTextBox_TextChanged also raise isChanged, but neither changes until
 * isLoaded is set at the end of loading. Saving goes through writeTou, which posts the tou list,
 * BukenInf and the note text in that order and stops at the first failure. The Closing handler
 * offers the same save whenever updateFlg is set.
 */
using GrapeCity.Windows.SpreadGrid;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Common.Utility;

using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;

using K_ESCOMPASS_CLIENT.Command;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Utility;

using BRATEFEN.Utility;

using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_050_SetTobetsu.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_050_SetTobetsu : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// VMのプロパティ
        /// </summary>
        private VmSokatsuHyo viewModel { get; set; }

        /// <summary>
        /// データが更新されたかどうか
        /// </summary>
        private bool updateFlg { get; set; }

        /// <summary>
        /// 起動後に読み込み完了したか
        /// </summary>
        private bool isLoaded { get; set; }

        /// <summary>
        /// 初回以外の編集が行われたかどうか
        /// </summary>
        private bool isChanged { get; set; }

        /// <summary>
        /// The view model passed in is bound as DataContext, so the XAML bindings read and write
        /// the same object that loading fills in. Both flags start false, so nothing counts as an
        /// edit until loading finishes.
        /// </summary>
        public N010_050_SetTobetsu(VmSokatsuHyo prmSokatsu)
        {
            InitializeComponent();
            viewModel = prmSokatsu;
            DataContext = viewModel;
            isChanged = false;
            isLoaded = false;
        }

        /// <summary>
        /// Fills each caption, button label and grid column header of the window from the Display
        /// resource strings.
        /// </summary>
        public override void setWindowText()
        {
            Title = Display.WIN_N010_050;
            ararieki.Content = Display.TXT_ARARIEKI;
            allEdit.Content = Display.TXT_TOU_SETEI_ALL;
            eachEdit.Content = Display.TXT_TOU_SETEI_EACH;
            up.Content = Display.TXT_UPSIGN;
            down.Content = Display.TXT_DOWNSIGN;
            previous.Content = Display.BTN_PREVIOUS;
            next.Content = Display.BTN_NEXT2;
            cancel.Content = Display.BTN_CLOSE;
            toSeteiLabel.Content = Display.TXT_TOU_SETEI_TOUNAME;
            delete.Header = Display.BTN_DEL_ROW;
            tomei.Header = Display.TXT_TOU_NAME;
        }

        /// <summary>
        /// ウィンドウが起動したときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のコントロールの情報が入っている変数</param>
        /// <param name="e">イベントの情報が入っている変数</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid commands are created first, so the up, down and delete buttons have
            // handlers before any awaited call hands control back to the UI.
            setCommand();

            // 入力補助区分情報を取得する
            IEnumerable<UdtHanyoNameRet> hanyoNameRet = await getKbnList();
            // 入力補助区分情報が取得できない場合画面を終了する
            if (hanyoNameRet == null)
            {
                // A null result means the service reported an error and getKbnList has already
                // shown its message, so the window only needs to close. updateFlg is still false
                // here, so Closing will not ask to save.
                Close();
                return;
            }

            // 物件設定明細情報を取得する
            viewModel.BukenSeteiDetailList = await getBukenSeteiDetail();
            // Same null check as above: getBukenSeteiDetail returns null only after showing its
            // error message.
            if (viewModel.BukenSeteiDetailList == null)
            {
                // 画面を終了する               
                Close();
                return;
            }

            // Copies the fetched category rows into a new ObservableCollection stored on
            // MototeiList.
            if ((null != hanyoNameRet) || (hanyoNameRet.Any()))
            {
                // 区分名を格納する
                viewModel.MototeiList = new ObservableCollection<UdtHanyoNameRet>(hanyoNameRet);
            }

            // With no saved category the selection defaults to 1. That value also decides which
            // detail row setHyojiNm picks for the note text right after.
            if (viewModel.BukenInf.SOKATSU_TOBETSU_MOTO_TEI_KBN == null)
            {
                viewModel.BukenInf.SOKATSU_TOBETSU_MOTO_TEI_KBN = 1;
            }

            // 注記文を表示する
            setHyojiNm();

            //総柄登録情報を取得し設定する
            viewModel.SokatsuTouList = await getTouList();
            // getTouList returns null only on a service error. An empty saved list is instead
            // replaced by rows built from the property's name fields.
            if (viewModel.SokatsuTouList == null)
            {
                Close();
                return;
            }

            // When SOKATSU_ARARI_NYURYOKUZUMI_FLG is false, arariRow is collapsed to zero height.
            // Null or true keep it visible.
            if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == false)
            {
                arariRow.Height = new GridLength(0, GridUnitType.Pixel);
            }

            // Set last, so change events fired while the bindings above were filled do not mark
            // data as changed or trigger a save prompt on close.
            isLoaded = true;
        }

        /// <summary>
        /// 画面右下注記文言取得
        /// </summary>
        private void setHyojiNm()
        {
            // 画面右下注記文言
            if (viewModel.BukenSeteiDetailList != null)
            {
                // FirstOrDefault returns null when no detail row matches the current category.
                // The label is then cleared.
                viewModel.GOKEI_TO_NM = viewModel.BukenSeteiDetailList.FirstOrDefault(
                    x => x.MOTO_TEI_KBN == viewModel.BukenInf.SOKATSU_TOBETSU_MOTO_TEI_KBN)
                    ?.HYOJI_TANKA_KAKUNIN_MEISHO;
            }
        }
        /// <summary>
        /// 物件設定明細情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtBukenSeteiDetail>> getBukenSeteiDetail()
        {
            // Jsonに変換し、サービスを実行する
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetBukenSeteiDetail", viewModel.BukenInf);

            // GetStatus returns the status as text. Enum.Parse turns it into this call's status
            // enum and throws ArgumentException if the text is neither a member name nor a number.
            // Only the ERROR member makes the method return null.
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.N010_GET_BUKEN_SETEI_DEATIL)Enum.Parse(
                typeof(ServiceStatusConstant.N010_GET_BUKEN_SETEI_DEATIL), status) ==
                ServiceStatusConstant.N010_GET_BUKEN_SETEI_DEATIL.ERROR)
            {
                // 処理失敗の場合エラーを表示
                showGettingErrorMessage();
                // メソッドの処理を終了
                return null;
            }

            // 物件設定明細を取得する
            var detail = ServiceUtility.GetResponseObject<IEnumerable<UdtBukenSeteiDetail>>(response);

            // The deserialized list is returned as is. Loaded stores it on the view model, and
            // setHyojiNm searches it by MOTO_TEI_KBN.
            return detail;
        }
        /// <summary>
        /// 総柄登録情報取得
        /// </summary>
        /// <returns></returns>
        private async Task<ObservableCollection<UdtSokatsuTou>> getTouList()
        {
            // Jsonに変換し、サービスを実行する
            HttpResponseMessage response = await
                EsHttpClient.Instance.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetSokatsuToList", viewModel.BukenInf);

            // Same status check as in getBukenSeteiDetail, against the N010_READ_TO_LIST enum.
            var status = ServiceUtility.GetStatus(response);
            if ((ServiceStatusConstant.N010_READ_TO_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.N010_READ_TO_LIST), status) ==
                ServiceStatusConstant.N010_READ_TO_LIST.ERROR)
            {
                // 処理失敗の場合エラーを表示
                showGettingErrorMessage();
                // メソッドの処理を終了
                return null;
            }

            // 総柄登録情報を取得する
            var touList = ServiceUtility.GetResponseObject<IEnumerable<UdtSokatsuTou>>(response);
            // Rows numbered 0, such as the leading row writeTouList inserts when saving, are
            // removed from the editable list. Rows with a null number are kept, because a null
            // number compares unequal to 0.
            touList = touList.Where(x => x.SOKATSU_TOU_NO != 0 || x.SOKATSU_TOU_NO == null).ToArray();

            // An empty result means nothing is saved yet. initializeWhenFirst sets isChanged so
            // the generated rows are posted on the next save, even if the user edits nothing.
            if (touList.Count() == 0)
            {
                //総柄登録情報が存在しない場合、
                //物件情報の棟名から登録データを作成する
                initializeWhenFirst();
                // The generated rows have no SOKATSU_TOU_NO yet; writeTouList assigns one to each
                // before posting.
                return new ObservableCollection<UdtSokatsuTou>(getTomei());
            }
            else
            {
                // 総柄登録情報をObservableCollectionに変換してから返す
                return new ObservableCollection<UdtSokatsuTou>(touList);
            }
        }

        /// <summary>
        /// 初回時の初期化処理
        /// </summary>
        private void initializeWhenFirst()
        {
            // Forces writeTouList to post the generated rows. Otherwise isChanged is raised only
            // by edits made after loading.
            isChanged = true;
            // A null SOKATSU_TOBETSU_ARARI_FLG is stored as false, so the later BukenInf update
            // sends an explicit value. A saved true or false is kept.
            viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG = viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG ?? false;
        }
        /// <summary>
        /// 登録データの作成
        /// </summary>
        /// <returns></returns>
        private IEnumerable<UdtSokatsuTou> getTomei()
        {
            // Reads the ten name fields in order and adds one row per non-empty name.
            // SOKATSU_RETSU_DISP_NO is numbered consecutively from 1, so skipped fields leave no
            // gaps. For example, with only names 1, 3 and 4 set, the rows get display numbers 1, 2
            // and 3.
            var touList = new List<UdtSokatsuTou>();
            int index = 1;
            string tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_1;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_2;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_3;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_4;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_5;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_6;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_7;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_8;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_9;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }
            tomei = viewModel.BukenInf.SOKATSU_TOBETSU_TOMEI_10;
            if (!string.IsNullOrEmpty(tomei))
            {
                touList.Add(new UdtSokatsuTou() { SOKATSU_TOU_NM = tomei, SOKATSU_RETSU_DISP_NO = index++ });
            }

            // With all ten names empty the list is empty rather than null, so Loaded keeps the
            // window open with no rows.
            return touList;
        }

        /// <summary>
        /// 「総括表へ」ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のコントロールの情報が入っている変数</param>
        /// <param name="e">イベントの情報が入っている変数</param>
        private async void previous_Click(object sender, RoutedEventArgs e)
        {
            // Clearing updateFlg first keeps the Closing handler from asking to save, because this
            // handler either saves itself or leaves without saving.
            updateSaveFlg(false);

            // With no rows there is nothing to write, so the window goes back to
            // N010_010_SelectSokatsu without calling any service.
            if (viewModel.SokatsuTouList == null || !viewModel.SokatsuTouList.Any())
            {
                // 総括表参照
                Window selectSokatsu = new View.N010_010_SelectSokatsu(viewModel.BukenInf.BUKEN_NO);

                // オーナーの情報を受け渡す
                selectSokatsu.Owner = this;
                // The new window is owned by this one while it is shown and is then handed to this
                // window's own owner, so it keeps an owner after this one closes.
                selectSokatsu.Show();
                selectSokatsu.Owner = this.Owner;
                Close();
                return;
            }

            // 情報更新
            if (!await writeTou())
            {
                // 処理失敗の場合画面を閉じる
                Close();
                // A failed write has already shown its error message. The window closes without
                // opening the list, and without a save prompt because updateFlg was cleared.
                return;
            }

            // 総括表参照
            Window selectSokatsuHyo = new View.N010_010_SelectSokatsu(viewModel.BukenInf.BUKEN_NO);

            // オーナーの情報を受け渡す
            selectSokatsuHyo.Owner = this;
            // Same ownership handover as in the empty-list branch above.
            selectSokatsuHyo.Show();
            selectSokatsuHyo.Owner = this.Owner;

            // このウィンドウは閉じる
            Close();
        }

        /// <summary>
        /// 「次へ」ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のコントロールの情報が入っている変数</param>
        /// <param name="e">イベントの情報が入っている変数</param>
        private async void next_Click(object sender, RoutedEventArgs e)
        {
            // As in previous_Click, clearing updateFlg keeps the Close calls below from asking to
            // save.
            updateSaveFlg(false);

            Window resultWindow = null;
            // Unlike previous_Click, an empty list blocks moving forward. A warning using the
            // TXT_TOU_SETEI_TOUNAME text is shown and the window stays open.
            if (viewModel.SokatsuTouList == null || !viewModel.SokatsuTouList.Any())
            {
                MessageBox.Show(this, Display.TXT_TOU_SETEI_TOUNAME, string.Empty, MessageBoxButton.OK,
                MessageBoxImage.Warning);
                return;
            }

            // A write failure closes the window instead of going on. The failing write method has
            // already shown its message.
            if (!await writeTou())
            {
                // 処理失敗の場合画面を閉じる
                Close();
                return;
            }

            // A null or true SOKATSU_ARARI_NYURYOKUZUMI_FLG opens N010_060_SetTobetsuUchiwake;
            // only false opens N010_020_SetArarieki, which needs the per-tou state set below. Each
            // next window gets a DeepCopy of the view model.
            if (viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null ||
                viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
            {
                resultWindow = new N010_060_SetTobetsuUchiwake(viewModel.DeepCopy());
            }
            else
            {
                // TouNoList keeps the numbers other than 0 in list order, and HasCheckedArari gets
                // one false per entry, with CurrentTouPosition on the first. For example, rows
                // numbered 0, 1 and 2 give TouNoList [1, 2] and HasCheckedArari [false, false].
                // writeTou has already run, and when isChanged was set, writeTouList filled any
                // null numbers.
                viewModel.TouNoList = viewModel.SokatsuTouList
                    .Where(x => x.SOKATSU_TOU_NO != 0)
                    .Select(x => x.SOKATSU_TOU_NO).ToList();

                viewModel.HasCheckedArari = Enumerable.Range(0, viewModel.TouNoList.Count).Select(x => false).ToArray();
                viewModel.CurrentTouPosition = 0;
                resultWindow = new N010_020_SetArarieki(viewModel.DeepCopy());
            }
            if (resultWindow != null) { 
                // Same ownership handover as in previous_Click.
                resultWindow.Owner = this;
                resultWindow.Show();
                resultWindow.Owner = this.Owner;
            }
           this.Close();
        }
        /// <summary>
        /// 「閉じる」ボタンをクリックしたときの処理
        /// </summary>
        /// <param name="sender">イベント発生元のコントロールの情報が入っている変数</param>
        /// <param name="e">イベントの情報が入っている変数</param>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ウィンドウを閉じる
            Close();
        }

        /// <summary>
        /// 入力補助区分情報を取得する
        /// </summary>
        /// <returns></returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getKbnList()
        {
            // Requests a single list through a one-element UdtHanyoNamePrm array, sent together
            // with the option code from KengenUtility.
            UdtHanyoNamePrm[] udtPrm = new UdtHanyoNamePrm[1];
            // UdtPrmに入力補助区分情報を設定する
            udtPrm[0] = new UdtHanyoNamePrm(1);
            var udtWsCom = new WsHanyoMeisho();
            udtWsCom.HanyoMeishoList = udtPrm;
            // オプションコードをセット
            udtWsCom.OptionCd = KengenUtility.GetOptionCode();

            // 入力補助名称情報取得を実行
            HttpResponseMessage httpResponse = await EsHttpClient.Instance.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", udtWsCom);

            // 処理ステータスを取得
            var status = ServiceUtility.GetStatus(httpResponse);

            // 処理ステータスによって処理分岐
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.ERROR)
            {
                // 入力補助名称情報取得処理失敗の場合エラーを表示
                showGettingErrorMessage();
                // メソッドの処理を終了
                return null;
            }

            // Returns the deserialized list. Loaded closes the window when this method returns
            // null instead.
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(httpResponse);
        }

        /// <summary>
        /// 画面上の値を更新するメソッド
        /// </summary>
        private async Task<bool> writeTou()
        {
            // 棟情報を登録する
            if (!await writeTouList())
            {
                // writeTou stops at the first step that returns false, so later services are not
                // called after a failure. Each step shows its own error message before returning
                // false.
                return false;
            }

            // 物件情報を登録する
            if (!await writeBukenInf())
            {
                return false;
            }
            // Once the two earlier writes succeed, the result of writeHyojiTanka decides the
            // overall result.
            return await writeHyojiTanka();
        }

        /// <summary>
        /// 単価表示を登録するメソッド
        /// </summary>
        private async Task<bool> writeHyojiTanka()
        {
            // Sends one UdtIOBukenSeteiDetail holding the current GOKEI_TO_NM text, the selected
            // SOKATSU_TOBETSU_MOTO_TEI_KBN and the property's BUKEN_NO. The note text is therefore
            // stored against the category chosen on screen.
            IEnumerable<UdtIOBukenSeteiDetail> param = new UdtIOBukenSeteiDetail[] { new UdtIOBukenSeteiDetail()
            {
                HYOJI_TANKA_KAKUNIN_MEISHO = viewModel.GOKEI_TO_NM,
                MOTO_TEI_KBN = viewModel.BukenInf.SOKATSU_TOBETSU_MOTO_TEI_KBN,
                BUKEN_NO = viewModel.BukenInf.BUKEN_NO
            } };

            // Jsonに変換し、サービスを実行する
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "E010_Mitsumori.svc/UpdateHyojiTanka", param);

            // ステータスを確認する
            var status = ServiceUtility.GetStatus(response);

            // Only the ERROR status counts as failure; any other member of E010_UPDATE_HYOJI_TANKA
            // leads to true.
            if ((ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA)Enum.Parse(typeof(ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA), status) ==
                ServiceStatusConstant.E010_UPDATE_HYOJI_TANKA.ERROR)
            {
                //登録に失敗した時、処理終了
                showWritingErrorMessage();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 物件情報を登録するメソッド
        /// </summary>
        private async Task<bool> writeBukenInf()
        {
            //サービスに物件情報を渡す
            HttpResponseMessage response = await EsHttpClient.Instance.SendRequestAsync(this, "N010_SokatsuHyo.svc/UpdateSokatsuBuken", viewModel.BukenInf);

            //処理ステータスを取得
            var status = ServiceUtility.GetStatus(response);

            //処理ステータスによって処理分岐
            if ((ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU)Enum.Parse(
                typeof(ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU), status) ==
                ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU.ERROR)
            {
                //登録に失敗した時、処理終了
                showWritingErrorMessage();
                // A failure shows the shared writing error message before returning false, as in
                // the other write methods.
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 棟情報を登録するメソッド
        /// </summary>
        /// <returns></returns>
        private async Task<bool> writeTouList()
        {

            // With no edit after loading and no generated first-time rows, the list is not posted
            // and the step counts as success. Text box edits alone raise updateFlg but not
            // isChanged, so they skip this post.
            if (!isChanged)
            {
                return true;
            }

            // Display numbers are rewritten from 1 in the current list order, which replaces the
            // 0-based numbers set by the move commands.
            int index = 1;
            // 未採番の棟に振る棟番号
            int touNo = viewModel.SokatsuTouList.Max(x => x.SOKATSU_TOU_NO + 1) ?? 1;
            foreach (UdtSokatsuTou udt in viewModel.SokatsuTouList.AsEnumerable())
            {
                udt.BUKEN_NO = viewModel.BukenInf.BUKEN_NO;
                udt.SOKATSU_RETSU_DISP_NO = index++;
                // Rows that already have a number keep it; only null numbers take the next touNo.
                udt.SOKATSU_TOU_NO = udt.SOKATSU_TOU_NO ?? touNo++;
            }

            // 棟番号0の棟が存在する場合、先頭に行を追加する
            if (viewModel.SokatsuTouList.Any(x => x.SOKATSU_TOU_NO == 0))
            {
                // When any row has number 0, a row with number 0 and display number 0 is inserted
                // at the top of SokatsuTouList itself. It therefore stays in the view model after
                // the post and is skipped by the TouNoList filter in next_Click.
                viewModel.SokatsuTouList.Insert(0, new UdtSokatsuTou()
                {
                    BUKEN_NO = viewModel.BukenInf.BUKEN_NO,
                    SOKATSU_RETSU_DISP_NO = 0,
                    SOKATSU_TOU_NO = 0
                });
            }
            // The whole list, including any row inserted above, is wrapped in WsSokatsuHyo and
            // posted in one request.
            var param = new WsSokatsuHyo();
            param.SokatsuTou = viewModel.SokatsuTouList;

            //サービスに総柄情報を渡す
            HttpResponseMessage response = await
                EsHttpClient.Instance.SendRequestAsync(this, "N010_SokatsuHyo.svc/WriteSokatsuToList", param);

            //処理ステータスを取得
            var status = ServiceUtility.GetStatus(response);

            //処理ステータスによって処理分岐
            if ((ServiceStatusConstant.N010_WRITE_TO_LIST)Enum.Parse(
                typeof(ServiceStatusConstant.N010_WRITE_TO_LIST), status) ==
                ServiceStatusConstant.N010_WRITE_TO_LIST.ERROR)
            {
                //登録に失敗した時、処理終了
                showWritingErrorMessage();
                return false;
            }
            return true;
        }

        /// <summary>
        /// コマンドをセットする
        /// </summary>
        private void setCommand()
        {
            //  上ボタン
            viewModel.N030_MoveUp = new N010_010_RelayCommand
            {
                ExecuteHandler = parm =>
                {
                    // The first selected range is remembered so the same column can be selected
                    // again on the moved row afterwards.
                    CellRange range = null;
                    if (uchiwakeMeisai.SelectedRanges != null)
                    {
                        range = uchiwakeMeisai.SelectedRanges.FirstOrDefault();
                    }
                    int row = uchiwakeMeisai.ActiveCellPosition.Row;
                    // The move is done on a deep copy, which then replaces SokatsuTouList as a
                    // whole instead of the bound collection being moved in place.
                    ObservableCollection<UdtSokatsuTou> clone = viewModel.SokatsuTouList.DeepCopy();
                    clone.Move(row, row - 1);

                    // Display numbers are renumbered from 0 here; writeTouList renumbers them from
                    // 1 before saving.
                    int disp = 0;
                    foreach (UdtSokatsuTou u in clone)
                    {
                        u.SOKATSU_RETSU_DISP_NO = disp++;
                    }

                    viewModel.SokatsuTouList = clone;

                    // 上に上がったセルを選択状態へ
                    if (range != null)
                    {
                        var downcell = new CellRange(row - 1, range.Column, 1, 1);
                        uchiwakeMeisai.Select(downcell, SelectionType.New);
                    }
                    // Scrolls the grid so that the moved row is visible.
                    uchiwakeMeisai.ShowRow(row - 1, VerticalPosition.Bottom);
                },
                CanExecuteHandler = parm =>
                {
                    // Moving up is allowed only from the second row to the last one. For example,
                    // with 3 rows the active row must be 1 or 2, and row 0 cannot move up.
                    if (viewModel.SokatsuTouList == null)
                    {
                        return false;
                    }

                    int row = uchiwakeMeisai.ActiveCellPosition.Row;
                    return 0 < row && row < viewModel.SokatsuTouList.Count;
                }
            };

            //  下ボタン
            viewModel.N030_MoveDown = new N010_010_RelayCommand
            {
                ExecuteHandler = parm =>
                {
                    // Same steps as moving up, with the target row one lower.
                    CellRange range = null;
                    if (uchiwakeMeisai.SelectedRanges != null)
                    {
                        range = uchiwakeMeisai.SelectedRanges.FirstOrDefault();
                    }
                    var row = uchiwakeMeisai.ActiveCellPosition.Row;
                    ObservableCollection<UdtSokatsuTou> clone = viewModel.SokatsuTouList.DeepCopy();
                    clone.Move(row, row + 1);

                    int disp = 0; ;
                    foreach (UdtSokatsuTou u in clone)
                    {
                        u.SOKATSU_RETSU_DISP_NO = disp++;
                    }

                    viewModel.SokatsuTouList = clone;

                    // 下に下がったセルを選択状態へ
                    if (range != null)
                    {
                        var upcell = new CellRange(row + 1, range.Column, 1, 1);
                        uchiwakeMeisai.Select(upcell, SelectionType.New);
                    }
                    uchiwakeMeisai.ShowRow(row + 1, VerticalPosition.Bottom);
                },
                CanExecuteHandler = parm =>
                {
                    // Moving down is allowed from the first row to the second-to-last one; with 3
                    // rows the active row must be 0 or 1. A negative row is refused.
                    if (viewModel.SokatsuTouList == null)
                    {
                        return false;
                    }

                    int row = uchiwakeMeisai.ActiveCellPosition.Row;
                    return -1 < row && row < viewModel.SokatsuTouList.Count - 1;
                }
            };

            //  削除ボタン
            viewModel.DeleteRow = new N010_010_RelayCommand
            {
                CanExecuteHandler = parm =>
                {
                    // Deleting needs an active row inside the list; any row, including the first,
                    // may be removed.
                    if (viewModel.SokatsuTouList == null)
                    {
                        return false;
                    }
                    int row = uchiwakeMeisai.ActiveCellPosition.Row;

                    return -1 < row && row < viewModel.SokatsuTouList.Count;
                },
                ExecuteHandler = parm =>
                {
                    var row = uchiwakeMeisai.ActiveCellPosition.Row;
                    // Removes the row from the collection and assigns the collection again as the
                    // grid's ItemsSource.
                    viewModel.SokatsuTouList.RemoveAt(row);
                    uchiwakeMeisai.ItemsSource = viewModel.SokatsuTouList;
                },
            };
        }

        /// <summary>
        /// Shown after any failed read; the callers then return null.
        /// </summary>
        private void showGettingErrorMessage()
        {
            MessageBox.Show(this, Message.EZ999_011, string.Empty, MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }

        /// <summary>
        /// Shown after any failed write; the callers then return false.
        /// </summary>
        private void showWritingErrorMessage()
        {
            MessageBox.Show(this, Message.EZ999_006, string.Empty, MessageBoxButton.OK,
                MessageBoxImage.Warning);
        }

        /// <summary>
        /// スプレッドの編集が入力された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeMeisai_CellEditEnded(object sender, SpreadCellEditEndedEventArgs e)
        {
            // Raises updateFlg so that closing asks to save. Also raises isChanged so that
            // writeTouList posts the list. Neither flag changes while loading is still running.
            updateSaveFlg(true);
            if (isLoaded)
            {
                // 初回以外の編集が行われた場合フラグを立てる
                isChanged = true;
            }
        }

        /// <summary>
        /// スプレッドのデータアイテムが更新された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uchiwakeMeisai_RowCollectionChanged(object sender, SpreadCollectionChangedEventArgs e)
        {
            // Same handling for rows added to, removed from or moved in the grid's collection.
            updateSaveFlg(true);
            if (isLoaded)
            {
                // 初回以外の編集が行われた場合フラグを立てる
                isChanged = true;
            }
        }

        /// <summary>
        /// コンボボックスの選択が変更された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void arari_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Besides setting the flags, setHyojiNm runs again so the note text follows the
            // current SOKATSU_TOBETSU_MOTO_TEI_KBN. This replaces any text typed into GOKEI_TO_NM
            // before.
            updateSaveFlg(true);
            if (isLoaded)
            {
                // 初回以外の編集が行われた場合フラグを立てる
                isChanged = true;
            }
            setHyojiNm();
        }

        /// <summary>
        /// データが更新された事を表示して保存を促すフラグを更新する
        /// </summary>
        private void updateSaveFlg(bool flg)
        {
            // Before isLoaded is set, raising and clearing are both ignored, so values filled in
            // during loading never count as unsaved changes.
            if (isLoaded)
            {
                updateFlg = flg;
            }
        }

        /// <summary>
        /// 設定方法のラジオボタンが選択された時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void allEdit_Checked(object sender, RoutedEventArgs e)
        {
            // Same flag handling as the grid and combo box handlers.
            updateSaveFlg(true);
            if (isLoaded)
            {
                // 初回以外の編集が行われた場合フラグを立てる
                isChanged = true;
            }
        }

        /// <summary>
        /// 画面を閉じる際に実行されるメソッド
        /// </summary>
        /// <param name="sender">イベント発生元のコントロールの情報が入っている変数</param>
        /// <param name="e">イベントの情報が入っている変数</param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // Runs on every close, including the Close calls in this class. Those calls clear
            // updateFlg first when they have already saved or chose not to save.
            if (updateFlg)
            {
                var result = MessageBox.Show(this, "データが更新されています。保存しますか？", "データ保存確認", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (result)
                {
                    // Cancel keeps the window open; No closes it without saving.
                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;
                    case MessageBoxResult.No:
                        break;
                    case MessageBoxResult.Yes:
                        //物件情報、総括表情報を更新する。失敗した場合処理を終了する
                        if (viewModel.SokatsuTouList == null || !viewModel.SokatsuTouList.Any())
                        {
                            // With no rows, the save is refused with a warning and the window
                            // stays open.
                            MessageBox.Show(this, Display.TXT_TOU_SETEI_TOUNAME, string.Empty, MessageBoxButton.OK,
                            MessageBoxImage.Warning);
                            e.Cancel = true;
                            return;
                        }
                        //情報更新
                        e.Cancel = true;
                        // The close was cancelled just above, before the await, because the close
                        // is decided when the handler yields. The window stays open while saving
                        // and is closed again below only if every write succeeds.
                        if (await writeTou())
                        {
                            // Clearing updateFlg before the second Close lets this handler pass
                            // through without asking again. A failed write leaves the window open
                            // with its error message shown.
                            updateSaveFlg(false);
                            Close();
                        }
                        break;
                    // Any other dialog result also keeps the window open.
                    default:
                        e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// 単価表示のテキストボックスが書き換えられた時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Text box edits raise only updateFlg, not isChanged. Saving them posts BukenInf and
            // the note text, while writeTouList skips its post.
            updateSaveFlg(true);
        }

        /// <summary>
        /// 強制的に保存せずに画面を閉じる
        /// </summary>
        public void CloseSokatsu()
        {
            // Lets other code close this window without the save prompt, discarding any unsaved
            // edits.
            updateSaveFlg(false);
            Close();
        }
    }
}
