/*
 * Modal dialog that asks for one recovery rate of a given contractor and returns it as a fraction.
 * The caller builds it with the contractor record, then calls ShowDialog with the rate's name and
 * current value, which fill the description and the percent box. The plain Show and ShowDialog are
 * hidden. OK checks emptiness and range like the contractor save dialog, then stores the rate
 * divided by 100 and rounded in ReturnValue, which stays null unless OK succeeds.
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
    /// E030: E030_012_RateChange.xaml の相互作用ロジック
    /// <summary>
    /// 名称：率変更画面クラス
    /// 機能概要：
    ///     1.下見積入力の率変更処理
    /// </summary>
    public partial class E030_012_RateChange : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        // 戻り値
        public decimal? ReturnValue { get; set; } = null;

        /// <summary>
        /// Contractor record kept from the constructor so ShowDialog can put its name into the
        /// description text.
        /// </summary>
        private UdtShitamitsumoriGyoshaInf gyoshaInf { get; set; } = null;

        // 費用回収の種類
        public enum RATIO_TYPE { KEIHI, KIBO, SATEI };

        public E030_012_RateChange(UdtShitamitsumoriGyoshaInf udtGyosha)
        {
            // Xamlの初期化
            this.InitializeComponent();

            // udtGyosha must not be null, because its name is read right away.
            this.gyoshaInf = udtGyosha;
            this.gyoshaName.Text = this.gyoshaInf.MITSUMORIGYOSHA_NM;
        }

        /// タイトルを設定
        /// <summary>
        /// 概要：タイトルを設定
        /// 前提：
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E030_012;
            ok.Content = Display.BTN_OK;
            cancel.Content = Display.BTN_CANCEL;
        }

        // Loaded (Form Load, ログイン)
        private void E030_012_RateChange_Loaded(object sender, RoutedEventArgs e)
        {
            // Focus plus select-all lets the user type over the preset rate at once.
            this.valRatio.Focus();
            this.valRatio.SelectAll();
        }

        #region "表示メソッド"
        [Obsolete("", true)]
        public new void Show() { }

        /// ウインドウを表示する
        /// <summary>
        /// 概要：ウインドウを表示する
        /// 前提：
        /// </summary>
        [Obsolete("", true)]
        public new bool? ShowDialog()
        {
            // Marked as an error so callers must use the two-argument overload below; calls
            // through this type do not compile.
            return false;
        }

        /// ウインドウを表示する
        /// <summary>
        /// 概要：ウインドウを表示する
        /// 前提：
        /// </summary>
        /// <param name="ratioName">
        /// ratioName：率の名前
        /// </param>
        /// <param name="valDefault">
        /// valDefault：率
        /// </param>
        public bool? ShowDialog(string ratioName, decimal? valDefault)
        {
            this.description.Text = string.Format(Display.TXT_E030_012_DESCRIPTION, this.gyoshaInf.MITSUMORIGYOSHA_NM, ratioName);
            // valDefault must have a value, because .Value is taken after the multiplication;
            // 0.125 shows as 12.5, while 0 formats as an empty string under "#.##".
            this.valRatio.Text = (valDefault * 100).Value.ToString("#.##");

            // Blocks until OK or Cancel sets DialogResult; the caller then reads ReturnValue.
            return base.ShowDialog();
        }
        #endregion

        // OKボタンクリック
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // 値未設定
            if (string.IsNullOrEmpty(this.valRatio.Text) ||
                !this.valRatio.CheckValue())
            {
                MessageBox.Show(this, Message.IE010_038, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                this.valRatio.Focus();
                this.valRatio.SelectAll();
                return;
            }

            // 範囲外
            decimal rate = decimal.Parse(this.valRatio.Text);
            // Inclusive bounds shared with the contractor save dialog through
            // E010_MitsumoriCommon, so 12.5 entered here is checked against the same limits.
            if (rate > E010_MitsumoriCommon.RATIO_MAX_VALUE ||
                rate < E010_MitsumoriCommon.RATIO_MIN_VALUE)
            {
                MessageBox.Show(this, Message.EZ999_002, Display.DLG_INFORMATION, MessageBoxButton.OK, MessageBoxImage.Information);
                this.valRatio.Focus();
                this.valRatio.SelectAll();
                return;
            }

            // 設定値セット
            ReturnValue = decimal.Parse(this.valRatio.Text) / 100;
            // 有効桁数4で四捨五入
            ReturnValue = CommonUtility.EffectiveDigit(this.ReturnValue, 4, CommonUtility.EFFECTIVE_TYPE.ROUND);

            // ダイアログ結果
            this.DialogResult = true;
        }

        // キャンセルボタンクリック
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ダイアログ結果
            this.DialogResult = false;
        }
    }
}
