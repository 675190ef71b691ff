/*
 * Lets the user type an arithmetic formula, evaluates it with an Infragistics calculation manager,
 * and shows the result, working in one of two modes. In NORMAL mode it is a modal dialog opened
 * through ShowDialog(formula, require): OK validates the formula and sets DialogResult, and the
 * caller then reads ReturnFormula and ReturnValue. In TANKA_SURYO mode it is a reusable modeless
 * window opened through Show(kbn, formula): closing only hides it, and OK pushes the formula and
 * value to the owning panel through SetTankaSuryo. Every path evaluates through calculate, which
 * reads ReturnFormula, so callers set that property first.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SYMETEC_COMMON_LIB.Utility;
using Infragistics.Calculations.Engine;
using SYMETEC_CLIENT_CUSTOM;
using K_ESCOMPASS_CLIENT.Model;

namespace K_ESCOMPASS_CLIENT.View {
	/// <summary>
	/// E010_150_InputFormula.xaml の相互作用ロジック
	/// </summary>
    public partial class E010_150_InputFormula : IG_CLIENT_CUSTOM.KXamRibbonWindow {
        /// <summary>
        /// Copied once from the panel's CanInputTankaDegit in the panel constructor and stays null
        /// in NORMAL mode. calculate applies the panel's fraction rule to a unit-price result only
        /// when this is false.
        /// </summary>
        public bool? CanInputDegit { get; private set; }
        /// <summary>
        /// Set only by Close(bool). While it is false, closing in TANKA_SURYO mode hides the window
        /// instead of destroying it.
        /// </summary>
        private bool isClose { get; set; }
        public E010_MitsumoriPanel Panel { get; set; }
        public string ReturnFormula { get; set; }
        public decimal? ReturnValue { get; set; }
        /// <summary>
        /// Null when there is no value. The pattern keeps up to four decimals and shows only the
        /// digits it needs, so 1234.5 shows as "1,234.5" and zero shows as an empty string.
        /// </summary>
        private string FormatedReturnValue { get { return ReturnValue != null ? ReturnValue.Value.ToString("###,###,###,###.####") : null; } }
        private IG_CLIENT_CUSTOM.KCalculationManager calcMng { get; set; }
        private MODE mode { get; set; }
        private enum MODE {
            NORMAL, // 一般
            TANKA_SURYO, // 単価・数量の式設定
        }
        //全体共通
        private Boolean isRequire { get; set; }
        //single specific context
        public SYMETEC_CLIENT_CUSTOM.KRadioButton TypeTanka { get { return this.typeTanka; } }
        public SYMETEC_CLIENT_CUSTOM.KRadioButton TypeSuryo { get { return this.typeSuryo; } }

        //normal
        public E010_150_InputFormula()
            : base() {
            InitializeComponent();
            mode = MODE.NORMAL;
            calcMng = new IG_CLIENT_CUSTOM.KCalculationManager();
        }
        //single tanka/suryo
        public E010_150_InputFormula(E010_MitsumoriPanel panel)
            : base() {
            InitializeComponent();
            mode = MODE.TANKA_SURYO;
            isClose = false;
            Panel = panel;
            calcMng = new IG_CLIENT_CUSTOM.KCalculationManager();
            CanInputDegit = this.Panel.CanInputTankaDegit;
        }

        private void E010_150_Loaded(object sender, RoutedEventArgs e) {
            
        }

        /// <summary>
        /// In TANKA_SURYO mode a close request is cancelled and the window hidden unless
        /// Close(true) has set isClose, so Show can bring back the same instance. NORMAL mode
        /// closes normally.
        /// </summary>
        private void E010_150_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
            switch (mode) {
                default:
                    return;
                case MODE.NORMAL:
                    break;
                case MODE.TANKA_SURYO:
                    if (!isClose) {
                        this.Hide();
                        e.Cancel = true;
                    }
                    break;
            }
        }

        public override void setWindowText() {
            this.Title = Resource.Display.WIN_E010_150;
            this.typeTitle.Content = Resource.Display.TXT_FORMULA;
            this.typeSuryo.Content = Resource.Display.TXT_NUM;
            this.typeTanka.Content = Resource.Display.TXT_TANKA;
            this.signEqual.Content = Resource.Display.TXT_SIGN_EQUAL;
            this.keisan.Content = Resource.Display.BTN_TEST_COMPUTE;
            this.ok.Content = Resource.Display.BTN_OK;
            this.close.Content = Resource.Display.BTN_CLOSE;
        }

        /// <summary>
        /// These hide the inherited parameterless Show and ShowDialog, so calls through this type
        /// fail to compile. Callers must use the overloads, which set the mode and formula first.
        /// </summary>
        [Obsolete("", true)]
        public new void Show() { }
        [Obsolete("", true)]
        public new bool? ShowDialog() { return false; }
        /// <summary>
        /// Hides the radio buttons for NORMAL mode, and require decides whether OK accepts an empty
        /// formula. The formula is evaluated before the window opens, so the result label is
        /// already filled.
        /// </summary>
        public bool? ShowDialog(string formula, Boolean require) {
            mode = MODE.NORMAL;
            isRequire = require;
            typeTitle.Visibility = typeSuryo.Visibility = typeTanka.Visibility = Visibility.Hidden;
            ReturnFormula = formula;
            calculate();
            valFormula.Text = ReturnFormula;
            valResult.Content = FormatedReturnValue;
            valFormula.Focus();
            return base.ShowDialog();
        }
        /// <summary>
        /// Any kbn other than TANKA checks the quantity button. A window never loaded is shown, and
        /// a minimised one is restored. Otherwise it is shown and activated only when it is not
        /// already active, and each branch returns focus to the formula box.
        /// </summary>
        public void Show(Model.E010_MitsumoriCommon.TANKA_SURYO_KBN kbn, string formula) {
            mode = MODE.TANKA_SURYO;
            switch (kbn) {
                case Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA:
                    this.typeTanka.IsChecked = true;
                    break;
                default:
                    this.typeSuryo.IsChecked = true;
                    break;
            }
            ReturnFormula = formula;
            calculate();
            valFormula.Text = ReturnFormula;
            valResult.Content = FormatedReturnValue;
            valFormula.Focus();
            if (!this.IsLoaded) {
                base.Show();
                return;
            }
            switch (this.WindowState) {
                case WindowState.Minimized: {
                        this.WindowState = WindowState.Normal;
                        valFormula.Focus();
                        break;
                    }
                default:
                    if (!this.IsActive) {
                        base.Show();
                        this.Activate();
                        valFormula.Focus();
                    }
                    break;
            }
        }
        /// <summary>
        /// Passing true lets the Closing handler really close the window. Passing false behaves
        /// like the close button in TANKA_SURYO mode and only hides it.
        /// </summary>
        public void Close(bool isClose) {
            this.isClose = isClose;
            this.Close();
        }

		/// <summary>
		/// Test computation: the result label is refreshed, and a formula that fails leaves it
		/// blank.
		/// </summary>
		private void keisan_Click(object sender, RoutedEventArgs e) {
            ReturnFormula = this.valFormula.Text;
            calculate();
        }

		private void ok_Click(object sender, RoutedEventArgs e) {
            switch (mode) {
                default:
                    return;
                case MODE.NORMAL:
                    okNormal();
                    return;
                case MODE.TANKA_SURYO:
                    okTankaSuryo();
                    return;
            }
        }

		private void close_Click(object sender, RoutedEventArgs e) {
            switch (mode) {
                default:
                    return;
                case MODE.NORMAL:
                    this.DialogResult = false;
                    return;
                case MODE.TANKA_SURYO:
                    this.Hide();
                    return;
            }
        }

        /// <summary>
        /// An empty formula is accepted only when isRequire is false, and it returns a null
        /// ReturnValue. A formula that fails to evaluate keeps the dialog open and shows a message.
        /// </summary>
        private void okNormal() {
            string strFormula = this.valFormula.Text;
            ReturnFormula = strFormula;
            if (!string.IsNullOrEmpty(strFormula)) {
                if (!calculate()) {
                    MessageBox.Show(this, Resource.Message.IE010_016, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                    return;
                }
            } else if (isRequire) {
                MessageBox.Show(this, Resource.Message.IE010_034, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                return;

            }
            this.DialogResult = true;
        }
        /// <summary>
        /// An empty formula only hides the window and leaves the panel unchanged. On failure the
        /// window is hidden, the message box is shown without an owner, and the window is then
        /// shown again. On success the window stays open, and the type sent to the panel is OTHER
        /// if neither radio button is checked.
        /// </summary>
        private void okTankaSuryo() {
            string strFormula = this.valFormula.Text;
            ReturnFormula = strFormula;
            if (string.IsNullOrEmpty(strFormula)) {
                this.Hide();
                return;
            }
            if (!calculate()) {
                this.Hide();
                MessageBox.Show(Resource.Message.IE010_016, Resource.Display.DLG_MESSAGE, MessageBoxButton.OK, MessageBoxImage.Asterisk);
                base.Show();
                return;
            }
            Model.E010_MitsumoriCommon.TANKA_SURYO_KBN sKbn = Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.OTHER;
            if (this.typeSuryo.IsChecked ?? false) {
                sKbn = Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.SURYO;
            } else if (this.typeTanka.IsChecked ?? false) {
                sKbn = Model.E010_MitsumoriCommon.TANKA_SURYO_KBN.TANKA;
            }
            Panel.SetTankaSuryo(sKbn, ReturnFormula, ReturnValue);
        }

        private bool calculate() {
            // The calculation uses ReturnFormula, not the text box. The compute and OK handlers
            // copy valFormula.Text into ReturnFormula before calling this.
            ReturnValue = null;
            // Cleared first so that a failed or empty formula leaves no stale result. An empty
            // formula counts as success with a null value.
            valResult.Content = null;
            if (string.IsNullOrEmpty(ReturnFormula)) {
                return true;
            }
            try {
                // Thousands separators are removed before evaluation, so "1,200*3" is evaluated as
                // "1200*3" and yields 3600.
                string calcTxt = ReturnFormula.Replace(",", string.Empty);
                CalculationValue eVal = calcMng.CalculateFormula(calcTxt);
                if (eVal.IsError) {
                    return false;
                }
                decimal? dVal = eVal.ToDecimal();
                if (this.typeTanka.IsChecked ?? false) {
                    bool? canInput = CanInputDegit;
                    // Lifted negation: null stays null and falls to false, so the fraction rule is
                    // applied only when CanInputDegit is exactly false.
                    if (!canInput ?? false) {
                        string hasuCode = Panel.GetHasuCodeOnCell();
                        decimal? baseVal = Panel.MitsumoriCalc.HasuKeisan.AdjustNumeric(dVal, hasuCode);
                        dVal = (decimal)baseVal;
                    }
                } else {
                    // Quantity results, and any result while the unit-price button is unchecked,
                    // go through the panel's rounding for the current cell.
                    dVal = Panel.GetMarumeSuryoOnCell(dVal);
                }

                // Values with too many digits are first reduced with EffectiveDigit using 4 and
                // ROUND. Anything still outside plus or minus 999999999999.9999 is rejected.
                if (Model.E010_MitsumoriCommon.IsDigitOver(dVal)) {
                    // オーバーフローする場合処理を変更する
                    dVal = CommonUtility.EffectiveDigit(dVal, 4, CommonUtility.EFFECTIVE_TYPE.ROUND);
                }
                if (dVal > 999999999999.9999m) {
                    return false;
                } else if (dVal < -999999999999.9999m) {
                    return false;
                }
                ReturnValue = dVal;
                valResult.Content = FormatedReturnValue;
            } catch {
                return false;
            }
            return true;
        }
    }
}
