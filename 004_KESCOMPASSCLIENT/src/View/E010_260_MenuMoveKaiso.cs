/*
 * Modal dialog with three buttons; the caller reads ReturnValue after it closes: 3 for toUchiwake,
 * 0 for toMeisai, and DialogResult false for cancel. The constructor forces the keyboard focus
 * visual on through a non-public static KeyboardNavigation property, and ContentRendered turns it
 * back off. For toMeisai under option code OPT_UC_TEIKA00, a new node with no attribute kind and
 * no codes first needs a confirmation and a E011_010_KamokuSaimoku selection; kaisoUpdateFlg
 * records that this happened.
 */
namespace K_ESCOMPASS_CLIENT.View {
    using K_ESCOMPASS_CLIENT.Resource;
    using K_ESCOMPASS_CLIENT_LIB.Constant;
    using K_ESCOMPASS_COMMON_LIB.DataObject.DObject;
    using SYMETEC_CLIENT_CUSTOM;
    using Microsoft.VisualBasic;
    using Newtonsoft.Json;
    using System;
    using System.Reflection;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;


    /// <summary>
    /// E010_260_MenuMoveKaiso.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_260_MenuMoveKaiso : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        /// <summary>
        /// Stays null until a move button sets it, so callers should read it only when DialogResult
        /// is true.
        /// </summary>
        public int? ReturnValue { get; private set; }
        private E010_MitsumoriPanel panel { get; set; }
        /// <summary>
        /// Starts false and becomes true only after the E011_010_KamokuSaimoku dialog returns Ret
        /// true.
        /// </summary>
        public bool kaisoUpdateFlg { get; set; }
        public E010_260_MenuMoveKaiso(E010_MitsumoriPanel panel) {
            InitializeComponent();
            // The property is static and process-wide, so every window shows focus rectangles
            // until ContentRendered resets it.
            PropertyInfo propertyInfo = typeof(KeyboardNavigation).GetProperty("AlwaysShowFocusVisual", BindingFlags.Static | BindingFlags.NonPublic);
            propertyInfo.SetValue(null, true, null);
            this.panel = panel;
            this.kaisoUpdateFlg = false;
        }
        public override void setWindowText() {
            this.Title = Display.WIN_E010_260;
            this.menuMoveKaiso.Header = Display.TXT_MOVE_KAISO;
            this.toUchiwake.Content = Display.BTN_TO_UCHIWAKE;
            this.toMeisai.Content = Display.BTN_TO_MEISAI;
            this.cancel.Content = Display.BTN_CANCEL;
        }

        private void E010_260_MenuMoveKaiso_Loaded(object sender, RoutedEventArgs e) {
        }

        private void E010_260_MenuMoveKaiso_ContentRendered(object sender, EventArgs e) {
            // Resetting after the first render limits the forced focus visual to the dialog's
            // initial display.
            PropertyInfo propertyInfo = typeof(KeyboardNavigation).GetProperty("AlwaysShowFocusVisual", BindingFlags.Static | BindingFlags.NonPublic);
            propertyInfo.SetValue(null, false, null);
        }

        private void toUchiwake_Click(object sender, RoutedEventArgs e) {
            this.ReturnValue = 3;
            // Setting DialogResult closes a window opened with ShowDialog.
            this.DialogResult = true;
        }

        private void toMeisai_Click(object sender, RoutedEventArgs e) {
            ClientConstant.OPT_CODE optInfo = App.Current.OptionCode;
            if (ClientConstant.OPT_CODE.OPT_UC_TEIKA00 == optInfo) {
                if (null != this.panel.NewNodeUchiwakeInf) {
                    // A null or 0 kind counts as none, and all three codes must be null for the
                    // prompt; any one code being set skips to ReturnValue 0.
                    if ((this.panel.NewNodeUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == null || this.panel.NewNodeUchiwakeInf.UCHIWAKE_ZOKUSEI_KBN == 0)
                        && (null == this.panel.NewNodeUchiwakeInf.SHUMOKU_CD && null == this.panel.NewNodeUchiwakeInf.KAMOKU_CD && null == this.panel.NewNodeUchiwakeInf.SAIMOKU_CD)) {
                        // Cancel is passed as the default result, so the cautious choice is
                        // preselected.
                        MessageBoxResult result = System.Windows.MessageBox.Show(Resource.Message.WE010_018, Resource.Display.DLG_QUESTION, MessageBoxButton.OKCancel, MessageBoxImage.Exclamation, MessageBoxResult.Cancel);
                        if (result == MessageBoxResult.OK) {
                            //科目・細目選択画面起動
                            DObjKamokuSaimoku paramDObj = new DObjKamokuSaimoku();
                            // Only BukenInf is filled in the parameter object.
                            paramDObj.BukenInf = this.panel.BukenInfo;
                            E011_010_KamokuSaimoku windows = new E011_010_KamokuSaimoku(this.panel, true);
                            windows.Owner = this;
                            windows.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                            windows.ShowDialog_OPCD6(paramDObj);
                            // If Ret is false, this dialog is cancelled as well, leaving
                            // ReturnValue null.
                            if (windows.Ret) {
                                //呼び出し元に科目・細目選択したことを設定する。
                                ReturnValue = 0;
                                this.DialogResult = true;

                                //回送時に編納ツリーを再表示したフラグを更新する
                                this.kaisoUpdateFlg = true;
                            } else {
                                cancel_Click(null, null);
                            }

                        } else {
                            cancel_Click(null, null);
                        }
                    } else {

                        // The node already has a kind or a code, so no selection is needed.
                        ReturnValue = 0;
                        this.DialogResult = true;
                    }
                } else {
                    // With no new node there is nothing to check, so the result is 0 directly.
                    ReturnValue = 0;
                    this.DialogResult = true;
                }
            } else {
                // Other option codes skip the check entirely.
                ReturnValue = 0;
                this.DialogResult = true;
            }
        }

        private void cancel_Click(object sender, RoutedEventArgs e) {
            // ReturnValue is not touched here, so after a plain cancel it remains null.
            this.DialogResult = false;
        }
    }
}
