/*
 * A modal options dialog for a conversion run. The constructor builds a VmConvertTo20Inf holding
 * the given bukenNo and binds it as DataContext, so the window's bindings edit that object in
 * place. setWindowText fills every caption from the Display resource strings. OK asks for
 * confirmation before closing with DialogResult true, and Cancel closes with false; ReturnValue
 * can still be read after the window has closed.
 */
using System;
using System.Windows;
using K_ESCOMPASS_CLIENT.Resource;
using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// YObp[xà20Ïhé
    /// </summary>
    public partial class E010_180_ConvertDataTo20 : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// ÜeB|[Ì»èówONgp­¡Ä«Á½å
        /// </summary>
        public VmConvertTo20Inf ReturnValue { get; set; }

        #region RruI C
        /// <summary>
        /// RXgN^
        /// </summary>
        public E010_180_ConvertDataTo20(int? bukenNo)
        {
            this.InitializeComponent();
            // ReturnValue must exist before it is assigned to DataContext at the end of the
            // constructor, or the bindings would start against null.
            this.ReturnValue = new VmConvertTo20Inf();
            this.ReturnValue.BukenNo = bukenNo;
            // All four flags start true; only the Uchiwake/Meisai Name/Tekiyo flags get defaults,
            // so the other members keep the view model's own defaults.
            this.ReturnValue.UchiwakeNameFlag = true;
            this.ReturnValue.UchiwakeTekiyoFlag = true;
            this.ReturnValue.MeisaiNameFlag = true;
            this.ReturnValue.MeisaiTekiyoFlag = true;
            // DataContext holds this instance, so assigning a new object to ReturnValue later
            // would not rebind the controls.
            this.DataContext = ReturnValue;
        }

        /// <summary>
        /// EBhEà[h
        /// </summary>
        private void E010_180_Loaded(object sender, RoutedEventArgs e)
        {

        }
        #endregion

        #region Progress
        /// <summary>
        /// EBhEÌÜÅEeLXgÌÝè
        /// </summary>
        public override void setWindowText()
        {
            this.Title = Display.WIN_E010_180;

            // à²Ú×
            this.grpUchiwakeName.Header = Display.TXT_UCHIWAKE_AND_NAME;
            // Each of the four groups reuses the same Execute / Not execute pair of texts.
            this.execUchiNameOn.Content = Display.TXT_EXECUTE;
            this.execUchiNameOff.Content = Display.TXT_NOT_EXECUTE;

            // I
            this.grpOptionUchiName.Header = Display.TXT_OPTION;

            // Name groups show four description lines (space cut, inner, over, value), while
            // Tekiyo groups show only two.
            this.txtUchiNameCut.Text = Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtUchiNameCutInner.Text = Display.TXT_DESCRIPTION_CUT_NAME_INNER;
            this.txtUchiNameCutOver.Text = Display.TXT_DESCRIPTION_CUT_NAME_OVER;
            this.txtUchiNameCutValue.Text = Display.TXT_DESCRIPTION_CUT_NAME_VALUE;

            // àØv¾×
            this.grpUchiwakeTekiyo.Header = Display.TXT_UCHIWAKE_AND_TEKIYO;
            this.execUchiTekiyoOn.Content = Display.TXT_EXECUTE;
            this.execUchiTekiyoOff.Content = Display.TXT_NOT_EXECUTE;

            // I
            this.grpOptionUchiTekiyo.Header = Display.TXT_OPTION;

            this.txtUchiTekiyoCut.Text = Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtUchiTekiyoCutGather.Text = Display.TXT_DESCRIPTION_CUT_TEKIYO_GATHER;

            // ×¾×
            this.grpMeisaiName.Header = Display.TXT_MEISAI_AND_NAME;
            this.execMeiNameOn.Content = Display.TXT_EXECUTE;
            this.execMeiNameOff.Content = Display.TXT_NOT_EXECUTE;

            // I
            this.grpOptionMeiName.Header = Display.TXT_OPTION;

            this.txtMeiNameCut.Text = Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtMeiNameCutInner.Text = Display.TXT_DESCRIPTION_CUT_NAME_INNER;
            this.txtMeiNameCutOver.Text = Display.TXT_DESCRIPTION_CUT_NAME_OVER;
            this.txtMeiNameCutValue.Text = Display.TXT_DESCRIPTION_CUT_NAME_VALUE;
            // Only the Meisai name group has the extra move-to-Bui description.
            this.txtMeiNameMoveToBui.Text = Display.TXT_DESCRIPTION_MOVE_TO_BUI;

            // ×¾×v
            this.grpMeisaiTekiyo.Header = Display.TXT_MEISAI_AND_TEKIYO;
            this.execMeiTekiyoOn.Content = Display.TXT_EXECUTE;
            this.execMeiTekiyoOff.Content = Display.TXT_NOT_EXECUTE;

            // I
            this.grpOptionMeiTekiyo.Header = Display.TXT_OPTION;

            this.txtMeiTekiyoCut.Text = Display.TXT_DESCRIPTION_CUT_SPACE;
            this.txtMeiTekiyoCutGather.Text = Display.TXT_DESCRIPTION_CUT_TEKIYO_GATHER;

            this.ok.Content = Display.BTN_OK;
            this.cancel.Content = Display.BTN_CANCEL;
        }
        #endregion

        #region ABgÝèÉÖ·é
        /// <summary>
        /// OKN
        /// </summary>
        private void ok_Click(object sender, RoutedEventArgs e)
        {
            // The button caption BTN_CONV_STRING_20 is substituted into the QE010_020 format
            // string to build the question.
            string message = string.Format(K_ESCOMPASS_CLIENT.Resource.Message.QE010_020, K_ESCOMPASS_CLIENT.Resource.Display.BTN_CONV_STRING_20);
            MessageBoxResult result = MessageBoxResult.None;
            // Cancel is the default button, so pressing Enter on the prompt does not start the
            // conversion.
            result = MessageBox.Show(
                this,
                message,
                K_ESCOMPASS_CLIENT.Resource.Display.DLG_QUESTION,
                MessageBoxButton.OKCancel,
                MessageBoxImage.Question,
                MessageBoxResult.Cancel);
            // Any answer other than OK, including closing the prompt, leaves the dialog open with
            // the chosen options unchanged.
            if (result != MessageBoxResult.OK) return;

            // Setting DialogResult on a window opened with ShowDialog closes it and makes
            // ShowDialog return true.
            this.DialogResult = true;
        }

        /// <summary>
        /// L}
        /// </summary>
        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // ShowDialog returns false here, yet ReturnValue still holds any edits, so the result
            // must be checked before it is used.
            this.DialogResult = false;
        }
        #endregion
    }
}
