namespace K_ESCOMPASS_COMMON_LIB.DataObject.ViewModel
{
    public partial class VmMitsumoriInput
    {
        /// <summary>
        /// 見積パネルの Loaded トリガー (E010_MitsumoriPanel.xaml の CallMethodAction) が、パネルの DataContext である
        /// この ViewModel に対して呼び出します。パネルの読込みは、ウィンドウが呼ぶ initControlAsync と、パネル自身の
        /// Loaded ハンドラー (E010_MitsumoriPanel_Loaded) が行うため、ここで行うことはありません。
        /// </summary>
        public void Page_Loaded()
        {
        }
    }
}
