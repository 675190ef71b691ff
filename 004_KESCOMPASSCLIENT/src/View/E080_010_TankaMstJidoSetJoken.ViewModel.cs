using K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel;

namespace K_ESCOMPASS_CLIENT.View
{
    public partial class E080_010_TankaMstJidoSetJoken
    {
        /// <summary>
        /// 画面のビューモデル（XAML の Resources の x:Name はフィールドにならない。InitializeViewModel が作り、DataContext に置く）
        /// </summary>
        private VmTankaMstJidoSetJoken vmTankaMstJidoSetJoken { get; set; }
    }
}
