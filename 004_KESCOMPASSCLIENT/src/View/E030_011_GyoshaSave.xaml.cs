/*
 * Dialog that collects a contractor name and three recovery ratios, which are entered as
 * percentages. The constructor fills the fields in one of two ways. For an existing contractor
 * record, it converts the stored fractions to percent text with toPercent. Otherwise it uses the
 * passed name and a default ratio. On OK, the name is checked first, then checkUnInputRatio and
 * checkValueRatio run in that order, and the first failing box gets focus. Only when all checks
 * pass are the public properties set to the ratios divided by 100 and rounded, for callers to read
 * after a true dialog result.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_CLIENT.Model;
using K_ESCOMPASS_COMMON_LIB.DataObject.UserDataType;
using SYMETEC_COMMON_LIB.Utility;

namespace K_ESCOMPASS_CLIENT.View
{
    /// E030: E030_011_GyoshaSave.xaml の相互作用ロジック
    /// <summary>
    /// 名称：業者保存画面クラス
    /// 機能概要：
    ///     1.下見積入力の業者保存処理
    /// </summary>
    public partial class E030_011_GyoshaSave : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        // 設定した業者名
        public string GyoshaName { get; set; } = null;
        // 設定した費用回収率
        public decimal? RatioKeihi { get; set; } = null;
        // 設定した機器回収率
        public decimal? RatioKibo { get; set; } = null;
        // 設定した査定値引き回収率
        public decimal? RatioSatei { get; set; } = null;

        /// <summary>
        /// gyosha must not be null; a non-null CREATE_DT marks it as a stored record whose values
        /// are shown, otherwise the gyoshaName argument and the default ratio are used.
        /// </summary>
        public E030_011_GyoshaSave(UdtShitamitsumoriGyoshaInf gyosha, string gyoshaName)
        {
            // Xamlの初期化
            this.InitializeComponent();

            // 業者名チェック
            if (gyosha.CREATE_DT != null)
            {
                this.gyoshaName.Text = gyosha.MITSUMORIGYOSHA_NM;
                // Stored rates are fractions, so toPercent shows 0.125 as 12.5.
                this.keihiRatio.Text = toPercent(gyosha.KEIHI_RT);
                this.kiboRatio.Text = toPercent(gyosha.KIBO_KAKE_RT);
                this.sateiRatio.Text = toPercent(gyosha.SATEI_KAKE_RT);
            }
            else
            {
                this.gyoshaName.Text = gyoshaName;
                this.keihiRatio.Text = Resource.Values.DEFAULT_RATIO;
                this.kiboRatio.Text = Resource.Values.DEFAULT_RATIO;
                this.sateiRatio.Text = Resource.Values.DEFAULT_RATIO;
            }
        }

        /// タイトルを設定
        /// <summary>
        /// 概要：タイトルを設定
        /// 前提：
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E030_011;

            this.gyoshaNameLbl.Content = Display.TXT_GYOSHA_NAME;
            this.keihiRatioLbl.Content = Display.TXT_KEHI_RATIO;
            this.keihiTani.Content = Display.TXT_PERCENT;
            this.kiboRatioLbl.Content = Display.TXT_KIBO_RATIO;
            this.kiboTani.Content = Display.TXT_PERCENT;
            this.sateiRatioLbl.Content = Display.TXT_SATEI_RATIO;
            this.sateiTani.Content = Display.TXT_PERCENT;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        private void KXamRibbonWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Puts the cursor in the name box, the first field that OK validates.
            this.gyoshaName.Focus();
        }

        #region "表示メソッド"
        /// <summary>
        /// Hiding Show with an error-level Obsolete attribute makes direct calls through this type
        /// fail to compile, so the window is only opened modally through ShowDialog.
        /// </summary>
        [Obsolete("", true)]
        public new void Show() { }

        #endregion

        // 未入力チェック
        private SYMETEC_CLIENT_CUSTOM.KNumTextBox checkUnInputRatio()
        {
            // 費用回収率未設定
            if (string.IsNullOrEmpty(this.keihiRatio.Text) ||
                !this.keihiRatio.CheckValue())
            {
                // Boxes are checked in screen order (keihi, kibo, satei), and the first empty or
                // invalid one is returned; null means all three passed.
                return this.keihiRatio;
            }

            // 機器回収率未設定
            if (string.IsNullOrEmpty(this.kiboRatio.Text) ||
                !this.kiboRatio.CheckValue())
            {
                return this.kiboRatio;
            }

            // 査定＋値引き回収率未設定
            if (string.IsNullOrEmpty(this.sateiRatio.Text) ||
                !this.sateiRatio.CheckValue())
            {
                return this.sateiRatio;
            }

            return null;
        }

        // 範囲外チェック
        private SYMETEC_CLIENT_CUSTOM.KNumTextBox checkValueRatio()
        {
            // 費用回収範囲外
            decimal rate = decimal.Parse(this.keihiRatio.Text);
            // decimal.Parse relies on ok_Click having run checkUnInputRatio first; the bounds are
            // inclusive, so a value equal to RATIO_MIN_VALUE or RATIO_MAX_VALUE passes.
            if (rate > E010_MitsumoriCommon.RATIO_MAX_VALUE ||
                rate < E010_MitsumoriCommon.RATIO_MIN_VALUE)
            {
                return this.keihiRatio;
            }

            // 機器回収範囲外
            rate = decimal.Parse(this.kiboRatio.Text);
            if (rate > E010_MitsumoriCommon.RATIO_MAX_VALUE ||
                rate < E010_MitsumoriCommon.RATIO_MIN_VALUE)
            {
                return this.kiboRatio;
            }

            // 査定＋値引き回収範囲外
            rate = decimal.Parse(this.sateiRatio.Text);
            if (rate > E010_MitsumoriCommon.RATIO_MAX_VALUE ||
                rate < E010_MitsumoriCommon.RATIO_MIN_VALUE)
            {
                return this.sateiRatio;
            }

            return null;
        }

        // OKボタンクリック
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 業者名未設定
            if (string.IsNullOrEmpty(this.gyoshaName.Text))
            {
                // An empty name stops OK before any ratio is looked at, and focus goes back to the
                // name box.
                MessageBox.Show(this, Message.IE010_037, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                this.gyoshaName.Focus();
                return;
            }

            // 値未設定チェック
            SYMETEC_CLIENT_CUSTOM.KNumTextBox focusTextbox = null;
            focusTextbox = checkUnInputRatio();
            if (focusTextbox != null)
            {
                MessageBox.Show(this, Message.IE010_038, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                focusTextbox.Focus();
                // Selecting the whole text lets the user type straight over the rejected value.
                focusTextbox.SelectAll();
                return;
            }

            // 値範囲外チェック
            focusTextbox = checkValueRatio();
            if (focusTextbox != null)
            {
                MessageBox.Show(this, Message.EZ999_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                focusTextbox.Focus();
                focusTextbox.SelectAll();
                return;
            }

            // 設定値セット
            this.GyoshaName = this.gyoshaName.Text;
            // Inputs are percentages, so dividing by 100 stores fractions: 12.5 becomes 0.125 and
            // 100 becomes 1, and rounding is then applied to these fractions.
            this.RatioKeihi = decimal.Parse(this.keihiRatio.Text) / 100;
            this.RatioKibo = decimal.Parse(this.kiboRatio.Text) / 100;
            this.RatioSatei = decimal.Parse(this.sateiRatio.Text) / 100;
            // 有効桁数4で四捨五入
            this.RatioKeihi = CommonUtility.EffectiveDigit(this.RatioKeihi, 4, CommonUtility.EFFECTIVE_TYPE.ROUND);
            this.RatioKibo = CommonUtility.EffectiveDigit(this.RatioKibo, 4, CommonUtility.EFFECTIVE_TYPE.ROUND);
            this.RatioSatei = CommonUtility.EffectiveDigit(this.RatioSatei, 4, CommonUtility.EFFECTIVE_TYPE.ROUND);

            // ダイアログ結果
            this.DialogResult = true;
        }

        // キャンセルボタンクリック
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログ結果
            this.DialogResult = false;
        }

        private string toPercent(object val)
        {
            // A null or non-numeric value returns null and leaves the box empty, so OK would
            // report it as not entered.
            if (val == null)
            {
                return null;
            }

            decimal buff = 0;
            if (!decimal.TryParse(val.ToString(), out buff))
            {
                return null;
            }
            // Multiplying by 100 turns a stored fraction into percent, and the format adds group
            // separators and at most two decimals: 0.12345 becomes 12.35 and 12.5 becomes 1,250.
            buff *= 100;
            return buff.ToString("###,###,##0.##");
        }
    }
}
