/*
 * Converts between opacity, where 1 is opaque, and a transparency percentage on the toumeido
 * slider. Each slider move is published as NewOpacity, so a caller bound to it previews the change
 * live.
 */
using System.Windows;

namespace K_ESCOMPASS_CLIENT.View
{
    /// <summary>
    /// 透明度変更(透明度を0～90%で選ぶ。変更中は呼び出し元がNewOpacityにバインドして反映する)
    /// </summary>
    public partial class E010_040_ChangeToumeido : IG_CLIENT_CUSTOM.KXamRibbonWindow
    {
        /// <summary>
        /// The default of 1, fully opaque, holds only until the constructor assigns the caller's
        /// value.
        /// </summary>
        public static readonly DependencyProperty NewOpacityProperty =
            DependencyProperty.Register("NewOpacity", typeof(double), typeof(E010_040_ChangeToumeido), new PropertyMetadata(1d));

        /// <summary>変更後の透明度</summary>
        public double NewOpacity
        {
            get { return (double)GetValue(NewOpacityProperty); }
            set { SetValue(NewOpacityProperty, value); }
        }

        /// <summary>変更前の透明度(キャンセルで戻す)</summary>
        private double oldOpacity;

        public E010_040_ChangeToumeido(double opacity)
        {
            InitializeComponent();
            this.oldOpacity = opacity;
            this.NewOpacity = opacity;
            // Transparency is the inverse of opacity: opacity 0.7 gives a slider value of 30, and
            // the ValueChanged this may raise maps it back to the same 0.7.
            this.toumeido.Value = (1 - opacity) * 100;
        }

        public override void setWindowText()
        {
            this.description.Content = Resource.Display.TXT_E010_040_DESCRIPTION;
            this.ok.Content = Resource.Display.BTN_OK;
            this.cancel.Content = Resource.Display.BTN_CANCEL;
        }

        private void toumeido_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Slider value 25 gives opacity 1 - 0.25 = 0.75.
            this.NewOpacity = 1 - e.NewValue / 100;
        }

        private void ok_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void cancel_Click(object sender, RoutedEventArgs e)
        {
            // Puts back the opacity the dialog opened with, so a caller bound to NewOpacity drops
            // the preview.
            this.NewOpacity = oldOpacity;
        }
    }
}
