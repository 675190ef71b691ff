/*
 * Settings window that reads the user's stored behavior settings from Properties.Settings.Default
 * into a VmBehaviorSettings instance and writes them back when OK is pressed. On load,
 * getBehaviorSettings fills vmBS first and setData runs only if that succeeds; either failure
 * shows a load error and closes the window. OK calls updateBehaviorSettings and closes only on
 * success, while Cancel closes without calling it. setWindowText fills every label, header and
 * button from the Display resource strings.
 */
#region Using Directives
using IG_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT_LIB.Utility;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;
using System.Windows;
#endregion

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary> 
    ///		動作環境設定ウィンドウ 
    /// </summary> 
    public partial class C110_011_DousaKankyo : KXamRibbonWindow
    {
        #region プロパティ
        /// <summary>
        /// Holds the settings for this window; getBehaviorSettings replaces it with a new instance
        /// on each load, so values set before loading are discarded.
        /// </summary>
        public VmBehaviorSettings vmBS { get; set; }
        #endregion

        #region コンストラクタ
        public C110_011_DousaKankyo()
        {
            // Creates the named XAML controls that setWindowText and the handlers below refer to,
            // so it must run before any of them.
            this.InitializeComponent();
        }

        #endregion

        #region 画面文言設定
        /// <summary>
        /// 画面の各項目に表示文言を設定する。
        /// </summary>
        public override void setWindowText()
        {
            // Every visible caption comes from the Display resources; COL1 to COL5 are column
            // headers for the summary table settings list.
            this.Title = Display.WIN_C110_011;
            this.GB_TANKA_SAIYO_COMMENT_SETTEI.Header = Display.TXT_TANKA_SAIYO_SETTEI;
            this.TANKA_SAIYO_COMMENT_NONE.Content = Display.TXT_TANKA_SAIYO_SETTEI_NONE;
            this.TANKA_SAIYO_COMMENT_GYOSHA_NAME.Content = Display.TXT_TANKA_SAIYO_SETTEI_GYOSHA_NAME;
            this.TANKA_SAIYO_COMMENT_GYOSHA_KAKERITSU.Content = Display.TXT_TANKA_SAIYO_SETTEI_GYOSHA_KAKERITSU;
            this.TANKA_SAIYO_COMMENT_GYOSHA_KEIHIKAKERITSU.Content = Display.TXT_TANKA_SAIYO_SETTEI_GYOSHA_KEIHIKAKERITSU;
            this.GB_HASU_CHOSEI_SETTING.Header = Display.TXT_RESET_HASU_DEFAULT_SETTING;
            this.RESET_DEFAULT_HASU.Content = Display.TXT_RESET_HASU;
            this.KEEP_HASU.Content = Display.TXT_KEEP_HASU;
            this.GB_NOT_EDIT_TWO_REC.Header = Display.TXT_NOT_EDIT_TWO_REC;
            this.NOT_EDIT_TWO_REC_TRUE.Content = Display.TXT_NOT_EDIT_TWO_REC_TRUE;
            this.NOT_EDIT_TWO_REC_FALSE.Content = Display.TXT_NOT_EDIT_TWO_REC_FALSE;
            this.GB_SHITAMITSUMORI_DEFAULT_SAGYO.Header = Display.TXT_SHITAMITSUMORI_DEFAULT_SAGYO;
            this.SHITAMITSUMORI_DEFAULT_SAGYO_TRUE.Content = Display.TXT_SHITAMITSUMORI_DEFAULT_SAGYO_TRUE;
            this.SHITAMITSUMORI_DEFAULT_SAGYO_FALSE.Content = Display.TXT_SHITAMITSUMORI_DEFAULT_SAGYO_FALSE;
            this.GB_TANI_BIKO_RENDO_MSG.Header = Display.TXT_BASE_SAGYO_RENDO_SETTING;
            this.SHOW_MESSAGE_TANI_BIKO_RENDO_TRUE.Content = Display.TXT_CONFIRM_DISPLAY_TRUE;
            this.SHOW_MESSAGE_TANI_BIKO_RENDO_FALSE.Content = Display.TXT_CONFIRM_DISPLAY_FALSE;
            this.GB_KOJIGAIYO_SOKATSUHYO.Header = Display.TXT_KOJIGAIYO_SOKATSUHYO;
            this.LBL_KYOCHO_HISU.Content = Display.TXT_KYOCHO_HISU;
            this.LBL_MIDASHI_INIT.Content = Display.TXT_MIDASHI_INIT;
            this.COL1.Header = Display.TXT_KOMOKU;
            this.COL2.Header = Display.TXT_MIDASHI_MOJI_KYOCHO;
            this.COL3.Header = Display.TXT_HAIKEI_COLOR_KYOCHO;
            this.COL4.Header = Display.TXT_INPUT_HISU;
            this.COL5.Header = Display.TXT_OUTPUT_HISU;
            this.btnOK.Content = Display.BTN_OK;
            this.btnCancel.Content = Display.BTN_CANCEL;
            this.btnSerch.Content = Display.BTN_SEARCH;
        }
        #endregion

        #region 画面起動時処理
        /// <summary>
        /// Form起動時に全体の初期化処理を行う。 
        /// 他Formから常駐化されているが、起動時の初期化に失敗した場合、システムエラーダイアログを表示して、formを閉じる。
        /// データの初期化に失敗した場合、取得エラーダイアログを表示して、formを閉じる。 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            //動作設定ファイルの読込を行います。 
            if (!this.getBehaviorSettings())
            {
                // Returns early so setData never runs on a missing or partly filled vmBS.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
                return;
            }

            //画面表示用データ準備を行います。
            if (!this.setData())
            {
                // Shows the same message and caption as the settings read failure, so the dialog
                // alone does not tell the user which step failed.
                MessageBox.Show(Message.EZ999_003, Display.DLG_LOAD_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                this.Close();
            }
        }
        #endregion

        #region ボタン処理
        /// <summary>
        /// キャンセルボタン押下時、画面を閉じる。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            // Closes without calling updateBehaviorSettings, so nothing edited in this window is
            // saved.
            this.Close();
        }

        /// <summary>
        /// OKボタン押下時、動作設定を更新して画面を閉じる。
        /// 更新に失敗した場合、更新エラーダイアログを表示する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, RoutedEventArgs e)
        {
            // On failure the window stays open with its current values, so the user can press OK
            // again or cancel.
            if (!this.updateBehaviorSettings())
            {
                MessageBox.Show(Message.EZ999_006, Display.DLG_UPDATE_ERROR, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            this.Close();
        }
        #endregion

        #region 初期化
        /// <summary>
        /// 画面起動時に全体の初期化処理を行う。 
        /// </summary>
        /// <returns>起動時の初期化成功：true,起動時の初期化失敗:false</returns>
        private bool getBehaviorSettings()
        {
            // Starts as true and is set to false only by the catch block, so any exception in the
            // body makes the method report failure.
            bool retVal = true;
            try
            {
                // A fresh instance per call, so if an exception occurs later the object is left
                // only partly filled; the caller then closes the window.
                this.vmBS = new VmBehaviorSettings();
                // An empty stored value means no choice has been saved yet, so COMPANY_NAME_BUAIRITU_KEIHIRITSU is
                // used as the default. Any other value is XML-deserialized into the enum.
                if (Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI == "")
                {
                    this.vmBS.TANKA_SAIYO_COMMENT_SETTEI_Value = TANKA_SAIYO_COMMENT_SETTEI.COMPANY_NAME_BUAIRITU_KEIHIRITSU;
                }
                else
                {
                    // If the stored text cannot be deserialized into the enum, the exception is
                    // caught below and the load fails instead of falling back to the default.
                    this.vmBS.TANKA_SAIYO_COMMENT_SETTEI_Value
                    = XmlSerializerUtility.StringToInstance<TANKA_SAIYO_COMMENT_SETTEI>(Properties.Settings.Default.ENV_TANKA_SAIYO_SETTEI);
                }
                // The following flags are copied exactly as stored, with no default handling like
                // the comment setting above.
                this.vmBS.RESET_DEFAULT_HASU_CHOSEI = Properties.Settings.Default.ENV_RESET_HASU_CHOSEI;
                this.vmBS.NOT_EDIT_TWO_REC = Properties.Settings.Default.ENV_NOT_EDIT_TWO_REC;
                this.vmBS.SHITAMITSUMORI_DEFAULT_SAGYO = Properties.Settings.Default.ENV_SHITAMITSUMORI_DEFAULT_SAGYO;
                this.vmBS.SHOW_MESSAGE_TANI_BIKO_RENDO = Properties.Settings.Default.SHOW_MESSAGE_TANI_BIKO_RENDO;
                // The nine MODE2_YOBI_MIDASHI values are copied one by one, in the same order as
                // their numbers.
                this.vmBS.MODE2_YOBI_MIDASHI_1 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_1;
                this.vmBS.MODE2_YOBI_MIDASHI_2 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_2;
                this.vmBS.MODE2_YOBI_MIDASHI_3 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_3;
                this.vmBS.MODE2_YOBI_MIDASHI_4 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_4;
                this.vmBS.MODE2_YOBI_MIDASHI_5 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_5;
                this.vmBS.MODE2_YOBI_MIDASHI_6 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_6;
                this.vmBS.MODE2_YOBI_MIDASHI_7 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_7;
                this.vmBS.MODE2_YOBI_MIDASHI_8 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_8;
                this.vmBS.MODE2_YOBI_MIDASHI_9 = Properties.Settings.Default.MODE2_YOBI_MIDASHI_9;
                // Built last by getKojigaiyoSokatsuhyoSeteiList; an exception thrown there is also
                // caught below and fails the whole load.
                this.vmBS.MODE2_KOJIGAIYO_SOKATSUHYO_SETEI_LIST = this.getKojigaiyoSokatsuhyoSeteiList();
            }
            catch
            {
                // The bare catch discards the exception and its details; the caller only learns
                // that loading failed.
                retVal = false;
            }

            // Returned to KXamRibbonWindow_Loaded, which shows the load error and closes the
            // window when this is false.
            return retVal;
        }
        #endregion
    }
}
