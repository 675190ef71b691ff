/*
 * Drives a modeless window that steps backwards and forwards through rows needing a unit-price or
 * quantity check, chosen by DisplayStyle. When a Panel in KAMOKUBETSU mode is supplied, each move
 * is passed to that panel's KamokuControl. Otherwise it goes to the Owner, which must be an
 * E010_010_InputMitsumori. setWindowText picks the title and description from the same two facts,
 * and the close button only hides the window.
 */
using System.Windows;
using System.Windows.Controls;

namespace K_ESCOMPASS_CLIENT.View {
    /// <summary>
    /// E010_170_TankaSuryoCheck.xaml の相互作用ロジック
    /// </summary>
    public partial class E010_170_TankaSuryoCheck : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        /// <summary>
        /// 親画面(各科目内画面)の参照
        /// </summary>
        public E010_MitsumoriPanel Panel { get; private set; }
        public Model.E010_MitsumoriCommon.TANKA_SURYO_KBN DisplayStyle { get; private set; }
        /// <summary>
        /// Without a panel, Panel stays null, so both the text and the navigation use the
        /// owner-window branch.
        /// </summary>
        public E010_170_TankaSuryoCheck( Model.E010_MitsumoriCommon.TANKA_SURYO_KBN vType) {
            InitializeComponent();
            DisplayStyle = vType;
        }
        public E010_170_TankaSuryoCheck(E010_MitsumoriPanel panel , Model.E010_MitsumoriCommon.TANKA_SURYO_KBN vType) {
            InitializeComponent();
            this.Panel = panel;
            DisplayStyle = vType;
        }
        /// <summary>
        /// 同画面前後ボタン（チェック含む）(初期用)
        /// </summary>
        public override void setWindowText() {
            // Any style other than TANKA or SURYO returns before any text is set, leaving the
            // title, the description and all three button captions untouched here.
            switch (this.DisplayStyle) {
                default:
                    return;
                case Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    this.Title = Resource.Display.WIN_E010_170_TANKA;
                    if (this.Panel != null && this.Panel.ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU) {
                        this.description.Text = Resource.Display.TXT_TANKA_CHECK_DESCRIPTION_2;
                    } else {
                        this.description.Text = Resource.Display.TXT_TANKA_CHECK_DESCRIPTION;
                    }                    
                    break;
                case Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO:
                    this.Title = Resource.Display.WIN_E010_170_SURYO;
                    if (this.Panel != null && this.Panel.ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU) {
                        this.description.Text = Resource.Display.TXT_SURYO_CHECK_DESCRIPTION_2;
                    } else {
                        this.description.Text = Resource.Display.TXT_SURYO_CHECK_DESCRIPTION;
                    }                    
                    break;
            }
            this.prev.Content = Resource.Display.BTN_SEARCH_PREV;
            this.next.Content = Resource.Display.BTN_SEARCH_NEXT;
            this.cancel.Content = Resource.Display.BTN_CLOSE;
        }

        private void prev_Click(object sender, RoutedEventArgs e) {
            // The window is disabled for the duration of the move call and re-enabled after it
            // returns.
            this.IsEnabled = false;
            //各科目内画面
            if (this.Panel != null && this.Panel.ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU) {
                this.Panel.KamokuControl.MoveCheck(DisplayStyle, Model.E010_MitsumoriCommon.MOVE_KBN.PREV);
            }
            //一括入力画面
            else {
                // The cast throws InvalidCastException if Owner is some other window type, and a
                // null Owner throws on the next call.
                E010_010_InputMitsumori parent = (E010_010_InputMitsumori)this.Owner;
                parent.MoveCheck(DisplayStyle, Model.E010_MitsumoriCommon.MOVE_KBN.PREV);
            }
            this.IsEnabled = true;
        }

        private void next_Click(object sender, RoutedEventArgs e) {
            this.IsEnabled = false;
            //各科目内画面
            if (this.Panel != null && this.Panel.ShoriMode == Model.E010_MitsumoriCommon.SHORI_MODE.KAMOKUBETSU) {
                this.Panel.KamokuControl.MoveCheck(DisplayStyle, Model.E010_MitsumoriCommon.MOVE_KBN.NEXT);
            }
            //一括入力画面
            else {
                E010_010_InputMitsumori parent = (E010_010_InputMitsumori)this.Owner;
                parent.MoveCheck(DisplayStyle, Model.E010_MitsumoriCommon.MOVE_KBN.NEXT);
            }
            this.IsEnabled = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e) {
            // Only hides, keeping DisplayStyle and Panel for the next time the window is shown.
            this.Hide();
        }

    }
}
