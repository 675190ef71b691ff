/*
 * Drives the dialog where the user picks how the 総括表 for one building number is built. On load it
 * fetches the building record from the service, lists the template files and restores button
 * highlights, flags and layout, with extra controls under one option code. The two mode buttons
 * store the chosen mode through save, which first writes the selected template to user settings
 * and then posts the building record. They then open the next window and close this one. Under
 * that option code the 独立平列 path can instead fill an Excel copy of the template in a temporary
 * folder and copy it to a path the user chooses. Edits made after loading set updateFlag, and the
 * Closing handler turns that flag into a save prompt.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;

using JalvoRia.ExcelCreator.Xlsx;
using IG_CLIENT_CUSTOM;
using Infragistics.Controls.Charts;
using K_ESCOMPASS_CLIENT.Common.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Properties;
using K_ESCOMPASS_CLIENT.Utility;
using K_ESCOMPASS_CLIENT_LIB.Constant;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.Constant;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using K_ESCOMPASS_COMMON_LIB.DataObject.WebService;
using BRATEFEN.Utility;
using SYMETEC_COMMON_LIB.Constant;
using SYMETEC_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using Microsoft.Win32;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// N010_010_SelectSokatsu.xaml の相互作用ロジック
    /// </summary>
    public partial class N010_010_SelectSokatsu : KXamRibbonWindow
    {
        #region ViewModel, フィールド

        /// <summary>
        /// ViewModel
        /// </summary>
        private VmSokatsuHyo viewModel { get; set; }

        private static readonly int MOTOTEI_KBN_SAGAKU = 101;

        /// <summary>
        /// 物件管理番号
        /// </summary>
        private int? bukenNo { get; set; }

        /// <summary>
        /// Windowのロード完了したかどうか
        /// </summary>
        private bool isLoaded { get; set; }

        /// <summary>
        /// 標準の色設定
        /// </summary>
        private SolidColorBrush standardColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#FF205867"));
        /// <summary>
        /// 最後に選択した色設定
        /// </summary>
        private SolidColorBrush lastSelectionColor = new SolidColorBrush((Color)new ColorConverter().ConvertFrom("#ff0000"));


        /// <summary>
        /// Base name, without extension, of the default template. checkTemplateFailName searches
        /// paths for it plus ".xlsx", getSokatsuTemplateFiles lists it first under the option code,
        /// and both template warnings build their text from it.
        /// </summary>
        private static readonly string tmpFile_Welsavik = "総括表_nordedex";
        #endregion ViewModel, フィールド

        /// <summary>
        /// ダイアログのコンストラクタ
        /// </summary>
        public N010_010_SelectSokatsu(int? prmBukenNo)
        {
            // Must run before the DataContext is read below, since a DataContext declared in the
            // XAML exists only once the markup has loaded.
            this.InitializeComponent();

            // Set directly on the property, because updateSaveFlg ignores every call while
            // isLoaded is still false.
            this.updateFlag = false;

            // The dialog works on this one view model instance, and the next windows receive it or
            // a DeepCopy of it. The cast throws if the DataContext is some other type.
            this.viewModel = (VmSokatsuHyo)this.DataContext;
            // May be null; it is sent unchanged to GetBukenSokatsu when the window loads.
            this.bukenNo = prmBukenNo;
        }

        /// EV_Loaded, EV_Closing
        #region Window

        /// <summary>
        /// タイトルの設定
        /// </summary>
        public override void setWindowText()
        {
            // Overrides the base window hook so that the title and every caption shown here come
            // from Resource.Display.
            this.Title = Resource.Display.WIN_N010_010;
            this.kojiKenmeiLabel.Content = Resource.Display.TXT_KOJI_KEN_MEI;
            this.kojiKenmei2Label.Content = Resource.Display.TXT_KOJI_KEN_MEI_BIKO;
            this.templateLabel.Content = Resource.Display.TXT_TEMPLATE;
            this.arariekiLabel.Content = Resource.Display.TXT_ARARIEKI;
            this.uchiwakeZumi.Content = Resource.Display.TXT_SOKATSU_ARARI1;
            this.sokatsuEdit.Content = Resource.Display.TXT_SOKATSU_ARARI2;
            this.shutsuryokukaisoLabel.Content = Resource.Display.TXT_SHURYOKUKAISO;
            this.setsubikojiCheck.Content = Resource.Display.CHK_SETSUBIKOJI;
            this.tandoku_heiretsu.Content = Resource.Display.BTN_TANDOKU_HEIRETSU;
            this.tobetsu.Content = Resource.Display.BTN_TOUBETSU;
            this.close.Content = Resource.Display.BTN_CLOSE;
            this.initialize.Content = Resource.Display.BTN_CLEAR;
        }

        /// <summary>
        /// ウィンドウのロード
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // isLoaded stays false while initSetting runs. Selection and check events raised by
            // the setup itself, such as setting the template index, reach updateSaveFlg and are
            // dropped instead of marking the dialog as changed.
            this.isLoaded = false;

            await this.initSetting();

            // Set even when initSetting returned false, because by then getBukenInf has already
            // shown its error and asked the window to close.
            this.isLoaded = true;
        }

        /// <summary>
        /// ユーザー設定値を読み込み、ダイアログの初期設定を行う
        /// </summary>
        /// <returns>非同期処理タスク</returns>
        private async Task<bool> initSetting()
        {
            // 建物情報
            var tmp = this.viewModel;
            // On a failed fetch getBukenInf has already shown the error and closed the window, so
            // the rest of the setup is skipped.
            tmp.BukenInf = await this.getBukenInf();
            if (tmp.BukenInf == null)
            {
                return false;
            }

            // Template file list
            this.viewModel.TemplateFileList = this.getSokatsuTemplateFiles();

            // Fills in a missing SOKATSU_ARARI_NYURYOKUZUMI_FLG: false under the option code, true
            // otherwise. confirm asks the user only when this flag is true, and
            // tandoku_heiretsu_Click chooses the next window by it.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                if(this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null)
                {
                    this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                }
            }
            else if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null)
            {
                this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG = true;
            }
            

            // 早見兼建物情報の総括表作成モード区分が設定されていない
            if (this.viewModel.BukenInf.SOKATSU_MODE_KBN == null)
            {
                //早見兼建物情報の総括表作成モード区分をNULLに設定
                this.viewModel.BukenInf.SOKATSU_MODE_KBN = null;
            }
            // 早見兼建物情報の総括表作成モード区分が「独立平列」に設定されている場合
            else if (this.viewModel.BukenInf.SOKATSU_MODE_KBN == 0)
            {
                //「独立平列」に選択色を表示
                this.tandoku_heiretsu.FontWeight = FontWeights.Bold;
                // Mode 0 shows the 独立平列 button in bold with lastSelectionColor. Any other non-null
                // value, for example 1, highlights the tobetsu button instead, and null leaves
                // both buttons as the XAML styles them.
                this.tandoku_heiretsu.Foreground = this.lastSelectionColor;
            }
            // 早見兼建物情報の総括表作成モード区分が「任意選択による内訳明細別」に設定されている場合
            else
            {
                // 「任意選択による内訳明細別」に選択色を表示
                this.tobetsu.FontWeight = FontWeights.Bold;
                this.tobetsu.Foreground = this.lastSelectionColor;
            }

            // オプション仕様
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                // grid Row5
                this.MainGrid.RowDefinitions[5].Height = new GridLength(1, GridUnitType.Star);
                // Under the option code, row 5 of MainGrid gets star height, the window is set to
                // 300 units tall and the 出力改ソ label is shown. Without the option the XAML layout
                // is left as it is.
                this.Height = 300;
                // 出力改ソチェック
                this.shutsuryokukaisoLabel.Visibility = Visibility.Visible;
            }

            // 設備工事チェック 初期値
            this.viewModel.SetsubikojiFlgWelsavik = false;
            // SetsubikojiFlgWelsavik starts false and becomes true only under the option code,
            // together with SetsubikojiMasterNo 8970. outputSokatsuHyo later copies both values
            // into the GetSokatsuHeiretsuKg_Welsavik request.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                // 表示
                this.setsubikojiCheck.Visibility = Visibility.Visible;
                // 設備工事チェック活性
                this.viewModel.SetsubikojiFlgWelsavik = true;
                this.setsubikojiCheck.IsEnabled = true;
                this.viewModel.SetsubikojiMasterNo = 8970;
            }

            return true;
        }

        /// <summary>
        /// 建物情報を取得する
        /// </summary>
        /// <returns>非同期処理タスク</returns>
        private async Task<UdtBukenInf> getBukenInf()
        {
            // サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetBukenSokatsu", this.bukenNo);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // The status string is parsed into this call's status enum, and Enum.Parse throws if
            // the name is not a member. Any value other than Success shows the fetch error and
            // closes the window, and the null return tells initSetting to stop.
            if ((ServiceStatusConstant.N010_GET_BUKEN_SOKATSU)Enum.Parse(typeof(ServiceStatusConstant.N010_GET_BUKEN_SOKATSU), status) != ServiceStatusConstant.N010_GET_BUKEN_SOKATSU.Success)
            {
                this.showGettingErrorMessage();
                this.Close();

                return null;
            }

            // 検査結果の取得
            return ServiceUtility.GetResponseObject<UdtBukenInf>(responseMessage);
        }

        /// <summary>
        /// 任意選択別の内訳明細ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void tobetsu_Click(object sender, RoutedEventArgs e)
        {
            // Under the option code this path refuses the default template.
            // checkTemplateFailName(1, …) is true only when the selected path does not contain the
            // tmpFile_Welsavik file name; otherwise a warning is shown and nothing is saved.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                // テンプレートファイルチェック
                if (await this.checkTemplateFailName(1, this.viewModel.SelectedTempate) == true)
                {
                    // confirm asks only when SOKATSU_ARARI_NYURYOKUZUMI_FLG is true. Any answer
                    // other than Yes marks the click handled and leaves the stored mode unchanged.
                    var messageBoxResult = this.confirm();
                    if (messageBoxResult != MessageBoxResult.Yes)
                    {
                        e.Handled = true;
                        return;
                    }

                    // Clears the change flag first, so closing this window after moving on does
                    // not raise the save prompt in the Closing handler.
                    this.updateSaveFlg(false);
                    // 総括表作成モード区分は選択色を表示
                    this.viewModel.BukenInf.SOKATSU_MODE_KBN = 1;
                    // 保存
                    await this.save();
                    // 次画面
                    var tabSokatsu = new N010_050_SetTobetsu(this.viewModel);
                    // The next window is shown with this window as owner and is then handed to
                    // this window's own owner. WPF closes owned windows along with their owner, so
                    // the reassignment keeps it open after this.Close().
                    tabSokatsu.Owner = this;
                    tabSokatsu.Show();
                    tabSokatsu.Owner = this.Owner;
                    this.Close();
                }
                else
                {
                    this.showdefaultTemplateMessage();
                }
            }
            else
            {
                // Same sequence as the option branch above, without the template check.
                var messageBoxResult = this.confirm();
                if (messageBoxResult != MessageBoxResult.Yes)
                {
                    e.Handled = true;
                    return;
                }

                this.updateSaveFlg(false);
                // 総括表作成モード区分は選択色を表示
                this.viewModel.BukenInf.SOKATSU_MODE_KBN = 1;
                // 保存
                await this.save();
                // 次画面
                var tabSokatsu = new N010_050_SetTobetsu(this.viewModel);
                tabSokatsu.Owner = this;
                tabSokatsu.Show();
                tabSokatsu.Owner = this.Owner;
                this.Close();
            }
        }

        /// <summary>
        /// 独立平列ボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void tandoku_heiretsu_Click(object sender, RoutedEventArgs e)
        {
            // 確認
            var messageBoxResult = MessageBoxResult.None;
            // Under the option code no confirmation is asked. Otherwise confirm decides, and it
            // returns Yes without a dialog when the 収支入力済 flag is not true.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                messageBoxResult = MessageBoxResult.Yes;
            }
            else
            {
                messageBoxResult = this.confirm();
            }
            if (messageBoxResult != MessageBoxResult.Yes)
            {
                e.Handled = true;
                return;
            }

            // Set directly, unlike the updateSaveFlg calls elsewhere, so it takes effect even
            // before loading has finished.
            this.updateFlag = false;

            // 総括表作成モード区分は選択色を表示
            this.viewModel.BukenInf.SOKATSU_MODE_KBN = 0;

            // 収支入力済フラグが未設定の場合はOFFにする
            this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG = this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == null ? false : this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG;

            // 保存
            var hasSaved = await this.save();
            // A failed write has already shown its error in writeBukenInf, so the dialog closes
            // without opening any next window.
            if (hasSaved == false)
            {
                this.Close();
                return;
            }

            // Read back after saving. The mode was set to 0 a few lines above, so the 独立平列 branch
            // below handles this click.
            var sokatsuModeKbn = this.viewModel.BukenInf.SOKATSU_MODE_KBN;

            // 独立平列モード
            if (sokatsuModeKbn == 0)
            {
                if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
                {
                    // Under the option code the flag is forced to false here, so on that path the
                    // click always goes through the 内訳 write below.
                    this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG = false;
                }

                //「収支を入力済フラグ」がONでない場合
                if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG != true)
                {
                    // 総括表内訳を書き込む
                    var setArarieki = new N010_020_SetArarieki(this.viewModel.DeepCopy<VmSokatsuHyo>());
                    // The N010_020_SetArarieki instance, built on a DeepCopy, serves only as a
                    // helper and is not shown here. It reads the stored 総括表内訳 and the 内訳 tree for
                    // the building, marks the 内訳 rows against the tree and writes them back.
                    var sokatsuUchiwake = await setArarieki.GetSokatsuUchiwake(this.viewModel.BukenInf);
                    var uchiwakeTreeData = await setArarieki.GetUchiwakeTree(this.viewModel.BukenInf);
                    var uchiwakeTree = TreeUtility.CreateUchiwakeTree(uchiwakeTreeData);
                    setArarieki.SetCheckToSokatsuUchiwake(uchiwakeTree, sokatsuUchiwake);
                    var hasWritten = await setArarieki.WriteSokatsuUchiwake(sokatsuUchiwake);
                    // If writing the 内訳 fails, the dialog closes and no later step runs.
                    if (hasWritten == false)
                    {
                        this.Close();
                        return;
                    }

                    // オプションの場合は総括表を出力する
                    if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
                    {
                        // Output needs the default template here, the reverse of tobetsu_Click:
                        // mode 0 is true only when the path contains the tmpFile_Welsavik file
                        // name. For example, a path ending in tmpFile_Welsavik + ".xlsx" passes,
                        // while any other template shows showWelsavikTemplateMessage and the
                        // window stays open.
                        var boolFilePath = await this.checkTemplateFailName(0, this.viewModel.SelectedTempate);
                        if (boolFilePath == true)
                        {
                            // After a successful output the record is saved again and the window
                            // closes. If the user cancels the file dialog or creation fails,
                            // outputSokatsuHyo returns false and the window stays open.
                            var hasOutput = await this.outputSokatsuHyo(true);
                            if (hasOutput == true)
                            {
                                this.showEndOutputSokatsuHyoMessage();
                                this.updateFlag = false;
                                await this.save();
                                this.Close();
                            }
                        }
                        else
                        {
                            this.showWelsavikTemplateMessage();
                        }
                        return;
                    }

                    // 「N010_独立平列」画面を起動する。
                    var tandokuHeiretsu = new N010_030_SetTandokuHeiretsu(this.viewModel.DeepCopy<VmSokatsuHyo>());
                    tandokuHeiretsu.Owner = this;
                    tandokuHeiretsu.Show();
                    tandokuHeiretsu.Owner = this.Owner;
                    this.Close();

                    return;
                }

                // オプションの場合
                if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
                {
                    return;
                }

                // 収支画面では最初の項目を表示するため
                this.viewModel.HasCheckedArari = new bool[1];
                // Set on this view model before the DeepCopy so the copy carries them. A single
                // check slot, a tou list of {0} and position 0 make the 収支 window open on its
                // first item.
                this.viewModel.TouNoList = new List<int?> { 0 };
                this.viewModel.CurrentTouPosition = 0;

                //「N010_収支入力」画面を起動する。
                var setArareiki = new N010_020_SetArarieki(this.viewModel.DeepCopy<VmSokatsuHyo>());
                setArareiki.Owner = this;
                setArareiki.Show();
                setArareiki.Owner = this.Owner;
                this.Close();

                return;
            }

            // 任意選択による内訳明細別モードの場合
            if (sokatsuModeKbn == 1)
            {
                // For mode 1, the option code applies the same template rule as tobetsu_Click, and
                // N010_050_SetTobetsu opens on a DeepCopy.
                if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
                {
                    if (await this.checkTemplateFailName(1, this.viewModel.SelectedTempate) == true)
                    {
                        var tobetsuWindow = new N010_050_SetTobetsu(this.viewModel.DeepCopy<VmSokatsuHyo>());
                        tobetsuWindow.Owner = this;
                        tobetsuWindow.Show();
                        tobetsuWindow.Owner = this.Owner;
                        this.Close();
                    }
                    else
                    {
                        this.showdefaultTemplateMessage();
                    }
                    return;
                }

                var tabSokatsu = new N010_050_SetTobetsu(this.viewModel.DeepCopy<VmSokatsuHyo>());
                tabSokatsu.Owner = this;
                tabSokatsu.Show();
                tabSokatsu.Owner = this.Owner;
                this.Close();
            }
        }

        /// <summary>
        /// 閉じるボタンがクリックされた時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void close_Click(object sender, RoutedEventArgs e)
        {
            // Closing goes through KXamRibbonWindow_Closing, which asks whether to save when
            // updateFlag is set.
            this.Close();
        }

        /// <summary>
        /// 収支入力画面入力画面へ移る時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void initialize_Click(object sender, RoutedEventArgs e)
        {
            // 確認ダイアログを表示
            var messageBoxResult = MessageBox.Show(this, Resource.Message.QN010_001, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
            // Any answer other than Yes leaves both the screen and the stored data untouched.
            if (messageBoxResult != MessageBoxResult.Yes) { return; }

            // 選択色をフォントに戻る
            this.tobetsu.FontWeight = FontWeights.Normal;
            // Both mode buttons go back to normal weight and standardColor, because the mode is
            // cleared below and neither one is selected any more.
            this.tobetsu.Foreground = this.standardColor;
            this.tandoku_heiretsu.FontWeight = FontWeights.Normal;
            this.tandoku_heiretsu.Foreground = this.standardColor;
            // 早見兼建物管理の入力済みを「入力済み」に設定
            this.uchiwakeZumi.IsChecked = true;
            // Under the option code the reset checks sokatsuEdit instead of uchiwakeZumi.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                this.uchiwakeZumi.IsChecked = false;
                this.sokatsuEdit.IsChecked = true;
            }

            // Clears the five SOKATSU_ settings on the in-memory record so that
            // DeleteSokatsuHyoInit receives them reset. Under the option code
            // SOKATSU_TOBETSU_ARARI_FLG becomes false instead of null.
            this.viewModel.BukenInf.SOKATSU_MODE_KBN = null;
            this.viewModel.BukenInf.SOKATSU_SAGAKU_INJI_KBN = null;
            this.viewModel.BukenInf.SOKATSU_TOBETSU_MOTO_TEI_KBN = null;
            this.viewModel.BukenInf.SOKATSU_KOJIKAKAKU_NYURYOKU_KBN = null;
            this.viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG = null;
            // オプションの場合は棟別収支フラグをOFF
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
            {
                this.viewModel.BukenInf.SOKATSU_TOBETSU_ARARI_FLG = false;
            }

            // サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/DeleteSokatsuHyoInit", this.viewModel.BukenInf);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // A failed reset only shows the write error. The values cleared above stay in the view
            // model either way.
            if ((ServiceStatusConstant.N010_DELETE_SOKATSU_HYO)Enum.Parse(typeof(ServiceStatusConstant.N010_DELETE_SOKATSU_HYO), status) != ServiceStatusConstant.N010_DELETE_SOKATSU_HYO.Success)
            {
                this.showWritingErrorMessage();
            }
        }

        /// <summary>
        /// 確認ダイアログを表示
        /// </summary>
        /// <returns>Yes or No</returns>
        private MessageBoxResult confirm()
        {
            // A null or false flag counts as Yes without showing any dialog.
            if (this.viewModel.BukenInf.SOKATSU_ARARI_NYURYOKUZUMI_FLG == true)
            {
                return MessageBox.Show(this, Resource.Message.QN010_002, string.Empty, MessageBoxButton.YesNo, MessageBoxImage.Question);
            }

            return MessageBoxResult.Yes;
        }

        /// <summary>
        /// 総括表入力画面を閉じる
        /// </summary>
        public void CloseSokatsu()
        {
            // Clearing the change flag first keeps the Closing handler from prompting.
            // updateSaveFlg applies this only after loading has finished.
            this.updateSaveFlg(false);
            this.Close();
        }

        /// <summary>
        /// 総括表を出力する
        /// </summary>
        /// <param name="outputFlg">総括表出力フラグ</param>
        /// <returns></returns>
        private async Task<bool> outputSokatsuHyo(bool outputFlg)
        {
            // 添付用ディレクトリ
            var tempDir = default(DirectoryInfo);

            // 保存先パス
            var savePath = string.Empty;

            // Builds the workbook from a copy of the selected template inside a temporary folder
            // and writes to the user's path only at the end. The template file itself is only
            // read, never opened by the workbook library.
            try
            {
                // 保存先パスの取得
                var saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "EXCEL files (*.xlsx)|*.xlsx";
                // The default file name is the summary sheet name, an underscore, then BUKEN_NM_1
                // and BUKEN_NM_2 joined, passed through FileUtility.UpdateFileNameZenkaku.
                saveFileDialog.FileName = FileUtility.UpdateFileNameZenkaku(Resource.Files.SHEET_SOKATSUHYO + "_" + this.viewModel.BukenInf.BUKEN_NM_1 + this.viewModel.BukenInf.BUKEN_NM_2 + ".xlsx");
                // Cancelling returns false before any temporary folder exists, so the caller
                // neither saves nor closes.
                if (saveFileDialog.ShowDialog() == true)
                {
                    savePath = saveFileDialog.FileName;
                    var fileName = new FileInfo(savePath).Name;
                }
                else
                {
                    return false;
                }

                // 添付用のフォルダの作成
                tempDir = FileUtility.CreateTempDirectory();
                // A null folder is reported to the user as a template error.
                if (tempDir == null)
                {
                    this.showTemplateErrorMessage();
                    return false;
                }

                var templateFile = new FileInfo(this.viewModel.SelectedTempate);
                var copyFile = new FileInfo(Path.Combine(tempDir.FullName, Path.GetFileName(templateFile.FullName)));

                // If copying the template into the temporary folder fails, the method returns
                // false without showing a message here.
                if (!ClientUtility.CopyFile(templateFile, copyFile))
                {
                    return false;
                }

                using (var XlsxCreator = new XlsxCreator())
                {
                    XlsxCreator.Keyword = "!!";

                    // Opens the copy, not the template. Any ErrorNo other than None is treated as
                    // an unusable template.
                    XlsxCreator.OpenBook(copyFile.FullName, string.Empty);
                    if (XlsxCreator.ErrorNo != JalvoRia.ExcelCreator.ErrorNo.None)
                    {
                        this.showTemplateErrorMessage();
                        return false;
                    }

                    // SheetNo2 is given the sheet name, and a result of -1 means the template has
                    // no SHEET_SOKATSUHYO sheet, which is reported as a template error.
                    var sheetNo = XlsxCreator.SheetNo2(Resource.Files.SHEET_SOKATSUHYO);
                    if (-1 == sheetNo)
                    {
                        this.showTemplateErrorMessage();
                        return false;
                    }

                    XlsxCreator.SheetNo = sheetNo;

                    var vmSokatsuHyo = this.viewModel;
                    // The data is gathered in this order. The 内訳 tree is stored on the shared view
                    // model, GetSokatsuHeiretsuKg_Welsavik fills its two 平列 lists, and then master
                    // data and 判定名称 are fetched. N010_OutputSokatsu receives this view model, so
                    // all of this must be in place before OutputSokatsuMain runs.
                    vmSokatsuHyo.TreeData = await this.getUchiwakeTree_Welsavik();

                    // 総括平列内訳KG
                    var sokatsu = new WsSokatsuHyo();
                    sokatsu.BukenInf = this.viewModel.BukenInf;
                    sokatsu.SetsubikojiFlgWelsavik = this.viewModel.SetsubikojiFlgWelsavik;
                    sokatsu.SetsubikojiMasterNo = this.viewModel.SetsubikojiMasterNo;
                    var boolHeiretsu_Welsavik = await this.getHeiretsuKg_Welsavik(sokatsu);

                    // 鏡（検）マスタ情報、 判定名称情報
                    var responsString = await this.getMstDataAsync();

                    WsKagamiYokosho wsKagamiYokoshoMstData = responsString;
                    var mstJokenDetailList = default(IEnumerable<UdtDatJokenDetail>);
                    // getMstDataAsync returns null for NotFoundDataOfSokatsu. mstJokenDetailList
                    // then stays null and is passed on as null.
                    if (wsKagamiYokoshoMstData != null)
                    {
                        mstJokenDetailList = wsKagamiYokoshoMstData.mstJokenDetail;
                    }

                    // Requests names for master number 8970, the same number initSetting stores as
                    // SetsubikojiMasterNo.
                    var strType = new List<UdtHanyoNamePrm>();

                    // 設備工事マスタ番号
                    strType.Add(new UdtHanyoNamePrm(8970));
                    // 判定名称情報
                    var responseUdtHanyoNameList = await this.getHanyoNameListAsync(strType);
                    var hanyoName = responseUdtHanyoNameList;

                    var outputSokatsu = new N010_OutputSokatsu(XlsxCreator, this.viewModel, copyFile.FullName, mstJokenDetailList, hanyoName);


                    var hasOutput = outputSokatsu.OutputSokatsuMain();

                    // A false result from the writer shows the creation error, and the temporary
                    // folder is still removed in finally.
                    if (hasOutput == false)
                    {
                        this.showCreateErrorMessage();
                        return false;
                    }

                    // 設備工事確認書出力
                    sheetNo = XlsxCreator.SheetNo2(Resource.Files.SHEET_SETSUMEI);
                    // The SHEET_SETSUMEI sheet is removed only when the template contains it.
                    if (-1 != sheetNo)
                    {
                        XlsxCreator.DeleteSheet(sheetNo, 1);
                    }

                    // The index is looked up again, since removing an earlier sheet lowers the
                    // numbers of the sheets after it. The summary sheet is then made both current
                    // and active before the book is closed.
                    sheetNo = XlsxCreator.SheetNo2(Resource.Files.SHEET_SOKATSUHYO);
                    XlsxCreator.SheetNo = sheetNo;
                    XlsxCreator.ActiveSheet = sheetNo;
                    XlsxCreator.InitFormulaAnswer = true;
                    // The copy is closed with CloseBook(true), and ExcelUtility.RecalcExcelFile
                    // then recalculates that closed file.
                    XlsxCreator.CloseBook(true);

                    // 再計算処理
                    ExcelUtility.RecalcExcelFile(copyFile);
                }

                // 保存
                if (outputFlg == true)
                {
                    // With outputFlg true, the finished copy overwrites any file at savePath. With
                    // false, the workbook is built and then discarded along with the temporary
                    // folder.
                    copyFile.CopyTo(savePath, true);
                }

                return true;

            }
            catch (Exception)
            {
                // Any exception, including one from a service call or the final copy, shows the
                // creation error and returns false.
                this.showCreateErrorMessage();
                return false;
            }
            finally
            {
                try
                {
                    // The delete is recursive, and any error it raises is swallowed so cleanup
                    // cannot replace the method's result.
                    tempDir.Delete(true);
                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Excelファイルのデフォルトのテンプレートを取得する
        /// </summary>
        /// <returns>テンプレートのパス</returns>
        private IEnumerable<string> getSokatsuTemplateFiles()
        {
            
            // Under the mode-2 option, the templates are all .xlsx files in a folder under the
            // drive root of the current directory, and the last used template is restored from
            // settings.
            if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_quadario_モード2))
            {
                var currentRoot = Directory.GetDirectoryRoot(Directory.GetCurrentDirectory());
                var path = Path.Combine(
                    currentRoot,
                    Settings.Default.MODE2_TEMPLATE_EXCEL,
                   Settings.Default.MODE2_TEMPLATE_SOKATSU_HYO);
                this.viewModel.SelectedTempate = Settings.Default.MODE2_LAST_TEMPLATE_SOKATSU_HYO;

                return Directory.GetFiles(path, "*.xlsx");
            }
            else
            {
                var path = Path.Combine(
                Path.GetDirectoryName(Assembly.GetEntryAssembly().Location),
                Settings.Default.TEMPLATE_PATH);
                // 選択タブ      --  総括表
                if (((App)Application.Current).OptionCode == (ClientConstant.OPT_CODE.Value_株式会社ソネック_デフォルト))
                {
                    // Under the option code the list holds tmpFile_Welsavik.xlsx first, then the
                    // MODE2_TEMPLATE_SOKATSU_HYO file, both taken from TEMPLATE_PATH beside the
                    // executable. For example, with both files present the array has two entries
                    // and index 0, selected here, is the default. With no second file only the
                    // default list is returned.
                    this.templatePath.SelectedIndex = 0;
                    var defaultFiles = Directory.GetFiles(path, tmpFile_Welsavik + ".xlsx");
                    var otherFiles = Directory.GetFiles(path, Settings.Default.MODE2_TEMPLATE_SOKATSU_HYO + ".xlsx");
                    if (otherFiles.Length == 0)
                    {
                        return defaultFiles;
                    }

                    var allFiles = defaultFiles.Concat(otherFiles).ToArray();

                    return allFiles;
                }
                else
                {
                    // Otherwise only the MODE2_TEMPLATE_SOKATSU_HYO file from TEMPLATE_PATH is
                    // offered, and the last used template is restored from settings.
                    this.viewModel.SelectedTempate = Settings.Default.MODE2_LAST_TEMPLATE_SOKATSU_HYO;
                    return Directory.GetFiles(path, Settings.Default.MODE2_TEMPLATE_SOKATSU_HYO + ".xlsx");
                }
            }
        }

        /// <summary>
        /// 総括表情報を保存する
        /// </summary>
        /// <returns>非同期処理タスク</returns>
        private async Task<bool> save()
        {
            // The chosen template reaches user settings before the record is posted, so it is kept
            // even when the write fails.
            this.saveConfigSettings();

            return await this.writeBukenInf();
        }

        /// <summary>
        /// 建物情報を書き込む
        /// </summary>
        /// <returns>書き込み結果</returns>
        private async Task<bool> writeBukenInf()
        {
            // サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/UpdateSokatsuBuken", this.viewModel.BukenInf);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // Shows the write error and returns false. Callers use the result to decide whether to
            // close or go on.
            if ((ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU)Enum.Parse(typeof(ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU), status) != ServiceStatusConstant.N010_WRITE_BUKEN_SOKATSU.Success)
            {
                this.showWritingErrorMessage();

                return false;
            }

            return true;
        }

        /// <summary>
        /// 設定をIni files に保存する
        /// </summary>
        private void saveConfigSettings()
        {
            // This is the value getSokatsuTemplateFiles restores as SelectedTempate the next time
            // the dialog opens outside the option code.
            Settings.Default.MODE2_LAST_TEMPLATE_SOKATSU_HYO = this.viewModel.SelectedTempate;
            Settings.Default.Save();
        }

        #endregion Window

        /// EV_Close, EV_SelectionCh イベント
        #region メッセージを表示する
        /// <summary>
        /// 総括表情報取得失敗を表示する
        /// </summary>
        private void showGettingErrorMessage()
        {
            MessageBox.Show(this, Resource.Message.EZ999_011, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// 総括者情報の書き込みに失敗したメッセージを表示する
        /// </summary>
        private void showWritingErrorMessage()
        {
            MessageBox.Show(this, Resource.Message.EZ999_006, string.Empty, MessageBoxButton.OK, MessageBoxImage.Exclamation);
        }

        /// <summary>
        /// テンプレートファイルが読み込みできないメッセージを表示する
        /// </summary>
        private void showTemplateErrorMessage()
        {
            MessageBox.Show(this, Resource.Message.WN010_002, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 総括表が作成できないメッセージを表示する
        /// </summary>
        private void showCreateErrorMessage()
        {
            MessageBox.Show(this, Resource.Message.WN010_001, this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }


        /// <summary>
        ///  総括表出力完了, OK, NO
        /// </summary>
        private void showEndOutputSokatsuHyoMessage()
        {
            MessageBox.Show(Resource.Message.IZ999_004, Resource.Display.DLG_SAVE_EXCEL_FILE);
        }

        /// <summary>
        ///  総括表保存先のファイルが開かれています。, はい、いいえ
        /// </summary>
        private MessageBoxResult showMessageConfirmIfOpenSokatsuHyo()
        {
            return MessageBox.Show(Resource.Message.QN010_003, Resource.Display.DLG_OPEN_FILE, MessageBoxButton.YesNo, MessageBoxImage.Question);

        }

        /// <summary>
        /// 総括表テンプレート選択メッセージを表示する
        /// </summary>
        private void showWelsavikTemplateMessage()
        {
            // Both template warnings build their text from tmpFile_Welsavik, so the file they name
            // follows that constant.
            MessageBox.Show(this, tmpFile_Welsavik + ".xlsxを選択してください。", this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        /// <summary>
        /// 総括表デフォルトテンプレートを選択表示場合メッセージを表示する
        /// </summary>
        private void showdefaultTemplateMessage()
        {
            MessageBox.Show(this, tmpFile_Welsavik + ".xlsx以外を選択してください。", this.Title, MessageBoxButton.OK, MessageBoxImage.Warning);
        }

        #endregion メッセージを表示する

        /// EV_Close
        /// <summary>
        /// ウィンドウのクローズ
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private async void KXamRibbonWindow_Closing(object sender, CancelEventArgs e)
        {
            // 変更フラグがONであれば、保存確認を行う            
            if (this.updateFlag)
            {
                // Yes, No and Cancel are handled separately; any other result is treated like
                // Cancel.
                var result = MessageBox.Show(this, "データが更新されています。保存しますか？", "データ保存確認", MessageBoxButton.YesNoCancel, MessageBoxImage.Question);

                switch (result)
                {
                    // Yes cancels this close, awaits save and, only if it succeeds, clears
                    // updateFlag and calls Close again. That second Closing sees updateFlag false
                    // and lets the window close. If the save fails, the window stays open.
                    case MessageBoxResult.Yes:
                        // The window stays open until the save succeeds, then closes.
                        e.Cancel = true;
                        if (await this.save())
                        {
                            this.updateFlag = false;
                            this.Close();
                        }
                        break;

                    // No lets the window close without saving.
                    case MessageBoxResult.No:
                        break;

                    case MessageBoxResult.Cancel:
                        e.Cancel = true;
                        break;

                    default :
                         e.Cancel = true;
                        break;
                }
            }
        }

        /// <summary>
        /// テンプレート選択した時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void templatePath_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Marks the dialog as changed after a template choice so that closing asks to save it.
            // The call is ignored while the window is still loading.
            this.updateSaveFlg(true);
        }

        /// SelectionChanged, UpdateFlg
        #region 総括平列、内訳算定

        /// <summary>
        /// 総括表編集チェックが変更された時の処理
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント</param>
        private void sokatsuEdit_Checked(object sender, RoutedEventArgs e)
        {
            // The same rule applies to the 総括表 edit check.
            this.updateSaveFlg(true);
        }

        /// <summary>
        /// 保存フラグをONにする
        /// </summary>
        /// <param name="flg">フラグ</param>
        private void updateSaveFlg(bool flg)
        {
            // Changes raised before KXamRibbonWindow_Loaded has finished initSetting are dropped,
            // so values set during setup do not count as user edits.
            if (this.isLoaded == false)
            {
                return;
            }

            this.updateFlag = flg;
        }

        /// <summary>
        /// 更新フラグ
        /// </summary>
        private bool updateFlag { get; set; }
        #endregion

        /// <summary>
        /// 判定名称情報を取得する
        /// </summary>
        /// <param name="kbnMeiList">取得する判定情報</param>
        /// <returns>取得した判定名称情報</returns>
        private async Task<IEnumerable<UdtHanyoNameRet>> getHanyoNameListAsync(IEnumerable<UdtHanyoNamePrm> kbnMeiList)
        {
            var wsHanyoMeisho = new WsHanyoMeisho();
            wsHanyoMeisho.HanyoMeishoList = kbnMeiList;
            // The option code from KengenUtility is sent along with the requested name numbers.
            wsHanyoMeisho.OptionCd = K_ESCOMPASS_CLIENT.Utility.KengenUtility.GetOptionCode();

            //サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "Z010_HanyoName.svc/GetHanyoNameList", wsHanyoMeisho);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // Only the BangoError status yields null. Any other status, success or not, goes on to
            // read the response object.
            if ((ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST)Enum.Parse(typeof(ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST), status) == ServiceStatusConstant.Z010_GET_HANYO_NAME_LIST.BangoError)
            {
                return null;
            }

            // 検査結果の取得
            return ServiceUtility.GetResponseObject<IEnumerable<UdtHanyoNameRet>>(responseMessage);
        }
        
        /// <summary>
        /// テンプレートファイルの選択
        /// </summary>
        /// <param name="mode">0：総括表　　1：任意選択</param>
        /// <param name="filePath">テンプレートファイルパス</param>
        /// <returns></returns>
        private async Task<bool> checkTemplateFailName(int mode,string filePath)
        {
            // Mode 0 returns true when the path contains the tmpFile_Welsavik file name, and mode
            // 1 when it does not; any other mode behaves like 1. For a path ending in
            // tmpFile_Welsavik + ".xlsx", mode 0 gives true and mode 1 gives false.
            if (mode == 0)
            { 
                if(filePath.LastIndexOf(tmpFile_Welsavik + ".xlsx") > -1)
                {
                    return true;
                }
                return false;
            }
            else
            {
                if (filePath.LastIndexOf(tmpFile_Welsavik + ".xlsx") > -1)
                {
                    return false;
                }
                return true;
            }
        }

        // 内訳出力総括表Det情報 取得
        private async Task<ObservableCollection<VmTree<UdtReadUchiwakeTreeRet>>> getUchiwakeTree_Welsavik()
        {
            // サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetSokatusUchiwakeTree_Welsavik", this.viewModel.BukenInf);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // A failed status shows the fetch error and returns null, which outputSokatsuHyo
            // stores as TreeData.
            if ((ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE)Enum.Parse(typeof(ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE), status) != ServiceStatusConstant.N010_GET_SOKATSU_UCHIWAKE_TREE.Success)
            {
                this.showGettingErrorMessage();
                return null;
            }

            // 内訳出力総括表Det情報を取得
            IEnumerable<UdtReadUchiwakeTreeRet> uchiwakeTreeData = ServiceUtility.GetResponseObject<IEnumerable<UdtReadUchiwakeTreeRet>>(responseMessage);
            // A null response becomes an empty sequence, so CreateUchiwakeTree is always given a
            // value.
            if (uchiwakeTreeData == null)
            {
                uchiwakeTreeData = Enumerable.Empty<UdtReadUchiwakeTreeRet>();
            }

            // TreeViewにロジック
            var uchiwakeTree = TreeUtility.CreateUchiwakeTree(uchiwakeTreeData);

            return uchiwakeTree;
        }

        /// <summary>
        /// 総括平列内訳KG
        /// </summary>
        /// <returns></returns>
        private async Task<bool> getHeiretsuKg_Welsavik(WsSokatsuHyo sokatsu)
        {
            // サービスとの疎通
            var client = EsHttpClient.Instance;

            // データの送信
            var responseMessage = await client.SendRequestAsync(this, "N010_SokatsuHyo.svc/GetSokatsuHeiretsuKg_Welsavik", sokatsu);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // On failure the error is shown, false is returned and the view model's two lists keep
            // their previous contents.
            if ((ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG)Enum.Parse(typeof(ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG), status) != ServiceStatusConstant.N010_GET_SOKATSU_HEIRETSU_KG.Success)
            {
                this.showGettingErrorMessage();
                return false;
            }

            var wsSokatsu = ServiceUtility.GetResponseObject<WsSokatsuHyo>(responseMessage);
            // 総括平列内訳算定画面データを取得
            if (wsSokatsu.SokatsuHeiretsu != null)
            {
                 // Null arrays in the reply become empty collections, so this method never leaves
                 // SokatsuHeiretsuList or SokatsuHeiUchiKgList null.
                 this.viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>(wsSokatsu.SokatsuHeiretsu);
            }
            else
            {
                this.viewModel.SokatsuHeiretsuList = new ObservableCollection<UdtSokatsuHeiretsu>();
            }
            if (wsSokatsu.SokatsuHeiUchiKg != null)
            {
                this.viewModel.SokatsuHeiUchiKgList =new ObservableCollection<UdtSokatsuHeiUchiKg>(wsSokatsu.SokatsuHeiUchiKg);
            }
            else
            {
                this.viewModel.SokatsuHeiUchiKgList = new ObservableCollection<UdtSokatsuHeiUchiKg>();
            }
            return true;
        }

        // 鏡（検）マスタ情報取得
        private async Task<WsKagamiYokosho> getMstDataAsync()
        {
            var client = EsHttpClient.Instance;

            // データの送信
            var sendValue = new UdtIOProjectBukenInf(this.viewModel.BukenInf);

            // The request carries a UdtIOProjectBukenInf built from the current building record.
            var responseMessage = await client.SendRequestAsync(this, "C031_KagamiYokosho.svc/GetKagamiYokosho", sendValue);

            // 送信結果
            var status = ServiceUtility.GetStatus(responseMessage);
            // Only NotFoundDataOfSokatsu gives null. Other statuses go on to read the response
            // object.
            if ((ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO)Enum.Parse(typeof(ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO), status) == ServiceStatusConstant.C031_GET_KAGAMI_YOKOSHO.NotFoundDataOfSokatsu)
            {
                return null;
            }

            // 鏡用紙検査情報の取得
            WsKagamiYokosho ret = ServiceUtility.GetResponseObject<WsKagamiYokosho>(responseMessage);
            return ret;
        }

    }
}
