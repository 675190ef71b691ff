/*
 * Dialog for choosing which estimate items are hidden, with one check box per Kbn entry of the
 * main window's shared MitsumoriHideSettings list. On load, each check box gets its matching entry
 * as DataContext, and a snapshot of the whole list is kept in initSettings. Select-all and
 * clear-all write IsChecked straight onto the shared list. OK copies the check box states into the
 * application settings and saves them. Every close path resets the list from the snapshot, but OK
 * retakes the snapshot before closing, so its edits survive while Cancel's are undone.
 */
using System.Collections.Generic;
using System.Linq;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using SYMETEC_COMMON_LIB.Utility;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_CLIENT.Resource;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 非表示項目設定の動作を定義したクラス
    /// </summary>
    public partial class E012_040_MitsumoriHideSetting : E000_MitWindow
    {
        /// <summary>
        /// 非表示項目の区分 (VmCheckObject.Kbn: 汎用名称区分、E010_010_InputMitsumori.makeMitHideSettings が作る値)
        /// </summary>
        private enum MitsumoriHideSettingKbn
        {
            /// <summary>
            /// Each value is cast to int and matched against VmCheckObject.Kbn in load; the values
            /// are not contiguous, since Gaibu is 90 rather than 10.
            /// </summary>
            Net = 0,
            Teishutsu = 1,
            Yobi1 = 2,
            Yobi2 = 3,
            Yobi3 = 4,
            Yobi4 = 5,
            Yobi5 = 6,
            Yobi6 = 7,
            Yobi7 = 8,
            Yobi8 = 9,
            Gaibu = 90,
        }

        /// <summary>
        /// 初期設定表示用変数
        /// </summary>
        public IList<VmCheckObject> initSettings { get; set; }

        /// <summary>
        /// 非表示項目設定の初期化を行う
        /// </summary>
        /// <param name="mPanel">Ｅ０１０見積メイン画面パネル</param>
        public E012_040_MitsumoriHideSetting(E010_MitsumoriPanel mPanel) : base(mPanel)
        {
            // InitializeComponent must run before load, because load uses the named check boxes
            // that it creates.
            InitializeComponent();
            load();
        }
        /// <summary>
        /// 画面情報をロードする
        /// </summary>
        private void load()
        {
            // FirstOrDefault leaves a check box's DataContext null when the list has no entry with
            // that Kbn, and picks the first entry when Kbn is duplicated.
            net.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Net);
            teishutsu.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Teishutsu);
            yobi1.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi1);
            yobi2.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi2);
            yobi3.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi3);
            yobi4.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi4);
            yobi5.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi5);
            yobi6.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi6);
            yobi7.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi7);
            yobi8.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Yobi8);
            gaibu.DataContext = MitPanel.Win.MitViewModel.MitsumoriHideSettings.FirstOrDefault(x => x.Kbn == (int)MitsumoriHideSettingKbn.Gaibu);
            // The snapshot is taken once at load and is the state restoreSettings returns the
            // shared list to.
            initSettings = CommonUtility.DeepCopy(MitPanel.Win.MitViewModel.MitsumoriHideSettings);
        }
        /// <summary>
        /// 画面表示を設定する
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E012_040;

            message.Content = Display.TXT_MITSUMORI_HIDE_SETTING;
            selectAll.Content = Display.BTN_SELECT_ALL;
            cancelAll.Content = Display.BTN_CLEAR_ALL;
            cancel.Content = Display.BTN_CANCEL;
            ok.Content = Display.BTN_OK;
        }

        /// <summary>
        /// Ｏｋボタンを押下時のクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void ok_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            //更新
            save();
            // The snapshot is retaken after saving, so the restore that runs in the Closing
            // handler copies back the values just confirmed instead of the ones from before the
            // dialog opened.
            initSettings = CommonUtility.DeepCopy(MitPanel.Win.MitViewModel.MitsumoriHideSettings);

            //ステータスバーの注記に変更
            MitPanel.Win.SetStatusUwagaki();

            //画面を閉じる
            this.Close();
        }
        /// <summary>
        /// 非表示項目設定を保存する
        /// </summary>
        private void save()
        {
            // Values are read from the check boxes, not from the shared list, and a null IsChecked
            // counts as false; the net box maps to HIDE_FLG_MOTOZUMORI.
            Properties.Settings.Default.HIDE_FLG_MOTOZUMORI = net.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_TEISHUTSU = teishutsu.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI1 = yobi1.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI2 = yobi2.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI3 = yobi3.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI4 = yobi4.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI5 = yobi5.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI6 = yobi6.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI7 = yobi7.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_YOBI8 = yobi8.IsChecked ?? false;
            Properties.Settings.Default.HIDE_FLG_GAIBU = gaibu.IsChecked ?? false;
            // Save persists the flags set above to the application's user settings, so they
            // survive a restart.
            Properties.Settings.Default.Save();
        }
        /// <summary>
        /// Ｃａｎｃｅｌボタン押下のクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The shared list is restored here and again by the Closing handler; both copy from
            // the same snapshot, so the result is the same.
            restoreSettings();
            //画面を閉じる
            this.Close();
        }
        /// <summary>
        /// 全てを選択するクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void selectAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            setAllData(true);
        }
        /// <summary>
        /// 全てをクリアするクリックイベント
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void cancelAll_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            setAllData(false);
        }
        /// <summary>
        /// 全て設定を行う
        /// </summary>
        /// <param name="isChecked">チェック状態（選択／クリア）</param>
        private void setAllData(bool isChecked)
        {
            foreach (var setting in MitPanel.Win.MitViewModel.MitsumoriHideSettings)
            {
                // Only the shared list entries change here; nothing reaches Properties.Settings
                // until OK calls save.
                setting.IsChecked = isChecked;
            }
        }

        /// <summary>
        /// 閉じられる前に呼ぶ処理
        /// </summary>
        /// <param name="sender">イベントの発生元</param>
        /// <param name="e">イベントデータ</param>
        private void E000_MitWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Because this runs on every close, including the window's own close button, unsaved
            // edits to the shared list never outlive the dialog.
            restoreSettings();
        }

        /// <summary>
        /// 初期設定に戻す
        /// </summary>
        private void restoreSettings()
        {
            foreach (var setting in MitPanel.Win.MitViewModel.MitsumoriHideSettings)
            {
                // Entries are matched by Kbn, not by position; an entry with no match in the
                // snapshot keeps its current IsChecked.
                var init = initSettings.FirstOrDefault(x => x.Kbn == setting.Kbn);
                if (init != null) setting.IsChecked = init.IsChecked;
            }
        }

        /// <summary>
        /// 変更の有無を判定する
        /// </summary>
        /// <returns>判定結果</returns>
        private bool checkChanging()
        {
            return true;
        }
    }
}
